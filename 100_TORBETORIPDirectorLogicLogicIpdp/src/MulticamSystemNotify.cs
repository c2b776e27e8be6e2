/*
 * Decodes multicam system notifications and sends them to the listeners of the shared
 * MulticamSystemNotifyStatic hub. Only command 0x0D is understood; its payload is decoded by the
 * inherited IpdpEncoder into five values, which follow the message info in the raised event data.
 * Any decode failure or unknown command goes to the error event instead, with the return code as
 * the only payload, and the method then reports false.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable]
    class MulticamSystemNotify : IpdpEncoder, ILogicMulticamSystemNotify
    {
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        public MulticamSystemNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        #region ILogicMulticamSystemNotify Membres

        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with no value, so only the default case or a failed Decode can turn it
            // into an error.
            ReturnCodeGeneric<object[]> returnCode = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);

            object[] aObject = null;
            // Without a DataReceived listener nothing is decoded and the buffer counts as handled.
            if (!LogicStaticInternal.Instance.MulticamSystemNotifyStatic.IsSomeoneListeningDataReceived())
                return true;
            switch (_CDataBufferIn.Commande)
            {
                case 0x0D:
                    // Values come out in wire order: two UInt16, two bytes, then one UInt16,
                    // matching the inline comments.
                    returnCode = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_UInt16,   //Intellicart num
                                            IpdpEncoder.Ipdp_UInt16,    //MulticamDeck        Num
                                            IpdpEncoder.Ipdp_byte,      //Intellicart num bi-directional motherboard
                                            IpdpEncoder.Ipdp_byte,      //MulticamDeck        bi-directional motherboard
                                            IpdpEncoder.Ipdp_UInt16     //total number of devices
                                            );

                    aObject = returnCode.ReturnValue;
                    break;

                default:
                    returnCode.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Listeners are checked again because one may have unsubscribed during decoding; in
            // that case the code falls through to the error path and returns false.
            if (LogicStaticInternal.Instance.MulticamSystemNotifyStatic.IsSomeoneListeningDataReceived() && (ReturnCode)returnCode == ReturnCode.OK)
            {
                LogicStaticInternal.Instance.MulticamSystemNotifyStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), aObject));
                return true;
            }
            else
            {
                if (LogicStaticInternal.Instance.MulticamSystemNotifyStatic.IsSomeoneListeningDataReceivedError())
                {
                    // The error payload is the ReturnCodeGeneric itself, so error listeners read
                    // the code from Parameters[1].
                    aObject = new object[1] {returnCode};
                    LogicStaticInternal.Instance.MulticamSystemNotifyStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), aObject));
                }
            }
            // Also reached when there is no error listener, so the caller sees false for every
            // buffer that was not delivered.
            return false;
        }

        #endregion
    }
}
