/*
 * Builds the SQL filters that decide which AssetItem rows this grid shows, and updates the grid
 * when insert, update, delete and thumbnail events arrive. The constructor sets the main table,
 * key, default INIT clause and ordering, then calls CalculateWhere. CalculateWhere replaces the
 * INIT_NAVIGATION filters using the navigation Hashtable. The combo, quick-text and time-code
 * search methods turn tokens into subqueries on AssetItem.ID and add them to m_SQLWhere, each
 * under its own filter origin. The time-code search shares m_TCIn and m_Limit across one search,
 * and FilterQuickTextSearchInternalClear resets them. SqlNumber formats many of the ids spliced
 * into the SQL as invariant integers.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using CIpRemoteDb;
using IpdDataObject;
using LanlaVo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using CAVSP;
using RenlaNix;
using CUserManager = UserManager.CUserManager;
using CLog = Log.CLog;

namespace IpdDataGridControl
{
    /// <summary>
    /// Grid plugin for AssetItem rows, keyed on AssetItem.ID. The base PluginGrid holds the filter
    /// lists, index and selection that these overrides use.
    /// </summary>
    class PluginAssetItem : PluginGrid
    {
        /// <summary>
        /// Set once the TOD limit range condition has been emitted during a quick text search, so
        /// the In and Out columns add it only once. FilterQuickTextSearchInternalClear clears it.
        /// </summary>
        private Boolean m_TCIn;
        /// <summary>
        /// Same as m_TCIn, but for the LimitIn and LimitOut columns.
        /// </summary>
        private Boolean m_Limit;

        //---------------------------------------------------------------------------------
        public PluginAssetItem(IpdGridView _view, Hashtable _Datas) : base(_view, CIPRemoteConstants.GridElementType.AssetItem, 1, _Datas, CIPRemoteConstants.PluginGridType.FillingGroupe)
        {
            try
            {
                m_AcceptClipIDLSM = true;
                m_AllowDisplayMode = CIPRemoteConstants.PluginDisplayMode.All;
                // The data classes start in CLIPNAME mode. The single DataClassAssetItem is the
                // first level and also starts in CLIPNAME, the mode that
                // WAVSPAssetItemThumbnailDone checks before refreshing.
                m_DataClass = new ListsTypeMode<DataClassBase>(m_NbLevel, CIPRemoteConstants.PluginDisplayMode.CLIPNAME);
                DataClassAssetItem lDataClass = new DataClassAssetItem(0, true, CIPRemoteConstants.PluginDisplayMode.CLIPNAME, 0, this);
                lDataClass.IsFirstLevel = true;
                lDataClass.SetDisplayMode(CIPRemoteConstants.PluginDisplayMode.CLIPNAME);
                m_DataClass.Add(lDataClass);

                // AssetItem.ID is the key that every subquery in FilterComboSearch selects, so its
                // IN clauses compare against the same column.
                m_MainTablePKName = "ID";
                m_MainTableName = "AssetItem";

                			// The user's asset item clause is stored under INIT. The
                			// RemoveFilterAll calls in CalculateWhere target only INIT_NAVIGATION,
                			// so they leave it in place.
                			m_SQLWhere.Add(enumFiltersOrigin.INIT, CUserManager.UserManager.AssetItemClause);


                // Counted after the INIT clause is added, so the number of default filters
                // includes it.
                m_NbDefaultWhere = m_SQLWhere.Count;
                

                // Default sort is ascending on AssetItem.SortLsmKey1.
                m_OrderDefault = "AssetItem.SortLsmKey1";
                m_OrderDefaultType = "ASC";


                // Runs last, so the navigation filters are built after the table names, default
                // where and order are in place. An exception here or above is logged, and the
                // object is left partly set up.
                CalculateWhere(_Datas);
            }
            catch (Exception Ex)
            {
                // Failures are logged, not rethrown, so the constructor always returns.
                CLog.Log.AddException(PluginGrid.m_LogType, Ex);
            }
        }

        //---------------------------------------------------------------------------------
        internal override void CalculateWhere(Hashtable _datas)
        {
            string  lRequest ;

            try
            {
                // The base rebuild runs first. Then only the INIT_NAVIGATION filters, in both the
                // where and from lists, are cleared and rebuilt from _datas.
                base.CalculateWhere(_datas);

                // Removal and re-adding happen under one lock on m_SQLWhere, so other code that
                // locks the same list never sees a half-rebuilt set.
                lock (m_SQLWhere)
                {
                    m_SQLWhere.RemoveFilterAll(enumFiltersOrigin.INIT_NAVIGATION);
                    m_SQLFrom.RemoveFilterAll(enumFiltersOrigin.INIT_NAVIGATION);

                    // Offline items are hidden unless the view shows them. With ShowOffline,
                    // archive items with Status below 128 are also let through even when not
                    // online.
                    if (!m_View.ShowOffline)
                    {
			            m_SQLWhere.Add(enumFiltersOrigin.INIT_NAVIGATION, "(AssetItem.Online = " + (byte)TRUTH.TRUE + ")");
                    }
                    else
                    {
                        m_SQLWhere.Add(enumFiltersOrigin.INIT_NAVIGATION, "(AssetItem.Online = " + (byte)TRUTH.TRUE + " OR (AssetItem.Type = " + (Int32)CIPRemoteConstants.AssetItemType.ARCHIVE + " AND AssetItem.Status < " + 128 +"))");
                    }

                    // The asset items of the IDs of ListID (each followed by a comma: "4,7,"), as 071's purge dialog gives them.
                    if (_datas != null && _datas.ContainsKey("ListID"))
                        m_SQLWhere.Add(enumFiltersOrigin.INIT_NAVIGATION, "(AssetItem.ID IN (" + String.Join(",", Array.ConvertAll<string, string>(_datas["ListID"].ToString().TrimEnd(',').Split(','), SqlNumber)) + "))");

                    // Storage navigation applies only when _datas holds at least two entries and
                    // the plugin is FillingGroupe. A lone ListID entry is still handled above.
                    if (_datas != null && _datas.Count > 1 && m_CurrentPlugin == CIPRemoteConstants.PluginGridType.FillingGroupe ) 
                    {
                        if (_datas.ContainsKey("Storage")) 
                        {
                            // Storage is compared with enum names as text, so the CLIP branch
                            // matches the string form of that enum member.
                            lRequest = _datas["Storage"].ToString();
                           
                            if ( lRequest == CIPRemoteConstants.AssetItemType.CLIP.ToString()) 
                            {
                                m_SQLWhere.Add(enumFiltersOrigin.INIT_NAVIGATION, "(AssetItem.Type = " + (byte)CIPRemoteConstants.AssetItemType.CLIP + ")");
                                if (_datas.ContainsKey("ID")) 
                                {
                                    // With an ID, only clips from the storage with that serial
                                    // number are kept.
                                    m_SQLWhere.Add(enumFiltersOrigin.INIT_NAVIGATION, "(AssetItem.LsmSerialNum = " + SqlNumber(_datas["ID"]) + ")");
                                }
                                    
                                if (_datas.ContainsKey("Page")) 
                                {
                                    Int32 lBegin = -1;
                                    Int32 lEnd = -1;

                                    // Page selects a hundred LsmID values and Bank narrows them to
                                    // ten, with page 10 mapping to the first hundred. Example:
                                    // Page 3 and Bank 2 give lBegin 300 + 20 = 320 and lEnd 330,
                                    // so LsmID 320 to 329. Page 10 without Bank gives 0 to 99.
                                    lBegin = Convert.ToInt32(_datas["Page"].ToString());
                                    if (lBegin == 10)
                                    {
                                        lBegin = 0;
                                    }
                                    else
                                    {
                                        lBegin = lBegin * 100;
                                    }

                                    if (_datas.ContainsKey("Bank")) 
                                    {
                                        lBegin += Convert.ToInt32(_datas["Bank"].ToString()) * 10;
                                        lEnd = lBegin + 10;
                                    }
                                    else
                                    {
                                        lEnd = lBegin + 100;
                                    }
                                    // LsmID 0 is always excluded, so page 10 without Bank covers 1
                                    // to 99.
                                    m_SQLWhere.Add(enumFiltersOrigin.INIT_NAVIGATION, "(AssetItem.LsmID >= " + lBegin + " AND AssetItem.LsmID < " + lEnd + " AND AssetItem.LsmID <> 0)");
                                }
                            } 
                            else if (lRequest == "Network") 
                            {
                                // The network ID is read as four bytes. The range ends at the last
                                // value of the block defined by its trailing zero bytes.
                                UInt32 lNetworkID = Convert.ToUInt32(_datas["ID"]);
                                UInt32 lEndIp = lNetworkID;
                                            
                                // Example: 327680 (5 × 65536) is not a multiple of 16777216 but is
                                // a multiple of 65536, so lEndIp becomes 327680 + 65536 − 1 =
                                // 393215. An ID with a non-zero low byte covers only itself, and
                                // an ID of 0 spans 0 to 16777215.
                                if (lNetworkID % (256*256*256) == 0)
                                {
                                    lEndIp += 256 * 256 * 256;
                                } 
                                else if (lNetworkID % (256*256) == 0) 
                                {
                                    lEndIp += 256 * 256;
                                }
                                else if (lNetworkID % 256 == 0)
                                {
                                    lEndIp += 256;
                                }
                                else
                                {
                                    lEndIp += 1;
                                }
                                // The decrement turns the exclusive end into the inclusive upper
                                // bound that BETWEEN needs.
                                lEndIp --;
                                m_SQLWhere.Add(enumFiltersOrigin.INIT_NAVIGATION, "(AssetItem.Type = " + (Int32)CIPRemoteConstants.AssetItemType.CLIP + ")");
                                // Clips are kept when their LsmSerialNum belongs to a storage
                                // whose NetworkID lies in the range.
                                m_SQLWhere.Add(enumFiltersOrigin.INIT_NAVIGATION, "(AssetItem.LsmSerialNum IN (SELECT Storage.SerialNumber FROM Storage WHERE Storage.NetworkID BETWEEN " + lNetworkID.ToString() + " AND " + lEndIp.ToString() + "))");
                            } 
                            else if (lRequest == CIPRemoteConstants.StorageType.ARCHIVE.ToString() && _datas.ContainsKey("Online")) 
                            {
                                // The archive branch needs the Online key. Without it, no archive
                                // filter is added at all.
                                m_SQLWhere.Add(enumFiltersOrigin.INIT_NAVIGATION, "(AssetItem.Type = " + (byte)CIPRemoteConstants.AssetItemType.ARCHIVE + ")");

                            
                                lRequest = _datas["Online"].ToString();

                                // Without an ID, Online chooses accessible and available storages
                                // (ONLINE) or inaccessible and unavailable ones (OFFLINE). Any
                                // other value leaves only the Type filter.
                                if (!_datas.ContainsKey("ID")) 
                                {
                                    if (lRequest == "ONLINE") 
                                    {
                                        // The join to Storage goes into m_SQLFrom under the same
                                        // origin, so the RemoveFilterAll at the top drops it on
                                        // the next rebuild.
                                        ColumnFactory.SetJointure("assetitem", "storage", enumFiltersOrigin.INIT_NAVIGATION, m_SQLFrom);
                                        m_SQLWhere.Add(enumFiltersOrigin.INIT_NAVIGATION, "(Storage.Accessible = " + (byte)TRUTH.TRUE + ")");
                                        m_SQLWhere.Add(enumFiltersOrigin.INIT_NAVIGATION, "(Storage.State = " + (byte)CIPRemoteConstants.StorageState.AVAILABLE + ")");
                                    } 
                                    else if (lRequest == "OFFLINE") 
                                    {
                                        ColumnFactory.SetJointure("assetitem", "storage", enumFiltersOrigin.INIT_NAVIGATION, m_SQLFrom);
                                        m_SQLWhere.Add(enumFiltersOrigin.INIT_NAVIGATION, "(Storage.Accessible = " + (byte)TRUTH.FALSE + ")");
                                        m_SQLWhere.Add(enumFiltersOrigin.INIT_NAVIGATION, "(Storage.State = " + (byte)CIPRemoteConstants.StorageState.NOT_AVAILABLE + ")");
                                    }
                                }
                                else 
                                {
                                    // With an ID, items are kept when their directory's Left and
                                    // Right lie inside the bounds of directory ID. Both
                                    // comparisons are inclusive, so that directory itself matches
                                    // too.
                                    ColumnFactory.SetJointure("assetitem", "directory",enumFiltersOrigin.INIT_NAVIGATION, m_SQLFrom);
		                            m_SQLWhere.Add(enumFiltersOrigin.INIT_NAVIGATION, "(Directory.[Left] >= " + "(SELECT Directory.[Left] FROM Directory WHERE Directory.ID = " + SqlNumber(_datas["ID"]) + "))");
                                    m_SQLWhere.Add(enumFiltersOrigin.INIT_NAVIGATION, "(Directory.[Right] <= " + "(SELECT Directory.[Right] FROM Directory WHERE Directory.ID = " + SqlNumber(_datas["ID"]) + "))");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any failure while building is logged, and whatever filters were added before it
                // stay in m_SQLWhere.
                CLog.Log.AddException(PluginGrid.m_LogType, Ex);
            }
        }

        //---------------------------------------------------------------------------------
        internal override void KeyPress(KeyEventArgs _Keys, Int32 _nb)
        {
            List<int>  lList ;

            try
            {
                // The base handles the key first. The extra Delete handling applies only when _nb
                // is 1.
                base.KeyPress(_Keys, _nb);

                if (_Keys.KeyCode == Keys.Delete) 
                {
                    if (_nb == 1)
                    {
                        // The IDs of all selected elements are collected in selection order for
                        // the context menu.
                        lList = new List<int>();
                        foreach (ManagedDataStatusElement lElem in m_Selected)
                        {
                            lList.Add(lElem.ID);
                        }

                        // The menu's node, group, plugin, list, element type and bin flag are
                        // filled in before ICanDelete and Delete run, so both see this grid's
                        // state. The element type comes from the first selected element.
                        m_View.m_ContextMenuAssets.CurrentSelectedNode = CIPRemoteConstants.ClientDBTreeNodeType.Empty;
                        m_View.m_ContextMenuAssets.IDGroup = m_IDGroup;
                        m_View.m_ContextMenuAssets.Plugin = m_CurrentPlugin;
                        m_View.m_ContextMenuAssets.ListID = lList;
                        m_View.m_ContextMenuAssets.ElementType = m_Selected[0].Type;
                        m_View.m_ContextMenuAssets.IsBin = this.IsBin;
                        // Delete runs only if ICanDelete accepts the same list.
                        if (m_View.m_ContextMenuAssets.ICanDelete(lList)) 
                        {
                            m_View.m_ContextMenuAssets.Delete(lList);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, Ex);
            }
        }

        protected override Boolean WAVSPAssetItemInsert(RenlaNix.CEventData _PData) 
        {
            Int32 ID = -1;
            Int32 lPositionInList = -1;
            Boolean lRefreshDB = false;

            try 
            {
                // objParameters is an object array: [0] holds the CMsgInfo and [1] is an object
                // array whose [0] is the asset item ID. Any other shape throws, which is logged,
                // and false is returned.
                ID = (Int32)((object [])((object [])_PData.objParameters)[1])[0];
                Int32 AssetID = (Int32)((object [])((object [])_PData.objParameters)[1])[3];
                        
                lock (m_LockObjectList) 
                {
                    // The lookup and the insert are done under one lock on m_LockObjectList, so
                    // code taking the same lock sees neither or both.
                    lPositionInList = m_PrincipalIndex.Find(CIPRemoteConstants.GridElementType.AssetItem, 0, ID);

                    // The item is inserted only when it passes the current filters and is not
                    // already listed. Otherwise the event is ignored and false is returned.
                    if (WCanBeDisplayed(CIPRemoteConstants.GridElementType.AssetItem, ID) && lPositionInList == -1) 
                    {
                        ManagedDataIndexGridElement lElement = new ManagedDataIndexGridElement(CIPRemoteConstants.GridElementType.AssetItem, ID, 0, 0, "");

                        // A status entry with empty text and zero is added before the element is
                        // inserted.
                        m_Status.Add(CIPRemoteConstants.GridElementType.AssetItem, ID, "", 0);

                        // The result of WElemInsert becomes the method's result.
                        lRefreshDB = WElemInsert(lElement, -1, (CMsgInfo)(((object [])_PData.objParameters)[0]));
                    }
                }
            } 
            catch (Exception Ex) 
            {
                CLog.Log.AddException(PluginGrid.m_LogType, Ex);
                lRefreshDB = false;
            }

            return lRefreshDB;
        }

        protected override Boolean WAVSPAssetItemUpdate(RenlaNix.CEventData _PData) 
        {
            Int32 ID = -1;
            Boolean lRefreshGes = false;
            Boolean lRefreshDB = false;

            try 
            {
                // The ID is read from the same nested array as in WAVSPAssetItemInsert.
                ID = (Int32)((object [])((object [])_PData.objParameters)[1])[0];

                if (ID != -1) 
                {
                    // There are three outcomes. Shown and listed: refreshed and updated in place.
                    // Shown but not listed: inserted as in WAVSPAssetItemInsert. No longer shown
                    // but listed: removed.
                    if (WCanBeDisplayed(CIPRemoteConstants.GridElementType.AssetItem, ID)) 
                    {
                        lock (m_LockObjectList) 
                        {
                            if (m_PrincipalIndex.Find(CIPRemoteConstants.GridElementType.AssetItem, 0, ID) != -1) 
                            {
                                WElemRefresh(CIPRemoteConstants.GridElementType.AssetItem, ID);
                                lRefreshDB = WElemUpdate(CIPRemoteConstants.GridElementType.AssetItem, ID, 0, -1);
                                // Only the in-place update sets this flag, and QuickSearch is told
                                // after the lock is released.
                                lRefreshGes = true;
                            } 
                            else 
                            {
                                ManagedDataIndexGridElement lElement = new ManagedDataIndexGridElement(CIPRemoteConstants.GridElementType.AssetItem, ID, 0, 0, "");

                                m_Status.Add(CIPRemoteConstants.GridElementType.AssetItem, ID, "", 0);

                                lRefreshDB = WElemInsert(lElement, -1, (CMsgInfo)(((object [])_PData.objParameters)[0]));
                            }
                        }
                    }
                    else 
                    {
                        if (m_PrincipalIndex.Find(CIPRemoteConstants.GridElementType.AssetItem, 0, ID) != -1) 
                        {
                            // An item that no longer passes the filters is removed from the grid.
                            lRefreshDB = WElemDelete(CIPRemoteConstants.GridElementType.AssetItem, ID, 0);
                        }
                    }
                }

                if (lRefreshGes) 
                {
                    m_View.QuickSearch.ElemUpdated();
                }
            } 
            catch (Exception Ex) 
            {
                CLog.Log.AddException(PluginGrid.m_LogType, Ex);
                lRefreshDB = false;
            }

            return lRefreshDB;
        }

        protected override Boolean WAVSPAssetItemDelete(RenlaNix.CEventData _PData) 
        {
            Int32 ID = -1;
            Boolean lRefreshDB = false;

            try 
            {
                ID = (Int32)((object [])((object [])_PData.objParameters)[1])[0];
                        
                // Delete is attempted for any ID; whether the item was listed is left to
                // WElemDelete.
                lRefreshDB = WElemDelete(CIPRemoteConstants.GridElementType.AssetItem, ID, 0);
            } 
            catch (Exception Ex) 
            {
                CLog.Log.AddException(PluginGrid.m_LogType, Ex);
                lRefreshDB = false;
            }

            return lRefreshDB;
        }

        protected override Boolean WAVSPAssetItemThumbnailDone(RenlaNix.CEventData _PData) 
        {
            Boolean lRefreshDB = false;
            Int32 ID = -1;
            DataClassBase lData;

            try 
            {
                // A thumbnail event refreshes the row only when the level-1 AssetItem data class
                // exists and is not in CLIPNAME mode. The ID is read only in that case.
                lData = m_DataClass.Get(1, CIPRemoteConstants.GridElementType.AssetItem);
                if (lData != null) 
                {

                    if (lData.DisplayMode != CIPRemoteConstants.PluginDisplayMode.CLIPNAME)
                    {
                        ID = (Int32)((object[])((object[])_PData.objParameters)[1])[0];

                        lRefreshDB = WElemRefresh(CIPRemoteConstants.GridElementType.AssetItem, ID);
                    }
                }
            } 
            catch (Exception Ex) 
            {
                CLog.Log.AddException(DataManagementBase.s_LogType, Ex);
                lRefreshDB = false;
            }

            return lRefreshDB;
        }


        public override void FilterComboSearch(Column _Column, Token _Data)
        {
            
            string lSQL = "";
            List<string> LJoin = new List<string>();
            List<string> LUnion = new List<string>();

            List<string> lSelect = new List<string>();
            List<ColumnType> lColonneList = new List<ColumnType>();
            

            try
            {
                // Nothing is done, and SQLRequest is left unchanged, when the column, the token or
                // its Sons are missing or empty.
                if (_Column == null || _Data == null || _Data.Sons == null || _Data.Sons.Count <= 0) return;

                // The owner column keeps asset items whose AssetItemAccess rows mark one of the
                // chosen users or groups as owner (IsProprio = 1). The subquery also repeats the
                // online condition from CalculateWhere.
                if (_Column.ColumnName == ColumnName.ProprioName)
                {
                    Boolean lContainsTEMPLATE = false;

                    // On recherche les assets appartenant aux groupes selectionnes
                    lSQL = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;

                    ColumnFactory.GetJointuresColumnField(m_MainTableName, new ColumnField("", "AssetItemAccess", ""), LJoin, false);
                    foreach (string _Jointure in LJoin)
                    {
                        lSQL += " " + _Jointure;
                    }

                    lSQL += " WHERE ";
					                    if (!m_View.ShowOffline)
                    {
				                        object lSQLObject = lSQL;
                        lSQL = string.Concat(new object [] { lSQLObject, "(AssetItem.Online = ", (byte)TRUTH.TRUE, ") AND " });
                    }
                    else
                    {
                        object lSQLObject = lSQL;
                        lSQL = string.Concat(new object [] { lSQLObject, "(AssetItem.Online = ", (byte)TRUTH.TRUE, " OR (AssetItem.Type = ", (Int32)CIPRemoteConstants.AssetItemType.ARCHIVE, " AND AssetItem.Status < ", 128, ")) AND " });
                    }
				
                    // The UserID IN list starts with 0, so it is never empty. User tokens (Param
                    // not 0) are appended there, and group tokens (Param 0) go to LUnion to match
                    // the group's children in UserTree. Example: user 5 and group 9 give "(UserID
                    // IN (0,5) OR (UserID IN (SELECT ChildID FROM UserTree WHERE ParentID IN
                    // (9))))".
                    lSQL += " IsProprio = 1 AND (UserID IN (0,";
                    foreach (Token token in _Data.Sons)
                    {
                        // Operator tokens are skipped, so all chosen values are combined with OR.
                        if (token.Type != DetectFormatType.OPERATOR)
                        {
                            // A token equal to XT Generic User, by value or original value, adds
                            // no UserID but sets lContainsTEMPLATE.
                            if (token.Value.ToString() == "XT Generic User" || token.OriginalValue.ToString() == "XT Generic User")
                            {
                                lContainsTEMPLATE = true;
                            }
                            else if (token.Param == 0)
                            {
                                LUnion.Add(SqlNumber(token.Value));
                            }
                            else
                            {
                                lSQL += SqlNumber(token.Value) + ",";
                            }
                        }
                    }

                    lSQL = lSQL.TrimEnd(new char[] { ',' }) + ")";

                    if (LUnion.Count > 0)
                    {
                        lSQL += " OR (UserID IN (SELECT ChildID FROM UserTree WHERE ParentID IN (";

                        for (Int32 i = 0; i < LUnion.Count; i++)
                        {
                            lSQL += LUnion[i] + ",";
                        }

                        lSQL = lSQL.TrimEnd(new char[] { ',' }) + ")))";
                    }

                    lSQL += ")";

                    // That flag unions in the asset items that have no AssetItemAccess row with
                    // IsProprio = 1.
                    if (lContainsTEMPLATE)
                    {
                        lSQL += " UNION SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName + 
                            " WHERE NOT EXISTS (SELECT 0 FROM " + 
                                "AssetItemAccess " +
                            " WHERE AssetItem.ID = AssetItemAccess.AssetItemID AND AssetItemAccess.IsProprio = 1)";
                    }

                    // Closes the parenthesis opened at the start of the whole subquery.
                    lSQL += ")";
                    
                                    }
                else if (_Column.ColumnName == ColumnName.AssetMayBeSuppressed)
                {
                    ColumnFactory.GetJointuresColumnField(m_MainTableName, new ColumnField("", "Asset", ""), LJoin, false);

                    lSQL = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName; 

                    foreach (string _Jointure in LJoin)
                    {
                        lSQL += " " + _Jointure;
                    }

                    lSQL += " WHERE ";

                    // Each value token tests Asset.MSListID: "1" means not null, and any other
                    // value means null. Every operator token, AND included, becomes OR. Example:
                    // tokens 1, OR, 0 give "Asset.MSListID IS NOT NULL OR Asset.MSListID IS NULL".
                    foreach (Token token in _Data.Sons)
                    {
                        if (token.Type != DetectFormatType.OPERATOR)
                        {
                            if (token.Value.ToString() == "1")
                            {
                                lSQL += " Asset.MSListID IS NOT NULL";
                            }
                            else
                            {
                                lSQL += " Asset.MSListID IS NULL";
                            }
                        }
                        else
                        {
                            lSQL += " OR ";
                        }
                    }

                    lSQL += ")";
                }
                else if (_Column is ProfileColumn)
                {

                    Boolean indexFlag = false;
                    // Null token values match items whose asset has no ProfileID. The other values
                    // go into one IN list, and the two parts are joined with OR; operators are
                    // ignored.
                    lSQL = "(SELECT AssetItem.ID FROM AssetItem, Asset WHERE Asset.ID = AssetItem.AssetID AND ";

                    List<string> valuelist = new List<string> { };
                    foreach (Token token in _Data.Sons)
                    {
                        if (token.Type != DetectFormatType.OPERATOR)
                        {
                            if (token.Value == null)
                            {
                                indexFlag = true;
                            }
                            else
                            {
                                valuelist.Add(SqlNumber(token.Value));
                            }
                        }
                    }
                    List<string> sqlstrarray = new List<string> { };
                    if (indexFlag)
                    {
                        sqlstrarray.Add("(ProfileID IS NULL)");
                    }
                    if (valuelist.Count > 0)
                    {
                        sqlstrarray.Add(string.Format("(ProfileID IN ({0}))", string.Join(",",valuelist.ToArray())));
                    }
                    if (sqlstrarray.Count > 0)
                    {
                        lSQL += string.Join(" OR ", sqlstrarray.ToArray());
                    }

                    lSQL += ")";
                }
                // Asset Protection
                else if (_Column.ColumnName == ColumnName.AssetProtectedStatus)
                {
                    ColumnFactory.GetJointuresColumnField(m_MainTableName, new ColumnField("","AssetItem", ""), LJoin, false);

                    lSQL = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;

                    foreach (string _Jointure in LJoin)
                    {
                        lSQL += " " + _Jointure;
                    }

                    lSQL += " WHERE ";

                    foreach (Token token in _Data.Sons)
                    {
                        if (token.Type != DetectFormatType.OPERATOR)
                        {
                            if (token.Value.ToString() != "")
                            {
                                Int32 Value = Convert.ToInt32(token.Value.ToString());

                                // A value of 0 matches zero or null. Any other value matches when
                                // all of its bits are set. Example: 6 matches ProtectedStatus 6, 7
                                // or 14 but not 4. Empty values add nothing, and operators become
                                // OR.
                                if (Value == 0)
                                {
                                    lSQL += " (AssetItem.ProtectedStatus = 0 OR AssetItem.ProtectedStatus IS NULL)";
                                }
                                else
                                {
                                    lSQL += " (AssetItem.ProtectedStatus & " + Value.ToString(CultureInfo.InvariantCulture) + " = " + Value.ToString(CultureInfo.InvariantCulture) + ")";
                                }
                            }
                        }
                        else
                        {
                            lSQL += " OR ";
                        }
                    }

                    lSQL += ")";
                }
                else if (_Column is CategoryColumn)
                {

                    // Null values match the column's first field being null, -1 or 0. Other values
                    // form an IN list on that field, and the parts are joined with OR. The final
                    // "))" closes both the inner group and the subquery.
                    lSQL = "(SELECT AssetItem.ID FROM AssetItem, Asset WHERE Asset.ID = AssetItem.AssetID AND (";

                    Boolean lContainsNull = false;
                    List<string> valuelist = new List<string> { };
                    foreach (Token token in _Data.Sons)
                    {                        
                        if (token.Type != DetectFormatType.OPERATOR)
                        {
                            if (token.Value == null)
                            {
                                lContainsNull = true;
                            }
                            else
                            {
                                valuelist.Add(SqlNumber(token.Value));
                            }
                        }
                    }
                    List<string> sqlstrarray = new List<string> { };
                    if (lContainsNull)
                    {
                        sqlstrarray.Add(string.Format("({0}.{1} IS NULL OR {0}.{1} IN (-1, 0))",_Column.Field[0].Table,_Column.Field[0].Name));
                    }
                    if (valuelist.Count > 0)
                    {
                        sqlstrarray.Add(string.Format("({0}.{1} IN ({2}))",_Column.Field[0].Table,_Column.Field[0].Name, string.Join(",", valuelist.ToArray())));
                    }
                    if (sqlstrarray.Count > 0)
                    {
                        lSQL += string.Join(" OR ",sqlstrarray.ToArray());
                    }
                    lSQL += "))";
                }
                else if(_Column.ColumnName==ColumnName.AssetStudy)
                {
                    // Handled by the base. lSQL stays empty, so no IN is added below and
                    // SQLRequest is set to an empty string.
                    base.FilterComboSearch(_Column, _Data);
                    
                    
                }
                else
                {
                    // For other columns, each value token gives its own parenthesized subquery.
                    // Operator tokens place INTERSECT (AND) or UNION (OR) between them. Example: A
                    // OR B gives " (subA)  UNION  (subB) ".
                    foreach (Token Data2 in _Data.Sons)
                    {
                        lSelect.Clear();
                        lColonneList.Clear();

                        if (Data2.Type == DetectFormatType.OPERATOR)
                        {
                            switch ((TokenOperator)Data2.Value)
                            {
                                case TokenOperator.AND:
                                    lSQL += " INTERSECT ";
                                    break;
                                case TokenOperator.OR:
                                    lSQL += " UNION ";
                                    break;
                            }

                            continue;
                        }

                        // Si la valeur est predefinie
                        if (_Column is PredefinedColumn)
                        {
                            // Predefined values compare the column's first field, after the joins
                            // needed to reach its table, with the token as a number.
                            ColumnFactory.GetJointuresColumnField(m_MainTableName, _Column.Field[0], LJoin, false);

                            string  lSQLPredec = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;

                            foreach (string _Jointure in LJoin)
                            {
                                lSQLPredec += " " + _Jointure;
                            }

							lSQLPredec += " WHERE " + _Column.Field[0].Table + "." + _Column.Field[0].Name + "=" + SqlNumber(Data2.Value) + ")";

                            lSelect.Add(lSQLPredec);
                        }
                        else if (_Column is UserfieldColumn)
                        {
                            String lSqlString;
                            // Userfield values are in the asset's userfield table, left-joined on
                            // AssetID to the foreign key that MetadataManager names for asset
                            // profiles.
                            lSqlString = "(SELECT AssetItem.ID "+
                                " FROM AssetItem LEFT JOIN "+((UserfieldColumn)_Column).UFDefinition.AssetTableName.Value +" ON AssetItem.AssetID = "+((UserfieldColumn)_Column).UFDefinition.AssetTableName.Value +"."+MetadataII.MetadataManager.GetFKName(CIPRemoteConstants.ProfileType.ASSET)+ " " ;
                            lSqlString +=" WHERE ("+ (String)((UserfieldColumn)_Column).UFDefinition.ColumnName;

                            // Single quotes in the value are doubled inside the literal. A null
                            // value matches a null or blank field after trimming both ends.
                            if (Data2.Value != null) {
                                lSqlString += "='" + Data2.Value.ToString().Replace("'", "''") + "' ))";
                            }
                            else {
                                lSqlString +="  is null OR ltrim(rtrim(" +
                                (string)((UserfieldColumn)_Column).UFDefinition.ColumnName +
                                ")) = '' ))";
                            }

                            lSelect.Add(lSqlString);
                            
                        }

                        // Column kinds not handled above add no subquery for a value token, but
                        // operator tokens still append their keyword.
                        if (lSelect.Count > 0)
                        {
                            lSQL += " (";
                            for (Int32 i = 0; i < lSelect.Count; i++)
                            {
                                lSQL += lSelect[i];
                                if (i < lSelect.Count - 1) lSQL += " UNION ";
                            }
                            lSQL += ") ";
                        }
                    }
                }

                // Ajout de l'IN
                if (lSQL != "") 
                {
                    // The combined subquery restricts the main table's key under
                    // FILTER_QUICKCOMBOSEARCH_WHERE.
                    m_SQLWhere.Add(enumFiltersOrigin.FILTER_QUICKCOMBOSEARCH_WHERE, m_MainTableName + "." + m_MainTablePKName + " IN (" + lSQL + ")");
                }

                // The text is also kept on the column's filter data, and is empty when no subquery
                // was built.
                _Column.FilterData.SQLRequest = lSQL;
            }

            catch (Exception Ex)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, Ex);
            }
        }

        protected override void FilterQuickTextSearchInternalClear()
        {
            try
            {
                // Clears both once-per-search flags, so the next quick text search can emit the
                // TOD and Limit range conditions again.
                m_TCIn = false;
                m_Limit = false;
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, Ex);
            }
        }

        protected override SQLTokenDetail FilterQuickTextSearchTimeCode(Token _Elem, Column _Colonne, List<string> _RequestListUnion)
        {
            string lResult = "";
            TimeCode lTc = null;
            SQLTokenDetail lDetail = null;

            try
            {
                // For ASSET-origin columns, the table of the column's field is searched: a time
                // code by its exact ToDB value, a date as the whole day.
                if (_Colonne.Origin == ColumnOrigin.ASSET)
                {
                    switch(_Elem.Type)
                    {
                        case DetectFormatType.TIMECODE :
                            lResult = "(SELECT ID FROM AssetItem WHERE AssetID IN (SELECT AssetID FROM "+_Colonne.Field[0].Table+" WHERE "+_Colonne.Field[0].Table+"."+_Colonne.Field[0].Name+" = " + ((TimeCode)_Elem.Value).ToDB().ToString() + "))";
                            break;
                        case DetectFormatType.DATE :
                            lTc = new TimeCode();
                            lTc.SetDateTime(Convert.ToUInt32(((DateTime)_Elem.Value).Year), Convert.ToUInt32(((DateTime)_Elem.Value).Month), Convert.ToUInt32(((DateTime)_Elem.Value).Day), 0, 0, 0, 0, false);

                            lResult += "(SELECT ID FROM AssetItem WHERE AssetID IN (SELECT AssetID FROM "+_Colonne.Field[0].Table+" WHERE "+_Colonne.Field[0].Table+"."+_Colonne.Field[0].Name+" BETWEEN " + lTc.ToDB().ToString();
                            // The day runs from midnight of the date to midnight of the next day.
                            // BETWEEN is inclusive, so the next midnight matches too.
                            lTc.AddDay(1);
                            lResult += " AND " + lTc.ToDB().ToString() + "))";
                            break;
                    }
                }
                else
                {
                    switch(_Elem.Type)
                    {
                        case DetectFormatType.TIMECODE :
                            // TOD limit In and Out share one condition that checks In <= code and
                            // Out >= code. m_TCIn lets only the first of these columns add it
                            // during a search; the second gets null back.
                            if (_Colonne.ColumnName == ColumnName.AssetTodLimitIn || _Colonne.ColumnName == ColumnName.AssetTodLimitOut)
                            {
                                if (!m_TCIn)
                                {
                                    m_TCIn = true;
                                    // Both stored values are divided by 16 and reduced modulo the
                                    // constant before being compared with ToIRQUnit, the same form
                                    // FilterQuickTCSearch uses for dateless codes.
                                    lResult += "(SELECT ID FROM AssetItem WHERE AssetID IN (SELECT Asset.ID FROM Asset WHERE ((Asset.TCIn / 16) % 51788160000) <= " + ((TimeCode)_Elem.Value).ToIRQUnit().ToString() + " AND  ((Asset.TCOut / 16) % 51788160000) >= " + ((TimeCode)_Elem.Value).ToIRQUnit().ToString() + "))";
                                }
                            }
                            else if (_Colonne.ColumnName == ColumnName.AssetLimitIn || _Colonne.ColumnName == ColumnName.AssetLimitOut)
                            {
                                if (!m_Limit)
                                {
                                    m_Limit = true;
                                    lResult += "(SELECT ID FROM AssetItem WHERE AssetID IN (SELECT Asset.ID FROM Asset WHERE ((Asset.LimitIn / 16) % 51788160000) <= " + ((TimeCode)_Elem.Value).ToIRQUnit().ToString() + " AND  ((Asset.LimitOut / 16) % 51788160000) >= " + ((TimeCode)_Elem.Value).ToIRQUnit().ToString() + "))";
                                }
                            }
                            break;
                        case DetectFormatType.DATE :
                            // Dates on tables other than AssetItem or Asset give no condition, so
                            // the method returns null.
                            if (_Colonne.Field[0].Table.ToLower() == "assetitem")
                            {
                                lResult += "(SELECT ID FROM AssetItem WHERE AssetID IN (SELECT AssetItem.AssetID FROM AssetItem WHERE ";
                            }
                            else if (_Colonne.Field[0].Table.ToLower() == "asset")
                            {
                                lResult += "(SELECT ID FROM AssetItem WHERE AssetID IN (SELECT Asset.ID FROM Asset WHERE ";
                            }

                            if (lResult != "")
                            {
                                lTc = new TimeCode();
                                lTc.SetDateTime(Convert.ToUInt32(((DateTime)_Elem.Value).Year), Convert.ToUInt32(((DateTime)_Elem.Value).Month), Convert.ToUInt32(((DateTime)_Elem.Value).Day), 0, 0, 0, 0, false);
                                lResult += _Colonne.Field[0].Table + "." + _Colonne.Field[0].Name + " BETWEEN " + lTc.ToDB().ToString();
                                lTc.AddDay(1);
                                lResult += " AND " + lTc.ToDB().ToString() + "))";
                            }
                            break;
                    }
                }
                // The result is appended to _RequestListUnion without a duplicate check, unlike
                // the keyword search.
                if (lResult != "")
                {
                    lDetail = new SQLTokenDetail();
                    lDetail.Operator = eSQLTokenDetailOperator.NONE;
                    lDetail.SQL = lResult;

                    if (_RequestListUnion != null)
                    {
                        _RequestListUnion.Add(lResult);
                    }
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, Ex);
                lDetail = null;
            }
            return lDetail;
        }

        protected override SQLTokenDetail FilterQuickTextSearchKeyword (Token _Elem, Column _Colonne, List<string> _RequestListUnion, Boolean _Recursive)
        {
            string lWhere = "";
            string lResult = "";
            string lValue = "";

            SQLTokenDetail lDetail = null;

            try 
            {
                if (_Elem.Type ==  DetectFormatType.TEXT) 
                {
                    // Enclosing quotes are stripped and single quotes doubled before
                    // FilterProtectValue runs. The LIKE patterns below use & as the escape
                    // character.
                    lWhere = Token2SQL.FilterProtectValue(_Elem.Value.ToString().Trim(new char[] {'\"', '\'' }).Replace("'", "''"));

                    if (_Elem.Prefix == StringOption.LIKE) 
                    {
                        // Prefix LIKE matches keywords ending in the term, or containing it when
                        // the suffix is LIKE too.
                        lValue = "Value LIKE '%" + lWhere + (_Elem.Suffix == StringOption.LIKE ? "%" : "") + "' ESCAPE '&' ";
                    } 
                    else if (_Elem.Prefix == StringOption.STRING) 
                    {
                        lValue = "Value = '" + lWhere + "'";
                    } 
                    else 
                    {
                        // Values in which ContainsMagicChaf finds a match use word-boundary LIKE
                        // tests: exact, last word, middle word and first word, each ending at a
                        // space unless the suffix is LIKE. Example: "news" matches "news", "top
                        // news", "top news today" and "news today".
                        if (Token2SQL.ContainsMagicChaf(lWhere))
                        {
                            lValue = "Value = '" + lWhere + "' " +
                                "OR Value LIKE '% " + lWhere + "' ESCAPE '&' " +
                                "OR ";
                            if (_Elem.Suffix == StringOption.LIKE)
                            {
                                lValue += "Value LIKE '% " + lWhere + "%' ESCAPE '&' " +
                                    "OR Value LIKE '" + lWhere + "%' ESCAPE '&' ";
                            }
                            else
                            {
                                lValue += "Value LIKE '% " + lWhere + " %' ESCAPE '&' " +
                                    "OR Value LIKE '" + lWhere + " %' ESCAPE '&' ";
                            }

                        }
                        else
                        {
                            if (_Elem.Suffix == StringOption.LIKE)
                            {
                                lWhere += '*';
                            }
                            // Other values use the full-text contains predicate on a quoted term.
                            // The * appended when the suffix is LIKE makes it a prefix term.
                            lValue = "contains(Value, '\"" + lWhere + "\"')";
                        }
                    }


                    lResult = "(SELECT AssetItem.ID FROM AssetItem WHERE AssetItem.AssetID IN (SELECT AssetKeyword.AssetID FROM AssetKeyword WHERE AssetKeyword.KeywordID IN " + 
                        "(SELECT ID FROM Keyword WHERE " + lValue + "))) ";
                } 
                else if (_Elem.Type == DetectFormatType.ID) 
                {
                    // An ID token matches assets tagged with that keyword ID directly.
                    lResult = "(SELECT AssetItem.ID FROM AssetItem WHERE AssetItem.AssetID IN (SELECT AssetKeyword.AssetID FROM AssetKeyword WHERE AssetKeyword.KeywordID = " + SqlNumber(_Elem.Value) + ")) ";
                } 
                else if (_Elem.Type == DetectFormatType.KEYWORD) 
                {
                    // A recursive search takes every keyword in the same tree whose Left and Right
                    // lie within the bounds of tree element ID. A non-recursive search takes only
                    // that element's keyword.
                    if (_Recursive) 
                    {
                        lResult = "(SELECT AssetItem.ID FROM AssetItem WHERE AssetItem.AssetID IN (SELECT AssetKeyword.AssetID FROM AssetKeyword WHERE AssetKeyword.KeywordID IN " + 
                            "(SELECT KWID FROM KeywordTreeElem WHERE [Left] >= " +
                            "(SELECT [Left] FROM KeywordTreeElem WHERE ID = " + SqlNumber(_Elem.Value) + ") AND [Right] <= " + 
                            "(SELECT [Right] FROM KeywordTreeElem WHERE ID = " + SqlNumber(_Elem.Value) + ") AND KeywordTreeID = " + 
                            "(SELECT KeywordTreeID FROM KeywordTreeElem WHERE ID = " + SqlNumber(_Elem.Value) + "))))";
                    } 
                    else 
                    {
                        lResult = "(SELECT AssetItem.ID FROM AssetItem WHERE AssetItem.AssetID IN (SELECT AssetKeyword.AssetID FROM AssetKeyword WHERE AssetKeyword.KeywordID = " + 
                            "(SELECT KWID FROM KeywordTreeElem WHERE ID = " + SqlNumber(_Elem.Value) + "))) ";
                    }
                }

                if(lResult != "")
                {                        
                    lDetail = new SQLTokenDetail();
                    lDetail.Operator = eSQLTokenDetailOperator.NONE;
                    lDetail.SQL = lResult;
                    // Identical subqueries are added to the union list only once.
                    if (_RequestListUnion != null && !_RequestListUnion.Contains(lResult)) 
                    {
                        _RequestListUnion.Add(lResult);
                    }
                }
            } 
            catch (Exception Ex) 
            {
                CLog.Log.AddException(PluginGrid.m_LogType, Ex);
                lDetail = null;
            }

            return lDetail;
        }

        public override void FilterQuickTCSearch(TimeCode _Tc)
        {
            string lSQL = "";

            try
            {
                // Edit filters are reset first, so only this time-code condition and the defaults
                // remain before the index refresh.
                IPEditFiltersReset();
				
                // A time code without a date compares only the time of day, with both limits
                // divided by 16 and taken modulo the constant. With a date, the full ToDB values
                // are compared.
                if (_Tc.IsDateNull())
                {
                    lSQL += " (((AssetItem.AssetItemTodLimitIn / 16) % 51788160000) <= " + _Tc.ToIRQUnit().ToString() + " AND " + "((AssetItem.AssetItemTodLimitOut / 16) % 51788160000) >= " + _Tc.ToIRQUnit().ToString()+ ")";
                }
				else
                {
                   lSQL += " (AssetItem.AssetItemTodLimitIn <= " + _Tc.ToDB().ToString() + " AND AssetItem.AssetItemTodLimitOut >= " + _Tc.ToDB().ToString() +")";
                }

                m_SQLWhere.Add(enumFiltersOrigin.FILTER_QUICKTCSEARCH_WHERE, lSQL);

                RefreshIndex(false);
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(PluginGrid.m_LogType, Ex);
            }
        }

        /// <summary>
        /// Formats a value as an invariant Int64 string, so the text spliced into SQL is only
        /// digits with an optional sign. A non-numeric string throws FormatException, which the
        /// caller's handler logs; null gives "0".
        /// </summary>
        private static string SqlNumber(object _Value)
        {
            return Convert.ToInt64(_Value).ToString(CultureInfo.InvariantCulture);
        }
    }
}
