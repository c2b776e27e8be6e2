/*
 * Keeps the list of loaded playlists that controllers share, so that a playlist shown by several
 * controllers is loaded once and feeds all of them. A controller links through LinkToPlaylist or
 * LinkToNewPlaylist, leaves through Unlink, and can take a private copy with SplitPlaylist. Each
 * PlaylistXT records its controllers in i_PlaylistsXTLinkedToThisPlaylist, and Attach and Detach
 * wire each controller's handlers to the playlist's events as it joins or leaves. Lookups and
 * changes to the list and owner sets run under lock(this). Loading, event resending and
 * destruction run outside the lock.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IpdDataObject;
using RenlaNix;
using CLog = Log.CLog;

namespace PlaylistControler
{
    /// <summary>
    /// The PlaylistXT objects shared by every controller (PlaylistsXT.s_PlaylistList): one per linked
    /// playlist, with the PlaylistsXT that use it in i_PlaylistsXTLinkedToThisPlaylist. A controller
    /// gets its playlists by playlist ID together with itself as key; a PlaylistXT that no controller
    /// uses any more is destroyed.
    /// </summary>
    internal class PlaylistList
    {
        /// <summary>
        /// Log category passed with every exception this class logs.
        /// </summary>
        private static int m_LogType = 38;
        /// <summary>
        /// Can hold two PlaylistXT with the same playlist ID once SplitPlaylist has given a
        /// controller its own copy.
        /// </summary>
        private readonly List<PlaylistXT> m_Playlists = new List<PlaylistXT>();

        public int Count
        {
            // Locked like every other access to m_Playlists, because controllers on other threads
            // can link or unlink at the same time.
            get { lock (this) { return m_Playlists.Count; } }
        }

        public PlaylistXT this[int _Index]
        {
            // Index is only valid until the next link or unlink changes the list, so a caller that
            // loops over Count can run past the end.
            get { lock (this) { return m_Playlists[_Index]; } }
        }

        /// <summary>The PlaylistXT of playlist _PlaylistID that _Owner uses, null when it uses none.</summary>
        public PlaylistXT GetPlaylist(int _PlaylistID, PlaylistsXT _Owner)
        {
            lock (this)
            {
                // Both conditions are needed: a PlaylistXT of this ID that only other controllers
                // use gives null, so a controller never sees a playlist it did not link itself.
                return m_Playlists.Find(p => p.PlaylistItem.ID.Value == _PlaylistID && p.i_PlaylistsXTLinkedToThisPlaylist.Contains(_Owner));
            }
        }

        public bool IsLinkToThisPlaylist(PlaylistsXT _Owner, int _PlaylistID, ref PlaylistXT _MainPlaylist)
        {
            // Only the owner and the ID decide the result, and _MainPlaylist is left as it was.
            return GetPlaylist(_PlaylistID, _Owner) != null;
        }

        /// <summary>
        /// Links _Owner to playlist _PlaylistID and to the playlists ganged with it (_LinkedPlaylists):
        /// a playlist another controller already shows is shared (and, with _ForceSendEvents, sends
        /// its events again for the newcomer), any other one is loaded in a new PlaylistXT. The
        /// first playlist gets the first serial number and _LsmPlaylistNum, the next ones the
        /// following serial numbers. _MainPlaylist becomes the PlaylistXT of _PlaylistID.
        /// </summary>
        public bool LinkToPlaylist(bool _ForceSendEvents, List<PlaylistItem> _LinkedPlaylists, PlaylistsXT _Owner, int _PlaylistID,
            ref PlaylistXT _MainPlaylist, List<int> _LsmSerialNums, int _LsmPlaylistNum, bool _LoadProgressRestoreStatus,
            CPlaylistControler.DelegateRecue _callBackRecue, bool _IsAPIController, bool _RefreshThumbnails, Control _ParentForm)
        {
            // Collects the main playlist ID first, then each ganged ID not already listed. For
            // example, main 5 with linked [5, 7, 9] gives [5, 7, 9], so no playlist is linked
            // twice.
            List<int> ids = new List<int>();
            ids.Add(_PlaylistID);
            if (_LinkedPlaylists != null)
                foreach (PlaylistItem linked in _LinkedPlaylists)
                    if (!ids.Contains(linked.ID.Value))
                        ids.Add(linked.ID.Value);

            for (int i = 0; i < ids.Count; i++)
            {
                // Serial numbers are matched to IDs by position, and -1 is used once they run out.
                // With serials [101, 102] and ids [5, 7, 9], the IDs get 101, 102 and -1.
                int lsmSerialNum = _LsmSerialNums != null && i < _LsmSerialNums.Count ? _LsmSerialNums[i] : -1;
                // Only the first ID gets the playlist number, and the ganged playlists get -1.
                PlaylistXT plxt = Link(_ForceSendEvents, _Owner, ids[i], lsmSerialNum, i == 0 ? _LsmPlaylistNum : -1, _LoadProgressRestoreStatus,
                    _callBackRecue, _IsAPIController, _RefreshThumbnails, _ParentForm);
                if (i == 0)
                {
                    // Only a failure on the main playlist makes the call fail. A ganged playlist
                    // that fails to load is skipped, and the loop goes on.
                    if (plxt == null)
                        return false;
                    _MainPlaylist = plxt;
                }
            }
            return true;
        }

        private PlaylistXT Link(bool _ForceSendEvents, PlaylistsXT _Owner, int _PlaylistID, int _LsmSerialNum, int _LsmPlaylistNum, bool _LoadProgressRestoreStatus,
            CPlaylistControler.DelegateRecue _callBackRecue, bool _IsAPIController, bool _RefreshThumbnails, Control _ParentForm)
        {
            PlaylistXT plxt;
            lock (this)
            {
                // Finds any PlaylistXT of this ID whatever its owners, so the playlist is shared.
                // If a split has left two, Find returns the one added first.
                plxt = m_Playlists.Find(p => p.PlaylistItem.ID.Value == _PlaylistID);
                if (plxt != null)
                {
                    // Skips an owner that is already linked, so its handlers are not subscribed
                    // twice and would not fire twice.
                    if (!plxt.i_PlaylistsXTLinkedToThisPlaylist.Contains(_Owner))
                    {
                        plxt.i_PlaylistsXTLinkedToThisPlaylist.Add(_Owner);
                        Attach(plxt, _Owner);
                    }
                }
            }
            if (plxt != null)
            {
                // Resending happens outside the lock, so handlers that run from it cannot block
                // other controllers' lookups.
                if (_ForceSendEvents)
                    plxt.ForceResendEvents();
                return plxt;
            }

            // A new PlaylistXT is loaded outside the lock, and it is only added to the list after
            // it loads, so no one can find a half-loaded playlist.
            plxt = new PlaylistXT(_LoadProgressRestoreStatus, _IsAPIController, _RefreshThumbnails);
            CIPRemoteConstants.ActionRestoreForElemPlaylist restore = default(CIPRemoteConstants.ActionRestoreForElemPlaylist);
            if (!plxt.LinkToPlaylist(_PlaylistID, _LsmSerialNum, _LsmPlaylistNum, ref restore, _callBackRecue, _IsAPIController, _ParentForm))
            {
                // A playlist that fails to load is destroyed here and never added to the list, and
                // the null return tells LinkToPlaylist about the failure.
                plxt.Destroy();
                return null;
            }
            plxt.i_PlaylistsXTLinkedToThisPlaylist.Add(_Owner);
            Attach(plxt, _Owner);
            lock (this)
            {
                m_Playlists.Add(plxt);
            }
            return plxt;
        }

        /// <summary>
        /// Creates playlist _plName (a Fill playlist's Key twin follows from _FillKeyType through
        /// the caller's serial numbers) in the bins _binIds, links _Owner to it and brings it online on the first of
        /// _LsmSerialNums with _LsmPlaylistNum. _NewPlaylistItemID is the new playlist's ID, or -1.
        /// </summary>
        public bool LinkToNewPlaylist(CPlaylistControler.FillKeyNameType _plnameType, PlaylistsXT _Owner, ref PlaylistXT _MainPlaylist,
            string _plName, CIPRemoteConstants.FillAndKeyType _FillKeyType, List<int> _LsmSerialNums, int[] _binIds,
            int _kw1, int _kw2, int _kw3, int _kw4, int _kw5, MetadataII.MetadataController _metadataController, bool _setAsDef,
            int _LsmPlaylistNum, string _tapeId, int[] _publishGroupID, string _varID, Guid _gangGuid, Guid _fillKeyGuid,
            bool _fromImport, UserManager.CUserManager _UserManager, string _owner, bool _editRec, out int _NewPlaylistItemID)
        {
            _NewPlaylistItemID = -1;
            try
            {
                // the playlist's own row (name, fill and key, keywords, tape), which its PlaylistItem names
                Playlist row = new Playlist();
                row.Name.Value = _plName;
                row.FillKeyType.Value = (byte)_FillKeyType;
                row.GangGuid.Value = _gangGuid;
                row.FillKeyGuid.Value = _fillKeyGuid;
                row.KWID1.Value = _kw1;
                row.KWID2.Value = _kw2;
                row.KWID3.Value = _kw3;
                row.KWID4.Value = _kw4;
                row.KWID5.Value = _kw5;
                row.TapeID.Value = _tapeId ?? "";
                // The row is inserted first because its database ID is needed for the
                // PlaylistItem's PlaylistID.
                if (!row.InsertInDB())
                    return false;
                PlaylistItem playlist = new PlaylistItem();
                playlist.PlaylistID.Value = row.ID.Value;
                // The new playlist starts empty and available.
                playlist.ClipCount.Value = 0;
                playlist.SQLStatus.Value = CIPRemoteConstants.SQLStatus.Available;
                playlist.Name.Value = _plName;
                playlist.Owner.Value = _owner ?? "";
                playlist.VarID.Value = _varID ?? "";
                playlist.creationDate.Value = DateTime.Now;
                if (!playlist.InsertInDB())
                    return false;
                // The ID is set as soon as the item exists, so the caller has it even if a later
                // step fails and false is returned.
                _NewPlaylistItemID = playlist.ID.Value;
                if (_binIds != null)
                    foreach (int binID in _binIds)
                        global::BinManager.BinManager.Instance.InsertElemInBin(binID, _NewPlaylistItemID, CIPRemoteConstants.BinElemType.PLAYLIST);

                // The new playlist is linked alone, with no gang, no serial numbers and no
                // callbacks. Bringing it online is done just below.
                if (!LinkToPlaylist(false, null, _Owner, _NewPlaylistItemID, ref _MainPlaylist, null, -1, false, null, false, false, null))
                    return false;
                // The playlist is only brought online when the first serial number is above zero.
                // Serials [0] or an empty list leave it offline.
                if (_LsmSerialNums != null && _LsmSerialNums.Count > 0 && _LsmSerialNums[0] > 0)
                    _MainPlaylist.MakeOnline(_LsmSerialNums[0], _LsmPlaylistNum, _plName, -1, CIPRemoteConstants.MakeOnline.CREATEPLAYLIST_CONTX, false);
                return true;
            }
            catch (Exception e)
            {
                // Any exception from the database, bin or link steps is logged and turned into a
                // false result.
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }

        /// <summary>
        /// _Owner leaves every playlist it used; a PlaylistXT left without controller is destroyed.
        /// </summary>
        public bool Unlink(PlaylistsXT _Owner, ref PlaylistXT _MainPlaylist)
        {
            // Released playlists are collected under the lock but torn down after it, so Unlink
            // and Destroy do not run while other controllers are blocked.
            List<PlaylistXT> released = new List<PlaylistXT>();
            lock (this)
            {
                foreach (PlaylistXT plxt in m_Playlists)
                {
                    // Remove returns false for playlists this owner never used, so only its own
                    // playlists are detached.
                    if (!plxt.i_PlaylistsXTLinkedToThisPlaylist.Remove(_Owner))
                        continue;
                    Detach(plxt, _Owner);
                    if (plxt.i_PlaylistsXTLinkedToThisPlaylist.Count == 0)
                        released.Add(plxt);
                }
                // Removal happens after the foreach because changing m_Playlists inside the loop
                // would throw.
                m_Playlists.RemoveAll(released.Contains);
            }
            foreach (PlaylistXT plxt in released)
            {
                plxt.Unlink();
                plxt.Destroy();
            }
            // The caller's main playlist is always cleared, and the method always reports success.
            _MainPlaylist = null;
            return true;
        }

        /// <summary>
        /// _Owner stops sharing _Shared (playlist _PlaylistID) with the other controllers and gets its
        /// own PlaylistXT of it, brought online on _LsmSerialNum with _LsmPlaylistNum.
        /// </summary>
        public void SplitPlaylist(PlaylistItem _Playlist, PlaylistsXT _Owner, PlaylistXT _Shared, int _PlaylistID, ref PlaylistXT _MainPlaylist,
            int _LsmSerialNum, int _LsmPlaylistNum)
        {
            // The private copy is loaded with no serial, no playlist number and no callback. It is
            // brought online at the end only when _LsmSerialNum is above zero.
            PlaylistXT own = new PlaylistXT(false, false, false);
            CIPRemoteConstants.ActionRestoreForElemPlaylist restore = default(CIPRemoteConstants.ActionRestoreForElemPlaylist);
            if (!own.LinkToPlaylist(_PlaylistID, -1, -1, ref restore, null, false))
            {
                // On failure the owner stays on the shared playlist, and the caller is not told.
                own.Destroy();
                return;
            }
            own.i_PlaylistsXTLinkedToThisPlaylist.Add(_Owner);
            // The owner is subscribed to the copy before it leaves the shared one, so at no point
            // does it follow neither.
            Attach(own, _Owner);
            lock (this)
            {
                // Detach only runs if the owner really was on _Shared, so handlers are never
                // removed from a playlist they were not added to. _Shared stays in the list even
                // if no one uses it any more.
                if (_Shared.i_PlaylistsXTLinkedToThisPlaylist.Remove(_Owner))
                    Detach(_Shared, _Owner);
                m_Playlists.Add(own);
            }
            // The caller's main playlist is only swapped when it was the shared one being split.
            if (ReferenceEquals(_MainPlaylist, _Shared))
                _MainPlaylist = own;
            if (_LsmSerialNum > 0)
                own.MakeOnline(_LsmSerialNum, _LsmPlaylistNum, _Playlist.Name.Value, -1, CIPRemoteConstants.MakeOnline.AUTO_MAKE_ONLINE, false);
        }
            /// <summary>The controller of _Owner (if any) follows what happens to _Playlist.</summary>
        private static void Attach(PlaylistXT _Playlist, PlaylistsXT _Owner)
        {
            // Without a controller nothing is subscribed, not even UpdateMagicManager.
            CPlaylistControler c = _Owner.m_PlaylistControler;
            if (c == null)
                return;
            _Playlist.PlaylistUpdated += c.PlaylistUpdated;
            _Playlist.NewPlaylistLinked += c.NewPlaylistLinked;
            _Playlist.MakeOnlineFailed += c.MakeOnlineFailed;
            _Playlist.PlaylistCopiedChanged += c.PlaylistCopied;
            _Playlist.SomeOperationPending += c.SomeOperationPending;
            _Playlist.NoMoreOperationPending += c.NoMoreOperationPending;
            _Playlist.PlaylistDeleted += c.PlaylistDeleted;
            _Playlist.PlaylistDeleteFailed += c.PlaylistDeleteFailed;
            _Playlist.PlaylistMoveToOffline += c.PlaylistMoveToOffline;
            _Playlist.PlaylistElemInserted += c.PlaylistElemInserted;
            _Playlist.PlaylistElemUpdated += c.PlaylistElemUpdated;
            _Playlist.PlaylistElemDeleted += c.PlaylistElemDeleted;
            _Playlist.PlaylistElemMoved += c.PlaylistElemMoved;
            _Playlist.PlaylistElemGrouped += c.PlaylistElemGrouped;
            _Playlist.PlaylistNACK += c.PlaylistNACK;
            _Playlist.PlaylistElemMovedDeletedOrInsertByIpdPosition += c.PlaylistElemMovedDeletedOrInsertByIpdPosition;
            _Playlist.PlaylistElemMovedDeletedOrInsertByGuid += c.PlaylistElemMovedDeletedOrInsertByGuid;
            _Playlist.UpdateMagicManager += _Owner.UpdateMagicManager;
        }

        private static void Detach(PlaylistXT _Playlist, PlaylistsXT _Owner)
        {
            // Must remove exactly the handlers that Attach added. Any handler left behind keeps
            // delivering this playlist's events to a controller that has left it.
            CPlaylistControler c = _Owner.m_PlaylistControler;
            if (c == null)
                return;
            _Playlist.PlaylistUpdated -= c.PlaylistUpdated;
            _Playlist.NewPlaylistLinked -= c.NewPlaylistLinked;
            _Playlist.MakeOnlineFailed -= c.MakeOnlineFailed;
            _Playlist.PlaylistCopiedChanged -= c.PlaylistCopied;
            _Playlist.SomeOperationPending -= c.SomeOperationPending;
            _Playlist.NoMoreOperationPending -= c.NoMoreOperationPending;
            _Playlist.PlaylistDeleted -= c.PlaylistDeleted;
            _Playlist.PlaylistDeleteFailed -= c.PlaylistDeleteFailed;
            _Playlist.PlaylistMoveToOffline -= c.PlaylistMoveToOffline;
            _Playlist.PlaylistElemInserted -= c.PlaylistElemInserted;
            _Playlist.PlaylistElemUpdated -= c.PlaylistElemUpdated;
            _Playlist.PlaylistElemDeleted -= c.PlaylistElemDeleted;
            _Playlist.PlaylistElemMoved -= c.PlaylistElemMoved;
            _Playlist.PlaylistElemGrouped -= c.PlaylistElemGrouped;
            _Playlist.PlaylistNACK -= c.PlaylistNACK;
            _Playlist.PlaylistElemMovedDeletedOrInsertByIpdPosition -= c.PlaylistElemMovedDeletedOrInsertByIpdPosition;
            _Playlist.PlaylistElemMovedDeletedOrInsertByGuid -= c.PlaylistElemMovedDeletedOrInsertByGuid;
            _Playlist.UpdateMagicManager -= _Owner.UpdateMagicManager;
        }
    }
}
