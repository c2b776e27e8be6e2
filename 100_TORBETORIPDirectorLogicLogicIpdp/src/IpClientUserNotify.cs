/*
 * Sends and receives the begin and end notifications around a send to or from a user, each
 * carrying one Int32 user ID. DataReceived masks the command, decodes the ID and raises events on
 * the shared static IpClientUserNotifyStatic dispatcher. Decode errors and unknown commands raise
 * an error event instead. The two broadcast methods build a three-item parameter array, encode it
 * with the flag true and queue the frame on the parent with no machine or application target.
 * Nothing is decoded unless a data-received listener is registered.
 */
using System;
using TORBETOR.IPDirector.Logic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable]
    class IpClientUserNotify : IpdpEncoder, ILogicIpClientUserNotify
    {
        /// <summary>
        /// Also passed to the base constructor. It is kept so the broadcast methods can reach
        /// EnqueueData.
        /// </summary>
        ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        #region Implementations of ILogicIpClientUserNotify
        public IpClientUserNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }


        public Boolean DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Stays OK with a null value unless Decode fails or the default branch sets the
            // unknown-reply code.
            ReturnCodeGeneric<object[]> l_ReturnCodeGeneric_IpdpDecoder = new ReturnCodeGeneric<object[]>
                (
                    ReturnCode.OK,
                    null
                );
            Object[] l_oDecodedResult = null;

            // With no data listener, the buffer is dropped and true is returned, and error
            // listeners are not told.
            if (!LogicStaticInternal.Instance.IpClientUserNotifyStatic.IsSomeoneListeningDataReceived())
            {
                return true;
            }

            // Masking with 0x7F drops the top bit before matching. For example, 0x81 and 0x01 both
            // decode as begin, and 0x82 and 0x02 as end. The events below still carry the unmasked
            // command.
            switch (_CDataBufferIn.Commande & 0x7F)
            {
                case 0x01:				// CMD_BEGIN_SEND_TO_FROM_USER				V1
                case 0x02:				// CMD_END_SEND_TO_FROM_USER				V1
                    // Both commands decode a single Int32, the user ID that the MakeFrame methods
                    // write. Unlike the timeline replies, the Decode flag here is true.
                    l_ReturnCodeGeneric_IpdpDecoder = Decode
                    (
                        0,
                        InfraSocketStaticType.Unknown,
                        0,
                        true,
                        _CDataBufferIn,
                        Ipdp_Int32
                    );
                    l_oDecodedResult = l_ReturnCodeGeneric_IpdpDecoder.ReturnValue;
                    break;
                default:
                    // Leaves the decoded result null and sends control to the error branch.
                    l_ReturnCodeGeneric_IpdpDecoder.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }


            // Success requires the wrapper's ReturnCode to be OK. Listeners receive the sender's
            // machine, application, timestamp, ticket and the decoded array.
            if (LogicStaticInternal.Instance.IpClientUserNotifyStatic.IsSomeoneListeningDataReceived() && l_ReturnCodeGeneric_IpdpDecoder == ReturnCode.OK)
            {
                LogicStaticInternal.Instance.IpClientUserNotifyStatic.RaiseEventDataReceived
                    (
                        this,
                        FactoryPrivate.Instance.CreateILogicEventData
                        (
                            _CDataBufferIn.Commande,
                            LogicFactoryInternal.Instance.CreateILogicMsgInfo
                            (
                                "LogicIpdp",
                                _CDataBufferIn.MachineID,
                                ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                _CDataBufferIn.HasTimeStamp,
                                FactoryPrivate.Instance.CreateILogicTimeStamp
	            			    (
	            				    _CDataBufferIn.TimeStampValue
		            		    ),
                                _CDataBufferIn.Ticket
                            ),
                            l_oDecodedResult
                        )
                    );
                return true;
            }
            else if (LogicStaticInternal.Instance.IpClientUserNotifyStatic.IsSomeoneListeningDataReceivedError())
            {
                // Error listeners receive the result wrapper itself in a one-element array, so the
                // failure code travels with the event.
                l_oDecodedResult = new object[] { l_ReturnCodeGeneric_IpdpDecoder };
                LogicStaticInternal.Instance.IpClientUserNotifyStatic.RaiseEventDataReceivedError
                    (
                    this,
                    FactoryPrivate.Instance.CreateILogicEventData
                    (
                        _CDataBufferIn.Commande,
                        LogicFactoryInternal.Instance.CreateILogicMsgInfo
                        (
                            "LogicIpdp",
                            _CDataBufferIn.MachineID,
                            ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                            _CDataBufferIn.HasTimeStamp,
                            FactoryPrivate.Instance.CreateILogicTimeStamp
                            (
                                _CDataBufferIn.TimeStampValue
                            ),
                            _CDataBufferIn.Ticket
                        ),
                        l_oDecodedResult
                    )
                );
            }

            // False after an error event, or when neither branch had a listener.
            return false;
        }

        /// <summary>
        /// The output buffer is created from only the module name and the frame, unlike the
        /// addressed timeline sends. On an encoder error nothing is queued and that code is
        /// returned.
        /// </summary>
        public ReturnCode BroadCastBeginSendToFromUser(int _UserID)
        {
            ReturnCode      l_Error = ReturnCode.OK;
            object[]        l_rParam = null;
            byte[]          l_Frame = null;

            try
            {
                MakeFrame_CMD_BEGIN_SEND_TO_FROM_USER_V1(
                                                            out l_rParam,
                                                            _UserID
                                                        );
                ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric_IpdpEncoder = Encode(true, l_rParam);
                l_Error = l_ReturnCodeGeneric_IpdpEncoder;
                if (l_Error == ReturnCode.OK)
                {
                    l_Frame = l_ReturnCodeGeneric_IpdpEncoder.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(
                                                    InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", l_Frame)
                                                  );
                    return ReturnCode.OK;
                }

                return l_Error;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Three items: lead byte 0x97, subcommand 1 (decoded by case 0x01 above) and the user ID.
        /// Unlike the timeline frames, no ticket is written.
        /// </summary>
        private void MakeFrame_CMD_BEGIN_SEND_TO_FROM_USER_V1(
                                                                out Object[] _rParam,
                                                                Int32 _UserID
                                                             )
        {
            _rParam = new Object[3];

            _rParam[0] = (Byte)0x97;
            _rParam[1] = (Byte)0x01;
            _rParam[2] = _UserID;
        }

        /// <summary>
        /// Same steps as BroadCastBeginSendToFromUser, but built by the end-frame helper.
        /// </summary>
        public ReturnCode BroadCastEndSendToFromUser(int _UserID)
        {
            ReturnCode      l_Error = ReturnCode.OK;
            object[]        l_rParam = null;
            byte[]          l_Frame = null;

            try
            {
                MakeFrame_CMD_END_SEND_TO_FROM_USER_V1(
                                                        out l_rParam,
                                                        _UserID
                                                      );
                ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric_IpdpEncoder = Encode(true, l_rParam);
                l_Error = l_ReturnCodeGeneric_IpdpEncoder;
                if (l_Error == ReturnCode.OK)
                {
                    l_Frame = l_ReturnCodeGeneric_IpdpEncoder.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(
                                                    InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", l_Frame)
                                                  );
                    return ReturnCode.OK;
                }

                return l_Error;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Differs from the begin frame only in subcommand 2, which DataReceived decodes under case
        /// 0x02.
        /// </summary>
        private void MakeFrame_CMD_END_SEND_TO_FROM_USER_V1(
                                                                out Object[] _rParam,
                                                                Int32 _UserID
                                                             )
        {
            _rParam = new Object[3];

            _rParam[0] = (Byte)0x97;
            _rParam[1] = (Byte)0x02;
            _rParam[2] = _UserID;
        }
        #endregion
        
    }
}
