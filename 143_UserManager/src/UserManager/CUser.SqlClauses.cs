/*
 * Builds SQL WHERE-clause fragments that limit a query to the rows the current user may see or act
 * on, with one read-only string property for each kind of object and right. Each getter checks
 * IsAdmin first, then asks Rights.CanDo for the matching element and right at RightLevel.All, then
 * Group, then User, and returns the fragment for the first level that passes. The result is an
 * always-true " 1=1 " or a base filter, a subquery over the object's access table that also
 * matches through UserTree, a subquery that matches only on the user, or " 0=1 " when no level
 * passes. The user-matching text comes from the m_sql_IN_UserID field, or from ID in some delete
 * branches, and is concatenated straight into the SQL. Any exception is logged under m_LogType and
 * turned into " 0=1 ", so a failure gives a filter that matches no rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using RenlaNix;
using CLog = Log.CLog;

namespace UserManager {
    public partial class CUser {

        /// <summary>
        /// Filter on AssetItem rows for the ASSET_ITEM_PUBLISH right. Unlike most properties here,
        /// the All level does not return " 1=1 ". It still keeps only rows with a non-zero LsmID or
        /// of type ITEM, so the outer query must expose a table or alias named AssetItem.
        /// </summary>
        public string AssetItemClauseWithPublishRight {
            get {

                string _sfiltre = "";

                try {
                    // Admins skip that base filter completely and get the always-true predicate,
                    // so an admin can see asset items that a user with All-level publish rights
                    // cannot.
                    if (IsAdmin) return " 1=1 ";
                    // _sfiltre is still empty here. Prefixing it changes nothing and only keeps
                    // the three branches alike.
                    if (Rights.CanDo(Elements.Asset_Item, (int)Right.ASSET_ITEM_PUBLISH, RightLevel.All))
                        return _sfiltre + " (AssetItem.LsmID != 0 or AssetItem.Type=" + (byte)ASSETITEM_TYPE.ITEM + ") ";
                    else
                        if (Rights.CanDo(Elements.Asset_Item, (int)Right.ASSET_ITEM_PUBLISH, RightLevel.Group)) {

                            // Group level: the item must pass the LsmID/Type test and have an
                            // access row with IsProprio=1 whose UserID matches the fragment
                            // itself, or is the ChildID of a UserTree row whose ParentID matches
                            // it. m_sql_IN_UserID is pasted right after the column name, so it
                            // must form a complete comparison on its own.
                            _sfiltre += " AssetItem.ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE "
                               + " ((AssetItem.LsmID != 0 or AssetItem.Type=" + (byte)ASSETITEM_TYPE.ITEM + ") AND AssetItemAccess.IsProprio=1 AND AssetItemAccess.AssetItemID = AssetItem.ID AND (UserID  "
                               + m_sql_IN_UserID + "  OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                               + m_sql_IN_UserID + " )) ))";

                            // The returned text has no leading space, unlike the other branches.
                            // The caller's concatenation has to supply the separator.
                            return _sfiltre;
                        }
                        else
                            if (Rights.CanDo(Elements.Asset_Item, (int)Right.ASSET_ITEM_PUBLISH, RightLevel.User)) {
                                // User level: the same owner-row test as the Group branch, without
                                // the UserTree alternative. Only access rows whose own UserID
                                // matches the fragment qualify.
                                _sfiltre += "AssetItem.ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE "
                                   + " ((AssetItem.LsmID != 0 or AssetItem.Type=" + (byte)ASSETITEM_TYPE.ITEM + ") AND AssetItemAccess.IsProprio=1 AND AssetItemAccess.AssetItemID = AssetItem.ID AND (UserID  "
                                   + m_sql_IN_UserID + ") )) ";

                                return _sfiltre;
                            }
                            else
                                return _sfiltre + " 0=1 ";
                }
                catch (System.Exception e) {
                    // Any exception while building the text, including one thrown from
                    // Rights.CanDo, is logged here. Control then falls through to the deny-all
                    // return below.
                    CLog.Log.AddException(m_LogType, e);
                }
                // " 0=1 " is never true, so a failed build filters out every row instead of
                // widening access.
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Combined filter for bin elements. It builds one parenthesised OR of three groups, clips,
        /// playlists and timelines, and each group pairs an ElemType test with the right for that
        /// type. A row of a type the user has no right to matches no group. Example: All on clips,
        /// nothing on playlists and User on timelines gives "(( (ElemType = c) ) OR( ElemType = p
        /// AND 0=1 ) OR( ElemType = t AND ElemID IN (...) ))".
        /// </summary>
        public string BinClipPlaylistClause {
            get {
                string _sfiltre = "";

                try {
                    if (IsAdmin) return " 1=1 ";

                    // Opens both the outer parenthesis and the clip group. The ") OR(" separators
                    // and the final "))" close them, so every branch below must add exactly one
                    // balanced piece.
                    _sfiltre = "((";
                    // _type holds the numeric value of the element type as text. It is reassigned
                    // before each group, so the order of the three sections matters.
                    string _type = ((byte)CIPRemoteConstants.BinElemType.CLIP).ToString();
                    // Clips are gated by the Asset_Item sheet right, not by a bin right.
                    if (Rights.CanDo(Elements.Asset_Item, (int)Right.ASSET_ITEM_SHEET, RightLevel.All)) {
                        _sfiltre += " (ElemType = " + _type + ") ";
                    }
                    else
                        if (Rights.CanDo(Elements.Asset_Item, (int)Right.ASSET_ITEM_SHEET, RightLevel.Group)) {
                        // Clip group at Group level: ElemID is compared with AssetItem.AssetID,
                        // not AssetItem.ID. Unlike the publish filter, no IsProprio test is made,
                        // so any access row of the user or of a UserTree child qualifies.
                        _sfiltre += "(ElemType = " + _type + " AND ElemID IN (SELECT AssetItem.AssetID FROM AssetItem,AssetItemAccess WHERE "
                             + " ((AssetItem.LsmID != 0 or AssetItem.Type=" + (byte)ASSETITEM_TYPE.ITEM
                             + ") AND AssetItemAccess.AssetItemID = AssetItem.ID AND (UserID  "
                             + m_sql_IN_UserID + "  OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                             + m_sql_IN_UserID + " ))))) ";

                    }
                    else
                        if (Rights.CanDo(Elements.Asset_Item, (int)Right.ASSET_ITEM_SHEET, RightLevel.User)) {
                        // Clip group at User level: the same AssetID match, limited to access rows
                        // whose UserID matches the fragment itself.
                        _sfiltre += "(ElemType = " + _type + " AND ElemID IN (SELECT AssetItem.AssetID FROM AssetItem,AssetItemAccess WHERE "
                             + " ((AssetItem.LsmID != 0 or AssetItem.Type=" + (byte)ASSETITEM_TYPE.ITEM 
                             + ") AND AssetItemAccess.AssetItemID = AssetItem.ID AND (UserID  "
                             + m_sql_IN_UserID + ") ))) ";

                    }
                    else _sfiltre += " ElemType = " + _type + " AND 1=0 ";
                    // Closes the clip group and opens the playlist group.
                    _sfiltre += ") OR(";
                    
                    _type = ((byte)CIPRemoteConstants.BinElemType.PLAYLIST).ToString();
                    // Playlists use the Playlist element with PLAYLIST_SHEET_TOOLS, the same right
                    // that PlayListClause checks.
                    if (Rights.CanDo(Elements.Playlist, (int)Right.PLAYLIST_SHEET_TOOLS, RightLevel.All)) {
                        _sfiltre += " ElemType = " + _type;
                    }
                    else
                        if (Rights.CanDo(Elements.Playlist, (int)Right.PLAYLIST_SHEET_TOOLS, RightLevel.Group)) {

                        // Playlist group at Group level: ElemID must be the ID of an
                        // IpdBasedPlaylistItem that has an access row for the user or for a
                        // UserTree child of a matching user.
                        _sfiltre += " ( ElemType = " + _type + " AND ElemID IN (SELECT IpdBasedPlaylistItem.ID FROM IpdBasedPlaylistItem, IpdBasedPlaylistAccess WHERE IpdBasedPlayListItemID = IpdBasedPlaylistItem.ID AND (UserID "
                            + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                            + m_sql_IN_UserID + ")))) ";
                    }
                    else
                        if (Rights.CanDo(Elements.Playlist, (int)Right.PLAYLIST_SHEET_TOOLS, RightLevel.User)) {

                        // Playlist group at User level: the ElemType test and the IN subquery are
                        // added without their own parentheses. The enclosing "OR(" group is what
                        // keeps the AND bound to this element type.
                        _sfiltre += " ElemType = " + _type + " AND ElemID IN (SELECT IpdBasedPlaylistItem.ID FROM IpdBasedPlaylistItem, IpdBasedPlaylistAccess WHERE "
                            + @"IpdBasedPlayListItemID = IpdBasedPlaylistItem.ID AND UserID "
                            + m_sql_IN_UserID + ") ";
                    }
                    else _sfiltre += " ElemType = " + _type + " AND 0=1 ";

                    // Closes the playlist group and opens the timeline group.
                    _sfiltre += ") OR(";

                    _type = ((byte)CIPRemoteConstants.BinElemType.TIMELINE).ToString();
                    // Timelines are gated by TIMELINE_SHEET_TOOLS on the TimeLine element, the
                    // same right that TimelineClause uses.
                    if (Rights.CanDo(Elements.TimeLine, (int)Right.TIMELINE_SHEET_TOOLS, RightLevel.All)) {
                        _sfiltre += " ElemType = " + _type;
                    }
                    else
                        if (Rights.CanDo(Elements.TimeLine, (int)Right.TIMELINE_SHEET_TOOLS, RightLevel.Group)) {

                            // Timeline group at Group level: ElemID must be a TimeLine ID with a
                            // TimeLineAccess row for the user or for a UserTree child.
                            _sfiltre += " ( ElemType = " + _type + " AND ElemID IN (SELECT TimeLine.ID FROM TimeLine,TimeLineAccess WHERE "
                                + "TimeLineID = TimeLine.ID AND (UserID "
                               + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                               + m_sql_IN_UserID + ")))) ";
                        }
                        else
                            if (Rights.CanDo(Elements.TimeLine, (int)Right.TIMELINE_SHEET_TOOLS, RightLevel.User)) {

                            // Timeline group at User level: only TimeLineAccess rows whose UserID
                            // matches the fragment itself.
                            _sfiltre += " ElemType = " + _type + " AND ElemID IN (SELECT TimeLine.ID FROM TimeLine,TimeLineAccess WHERE TimeLineID = TimeLine.ID AND UserID "
                               + m_sql_IN_UserID + ") ";
                        }
                        else _sfiltre += " ElemType = " + _type + " AND 0=1 ";

                    // Closes the timeline group and the outer parenthesis opened at the start.
                    _sfiltre += "))";
                    return _sfiltre;

                }
                catch (System.Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                }
                // Reached only after an exception. It discards the partly built _sfiltre and
                // returns the deny-all predicate instead.
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Filter on IpdBasedPlaylistItem rows for PLAYLIST_SHEET_TOOLS. The outer query must
        /// expose that table name, because the fragment tests IpdBasedPlaylistItem.ID.
        /// </summary>
        public string PlayListClause {
            get {
                try {
                    if (IsAdmin) return " 1=1 ";
                    if (Rights.CanDo(Elements.Playlist, (int)Right.PLAYLIST_SHEET_TOOLS, RightLevel.All))
                        return " 1=1 ";
                    else
                        if (Rights.CanDo(Elements.Playlist, (int)Right.PLAYLIST_SHEET_TOOLS, RightLevel.Group)) {

                            // Group level: the playlist item's ID must appear among items that
                            // have an IpdBasedPlaylistAccess row whose UserID matches the
                            // fragment, or whose user is a UserTree child of a matching parent.
                            return @" (IpdBasedPlaylistItem.ID IN (SELECT IpdBasedPlaylistItem.ID FROM IpdBasedPlaylistItem, IpdBasedPlaylistAccess WHERE IpdBasedPlayListItemID = IpdBasedPlaylistItem.ID AND (UserID "
                            + m_sql_IN_UserID + @"OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                            + m_sql_IN_UserID + @")))) ";
                        }
                        else
                            if (Rights.CanDo(Elements.Playlist, (int)Right.PLAYLIST_SHEET_TOOLS, RightLevel.User)) {

                                // User level: the same membership test without the UserTree
                                // alternative.
                                return @" IpdBasedPlaylistItem.ID IN (SELECT IpdBasedPlaylistItem.ID FROM IpdBasedPlaylistItem, IpdBasedPlaylistAccess WHERE IpdBasedPlayListItemID = IpdBasedPlaylistItem.ID AND UserID "
                                   + m_sql_IN_UserID + ") ";
                            }
                            else
                                return " 0=1 ";
                }
                catch (System.Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";

            }
        }

        /// <summary>
        /// Filter on Timeline rows for TIMELINE_SHEET_TOOLS. The rules are the same as
        /// PlayListClause, applied to the Timeline and TimelineAccess tables.
        /// </summary>
        public string TimelineClause {
            get {
                try {
                    if (IsAdmin) return " 1=1 ";
                    if (Rights.CanDo(Elements.TimeLine, (int)Right.TIMELINE_SHEET_TOOLS, RightLevel.All))
                        return " 1=1 ";
                    else
                        if (Rights.CanDo(Elements.TimeLine, (int)Right.TIMELINE_SHEET_TOOLS, RightLevel.Group)) {

                            // Group level: the Timeline ID must have an access row for a matching
                            // user or for a UserTree child of one.
                            return @" (Timeline.ID IN (SELECT TimeLine.ID FROM Timeline,TimelineAccess WHERE TimelineID = Timeline.ID AND (UserID "
                            + m_sql_IN_UserID + @"OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                            + m_sql_IN_UserID + @")))) ";
                        }
                        else
                            if (Rights.CanDo(Elements.TimeLine, (int)Right.TIMELINE_SHEET_TOOLS, RightLevel.User)) {

                                // User level: only access rows whose own UserID matches the
                                // fragment.
                                return @" Timeline.ID IN (SELECT Timeline.ID FROM Timeline,TimelineAccess WHERE TimelineID = Timeline.ID AND UserID "
                                   + m_sql_IN_UserID + ") ";
                            }
                            else
                                return " 0=1 ";
                }
                catch (System.Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Filter on Bin rows for BIN_SHEET_TOOLS. The fragments test Bin.ID, so the outer query
        /// needs a table or alias named Bin.
        /// </summary>
        public string BinClause {
            get {
                try {
                    if (IsAdmin) return " 1=1 ";
                    if (Rights.CanDo(Elements.Bin, (int)Right.BIN_SHEET_TOOLS, RightLevel.All))
                        return " 1=1 ";
                    else
                        if (Rights.CanDo(Elements.Bin, (int)Right.BIN_SHEET_TOOLS, RightLevel.Group)) {

                            // Group level: Bin.ID must be among bins with a BinAccess row for a
                            // matching user, or for a user listed as ChildID under a matching
                            // UserTree.ParentID.
                            return @" Bin.ID IN(SELECT Bin.ID FROM Bin,BinAccess WHERE BinID = Bin.ID AND (UserID "
                            + m_sql_IN_UserID + @"OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND UserTree.ParentID "
                            + m_sql_IN_UserID + @"))) ";
                        }
                        else
                            if (Rights.CanDo(Elements.Bin, (int)Right.BIN_SHEET_TOOLS, RightLevel.User)) {

                                // User level: only BinAccess rows whose UserID matches the
                                // fragment itself.
                                return @" Bin.ID IN(SELECT Bin.ID FROM Bin,BinAccess WHERE BinID = Bin.ID AND UserID "
                                   + m_sql_IN_UserID + ") ";
                            }
                            else
                                return " 0=1 ";
                }
                catch (System.Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Filter on bins the user may delete, using BIN_SHEET_DELETE. Every branch except the
        /// catch-all denial keeps Bin.Level&lt;&gt;0, so bins at level 0 are excluded even for
        /// admins.
        /// </summary>
        public string BinClauseWithDeleteRight {
            get {
                try {
                    // Admins get the level filter rather than " 1=1 ". This is the only property
                    // in the class whose admin result is not always true.
                    if (IsAdmin) return " (Bin.Level<>0) ";
                    if (Rights.CanDo(Elements.Bin, (int)Right.BIN_SHEET_DELETE, RightLevel.All))
                        return " (Bin.Level<>0) ";
                    else
                        if (Rights.CanDo(Elements.Bin, (int)Right.BIN_SHEET_DELETE, RightLevel.Group)) {

                            // Group level: besides the level test, the bin needs a BinAccess row
                            // with IsProprio=1 for a matching user or for a UserTree child of one.
                            return @" (Bin.Level<>0) AND (EXISTS(SELECT 0 FROM BinAccess WHERE BinAccess.IsProprio=1 AND BinAccess.BinID = Bin.ID AND (UserID "
                            + m_sql_IN_UserID + @"OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                            + m_sql_IN_UserID + @")))) ";
                        }
                        else
                            if (Rights.CanDo(Elements.Bin, (int)Right.BIN_SHEET_DELETE, RightLevel.User)) {

                                // User level: the owner row is matched by UserID = ID, the user's
                                // own identifier, rather than by the m_sql_IN_UserID fragment used
                                // elsewhere.
                                return @" (Bin.Level<>0) AND EXISTS(SELECT 0 FROM BinAccess WHERE BinAccess.IsProprio=1 AND BinAccess.BinID = Bin.ID AND UserID ="
                                   + ID + ") ";

                            }
                            else
                                return " 0=1 ";

                }
                catch (System.Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Filter on Log rows by the logsheet they belong to, using the EVT_SHEET_TOOLS right on
        /// Event. The fragment is correlated through Log.LogsheetID, so the outer query must expose
        /// Log.
        /// </summary>
        public string LogClause {
            get {
                try {
                    if (IsAdmin) return " 1=1 ";
                    if (Rights.CanDo(Elements.Event, (int)Right.EVT_SHEET_TOOLS, RightLevel.All))
                        return " 1=1 ";
                    else
                        if (Rights.CanDo(Elements.Event, (int)Right.EVT_SHEET_TOOLS, RightLevel.Group)) return @" (EXISTS (SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Log.LogsheetID AND (UserID "
                            + m_sql_IN_UserID + @"OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                            + m_sql_IN_UserID + @")))) ";
                        else
                            if (Rights.CanDo(Elements.Event, (int)Right.EVT_SHEET_TOOLS, RightLevel.User))
                                return @" EXISTS(SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Log.LogsheetID AND (UserID "
                                   + m_sql_IN_UserID + ")) ";
                            else
                                return " 0=1 ";
                }
                catch (System.Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Filter on Log rows for the same right as LogClause. It tests Log.ID with an IN subquery
        /// instead of a correlated EXISTS.
        /// </summary>
        public string LogBrowserClause {
            get {
                try {
                    if (IsAdmin) return " 1=1 ";
                    if (Rights.CanDo(Elements.Event, (int)Right.EVT_SHEET_TOOLS, RightLevel.All))
                        return " 1=1 ";
                    else
                        if (Rights.CanDo(Elements.Event, (int)Right.EVT_SHEET_TOOLS, RightLevel.Group)) return @" (Log.ID IN(SELECT Log.LogID FROM LogsheetAccess,Log WHERE LogsheetAccess.LogsheetID = Log.LogsheetID AND (UserID "
                            + m_sql_IN_UserID + @"OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                            + m_sql_IN_UserID + @")))) ";
                        else
                            if (Rights.CanDo(Elements.Event, (int)Right.EVT_SHEET_TOOLS, RightLevel.User))
                                return @" Log.ID IN(SELECT Log.LogID FROM LogsheetAccess,Log WHERE LogsheetAccess.LogsheetID = Log.LogsheetID AND (UserID "
                                   + m_sql_IN_UserID + @") )";
                            else
                                return " 0=1 ";
                }
                catch (System.Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Same rules and right as LogClause. The text differs only in that the Group-level EXISTS
        /// has no outer parentheses.
        /// </summary>
        public string LogClauseForTheGrid {
            get {
                try {
                    if (IsAdmin) return " 1=1 ";
                    if (Rights.CanDo(Elements.Event, (int)Right.EVT_SHEET_TOOLS, RightLevel.All))
                        return " 1=1 ";
                    else
                        if (Rights.CanDo(Elements.Event, (int)Right.EVT_SHEET_TOOLS, RightLevel.Group))
                            return @" EXISTS(SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Log.LogsheetID AND (UserID "
                                + m_sql_IN_UserID + @"OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                                + m_sql_IN_UserID + @" ))) ";
                        else
                            if (Rights.CanDo(Elements.Event, (int)Right.EVT_SHEET_TOOLS, RightLevel.User))
                                return @" EXISTS(SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Log.LogsheetID AND (UserID "
                                   + m_sql_IN_UserID + ")) ";
                            else
                                return " 0=1 ";
                }
                catch (System.Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Returns the same strings as LogClauseForTheGrid for every branch. Changing one without
        /// the other makes the two filters disagree.
        /// </summary>
        public string LogBrowserClauseForTheGrid {
            get {
                try {
                    if (IsAdmin) return " 1=1 ";
                    if (Rights.CanDo(Elements.Event, (int)Right.EVT_SHEET_TOOLS, RightLevel.All))
                        return " 1=1 ";
                    else
                        if (Rights.CanDo(Elements.Event, (int)Right.EVT_SHEET_TOOLS, RightLevel.Group))
                            return @" EXISTS(SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Log.LogsheetID AND (UserID "
                                + m_sql_IN_UserID + @"OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                                + m_sql_IN_UserID + @" ))) ";
                        else
                            if (Rights.CanDo(Elements.Event, (int)Right.EVT_SHEET_TOOLS, RightLevel.User))
                                return @" EXISTS(SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Log.LogsheetID AND (UserID "
                                   + m_sql_IN_UserID + ")) ";
                            else
                                return " 0=1 ";
                }
                catch (System.Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }



        /// <summary>
        /// Filter on Logsheet rows for EVT_SHEET_TOOLS. The EXISTS subquery is correlated on
        /// Logsheet.ID, so the outer query must expose Logsheet.
        /// </summary>
        public string LogsheetClause {
            get {
                try {
                    if (IsAdmin) return " 1=1 ";
                    if (Rights.CanDo(Elements.Event, (int)Right.EVT_SHEET_TOOLS, RightLevel.All))
                        return " 1=1 ";
                    else
                        if (Rights.CanDo(Elements.Event, (int)Right.EVT_SHEET_TOOLS, RightLevel.Group))
                            return @" (EXISTS(SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Logsheet.ID AND (UserID "
                                + m_sql_IN_UserID + @"OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                                + m_sql_IN_UserID + @")))) ";
                        else
                            if (Rights.CanDo(Elements.Event, (int)Right.EVT_SHEET_TOOLS, RightLevel.User))
                                return @" EXISTS(SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Logsheet.ID AND (UserID "
                                   + m_sql_IN_UserID + ")) ";
                            else
                                return " 0=1 ";
                }
                catch (System.Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Filter on logsheets for the EVT_LOGSHEET_TOGGLE_OPEN right. At Group and User level, the
        /// access row must also have IsProprio=1.
        /// </summary>
        public string LogsheetClauseWithControl {
            get {
                try {
                    if (IsAdmin) return " 1=1 ";
                    if (Rights.CanDo(Elements.Event, (int)Right.EVT_LOGSHEET_TOGGLE_OPEN, RightLevel.All))
                        return " 1=1 ";
                    else
                        if (Rights.CanDo(Elements.Event, (int)Right.EVT_LOGSHEET_TOGGLE_OPEN, RightLevel.Group))
                            return @" (EXISTS(SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Logsheet.ID AND IsProprio=1 AND (UserID "
                                + m_sql_IN_UserID + @"OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                                + m_sql_IN_UserID + @")))) ";
                        else
                            if (Rights.CanDo(Elements.Event, (int)Right.EVT_LOGSHEET_TOGGLE_OPEN, RightLevel.User))
                                return @" EXISTS(SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Logsheet.ID AND IsProprio=1 AND (UserID "
                                   + m_sql_IN_UserID + ")) ";
                            else
                                return " 0=1 ";
                }
                catch (System.Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }


        /// <summary>
        /// Filter on Target rows for TARGET_SHEET_TOOLS. The EXISTS subquery is correlated on
        /// Target.ID.
        /// </summary>
        public string AllTypeTargetClause {
            get {
                try {
                    if (IsAdmin) return " 1=1 ";
                    if (Rights.CanDo(Elements.Target, (int)Right.TARGET_SHEET_TOOLS, RightLevel.All))
                        return " 1=1 ";
                    else
                        if (Rights.CanDo(Elements.Target, (int)Right.TARGET_SHEET_TOOLS, RightLevel.Group))
                            return @" (EXISTS(SELECT 0 FROM TargetAccess WHERE TargetAccess.TargetID = Target.ID AND (UserID "
                                + m_sql_IN_UserID + @"OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                                + m_sql_IN_UserID + @")))) ";
                        else
                            if (Rights.CanDo(Elements.Target, (int)Right.TARGET_SHEET_TOOLS, RightLevel.User))
                                return @" EXISTS(SELECT 0 FROM TargetAccess WHERE TargetAccess.TargetID = Target.ID AND UserID "
                                   + m_sql_IN_UserID + ") ";
                            else
                                return " 0=1 ";
                }
                catch (System.Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Same shape as AllTypeTargetClause but checks TARGET_SHEET_DELETE. The Group and User
        /// levels add TargetAccess.IsProprio=1.
        /// </summary>
        public string AllTypeTargetClauseWithDeleteRigths {
            get {
                try {
                    if (IsAdmin) return " 1=1 ";
                    if (Rights.CanDo(Elements.Target, (int)Right.TARGET_SHEET_DELETE, RightLevel.All))
                        return " 1=1 ";
                    else
                        if (Rights.CanDo(Elements.Target, (int)Right.TARGET_SHEET_DELETE, RightLevel.Group))
                            return @" (EXISTS(SELECT 0 FROM TargetAccess WHERE TargetAccess.IsProprio=1 AND TargetAccess.TargetID = Target.ID AND (UserID "
                                + m_sql_IN_UserID + @"OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                                + m_sql_IN_UserID + @")))) ";
                        else
                            if (Rights.CanDo(Elements.Target, (int)Right.TARGET_SHEET_DELETE, RightLevel.User))
                                return @" EXISTS(SELECT 0 FROM TargetAccess WHERE TargetAccess.IsProprio=1 AND TargetAccess.TargetID = Target.ID AND UserID "
                                   + m_sql_IN_UserID + ") ";
                            else
                                return " 0=1 ";
                }
                catch (System.Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Filter on KeyWordTree rows for DICTIONARY_SHEET_TOOLS on the Dictionary element. The
        /// subquery is correlated on KeyWordTree.ID.
        /// </summary>
        public string DictionaryClause {
            get {
                try {
                    if (IsAdmin) return " 1=1 ";
                    if (Rights.CanDo(Elements.Dictionary, (int)Right.DICTIONARY_SHEET_TOOLS, RightLevel.All))
                        return " 1=1 ";
                    else
                        if (Rights.CanDo(Elements.Dictionary, (int)Right.DICTIONARY_SHEET_TOOLS, RightLevel.Group))
                            return @" (EXISTS(SELECT 0 FROM KeyWordTreeAccess WHERE KeyWordTreeAccess.KeyWordTreeID = KeyWordTree.ID AND (UserID "
                                + m_sql_IN_UserID + @"OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                                + m_sql_IN_UserID + @")))) ";
                        else
                            if (Rights.CanDo(Elements.Dictionary, (int)Right.DICTIONARY_SHEET_TOOLS, RightLevel.User))
                                return @" EXISTS(SELECT 0 FROM KeyWordTreeAccess WHERE KeyWordTreeAccess.KeyWordTreeID = KeyWordTree.ID AND UserID "
                                   + m_sql_IN_UserID + ") ";
                            else
                                return " 0=1 ";
                }
                catch (System.Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Filter on KeyWordGrid rows. It checks the DICTIONARY_SHEET_TOOLS right, but on the
        /// KeywordGrid element rather than on Dictionary.
        /// </summary>
        public string KeywordGridClause {
            get {
                try {
                    if (IsAdmin) return " 1=1 ";
                    if (Rights.CanDo(Elements.KeywordGrid, (int)Right.DICTIONARY_SHEET_TOOLS, RightLevel.All))
                        return " 1=1 ";
                    else
                        if (Rights.CanDo(Elements.KeywordGrid, (int)Right.DICTIONARY_SHEET_TOOLS, RightLevel.Group))
                            return @" (EXISTS(SELECT 0 FROM KeyWordGridAccess WHERE KeyWordGridAccess.KeyWordGridID = KeyWordGrid.ID AND (UserID "
                                + m_sql_IN_UserID + @"OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                                + m_sql_IN_UserID + @")))) ";
                        else
                            if (Rights.CanDo(Elements.KeywordGrid, (int)Right.DICTIONARY_SHEET_TOOLS, RightLevel.User))
                                return @" EXISTS(SELECT 0 FROM KeyWordGridAccess WHERE KeyWordGridAccess.KeyWordGridID = KeyWordGrid.ID AND UserID "
                                   + m_sql_IN_UserID + ") ";
                            else
                                return " 0=1 ";
                }
                catch (System.Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Delete filter for keyword grids, using DICTIONARY_SHEET_DELETE on KeywordGrid. At Group
        /// and User level the access row must have IsProprio=1.
        /// </summary>
        public string KeywordGridClauseWithDeleteRight {
            get {
                try {
                    if (IsAdmin) return " 1=1 ";
                    if (Rights.CanDo(Elements.KeywordGrid, (int)Right.DICTIONARY_SHEET_DELETE, RightLevel.All))
                        return " 1=1 ";
                    else
                        if (Rights.CanDo(Elements.KeywordGrid, (int)Right.DICTIONARY_SHEET_DELETE, RightLevel.Group))
                            return @" (EXISTS(SELECT 0 FROM KeyWordGridAccess WHERE KeyWordGridAccess.IsProprio=1 AND KeyWordGridAccess.KeyWordGridID = KeyWordGrid.ID AND (UserID "
                                + m_sql_IN_UserID + @"OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                                + m_sql_IN_UserID + @")))) ";
                        else
                            if (Rights.CanDo(Elements.KeywordGrid, (int)Right.DICTIONARY_SHEET_DELETE, RightLevel.User))
                                return @" EXISTS(SELECT 0 FROM KeyWordGridAccess WHERE "
                                + @" IsProprio=1 AND KeyWordGridAccess.KeyWordGridID = KeyWordGrid.ID AND UserID ="
                                   + ID + ") ";
                            else
                                return " 0=1 ";
                }
                catch (System.Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }


        /// <summary>
        /// Delete filter for KeyWordTree rows, using DICTIONARY_SHEET_DELETE on Dictionary. It has
        /// the same IsProprio rule as the keyword-grid version.
        /// </summary>
        public string DictionaryClauseWithDeleteRight {
            get {
                try {
                    if (IsAdmin) return " 1=1 ";
                    if (Rights.CanDo(Elements.Dictionary, (int)Right.DICTIONARY_SHEET_DELETE, RightLevel.All))
                        return " 1=1 ";
                    else
                        if (Rights.CanDo(Elements.Dictionary, (int)Right.DICTIONARY_SHEET_DELETE, RightLevel.Group))
                            return @" (EXISTS(SELECT 0 FROM KeyWordTreeAccess WHERE KeyWordTreeAccess.IsProprio=1 AND KeyWordTreeAccess.KeyWordTreeID = KeyWordTree.ID AND (UserID "
                                + m_sql_IN_UserID + @"OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                                + m_sql_IN_UserID + @")))) ";
                        else
                            if (Rights.CanDo(Elements.Dictionary, (int)Right.DICTIONARY_SHEET_DELETE, RightLevel.User))
                                return @" EXISTS(SELECT 0 FROM KeyWordTreeAccess WHERE "
                                + @"KeyWordTreeAccess.IsProprio=1 AND KeyWordTreeAccess.KeyWordTreeID = KeyWordTree.ID AND UserID ="
                                   + ID + ") ";
                            else
                                return " 0=1 ";
                }
                catch (System.Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }


        /// <summary>
        /// Filter on LayOut rows for LAYOUT_SHEET_TOOLS. The subquery is correlated on LayOut.ID.
        /// </summary>
        public string LayoutClause {
            get {
                try {
                    if (IsAdmin) return " 1=1 ";
                    if (Rights.CanDo(Elements.Layout, (int)Right.LAYOUT_SHEET_TOOLS, RightLevel.All))
                        return " 1=1 ";
                    else
                        if (Rights.CanDo(Elements.Layout, (int)Right.LAYOUT_SHEET_TOOLS, RightLevel.Group))
                            return @" (EXISTS(SELECT 0 FROM LayOutAccess WHERE LayOutAccess.LayOutID = LayOut.ID AND (UserID "
                                + m_sql_IN_UserID + @"OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                                + m_sql_IN_UserID + @")))) ";
                        else
                            if (Rights.CanDo(Elements.Layout, (int)Right.LAYOUT_SHEET_TOOLS, RightLevel.User))
                                return @" EXISTS(SELECT 0 FROM LayOutAccess WHERE LayOutAccess.LayOutID = LayOut.ID AND UserID "
                                   + m_sql_IN_UserID + ") ";
                            else
                                return " 0=1 ";
                }
                catch (System.Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                }

                return " 0=1 ";
            }
        }

        /// <summary>
        /// Delete filter for layouts, using LAYOUT_DELETE_INSTANCE. At Group and User level the
        /// LayOutAccess row must have IsProprio=1.
        /// </summary>
        public string LayoutClauseWithDeleteRight {
            get {
                try {
                    if (IsAdmin) return " 1=1 ";
                    if (Rights.CanDo(Elements.Layout, (int)Right.LAYOUT_DELETE_INSTANCE, RightLevel.All))
                        return " 1=1 ";
                    else
                        if (Rights.CanDo(Elements.Layout, (int)Right.LAYOUT_DELETE_INSTANCE, RightLevel.Group))
                            return @" (EXISTS(SELECT 0 FROM LayOutAccess WHERE IsProprio=1 AND LayOutAccess.LayOutID = LayOut.ID AND (UserID "
                                + m_sql_IN_UserID + @"OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID "
                                + m_sql_IN_UserID + @")))) ";
                        else
                            if (Rights.CanDo(Elements.Layout, (int)Right.LAYOUT_DELETE_INSTANCE, RightLevel.User))
                                return @" EXISTS(SELECT 0 FROM LayOutAccess WHERE IsProprio=1 AND LayOutAccess.LayOutID = LayOut.ID AND UserID ="
                                   + ID + ") ";
                            else
                                return " 0=1 ";
                }
                catch (System.Exception e) {
                    CLog.Log.AddException(m_LogType, e);
                }
                // Reached only after the exception above is logged. It falls back to the predicate
                // that matches no layouts.
                return " 0=1 ";
            }
        }
    }

}
