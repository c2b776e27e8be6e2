/*
 * Builds and queues outgoing command frames for timeline editing: updating a timeline, merging
 * black clips, setting timeline configuration, starting and stopping a timeline copy, and the
 * undo, redo, save-undo and clear-undo commands. Each public method calls a matching MakeFrame_
 * helper to fill an object array. It then passes that array to Encode, and on an OK result wraps
 * the bytes through InfraFactoryAVSP and enqueues them on m_LogicIpdp_Parent for the given
 * machine. The frames share one slot order: the value 42, a ticket from the parent's
 * GetNextTicket, a command byte, an optional timestamp, a FIFO flag byte, the serial number, the
 * instance and, for most commands, one argument. Overloads without a timestamp pass null, which
 * drops one slot and leaves bit 128 of the command byte clear.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal partial class MulticamTimeLineCommand : IpdpEncoder, ILogicMulticamTimeLineCommand
    {
        #region Variables globales
        #endregion

        #region Méthodes et fonctions

        #region Messages
        /// <summary>
        /// Sends the frame built by MakeFrame_CMD_UPDATE_TIMELINE_V1. The timestamp is taken
        /// directly, and passing null gives the seven-slot frame without the timestamp bit. Returns
        /// Encode's status when it is not OK, NOT_OK when anything in the try block throws, and OK
        /// once the frame has been enqueued.
        /// </summary>
        public ReturnCode UpdateTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID,ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket)
        {
            // Starts as OK but is overwritten by the encode status before it is tested.
            ReturnCode ReturnCode = ReturnCode.OK;
            // Filled by the frame builder through its out parameter; slot 1 holds the ticket read
            // back after encoding.
            object[] Param = null;
            byte[] Output = null;
            try
            {
                // Any exception while building the frame, including one from GetNextTicket, ends
                // in the catch below.
                MakeFrame_CMD_UPDATE_TIMELINE_V1(out Param, _TimeStamp,_AddInFifo, _LsmSerialNum, _Instance, _Timeline);
                ReturnCodeGeneric<byte[]> InternalReturnCodeGeneric = Encode(false, Param);
                // The encoder's result carries both a status and the encoded bytes; only the
                // status is kept here for the test that follows.
                ReturnCode = InternalReturnCodeGeneric;
                if (ReturnCode == ReturnCode.OK)
                {
                    // ReturnValue is read only after an OK status, so a failed encode never
                    // reaches the queue.
                    Output = InternalReturnCodeGeneric.ReturnValue;
                    // Wraps the encoded bytes with the tag "LogicIpdp", the target machine and the
                    // application ID passed through ConvertSocketStaticType, then queues them on
                    // the parent.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Output));
                    // The caller gets the same ticket that was placed in the frame. The unboxing
                    // cast needs slot 1 to hold a boxed uint; any other type throws and is
                    // reported by the catch as NOT_OK.
                    _Ticket = (uint)Param[1];
                    return ReturnCode.OK;
                }
                else
                {
                    // On an encode failure the ticket is reported as 0, even though GetNextTicket
                    // was already called while the frame was built.
                    _Ticket = 0;
                    return ReturnCode;
                }

            }
            catch (Exception)
            {
                // Every exception collapses to NOT_OK with ticket 0; the exception itself is
                // discarded.
                _Ticket = 0;
                ReturnCode = ReturnCode.NOT_OK;
                return ReturnCode;
            }
        }
        /// <summary>
        /// Fills the update-timeline frame. Without a timestamp the slots are [0]=42, [1]=ticket,
        /// [2]=32, [3]=FIFO flag, [4]=serial number, [5]=instance and [6]=timeline. A timestamp is
        /// inserted at [3] and shifts the last four slots up by one.
        /// </summary>
        private void MakeFrame_CMD_UPDATE_TIMELINE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp,bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline)
        {
            // Offset added to each slot after the timestamp position: 0 without a timestamp, 1
            // with one.
            int iPositionTimeStamp = 0;
            // The array size must match the highest slot written below, or the last assignment
            // throws IndexOutOfRangeException.
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }
            // Every frame built in this file begins with this value.
            _rParam[0] = (byte)42;
            // A fresh ticket is taken from the parent for each frame built.
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            // Base command byte for this frame; it may gain bit 128 just below.
            _rParam[2] = (byte)32;
            if (_TimeStamp != null)
            {
                // The OR is computed as int, so Convert.ToByte narrows it back. For example, 32 |
                // 128 gives 160; the result cannot exceed 255 because both operands fit in eight
                // bits.
                _rParam[2] = Convert.ToByte((byte)_rParam[2] | 128);
                _rParam[3] = _TimeStamp;
                iPositionTimeStamp++;
            }
            // The FIFO flag travels as a byte, 1 for true and 0 for false, in the slot just after
            // the optional timestamp.
            if (_AddInFifo)
            {
                _rParam[3 + iPositionTimeStamp] = (byte)1;
            }
            else
            {
                _rParam[3 + iPositionTimeStamp] = (byte)0;
            }
            // Example: with a timestamp the serial number lands in slot 5 instead of slot 4.
            _rParam[4 + iPositionTimeStamp] = _LsmSerialNum;
            _rParam[5 + iPositionTimeStamp] = _Instance;
            // The timeline argument is placed in the array as an object, with no conversion here.
            _rParam[6 + iPositionTimeStamp] = _Timeline;
        }

        /// <summary>
        /// Forwards with a null timestamp, so the frame has seven slots and command byte 35 stays
        /// without bit 128.
        /// </summary>
        public ReturnCode MergeBlackClips(uint _MachineID, LogicSocketStaticType _ApplicationID,bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket)
        {
            return MergeBlackClips(_MachineID, _ApplicationID, null,_AddInFifo, _LsmSerialNum, _Instance, _Timeline, out _Ticket);
        }
        /// <summary>
        /// Follows the same encode-then-enqueue path as UpdateTimeline, using the frame from
        /// MakeFrame_CMD_MERGE_BLACK_CLIPS_V1.
        /// </summary>
        public ReturnCode MergeBlackClips(uint _MachineID, LogicSocketStaticType _ApplicationID,ILogicTimeStamp _TimeStamp ,bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket)
        {
            ReturnCode ReturnCode = ReturnCode.OK;
            object[] Param = null;
            byte[] Output = null;
            try
            {
                MakeFrame_CMD_MERGE_BLACK_CLIPS_V1(out Param, _TimeStamp,_AddInFifo, _LsmSerialNum, _Instance, _Timeline);
                // A non-OK encode status is returned unchanged to the caller, together with ticket
                // 0.
                ReturnCodeGeneric<byte[]> InternalReturnCodeGeneric = Encode(false, Param);
                ReturnCode = InternalReturnCodeGeneric;
                if (ReturnCode == ReturnCode.OK)
                {
                    Output = InternalReturnCodeGeneric.ReturnValue;
                    // Only a successfully encoded merge frame is queued for the target machine.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Output));
                    _Ticket = (uint)Param[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ReturnCode;
                }
            }
            catch (Exception)
            {
                // Exceptions from framing, encoding, enqueueing or the ticket cast all end here.
                _Ticket = 0;
                ReturnCode = ReturnCode.NOT_OK;
                return ReturnCode;
            }
        }
        /// <summary>
        /// Builds the merge-black-clips frame: command byte 35, or 163 (35 | 128) with a timestamp,
        /// followed by the same FIFO flag, serial number, instance and timeline slots as the update
        /// frame.
        /// </summary>
        private void MakeFrame_CMD_MERGE_BLACK_CLIPS_V1(out object[] _rParam,ILogicTimeStamp _TimeStamp,bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline)
        {
            // 0 or 1, shifting every later slot when a timestamp takes slot 3.
            int iPositionTimeStamp = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }
            _rParam[0] = (byte)42;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (byte)35;
            if (_TimeStamp != null)
            {
                _rParam[2] = Convert.ToByte((byte)_rParam[2] | 128);
                _rParam[3] = _TimeStamp;
                iPositionTimeStamp++;
            }
            if (_AddInFifo)
            {
                _rParam[3 + iPositionTimeStamp] = (byte)1;
            }
            else
            {
                _rParam[3 + iPositionTimeStamp] = (byte)0;
            }
            _rParam[4 + iPositionTimeStamp] = _LsmSerialNum;
            _rParam[5 + iPositionTimeStamp] = _Instance;
            // Last slot: index 6 without a timestamp, 7 with one.
            _rParam[6 + iPositionTimeStamp] = _Timeline;
        }

        /// <summary>
        /// Forwards with a null timestamp, giving the seven-slot frame with command byte 5.
        /// </summary>
        public ReturnCode SetTimelineConfig(uint _MachineID, LogicSocketStaticType _ApplicationID,bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineConfigArg _TimelineConfig, out uint _Ticket)
        {
            return SetTimelineConfig(_MachineID, _ApplicationID,null,_AddInFifo, _LsmSerialNum, _Instance, _TimelineConfig, out _Ticket);
        }
        /// <summary>
        /// Sends the timeline configuration frame, mapping failures to the returned status and
        /// ticket 0 like the other commands.
        /// </summary>
        public ReturnCode SetTimelineConfig(uint _MachineID, LogicSocketStaticType _ApplicationID,ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineConfigArg _TimelineConfig, out uint _Ticket)
        {
            ReturnCode ReturnCode = ReturnCode.OK;
            object[] Param = null;
            byte[] Output = null;
            try
            {
                MakeFrame_CMD_SET_TIMELINE_CONFIG_V1(out Param, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineConfig);
                ReturnCodeGeneric<byte[]> InternalReturnCodeGeneric = Encode(false, Param);
                ReturnCode = InternalReturnCodeGeneric;
                if (ReturnCode == ReturnCode.OK)
                {
                    Output = InternalReturnCodeGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Output));
                    // Ticket from slot 1 of the configuration frame, valid only on this OK path.
                    _Ticket = (uint)Param[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ReturnCode;
                }

            }
            catch (Exception)
            {
                _Ticket = 0;
                ReturnCode = ReturnCode.NOT_OK;
                return ReturnCode;
            }
        }

        /// <summary>
        /// Same slot order as the update frame, but with command byte 5 and an IDATimelineConfigArg
        /// in the last slot.
        /// </summary>
        private void MakeFrame_CMD_SET_TIMELINE_CONFIG_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp,bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineConfigArg _TimelineConfig)
        {
            int iPositionTimeStamp = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }
            _rParam[0] = (byte)42;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (byte)5;
            if (_TimeStamp != null)
            {
                // 5 | 128 = 133 when a timestamp is present.
                _rParam[2] = Convert.ToByte((byte)_rParam[2] | 128);
                _rParam[3] = _TimeStamp;
                iPositionTimeStamp++;
            }
            if (_AddInFifo)
            {
                _rParam[3 + iPositionTimeStamp] = (byte)1;
            }
            else
            {
                _rParam[3 + iPositionTimeStamp] = (byte)0;
            }
            _rParam[4 + iPositionTimeStamp] = _LsmSerialNum;
            _rParam[5 + iPositionTimeStamp] = _Instance;
            // The configuration argument fills the final slot, at index 6 or 7.
            _rParam[6 + iPositionTimeStamp] = _TimelineConfig;
        }

        /// <summary>
        /// Starts a timeline copy without a timestamp by forwarding null.
        /// </summary>
        public ReturnCode CopyTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInfoCopy _TimelineInfoCopy, out uint _Ticket)
        {
            return CopyTimeline(_MachineID, _ApplicationID,null,_AddInFifo, _LsmSerialNum, _Instance, _TimelineInfoCopy, out _Ticket);
        }
        /// <summary>
        /// Marks the copy argument as a copy start before framing it. Paired with CopyTimelineStop,
        /// which marks the object it receives as CopyEnd.
        /// </summary>
        public ReturnCode CopyTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInfoCopy _TimelineInfoCopy, out uint _Ticket)
        {
            ReturnCode ReturnCode = ReturnCode.OK;
            object[] Param = null;
            byte[] Output = null;
            try
            {
                // The caller's object is modified and keeps CopyStart after the call. A null
                // _TimelineInfoCopy throws here, so the method returns NOT_OK with ticket 0 and no
                // ticket is drawn.
                _TimelineInfoCopy.CodageStyle = DACodageStyle.CopyStart;
                MakeFrame_CMD_COPY_TL_V1(out Param, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInfoCopy);
                ReturnCodeGeneric<byte[]> InternalReturnCodeGeneric = Encode(false, Param);
                ReturnCode = InternalReturnCodeGeneric;
                if (ReturnCode == ReturnCode.OK)
                {
                    Output = InternalReturnCodeGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Output));
                    // Ticket of the copy-start frame, returned only once the frame is queued.
                    _Ticket = (uint)Param[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ReturnCode;
                }

            }
            catch (Exception)
            {
                _Ticket = 0;
                ReturnCode = ReturnCode.NOT_OK;
                return ReturnCode;
            }
        }
        /// <summary>
        /// Builds the copy-start frame with command byte 53, or 181 with a timestamp. The copy info
        /// object, already marked CopyStart by the caller, fills the last slot.
        /// </summary>
        private void MakeFrame_CMD_COPY_TL_V1(out object[] _rParam,ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInfoCopy _TimelineInfoCopy)
        {
            int iPositionTimeStamp = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }
            _rParam[0] = (byte)42;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (byte)53;
            if (_TimeStamp != null)
            {
                _rParam[2] = Convert.ToByte((byte)_rParam[2] | 128);
                _rParam[3] = _TimeStamp;
                iPositionTimeStamp++;
            }
            if (_AddInFifo)
            {
                _rParam[3 + iPositionTimeStamp] = (byte)1;
            }
            else
            {
                _rParam[3 + iPositionTimeStamp] = (byte)0;
            }
            _rParam[4 + iPositionTimeStamp] = _LsmSerialNum;
            _rParam[5 + iPositionTimeStamp] = _Instance;
            // The object goes into the frame with whatever CodageStyle it holds at this moment.
            _rParam[6 + iPositionTimeStamp] = _TimelineInfoCopy;
        }

        /// <summary>
        /// Ends a timeline copy without a timestamp by forwarding null.
        /// </summary>
        public ReturnCode CopyTimelineStop(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInfoCopy _TimelineInfoCopy, out uint _Ticket)
        {
            return CopyTimelineStop(_MachineID, _ApplicationID,null,_AddInFifo, _LsmSerialNum, _Instance, _TimelineInfoCopy, out _Ticket);
        }
        /// <summary>
        /// Follows the same steps as CopyTimeline, but marks the argument CopyEnd and uses command
        /// byte 54.
        /// </summary>
        public ReturnCode CopyTimelineStop(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInfoCopy _TimelineInfoCopy, out uint _Ticket)
        {
            ReturnCode ReturnCode = ReturnCode.OK;
            object[] Param = null;
            byte[] Output = null;
            try
            {
                // Overwrites any earlier style. Reusing the object passed to CopyTimeline leaves
                // it set to CopyEnd afterwards, and null input ends in the catch with NOT_OK.
                _TimelineInfoCopy.CodageStyle = DACodageStyle.CopyEnd;
                MakeFrame_CMD_COPY_TL_STOP_V1(out Param, _TimeStamp,_AddInFifo, _LsmSerialNum, _Instance, _TimelineInfoCopy);
                ReturnCodeGeneric<byte[]> InternalReturnCodeGeneric = Encode(false, Param);
                ReturnCode = InternalReturnCodeGeneric;
                if (ReturnCode == ReturnCode.OK)
                {
                    Output = InternalReturnCodeGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Output));
                    // Ticket of the copy-stop frame, distinct from the one returned by the
                    // matching copy start.
                    _Ticket = (uint)Param[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ReturnCode;
                }

            }
            catch (Exception)
            {
                _Ticket = 0;
                ReturnCode = ReturnCode.NOT_OK;
                return ReturnCode;
            }
        }
        /// <summary>
        /// Command byte 54, or 182 with a timestamp; otherwise identical to the copy-start frame.
        /// </summary>
        private void MakeFrame_CMD_COPY_TL_STOP_V1(out object[] _rParam,ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInfoCopy _TimelineInfoCopy)
        {
            int iPositionTimeStamp = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }
            _rParam[0] = (byte)42;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (byte)54;
            if (_TimeStamp != null)
            {
                _rParam[2] = Convert.ToByte((byte)_rParam[2] | 128);
                _rParam[3] = _TimeStamp;
                iPositionTimeStamp++;
            }
            if (_AddInFifo)
            {
                _rParam[3 + iPositionTimeStamp] = (byte)1;
            }
            else
            {
                _rParam[3 + iPositionTimeStamp] = (byte)0;
            }
            _rParam[4 + iPositionTimeStamp] = _LsmSerialNum;
            _rParam[5 + iPositionTimeStamp] = _Instance;
            _rParam[6 + iPositionTimeStamp] = _TimelineInfoCopy;
        }

        /// <summary>
        /// Forwards with a null timestamp, so the undo frame has six slots.
        /// </summary>
        public ReturnCode Undo(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
        {
            return Undo(_MachineID, _ApplicationID,null,_AddInFifo, _LsmSerialNum, _Instance, out _Ticket);
        }
        /// <summary>
        /// Undo carries no argument object, so its frame is one slot shorter than the commands
        /// above.
        /// </summary>
        public ReturnCode Undo(uint _MachineID, LogicSocketStaticType _ApplicationID,ILogicTimeStamp _TimeStamp ,bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
        {
            ReturnCode ReturnCode = ReturnCode.OK;
            object[] Param = null;
            byte[] Output = null;
            try
            {
                MakeFrame_CMD_UNDO_V1(out Param, _TimeStamp,_AddInFifo, _LsmSerialNum, _Instance);
                ReturnCodeGeneric<byte[]> InternalReturnCodeGeneric = Encode(false, Param);
                ReturnCode = InternalReturnCodeGeneric;
                if (ReturnCode == ReturnCode.OK)
                {
                    Output = InternalReturnCodeGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Output));
                    // Ticket of the undo frame, returned only after it is queued.
                    _Ticket = (uint)Param[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ReturnCode;
                }

            }
            catch (Exception)
            {
                _Ticket = 0;
                ReturnCode = ReturnCode.NOT_OK;
                return ReturnCode;
            }
        }
        /// <summary>
        /// Six slots without a timestamp ([0]=42, [1]=ticket, [2]=59, [3]=FIFO flag, [4]=serial
        /// number, [5]=instance) and seven with one. Command byte 59 becomes 187 when the timestamp
        /// bit is set.
        /// </summary>
        private void MakeFrame_CMD_UNDO_V1(out object[] _rParam,ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance)
        {
            int iPositionTimeStamp = 0;
            if (_TimeStamp != null)
            {
                // The timestamp adds one slot to the six-slot layout.
                _rParam = new object[7];
            }
            else
            {
                _rParam = new object[6];
            }
            _rParam[0] = (byte)42;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (byte)59;
            if (_TimeStamp != null)
            {
                _rParam[2] = Convert.ToByte((byte)_rParam[2] | 128);
                _rParam[3] = _TimeStamp;
                iPositionTimeStamp++;
            }
            if (_AddInFifo)
            {
                _rParam[3 + iPositionTimeStamp] = (byte)1;
            }
            else
            {
                _rParam[3 + iPositionTimeStamp] = (byte)0;
            }
            _rParam[4 + iPositionTimeStamp] = _LsmSerialNum;
            // The instance is the last slot; no payload follows, unlike the update-style frames.
            _rParam[5 + iPositionTimeStamp] = _Instance;
        }

        /// <summary>
        /// Forwards with a null timestamp, giving the six-slot redo frame.
        /// </summary>
        public ReturnCode Redo(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
        {
            return Redo(_MachineID, _ApplicationID,null,_AddInFifo, _LsmSerialNum, _Instance, out _Ticket);
        }
        /// <summary>
        /// Redo uses the same short frame as Undo, with command byte 61.
        /// </summary>
        public ReturnCode Redo(uint _MachineID, LogicSocketStaticType _ApplicationID,ILogicTimeStamp _TimeStamp ,bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
        {
            ReturnCode ReturnCode = ReturnCode.OK;
            object[] Param = null;
            byte[] Output = null;
            try
            {
                MakeFrame_CMD_REDO_V1(out Param, _TimeStamp,_AddInFifo, _LsmSerialNum, _Instance);
                ReturnCodeGeneric<byte[]> InternalReturnCodeGeneric = Encode(false, Param);
                ReturnCode = InternalReturnCodeGeneric;
                if (ReturnCode == ReturnCode.OK)
                {
                    Output = InternalReturnCodeGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Output));
                    // Ticket of the redo frame, or 0 on any of the failure paths.
                    _Ticket = (uint)Param[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ReturnCode;
                }

            }
            catch (Exception)
            {
                _Ticket = 0;
                ReturnCode = ReturnCode.NOT_OK;
                return ReturnCode;
            }
        }
        /// <summary>
        /// Command byte 61, or 189 (61 | 128) with a timestamp; the slot order matches the undo
        /// frame.
        /// </summary>
        private void MakeFrame_CMD_REDO_V1(out object[] _rParam,ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance)
        {
            int iPositionTimeStamp = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[7];
            }
            else
            {
                _rParam = new object[6];
            }
            _rParam[0] = (byte)42;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (byte)61;
            if (_TimeStamp != null)
            {
                _rParam[2] = Convert.ToByte((byte)_rParam[2] | 128);
                _rParam[3] = _TimeStamp;
                iPositionTimeStamp++;
            }
            if (_AddInFifo)
            {
                _rParam[3 + iPositionTimeStamp] = (byte)1;
            }
            else
            {
                _rParam[3 + iPositionTimeStamp] = (byte)0;
            }
            _rParam[4 + iPositionTimeStamp] = _LsmSerialNum;
            // Final slot, at index 5 or 6.
            _rParam[5 + iPositionTimeStamp] = _Instance;
        }

        /// <summary>
        /// Forwards with a null timestamp, so the timeline number becomes the last of seven slots.
        /// </summary>
        public ReturnCode SaveUndo(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,ushort _TimeLineNum, out uint _Ticket)
        {
            return SaveUndo(_MachineID, _ApplicationID,null,_AddInFifo, _LsmSerialNum, _Instance,_TimeLineNum, out _Ticket);
        }
        /// <summary>
        /// Save-undo is the only command in this file whose payload is a plain number rather than
        /// an argument object.
        /// </summary>
        public ReturnCode SaveUndo(uint _MachineID, LogicSocketStaticType _ApplicationID,ILogicTimeStamp _TimeStamp ,bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, ushort _TimeLineNum, out uint _Ticket)
        {
            ReturnCode ReturnCode = ReturnCode.OK;
            object[] Param = null;
            byte[] Output = null;
            try
            {
                MakeFrame_CMD_SAVEUNDO_V1(out Param, _TimeStamp,_AddInFifo, _LsmSerialNum, _Instance,_TimeLineNum);
                ReturnCodeGeneric<byte[]> InternalReturnCodeGeneric = Encode(false, Param);
                ReturnCode = InternalReturnCodeGeneric;
                if (ReturnCode == ReturnCode.OK)
                {
                    Output = InternalReturnCodeGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Output));
                    // Ticket of the save-undo frame, taken from slot 1 as for every command here.
                    _Ticket = (uint)Param[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ReturnCode;
                }

            }
            catch (Exception)
            {
                _Ticket = 0;
                ReturnCode = ReturnCode.NOT_OK;
                return ReturnCode;
            }
        }
        /// <summary>
        /// Command byte 60, or 188 with a timestamp. The ushort timeline number goes in slot 6, or
        /// slot 7 when a timestamp shifts it.
        /// </summary>
        private void MakeFrame_CMD_SAVEUNDO_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp,bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,ushort _TimeLineNum)
        {
            int iPositionTimeStamp = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }
            _rParam[0] = (byte)42;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (byte)60;
            if (_TimeStamp != null)
            {
                _rParam[2] = Convert.ToByte((byte)_rParam[2] | 128);
                _rParam[3] = _TimeStamp;
                iPositionTimeStamp++;
            }
            if (_AddInFifo)
            {
                _rParam[3 + iPositionTimeStamp] = (byte)1;
            }
            else
            {
                _rParam[3 + iPositionTimeStamp] = (byte)0;
            }
            _rParam[4 + iPositionTimeStamp] = _LsmSerialNum;
            _rParam[5 + iPositionTimeStamp] = _Instance;
            // Boxing keeps the value's ushort type inside the object array.
            _rParam[6 + iPositionTimeStamp] = _TimeLineNum;
        }

        /// <summary>
        /// Forwards with a null timestamp, giving the six-slot clear-undo frame.
        /// </summary>
        public ReturnCode ClearUndo(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
        {
            return ClearUndo(_MachineID, _ApplicationID,null,_AddInFifo, _LsmSerialNum, _Instance, out _Ticket);
        }
        /// <summary>
        /// Clear-undo follows the Undo pattern with command byte 63 and no payload.
        /// </summary>
        public ReturnCode ClearUndo(uint _MachineID, LogicSocketStaticType _ApplicationID,ILogicTimeStamp _TimeStamp ,bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
        {
            ReturnCode ReturnCode = ReturnCode.OK;
            object[] Param = null;
            byte[] Output = null;
            try
            {
                MakeFrame_CMD_CLEARUNDO_V1(out Param, _TimeStamp,_AddInFifo, _LsmSerialNum, _Instance);
                ReturnCodeGeneric<byte[]> InternalReturnCodeGeneric = Encode(false, Param);
                ReturnCode = InternalReturnCodeGeneric;
                if (ReturnCode == ReturnCode.OK)
                {
                    Output = InternalReturnCodeGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Output));
                    // Ticket of the clear-undo frame; 0 is returned on the failure paths instead.
                    _Ticket = (uint)Param[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ReturnCode;
                }

            }
            catch (Exception)
            {
                _Ticket = 0;
                ReturnCode = ReturnCode.NOT_OK;
                return ReturnCode;
            }
        }
        /// <summary>
        /// 63 | 128 = 191 when a timestamp is present; six or seven slots, as in the undo frame.
        /// </summary>
        private void MakeFrame_CMD_CLEARUNDO_V1(out object[] _rParam,ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance)
        {
            int iPositionTimeStamp = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[7];
            }
            else
            {
                _rParam = new object[6];
            }
            _rParam[0] = (byte)42;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (byte)63;
            if (_TimeStamp != null)
            {
                _rParam[2] = Convert.ToByte((byte)_rParam[2] | 128);
                _rParam[3] = _TimeStamp;
                iPositionTimeStamp++;
            }
            if (_AddInFifo)
            {
                _rParam[3 + iPositionTimeStamp] = (byte)1;
            }
            else
            {
                _rParam[3 + iPositionTimeStamp] = (byte)0;
            }
            _rParam[4 + iPositionTimeStamp] = _LsmSerialNum;
            _rParam[5 + iPositionTimeStamp] = _Instance;
        }

        /// <summary>
        /// Forwards to the overload that takes a timestamp, passing null for it.
        /// </summary>
        public ReturnCode ConvertPlaylistIntoTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID,bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineConvertPlaylistArg _TimelineConvertPlaylistArg, out uint _Ticket)
        {
            return ConvertPlaylistIntoTimeline(_MachineID, _ApplicationID,null,_AddInFifo, _LsmSerialNum, _Instance, _TimelineConvertPlaylistArg, out _Ticket);
        }
        #endregion
        #endregion
    }
}
