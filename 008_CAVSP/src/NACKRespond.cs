/*
 * Handles negative acknowledgements in both directions. DataReceived decodes each incoming NACK
 * frame as a single unsigned 16-bit value, whatever its command, and raises it on a static success
 * event, or on a static error event with the return code when decoding fails. NACK builds an
 * outgoing frame from the family number, a caller-supplied ticket and an error code, encodes it
 * with the inherited Encode, and queues it on the parent for sending.
 */
using System;
using System.Collections;
using RenlaNix;
using CIpRemoteCom;
using Log;

namespace CAVSP
{
    [Serializable]
    public class NACKRespond : AVSPEncoder
    {
        public const byte FAMILLE_NUM = 0xFE;

        // This lock object is used for the event registration
        public static object s_ObjectLock = new Object();

        // Internal event list, don't use them
        private static event EventHandler eEvent_DataReceived;
        private static event EventHandler eEvent_DataReceivedError;

        // External event list, use them for register/unregister your event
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

        public static event EventHandler Event_DataReceivedError
        {
            add
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceivedError += value;
                }
            }
            remove
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceivedError -= value;
                }
            }
        }

        // To hold the reference of CAVSP that contain this commands calss
        private CAVSP m_CAVSP_Parent;

        public NACKRespond(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }

        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eReturnCode = TorvoLinReturnCode.General.Default.OK;
            Object[] rParam = null;

            // With no success subscriber the frame is neither decoded nor passed to error
            // subscribers.
            if (eEvent_DataReceived == null)
            {
                return true;
            }

            // Analyse the frame
            switch (_CDataBufferIn.Commande)
            {
                // The switch has only a default branch, so every command value is decoded with the
                // same one-field layout.
                default:
                    eReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out rParam, AVSP_UInt16);
                    break;
            }

            // The snapshot guards against a concurrent unsubscribe between the null test and the
            // call.
            EventHandler handler = eEvent_DataReceived;
            if ((handler != null) && (eReturnCode == TorvoLinReturnCode.General.Default.OK))
            {
                handler(this, new CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), rParam));
                return true;
            }
            else
            {
                EventHandler errorHandler = eEvent_DataReceivedError;
                if (errorHandler != null)
                {
                    rParam = new Object[1];
                    rParam[0] = eReturnCode;
                    errorHandler(this, new CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), rParam));
                }
            }
            // Unlike the notify and respond handlers, this method returns true even when decoding
            // fails, so callers cannot detect a bad NACK from the result.
            return true;
        }

        /// <summary>
        /// The ticket is passed in, not drawn from the parent's counter as SetE2A does. There is no
        /// try/catch here, so an exception from Encode or EnqueueData reaches the caller instead of
        /// becoming NOT_OK.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NACK(uint _MachineID, byte _ApplicationID, uint _Ticket,
                                                                 UInt16 _ErrorCode)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eReturnCode = TorvoLinReturnCode.General.Default.OK;

            // The fields go in this order: family byte, ticket, error code. The array length of
            // three matches them exactly.
            Object[] rParam = new Object[3];
            Byte[] rFrame = null;

            rParam[0] = Convert.ToByte(FAMILLE_NUM);
            rParam[1] = _Ticket;
            rParam[2] = _ErrorCode;

            // Encode the Frame
            if ((eReturnCode = Encode(false, rParam, out rFrame)) == TorvoLinReturnCode.General.Default.OK)
            {
                // Queue the frame for sending
                m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, rFrame));

                // OK means the frame was queued, not that it was delivered.
                return TorvoLinReturnCode.General.Default.OK;
            }

            // On an encode failure nothing is queued and Encode's own code is returned.
            return eReturnCode;
        }
    }
}
