/*
 * Translates enum values one to one between the logic user-manager layer (the Logic* types) and
 * the controller layer (the Ctrl* types), one method per direction for each enum pair. Every
 * method follows the same three steps: preset a fallback result, switch on the input to pick the
 * member with the same name on the other side, then return the result. Any value not named in a
 * switch keeps the fallback. Any exception is caught, written to the infrastructure log under the
 * class's m_LogType, and the method still returns whatever retVal holds. The methods keep no
 * shared state apart from that log type.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Controler.CtrlData {
	internal partial class LogicUserManagerSFEnumConversionInternalStatic:
		ICtrlLogicUserManagerSFEnumConversionInternalStatic {
		#region Interface CtrlLogicUserManagerSF.EnumConversion
		/// <summary>
		/// Maps a logic copy/move choice to the controller enum by member name rather than by
		/// numeric value, so the two enums may order or number their members differently. For
		/// example, LogicPlayListCopyMove.PlayListCopyMove_Move comes back as
		/// CtrlPlayListCopyMove.PlayListCopyMove_Move.
		/// </summary>
		public CtrlPlayListCopyMove ConvertLogicPlayListCopyMove(LogicPlayListCopyMove _PlayListCopyMove) {
			// Fallback for input the switch does not name, such as an integer cast to the enum.
			// (LogicPlayListCopyMove)99 falls through to default and returns
			// PlayListCopyMove_CancellCopyMove.
			CtrlPlayListCopyMove retVal = CtrlPlayListCopyMove.PlayListCopyMove_CancellCopyMove;
			try {
				// A case assigns a result only when the input equals one of the named members.
				// Each named member maps to its same-named counterpart, so converting one way and
				// then back returns the starting member.
				switch (_PlayListCopyMove) {
				case LogicPlayListCopyMove.PlayListCopyMove_CancellCopyMove:		retVal = CtrlPlayListCopyMove.PlayListCopyMove_CancellCopyMove;			break;
				case LogicPlayListCopyMove.PlayListCopyMove_Move:					retVal = CtrlPlayListCopyMove.PlayListCopyMove_Move;					break;
				case LogicPlayListCopyMove.PlayListCopyMove_Copy:					retVal = CtrlPlayListCopyMove.PlayListCopyMove_Copy;					break;
				// The empty default leaves the preset fallback in place instead of throwing, so an
				// unknown value converts quietly with no log entry.
				default: break;}
			} catch (System.Exception ex) {
				// The exception is only logged and not rethrown, so callers always get an enum
				// value back. A caller cannot tell a logged failure from a real
				// PlayListCopyMove_CancellCopyMove result.
				InfraStaticPublic.Instance.Log.AddException (m_LogType, ex);}
			// Returns the mapped member, or the fallback when nothing matched.
			return retVal;
		}
		/// <summary>
		/// Inverse of ConvertLogicPlayListCopyMove. It uses the same fallback, so an unknown value
		/// in either direction ends as PlayListCopyMove_CancellCopyMove.
		/// </summary>
		public LogicPlayListCopyMove ConvertCtrlPlayListCopyMove(CtrlPlayListCopyMove _PlayListCopyMove) {
			LogicPlayListCopyMove retVal = LogicPlayListCopyMove.PlayListCopyMove_CancellCopyMove;
			try {
				switch (_PlayListCopyMove) {
				case CtrlPlayListCopyMove.PlayListCopyMove_CancellCopyMove:		retVal = LogicPlayListCopyMove.PlayListCopyMove_CancellCopyMove;			break;
				case CtrlPlayListCopyMove.PlayListCopyMove_Move:				retVal = LogicPlayListCopyMove.PlayListCopyMove_Move;					break;
				case CtrlPlayListCopyMove.PlayListCopyMove_Copy:				retVal = LogicPlayListCopyMove.PlayListCopyMove_Copy;					break;
				default: break;}
			} catch (System.Exception ex) {
				InfraStaticPublic.Instance.Log.AddException (m_LogType, ex);}
			return retVal;
		}
		/// <summary>
		/// Two-member mapping. GPIO maps to GPIO and System maps to System.
		/// </summary>
		public CtrlKeyOutput ConvertLogicKeyOutput(LogicKeyOutput _KeyOutput) {
			// KeyOutput_System is the fallback. An unnamed value therefore converts as System,
			// never as GPIO.
			CtrlKeyOutput retVal = CtrlKeyOutput.KeyOutput_System;
			try {
				switch (_KeyOutput) {
				case LogicKeyOutput.KeyOutput_GPIO:		retVal = CtrlKeyOutput.KeyOutput_GPIO;			break;
				case LogicKeyOutput.KeyOutput_System:	retVal = CtrlKeyOutput.KeyOutput_System;		break;
				default: break;}
			} catch (System.Exception ex) {
				InfraStaticPublic.Instance.Log.AddException (m_LogType, ex);}
			return retVal;
		}
		/// <summary>
		/// Mirror of ConvertLogicKeyOutput, with the same KeyOutput_System fallback.
		/// </summary>
		public LogicKeyOutput ConvertCtrlKeyOutput(CtrlKeyOutput _KeyOutput) {
			LogicKeyOutput retVal = LogicKeyOutput.KeyOutput_System;
			try {
				switch (_KeyOutput) {
				case CtrlKeyOutput.KeyOutput_GPIO:		retVal = LogicKeyOutput.KeyOutput_GPIO;			break;
				case CtrlKeyOutput.KeyOutput_System:	retVal = LogicKeyOutput.KeyOutput_System;		break;
				default: break;}
			} catch (System.Exception ex) {
				InfraStaticPublic.Instance.Log.AddException (m_LogType, ex);}
			return retVal;
		}
		/// <summary>
		/// Maps the stop behaviour by name: BackToStartOut maps to BackToStartOut and None maps to
		/// None.
		/// </summary>
		public CtrlPlayListActionTakenOnStop ConvertLogicPlayListActionTakenOnStop(LogicPlayListActionTakenOnStop _PlayListActionTakenOnStop) {
			// The fallback is BackToStartOut, not None. An unrecognised value therefore yields the
			// BackToStartOut member rather than the None member.
			CtrlPlayListActionTakenOnStop retVal = CtrlPlayListActionTakenOnStop.PlayListActionTakenOnStop_BackToStartOut;
			try {
				switch (_PlayListActionTakenOnStop) {
				case LogicPlayListActionTakenOnStop.PlayListActionTakenOnStop_BackToStartOut:		retVal = CtrlPlayListActionTakenOnStop.PlayListActionTakenOnStop_BackToStartOut;			break;
				case LogicPlayListActionTakenOnStop.PlayListActionTakenOnStop_None:					retVal = CtrlPlayListActionTakenOnStop.PlayListActionTakenOnStop_None;					break;
				default: break;}
			} catch (System.Exception ex) {
				InfraStaticPublic.Instance.Log.AddException (m_LogType, ex);}
			return retVal;
		}
		/// <summary>
		/// Reverse direction of ConvertLogicPlayListActionTakenOnStop, with the same BackToStartOut
		/// fallback.
		/// </summary>
		public LogicPlayListActionTakenOnStop ConvertCtrlPlayListActionTakenOnStop(CtrlPlayListActionTakenOnStop _PlayListActionTakenOnStop) {
			LogicPlayListActionTakenOnStop retVal = LogicPlayListActionTakenOnStop.PlayListActionTakenOnStop_BackToStartOut;
			try {
				switch (_PlayListActionTakenOnStop) {
				case CtrlPlayListActionTakenOnStop.PlayListActionTakenOnStop_BackToStartOut:		retVal = LogicPlayListActionTakenOnStop.PlayListActionTakenOnStop_BackToStartOut;			break;
				case CtrlPlayListActionTakenOnStop.PlayListActionTakenOnStop_None:					retVal = LogicPlayListActionTakenOnStop.PlayListActionTakenOnStop_None;					break;
				default: break;}
			} catch (System.Exception ex) {
				InfraStaticPublic.Instance.Log.AddException (m_LogType, ex);}
			return retVal;
		}
		/// <summary>
		/// Converts the three mode identifiers Administrator, Editing and Playback to their
		/// controller counterparts.
		/// </summary>
		public CtrlModeId ConvertLogicModeId(LogicModeId _ModeId) {
			// Administrator is both a real mapping and the fallback. A value outside the three
			// named modes is returned as Administrator, so the result alone does not show whether
			// the input was recognised.
			CtrlModeId retVal = CtrlModeId.Administrator;
			try {
				switch (_ModeId) {
				case LogicModeId.Administrator:		retVal = CtrlModeId.Administrator;			break;
				case LogicModeId.Editing:			retVal = CtrlModeId.Editing;				break;
				case LogicModeId.Playback:			retVal = CtrlModeId.Playback;				break;
				default: break;}
			} catch (System.Exception ex) {
				InfraStaticPublic.Instance.Log.AddException (m_LogType, ex);}
			return retVal;
		}
		/// <summary>
		/// Mirror of ConvertLogicModeId. Unknown controller modes also become Administrator on the
		/// logic side.
		/// </summary>
		public LogicModeId ConvertCtrlModeId(CtrlModeId _ModeId) {
			LogicModeId retVal = LogicModeId.Administrator;
			try {
				switch (_ModeId) {
				case CtrlModeId.Administrator:		retVal = LogicModeId.Administrator;			break;
				case CtrlModeId.Editing:			retVal = LogicModeId.Editing;				break;
				case CtrlModeId.Playback:			retVal = LogicModeId.Playback;				break;
				default: break;}
			} catch (System.Exception ex) {
				InfraStaticPublic.Instance.Log.AddException (m_LogType, ex);}
			return retVal;
		}
		/// <summary>
		/// The cases are listed out of numeric order, and matching is by name only. For example,
		/// LogicFFSpeedValues.Speed_166 returns CtrlFFSpeedValues.Speed_166 whatever integers the
		/// two enums give that member.
		/// </summary>
		public CtrlFFSpeedValues ConvertLogicFFSpeedValues(LogicFFSpeedValues _FFSpeedValues) {
			// Speed_50 doubles as the first case and the fallback, so an unnamed speed value is
			// returned as Speed_50.
			CtrlFFSpeedValues retVal = CtrlFFSpeedValues.Speed_50;
			try {
				// Seventeen named speeds are mapped. A member added to LogicFFSpeedValues without
				// a case here would convert to Speed_50.
				switch (_FFSpeedValues) {
				case LogicFFSpeedValues.Speed_50:		retVal = CtrlFFSpeedValues.Speed_50;		break;
				case LogicFFSpeedValues.Speed_500:		retVal = CtrlFFSpeedValues.Speed_500;		break;
				case LogicFFSpeedValues.Speed_100:		retVal = CtrlFFSpeedValues.Speed_100;		break;
				case LogicFFSpeedValues.Speed_166:		retVal = CtrlFFSpeedValues.Speed_166;		break;
				case LogicFFSpeedValues.Speed_133:		retVal = CtrlFFSpeedValues.Speed_133;		break;
				case LogicFFSpeedValues.Speed_75:		retVal = CtrlFFSpeedValues.Speed_75;		break;
				case LogicFFSpeedValues.Speed_66:		retVal = CtrlFFSpeedValues.Speed_66;		break;
				case LogicFFSpeedValues.Speed_1000:		retVal = CtrlFFSpeedValues.Speed_1000;		break;
				case LogicFFSpeedValues.Speed_3500:		retVal = CtrlFFSpeedValues.Speed_3500;		break;
				case LogicFFSpeedValues.Speed_33:		retVal = CtrlFFSpeedValues.Speed_33;		break;
				case LogicFFSpeedValues.Speed_366:		retVal = CtrlFFSpeedValues.Speed_366;		break;
				case LogicFFSpeedValues.Speed_333:		retVal = CtrlFFSpeedValues.Speed_333;		break;
				case LogicFFSpeedValues.Speed_300:		retVal = CtrlFFSpeedValues.Speed_300;		break;
				case LogicFFSpeedValues.Speed_25:		retVal = CtrlFFSpeedValues.Speed_25;		break;
				case LogicFFSpeedValues.Speed_200:		retVal = CtrlFFSpeedValues.Speed_200;		break;
				case LogicFFSpeedValues.Speed_266:		retVal = CtrlFFSpeedValues.Speed_266;		break;
				case LogicFFSpeedValues.Speed_233:		retVal = CtrlFFSpeedValues.Speed_233;		break;
				// Values that reach this empty default keep Speed_50.
				default: break;}
			} catch (System.Exception ex) {
				InfraStaticPublic.Instance.Log.AddException (m_LogType, ex);}
			return retVal;
		}
		/// <summary>
		/// Inverse of ConvertLogicFFSpeedValues, with the same seventeen names and the same
		/// Speed_50 fallback. A member added to only one of the two switches would break round
		/// trips for that member.
		/// </summary>
		public LogicFFSpeedValues ConvertCtrlFFSpeedValues(CtrlFFSpeedValues _FFSpeedValues) {
			LogicFFSpeedValues retVal = LogicFFSpeedValues.Speed_50;
			try {
				switch (_FFSpeedValues) {
				case CtrlFFSpeedValues.Speed_50:		retVal = LogicFFSpeedValues.Speed_50;		break;
				case CtrlFFSpeedValues.Speed_500:		retVal = LogicFFSpeedValues.Speed_500;		break;
				case CtrlFFSpeedValues.Speed_100:		retVal = LogicFFSpeedValues.Speed_100;		break;
				case CtrlFFSpeedValues.Speed_166:		retVal = LogicFFSpeedValues.Speed_166;		break;
				case CtrlFFSpeedValues.Speed_133:		retVal = LogicFFSpeedValues.Speed_133;		break;
				case CtrlFFSpeedValues.Speed_75:		retVal = LogicFFSpeedValues.Speed_75;		break;
				case CtrlFFSpeedValues.Speed_66:		retVal = LogicFFSpeedValues.Speed_66;		break;
				case CtrlFFSpeedValues.Speed_1000:		retVal = LogicFFSpeedValues.Speed_1000;		break;
				case CtrlFFSpeedValues.Speed_3500:		retVal = LogicFFSpeedValues.Speed_3500;		break;
				case CtrlFFSpeedValues.Speed_33:		retVal = LogicFFSpeedValues.Speed_33;		break;
				case CtrlFFSpeedValues.Speed_366:		retVal = LogicFFSpeedValues.Speed_366;		break;
				case CtrlFFSpeedValues.Speed_333:		retVal = LogicFFSpeedValues.Speed_333;		break;
				case CtrlFFSpeedValues.Speed_300:		retVal = LogicFFSpeedValues.Speed_300;		break;
				case CtrlFFSpeedValues.Speed_25:		retVal = LogicFFSpeedValues.Speed_25;		break;
				case CtrlFFSpeedValues.Speed_200:		retVal = LogicFFSpeedValues.Speed_200;		break;
				case CtrlFFSpeedValues.Speed_266:		retVal = LogicFFSpeedValues.Speed_266;		break;
				case CtrlFFSpeedValues.Speed_233:		retVal = LogicFFSpeedValues.Speed_233;		break;
				default: break;}
			} catch (System.Exception ex) {
				InfraStaticPublic.Instance.Log.AddException (m_LogType, ex);}
			return retVal;
		}
		/// <summary>
		/// Maps the four transport settings BothInAndOut, InputOnly, ManualIn and None by name.
		/// </summary>
		public CtrlPlayListDefTransport ConvertLogicPlayListDefTransport(LogicPlayListDefTransport _PlayListDefTransport) {
			// The fallback is BothInAndOut, not None. An unrecognised value converts to
			// BothInAndOut.
			CtrlPlayListDefTransport retVal = CtrlPlayListDefTransport.PlayListDefTransport_BothInAndOut;
			try {
				switch (_PlayListDefTransport) {
				case LogicPlayListDefTransport.PlayListDefTransport_BothInAndOut:		retVal = CtrlPlayListDefTransport.PlayListDefTransport_BothInAndOut;			break;
				case LogicPlayListDefTransport.PlayListDefTransport_InputOnly:			retVal = CtrlPlayListDefTransport.PlayListDefTransport_InputOnly;				break;
				case LogicPlayListDefTransport.PlayListDefTransport_ManualIn:			retVal = CtrlPlayListDefTransport.PlayListDefTransport_ManualIn;				break;
				case LogicPlayListDefTransport.PlayListDefTransport_None:				retVal = CtrlPlayListDefTransport.PlayListDefTransport_None;					break;
				default: break;}
			} catch (System.Exception ex) {
				InfraStaticPublic.Instance.Log.AddException (m_LogType, ex);}
			return retVal;
		}
		/// <summary>
		/// Reverse of ConvertLogicPlayListDefTransport, with the same BothInAndOut fallback.
		/// </summary>
		public LogicPlayListDefTransport ConvertCtrlPlayListDefTransport(CtrlPlayListDefTransport _PlayListDefTransport) {
			LogicPlayListDefTransport retVal = LogicPlayListDefTransport.PlayListDefTransport_BothInAndOut;
			try {
				switch (_PlayListDefTransport) {
				case CtrlPlayListDefTransport.PlayListDefTransport_BothInAndOut:		retVal = LogicPlayListDefTransport.PlayListDefTransport_BothInAndOut;			break;
				case CtrlPlayListDefTransport.PlayListDefTransport_InputOnly:			retVal = LogicPlayListDefTransport.PlayListDefTransport_InputOnly;				break;
				case CtrlPlayListDefTransport.PlayListDefTransport_ManualIn:			retVal = LogicPlayListDefTransport.PlayListDefTransport_ManualIn;				break;
				case CtrlPlayListDefTransport.PlayListDefTransport_None:				retVal = LogicPlayListDefTransport.PlayListDefTransport_None;					break;
				default: break;}
			} catch (System.Exception ex) {
				InfraStaticPublic.Instance.Log.AddException (m_LogType, ex);}
			return retVal;
		}
		/// <summary>
		/// Maps the five start modes LYON, SYON, Circle, Loop and Off to same-named controller
		/// members.
		/// </summary>
		public CtrlPlayListStartMode ConvertLogicPlayListStartMode(LogicPlayListStartMode _PlayListStartMode) {
			// LYON is the fallback. An unnamed value yields LYON rather than Off.
			CtrlPlayListStartMode retVal = CtrlPlayListStartMode.PlayListStartMode_LYON;
			try {
				switch (_PlayListStartMode) {
				case LogicPlayListStartMode.PlayListStartMode_LYON:					retVal = CtrlPlayListStartMode.PlayListStartMode_LYON;					break;
				case LogicPlayListStartMode.PlayListStartMode_SYON:					retVal = CtrlPlayListStartMode.PlayListStartMode_SYON;					break;
				case LogicPlayListStartMode.PlayListStartMode_Circle:				retVal = CtrlPlayListStartMode.PlayListStartMode_Circle;				break;
				case LogicPlayListStartMode.PlayListStartMode_Loop:					retVal = CtrlPlayListStartMode.PlayListStartMode_Loop;					break;
				case LogicPlayListStartMode.PlayListStartMode_Off:					retVal = CtrlPlayListStartMode.PlayListStartMode_Off;					break;
				default: break;}
			} catch (System.Exception ex) {
				InfraStaticPublic.Instance.Log.AddException (m_LogType, ex);}
			return retVal;
		}
		/// <summary>
		/// Mirror of ConvertLogicPlayListStartMode. Unknown controller start modes also become
		/// LYON.
		/// </summary>
		public LogicPlayListStartMode ConvertCtrlPlayListStartMode(CtrlPlayListStartMode _PlayListStartMode) {
			LogicPlayListStartMode retVal = LogicPlayListStartMode.PlayListStartMode_LYON;
			try {
				switch (_PlayListStartMode) {
				case CtrlPlayListStartMode.PlayListStartMode_LYON:					retVal = LogicPlayListStartMode.PlayListStartMode_LYON;					break;
				case CtrlPlayListStartMode.PlayListStartMode_SYON:					retVal = LogicPlayListStartMode.PlayListStartMode_SYON;					break;
				case CtrlPlayListStartMode.PlayListStartMode_Circle:				retVal = LogicPlayListStartMode.PlayListStartMode_Circle;				break;
				case CtrlPlayListStartMode.PlayListStartMode_Loop:					retVal = LogicPlayListStartMode.PlayListStartMode_Loop;					break;
				case CtrlPlayListStartMode.PlayListStartMode_Off:					retVal = LogicPlayListStartMode.PlayListStartMode_Off;					break;
				default: break;}
			} catch (System.Exception ex) {
				InfraStaticPublic.Instance.Log.AddException (m_LogType, ex);}
			return retVal;
		}
		/// <summary>
		/// Append maps to Append and Insert maps to Insert.
		/// </summary>
		public CtrlPlayListInsertMode ConvertLogicPlayListInsertMode(LogicPlayListInsertMode _PlayListInsertMode) {
			// Append is the fallback, so unrecognised input is treated as Append.
			CtrlPlayListInsertMode retVal = CtrlPlayListInsertMode.PlayListInsertMode_Append;
			try {
				switch (_PlayListInsertMode) {
				case LogicPlayListInsertMode.PlayListInsertMode_Append:			retVal = CtrlPlayListInsertMode.PlayListInsertMode_Append;			break;
				case LogicPlayListInsertMode.PlayListInsertMode_Insert:			retVal = CtrlPlayListInsertMode.PlayListInsertMode_Insert;			break;
				default: break;}
			} catch (System.Exception ex) {
				InfraStaticPublic.Instance.Log.AddException (m_LogType, ex);}
			return retVal;
		}
		/// <summary>
		/// Reverse of ConvertLogicPlayListInsertMode, with the same Append fallback.
		/// </summary>
		public LogicPlayListInsertMode ConvertCtrlPlayListInsertMode(CtrlPlayListInsertMode _PlayListInsertMode) {
			LogicPlayListInsertMode retVal = LogicPlayListInsertMode.PlayListInsertMode_Append;
			try {
				switch (_PlayListInsertMode) {
				case CtrlPlayListInsertMode.PlayListInsertMode_Append:			retVal = LogicPlayListInsertMode.PlayListInsertMode_Append;			break;
				case CtrlPlayListInsertMode.PlayListInsertMode_Insert:			retVal = LogicPlayListInsertMode.PlayListInsertMode_Insert;			break;
				default: break;}
			} catch (System.Exception ex) {
				InfraStaticPublic.Instance.Log.AddException (m_LogType, ex);}
			return retVal;
		}
		/// <summary>
		/// Converts the remaining-time display choice from the logic enum to the controller enum:
		/// Duration maps to Duration and End maps to End.
		/// </summary>
		public CtrlPlayListRemainingTime ConvertLogicPlayListRemainingTime(LogicPlayListRemainingTime _PlayListRemainingTime) {
			// Duration is the fallback for any value that is neither Duration nor End.
			CtrlPlayListRemainingTime retVal = CtrlPlayListRemainingTime.PlayListRemainingTime_Duration;
			try {
				switch (_PlayListRemainingTime) {
				case LogicPlayListRemainingTime.PlayListRemainingTime_Duration:					retVal = CtrlPlayListRemainingTime.PlayListRemainingTime_Duration;					break;
				case LogicPlayListRemainingTime.PlayListRemainingTime_End:						retVal = CtrlPlayListRemainingTime.PlayListRemainingTime_End;						break;
				// The exception path matches the other methods: it logs under m_LogType and
				// returns retVal.
				default: break;}
			} catch (System.Exception ex) {
				InfraStaticPublic.Instance.Log.AddException (m_LogType, ex);}
			// Returns Duration, End, or the Duration fallback.
			return retVal;
		}

		#endregion
	} // end class
} // end namespace
