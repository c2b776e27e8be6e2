/*
 * Builds multicam-play requests as object arrays, serialises them with the inherited Encode,
 * queues the bytes on the owning CAVSP parent, and turns decoded replies into events. Each command
 * method follows the same path. A private MakeFrame_ builder fills the array as family, ticket,
 * command byte, an optional timestamp, then the arguments. Encode turns it into a buffer,
 * EnqueueData queues it, and the ticket in slot 1 is handed back to the caller. The parent
 * normally supplies that ticket and owns the queue, and GetInfoPlay and GetAudioOutputLevel also
 * register a field selector with it under the ticket. Replies enter through DataReceived, which
 * picks a type list by command byte, decodes the payload, and raises one of two static events
 * shared by every instance.
 */
using System;
using TorvoLinReturnCode;
using RenlaNix;
using CIpRemoteCom;
using IpdDataObject;


namespace CAVSP
{
	/// <summary>
	/// Encodes and queues family 36 (multicam play) commands and decodes their replies. Each public
	/// command returns a TorvoLinCode and hands back the ticket that the reply will carry, or 0 when
	/// nothing was queued.
	/// </summary>
	[Serializable]
	public class MulticamPlayCommand:AVSPEncoder
	{

//CAVSP Family Num dedicated to multicam play
public const byte FAMILLE_NUM							= 36;

/// <summary>
/// Command bytes of family 36. A frame builder writes one of these into slot 2, OR'd with
/// TimeStamp.ENCODE_MASK when a timestamp travels with the request. DataReceived matches a reply's
/// command byte against the same plain values.
/// </summary>
public const byte CMD_GET_INFO_PLAY_V1					= 1;
public const byte CMD_SET_LOOP_V1						= 2;
public const byte CMD_SET_LOOP_HARDWARE_V1				= 3;
public const byte CMD_SET_AUX_TRACK_SYNCHRO_V1			= 4;
public const byte CMD_SET_BLACK_SCREEN_V1				= 5;
public const byte CMD_SET_VALID_CLIP_AUTO_SEARCH_V1		= 6;
public const byte CMD_SET_MUTE_V1						= 7;
public const byte CMD_TXT_CLEAR_V1						= 8;
public const byte CMD_TXT_SET_V1						= 9;
public const byte CMD_TXT_VALID_V1						= 10;
public const byte CMD_LIVE_V1							= 11;
public const byte CMD_PLAY_V1							= 12;
public const byte CMD_CHAIN_V1							= 13;
public const byte CMD_JUMP_V1							= 14;
public const byte CMD_STEP_V1							= 15;
public const byte CMD_PRELOAD_CLIP_V1					= 16;
public const byte CMD_PRELOAD_PLST_V1					= 17;
public const byte CMD_TAKE_V1						   	= 18;
public const byte CMD_SYNC_FROM_V1					  	= 19;
public const byte CMD_NEXT_V1						   	= 20;
public const byte CMD_SKIP_V1						   	= 21;
public const byte CMD_STOP_PLAY_V1					  	= 22;
public const byte CMD_SET_LIMIT_V1					  	= 23;
public const byte CMD_GET_AUDIO_OUTPUT_LEVEL_V1		   	= 24;
public const byte CMD_GET_EVENT_PLAY_V1				   	= 25;
public const byte CMD_PRELOAD_CLIP_BY_TC_V1			   	= 26;
public const byte CMD_SET_LOOP_CLIP_V1					= 27;
public const byte CMD_SNAP_TO_LIVE_V1					= 28;
public const byte CMD_SET_IN_V1							= 29;
public const byte CMD_SET_OUT_V1						= 30;
public const byte CMD_RESET_IN_OUT_V1					= 31;
public const byte CMD_GET_INFO_TIME_LINE_V1				= 32;
public const byte CMD_PRELOAD_PLST_BY_TC_V1				= 33;
public const byte CMD_SET_NEXT_CLIP_V1					= 34;
public const byte CMD_CLEAR_NEXT_CLIP_V1				= 35;
public const byte CMD_SET_IMG_MODE_V1					= 36;
public const byte CMD_PRELOAD_TL_V1						= 37;
public const byte CMD_SET_IN_ONTHEFLY_PL_V1				= 38;
public const byte CMD_SET_OUT_ONTHEFLY_PL_V1			= 39;
/// <summary>
/// Codes 40 and 41 start and stop the as-run log. Their frames carry only the player mask after the
/// header, and their replies decode as a single byte.
/// </summary>
public const byte CMD_START_AS_RUN_LOG_V1				= 40;
public const byte CMD_STOP_AS_RUN_LOG_V1				= 41;

/// <summary>
/// Codes 42 to 47 are not declared here. The playlist settings from 48 to 52 are always sent
/// without a timestamp, because their builders take none and always use a fixed-size frame.
/// </summary>
public const byte CMD_SET_PLST_POSTROLL_V1				= 48;
public const byte CMD_SET_PLST_POSTROLL_DURATION_V1		= 49;
public const byte CMD_SET_PLST_END_CUE_V1				= 50;
public const byte CMD_SET_PLST_END_CUE_PARAMS_V1		= 51;
public const byte CMD_SET_PLST_END_CUE_PREROLL_V1		= 52;
/// <summary>
/// Resync accepts an optional timestamp in the same way as the older commands, using the
/// conditional frame size and the masked command byte.
/// </summary>
public const byte CMD_SET_PLST_RESYNC_PLAYER_V1			= 53;

/// <summary>
/// Timeline play-sync, sent by PlaySync with a mask, a timeline number, a UInt32 delta, an instance
/// byte and a FIFO byte.
/// </summary>
public const byte CMD_TIMELINE_PLAYSYNC_V1				= 54;

/// <summary>
/// Owning CAVSP instance. It supplies tickets through GetNextTicket, receives every encoded buffer
/// through EnqueueData, and holds the field selectors registered by GetInfoPlay and
/// GetAudioOutputLevel.
/// </summary>
CAVSP m_CAVSP_Parent;

/// <summary>
/// Hands the parent to the AVSPEncoder base and keeps a typed reference for the ticket, queue and
/// selector calls made by the command methods.
/// </summary>
public MulticamPlayCommand( CAVSP CAVSP_Parent )
:
base( CAVSP_Parent )
{
	m_CAVSP_Parent = CAVSP_Parent;
}



/// <summary>
/// Static backing delegate for decoded replies. Every MulticamPlayCommand instance raises the same
/// list, so a handler added through any instance hears replies decoded by all of them.
/// </summary>
static event EventHandler eEvent_DataReceived;
  public static event EventHandler Event_DataReceived 
  {
	  // Both accessors take s_ObjectLock, so two threads that subscribe at once cannot lose one
	  // another's handler while the multicast delegate is recombined.
	  add { lock (s_ObjectLock){ eEvent_DataReceived += value; }}
	  remove { lock (s_ObjectLock){ eEvent_DataReceived -= value; }}
  }

/// <summary>
/// Backing list for failures: replies whose decode did not return OK and replies with an unlisted
/// command byte. It is static like the data event, so one list serves all instances.
/// </summary>
static event EventHandler eEvent_DataReceivedError;
  public static event EventHandler Event_DataReceivedError
  {
	  add { lock (s_ObjectLock){ eEvent_DataReceivedError += value; }}
	  remove { lock (s_ObjectLock){ eEvent_DataReceivedError -= value; }}
  }

/// <summary>
/// Single lock used by the four accessors of both events. It is public and static, so any outside
/// code that locks on it also blocks subscription changes here while it holds it.
/// </summary>
public static object	s_ObjectLock					= new object();

/// <summary>
/// Decodes one received buffer with the reply layout chosen by its command byte, then raises the
/// data event on success or the error event otherwise. Returns true once data has been delivered.
/// It also returns true when nobody subscribes to Event_DataReceived, and in that case the buffer
/// is never decoded and error subscribers hear nothing.
/// </summary>
public bool DataReceived(	CDataBufferIn	_CDataBufferIn)
{
	// Starts at OK, but the default case and every listed case assign it, so at the end it always
	// holds the outcome for this reply.
	TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _rReturnCode = TorvoLinReturnCode.General.Default.OK;
	// Filled by Decode through its out parameter, with one element per expected type listed after
	// the out argument, in that order.
	object[]	 _rParam								= null; 

	//Just in case there is no Event Configured
	if(eEvent_DataReceived == null)
	{		return true;	}

	// Every case passes Decode the same four leading arguments. Cases differ only in the list of
	// expected types that follows, which must match the reply's field order and widths exactly.
	byte _Commande = _CDataBufferIn.Commande;
	switch (_Commande)
	{
#region CMD_GET_INFO_PLAY_V1
		// Info-play replies decode as a single byte.
		case CMD_GET_INFO_PLAY_V1:
			_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
				AVSPEncoder.AVSP_byte);
			break;
#endregion

#region CMD_JUMP_V1 et CMD_STEP_V1
		// Jump and Step share a reply of a byte and an Int32. These are the same types their
		// frames carry for the player mask and the signed increment.
		case CMD_JUMP_V1:
		case CMD_STEP_V1:
			_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_Int32);
			break;
#endregion

#region CMD_SET_LOOP_V1, CMD_SET_LOOP_HARDWARE_V1, CMD_SET_AUX_TRACK_SYNCHRO_V1, CMD_SET_VALID_CLIP_AUTO_SEARCH_V1 CMD_SET_MUTE_V1 CMD_TXT_CLEAR_V1
		// These commands send the player mask plus one setting byte, and their replies share this
		// two-byte layout.
		case CMD_SET_LOOP_V1:
		case CMD_SET_LOOP_HARDWARE_V1:
		case CMD_SET_AUX_TRACK_SYNCHRO_V1:
		case CMD_SET_VALID_CLIP_AUTO_SEARCH_V1:
		case CMD_SET_MUTE_V1:
		case CMD_TXT_CLEAR_V1:
		// The audio-level and loop-clip replies use the same two-byte layout, although the region
		// title above names only the first six codes.
		case CMD_GET_AUDIO_OUTPUT_LEVEL_V1:   
		case CMD_SET_LOOP_CLIP_V1:
			_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_byte);
			break;
#endregion

#region CMD_SET_BLACK_SCREEN_V1
		// Five bytes, in the order SetBlackScreen sends them: mask, _black, then _wallColorY,
		// _wallColorU and _wallColorV.
		case CMD_SET_BLACK_SCREEN_V1:
			_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_byte);
			break;
#endregion

#region CMD_TXT_SET_V1
		// Five bytes followed by a char array. The array is the only entry here built as an
		// explicit AVSPType, and it is given -1 instead of a fixed count, so its length is left to
		// Decode.
		case CMD_TXT_SET_V1:
			_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_byte,
				new AVSPType (AVSPEncoder.AVSPEncoderType.AVSP_achar, -1));
			break;
#endregion

#region	CMD_TXT_VALID_V1
		// Three bytes, matching the mask, _prv and _on that TxtValid sends.
		case CMD_TXT_VALID_V1:
			_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_byte);
			break;
#endregion


#region	CMD_LIVE_V1
		// A mask byte followed by an IDLSMEx.
		case CMD_LIVE_V1:
			_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_IDLSMEx);
			break;
#endregion

#region	CMD_PLAY_V1
		// Decoded as a byte, an Int16 and a UInt16, the types Play uses for the mask, _speedN and
		// _speedD.
		case CMD_PLAY_V1:
			_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_Int16,
				AVSPEncoder.AVSP_UInt16);
			break;
#endregion

#region	CMD_PRELOAD_CLIP_V1
		// Eight fields: mask byte, IDLSMEx, three UInt32 values and three bytes.
		case CMD_PRELOAD_CLIP_V1:
			_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_IDLSMEx,
				AVSPEncoder.AVSP_UInt32,
				AVSPEncoder.AVSP_UInt32,
				AVSPEncoder.AVSP_UInt32,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_byte
			   );
			break;
#endregion

#region	CMD_PRELOAD_CLIP_BY_TC_V1
		// Same shape as the PreloadClip reply, with the three UInt32 slots replaced by TimeCodes.
		case CMD_PRELOAD_CLIP_BY_TC_V1:
			_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_IDLSMEx,
				AVSPEncoder.AVSP_TimeCode,
				AVSPEncoder.AVSP_TimeCode,
				AVSPEncoder.AVSP_TimeCode,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_byte,
				AVSPEncoder.AVSP_byte
			   );
			break;
#endregion

			/**-------------------------------------------------------------------------------**/

#region	CMD_PRELOAD_PLST_V1 et CMD_PRELOAD_TL_V1
			case CMD_PRELOAD_PLST_V1:
			// Playlist and timeline preloads share a seven-field reply: byte, byte, Int16, Int32,
			// then three bytes. The first four fields have the widths the requests use for mask,
			// number, position and field.
			case CMD_PRELOAD_TL_V1:
				_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_Int16,
					AVSPEncoder.AVSP_Int32,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_byte);
				break;		
#endregion

			/**-------------------------------------------------------------------------------**/
#region	CMD_TAKE_V1
			case CMD_TAKE_V1:
				// A mask byte followed by a TakeInfos record, decoded through the AVSP_CTakeInfos
				// type.
				_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_CTakeInfos);

				break;
#endregion

#region CMD_CHAIN_V1 et CMD_SYNC_FROM_V1
			// Chain and SyncFrom share a reply whose field types and order equal what their
			// builders write after the header: byte, IDLSMEx, Int32, two Int16, byte and two
			// Int32.
			case CMD_CHAIN_V1:
			case CMD_SYNC_FROM_V1:
				_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_IDLSMEx,
					AVSPEncoder.AVSP_Int32,
					AVSPEncoder.AVSP_Int16,
					AVSPEncoder.AVSP_Int16,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_Int32,
					AVSPEncoder.AVSP_Int32);
				break;
#endregion

#region CMD_NEXT_V1, CMD_SKIP_V1 (une seule val UInt32)
			// Next and Skip replies hold the mask byte and a UInt32, the type both frames use for
			// _IDElem.
			case CMD_NEXT_V1:
			case CMD_SKIP_V1:
				_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_UInt32);
				break;
#endregion

#region CMD_STOP_PLAY_V1, CMD_SNAP_TO_LIVE_V1 (une seule valeur byte)
			// Single-byte replies for StopPlay and SnapToLive, whose requests carry only the mask.
			case CMD_STOP_PLAY_V1:
			case CMD_SNAP_TO_LIVE_V1:
				_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
					AVSPEncoder.AVSP_byte);
				break;
#endregion

#region CMD_SET_LIMIT_V1
			// Mask byte, bound-type byte and two Int32 bounds, the widths SetLimit's frame uses.
			case CMD_SET_LIMIT_V1:
				_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_Int32,
					AVSPEncoder.AVSP_Int32);
				break;
#endregion

#region CMD_SET_IN_V1 et CMD_SET_OUT_V1
			// The reply is a byte, a TimeCode and a byte. MarkIn and MarkOut build frames of the
			// same shape, but under codes 38 and 39, which this switch does not list.
			case CMD_SET_IN_V1:
			case CMD_SET_OUT_V1:
				_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_TimeCode,
					AVSPEncoder.AVSP_byte);
				break;
#endregion

#region CMD_RESET_IN_OUT_V1
			// Mask byte and the reset mask byte.
			case CMD_RESET_IN_OUT_V1:
				_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_byte);
				break;
#endregion

#region CMD_GET_INFO_TIME_LINE_V1
			// No type list follows the out argument, so Decode is given no expected fields for the
			// timeline-info reply. The data event still carries whatever array Decode returns.
			case CMD_GET_INFO_TIME_LINE_V1:
				_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam
					);
				break;
#endregion

#region CMD_SET_PLST_POSTROLL_V1
			// Byte, UInt16 and Boolean, the types SetPostRoll writes for the mask, _postRollType
			// and _nextBreak.
			case CMD_SET_PLST_POSTROLL_V1:
				_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_UInt16,
					AVSPEncoder.AVSP_Boolean
					);
				break;
#endregion

#region CMD_START_AS_RUN_LOG_V1 et CMD_STOP_AS_RUN_LOG_V1
			// As-run log start and stop replies carry only a byte.
			case CMD_START_AS_RUN_LOG_V1:
			case CMD_STOP_AS_RUN_LOG_V1:
				_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
					AVSPEncoder.AVSP_byte
					);
				break;
#endregion

#region CMD_SET_PLST_POSTROLL_DURATION_V1
			// Mask byte and a UInt16.
			case CMD_SET_PLST_POSTROLL_DURATION_V1:
				_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_UInt16
					);
				break;

#endregion

#region CMD_SET_PLST_END_CUE_V1
			// Mask byte and a Boolean. SetEndCue writes its flag into the frame as a bool, not as
			// a byte.
			case CMD_SET_PLST_END_CUE_V1:
				_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_Boolean
					);
				break;
#endregion

#region CMD_SET_PLST_END_CUE_PARAMS_V1
			// Three bytes and a UInt16, in the order SetEndCueParams writes them: mask, _numGPI,
			// _TypeGpi, _duration.
			case CMD_SET_PLST_END_CUE_PARAMS_V1:
				_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_UInt16
					);
				break;
#endregion

#region CMD_SET_PLST_END_CUE_PREROLL_V1
			// Mask byte and the UInt16 preroll value.
			case CMD_SET_PLST_END_CUE_PREROLL_V1:
				_rReturnCode = Decode((uint) 0, (byte) 0, (uint) 0, false, _CDataBufferIn, out _rParam,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_UInt16
					);
				break;
#endregion
#region CMD_TIMELINE_PLAYSYNC_V1
			// Five fields with the widths PlaySync writes: mask, timeline number, UInt32 delta,
			// instance, and the FIFO byte.
			case CMD_TIMELINE_PLAYSYNC_V1:
				_rReturnCode = Decode((uint)0, (byte)0, (uint)0, false, _CDataBufferIn, out _rParam,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_UInt32,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_byte
					);
				break;
#endregion

#region CMD_SET_PLST_RESYNC_PLAYER_V1
			// Mask byte and the UInt32 that SetResyncPlayer sends as _irqToReach.
			case CMD_SET_PLST_RESYNC_PLAYER_V1:
				_rReturnCode = Decode((uint)0, (byte)0, (uint)0, false, _CDataBufferIn, out _rParam,
					AVSPEncoder.AVSP_byte,
					AVSPEncoder.AVSP_UInt32
					);
				break;
#endregion
			// Any command byte not matched above skips decoding. This includes the codes 25, 33 to
			// 36, 38 and 39 declared in this class, and the error event then reports
			// UNKNOWN_REPLY_TYPE.
			default:
				_rReturnCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
				break;
		}

		//Trigger an event
		EventHandler _dataReceivedHandler = eEvent_DataReceived;
		// The handler is copied to a local before the test, so a remove on another thread cannot
		// turn it null between the check and the call. Only an OK decode reaches data subscribers.
		if ((_dataReceivedHandler != null)&&(_rReturnCode ==  TorvoLinReturnCode.General.Default.OK))
		{
			// The event payload is a two-element array. Element 0 is a CMsgInfo built from the
			// reply's machine, application, timestamp flag, timestamp value and ticket. Element 1
			// is the decoded array, so a handler pairs the reply with its request by comparing the
			// ticket with the one a command method returned.
			_dataReceivedHandler (	this,
				new CEventData( _CDataBufferIn.Commande,
				new object[]{	new CMsgInfo(	_CDataBufferIn.MachineID,
				_CDataBufferIn.ApplicationID,
				_CDataBufferIn.HasTimeStamp,
				_CDataBufferIn.TimeStampValue,
				_CDataBufferIn.Ticket),
				_rParam}));
			// Returns before the error path, so a successful reply never reaches error
			// subscribers.
			return true;
		}

		// Reached when Decode did not return OK or the command byte was unknown. The local copy
		// protects the call the same way as for the data event.
		EventHandler _dataReceivedErrorHandler = eEvent_DataReceivedError;
		if (_dataReceivedErrorHandler != null)
		{
			// On failure the payload is replaced by the return code alone, so error handlers read
			// element 0 as a TorvoLinCode.
			_rParam = new object[] { _rReturnCode };
			// The payload keeps the CMsgInfo, so error handlers can still match the failure to its
			// request by ticket.
			_dataReceivedErrorHandler (	this,
				new CEventData ( _CDataBufferIn.Commande,
				new object[]{	new CMsgInfo(_CDataBufferIn.MachineID,
				_CDataBufferIn.ApplicationID,
				_CDataBufferIn.HasTimeStamp,
				_CDataBufferIn.TimeStampValue,
				_CDataBufferIn.Ticket),
				_rParam}));
		}

		// False is returned whether or not an error subscriber exists.
		return false; 
	}

	/// <summary>
	/// Timestamp-less form. It passes null, which makes the builder use the shorter frame and leave
	/// the command byte unmasked.
	/// </summary>
	public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetInfoPlay(uint _MachineID,
		byte _ApplicationID,
		byte _maskPlayer,
		out uint _Ticket )
	{
		return GetInfoPlay(_MachineID, _ApplicationID, null, _maskPlayer, out _Ticket);
	}

	/// <summary>
	/// Sends an info-play query for the players in _maskPlayer. Unlike most commands here, it
	/// queues through the CDataBufferOut form that takes a leading byte, here 0. Once queued, it
	/// registers a field selector with the parent under the same ticket.
	/// </summary>
	public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetInfoPlay(uint _MachineID,
		byte _ApplicationID,
		IpdDataObject.TimeStamp _TimeStamp,
		byte _maskPlayer,
		out uint _Ticket )
	{
		// Holds Encode's result, so a non-OK code from Encode is returned to the caller unchanged.
		TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
		object[]		 _rcmd;

		byte[] _rTBuffer = null;
		byte[] _fieldSelector = null;
		try
		{
			// The frame is built before encoding, so a ticket is already drawn from the parent
			// even when Encode then fails and 0 is reported.
			MakeFrame_CMD_GET_INFO_PLAY_V1(out _rcmd, _TimeStamp , _maskPlayer);
			// Only an OK encode leads to queuing. Otherwise nothing is sent and the caller gets
			// Encode's code with a ticket of 0.
			if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
			{
				m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	(byte) 0, //une seule carte au max se cette famille sur le serveur
					_MachineID,
					_ApplicationID,
					_rTBuffer,
					_TimeStamp));
	
				// Nine-byte selector with the player mask in slot 0 and the other eight slots left
				// at 0. For example, a mask of 3 gives {3,0,0,0,0,0,0,0,0}.
				_fieldSelector = new byte[9];
				_fieldSelector[0] = _maskPlayer;
				// Registered with the ticket unboxed from frame slot 1, so the selector and the
				// returned ticket always carry the same number. The object array passed last is
				// empty.
				m_CAVSP_Parent.AddfieldSelectorCommandSend(	new CInfoFieldSelectorCommandSend(	(UInt32) _rcmd[1],
					_fieldSelector,
					_MachineID,
					_ApplicationID,
					FAMILLE_NUM,
					new object[0] ));

				// Slot 1 was boxed as uint by the builder, which is the only type this unboxing
				// cast accepts.
				_Ticket = (uint)  _rcmd[1];
				return TorvoLinReturnCode.General.Default.OK;
			}

			_Ticket = 0;
			return _returnCode;
		}
		catch (Exception)
		{
			// Any exception from building, encoding, queuing or registering becomes NOT_OK with a
			// ticket of 0. If registration throws, the buffer has already been queued even though
			// NOT_OK is returned.
			_Ticket = 0;
			return TorvoLinReturnCode.General.Default.NOT_OK;
		}
}	
	/// <summary>
	/// Without a timestamp the frame is [36, ticket, 1, mask], four items. With one it is [36,
	/// ticket, 1 OR'd with ENCODE_MASK, timestamp, mask], five items.
	/// </summary>
	private void MakeFrame_CMD_GET_INFO_PLAY_V1 ( out object[] _rParam
		, TimeStamp _TimeStamp
		, byte _maskPlayer )
	{
		// Offset for the argument slots. It stays 0, or becomes 1 once a timestamp has taken slot
		// 3, which shifts every later argument one slot right.
		int i = 0;
		if (_TimeStamp != null)
			_rParam = new Object[5];
		else
			_rParam = new Object[4];

		_rParam[i] = (byte) FAMILLE_NUM;
		// The ticket is boxed as uint because the command methods unbox slot 1 with a (uint) cast,
		// which would throw for any other boxed type.
		_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
		// The constant is a byte, so the box holds a byte and the (byte) unboxing in the timestamp
		// branch succeeds.
		_rParam[i + 2] = CMD_GET_INFO_PLAY_V1;
		if (_TimeStamp != null)
		{
			// Marks the command byte to show that a timestamp follows; the mask value itself comes
			// from TimeStamp.
			_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
			_rParam[i + 3] = _TimeStamp;
			i=i+1;
		}

		// With the timestamp in place this lands in slot 4; otherwise it lands in slot 3.
		_rParam[i + 3] = _maskPlayer;
	}


/// <summary>
/// Timestamp-less form of SetLoop; it passes null for the timestamp.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetLoop(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	byte _loop,
	out uint _Ticket)
{
return SetLoop(_MachineID, _ApplicationID, null, _maskPlayer, _loop, out _Ticket);
}

/// <summary>
/// Sends the loop setting for the masked players. The remaining commands follow the same path as
/// GetInfoPlay but queue through the CDataBufferOut form without a leading byte and register no
/// field selector.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetLoop(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	byte _loop,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_SET_LOOP_V1(out _rcmd, _TimeStamp , _maskPlayer , _loop );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
// The timestamp is handed to the output buffer as well; when it is null, the frame carries none
// either.
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

// Encode failed: nothing was queued and 0 stands for "no ticket".
_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
// Exceptions are swallowed and reported only as NOT_OK, so the caller cannot tell which step
// failed.
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Five items, [36, ticket, 2, mask, loop], or six with the timestamp inserted at slot 3. For
/// example, mask 1 and loop 0 without a timestamp give [36, t, 2, 1, 0].
/// </summary>
private void MakeFrame_CMD_SET_LOOP_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, byte _loop )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[6];
else
_rParam = new Object[5];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_SET_LOOP_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _loop;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetLoopHardware(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	byte _loop,
	out uint _Ticket)
{
return SetLoopHardware(_MachineID, _ApplicationID, null, _maskPlayer, _loop, out _Ticket);
}

/// <summary>
/// Sends the hardware-loop byte for the masked players through the standard build, encode, queue
/// path.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetLoopHardware(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	byte _loop,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_SET_LOOP_HARDWARE_V1(out _rcmd, _TimeStamp , _maskPlayer , _loop );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Same layout as the SetLoop frame but with command 3: five items, or six with a timestamp.
/// </summary>
private void MakeFrame_CMD_SET_LOOP_HARDWARE_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, byte _loop )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[6];
else
_rParam = new Object[5];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_SET_LOOP_HARDWARE_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _loop;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetAuxTrackSyncro(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	byte _syncro,
	out uint _Ticket)
{
return SetAuxTrackSyncro(_MachineID, _ApplicationID, null, _maskPlayer, _syncro, out _Ticket);
}

/// <summary>
/// Sends _syncro for the masked players with command 4 through the standard path.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetAuxTrackSyncro(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	byte _syncro,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_SET_AUX_TRACK_SYNCHRO_V1(out _rcmd, _TimeStamp , _maskPlayer , _syncro );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Five or six items, with _syncro in the last slot.
/// </summary>
private void MakeFrame_CMD_SET_AUX_TRACK_SYNCHRO_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, byte _syncro )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[6];
else
_rParam = new Object[5];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_SET_AUX_TRACK_SYNCHRO_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _syncro;
}


/// <summary>
/// Timestamp-less form; it forwards the four colour and black bytes unchanged with a null
/// timestamp.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetBlackScreen(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	byte _black,
	byte _wallColorY,
	byte _wallColorU,
	byte _wallColorV,
	out uint _Ticket)
{
return SetBlackScreen(_MachineID, _ApplicationID, null, _maskPlayer, _black, _wallColorY, _wallColorU, _wallColorV, out _Ticket);
}

/// <summary>
/// Sends the black-screen flag and a Y, U, V wall colour for the masked players; no value is
/// range-checked here.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetBlackScreen(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	byte _black,
	byte _wallColorY,
	byte _wallColorU,
	byte _wallColorV,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_SET_BLACK_SCREEN_V1(out _rcmd, _TimeStamp , _maskPlayer , _black , _wallColorY , _wallColorU , _wallColorV );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Eight items without a timestamp, nine with one. The order is mask, _black, _wallColorY,
/// _wallColorU, _wallColorV, the same order DataReceived decodes the reply in.
/// </summary>
private void MakeFrame_CMD_SET_BLACK_SCREEN_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, byte _black
	, byte _wallColorY
	, byte _wallColorU
	, byte _wallColorV )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[9];
else
_rParam = new Object[8];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_SET_BLACK_SCREEN_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _black;
_rParam[i + 5] = _wallColorY;
_rParam[i + 6] = _wallColorU;
_rParam[i + 7] = _wallColorV;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetValidClipAutoSearch(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	byte _auto,
	out uint _Ticket)
{
return SetValidClipAutoSearch(_MachineID, _ApplicationID, null, _maskPlayer, _auto, out _Ticket);
}

/// <summary>
/// Sends the auto-search byte with command 6 through the standard path.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetValidClipAutoSearch(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	byte _auto,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_SET_VALID_CLIP_AUTO_SEARCH_V1(out _rcmd, _TimeStamp , _maskPlayer , _auto );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Five or six items, with _auto in the last slot.
/// </summary>
private void MakeFrame_CMD_SET_VALID_CLIP_AUTO_SEARCH_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, byte _auto )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[6];
else
_rParam = new Object[5];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_SET_VALID_CLIP_AUTO_SEARCH_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _auto;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetMute(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	byte _mute,
	out uint _Ticket)
{
return SetMute(_MachineID, _ApplicationID, null, _maskPlayer, _mute, out _Ticket);
}

/// <summary>
/// Sends the mute byte with command 7 through the standard path.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetMute(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	byte _mute,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_SET_MUTE_V1(out _rcmd, _TimeStamp , _maskPlayer , _mute );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Five or six items, with _mute in the last slot.
/// </summary>
private void MakeFrame_CMD_SET_MUTE_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, byte _mute )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[6];
else
_rParam = new Object[5];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_SET_MUTE_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _mute;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode TxtClear(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	byte _prv,
	out uint _Ticket)
{
return TxtClear(_MachineID, _ApplicationID, null, _maskPlayer, _prv, out _Ticket);
}

/// <summary>
/// Sends command 8 with _prv for the masked players through the standard path.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode TxtClear(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	byte _prv,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_TXT_CLEAR_V1(out _rcmd, _TimeStamp , _maskPlayer , _prv );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Five or six items, with _prv in the last slot.
/// </summary>
private void MakeFrame_CMD_TXT_CLEAR_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, byte _prv )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[6];
else
_rParam = new Object[5];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_TXT_CLEAR_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _prv;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode TxtSet(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	byte _prv,
	byte _x,
	byte _y,
	byte _lenght,
	string _Text,
	out uint _Ticket)
{
return TxtSet(_MachineID, _ApplicationID, null, _maskPlayer, _prv, _x, _y, _lenght, _Text, out _Ticket);
}

/// <summary>
/// Sends text with command 9. Before the frame is built, the text is fitted into a char array of
/// exactly _lenght characters, so the count byte and the array length in the frame always agree.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode TxtSet(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	byte _prv,
	byte _x,
	byte _y,
	byte _lenght,
	string _Text,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
#region code temporaire pour mise a longueur du tableau
char[] _n;
// The buffer is allocated at the requested length, so unused tail positions stay '\0'. A length of
// 0 gives an empty array.
char[] _p = new char[ _lenght];

// A null _Text throws here. The catch below turns that into NOT_OK with a ticket of 0, and no
// ticket is drawn because the frame is not built yet.
_n = _Text.ToCharArray();

// Shorter text is copied whole and padded; longer text is cut. For example, "AB" with length 4
// becomes 'A','B','\0','\0', and "HELLO" with length 3 becomes "HEL".
if(_n.Length < _lenght)
System.Array.Copy(_n,0,_p,0,_n.Length);
else
System.Array.Copy(_n,0,_p,0,_lenght);
#endregion
// The fitted array, not the original string, goes into the frame.
MakeFrame_CMD_TXT_SET_V1(out _rcmd, _TimeStamp , _maskPlayer , _prv , _x , _y , _lenght , _p );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Nine items without a timestamp, ten with one: mask, _prv, _x, _y, the length byte, then the char
/// array.
/// </summary>
private void MakeFrame_CMD_TXT_SET_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, byte _prv
	, byte _x
	, byte _y
	, byte _lenght
	, char[] _Text )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[10];
else
_rParam = new Object[9];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_TXT_SET_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _prv;
_rParam[i + 5] = _x;
_rParam[i + 6] = _y;
_rParam[i + 7] = _lenght;
_rParam[i + 8] = _Text;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode TxtValid(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	byte _prv,
	byte _on,
	out uint _Ticket)
{
return TxtValid(_MachineID, _ApplicationID, null, _maskPlayer, _prv, _on, out _Ticket);
}

/// <summary>
/// Sends command 10 with _prv and _on for the masked players through the standard path.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode TxtValid(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	byte _prv,
	byte _on,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_TXT_VALID_V1(out _rcmd, _TimeStamp , _maskPlayer , _prv , _on );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Six items without a timestamp, seven with one, ending with _prv and _on.
/// </summary>
private void MakeFrame_CMD_TXT_VALID_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, byte _prv
	, byte _on )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[7];
else
_rParam = new Object[6];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_TXT_VALID_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _prv;
_rParam[i + 5] = _on;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Live(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	IpdDataObject.IDLSMEx _IdTrain,
	uint _NbrField,
	out uint _Ticket)
{
return Live(_MachineID, _ApplicationID, null, _maskPlayer, _IdTrain, _NbrField, out _Ticket);
}

/// <summary>
/// Sends command 11 with an IDLSMEx and a field count for the masked players through the standard
/// path.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Live(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	IpdDataObject.IDLSMEx _IdTrain,
	uint _NbrField,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_LIVE_V1(out _rcmd, _TimeStamp , _maskPlayer , _IdTrain , _NbrField );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Six or seven items. _NbrField is stored as a uint, unchanged.
/// </summary>
private void MakeFrame_CMD_LIVE_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, IpdDataObject.IDLSMEx _IdTrain
	, uint _NbrField )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[7];
else
_rParam = new Object[6];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_LIVE_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _IdTrain;
_rParam[i + 5] = _NbrField;
}


/// <summary>
/// Shortest Play form: no timestamp, instance 0 and _addInFifo false.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Play(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	short _speedN,
	ushort _speedD,
	bool _HiPriority,
	out uint _Ticket)
{
return Play(_MachineID, _ApplicationID, null, _maskPlayer, _speedN, _speedD, _HiPriority, 0, false, out _Ticket);
}

public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Play(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	short _speedN,
	ushort _speedD,
	bool _HiPriority,
	byte _instance,
	bool _addInFifo,
	out uint _Ticket)
{
// Adds instance and FIFO control but still sends without a timestamp.
return Play(_MachineID, _ApplicationID, null, _maskPlayer, _speedN, _speedD, _HiPriority, _instance, _addInFifo, out _Ticket);
}

public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Play(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	short _speedN,
	ushort _speedD,
	bool _HiPriority,
	out uint _Ticket)
{
// Timestamped form that keeps the defaults of instance 0 and no FIFO.
return Play(_MachineID, _ApplicationID, _TimeStamp, _maskPlayer, _speedN, _speedD, _HiPriority, 0, false, out _Ticket);
}

/// <summary>
/// Every Play overload ends here. It sends speed as a numerator and denominator pair together with
/// the priority, instance and FIFO settings.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Play(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	short _speedN,
	ushort _speedD,
	bool _HiPriority,
	byte _instance,
	bool _addInFifo,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_PLAY_V1(out _rcmd, _TimeStamp , _maskPlayer , _speedN , _speedD , _HiPriority , _instance, _addInFifo );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Nine items without a timestamp, ten with one. The two bools are sent as bytes, so _HiPriority
/// true with _addInFifo false writes 1 then 0 after the instance byte.
/// </summary>
private void MakeFrame_CMD_PLAY_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, short _speedN
	, ushort _speedD
	, bool _HiPriority
	, byte _instance
	, bool _addInFifo )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[10];
else
_rParam = new Object[9];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_PLAY_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _speedN;
_rParam[i + 5] = _speedD;
if( _HiPriority )
{
	_rParam[i + 6] = (byte) 1;
}
else
{
	_rParam[i + 6] = (byte) 0;
}
_rParam[i + 7] = _instance;
if(_addInFifo)
	_rParam[i + 8] = (byte) 1;
else
	_rParam[i + 8] = (byte) 0;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Chain(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	IpdDataObject.IDLSMEx _IdLSM,
	uint _field,
	ushort _speedN,
	ushort _speedD,
	byte _borneType,
	uint _borneIn,
	uint _borneOut,
	out uint _Ticket)
{
return Chain(_MachineID, _ApplicationID, null, _maskPlayer, _IdLSM, _field, _speedN, _speedD, _borneType, _borneIn, _borneOut, out _Ticket);
}

/// <summary>
/// Sends command 13 through the standard path. Its builder narrows several arguments before
/// encoding.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Chain(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	IpdDataObject.IDLSMEx _IdLSM,
	uint _field,
	ushort _speedN,
	ushort _speedD,
	byte _borneType,
	uint _borneIn,
	uint _borneOut,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_CHAIN_V1(out _rcmd, _TimeStamp , _maskPlayer , _IdLSM , _field , _speedN , _speedD , _borneType , _borneIn , _borneOut );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Eleven or twelve items. In the default unchecked context, _field and the two bounds become Int32
/// and the ushort speeds become Int16. For example, _speedD 50000 is sent as -15536, and _field
/// 3000000000 as -1294967296.
/// </summary>
private void MakeFrame_CMD_CHAIN_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, IpdDataObject.IDLSMEx _IdLSM
	, uint _field
	, ushort _speedN
	, ushort _speedD
	, byte _borneType
	, uint _borneIn
	, uint _borneOut )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[12];
else
_rParam = new Object[11];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_CHAIN_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _IdLSM;
_rParam[i + 5] = (Int32)_field;
_rParam[i + 6] = (Int16)_speedN;
_rParam[i + 7] = (Int16)_speedD;
_rParam[i + 8] = _borneType;
_rParam[i + 9] = (Int32)_borneIn;
_rParam[i + 10] = (Int32)_borneOut;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Jump(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	int _inc,
	out uint _Ticket)
{
return Jump(_MachineID, _ApplicationID, null, _maskPlayer, _inc, out _Ticket);
}

public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Jump(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	int _inc,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
// Sends the signed increment for Jump through the standard path, with no range check.
MakeFrame_CMD_JUMP_V1(out _rcmd, _TimeStamp , _maskPlayer , _inc );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Five or six items, with _inc stored as an int.
/// </summary>
private void MakeFrame_CMD_JUMP_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, int _inc )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[6];
else
_rParam = new Object[5];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_JUMP_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _inc;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Step(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	int _inc,
	out uint _Ticket)
{
return Step(_MachineID, _ApplicationID, null, _maskPlayer, _inc, out _Ticket);
}

public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Step(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	int _inc,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
// Step uses the same frame shape as Jump, but with command 15.
MakeFrame_CMD_STEP_V1(out _rcmd, _TimeStamp , _maskPlayer , _inc );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Five or six items, with _inc stored as an int.
/// </summary>
private void MakeFrame_CMD_STEP_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, int _inc )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[6];
else
_rParam = new Object[5];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_STEP_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _inc;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PreloadClip(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	IpdDataObject.IDLSMEx _IdLSM,
	uint _field,
	byte _borneType,
	uint _borneIn,
	uint _borneOut,
	byte _loopType,
	byte _Play,
	short _speedN,
	ushort _speedD,
	bool _ResetInOutSetByUser,
	bool _loadOnTrainIfPossible,
	out uint _Ticket)
{
return PreloadClip(_MachineID, _ApplicationID, null, _maskPlayer, _IdLSM, _field, _borneType, _borneIn, _borneOut, _loopType, _Play, _speedN, _speedD, _ResetInOutSetByUser, _loadOnTrainIfPossible, out _Ticket);
}

/// <summary>
/// Sends command 16 to preload a clip by IDLSMEx and field with bounds, loop, play and speed
/// settings. A _loopType of 255 is rewritten to 0 before the frame is built.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PreloadClip(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	IpdDataObject.IDLSMEx _IdLSM,
	uint _field,
	byte _borneType,
	uint _borneIn,
	uint _borneOut,
	byte _loopType,
	byte _Play,
	short _speedN,
	ushort _speedD,
	bool _ResetInOutSetByUser,
	bool _loadOnTrainIfPossible,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
//correction pour le cas où un clip est joué et que " aucune loop " est sélectionné
//en mode play clip, cela à pour effet au mutlicam de chercher une loop
//et ça bug.
if (_loopType == 255)
	_loopType = 0;

MakeFrame_CMD_PRELOAD_CLIP_V1(out _rcmd, _TimeStamp , _maskPlayer , _IdLSM , _field , _borneType , _borneIn , _borneOut , _loopType , _Play , _speedN , _speedD , _ResetInOutSetByUser , _loadOnTrainIfPossible );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Fifteen items without a timestamp, sixteen with one. _field and both bounds are cast to Int32,
/// and _ResetInOutSetByUser stays a bool, while _loadOnTrainIfPossible is turned into the byte 1 or
/// 0.
/// </summary>
private void MakeFrame_CMD_PRELOAD_CLIP_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, IpdDataObject.IDLSMEx _IdLSM
	, uint _field
	, byte _borneType
	, uint _borneIn
	, uint _borneOut
	, byte _loopType
	, byte _Play
	, short _speedN
	, ushort _speedD
	, bool _ResetInOutSetByUser
	, bool _loadOnTrainIfPossible  )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[16];
else
_rParam = new Object[15];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_PRELOAD_CLIP_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _IdLSM;
_rParam[i + 5] = (Int32)_field;
_rParam[i + 6] = _borneType;
_rParam[i + 7] = (Int32)_borneIn;
_rParam[i + 8] = (Int32)_borneOut;
_rParam[i + 9] = _loopType;
_rParam[i + 10] = _Play;
_rParam[i + 11] = _speedN;
_rParam[i + 12] = _speedD;
_rParam[i + 13] = _ResetInOutSetByUser;
_rParam[i + 14] = _loadOnTrainIfPossible == true ?(byte)1:(byte)0;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PreloadPLst(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	byte _numPLst,
	UInt16 _position,
	uint _field,
	byte _modeSwitch2Diff,
	byte _modeEdit,
	byte _modeDiff,
	byte _Play,
	short _speedN,
	ushort _speedD,
	byte _loopType,
	out uint _Ticket)
{
return PreloadPLst(_MachineID, _ApplicationID, null, _maskPlayer, _numPLst, _position, _field, _modeSwitch2Diff, _modeEdit, _modeDiff, _Play, _speedN, _speedD, _loopType, out _Ticket);
}

/// <summary>
/// Sends command 17 to preload playlist _numPLst at _position. As with clips, a _loopType of 255 is
/// sent as 0.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PreloadPLst(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	byte _numPLst,
	UInt16 _position,
	uint _field,
	byte _modeSwitch2Diff,
	byte _modeEdit,
	byte _modeDiff,
	byte _Play,
	short _speedN,
	ushort _speedD,
	byte _loopType,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
    if (_loopType == 255)
        _loopType = 0;

MakeFrame_CMD_PRELOAD_PLST_V1(out _rcmd, _TimeStamp , _maskPlayer , _numPLst , _position , _field , _modeSwitch2Diff , _modeEdit , _modeDiff , _Play , _speedN , _speedD , _loopType );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Fourteen or fifteen items. _position is cast to Int16 (40000 becomes -25536) and _field to
/// Int32. The frame carries _modeDiff before _modeEdit, the reverse of the parameter order, so keep
/// both sides in step when touching either.
/// </summary>
private void MakeFrame_CMD_PRELOAD_PLST_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, byte _numPLst
	, UInt16 _position
	, uint _field
	, byte _modeSwitch2Diff
	, byte _modeEdit
	, byte _modeDiff
	, byte _Play
	, short _speedN
	, ushort _speedD
	, byte _loopType  )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[15];
else
_rParam = new Object[14];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_PRELOAD_PLST_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _numPLst;
_rParam[i + 5] = (Int16)_position;
_rParam[i + 6] = (Int32)_field;
_rParam[i + 7] = _modeSwitch2Diff;
_rParam[i + 8] = _modeDiff;
_rParam[i + 9] = _modeEdit;
_rParam[i + 10] = _Play;
_rParam[i + 11] = _speedN;
_rParam[i + 12] = _speedD;
_rParam[i + 13] = _loopType;
}


/// <summary>
/// Timestamp-less PreloadTL form without a user ID.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PreloadTL(	uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	byte _numPLst,
	UInt16 _position,
	uint _field,
	byte _modeSwitch2Diff,
	byte _modeEdit,
	byte _modeDiff,
	byte _Play,
	short _speedN,
	ushort _speedD,
	bool _AddInFifo,
	byte _Instance,
	out uint _Ticket)
{
return PreloadTL(	_MachineID, _ApplicationID, null, _maskPlayer, _numPLst, _position, _field, _modeSwitch2Diff, _modeEdit, _modeDiff, _Play, _speedN, _speedD, _AddInFifo, _Instance, out _Ticket);
}

/// <summary>
/// Sends command 37 with a ticket drawn from the parent. Unlike PreloadPLst, it sends no loop type
/// and does not rewrite any value before building the frame.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PreloadTL(	uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	byte _numPLst,
	UInt16 _position,
	uint _field,
	byte _modeSwitch2Diff,
	byte _modeEdit,
	byte _modeDiff,
	byte _Play,
	short _speedN,
	ushort _speedD,
	bool _AddInFifo,
	byte _Instance,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_PRELOAD_TL_V1(out _rcmd, _TimeStamp , _maskPlayer , _numPLst , _position , _field , _modeSwitch2Diff , _modeEdit , _modeDiff , _Play , _speedN , _speedD , _AddInFifo , _Instance );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Sixteen items without a timestamp, seventeen with one. _AddInFifo is written as the byte 1 or 0
/// in the last slot.
/// </summary>
private void MakeFrame_CMD_PRELOAD_TL_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, byte _numPLst
	, UInt16 _position
	, uint _field
	, byte _modeSwitch2Diff
	, byte _modeEdit
	, byte _modeDiff
	, byte _Play
	, short _speedN
	, ushort _speedD
	, bool _AddInFifo
	, byte _Instance  )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[17];
else
_rParam = new Object[16];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_PRELOAD_TL_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _numPLst;
_rParam[i + 5] = (Int16)_position;
_rParam[i + 7] = (Int32)_field;
_rParam[i + 8] = _modeSwitch2Diff;
_rParam[i + 9] = _modeDiff;
_rParam[i + 10] = _modeEdit;
_rParam[i + 11] = _Play;
_rParam[i + 12] = _speedN;
_rParam[i + 13] = _speedD;
_rParam[i + 14] = _Instance;
if(_AddInFifo)
_rParam[i + 15] = (byte) 1;
else
	_rParam[i + 15] = (byte) 0;
}

/// <summary>
/// Timestamp-less form of the PreloadTL overload that takes a caller-chosen ticket.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PreloadTL(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	byte _numPLst,
	UInt16 _position,
	uint _field,
	byte _modeSwitch2Diff,
	byte _modeEdit,
	byte _modeDiff,
	byte _Play,
	short _speedN,
	ushort _speedD,
	bool _AddInFifo,
	byte _Instance,
	int _userID,
	out uint _Ticket)
{
	return PreloadTL(	_MachineID, _ApplicationID, null, _maskPlayer, _numPLst, _position, _field, _modeSwitch2Diff, _modeEdit, _modeDiff, _Play, _speedN, _speedD, _AddInFifo, _Instance, _userID, out _Ticket);
}

/// <summary>
/// Same as the other PreloadTL, except that _userID can set the ticket. The ticket returned to the
/// caller is that value, so the reply's CMsgInfo carries it too.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PreloadTL(	uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	byte _numPLst,
	UInt16 _position,
	uint _field,
	byte _modeSwitch2Diff,
	byte _modeEdit,
	byte _modeDiff,
	byte _Play,
	short _speedN,
	ushort _speedD,
	bool _AddInFifo,
	byte _Instance,
	int _userID,
	out uint _Ticket)
{
	TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
	object[]		 _rcmd;

	byte[] _rTBuffer = null;
	try
	{
		MakeFrame_CMD_PRELOAD_TL_V1(out _rcmd, _TimeStamp , _maskPlayer , _numPLst , _position , _field , _modeSwitch2Diff , _modeEdit , _modeDiff , _Play , _speedN , _speedD , _AddInFifo , _Instance, _userID);
		if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
		{
			m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
				_ApplicationID,
				_rTBuffer,
				_TimeStamp));

			_Ticket = (uint)  _rcmd[1];
			return TorvoLinReturnCode.General.Default.OK;
		}

		_Ticket = 0;
		return _returnCode;
	}
	catch (Exception)
	{
		_Ticket = 0;
		return TorvoLinReturnCode.General.Default.NOT_OK;
	}
}	

/// <summary>
/// Overload selected by the extra int argument. Only the source of slot 1 differs from the other
/// PreloadTL builder.
/// </summary>
private void MakeFrame_CMD_PRELOAD_TL_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, byte _numPLst
	, UInt16 _position
	, uint _field
	, byte _modeSwitch2Diff
	, byte _modeEdit
	, byte _modeDiff
	, byte _Play
	, short _speedN
	, ushort _speedD
	, bool _AddInFifo
	, byte _Instance
	, int _userID  )
{
	int i = 0;
	if (_TimeStamp != null)
		_rParam = new Object[17];
	else
		_rParam = new Object[16];

	_rParam[i] = (byte) FAMILLE_NUM;
	// -1 means "draw a ticket from the parent". Any other value is cast to uint and used as the
	// ticket: 42 gives 42, and -5 gives 4294967291.
	if (_userID != -1)
		_rParam[i + 1] = (uint)_userID;
	else
		_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
	_rParam[i + 2] = CMD_PRELOAD_TL_V1;
	if (_TimeStamp != null)
	{
		_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
		_rParam[i + 3] = _TimeStamp;
		i=i+1;
	}

	_rParam[i + 3] = _maskPlayer;
	_rParam[i + 4] = _numPLst;
	_rParam[i + 5] = (Int16)_position;
	_rParam[i + 7] = (Int32)_field;
	_rParam[i + 8] = _modeSwitch2Diff;
	_rParam[i + 9] = _modeDiff;
	_rParam[i + 10] = _modeEdit;
	_rParam[i + 11] = _Play;
	_rParam[i + 12] = _speedN;
	_rParam[i + 13] = _speedD;
	_rParam[i + 14] = _Instance;
	if(_AddInFifo)
		_rParam[i + 15] = (byte) 1;
	else
		_rParam[i + 15] = (byte) 0;
}

public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Take(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	IpdDataObject.TakeInfos _TakeInfos,
	out uint _Ticket)
{
return Take(_MachineID, _ApplicationID, null, _maskPlayer, _TakeInfos, out _Ticket);
}

/// <summary>
/// Sends command 18 with a TakeInfos record. It writes _maskPlayer into the record's
/// FieldSelector[0] first, which changes the caller's object. A null record or selector array
/// throws and is reported as NOT_OK.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Take(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	IpdDataObject.TakeInfos _TakeInfo,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
	_TakeInfo.FieldSelector[0] = _maskPlayer;	//pour éviter les erreurs de paramétres à l'envoie d'un takeInfo
	MakeFrame_CMD_TAKE_V1(out _rcmd, _TimeStamp , _maskPlayer , _TakeInfo );
	if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
	{
		m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
			_ApplicationID,
			_rTBuffer,
			_TimeStamp));

		_Ticket = (uint)  _rcmd[1];
		return TorvoLinReturnCode.General.Default.OK;
	}

	_Ticket = 0;
	return _returnCode;
}
catch (Exception)
{
	_Ticket = 0;
	return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Five or six items. The TakeInfos object itself fills the last slot and is serialised by Encode.
/// </summary>
private void MakeFrame_CMD_TAKE_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, IpdDataObject.TakeInfos _TakeInfo )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[6];
else
_rParam = new Object[5];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_TAKE_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _TakeInfo;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SyncFrom(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	IpdDataObject.IDLSMEx _IdLSM,
	uint _field,
	ushort _speedN,
	ushort _speedD,
	byte _borneType,
	uint _borneIn,
	uint _borneOut,
	out uint _Ticket)
{
return SyncFrom(_MachineID, _ApplicationID, null, _maskPlayer, _IdLSM, _field, _speedN, _speedD, _borneType, _borneIn, _borneOut, out _Ticket);
}

/// <summary>
/// Sends command 19 with the same argument list and narrowing as Chain.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SyncFrom(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	IpdDataObject.IDLSMEx _IdLSM,
	uint _field,
	ushort _speedN,
	ushort _speedD,
	byte _borneType,
	uint _borneIn,
	uint _borneOut,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_SYNC_FROM_V1(out _rcmd, _TimeStamp , _maskPlayer , _IdLSM , _field , _speedN , _speedD , _borneType , _borneIn , _borneOut );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Eleven or twelve items with the same casts as the Chain frame: Int32 for field and bounds, Int16
/// for both speeds.
/// </summary>
private void MakeFrame_CMD_SYNC_FROM_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, IpdDataObject.IDLSMEx _IdLSM
	, uint _field
	, ushort _speedN
	, ushort _speedD
	, byte _borneType
	, uint _borneIn
	, uint _borneOut )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[12];
else
_rParam = new Object[11];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_SYNC_FROM_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _IdLSM;
_rParam[i + 5] = (Int32)_field;
_rParam[i + 6] = (Int16)_speedN;
_rParam[i + 7] = (Int16)_speedD;
_rParam[i + 8] = _borneType;
_rParam[i + 9] = (Int32)_borneIn;
_rParam[i + 10] = (Int32)_borneOut;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Next(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	UInt32 _IDElem,
	out uint _Ticket)
{
return Next(_MachineID, _ApplicationID, null, _maskPlayer, _IDElem, out _Ticket);
}

/// <summary>
/// Sends command 20 with an element ID through the standard path.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Next(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	UInt32 _IDElem,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_NEXT_V1(out _rcmd, _TimeStamp , _maskPlayer , _IDElem );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Five or six items. _IDElem stays a UInt32, the type the reply is decoded with.
/// </summary>
private void MakeFrame_CMD_NEXT_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, UInt32 _IDElem )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[6];
else
_rParam = new Object[5];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_NEXT_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _IDElem;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Skip(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	UInt32 _IDElem,
	out uint _Ticket)
{
return Skip(_MachineID, _ApplicationID, null, _maskPlayer, _IDElem, out _Ticket);
}

public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Skip(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	UInt32 _IDElem,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
// Skip builds the same shape as Next, but with command 21.
MakeFrame_CMD_SKIP_V1(out _rcmd, _TimeStamp , _maskPlayer , _IDElem );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Five or six items, with _IDElem kept as a UInt32.
/// </summary>
private void MakeFrame_CMD_SKIP_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, UInt32 _IDElem )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[6];
else
_rParam = new Object[5];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_SKIP_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _IDElem;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode StopPlay(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	out uint _Ticket)
{
return StopPlay(_MachineID, _ApplicationID, null, _maskPlayer, out _Ticket);
}

/// <summary>
/// Sends command 22, which carries only the player mask.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode StopPlay(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_STOP_PLAY_V1(out _rcmd, _TimeStamp , _maskPlayer );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Four items without a timestamp, five with one.
/// </summary>
private void MakeFrame_CMD_STOP_PLAY_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[5];
else
_rParam = new Object[4];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_STOP_PLAY_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetLimit(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	byte _borneType,
	uint _borneIn,
	uint _borneOut,
	out uint _Ticket)
{
return SetLimit(_MachineID, _ApplicationID, null, _maskPlayer, _borneType, _borneIn, _borneOut, out _Ticket);
}

/// <summary>
/// Sends command 23 with a bound type and two bounds. When all three arguments are 0, both bounds
/// are first replaced by uint.MaxValue.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetLimit(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	byte _borneType,
	uint _borneIn,
	uint _borneOut,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{

     // For example, (type 0, in 0, out 0) is sent with both bounds at uint.MaxValue, which the
     // Int32 cast in the builder turns into -1 each. (type 0, in 0, out 100) passes through
     // unchanged.
     if (( _borneIn == 0)
        &&
        ( _borneOut == 0)
        &&
        ( _borneType == 0))
    {
         _borneIn = uint.MaxValue;
         _borneOut = uint.MaxValue;
     }

MakeFrame_CMD_SET_LIMIT_V1(out _rcmd, _TimeStamp , _maskPlayer , _borneType , _borneIn , _borneOut );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Seven or eight items. The uint bounds are cast to Int32, so any value above int.MaxValue goes
/// out negative.
/// </summary>
private void MakeFrame_CMD_SET_LIMIT_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, byte _borneType
	, uint _borneIn
	, uint _borneOut )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[8];
else
_rParam = new Object[7];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_SET_LIMIT_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _borneType;
_rParam[i + 5] = (Int32)_borneIn;
_rParam[i + 6] = (Int32)_borneOut;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetAudioOutputLevel(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	byte _maskMono,
	out uint _Ticket)
{
return GetAudioOutputLevel(_MachineID, _ApplicationID, null, _maskPlayer, _maskMono, out _Ticket);
}

/// <summary>
/// Sends command 24 for the masked players and mono channels. Like GetInfoPlay, it registers a
/// field selector under the ticket after queuing, but it uses the buffer form without a leading
/// byte.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetAudioOutputLevel(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	byte _maskMono,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
byte[] _fieldSelector = null;
try
{
MakeFrame_CMD_GET_AUDIO_OUTPUT_LEVEL_V1(out _rcmd, _TimeStamp , _maskPlayer , _maskMono );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

// Two-byte selector {mask, mono mask}. For example, 1 and 6 give {1, 6}.
_fieldSelector = new byte[] { _maskPlayer, _maskMono };
m_CAVSP_Parent.AddfieldSelectorCommandSend(	new CInfoFieldSelectorCommandSend(	(UInt32) _rcmd[1],
_fieldSelector,
_MachineID,
_ApplicationID,
FAMILLE_NUM,
new object[0] ));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Five or six items, with _maskMono last.
/// </summary>
private void MakeFrame_CMD_GET_AUDIO_OUTPUT_LEVEL_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, byte _maskMono )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[6];
else
_rParam = new Object[5];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_GET_AUDIO_OUTPUT_LEVEL_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _maskMono;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetEventPlay(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	out uint _Ticket)
{
return GetEventPlay(_MachineID, _ApplicationID, null, _maskPlayer, out _Ticket);
}

/// <summary>
/// Sends command 25 with only the player mask; unlike the other queries, no field selector is
/// registered.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetEventPlay(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_GET_EVENT_PLAY_V1(out _rcmd, _TimeStamp , _maskPlayer );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Four or five items: the header plus the mask.
/// </summary>
private void MakeFrame_CMD_GET_EVENT_PLAY_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[5];
else
_rParam = new Object[4];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_GET_EVENT_PLAY_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
}

/// <summary>
/// Marked Obsolete with error set to true, so any call compiled against this signature fails to
/// build. It forwards to the next overload while dropping nothing but the timestamp.
/// </summary>
[Obsolete("_LsmSerialNumTCRef et _idxCamTCRef ne sont plus utilisés par le multicam", true)]
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PreloadClipByTC(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	IpdDataObject.IDLSMEx _IdLSM,
	IpdDataObject.LsmSerialNum _LsmSerialNumTCRef,
	byte _idxCamTCRef,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TCIn,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TCOut,
	byte _loopType,
	byte _TCType,
	byte _Play,
	short _speedN,
	ushort _speedD,
	bool _ResetInOutSetByUser,
	out uint _Ticket)
{
return PreloadClipByTC(_MachineID, _ApplicationID, null, _maskPlayer, _IdLSM, _LsmSerialNumTCRef, _idxCamTCRef, _TC, _TCIn, _TCOut, _loopType, _TCType, _Play, _speedN, _speedD, _ResetInOutSetByUser, out _Ticket);
}

/// <summary>
/// Also a compile-time error to call. It drops _LsmSerialNumTCRef and _idxCamTCRef and forwards
/// with _loadOnTrainIfPossible set to false. Calling the obsolete overload above from here is
/// allowed because the caller is itself obsolete.
/// </summary>
[Obsolete("_LsmSerialNumTCRef et _idxCamTCRef ne sont plus utilisés par le multicam", true)]
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PreloadClipByTC(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	IpdDataObject.IDLSMEx _IdLSM,
	IpdDataObject.LsmSerialNum _LsmSerialNumTCRef,
	byte _idxCamTCRef,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TCIn,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TCOut,
	byte _loopType,
	byte _TCType,
	byte _Play,
	short _speedN,
	ushort _speedD,
	bool _ResetInOutSetByUser,
	out uint _Ticket)
{
return PreloadClipByTC(_MachineID, _ApplicationID, _TimeStamp, _maskPlayer, _IdLSM, _TC, _TCIn, _TCOut, _loopType, _TCType, _Play, _speedN, _speedD, _ResetInOutSetByUser, false, out _Ticket);
}
/// <summary>
/// Current timestamp-less form. It passes every argument, including _loadOnTrainIfPossible, with a
/// null timestamp.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PreloadClipByTC(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	IpdDataObject.IDLSMEx _IdLSM,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TCIn,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TCOut,
	byte _loopType,
	byte _TCType,
	byte _Play,
	short _speedN,
	ushort _speedD,
	bool _ResetInOutSetByUser,
	bool _loadOnTrainIfPossible,
	out uint _Ticket)
{
	return PreloadClipByTC(_MachineID, _ApplicationID, null, _maskPlayer, _IdLSM, _TC, _TCIn, _TCOut, _loopType, _TCType, _Play, _speedN, _speedD, _ResetInOutSetByUser, _loadOnTrainIfPossible, out _Ticket);
}

/// <summary>
/// Sends command 26 to preload a clip addressed by timecodes instead of field numbers, after
/// rewriting a _loopType of 255 to 0.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PreloadClipByTC(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	IpdDataObject.IDLSMEx _IdLSM,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TCIn,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TCOut,
	byte _loopType,
	byte _TCType,
	byte _Play,
	short _speedN,
	ushort _speedD,
	bool _ResetInOutSetByUser,
	bool _loadOnTrainIfPossible,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{

//correction pour le cas où un clip est joué et que " aucune loop " est sélectionné
//en mode play clip, cela à pour effet au mutlicam de chercher une loop
//et ça bug.
if (_loopType == 255)
_loopType = 0;

MakeFrame_CMD_PRELOAD_CLIP_BY_TC_V1(out _rcmd, _TimeStamp , _maskPlayer , _IdLSM  , _TC , _TCIn , _TCOut , _loopType , _TCType , _Play , _speedN , _speedD , _ResetInOutSetByUser , _loadOnTrainIfPossible );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Fifteen or sixteen items. _TCType is written before _loopType, the reverse of the parameter
/// order, and _loadOnTrainIfPossible becomes the byte 1 or 0 while _ResetInOutSetByUser stays a
/// bool.
/// </summary>
private void MakeFrame_CMD_PRELOAD_CLIP_BY_TC_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, IpdDataObject.IDLSMEx _IdLSM
	, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC
	, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TCIn
	, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TCOut
	, byte _loopType
	, byte _TCType
	, byte _Play
	, short _speedN
	, ushort _speedD
	, bool _ResetInOutSetByUser
	, bool _loadOnTrainIfPossible  )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[16];
else
_rParam = new Object[15];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_PRELOAD_CLIP_BY_TC_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _IdLSM;
_rParam[i + 5] = _TC;
_rParam[i + 6] = _TCIn;
_rParam[i + 7] = _TCOut;
_rParam[i + 8] = _TCType;
_rParam[i + 9] = _loopType;
_rParam[i + 10] = _Play;
_rParam[i + 11] = _speedN;
_rParam[i + 12] = _speedD;
_rParam[i + 13] = _ResetInOutSetByUser;
_rParam[i + 14] = (_loadOnTrainIfPossible == true ? (byte) 1 : (byte) 0);
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetLoopClip(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	byte _loop,
	out uint _Ticket)
{
return SetLoopClip(_MachineID, _ApplicationID, null, _maskPlayer, _loop, out _Ticket);
}

/// <summary>
/// Sends command 27 with the loop byte through the standard path.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetLoopClip(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	byte _loop,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_SET_LOOP_CLIP_V1(out _rcmd, _TimeStamp , _maskPlayer , _loop );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Five or six items, with _loop last.
/// </summary>
private void MakeFrame_CMD_SET_LOOP_CLIP_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, byte _loop )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[6];
else
_rParam = new Object[5];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_SET_LOOP_CLIP_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _loop;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SnapToLive(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	out uint _Ticket)
{
return SnapToLive(_MachineID, _ApplicationID, null, _maskPlayer, out _Ticket);
}

/// <summary>
/// Sends command 28, which carries only the player mask.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SnapToLive(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_SNAP_TO_LIVE_V1(out _rcmd, _TimeStamp , _maskPlayer );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Four or five items: the header plus the mask.
/// </summary>
private void MakeFrame_CMD_SNAP_TO_LIVE_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[5];
else
_rParam = new Object[4];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_SNAP_TO_LIVE_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
}


/// <summary>
/// Obsolete as a compile error. It ignores _LsmSerialNumTCRef and _idxCamTCRef and forwards with a
/// null timestamp.
/// </summary>
[Obsolete("_LsmSerialNumTCRef et _idxCamTCRef ne sont plus utilisés par le multicam", true)]
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode setIn(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	IpdDataObject.LsmSerialNum _LsmSerialNumTCRef,
	byte _idxCamTCRef,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC,
	byte _TCType,
	out uint _Ticket)
{
return setIn(_MachineID, _ApplicationID, null, _maskPlayer, _TC, _TCType, out _Ticket);
}

/// <summary>
/// Obsolete as a compile error. It forwards the timecode and type with the caller's timestamp.
/// </summary>
[Obsolete("_LsmSerialNumTCRef et _idxCamTCRef ne sont plus utilisés par le multicam", true)]
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode setIn(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	IpdDataObject.LsmSerialNum _LsmSerialNumTCRef,
	byte _idxCamTCRef,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC,
	byte _TCType,
	out uint _Ticket)
{
return setIn(_MachineID, _ApplicationID, _TimeStamp, _maskPlayer, _TC, _TCType, out _Ticket);
}

/// <summary>
/// Timestamp-less form of setIn.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode setIn(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC,
	byte _TCType,
	out uint _Ticket)
{
return setIn(_MachineID, _ApplicationID, null, _maskPlayer, _TC, _TCType, out _Ticket);
}

/// <summary>
/// Sends command 29 with an in point. The frame receives a clone of _TC, so the caller can change
/// its TimeCode after the call without touching the frame. A null _TC throws on Clone and is
/// reported as NOT_OK.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode setIn(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC,
	byte _TCType,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_SET_IN_V1(out _rcmd, _TimeStamp , _maskPlayer , (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode) _TC.Clone() , _TCType );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Six items without a timestamp, seven with one, in the order mask, timecode, type.
/// </summary>
private void MakeFrame_CMD_SET_IN_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TimeCodeIn
	, byte _TCType )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[7];
else
_rParam = new Object[6];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_SET_IN_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _TimeCodeIn;
_rParam[i + 5] = _TCType;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MarkIn(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	out uint _Ticket)
{
return MarkIn(_MachineID, _ApplicationID, null, _maskPlayer, out _Ticket);
}

/// <summary>
/// Sends command 38 with only the mask. Its builder fills the timecode and type slots itself.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MarkIn(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_SET_IN_ONTHEFLY_PL_V1(out _rcmd, _TimeStamp , _maskPlayer );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Same layout as the setIn frame, with TimeCode.Empty and a type of 0 standing in for the caller's
/// values.
/// </summary>
private void MakeFrame_CMD_SET_IN_ONTHEFLY_PL_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[7];
else
_rParam = new Object[6];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_SET_IN_ONTHEFLY_PL_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
_rParam[i + 5] = (byte) 0;
}

/// <summary>
/// Obsolete as a compile error. It ignores the two reference arguments and forwards with a null
/// timestamp.
/// </summary>
[Obsolete("_LsmSerialNumTCRef et _idxCamTCRef ne sont plus utilisés par le multicam", true)]
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode setOut(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	IpdDataObject.LsmSerialNum _LsmSerialNumTCRef,
	byte _idxCamTCRef,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC,
	byte _TCType,
	out uint _Ticket)
{
return setOut(_MachineID, _ApplicationID, null, _maskPlayer, _TC, _TCType, out _Ticket);
}

/// <summary>
/// Obsolete as a compile error. It forwards the timecode and type with the caller's timestamp.
/// </summary>
[Obsolete("_LsmSerialNumTCRef et _idxCamTCRef ne sont plus utilisés par le multicam", true)]
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode setOut(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	IpdDataObject.LsmSerialNum _LsmSerialNumTCRef,
	byte _idxCamTCRef,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC,
	byte _TCType,
	out uint _Ticket)
{
return setOut(_MachineID, _ApplicationID, _TimeStamp, _maskPlayer, _TC, _TCType, out _Ticket);
}

/// <summary>
/// Timestamp-less form of setOut.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode setOut(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC,
	byte _TCType,
	out uint _Ticket)
{
return setOut(_MachineID, _ApplicationID, null, _maskPlayer, _TC, _TCType, out _Ticket);
}

/// <summary>
/// Sends command 30 with an out point. _TC is passed to the builder as given.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode setOut(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC,
	byte _TCType,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_SET_OUT_V1(out _rcmd, _TimeStamp , _maskPlayer , _TC , _TCType );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Six or seven items, in the order mask, timecode, type.
/// </summary>
private void MakeFrame_CMD_SET_OUT_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TimeCodeOut
	, byte _TCType )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[7];
else
_rParam = new Object[6];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_SET_OUT_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _TimeCodeOut;
_rParam[i + 5] = _TCType;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MarkOut(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	out uint _Ticket)
{
return MarkOut(_MachineID, _ApplicationID, null, _maskPlayer, out _Ticket);
}

/// <summary>
/// Sends command 39 with only the mask, mirroring MarkIn for the out point.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MarkOut(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_SET_OUT_ONTHEFLY_PL_V1(out _rcmd, _TimeStamp , _maskPlayer );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Same layout as the setOut frame, with TimeCode.Empty and a type of 0.
/// </summary>
private void MakeFrame_CMD_SET_OUT_ONTHEFLY_PL_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[7];
else
_rParam = new Object[6];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_SET_OUT_ONTHEFLY_PL_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
_rParam[i + 5] = (byte) 0;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ResetInOut(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	byte _maskReset,
	out uint _Ticket)
{
return ResetInOut(_MachineID, _ApplicationID, null, _maskPlayer, _maskReset, out _Ticket);
}

/// <summary>
/// Sends command 31 with a reset mask for the masked players.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ResetInOut(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	byte _maskReset,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_RESET_IN_OUT_V1(out _rcmd, _TimeStamp , _maskPlayer , _maskReset );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Five or six items, with _maskReset last.
/// </summary>
private void MakeFrame_CMD_RESET_IN_OUT_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, byte _maskReset )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[6];
else
_rParam = new Object[5];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_RESET_IN_OUT_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _maskPlayer;
_rParam[i + 4] = _maskReset;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetInfoTimeLine(uint _MachineID,
	byte _ApplicationID,
	out uint _Ticket)
{
return GetInfoTimeLine(_MachineID, _ApplicationID, null, out _Ticket);
}

/// <summary>
/// Sends command 32, which carries no player mask or other argument after the header.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetInfoTimeLine(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_GET_INFO_TIME_LINE_V1(out _rcmd, _TimeStamp  );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Three items without a timestamp, four with one. No argument follows, so the offset increment in
/// the timestamp branch has no later slot to shift.
/// </summary>
private void MakeFrame_CMD_GET_INFO_TIME_LINE_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[4];
else
_rParam = new Object[3];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_GET_INFO_TIME_LINE_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetNextClip(uint _MachineID,
	byte _ApplicationID,
	byte _Mask,
	IpdDataObject.IDLSMEx _IdLsmEx,
	byte _TypeNext,
	ushort _speedN,
	ushort _speedD,
	uint _IrqDelay,
	uint _borneIn,
	uint _borneOut,
	out uint _Ticket)
{
return SetNextClip(_MachineID, _ApplicationID, null, _Mask, _IdLsmEx, _TypeNext, _speedN, _speedD, _IrqDelay, _borneIn, _borneOut, out _Ticket);
}

/// <summary>
/// Sends command 34 to set the next clip with bounds, speeds and a delay.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetNextClip(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _Mask,
	IpdDataObject.IDLSMEx _IdLsmEx,
	byte _TypeNext,
	ushort _speedN,
	ushort _speedD,
	uint _IrqDelay,
	uint _borneIn,
	uint _borneOut,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_SET_NEXT_CLIP_V1(out _rcmd, _TimeStamp , _Mask , _IdLsmEx , _TypeNext , _speedN , _speedD , _IrqDelay , _borneIn , _borneOut );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Eleven or twelve items. Unlike Chain, this builder stores the speeds as ushort and the delay and
/// bounds as uint without any cast.
/// </summary>
private void MakeFrame_CMD_SET_NEXT_CLIP_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _Mask
	, IpdDataObject.IDLSMEx _IdLsmEx
	, byte _TypeNext
	, ushort _speedN
	, ushort _speedD
	, uint _IrqDelay
	, uint _borneIn
	, uint _borneOut )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[12];
else
_rParam = new Object[11];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_SET_NEXT_CLIP_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _Mask;
_rParam[i + 4] = _IdLsmEx;
_rParam[i + 5] = _TypeNext;
_rParam[i + 6] = _speedN;
_rParam[i + 7] = _speedD;
_rParam[i + 8] = _IrqDelay;
_rParam[i + 9] = _borneIn;
_rParam[i + 10] = _borneOut;
}


public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ClearNextClip(uint _MachineID,
	byte _ApplicationID,
	byte _Mask,
	out uint _Ticket)
{
return ClearNextClip(_MachineID, _ApplicationID, null, _Mask, out _Ticket);
}

/// <summary>
/// Sends command 35 with only the mask.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ClearNextClip(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _Mask,
	out uint _Ticket)
{
TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode	  _returnCode = TorvoLinReturnCode.General.Default.OK;
object[]		 _rcmd;

byte[] _rTBuffer = null;
try
{
MakeFrame_CMD_CLEAR_NEXT_CLIP_V1(out _rcmd, _TimeStamp , _Mask );
if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
{
m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
_ApplicationID,
_rTBuffer,
_TimeStamp));

_Ticket = (uint)  _rcmd[1];
return TorvoLinReturnCode.General.Default.OK;
}

_Ticket = 0;
return _returnCode;
}
catch (Exception)
{
_Ticket = 0;
return TorvoLinReturnCode.General.Default.NOT_OK;
}
}	
/// <summary>
/// Four or five items: the header plus the mask.
/// </summary>
private void MakeFrame_CMD_CLEAR_NEXT_CLIP_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _Mask )
{
int i = 0;
if (_TimeStamp != null)
_rParam = new Object[5];
else
_rParam = new Object[4];

_rParam[i] = (byte) FAMILLE_NUM;
_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
_rParam[i + 2] = CMD_CLEAR_NEXT_CLIP_V1;
if (_TimeStamp != null)
{
_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
_rParam[i + 3] = _TimeStamp;
i=i+1;
}

_rParam[i + 3] = _Mask;
}


/// <summary>
/// Sends command 36. There is no timestamp overload, and the buffer is queued through the
/// three-argument CDataBufferOut form.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetImgMode(	uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	byte _imgMode,
	out uint _Ticket)
{

TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _returnCode = TorvoLinReturnCode.General.Default.OK;
	object[]		 _rcmd;

	byte[] _rTBuffer = null;
	try
	{
		MakeFrame_CMD_SET_IMG_MODE_V1(out _rcmd, _maskPlayer, _imgMode);
		if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
		{
			m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
				_ApplicationID,
				_rTBuffer));

			_Ticket = (uint)  _rcmd[1];
			return TorvoLinReturnCode.General.Default.OK;
		}

		_Ticket = 0;
		return _returnCode;
	}
	catch (Exception)
	{
		_Ticket = 0;
		return TorvoLinReturnCode.General.Default.NOT_OK;
	}
}
/// <summary>
/// Always five items, [36, ticket, 36, mask, mode], and the command byte is never masked.
/// </summary>
private void MakeFrame_CMD_SET_IMG_MODE_V1 ( out object[] _rParam
	, byte _maskPlayer
	, byte _imgMode )
{
	int i = 0;
	_rParam = new Object[5];

	_rParam[i] = (byte) FAMILLE_NUM;
	_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
	_rParam[i + 2] = CMD_SET_IMG_MODE_V1;
	_rParam[i + 3] = _maskPlayer;
	_rParam[i + 4] = _imgMode;
}

/// <summary>
/// Sends command 48 with a UInt16 post-roll type and a bool, always without a timestamp.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetPostRoll(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	UInt16 _postRollType,
	bool _nextBreak,
	out uint _Ticket)
{

	TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _returnCode = TorvoLinReturnCode.General.Default.OK;
	object[]		 _rcmd;

	byte[] _rTBuffer = null;
	try
	{
		MakeFrame_CMD_SET_PLST_POSTROLL_V1(out _rcmd, _maskPlayer, _postRollType, _nextBreak);
		if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
		{
			m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
				_ApplicationID,
				_rTBuffer));

			_Ticket = (uint)  _rcmd[1];
			return TorvoLinReturnCode.General.Default.OK;
		}

		_Ticket = 0;
		return _returnCode;
	}
	catch (Exception)
	{
		_Ticket = 0;
		return TorvoLinReturnCode.General.Default.NOT_OK;
	}
}
/// <summary>
/// Always six items. _nextBreak stays a bool, matching the Boolean decoded in the reply.
/// </summary>
private void MakeFrame_CMD_SET_PLST_POSTROLL_V1 ( out object[] _rParam
	, byte _maskPlayer
	, UInt16 _postRollType
	, bool _nextBreak)
{
	int i = 0;
	_rParam = new Object[6];

	_rParam[i] = (byte) FAMILLE_NUM;
	_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
	_rParam[i + 2] = CMD_SET_PLST_POSTROLL_V1;
	_rParam[i + 3] = _maskPlayer;
	_rParam[i + 4] = _postRollType;
	_rParam[i + 5] = _nextBreak;
}

/// <summary>
/// Sends command 40 with only the mask, always without a timestamp.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetStartAsRunLog(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	out uint _Ticket)
{

	TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _returnCode = TorvoLinReturnCode.General.Default.OK;
	object[]		 _rcmd;

	byte[] _rTBuffer = null;
	try
	{
		MakeFrame_CMD_START_AS_RUN_LOG_V1(out _rcmd, _maskPlayer);
		if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
		{
			m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
				_ApplicationID,
				_rTBuffer));

			_Ticket = (uint)  _rcmd[1];
			return TorvoLinReturnCode.General.Default.OK;
		}

		_Ticket = 0;
		return _returnCode;
	}
	catch (Exception)
	{
		_Ticket = 0;
		return TorvoLinReturnCode.General.Default.NOT_OK;
	}
}
/// <summary>
/// Always four items: the header plus the mask.
/// </summary>
private void MakeFrame_CMD_START_AS_RUN_LOG_V1 ( out object[] _rParam
	, byte _maskPlayer )
{
	int i = 0;
	_rParam = new Object[4];

	_rParam[i] = (byte) FAMILLE_NUM;
	_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
	_rParam[i + 2] = CMD_START_AS_RUN_LOG_V1;
	_rParam[i + 3] = _maskPlayer;
}

/// <summary>
/// Sends command 41 with only the mask, always without a timestamp.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetStopAsRunLog(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	out uint _Ticket)
{

	TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _returnCode = TorvoLinReturnCode.General.Default.OK;
	object[]		 _rcmd;

	byte[] _rTBuffer = null;
	try
	{
		MakeFrame_CMD_STOP_AS_RUN_LOG_V1(out _rcmd, _maskPlayer);
		if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
		{
			m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,
				_ApplicationID,
				_rTBuffer));

			_Ticket = (uint)  _rcmd[1];
			return TorvoLinReturnCode.General.Default.OK;
		}

		_Ticket = 0;
		return _returnCode;
	}
	catch (Exception)
	{
		_Ticket = 0;
		return TorvoLinReturnCode.General.Default.NOT_OK;
	}
}
/// <summary>
/// Always four items: the header plus the mask.
/// </summary>
private void MakeFrame_CMD_STOP_AS_RUN_LOG_V1 ( out object[] _rParam
	, byte _maskPlayer )
{
	int i = 0;
	_rParam = new Object[4];

	_rParam[i] = (byte) FAMILLE_NUM;
	_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
	_rParam[i + 2] = CMD_STOP_AS_RUN_LOG_V1;
	_rParam[i + 3] = _maskPlayer;
}

/// <summary>
/// Sends command 49 with a signed 16-bit duration, always without a timestamp.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetPostRollDuration(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	Int16 _postRollDuration,
	out uint _Ticket)
{

	TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _returnCode = TorvoLinReturnCode.General.Default.OK;
	object[]		 _rcmd;

	byte[] _rTBuffer = null;
	try
	{
		MakeFrame_CMD_SET_PLST_POSTROLL_DURATION_V1(out _rcmd, _maskPlayer, _postRollDuration);
		if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
		{
			m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID,	_ApplicationID,	_rTBuffer));

			_Ticket = (uint)  _rcmd[1];
			return TorvoLinReturnCode.General.Default.OK;
		}

		_Ticket = 0;
		return _returnCode;
	}
	catch (Exception)
	{
		_Ticket = 0;
		return TorvoLinReturnCode.General.Default.NOT_OK;
	}
}

/// <summary>
/// Always five items, with the Int16 duration last.
/// </summary>
private void MakeFrame_CMD_SET_PLST_POSTROLL_DURATION_V1 ( out object[] _rParam
	, byte _maskPlayer
	, Int16 _postRollDuration)
{
	int i = 0;
	_rParam = new Object[5];

	_rParam[i] = (byte) FAMILLE_NUM;
	_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
	_rParam[i + 2] = CMD_SET_PLST_POSTROLL_DURATION_V1;
	_rParam[i + 3] = _maskPlayer;
	_rParam[i + 4] = _postRollDuration;
}

/// <summary>
/// Sends command 50 with the end-cue flag, always without a timestamp.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetEndCue(	uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	bool endCueOn_B,
	out uint _Ticket)
{

	TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _returnCode = TorvoLinReturnCode.General.Default.OK;
	object[]		 _rcmd;

	byte[] _rTBuffer = null;
	try
	{
		MakeFrame_CMD_SET_PLST_END_CUE_V1(out _rcmd, _maskPlayer, endCueOn_B);
		if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
		{
			m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID, _ApplicationID,	_rTBuffer));

			_Ticket = (uint)  _rcmd[1];
			return TorvoLinReturnCode.General.Default.OK;
		}

		_Ticket = 0;
		return _returnCode;
	}
	catch (Exception)
	{
		_Ticket = 0;
		return TorvoLinReturnCode.General.Default.NOT_OK;
	}
}
/// <summary>
/// Always five items. The flag stays a bool in the last slot.
/// </summary>
private void MakeFrame_CMD_SET_PLST_END_CUE_V1 ( out object[] _rParam, byte _maskPlayer, bool endCueOn_B)
{
	int i = 0;
	_rParam = new Object[5];

	_rParam[i] = (byte) FAMILLE_NUM;
	_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
	_rParam[i + 2] = CMD_SET_PLST_END_CUE_V1;
	_rParam[i + 3] = _maskPlayer;
	_rParam[i + 4] = endCueOn_B;
}

/// <summary>
/// Sends command 51 with a GPI number, GPI type and UInt16 duration, always without a timestamp.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetEndCueParams( uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	byte _numGPI,
	byte _TypeGpi,
	UInt16 _duration,
	out uint _Ticket)
{

	TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _returnCode = TorvoLinReturnCode.General.Default.OK;
	object[]		 _rcmd;

	byte[] _rTBuffer = null;
	try
	{
		MakeFrame_CMD_SET_PLST_END_CUE_PARAMS_V1(out _rcmd, _maskPlayer, _numGPI, _TypeGpi, _duration);
		if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
		{
			m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID, _ApplicationID,	_rTBuffer));

			_Ticket = (uint)  _rcmd[1];
			return TorvoLinReturnCode.General.Default.OK;
		}

		_Ticket = 0;
		return _returnCode;
	}
	catch (Exception)
	{
		_Ticket = 0;
		return TorvoLinReturnCode.General.Default.NOT_OK;
	}
}
/// <summary>
/// Always seven items, in the order mask, _numGPI, _TypeGpi, _duration.
/// </summary>
private void MakeFrame_CMD_SET_PLST_END_CUE_PARAMS_V1 ( out object[] _rParam
	, byte _maskPlayer
	, byte _numGPI
	, byte _TypeGpi
	, UInt16 _duration )
{
	int i = 0;
	_rParam = new Object[7];

	_rParam[i] = (byte) FAMILLE_NUM;
	_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
	_rParam[i + 2] = CMD_SET_PLST_END_CUE_PARAMS_V1;
	_rParam[i + 3] = _maskPlayer;
	_rParam[i + 4] = _numGPI;
	_rParam[i + 5] = _TypeGpi;
	_rParam[i + 6] = _duration;
}

public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetEndCuePreRoll(	uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	UInt16 _ValPreroll,
	out uint _Ticket)
{

	TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _returnCode = TorvoLinReturnCode.General.Default.OK;
	object[]		 _rcmd;

	byte[] _rTBuffer = null;
	try
	{
		MakeFrame_CMD_SET_PLST_END_CUE_PREROLL_V1(out _rcmd, _maskPlayer, _ValPreroll);
		if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
		{
			m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID, _ApplicationID,	_rTBuffer));

			_Ticket = (uint)  _rcmd[1];
			return TorvoLinReturnCode.General.Default.OK;
		}

		_Ticket = 0;
		return _returnCode;
	}
	catch (Exception)
	{
		_Ticket = 0;
		return TorvoLinReturnCode.General.Default.NOT_OK;
	}
}
private void MakeFrame_CMD_SET_PLST_END_CUE_PREROLL_V1 ( out object[] _rParam
	, byte _maskPlayer
	, UInt16 _ValPreroll )
{
	int i = 0;
	_rParam = new Object[5];

	_rParam[i] = (byte) FAMILLE_NUM;
	_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
	_rParam[i + 2] = CMD_SET_PLST_END_CUE_PREROLL_V1;
	_rParam[i + 3] = _maskPlayer;
	_rParam[i + 4] = _ValPreroll;
}

/// <summary>
/// Timestamp-less form of SetResyncPlayer.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetResyncPlayer(uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	UInt32 _irqToReach,
	out uint _Ticket)
{
return SetResyncPlayer(_MachineID, _ApplicationID, null, _maskPlayer, _irqToReach, out _Ticket);
}

/// <summary>
/// Sends command 53 with a UInt32 target through the standard path. Unlike the other playlist
/// settings, it can carry a timestamp.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetResyncPlayer(uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	UInt32 _irqToReach,
	out uint _Ticket)
{
	TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _returnCode = TorvoLinReturnCode.General.Default.OK;
	object[]		 _rcmd;

	byte[] _rTBuffer = null;
	try
	{
		MakeFrame_CMD_SET_PLST_RESYNC_PLAYER_V1(out _rcmd, _TimeStamp , _maskPlayer , _irqToReach );
		if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
		{
			m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID, _ApplicationID, _rTBuffer, _TimeStamp));

			_Ticket = (uint)  _rcmd[1];
			return TorvoLinReturnCode.General.Default.OK;
		}

		_Ticket = 0;
		return _returnCode;
	}
	catch (Exception)
	{
		_Ticket = 0;
		return TorvoLinReturnCode.General.Default.NOT_OK;
	}
}
/// <summary>
/// Five or six items, with _irqToReach stored as a UInt32.
/// </summary>
private void MakeFrame_CMD_SET_PLST_RESYNC_PLAYER_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, UInt32 _irqToReach )
{
	int i = 0;
	if (_TimeStamp != null)
		_rParam = new Object[6];
	else
		_rParam = new Object[5];

	_rParam[i] = (byte) FAMILLE_NUM;
	_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
	_rParam[i + 2] = CMD_SET_PLST_RESYNC_PLAYER_V1;
	if (_TimeStamp != null)
	{
		_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
		_rParam[i + 3] = _TimeStamp;
		i=i+1;
	}

	_rParam[i + 3] = _maskPlayer;
	_rParam[i + 4] = _irqToReach;
}

/// <summary>
/// Timestamp-less form of PlaySync.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PlaySync(	uint _MachineID,
	byte _ApplicationID,
	byte _maskPlayer,
	byte _numTL,
	uint _Delta,
	byte _instance,
	byte _addInFifo,
	out uint _Ticket)
{
return PlaySync(_MachineID, _ApplicationID, null, _maskPlayer, _numTL, _Delta, _instance, _addInFifo, out _Ticket);
}

/// <summary>
/// Sends command 54. _addInFifo is taken as a byte, not a bool, and written as given, so the caller
/// chooses the exact value.
/// </summary>
public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PlaySync(	uint _MachineID,
	byte _ApplicationID,
	IpdDataObject.TimeStamp _TimeStamp,
	byte _maskPlayer,
	byte _numTL,
	uint _Delta,
	byte _instance,
	byte _addInFifo,
	out uint _Ticket)
{
	TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _returnCode = TorvoLinReturnCode.General.Default.OK;
	object[]		 _rcmd;

	byte[] _rTBuffer = null;
	try
	{
		MakeFrame_CMD_TIMELINE_PLAYSYNC_V1(out _rcmd, _TimeStamp , _maskPlayer , _numTL , _Delta, _instance, _addInFifo );
		if ((_returnCode = Encode(false,_rcmd,out _rTBuffer)) == TorvoLinReturnCode.General.Default.OK)
		{
			m_CAVSP_Parent.EnqueueData(	new CDataBufferOut(	_MachineID, _ApplicationID, _rTBuffer, _TimeStamp));

			_Ticket = (uint)  _rcmd[1];
			return TorvoLinReturnCode.General.Default.OK;
		}

		_Ticket = 0;
		return _returnCode;
	}
	catch (Exception)
	{
		_Ticket = 0;
		return TorvoLinReturnCode.General.Default.NOT_OK;
	}
}	
/// <summary>
/// Eight items without a timestamp, nine with one, in the order mask, timeline number, UInt32
/// delta, instance, FIFO byte.
/// </summary>
private void MakeFrame_CMD_TIMELINE_PLAYSYNC_V1 ( out object[] _rParam
	, TimeStamp _TimeStamp
	, byte _maskPlayer
	, byte _numTL
	, uint _Delta
	, byte _instance
	, byte _addInFifo
	  )
{
	int i = 0;
	if (_TimeStamp != null)
		_rParam = new Object[9];
	else
		_rParam = new Object[8];

	_rParam[i] = (byte) FAMILLE_NUM;
	_rParam[i + 1] = (uint) m_CAVSP_Parent.GetNextTicket();
	_rParam[i + 2] = CMD_TIMELINE_PLAYSYNC_V1;
	if (_TimeStamp != null)
	{
		_rParam[i + 2] = (byte) (((byte) _rParam[i + 2]) | IpdDataObject.TimeStamp.ENCODE_MASK);
		_rParam[i + 3] = _TimeStamp;
		i=i+1;
	}

	_rParam[i + 3] = _maskPlayer;
	_rParam[i + 4] = _numTL;
	_rParam[i + 5] = _Delta;
	_rParam[i + 6] = _instance;
	_rParam[i + 7] = _addInFifo;
}
}
}
