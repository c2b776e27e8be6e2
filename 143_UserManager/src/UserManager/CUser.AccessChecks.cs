/*
 * Decides whether this user may act on layouts, toolbars, external operations, asset items and
 * other elements. It combines the permission table in Rights with a per-item access level. Create
 * actions and admin checks are answered from Rights alone. Other actions call getAccessType or
 * getAccessTypeFromUser, which query access tables over the remote database and reduce the rows to
 * a RightLevel of User, Group or All, then hand that level to Rights.CanDo. getAccessType keeps
 * per-item levels in the shared m_LastAccessType list for five seconds, so repeated checks inside
 * that window skip the query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using CIpRemoteDb;
using TorvoLinReturnCode;
using CLog = Log.CLog;

namespace UserManager
{
    public partial class CUser
    {
        /// <summary>
        /// Layout checks: any database Status other than 1 makes every action except create fall
        /// through to false.
        /// </summary>
        public Boolean CanI(LAYOUT _Action, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params int[] _LayoutIDs)
        {
            try
            {
                // Create has no existing layout to inspect, so it is judged only at the User level
                // without touching the database.
                if (_Action == LAYOUT.CREATE_LAYOUT)
                    return this.Rights.CanDo(Elements.Layout, (byte)_Action, RightLevel.User);

                if (_IpRemoteDb.Status == 1)
                {
                    // A delete with no IDs, or whose first ID is -1, passes if Rights grants
                    // delete at any of the All, Group or User levels.
                    if (_Action == LAYOUT.DELETE_LAYOUT && (_LayoutIDs.Length == 0 || _LayoutIDs[0] == -1))
                    {
                        return (this.Rights.CanDo(Elements.Layout, (byte)_Action, RightLevel.All) ||
                                this.Rights.CanDo(Elements.Layout, (byte)_Action, RightLevel.Group) ||                                this.Rights.CanDo(Elements.Layout, (byte)_Action, RightLevel.User)); // A user can delete a layout not linked to other element
                    }
                    else
                    {
                        // With control off, getAccessType also accepts a row with IsProprio false
                        // for one of the user's m_ListID entries as User level; view is the only
                        // layout action looked up that way.
                        Boolean vbWithControl = false;
                        if (_Action == LAYOUT.VIEW_LAYOUT)
                            vbWithControl = false;
                        else
                            vbWithControl = true;

                        // getAccessType combines the levels of all given layouts into one, and
                        // CanDo checks the action at that combined level.
                        return this.Rights.CanDo(Elements.Layout, (byte)_Action, this.getAccessType(Elements.Layout, _IpRemoteDb, vbWithControl, _LayoutIDs));
                    }                    
                }
            }
            catch (Exception e)
            { CLog.Log.AddException(m_LogType, e); }
            // Reached when Status is not 1 or after a logged exception, so both deny.
            return false;
        }

        /// <summary>
        /// Toolbar checks follow the layout rules without the delete special case: create at User
        /// level, view with control off, everything else with control on.
        /// </summary>
        public Boolean CanI(TOOLBAR _Action, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params int[] _ToolBarIDs)
        {
            try
            {
                if (_Action == TOOLBAR.CREATE_TOOLBAR)
                    return this.Rights.CanDo(Elements.ToolBar, (byte)_Action, RightLevel.User);

                if (_IpRemoteDb.Status == 1)
                {

                    Boolean vbWithControl = false;
                    if (_Action == TOOLBAR.VIEW_TOOLBAR)
                        vbWithControl = false;
                    else
                        vbWithControl = true;
                    return this.Rights.CanDo(Elements.ToolBar, (byte)_Action, this.getAccessType(Elements.ToolBar, _IpRemoteDb, vbWithControl, _ToolBarIDs));
                }
            }
            catch (Exception e)
            { CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        /// <summary>
        /// Ignores the database and the IDs: the answer is the Rights entry for this action at the
        /// All level.
        /// </summary>
        public Boolean CanI(XTOPERATION _Action, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params int[] _AssetItemIDs)
        {
            try
            {
                return this.Rights.CanDo(Elements.XtOperation, (byte)_Action, RightLevel.All);
            }
            catch (Exception e)
            { CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        /// <summary>
        /// Access here depends on which user _UserID the item belongs to rather than on item IDs.
        /// Create and copy are checked at the User level without the database; other actions use
        /// the level from getAccessTypeFromUser, and a Status other than 1 denies.
        /// </summary>
        public Boolean CanIFromUser(ASSET_ITEM _Action, int _UserID, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            try
            {
                if (_Action == ASSET_ITEM.CREATE)
                    return this.Rights.CanDo(Elements.Asset_Item, (byte)_Action, RightLevel.User);
                
                if (_Action == ASSET_ITEM.COPY)
                    return this.Rights.CanDo(Elements.Asset_Item, (byte)_Action, RightLevel.User);

                if (_IpRemoteDb.Status == 1)
                {
                    Boolean vbWithControl = false;
                    if (_Action == ASSET_ITEM.VIEW || _Action == ASSET_ITEM.COPY)
                        vbWithControl = false;
                    else
                        vbWithControl = true;

                    return this.Rights.CanDo(Elements.Asset_Item, (byte)_Action, this.getAccessTypeFromUser(_UserID, _IpRemoteDb, vbWithControl));
                }
            }
            catch (Exception e)
            { CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        /// <summary>
        /// Admins always pass; others need action value 32 on asset items at the User level.
        /// </summary>
        public Boolean CanIPublishMyClip()
        {
            try
            {
                if(this.IsAdmin)
                    return true;                              
                return this.Rights.CanDo(Elements.Asset_Item, 32, RightLevel.User);
                                
            }
            catch (Exception e)
            { CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        /// <summary>
        /// Admins pass without consulting Rights; otherwise the stored CanChangeProfile flag
        /// decides. The profile, file, views and remote-manager checks below follow the same
        /// pattern with their own flags.
        /// </summary>
        public Boolean CanIChangeProfile()
        {
            if (this.IsAdmin)
                return true;
           
            return this.Rights.CanChangeProfile;
        }

        public Boolean CanIManageProfile()
        {
            if (this.IsAdmin)
                return true;
           
            return this.Rights.CanManageProfile;
        }

        public Boolean CanIDeleteFile()
        {
            if (this.IsAdmin)
                return true;
           
            return this.Rights.CanDeleteFile;
        }

        /// <summary>
        /// Access Rights tied to the main menu item : "Media Management>Views"
        /// </summary>
        public Boolean CanIViewMediaMgmtViews()
        {
            if (this.IsAdmin)
                return true;

            return this.Rights.CanViewMediaMgmtViews;
        }

        /// <summary>
        /// Access Rights tied to the main menu item : "Config>Remote Manager"
        /// </summary>
        public Boolean CanIConfigureRemoteManager()
        {
            if (this.IsAdmin)
                return true;

            return this.Rights.CanConfigureRemoteManager;
        }

        /// <summary>
        /// Same shape as CanIPublishMyClip, using action value 128.
        /// </summary>
        public Boolean CanIArchiveMyClip()
        {
            try
            {
                if (this.IsAdmin)
                    return true;
                return this.Rights.CanDo(Elements.Asset_Item, 128, RightLevel.User);

            }
            catch (Exception e)
            { CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        //Instance methods
        private RightLevel getAccessType(Elements _elem, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params int[] _IDs)
        {
            // Defaults the lookup to control on.
            return this.getAccessType(_elem, _IpRemoteDb, true, _IDs);
        }
        /// <summary>
        /// Resolves one RightLevel for a set of element IDs. Each ID gets its own level, cached in
        /// m_LastAccessType and looked up with a key built from element, ID and control flag. The
        /// combined result is All if any ID is All or unresolved, else Group if any ID is Group,
        /// else User. An empty ID list yields User; any exception yields All.
        /// </summary>
        private RightLevel getAccessType(Elements _elem, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, Boolean _WithControl, params int[] _IDs)
        {
            SqlDataReader vfrmDataReader = null;
            // Starting from All means an early failure leaves the most restrictive answer the rest
            // of the method uses.
            RightLevel viResult = RightLevel.All;

            try
            {
                Boolean vbWithControl = _WithControl;
                String vsCondition = " IN (";
                int iSearchCounter = 0;
                int viCurrentID = -1;

                // Refresh m_LastAccessType list
                for (int i = 0; i < m_LastAccessType.Count; i++)
                {
                    // Entries older than five seconds are dropped before any lookup; i-- keeps the
                    // loop from skipping the entry that shifts into the removed slot.
                    if (m_LastAccessType[i].SearchTime < DateTime.Now.AddSeconds(-5))
                    {
                        m_LastAccessType.RemoveAt(i);
                        i--;
                    }
                }

                // Define a search condition
                for(int i = 0; i < _IDs.Length; i++)
                {
                    // Uncached IDs are appended to the IN list. A cached All for any ID ends the
                    // call with All, since the final combination returns All as soon as one ID is
                    // All.
                    if (!m_LastAccessType.Contains(new CAccessType(_elem, _IDs[i], _WithControl))) // If this ID does not belong to the research list then add it
                    {
                        iSearchCounter++;
                        vsCondition += _IDs[i] + ",";
                    }
                    else if (m_LastAccessType[m_LastAccessType.IndexOf(new CAccessType(_elem, _IDs[i], _WithControl))].Level == RightLevel.All) // Or if only one of the given ID as not A access level the return the given ID
                    {
                        return RightLevel.All;
                    }
                    //else, nothing to do the je already have this ID in my list and the access level is User or Group.
                }

                // Drops the trailing comma and closes the list: IDs 4 and 9 give " IN (4,9) ".
                // When every ID was cached this yields " IN ) ", which is never used because
                // iSearchCounter is then 0.
                vsCondition = vsCondition.Remove(vsCondition.Length - 1,1) + ") ";

                // Only uncached IDs are queried, and only while Status is 1; otherwise the cached
                // levels alone decide.
                if (iSearchCounter > 0 && _IpRemoteDb.Status == 1)
                {
                    String vsSelectCommand = "";
                    // Each query unions direct access rows with rows naming the UserTree parent of
                    // the access user. Columns 0 to 2 hold that user or parent ID, IsProprio and
                    // the item ID. Rows are ordered by item ID so all rows for one item arrive
                    // together.
                    switch (_elem)
	                {
		                case Elements.Asset_Item:
                            vsSelectCommand = "(SELECT UserID as ID,IsProprio, AssetItemID FROM AssetItemAccess WHERE AssetItemID" + vsCondition + " " +
								              ") UNION (SELECT ParentID as ID,IsProprio, AssetItemID FROM UserTree,AssetItemAccess WHERE ChildID=UserID AND AssetItemID" + vsCondition + " " +
									          ") ORDER BY AssetItemID";
                            break;
		                case Elements.Playlist:
                            vsSelectCommand = "(SELECT UserID as ID, IsProprio, PlayListItemID FROM PlaylistAccess WHERE PlayListItemID" + vsCondition +
                                              ") UNION (SELECT ParentID as ID, IsProprio, PlayListItemID FROM UserTree,PlaylistAccess WHERE ChildID=UserID AND PlayListItemID" + vsCondition +
                                              ") ORDER BY PlayListItemID";
			                break;
                        case Elements.TimeLine:
                            vsSelectCommand = "(SELECT UserID as ID, IsProprio, TimeLineID FROM TimeLineAccess WHERE TimeLineID" + vsCondition +
                                              ") UNION (SELECT ParentID as ID, IsProprio, TimeLineID FROM UserTree,TimeLineAccess WHERE ChildID=UserID AND TimeLineID" + vsCondition +
                                              ") ORDER BY TimeLineID";
			                break;
                        case Elements.Bin:
                            vsSelectCommand = "(SELECT UserID as ID, IsProprio, BinID FROM BinAccess WHERE BinID" + vsCondition +
                                              ") UNION (SELECT UserTree.ParentID as ID, IsProprio, BinID FROM UserTree,BinAccess WHERE ChildID=UserID AND BinID" + vsCondition +
                                              ") ORDER BY BinID";
			                break;

                        // BinTree reads the same BinAccess rows as Bin.
                        case Elements.BinTree:
                            vsSelectCommand = "(SELECT UserID as ID, IsProprio, BinID FROM BinAccess WHERE BinID" + vsCondition +
                                              ") UNION (SELECT UserTree.ParentID as ID, IsProprio, BinID FROM UserTree,BinAccess WHERE ChildID=UserID AND BinID" + vsCondition +
                                              ") ORDER BY BinID";
                            break;

                        case Elements.Event:
                            vsSelectCommand = "(SELECT UserID as ID, IsProprio, LogsheetID FROM LogsheetAccess WHERE LogsheetID" + vsCondition +
                                              ") UNION (SELECT UserTree.ParentID as ID, IsProprio, LogsheetID FROM UserTree,LogsheetAccess WHERE ChildID=UserID AND LogsheetID" + vsCondition +
                                              ") ORDER BY LogsheetID";
			                break;

                        case Elements.Log:
                            vsSelectCommand = "(SELECT UserID as ID, IsProprio, LogID FROM LogAccess WHERE LogID" + vsCondition +
                                              ") UNION (SELECT UserTree.ParentID as ID, IsProprio, LogID FROM UserTree,LogAccess WHERE ChildID=UserID AND LogID" + vsCondition +
                                              ") ORDER BY LogID";
			                break;

                        case Elements.KeywordGrid:
                            vsSelectCommand = "(SELECT UserID as ID, IsProprio, KeyWordGridID FROM KeyWordGridAccess WHERE KeyWordGridID" + vsCondition +
                                              ") UNION (SELECT UserTree.ParentID as ID, IsProprio, KeyWordGridID FROM UserTree,KeyWordGridAccess WHERE ChildID=UserID AND KeyWordGridID" + vsCondition +
                                              ") ORDER BY KeyWordGridID";
			                break;

                        case Elements.Dictionary:
                            vsSelectCommand = "(SELECT UserID as ID, IsProprio, KeyWordTreeID FROM KeyWordTreeAccess WHERE KeyWordTreeID" + vsCondition +
                                              ") UNION (SELECT UserTree.ParentID as ID, IsProprio, KeyWordTreeID FROM UserTree,KeyWordTreeAccess WHERE ChildID=UserID AND KeyWordTreeID" + vsCondition +
                                              ") ORDER BY KeyWordTreeID";
			                break;

                        // All three target kinds share TargetAccess.
                        case Elements.Target:
                        case Elements.Target_Braveren:
                        case Elements.Target_CE:
                            vsSelectCommand = "(SELECT UserID as ID, IsProprio, TargetID FROM TargetAccess WHERE TargetID" + vsCondition +
                                              ") UNION (SELECT UserTree.ParentID as ID, IsProprio, TargetID FROM UserTree,TargetAccess WHERE ChildID=UserID AND TargetID" + vsCondition +
                                              ") ORDER BY TargetID";
			                break;

                        case Elements.Layout:
                            vsSelectCommand = "(SELECT UserID as ID, IsProprio, LayOutID FROM LayOutAccess WHERE LayOutID" + vsCondition +
                                              ") UNION (SELECT UserTree.ParentID as ID, IsProprio, LayOutID FROM UserTree,LayOutAccess WHERE ChildID=UserID AND LayOutID" + vsCondition +
                                              ") ORDER BY LayOutID";
			                break;
                        case Elements.ToolBar:
                            vsSelectCommand = "(SELECT UserID as ID, IsProprio, ToolBarID FROM ToolBarAccess WHERE ToolBarID" + vsCondition +
                                              ") UNION (SELECT UserTree.ParentID as ID, IsProprio, ToolBarID FROM UserTree,ToolBarAccess WHERE ChildID=UserID AND ToolBarID" + vsCondition +
                                              ") ORDER BY ToolBarID";
			                break;
                        // Other element kinds leave vsSelectCommand empty.
                        default:
			                break;
	                }


                    viCurrentID = -1; 
                    if (_IpRemoteDb.Select(ref vfrmDataReader, vsSelectCommand) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        // Holds the (ID, IsProprio) pairs of the item currently being read; it is
                        // cleared each time an item's level is cached.
                        ArrayList vlSearchList = new ArrayList();
                        if (vfrmDataReader.HasRows)
                        {
                            while (vfrmDataReader.Read())
                            {
                                // A new item ID in column 2 closes the previous item's group: its
                                // level is computed from vlSearchList and cached before the list
                                // is cleared.
                                if (viCurrentID != vfrmDataReader.GetInt32(2))
                                {
                                    if (viCurrentID != -1)
                                    {
                                        // A row with this user's m_ID and IsProprio true gives
                                        // User. Otherwise a true row for any m_ListID entry gives
                                        // Group, and with control off a false row for an entry
                                        // gives User and stops the scan. With no match the item
                                        // stays All. Example: m_ListID {7} and row (7,false) give
                                        // User with control off and All with control on.
                                        viResult = RightLevel.All;
                                        if (vlSearchList.Contains(new Access(m_ID, true)))
                                        {
                                            viResult = RightLevel.User;
                                        }
                                        else
                                        { 
                                            for (int i = 0; i < m_ListID.Count; i++)
                                            {
                                                if (vlSearchList.Contains(new Access((int)m_ListID[i], true)))
                                                {
                                                    viResult = RightLevel.Group;
                                                }
                                                if (!vbWithControl && vlSearchList.Contains(new Access((int)m_ListID[i], false)))
                                                {
                                                    viResult = RightLevel.User;
                                                    break;
                                                }
                                            }
                                        }
                                        m_LastAccessType.Add(new CAccessType(_elem, viCurrentID, viResult, _WithControl));
                                        vlSearchList.Clear();
                                    }
                                    viCurrentID = vfrmDataReader.GetInt32(2);
                                }
                                // Each row, including the first of a new item, is added after the
                                // group check, so it lands in the new item's list.
                                Access vbAccess = new Access(vfrmDataReader.GetInt32(0), vfrmDataReader.GetBoolean(1));
                                vlSearchList.Add(vbAccess);
                            }
                        }
                        else
                        {
                            // With no rows at all, every requested ID, including ones already
                            // cached, is cached as All.
                            for (int i = 0; i < _IDs.Length; i++)
                            {
                                m_LastAccessType.Add(new CAccessType(_elem, _IDs[i], RightLevel.All, _WithControl));
                            }
                        }
                        // The last item's group is never closed inside the loop, so it is
                        // evaluated here with the same rule and cached under viCurrentID.
                        viResult = RightLevel.All;
                        if (vlSearchList.Contains(new Access(m_ID, true)))
                        {
                            viResult = RightLevel.User;
                        }
                        else
                        {
                            for (int i = 0; i < m_ListID.Count; i++)
                            {
                                if (vlSearchList.Contains(new Access((int)m_ListID[i], true)))
                                {
                                    viResult = RightLevel.Group;
                                }
                                if (!vbWithControl && vlSearchList.Contains(new Access((int)m_ListID[i], false)))
                                {
                                    viResult = RightLevel.User;
                                    break;
                                }
                            }
                        }
                        m_LastAccessType.Add(new CAccessType(_elem, viCurrentID, viResult, _WithControl));
                    }
                    if (vfrmDataReader != null)
                    {
                        vfrmDataReader.Close();
                        vfrmDataReader = null;
                    }

                }
                 
                // Starts at User. A cached All, or an ID with no cache entry, makes the result All
                // at once; a cached Group turns the result into Group while the scan continues.
                // Example: levels User and Group give Group; User plus an uncached ID give All.
                // IDs that were queried but had no result rows have no entry, so they count as
                // All.
                viResult = RightLevel.User;
                int viIndex = -1;
                for (int i = 0; i < _IDs.Length; i++)
                {
                    if (m_LastAccessType.Contains(new CAccessType(_elem, _IDs[i], _WithControl)))
                    {
                        viIndex = m_LastAccessType.IndexOf(new CAccessType(_elem, _IDs[i], _WithControl));
                        if (m_LastAccessType[viIndex].Level == RightLevel.All)
                        {
                            viResult = RightLevel.All;
                            break;
                        }
                        else if (m_LastAccessType[viIndex].Level == RightLevel.Group)
                        {
                            viResult = RightLevel.Group;
                        }
                        else if (m_LastAccessType[viIndex].Level == RightLevel.User)
                        {
                        }
                    }
                    else
                    {
                        viResult = RightLevel.All;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure denies down to All rather than returning a partial level.
                viResult = RightLevel.All;
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The reader is still open here only when an exception skipped the close above;
                // that case is logged before closing.
                if (vfrmDataReader != null)
                {
                    CLog.Log.AddError(m_LogType, "CUser -- getElementProprio -- _DataReader was still opened!! It has been closed.");
                    vfrmDataReader.Close();
                    vfrmDataReader = null;
                }
            }
            return viResult;
        }

        /// <summary>
        /// Compares the item's user _UserID with this user. The same ID gives User; a UserTree
        /// parent of _UserID that appears in m_ListID gives Group. Anything else, a Status other
        /// than 1, or an exception gives All.
        /// </summary>
        private RightLevel getAccessTypeFromUser(int _UserID, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params Boolean []_WithControl)
        {
            SqlDataReader vfrmDataReader = null;
            try
            {
                if (_UserID == m_ID)
                    return RightLevel.User ;

                if (_IpRemoteDb.Status == 1)
                {

                    String vsSelectCommand = "SELECT ParentID FROM UserTree WHERE ChildID=@1";
                   
                    // Select receives _UserID as the value for @1 instead of having it
                    // concatenated into the text.
                    if (_IpRemoteDb.Select(ref vfrmDataReader, vsSelectCommand, _UserID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (vfrmDataReader.Read())
                        {
                            // Returning from inside the loop leaves the reader open; the finally
                            // block closes it.
                            if (m_ListID.Contains(vfrmDataReader.GetInt32(0)))
                                return RightLevel.Group;                            
                        }
                    }
                    if (vfrmDataReader != null)
                    {
                        vfrmDataReader.Close();
                        vfrmDataReader = null;
                    }

                }

            }
            catch (Exception e)
            { CLog.Log.AddException(m_LogType, e); }
            finally
            {
                if (vfrmDataReader != null)
                {
                    vfrmDataReader.Close();
                    vfrmDataReader = null;
                }
            }

            // Reached when no group match was found or the lookup failed, so the result is the
            // most restrictive level.
            return RightLevel.All; 
        }

        /// <summary>
        /// Maps log IDs to the distinct LogsheetID values of their Log rows. An empty ID list or a
        /// Status other than 1 returns an empty array. A failed query or exception returns whatever
        /// IDs were read before it.
        /// </summary>
        private int[] getEventIDsFromLogs(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params int[] _LogIDs)
        {
            SqlDataReader vfrmDataReader = null;
            List<int> vilResult = new List<int>();
            try
            {
                if (_IpRemoteDb.Status == 1 && _LogIDs.Length > 0)
                {
                    String vsSelectCommand = "SELECT DISTINCT LogsheetID FROM Log WHERE ID IN(";
                    for (int i = 0; i < _LogIDs.Length; i++)
                    {
                        vsSelectCommand += _LogIDs[i] + ",";
                    }
                    // Replaces the trailing comma with the closing parenthesis: log IDs 10 and 11
                    // give "... WHERE ID IN(10,11)".
                    vsSelectCommand = vsSelectCommand.Remove(vsSelectCommand.Length - 1,1) + ")";
                    if (_IpRemoteDb.Select(ref vfrmDataReader, vsSelectCommand) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (vfrmDataReader.Read())
                        {
                            vilResult.Add(vfrmDataReader.GetInt32(0));
                        }
                    }

                    if (vfrmDataReader != null)
                    {
                        vfrmDataReader.Close();
                        vfrmDataReader = null;
                    }
                }
            }
            catch (Exception e)
            { CLog.Log.AddException(m_LogType, e); }
            finally
            {
                if (vfrmDataReader != null)
                {
                    vfrmDataReader.Close();
                    vfrmDataReader = null;
                }
            }
            return vilResult.ToArray();
        }
		/// <summary>
		/// Delegates to the three-argument Save, passing true as the last argument.
		/// </summary>
		public Boolean Save(String _Password, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            return Save(_Password, _IpRemoteDb, true);
        }
    }
}
