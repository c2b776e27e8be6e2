/*
 * Translates playlist, clip-display and capacity setting values between two parallel enum
 * families: the Logic user-manager enums and the controller enums. Each method first sets its
 * result to a fixed fallback member. It then switches on the incoming value and assigns the member
 * of the target enum that has the same name. Because members are matched by name, the two enums
 * may number their members differently without affecting the result. A value with no matching case
 * keeps the fallback and is returned without a log entry, and an exception inside the switch is
 * passed to the shared log with m_LogType before the fallback is returned.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicUserManager;
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    partial class LogicUserManagerSFEnumConversionInternalStatic : TORBETOR.IPDirector.Controler.CtrlData.ICtrlLogicUserManagerSFEnumConversionInternalStatic 
    {
		/// <summary>
		/// Maps the controller remaining-time choice to its Logic counterpart, CLIP to CLIP and
		/// PLAYLIST to PLAYLIST. For example, passing CtrlPlayListRemainingTime.PLAYLIST sets the
		/// preset CLIP first, the second case then replaces it, and the method returns
		/// LogicPlayListRemainingTime.PLAYLIST.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListRemainingTime ConvertCtrlPlayListRemainingTime (TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlPlayListRemainingTime _PlayListRemainingTime)
		{
			// CLIP is returned whenever no case matches, for example an integer cast to the enum
			// that names neither member. Callers therefore cannot tell such an input apart from a
			// genuine CLIP.
			TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListRemainingTime l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListRemainingTime.CLIP;
			// Every converter in this class wraps its switch in the same try block, so a failure
			// is logged and the preset fallback is still returned instead of the exception
			// reaching the caller.
			try
			{
				// Case labels are compile-time enum constants. If the source enum ever gives two
				// of these members the same number, the switch stops compiling, so a renumbering
				// in either enum is caught at build time.
				switch (_PlayListRemainingTime)
				{
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlPlayListRemainingTime.CLIP:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListRemainingTime.CLIP;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlPlayListRemainingTime.PLAYLIST:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListRemainingTime.PLAYLIST;
						break;
				}
			}
			catch (System.Exception _Exception)
			{
				// The exception is recorded under m_LogType, the field that every converter here
				// passes to AddException. After logging, execution falls through to return
				// whatever l_enumReturn held when the throw happened.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
			}
			// The result is either the member matched by a case or the fallback set before the
			// try. The method has no other exit path.
			return l_enumReturn;
		}
		/// <summary>
		/// Converts the Logic playlist font size to the controller value, one case per member. Case
		/// order does not matter, because each case assigns once and breaks, so EXTENDED being
		/// listed before NORMAL changes nothing.
		/// </summary>
		public TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlPlayListFontSizeType ConvertLogicPlayListFontSizeType (TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListFontSizeType _PlayListFontSizeType)
		{
			// NORMAL is the fallback, so any Logic font-size value outside EXTENDED and NORMAL is
			// reported to the controller as NORMAL with nothing logged.
			TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlPlayListFontSizeType l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlPlayListFontSizeType.NORMAL;
			try
			{
				switch (_PlayListFontSizeType)
				{
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListFontSizeType.EXTENDED:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlPlayListFontSizeType.EXTENDED;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListFontSizeType.NORMAL:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlPlayListFontSizeType.NORMAL;
						break;
				}
			}
			catch (System.Exception _Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
			}
			return l_enumReturn;
		}
		/// <summary>
		/// Reverse of ConvertLogicPlayListFontSizeType. For EXTENDED and NORMAL, converting Logic
		/// to controller and back returns the starting member, because both methods pair the same
		/// names.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListFontSizeType ConvertCtrlPlayListFontSizeType (TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlPlayListFontSizeType _PlayListFontSizeType)
		{
			// The fallback matches the one in the opposite direction, so an unmatched value in
			// either direction ends up as NORMAL.
			TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListFontSizeType l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListFontSizeType.NORMAL;
			try
			{
				switch (_PlayListFontSizeType)
				{
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlPlayListFontSizeType.EXTENDED:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListFontSizeType.EXTENDED;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlPlayListFontSizeType.NORMAL:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListFontSizeType.NORMAL;
						break;
				}
			}
			catch (System.Exception _Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
			}
			return l_enumReturn;
		}
		/// <summary>
		/// Maps the Logic playlist split mode, SEQUENTIELLY or SILENCE_DETECTION, to the controller
		/// member with the same name. Names are used exactly as the enums declare them.
		/// </summary>
		public TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlPlayListSplitMode ConvertLogicPlayListSplitMode (TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListSplitMode _PlayListSplitMode)
		{
			// SEQUENTIELLY is the fallback. An unknown split mode therefore arrives at the
			// controller as a sequential split rather than as an error.
			TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlPlayListSplitMode l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlPlayListSplitMode.SEQUENTIELLY;
			try
			{
				switch (_PlayListSplitMode)
				{
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListSplitMode.SEQUENTIELLY:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlPlayListSplitMode.SEQUENTIELLY;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListSplitMode.SILENCE_DETECTION:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlPlayListSplitMode.SILENCE_DETECTION;
						break;
				}
			}
			catch (System.Exception _Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
			}
			return l_enumReturn;
		}
		/// <summary>
		/// Controller-to-Logic direction of the split-mode mapping. For example,
		/// CtrlPlayListSplitMode.SILENCE_DETECTION replaces the SEQUENTIELLY preset in the second
		/// case and is returned as LogicPlayListSplitMode.SILENCE_DETECTION.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListSplitMode ConvertCtrlPlayListSplitMode (TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlPlayListSplitMode _PlayListSplitMode)
		{
			// Same fallback as the opposite direction, so an unmatched value in either direction
			// returns SEQUENTIELLY.
			TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListSplitMode l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListSplitMode.SEQUENTIELLY;
			try
			{
				switch (_PlayListSplitMode)
				{
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlPlayListSplitMode.SEQUENTIELLY:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListSplitMode.SEQUENTIELLY;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlPlayListSplitMode.SILENCE_DETECTION:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicPlayListSplitMode.SILENCE_DETECTION;
						break;
				}
			}
			catch (System.Exception _Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
			}
			return l_enumReturn;
		}
		/// <summary>
		/// Maps which clips the user chooses to see, ALL_CLIPS or PLAYLIST_CLIPS_ONLY, from Logic
		/// to controller. The fallback is the less restrictive ALL_CLIPS.
		/// </summary>
		public TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipToSeeChoice ConvertLogicClipToSeeChoice (TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipToSeeChoice _ClipToSeeChoice)
		{
			// If a value matches neither case, the controller receives ALL_CLIPS, so the view is
			// not narrowed to playlist clips.
			TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipToSeeChoice l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipToSeeChoice.ALL_CLIPS;
			try
			{
				switch (_ClipToSeeChoice)
				{
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipToSeeChoice.ALL_CLIPS:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipToSeeChoice.ALL_CLIPS;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipToSeeChoice.PLAYLIST_CLIPS_ONLY:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipToSeeChoice.PLAYLIST_CLIPS_ONLY;
						break;
				}
			}
			catch (System.Exception _Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
			}
			return l_enumReturn;
		}
		/// <summary>
		/// Controller-to-Logic counterpart of ConvertLogicClipToSeeChoice. The two methods share
		/// the same pairs and the same ALL_CLIPS fallback, so a round trip keeps either member
		/// unchanged.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipToSeeChoice ConvertCtrlClipToSeeChoice (TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipToSeeChoice _ClipToSeeChoice)
		{
			// The ALL_CLIPS fallback covers values that match no case and any exception caught
			// below.
			TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipToSeeChoice l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipToSeeChoice.ALL_CLIPS;
			try
			{
				switch (_ClipToSeeChoice)
				{
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipToSeeChoice.ALL_CLIPS:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipToSeeChoice.ALL_CLIPS;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipToSeeChoice.PLAYLIST_CLIPS_ONLY:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipToSeeChoice.PLAYLIST_CLIPS_ONLY;
						break;
				}
			}
			catch (System.Exception _Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
			}
			return l_enumReturn;
		}
		/// <summary>
		/// Maps the ten Logic info-field members to their controller counterparts by name. When a
		/// member is added to either enum, a case must be added here and in ConvertCtrlInfoField,
		/// otherwise it silently becomes NETWORK.
		/// </summary>
		public TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField ConvertLogicInfoField (TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField _InfoField)
		{
			// Unlike most converters here, the fallback is not the first case: NETWORK is preset
			// while the switch begins with POSITIONAL. An unmatched value such as
			// (LogicInfoField)99 therefore returns CtrlInfoField.NETWORK.
			TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.NETWORK;
			try
			{
				switch (_InfoField)
				{
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.POSITIONAL:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.POSITIONAL;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.IN:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.IN;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.MARK_IN:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.MARK_IN;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.MARK_OUT:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.MARK_OUT;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.SRC_MARK_IN:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.SRC_MARK_IN;
						break;
					// NETWORK is also matched explicitly, so the result is the same whether a
					// value matches this case or misses every case.
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.NETWORK:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.NETWORK;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.SRC_MARK_OUT:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.SRC_MARK_OUT;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.PRODUCER:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.PRODUCER;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.DURATION:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.DURATION;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.EVENT:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.EVENT;
						break;
				}
			}
			catch (System.Exception _Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
			}
			return l_enumReturn;
		}
		/// <summary>
		/// Reverse of ConvertLogicInfoField, with the same ten pairs. Example:
		/// CtrlInfoField.SRC_MARK_OUT passes through the first six cases, matches the seventh and
		/// returns LogicInfoField.SRC_MARK_OUT.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField ConvertCtrlInfoField (TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField _InfoField)
		{
			// NETWORK fallback, identical to the other direction, so unmatched info fields become
			// NETWORK both ways.
			TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.NETWORK;
			try
			{
				switch (_InfoField)
				{
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.POSITIONAL:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.POSITIONAL;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.IN:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.IN;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.MARK_IN:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.MARK_IN;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.MARK_OUT:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.MARK_OUT;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.SRC_MARK_IN:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.SRC_MARK_IN;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.NETWORK:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.NETWORK;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.SRC_MARK_OUT:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.SRC_MARK_OUT;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.PRODUCER:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.PRODUCER;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.DURATION:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.DURATION;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlInfoField.EVENT:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicInfoField.EVENT;
						break;
				}
			}
			catch (System.Exception _Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
			}
			return l_enumReturn;
		}
		/// <summary>
		/// Converts only the Logic capacity-unit label, MEGABYTE or MEGABIT. No figure measured in
		/// that unit passes through here, so no value is scaled by a factor of eight.
		/// </summary>
		public TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlCapacityUnit ConvertLogicCapacityUnit (TORBETOR.IPDirector.Logic.LogicUserManager.LogicCapacityUnit _CapacityUnit)
		{
			// Any value outside the two units becomes MEGABYTE on the controller side.
			TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlCapacityUnit l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlCapacityUnit.MEGABYTE;
			try
			{
				switch (_CapacityUnit)
				{
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicCapacityUnit.MEGABYTE:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlCapacityUnit.MEGABYTE;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicCapacityUnit.MEGABIT:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlCapacityUnit.MEGABIT;
						break;
				}
			}
			catch (System.Exception _Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
			}
			return l_enumReturn;
		}
		/// <summary>
		/// Controller-to-Logic counterpart of ConvertLogicCapacityUnit. Its pairs and its MEGABYTE
		/// fallback are the same, so the two methods stay inverse for both members.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicUserManager.LogicCapacityUnit ConvertCtrlCapacityUnit (TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlCapacityUnit _CapacityUnit)
		{
			// MEGABYTE fallback, applied to values that match no case and after a caught
			// exception.
			TORBETOR.IPDirector.Logic.LogicUserManager.LogicCapacityUnit l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicCapacityUnit.MEGABYTE;
			try
			{
				switch (_CapacityUnit)
				{
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlCapacityUnit.MEGABYTE:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicCapacityUnit.MEGABYTE;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlCapacityUnit.MEGABIT:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicCapacityUnit.MEGABIT;
						break;
				}
			}
			catch (System.Exception _Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
			}
			return l_enumReturn;
		}
		/// <summary>
		/// Maps how capacity is presented, USED_PERCENT or EXPRESSED_IN_TIME, from Logic to
		/// controller. The fallback is USED_PERCENT.
		/// </summary>
		public TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlCapacityType ConvertLogicCapacityType (TORBETOR.IPDirector.Logic.LogicUserManager.LogicCapacityType _CapacityType)
		{
			// An unmatched capacity type is shown as a percentage rather than in time.
			TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlCapacityType l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlCapacityType.USED_PERCENT;
			try
			{
				switch (_CapacityType)
				{
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicCapacityType.USED_PERCENT:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlCapacityType.USED_PERCENT;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicCapacityType.EXPRESSED_IN_TIME:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlCapacityType.EXPRESSED_IN_TIME;
						break;
				}
			}
			catch (System.Exception _Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
			}
			return l_enumReturn;
		}
		/// <summary>
		/// Reverse of ConvertLogicCapacityType. Example: CtrlCapacityType.EXPRESSED_IN_TIME
		/// replaces the USED_PERCENT preset and returns LogicCapacityType.EXPRESSED_IN_TIME.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicUserManager.LogicCapacityType ConvertCtrlCapacityType (TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlCapacityType _CapacityType)
		{
			// USED_PERCENT fallback, matching the other direction.
			TORBETOR.IPDirector.Logic.LogicUserManager.LogicCapacityType l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicCapacityType.USED_PERCENT;
			try
			{
				switch (_CapacityType)
				{
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlCapacityType.USED_PERCENT:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicCapacityType.USED_PERCENT;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlCapacityType.EXPRESSED_IN_TIME:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicCapacityType.EXPRESSED_IN_TIME;
						break;
				}
			}
			catch (System.Exception _Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
			}
			return l_enumReturn;
		}
		/// <summary>
		/// Maps the Logic time unit, one of three members (SMPTE, MILLISECOND, FRAME), to the
		/// controller. Example: LogicTimeUnit.FRAME misses the first two cases, matches the third
		/// and returns CtrlTimeUnit.FRAME.
		/// </summary>
		public TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeUnit ConvertLogicTimeUnit (TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeUnit _TimeUnit)
		{
			// SMPTE is preset, so an unmatched time unit is reported as SMPTE. Only the unit label
			// changes here; no time value is converted between frames and milliseconds.
			TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeUnit l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeUnit.SMPTE;
			try
			{
				switch (_TimeUnit)
				{
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeUnit.SMPTE:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeUnit.SMPTE;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeUnit.MILLISECOND:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeUnit.MILLISECOND;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeUnit.FRAME:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeUnit.FRAME;
						break;
				}
			}
			catch (System.Exception _Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
			}
			return l_enumReturn;
		}
		/// <summary>
		/// Controller-to-Logic counterpart with the same three pairs. Converting Logic to
		/// controller and back keeps each of them.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeUnit ConvertCtrlTimeUnit (TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeUnit _TimeUnit)
		{
			// SMPTE fallback for values that match no case and after a caught exception.
			TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeUnit l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeUnit.SMPTE;
			try
			{
				switch (_TimeUnit)
				{
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeUnit.SMPTE:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeUnit.SMPTE;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeUnit.MILLISECOND:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeUnit.MILLISECOND;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeUnit.FRAME:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeUnit.FRAME;
						break;
				}
			}
			catch (System.Exception _Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
			}
			return l_enumReturn;
		}
		/// <summary>
		/// Maps the thirteen Logic clip-display layouts to controller layouts by exact name.
		/// Combined names such as THUMBNAIL_TRIM and ALL_THUMBNAIL_TRIM are separate members with
		/// their own cases, not flags combined bit by bit.
		/// </summary>
		public TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay ConvertLogicClipDisplay (TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay _ClipDisplay)
		{
			// THUMBNAIL is the fallback, so a layout with no case here is shown to the controller
			// as the plain thumbnail layout.
			TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.THUMBNAIL;
			try
			{
				switch (_ClipDisplay)
				{
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.THUMBNAIL:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.THUMBNAIL;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.ALL_THUMBNAIL:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.ALL_THUMBNAIL;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.RELATED_FIELDS:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.RELATED_FIELDS;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.ALL_FIELDS:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.ALL_FIELDS;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.REC_TRIM:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.REC_TRIM;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.THUMBNAIL_FIELDS:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.THUMBNAIL_FIELDS;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.TRIM_ONLY:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.TRIM_ONLY;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.TRIM_FIELDS:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.TRIM_FIELDS;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.THUMBNAIL_TRIM:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.THUMBNAIL_TRIM;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.ALL_THUMBNAIL_TRIM:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.ALL_THUMBNAIL_TRIM;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.THUMBNAIL_TRIM_FIELDS:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.THUMBNAIL_TRIM_FIELDS;
						break;
					// ALL_THUMBNAIL_TRIM_FIELDS and ALL_THUMBNAIL_FIELDS, handled next, are
					// distinct members. Each must keep its own case, or one would fall back to
					// THUMBNAIL.
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.ALL_THUMBNAIL_TRIM_FIELDS:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.ALL_THUMBNAIL_TRIM_FIELDS;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.ALL_THUMBNAIL_FIELDS:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.ALL_THUMBNAIL_FIELDS;
						break;
				}
			}
			catch (System.Exception _Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
			}
			return l_enumReturn;
		}
		/// <summary>
		/// Reverse of ConvertLogicClipDisplay, with the same thirteen pairs in the same order. When
		/// a layout is added to or removed from either enum, both methods need the matching change.
		/// </summary>
		public TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay ConvertCtrlClipDisplay (TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay _ClipDisplay)
		{
			// THUMBNAIL fallback, matching the opposite direction.
			TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.THUMBNAIL;
			try
			{
				switch (_ClipDisplay)
				{
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.THUMBNAIL:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.THUMBNAIL;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.ALL_THUMBNAIL:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.ALL_THUMBNAIL;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.RELATED_FIELDS:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.RELATED_FIELDS;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.ALL_FIELDS:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.ALL_FIELDS;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.REC_TRIM:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.REC_TRIM;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.THUMBNAIL_FIELDS:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.THUMBNAIL_FIELDS;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.TRIM_ONLY:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.TRIM_ONLY;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.TRIM_FIELDS:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.TRIM_FIELDS;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.THUMBNAIL_TRIM:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.THUMBNAIL_TRIM;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.ALL_THUMBNAIL_TRIM:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.ALL_THUMBNAIL_TRIM;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.THUMBNAIL_TRIM_FIELDS:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.THUMBNAIL_TRIM_FIELDS;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.ALL_THUMBNAIL_TRIM_FIELDS:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.ALL_THUMBNAIL_TRIM_FIELDS;
						break;
					case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlClipDisplay.ALL_THUMBNAIL_FIELDS:
						l_enumReturn = TORBETOR.IPDirector.Logic.LogicUserManager.LogicClipDisplay.ALL_THUMBNAIL_FIELDS;
						break;
				}
			}
			catch (System.Exception _Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
			}
			return l_enumReturn;
		}
		/// <summary>
		/// Maps the Logic transition-effect mode, one of three members, to the controller. Example:
		/// LogicTransitionEffectMode.PARTIAL_WITH_FX_NAME replaces the ENABLED preset in the second
		/// case and is returned as CtrlTransitionEffectMode.PARTIAL_WITH_FX_NAME.
		/// </summary>
		public TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTransitionEffectMode ConvertLogicTransitionEffectMode (TORBETOR.IPDirector.Logic.LogicUserManager.LogicTransitionEffectMode _TransitionEffectMode)
		{
			// ENABLED is preset although it is the last case listed. Any unmatched mode therefore
			// reaches the controller as ENABLED, not as one of the partial modes.
			TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTransitionEffectMode l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTransitionEffectMode.ENABLED;
			try
			{
				switch (_TransitionEffectMode)
				{
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicTransitionEffectMode.PARTIAL_WITH_TL_TRANSITION_NAME:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTransitionEffectMode.PARTIAL_WITH_TL_TRANSITION_NAME;
						break;
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicTransitionEffectMode.PARTIAL_WITH_FX_NAME:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTransitionEffectMode.PARTIAL_WITH_FX_NAME;
						break;
					// This explicit ENABLED case returns the same value as the fallback, so an
					// ENABLED input and an unmatched input give the same result.
					case TORBETOR.IPDirector.Logic.LogicUserManager.LogicTransitionEffectMode.ENABLED:
						l_enumReturn = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTransitionEffectMode.ENABLED;
						break;
				}
			}
			catch (System.Exception _Exception)
			{
				// As in every converter here, the exception is logged under m_LogType and the
				// method still returns the preset or already assigned mode.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
			}
			return l_enumReturn;
		}
    }
}
