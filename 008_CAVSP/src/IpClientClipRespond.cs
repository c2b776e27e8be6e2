/*
 * Carries the clip acknowledgement command family (224) in both directions. Incoming frames go to
 * DataReceived, which decodes the acknowledgement payload and passes it to subscribers of two
 * static events, one for success and one for errors. Outgoing acknowledgements are built by
 * AckClip, encoded by the AVSPEncoder base and queued on the parent CAVSP for a specific machine
 * and application. The payload field order written by AckClip matches the order DataReceived
 * decodes.
 */
using System;
using System.Xml.Serialization;

using TorvoLinReturnCode;
using RenlaNix;
using CIpRemoteCom;
using Log;

using IpdDataObject;


namespace CAVSP
{
    [Serializable]
    public class IpClientClipRespond : AVSPEncoder
    {
        #region constants

        /// <summary>
        /// Famille de commandes.
        /// </summary>
        public const byte FAMILLE_NUM = (byte)224;

        /// <summary>
        /// Acknowledge Clip.
        /// </summary>
        public const byte CMD_ACK_CLIP_V1 = (byte)1;

        #endregion

        #region Attributes

        #region AVSP's objects Locker

        /// <summary>
        /// Guards subscription changes to both static events of this class. It is public, so
        /// outside code can lock on it as well.
        /// </summary>
        public static object s_ObjectLock = new object();

        #endregion

        #region EventHandler

        /// <summary>
        /// Static backing delegate, so every instance shares one subscriber list. DataReceived
        /// reads it directly.
        /// </summary>
        private static event System.EventHandler eEvent_DataReceived;
        /// <summary>
        /// The add and remove accessors run under the lock so that concurrent += and -= calls
        /// cannot lose a subscriber.
        /// </summary>
        public static event System.EventHandler Event_DataReceived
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

        /// <summary>
        /// Error subscribers receive a one-element parameter array that holds the failing return
        /// code.
        /// </summary>
        private static event System.EventHandler eEvent_DataReceivedError;
        public static event System.EventHandler Event_DataReceivedError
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

        #endregion

        /// <summary>
        /// Destination for encoded outgoing frames, through EnqueueData.
        /// </summary>
        private CAVSP m_CAVSP_Parent;

        #endregion

        #region De-/Constructors

        public IpClientClipRespond(CAVSP CAVSP_Parent)
            : base (CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }

        #endregion

        #region AVSP's Event

        /// <summary>
        /// Returns true when the frame was decoded and delivered, or when nobody listens for
        /// successes. Returns false on a decode failure or an unknown command.
        /// </summary>
        public bool DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] parametres = null;

            // Without a success subscriber the frame is not decoded at all, and the error event is
            // not raised either, even for an unknown command.
            if (eEvent_DataReceived == null)
            {
                return true;
            }

            // The command is compared unmasked, so only the exact value 1 matches.
            switch (_CDataBufferIn.Commande)
            {
                case CMD_ACK_CLIP_V1:
                    // Reads four payload fields in the same order that AckClip writes them at
                    // indices 3 to 6. The decoded values come back in parametres.
                    eReturnCode = Decode((UInt32)0, (Byte)0, (UInt32)0, false, _CDataBufferIn, out(parametres), AVSPEncoder.AVSP_IpNumOpDB, AVSPEncoder.AVSP_byte, AVSPEncoder.AVSP_LsmSerialNum, AVSPEncoder.AVSP_Int32);
                    break;
                    
                default:
                    eReturnCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
            }

            // The handler is copied locally so that the delegate tested is the same one invoked.
            System.EventHandler dataReceivedHandler = eEvent_DataReceived;
            if ((dataReceivedHandler != null) && (eReturnCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK))
            {
                dataReceivedHandler(this, new RenlaNix.CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), parametres));
                return true;
            }
            else
            {
                System.EventHandler dataReceivedErrorHandler = eEvent_DataReceivedError;
                if (dataReceivedErrorHandler != null)
                {
                    // The decoded parameters are replaced by the return code alone.
                    parametres = new object[1];
                    parametres[0] = eReturnCode;

                    dataReceivedErrorHandler(this, new RenlaNix.CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), parametres));
                }
            }
            return false;
        }

        #endregion

        #region Public's methods

        #region external (ClipServer to client) send command (commande requ)

        /// <summary>
        /// Builds, encodes and queues an acknowledgement. An Encode failure code is returned
        /// unchanged, and nothing is queued. There is no try/catch, so exceptions from encoding or
        /// queuing reach the caller.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AckClip(UInt32 _MachineID, Byte _ApplicationID, UInt32 _Ticket, IpNumOpDB _IPNumOpDB, Byte _OpFinished, LsmSerialNum _LsmSN, int _IPClipID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] pCmd = new object[7];
           
           // The frame layout is family, ticket, command, then the four payload fields.
           pCmd[0] = IpClientClipRespond.FAMILLE_NUM;
           pCmd[1] = _Ticket;
           pCmd[2] = (byte)(CMD_ACK_CLIP_V1);
           pCmd[3] = _IPNumOpDB;
           pCmd[4] = _OpFinished;
           pCmd[5] = _LsmSN;
           pCmd[6] = _IPClipID;

            byte[] pFormatedFrame = null;
            if ((eReturnCode = base.Encode(true, pCmd, out pFormatedFrame)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
            {
                // Addressed to the given machine and application rather than broadcast.
                m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, pFormatedFrame));
                return TorvoLinReturnCode.General.Default.OK;
            }
            else
            {
                return eReturnCode;
            }
        }

        #endregion

        #endregion
    }
}
