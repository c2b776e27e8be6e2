/*
 * Declares the contract for deleting unused playlists: GetUnusedPlaylists returns the candidates
 * for a given DateTime, PlaylistList and SelectedPlaylist hold two lists of entries, and commands
 * delete the selection, delete the whole list, or cancel.
 */
using System;
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlDeleteUnused : ICtrlLogicActionView, IGfxViewModelSL
    {
        /// <summary>
        /// Get-only here, so through this contract these three outcome flags can be read but not
        /// set.
        /// </summary>
        Boolean DeleteClips { get; }
        Boolean DeleteWhole { get; }
        Boolean DeleteSelected { get; }
        ObservableCollection<ICtrlPlaylistInfoForDeleteUnused> PlaylistList { get; set; }
        ObservableCollection<ICtrlPlaylistInfoForDeleteUnused> SelectedPlaylist { get; set; }
        ICtrlSelectedAssetItemsChoice Choice { get; }
        ObservableCollection<ICtrlPlaylistInfoForDeleteUnused> GetUnusedPlaylists(DateTime _date);
        ICommand CancelCommand { get; }
        ICommand DeleteSelectedCommand { get; }
        ICommand DeleteWholeListCommand { get; }
        void Init();
    }
}
