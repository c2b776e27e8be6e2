/*
 * Two AVSP message families are handled on top of AVSPEncoder. Family 193 only decodes replies
 * about clips. Family 41 decodes network replies and also builds the matching outgoing requests.
 * On receipt, DataReceived switches on the command byte and decodes the payload with a per-command
 * type list. It then raises the class's static Event_DataReceived, or Event_DataReceivedError with
 * the failing return code. Each send method packs family, a fresh ticket from the parent CAVSP,
 * command and parameters into an object array. It encodes the array, enqueues the bytes on the
 * parent, and hands the ticket back so replies can be matched.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;

//
// IMPORTANT NOTE
// ==============
//
// This file contains the API based on the specific protocol used:
//		this part must be changed, in the best way, according to the protocol specifications.
//

namespace CAVSP {
	/// <summary>
	/// Receiving side of family 193: it has no send methods and only turns incoming replies into
	/// events.
	/// </summary>
	[Serializable]
	public class MulticamDBClipRespond : AVSPEncoder {
		//
		// Command family
		//
		public const byte FAMILLE_NUM = 193;

		//
		// Available commands inside this family
		//
		// Commands: From Multicam
		//
		public const byte CMD_REPLY_MAKE_CLIP_V1 = 3;
		public const byte CMD_REPLY_MOVE_CLIP_V1 = 4;

		//
		// Commands: From GUI
		//
		public const byte CMD_REPLY_GET_CLIPS_DB_V1 = 1;

		/// <summary>
		/// The parent is given both to the base encoder and to this class's own field.
		/// </summary>
		public MulticamDBClipRespond(CAVSP CAVSP_Parent)
			: base(CAVSP_Parent) {
			m_CAVSP_Parent = CAVSP_Parent;
		}

		/// <summary>
		/// Returns true when nobody subscribes to Event_DataReceived. In that case the message is
		/// dropped undecoded. Otherwise it returns true only when decoding gave OK and the success
		/// event was raised, and false in every other case.
		/// </summary>
		public bool DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn) {
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK;
			Object[] args = null;

			// This exit happens before decoding, so Event_DataReceivedError subscribers are not
			// told about messages arriving while the success event has no subscriber.
			if (eEvent_DataReceived == null) {
				return true;
			}

			switch (_CDataBufferIn.Commande) {
				// The clip-database reply payload is decoded as a single AVSP_Clips value into
				// args.
				case CMD_REPLY_GET_CLIPS_DB_V1: {
					returnCode =
						Decode(
							0,
							0,
							0,
							false,
							_CDataBufferIn,
							out args,
							AVSP_Clips);
					break;
				}
				// Make-clip and move-clip replies share one layout: a single UInt16.
				case CMD_REPLY_MAKE_CLIP_V1:
				case CMD_REPLY_MOVE_CLIP_V1: {
					returnCode =
						Decode(
							0,
							0,
							0,
							false,
							_CDataBufferIn,
							out args,
							AVSP_UInt16);
					break;
				}
				// Any other command byte leaves args null and sets UNKNOWN_REPLY_TYPE, which
				// routes the message to the error event.
				default: {
					returnCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
					break;
				}
			}

			// Copying the delegate into a local first means an unsubscribe between the null check
			// and the call cannot leave a null delegate to invoke.
			EventHandler handler = eEvent_DataReceived;
			if (handler != null &&
			    returnCode == TorvoLinReturnCode.General.Default.OK) {
				// Subscribers receive the command byte plus a two-element array. The first element
				// is a CMsgInfo with the sender's machine and application IDs, timestamp and
				// ticket. The second is the decoded values.
				handler(this,
					new RenlaNix.CEventData(
					_CDataBufferIn.Commande,
					new Object[] {
							new CMsgInfo(
							_CDataBufferIn.MachineID,
							_CDataBufferIn.ApplicationID,
							_CDataBufferIn.HasTimeStamp,
							_CDataBufferIn.TimeStampValue,
							_CDataBufferIn.Ticket
						),
						args
					}
					)
					);
				return true;
			} else {
				// On failure the decoded values are replaced by a one-element array holding the
				// return code, so error subscribers see why decoding failed.
				EventHandler errorHandler = eEvent_DataReceivedError;
				if (errorHandler != null) {
					args = new Object[1] { returnCode };
					errorHandler(this,
						new RenlaNix.CEventData(
						_CDataBufferIn.Commande,
						new Object[] {
								new CMsgInfo(
								_CDataBufferIn.MachineID,
								_CDataBufferIn.ApplicationID,
								_CDataBufferIn.HasTimeStamp,
								_CDataBufferIn.TimeStampValue,
								_CDataBufferIn.Ticket
							),
							args
						}
						)
						);
				}
			}

			return false;
		}

		/// <summary>
		/// Reference to the owning CAVSP, set once in the constructor.
		/// </summary>
		private CAVSP m_CAVSP_Parent;

		//
		// Events to handle
		//
		public static object s_ObjectLock = new object();

		//
		// Event received on any correct Message
		//

		public static event EventHandler Event_DataReceived {
			// Subscribing and unsubscribing take s_ObjectLock, so concurrent callers cannot
			// overwrite each other's delegate combination.
			add {
				lock (s_ObjectLock) {
					eEvent_DataReceived += value;
				}
			}
			remove {
				lock (s_ObjectLock) {
					eEvent_DataReceived -= value;
				}
			}
		}

		//
		// Event received on any Message that can't be decoded
		//

		public static event EventHandler Event_DataReceivedError {
			add {
				lock (s_ObjectLock) {
					eEvent_DataReceivedError += value;
				}
			}
			remove {
				lock (s_ObjectLock) {
					eEvent_DataReceivedError -= value;
				}
			}
		}

		/// <summary>
		/// The backing delegates are static, so every instance of this class raises to the same
		/// subscriber list.
		/// </summary>
		private static event EventHandler eEvent_DataReceived;
		private static event EventHandler eEvent_DataReceivedError;
	}

	/// <summary>
	/// Family 41 is both decoded here and produced by the send methods below; replies reuse the
	/// request command codes.
	/// </summary>
	[Serializable]
	public class MulticamNetCommand : AVSPEncoder {
		//
		// Command family
		//
		public const byte FAMILLE_NUM = 41;

		//
		// Available commands inside this family
		//
		public const byte CMD_GET_INFO_NET_V1 = 1;
		public const byte CMD_GET_LIST_MACHINE_V1 = 2;
		public const byte CMD_GET_NEXT_LIST_MACHINE_V1 = 3;
		public const byte CMD_STOP_NOTIFY_NET_V1 = 4;
		public const byte CMD_CHANGE_NETWORK_MODE_V1 = 5;
		public const byte CMD_SEND_SDTI_CMD_USER_V1 = 6;

		private CAVSP m_CAVSP_Parent;

		/// <summary>
		/// This is a separate lock object from the one in MulticamDBClipRespond, so the two
		/// families do not block each other's subscriptions.
		/// </summary>
		public static object s_ObjectLock = new object();

		public static event EventHandler Event_DataReceived {
			add {
				lock (s_ObjectLock) {
					eEvent_DataReceived += value;
				}
			}
			remove {
				lock (s_ObjectLock) {
					eEvent_DataReceived -= value;
				}
			}
		}

		public static event EventHandler Event_DataReceivedError {
			add {
				lock (s_ObjectLock) {
					eEvent_DataReceivedError += value;
				}
			}
			remove {
				lock (s_ObjectLock) {
					eEvent_DataReceivedError -= value;
				}
			}
		}

		/// <summary>
		/// These are static like the other family's, so subscribers hear messages from every
		/// MulticamNetCommand instance.
		/// </summary>
		private static event EventHandler eEvent_DataReceived;
		private static event EventHandler eEvent_DataReceivedError;

		public MulticamNetCommand(CAVSP CAVSP_Parent)
			: base(CAVSP_Parent) {
			m_CAVSP_Parent = CAVSP_Parent;
		}

		/// <summary>
		/// Same flow as the clip-reply decoder: return true without decoding if there are no
		/// success subscribers, then decode per command, then raise the success or error event.
		/// </summary>
		public bool DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn) {
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK;
			Object[] args = null;

			if (eEvent_DataReceived == null) {
				return true;
			}

			switch (_CDataBufferIn.Commande) {
				// Both replies carry exactly one byte of payload.
				case CMD_GET_INFO_NET_V1:
				case CMD_CHANGE_NETWORK_MODE_V1: {
					returnCode =
						Decode(
							0,
							0,
							0,
							false,
							_CDataBufferIn,
							out args,
							AVSP_byte);
					break;
				}
				case CMD_GET_LIST_MACHINE_V1:
				case CMD_GET_NEXT_LIST_MACHINE_V1:
				// These replies have no payload. Decode is skipped and args stays null, so the
				// event's second element is null.
				case CMD_STOP_NOTIFY_NET_V1: {
					returnCode = TorvoLinReturnCode.General.Default.OK;
					break;
				}
				// The payload is a serial number followed by a fixed 51-character array, the same
				// width sendSDTICmdUser pads to.
				case CMD_SEND_SDTI_CMD_USER_V1: {
					returnCode =
						Decode(
							0,
							0,
							0,
							false,
							_CDataBufferIn,
							out args,
							AVSP_LsmSerialNum,
							new AVSPType(AVSPEncoderType.AVSP_achar, 51));

					break;
				}
				default: {
					returnCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
					break;
				}
			}

			EventHandler handler = eEvent_DataReceived;
			if (handler != null &&
			    returnCode == TorvoLinReturnCode.General.Default.OK) {
				handler(this,
					new RenlaNix.CEventData(
					_CDataBufferIn.Commande,
					new Object[] {
							new CMsgInfo(
							_CDataBufferIn.MachineID,
							_CDataBufferIn.ApplicationID,
							_CDataBufferIn.HasTimeStamp,
							_CDataBufferIn.TimeStampValue,
							_CDataBufferIn.Ticket
						),
						args
					}
					)
					);
				return true;
			} else {
				EventHandler errorHandler = eEvent_DataReceivedError;
				if (errorHandler != null) {
					args = new Object[1] { returnCode };
					errorHandler(this,
						new RenlaNix.CEventData(
						_CDataBufferIn.Commande,
						new Object[] {
								new CMsgInfo(
								_CDataBufferIn.MachineID,
								_CDataBufferIn.ApplicationID,
								_CDataBufferIn.HasTimeStamp,
								_CDataBufferIn.TimeStampValue,
								_CDataBufferIn.Ticket
							),
							args
						}
						)
						);
				}
			}

			return false;
		}


		//
		// Send Commands
		//
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode getInfoNet(
			uint _MachineID,
			byte _ApplicationID,
			byte _fieldSelector,
			out uint _Ticket) {
			// Sends the family-41 info request. A zero field selector is rejected before a ticket
			// is taken. On success the request is also recorded with the parent through
			// AddfieldSelectorCommandSend under its ticket.
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK;
			Object[] aargs = new Object[4];
			byte[] aAVSPBuffer = null;

			uint MonticketValue;

			try {
				if (_fieldSelector != 0) {
					aargs[0] = FAMILLE_NUM;
					// The ticket is stored boxed in aargs[1] and unboxed with (uint). That
					// unboxing succeeds only if GetNextTicket returns exactly a uint; otherwise
					// the exception is caught and NOT_OK is returned.
					MonticketValue = (uint)(aargs[1] = m_CAVSP_Parent.GetNextTicket());
					aargs[2] = CMD_GET_INFO_NET_V1;
					aargs[3] = _fieldSelector;

					if ((returnCode = Encode(false, aargs, out aAVSPBuffer)) ==
					    TorvoLinReturnCode.General.Default.OK) {
						m_CAVSP_Parent.EnqueueData(
							new CIpRemoteCom.CDataBufferOut(
							_MachineID,
							_ApplicationID,
							aAVSPBuffer
							)
							);

						// The request is recorded only after EnqueueData returns, so an encode
						// failure or exception leaves no record. The ticket drawn from the parent
						// is not given back in those cases.
						m_CAVSP_Parent.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend(
										(uint)aargs[1],
						                _fieldSelector,
						                _MachineID,
						                _ApplicationID,
                                        FAMILLE_NUM,
						                new Object[] {}
						                )
						                );
						_Ticket = MonticketValue;
						return TorvoLinReturnCode.General.Default.OK;
					} else {
						_Ticket = 0;
						return returnCode;
					}
				} else {
					_Ticket = 0;
					return TorvoLinReturnCode.IpRemoteCom.AVSP.ERROR_NO_FIELD_SELECTOR;
				}
			} catch (Exception) {
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Requests the machine list. The message is just family, ticket and command, with no
		/// parameters and no field-selector record.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode getListMachine(
			uint _MachineID,
			byte _ApplicationID,
			out uint _Ticket) {
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK;
			Object[] aargs = new Object[3];
			byte[] aAVSPBuffer = null;

			uint MonticketValue;

			try {
				aargs[0] = FAMILLE_NUM;
				MonticketValue = (uint)(aargs[1] = m_CAVSP_Parent.GetNextTicket());
				aargs[2] = CMD_GET_LIST_MACHINE_V1;
				if ((returnCode = Encode(false, aargs, out aAVSPBuffer)) ==
				    TorvoLinReturnCode.General.Default.OK) {
					m_CAVSP_Parent.EnqueueData(
						new CIpRemoteCom.CDataBufferOut(
						_MachineID,
						_ApplicationID,
						aAVSPBuffer
						)
						);
					_Ticket = MonticketValue;
					return TorvoLinReturnCode.General.Default.OK;
				} else {
					_Ticket = 0;
					return returnCode;
				}
			} catch (Exception) {
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Same three-element message as getListMachine but with the "next" command code; it is
		/// sent without checking any earlier request.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode getNextListMachine(
			uint _MachineID,
			byte _ApplicationID,
			out uint _Ticket) {
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK;
			Object[] aargs = new Object[3];
			byte[] aAVSPBuffer = null;

			uint MonticketValue;

			try {
				aargs[0] = FAMILLE_NUM;
				MonticketValue = (uint)(aargs[1] = m_CAVSP_Parent.GetNextTicket());
				aargs[2] = CMD_GET_NEXT_LIST_MACHINE_V1;
				if ((returnCode = Encode(false, aargs, out aAVSPBuffer)) ==
				    TorvoLinReturnCode.General.Default.OK) {
					m_CAVSP_Parent.EnqueueData(
						new CIpRemoteCom.CDataBufferOut(
						_MachineID,
						_ApplicationID,
						aAVSPBuffer
						)
						);
					_Ticket = MonticketValue;
					return TorvoLinReturnCode.General.Default.OK;
				} else {
					_Ticket = 0;
					return returnCode;
				}
			} catch (Exception) {
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Sends the stop-notify command with no parameters. Its reply is acknowledged in
		/// DataReceived without decoding a payload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode stopNotifyNet(
			uint _MachineID,
			byte _ApplicationID,
			out uint _Ticket) {
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK;
			Object[] aargs = new Object[3];
			byte[] aAVSPBuffer = null;

			uint MonticketValue;

			try {
				aargs[0] = FAMILLE_NUM;
				MonticketValue = (uint)(aargs[1] = m_CAVSP_Parent.GetNextTicket());
				aargs[2] = CMD_STOP_NOTIFY_NET_V1;
				if ((returnCode = Encode(false, aargs, out aAVSPBuffer)) ==
				    TorvoLinReturnCode.General.Default.OK) {
					m_CAVSP_Parent.EnqueueData(
						new CIpRemoteCom.CDataBufferOut(
						_MachineID,
						_ApplicationID,
						aAVSPBuffer
						)
						);
					_Ticket = MonticketValue;
					return TorvoLinReturnCode.General.Default.OK;
				} else {
					_Ticket = 0;
					return returnCode;
				}
			} catch (Exception) {
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Only network modes 1 and 2 are accepted. For example, 0 or 3 returns BAD_PARAMETER
		/// before any ticket is taken.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode changeNetworkMode(
			uint _MachineID,
			byte _ApplicationID,
			byte _networkMode,
			out uint _Ticket) {
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK;
			Object[] aargs = new Object[4];
			byte[] aAVSPBuffer = null;

			uint MonticketValue;

			try {
				if ((_networkMode == 1) ||
				    (_networkMode == 2)) {
					aargs[0] = FAMILLE_NUM;
					MonticketValue = (uint)(aargs[1] = m_CAVSP_Parent.GetNextTicket());
					aargs[2] = CMD_CHANGE_NETWORK_MODE_V1;
					aargs[3] = _networkMode;

					if ((returnCode = Encode(false, aargs, out aAVSPBuffer)) ==
					    TorvoLinReturnCode.General.Default.OK) {
						m_CAVSP_Parent.EnqueueData(
							new CIpRemoteCom.CDataBufferOut(
							_MachineID,
							_ApplicationID,
							aAVSPBuffer
							)
							);
						_Ticket = MonticketValue;
						return TorvoLinReturnCode.General.Default.OK;
					} else {
						_Ticket = 0;
						return returnCode;
					}
				} else {
					_Ticket = 0;
					return TorvoLinReturnCode.IpRemoteCom.AVSP.BAD_PARAMETER;
				}
			} catch (Exception) {
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Sends a user command string to the destination identified by _multicamDestSerialNum,
		/// padded into a fixed 51-character field.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode sendSDTICmdUser(
			uint _MachineID,
			byte _ApplicationID,
			IpdDataObject.LsmSerialNum _multicamDestSerialNum,
			String _cmdUser,
			out uint _Ticket) {
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK;
			Object[] aargs = new Object[5];
			byte[] aAVSPBuffer = null;

			uint MonticketValue;

			try {
				// A null _cmdUser throws here and ends in the catch as NOT_OK. Strings longer than
				// 51 characters return BAD_PARAMETER.
				if (_cmdUser.Length <= 51) {
					char[] m_charFromString = _cmdUser.ToCharArray();
					// The fixed-width buffer keeps the unused tail as '\0'. For example, "PLAY"
					// fills indexes 0 to 3 and leaves 47 zero characters. A 51-character string
					// fills the buffer with no trailing zero.
					char[] m_charCmdUser = new char[51];
					System.Array.Copy(m_charFromString, 0, m_charCmdUser, 0, m_charFromString.Length);
					aargs[0] = FAMILLE_NUM;
					MonticketValue = (uint)(aargs[1] = m_CAVSP_Parent.GetNextTicket());
					aargs[2] = CMD_SEND_SDTI_CMD_USER_V1;
					// The serial number is passed through as an object; its byte layout is decided
					// by Encode.
					aargs[3] = _multicamDestSerialNum;
					aargs[4] = m_charCmdUser;

					if ((returnCode = Encode(false, aargs, out aAVSPBuffer)) ==
					    TorvoLinReturnCode.General.Default.OK) {
						m_CAVSP_Parent.EnqueueData(
							new CIpRemoteCom.CDataBufferOut(
							_MachineID,
							_ApplicationID,
							aAVSPBuffer
							)
							);
						_Ticket = MonticketValue;
						return TorvoLinReturnCode.General.Default.OK;
					} else {
						_Ticket = 0;
						return returnCode;
					}
				} else {
					_Ticket = 0;
					return TorvoLinReturnCode.IpRemoteCom.AVSP.BAD_PARAMETER;
				}
			} catch (Exception) {
				_Ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
	}
}
