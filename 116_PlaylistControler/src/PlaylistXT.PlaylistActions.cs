using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IpdDataObject;
using CLog = Log.CLog;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;

namespace PlaylistControler
{
    /// <summary>
    /// The per-playlist side of the header, copy, delete and publication operations that
    /// PlaylistsXT drives for every playlist of a gang.
    /// </summary>
    public partial class PlaylistXT
    {
        /// <summary>
        /// The results of a failed playlist operation (CMD_PL_OPERATION_FAILED) that are not shown
        /// again: the user was told when the element was selected.
        /// </summary>
        private enum errs : ushort
        {
            CUTTING_IN_PROGRESS = 1,
            PROTECTED_PLAYLIST = 2
        }

        #region header
        /// <summary>
        /// Writes the header: name, keywords, fill/key type, tape ID and VarID (to the server when
        /// the playlist is online), then its metadata values, bins and publication. Only the main
        /// playlist of a gang becomes the default playlist.
        /// </summary>
        internal bool UpdatePlaylist(string _Name, int _kw1, int _kw2, int _kw3, int _kw4, int _kw5, MetadataII.MetadataController _MetadataController,
            CIPRemoteConstants.FillAndKeyType _Type, bool _SetAsDefault, string _TapeID, int[] _PublishGroupID, string _VarID, int[] _BinIDs, bool _MainPlaylist)
        {
            try
            {
                m_PlaylistItem.Name.Value = _Name;
                m_PlaylistItem.VarID.Value = _VarID;
                Playlist playlist = m_PlaylistItem.Playlist;
                playlist.Name.Value = _Name;
                playlist.KWID1.Value = _kw1;
                playlist.KWID2.Value = _kw2;
                playlist.KWID3.Value = _kw3;
                playlist.KWID4.Value = _kw4;
                playlist.KWID5.Value = _kw5;
                playlist.FillKeyType.Value = (byte)_Type;
                playlist.TapeID.Value = _TapeID;
                if (!playlist.UpdateInDB())
                    return false;
                if (m_PlaylistItem.LsmSerialNum.Value > 0)
                {
                    uint synchroDB, ticket;
                    if (!GetSynchroDB(out synchroDB) || !SentOnline(m_AVSP.IpClientPlaylistCommand.ModifyPlaylist(synchroDB, (byte)CIPRemoteConstants.Fields.Playlist, (uint)m_PlaylistItem.ID.Value, m_PlaylistItem, out ticket), ticket, "UpdatePlaylist"))
                        return false;
                }
                else
                {
                    if (!m_PlaylistItem.UpdateInDB())
                        return false;
                    m_AVSP.IpClientPlaylistNotify.BroadcastPLOfflineUpdated(m_PlaylistItem.ID.Value);
                }
                if (_MetadataController != null)
                    _MetadataController.SaveValues(m_PlaylistItem.ID.Value);
                if (_SetAsDefault && _MainPlaylist)
                    SetAsDefaultPL();
                if (_BinIDs != null)
                    foreach (int binID in _BinIDs)
                        global::BinManager.BinManager.Instance.InsertElemInBin(binID, m_PlaylistItem.ID.Value, CIPRemoteConstants.BinElemType.PLAYLIST);
                if (_PublishGroupID != null)
                    PublishWhithOutForm(null, _PublishGroupID);
                return true;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>Opens the header dialog of this playlist.</summary>
        internal void ShowProperties(Control _Sender)
        {
            using (NewPlaylist form = new NewPlaylist(_Sender, m_PlaylistItem.Playlist.FillKeyType.Value, m_PlaylistItem.LsmPlaylistNum.Value, m_PlaylistItem.LsmSerialNum.Value, null, m_PlaylistItem, false))
                form.ShowDialog(_Sender);
        }

        /// <summary>The continuous timecode track of the playlist: its regeneration mode and start timecode.</summary>
        internal void SetContinuousTrack(byte _RegenMode, TimeCode _TCIn)
        {
            try
            {
                m_PlaylistItem.RegenMode.Value = _RegenMode;
                m_PlaylistItem.RegenTC.Value = _TCIn.ToIRQ();
                if (m_PlaylistItem.UpdateInDB())
                {
                    if (m_PlaylistItem.LsmSerialNum.Value > 0)
                        m_AVSP.IpClientPlaylistNotify.BroadcastPLUpdated(m_PlaylistItem.ID.Value, new IpNumOpDB());
                    else
                        m_AVSP.IpClientPlaylistNotify.BroadcastPLOfflineUpdated(m_PlaylistItem.ID.Value);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>The third-party ID and the six custom fields of the element of database ID _ElemID.</summary>
        internal bool UpdateCustomFieldsAndThirdParty(int _ElemID, string _ThirdPartyID, string _Field1, string _Field2, string _Field3, string _Field4, string _Field5, string _Field6)
        {
            foreach (var item in m_PlaylistItem.PlaylistElems)
            {
                PlaylistCtrlPlaylistElem elem = item.Value;
                if (elem.ID.Value != _ElemID)
                    continue;
                elem.ThirdPartyID.Value = _ThirdPartyID;
                elem.CustomField1.Value = _Field1;
                elem.CustomField2.Value = _Field2;
                elem.CustomField3.Value = _Field3;
                elem.CustomField4.Value = _Field4;
                elem.CustomField5.Value = _Field5;
                elem.CustomField6.Value = _Field6;
                return Command_UpdateComment(elem);
            }
            return false;
        }
        #endregion

        #region publication
        /// <summary>The publication dialog for this playlist; returns the groups chosen, null when cancelled.</summary>
        internal int[] PublishWhithForm(Control _Sender)
        {
            return global::UserManager.CUserManager.UserManager.PublishWithSave(_Sender, global::UserManager.Elements.Playlist, m_PlaylistItem.ID.Value, m_AVSP);
        }

        /// <summary>Publishes this playlist to the given groups without a dialog.</summary>
        internal void PublishWhithOutForm(Control _Sender, int[] _GroupIDs)
        {
            if (_GroupIDs != null)
                global::UserManager.CUserManager.UserManager.ApplyPublish(_Sender, global::UserManager.Elements.Playlist, _GroupIDs, m_AVSP, m_PlaylistItem.ID.Value);
        }
        #endregion

        #region copy and delete
        internal int CreateOfflineCopy(bool _FromMove, bool _ChangeName, int _FillKeyID, Guid _FillKeyGuid, bool _Notify, List<Guid> _Result, bool _CopyVarID)
        {
            return CreateOfflineCopy(_FromMove, _ChangeName, _FillKeyID, _FillKeyGuid, _Notify, _Result, _CopyVarID, string.Empty);
        }

        /// <summary>
        /// An offline copy of this playlist in the database (header and elements with their tags);
        /// returns its ID, -1 on failure. It is named _NewName when one is given, else the name
        /// with " copy" when _ChangeName; it keeps the VarID only with _CopyVarID; a fill/key ID
        /// above 0 links it with the other copies of the gang. The Guids of the new elements are
        /// added to _Result. The other clients hear of it on a move or when _Notify.
        /// </summary>
        internal int CreateOfflineCopy(bool _FromMove, bool _ChangeName, int _FillKeyID, Guid _FillKeyGuid, bool _Notify, List<Guid> _Result, bool _CopyVarID, string _NewName)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("CreateOfflineCopy", m_LogType);
                Playlist playlist = (Playlist)m_PlaylistItem.Playlist.Clone();
                playlist.ID.SetToNull();
                if (_FillKeyID > 0)
                {
                    playlist.FillKeyID.Value = _FillKeyID;
                    playlist.FillKeyGuid.Value = _FillKeyGuid;
                }
                else
                {
                    playlist.FillKeyID.SetToNull();
                    playlist.FillKeyGuid.SetToNull();
                }
                if (!playlist.InsertInDB(db, true))
                    return -1;

                PlaylistItem copy = (PlaylistItem)m_PlaylistItem.Clone();
                copy.ID.SetToNull();
                copy.Guid.Value = Guid.NewGuid();
                copy.PlaylistID.Value = playlist.ID.Value;
                copy.LsmSerialNum.SetToNull();
                copy.LsmPlaylistNum.SetToNull();
                copy.creationDate.Value = DateTime.Now;
                if (!string.IsNullOrEmpty(_NewName))
                    copy.Name.Value = _NewName;
                else if (_ChangeName)
                    copy.Name.Value = m_PlaylistItem.Name.Value + " copy";
                if (!_CopyVarID)
                    copy.VarID.SetToNull();
                if (!copy.InsertInDB(db, true))
                    return -1;

                foreach (var item in m_PlaylistItem.PlaylistElems)
                {
                    PlaylistCtrlPlaylistElem elem = (PlaylistCtrlPlaylistElem)item.Value.Clone();
                    elem.ID.SetToNull();
                    elem.PlaylistItemID.Value = copy.ID.Value;
                    elem.ElemGuid.Value = Guid.NewGuid();
                    PlaylistElem row = ToRow(elem);
                    if (!row.InsertInDB(db, true))
                        return -1;
                    elem.ID.Value = row.ID.Value;
                    for (int i = 0; i < elem.tags.Count; i++)
                    {
                        elem.tags[i].Value.ID.SetToNull();
                        elem.tags[i].Value.PlaylistElemID.Value = elem.ID.Value;
                        elem.tags[i].Value.InsertInDB(db, true);
                    }
                    if (_Result != null)
                        _Result.Add(elem.ElemGuid.Value);
                }
                if (_FromMove || _Notify)
                    m_AVSP.IpClientPlaylistNotify.BroadcastPLOfflineCreated(copy.ID.Value);
                return copy.ID.Value;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (db != null)
                    db.Destroy();
            }
            return -1;
        }

        internal bool DeletePlaylist(int _PlaylistID, bool _KeepOfflineCopy, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            uint ticket;
            return DeletePlaylist(_PlaylistID, _KeepOfflineCopy, _IpRemoteDb, out ticket);
        }

        /// <summary>
        /// Deletes the playlist _PlaylistID: an online one through the server of its LSM
        /// (_Ticket is the ticket of that command; the server keeps an offline copy when asked),
        /// an offline one from the database with its elements and tags.
        /// </summary>
        internal bool DeletePlaylist(int _PlaylistID, bool _KeepOfflineCopy, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, out uint _Ticket)
        {
            _Ticket = 0;
            try
            {
                PlaylistItem item = new PlaylistItem();
                item.ID.Value = _PlaylistID;
                if (!item.LoadFromDB(false))
                    return false;
                if (!item.LsmSerialNum.IsNull && item.LsmSerialNum.Value > 0)
                {
                    uint synchroDB;
                    return CPlaylistControler.GetNumRoutageSynchroDBManagingThisLsm(item.LsmSerialNum.Value, out synchroDB)
                        && SentOnline(m_AVSP.IpClientPlaylistCommand.ClearPlaylist(synchroDB, (byte)CIPRemoteConstants.Fields.Playlist, (uint)_PlaylistID, _KeepOfflineCopy, out _Ticket), _Ticket, "DeletePlaylist");
                }
                int rows;
                string query = "DELETE FROM PlaylistTag WHERE PlaylistElemID IN (SELECT ID FROM PlaylistElem WHERE PlaylistItemID = @1); "
                             + "DELETE FROM PlaylistElem WHERE PlaylistItemID = @1; DELETE FROM PlaylistItem WHERE ID = @1";
                // the panel's delete hands no connection (PlaylistsXT.DeletePlaylist): one of its own is opened
                CIpRemoteDb.CIpRemoteDb db = _IpRemoteDb ?? new CIpRemoteDb.CIpRemoteDb("DeletePlaylist", m_LogType);
                try
                {
                    if (db.Delete(out rows, query, _PlaylistID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        return false;
                }
                finally
                {
                    if (_IpRemoteDb == null)
                        db.Destroy();
                }
                m_AVSP.IpClientPlaylistNotify.BroadcastPLOfflineDeleted(_PlaylistID, item.Guid.Value, item);
                return true;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// Restores the clips of the playlist to its server (the default XT for an offline
        /// playlist): whole clips (_Long), or only the part each element plays.
        /// </summary>
        internal void MakeClipsOnline(int _PlaylistID, bool _Long)
        {
            int destination = m_PlaylistItem.LsmSerialNum.IsNull ? 0 : m_PlaylistItem.LsmSerialNum.Value;
            List<int> assetIDs = new List<int>();
            foreach (var item in m_PlaylistItem.PlaylistElems)
            {
                PlaylistCtrlPlaylistElem elem = item.Value;
                if (elem.AssetItemID.Value <= 0 || elem.IsBlackClip.Value)
                    continue;
                if (!_Long)
                    global::XFileManager.CXFileManager.XFileManager.RestoreAsset(destination, elem.INVirtual.Value, elem.OUTVirtual.Value, elem.AssetID.Value);
                else if (!assetIDs.Contains(elem.AssetID.Value))
                    assetIDs.Add(elem.AssetID.Value);
            }
            if (assetIDs.Count > 0)
                global::XFileManager.CXFileManager.XFileManager.RestoreAsset(destination, assetIDs.ToArray());
        }
        #endregion
    }
}
