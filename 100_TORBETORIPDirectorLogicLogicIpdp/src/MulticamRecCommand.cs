using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// This class contains utility functions to encode and decode IPDP frame of type <see cref="IPD_CM_REC_MULTICAM"/> specific to multicam recorder.
    /// </summary>
    /// <remarks>
    /// All the methods returns <see cref="ReturnCode"/>, OK means the operation we want to do is ok.
    /// </remarks>
    [Serializable()]
    internal class MulticamRecCommand : IpdpEncoder, ILogicMulticamRecCommand
    {
        // Command codes of this family (values as in the older CAVSP part 008; codes it lacks follow its last one).
        internal enum ENUM_IPDP_MULTICAM_CMD : byte
        {
            CMD_GET_INFO_REC_V1 = 1, CMD_GET_AUDIO_OUTPUT_LEVEL_V1 = 8, CMD_START_REC_V1 = 2, CMD_STOP_REC_V1 = 3,
            CMD_SYNC_FREE_RUN_TC_V1 = 5, CMD_SYNC_TRAINS_V1 = 4, CMD_TC_2_FIELD_V1 = 6, CMD_FIELD_2_TC_V1 = 7,
            CMD_GET_EVENT_REC_V1 = 9, CMD_SET_IN_V1 = 10, CMD_SET_OUT_V1 = 11, CMD_RESET_IN_OUT_V1 = 12,
            CMD_SET_TC_PRIMARY = 13, CMD_SET_INFO_REC_AUTO_NOTIFY = 16, CMD_SET_IN_ONTHEFLY_REC_V1 = 14,
            CMD_SET_OUT_ONTHEFLY_REC_V1 = 15
        }

        /// <summary>
        /// ILogicIpdp variable
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        /// <summary>
        /// It must be used in <see cref="LogicIpdpStatic"/> constructor.
        /// </summary>
        /// <param name="LogicIpdp_Parent">Parent object</param>
        public MulticamRecCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            // The parent is kept to queue frames, get tickets and register field selectors for
            // replies.
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        /// <summary>
        /// This methods handles the receipt of IPDP Frame comming from IPDP Driver.
        /// When one IPDP Frame arrive into <see cref="LogicIpdp"/>, this method is called to raise the right event
        /// </summary>
        /// <param name="_CDataBufferIn">Frame buffer to decode</param>
        /// <returns>return TRUE => if we handle this frame and FALSE if we don't</returns>
        public Boolean DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            //Value to return
            ReturnCodeGeneric<object[]> rReturnCode = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);

            // This stays null for replies that are not decoded, such as the event reply.
            Object[] rParamReceive = null;

            // If nobody subscribes to the data event, the frame is still reported as handled
            // (true) without being decoded. The parent then does not pass it on to other handlers,
            // and no error event is raised.
            if (LogicStaticInternal.Instance.MulticamRecCommandStatic.IsSomeoneListeningDataReceived() == false)
            {
                return true;
            }

            // Each reply type is decoded with its own field list. The list must match the field
            // order the recorder sends, or Decode fails and the error event is raised instead.
            switch ((ENUM_IPDP_MULTICAM_CMD)_CDataBufferIn.Commande)
            {
                case ENUM_IPDP_MULTICAM_CMD.CMD_GET_INFO_REC_V1:
                case ENUM_IPDP_MULTICAM_CMD.CMD_GET_AUDIO_OUTPUT_LEVEL_V1: 
                    {
                        // Info and audio level replies both carry an Int16 followed by a byte.
                        rReturnCode = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn, new IpdpType[] { Ipdp_Int16, Ipdp_byte });

                        rParamReceive = rReturnCode.ReturnValue;
                    }
                    break;

                case ENUM_IPDP_MULTICAM_CMD.CMD_START_REC_V1:
                case ENUM_IPDP_MULTICAM_CMD.CMD_STOP_REC_V1:
                case ENUM_IPDP_MULTICAM_CMD.CMD_SYNC_FREE_RUN_TC_V1: 
                    {
                        // Start, stop and free-run sync replies carry a single Int16.
                        rReturnCode = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn, new IpdpType[] { Ipdp_Int16 });

                        rParamReceive = rReturnCode.ReturnValue;
                    }
                    break;

                case ENUM_IPDP_MULTICAM_CMD.CMD_SYNC_TRAINS_V1: 
                    {
                        // The train sync reply carries a single byte.
                        rReturnCode = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn, new IpdpType[] { Ipdp_byte });

                        rParamReceive = rReturnCode.ReturnValue;
                    }
                    break;

                case ENUM_IPDP_MULTICAM_CMD.CMD_TC_2_FIELD_V1: 
                    {
                        // The timecode to field reply carries the recorder id, an Int32 and a
                        // byte, in that order.
                        rReturnCode = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn, new IpdpType[] { Ipdp_IDLSMEx, Ipdp_Int32, Ipdp_byte });

                        rParamReceive = rReturnCode.ReturnValue;
                    }
                    break;

                case ENUM_IPDP_MULTICAM_CMD.CMD_FIELD_2_TC_V1: 
                    {
                        // The field to timecode reply carries the recorder id and an Int32.
                        rReturnCode = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn, new IpdpType[] { Ipdp_IDLSMEx, Ipdp_Int32 });

                        rParamReceive = rReturnCode.ReturnValue;
                    }
                    break;

                // The event reply is not decoded. It is reported as OK with a null parameter
                // array, so listeners must not expect any values.
                case ENUM_IPDP_MULTICAM_CMD.CMD_GET_EVENT_REC_V1: 
                    {
                        rReturnCode.ReturnCode = ReturnCode.OK;
                    }
                    break;

                case ENUM_IPDP_MULTICAM_CMD.CMD_SET_IN_V1:
                case ENUM_IPDP_MULTICAM_CMD.CMD_SET_OUT_V1: 
                    {
                        // Set in and set out replies share one layout: a byte, a serial number, a
                        // timecode and a byte.
                        rReturnCode = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn, new IpdpType[] { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_TimeCode, Ipdp_byte });

                        rParamReceive = rReturnCode.ReturnValue;
                    }
                    break;

                case ENUM_IPDP_MULTICAM_CMD.CMD_RESET_IN_OUT_V1: 
                    {
                        // Reset in/out and primary timecode replies share the same three-field
                        // layout.
                        rReturnCode = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn, new IpdpType[] { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte });

                        rParamReceive = rReturnCode.ReturnValue;
                    }
                    break;

                case ENUM_IPDP_MULTICAM_CMD.CMD_SET_TC_PRIMARY: 
                    {
                        rReturnCode = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn, new IpdpType[] { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte });

                        rParamReceive = rReturnCode.ReturnValue;
                    }
                    break;

                // Any other command value is reported as an unknown reply. Because it is not OK,
                // this goes to the error path and the method returns false.
                default:
                    {
                        rReturnCode.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    }
                    break;
            }

            // The listener is checked again here because subscribers may have changed during
            // decoding. A successful decode with no listener left falls through to the error
            // branch.
            if ((LogicStaticInternal.Instance.MulticamRecCommandStatic.IsSomeoneListeningDataReceived() == true) && ((ReturnCode)rReturnCode == ReturnCode.OK))
            {
                // The event data carries the command, the source machine and application, the
                // optional timestamp and the ticket, so subscribers can tie the reply to the
                // ticket returned by the matching request method.
                LogicStaticInternal.Instance.MulticamRecCommandStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), rParamReceive));
                return true;
            }
            else
            {
                if (LogicStaticInternal.Instance.MulticamRecCommandStatic.IsSomeoneListeningDataReceivedError() == true)
                {
                    // On failure, the only parameter passed to error listeners is the return code
                    // itself, which they can check to find the reason.
                    rParamReceive = new Object[1];
                    rParamReceive[0] = rReturnCode;
                    LogicStaticInternal.Instance.MulticamRecCommandStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), rParamReceive));
                }

                // False is returned whether or not an error listener exists. It signals that this
                // frame was not handled successfully.
                return false;
            }
        }

        /// <summary>
        /// Get the multicam recorder info.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information</param>
        /// <param name="_mask">Mask specifying the fields we want to update</param>
        /// <param name="_MachineLsmSerialNum">ID of the machine we want to get the info. If MachinesIdLSM is set to 0, use local machine</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Method processing state</returns>
        public ReturnCode GetInfoRec(uint _MachineID, LogicSocketStaticType _ApplicationID, ushort _maskRecorder, byte _mask, IDALsmSerialNum _MachineLsmSerialNum, out uint _Ticket)
        {
            // This overload sends no timestamp, so the frame keeps its basic command byte and the
            // shorter parameter layout.
            return GetInfoRec(_MachineID, _ApplicationID, null, _maskRecorder, _mask, _MachineLsmSerialNum, out _Ticket);
        }

        /// <summary>
        /// Get the multicam recorder info.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information</param>
        /// <param name="_mask">Mask specifying the fields we want to update</param>
        /// <param name="_MachineLsmSerialNum">ID of the machine we want to get the info. If MachinesIdLSM is set to 0, use local machine</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode GetInfoRec(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, ushort _maskRecorder, byte _mask, IDALsmSerialNum _MachineLsmSerialNum, out uint _Ticket)
        {
            ReturnCode rReturnCode = ReturnCode.OK;
            Object[] rParam = null;
            Byte[] rTrame= null;

            Byte[] rField = null;
            Byte[] rparam = null;

            try
            {
                //Create command frame from parameters
                MakeFrame_CMD_GET_INFO_REC_V1(out rParam, _TimeStamp, _maskRecorder, _mask, _MachineLsmSerialNum);
                // Encode turns the ordered parameter array into the frame bytes. The boxed types
                // decide the width of each field.
                ReturnCodeGeneric<Byte[]> _rReturn = Encode(false, rParam);

                rReturnCode = _rReturn;

                //Prepare infoFieldSelectorCommandSend enqueue.
                if (rReturnCode == ReturnCode.OK)
                {
                    rTrame = _rReturn.ReturnValue;
                    // The frame is only queued here, not sent right away. The ticket returned to
                    // the caller is how the later reply is matched to this request.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", 0, _MachineID, ConvertSocketStaticType(_ApplicationID), rTrame));

                    // The 2-byte form of the recorder mask comes from the project's own
                    // conversion, so the byte order matches the one used elsewhere for IPDP
                    // fields. Only the first 2 bytes are copied.
                    rField = UInt16Extend.IPD_ToByteArray(_maskRecorder);

                    rparam = new Byte[3];

                    Array.Copy(rField, 0, rparam, 0, 2);

                    rparam[2] = _mask;

                    // Records which recorder and field mask this ticket asked for, keyed by the
                    // ticket and the channel byte, so the reply can be matched back to the
                    // request. The 3-byte selector is the 2-byte recorder mask followed by the
                    // 1-byte field mask.
                    m_LogicIpdp_Parent.AddfieldSelectorCommandSend(new InfoFieldSelectorCommandSend((uint)rParam[1], rparam, _MachineID, _ApplicationID, (byte)37));

                    // The ticket is read back from the parameter array, so the caller gets the
                    // same counter value that went into the frame.
                    _Ticket = (uint)rParam[1];

                    return ReturnCode.OK;
                }
                else
                {
                    // A failed encode leaves the ticket at 0, so 0 never refers to a frame that
                    // was queued.
                    _Ticket = 0;
                    return rReturnCode;
                }
            }
            catch (Exception)
            {
                // Any exception, including one from the parameter building or the enqueue, is
                // turned into NOT_OK with ticket 0. In the enqueue case the frame may already be
                // queued.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Function to make frame <see cref="IpdpEncoder.Encode(bool, object[])"/>
        /// </summary>
        private void MakeFrame_CMD_GET_INFO_REC_V1(
            out Object[] _rParam,
            ILogicTimeStamp _TimeStamp,
            ushort _maskRecorder, 
            byte _mask, 
            IDALsmSerialNum _MachineLsmSerialNum)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                // The array has one more slot when a timestamp is supplied. The sizes must match
                // the field count exactly: 3 header slots, an optional timestamp and 3 payload
                // fields, so 7 or 6.
                _rParam = new Object[7];
            }
            else
            {
                _rParam = new Object[6];
            }

            // The channel byte comes first in every frame built by this class.
            _rParam[iIndex] = (byte)37;        //Canal
            // A new ticket is taken for every frame built, including frames that later fail to
            // encode.
            _rParam[iIndex + 1] = m_LogicIpdp_Parent.GetNextTicket();           //Message Counter
            _rParam[iIndex + 2] = (byte)ENUM_IPDP_MULTICAM_CMD.CMD_GET_INFO_REC_V1;

            if (_TimeStamp != null)
            {
                // When a timestamp is supplied, the top bit of the command byte is set and the
                // timestamp is placed right after it, so the command byte alone tells the decoder
                // whether a timestamp field follows. Example: a command byte of 0x05 becomes 0x85.
                _rParam[iIndex + 2] = Convert.ToByte((byte)_rParam[iIndex + 2] | 0x80);
                _rParam[iIndex + 3] = _TimeStamp;
                // Shifting the index by one moves every payload field up a slot to make room for
                // the timestamp, so the same offsets work for both array sizes.
                iIndex++;
            }

            // The ushort mask is cast to Int16 because the encoder picks the wire format from the
            // boxed type. Values above 32767 come out negative, but the bits stay the same.
            _rParam[iIndex + 3] = (Int16)_maskRecorder;
            _rParam[iIndex + 4] = (byte)_mask;
            _rParam[iIndex + 5] = _MachineLsmSerialNum;
        }

        /// <summary>
        /// Set the auto notify update period.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information</param>
        /// <param name="_MachineLsmSerialNum">ID of the machine we want to get the info.</param>
        /// <param name="_nbItTaskInterval">Task activation interval : 10..250ms </param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode SetAutoNotifyInfoRec(uint _MachineID, LogicSocketStaticType _ApplicationID, ushort _maskRecorder, IDALsmSerialNum _MachineLsmSerialNum, byte _nbItTaskInterval, out uint _Ticket)
        {

            ReturnCode rReturnCode;

            try
            {

                Object[] rParam = null;
                Byte[] rTrame=null;

                Byte[] rparam = null;

                MakeFrame_CMD_SET_INFO_REC_AUTO_NOTIFY (out rParam, _maskRecorder, _MachineLsmSerialNum, _nbItTaskInterval);

                ReturnCodeGeneric<Byte[]> _rReturn = Encode(false, rParam);


                //Prepare infoFieldSelectorCommandSend enqueue.
                if ((bool)(ReturnCode)_rReturn)
                {
                    rTrame = _rReturn.ReturnValue;

                    // This overload of the buffer factory also passes a null trailing argument.
                    // The other methods use the shorter overload.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", 0, _MachineID, ConvertSocketStaticType(_ApplicationID), rTrame, null));

                    // The selector here is 9 bytes, and only the first byte is filled from the
                    // recorder mask. It is registered under selector byte 36, unlike the 37 used
                    // for info and audio requests.
                    rparam = new Byte[9];

                    // Only the low byte of the recorder mask is kept here and in the frame, so
                    // recorders above bit 7 cannot be selected by this command.
                    rparam[0] = (byte)_maskRecorder;

                    m_LogicIpdp_Parent.AddfieldSelectorCommandSend(new InfoFieldSelectorCommandSend((uint)rParam[1], rparam, _MachineID, _ApplicationID, (byte)36));

                    _Ticket = (uint)rParam[1];

                    rReturnCode = ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    rReturnCode = _rReturn;
                }
            }
            catch (Exception e)
            {
                // Unlike the other request methods, this one logs the exception before returning
                // NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(IpdpEncoder.m_LogType, e);

                _Ticket = 0;

                rReturnCode = ReturnCode.NOT_OK;
            }

            return rReturnCode;
        }

        /// <summary>
        /// Function to make frame <see cref="IpdpEncoder.Encode(bool, object[])"/>
        /// </summary>
        private void MakeFrame_CMD_SET_INFO_REC_AUTO_NOTIFY(
            out Object[] _rParam,
            ushort _maskRecorder,
            IDALsmSerialNum _MachineLsmSerialNum, 
            byte _nbItTaskInterval)
        {
            // This frame never carries a timestamp, so the array is always 6 slots and the command
            // byte is never flagged.
            _rParam = new Object[6];

            try
            {
                int iIndex = 0;

                _rParam[iIndex] = (byte)37;        //Canal
                _rParam[iIndex + 1] = m_LogicIpdp_Parent.GetNextTicket();           //Message Counter
                _rParam[iIndex + 2] = (byte)ENUM_IPDP_MULTICAM_CMD.CMD_SET_INFO_REC_AUTO_NOTIFY;
                // This frame takes the recorder mask as a single byte, while start, stop and info
                // take it as Int16.
                _rParam[iIndex + 3] = (byte)_maskRecorder;
                _rParam[iIndex + 4] = _MachineLsmSerialNum;
                // The interval is sent unchanged. The documented range of 10 to 250 ms is not
                // checked here.
                _rParam[iIndex + 5] = _nbItTaskInterval;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(IpdpEncoder.m_LogType, e);
            }
        }

        /// <summary>
        /// Start a multicam recorder.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode StartRec(
            uint _MachineID, 
            LogicSocketStaticType _ApplicationID, 
            ushort _maskRecorder, 
            out uint _Ticket)
        {
            // This overload sends no timestamp.
            return StartRec(_MachineID, _ApplicationID, null, _maskRecorder, out _Ticket);
        }

        /// <summary>
        /// Start a multicam recorder.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode StartRec(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, ushort _maskRecorder, out uint _Ticket)
        {
            ReturnCode rReturnCode = ReturnCode.OK;
            Object[] rParam = null;
            Byte[] rTrame = null;

            try
            {
                //Create command frame from parameters
                MakeFrame_CMD_START_REC_V1(out rParam, _TimeStamp, _maskRecorder);
                ReturnCodeGeneric<Byte[]> _rReturn = Encode(false, rParam);

                rReturnCode = _rReturn;

                //Prepare infoFieldSelectorCommandSend enqueue.
                if (rReturnCode == ReturnCode.OK)
                {
                    rTrame = _rReturn.ReturnValue;
                    // Start, stop and the other commands that do not select fields register no
                    // field selector. Their replies are matched only by ticket.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), rTrame));

                    _Ticket = (uint)rParam[1];

                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return rReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Function to make frame <see cref="IpdpEncoder.Encode(bool, object[])"/>
        /// </summary>
        private void MakeFrame_CMD_START_REC_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp, 
                                               ushort _maskRecorder)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                // 3 header slots, an optional timestamp and the recorder mask: 5 or 4 slots.
                _rParam = new Object[5];
            }
            else
            {
                _rParam = new Object[4];
            }

            _rParam[iIndex] = (byte)37;        //Canal
            _rParam[iIndex + 1] = m_LogicIpdp_Parent.GetNextTicket();           //Message Counter
            _rParam[iIndex + 2] = (byte)ENUM_IPDP_MULTICAM_CMD.CMD_START_REC_V1;

            if (_TimeStamp != null)
            {
                _rParam[iIndex + 2] = Convert.ToByte((byte)_rParam[iIndex + 2] | 0x80);
                _rParam[iIndex + 3] = _TimeStamp;
                iIndex++;
            }

            // The mask is sent as Int16. See the note on the cast in the info frame.
            _rParam[iIndex + 3] = (Int16)_maskRecorder;
        }

        /// <summary>
        /// Stop all selected multicam recorders.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process.</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information.</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode StopRec(
            uint _MachineID, 
            LogicSocketStaticType _ApplicationID, 
            ushort _maskRecorder, 
            out uint _Ticket)
        {
            return StopRec(_MachineID, _ApplicationID, null, _maskRecorder, out _Ticket);
        }

        /// <summary>
        /// Stop all selected multicam recorders.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process.</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information.</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode StopRec(
            uint _MachineID, 
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _TimeStamp, 
            ushort _maskRecorder, 
            out uint _Ticket)
        {
            ReturnCode rReturnCode = ReturnCode.OK;
            Object[] rParam = null;
            Byte[] rTrame = null;

            try
            {
                //Create command frame from parameters
                MakeFrame_CMD_STOP_REC_V1(out rParam, _TimeStamp, _maskRecorder);
                ReturnCodeGeneric<Byte[]> _rReturn = Encode(false, rParam);

                rReturnCode = _rReturn;

                //Prepare infoFieldSelectorCommandSend enqueue.
                if (rReturnCode == ReturnCode.OK)
                {
                    rTrame = _rReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), rTrame));

                    _Ticket = (uint)rParam[1];

                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return rReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Function to make frame <see cref="IpdpEncoder.Encode(bool, object[])"/>
        /// </summary>
        private void MakeFrame_CMD_STOP_REC_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp,
                                              ushort _maskRecorder)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                // Same layout as start: header, optional timestamp and an Int16 recorder mask.
                _rParam = new Object[5];
            }
            else
            {
                _rParam = new Object[4];
            }

            _rParam[iIndex] = (byte)37;        //Canal
            _rParam[iIndex + 1] = m_LogicIpdp_Parent.GetNextTicket();           //Message Counter
            _rParam[iIndex + 2] = (byte)ENUM_IPDP_MULTICAM_CMD.CMD_STOP_REC_V1;

            if (_TimeStamp != null)
            {
                _rParam[iIndex + 2] = Convert.ToByte((byte)_rParam[iIndex + 2] | 0x80);
                _rParam[iIndex + 3] = _TimeStamp;
                iIndex++;
            }

            _rParam[iIndex + 3] = (Int16)_maskRecorder;
        }

        /// <summary>
        /// Set multicam recorder trains to sync mode.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process.</param>
        /// <param name="_nbTrain">Number of trains that will be set to sync.</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode SyncTrains(
            uint _MachineID, 
            LogicSocketStaticType _ApplicationID,
            byte _nbTrain, 
            out uint _Ticket)
        {
            return SyncTrains(_MachineID, _ApplicationID, null, _nbTrain, out _Ticket);
        }

        /// <summary>
        /// Set multicam recorder trains to sync mode.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process.</param>
        /// <param name="_nbTrain">Number of trains that will be set to sync.</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode SyncTrains(
            uint _MachineID, 
            LogicSocketStaticType _ApplicationID, 
            ILogicTimeStamp _TimeStamp,
            byte _nbTrain, 
            out uint _Ticket)
        {
            ReturnCode rReturnCode = ReturnCode.OK;
            Object[] rParam = null;
            Byte[] rTrame= null;

            try
            {
                //Create command frame from parameters
                MakeFrame_CMD_SYNC_TRAINS_V1(out rParam, _TimeStamp, _nbTrain);
                ReturnCodeGeneric<Byte[]> _rReturn = Encode(false, rParam);

                rReturnCode = _rReturn;

                //Prepare infoFieldSelectorCommandSend enqueue.
                if (rReturnCode == ReturnCode.OK)
                {
					rTrame = _rReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), rTrame));

                    _Ticket = (uint)rParam[1];

                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return rReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Function to make frame <see cref="IpdpEncoder.Encode(bool, object[])"/>
        /// </summary>
        private void MakeFrame_CMD_SYNC_TRAINS_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp, 
                                                        byte _nbTrain)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                // Header, optional timestamp and one byte for the number of trains.
                _rParam = new Object[5];
            }
            else
            {
                _rParam = new Object[4];
            }

            _rParam[iIndex] = (byte)37;        //Canal
            _rParam[iIndex + 1] = m_LogicIpdp_Parent.GetNextTicket();           //Message Counter
            _rParam[iIndex + 2] = (byte)ENUM_IPDP_MULTICAM_CMD.CMD_SYNC_TRAINS_V1;

            if (_TimeStamp != null)
            {
                _rParam[iIndex + 2] = Convert.ToByte((byte)_rParam[iIndex + 2] | 0x80);
                _rParam[iIndex + 3] = _TimeStamp;
                iIndex++;
            }

            // The train count is the only payload. No recorder mask is sent with this command.
            _rParam[iIndex + 3] = (byte)_nbTrain;
        }

        /// <summary>
        /// Set multicam recorder to freerun mode.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode SyncFreeRunTc(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                  ushort _maskRecorder,
                                  out uint _Ticket)
        {
            return SyncFreeRunTc(_MachineID, _ApplicationID, null, _maskRecorder, out _Ticket);
        }

        /// <summary>
        /// Set multicam recorder to freerun mode.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode SyncFreeRunTc(
            uint _MachineID, 
            LogicSocketStaticType _ApplicationID, 
            ILogicTimeStamp _TimeStamp,
            ushort _maskRecorder, 
            out uint _Ticket)
        {
            ReturnCode rReturnCode = ReturnCode.OK;
            Object[] rParam = null;
            Byte[] rTrame= null;

            try
            {
                //Create command frame from parameters
                MakeFrame_CMD_SYNC_FREE_RUN_TC_V1(out rParam, _TimeStamp, _maskRecorder);
                ReturnCodeGeneric<Byte[]> _rReturn = Encode(false, rParam);

                rReturnCode = _rReturn;

                //Prepare infoFieldSelectorCommandSend enqueue.
                if (rReturnCode == ReturnCode.OK)
                {
					rTrame = _rReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), rTrame));

                    _Ticket = (uint)rParam[1];

                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return rReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Function to make frame <see cref="IpdpEncoder.Encode(bool, object[])"/>
        /// </summary>
        private void MakeFrame_CMD_SYNC_FREE_RUN_TC_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp,
                                        ushort _maskRecorder)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                // Same layout as start and stop: header, optional timestamp and an Int16 recorder
                // mask.
                _rParam = new Object[5];
            }
            else
            {
                _rParam = new Object[4];
            }

            _rParam[iIndex] = (byte)37;        //Canal
            _rParam[iIndex + 1] = m_LogicIpdp_Parent.GetNextTicket();           //Message Counter
            _rParam[iIndex + 2] = (byte)ENUM_IPDP_MULTICAM_CMD.CMD_SYNC_FREE_RUN_TC_V1;

            if (_TimeStamp != null)
            {
                _rParam[iIndex + 2] = Convert.ToByte((byte)_rParam[iIndex + 2] | 0x80);
                _rParam[iIndex + 3] = _TimeStamp;
                iIndex++;
            }

            _rParam[iIndex + 3] = (Int16)_maskRecorder;
        }

        /// <summary>
        /// Request the spliter to send the result of a timecode -> field conversion.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, it has to be replacement software server.</param>
        /// <param name="_IdLSM">The recorder idLSM who will do the conversion</param>
        /// <param name="_TimeCode">The timecode to convert</param>
        /// <param name="_TcExtended">The extended part of the timecode to convert</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode Tc2field(
            uint _MachineID, 
            LogicSocketStaticType _ApplicationID, 
            IDAIDLSMEx _IdLSM, 
            uint _TimeCode, 
            byte _TcExtended, 
            out uint _Ticket)
        {
            return Tc2field(_MachineID, _ApplicationID, null, _IdLSM, _TimeCode, _TcExtended, out _Ticket);
        }

        /// <summary>
        /// Request the multicam recorder to send the result of a timecode -> field conversion.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, it has to be replacement software server.</param>
        /// <param name="_IdLSM">The recorder idLSM who will do the conversion</param>
        /// <param name="_TimeCode">The timecode to convert</param>
        /// <param name="_TcExtended">The extended part of the timecode to convert</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode Tc2field(
            uint _MachineID, 
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _TimeStamp, 
            IDAIDLSMEx _IdLSM, 
            uint _TimeCode,
            byte _TcExtended, 
            out uint _Ticket)
        {
            ReturnCode rReturnCode = ReturnCode.OK;
            Object[] rParam = null;
            Byte[] rTrame = null;

            try
            {
                //Create command frame from parameters
                MakeFrame_CMD_TC_2_FIELD_V1(out rParam, _TimeStamp, _IdLSM, _TimeCode, _TcExtended);
                ReturnCodeGeneric<Byte[]> _rReturn = Encode(false, rParam);

                rReturnCode = _rReturn;

                //Prepare infoFieldSelectorCommandSend enqueue.
                if (rReturnCode == ReturnCode.OK)
                {
                    rTrame = _rReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), rTrame));

                    _Ticket = (uint)rParam[1];

                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return rReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Function to make frame <see cref="IpdpEncoder.Encode(bool, object[])"/>
        /// </summary>
        private void MakeFrame_CMD_TC_2_FIELD_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp, 
                                        IDAIDLSMEx _IdLSM, uint _TimeCode, 
                                        byte _TcExtended)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                // Header, optional timestamp, recorder id, timecode and extended byte: 7 or 6
                // slots.
                _rParam = new Object[7];
            }
            else
            {
                _rParam = new Object[6];
            }

            _rParam[iIndex] = (byte)37;        //Canal
            _rParam[iIndex + 1] = m_LogicIpdp_Parent.GetNextTicket();           //Message Counter
            _rParam[iIndex + 2] = (byte)ENUM_IPDP_MULTICAM_CMD.CMD_TC_2_FIELD_V1;

            if (_TimeStamp != null)
            {
                _rParam[iIndex + 2] = Convert.ToByte((byte)_rParam[iIndex + 2] | 0x80);
                _rParam[iIndex + 3] = _TimeStamp;
                iIndex++;
            }

            _rParam[iIndex + 3] = _IdLSM;
            // The uint timecode is boxed as int so the encoder writes a 32-bit field. Values above
            // int.MaxValue become negative, with the same bits.
            _rParam[iIndex + 4] = (int)_TimeCode;
            // The extended part follows the timecode and is the last field.
            _rParam[iIndex + 5] = (byte)_TcExtended;
        }

        /// <summary>
        /// Request the multicam recorder to send the result of a field -> timecode conversion.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, it has to be replacement software server.</param>
        /// <param name="_IdLSM">The recorder idLSM who will do the conversion</param>
        /// <param name="_TimeCode">The timecode to convert</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode Field2tc(
            uint _MachineID, 
            LogicSocketStaticType _ApplicationID,
            IDAIDLSMEx _IdLSM, 
            uint _TimeCode, 
            out uint _Ticket)
        {
            return Field2tc(_MachineID, _ApplicationID, null, _IdLSM, _TimeCode, out _Ticket);
        }

        /// <summary>
        /// Request the multicam recorder to send the result of a field -> timecode conversion.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, it has to be replacement software server.</param>
        /// <param name="_IdLSM">The recorder idLSM who will do the conversion</param>
        /// <param name="_TimeCode">The timecode to convert</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode Field2tc(
            uint _MachineID, 
            LogicSocketStaticType _ApplicationID, 
            ILogicTimeStamp _TimeStamp, 
            IDAIDLSMEx _IdLSM,
            uint _TimeCode, 
            out uint _Ticket)
        {
            ReturnCode rReturnCode = ReturnCode.OK;
            Object[] rParam = null;
            Byte[] rTrame= null;

            try
            {
                //Create command frame from parameters
                MakeFrame_CMD_FIELD_2_TC_V1(out rParam, _TimeStamp, _IdLSM, _TimeCode);
                ReturnCodeGeneric<Byte[]> _rReturn = Encode(false, rParam);

                rReturnCode = _rReturn;

                //Prepare infoFieldSelectorCommandSend enqueue.
                if (rReturnCode == ReturnCode.OK)
                {
					rTrame = _rReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), rTrame));

                    _Ticket = (uint)rParam[1];

                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return rReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Function to make frame <see cref="IpdpEncoder.Encode(bool, object[])"/>
        /// </summary>
        private void MakeFrame_CMD_FIELD_2_TC_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp, 
                                        IDAIDLSMEx _IdLSM, uint _TimeCode)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                // Header, optional timestamp, recorder id and timecode: 6 or 5 slots.
                _rParam = new Object[6];
            }
            else
            {
                _rParam = new Object[5];
            }

            _rParam[iIndex] = (byte)37;        //Canal
            _rParam[iIndex + 1] = m_LogicIpdp_Parent.GetNextTicket();           //Message Counter
            _rParam[iIndex + 2] = (byte)ENUM_IPDP_MULTICAM_CMD.CMD_FIELD_2_TC_V1;

            if (_TimeStamp != null)
            {
                _rParam[iIndex + 2] = Convert.ToByte((byte)_rParam[iIndex + 2] | 0x80);
                _rParam[iIndex + 3] = _TimeStamp;
                iIndex++;
            }

            _rParam[iIndex + 3] = _IdLSM;
            // Boxed as int so the encoder writes 32 bits, as in the timecode to field frame.
            _rParam[iIndex + 4] = (int)_TimeCode;
        }

        /// <summary>
        /// Get the audio output level of all the mono of each recorders specified by the mask
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process.</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want audio levels information.</param>
        /// <param name="_maskMono">Mask specifying for which mono of the recorder.</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode GetAudioOutputLevel(
            uint _MachineID, 
            LogicSocketStaticType _ApplicationID,
            ushort _maskRecorder, 
            byte _maskMono, 
            out uint _Ticket)
        {
            return GetAudioOutputLevel(_MachineID, _ApplicationID, null, _maskRecorder, _maskMono, out _Ticket);
        }
        /// <summary>
        /// Get the audio output level of all the mono of each recorders specified by the mask
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process.</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want audio levels information.</param>
        /// <param name="_maskMono">Mask specifying for which mono of the recorder.</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode GetAudioOutputLevel(
            uint _MachineID, 
            LogicSocketStaticType _ApplicationID, 
            ILogicTimeStamp _TimeStamp, 
            ushort _maskRecorder,
            byte _maskMono,  
            out uint _Ticket)
        {
            ReturnCode rReturnCode = ReturnCode.OK;
            Object[] rParam = null;
            Byte[] rTrame= null;

            Byte[] rField = null;
            Byte[] rparam = null;

            try
            {
                //Create command frame from parameters
                MakeFrame_CMD_GET_AUDIO_OUTPUT_LEVEL_V1(out rParam, _TimeStamp, _maskRecorder, _maskMono);
                ReturnCodeGeneric<Byte[]> _rReturn = Encode(false, rParam);

                rReturnCode = _rReturn;

                //Prepare infoFieldSelectorCommandSend enqueue.
                if (rReturnCode == ReturnCode.OK)
                {
					rTrame = _rReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), rTrame));

                    // As in the info request, the selector is the 2-byte recorder mask followed by
                    // one byte, here the mono mask, registered under channel byte 37.
                    rField = UInt16Extend.IPD_ToByteArray(_maskRecorder);

                    rparam = new Byte[3];

                    Array.Copy(rField, 0, rparam, 0, 2);

                    rparam[2] = _maskMono;

                    m_LogicIpdp_Parent.AddfieldSelectorCommandSend(new InfoFieldSelectorCommandSend((uint)rParam[1], rparam, _MachineID, _ApplicationID, (byte)37));

                    _Ticket = (uint)rParam[1];

                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return rReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Function to make frame <see cref="IpdpEncoder.Encode(bool, object[])"/>
        /// </summary>
        private void MakeFrame_CMD_GET_AUDIO_OUTPUT_LEVEL_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp, 
                                                    ushort _maskRecorder,
                                                    byte _maskMono)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                // Header, optional timestamp, Int16 recorder mask and a byte mono mask: 6 or 5
                // slots.
                _rParam = new Object[6];
            }
            else
            {
                _rParam = new Object[5];
            }

            _rParam[iIndex] = (byte)37;        //Canal
            _rParam[iIndex + 1] = m_LogicIpdp_Parent.GetNextTicket();           //Message Counter
            _rParam[iIndex + 2] = (byte)ENUM_IPDP_MULTICAM_CMD.CMD_GET_AUDIO_OUTPUT_LEVEL_V1;

            if (_TimeStamp != null)
            {
                _rParam[iIndex + 2] = Convert.ToByte((byte)_rParam[iIndex + 2] | 0x80);
                _rParam[iIndex + 3] = _TimeStamp;
                iIndex++;
            }

            _rParam[iIndex + 3] = (Int16)_maskRecorder;
            _rParam[iIndex + 4] = (byte)_maskMono;
        }

        /// <summary>
        /// Get the multicam recorder events.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode GetEventRec(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket)
        {
            return GetEventRec(_MachineID, _ApplicationID, null, out _Ticket);
        }

        /// <summary>
        /// Get the multicam recorder events.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode GetEventRec(
            uint _MachineID, 
            LogicSocketStaticType _ApplicationID,  
            ILogicTimeStamp _TimeStamp,
            out uint _Ticket)
        {
            ReturnCode rReturnCode = ReturnCode.OK;
            Object[] rParam = null;
            Byte[] rTrame= null;

            try
            {
                //Create command frame from parameters
                MakeFrame_CMD_GET_EVENT_REC_V1(out rParam, _TimeStamp);
                ReturnCodeGeneric<Byte[]> _rReturn = Encode(false, rParam);

                rReturnCode = _rReturn;

                //Prepare infoFieldSelectorCommandSend enqueue.
                if (rReturnCode == ReturnCode.OK)
                {
					rTrame = _rReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), rTrame));

                    _Ticket = (uint)rParam[1];

                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return rReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }


        /// <summary>
        /// Function to make frame <see cref="IpdpEncoder.Encode(bool, object[])"/>
        /// </summary>
        private void MakeFrame_CMD_GET_EVENT_REC_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                // The event request has no payload, only the header and an optional timestamp: 4
                // or 3 slots.
                _rParam = new Object[4];
            }
            else
            {
                _rParam = new Object[3];
            }

            _rParam[iIndex] = (byte)37;        //Canal
            _rParam[iIndex + 1] = m_LogicIpdp_Parent.GetNextTicket();           //Message Counter
            _rParam[iIndex + 2] = (byte)ENUM_IPDP_MULTICAM_CMD.CMD_GET_EVENT_REC_V1;

            if (_TimeStamp != null)
            {
                _rParam[iIndex + 2] = Convert.ToByte((byte)_rParam[iIndex + 2] | 0x80);
                _rParam[iIndex + 3] = _TimeStamp;
                iIndex++;
            }
        }

        /// <summary>
        /// Set the IN value
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information</param>
        /// <param name="_RecorderLsmSerialNum">LSM of the recorder</param>
        /// <param name="_TC">The TC for the IN or OUT</param>
        /// <param name="_TcType">The TcType for the IN or OUT</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode setIn(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                       byte _maskRecorder,
                                       IDALsmSerialNum _RecorderLsmSerialNum,
                                       TimeCode _TC, byte _TCType,
                                       out uint _Ticket)
        {
            return setIn(_MachineID, _ApplicationID, null, _maskRecorder, _RecorderLsmSerialNum, _TC, _TCType, out _Ticket);
        }
        /// <summary>
        /// Set the IN value
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information</param>
        /// <param name="_RecorderLsmSerialNum">LSM of the recorder</param>
        /// <param name="_TC">The TC for the IN or OUT</param>
        /// <param name="_TcType">The TcType for the IN or OUT</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode setIn(
            uint _MachineID, 
            LogicSocketStaticType _ApplicationID, 
            ILogicTimeStamp _TimeStamp,   
            byte _maskRecorder,
            IDALsmSerialNum _RecorderLsmSerialNum,
            TimeCode _TC,          
            byte _TCType,
            out uint _Ticket)
        {
            ReturnCode rReturnCode = ReturnCode.OK;
            Object[] rParam = null;
            Byte[] rTrame= null;

            try
            {
                //Create command frame from parameters
                MakeFrame_CMD_SET_IN_V1(out rParam, _TimeStamp, _maskRecorder, _RecorderLsmSerialNum, (TimeCode)_TC.Clone(), _TCType);
                ReturnCodeGeneric<Byte[]> _rReturn = Encode(false, rParam);

                rReturnCode = _rReturn;

                //Prepare infoFieldSelectorCommandSend enqueue.
                if (rReturnCode == ReturnCode.OK)
                {
					rTrame = _rReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), rTrame));

                    _Ticket = (uint)rParam[1];

                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return rReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

        }

        /// <summary>
        /// Function to make frame <see cref="IpdpEncoder.Encode(bool, object[])"/>
        /// </summary>
        private void MakeFrame_CMD_SET_IN_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp,
                                   byte _maskRecorder,
                                   IDALsmSerialNum _RecorderLsmSerialNum,
                                   TimeCode _TimeCodeIn, byte _TCType)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                // Header, optional timestamp, byte recorder mask, serial number, timecode and type
                // byte: 8 or 7 slots.
                _rParam = new Object[8];
            }
            else
            {
                _rParam = new Object[7];
            }

            _rParam[iIndex] = (byte)37;        //Canal
            _rParam[iIndex + 1] = m_LogicIpdp_Parent.GetNextTicket();           //Message Counter
            _rParam[iIndex + 2] = (byte)ENUM_IPDP_MULTICAM_CMD.CMD_SET_IN_V1;

            if (_TimeStamp != null)
            {
                _rParam[iIndex + 2] = Convert.ToByte((byte)_rParam[iIndex + 2] | 0x80);
                _rParam[iIndex + 3] = _TimeStamp;
                iIndex++;
            }

            // The recorder mask is a single byte in the in/out frames, unlike the Int16 used by
            // start and stop.
            _rParam[iIndex + 3] = _maskRecorder;
            _rParam[iIndex + 4] = _RecorderLsmSerialNum;
            _rParam[iIndex + 5] = _TimeCodeIn;
            _rParam[iIndex + 6] = _TCType;


        }

        /// <summary>
        /// Request the multicam recorder to take the current tc as an in point of a closed clip.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information</param>
        /// <param name="_RecorderLsmSerialNum">LSM of the mutlicam recorder</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode MarkIn(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                       byte _maskRecorder,
                                       IDALsmSerialNum _RecorderLsmSerialNum,
                                       out uint _Ticket)
        {
            return MarkIn(_MachineID, _ApplicationID, null, _maskRecorder, _RecorderLsmSerialNum, out _Ticket);
        }

        /// <summary>
        /// Request the multicam recorder to take the current tc as an in point of a closed clip.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information</param>
        /// <param name="_RecorderLsmSerialNum">LSM of the mutlicam recorder</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode MarkIn(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                        ILogicTimeStamp _TimeStamp,
                                        byte _maskRecorder,
                                       IDALsmSerialNum _RecorderLsmSerialNum,
                                       out uint _Ticket)
        {
            ReturnCode rReturnCode = ReturnCode.OK;
            Object[] rParam = null;
            Byte[] rTrame = null;

            try
            {
                //Create command frame from parameters
                MakeFrame_CMD_SET_IN_ONTHEFLY_REC_V1(out rParam, _TimeStamp, _maskRecorder, _RecorderLsmSerialNum);
                ReturnCodeGeneric<Byte[]> _rReturn = Encode(false, rParam);

                rReturnCode = _rReturn;

                //Prepare infoFieldSelectorCommandSend enqueue.
                if (rReturnCode == ReturnCode.OK)
                {
					rTrame = _rReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), rTrame));

                    _Ticket = (uint)rParam[1];

                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return rReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Function to make frame <see cref="IpdpEncoder.Encode(bool, object[])"/>
        /// </summary>
        private void MakeFrame_CMD_SET_IN_ONTHEFLY_REC_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp,
                                   byte _maskRecorder,
                                   IDALsmSerialNum _RecorderLsmSerialNum)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                // Mark in uses the same 7-field layout as set in, so the recorder can parse both
                // the same way.
                _rParam = new Object[8];
            }
            else
            {
                _rParam = new Object[7];
            }

            _rParam[iIndex] = (byte)37;        //Canal
            _rParam[iIndex + 1] = m_LogicIpdp_Parent.GetNextTicket();           //Message Counter
            _rParam[iIndex + 2] = (byte)ENUM_IPDP_MULTICAM_CMD.CMD_SET_IN_ONTHEFLY_REC_V1;

            if (_TimeStamp != null)
            {
                _rParam[iIndex + 2] = Convert.ToByte((byte)_rParam[iIndex + 2] | 0x80);
                _rParam[iIndex + 3] = _TimeStamp;
                iIndex++;
            }

            _rParam[iIndex + 3] = _maskRecorder;
            _rParam[iIndex + 4] = _RecorderLsmSerialNum;
            // An empty timecode and a zero type byte fill the slots that set in uses for an
            // explicit point. The command itself tells the recorder to take its current timecode.
            _rParam[iIndex + 5] = TimeCode.Empty;
            _rParam[iIndex + 6] = (byte)0;

        }

        /// <summary>
        /// Set the OUT value
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information</param>
        /// <param name="_RecorderLsmSerialNum">LSM of the recorder</param>
        /// <param name="_TC">The TC for the IN or OUT</param>
        /// <param name="_TcType">The TcType for the IN or OUT</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode setOut(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                       byte _maskRecorder,
                                       IDALsmSerialNum _RecorderLsmSerialNum,
                                       TimeCode _TC, byte _TCType,
                                       out uint _Ticket)
        {
            return setOut(_MachineID, _ApplicationID, null, _maskRecorder, _RecorderLsmSerialNum, _TC, _TCType, out _Ticket);
        }
        /// <summary>
        /// Set the OUT value
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information</param>
        /// <param name="_RecorderLsmSerialNum">LSM of the recorder</param>
        /// <param name="_TC">The TC for the IN or OUT</param>
        /// <param name="_TcType">The TcType for the IN or OUT</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode setOut(
            uint _MachineID, 
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _TimeStamp, 
            byte _maskRecorder,
            IDALsmSerialNum _RecorderLsmSerialNum,
            TimeCode _TC, 
            byte _TCType,
            out uint _Ticket)
        {
            ReturnCode rReturnCode = ReturnCode.OK;
            Object[] rParam = null;
            Byte[] rTrame = null;

            try
            {
                //Create command frame from parameters
                MakeFrame_CMD_SET_OUT_V1(out rParam, _TimeStamp, _maskRecorder, _RecorderLsmSerialNum, _TC, _TCType);
                ReturnCodeGeneric<Byte[]> _rReturn = Encode(false, rParam);

                rReturnCode = _rReturn;

                //Prepare infoFieldSelectorCommandSend enqueue.
                if (rReturnCode == ReturnCode.OK)
                {
					rTrame = _rReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), rTrame));

                    _Ticket = (uint)rParam[1];

                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return rReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Function to make frame <see cref="IpdpEncoder.Encode(bool, object[])"/>
        /// </summary>
        private void MakeFrame_CMD_SET_OUT_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp,
                                   byte _maskRecorder,
                                   IDALsmSerialNum _RecorderLsmSerialNum,
                                   TimeCode _TimeCodeOut, byte _TCType)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                _rParam = new Object[8];
            }
            else
            {
                _rParam = new Object[7];
            }


            _rParam[iIndex] = (byte)37;        //Canal
            _rParam[iIndex + 1] = m_LogicIpdp_Parent.GetNextTicket();           //Message Counter
            _rParam[iIndex + 2] = (byte)ENUM_IPDP_MULTICAM_CMD.CMD_SET_OUT_V1;

            if (_TimeStamp != null)
            {
                _rParam[iIndex + 2] = Convert.ToByte((byte)_rParam[iIndex + 2] | 0x80);
                _rParam[iIndex + 3] = _TimeStamp;
                iIndex++;
            }

            _rParam[iIndex + 3] = _maskRecorder;
            _rParam[iIndex + 4] = _RecorderLsmSerialNum;
            // The out timecode and its type byte come last, in the same order as in the set in
            // frame.
            _rParam[iIndex + 5] = _TimeCodeOut;
            _rParam[iIndex + 6] = (byte)_TCType;
        }
        /// <summary>
        /// Request the multicam recorder to take the current tc as an out point of a closed clip.
        /// To resume record after a mark out at the same tc as mark in, send a Markin.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information</param>
        /// <param name="_RecorderLsmSerialNum">LSM of the mutlicam recorder</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode MarkOut(uint _MachineID, LogicSocketStaticType _ApplicationID,
                               byte _maskRecorder,
                               IDALsmSerialNum _RecorderLsmSerialNum,
                               out uint _Ticket)
        {
            return MarkOut(_MachineID, _ApplicationID, null, _maskRecorder, _RecorderLsmSerialNum, out _Ticket);
        }

        /// <summary>
        /// Request the multicam recorder to take the current tc as an out point of a closed clip.
        /// To resume record after a mark out at the same tc as mark in, send a Markin.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information</param>
        /// <param name="_RecorderLsmSerialNum">LSM of the mutlicam recorder</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode MarkOut(
            uint _MachineID, 
            LogicSocketStaticType _ApplicationID, 
            ILogicTimeStamp _TimeStamp,
            byte _maskRecorder,
            IDALsmSerialNum _RecorderLsmSerialNum,
            out uint _Ticket)
        {
            ReturnCode rReturnCode = ReturnCode.OK;
            Object[] rParam = null;
            Byte[] rTrame = null;

            try
            {
                //Create command frame from parameters
                MakeFrame_CMD_SET_OUT_ONTHEFLY_REC_V1(out rParam, _TimeStamp, _maskRecorder, _RecorderLsmSerialNum);
                ReturnCodeGeneric<Byte[]> _rReturn = Encode(false, rParam);

                rReturnCode = _rReturn;

                //Prepare infoFieldSelectorCommandSend enqueue.
                if (rReturnCode == ReturnCode.OK)
                {
					rTrame = _rReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), rTrame));

                    _Ticket = (uint)rParam[1];

                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return rReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Function to make frame <see cref="IpdpEncoder.Encode(bool, object[])"/>
        /// </summary>
        private void MakeFrame_CMD_SET_OUT_ONTHEFLY_REC_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp,
                               byte _maskRecorder,
                               IDALsmSerialNum _RecorderLsmSerialNum)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                _rParam = new Object[8];
            }
            else
            {
                _rParam = new Object[7];
            }

            _rParam[iIndex] = (byte)37;        //Canal
            _rParam[iIndex + 1] = m_LogicIpdp_Parent.GetNextTicket();           //Message Counter
            _rParam[iIndex + 2] = (byte)ENUM_IPDP_MULTICAM_CMD.CMD_SET_OUT_ONTHEFLY_REC_V1;

            if (_TimeStamp != null)
            {
                _rParam[iIndex + 2] = Convert.ToByte((byte)_rParam[iIndex + 2] | 0x80);
                _rParam[iIndex + 3] = _TimeStamp;
                iIndex++;
            }

            _rParam[iIndex + 3] = _maskRecorder;
            _rParam[iIndex + 4] = _RecorderLsmSerialNum;
            // As with mark in, an empty timecode and a zero type byte fill the in/out layout. The
            // recorder takes the current timecode.
            _rParam[iIndex + 5] = TimeCode.Empty;
            _rParam[iIndex + 6] = (byte)0;

        }

        /// <summary>
        /// Cancel the current in or out points.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information</param>
        /// <param name="_RecorderLsmSerialNum">LSM of the mutlicam recorder</param>
        /// <param name="_maskReset">If the 0 bit is set, the in point is canceled; if the 1 bit is set, the out point is canceled</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode ResetInOut(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                   byte _maskRecorder,
                                   IDALsmSerialNum _RecorderLsmSerialNum,
                                   byte _maskReset,
                                   out uint _Ticket)
        {
            return ResetInOut(_MachineID, _ApplicationID, null, _maskRecorder, _RecorderLsmSerialNum, _maskReset, out _Ticket);
        }

        /// <summary>
        /// Cancel the current in or out points.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information</param>
        /// <param name="_RecorderLsmSerialNum">LSM of the mutlicam recorder</param>
        /// <param name="_maskReset">If the 0 bit is set, the in point is canceled; if the 1 bit is set, the out point is canceled</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode ResetInOut(
            uint _MachineID, 
            LogicSocketStaticType _ApplicationID,  
            ILogicTimeStamp _TimeStamp,
            byte _maskRecorder,
            IDALsmSerialNum _RecorderLsmSerialNum,
            byte _maskReset,
            out uint _Ticket)
        {
            ReturnCode rReturnCode = ReturnCode.OK;
            Object[] rParam = null;
            Byte[] rTrame= null;

            try
            {
                //Create command frame from parameters
                MakeFrame_CMD_RESET_IN_OUT_V1(out rParam, _TimeStamp, _maskRecorder, _RecorderLsmSerialNum, _maskReset);
                ReturnCodeGeneric<Byte[]> _rReturn = Encode(false, rParam);

                rReturnCode = _rReturn;

                //Prepare infoFieldSelectorCommandSend enqueue.
                if (rReturnCode == ReturnCode.OK)
                {
					rTrame = _rReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), rTrame));

                    _Ticket = (uint)rParam[1];

                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return rReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Function to make frame <see cref="IpdpEncoder.Encode(bool, object[])"/>
        /// </summary>
        private void MakeFrame_CMD_RESET_IN_OUT_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp,
                                   byte _maskRecorder,
                                   IDALsmSerialNum _RecorderLsmSerialNum,
                                   byte _maskReset)
        {
            int iIndex = 0;

            if(_TimeStamp != null)
            {
                // Header, optional timestamp, byte recorder mask, serial number and reset mask: 7
                // or 6 slots.
                _rParam = new Object[7];
            }
            else
            {
                _rParam = new Object[6];
            }

            _rParam[iIndex] = (byte)37;        //Canal
            _rParam[iIndex + 1] = m_LogicIpdp_Parent.GetNextTicket();           //Message Counter
            _rParam[iIndex + 2] = (byte)ENUM_IPDP_MULTICAM_CMD.CMD_RESET_IN_OUT_V1;

            if (_TimeStamp != null)
            {
                _rParam[iIndex + 2] = Convert.ToByte((byte)_rParam[iIndex + 2] | 0x80);
                _rParam[iIndex + 3] = _TimeStamp;
                iIndex++;
            }

            _rParam[iIndex + 3] = _maskRecorder;
            _rParam[iIndex + 4] = _RecorderLsmSerialNum;
            // Bit 0 of the reset mask cancels the in point and bit 1 cancels the out point. A
            // value of 3 cancels both, and 0 cancels neither.
            _rParam[iIndex + 5] = _maskReset;
        }

        /// <summary>
        /// Assign a recorder as a tc primary.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information</param>
        /// <param name="_RecorderLsmSerialNum">LSM of the mutlicam recorder</param>
        /// <param name="_TcPrimaryType">The type of TC who will be the primary TC.</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode SetTcPrimary(
            uint _MachineID, 
            LogicSocketStaticType _ApplicationID,
            byte _maskRecorder,
            IDALsmSerialNum _RecorderLsmSerialNum,
            CIPRemoteConstants.TC_PRIMARY _TcPrimaryType,
            out uint _Ticket)
        {
            return SetTcPrimary(_MachineID, _ApplicationID, null, _maskRecorder, _RecorderLsmSerialNum, _TcPrimaryType, out _Ticket);
        }

        /// <summary>
        /// Assign a recorder as a tc primary.
        /// </summary>
        /// <param name="_MachineID">Destination MachineID</param>
        /// <param name="_ApplicationID">Destination application, please note that the APPLICATION_ID of plug-in service is a sub part of the multicam recorder process</param>
        /// <param name="_maskRecorder">Mask specifying for which recorder we want this information</param>
        /// <param name="_RecorderLsmSerialNum">LSM of the mutlicam recorder</param>
        /// <param name="_TcPrimaryType">The type of TC who will be the primary TC.</param>
        /// <param name="_Ticket">Sequence counter id</param>
        /// <returns>Ticket number</returns>
        public ReturnCode SetTcPrimary(
            uint _MachineID, 
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _TimeStamp, 
            byte _maskRecorder,
            IDALsmSerialNum _RecorderLsmSerialNum,
            CIPRemoteConstants.TC_PRIMARY _TcPrimaryType,
            out uint _Ticket)
        {
            ReturnCode rReturnCode = ReturnCode.OK;
            Object[] rParam = null;
            Byte[] rTrame = null;

            try
            {
                //Create command frame from parameters
                MakeFrame_CMD_SET_TC_PRIMARY(out rParam, _TimeStamp, _maskRecorder, _RecorderLsmSerialNum, _TcPrimaryType);
                ReturnCodeGeneric<Byte[]> _rReturn = Encode(false, rParam);

                rReturnCode = _rReturn;

                //Prepare infoFieldSelectorCommandSend enqueue.
                if (rReturnCode == ReturnCode.OK)
                {
                    rTrame = _rReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), rTrame));

                    _Ticket = (uint)rParam[1];

                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return rReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Function to make frame <see cref="IpdpEncoder.Encode(bool, object[])"/>
        /// </summary>
        private void MakeFrame_CMD_SET_TC_PRIMARY(out Object[] _rParam, ILogicTimeStamp _TimeStamp,
                                   byte _maskRecorder,
                                   IDALsmSerialNum _RecorderLsmSerialNum,
                                   CIPRemoteConstants.TC_PRIMARY _TcPrimaryType)
        {
            int iIndex = 0;

            if(_TimeStamp != null)
            {
                // Same size as the reset frame: the last field is the primary timecode type
                // instead of the reset mask.
                _rParam = new Object[7];
            }
            else
            {
                _rParam = new Object[6];
            }

            _rParam[iIndex] = (byte)37;        //Canal
            _rParam[iIndex + 1] = m_LogicIpdp_Parent.GetNextTicket();           //Message Counter
            _rParam[iIndex + 2] = (byte)ENUM_IPDP_MULTICAM_CMD.CMD_SET_TC_PRIMARY;

            if (_TimeStamp != null)
            {
                _rParam[iIndex + 2] = Convert.ToByte((byte)_rParam[iIndex + 2] | 0x80);
                _rParam[iIndex + 3] = _TimeStamp;
                iIndex++;
            }

            _rParam[iIndex + 3] = _maskRecorder;
            _rParam[iIndex + 4] = _RecorderLsmSerialNum;
            // The enum is narrowed to a byte for the wire, so its values must fit in 0 to 255.
            _rParam[iIndex + 5] = (byte)_TcPrimaryType;
        }
    }
}
