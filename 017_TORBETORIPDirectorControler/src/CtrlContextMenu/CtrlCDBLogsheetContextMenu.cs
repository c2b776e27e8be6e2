/*
 * Declares the contracts for the controller-side context menus, one internal interface per menu,
 * each extending ICtrlContextMenuBase so that every menu also offers OnOpened and the action-view
 * members. Most of them expose ICommand properties that a view can bind its menu items to, along
 * with settable state that describes what the menu acts on: integer IDs, untyped selections or the
 * current node. Several of them take a Guid through a Set... method instead of an object
 * reference, which links the menu to a timeline, player, playlist, channel explorer or profile
 * management logic. There is no behaviour here; implementers decide how each command uses that
 * state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineSL;
using TORBETOR.IPDirector.Controler.CtrlLogicMetaDataSL;
using TORBETOR.IPDirector.Controler.CtrlClientDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlMetaData;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    #region ICtrlCDBLogsheetContextMenu

    /// <summary>
    /// Logsheet menu of the client database view. The commands cover directories, deletion,
    /// publishing, properties, export, activation state and timecode offset, and the three settable
    /// members describe the current target.
    /// </summary>
    internal interface ICtrlCDBLogsheetContextMenu : ICtrlContextMenuBase
    {
        ICommand NewDirectoryCommand { get; }
        ICommand RenameDirectoryCommand { get; }
        ICommand DeleteCommand { get; }
        ICommand PublishCommand { get; }
        ICommand PropertiesCommand { get; }
        ICommand ExportCommand { get; }
        ICommand ExportCurrentLoggingProfileCommand { get; }
        ICommand DeactivateLogsheetCommand { get; }
        ICommand ReactivateLogsheetCommand { get; }
        ICommand EnterTCOffsetCommand { get; }

        bool ShowNewLogsheetDirectoryMenuItem { get; set; }
        /// <summary>
        /// CurrentLogsheet and IsLogsheet have independent setters, so the contract does not make
        /// one follow from the other, and implementers must keep them consistent.
        /// </summary>
        ICtrlLogsheet CurrentLogsheet { get; set; }
        bool IsLogsheet { get; set; }
    } 

    #endregion

    #region ICtrlCDBMediaFileMenu

    /// <summary>
    /// Media files are identified by integer IDs held in a list, so one menu can target several
    /// files.
    /// </summary>
    internal interface ICtrlCDBMediaFileMenu : ICtrlContextMenuBase
    {
        List<int> MediaItemIDs { get; set; }
        ICommand DeleteCommand { get; }
        ICommand GenerateXMLCommand { get; }
        ICommand ReScanXMLCommand { get; }
    }

    #endregion

    #region ICtrlCDBNearLineMenu

    /// <summary>
    /// The two Hide flags let the caller suppress delete and rename items per node, and
    /// StopScanCommand sits beside the two scan commands.
    /// </summary>
    internal interface ICtrlCDBNearLineMenu : ICtrlContextMenuBase
    {
        bool HideDeleteDirectory { get; set; }
        bool HideRenameSelection { get; set; }
        /// <summary>
        /// A nested-set tree node wraps the directory, so implementers can reach the node's place
        /// in the tree as well as the directory data.
        /// </summary>
        ICtrlNestedSetTreeNode<ICtrlDirectory> CurrentDirectory { get; set; }
        ICommand NewDirectoryCommand { get; }
        ICommand DeleteDirectoryCommand { get; }
        ICommand RenameDirectoryCommand { get; }
        ICommand SearchNewFileCommand { get; }
        ICommand ScanDirectoryCommand { get; }
        ICommand ScanDirectoryAndSubCommand { get; }
        ICommand StopScanCommand { get; }
    }

    #endregion

    #region ICtrlCDBSaveFilterContextMenu

    /// <summary>
    /// The filter logic is referenced by Guid, and the selected filters arrive as plain objects
    /// that implementers must cast.
    /// </summary>
    internal interface ICtrlCDBSaveFilterContextMenu : ICtrlContextMenuBase
    {
        Guid GuidCtrlLogicFilterSF { get; set; }
        IList<object> SearchFilterSelected { get; set; }
    } 
    #endregion

    #region ICtrlCDBTMContextMenu

    /// <summary>
    /// RetryCommand is the only command declared, and it acts on the job IDs in SelectedJobIDs.
    /// </summary>
    internal interface ICtrlCDBTMContextMenu : ICtrlContextMenuBase
    {
        ICommand RetryCommand { get; }
        List<int> SelectedJobIDs { get; set; }
    } 
    #endregion

    #region ICtrlCDBTimelineContextMenu

    /// <summary>
    /// Timeline menu with cut, copy and paste plus two submenu commands. The IDs and the bin ID
    /// carry the selection, and CommingFromCDBBin flags where the request came from.
    /// </summary>
    internal interface ICtrlCDBTimelineContextMenu : ICtrlContextMenuBase
    {
        List<int> TimelineIDs { get; set; }
        int CurrentBinID { get; set; }
        /// <summary>
        /// CtrlLogicTimelineSL is get-only, so callers cannot inject it through this interface.
        /// </summary>
        ICtrlLogicTimelineSL CtrlLogicTimelineSL { get; }
        bool CommingFromCDBBin { get; set; }

        ICommand PastTimelineCommand { get; }
        ICommand CutTimelineCommand { get; }
        ICommand CopyTimelineCommand { get; }
        ICommand SubMenuSendToCommand { get; }
        ICommand SubMenuFlattenToXTCommand { get; }
    } 
    #endregion

    #region ICtrlCDBTreePlaylistContextMenu

    internal interface ICtrlCDBTreePlaylistContextMenu : ICtrlContextMenuBase
    {
        /// <summary>
        /// The serial number is unsigned while the page number is a signed int.
        /// </summary>
        uint LsmSerialNum { get; set; }
        int LsmPageNum { get; set; }
        bool Online { get; set; }
    } 

    #endregion

    #region ICtrlCEPlayerContextMenu

    internal interface ICtrlCEPlayerContextMenu : ICtrlContextMenuBase
    {
        /// <summary>
        /// Player, recorder, tree and VTR menus all receive their selections as
        /// IList&lt;object&gt;, so each entry's type is only known at run time.
        /// </summary>
        IList<object> SelectedPlayers { get; set; }
    } 
    #endregion

    #region ICtrlCERecContextMenu

    internal interface ICtrlCERecContextMenu : ICtrlContextMenuBase
    {
        IList<object> SelectedRecorders { get; set; }
        /// <summary>
        /// The channel explorer is linked by Guid, not by object reference.
        /// </summary>
        void SetCtrlChannelExplorer(Guid _guid);
    } 
    #endregion

    #region ICtrlCETreeContextMenu

    internal interface ICtrlCETreeContextMenu : ICtrlContextMenuBase
    {
        IList<object> SelectedItems { get; set; }
    } 
    #endregion

    #region ICtrlCEVTRContextMenu

    internal interface ICtrlCEVTRContextMenu : ICtrlContextMenuBase
    {
        IList<object> SelectedVTRs { get; set; }
    }
    #endregion

    #region ICtrlCMAvhTemplates

    internal interface ICtrlCMAvhTemplates : ICtrlContextMenuBase
    {
        void SetCtrlLogicTimelineSF(Guid _CtrlLogicTimelineSFGuid);
        /// <summary>
        /// AvhTemplates is get-only and observable, so a bound view follows changes to it that the
        /// implementer makes.
        /// </summary>
        ObservableCollection<ICtrlAvhTemplate> AvhTemplates { get; }

        ICommand LoadTemplateCommand { get; }
    }
    #endregion

    #region ICtrlClipLoggingBinContextMenu

    internal interface ICtrlClipLoggingBinContextMenu : ICtrlContextMenuBase
    {
        ICommand SetWorkBinCommand { get; }

        /// <summary>
        /// The clip logging logic is referenced by Guid, and CurrentBin is the bin that
        /// SetWorkBinCommand acts on.
        /// </summary>
        Guid GuidCtrlClipLogging { get; set; }
        ICtrlBin CurrentBin { get; set; }
    }

   #endregion

    #region ICtrlControlPanelContextMenu
    internal interface ICtrlControlPanelContextMenu : ICtrlContextMenuBase
    {
        Guid CtrlLogicPlayerSFGuid { get; set; }

        bool FromPlayer { get; set; }
        List<int> SelectedClipIDs { get; set; }

        /// <summary>
        /// CanIRestoreToXT has no setter, so only the implementer determines its value, from the
        /// other state it holds.
        /// </summary>
        bool CanIRestoreToXT { get; }

        /// <summary>
        /// NodePosition uses the client database tree node type enum from the infrastructure
        /// library.
        /// </summary>
        Infrastructure.InfraLibrary.CIPRemoteConstants.ClientDBTreeNodeType NodePosition { get; set; }
        int CurrentBinID { get; set; }

        /// <summary>
        /// Both the player logic (the Guid property) and the timeline logic (this method) are tied
        /// to the menu by Guid.
        /// </summary>
        void SetCtrlLogicTimelineSFGuid(Guid _ctrlLogicTimelineSFGuid);

        CtrlElementType ElementType { get; set; }
    } 
    #endregion

    #region ICtrlDCProductionContextMenu

    internal interface ICtrlDCProductionContextMenu : ICtrlContextMenuBase
    {
        /// <summary>
        /// The production and production directory menus declare the same single member but remain
        /// distinct types.
        /// </summary>
        ICtrlDCProduction CurrentProduction { get; set; }
    } 

    #endregion

    #region ICtrlDCProductionDirectoryContextMenu

    internal interface ICtrlDCProductionDirectoryContextMenu : ICtrlContextMenuBase
    {
        ICtrlDCProduction CurrentProduction { get; set; }
    } 
    #endregion

    #region ICtrlDCTakeContextMenu

    internal interface ICtrlDCTakeContextMenu : ICtrlContextMenuBase
    {
        ICtrlDCTake CurrentTake { get; set; }
    }
    #endregion

    #region ICtrlDoublePlayerSelection

    internal interface ICtrlDoublePlayerSelection : ICtrlContextMenuBase
    {

        void SetCtrlLogicTimelineSF(Guid _CtrlLogicTimelineSFGuid);
        /// <summary>
        /// PGMPairs is read-only and observable, and the two commands either link to PGMs or choose
        /// none.
        /// </summary>
        ObservableCollection<ICtrlDoubleChannelInfo> PGMPairs { get; }

        ICommand LinkToPGMsCommand { get; }
        ICommand NoneCommand { get; }

    } 
    #endregion

    #region ICtrlEditContextMenu

    internal interface ICtrlEditContextMenu : ICtrlContextMenuBase
    {
        ICommand NewEditCommand { get; }
        /// <summary>
        /// Unlike most logic references here, the client database object is passed and settable as
        /// an object, not by Guid.
        /// </summary>
        ICtrlClientDB CtrlClientDB { get; set; }
    } 
    #endregion

    #region ICtrlEndCueContextMenu
    
    internal interface ICtrlEndCueContextMenu : ICtrlContextMenuBase
    {
        /// <summary>
        /// The playlist logic is linked by Guid, and this method is the interface's only member.
        /// </summary>
        void SetCtrlLogicPlaylistSF(Guid _CtrlLogicPlaylistSFGuid);
    } 
    #endregion

    #region ICtrlGangedContextMenu

    internal interface ICtrlGangedContextMenu : ICtrlContextMenuBase
    {
        /// <summary>
        /// The player logic is linked by Guid, and this method is the interface's only member.
        /// </summary>
        void SetCtrlLogicPlayerSF(Guid _CtrlLogicPlayerSFGuid);
    } 
    #endregion

    #region ICtrlIPEditLinkedClipSelection

    internal interface ICtrlIPEditLinkedClipSelection : ICtrlContextMenuBase
    {
        void SetCtrlLogicTimelineSF(Guid _CtrlLogicTimelineSFGuid);

        /// <summary>
        /// The same train appears in two forms: a flat list and a string-keyed dictionary of
        /// groups.
        /// </summary>
        ObservableCollection<ICtrlClipSummary> TrainFlat { get; }
        ObservableDictionary<string, ObservableCollection<ICtrlClipSummary>> TrainHierarchy { get; }
    }
    #endregion

    #region ICtrlIPEditTrainSelection

    internal interface ICtrlIPEditTrainSelection : ICtrlContextMenuBase
    {
        void SetCtrlLogicTimelineSF(Guid _CtrlLogicTimelineSFGuid);

        ObservableCollection<ICtrlAsset> TrainFlat { get; }
        ObservableDictionary<string, ObservableCollection<ICtrlAsset>> TrainHierarchy { get; }

        /// <summary>
        /// The shapes match the linked clip selection, but the elements are assets and there is an
        /// extra load command.
        /// </summary>
        ICommand LoadTrainCommand { get; }
    }
    #endregion

    #region CtrlIngestTrackContextMenu

    internal interface ICtrlIngestTrackContextMenu : ICtrlContextMenuBase
    {
        /// <summary>
        /// The source list is a plain List, while the selected items are observable.
        /// </summary>
        List<ICtrlDataSource> SourceList { get; set; }
        ObservableCollection<ICtrlDataSourceItem> SelectedSourceItem { get; set; }
        string ClipName { get; set; }
    }
    #endregion

    #region ICtrlLSBComboContextMenu

    internal interface ICtrlLSBComboContextMenu : ICtrlContextMenuBase
    {
        /// <summary>
        /// These commands have setters, unlike the get-only commands of the other menus, so callers
        /// can replace them.
        /// </summary>
        ICommand AddCommand { get; set; }
        ICommand RenameCommand { get; set; }
        ICommand DeleteCommand { get; set; }

    } 
    #endregion

    #region ICtrlLSBListContextMenu

    internal interface ICtrlLSBListContextMenu : ICtrlContextMenuBase
    {
        /// <summary>
        /// The list and shortcut menus share the toolbar item list and differ only in what is
        /// selected: a whole toolbar or one item.
        /// </summary>
        ObservableCollection<ICtrlToolBarItem> ShortcutToolbarItemList { get; set; }
        ICtrlToolBar SelectedToolBar { get; set; }
    } 
    #endregion
    
    #region ICtrlLSBShortcutContextMenu
    
    internal interface ICtrlLSBShortcutContextMenu : ICtrlContextMenuBase
    {
        ObservableCollection<ICtrlToolBarItem> ShortcutToolbarItemList { get; set; }
        ICtrlToolBarItem SelectedToolBarItem { get; set; }
    }
    #endregion

    #region ICtrlLogAssociatedAsset
    internal interface ICtrlLogAssociatedAsset : ICtrlContextMenuBase
    {
        /// <summary>
        /// The player logic is set by Guid and read back through the get-only CtrlLogicPlayerSF
        /// property.
        /// </summary>
        void SetCtrlLogicPlayerSF(Guid _CtrlLogicPlayerSFGuid);

        ICtrlLogicPlayerSF CtrlLogicPlayerSF { get; }
        ICtrlObservableCollection<ICtrlLogAssociatedClip> AssociatedClips { get; set; }
        /// <summary>
        /// LogTC is a timecode from the infrastructure library.
        /// </summary>
        Infrastructure.InfraLibrary.TimeCodeGlobalInfo LogTC { get; set; }
    }

    #endregion

    #region ICtrlMetadataLogsheetProfileContextMenu

    internal interface ICtrlMetadataLogsheetProfileContextMenu : ICtrlContextMenuBase
    {
        /// <summary>
        /// The profile management logic is set by Guid, while the metadata logic is only readable.
        /// </summary>
        void SetCtrlProfileManagement(Guid _CtrlProfileManagementGuid);

        ICtrlLogicMetaDataSL CtrlLogicMetaDataSL { get; }
        ICtrlProfileManagement CtrlProfileManagement { get; }
        ICtrlMetaDataLogsheetMetaProfileExtend MenuSelectedLogsheetProfile { get; set; }
        /// <summary>
        /// The single selected profile and the non-generic multi-selection list are separate
        /// members, so callers may set either or both.
        /// </summary>
        System.Collections.IList MenuSelectedLogsheetProfiles { get; set; }
    }

    #endregion

    #region ICtrlMetadataProfileContextMenu

    internal interface ICtrlMetadataProfileContextMenu : ICtrlContextMenuBase
    {
        ICommand NewProfileCommand { get; }
        ICommand ExportSelectedProfilesCommand { get; }
        ICommand EditProfileCommand { get; }
        ICommand CopyProfileCommand { get; }
        ICommand DeleteProfileCommand { get; }
        ICommand UnDeleteProfileCommand { get; }

        ICtrlLogicMetaDataSL CtrlLogicMetaDataSL { get; }
        ICtrlMetaDataProfile MenuSelectedProfile { get; set; }
        /// <summary>
        /// As in the logsheet profile menu, single and multiple selections are separate members.
        /// </summary>
        System.Collections.IList MenuSelectedProfiles { get; set; }
    }

    #endregion

    #region ICtrlPlayerChannelStatusMenu

    internal interface ICtrlPlayerChannelStatusMenu : ICtrlContextMenuBase
    {
        /// <summary>
        /// SelectedPlayer is settable as an object, and the two commands act on it.
        /// </summary>
        ICtrlLogicPlayerSF SelectedPlayer { get; set; }

        ICommand OpenControlPanelCommand { get; }
        ICommand RemovePlayerCommand { get; }
    }

    #endregion
}
