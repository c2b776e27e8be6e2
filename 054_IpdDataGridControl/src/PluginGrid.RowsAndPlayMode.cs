/*
 * Handles row-level interaction for the grid plugins: it turns the cursor row into a loaded
 * database object, reacts to single and double clicks according to the current play mode, expands
 * and collapses tree rows, updates the selection on mouse-up and opens the context menu that fits
 * the selected type. The methods share m_PrincipalIndex, the flat list of displayed rows in order,
 * where each row has a Level, a Type, an ID and keys into m_Datas (row data and flags such as
 * Offline or Train) and m_Status (expanded and selected state). Click handlers send the row's type
 * and ID to the view's player controller to load a clip, set autochain entries or preload a
 * playlist. Whenever the index grows or shrinks, the grid's NbHeaderVisible and RowCount are reset
 * from it before RefreshDataTable redraws. Right-click handling first checks online and train
 * state in the database, then shows the menu on the UI thread, reposting itself with BeginInvoke
 * when needed.
 */
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using General = TorvoLinReturnCode.General;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using TorvoLinReturnCode;
using RenlaNix;
using CIpRemoteDb;
using ErrorManager;
using IpdContextMenu;
using LorviDor;
using LanlaVo;
using IpdDataObject;
using IpdInterfaces;
using CLog = Log.CLog;
using MetadataII;
using MonitoringManager;
using PlayerControler;
using PlaylistControler;
using TimeLineObjects;
using UserManager;
using LoggingManager;
using CpdgParams = RenlaNix.CIPRemoteConstants.CPdgParams;

namespace IpdDataGridControl
{
    /// <summary>
    /// Base of all plugins. This base contain all common functions of the pluggins.
    /// </summary>
    public abstract partial class PluginGrid : DataManagementBase, IKeywordListener, IDragDropProvider
    {
        #region Public

        /// <summary>
        /// Called to get current cursor object, we need to give the type and id of the object and all the plugin or IpGrid ever give ID Restriction information.
        /// </summary>
        /// <returns>Current cursor object</returns>
        public DataObjectBase GetCursorObject()
        {
            // Builds an empty object of the class that matches the cursor row's type, sets its ID
            // and loads it from the database. The result is null when there is no cursor, the type
            // is not listed below, loading fails or an exception is raised.
            int elemID = -1;
            CIPRemoteConstants.GridElementType elemType = CIPRemoteConstants.GridElementType.Unknown;
            DataObjectBase elemObj = null;
            try
            {
                elemID = GetCursorIDElem();
                elemType = GetCursorTypeElem();
                // An ID of -1 or an Unknown type means there is no usable cursor row, so null is
                // returned without touching the database.
                if (elemID != -1 && elemType != CIPRemoteConstants.GridElementType.Unknown)
                {
                    // Types without a case here, such as Timeline or MediaItem, leave elemObj
                    // null. A Playlist row is mapped to a PlaylistItem.
                    switch (elemType)
                    {
                        case CIPRemoteConstants.GridElementType.Asset:
                            elemObj = new Asset();
                            ((Asset)elemObj).ID.Value = elemID;
                            break;
                        case CIPRemoteConstants.GridElementType.AssetItem:
                            elemObj = new AssetItem();
                            ((AssetItem)elemObj).ID.Value = elemID;
                            break;
                        case CIPRemoteConstants.GridElementType.Bin:
                            elemObj = new Bin();
                            ((Bin)elemObj).ID.Value = elemID;
                            break;
                        case CIPRemoteConstants.GridElementType.Log:
                            elemObj = new IpdDataObject.Log();
                            ((IpdDataObject.Log)elemObj).ID.Value = elemID;
                            break;
                        case CIPRemoteConstants.GridElementType.Logsheet:
                            elemObj = new Logsheet();
                            ((Logsheet)elemObj).ID.Value = elemID;
                            break;
                        case CIPRemoteConstants.GridElementType.Playlist:
                            elemObj = new PlaylistItem();
                            ((PlaylistItem)elemObj).ID.Value = elemID;
                            break;
                    }
                    // If LoadFromDB(false) reports failure, the object is dropped, so callers get
                    // null rather than an object that holds only its ID.
                    if (elemObj != null && !elemObj.LoadFromDB(false))
                    {
                        elemObj = null;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception is logged and turns the result into null.
                CLog.Log.AddException(m_LogType, exc);
                elemObj = null;
            }
            return elemObj;
        }

        #endregion Public

        #region Fcts

        /// <summary>
        /// Rows are stored flat in display order, and children follow their parent with a higher
        /// Level. The parent of the cursor row is therefore the nearest earlier row with a smaller
        /// Level. The result is null when there is no cursor, when the cursor row is at Level 0, or
        /// on error.
        /// </summary>
        protected ManagedDataIndexGridElement GetParentCursorElem()
        {
            int cursorInd = -1;
            int elemInd   = -1;
            ManagedDataIndexGridElement pElem = null;
            try
            {
                cursorInd = GetCursor();
                if (cursorInd != -1 && ((ManagedDataIndexGridElement)m_PrincipalIndex[cursorInd]).Level > 0)
                {
                    elemInd = cursorInd;
                    // Walks upward past every row at the cursor's level or deeper. Example: levels
                    // [0,1,2,1] with the cursor at index 3 (Level 1): index 2 (Level 2) and index
                    // 1 (Level 1) are skipped, and the walk stops at index 0 (Level 0), which is
                    // the parent.
                    while ((((ManagedDataIndexGridElement)m_PrincipalIndex[elemInd]).Level >= ((ManagedDataIndexGridElement)m_PrincipalIndex[cursorInd]).Level) && elemInd >= 0)
                    { elemInd--; }
                    pElem = (ManagedDataIndexGridElement)(m_PrincipalIndex[elemInd]);
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
            return pElem;
        }

        /// <summary>
        /// Called when clicking on a row.
        /// </summary>
        /// <param name="_RowID"></param>
        /// <param name="_Keys"></param>
        protected virtual void PlayModeClick(int _RowID, Keys _Keys)
        {
            // Single-click handler. It does nothing unless _RowID is inside the index. The result
            // of the click depends on the row type and on m_PlayMode.
            int id = -1;
            ManagedDataIndexGridElement elem = null;
            CIPRemoteConstants.GridElementType t = CIPRemoteConstants.GridElementType.Unknown;
                        
            try
            {
                if (_RowID >= 0 && _RowID < m_PrincipalIndex.Count)
                {
                    id = m_PrincipalIndex[_RowID].ID;
                    elem = (ManagedDataIndexGridElement)(m_PrincipalIndex[_RowID]);
                    t = elem.Type;

                    // The clip handling below is skipped for rows flagged Offline in their row
                    // data. The playlist branch further down is not covered by this check.
                    if (!((GridManagedData)m_Datas[elem.HashKeyData]).GetStatus(RowType.Offline))
                    {

                        // Only clip rows, Asset or AssetItem, drive the player on a single click.
                        if (t == CIPRemoteConstants.GridElementType.AssetItem || t == CIPRemoteConstants.GridElementType.Asset)
                        {
                            switch (m_PlayMode)
                            {
                                case PlayMode.Browse:
                                    // In Browse and in Play, only a click with no modifier keys
                                    // loads the clip. The two calls differ only in the third
                                    // argument: false in Browse, true in Play.
                                    if (_Keys == Keys.None)
                                        LoadClipOrTrain(t, id, false, false);

                                    break;
                                case PlayMode.Play:
                                    if (_Keys == Keys.None)
                                        LoadClipOrTrain(t, id, true, false);
                                    break;
                                #region /* AUTOCHAIN MODE */
                                case PlayMode.Autochain:
                                    /* AUTOCHAIN */
                                    if (m_View.PlayerControler != null)
                                    {
                                        // rajouter pour gerer les asset et non pas que les asset_item
                                        AssetItem clip = new AssetItem();

                                        // For an Asset row, the controller resolves the asset into
                                        // an AssetItem ID, so the train check below works on a
                                        // clip in both cases.
                                        if (t == CIPRemoteConstants.GridElementType.Asset)
                                            clip.ID.Value = m_View.PlayerControler.GetAssetItemID(id); //selection du premier asset id => recup du premier assetItem
                                        else
                                            clip.ID.Value = id;

                                        // isTrain is true only when the clip loads and is flagged
                                        // as a train. Train clips are never set as the current or
                                        // next autochain entry here.
                                        bool isTrain = (clip.LoadFromDB(false) == true && clip.IsTrain == true);

                                        // Ctrl without Shift queues the row as the next autochain
                                        // entry. Shift without Ctrl clears the queued next entry.
                                        // Any other combination, including no keys or both keys,
                                        // makes the row the current entry.
                                        if ((_Keys & Keys.Control) == Keys.Control && (_Keys & Keys.Shift) != Keys.Shift)
                                        {
                                            if (!isTrain)
                                            {
                                                m_View.PlayerControler.SetNextAutochain(t, id);
                                            }
                                        }

                                        else if ((_Keys & Keys.Control) != Keys.Control && (_Keys & Keys.Shift) == Keys.Shift)
                                        {
                                            m_View.PlayerControler.ClearNextAutochain();
                                        }

                                        else
                                        {
                                            if (!isTrain)
                                            {
                                                // The third argument of SetCurrentAutochain follows
                                                // the player speed: false when SpeedN is 0, true for
                                                // any other speed.
                                                if (m_View.PlayerControler.InfoPlayer.SpeedN == 0)
                                                {
                                                    m_View.PlayerControler.SetCurrentAutochain(t, id, false);
                                                }
                                                else
                                                {
                                                    m_View.PlayerControler.SetCurrentAutochain(t, id, true);
                                                }

                                                // After the current entry is set, the next one is
                                                // taken from GetNextID. That value is the next
                                                // online, non-train top-level row, or -1 when there
                                                // is none, and it is passed on unchanged.
                                                m_View.PlayerControler.SetNextAutochain(t, GetNextID());
                                            }
                                        }
                                    }
                                    break;
                                #endregion /* AUTOCHAIN MODE */
                                default: break;
                            }

                        }

                    }
                    // Playlist rows are preloaded on a single click only in Browse mode, and only
                    // when the controller accepts that playlist.
                    if (t == CIPRemoteConstants.GridElementType.Playlist)
                    {
                        if (m_PlayMode == PlayMode.Browse && m_View.PlayerControler.CanILoadThePlayList(id))
                        {
                            PlaylistElemManager.PlaylistElemMgr.PreloadPlaylistOnThisPlayer(m_View.PlayerControler, id);
                        }
                    }
                }                 
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Called on double click event.
        /// </summary>
        /// <param name="_RowID"></param>
        /// <param name="_Keys"></param>
        protected virtual void PlayModeDoubleClick(int _RowID, Keys _Keys)
        {
            // Double-click handler. It dispatches on row type: clip rows load or set autochain,
            // Log rows open the log viewer and Playlist rows are preloaded. Offline rows are
            // ignored.
            int id = -1;
            ManagedDataIndexGridElement elem = null;
            CIPRemoteConstants.GridElementType t = CIPRemoteConstants.GridElementType.Unknown;

            try
            {
                if (_RowID < m_PrincipalIndex.Count)
                {
                    id = m_PrincipalIndex[_RowID].ID;
                    elem = (ManagedDataIndexGridElement)(m_PrincipalIndex[_RowID]);
                    t = elem.Type;

                    if (!((GridManagedData)m_Datas[elem.HashKeyData]).GetStatus(RowType.Offline))
                    {
                        // For the DanMux client database type, the player's audio configuration is
                        // set and AutoCheckTimelineLock is switched off before the row is handled.
                        if (m_View.ClientDBType == ClientDBType.DanMux)
                        {
                            TimeLineUtil.SetAudioConfig
                                                    (m_View.PlayerControler.PlayerSerialNumber,
                                                     (int)m_View.PlayerControler.PlayerIndex,
                                                     null,
                                                     true);
                            if (m_View.PlayerControler.AutoCheckTimelineLock)
                                m_View.PlayerControler.AutoCheckTimelineLock = false;
                        }


                        if (t == CIPRemoteConstants.GridElementType.AssetItem || t == CIPRemoteConstants.GridElementType.Asset)
                        {
                            switch (m_PlayMode)
                            {
                                // Compared with a single click, the third argument is swapped:
                                // true in Browse and false in Play. The fourth argument is true in
                                // both cases. Any other mode loads with both set to false.
                                case PlayMode.Browse:
                                    LoadClipOrTrain(t, id, true, true);
                                    break;
                                case PlayMode.Play:
                                    LoadClipOrTrain(t, id, false, true);
                                    break;
                                #region /* AUTOCHAIN MODE */
                                // In Autochain mode, a double click makes the row the current
                                // entry with false as the third argument, whatever the speed.
                                // Unlike a single click, it does not change the queued next entry.
                                case PlayMode.Autochain:
                                    /* AUTOCHAIN 
                                     * lorsque on double-click autochain mode ,ie on change le player_next_media pour mettre celui sous la ligne à cliquer*/
                                    if (m_View.PlayerControler != null)
                                        m_View.PlayerControler.SetCurrentAutochain(t, id, false);
                                    break;
                                #endregion /* AUTOCHAIN MODE */
                                default:
                                    LoadClipOrTrain(t, id, false, false);
                                    break;
                            }

                        }
                        else if (t == CIPRemoteConstants.GridElementType.Log)
                        {
                            // Log rows are opened through the logging manager for this view's
                            // player, which is cast to CPlayerControler.
                            LoggingManager.LoggingManager.Instance.DoViewLog(id, (CPlayerControler)m_View.PlayerControler);
                        }
                        else if (t == CIPRemoteConstants.GridElementType.Playlist)
                        {
                            // On a double click, playlists are preloaded in any play mode, unlike
                            // a single click, which needs Browse.
                            if (m_View.PlayerControler.CanILoadThePlayList(id))
                            {
                                PlaylistElemManager.PlaylistElemMgr.PreloadPlaylistOnThisPlayer(m_View.PlayerControler, id);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Opens the given log in the viewer only when this plugin is the Log plugin. Other plugins
        /// ignore the call.
        /// </summary>
        internal virtual void PreloadCurrentSelectedLog(int id)
        {
            try
            {
                if (m_CurrentPlugin == CIPRemoteConstants.PluginGridType.Log)
                {
                    LoggingManager.LoggingManager.Instance.DoViewLog(id, (CPlayerControler)m_View.PlayerControler);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Finds the ID of the row that follows the player's current asset or clip, for use as the
        /// next autochain entry. The result is -1 for other plugins, when the player has no current
        /// asset, or when no suitable row follows.
        /// </summary>
        protected virtual int GetNextID()
        {
            int nextID = -1;
            int cursorInd = -1;
            bool isNextFound = false;
            try
            {
                if ((this is PluginAsset)||(this is PluginAssetItem))
                {
                    if (m_View.PlayerControler.CurrentAsset != null)
                    {
                        lock (m_LockObjectList)
                        {
                            // An asset plugin searches for the current Asset, and the other plugin
                            // searches for the current AssetItem. If Find returns -1, the
                            // increment below starts the scan from row 0.
                            if (this is PluginAsset)
                                cursorInd = m_PrincipalIndex.Find(CIPRemoteConstants.GridElementType.Asset, 0, m_View.PlayerControler.CurrentAsset.ID.Value);
                            else
                                cursorInd = m_PrincipalIndex.Find(CIPRemoteConstants.GridElementType.AssetItem, 0, m_View.PlayerControler.CurrentAssetItem.ID.Value);

                            cursorInd++;
                            while (cursorInd < m_PrincipalIndex.Count && !isNextFound)
                            {
                                ManagedDataIndexGridElement elem = (ManagedDataIndexGridElement)(m_PrincipalIndex[cursorInd]);
                                // A row counts as unusable when its data is flagged Train or
                                // Offline. A row with no entry in m_Datas is treated as usable.
                                bool isOffline = m_Datas.ContainsKey(elem.HashKeyData) && (((GridManagedData)m_Datas[elem.HashKeyData]).GetStatus(RowType.Train) || ((GridManagedData)m_Datas[elem.HashKeyData]).GetStatus(RowType.Offline));
                                // Only Level 0 rows qualify, so the children of expanded rows are
                                // passed over. Example: rows [current A (L0), A's child (L1), B
                                // (L0, offline), C (L0)] give C's ID.
                                if (elem.Level == 0 && !isOffline)
                                {
                                    nextID = m_PrincipalIndex[cursorInd].ID;
                                    isNextFound = true;
                                }
                                else
                                {
                                    cursorInd++;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return nextID;
        }

        /// <summary>
        /// Set Isinsert status in clips.
        /// </summary>
        /// <param name="_Clip">Target AssetItem</param>
        /// <param name="_Type">Status type</param>
        /// <param name="_Status">Status value</param>
        protected virtual void SetStatus(AssetItem _Clip, RowType _Type, bool _Status)
        {
            // Writes the flag to the row data of the clip's AssetItem and to the row data of its
            // parent Asset, if either is in m_Datas. A value is written only when it differs.
            // IPLogger instances are left untouched.
            string hashKey = "";
            try
            {
                if (_Clip != null && !(m_View.InstanceType == InstanceGridType.IPLogger))
                {
                    lock (m_LockObjectList)
                    {
                        // The key is built from the element type and ID. An AssetItem that is not
                        // displayed has no entry and is skipped.
                        hashKey = GridManagedData.GetHashKeyStatic(CIPRemoteConstants.GridElementType.AssetItem, _Clip.ID.Value);

                        if (m_Datas.ContainsKey(hashKey) && ((GridManagedData)(m_Datas[hashKey])).GetStatus(_Type) != _Status)
                        {
                            ((GridManagedData)(m_Datas[hashKey])).SetStatus(_Type, _Status);
                        }

                        // The parent Asset row is keyed by the clip's AssetID, so flagging one
                        // clip also flags the row of its whole asset.
                        hashKey = GridManagedData.GetHashKeyStatic(CIPRemoteConstants.GridElementType.Asset, _Clip.AssetID.Value);

                        if (m_Datas.ContainsKey(hashKey) && ((GridManagedData)(m_Datas[hashKey])).GetStatus(_Type) != _Status)
                        {
                            ((GridManagedData)(m_Datas[hashKey])).SetStatus(_Type, _Status);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Refresh the data table when the grid needs values.
        /// </summary>
        /// <param name="firstRowDisplayed">The id of the row displayed on top.</param>
        /// <param name="nbRowDisplayed">Number of actual row displayed on screen.</param>
        internal virtual void TableValueNeeded(int firstRowDisplayed, int nbRowDisplayed)
        {
            // Both parameters are ignored, and the whole table is refreshed.
            try
            {
                RefreshDataTable();
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// When the status is expanded show all the sons.
        /// </summary>
        /// <param name="_RowID">The id of the clicked row.</param>
        internal virtual void RowExpended(int _RowID)
        {
            // Expands the row's children into the index once, keeps the cursor on the same
            // element, and scrolls so the new children are in view. A row that is already expanded
            // is only selected.
            try
            {
                if (_RowID < m_PrincipalIndex.Count)
                {
                    lock (m_LockObjectList)
                    {
                        ManagedDataIndexGridElement elem = (ManagedDataIndexGridElement)(m_PrincipalIndex[_RowID]);
                        ManagedDataStatusElement status = (ManagedDataStatusElement)(m_Status[elem.HashKeyStatus]);
                        GridManagedData data = (GridManagedData)m_Datas.Get(elem.HashKeyData);

						// The clicked row is selected before the expanded check, so it is selected
						// even when nothing is expanded.
						SetElemSelected(_RowID);
                            if (!status.IsExpended)
                            {
                                // IndexSonRecursiv grows m_PrincipalIndex with the row's children
                                // at Level + 1, using the data class registered for this row's
                                // level and type.
                                IndexSonRecursiv(elem.Level + 1, m_DataClass.Get(elem.Level, elem.Type), elem, _RowID);
                                // A cursor below the expanded row is shifted by the number of rows
                                // added. That number is the new index Count minus the grid's old
                                // RowCount, so this step must run before RowCount is updated.
                                // Example: RowCount 10 and 3 children added give Count 13, so
                                // cursor 7 becomes 10.
                                if (GetCursor() > _RowID)
                                {
                                    SetCursor(GetCursor() + m_PrincipalIndex.Count - m_View.IpdGrid.RowCount, false);
                                }
                                m_View.IpdGrid.NbHeaderVisible = GetNbHeaderExtended();
                                m_View.IpdGrid.RowCount = m_PrincipalIndex.Count;
                                
                                //il faut trouver le premier element visible de la liste pour calculer le nombre d'header visible
                                //avant la ligne a déplier pour les décaler du bon nombre de ligne à l'affichage
                                int count = CountChilds(_RowID, true);
                                int NbHeaders = NbHeadersOnScreenBeforeRow(_RowID);
                                // Scrolls down when the last child, plus any header lines shown
                                // above, falls below the screen. Example: row 20, 4 children, 1
                                // header, first row 10 and 15 displayed: 25 > 24, so the first row
                                // becomes 20+4+1-15+1 = 11.
                                if (_RowID + count + NbHeaders > m_View.IpdGrid.FirstRowDisplayed + m_View.IpdGrid.NbRowDisplayed - 1)
                                {
                                    m_View.IpdGrid.FirstRowDisplayed = _RowID + count + NbHeaders - m_View.IpdGrid.NbRowDisplayed + 1;
                                }

                                RefreshDataTable();
                            }
					}
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// A procedure that return the number of header visible on the screen at the end of his the call.
        /// </summary>
        /// <param name="_RowID">Index of the row that we need to count the header before it.</param>
        /// <returns>Return the number of header visible on screen before this row.</returns>
        private int NbHeadersOnScreenBeforeRow(int _RowID)
        {
            // Counts the expanded rows from just above the first displayed row up to, but not
            // including, _RowID. Each expanded row is counted as one header line. The result is 0
            // when there is no view or grid, and on any error.
            int NbHeadersBeforeTheRow = 0;
            try
            {
                if (m_View == null || m_View.IpdGrid == null)
                {
                    return 0;
                }
                // The scan starts one row above FirstRowDisplayed, but never below row 0.
                int firstRowID = Math.Max(m_View.IpdGrid.FirstRowDisplayed - 1, 0);
                for (int i = firstRowID; i < _RowID; i++)
                {
                    if (((ManagedDataStatusElement)m_Status[((ManagedDataIndexGridElement)m_PrincipalIndex[i]).HashKeyStatus]).IsExpended)
                    {
                        NbHeadersBeforeTheRow++;
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
                return 0;
            }
            return NbHeadersBeforeTheRow;
        }

        /// <summary>
        /// When the status is UnExpanded to hide the sons.
        /// </summary>
        /// <param name="_RowID">The id of the clicked row</param>
        internal virtual void RowUnExpended(int _RowID)
        {
            // Collapses the row only when it is expanded. RowUnExpendedRecursiv shrinks the index,
            // after which the header count and RowCount are reset from it and the table is
            // redrawn. The row is selected in both cases.
            try
            {
                ManagedDataIndexGridElement elem = (ManagedDataIndexGridElement)(m_PrincipalIndex[_RowID]);
                ManagedDataStatusElement status = m_Status.Get(elem.HashKeyStatus);
        
                SetElemSelected(_RowID);

                if (status.IsExpended)
                {
                    RowUnExpendedRecursiv(_RowID);
                    m_View.IpdGrid.NbHeaderVisible = GetNbHeaderExtended();
                    m_View.IpdGrid.RowCount = m_PrincipalIndex.Count;
                    RefreshDataTable();
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// When clicking with the mouse.
        /// </summary>
        /// <param name="_RowID"></param>
        /// <param name="_Keys"></param>
        internal virtual void RowMouseUp(int _RowID, Keys _Keys,MouseEventArgs e)
        {
            // Mouse-up handler. It updates the selection for a row inside the index, refreshes the
            // table and sends events. On a right click it also opens the context menu for the
            // selection.
            ManagedDataStatusElement status = null;
            try
            {

                if (_RowID >= 0 && _RowID < m_PrincipalIndex.Count)
                {
                    // In Autochain mode the selection is not changed by mouse-up, but the table is
                    // still refreshed and events are sent.
                    if(m_PlayMode != PlayMode.Autochain)
                    {

                        ManagedDataIndexGridElement elem = (ManagedDataIndexGridElement)(m_PrincipalIndex[_RowID]);

                        int cursorInd = GetCursor();

                        ManagedDataIndexGridElement cursor = null;
                        if (cursorInd != -1)
                        {
                            cursor = (ManagedDataIndexGridElement)(m_PrincipalIndex[cursorInd]);
                        }
                        // The selection is updated unless this is a right click on a row whose
                        // status is already selected. This lets a right click inside a
                        // multi-selection keep the whole selection for the menu.
                        if (e.Button != MouseButtons.Right || !m_Selected.Contains(m_Status.Get(((ManagedDataIndexGridElement)(m_PrincipalIndex[_RowID])).HashKeyStatus)))
                        {
                            m_View.IpdGrid.NbHeaderVisible = GetNbHeaderExtended();

                            // permet au datagrid de connaitre exactement le nombre de ligne occupé par les status
                            m_View.IpdGrid.RowCount = m_PrincipalIndex.Count;

                            // Ctrl-click while m_IsAlreadySelected is set toggles the row in the
                            // multi-selection and moves the cursor to it. A row is added only when
                            // the selection is empty or the row has the same type as the first
                            // selected element.
                            if (_Keys == Keys.Control && m_IsAlreadySelected)
                            {
                                
                                m_elemSelectedID = _RowID;
                                status = m_Status.Get(elem.HashKeyStatus);
                                
                                if (status.IsSelected)
                                {
                                    status.IsSelected = false;
                                    m_Selected.Remove(status);
                                    
                                }
                                else if (m_Selected.Count == 0 || m_Selected[0].Type == status.Type)
                                {
                                    status.IsSelected = true;
                                    m_Selected.Add(status);
                                }
                                SetCursor(_RowID, true);
                            }
                            // A click with neither Ctrl alone nor Shift alone resets the selection
                            // to this row. Ctrl-click while m_IsAlreadySelected is false changes
                            // nothing here.
                            if (_Keys != Keys.Control && _Keys != Keys.Shift)
                            {
                                SetElemSelected(_RowID);
                            }
                        }
                    }
                    RefreshDataTable();
                    SendEvents(true, true);
                }

                // On a right click, the IDs of all selected elements are collected. The menu opens
                // only when the clicked row's ID is among them and the selection check reports at
                // least one online element.
                if (e.Button == MouseButtons.Right)
                {
                    ManagedDataIndexGridElement elem = (ManagedDataIndexGridElement)m_PrincipalIndex[_RowID];
                    List<int> id = new List<int>();
                    foreach (ManagedDataStatusElement item in m_Selected)
                    {
                        id.Add(item.ID);
                    }
                    if (id.Contains(elem.ID) && IsSelectionNotContainsOffline(id))
                    {
                        // The mouse arguments are kept because the menu is shown at their location
                        // later, possibly after a BeginInvoke.
                        m_eLocation = e;
                        RowMouseUpContextualMenu(id);
                    }
                }
                // The drag-tracking flags are cleared at the end of each mouse-up, whatever branch
                // was taken.
                m_IsMouseMove = false;
                m_IsMouseDown = false;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Return the IDs of the selected elements that hold clips which are not trains.
        /// </summary>
        protected List<int> GetSelectedClipsWithoutTrain()
        {
              // Sends one query with an IN list of every selected ID. For an Asset selection it
              // keeps assets that have at least one non-train item; otherwise it keeps AssetItems
              // that are not trains. The rows found are then matched against m_Selected, so the
              // result follows the selection's order.
              List<int> clipWithoutTrainSelected = new List<int>();
              List<int> correlationList = new List<int>();
              CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
              SqlDataReader dtReader = null;
              string query = string.Empty;
              try
              {

                  ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("SelectedClips", m_LogType);
                  if (m_SelectedType == CIPRemoteConstants.GridElementType.Asset)
                  {
                      query = "select Asset.ID from Asset where Asset.ID in (";
                      foreach (ManagedDataStatusElement tempSelected in m_Selected)
                      {
                          query += tempSelected.ID + ", ";
                      }
                      // Removes the trailing ", " left by the loop. Example: IDs 5 and 8 give "in
                      // (5, 8" before the closing part is appended.
                      query = query.Substring(0, query.Length - 2);
                      query += ") and exists (select 1 from AssetItem where AssetItem.AssetID = Asset.ID and AssetItem.IsTrain = 'false')";
                  }
                  else
                  {
                      query = "select AssetItem.Id from AssetItem where AssetItem.Id in(";
                      foreach (ManagedDataStatusElement tempSelected in m_Selected)
                      {
                          query += tempSelected.ID + ", ";
                      }
                      query = query.Substring(0, query.Length - 2);
                      query += ") and AssetItem.IsTrain = 'false'";
                  }
                  // Rows are read only when the call returns OK and a reader exists. Otherwise the
                  // list stays empty, and so does the result.
                  if (ipRemoteDb.Select(ref dtReader, query) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK && dtReader != null)
                  {

                      while (dtReader.Read())
                      {
                          clipWithoutTrainSelected.Add(dtReader.GetInt32(0));
                      }
                  }
                  // The database result is used only as a filter. A selected ID that appears twice
                  // in m_Selected appears twice in the result.
                  foreach (ManagedDataStatusElement tempSelected in m_Selected)
                  {
                      if (clipWithoutTrainSelected.Contains(tempSelected.ID))
                      {
                          correlationList.Add(tempSelected.ID);
                      }
                  }

              }
              catch (Exception exc)
              {
                  CLog.Log.AddException(m_LogType, exc);
              }
              finally
              {
                  // The reader is closed before the database object is destroyed. Errors during
                  // cleanup are logged here, so they do not leave the method.
                  try
                  {
                      if (dtReader != null)
                      {
                          dtReader.Close();
                          dtReader = null;
                      }
                      if (ipRemoteDb != null)
                      {
                          ipRemoteDb.Destroy();
                          ipRemoteDb = null;
                      }
                  }
                  catch (Exception exc)
                  {
                      CLog.Log.AddException(m_LogType, exc);
                  }
              }
              return correlationList;
        }


        /// <summary>
        /// Check that the selection holds at least one online element.
        /// </summary>
        /// <param name="_listID">IDs of the selected elements.</param>
        /// <returns>True when an online element is found or the type is not checked.</returns>
        private bool IsSelectionNotContainsOffline(List<int> _listID)
        {
            // Returns true when at least one listed element is online. For Asset and AssetItem,
            // the element must also pass the user manager's AssetItemClause. A null or empty list
            // gives false. Types other than the three below give true without any query.
            bool blnRetVal = false;
            bool blnTreat = true;
            string strSQLQuery = string.Empty;
            CIpRemoteDb.CIpRemoteDb objIpRemoteDb = null;
            SqlDataReader drSqlDataReader = null;

            try
            {
                if (_listID != null && _listID.Count > 0)
                {
                    switch (m_SelectedType)
                    {
                        case CIPRemoteConstants.GridElementType.Asset:
                            // The outer SELECT TOP 1 1 is not tied to the subquery. It returns a
                            // single 1 when the EXISTS subquery matches anything and the outer
                            // table has a row. For assets, the subquery looks at items whose
                            // AssetID is in the list.
                            strSQLQuery = "SELECT TOP 1 1 FROM Asset WHERE Exists " +
                                            "(SELECT 1 FROM AssetItem WHERE " + UserManager.CUserManager.UserManager.AssetItemClause + 
                                            " AND AssetItem.Online = " + (byte)1 + " AND AssetItem.AssetID IN (";
                            break;
                        case CIPRemoteConstants.GridElementType.AssetItem:
                            strSQLQuery = "SELECT TOP 1 1 FROM AssetItem WHERE Exists " +
                                                "(SELECT 1 FROM AssetItem WHERE " + UserManager.CUserManager.UserManager.AssetItemClause + 
                                                " AND AssetItem.Online = " + (byte)1 + " AND AssetItem.ID IN (";
                            break;
                        case CIPRemoteConstants.GridElementType.MediaItem:
                            strSQLQuery = "SELECT TOP 1 1 FROM MediaItem WHERE Exists " +
                                                "(SELECT 1 FROM MediaItem WHERE MediaItem.Online = " + (byte)1 + " AND MediaItem.ID IN (";
                            break;
                        default:
                            blnTreat = false;
                            blnRetVal = true;
                            break;
                    }
                    if (blnTreat)
                    {
                        for (int i = 0; i < _listID.Count; i++)
                        {
                            strSQLQuery += _listID[i] + ",";
                        }
                        // The trailing comma is trimmed, and "))" closes both the IN list and the
                        // EXISTS. Example: IDs [3,9] end as "IN (3,9))".
                        strSQLQuery = strSQLQuery.TrimEnd(',') + ("))");
                        objIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetSelectedClipsWithoutTrain", m_LogType);
                        // A non-OK return code, an empty reader or a NULL value leaves the result
                        // false.
                        if (objIpRemoteDb.Select(ref drSqlDataReader, strSQLQuery) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK
                            && drSqlDataReader.Read() && !drSqlDataReader.IsDBNull(0)
                            && drSqlDataReader.GetInt32(0) == 1)
                        {
                            blnRetVal = true;
                        }
                     }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (drSqlDataReader != null)
                    {
                        drSqlDataReader.Close();
                        drSqlDataReader = null;
                    }

                    if (objIpRemoteDb != null)
                    {
                        objIpRemoteDb.Destroy();
                        objIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return blnRetVal;
        }

        /// <summary>
        /// Shows the context menu that matches the type of the first selected element. When called
        /// off the UI thread, it reposts itself on m_View with BeginInvoke and returns, and the
        /// menu is shown on that later call.
        /// </summary>
        internal virtual void RowMouseUpContextualMenu(List<int> _listID)
        {
            bool onlyTrains = true;
            try
            {
                if (!StaticMatrixFunction.FormMatrix.InvokeRequired)
                {
                    List<int> correlationList = new List<int>();
                    // For clip selections, the ID list given to the menu is narrowed to entries
                    // that hold non-train clips. Other types pass the IDs unchanged.
                    if (m_SelectedType == CIPRemoteConstants.GridElementType.AssetItem || m_SelectedType == CIPRemoteConstants.GridElementType.Asset)
                    {
                         correlationList = GetSelectedClipsWithoutTrain();
                         if (correlationList.Count > 0)
                         {
                             onlyTrains = false;
                         }
                    }
                    else
                    {
                        correlationList = _listID;
                    }

                    // m_Selected must not be empty here. RowMouseUp calls this only when the
                    // clicked ID is among the selected IDs.
                    switch (m_Selected[0].Type)
                    {
                        case CIPRemoteConstants.GridElementType.Log:
                            m_View.m_ContextMenuLogs.ListID = correlationList;
                            // DeactivatePM is cleared when two or more elements are selected, and
                            // set for a single one.
                            if (_listID.Count >= 2)
                            {
                                m_View.m_ContextMenuLogs.DeactivatePM = false;
                            }
                            else
                            {
                                m_View.m_ContextMenuLogs.DeactivatePM = true;
                            }
                            m_View.m_ContextMenuLogs.Show(m_View.IpdGrid, m_eLocation.Location);
                            break;
                        case CIPRemoteConstants.GridElementType.Asset:
                        case CIPRemoteConstants.GridElementType.AssetItem:
                            m_View.m_ContextMenuAssets.CurrentSelectedNode = m_View.CurrentDBTreeNode;
                            m_View.m_ContextMenuAssets.IDGroup = m_IDGroup;
                            m_View.m_ContextMenuAssets.Plugin = CIPRemoteConstants.PluginGridType.Asset; // patch temporaire, normalement il faut utiliser IsBinPluginGrid, mais l'accès aux opérations de type 'deleteItem' ou 'bin' est réalisé a l'aide d'un tableau défini des le départ
                            m_View.m_ContextMenuAssets.IsBin = IsBin;
                            m_View.m_ContextMenuAssets.ListID = correlationList;
                            m_View.m_ContextMenuAssets.ElementType = m_Selected[0].Type;
                            // The asset menu is configured even for a selection that holds only
                            // trains, but it is shown only when at least one non-train clip
                            // remains.
                            if (!onlyTrains)
                            {
                                m_View.m_ContextMenuAssets.Show(m_View.IpdGrid, m_eLocation.Location);
                            }
                            break;
                        case CIPRemoteConstants.GridElementType.Playlist:
                            m_View.m_ContextMenuPlayList.IDGroup = m_IDGroup;
                            m_View.m_ContextMenuPlayList.Plugin = CIPRemoteConstants.PluginGridType.PlayList;
                            m_View.m_ContextMenuPlayList.IsBin = IsBin;
                            m_View.m_ContextMenuPlayList.ListID = correlationList;
                            m_View.m_ContextMenuPlayList.Origin = IpdContextMenu.PlayListTreeView.ContextMenuOrigin.IpdGridView; //Sinon, le menu utilise en interne celui de la PluginTree
                            if (XT != null)
                                m_View.m_ContextMenuPlayList.XT = XT;
                       
                            if (Page != null)
                                m_View.m_ContextMenuPlayList.Page = Page;
                        
                            // A playlist plugin whose PLType is "ONLINE" opens the menu as ONLINE.
                            // Every other case opens it as USER.
                            if (this is PluginPlayLists && PLType == "ONLINE")
                            {
                                m_View.m_ContextMenuPlayList.PlaylistType = IpdContextMenu.PlayListTreeView.PLType.ONLINE;
                            }
                            else
                            {
                                m_View.m_ContextMenuPlayList.PlaylistType = IpdContextMenu.PlayListTreeView.PLType.USER;
                            }
                            m_View.m_ContextMenuPlayList.Show(m_View.IpdGrid, m_eLocation.Location);
                            break;
                        case CIPRemoteConstants.GridElementType.Timeline:
                            m_View.m_ContextMenuTimeline.IDGroup = m_IDGroup;
                            m_View.m_ContextMenuTimeline.Plugin =  CIPRemoteConstants.PluginGridType.Timeline;
                            m_View.m_ContextMenuTimeline.ListID = correlationList;
                            // The timeline menu's grid container depends on the instance type:
                            // IPEDIT for IPEdit and IPLOGEXPLORE for any other.
                            if (m_View.m_InstanceType == InstanceGridType.IPEdit)
                                m_View.m_ContextMenuTimeline.GridContainer = IpdContextMenu.TimelineGridView.GridContainerType.IPEDIT;
                            else
                                m_View.m_ContextMenuTimeline.GridContainer = IpdContextMenu.TimelineGridView.GridContainerType.IPLOGEXPLORE;
                            m_View.m_ContextMenuTimeline.IsBin = IsBin;
                            m_View.m_ContextMenuTimeline.Show(m_View.IpdGrid, m_eLocation.Location);
                            break;
                        case CIPRemoteConstants.GridElementType.MediaItem:
                            m_View.m_ContextMenuFiles.IdGroup = m_IDGroup;
                            m_View.m_ContextMenuFiles.ListID = correlationList;
                            m_View.m_ContextMenuFiles.Show(m_View.IpdGrid, m_eLocation.Location);
                            break;
                    }
                }
                else
                {
                    m_View.BeginInvoke(new RowMouseUpContextualMenuDelegate(RowMouseUpContextualMenu), new object[] { _listID });
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }
        #endregion Fcts
    }
}
