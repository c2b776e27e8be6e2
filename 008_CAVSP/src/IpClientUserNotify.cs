/*
 * Sends and receives message family 151, which marks the beginning and end of a send to or from a
 * user identified by an Int32. The two BroadCast methods each build a three-entry array through a
 * private MakeFrame_ helper, encode it with the inherited Encode, and queue it on the parent CAVSP
 * without a destination. DataReceived decodes commands 1 and 2, using only the low seven bits of
 * the command byte, and raises the static data event or the error event. Both events are shared by
 * every instance and guarded by s_ObjectLock.
 */
using System;

using RenlaNix;
using CAVSP;

namespace CAVSP
{
	/// <summary>
	/// Classe IpClientUserNotify
	/// </summary>
	[Serializable]
	public class IpClientUserNotify : AVSPEncoder
	{
		public IpClientUserNotify(CAVSP CAVSP_Parent):base (CAVSP_Parent)
		{
			// Kept so the broadcast senders can queue encoded frames on the parent.
			m_CAVSP_Parent = CAVSP_Parent;
		}

		/// <summary>
		/// Shared by every instance; it serializes subscribing and unsubscribing on both static
		/// events.
		/// </summary>
		public static object s_ObjectLock = new object();	

		/// <summary>
		/// Si les données sont diponibles, alors l'évènement appelant est déclanché, autrement retour false.
		/// </summary>
		public bool DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode = TorvoLinReturnCode.General.Default.OK ;
			object[] rParam = null;

			// Without a data subscriber the frame is skipped and reported as handled.
			if(eEvent_DataReceived == null)
				return true;

			// The high bit is masked off before matching, so 0x81 & 0x7F = 0x01 and selects the
			// begin case just as 0x01 does. Handlers still receive the unmasked Commande value.
			switch((_CDataBufferIn.Commande & 0x7F))
			{
				case IpClientUserNotify.CMD_BEGIN_SEND_TO_FROM_USER_V1:
				case IpClientUserNotify.CMD_END_SEND_TO_FROM_USER_V1:
					// Both commands carry one Int32, the user ID that the frame builders place
					// after the command.
					lCode = Decode(0, 0, 0, true,
									_CDataBufferIn,
									out rParam,
									new AVSPType[1]{AVSP_Int32});
					break;
				default:
					lCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
					break;
			}

			// The delegate is copied before use so that a concurrent unsubscribe cannot null it
			// between the test and the call.
			EventHandler lHandler = eEvent_DataReceived;
			if((lHandler != null) && (lCode == TorvoLinReturnCode.General.Default.OK))
			{
				lHandler(this,new CEventData(_CDataBufferIn.Commande,
					new object[]
				{
					new CMsgInfo(_CDataBufferIn.MachineID,_CDataBufferIn.ApplicationID,_CDataBufferIn.HasTimeStamp,
						_CDataBufferIn.TimeStampValue,_CDataBufferIn.Ticket),rParam
				}));
				return true;
			}
			// Unknown commands and decoding failures end here. The handler receives the code
			// instead of the parameters, and the method returns false.
			EventHandler lErrorHandler = eEvent_DataReceivedError;
			if(lErrorHandler != null)
			{
				rParam = new object[] { lCode };
				lErrorHandler(this,new CEventData(_CDataBufferIn.Commande,
					new object[]
				{
					new CMsgInfo(_CDataBufferIn.MachineID,_CDataBufferIn.ApplicationID,_CDataBufferIn.HasTimeStamp,
						_CDataBufferIn.TimeStampValue,_CDataBufferIn.Ticket),rParam
				}));
			}
			return false;
	
		}

		/// <summary>
		/// Broadcast Usernotify begin to/from
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastBeginSendToFromUser(Int32 _UserID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode = TorvoLinReturnCode.General.Default.OK ;
			object[] Param = null;
			
			byte[] ByteFrame = null;
			
			// Exceptions from building, encoding or queueing are turned into NOT_OK.
			try
			{
				MakeFrame_CMD_BEGIN_SEND_TO_FROM_USER_V1(out Param,_UserID);
				
				if((lCode = Encode(true ,Param, out ByteFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// Queued with the frame-only constructor, so no machine or application ID is
					// given.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(ByteFrame));
					return TorvoLinReturnCode.General.Default.OK;
				}
				return lCode;
			}
			catch(Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		
		/// <summary>
		/// Construit le tableau d'objets à encoder
		/// </summary>
		private void MakeFrame_CMD_BEGIN_SEND_TO_FROM_USER_V1(out object[] _rParam, Int32 _UserID)
		{
			// Entries in order: family 151, command 1, then the user ID.
			_rParam = new object[]
			{
				IpClientUserNotify.FAMILLE_NUM,
				IpClientUserNotify.CMD_BEGIN_SEND_TO_FROM_USER_V1,
				_UserID
			};
		}

		/// <summary>
		/// Broadcast Usernotify end to/from
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastEndSendToFromUser(Int32 _UserID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode = TorvoLinReturnCode.General.Default.OK ;
			object[] Param = null;
			
			byte[] ByteFrame = null;
			
			try
			{
				MakeFrame_CMD_END_SEND_TO_FROM_USER_V1(out Param,_UserID);
				
				// The frame is queued only when encoding returns OK; otherwise the encoder's code
				// is returned.
				if((lCode = Encode(true ,Param, out ByteFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(ByteFrame));
					return TorvoLinReturnCode.General.Default.OK;
				}
				return lCode;
			}
			catch(Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		
		/// <summary>
		/// Construit le tableau d'objets à encoder
		/// </summary>
		private void MakeFrame_CMD_END_SEND_TO_FROM_USER_V1(out object[] _rParam, Int32 _UserID)
		{
			// Same layout as the begin frame, but with command 2.
			_rParam = new object[]
			{
				IpClientUserNotify.FAMILLE_NUM,
				IpClientUserNotify.CMD_END_SEND_TO_FROM_USER_V1,
				_UserID
			};
		}

		#region Event Management
		//Gestion de l'évènement
		public static event System.EventHandler Event_DataReceived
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
				lock(s_ObjectLock)
				{
					eEvent_DataReceived -= value;
				}
			}
		}
		public static event System.EventHandler Event_DataReceivedError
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
				lock(s_ObjectLock)
				{
					eEvent_DataReceivedError -= value;
				}
			}
		}
		
		#endregion

		#region Constant
		/// <summary>
		/// Family 151 with commands 1 and 2. These are the only values DataReceived accepts after
		/// masking.
		/// </summary>
		public const byte FAMILLE_NUM						= 151;
		public const byte CMD_BEGIN_SEND_TO_FROM_USER_V1	= 1;
		public const byte CMD_END_SEND_TO_FROM_USER_V1		= 2;
		#endregion

		#region Private Attribute
		private CAVSP m_CAVSP_Parent;
		private static event EventHandler eEvent_DataReceived;
		private static event EventHandler eEvent_DataReceivedError;
		#endregion
	}
}
