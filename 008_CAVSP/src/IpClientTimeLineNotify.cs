/*
 * Encodes and decodes the timeline notification frames of message family 154 on the AVSP channel.
 * Incoming buffers enter DataReceived, which clears the top bit of the command byte, picks the
 * field layout for that command, calls the inherited Decode and then raises one of two static
 * events that every instance shares. Each outgoing notification has two public methods: one
 * addressed to a machine and application, and one built from the coded bytes alone. Both call the
 * same private MakeFrame helper to fill an object array with family, command and payload, pass it
 * to the inherited Encode and, only when that returns OK, enqueue the coded bytes on the parent
 * CAVSP object. The payload order written by each MakeFrame helper is the order DataReceived
 * decodes for the same command, so the two places must be changed together.
 */
using System;

using CAVSP;
using RenlaNix;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using General = TorvoLinReturnCode.General;

using CIpRemoteCom;
using IpdDataObject;
using IpdDataObject.Classes;

namespace CAVSP
{
    /// <summary>
    /// AVSP frames families 154
    /// </summary>
    [Serializable]
	public class IpClientTimeLineNotify : AVSPEncoder
	{
        //Family Number
        public const byte FAMILLE_NUM = 154;

        //Families Methods 
		public const byte CMD_START_MANAGING_LSM_TL_V1		= 1;
		public const byte CMD_STOP_MANAGING_LSM_TL_V1		= 2;
        
        /// <summary>
        /// Every command code in this block is matched in DataReceived against the incoming command
        /// byte with its top bit cleared (&amp; 0x7F), so a new code has to stay between 0 and 127.
        /// Two codes with the same value would give duplicate case labels, which does not compile.
        /// Each code here has one case in DataReceived and one MakeFrame helper further down.
        /// </summary>
        public const byte CMD_ELEM_INSERTED_V1              = 3;
        public const byte CMD_TIMELINE_LSM_CREATED_V1       = 4;
        public const byte CMD_TIMELINE_IP_CREATED_V1        = 5;
        public const byte CMD_TIMELINE_IP_DELETED_V1        = 6;
        public const byte CMD_TIMELINE_IP_UPDATED_V1        = 7;
        public const byte CMD_TIMELINE_IP_DESYNCHRONIZED    = 8;
        public const byte CMD_TIMELINE_IP_ERROR             = 9;
        public const byte CMD_TIMELINE_IP_END_REPLACE       = 10;
        public const byte CMD_TIMELINE_IP_INFO_COPY         = 11;
        public const byte CMD_TIMELINE_IP_CLIP_DELETED      = 12;
        public const byte CMD_TL_OPERATION_FAILED           = 13;
        public const byte CMD_TIMELINE_ELEM_UPDATED_V1		= 14;
        public const byte CMD_TIMELINE_PRELOAD_ERROR_V1		= 15;
        public const byte CMD_TIMELINE_CONVERT_PLAYLIST_DONE_V1  = 16;
        public const byte CMD_TIMELINE_UNDO_REDO_DONE_V1    = 17;
        public const byte CMD_TIMELINE_REFRESH_GUI			= 18;
        public const byte CMD_TL_MADE_ONLINE_V1			    = 19;
        public const byte CMD_TL_MADE_ONLINE_FAILLED_V1		= 20;
        public const byte CMD_NOTIFY_GC_PROGRESS			= 21;
        public const byte CMD_NOTIFY_END_MULTIPLE_COMMAND   = 22;
        public const byte CMD_E2A_PULL_DONE = 23;
        public const byte CMD_E2A_START = 24;
        public const byte CMD_E2A_SYNC_SLAVE_ASKED = 25;
        public const byte CMD_E2A_SYNC_FAILED = 26;

		//Service type for Timeline copy
		public const byte INFO_COPY_START					= 1;
		/// <summary>
		/// These codes are a separate number space from the command codes above: INFO_COPY_INFO is
		/// 2, the same value as CMD_STOP_MANAGING_LSM_TL_V1. A value from this set placed in the
		/// command slot of a frame would therefore be decoded as a different command.
		/// </summary>
		public const byte INFO_COPY_INFO					= 2;
		public const byte INFO_COPY_STOP					= 3;
		public const byte INFO_COPY_ERROR					= 4;
		public const byte INFO_COPY_PROCESS_CLIP			= 5;
		public const byte INFO_COPY_ABORDED					= 6;



		//Event received 
        public static object s_ObjectLock = new object();
        /// <summary>
        /// Backing delegate for Event_DataReceived. It is static, so its handlers receive frames
        /// decoded by any instance of this class. DataReceived reads it twice: first to decide
        /// whether to decode at all, then through a local copy to raise the success notification.
        /// </summary>
        private static event EventHandler eEvent_DataReceived;
        /// <summary>
        /// Backing delegate for Event_DataReceivedError, raised when Decode does not return OK or
        /// the command is unknown. Because DataReceived returns before decoding when
        /// eEvent_DataReceived is null, this event only fires while a success handler is also
        /// attached.
        /// </summary>
        private static event EventHandler eEvent_DataReceivedError;

        /// <summary>
        /// Parent channel object. Every coded outgoing frame is handed to it through EnqueueData,
        /// and the constructor also passes the same reference to the AVSPEncoder base.
        /// </summary>
        private CAVSP m_CAVSP_Parent;

        /// <summary>
        /// The add and remove accessors take a lock on s_ObjectLock, so two threads subscribing at
        /// once cannot lose each other's combined delegate, since += on a delegate field is a
        /// read-modify-write. Raising the event in DataReceived takes no lock and reads the field
        /// into a local instead. s_ObjectLock is public, so outside code can also hold it and delay
        /// subscriptions.
        /// </summary>
        public static event EventHandler Event_DataReceived
        {
            add
            {
                lock (s_ObjectLock) eEvent_DataReceived += value;
            }
            remove
            {
                lock (s_ObjectLock) eEvent_DataReceived -= value;
            }
        }
        
        /// <summary>
        /// Uses the same lock object as Event_DataReceived. Adds and removes on the two events are
        /// therefore serialized against each other, not only within each event.
        /// </summary>
        public static event EventHandler Event_DataReceivedError
        {
            add
            {
                lock (s_ObjectLock) eEvent_DataReceivedError += value;
            }
            remove
            {
                lock (s_ObjectLock) eEvent_DataReceivedError -= value;
            }
        }        

		//Default Constructor
		public IpClientTimeLineNotify(CAVSP CAVSP_Parent) : base(CAVSP_Parent)
		{
			// Stores the parent only for sending. Encode and Decode are called unqualified and are
			// not defined in this class, so they come from the AVSPEncoder base, which gets the
			// same parent through the base constructor call.
			m_CAVSP_Parent = CAVSP_Parent;
		}
        
		//Gestion des frames familles 154
        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {//-------------------------
            // Decodes one incoming family-154 buffer and reports it. The method returns true when
            // a success handler received the decoded values, and also when there is no success
            // handler at all. It returns false otherwise. retour starts as OK, so only a failing
            // Decode or the default branch can change it.
            TorvoLinCode retour = General.Default.OK;
            object[] lpParam = null;
            // With no success subscriber the buffer is not decoded and true is returned at once.
            // Error subscribers are not told about unknown or broken frames in this case, and the
            // switch below is skipped entirely.
            if(eEvent_DataReceived == null)
            {
                return true;//No need to decode 
            }
            
            // The top bit of the command byte is cleared before matching: 0x85 (133) and 0x05 both
            // select CMD_TIMELINE_IP_CREATED_V1 (5). The unmasked Commande value is still what
            // goes into the CEventData raised below, so handlers see the original byte.
            switch (_CDataBufferIn.Commande & 0x7F)
            {
                // CMD_START_MANAGING_LSM_TL_V1
			case CMD_START_MANAGING_LSM_TL_V1 :
				// Each case lists, in order, the field types Decode reads after the command byte,
				// and lpParam receives the decoded values as an object array in that order. The
				// three leading zeros are the same in every case. The boolean is true for commands
				// 1 to 20 and false for 21 to 26.
				retour = Decode( 0, 0, 0, true, _CDataBufferIn, out lpParam, 
					AVSP_LsmSerialNum);
				break;

                // CMD_STOP_MANAGING_LSM_TL_V1
			case CMD_STOP_MANAGING_LSM_TL_V1 :
				// Same single LsmSerialNum layout as the start command. Only the command code
				// tells a handler which of the two was received.
				retour = Decode( 0, 0, 0, true, _CDataBufferIn, out lpParam, 
					AVSP_LsmSerialNum);
				break;
            
                // CMD_ELEM_INSERTED_V1
            case CMD_ELEM_INSERTED_V1:
                // Six fields, in the order MakeFrame_CMD_ELEM_INSERTED_V1 writes them after family
                // and command: serial number, timeline number, IRQ in, element SQL id, track and
                // ticket.
                retour = Decode(0, 0, 0, true, _CDataBufferIn, out lpParam,
                    AVSP_LsmSerialNum, 
                    AVSP_UInt16, 
                    AVSP_UInt32,
                    AVSP_Int32, 
                    AVSP_UInt16, 
                    AVSP_UInt32);
                break;

                // CMD_TIMELINE_LSM_CREATED_V1
            case CMD_TIMELINE_LSM_CREATED_V1:
                // The second field is read as UInt32 and not as LsmSerialNum because
                // MakeFrame_CMD_TIMELINE_LSM_CREATED_V1 casts the int serial number to uint before
                // encoding. A handler gets a uint in lpParam[1].
                retour = Decode(0, 0, 0, true, _CDataBufferIn, out lpParam,
                    AVSP_Int16, 
                    AVSP_UInt32,
                    AVSP_Int32, 
                    AVSP_UInt32);
                break;

                // CMD_TIMELINE_IP_CREATED_V1
            case CMD_TIMELINE_IP_CREATED_V1:
                // The serial number, a 16-bit timeline number and the IP timeline id. These are
                // the three payload slots written by MakeFrame_CMD_TIMELINE_IP_CREATED_V1.
                retour = Decode(0, 0, 0, true, _CDataBufferIn, out lpParam,
                    AVSP_LsmSerialNum, 
                    AVSP_Int16, 
                    AVSP_Int32);
                break;

                // CMD_TIMELINE_IP_DELETED_V1
            case CMD_TIMELINE_IP_DELETED_V1:
                // After the id triple come a Guid and two strings, which carry the _IPTimelineName
                // and _IPTimelineVarID values in that order. How a string's length is framed is
                // decided by the AVSP_String handling in the base encoder.
                retour = Decode(0, 0, 0, true, _CDataBufferIn, out lpParam,
                    AVSP_LsmSerialNum, 
                    AVSP_Int16,
                    AVSP_Int32,
                    AVSP_Guid,
                    AVSP_String,
                    AVSP_String);
                break;

                // CMD_TIMELINE_IP_UPDATED_V1
            case CMD_TIMELINE_IP_UPDATED_V1:
                // The two UInt64 fields are the checksum values, followed by the ticket. lpParam
                // therefore holds six entries for this command.
                retour = Decode(0, 0, 0, true, _CDataBufferIn, out lpParam,
                    AVSP_LsmSerialNum, 
                    AVSP_Int16, 
                    AVSP_Int32,
                    AVSP_UInt64,
                    AVSP_UInt64,
                    AVSP_UInt32);
                break;

                // CMD_TIMELINE_IP_DESYNCHRONIZED_V1
            case CMD_TIMELINE_IP_DESYNCHRONIZED:
                // Only a TimelineStatus composite is read. No serial number or ticket travels with
                // this command, so any such data must be inside the status object.
                retour = Decode(0, 0, 0, true, _CDataBufferIn, out lpParam,
                    AVSP_TimelineStatus);
                break;

                // CMD_TIMELINE_IP_ERROR_V1
            case CMD_TIMELINE_IP_ERROR :
                // Three 16-bit fields follow the serial number: timeline number, return code and
                // error code. The ticket comes last.
                retour = Decode(0, 0, 0, true, _CDataBufferIn, out lpParam,
                    AVSP_LsmSerialNum, 
                    AVSP_UInt16,
                    AVSP_UInt16,
                    AVSP_UInt16,
                    AVSP_UInt32);
                break;

                // CMD_TIMELINE_IP_END_REPLACE_V1
            case CMD_TIMELINE_IP_END_REPLACE:
                // The string field is the replaced clip identifier passed to TimelineIPEndReplace.
                // It sits between the timeline number and the ticket.
                retour = Decode(0, 0, 0, true, _CDataBufferIn, out lpParam,
                    AVSP_LsmSerialNum, 
                    AVSP_UInt16,
                    AVSP_String,
                    AVSP_UInt32);
                break;

                // CMD_TIMELINE_IP_INFO_COPY_V1
            case CMD_TIMELINE_IP_INFO_COPY :
                // The byte after the serial number is the _Type value, and the TimelineInfoCopy
                // composite follows it, then user id and ticket.
                retour = Decode(0, 0, 0, true, _CDataBufferIn, out lpParam,
                    AVSP_LsmSerialNum, 
                    AVSP_byte, 
                    AVSP_TimelineInfoCopy,					
                    AVSP_Int32,
                    AVSP_UInt32);
                break;

                // CMD_TIMELINE_IP_CLIP_DELETED
            case CMD_TIMELINE_IP_CLIP_DELETED :
                // The clip id is read as a fixed array of 8 chars. This matches the sender, which
                // always puts exactly the first 8 characters of the id string into that slot.
                retour = Decode(0, 0, 0, true, _CDataBufferIn, out lpParam,
                    AVSP_LsmSerialNum, 
                    new AVSPType(AVSPEncoder.AVSPEncoderType.AVSP_achar, 8));
                break;

                // CMD_TIMELINE_OPERATION_FAILED
            case CMD_TL_OPERATION_FAILED:
                // Eight fields, matching MakeFrame_CMD_TL_OPERATION_FAILED from the timeline id
                // onward. No LsmSerialNum is sent for this command; the timeline is identified by
                // the leading Int32.
                retour = Decode(0, 0, 0, true, _CDataBufferIn, out lpParam,
                    AVSP_Int32,
                    AVSP_IpNumOpDB, 
                    AVSP_byte, 
                    AVSP_Int32, 
                    AVSP_UInt32, 
                    AVSP_UInt16, 
                    AVSP_Int32, 
                    AVSP_Int32);
                break;

                // CMD_TIMELINE_ELEM_UPDATED_V1
            case CMD_TIMELINE_ELEM_UPDATED_V1:
                // TimelineNotify is decoded as one composite field between the serial number and
                // the ticket, so lpParam has three entries.
                retour = Decode(0, 0, 0, true, _CDataBufferIn, out lpParam,
                    AVSP_LsmSerialNum, 
                    AVSP_TimelineNotify, 
                    AVSP_UInt32);
                break;

                // CMD_TIMELINE_PRELOAD_ERROR_V1
            case CMD_TIMELINE_PRELOAD_ERROR_V1:
                // Serial number, 16-bit timeline number, a 32-bit error code and the ticket, the
                // same order TimelinePreloadError sends them.
                retour = Decode(0, 0, 0, true, _CDataBufferIn, out lpParam,
                    AVSP_LsmSerialNum, 
                    AVSP_Int16, 
                    AVSP_Int32, 
                    AVSP_UInt32);
                break;

                // CMD_TIMELINE_CONVERT_PLAYLIST_DONE_V1
            case CMD_TIMELINE_CONVERT_PLAYLIST_DONE_V1:
                // Source and destination serial numbers travel as plain Int32 values and not as
                // LsmSerialNum. Playlist and timeline numbers follow as Int16, then user id and
                // ticket.
                retour = Decode(0, 0, 0, true, _CDataBufferIn, out lpParam,
                    AVSP_Int32,
                    AVSP_Int32,
                    AVSP_Int16,
                    AVSP_Int16,
                    AVSP_Int32, 
                    AVSP_UInt32);
                break;

                // CMD_TIMELINE_UNDO_REDO_DONE_V1
            case CMD_TIMELINE_UNDO_REDO_DONE_V1:
                // The byte field is the undo flag, produced by Convert.ToByte in the sender: 1
                // when the operation was an undo, 0 otherwise.
                retour = Decode(0, 0, 0, true, _CDataBufferIn, out lpParam,
                    AVSP_LsmSerialNum, 
                    AVSP_Int16, 
                    AVSP_byte, 
                    AVSP_UInt32);
                break;

                // CMD_TIMELINE_REFRESH_GUI
            case CMD_TIMELINE_REFRESH_GUI:
                // Two UInt32 fields follow the timeline number: the merged IRQ value first, then
                // the ticket.
                retour = Decode(0, 0, 0, true, _CDataBufferIn, out lpParam,
                    AVSP_LsmSerialNum, 
                    AVSP_Int16, 
                    AVSP_UInt32, 
                    AVSP_UInt32);
                break;

            // The new and the old timeline ids, then the ticket. There is no serial number and no
            // addressing data in the payload.
            case CMD_TL_MADE_ONLINE_V1:
                retour = Decode(0, 0, 0, true, _CDataBufferIn, out lpParam,
                    AVSP_Int32,
                    AVSP_Int32, 
                    AVSP_UInt32);
                break;

            // The field order is error code, ticket, timeline id. This differs from most commands
            // here, where the ticket is last.
            case CMD_TL_MADE_ONLINE_FAILLED_V1:
                retour = Decode(0, 0, 0, true, _CDataBufferIn, out lpParam,
                    AVSP_Int32,
                    AVSP_UInt32, 
                    AVSP_Int32);
                break;

            case CMD_NOTIFY_GC_PROGRESS :
                // Carries only the serial number and a TimelineGCNotify composite, so progress
                // details live inside that object.
                retour = Decode(0, 0, 0, false, _CDataBufferIn, out lpParam,
                    AVSP_LsmSerialNum,
                    AVSP_TimelineGCNotify);
                break;

            case CMD_NOTIFY_END_MULTIPLE_COMMAND :
                // Only a ticket is read. It is the same value EndMultipleCommand or
                // BroadcastEndMultipleCommand sends, letting a handler match it against an earlier
                // request.
                retour = Decode(0, 0, 0, false, _CDataBufferIn, out lpParam,
                    AVSP_UInt32);
                break;

            case CMD_E2A_PULL_DONE:
                // Two pairs of timeline number and serial number: the first pair for the local
                // timeline, the second for the master one, in the order E2APullDone writes them.
                retour = Decode(0, 0, 0, false, _CDataBufferIn, out lpParam,
                    AVSP_Int16,
                    AVSP_Int32,
                    AVSP_Int16,
                    AVSP_Int32);
                break;

            case CMD_E2A_START:
                // The serial number comes before the timeline number here, the reverse of the
                // pull-done pairs above.
                retour = Decode(0, 0, 0, false, _CDataBufferIn, out lpParam,
                    AVSP_Int32,
                    AVSP_Int16);
                break;

            case CMD_E2A_SYNC_SLAVE_ASKED:
                // A single serial number, the whole payload of E2ASyncSlave.
                retour = Decode(0, 0, 0, false, _CDataBufferIn, out lpParam,
                    AVSP_Int32);
                break;

            case CMD_E2A_SYNC_FAILED:
                // The serial number, then a 16-bit error code.
                retour = Decode(0, 0, 0, false, _CDataBufferIn, out lpParam,
                    AVSP_Int32,
                    AVSP_UInt16);
                break;

            default:
                // An unknown command does not throw. retour becomes UNKNOWN_REPLY_TYPE and lpParam
                // stays null, so the frame takes the error path below.
                retour = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                break;
            }//switch(commande)

            // Both delegates are copied to locals once. A handler removed on another thread
            // between the test and the call then cannot leave a null field to be invoked.
            EventHandler dataReceived = eEvent_DataReceived;
            EventHandler dataReceivedError = eEvent_DataReceivedError;
            // Success needs both a handler and an OK decode. The event data wraps a two-element
            // array: a CMsgInfo built from the buffer's machine, application, time stamp and
            // ticket data, and the decoded lpParam array.
            if ((dataReceived != null) && (retour == General.Default.OK))
            {
                dataReceived(this, new CEventData(_CDataBufferIn.Commande, new object[] { new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), lpParam }));
                return true;
            }
            else if(dataReceivedError != null)
            {
                // On failure the decoded values are replaced by a one-element array holding the
                // return code. An error handler finds it at index 0 of the second element, for
                // example UNKNOWN_REPLY_TYPE for a command byte of 30.
                lpParam = new object[] { retour };
                dataReceivedError(this, new CEventData(_CDataBufferIn.Commande, new object[] { new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp,_CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), lpParam }));
            }//if(eEvent_DataReceivedError != null)

            // Reached when an error handler ran, and also when neither local delegate was set at
            // this point. Both cases return false.
            return false;
        }//DataReceived()

        /*************************************************************
         *  Start Managing Lsm
         *************************************************************/
        public TorvoLinCode StartManagingLsm(uint _MachineID,
            byte _ApplicationID,
           LsmSerialNum _LsmSerialNum)
        {//-------------------------
            // Sends the start-managing notification for one LSM serial number to one machine and
            // application. The frame is built, encoded and only then enqueued. A non-OK Encode
            // result is returned unchanged with nothing enqueued, and any exception from the three
            // steps becomes NOT_OK.
            TorvoLinCode retour = General.Default.OK;
            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_START_MANAGING_LSM_TL_V1(
                    out lpFrame,
                    _LsmSerialNum);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                        _ApplicationID,
                        lpCodedFrame));
                    // OK is returned as soon as EnqueueData returns without throwing. No reply
                    // from the receiver is awaited here.
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch (System.Exception)
            {//catch
                // The exception itself is dropped, so the caller cannot tell whether building,
                // encoding or enqueueing failed.
                return General.Default.NOT_OK;
            }//catch
        }//StartManagingLsm()
        /// <summary>
        /// Same frame as StartManagingLsm, but the CDataBufferOut is made from the coded bytes
        /// alone, with no machine or application id. The result codes follow the same three
        /// outcomes: OK after enqueue, the Encode code, or NOT_OK on an exception.
        /// </summary>
        public TorvoLinCode BroadcastStartManagingLsm(
           LsmSerialNum _LsmSerialNum)
        {//-------------------------
            TorvoLinCode retour = General.Default.OK;
            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_START_MANAGING_LSM_TL_V1(
                    out lpFrame,
                    _LsmSerialNum);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch (System.Exception)
            {//catch
                return General.Default.NOT_OK;
            }//catch
        }//BroadcastStartManagingLsm()
        /// <summary>
        /// Fills three slots: family 154 at index 0, command 1 at index 1, the serial number at
        /// index 2. Encode works from this array, and DataReceived expects exactly one LsmSerialNum
        /// after the command for code 1.
        /// </summary>
        private void MakeFrame_CMD_START_MANAGING_LSM_TL_V1(out object[] _rParam,
            LsmSerialNum _LsmSerialNum)
        {//-------------------------
            _rParam = new object[3];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_START_MANAGING_LSM_TL_V1;
            _rParam[2] = _LsmSerialNum;

        }//MakeFrame_CMD_START_MANAGING_LSM()

        /*************************************************************
         *  Stop Managing Lsm
         *************************************************************/
        public TorvoLinCode StopManagingLsm(uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LsmSerialNum)
        {//-------------------------
            // Mirror of StartManagingLsm for command 2. Only the MakeFrame helper differs, so a
            // receiver tells the two apart by the command code alone.
            TorvoLinCode retour = General.Default.OK;
            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_STOP_MANAGING_LSM_TL_V1(
                    out lpFrame,
                    _LsmSerialNum);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                        _ApplicationID,
                        lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch (System.Exception)
            {//catch
                return General.Default.NOT_OK;
            }//catch
        }//StopManagingLsm()
        /// <summary>
        /// The unaddressed form of StopManagingLsm. The coded bytes are identical to the addressed
        /// form; only the CDataBufferOut constructor used differs.
        /// </summary>
        public TorvoLinCode BroadcastStopManagingLsm(
            LsmSerialNum _LsmSerialNum)
        {//-------------------------
            TorvoLinCode retour = General.Default.OK;
            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_STOP_MANAGING_LSM_TL_V1(
                    out lpFrame,
                    _LsmSerialNum);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch (System.Exception)
            {//catch
                return General.Default.NOT_OK;
            }//catch
        }//BroadcastStopManagingLsm()
        /// <summary>
        /// Three slots, like the start frame, with command 2 in index 1. Keeping both layouts
        /// identical is what lets DataReceived decode both with the same single-field list.
        /// </summary>
        private void MakeFrame_CMD_STOP_MANAGING_LSM_TL_V1(out object[] _rParam,
            LsmSerialNum _LsmSerialNum)
        {//-------------------------
            _rParam = new object[3];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_STOP_MANAGING_LSM_TL_V1;
            _rParam[2] = _LsmSerialNum;
        }//MakeFrame_CMD_STOP_MANAGING_LSM()


        /*************************************************************
         *  Add CMD_ELEM_INSERTED_V1 IRQ[4]
         *************************************************************/
        public TorvoLinCode ElemInserted(uint _MachineID, 
            byte _ApplicationID,
            LsmSerialNum _LSMSerialNumber,
            ushort _LSMTimelineNum,
			uint _IRQIn,
            int _IPElemSQLID,
            ushort _Track,
            uint _ticket)
        {
            // Reports an inserted element to one machine and application. The six payload values
            // go into MakeFrame_CMD_ELEM_INSERTED_V1 in the same order DataReceived decodes them
            // for command 3.
            TorvoLinCode retour = General.Default.OK;

            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_ELEM_INSERTED_V1(
                    out lpFrame,
                    _LSMSerialNumber,
                    _LSMTimelineNum,
                    _IRQIn,
                    _IPElemSQLID,
                    _Track,
                    _ticket);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                        _ApplicationID,
                        lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch
            {//catch
                // The bare catch also traps non-CLS exceptions. Every failure is reported as the
                // same NOT_OK code.
                return General.Default.NOT_OK;;
            }//catch
        }//ElemInserted()

        /*************************************************************
         *  Add CMD_ELEM_INSERTED IRQ[4]
         *************************************************************/
        public TorvoLinCode BroadcastElemInserted(
            LsmSerialNum _LSMSerialNumber,
            ushort _LSMTimelineNum,
			uint _IRQIn,
            int _IPElemSQLID,
            ushort _Track,
            uint _ticket)
        {
            // Unaddressed form of ElemInserted. The payload is built by the same helper, so a
            // change there affects both methods at once.
            TorvoLinCode retour = General.Default.OK;

            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_ELEM_INSERTED_V1(
                    out lpFrame,
                    _LSMSerialNumber,
                    _LSMTimelineNum,
                    _IRQIn,
                    _IPElemSQLID,
                    _Track,
                    _ticket);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch
            {//catch
                return General.Default.NOT_OK;;
            }//catch
        }//BroadcastElemInserted()

        /// <summary>
        /// Eight slots: family, command 3, then the six values boxed with their parameter types.
        /// _LSMTimelineNum and _Track are boxed as ushort, _IRQIn and _ticket as uint and
        /// _IPElemSQLID as int. These line up with the UInt16, UInt32 and Int32 entries decoded for
        /// this command.
        /// </summary>
        private void MakeFrame_CMD_ELEM_INSERTED_V1(out object[] _rParam,
            LsmSerialNum _LSMSerialNumber,
            ushort _LSMTimelineNum,
			uint _IRQIn,
            int _IPElemSQLID,
            ushort _Track,
            uint _ticket)
        {//-------------------------
            _rParam = new object[8];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ELEM_INSERTED_V1;
            _rParam[2] = _LSMSerialNumber;
            _rParam[3] = _LSMTimelineNum;
            _rParam[4] = _IRQIn;
            _rParam[5] = _IPElemSQLID;
            _rParam[6] = _Track;
            _rParam[7] = _ticket;

        }//MakeFrame_CMD_ELEM_INSERTED()


        /*************************************************************
         *  Add CMD_TIMELINE_LSM_CREATED_V1 
         *************************************************************/
        public TorvoLinCode TimelineLSMCreated(uint _MachineID,
            byte _ApplicationID,
            ushort _LSMTimelineNum,
            int _LSMSerialNum,
            int _userID,
            uint _Ticket)
        {
            // Reports a created LSM timeline to one machine and application. The serial number is
            // passed as int, unlike most methods here, and the helper converts it before encoding.
            TorvoLinCode retour = General.Default.OK;

            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_TIMELINE_LSM_CREATED_V1(
                    out lpFrame,
                    _LSMTimelineNum,
                    _LSMSerialNum,
                    _userID,
                    _Ticket);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                        _ApplicationID,
                        lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch
            {//catch
                return General.Default.NOT_OK;;
            }//catch
        }//TimelineLSMCreated()

        /*************************************************************
         *  Add CMD_TIMELINE_LSM_CREATED_V1 
         *************************************************************/
        public TorvoLinCode BroadcastTimelineLSMCreated(
            ushort _LSMTimelineNum,
            int _LSMSerialNum,
            int _userID,
            uint _Ticket)
        {
            // Unaddressed form of TimelineLSMCreated, with the same int-to-uint conversion of the
            // serial number done in the shared helper.
            TorvoLinCode retour = General.Default.OK;

            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_TIMELINE_LSM_CREATED_V1(
                    out lpFrame,
                    _LSMTimelineNum,
                    _LSMSerialNum,
                    _userID,
                    _Ticket);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch
            {//catch
                return General.Default.NOT_OK;;
            }//catch
        }//BroadcastTimelineLSMCreated()


        /// <summary>
        /// Six slots: family, command 4, timeline number, serial number, user id and ticket.
        /// </summary>
        private void MakeFrame_CMD_TIMELINE_LSM_CREATED_V1(out object[] _rParam,
            ushort _LSMTimelineNum,
            int _LSMSerialNum,
            int _userID, 
            uint _Ticket)
        {//-------------------------
            _rParam = new object[6];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_TIMELINE_LSM_CREATED_V1;
            _rParam[2] = _LSMTimelineNum;
            // The int serial number is cast to uint, so in an unchecked context -1 becomes
            // 4294967295. The receiver decodes this slot as UInt32 and sees the unsigned value.
            _rParam[3] = (uint)_LSMSerialNum;
            _rParam[4] = _userID;
            _rParam[5] = _Ticket;

        }//MakeFrame_CMD_TIMELINE_LSM_CREATED_V1()


		/*************************************************************
		*  Add CMD_TIMELINE_IP_CREATED_V1
		*************************************************************/
		public TorvoLinCode TimelineIPCreated(uint _MachineID, 
            byte _ApplicationID,
            LsmSerialNum _LSMSerialNumber,
            ushort _LSMTimelineNum,
            int _IPTimelineID)
		{
			// Reports a created IP timeline to one machine and application. The IP timeline id is
			// the last payload value and no ticket is sent for this command.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_IP_CREATED_V1(
					out lpFrame,
                    _LSMSerialNumber,
                    _LSMTimelineNum,
					_IPTimelineID);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
						_ApplicationID,
						lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//TimelineIPCreated()

		/*************************************************************
		*  Add CMD_TIMELINE_IP_CREATED_V1
		*************************************************************/
		public TorvoLinCode BroadcastTimelineIPCreated(
            LsmSerialNum _LSMSerialNumber,
            ushort _LSMTimelineNum,
            int _IPTimelineID)
		{
			// Unaddressed form of TimelineIPCreated. It takes the same three payload values
			// without machine and application ids.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_IP_CREATED_V1(
					out lpFrame,
                    _LSMSerialNumber,
                    _LSMTimelineNum,
                    _IPTimelineID);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//BroadcastTimelineIPCreated()


		/// <summary>
		/// Five slots: family, command 5, LsmSerialNum, timeline number and IP timeline id, in the
		/// order DataReceived reads them.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_IP_CREATED_V1(out object[] _rParam,
            LsmSerialNum _LSMSerialNumber,
            ushort _LSMTimelineNum,
            int _IPTimelineID)
		{//-------------------------
			_rParam = new object[5];
			_rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_TIMELINE_IP_CREATED_V1;
            _rParam[2] = _LSMSerialNumber;
            _rParam[3] = _LSMTimelineNum;
            _rParam[4] = _IPTimelineID;

		}//MakeFrame_CMD_TIMELINE_IP_CREATED_V1()


		/*************************************************************
		*  Add CMD_TIMELINE_IP_DELETED_V1
		*************************************************************/
		public TorvoLinCode TimelineIPDeleted(uint _MachineID, 
            byte _ApplicationID,
            LsmSerialNum _LSMSerialNumber,
            ushort _LSMTimelineNum,
            int _IPTimelineID,
			System.Guid _IPTimelineGuid,
			string _IPTimelineName,
			string _IPTimelineVarID)
		{
			// Reports a deleted IP timeline with its Guid, name and the _IPTimelineVarID string.
			// The strings are stored as given; how Encode treats an empty or null string is
			// decided inside Encode, and an exception there becomes NOT_OK.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_IP_DELETED_V1(
					out lpFrame,
                    _LSMSerialNumber,
                    _LSMTimelineNum,
					_IPTimelineID,
					_IPTimelineGuid,
					_IPTimelineName,
					_IPTimelineVarID);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
						_ApplicationID,
						lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//TimelineIPDeleted()

		/*************************************************************
		*  Add CMD_TIMELINE_IP_DELETED_V1
		*************************************************************/
		public TorvoLinCode BroadcastTimelineIPDeleted(
            LsmSerialNum _LSMSerialNumber,
            ushort _LSMTimelineNum,
            int _IPTimelineID,
			System.Guid _IPTimelineGuid,
			string _IPTimelineName,
			string _IPTimelineVarID)
		{
			// Unaddressed form of TimelineIPDeleted. It carries the same six payload values.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_IP_DELETED_V1(
					out lpFrame,
                    _LSMSerialNumber,
                    _LSMTimelineNum,
					_IPTimelineID,
					_IPTimelineGuid,
					_IPTimelineName,
					_IPTimelineVarID);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//BroadcastTimelineIPDeleted()


		/// <summary>
		/// Eight slots ending with the Guid and two strings. The Guid is boxed as System.Guid,
		/// matching the AVSP_Guid entry DataReceived decodes for command 6.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_IP_DELETED_V1(out object[] _rParam,
            LsmSerialNum _LSMSerialNumber,
            ushort _LSMTimelineNum,
            int _IPTimelineID,
			System.Guid _IPTimelineGuid,
			string _IPTimelineName,
			string _IPTimelineVarID)
		{//-------------------------
			_rParam = new object[8];
			_rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_TIMELINE_IP_DELETED_V1;
            _rParam[2] = _LSMSerialNumber;
            _rParam[3] = _LSMTimelineNum;
            _rParam[4] = _IPTimelineID;
			_rParam[5] = _IPTimelineGuid;
			_rParam[6] = _IPTimelineName;
			_rParam[7] = _IPTimelineVarID;

		}//MakeFrame_CMD_TIMELINE_IP_DELETED_V1()


		/*************************************************************
		*  Add CMD_TIMELINE_IP_UPDATED_V1
		*************************************************************/
		public TorvoLinCode TimelineIPUpdated(uint _MachineID, 
            byte _ApplicationID,
            LsmSerialNum _LSMSerialNumber,
            ushort _LSMTimelineNum,
            int _IPTimelineID,
			ulong _CheckSumXT, 
            ulong _CheckSumDiff, 
            uint _ticket)
		{
			// Reports an updated IP timeline together with two 64-bit checksums and a ticket, sent
			// to one machine and application.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_IP_UPDATED_V1(
					out lpFrame,
                    _LSMSerialNumber,
                    _LSMTimelineNum,
                    _IPTimelineID,
					_CheckSumXT, 
                    _CheckSumDiff, 
                    _ticket);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
						_ApplicationID,
						lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//TimelineIPUpdated()
		
		/*************************************************************
		*  Add CMD_TIMELINE_IP_UPDATED_V1
		*************************************************************/
		public TorvoLinCode BroadcastTimelineIPUpdated(
            LsmSerialNum _LSMSerialNumber,
            ushort _LSMTimelineNum,
            int _IPTimelineID,
			ulong _CheckSumXT, 
            ulong _CheckSumDiff, 
            uint _ticket)
		{
			// Unaddressed form of TimelineIPUpdated. The checksum values are passed through
			// unchanged.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_IP_UPDATED_V1(
					out lpFrame,
                    _LSMSerialNumber,
                    _LSMTimelineNum,
                    _IPTimelineID,
					_CheckSumXT, 
                    _CheckSumDiff, 
                    _ticket);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//BroadcastTimelineIPUpdated()
		
		
		/// <summary>
		/// Eight slots. The checksums are boxed as ulong, matching the two UInt64 fields decoded
		/// for command 7, and the ticket goes last.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_IP_UPDATED_V1(out object[] _rParam,
            LsmSerialNum _LSMSerialNumber,
            ushort _LSMTimelineNum,
            int _IPTimelineID,
			ulong _CheckSumXT, 
            ulong _CheckSumDiff, 
            uint _ticket)
		{//-------------------------
			_rParam = new object[8];
			_rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_TIMELINE_IP_UPDATED_V1;
            _rParam[2] = _LSMSerialNumber;
            _rParam[3] = _LSMTimelineNum;
            _rParam[4] = _IPTimelineID;
			_rParam[5] = _CheckSumXT;
			_rParam[6] = _CheckSumDiff;
			_rParam[7] = _ticket;

		}//MakeFrame_CMD_TIMELINE_IP_UPDATED_V1()


		/*************************************************************
		*  Add CMD_TIMELINE_IP_DESYNCHRONIZED_V1
		*************************************************************/
		public TorvoLinCode TimelineIPDesynchronized(uint _MachineID, 
            byte _ApplicationID,
			TimelineStatus _timelineStatus)
		{
			// Sends a TimelineStatus object to one machine and application. The whole payload is
			// that one object, so all the information a receiver needs must be carried inside it.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_IP_DESYNCHRONIZED(
					out lpFrame,
					_timelineStatus);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
						_ApplicationID,
						lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//TimelineIPDesynchronized()
		
		/*************************************************************
		*  Add CMD_TIMELINE_IP_DESYNCHRONIZED_V1
		*************************************************************/
		public TorvoLinCode BroadcastTimelineIPDesynchro(
			TimelineStatus _timelineStatus)
		{
			// Unaddressed form of TimelineIPDesynchronized. The name is shortened, but the frame
			// is the same command 8.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_IP_DESYNCHRONIZED(
					out lpFrame,
					_timelineStatus);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//BroadcastTimelineIPDesynchro()

		/// <summary>
		/// Stores family, command 8 and the TimelineStatus object. Addressing is not part of the
		/// frame; it lives only in the CDataBufferOut built by the caller.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_IP_DESYNCHRONIZED(out object[] _rParam,
			TimelineStatus _timelineStatus)
		{//-------------------------
			_rParam = new object[4];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_TIMELINE_IP_DESYNCHRONIZED;
			_rParam[2] = _timelineStatus;
		}//MakeFrame_CMD_TIMELINE_IP_DESYNCHRONIZED()

		/*************************************************************
		*  Add CMD_TIMELINE_IP_ERROR_V1
		*************************************************************/
		public TorvoLinCode TimelineIPError(uint _MachineID, 
            byte _ApplicationID,
            LsmSerialNum _LSMSerialNumber,
            ushort _LSMTimelineNum,
			ushort _returnCode,
			ushort _errorCode,
			uint _ticket)
		{
			// Reports a timeline error with a return code and an error code, both 16-bit, to one
			// machine and application.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_IP_ERROR(
					out lpFrame,
                    _LSMSerialNumber,
                    _LSMTimelineNum,
					_returnCode,
					_errorCode,
					_ticket);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
						_ApplicationID,
						lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//TimelineIPError()
		
		/*************************************************************
		*  Add CMD_TIMELINE_IP_ERROR_V1
		*************************************************************/
		public TorvoLinCode BroadcastTimelineIPError(
            LsmSerialNum _LSMSerialNumber,
            ushort _LSMTimelineNum,
			ushort _returnCode,
			ushort _errorCode,
			uint _ticket)
		{
			// Unaddressed form of TimelineIPError. The same five payload values are sent in the
			// same order.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_IP_ERROR(
					out lpFrame,
                    _LSMSerialNumber,
                    _LSMTimelineNum,
					_returnCode,
					_errorCode,
					_ticket);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//BroadcastTimelineIPError()
		
		/// <summary>
		/// Seven slots: family, command 9, serial number, timeline number, return code, error code
		/// and ticket. The three ushort values match the three UInt16 fields decoded for this
		/// command.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_IP_ERROR(out object[] _rParam,
            LsmSerialNum _LSMSerialNumber,
            ushort _LSMTimelineNum,
			ushort _returnCode,
			ushort _errorCode,
			uint _ticket)
		{//-------------------------
			_rParam = new object[7];
			_rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_TIMELINE_IP_ERROR;
            _rParam[2] = _LSMSerialNumber;
            _rParam[3] = _LSMTimelineNum;
			_rParam[4] = _returnCode;
			_rParam[5] = _errorCode;
			_rParam[6] = _ticket;

		}//MakeFrame_CMD_TIMELINE_IP_ERROR()
		

		/*************************************************************
		*  Add CMD_TIMELINE_IP_END_REPLACE_V1
		*************************************************************/
		public TorvoLinCode TimelineIPEndReplace(uint _MachineID, 
            byte _ApplicationID,
            LsmSerialNum _LSMSerialNumber,
            ushort _LSMTimelineNum,
			string _replacedClipLouthId,
			uint _ticket)
		{
			// Reports the end of a clip replacement, naming the replaced clip by its id string.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_IP_END_REPLACE(
					out lpFrame,
                    _LSMSerialNumber,
                    _LSMTimelineNum,
					_replacedClipLouthId, 
					_ticket);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
						_ApplicationID,
						lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//TimelineIPEndReplace()
		
		/*************************************************************
		*  Add CMD_TIMELINE_IP_END_REPLACE_V1
		*************************************************************/
		public TorvoLinCode BroadcastTimelineIPEndReplace(
            LsmSerialNum _LSMSerialNumber,
            ushort _LSMTimelineNum,
			string _replacedClipLouthId,
			uint _ticket)
		{
			// Unaddressed form of TimelineIPEndReplace. The clip id string is sent as a whole,
			// unlike the clip-deleted command, which cuts it to 8 chars.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_IP_END_REPLACE(
					out lpFrame,
                    _LSMSerialNumber,
                    _LSMTimelineNum,
					_replacedClipLouthId, 
					_ticket);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//BroadcastTimelineIPEndReplace()
		
		/// <summary>
		/// Six slots with the clip id stored as a string, which DataReceived reads back with
		/// AVSP_String for command 10.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_IP_END_REPLACE(out object[] _rParam,
            LsmSerialNum _LSMSerialNumber,
            ushort _LSMTimelineNum,
			string _replacedClipLouthId, 
			uint _ticket)
		{//-------------------------
			_rParam = new object[6];
			_rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_TIMELINE_IP_END_REPLACE;
            _rParam[2] = _LSMSerialNumber; 
            _rParam[3] = _LSMTimelineNum; 
			_rParam[4] = _replacedClipLouthId;
			_rParam[5] = _ticket;

		}//MakeFrame_CMD_TIMELINE_IP_END_REPLACE()


		/*************************************************************
		*  Add CMD_TIMELINE_IP_INFO_COPY_V1
		*************************************************************/
		public TorvoLinCode TimelineIPInfoCopy(uint _MachineID, 
            byte _ApplicationID,
            LsmSerialNum _LSMSerialNumber,
			byte _Type,
			TimelineInfoCopy _InfoCopy,
			int _userID,
			uint _ticket)
		{
			// Sends a timeline copy notification. _Type is a single byte and _InfoCopy is passed
			// through as an object, so its encoding depends on the base encoder's TimelineInfoCopy
			// support.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_IP_INFO_COPY(
					out lpFrame,
                    _LSMSerialNumber,
					_Type, 
					_InfoCopy,
					_userID, 
					_ticket);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
						_ApplicationID,
						lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//TimelineIPInfoCopy()
				
		/*************************************************************
		*  Add CMD_TIMELINE_IP_INFO_COPY_V1
		*************************************************************/
		public TorvoLinCode BroadcastTimelineIPInfoCopy(
            LsmSerialNum _LSMSerialNumber,
			byte _Type,
			TimelineInfoCopy _InfoCopy,
			int _userID,
			uint _ticket)
		{
			// Unaddressed form of TimelineIPInfoCopy. It takes the same type byte, copy info, user
			// id and ticket.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_IP_INFO_COPY(
					out lpFrame,
                    _LSMSerialNumber,
					_Type, 
					_InfoCopy,
					_userID, 
					_ticket);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//BroadcastTimelineIPInfoCopy()
		
		/// <summary>
		/// Seven slots: family, command 11, serial number, type byte, TimelineInfoCopy, user id and
		/// ticket.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_IP_INFO_COPY(out object[] _rParam,
            LsmSerialNum _LSMSerialNumber,
			byte _Type,
			TimelineInfoCopy _InfoCopy,
			int _userID, 
			uint _ticket)
		{//-------------------------
			_rParam = new object[7];
			_rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_TIMELINE_IP_INFO_COPY;
            _rParam[2] = _LSMSerialNumber; 
			_rParam[3] = _Type;
			_rParam[4] = _InfoCopy; 
			_rParam[5] = _userID; 
			_rParam[6] = _ticket;

		}//MakeFrame_CMD_TIMELINE_IP_INFO_COPY()


		/*************************************************************
		*  Add CMD_TIMELINE_IP_CLIP_DELETED
		*************************************************************/
		public TorvoLinCode TimelineIPClipDeleted(uint _MachineID, 
            byte _ApplicationID,
            LsmSerialNum _LSMSerialNumber,
			string _clipLouthID)
		{
			// Reports a deleted clip. Only the first 8 characters of _clipLouthID are sent; the
			// trimming happens in the helper, inside this method's try block.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_IP_CLIP_DELETED(
					out lpFrame,
                    _LSMSerialNumber,
					_clipLouthID); 

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
						_ApplicationID,
						lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//TimelineIPClipDeleted()
		
		/*************************************************************
		*  Add CMD_TIMELINE_IP_CLIP_DELETED
		*************************************************************/
		public TorvoLinCode BroadcastTimelineIPClipDeleted(
            LsmSerialNum _LSMSerialNumber,
			string _clipLouthID)
		{
			// Unaddressed form of TimelineIPClipDeleted. The same 8-character rule applies to the
			// clip id.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_IP_CLIP_DELETED(
					out lpFrame,
                    _LSMSerialNumber,
					_clipLouthID); 

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//BroadcastTimelineIPClipDeleted()
		
		/// <summary>
		/// Four slots: family, command 12, serial number and a char array.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_IP_CLIP_DELETED(out object[] _rParam,
            LsmSerialNum _LSMSerialNumber,
			string _clipLouthID)
		{//-------------------------
			_rParam = new object[4];
			_rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_TIMELINE_IP_CLIP_DELETED;
            _rParam[2] = _LSMSerialNumber;
			// ToCharArray(0, 8) copies exactly the first 8 characters, so a 12-character id is cut
			// to its first 8. A shorter id throws ArgumentOutOfRangeException and a null id throws
			// NullReferenceException; either way the calling method's catch returns NOT_OK with
			// nothing enqueued.
			_rParam[3] = _clipLouthID.ToCharArray(0, 8);

		}//MakeFrame_CMD_TIMELINE_IP_CLIP_DELETED()


		/*************************************************************
		*  Add CMD_TIMELINE_OPERATION_FAILED
		*************************************************************/
        public TorvoLinCode TLOperationFailed(uint _MachineID, 
            byte _ApplicationID,
            int _IPTimelineID,
            IpNumOpDB _IPNumOpDB, 
            byte _typeOp, 
            int _userID, 
            uint _Ticket,
	        ushort _erreurCode, 
            int _userInfo1,
            int _userInfo2)
		{
			// Reports a failed timeline operation with its type, user, ticket, error code and two
			// user info values, sent to one machine and application.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TL_OPERATION_FAILED(
					out lpFrame,
                    _IPTimelineID,
                    _IPNumOpDB,
                    _typeOp,
                    _userID,
                    _Ticket,
                    _erreurCode,
                    _userInfo1,
                    _userInfo2);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
						_ApplicationID,
						lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//TLOperationFailed()
		
		/*************************************************************
		*  Add CMD_TIMELINE_OPERATION_FAILED
		*************************************************************/
		public TorvoLinCode BroadcastTLOperationFailed(
            int _IPTimelineID,
            IpNumOpDB _IPNumOpDB, 
            byte _typeOp, 
            int _userID, 
            uint _Ticket,
	        ushort _erreurCode, 
            int _userInfo1, 
            int _userInfo2)
		{
			// Unaddressed form of TLOperationFailed. It takes the same eight payload values.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TL_OPERATION_FAILED(
					out lpFrame,
                    _IPTimelineID,
                    _IPNumOpDB,
                    _typeOp,
                    _userID,
                    _Ticket,
                    _erreurCode,
                    _userInfo1,
                    _userInfo2);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//BroadcastTLOperationFailed()
		
		/// <summary>
		/// Ten slots, the largest frame in this family: family, command 13, then eight payload
		/// values starting with the timeline id. No serial number is included.
		/// </summary>
		private void MakeFrame_CMD_TL_OPERATION_FAILED(out object[] _rParam,
            int _IPTimelineID,
            IpNumOpDB _IPNumOpDB, 
            byte _typeOp, 
            int _userID, 
            uint _Ticket,
	        ushort _erreurCode, 
            int _userInfo1, 
            int _userInfo2)
		{//-------------------------
			_rParam = new object[10];
			_rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_TL_OPERATION_FAILED;
            _rParam[2] = _IPTimelineID;
			_rParam[3] = _IPNumOpDB;
			_rParam[4] = _typeOp;
			_rParam[5] = _userID;
			_rParam[6] = _Ticket;
			_rParam[7] = _erreurCode;
			// Both user info values are cast to uint. In an unchecked context -1 becomes
			// 4294967295, while 5 stays 5.
			_rParam[8] = (uint)_userInfo1;
			_rParam[9] = (uint)_userInfo2;

		}//MakeFrame_CMD_TIMELINE_OPERATION_FAILED()


		/*************************************************************
		*  CMD_TIMELINE_ELEM_UPDATED_V1
		*************************************************************/
		public TorvoLinCode TimelineElemUpdated(uint _MachineID, 
            byte _ApplicationID,
            LsmSerialNum _LSMSerialNumber,
			TimelineNotify _timelineNotify,
			uint _ticket)
		{
			// Reports an updated timeline element, described by a TimelineNotify object, to one
			// machine and application.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_ELEM_UPDATED_V1(
					out lpFrame,
                    _LSMSerialNumber,
					_timelineNotify, 
					_ticket);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
						_ApplicationID,
						lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//TimelineElemUpdated()
		
		/*************************************************************
		*  CMD_TIMELINE_ELEM_UPDATED_V1
		*************************************************************/
		public TorvoLinCode BroadcastTimelineElemUpdated(
            LsmSerialNum _LSMSerialNumber,
			TimelineNotify _timelineNotify,
			uint _ticket)
		{
			// Unaddressed form of TimelineElemUpdated. It carries the same serial number, notify
			// object and ticket.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_ELEM_UPDATED_V1(
					out lpFrame,
                    _LSMSerialNumber,
					_timelineNotify, 
					_ticket);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//BroadcastTimelineElemUpdated()
		
		/// <summary>
		/// Five slots: family, command 14, serial number, the TimelineNotify object and the ticket.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_ELEM_UPDATED_V1(out object[] _rParam,
            LsmSerialNum _LSMSerialNumber,
			TimelineNotify _timelineNotify,
			uint _ticket)
		{//-------------------------
			_rParam = new object[5];
			_rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_TIMELINE_ELEM_UPDATED_V1;
            _rParam[2] = _LSMSerialNumber;
			_rParam[3] = _timelineNotify;
			_rParam[4] = _ticket;

		}//MakeFrame_CMD_TIMELINE_ELEM_UPDATED_V1()


		/*************************************************************
		*  CMD_TIMELINE_PRELOAD_ERROR_V1
		*************************************************************/
		public TorvoLinCode TimelinePreloadError(uint _MachineID, 
            byte _ApplicationID,
            LsmSerialNum _LSMSerialNumber,
			short _numTL,
            int _errorCode,
			uint _ticket)
		{
			// Reports a preload error for timeline _numTL with a 32-bit error code. This code is
			// wider than the 16-bit codes used by TimelineIPError.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_PRELOAD_ERROR_V1(
					out lpFrame,
                    _LSMSerialNumber,
					_numTL,
                    _errorCode,
					_ticket);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
						_ApplicationID,
						lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//TimelinePreloadError()
		
		/*************************************************************
		*  CMD_TIMELINE_PRELOAD_ERROR_V1
		*************************************************************/
		public TorvoLinCode BroadcastTimelinePreloadError(
            LsmSerialNum _LSMSerialNumber,
			short _numTL,
            int _errorCode,
			uint _ticket)
		{
			// Unaddressed form of TimelinePreloadError. The same four payload values are sent.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_PRELOAD_ERROR_V1(
					out lpFrame,
                    _LSMSerialNumber,
					_numTL,
                    _errorCode,
					_ticket);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//BroadcastTimelinePreloadError()
		
		/// <summary>
		/// Six slots: family, command 15, serial number, the short timeline number, the int error
		/// code and the ticket.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_PRELOAD_ERROR_V1(out object[] _rParam,
            LsmSerialNum _LSMSerialNumber,
			short _numTL,
            int _errorCode,
			uint _ticket)
		{//-------------------------
			_rParam = new object[6];
			_rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_TIMELINE_PRELOAD_ERROR_V1;
            _rParam[2] = _LSMSerialNumber;
			_rParam[3] = _numTL;
			_rParam[4] = _errorCode;
			_rParam[5] = _ticket;
		}//MakeFrame_CMD_TIMELINE_PRELOAD_ERROR_V1()


		/*************************************************************
		*  CMD_TIMELINE_CONVERT_PLAYLIST_DONE_V1
		*************************************************************/
		public TorvoLinCode TimelineConvertPlaylistDone(uint _MachineID, 
            byte _ApplicationID,
			int _LSMSerialNumberSource, 
            int _LSMSerialNumberDest, 
            short _numPL, 
            short _numTL,
            int _userID,
            uint _ticket)
		{
			// Reports a finished playlist conversion between a source and a destination serial
			// number. Both are passed as int rather than LsmSerialNum.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_CONVERT_PLAYLIST_DONE_V1(
					out lpFrame,
                    _LSMSerialNumberSource,
                    _LSMSerialNumberDest,
                    _numPL, 
                    _numTL,
                    _userID,
                    _ticket);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
						_ApplicationID,
						lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//TimelineConvertPlaylistDone()
		
		/*************************************************************
		*  Add CMD_TIMELINE_CONVERT_PLAYLIST_DONE_V1
		*************************************************************/
		public TorvoLinCode BroadcastTimelineConvertPlaylistDone(
			int _LSMSerialNumberSource, 
            int _LSMSerialNumberDest, 
            short _numPL, 
            short _numTL,
            int _userID,
            uint _ticket)
		{
			// Unaddressed form of TimelineConvertPlaylistDone. It takes the same six payload
			// values.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_CONVERT_PLAYLIST_DONE_V1(
					out lpFrame,
					_LSMSerialNumberSource,
					_LSMSerialNumberDest,
					_numPL, 
					_numTL, 
					_userID, 
					_ticket);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//BroadcastTimelineConvertPlaylistDone()
		
		/// <summary>
		/// Eight slots. The two serial numbers stay int here, with no cast, matching the Int32
		/// fields decoded for command 16.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_CONVERT_PLAYLIST_DONE_V1(out object[] _rParam,
			int _LSMSerialNumberSource, int _LSMSerialNumberDest, short _numPL, short _numTL, int _userID, uint _ticket)
		{//-------------------------
			_rParam = new object[8];
			_rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_TIMELINE_CONVERT_PLAYLIST_DONE_V1;
			_rParam[2] = _LSMSerialNumberSource;
			_rParam[3] = _LSMSerialNumberDest;
			_rParam[4] = _numPL; 
			_rParam[5] = _numTL; 
			_rParam[6] = _userID;
			_rParam[7] = _ticket;

		}//MakeFrame_CMD_TIMELINE_CONVERT_PLAYLIST_DONE_V1()


		/*************************************************************
		*  CMD_TIMELINE_UNDO_REDO_DONE_V1
		*************************************************************/
		public TorvoLinCode AirEditUndoRedoDone(uint _MachineID, 
            byte _ApplicationID,
            LsmSerialNum _LSMSerialNumber,
			short _numTL,
			bool _undo,
            uint _ticket)
		{
			// Reports a finished undo or redo on timeline _numTL. The bool is turned into a byte
			// in the helper before encoding.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_UNDO_REDO_DONE_V1(
					out lpFrame,
                    _LSMSerialNumber,
					_numTL,
					_undo,
                    _ticket);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
						_ApplicationID,
						lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//AirEditUndoRedoDone()
		
		/*************************************************************
		*  CMD_TIMELINE_UNDO_REDO_DONE_V1
		*************************************************************/
		public TorvoLinCode BroadcastAirEditUndoRedoDone(
            LsmSerialNum _LSMSerialNumber,
			short _numTL,
			bool _undo,
            uint _ticket)
		{
			// Unaddressed form of AirEditUndoRedoDone. The same flag conversion applies.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_UNDO_REDO_DONE_V1(
					out lpFrame,
                    _LSMSerialNumber,
					_numTL,
					_undo,
                    _ticket);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//BroadcastAirEditUndoRedoDone()
		
		/// <summary>
		/// Six slots: family, command 17, serial number, timeline number, undo flag byte and
		/// ticket.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_UNDO_REDO_DONE_V1(out object[] _rParam,
            LsmSerialNum _LSMSerialNumber,
			short _numTL,
			bool _undo,
            uint _ticket)
		{//-------------------------
			_rParam = new object[6];
			_rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_TIMELINE_UNDO_REDO_DONE_V1;
            _rParam[2] = _LSMSerialNumber;
			_rParam[3] = _numTL;
			// Convert.ToByte(true) is 1 and Convert.ToByte(false) is 0. This yields the single
			// byte DataReceived reads back with AVSP_byte.
			_rParam[4] = Convert.ToByte(_undo);
			_rParam[5] = _ticket;

		}//MakeFrame_CMD_TIMELINE_UNDO_REDO_DONE_V1()


		/*************************************************************
		*  CMD_TIMELINE_REFRESH_GUI
		*************************************************************/
		public TorvoLinCode AirEditRefreshGUI(uint _MachineID, 
            byte _ApplicationID,
            LsmSerialNum _LSMSerialNumber,
			short _numTL,
			uint _mergedIRQ,
			uint _ticket)
		{
			// Asks receivers to refresh their view of timeline _numTL. It passes a merged IRQ
			// value and a ticket, sent to one machine and application.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_REFRESH_GUI(
					out lpFrame,
                    _LSMSerialNumber,
					_numTL,
					_mergedIRQ,
					_ticket);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
						_ApplicationID,
						lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//AirEditRefreshGUI()
		
		/*************************************************************
		*  CMD_TIMELINE_REFRESH_GUI
		*************************************************************/
		public TorvoLinCode BroadcastAirEditRefreshGUI(
            LsmSerialNum _LSMSerialNumber,
			short _numTL,
			uint _mergedIRQ,
			uint _ticket)
		{
			// Unaddressed form of AirEditRefreshGUI. It carries the same payload.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TIMELINE_REFRESH_GUI(
					out lpFrame,
                    _LSMSerialNumber,
					_numTL,
					_mergedIRQ,
					_ticket);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//BroadcastAirEditRefreshGUI()
		
		/// <summary>
		/// Six slots: family, command 18, serial number, timeline number, merged IRQ and ticket.
		/// The two uint values match the two UInt32 fields decoded for this command.
		/// </summary>
		private void MakeFrame_CMD_TIMELINE_REFRESH_GUI(out object[] _rParam,
            LsmSerialNum _LSMSerialNumber,
			short _numTL,
			uint _mergedIRQ,
			uint _ticket)
		{//-------------------------
			_rParam = new object[6];
			_rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_TIMELINE_REFRESH_GUI;
            _rParam[2] = _LSMSerialNumber;
			_rParam[3] = _numTL; 
			_rParam[4] = _mergedIRQ;
			_rParam[5] = _ticket;

		}//MakeFrame_CMD_TIMELINE_REFRESH_GUI()

		
        /*************************************************************
         *  Add CMD_TL_MADE_ONLINE_V1
         *************************************************************/
        public TorvoLinCode TLMadeOnline(uint _MachineID, 
            byte _ApplicationID,
            int _IPTimelineID, 
            int _IPOldTimelineID,
            uint _Ticket)
		{
			// Reports that a timeline was made online, sending the new and the previous timeline
			// id plus a ticket to one machine and application.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TL_MADE_ONLINE_V1(
					out lpFrame,
                    _IPTimelineID, 
                    _IPOldTimelineID, 
                    _Ticket);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
						_ApplicationID,
						lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//TLMadeOnline()

        /*************************************************************
         *  Add CMD_TL_MADE_ONLINE_V1
         *************************************************************/
		public TorvoLinCode BroadcastTLMadeOnline(
            int _IPTimelineID,
            int _IPOldTimelineID,
            uint _Ticket)
        {
            // Unaddressed form of TLMadeOnline. It takes the same two ids and ticket.
            TorvoLinCode retour = General.Default.OK;

            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_TL_MADE_ONLINE_V1(
                    out lpFrame,
                    _IPTimelineID,
                    _IPOldTimelineID,
                    _Ticket);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch
            {//catch
                return General.Default.NOT_OK;;
            }//catch
        }//BroadcastTLMadeOnline()

		/// <summary>
		/// Five slots: family, command 19, new timeline id, old timeline id and ticket.
		/// </summary>
		private void MakeFrame_CMD_TL_MADE_ONLINE_V1(out object[] _rParam,
            int _IPTimelineID, 
            int _IPOldTimelineID,
            uint _Ticket)
		{//-------------------------
			_rParam = new object[5];
			_rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_TL_MADE_ONLINE_V1;
			_rParam[2] = _IPTimelineID; 
			_rParam[3] = _IPOldTimelineID;
            _rParam[4] = _Ticket;

		}//MakeFrame_CMD_TL_MADE_ONLINE_V1()


        /*************************************************************
         *  Add CMD_TL_MADE_ONLINE_FAILLED_V1
         *************************************************************/
        public TorvoLinCode TLMadeOnlineFailled(uint _MachineID, 
            byte _ApplicationID,
            int _ErrorCode,
            uint _Ticket, 
            int _tlID)
		{
			// Reports a failed attempt to make a timeline online. Note the parameter order: error
			// code, ticket, then timeline id.
			TorvoLinCode retour = General.Default.OK;

			object[] lpFrame = null;
			byte[] lpCodedFrame = null;
			try
			{
				//Make frame to send
				MakeFrame_CMD_TL_MADE_ONLINE_FAILLED_V1(
					out lpFrame,
                    _ErrorCode,
                    _Ticket, 
                    _tlID);

				//Encode coded frame from several parameters
				if ((retour = Encode(
					true, //Family
					lpFrame, //frame to encode required
					out lpCodedFrame //coded frame required
					)) == General.Default.OK)
				{
					//Send command coded frame
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
						_ApplicationID,
						lpCodedFrame));
					return General.Default.OK; ;
				}//if((retour = Encode(
				return retour;
			}
			catch
			{//catch
				return General.Default.NOT_OK;;
			}//catch
		}//TLMadeOnlineFailled()

        /*************************************************************
         *  Add CMD_TL_MADE_ONLINE_FAILLED_V1
         *************************************************************/
        public TorvoLinCode BroadcastTLMadeOnlineFailled(
            int _ErrorCode,
            uint _Ticket,
            int _tlID)
        {
            // Unaddressed form of TLMadeOnlineFailled, with the same error code, ticket and
            // timeline id order.
            TorvoLinCode retour = General.Default.OK;

            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_TL_MADE_ONLINE_FAILLED_V1(
                    out lpFrame,
                    _ErrorCode,
                    _Ticket,
                    _tlID);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch
            {//catch
                return General.Default.NOT_OK;;
            }//catch
        }//BroadcastTLMadeOnlineFailled()

		/// <summary>
		/// Five slots: family, command 20, error code, ticket and timeline id. DataReceived decodes
		/// them as Int32, UInt32, Int32 in this order.
		/// </summary>
		private void MakeFrame_CMD_TL_MADE_ONLINE_FAILLED_V1(out object[] _rParam,
            int _ErrorCode,
            uint _Ticket, 
            int _tlID)
		{//-------------------------
			_rParam = new object[5];
			_rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_TL_MADE_ONLINE_FAILLED_V1;
			_rParam[2] = _ErrorCode; 
			_rParam[3] = _Ticket; 
			_rParam[4] = _tlID;
		}//MakeFrame_CMD_TL_MADE_ONLINE_FAILLED_V1()


        /*************************************************************
         *  Add CMD_NOTIFY_GC_PROGRESS
         *************************************************************/
        public TorvoLinCode NotifyGCProgress(uint _MachineID,
            byte _ApplicationID,
            LsmSerialNum _LSMSerialNumber,
            TimelineGCNotify _GCNotify)
        {
            // Sends garbage collection progress for one serial number. The progress details are
            // whatever the TimelineGCNotify object holds.
            TorvoLinCode retour = General.Default.OK;

            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_NOTIFY_GC_PROGRESS(
                    out lpFrame,
                    _LSMSerialNumber,
                    _GCNotify);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                        _ApplicationID,
                        lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch
            {//catch
                return General.Default.NOT_OK; ;
            }//catch
        }//NotifyGCProgress()

        /*************************************************************
         *  Add CMD_NOTIFY_GC_PROGRESS
         *************************************************************/
        public TorvoLinCode BroadcastNotifyGCProgress(
            LsmSerialNum _LSMSerialNumber,
            TimelineGCNotify _GCNotify)
        {
            // Unaddressed form of NotifyGCProgress. It sends the same serial number and notify
            // object.
            TorvoLinCode retour = General.Default.OK;

            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_NOTIFY_GC_PROGRESS(
                    out lpFrame,
                    _LSMSerialNumber,
                    _GCNotify);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch
            {//catch
                return General.Default.NOT_OK;;
            }//catch
        }//BroadcastNotifyGCProgress()

        /// <summary>
        /// Four slots: family, command 21, serial number and the TimelineGCNotify object.
        /// </summary>
        private void MakeFrame_CMD_NOTIFY_GC_PROGRESS(out object[] _rParam,
            LsmSerialNum _LSMSerialNumber,
            TimelineGCNotify _GCNotify)
        {//-------------------------
            _rParam = new object[4];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_NOTIFY_GC_PROGRESS;
            _rParam[2] = _LSMSerialNumber;
            _rParam[3] = _GCNotify;
        }//MakeFrame_CMD_NOTIFY_GC_PROGRESS()


        /*************************************************************
         *  Add CMD_NOTIFY_END_MULTIPLE_COMMAND
         *************************************************************/
        public TorvoLinCode EndMultipleCommand(uint _MachineID,
            byte _ApplicationID,
            uint _ticket)
        {
            // Tells one machine and application that a multi-part command identified by _ticket
            // has ended. The ticket is the only payload.
            TorvoLinCode retour = General.Default.OK;

            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_NOTIFY_END_MULTIPLE_COMMAND(
                    out lpFrame,
                    _ticket);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                        _ApplicationID,
                        lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch
            {//catch
                return General.Default.NOT_OK; ;
            }//catch
        }//EndMultipleCommand()

        /*************************************************************
         *  Add CMD_NOTIFY_END_MULTIPLE_COMMAND
         *************************************************************/
        public TorvoLinCode BroadcastEndMultipleCommand(
            uint _ticket)
        {
            // Unaddressed form of EndMultipleCommand, carrying only the ticket.
            TorvoLinCode retour = General.Default.OK;

            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_NOTIFY_END_MULTIPLE_COMMAND(
                    out lpFrame,
                    _ticket);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch
            {//catch
                return General.Default.NOT_OK;;
            }//catch
        }//BroadcastEndMultipleCommand()

        /// <summary>
        /// Three slots: family, command 22 and the ticket. This matches the single UInt32 decoded
        /// for this command.
        /// </summary>
        private void MakeFrame_CMD_NOTIFY_END_MULTIPLE_COMMAND(out object[] _rParam,
            uint _ticket)
        {//-------------------------
            _rParam = new object[3];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_NOTIFY_END_MULTIPLE_COMMAND;
            _rParam[2] = _ticket;
        }//MakeFrame_CMD_NOTIFY_END_MULTIPLE_COMMAND()


        /*************************************************************
        *  CMD_E2A_PULL_DONE
        *************************************************************/
        public TorvoLinCode E2APullDone(uint _MachineID,
            byte _ApplicationID,
            short _numTL,
            int _serialNum,
            short _numTLMaster,
            int _serialNumMaster)
        {
            // Reports a finished pull between a timeline and a master timeline, each given as a
            // timeline number and serial number pair, to one machine and application.
            TorvoLinCode retour = General.Default.OK;

            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_E2A_PULL_DONE(
                    out lpFrame,
                    _numTL,
                    _serialNum,
                    _numTLMaster,
                    _serialNumMaster);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                        _ApplicationID,
                        lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch
            {//catch
                return General.Default.NOT_OK;
            }//catch
        }//E2APullDone()
        
        /*************************************************************
         *  CMD_E2A_PULL_DONE
         *************************************************************/
        public TorvoLinCode BroadcastE2APullDone(
            short _numTL,
            int _serialNum,
            short _numTLMaster,
            int _serialNumMaster)
        {
            // Unaddressed form of E2APullDone. The pairs are sent in the same order.
            TorvoLinCode retour = General.Default.OK;

            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_E2A_PULL_DONE(
                    out lpFrame,
                    _numTL,
                    _serialNum,
                    _numTLMaster,
                    _serialNumMaster);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch
            {//catch
                return General.Default.NOT_OK;;
            }//catch
        }//BroadcastE2APullDone()

        /// <summary>
        /// Six slots: family, command 23, then the local timeline number and serial number followed
        /// by the master timeline number and serial number.
        /// </summary>
        private void MakeFrame_CMD_E2A_PULL_DONE(out object[] _rParam,
            short _numTL, 
            int _serialNum, 
            short _numTLMaster, 
            int _serialNumMaster)
        {//-------------------------
            _rParam = new object[6];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_E2A_PULL_DONE;
            _rParam[2] = _numTL;
            _rParam[3] = _serialNum;
            _rParam[4] = _numTLMaster;
            _rParam[5] = _serialNumMaster;
        }//MakeFrame_CMD_E2A_PULL_DONE()

        /*************************************************************
        *  CMD_E2A_START
        *************************************************************/
        public TorvoLinCode E2AStart(uint _MachineID,
            byte _ApplicationID,
            int _serialNum,
            short _numTL)
        {
            // Reports a start for serial number _serialNum and timeline _numTL. Note that the
            // serial number comes first, unlike the pull-done parameters.
            TorvoLinCode retour = General.Default.OK;

            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_E2A_START(
                    out lpFrame,
                    _serialNum,
                    _numTL);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                        _ApplicationID,
                        lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch
            {//catch
                return General.Default.NOT_OK;
            }//catch
        }//E2AStart()

        /*************************************************************
         *  CMD_E2A_START
         *************************************************************/
        public TorvoLinCode BroadcastE2AStart(
            int _serialNum,
            short _numTL)
        {
            // Unaddressed form of E2AStart. It keeps the same serial-number-first order.
            TorvoLinCode retour = General.Default.OK;

            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_E2A_START(
                    out lpFrame,
                     _serialNum, 
                     _numTL);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch
            {//catch
                return General.Default.NOT_OK;;
            }//catch
        }//BroadcastE2AStart()

        /// <summary>
        /// Four slots: family, command 24, serial number as int and timeline number as short.
        /// </summary>
        private void MakeFrame_CMD_E2A_START(out object[] _rParam,
            int _serialNum, 
            short _numTL)
        {//-------------------------
            _rParam = new object[4];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_E2A_START;
            _rParam[2] = _serialNum;
            _rParam[3] = _numTL;
        }//MakeFrame_CMD_E2A_START()


        /*************************************************************
        *  CMD_E2A_SYNC_SLAVE_ASKED
        *************************************************************/
        public TorvoLinCode E2ASyncSlave(uint _MachineID,
            byte _ApplicationID,
            int _serialNum)
        {
            // Sends a sync request for one serial number to one machine and application. The
            // serial number is the whole payload.
            TorvoLinCode retour = General.Default.OK;

            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_E2A_SYNC_SLAVE_ASKED(
                    out lpFrame,
                    _serialNum);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                        _ApplicationID,
                        lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch
            {//catch
                return General.Default.NOT_OK;
            }//catch
        }//E2ASyncSlave()

        /*************************************************************
         *  CMD_E2A_SYNC_SLAVE_ASKED
         *************************************************************/
        public TorvoLinCode BroadcastE2ASyncSlave(
           int _serialNum)
        {
            // Unaddressed form of E2ASyncSlave, with the same single serial number.
            TorvoLinCode retour = General.Default.OK;

            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_E2A_SYNC_SLAVE_ASKED(
                    out lpFrame,
                     _serialNum);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch
            {//catch
                return General.Default.NOT_OK ;;
            }//catch
        }//BroadcastE2ASyncSlave()

        /// <summary>
        /// Three slots: family, command 25 and the int serial number.
        /// </summary>
        private void MakeFrame_CMD_E2A_SYNC_SLAVE_ASKED(out object[] _rParam,
            int _serialNum)
        {//-------------------------
            _rParam = new object[3];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_E2A_SYNC_SLAVE_ASKED;
            _rParam[2] = _serialNum;
        }//MakeFrame_CMD_E2A_SYNC_SLAVE_ASKED()

        /*************************************************************
        *  CMD_E2A_SYNC_FAILED
        *************************************************************/
        public TorvoLinCode E2ASyncSlaveFailed(uint _MachineID,
            byte _ApplicationID,
            int _serialNum,
            ushort _errorCode)
        {
            // Reports a failed sync for one serial number with a 16-bit error code, sent to one
            // machine and application.
            TorvoLinCode retour = General.Default.OK;

            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_E2A_SYNC_FAILED(
                    out lpFrame,
                    _serialNum,
                    _errorCode);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                        _ApplicationID,
                        lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch
            {//catch
                return General.Default.NOT_OK;
            }//catch
        }//E2ASyncSlaveFailed()

        /*************************************************************
         *  CMD_E2A_SYNC_FAILED
         *************************************************************/
        public TorvoLinCode BroadcastE2ASyncSlaveFailed(
            int _serialNum,
            ushort _errorCode)
        {
            // Unaddressed form of E2ASyncSlaveFailed. It carries the same serial number and error
            // code.
            TorvoLinCode retour = General.Default.OK;

            object[] lpFrame = null;
            byte[] lpCodedFrame = null;
            try
            {
                //Make frame to send
                MakeFrame_CMD_E2A_SYNC_FAILED(
                    out lpFrame,
                     _serialNum, 
                     _errorCode);

                //Encode coded frame from several parameters
                if ((retour = Encode(
                    true, //Family
                    lpFrame, //frame to encode required
                    out lpCodedFrame //coded frame required
                    )) == General.Default.OK)
                {
                    //Send command coded frame
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(lpCodedFrame));
                    return General.Default.OK; ;
                }//if((retour = Encode(
                return retour;
            }
            catch
            {//catch
                return General.Default.NOT_OK;;
            }//catch
        }//BroadcastE2ASyncSlaveFailed()

        /// <summary>
        /// Four slots: family, command 26, the int serial number and the ushort error code. These
        /// match the Int32 and UInt16 fields decoded for the last command code in this family.
        /// </summary>
        private void MakeFrame_CMD_E2A_SYNC_FAILED(out object[] _rParam,
            int _serialNum, 
            ushort _errorCode)
        {//-------------------------
            _rParam = new object[4];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_E2A_SYNC_FAILED;
            _rParam[2] = _serialNum;
            _rParam[3] = _errorCode;
        }//MakeFrame_CMD_E2A_SYNC_FAILED()
	}//public class IpClientTimeLineNotify : AVSPEncoder
}//namespace CAVSP
