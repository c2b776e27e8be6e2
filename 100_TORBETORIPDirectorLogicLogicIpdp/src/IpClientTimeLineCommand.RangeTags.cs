/*
 * Builds and queues outgoing timeline commands of one message family for the IP client link. Each
 * public method fills an object array through its matching MakeFrame_ helper, passes that array to
 * the inherited Encode, and on success hands the bytes to m_LogicIpdp_Parent.EnqueueData. The
 * ticket drawn from the parent while building the frame is returned to the caller as the request's
 * identifier. Most commands come in pairs: the overload without a timestamp forwards null, and the
 * frame then leaves out both the timestamp slot and its flag. Any exception while building,
 * encoding or queuing is turned into ReturnCode.NOT_OK with a ticket of 0.
 */
#region Imported Namespaces

using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

#endregion

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    partial class IpClientTimeLineCommand : IpdpEncoder, ILogicIpClientTimeLineCommand
    {
        // Family, command codes (values as in the older CAVSP part 008) and flags of these frames.
        private static class MESSAGE_TYPE { internal const byte CMD_IPCLIENT_COMMAND_V1 = 0x47; }
        /// <summary>
        /// Each frame here carries one of these codes in its third slot, index 2, which is the only
        /// slot that tells the commands apart.
        /// </summary>
        private static class IPCLIENT_COMMAND
        {
            internal const byte CMD_GET_ALL_TIMELINES = 0x09, CMD_UPDATE_TAG = 0x12, CMD_OFFSETSTAMP_TAG = 0x13, CMD_RANGE_UPDATE_TAG = 0x14,
                CMD_RANGE_AUDIO_LEVEL = 0x15, CMD_RANGE_TAG_REMOVE = 0x16, CMD_RANGE_TAG_RESET = 0x17, CMD_MAKEONLINE = 0x53;
        }
        /// <summary>
        /// OR'd into the command code when a timestamp slot follows it. Every code here is below
        /// 0x80, so the flag never overlaps a code bit; for example, 0x14 | 0x80 gives 0x94.
        /// </summary>
        private static class MessageHeaderFlag { internal const byte TIMESTAMP = 0x80; }
        /// <summary>
        /// Byte values written into the slot that carries the _AddInFifo choice: false is stored as
        /// 0 and true as 1.
        /// </summary>
        private static class bool_u_a { internal const byte OFF = 0, ON = 1; }

        
        #region ILogicIpClientTimeLineCommand Members

        /// <summary>
        /// Sends an update for one timeline tag. The tag's CodageStyle is overwritten on the
        /// caller's own object before the frame is built, so the caller still sees that change
        /// after the call. A null _TimeStamp is accepted and builds the shorter frame without a
        /// timestamp slot.
        /// </summary>
        public ReturnCode UpdateTag(uint                  _MachineID
                                   ,LogicSocketStaticType _ApplicationID
                                   ,ILogicTimeStamp       _TimeStamp
                                   ,bool                  _AddInFifo
                                   ,IDALsmSerialNum       _LsmSerialNum
                                   ,byte                  _Instance
                                   ,IDATimelineTagArg     _TimelineTag
                                   ,int                   _userID
                                   ,out uint              _Ticket)
        {
            #region UpdateTag Body

            // retCode keeps the encoder's status, so a non-OK result from Encode is passed back to
            // the caller unchanged instead of being replaced by NOT_OK.
            ReturnCode         retCode = ReturnCode.OK;
            object[]           rParam  = null;
            byte[]             data    = null;

            // Every exception below ends in NOT_OK with ticket 0. This includes a null
            // _TimelineTag, a throwing encoder or enqueue call, and a failed unboxing of the
            // ticket.
            try
            {
                // Set before the frame is built, so the tag object stored in the frame already
                // carries this style when Encode reads it. A null tag throws here, before any
                // ticket is drawn.
                _TimelineTag.CodageStyle =  DACodageStyle.IP_DIRECTOR_PROTOCOL;
                MakeFrame_CMD_UPDATE_TAG_V1(out rParam,_TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID);
                // The whole array is encoded in one call. The returned wrapper carries a status
                // and, when that status is OK, the byte payload in ReturnValue.
                ReturnCodeGeneric<byte[]> rc = Encode(false, rParam);
                // The assignment takes the status out of the wrapper through its conversion to
                // ReturnCode.
                retCode = rc;
                if (retCode == ReturnCode.OK)
                {
                    data = rc.ReturnValue;
                    // The bytes are queued for the target machine, together with the application's
                    // socket type as mapped by ConvertSocketStaticType. The method returns OK
                    // right after this call.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",_MachineID,ConvertSocketStaticType(_ApplicationID),data));
                    // Slot 1 holds the ticket drawn in MakeFrame. This unboxing cast only succeeds
                    // if that value was boxed as a uint; any other type throws, and the catch then
                    // returns NOT_OK.
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    // The caller gets 0 on every failure path, even though a ticket number was
                    // already drawn while the frame was built.
                    _Ticket = 0;
                    return retCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

            #endregion
        }

        /// <summary>
        /// Fills the parameter array for Encode. With a timestamp the slots are: 0 message type, 1
        /// ticket, 2 command 0x12|0x80 = 0x92, 3 timestamp, 4 fifo byte, 5 serial number, 6
        /// instance, 7 tag, 8 user ID. Without a timestamp there are 8 slots, and every slot after
        /// index 2 moves down by one.
        /// </summary>
        private void MakeFrame_CMD_UPDATE_TAG_V1(out object[]          _rParam
                                                ,ILogicTimeStamp       _TimeStamp
                                                ,bool                  _AddInFifo                      
                                                ,IDALsmSerialNum       _LsmSerialNum
                                                ,byte                  _Instance
                                                ,IDATimelineTagArg     _TimelineTag
                                                ,int                   _userID)
        {
            // offset is 0 or 1. It shifts every slot after the command code past the optional
            // timestamp.
            int offset = 0;
            // The array length must match the slots written below. Nine leaves room for the
            // timestamp at index 3, eight is used otherwise, and writing past either size throws
            // IndexOutOfRangeException.
            if(_TimeStamp != null)
                _rParam      = new object[9];
            else
                _rParam      = new object[8];
            _rParam[offset]  = (Byte)MESSAGE_TYPE.CMD_IPCLIENT_COMMAND_V1;
            // Every frame built draws a new ticket from the parent, so building a frame uses up a
            // ticket even if encoding fails afterwards.
            _rParam[offset+1]= m_LogicIpdp_Parent.GetNextTicket();            
            _rParam[offset+2]= (Byte)IPCLIENT_COMMAND.CMD_UPDATE_TAG;
            if (_TimeStamp != null)
            {
                // The two bytes widen to int for the OR, so Convert.ToByte narrows the result
                // back; 0x12 | 0x80 = 0x92 fits in a byte.
                _rParam[offset+2]= Convert.ToByte((Byte)_rParam[offset+2] | (Byte)MessageHeaderFlag.TIMESTAMP);
                _rParam[offset+3]= _TimeStamp;
                // From here offset is 1, so the remaining writes land at indexes 4 to 8 instead of
                // 3 to 7.
                offset++;
            }
            // The choice is stored as a byte, not as the bool itself, so Encode receives the value
            // 0 or 1.
            if (_AddInFifo == false)
            {
                _rParam[offset+3]= (byte)bool_u_a.OFF;
            }
            else
            {
                _rParam[offset+3]= (byte)bool_u_a.ON;
            }
            _rParam[offset+4] = _LsmSerialNum;
            _rParam[offset+5] = _Instance;
            _rParam[offset+6] = _TimelineTag;
            // The user ID is boxed as int in the last slot: index 8 with a timestamp, index 7
            // without.
            _rParam[offset+7] = _userID;
        }

        /// <summary>
        /// Forwards a null timestamp, so the frame is built without the flag and without the
        /// timestamp slot.
        /// </summary>
        public ReturnCode OffsetTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo
                                   ,IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket)
        {
            return OffsetTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID, out _Ticket);
        }
        
        /// <summary>
        /// Follows the same send path as UpdateTag, but the frame carries command 0x13. On failure
        /// the ticket is 0 and either the encoder's status or NOT_OK is returned.
        /// </summary>
        public ReturnCode OffsetTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo
                                   ,IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket)
        {
            #region OffsetTag Body

            ReturnCode         retCode = ReturnCode.OK;
            object[]           rParam  = null;
            byte[]             data    = null;

            try
            {
                // As in the update path, the caller's tag object is changed in place before
                // encoding, and a null tag ends in NOT_OK through the catch.
                _TimelineTag.CodageStyle =  DACodageStyle.IP_DIRECTOR_PROTOCOL;                
                MakeFrame_CMD_OFFSET_TAG_V1(out rParam,_TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID);
                ReturnCodeGeneric<byte[]> rc = Encode(false, rParam);
                retCode = rc;
                if (retCode == ReturnCode.OK)
                {
                    data = rc.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",_MachineID,ConvertSocketStaticType(_ApplicationID),data));
                    // The ticket for this request is read back from slot 1 of the frame built
                    // above.
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return retCode;
                }
            }
            catch (Exception)
            {
                // Reached for any exception, including one thrown by the encoder or by the enqueue
                // call.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

            #endregion
        }

        /// <summary>
        /// Uses the same slot layout as the update frame, and only the command code differs: 0x13,
        /// which becomes 0x93 with a timestamp. For example, with no timestamp the fifo byte sits
        /// at index 3 and the tag at index 6.
        /// </summary>
        private void MakeFrame_CMD_OFFSET_TAG_V1(out object[]          _rParam
                                                ,ILogicTimeStamp       _TimeStamp
                                                ,bool                  _AddInFifo                      
                                                ,IDALsmSerialNum       _LsmSerialNum
                                                ,byte                  _Instance
                                                ,IDATimelineTagArg     _TimelineTag
                                                ,int                   _userID)
        {
            int offset = 0;            
            if (_TimeStamp != null)
                _rParam      = new object[9];
            else
                _rParam      = new object[8];
            _rParam[offset]  = (Byte)MESSAGE_TYPE.CMD_IPCLIENT_COMMAND_V1;
            _rParam[offset+1]= m_LogicIpdp_Parent.GetNextTicket();            
            // The command code is written before the timestamp check, because the check reads it
            // back from slot 2 to add the flag.
            _rParam[offset+2]= (Byte)IPCLIENT_COMMAND.CMD_OFFSETSTAMP_TAG;
            if (_TimeStamp != null)
            {
                _rParam[offset+2]= Convert.ToByte((Byte)_rParam[offset+2] | (Byte)MessageHeaderFlag.TIMESTAMP);
                _rParam[offset+3]= _TimeStamp;
                // Moves the fifo, serial number, instance, tag and user ID writes one slot up,
                // past the timestamp at index 3.
                offset++;
            }
            if (_AddInFifo == false)
            {
                _rParam[offset+3]= (byte)bool_u_a.OFF;
            }
            else
            {
                _rParam[offset+3]= (byte)bool_u_a.ON;
            }                   
            _rParam[offset+4] = _LsmSerialNum;
            _rParam[offset+5] = _Instance;
            _rParam[offset+6] = _TimelineTag;
            _rParam[offset+7] = _userID;
        }

        /// <summary>
        /// Forwards a null timestamp, so this overload always produces the 8-slot frame.
        /// </summary>
        public ReturnCode UpdateRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo
                                        ,IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket)
        {
            return UpdateRangeTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID, out _Ticket);
        }
        
        /// <summary>
        /// Sends a range-tag update with command 0x14. The sequence is: set the caller's tag style,
        /// build the frame, encode, queue, and return the ticket.
        /// </summary>
        public ReturnCode UpdateRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo
                                        ,IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket)
        {
            #region UpdateRangeTag Body

            ReturnCode         retCode = ReturnCode.OK;
            object[]           rParam  = null;
            byte[]             data    = null;

            try
            {
                // This changes the caller's tag object, which keeps the new style after the call
                // whether or not encoding succeeds.
                _TimelineTag.CodageStyle =  DACodageStyle.IP_DIRECTOR_PROTOCOL;                
                MakeFrame_CMD_UPDATE_RANGE_TAG_V1(out rParam,_TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID);
                ReturnCodeGeneric<byte[]> rc = Encode(false, rParam);
                retCode = rc;
                if (retCode == ReturnCode.OK)
                {
                    data = rc.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",_MachineID,ConvertSocketStaticType(_ApplicationID),data));
                    // The unboxed ticket is only copied out on the OK path; both failure paths
                    // below set 0.
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return retCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

            #endregion
        }

        /// <summary>
        /// Builds the range-update frame. Its command code is 0x14, or 0x94 with a timestamp, and
        /// its 9-slot layout puts the timestamp at index 3, the fifo byte at 4 and the tag at 7.
        /// </summary>
        private void MakeFrame_CMD_UPDATE_RANGE_TAG_V1(out object[]          _rParam
                                                      ,ILogicTimeStamp       _TimeStamp
                                                      ,bool                  _AddInFifo                      
                                                      ,IDALsmSerialNum       _LsmSerialNum
                                                      ,byte                  _Instance
                                                      ,IDATimelineTagArg     _TimelineTag
                                                      ,int _userID)
        {
            int offset = 0;            
            if (_TimeStamp != null)
                _rParam      = new object[9];
            else
                _rParam      = new object[8];
            _rParam[offset]  = (Byte)MESSAGE_TYPE.CMD_IPCLIENT_COMMAND_V1;
            _rParam[offset+1]= m_LogicIpdp_Parent.GetNextTicket();            
            // This code is the only difference between this frame and the other tag frames in this
            // class.
            _rParam[offset+2]= (Byte)IPCLIENT_COMMAND.CMD_RANGE_UPDATE_TAG;
            if (_TimeStamp != null)
            {
                _rParam[offset+2]= Convert.ToByte((Byte)_rParam[offset+2] | (Byte)MessageHeaderFlag.TIMESTAMP);
                _rParam[offset+3]= _TimeStamp;
                offset++;
            }
            if (_AddInFifo == false)
            {
                _rParam[offset+3]= (byte)bool_u_a.OFF;
            }
            else
            {
                _rParam[offset+3]= (byte)bool_u_a.ON;
            }                    
            _rParam[offset+4] = _LsmSerialNum;
            _rParam[offset+5] = _Instance;
            _rParam[offset+6] = _TimelineTag;
            _rParam[offset+7] = _userID;
        }

        /// <summary>
        /// Forwards a null timestamp to the full overload below.
        /// </summary>
        public ReturnCode AudioLevelRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo
                                            ,IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket)
        {
            return AudioLevelRangeTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID, out _Ticket);
        }
        
        /// <summary>
        /// Sends an audio-level range tag with command 0x15. Failures keep the encoder's status, or
        /// turn into NOT_OK if something throws, and in both cases the ticket is 0.
        /// </summary>
        public ReturnCode AudioLevelRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo
                                            ,IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket)
        {
            #region UpdateAudio Range Tag Body

            ReturnCode         retCode = ReturnCode.OK;
            object[]           rParam  = null;
            byte[]             data    = null;

            try
            {
                // The tag is restyled on the caller's object before the frame is built, as in the
                // other tag commands.
                _TimelineTag.CodageStyle =  DACodageStyle.IP_DIRECTOR_PROTOCOL;                
                MakeFrame_CMD_AUDIO_LEVEL_RANGE_TAG_V1(out rParam,_TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID);
                ReturnCodeGeneric<byte[]> rc = Encode(false, rParam);
                retCode = rc;
                if (retCode == ReturnCode.OK)
                {
                    data = rc.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",_MachineID,ConvertSocketStaticType(_ApplicationID),data));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return retCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

            #endregion
        }

        /// <summary>
        /// Builds the audio-level frame: command 0x15, or 0x95 with a timestamp, in the same 8- or
        /// 9-slot layout as the other tag frames.
        /// </summary>
        private void MakeFrame_CMD_AUDIO_LEVEL_RANGE_TAG_V1(out object[]          _rParam
                                                           ,ILogicTimeStamp       _TimeStamp
                                                           ,bool                  _AddInFifo                      
                                                           ,IDALsmSerialNum       _LsmSerialNum
                                                           ,byte                  _Instance
                                                           ,IDATimelineTagArg     _TimelineTag
                                                           ,int _userID)
        {
            int offset = 0;
            if (_TimeStamp != null)
                _rParam      = new object[9];
            else
                _rParam      = new object[8];
            _rParam[offset]  = (Byte)MESSAGE_TYPE.CMD_IPCLIENT_COMMAND_V1;
            _rParam[offset+1]= m_LogicIpdp_Parent.GetNextTicket();            
            _rParam[offset+2]= (Byte)IPCLIENT_COMMAND.CMD_RANGE_AUDIO_LEVEL;
            if (_TimeStamp != null)
            {
                // For example, 0x15 | 0x80 = 0x95. Convert.ToByte cannot overflow here, because
                // both operands fit in 8 bits.
                _rParam[offset+2]= Convert.ToByte((Byte)_rParam[offset+2] | (Byte)MessageHeaderFlag.TIMESTAMP);
                _rParam[offset+3]= _TimeStamp;
                offset++;
            }
            if (_AddInFifo == false)
            {
                _rParam[offset+3]= (byte)bool_u_a.OFF;
            }
            else
            {
                _rParam[offset+3]= (byte)bool_u_a.ON;
            }
            _rParam[offset+4] = _LsmSerialNum;
            _rParam[offset+5] = _Instance;
            _rParam[offset+6] = _TimelineTag;
            _rParam[offset+7] = _userID;
        }

        /// <summary>
        /// Forwards a null timestamp to the full overload below.
        /// </summary>
        public ReturnCode RemoveRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo
                                        ,IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket)
        {
            return RemoveRangeTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID, out _Ticket);
        }
        
        /// <summary>
        /// Sends a range-tag removal with command 0x16. The tag object still travels in the frame,
        /// and its style is set first.
        /// </summary>
        public ReturnCode RemoveRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo
                                        ,IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket)
        {
            #region RemoveRangeTag Body

            ReturnCode         retCode = ReturnCode.OK;
            object[]           rParam  = null;
            byte[]             data    = null;

            try
            {
                _TimelineTag.CodageStyle =  DACodageStyle.IP_DIRECTOR_PROTOCOL;                
                MakeFrame_CMD_REMOVE_RANGE_TAG_V1(out rParam,_TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID);
                ReturnCodeGeneric<byte[]> rc = Encode(false, rParam);
                retCode = rc;
                if (retCode == ReturnCode.OK)
                {
                    data = rc.ReturnValue;
                    // Queuing happens only after a successful encode, so a failed encode sends
                    // nothing.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",_MachineID,ConvertSocketStaticType(_ApplicationID),data));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return retCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

            #endregion
        }

        /// <summary>
        /// Builds the removal frame: command 0x16, or 0x96 with a timestamp. Without a timestamp
        /// the slots run 0 type, 1 ticket, 2 command, 3 fifo, 4 serial number, 5 instance, 6 tag, 7
        /// user ID.
        /// </summary>
        private void MakeFrame_CMD_REMOVE_RANGE_TAG_V1(out object[]          _rParam
                                                      ,ILogicTimeStamp       _TimeStamp
                                                      ,bool                  _AddInFifo                      
                                                      ,IDALsmSerialNum       _LsmSerialNum
                                                      ,byte                  _Instance
                                                      ,IDATimelineTagArg     _TimelineTag
                                                      ,int _userID)
        {
            int offset = 0;
            if (_TimeStamp != null)
                _rParam      = new object[9];
            else
                _rParam      = new object[8];
            _rParam[offset]  = (Byte)MESSAGE_TYPE.CMD_IPCLIENT_COMMAND_V1;
            _rParam[offset+1]= m_LogicIpdp_Parent.GetNextTicket();            
            _rParam[offset+2]= (Byte)IPCLIENT_COMMAND.CMD_RANGE_TAG_REMOVE;
            if (_TimeStamp != null)
            {
                _rParam[offset+2]= Convert.ToByte((Byte)_rParam[offset+2] | (Byte)MessageHeaderFlag.TIMESTAMP);
                _rParam[offset+3]= _TimeStamp;
                offset++;
            }
            // Written at index 3 or 4, depending on whether the timestamp moved the offset.
            if (_AddInFifo == false)
            {
                _rParam[offset+3]= (byte)bool_u_a.OFF;
            }
            else
            {
                _rParam[offset+3]= (byte)bool_u_a.ON;
            }
            _rParam[offset+4] = _LsmSerialNum;
            _rParam[offset+5] = _Instance;
            _rParam[offset+6] = _TimelineTag;
            _rParam[offset+7] = _userID;
        }

        /// <summary>
        /// Forwards a null timestamp to the full overload below.
        /// </summary>
        public ReturnCode ResetRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo
                                       ,IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket)
        {
            return ResetRangeTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID, out _Ticket);
        }
        
        /// <summary>
        /// Sends a range-tag reset with command 0x17, using the same encode, queue and ticket steps
        /// as the other tag commands.
        /// </summary>
        public ReturnCode ResetRangeTag(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo
                                       ,IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineTagArg _TimelineTag, int _userID, out uint _Ticket)
        {
            #region ResetRangeTag Body

            ReturnCode         retCode = ReturnCode.OK;
            object[]           rParam  = null;
            byte[]             data    = null;

            try
            {
                // The caller's tag object is restyled before encoding; a null tag makes this line
                // throw, and the method returns NOT_OK.
                _TimelineTag.CodageStyle =  DACodageStyle.IP_DIRECTOR_PROTOCOL;                
                MakeFrame_CMD_RESET_RANGE_TAG_V1(out rParam,_TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID);
                ReturnCodeGeneric<byte[]> rc = Encode(false, rParam);
                retCode = rc;
                if (retCode == ReturnCode.OK)
                {
                    data = rc.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",_MachineID,ConvertSocketStaticType(_ApplicationID),data));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return retCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

            #endregion
        }

        /// <summary>
        /// Builds the reset frame: command 0x17, or 0x97 with a timestamp, in the shared tag-frame
        /// layout.
        /// </summary>
        private void MakeFrame_CMD_RESET_RANGE_TAG_V1(out object[]          _rParam
                                                     ,ILogicTimeStamp       _TimeStamp
                                                     ,bool                  _AddInFifo                      
                                                     ,IDALsmSerialNum       _LsmSerialNum
                                                     ,byte                  _Instance
                                                     ,IDATimelineTagArg     _TimelineTag
                                                     ,int _userID)
        {
            int offset = 0;
            if (_TimeStamp != null)
                _rParam      = new object[9];
            else
                _rParam      = new object[8];
            _rParam[offset]  = (Byte)MESSAGE_TYPE.CMD_IPCLIENT_COMMAND_V1;
            _rParam[offset+1]= m_LogicIpdp_Parent.GetNextTicket();            
            _rParam[offset+2]= (Byte)IPCLIENT_COMMAND.CMD_RANGE_TAG_RESET;
            if (_TimeStamp != null)
            {
                _rParam[offset+2]= Convert.ToByte((Byte)_rParam[offset+2] | (Byte)MessageHeaderFlag.TIMESTAMP);
                _rParam[offset+3]= _TimeStamp;
                // After this, the user ID lands at index 8, the last slot of the 9-element array.
                offset++;
            }
            if (_AddInFifo == false)
            {
                _rParam[offset+3]= (byte)bool_u_a.OFF;
            }
            else
            {
                _rParam[offset+3]= (byte)bool_u_a.ON;
            }                    
            _rParam[offset+4] = _LsmSerialNum;
            _rParam[offset+5] = _Instance;
            _rParam[offset+6] = _TimelineTag;
            _rParam[offset+7] = _userID;
        }

        /// <summary>
        /// Forwards a null timestamp to the full overload below.
        /// </summary>
        public ReturnCode getAllTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo                                          
                                         ,IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _TimelineNum, int _userID, out uint _Ticket)
        {
            return getAllTimelines(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineNum, _userID, out _Ticket);
        }

        /// <summary>
        /// Requests the timelines for one timeline number. No tag object is involved, so no
        /// CodageStyle is set and the caller's arguments are not changed before encoding.
        /// </summary>
        public ReturnCode getAllTimelines(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo
                                         ,IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _TimelineNum, int _userID, out uint _Ticket)
        {
            #region getAllTimelines Body

            ReturnCode retCode = ReturnCode.OK;
            object[] rParam = null;
            byte[] data = null;

            try
            {
                // The timeline number is passed as a byte where the tag commands pass a tag
                // object.
                MakeFrame_CMD_GET_ALL_TIMELINES_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineNum, _userID);
                ReturnCodeGeneric<byte[]> rc = Encode(false, rParam);
                retCode = rc;
                if (retCode == ReturnCode.OK)
                {
                    data = rc.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), data));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return retCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

            #endregion
        }

        /// <summary>
        /// Uses the same 8- or 9-slot layout as the tag frames, except that the slot after the
        /// instance holds the byte timeline number instead of a tag. The command is 0x09, or 0x89
        /// with a timestamp.
        /// </summary>
        private void MakeFrame_CMD_GET_ALL_TIMELINES_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo
                                                , IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _TimelineNum, int _userID)
        {
            int offset = 0;
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];
            _rParam[offset] = (Byte)MESSAGE_TYPE.CMD_IPCLIENT_COMMAND_V1;
            _rParam[offset + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[offset + 2] = (Byte)IPCLIENT_COMMAND.CMD_GET_ALL_TIMELINES;
            if (_TimeStamp != null)
            {
                _rParam[offset + 2] = Convert.ToByte((Byte)_rParam[offset + 2] | (Byte)MessageHeaderFlag.TIMESTAMP);
                _rParam[offset + 3] = _TimeStamp;
                offset++;
            }
            if (_AddInFifo == false)
            {
                _rParam[offset + 3] = (byte)bool_u_a.OFF;
            }
            else
            {
                _rParam[offset + 3] = (byte)bool_u_a.ON;
            }
            _rParam[offset + 4] = _LsmSerialNum;
            _rParam[offset + 5] = _Instance;
            // Boxed as a byte, so Encode sees a byte in this slot where the tag frames place an
            // object.
            _rParam[offset + 6] = _TimelineNum;
            _rParam[offset + 7] = _userID;
        }

        /// <summary>
        /// Sends the online request. It takes no timestamp and no fifo choice, so its frame always
        /// has 8 slots and never carries the timestamp flag.
        /// </summary>
        public ReturnCode makeOnline(uint _MachineID
                                    ,LogicSocketStaticType _ApplicationID
                                    ,int _IPTimelineID
                                    ,int _typeOperation
                                    ,IDALsmSerialNum _LsmSerialNum
                                    ,int _userID
                                    ,byte _instanceNb
                                    ,out uint _Ticket)
        {
            #region makeOnline Body

            ReturnCode         retCode = ReturnCode.OK;
            object[]           rParam  = null;
            byte[]             data    = null;

            try
            {
                // The arguments are passed in the order the frame stores them, except that the
                // instance number goes last.
                MakeFrame_CMD_MAKE_ONLINE_V1(out rParam, _IPTimelineID, _typeOperation
                                                        ,_LsmSerialNum, _userID, _instanceNb);

                ReturnCodeGeneric<byte[]> rc = Encode(false, rParam);
                retCode = rc;
                if (retCode == ReturnCode.OK)
                {
                    data = rc.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",_MachineID,ConvertSocketStaticType(_ApplicationID),data));

                    // As elsewhere, the ticket comes from slot 1. If GetNextTicket's value was not
                    // boxed as a uint, this throws and the catch returns NOT_OK.
                    _Ticket = (uint)rParam[1];

                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;

                    return retCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

            #endregion
        }

        /// <summary>
        /// Uses a fixed layout: 0 message type, 1 ticket, 2 command 0x53, 3 timeline ID, 4
        /// operation type, 5 serial number, 6 user ID, 7 instance number. There is no offset shift,
        /// because there is no optional slot.
        /// </summary>
        private void MakeFrame_CMD_MAKE_ONLINE_V1(out object[] _rParam, int _IPTimelineID, int _typeOperation
                                                 ,IDALsmSerialNum _LsmSerialNum, int _userID, byte _instanceNb)
        {
            int offset      = 0;
            _rParam         = new object[8];
            _rParam[offset] = (byte)MESSAGE_TYPE.CMD_IPCLIENT_COMMAND_V1;

            _rParam[offset + 1] = m_LogicIpdp_Parent.GetNextTicket();

            _rParam[offset + 2] = (byte)IPCLIENT_COMMAND.CMD_MAKEONLINE;

            _rParam[offset + 3] = _IPTimelineID;

            _rParam[offset + 4] = _typeOperation;

            _rParam[offset + 5] = _LsmSerialNum;

            _rParam[offset + 6] = _userID;

            // Widened to int here, while the tag frames store the instance as a byte. The boxed
            // type is what Encode receives, so changing it changes what the encoder sees.
            _rParam[offset + 7] = (int)_instanceNb;
        }

        #endregion

        /// <summary>
        /// Forwards a null timestamp to the full overload below.
        /// </summary>
        public ReturnCode OSDDisplayMode(uint _MachineID
                                        ,LogicSocketStaticType _ApplicationID
                                        ,bool _AddInFifo
                                        ,TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LsmSerialNum
                                        ,byte _Instance
                                        ,byte _Player
                                        ,byte _Mode
                                        ,int _userID
                                        ,out uint _Ticket)
        {
            return OSDDisplayMode(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Player, _Mode, _userID, out _Ticket);
        }
        /// <summary>
        /// Sends a display-mode setting for one player, with the frame built by
        /// MakeFrame_CMD_OSD_DISPLAY_MODE_V1 from the player and mode bytes. The encode, queue and
        /// ticket handling match the other commands.
        /// </summary>
        public ReturnCode OSDDisplayMode(uint _MachineID
                                        ,LogicSocketStaticType _ApplicationID
                                        ,ILogicTimeStamp _TimeStamp
                                        ,bool _AddInFifo
                                        ,TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LsmSerialNum
                                        ,byte _Instance
                                        ,byte _Player
                                        ,byte _Mode
                                        ,int _userID
                                        ,out uint _Ticket)
        {
            #region OSDDisplayMode Body

            ReturnCode         retCode = ReturnCode.OK;
            object[]           rParam  = null;
            byte[]             data    = null;

            try
            {
                // No tag object is restyled here; the player and mode bytes go straight to the
                // frame builder.
                MakeFrame_CMD_OSD_DISPLAY_MODE_V1(out rParam,_TimeStamp,_AddInFifo,_LsmSerialNum,_Instance,_Player,_Mode,_userID);
                ReturnCodeGeneric<byte[]> rc = Encode(false, rParam);
                retCode = rc;
                if (retCode == ReturnCode.OK)
                {
                    data = rc.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",_MachineID,ConvertSocketStaticType(_ApplicationID),data));
                    // The ticket is taken from slot 1, so the frame builder must place the ticket
                    // there for this cast to work.
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return retCode;
                }
            }
            catch (Exception)
            {
                // Any exception, including one from the frame builder, gives NOT_OK and ticket 0.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

            #endregion
        }
    }
}
