/*
 * Fans editing, publishing, grouping, clip-copy and delete actions out from a main playlist to the
 * playlists linked to it. Most methods follow one pattern. They return early if GangManager is
 * null, ask it for the linked PlaylistItem list (sometimes filtered by an operation code), resolve
 * each item to a PlaylistXT through s_PlaylistList.GetPlaylist, and forward the same call.
 * Elements and groups are matched across playlists through dictionaries keyed by PlaylistItem ID,
 * which either the caller supplies or GangManager builds from a GUID in the main playlist.
 * Properties, pending-operation queuing, default bin and default playlist act on m_MainPlaylist
 * alone. Failures inside the loops are caught and logged with m_LogType rather than thrown, so a
 * failure mid-loop leaves earlier playlists changed and later ones untouched.
 */
using static PlaylistControler.PlaylistElemManager;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IpdDataObject;
using MagicManager;


using RenlaNix;
using Log;
using ComponentManager;
using MetadataII;
using PlaylistControler.Properties;
using CPlaylistControler = PlaylistControler;
using CIpRemoteDb;
using XFileManager;
using static RenlaNix.CIPRemoteConstants;
using BinManager;
using UserManager;
using TimeLineObjects;
using JalreDor;

using DragDropManager;
using MonitoringManager;
using ZaltaRel; // official MXF Support

namespace PlaylistControler
{
    public partial class PlaylistsXT : IMonitorable
    {
        #region modification entête
        /// <summary>
        /// Applies the given name, the five _kw values, metadata, fill/key type, tape ID, publish
        /// groups, _varID and bins to every playlist linked for UPDATE_PLAYLIST, then reloads the
        /// gang manager. The returned flag comes only from the last playlist whose PlaylistXT was
        /// found, so earlier failures can be hidden; it is false when nothing was processed.
        /// </summary>
        internal bool UpdatePlaylist(CPlaylistControler.FillKeyNameType _nameType, string _name,
                            int _kw1, int _kw2, int _kw3, int _kw4, int _kw5, MetadataII.MetadataController _MetadataController,
                            FillAndKeyType _type, bool _setAsDef, string _tapeID, int[] _PublishGroupID, string _varID, int[] _binIds)
        {
            bool    _bRes       = false;
            string  _realName   = "";
            // Tells each PlaylistXT.UpdatePlaylist call whether it is handling the main playlist.
            bool    _bMainPl    = false;
            try
            {
                // Without a gang manager nothing is updated and false is returned.
                if (GangManager == null) { return _bRes; }
                List<PlaylistItem> _allPlaylist = GangManager.GetAllLinkedPlaylistss(GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.UPDATE_PLAYLIST);
                if (_allPlaylist == null) { return _bRes; }
                foreach (PlaylistItem _itemPlaylist in _allPlaylist)
                {
                    // Reset on each pass so every linked playlist receives the caller's name.
                    _realName = _name;
                    // Linked items for which no PlaylistXT resolves are skipped without affecting
                    // the result.
                    PlaylistXT _playlist    = s_PlaylistList.GetPlaylist(_itemPlaylist.ID.Value,this);
                    if (_playlist != null)
                    {
                        Playlist _playlistDB = new Playlist();
                        // The database row is looked up by PlaylistID, which is a different value
                        // from the item ID used for the PlaylistXT lookup and the main-playlist
                        // comparison.
                        _playlistDB.ID.Value = _itemPlaylist.PlaylistID.Value;
                        if( _playlistDB.LoadFromDB())
                        {
                            // If LoadFromDB fails, this block is skipped and _bMainPl keeps the
                            // value from the previous iteration (false on the first).
                            if (_itemPlaylist.ID.Value == m_MainPlaylist.PlaylistItem.ID.Value)
                                _bMainPl    = true;
                            else
                                _bMainPl    = false;
                            // When more than one playlist is linked, the stored fill/key type wins
                            // over the requested one. For example, with two linked playlists, a
                            // request of type A and a stored type B, _type becomes B. Because the
                            // parameter itself is reassigned, B also carries into later iterations
                            // unless another stored type replaces it. With a single playlist the
                            // requested type is kept.
                            if (_playlistDB.FillKeyType.Value != (int)_type && _allPlaylist.Count > 1)
                                _type = (FillAndKeyType)_playlistDB.FillKeyType.Value;
                        }
                        

                        _bRes = _playlist.UpdatePlaylist(_realName, _kw1, _kw2, _kw3, _kw4, _kw5, _MetadataController,
                            _type, _setAsDef, _tapeID, _PublishGroupID, _varID, _binIds, _bMainPl);
                    }
                }

                // Only reached when the loop finishes without an exception, so a failure skips the
                // gang manager reload.
                ReloadGangManager();
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
            return _bRes;
        }
        #endregion modification entête

		#region ajout

        #region commentaires
        /// <summary>
        /// Replaces a comment in every linked playlist. Each playlist's own copy of the old comment
        /// is found through the GUID it shares with the main playlist's version. The result
        /// reflects the last playlist updated.
        /// </summary>
        internal bool UpdateComment(IpdDataObject.PlaylistCtrlPlaylistElem _newComment, IpdDataObject.PlaylistCtrlPlaylistElem _oldComment, Guid _OperationGroupGuid)
        {
            bool _bRes = false;
            try
            {
                if (GangManager == null) { return _bRes; }
                // Maps each linked playlist ID to that playlist's element corresponding to the old
                // comment's ElemGuid in the main playlist.
                Dictionary<int, IpdDataObject.PlaylistCtrlPlaylistElem> allElemAssociated = GangManager.GetCorrespondingElemForAllPlaylist(m_MainPlaylist.PlaylistItem, _oldComment.ElemGuid);
                IpdDataObject.PlaylistCtrlPlaylistElem assocOldComment = null;

                var    _eActionValue = new GangedPlaylistManager.PlaylistElemAction(m_MainPlaylist.PlaylistItem, GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.UPDATECOMMENT);

                List<IpdDataObject.PlaylistItem> allPlaylist = GangManager.GetAllLinkedPlaylistss();
                if (allPlaylist == null) { return _bRes; }

                foreach (IpdDataObject.PlaylistItem _itemPlaylist in allPlaylist)
                {
                    PlaylistXT _playlist = s_PlaylistList.GetPlaylist(_itemPlaylist.ID.Value,this);
                    // Playlists that have no corresponding element are skipped.
                    if ((_playlist != null) && (allElemAssociated.TryGetValue(_itemPlaylist.ID.Value, out assocOldComment)))
                    {
                        (_newComment as IpdDataObject.PlaylistElem).ID.Value = (assocOldComment as IpdDataObject.PlaylistElem).ID.Value;
                        // The matched element's ID is first written onto the caller's _newComment,
                        // so after the call it carries the ID from the last matched playlist. The
                        // clone gives each playlist its own object with the right ID.
                        _bRes = _playlist.UpdateComment((IpdDataObject.PlaylistCtrlPlaylistElem)_newComment.Clone(), assocOldComment, _OperationGroupGuid);
                    }
                }

                            
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
            return _bRes;
        }

        /// <summary>
        /// Pending operations are queued on the main playlist only.
        /// </summary>
        public void AddPendingOperation(PlaylistCommand _cmd)
        {
            try
            {
                m_MainPlaylist.AddPendingOperation(_cmd);
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
        }

        /// <summary>
        /// Runs pending operations on every linked playlist, not just the main one, in the order
        /// GangManager returns them.
        /// </summary>
        internal void ExecutePendingOperations()
        {
            try
            {
                if (GangManager == null) { return; }
                List<IpdDataObject.PlaylistItem> allPlaylist = GangManager.GetAllLinkedPlaylistss();
                if (allPlaylist == null) { return; }
                foreach (IpdDataObject.PlaylistItem _itemPlaylist in allPlaylist)
                {
                    PlaylistXT _playlist = s_PlaylistList.GetPlaylist(_itemPlaylist.ID.Value, this);
                    if (_playlist != null)
                    {
                        _playlist.ExecutePendingOperations();
                    }
                }
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
        }

        /// <summary>
        /// Inserts the same comment object into each linked playlist, relative to that playlist's
        /// element from _RelativeElemGuidDico. Unlike UpdateComment, the element is not cloned per
        /// playlist. The returned flag is the last playlist's result.
        /// </summary>
        internal bool InsertComment(IpdDataObject.PlaylistCtrlPlaylistElem _elemComment, Dictionary<int, Guid> _RelativeElemGuidDico, bool _AddIntoGroup, bool _AddIntoLoop, Guid _OperationGroupGuid)
        {
            bool _bRes = false;
            try
            {
                if (GangManager == null) { return _bRes; }
                List<IpdDataObject.PlaylistItem> allPlaylist = GangManager.GetAllLinkedPlaylistss();
                if (allPlaylist == null) { return _bRes; }
                foreach (IpdDataObject.PlaylistItem _itemPlaylist in allPlaylist)
                {
                    PlaylistXT _playlist = s_PlaylistList.GetPlaylist(_itemPlaylist.ID.Value, this);
                    if (_playlist != null)
                    {
                        // The dictionary is indexed directly. If the ID of a resolved playlist is
                        // missing, a KeyNotFoundException is logged and the remaining playlists
                        // are left untouched.
                        _bRes = _playlist.InsertComment(_elemComment, _RelativeElemGuidDico[_itemPlaylist.ID.Value], _AddIntoGroup, _AddIntoLoop, _OperationGroupGuid);
                    }
                }
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
            return _bRes;
        }

        /// <summary>
        /// Builds, without running them, one insert command per linked playlist, using the same
        /// per-playlist relative GUID lookup as InsertComment.
        /// </summary>
        internal List<InsertCommentCommand> BuildInsertCommentCommand(IpdDataObject.PlaylistCtrlPlaylistElem _elemComment, Dictionary<int, Guid> _RelativeElemGuidDico, bool _AddIntoGroup, bool _AddIntoLoop, Guid _OperationGroupGuid)
        {
            List<InsertCommentCommand> _bResult = new List<InsertCommentCommand>();
            InsertCommentCommand _itemCMD = null;
            try
            {
                if (GangManager == null) { return _bResult; }
                List<IpdDataObject.PlaylistItem> allPlaylist = GangManager.GetAllLinkedPlaylistss();
                if (allPlaylist == null) { return _bResult; }
                foreach (IpdDataObject.PlaylistItem _itemPlaylist in allPlaylist)
                {
                    PlaylistXT _playlist = s_PlaylistList.GetPlaylist(_itemPlaylist.ID.Value, this);
                    if (_playlist != null)
                    {
                        // Null commands are dropped. If an exception occurs, for example a missing
                        // dictionary key, the commands built so far are still returned.
                        _itemCMD = _playlist.BuildInsertCommentCommand(_elemComment, _RelativeElemGuidDico[_itemPlaylist.ID.Value], _AddIntoGroup, _AddIntoLoop, _OperationGroupGuid);
                        if (_itemCMD != null)
                            _bResult.Add(_itemCMD);
                    }
                }
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
            return _bResult;
        }
        #endregion commentaires

        #region ajout backup
        /// <summary>
        /// Convenience overload that passes false for both the keep-current-info flag and the
        /// replace-by-linked-clip flag, plus a final true.
        /// </summary>
        internal bool InsertElemPlaylist(IpdDataObject.PlaylistCtrlPlaylistElem _ElemPlaylist, Dictionary<int, Guid> _ElemGuidDestDico, int _AppendGroupID,
            bool _appendInLoop, int _appendLoopID, Guid _OperationGroupGuid,ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist)
        {
            return InsertElemPlaylist(_ElemPlaylist, _ElemGuidDestDico, _AppendGroupID, _appendInLoop, _appendLoopID,
            false, _OperationGroupGuid, false,_ActionRestoreForElemPlaylist,true);
        }

        /// <summary>
        /// Forwards every argument unchanged to the fuller InsertElemPlaylist overload, always
        /// adding true as its last argument.
        /// </summary>
        internal bool InsertElemPlaylist(IpdDataObject.PlaylistCtrlPlaylistElem _ElemPlaylist, Dictionary<int, Guid> _ElemGuidDestDico, int _AppendGroupID,
            bool _appendInLoop, int _appendLoopID, bool _IsANewElemPlaylistButKeepCurrentInfo, Guid _OperationGroupGuid, bool _IsFromReplaceByLinkedClip, ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist)
        {
            return InsertElemPlaylist(_ElemPlaylist, _ElemGuidDestDico, _AppendGroupID, _appendInLoop, _appendLoopID,
            _IsANewElemPlaylistButKeepCurrentInfo, _OperationGroupGuid, _IsFromReplaceByLinkedClip, _ActionRestoreForElemPlaylist, true);
        }
        #endregion ajout backup
        #endregion ajout

        #region remove
        /// <summary>
        /// Removes the comment from every linked playlist by passing the same element to each.
        /// Unlike UpdateComment, there is no per-playlist mapping. The returned flag is the last
        /// playlist's result.
        /// </summary>
        internal bool RemoveComment(IpdDataObject.PlaylistCtrlPlaylistElem _elem, Guid _OperationGroupGuid)
        {
            bool _bRes = false;
            try
            {
                if (GangManager == null) { return _bRes; }
                List<IpdDataObject.PlaylistItem> allPlaylist = GangManager.GetAllLinkedPlaylistss();
                if (allPlaylist == null) { return _bRes; }
                foreach (IpdDataObject.PlaylistItem _itemPlaylist in allPlaylist)
                {
                    PlaylistXT _playlist = s_PlaylistList.GetPlaylist(_itemPlaylist.ID.Value, this);
                    if (_playlist != null)
                    {
                        _bRes = _playlist.RemoveComment(_elem, _OperationGroupGuid);
                    }
                }
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
            return _bRes;
        }
        #endregion remove

        #region publish
        /// <summary>
        /// Publishes with no preset group IDs, so the first resolved playlist shows the form. The
        /// selected IDs and the success flag are discarded.
        /// </summary>
        internal void Publish(Control _sender)
        {
            try
            {
                int[] _groupID = null;
                Publish(_sender, ref _groupID);
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
        }
        /// <summary>
        /// Shows the publish form once for every linked playlist. groupIds ends up holding the last
        /// playlist's selection. The first null selection stops the loop and returns false.
        /// </summary>
        internal bool PublishWithForm(Control _sender, ref int[] groupIds)
        {
            bool bOk = true;
            try
            {
                // Returns true when there is no gang manager or no linked list. The edit methods
                // above return false in that case.
                if (GangManager == null) { return bOk; }
                List<IpdDataObject.PlaylistItem> allPlaylist = GangManager.GetAllLinkedPlaylistss();
                if (allPlaylist == null) { return bOk; }
                foreach (IpdDataObject.PlaylistItem _itemPlaylist in allPlaylist)
                {
                    PlaylistXT _playlist = s_PlaylistList.GetPlaylist(_itemPlaylist.ID.Value, this);
                    if (_playlist != null)
                    {
                        groupIds = _playlist.PublishWhithForm(_sender);
                        if (groupIds == null)
                        {
                            bOk = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
            return bOk;
        }

        /// <summary>
        /// Publishes every linked playlist with the caller's groupIds and no form. The result stays
        /// true unless a per-playlist failure throws, and even then only logging happens.
        /// </summary>
        internal bool PublishWithoutForm(Control _sender, ref int[] groupIds)
        {
            bool bOk = true;
            try
            {
                if (GangManager == null) { return bOk; }
                List<IpdDataObject.PlaylistItem> allPlaylist = GangManager.GetAllLinkedPlaylistss();
                if (allPlaylist == null) { return bOk; }
                foreach (IpdDataObject.PlaylistItem _itemPlaylist in allPlaylist)
                {
                    PlaylistXT _playlist = s_PlaylistList.GetPlaylist(_itemPlaylist.ID.Value, this);
                    if (_playlist != null)
                    {
                        _playlist.PublishWhithOutForm(_sender, groupIds);
                    }
                }
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
            return bOk;
        }

        /// <summary>
        /// Shows the publish form at most once and reuses its group IDs for all remaining
        /// playlists. For example, with three linked playlists and groupIds null, the first shows
        /// the form and returns {4, 7}. The second and third are then published without a form
        /// using {4, 7}, and {4, 7} reaches the caller through ref. If the caller already supplies
        /// IDs, no form appears at all.
        /// </summary>
        internal bool Publish(Control _sender, ref int[] groupIds)
        {
            bool bOk = true;
            try
            {
                if (GangManager == null) { return bOk; }
                List<IpdDataObject.PlaylistItem> allPlaylist = GangManager.GetAllLinkedPlaylistss();
                if (allPlaylist == null) { return bOk; }
                foreach (IpdDataObject.PlaylistItem _itemPlaylist in allPlaylist)
                {
                    PlaylistXT _playlist = s_PlaylistList.GetPlaylist(_itemPlaylist.ID.Value, this);
                    if (_playlist != null)
                    {
                        if (groupIds == null)
                        {
                            groupIds = _playlist.PublishWhithForm(_sender);
                            // A null selection from the form makes the method return false, and
                            // playlists after this one are not published.
                            if (groupIds == null)
                            {
                                bOk = false;
                                break;
                            }
                        }
                        else
                            _playlist.PublishWhithOutForm(_sender, groupIds);
                    }
                }
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
            return bOk;
        }
        #endregion publish

        #region bin
        /// <summary>
        /// Acts on the main playlist only, not the linked ones.
        /// </summary>
        internal void SendToDefaultBin()
        {
            try
            {
                m_MainPlaylist.SendToDefaultBin();
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
        }
        #endregion bin

        #region set as default playlist
        /// <summary>
        /// Only the main playlist is set as default.
        /// </summary>
        internal void SetAsDefaultPL()
        {
            try
            {
                m_MainPlaylist.SetAsDefaultPL();
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
        }
        #endregion set as default playlist

        #region groupe
        /// <summary>
        /// Adds elements to the matching group in every linked playlist. The group is identified in
        /// the main playlist by groupid and translated per playlist through GangManager.
        /// </summary>
        internal void ExtendGroup(List<IpdDataObject.PlaylistCtrlPlaylistElem> ElemtoAdd, int groupid, Guid _OperationGroupGuid, int _AppenLoopID)
        {
            try
            {
                if (GangManager == null) { return; }

                List<IpdDataObject.PlaylistItem>    _itemsPlaylist  = GangManager.GetAllLinkedPlaylistss();
                // Maps each linked playlist ID to that playlist's group ID, found from the GUID of
                // the main playlist's groupid. This lookup runs even when the linked list turns
                // out to be null.
                Dictionary<int,int>             groupIds        = GangManager.GetCorrespondingGroupIDForAllPlaylist(CPlaylistControler.GetPlaylistElemGuid(groupid), groupid);

                if (_itemsPlaylist != null)
                {
                    foreach (IpdDataObject.PlaylistItem _itemPlaylist in _itemsPlaylist)
                    {
                        PlaylistXT _playlist = s_PlaylistList.GetPlaylist(_itemPlaylist.ID.Value, this);
                        // The groupid parameter is reused as the out variable, so it is
                        // overwritten with each playlist's own group ID. For example, main group
                        // 12 may map to 12 and 30, and playlist 30's GUID is then passed to its
                        // ExtendGroup. Playlists with no mapped group are skipped.
                        if ((_playlist != null) && (groupIds.TryGetValue(_itemPlaylist.ID.Value, out groupid)))
                        {
                            _playlist.ExtendGroup(ElemtoAdd, CPlaylistControler.GetPlaylistElemGuid(groupid), _OperationGroupGuid, _AppenLoopID);
                        }
                    }
                }

            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
        }
        #endregion groupe

        #region update
        /// <summary>
        /// Builds one GUID-update command per linked playlist from the old and new elements' GUIDs.
        /// The same pair is passed to each, without translation. Null commands are left out.
        /// </summary>
        internal List<UpdateGuidCommand> BuildUpdateGuidCommand(IpdDataObject.PlaylistCtrlPlaylistElem _newElem, IpdDataObject.PlaylistCtrlPlaylistElem _oldElem, Guid _OperationGroupGuid)
        {
            List<UpdateGuidCommand> _bResult = new List<UpdateGuidCommand>();
            UpdateGuidCommand _itemCMD = null;
            try
            {
                if (GangManager == null) { return _bResult; }
                List<IpdDataObject.PlaylistItem> allPlaylist = GangManager.GetAllLinkedPlaylistss();
                if (allPlaylist == null) { return _bResult; }
                foreach (IpdDataObject.PlaylistItem _itemPlaylist in allPlaylist)
                {
                    PlaylistXT _playlist = s_PlaylistList.GetPlaylist(_itemPlaylist.ID.Value, this);
                    if (_playlist != null)
                    {
                        _itemCMD = _playlist.UpdateGuidElemCommand(_newElem.ElemGuid.Value, _oldElem.ElemGuid.Value, _OperationGroupGuid);
                        if (_itemCMD != null)
                            _bResult.Add(_itemCMD);
                    }
                }
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
            return _bResult;
        }

        /// <summary>
        /// Builds one group command per linked playlist from that playlist's first and last element
        /// GUIDs and a shared new-group element. It returns whatever was built before any failure.
        /// </summary>
        internal List<GroupCommand> BuildGroupCommand(Dictionary<int, Guid> _FirstElemGuidDico, Dictionary<int, Guid> _LastElemGuidDico, IpdDataObject.PlaylistCtrlPlaylistElem _newGroup, Guid _OperationGroupGuid)
        {
            List<GroupCommand> _bResult = new List<GroupCommand>();
            GroupCommand _itemCMD = null;
            try
            {
                if (GangManager == null) { return _bResult; }
                List<IpdDataObject.PlaylistItem> allPlaylist = GangManager.GetAllLinkedPlaylistss();
                if (allPlaylist == null) { return _bResult; }
                foreach (IpdDataObject.PlaylistItem _itemPlaylist in allPlaylist)
                {
                    PlaylistXT _playlist = s_PlaylistList.GetPlaylist(_itemPlaylist.ID.Value, this); 
                    if (_playlist != null)
                    {
                        // Both dictionaries are indexed directly. A resolved playlist missing from
                        // either one throws, ends the loop and leaves the partial list.
                        _itemCMD = _playlist.BuildGroupCommand(_FirstElemGuidDico[_itemPlaylist.ID.Value], _LastElemGuidDico[_itemPlaylist.ID.Value], _newGroup, _OperationGroupGuid);
                        if (_itemCMD != null)
                        {
                            _bResult.Add(_itemCMD);
                        }
                    }
                }
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
            return _bResult;
        }


        /// <summary>
        /// Creates a group spanning the given first and last elements in each linked playlist that
        /// has both bounds. The returned flag is the last grouped playlist's result.
        /// </summary>
        internal bool Group(Dictionary<int, Guid> _FirstElemGuid, Dictionary<int, Guid> _LastElemGuid, IpdDataObject.PlaylistCtrlPlaylistElem _newGroup, Guid _OperationGroupGuid)
        {
            int _newGroupId = 0;
            bool _bReturn = false;
            try
            {

                // A fresh GUID is assigned before the gang manager check, so the caller's
                // _newGroup is changed even when nothing is grouped. The same object, with this
                // one GUID, is then handed to every playlist.
                _newGroup.ElemGuid.Value = System.Guid.NewGuid();

                if (GangManager == null) { return _bReturn; }
                Guid _foundGuid;
                List<IpdDataObject.PlaylistItem> allPlaylist = GangManager.GetAllLinkedPlaylistss();
                if (allPlaylist == null) { return _bReturn; }
                foreach (IpdDataObject.PlaylistItem _itemPlaylist in allPlaylist)
                {
                    PlaylistXT _playlist = s_PlaylistList.GetPlaylist(_itemPlaylist.ID.Value, this);
                    if (_playlist != null)
                    {
                        // Playlists lacking either bound are skipped silently instead of throwing,
                        // unlike BuildGroupCommand.
                        if (_FirstElemGuid.TryGetValue(_itemPlaylist.ID.Value, out _foundGuid))
                        {
                            if (_LastElemGuid.TryGetValue(_itemPlaylist.ID.Value, out _foundGuid))
                            {
                                // Each playlist reports its new group ID here, but the value is
                                // overwritten on every pass and not returned to the caller.
                                _bReturn = _playlist.Group(_FirstElemGuid[_itemPlaylist.ID.Value], _LastElemGuid[_itemPlaylist.ID.Value], _newGroup, out _newGroupId, _OperationGroupGuid);

                            }
                        }

                    }

                }


            }

            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
            return _bReturn;
        }

        /// <summary>
        /// Dissolves the group in every linked playlist, finding each playlist's copy through the
        /// main playlist's group GUID. The returned flag is the last playlist's result.
        /// </summary>
        internal bool UnGroup(PlaylistCtrlPlaylistElem _group, Guid _OperationGroupGuid)
        {
            bool _bReturn   = false;
            try
            {
                if (GangManager == null) { return _bReturn; }
                List<PlaylistItem> allPlaylist                      = GangManager.GetAllLinkedPlaylistss();
                // Maps each linked playlist ID to its element corresponding to the group's
                // ElemGuid in the main playlist.
                Dictionary<int, PlaylistCtrlPlaylistElem> allElemAssociated = GangManager.GetCorrespondingElemForAllPlaylist(m_MainPlaylist.PlaylistItem, _group.ElemGuid.Value);
                // This initial object is replaced by TryGetValue on every lookup, whether or not
                // it finds a match.
                IpdDataObject.PlaylistCtrlPlaylistElem assocCurrentElem = new PlaylistCtrlPlaylistElem();

                if (allPlaylist == null) { return _bReturn; }
                foreach (PlaylistItem _itemPlaylist in allPlaylist)
                {
                    PlaylistXT _playlist = s_PlaylistList.GetPlaylist(_itemPlaylist.ID.Value, this);
                    // Playlists without a corresponding group element are skipped.
                    if ((_playlist != null) && (allElemAssociated.TryGetValue(_itemPlaylist.ID.Value, out assocCurrentElem)))
                    {
                        _bReturn = _playlist.UnGroup(assocCurrentElem, _OperationGroupGuid);
                    }
                }
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
            return _bReturn;
        }
        #endregion update

        #region gestion clip

        #region copie
        /// <summary>
        /// Asks every playlist linked for MAKEMATERIAONLINE to bring its clips online, passing
        /// true, with each playlist given its own item ID.
        /// </summary>
        internal void CopyLong()
        {
            try
            {
                if (GangManager == null) { return; }
                List<IpdDataObject.PlaylistItem> allPlaylist = GangManager.GetAllLinkedPlaylistss(GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.MAKEMATERIAONLINE);
                if (allPlaylist == null) { return; }
                foreach (IpdDataObject.PlaylistItem _itemPlaylist in allPlaylist)
                {
                    PlaylistXT _playlist = s_PlaylistList.GetPlaylist(_itemPlaylist.ID.Value, this);
                    if (_playlist != null)
                    {
                        _playlist.MakeClipsOnline(_itemPlaylist.ID.Value, true);
                    }
                }
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
        }

        /// <summary>
        /// Counterpart of CopyLong. It uses the MAKEMATERIAOFFLINE list and passes false to the
        /// same MakeClipsOnline call.
        /// </summary>
        internal void CopyShort()
        {
            try
            {
                if (GangManager == null) { return; }
                List<IpdDataObject.PlaylistItem> allPlaylist = GangManager.GetAllLinkedPlaylistss(GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.MAKEMATERIAOFFLINE);
                if (allPlaylist == null) { return; }
                foreach (IpdDataObject.PlaylistItem _itemPlaylist in allPlaylist)
                {
                    PlaylistXT _playlist = s_PlaylistList.GetPlaylist(_itemPlaylist.ID.Value, this);
                    if (_playlist != null)
                    {
                        _playlist.MakeClipsOnline(_itemPlaylist.ID.Value, false);
                    }

                }
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
        }
        #endregion copie

        #endregion gestion clip

        #region gestion mono Playlist

        #region properties
        /// <summary>
        /// Only the main playlist's properties are shown, relative to the given control.
        /// </summary>
        internal void ShowProperties(Control _sender)
        {
            try
            {
                m_MainPlaylist.ShowProperties(_sender);
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
        }
        #endregion properties

        #region delete
        /// <summary>
        /// Deletes without a remote database handle; null is passed on to every per-playlist
        /// delete.
        /// </summary>
        internal void DeletePlaylist(bool _KeepOfflineCopy)
        {
            DeletePlaylist(_KeepOfflineCopy, null);
        }
        /// <summary>
        /// Decides which of the playlists linked for DELETEPLAYLIST to delete. With two or fewer,
        /// all are deleted. With more, only the main playlist is deleted, unless the main
        /// playlist's fill/key type is VARIABLE, in which case all are deleted.
        /// </summary>
        internal void DeletePlaylist(bool _KeepOfflineCopy, CIpRemoteDb.CIpRemoteDb _ipRemoteDb)
        {
            try
            {
                if (GangManager == null) { return; }
                
                var _bDeleteMainPlaylistToo = false;
                List<IpdDataObject.PlaylistItem> allPlaylist = GangManager.GetAllLinkedPlaylistss(GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.DELETEPLAYLIST);
                if (allPlaylist != null)
                {
                    foreach (IpdDataObject.PlaylistItem _itemPlaylist in allPlaylist)
                    {
                        // The first pass only sets the flag, so the decision is known before any
                        // deletion happens in the second pass.
                        if (_itemPlaylist.ID.Value == m_MainPlaylist.PlaylistItem.ID.Value && _itemPlaylist.Playlist.FillKeyType.Value == (int)FillAndKeyType.VARIABLE)
                        {
                            _bDeleteMainPlaylistToo = true;
                        }
                    }
                    foreach (IpdDataObject.PlaylistItem _itemPlaylist in allPlaylist)
                    {
                        // For example, with linked IDs 10 (main, not VARIABLE), 11 and 12, the
                        // count is 3 and the flag is false, so only 10 is deleted. If 10 were
                        // VARIABLE, all three would be deleted.
                        if (allPlaylist.Count <= 2 || _itemPlaylist.ID.Value == m_MainPlaylist.PlaylistItem.ID.Value || _bDeleteMainPlaylistToo)
                        {
                            PlaylistXT _playlist = s_PlaylistList.GetPlaylist(_itemPlaylist.ID.Value, this);
                            if (_playlist != null)
                            {
                                _playlist.DeletePlaylist(_itemPlaylist.ID.Value, _KeepOfflineCopy, _ipRemoteDb);
                            }
                        }
                    }
                }
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
        }

        /// <summary>
        /// Unlike DeletePlaylist, this bypasses the linked playlists and hands only the main
        /// playlist's ID to PlaylistElemMgr.DeletePlAndClips, together with the asset choice.
        /// </summary>
        internal void DeletePlaylistAndClips(IPClipManager.SelectedAssetItemsChoice _selectedAi)
        {
            try
            {
                List<int> _Allplaylist = new List<int>();
                _Allplaylist.Add(m_MainPlaylist.PlaylistItem.ID.Value);
                PlaylistElemMgr.DeletePlAndClips(_Allplaylist, _selectedAi);
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
        }
        #endregion delete
        #endregion gestion mono Playlist

        #region GangedPlaylist
        /// <summary>
        /// Replaces m_GangManager with a manager built for the given playlist ID. If the
        /// constructor throws, the previous manager is kept and the exception is logged.
        /// </summary>
        public void UpdateMagicManager(int _newPlaylistID)
        {
            try
            {
                m_GangManager = new GangedPlaylistManager(_newPlaylistID);
            }
            catch (Exception _exc) { Log.CLog.Log.AddException(m_LogType, _exc); }
        }
        #endregion GangedPlaylist
    }
}
