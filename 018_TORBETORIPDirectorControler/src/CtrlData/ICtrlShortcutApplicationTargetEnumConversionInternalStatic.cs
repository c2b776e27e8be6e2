/*
 * Declares both directions of conversion between LogicShortcutApplicationTarget and the
 * controller's ShortcutApplicationTarget from CtrlUserManager, a type whose name lacks the Ctrl
 * prefix.
 */
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Controler.CtrlUserManager;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlShortcutApplicationTargetEnumConversionInternalStatic
    {
        ShortcutApplicationTarget ConvertLogicShortcutApplicationTarget(LogicShortcutApplicationTarget _shortcutApplicationTarget);
        LogicShortcutApplicationTarget ConvertCtrlShortcutApplicationTarget(ShortcutApplicationTarget _shortcutApplicationTarget);
    }
}
