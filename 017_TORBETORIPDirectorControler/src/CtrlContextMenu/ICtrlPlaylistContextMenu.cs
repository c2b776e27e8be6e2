using System.Collections.Generic;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlFilter;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    /// <summary>
    /// Context menu for a playlist, acting on the current item or on the selected playlist IDs.
    /// </summary>
    internal interface ICtrlPlaylistContextMenu : ICtrlContextMenuBase,
                                                  ICtrlLogicActionView
    {
        #region Properties
        ICtrlIpdBasedPlaylistItem CurrentPlaylistItem { get; set; }
        /// <summary>
        /// Playlist IDs the menu acts on when several playlists are selected; may differ from
        /// CurrentPlaylistItem.
        /// </summary>
        List<int> SelectedPLIDs { get; set; }
        /// <summary>
        /// Bin the playlists were picked from, read together with CommingFromCDBBin.
        /// </summary>
        int CurrentBinID { get; set; }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Binds the menu to the playlist logic object identified by this Guid.
        /// </summary>
        void SetCtrlLogicPlaylistSF(System.Guid _CtrlLogicPlaylistSFGuid);
        #endregion Methods

        #region Extra Properties
        // Equal true when the user select Clip List tab of the CDB browser.
        bool CommingFromCDBBin { get; set; }

        // Serial number of LSM locked to the playlist.
        uint CurrentLsmSerialNum { get; set; }

        // Page number of the playlist.
        int CurrentLsmPageNum { get; set; }

        // IPD in Online connected to a station.
        bool Online { get; set; }

        /// <summary>
        /// Kind of grid container the menu was opened from.
        /// </summary>
        CtrlGridContainerType ContainerType { get; set; }
        #endregion Extra Properties
    }
}
