/*
 * Declares the view-model contract for a locator dialog. It holds visibility flags for the V and
 * G1 to G4 tracks, the selected track and colour, a description, and the LastConfig settings. It
 * also holds the tags to modify, a parameterless Init, and Apply and Cancel commands.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
    interface ICtrlLocator : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL
    {
        bool VTrackVisible { get; set; }
        bool G1TrackVisible { get; set; }
        bool G2TrackVisible { get; set; }
        bool G3TrackVisible { get; set; }
        bool G4TrackVisible { get; set; }

        bool EditMode { get; set; }

        int SelectedTrack { get; set; }

        /// <summary>
        /// A WPF Brush rather than a Color, so a view can bind a fill or background to it directly.
        /// </summary>
        System.Windows.Media.Brush SelectedColor { get; set; }

        string Description { get; set; }

        ICtrlDataTimelineSettingsLocator LastConfig { get; set; }

        int TotalTracks { get; set; }

        ICtrlTleTagSelection[] ModifyArray { get; set; }

        void Init();

        #region public Commands

        #region Interface
        /// <summary>
        /// ICommands you want to use 
        /// </summary>
        System.Windows.Input.ICommand ApplyCommand { get;}
        System.Windows.Input.ICommand CancelCommand { get; }

        #endregion Interface
		
        #endregion public Commands
    }
}
