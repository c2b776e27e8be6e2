using CIpRemoteCom;
using TorvoLinReturnCode;
using System.Management;
using General = TorvoLinReturnCode.General;

namespace CAVSP
{
    //////////////////////////////////////////////////////////////////////////
    // command 1 type AVSP
    
    /// <summary>
    /// Gestion du proc AVSP Multicam
    /// </summary>
    public partial class MulticamTimeLineCommand : AVSPEncoder
    {
        #region CRemoteReceip
		/// <summary>
		/// Decodes one received message by its command code, then raises eEvent_DataReceived with
		/// the decoded fields or eEvent_DataReceivedError with the failure code. Returns true when
		/// the message was delivered or when no data listener is attached, and false when decoding
		/// failed or the code is unknown.
		/// </summary>
		public bool DataReceived(CDataBufferIn _CDataBufferIn)
		{
			// Starts at OK, but every case and the default overwrite it. The value after the
			// switch is therefore always the result for this command.
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode			lTorvoLinCode									= General.Default.OK;
			// Assigned by Decode through the out argument in every case. In the default case no
			// Decode runs and it stays null, but then the code is not OK, so it is never sent to
			// the data listener as null.
			object[]												lObject										= null;
			// With no data listener attached, the message is not decoded at all and true is
			// returned. In that state the error listener never hears of unknown or malformed
			// commands.
			if( eEvent_DataReceived == null ) return true;

			// The events below read Commande from the buffer again for their event id, so both
			// uses see the same byte.
			byte													lCommande									= _CDataBufferIn.Commande;

			// In every case the type list after the out argument is the field layout for that
			// code. It starts with a byte and an LsmSerialNum, then a second byte except for codes
			// 10, 11 and 12, and then the command-specific arguments. Changing the order or length
			// of a list changes what lObject holds for listeners of that command. The order of the
			// cases has no effect. Several codes share one layout, for example 96, 107 and 108 all
			// end with a TimelineArg. The leading 0,0,0,false arguments are the same in every
			// case. A code added to the protocol without a case here is reported as
			// UNKNOWN_REPLY_TYPE.
			switch( lCommande )
			{
									// ------------ command 1 type AVSP----------------

									// Play
				case 1		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte); break;

									// ------------ command 2 type AVSP----------------

									// Stop
				case 2		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_UInt16); break;

									// ------------ command 9 type AVSP----------------

									// ModeChange
				case 9		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,	AVSP_byte); break;

									// ------------ command 10 type AVSP----------------

									// Towards end
				case 10		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum); break;

									// ------------ command 11 type AVSP----------------

									// Towards beginning
				case 11		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum); break;

									// ------------ command 12 type AVSP----------------

									// Return to mark
				case 12		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum); break;

									// ------------ command 3 type AVSP----------------

									// PlayFrame
				case 3		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineArg); break;

									// ------------ command 4 type AVSP----------------

									// PlayFrameReverse
				case 4		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineArg); break;

									// ------------ command 8 type AVSP----------------

									// PlayContinuousForward
				case 8		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineArg); break;

									// ------------ command 32 type AVSP----------------

									// PlayContinuousBackward
				case 32		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineArg); break;

									// ------------ command 35 type AVSP----------------

									// PlayContinuousBackward10X
				case 35		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineArg); break;

									// ------------ command 5 type AVSP----------------

									// Play2X
				case 5		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineConfigArg); break;

									// ------------ command 53 type AVSP----------------

									// TimelineInfo
				case 53		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineInfoCopy); break;

									// ------------ command 54 type AVSP----------------

									// TimelineInfo2
				case 54		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineInfoCopy); break;

									// ------------ command 59 type AVSP----------------

									// SaveConfig
				case 59		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte); break;

									// ------------ command 61 type AVSP----------------

									// RestoreConfig
				case 61		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte); break;

									// ------------ command 60 type AVSP----------------

									// GotoTime
				case 60		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_UInt16); break;

									// ------------ command 63 type AVSP----------------

									// PullCfg
				case 63		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte); break;

									// ------------ command 66 type AVSP----------------

									// TimelineConvertPlaylist-Up
				case 66		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineConvertPlaylist); break;

									// ------------ command 65 type AVSP----------------

									// TimelineConvertPlaylist-Down
				case 65		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_UInt32); break;

									// ------------ command 71 type AVSP----------------

									// FreezeImage
				case 71		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte); break;

									// ------------ command 96 type AVSP----------------

									// TimelineInsert
				case 96		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineArg); break;

									// ------------ command 108 type AVSP----------------

									// TimelineTakeAir
				case 108	: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineArg); break;

									// ------------ command 107 type AVSP----------------

									// TimelineTake
				case 107	: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineArg); break;

									// ------------ command 98 type AVSP----------------

									// TimelineRollInContinuousForward
				case 98		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineInsertAirEditArg); break;

									// ------------ command 99 type AVSP----------------

									// TimelineRollInContinuousBack
				case 99		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineInsertAirEditArg); break;

									// ------------ command 100 type AVSP----------------

									// TimelineDelete
				case 100	: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineDeleteArg); break;

									// ------------ command 101 type AVSP----------------

									// TimelineCut
				case 101	: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineCutArg); break;

									// ------------ command 102 type AVSP----------------

									// TimelineExtend
				case 102	: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineExtendArg); break;

									// ------------ command 103 type AVSP----------------

									// TimelineWipe
				case 103	: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineExtendArg); break;
				
									// ------------ command 105 type AVSP----------------

									// TimelineEffect
				case 105	: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineEffectArg); break;

									// ------------ command 110 type AVSP----------------

									// TimelineInsertAir
				case 110	: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineInsertAirEditArg); break;

									// ------------ command 6 type AVSP----------------

									// TimelineInsert
				case 6		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineInsertArg); break;

									// ------------ command 13 type AVSP----------------

									// TimelineInsert1
				case 13		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineInsertArg); break;

									// ------------ command 14 type AVSP----------------

									// TimelineDelete
				case 14		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineDeleteArg); break;

									// ------------ command 15 type AVSP----------------

									// TimelineCut
				case 15		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineCutArg); break;

									// ------------ command 26 type AVSP----------------

									// TimelineExtend_1
				case 26		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineExtendArg); break;

									// ------------ command 27 type AVSP----------------

									// TimelineWipe_1
				case 27		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineExtendArg); break;

									// ------------ command 31 type AVSP----------------

									// TimelineRoll_1
				case 31		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineExtendArg,AVSP_Int32); break;

									// ------------ command 28 type AVSP----------------

									// TimelineMove
				case 28		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineMoveArg); break;

									// ------------ command 29 type AVSP----------------

									// TimelineSlip
				case 29		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineSlipArg); break;

									// ------------ command 30 type AVSP----------------

									// TimelineSlide
				case 30		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineSlideArg); break;

									// ------------ command 37 type AVSP----------------

									// TimelineReplace
				case 37		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineReplaceArg); break;

									// ------------ command 36 type AVSP----------------

									// TimelineEffect
				case 36		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineEffectArg); break;

									// ------------ command 57 type AVSP----------------

									// ChangeInPoint
				case 57		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_Int16,AVSP_byte); break;

									// ------------ command 58 type AVSP----------------

									// ChangeOutPoint
				case 58		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_byte,AVSP_byte); break;

									// ------------ command 64 type AVSP----------------

									// TimelineSpeed
				case 64		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineSpeedArg); break;

									// ------------ command 16 type AVSP----------------

									// TimelineTag
				case 16		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineTagArg); break;

									// ------------ command 17 type AVSP----------------

									// TimelineTagAll
				case 17		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineTagArg); break;

									// ------------ command 18 type AVSP----------------

									// TimelineTagAllForward
				case 18		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineTagArg); break;

									// ------------ command 19 type AVSP----------------

									// TimelineTagAllBack
				case 19		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineTagArg); break;

									// ------------ command 20 type AVSP----------------

									// ClearPgmTag
				case 20		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineTagArg); break;

									// ------------ command 21 type AVSP----------------

									// ClearPvwTag
				case 21		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineTagArg); break;

									// ------------ command 22 type AVSP----------------

									// ClearAllTag
				case 22		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineTagArg); break;

									// ------------ command 23 type AVSP----------------

									// ReturnToRef
				case 23		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineTagArg); break;

									// ------------ command 38 type AVSP----------------

									// AVSP_JtlCtrlSetTrackPatch
				case 38		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,	AVSP_byte,AVSP_byte); break;

									// ------------ command 49 type AVSP----------------

									// AVSP_JtlCtrlSetOutputPatch
				case 49		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,	AVSP_byte,AVSP_UInt32); break;

									// ------------ command 50 type AVSP----------------

									// AVSP_JtlCtrlSetInputPatch
				case 50		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,	AVSP_byte,AVSP_UInt32); break;

									// ------------ command 51 type AVSP----------------

									// AVSP_JtlCtrlGetTrackPatch
				case 51		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,	AVSP_byte); break;

									// ------------ command 52 type AVSP----------------

									// AVSP_JtlCtrlGetOutputPatch
				case 52		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,	AVSP_byte); break;

									// ------------ command 67 type AVSP----------------

									// TimelineMerge
				case 67		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineMergeArg); break;

									// ------------ command 68 type AVSP----------------

									// TimelineCommit
				case 68		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineCommitArg); break;

									// ------------ command 69 type AVSP----------------

									// TimelineGC
				case 69		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelineGCArg); break;

									// ------------ command 70 type AVSP----------------

									// TimelinePull
				case 70		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_TimelinePullArg); break;

									// ------------ command 72 type AVSP----------------

									// TimelinePreview
				case 72		: lTorvoLinCode		= Decode(0,0,0,false,_CDataBufferIn, out lObject,AVSP_byte,AVSP_LsmSerialNum,AVSP_byte,AVSP_byte); break;

				// Codes with no case above are treated as failures and go to the error listener,
				// never to the data listener.
				default: lTorvoLinCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE; break;
			}

			// Only a message whose decode returned OK reaches the data listener. Any other code,
			// from Decode or from the default case, takes the error path below.
			System.EventHandler lDataReceived = eEvent_DataReceived;
			if( lTorvoLinCode == TorvoLinReturnCode.General.Default.OK && lDataReceived != null )
			{
				// The payload is a two-element array. The first element holds the sender details
				// built from the buffer's MachineID, ApplicationID, time stamp flag and value, and
				// Ticket. The second is lObject as a nested array, not spread out. The event id is
				// the command byte widened to int, for example 101 for TimelineCut.
				lDataReceived(this, new RenlaNix.CEventData((int)(_CDataBufferIn.Commande), new object[]{ new CMsgInfo(_CDataBufferIn.MachineID,_CDataBufferIn.ApplicationID,_CDataBufferIn.HasTimeStamp,_CDataBufferIn.TimeStampValue,_CDataBufferIn.Ticket), lObject}) );
				// True tells the caller the message was decoded and delivered.
				return true;
			}

			// Error reporting is optional. Without this listener, a failed decode is visible only
			// through the false return.
			System.EventHandler lDataReceivedError = eEvent_DataReceivedError;
			if( lDataReceivedError != null )
			{
				// Replaces the decode result with a one-element array holding the failure code.
				// Error listeners then receive the same [sender info, object[]] shape as data
				// listeners and find the code at index 0 of the inner array.
				lObject = new object[]{ lTorvoLinCode };
				lDataReceivedError(this, new RenlaNix.CEventData((int)(_CDataBufferIn.Commande), new object[]{ new CMsgInfo(_CDataBufferIn.MachineID,_CDataBufferIn.ApplicationID,_CDataBufferIn.HasTimeStamp,_CDataBufferIn.TimeStampValue,_CDataBufferIn.Ticket), lObject}) );
			}

			// Returned for unknown codes and decoding failures alike, whether or not an error
			// listener was notified.
			return false;
		}
        #endregion
    }
}
