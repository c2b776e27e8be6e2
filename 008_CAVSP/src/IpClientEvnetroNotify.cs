/*
 * Handles the 0x99 notification family, which covers evnetro updates and CE timeline updates and
 * deletions. Three BroadCast methods each build a three-element frame holding the family, the
 * command and an integer ID. The AVSPEncoder base encodes the frame, and it is queued on the
 * parent CAVSP with no machine or application address. On the receiving side, DataReceived masks
 * the command, decodes the single Int32 ID and raises one of two static events shared by all
 * instances. Static event subscriptions are serialized on s_ObjectLock.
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
    public class IpClientEvnetroNotify : AVSPEncoder
    {
        #region constants

        /// <summary>
        /// Famille de commandes pour les notifications des evnetro.
        /// </summary>
        public const byte FAMILLE_NUM = (byte)0x99;

        /// <summary>
        /// Evnetroupdated.
        /// </summary>
        public const byte CMD_EVNETRO_UPDATED_V1 = (byte)1;

        /// <summary>
        /// CETimelineUpdated.
        /// </summary>
        public const byte CMD_CETIMELINE_UPDATED_V1 = (byte)2;

        /// <summary>
        /// CETimelineDeleted.
        /// </summary>
        public const byte CMD_CETIMELINE_DELETED_V1 = (byte)3;

        #endregion

        #region Attributes

        #region AVSP's objects Locker

        /// <summary>
        /// Protects subscription changes to this class's static events. It is separate from the
        /// lock of the same name in other AVSP classes.
        /// </summary>
        public static object s_ObjectLock = new object();

        #endregion

        #region EventHandler

        /// <summary>
        /// Static backing delegate, so one subscriber list serves every instance. DataReceived
        /// reads it without taking the lock.
        /// </summary>
        private static event System.EventHandler eEvent_DataReceived;
        /// <summary>
        /// Adding and removing under the lock keeps concurrent subscription changes from
        /// overwriting each other.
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
        /// Error subscribers get a one-element parameter array that contains the failing return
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
        /// Receives the encoded broadcast frames through EnqueueData.
        /// </summary>
        private CAVSP m_CAVSP_Parent;

        #endregion

        #region De-/Constructors

        public IpClientEvnetroNotify(CAVSP CAVSP_Parent)
            : base (CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }

        #endregion

        #region AVSP's Event

        /// <summary>
        /// Returns true on successful delivery, or when there is no success subscriber. Returns
        /// false on a decode error or an unknown command, after raising the error event if anyone
        /// listens.
        /// </summary>
        public bool DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] parametres = null;

            // With no success subscriber, nothing is decoded and no error is reported, whatever
            // the command value.
            if (eEvent_DataReceived == null)
            {
                return true;
            }

            // The mask 0x7F clears the top bit before matching. For example, 0x81 & 0x7F = 1
            // selects the evnetro update, and 0x83 gives 3, the timeline deletion. The events
            // still carry the unmasked Commande, so subscribers comparing against these constants
            // must mask too.
            switch (_CDataBufferIn.Commande & 0x7F)
            {
                case CMD_EVNETRO_UPDATED_V1:
                    // All three commands decode a single Int32. This is the ID that the matching
                    // MakeFrame method writes at index 2.
                    eReturnCode = Decode((UInt32)0, (Byte)0, (UInt32)0, true, _CDataBufferIn, out(parametres), AVSPEncoder.AVSP_Int32);
                    break;

                case CMD_CETIMELINE_UPDATED_V1:
                    eReturnCode = Decode((UInt32)0, (Byte)0, (UInt32)0, true, _CDataBufferIn, out(parametres), AVSPEncoder.AVSP_Int32);
                    break;

                case CMD_CETIMELINE_DELETED_V1:
                    eReturnCode = Decode((UInt32)0, (Byte)0, (UInt32)0, true, _CDataBufferIn, out(parametres), AVSPEncoder.AVSP_Int32);
                    break;

                default:
                    // Any other masked value is reported as an unknown reply, for example 0x84
                    // masked to 4.
                    eReturnCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
            }

            // The delegate is copied locally so that the handler checked is the one called.
            System.EventHandler hDataReceived = eEvent_DataReceived;
            if ((hDataReceived != null) && (eReturnCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK))
            {
                hDataReceived(this, new RenlaNix.CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), parametres));
                return true;
            }
            else
            {
                // This path is taken for decode failures and unknown commands alike.
                System.EventHandler hDataReceivedError = eEvent_DataReceivedError;
                if (hDataReceivedError != null)
                {
                    // The error code replaces any partially decoded parameters.
                    parametres = new object[1];
                    parametres[0] = eReturnCode;

                    hDataReceivedError(this, new RenlaNix.CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), parametres));
                }
            }
            return false;
        }

        #endregion

        #region Public's methods

        #region server to external notification (commande broadcast)
        /// <summary>
        /// Sends an evnetro-updated notification for _ID. An Encode failure code is passed back as
        /// is. Any exception thrown while building, encoding or queuing becomes NOT_OK.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastEvnetroUpdated(int _ID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] pCmd = null;
            try
            {
                MakeFrame_CMD_EVNETRO_UPDATED_V1(out pCmd, _ID);

                byte[] pFormatedFrame = null;
                if ((eReturnCode = base.Encode(true, pCmd, out pFormatedFrame)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // The buffer is constructed without a machine or application ID, unlike the
                    // addressed acknowledgement in IpClientClipRespond.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(pFormatedFrame));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return eReturnCode;
                }
            }
            catch (System.Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Produces family, command and ID. Unlike the clip acknowledgement, there is no ticket
        /// slot, so the command sits at index 1.
        /// </summary>
        private void MakeFrame_CMD_EVNETRO_UPDATED_V1 (out object[] _rParam, int _ID)
        {
            _rParam = new object[3];

            _rParam[0] = (byte)IpClientEvnetroNotify.FAMILLE_NUM;
            _rParam[1] = (byte)IpClientEvnetroNotify.CMD_EVNETRO_UPDATED_V1;
            _rParam[2] = _ID;
        }

        /// <summary>
        /// Follows the same build, encode and enqueue steps as BroadCastEvnetroUpdated, with
        /// command 2.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastCETimelineUpdated(int _ID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] pCmd = null;
            try
            {
                MakeFrame_CMD_CETIMELINE_UPDATED_V1(out pCmd, _ID);

                byte[] pFormatedFrame = null;
                if ((eReturnCode = base.Encode(true, pCmd, out pFormatedFrame)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(pFormatedFrame));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return eReturnCode;
                }
            }
            catch (System.Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Frame layout: family 0x99, command 2, then the Int32 ID that DataReceived decodes.
        /// </summary>
        private void MakeFrame_CMD_CETIMELINE_UPDATED_V1(out object[] _rParam, int _ID)
        {
            _rParam = new object[3];

            _rParam[0] = (byte)IpClientEvnetroNotify.FAMILLE_NUM;
            _rParam[1] = (byte)IpClientEvnetroNotify.CMD_CETIMELINE_UPDATED_V1;
            _rParam[2] = _ID;
        }

        /// <summary>
        /// Follows the same flow with command 3. Encode errors are returned unchanged, and
        /// exceptions become NOT_OK.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastCETimelineDeleted(int _ID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] pCmd = null;
            try
            {
                MakeFrame_CMD_CETIMELINE_DELETED_V1(out pCmd, _ID);

                byte[] pFormatedFrame = null;
                if ((eReturnCode = base.Encode(true, pCmd, out pFormatedFrame)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(pFormatedFrame));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return eReturnCode;
                }
            }
            catch (System.Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Frame layout: family 0x99, command 3, then the ID. A receiver masking with 0x7F matches
        /// it to CMD_CETIMELINE_DELETED_V1.
        /// </summary>
        private void MakeFrame_CMD_CETIMELINE_DELETED_V1(out object[] _rParam, int _ID)
        {
            _rParam = new object[3];

            _rParam[0] = (byte)IpClientEvnetroNotify.FAMILLE_NUM;
            _rParam[1] = (byte)IpClientEvnetroNotify.CMD_CETIMELINE_DELETED_V1;
            _rParam[2] = _ID;
        }
        #endregion

        #endregion
    }
}
