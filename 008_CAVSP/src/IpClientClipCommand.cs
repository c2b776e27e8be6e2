/*
 * Sends clip commands of message family 65 to a given machine and application, and decodes the
 * same commands when they arrive. Each send method fills an object array with the family at index
 * 0, a ticket from the parent at index 1, the command at index 2, and fields from index 3. It
 * encodes the array with the inherited Encode, queues the bytes on the parent CAVSP and returns
 * the ticket through an out parameter. DataReceived decodes incoming buffers against a type list
 * per command and raises one of two static events shared by all instances. Each field order in a
 * sender must match its Decode list.
 */
using System;

using IpdDataObject;
using CIpRemoteCom;
using RenlaNix;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace CAVSP
{
	[Serializable]
	public class IpClientClipCommand : AVSPEncoder
	{
		/// <summary>
		/// One static lock for all instances, used only to serialize handler subscription on the
		/// static events.
		/// </summary>
		static public object s_ObjectLock = new object();
		//APPLICATION: IpClientClipUpon
		public const byte FAMILLE_NUM = 65;
		public const byte CMD_MAKE_CLIP_V1 = 1;
		public const byte CMD_UPDATE_CLIP_V1 = 2;
		public const byte CMD_MOVE_CLIP_V1 = 3;
		public const byte CMD_CANCEL_CLIP_V1 = 4;
		public const byte CMD_DELETE_CLIP_V1 = 5;
		public const byte CMD_DELETE_ALL_CLIP_V1 = 6;
		public const byte CMD_RESERVE_CLIP_V1 = 7;
		public const byte CMD_MODIFY_TCIN_V1 = 8;
		//pas de constantes pour les champs:
		//il faut les utiliser directement

		private CAVSP m_CAVSP_Parent;

		/////////////////////////////////////////////////////////////////////////////////////////
		//la gestion des handlers est protégée par un verrou
		static public event EventHandler Event_DataReceived
		{
			add{lock(s_ObjectLock){ eEvent_DataReceived += value;}}
			remove{lock(s_ObjectLock){ eEvent_DataReceived -= value;}}
		}
		static public event EventHandler Event_DataReceivedError
		{
			add{lock(s_ObjectLock){eEvent_DataReceivedError += value;}}
			remove{lock(s_ObjectLock){eEvent_DataReceivedError -= value;}}
		}

		/// <summary>
		/// Static backing delegates, so handlers receive messages decoded by every instance.
		/// </summary>
		static private event EventHandler eEvent_DataReceived;
		static private event EventHandler eEvent_DataReceivedError;

		public IpClientClipCommand(CAVSP CAVSP_Parent) : base(CAVSP_Parent)
		{
			m_CAVSP_Parent = CAVSP_Parent;

		}
		/// <summary>
		/// Returns true if nobody listens or if decoding succeeded and Event_DataReceived was
		/// raised. Otherwise it raises Event_DataReceivedError, if set, with the code as the single
		/// Param element, and returns false.
		/// </summary>
		public bool DataReceived(CDataBufferIn _CDataBufferIn)
		{
			TorvoLinCode Code = TorvoLinReturnCode.General.Default.OK;
			object[] Param = null;
			//pas de handlers (elements en plus optionnels selon version de l'application)
			if(eEvent_DataReceived == null)
				return true; //on a tout traité au plus vite



			// Unlike the channel notifications, Commande is compared unmasked, so a value with the
			// high bit set matches no case.
			switch(_CDataBufferIn.Commande)
			{

				case CMD_MAKE_CLIP_V1:		//anciennement MakeClip_v1
					// The types follow makeClip's Param[3] to Param[10] in order: source ID,
					// format, force flag, growing flag, user ID, group list, clip, origin.
					Code = Decode(0,0,0,false,_CDataBufferIn,out Param,
						AVSP_IDLSMEx,	//_IDlsm
						AVSP_byte,		//_Format
						AVSP_byte,		//_ForceIDlsm
						AVSP_byte,		//_isGrowing
						AVSP_Int32,		//UserID
						AVSP_CGroupList,//_GroupsPublished
						AVSP_Clip_V2,	//clipToCreate
						AVSP_byte);		//_ComeFrom
					break;
				case CMD_UPDATE_CLIP_V1:	//anciennement UpdateClip_v1
					// The order follows updateClip's Param[3] to Param[7]. Any change on one side
					// must be repeated on the other.
					Code = Decode(0,0,0,false,_CDataBufferIn,out Param,
						AVSP_IDLSMEx,	//_IDlsmSource
						AVSP_byte,		//_ForceIDlsm
						AVSP_byte,		//_UpdateAfterMake
						AVSP_Clip_V2,	//_clipToModify
						AVSP_byte);		//_ComeFrom
					break;
				case CMD_MOVE_CLIP_V1:		//anciennement MoveClip_v1
					Code = Decode(0,0,0,false,_CDataBufferIn,out Param,
						AVSP_IDLSMEx,	//_IDlsmSource
						AVSP_IDLSMEx,	//_IDlsmDestination
						AVSP_byte);		//_ForceIDlsm
					break;
				case CMD_CANCEL_CLIP_V1:	//anciennement CancelClip_v1
					Code = Decode(0,0,0,false,_CDataBufferIn,out Param,
						AVSP_IpNumOpDB);//_IPNumOpDB
					break;
				case CMD_DELETE_CLIP_V1:	//anciennement DeleteClip_v1
					Code = Decode(0,0,0,false,_CDataBufferIn,out Param,
						AVSP_IDLSMEx,	//_IDlsm
						AVSP_byte);		//_forceDelete
					break;
				case CMD_MODIFY_TCIN_V1:
					// The last byte receives the TC_PRIMARY value stored at Param[8] by
					// modifyTCIn.
					Code = Decode(0,0,0,false,_CDataBufferIn,out Param,
						AVSP_LsmSerialNum,	//_multicamSerialNum
						AVSP_IDLSMEx,		//_IDlsm
						AVSP_byte,			//_ForceIDlsm
						AVSP_TimeCode,		//_TCInTOD
						AVSP_TimeCode,		//_TCInUSR
						AVSP_byte);			//_TCPrimary
					break;
				case CMD_DELETE_ALL_CLIP_V1:	//anciennement DeleteAllClips_v1
					Code = Decode(0,0,0,false,_CDataBufferIn,out Param,
						AVSP_LsmSerialNum,	//_multicamSerialNum
						AVSP_byte);			//_forceDelete
					break;
				// Any command code without a case here, such as CMD_RESERVE_CLIP_V1, takes this
				// path and is reported through the error event.
				default:
					Code = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
					break;
			}
			//seul cas où on sait que l'appel a reussi
			EventHandler handlerReceived = eEvent_DataReceived;
			// Only a successful decode reaches the data handler. Every other code falls through to
			// the error path below.
			if(handlerReceived != null && Code == TorvoLinReturnCode.General.Default.OK)
			{
				handlerReceived(this, 
					new CEventData(_CDataBufferIn.Commande,
							new object[] {
								new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID,
									_CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket),
								Param }));

				return true;
			}

			//cas non traité par le CAVSP enfant ou cas d'erreur
			EventHandler handlerError = eEvent_DataReceivedError;
			if(handlerError != null)
			{
				Param = new object[1];
				Param[0] = Code;
				handlerError(this,
					new CEventData(_CDataBufferIn.Commande,
							new object[] {
								new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID,
									_CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket),
								Param }));
			}

			return false;
		}

		/// <summary>
		/// Convenience overload that sends the clip as growing (isGrowing = 1). On an exception it
		/// returns NOT_OK with ticket 0.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(uint _MachineID, byte _ApplicationID,
			IDLSMEx _idLsmSource, byte _Format, byte _ForceIDlsm, 
			Clip _clipToCreate, int UserID,	int[] _GroupsPublished, byte _OperationComeFrom, out uint _Ticket)
		{
			TorvoLinCode Code = TorvoLinReturnCode.General.Default.NOT_OK;

			try
			{
				Code = makeClip(_MachineID, _ApplicationID,
					_idLsmSource, _Format, _ForceIDlsm, 1, _clipToCreate, UserID, _GroupsPublished,  _OperationComeFrom, out _Ticket);
			}
			catch(System.Exception e)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}

			return Code;
		}

		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeClip(uint _MachineID, byte _ApplicationID,
			IDLSMEx _idLsmSource, byte _Format, byte _ForceIDlsm, byte _isGrowing,
			Clip _clipToCreate, int UserID,	int[] _GroupsPublished, byte _OperationComeFrom, out uint _Ticket)
		{
			TorvoLinCode Code = TorvoLinReturnCode.General.Default.OK;
			object[] Param = new object[11];
			byte[] byFrame = null;
			// The group list is built before the try block, so an exception here is not caught by
			// this method. It is caught only when called through the overload above.
			GroupList p_GList = new GroupList(_GroupsPublished);

			try
			{
				// The command is sent only if the clip's LsmSerialNum is marked as changed.
				// Otherwise nothing is queued, the ticket is 0 and ERROR_CLIP_ID_NOT_FOUND is
				// returned.
				if(_clipToCreate.LsmSerialNum.WasChanged)
				{
					// This changes the caller's clip object itself, and the change stays after the
					// call whether or not encoding succeeds.
					_clipToCreate.CodageStyle = IpdDataObject.CodageStyle.CODAGE_FOR_SAVE_DB;

					Param[0] = (byte)FAMILLE_NUM;
					Param[1] = m_CAVSP_Parent.GetNextTicket();
					Param[2] = (byte)CMD_MAKE_CLIP_V1;
					Param[3] = _idLsmSource;		//source
					Param[4] = _Format;				// _Format
					Param[5] = _ForceIDlsm;			//_ForceIDlsm
					Param[6] = _isGrowing;			//_isGrowing
					Param[7] = UserID;				//_UserID
					Param[8] = p_GList;				//_GroupsPublished
					Param[9] = _clipToCreate;		//données
					Param[10] = _OperationComeFrom;	//_OperationComeFrom (cf RenlaNix.CConstantesMetier.CIPREMOTE_ORIGIN)
	
					// false is passed here and to Decode for this family, where the frame carries
					// a ticket at index 1.
					Code = Encode(false, Param, out byFrame);
					if(Code == TorvoLinReturnCode.General.Default.OK)
					{
						// The output buffer carries the target machine and application IDs, unlike
						// the channel broadcasts.
						m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, byFrame));
						// The cast unboxes Param[1], so the value from GetNextTicket must be boxed
						// as a uint or this throws and the catch returns NOT_OK.
						_Ticket = (uint)Param[1];					
						return TorvoLinReturnCode.General.Default.OK;
					}
					// On any failure the ticket out parameter is 0, so callers can tell 0 from a
					// ticket that was issued.
					_Ticket = 0;
					return Code;
				}
				_Ticket = 0;
				return TorvoLinReturnCode.IpRemoteCom.AVSP.ERROR_CLIP_ID_NOT_FOUND;
			}
			catch(System.Exception e)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Same sequence as makeClip without the LsmSerialNum check. The clip is always switched to
		/// CODAGE_FOR_SAVE_DB before encoding.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode updateClip(uint _MachineID, byte _ApplicationID,
			IDLSMEx _idLsm, byte _ForceIDlsm, Clip _clipToModify, 
			byte _updateAfterMake, byte _OperationComeFrom, out uint _Ticket)
		{
            TorvoLinCode Code = TorvoLinReturnCode.General.Default.OK;
			object[] Param = new object[8];
			byte[] byFrame = null;

			try
			{
			    _clipToModify.CodageStyle = IpdDataObject.CodageStyle.CODAGE_FOR_SAVE_DB;

				Param[0] = (byte)FAMILLE_NUM;
				Param[1] = m_CAVSP_Parent.GetNextTicket();
				Param[2] = (byte)CMD_UPDATE_CLIP_V1;
				Param[3] = _idLsm;			//source
				Param[4] = _ForceIDlsm;		//_ForceIDlsm
				Param[5] = _updateAfterMake;//_UpdateAfterMake
				Param[6] = _clipToModify;	//données
				Param[7] = _OperationComeFrom;//origine
				
				Code = Encode(false, Param, out byFrame);
				if(Code == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, byFrame));
					_Ticket = (uint)Param[1];					
					return TorvoLinReturnCode.General.Default.OK;
				}
				_Ticket = 0;
				return Code;
			}
			catch(System.Exception e)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}



		/// <summary>
		/// Queues a move of a clip from one ID to another, with the force flag last, matching the
		/// CMD_MOVE_CLIP_V1 Decode list.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode moveClip(uint _MachineID, byte _ApplicationID,
			IDLSMEx _idLsmSource, IDLSMEx _idLsmDestination, byte _ForceIDlsm, out uint _Ticket)
		{
			TorvoLinCode Code = TorvoLinReturnCode.General.Default.OK;
			object[] Param = new object[6];
			byte[] byFrame = null;

			try
			{
				Param[0] = (byte)FAMILLE_NUM;
				Param[1] = m_CAVSP_Parent.GetNextTicket();
				Param[2] = (byte)CMD_MOVE_CLIP_V1;
				Param[3] = _idLsmSource;		//source
				Param[4] = _idLsmDestination;	//destination
				Param[5] = _ForceIDlsm;			//_ForceIDlsm
				
				Code = Encode(false, Param, out byFrame);
				if(Code == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, byFrame));
					_Ticket = (uint)Param[1];					
					return TorvoLinReturnCode.General.Default.OK;
				}
				_Ticket = 0;
				return Code;
			}
			catch(System.Exception e)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Frame with a single field, the IpNumOpDB at index 3.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode cancelClip(uint _MachineID, byte _ApplicationID,
			IpNumOpDB _IPNumOpDB, out uint _Ticket)
		{
			TorvoLinCode Code = TorvoLinReturnCode.General.Default.OK;
			object[] Param = new object[4];
			byte[] byFrame = null;

			try
			{
				Param[0] = (byte)FAMILLE_NUM;
				Param[1] = m_CAVSP_Parent.GetNextTicket();
				Param[2] = (byte)CMD_CANCEL_CLIP_V1;
				Param[3] = _IPNumOpDB;

				Code = Encode(false, Param, out byFrame);
				if(Code == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, byFrame));
					_Ticket = (uint)Param[1];					
					return TorvoLinReturnCode.General.Default.OK;
				}
				_Ticket = 0;
				return Code;
			}
			catch(System.Exception e)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}


		/// <summary>
		/// Queues deletion of one clip. _forceDelete travels as a byte at index 4.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode deleteClip(uint _MachineID, byte _ApplicationID,
			IDLSMEx _idLsm, byte _forceDelete, out uint _Ticket)
		{
			TorvoLinCode Code = TorvoLinReturnCode.General.Default.OK;
			object[] Param = new object[5];
			byte[] byFrame = null;

			try
			{
				Param[0] = (byte)FAMILLE_NUM;
				Param[1] = m_CAVSP_Parent.GetNextTicket();
				Param[2] = (byte)CMD_DELETE_CLIP_V1;
				Param[3] = _idLsm;			//source
				Param[4] = _forceDelete;
				
				Code = Encode(false, Param, out byFrame);
				if(Code == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, byFrame));
					_Ticket = (uint)Param[1];					
					return TorvoLinReturnCode.General.Default.OK;
				}
				_Ticket = 0;
				return Code;
			}
			catch(System.Exception e)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Addresses a multicam serial number rather than a clip ID, so the frame's field at index
		/// 3 is an LsmSerialNum.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode deleteAllClip(uint _MachineID, byte _ApplicationID,
			LsmSerialNum _multicamSerialNum, byte _forceDelete, out uint _Ticket)
		{
			TorvoLinCode Code = TorvoLinReturnCode.General.Default.OK;
			object[] Param = new object[5];
			byte[] byFrame = null;

			try
			{
				Param[0] = (byte)FAMILLE_NUM;
				Param[1] = m_CAVSP_Parent.GetNextTicket();
				Param[2] = (byte)CMD_DELETE_ALL_CLIP_V1;
				Param[3] = _multicamSerialNum;	//source
				Param[4] = _forceDelete;
				
				Code = Encode(false, Param, out byFrame);
				if(Code == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, byFrame));
					_Ticket = (uint)Param[1];					
					return TorvoLinReturnCode.General.Default.OK;
				}
				_Ticket = 0;
				return Code;
			}
			catch(System.Exception e)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Sends both time-of-day and user time codes together with a TC_PRIMARY value in one
		/// frame.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode modifyTCIn(uint _MachineID, byte _ApplicationID, 
			LsmSerialNum _multicamSerialNum, IDLSMEx _idLsm, byte _ForceIDlsm, TimeCode _TCInTOD, TimeCode _TCInUSR, 
			RenlaNix.CIPRemoteConstants.TC_PRIMARY _TCPrimary, out uint _Ticket)
		{
			TorvoLinCode Code = TorvoLinReturnCode.General.Default.OK;
			object[] Param = new object[9];
			byte[] byFrame = null;

			try
			{
				Param[0] = (byte)FAMILLE_NUM;
				Param[1] = m_CAVSP_Parent.GetNextTicket();
				Param[2] = (byte)CMD_MODIFY_TCIN_V1;
				Param[3] = _multicamSerialNum;	//serial num
				Param[4] = _idLsm;				//idLsm
				Param[5] = _ForceIDlsm;			//_ForceIDlsm
				Param[6] = _TCInTOD;			//_TCInTOD
				Param[7] = _TCInUSR;			//_TCInUSR
				Param[8] = _TCPrimary;
				
				Code = Encode(false, Param, out byFrame);
				if(Code == TorvoLinReturnCode.General.Default.OK)
				{
					// The frame goes straight onto the parent's DataBufferOutArray queue instead
					// of through EnqueueData as the other send methods do.
					m_CAVSP_Parent.DataBufferOutArray.Enqueue(new CDataBufferOut(_MachineID, _ApplicationID, byFrame));
					_Ticket = (uint)Param[1];					
					return TorvoLinReturnCode.General.Default.OK;
				}
				_Ticket = 0;
				return Code;
			}
			catch(System.Exception e)
			{
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}




	}

}
