/*
 * Merges ICtrlUserShortcutsInternal and ICtrlUserShortcuts into one assembly-internal interface.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Privat Controller für GFX - User - Shortcuts
    /// </summary>
    internal interface ICtrlUserShortcutsPrivate: ICtrlUserShortcutsInternal, ICtrlUserShortcuts
    {
        /// <summary>
        /// Get-only, so the ILogicUserShortcuts can be read but not reassigned through this
        /// interface.
        /// </summary>
        ILogicUserShortcuts SourceUserShortcuts { get; }
    }
}
