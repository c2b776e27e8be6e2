/*
 * Handles three kinds of reply message for a multicam recorder in both directions. Incoming
 * replies are decoded and raised as events. Outgoing replies are encoded and queued for sending.
 * On receive, DataReceived picks a parameter layout from the buffer's Commande value (1, 2 or 3)
 * and has the inherited Decode read those values. It then raises the data-received event or the
 * data-received-error event held by LogicStaticInternal's MulticamRecRespondStatic. On send, each
 * Reply method builds an object array through its MakeFrame helper and turns it into bytes with
 * the inherited Encode. It then hands those bytes to the parent's EnqueueData. The reply-type byte
 * that each MakeFrame writes uses the same numbers 1, 2 and 3 that DataReceived's switch uses for
 * the same reply kinds.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;


namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Both directions share the IpdpEncoder base, which supplies Decode, Encode,
    /// ConvertSocketStaticType and the Ipdp_* type descriptors. Apart from the base state, the only
    /// field is the parent reference.
    /// </summary>
    [Serializable]
    internal class MulticamRecRespond : IpdpEncoder,
        ILogicMulticamRecRespond
    {
        /// <summary>
        /// Set once in the constructor to the same object that is passed to the base. The Reply
        /// methods use it only to queue encoded frames through EnqueueData.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="LogicIpdp_Parent"></param>
        public MulticamRecRespond(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        /// <summary>
        /// DataReceived
        /// </summary>
        /// <param name="_CDataBufferIn"></param>
        /// <returns></returns>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with a null value, so the default branch only has to change the code.
            // Each decoding branch replaces the whole object with Decode's result.
            ReturnCodeGeneric<Object[]> ReturnCodeToUser = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            Object[] DecodedParam = null;
            // With no data-received listener the method returns true and does not decode, even if
            // error listeners exist. Error events are therefore raised only while someone also
            // listens for data.
            if (!LogicStaticInternal.Instance.MulticamRecRespondStatic.IsSomeoneListeningDataReceived())
            {
                return true;
            }

            // Commande selects which descriptor array to build. The order of the array entries is
            // the order in which Decode reads the values from the buffer.
            switch (_CDataBufferIn.Commande)
            {
                case 1:
                    //
                    // Var delcaration
                    //
                    IpdpType[] Ipdp_ParamToBeDecoded_CMD_REPLY_GET_INFO_REC = new IpdpType[3];
                    //
                    //  Decoded param
                    //  IDAInfoRecorders
                    //
                    Ipdp_ParamToBeDecoded_CMD_REPLY_GET_INFO_REC[0] = Ipdp_TimeStamp;
                    // For reply type 1, Decode reads a time stamp, then recorder info, then a
                    // serial number. DecodedParam holds them at indexes 0, 1 and 2 in that order.
                    Ipdp_ParamToBeDecoded_CMD_REPLY_GET_INFO_REC[1] = Ipdp_InfoRecorders;
                    Ipdp_ParamToBeDecoded_CMD_REPLY_GET_INFO_REC[2] = Ipdp_LsmSerialNum;
                    // The machine ID, application ID and ticket are taken from the incoming
                    // buffer. The false flag is the same in every Decode and Encode call in this
                    // class.
                    ReturnCodeToUser = Decode(_CDataBufferIn.MachineID,
                                              _CDataBufferIn.ApplicationID,
                                              _CDataBufferIn.Ticket,
                                              false,
                                              _CDataBufferIn,
                                              Ipdp_ParamToBeDecoded_CMD_REPLY_GET_INFO_REC);
                    // ReturnValue is copied even when decoding failed. On failure it is never sent
                    // on, because the error path replaces DecodedParam before raising the event.
                    DecodedParam = ReturnCodeToUser.ReturnValue;
                    break;

                case 2:
                    //
                    // Var delcaration
                    //
                    IpdpType[] Ipdp_ParamToBeDecoded_CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL = new IpdpType[2];
                    //
                    //  Decoded param
                    //  IDARecorderAudioOutputLevels
                    //
                    Ipdp_ParamToBeDecoded_CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL[0] = Ipdp_TimeStamp;
                    // For reply type 2, DecodedParam holds the time stamp at index 0 and the audio
                    // output levels at index 1.
                    Ipdp_ParamToBeDecoded_CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL[1] = Ipdp_RecorderAudioOutputLevels;

                    ReturnCodeToUser = Decode(_CDataBufferIn.MachineID,
                                              _CDataBufferIn.ApplicationID,
                                              _CDataBufferIn.Ticket,
                                              false,
                                              _CDataBufferIn,
                                              Ipdp_ParamToBeDecoded_CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL);
                    DecodedParam = ReturnCodeToUser.ReturnValue;
                    break;

                case 3:
                    //
                    // Var delcaration
                    //
                    IpdpType[] Ipdp_ParamToBeDecoded_CMD_REPLY_GET_EVENT_REC = new IpdpType[1];
                    //
                    //  Decoded param
                    //  IDARecEvent
                    //
                    Ipdp_ParamToBeDecoded_CMD_REPLY_GET_EVENT_REC[0] = Ipdp_CIDARecEvent;

                    // Unlike the other two branches, this Decode gets machine ID 0,
                    // InfraSocketStaticType.Unknown and ticket 0 instead of the buffer's values.
                    // The event raised afterwards still takes those fields from the buffer.
                    ReturnCodeToUser = Decode(0,
                                                InfraSocketStaticType.Unknown,
                                                0,
                                                false,
                                                _CDataBufferIn,
                                                Ipdp_ParamToBeDecoded_CMD_REPLY_GET_EVENT_REC);
                    DecodedParam = ReturnCodeToUser.ReturnValue;
                    break;

                default:
                    // An unrecognised Commande decodes nothing. DecodedParam stays null and the
                    // code now differs from OK, so control falls to the error path.
                    ReturnCodeToUser.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // -------------------------------------
            // OK
            // -------------------------------------
            if (LogicStaticInternal.Instance.MulticamRecRespondStatic.IsSomeoneListeningDataReceived() && (ReturnCode)ReturnCodeToUser == ReturnCode.OK)
            {
                // Raised only when a listener is still attached and decoding returned OK. The
                // event data carries Commande and a message info tagged "LogicIpdp", built from
                // the buffer's machine ID, converted application ID, time-stamp flag and value,
                // and ticket. It also carries the decoded array.
                LogicStaticInternal.Instance.MulticamRecRespondStatic.RaiseEventDataReceived(this,
                                                                                               FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                                                                                                                               LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                                                                                                                                                                    _CDataBufferIn.MachineID,
                                                                                                                                                                                                                    ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                                                                                                                                                                    _CDataBufferIn.HasTimeStamp,
                                                                                                                                                                                                                    FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                                                                                                                                                                    _CDataBufferIn.Ticket),
                                                                                                                                               DecodedParam));
                // True tells the caller the reply was decoded and delivered.
                return true;
            }

            // -------------------------------------
            // NOT OK
            // -------------------------------------
            if (LogicStaticInternal.Instance.MulticamRecRespondStatic.IsSomeoneListeningDataReceivedError())
            {
                // The error event receives a one-element array holding the ReturnCodeGeneric
                // itself, so a listener reads the failure code from index 0. Any partly decoded
                // values are dropped.
                DecodedParam = new object[1];
                DecodedParam[0] = ReturnCodeToUser;
                LogicStaticInternal.Instance.MulticamRecRespondStatic.RaiseEventDataReceivedError(this,
                                                                                                    FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                                                                                                                                   LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                                                                                                                                                                        _CDataBufferIn.MachineID,
                                                                                                                                                                                                                        ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                                                                                                                                                                        _CDataBufferIn.HasTimeStamp,
                                                                                                                                                                                                                        FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                                                                                                                                                                        _CDataBufferIn.Ticket),
                                                                                                                                                   DecodedParam));
            }
            // Returns false on every failure, whether or not an error listener was there to be
            // told.
            return false;
        }

        /// <summary>
        /// ReplyGetInfoRec
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_Ticket"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_InfoRecorders"></param>
        /// <returns></returns>
        public ReturnCode ReplyGetInfoRec(UInt32 _MachineID,
                                   LogicSocketStaticType _ApplicationID,
                                   UInt32 _Ticket,
                                   ILogicTimeStamp _TimeStamp,
                                   TORBETOR.IPDirector.DataAccess.DADataObject.IDAInfoRecorders _InfoRecorders)
        {
            // Sends a type-1 reply by building the frame, encoding it and queuing it. The result
            // is Encode's code when encoding fails and NOT_OK when anything throws.
            ReturnCode ReturnCodeLocal = ReturnCode.OK;
            Byte[] EncodedMessage;
            Object[] Param = null;

            // RECOVERY
            try
            {
                // Make encoded Param array
                MakeFrame_CMD_REPLY_GET_INFO_REC_V1(out Param, _Ticket, _TimeStamp, _InfoRecorders);

                // Encode
                ReturnCodeGeneric<Byte[]> ReturnCodeLocalGeneric = Encode(false, Param);
                // ReturnCodeGeneric converts to its plain ReturnCode here, so the test below sees
                // only the status and not the bytes.
                ReturnCodeLocal = ReturnCodeLocalGeneric;

                // Enqueue
                if (ReturnCodeLocal == ReturnCode.OK)
                {
                    EncodedMessage = ReturnCodeLocalGeneric.ReturnValue;
                    // The outgoing buffer is tagged "LogicIpdp" and addressed by the caller's
                    // machine ID. The application ID is converted back from the logic type to the
                    // socket type used by the infrastructure layer.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                               _MachineID,
                                                                               ConvertSocketStaticType(_ApplicationID),
                                                                               EncodedMessage));
                    return ReturnCode.OK;
                }
                // Reached only when Encode reports a non-OK code. In that case nothing is queued
                // and that code is passed straight back to the caller.
                return ReturnCodeLocal;
            }
            catch (Exception)
            {
                // Any exception from building, encoding, creating the buffer or enqueuing is
                // reduced to NOT_OK and not rethrown. If the throw comes before EnqueueData,
                // nothing is sent.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// MakeFrame_CMD_REPLY_GET_INFO_REC_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_Ticket"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_InfoRecorders"></param>
        private void MakeFrame_CMD_REPLY_GET_INFO_REC_V1(out Object[] _rParam,
                                                  UInt32 _Ticket,
                                                  ILogicTimeStamp _TimeStamp,
                                                  TORBETOR.IPDirector.DataAccess.DADataObject.IDAInfoRecorders _InfoRecorders)
        {
            // Frame layout handed to Encode: the leading byte, the ticket, the reply-type byte,
            // then the payload. For example, ticket 42 gives {197, 42u, 1, timeStamp,
            // infoRecorders}.
            _rParam = new Object[5];
            // The same leading byte opens all three frames built in this class.
            _rParam[0] = (byte)197;
            _rParam[1] = _Ticket;
            // Reply type 1 here matches case 1 of DataReceived, the recorder-info reply.
            _rParam[2] = (byte)1;
            _rParam[3] = _TimeStamp;
            _rParam[4] = _InfoRecorders;
        }

        /// <summary>
        /// ReplyGetAudioOutputLevel
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_Ticket"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AudioOutputLevels"></param>
        /// <returns></returns>
        public ReturnCode ReplyGetAudioOutputLevel(UInt32 _MachineID,
                                            LogicSocketStaticType _ApplicationID,
                                            UInt32 _Ticket,
                                            ILogicTimeStamp _TimeStamp,
                                            TORBETOR.IPDirector.DataAccess.DADataObject.IDARecorderAudioOutputLevels _AudioOutputLevels)
        {
            // Same build, encode and queue steps as ReplyGetInfoRec, for the audio-output-level
            // reply. It returns Encode's code on encoding failure and NOT_OK on any exception.
            ReturnCode ReturnCodeLocal = ReturnCode.OK;
            Object[] Param = null;
            Byte[] EncodedMessage = null;

            // RECOVERY
            try
            {
                // Make encoded Param array
                MakeFrame_CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1(out Param, _Ticket, _TimeStamp, _AudioOutputLevels);

                // Encode
                ReturnCodeGeneric<Byte[]> ReturnCodeLocalGeneric = Encode(false, Param);
                ReturnCodeLocal = ReturnCodeLocalGeneric;

                // Enqueue
                if (ReturnCodeLocal == ReturnCode.OK)
                {
                    EncodedMessage = ReturnCodeLocalGeneric.ReturnValue;
                    // Queued exactly as in ReplyGetInfoRec, with the same tag and the same
                    // application ID conversion.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                               _MachineID,
                                                                               ConvertSocketStaticType(_ApplicationID),
                                                                               EncodedMessage));
                    return ReturnCode.OK;
                }
                return ReturnCodeLocal;
            }
            catch (Exception)
            {
                // As in the other Reply methods, every exception becomes NOT_OK.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// MakeFrame_CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_Ticket"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AudioOutputLevels"></param>
        private void MakeFrame_CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1(out Object[] _rParam,
                                                            UInt32 _Ticket,
                                                            ILogicTimeStamp _TimeStamp,
                                                            TORBETOR.IPDirector.DataAccess.DADataObject.IDARecorderAudioOutputLevels _AudioOutputLevels)
        {
            // Five slots, with the same layout as the recorder-info frame and only the type byte
            // and payload changed.
            _rParam = new Object[5];
            _rParam[0] = (byte)197;
            _rParam[1] = _Ticket;
            // Reply type 2 here matches case 2 of DataReceived, the audio-output-level reply.
            _rParam[2] = (byte)2;
            _rParam[3] = _TimeStamp;
            _rParam[4] = _AudioOutputLevels;


        }

        /// <summary>
        /// ReplyGetEventRec
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_Ticket"></param>
        /// <param name="_IDARecEvent"></param>
        /// <returns></returns>
        public ReturnCode ReplyGetEventRec(UInt32 _MachineID,
                                    LogicSocketStaticType _ApplicationID,
                                    UInt32 _Ticket,
                                    TORBETOR.IPDirector.DataAccess.DADataObject.IDARecEvent _IDARecEvent)
        {
            // Sends the recorder event reply. Its frame carries no time stamp, unlike the other
            // two replies.
            ReturnCode ReturnCodeLocal = ReturnCode.OK;
            Object[] Param = null;
            Byte[] EncodedMessage = null;

            // RECOVERY
            try
            {
                // Make encoded Param array
                MakeFrame_CMD_REPLY_GET_EVENT_REC_V1(out Param, _Ticket, _IDARecEvent);

                // Encode
                ReturnCodeGeneric<Byte[]> ReturnCodeLocalGeneric = Encode(false, Param);
                ReturnCodeLocal = ReturnCodeLocalGeneric;

                // Enqueue
                if (ReturnCodeLocal == ReturnCode.OK)
                {
                    EncodedMessage = ReturnCodeLocalGeneric.ReturnValue;
                    // Queued exactly as in ReplyGetInfoRec, with the same tag and the same
                    // application ID conversion.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                               _MachineID,
                                                                               ConvertSocketStaticType(_ApplicationID),
                                                                               EncodedMessage));
                    return ReturnCode.OK;
                }
                return ReturnCodeLocal;
            }
            catch (Exception)
            {
                // Every exception becomes NOT_OK and nothing is rethrown.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// MakeFrame_CMD_REPLY_GET_EVENT_REC_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_Ticket"></param>
        /// <param name="_IDARecEvent"></param>
        private void MakeFrame_CMD_REPLY_GET_EVENT_REC_V1(out Object[] _rParam,
                                                   UInt32 _Ticket,
                                                   TORBETOR.IPDirector.DataAccess.DADataObject.IDARecEvent _IDARecEvent)
        {
            // Only four slots, because there is no time stamp. The event object sits at index 3,
            // where the other frames keep the time stamp.
            _rParam = new Object[4];
            _rParam[0] = (byte)197;
            _rParam[1] = _Ticket;
            // Reply type 3 here matches case 3 of DataReceived, which decodes a single
            // recorder-event value.
            _rParam[2] = (byte)3;
            _rParam[3] = _IDARecEvent;
        }
    }
}
