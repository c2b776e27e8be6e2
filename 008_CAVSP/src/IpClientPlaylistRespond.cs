/*
 * Handles message family 226, the acknowledgement of a received playlist, in both directions.
 * ACKPlayList builds an ordered parameter array, has the inherited Encode turn it into a frame,
 * and queues that frame on the parent CAVSP for one machine and application. DataReceived decodes
 * incoming command 1 frames into an Int32 and an IpNumOpDB and raises the static data event. A
 * decoding failure or an unknown command is raised on the error event with its return code
 * instead. Both events are static and guarded by s_ObjectLock, so every instance reports to the
 * same subscribers.
 */
using System;
using RenlaNix;
using CAVSP;
using IpdDataObject;

namespace CAVSP
{
	/// <summary>
	/// Classe IpClientPlaylistRespond
	/// </summary>
	[Serializable]
	public class IpClientPlaylistRespond : AVSPEncoder
	{
		public IpClientPlaylistRespond(CAVSP CAVSP_Parent):base (CAVSP_Parent)
		{
			// Kept in this class so ACKPlayList can queue its encoded frames on the parent.
			m_CAVSP_Parent = CAVSP_Parent;
		}

		/// <summary>
		/// Shared by every instance of this class; it serializes subscribing and unsubscribing on
		/// both static events.
		/// </summary>
		public static object s_ObjectLock = new object();	

		/// <summary>
		/// Si les données sont diponibles, alors l'évènement appelant est déclanché, autrement retour false.
		/// </summary>
		public bool DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode = TorvoLinReturnCode.General.Default.OK ;
			object[] rParam = null;

			// With no data subscriber the frame is not decoded at all, and the call still reports
			// success.
			if(eEvent_DataReceived == null)
				return true;

			switch(_CDataBufferIn.Commande)
			{
				case IpClientPlaylistRespond.CMD_ACK_PL_V1:
					lCode = Decode(0, 0, 0, false,
									_CDataBufferIn,
									out rParam,
									new AVSPType[2]
									{
										AVSP_Int32,AVSP_IpNumOpDB
									});
					break;
				default:
					lCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
					break;
			}

			// The delegate is copied to a local so that an unsubscribe on another thread between
			// the null test and the call cannot leave it null. On success the payload is the
			// message info followed by the decoded parameter array.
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
			// Reached on a decoding failure or an unknown command. The error payload replaces the
			// parameters with a one-element array holding the code, and false is returned even
			// when nobody listens.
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
		/// Retour de l'acquitement de la réception de la playlist en raidisk.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ACKPlayList(uint _MachineID,
																byte _ApplicationID,
																uint _Ticket,
																int _IPPlaylistID,
																IpNumOpDB _IPNumOpDB)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode = TorvoLinReturnCode.General.Default.OK ;

			// The order is family, ticket, command, then the playlist ID and operation number. The
			// last two have the Int32 and IpNumOpDB types that DataReceived expects for this
			// command.
			object[] Param = new object[]
			{
				IpClientPlaylistRespond.FAMILLE_NUM,
				_Ticket,
				IpClientPlaylistRespond.CMD_ACK_PL_V1,
				_IPPlaylistID,
				_IPNumOpDB
			};
			
			
			byte[] ByteFrame = null;

			// The frame is queued only when encoding succeeds; otherwise the encoder's code is
			// returned and nothing is sent.
			if((lCode = Encode(true ,Param, out ByteFrame)) == TorvoLinReturnCode.General.Default.OK)
			{
				m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,_ApplicationID,ByteFrame));
				return TorvoLinReturnCode.General.Default.OK;
			}
			return lCode;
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
		public const byte FAMILLE_NUM			= 226;
		public const byte CMD_ACK_PL_V1			= 1;
		#endregion

		#region Private Attribute
		private CAVSP m_CAVSP_Parent;
		private static event EventHandler eEvent_DataReceived;
		private static event EventHandler eEvent_DataReceivedError;
		#endregion
	}
}
