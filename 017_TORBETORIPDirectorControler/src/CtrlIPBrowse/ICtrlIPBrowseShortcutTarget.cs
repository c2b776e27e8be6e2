/*
 * Extended by ICtrlIPBrowse and ICtrlFullscreenPlayer. DoShortcut takes an int command and returns
 * a bool.
 */
namespace TORBETOR.IPDirector.Controler.CtrlIPBrowse
{
    interface ICtrlIPBrowseShortcutTarget
    {
        bool DoShortcut(int _ShortcutListCommand);
    }
}
