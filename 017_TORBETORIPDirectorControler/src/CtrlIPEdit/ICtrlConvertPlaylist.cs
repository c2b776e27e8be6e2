/*
 * Declares the view-model contract for a dialog that converts a playlist. It has OK, Cancel,
 * go-to-timecode and storage selection commands, and identifying numbers for user, playlist and
 * serial. It also holds a timeline name, a chosen storage, the selected bins, and audio settings
 * with a list of allowed configurations. Read-only flags cover deletion and two radio buttons.
 */
using System.Windows;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
    interface ICtrlConvertPlaylist : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL
    {
        #region public Commands

        #region Interface

        System.Windows.Input.ICommand CancelCommand { get; }
        System.Windows.Input.ICommand OKCommand { get; }
        System.Windows.Input.ICommand GotoTCCommand { get; }

        System.Windows.Input.ICommand SelectStorage { get; }

        bool EnableXTList { get; set; }

        bool E2AMode { get; set; }
        int PlaylistId { get; set; }
        /// <summary>
        /// NumUser and NumPlaylist are bytes, so each ranges from 0 to 255. SerialNumber is
        /// unsigned, while ForcedXTSerialNumber is a signed int.
        /// </summary>
        byte NumUser { get; set; }
        byte NumPlaylist { get; set; }
        uint SerialNumber { get; set; }
        int ForcedXTSerialNumber { get; set; }
        string TimelineName { get; set; }
        string VarId { get; set; }

        bool DeletePlaylist { get; set; }
        byte AudioType { get; set; }
        ICtrlStorage SelectedXT { get; set; }
        byte LsmId { get; set; }
        string LsmIdText { get; }

        ICtrlObservableCollection<ICtrlBin> SelectedBins { get; set; }

        TimeCodeGlobalInfo TcTrack { get; }
        bool CanDeletePL { get; }

        CIPRemoteConstants.AudioConfiguration AudioConfiguration { get; set; }
        bool ConvertEdit { get; set; }
        System.Collections.Generic.List<CIPRemoteConstants.AudioConfiguration> AudioConfigsAllowed { get; set; }

        bool RadioButton3Enabled { get; }
        bool RadioButton4Enabled { get; }

        #endregion Interface

        #endregion public Commands
    }
}
