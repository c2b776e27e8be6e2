/*
 * Relays incoming acknowledgement messages to listeners and builds outgoing acknowledgements.
 * DataReceived turns a received buffer into an event-data object through the shared
 * ACKRespondStatic event hub, but only when someone listens. ACK goes the other way: it encodes a
 * ticket with the inherited IpdpEncoder and queues the bytes on the parent for the target machine
 * and application. The parent passed to the constructor is used both by the base encoder and for
 * queuing.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Use to send back the acknowlegdment of reception. (everytimes that a message is receiv)
    /// </summary>
    [System.Serializable()]
    class ACKRespond : IpdpEncoder, ILogicACKRespond
    {
        /// <summary>
        /// Parent kept here so ACK can queue outgoing buffers on it; the same object is also given
        /// to the IpdpEncoder base.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        public ACKRespond(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        #region ILogicACKRespond Membres

        /// <summary>
        /// Returns true whether or not a listener exists, so the caller sees every acknowledgement
        /// as handled.
        /// </summary>
        public bool DataReceived(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.IInfraDataBufferIn _CDataBufferIn)
        {
            if (LogicStaticInternal.Instance.ACKRespondStatic.IsSomeoneListeningDataReceived())
            {
                Byte Commande = _CDataBufferIn.Commande;

                // The event data carries the command byte plus a message info built from the
                // buffer's machine ID, converted application ID, timestamp flag and value, and
                // ticket; no further payload is decoded for this command.
                LogicStaticInternal.Instance.ACKRespondStatic.RaiseEventDataReceived(
                                                                        this,
                                                                        FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                                 _CDataBufferIn.MachineID,
                                                                                ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                                _CDataBufferIn.HasTimeStamp,
                                                                                FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                                 _CDataBufferIn.Ticket)));
                return true;
            }
            else
                return true;
        }

        public ReturnCode ACK(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Ticket)
        {
            ReturnCode Err = ReturnCode.OK;

            Byte[] Data = null;

            // Encode's result converts implicitly to a ReturnCode on the next line; only the OK
            // case carries the bytes in ReturnValue.
            ReturnCodeGeneric<Byte[]> EncodeResult = Encode(false, (byte)0xFF, _Ticket);  //The field selector seens to be useless for this command
            Err = EncodeResult;

            if (Err == ReturnCode.OK)
            {
                Data = EncodeResult.ReturnValue;
                // The buffer is only queued on the parent here, not sent; the application ID is
                // converted back from the logic socket type to the infrastructure one.
                m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), Data));

                return ReturnCode.OK;
            }
            else
                return Err;
        }
        #endregion
    }
}
