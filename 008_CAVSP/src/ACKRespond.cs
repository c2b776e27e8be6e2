/*
 * Handles acknowledgement messages in both directions. An incoming acknowledgement is passed to
 * every subscriber of one static event, with its command byte and message info. An outgoing one is
 * encoded from the family byte and a ticket, then queued on the parent for sending. Subscription
 * to the shared event is serialised by a static lock.
 */
using System;

using CIpRemoteCom;
using TorvoLinReturnCode;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using RenlaNix;
using Log;

namespace CAVSP
{
    [Serializable]
    public class ACKRespond:AVSPEncoder
    {
        /// <summary>
        /// First value of every acknowledgement encoded by ACK.
        /// </summary>
        public const byte FAMILLE_NUM = (byte)0xFF;
        public static object s_ObjectLock = new object();

        /// <summary>
        /// Static, so subscribers hear acknowledgements from every instance.
        /// </summary>
        private static event EventHandler eEvent_DataReceived;
        public static event EventHandler Event_DataReceived
        {
            add
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceived += value;
                }
            }
            remove
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceived -= value;
                }
            }
        }

        CAVSP m_CAVSP_Parent;

        /// <summary>
        /// Constructeur
        /// </summary>
        public ACKRespond(CAVSP CAVSP_Parent):base(CAVSP_Parent)
        {
            // Kept so ACK can put encoded buffers on the parent's send queue.
            m_CAVSP_Parent = CAVSP_Parent;
        }

       
       
        /// <summary>
        /// Reception d'un acquittement
        /// </summary>
        /// <returns>Toujours vrai.</returns>
        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {

            // Copying to a local keeps a concurrent unsubscribe from making the delegate null
            // between the check and the call.
            EventHandler handler = eEvent_DataReceived;

            // With no subscribers the buffer is ignored but the call still reports success.
            if (handler == null)
                return true;

            // Notifier toutes les instances externes
            if (handler != null)
            {
                byte cCommande = _CDataBufferIn.Commande;

                // Subscribers run synchronously on the receiving thread.
                handler(this,new CEventData(cCommande,new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket)));
                return true;
            };
            return true;
        }


        /// <summary>
        /// Emission du message.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode ACK(
            UInt32 _MachineID,
            Byte _ApplicationID,
            UInt32 _Ticket
            )
        {

            TorvoLinReturnDefinition.TorvoLinCode nRet = TorvoLinReturnCode.General.Default.OK;

            // The payload is exactly two values, the family byte then the ticket.
            Object[] oValue = new Object[2];

            oValue[0] = (byte)FAMILLE_NUM;
            oValue[1] = (UInt32)_Ticket;
            

            Byte[] cBuffer = null;
            // A buffer is queued only on OK; otherwise the encoder's code is returned and nothing
            // is sent.
            if ((nRet = Encode(false, oValue, out cBuffer)) == TorvoLinReturnCode.General.Default.OK)
            {

                // Mettre dans la liste d'émission
                m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, cBuffer));
                return TorvoLinReturnCode.General.Default.OK;
            }
            return nRet;

        }

    }
}
