using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Media;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSF;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL
{
    /// <summary>
    /// Interface pour le ViewModel de la playlist
    /// </summary>
    interface ICtrlLogicPlaylistSL : ICtrlLogicActionSL, IGfxViewModelSL
    {
        /// <summary>
        /// Read and write, so callers can replace the default playlist through this property as
        /// well as through SetAsDefaultPlaylist.
        /// </summary>
        ICtrlIpdBasedPlaylistItem DefaultPlaylist { get; set; }

        /// <summary>
        /// This overload works on a single tag and returns an ICtrlIpdBasedPlaylistTagEdit, unlike
        /// the playlist-level InsertSwapAudio further down, which returns nothing.
        /// </summary>
        ICtrlIpdBasedPlaylistTagEdit InsertSwapAudio(Guid _windowsOwner, ICtrlIpdBasedPlaylistTagEdit _tag);

        ReturnCode ShowProperties(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl);
        /// <summary>
        /// Each action with an item overload also has one that takes the playlist ID instead. Keep
        /// both overloads in step when a signature changes.
        /// </summary>
        ReturnCode ShowProperties(Guid _windowsOwner, int _plID);

        /// <summary>
        /// Search for multicam clips in Query Manager
        /// </summary>
        /// <param name="_pls">Search for Multicam clips embedded in playlists</param>
        ReturnCode SearchForClips(Guid _windowsOwner, List<ICtrlIpdBasedPlaylistItem> _pls);
        /// <summary>
        /// Takes playlist IDs instead of items, for callers that only hold IDs.
        /// </summary>
        ReturnCode SearchForClips(Guid _windowsOwner, List<int> _plsIDs);

        /// <summary>
        /// Convertion of the playlist into Timeline item.
        /// </summary>
        /// <param name="_pl">playlist to be converted into a timeline</param>
        ReturnCode ConvertPlaylistToTimeline(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl);
        ReturnCode ConvertPlaylistToTimeline(Guid _windowsOwner, int _plID);

        ReturnCodeGeneric<ICtrlIpdBasedPlaylistItem> LoadPlaylistBasedOnID(Guid _windowsOwner, int _plId);
        /// <summary>
        /// The channel is a byte, so channel numbers are limited to 0..255. The same holds for
        /// every _ChannelNum below.
        /// </summary>
        ReturnCodeGeneric<ICtrlIpdBasedPlaylistItem> LoadPlaylistBasedOnID(Guid _windowsOwner, int _plId, uint _lsmSerialNum, byte _ChannelNum);
        /// <summary>
        /// Looks the playlist up by its LSM-side ID and user number rather than by its own ID. The
        /// channel serial number and channel number are passed separately.
        /// </summary>
        ReturnCodeGeneric<ICtrlIpdBasedPlaylistItem> LoadPlaylistBasedOnPlLsmID(Guid _windowsOwner, int PlLsmID, int NumUser, uint _ChannellsmSerialNum, byte _ChannelNum);
        /// <summary>
        /// Crée un nouvelle playlist à partir d'une playlist offline ou existante
        /// </summary>
        /// <param name="_windowsOwner">GUID de la fenêtre appelante</param>
        /// <param name="_plName">Nom de la nouvelle playlist</param>
        /// <param name="_callBack">Callback pour appeller LinkPlaylist</param>
        ReturnCodeGeneric<ICtrlIpdBasedPlaylistItem> LoadPlaylistBasedOnName(Guid _windowsOwner, string _plName, DelegateNewPlaylistApplied _callBack);
        /// <summary>
        /// _playerSF is optional and defaults to null, so it must stay last. Callers that omit it
        /// pass no player.
        /// </summary>
        ReturnCodeGeneric<ICtrlIpdBasedPlaylistItem> LoadPlaylistBasedOnName(Guid _windowsOwner, string _plName, uint _lsmSerialNum, DelegateNewPlaylistApplied _callBack, byte _ChannelNum, ICtrlLogicPlayerSF _playerSF = null);

        /// <summary>
        /// create new playlist
        /// </summary>
        /// <param name="_lsmSerialNum">LSM where to store the playlist.</param>
        /// <param name="_bin">default bin</param>
        ReturnCodeGeneric<ICtrlIpdBasedPlaylistItem> NewPlaylist(Guid _windowsOwner, uint _lsmSerialNum, DelegateNewPlaylistApplied _callBack, ICtrlBin _bin = null, ICtrlLogicPlayerSF _playerSF = null);
        /// <summary>
        /// Same as the overload above, but the caller supplies the name of the new playlist.
        /// </summary>
        ReturnCodeGeneric<ICtrlIpdBasedPlaylistItem> NewPlaylist(Guid _windowsOwner, string _name, uint _lsmSerialNum, DelegateNewPlaylistApplied _callBack, ICtrlBin _bin = null, ICtrlLogicPlayerSF _playerSF = null);
        /// <summary>
        /// This overload takes a page and a select flag instead of a callback. No
        /// DelegateNewPlaylistApplied is passed through it.
        /// </summary>
        ReturnCodeGeneric<ICtrlIpdBasedPlaylistItem> NewPlaylist(Guid _windowsOwner, uint _lsmSerialNum, int _page, bool _DisplaySelectXT, ICtrlBin _bin = null, ICtrlLogicPlayerSF _playerSF = null);

        /// <summary>
        /// import playlist from exported files
        /// </summary>
        ReturnCodeGeneric<ICtrlIpdBasedPlaylistItem> ImportPlaylist(Guid _windowsOwner);

        ReturnCode UpdatePlaylist(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl);
        /// <summary>
        /// ID form of UpdatePlaylist.
        /// </summary>
        ReturnCode UpdatePlaylist(Guid _windowsOwner, int _plID);

        /// <summary>
        /// export exported files
        /// </summary>
        ReturnCode ExportPlaylist(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _plToExport);
        /// <summary>
        /// Unlike the item overload, the ID overload takes a single ID, not a list.
        /// </summary>
        ReturnCode ExportPlaylist(Guid _windowsOwner, int _plsToExportID);

        ReturnCode RegenerateTCOutput(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl);
        /// <summary>
        /// ID form of RegenerateTCOutput.
        /// </summary>
        ReturnCode RegenerateTCOutput(Guid _windowsOwner, int _plID);

        /// <summary>
        /// delete playlists
        /// </summary>
        /// <param name="_pls">pointer on the list of playlists we want to remove. It's always a playlist coming from the SelectionList</param>
        ReturnCode DeletePlaylist(Guid _windowsOwner, List<ICtrlIpdBasedPlaylistItem> _pls);
        /// <summary>
        /// ID form of DeletePlaylist.
        /// </summary>
        ReturnCode DeletePlaylist(Guid _windowsOwner, List<int> _plIDs);
        /// <summary>
        /// Takes no playlist argument, so the selection is made inside this call, not by the
        /// caller.
        /// </summary>
        ReturnCode DeleteUnusedPlaylist(Guid _windowsOwner);
        ReturnCode DeletePlaylistAndClips(Guid _windowsOwner, List<ICtrlIpdBasedPlaylistItem> _pls);
        /// <summary>
        /// ID form of DeletePlaylistAndClips.
        /// </summary>
        ReturnCode DeletePlaylistAndClips(Guid _windowsOwner, List<int> _plIDs);

        /// <summary>
        /// Publish takes lists, so one call can publish several playlists.
        /// </summary>
        ReturnCode PublishPlaylist(Guid _windowsOwner, List<int> _ctrlPlIDs);
        ReturnCode PublishPlaylist(Guid _windowsOwner, List<ICtrlIpdBasedPlaylistItem> _ctrlPls);

        ReturnCode SetAsDefaultPlaylist(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl);
        /// <summary>
        /// ID form of SetAsDefaultPlaylist.
        /// </summary>
        ReturnCode SetAsDefaultPlaylist(Guid _windowsOwner, int _plID);

        /// <summary>
        /// Takes a list of elements, so one call applies the effect to several elements of the same
        /// playlist.
        /// </summary>
        ReturnCode DefineEffect(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, List<ICtrlIpdBasedPlaylistElem> _plElem,
            ICtrlLogicPlaylistSF _playlistSF,
            ICtrlLogicPlayerSF _playerSF);

        /// <summary>
        /// Returns the duration as a string, not as a TimeCode.
        /// </summary>
        string GetEffectDuration(Guid _windowsOwner);

        /// <summary>
        /// The speed is an int ratio. Its scale is set by the implementation.
        /// </summary>
        ReturnCode SetSpeed(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, List<ICtrlIpdBasedPlaylistElem> _plElem, int _speedRatio,
            ICtrlLogicPlaylistSF _playlistSF,
            ICtrlLogicPlayerSF _playerSF);



        /// <summary>
        /// Same arguments as SetSpeed but without a ratio.
        /// </summary>
        ReturnCode SetCustomizeSpeed(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, List<ICtrlIpdBasedPlaylistElem> _plElem,
            ICtrlLogicPlaylistSF _playlistSF,
            ICtrlLogicPlayerSF _playerSF);

        /// <summary>
        /// Same shape as the other per-element edits: playlist, element list, playlist SF and
        /// player SF.
        /// </summary>
        ReturnCode DefineStartMode(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, List<ICtrlIpdBasedPlaylistElem> _elemToUpdate,
            ICtrlLogicPlaylistSF _playlistSF, ICtrlLogicPlayerSF _playerSF);
        /// <summary>
        /// Unlike DefineStartMode, takes no playlist SF or player SF.
        /// </summary>
        ReturnCode ResetTransition(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, List<ICtrlIpdBasedPlaylistElem> _elemToUpdate);


        /// <summary>
        /// Loops and groups take nested-set tree nodes, not plain elements, so the hierarchy of the
        /// selection reaches the call.
        /// </summary>
        ReturnCode AddInfiniteLoop(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, List<ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>> _elemToLoop);
        /// <summary>
        /// Same arguments as AddInfiniteLoop. The loop count is not passed in this call.
        /// </summary>
        ReturnCode AddLoop(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, List<ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>> _elemToLoop);
        /// <summary>
        /// Edits one existing loop element, not a selection.
        /// </summary>
        ReturnCode EditLoop(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _loop);
        /// <summary>
        /// Unloop
        /// </summary>
        /// <param name="_pl">parent playlist that contains the Group</param>
        /// <param name="_loop">loop that should be removed from the playlist_elems table</param>
        ReturnCode Unloop(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _loop);

        /// <summary>
        /// The flag tells whether the right click was on collapsed items. The same flag appears on
        /// every Insert* call that positions relative to _plElem.
        /// </summary>
        ReturnCode InsertComment(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _plElem,
            bool _rightClicOnCollapsedItems);

        /// <summary>
        /// Group a list of items (selected from a Playlist
        /// </summary>
        /// <param name="_pl">parent playlist that will receive the group</param>
        /// <param name="_elemToGroup">list of children to group</param>
        ReturnCode AddGroup(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, List<ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>> _elemToGroup);
        /// <summary>
        /// Edit Group
        /// </summary>
        /// <param name="_pl">parent playlist that contains the Group</param>
        /// <param name="_group">group that should be edited in the playlist_elems table</param>
        ReturnCode EditGroup(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _group);
        /// <summary>
        /// Ungroup
        /// </summary>
        /// <param name="_pl">parent playlist that contains the Group</param>
        /// <param name="_group">group that should be removed from the playlist_elems table</param>
        ReturnCode UnGroup(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _group);



        /// <summary>
        /// Same insert pattern as InsertComment.
        /// </summary>
        ReturnCode InsertBlackClip(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _plElem,
            bool _rightClicOnCollapsedItems);

        /// <summary>
        /// Same insert pattern as InsertComment.
        /// </summary>
        ReturnCode InsertVirtualElem(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _plElem,
            bool _rightClicOnCollapsedItems);

        /// <summary>
        /// Insert a Live in Playlist
        /// </summary>
        ReturnCode InsertLive(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _plElem,
            bool _rightClicOnCollapsedItems);


        /// <summary>
        ///This function allow the operator to organize the display of the column in the playlist
        ///the playlist returned in this function will have only the columns and data associated.
        /// </summary>
        /// <param name="_colList">the final list of column</param>
        /// <param name="_DisplayColList">the list of playlist item to organize</param>

        ReturnCodeGeneric<ObservableCollection<ICtrlPlaylistColumn>> Organize(Guid _windowsOwner, List<ICtrlPlaylistColumn> _colList,
                                    ObservableCollection<ICtrlPlaylistColumn> _DisplayColList, ObservableCollection<ICtrlPlaylistColumn> _DefaultColList);

        /// <summary>
        /// _indexClip selects a clip by index. The second overload also passes the tag that is
        /// already selected.
        /// </summary>
        ReturnCode InsertEditTag(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _plElem, Guid _ctrlPlayerSFGuid, int _indexClip);
        ReturnCode InsertEditTag(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _plElem, Guid _ctrlPlayerSFGuid, ICtrlIpdBasedPlaylistTag _selectedTag, int _indexClip);
        /// <summary>
        /// Takes and returns a tag edit. Use the returned instance.
        /// </summary>
        ICtrlIpdBasedPlaylistTagEdit GetGpiOutParameter(ICtrlIpdBasedPlaylistTagEdit _tag, Guid _windowsOwner);
        /// <summary>
        /// _muteOn selects on or off. The updated tag edit is returned.
        /// </summary>
        ICtrlIpdBasedPlaylistTagEdit SetMute(ICtrlIpdBasedPlaylistTagEdit _tag, Guid _windowsOwner, bool _muteOn);

        #region action delete part
        /// <summary>
        /// Remove a list of Items (selected from a Playlist
        /// </summary>
        /// <param name="_pl">parent playlist that will receive the list of clips elements</param>
        /// <param name="_elemToDelete">list of children to delete</param>
        ReturnCode RemoveElems(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, List<ICtrlIpdBasedPlaylistElem> _elemToDelete);
        #endregion

        /// <summary>
        /// Updates a single element, using the playlist SF and player SF.
        /// </summary>
        ReturnCode UpdateElem(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _elem,
                              ICtrlLogicPlaylistSF _playlistSf, ICtrlLogicPlayerSF _playerSF);

        /// <summary>
        /// Positioned by element and player SF Guid, with no collapsed-items flag.
        /// </summary>
        ReturnCode InsertFreeze(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _plElem,
                                Guid _ctrlPlayerSFGuid);

        /// <summary>
        /// Splits one element. The player SF Guid is passed alongside it.
        /// </summary>
        ReturnCode Split(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _elem,
            Guid _ctrlPlayerSFGuid);


        /// <summary>
        /// _increase selects the direction. One call changes every element in the collection.
        /// </summary>
        ReturnCode ModifyAudioLevel(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl,
            ObservableCollection<ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>> _elems, bool _increase);

        /// <summary>
        /// Returns void, so failures are not reported to the caller.
        /// </summary>
        void SendMacroCommand(Guid _windowsOwner, int _cmdNum, ICtrlIpdBasedPlaylistItem _pl, Guid _ctrlPlayerSFGuid,
            ObservableCollection<ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>> _elems, Guid _playlistSfGuid);

        /// <summary>
        /// Single-element form: the target is given by element ID and player SF Guid only, with no
        /// playlist.
        /// </summary>
        void SendMacroCommand(Guid _windowsOwner, int _cmdNum, Guid _playerSFGuid, int _elemID);

        /// <summary>
        /// _rightClicOnCollapsedItems defaults to false on the asset inserts, unlike the earlier
        /// insert calls where it is required.
        /// </summary>
        ReturnCode InsertAssetItem(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _plElem,
                                   int _assetItemID, bool _rightClicOnCollapsedItems = false);

        /// <summary>
        /// List form: several asset items inserted in one call.
        /// </summary>
        ReturnCode InsertAssetItem(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _plElem,
            List<int> _assetItemIDs, bool _rightClicOnCollapsedItems = false);

        /// <summary>
        /// Asset form, as opposed to asset item.
        /// </summary>
        ReturnCode InsertAsset(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _plElem, int _assetID,
            bool _rightClicOnCollapsedItems = false);

        /// <summary>
        /// List form of InsertAsset.
        /// </summary>
        ReturnCode InsertAsset(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _plElem, List<int> _assetID,
            bool _rightClicOnCollapsedItems = false);


        /// <summary>
        /// All ShowEditTag overloads return a Guid. This one and the next identify the playlist by
        /// ID.
        /// </summary>
        Guid ShowEditTag(Guid _windowsOwner, List<ICtrlIpdBasedPlaylistTag> _tag, Guid _ctrlPlayerSFGuid, ICtrlIpdBasedPlaylistElem _elem, int _plID);
        /// <summary>
        /// _onlyIfWindowOpened is passed here and in the last overload only.
        /// </summary>
        Guid ShowEditTag(Guid _windowsOwner, List<ICtrlIpdBasedPlaylistTag> _tag, Guid _ctrlPlayerSFGuid, ICtrlIpdBasedPlaylistElem _elem, int _plID,
            bool _onlyIfWindowOpened);
        /// <summary>
        /// This overload and the next pass the playlist item itself and a _FromPlaylist flag.
        /// </summary>
        Guid ShowEditTag(Guid _windowsOwner, List<ICtrlIpdBasedPlaylistTag> _tag, Guid _ctrlPlayerSFGuid, ICtrlIpdBasedPlaylistElem _elem,
            ICtrlIpdBasedPlaylistItem _pl, bool _FromPlaylist);
        /// <summary>
        /// Overload that takes every option.
        /// </summary>
        Guid ShowEditTag(Guid _windowsOwner, List<ICtrlIpdBasedPlaylistTag> _tag, Guid _ctrlPlayerSFGuid, ICtrlIpdBasedPlaylistElem _elem,
            ICtrlIpdBasedPlaylistItem _pl, bool _onlyIfWindowOpened, bool _FromPlaylist);

        /// <summary>
        /// Removes one tag from one element.
        /// </summary>
        ReturnCode RemoveTag(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _elem, ICtrlIpdBasedPlaylistTag _tag);

        #region playlist creation
        /// <summary>
        /// Create one or several offline copies from one element (playlist created at the same place)
        /// </summary>
        /// <param name="_pl">Playlist to copy</param>
        /// <param name="_CopyGangInfo">True - indicates that the copy functions need to call CopyGangInformation.</param>
        ReturnCodeGeneric<List<ICtrlIpdBasedPlaylistItem>> CreateOfflineCopy(Guid _windowsOwner,
            List<ICtrlIpdBasedPlaylistItem> _pl, bool _CopyGangInfo = false);
        /// <summary>
        /// Create one or several offline copies from one element (playlist created at the same place)
        /// </summary>
        /// <param name="_plIDs">Playlist to copy</param>
        /// <param name="_CopyGangInfo">True - indicates that the copy functions need to call CopyGangInformation.</param>
        ReturnCodeGeneric<List<ICtrlIpdBasedPlaylistItem>> CreateOfflineCopy(Guid _windowsOwner, List<int> _plIDs,
            bool _CopyGangInfo = false);

        /// <summary>
        /// Create one or several offline copies from one element (playlist created at the same place)
        /// </summary>
        /// <param name="_plIDs">Playlist to copy</param>
        /// <param name="_makeOnlineOnThisSN">Make online on the specified sn. Can be empty to not make online.</param>
        /// <param name="_CopyGangInfo">True - indicates that the copy functions need to call CopyGangInformation.</param>
        ReturnCodeGeneric<List<ICtrlIpdBasedPlaylistItem>> CreateOfflineCopy(Guid _windowsOwner, List<int> _plIDs,
            uint _makeOnlineOnThisSN, int _LsmPage = -1, bool _CopyGangInfo = false);
        /// <summary>
        /// Create one or several offline copies from one element (playlist created at the same place)
        /// </summary>
        /// <param name="_pl">Playlist to copy</param>
        /// <param name="_makeOnlineOnThisSN">Make online on the specified sn. Can be empty to not make online.</param>
        /// <param name="_CopyGangInfo">True - indicates that the copy functions need to call CopyGangInformation.</param>
        ReturnCodeGeneric<List<ICtrlIpdBasedPlaylistItem>> CreateOfflineCopy(Guid _windowsOwner,
            List<ICtrlIpdBasedPlaylistItem> _pl, uint _makeOnlineOnThisSN, int _LsmPage = -1, bool _CopyGangInfo = false);
        #endregion playlist creation

        #region Edit clip part

        /// <summary>
        /// Copying Local Playlist to CtrlPlaylist
        /// </summary>
        /// <param name="_pl">List of playlist to copy</param>
        /// <returns>0 if successfull</returns>
        ReturnCode CopyMovePlaylist(Guid _windowsOwner, List<ICtrlIpdBasedPlaylistItem> _pl);
        /// <summary>
        /// ID form of CopyMovePlaylist.
        /// </summary>
        ReturnCode CopyMovePlaylist(Guid _windowsOwner, List<int> _plIDs);

        /// <summary>
        /// Copying Local Playlist to CtrlPlaylist
        /// </summary>
        /// <param name="_pl">Playlist object to copy long</param>
        /// <returns>0 if successfull</returns>
        ReturnCode CopyLong(Guid _windowsOwner, List<ICtrlIpdBasedPlaylistItem> _pl);
        /// <summary>
        /// ID form of CopyLong.
        /// </summary>
        ReturnCode CopyLong(Guid _windowsOwner, List<int> _plIDs);

        /// <summary>
        /// Copying Local Playlist to CtrlPlaylist
        /// </summary>
        /// <param name="_pl">Playlist object to copy short</param>
        /// <returns>0 if successfull</returns>
        ReturnCode CopyShort(Guid _windowsOwner, List<ICtrlIpdBasedPlaylistItem> _pl);
        /// <summary>
        /// ID form of CopyShort.
        /// </summary>
        ReturnCode CopyShort(Guid _windowsOwner, List<int> _plIDs);

        /// <summary>
        /// Wrapped in ReturnCodeGeneric, so check the return code before using the bool.
        /// </summary>
        ReturnCodeGeneric<bool> IsClipboardContainingPlaylistElems();

        /// <summary>
        /// _isCut selects cut over copy. Pair it with PastePlaylistElem.
        /// </summary>
        ReturnCode CopyCutPlaylistElem(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl, ObservableCollection<ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>> _selectedElems, bool _isCut);
        /// <summary>
        /// Paste destination is the element given; the collapsed-items flag applies as in the
        /// inserts.
        /// </summary>
        ReturnCode PastePlaylistElem(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl,
                                     ICtrlIpdBasedPlaylistElem _destElem, bool _rightClicOnCollapsedItems);

        /// <summary>
        /// The flag chooses between a full restore and restoring the listed elements.
        /// </summary>
        ReturnCode Restore(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl,
                           List<ICtrlIpdBasedPlaylistElem> _elemToRestore,
                           bool _fuulRestore);

        #region Make Online
        /// <summary>
        /// Makes an offline playlist online on the given LSM channel.
        /// </summary>
        /// <param name="_plItem">Offline playlist to make online.</param>
        ReturnCodeGeneric<ICtrlIpdBasedPlaylistItem> MakeOnline(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _plItem,
                                                                uint _lsmSerialNum, byte _ChannelNum, out List<uint> _returnMakeOnlineTickets);
        #endregion
        #endregion

        /// <summary>
        /// The clip is given by ID, and the playlist comes after the element here, unlike most
        /// other calls.
        /// </summary>
        ReturnCode InsertLinkedClip(Guid _windowsOwner, int _clipId, ICtrlIpdBasedPlaylistElem _selElem, ICtrlIpdBasedPlaylistItem _pl,
            bool _rightClicOnCollapsedItems);
        /// <summary>
        /// The clip is passed as ICtrlIdName, and here the player SF comes before the playlist SF.
        /// </summary>
        ReturnCode ReplaceByLinkedClip(Guid _windowsOwner, ICtrlIdName _clip, ICtrlIpdBasedPlaylistElem _selElem, ICtrlIpdBasedPlaylistItem _pl,
            ICtrlLogicPlayerSF _playerSF, ICtrlLogicPlaylistSF _playlistSF);

        /// <summary>
        /// Link and unlink work on ID lists. CanILinkUnlink reports which of the two applies.
        /// </summary>
        ReturnCode LinkPlaylist(Guid _windowsOwner, List<int> _ctrlPlIDs);
        /// <summary>
        /// Counterpart of LinkPlaylist.
        /// </summary>
        ReturnCode UnLinkPlaylist(Guid _windowsOwner, List<int> _ctrlPlIDs);

        /// <summary>
        /// Remove the Aux Clip from a Playlist
        /// </summary>
        /// <param name="_pl">playlist</param>
        /// <returns>0 if successfull</returns>
        ReturnCode RemoveAuxClip(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl);
        /// <summary>
        /// Takes a single playlist item.
        /// </summary>
        ReturnCode RemoveFromBin(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl);

        /// <summary>
        /// Redo and Undo identify the playlist by its item Guid and LSM serial number, not by its
        /// ID.
        /// </summary>
        ReturnCode Redo(Guid _windowsOwner, Guid _plItemGuid, uint _lsmSerialNum);
        /// <summary>
        /// Counterpart of Redo.
        /// </summary>
        ReturnCode Undo(Guid _windowsOwner, Guid _plItemGuid, uint _lsmSerialNum);

        /// <summary>
        /// _AcceptBlackClip defaults to true.
        /// </summary>
        ICtrlIpdBasedPlaylistElem GetFirstNormalElem(ObservableCollection<ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>> _ElemList,
            bool _AcceptBlackClip = true);
        /// <summary>
        /// Both out flags are always set when the method returns, as the language requires.
        /// </summary>
        ReturnCode CanILinkUnlink(List<int> _PlaylistIDs, out bool _CanILink, out bool _CanIUnlink);

        /// <summary>
        /// Returns a ReturnCode, not a bool.
        /// </summary>
        ReturnCode IsOnlinePLaylist(int _PlaylistID);
        /// <summary>
        /// Returns a plain bool and takes the window Guid last.
        /// </summary>
        bool CheckExportEditRecPL(List<int> _plIds, Guid _windowsOwner);
        /// <summary>
        /// Returns void and takes the list as its only argument.
        /// </summary>
        void GetElemListWitoutChildren(List<ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>> _srcList);

        /// <summary>
        /// Two ways to save: raw matrix bytes with a duration string and video format byte, or a
        /// config object.
        /// </summary>
        ReturnCode SaveAudioConfig(Guid _windowsOwner, byte[] _matrix, string _duration, byte _videoFormat);
        /// <summary>
        /// Config-object form. Note the parameter is _windowOwner here.
        /// </summary>
        ReturnCode SaveAudioConfig(Guid _windowOwner, ICtrlConfigSwapAudio _config);
        /// <summary>
        /// Counterpart of SaveAudioConfig.
        /// </summary>
        ReturnCode RemoveAudioConfig(Guid _windowOwner, ICtrlConfigSwapAudio _config);
        /// <summary>
        /// _addCustomizeConfig defaults to true.
        /// </summary>
        List<ICtrlConfigSwapAudio> GetSwapAudioConfig(bool _addCustomizeConfig = true);

        /// <summary>
        /// Takes an asset item ID.
        /// </summary>
        bool ClipIsATrain(int _assetItemId);

        /// <summary>
        /// Recorder list used by the recorder queries below.
        /// </summary>
        List<ICtrlPlaylistChannelInfos> GetRecorderList();
        /// <summary>
        /// The recorder is given by machine ID and channel index. The field comes back as a uint.
        /// </summary>
        uint GrabRecorderCurrentField(uint _recorderMachineID, int _recorderChannelNumberIndex);
        /// <summary>
        /// Same addressing as GrabRecorderCurrentField.
        /// </summary>
        CIPRemoteConstants.TC_PRIMARY GrabRecorderTCPrimaryType(uint _recorderMachineID, int _recorderChannelNumberIndex);
        /// <summary>
        /// Player and recorder addressing is combined here. The result is an int.
        /// </summary>
        int GetRemainingTime(uint _serialNum, uint _playerMachineID, int _playerChannelIndex, int _recorderNum);
        /// <summary>
        /// Both out timecodes are always assigned on return.
        /// </summary>
        void ConvertFieldToTC(char _cam, uint _lsmserialnum, uint _field, out TimeCode _tcTod, out TimeCode _tcUsr);
        /// <summary>
        /// Takes a default colour.
        /// </summary>
        Color GetColor(Color _default_color);

        /// <summary>
        /// Filters by the given date.
        /// </summary>
        ObservableCollection<ICtrlPlaylistInfoForDeleteUnused> GetUnusedPlaylists(DateTime _date);
        /// <summary>
        /// Reverse of ConvertFieldToTC. The TC type must be passed.
        /// </summary>
        uint ConvertTCToField(char _cam, uint _lsmserialnum, TimeCode _tc, CIPRemoteConstants.TC_PRIMARY _type);

        /// <summary>
        /// Returns the linked clips as ID and name pairs.
        /// </summary>
        List<ICtrlIdName> GetLinkedClip(ICtrlIpdBasedPlaylistElem _elem);

        /// <summary>
        /// ref, so callers must initialise all three bools before the call.
        /// </summary>
        void GetIsMuteTag(char[] _param, ref bool _IsMuteON, ref bool _IsMuteOff, ref bool _IsSwapAudio);

        /// <summary>
        /// Index as an int.
        /// </summary>
        int GetElemIndex(ICtrlIpdBasedPlaylistItem _pl, ICtrlIpdBasedPlaylistElem _elem);

        string GetColHeader(string _colHeader);
        /// <summary>
        /// Same header string as GetColHeader.
        /// </summary>
        PlaylistColumnType GetColType(string _colHeader);

        /// <summary>
        /// Applies to the whole playlist.
        /// </summary>
        ReturnCode DefineAudioOutput(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl);

        /// <summary>
        /// Playlist-level overload, unlike the tag-level one above.
        /// </summary>
        void InsertSwapAudio(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _plItem, ICtrlIpdBasedPlaylistElem _elem, ICtrlLogicPlayerSF _playerSF);

        /// <summary>
        /// _windowsGuid here plays the same role as _windowsOwner elsewhere.
        /// </summary>
        TimeCode GetTcTrack(Guid _windowsGuid, ICtrlIpdBasedPlaylistItem _pl);
    }
}
