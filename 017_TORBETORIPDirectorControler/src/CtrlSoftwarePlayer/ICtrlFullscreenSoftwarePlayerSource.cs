using System;
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlSoftwarePlayer
{
    /// <summary>
    /// Fullscreen player source that saves or updates clips and handles shortcuts.
    /// </summary>
    internal interface ICtrlFullscreenSoftwarePlayerSource : IGfxWPFModuleController
    {
        void RegisterShortcutForFullscreenPlayer(Guid _WindowGuid);

        /// <summary>
        /// Command needed to save a new clip
        /// </summary>
        ICommand SaveNewClipCommand { get; }

        /// <summary>
        /// Command needed to update a clip
        /// </summary>
        ICommand UpdateClipCommand { get; }

        /// <summary>
        /// Runs the given shortcut command; the Boolean result reports the outcome.
        /// </summary>
        bool DoShortcut(int _ShortcutListCommand);

        /// <summary>
        /// Handles key presses reaching the player.
        /// </summary>
        void PlayerKeyHandler(System.Windows.Input.KeyEventArgs e);

        /// <summary>
        /// Asks for the fullscreen player to be minimized.
        /// </summary>
        void RequestMinimizeFullScreenPlayer();
    }
}
