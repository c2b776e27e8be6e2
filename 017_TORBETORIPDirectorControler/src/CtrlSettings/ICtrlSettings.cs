/*
 * Declares the top-level settings window contract. It exposes one get-only accessor per page view
 * model, covering general, autoname, clip, playlist, ingest scheduler, swap audio, edit, macro,
 * logger, image capture, auxiliary track, OSD, GPI and time-stamped pages. It also holds the
 * current and first page as CtrlSettingsType values, a time-stamped visibility flag, and the
 * window-wide commands. Pages are read-only here, so callers reach each page through this object
 * but cannot swap one out.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    internal interface ICtrlSettings : ICtrlLogicActionView, IGfxViewModelView , IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        /// <summary>
        /// These five are declared outside this folder of page interfaces but are reached the same
        /// way.
        /// </summary>
        ICtrlGeneral CtrlGeneral { get; }
        ICtrlAutonameClip CtrlAutonameClip { get; }
        ICtrlAutonameFile CtrlAutonameFile { get; }
        ICtrlClipGeneral CtrlClipGeneral { get; }
        ICtrlClipTake CtrlClipTake { get; }

        ICtrlPLGeneral CtrlPLGeneral { get; }
        ICtrlPLColors CtrlPLColors { get; }
        ICtrlPLDefaultTransition CtrlPLDefaultTransition { get; }

        ICtrlIngestSchedulerGeneral CtrlIngestSchedulerGeneral { get; }
        ICtrlIngestSchedulerCapacity CtrlIngestSchedulerCapacity { get; }
        ICtrlIngestSchedulerAdvanced CtrlIngestSchedulerAdvanced { get; }

        ICtrlPLSwapAudio CtrlPLSwapAudio { get; }
        ICtrlIPEditGeneral CtrlIPEditGeneral { get; }

        ICtrlPLMacroCommands CtrlPLMacroCommands { get; }
        ICtrlIPEditMacroCommands CtrlIPEditMacroCommands { get; }
        ICtrlIPLogger CtrlIPLogger { get; }

        ICtrlImageCapture CtrlImageCapture { get; }

        ICtrlPLAuxiliaryTrack CtrlPLAuxiliaryTrack { get; }

        ICtrlPLOSD CtrlPLOSD { get; }
        
        ICtrlInputGPI CtrlInputGPI { get; }
        ICtrlOutputGPI CtrlOutputGPI { get; }

        ICtrlTimeStamped CtrlTimeStamped { get; }

        /// <summary>
        /// Both use the CtrlSettingsType enum and are settable; one names the page shown, the other
        /// the page to start on.
        /// </summary>
        CtrlSettingsType SettingsType { get; set; }
        CtrlSettingsType FirstPage { get; set; }

        /// <summary>
        /// A settable flag paired with the ShowTimeStamped command below.
        /// </summary>
        bool IsTimeStampedVisible { get; set; }

        ICommand BackToDefaultCommand { get; }
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        ICommand ChangeViewCommand { get; }
        /// <summary>
        /// Load and unload are exposed as commands so a view can bind them like the others.
        /// </summary>
        ICommand LoadCommand { get; }
        ICommand UnloadCommand { get; }
        ICommand ShowTimeStamped { get; }
    }
}
