/*
 * Encodes and decodes one family of playlist notification messages, family number 145. On the
 * sending side each public method fills an object array through a matching MakeFrame_ helper,
 * passes it to the inherited Encode and, when that returns OK, queues the frame on the parent
 * CAVSP object, either for one machine and application or as a broadcast with no target ids. On
 * the receiving side DataReceived masks the command byte, picks the field type list for that
 * command, decodes the payload and raises one of two static events. The field order each
 * MakeFrame_ helper writes must stay in step with the type list DataReceived uses for the same
 * command.
 */
#region

using System;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using IpdDataObject;

#endregion

namespace CAVSP
{
	/// <summary>
	///   Server sent notifications to clients.
	/// </summary>
	[Serializable()]
	public class IpClientPlaylistNotify : AVSPEncoder
	{
		#region Constructor/Destructor

		/// <summary>
		/// Hands the parent to the base encoder and also keeps its own reference, which every send
		/// method uses to queue finished frames. Nothing here checks for null; with a null parent,
		/// each send method's EnqueueData call would throw inside its try block and the method
		/// would return NOT_OK.
		/// </summary>
		public IpClientPlaylistNotify(CAVSP CAVSP_Parent) : base(CAVSP_Parent)
		{
			m_CAVSP_Parent = CAVSP_Parent;
		}

		#endregion

		#region Members

		#region Constants

		// AVSS Client
		public const byte FAMILLE_NUM = 145;
		/// <summary>
		/// Command codes within family 145. Each value must stay below 128, because DataReceived
		/// keeps only the low seven bits of the incoming command byte before it compares against
		/// these constants.
		/// </summary>
		public const byte CMD_START_MANAGING_LSM_V1 = 1;
		public const byte CMD_STOP_MANAGING_LSM_V1 = 2;
		public const byte CMD_PL_UPDATED_V1 = 3;
		public const byte CMD_PL_COPIED_V1 = 4;
		public const byte CMD_PL_CREATED_V1 = 5;
		public const byte CMD_PL_DELETED_V1 = 6;
		public const byte CMD_PL_ELEM_MOVED_V1 = 13;
		public const byte CMD_PL_MADE_ONLINE_V1 = 16;
		public const byte CMD_PL_ONLINE_PROGRESS_V1 = 17;
		public const byte CMD_PL_MADE_ONLINE_FAILLED_V1 = 18;
		public const byte CMD_PL_OFFLINE_CREATED_V1 = 19;
		public const byte CMD_PL_OFFLINE_UPDATED_V1 = 20;
		public const byte CMD_PL_OFFLINE_DELETED_V1 = 21;
		public const byte CMD_PL_ELEM_UPDATED_V1 = 22;
		public const byte CMD_PL_ELEM_INSERTED_V1 = 23;
		public const byte CMD_PL_OPERATION_FAILED = 24;
		public const byte CMD_PL_ELEM_DELETED_V1 = 25;
		public const byte CMD_PL_ELEM_GROUPED_V1 = 26;
		public const byte CMD_THUMBNAILDONE_V1 = 27;
		public const byte CMD_PL_MOVED_V1 = 28;
		/// <summary>
		/// Alias with the same value, 18, so either name selects the same case in DataReceived and
		/// yields the same command byte in a frame.
		/// </summary>
		public const byte CMD_PL_MAKE_ONLINE_FAILED_V1 = CMD_PL_MADE_ONLINE_FAILLED_V1;
		/// <summary>
		/// Values 29 to 32 have no case in DataReceived, so an incoming message carrying any of
		/// them ends in the default branch with UNKNOWN_REPLY_TYPE.
		/// </summary>
		public const byte CMD_PL_ELEM_UPDATED_ITERATIVE_V1 = 29;
		public const byte CMD_CLIP_PROGRESS_UPDATED_V1 = 30;
		public const byte CMD_PL_DELETED_V1_CV = 31;
		public const byte CMD_PL_ELEM_UPDATED_V2 = 32;

		#endregion

		#region Fields

		#region Threading

		/// <summary>
		/// One lock is shared by every instance because the events it guards are static. It
		/// serialises only adding and removing handlers; raising them in DataReceived does not take
		/// it.
		/// </summary>
		public static Object s_ObjectLock = new Object();

		#endregion

		#region Class Variables

		#region Events

		// new delegates to keep arguments
		public static event System.EventHandler Event_DataReceived
		{
			// Adding a handler goes through s_ObjectLock, so adds and removes on this static
			// handler list never run at the same time as one another.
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
		/// Raised instead of Event_DataReceived when decoding fails or the command is unknown; its
		/// payload holds only the return code. Like the data event, it is static, so one handler
		/// hears every instance, and the sender argument identifies which instance raised it.
		/// </summary>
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

		/// <summary>
		/// Backing delegates for the two public events. DataReceived reads them directly, and the
		/// null test on eEvent_DataReceived decides whether incoming data is decoded at all.
		/// </summary>
		private static event System.EventHandler eEvent_DataReceived;
		private static event System.EventHandler eEvent_DataReceivedError;

		#endregion

		#endregion

		#region Variables

		/// <summary>
		/// Parent whose EnqueueData receives every frame built in this class; it is set once in the
		/// constructor.
		/// </summary>
		private CAVSP m_CAVSP_Parent;

		#endregion

		#endregion

		#endregion

		#region Methods

		#region Public

		#region Reception thread.

		/// <summary>
		/// Decodes one incoming buffer and reports it through the static events. It returns true
		/// when nothing subscribes to Event_DataReceived or when the data event was raised. In
		/// every other case it returns false, including when decoding failed and the error event
		/// was raised. If only an error handler is subscribed, the early return means nothing is
		/// decoded and no event fires.
		/// </summary>
		public Boolean DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn)
		{
			// Every switch branch overwrites this value, so what reaches the event test is always
			// the Decode result or UNKNOWN_REPLY_TYPE.
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;

			// If no one registered to an event, won't do anything.
			if (eEvent_DataReceived == null)
			{
				// Skips decoding when there is no data handler, since the decoded array would have
				// nowhere to go.
				return true;
			}

            // Keeps only the low seven bits of the command. For example, 0x97 (151) becomes 0x17
            // (23) and matches CMD_PL_ELEM_INSERTED_V1. The top bit is ignored for dispatch, but
            // the event arguments later carry the unmasked Commande value.
            byte l_bCommande = (byte)(_CDataBufferIn.Commande & 0x7F);

			// Each case passes Decode the ordered field types that the matching MakeFrame_ helper
			// writes after the family and command entries. The list length is the helper's array
			// length minus two; for example, CMD_PL_MOVED_V1 has seven types against its
			// nine-element array.
			switch (l_bCommande)
			{
				case IpClientPlaylistNotify.CMD_PL_OFFLINE_CREATED_V1:

                    // One Int32, the playlist id written by MakeFrame_CMD_PL_OFFLINE_CREATED_V1.
                    eRet = this.Decode(0, 0, 0, true,
						_CDataBufferIn, out mAVSP_Data, new AVSPType[] {AVSP_Int32});
					break;

				// Start and stop share one layout, a single LsmSerialNum, so one case serves both
				// command values. Subscribers tell them apart by Commande.
				case IpClientPlaylistNotify.CMD_START_MANAGING_LSM_V1:
				case IpClientPlaylistNotify.CMD_STOP_MANAGING_LSM_V1:

                    eRet = this.Decode(0, 0, 0, true,
                        _CDataBufferIn, out mAVSP_Data, new AVSPType[] { AVSP_LsmSerialNum });
					break;

				// Updated and created share the layout Int32 playlist id then IpNumOpDB, as
				// written by both MakeFrame_CMD_PL_UPDATED_V1 and MakeFrame_CMD_PL_CREATED_V1.
				case IpClientPlaylistNotify.CMD_PL_UPDATED_V1:
				case IpClientPlaylistNotify.CMD_PL_CREATED_V1:

                    eRet = this.Decode(0, 0, 0, true,
                        _CDataBufferIn, out mAVSP_Data, new AVSPType[] { AVSP_Int32, AVSP_IpNumOpDB });
					break;

                // Five fields in the order of MakeFrame_CMD_PL_DELETED_V1: playlist id, IpNumOpDB,
                // Guid, keep-offline flag, and the playlist object. The senders switch that object
                // to binary coding before it is placed in the frame.
                case IpClientPlaylistNotify.CMD_PL_DELETED_V1:

                    eRet = this.Decode(0, 0, 0, true,
                        _CDataBufferIn, out mAVSP_Data, new AVSPType[] { AVSP_Int32, AVSP_IpNumOpDB,  AVSP_Guid, AVSP_Boolean, AVSP_PlayListIpCLIENT});
                   
					break;

				// Source id, destination id, the merge byte, then IpNumOpDB, in the order
				// MakeFrame_CMD_PL_COPIED_V1 writes them.
				case IpClientPlaylistNotify.CMD_PL_COPIED_V1:

                    eRet = this.Decode(0, 0, 0, true,
                        _CDataBufferIn, out mAVSP_Data, new AVSPType[] { AVSP_Int32, AVSP_Int32, AVSP_byte, AVSP_IpNumOpDB });
                   
					break;

				// New id, old id, ticket, then the flag saying whether the offline playlist will
				// be deleted.
				case IpClientPlaylistNotify.CMD_PL_MADE_ONLINE_V1:

                    eRet = this.Decode(0, 0, 0, true,
                        _CDataBufferIn, out mAVSP_Data, new AVSPType[] { AVSP_Int32, AVSP_Int32, AVSP_UInt32, AVSP_Boolean });
                   
					break;

				// Progress and status are single bytes here, matching the Byte parameters of
				// PLOnlineProgress. Widening either on the sending side means changing this list
				// too.
				case IpClientPlaylistNotify.CMD_PL_ONLINE_PROGRESS_V1:

                    eRet = this.Decode(0, 0, 0, true,
                        _CDataBufferIn, out mAVSP_Data, new AVSPType[] { AVSP_byte, AVSP_byte, AVSP_UInt32, AVSP_Boolean });
                
					break;

				// Error code, ticket, then playlist id. CMD_PL_MAKE_ONLINE_FAILED_V1 has the same
				// value, so it also lands here.
				case IpClientPlaylistNotify.CMD_PL_MADE_ONLINE_FAILLED_V1:

                    eRet = this.Decode(0, 0, 0, true,
                        _CDataBufferIn, out mAVSP_Data, new AVSPType[] { AVSP_Int32, AVSP_UInt32, AVSP_Int32 });
                  
					break;

				// Same single-Int32 layout as the offline-created case.
				case IpClientPlaylistNotify.CMD_PL_OFFLINE_UPDATED_V1:

                    eRet = this.Decode(0, 0, 0, true,
						_CDataBufferIn, out mAVSP_Data, new AVSPType[] {AVSP_Int32});
                    
					break;

				// Playlist id, Guid and playlist object, without the IpNumOpDB and keep-offline
				// flag that the online delete carries.
				case IpClientPlaylistNotify.CMD_PL_OFFLINE_DELETED_V1:

                    eRet = this.Decode(0, 0, 0, true,
                        _CDataBufferIn, out mAVSP_Data, new AVSPType[] { AVSP_Int32,  AVSP_Guid, AVSP_PlayListIpCLIENT });
					break;

				// Ticket comes first as UInt32, then the item id as Int32. This is the reverse of
				// the id-first order most other cases use.
				case IpClientPlaylistNotify.CMD_PL_ELEM_MOVED_V1:

                    eRet = this.Decode(0, 0, 0, true,
						_CDataBufferIn, out mAVSP_Data, new AVSPType[] {AVSP_UInt32, AVSP_Int32 });
                    
					break;
				// Seven fields: playlist id, IpNumOpDB, previous playlist number and LSM serial,
				// new playlist number and LSM serial, then the name string. The serials travel as
				// plain Int32 here, not as the LsmSerialNum type used by the start and stop
				// commands.
				case IpClientPlaylistNotify.CMD_PL_MOVED_V1:


				    eRet = this.Decode(0, 0, 0, true,
				        _CDataBufferIn, out mAVSP_Data, new AVSPType[]
				                                            {AVSP_Int32, AVSP_IpNumOpDB, AVSP_Int32, AVSP_Int32, AVSP_Int32
				                                             , AVSP_Int32, AVSP_String});
                    
				    break;
				// Element updates and thumbnail completions share the layout element id,
				// IpNumOpDB, ticket. The decoded arrays look identical, so a subscriber can only
				// tell them apart by the Commande value in the event.
				case IpClientPlaylistNotify.CMD_PL_ELEM_UPDATED_V1:
				case IpClientPlaylistNotify.CMD_THUMBNAILDONE_V1:

                    eRet = this.Decode(0, 0, 0, true,
                        _CDataBufferIn, out mAVSP_Data, new AVSPType[] { AVSP_Int32, AVSP_IpNumOpDB, AVSP_UInt32 });
                
					break;

				// Same first three fields as an element update, plus the Int32 id of the new
				// element.
				case IpClientPlaylistNotify.CMD_PL_ELEM_INSERTED_V1:

                    eRet = this.Decode(0, 0, 0, true,
                        _CDataBufferIn, out mAVSP_Data, new AVSPType[] { AVSP_Int32, AVSP_IpNumOpDB, AVSP_UInt32, AVSP_Int32 });

					break;

				// Ends with a UInt16 error code, matching the UInt16 parameter of
				// PLOperationFailed.
				case IpClientPlaylistNotify.CMD_PL_OPERATION_FAILED:

                    eRet = this.Decode(0, 0, 0, true,
                        _CDataBufferIn, out mAVSP_Data, new AVSPType[] { AVSP_Int32, AVSP_IpNumOpDB, AVSP_UInt32, AVSP_UInt16 });
                  
					break;

				// The ticket here is Int32, unlike the UInt32 ticket of most other commands, and
				// it is followed by an int array and a Guid array.
				// MakeFrame_CMD_PL_ELEM_DELETED_V1 stores both arrays as given, so nothing in this
				// class ties their lengths together.
				case IpClientPlaylistNotify.CMD_PL_ELEM_DELETED_V1:

                    eRet = this.Decode(0, 0, 0, true,
                        _CDataBufferIn, out mAVSP_Data, new AVSPType[] { AVSP_Int32, AVSP_Int32, AVSP_aint, AVSP_aGuid });
					break;

				// Ticket, item id, then three Guids for the start, end and group elements, in that
				// order.
				case IpClientPlaylistNotify.CMD_PL_ELEM_GROUPED_V1:

                    eRet = this.Decode(0, 0, 0, true,
                        _CDataBufferIn, out mAVSP_Data, new AVSPType[]
					                                       	{
					                                       		AVSP_UInt32, AVSP_Int32, AVSP_Guid
					                                       		, AVSP_Guid, AVSP_Guid
					                                       	});
					break;

				// Any masked value without a case lands here: 0, 7 to 12, 14, 15, and 29 to 127.
				// The result is UNKNOWN_REPLY_TYPE and the error event; mAVSP_Data stays null
				// until the error branch replaces it.
				default:

					eRet = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
					break;
			}

			// If everything went fine, generate the event. Otherwise generate the error.
			System.EventHandler l_DataHandler = eEvent_DataReceived;
			// Both handlers are copied to locals before testing, so a handler removed on another
			// thread after the test cannot turn the call into a null invocation.
			System.EventHandler l_ErrorHandler = eEvent_DataReceivedError;
			// The data event needs both a subscriber and an OK result; any other combination falls
			// through to the error branch.
			if (l_DataHandler != null && eRet == TorvoLinReturnCode.General.Default.OK)
			{
				// The argument array holds two entries. Index 0 is a CMsgInfo built from the
				// buffer's machine, application, timestamp and ticket fields. Index 1 holds the
				// decoded values, in the type-list order chosen above.
				l_DataHandler(this
                    , new RenlaNix.CEventData(_CDataBufferIn.Commande, new object[] { new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket ), mAVSP_Data } ));

				// Everything went well. Return true no matter what.
				return true;
			}
			else if (l_ErrorHandler != null)
			{
				// On failure any partly decoded values are dropped, and index 1 of the event
				// payload carries a one-element array holding the return code instead.
				mAVSP_Data = new object[1] {eRet};

				// Raised with the same CMsgInfo header, so an error handler sees the same origin
				// fields a data handler would.
				l_ErrorHandler(this
                    , new RenlaNix.CEventData(_CDataBufferIn.Commande, new object[] { new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket ), mAVSP_Data }));
			}

			// Reached when decoding failed or the command was unknown, whether or not an error
			// handler was subscribed.
			return false;
		}

		#endregion

		#region Family: CMD_START_MANAGING_LSM_V1

		/// <summary>
		/// Sends the start-managing command to one machine and application. The frame is queued
		/// only when Encode returns OK. Any other encode code is returned unchanged with nothing
		/// queued, and any exception thrown while building, encoding or queuing becomes NOT_OK.
		/// Every send method below follows this pattern.
		/// </summary>
		public TorvoLinCode StartManagingLsm(uint _MachineID, byte _ApplicationID, LsmSerialNum _LsmSerialNum)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_START_MANAGING_LSM_V1(out mAVSP_Data, _LsmSerialNum);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				// A non-OK code from Encode is passed straight back, and no frame reaches the
				// parent's queue.
				return eRet;
			}
			catch (Exception)
			{
				// The exception itself is discarded, so callers learn only that the send failed,
				// not why.
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Builds the same frame as StartManagingLsm. The only difference is that the output buffer
        /// is made from the frame alone, with no machine or application id; that is how every
        /// Broadcast method here differs from its targeted twin.
        /// </summary>
        public TorvoLinCode BroadcastStartManagingLsm(LsmSerialNum _LsmSerialNum)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_START_MANAGING_LSM_V1(out mAVSP_Data, _LsmSerialNum);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch (Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Builds the three-element array {145, 1, serial}. Index 0 is always FAMILLE_NUM and index
        /// 1 the command, which is the layout every MakeFrame_ helper here follows.
        /// </summary>
        private void MakeFrame_CMD_START_MANAGING_LSM_V1(out object[] _rParam, LsmSerialNum _LsmSerialNum)
		{
			_rParam = new object[3];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_START_MANAGING_LSM_V1;
			_rParam[2] = _LsmSerialNum;
		}

		#endregion

		#region Family: CMD_STOP_MANAGING_LSM_V1

		/// <summary>
		/// Mirrors StartManagingLsm except that the frame carries CMD_STOP_MANAGING_LSM_V1. The
		/// receiving side decodes both with the same single-field list.
		/// </summary>
		public TorvoLinCode StopManagingLsm(uint _MachineID, byte _ApplicationID, LsmSerialNum _LsmSerialNum)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_STOP_MANAGING_LSM_V1(out mAVSP_Data, _LsmSerialNum);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch (Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Broadcast counterpart of StopManagingLsm; it differs only in the buffer carrying no
        /// target ids.
        /// </summary>
        public TorvoLinCode BroadcastStopManagingLsm(LsmSerialNum _LsmSerialNum)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_STOP_MANAGING_LSM_V1(out mAVSP_Data, _LsmSerialNum);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch (Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Produces {145, 2, serial}; only the command value differs from the start helper.
        /// </summary>
        private void MakeFrame_CMD_STOP_MANAGING_LSM_V1(out object[] _rParam, LsmSerialNum _LsmSerialNum)
		{
			_rParam = new object[3];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_STOP_MANAGING_LSM_V1;
			_rParam[2] = _LsmSerialNum;
		}

		#endregion

		#region Family: CMD_PL_UPDATED_V1

        /// <summary>
        /// Targeted notice of a playlist update, built with MakeFrame_CMD_PL_UPDATED_V1. Both ids
        /// are sent as given, with no range check here.
        /// </summary>
        public TorvoLinCode PLUpdated(uint _MachineID, byte _ApplicationID, int _IPPlaylistID, IpNumOpDB _IPNumOpDB)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_UPDATED_V1(out mAVSP_Data, _IPPlaylistID, _IPNumOpDB);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Broadcast form of PLUpdated, with the same frame and failure rules.
        /// </summary>
        public TorvoLinCode BroadcastPLUpdated(int _IPPlaylistID, IpNumOpDB _IPNumOpDB)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_UPDATED_V1(out mAVSP_Data, _IPPlaylistID, _IPNumOpDB);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// For playlist 42 this yields {145, 3, 42, op}, four elements, which DataReceived decodes
        /// with the two-type list Int32, IpNumOpDB.
        /// </summary>
        private void MakeFrame_CMD_PL_UPDATED_V1(out object[] _rParam, int _IPPlaylistID, IpNumOpDB _IPNumOpDB)
		{
			_rParam = new object[4];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_PL_UPDATED_V1;
			_rParam[2] = _IPPlaylistID;
			_rParam[3] = _IPNumOpDB;
		}

		#endregion

		#region Family: CMD_PL_ELEM_INSERTED_V1

        /// <summary>
        /// Targeted notice that an element was inserted. The ticket and new element id follow the
        /// playlist id and IpNumOpDB, matching the four-type list in DataReceived.
        /// </summary>
        public TorvoLinCode PLElemInserted(uint _MachineID, byte _ApplicationID, int _IPPlaylistID, IpNumOpDB _IPNumOpDB, uint _Ticket, int _NewElemSQLID)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_ELEM_INSERTED_V1(out mAVSP_Data, _IPPlaylistID, _IPNumOpDB, _Ticket, _NewElemSQLID);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Broadcast form of PLElemInserted.
        /// </summary>
        public TorvoLinCode BroadcastPLElemInserted(int _IPPlaylistID, IpNumOpDB _IPNumOpDB, uint _Ticket, int _NewElemSQLID)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_ELEM_INSERTED_V1(out mAVSP_Data, _IPPlaylistID, _IPNumOpDB, _Ticket, _NewElemSQLID);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Six elements: family, command 23, then the four payload fields in decode order.
        /// </summary>
        private void MakeFrame_CMD_PL_ELEM_INSERTED_V1(out object[] _rParam, int _IPPlaylistID, IpNumOpDB _IPNumOpDB, uint _Ticket, int _NewElemSQLID)
		{
			_rParam = new object[6];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_PL_ELEM_INSERTED_V1;
			_rParam[2] = _IPPlaylistID;
			_rParam[3] = _IPNumOpDB;
			_rParam[4] = _Ticket;
			_rParam[5] = _NewElemSQLID;
		}

		#endregion

		#region Family: CMD_PL_ELEM_MOVED_V1

        /// <summary>
        /// The ticket precedes the item id in the frame, the reverse of most commands here.
        /// DataReceived expects UInt32 then Int32 in that order.
        /// </summary>
        public TorvoLinCode PLElemMoved(uint _MachineID, byte _ApplicationID, uint _Ticket, int _PlaylistItemID)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_ELEM_MOVED_V1(out mAVSP_Data, _Ticket, _PlaylistItemID);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Broadcast form of PLElemMoved.
        /// </summary>
        public TorvoLinCode BroadcastPLElemMoved(uint _Ticket, int _PlaylistItemID)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_ELEM_MOVED_V1(out mAVSP_Data, _Ticket, _PlaylistItemID);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Four elements, {145, 13, ticket, item id}.
        /// </summary>
        private void MakeFrame_CMD_PL_ELEM_MOVED_V1(out object[] _rParam, uint _Ticket, int _PlaylistItemID)
		{
			_rParam = new object[4];

			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_PL_ELEM_MOVED_V1;
			_rParam[2] = _Ticket;
			_rParam[3] = _PlaylistItemID;
		}

		#endregion

		#region Family: CMD_PL_COPIED_V1

        /// <summary>
        /// Targeted copy notice. _Merge is a raw byte passed through unchanged; no values are
        /// checked or interpreted here.
        /// </summary>
        public TorvoLinCode PLCopied(uint _MachineID, byte _ApplicationID, int _PlaylistSource, int _PlaylistDest, byte _Merge, IpNumOpDB _IPNumOpDB)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_COPIED_V1(out mAVSP_Data, _PlaylistSource, _PlaylistDest, _Merge, _IPNumOpDB);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Broadcast form of PLCopied.
        /// </summary>
        public TorvoLinCode BroadcastPLCopied(int _PlaylistSource, int _PlaylistDest, byte _Merge, IpNumOpDB _IPNumOpDB)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_COPIED_V1(out mAVSP_Data, _PlaylistSource, _PlaylistDest, _Merge, _IPNumOpDB);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Six elements, with the source id before the destination id. The decode list Int32,
        /// Int32, byte, IpNumOpDB depends on that order.
        /// </summary>
        private void MakeFrame_CMD_PL_COPIED_V1(out object[] _rParam, int _PlaylistSource, int _PlaylistDest, byte _Merge, IpNumOpDB _IPNumOpDB)
		{
			_rParam = new object[6];

			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_PL_COPIED_V1;
			_rParam[2] = _PlaylistSource;
			_rParam[3] = _PlaylistDest;
			_rParam[4] = _Merge;
			_rParam[5] = _IPNumOpDB;
		}

		#endregion

		#region Family: CMD_PL_CREATED_V1

        /// <summary>
        /// Targeted create notice. Its payload is shaped like PLUpdated's, so receivers distinguish
        /// the two only by command value 5 versus 3.
        /// </summary>
        public TorvoLinCode PLCreated(uint _MachineID, byte _ApplicationID, int _IPPlaylistID, IpNumOpDB _IPNumOpDB)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_CREATED_V1(out mAVSP_Data, _IPPlaylistID, _IPNumOpDB);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Broadcast form of PLCreated.
        /// </summary>
        public TorvoLinCode BroadcastPLCreated(int _IPPlaylistID, IpNumOpDB _IPNumOpDB)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_CREATED_V1(out mAVSP_Data, _IPPlaylistID, _IPNumOpDB);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Sends the offline-created command, value 19, carrying only the playlist id, to one
        /// machine and application. Its frame comes from MakeFrame_CMD_PL_OFFLINE_CREATED_V1
        /// further down.
        /// </summary>
        public TorvoLinCode PLOfflineCreated(uint _MachineID, byte _ApplicationID, int _IPPlaylistID)
        {
            TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
            object[] mAVSP_Data = null;
            Byte[] mFrame = null;

            try
            {
                MakeFrame_CMD_PL_OFFLINE_CREATED_V1(out mAVSP_Data, _IPPlaylistID);

                // On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // We add the data to the queue of data to send.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, mFrame));

                    return TorvoLinReturnCode.General.Default.OK;
                }

                return eRet;
            }
            catch
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast form of PLOfflineCreated.
        /// </summary>
        public TorvoLinCode BroadcastPLOfflineCreated(int _IPPlaylistID)
        {
            TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
            object[] mAVSP_Data = null;
            Byte[] mFrame = null;

            try
            {
                MakeFrame_CMD_PL_OFFLINE_CREATED_V1(out mAVSP_Data, _IPPlaylistID);

                // On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // We add the data to the queue of data to send.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(mFrame));

                    return TorvoLinReturnCode.General.Default.OK;
                }

                return eRet;
            }
            catch
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Diffuse la cretion d'une playlist offline
        /// </summary>
        /// <param name="_ID">l'ID de la nouvelle playlist</param>
        /// <returns></returns>
        public TorvoLinCode BroadCastPlaylistOfflineCreated(int _ID)
        {
            // Builds and queues the same broadcast frame as BroadcastPLOfflineCreated. Apart from
            // the parameter name, the only difference is that the catch clause names Exception.
            TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
            object[] mAVSP_Data = null;
            Byte[] mFrame = null;

            try
            {
                MakeFrame_CMD_PL_OFFLINE_CREATED_V1(out mAVSP_Data, _ID);

                // On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // We add the data to the queue of data to send.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut( mFrame));

                    return TorvoLinReturnCode.General.Default.OK;
                }

                return eRet;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }



        /// <summary>
        /// Four elements, {145, 5, id, op}, the same shape as the update helper apart from the
        /// command.
        /// </summary>
        private void MakeFrame_CMD_PL_CREATED_V1(out object[] _rParam, int _IPPlaylistID, IpNumOpDB _IPNumOpDB)
		{
			_rParam = new object[4];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_PL_CREATED_V1;
			_rParam[2] = _IPPlaylistID;
			_rParam[3] = _IPNumOpDB;
		}

		#endregion

		#region Family: CMD_PL_OFFLINE_CREATED_V1

        /// <summary>
        /// Three elements, {145, 19, id}; all three offline-created send methods above use this
        /// helper.
        /// </summary>
        private void MakeFrame_CMD_PL_OFFLINE_CREATED_V1(out object[] _rParam, int _IPPlaylistID)
		{
			_rParam = new object[3];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_PL_OFFLINE_CREATED_V1;
			_rParam[2] = _IPPlaylistID;
		}

		#endregion

		#region Family: CMD_PL_DELETED_V1
        /// <summary>
        /// Sets the playlist's CodageStyle to binary before building the frame. This changes the
        /// caller's object, and the setting stays after the call. A null _Playlist throws at that
        /// assignment inside the try, so the method returns NOT_OK without queuing anything.
        /// </summary>
        public TorvoLinCode PLDeleted(uint _MachineID, byte _ApplicationID, int _IPPlaylistID, IpNumOpDB _IPNumOpDB, Guid _PlaylistGuidID, Boolean _keepOfflinePlaylist, PlaylistItem _Playlist)
        {
            TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
            object[] mAVSP_Data = null;
            Byte[] mFrame = null;

            try
            {
                // The style is set before the object goes into the frame array, so it is already
                // in place by the time Encode receives it.
                _Playlist.CodageStyle = CodageStyle.CODAGE_BINARY;
                MakeFrame_CMD_PL_DELETED_V1(out mAVSP_Data, _IPPlaylistID, _IPNumOpDB, _PlaylistGuidID, _keepOfflinePlaylist, _Playlist);

                // On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // We add the data to the queue of data to send.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, mFrame));

                    return TorvoLinReturnCode.General.Default.OK;
                }

                return eRet;
            }
            catch
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast form of PLDeleted; it makes the same change to the caller's playlist and
        /// follows the same null handling.
        /// </summary>
        public TorvoLinCode BroadcastPLDeleted(int _IPPlaylistID, IpNumOpDB _IPNumOpDB, Guid _PlaylistGuidID, Boolean _keepOfflinePlaylist, PlaylistItem _Playlist)
        {
            TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
            object[] mAVSP_Data = null;
            Byte[] mFrame = null;

            try
            {
                _Playlist.CodageStyle = CodageStyle.CODAGE_BINARY;
                MakeFrame_CMD_PL_DELETED_V1(out mAVSP_Data, _IPPlaylistID, _IPNumOpDB, _PlaylistGuidID, _keepOfflinePlaylist, _Playlist);
                // On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // We add the data to the queue of data to send.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut( mFrame));

                    return TorvoLinReturnCode.General.Default.OK;
                }

                return eRet;
            }
            catch
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Seven elements: family, command 6, id, IpNumOpDB, Guid, keep-offline flag and playlist
        /// object, matching the five-type decode list.
        /// </summary>
        private void MakeFrame_CMD_PL_DELETED_V1(out object[] _rParam, int _IPPlaylistID, IpNumOpDB _IPNumOpDB, Guid _PlaylistGuidID, Boolean _keepOfflinePlaylist, PlaylistItem _Playlist)
        {
            _rParam = new object[7];

            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_PL_DELETED_V1;
            _rParam[2] = _IPPlaylistID;
            _rParam[3] = _IPNumOpDB;
            _rParam[4] = _PlaylistGuidID;
            _rParam[5] = _keepOfflinePlaylist;
            _rParam[6] = _Playlist;
        }
		#endregion

		#region Family: CMD_PL_MADE_ONLINE_V1

        /// <summary>
        /// Targeted notice that a playlist was made online. It carries the new id, the previous id,
        /// the ticket and whether the offline copy will be deleted.
        /// </summary>
        public TorvoLinCode PLMadeOnline(uint _MachineID, byte _ApplicationID, int _IPPlaylistID, int _IPOldPlaylistID, uint _Ticket, Boolean _OfflinePlaylistWillBeDeleted)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_MADE_ONLINE_V1(out mAVSP_Data, _IPPlaylistID, _IPOldPlaylistID, _Ticket, _OfflinePlaylistWillBeDeleted);

				// On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Broadcast form of PLMadeOnline.
        /// </summary>
        public TorvoLinCode BroadcastPLMadeOnline(int _IPPlaylistID, int _IPOldPlaylistID, uint _Ticket, Boolean _OfflinePlaylistWillBeDeleted)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_MADE_ONLINE_V1(out mAVSP_Data, _IPPlaylistID, _IPOldPlaylistID, _Ticket, _OfflinePlaylistWillBeDeleted);

				// On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Six elements. The new id is written before the old one, and DataReceived decodes them in
        /// that order as two Int32 values.
        /// </summary>
        private void MakeFrame_CMD_PL_MADE_ONLINE_V1(out object[] _rParam, int _IPPlaylistID, int _IPOldPlaylistID, uint _Ticket, Boolean _OfflinePlaylistWillBeDeleted)
		{
			_rParam = new object[6];

			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_PL_MADE_ONLINE_V1;
			_rParam[2] = _IPPlaylistID;
			_rParam[3] = _IPOldPlaylistID;
			_rParam[4] = _Ticket;
			_rParam[5] = _OfflinePlaylistWillBeDeleted;
		}

		#endregion

		#region Family: CMD_PL_ONLINE_PROGRESS_V1

        /// <summary>
        /// Progress and status are passed as bytes, so each is limited to 0 to 255; no further
        /// range is checked here.
        /// </summary>
        public TorvoLinCode PLOnlineProgress(uint _MachineID, byte _ApplicationID, Byte _Progress, Byte _Status, uint _Ticket, Boolean _OfflinePlaylistWillBeDeleted)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_ONLINE_PROGRESS_V1(out mAVSP_Data, _Progress, _Status, _Ticket, _OfflinePlaylistWillBeDeleted);

				// On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
			    return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Broadcast form of PLOnlineProgress.
        /// </summary>
        public TorvoLinCode BroadcastPLOnlineProgress(Byte _Progress, Byte _Status, uint _Ticket, Boolean _OfflinePlaylistWillBeDeleted)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_ONLINE_PROGRESS_V1(out mAVSP_Data, _Progress, _Status, _Ticket, _OfflinePlaylistWillBeDeleted);

				// On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Six elements, {145, 17, progress, status, ticket, flag}.
		/// </summary>
		private void MakeFrame_CMD_PL_ONLINE_PROGRESS_V1(out object[] _rParam, Byte _Progress, Byte _Status, uint _Ticket, Boolean _OfflinePlaylistWillBeDeleted)
		{
			_rParam = new object[6];

			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_PL_ONLINE_PROGRESS_V1;
			_rParam[2] = _Progress;
			_rParam[3] = _Status;
			_rParam[4] = _Ticket;
			_rParam[5] = _OfflinePlaylistWillBeDeleted;
		}

		#endregion

		#region Family: CMD_PL_MADE_ONLINE_FAILLED_V1

        /// <summary>
        /// Targeted failure notice for making a playlist online. The error code here is a signed
        /// Int32, unlike the UInt16 code PLOperationFailed sends.
        /// </summary>
        public TorvoLinCode PLMadeOnlineFailled(uint _MachineID, byte _ApplicationID, Int32 _ErrorCode, uint _Ticket, Int32 _playlistID)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_MADE_ONLINE_FAILLED_V1(out mAVSP_Data, _ErrorCode, _Ticket, _playlistID);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut( _MachineID, _ApplicationID, mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Broadcast form of PLMadeOnlineFailled.
        /// </summary>
        public TorvoLinCode BroadcastPLMadeOnlineFailled(Int32 _ErrorCode, uint _Ticket, Int32 _playlistID)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_MADE_ONLINE_FAILLED_V1(out mAVSP_Data, _ErrorCode, _Ticket, _playlistID);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Five elements, with the error code before the ticket and playlist id. Command value 18
		/// is shared with CMD_PL_MAKE_ONLINE_FAILED_V1.
		/// </summary>
		private void MakeFrame_CMD_PL_MADE_ONLINE_FAILLED_V1(out object[] _rParam, Int32 _ErrorCode, uint _Ticket, Int32 _playlistID)
		{
			_rParam = new object[5];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_PL_MADE_ONLINE_FAILLED_V1;
			_rParam[2] = _ErrorCode;
			_rParam[3] = _Ticket;
			_rParam[4] = _playlistID;
		}

		#endregion

		#region Family: CMD_PL_OFFLINE_UPDATED_V1

        /// <summary>
        /// Targeted offline-update notice carrying only the playlist id.
        /// </summary>
        public TorvoLinCode PLOfflineUpdated(uint _MachineID, byte _ApplicationID, int _IPPlaylistID)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_OFFLINE_UPDATED_V1(out mAVSP_Data, _IPPlaylistID);

				// On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Broadcast form of PLOfflineUpdated.
        /// </summary>
        public TorvoLinCode BroadcastPLOfflineUpdated(int _IPPlaylistID)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_OFFLINE_UPDATED_V1(out mAVSP_Data, _IPPlaylistID);

				// On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Three elements, {145, 20, id}, the same shape as the offline-created helper.
        /// </summary>
        private void MakeFrame_CMD_PL_OFFLINE_UPDATED_V1(out object[] _rParam, int _IPPlaylistID)
		{
			_rParam = new object[3];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_PL_OFFLINE_UPDATED_V1;
			_rParam[2] = _IPPlaylistID;
		}

		#endregion

		#region Family: CMD_PL_OFFLINE_DELETED_V1

        /// <summary>
        /// Like PLDeleted, it switches the caller's playlist to binary coding first, and a null
        /// playlist ends in NOT_OK through the catch.
        /// </summary>
        public TorvoLinCode PLOfflineDeleted(uint _MachineID, byte _ApplicationID, int _IPPlaylistID, Guid _PlaylistGuidID, PlaylistItem _Playlist)
        {
            TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
            object[] mAVSP_Data = null;
            Byte[] mFrame = null;

            try
            {
                _Playlist.CodageStyle = CodageStyle.CODAGE_BINARY;
                MakeFrame_CMD_PL_OFFLINE_DELETED_V1(out mAVSP_Data, _IPPlaylistID, _PlaylistGuidID, _Playlist);

                // On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // We add the data to the queue of data to send.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, mFrame));

                    return TorvoLinReturnCode.General.Default.OK;
                }

                return eRet;
            }
            catch
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast form of PLOfflineDeleted, with the same change to the caller's playlist.
        /// </summary>
        public TorvoLinCode BroadcastPLOfflineDeleted(int _IPPlaylistID, Guid _PlaylistGuidID, PlaylistItem _Playlist)
        {
            TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
            object[] mAVSP_Data = null;
            Byte[] mFrame = null;

            try
            {
                _Playlist.CodageStyle = CodageStyle.CODAGE_BINARY;
                MakeFrame_CMD_PL_OFFLINE_DELETED_V1(out mAVSP_Data, _IPPlaylistID, _PlaylistGuidID, _Playlist);

                // On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // We add the data to the queue of data to send.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut( mFrame));

                    return TorvoLinReturnCode.General.Default.OK;
                }

                return eRet;
            }
            catch
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Five elements: family, command 21, id, Guid and playlist object.
        /// </summary>
        private void MakeFrame_CMD_PL_OFFLINE_DELETED_V1(out object[] _rParam, int _IPPlaylistID, Guid _PlaylistGuidID, PlaylistItem _Playlist)
        {
            _rParam = new object[5];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_PL_OFFLINE_DELETED_V1;
            _rParam[2] = _IPPlaylistID;
            _rParam[3] = _PlaylistGuidID;
            _rParam[4] = _Playlist;
        }
		#endregion

		#region Family: CMD_PL_ELEM_UPDATED_V1

        /// <summary>
        /// Targeted element-update notice with element id, IpNumOpDB and ticket. The thumbnail-done
        /// frame has the same field types, so only the command value separates them.
        /// </summary>
        public TorvoLinCode PLElemUpdated(uint _MachineID, byte _ApplicationID, int _PlaylistElemID, IpNumOpDB _IPNumOpDB, uint _Ticket)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_ELEM_UPDATED_V1(out mAVSP_Data, _PlaylistElemID, _IPNumOpDB, _Ticket);

				// On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Broadcast form of PLElemUpdated.
        /// </summary>
        public TorvoLinCode BroadcastPLElemUpdated(int _PlaylistElemID, IpNumOpDB _IPNumOpDB, uint _Ticket)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_ELEM_UPDATED_V1(out mAVSP_Data, _PlaylistElemID, _IPNumOpDB, _Ticket);

				// On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Five elements, {145, 22, element id, op, ticket}.
        /// </summary>
        private void MakeFrame_CMD_PL_ELEM_UPDATED_V1(out object[] _rParam, int _PlaylistElemID, IpNumOpDB _IPNumOpDB, uint _Ticket)
		{
			_rParam = new object[5];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_PL_ELEM_UPDATED_V1;
			_rParam[2] = _PlaylistElemID;
			_rParam[3] = _IPNumOpDB;
			_rParam[4] = _Ticket;
		}

		#endregion

		#region Family: CMD_PL_ELEM_DELETED_V1

        /// <summary>
        /// Targeted element-delete notice. The ticket is an int here, and the two arrays are put in
        /// the frame without any null or length check in this class.
        /// </summary>
        public TorvoLinCode PLElemDeleted(uint _MachineID, byte _ApplicationID, int _PlaylistItemID, int _Ticket, int[] _PlaylistElemID, Guid[] _PlaylistElemGuid)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_ELEM_DELETED_V1(out mAVSP_Data, _PlaylistItemID, _Ticket, _PlaylistElemID, _PlaylistElemGuid);

				// On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Broadcast form of PLElemDeleted.
        /// </summary>
        public TorvoLinCode BroadcastPLElemDeleted(int _PlaylistItemID, int _Ticket, int[] _PlaylistElemID, Guid[] _PlaylistElemGuid)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_ELEM_DELETED_V1(out mAVSP_Data, _PlaylistItemID, _Ticket, _PlaylistElemID, _PlaylistElemGuid);

				// On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Six elements, {145, 25, item id, ticket, id array, Guid array}.
        /// </summary>
        private void MakeFrame_CMD_PL_ELEM_DELETED_V1(out object[] _rParam, int _PlaylistItemID, int _Ticket, int[] _PlaylistElemID, Guid[] _PlaylistElemGuid)
		{
			_rParam = new object[6];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_PL_ELEM_DELETED_V1;
			_rParam[2] = _PlaylistItemID;
			_rParam[3] = _Ticket;
			_rParam[4] = _PlaylistElemID;
			_rParam[5] = _PlaylistElemGuid;
		}

		#endregion

		#region Family: CMD_PL_OPERATION_FAILED

        /// <summary>
        /// Targeted failure notice for a playlist operation. It ends with a UInt16 error code,
        /// limited to 0 to 65535.
        /// </summary>
        public TorvoLinCode PLOperationFailed(uint _MachineID, byte _ApplicationID, int _IPPlaylistID, IpNumOpDB _IPNumOpDB, uint _Ticket, UInt16 _erreurCode)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_OPERATION_FAILED(out mAVSP_Data, _IPPlaylistID, _IPNumOpDB, _Ticket, _erreurCode);

				// On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Broadcast form of PLOperationFailed.
        /// </summary>
        public TorvoLinCode BroadcastPLOperationFailed(int _IPPlaylistID, IpNumOpDB _IPNumOpDB, uint _Ticket, UInt16 _erreurCode)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_OPERATION_FAILED(out mAVSP_Data, _IPPlaylistID, _IPNumOpDB, _Ticket, _erreurCode);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Six elements, {145, 24, id, op, ticket, error code}.
        /// </summary>
        private void MakeFrame_CMD_PL_OPERATION_FAILED(out object[] _rParam, int _IPPlaylistID, IpNumOpDB _IPNumOpDB, uint _Ticket, UInt16 _erreurCode)
		{
			_rParam = new object[6];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_PL_OPERATION_FAILED;
			_rParam[2] = _IPPlaylistID;
			_rParam[3] = _IPNumOpDB;
			_rParam[4] = _Ticket;
			_rParam[5] = _erreurCode;
		}

		#endregion

		#region Family: CMD_PL_ELEM_GROUPED_V1

        /// <summary>
        /// Targeted grouping notice: ticket, item id, then the start, end and group element Guids,
        /// in that order.
        /// </summary>
        public TorvoLinCode PLElemGrouped(uint _MachineID, byte _ApplicationID, uint _Ticket, int _PlaylistItemID, Guid _PlaylistElemStart, Guid _PlaylistElemEnd, Guid _PlaylistElemGroup)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_ELEM_GROUPED_V1(out mAVSP_Data, _Ticket, _PlaylistItemID, _PlaylistElemStart, _PlaylistElemEnd, _PlaylistElemGroup);

				// On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
                return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Broadcast form of PLElemGrouped.
        /// </summary>
        public TorvoLinCode BroadcastPLElemGrouped(uint _Ticket, int _PlaylistItemID, Guid _PlaylistElemStart, Guid _PlaylistElemEnd, Guid _PlaylistElemGroup)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_ELEM_GROUPED_V1(out mAVSP_Data, _Ticket, _PlaylistItemID, _PlaylistElemStart, _PlaylistElemEnd, _PlaylistElemGroup);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Seven elements. The three Guids must keep the start, end, group order, because
        /// DataReceived decodes them by position as three identical Guid fields.
        /// </summary>
        private void MakeFrame_CMD_PL_ELEM_GROUPED_V1(out object[] _rParam, uint _Ticket, int _PlaylistItemID, Guid _PlaylistElemStart, Guid _PlaylistElemEnd, Guid _PlaylistElemGroup)
		{
			_rParam = new object[7];

			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_PL_ELEM_GROUPED_V1;
			_rParam[2] = _Ticket;
			_rParam[3] = _PlaylistItemID;
			_rParam[4] = _PlaylistElemStart;
			_rParam[5] = _PlaylistElemEnd;
			_rParam[6] = _PlaylistElemGroup;
		}

		#endregion

		#region Family: CMD_THUMBNAILDONE_V1

        /// <summary>
        /// Only a broadcast form exists for thumbnail completion. Its payload types match
        /// CMD_PL_ELEM_UPDATED_V1, which DataReceived handles in the same case.
        /// </summary>
        public TorvoLinCode BroadcastThumbnailDone(int _PlaylistElemID, IpNumOpDB _IPNumOpDB, uint _Ticket)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_THUMBNAILDONE_V1(out mAVSP_Data, _PlaylistElemID, _IPNumOpDB, _Ticket);

				// On encode
                if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

        /// <summary>
        /// Five elements, {145, 27, element id, op, ticket}.
        /// </summary>
        private void MakeFrame_CMD_THUMBNAILDONE_V1(out object[] _rParam, int _PlaylistElemID, IpNumOpDB _IPNumOpDB, uint _Ticket)
		{
			_rParam = new object[5];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_THUMBNAILDONE_V1;
			_rParam[2] = _PlaylistElemID;
			_rParam[3] = _IPNumOpDB;
			_rParam[4] = _Ticket;
		}

		#endregion

		#region Family: CMD_PL_MOVED_V1

		/// <summary>
		/// Targeted move notice. It carries the playlist id, IpNumOpDB, the previous and new
		/// playlist numbers and LSM serials as ints, and the playlist name.
		/// </summary>
		public TorvoLinCode PLMoved(uint _MachineID, byte _ApplicationID, int _IPPlaylistID, IpNumOpDB _IPNumOpDB, int _LastPlaylistNum, int _LastLsmSerialNum, int _NewPlaylistNum, int _NewLsmSerialNum, string _plName)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_MOVED_V1(out mAVSP_Data, _IPPlaylistID, _IPNumOpDB, _LastPlaylistNum, _LastLsmSerialNum, _NewPlaylistNum, _NewLsmSerialNum, _plName);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Broadcast form of PLMoved.
		/// </summary>
		public TorvoLinCode BroadcastPLMoved(int _IPPlaylistID, IpNumOpDB _IPNumOpDB, int _LastPlaylistNum, int _LastLsmSerialNum, int _NewPlaylistNum, int _NewLsmSerialNum, string _plName)
		{
			TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] mAVSP_Data = null;
			Byte[] mFrame = null;

			try
			{
				MakeFrame_CMD_PL_MOVED_V1(out mAVSP_Data, _IPPlaylistID, _IPNumOpDB, _LastPlaylistNum, _LastLsmSerialNum, _NewPlaylistNum, _NewLsmSerialNum, _plName);

				// On encode
				if ((eRet = Encode(true, mAVSP_Data, out mFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// We add the data to the queue of data to send.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(mFrame));

					return TorvoLinReturnCode.General.Default.OK;
				}

				return eRet;
			}
			catch
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Nine elements, the largest frame here: family, command 28, and seven payload fields
		/// ending with the name string, matching the seven-type list in DataReceived.
		/// </summary>
		private void MakeFrame_CMD_PL_MOVED_V1(out object[] _rParam, int _IPPlaylistID, IpNumOpDB _IPNumOpDB,int _LastPlaylistNum, int _LastLsmSerialNum, int _NewPlaylistNum, int _NewLsmSerialNum, string _plName)
		{
			_rParam = new object[9];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_PL_MOVED_V1;
			_rParam[2] = _IPPlaylistID;
			_rParam[3] = _IPNumOpDB;
			_rParam[4] = _LastPlaylistNum;
			_rParam[5] = _LastLsmSerialNum;
			_rParam[6] = _NewPlaylistNum;
			_rParam[7] = _NewLsmSerialNum;
			_rParam[8] = _plName;
		}

		#endregion

		#endregion

		#endregion
	}
}
