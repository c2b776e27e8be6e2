/*
 * Defines the cursor browsing shared by all grid plugins and three concrete plugins: a three-level
 * tree of media items, assets and asset items over the MediaItem table, and one-level grids over
 * the Log and Task tables. Each plugin's constructor fills m_DataClass with one data class per
 * level and names the main table and its key. CalculateWhere then rebuilds the Ancestry filters in
 * m_SQLWhere, and m_SQLFrom for the media plugin, from a Hashtable of navigation values after the
 * base class adds its own part. The media plugin's event overrides take the id of a changed file
 * or asset item, find its row in m_PrincipalIndex under m_LockObjectList, and insert, refresh,
 * update or delete rows there. In that index a parent's child rows follow it with a higher Level.
 * Exceptions are logged with m_LogType and not rethrown.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using CAVSP;
using RenlaNix;
using CIpRemoteDb;
using LanlaVo;
using IpdInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static RenlaNix.CIPRemoteConstants;
using IpdDataObject;

namespace IpdDataGridControl
{
    public abstract partial class PluginGrid : DataManagementBase, IKeywordListener, IDragDropProvider
    {
        #region Enums

        /// <summary>
        /// Notification signatures for the grid: each carries nothing, a row count, or an element
        /// type with one id or a list of ids.
        /// </summary>
        public delegate void AllDataLoadedEventHandler();

        public delegate void CursorElemChangedEventHandler(object sender
                                              , GridElementType type
                                              , int id);

        public delegate void FilterRecalculatedEventHandler();

        public delegate void GridRefreshedEventHandler(object sender
                                       , int nbElem);

        internal delegate void RowMouseUpContextualMenuDelegate(List<int> _listID);

        public delegate void SelectionChangedEventHandler(object sender
                                            , GridElementType type
                                            , List<int> ids);

        #endregion

        #region fields


        protected static readonly int WindowSizeMin = 10;
        protected static readonly int WindowSizeMax = 40;
        /// <summary>
        /// Log category passed with every exception that the methods below catch and log.
        /// </summary>
        protected static readonly int m_LogType = 93;

        #endregion

        /// <summary>
        /// Moves the cursor one element forward (_next true) or backward. Thumbnail mode moves
        /// inside a column/row grid and scrolls itself. Every other mode sends a synthetic Down or
        /// Up key to KeyPress with _nb. In thumbnail mode _nb is not read and the step is always
        /// one cell.
        /// </summary>
        internal void BrowseToClip(bool _next, int _nb)
        {
            try
            {
                switch (m_View.IpdGrid.DisplayMode)
                {
                    case DataGridDisplayMode.Thumbnail:
                        {
                            // X is the column inside a thumbnail row and Y is the row.
                            Point CurIndex = GetCursorInThumbnailMode();
                            if (_next)
                            {
                                // With 4 elements per row, X 2 becomes 3, but X 3 wraps to X 0 of
                                // the next row in the branch below.
                                if (CurIndex.X + 1 < m_View.IpdGrid.NbElemByRow)
                                {
                                    CurIndex.X += 1;
                                    SetCursorInThumbnailMode(CurIndex);
                                }
                                else if (CurIndex.Y + 1 < m_PrincipalIndex.Count)
                                {
                                    CurIndex.X = 0;
                                    CurIndex.Y += 1;
                                    SetCursorInThumbnailMode(CurIndex);
                                    // The sum of FirstRowDisplayed and NbRowDisplayed is treated
                                    // as the first cursor value off screen. With first 8, 8
                                    // displayed and 4 per row, a cursor of 16 scrolls first to 12.
                                    if (GetCursor() >= m_View.IpdGrid.FirstRowDisplayed + m_View.IpdGrid.NbRowDisplayed)
                                    {
                                        m_View.IpdGrid.FirstRowDisplayed += m_View.IpdGrid.NbElemByRow;
                                    }
                                }

                            }
                            else
                            {
                                // Moving back from column 0 wraps to the last column of the
                                // previous row. At X 0, Y 0 nothing moves.
                                if (CurIndex.X - 1 >= 0)
                                {
                                    CurIndex.X -= 1;
                                    SetCursorInThumbnailMode(CurIndex);
                                }
                                else if (CurIndex.Y - 1 >= 0)
                                {
                                    CurIndex.X = m_View.IpdGrid.NbElemByRow - 1;
                                    CurIndex.Y -= 1;
                                    SetCursorInThumbnailMode(CurIndex);
                                    // A cursor above the first displayed element scrolls the view
                                    // back by one row of elements.
                                    if (GetCursor() < m_View.IpdGrid.FirstRowDisplayed)
                                    {
                                        m_View.IpdGrid.FirstRowDisplayed -= m_View.IpdGrid.NbElemByRow;
                                    }
                                }
                            }
                            break;
                        }
                    // Normal and any other display mode behave alike: Down means next and Up means
                    // previous. _nb goes to KeyPress unchanged.
                    case DataGridDisplayMode.Normal:
                        {
                            if (_next)
                            {
                                KeyEventArgs e = new KeyEventArgs(Keys.Down);
                                KeyPress(e, _nb);
                            }
                            else
                            {
                                KeyEventArgs e = new KeyEventArgs(Keys.Up);
                                KeyPress(e, _nb);
                            }
                        }
                        break;
                    default:
                        if (_next)
                        {
                            KeyEventArgs e = new KeyEventArgs(Keys.Down);
                            KeyPress(e, _nb);
                        }
                        else
                        {
                            KeyEventArgs e = new KeyEventArgs(Keys.Up);
                            KeyPress(e, _nb);
                        }
                        break;
                }
                // Runs after every branch, including when the cursor was already at an edge and
                // did not move.
                RefreshDataTable();
            }
            catch (Exception e)
            {
                // Failures are only logged, so the caller cannot tell whether the cursor moved.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
    }

    /// <summary>
    /// Three-level tree grid: media items at level 0, their assets at level 1 and asset items at
    /// level 2. Only tree view mode is allowed.
    /// </summary>
    public class PluginMedia : PluginGrid
    {
        /// <summary>
        /// The base gets MediaItem as the element type, 3 levels and the FileExplorer grid type.
        /// The three data classes must be added in level order 0, 1, 2 to match the Level values
        /// the event handlers test.
        /// </summary>
        public PluginMedia(IpdGridView _view,
                          Hashtable _datas)
            : base(_view, GridElementType.MediaItem, 3, _datas, PluginGridType.FileExplorer)
        {
            try
            {
                m_AllowDisplayMode = PluginDisplayMode.TreeViewMode;

                m_DataClass = new ListsTypeMode<DataClassBase>(m_NbLevel, PluginDisplayMode.TreeViewMode);
                m_DataClass.Add(new DataClassMedia(0, false, PluginDisplayMode.TreeViewMode, 0, this));
                m_DataClass.Add(new DataClassAsset(1, false, PluginDisplayMode.TreeViewMode, 1, this, true));
                m_DataClass.Add(new DataClassAssetItem(2, true, PluginDisplayMode.TreeViewMode, 2, this));

                m_MainTablePKName = "ID";
                m_MainTableName = "MediaItem";
                // This filter uses the GRIDFilter origin, so CalculateWhere, which clears only
                // Ancestry filters, keeps it. It limits rows to MediaItem.Type 3.
                m_SQLWhere.Add(enumFiltersOrigin.GRIDFilter, "(MediaItem.Type = 3 )");
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Recomputes the Ancestry part of the query from _datas after the base computation.
        /// m_IDGroup stays -1 unless a directory ID is supplied.
        /// </summary>
        internal override void CalculateWhere(Hashtable _datas)
        {
            try
            {
                base.CalculateWhere(_datas);

                // All Ancestry conditions and joins are removed first, so repeated calls with new
                // navigation data do not pile up old conditions.
                lock (m_SQLWhere)
                {
                    m_IDGroup = -1;
                    m_SQLWhere.RemoveFilterAll(enumFiltersOrigin.Ancestry);
                    m_SQLFrom.RemoveFilterAll(enumFiltersOrigin.Ancestry);
                    // With ShowOffline false, rows need both Status 1 and Online 1. Otherwise any
                    // Status below 128 is accepted, whatever Online holds.
                    if (m_View.ShowOffline == false)
                    {
                        m_SQLWhere.Add(enumFiltersOrigin.Ancestry, "(MediaItem.Status = 1 )");
                        m_SQLWhere.Add(enumFiltersOrigin.Ancestry, "(MediaItem.Online = 1 )");
                    }
                    else
                    {
                        m_SQLWhere.Add(enumFiltersOrigin.Ancestry, "(MediaItem.Status < 128)");
                    }
                    // Storage filtering applies only when the storage value, compared as a string,
                    // is AutonomousFS and an Online key is present. Any other storage value adds
                    // nothing beyond the status filters above.
                    if (_datas != null && _datas.Count > 0 && _datas.ContainsKey("Storage"))
                    {
                        string sourcetype = _datas["Storage"].ToString();
                        if (sourcetype == StorageType.AutonomousFS.ToString() && _datas.ContainsKey("Online") == true)
                        {
                            // On demande tous les fichiers hors ligne ou en ligne
                            sourcetype = _datas["Online"].ToString();
                            // Without an ID, "ONLINE" and "OFFLINE" each join Storage and add two
                            // conditions on it. Any other Online value adds no storage condition.
                            if (_datas.ContainsKey("ID") == false)
                            {
                                if (sourcetype == "ONLINE")
                                {
                                    ColumnFactory.SetJointure("MediaItem", "Storage", enumFiltersOrigin.Ancestry, m_SQLFrom);
                                    m_SQLWhere.Add(enumFiltersOrigin.Ancestry, "(Storage.Accessible = 1)");
                                    m_SQLWhere.Add(enumFiltersOrigin.Ancestry, "(Storage.State = 2)");
                                }
                                else if (sourcetype == "OFFLINE")
                                {
                                    ColumnFactory.SetJointure("MediaItem", "Storage", enumFiltersOrigin.Ancestry, m_SQLFrom);
                                    m_SQLWhere.Add(enumFiltersOrigin.Ancestry, "(Storage.Accessible = 0)");
                                    m_SQLWhere.Add(enumFiltersOrigin.Ancestry, "(Storage.State = 0)");
                                }
                            }
                            else
                            {
                                // A non-numeric ID throws here and is logged. The status filters
                                // added above are then kept, and the directory conditions are not
                                // added.
                                m_IDGroup = Convert.ToInt32(_datas["ID"].ToString());
                                ColumnFactory.SetJointure("MediaItem", "directory", enumFiltersOrigin.Ancestry, m_SQLFrom);
                                // Together with the next condition, this keeps media whose
                                // directory has a [Left]..[Right] span inside the span of
                                // directory m_IDGroup. In a nested-set layout that means the
                                // directory itself and all of its subdirectories.
                                m_SQLWhere.Add(enumFiltersOrigin.Ancestry, "(Directory.[Left] >= (SELECT Directory.[Left] FROM Directory WHERE Directory.ID = " + m_IDGroup.ToString() + "))");
                                m_SQLWhere.Add(enumFiltersOrigin.Ancestry, "(Directory.[Right] <= (SELECT Directory.[Right] FROM Directory WHERE Directory.ID = " + m_IDGroup.ToString() + "))");
                            }
                        }
                    }
                }


            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        #region overloadevent

        /// <summary>
        /// objParameters is an object[] with the CMsgInfo in slot 0 and a value array in slot 1.
        /// The media item id is that array's first value. A payload of any other shape fails a
        /// cast, is logged and returns false.
        /// </summary>
        protected override bool WAVSPFileCreated(CEventData _PData)
        {
            int MediaItemID = -1;
            int Index = -1;
            bool result = false;

            try
            {
                MediaItemID = (int)((object[])((object[])_PData.objParameters)[1])[0];

                lock (m_LockObjectList)
                {
                    // The lookup is made at level 0 with the MediaItem type, the same type the
                    // inserts below use. An insert happens only when that lookup finds
                    // nothing.
                    Index = m_PrincipalIndex.Find(GridElementType.MediaItem, 0, MediaItemID);
                    if (Index == -1)
                    {
                        ManagedDataIndexGridElement dataElement = new ManagedDataIndexGridElement(GridElementType.MediaItem, MediaItemID, 0, 0, "");
                        // The status entry is registered under the same type and id before
                        // WElemInsert runs. The new row is a level-0 element, and WElemInsert gets
                        // -1 and the message info from slot 0.
                        m_Status.Add(GridElementType.MediaItem, MediaItemID, string.Empty, 0);
                        result = WElemInsert(dataElement, -1, (CMsgInfo)((object[])_PData.objParameters)[0]);
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Acts only when the media item already has a level-0 row. It refreshes the element, then
        /// updates it with -1 as the parent index. Returns false when the item is not shown.
        /// </summary>
        protected override bool WAVSPFileUpdated(CEventData _PData)
        {
            int MediaItemID = -1;
            bool result = false;
            bool updateSearchList = false;

            try
            {
                MediaItemID = (int)((object[])((object[])_PData.objParameters)[1])[0];

                if (MediaItemID != -1)
                {
                    lock (m_LockObjectList)
                    {
                        if (m_PrincipalIndex.Find(GridElementType.MediaItem, 0, MediaItemID) != -1)
                        {
                            WElemRefresh(GridElementType.MediaItem, MediaItemID);
                            result |= WElemUpdate(GridElementType.MediaItem, MediaItemID, 0, -1);
                            updateSearchList = true;
                        }
                    }
                    // Quick search is told after the lock on m_LockObjectList has been released.
                    if (updateSearchList)
                    {
                        m_View.QuickSearch.ElemUpdated();
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Deletes the level-0 row of the media item when it is in the grid. An id of -1 or an item
        /// that is not shown leaves the grid alone and returns false.
        /// </summary>
        protected override bool WAVSPFileDeleted(CEventData _PData)
        {
            int MediaItemID = -1;
            bool result = false;
            bool updateSearchList = false;
            try
            {
                MediaItemID = (int)((object[])((object[])_PData.objParameters)[1])[0];

                if (MediaItemID != -1)
                {
                    lock (m_LockObjectList)
                    {
                        if (m_PrincipalIndex.Find(GridElementType.MediaItem, 0, MediaItemID) != -1)
                        {
                            result |= WElemDelete(GridElementType.MediaItem, MediaItemID, 0);
                            updateSearchList = true;
                        }
                    }
                }
                if (updateSearchList)
                {
                    m_View.QuickSearch.ElemUpdated();
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
                result = false;
            }

            return result;
        }


        /// <summary>
        /// Here the asset id is read from slot 4 of the value array; the update and delete handlers
        /// read it from slot 3. With the asset row in the grid, its children are rebuilt. Otherwise
        /// the owning media item may be inserted as a new top-level row.
        /// </summary>
        protected override bool WAVSPAssetItemInsert(CEventData _PData)
        {
            int assetItemID = 0;
            int sonIndex = 0;
            int indexFind = -1;
            int assetID = -1;
            bool result = false;
            string name = "";
            try
            {
                assetItemID = (int)((object[])((object[])_PData.objParameters)[1])[0];
                assetID = (int)((object[])((object[])_PData.objParameters)[1])[4];

                lock (m_LockObjectList)
                {
                    // recherche de l'asset present dans la grille
                    indexFind = m_PrincipalIndex.Find(GridElementType.Asset, 1, assetID);
                    if (indexFind != -1)
                    {
                        name = ManagedDataStatusHashTable.CalculateHashKeyStatus(GridElementType.Asset, assetID, "");
                        // The status entry is found through the key built from type Asset, the
                        // asset id and an empty string. It holds the expanded state that decides
                        // whether children are rebuilt.
                        ManagedDataStatusElement status = (ManagedDataStatusElement)m_Status[name];

                        WElemRefresh(GridElementType.Asset, assetID);
                        if (status.IsExpended == true)
                        {
                            // Every row below the asset with Level above 1 is one of its asset
                            // items and is removed from both the index and the status table.
                            // sonIndex does not move, because each removal shifts the next row
                            // into its place. Example: asset at 5 with items at 6 and 7 and a
                            // level-1 row at 8; rows 6 and 7 go, and the old row 8 stops the loop.
                            sonIndex = indexFind + 1;
                            while (sonIndex < m_PrincipalIndex.Count
                                && ((ManagedDataIndexGridElement)m_PrincipalIndex[sonIndex]).Level > 1)
                            {
                                m_Status.Remove(((ManagedDataIndexGridElement)m_PrincipalIndex[sonIndex]).HashKeyStatus);
                                m_PrincipalIndex.RemoveAt(sonIndex);
                            }

                            // sonIndex - 1 is still the asset row, so its asset items are indexed
                            // again from the data class, now including the new one. For a
                            // collapsed asset only the refresh above happens, and the result stays
                            // false.
                            IndexSonRecursiv(1, m_DataClass.Get(1, GridElementType.Asset), (ManagedDataIndexGridElement)m_PrincipalIndex[sonIndex - 1], sonIndex - 1);
                            result = true;
                        }
                    }
                    else
                    {
                        // The asset is not in the grid, so the owning media item is looked up. If
                        // it may be displayed and has no row yet, it is added at level 0 the same
                        // way the file-created handler adds one.
                        int mediaitemid = IpdDataObject.AssetItem.GetMediaItemIDFromAssetID(assetID);
                        if (mediaitemid > 0 && this.WCanBeDisplayed(GridElementType.MediaItem, mediaitemid))
                        {
                            indexFind = m_PrincipalIndex.Find(GridElementType.MediaItem, 0, mediaitemid);
                            if (indexFind == -1)
                            {
                                ManagedDataIndexGridElement dataElement = new ManagedDataIndexGridElement(GridElementType.MediaItem, mediaitemid, 0, 0, "");

                                m_Status.Add(GridElementType.MediaItem, mediaitemid, string.Empty, 0);
                                result = WElemInsert(dataElement, -1, (CMsgInfo)((object[])_PData.objParameters)[0]);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Both ids must differ from -1. When the asset has a level-1 row, the asset item is
        /// refreshed, and then the asset and the asset item are updated. The asset item update is
        /// passed the asset's row index as its parent.
        /// </summary>
        protected override bool WAVSPAssetItemUpdate(CEventData _PData)
        {
            int assetitemid;
            int assetid = -1;
            bool result = false;
            int assetindexFind = -1;
            bool updateSearchList = false;
            try
            {
                assetitemid = (int)((object[])((object[])_PData.objParameters)[1])[0];
                assetid = (int)((object[])((object[])_PData.objParameters)[1])[3];

                if (assetitemid != -1 && assetid != -1)
                {
                    lock (m_LockObjectList)
                    {
                        assetindexFind = m_PrincipalIndex.Find(GridElementType.Asset, 1, assetid);
                        if (assetindexFind != -1)
                        {
                            WElemRefresh(GridElementType.AssetItem, assetitemid);
                            result |= WElemUpdate(GridElementType.Asset, assetid, 1, -1);
                            result |= WElemUpdate(GridElementType.AssetItem, assetitemid, 2, assetindexFind);
                            updateSearchList = true;
                        }
                        else
                        {
                            // Without an asset row, this falls back to inserting the owning media
                            // item, as the insert handler does. Quick search is then not notified.
                            int mediaitemid = IpdDataObject.AssetItem.GetMediaItemIDFromAssetID(assetid);
                            if (mediaitemid > 0 && this.WCanBeDisplayed(GridElementType.MediaItem, mediaitemid))
                            {
                                assetindexFind = m_PrincipalIndex.Find(GridElementType.MediaItem, 0, mediaitemid);
                                if (assetindexFind == -1)
                                {
                                    ManagedDataIndexGridElement dataElement = new ManagedDataIndexGridElement(GridElementType.MediaItem, mediaitemid, 0, 0, "");

                                    m_Status.Add(GridElementType.MediaItem, mediaitemid, string.Empty, 0);
                                    result = this.WElemInsert(dataElement, -1, (CMsgInfo)((object[])_PData.objParameters)[0]);
                                }
                            }
                        }
                    }
                    if (updateSearchList)
                    {
                        m_View.QuickSearch.ElemUpdated();
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Removes an asset item, then removes or refreshes each ancestor depending on whether it
        /// still has children. An asset with no row ends the method with false, and the return also
        /// leaves the lock.
        /// </summary>
        protected override bool WAVSPAssetItemDelete(CEventData _PData)
        {
            int assetitemid;
            int index = -1;
            int assetid = -1;
            int countassetitemun = 0;
            int countassetitemdeux = 0;
            bool result = false;
            ManagedDataStatusElement status = null;

            int mediaItemID = -1;
            try
            {
                assetitemid = (int)((object[])((object[])_PData.objParameters)[1])[0];
                assetid = (int)((object[])((object[])_PData.objParameters)[1])[3];
                if (assetitemid != -1 && assetid != -1)
                {
                    lock (m_LockObjectList)
                    {
                        index = m_PrincipalIndex.Find(GridElementType.Asset, 1, assetid);
                        if (index == -1)
                        {
                            return result;
                        }
                        status = (ManagedDataStatusElement)m_Status[((ManagedDataIndexGridElement)m_PrincipalIndex[index]).HashKeyStatus];
                        if (status != null)
                        {
                            if (status.IsExpended == true)
                            {
                                // Counts the level-2 rows right after the asset, which is its
                                // visible asset items before the delete. Example: two items give a
                                // count of 2, so after the delete the asset is only refreshed.
                                while (index + countassetitemdeux + 1 < m_PrincipalIndex.Count
                                    && ((ManagedDataIndexGridElement)m_PrincipalIndex[index + countassetitemdeux + 1]).Level == 2)
                                {
                                    countassetitemdeux++;
                                }

                                result |= this.WElemDelete(GridElementType.AssetItem, assetitemid, 1);
                                // The asset also goes when the deleted item was its only child, or
                                // when the asset may no longer be displayed.
                                if (countassetitemdeux == 1 || this.WCanBeDisplayed(GridElementType.Asset, assetid) == false)
                                {
                                    result |= this.WElemDelete(GridElementType.Asset, assetid, 1);
                                }
                                else
                                {
                                    result |= this.WElemRefresh(GridElementType.Asset, assetid);
                                }
                            }
                            else
                            {
                                // A collapsed asset has no child rows to count, so its remaining
                                // asset items are asked from the level-1 data class. With none
                                // left, the asset is deleted.
                                int[] ap = m_DataClass.Get(1, GridElementType.Asset).GetListSon(assetid, Columns.Get(2, GridElementType.AssetItem));
                                if (ap == null || ap.Length == 0)
                                {
                                    result |= this.WElemDelete(GridElementType.Asset, assetid, 1);
                                }
                                else
                                {
                                    result |= this.WElemRefresh(GridElementType.Asset, assetid);
                                }
                            }
                        }

                        // Walks up from the asset's original row until a Level 0 row is found;
                        // that row is the owning media item. Example: media at 3 and asset at 4
                        // give index 3.
                        while (index >= 0 && mediaItemID == -1)
                        {
                            index--;
                            if (((ManagedDataIndexGridElement)m_PrincipalIndex[index]).Level == 0)
                            {
                                mediaItemID = ((ManagedDataIndexGridElement)m_PrincipalIndex[index]).ID;
                            }
                        }

                        if (mediaItemID != -1)
                        {
                            status = (ManagedDataStatusElement)m_Status[((ManagedDataIndexGridElement)m_PrincipalIndex[index]).HashKeyStatus];
                            if (status != null)
                            {
                                if (status.IsExpended == true)
                                {
                                    // Counts the level-1 rows left under the media item. With none
                                    // left, or when the asset may not be displayed, the media item
                                    // is deleted; otherwise it is refreshed.
                                    while (index + countassetitemun + 1 < m_PrincipalIndex.Count
                                        && ((ManagedDataIndexGridElement)m_PrincipalIndex[index + countassetitemun + 1]).Level == 1)
                                    {
                                        countassetitemun++;
                                    }
                                    if (countassetitemun == 0 || this.WCanBeDisplayed(GridElementType.Asset, assetid) == false)
                                    {
                                        result |= this.WElemDelete(GridElementType.MediaItem, mediaItemID, 0);
                                    }
                                    else
                                    {
                                        result |= this.WElemRefresh(GridElementType.MediaItem, mediaItemID);
                                    }
                                }
                                else
                                {
                                    // For a collapsed media item, its assets are asked from the
                                    // level-0 data class instead of being counted in the index.
                                    int[] ap = m_DataClass.Get(0, GridElementType.MediaItem).GetListSon(mediaItemID, Columns.Get(1, GridElementType.Asset));
                                    if (ap == null || ap.Length == 0)
                                    {
                                        result |= this.WElemDelete(GridElementType.MediaItem, mediaItemID, 0);
                                    }
                                    else
                                    {
                                        result |= this.WElemRefresh(GridElementType.MediaItem, mediaItemID);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Runs the base key handling first. A single Delete press (_nb 1) then deletes the
        /// selection through the matching context menu.
        /// </summary>
        internal override void KeyPress(KeyEventArgs _Keys, int _nb)
        {
            try
            {
                base.KeyPress(_Keys, _nb);

                if (_Keys.KeyCode == Keys.Delete && _nb == 1)
                {
                    List<int> li = new List<int>();
                    GridElementType setype = GridElementType.None;
                    // Only selected elements of the same type as the first one are kept. A
                    // selection of Asset, MediaItem and Asset yields the two asset ids.
                    foreach (ManagedDataStatusElement item in m_Selected)
                    {
                        if (setype == GridElementType.None)
                        {
                            setype = item.Type;
                        }
                        if (item.Type == setype)
                        {
                            li.Add(item.ID);
                        }
                    }

                    // The context menu is set up even before the count check. With an empty
                    // selection setype stays None, and neither menu is touched.
                    if (setype == GridElementType.MediaItem)
                    {
                        m_View.m_ContextMenuFiles.ListID = li;
                    }
                    else if (setype == GridElementType.Asset || setype == GridElementType.AssetItem)
                    {
                        m_View.m_ContextMenuAssets.ElementType = setype;
                    }
                    if (li.Count > 0)
                    {
                        if (setype == GridElementType.MediaItem)
                        {
                            m_View.m_ContextMenuFiles.DeleteFile();
                        }
                        else if (setype == GridElementType.Asset || setype == GridElementType.AssetItem)
                        {
                            // Asset and asset item deletes both go through the asset menu, told
                            // the element type just above. Other element types are not deleted
                            // from here.
                            m_View.m_ContextMenuAssets.Delete(li);
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Adds a QuckSearch-origin filter that keeps media items whose
        /// AssetItemTodLimitIn..AssetItemTodLimitOut range contains _TC. Both limits are compared
        /// inclusively.
        /// </summary>
        public override void FilterQuickTCSearch(TimeCode _TC)
        {
            string query = string.Empty;
            try
            {
                // A time code without a date is compared in ToIRQUnit units against both limits
                // after each is divided by 16 and reduced by the modulus in the query. A dated
                // time code compares the raw columns with its ToDB value.
                if (_TC.IsDateNull())
                {
                    query += "(((MediaItem.AssetItemTodLimitIn / 16) % 51788160000) <= "
                                 + _TC.ToIRQUnit().ToString()
                                 + " AND   ((MediaItem.AssetItemTodLimitOut / 16) % 51788160000) >= "
                                 + _TC.ToIRQUnit().ToString()
                                 + ")";
                }
                else
                {
                    query += "(MediaItem.AssetItemTodLimitIn  <= "
                                 + _TC.ToDB().ToString()
                                 + " AND  MediaItem.AssetItemTodLimitOut >= "
                                 + _TC.ToDB().ToString()
                                 + ")";
                }

                m_SQLWhere.Add(new FilterString(enumFiltersOrigin.QuckSearch, query));
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
        #endregion

    }

    /// <summary>
    /// One-level grid over the Log table, narrowed by the optional MachineID, TaskID and Path
    /// values given in the navigation data.
    /// </summary>
    internal class PluginTestLog : PluginGrid
    {
        /// <summary>
        /// int.MinValue, as for m_TaskID below, and an empty m_Path mean the value was not
        /// supplied. CalculateWhere resets all three on each call.
        /// </summary>
        private int m_MachineID = int.MinValue;
        private int m_TaskID = int.MinValue;
        private string m_Path = string.Empty;

        /// <summary>
        /// The base gets TestLog as the element type and 1 level, and CalculateWhere runs only
        /// after the main table name is set, since its conditions name the Log table.
        /// </summary>
        public PluginTestLog(IpdGridView _view,
                              Hashtable _Datas)
            : base(_view, GridElementType.TestLog, 1, _Datas, PluginGridType.TestLog, false)
        {
            try
            {
                m_AllowDisplayMode = PluginDisplayMode.TreeViewMode;

                m_DataClass = new ListsTypeMode<DataClassBase>(m_NbLevel, PluginDisplayMode.TreeViewMode);
                m_DataClass.Add(new DataClassTestLog(0, true, PluginDisplayMode.TreeViewMode, 0, this));

                m_MainTablePKName = "ID";
                m_MainTableName = "Log";
                CalculateWhere(_Datas);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Rebuilds all Ancestry conditions from _datas. _datas is not checked for null, so a null
        /// table throws and the exception is logged.
        /// </summary>
        internal override void CalculateWhere(Hashtable _datas)
        {
            try
            {
                base.CalculateWhere(_datas);

                lock (m_SQLWhere)
                {
                    m_MachineID = int.MinValue;
                    m_TaskID = int.MinValue;
                    m_Path = string.Empty;


                    m_SQLWhere.RemoveFilterAll(enumFiltersOrigin.Ancestry);

                    if (_datas.ContainsKey("MachineID"))
                    {
                        m_MachineID = Convert.ToInt32(_datas["MachineID"]);
                        // Values of 0 or below are stored in the field but add no condition. A
                        // non-numeric value throws, and the later keys are then skipped.
                        if (m_MachineID > 0)
                        {
                            m_SQLWhere.Add(enumFiltersOrigin.Ancestry, "(Log.MachineID = " + m_MachineID.ToString() + ")");
                        }
                    }

                    if (_datas.ContainsKey("TaskID"))
                    {
                        m_TaskID = Convert.ToInt32(_datas["TaskID"]);
                        if (m_TaskID > 0)
                        {
                            m_SQLWhere.Add(enumFiltersOrigin.Ancestry, "(Log.TaskID = " + m_TaskID.ToString() + ")");
                        }
                    }


                    if (_datas.ContainsKey("Path"))
                    {
                        m_Path = _datas["Path"].ToString();
                        if (m_Path != null && m_Path.Length > 0)
                        {
                            // Prefix match on Log.Path with each single quote doubled. For
                            // example, a'b becomes LIKE 'a''b%'.
                            m_SQLWhere.Add(enumFiltersOrigin.Ancestry, "(Log.Path LIKE '" + m_Path.Replace("'", "''") + "%')");
                        }
                    }

                }


            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

    }


    /// <summary>
    /// One-level grid over the Task table. It shows only tasks that have a RealStartTime.
    /// </summary>
    internal class PluginTestTask : PluginGrid
    {
        public PluginTestTask(IpdGridView _view,
                               Hashtable _Datas)
            : base(_view, GridElementType.TestTask, 1, _Datas, PluginGridType.TestTask, false)
        {
            try
            {
                m_AllowDisplayMode = PluginDisplayMode.TreeViewMode;

                m_DataClass = new ListsTypeMode<DataClassBase>(m_NbLevel, PluginDisplayMode.TreeViewMode);
                m_DataClass.Add(new DataClassTestTask(0, true, PluginDisplayMode.TreeViewMode, 0, this));

                m_MainTablePKName = "ID";
                m_MainTableName = "Task";
                CalculateWhere(_Datas);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        internal override void CalculateWhere(Hashtable _datas)
        {
            try
            {
                base.CalculateWhere(_datas);

                lock (m_SQLWhere)
                {
                    // The base condition is computed first, and this condition is then added under
                    // the Ancestry origin while m_SQLWhere is locked.
                    m_SQLWhere.Add(enumFiltersOrigin.Ancestry, "(Task.RealStartTime IS NOT NULL)");
                }


            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

    }
}
