/*
 * Declares the internal contract for converting values between the Logic layer's user-manager
 * types and the controller's matching types. Methods come in pairs: ConvertLogicX takes the Logic
 * value and returns the Ctrl one, and ConvertCtrlX takes the Ctrl value and returns the Logic one,
 * so each kind of value can cross the layer boundary in both directions. The pairs are independent
 * of each other; the interface declares no shared state and no required call order. Which value
 * maps to which is decided entirely by the implementing class.
 */
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using CtrlSettings = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlSettings;
    /// <summary>
    /// Being internal, the interface can only be named from within this assembly. Every member
    /// takes exactly one value and returns one value of the paired type. No member declares a
    /// fallback or error path, so the result for a value with no counterpart depends on the
    /// implementation.
    /// </summary>
    internal interface ICtrlLogicUserManagerSFEnumConversionInternalStatic
    {
        /// <summary>
        /// Each pair below has the same shape: swapping the Logic prefix of the type name for Ctrl
        /// gives the other type. The exceptions are the ConvertCtrlElements overloads and the GPI
        /// type pair. When either type of a pair gains or loses a value, both directions need to
        /// stay in step.
        /// </summary>
        CtrlGeneralDateFormat ConvertLogicGeneralDateFormat(LogicGeneralDateFormat _generalDateFormat);
        LogicGeneralDateFormat ConvertCtrlGeneralDateFormat(CtrlGeneralDateFormat _generalDateFormat);
        CtrlGeneralFreetextSearchBehaviour ConvertLogicGeneralFreetextSearchBehaviour(LogicGeneralFreetextSearchBehaviour _generalFreetextSearchBehaviour);
        LogicGeneralFreetextSearchBehaviour ConvertCtrlGeneralFreetextSearchBehaviour(CtrlGeneralFreetextSearchBehaviour _generalFreetextSearchBehaviour);
        CtrlLanguage ConvertLogicLanguage(LogicLanguage _language);
        LogicLanguage ConvertCtrlLanguage(CtrlLanguage _language);
        CtrlViewXTStructure ConvertLogicViewXTStructure(LogicViewXTStructure _ViewXTStructure);
        LogicViewXTStructure ConvertCtrlViewXTStructure(CtrlViewXTStructure _ViewXTStructure);
        CtrlViewFileStructure ConvertLogicViewFileStructure(LogicViewFileStructure _ViewFileStructure);
        LogicViewFileStructure ConvertCtrlViewFileStructure(CtrlViewFileStructure _ViewFileStructure);
        CtrlPlayListCopyMove ConvertLogicPlayListCopyMove(LogicPlayListCopyMove _PlayListCopyMove);
        LogicPlayListCopyMove ConvertCtrlPlayListCopyMove(CtrlPlayListCopyMove _PlayListCopyMove);
        CtrlKeyOutput ConvertLogicKeyOutput(LogicKeyOutput _KeyOutput);
        LogicKeyOutput ConvertCtrlKeyOutput(CtrlKeyOutput _KeyOutput);
        CtrlPlayListActionTakenOnStop ConvertLogicPlayListActionTakenOnStop(LogicPlayListActionTakenOnStop _PlayListActionTakenOnStop);
        LogicPlayListActionTakenOnStop ConvertCtrlPlayListActionTakenOnStop(CtrlPlayListActionTakenOnStop _PlayListActionTakenOnStop);
        CtrlModeId ConvertLogicModeId(LogicModeId _ModeId);
        LogicModeId ConvertCtrlModeId(CtrlModeId _ModeId);
        /// <summary>
        /// CtrlSettings here is the alias declared above for CtrlLogicUserManagerSF.CtrlSettings.
        /// Because of the alias, this pair always uses that type, whatever other CtrlSettings may
        /// be in scope.
        /// </summary>
        CtrlSettings ConvertLogicSettings(LogicSettings _Settings);
        LogicSettings ConvertCtrlSettings(CtrlSettings _Settings);
        CtrlFFSpeedValues ConvertLogicFFSpeedValues(LogicFFSpeedValues _FFSpeedValues);
        LogicFFSpeedValues ConvertCtrlFFSpeedValues(CtrlFFSpeedValues _FFSpeedValues);
        CtrlPlayListDefTransport ConvertLogicPlayListDefTransport(LogicPlayListDefTransport _PlayListDefTransport);
        LogicPlayListDefTransport ConvertCtrlPlayListDefTransport(CtrlPlayListDefTransport _PlayListDefTransport);
        CtrlPlayListStartMode ConvertLogicPlayListStartMode(LogicPlayListStartMode _PlayListStartMode);
        LogicPlayListStartMode ConvertCtrlPlayListStartMode(CtrlPlayListStartMode _PlayListStartMode);
        CtrlPlayListFontSizeType ConvertLogicPlayListFontSizeType(LogicPlayListFontSizeType _PlayListFontSizeType);
        LogicPlayListFontSizeType ConvertCtrlPlayListFontSizeType(CtrlPlayListFontSizeType _PlayListFontSizeType);
        CtrlPlayListSplitMode ConvertLogicPlayListSplitMode(LogicPlayListSplitMode _PlayListFontSizeType);
        LogicPlayListSplitMode ConvertCtrlPlayListSplitMode(CtrlPlayListSplitMode _PlayListFontSizeType);
        CtrlPlayListInsertMode ConvertLogicPlayListInsertMode(LogicPlayListInsertMode _PlayListInsertMode);
        LogicPlayListInsertMode ConvertCtrlPlayListInsertMode(CtrlPlayListInsertMode _PlayListInsertMode);
        CtrlPlayListRemainingTime ConvertLogicPlayListRemainingTime(LogicPlayListRemainingTime _PlayListRemainingTime);
        LogicPlayListRemainingTime ConvertCtrlPlayListRemainingTime(CtrlPlayListRemainingTime _PlayListRemainingTime);
        CtrlClipToSeeChoice ConvertLogicClipToSeeChoice(LogicClipToSeeChoice _ClipToSeeChoice);
        LogicClipToSeeChoice ConvertCtrlClipToSeeChoice(CtrlClipToSeeChoice _ClipToSeeChoice);
        CtrlInfoField ConvertLogicInfoField(LogicInfoField _InfoField);
        LogicInfoField ConvertCtrlInfoField(CtrlInfoField _InfoField);
        CtrlCapacityUnit ConvertLogicCapacityUnit(LogicCapacityUnit _CapacityUnit);
        LogicCapacityUnit ConvertCtrlCapacityUnit(CtrlCapacityUnit _CapacityUnit);
        CtrlCapacityType ConvertLogicCapacityType(LogicCapacityType _CapacityType);
        LogicCapacityType ConvertCtrlCapacityType(CtrlCapacityType _CapacityType);
        CtrlTimeUnit ConvertLogicTimeUnit(LogicTimeUnit _TimeUnit);
        LogicTimeUnit ConvertCtrlTimeUnit(CtrlTimeUnit _TimeUnit);
        CtrlClipDisplay ConvertLogicClipDisplay(LogicClipDisplay _ClipDisplay);
        LogicClipDisplay ConvertCtrlClipDisplay(CtrlClipDisplay _ClipDisplay);
        CtrlTransitionEffectMode ConvertLogicTransitionEffectMode(LogicTransitionEffectMode _TransitionEffectMode);
        LogicTransitionEffectMode ConvertCtrlTransitionEffectMode(CtrlTransitionEffectMode _TransitionEffectMode);
        CtrlTimelineGrowingClipDisplayType ConvertLogicTimelineGrowingClipDisplayType(LogicTimelineGrowingClipDisplayType TimelineGrowingClipDisplayType);
        LogicTimelineGrowingClipDisplayType ConvertCtrlTimelineGrowingClipDisplayType(CtrlTimelineGrowingClipDisplayType TimelineGrowingClipDisplayType);
        CtrlTimelineVideoPreviewDisplayType ConvertLogicTimelineVideoPreviewDisplayType(LogicTimelineVideoPreviewDisplayType _TimelineVideoPreviewDisplayType);
        LogicTimelineVideoPreviewDisplayType ConvertCtrlTimelineVideoPreviewDisplayType(CtrlTimelineVideoPreviewDisplayType _TimelineVideoPreviewDisplayType);
        CtrlTransitionEffectType ConvertLogicTransitionEffectType(LogicTransitionEffectType _TransitionEffectType);
        LogicTransitionEffectType ConvertCtrlTransitionEffectType(CtrlTransitionEffectType _TransitionEffectType);
        CtrlTransitionEffectPosition ConvertLogicTransitionEffectPosition(LogicTransitionEffectPosition _TransitionEffectPosition);
        LogicTransitionEffectPosition ConvertCtrlTransitionEffectPosition(CtrlTransitionEffectPosition _TransitionEffectPosition);
        /// <summary>
        /// Both element converters have the name ConvertCtrlElements, and the compiler picks one by
        /// the argument's static type. Passing a LogicElements gives back a CtrlElements, and
        /// passing a CtrlElements gives back a LogicElements.
        /// </summary>
        CtrlElements ConvertCtrlElements(LogicElements _LogicElement);
        /// <summary>
        /// The method name does not show the direction, so callers must pass an argument statically
        /// typed as LogicElements or CtrlElements for the right overload to be chosen.
        /// </summary>
        LogicElements ConvertCtrlElements(CtrlElements _CtrlElement);
        CtrlConfigAuxClipOutput ConvertLogicConfigAuxClipOutput(LogicConfigAuxClipOutput _configAuxClipOutput);
        LogicConfigAuxClipOutput ConvertCtrlConfigAuxClipOutput(CtrlConfigAuxClipOutput _configAuxClipOutput);
        CtrlGPIAction ConvertLogicGPIAction(LogicGPIAction _action);
        LogicGPIAction ConvertCtrlGPIAction(CtrlGPIAction _action);
        CtrlGPITrigger ConvertLogicGPITrigger(LogicGPITrigger _trigger);
        LogicGPITrigger ConvertCtrlGPITrigger(CtrlGPITrigger _trigger);
        CtrlGpiTTL ConvertLogicGPITTL(LogicGpiTTL _gpiTTL);
        LogicGpiTTL ConvertCtrlGPITTL(CtrlGpiTTL _gpiTTL);
        CtrlGlobalOSDMode ConvertLogicGlobalOSDMode(LogicGlobalOSDMode _mode);
        LogicGlobalOSDMode ConvertCtrlGlobalOSDMode(CtrlGlobalOSDMode _mode);
        CtrlPLOSDMode ConvertLogicPLOSDMode(LogicPLOSDMode _mode);
        LogicPLOSDMode ConvertCtrlPLOSDMode(CtrlPLOSDMode _mode);
        CtrlPLOSDClipInfo ConvertLogicPLOSDClipInfo(LogicPLOSDClipInfo _info);
        LogicPLOSDClipInfo ConvertCtrlPLOSDClipInfo(CtrlPLOSDClipInfo _info);
        CtrlPLOSDDisplayRemainingTime ConvertLogicPLOSDDisplayRemainingTime(LogicPLOSDDisplayRemainingTime _remainingTime);
        LogicPLOSDDisplayRemainingTime ConvertCtrlPLOSDDisplayRemainingTime(CtrlPLOSDDisplayRemainingTime _remainingTime);
        CtrlGPINbrOnMark ConvertLogicGPINbrOnMark(LogicGPINbrOnMark _GPINbrOnMark);
        LogicGPINbrOnMark ConvertCtrlGPINbrOnMark(CtrlGPINbrOnMark _GPINbrOnMark);
        /// <summary>
        /// The Ctrl side of this pair is CtrlGPIType from the CtrlTimeline namespace. It is written
        /// with its namespace because no using for CtrlTimeline appears here. The Logic side is
        /// LogicGPITypeOnMark, so the two type names do not match the way the others do.
        /// </summary>
        Controler.CtrlTimeline.CtrlGPIType ConvertLogicGPIType(LogicGPITypeOnMark _GPIType);
        LogicGPITypeOnMark ConvertCtrlGPIType(Controler.CtrlTimeline.CtrlGPIType _GPIType);
        CtrlTimeStampCommandSettingsType ConvertLogicTimeStampCommandSettingsType(LogicTimeStampCommandSettingsType _type);
        LogicTimeStampCommandSettingsType ConvertCtrlTimeStampCommandSettingsType(CtrlTimeStampCommandSettingsType _type);
    }
}
