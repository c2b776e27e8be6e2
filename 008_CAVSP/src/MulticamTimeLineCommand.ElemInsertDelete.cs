using System;
using CIpRemoteCom;
using IpdDataObject;
using Log;

namespace CAVSP
{
    public partial class MulticamTimeLineCommand : AVSPEncoder
    {
        /// <summary>
        /// For the redund's automatic resynchronization, add records to the FIFO
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_Timeline"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CreateNewTimelineAirEdit(uint _MachineID, byte _ApplicationID,
                                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineArg _Timeline, out uint _Ticket)
        {
            // Passing null for the timestamp selects the 7-slot frame, with the plain verb byte
            // and the top bit clear.
            return CreateNewTimelineAirEdit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, out _Ticket);
        }

        /// <summary>
        /// For the redund's automatic resynchronization, add records to the FIFO
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_Timeline"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CreateNewTimelineAirEdit(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp,
                                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineArg _Timeline, out uint _Ticket)
        {
            // Builds, encodes and queues the create-timeline frame (verb 96). On OK, the frame is
            // in the parent's queue and the returned ticket identifies the reply.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_enResu = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_outMessage = null;

            try
            {
                // CodageStyle is forced to ALL on every call, overriding whatever was set before,
                // and this happens before the argument is placed in the frame.
                _Timeline.CodageStyle = CodageStyle.ALL;
                MakeFrame_CMD_CREATE_TIMELINE_AIREDIT(out l_rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline);
                // The code returned by Encode is kept so that a failure reaches the caller
                // unchanged. Nothing is queued on that path.
                if ((l_enResu = Encode(false, l_rParam, out l_outMessage))
                    == TorvoLinReturnCode.General.Default.OK)
                {
                    // Only a frame that encoded as OK is queued, addressed by the machine and
                    // application IDs.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                                                    _ApplicationID, l_outMessage));
                    // Slot 1 holds the boxed ticket from GetNextTicket. This cast is an unboxing,
                    // so it only succeeds if that value is exactly a uint.
                    _Ticket = (UInt32)l_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }

                // Every result other than OK comes with ticket 0, so a ticket only means something
                // when the result is OK.
                _Ticket = 0;
                return l_enResu;
            }
            catch (Exception)
            {
                // Any exception thrown while setting the coding style, framing, encoding or
                // queueing is reported as NOT_OK with ticket 0. The exception itself is discarded.
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        private void MakeFrame_CMD_CREATE_TIMELINE_AIREDIT(out object[] _rParam, TimeStamp _TimeStamp,
                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineArg _Timeline)
        {
            int index = 0;

            // The array length must match the slots written below. Without a timestamp there are
            // 7: family, ticket, verb, FIFO flag, serial number, instance and timeline. With a
            // timestamp in slot 3 there are 8. A length that is too short throws
            // IndexOutOfRangeException, which the caller turns into NOT_OK.
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            // 42 is the command family 0x2A, shared by every frame in this class. Slot 2 carries
            // the verb that selects the operation.
            _rParam[index] = (byte)42;
            // The ticket is drawn while the frame is being built. A call whose Encode later fails
            // still uses up a ticket number that the caller never sees.
            _rParam[index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte)96;

            if (_TimeStamp != null)
            {
                // Setting the top bit of the verb byte marks that a timestamp follows in slot 3.
                // For this verb, 96 | 0x80 gives 224. This only stays unambiguous while every verb
                // is below 0x80, as all the verbs in this class are.
                _rParam[index + 2] = (byte)((byte)_rParam[index + 2] | 0x80);
                _rParam[index + 3] = _TimeStamp;
                // Incrementing index shifts the FIFO flag, serial number, instance and timeline
                // one slot later. They land in slots 4..7 instead of 3..6, which exactly fills the
                // 8-slot array allocated above.
                index++;
            }

            // The FIFO flag goes into the frame as the byte 1 or 0, not as a bool.
            if (_AddInFifo)
                _rParam[index + 3] = (byte)1;
            else
                _rParam[index + 3] = (byte)0;
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            // The argument object goes in the last slot in both layouts: slot 6 without a
            // timestamp, slot 7 with one.
            _rParam[index + 6] = _Timeline;
        }

        /// <summary>
        /// For the redund's automatic resynchronization, add records to the FIFO
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_Timeline"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteTimelineAirEdit(uint _MachineID, byte _ApplicationID,
                                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineArg _Timeline, out uint _Ticket)
        {
            // Passing null for the timestamp selects the 7-slot delete-timeline frame.
            return DeleteTimelineAirEdit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, out _Ticket);
        }

        /// <summary>
        /// For the redund's automatic resynchronization, add records to the FIFO
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_Timeline"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteTimelineAirEdit(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp,
                                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineArg _Timeline, out uint _Ticket)
        {
            // Same flow as CreateNewTimelineAirEdit with the delete-timeline frame. Ticket 0 and a
            // non-OK code come back together.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_enResu = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_outMessage = null;

            try
            {
                _Timeline.CodageStyle = CodageStyle.ALL;
                MakeFrame_CMD_DELETE_TIMELINE_AIREDIT(out l_rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline);
                if ((l_enResu = Encode(false, l_rParam, out l_outMessage))
                    == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                                                    _ApplicationID, l_outMessage));
                    // The ticket is read only after the frame has been queued, and only on the OK
                    // path.
                    _Ticket = (UInt32)l_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }

                _Ticket = 0;
                return l_enResu;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Same slot layout as the create-timeline frame; only the verb (108) differs. With a
        /// timestamp, the verb byte becomes 108 | 0x80 = 236.
        /// </summary>
        private void MakeFrame_CMD_DELETE_TIMELINE_AIREDIT(out object[] _rParam, TimeStamp _TimeStamp,
                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineArg _Timeline)
        {
            int index = 0;

            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[index] = (byte)42;
            _rParam[index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte)108;

            if (_TimeStamp != null)
            {
                _rParam[index + 2] = (byte)((byte)_rParam[index + 2] | 0x80);
                _rParam[index + 3] = _TimeStamp;
                index++;
            }

            if (_AddInFifo)
                _rParam[index + 3] = (byte)1;
            else
                _rParam[index + 3] = (byte)0;
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            _rParam[index + 6] = _Timeline;
        }

        /// <summary>
        /// For the redund's automatic resynchronization, add records to the FIFO
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_Timeline"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode FlushTimelineAirEdit(uint _MachineID, byte _ApplicationID,
                                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineArg _Timeline, out uint _Ticket)
        {
            // Passing null for the timestamp selects the 7-slot flush-timeline frame.
            return FlushTimelineAirEdit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, out _Ticket);
        }

        /// <summary>
        /// For the redund's automatic resynchronization, add records to the FIFO
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_Timeline"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode FlushTimelineAirEdit(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp,
                                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineArg _Timeline, out uint _Ticket)
        {
            // Same flow as CreateNewTimelineAirEdit with the flush-timeline frame. Ticket 0 and a
            // non-OK code come back together.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_enResu = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_outMessage = null;

            try
            {
                _Timeline.CodageStyle = CodageStyle.ALL;
                MakeFrame_CMD_FLUSH_TIMELINE_AIREDIT(out l_rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline);
                if ((l_enResu = Encode(false, l_rParam, out l_outMessage))
                    == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                                                    _ApplicationID, l_outMessage));
                    _Ticket = (UInt32)l_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }

                _Ticket = 0;
                return l_enResu;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Same slot layout as the create-timeline frame with verb 107. With a timestamp, the verb
        /// byte becomes 107 | 0x80 = 235.
        /// </summary>
        private void MakeFrame_CMD_FLUSH_TIMELINE_AIREDIT(out object[] _rParam, TimeStamp _TimeStamp,
                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineArg _Timeline)
        {
            int index = 0;

            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[index] = (byte)42;
            _rParam[index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte)107;

            if (_TimeStamp != null)
            {
                _rParam[index + 2] = (byte)((byte)_rParam[index + 2] | 0x80);
                _rParam[index + 3] = _TimeStamp;
                index++;
            }

            if (_AddInFifo)
                _rParam[index + 3] = (byte)1;
            else
                _rParam[index + 3] = (byte)0;
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            _rParam[index + 6] = _Timeline;
        }

        /// <summary>
        /// For the redund's automatic resynchronization, add records to the FIFO
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_TimelineInsert"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertElemOverwriteAirEdit(uint _MachineID, byte _ApplicationID,
                                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineInsertAirEditArg _TimelineInsert, out uint _Ticket)
        {
            // Passing null for the timestamp selects the 7-slot frame with verb 98.
            return InsertElemOverwriteAirEdit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, out _Ticket);
        }

        /// <summary>
        /// For the redund's automatic resynchronization, add records to the FIFO
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_TimelineInsert"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertElemOverwriteAirEdit(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp,
                                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineInsertAirEditArg _TimelineInsert, out uint _Ticket)
        {
            // Same flow with the overwrite-insert AirEdit frame. The insert argument has its
            // CodageStyle forced to ALL before framing.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_enResu = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_outMessage = null;

            try
            {
                _TimelineInsert.CodageStyle = CodageStyle.ALL;
                MakeFrame_CMD_INSERT_ELEM_OVERWRITE_AIREDIT_V1(out l_rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert);
                if ((l_enResu = Encode(false, l_rParam, out l_outMessage))
                    == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                                                    _ApplicationID, l_outMessage));
                    _Ticket = (UInt32)l_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }

                _Ticket = 0;
                return l_enResu;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Same slot layout with verb 98, and the last slot holds a TimelineInsertAirEditArg. With
        /// a timestamp, the verb byte becomes 98 | 0x80 = 226.
        /// </summary>
        private void MakeFrame_CMD_INSERT_ELEM_OVERWRITE_AIREDIT_V1(out object[] _rParam, TimeStamp _TimeStamp,
                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineInsertAirEditArg _TimelineInsert)
        {
            int index = 0;

            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[index] = (byte)42;
            _rParam[index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte)98;

            if (_TimeStamp != null)
            {
                _rParam[index + 2] = (byte)((byte)_rParam[index + 2] | 0x80);
                _rParam[index + 3] = _TimeStamp;
                index++;
            }

            if (_AddInFifo)
                _rParam[index + 3] = (byte)1;
            else
                _rParam[index + 3] = (byte)0;
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            _rParam[index + 6] = _TimelineInsert;
        }

        /// <summary>
        /// For the redund's automatic resynchronization, add records to the FIFO
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_TimelineInsert"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertElemInsertAirEdit(uint _MachineID, byte _ApplicationID,
                                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineInsertAirEditArg _TimelineInsert, out uint _Ticket)
        {
            // Passing null for the timestamp selects the 7-slot frame with verb 99.
            return InsertElemInsertAirEdit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, out _Ticket);
        }

        /// <summary>
        /// For the redund's automatic resynchronization, add records to the FIFO
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_TimelineInsert"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertElemInsertAirEdit(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp,
                                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineInsertAirEditArg _TimelineInsert, out uint _Ticket)
        {
            // Same flow with the insert AirEdit frame. It shares the argument type with the
            // overwrite and mute commands; only the verb tells them apart.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_enResu = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_outMessage = null;

            try
            {
                _TimelineInsert.CodageStyle = CodageStyle.ALL;
                MakeFrame_CMD_INSERT_ELEM_INSERT_AIREDIT_V1(out l_rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert);
                if ((l_enResu = Encode(false, l_rParam, out l_outMessage))
                    == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                                                    _ApplicationID, l_outMessage));
                    _Ticket = (UInt32)l_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }

                _Ticket = 0;
                return l_enResu;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Same slot layout with verb 99 and a TimelineInsertAirEditArg. With a timestamp, the verb
        /// byte becomes 99 | 0x80 = 227.
        /// </summary>
        private void MakeFrame_CMD_INSERT_ELEM_INSERT_AIREDIT_V1(out object[] _rParam, TimeStamp _TimeStamp,
                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineInsertAirEditArg _TimelineInsert)
        {
            int index = 0;

            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[index] = (byte)42;
            _rParam[index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte)99;

            if (_TimeStamp != null)
            {
                _rParam[index + 2] = (byte)((byte)_rParam[index + 2] | 0x80);
                _rParam[index + 3] = _TimeStamp;
                index++;
            }

            if (_AddInFifo)
                _rParam[index + 3] = (byte)1;
            else
                _rParam[index + 3] = (byte)0;
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            _rParam[index + 6] = _TimelineInsert;
        }

        /// <summary>
        /// For the redund's automatic resynchronization, add records to the FIFO
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_TimelineInsert"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MuteAirEdit(uint _MachineID, byte _ApplicationID,
                                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineInsertAirEditArg _TimelineInsert, out uint _Ticket)
        {
            // Passing null for the timestamp selects the 7-slot frame with verb 110.
            return MuteAirEdit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, out _Ticket);
        }

        /// <summary>
        /// For the redund's automatic resynchronization, add records to the FIFO
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_TimelineInsert"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MuteAirEdit(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp,
                                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineInsertAirEditArg _TimelineInsert, out uint _Ticket)
        {
            // Same flow with the mute frame. The argument is the same insert type used by the
            // AirEdit insert commands.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_enResu = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_outMessage = null;

            try
            {
                _TimelineInsert.CodageStyle = CodageStyle.ALL;
                MakeFrame_CMD_MUTE_AIREDIT(out l_rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert);
                if ((l_enResu = Encode(false, l_rParam, out l_outMessage))
                    == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                                                    _ApplicationID, l_outMessage));
                    _Ticket = (UInt32)l_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }

                _Ticket = 0;
                return l_enResu;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Same slot layout with verb 110. Mute reuses the TimelineInsertAirEditArg type. With a
        /// timestamp, the verb byte becomes 110 | 0x80 = 238.
        /// </summary>
        private void MakeFrame_CMD_MUTE_AIREDIT(out object[] _rParam, TimeStamp _TimeStamp,
                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineInsertAirEditArg _TimelineInsert)
        {
            int index = 0;

            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[index] = (byte)42;
            _rParam[index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte)110;

            if (_TimeStamp != null)
            {
                _rParam[index + 2] = (byte)((byte)_rParam[index + 2] | 0x80);
                _rParam[index + 3] = _TimeStamp;
                index++;
            }

            if (_AddInFifo)
                _rParam[index + 3] = (byte)1;
            else
                _rParam[index + 3] = (byte)0;
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            _rParam[index + 6] = _TimelineInsert;
        }

        /// <summary>
        /// For the redund's automatic resynchronization, add records to the FIFO
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_TimelineInsert"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertElemOverwrite(uint _MachineID, byte _ApplicationID,
                                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineInsertArg _TimelineInsert, out uint _Ticket)
        {
            // Passing null for the timestamp selects the 7-slot frame with verb 6.
            return InsertElemOverwrite(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, out _Ticket);
        }

        /// <summary>
        /// For the redund's automatic resynchronization, add records to the FIFO
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_TimelineInsert"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertElemOverwrite(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp,
                                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineInsertArg _TimelineInsert, out uint _Ticket)
        {
            // Same flow with the non-AirEdit overwrite-insert frame, which takes a
            // TimelineInsertArg rather than the AirEdit argument type.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_enResu = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_outMessage = null;

            try
            {
                _TimelineInsert.CodageStyle = CodageStyle.ALL;
                MakeFrame_CMD_INSERT_ELEM_OVERWRITE_V1(out l_rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert);
                if ((l_enResu = Encode(false, l_rParam, out l_outMessage))
                    == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                                                    _ApplicationID, l_outMessage));
                    _Ticket = (UInt32)l_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }

                _Ticket = 0;
                return l_enResu;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Same slot layout with verb 6 and a TimelineInsertArg. With a timestamp, the verb byte
        /// becomes 6 | 0x80 = 134.
        /// </summary>
        private void MakeFrame_CMD_INSERT_ELEM_OVERWRITE_V1(out object[] _rParam, TimeStamp _TimeStamp,
                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineInsertArg _TimelineInsert)
        {
            int index = 0;

            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[index] = (byte)42;
            _rParam[index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte)6;

            if (_TimeStamp != null)
            {
                _rParam[index + 2] = (byte)((byte)_rParam[index + 2] | 0x80);
                _rParam[index + 3] = _TimeStamp;
                index++;
            }

            if (_AddInFifo)
                _rParam[index + 3] = (byte)1;
            else
                _rParam[index + 3] = (byte)0;
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            _rParam[index + 6] = _TimelineInsert;
        }

        /// <summary>
        /// For the redund's automatic resynchronization, add records to the FIFO
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_TimelineInsert"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertElemInsert(uint _MachineID, byte _ApplicationID,
                                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineInsertArg _TimelineInsert, out uint _Ticket)
        {
            // Passing null for the timestamp selects the 7-slot frame with verb 13.
            return InsertElemInsert(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, out _Ticket);
        }

        /// <summary>
        /// For the redund's automatic resynchronization, add records to the FIFO
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_TimelineInsert"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertElemInsert(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp,
                                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineInsertArg _TimelineInsert, out uint _Ticket)
        {
            // Same flow with the non-AirEdit insert frame (verb 13) and a TimelineInsertArg.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_enResu = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_outMessage = null;

            try
            {
                _TimelineInsert.CodageStyle = CodageStyle.ALL;
                MakeFrame_CMD_INSERT_ELEM_INSERT_V1(out l_rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert);
                if ((l_enResu = Encode(false, l_rParam, out l_outMessage))
                    == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                                                    _ApplicationID, l_outMessage));
                    _Ticket = (UInt32)l_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }

                _Ticket = 0;
                return l_enResu;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Same slot layout with verb 13 and a TimelineInsertArg. With a timestamp, the verb byte
        /// becomes 13 | 0x80 = 141.
        /// </summary>
        private void MakeFrame_CMD_INSERT_ELEM_INSERT_V1(out object[] _rParam, TimeStamp _TimeStamp,
                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineInsertArg _TimelineInsert)
        {
            int index = 0;

            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[index] = (byte)42;
            _rParam[index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte)13;

            if (_TimeStamp != null)
            {
                _rParam[index + 2] = (byte)((byte)_rParam[index + 2] | 0x80);
                _rParam[index + 3] = _TimeStamp;
                index++;
            }

            if (_AddInFifo)
                _rParam[index + 3] = (byte)1;
            else
                _rParam[index + 3] = (byte)0;
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            _rParam[index + 6] = _TimelineInsert;
        }


        /// <summary>
        /// Command verb 14 from command family 0x2A - legacy when it was only using for tiemlineserver
        /// For new developments use 0x2A 100 command :  new verb for timelineAirEdit and not TimelineServer
        /// Send special messages
        ///
        /// FOR CONTRIBUTIONS              : AirEdit : not as important for AirEdit 24h because we have only a smal number of media
        ///                                   CH4         in our buffer
        ///                                Master/eSync : will tell us to stop recording and we'll send the command only
        ///                                   CH9
        ///
        /// /!\ New for MAX                /!\: we need a command very fast so we use the airEdit channel for any contribution
        ///                                     In the both controller configuration, this command is in charge of switching
        ///                                     the outputs' formated D1 to DVB-ASI, so we need a command faster that playout scheduled events
        ///                                     new command is 42 100 
        ///
        /// /!\ New on 2011.02.24          /!\: sending a delete because the playout is loosing sync by a old 2A 14 for a deleted or recorded program
        ///                                     /!\ use with caution, 2A 14 is risky if you delete or record programs
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_TimelineDelete"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteElem(uint _MachineID, byte _ApplicationID,
                                        bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineDeleteArg _TimelineDelete, out uint _Ticket)
        {
            // Sends the legacy verb 14 with no timestamp.
            return DeleteElem(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineDelete, out _Ticket, false);
        }

        /// <summary>
        /// New verb revision to link the all timelineAirEdit and not only TimelineServer
        /// Send special messages
        ///
        /// FOR CONTRIBUTIONS              : AirEdit : not as important for AirEdit 24h because we have only a smal number of media
        ///                                   CH4         in our buffer
        ///                                Master/eSync : will tell us to stop recording and we'll send the command only
        ///                                   CH9
        ///
        /// /!\ New for MAX                /!\: we need a command very fast so we use the airEdit channel for any contribution
        ///                                     In the both controller configuration, this command is in charge of switching
        ///                                     the outputs' formated D1 to DVB-ASI, so we need a command faster that playout scheduled events
        ///                                     new command is 42 100 
        ///
        /// /!\ New on 2011.02.24          /!\: sending a delete because the playout is loosing sync by a old 42 14 for a deleted or recorded program
        ///                                     /!\ use with caution, 42 14 is risky if you delete or record programs
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_TimelineDelete"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteElemAirEdit(uint _MachineID, byte _ApplicationID,
                                        bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineDeleteArg _TimelineDelete, out uint _Ticket)
        {
            // Identical to DeleteElem except that _airEdit is true, so the frame carries verb 100.
            return DeleteElem(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineDelete, out _Ticket, true);
        }

        /// <summary>
        /// Command verb 14 from command family 0x2A - legacy when it was only using for tiemlineserver
        /// For new developments use 0x2A 100 command :  new verb for timelineAirEdit and not TimelineServer
        /// Send special messages
        ///
        /// FOR CONTRIBUTIONS              : AirEdit : not as important for AirEdit 24h because we have only a smal number of media
        ///                                   CH4         in our buffer
        ///                                Master/eSync : will tell us to stop recording and we'll send the command only
        ///                                   CH9
        ///
        /// /!\ New for MAX                /!\: we need a command very fast so we use the airEdit channel for any contribution
        ///                                     In the both controller configuration, this command is in charge of switching
        ///                                     the outputs' formated D1 to DVB-ASI, so we need a command faster that playout scheduled events
        ///                                     new command is 42 100 
        ///
        /// /!\ New on 2011.02.24          /!\: sending a delete because the playout is loosing sync by a old 2A 14 for a deleted or recorded program
        ///                                     /!\ use with caution, 2A 14 is risky if you delete or record programs
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_TimelineDelete"></param>
        /// <param name="_Ticket"></param>
        /// <param name="_airEdit"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteElem(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp,
                                        bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineDeleteArg _TimelineDelete, out uint _Ticket, bool _airEdit)
        {
            // The only delete-element overload that can carry a timestamp. The two shorter
            // overloads always pass null for it.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_enResu = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_outMessage = null;

            try
            {
                // CodageStyle is forced to ALL for both the legacy and the AirEdit delete.
                _TimelineDelete.CodageStyle = CodageStyle.ALL;
                MakeFrame_CMD_DELETE_ELEM_V1(out l_rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineDelete, _airEdit);
                // The verb chosen by _airEdit is already in the frame here. Encode sees the same
                // layout for 14 and 100.
                if ((l_enResu = Encode(false, l_rParam, out l_outMessage))
                    == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                                                    _ApplicationID, l_outMessage));
                    _Ticket = (UInt32)l_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }

                _Ticket = 0;
                return l_enResu;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Same slot layout as the other frames. With a timestamp, the verb byte becomes 14 | 0x80
        /// = 142 or 100 | 0x80 = 228.
        /// </summary>
        private void MakeFrame_CMD_DELETE_ELEM_V1(out object[] _rParam, TimeStamp _TimeStamp,
                                bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineDeleteArg _TimelineDelete, bool _airEdit)
        {
            int index = 0;

            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[index] = (byte)42;
            _rParam[index + 1] = m_CAVSP_Parent.GetNextTicket();

            // _airEdit only picks the verb: 14 for the legacy form and 100 for the AirEdit form.
            // The rest of the slot layout is identical.
            if (!_airEdit)
                _rParam[index + 2] = (byte)14;
            else
                _rParam[index + 2] = (byte)100;

            if (_TimeStamp != null)
            {
                _rParam[index + 2] = (byte)((byte)_rParam[index + 2] | 0x80);
                _rParam[index + 3] = _TimeStamp;
                index++;
            }

            if (_AddInFifo)
                _rParam[index + 3] = (byte)1;
            else
                _rParam[index + 3] = (byte)0;
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            _rParam[index + 6] = _TimelineDelete;
        }



        /// <summary>
        /// Command verb 15 from command family 0x2A - legacy when it was only using for tiemlineserver
        /// Send special messages
        /// FOR CONTRIBUTIONS              : AirEdit : not as important for AirEdit 24h because we have only a smal number of media
        ///                                   CH4         in our buffer
        ///                                Master/eSync : will tell us to stop recording and we'll send the command only
        ///                                   CH9
        /// AWIN / CXP file is now merged in our buffer
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_TimelineCut"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CutElem(uint _MachineID, byte _ApplicationID,
                                        bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineCutArg _TimelineCut, out uint _Ticket)
        {
            // Same arguments as CutElemAirEdit except that the last flag is false. Neither
            // overload sends a timestamp.
            return CutElem(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineCut, out _Ticket, false);
        }

        /// <summary>
        /// New verb revision to link the all timelineAirEdit and not only TimelineServer
        /// Send special messages
        ///
        /// FOR CONTRIBUTIONS              : AirEdit : not as important for AirEdit 24h because we have only a smal number of media
        ///                                   CH4         in our buffer
        ///                                Master/eSync : will tell us to stop recording and we'll send the command only
        ///                                   CH9
        /// AWIN / CXP file is now merged in our buffer
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_TimelineCut"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CutElemAirEdit(uint _MachineID, byte _ApplicationID,
                                        bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineCutArg _TimelineCut, out uint _Ticket)
        {
            // Passing true as the last flag is the only difference from CutElem.
            return CutElem(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineCut, out _Ticket, true);
        }
    }
}
