/*
 * Declares paired conversions between logic-layer user-manager types and their data-access
 * counterparts, one method for each direction. Several pairs map a logic enum to and from a raw
 * byte instead of a data-access enum, so the byte is the stored form. ConvertLogicElements,
 * ConvertLogicRightLevel and ConvertSetting use one name for both directions, and the argument
 * type picks the overload.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicUserManagerEnumConversionStatic
    {
        LogicElements ConvertLogicElements(DAElements _DaElement);
        DAElements ConvertLogicElements(LogicElements _LogicElement);
        LogicRightLevel ConvertLogicRightLevel(DARightLevel _DARightLevel);
        DARightLevel ConvertLogicRightLevel(LogicRightLevel _LogicRightLevel);
        LogicSettings ConvertSetting(DASettings _setting);
        DASettings ConvertSetting(LogicSettings _setting);

        /// <summary>
        /// Aux clip output converts to a named data-access type rather than to a byte.
        /// </summary>
        LogicConfigAuxClipOutput ConvertDAConfigAuxClipOutput(DACONFIG_AUXCLIP_OUTPUT _configAuxclipOutput);
        DACONFIG_AUXCLIP_OUTPUT ConvertLogicConfigAuxClipOutput(LogicConfigAuxClipOutput _configAuxclipOutput);

        /// <summary>
        /// From here on, the data-access side of each pair is a single byte.
        /// </summary>
        LogicGPIAction ConvertDAGPIAction(byte _action);
        byte ConvertLogicGPIAction(LogicGPIAction _action);


        LogicGPITrigger ConvertDAGPITrigger(byte _trigger);
        byte ConvertLogicGPITrigger(LogicGPITrigger _trigger);

        LogicGlobalOSDMode ConvertDAGlobalOSDMode(byte _mode);
        byte ConvertLogicGlobalOSDMode(LogicGlobalOSDMode _mode);

        LogicPLOSDMode ConvertDAPLOSDMode(byte _mode);
        byte ConvertLogicPLOSDMode(LogicPLOSDMode _mode);

        LogicPLOSDClipInfo ConvertDAPLOSDClipInfo(byte _info);
        byte ConvertLogicPLOSDClipInfo(LogicPLOSDClipInfo _info);

        /// <summary>
        /// Two separate pairs target the same LogicPLOSDDisplayRemainingTime enum, one for
        /// transitions and one for playlist elements, so each byte source must go through its own
        /// pair.
        /// </summary>
        LogicPLOSDDisplayRemainingTime ConvertDAPLOSDDisplayRemainingTimeTransition(byte _displayRemainingTime);
        byte ConvertLogicPLOSDDisplayRemainingTimeTransition(LogicPLOSDDisplayRemainingTime _displayRemainingTime);

        LogicPLOSDDisplayRemainingTime ConvertDAPLOSDDisplayRemainingTimePlaylistElement(byte _displayRemainingTime);
        byte ConvertLogicPLOSDDisplayRemainingTimePlaylistElement(LogicPLOSDDisplayRemainingTime _displayRemainingTime);

        LogicShortcutApplicationTarget ConvertDAShortcutApplicationTarget(DAShortcutApplicationTarget _shortcutApplicationTarget);
        DAShortcutApplicationTarget ConvertLogicShortcutApplicationTarget(LogicShortcutApplicationTarget _shortcutApplicationTarget);

    }
}
