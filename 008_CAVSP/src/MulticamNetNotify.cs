/*
 * Encodes and decodes the messages of one notification command family. Each sender method packs
 * the family byte, a command byte and that command's typed fields into a long buffer through the
 * inherited Encode, and hands it to the parent's outgoing queue. DataReceived works the other way:
 * it reads the command byte of an incoming buffer, decodes the fields with the matching type list
 * and raises one of two static events. Because the events are static, every instance raises them
 * and every subscriber hears all instances. Each sender's field order must match the type list of
 * its decode case, or receivers get misaligned values.
 */
using System;

using CAVSP;
using TorvoLinReturnCode;
using TorvoLinReturnCode.General;
using IpRemoteCom = CIpRemoteCom;
using IpdDataObject;

namespace CAVSP
{
	/// <summary>
	/// Summary description for MulticamNetNotify.
	/// </summary>
	[Serializable()]
	public class MulticamNetNotify:AVSPEncoder
	{
		public const byte FAMILLE_NUM = 0x89; //notif net family

		/// <summary>
		/// Command codes sent right after the family byte; each value selects one decode layout in
		/// DataReceived and is written by one sender method below.
		/// </summary>
		public const byte CMD_CONNECTED_TO_SDTI_V1				= 1;
		public const byte CMD_DISCONNECTED_FROM_SDTI_V1			= 2;
		public const byte CMD_RECEIVE_NOTIFY_NEW_MACHINE_V1		= 3;
		public const byte CMD_RECEIVE_MACHINE_DISCONNECTED_V1	= 4;
		public const byte CMD_SET_NOTIFY_ON_CLIP_OK_V1			= 5;
		public const byte CMD_SET_NOTIFY_ON_CLIP_FAILED_V1		= 6;
		public const byte CMD_SET_NOTIFY_OFF_CLIP_OK_V1			= 7;
		public const byte CMD_SET_NOTIFY_OFF_CLIP_FAILED_V1		= 8;
		public const byte CMD_WARNING_PLAYER_DATA_LOST_V1		= 9;
		public const byte CMD_BAD_SERIAL_NUMBER_V1				= 10;
		public const byte CMD_BAD_NUM_USER_V1					= 11;
		public const byte CMD_BAD_VERSION_SDTI_V1				= 12;	
		public const byte CMD_USER_SDTI_DONE_V1					= 13;
		public const byte CMD_UPDATE_GIGABIT_INFO_V1			= 14;	

		/// <summary>
		/// Static lock shared by every instance so that adds and removes on both events serialize,
		/// whatever thread or instance makes them.
		/// </summary>
		public static object		s_ObjectLock=new object();
		/// <summary>
		/// Raised with the command, the message origin and the decoded field values when a known
		/// command decodes with an OK result.
		/// </summary>
		static public event EventHandler Event_DataReceived
		{
			add
			{
				lock(s_ObjectLock)
				{
					m_eEvent_DataReceived+=value;
				}
			}
			remove
			{
				lock(s_ObjectLock)
				{
					m_eEvent_DataReceived-=value;
				}
			}
		}

		/// <summary>
		/// Raised with a one-element argument array holding the result code when decoding fails or
		/// the command is unknown.
		/// </summary>
		static public event EventHandler Event_DataReceivedError
		{
			add
			{
				lock(s_ObjectLock)
				{
					m_eEvent_DataReceivedError+=value;
				}
			}
			remove
			{
				lock(s_ObjectLock)
				{
					m_eEvent_DataReceivedError-=value;
				}
			}
		}

		/// <summary>
		/// Backing delegates, null while nobody is subscribed; DataReceived tests the first one
		/// before decoding anything.
		/// </summary>
		static private event EventHandler m_eEvent_DataReceived=null;
		static private event EventHandler m_eEvent_DataReceivedError=null;

		/// <summary>
		/// Owner of the outgoing queue that every sender method enqueues into.
		/// </summary>
		CAVSP					m_CAVSP_Parent;

		public MulticamNetNotify(CAVSP CAVSP_Parent):base(CAVSP_Parent)
		{
			m_CAVSP_Parent=CAVSP_Parent;
		}

		/// <summary>
		/// Returns true when no data subscriber exists or a decoded message was delivered, and
		/// false otherwise, whether or not an error subscriber was called.
		/// </summary>
		public bool DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode res=TorvoLinReturnCode.General.Default.OK;
			object[] args=null;
		
			// Check if we have subscribers
			if (m_eEvent_DataReceived == null) return true;

			// Each case lists field types in the order the matching sender wrote them after the
			// family and command bytes.
			switch(_CDataBufferIn.Commande)
			{
				// This panel is connected
				// System or only one
				//numMachineMulticam
				case CMD_CONNECTED_TO_SDTI_V1:
				// ConnectedToSDTI and BadNumUser each send a single byte, so they share the
				// one-byte layout.
				case CMD_BAD_NUM_USER_V1:
					res=Decode(0x0,0x0,0x0,false,
						_CDataBufferIn,
						out args,
						AVSP_byte);
					break;

				// No payload, so args stays null and data subscribers receive a null argument
				// array.
				case CMD_DISCONNECTED_FROM_SDTI_V1:
					res=TorvoLinReturnCode.General.Default.OK;
					break;

				case CMD_RECEIVE_NOTIFY_NEW_MACHINE_V1:
				// Both senders pass one NetInfoMachine, so they share this layout.
				case CMD_SET_NOTIFY_ON_CLIP_OK_V1:
					res=Decode(0x0,0x0,0x0,false,
						_CDataBufferIn,
						out args,
						AVSP_CNetInfoMachine);
					break;

				case CMD_RECEIVE_MACHINE_DISCONNECTED_V1:
				case CMD_SET_NOTIFY_OFF_CLIP_OK_V1:
				// These three senders each pass a single LsmSerialNum.
				case CMD_BAD_SERIAL_NUMBER_V1:
					res=Decode(0x0,0x0,0x0,false,
						_CDataBufferIn,
						out args,
						AVSP_LsmSerialNum);
					break;

				case CMD_SET_NOTIFY_ON_CLIP_FAILED_V1:
				// Serial number followed by the short error code, as written by both failure
				// senders.
				case CMD_SET_NOTIFY_OFF_CLIP_FAILED_V1:
					res=Decode(0x0,0x0,0x0,false,
						_CDataBufferIn,
						out args,
						AVSP_LsmSerialNum,
						AVSP_Int16);
					break;

				// The player mask is written as a short by WarningPlayerDataLost.
				case CMD_WARNING_PLAYER_DATA_LOST_V1:
					res=Decode(0x0,0x0,0x0,false,
						_CDataBufferIn,
						out args,
						AVSP_Int16);
					break;

				// Reads exactly three chars, whatever length of char array BadVersionSDTI was
				// given.
				case CMD_BAD_VERSION_SDTI_V1:
					res=Decode(0x0,0x0,0x0,false,
						_CDataBufferIn,
						out args,
						new AVSPType(AVSPEncoderType.AVSP_achar, 3));
					break;

				// Five shorts in the sender's order: numUser, res, cnl, cmd, error.
				case CMD_USER_SDTI_DONE_V1:
					res=Decode(0x0,0x0,0x0,false,
						_CDataBufferIn,
						out args,
						AVSP_Int16,
						AVSP_Int16,
						AVSP_Int16,
						AVSP_Int16,
						AVSP_Int16);
					break;

				// Matches UpdateGigabitInfo: serial, 4-byte address and uint port twice, then the
				// login read as 12 chars and the password as 8.
				case CMD_UPDATE_GIGABIT_INFO_V1:
					res=Decode(0x0,0x0,0x0,false,
						_CDataBufferIn,
						out args,
						AVSP_LsmSerialNum,
						new AVSPType(AVSPEncoderType.AVSP_abyte, 4),
						AVSP_UInt32,
						new AVSPType(AVSPEncoderType.AVSP_abyte, 4),
						AVSP_UInt32,
						new AVSPType(AVSPEncoderType.AVSP_achar, 12),
						new AVSPType(AVSPEncoderType.AVSP_achar, 8));
					break;

				default:
					// Unknown commands skip the data event and fall through to the error event.
					res = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
					break;
			}

			// Local copies keep a handler that unsubscribes after this point from turning the
			// reference null between the test and the call.
			EventHandler dataReceivedHandler = m_eEvent_DataReceived;
			EventHandler dataReceivedErrorHandler = m_eEvent_DataReceivedError;
			// If every data subscriber left after the early check, the copy is null and control
			// takes the error branch even though res is OK.
			if ((dataReceivedHandler != null) && (res == Default.OK))
			{
				// CMsgInfo carries the sending machine, application, timestamp and ticket from the
				// incoming buffer, so subscribers know where the message came from.
				dataReceivedHandler(this, new RenlaNix.CEventData(_CDataBufferIn.Commande, 
					new CMsgInfo(_CDataBufferIn.MachineID,
					_CDataBufferIn.ApplicationID,
					_CDataBufferIn.HasTimeStamp,
					_CDataBufferIn.TimeStampValue,
					_CDataBufferIn.Ticket),
					args));
				return true;
			}
			else
				if (dataReceivedErrorHandler != null)
			{
				// The decoded values are discarded; for example, an unknown command 20 delivers
				// args holding just UNKNOWN_REPLY_TYPE.
				args=new object[1];
				args[0]=res;
				dataReceivedErrorHandler(this, new RenlaNix.CEventData(_CDataBufferIn.Commande, 
					new CMsgInfo(_CDataBufferIn.MachineID,
					_CDataBufferIn.ApplicationID,
					_CDataBufferIn.HasTimeStamp,
					_CDataBufferIn.TimeStampValue,
					_CDataBufferIn.Ticket),
					args));
			}
			// Reached on any failure, including when no error subscriber exists to hear about it.
			return false;
		}

		// Client request
		// This panel is connected 
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ConnectedToSDTI(uint _MachineID, byte _ApplicationID, byte _numMachineSDTI)
		{
			// Overwritten by Encode, so callers get Encode's own code rather than a generic
			// failure when encoding fails.
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Result=Default.OK;
			object[] args=new object[3];
			byte[] buffer=null;

			try
			{
				// Every sender writes the family first and the command second; the receiving side
				// switches on the command to pick the field layout.
				args[0]=FAMILLE_NUM;
				args[1]=CMD_CONNECTED_TO_SDTI_V1;
				// For example, ConnectedToSDTI(5, 1, 2) encodes 0x89, 1, 2 and queues it for
				// machine 5, application 1.
				args[2]=_numMachineSDTI;	// uint8
				
				// Encode the data into a buffer
				if ((Result=Encode(
					true, // long buffer
					args,
					out buffer)) == Default.OK)
				{
					// Enqueue this buffer
					m_CAVSP_Parent.EnqueueData(new IpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, buffer));
				}
				// The buffer is enqueued only when Encode returned OK; the caller sees the same
				// code either way.
				return Result;
			}
			catch
			{
				// Any exception from Encode or from EnqueueData becomes NOT_OK, and nothing is
				// queued by the failing call.
				return Default.NOT_OK;
			}
		}

		// Client request
		// This panel is disconnected
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DisconnectedFromSDTI(byte _MachineID, byte _ApplicationID)
		{
			// Here _MachineID is a byte and is widened to uint for the outgoing buffer, so only
			// ids 0 to 255 can be addressed.
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Result=Default.OK;
			// Only family and command: this message has no payload, matching the empty decode
			// case.
			object[] args=new object[2];
			byte[] buffer=null;

			try
			{
				args[0]=FAMILLE_NUM;
				args[1]=CMD_DISCONNECTED_FROM_SDTI_V1;
				
				// Encode the data into a buffer
				if ((Result=Encode(
					true, // long buffer
					args,
					out buffer)) == Default.OK)
				{
					// Enqueue this buffer
					m_CAVSP_Parent.EnqueueData(new IpRemoteCom.CDataBufferOut((uint)_MachineID, _ApplicationID, buffer));
				}
				// Same contract as the other senders: Encode's code, with the buffer queued only
				// on OK.
				return Result;
			}
			catch
			{
				return Default.NOT_OK;
			}
		}

		//please notify me of the connection
		//of a new machine
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ReceiveNotifNewMachine(uint _MachineID,
			byte _ApplicationID,
			NetInfoMachine _infoMachine)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Result=Default.OK;
			object[] args=new object[3];
			byte[] buffer=null;

			try
			{
				args[0]=FAMILLE_NUM;
				args[1]=CMD_RECEIVE_NOTIFY_NEW_MACHINE_V1;
				// The NetInfoMachine object goes into args as is, and Encode serializes it
				// according to its type.
				args[2]=_infoMachine;
	
				// Encode the data into a buffer
				if ((Result=Encode(
					true, // long buffer
					args,
					out buffer)) == Default.OK)
				{
					// Enqueue this buffer
					m_CAVSP_Parent.EnqueueData(new IpRemoteCom.CDataBufferOut(_MachineID, 
						_ApplicationID, 
						buffer));
				}
				return Result;
			}
			catch
			{
				// Exceptions are swallowed into NOT_OK, as in every sender.
				return Default.NOT_OK;
			}
		}
	
		//please notify me of the disconnection
		//of a machine
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ReceiveMachineDisconnected(uint _MachineID,
			byte _ApplicationID,
			LsmSerialNum _serialNum)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Result=Default.OK;
			object[] args=new object[3];
			byte[] buffer=null;

			try
			{
				args[0]=FAMILLE_NUM;
				args[1]=CMD_RECEIVE_MACHINE_DISCONNECTED_V1;
				// A single serial number is the whole payload, the same layout used by
				// SetNotifyOffClipOk and BadSerialNumber.
				args[2]=_serialNum;
	
				// Encode the data into a buffer
				if ((Result=Encode(
					true, // long buffer
					args,
					out buffer)) == Default.OK)
				{
					// Enqueue this buffer
					m_CAVSP_Parent.EnqueueData(new IpRemoteCom.CDataBufferOut(_MachineID, 
						_ApplicationID, 
						buffer));
				}
				return Result;
			}
			catch
			{
				return Default.NOT_OK;
			}
		}

		//set notif for clip in replay from
		//the machine
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetNotifyOnClipOk(uint _MachineID,
			byte _ApplicationID,
			NetInfoMachine _infoMachine)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Result=Default.OK;
			object[] args=new object[3];
			byte[] buffer=null;

			try
			{
				args[0]=FAMILLE_NUM;
				args[1]=CMD_SET_NOTIFY_ON_CLIP_OK_V1;
				// Carries the same payload type as ReceiveNotifNewMachine and differs only in its
				// command byte.
				args[2]=_infoMachine;
	
				// Encode the data into a buffer
				if ((Result=Encode(
					true, // long buffer
					args,
					out buffer)) == Default.OK)
				{
					// Enqueue this buffer
					m_CAVSP_Parent.EnqueueData(new IpRemoteCom.CDataBufferOut(_MachineID, 
						_ApplicationID, 
						buffer));
				}
				return Result;
			}
			catch
			{
				return Default.NOT_OK;
			}
		}

		//cannot set notif for clip
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetNotifyOnClipFailed(uint _MachineID,
			byte _ApplicationID,
			LsmSerialNum _serialNum,
			short _error)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Result=Default.OK;
			object[] args=new object[4];
			byte[] buffer=null;

			try
			{
				args[0]=FAMILLE_NUM;
				args[1]=CMD_SET_NOTIFY_ON_CLIP_FAILED_V1;
				args[2]=_serialNum;
				// The error is boxed as a short, so the decode side reads it back as Int16.
				args[3]=_error;
	
				// Encode the data into a buffer
				if ((Result=Encode(
					true, // long buffer
					args,
					out buffer)) == Default.OK)
				{
					// Enqueue this buffer
					m_CAVSP_Parent.EnqueueData(new IpRemoteCom.CDataBufferOut(_MachineID, 
						_ApplicationID, 
						buffer));
				}
				return Result;
			}
			catch
			{
				return Default.NOT_OK;
			}
		}

		//stop notif for clip in replay from
		//the machine
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetNotifyOffClipOk(uint _MachineID,
			byte _ApplicationID,
			LsmSerialNum _serialNum)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Result=Default.OK;
			object[] args=new object[3];
			byte[] buffer=null;

			try
			{
				args[0]=FAMILLE_NUM;
				args[1]=CMD_SET_NOTIFY_OFF_CLIP_OK_V1;
				// The serial number alone identifies which machine's clip notifications stop.
				args[2]=_serialNum;
	
				// Encode the data into a buffer
				if ((Result=Encode(
					true, // long buffer
					args,
					out buffer)) == Default.OK)
				{
					// Enqueue this buffer
					m_CAVSP_Parent.EnqueueData(new IpRemoteCom.CDataBufferOut(_MachineID, 
						_ApplicationID, 
						buffer));
				}
				return Result;
			}
			catch
			{
				return Default.NOT_OK;
			}
		}

		//cannot stop notif for clip
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetNotifyOffClipFailed(uint _MachineID,
			byte _ApplicationID,
			LsmSerialNum _serialNum,
			short _error)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Result=Default.OK;
			object[] args=new object[4];
			byte[] buffer=null;

			try
			{
				args[0]=FAMILLE_NUM;
				args[1]=CMD_SET_NOTIFY_OFF_CLIP_FAILED_V1;
				args[2]=_serialNum;
				// Same two-field layout as SetNotifyOnClipFailed; only the command byte differs.
				args[3]=_error;
	
				// Encode the data into a buffer
				if ((Result=Encode(
					true, // long buffer
					args,
					out buffer)) == Default.OK)
				{
					// Enqueue this buffer
					m_CAVSP_Parent.EnqueueData(new IpRemoteCom.CDataBufferOut(_MachineID, 
						_ApplicationID, 
						buffer));
				}
				return Result;
			}
			catch
			{
				return Default.NOT_OK;
			}
		}
		
		//player data lost warning
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode WarningPlayerDataLost(uint _MachineID,
			byte _ApplicationID,
			short _maskPlayer)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Result=Default.OK;
			object[] args=new object[3];
			byte[] buffer=null;

			try
			{
				args[0]=FAMILLE_NUM;
				args[1]=CMD_WARNING_PLAYER_DATA_LOST_V1;
				// The mask is a short; its bits are passed through untouched.
				args[2]=_maskPlayer;
	
				// Encode the data into a buffer
				if ((Result=Encode(
					true, // long buffer
					args,
					out buffer)) == Default.OK)
				{
					// Enqueue this buffer
					m_CAVSP_Parent.EnqueueData(new IpRemoteCom.CDataBufferOut(_MachineID, 
						_ApplicationID, 
						buffer));
				}
				return Result;
			}
			catch
			{
				return Default.NOT_OK;
			}
		}

		//the LSM is unknowed
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BadSerialNumber(uint _MachineID,
			byte _ApplicationID,
			LsmSerialNum _serialNum)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Result=Default.OK;
			object[] args=new object[3];
			byte[] buffer=null;

			try
			{
				args[0]=FAMILLE_NUM;
				args[1]=CMD_BAD_SERIAL_NUMBER_V1;
				// The serial number sent back is the one being reported as unknown.
				args[2]=_serialNum;
	
				// Encode the data into a buffer
				if ((Result=Encode(
					true, // long buffer
					args,
					out buffer)) == Default.OK)
				{
					// Enqueue this buffer
					m_CAVSP_Parent.EnqueueData(new IpRemoteCom.CDataBufferOut(_MachineID, 
						_ApplicationID, 
						buffer));
				}
				return Result;
			}
			catch
			{
				return Default.NOT_OK;
			}
		}

		//the numUser send by the panel is wrong
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BadNumUser(uint _MachineID,
			byte _ApplicationID,
			byte _numUser)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Result=Default.OK;
			object[] args=new object[3];
			byte[] buffer=null;

			try
			{
				args[0]=FAMILLE_NUM;
				args[1]=CMD_BAD_NUM_USER_V1;
				// A byte payload, decoded with the same one-byte layout as ConnectedToSDTI.
				args[2]=_numUser;
	
				// Encode the data into a buffer
				if ((Result=Encode(
					true, // long buffer
					args,
					out buffer)) == Default.OK)
				{
					// Enqueue this buffer
					m_CAVSP_Parent.EnqueueData(new IpRemoteCom.CDataBufferOut(_MachineID, 
						_ApplicationID, 
						buffer));
				}
				return Result;
			}
			catch
			{
				return Default.NOT_OK;
			}
		}
		
		//cannot user he panel because
		//of SDTI version
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BadVersionSDTI(uint _MachineID,
			byte _ApplicationID,
			char[] _versionSDTI)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Result=Default.OK;
			object[] args=new object[3];
			byte[] buffer=null;

			try
			{
				args[0]=FAMILLE_NUM;
				args[1]=CMD_BAD_VERSION_SDTI_V1;
				// The array is passed unchanged; the decode case reads exactly three chars.
				args[2]=_versionSDTI;
	
				// Encode the data into a buffer
				if ((Result=Encode(
					true, // long buffer
					args,
					out buffer)) == Default.OK)
				{
					// Enqueue this buffer
					m_CAVSP_Parent.EnqueueData(new IpRemoteCom.CDataBufferOut(_MachineID, 
						_ApplicationID, 
						buffer));
				}
				return Result;
			}
			catch
			{
				return Default.NOT_OK;
			}
		}

		//notif to the panel that a
		//command was valid
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CmdUserSDTIDone(uint _MachineID,
			byte _ApplicationID,
			short _numUser,
			short _res,
			short _cnl,
			short _cmd,
			short _error)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Result=Default.OK;
			// Seven slots: the family and command bytes plus five shorts.
			object[] args=new object[7];
			byte[] buffer=null;

			try
			{
				args[0]=FAMILLE_NUM;
				args[1]=CMD_USER_SDTI_DONE_V1;
				args[2]=_numUser;
				args[3]=_res;
				args[4]=_cnl;
				args[5]=_cmd;
				// The order of these five shorts must match the five Int16 entries of the decode
				// case.
				args[6]=_error;
	
				// Encode the data into a buffer
				if ((Result=Encode(
					true, // long buffer
					args,
					out buffer)) == Default.OK)
				{
					// Enqueue this buffer
					m_CAVSP_Parent.EnqueueData(new IpRemoteCom.CDataBufferOut(_MachineID, 
						_ApplicationID, 
						buffer));
				}
				return Result;
			}
			catch
			{
				return Default.NOT_OK;
			}
		}
		
		// Client request
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateGigabitInfo(uint _MachineID,
			byte _ApplicationID,
			LsmSerialNum _serialNum,
			byte[] _ipaddress1,
			uint _port1,
			byte[] _ipaddress2,
			uint _port2,
			String _login,
			String _password)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Result=Default.OK;
			// Nine slots: the family and command bytes plus seven payload fields.
			object[] args=new object[9];
			byte[] buffer=null;

			try
			{
				args[0]=FAMILLE_NUM;
				args[1]=CMD_UPDATE_GIGABIT_INFO_V1;
				args[2]=_serialNum;
				// Each address array is decoded as exactly four bytes, and each port as a UInt32.
				args[3]=_ipaddress1;
				args[4]=_port1;
				args[5]=_ipaddress2;
				args[6]=_port2;
				args[7]=_login;
				// Login and password are passed as strings; the decode case reads them as 12 and 8
				// chars.
				args[8]=_password;
				
				// Encode the data into a buffer
				if ((Result=Encode(
					true, // long buffer
					args,
					out buffer)) == Default.OK)
				{
					// Enqueue this buffer
					m_CAVSP_Parent.EnqueueData(new IpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, buffer));
				}
				// The result is Encode's code, and the buffer was queued only if it is OK.
				return Result;
			}
			catch
			{
				// Any exception during encoding or enqueuing is reported as NOT_OK.
				return Default.NOT_OK;
			}
		}
	}
}
