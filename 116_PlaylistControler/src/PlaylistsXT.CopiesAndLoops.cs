/*
 * Applies one operation to every playlist in the gang linked to the main playlist: inserting black
 * and virtual clips, making offline, online and moved copies, setting continuous track, archiving,
 * exporting, and adding or removing loops. Most methods follow the same path. When GangManager is
 * set, they ask it for the linked playlists, often filtered by the kind of operation. They resolve
 * each one through s_PlaylistList.GetPlaylist and delegate to the matching PlaylistXT method.
 * Where a linked playlist cannot take part, an unsynchronised error is raised and a NullCommand is
 * queued under the same operation group guid. Exceptions are logged through CLog and not rethrown,
 * so callers see only the return value or the partial result.
 */
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using IpdDataObject;
using CLog = Log.CLog;
using ErrorManager;
using UndoManager;
using MonitoringManager;
using RenlaNix;
using Settings;
using System.Windows.Forms;

namespace PlaylistControler
{
    /// <summary>
    /// Class that implement an interface to manipulate a list of playlist
    /// </summary>
    public partial class PlaylistsXT : IMonitorable
    {
        /// <summary>
        /// Insert a black element in all the ganged playlist.
        /// </summary>
        /// <param name="_ElemPlaylist">the playlist element to insert.</param>
        /// <param name="_ElemGuidDestDico">The destination element for each ganged playlist ; sorted on playlist id.</param>
        /// <param name="_AppendGroupID">Group ID.</param>
        /// <param name="_AppendLoop">true if we want to append the new element to this loop.</param>
        /// <param name="_OperationGroupGuid">Group guid.</param>
        /// <returns>Return True if all the operation is succefull, false in the other case.</returns>
        public bool InsertBlackClip(PlaylistCtrlPlaylistElem _ElemPlaylist,
                                   Dictionary<int, Guid> _ElemGuidDestDico,
                                   int _AppendGroupID,
                                   bool _AppendLoop,
                                   Guid _OperationGroupGuid)
        {
            // Holds the result of the most recent insertion. It stays false when GangManager is
            // null or when no linked playlist has an entry in _ElemGuidDestDico, so the method
            // then reports failure.
            bool _returnValue = false;
            // Accumulates the AND of every insertion result. Combined with _returnValue at the
            // end, a true result needs at least one insertion and no failed one.
            bool _allInserted = true;
            try
            {


                if (GangManager != null)
                {
                    // This is reset for each playlist, so no playlist inherits the loop ID found
                    // in the one before it.
                    uint prevLoopID = 0;

                    List<PlaylistItem> _AllGangPlaylistItemList;

                    // Only the playlists the gang manager returns for an Insert operation are
                    // touched here. The unfiltered list is compared against this one after the
                    // loop.
                    _AllGangPlaylistItemList = GangManager.GetAllLinkedPlaylistss(MagicManager.GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.Insert);
                    if (_AllGangPlaylistItemList != null)
                    {
                        foreach (PlaylistItem _PlaylistItem in _AllGangPlaylistItemList)
                        {
                            // A playlist with no destination element in the dictionary is skipped,
                            // and no undo entry is added for it in this loop.
                            if (_ElemGuidDestDico.ContainsKey(_PlaylistItem.ID.Value))
                            {
                                // The playlist is resolved from the shared s_PlaylistList by the
                                // gang item's ID, passing this as the second argument.
                                PlaylistXT _Playlist = s_PlaylistList.GetPlaylist(_PlaylistItem.ID.Value, this);
                                prevLoopID = 0;
                                // Finds the destination element by guid and chooses the loop the
                                // new element joins. Example with loop IDs [0, 5, 5, 0]: a
                                // destination at index 1 has a next element also in loop 5, so
                                // prevLoopID is 5 whatever _AppendLoop says. A destination at
                                // index 2 ends the loop, so prevLoopID is 5 only when _AppendLoop
                                // is true. A destination at index 3 is outside any loop but
                                // follows loop 5, so again 5 only with _AppendLoop. Otherwise it
                                // stays 0. The scan does not stop at a match.
                                for (int i = 0; i < _Playlist.PlaylistItem.PlaylistElems.Count; i++)
                                {
                                    if (_ElemGuidDestDico[_PlaylistItem.ID.Value] == _Playlist.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value)
                                    {
                                        // If the destination element is in loop and on the last element insert after loop
                                        if (_Playlist.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value > 0 && i + 1 < _Playlist.PlaylistItem.PlaylistElems.Count && _Playlist.PlaylistItem.PlaylistElems[i + 1].Value.IDLoop.Value > 0)
                                            prevLoopID = _Playlist.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value;
                                        else if (_AppendLoop)
                                        {
                                            // Insert in this loop (or before)
                                            if (_Playlist.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value > 0)
                                                prevLoopID = _Playlist.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value;
                                            // Insert in before loop
                                            else if (i > 0 && _Playlist.PlaylistItem.PlaylistElems[i - 1].Value.IDLoop.Value > 0)
                                                prevLoopID = _Playlist.PlaylistItem.PlaylistElems[i - 1].Value.IDLoop.Value;
                                        }
                                    }
                                }
                                if (_Playlist != null)
                                {
                                    // A Mini_Global playlist that is not the main playlist gets no
                                    // insertion. The error is raised instead, and a NullCommand is
                                    // queued under the operation group guid in place of the
                                    // insert.
                                    if (_Playlist.PlaylistItem.Playlist.FillKeyType.Value == (ushort)Playlist.FillKeyTypeList.Mini_Global &&
                                        _AllGangPlaylistItemList.Count > 0 &&
                                        _Playlist.PlaylistItem.ID.Value != this.m_MainPlaylist.PlaylistItem.ID.Value)
                                    {//Error playlist unsynchronised
                                        CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTUNSYNCHRONISED");
                                        _Playlist.AddCommandToUndoManager(new NullCommand(_OperationGroupGuid));
                                    }
                                    else
                                    {
                                        // GetSetting is applied before inserting, and its result
                                        // replaces _ElemPlaylist, so the next playlist in the loop
                                        // starts from the element this call returned.
                                        _ElemPlaylist = _Playlist.GetSetting(_ElemPlaylist);
                                        // A failure in any playlist makes the result false.
                                        _returnValue = _Playlist.InsertElemPlaylist(_ElemPlaylist,
                                                                _ElemGuidDestDico[_PlaylistItem.ID.Value],
                                                                PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated,
                                                                _AppendGroupID,
                                                                prevLoopID,
                                                                false,
                                                                _OperationGroupGuid,
                                                                RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist.eARFEP_VIDEO_IO);
                                        // Any false seen earlier is kept here even when later
                                        // playlists succeed.
                                        _allInserted &= _returnValue;
                                    }
                                }
                            }

                        }
                    }
                    // Compares the unfiltered linked list with the Insert-filtered one. When their
                    // counts differ, one unsynchronised error is raised and every linked playlist
                    // left out of the filtered list gets a NullCommand under the same operation
                    // group guid. Playlists that were in the filtered list but skipped for lack of
                    // a destination get nothing here.
                    if (GangManager.GetAllLinkedPlaylistss().Count != _AllGangPlaylistItemList.Count)
                    {//Error playlist unsynchronised
                        CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTUNSYNCHRONISED");

                        bool _Find = false;
                        // Each playlist of the unfiltered list is looked up by ID in the filtered
                        // list; the inner loop stops at the first match.
                        foreach (PlaylistItem _PlaylistItem in GangManager.GetAllLinkedPlaylistss())
                        {
                            _Find = false;
                            foreach (PlaylistItem _OthetrPlaylistItem in _AllGangPlaylistItemList)
                            {
                                if (_OthetrPlaylistItem.ID.Value == _PlaylistItem.ID.Value)
                                {
                                    _Find = true;
                                    break;
                                }
                            }
                            if (!_Find)
                            {
                                PlaylistXT _Playlist = s_PlaylistList.GetPlaylist(_PlaylistItem.ID.Value, this);
                                _Playlist.AddCommandToUndoManager(new NullCommand(_OperationGroupGuid));
                            }
                        }
                    }
                }


            }
            catch (Exception _Exception)
            {
                // The exception is logged and swallowed; the return below then reflects only the
                // insertions completed before it.
                CLog.Log.AddException(m_LogType, _Exception);
            }
            // Example: three playlists inserted with results true, false, true give _returnValue
            // true and _allInserted false, so false is returned.
            return _returnValue && _allInserted;
        }

        

        /// <summary>
        /// Insert a element in all the ganned playlist.
        /// </summary>
        /// <param name="_ElemPlaylist">the playlist element to insert</param>
        /// <param name="_ElemGuidDestDico">The destination element for each ganged playlist ; sorted on playlist id</param>
        /// <param name="_AppendGroupID">Group ID</param>
        /// <param name="_AppendLoop">true if we want to append the new element to this loop</param>
        /// <param name="_OperationGroupGuid">Group guid</param>
        /// <returns>Return True if all the operaiton is sucessful, false in the other case </returns>
        public bool InsertVirtualClip(PlaylistCtrlPlaylistElem _ElemPlaylist,
                                    Dictionary<int, Guid> _ElemGuidDestDico,
                                    int _AppendGroupID,
                                    bool _AppendLoop,
                                    Guid _OperationGroupGuid)
        {
            // Defaults: insert only into the main playlist, no fill or key var ID, and apply
            // GetSetting before inserting.
            return InsertVirtualClip(_ElemPlaylist, _ElemGuidDestDico, _AppendGroupID, _AppendLoop, _OperationGroupGuid, false, "", "", true);

        }

        /// <summary>
        /// Insert a element in all the ganned playlist.
        /// </summary>
        /// <param name="_ElemPlaylist">the playlist element to insert</param>
        /// <param name="_ElemGuidDestDico">The destination element for each ganged playlist ; sorted on playlist id</param>
        /// <param name="_AppendGroupID">Group ID</param>
        /// <param name="_AppendLoop">true if we want to append the new element to this loop</param>
        /// <param name="_OperationGroupGuid">Group guid</param>
        /// <returns>Return True if all the operaiton is sucessful, false in the other case </returns>
        public bool InsertVirtualClip(PlaylistCtrlPlaylistElem _ElemPlaylist,
                                        Dictionary<int, Guid> _ElemGuidDestDico,
                                        int _AppendGroupID,
                                        bool _AppendLoop,
                                        Guid _OperationGroupGuid,
                                        bool _InsertInAllGangedPlaylist,
                                        string _varIDFill,
                                        string _varIDKey,
                                        bool _takeDefaultSettings)
        {
            // Same result scheme as InsertBlackClip: false unless at least one insertion ran and
            // none failed.
            bool _returnValue = false;
            bool _allInserted = true;
            try
            {


                if (GangManager != null)
                {
                    uint prevLoopID = 0;

                    List<PlaylistItem> _AllGangPlaylistItemList;
                    // When false, the list holds only the main playlist item. The count check
                    // after the loop then differs whenever the unfiltered gang list does not have
                    // exactly one playlist, and the other linked playlists get NullCommands and an
                    // unsynchronised error.
                    if (_InsertInAllGangedPlaylist)
                    {
                        _AllGangPlaylistItemList = GangManager.GetAllLinkedPlaylistss(MagicManager.GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.Insert);
                    }
                    else
                    {
                        _AllGangPlaylistItemList = new List<PlaylistItem>();
                        _AllGangPlaylistItemList.Add(this.m_MainPlaylist.PlaylistItem);
                    }

                    if (_AllGangPlaylistItemList != null)
                    {
                        foreach (PlaylistItem _PlaylistItem in _AllGangPlaylistItemList)
                        {
                            if (_ElemGuidDestDico.ContainsKey(_PlaylistItem.ID.Value))
                            {
                                PlaylistXT _Playlist = s_PlaylistList.GetPlaylist(_PlaylistItem.ID.Value, this);
                                // Loop selection below is the same as in InsertBlackClip; see the
                                // example there.
                                prevLoopID = 0;
                                for (int i = 0; i < _Playlist.PlaylistItem.PlaylistElems.Count; i++)
                                {
                                    if (_ElemGuidDestDico[_PlaylistItem.ID.Value] == _Playlist.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value)
                                    {
                                        // If the destination element is in loop and on the last element insert after loop
                                        if (_Playlist.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value > 0 && i + 1 < _Playlist.PlaylistItem.PlaylistElems.Count && _Playlist.PlaylistItem.PlaylistElems[i + 1].Value.IDLoop.Value > 0)
                                            prevLoopID = _Playlist.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value;
                                        else if (_AppendLoop)
                                        {
                                            // Insert in this loop (or before)
                                            if (_Playlist.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value > 0)
                                                prevLoopID = _Playlist.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value;
                                            // Insert in before loop
                                            else if (i > 0 && _Playlist.PlaylistItem.PlaylistElems[i - 1].Value.IDLoop.Value > 0)
                                                prevLoopID = _Playlist.PlaylistItem.PlaylistElems[i - 1].Value.IDLoop.Value;
                                        }
                                    }
                                }
                                if (_Playlist != null)
                                {//Virtual clip fill key id link to one demuxfill and key

                                    // For Mini_Global or Full playlists, the element gets
                                    // _varIDFill as its VarID, and its identifier list is replaced
                                    // by a single entry with a null asset guid and clip ID,
                                    // carrying that same VarID. The | operator evaluates both
                                    // comparisons but gives the same result as || would.
                                    if ((_Playlist.PlaylistItem.Playlist.FillKeyType.Value == (ushort)Playlist.FillKeyTypeList.Mini_Global |
                                         _Playlist.PlaylistItem.Playlist.FillKeyType.Value == (ushort)Playlist.FillKeyTypeList.Full))
                                    {
                                        _ElemPlaylist.VarID.Value = _varIDFill;

                                        // Replacing the list drops any identifiers the element
                                        // carried before, leaving one entry.
                                        _ElemPlaylist.IdentifiantPlaylistElems = new List<IdentifiantPlaylistElem>();
                                        IdentifiantPlaylistElem _Id = new IdentifiantPlaylistElem();
                                        _Id.AssetGuid.SetToNull();
                                        _Id.ClipLouthID.SetToNull();
                                        _Id.VarID.Value = _ElemPlaylist.VarID.Value;
                                        _ElemPlaylist.IdentifiantPlaylistElems.Add(_Id);

                                    }
                                    else if (_Playlist.PlaylistItem.Playlist.FillKeyType.Value == (ushort)Playlist.FillKeyTypeList.Key)
                                    {
                                        // No keyId : take default  id key.
                                        if (_varIDKey == "")
                                        {
                                            // Applies to a Key playlist with no key var ID.
                                            // _keyOutput starts as KEY_WHITE before the ref call,
                                            // and Color.Black remains only when the setting reads
                                            // something other than KEY_WHITE.
                                            CSettingList.KeyOutput _keyOutput = CSettingList.KeyOutput.KEY_WHITE;
                                            Color _keyColor = Color.Black;
                                            string _currrentVirtualVarId = "";
                                            // Reads the BlackClipKeyColor user setting into
                                            // _keyOutput through the ref parameter.
                                            UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.BlackClipKeyColor, ref _keyOutput);
                                            if (_keyOutput == CSettingList.KeyOutput.KEY_WHITE)
                                            {
                                                _keyColor = Color.White;
                                            }
                                            // The key color picks the clip ID from
                                            // s_BlackClipColorDico. When the color has no entry,
                                            // ClipLouthID is left as it was. VarID is cleared in
                                            // either case.
                                            if (RenlaNix.CUtilities.s_BlackClipColorDico.TryGetValue(_keyColor, out _currrentVirtualVarId))
                                            {
                                                _ElemPlaylist.ClipLouthID.Value = _currrentVirtualVarId;
                                            }
                                            _ElemPlaylist.VarID.SetToNull();
                                        }
                                        else//specific key var id
                                        {
                                            // A given key var ID is handled like the fill case: it
                                            // becomes VarID and the only identifier entry.
                                            _ElemPlaylist.VarID.Value = _varIDKey;
                                            _ElemPlaylist.IdentifiantPlaylistElems = new List<IdentifiantPlaylistElem>();
                                            IdentifiantPlaylistElem _Id = new IdentifiantPlaylistElem();
                                            _Id.AssetGuid.SetToNull();
                                            _Id.ClipLouthID.SetToNull();
                                            _Id.VarID.Value = _ElemPlaylist.VarID.Value;
                                            _ElemPlaylist.IdentifiantPlaylistElems.Add(_Id);
                                        }
                                    }

                                    // Playlists of any other fill/key type reach this point with
                                    // the element unchanged by the branches above. A virtual clip
                                    // element is then given a TAG_VAR_ID tag and a
                                    // TAG_VIRTUAL_NAME tag when it lacks them. Tags already
                                    // present are kept with their existing parameters.
                                    if (_ElemPlaylist.ClipLouthID.Value == CUtilities.s_VirtualClipLouthID)
                                    {
                                        bool _FoundVarIDTag = false;
                                        bool _FoundVirtualNameTag = false;
                                        // The Count check only guards the scan; an empty tag list
                                        // leaves both flags false, so both tags are added.
                                        if (_ElemPlaylist.tags.Count > 0)
                                        {
                                            for (int i = 0; i < _ElemPlaylist.tags.Count; i++)
                                            {
                                                if (_ElemPlaylist.tags[i].Value.Command.Value == (ushort)PlaylistTag.eTag.TAG_VAR_ID)
                                                    _FoundVarIDTag = true;
                                                else if (_ElemPlaylist.tags[i].Value.Command.Value == (ushort)PlaylistTag.eTag.TAG_VIRTUAL_NAME)
                                                    _FoundVirtualNameTag = true;
                                            }
                                        }

                                        if (!_FoundVarIDTag)
                                        {
                                            DataObject<IpdDataObject.PlaylistTag> _Tag = new DataObject<IpdDataObject.PlaylistTag>();
                                            _Tag.Value.Command.Value = (byte)PlaylistTag.eTag.TAG_VAR_ID;
                                            // The parameter is the element's VarID as left by the
                                            // fill/key branches above, which may have set or
                                            // cleared it.
                                            _Tag.Value.Param.Value = _ElemPlaylist.VarID.Value;
                                            _ElemPlaylist.tags.Add(_Tag);
                                        }
                                        // The virtual name tag takes its parameter from
                                        // NameVirtual.
                                        if (!_FoundVirtualNameTag)
                                        {
                                            DataObject<IpdDataObject.PlaylistTag> _Tag = new DataObject<IpdDataObject.PlaylistTag>();
                                            _Tag.Value.Command.Value = (byte)PlaylistTag.eTag.TAG_VIRTUAL_NAME;
                                            _Tag.Value.Param.Value = _ElemPlaylist.NameVirtual.Value;
                                            _ElemPlaylist.tags.Add(_Tag);
                                        }
                                    }

                                    // With _takeDefaultSettings false, the element is inserted as
                                    // prepared above, without GetSetting. When true, the returned
                                    // element replaces _ElemPlaylist for later playlists too.
                                    if (_takeDefaultSettings)
                                    {
                                        _ElemPlaylist = _Playlist.GetSetting(_ElemPlaylist);
                                    }

                                    // As in InsertBlackClip, a failure in any playlist makes the
                                    // result false.
                                    _returnValue = _Playlist.InsertElemPlaylist(_ElemPlaylist,
                                                                                _ElemGuidDestDico[_PlaylistItem.ID.Value],
                                                                                PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated,
                                                                                _AppendGroupID,
                                                                                prevLoopID,
                                                                                false,
                                                                                _OperationGroupGuid,
                                                                                RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist.eARFEP_VIDEO_IO);
                                    _allInserted &= _returnValue;
                                }
                            }

                        }
                    }
                    // Same gang-count check as in InsertBlackClip. With _InsertInAllGangedPlaylist
                    // false, it compares against the single-item list built above.
                    if (GangManager.GetAllLinkedPlaylistss().Count != _AllGangPlaylistItemList.Count)
                    {//Error playlist unsynchronised
                        CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTUNSYNCHRONISED");

                        bool _Find = false;
                        foreach (PlaylistItem _PlaylistItem in GangManager.GetAllLinkedPlaylistss())
                        {
                            _Find = false;
                            foreach (PlaylistItem _OthetrPlaylistItem in _AllGangPlaylistItemList)
                            {
                                if (_OthetrPlaylistItem.ID.Value == _PlaylistItem.ID.Value)
                                {
                                    _Find = true;
                                    break;
                                }
                            }
                            if (!_Find)
                            {
                                PlaylistXT _Playlist = s_PlaylistList.GetPlaylist(_PlaylistItem.ID.Value, this);
                                _Playlist.AddCommandToUndoManager(new NullCommand(_OperationGroupGuid));
                            }
                        }
                    }
                }


            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(m_LogType, _Exception);
            }
            // Example: with only the main playlist in the list and a successful insert, both flags
            // are true. The count check may still have raised an error for the other linked
            // playlists, and the return value does not reflect it.
            return _returnValue && _allInserted;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        internal List<int> CreateOfflineCopy()
        {
            // Defaults: change the name, do not copy var IDs, not part of a move, no explicit
            // name.
            return CreateOfflineCopy(true, false, false, "");
        }
        /// <summary>
        /// Keeps name changing on and forwards _copyVarID and _newName unchanged.
        /// </summary>
        internal List<int> CreateOfflineCopy(bool _copyVarID, string _newName)
        {
            return CreateOfflineCopy(true, _copyVarID, false, _newName);
        }
        /// <summary>
        /// Same as the two-argument overload with an empty name.
        /// </summary>
        internal List<int> CreateOfflineCopy(bool _copyVarID)
        {
            return CreateOfflineCopy(true, _copyVarID, false, "");
        }

        /// <summary>
        /// Forwards all three flags with an empty name.
        /// </summary>
        internal List<int> CreateOfflineCopy(bool _changeName, bool _copyVarId, bool _fromMove)
        {
            return CreateOfflineCopy(_changeName, _copyVarId, _fromMove, "");
        }
        internal List<int> CreateOfflineCopy(bool _changeName, bool _copyVarId, bool _fromMove, string _newName)
        {

            // Receives one ID per copy made, in the order the linked playlists are returned. It is
            // empty when GangManager is null on a non-move call, or when an exception occurs
            // before the first copy.
            List<int> _rslt = new List<int>();

            // -1 and Guid.Empty are passed to the per-playlist copies when the main playlist has
            // no FillKeyID, and always in the move branch.
            int _FillKeyId = -1;
            Guid _FillKeyGUID = Guid.Empty;
            try
            {

                // The same list instance is passed to every per-playlist CreateOfflineCopy call.
                List<Guid> _Result = new List<Guid>();//list used to return guid of offline created clips in the playlist
                if (!_fromMove)
                {
                    if (GangManager != null)
                    {
                        // Only the playlists the gang manager returns for a Copy operation are
                        // copied.
                        List<PlaylistItem> _AllGangPlaylistItemList = GangManager.GetAllLinkedPlaylistss(MagicManager.GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.Copy);
                        Playlist _playlist = new Playlist();
                        // A fresh Playlist is loaded from the database by the main item's
                        // PlaylistID, a different field from the item ID used elsewhere, only to
                        // test its FillKeyID.
                        _playlist.ID.Value = this.m_MainPlaylist.PlaylistItem.PlaylistID.Value;
                        _playlist.LoadFromDB(false);
                        // One FillKeyId and one guid are allocated for the whole gang, before the
                        // loop, so every copy receives the same pair rather than one per playlist.
                        if (!_playlist.FillKeyID.IsNull)
                        {
                            _FillKeyId = CPlaylistControler.GetNextFillKeyID();
                            _FillKeyGUID = Guid.NewGuid();
                        }

                        if (_AllGangPlaylistItemList != null)
                        {
                            foreach (PlaylistItem _PlaylistItem in _AllGangPlaylistItemList)
                            {
                                PlaylistXT _Playlist = s_PlaylistList.GetPlaylist(_PlaylistItem.ID.Value, this);
                                if (_Playlist != null)
                                {
                                    // The first argument is _fromMove, which is false in this
                                    // branch, and the fifth is false, unlike the move branch
                                    // below.
                                    _rslt.Add(_Playlist.CreateOfflineCopy(_fromMove, _changeName, _FillKeyId, _FillKeyGUID, false, _Result, _copyVarId, _newName));
                                }
                            }
                        }
                    }
                }
                else
                {
                    //we do not need to create a link for gang move because all the other playlist will be deleted
                    PlaylistXT _Playlist = s_PlaylistList.GetPlaylist(this.m_MainPlaylist.PlaylistItem.ID.Value, this);
                    // Only the main playlist is copied, with no fill key values, true as the fifth
                    // argument, and without _newName.
                    _rslt.Add(_Playlist.CreateOfflineCopy(false, _changeName, -1, Guid.Empty, true, _Result, _copyVarId));
                }

            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(m_LogType, _Exception);
            }
            // Returned even after an exception, holding the IDs gathered up to that point.
            return _rslt;
        }


        internal void CreateOnlineCopy(int _LsmSerialNum, int _lsmPlaylistNum, string _plName)
        {
            try
            {
                // Uses the default offline copy, so every playlist the gang manager returns for
                // Copy gets a copy with a changed name. Each copy is then made online in turn.
                List<int> _OfflineIds = CreateOfflineCopy();
                PlaylistsXT _Playlists;
                foreach (int _id in _OfflineIds)
                {
                    // Each copy gets its own temporary PlaylistsXT built with a null argument. It
                    // is linked to that copy alone through an empty list and unlinked right after
                    // MakeOnline.
                    _Playlists = new PlaylistsXT(null);
                    _Playlists.LinkToPlaylist(_id, new List<int>());
                    // The source ID is 0 here; the move path passes the source playlist ID
                    // instead, with a different MakeOnline mode.
                    _Playlists.MainPlaylist.MakeOnline(_LsmSerialNum, _lsmPlaylistNum, _plName, 0, CIPRemoteConstants.MakeOnline.eMON_FROM_CD_WITH_LOCAL_NOTIFY_ONLY, false);
                    _Playlists.Unlink();

                }

            }
            catch (Exception _Exception)
            {
                // Because the loop is inside the try, an exception on one copy stops the remaining
                // copies from being made online. Copies already made offline are not removed here.
                CLog.Log.AddException(m_LogType, _Exception);
            }
        }

        internal void MovePlaylist(int _LsmSerialNum, int _lsmPlaylistNum, string _plName, int _srcId)
        {
            try
            {
                // No name change, var IDs copied, move mode: only the main playlist is copied, so
                // the loop runs at most once.
                List<int> _OfflineIds = CreateOfflineCopy(false, true, true);
                PlaylistsXT _Playlists;
                foreach (int _id in _OfflineIds)
                {
                    _Playlists = new PlaylistsXT(null);
                    _Playlists.LinkToPlaylist(_id, new List<int>());
                    // _srcId is forwarded with eMON_MOVED; the rest mirrors CreateOnlineCopy.
                    _Playlists.MainPlaylist.MakeOnline(_LsmSerialNum, _lsmPlaylistNum, _plName, _srcId, CIPRemoteConstants.MakeOnline.eMON_MOVED, false);
                    _Playlists.Unlink();

                }

            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(m_LogType, _Exception);
            }
        }

        internal void SetContinuousTrack(byte regenMode, TimeCode tcIn)
        {
            try
            {
                if (GangManager != null)
                {
                    List<PlaylistItem> _AllGangPlaylistItemList;
                    // Uses the unfiltered linked list, so every linked playlist that resolves is
                    // given the same regenMode and tcIn.
                    _AllGangPlaylistItemList = GangManager.GetAllLinkedPlaylistss();
                    if (_AllGangPlaylistItemList != null)
                    {
                        foreach (PlaylistItem item in _AllGangPlaylistItemList)
                        {
                            PlaylistXT _Playlist = s_PlaylistList.GetPlaylist(item.ID.Value, this);
                            if (_Playlist != null)
                            {
                                _Playlist.SetContinuousTrack(regenMode, tcIn);
                            }
                        }
                    }
                }
            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(m_LogType, _Exception);
            }
        }

        /// <summary>
        /// archive the playlists ganged to backup
        /// </summary>
        /// <param name="_backUpUnitID">identifier of the backup backup unit</param>
        /// <param name="ControlParent">the control used</param>
        internal void SendToTarget(int _backUpUnitID, Control ControlParent)
        {
            try
            {
                if (GangManager != null)
                {
                    List<PlaylistItem> _AllGangPlaylistItemList;
                    // Playlists returned for an Export operation are archived one call each.
                    _AllGangPlaylistItemList = GangManager.GetAllLinkedPlaylistss(MagicManager.GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.Export);
                    if (_AllGangPlaylistItemList != null)
                    {
                        foreach (PlaylistItem item in _AllGangPlaylistItemList)
                        {                            
                            // Each call gets a one-element ID array; an exception in one call
                            // stops the playlists after it.
                            XFileManager.CXFileManager.XFileManager.ArchivePlayList(_backUpUnitID, ControlParent, new int[] { item.ID.Value });
                        }
                    }
                }
            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(m_LogType, _Exception);
            }
        }
        /// <summary>
        ///archive the playlists ganged to directory
        /// </summary>
        /// <param name="_DirectoryID">identifier of the directory</param>
        /// <param name="ControlParent">the control used</param>       
        internal void SendToDirectory(int _DirectoryID, Control ControlParent)
        {
            try
            {
                if (GangManager != null)
                {
                    List<PlaylistItem> _AllGangPlaylistItemList;
                    // Same Export filter as SendToTarget.
                    _AllGangPlaylistItemList = GangManager.GetAllLinkedPlaylistss(MagicManager.GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.Export);
                    if (_AllGangPlaylistItemList != null)
                    {
                        List<int> _ids = new List<int>();
                        foreach (PlaylistItem item in _AllGangPlaylistItemList)
                        {
                            _ids.Add(item.ID.Value);
                        }
                        // Unlike SendToTarget, all exported IDs go to the directory in a single
                        // call.
                        XFileManager.CXFileManager.XFileManager.ArchivePlayListToDirectory(_DirectoryID, ControlParent, _ids.ToArray());
                    }
                }
            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(m_LogType, _Exception);
            }
        }

        /// <summary>
        /// flatten the playlists ganged to gigabit
        /// </summary>
        /// <param name="_LsmSerialNum">identifier of lsm unit</param>
        /// <param name="_PageNum">page num</param>    
        internal void FlattenToXT(int _LsmSerialNum, byte _PageNum)
        {
            try
            {
                if (GangManager != null)
                {
                    List<PlaylistItem> _AllGangPlaylistItemList;
                    _AllGangPlaylistItemList = GangManager.GetAllLinkedPlaylistss(MagicManager.GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.Export);
                    if (_AllGangPlaylistItemList != null)
                    {
                        List<int> _ids = new List<int>();
                        foreach (PlaylistItem item in _AllGangPlaylistItemList)
                        {
                           _ids.Add(item.ID.Value);
                        }
                        // One call copies all exported playlists, with the regeneration area fixed
                        // to in-to-out and cast to byte.
                        XFileManager.CXFileManager.XFileManager.CopyPlToGigabit(_LsmSerialNum, _PageNum, (byte)CIPRemoteConstants.RegenerateArea.eRAA_FROM_IN_TO_OUT, _ids.ToArray());
                    }
                }
            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(m_LogType, _Exception);
            }
        }

        

        /// <summary>
        /// Build the list of Add Loop Command to Add Loop in all link playlist
        /// </summary>
        /// <param name="nbRunLoop">Nbr of playlist in loop</param>
        /// <param name="_OperationGroupGuid">Group ID</param>
        /// <returns>List of command</returns>
        internal List<AddLoopCommand> BuildAddLoopCommand(PlaylistCtrlPlaylistElem _FirstElem, PlaylistCtrlPlaylistElem _LastElem, ushort nbRunLoop, Guid _OperationGroupGuid)
        {
            // Stays empty when GangManager is null or no playlist resolves. On an exception, the
            // commands built so far are returned.
            List<AddLoopCommand> _Result = new List<AddLoopCommand>();
            AddLoopCommand _Command = null;
            try
            {
                if (GangManager != null)
                {
                    List<PlaylistItem> _AllGangPlaylistItemList;
                    // Unfiltered linked list. Each resolved playlist builds its own command from
                    // the same first and last elements, with true as the last argument.
                    _AllGangPlaylistItemList = GangManager.GetAllLinkedPlaylistss();
                    if (_AllGangPlaylistItemList != null)
                    {
                        foreach (PlaylistItem item in _AllGangPlaylistItemList)
                        {
                            PlaylistXT _Playlist = s_PlaylistList.GetPlaylist(item.ID.Value, this);
                            if (_Playlist != null)
                            {
                                _Command = _Playlist.BuildAddLoopCommand(_FirstElem, _LastElem, nbRunLoop, _OperationGroupGuid, true);
                                // Add command only if not null
                                if (_Command != null)
                                    _Result.Add(_Command);
                            }
                        }
                    }
                }
            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(m_LogType, _Exception);
            }
            return _Result;
        }

        /// <summary>
        /// Add loop to all link playlist
        /// </summary>
        /// <param name="nbRunLoop">Nbr of playlist in loop</param>
        /// <param name="_OperationGroupGuid">Group ID</param>
        internal void AddLoop(PlaylistCtrlPlaylistElem _FirstElem, PlaylistCtrlPlaylistElem _LastElem, ushort nbRunLoop, Guid _OperationGroupGuid)
        {
            try
            {
                if (GangManager != null)
                {
                    PlaylistCtrlPlaylistElem _PlaylistCtrlPlaylistElem1 = null;
                    PlaylistCtrlPlaylistElem _PlaylistCtrlPlaylistElem2 = null;
                    List<PlaylistItem> _AllGangPlaylistItemList;
                    _AllGangPlaylistItemList = GangManager.GetAllLinkedPlaylistss();
                    // Both maps come from GetCorrespondingElemForAllPlaylist for the main playlist
                    // item and the given element guid. They are read by playlist ID below.
                    Dictionary<int, PlaylistCtrlPlaylistElem> _ElemPlaylistDestination_PlaylistIDList_FirstElem = GangManager.GetCorrespondingElemForAllPlaylist(m_MainPlaylist.PlaylistItem, _FirstElem.ElemGuid.Value);
                    Dictionary<int, PlaylistCtrlPlaylistElem> _ElemPlaylistDestination_PlaylistIDList_LastElem = GangManager.GetCorrespondingElemForAllPlaylist(m_MainPlaylist.PlaylistItem, _LastElem.ElemGuid.Value);
                    if (_AllGangPlaylistItemList != null)
                    {
                        foreach (PlaylistItem item in _AllGangPlaylistItemList)
                        {
                            PlaylistXT _Playlist = s_PlaylistList.GetPlaylist(item.ID.Value, this);
                            if (_Playlist != null)
                            {

                                // A loop is added to a playlist only when both its first and last
                                // elements are found. If either is missing and more than one
                                // playlist is linked, the error is raised and a NullCommand is
                                // queued instead. With a single linked playlist, a missing element
                                // is passed over with no error.
                                if (_ElemPlaylistDestination_PlaylistIDList_FirstElem.TryGetValue(item.ID.Value, out _PlaylistCtrlPlaylistElem1))
                                {
                                    // The caller's _FirstElem and _LastElem are overwritten with
                                    // each playlist's element ID and item ID, so after the loop
                                    // they hold the values of the last playlist where they were
                                    // found.
                                    _FirstElem.ID.Value = _PlaylistCtrlPlaylistElem1.ID.Value;
                                    _FirstElem.PlaylistItemID.Value = _PlaylistCtrlPlaylistElem1.PlaylistItemID.Value;
                                    if (_ElemPlaylistDestination_PlaylistIDList_LastElem.TryGetValue(item.ID.Value, out _PlaylistCtrlPlaylistElem2))
                                    {
                                        _LastElem.ID.Value = _PlaylistCtrlPlaylistElem2.ID.Value;
                                        _LastElem.PlaylistItemID.Value = _PlaylistCtrlPlaylistElem2.PlaylistItemID.Value;
                                        // The per-playlist AddLoop receives the looked-up
                                        // elements, not the caller's objects.
                                        _Playlist.AddLoop(_PlaylistCtrlPlaylistElem1, _PlaylistCtrlPlaylistElem2, nbRunLoop, _OperationGroupGuid);
                                    }
                                    else if (_AllGangPlaylistItemList.Count > 1)//not unique elem
                                    {//Error playlist unsynchronised
                                        // Raised when the last element is missing for a playlist
                                        // whose first element was found.
                                        CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTUNSYNCHRONISED");
                                        _Playlist.AddCommandToUndoManager(new NullCommand(_OperationGroupGuid));
                                    }
                                }
                                else if (_AllGangPlaylistItemList.Count > 1)//not unique elem
                                {//Error playlist unsynchronised
                                    CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_PLAYLISTUNSYNCHRONISED");
                                    _Playlist.AddCommandToUndoManager(new NullCommand(_OperationGroupGuid));
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(m_LogType, _Exception);
            }
        }

        /// <summary>
        ///  Build the list of remove Loop Command
        /// </summary>
        /// <param name="_OperationGroupGuid"></param>
        internal List<RemoveLoopCommand> BuildRemoveLoopCommand(PlaylistCtrlPlaylistElem _FirstElem, PlaylistCtrlPlaylistElem _LastElem, Guid _OperationGroupGuid)
        {
            // Same collection scheme as BuildAddLoopCommand: non-null commands from each resolved
            // linked playlist, partial on an exception.
            List<RemoveLoopCommand> _Result = new List<RemoveLoopCommand>();
            RemoveLoopCommand _Command = null;
            try
            {
                if (GangManager != null)
                {
                    List<PlaylistItem> _AllGangPlaylistItemList;
                    _AllGangPlaylistItemList = GangManager.GetAllLinkedPlaylistss();
                    if (_AllGangPlaylistItemList != null)
                    {
                        foreach (PlaylistItem item in _AllGangPlaylistItemList)
                        {
                            PlaylistXT _Playlist = s_PlaylistList.GetPlaylist(item.ID.Value, this);
                            if (_Playlist != null)
                            {
                                // Each playlist receives the caller's first and last elements
                                // unchanged; no per-playlist lookup is done here, unlike AddLoop.
                                _Command = _Playlist.BuildRemoveLoopCommand(_FirstElem, _LastElem, _OperationGroupGuid);
                                // Add command only if not null
                                if (_Command != null)
                                    _Result.Add(_Command);
                            }
                        }
                    }
                }
            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(m_LogType, _Exception);
            }
            return _Result;
        }

        
    }
}
