/*
 * Declares a dialog contract on top of ICtrlLogicActionView. It holds a style selection with its
 * own change event and command, cancel and OK commands, bins, published group ids, tape and
 * profile data, the playlist item, a keyword panel, a player reference, a panel Guid, several
 * flags and a DelegateCreatePlaylistApplied callback. Init takes no arguments, so anything it
 * works on comes from these properties or from the implementation.
 */
using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlKeywordList;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlNewPlaylist : ICtrlLogicActionView
    {
        string CurrentStyle { get; set; }
        ICommand ChangeStyleCommand { get; }
        /// <summary>
        /// Handlers receive the ICtrlNewPlaylist sender together with a string value.
        /// </summary>
        event IPEvent<ICtrlNewPlaylist, string>.IPEventEventHandler eCurrentStyleChanged;
        bool Create { get; set; }

        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        bool SetAsDefault { get; set; }
        ICtrlObservableCollection<ICtrlBin> Bins { get; set; }
        ObservableCollection<int> PublishedGroupIds { get; set; }
        string TapeID { get; set; }
        ICtrlMetaDataProfile Profile { get; set; }
        ICtrlIpdBasedPlaylistItem Playlist { get; set; }
        bool SelectedDefaultBin { get; set; }
        DelegateCreatePlaylistApplied CallBackApply { get; set; }
        ICtrlKeywordPanel CtrlKeywordPanel { get; }
        bool EditRecPl { get; set; }

        void Init();
        Guid PlaylistPanelGuid { get; set; }
        ICtrlLogicPlayerSF CtrlPlayerSF { get; set; }
        bool InitStateMachine{get;set;}
    }
}
