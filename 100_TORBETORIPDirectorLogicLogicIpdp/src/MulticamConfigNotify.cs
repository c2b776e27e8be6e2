/*
 * Decodes incoming multicam config notifications and passes them to subscribers; it sends nothing.
 * DataReceived accepts a single sub-command and decodes its one composite field with the inherited
 * Decode. It then raises the data event on success, or the error event on failure, through the
 * shared static event holder. While no data subscriber is registered, buffers are not decoded and
 * true is returned.
 */
using System;
using TORBETOR.IPDirector.Logic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable()]
    // Class MulticamConfigNotify 
    class MulticamConfigNotify : IpdpEncoder, ILogicMulticamConfigNotify
    {
        // The one command code of this family (the older CAVSP part 008 has no such family).
        internal static class MsgIpdpNumCommand
        {
            /// <summary>
            /// Compared against the received buffer's Commande; any other value is reported as
            /// IPDP_UNKNOWN_REPLY_TYPE.
            /// </summary>
            internal const byte CMD_IPCONFIG_NOTIFY_XT = 1;
        }

        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        public MulticamConfigNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            this.m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK, but both switch branches set the code, so this start value never
            // decides the outcome.
            ReturnCodeGeneric<object[]> rCode = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] _CIpdpValue = null;

            // Si il n'y a pas d'abonnement, on renvoi oK
            if (LogicStaticInternal.Instance.MulticamConfigNotifyStatic.IsSomeoneListeningDataReceived() == false)
            {
                return true;
            }

            // Decode the buffer
            switch (_CDataBufferIn.Commande)
            {
                case MsgIpdpNumCommand.CMD_IPCONFIG_NOTIFY_XT:
                    // Unlike the play, rec and derush decoders, this passes the buffer's own
                    // ticket to Decode instead of 0. The payload is one Ipdp_ConfigNotify_XT
                    // field.
                    rCode = Decode(0, default(InfraSocketStaticType), _CDataBufferIn.Ticket, false, _CDataBufferIn,
                                        Ipdp_ConfigNotify_XT);

                    _CIpdpValue = rCode.ReturnValue;
                    break;
                default:
                    // Leaves the value array null; the error path below reports the code.
                    rCode.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Checked again after decoding; only an OK decode with a data subscriber raises the
            // data event, with message info built from the buffer's machine, application, time
            // stamp and ticket.
            if (LogicStaticInternal.Instance.MulticamConfigNotifyStatic.IsSomeoneListeningDataReceived()
                && rCode == ReturnCode.OK)
            {
                LogicStaticInternal.Instance.MulticamConfigNotifyStatic.RaiseEventDataReceived(this,
                            FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                            LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID,
                                        ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, 
                                        FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                        _CDataBufferIn.Ticket),
                                        _CIpdpValue));
                return true;
            }
            if (LogicStaticInternal.Instance.MulticamConfigNotifyStatic.IsSomeoneListeningDataReceivedError())
            {
                // Error listeners get a one-element array holding the return code object.
                _CIpdpValue = new object[1];
                _CIpdpValue[0] = rCode;
                LogicStaticInternal.Instance.MulticamConfigNotifyStatic.RaiseEventDataReceivedError(this,
                            FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                            LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID,
                                        ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp,
                                        FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                        _CDataBufferIn.Ticket),
                                        _CIpdpValue));
            }
            // False covers both a decode failure and an unknown command, whether or not an error
            // subscriber was notified.
            return false;
        }
    }
}
