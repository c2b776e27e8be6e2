/*
 * Declares the controller contract for a full-screen software player module that links to an
 * ICtrlLogicPlayerSF, exposes whether its controls are visible, and takes mouse movement and a
 * command to keep the controls shown.
 */
using System;
using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSoftwarePlayer
{
    interface ICtrlFullscreenSoftwarePlayer : IGfxWPFModuleController
    {
        /// <summary>
        /// Carries a Visibility value to subscribers, alongside the SetVisibility method that
        /// accepts one.
        /// </summary>
        event IPEvent<ICtrlFullscreenSoftwarePlayer, Visibility>.IPEventEventHandler eSetVisibility;


        /// <summary>
        /// TRANSITORY METHODS
        /// </summary>
        void Minimize();
        /// <summary>
        /// Takes the window Guid that the shortcuts are registered against.
        /// </summary>
        void RegisterShortcutForFullscreenPlayer(Guid _WindowGuid);
        /// <summary>
        /// END OF TRANSITORY METHODS
        /// </summary>

        ICtrlLogicPlayerSF CtrlLogicPlayerSF { get; set; }

        ICommand MouseMoveCommand { get; }
        ICommand DontHideControlsCommand { get; }
        Boolean AreControlsVisible { get; }
        void SetVisibility(Visibility _visibility);
    }
}
