/*
 * Encodes and decodes the client logging notification messages of family 0x93. Outgoing calls
 * build a parameter array holding the family byte, the command byte and the payload, pass it to
 * the inherited Encode, and queue the resulting bytes on the parent CAVSP. Incoming buffers go
 * through DataReceived, which picks a field layout by command, decodes the buffer with the
 * inherited Decode and raises one of two static events. The events are static, so every instance
 * raises to the same handlers, and adding or removing handlers is serialized on the static
 * s_ObjectLock. For each command, the payload a MakeFrame method puts after the family and command
 * mirrors the type list DataReceived gives Decode.
 */
using System;
using System.Net.Sockets;
using System.Xml.Serialization;

using TorvoLinReturnCode;
using RenlaNix;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;

using IpdTypes = IpdDataObject.Classes;
using CIpRemoteCom;

using IpdDataObject;
using General = TorvoLinReturnCode.General;

namespace CAVSP
{
	/// Implements functions to Encode, Decode messages redused 128 (80 H).
	/// Messages user 0 -> 127 (00 -> 7F H).
    [Serializable]
    public class IpClientLoggingNotify : AVSPEncoder
	{
		#region General IpClientLoggingNotify

        // Define the  event handlers informing of data reception - synchronous.
        private static event EventHandler eEvent_DataReceived = null ;
        /// <summary>
        /// Raised instead of eEvent_DataReceived when decoding fails or the command is unknown. Its
        /// payload is a one-element array holding the return code.
        /// </summary>
        private static event EventHandler eEvent_DataReceivedError = null ;

        /// <summary>
        /// The custom accessors take s_ObjectLock so that concurrent subscribe and unsubscribe
        /// calls from different threads cannot lose a handler during the read-modify-write of the
        /// delegate field.
        /// </summary>
        public static event EventHandler Event_DataReceived
        {
            add
            {
                lock(s_ObjectLock)
                {
                    eEvent_DataReceived += value;
                }
            }
            remove
            {
                lock( s_ObjectLock )
                {
                    eEvent_DataReceived -= value;
                }
            }
        }

		/// <summary>
		/// Uses the same locking as Event_DataReceived; both events of this class share one lock
		/// object.
		/// </summary>
		public static event EventHandler Event_DataReceivedError
		{
			add
			{
				lock(s_ObjectLock)
				{
					eEvent_DataReceivedError += value;
				}
			}
			remove
			{
				lock( s_ObjectLock )
				{
					eEvent_DataReceivedError -= value;
				}
			}
		}

		///Const.
		public const byte FAMILLE_NUM =				0x93;
		// Messages with this value in the command message field (01 to 7F H) using this interface.
		public const byte CMD_LOG_CREATED_V1 =			0x01;
		public const byte CMD_LOG_UPDATED_V1 =			0x02;
		public const byte CMD_LOG_DELETED_V1 =			0x03;
		public const byte CMD_EVENT_CREATED_V1 =			0x04;
		public const byte CMD_EVENT_UPDATED_V1 =			0x05;
		public const byte CMD_EVENT_DELETED_V1 =			0x06;
		public const byte CMD_EVENT_MOVED_V1 =				0x07;
		public const byte CMD_EVENT_PUBLISHED_V1 =				0x08;
		/// <summary>
		/// The thumbnail command is 0x19 rather than the next value after 0x08. Incoming commands
		/// are masked with 0x7F before the switch, so a command of 0x99 also lands on this value.
		/// </summary>
		public const byte CMD_THUMBNAILDONE_V1 =				0x19;

		/// <summary>
		/// Constructor of the class.
		/// </summary>
		/// <param name="CAVSP_Parent"></param>
		public IpClientLoggingNotify( CAVSP CAVSP_Parent ):base(CAVSP_Parent)
		{
			// The parent is stored as well as passed to the base because each BroadCast method
			// queues its encoded buffer through m_CAVSP_Parent.EnqueueData.
			m_CAVSP_Parent = CAVSP_Parent;
		}
		
		private CAVSP m_CAVSP_Parent = null;
		#endregion

        #region Incoming Messages
		/// <summary>
		/// Called by the remote control to notify a possible consumer for the received message.
		/// </summary>
		/// <param name="_CDataBufferIn"> a CDataBufferIn object containing the received data </param>
		/// <returntype>bool</returntype>
        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {
            // Starts as OK, and each case below overwrites it with the result of Decode or with
            // UNKNOWN_REPLY_TYPE.
            TorvoLinCode p_TorvoLinReturnCode = General.Default.OK;
            object[] p_aParam=null;

            // With no data subscriber, the message is not decoded at all and counts as handled.
            // True is returned, and the error event is not raised even if the command is unknown.
            if( null == eEvent_DataReceived )
            {
                return true;
            }

            // Big switch on all commands.
            switch( (_CDataBufferIn.Commande & 0x7F) )
            {
				// Commands are compared after the top bit is masked off, so 0x01 and 0x81 both
				// decode as a log creation. The three log cases and the thumbnail case share the
				// same single LogEventArg layout.
				case CMD_LOG_CREATED_V1:
                {
                    p_TorvoLinReturnCode =
                        Decode(0, 0, 0,
                        true,
                        _CDataBufferIn,
                        out p_aParam,
                        AVSP_LogEventArg);
                    break;
                }
				case CMD_LOG_UPDATED_V1:
                {
                    p_TorvoLinReturnCode =
                        Decode(0, 0, 0,
                        true,
                        _CDataBufferIn,
                        out p_aParam,
                        AVSP_LogEventArg);
                    break;
                }
				case CMD_LOG_DELETED_V1:
                {
                    p_TorvoLinReturnCode =
                        Decode(0, 0, 0,
                        true,
                        _CDataBufferIn,
                        out p_aParam,
                        AVSP_LogEventArg);
                    break;
                }
				// Decodes two Int32 values and then a Logsheet, mirroring the event ID, parent ID
				// and Logsheet that MakeFrame_CMD_EVENT_CREATED_V1 writes.
				case CMD_EVENT_CREATED_V1:
                {
                    p_TorvoLinReturnCode =
                        Decode(0, 0, 0,
                        true,
                        _CDataBufferIn,
                        out p_aParam,
                        AVSP_Int32, AVSP_Int32, AVSP_Logsheet);
                    break;
                }
				// Decodes one Int32 and a Logsheet, in the order MakeFrame_CMD_EVENT_UPDATED_V1
				// writes the event ID and Logsheet.
				case CMD_EVENT_UPDATED_V1:
                {
                    p_TorvoLinReturnCode =
                        Decode(0, 0, 0,
                        true,
                        _CDataBufferIn,
                        out p_aParam,
                        AVSP_Int32, AVSP_Logsheet);
                    break;
                }
				// Decodes two Int32 values: the event ID and the new parent ID written by
				// MakeFrame_CMD_EVENT_MOVED_V1.
				case CMD_EVENT_MOVED_V1:
                {
                    p_TorvoLinReturnCode =
                        Decode(0, 0, 0,
                        true,
                        _CDataBufferIn,
                        out p_aParam,
                        AVSP_Int32, AVSP_Int32);
                    break;
                }
				// Decodes seven fields in the argument order of BroadCasteventDeleted: an Int32
				// ID, a Guid, a name string, a directory Guid, a DateTime, a path string and the
				// third-party ID string. Reordering either side changes what the decoded array
				// holds at each index.
				case CMD_EVENT_DELETED_V1:
                {
                    p_TorvoLinReturnCode =
                        Decode(0, 0, 0,
                        true,
                        _CDataBufferIn,
                        out p_aParam,
                        AVSP_Int32, AVSP_Guid, AVSP_String, AVSP_Guid, AVSP_DateTime, AVSP_String, AVSP_String);
                    break;
                }
				// No payload types are given, matching the two-entry frame (family and command
				// only) built by MakeFrame_CMD_EVENT_PUBLISHED_V1.
				case CMD_EVENT_PUBLISHED_V1:
                {
                    p_TorvoLinReturnCode =
                        Decode(0, 0, 0,
                        true,
                        _CDataBufferIn,
                        out p_aParam);
                    break;
                }
				case CMD_THUMBNAILDONE_V1:
                {
                    p_TorvoLinReturnCode =
                        Decode(0, 0, 0,
                        true,
                        _CDataBufferIn,
                        out p_aParam,
                        AVSP_LogEventArg);
                    break;
                }

                // Any masked command other than the nine handled above yields UNKNOWN_REPLY_TYPE,
                // which sends the message down the error path below.
                default:
                {
                    p_TorvoLinReturnCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
                }
            }

            // Notify an eventual consumer for the message received
            EventHandler p_DataReceived = eEvent_DataReceived;
            // The delegate is copied to a local before the null test so that a handler removed on
            // another thread between the test and the call cannot leave a null to invoke. A failed
            // decode skips this branch even when a subscriber exists.
            if (( null != p_DataReceived ) 
                && (p_TorvoLinReturnCode==(TorvoLinCode)General.Default.OK) )
            {
				// The event carries the masked command, a CMsgInfo built from the buffer's
				// machine, application, time-stamp and ticket fields, and the decoded parameter
				// array.
				p_DataReceived(this, new CEventData(_CDataBufferIn.Commande & 0x7F, 
                                                    new CMsgInfo( _CDataBufferIn.MachineID,
                                                        _CDataBufferIn.ApplicationID,
                                                        _CDataBufferIn.HasTimeStamp,
                                                        _CDataBufferIn.TimeStampValue,
                                                        _CDataBufferIn.Ticket),
                                                    p_aParam));
                return true;
            }
            else
            {
                // Reached on any non-OK code. If nobody listens to the error event, the failure is
                // reported only by the false return.
                EventHandler p_DataReceivedError = eEvent_DataReceivedError;
                if( null != p_DataReceivedError )
                {
                    // The decoded parameters are discarded and replaced by a single-element array,
                    // so error handlers read the failing return code at index 0.
                    p_aParam = new object[ 1 ];
                    p_aParam[0] = p_TorvoLinReturnCode;
                    p_DataReceivedError(this, new CEventData(_CDataBufferIn.Commande & 0x7F, 
                                            new CMsgInfo( _CDataBufferIn.MachineID,
                                                _CDataBufferIn.ApplicationID,
                                                _CDataBufferIn.HasTimeStamp,
                                                _CDataBufferIn.TimeStampValue,
                                                _CDataBufferIn.Ticket),
                                            p_aParam));
                }
 
                return false;
            }
        }

        #endregion

        #region Outgoing Messages


		/// <summary>
		/// Builds the log-created frame, encodes it and queues it on the parent. Returns the Encode
		/// code when encoding fails, and NOT_OK when any step throws, including EnqueueData. The
		/// outgoing buffer is built from aBuff alone, with no machine or application ID.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastlogCreated(IpdDataObject.Classes.LogEventArg _LogEventArg)
		{
			TorvoLinCode p_TorvoLinReturnCode = General.Default.OK;
			object[] p_aParam = null;
			byte[] aBuff = null;
			
			try
			{
				MakeFrame_CMD_LOG_CREATED_V1(out p_aParam, _LogEventArg);

				p_TorvoLinReturnCode = Encode(true, p_aParam, out aBuff);

                if (p_TorvoLinReturnCode == (TorvoLinCode)General.Default.OK)
				{
					// Queuing happens only after a successful encode, so a failed Encode sends
					// nothing.
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(aBuff));
					return General.Default.OK; 
				}
				return p_TorvoLinReturnCode;
			}
			catch(Exception)
			{
				return General.Default.NOT_OK;
			}
		}

	
		/// <summary>
		/// The frame layout is family at index 0, command at index 1 and payload at index 2. Every
		/// MakeFrame method in this class fills the first two slots the same way.
		/// </summary>
		private void MakeFrame_CMD_LOG_CREATED_V1(out object[] _rParam,
		IpdDataObject.Classes.LogEventArg _LogEventArg)
		{
			_rParam = new object[3];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_LOG_CREATED_V1;
			_rParam[2] = _LogEventArg;

		}


		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastlogUpdated(IpdDataObject.Classes.LogEventArg _LogEventArg)
		{
			TorvoLinCode p_TorvoLinReturnCode = General.Default.OK;
			object[] p_aParam = null;
			byte[] aBuff = null;
			
			try
			{
				MakeFrame_CMD_LOG_UPDTATED_V1(out p_aParam, _LogEventArg);

				p_TorvoLinReturnCode = Encode(true, p_aParam, out aBuff);

                if (p_TorvoLinReturnCode == (TorvoLinCode)General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(aBuff));
					return General.Default.OK; 
				}
				return p_TorvoLinReturnCode;
			}
			catch(Exception)
			{
				return General.Default.NOT_OK;
			}
		}

	
		/// <summary>
		/// Uses the same three-slot layout as the log-created frame, with CMD_LOG_UPDATED_V1 as the
		/// command.
		/// </summary>
		private  void MakeFrame_CMD_LOG_UPDTATED_V1(out object[] _rParam, IpdDataObject.Classes.LogEventArg _LogEventArg)
		{
			_rParam = new object[3];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_LOG_UPDATED_V1;
			_rParam[2] = _LogEventArg;

		}
		/// <summary>
		/// Follows the same build, encode and queue steps as BroadCastlogCreated, using the
		/// thumbnail command with a LogEventArg payload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastThumbnailDone(IpdDataObject.Classes.LogEventArg _LogEventArg)
		{
			TorvoLinCode p_TorvoLinReturnCode = General.Default.OK;
			object[] p_aParam = null;
			byte[] aBuff = null;
			
			try
			{
				MakeFrame_CMD_THUMBNAILDONE_V1(out p_aParam, _LogEventArg);

				p_TorvoLinReturnCode = Encode(true, p_aParam, out aBuff);

                if (p_TorvoLinReturnCode == (TorvoLinCode)General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(aBuff));
					return General.Default.OK; 
				}
				return p_TorvoLinReturnCode;
			}
			catch(Exception)
			{
				return General.Default.NOT_OK;
			}
		}

	
		private  void MakeFrame_CMD_THUMBNAILDONE_V1(out object[] _rParam, IpdDataObject.Classes.LogEventArg _LogEventArg)
		{
			_rParam = new object[3];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_THUMBNAILDONE_V1;
			_rParam[2] = _LogEventArg;

		}

		/// <summary>
		/// Follows the same steps as BroadCastlogCreated with the log-deleted command, again
		/// sending a LogEventArg as the payload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastlogDeleted(IpdDataObject.Classes.LogEventArg _LogEventArg)
		{
			TorvoLinCode p_TorvoLinReturnCode = General.Default.OK;
			object[] p_aParam = null;
			byte[] aBuff = null;
			
			try
			{
				MakeFrame_CMD_LOG_DELETED_V1(out p_aParam, _LogEventArg);

				p_TorvoLinReturnCode = Encode(true, p_aParam, out aBuff);

                if (p_TorvoLinReturnCode == (TorvoLinCode)General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(aBuff));
					return General.Default.OK; 
				}
				return p_TorvoLinReturnCode;
			}
			catch(Exception)
			{
				return General.Default.NOT_OK;
			}
		}

	
		private  void MakeFrame_CMD_LOG_DELETED_V1(out object[] _rParam, IpdDataObject.Classes.LogEventArg _LogEventArg)
		{
			_rParam = new object[3];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_LOG_DELETED_V1;
			_rParam[2] = _LogEventArg;

		}

		/// <summary>
		/// Sends an event creation with the event ID and parent ID ahead of the Logsheet. Receivers
		/// decode these as two Int32 values followed by a Logsheet.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCasteventCreated(int _EventID, int _ParentID, IpdDataObject.Logsheet _Logsheet)
		{
			TorvoLinCode p_TorvoLinReturnCode = General.Default.OK;
			object[] p_aParam = null;
			byte[] aBuff = null;
			
			try
			{
				MakeFrame_CMD_EVENT_CREATED_V1(out p_aParam, _EventID, _ParentID, _Logsheet);

				p_TorvoLinReturnCode = Encode(true, p_aParam, out aBuff);

                if (p_TorvoLinReturnCode == (TorvoLinCode)General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(aBuff));
					return General.Default.OK; 
				}
				return p_TorvoLinReturnCode;
			}
			catch(Exception)
			{
				return General.Default.NOT_OK;
			}
		}

	
		private  void MakeFrame_CMD_EVENT_CREATED_V1(out object[] _rParam, int _EventID, int _ParentID, 
		IpdDataObject.Logsheet _Logsheet)
		{
			// Five slots: family, command, then the three payload values in the order the decoder
			// expects.
			_rParam = new object[5];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_EVENT_CREATED_V1;
			_rParam[2] = _EventID;
			_rParam[3] = _ParentID;
            _rParam[4] = _Logsheet;
		}

		/// <summary>
		/// Follows the same encode-then-queue steps, with the event ID and the Logsheet as the
		/// payload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCasteventUpdated(int _EventID, IpdDataObject.Logsheet _Logsheet)
		{
			TorvoLinCode p_TorvoLinReturnCode = General.Default.OK;
			object[] p_aParam = null;
			byte[] aBuff = null;
			
			try
			{
				MakeFrame_CMD_EVENT_UPDATED_V1(out p_aParam, _EventID, _Logsheet);

				p_TorvoLinReturnCode = Encode(true, p_aParam, out aBuff);

                if (p_TorvoLinReturnCode == (TorvoLinCode)General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(aBuff));
					return General.Default.OK; 
				}
				return p_TorvoLinReturnCode;
			}
			catch(Exception)
			{
				return General.Default.NOT_OK;
			}
		}

	
		private  void MakeFrame_CMD_EVENT_UPDATED_V1(out object[] _rParam, int _EventID, 
		IpdDataObject.Logsheet _Logsheet)
		{
			_rParam = new object[4];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_EVENT_UPDATED_V1;
			_rParam[2] = _EventID;
            _rParam[3] = _Logsheet;

		}

		/// <summary>
		/// Carries seven payload values, giving a nine-slot frame. Any exception thrown while
		/// building, encoding or queuing returns NOT_OK.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCasteventDeleted(int _EventID, Guid _GuidID, string _Name, Guid _DirectoryID, DateTime _Date, string _Path, string _ThirdPartyID)
		{
			TorvoLinCode p_TorvoLinReturnCode = General.Default.OK;
			object[] p_aParam = null;
			byte[] aBuff = null;
			
			try
			{
				MakeFrame_CMD_EVENT_DELETED_V1(out p_aParam, _EventID, _GuidID, _Name, _DirectoryID, _Date, _Path, _ThirdPartyID);

				p_TorvoLinReturnCode = Encode(true, p_aParam, out aBuff);

                if (p_TorvoLinReturnCode == (TorvoLinCode)General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(aBuff));
					return General.Default.OK; 
				}
				return p_TorvoLinReturnCode;
			}
			catch(Exception)
			{
				return General.Default.NOT_OK;
			}
		}

	
		private  void MakeFrame_CMD_EVENT_DELETED_V1(out object[] _rParam, int _EventID, Guid _GuidID, string _Name, Guid _DirectoryID, DateTime _Date, string _Path, string _ThirdPartyID)
		{
			// Slots 2 to 8 follow the method's argument order, which is the order the receiving
			// Decode call lists its seven types.
			_rParam = new object[9];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_EVENT_DELETED_V1;
			_rParam[2] = _EventID;
			_rParam[3] = _GuidID;
			_rParam[4] = _Name;
			_rParam[5] = _DirectoryID;
			_rParam[6] = _Date;
			_rParam[7] = _Path;
			_rParam[8] = _ThirdPartyID;
		}

		/// <summary>
		/// Sends the event ID and the new parent ID; the receiver decodes them as two Int32 values.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCasteventMoved(int _EventID, int _NewParentID)
		{
			TorvoLinCode p_TorvoLinReturnCode = General.Default.OK;
			object[] p_aParam = null;
			byte[] aBuff = null;
			
			try
			{
				MakeFrame_CMD_EVENT_MOVED_V1(out p_aParam, _EventID, _NewParentID);

				p_TorvoLinReturnCode = Encode(true, p_aParam, out aBuff);

                if (p_TorvoLinReturnCode == (TorvoLinCode)General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(aBuff));
					return General.Default.OK; 
				}
				return p_TorvoLinReturnCode;
			}
			catch(Exception)
			{
				return General.Default.NOT_OK;
			}
		}

	
		private  void MakeFrame_CMD_EVENT_MOVED_V1(out object[] _rParam, int _EventID, 
		int _NewParentID)
		{
			_rParam = new object[4];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_EVENT_MOVED_V1;
			_rParam[2] = _EventID;
			_rParam[3] = _NewParentID;

		}

		/// <summary>
		/// Sends a frame with no payload after the family and command; the receiving side decodes
		/// it with an empty type list.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastEventPublished()
		{
			TorvoLinCode p_TorvoLinReturnCode = General.Default.OK;
			object[] p_aParam = null;
			byte[] aBuff = null;
			
			try
			{
				MakeFrame_CMD_EVENT_PUBLISHED_V1(out p_aParam);

				p_TorvoLinReturnCode = Encode(true, p_aParam, out aBuff);

                if (p_TorvoLinReturnCode == (TorvoLinCode)General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(aBuff));
					return General.Default.OK; 
				}
				return p_TorvoLinReturnCode;
			}
			catch(Exception)
			{
				return General.Default.NOT_OK;
			}
		}

	
		private  void MakeFrame_CMD_EVENT_PUBLISHED_V1(out object[] _rParam)
		{
			_rParam = new object[2];
			_rParam[0] = FAMILLE_NUM;
			_rParam[1] = CMD_EVENT_PUBLISHED_V1;

		}
		#endregion Outgoing Messages
		/// <summary>
		/// This lock is public and static, so all instances share it and other code can also take
		/// it. In this class it guards only the two event subscription lists.
		/// </summary>
		public static object s_ObjectLock = new object();

	}
}
