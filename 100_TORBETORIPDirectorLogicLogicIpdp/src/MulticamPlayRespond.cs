/*
 * Builds and queues outgoing multicam-play replies, and turns incoming ones into events. Each
 * public Reply method fills a five-slot array through its MakeFrame helper and converts it to
 * bytes with the inherited Encode. It then wraps the bytes for the target machine and application
 * and passes them to the parent's EnqueueData. DataReceived runs the other way: it chooses decoder
 * descriptors by the buffer's command byte, calls the inherited Decode and reports the result
 * through the MulticamPlayRespondStatic hub of LogicStaticInternal.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable]
    internal class MulticamPlayRespond : IpdpEncoder, ILogicMulticamPlayRespond
    {
        // Command codes of this family (values as in the older CAVSP part 008).
        internal static class IpdpCmdSetType
        {
            /// <summary>
            /// Code 3 has no entry, so a reply with command 3 falls to the default case of
            /// DataReceived and is reported as IPDP_UNKNOWN_REPLY_TYPE.
            /// </summary>
            internal const byte CMD_REPLY_GET_INFO_PLAY_V1 = 1, CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1 = 2,
                CMD_REPLY_GET_INFO_TIMELINE_PLAY_V1 = 4;
        }

        /// <summary>
        /// Same object the base class receives, kept here so the Reply methods can call EnqueueData
        /// on it.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent = null;

        public MulticamPlayRespond(ILogicIpdpStaticPrivate LogicIpdp_Parent) : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        #region Sending data method

        /// <summary>
        /// Returns OK once the encoded frame is handed to EnqueueData, which means queued, not
        /// delivered. An Encode failure comes back as its own code. Any exception on the way,
        /// including a failed cast of the Encode result, becomes NOT_OK.
        /// </summary>
        public ReturnCode ReplyGetInfoPlay(UInt32 _MachineID,
                                            LogicSocketStaticType _ApplicationID,
                                            UInt32 _Ticket,
                                            ILogicTimeStamp _TimeStamp,
                                            IDAInfoPlayers _InfoPlayers
                                            )
        {
            ReturnCode retCode = ReturnCode.OK;
            Object[] rParam = null;
            Byte[] sParam = null;

            try
            {
                MakeFrame_CMD_REPLY_GET_INFO_PLAY_V1(out rParam, _Ticket, _TimeStamp, _InfoPlayers);

                // The cast expects a ReturnCodeGeneric of a byte array, and anything else throws
                // into the catch block.
                ReturnCodeGeneric<Byte[]> retEncode = (ReturnCodeGeneric<Byte[]>)Encode(false, rParam);
                // Only the status survives this conversion, so the bytes are read from retEncode
                // below.
                retCode = retEncode;

                if (retCode == ReturnCode.OK)
                {
                    sParam = retEncode.ReturnValue;

                    // The application ID is converted to the infrastructure's socket type before
                    // the outgoing buffer is created.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), sParam));

                    return ReturnCode.OK;
                }
                else
                {
                    return retCode;
                }

            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Slot order is family byte, ticket, command byte, timestamp, payload, and Encode receives
        /// them in that order. The casts fix the runtime type of each boxed element, so the family
        /// is stored as a Byte rather than as a LogicIpdpFamily value.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_INFO_PLAY_V1(out Object[] _rParam, 
                                                        UInt32 _Ticket,
                                                        ILogicTimeStamp _TimeStamp,
                                                        IDAInfoPlayers _InfoPlayers
                                                        )
        {
            _rParam = new Object[5];

            _rParam[0] = (Byte)LogicIpdpFamily.MulticamPlayRespond;
            _rParam[1] = (UInt32)_Ticket;
            _rParam[2] = (Byte)IpdpCmdSetType.CMD_REPLY_GET_INFO_PLAY_V1;
            _rParam[3] = (ILogicTimeStamp)_TimeStamp;
            _rParam[4] = (IDAInfoPlayers)_InfoPlayers;
         }

        /// <summary>
        /// Same flow and error handling as ReplyGetInfoPlay, with command code 2 and the audio
        /// output levels as payload.
        /// </summary>
        public ReturnCode ReplyGetAudioOutputLevel(UInt32 _MachineID,
                                                            LogicSocketStaticType _ApplicationID,
                                                            UInt32 _Ticket,
                                                            ILogicTimeStamp _TimeStamp,
                                                            IDAPlayerAudioOutputLevels _AudioOutputLevels
                                                            )
        {
            ReturnCode retCode = ReturnCode.OK;
            Object[] rParam = null;
            Byte[] sParam = null;

            try
            {
                MakeFrame_CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1(out rParam, _Ticket, _TimeStamp, _AudioOutputLevels);

                ReturnCodeGeneric<Byte[]> retEncode = (ReturnCodeGeneric<Byte[]>)Encode(false, rParam);
                retCode = retEncode;

                if (retCode == ReturnCode.OK)
                {
                    sParam = retEncode.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), sParam));

                    return ReturnCode.OK;
                }
                else
                {
                    return retCode;
                }

            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Only slot 2, which holds code 2, and the payload type in slot 4 differ from the
        /// play-info frame.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1(out Object[] _rParam,
                                                                    UInt32 _Ticket,
                                                                    ILogicTimeStamp _TimeStamp,
                                                                    IDAPlayerAudioOutputLevels _AudioOutputLevels
                                                                    )
        {
            _rParam = new Object[5];

            _rParam[0] = (Byte)LogicIpdpFamily.MulticamPlayRespond;
            _rParam[1] = (UInt32)_Ticket;
            _rParam[2] = (Byte)IpdpCmdSetType.CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1;
            _rParam[3] = (ILogicTimeStamp)_TimeStamp;
            _rParam[4] = (IDAPlayerAudioOutputLevels)_AudioOutputLevels;
        }
        #endregion

        #region Receiving data method

        /// <summary>
        /// Returns true when no one listens, skipping decoding, or when the reply was published.
        /// Returns false after an unknown command or a failed decode, even when no error listener
        /// exists.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            ReturnCodeGeneric<object[]> retCode = new ReturnCodeGeneric<object[]>(ReturnCode.OK);
            object[] rParam = null;

            if (LogicStaticInternal.Instance.MulticamPlayRespondStatic.IsSomeoneListeningDataReceived() == false)
            {
                return true;
            }


            byte cmd = _CDataBufferIn.Commande;

            switch (cmd)
            {
                case (byte)IpdpCmdSetType.CMD_REPLY_GET_INFO_PLAY_V1:
                    // Decode gets the buffer's machine, application and ticket, then the
                    // descriptors for a timestamp and the players info, and its object array
                    // becomes the event payload.
                    retCode = Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn,
                                     Ipdp_TimeStamp, Ipdp_InfoPlayers);
                    rParam = retCode.ReturnValue;
                    break;

                 case (byte)IpdpCmdSetType.CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1:
                    retCode = Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn,
                                     Ipdp_TimeStamp, Ipdp_PlayerAudioOutputLevels);
                    rParam = retCode.ReturnValue;
                    break;

                case (byte)IpdpCmdSetType.CMD_REPLY_GET_INFO_TIMELINE_PLAY_V1:
                    // Unlike the cases above, zeros are passed for machine, application and
                    // ticket, and only the timeline descriptor follows the buffer.
                    retCode = Decode(0, 0, 0, false, _CDataBufferIn,
                                     Ipdp_CInfoTimeLine);
                    rParam = retCode.ReturnValue;
                    break;

                default:
                    // rParam stays null here, and this code reaches the error listener.
                    retCode.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Success is published only when the decode status is OK, and every other status goes
            // to the error branch.
            if (LogicStaticInternal.Instance.MulticamPlayRespondStatic.IsSomeoneListeningDataReceived() && retCode == ReturnCode.OK)
            {
                // Event data holds the command byte, message info rebuilt from the buffer
                // (machine, converted application, timestamp flag and value, ticket) and the
                // decoded objects.
                LogicStaticInternal.Instance.MulticamPlayRespondStatic.RaiseEventDataReceived(
                    this,
                    FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                                                       LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),
                                                                       rParam)
                    );

                return true;
            }
            else if (LogicStaticInternal.Instance.MulticamPlayRespondStatic.IsSomeoneListeningDataReceivedError())
            {
                // -- build error infomation
                rParam = new object[1];
                // The error listener gets the ReturnCodeGeneric itself as the only element and
                // reads the failing code from it.
                rParam[0] = retCode;  

                // -- raise error
                LogicStaticInternal.Instance.MulticamPlayRespondStatic.RaiseEventDataReceivedError(
                    this,
                    FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                                                       LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),
                                                                       rParam)
                );

            }

            return false;
        }
        #endregion
    }
}
