/*
 * Defines the DirectorsCut configuration module controller. It extends IGfxWPFModuleController and
 * exposes a settable DirectorsCut logic service, a read-only observable collection of recorder
 * data sources, and nine commands that cover named settings, video inputs, audio lists and
 * send-to.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler.CtrlLogicDirectorsCutSF;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using System.Windows.Input;
using System.Windows;


namespace TORBETOR.IPDirector.Controler.CtrlDirectorsCut
{
    /// <summary>
    /// The DirectorsCut configuration interface
    /// </summary>
    internal interface ICtrlDCConfiguration:
        IGfxWPFModuleController
    {
        #region properties

        /// <summary>
        /// Settable, whereas Recorders can only be read.
        /// </summary>
        ICtrlLogicDirectorsCutSF CtrlLogicDirectorsCutSF { get; set; }
        ICtrlObservableCollection<ICtrlDataSource> Recorders { get; }

        #endregion // properties

        #region Commands

        /// <summary>
        /// New, Rename, Save and Delete together manage the stored settings sets.
        /// </summary>
        ICommand NewSettingsCommand { get; }
        ICommand RenameSettingsCommand { get; }
        ICommand SaveSettingsCommand { get; }
        ICommand DeleteSettingsCommand { get; }
        ICommand RemoveVidInputCommand { get; }
        ICommand AddVidInputCommand { get; }
        ICommand UpdateAudioListCommand { get; }
        ICommand OpenDCSentToCommand { get; }
        ICommand ApplyInputToAllCommand { get; }
        #endregion // Commands
    }

}
