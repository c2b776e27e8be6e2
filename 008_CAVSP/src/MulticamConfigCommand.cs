/*
 * Builds and queues requests of command family 0x27 for a CAVSP parent, and turns the replies into
 * events. Each public request has a second overload without a TimeStamp that forwards null. The
 * full overload fills an object array with a MakeFrame method, passes it to the inherited Encode,
 * queues the bytes on the parent and returns the ticket read back from slot 1. GET requests also
 * hand their mask bytes to the parent under that ticket, while SET requests copy the mask into the
 * payload object. DataReceived decodes an incoming buffer by its command byte and raises one of
 * two static events that all instances share.
 */
using System;

using IpdDataObject;
using CIpRemoteCom;
using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using RenlaNix;

namespace CAVSP
{
	/// <summary>
	/// Envoi des commandes LSM pour CAVSP_Driver.
	/// </summary>
	[Serializable]
	public class MulticamConfigCommand : AVSPEncoder
	{
		/// <summary>
		/// Slots of the frame header: family, ticket and command, then the timestamp when there is one
		/// (else the first payload field).
		/// </summary>
		private enum eFrameIndex { Famille = 0, Ticket = 1, Commande = 2, TimeStamp = 3 }

		#region Commands type
		/// <summary>
		/// LSM
		/// </summary>
		public const byte FAMILLE_NUM = 0x27;

		/// <summary>
		/// These are the request command codes. When a TimeStamp is supplied, every MakeFrame
		/// method ORs 0x80 into the code, so all codes here stay below 0x80; for example 0x01 goes
		/// out as 0x81. CMD_GET_EVENT_CONFIG_V1 has no request method in this class and no case in
		/// DataReceived, so a reply carrying it falls to the default branch there.
		/// </summary>
		public const byte CMD_GET_CONFIG_AV4_V1				= 0x01;
		public const byte CMD_SET_CONFIG_AV4_V1				= 0x02;
		public const byte CMD_GET_MULTICAM_CONFIG_V1		= 0x03;
		public const byte CMD_SET_MULTICAM_CONFIG_V1		= 0x04;
		public const byte CMD_GET_LSM_SETUP_V1				= 0x05;
		public const byte CMD_SET_LSM_SETUP_V1				= 0x06;
		public const byte CMD_GET_EVENT_CONFIG_V1			= 0x07;
        /// <summary>
        /// Codes 0x10 to 0x15 are six setters, each carrying a one-byte mask and a configuration
        /// object (the user setter also carries an index). Codes 0x16 and 0x17 are GETs with no
        /// payload, and 0x18 sets four UInt32 values. Code 0x18 with a TimeStamp becomes 0x98.
        /// </summary>
        public const byte CMD_SET_MULTICAM_BASECONFIG_V1    = 0x10;
        public const byte CMD_SET_MULTICAM_USER_CONFIG_V1   = 0x11;
        public const byte CMD_SET_MULTICAM_RESGPI_CONFIG_V1 = 0x12;
        public const byte CMD_SET_MULTICAM_PRTGPI_CONFIG_V1 = 0x13;
        public const byte CMD_SET_MULTICAM_FCTGPI_CONFIG_V1 = 0x14;
        public const byte CMD_SET_MULTICAM_SERIAL_CONFIG_V1 = 0x15;
        public const byte CMD_GET_MULTICAM_ACTIVE_CONFIG_V1 = 0x16;
        public const byte CMD_GET_MULTICAM_CONFIG_LIST_V1   = 0x17;
        public const byte CMD_SET_MULTICAM_ACTIVE_CONFIG_V1 = 0x18;
		#endregion

		#region membre member
		/// <summary>
		/// This is the parent shared by every request. It issues tickets through GetNextTicket and
		/// takes finished frames through EnqueueData. For GET requests it also receives the mask
		/// bytes through AddfieldSelectorCommandSend. The same object is passed to the base
		/// constructor.
		/// </summary>
		private CAVSP m_CAVSP_Parent;
		/// <summary>
		/// This lock serializes the add and remove accessors of both static events. It is public
		/// and static, so any code that locks on it also blocks subscription changes for every
		/// instance.
		/// </summary>
		public static object s_ObjectLock = new object();
		#endregion

		#region eventmember
		/// <summary>
		/// DataReceived raises this event for a reply whose command is known and whose decode
		/// returned OK. Because the event is static, one subscription receives replies decoded by
		/// every instance, and the sender argument tells them apart. With no subscriber here,
		/// DataReceived returns before decoding anything.
		/// </summary>
		public static event System.EventHandler Event_DataReceived
		{
			add { lock(s_ObjectLock) { eEvent_DataReceived += value; } }
			remove { lock(s_ObjectLock) { eEvent_DataReceived -= value; } }
		}

		/// <summary>
		/// This event is raised when a reply's command is unknown or its decode returns a code
		/// other than OK; the event data then carries only that code. It can fire only while
		/// Event_DataReceived also has a subscriber, because DataReceived returns early otherwise.
		/// </summary>
		public static event System.EventHandler Event_DataReceivedError
		{
			add { lock(s_ObjectLock) { eEvent_DataReceivedError += value; } }
			remove { lock(s_ObjectLock) { eEvent_DataReceivedError -= value; } }
		}

		/// <summary>
		/// These are the static backing delegates for the two public events. DataReceived reads
		/// them without the lock and copies each to a local before invoking it.
		/// </summary>
		private static event System.EventHandler eEvent_DataReceived;
		private static event System.EventHandler eEvent_DataReceivedError;
		#endregion
		#region OP

		/// <summary>
		/// The constructor only keeps the parent, which supplies tickets, the outbound queue and
		/// field-selector registration; the instance can send as soon as it is built.
		/// </summary>
		public MulticamConfigCommand(CAVSP CAVSP_Parent) : base(CAVSP_Parent)
		{
			m_CAVSP_Parent = CAVSP_Parent;
		}
		#endregion

		#region DataReceived
		/// <summary>
		/// Decodes one incoming reply and reports it. The command byte selects the list of field
		/// types passed to the inherited Decode, which fills l_rParam; every case passes the same
		/// three zeros and false ahead of the buffer. On OK with a data subscriber, the decoded
		/// values go out through Event_DataReceived and the method returns true. Otherwise the
		/// error subscriber, if any, gets the return code, and the method returns false.
		/// </summary>
		public bool DataReceived( CDataBufferIn _CDataBufferIn)
		{
			TorvoLinCode l_eRetCode = TorvoLinReturnCode.General.Default.OK;
			object[] l_rParam = null;

			// With no data subscriber, the buffer is reported as handled whatever its command, and
			// error subscribers hear nothing either.
			if( eEvent_DataReceived == null )
			{
				return true;
			}

			// Each case lists the field types Decode reads after the header, in wire order. A
			// reply is dispatched to a case only when its Commande equals one of the plain command
			// codes exactly.
			switch(_CDataBufferIn.Commande)
			{
				// The reply to the multicam configuration GET is decoded as a single Int16, the
				// same width as the mask that request sends.
				case (byte)CMD_GET_MULTICAM_CONFIG_V1:
				{
					l_eRetCode = Decode(	0, 
											0, 
											0, 
											false, 
											_CDataBufferIn, 
											out l_rParam, 
											AVSP_Int16
										);
				}
				break;

				// An Int16 then a ConfigMulticam, the same mask-then-object order that
				// MakeFrame_CMD_SET_MULTICAM_CONFIG_V1 writes.
				case (byte)CMD_SET_MULTICAM_CONFIG_V1:
				{
					l_eRetCode = Decode(	0, 
											0, 
											0, 
											false, 
											_CDataBufferIn, 
											out l_rParam, 
											AVSP_Int16, 
											AVSP_ConfigMulticam
										);
				}
				break;

                // One byte then a ConfigBaseMulticam, matching the byte mask and the object that
                // SetMulticamBaseConfig frames.
                case (byte)CMD_SET_MULTICAM_BASECONFIG_V1:
				{
					l_eRetCode = Decode(	0, 
											0, 
											0, 
											false, 
											_CDataBufferIn, 
											out l_rParam, 
											AVSP_byte, 
											AVSP_ConfigBaseMulticam
										);
				}
				break;

                // Two bytes then an InfoUser, in the mask, index, object order that
                // MakeFrame_CMD_SET_MULTICAM_USERCONFIG_V1 writes.
                case (byte)CMD_SET_MULTICAM_USER_CONFIG_V1:
				{
					l_eRetCode = Decode(	0, 
											0, 
											0, 
											false, 
											_CDataBufferIn, 
											out l_rParam, 
											AVSP_byte, AVSP_byte,
											AVSP_InfoUser
										);
				}
				break;

                // A byte mask then a ConfigSerial, as SetMulticamSerialConfig frames them.
                case (byte)CMD_SET_MULTICAM_SERIAL_CONFIG_V1:
				{
					l_eRetCode = Decode(	0, 
											0, 
											0, 
											false, 
											_CDataBufferIn, 
											out l_rParam, 
											AVSP_byte, 
											AVSP_ConfigSerial
										);
				}
				break;

                // The ResGpi, PortGpi and FunctionGpi cases share one layout, a byte followed by
                // their configuration type; only the type passed to Decode differs.
                case (byte)CMD_SET_MULTICAM_RESGPI_CONFIG_V1:
				{
					l_eRetCode = Decode(	0, 
											0, 
											0, 
											false, 
											_CDataBufferIn, 
											out l_rParam, 
											AVSP_byte, 
											AVSP_ResGpiConfig
										);
				}
				break;

                // Same byte-plus-object layout as the ResGpi case, with PortGpiConfig as the
                // object type.
                case (byte)CMD_SET_MULTICAM_PRTGPI_CONFIG_V1:
				{
					l_eRetCode = Decode(	0, 
											0, 
											0, 
											false, 
											_CDataBufferIn, 
											out l_rParam, 
											AVSP_byte, 
											AVSP_PortGpiConfig
										);
				}
				break;

                // Same layout again, decoding a FunctionGpiConfig after the byte.
                case (byte)CMD_SET_MULTICAM_FCTGPI_CONFIG_V1:
				{
					l_eRetCode = Decode(	0, 
											0, 
											0, 
											false, 
											_CDataBufferIn, 
											out l_rParam, 
											AVSP_byte, 
											AVSP_FunctionGpiConfig
										);
				}
				break;

                // No field types are passed here, matching the request, which also sends no
                // payload after its header.
                case (byte)CMD_GET_MULTICAM_ACTIVE_CONFIG_V1:
				{
					l_eRetCode = Decode(	0, 
											0, 
											0, 
											false, 
											_CDataBufferIn, 
											out l_rParam
										);
				}
				break;

                // Decoded like the active-configuration reply, with no typed fields after the
                // header.
                case (byte)CMD_GET_MULTICAM_CONFIG_LIST_V1:
				{
					l_eRetCode = Decode(	0, 
											0, 
											0, 
											false, 
											_CDataBufferIn,
											out l_rParam
										);
				}
				break;

                // Four UInt32 values, the same count and order as the _activeConfig, _nbRec,
                // _nbPlay and _nbMonos values that SetMulticamActiveConfig sends.
                case (byte)CMD_SET_MULTICAM_ACTIVE_CONFIG_V1:
				{
					l_eRetCode = Decode(	0, 
											0, 
											0, 
											false, 
											_CDataBufferIn, 
											out l_rParam, 
											AVSP_UInt32, AVSP_UInt32, AVSP_UInt32, AVSP_UInt32
										);
				}
				break;

                // An Int16 and six bytes, the same types and order as the seven masks GetConfigAV4
                // frames. That is 2 + 6 = 8 bytes, the size of the field selector GetConfigAV4
                // registers.
                case (byte)CMD_GET_CONFIG_AV4_V1:
				{
					l_eRetCode = Decode(	0, 
											0, 
											0, 
											false, 
											_CDataBufferIn, 
											out l_rParam,											
											AVSP_Int16,
											AVSP_byte,
											AVSP_byte,
											AVSP_byte,
											AVSP_byte,
											AVSP_byte,
											AVSP_byte
										);
				}
				break;

				// An Int16 then a Config_AV4, the mask-then-object order of
				// MakeFrame_CMD_SET_CONFIG_AV4_V1.
				case (byte)CMD_SET_CONFIG_AV4_V1:
				{
					l_eRetCode = Decode(	0, 
											0, 
											0, 
											false, 
											_CDataBufferIn, 
											out l_rParam,
											AVSP_Int16,
											AVSP_Config_AV4
										);
				}
				break;

				// Byte, UInt64, UInt32, UInt32, UInt64, UInt32: the types of the six masks
				// GetSetupLSM sends, in the same order.
				case (byte) CMD_GET_LSM_SETUP_V1:
				{
					l_eRetCode = Decode(	0, 
											0, 
											0, 
											false, 
											_CDataBufferIn, 
											out l_rParam, 
											AVSP_byte,
											AVSP_UInt64,
											AVSP_UInt32,
											AVSP_UInt32,
											AVSP_UInt64,
											AVSP_UInt32

										);
				}
				break;

				// Decoded as a single SetupLSM, with no separate mask fields before it.
				case (byte) CMD_SET_LSM_SETUP_V1:
				{
					l_eRetCode = Decode(	0, 
											0, 
											0, 
											false, 
											_CDataBufferIn, 
											out l_rParam, 
											AVSP_SetupLSM
										);
				}
				break;
                
				// Any other command byte skips decoding, including CMD_GET_EVENT_CONFIG_V1.
				// l_rParam stays null, and the error path below reports UNKNOWN_REPLY_TYPE.
				default:
				{
					l_eRetCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
				}
				break;
			}

			// The static delegate is copied to a local before it is tested and invoked. An
			// unsubscription on another thread between the test and the call then cannot leave a
			// null to invoke.
			System.EventHandler l_DataHandler = eEvent_DataReceived;
			// A code other than OK sends control to the error path, even when data subscribers
			// exist.
			if (l_DataHandler != null  && l_eRetCode == TorvoLinReturnCode.General.Default.OK)
			{
				// The event data carries the command byte, the decoded parameters and a CMsgInfo
				// built from the buffer's machine, application, timestamp flag, timestamp value
				// and ticket. Subscribers can compare that ticket with the one a send method
				// returned.
				l_DataHandler( this, new RenlaNix.CEventData( _CDataBufferIn.Commande, new CMsgInfo(	_CDataBufferIn.MachineID,
																											_CDataBufferIn.ApplicationID, 
																											_CDataBufferIn.HasTimeStamp, 
																											_CDataBufferIn.TimeStampValue, 
																											_CDataBufferIn.Ticket),
																l_rParam
																)
									);
				return true;
			}

			// Control reaches here when decoding failed, the command was unknown, or the data
			// delegate read above was null. The error delegate is copied to a local in the same
			// way.
			System.EventHandler l_ErrorHandler = eEvent_DataReceivedError;
			if( l_ErrorHandler != null )
			{
				// The decoded parameters are replaced by a one-element array holding the return
				// code, so error subscribers find the code at index 0.
				l_rParam = new object[1];
				l_rParam[0] = l_eRetCode;
				l_ErrorHandler(this, new RenlaNix.CEventData( _CDataBufferIn.Commande, new CMsgInfo(	_CDataBufferIn.MachineID,
																												_CDataBufferIn.ApplicationID, 
																												_CDataBufferIn.HasTimeStamp, 
																												_CDataBufferIn.TimeStampValue,
																												_CDataBufferIn.Ticket),
																				l_rParam)
										);
			}
			// False is returned on every path that did not deliver data, whether or not an error
			// subscriber was present.
			return false;
		}
		#endregion




		#region Multicam Config

		#region GET
		/// <summary>
		/// Get Multicam Config
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetMulticamConfig(	UInt32 _MachineID, 
																	Byte _ApplicationID,
                                                                    Int16 _mask,
																	out UInt32 _Ticket)
		{
			// Forwards a null timestamp, so the frame has no timestamp slot and bit 7 of the
			// command stays clear.
			return GetMulticamConfig(_MachineID, _ApplicationID, null, _mask, out _Ticket);
		}
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetMulticamConfig(	UInt32 _MachineID,
																	Byte _ApplicationID,
																	TimeStamp _TimeStamp,
                                                                    Int16 _mask,
																	out UInt32 _Ticket)
		{
			// This is the GET sequence that every GET here follows: build the parameter array,
			// encode it, queue the bytes on the parent, then register the mask with the parent
			// under the new ticket. An Encode result other than OK is returned unchanged with
			// ticket 0. Any exception, including one from the queue or the registration, returns
			// NOT_OK with ticket 0.
			TorvoLinCode			l_eRetCode = TorvoLinReturnCode.General.Default.OK;			
			object[]			l_rParam = null;
			byte[]				l_Msg = null;
            byte[]              l_data = null;
            byte[]              l_temp = null;
			
			try
			{
				//Fonction qui cré la structure
				MakeFrame_CMD_GET_MULTICAM_CONFIG_V1(out l_rParam, _TimeStamp, _mask);

				// MakeFrame has already called GetNextTicket at this point, so a failed encode
				// returns after a ticket was requested but before anything was queued.
				if( (l_eRetCode = Encode( false, l_rParam, out l_Msg)) != TorvoLinReturnCode.General.Default.OK)
				{					
					_Ticket = 0;
					return l_eRetCode;
				}

				//Envoi
				m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,_ApplicationID,l_Msg));

                //Field Selector
                l_temp = CConvert.Converter.Int16ToByteArray(_mask);
                // The mask becomes exactly two bytes for the field selector; if the converter
                // yields fewer, Array.Copy throws and the catch returns NOT_OK. The frame is
                // already queued by the time this runs.
                l_data = new byte[2];
                Array.Copy(l_temp, 0, l_data, 0, 2);
                // Slot 1 is unboxed with a (uint) cast, which needs the boxed ticket to be exactly
                // a UInt32. The same slot supplies the ticket returned to the caller, so the
                // parent and the caller get the same value.
                m_CAVSP_Parent.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend((uint)l_rParam[(int)eFrameIndex.Ticket], l_data, _MachineID, _ApplicationID, (byte)FAMILLE_NUM));

				//Output
				_Ticket = (UInt32)l_rParam[(int)eFrameIndex.Ticket];
				return TorvoLinReturnCode.General.Default.OK;
			}
			catch(System.Exception)
			{
				// The out parameter must be assigned on every path; 0 is returned when no ticket
				// is handed back.
				_Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <param name="_TimeStamp">	Time Stamp If null, there is no ts</param>
		private void MakeFrame_CMD_GET_MULTICAM_CONFIG_V1(	out object[]		_rParam,
															TimeStamp			_TimeStamp,
                                                            Int16               _mask)
		{
			// Fills the argument list that Encode consumes: family, ticket, command, optional
			// timestamp, then the Int16 mask. Without a timestamp the array is [0x27, ticket,
			// 0x03, mask] in 4 slots; with one it is [0x27, ticket, 0x83, ts, mask] in 5 slots.
			int i_Param=0;

			// The length is 3 header slots plus one payload slot, plus one more for a timestamp,
			// so every slot gets filled.
			if(_TimeStamp !=null) _rParam = new object[5];
			else _rParam = new object[4];

			_rParam[(int)eFrameIndex.Famille]	= (byte)FAMILLE_NUM;
			// Each frame gets a fresh ticket from the parent, and that ticket is the value the
			// public method returns.
			_rParam[(int)eFrameIndex.Ticket]	= m_CAVSP_Parent.GetNextTicket();
			_rParam[(int)eFrameIndex.Commande]	= CMD_GET_MULTICAM_CONFIG_V1;
			if(_TimeStamp != null)
			{
				// Bit 7 of the command marks a timestamped frame. Slot 2 holds a byte constant, so
				// the unboxing cast succeeds. The OR yields an int, which Convert.ToByte narrows:
				// 0x03 | 0x80 = 0x83. Since every code is below 0x80, the result never exceeds
				// 0x98.
				_rParam[(int)eFrameIndex.Commande] 		= Convert.ToByte((byte)_rParam[2] | 0x80);
				_rParam[(int)eFrameIndex.TimeStamp]		= _TimeStamp;
				i_Param++;
			}
			// i_Param moves the payload past the timestamp, so the mask lands in slot 3 without a
			// timestamp and in slot 4 with one.
			_rParam[(int)eFrameIndex.TimeStamp + i_Param] = _mask;
		}
		#endregion




		#region SET
		/// <summary>
		/// Set Multicam config
		/// </summary>
		/// <param name="_Ticket">Ticket utilisé pour identifier la réponse</param>
		public  TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetMulticamConfig(	UInt32 _MachineID, 
																				Byte _ApplicationID,
																				Int16 _mask,
																				ConfigMulticam _ConfigMulticam,
																				out UInt32 _Ticket)
		{
			// Forwards a null timestamp; the caller's ConfigMulticam still has its FieldSelector
			// replaced by the full overload.
			return SetMulticamConfig(_MachineID, _ApplicationID, null, _mask, _ConfigMulticam, out _Ticket);
		}
		public  TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetMulticamConfig(	UInt32 _MachineID, 
																				Byte _ApplicationID,
																				TimeStamp _TimeStamp,
																				Int16 _mask,
																				ConfigMulticam _ConfigMulticam,
																				out UInt32 _Ticket)
		{
			// SET requests differ from the GETs in one step: the mask goes into the configuration
			// object's FieldSelector instead of to the parent, so nothing is registered under the
			// ticket. A null _ConfigMulticam throws on that assignment and ends in NOT_OK with
			// ticket 0.
			TorvoLinCode			l_eRetCode = TorvoLinReturnCode.General.Default.OK;			
			object[]			l_rParam = null;
			byte[]				l_Msg = null;
			byte[]				l_temp;
			byte[]				l_data;
			
			try
			{
				//Field Selector remodelage
				l_temp = CConvert.Converter.Int16ToByteArray(_mask);
				// The two mask bytes become the object's new FieldSelector array before framing,
				// so the object in the frame and the Int16 slot beside it carry the same mask. The
				// caller's object keeps this selector even if Encode then fails.
				l_data = new byte[2];
				System.Array.Copy(l_temp, 0, l_data, 0, 2);
				_ConfigMulticam.FieldSelector = l_data;

				//Fonction qui cré la structure
				MakeFrame_CMD_SET_MULTICAM_CONFIG_V1(	out l_rParam, 
														_TimeStamp,
														_mask,
														_ConfigMulticam);

				if( (l_eRetCode = Encode( false, l_rParam, out l_Msg)) != TorvoLinReturnCode.General.Default.OK)
				{					
					_Ticket = 0;
					return l_eRetCode;
				}

				//Envoi
				m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,_ApplicationID,l_Msg));

				//Output
				_Ticket = (UInt32)l_rParam[(int)eFrameIndex.Ticket];
				return TorvoLinReturnCode.General.Default.OK;
			}
			catch(System.Exception)
			{
				_Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <param name="_TimeStamp">	Time Stamp If null, there is no ts</param>
		private void MakeFrame_CMD_SET_MULTICAM_CONFIG_V1(	out object[]		_rParam,
															TimeStamp			_TimeStamp,
															Int16				_mask,
															ConfigMulticam		_ConfigMulticam)
		{
			// The layout is [0x27, ticket, 0x04, mask, config] in 5 slots, or [0x27, ticket, 0x84,
			// ts, mask, config] in 6 slots with a timestamp.
			int i_Param=0;

			if(_TimeStamp !=null) _rParam = new object[6];
			else _rParam = new object[5];

			_rParam[(int)eFrameIndex.Famille]	= (byte)FAMILLE_NUM;
			_rParam[(int)eFrameIndex.Ticket]	= m_CAVSP_Parent.GetNextTicket();
			_rParam[(int)eFrameIndex.Commande]	= CMD_SET_MULTICAM_CONFIG_V1;
			if(_TimeStamp != null)
			{
				_rParam[(int)eFrameIndex.Commande] 		= Convert.ToByte((byte)_rParam[2] | 0x80);
				_rParam[(int)eFrameIndex.TimeStamp]		= _TimeStamp;
				i_Param++;
			}
			_rParam[(int)eFrameIndex.TimeStamp + i_Param] = _mask;
            // The configuration object always follows the mask directly, at slot 4, or slot 5 with
            // a timestamp.
            _rParam[(int)eFrameIndex.TimeStamp + 1 + i_Param] = _ConfigMulticam;
		}
		#endregion


        /// <summary>
        /// Entry point without a timestamp; the mask here is a single byte, unlike the Int16 mask
        /// of SetMulticamConfig.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetMulticamBaseConfig(UInt32 _MachineID,
                                                                    Byte _ApplicationID,
                                                                    Byte _mask,
                                                                    ConfigBaseMulticam _ConfigBase,
                                                                    out UInt32 _Ticket)
        {
            return SetMulticamBaseConfig(_MachineID, _ApplicationID, null, _mask, _ConfigBase, out _Ticket);
        }
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetMulticamBaseConfig(UInt32 _MachineID,
                                                                    Byte _ApplicationID,
                                                                    TimeStamp _TimeStamp,
                                                                    Byte _mask,
                                                                    ConfigBaseMulticam _ConfigBase,
                                                                    out UInt32 _Ticket)
        {
            // Same sequence as SetMulticamConfig, except that the byte mask is written into
            // element 0 of the object's existing FieldSelector instead of replacing the array.
            // That requires _ConfigBase and its FieldSelector to be non-null with at least one
            // element; otherwise the exception is caught and NOT_OK is returned.
            TorvoLinCode l_eRetCode = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_Msg = null;

            try
            {
                //Fonction qui cré la structure
                _ConfigBase.FieldSelector[0] = _mask;
                // The object and the frame's mask slot therefore carry the same byte; a mask of
                // 0x05, for example, sits in both FieldSelector[0] and slot 3.
                MakeFrame_CMD_SET_MULTICAM_BASECONFIG_V1(out l_rParam, 
                                                        _TimeStamp, 
                                                        _mask,
						                                _ConfigBase);

                if ((l_eRetCode = Encode(false, l_rParam, out l_Msg)) != TorvoLinReturnCode.General.Default.OK)
                {
                    _Ticket = 0;
                    return l_eRetCode;
                }

                //Envoi
                m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_Msg));

                //Output
                _Ticket = (UInt32)l_rParam[(int)eFrameIndex.Ticket];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <param name="_TimeStamp">	Time Stamp If null, there is no ts</param>
        private void MakeFrame_CMD_SET_MULTICAM_BASECONFIG_V1(out object[] _rParam, 
									                        TimeStamp _TimeStamp,
									                        byte _mask,
									                        ConfigBaseMulticam _ConfigBase)
        {
            // Command 0x10, or 0x90 with a timestamp. The payload is the byte mask then the
            // ConfigBaseMulticam, in 5 or 6 slots.
            int i_Param = 0;

            if (_TimeStamp != null) _rParam = new object[6];
            else _rParam = new object[5];

            _rParam[(int)eFrameIndex.Famille] = (byte)FAMILLE_NUM;
            _rParam[(int)eFrameIndex.Ticket] = m_CAVSP_Parent.GetNextTicket();
            _rParam[(int)eFrameIndex.Commande] = CMD_SET_MULTICAM_BASECONFIG_V1;
            if (_TimeStamp != null)
            {
                _rParam[(int)eFrameIndex.Commande] = Convert.ToByte((byte)_rParam[2] | 0x80);
                _rParam[(int)eFrameIndex.TimeStamp] = _TimeStamp;
                i_Param++;
            }
            _rParam[(int)eFrameIndex.TimeStamp + i_Param] = _mask;
            _rParam[(int)eFrameIndex.TimeStamp + 1 + i_Param] = _ConfigBase;
        }


        /// <summary>
        /// Entry point without a timestamp; _Index is sent as its own byte between the mask and the
        /// InfoUser.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetMulticamUserConfig(UInt32 _MachineID,
                                                                Byte _ApplicationID,
                                                                Byte _mask,
                                                                InfoUser _ConfigUser,
                                                                byte _Index,
                                                                out UInt32 _Ticket)
        {
            return SetMulticamUserConfig(_MachineID, _ApplicationID, null, _mask, _ConfigUser, _Index, out _Ticket);
        }
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetMulticamUserConfig(UInt32 _MachineID,
                                                                    Byte _ApplicationID,
                                                                    TimeStamp _TimeStamp,
                                                                    Byte _mask,
                                                                    InfoUser _ConfigUser,
                                                                    byte _Index,
                                                                    out UInt32 _Ticket)
        {
            // Same steps as SetMulticamBaseConfig: the mask goes into FieldSelector[0] of
            // _ConfigUser, then the request is framed, encoded and queued. _Index is not checked,
            // so any byte value is framed as given.
            TorvoLinCode l_eRetCode = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_Msg = null;

            try
            {
                //Fonction qui cré la structure
                _ConfigUser.FieldSelector[0] = _mask;
                MakeFrame_CMD_SET_MULTICAM_USERCONFIG_V1(out l_rParam,
                                                        _TimeStamp, 
                                                        _mask,
                                                        _ConfigUser,
                                                        _Index);

                if ((l_eRetCode = Encode(false, l_rParam, out l_Msg)) != TorvoLinReturnCode.General.Default.OK)
                {
                    _Ticket = 0;
                    return l_eRetCode;
                }

                //Envoi
                m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_Msg));

                //Output
                _Ticket = (UInt32)l_rParam[(int)eFrameIndex.Ticket];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <param name="_TimeStamp">	Time Stamp If null, there is no ts</param>
        private void MakeFrame_CMD_SET_MULTICAM_USERCONFIG_V1(out object[] _rParam,
                                                            TimeStamp _TimeStamp,
                                                            byte _mask,
                                                            InfoUser _ConfigUser,
                                                            byte _Index)
        {
            // The payload order is mask, index, InfoUser. That gives 6 slots without a timestamp,
            // for example [0x27, ticket, 0x11, mask, index, user], and 7 slots with one, where the
            // command becomes 0x91 and each payload slot moves up by one.
            int i_Param = 0;

            if (_TimeStamp != null) _rParam = new object[7];
            else _rParam = new object[6];

            _rParam[(int)eFrameIndex.Famille] = (byte)FAMILLE_NUM;
            _rParam[(int)eFrameIndex.Ticket] = m_CAVSP_Parent.GetNextTicket();
            _rParam[(int)eFrameIndex.Commande] = CMD_SET_MULTICAM_USER_CONFIG_V1;
            if (_TimeStamp != null)
            {
                _rParam[(int)eFrameIndex.Commande] = Convert.ToByte((byte)_rParam[2] | 0x80);
                _rParam[(int)eFrameIndex.TimeStamp] = _TimeStamp;
                i_Param++;
            }
            _rParam[(int)eFrameIndex.TimeStamp + i_Param] = _mask;
            _rParam[(int)eFrameIndex.TimeStamp + 1 + i_Param] = _Index;
            // The InfoUser comes last, after the index, at slot 5, or slot 6 with a timestamp.
            _rParam[(int)eFrameIndex.TimeStamp + 2 + i_Param] = _ConfigUser;
        }



        /// <summary>
        /// Forwards a null timestamp, so the frame carries command 0x12 with bit 7 clear.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetMulticamResGpiConfig(UInt32 _MachineID,
                                                                    Byte _ApplicationID,
                                                                    Byte _mask,
                                                                    ResGpiConfig _ResGpiConfig,
                                                                    out UInt32 _Ticket)
        {
            return SetMulticamResGpiConfig(_MachineID, _ApplicationID, null, _mask, _ResGpiConfig, out _Ticket);
        }
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetMulticamResGpiConfig(UInt32 _MachineID,
                                                                    Byte _ApplicationID,
                                                                    TimeStamp _TimeStamp,
                                                                    Byte _mask,
                                                                    ResGpiConfig _ResGpiConfig,
                                                                    out UInt32 _Ticket)
        {
            // Writes the byte mask into _ResGpiConfig.FieldSelector[0], so that array must exist
            // with at least one element. A null object or selector ends in NOT_OK with ticket 0
            // instead of an exception reaching the caller.
            TorvoLinCode l_eRetCode = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_Msg = null;

            try
            {
                //Fonction qui cré la structure
                _ResGpiConfig.FieldSelector[0] = _mask;
                MakeFrame_CMD_SET_MULTICAM_RESGPI_CONFIG_V1(out l_rParam,
                                                        _TimeStamp,
                                                        _mask,
                                                        _ResGpiConfig);

                if ((l_eRetCode = Encode(false, l_rParam, out l_Msg)) != TorvoLinReturnCode.General.Default.OK)
                {
                    _Ticket = 0;
                    return l_eRetCode;
                }

                //Envoi
                m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_Msg));

                //Output
                _Ticket = (UInt32)l_rParam[(int)eFrameIndex.Ticket];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <param name="_TimeStamp">	Time Stamp If null, there is no ts</param>
        private void MakeFrame_CMD_SET_MULTICAM_RESGPI_CONFIG_V1(   out object[] _rParam,
                                                                    TimeStamp _TimeStamp,
                                                                    byte _mask,
                                                                    ResGpiConfig _ResGpiConfig)
        {
            // Command 0x12, or 0x92 with a timestamp. The payload is the byte mask then the
            // ResGpiConfig, in 5 or 6 slots.
            int i_Param = 0;

            if (_TimeStamp != null) _rParam = new object[6];
            else _rParam = new object[5];

            _rParam[(int)eFrameIndex.Famille] = (byte)FAMILLE_NUM;
            _rParam[(int)eFrameIndex.Ticket] = m_CAVSP_Parent.GetNextTicket();
            _rParam[(int)eFrameIndex.Commande] = CMD_SET_MULTICAM_RESGPI_CONFIG_V1;
            if (_TimeStamp != null)
            {
                _rParam[(int)eFrameIndex.Commande] = Convert.ToByte((byte)_rParam[2] | 0x80);
                _rParam[(int)eFrameIndex.TimeStamp] = _TimeStamp;
                i_Param++;
            }
            _rParam[(int)eFrameIndex.TimeStamp + i_Param] = _mask;
            _rParam[(int)eFrameIndex.TimeStamp + 1 + i_Param] = _ResGpiConfig;
        }




        /// <summary>
        /// Forwards a null timestamp, so the frame carries command 0x13 with bit 7 clear.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetMulticamPrtGpiConfig(UInt32 _MachineID,
                                                            Byte _ApplicationID,
                                                            Byte _mask,
                                                            PortGpiConfig _PrtGpiConfig,
                                                            out UInt32 _Ticket)
        {
            return SetMulticamPrtGpiConfig(_MachineID, _ApplicationID, null, _mask, _PrtGpiConfig, out _Ticket);
        }
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetMulticamPrtGpiConfig(UInt32 _MachineID,
                                                                    Byte _ApplicationID,
                                                                    TimeStamp _TimeStamp,
                                                                    Byte _mask,
                                                                    PortGpiConfig _PrtGpiConfig,
                                                                    out UInt32 _Ticket)
        {
            // Same steps as the ResGpi setter, with a PortGpiConfig. The mask goes into
            // FieldSelector[0], which must already have at least one element, and any exception
            // becomes NOT_OK with ticket 0.
            TorvoLinCode l_eRetCode = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_Msg = null;

            try
            {
                //Fonction qui cré la structure
                _PrtGpiConfig.FieldSelector[0] = _mask;
                MakeFrame_CMD_SET_MULTICAM_PRTGPI_CONFIG_V1(out l_rParam,
                                                        _TimeStamp,
                                                        _mask,
                                                        _PrtGpiConfig);

                if ((l_eRetCode = Encode(false, l_rParam, out l_Msg)) != TorvoLinReturnCode.General.Default.OK)
                {
                    _Ticket = 0;
                    return l_eRetCode;
                }

                //Envoi
                m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_Msg));

                //Output
                _Ticket = (UInt32)l_rParam[(int)eFrameIndex.Ticket];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <param name="_TimeStamp">	Time Stamp If null, there is no ts</param>
        private void MakeFrame_CMD_SET_MULTICAM_PRTGPI_CONFIG_V1(   out object[] _rParam,
                                                                    TimeStamp _TimeStamp,
                                                                    byte _mask,
                                                                    PortGpiConfig _PrtGpiConfig)
        {
            // Command 0x13, or 0x93 with a timestamp. The payload is the byte mask then the
            // PortGpiConfig, in 5 or 6 slots.
            int i_Param = 0;

            if (_TimeStamp != null) _rParam = new object[6];
            else _rParam = new object[5];

            _rParam[(int)eFrameIndex.Famille] = (byte)FAMILLE_NUM;
            _rParam[(int)eFrameIndex.Ticket] = m_CAVSP_Parent.GetNextTicket();
            _rParam[(int)eFrameIndex.Commande] = CMD_SET_MULTICAM_PRTGPI_CONFIG_V1;
            if (_TimeStamp != null)
            {
                _rParam[(int)eFrameIndex.Commande] = Convert.ToByte((byte)_rParam[2] | 0x80);
                _rParam[(int)eFrameIndex.TimeStamp] = _TimeStamp;
                i_Param++;
            }
            _rParam[(int)eFrameIndex.TimeStamp + i_Param] = _mask;
            _rParam[(int)eFrameIndex.TimeStamp + 1 + i_Param] = _PrtGpiConfig;
        }






        /// <summary>
        /// Forwards a null timestamp, so the frame carries command 0x14 with bit 7 clear.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetMulticamFctGpiConfig(UInt32 _MachineID,
                                    Byte _ApplicationID,
                                    Byte _mask,
                                    FunctionGpiConfig _FctGpiConfig,
                                    out UInt32 _Ticket)
        {
            return SetMulticamFctGpiConfig(_MachineID, _ApplicationID, null, _mask, _FctGpiConfig, out _Ticket);
        }
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetMulticamFctGpiConfig(UInt32 _MachineID,
                                                                    Byte _ApplicationID,
                                                                    TimeStamp _TimeStamp,
                                                                    Byte _mask,
                                                                    FunctionGpiConfig _FctGpiConfig,
                                                                    out UInt32 _Ticket)
        {
            // Same steps as the other byte-mask setters: the mask goes into FieldSelector[0] of
            // _FctGpiConfig, then the request is framed, encoded and queued. A missing object or
            // empty selector returns NOT_OK with ticket 0.
            TorvoLinCode l_eRetCode = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_Msg = null;

            try
            {
                //Fonction qui cré la structure
                _FctGpiConfig.FieldSelector[0] = _mask;
                MakeFrame_CMD_SET_MULTICAM_FCTGPI_CONFIG_V1(out l_rParam,
                                                        _TimeStamp,
                                                        _mask,
                                                        _FctGpiConfig);

                if ((l_eRetCode = Encode(false, l_rParam, out l_Msg)) != TorvoLinReturnCode.General.Default.OK)
                {
                    _Ticket = 0;
                    return l_eRetCode;
                }

                //Envoi
                m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_Msg));

                //Output
                _Ticket = (UInt32)l_rParam[(int)eFrameIndex.Ticket];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <param name="_TimeStamp">	Time Stamp If null, there is no ts</param>
        private void MakeFrame_CMD_SET_MULTICAM_FCTGPI_CONFIG_V1(   out object[] _rParam,
                                                                    TimeStamp _TimeStamp,
                                                                    byte _mask,
                                                                    FunctionGpiConfig _FctGpiConfig)
        {
            // Command 0x14, or 0x94 with a timestamp. The payload is the byte mask then the
            // FunctionGpiConfig, in 5 or 6 slots.
            int i_Param = 0;

            if (_TimeStamp != null) _rParam = new object[6];
            else _rParam = new object[5];

            _rParam[(int)eFrameIndex.Famille] = (byte)FAMILLE_NUM;
            _rParam[(int)eFrameIndex.Ticket] = m_CAVSP_Parent.GetNextTicket();
            _rParam[(int)eFrameIndex.Commande] = CMD_SET_MULTICAM_FCTGPI_CONFIG_V1;
            if (_TimeStamp != null)
            {
                _rParam[(int)eFrameIndex.Commande] = Convert.ToByte((byte)_rParam[2] | 0x80);
                _rParam[(int)eFrameIndex.TimeStamp] = _TimeStamp;
                i_Param++;
            }
            _rParam[(int)eFrameIndex.TimeStamp + i_Param] = _mask;
            _rParam[(int)eFrameIndex.TimeStamp + 1 + i_Param] = _FctGpiConfig;
        }



        /// <summary>
        /// Forwards a null timestamp, so the frame carries command 0x15 with bit 7 clear.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetMulticamSerialConfig(UInt32 _MachineID,
                                                                    Byte _ApplicationID,
                                                                    Byte _mask,
                                                                    ConfigSerial _ConfigSerial,
                                                                    out UInt32 _Ticket)
        {
            return SetMulticamSerialConfig(_MachineID, _ApplicationID, null, _mask, _ConfigSerial, out _Ticket);
        }
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetMulticamSerialConfig(UInt32 _MachineID,
                                                                    Byte _ApplicationID,
                                                                    TimeStamp _TimeStamp,
                                                                    Byte _mask,
                                                                    ConfigSerial _ConfigSerial,
                                                                    out UInt32 _Ticket)
        {
            // Same steps as the other byte-mask setters, writing the mask into FieldSelector[0] of
            // _ConfigSerial. That array must already exist with at least one element, or the call
            // returns NOT_OK with ticket 0.
            TorvoLinCode l_eRetCode = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_Msg = null;

            try
            {
                //Fonction qui cré la structure
                _ConfigSerial.FieldSelector[0] = _mask;
                MakeFrame_CMD_SET_MULTICAM_SERIAL_CONFIG_V1(out l_rParam,
                                                        _TimeStamp,
                                                        _mask,
                                                        _ConfigSerial);

                if ((l_eRetCode = Encode(false, l_rParam, out l_Msg)) != TorvoLinReturnCode.General.Default.OK)
                {
                    _Ticket = 0;
                    return l_eRetCode;
                }

                //Envoi
                m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_Msg));

                //Output
                _Ticket = (UInt32)l_rParam[(int)eFrameIndex.Ticket];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <param name="_TimeStamp">	Time Stamp If null, there is no ts</param>
        private void MakeFrame_CMD_SET_MULTICAM_SERIAL_CONFIG_V1(   out object[] _rParam,
                                                                    TimeStamp _TimeStamp,
                                                                    byte _mask,
                                                                    ConfigSerial _ConfigSerial)
        {
            // Command 0x15, or 0x95 with a timestamp. The payload is the byte mask then the
            // ConfigSerial, in 5 or 6 slots.
            int i_Param = 0;

            if (_TimeStamp != null) _rParam = new object[6];
            else _rParam = new object[5];

            _rParam[(int)eFrameIndex.Famille] = (byte)FAMILLE_NUM;
            _rParam[(int)eFrameIndex.Ticket] = m_CAVSP_Parent.GetNextTicket();
            _rParam[(int)eFrameIndex.Commande] = CMD_SET_MULTICAM_SERIAL_CONFIG_V1;
            if (_TimeStamp != null)
            {
                _rParam[(int)eFrameIndex.Commande] = Convert.ToByte((byte)_rParam[2] | 0x80);
                _rParam[(int)eFrameIndex.TimeStamp] = _TimeStamp;
                i_Param++;
            }
            _rParam[(int)eFrameIndex.TimeStamp + i_Param] = _mask;
            _rParam[(int)eFrameIndex.TimeStamp + 1 + i_Param] = _ConfigSerial;
        }



		#region Config Av4
		/// <summary>
		/// Get Config AV4
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetConfigAV4(	UInt32 _MachineID, 
																			Byte _ApplicationID,
																			UInt16 _maskAV4,
																			Byte _maskRec,
                                                                            Byte _maskRecField,
																			Byte _maskPlay,
                                                                            Byte _maskPlayField,
																			Byte _maskMnt,
                                                                            Byte _maskMntField,																			
																			out UInt32 _Ticket)
		{
			// Forwards a null timestamp and passes the seven masks through unchanged.
			return GetConfigAV4(_MachineID, _ApplicationID, null,
								_maskAV4,_maskRec, _maskRecField, _maskPlay, _maskPlayField, _maskMnt, _maskMntField, out _Ticket);
		}
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetConfigAV4(	UInt32 _MachineID,
																			Byte _ApplicationID,
																			TimeStamp _TimeStamp,
																			UInt16 _maskAV4,
																			Byte _maskRec,
                                                                            Byte _maskRecField,
																			Byte _maskPlay,
                                                                            Byte _maskPlayField,
																			Byte _maskMnt,
                                                                            Byte _maskMntField,																			
																			out UInt32 _Ticket)
		{
			// GET for the AV4 configuration. It frames an Int16 form of _maskAV4 plus six byte
			// masks and queues the frame. It then registers all seven masks with the parent as one
			// 8-byte field selector under the new ticket.
			TorvoLinCode			l_eRetCode = TorvoLinReturnCode.General.Default.OK;			
			object[]			l_rParam = null;
			byte[]				l_Msg = null;
            byte[]              l_data = null;
            byte[]              l_temp = null;

			// Two bytes for _maskAV4 plus one byte for each of the six other masks; the indices 2
			// to 7 filled below depend on this size.
			const int			l_ConfigLen = 2 + 6;

			try
			{
				//Fonction qui cré la structure
				MakeFrame_CMD_GET_CONFIG_AV4_V1(out l_rParam, _TimeStamp, _maskAV4, _maskRec, _maskRecField, _maskPlay, _maskPlayField, _maskMnt, _maskMntField);

				if( (l_eRetCode = Encode( false, l_rParam, out l_Msg)) != TorvoLinReturnCode.General.Default.OK)
				{					
					_Ticket = 0;
					return l_eRetCode;
				}

				//Envoi
				m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,_ApplicationID,l_Msg));

                //Field Selector
                l_temp = CConvert.Converter.Int16ToByteArray( (Int16)_maskAV4);
                // Bytes 0 and 1 take the converted _maskAV4, and bytes 2 to 7 take the six masks
                // in parameter order. The UInt16 is cast to Int16 first, which keeps the bit
                // pattern: 0xFFFF becomes -1 and converts to the same two bytes.
                l_data = new byte[l_ConfigLen];
                Array.Copy(l_temp,0, l_data, 0,2);
                l_data[2] = _maskRec;
                l_data[3] = _maskRecField;
                l_data[4] = _maskPlay;
                l_data[5] = _maskPlayField;
                l_data[6] = _maskMnt;
                l_data[7] = _maskMntField;


                // As in GetMulticamConfig, registration follows queuing, and the ticket read from
                // slot 1 is the one the caller receives.
                m_CAVSP_Parent.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend((uint)l_rParam[(int)eFrameIndex.Ticket], l_data, _MachineID, _ApplicationID, (byte)FAMILLE_NUM));

				//Output
				_Ticket = (UInt32)l_rParam[(int)eFrameIndex.Ticket];
				return TorvoLinReturnCode.General.Default.OK;
			}
			catch(System.Exception)
			{
				_Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <param name="_TimeStamp">	Time Stamp If null, there is no ts</param>
		private void MakeFrame_CMD_GET_CONFIG_AV4_V1(	out object[]		_rParam,
															TimeStamp			_TimeStamp,
															UInt16				_mask,
															Byte				_maskRec,
                                                            Byte                _maskRecField,
															Byte				_maskPlay,
                                                            Byte                _maskPlayField,
															Byte				_maskMnt,
                                                            Byte                _maskMntField
														)
		{
			// The header plus seven mask slots gives 10 entries, or 11 with a timestamp, when the
			// command becomes 0x81.
			int i_Param=0;

			if(_TimeStamp !=null) _rParam = new object[11];
			else _rParam = new object[10];

			_rParam[(int)eFrameIndex.Famille]	= (byte)FAMILLE_NUM;
			_rParam[(int)eFrameIndex.Ticket]	= m_CAVSP_Parent.GetNextTicket();
			_rParam[(int)eFrameIndex.Commande]	= CMD_GET_CONFIG_AV4_V1;
			if(_TimeStamp != null)
			{
				_rParam[(int)eFrameIndex.Commande] 		= Convert.ToByte((byte)_rParam[2] | 0x80);
				_rParam[(int)eFrameIndex.TimeStamp]		= _TimeStamp;
				i_Param++;
			}
			// The UInt16 is boxed as an Int16, the type the multicam configuration frames use for
			// their mask. Values above 0x7FFF become negative while keeping their bits.
			_rParam[(int)eFrameIndex.TimeStamp + i_Param] = (Int16)_mask;
			_rParam[(int)eFrameIndex.TimeStamp + 1 + i_Param] = _maskRec;
			_rParam[(int)eFrameIndex.TimeStamp + 2 + i_Param] = _maskRecField;

			_rParam[(int)eFrameIndex.TimeStamp + 3 + i_Param] = _maskPlay;
			_rParam[(int)eFrameIndex.TimeStamp + 4 + i_Param] = _maskPlayField;

			_rParam[(int)eFrameIndex.TimeStamp + 5 + i_Param] = _maskMnt;
			_rParam[(int)eFrameIndex.TimeStamp + 6 + i_Param] = _maskMntField;
		}
		#endregion

		#region Set
		/// <summary>
		/// Set Config AV4
		/// </summary>
		/// <param name="_Ticket">Ticket utilisé pour identifier la réponse</param>
		public  TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetConfigAV4(	UInt32 _MachineID, 
																			Byte _ApplicationID,
																			UInt16 _maskAV4,
																			Config_AV4 _ConfigAV4,
																			out UInt32 _Ticket)
		{
			// Forwards a null timestamp; _ConfigAV4 still has its FieldSelector replaced by the
			// full overload.
			return SetConfigAV4(_MachineID, _ApplicationID, null, _maskAV4,_ConfigAV4, out _Ticket);
		}
		public  TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetConfigAV4(	UInt32 _MachineID, 
																			Byte _ApplicationID,
																			TimeStamp _TimeStamp,
																			UInt16 _maskAV4,
																			Config_AV4 _ConfigAV4,
																			out UInt32 _Ticket)
		{
			// As in SetMulticamConfig, the AV4 mask becomes a new two-byte FieldSelector array on
			// _ConfigAV4 instead of a write into the existing array. _ConfigAV4 must be non-null,
			// but its old selector need not exist.
			TorvoLinCode			l_eRetCode = TorvoLinReturnCode.General.Default.OK;			
			object[]			l_rParam = null;
			byte[]				l_Msg = null;
			byte[]				l_temp;
			byte[]				l_data;
			
			try
			{
				//Field Selector remodelage
				l_temp = CConvert.Converter.Int16ToByteArray((Int16)_maskAV4);
				l_data = new byte[2];
				System.Array.Copy(l_temp, 0, l_data, 0, 2);
				_ConfigAV4.FieldSelector = l_data;

				//Fonction qui cré la structure
				MakeFrame_CMD_SET_CONFIG_AV4_V1(	out l_rParam, 
													_TimeStamp,
													_maskAV4,
													_ConfigAV4);

				if( (l_eRetCode = Encode( false, l_rParam, out l_Msg)) != TorvoLinReturnCode.General.Default.OK)
				{					
					_Ticket = 0;
					return l_eRetCode;
				}

				//Envoi
				m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_Msg));

				//Output
				_Ticket = (UInt32)l_rParam[(int)eFrameIndex.Ticket];
				return TorvoLinReturnCode.General.Default.OK;
			}
			catch(System.Exception)
			{
				_Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <param name="_TimeStamp">	Time Stamp If null, there is no ts</param>
		private void MakeFrame_CMD_SET_CONFIG_AV4_V1(	out object[]	_rParam,
														TimeStamp		_TimeStamp,
														UInt16			_maskAV4,
														Config_AV4		_ConfigAV4)
		{
			// The payload is the Int16 form of _maskAV4 then the Config_AV4, in 5 slots, or 6 with
			// a timestamp and command 0x82.
			int i_Param=0;

			if(_TimeStamp != null) _rParam = new object[6];
			else _rParam = new object[5];

			_rParam[(int)eFrameIndex.Famille] = (byte)FAMILLE_NUM;
			_rParam[(int)eFrameIndex.Ticket] = m_CAVSP_Parent.GetNextTicket();
			_rParam[(int)eFrameIndex.Commande] = CMD_SET_CONFIG_AV4_V1;
			if(_TimeStamp != null)
			{
				_rParam[(int)eFrameIndex.Commande] 		= Convert.ToByte((byte)_rParam[2] | 0x80);
				_rParam[(int)eFrameIndex.TimeStamp] 	= _TimeStamp;
				i_Param++;
			}
			_rParam[(int)eFrameIndex.TimeStamp + i_Param] = (Int16)_maskAV4;
			_rParam[(int)eFrameIndex.TimeStamp +1 + i_Param] = _ConfigAV4;
		}
		#endregion
		#endregion

		#region Setup LSM

		#region GET
		/// <summary>
		/// Get Setup LSM
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetSetupLSM(	UInt32 _MachineID, 
																	Byte _ApplicationID,
																	Byte _maskSetupLSM,
																	UInt64 _maskBasics,
																	UInt32 _maskCtrl,
																	UInt32 _maskGPI,
																	UInt64 _maskResources,
																	UInt32 _maskBasics2,
																	out UInt32 _Ticket)
		{
			// Forwards a null timestamp and passes all six masks through unchanged.
			return GetSetupLSM(_MachineID, _ApplicationID, null, 
									_maskSetupLSM, _maskBasics, _maskCtrl, _maskGPI, _maskResources, _maskBasics2, out _Ticket);
		}
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetSetupLSM(	UInt32 _MachineID,
																	Byte _ApplicationID,
																	TimeStamp _TimeStamp,
																	Byte _maskSetupLSM,
																	UInt64 _maskBasics,
																	UInt32 _maskCtrl,
																	UInt32 _maskGPI,
																	UInt64 _maskResources,
																	UInt32 _maskBasics2,
																	out UInt32 _Ticket)
		{
			// Frames all six masks but registers only _maskSetupLSM with the parent, as a one-byte
			// field selector; the five wider masks travel only in the frame.
			TorvoLinCode			l_eRetCode = TorvoLinReturnCode.General.Default.OK;			
			object[]			l_rParam = null;
			byte[]				l_Msg = null;
			byte[]				l_temp;
			byte[]				l_data;

			try
			{
				//Fonction qui cré la structure
				MakeFrame_CMD_GET_SETUP_LSM_V1(out l_rParam, _TimeStamp, 
																						_maskSetupLSM,
																						_maskBasics,
																						_maskCtrl,
																						_maskGPI,
																						_maskResources,
																						_maskBasics2);

				if( (l_eRetCode = Encode( false, l_rParam, out l_Msg)) != TorvoLinReturnCode.General.Default.OK)
				{					
					_Ticket = 0;
					return l_eRetCode;
				}

				//Envoi
				m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,_ApplicationID,l_Msg));

				//Field Selector
				l_temp = new byte[sizeof(byte)];
				// One byte is copied from a one-byte temporary, so l_data ends up holding
				// _maskSetupLSM alone; 0x3F, for example, gives {0x3F}.
				l_data = new byte[sizeof(byte)];
				l_temp[0] = _maskSetupLSM;
				System.Array.Copy(l_temp, 0, l_data, 0, sizeof(byte));



				// Registration follows queuing here too, keyed by the ticket in slot 1.
				m_CAVSP_Parent.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend((uint)l_rParam[(int)eFrameIndex.Ticket], l_data, _MachineID, _ApplicationID, (byte)FAMILLE_NUM));

				//Output
				_Ticket = (UInt32)l_rParam[(int)eFrameIndex.Ticket];
				return TorvoLinReturnCode.General.Default.OK;
			}
			catch(System.Exception)
			{
				_Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <param name="_TimeStamp">	Time Stamp If null, there is no ts</param>
		private void MakeFrame_CMD_GET_SETUP_LSM_V1(	out object[]		_rParam,
															TimeStamp			_TimeStamp,
														    Byte    			_maskSetupLSM,
															UInt64				_maskBasics,
															UInt32				_maskCtrl,
															UInt32				_maskGPI,
															UInt64				_maskResources,
															UInt32				_maskBasics2
														)
		{
			// The header plus six masks gives 9 slots, or 10 with a timestamp and command 0x85.
			// The slot types follow the parameters (byte, UInt64, UInt32, UInt32, UInt64, UInt32),
			// the same list DataReceived decodes for GET_LSM_SETUP.
			int i_Param=0;

			if(_TimeStamp !=null) _rParam = new object[10];
			else _rParam = new object[9];

			_rParam[(int)eFrameIndex.Famille]	= (byte)FAMILLE_NUM;
			_rParam[(int)eFrameIndex.Ticket]	= m_CAVSP_Parent.GetNextTicket();
			_rParam[(int)eFrameIndex.Commande]	= CMD_GET_LSM_SETUP_V1;
			if(_TimeStamp != null)
			{
				_rParam[(int)eFrameIndex.Commande] 		= Convert.ToByte((byte)_rParam[2] | 0x80);
				_rParam[(int)eFrameIndex.TimeStamp]		= _TimeStamp;
				i_Param++;
			}
			_rParam[(int)eFrameIndex.TimeStamp + i_Param] = _maskSetupLSM;
			_rParam[(int)eFrameIndex.TimeStamp + 1 + i_Param] = _maskBasics;
			_rParam[(int)eFrameIndex.TimeStamp + 2 + i_Param] = _maskCtrl;
			_rParam[(int)eFrameIndex.TimeStamp + 3 + i_Param] = _maskGPI;
			_rParam[(int)eFrameIndex.TimeStamp + 4 + i_Param] = _maskResources;
			_rParam[(int)eFrameIndex.TimeStamp + 5 + i_Param] = _maskBasics2;
		}
		#endregion




		#region SET
		/// <summary>
		/// Set Setup LSM
		/// </summary>
		/// <param name="_Ticket">Ticket utilisé pour identifier la réponse</param>
		public  TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetSetupLSM(	UInt32 _MachineID, 
																	Byte _ApplicationID,
																	Byte _maskSetupLSM,
																	UInt64 _maskBasics,
																	UInt32 _maskCtrl,
																	UInt32 _maskGPI,
																	UInt64 _maskResources,
																	UInt32 _maskBasics2,
																	SetupLSM _SetupLSM,
																	out UInt32 _Ticket)
		{
			// Forwards a null timestamp; the full overload also writes every mask into the
			// matching part of _SetupLSM.
			return SetSetupLSM(_MachineID, _ApplicationID, null,
										_maskSetupLSM, _maskBasics, _maskCtrl, _maskGPI, _maskResources, _maskBasics2, _SetupLSM, out _Ticket);
		}
		public  TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetSetupLSM(	UInt32 _MachineID, 
																	Byte _ApplicationID,
																	TimeStamp _TimeStamp,
																	Byte _maskSetupLSM,
																	UInt64 _maskBasics,
																	UInt32 _maskCtrl,
																	UInt32 _maskGPI,
																	UInt64 _maskResources,
																	UInt32 _maskBasics2,
																	SetupLSM _SetupLSM,
																	out UInt32 _Ticket)
		{
			// Spreads the masks into _SetupLSM before framing. The byte goes into FieldSelector[0]
			// of the top object, and each wider mask into the FieldSelector of its part; then
			// masks and object are framed together. A null part or an empty top-level selector
			// throws and returns NOT_OK with ticket 0, and parts written before the throw keep
			// their new selectors.
			TorvoLinCode			l_eRetCode = TorvoLinReturnCode.General.Default.OK;			
			object[]			l_rParam = null;
			byte[]				l_Msg = null;

			try
			{
				//Field Selector remodelage
				_SetupLSM.FieldSelector[0] = _maskSetupLSM;
				// Each part's selector is replaced by the array the UInt64 or UInt32 converter
				// returns, so the selector's width follows the type of its mask.
				_SetupLSM.SetupLSMBasics.Value.FieldSelector = CConvert.Converter.UInt64ToByteArray(_maskBasics);
				_SetupLSM.SetupLSMCtrl.Value.FieldSelector = CConvert.Converter.UInt32ToByteArray(_maskCtrl);
				_SetupLSM.SetupLSMGPI.Value.FieldSelector = CConvert.Converter.UInt32ToByteArray(_maskGPI);
				_SetupLSM.SetupLSMResources.Value.FieldSelector = CConvert.Converter.UInt64ToByteArray(_maskResources);
				_SetupLSM.SetupLSMBasicsPart2.Value.FieldSelector = CConvert.Converter.UInt32ToByteArray(_maskBasics2);

				//Fonction qui cré la structure
				MakeFrame_CMD_SET_SETUP_LSM_V1(out l_rParam, 
											_TimeStamp,
												_maskSetupLSM,
												_maskBasics,
												_maskCtrl,
												_maskGPI,
												_maskResources,
												_maskBasics2,
												_SetupLSM);

				if( (l_eRetCode = Encode( false, l_rParam, out l_Msg)) != TorvoLinReturnCode.General.Default.OK)
				{					
					_Ticket = 0;
					return l_eRetCode;
				}

				//Envoi
				m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_Msg));

				//Output
				_Ticket = (UInt32)l_rParam[(int)eFrameIndex.Ticket];
				return TorvoLinReturnCode.General.Default.OK;
			}
			catch(System.Exception)
			{
				_Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <param name="_TimeStamp">	Time Stamp If null, there is no ts</param>
		private void MakeFrame_CMD_SET_SETUP_LSM_V1(	out object[]		_rParam,
															TimeStamp			_TimeStamp,
															Byte    			_maskSetupLSM,
															UInt64				_maskBasics,
															UInt32				_maskCtrl,
															UInt32				_maskGPI,
															UInt64				_maskResources,
															UInt32				   _maskBasics2,
															SetupLSM			_SetupLSM)
		{
			// Six mask slots then the object gives 10 slots, or 11 with a timestamp and command
			// 0x86.
			int i_Param=0;

			if(_TimeStamp !=null) _rParam = new object[11];
			else _rParam = new object[10];

			_rParam[(int)eFrameIndex.Famille]	= (byte)FAMILLE_NUM;
			_rParam[(int)eFrameIndex.Ticket]	= m_CAVSP_Parent.GetNextTicket();
			_rParam[(int)eFrameIndex.Commande]	= CMD_SET_LSM_SETUP_V1;
			if(_TimeStamp != null)
			{
				_rParam[(int)eFrameIndex.Commande] 		= Convert.ToByte((byte)_rParam[2] | 0x80);
				_rParam[(int)eFrameIndex.TimeStamp]		= _TimeStamp;
				i_Param++;
			}
			_rParam[(int)eFrameIndex.TimeStamp + i_Param] = _maskSetupLSM ;
			_rParam[(int)eFrameIndex.TimeStamp + 1 + i_Param] = _maskBasics;
			_rParam[(int)eFrameIndex.TimeStamp + 2 + i_Param] = _maskCtrl;
			_rParam[(int)eFrameIndex.TimeStamp + 3 + i_Param] = _maskGPI;
			_rParam[(int)eFrameIndex.TimeStamp + 4 + i_Param] = _maskResources;
			_rParam[(int)eFrameIndex.TimeStamp + 5 + i_Param] = _maskBasics2;

			// The SetupLSM is stored through a cast to SetupLSMSet. A failing cast throws inside
			// the caller's try block and ends in NOT_OK with ticket 0.
			_rParam[(int)eFrameIndex.TimeStamp + 6 + i_Param] = (SetupLSMSet)_SetupLSM;
		}
		#endregion
		#endregion



		#region MultiCam Active Config
		#region GET
		/// <summary>
		/// Get Multicam Active Config
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetMulticamActiveConfig(UInt32 _MachineID,
                                                                    Byte _ApplicationID,
                                                                    out UInt32 _Ticket)
        {
			// Forwards a null timestamp; this request has no payload at all.
			return GetMulticamActiveConfig(_MachineID, _ApplicationID, null, out _Ticket);
		}
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetMulticamActiveConfig(UInt32 _MachineID,
                                                                    Byte _ApplicationID,
                                                                    TimeStamp _TimeStamp,
                                                                    out UInt32 _Ticket)
        {
            // GET with an empty payload: frame, encode, queue, then register a field selector
            // under the ticket as the other GETs do. Encode failures and exceptions give ticket 0,
            // as elsewhere.
            TorvoLinCode l_eRetCode = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_Msg = null;

            try
            {
                //Fonction qui cré la structure
                MakeFrame_CMD_GET_MULTICAM_ACTIVE_CONFIG_V1(out l_rParam, _TimeStamp);

                if ((l_eRetCode = Encode(false, l_rParam, out l_Msg)) != TorvoLinReturnCode.General.Default.OK)
                {
                    _Ticket = 0;
                    return l_eRetCode;
                }

                //Envoi
                m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_Msg));
                //Field Selector fake
                byte[] l_data = new byte[1];
                // The selector registered here is the one-byte array allocated just above, not a
                // mask supplied by the caller, so this ticket still gets an entry with the parent.
                m_CAVSP_Parent.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend((uint)l_rParam[(int)eFrameIndex.Ticket], l_data, _MachineID, _ApplicationID, (byte)FAMILLE_NUM));

                //Output
                _Ticket = (UInt32)l_rParam[(int)eFrameIndex.Ticket];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <param name="_TimeStamp">	Time Stamp If null, there is no ts</param>
        private void MakeFrame_CMD_GET_MULTICAM_ACTIVE_CONFIG_V1( out object[] _rParam,
                                                            TimeStamp _TimeStamp)
        {
            // Only the header is filled: 3 slots, or 4 with the timestamp and command 0x96.
            int i_Param = 0;
            if (_TimeStamp != null) _rParam = new object[4];
            else _rParam = new object[3];

            _rParam[(int)eFrameIndex.Famille] = (byte)FAMILLE_NUM;
            _rParam[(int)eFrameIndex.Ticket] = m_CAVSP_Parent.GetNextTicket();
            _rParam[(int)eFrameIndex.Commande] = CMD_GET_MULTICAM_ACTIVE_CONFIG_V1;
            if (_TimeStamp != null)
            {
                _rParam[(int)eFrameIndex.Commande] = Convert.ToByte((byte)_rParam[2] | 0x80);
                _rParam[(int)eFrameIndex.TimeStamp] = _TimeStamp;
                i_Param++;
            }
        }

        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetMulticamConfigList(UInt32 _MachineID,
                                                        Byte _ApplicationID,
                                                        out UInt32 _Ticket)
        {
            // Forwards a null timestamp; like the active-configuration GET, this request carries
            // no payload.
            return GetMulticamConfigList(_MachineID, _ApplicationID, null, out _Ticket);
        }
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetMulticamConfigList(UInt32 _MachineID,
                                                                    Byte _ApplicationID,
                                                                    TimeStamp _TimeStamp,
                                                                    out UInt32 _Ticket)
        {
            // Same sequence as GetMulticamActiveConfig, with command 0x17: frame the header,
            // encode, queue, register a one-byte selector, then return the ticket.
            TorvoLinCode l_eRetCode = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_Msg = null;

            try
            {
                //Fonction qui cré la structure
                MakeFrame_CMD_GET_MULTICAM_CONFIG_LIST_V1(out l_rParam, _TimeStamp);

                if ((l_eRetCode = Encode(false, l_rParam, out l_Msg)) != TorvoLinReturnCode.General.Default.OK)
                {
                    _Ticket = 0;
                    return l_eRetCode;
                }

                //Envoi
                m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_Msg));
                //Field Selector fake
                byte[] l_data = new byte[1];
                // As for the active-configuration GET, a newly allocated one-byte array is
                // registered under the ticket, because no caller mask exists.
                m_CAVSP_Parent.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend((uint)l_rParam[(int)eFrameIndex.Ticket], l_data, _MachineID, _ApplicationID, (byte)FAMILLE_NUM));

                //Output
                _Ticket = (UInt32)l_rParam[(int)eFrameIndex.Ticket];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <param name="_TimeStamp">	Time Stamp If null, there is no ts</param>
        private void MakeFrame_CMD_GET_MULTICAM_CONFIG_LIST_V1(out object[] _rParam,
                                                            TimeStamp _TimeStamp)
        {
            // Header only: 3 slots, or 4 with the timestamp and command 0x97.
            int i_Param = 0;
            if (_TimeStamp != null) _rParam = new object[4];
            else _rParam = new object[3];

            _rParam[(int)eFrameIndex.Famille] = (byte)FAMILLE_NUM;
            _rParam[(int)eFrameIndex.Ticket] = m_CAVSP_Parent.GetNextTicket();
            _rParam[(int)eFrameIndex.Commande] = CMD_GET_MULTICAM_CONFIG_LIST_V1;
            if (_TimeStamp != null)
            {
                _rParam[(int)eFrameIndex.Commande] = Convert.ToByte((byte)_rParam[2] | 0x80);
                _rParam[(int)eFrameIndex.TimeStamp] = _TimeStamp;
                i_Param++;
            }
        }
		#endregion


		#region SET
		/// <summary>
		/// Set MulticamActiveConfig
		/// </summary>
		/// <param name="_Ticket">Ticket utilisé pour identifier la réponse</param>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetMulticamActiveConfig(UInt32 _MachineID, 
                                                                                    Byte _ApplicationID,
                                                                                    UInt32 _activeConfig,
                                                                                    UInt32 _nbRec,
                                                                                    UInt32 _nbPlay,
                                                                                    UInt32 _nbMonos,
                                                                                    out UInt32 _Ticket)
        {
            // Forwards a null timestamp and passes the four UInt32 values through unchanged.
            return SetMulticamActiveConfig(_MachineID, _ApplicationID, null, _activeConfig, _nbRec, _nbPlay, _nbMonos, out _Ticket);
        }
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetMulticamActiveConfig(UInt32 _MachineID,
                                                                    Byte _ApplicationID,
                                                                    TimeStamp _TimeStamp,
                                                                    UInt32 _activeConfig,
                                                                    UInt32 _nbRec,
                                                                    UInt32 _nbPlay,
                                                                    UInt32 _nbMonos,
                                                                    out UInt32 _Ticket)
        {
            // SET without a configuration object. The four values go straight into the frame and
            // nothing is registered with the parent, so the sequence is frame, encode, queue,
            // return the ticket.
            TorvoLinCode l_eRetCode = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_Msg = null;
            try
            {
                //Fonction qui cré la structure
                MakeFrame_CMD_SET_MULTICAM_ACTIVE_CONFIG_V1(out l_rParam, 
                                                        _TimeStamp,
                                                        _activeConfig,
                                                        _nbRec,
                                                        _nbPlay,
                                                        _nbMonos);

                if ((l_eRetCode = Encode(false, l_rParam, out l_Msg)) != TorvoLinReturnCode.General.Default.OK)
                {
                    _Ticket = 0;
                    return l_eRetCode;
                }

                //Envoi
                m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, l_Msg));

                //Output
                _Ticket = (UInt32)l_rParam[(int)eFrameIndex.Ticket];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <param name="_TimeStamp">	Time Stamp If null, there is no ts</param>
        private void MakeFrame_CMD_SET_MULTICAM_ACTIVE_CONFIG_V1(out object[] _rParam,
                                                                TimeStamp _TimeStamp,
                                                                UInt32 _activeConfig,
                                                                UInt32 _nbRec,
                                                                UInt32 _nbPlay,
                                                                UInt32 _nbMonos)
        {
            int i_Param = 0;

            // The header plus four UInt32 values gives 7 slots, or 8 with a timestamp and command
            // 0x98.
            if (_TimeStamp != null) _rParam = new object[8];
            else _rParam = new object[7];

            _rParam[(int)eFrameIndex.Famille] = (byte)FAMILLE_NUM;
            _rParam[(int)eFrameIndex.Ticket] = m_CAVSP_Parent.GetNextTicket();
            _rParam[(int)eFrameIndex.Commande] = CMD_SET_MULTICAM_ACTIVE_CONFIG_V1;
            if (_TimeStamp != null)
            {
                _rParam[(int)eFrameIndex.Commande] = Convert.ToByte((byte)_rParam[2] | 0x80);
                _rParam[(int)eFrameIndex.TimeStamp] = _TimeStamp;
                i_Param++;
            }
            // The values stay UInt32, the type DataReceived decodes four of for this command, in
            // the order _activeConfig, _nbRec, _nbPlay, _nbMonos.
            _rParam[(int)eFrameIndex.TimeStamp + i_Param] = (uint)_activeConfig;
            _rParam[(int)eFrameIndex.TimeStamp + 1 + i_Param] = (uint)_nbRec;
            _rParam[(int)eFrameIndex.TimeStamp + 2 + i_Param] = (uint)_nbPlay;
            _rParam[(int)eFrameIndex.TimeStamp + 3 + i_Param] = (uint)_nbMonos;
        }
        #endregion

		#endregion
	}
}
