/*
 * Sends and receives keyword-grid, dictionary and keyword change notifications for message family
 * 150 on top of the AVSPEncoder base. To send, a public BroadCast method builds a three-slot frame
 * holding the family, the command and the payload, passes it to Encode, and puts the resulting
 * bytes on the parent's outgoing queue. To receive, DataReceived takes an incoming buffer, picks
 * the payload layout from its command byte, and decodes it. It then raises one of two static
 * events. These events are shared by every instance, and subscribing or unsubscribing is
 * serialized on one static lock.
 */
using System;//for EventHandler
using System.ComponentModel; //Error MACRO
using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using RenlaNix; //for CEventData
using CIpRemoteCom; //PikachuIp..
using IpdDataObject;

namespace CAVSP
{
  /// <summary>
  /// Summary description for IpClient_Keyword_Notify.
  /// </summary>
  /// 
  [Serializable] /* needed to be used as a member variable of a serializable class*/
  public class IpClientKeywordNotify : AVSPEncoder
  {
    /// <summary>
    /// Every outgoing frame starts with this family byte. The command constants below go in slot 1
    /// of outgoing frames and are compared with the masked command of incoming buffers.
    /// </summary>
    public const byte FAMILLE_NUM = 150;
		public const byte CMD_KEYWORDGRID_UPDATED_V1 = 1;
		public const byte CMD_KEYWORDGRID_DELETED_V1 = 2;
		public const byte CMD_DICTIONARY_UPDATED_V1 = 3;
		public const byte CMD_DICTIONARY_DELETED_V1 = 4;
		public const byte CMD_KEYWORDGRID_RENAMED_V1 = 5;
		public const byte CMD_KEYWORD_INSERTED_V1 = 6;
		public const byte CMD_KEYWORD_UPDATED_V1 = 7;
		public const byte CMD_KEYWORD_DELETED_V1 = 8;
		/// <summary>
		/// This is the same object handed to the base constructor. The BroadCast methods use it
		/// only to enqueue encoded bytes.
		/// </summary>
		private CAVSP m_CAVSP_Parent;
		/// <summary>
		/// The lock is public and static, so every instance, and any outside code that takes it,
		/// shares one monitor with the add and remove accessors of both events.
		/// </summary>
		public static object s_ObjectLock = new object();
		/// <summary>
		/// The explicit accessors hold the lock so that concurrent subscribe and unsubscribe calls
		/// cannot lose a delegate while the multicast list is being combined.
		/// </summary>
		public static event EventHandler Event_DataReceived
		{
			add
			{
				lock(IpClientKeywordNotify.s_ObjectLock)
				{
					eEvent_DataReceived += value;
				}
			}
			remove
			{
				lock(IpClientKeywordNotify.s_ObjectLock)
				{
					eEvent_DataReceived -= value;
				}
			}
		}
		public static event EventHandler Event_DataReceivedError
		{
			add
			{
				lock(IpClientKeywordNotify.s_ObjectLock)
				{
					eEvent_DataReceivedError += value;
				}
			}
			remove
			{
				lock(IpClientKeywordNotify.s_ObjectLock)
				{
					eEvent_DataReceivedError -= value;
				}
			}
		}
		/// <summary>
		/// The backing delegates are static, so a subscriber hears notifications decoded by any
		/// instance of this class.
		/// </summary>
		private static event EventHandler eEvent_DataReceived;
		private static event EventHandler eEvent_DataReceivedError;

		public IpClientKeywordNotify(CAVSP CAVSP_Parent):base(CAVSP_Parent)
		{
			m_CAVSP_Parent = CAVSP_Parent;
		}

		/// <summary>
		/// Returns true when nobody listens to Event_DataReceived, or when decoding succeeded and
		/// that handler ran. Returns false when decoding failed or the command is unknown, whether
		/// or not an error handler was raised.
		/// </summary>
		public bool DataReceived(CDataBufferIn _CDataBufferIn)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enumReturn = TorvoLinReturnCode.General.Default.OK;
			object[] rParam = null;

			// With no data subscriber, the buffer is not decoded at all, and no error event is
			// raised even for an unknown command.
			if (eEvent_DataReceived == null)
				return true;
			
			// Masking with 127 clears the top bit before matching, so for example Commande 134
			// (0x86) becomes 6 and is decoded as a keyword insertion. The events still carry the
			// unmasked 134.
			switch((_CDataBufferIn.Commande & 127)) // Low down the byte
			{
				case CMD_KEYWORDGRID_UPDATED_V1:
				case CMD_KEYWORDGRID_DELETED_V1:
				case CMD_DICTIONARY_UPDATED_V1:
				case CMD_DICTIONARY_DELETED_V1:
				case CMD_KEYWORDGRID_RENAMED_V1:
				{
					// Grid and dictionary commands 1 to 5 carry a single Int32 id, matching the
					// int that the corresponding MakeFrame methods put in slot 2.
					enumReturn = Decode(
						0,
						0,
						0,
						true, // for D_OUT -considered as DataReceived :"D_OUT_NOTIFY_Q"
						_CDataBufferIn,
						out rParam,
						new AVSPType[]
						{
							AVSP_Int32
						});
				}
					break;
				case CMD_KEYWORD_INSERTED_V1:
				case CMD_KEYWORD_UPDATED_V1:
				case CMD_KEYWORD_DELETED_V1:
				{
					// Keyword commands 6 to 8 carry one Keyword object, matching the Keyword that
					// their MakeFrame methods put in slot 2.
					enumReturn = Decode(
						0,
						0,
						0,
						true, // for D_OUT -considered as DataReceived :"D_OUT_NOTIFY_Q"
						_CDataBufferIn,
						out rParam,
						new AVSPType[]
						{
							AVSP_Keyword
						});
				}
					break;
				default:
					// rParam stays null here, and this code is not OK, so control falls through to
					// the error branch.
					enumReturn = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
					break;
			}

			// The delegates are copied to locals so that an unsubscribe on another thread between
			// the check and the call cannot leave a null to invoke.
			EventHandler handlerDataReceived = eEvent_DataReceived;
			EventHandler handlerDataReceivedError = eEvent_DataReceivedError;
			if ((handlerDataReceived != null) && (enumReturn == TorvoLinReturnCode.General.Default.OK))
			{
				// The event data is the raw command plus a two-element array. The first element is
				// a CMsgInfo built from the buffer's sender, timestamp and ticket fields; the
				// second is the decoded parameter array.
				handlerDataReceived(
					this,
					new CEventData((int)_CDataBufferIn.Commande,/*maille commande*/ new object[] {
								/****************************
							RAJOUTER INFO, le 2004-08-19
									<= AIP/MMS_SUnit.cs, 
							public void PostEvent(CMsgInfo _ReqInfo, RenlaNix.CEventData _EventData)
								*****************************/
						new CMsgInfo(
							_CDataBufferIn.MachineID,
							_CDataBufferIn.ApplicationID,
							_CDataBufferIn.HasTimeStamp,
							_CDataBufferIn.TimeStampValue,
							_CDataBufferIn.Ticket),
						rParam}
					)
				);
				return true;
			}
			/******************************
			 RAJOUTER IF ELSE:IF, le 2004-03-09
			  if Reject Remote => SEND BACK a event message to remote
			  if not do anything except send event message to the source
			******************************/
			else if (handlerDataReceivedError != null) 
			{
				// On failure the decoded parameters are replaced by a one-element array holding
				// the failing return code, so error subscribers read the code at index 0 of the
				// second element.
				rParam = new object[] {
					enumReturn
									  }; /*codeReturn*/

				handlerDataReceivedError(
					this, 
					new RenlaNix.CEventData((int)_CDataBufferIn.Commande, /*commande*/ new object[] {
							/****************************
						RAJOUTER INFO, le 2004-08-19
								<= AIP/MMS_SUnit.cs, 
						public void PostEvent(CMsgInfo _ReqInfo, RenlaNix.CEventData _EventData)
							*****************************/
						new CMsgInfo(
							_CDataBufferIn.MachineID,
							_CDataBufferIn.ApplicationID,
							_CDataBufferIn.HasTimeStamp,
							_CDataBufferIn.TimeStampValue,
							_CDataBufferIn.Ticket),
						rParam}
					) 
				);
			}
			return false;
		}
	
		/// <summary>
		/// All seven BroadCast methods follow one path: build the frame, Encode it, and enqueue it
		/// only when Encode returns OK. An Encode failure code is passed back unchanged. Any
		/// exception thrown while framing, encoding or enqueueing is swallowed and reported as
		/// NOT_OK, and nothing is queued.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastKeywordGridUpdated(int _ID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enumReturn = TorvoLinReturnCode.General.Default.OK;
			object[] tParam = null;
			byte[] dataToBeSent = null;

			try
			{
				MakeFrame_CMD_KEYWORDGRID_UPDATED_V1(out tParam, _ID);

				if ((enumReturn = Encode(true, tParam, out dataToBeSent)) == TorvoLinReturnCode.General.Default.OK)
				{
					// The outgoing buffer is built from the bytes alone, with no machine or
					// application id, unlike the addressed buffers in IpClientLoggingCommand.
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(	dataToBeSent));
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					return enumReturn;
				}
			}
			catch (Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// The frame layout is family, command, payload. There is no ticket slot, so the receiver
		/// cannot correlate a reply to it.
		/// </summary>
		private void MakeFrame_CMD_KEYWORDGRID_UPDATED_V1(out object[] _rParam, int _ID)
		{
			_rParam = new object[3];
			_rParam[0] = (byte)IpClientKeywordNotify.FAMILLE_NUM;
			_rParam[1] = (byte)CMD_KEYWORDGRID_UPDATED_V1;
			_rParam[2] = _ID;
		}

		/// <summary>
		/// Same send path as the grid update, with command 2 and an int id.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastKeywordGridDeleted(int _ID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enumReturn = TorvoLinReturnCode.General.Default.OK;
			object[] tParam = null;
			byte[] dataToBeSent = null;

			try
			{
				MakeFrame_CMD_KEYWORDGRID_DELETED(out tParam, _ID);

				if ((enumReturn = Encode(true, tParam, out dataToBeSent)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(	dataToBeSent));
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					return enumReturn;
				}
			}
			catch (Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		private void MakeFrame_CMD_KEYWORDGRID_DELETED(out object[] _rParam, int _ID)
		{
			_rParam = new object[3];
			_rParam[0] = (byte)IpClientKeywordNotify.FAMILLE_NUM;
			_rParam[1] = (byte)CMD_KEYWORDGRID_DELETED_V1;
			_rParam[2] = _ID;
		}

		/// <summary>
		/// Same send path, with command 3 for a dictionary update.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastDictionaryUpdated(int _ID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enumReturn = TorvoLinReturnCode.General.Default.OK;
			object[] tParam = null;
			byte[] dataToBeSent = null;

			try
			{
				MakeFrame_CMD_Dictionary_UPDATED_V1(out tParam, _ID);

				if ((enumReturn = Encode(true, tParam, out dataToBeSent)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(	dataToBeSent));
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					return enumReturn;
				}
			}
			catch (Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		private void MakeFrame_CMD_Dictionary_UPDATED_V1(out object[] _rParam, int _ID)
		{
			_rParam = new object[3];
			_rParam[0] = (byte)IpClientKeywordNotify.FAMILLE_NUM;
			_rParam[1] = (byte)CMD_DICTIONARY_UPDATED_V1;
			_rParam[2] = _ID;
		}

		/// <summary>
		/// Same send path, with command 4 for a dictionary deletion.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastDictionaryDeleted(int _ID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enumReturn = TorvoLinReturnCode.General.Default.OK;
			object[] tParam = null;
			byte[] dataToBeSent = null;

			try
			{
				MakeFrame_CMD_Dictionary_DELETED(out tParam, _ID );

				if ((enumReturn = Encode(true, tParam, out dataToBeSent)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(	dataToBeSent));
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					return enumReturn;
				}
			}
			catch (Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		private void MakeFrame_CMD_Dictionary_DELETED(out object[] _rParam, int _ID)
		{
			_rParam = new object[3];
			_rParam[0] = (byte)IpClientKeywordNotify.FAMILLE_NUM;
			_rParam[1] = (byte)CMD_DICTIONARY_DELETED_V1;
			_rParam[2] = _ID;
		}

		/// <summary>
		/// Same send path, with command 5 for a grid rename. Only the id travels, not a new name.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastKeywordGridRenamed(int _ID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enumReturn = TorvoLinReturnCode.General.Default.OK;
			object[] tParam = null;
			byte[] dataToBeSent = null;

			try
			{
				MakeFrame_CMD_KEYWORDGRID_RENAMED_V1(out tParam, _ID);

				if ((enumReturn = Encode(true, tParam, out dataToBeSent)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(	dataToBeSent));
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					return enumReturn;
				}
			}
			catch (Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		private void MakeFrame_CMD_KEYWORDGRID_RENAMED_V1(out object[] _rParam, int _ID)
		{
			_rParam = new object[3];
			_rParam[0] = (byte)IpClientKeywordNotify.FAMILLE_NUM;
			_rParam[1] = (byte)CMD_KEYWORDGRID_RENAMED_V1;
			_rParam[2] = _ID;
		}

		/// <summary>
		/// The keyword variants put a whole Keyword object in the payload slot, so Encode must be
		/// able to serialize that type, just as Decode reads it back as AVSP_Keyword.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastKeywordInserted(Keyword _Keyword)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enumReturn = TorvoLinReturnCode.General.Default.OK;
			object[] tParam = null;
			byte[] dataToBeSent = null;

			try
			{
				MakeFrame_CMD_KEYWORD_INSERTED_V1(out tParam, _Keyword);

				if ((enumReturn = Encode(true, tParam, out dataToBeSent)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(	dataToBeSent));
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					return enumReturn;
				}
			}
			catch (Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// The Keyword reference is stored as given, and Encode reads it later within the same
		/// call.
		/// </summary>
		private void MakeFrame_CMD_KEYWORD_INSERTED_V1(out object[] _rParam, Keyword _Keyword)
		{
			_rParam = new object[3];
			_rParam[0] = (byte)IpClientKeywordNotify.FAMILLE_NUM;
			_rParam[1] = (byte)CMD_KEYWORD_INSERTED_V1;
			_rParam[2] = _Keyword;
		}

		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastKeywordUpdated(Keyword _Keyword)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enumReturn = TorvoLinReturnCode.General.Default.OK;
			object[] tParam = null;
			byte[] dataToBeSent = null;

			try
			{
				MakeFrame_CMD_KEYWORD_UPDATED_V1(out tParam, _Keyword);

				if ((enumReturn = Encode(true, tParam, out dataToBeSent)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(	dataToBeSent));
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					return enumReturn;
				}
			}
			catch (Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		private void MakeFrame_CMD_KEYWORD_UPDATED_V1(out object[] _rParam, Keyword _Keyword)
		{
			_rParam = new object[3];
			_rParam[0] = (byte)IpClientKeywordNotify.FAMILLE_NUM;
			_rParam[1] = (byte)CMD_KEYWORD_UPDATED_V1;
			_rParam[2] = _Keyword;
		}

		/// <summary>
		/// Same send path, with command 8. The deleted keyword is sent as a full object rather than
		/// an id.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastKeywordDeleted(Keyword _Keyword)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enumReturn = TorvoLinReturnCode.General.Default.OK;
			object[] tParam = null;
			byte[] dataToBeSent = null;

			try
			{
				MakeFrame_CMD_KEYWORD_DELETED_V1(out tParam, _Keyword);

				if ((enumReturn = Encode(true, tParam, out dataToBeSent)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(	dataToBeSent));
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					return enumReturn;
				}
			}
			catch (Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		private void MakeFrame_CMD_KEYWORD_DELETED_V1(out object[] _rParam, Keyword _Keyword)
		{
			_rParam = new object[3];
			_rParam[0] = (byte)IpClientKeywordNotify.FAMILLE_NUM;
			_rParam[1] = (byte)CMD_KEYWORD_DELETED_V1;
			_rParam[2] = _Keyword;
		} 
	} // end of public class IpClientKeywordNotify : AVSPEncoder
} // end of namespace CAVSP
