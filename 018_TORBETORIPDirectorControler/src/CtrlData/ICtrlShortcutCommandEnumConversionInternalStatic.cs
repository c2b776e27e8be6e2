/*
 * Declares both directions of conversion between LogicShortcutCommand and the controller's
 * ShortcutCommand. The alias below fixes that name to the CtrlUserManager type.
 */
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Controler.CtrlUserManager;
using ShortcutCommand = TORBETOR.IPDirector.Controler.CtrlUserManager.ShortcutCommand;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlShortcutCommandEnumConversionInternalStatic
    {
        ShortcutCommand ConvertLogicShortcutCommand(LogicShortcutCommand _shortcutCommand);
        LogicShortcutCommand ConvertCtrlShortcutCommand(ShortcutCommand _shortcutCommand);
    }
}
