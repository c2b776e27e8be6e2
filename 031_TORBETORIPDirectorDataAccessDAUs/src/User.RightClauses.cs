/*
 * Builds SQL WHERE-clause fragments that limit queries on assets, bins, playlists, timelines,
 * edits, productions and logs to the rows the current user may read, update, publish, control or
 * delete. Each getter follows one ladder: an admin short-circuits, otherwise Rights.CanDo is asked
 * about one element and right number at the ALL, PROPERTIES and STATUS levels in that order, and
 * the first level granted picks the fragment. ALL fragments skip any access-table test. PROPERTIES
 * fragments accept access rows of the user set in m_sql_IN_UserID or of users listed in UserTree
 * as children of that set, and STATUS fragments drop the UserTree test. Admins get " 1=1 " except
 * in the two delete-right clauses, which keep a Level<>0 test, and a user with no level, or any
 * exception, gets a false predicate, so a failure hides rows instead of widening the result.
 * Fragments are rebuilt on every read, with nothing cached between calls.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    /// <summary>
    /// This class represents one Ipd user
    /// </summary>
    internal partial class User : IDAUserPrivate, IDAUser
    {
        #region Properties
        /// <summary>
        /// Where clause on the AssetItem table matching current user right update assets
        /// </summary>
        public string AssetItemClauseWithUpdateRight
        {
            // Uses right number 2 on ASSET; every non-admin fragment names AssetItem columns, so
            // the query this is ANDed into must expose the AssetItem table under that name.
            get
            {
                // Starts empty so the granted branch can append to it; the no-right branch
                // replaces it outright instead.
                string clause = "";

                try
                {
                    // Admins skip every Rights lookup and get the always-true predicate.
                    if (IsAdmin)
                    {
                        return " 1=1 ";
                    }

                    // Levels are tested from ALL down to STATUS and the first one granted wins, so
                    // a user holding several levels gets the widest fragment.
                    if (Rights.CanDo(DAElements.ASSET, 2, DARightLevel.ALL))
                    {
                        // Full right matches every AssetItem row that passes the
                        // LsmID/IsLight/Type test, without consulting AssetItemAccess.
                        clause = clause + " (AssetItem.LsmID != 0 or AssetItem.IsLight=1 or AssetItem.Type=2) ";
                    }
                    else if (Rights.CanDo(DAElements.ASSET, 2, DARightLevel.PROPERTIES))
                    {
                        // The subquery keeps AssetItemAccess rows flagged IsProprio=1 whose UserID
                        // is in the user set or is a ChildID under a ParentID in that set.
                        // m_sql_IN_UserID is pasted straight after a column name, so that fragment
                        // must carry its own comparison.
                        clause = clause + " AssetItem.ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE " +
                                      " ((AssetItem.LsmID != 0 or AssetItem.IsLight=1 OR AssetItem.Type=2) AND " +
                                      "AssetItemAccess.IsProprio=1 AND AssetItemAccess.AssetItemID = AssetItem.ID AND (UserID  " + m_sql_IN_UserID + "  OR " +
                                     "EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + " )) ))";
                    }
                    else if (Rights.CanDo(DAElements.ASSET, 2, DARightLevel.STATUS))
                    {
                        // Same subquery as the PROPERTIES branch minus the UserTree test, so only
                        // access rows of the user set itself count.
                        clause = clause +
                            "AssetItem.ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE " +
                            " ((AssetItem.LsmID != 0 or AssetItem.IsLight=1 OR AssetItem.Type=2) AND " +
                           "AssetItemAccess.IsProprio=1 AND AssetItemAccess.AssetItemID = AssetItem.ID AND (UserID  " + m_sql_IN_UserID + ") )) ";
                    }
                    else
                    {
                        // No level granted: the always-false predicate makes the outer query
                        // return no asset rows.
                        clause = " 0=1 ";
                    }
                    return clause;
                }
                catch (Exception e)
                {
// Logged under m_LogType; control then falls out of the try block to the false predicate below.
InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                // Reached only after an exception, so a failing rights lookup denies access
                // instead of granting it.
                return " 0=1 ";
            }
        }


        /// <summary>
        /// Where clause on the AssetItem table matching current user right to publish assets
        /// e.g for the broadcast view
        /// </summary>
        public string AssetItemClauseWithPublishRight
        {
            // Mirrors AssetItemClauseWithUpdateRight step for step, but asks about right number 32
            // on ASSET.
            get
            {
                string clause = "";

                try
                {
                    if (IsAdmin)
                    {
                        return " 1=1 ";
                    }

                    // ALL level: no ownership test beyond the LsmID/IsLight/Type filter.
                    if (Rights.CanDo(DAElements.ASSET, 32, DARightLevel.ALL))
                    {
                        clause = clause + " (AssetItem.LsmID != 0 or AssetItem.IsLight=1 or AssetItem.Type=2) ";
                    }
                    else if (Rights.CanDo(DAElements.ASSET, 32, DARightLevel.PROPERTIES))
                    {
                        // PROPERTIES level: owner rows (IsProprio=1) of the user set or of its
                        // UserTree children.
                        clause = clause + " AssetItem.ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE " +
                                      " ((AssetItem.LsmID != 0 or AssetItem.IsLight=1 or AssetItem.Type=2) AND " +
                                      "AssetItemAccess.IsProprio=1 AND AssetItemAccess.AssetItemID = AssetItem.ID AND (UserID  " + m_sql_IN_UserID + "  OR " +
                                     "EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + " )) ))";
                    }
                    else if (Rights.CanDo(DAElements.ASSET, 32, DARightLevel.STATUS))
                    {
                        // STATUS level: owner rows of the user set only.
                        clause = clause +
                            "AssetItem.ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE " +
                            " ((AssetItem.LsmID != 0 or AssetItem.IsLight=1 or AssetItem.Type=2) AND " +
                           "AssetItemAccess.IsProprio=1 AND AssetItemAccess.AssetItemID = AssetItem.ID AND (UserID  " + m_sql_IN_UserID + ") )) ";
                    }
                    else
                    {
                        // No publish level at all gives the false predicate.
                        clause = " 0=1 ";
                    }
                    return clause;
                }
                catch (Exception e)
                {
// Exceptions are logged and the getter ends with the false predicate.
InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Where clause matching all clips, playlists, timelines and edits that the current user is allowed to delete
        /// </summary>
        public string BinClipPlaylistClause
        {
            // Produces one bracketed group per element type, clip, playlist, timeline and
            // sequence, joined by OR, and each group pins ElemType so it only decides rows of its
            // own type. Example: ALL on ASSET 64 and nothing else yields "(( (ElemType = c) ) OR(
            // ElemType = p AND 0=1 ) OR( ElemType = t AND 0=1 ) OR( ElemType = s AND 0=1 ))",
            // where c, p, t and s are the decimal byte values of the four BinElemType members.
            get
            {
                // Accumulates the groups in order; the opening "((" here is closed by the final
                // "))" appended after the last group.
                string clause = "";
                // Reused for each group and holds the decimal text of the BinElemType value being
                // tested.
                string elemType;
                try
                {
                    // Admins skip all four groups and every Rights lookup.
                    if (IsAdmin)
                    {
                        return " 1=1 ";
                    }
                    //Clip right
                    clause = "((";
                    // The enum is cast to Byte before ToString, so the text is the number and not
                    // the member name.
                    elemType = ((Byte)CIPRemoteConstants.BinElemType.BINCLIP).ToString();
                  
                    // Clip rows are governed by right number 64 on ASSET.
                    if (Rights.CanDo(DAElements.ASSET, 64, DARightLevel.ALL))
                    {
                        clause = clause + " (ElemType = " + elemType+ ") ";
                    }
                    else if (Rights.CanDo(DAElements.ASSET, 64, DARightLevel.PROPERTIES))
                    {
                        // Here ElemID is compared with AssetItem.AssetID rather than AssetItem.ID,
                        // and unlike the asset update and publish clauses there is no IsProprio
                        // test, so any access row of the user set or its UserTree children is
                        // enough.
                        clause = clause + "(ElemType = " + elemType + " AND ElemID IN (SELECT AssetItem.AssetID FROM AssetItem,AssetItemAccess WHERE " +
                                      " ((AssetItem.LsmID != 0 or AssetItem.IsLight=1 or AssetItem.Type=2) AND " +
                                      "AssetItemAccess.AssetItemID = AssetItem.ID AND (UserID  " + m_sql_IN_UserID + "  OR " +
                                     "EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + " ))))) ";
                    }
                    else if (Rights.CanDo(DAElements.ASSET, 64, DARightLevel.STATUS))
                    {
                        // STATUS keeps the same join but matches only access rows of the user set
                        // itself.
                        clause = clause + "(ElemType = " + elemType + " AND ElemID IN (SELECT AssetItem.AssetID FROM AssetItem,AssetItemAccess WHERE " +
                            " ((AssetItem.LsmID != 0 or AssetItem.IsLight=1 or AssetItem.Type=2) AND " +
                           "AssetItemAccess.AssetItemID = AssetItem.ID AND (UserID  " + m_sql_IN_UserID + ") ))) ";
                    }
                    else
                    {
                        // The false tail makes this group reject every clip row while still
                        // filling the brackets, so the OR chain around it stays valid SQL.
                        clause = clause +" ElemType = " + elemType + " AND 1=0 ";
                    }

                    //PlaylistRight
                    clause = clause + ") OR(";
                    // Playlist rows use right number 32 on PLAYLIST and the same subqueries as
                    // PlayListClause.
                    elemType =((Byte)CIPRemoteConstants.BinElemType.PLAYLIST).ToString(); ;
                    
                    // Full right matches every playlist row by ElemType alone.
                    if (Rights.CanDo(DAElements.PLAYLIST, 32, DARightLevel.ALL))
                    {
                        clause = clause + " ElemType = " + elemType ;
                    }
                    else if (Rights.CanDo(DAElements.PLAYLIST, 32, DARightLevel.PROPERTIES))
                    {
                        // Playlist IDs reachable through IpdBasedPlaylistAccess for the user set
                        // or its UserTree children.
                        clause = clause + " ( ElemType = " + elemType + " AND ElemID IN (SELECT IpdBasedPlaylistItem.ID FROM IpdBasedPlaylistItem,IpdBasedPlaylistAccess WHERE " +
                                          "IpdBasedPlayListItemID = IpdBasedPlaylistItem.ID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";
                    }
                    else if (Rights.CanDo(DAElements.PLAYLIST, 32, DARightLevel.STATUS))
                    {
                        // Playlist IDs reachable through access rows of the user set only.
                        clause = clause + " ElemType = " + elemType + " AND ElemID IN (SELECT IpdBasedPlaylistItem.ID FROM IpdBasedPlaylistItem,IpdBasedPlaylistAccess WHERE " +
                                      "IpdBasedPlayListItemID = IpdBasedPlaylistItem.ID AND UserID " + m_sql_IN_UserID + ") ";
                    }
                    else
                    {
                        // Rejects playlist rows but keeps the group well formed.
                        clause = clause + " ElemType = " + elemType + " AND 0=1 ";
                    }


                    //Timeline right Right
                    clause = clause + ") OR(";
                    // Timeline rows use right number 32 on TIMELINE and the same subqueries as
                    // TimelineClause.
                    elemType = ((Byte)CIPRemoteConstants.BinElemType.TIMELINE).ToString(); ;
                 
                    // Full right matches every timeline row by ElemType alone.
                    if (Rights.CanDo(DAElements.TIMELINE, 32, DARightLevel.ALL))
                    {
                        clause = clause + " ElemType = " + elemType ;
                    }
                    else if (Rights.CanDo(DAElements.TIMELINE, 32, DARightLevel.PROPERTIES))
                    {
                        // Timeline IDs reachable through TimeLineAccess for the user set or its
                        // UserTree children.
                        clause = clause + " ( ElemType = " + elemType + " AND ElemID IN (SELECT TimeLine.ID FROM TimeLine,TimeLineAccess WHERE " +
                                          "TimeLineID = TimeLine.ID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";
                    }
                    else if (Rights.CanDo(DAElements.TIMELINE, 32, DARightLevel.STATUS))
                    {
                        // Timeline IDs reachable through access rows of the user set only.
                        clause = clause + " ElemType = " + elemType + " AND ElemID IN (SELECT TimeLine.ID FROM TimeLine,TimeLineAccess WHERE " +
                                      "TimeLineID = TimeLine.ID AND UserID " + m_sql_IN_UserID + ") ";
                    }
                    else
                    {
                        // Rejects timeline rows but keeps the group well formed.
                        clause = clause + " ElemType = " + elemType + " AND 0=1 ";
                    }


                    //Edl Right
                    clause = clause + ") OR(";
                    // SOURCESEQUENCE rows are checked against the Edit and EditAccess tables, with
                    // right number 16 on TIMELINE.
                    elemType = ((Byte)CIPRemoteConstants.BinElemType.SOURCESEQUENCE).ToString(); ;
                    
                    // Full right matches every sequence row by ElemType alone.
                    if (Rights.CanDo(DAElements.TIMELINE, 16, DARightLevel.ALL))
                    {
                        clause = clause + " ElemType = " + elemType ;
                    }
                    else if (Rights.CanDo(DAElements.TIMELINE, 16, DARightLevel.PROPERTIES))
                    {
                        // Edit IDs reachable through EditAccess for the user set or its UserTree
                        // children.
                        clause = clause + " ( ElemType = " + elemType + " AND ElemID IN (SELECT Edit.ID FROM Edit,EditAccess WHERE " +
                                          "EditID = Edit.ID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";
                    }
                    else if (Rights.CanDo(DAElements.TIMELINE, 16, DARightLevel.STATUS))
                    {
                        // Edit IDs reachable through access rows of the user set only.
                        clause = clause + " ElemType = " + elemType + " AND ElemID IN (SELECT Edit.ID FROM Edit,EditAccess WHERE " +
                                      "EditID = Edit.ID AND UserID " + m_sql_IN_UserID + ") ";
                    }
                    else
                    {
                        // Rejects sequence rows but keeps the group well formed.
                        clause = clause + " ElemType = " + elemType + " AND 0=1 ";
                    }
                    // Closes the last group and the outer "((" opened before the clip group.
                    clause = clause + "))";

                    // Only a complete four-group string is returned; an exception partway through
                    // discards the partial text.
                    return clause;
                }
                catch (Exception e)
                {
// Logged; the whole clause then becomes the false predicate, even for types the user holds rights
// on.
InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                // Reached only after an exception.
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Where clause on the Playlist table matching current user read right
        /// </summary>
        public string PlayListClause
        {
            // Uses right number 32 on PLAYLIST; the fragments name IpdBasedPlaylistItem, so the
            // outer query must expose that table.
            get
            {
                try
                {
                    // Admins match every playlist.
                    if (IsAdmin)
                    {
                        return " 1=1 ";
                    }

                    // Full right also returns the always-true predicate, so no access-table join
                    // is added.
                    if (Rights.CanDo(DAElements.PLAYLIST, 32, DARightLevel.ALL))
                    {
                        return " 1=1 ";
                    }
                    else if (Rights.CanDo(DAElements.PLAYLIST, 32, DARightLevel.PROPERTIES))
                    {
                        // Keeps playlists that have an IpdBasedPlaylistAccess row for the user set
                        // or for a UserTree child of it.
                        return " (IpdBasedPlaylistItem.ID IN (SELECT IpdBasedPlaylistItem.ID FROM IpdBasedPlaylistItem,IpdBasedPlaylistAccess WHERE " +
                                      "IpdBasedPlayListItemID = IpdBasedPlaylistItem.ID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";
                    }
                    else if (Rights.CanDo(DAElements.PLAYLIST, 32, DARightLevel.STATUS))
                    {
                        // Keeps playlists with an access row for the user set only.
                        return " IpdBasedPlaylistItem.ID IN (SELECT IpdBasedPlaylistItem.ID FROM IpdBasedPlaylistItem,IpdBasedPlaylistAccess WHERE " +
                                      "IpdBasedPlayListItemID = IpdBasedPlaylistItem.ID AND UserID " + m_sql_IN_UserID + ") ";
                    }
                    else
                    {
                        // No level granted gives the false predicate.
                        return " 0=1 ";
                    }
                }
                catch (Exception e)
                {
    // Logged; the getter then returns the false predicate.
    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Where clause on the Timeline table matching current user read right
        /// </summary>
        public string TimelineClause
        {
            // Uses right number 32 on TIMELINE; the outer query must expose a Timeline table for
            // the Timeline.ID reference.
            get
            {
                try
                {
                    // Admins match every timeline.
                    if (IsAdmin)
                    {
                        return " 1=1 ";
                    }

                    // Full right: no filter at all.
                    if (Rights.CanDo(DAElements.TIMELINE, 32, DARightLevel.ALL))
                    {
                        return " 1=1 ";
                    }
                    else if (Rights.CanDo(DAElements.TIMELINE, 32, DARightLevel.PROPERTIES))
                    {
                        // Keeps timelines with a TimelineAccess row for the user set or for a
                        // UserTree child of it.
                        return " (Timeline.ID IN (SELECT TimeLine.ID FROM Timeline,TimelineAccess WHERE " +
                                      "TimelineID = Timeline.ID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";
                    }
                    else if (Rights.CanDo(DAElements.TIMELINE, 32, DARightLevel.STATUS))
                    {
                        // Keeps timelines with an access row for the user set only.
                        return " Timeline.ID IN (SELECT Timeline.ID FROM Timeline,TimelineAccess WHERE " +
                                      "TimelineID = Timeline.ID AND UserID " + m_sql_IN_UserID + ") ";
                    }
                    else
                    {
                        // No level granted gives the false predicate.
                        return " 0=1 ";
                    }
                }
                catch (Exception e)
                {
    // Logged; the getter then returns the false predicate.
    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Where clause on the Bin table matching current user read right on medias
        /// </summary>
        public string BinClause
        {
            // Uses right number 16 on BIN, and at the two lower levels MEDIA bins match whatever
            // their access rows say.
            get
            {
                try
                {
                    // Admins see every bin.
                    if (IsAdmin)
                    {
                        return " 1=1 ";
                    }
                    // Full right: no filter at all.
                    if (Rights.CanDo(DAElements.BIN, 16, DARightLevel.ALL))
                    {
                        return " 1=1 ";
                    }

                    else if (Rights.CanDo(DAElements.BIN, 16, DARightLevel.PROPERTIES))
                    {
                        // A derived user list, the IDs matched by m_sql_IN_UserID plus every
                        // ChildID whose ParentID matches, which replaces the EXISTS(UserTree) test
                        // the other PROPERTIES fragments use.
                        var selectUserListSql = " SELECT ID as UserID FROM [Users] WHERE ID " + m_sql_IN_UserID +
                                                " UNION SELECT ChildID as UserID FROM UserTree WHERE UserTree.ParentID " +
                                                m_sql_IN_UserID;

                        // A bin matches if a BinAccess row joins the derived user list, or if its
                        // Type equals MEDIA. ToString("D") writes the enum as its integer, so the
                        // comparison is numeric.
                        return " (Bin.ID IN (SELECT BinID FROM BinAccess, (" + selectUserListSql + ") ListUsers where " +
                               "BinAccess.UserID = ListUsers.UserID UNION " +
                               " SELECT ID FROM Bin WHERE Bin.Type=" + CIPRemoteConstants.BinType.MEDIA.ToString("D") + "))";
                    }

                    else if (Rights.CanDo(DAElements.BIN, 16, DARightLevel.STATUS))
                    {
                        // STATUS joins BinAccess for the user set only, again letting every MEDIA
                        // bin through.
                        return " (Bin.ID IN(SELECT Bin.ID FROM Bin INNER JOIN BinAccess ON BinAccess.BinID = Bin.ID AND UserID " + m_sql_IN_UserID +
                        ") OR Bin.Type=" + CIPRemoteConstants.BinType.MEDIA.ToString("D") + ")";
                    }
                    // No level granted gives the false predicate.
                    return " 0=1 ";

                }
                catch (Exception e)
                {
// Logged; the getter then returns the false predicate.
InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Where clause on the DC_Production table (for data catalogs) matching current user read right 
        /// </summary>
        public string ProductionClause
        {
            // Uses right number 16 on PRODUCTION, and the outer query must expose DC_Production.
            get
            {
                try
                {
                    // Admins see every production.
                    if (IsAdmin)
                    {
                        return " 1=1 ";
                    }
                    // Full right: no filter at all.
                    if (Rights.CanDo(DAElements.PRODUCTION, 16, DARightLevel.ALL))
                    {
                        return " 1=1 ";
                    }

                    else if (Rights.CanDo(DAElements.PRODUCTION, 16, DARightLevel.PROPERTIES))
                    {
                        // Productions with a DC_ProductionAccess row for the user set or for a
                        // UserTree child of it.
                        return " DC_Production.ID IN(SELECT DC_Production.ID FROM DC_Production INNER JOIN DC_ProductionAccess ON DC_ProductionAccess.productionID = DC_Production.ID AND" +
                                " (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND UserTree.ParentID " + m_sql_IN_UserID + "))) ";

                    }
                    else if (Rights.CanDo(DAElements.PRODUCTION, 16, DARightLevel.STATUS))
                    {
                        // Productions with an access row for the user set only.
                        return " DC_Production.ID IN(SELECT DC_Production.ID FROM DC_Production INNER JOIN DC_ProductionAccess ON DC_ProductionAccess.ProductionID = DC_Production.ID AND UserID " +
                                m_sql_IN_UserID + ") ";
                    }
                    // No level granted gives the false predicate.
                    return " 0=1 ";

                }
                catch (Exception e)
                {
                  // Logged; the getter then returns the false predicate.
                  InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Where clause matching current user with delete right on productions (for data catalogs) 
        /// </summary>
        public string ProductionWithDeleteRight
        {
            // Asks Rights.CanDo about DAElements.BIN with right number 4, the same pair
            // BinClauseWithDeleteRight uses, so both clauses follow that one right. Every matching
            // fragment also requires DC_Production.Level<>0.
            get
            {
                try
                {
                    // Even admins get the Level<>0 test, so a production with Level 0 never
                    // matches this clause.
                    if (IsAdmin)
                    {
                        return " (DC_Production.Level<>0) ";
                    }

                    // Full right: any production not at Level 0.
                    if (Rights.CanDo(DAElements.BIN, 4, DARightLevel.ALL))
                    {
                        return " (DC_Production.Level<>0) ";
                    }
                    else if (Rights.CanDo(DAElements.BIN, 4, DARightLevel.PROPERTIES))
                    {
                        // Adds an owner test, an IsProprio=1 access row for the user set or a
                        // UserTree child of it.
                        return " (DC_Production.Level<>0) AND (EXISTS(SELECT 0 FROM DC_ProductionAccess WHERE DC_ProductionAccess.IsProprio=1 AND DC_ProductionAccess.ProductionID = DC_Production.ID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";

                    }
                    else if (Rights.CanDo(DAElements.BIN, 4, DARightLevel.STATUS))
                    {
                        // Compares UserID with the single value ID instead of the m_sql_IN_UserID
                        // fragment; for ID 42 the tail reads "UserID =42".
                        return " (DC_Production.Level<>0) AND EXISTS(SELECT 0 FROM DC_ProductionAccess WHERE DC_ProductionAccess.IsProprio=1 AND DC_ProductionAccess.ProductionID = DC_Production.ID AND UserID =" + ID + ") ";

                    }
                    // No level granted gives the false predicate, which also hides Level 0 rows.
                    return " 0=1 ";

                }
                catch (Exception e)
                {
                   // Logged; the getter then returns the false predicate.
                   InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Where clause matching current user with delete right on medias 
        /// </summary>
        public string BinClauseWithDeleteRight
        {
            // Same ladder and right as ProductionWithDeleteRight, applied to Bin and BinAccess,
            // with Bin.Level<>0 required in every matching branch.
            get
            {
                try
                {
                    // Admins still cannot match a bin at Level 0.
                    if (IsAdmin)
                    {
                        return " (Bin.Level<>0) ";
                    }

                    // Full right: any bin not at Level 0.
                    if (Rights.CanDo(DAElements.BIN, 4, DARightLevel.ALL))
                    {
                        return " (Bin.Level<>0) ";
                    }
                    else if (Rights.CanDo(DAElements.BIN, 4, DARightLevel.PROPERTIES))
                    {
                        // Adds an owner test, an IsProprio=1 BinAccess row for the user set or a
                        // UserTree child of it.
                        return " (Bin.Level<>0) AND (EXISTS(SELECT 0 FROM BinAccess WHERE BinAccess.IsProprio=1 AND BinAccess.BinID = Bin.ID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";

                    }
                    else if (Rights.CanDo(DAElements.BIN, 4, DARightLevel.STATUS))
                    {
                        // Owner test against the single value ID, as in the production delete
                        // clause.
                        return " (Bin.Level<>0) AND EXISTS(SELECT 0 FROM BinAccess WHERE BinAccess.IsProprio=1 AND BinAccess.BinID = Bin.ID AND UserID =" + ID + ") ";

                    }
                    // No level granted gives the false predicate.
                    return " 0=1 ";

                }
                catch (Exception e)
                {
                   // Logged; the getter then returns the false predicate.
                   InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Where clause on the Logs table matching current user read right
        /// </summary>
        public string LogClause
        {
            // Uses right number 32 on LOG; the subqueries are correlated on Log.LogsheetID, so the
            // outer query must expose a Log table.
            get
            {
                try
                {
                    // Admins see every log.
                    if (IsAdmin)
                    {
                        return " 1=1 ";
                    }
                    // Full right: no filter at all.
                    if (Rights.CanDo(DAElements.LOG, 32, DARightLevel.ALL))
                    {
                        return " 1=1 ";
                    }
                    else if (Rights.CanDo(DAElements.LOG, 32, DARightLevel.PROPERTIES))
                    {
                        // A log matches when its logsheet has a LogsheetAccess row for the user
                        // set or a UserTree child of it.
                        return " (EXISTS (SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Log.LogsheetID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";

                    }
                    else if (Rights.CanDo(DAElements.LOG, 32, DARightLevel.STATUS))
                    {
                        // A log matches when its logsheet has an access row for the user set only.
                        return " EXISTS(SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Log.LogsheetID AND (UserID " + m_sql_IN_UserID + ")) ";

                    }
                    // No level granted gives the false predicate.
                    return " 0=1 ";

                }
                catch (Exception e)
                {
                   // Logged; the getter then returns the false predicate.
                   InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }


        /// <summary>
        /// Where clause on the Edit table matching current user read right
        /// </summary>
        public string EditClause
        {
            // Uses right number 16 on EDIT; the fragments are correlated on Edit.ID.
            get
            {
                try
                {
                    // Admins see every edit.
                    if (IsAdmin)
                    {
                        return " 1=1 ";
                    }
                    // Full right: no filter at all.
                    if (Rights.CanDo(DAElements.EDIT, 16, DARightLevel.ALL))
                    {
                        return " 1=1 ";
                    }
                    else if (Rights.CanDo(DAElements.EDIT, 16, DARightLevel.PROPERTIES))
                    {
                        // An edit matches when an EditAccess row links it to the user set or a
                        // UserTree child of it.
                        return " (EXISTS (SELECT 0 FROM EditAccess WHERE EditAccess.EditID = Edit.ID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";

                    }
                    else if (Rights.CanDo(DAElements.EDIT, 16, DARightLevel.STATUS))
                    {
                        // An edit matches when an EditAccess row links it to the user set only.
                        return " EXISTS(SELECT 0 FROM EditAccess WHERE EditAccess.EditID = Edit.ID AND (UserID " + m_sql_IN_UserID + ")) ";

                    }
                    // No level granted gives the false predicate.
                    return " 0=1 ";

                }
                catch (Exception e)
                {
                 // Logged; the getter then returns the false predicate.
                 InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }
        /// <summary>
        /// Where clause on the LogsBrowser table matching current user read right
        /// </summary>
        public string LogBrowserClause
        {
            // Same right as LogClause, but an IN subquery replaces the correlated EXISTS, matching
            // the outer Log.ID against Log.LogID values from logsheets the user may access.
            get
            {
                try
                {
                    // Admins see every row.
                    if (IsAdmin)
                    {
                        return " 1=1 ";
                    }
                    // Full right: no filter at all.
                    if (Rights.CanDo(DAElements.LOG, 32, DARightLevel.ALL))
                    {
                        return " 1=1 ";
                    }
                    else if (Rights.CanDo(DAElements.LOG, 32, DARightLevel.PROPERTIES))
                    {
                        // Collects LogIDs whose logsheet has an access row for the user set or a
                        // UserTree child of it.
                        return " (Log.ID IN(SELECT Log.LogID FROM LogsheetAccess,Log WHERE LogsheetAccess.LogsheetID = Log.LogsheetID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";

                    }
                    else if (Rights.CanDo(DAElements.LOG, 32, DARightLevel.STATUS))
                    {
                        // Collects LogIDs whose logsheet has an access row for the user set only.
                        return " Log.ID IN(SELECT Log.LogID FROM LogsheetAccess,Log WHERE LogsheetAccess.LogsheetID = Log.LogsheetID AND (UserID " + m_sql_IN_UserID + ") )";
                    }
                    // No level granted gives the false predicate.
                    return " 0=1 ";

                }
                catch (Exception e)
                {
                 // Logged; the getter then returns the false predicate.
                 InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }


        /// <summary>
        /// Where clause on the LogsBrowser table for the log grid matching current user read right
        /// </summary>
        public string LogClauseForTheGrid
        {
            // Builds the same correlated EXISTS tests as LogClause, minus the outer parentheses on
            // the PROPERTIES fragment.
            get
            {
                try
                {
                    // Admins see every row.
                    if (IsAdmin)
                    {
                        return " 1=1 ";
                    }
                    // Full right: no filter at all.
                    if (Rights.CanDo(DAElements.LOG, 32, DARightLevel.ALL))
                    {
                        return " 1=1 ";
                    }
                    else if (Rights.CanDo(DAElements.LOG, 32, DARightLevel.PROPERTIES))
                    {
                        // Logsheet access for the user set or a UserTree child of it.
                        return " EXISTS(SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Log.LogsheetID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + " ))) ";

                    }
                    else if (Rights.CanDo(DAElements.LOG, 32, DARightLevel.STATUS))
                    {
                        // Logsheet access for the user set only.
                        return " EXISTS(SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Log.LogsheetID AND (UserID " + m_sql_IN_UserID + ")) ";

                    }
                    // No level granted gives the false predicate.
                    return " 0=1 ";

                }
                catch (Exception e)
                {
                    // Logged; the getter then returns the false predicate.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Where clause on the LogsBrowser table for the logBrowser grid matching current user read right
        /// </summary>
        public string LogBrowserClauseForTheGrid
        {
            // Returns the same strings as LogClauseForTheGrid at every level, so changing one
            // without the other makes the two grids disagree.
            get
            {
                try
                {
                    // Admins see every row.
                    if (IsAdmin)
                    {
                        return " 1=1 ";
                    }
                    // Full right: no filter at all.
                    if (Rights.CanDo(DAElements.LOG, 32, DARightLevel.ALL))
                    {
                        return " 1=1 ";
                    }
                    else if (Rights.CanDo(DAElements.LOG, 32, DARightLevel.PROPERTIES))
                    {
                        // Logsheet access for the user set or a UserTree child of it.
                        return " EXISTS(SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Log.LogsheetID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + " ))) ";
                    }
                    else if (Rights.CanDo(DAElements.LOG, 32, DARightLevel.STATUS))
                    {
                        // Logsheet access for the user set only.
                        return " EXISTS(SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Log.LogsheetID AND (UserID " + m_sql_IN_UserID + ")) ";
                    }
                    // No level granted gives the false predicate.
                    return " 0=1 ";

                }
                catch (Exception e)
                {
                    // Logged; the getter then returns the false predicate.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }


        /// <summary>
        /// Where clause on the Logsheet table (for the log view) matching current user read right
        /// </summary>
        public string LogsheetClause
        {
            // Uses right number 32 on LOG and is correlated on Logsheet.ID rather than
            // Log.LogsheetID, so it filters the Logsheet table itself.
            get
            {
                try
                {
                    // Admins see every logsheet.
                    if (IsAdmin)
                    {
                        return " 1=1 ";
                    }
                    // Full right: no filter at all.
                    if (Rights.CanDo(DAElements.LOG, 32, DARightLevel.ALL))
                    {
                        return " 1=1 ";
                    }
                    else if (Rights.CanDo(DAElements.LOG, 32, DARightLevel.PROPERTIES))
                    {
                        // Logsheets with a LogsheetAccess row for the user set or a UserTree child
                        // of it.
                        return " (EXISTS(SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Logsheet.ID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";

                    }
                    else if (Rights.CanDo(DAElements.LOG, 32, DARightLevel.STATUS))
                    {
                        // Logsheets with an access row for the user set only.
                        return " EXISTS(SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Logsheet.ID AND (UserID " + m_sql_IN_UserID + ")) ";
                    }
                    // No level granted gives the false predicate.
                    return " 0=1 ";

                }
                catch (Exception e)
                {
                    // Logged; the getter then returns the false predicate.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Where clause on the Logsheet table (for the log view) matching current user control right
        /// </summary>
        public string LogsheetClauseWithControl
        {
            // Uses right number 2 on LOG, and unlike LogsheetClause both lower levels also require
            // IsProprio=1 on the access row.
            get
            {
                try
                {
                    // Admins control every logsheet.
                    if (IsAdmin)
                    {
                        return " 1=1 ";
                    }
                    // Full right: no filter at all.
                    if (Rights.CanDo(DAElements.LOG, 2, DARightLevel.ALL))
                    {
                        return " 1=1 ";
                    }
                    else if (Rights.CanDo(DAElements.LOG, 2, DARightLevel.PROPERTIES))
                    {
                        // The subquery is correlated on the outer Logsheet.ID, so only logsheets
                        // owned by the user or a child in the group match.
                        return " (EXISTS(SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Logsheet.ID AND IsProprio=1 AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";

                    }
                    else if (Rights.CanDo(DAElements.LOG, 2, DARightLevel.STATUS))
                    {
                        // Owner rows of the user set only, with no UserTree test.
                        return " EXISTS(SELECT 0 FROM LogsheetAccess WHERE LogsheetAccess.LogsheetID = Logsheet.ID AND IsProprio=1 AND (UserID " + m_sql_IN_UserID + ")) ";

                    }
                    // No level granted gives the false predicate.
                    return " 0=1 ";

                }
                catch (Exception e)
                {
               // Logged; the getter then returns the false predicate.
               InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }
       #endregion
    }
}
