/*
 * Translates enum values between the controller's Ctrl* types and the logic layer's Logic* types.
 * It covers transition effect mode, type and position, timeline growing-clip and video-preview
 * display, elements, auxiliary clip output, and GPI actions and triggers. Each method works alone:
 * it starts from a fallback value, and a switch overwrites it with the member of the other enum
 * that has the same meaning. Most types have a pair of methods, one for each direction. No state
 * is shared apart from m_LogType, which is passed to the logger when an exception is caught.
 * Callers never see an exception; they always get a value back.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Defines a controller data class
    /// </summary>
    partial class LogicUserManagerSFEnumConversionInternalStatic : ICtrlLogicUserManagerSFEnumConversionInternalStatic
    {
        #region ConvertCtrlTransitionEffectMode
        /// <summary>
        /// Convert CtrlTransitionEffectMode to LogicTransitionEffectMode
        /// </summary>
        /// <param name="_TransitionEffectMode">CtrlTransitionEffectMode</param>
        /// <returns>LogicTransitionEffectMode</returns>
        public LogicTransitionEffectMode ConvertCtrlTransitionEffectMode(CtrlTransitionEffectMode _TransitionEffectMode)
        {
            // The fallback is the zero value of LogicTransitionEffectMode, whichever member that
            // is, and it survives whenever no case matches. For example, an out-of-range input
            // such as (CtrlTransitionEffectMode)99 is legal in C#, skips every case and returns
            // this zero value.
            LogicTransitionEffectMode lUser = default(LogicTransitionEffectMode);
            try
            {
                // Each case pairs members by meaning, not by number, so the result stays correct
                // however the two enums number their members. The names also differ in style here,
                // for example NOT_TRANSITION becomes NotTransition, so a plain numeric cast or
                // name lookup would not give the same mapping.
                switch (_TransitionEffectMode)
                {
                    case CtrlTransitionEffectMode.NOT_TRANSITION:
                        lUser = LogicTransitionEffectMode.NotTransition;
                        break;
                    
                    
                    // CLEAN maps to Clean. A new member added to CtrlTransitionEffectMode needs
                    // its own case here, or it silently takes the zero-value fallback.
                    case CtrlTransitionEffectMode.CLEAN:
                        lUser = LogicTransitionEffectMode.Clean;
                        break;
                    
                    
                    case CtrlTransitionEffectMode.REGULAR:
                        lUser = LogicTransitionEffectMode.Regular;
                        break;
                    // The default branch assigns nothing, so lUser keeps its starting zero value
                    // for any input not listed above.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // A caught exception is handed to the shared logger with m_LogType and is not
                // rethrown. Control then falls through to the return, so the caller gets whatever
                // lUser held at that moment.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            // Every path ends here: a matched case, the default branch, or the catch. The method
            // therefore never returns without a value.
            return (lUser);
        }
        #endregion

        #region ConvertLogicTimelineGrowingClipDisplayType
        /// <summary>
        /// Convert LogicTimelineGrowingClipDisplayType to CtrlTimelineGrowingClipDisplayType
        /// </summary>
        /// <param name="_TimelineGrowingClipDisplayType">LogicTimelineGrowingClipDisplayType</param>
        /// <returns>CtrlTimelineGrowingClipDisplayType</returns>
        public CtrlTimelineGrowingClipDisplayType ConvertLogicTimelineGrowingClipDisplayType(
            LogicTimelineGrowingClipDisplayType _TimelineGrowingClipDisplayType)
        {
            // Unlike the transition-mode conversion, the fallback here is named explicitly as
            // GROWING rather than the enum's zero value. Any unmatched input therefore becomes
            // GROWING and cannot be told apart from a real GROWING.
            CtrlTimelineGrowingClipDisplayType lUser = CtrlTimelineGrowingClipDisplayType.GROWING;
            try
            {
                // Only two members are mapped, GROWING and STILL, and each keeps its exact name on
                // both sides.
                switch (_TimelineGrowingClipDisplayType)
                {
                    case LogicTimelineGrowingClipDisplayType.GROWING:
                        lUser = CtrlTimelineGrowingClipDisplayType.GROWING;
                        break;
                    
                    case LogicTimelineGrowingClipDisplayType.STILL:
                        lUser = CtrlTimelineGrowingClipDisplayType.STILL;
                        break;
                    
                    // Unmatched values leave the GROWING fallback in place. For example,
                    // (LogicTimelineGrowingClipDisplayType)7 comes back as
                    // CtrlTimelineGrowingClipDisplayType.GROWING.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception goes to the log under m_LogType and is swallowed. The return below
                // then hands back the current lUser, which starts as GROWING.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return (lUser);
        }
        #endregion

        #region ConvertCtrlTimelineGrowingClipDisplayType
        /// <summary>
        /// Convert CtrlTimelineGrowingClipDisplayType to LogicTimelineGrowingClipDisplayType
        /// </summary>
        /// <param name="_TimelineGrowingClipDisplayType">CtrlTimelineGrowingClipDisplayType</param>
        /// <returns>LogicTimelineGrowingClipDisplayType</returns>
        public LogicTimelineGrowingClipDisplayType ConvertCtrlTimelineGrowingClipDisplayType(
            CtrlTimelineGrowingClipDisplayType _TimelineGrowingClipDisplayType)
        {
            // This mirrors ConvertLogicTimelineGrowingClipDisplayType with the same GROWING
            // fallback. A round trip through both methods returns the starting member for GROWING
            // and STILL, and GROWING for anything else.
            LogicTimelineGrowingClipDisplayType lUser = LogicTimelineGrowingClipDisplayType.GROWING;
            try
            {
                // The two cases must stay in step with the Logic-to-Ctrl method above. A member
                // added to only one side breaks the round trip for that member.
                switch (_TimelineGrowingClipDisplayType)
                {
                    case CtrlTimelineGrowingClipDisplayType.GROWING:
                        lUser = LogicTimelineGrowingClipDisplayType.GROWING;
                        break;
                    
                    case CtrlTimelineGrowingClipDisplayType.STILL:
                        lUser = LogicTimelineGrowingClipDisplayType.STILL;
                        break;
                    
                    // With no match, lUser stays at the GROWING fallback set before the try.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception is logged and suppressed, and the method still returns lUser.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return (lUser);
        }
        #endregion

        #region ConvertLogicTimelineVideoPreviewDisplayType
        /// <summary>
        /// Convert LogicTimelineVideoPreviewDisplayType to CtrlTimelineVideoPreviewDisplayType
        /// </summary>
        /// <param name="_TimelineVideoPreviewDisplayType">LogicTimelineVideoPreviewDisplayType</param>
        /// <returns>CtrlTimelineVideoPreviewDisplayType</returns>
        public CtrlTimelineVideoPreviewDisplayType ConvertLogicTimelineVideoPreviewDisplayType(
            LogicTimelineVideoPreviewDisplayType _TimelineVideoPreviewDisplayType)
        {
            // POSTERFRAME is both the explicit fallback and the first case. Unmatched input
            // therefore reads the same as a real POSTERFRAME.
            CtrlTimelineVideoPreviewDisplayType lUser = CtrlTimelineVideoPreviewDisplayType.POSTERFRAME;
            try
            {
                // The two members, POSTERFRAME and TIMELINE, map by identical names.
                switch (_TimelineVideoPreviewDisplayType)
                {
                    case LogicTimelineVideoPreviewDisplayType.POSTERFRAME:
                        lUser = CtrlTimelineVideoPreviewDisplayType.POSTERFRAME;
                        break;
                    
                    case LogicTimelineVideoPreviewDisplayType.TIMELINE:
                        lUser = CtrlTimelineVideoPreviewDisplayType.TIMELINE;
                        break;
                    
                    // Unmatched input keeps POSTERFRAME. For example,
                    // (LogicTimelineVideoPreviewDisplayType)5 returns
                    // CtrlTimelineVideoPreviewDisplayType.POSTERFRAME.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed, so the caller gets lUser rather than an exception.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return (lUser);
        }
        #endregion

        #region ConvertCtrlTimelineVideoPreviewDisplayType
        /// <summary>
        /// Convert CtrlTimelineVideoPreviewDisplayType to LogicTimelineVideoPreviewDisplayType
        /// </summary>
        /// <param name="_TimelineVideoPreviewDisplayType">CtrlTimelineVideoPreviewDisplayType</param>
        /// <returns>LogicTimelineVideoPreviewDisplayType</returns>
        public LogicTimelineVideoPreviewDisplayType ConvertCtrlTimelineVideoPreviewDisplayType(
            CtrlTimelineVideoPreviewDisplayType _TimelineVideoPreviewDisplayType)
        {
            // The reverse of ConvertLogicTimelineVideoPreviewDisplayType, with the same
            // POSTERFRAME fallback, so both directions treat unknown input the same way.
            LogicTimelineVideoPreviewDisplayType lUser = LogicTimelineVideoPreviewDisplayType.POSTERFRAME;
            try
            {
                // Keep these cases matched to the Logic-to-Ctrl method so that each member
                // round-trips to itself.
                switch (_TimelineVideoPreviewDisplayType)
                {
                    case CtrlTimelineVideoPreviewDisplayType.POSTERFRAME:
                        lUser = LogicTimelineVideoPreviewDisplayType.POSTERFRAME;
                        break;
                    
                    case CtrlTimelineVideoPreviewDisplayType.TIMELINE:
                        lUser = LogicTimelineVideoPreviewDisplayType.TIMELINE;
                        break;
                    
                    // Nothing is assigned here, so lUser stays POSTERFRAME.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // The same handling as the other converters: the exception is logged with
                // m_LogType and lUser is still returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return (lUser);
        }
        #endregion

        #region ConvertLogicTransitionEffectType
        /// <summary>
        /// Convert LogicTransitionEffectType to CtrlTransitionEffectType
        /// </summary>
        /// <param name="_TransitionEffectType">LogicTransitionEffectType</param>
        /// <returns>CtrlTransitionEffectType</returns>
        public CtrlTransitionEffectType ConvertLogicTransitionEffectType(LogicTransitionEffectType _TransitionEffectType)
        {
            // CUT is the fallback. An undefined value such as (LogicTransitionEffectType)42
            // therefore returns CtrlTransitionEffectType.CUT, the same as a real CUT.
            CtrlTransitionEffectType lUser = CtrlTransitionEffectType.CUT;
            try
            {
                // Six members are mapped by identical names: CUT, DISSOLVE, WIPE, SLIDE, PUSH and
                // MIX.
                switch (_TransitionEffectType)
                {
                    case LogicTransitionEffectType.CUT:
                        lUser = CtrlTransitionEffectType.CUT;
                        break;
                    
                    case LogicTransitionEffectType.DISSOLVE:
                        lUser = CtrlTransitionEffectType.DISSOLVE;
                        break;
                    
                    case LogicTransitionEffectType.WIPE:
                        lUser = CtrlTransitionEffectType.WIPE;
                        break;
                    
                    case LogicTransitionEffectType.SLIDE:
                        lUser = CtrlTransitionEffectType.SLIDE;
                        break;
                    
                    case LogicTransitionEffectType.PUSH:
                        lUser = CtrlTransitionEffectType.PUSH;
                        break;
                    
                    // MIX is the last mapped member. Any member added to LogicTransitionEffectType
                    // after this point needs a case, or it quietly becomes CUT.
                    case LogicTransitionEffectType.MIX:
                        lUser = CtrlTransitionEffectType.MIX;
                        break;
                    
                    // For unlisted values the result stays at the CUT fallback.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // The logged exception does not reach the caller; the method returns lUser.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return (lUser);
        }
        #endregion

        #region ConvertCtrlTransitionEffectType
        /// <summary>
        /// Convert CtrlTransitionEffectType to LogicTransitionEffectType
        /// </summary>
        /// <param name="_TransitionEffectType">CtrlTransitionEffectType</param>
        /// <returns>LogicTransitionEffectType</returns>
        public LogicTransitionEffectType ConvertCtrlTransitionEffectType(CtrlTransitionEffectType _TransitionEffectType)
        {
            // This is the inverse of ConvertLogicTransitionEffectType, with the same CUT fallback,
            // so the six listed members round-trip unchanged.
            LogicTransitionEffectType lUser = LogicTransitionEffectType.CUT;
            try
            {
                // The case list must match the six members of the Logic-to-Ctrl method for round
                // trips to hold.
                switch (_TransitionEffectType)
                {
                    case CtrlTransitionEffectType.CUT:
                        lUser = LogicTransitionEffectType.CUT;
                        break;
                    
                    case CtrlTransitionEffectType.DISSOLVE:
                        lUser = LogicTransitionEffectType.DISSOLVE;
                        break;
                    
                    case CtrlTransitionEffectType.WIPE:
                        lUser = LogicTransitionEffectType.WIPE;
                        break;
                    
                    case CtrlTransitionEffectType.SLIDE:
                        lUser = LogicTransitionEffectType.SLIDE;
                        break;
                    
                    case CtrlTransitionEffectType.PUSH:
                        lUser = LogicTransitionEffectType.PUSH;
                        break;
                    
                    case CtrlTransitionEffectType.MIX:
                        lUser = LogicTransitionEffectType.MIX;
                        break;
                    
                    // Unmatched values leave lUser as CUT.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // Logged under m_LogType; execution continues to the return.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return (lUser);
        }
        #endregion

        #region ConvertLogicTransitionEffectPosition
        /// <summary>
        /// Convert LogicTransitionEffectPosition to CtrlTransitionEffectPosition
        /// </summary>
        /// <param name="_TransitionEffectPosition">LogicTransitionEffectPosition</param>
        /// <returns>CtrlTransitionEffectPosition</returns>
        public CtrlTransitionEffectPosition ConvertLogicTransitionEffectPosition(
            LogicTransitionEffectPosition _TransitionEffectPosition)
        {
            // NORMAL is the fallback, so any unmapped position comes out as NORMAL.
            CtrlTransitionEffectPosition lUser = CtrlTransitionEffectPosition.NORMAL;
            try
            {
                // Three positions are mapped by name: NORMAL, TOP and BOTTOM.
                switch (_TransitionEffectPosition)
                {
                    case LogicTransitionEffectPosition.NORMAL:
                        lUser = CtrlTransitionEffectPosition.NORMAL;
                        break;
                    
                    case LogicTransitionEffectPosition.TOP:
                        lUser = CtrlTransitionEffectPosition.TOP;
                        break;
                    
                    case LogicTransitionEffectPosition.BOTTOM:
                        lUser = CtrlTransitionEffectPosition.BOTTOM;
                        break;
                    
                    // For example, (LogicTransitionEffectPosition)9 skips all three cases and
                    // returns CtrlTransitionEffectPosition.NORMAL.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed; the caller receives lUser.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return (lUser);
        }
        #endregion

        #region ConvertCtrlTransitionEffectPosition
        /// <summary>
        /// Convert CtrlTransitionEffectPosition to LogicTransitionEffectPosition
        /// </summary>
        /// <param name="_TransitionEffectPosition">CtrlTransitionEffectPosition</param>
        /// <returns>LogicTransitionEffectPosition</returns>
        public LogicTransitionEffectPosition ConvertCtrlTransitionEffectPosition(
            CtrlTransitionEffectPosition _TransitionEffectPosition)
        {
            // The reverse of ConvertLogicTransitionEffectPosition, with the same NORMAL fallback,
            // so both directions agree for unknown input.
            LogicTransitionEffectPosition lUser = LogicTransitionEffectPosition.NORMAL;
            try
            {
                // Keep these three cases aligned with the Logic-to-Ctrl method above.
                switch (_TransitionEffectPosition)
                {
                    case CtrlTransitionEffectPosition.NORMAL:
                        lUser = LogicTransitionEffectPosition.NORMAL;
                        break;
                    
                    case CtrlTransitionEffectPosition.TOP:
                        lUser = LogicTransitionEffectPosition.TOP;
                        break;
                    
                    case CtrlTransitionEffectPosition.BOTTOM:
                        lUser = LogicTransitionEffectPosition.BOTTOM;
                        break;
                    
                    // With no match, lUser stays NORMAL.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // Logged with m_LogType, then lUser is returned as usual.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return (lUser);
        }
        #endregion

        #region ConvertCtrlElements
        /// <summary>
        /// Convert LogicElements to CtrlElements
        /// </summary>
        /// <param name="_LogicElement">LogicElements</param>
        /// <returns>CtrlElements</returns>
        public CtrlElements ConvertCtrlElements(LogicElements _LogicElement)
        {
            // The starting value is the zero value of CtrlElements, not CtrlElements.UNKNOWN. The
            // two are the same only if UNKNOWN happens to be the zero member.
            CtrlElements lUser = default(CtrlElements);
            try
            {
                // All 26 members are mapped by identical names. This method shares its name with
                // the CtrlElements-to-LogicElements overload below, and C# overload resolution
                // picks between them by the argument's enum type.
                switch (_LogicElement)
                {
                    case LogicElements.CATALOGUES:
                        lUser = CtrlElements.CATALOGUES;
                        break;
                    
                    case LogicElements.CLIPS:
                        lUser = CtrlElements.CLIPS;
                        break;
                    
                    case LogicElements.TIMELINE:
                        lUser = CtrlElements.TIMELINE;
                        break;
                    
                    case LogicElements.ENCODE_TIMELINE:
                        lUser = CtrlElements.ENCODE_TIMELINE;
                        break;
                    
                    case LogicElements.OFFLINES:
                        lUser = CtrlElements.OFFLINES;
                        break;
                    
                    case LogicElements.TIMELINE_CUT:
                        lUser = CtrlElements.TIMELINE_CUT;
                        break;
                    
                    case LogicElements.TIMELINE_DISSOLVE:
                        lUser = CtrlElements.TIMELINE_DISSOLVE;
                        break;
                    
                    case LogicElements.TIMELINE_MIX:
                        lUser = CtrlElements.TIMELINE_MIX;
                        break;
                    
                    case LogicElements.CAMERAS:
                        lUser = CtrlElements.CAMERAS;
                        break;
                    
                    case LogicElements.RESOURCE_MANAGER:
                        lUser = CtrlElements.RESOURCE_MANAGER;
                        break;
                    
                    case LogicElements.MULTICAM:
                        lUser = CtrlElements.MULTICAM;
                        break;
                    
                    case LogicElements.VODEVICES:
                        lUser = CtrlElements.VODEVICES;
                        break;
                    
                    case LogicElements.BUNDLE_MCC_FLOW:
                        lUser = CtrlElements.BUNDLE_MCC_FLOW;
                        break;
                    
                    case LogicElements.RECORDER_KEYS:
                        lUser = CtrlElements.RECORDER_KEYS;
                        break;
                    
                    // UNKNOWN has its own case, so an explicit UNKNOWN input maps to
                    // CtrlElements.UNKNOWN. The default branch, by contrast, yields the zero
                    // value.
                    case LogicElements.UNKNOWN:
                        lUser = CtrlElements.UNKNOWN;
                        break;
                    
                    case LogicElements.CHECK_PROXIES:
                        lUser = CtrlElements.CHECK_PROXIES;
                        break;
                    
                    case LogicElements.VIDEO_UNDER_TIMELINE:
                        lUser = CtrlElements.VIDEO_UNDER_TIMELINE;
                        break;
                    
                    case LogicElements.IPD_IMPORT:
                        lUser = CtrlElements.IPD_IMPORT;
                        break;
                    
                    case LogicElements.CLIPS_TO_CATALOGUE:
                        lUser = CtrlElements.CLIPS_TO_CATALOGUE;
                        break;
                    
                    case LogicElements.CLIPS_TO_TIMELINE:
                        lUser = CtrlElements.CLIPS_TO_TIMELINE;
                        break;
                    
                    case LogicElements.SUBCLIP_BROWSER:
                        lUser = CtrlElements.SUBCLIP_BROWSER;
                        break;
                    
                    case LogicElements.CLIPS_TO_TIMELINEEDIT:
                        lUser = CtrlElements.CLIPS_TO_TIMELINEEDIT;
                        break;
                    
                    case LogicElements.DNA_PREVIEW:
                        lUser = CtrlElements.DNA_PREVIEW;
                        break;
                    
                    case LogicElements.TEMPLATE_XML:
                        lUser = CtrlElements.TEMPLATE_XML;
                        break;
                    
                    case LogicElements.TASKS:
                        lUser = CtrlElements.TASKS;
                        break;
                    
                    case LogicElements.VIDEO_UNDER_CLIPS:
                        lUser = CtrlElements.VIDEO_UNDER_CLIPS;
                        break;
                    
                    // The default branch sets lUser to the same zero value it started with. For
                    // example, (LogicElements)200 returns default(CtrlElements).
                    default:
                        lUser = default(CtrlElements);
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception is logged and suppressed; the caller gets lUser, which starts at
                // the zero value.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return (lUser);
        }
        #endregion

        #region ConvertCtrlElements
        /// <summary>
        /// Convert CtrlElements to LogicElements
        /// </summary>
        /// <param name="_CtrlElement">CtrlElements</param>
        /// <returns>LogicElements</returns>
        public LogicElements ConvertCtrlElements(CtrlElements _CtrlElement)
        {
            // Unlike the Logic-to-Ctrl overload, this direction falls back to
            // LogicElements.UNKNOWN. An unmatched value therefore becomes UNKNOWN here but the
            // zero value in the other direction.
            LogicElements lUser = LogicElements.UNKNOWN;
            try
            {
                // The same 26 members are mapped in reverse. A member added to CtrlElements
                // without a case here turns into LogicElements.UNKNOWN.
                switch (_CtrlElement)
                {
                    case CtrlElements.CATALOGUES:
                        lUser = LogicElements.CATALOGUES;
                        break;
                    
                    case CtrlElements.CLIPS:
                        lUser = LogicElements.CLIPS;
                        break;
                    
                    case CtrlElements.TIMELINE:
                        lUser = LogicElements.TIMELINE;
                        break;
                    
                    case CtrlElements.ENCODE_TIMELINE:
                        lUser = LogicElements.ENCODE_TIMELINE;
                        break;
                    
                    case CtrlElements.OFFLINES:
                        lUser = LogicElements.OFFLINES;
                        break;
                    
                    case CtrlElements.TIMELINE_CUT:
                        lUser = LogicElements.TIMELINE_CUT;
                        break;
                    
                    case CtrlElements.TIMELINE_DISSOLVE:
                        lUser = LogicElements.TIMELINE_DISSOLVE;
                        break;
                    
                    case CtrlElements.TIMELINE_MIX:
                        lUser = LogicElements.TIMELINE_MIX;
                        break;
                    
                    case CtrlElements.CAMERAS:
                        lUser = LogicElements.CAMERAS;
                        break;
                    
                    case CtrlElements.RESOURCE_MANAGER:
                        lUser = LogicElements.RESOURCE_MANAGER;
                        break;
                    
                    case CtrlElements.MULTICAM:
                        lUser = LogicElements.MULTICAM;
                        break;
                    
                    case CtrlElements.VODEVICES:
                        lUser = LogicElements.VODEVICES;
                        break;
                    
                    case CtrlElements.BUNDLE_MCC_FLOW:
                        lUser = LogicElements.BUNDLE_MCC_FLOW;
                        break;
                    
                    case CtrlElements.RECORDER_KEYS:
                        lUser = LogicElements.RECORDER_KEYS;
                        break;
                    
                    // An explicit UNKNOWN maps to UNKNOWN, the same result the default branch
                    // gives for unmatched input.
                    case CtrlElements.UNKNOWN:
                        lUser = LogicElements.UNKNOWN;
                        break;
                    
                    case CtrlElements.CHECK_PROXIES:
                        lUser = LogicElements.CHECK_PROXIES;
                        break;
                    
                    case CtrlElements.VIDEO_UNDER_TIMELINE:
                        lUser = LogicElements.VIDEO_UNDER_TIMELINE;
                        break;
                    
                    case CtrlElements.IPD_IMPORT:
                        lUser = LogicElements.IPD_IMPORT;
                        break;
                    
                    case CtrlElements.CLIPS_TO_CATALOGUE:
                        lUser = LogicElements.CLIPS_TO_CATALOGUE;
                        break;
                    
                    case CtrlElements.CLIPS_TO_TIMELINE:
                        lUser = LogicElements.CLIPS_TO_TIMELINE;
                        break;
                    
                    case CtrlElements.SUBCLIP_BROWSER:
                        lUser = LogicElements.SUBCLIP_BROWSER;
                        break;
                    
                    case CtrlElements.CLIPS_TO_TIMELINEEDIT:
                        lUser = LogicElements.CLIPS_TO_TIMELINEEDIT;
                        break;
                    
                    case CtrlElements.DNA_PREVIEW:
                        lUser = LogicElements.DNA_PREVIEW;
                        break;
                    
                    case CtrlElements.TEMPLATE_XML:
                        lUser = LogicElements.TEMPLATE_XML;
                        break;
                    
                    case CtrlElements.TASKS:
                        lUser = LogicElements.TASKS;
                        break;
                    
                    case CtrlElements.VIDEO_UNDER_CLIPS:
                        lUser = LogicElements.VIDEO_UNDER_CLIPS;
                        break;
                    
                    // The default branch sets UNKNOWN again, matching the starting value. For
                    // example, (CtrlElements)200 returns LogicElements.UNKNOWN.
                    default:
                        lUser = LogicElements.UNKNOWN;
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, and lUser, starting at UNKNOWN, is
                // returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return (lUser);
        }
        #endregion

        #region ConvertLogicConfigAuxClipOutput
        /// <summary>
        /// Convert LogicConfigAuxClipOutput to CtrlConfigAuxClipOutput
        /// </summary>
        /// <param name="_configAuxClipOutput">LogicConfigAuxClipOutput</param>
        /// <returns>CtrlConfigAuxClipOutput</returns>
        public CtrlConfigAuxClipOutput ConvertLogicConfigAuxClipOutput(LogicConfigAuxClipOutput _configAuxClipOutput)
        {
            // UNKNOWN is the starting value, an explicit case and the default branch alike.
            // UNKNOWN input, unmatched input and a failure before assignment therefore all give
            // the same result.
            CtrlConfigAuxClipOutput lUser = CtrlConfigAuxClipOutput.UNKNOWN;
            try
            {
                // Four members are mapped by name: UNKNOWN, TIMELINE, ENCODE_TIMELINE and
                // VODEVICES.
                switch (_configAuxClipOutput)
                {
                    case LogicConfigAuxClipOutput.UNKNOWN:
                        lUser = CtrlConfigAuxClipOutput.UNKNOWN;
                        break;
                    
                    case LogicConfigAuxClipOutput.TIMELINE:
                        lUser = CtrlConfigAuxClipOutput.TIMELINE;
                        break;
                    
                    case LogicConfigAuxClipOutput.ENCODE_TIMELINE:
                        lUser = CtrlConfigAuxClipOutput.ENCODE_TIMELINE;
                        break;
                    
                    case LogicConfigAuxClipOutput.VODEVICES:
                        lUser = CtrlConfigAuxClipOutput.VODEVICES;
                        break;
                    
                    // For example, (LogicConfigAuxClipOutput)8 matches no case and returns
                    // CtrlConfigAuxClipOutput.UNKNOWN.
                    default:
                        lUser = CtrlConfigAuxClipOutput.UNKNOWN;
                        break;
                }
            }
            catch (Exception e)
            {
                // Logged under m_LogType; the method still returns lUser.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return (lUser);
        }
        #endregion

        #region ConvertCtrlConfigAuxClipOutput
        /// <summary>
        /// Convert CtrlConfigAuxClipOutput to LogicConfigAuxClipOutput
        /// </summary>
        /// <param name="_configAuxClipOutput">CtrlConfigAuxClipOutput</param>
        /// <returns>LogicConfigAuxClipOutput</returns>
        public LogicConfigAuxClipOutput ConvertCtrlConfigAuxClipOutput(CtrlConfigAuxClipOutput _configAuxClipOutput)
        {
            // This mirrors ConvertLogicConfigAuxClipOutput, including the UNKNOWN fallback, so the
            // four members round-trip and everything else ends up as UNKNOWN in both directions.
            LogicConfigAuxClipOutput lUser = LogicConfigAuxClipOutput.UNKNOWN;
            try
            {
                // Keep these four cases in step with the Logic-to-Ctrl method above.
                switch (_configAuxClipOutput)
                {
                    case CtrlConfigAuxClipOutput.UNKNOWN:
                        lUser = LogicConfigAuxClipOutput.UNKNOWN;
                        break;
                    
                    case CtrlConfigAuxClipOutput.TIMELINE:
                        lUser = LogicConfigAuxClipOutput.TIMELINE;
                        break;
                    
                    case CtrlConfigAuxClipOutput.ENCODE_TIMELINE:
                        lUser = LogicConfigAuxClipOutput.ENCODE_TIMELINE;
                        break;
                    
                    case CtrlConfigAuxClipOutput.VODEVICES:
                        lUser = LogicConfigAuxClipOutput.VODEVICES;
                        break;
                    
                    // Unmatched input is set to UNKNOWN explicitly, which is the same as the
                    // starting value.
                    default:
                        lUser = LogicConfigAuxClipOutput.UNKNOWN;
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown; the caller receives lUser.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return (lUser);
        }
        #endregion

        #region ConvertLogicGPIAction
        /// <summary>
        /// Convert LogicGPIAction to CtrlGPIAction
        /// </summary>
        /// <param name="action">LogicGPIAction</param>
        /// <returns>CtrlGPIAction</returns>
        public CtrlGPIAction ConvertLogicGPIAction(LogicGPIAction action)
        {
            // The fallback is the zero value of CtrlGPIAction. Even though UNKNOWN exists and has
            // a case, unmatched input becomes UNKNOWN only if UNKNOWN is the zero member.
            CtrlGPIAction lUser = default(CtrlGPIAction);
            try
            {
                // Ten actions are mapped by identical names, including the spelling BROWS_FORWARD
                // and BROWS_BACK, which must be used exactly as written on both sides.
                switch (action)
                {
                    case LogicGPIAction.ADD_MARKER:
                        lUser = CtrlGPIAction.ADD_MARKER;
                        break;
                    
                    case LogicGPIAction.REMOVE_MARKER:
                        lUser = CtrlGPIAction.REMOVE_MARKER;
                        break;
                    
                    case LogicGPIAction.UNKNOWN:
                        lUser = CtrlGPIAction.UNKNOWN;
                        break;
                    
                    case LogicGPIAction.BROWS_FORWARD:
                        lUser = CtrlGPIAction.BROWS_FORWARD;
                        break;
                    
                    case LogicGPIAction.BROWS_BACK:
                        lUser = CtrlGPIAction.BROWS_BACK;
                        break;
                    
                    case LogicGPIAction.ADD_SUBCLIP:
                        lUser = CtrlGPIAction.ADD_SUBCLIP;
                        break;
                    
                    case LogicGPIAction.ADD_CLIP:
                        lUser = CtrlGPIAction.ADD_CLIP;
                        break;
                    
                    case LogicGPIAction.START_TIMELINE_RECORDING:
                        lUser = CtrlGPIAction.START_TIMELINE_RECORDING;
                        break;
                    
                    case LogicGPIAction.STOP_TIMELINE_RECORDING:
                        lUser = CtrlGPIAction.STOP_TIMELINE_RECORDING;
                        break;
                    
                    case LogicGPIAction.SWITCH_TIMELINE_MODE:
                        lUser = CtrlGPIAction.SWITCH_TIMELINE_MODE;
                        break;
                    
                    // Nothing is assigned, so an unlisted value such as (LogicGPIAction)50 returns
                    // default(CtrlGPIAction).
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // Logged with m_LogType and swallowed; the method returns lUser.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return (lUser);
        }
        #endregion

        #region ConvertCtrlGPIAction
        /// <summary>
        /// Convert CtrlGPIAction to LogicGPIAction
        /// </summary>
        /// <param name="action">CtrlGPIAction</param>
        /// <returns>LogicGPIAction</returns>
        public LogicGPIAction ConvertCtrlGPIAction(CtrlGPIAction action)
        {
            // The reverse of ConvertLogicGPIAction, also falling back to the enum's zero value
            // rather than naming UNKNOWN.
            LogicGPIAction lUser = default(LogicGPIAction);
            try
            {
                // The same ten cases in reverse. They must stay aligned with the method above so
                // that each action round-trips to itself.
                switch (action)
                {
                    case CtrlGPIAction.ADD_MARKER:
                        lUser = LogicGPIAction.ADD_MARKER;
                        break;
                    
                    case CtrlGPIAction.REMOVE_MARKER:
                        lUser = LogicGPIAction.REMOVE_MARKER;
                        break;
                    
                    case CtrlGPIAction.UNKNOWN:
                        lUser = LogicGPIAction.UNKNOWN;
                        break;
                    
                    case CtrlGPIAction.BROWS_FORWARD:
                        lUser = LogicGPIAction.BROWS_FORWARD;
                        break;
                    
                    case CtrlGPIAction.BROWS_BACK:
                        lUser = LogicGPIAction.BROWS_BACK;
                        break;
                    
                    case CtrlGPIAction.ADD_SUBCLIP:
                        lUser = LogicGPIAction.ADD_SUBCLIP;
                        break;
                    
                    case CtrlGPIAction.ADD_CLIP:
                        lUser = LogicGPIAction.ADD_CLIP;
                        break;
                    
                    case CtrlGPIAction.START_TIMELINE_RECORDING:
                        lUser = LogicGPIAction.START_TIMELINE_RECORDING;
                        break;
                    
                    case CtrlGPIAction.STOP_TIMELINE_RECORDING:
                        lUser = LogicGPIAction.STOP_TIMELINE_RECORDING;
                        break;
                    
                    case CtrlGPIAction.SWITCH_TIMELINE_MODE:
                        lUser = LogicGPIAction.SWITCH_TIMELINE_MODE;
                        break;
                    
                    // Unmatched values keep default(LogicGPIAction).
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception goes to the log and lUser is returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return (lUser);
        }
        #endregion

        #region ConvertLogicGPITrigger
        /// <summary>
        /// Convert LogicGPITrigger to CtrlGPITrigger
        /// </summary>
        /// <param name="trigger">LogicGPITrigger</param>
        /// <returns>CtrlGPITrigger</returns>
        public CtrlGPITrigger ConvertLogicGPITrigger(LogicGPITrigger trigger)
        {
            // The fallback is CONTINUOUS, not UNKNOWN. An undefined trigger value therefore reads
            // as CONTINUOUS even though UNKNOWN is a mapped member.
            CtrlGPITrigger lUser = CtrlGPITrigger.CONTINUOUS;
            try
            {
                // Five triggers are mapped by name: OPEN, CLOSE, CONTINUOUS, UNKNOWN and
                // UNCHANGED.
                switch (trigger)
                {
                    case LogicGPITrigger.OPEN:
                        lUser = CtrlGPITrigger.OPEN;
                        break;
                    
                    case LogicGPITrigger.CLOSE:
                        lUser = CtrlGPITrigger.CLOSE;
                        break;
                    
                    case LogicGPITrigger.CONTINUOUS:
                        lUser = CtrlGPITrigger.CONTINUOUS;
                        break;
                    
                    // Only an explicit UNKNOWN input produces CtrlGPITrigger.UNKNOWN; out-of-range
                    // input takes the CONTINUOUS fallback instead.
                    case LogicGPITrigger.UNKNOWN:
                        lUser = CtrlGPITrigger.UNKNOWN;
                        break;
                    
                    case LogicGPITrigger.UNCHANGED:
                        lUser = CtrlGPITrigger.UNCHANGED;
                        break;
                    
                    // For example, (LogicGPITrigger)12 skips every case and returns
                    // CtrlGPITrigger.CONTINUOUS.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception is logged under m_LogType and suppressed, so callers always
                // receive a trigger value.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            // The result is whichever trigger was assigned last, or CONTINUOUS if none was.
            return (lUser);
        }
        #endregion
    }
}
