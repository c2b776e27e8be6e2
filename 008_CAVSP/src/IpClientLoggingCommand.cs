/*
 * Sends and receives association-check messages for message family 66. The two checkAssociation
 * overloads build a frame that includes a ticket freshly taken from the parent, encode it, enqueue
 * it addressed to a given machine and application, and return the ticket so the caller can match a
 * later answer. DataReceived decodes incoming command 1 or 2 buffers and raises one of two static
 * events, which are shared across instances and subscribed under a static lock.
 */
using System;//for EventHandler
using System.ComponentModel; //Error MACRO
using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using RenlaNix; //for CEventData
using CIpRemoteCom;   //PikachuIp..

namespace CAVSP
{
  /// <summary>
  /// Summary description for IpClient_Logging_Command.
  /// </summary>
  /// 
  [Serializable] /* needed to be used as a member variable of a serializable class*/
  public class IpClientLoggingCommand : AVSPEncoder
  {
    /// <summary>
    /// Command 1 carries a byte and an Int32, and command 2 carries two Int32 values, both in
    /// outgoing frames and in decoded replies.
    /// </summary>
    public const byte FAMILLE_NUM = 66;
		public const byte CMD_CHECK_ASSOCIATION_V1 = 1;
		public const byte CMD_CHECK_ASSOCIATION_V2 = 2;
		private CAVSP m_CAVSP_Parent;
		
		/// <summary>
		/// The lock is shared by every instance and guards the add and remove accessors of both
		/// static events.
		/// </summary>
		public static object s_ObjectLock = new object();
		public static event EventHandler Event_DataReceived
		{
			add
			{
				lock(IpClientLoggingCommand.s_ObjectLock)
				{
					eEvent_DataReceived += value;
				}
			}
			remove
			{
				lock(IpClientLoggingCommand.s_ObjectLock)
				{
					eEvent_DataReceived -= value;
				}
			}
		}
		public static event EventHandler Event_DataReceivedError
		{
			add
			{
				lock(IpClientLoggingCommand.s_ObjectLock)
				{
					eEvent_DataReceivedError += value;
				}
			}
			remove
			{
				lock(IpClientLoggingCommand.s_ObjectLock)
				{
					eEvent_DataReceivedError -= value;
				}
			}
		}		
		private static event EventHandler eEvent_DataReceived;
		private static event EventHandler eEvent_DataReceivedError;

		public IpClientLoggingCommand(CAVSP CAVSP_Parent):base(CAVSP_Parent)
		{
			m_CAVSP_Parent = CAVSP_Parent;
		}
		/// <summary>
		/// Same contract as the keyword notifier: true when there is no data subscriber or the data
		/// handler ran, false otherwise.
		/// </summary>
		public bool DataReceived(CDataBufferIn _CDataBufferIn)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enumReturn = TorvoLinReturnCode.General.Default.OK;
			object[] rParam=null;

			if (eEvent_DataReceived == null) return true;
				// Unlike the keyword notifier, Commande is not masked here, so a command with its
				// top bit set, such as 129, falls to the unknown-reply case.
				switch(_CDataBufferIn.Commande)
				{
				    case CMD_CHECK_ASSOCIATION_V1:     
						enumReturn = Decode(
							0,
							0,
							0,
							true, // for D_OUT -considered as DataReceived :"D_OUT_NOTIFY_Q"
							_CDataBufferIn,
							out rParam,
							new AVSPType[]
							{
								AVSP_byte,
								AVSP_Int32
							});
						break;
				    case CMD_CHECK_ASSOCIATION_V2:     
						enumReturn = Decode(
							0,
							0,
							0,
							true, // for D_OUT -considered as DataReceived :"D_OUT_NOTIFY_Q"
							_CDataBufferIn,
							out rParam,
							new AVSPType[]
							{
								AVSP_Int32,
								AVSP_Int32
							});
						break;

					default:
						enumReturn = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
						break;
				}


			EventHandler dataHandler = eEvent_DataReceived;
			EventHandler errorHandler = eEvent_DataReceivedError;
			// A successful decode yields a CMsgInfo carrying the buffer's ticket, which lets a
			// subscriber pair the reply with the ticket returned by checkAssociation.
			if ((dataHandler != null) && (enumReturn == TorvoLinReturnCode.General.Default.OK))
			{
				dataHandler(
					this,
					new CEventData((int)_CDataBufferIn.Commande,/*maille commande*/new object[] {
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
			else if (errorHandler != null) 
			{
				// Error subscribers get the failing return code alone, at index 0 of the parameter
				// array.
				rParam = new object[] {
									  enumReturn,
									  }; /*codeReturn*/

				errorHandler(
					this, 
					new RenlaNix.CEventData((int)_CDataBufferIn.Commande,/*commande*/new object[] {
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
		/// The V1 overload is chosen when the third argument is typed byte. Passing int literals
		/// such as (m, a, 5, 7, out t) binds to the V2 overload, because an identity conversion to
		/// int beats the constant conversion to byte.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode checkAssociation(
			uint _MachineID,
			byte _ApplicationID,
			byte _IdSqlType,
			int _IdSql,
			out uint _Ticket
			)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enumReturn = TorvoLinReturnCode.General.Default.OK;
			object[]	tParam = null;
			byte[]		dataToBeSent = null;

			try
			{
				MakeFrame_CMD_CHECK_ASSOCIATION_V1(
					out tParam, 
					_IdSqlType, 
					_IdSql );

				if ((enumReturn = Encode(
					true,
					tParam, 
					out dataToBeSent))==TorvoLinReturnCode.General.Default.OK)
				{
					// The destination machine and application go into the outgoing buffer rather
					// than into the encoded frame.
					m_CAVSP_Parent.EnqueueData( new CDataBufferOut(_MachineID, _ApplicationID, dataToBeSent) );
					// The ticket is unboxed as uint, which works because MakeFrame stored it as
					// uint. The ticket is reported only after the frame is queued.
					_Ticket = (uint) tParam[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					// The out parameter must be set on every path, so failures report ticket 0.
					_Ticket = 0;
					return enumReturn;
				}
			}
			catch (Exception)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// This layout differs from the keyword notifier: family at 0, ticket at 1, command at 2,
		/// and the payload from index 3.
		/// </summary>
		private void MakeFrame_CMD_CHECK_ASSOCIATION_V1(
			out object[] _rParam,
			byte _IdSqlType, 
			int _IdSql )
		{
			_rParam = new object[5];
			_rParam[0] = (byte)IpClientLoggingCommand.FAMILLE_NUM;
			// One ticket is taken from the parent per frame. A frame that later fails to encode
			// still consumes a number.
			_rParam[1] = (uint) m_CAVSP_Parent.GetNextTicket(); //ticket
			_rParam[2] = (byte)CMD_CHECK_ASSOCIATION_V1;
			_rParam[3] = _IdSqlType; 
			_rParam[4] = _IdSql; 
		}

		/// <summary>
		/// The V2 overload takes an asset id and a logsheet id instead of a type byte and an id. It
		/// follows the same queue-then-report-ticket sequence as V1.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode checkAssociation(
			uint _MachineID,
			byte _ApplicationID,
			int _AssetID, 
			int _LogsheetID, 
			out uint _Ticket
			)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enumReturn = TorvoLinReturnCode.General.Default.OK;
			object[]	tParam = null;
			byte[]		dataToBeSent = null;

			try
			{
				MakeFrame_CMD_CHECK_ASSOCIATION_V2(
					out tParam, 
					_AssetID, 
					_LogsheetID);

				if ((enumReturn = Encode(
					true,
					tParam, 
					out dataToBeSent))==TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData( new CDataBufferOut(_MachineID, _ApplicationID, dataToBeSent) );
					_Ticket = (uint) tParam[1];
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					_Ticket = 0;
					return enumReturn;
				}
			}
			catch (Exception)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// The layout matches V1, with two Int32 values at indexes 3 and 4.
		/// </summary>
		private void MakeFrame_CMD_CHECK_ASSOCIATION_V2(
			out object[] _rParam,
			int _AssetID, 
			int _LogsheetID )
		{
			_rParam = new object[6];
			_rParam[0] = (byte)IpClientLoggingCommand.FAMILLE_NUM;
			_rParam[1] = (uint) m_CAVSP_Parent.GetNextTicket(); //ticket
			_rParam[2] = (byte)CMD_CHECK_ASSOCIATION_V2;
			_rParam[3] = _AssetID; 
			_rParam[4] = _LogsheetID; 
		}

	} // end of public class IpClientLoggingCommand : AVSPEncoder
} // end of namespace CAVSP
