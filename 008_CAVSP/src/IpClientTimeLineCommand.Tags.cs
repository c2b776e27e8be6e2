/*
 * Builds AVSP timeline commands, frames them into bytes and queues them for a remote machine and
 * application. Most commands come as a pair of overloads. The overload without a timestamp passes
 * null to the full overload. The full overload asks a private MakeFrame method for an object array
 * of frame fields, runs the inherited Encode on it and, only on success, wraps the bytes in a
 * CDataBufferOut for the parent's EnqueueData. The ticket is taken from the parent's GetNextTicket
 * while the frame is built, and is read back from slot 1 for the out parameter. Every failure path
 * returns either the encoder's code or NOT_OK, and sets the ticket to 0.
 */
using System;
using IpdDataObject;
using CIpRemoteCom;

namespace CAVSP
{
    /// <summary>
    /// Class containing the encoder
    /// </summary>
    public partial class IpClientTimeLineCommand : AVSPEncoder
    {
        /// <summary>
        /// Fills the field array for an add-tag command. Every tag builder below uses this same
        /// slot layout and differs only in the order ID written to slot 2.
        /// </summary>
        private void MakeFrame_CMD_ADD_TAG_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineTagArg _TimelineTag, int _userID)
        {
            // l_Index is 0 unless a timestamp is present. In that case it becomes 1 and pushes
            // every later field one slot to the right.
            Int32 l_Index = 0;
            // The array length follows the timestamp: 9 slots with one, 8 without. Every index
            // written below therefore stays in range in both cases.
            if (_TimeStamp != null)
                _rParam = new Object[9];
            else
                _rParam = new Object[8];

            // Slots 0 to 2 are fixed in all frames: the protocol byte, then the ticket, then the
            // order ID byte.
            _rParam[l_Index] = (Byte)(ProtocolId.AVSP);
            // Each frame built asks the parent for a ticket. After a successful encode, the public
            // callers read this slot back as their out ticket.
            _rParam[l_Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[l_Index + 2] = (Byte)e_AVSP_OrderId.CMD_ADD_TAG_V1;
            if (_TimeStamp != null)
            {
                // ORs SET_TIMESTAMP_IN_LSM into the order byte only when a timestamp is stored, so
                // the order byte shows whether slot 3 holds a timestamp. Convert.ToByte throws
                // OverflowException if the combined value exceeds 255.
                _rParam[l_Index + 2] = Convert.ToByte((Byte)_rParam[l_Index + 2] | SET_TIMESTAMP_IN_LSM);
                // The timestamp object takes slot 3, ahead of the FIFO flag.
                _rParam[l_Index + 3] = _TimeStamp;
                // Worked example: with a timestamp, l_Index is 1, so the FIFO flag goes to slot 4
                // and userID to slot 8 of 9. Without one, they go to slots 3 and 7 of 8.
                l_Index += 1;
            }
            // The bool is stored as a Byte 1 or 0, not as a boxed bool.
            if (_AddInFifo == true)
                _rParam[l_Index + 3] = (Byte)1;
            else
                _rParam[l_Index + 3] = (Byte)0;
            // Serial number, instance and tag follow the FIFO flag in this fixed order. The tag
            // object is stored by reference in the array.
            _rParam[l_Index + 4] = _LsmSerialNum;
            _rParam[l_Index + 5] = _Instance;
            _rParam[l_Index + 6] = _TimelineTag;
            // userID always occupies the last slot, as a boxed int.
            _rParam[l_Index + 7] = _userID;
        }

        /// <summary>
        /// Convenience overload for removing a tag. It passes a null timestamp, which gives an
        /// 8-slot frame with no timestamp flag in the order byte.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RemoveTag(UInt32 _MachineID, Byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineTagArg _TimelineTag, int _userID, out UInt32 _Ticket)
        {
            return RemoveTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID, out _Ticket);
        }

        /// <summary>
        /// Removes a tag by building, encoding and queueing the command. It returns OK with the
        /// frame's ticket, or a failure code with ticket 0.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RemoveTag(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineTagArg _TimelineTag, int _userID, out UInt32 _Ticket)
        {
            // l_Code starts at OK but is overwritten by Encode's result before it is tested.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_Code = TorvoLinReturnCode.General.Default.OK;
            Object[] l_Parameter = null;
            byte[] l_EncodeByte = null;

            // The try covers framing, encoding and queueing. Any exception becomes NOT_OK in the
            // catch rather than reaching the caller.
            try
            {
                // Sets the encoding style on the caller's own tag object before framing, so the
                // change stays on that object after return. A null tag throws here and ends in
                // NOT_OK.
                _TimelineTag.CodageStyle = IpdDataObject.CodageStyle.userId_flag_POSITION;

                // Builds the remove-tag field array; see the add-tag builder for the slot layout.
                this.MakeFrame_CMD_REMOVE_TAG_V1(out l_Parameter, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID);
                // Every command in this class passes false as the first Encode argument. On OK,
                // l_EncodeByte holds the bytes to send.
                l_Code = Encode(false, l_Parameter, out l_EncodeByte);
                // Only an OK result leads to queueing. Any other code is returned to the caller
                // unchanged.
                if (l_Code == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                {
                    // The encoded bytes go to the parent's outgoing queue, addressed by machine
                    // and application ID.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_EncodeByte));
                    // Slot 1 holds the ticket from GetNextTicket. The cast is an unboxing, so it
                    // succeeds only if that value was boxed as UInt32.
                    _Ticket = (UInt32)l_Parameter[1];

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    // On an encoder failure, nothing has been queued by this call, and the ticket
                    // is reported as 0.
                    _Ticket = 0;
                    return l_Code;
                }
            }
            catch (System.Exception)
            {
                // Any exception, such as a null tag or an overflowing order byte, ends with ticket
                // 0 and NOT_OK.
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Uses the add-tag slot layout with the remove-tag order ID. Slots 3 to 8 shift by one
        /// when a timestamp is given.
        /// </summary>
        private void MakeFrame_CMD_REMOVE_TAG_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineTagArg _TimelineTag, int _userID)
        {
            Int32 l_Index = 0;
            if (_TimeStamp != null)
                _rParam = new Object[9];
            else
                _rParam = new Object[8];

            _rParam[l_Index] = (Byte)(ProtocolId.AVSP);
            _rParam[l_Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[l_Index + 2] = (Byte)e_AVSP_OrderId.CMD_REMOVE_TAG_V1;
            if (_TimeStamp != null)
            {
                // Flags the timestamp in the order byte, as the other builders do.
                _rParam[l_Index + 2] = Convert.ToByte((Byte)_rParam[l_Index + 2] | SET_TIMESTAMP_IN_LSM);
                _rParam[l_Index + 3] = _TimeStamp;
                // From here on, every field lands one slot later than in the 8-slot form.
                l_Index += 1;
            }
            if (_AddInFifo == true)
                _rParam[l_Index + 3] = (Byte)1;
            else
                _rParam[l_Index + 3] = (Byte)0;
            _rParam[l_Index + 4] = _LsmSerialNum;
            _rParam[l_Index + 5] = _Instance;
            _rParam[l_Index + 6] = _TimelineTag;
            _rParam[l_Index + 7] = _userID;
        }

        /// <summary>
        /// Convenience overload for updating a tag. It passes a null timestamp, so the frame has no
        /// timestamp slot.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateTag(UInt32 _MachineID, Byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineTagArg _TimelineTag, int _userID, out UInt32 _Ticket)
        {
            return UpdateTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID, out _Ticket);
        }

        /// <summary>
        /// Updates a tag: sets the tag's encoding style, frames and encodes the update command, and
        /// queues it only if Encode returns OK.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateTag(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineTagArg _TimelineTag, int _userID, out UInt32 _Ticket)
        {

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_Code = TorvoLinReturnCode.General.Default.OK;
            Object[] l_Parameter = null;
            byte[] l_EncodeByte = null;

            try
            {
                // Same userId_flag_POSITION style as the other tag commands, written onto the
                // caller's object before the frame is built.
                _TimelineTag.CodageStyle = IpdDataObject.CodageStyle.userId_flag_POSITION;

                this.MakeFrame_CMD_UPDATE_TAG_V1(out l_Parameter, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID);
                // Encode works on the object array built just above, whose length depends on
                // whether a timestamp was supplied.
                l_Code = Encode(false, l_Parameter, out l_EncodeByte);
                if (l_Code == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                {
                    // Queues the bytes for the given machine and application, exactly as the other
                    // commands do.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_EncodeByte));
                    // Reads back the ticket stored in slot 1 by the update builder.
                    _Ticket = (UInt32)l_Parameter[1];

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return l_Code;
                }

            }
            catch (System.Exception)
            {
                // The ticket is 0 on every failure path. A caller can test for 0 to tell that no
                // ticket was returned.
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Frame builder for the update-tag command, with the shared header-then-fields layout.
        /// </summary>
        private void MakeFrame_CMD_UPDATE_TAG_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineTagArg _TimelineTag, int _userID)
        {
            Int32 l_Index = 0;
            if (_TimeStamp != null)
                _rParam = new Object[9];
            else
                _rParam = new Object[8];

            _rParam[l_Index] = (Byte)(ProtocolId.AVSP);
            _rParam[l_Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[l_Index + 2] = (Byte)e_AVSP_OrderId.CMD_UPDATE_TAG_V1;
            if (_TimeStamp != null)
            {
                // Example: with a timestamp, the update order byte gains the SET_TIMESTAMP_IN_LSM
                // bits, and the frame grows from 8 to 9 slots.
                _rParam[l_Index + 2] = Convert.ToByte((Byte)_rParam[l_Index + 2] | SET_TIMESTAMP_IN_LSM);
                _rParam[l_Index + 3] = _TimeStamp;
                l_Index += 1;
            }
            if (_AddInFifo == true)
                _rParam[l_Index + 3] = (Byte)1;
            else
                _rParam[l_Index + 3] = (Byte)0;
            _rParam[l_Index + 4] = _LsmSerialNum;
            _rParam[l_Index + 5] = _Instance;
            _rParam[l_Index + 6] = _TimelineTag;
            _rParam[l_Index + 7] = _userID;
        }



        /// <summary>
        /// Convenience overload for offsetting a tag, with no timestamp.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OffsetTag(UInt32 _MachineID, Byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineTagArg _TimelineTag, int _userID, out UInt32 _Ticket)
        {
            return OffsetTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID, out _Ticket);
        }

        /// <summary>
        /// Offsets a tag. It uses the same encode-and-queue path as the other tag commands and
        /// differs only in the builder it calls.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OffsetTag(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineTagArg _TimelineTag, int _userID, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_Code = TorvoLinReturnCode.General.Default.OK;
            Object[] l_Parameter = null;
            byte[] l_EncodeByte = null;

            try
            {
                // The caller's tag is marked with userId_flag_POSITION before framing, as in every
                // tag and range-tag command here.
                _TimelineTag.CodageStyle = IpdDataObject.CodageStyle.userId_flag_POSITION;

                this.MakeFrame_CMD_OFFSET_TAG_V1(out l_Parameter, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID);
                // If Encode fails, the ticket already taken while framing is not reported to the
                // caller.
                l_Code = Encode(false, l_Parameter, out l_EncodeByte);
                if (l_Code == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_EncodeByte));
                    _Ticket = (UInt32)l_Parameter[1];

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return l_Code;
                }

            }
            catch (System.Exception)
            {
                // Exceptions from the builder, the encoder or the queue all collapse to NOT_OK
                // with ticket 0.
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the offset-tag frame. The offset itself travels inside the tag object in slot 6
        /// (or 7 with a timestamp).
        /// </summary>
        private void MakeFrame_CMD_OFFSET_TAG_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineTagArg _TimelineTag, int _userID)
        {
            Int32 l_Index = 0;
            if (_TimeStamp != null)
                _rParam = new Object[9];
            else
                _rParam = new Object[8];


            _rParam[l_Index] = (Byte)(ProtocolId.AVSP);
            _rParam[l_Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[l_Index + 2] = (Byte)e_AVSP_OrderId.CMD_OFFSET_TAG_V1;
            if (_TimeStamp != null)
            {
                // OR-ing in SET_TIMESTAMP_IN_LSM and converting back to a byte can overflow only
                // if the combined value exceeds 255.
                _rParam[l_Index + 2] = Convert.ToByte((Byte)_rParam[l_Index + 2] | SET_TIMESTAMP_IN_LSM);
                _rParam[l_Index + 3] = _TimeStamp;
                l_Index += 1;
            }
            if (_AddInFifo == true)
                _rParam[l_Index + 3] = (Byte)1;
            else
                _rParam[l_Index + 3] = (Byte)0;
            _rParam[l_Index + 4] = _LsmSerialNum;
            _rParam[l_Index + 5] = _Instance;
            _rParam[l_Index + 6] = _TimelineTag;
            _rParam[l_Index + 7] = _userID;
        }

        /// <summary>
        /// Convenience overload for the range-tag update, with no timestamp.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateRangeTag(UInt32 _MachineID, Byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineTagArg _TimelineTag, int _userID, out UInt32 _Ticket)
        {
            return UpdateRangeTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID, out _Ticket);
        }

        /// <summary>
        /// Updates a range tag. It uses the same tag encoding style and the same encode-and-queue
        /// path as the single-tag commands.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateRangeTag(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineTagArg _TimelineTag, int _userID, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_Code = TorvoLinReturnCode.General.Default.OK;
            Object[] l_Parameter = null;
            byte[] l_EncodeByte = null;

            try
            {
                // Range-tag commands use the same userId_flag_POSITION style as single-tag
                // commands.
                _TimelineTag.CodageStyle = IpdDataObject.CodageStyle.userId_flag_POSITION;

                this.MakeFrame_CMD_UPDATE_RANGE_TAG_V1(out l_Parameter, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID);
                l_Code = Encode(false, l_Parameter, out l_EncodeByte);
                if (l_Code == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                {
                    // Queued only after a successful encode, so a failed encode never reaches the
                    // outgoing queue.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_EncodeByte));
                    _Ticket = (UInt32)l_Parameter[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return l_Code;
                }
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Range-tag update frame. The layout matches the single-tag builders, and only the order
        /// ID differs.
        /// </summary>
        private void MakeFrame_CMD_UPDATE_RANGE_TAG_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineTagArg _TimelineTag, int _userID)
        {
            Int32 l_Index = 0;
            if (_TimeStamp != null)
                _rParam = new Object[9];
            else
                _rParam = new Object[8];


            _rParam[l_Index] = (Byte)(ProtocolId.AVSP);
            _rParam[l_Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[l_Index + 2] = (Byte)e_AVSP_OrderId.CMD_UPDATE_RANGE_TAG_V1;
            if (_TimeStamp != null)
            {
                _rParam[l_Index + 2] = Convert.ToByte((Byte)_rParam[l_Index + 2] | SET_TIMESTAMP_IN_LSM);
                _rParam[l_Index + 3] = _TimeStamp;
                // With a timestamp, the tag lands in slot 7 instead of 6.
                l_Index += 1;
            }
            if (_AddInFifo == true)
                _rParam[l_Index + 3] = (Byte)1;
            else
                _rParam[l_Index + 3] = (Byte)0;
            _rParam[l_Index + 4] = _LsmSerialNum;
            _rParam[l_Index + 5] = _Instance;
            _rParam[l_Index + 6] = _TimelineTag;
            _rParam[l_Index + 7] = _userID;
        }

        /// <summary>
        /// Convenience overload for the audio-level range tag, with no timestamp.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AudioLevelRangeTag(UInt32 _MachineID, Byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineTagArg _TimelineTag, int _userID, out UInt32 _Ticket)
        {
            return AudioLevelRangeTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID, out _Ticket);
        }

        /// <summary>
        /// Sends the audio-level range-tag command. Its flow matches the other range-tag commands
        /// apart from the order ID.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AudioLevelRangeTag(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineTagArg _TimelineTag, int _userID, out UInt32 _Ticket)
        {

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_Code = TorvoLinReturnCode.General.Default.OK;
            Object[] l_Parameter = null;
            byte[] l_EncodeByte = null;

            try
            {
                // The caller's tag object is changed here even if encoding later fails.
                _TimelineTag.CodageStyle = IpdDataObject.CodageStyle.userId_flag_POSITION;

                this.MakeFrame_CMD_AUDIO_LEVEL_RANGE_TAG_V1(out l_Parameter, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID);
                // Encode receives the array from the audio-level builder, with 8 or 9 slots.
                l_Code = Encode(false, l_Parameter, out l_EncodeByte);
                if (l_Code == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_EncodeByte));
                    _Ticket = (UInt32)l_Parameter[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return l_Code;
                }
            }
            catch (System.Exception)
            {
                // A failure in any step returns NOT_OK with a zero ticket rather than throwing.
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Audio-level range-tag frame, with the shared tag layout.
        /// </summary>
        private void MakeFrame_CMD_AUDIO_LEVEL_RANGE_TAG_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineTagArg _TimelineTag, int _userID)
        {
            Int32 l_Index = 0;
            if (_TimeStamp != null)
                _rParam = new Object[9];
            else
                _rParam = new Object[8];

            _rParam[l_Index] = (Byte)(ProtocolId.AVSP);
            _rParam[l_Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[l_Index + 2] = (Byte)e_AVSP_OrderId.CMD_AUDIO_LEVEL_RANGE_TAG_V1;
            if (_TimeStamp != null)
            {
                // Sets the timestamp flag on the audio-level order byte when a timestamp is
                // present.
                _rParam[l_Index + 2] = Convert.ToByte((Byte)_rParam[l_Index + 2] | SET_TIMESTAMP_IN_LSM);
                _rParam[l_Index + 3] = _TimeStamp;
                l_Index += 1;
            }
            if (_AddInFifo == true)
                _rParam[l_Index + 3] = (Byte)1;
            else
                _rParam[l_Index + 3] = (Byte)0;
            _rParam[l_Index + 4] = _LsmSerialNum;
            _rParam[l_Index + 5] = _Instance;
            _rParam[l_Index + 6] = _TimelineTag;
            _rParam[l_Index + 7] = _userID;
        }

        /// <summary>
        /// Convenience overload for removing a range tag, with no timestamp.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RemoveRangeTag(UInt32 _MachineID, Byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineTagArg _TimelineTag, int _userID, out UInt32 _Ticket)
        {
            return RemoveRangeTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID, out _Ticket);
        }

        /// <summary>
        /// Removes a range tag, following the same frame, encode, queue and ticket sequence as the
        /// single-tag remove.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RemoveRangeTag(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineTagArg _TimelineTag, int _userID, out UInt32 _Ticket)
        {

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_Code = TorvoLinReturnCode.General.Default.OK;
            Object[] l_Parameter = null;
            byte[] l_EncodeByte = null;

            try
            {
                // Marks the tag with userId_flag_POSITION before the remove-range frame is built.
                _TimelineTag.CodageStyle = IpdDataObject.CodageStyle.userId_flag_POSITION;

                this.MakeFrame_CMD_REMOVE_RANGE_TAG_V1(out l_Parameter, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID);
                l_Code = Encode(false, l_Parameter, out l_EncodeByte);
                if (l_Code == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_EncodeByte));
                    // The ticket comes from slot 1, which the remove-range builder filled from
                    // GetNextTicket.
                    _Ticket = (UInt32)l_Parameter[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return l_Code;
                }

            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Remove-range-tag frame, with the shared tag layout and its own order ID.
        /// </summary>
        private void MakeFrame_CMD_REMOVE_RANGE_TAG_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineTagArg _TimelineTag, int _userID)
        {
            Int32 l_Index = 0;
            if (_TimeStamp != null)
                _rParam = new Object[9];
            else
                _rParam = new Object[8];

            _rParam[l_Index] = (Byte)(ProtocolId.AVSP);
            _rParam[l_Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[l_Index + 2] = (Byte)e_AVSP_OrderId.CMD_REMOVE_RANGE_TAG_V1;
            if (_TimeStamp != null)
            {
                _rParam[l_Index + 2] = Convert.ToByte((Byte)_rParam[l_Index + 2] | SET_TIMESTAMP_IN_LSM);
                _rParam[l_Index + 3] = _TimeStamp;
                // Shifts the FIFO flag, serial, instance, tag and userID one slot right to make
                // room for the timestamp.
                l_Index += 1;
            }
            if (_AddInFifo == true)
                _rParam[l_Index + 3] = (Byte)1;
            else
                _rParam[l_Index + 3] = (Byte)0;
            _rParam[l_Index + 4] = _LsmSerialNum;
            _rParam[l_Index + 5] = _Instance;
            _rParam[l_Index + 6] = _TimelineTag;
            _rParam[l_Index + 7] = _userID;
        }

        /// <summary>
        /// Convenience overload for resetting a range tag, with no timestamp.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ResetRangeTag(UInt32 _MachineID, Byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineTagArg _TimelineTag, int _userID, out UInt32 _Ticket)
        {
            return ResetRangeTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID, out _Ticket);
        }

        /// <summary>
        /// Resets a range tag, using the same encode-and-queue path and return codes as the other
        /// tag commands.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ResetRangeTag(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineTagArg _TimelineTag, int _userID, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_Code = TorvoLinReturnCode.General.Default.OK;
            Object[] l_Parameter = null;
            byte[] l_EncodeByte = null;

            try
            {
                // As in the other tag commands, sets the encoding style on the caller's tag object
                // before framing.
                _TimelineTag.CodageStyle = IpdDataObject.CodageStyle.userId_flag_POSITION;

                this.MakeFrame_CMD_RESET_RANGE_TAG_V1(out l_Parameter, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID);
                l_Code = Encode(false, l_Parameter, out l_EncodeByte);
                if (l_Code == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_EncodeByte));
                    _Ticket = (UInt32)l_Parameter[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return l_Code;
                }

            }
            catch (System.Exception)
            {
                // Ticket 0 and NOT_OK come from any thrown exception, including one from
                // Convert.ToByte in the builder.
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Reset-range-tag frame, with the shared tag layout.
        /// </summary>
        private void MakeFrame_CMD_RESET_RANGE_TAG_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, TimelineTagArg _TimelineTag, int _userID)
        {
            Int32 l_Index = 0;
            if (_TimeStamp != null)
                _rParam = new Object[9];
            else
                _rParam = new Object[8];

            _rParam[l_Index] = (Byte)(ProtocolId.AVSP);
            _rParam[l_Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[l_Index + 2] = (Byte)e_AVSP_OrderId.CMD_RESET_RANGE_TAG_V1;
            if (_TimeStamp != null)
            {
                // Sets the timestamp flag on the reset-range order byte only when a timestamp is
                // given.
                _rParam[l_Index + 2] = Convert.ToByte((Byte)_rParam[l_Index + 2] | SET_TIMESTAMP_IN_LSM);
                _rParam[l_Index + 3] = _TimeStamp;
                l_Index += 1;
            }
            if (_AddInFifo == true)
                _rParam[l_Index + 3] = (Byte)1;
            else
                _rParam[l_Index + 3] = (Byte)0;
            _rParam[l_Index + 4] = _LsmSerialNum;
            _rParam[l_Index + 5] = _Instance;
            _rParam[l_Index + 6] = _TimelineTag;
            _rParam[l_Index + 7] = _userID;
        }

        /// <summary>
        /// Convenience overload for listing all timelines, with no timestamp.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode getAllTimelines(UInt32 _MachineID, Byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance,  byte _TimelineNum, int _userID, out UInt32 _Ticket)
        {
            return getAllTimelines(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineNum, _userID, out _Ticket);
        }

        /// <summary>
        /// Requests all timelines for a timeline number. It takes no tag object, so no encoding
        /// style is set before framing.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode getAllTimelines(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, byte _TimelineNum, int _userID, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_Code = TorvoLinReturnCode.General.Default.OK;
            Object[] l_Parameter = null;
            byte[] l_EncodeByte = null; 

            try
            {
                // The timeline number goes where tag commands pass their tag.
                this.MakeFrame_CMD_GET_ALL_TIMELINES_V1(out l_Parameter, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineNum, _userID);      
                l_Code = Encode(false, l_Parameter, out l_EncodeByte);
                if (l_Code == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_EncodeByte));
                    // Same unboxing of the slot 1 ticket as in the tag commands.
                    _Ticket = (UInt32)l_Parameter[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return l_Code;
                }
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Keeps the tag-frame header and the optional timestamp shift, but carries a timeline
        /// number byte instead of a tag.
        /// </summary>
        private void MakeFrame_CMD_GET_ALL_TIMELINES_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, byte _Instance, byte _TimelineNum, int _userID)
        {
            Int32 l_Index = 0;
            if (_TimeStamp != null)
                _rParam = new Object[9];
            else
                _rParam = new Object[8];

            _rParam[l_Index] = (Byte)(ProtocolId.AVSP);
            _rParam[l_Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[l_Index + 2] = (Byte)e_AVSP_OrderId.CMD_GET_ALL_TIMELINES_V1;
            if (_TimeStamp != null)
            {
                _rParam[l_Index + 2] = Convert.ToByte((Byte)_rParam[l_Index + 2] | SET_TIMESTAMP_IN_LSM);
                _rParam[l_Index + 3] = _TimeStamp;
                l_Index += 1;
            }
            if (_AddInFifo == true)
                _rParam[l_Index + 3] = (Byte)1;
            else
                _rParam[l_Index + 3] = (Byte)0;
            _rParam[l_Index + 4] = _LsmSerialNum;
            _rParam[l_Index + 5] = _Instance;
            // The timeline number sits in slot 6, or slot 7 when a timestamp is present, boxed as
            // a Byte.
            _rParam[l_Index + 6] = _TimelineNum;
            _rParam[l_Index + 7] = _userID;
        }

        /// <summary>
        /// Brings a timeline online. There is no timestamp or FIFO option and no no-timestamp
        /// overload, and the frame always has 8 slots.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeOnline(UInt32 _MachineID, Byte _ApplicationID, int _IPTimelineID, int _typeOperation, LsmSerialNum _LsmSerialNum, int _userID, byte _instanceNb, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_Code = TorvoLinReturnCode.General.Default.OK;
            Object[] l_Parameter = null;
            byte[] l_EncodeByte = null;

            try
            {
                // The builder takes timeline ID, operation type, serial, user ID and instance in
                // that order.
                this.MakeFrame_CMD_MAKE_ONLINE_V1(out l_Parameter, _IPTimelineID, _typeOperation, _LsmSerialNum, _userID, _instanceNb);

                l_Code = Encode(false, l_Parameter, out l_EncodeByte);
                if (l_Code == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_EncodeByte));
                    // Returns the ticket placed in slot 1 by the make-online builder.
                    _Ticket = (UInt32)l_Parameter[1];

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return l_Code;
                }
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Fixed 8-slot layout: slot 3 timeline ID, slot 4 operation type, slot 5 serial, slot 6
        /// user ID, slot 7 instance. User ID comes before instance here, unlike the tag builders.
        /// </summary>
        private void MakeFrame_CMD_MAKE_ONLINE_V1(out Object[] _rParam, int _IPTimelineID, int _typeOperation, LsmSerialNum _LsmSerialNum, int _userID, byte _instanceNb)
        {

            Int32 l_Index = 0;
            _rParam = new Object[8];
            _rParam[l_Index] = (Byte)(ProtocolId.AVSP);
            _rParam[l_Index + 1] = m_CAVSP_Parent.GetNextTicket();
            // No timestamp flag is ever set on this order byte, because this builder takes no
            // timestamp.
            _rParam[l_Index + 2] = (Byte)e_AVSP_OrderId.CMD_MAKE_ONLINE_TIMELINE_V1;
            _rParam[l_Index + 3] = _IPTimelineID;
            _rParam[l_Index + 4] = _typeOperation;
            _rParam[l_Index + 5] = _LsmSerialNum;
            _rParam[l_Index + 6] = _userID;
            // The instance byte is widened to int before boxing, so this slot holds an Int32, not
            // a Byte.
            _rParam[l_Index + 7] = (int)_instanceNb;
        }

        /// <summary>
        /// Convenience overload for the OSD display mode, with no timestamp.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OSDDisplayMode(UInt32 _MachineID, Byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, Byte _Player, Byte _Mode, int _userID, out UInt32 _Ticket)
        {
            return OSDDisplayMode(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Player, _Mode, _userID, out _Ticket);
        }

        /// <summary>
        /// Sets the OSD display mode for a player and instance, using the usual frame, encode,
        /// queue and ticket flow.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OSDDisplayMode(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance,Byte _Player, Byte _Mode, int _userID, out UInt32 _Ticket)
        { 
 
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_Code = TorvoLinReturnCode.General.Default.OK;
            Object[] l_Parameter = null;
            byte[] l_EncodeByte = null;

            try
            {
                // Player and mode bytes are passed to the OSD builder along with the usual header
                // inputs. No tag is involved, so no encoding style is set.
                this.MakeFrame_CMD_OSD_DISPLAY_MODE_V1(out l_Parameter, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Player, _Mode, _userID);
                l_Code = Encode(false, l_Parameter, out l_EncodeByte);
                if (l_Code == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_EncodeByte));
                    // The ticket is read from slot 1 of the OSD frame, as for every other command.
                    _Ticket = (UInt32)l_Parameter[1];

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return l_Code;
                }

            }
            catch (System.Exception)
            {
                // On any exception the OSD request returns NOT_OK with a zero ticket.
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
    }
}
