/*
 * Decodes incoming timeline notification frames and republishes them to subscribers through two
 * static events. DataReceived picks a payload layout from the frame's command value, asks the
 * inherited Decode to fill a parameter array, and raises the success event with that array plus
 * the sender, timestamp and ticket details. A decode failure or unknown command raises the error
 * event instead, with the return code as its only parameter. Because both events are static, every
 * handler registered here receives frames from every instance, and registration is serialized
 * through this class's own lock object.
 */
using System;
using RenlaNix;
using Log;
using CIpRemoteCom;

namespace CAVSP
{
    [Serializable]
    public class MulticamTimelineNotify : AVSPEncoder
    {
        public const byte FAMILLE_NUM = 0x8A;

        // Reply Type
        public const byte CMD_NOTIFY_OK = 0;
        public const byte CMD_NOTIFY_NOK = 1;
        public const byte CMD_NOTIFY_START_COPY = 2;
        public const byte CMD_NOTIFY_INFO_COPY = 3;
        public const byte CMD_NOTIFY_STOP_COPY = 4;
        public const byte CMD_NOTIFY_COPY_ERROR = 5;
        public const byte CMD_NOTIFY_DELETE_CLIP = 6;
        public const byte CMD_NOTIFY_COPY_ABORDED = 7;
        public const byte CMD_NOTIFY_COPY_PROCESS_CLIP = 8;
        /// <summary>
        /// Values 0 to 8 and 10 to 12 have constants; 9 has none, so a frame with command 9 reaches
        /// the default branch in DataReceived and is reported as an unknown reply type.
        /// </summary>
        public const byte CMD_NOTIFY_PRELOAD_TL_ERROR = 10;
        public const byte CMD_NOTIFY_GC_PROGRESS = 11;
        public const byte CMD_NOTIFY_PULL_TL_PROGRESS = 12;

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
                // The lock makes add and remove on the static backing field run one at a time, so
                // concurrent registrations on different threads do not lose a handler.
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

        public MulticamTimelineNotify(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }

        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eReturnCode = TorvoLinReturnCode.General.Default.OK;
            Object[] rParam = null;

            // With no success subscriber the frame is not decoded at all and the call reports
            // true, so error subscribers alone never see malformed frames.
            if (eEvent_DataReceived == null)
            {
                return true;
            }

            // Analyse the frame
            switch (_CDataBufferIn.Commande)
            {
                // OK carries a timeline notify list while NOK carries a single timeline notify
                // record; every case leads with the LSM serial number.
                case MulticamTimelineNotify.CMD_NOTIFY_OK:
                    eReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out rParam, AVSP_LsmSerialNum, AVSP_TimelineNotifyList);
                    break;
                case MulticamTimelineNotify.CMD_NOTIFY_NOK:
                    eReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out rParam, AVSP_LsmSerialNum, AVSP_TimelineNotify);
                    break;

                // Start, info, stop, error, aborted and process-clip copy notifications share one
                // layout, serial number then copy-info record, so subscribers must tell them apart
                // by the command value in the event data.
                case MulticamTimelineNotify.CMD_NOTIFY_START_COPY:
                    eReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out rParam, AVSP_LsmSerialNum, AVSP_TimelineInfoCopy);
                    break;
                case MulticamTimelineNotify.CMD_NOTIFY_INFO_COPY:
                    eReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out rParam, AVSP_LsmSerialNum, AVSP_TimelineInfoCopy);
                    break;
                case MulticamTimelineNotify.CMD_NOTIFY_STOP_COPY:
                    eReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out rParam, AVSP_LsmSerialNum, AVSP_TimelineInfoCopy);
                    break;
                case MulticamTimelineNotify.CMD_NOTIFY_COPY_ERROR:
                    eReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out rParam, AVSP_LsmSerialNum, AVSP_TimelineInfoCopy);
                    break;
                case MulticamTimelineNotify.CMD_NOTIFY_DELETE_CLIP:
                    // Delete-clip payload is serial number, a signed 16-bit value, an unsigned
                    // 32-bit value and a fixed 8-element char field, in that order.
                    eReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out rParam, AVSP_LsmSerialNum, AVSP_Int16, AVSP_UInt32, new AVSPType(AVSPEncoderType.AVSP_achar, 8));
                    break;
                case MulticamTimelineNotify.CMD_NOTIFY_COPY_ABORDED:
                    eReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out rParam, AVSP_LsmSerialNum, AVSP_TimelineInfoCopy);
                    break;
                case MulticamTimelineNotify.CMD_NOTIFY_COPY_PROCESS_CLIP:
                    eReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out rParam, AVSP_LsmSerialNum, AVSP_TimelineInfoCopy);
                    break;
                case MulticamTimelineNotify.CMD_NOTIFY_PRELOAD_TL_ERROR:
                    eReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out rParam, AVSP_LsmSerialNum, AVSP_UInt32, AVSP_Int16, AVSP_Int16);
                    break;
                case MulticamTimelineNotify.CMD_NOTIFY_GC_PROGRESS:
                    eReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out rParam, AVSP_LsmSerialNum, AVSP_TimelineGCNotify);
                    break;
                case MulticamTimelineNotify.CMD_NOTIFY_PULL_TL_PROGRESS:
                    eReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out rParam, AVSP_LsmSerialNum, AVSP_TimelinePullNotify);
                    break;

                // An unknown command leaves rParam null and sets UNKNOWN_REPLY_TYPE, which sends
                // control to the error path below.
                default:
                    eReturnCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Copying the delegate to a local before the null test means an unsubscribe on another
            // thread between the test and the call cannot leave a null delegate to invoke.
            EventHandler hDataReceived = eEvent_DataReceived;
            if ((hDataReceived != null) && (eReturnCode == TorvoLinReturnCode.General.Default.OK))
            {
                hDataReceived(this, new CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), rParam));
                return true;
            }
            else
            {
                EventHandler hDataReceivedError = eEvent_DataReceivedError;
                if (hDataReceivedError != null)
                {
                    // The decoded array is replaced, so error subscribers never see partly decoded
                    // parameters, only the return code.
                    rParam = new Object[1];
                    rParam[0] = eReturnCode;
                    hDataReceivedError(this, new CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), rParam));
                }
            }
            return false;
        }
    }
}
