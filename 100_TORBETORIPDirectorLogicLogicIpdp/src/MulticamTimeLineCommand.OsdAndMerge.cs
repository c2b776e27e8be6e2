/*
 * Builds outgoing command frames for a multicam timeline (range-tag reset, OSD settings, on-air,
 * merge, commit, growing-clip progress, pull) and queues them. Most public methods have a short
 * overload that passes a null timestamp on to a full overload. The full overload fills an object
 * array through a private MakeFrame method, encodes it with the inherited Encode, and on success
 * enqueues the bytes on m_LogicIpdp_Parent. Every frame shares one slot layout in which an
 * optional timestamp, flagged by bit 0x80 of the third byte, shifts all later slots by one.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    using System;
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    partial class MulticamTimeLineCommand : IpdpEncoder, ILogicMulticamTimeLineCommand
    {

        #region RESET_RANGE_TAG
        /// <summary>
        /// This method takes the timestamp directly, and a null _TimeStamp gives the shorter frame.
        /// It returns OK with the frame's ticket once the encoded bytes are queued. If encoding
        /// fails it returns the encoder's code with ticket 0. On any exception it returns NOT_OK
        /// with ticket 0, which includes a null _TimelineTag at the first step.
        /// </summary>
        public ReturnCode ResetRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, out uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] rParam = null;
            byte[] Param = null;

            try
            {
                // The caller's tag object is changed in place to DEXP before framing, so the style
                // stays set after the call returns, even when encoding later fails.
                _TimelineTag.CodageStyle = DACodageStyle.DEXP;

                // Framing draws a ticket from the parent, so a ticket number is used up even if
                // Encode then reports an error and nothing is queued.
                MakeFrame_CMD_RESET_RANGE_TAG_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag);

                // Encode turns the object array into the bytes to send. Its result carries both a
                // return code and, on success, the byte array in ReturnValue.
                ReturnCodeGeneric<byte[]> res = Encode(false, rParam);

                // Assigning res to ret keeps only its return code, through a conversion the result
                // type defines. The bytes stay in res.ReturnValue.
                ret = res;
                
                if (ret == ReturnCode.OK)
                {
                    Param = res.ReturnValue;

                    // Only a successfully encoded buffer reaches the queue. It is tagged with the
                    // "LogicIpdp" source name, the target machine ID and the application ID mapped
                    // by ConvertSocketStaticType.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Param));

                    // Slot 1 holds the value GetNextTicket returned while framing, so the caller
                    // receives the same ticket the frame carries. The cast unboxes it as uint.
                    _Ticket = (uint) rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    // _Ticket must be assigned on every return path because it is an out
                    // parameter. No buffer was queued on this path.
                    _Ticket = 0;
                    return ret;
                }
            }
            catch (Exception)
            {
                // Any exception from framing, encoding, queueing or the ticket cast ends here. The
                // exception itself is dropped, so the caller sees only NOT_OK and ticket 0.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Without a timestamp the seven slots are: 42, ticket, 23, FIFO flag, serial number,
        /// instance, tag. With a timestamp the array has eight slots, the third byte becomes 23 |
        /// 0x80 = 151, the timestamp takes slot 3, and the FIFO flag, serial number, instance and
        /// tag move to slots 4 to 7.
        /// </summary>
        private void MakeFrame_CMD_RESET_RANGE_TAG_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag)
        {
            // Offset is 0 or 1. It becomes 1 only after a timestamp is inserted, and every later
            // write adds it so those fields skip the extra slot.
            int Offset = 0;

            // The array size must equal the number of slots written. The timestamp adds exactly
            // one, so the frame has 8 slots with it and 7 without. A smaller array would throw
            // IndexOutOfRangeException, and the caller would return NOT_OK.
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }

            // Slots 0 to 2 are written before the timestamp check, so they never shift.
            _rParam[Offset] = (byte) 42;
            // Each frame gets a fresh ticket from the parent at build time.
            _rParam[Offset+1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[Offset+2] = (byte) 23;

            if (_TimeStamp != null)
            {
                // Setting bit 0x80 marks that a timestamp slot follows. The unboxing cast works
                // because the line above stored a byte in this slot.
                _rParam[Offset+2] = Convert.ToByte((byte)_rParam[Offset+2] | 0x80);
                _rParam[Offset+3] = _TimeStamp;

                Offset++;
            }

            // The bool is sent as byte 1 or 0, in slot 3 without a timestamp or slot 4 with one.
            if (_AddInFifo)
            {
                _rParam[Offset+3] = (byte) 1;
            }
            else
            {
                _rParam[Offset+3] = (byte) 0;
            }

            // The serial number and the tag are stored as objects, and Encode decides how they
            // become bytes.
            _rParam[Offset+4] = _LsmSerialNum;
            _rParam[Offset+5] = _Instance; 
            _rParam[Offset+6] = _TimelineTag;
        }

#endregion

        #region OSD_DISPLAY_MODE
        /// <summary>
        /// This overload forwards with a null timestamp, so the frame gets neither the timestamp
        /// slot nor the 0x80 bit.
        /// </summary>
        public ReturnCode OSDDisplayMode (uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, byte _Mode, out uint _Ticket)
        {
            return OSDDisplayMode(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Player, _Mode, out _Ticket);
        }

        /// <summary>
        /// Same encode, enqueue and return rules as ResetRangeTag, except that none of the caller's
        /// arguments are modified.
        /// </summary>
        public ReturnCode OSDDisplayMode(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, byte _Mode, out uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] rParam = null;
            byte[] Param = null;

            try
            {
                MakeFrame_CMD_OSD_DISPLAY_MODE_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Player, _Mode);

                ReturnCodeGeneric<byte[]> res = Encode(false, rParam);

                ret = res;
                
                // On failure the encoder's own code is passed back unchanged, not NOT_OK.
                if (ret == ReturnCode.OK)
                {
                    Param = res.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Param));

                    _Ticket = (uint) rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ret;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// This frame carries one more argument than the reset frame, so it has eight slots without
        /// a timestamp and nine with one. Its third byte is 38, which becomes 38 | 0x80 = 166 when
        /// a timestamp is present.
        /// </summary>
        private void MakeFrame_CMD_OSD_DISPLAY_MODE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, byte _Mode)
        {
            int Offset = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[9];
            }
            else
            {
                _rParam = new object[8];
            }

            _rParam[Offset] = (byte) 42;
            _rParam[Offset+1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[Offset+2] = (byte) 38;

            if (_TimeStamp != null)
            {
                // Example: 38 | 0x80 = 166, which Convert.ToByte accepts because it is below 256.
                _rParam[Offset+2] = Convert.ToByte((byte)_rParam[Offset+2] | 0x80);
                _rParam[Offset+3] = _TimeStamp;

                Offset++;
            }

            // Here Offset is already 1 if a timestamp was added, so the flag goes to slot 4
            // instead of 3.
            if (_AddInFifo)
            {
                _rParam[Offset+3] = (byte) 1;
            }
            else
            {
                _rParam[Offset+3] = (byte) 0;
            }

            _rParam[Offset+4] = _LsmSerialNum;
            _rParam[Offset+5] = _Instance; 
            // With a timestamp, _Player lands in slot 7 and _Mode in slot 8, the last of the nine
            // slots.
            _rParam[Offset+6] = _Player;
            _rParam[Offset+7] = _Mode;
        }

        #endregion

        #region OSD_SETIN
        /// <summary>
        /// This overload forwards with a null timestamp, giving the eight-slot frame.
        /// </summary>
        public ReturnCode OSDSetIn (uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, uint _IrqIn, out uint _Ticket)
        {
            return OSDSetIn(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Player, _IrqIn, out _Ticket);
        }

        /// <summary>
        /// The flow matches OSDDisplayMode. Only the frame builder and the last argument differ.
        /// </summary>
        public ReturnCode OSDSetIn(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, uint _IrqIn, out uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] rParam = null;
            byte[] Param = null;

            try
            {
                MakeFrame_CMD_OSD_SET_IN_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Player, _IrqIn);

                ReturnCodeGeneric<byte[]> res = Encode(false, rParam);

                ret = res;
                
                if (ret == ReturnCode.OK)
                {
                    Param = res.ReturnValue;

                    // The bytes are queued only after Encode returned OK.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Param));

                    _Ticket = (uint) rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ret;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The last argument is a uint, so the final slot holds a boxed uint rather than a byte,
        /// and Encode receives that type.
        /// </summary>
        private void MakeFrame_CMD_OSD_SET_IN_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, uint _IrqIn)
        {
            int Offset = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[9];
            }
            else
            {
                _rParam = new object[8];
            }

            _rParam[Offset] = (byte) 42;
            _rParam[Offset+1] = m_LogicIpdp_Parent.GetNextTicket();
            // The third byte is 49, which becomes 49 | 0x80 = 177 with a timestamp.
            _rParam[Offset+2] = (byte) 49;

            if (_TimeStamp != null)
            {
                _rParam[Offset+2] = Convert.ToByte((byte)_rParam[Offset+2] | 0x80);
                _rParam[Offset+3] = _TimeStamp;

                Offset++;
            }

            if (_AddInFifo)
            {
                _rParam[Offset+3] = (byte) 1;
            }
            else
            {
                _rParam[Offset+3] = (byte) 0;
            }

            _rParam[Offset+4] = _LsmSerialNum;
            _rParam[Offset+5] = _Instance; 
            _rParam[Offset+6] = _Player;
            // This is slot 7 without a timestamp and slot 8 with one.
            _rParam[Offset+7] = _IrqIn;
        }
        #endregion

        #region OSD_SETOUT
        /// <summary>
        /// This overload forwards with a null timestamp, so no timestamp slot is added.
        /// </summary>
        public ReturnCode OSDSetOut (uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, uint _IrqOut, out uint _Ticket)
        {
            return OSDSetOut(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Player, _IrqOut, out _Ticket);
        }

        /// <summary>
        /// The return rules are the same as the other commands: OK with the frame's ticket, the
        /// encoder's code with 0, or NOT_OK with 0 on an exception.
        /// </summary>
        public ReturnCode OSDSetOut(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, uint _IrqOut, out uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] rParam = null;
            byte[] Param = null;

            try
            {
                MakeFrame_CMD_OSD_SET_OUT_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Player, _IrqOut);

                ReturnCodeGeneric<byte[]> res = Encode(false, rParam);

                ret = res;
                
                if (ret == ReturnCode.OK)
                {
                    Param = res.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Param));

                    _Ticket = (uint) rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ret;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// This frame has the same layout as the set-in frame. It differs only in its third byte
        /// (50, or 178 with a timestamp) and in carrying _IrqOut in the last slot.
        /// </summary>
        private void MakeFrame_CMD_OSD_SET_OUT_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, uint _IrqOut)
        {
            int Offset = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[9];
            }
            else
            {
                _rParam = new object[8];
            }

            _rParam[Offset] = (byte) 42;
            _rParam[Offset+1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[Offset+2] = (byte) 50;

            if (_TimeStamp != null)
            {
                _rParam[Offset+2] = Convert.ToByte((byte)_rParam[Offset+2] | 0x80);
                _rParam[Offset+3] = _TimeStamp;

                Offset++;
            }

            if (_AddInFifo)
            {
                _rParam[Offset+3] = (byte) 1;
            }
            else
            {
                _rParam[Offset+3] = (byte) 0;
            }

            _rParam[Offset+4] = _LsmSerialNum;
            _rParam[Offset+5] = _Instance; 
            _rParam[Offset+6] = _Player;
            // The uint is boxed as given, with no range check.
            _rParam[Offset+7] = _IrqOut;
        }
        #endregion

        #region OSD_CLEAR_INOUT
        /// <summary>
        /// This overload forwards with a null timestamp.
        /// </summary>
        public ReturnCode OSDClearInOut(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, out uint _Ticket)
        {
            return OSDClearInOut(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Player, out _Ticket);
        }

        /// <summary>
        /// Only the instance and player are sent after the common fields, so the frame stays at
        /// seven or eight slots.
        /// </summary>
        public ReturnCode OSDClearInOut(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, out uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] rParam = null;
            byte[] Param = null;

            try
            {
                MakeFrame_CMD_OSD_CLEAR_INOUT_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Player);

                ReturnCodeGeneric<byte[]> res = Encode(false, rParam);

                ret = res;
                
                if (ret == ReturnCode.OK)
                {
                    Param = res.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Param));

                    _Ticket = (uint) rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ret;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The slots are: 42, ticket, 51, FIFO flag, serial number, instance, player. With a
        /// timestamp the third byte becomes 51 | 0x80 = 179 and the timestamp is inserted at slot
        /// 3.
        /// </summary>
        private void MakeFrame_CMD_OSD_CLEAR_INOUT_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player)
        {
            int Offset = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }

            _rParam[Offset] = (byte) 42;
            _rParam[Offset+1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[Offset+2] = (byte) 51;

            if (_TimeStamp != null)
            {
                _rParam[Offset+2] = Convert.ToByte((byte)_rParam[Offset+2] | 0x80);
                _rParam[Offset+3] = _TimeStamp;

                Offset++;
            }

            if (_AddInFifo)
            {
                _rParam[Offset+3] = (byte) 1;
            }
            else
            {
                _rParam[Offset+3] = (byte) 0;
            }

            _rParam[Offset+4] = _LsmSerialNum;
            _rParam[Offset+5] = _Instance; 
            // _Player is the last slot, either slot 6 or slot 7.
            _rParam[Offset+6] = _Player;
        }

        #endregion

        #region OSD_ONAIR
        /// <summary>
        /// This overload forwards with a null timestamp.
        /// </summary>
        public ReturnCode OSDOnAir(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff, out uint _Ticket)
        {
            return OSDOnAir(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _OnOff, out _Ticket);
        }

        /// <summary>
        /// Like the other OSD commands, this method does not check whether the machine or instance
        /// exists. It only frames, encodes and queues.
        /// </summary>
        public ReturnCode OSDOnAir(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff, out uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] rParam = null;
            byte[] Param = null;

            try
            {
                MakeFrame_CMD_OSD_ONAIR_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _OnOff);

                ReturnCodeGeneric<byte[]> res = Encode(false, rParam);

                ret = res;
                
                if (ret == ReturnCode.OK)
                {
                    Param = res.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Param));

                    _Ticket = (uint) rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ret;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The third byte is 52, or 52 | 0x80 = 180 with a timestamp. The frame has seven or eight
        /// slots.
        /// </summary>
        private void MakeFrame_CMD_OSD_ONAIR_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff)
        {
            int Offset = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }

            _rParam[Offset] = (byte) 42;
            _rParam[Offset+1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[Offset+2] = (byte) 52;

            if (_TimeStamp != null)
            {
                _rParam[Offset+2] = Convert.ToByte((byte)_rParam[Offset+2] | 0x80);
                _rParam[Offset+3] = _TimeStamp;

                Offset++;
            }

            if (_AddInFifo)
            {
                _rParam[Offset+3] = (byte) 1;
            }
            else
            {
                _rParam[Offset+3] = (byte) 0;
            }

            _rParam[Offset+4] = _LsmSerialNum;
            _rParam[Offset+5] = _Instance; 
            // _OnOff is passed through as given, with no check that it is 0 or 1.
            _rParam[Offset+6] = _OnOff;
        }

#endregion

        #region TIMELINE_MERGE
        /// <summary>
        /// This overload forwards with a null timestamp.
        /// </summary>
        public ReturnCode MergeTimeline (uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineMergeArg _MergeArg, out uint _Ticket)
        {
            return MergeTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _MergeArg, out _Ticket);
        }

        /// <summary>
        /// Unlike ResetRangeTag, this method leaves the argument object unmodified before framing.
        /// </summary>
        public ReturnCode MergeTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineMergeArg _MergeArg, out uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] rParam = null;
            byte[] Param = null;

            try
            {
                MakeFrame_CMD_TIMELINE_MERGE(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _MergeArg);

                ReturnCodeGeneric<byte[]> res = Encode(false, rParam);

                ret = res;
                
                if (ret == ReturnCode.OK)
                {
                    Param = res.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Param));

                    _Ticket = (uint) rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ret;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The third byte is 67, or 67 | 0x80 = 195 with a timestamp. The merge argument object
        /// takes the last slot, slot 6 or slot 7.
        /// </summary>
        private void MakeFrame_CMD_TIMELINE_MERGE(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineMergeArg _MergeArg)
        {
            int Offset = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }

            _rParam[Offset] = (byte) 42;
            _rParam[Offset+1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[Offset+2] = (byte) 67;

            if (_TimeStamp != null)
            {
                _rParam[Offset+2] = Convert.ToByte((byte)_rParam[Offset+2] | 0x80);
                _rParam[Offset+3] = _TimeStamp;

                Offset++;
            }

            if (_AddInFifo)
            {
                _rParam[Offset+3] = (byte) 1;
            }
            else
            {
                _rParam[Offset+3] = (byte) 0;
            }

            _rParam[Offset+4] = _LsmSerialNum;
            _rParam[Offset+5] = _Instance; 
            // The object reference is stored as is, and Encode converts its contents.
            _rParam[Offset+6] = _MergeArg;
        }

#endregion

        #region TIMELINE_COMMIT
        /// <summary>
        /// This overload forwards with a null timestamp.
        /// </summary>
        public ReturnCode Commit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineCommitArg _CommitArg, out uint _Ticket)
        {
            return Commit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _CommitArg, out _Ticket);
        }

        /// <summary>
        /// The commit argument is passed to framing unchanged, and the rest follows the shared
        /// encode-then-enqueue path.
        /// </summary>
        public ReturnCode Commit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineCommitArg _CommitArg, out uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] rParam = null;
            byte[] Param = null;

            try
            {
                MakeFrame_CMD_TIMELINE_COMMIT(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _CommitArg);

                ReturnCodeGeneric<byte[]> res = Encode(false, rParam);

                ret = res;
                
                if (ret == ReturnCode.OK)
                {
                    Param = res.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Param));

                    _Ticket = (uint) rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ret;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The third byte is 68, or 68 | 0x80 = 196 with a timestamp. The layout has seven or eight
        /// slots, ending with the commit argument.
        /// </summary>
        private void MakeFrame_CMD_TIMELINE_COMMIT(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineCommitArg _CommitArg)
        {
            int Offset = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }

            _rParam[Offset] = (byte) 42;
            _rParam[Offset+1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[Offset+2] = (byte) 68;

            if (_TimeStamp != null)
            {
                _rParam[Offset+2] = Convert.ToByte((byte)_rParam[Offset+2] | 0x80);
                _rParam[Offset+3] = _TimeStamp;

                Offset++;
            }

            if (_AddInFifo)
            {
                _rParam[Offset+3] = (byte) 1;
            }
            else
            {
                _rParam[Offset+3] = (byte) 0;
            }

            _rParam[Offset+4] = _LsmSerialNum;
            _rParam[Offset+5] = _Instance; 
            _rParam[Offset+6] = _CommitArg;
        }

        #endregion

        #region TIMELINE_REQUEST_GC_PROGRESS
        /// <summary>
        /// This overload forwards with a null timestamp.
        /// </summary>
        public ReturnCode RequestGCProgress(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineGrowingClipArg _GCArg, out uint _Ticket)
        {
            return RequestGCProgress(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _GCArg, out _Ticket);
        }

        /// <summary>
        /// The method only queues the request and returns its ticket.
        /// </summary>
        public ReturnCode RequestGCProgress(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineGrowingClipArg _GCArg, out uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] rParam = null;
            byte[] Param = null;

            try
            {
                MakeFrame_CMD_TIMELINE_REQUEST_GC_PROGRESS(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _GCArg);

                ReturnCodeGeneric<byte[]> res = Encode(false, rParam);

                ret = res;
                
                if (ret == ReturnCode.OK)
                {
                    Param = res.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Param));

                    _Ticket = (uint) rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ret;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The third byte is 69, or 69 | 0x80 = 197 with a timestamp. The growing-clip argument
        /// fills the last slot.
        /// </summary>
        private void MakeFrame_CMD_TIMELINE_REQUEST_GC_PROGRESS(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineGrowingClipArg _GCArg)
        {
            int Offset = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }

            _rParam[Offset] = (byte) 42;
            _rParam[Offset+1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[Offset+2] = (byte) 69;

            if (_TimeStamp != null)
            {
                _rParam[Offset+2] = Convert.ToByte((byte)_rParam[Offset+2] | 0x80);
                _rParam[Offset+3] = _TimeStamp;

                Offset++;
            }

            // As in every frame here, the FIFO flag sits just after the optional timestamp.
            if (_AddInFifo)
            {
                _rParam[Offset+3] = (byte) 1;
            }
            else
            {
                _rParam[Offset+3] = (byte) 0;
            }

            _rParam[Offset+4] = _LsmSerialNum;
            _rParam[Offset+5] = _Instance; 
            _rParam[Offset+6] = _GCArg;
        }

#endregion

        #region TIMELINE_PULL
        /// <summary>
        /// This overload forwards with a null timestamp to the Pull overload that takes an
        /// ILogicTimeStamp, passing the pull argument and the out ticket straight through.
        /// </summary>
        public ReturnCode Pull(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelinePullArg _PullArg, out uint _Ticket)
        {
            return Pull(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _PullArg, out _Ticket);
        }

        #endregion
    }
}
