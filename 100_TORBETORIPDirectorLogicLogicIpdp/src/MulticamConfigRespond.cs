/*
 * Decodes multicam configuration answers from a remote machine and passes them to listeners
 * through the shared multicam respond static. DataReceived uses the answer code to pick the
 * payload type, runs the inherited Decode on the buffer, and raises the data event when decoding
 * succeeds. Otherwise it raises the error event with the return code.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable]
    class MulticamConfigRespond : IpdpEncoder, ILogicMulticamConfigRespond
    {
        // Command codes of this family (values as in the older CAVSP part 008).
        internal static class IpdpAnswerType
        {
            /// <summary>
            /// Matched against the command byte of each incoming frame. Each code selects exactly
            /// one payload type for Decode.
            /// </summary>
            internal const byte ANS_GET_MULTICAM_CONFIG = 1, ANS_GET_MULTICAM_CONFIG_LIST_V1 = 5, ANS_SET_MULTICAM_ACTIVE_CONFIG_RESULT = 4;
        }

        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        public MulticamConfigRespond(ILogicIpdpStaticPrivate LogicIpdp_Parent) : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        /// <summary>
        /// Returns true when there is no data listener, or when the answer decoded and was
        /// delivered. Returns false for an unknown code or a failed decode.
        /// </summary>
        public Boolean DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            ReturnCodeGeneric<Object[]> rc_Decode = new ReturnCodeGeneric<Object[]>(ReturnCode.OK, null);
            Object[] _param = null;
            if (!LogicStaticInternal.Instance.MulticamConfigRespondStatic.IsSomeoneListeningDataReceived())
            {
                return (true);
            }

            switch (_CDataBufferIn.Commande)
            {
                case (byte)IpdpAnswerType.ANS_GET_MULTICAM_CONFIG:
                    // Each case reads one typed value: a config here, a server config list for
                    // code 5, or a uint result for code 4. The ticket is taken from the buffer.
                    rc_Decode = Decode(0, (InfraSocketStaticType)0, _CDataBufferIn.Ticket, false, _CDataBufferIn, new IpdpType[] { Ipdp_Config_XT });
                    _param = rc_Decode.ReturnValue;
                    break;

                case (byte)IpdpAnswerType.ANS_GET_MULTICAM_CONFIG_LIST_V1:
                    rc_Decode = Decode(0, (InfraSocketStaticType)0, _CDataBufferIn.Ticket, false, _CDataBufferIn, new IpdpType[] { Ipdp_XTServerConfigList });
                    _param = rc_Decode.ReturnValue;
                    break;

                case (byte)IpdpAnswerType.ANS_SET_MULTICAM_ACTIVE_CONFIG_RESULT:
                    rc_Decode = Decode(0, (InfraSocketStaticType)0, _CDataBufferIn.Ticket, false, _CDataBufferIn, new IpdpType[] { Ipdp_UInt32 });
                    _param = rc_Decode.ReturnValue;
                    break;


                default:
                    // Unknown codes skip Decode, so _param stays null and the error path reports
                    // IPDP_UNKNOWN_REPLY_TYPE.
                    rc_Decode.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // The message info passes on the frame's machine, application, time stamp and ticket,
            // so a listener can match the answer to its request.
            if ((LogicStaticInternal.Instance.MulticamConfigRespondStatic.IsSomeoneListeningDataReceived()) && ((ReturnCode)rc_Decode == ReturnCode.OK))
            {
                LogicStaticInternal.Instance.MulticamConfigRespondStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, new Object[] {
                    LogicFactoryInternal.Instance.CreateILogicMsgInfo(m_LogType, _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), _param }));
                return (true);
            }

            if (LogicStaticInternal.Instance.MulticamConfigRespondStatic.IsSomeoneListeningDataReceivedError())
            {
                // Error listeners receive the failing return code as the only parameter.
                _param = new Object[] { rc_Decode };

                LogicStaticInternal.Instance.MulticamConfigRespondStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, new Object[] {
                    LogicFactoryInternal.Instance.CreateILogicMsgInfo(m_LogType, _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), _param }));
            }
            return (false);


        }

    }
}
