/*
 * Joins the internal and public user shortcut command contracts and adds a get-only property
 * returning an ILogicUserShortcutCommand.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlUserShortcutCommandPrivate: ICtrlUserShortcutCommandInternal , ICtrlUserShortcutCommand
    {
        ILogicUserShortcutCommand SourceUserShortcutCommand { get; }
    }
}
