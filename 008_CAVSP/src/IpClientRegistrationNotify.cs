/*
 * Builds and sends the requests of message family 146, which register a client for notification,
 * cancel it, withdraw the client, or ask for the info stream. Each public sender fills an ordered
 * object array through a private MakeFrame_ helper, encodes it with the inherited Encode, and
 * queues the frame on the parent CAVSP. Targeted senders address one machine and application; the
 * Broadcast variants queue the same frame with no destination. Exceptions become NOT_OK return
 * codes. DataReceived decodes incoming commands 1, 2 and 4 and raises the static events, which all
 * instances share under s_ObjectLock.
 */
using System;



using RenlaNix;
using CAVSP;
using IpdDataObject;

namespace CAVSP
{
	/// <summary>
	/// Classe IpClientRegistrationNotify
	/// </summary>
	[Serializable]
	public class IpClientRegistrationNotify : AVSPEncoder
	{
		public IpClientRegistrationNotify(CAVSP CAVSP_Parent):base (CAVSP_Parent)
		{
			// Stored so every sender can queue its encoded frame on the parent.
			m_CAVSP_Parent = CAVSP_Parent;
		}

		/// <summary>
		/// Shared by every instance of this class; it serializes subscribing and unsubscribing on
		/// the two static events.
		/// </summary>
		public static object s_ObjectLock = new object();	

		/// <summary>
		/// Si les données sont diponibles, alors l'évènement appelant est déclanché, autrement retour false.
		/// </summary>
		public bool DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode = TorvoLinReturnCode.General.Default.OK ;
			object[] rParam = null;

			// With no data subscriber, nothing is decoded and the frame counts as handled.
			if(eEvent_DataReceived == null)
				return true;

			// Commands 1 and 2 share a one-byte layout, and command 4 has four fields. Command 3
			// has no case, so a received command 3 takes the unknown-reply path.
			switch(_CDataBufferIn.Commande)
			{
				case IpClientRegistrationNotify.CMD_ASK_NOTIFICATION_V1:
				case IpClientRegistrationNotify.CMD_ASK_DENOTIFICATION_V1:
					// The single byte has the same type as the mask that the notification and
					// denotification builders place after the command.
					lCode = Decode(0, 0, 0, true,
									_CDataBufferIn,
									out rParam,
									new AVSPType[1]{AVSP_byte});
					break;
				case IpClientRegistrationNotify.CMD_ASK_KEEP_ASKING_INFOPLAY_V1:
					// Four fields in the order MakeFrame_CMD_ASK_KEEP_ASKING_INFOPLAY writes them:
					// two UInt32 machine IDs, then the play mask and the record mask.
					lCode = Decode(0, 0, 0, true,
									_CDataBufferIn,
									out rParam,
									new AVSPType[4]
									{
										AVSP_UInt32, AVSP_UInt32, AVSP_byte, AVSP_byte
									});
					break;

				default:
					lCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
					break;
			}

			// The delegate is copied so that a concurrent unsubscribe cannot null it between the
			// test and the call. The payload is the message info followed by the decoded
			// parameters.
			EventHandler lDataReceived = eEvent_DataReceived;
			if((lDataReceived != null) && (lCode == TorvoLinReturnCode.General.Default.OK))
			{
				lDataReceived(this,new CEventData(_CDataBufferIn.Commande,
					new object[]
					{
						new CMsgInfo(_CDataBufferIn.MachineID,_CDataBufferIn.ApplicationID,_CDataBufferIn.HasTimeStamp,
							_CDataBufferIn.TimeStampValue,_CDataBufferIn.Ticket),rParam
					}));
				return true;
			}
			// The error event gets the return code in place of the parameters. The method returns
			// false whether or not an error handler exists.
			EventHandler lDataReceivedError = eEvent_DataReceivedError;
			if(lDataReceivedError != null)
			{
				rParam = new object[] { lCode };
				lDataReceivedError(this,new CEventData(_CDataBufferIn.Commande,
					new object[]
					{
						new CMsgInfo(_CDataBufferIn.MachineID,_CDataBufferIn.ApplicationID,_CDataBufferIn.HasTimeStamp,
							_CDataBufferIn.TimeStampValue,_CDataBufferIn.Ticket),rParam
					}));
			}
			return false;
		}

		/*Frame send by client	4Bytes
		+-----------------------+-----------------------+-----------------------+-----------------------+
		|      Family ID        |      Command          |      TICKET (Low)     |      Mask             |
		+-----------------------+-----------------------+-----------------------+-----------------------+
		 */

		/// <summary>
		/// Demande la notification d'un serveur Spécifique
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AskForNotification(	uint _MachineID,
																	byte _ApplicationID,
																	byte _Mask)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode = TorvoLinReturnCode.General.Default.OK ;
			object[] Param = null;
			
			byte[] ByteFrame = null;
			
			// Any exception from building, encoding or queueing is turned into NOT_OK, so callers
			// only ever see a return code.
			try
			{
				MakeFrame_CMD_ASK_NOTIFICATION_V1(out Param, _Mask);
				
				// The frame is queued only on a successful encode; a failing encoder code is
				// passed back unchanged and nothing is sent.
				if((lCode = Encode(true ,Param, out ByteFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,_ApplicationID,ByteFrame));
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
		/// Demande la notification de serveur sur le groupe AVSPGroup que l'on se doit de rejoindre
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAskForNotification(  byte _Mask)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode = TorvoLinReturnCode.General.Default.OK ;
			object[] Param = null;
			
			byte[] ByteFrame = null;
			
			try
			{
				MakeFrame_CMD_ASK_NOTIFICATION_V1(out Param,_Mask);
				
				if((lCode = Encode(true ,Param, out ByteFrame)) == TorvoLinReturnCode.General.Default.OK)
				{	
					// The frame-only buffer constructor gives no machine or application ID, unlike
					// AskForNotification, which sends the identical frame to one destination.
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
		private void MakeFrame_CMD_ASK_NOTIFICATION_V1(out object[] _rParam,byte _Mask)
		{
			// Three entries in order: family 146, command 1 and the caller's mask.
			_rParam = new object[]
			{
				IpClientRegistrationNotify.FAMILLE_NUM,
				IpClientRegistrationNotify.CMD_ASK_NOTIFICATION_V1,
				_Mask
			};
		}
		
		/*Frame send by client	4Bytes
		+-----------------------+-----------------------+-----------------------+-----------------------+
		|      Family ID        |	     Command         |            0          |           Mask        |
		+-----------------------+-----------------------+-----------------------+-----------------------+
		 */

		/// <summary>
		/// Demande la denotification d'un serveur spécifique
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AskForDeNotification(uint _MachineID,
																	byte _ApplicationID,
																	byte _Mask)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode = TorvoLinReturnCode.General.Default.OK ;
			object[] Param = null;
			
			byte[] ByteFrame = null;
			
			try
			{
				MakeFrame_CMD_ASK_DENOTIFICATION_V1(out Param, _Mask);
				
				if((lCode = Encode(true ,Param, out ByteFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// The denotification request is addressed to one machine and application, like
					// AskForNotification.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,_ApplicationID,ByteFrame));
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
		/// Demande la denotification du serveur sur le groupe AVSPGroup que l'on se doit de pas quitter
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAskForDeNotification(byte _Mask)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode = TorvoLinReturnCode.General.Default.OK ;
			object[] Param = null;
			
			byte[] ByteFrame = null;
			
			try
			{
				MakeFrame_CMD_ASK_DENOTIFICATION_V1(out Param, _Mask);
				
				if((lCode = Encode(true ,Param, out ByteFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// Same frame as AskForDeNotification, queued without a destination.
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
		private void MakeFrame_CMD_ASK_DENOTIFICATION_V1(out object[] _rParam, byte _Mask)
		{
			// Same shape as the notification frame, but with command 2, so DataReceived decodes
			// both with one byte after the header.
			_rParam = new object[]
			{
				IpClientRegistrationNotify.FAMILLE_NUM,
				IpClientRegistrationNotify.CMD_ASK_DENOTIFICATION_V1,
				_Mask
			};
		}


		/// <summary>
		/// Envoie la dénotification au serveur demandé
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SendDeNotification(byte _MachineID,
																	byte _ApplicationID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode = TorvoLinReturnCode.General.Default.OK ;
			object[] Param = null;
			
			byte[] ByteFrame = null;
			
			try
			{
				// This frame has only the family and command, with no payload.
				MakeFrame_CMD_SEND_DENOTIFICATION_V1(out Param);
				
				if((lCode = Encode(true ,Param, out ByteFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// The byte machine ID is widened to uint for the buffer constructor.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut((uint)_MachineID,_ApplicationID,ByteFrame));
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
		/// Demande à la passerelle de dire à LSM que l'on se retire de la liste
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastSendDeNotification()
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode = TorvoLinReturnCode.General.Default.OK ;
			object[] Param = null;
			
			byte[] ByteFrame = null;
			
			try
			{
				MakeFrame_CMD_SEND_DENOTIFICATION_V1(out Param);
				
				if((lCode = Encode(true ,Param, out ByteFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// The same two-entry frame as SendDeNotification, queued with no machine or
					// application ID.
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
		private void MakeFrame_CMD_SEND_DENOTIFICATION_V1(out object[] _rParam)
		{
			// Two entries only: family 146 and command 3.
			_rParam = new object[]
			{
				IpClientRegistrationNotify.FAMILLE_NUM,
				IpClientRegistrationNotify.CMD_SEND_DENOTIFICATION_V1
			};
		}

		/*Frame send by client	8Bytes
		+-----------------------+-----------------------+-----------------------+-----------------------+
		|      Family ID        |	     Command         |       TICKET (Low)    |     LSM MACHINE ID    |
		+-----------------------+-----------------------+-----------------------+-----------------------+
		|    PASSERELLE ID      |       Mask Play       |       Mask Record     |
		+-----------------------+-----------------------+-----------------------+

		*/


		/// <summary>
		/// Demande la notification sur le flux Info
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AskForKeepAskingInfoplay(uint _MachineID,
			byte _ApplicationID,
			uint _LsmMachineID,
			uint _PasserelleMachineID,
			byte _MaskPlay,
			byte _MaskRec)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode = TorvoLinReturnCode.General.Default.OK ;
			object[] Param = null;
			
			byte[] ByteFrame = null;
			
			try
			{
				// The LSM machine ID goes into the frame as the builder's _MachineID. The method's
				// own _MachineID is only the destination of the queued buffer.
				MakeFrame_CMD_ASK_KEEP_ASKING_INFOPLAY(out Param,_LsmMachineID,_PasserelleMachineID,_MaskPlay,_MaskRec);
				
				if((lCode = Encode(true ,Param, out ByteFrame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,_ApplicationID,ByteFrame));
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
		private void MakeFrame_CMD_ASK_KEEP_ASKING_INFOPLAY(out object[] _rParam,
			uint _MachineID, uint _PasserelleMachineID, byte _MaskPlay, byte _MaskRec)
		{
			// The entry order is family, command 4, the LSM machine ID, the gateway machine ID,
			// then the play and record masks. DataReceived reads the same order.
			_rParam = new object[]
			{
				IpClientRegistrationNotify.FAMILLE_NUM,
				IpClientRegistrationNotify.CMD_ASK_KEEP_ASKING_INFOPLAY_V1,
				_MachineID,
				_PasserelleMachineID,
				_MaskPlay,
				_MaskRec
			};
		}


		#region Event Management
		//Gestion de l'évènement
		public static event System.EventHandler Event_DataReceived
		{
			add
			{
				// Locked on the class-wide object, so subscriptions from any instance or thread
				// are serialized.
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
		/// Family 146. Command values 1 to 4 select the frame builders above and the cases in
		/// DataReceived.
		/// </summary>
		public const byte FAMILLE_NUM				= 146;
		public const byte CMD_ASK_NOTIFICATION_V1			= 1;
		public const byte CMD_ASK_DENOTIFICATION_V1			= 2;
		public const byte CMD_SEND_DENOTIFICATION_V1		= 3;
		public const byte CMD_ASK_KEEP_ASKING_INFOPLAY_V1	= 4;
		#endregion

		#region Private Attribute
		private CAVSP m_CAVSP_Parent;
		private static event EventHandler eEvent_DataReceived;
		private static event EventHandler eEvent_DataReceivedError;
		
		#endregion
	}
}
