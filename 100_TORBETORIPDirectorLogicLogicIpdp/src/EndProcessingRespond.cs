/*
 * Builds and handles the end-of-processing message for the LogicIpdp layer. The outgoing side
 * encodes a command byte and a ticket, then queues the resulting buffer on the parent. The
 * incoming side turns a received buffer into an event carrying message info, raised through the
 * shared static instance, and only when a listener exists. Both directions tag the data with the
 * "LogicIpdp" source name.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable]
    class EndProcessingRespond : IpdpEncoder, ILogicEndProcessingRespond
    {
        /// <summary>
        /// Kept to queue outgoing buffers; the same parent is also handed to the base encoder.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;
        public EndProcessingRespond(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }
        public Boolean DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // With no listener, no event objects are built, and the buffer still counts as
            // handled.
            if (!LogicStaticInternal.Instance.EndProcessingRespondStatic.IsSomeoneListeningDataReceived())
                return true; // Pas besoin de désencoder si personne n'écoute....

            if (LogicStaticInternal.Instance.EndProcessingRespondStatic.IsSomeoneListeningDataReceived())
            { // On décodera pas au cas où il y aurait une erreur de décodage, pour remonter l'erreur.
                byte Commande = _CDataBufferIn.Commande;
                // Only the command byte and header fields reach the event, with the application ID
                // converted to the socket type; the payload is not decoded.
                LogicStaticInternal.Instance.EndProcessingRespondStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket)));
                return true;
            }
            return true;
        }
        public ReturnCode EndProcessing(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Ticket)
        {
            ReturnCode Retour = ReturnCode.OK;

            Object[] PacketData = new Object[2];
            Byte[] PacketDataOut = null;


            // Packet layout is the command byte 252 followed by the ticket.
            PacketData[0] = (byte)252;
            PacketData[1] = _Ticket;

            ReturnCodeGeneric<Byte[]> Retour2 = Encode(false, PacketData);
            // A failed encode returns its code unchanged and queues nothing.
            Retour = Retour2;
            if (Retour == ReturnCode.OK)
            {
                PacketDataOut = Retour2.ReturnValue;
                m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), PacketDataOut));

                return ReturnCode.OK;
            }
            else
                return Retour; /// Petite erreur d'encoding du packet
        }
    }
}
