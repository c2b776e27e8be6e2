/*
 * Decodes reply frames for timeline queries and hands them to subscribers of two static events.
 * DataReceived picks a payload layout by command value, runs the inherited Decode, and raises the
 * success event with the decoded array and the sender, timestamp and ticket details. A frame that
 * fails to decode or has no case here raises the error event carrying only the return code, and
 * the call returns false. When nothing is subscribed to the success event, the frame is ignored
 * and true is returned.
 */
using System;
using RenlaNix;
using Log;
using CIpRemoteCom;

namespace CAVSP
{
    [Serializable]
    public class MulticamTimelineRespond : AVSPEncoder
    {
        public const byte FAMILLE_NUM = 0xCA;

        // Reply Type
        public const byte CMD_REPLY_GET_ALL_NUM_TIMELINE_V1 = 1;
        /// <summary>
        /// Only commands 1, 2, 9 and 12 have a case in DataReceived; other reply constants such as
        /// 3 or 59 fall to the default branch and are reported through the error event.
        /// </summary>
        public const byte CMD_REPLY_GET_INFO_TIMELINE_V1 = 2;
        public const byte CMD_REPLY_GET_ELEM_TIMELINE_V1 = 3;
        public const byte CMD_REPLY_CREATE_PLAYLIST_V1 = 4;
        public const byte CMD_REPLY_GET_TAG_ELEM_V1 = 5;
        public const byte CMD_REPLY_GET_ALL_TIMELINES_V1 = 9;
        public const byte CMD_REPLY_GET_NB_ELEM_TIMELINES_V1 = 12;
        public const byte CMD_REPLY_UNDO_DONE_V1 = 59;

        // Notification Type
        public enum NotificationType : byte
        {
            /// <summary>
            /// NONE_TYPE is 0 and each later member counts up by one, so ERROR is 11 and END, the
            /// last member, is 12.
            /// </summary>
            NONE_TYPE = 0,
            INSERT,
            UPDATE,
            REMOVE,
            OFFSET,
            ADD_GPI,
            REMOVE_GPI,
            UPDATE_LAST,
            CREATE_TIMELINE,
            CLEAR_TIMELINE,
            DELETE_TIMELINE,
            ERROR,
            END
        }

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

        public MulticamTimelineRespond(CAVSP CAVSP_Parent)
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
                case MulticamTimelineRespond.CMD_REPLY_GET_ALL_NUM_TIMELINE_V1:
                    // Each of the first three layouts puts a single byte ahead of the timeline
                    // structure.
                    eReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out rParam, AVSP_byte, AVSP_TimelineList);
                    break;

                case MulticamTimelineRespond.CMD_REPLY_GET_INFO_TIMELINE_V1:
                    eReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out rParam, AVSP_byte, AVSP_Timeline);
                    break;

                case MulticamTimelineRespond.CMD_REPLY_GET_ALL_TIMELINES_V1:
                    eReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out rParam, AVSP_byte, AVSP_Timelines);
                    break;

                case MulticamTimelineRespond.CMD_REPLY_GET_NB_ELEM_TIMELINES_V1:
                    // The element-count reply is a single unsigned 32-bit value with no leading
                    // byte.
                    eReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out rParam, AVSP_UInt32);
                    break;

                default:
                    eReturnCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
            }

            // The local snapshot keeps a concurrent unsubscribe, made after the null check, from
            // leaving a null delegate to call.
            EventHandler dataHandler = eEvent_DataReceived;
            if ((dataHandler != null) && (eReturnCode == TorvoLinReturnCode.General.Default.OK))
            {
                dataHandler(this, new CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), rParam));
                return true;
            }
            else
            {
                EventHandler errorHandler = eEvent_DataReceivedError;
                if (errorHandler != null)
                {
                    // Error subscribers get a one-element array holding the return code in place
                    // of any decoded data.
                    rParam = new Object[1];
                    rParam[0] = eReturnCode;
                    errorHandler(this, new CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), rParam));
                }
            }
            // False means the frame was unhandled or failed to decode, whether or not an error
            // handler ran.
            return false;
        }
    }
}
