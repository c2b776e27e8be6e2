/*
 * Builds, encodes and queues remote VTR transport commands for one message family, and decodes
 * incoming messages of that family into events. Each public send method forwards to a time-stamp
 * overload. That overload asks a private MakeFrame method for an object array laid out as family,
 * ticket, command byte, an optional time stamp, then the command's own fields. The inherited
 * Encode turns the array into bytes, and the parent CAVSP queues them with the target machine and
 * application IDs, while the ticket taken from the parent is handed back to the caller. On the
 * receive side, DataReceived picks a field schema by command code, decodes with the inherited
 * Decode and raises one of two static events shared by every instance.
 */
using System;
using System.Net.NetworkInformation;
using RenlaNix;
using System.Data.Odbc;
using System.Net.Sockets;
using IpdDataObject;
using CIpRemoteCom;
namespace CAVSP
{
	/// <summary>
	/// Classe Commande
	/// </summary>
	/// <remarks>
	/// class remote de envoi de commande 
	/// </remarks>
	#region IpClientVtrCommand
	[Serializable()]
	public class IpClientVtrCommand : AVSPEncoder
	{
		#region Constantes
		/// <summary>
		/// Family byte written at index 0 of every outgoing frame. All command codes below are
		/// under 128, which keeps bit 7 free for the time-stamp flag that the MakeFrame methods
		/// set; a new code of 128 or more would already have that bit set, so a flagged frame could
		/// not be told from an unflagged one.
		/// </summary>
		public const byte FAMILLE_NUM = 69;
		/// <summary>
		/// Command codes stored at frame index 2 and matched by the switch in DataReceived. Each
		/// value must stay unique, because two case labels with the same constant in that switch
		/// would not compile.
		/// </summary>
		public const byte CMD_PLAY_V1 = 2;
		public const byte CMD_STOP_V1 = 3;
		public const byte CMD_EJECT_V1 = 4;
		public const byte CMD_FAST_FWD_V1 = 5;
		public const byte CMD_REWIND_V1 = 6;
		public const byte CMD_JOG_FWD_V1 = 7;
		public const byte CMD_JOG_REV_V1 = 8;
		public const byte CMD_VAR_FWD_V1 = 9;
		/// <summary>
		/// The codes are not contiguous: 10 to 15, 23 and 26 to 31 are not assigned here, so an
		/// incoming message carrying one of them falls to the default branch of DataReceived.
		/// </summary>
		public const byte CMD_VAR_REV_V1 = 16;
		public const byte CMD_SHUTTLE_FWD_V1 = 17;
		public const byte CMD_SHUTTLE_REV_V1 = 18;
		public const byte CMD_IN_PRESET_V1 = 19;
		public const byte CMD_OUT_PRESET_V1 = 20;
		public const byte CMD_ABORT_V1 = 21;
		public const byte CMD_BATCH_DIGITIZE_V1 = 22;
		public const byte CMD_SET_PRE_ROLL_V1 = 24;
		public const byte CMD_CUE_UP_WITH_DATA_V1 = 25;
		public const byte CMD_AUTO_EDIT_V1 = 32;
		public const byte CMD_SET_RECORDER_V1 = 33;
		public const byte CMD_IN_RESET_V1 = 34;
		public const byte CMD_OUT_RESET_V1 = 35;
		public const byte CMD_LOCK_VTR_V1 = 36;
		public const byte CMD_UNLOCK_VTR_V1 = 37;
		public const byte CMD_RECORD_V1 = 38;
		public const byte CMD_IN_OUT_PRESET_V1 = 39;
		public const byte CMD_CONTINUE_BATCH_DIGITIZE_V1 = 40;
		#endregion

		/// <summary>
		/// Owning CAVSP, also passed to the base encoder; it supplies tickets through GetNextTicket
		/// and takes encoded frames through EnqueueData. If it is null, each MakeFrame call throws
		/// inside its caller's try block, and that send returns NOT_OK with ticket 0.
		/// </summary>
		private CAVSP _parent = null;

		#region constructeur
		/// <summary>
		/// Keeps its own typed reference to the parent so the send methods can call GetNextTicket
		/// and EnqueueData on it.
		/// </summary>
		public IpClientVtrCommand(CAVSP parent) : base(parent)
		{
			_parent = parent;
		}
		#endregion
		#region Gestion des Evenements
		/// <summary>
		/// Single lock shared by the add and remove accessors of both events. It is static like the
		/// events, so subscribers registered through any instance go into the same two invocation
		/// lists; because it is public, other code locking on it also blocks subscription changes.
		/// </summary>
		public static object s_ObjectLock = new object();
		/// <summary>
		/// Raised by DataReceived after a successful decode, with the decoding instance as sender.
		/// The CEventData carries the command code, a CMsgInfo built from the incoming buffer's
		/// header fields, and the decoded arguments in schema order.
		/// </summary>
		public static event EventHandler Event_DataReceived
		{
			add
			{
				lock (s_ObjectLock)
				{
					eEvent_DataReceived += value;
				}
			}
			remove
			{
				lock (s_ObjectLock)
				{
					eEvent_DataReceived -= value;
				}
			}
		}

		/// <summary>
		/// Raised by DataReceived when decoding fails or the command code is unknown; its argument
		/// array then holds only the return code. It can fire only after DataReceived passes its
		/// first check, which needs at least one Event_DataReceived subscriber.
		/// </summary>
		public static event EventHandler Event_DataReceivedError
		{
			add
			{
				lock (s_ObjectLock)
				{
					eEvent_DataReceivedError += value;
				}
			}
			remove
			{
				lock (s_ObjectLock)
				{
					eEvent_DataReceivedError -= value;
				}
			}
		}
		/// <summary>
		/// Backing delegates for the custom accessors above. Only those accessors change them,
		/// under s_ObjectLock, while DataReceived reads them without the lock.
		/// </summary>
		private static event EventHandler eEvent_DataReceived;
		private static event EventHandler eEvent_DataReceivedError;

		/// <summary>
		/// Decodes one incoming buffer of this family and reports it through the static events.
		/// Returns true when there is no Event_DataReceived subscriber, in which case nothing is
		/// decoded and no event of either kind is raised, or when decoding succeeded and the
		/// success event was raised. Returns false otherwise, whether or not an error subscriber
		/// exists.
		/// </summary>
		public bool DataReceived(CDataBufferIn bufferIn)
		{
			// Starts as OK, but every branch of the switch overwrites it with either the Decode
			// result or UNKNOWN_REPLY_TYPE before it is tested.
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] paArguments = null;

			// Early exit when no one listens for successful messages: the buffer is not decoded,
			// and Event_DataReceivedError is not raised even if it has subscribers.
			if (eEvent_DataReceived == null) return (true);

			// Chooses the field schema by command code. Each schema must list the same types in
			// the same order that the matching MakeFrame method writes after the time stamp; for
			// example, the jog, variable and shuttle senders write a byte mask and then a uint
			// speed.
			switch (bufferIn.Commande)
			{
				/////////////////////
				case CMD_PLAY_V1:
				// Commands whose only field is the VTR mask byte share this schema, which matches
				// the MakeFrame methods that store just maskVtr after the header.
				case CMD_STOP_V1:
				case CMD_EJECT_V1:
				case CMD_FAST_FWD_V1:
				case CMD_REWIND_V1:
				case CMD_ABORT_V1:
				case CMD_IN_RESET_V1:
				case CMD_OUT_RESET_V1:
				case CMD_RECORD_V1:
					// The trailing type markers form the schema, and whatever Decode returns in
					// paArguments is passed unchanged to the success event.
					eRet = Decode(0, 0, 0, true, bufferIn, out paArguments,
								   AVSP_byte);// maskVtr 
					break;
				// Speed commands: a mask byte, then an unsigned 32-bit speed, in the order
				// MakeFrame_CMD_JOG_FWD_V1 and its five sibling methods store them.
				case CMD_JOG_FWD_V1:
				case CMD_JOG_REV_V1:
				case CMD_VAR_FWD_V1:
				case CMD_VAR_REV_V1:
				case CMD_SHUTTLE_FWD_V1:
				case CMD_SHUTTLE_REV_V1:
					eRet = Decode(0, 0, 0, true, bufferIn, out paArguments,
								   AVSP_byte,// maskVtr 
								   AVSP_UInt32);// Speed
					break;
				// Time commands carrying one unsigned 32-bit value after the mask. Their senders
				// take it as a uint named tcIn, not as a TimeCode object, so the schema uses
				// AVSP_UInt32 rather than AVSP_TimeCode.
				case CMD_IN_PRESET_V1:
				case CMD_OUT_PRESET_V1:
				case CMD_SET_PRE_ROLL_V1:
				case CMD_CUE_UP_WITH_DATA_V1:
					eRet = Decode(0, 0, 0, true, bufferIn, out paArguments,
						AVSP_byte,// maskVtr 
						AVSP_UInt32);//  tc_in
					break;
				// Lock and unlock carry a signed 32-bit user ID, matching the int userId that
				// their senders place in the frame.
				case CMD_LOCK_VTR_V1:
				case CMD_UNLOCK_VTR_V1:
					eRet = Decode(0, 0, 0, true, bufferIn, out paArguments,
								   AVSP_byte,// maskVtr 
								   AVSP_Int32); // userId
					break;
				// The only command with two time values: in, then out, both unsigned 32-bit, in
				// the order MakeFrame_CMD_IN_OUT_PRESET_V1 writes them.
				case CMD_IN_OUT_PRESET_V1:
					eRet = Decode(0, 0, 0, true, bufferIn, out paArguments,
								   AVSP_byte,// maskVtr 
								   AVSP_UInt32, // Tc_in
				                   AVSP_UInt32); // Tc_out	
					break;
				// Four fields, and the only schema that ends with a second byte; it mirrors the
				// mask, serial, routing and recorder order used by MakeFrame_CMD_SET_RECORDER_V1.
				case CMD_SET_RECORDER_V1:
					eRet = Decode(0, 0, 0, true, bufferIn, out paArguments,
								   AVSP_byte,// maskVtr
								   AVSP_UInt32, // Serial number
								   AVSP_UInt32, // Routing Number
                                   AVSP_byte); // Recorder Number
					break;
				// Batch digitize and auto edit share a schema whose last field is a TimeCode
				// marker rather than a plain UInt32, matching the TimeCode object their senders
				// store in the frame after the int job ID.
				case CMD_BATCH_DIGITIZE_V1: 
				case CMD_AUTO_EDIT_V1:
					eRet = Decode(0, 0, 0, true, bufferIn, out paArguments,
								   AVSP_byte,// maskVtr 
								   AVSP_Int32, // Job Id
								   AVSP_TimeCode); // Tc In
					break;
				// Continue batch digitize carries only the mask, unlike batch digitize, which also
				// needs a job ID and a time code.
				case CMD_CONTINUE_BATCH_DIGITIZE_V1:
					eRet = Decode(0, 0, 0, true, bufferIn, out paArguments,
								   AVSP_byte);// maskVtr 
					break;
				// Any other code, including the unassigned gaps between the constants, is reported
				// as UNKNOWN_REPLY_TYPE through the error event, and DataReceived returns false.
				default:
					eRet = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
					break;
			}
			// Copying the delegate to a local before the null check makes the check and the call
			// use the same list, so a subscriber removed on another thread between the two cannot
			// lead to a call on null.
			EventHandler handlerDataReceived = eEvent_DataReceived;
			if ((handlerDataReceived != null) && (eRet == TorvoLinReturnCode.General.Default.OK))
			{
				// The CMsgInfo copies the machine ID, application ID, time-stamp flag, time-stamp
				// value and ticket from the incoming buffer, and the command code is passed as
				// received.
				handlerDataReceived(this, new CEventData(bufferIn.Commande, new CMsgInfo(bufferIn.MachineID, bufferIn.ApplicationID, bufferIn.HasTimeStamp, bufferIn.TimeStampValue, bufferIn.Ticket), paArguments));
				return (true);
			}

			// Reached on any decode failure, on an unknown command, or when the success handler
			// became null after the first check. The error handler is copied to a local for the
			// same reason as the success handler.
			EventHandler handlerDataReceivedError = eEvent_DataReceivedError;
			if (handlerDataReceivedError != null)
			{
				// The decoded arguments are discarded and replaced with a one-element array
				// holding the return code, so error subscribers read the failure reason from the
				// first argument.
				paArguments = new object[1];
				paArguments[0] = eRet;
				handlerDataReceivedError(this, new CEventData(bufferIn.Commande, new CMsgInfo(bufferIn.MachineID, bufferIn.ApplicationID, bufferIn.HasTimeStamp, bufferIn.TimeStampValue, bufferIn.Ticket), paArguments));
			}

			// False is returned even when there is no error subscriber, so a caller can tell a
			// failed decode from a message that was skipped for lack of listeners.
			return (false);
		}
		#endregion
		#region Envoi de commande distant
		#region CMD_JOG_FWD_V1
		/// <summary>
		/// Sends without a time stamp by passing null, which keeps the command byte at 7 and the
		/// frame at five objects.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode JogFwd(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			uint speed,
			out uint ticket)
		{
			return (JogFwd(machineID, applicationID, null, maskVtr, speed, out ticket));
		}
		/// <summary>
		/// Builds, encodes and queues one jog-forward command. On success it returns OK and sets
		/// ticket to the value the parent handed out for this frame. If Encode fails, it returns
		/// Encode's own code; if anything throws, it returns NOT_OK; in both failure cases ticket
		/// is 0.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode JogFwd(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			uint speed,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// The frame is built first because Encode needs the finished array. The ticket is
				// drawn from the parent inside this call, so it is used up even when Encode later
				// fails.
				MakeFrame_CMD_JOG_FWD_V1(out vObjects, _TimeStamp, maskVtr, speed);
				// A non-OK result from Encode is passed straight back to the caller rather than
				// mapped to NOT_OK.
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// The encoded bytes are queued on the parent with the target machine and
				// application IDs; this method returns right after queuing and does not wait for
				// the bytes to be sent.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				// Index 1 holds the ticket in both frame layouts, because the time stamp only
				// shifts the fields from index 3 onward.
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Lays out a jog-forward frame. Without a time stamp the frame is [69, ticket, 7, mask,
		/// speed], five objects; with one it is [69, ticket, 135, timeStamp, mask, speed], six
		/// objects, since 7 | 128 = 135.
		/// </summary>
		private void MakeFrame_CMD_JOG_FWD_V1(out object[] objects,
											  TimeStamp _TimeStamp,
											  byte maskVtr,
											  uint speed)
		{
			objects = null;

			// offsetField is 0 in both branches. It changes only after the time stamp is stored,
			// which moves the remaining fields one slot to the right.
			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[6];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[5];
				offsetField = 0; // on a pas de timeStamp
			}


			// Values are stored boxed with their declared types (byte for the constants and mask,
			// uint for speed), and Encode receives them in index order.
			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_JOG_FWD_V1;

			if (_TimeStamp != null)
			{
				// objects[2] holds a boxed byte, so the unboxing cast succeeds. OR with 128 yields
				// an int, and Convert.ToByte turns it back into a byte so the slot keeps its type:
				// 7 becomes 135.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				// From here on offsetField is 1, so mask and speed land at indices 4 and 5 instead
				// of 3 and 4.
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
			objects[offsetField + 4] = speed;
		}
		#endregion CMD_JOG_FWD_V1
		#region CMD_JOG_REV_V1
		/// <summary>
		/// Jog reverse without a time stamp; the command byte stays 8.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode JogRev(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			uint speed,
			out uint ticket)
		{
			return (JogRev(machineID, applicationID, null, maskVtr, speed, out ticket));
		}
		/// <summary>
		/// Same flow as the time-stamped JogFwd: frame, encode, queue, then return the frame's
		/// ticket. Ticket is 0 on an Encode failure or on an exception.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode JogRev(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,	
			uint speed,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// The jog-reverse frame draws a fresh ticket from the parent each time, so two
				// calls never reuse the frame built by an earlier one.
				MakeFrame_CMD_JOG_REV_V1(out vObjects, _TimeStamp, maskVtr, speed);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Nothing is queued when Encode fails, because the early return above comes first.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				// The ticket is read back from the frame rather than fetched again, because a
				// second GetNextTicket call would give a different value from the one that was
				// encoded.
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Jog-reverse frame: [69, ticket, 8, mask, speed] without a time stamp, or [69, ticket,
		/// 136, timeStamp, mask, speed] with one.
		/// </summary>
		private void MakeFrame_CMD_JOG_REV_V1(out object[] objects,
											  TimeStamp _TimeStamp,
											  byte maskVtr,
											  uint speed)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[6];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[5];
				offsetField = 0; // on a pas de timeStamp
			}


			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_JOG_REV_V1;

			if (_TimeStamp != null)
			{
				// 8 | 128 = 136 marks the frame as carrying a time stamp at index 3.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			// Without a time stamp these writes go to indices 3 and 4, filling all five slots;
			// with one they go to 4 and 5, filling all six.
			objects[offsetField + 3] = maskVtr;
			objects[offsetField + 4] = speed;
		}
		#endregion CMD_JOG_REV_V1
		#region CMD_SHUTTLE_FWD_V1
		/// <summary>
		/// Shuttle forward without a time stamp; the command byte stays 17.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ShuttleFwd(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			uint speed,
			out uint ticket)
		{
			return (ShuttleFwd(machineID, applicationID, null, maskVtr, speed, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues a shuttle-forward command; the return code and ticket follow
		/// the same rules as the other time-stamped senders.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ShuttleFwd(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			uint speed,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// The speed is stored as a uint, matching the AVSP_UInt32 marker in the
				// shuttle-forward decode schema.
				MakeFrame_CMD_SHUTTLE_FWD_V1(out vObjects, _TimeStamp, maskVtr, speed);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// The parent receives the finished byte buffer; the object array stays local and
				// is read again only for its ticket.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Shuttle-forward frame: five objects with command byte 17, or six with command byte 145
		/// when a time stamp is present.
		/// </summary>
		private void MakeFrame_CMD_SHUTTLE_FWD_V1(out object[] objects,
											  TimeStamp _TimeStamp,
											  byte maskVtr,
											  uint speed)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[6];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[5];
				offsetField = 0; // on a pas de timeStamp
			}


			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_SHUTTLE_FWD_V1;

			if (_TimeStamp != null)
			{
				// 17 is binary 10001; setting bit 7 gives 10010001, which is 145.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			// The mask always follows the header and any time stamp, and the speed always comes
			// last.
			objects[offsetField + 3] = maskVtr;
			objects[offsetField + 4] = speed;
		}
		#endregion CMD_SHUTTLE_FWD_V1
		#region CMD_SHUTTLE_REV_V1
		/// <summary>
		/// Shuttle reverse without a time stamp; the command byte stays 18.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ShuttleRev(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			uint speed,
			out uint ticket)
		{
			return (ShuttleRev(machineID, applicationID, null, maskVtr, speed, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues a shuttle-reverse command, returning OK with the frame's
		/// ticket or a failure code with ticket 0.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ShuttleRev(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			uint speed,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// Building the frame consumes a ticket from the parent before Encode can fail.
				MakeFrame_CMD_SHUTTLE_REV_V1(out vObjects, _TimeStamp, maskVtr, speed);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued only after a successful Encode.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Shuttle-reverse frame: [69, ticket, 18, mask, speed], or [69, ticket, 146, timeStamp,
		/// mask, speed] with a time stamp.
		/// </summary>
		private void MakeFrame_CMD_SHUTTLE_REV_V1(out object[] objects,
											  TimeStamp _TimeStamp,
											  byte maskVtr,
											  uint speed)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[6];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[5];
				offsetField = 0; // on a pas de timeStamp
			}


			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_SHUTTLE_REV_V1;

			if (_TimeStamp != null)
			{
				// 18 | 128 = 146.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
			objects[offsetField + 4] = speed;
		}
		#endregion CMD_SHUTTLE_REV_V1
		#region CMD_VAR_FWD_V1
		/// <summary>
		/// Variable-speed forward without a time stamp; the command byte stays 9.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode VarFwd(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			uint speed,
			out uint ticket)
		{
			return (VarFwd(machineID, applicationID, null, maskVtr, speed, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues a variable-forward command; the speed travels as an unsigned
		/// 32-bit value.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode VarFwd(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			uint speed,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// Builds the frame with a ticket from the parent, then encodes it below.
				MakeFrame_CMD_VAR_FWD_V1(out vObjects, _TimeStamp, maskVtr, speed);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// The target machine and application IDs travel with the queued buffer, not inside
				// the encoded frame objects.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Variable-forward frame with command byte 9, or 137 when time-stamped; five or six
		/// objects respectively.
		/// </summary>
		private void MakeFrame_CMD_VAR_FWD_V1(out object[] objects,
											  TimeStamp _TimeStamp,
											  byte maskVtr,
											  uint speed)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[6];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[5];
				offsetField = 0; // on a pas de timeStamp
			}


			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_VAR_FWD_V1;

			if (_TimeStamp != null)
			{
				// 9 | 128 = 137.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
			objects[offsetField + 4] = speed;
		}
		#endregion CMD_VAR_FWD_V1
		#region CMD_VAR_REV_V1
		/// <summary>
		/// Variable-speed reverse without a time stamp; the command byte stays 16.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode VarRev(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			uint speed,
			out uint ticket)
		{
			return VarRev(machineID, applicationID, null, maskVtr, speed, out ticket);
		}
		/// <summary>
		/// Frames, encodes and queues a variable-reverse command; failure returns carry ticket 0.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode VarRev(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,	
			uint speed,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// The ticket drawn while building this frame is the one returned on success.
				MakeFrame_CMD_VAR_REV_V1(out vObjects, _TimeStamp, maskVtr, speed);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued only after Encode has returned OK.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Variable-reverse frame with command byte 16, or 144 when time-stamped.
		/// </summary>
		private void MakeFrame_CMD_VAR_REV_V1(out object[] objects,
											  TimeStamp _TimeStamp,
											  byte maskVtr,
											  uint speed)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[6];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[5];
				offsetField = 0; // on a pas de timeStamp
			}


			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_VAR_REV_V1;

			if (_TimeStamp != null)
			{
				// 16 is binary 10000, and adding bit 7 gives 10010000, which is 144.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
			objects[offsetField + 4] = speed;
		}
		#endregion CMD_VAR_REV_V1
		#region CMD_PLAY_V1
		/// <summary>
		/// Play without a time stamp; the command byte stays 2 and the frame has four objects.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Play(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			out uint ticket)
		{
			return (Play(machineID, applicationID, null, maskVtr, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues a play command with only the VTR mask as payload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Play(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// The play frame has no fields beyond the mask, so only the time stamp changes its
				// length.
				MakeFrame_CMD_PLAY_V1(out vObjects, _TimeStamp, maskVtr);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// The encoded play frame is handed to the parent queue with its routing IDs.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Play frame: [69, ticket, 2, mask] without a time stamp, or [69, ticket, 130, timeStamp,
		/// mask] with one.
		/// </summary>
		private void MakeFrame_CMD_PLAY_V1(out object[] objects,
											TimeStamp _TimeStamp,
											byte maskVtr)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[5];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[4];
				offsetField = 0; // on a pas de timeStamp
				
			}

			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_PLAY_V1;

			if (_TimeStamp != null)
			{
				// 2 | 128 = 130.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			// The mask is the last slot: index 3 without a time stamp, index 4 with one.
			objects[offsetField + 3] = maskVtr;
		}
		#endregion CMD_PLAY_V1
		#region CMD_STOP_V1
		/// <summary>
		/// Stop without a time stamp; the command byte stays 3.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Stop(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			out uint ticket)
		{
			return (Stop(machineID, applicationID, null, maskVtr, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues a stop command; the payload is only the VTR mask.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Stop(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// A ticket is taken from the parent during framing even if encoding then fails.
				MakeFrame_CMD_STOP_V1(out vObjects, _TimeStamp, maskVtr);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued only on a successful Encode.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Stop frame: four objects with command byte 3, or five objects with 131 when
		/// time-stamped.
		/// </summary>
		private void MakeFrame_CMD_STOP_V1(out object[] objects,
											TimeStamp _TimeStamp,
											byte maskVtr)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[5];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[4];
				offsetField = 0; // on a pas de timeStamp
				
			}

			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_STOP_V1;

			if (_TimeStamp != null)
			{
				// 3 | 128 = 131.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
		}
		#endregion CMD_STOP_V1
		#region CMD_REWIND_V1
		/// <summary>
		/// Rewind without a time stamp; the command byte stays 6.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Rewind(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			out uint ticket)
		{
			return (Rewind(machineID, applicationID, null, maskVtr, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues a rewind command with only the VTR mask as payload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Rewind(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// Framing draws the ticket later returned to the caller.
				MakeFrame_CMD_REWIND_V1(out vObjects, _TimeStamp, maskVtr);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued on the parent only after Encode succeeds.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Rewind frame: command byte 6, or 134 when time-stamped; four or five objects.
		/// </summary>
		private void MakeFrame_CMD_REWIND_V1(out object[] objects,
											TimeStamp _TimeStamp,
											byte maskVtr)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[5];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[4];
				offsetField = 0; // on a pas de timeStamp
				
			}

			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_REWIND_V1;

			if (_TimeStamp != null)
			{
				// 6 | 128 = 134.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
		}
		#endregion CMD_REWIND_V1
		#region CMD_FAST_FWD_V1
		/// <summary>
		/// Fast forward without a time stamp; the command byte stays 5.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode FastFwd(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			out uint ticket)
		{
			return (FastFwd(machineID, applicationID, null, maskVtr, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues a fast-forward command with only the VTR mask as payload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode FastFwd(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// The fast-forward frame takes its ticket from the parent here.
				MakeFrame_CMD_FAST_FWD_V1(out vObjects, _TimeStamp, maskVtr);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued on the parent only after Encode succeeds.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Fast-forward frame: command byte 5, or 133 when time-stamped; four or five objects.
		/// </summary>
		private void MakeFrame_CMD_FAST_FWD_V1(out object[] objects,
											TimeStamp _TimeStamp,
											byte maskVtr)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[5];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[4];
				offsetField = 0; // on a pas de timeStamp
				
			}

			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_FAST_FWD_V1;

			if (_TimeStamp != null)
			{
				// 5 | 128 = 133.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
		}
		#endregion CMD_FAST_FWD_V1
		#region CMD_EJECT_V1
		/// <summary>
		/// Eject without a time stamp; the command byte stays 4.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Eject(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			out uint ticket)
		{
			return (Eject(machineID, applicationID, null, maskVtr, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues an eject command with only the VTR mask as payload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Eject(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// The eject frame takes a fresh ticket from the parent here.
				MakeFrame_CMD_EJECT_V1(out vObjects, _TimeStamp, maskVtr);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued on the parent only after Encode succeeds.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Eject frame: command byte 4, or 132 when time-stamped; four or five objects.
		/// </summary>
		private void MakeFrame_CMD_EJECT_V1(out object[] objects,
											TimeStamp _TimeStamp,
											byte maskVtr)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[5];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[4];
				offsetField = 0; // on a pas de timeStamp
				
			}

			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_EJECT_V1;

			if (_TimeStamp != null)
			{
				// 4 | 128 = 132.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
		}
		#endregion CMD_EJECT_V1
		#region CMD_IN_PRESET_V1
		/// <summary>
		/// In preset without a time stamp; tcIn is a plain uint, not a TimeCode.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InPreset(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			uint tcIn,
			out uint ticket)
		{
			return (InPreset(machineID, applicationID, null, maskVtr, tcIn, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues an in-preset command carrying the mask and one unsigned
		/// 32-bit time value.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InPreset(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			uint tcIn,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// The frame stores tcIn as a boxed uint, matching the AVSP_UInt32 entry in the
				// in-preset decode schema.
				MakeFrame_CMD_IN_PRESET_V1(out vObjects, _TimeStamp, maskVtr, tcIn);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued on the parent only after Encode succeeds.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// In-preset frame: [69, ticket, 19, mask, tcIn], or [69, ticket, 147, timeStamp, mask,
		/// tcIn] with a time stamp.
		/// </summary>
		private void MakeFrame_CMD_IN_PRESET_V1(out object[] objects,
												TimeStamp _TimeStamp,
												byte maskVtr,
												uint tcIn)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[6];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[5];
				offsetField = 0; // on a pas de timeStamp
			}

			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_IN_PRESET_V1;

			if (_TimeStamp != null)
			{
				// 19 | 128 = 147.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
			// tcIn sits at index 4 without a time stamp and at index 5 with one.
			objects[offsetField + 4] = tcIn;
		}
		#endregion CMD_IN_PRESET_V1
		#region CMD_OUT_PRESET_V1
		/// <summary>
		/// Out preset without a time stamp; the time value is still passed through a parameter
		/// named tcIn.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OutPreset(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			uint tcIn,
			out uint ticket)
		{
			return (OutPreset(machineID, applicationID, null, maskVtr, tcIn, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues an out-preset command with the mask and one uint time value
		/// taken from tcIn.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OutPreset(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			uint tcIn,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// The value passed as tcIn becomes the second payload field of the out-preset
				// frame.
				MakeFrame_CMD_OUT_PRESET_V1(out vObjects, _TimeStamp, maskVtr, tcIn);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued on the parent only after Encode succeeds.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Out-preset frame: command byte 20, or 148 when time-stamped; five or six objects.
		/// </summary>
		private void MakeFrame_CMD_OUT_PRESET_V1(out object[] objects,
												TimeStamp _TimeStamp,
												byte maskVtr,
												uint tcIn)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[6];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[5];
				offsetField = 0; // on a pas de timeStamp
			}

			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_OUT_PRESET_V1;

			if (_TimeStamp != null)
			{
				// 20 | 128 = 148.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
			objects[offsetField + 4] = tcIn;
		}
		#endregion CMD_OUT_PRESET_V1
		#region CMD_IN_OUT_PRESET_V1
		/// <summary>
		/// In/out preset without a time stamp; tcIn and tcOut are both plain uints.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InOutPreset(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			uint tcIn,
			uint tcOut,
			out uint ticket)
		{
			return (InOutPreset(machineID, applicationID, null, maskVtr, tcIn, tcOut, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues a command that sets both the in and out points in one frame.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InOutPreset(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			uint tcIn,
			uint tcOut,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// tcIn and tcOut are written in that order, matching the two AVSP_UInt32 entries
				// in the receive schema.
				MakeFrame_CMD_IN_OUT_PRESET_V1(out vObjects, _TimeStamp, maskVtr, tcIn, tcOut);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued on the parent only after Encode succeeds.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// In/out-preset frame: [69, ticket, 39, mask, tcIn, tcOut] in six objects, or seven with
		/// the time stamp and command byte 167.
		/// </summary>
		private void MakeFrame_CMD_IN_OUT_PRESET_V1(out object[] objects,
													TimeStamp _TimeStamp,
													byte maskVtr,
													uint tcIn,
													uint tcOut)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[7];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[6];
				offsetField = 0; // on a pas de timeStamp
			}

			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_IN_OUT_PRESET_V1;

			if (_TimeStamp != null)
			{
				// 39 | 128 = 167.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
			objects[offsetField + 4] = tcIn;
			// The last slot is index 5 without a time stamp and index 6 with one, which fills the
			// array in both cases.
			objects[offsetField + 5] = tcOut;
		}
		#endregion CMD_IN_OUT_PRESET_V1
		#region CMD_ABORT_V1
		/// <summary>
		/// Abort without a time stamp; the command byte stays 21.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Abort(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			out uint ticket)
		{
			return (Abort(machineID, applicationID, null, maskVtr, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues an abort command with only the VTR mask as payload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Abort(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// Even an abort consumes a ticket from the parent during framing.
				MakeFrame_CMD_ABORT_V1(out vObjects, _TimeStamp, maskVtr);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued on the parent only after Encode succeeds.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Abort frame: command byte 21, or 149 when time-stamped; four or five objects.
		/// </summary>
		private void MakeFrame_CMD_ABORT_V1(out object[] objects,
											TimeStamp _TimeStamp,
											byte maskVtr)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[5];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[4];
				offsetField = 0; // on a pas de timeStamp
				
			}

			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_ABORT_V1;

			if (_TimeStamp != null)
			{
				// 21 | 128 = 149.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
		}
		#endregion CMD_ABORT_V1
		#region CMD_BATCH_DIGITIZE_V1		
		/// <summary>
		/// Batch digitize without a time stamp. Here tcIn is a TimeCode object, unlike the uint
		/// tcIn of the preset commands.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BatchDigitize(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			int jobId,
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tcIn,
			out uint ticket)
		{
			return (BatchDigitize(machineID, applicationID, null, maskVtr, jobId, tcIn, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues a batch-digitize command carrying the mask, an int job ID and
		/// a TimeCode.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BatchDigitize(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			int jobId,
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tcIn,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// The TimeCode object is placed in the frame as-is, so Encode must handle that
				// type, just as the receive schema uses AVSP_TimeCode.
				MakeFrame_CMD_BATCH_DIGITIZE_V1(out vObjects, _TimeStamp, maskVtr, jobId, tcIn);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued on the parent only after Encode succeeds.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Batch-digitize frame: [69, ticket, 22, mask, jobId, tcIn] in six objects, or seven with
		/// the time stamp and command byte 150.
		/// </summary>
		private void MakeFrame_CMD_BATCH_DIGITIZE_V1(out object[] objects,
													 TimeStamp _TimeStamp,
													 byte maskVtr,
													 int jobId,
													 TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tcIn)
		{
			objects = null;
			
			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[7];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[6];
				offsetField = 0; // on a pas de timeStamp
			}

			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_BATCH_DIGITIZE_V1;

			if (_TimeStamp != null)
			{
				// 22 | 128 = 150.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
			objects[offsetField + 4] = jobId;
			// The TimeCode is always the final field; its index is 5 or 6 depending on the time
			// stamp.
			objects[offsetField + 5] = tcIn;
		}
		#endregion CMD_BATCH_DIGITIZE_V1
		#region CMD_CONTINUE_BATCH_DIGITIZE_V1		
		/// <summary>
		/// Continue batch digitize without a time stamp; the command byte stays 40.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ContinueBatchDigitize(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			out uint ticket)
		{
			return (ContinueBatchDigitize(machineID, applicationID, null, maskVtr, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues a continue-batch-digitize command, whose only payload is the
		/// VTR mask.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ContinueBatchDigitize(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// No job ID or time code is sent here, unlike BatchDigitize.
				MakeFrame_CMD_CONTINUE_BATCH_DIGITIZE_V1(out vObjects, _TimeStamp, maskVtr);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued on the parent only after Encode succeeds.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Continue-batch-digitize frame: command byte 40, or 168 when time-stamped; four or five
		/// objects.
		/// </summary>
		private void MakeFrame_CMD_CONTINUE_BATCH_DIGITIZE_V1(	out object[] objects,
												TimeStamp _TimeStamp,
												byte maskVtr)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[5];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[4];
				offsetField = 0; // on a pas de timeStamp
				
			}

			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_CONTINUE_BATCH_DIGITIZE_V1;

			if (_TimeStamp != null)
			{
				// 40 is binary 101000; adding bit 7 gives 10101000, which is 168.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
		}
		#endregion CMD_CONTINUE_BATCH_DIGITIZE_V1
		#region CMD_AUTO_EDIT_V1
		/// <summary>
		/// Auto edit without a time stamp; it takes the same job ID and TimeCode pair as
		/// BatchDigitize.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AutoEdit(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			int jobId,
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tcIn,
			out uint ticket)
		{
			return (AutoEdit(machineID, applicationID, null, maskVtr, jobId, tcIn, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues an auto-edit command with the same payload shape as batch
		/// digitize but command code 32.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AutoEdit(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			int jobId,
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tcIn,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// The frame carries the mask, the int job ID and the TimeCode object in that
				// order.
				MakeFrame_CMD_AUTO_EDIT_V1(out vObjects, _TimeStamp, maskVtr, jobId, tcIn);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued on the parent only after Encode succeeds.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Auto-edit frame: command byte 32, or 160 when time-stamped; six or seven objects.
		/// </summary>
		private void MakeFrame_CMD_AUTO_EDIT_V1(out object[] objects,
													 TimeStamp _TimeStamp,
													 byte maskVtr,
													 int jobId,
													 TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tcIn)
		{
			objects = null;
			
			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[7];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[6];
				offsetField = 0; // on a pas de timeStamp
			}

			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_AUTO_EDIT_V1;

			if (_TimeStamp != null)
			{
				// 32 | 128 = 160.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
			objects[offsetField + 4] = jobId;
			objects[offsetField + 5] = tcIn;
		}
		#endregion CMD_AUTO_EDIT_V1
		#region CMD_SET_RECORDER_V1		
		/// <summary>
		/// Set recorder without a time stamp; serial and routing numbers are uints and the recorder
		/// number is a byte.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetRecorder(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			uint serialNumber,
			uint routingNumber,
			byte recorderNumber,
			out uint ticket)
		{
			// The null time stamp selects the layout without the flag bit, keeping command byte
			// 33.
			return (SetRecorder(machineID, applicationID, null, maskVtr, serialNumber, routingNumber, recorderNumber, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues a set-recorder command carrying four payload fields, the most
		/// of any command here.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetRecorder(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,	
			uint serialNumber,
			uint routingNumber,
			byte recorderNumber,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// Field order is mask, serial, routing, recorder, matching the four-entry receive
				// schema for this code.
				MakeFrame_CMD_SET_RECORDER_V1(out vObjects, _TimeStamp, maskVtr, serialNumber, routingNumber, recorderNumber);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued on the parent only after Encode succeeds.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Set-recorder frame: family, ticket, command byte 33 (161 with a time stamp), an optional
		/// time stamp, then mask, serialNumber, routingNumber and recorderNumber.
		/// </summary>
		private void MakeFrame_CMD_SET_RECORDER_V1(out object[] objects,
													TimeStamp _TimeStamp,
													byte maskVtr,
													uint serialNumber,
													uint routingNumber,
													byte recorderNumber)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				// Eight slots are allocated whether or not a time stamp is given; with a time
				// stamp, indices 0 through 7 are all written.
				objects = new object[8];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[8];
				offsetField = 0; // on a pas de timeStamp
			}


			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_SET_RECORDER_V1;

			if (_TimeStamp != null)
			{
				// 33 | 128 = 161.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
			objects[offsetField + 4] = serialNumber;
			objects[offsetField + 5] = routingNumber;
			// recorderNumber stays a boxed byte, matching the trailing AVSP_byte entry in the
			// receive schema.
			objects[offsetField + 6] = recorderNumber;
		}
		#endregion CMD_SET_RECORDER_V1
		#region CMD_IN_RESET_V1
		/// <summary>
		/// In reset without a time stamp; the command byte stays 34.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InReset(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			out uint ticket)
		{
			return (InReset(machineID, applicationID, null, maskVtr, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues an in-reset command with only the VTR mask as payload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InReset(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// The in-reset frame takes a fresh ticket from the parent here.
				MakeFrame_CMD_IN_RESET_V1(out vObjects, _TimeStamp, maskVtr);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued on the parent only after Encode succeeds.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// In-reset frame: command byte 34, or 162 when time-stamped; four or five objects.
		/// </summary>
		private void MakeFrame_CMD_IN_RESET_V1(out object[] objects,
											TimeStamp _TimeStamp,
											byte maskVtr)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[5];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[4];
				offsetField = 0; // on a pas de timeStamp
				
			}

			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_IN_RESET_V1;

			if (_TimeStamp != null)
			{
				// 34 | 128 = 162.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
		}
		#endregion CMD_IN_RESET_V1
		#region CMD_OUT_RESET_V1
		/// <summary>
		/// Out reset without a time stamp; the command byte stays 35.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OutReset(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			out uint ticket)
		{
			return (OutReset(machineID, applicationID, null, maskVtr, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues an out-reset command with only the VTR mask as payload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OutReset(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// The out-reset frame takes a fresh ticket from the parent here.
				MakeFrame_CMD_OUT_RESET_V1(out vObjects, _TimeStamp, maskVtr);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued on the parent only after Encode succeeds.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Out-reset frame: command byte 35, or 163 when time-stamped; four or five objects.
		/// </summary>
		private void MakeFrame_CMD_OUT_RESET_V1(out object[] objects,
											TimeStamp _TimeStamp,
											byte maskVtr)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[5];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[4];
				offsetField = 0; // on a pas de timeStamp
				
			}

			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_OUT_RESET_V1;

			if (_TimeStamp != null)
			{
				// 35 | 128 = 163.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
		}
		#endregion CMD_OUT_RESET_V1
		#region CMD_RECORD_V1
		/// <summary>
		/// Record without a time stamp; the command byte stays 38.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Record(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			out uint ticket)
		{
			return (Record(machineID, applicationID, null, maskVtr, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues a record command with only the VTR mask as payload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Record(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// The record frame takes a fresh ticket from the parent here.
				MakeFrame_CMD_RECORD_V1(out vObjects, _TimeStamp, maskVtr);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued on the parent only after Encode succeeds.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Record frame: command byte 38, or 166 when time-stamped; four or five objects.
		/// </summary>
		private void MakeFrame_CMD_RECORD_V1(out object[] objects,
											TimeStamp _TimeStamp,
											byte maskVtr)
		{
			objects = null;
			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[5];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[4];
				offsetField = 0; // on a pas de timeStamp
				
			}

			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_RECORD_V1;

			if (_TimeStamp != null)
			{
				// 38 | 128 = 166.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
		}
		#endregion CMD_RECORD_V1
		#region CMD_SET_PRE_ROLL_V1
		/// <summary>
		/// Set pre-roll without a time stamp; the value travels as the uint tcIn.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetPreRoll(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			uint tcIn,
			out uint ticket)
		{
			return (SetPreRoll(machineID, applicationID, null, maskVtr, tcIn, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues a set-pre-roll command with the mask and one unsigned 32-bit
		/// value.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetPreRoll(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			uint tcIn,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// tcIn is stored as a boxed uint, matching the AVSP_UInt32 entry in the shared
				// time-command schema.
				MakeFrame_CMD_SET_PRE_ROLL_V1(out vObjects, _TimeStamp, maskVtr, tcIn);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued on the parent only after Encode succeeds.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Set-pre-roll frame: command byte 24, or 152 when time-stamped; five or six objects.
		/// </summary>
		private void MakeFrame_CMD_SET_PRE_ROLL_V1(out object[] objects,
												TimeStamp _TimeStamp,
												byte maskVtr,
												uint tcIn)
		{
			objects = null;
			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[6];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[5];
				offsetField = 0; // on a pas de timeStamp
			}

			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_SET_PRE_ROLL_V1;

			if (_TimeStamp != null)
			{
				// 24 | 128 = 152.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
			objects[offsetField + 4] = tcIn;
		}
		#endregion CMD_SET_PRE_ROLL_V1
		#region CMD_CUE_UP_WITH_DATA_V1
		/// <summary>
		/// Cue up with data without a time stamp; the cue point is the uint tcIn.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CueUpWithData(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			uint tcIn,
			out uint ticket)
		{
			return (CueUpWithData(machineID, applicationID, null, maskVtr, tcIn, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues a cue-up command with the mask and one unsigned 32-bit time
		/// value.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CueUpWithData(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			uint tcIn,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// The frame holds the mask and tcIn after the header, in the same shape as the
				// preset and pre-roll frames.
				MakeFrame_CMD_CUE_UP_WITH_DATA_V1(out vObjects, _TimeStamp, maskVtr, tcIn);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued on the parent only after Encode succeeds.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Cue-up frame: command byte 25, or 153 when time-stamped; five or six objects.
		/// </summary>
		private void MakeFrame_CMD_CUE_UP_WITH_DATA_V1(out object[] objects,
												TimeStamp _TimeStamp,
												byte maskVtr,
												uint tcIn)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[6];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[5];
				offsetField = 0; // on a pas de timeStamp
			}

			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_CUE_UP_WITH_DATA_V1;

			if (_TimeStamp != null)
			{
				// 25 | 128 = 153.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
			objects[offsetField + 4] = tcIn;
		}
		#endregion CMD_CUE_UP_WITH_DATA_V1
		#region CMD_LOCK_VTR_V1
		/// <summary>
		/// Lock VTR without a time stamp; userId is a signed int.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LockVtr(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			int userId,
			out uint ticket)
		{
			return (LockVtr(machineID, applicationID, null, maskVtr, userId, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues a lock command carrying the mask and the user ID.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LockVtr(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			int userId,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// userId is stored as a boxed int, so it matches the AVSP_Int32 entry in the lock
				// schema rather than the UInt32 used for speeds and times.
				MakeFrame_CMD_LOCK_VTR_V1(out vObjects, _TimeStamp, maskVtr, userId);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued on the parent only after Encode succeeds.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Lock frame: [69, ticket, 36, mask, userId], or [69, ticket, 164, timeStamp, mask,
		/// userId] with a time stamp.
		/// </summary>
		private void MakeFrame_CMD_LOCK_VTR_V1(out object[] objects,
												TimeStamp _TimeStamp,
												byte maskVtr,
												int userId)
		{
			objects = null;
			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[6];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[5];
				offsetField = 0; // on a pas de timeStamp
			}

			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_LOCK_VTR_V1;

			if (_TimeStamp != null)
			{
				// 36 | 128 = 164.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
			objects[offsetField + 4] = userId;
		}
		#endregion CMD_LOCK_VTR_V1
		#region CMD_UNLOCK_VTR_V1
		/// <summary>
		/// Unlock VTR without a time stamp; userId is a signed int.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UnlockVtr(
			uint machineID,
			byte applicationID,
			byte maskVtr,
			int userId,
			out uint ticket)
		{
			return (UnlockVtr(machineID, applicationID, null, maskVtr, userId, out ticket));
		}
		/// <summary>
		/// Frames, encodes and queues an unlock command with the same payload shape as LockVtr but
		/// command code 37.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UnlockVtr(
			uint machineID,
			byte applicationID, TimeStamp _TimeStamp,
			byte maskVtr,
			int userId,
			out uint ticket)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
			object[] vObjects = null;
			byte[] vBufferEnCoded = null;

			try
			{
				// The mask and user ID are written in the same order as for the lock command.
				MakeFrame_CMD_UNLOCK_VTR_V1(out vObjects, _TimeStamp, maskVtr, userId);
				if ((eRet = Encode(false, vObjects, out vBufferEnCoded)) != TorvoLinReturnCode.General.Default.OK)
				{
					ticket = 0;
					return eRet;
				}

				// Queued on the parent only after Encode succeeds.
				_parent.EnqueueData(new CDataBufferOut(machineID, applicationID, vBufferEnCoded));
				ticket = (uint)vObjects[1];
				return TorvoLinReturnCode.General.Default.OK;

			}
			catch (System.Exception)
			{
				ticket = 0;
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Unlock frame: command byte 37, or 165 when time-stamped; five or six objects.
		/// </summary>
		private void MakeFrame_CMD_UNLOCK_VTR_V1(out object[] objects,
												TimeStamp _TimeStamp,
												byte maskVtr,
												int userId)
		{
			objects = null;

			int offsetField = 0;
			if (_TimeStamp != null)
			{
				objects = new object[6];
				offsetField = 0; // on rajoute un timeStamp
			}
			else
			{
				objects = new object[5];
				offsetField = 0; // on a pas de timeStamp
			}

			objects[offsetField + 0] = FAMILLE_NUM;
			objects[offsetField + 1] = _parent.GetNextTicket();
			objects[offsetField + 2] = CMD_UNLOCK_VTR_V1;

			if (_TimeStamp != null)
			{
				// 37 | 128 = 165.
				objects[offsetField + 2] = Convert.ToByte((byte)objects[offsetField + 2] | 128);
				objects[offsetField + 3] = _TimeStamp;
				offsetField++;
			}

			objects[offsetField + 3] = maskVtr;
			// userId is the last slot, at index 4 without a time stamp and index 5 with one.
			objects[offsetField + 4] = userId;
		}		
		#endregion CMD_UNLOCK_VTR_V1		
		#endregion Envoi de commande distant
	}
	#endregion
}
