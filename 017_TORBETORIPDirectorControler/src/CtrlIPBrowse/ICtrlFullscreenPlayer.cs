/*
 * Contract for the fullscreen player view model. It holds settable player logic and a read-only
 * flag for control visibility, with commands for mouse moves, saving or updating clips, loading
 * linked clips and keeping the controls shown.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;

namespace TORBETOR.IPDirector.Controler.CtrlIPBrowse
{
    interface ICtrlFullscreenPlayer : IGfxWPFModuleController, IGfxViewModelBase, ICtrlIPBrowseShortcutTarget
    {
        ICtrlLogicPlayerSF CtrlLogicPlayerSF { get; set; }
        ICommand MouseMoveCommand { get; }
        bool AreControlsVisible { get; }
        ICommand SaveNewClipCommand { get; }
        ICommand UpdateClipCommand { get; }
        ICommand LoadLinkedClipCommand { get; }
        ICommand DontHideControlsCommand { get; }
    }
}
