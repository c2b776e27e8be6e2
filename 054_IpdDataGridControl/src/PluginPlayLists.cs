/*
 * Drives a grid plugin that lists playlist items. The constructor registers fixed SQL conditions,
 * and CalculateWhere adds conditions read from a hashtable: the online/offline type, serial number
 * and page for a non-bin view, or the bin or bin group for a bin view. The event handlers keep the
 * shown rows in step with playlist and bin element notifications. Each one decodes an ID from the
 * event payload, then inserts, updates or deletes through the base grid methods, most of them
 * after a WCanBeDisplayed check. KeyPress hands Delete keys to the view's playlist context menu,
 * and the filter overrides turn combo and quick-search tokens into PlaylistItem.ID subqueries.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IpdDataGridControl
{
    using CAVSP;
    using ZensaRo = TORVOLINMessageBox.ZensaRo;
    using IpdDataObject;
    using LanlaVo;
    using Log.CLog;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using EXCEPT = global::Log.CLog.Log;

    class PluginPlayLists : PluginGrid
    {
        /// <summary>
        /// Serial number text from the "XT" entry last given to CalculateWhere. It is empty when
        /// that entry is absent, and it is kept even when it does not parse as a number.
        /// </summary>
        protected override string XT
        {
            get
            {
                return m_XT;
            }
        }
        /// <summary>
        /// Raw "Page" text last given to CalculateWhere. It stays empty when the page value fails
        /// to convert, because the conversion runs before this field is assigned.
        /// </summary>
        protected override string Page
        {
            get
            {
                return m_Page;
            }
        }
        /// <summary>
        /// "TypePL" text last given to CalculateWhere. The event handlers skip offline events only
        /// when it is "ONLINE" and skip online events only when it is "OFFLINE", so an empty or
        /// other value lets both kinds through.
        /// </summary>
        protected override string PLType
        {
            get
            {
                return m_PLType;
            }
        }

        private string m_XT = "";
        private string m_Page = "";
        private string m_PLType = "";

        /// <summary>
        /// Builds a non-bin view, so CalculateWhere applies the TypePL, XT and Page entries rather
        /// than the bin ID entries.
        /// </summary>
        public PluginPlayLists(IpdGridView _view, Hashtable _Datas)
            : this(_view, _Datas, false)
        {
        }

        /// <summary>
        /// Registers the filters tagged PLUGIN_OBLIGATOIRE, which CalculateWhere never removes, and
        /// then applies the hashtable-driven ones. An exception at any step is logged, and the
        /// setup done up to that point stays in place.
        /// </summary>
        public PluginPlayLists(IpdGridView _view, Hashtable _Datas, bool _isBin)
            : base(_view, RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, 2, _Datas, RenlaNix.CIPRemoteConstants.PluginGridType.PluginIpdGridTypePlaylist, _isBin)
        {
            try
            {
                m_AcceptPlaylistIDLSM = true;
                m_AllowDisplayMode = RenlaNix.CIPRemoteConstants.PluginDisplayMode.DisplayAll;
                // A single playlist data class at level 0 describes every row of this grid.
                m_DataClass = new ListsTypeMode<DataClassBase>(m_NbLevel, RenlaNix.CIPRemoteConstants.PluginDisplayMode.DisplayAll);
                m_DataClass.Add(new DataClassPlaylist(0, true, RenlaNix.CIPRemoteConstants.PluginDisplayMode.DisplayAll, 0, this));
                m_SQLWhere.Add(enumFiltersOrigin.PLUGIN_OBLIGATOIRE, UserManager.CUserManager.UserManager.PlayListClause);
                m_MainTablePKName = "ID";
                m_MainTableName = "PlaylistItem";
                // The storage join has to be registered before the next condition, which refers to
                // Storage.State.
                ColumnFactory.SetJointure(m_MainTableName, "storage", enumFiltersOrigin.PLUGIN_OBLIGATOIRE, m_SQLFrom);
                // An item is dropped only when its storage is in the Remootable state and it also
                // has a serial number. Items without a serial number are kept whatever their
                // storage state.
                m_SQLWhere.Add(enumFiltersOrigin.PLUGIN_OBLIGATOIRE, "(Storage.State != " + (byte)RenlaNix.CIPRemoteConstants.StorageState.Remootable + " OR PlaylistItem.LsmSerialNum IS NULL)");
                m_SQLWhere.Add(enumFiltersOrigin.PLUGIN_OBLIGATOIRE, "(PlaylistItem.SQLStatus = " + 1 + " )");
                // The same status condition is also kept apart in m_FilterRequestCondition,
                // besides its entry in m_SQLWhere.
                m_FilterRequestCondition = "(PlaylistItem.SQLStatus = " + 1 + " )";
                // Runs last because it reads the IsBin flag set by the base constructor and adds
                // to the m_SQLWhere and m_SQLFrom built above.
                CalculateWhere(_Datas);
            }
            catch (Exception ex)
            {
                EXCEPT.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Rebuilds the PLUGIN_FROM_PROJECT conditions from the hashtable after the base class has
        /// computed its own. Repeated calls replace the earlier project filters instead of piling
        /// up, because they are cleared first under the lock.
        /// </summary>
        internal override void CalculateWhere(Hashtable _datas)
        {
            try
            {
                base.CalculateWhere(_datas);
                // Holding the lock on m_SQLWhere makes the clear-and-refill of the project filters
                // one step for any other code that locks the same object.
                lock (m_SQLWhere)
                {
                    m_XT = "";
                    m_Page = "";
                    m_PLType = "";
                    // Clears the old project filters even when the new hashtable is null or empty,
                    // so such a call leaves only the mandatory and base conditions.
                    m_SQLWhere.RemoveFilterAll(enumFiltersOrigin.PLUGIN_FROM_PROJECT);
                    if (_datas != null && _datas.Count > 0)
                    {
                        if (!IsBin)
                        {
                            if (_datas.ContainsKey("TypePL"))
                            {
                                m_PLType = _datas["TypePL"].ToString();
                                if (m_PLType == "ONLINE")
                                {
                                    // An online view keeps playlist numbers below 100 that have a
                                    // serial number.
                                    m_SQLWhere.Add(enumFiltersOrigin.PLUGIN_FROM_PROJECT, "(PlaylistItem.LsmPlaylistNum < 100)");
                                    m_SQLWhere.Add(enumFiltersOrigin.PLUGIN_FROM_PROJECT, "(PlaylistItem.LsmSerialNum IS NOT NULL)");
                                    if (_datas.ContainsKey("XT"))
                                    {
                                        m_XT = _datas["XT"].ToString();
                                        long _serialNum;
                                        // A non-numeric XT adds no serial filter, so every serial
                                        // number still matches.
                                        if (long.TryParse(m_XT, out _serialNum))
                                        {
                                            m_SQLWhere.Add(enumFiltersOrigin.PLUGIN_FROM_PROJECT, "(PlaylistItem.LsmSerialNum = " + _serialNum + ")");
                                        }
                                    }
                                    if (_datas.ContainsKey("Page"))
                                    {
                                        // Maps the page to a ten-number window of playlist
                                        // numbers: page 3 gives 30 to 39, and page 10 gives 0 to
                                        // 9. Playlist number 0 is always excluded, so page 10
                                        // shows 1 to 9. A non-numeric page throws, and the
                                        // exception is logged with the filters added so far kept.
                                        int _XTarget = 10;
                                        int _XMin = Convert.ToInt32(_datas["Page"].ToString());
                                        m_Page = _datas["Page"].ToString();
                                        if (_XMin == 10)
                                        {
                                            _XMin = 0;
                                        }
                                        else
                                        {
                                            _XMin *= 10;
                                        }
                                        _XTarget = _XMin + 10;
                                        m_SQLWhere.Add(enumFiltersOrigin.PLUGIN_FROM_PROJECT, "(PlaylistItem.LsmPlaylistNum >= " + _XMin + " AND PlaylistItem.LsmPlaylistNum < " + _XTarget + " AND PlaylistItem.LsmPlaylistNum <> 0)");
                                    }
                                }
                                else if (m_PLType == "OFFLINE")
                                {
                                    // An offline view keeps only items without a serial number.
                                    m_SQLWhere.Add(enumFiltersOrigin.PLUGIN_FROM_PROJECT, "(PlaylistItem.LsmSerialNum IS NULL)");
                                }
                            }
                        }
                        // Condition group
                        else if (_datas.ContainsKey("ID"))
                        {
                            // select playlist in group
                            m_IDGroup = Convert.ToInt32(_datas["ID"]);
                            // A positive ID selects one bin or group. Zero or a negative ID
                            // instead keeps every playlist item that appears as a playlist element
                            // in any bin.
                            if (m_IDGroup > 0)
                            {
                                ColumnFactory.SetJointure("playlistitem", "binelem", enumFiltersOrigin.PLUGIN_FROM_PROJECT, m_SQLFrom);
                                // A missing "BinType" entry makes the Hashtable indexer return
                                // null, and calling ToString on it throws. The exception is caught
                                // and logged after the join has already been added.
                                if (_datas["BinType"].ToString() == 0.ToString())
                                {
                                    m_SQLWhere.Add(enumFiltersOrigin.PLUGIN_FROM_PROJECT, "BinElem.BinID = " + m_IDGroup.ToString());
                                }
                                else
                                {
                                    // GROUP !
                                    m_SQLWhere.Add(enumFiltersOrigin.PLUGIN_FROM_PROJECT, @"BinElem.BinID IN (SELECT b1.ID FROM Bin b1 WHERE EXISTS(SELECT 0 FROM Bin b2 WHERE b2.ID = " + m_IDGroup + @" AND b1.[Left]>=b2.[Left] AND b1.[Right]<=b2.[Right]))");
                                }
                            }
                            else
                            {
                                m_SQLWhere.Add(enumFiltersOrigin.PLUGIN_FROM_PROJECT, "(PlaylistItem.ID IN (SELECT BinElem.ElemID FROM BinElem WHERE BinElem.ElemType = " + ((byte)RenlaNix.CIPRemoteConstants.BinElemType.BIN_ELEM_PLAYLIST).ToString() + "))");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EXCEPT.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs the base key handling first, and then acts only on the Delete key when _nb is 1.
        /// Ctrl+Delete removes playlists together with their clips. Any other Delete removes the
        /// items from the bin in a bin view, or removes the playlists otherwise.
        /// </summary>
        internal override void KeyPress(KeyEventArgs _Keys, int _nb)
        {
            try
            {
                base.KeyPress(_Keys, _nb);
                List<int> _IDs;
                // The Control-only check must come before the plain Delete branch; with the order
                // swapped, Ctrl+Delete would take the plain delete path.
                if (_Keys.KeyCode == Keys.Delete && _Keys.Modifiers == Keys.Control && _nb == 1)
                {
                    // Delete Playlist + Clips
                    _IDs = new List<int>();
                    // Collects the IDs of the selected rows so that the context menu acts on the
                    // whole selection.
                    foreach (ManagedDataStatusElement _Statue in m_Selected)
                    {
                        _IDs.Add(_Statue.ID);
                    }
                    // The context menu state is set before its ICan… check, which may rely on this
                    // state as well as on the passed IDs.
                    m_View.m_ContextMenuPlayList.IDGroup = m_IDGroup;
                    m_View.m_ContextMenuPlayList.Plugin = m_CurrentPlugin;
                    m_View.m_ContextMenuPlayList.ListID = _IDs;
                    m_View.m_ContextMenuPlayList.IsBin = IsBin;
                    if (m_View.m_ContextMenuPlayList.ICanDeletePLAndClips(_IDs))
                    {
                        m_View.m_ContextMenuPlayList.DeletePlAndClips(_IDs);
                    }
                }
                else if (_Keys.KeyCode == Keys.Delete && _nb == 1)
                {
                    _IDs = new List<int>();
                    foreach (ManagedDataStatusElement _Statue in m_Selected)
                    {
                        _IDs.Add(_Statue.ID);
                    }
                    m_View.m_ContextMenuPlayList.IDGroup = m_IDGroup;
                    m_View.m_ContextMenuPlayList.Plugin = m_CurrentPlugin;
                    m_View.m_ContextMenuPlayList.ListID = _IDs;
                    m_View.m_ContextMenuPlayList.IsBin = IsBin;
                    // In a bin view, deletion only unlinks the playlists from the current bin or
                    // group, m_IDGroup.
                    if (IsBin)
                    {
                        if (m_View.m_ContextMenuPlayList.ICanDeleteBinOnly(_IDs, m_IDGroup))
                        {
                            m_View.m_ContextMenuPlayList.DeleteBinOnly(_IDs, m_IDGroup);
                        }
                    }
                    else
                    {
                        if (m_View.m_ContextMenuPlayList.ICanDeletePL(_IDs))
                        {
                            m_View.m_ContextMenuPlayList.DeletePl(_IDs);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EXCEPT.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Adds a newly created online playlist to a non-bin view unless that view is offline-only.
        /// Payload layout: objParameters[0] is the CMsgInfo, and objParameters[1][0] is the
        /// playlist ID.
        /// </summary>
        protected override bool WAVSPPlaylistOnlineCreated(RenlaNix.CEventData _PData)
        {
            bool _ret = false;
            try
            {
                if (!IsBin && m_PLType != "OFFLINE")
                {
                    int _PLId = (int)((object[])((object[])_PData.objParameters)[1])[0];
                    if (WCanBeDisplayed(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _PLId))
                    {
                        ManagedDataIndexGridElement _Data = new ManagedDataIndexGridElement(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _PLId, 0, 0, "");
                        // The status entry is registered before WElemInsert.
                        m_Status.Add(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _PLId, "", 0);
                        _ret = WElemInsert(_Data, -1, (CMsgInfo)((object[])_PData.objParameters)[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                EXCEPT.AddException(m_LogType, ex);
            }
            return _ret;
        }

        /// <summary>
        /// Reconciles one online playlist with the view, whether or not it is a bin view. A
        /// displayable playlist that is already indexed is updated, and one that is missing is
        /// inserted. A playlist that is no longer displayable is deleted if it is present.
        /// Offline-only views ignore the event.
        /// </summary>
        protected override bool WAVSPPlaylistOnlineUpdated(RenlaNix.CEventData _PData)
        {
            bool _ret = false;
            bool _updateColumn = false;
            try
            {
                if (m_PLType != "OFFLINE")
                {
                    int _PLId = (int)((object[])((object[])_PData.objParameters)[1])[0];
                    if (WCanBeDisplayed(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _PLId))
                    {
                        lock (m_LockObjectList)
                        {
                            // Find returns -1 when the playlist is not yet among the shown rows.
                            if (m_PrincipalIndex.Find(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, 0, _PLId) != -1)
                            {
                                _ret = WElemUpdate(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _PLId, 0, -1);
                                _updateColumn = true;
                            }
                            else
                            {
                                ManagedDataIndexGridElement _Data = new ManagedDataIndexGridElement(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _PLId, 0, 0, "");
                                m_Status.Add(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _PLId, "", 0);
                                _ret = WElemInsert(_Data, -1, (CMsgInfo)((object[])_PData.objParameters)[0]);
                            }
                        }
                    }
                    else
                    {
                        if (m_PrincipalIndex.Find(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, 0, _PLId) != -1)
                        {
                            _ret |= WElemDelete(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _PLId, 0);
                        }
                    }
                }
                // Only the update path refreshes the quick search, and this happens outside the
                // lock.
                if (_updateColumn)
                {
                    m_View.QuickSearch.ElemUpdated();
                }
            }
            catch (Exception ex)
            {
                EXCEPT.AddException(m_LogType, ex);
            }
            return _ret;
        }

        /// <summary>
        /// Removes the playlist row whatever the view type or bin mode.
        /// </summary>
        protected override bool WAVSPPlaylistOnlineDeleted(RenlaNix.CEventData _PData)
        {
            bool _ret = false;
            try
            {
                int _PLId = (int)((object[])((object[])_PData.objParameters)[1])[0];
                _ret = WElemDelete(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _PLId, 0);
            }
            catch (Exception ex)
            {
                EXCEPT.AddException(m_LogType, ex);
            }
            return _ret;
        }

        /// <summary>
        /// A playlist that becomes online is reconciled like an online update. An online view
        /// therefore gains it once it passes the filters, and an offline-only view ignores the
        /// event.
        /// </summary>
        protected override bool WAVSPPlaylistMadeOnline(RenlaNix.CEventData _PData)
        {
            return WAVSPPlaylistOnlineUpdated(_PData);
        }

        /// <summary>
        /// Mirror of the online creation handler: a non-bin view adds the playlist unless the view
        /// is online-only.
        /// </summary>
        protected override bool WAVSPPlaylistOfflineCreated(RenlaNix.CEventData _PData)
        {
            bool _ret = false;
            try
            {
                if (!IsBin && m_PLType != "ONLINE")
                {
                    int _PLId = (int)((object[])((object[])_PData.objParameters)[1])[0];
                    if (WCanBeDisplayed(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _PLId))
                    {
                        ManagedDataIndexGridElement _Data = new ManagedDataIndexGridElement(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _PLId, 0, 0, "");
                        m_Status.Add(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _PLId, "", 0);
                        _ret = WElemInsert(_Data, -1, (CMsgInfo)((object[])_PData.objParameters)[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                EXCEPT.AddException(m_LogType, ex);
            }
            return _ret;
        }

        /// <summary>
        /// Reconciles one offline playlist with the view, with no check on the view type or bin
        /// mode. A non-displayable playlist is removed if shown, for example after it gains a
        /// serial number in an offline-only view.
        /// </summary>
        protected override bool WAVSPPlaylistOfflineUpdated(RenlaNix.CEventData _PData)
        {
            bool _ret = false;
            bool _updateColumn = false;
            try
            {
                int _PLId = (int)((object[])((object[])_PData.objParameters)[1])[0];
                if (WCanBeDisplayed(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _PLId))
                {
                    lock (m_LockObjectList)
                    {
                        if (m_PrincipalIndex.Find(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, 0, _PLId) != -1)
                        {
                            _ret = WElemUpdate(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _PLId, 0, -1);
                            _updateColumn = true;
                        }
                        else
                        {
                            ManagedDataIndexGridElement _Data = new ManagedDataIndexGridElement(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _PLId, 0, 0, "");
                            m_Status.Add(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _PLId, "", 0);
                            _ret = WElemInsert(_Data, -1, (CMsgInfo)((object[])_PData.objParameters)[0]);
                        }
                    }

                }
                else
                {
                    lock (m_LockObjectList)
                    {
                        if (m_PrincipalIndex.Find(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, 0, _PLId) != -1)
                        {
                            _ret |= WElemDelete(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _PLId, 0);
                        }
                    }
                }
                if (_updateColumn)
                {
                    m_View.QuickSearch.ElemUpdated();
                }
            }
            catch (Exception ex)
            {
                EXCEPT.AddException(m_LogType, ex);
            }
            return _ret;
        }

        /// <summary>
        /// An online-only view keeps its rows when an offline playlist is deleted, and any other
        /// view removes the row.
        /// </summary>
        protected override bool WAVSPPlaylistOfflineDeleted(RenlaNix.CEventData _PData)
        {
            bool _ret = false;
            try
            {
                if (m_PLType != "ONLINE")
                {
                    int _PLId = (int)((object[])((object[])_PData.objParameters)[1])[0];
                    _ret = WElemDelete(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _PLId, 0);
                }
            }
            catch (Exception ex)
            {
                EXCEPT.AddException(m_LogType, ex);
            }
            return _ret;
        }

        /// <summary>
        /// In a bin view, shows a playlist that is added to the current bin or to any bin below it.
        /// Payload: objParameters[1][0] is the element ID, [1][1] the bin ID and [1][2] the element
        /// type.
        /// </summary>
        protected override bool WAVSPBinElemInserted(RenlaNix.CEventData _PData)
        {
            int _IdBin = -1;
            int _IDGroupView = -1;
            int _IDElem = -1;
            bool _ret = false;
            try
            {
                if (IsBin)
                {
                    _IdBin = (int)((object[])((object[])_PData.objParameters)[1])[1];
                    _IDElem = (int)((object[])((object[])_PData.objParameters)[1])[0];
                    // The element type arrives boxed as an int, so it is unboxed as int before
                    // being narrowed to byte and cast to the enum.
                    RenlaNix.CIPRemoteConstants.BinElemType _ElemType = (RenlaNix.CIPRemoteConstants.BinElemType)(byte)(int)((object[])((object[])_PData.objParameters)[1])[2];
                    if (_IdBin == m_IDGroup || BinManager.BinManager.Instance.IsTheSonOf(_IdBin, m_IDGroup))
                    {
                        if (_ElemType == RenlaNix.CIPRemoteConstants.BinElemType.BIN_ELEM_PLAYLIST)
                        {
                            lock (m_LockObjectList)
                            {
                                _IDGroupView = m_PrincipalIndex.Find(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, 0, _IDElem);
                                // Skips elements that are already shown, so a playlist linked to
                                // two sub-bins of the group yields a single row.
                                if (_IDGroupView == -1 && WCanBeDisplayed(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _IDElem))
                                {
                                    ManagedDataIndexGridElement _Data = new ManagedDataIndexGridElement(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _IDElem, 0, 0, "");
                                    m_Status.Add(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _IDElem, "", 0);
                                    _ret = WElemInsert(_Data, -1, (CMsgInfo)((object[])_PData.objParameters)[0]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EXCEPT.AddException(m_LogType, ex);
                _ret = false;
            }
            return _ret;
        }

        /// <summary>
        /// Removes a playlist when the element leaves the current bin or one of its sub-bins. The
        /// playlist stays when it still matches the view's filters, for example through another
        /// sub-bin of the same group.
        /// </summary>
        protected override bool WAVSPBinElemRemoved(RenlaNix.CEventData _PData)
        {
            int _IdBin = -1;
            int _IDElem = -1;
            bool _ret = false;
            try
            {
                if (IsBin)
                {
                    _IdBin = (int)((object[])((object[])_PData.objParameters)[1])[1];
                    _IDElem = (int)((object[])((object[])_PData.objParameters)[1])[0];
                    // Same payload layout as the insertion handler.
                    RenlaNix.CIPRemoteConstants.BinElemType _ElemType = (RenlaNix.CIPRemoteConstants.BinElemType)(byte)(int)((object[])((object[])_PData.objParameters)[1])[2];
                    if (_IdBin == m_IDGroup || BinManager.BinManager.Instance.IsTheSonOf(_IdBin, m_IDGroup))
                    {
                        if (_ElemType == RenlaNix.CIPRemoteConstants.BinElemType.BIN_ELEM_PLAYLIST && !WCanBeDisplayed(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _IDElem))
                        {
                            _ret = WElemDelete(RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST_OLD_STYLE, _IDElem, 0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EXCEPT.AddException(m_LogType, ex);
                _ret = false;
            }
            return _ret;
        }

        /// <summary>
        /// Builds the combo-box filter for the Playlist_Profile and PLAYLIST_GLOBAL_STOP columns
        /// and passes other columns to the base class. The result is added as a
        /// PLUGIN_WHERE_MEMBERS condition of the form "PlaylistItem.ID IN (subquery)" and is also
        /// stored on the column.
        /// </summary>
        public override void FilterComboSearch(Column _Column, Token _Data)
        {
            string _SQLWhere = "";
            List<string> _joinsList = new List<string>();
            try
            {
                // Clears the column's stored request first, so a selection that yields no
                // condition leaves no old request behind.
                _Column.FilterData.SQLRequest = "";
                if (_Column != null && _Data != null && _Data.Sons != null && _Data.Sons.Count > 0)
                {
                    if (_Column.ColumnName == ColumnName.Playlist_Profile)
                    {
                        _SQLWhere = "(SELECT PlaylistItem.ID FROM PlaylistItem, Playlist WHERE Playlist.ID = PlaylistItem.PlaylistID AND ";
                        bool _alwaysContainsNull = false;
                        List<string> _ids = new List<string>();
                        // Operator tokens are ignored. A null value asks for playlists without a
                        // profile, and values that do not parse as a number are dropped. For
                        // example, tokens 3 and null give "(ProfileID IS NULL OR ProfileID = 0) OR
                        // (ProfileID IN (3))" after the opening AND.
                        foreach (Token _token in _Data.Sons)
                        {
                            if (_token.Type != DetectFormatType.OPERATOR)
                            {
                                if (_token.Value == null)
                                {
                                    _alwaysContainsNull = true;
                                }
                                else
                                {
                                    long _profileId;
                                    if (long.TryParse(_token.Value.ToString(), out _profileId))
                                    {
                                        _ids.Add(_profileId.ToString());
                                    }
                                }
                            }
                        }

                        List<string> _conds = new List<string>();
                        if (_alwaysContainsNull)
                        {
                            _conds.Add("(ProfileID IS NULL OR ProfileID = 0)");
                        }
                        if (_ids.Count > 0)
                        {
                            _conds.Add(string.Format("(ProfileID IN ({0}))", string.Join(",", _ids.ToArray())));
                        }
                        // With no condition, no filter is added, since the subquery would end in a
                        // bare "AND )", which is not valid SQL.
                        if (_conds.Count > 0)
                        {
                            _SQLWhere += string.Join(" OR ", _conds.ToArray());
                            _SQLWhere += ")";
                        }
                        else
                        {
                            _SQLWhere = "";
                        }
                    }
                    else if (_Column.ColumnName == (int)RenlaNix.CIPRemoteConstants.ColumnID.PLAYLIST_GLOBAL_STOP)
                    {
                        // Collects the joins that lead from the main table to Playlist, so the
                        // subquery can test Playlist.MSListID.
                        ColumnFactory.GetJointuresColumnField(m_MainTableName, new ColumnField("", "Playlist", ""), _joinsList, false);
                        _SQLWhere = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;
                        foreach (string _join in _joinsList)
                        {
                            _SQLWhere += " " + _join;
                        }
                        _SQLWhere += " WHERE ";
                        // Each value token adds one test: "1" means MSListID IS NOT NULL, and
                        // anything else means IS NULL. Each operator token adds OR whatever its
                        // kind, so values 1 and 0 joined by an operator give both tests combined
                        // with OR.
                        foreach (Token _token in _Data.Sons)
                        {
                            if (_token.Type != DetectFormatType.OPERATOR)
                            {
                                if (_token.Value.ToString() == "1")
                                {
                                    _SQLWhere += " Playlist.MSListID IS NOT NULL";
                                }
                                else
                                {
                                    _SQLWhere += " Playlist.MSListID IS NULL";
                                }
                            }
                            else
                            {
                                _SQLWhere += " OR ";
                            }
                        }
                        _SQLWhere += ")";
                    } 
                    else
                    {
                        base.FilterComboSearch(_Column, _Data);
                    }

                    // Columns handled by the base class leave _SQLWhere empty, so this block adds
                    // nothing for them.
                    if (_SQLWhere != "")
                    {
                        m_SQLWhere.Add(enumFiltersOrigin.PLUGIN_WHERE_MEMBERS, m_MainTableName + "." + m_MainTablePKName + " IN (" + _SQLWhere + ")");
                        _Column.FilterData.SQLRequest = _SQLWhere;
                    }
                }
            }
            catch (Exception ex)
            {
                EXCEPT.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Turns a timecode token into an equality test on the first field of a PlaylistItem
        /// column, using the database form from ToDB. Any other token type or column origin returns
        /// null.
        /// </summary>
        protected override SQLTokenDetail FilterQuickTextSearchTimeCode(Token _Elem, Column _Colonne, List<string> _RequestListOr)
        {
            SQLTokenDetail _Ret = null;
            try
            {
                if (_Elem.Type == DetectFormatType.TIMECODE && _Colonne.Origin == ColumnOrigin.PLAYLIST_ITEM)
                {
                    _Ret = new SQLTokenDetail();
                    _Ret.Operator = eSQLTokenDetailOperator.EQUAL;
                    _Ret.Colonne = _Colonne.Field[0].Name;
                    _Ret.Table = _Colonne.Field[0].Table;
                    _Ret.Value = ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode)_Elem.Value).ToDB().ToString();
                    _Ret.SQL = "(" + _Colonne.Field[0].Table + "." + _Colonne.Field[0].Name + " = " + ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode)_Elem.Value).ToDB().ToString() + ")";
                }
            }
            catch (Exception ex)
            {
                EXCEPT.AddException(m_LogType, ex);
                _Ret = null;
            }
            return _Ret;
        }
        /// <summary>
        /// Builds a PlaylistItem.ID subquery that matches playlists whose keyword slots KWID1 to
        /// KWID5 contain the token. The subquery has no FROM clause, so it must be placed inside a
        /// query over PlaylistItem. Each distinct subquery is added once to _RequestListUnion, and
        /// unsupported token types return null.
        /// </summary>
        protected override SQLTokenDetail FilterQuickTextSearchKeyword(Token _Elem, Column _Colonne, List<string> _RequestListUnion, bool _Recursive)
        {
            string _SQlValue = "";
            string _Union = "";
            string _Like = "";
            SQLTokenDetail _SQLToken = null;
            try
            {
                if (_Elem.Type == DetectFormatType.TEXT)
                {
                    // Strips surrounding double and single quotes and doubles any inner
                    // apostrophes before the value goes into SQL string literals.
                    _SQlValue = Token2SQL.FilterProtectValue(_Elem.Value.ToString().Trim(new char[] { '\"', '\'' }).Replace("'", "''"));
                    if (_Elem.Prefix == StringOption.EXACT)
                    {
                        // The EXACT prefix gives a LIKE match that ends at the value, or matches
                        // anywhere within it when the suffix is also EXACT.
                        _Like = "Value LIKE '%" + _SQlValue + (_Elem.Suffix == StringOption.EXACT ? "%" : "") + "' ESCAPE '&' ";
                    }
                    else if (_Elem.Prefix == StringOption.EXACT_DOOR)
                    {
                        _Like = "Value = '" + _SQlValue + "'";
                    }
                    else if (Token2SQL.ContainsMagicChaf(_SQlValue))
                    {
                        // Values holding special characters are matched word by word with LIKE:
                        // the whole value, or the value as a word after a space. Then either a
                        // trailing prefix match (EXACT suffix) or a whole word followed by a
                        // space.
                        _Like = "Value = '" + _SQlValue + "' OR Value LIKE '% " + _SQlValue + "' ESCAPE '&' OR ";
                        if (_Elem.Suffix == StringOption.EXACT)
                        {
                            _Like += "Value LIKE '% " + _SQlValue + "%' ESCAPE '&' OR Value LIKE '" + _SQlValue + "%' ESCAPE '&' ";
                        }
                        else
                        {
                            _Like += "Value LIKE '% " + _SQlValue + " %' ESCAPE '&' OR Value LIKE '" + _SQlValue + " %' ESCAPE '&' ";
                        }
                    }
                    else
                    {
                        // Otherwise a full-text CONTAINS term is used. An EXACT suffix appends *
                        // to make it a prefix term, for example "news*".
                        if (_Elem.Suffix == StringOption.EXACT)
                        {
                            _SQlValue += '*';
                        }
                        _Like = "contains(Value, '\"" + _SQlValue + "\"')";
                    }
                    _Union = "(SELECT PlaylistItem.ID WHERE PlaylistItem.PlaylistID IN " +
                                "((SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID1 IN (SELECT ID FROM Keyword WHERE " + _Like + "))" +
                                " UNION (SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID2 IN (SELECT ID FROM Keyword WHERE " + _Like + "))" +
                                " UNION (SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID3 IN (SELECT ID FROM Keyword WHERE " + _Like + "))" +
                                " UNION (SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID4 IN (SELECT ID FROM Keyword WHERE " + _Like + "))" +
                                " UNION (SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID5 IN (SELECT ID FROM Keyword WHERE " + _Like + ")))) ";
                }
                else if (_Elem.Type == DetectFormatType.INT)
                {
                    // An integer token is compared directly with the keyword IDs stored in the
                    // five slots.
                    _Union = "(SELECT PlaylistItem.ID WHERE PlaylistItem.PlaylistID IN " +
                                "((SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID1  = " + _Elem.Value + ")" +
                                " UNION (SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID2 = " + _Elem.Value + ")" +
                                " UNION (SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID3 = " + _Elem.Value + ")" +
                                " UNION (SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID4 = " + _Elem.Value + ")" +
                                " UNION (SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID5 = " + _Elem.Value + "))) ";
                }
                else if (_Elem.Type == DetectFormatType.KEYWORD)
                {
                    string _KeywordRequest = "";
                    if (_Recursive)
                    {
                        // Recursive mode takes every keyword in the same tree whose Left/Right
                        // range lies within the chosen element's range, so descendants of that
                        // element match too.
                        _KeywordRequest = "(SELECT KWID FROM KeywordTreeElem WHERE [Left] >= (SELECT [Left] FROM KeywordTreeElem WHERE ID = " + _Elem.Value + ") AND [Right] <= (SELECT [Right] FROM KeywordTreeElem WHERE ID = " + _Elem.Value + ") AND KeywordTreeID = (SELECT KeywordTreeID FROM KeywordTreeElem WHERE ID = " + _Elem.Value + "))";
                        _Union = "(SELECT PlaylistItem.ID WHERE PlaylistItem.PlaylistID IN " +
                            "((SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID1 IN " + _KeywordRequest + ")" +
                            " UNION (SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID2 IN " + _KeywordRequest + ")" +
                            " UNION (SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID3 IN " + _KeywordRequest + ")" +
                            " UNION (SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID4 IN " + _KeywordRequest + ")" +
                            " UNION (SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID5 IN " + _KeywordRequest + "))) ";
                    }
                    else
                    {
                        // Non-recursive mode matches only the keyword of the chosen tree element.
                        _KeywordRequest = "(SELECT KWID FROM KeywordTreeElem WHERE ID = " + _Elem.Value + ")";
                        _Union = "(SELECT PlaylistItem.ID WHERE PlaylistItem.PlaylistID IN " +
                            "((SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID1  = " + _KeywordRequest + ")" +
                            " UNION (SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID2 = " + _KeywordRequest + ")" +
                            " UNION (SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID3 = " + _KeywordRequest + ")" +
                            " UNION (SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID4 = " + _KeywordRequest + ")" +
                            " UNION (SELECT Playlist.ID FROM Playlist WHERE Playlist.KWID5 = " + _KeywordRequest + "))) ";
                    }
                }
                if (_Union != "")
                {
                    _SQLToken = new SQLTokenDetail();
                    _SQLToken.Operator = eSQLTokenDetailOperator.EQUAL;
                    _SQLToken.SQL = _Union;
                    if (_RequestListUnion != null && !_RequestListUnion.Contains(_Union))
                    {
                        _RequestListUnion.Add(_Union);
                    }
                }
            }
            catch (Exception ex)
            {
                EXCEPT.AddException(m_LogType, ex);
                _SQLToken = null;
            }
            return _SQLToken;
        }
    }
}
