/*
 * Grants publication rights on media-management records to a set of user groups, running as a
 * worker entry point that takes one boxed parameter object. For each requested element ID it opens
 * a database transaction, optionally deletes existing non-owner grants (IsProprio=0), and inserts
 * one non-owner access row per group into the access table that matches the element type. Bins,
 * bin trees and logsheet events also spread the grant over related records: ancestors and
 * descendants in a Left/Right nested-set tree, contained playlists, clips and timelines, and
 * protected asset items. After all elements are committed it sends change notifications, collects
 * media history entries and hands them to MediaItemHistory in one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Data;
using System.Data.SqlClient;


namespace UserManager
{    
    /// <summary>
    /// class managing user account
    /// </summary>
    public partial class CUserManager
    {
        #region thApplyPublish
        /// <summary>
        /// Worker body for publishing. Its single object parameter fits a parameterized thread
        /// start, so the caller can run it on its own thread. Nothing is returned: success and
        /// failure show up only as database rows, log entries and broadcast notifications. The
        /// whole body runs under one lock, opens its own database helper, and always releases that
        /// helper in the finally block.
        /// </summary>
        private void thApplyPublish(object _params)
        {
            // Any argument that is not a PublishParameters, including null, makes the method
            // return at once without touching the database or logging anything.
            if (_params is PublishParameters)
            {
                PublishParameters Params = (PublishParameters)_params;
                // The element type applies to every ID in Params.ElementIDs, so one call publishes
                // a batch of same-typed elements and the switch below picks the same branch for
                // each of them.
                Elements ElemType = Params.Element;
                // Starts at -1 and is overwritten for each element. In the Asset_Item branch it is
                // later replaced by the owning asset's ID, so after that point it no longer
                // matches the entry in Params.ElementIDs.
                Int32 CurrentElemID = -1;
                // Group IDs that receive the rights. They are written into the UserID column of
                // each access table. A null array skips all work, while an empty array still runs
                // the optional deletes but inserts nothing.
                int[] CurrentGroups = Params.GroupsPublished;
                // Optional notification hub. Each broadcast below is guarded by a null check, so
                // publishing still writes to the database when no hub is supplied.
                CAVSP.CAVSP Avsp = Params.Avsp;
                // Optional callback that is told about each published element once all
                // transactions have been committed.
                IPublicationNotificationTarget ParentPublicationNotificationTarget = Params.NotificationTarget;

                // Created inside the lock and released in the finally block through Destroy. It
                // stays null if the lock or the constructor throws before assignment.
                CIpRemoteDb.CIpRemoteDb db = null;
                Int32 _nbRows;
                // Result of the latest Insert. The code compares it against OK and two
                // duplicate-row codes to tell real failures apart from grants that already exist.
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _result;
                // History entries gathered across all elements of the batch (only the asset branch
                // adds to it). They are written once, after every element has been processed.
                List<IpdDataObject.MediaItemHistory> historyElements = new List<IpdDataObject.MediaItemHistory>();

                // Single reader shared by every query in the method. Each Select reuses it through
                // ref, so it has to be closed and set to null before the next Select. The finally
                // block checks whether one was left open.
                SqlDataReader dr = null;

                // An exception anywhere in the batch is logged and rolls back the open
                // transaction. Elements committed before the failing one stay committed.
                try
                {
                    // Taking s_lockthApplyPublish lets only one holder of that lock run the grant
                    // writes and notifications at a time, so concurrent publish requests cannot
                    // interleave their delete-then-insert sequences.
                    lock (s_lockthApplyPublish)
                    {
                        // The string argument labels this connection. m_LogType routes its log
                        // output to the same channel as the rest of the user manager.
                        db = new CIpRemoteDb.CIpRemoteDb("Apply publish", this.m_LogType);

                        // With no group list there is nothing to grant, so the method skips the
                        // database work and all notifications, then only cleans up.
                        if(CurrentGroups != null)
                        {
                            // Work goes ahead only when the helper reports Status 1. Any other
                            // status skips the whole batch silently, with no log entry from this
                            // method.
                            if(db.Status == 1)
                            {
                                // Each element gets its own transaction, begun at the top of the
                                // loop and committed after the switch. A failure in one element
                                // therefore does not undo elements already committed.
                                // CurrentElemID holds the ID being handled in this pass.
                                for (int i = 0; i < Params.ElementIDs.Length; i++)
                                {
                                    // Debut transaction
                                    db.BeginTransaction(IsolationLevel.ReadCommitted);

                                    CurrentElemID = Params.ElementIDs[i];
                                    // Per-element working lists. Their names say user groups, but
                                    // they hold element IDs: asset item, playlist and timeline IDs
                                    // found under the element, which then receive the group
                                    // grants.
                                    List<Int32> userGroupIDsAssetItem = new List<Int32>();
                                    List<Int32> userGroupIDsPlaylist = new List<Int32>();
                                    List<Int32> userGroupIDsTimeline = new List<Int32>();
                                    int ik;
                                    int jk;

                                    // al collects ancestor IDs (bins, or event parents) and alTree
                                    // collects descendant IDs plus the root. Both are untyped
                                    // ArrayLists holding boxed ints, which is why their entries
                                    // are cast back with (int) when read.
                                    ArrayList al = new ArrayList();
                                    ArrayList alTree = new ArrayList();
                                    String cmdRightTree;
                                    String cmdElemTree;
                                    String strElem;
                                    // SQL fragment of the form " IN(a,b)" that lists the groups
                                    // whose existing non-owner grants should be removed in the
                                    // tree-style branches. It stays empty unless the BinTree or
                                    // Event query succeeds.
                                    String strElemTree = "";
                                    // Groups that currently hold non-owner access on the root
                                    // element, minus the groups being published. What is left
                                    // defines which old grants the tree delete removes.
                                    ArrayList algroupIDs = new ArrayList();
                                    List<IpdDataObject.MediaItemHistory> mediaItemHistory = null;

                                    // Every case ends in a break. A break inside a case after a
                                    // failed delete also just leaves the switch, so the
                                    // transaction is still committed below and the loop moves on
                                    // to the next element.
                                    switch (ElemType)
                                    {
                                        // Publishing one bin: grant on the bin itself, on every
                                        // ancestor bin, on playlists placed in the bin and the
                                        // clips they use, on clips of assets placed in the bin,
                                        // and on timelines placed in the bin. Descendant bins are
                                        // not touched here; that is the BinTree case.
                                        case Elements.Bin:

                                            // Suppression des propriétaires organisés par utilisateur
                                            if(Params.DeleteOldPublished)
                                            {
                                                // Only non-owner rows are deleted, so owner grants
                                                // (IsProprio=1) survive a republish. If the delete
                                                // does not return OK, the break skips every insert
                                                // for this bin, and the empty transaction is still
                                                // committed.
                                                if(db.Delete(out _nbRows, "DELETE FROM BinAccess WHERE BinID=@1 AND IsProprio=0", CurrentElemID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK) // Problème lors de l'éxécution de la requête
                                                {
                                                    break;
                                                }
                                            }
                                            // One row per group with IsProprio false. A group that
                                            // already has a row on this bin makes the insert
                                            // return a duplicate code, which is accepted silently,
                                            // so publishing twice does not raise errors.
                                            for (int j = 0; j < CurrentGroups.Length; j++)
                                            {
                                                // The assignment inside the condition captures the
                                                // insert result. Only results that are neither OK
                                                // nor one of the two duplicate-row codes are logged.
                                                // Nothing is thrown, so a failed row does not stop
                                                // the remaining groups or the commit.
                                                if ((_result = db.Insert(out _nbRows, "INSERT INTO BinAccess(BinID,UserID,IsProprio) VALUES(@1,@2,@3)", new object[] { CurrentElemID, CurrentGroups[j], false })) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                {
                                                    // This entry records the current user's ID, not the
                                                    // group ID that failed, so the group has to be
                                                    // worked out from the element and the statement.
                                                    Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                        "Insert publish group -- " +
                                                              "INSERT INTO BinAccess(BinID,UserID,IsProprio) VALUES(@1,@2,@3) " +
                                                              "Elem:" + CurrentElemID + " " +
                                                              "UserID:" + this.m_CurrentUser.ID);
                                                }

                                            }
                                            
                                            // Nested-set ancestor query: bins whose Left is
                                            // smaller and Right is larger than the target's. For
                                            // example, target (Left 4, Right 9) with bins (1,20)
                                            // and (2,12) returns both of them, and the target
                                            // itself does not match because its bounds are not
                                            // strictly outside.
                                            cmdRightTree = "SELECT ID FROM Bin WHERE ([Left] < (SELECT [Left] FROM Bin WHERE (ID = @1))) AND ([Right] > (SELECT [Right] FROM Bin WHERE (ID = @1)))";
                                            if (db.Select(ref dr, cmdRightTree, CurrentElemID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                            {
                                                while (dr.Read())
                                                    al.Add(dr.GetInt32(0));

                                            }
                                            // The reader is closed whether the Select succeeded or
                                            // not, because the next Select reuses the same
                                            // variable.
                                            if (dr != null) { dr.Close(); dr = null; }

                                            // Each ancestor bin receives the same non-owner grant
                                            // for every group. With 2 ancestors and 3 groups that
                                            // is 6 inserts, and duplicates are tolerated.
                                            if (al.Count > 0)
                                            {
                                                strElem = "INSERT INTO BinAccess(BinID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                                for (ik = 0; ik < al.Count; ik++)
                                                {
                                                    for (jk = 0; jk < CurrentGroups.Length; jk++)
                                                    {
                                                        if ((_result = db.Insert(out _nbRows, strElem, (int)al[ik], CurrentGroups[jk], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                            _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                            _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                        {
                                                            Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                            "Insert publish group for parent bin tree -- " + strElem + " " +
                                                            "Elem:" + (int)al[ik] + " " +
                                                            "UserID:" + CurrentGroups[jk]);
                                                        }
                                                    }
                                                }
                                            }
                                            // The guard skips the content queries when the group
                                            // list is empty, since no insert would follow.
                                            if (CurrentGroups.Length > 0)
                                            {
                                                // Items in BinElem tagged with ElemType 1 are
                                                // treated as playlists: their IDs go into
                                                // userGroupIDsPlaylist and then into PlaylistAccess.
                                                if (db.Select(ref dr, "SELECT ElemID FROM BinElem WHERE BinID=@1 AND ElemType=@2", CurrentElemID, 1) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    while (dr.Read())
                                                        userGroupIDsPlaylist.Add(dr.GetInt32(0));
                                                }
                                                if (dr != null)
                                                {
                                                    dr.Close();
                                                    dr = null;
                                                }

                                                // For each playlist in the bin, the groups are
                                                // granted on the playlist, and then the clip IDs
                                                // that playlist uses are appended to
                                                // userGroupIDsAssetItem so the clip block below
                                                // grants them too.
                                                if (userGroupIDsPlaylist.Count > 0)
                                                {
                                                    for (ik = 0; ik < userGroupIDsPlaylist.Count; ik++)
                                                    {
                                                        strElem = "INSERT INTO PlaylistAccess(PlayListItemID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                                        for (jk = 0; jk < CurrentGroups.Length; jk++)
                                                        {
                                                            if ((_result = db.Insert(out _nbRows, strElem, userGroupIDsPlaylist[ik], CurrentGroups[jk], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                                _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                                _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                            {
                                                                Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                                "Insert publish group for playlist of bin -- " + strElem + " " +
                                                                "Elem:" + userGroupIDsPlaylist[ik] + " " +
                                                                "UserID:" + CurrentGroups[jk]);
                                                            }
                                                        }
                                                        // The table function is called with the playlist ID
                                                        // and two further arguments of 1. Rows without an
                                                        // AssetItemID or with LsmSerialNum 0 are filtered
                                                        // out, and DISTINCT removes repeats within one
                                                        // playlist. The same clip can still be appended
                                                        // again from another playlist.
                                                        String cmdGetAssetItemIDsPL = "SELECT DISTINCT AssetItemID FROM TorbetorFct_GetElemPlsExtendInfos2(@1,@2,@3) WHERE AssetItemID IS NOT NULL AND LsmSerialNum !=0";

                                                        if (db.Select(ref dr, cmdGetAssetItemIDsPL, (int)userGroupIDsPlaylist[ik], 1, 1) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                            while (dr.Read())
                                                                userGroupIDsAssetItem.Add(dr.GetInt32(0));

                                                        if (dr != null)
                                                        {
                                                            dr.Close();
                                                            dr = null;
                                                        }
                                                    }
                                                }
                                            }
                                            if (CurrentGroups.Length > 0)
                                            {
                                                // ElemType 0 entries in BinElem are asset IDs. Their
                                                // AssetItem rows are added to the same list that
                                                // already holds playlist clips, with no duplicate
                                                // check, so a clip can appear twice and its second
                                                // insert simply returns a duplicate code.
                                                if (db.Select(ref dr, "SELECT ID FROM AssetItem  WHERE AssetID IN(SELECT ElemID FROM BinElem WHERE BinID=@1 AND ElemType=@2)", CurrentElemID, 0) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                    while (dr.Read())
                                                        userGroupIDsAssetItem.Add(dr.GetInt32(0));
                                                if (dr != null)
                                                {
                                                    dr.Close();
                                                    dr = null;
                                                }
                                                // Grants every collected clip to every group. For 4
                                                // clips and 2 groups that is 8 AssetItemAccess
                                                // inserts.
                                                if (userGroupIDsAssetItem.Count > 0)
                                                {
                                                    for (ik = 0; ik < userGroupIDsAssetItem.Count; ik++)
                                                    {
                                                        strElem = "INSERT INTO AssetItemAccess(AssetItemID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                                        for (jk = 0; jk < CurrentGroups.Length; jk++)
                                                        {
                                                            if ((_result = db.Insert(out _nbRows, strElem, userGroupIDsAssetItem[ik], CurrentGroups[jk], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                                _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                                _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                            {
                                                                Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                                "Insert publish group for clip of bin -- " + strElem + " " +
                                                                "Elem:" + userGroupIDsAssetItem[ik] + " " +
                                                                "UserID:" + CurrentGroups[jk]);
                                                            }
                                                        }
                                                    }

                                                }
                                            }
                                            if (CurrentGroups.Length > 0)
                                            {
                                                // ElemType 2 entries in BinElem are treated as
                                                // timelines, and each one receives a TimelineAccess
                                                // grant per group.
                                                if (db.Select(ref dr, "SELECT ElemID FROM BinElem WHERE BinID=@1 AND ElemType=@2", CurrentElemID, 2) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    while (dr.Read())
                                                        userGroupIDsTimeline.Add(dr.GetInt32(0));
                                                }
                                                if (dr != null)
                                                {
                                                    dr.Close();
                                                    dr = null;
                                                }

                                                if (userGroupIDsTimeline.Count > 0)
                                                {
                                                    for (ik = 0; ik < userGroupIDsTimeline.Count; ik++)
                                                    {
                                                        strElem = "INSERT INTO TimelineAccess(TimelineID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                                        for (jk = 0; jk < CurrentGroups.Length; jk++)
                                                        {
                                                            if ((_result = db.Insert(out _nbRows, strElem, userGroupIDsTimeline[ik], CurrentGroups[jk], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                                _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                                _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                            {
                                                                Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                                "Insert publish group for timeline of bin -- " + strElem + " " +
                                                                "Elem:" + userGroupIDsTimeline[ik] + " " +
                                                                "UserID:" + CurrentGroups[jk]);
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // Per-bin refresh notification. It is sent inside the
                                            // loop and before the commit at the end of this pass.
                                            if (Avsp != null)
                                            {

                                                IpdDataObject.Bin _bin = new IpdDataObject.Bin();
                                                _bin.ID.Value = CurrentElemID;

                                                // The broadcast is sent only when LoadFromDB returns
                                                // true, so an unloadable bin gets no per-bin update.
                                                // The batch-level BroadCastBinPublished after the
                                                // loop is still sent.
                                                if (_bin.LoadFromDB(false))
                                                    Avsp.IpClientBinNotify.BroadCastBinUpdated(CurrentElemID, _bin);
                                            }
                                            break;
                                        // Publishing a whole bin subtree: old non-owner grants of
                                        // groups not in the new list are removed from the root and
                                        // all descendants, then the root, descendants, ancestors
                                        // and the contents of every bin in the subtree are granted
                                        // to each group.
                                        case Elements.BinTree:
                                            // Reads the groups that currently hold non-owner
                                            // access on the root bin only. Grants held only on
                                            // descendant bins are not listed here, so the later
                                            // delete cannot target those groups.
                                            if (db.Select(ref dr, "SELECT UserID FROM BinAccess WHERE BinID=@1 AND IsProprio=0", CurrentElemID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                            {
                                                while (dr.Read())
                                                    algroupIDs.Add(dr.GetInt32(0));

                                                // Removes each newly published group from the
                                                // existing list. ArrayList.Remove compares boxed
                                                // ints by value and removes one occurrence per call.
                                                for (ik = 0; ik < CurrentGroups.Length; ik++)
                                                {
                                                    if (algroupIDs.Contains(CurrentGroups[ik]))
                                                        algroupIDs.Remove(CurrentGroups[ik]);
                                                }
                                                // Worked example: existing groups {3,5,7} and
                                                // published {5} leave {3,7}. The loop builds "
                                                // IN(3,7," and the trailing comma is then replaced
                                                // by ")", giving " IN(3,7)".
                                                if (algroupIDs.Count > 0)
                                                {
                                                    strElemTree = " IN(";
                                                    for (ik = 0; ik < algroupIDs.Count; ik++)
                                                        strElemTree += algroupIDs[ik] + ",";

                                                    strElemTree = strElemTree.Remove(strElemTree.Length - 1, 1) + ")";
                                                }
                                                else 
                                                {
                                                    // When every existing group is being republished, "
                                                    // IN(-1)" is used so the UserID filter still has a
                                                    // non-empty list and keeps the SQL well formed.
                                                    strElemTree = " IN(-1)";
                                                }
                                                
                                            }
                                            if (dr != null) { dr.Close(); dr = null; }

  
                                            // Nested-set descendant query: bins whose Left and
                                            // Right both lie strictly inside the target's bounds.
                                            // For a target (4,9), bins (5,6) and (7,8) are
                                            // returned.
                                            cmdRightTree = "SELECT ID FROM Bin WHERE ([Left] > (SELECT [Left] FROM Bin AS Bin WHERE (ID = @1))) AND ([Right] < (SELECT [Right] FROM Bin AS Bin WHERE (ID = @1)))";

                                            if (db.Select(ref dr, cmdRightTree, CurrentElemID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                            {
                                                while (dr.Read())
                                                    alTree.Add(dr.GetInt32(0));
                                            }
                                            if (dr != null) { dr.Close(); dr = null; }

                                            // The root is appended after its descendants, so
                                            // alTree is never empty and the IN list built from it
                                            // always has at least one ID.
                                            alTree.Add(CurrentElemID);
                                            
                                            // The ID list is concatenated into the SQL text rather
                                            // than bound as parameters. For alTree [5,7,4] the
                                            // result is " IN (5,7,4) ", where TrimEnd(',') removes
                                            // the trailing comma.
                                            cmdElemTree = " IN (";

                                            for(int ci=0; ci<alTree.Count;ci++)
                                            {
                                                cmdElemTree += (alTree[ci].ToString()) + ",";
                                            }

                                            cmdElemTree  = cmdElemTree.TrimEnd(',') + ") ";

                                            // Suppression des propriétaires organisés par utilisateur

                                            if (!Params.DeleteOldPublished ||
                                                    db.Delete(out _nbRows, "DELETE FROM BinAccess WHERE BinID " + cmdElemTree + " AND IsProprio=0 AND UserID " + strElemTree) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                            {
                                                // This whole block runs only when no deletion was
                                                // requested, or when the subtree delete returned OK.
                                                // The || operator skips the Delete call when
                                                // DeleteOldPublished is false. A failed delete skips
                                                // every grant in the block, and the transaction is
                                                // still committed.
                                                for (int j = 0; j < CurrentGroups.Length; j++)
                                                {
                                                    if ((_result = db.Insert(out _nbRows, "INSERT INTO BinAccess(BinID,UserID,IsProprio) VALUES(@1,@2,@3)", CurrentElemID, CurrentGroups[j], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                        _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                        _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                    {
                                                        // The logged text names BinTreeAccess, but the
                                                        // insert it reports writes to BinAccess.
                                                        Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                            "Insert publish group -- " +
                                                                  "INSERT INTO BinTreeAccess(BinTreeID,UserID,IsProprio) VALUES(@1,@2,@3) " +
                                                                  "Elem:" + CurrentElemID + " " +
                                                                  "UserID:" + this.m_CurrentUser.ID);
                                                    }
                                                }

                                                // alTree still contains the root, so the root gets a
                                                // second insert per group. That insert returns a
                                                // duplicate code and is accepted without a log
                                                // entry.
                                                if (alTree.Count > 0)
                                                {
                                                    strElem = "INSERT INTO BinAccess(BinID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                                    for (ik = 0; ik < alTree.Count; ik++)
                                                    {
                                                        for (jk = 0; jk < CurrentGroups.Length; jk++)
                                                        {
                                                            if ((_result = db.Insert(out _nbRows, strElem, (int)alTree[ik], CurrentGroups[jk], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                                _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                                _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                            {
                                                                Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                                "Insert publish group for parent bin tree -- " + strElem + " " +
                                                                "Elem:" + (int)alTree[ik] + " " +
                                                                "UserID:" + CurrentGroups[jk]);
                                                            }
                                                        }
                                                    }
                                                }
                                                // Ancestors of the root are granted as well, using
                                                // the same nested-set condition as the Bin case.
                                                // Ancestors are only added, never cleaned up by the
                                                // delete above.
                                                if (db.Select(ref dr, "SELECT ID FROM Bin WHERE ([Left] < (SELECT [Left] FROM Bin WHERE (ID = @1))) AND ([Right] > (SELECT [Right] FROM Bin WHERE (ID = @1)))", CurrentElemID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    while (dr.Read())
                                                        al.Add(dr.GetInt32(0));
                                                }
                                                if (dr != null) { dr.Close(); dr = null; }
                                               
                                                if (al.Count > 0)
                                                {
                                                    strElem = "INSERT INTO BinAccess(BinID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                                    for (ik = 0; ik < al.Count; ik++)
                                                    {
                                                        for (jk = 0; jk < CurrentGroups.Length; jk++)
                                                        {
                                                            if ((_result = db.Insert(out _nbRows, strElem, (int)al[ik], CurrentGroups[jk], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                                _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                                _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                            {
                                                                Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                                "Insert publish group for parent bin tree -- " + strElem + " " +
                                                                "Elem:" + (int)al[ik] + " " +
                                                                "UserID:" + CurrentGroups[jk]);
                                                            }
                                                        }
                                                    }
                                                }
                                                if (CurrentGroups.Length > 0)
                                                {
                                                    // The subtree IN list is concatenated in place of a
                                                    // BinID parameter. CurrentElemID is still passed as
                                                    // the first argument, and the literal after it fills
                                                    // @2, so ElemType 1 selects playlist entries across
                                                    // every bin in the subtree.
                                                    if (db.Select(ref dr, "SELECT ElemID FROM BinElem WHERE BinID" + cmdElemTree + " AND ElemType=@2", CurrentElemID, 1) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                    {
                                                        while (dr.Read())
                                                            userGroupIDsPlaylist.Add(dr.GetInt32(0));
                                                    }
                                                    if (dr != null)
                                                    {
                                                        dr.Close();
                                                        dr = null;
                                                    }

                                                    if (userGroupIDsPlaylist.Count > 0)
                                                    {
                                                        for (ik = 0; ik < userGroupIDsPlaylist.Count; ik++)
                                                        {
                                                            strElem = "INSERT INTO PlaylistAccess(PlayListItemID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                                            for (jk = 0; jk < CurrentGroups.Length; jk++)
                                                            {
                                                                if ((_result = db.Insert(out _nbRows, strElem, userGroupIDsPlaylist[ik], CurrentGroups[jk], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                                {
                                                                    Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                                    "Insert publish group for playlist of bin -- " + strElem + " " +
                                                                    "Elem:" + userGroupIDsPlaylist[ik] + " " +
                                                                    "UserID:" + CurrentGroups[jk]);
                                                                }
                                                            }
                                                            String cmdGetAssetItemIDsPL = "SELECT DISTINCT AssetItemID FROM TorbetorFct_GetElemPlsExtendInfos2(@1,@2,@3) WHERE AssetItemID IS NOT NULL AND LsmSerialNum !=0";

                                                            if (db.Select(ref dr, cmdGetAssetItemIDsPL, (int)userGroupIDsPlaylist[ik], 1, 1) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                                while (dr.Read())
                                                                    userGroupIDsAssetItem.Add(dr.GetInt32(0));

                                                            if (dr != null)
                                                            {
                                                                dr.Close();
                                                                dr = null;
                                                            }
                                                        }
                                                    }
                                                }

                                                if (CurrentGroups.Length > 0)
                                                {
                                                    // Clips of assets placed anywhere in the subtree.
                                                    // Unlike the Bin case, IDs already collected from
                                                    // playlists are skipped here, so each clip is
                                                    // inserted only once per group.
                                                    if (db.Select(ref dr, "SELECT ID FROM AssetItem  WHERE AssetID IN(SELECT ElemID FROM BinElem WHERE BinID" + cmdElemTree + " AND ElemType=@2)", CurrentElemID, 0) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                        while (dr.Read())
                                                            if (!userGroupIDsAssetItem.Contains(dr.GetInt32(0)))
                                                                userGroupIDsAssetItem.Add(dr.GetInt32(0));
                                                    if (dr != null)
                                                    {
                                                        dr.Close();
                                                        dr = null;
                                                    }
                                                    if (userGroupIDsAssetItem.Count > 0)
                                                    {
                                                        for (ik = 0; ik < userGroupIDsAssetItem.Count; ik++)
                                                        {
                                                            strElem = "INSERT INTO AssetItemAccess(AssetItemID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                                            for (jk = 0; jk < CurrentGroups.Length; jk++)
                                                            {
                                                                if ((_result = db.Insert(out _nbRows, strElem, userGroupIDsAssetItem[ik], CurrentGroups[jk], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                                {
                                                                    Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                                    "Insert publish group for clip of bin -- " + strElem + " " +
                                                                    "Elem:" + userGroupIDsAssetItem[ik] + " " +
                                                                    "UserID:" + CurrentGroups[jk]);
                                                                }
                                                            }
                                                        }

                                                    }
                                                }
                                                if (CurrentGroups.Length > 0)
                                                {
                                                    // Timeline entries (ElemType 2) across the whole
                                                    // subtree, each granted to every group in the loop
                                                    // below.
                                                    if (db.Select(ref dr, "SELECT ElemID FROM BinElem WHERE BinID" + cmdElemTree + " AND ElemType=@2", CurrentElemID, 2) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                    {
                                                        while (dr.Read())
                                                            userGroupIDsTimeline.Add(dr.GetInt32(0));
                                                    }
                                                    if (dr != null)
                                                    {
                                                        dr.Close();
                                                        dr = null;
                                                    }

                                                    if (userGroupIDsTimeline.Count > 0)
                                                    {
                                                        for (ik = 0; ik < userGroupIDsTimeline.Count; ik++)
                                                        {
                                                            strElem = "INSERT INTO TimelineAccess(TimelineID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                                            for (jk = 0; jk < CurrentGroups.Length; jk++)
                                                            {
                                                                if ((_result = db.Insert(out _nbRows, strElem, userGroupIDsTimeline[ik], CurrentGroups[jk], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                                {
                                                                    Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                                    "Insert publish group for timeline of bin -- " + strElem + " " +
                                                                    "Elem:" + userGroupIDsTimeline[ik] + " " +
                                                                    "UserID:" + CurrentGroups[jk]);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // No per-bin Avsp broadcast is sent for a bin tree.
                                            // The only notification for this type is the
                                            // batch-level BroadCastBinPublished after the loop.
                                            break;

                                        // Asset and Asset_Item share one path. Rights are stored
                                        // per asset item, and every item of the owning asset
                                        // receives the same grants.
                                        case Elements.Asset:
                                        case Elements.Asset_Item:
                                            // An asset item ID is first resolved to its owning
                                            // asset ID. If the scalar query fails or returns
                                            // anything other than an int, CurrentElemID keeps the
                                            // item ID and the queries below treat it as an asset
                                            // ID.
                                            if (ElemType == Elements.Asset_Item)
                                            {
                                                object assetIDValue = null;
                                                if (db.Scalar(ref assetIDValue, "Select AssetID from AssetItem where ID = @1", CurrentElemID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && assetIDValue != null && assetIDValue != DBNull.Value && assetIDValue is int)
                                                {
                                                    CurrentElemID = (int)assetIDValue;
                                                }
                                            }
                                            // The delete removes non-owner grants from every item
                                            // of the asset at once through the subquery on
                                            // AssetItem.AssetID. On failure, break skips the
                                            // grants, rule processing and history for this
                                            // element.
                                            if (Params.DeleteOldPublished)
                                            {
                                                if(db.Delete(out _nbRows, "DELETE FROM AssetItemAccess WHERE AssetItemID IN (SELECT AssetItem.ID FROM AssetItem WHERE AssetItem.AssetID = @1) AND IsProprio=0", CurrentElemID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    break;
                                                }
                                            }
                                            // The list is cleared first so that only items of this
                                            // asset are granted, passed to bin rules and recorded
                                            // in history.
                                            userGroupIDsAssetItem.Clear();
                                            if (db.Select(ref dr, "SELECT AssetItem.ID FROM AssetItem WHERE AssetItem.AssetID = @1", CurrentElemID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                            {
                                                while (dr.Read())
                                                    userGroupIDsAssetItem.Add(dr.GetInt32(0));
                                            }
                                            if (dr != null)
                                            {
                                                dr.Close();
                                                dr = null;
                                            }
                                            if (userGroupIDsAssetItem.Count > 0)
                                            {
                                                // Groups form the outer loop and items the inner
                                                // loop. An asset with 3 items and 2 groups produces
                                                // 6 inserts.
                                                for (ik = 0; ik < CurrentGroups.Length; ik++)
                                                {
                                                    for (jk = 0; jk < userGroupIDsAssetItem.Count; jk++)
                                                    {
                                                        if ((_result = db.Insert(out _nbRows, "INSERT INTO AssetItemAccess(AssetItemID,UserID,IsProprio) VALUES(@1,@2,@3)", userGroupIDsAssetItem[jk], CurrentGroups[ik], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                            _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                            _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                        {
                                                            Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                                "Insert publish group -- " +
                                                                      "INSERT INTO AssetItemAccess(AssetItemID,UserID,IsProprio) VALUES(@1,@2,@3) " +
                                                                      "Elem:" + userGroupIDsAssetItem[jk] + " " +
                                                                      "UserID:" + this.m_CurrentUser.ID);
                                                        }
                                                    }
                                                }
                                            }
                                            // Bin rules are run with the resolved asset ID even
                                            // when the asset has no items and nothing was
                                            // inserted.
                                            BinManager.BinManager.Instance.PerformBinRules(RenlaNix.CIPRemoteConstants.PerformBinRulesEventElemType.ASSET_ITEM, CurrentElemID);
                                            // History operations for this asset's items are built
                                            // with the change-publication-state operation and the
                                            // login from UserManager.UserLogin. A null result is
                                            // skipped, and the entries are written only after the
                                            // whole batch.
                                            mediaItemHistory = IpdDataObject.MediaItemHistory.GetOperationForAssetItem(userGroupIDsAssetItem, RenlaNix.CIPRemoteConstants.XmlUpdateOperationType.enumXmlOperationChangePublicationState, UserManager.UserLogin);
                                            if (mediaItemHistory != null)
                                            {
                                                historyElements.AddRange(mediaItemHistory);
                                            }
                                            break;

                                        // Publishing a logsheet event: the Logsheet tree follows
                                        // the same pattern as BinTree, then event parents and
                                        // protected asset items also receive grants, and a
                                        // published notification is sent for each element.
                                        case Elements.Event:
                                            // Builds the list of non-owner groups to remove,
                                            // exactly as in the BinTree case but read from
                                            // LogsheetAccess. For example, existing {2,8} and
                                            // published {8} give " IN(2)".
                                            if (db.Select(ref dr, "SELECT UserID FROM LogsheetAccess WHERE LogsheetID=@1 AND IsProprio=0", CurrentElemID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                            {
                                                while (dr.Read())
                                                    algroupIDs.Add(dr.GetInt32(0));

                                                for (ik = 0; ik < CurrentGroups.Length; ik++)
                                                {
                                                    if (algroupIDs.Contains(CurrentGroups[ik]))
                                                        algroupIDs.Remove(CurrentGroups[ik]);
                                                }
                                                if (algroupIDs.Count > 0)
                                                {
                                                    strElemTree = " IN(";
                                                    for (ik = 0; ik < algroupIDs.Count; ik++)
                                                        strElemTree += algroupIDs[ik] + ",";

                                                    strElemTree = strElemTree.Remove(strElemTree.Length - 1, 1) + ")";
                                                }
                                                else
                                                {
                                                    strElemTree = " IN(-1)";
                                                }

                                            }
                                            if (dr != null) { dr.Close(); dr = null; }

  
                                            // Descendant logsheets by strict nesting of Left and
                                            // Right, the same nested-set pattern as the Bin table.
                                            cmdRightTree = "SELECT ID FROM Logsheet WHERE ([Left] > (SELECT [Left] FROM Logsheet WHERE (ID = @1))) AND ([Right] < (SELECT [Right] FROM Logsheet WHERE (ID = @1)))";
                                            if (db.Select(ref dr, cmdRightTree, CurrentElemID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                            {
                                                while (dr.Read())
                                                    alTree.Add(dr.GetInt32(0));
                                            }
                                            if (dr != null) { dr.Close(); dr = null; }

                                            // The root is appended so that the delete and the
                                            // inserts below also cover the event itself.
                                            alTree.Add(CurrentElemID);

                                            cmdElemTree = " IN (";
                                            for (int ci = 0; ci < alTree.Count; ci++)
                                            {
                                                cmdElemTree += (alTree[ci].ToString()) + ",";

                                            }
                                            cmdElemTree = cmdElemTree.TrimEnd(',') + ") ";

                                            // Deletes non-owner grants on the event and all its
                                            // descendants for the groups that are no longer
                                            // published. A non-OK result breaks out of the case,
                                            // and the transaction is still committed.
                                            if (Params.DeleteOldPublished)
                                            {
                                                if (db.Delete(out _nbRows, "DELETE FROM LogsheetAccess WHERE LogsheetID" + cmdElemTree + " AND IsProprio=0 AND UserID " + strElemTree, CurrentElemID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    break;
                                                }
                                            }
                                            // The event itself is granted first. alTree also
                                            // contains it, so the root is inserted again in the
                                            // next block and that insert returns a duplicate code.
                                            for (int j = 0; j < CurrentGroups.Length; j++)
                                            {
                                                if ((_result = db.Insert(out _nbRows, "INSERT INTO LogsheetAccess(LogsheetID,UserID,IsProprio) VALUES(@1,@2,@3)", CurrentElemID, CurrentGroups[j], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                {
                                                    Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                        "Insert publish group -- " +
                                                              "INSERT INTO LogsheetAccess(Logsheet,UserID,IsProprio) VALUES(@1,@2,@3) " +
                                                              "Elem:" + CurrentElemID + " " +
                                                              "UserID:" + this.m_CurrentUser.ID);
                                                }
                                            }
                                            // Descendant logsheets and the root receive the same
                                            // grant per group.
                                            if (alTree.Count > 0)
                                            {
                                                strElem = "INSERT INTO LogsheetAccess(LogsheetID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                                for (ik = 0; ik < alTree.Count; ik++)
                                                {
                                                    for (jk = 0; jk < CurrentGroups.Length; jk++)
                                                    {
                                                        if ((_result = db.Insert(out _nbRows, strElem, (int)alTree[ik], CurrentGroups[jk], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                            _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                            _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                        {
                                                            Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                            "Insert publish group for parent bin tree -- " + strElem + " " +
                                                            "Elem:" + (int)alTree[ik] + " " +
                                                            "UserID:" + CurrentGroups[jk]);
                                                        }
                                                    }
                                                }
                                            }
                                            // Parent events come from the
                                            // TorbetorFct_GetEventParents table function rather
                                            // than a nested-set query, and each parent is granted
                                            // with the same groups.
                                            if (db.Select(ref dr, "SELECT ID FROM TorbetorFct_GetEventParents(@1)", CurrentElemID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                            {
                                                while (dr.Read())
                                                    al.Add(dr.GetInt32(0));
                                            }
                                            if (dr != null) { dr.Close(); dr = null; }
                                           
                                            if (al.Count > 0)
                                            {
                                                strElem = "INSERT INTO LogsheetAccess(LogsheetID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                                for (ik = 0; ik < al.Count; ik++)
                                                {
                                                    for (jk = 0; jk < CurrentGroups.Length; jk++)
                                                    {
                                                        if ((_result = db.Insert(out _nbRows, strElem, (int)al[ik], CurrentGroups[jk], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                            _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                            _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                        {
                                                            Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                            "Insert publish group for parent bin tree -- " + strElem + " " +
                                                            "Elem:" + (int)al[ik] + " " +
                                                            "UserID:" + CurrentGroups[jk]);
                                                        }
                                                    }
                                                }
                                            }
                                            // The protected asset-item IDs come from
                                            // LoggingManager for this event and are copied into a
                                            // local list. Each ID gets an AssetItemAccess row per
                                            // group, and duplicates are tolerated.
                                            List<int> lAssetItemIDs = new List<int>();
                                            lAssetItemIDs.AddRange(LoggingManager.LoggingManager.Instance.GetAllLogSheetProtectedAssetItemID(CurrentElemID, false));
                                            if (lAssetItemIDs.Count > 0)
                                            {
                                                for (ik = 0; ik < CurrentGroups.Length; ik++)
                                                {
                                                    foreach (int iWritableAssetItemID in lAssetItemIDs)
                                                    {
                                                        if ((_result = db.Insert(out _nbRows, "INSERT INTO AssetItemAccess(AssetItemID,UserID,IsProprio) VALUES(@1,@2,@3)", iWritableAssetItemID, CurrentGroups[ik], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                            _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                            _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                        {
                                                            Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                                "Insert publish group -- " +
                                                                      "INSERT INTO AssetItemAccess(AssetItemID,UserID,IsProprio) VALUES(@1,@2,@3) " +
                                                                      "Elem:" + iWritableAssetItemID + " " +
                                                                      "UserID:" + this.m_CurrentUser.ID);
                                                        }
                                                    }
                                                }
                                            }
                                            // Sent inside the loop, once for each published event
                                            // and before this element's commit.
                                            if (Avsp != null)
                                                Avsp.IpClientLoggingNotify.BroadCastEventPublished();
                                            break;

                                        // A playlist is granted directly on PlaylistAccess. The
                                        // clips it uses are not granted here, unlike the playlist
                                        // handling in the Bin case.
                                        case Elements.Playlist:
                                            if (Params.DeleteOldPublished)
                                            {
                                                if(db.Delete(out _nbRows, "DELETE FROM PlaylistAccess WHERE PlayListItemID=@1 AND IsProprio=0", CurrentElemID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    break;
                                                }
                                            }
                                            for (int j = 0; j < CurrentGroups.Length; j++)
                                            {
                                                if ((_result = db.Insert(out _nbRows, "INSERT INTO PlaylistAccess(PlayListItemID,UserID,IsProprio) VALUES(@1,@2,@3)", CurrentElemID, CurrentGroups[j], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                {
                                                    Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                        "Insert publish group -- " +
                                                              "INSERT INTO PlaylistAccess(PlayListItemID,UserID,IsProprio) VALUES(@1,@2,@3) " +
                                                              "Elem:" + CurrentElemID + " " +
                                                              "UserID:" + this.m_CurrentUser.ID);
                                                }
                                            }


                                            // The broadcast receives a newly constructed
                                            // IpNumOpDB. It is sent before the transaction is
                                            // committed.
                                            if (Avsp != null)
                                                Avsp.IpClientPlaylistNotify.BroadcastPLUpdated(CurrentElemID, new IpdDataObject.IpNumOpDB());

                                            // Bin rules run for the playlist after its grants have
                                            // been inserted in the same transaction.
                                            BinManager.BinManager.Instance.PerformBinRules(RenlaNix.CIPRemoteConstants.PerformBinRulesEventElemType.PLAYLIST, CurrentElemID);
                                            break;

                                        // A timeline is granted on TimeLineAccess. The delete is
                                        // optional and, as in the other cases, a failed delete
                                        // skips the inserts.
                                        case Elements.TimeLine:
                                            if (Params.DeleteOldPublished)
                                            {
                                                if (db.Delete(out _nbRows, "DELETE FROM TimeLineAccess WHERE TimeLineID=@1 AND IsProprio=0", CurrentElemID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    break;
                                                }
                                            }
                                            for (int j = 0; j < CurrentGroups.Length; j++)
                                            {
                                                if ((_result = db.Insert(out _nbRows, "INSERT INTO TimeLineAccess(TimeLineID,UserID,IsProprio) VALUES(@1,@2,@3)", CurrentElemID, CurrentGroups[j], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                {
                                                    Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                        "Insert publish group -- " +
                                                              "INSERT INTO TimeLineAccess(TimeLineID,UserID,IsProprio) VALUES(@1,@2,@3) " +
                                                              "Elem:" + CurrentElemID + " " +
                                                              "UserID:" + this.m_CurrentUser.ID);
                                                }
                                            }

                            
                                            // Bin rules run after the grants and before the
                                            // notification.
                                            BinManager.BinManager.Instance.PerformBinRules(RenlaNix.CIPRemoteConstants.PerformBinRulesEventElemType.TIMELINE, CurrentElemID);

                                            if (Avsp != null)
                                            {
                                                IpdDataObject.Timeline timeLine = new IpdDataObject.Timeline();
                                                timeLine.ID.Value = CurrentElemID;

                                                // The timeline is loaded through the same db helper
                                                // that holds the open transaction, so the load runs
                                                // on that connection before the commit.
                                                timeLine.LoadFromDB(db, false);
                                                // The broadcast carries the timeline's LsmSerialNum
                                                // and LsmTimeLineNum. The number is cast to UInt16,
                                                // and the trailing three arguments are passed as 0.
                                                Avsp.IpClientTimeLineNotify.BroadcastTimelineIPUpdated(new IpdDataObject.LsmSerialNum(timeLine.LsmSerialNum.Value), (UInt16)timeLine.LsmTimeLineNum.Value, CurrentElemID, 0, 0, 0);
                                            }
                                            break;

                                        // Three target kinds share the TargetAccess table and the
                                        // same delete-then-insert sequence, with no extra
                                        // notification or rule processing.
                                        case Elements.Target_Braveren:
                                        case Elements.Target_CE:
                                        case Elements.Target:
                                            if (Params.DeleteOldPublished)
                                            {
                                                if(db.Delete(out _nbRows, "DELETE FROM TargetAccess WHERE TargetID=@1 AND IsProprio=0", CurrentElemID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    break;
                                                }
                                            }
                                            for (int j = 0; j < CurrentGroups.Length; j++)
                                            {
                                                if ((_result = db.Insert(out _nbRows, "INSERT INTO TargetAccess(TargetID,UserID,IsProprio) VALUES(@1,@2,@3)", CurrentElemID, CurrentGroups[j], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                {
                                                    Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                        "Insert publish group -- " +
                                                              "INSERT INTO TargetAccess(TargetID,UserID,IsProprio) VALUES(@1,@2,@3) " +
                                                              "Elem:" + CurrentElemID + " " +
                                                              "UserID:" + this.m_CurrentUser.ID);
                                                }
                                            }
                                            break;

                                        // Keyword grids follow the plain pattern: optional
                                        // non-owner delete, one insert per group, and no
                                        // notification.
                                        case Elements.KeywordGrid:
                                            if (Params.DeleteOldPublished)
                                            {
                                                if(db.Delete(out _nbRows, "DELETE FROM KeyWordGridAccess WHERE KeyWordGridID=@1 AND IsProprio=0", CurrentElemID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    break;
                                                }
                                            }
                                            for (int j = 0; j < CurrentGroups.Length; j++)
                                            {
                                                if ((_result = db.Insert(out _nbRows, "INSERT INTO KeyWordGridAccess(KeyWordGridID,UserID,IsProprio) VALUES(@1,@2,@3)", CurrentElemID, CurrentGroups[j], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                {
                                                    Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                        "Insert publish group -- " +
                                                              "INSERT INTO KeyWordGridAccess(KeyWordGridID,UserID,IsProprio) VALUES(@1,@2,@3) " +
                                                              "Elem:" + CurrentElemID + " " +
                                                              "UserID:" + this.m_CurrentUser.ID);
                                                }
                                            }
                                            break;

                                        // Dictionary elements store their rights in
                                        // KeyWordTreeAccess, keyed by KeyWordTreeID.
                                        case Elements.Dictionary:
                                            if (Params.DeleteOldPublished)
                                            {
                                                if(db.Delete(out _nbRows, "DELETE FROM KeyWordTreeAccess WHERE KeyWordTreeID=@1 AND IsProprio=0", CurrentElemID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    break;
                                                }
                                            }
                                            for (int j = 0; j < CurrentGroups.Length; j++)
                                            {
                                                if ((_result = db.Insert(out _nbRows, "INSERT INTO KeyWordTreeAccess(KeyWordTreeID,UserID,IsProprio) VALUES(@1,@2,@3)", CurrentElemID, CurrentGroups[j], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                {
                                                    Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                        "Insert publish group -- " +
                                                              "INSERT INTO KeyWordTreeAccess(KeyWordTreeID,UserID,IsProprio) VALUES(@1,@2,@3) " +
                                                              "Elem:" + CurrentElemID + " " +
                                                              "UserID:" + this.m_CurrentUser.ID);
                                                }
                                            }
                                            break;

                                        // Layouts follow the plain pattern on LayOutAccess.
                                        case Elements.Layout:
                                            if (Params.DeleteOldPublished)
                                            {
                                                if(db.Delete(out _nbRows, "DELETE FROM LayOutAccess WHERE LayOutID=@1 AND IsProprio=0", CurrentElemID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    break;
                                                }
                                            }
                                            for (int j = 0; j < CurrentGroups.Length; j++)
                                            {
                                                if ((_result = db.Insert(out _nbRows, "INSERT INTO LayOutAccess(LayOutID,UserID,IsProprio) VALUES(@1,@2,@3)", CurrentElemID, CurrentGroups[j], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                {
                                                    Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                        "Insert publish group -- " +
                                                              "INSERT INTO LayOutAccess(LayOutID,UserID,IsProprio) VALUES(@1,@2,@3) " +
                                                              "Elem:" + CurrentElemID + " " +
                                                              "UserID:" + this.m_CurrentUser.ID);
                                                }
                                            }

                                            break;

                                        // Toolbars follow the plain pattern on ToolBarAccess.
                                        // Element types with no case fall through the switch, and
                                        // only the empty transaction is committed.
                                        case Elements.ToolBar:
                                            if (Params.DeleteOldPublished)
                                            {
                                                if(db.Delete(out _nbRows, "DELETE FROM ToolBarAccess WHERE ToolBarID=@1 AND IsProprio=0", CurrentElemID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    break;
                                                }
                                            }
                                            for (int j = 0; j < CurrentGroups.Length; j++)
                                            {
                                                if ((_result = db.Insert(out _nbRows, "INSERT INTO ToolBarAccess(ToolBarID,UserID,IsProprio) VALUES(@1,@2,@3)", CurrentElemID, CurrentGroups[j], false)) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX &&
                                                    _result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                                                {
                                                    Log.CLog.Log.AddError(this.m_LogType, "CUserManager -- ApplyPublish() -- " +
                                                        "Insert publish group -- " +
                                                              "INSERT INTO ToolBarAccess(ToolBarID,UserID,IsProprio) VALUES(@1,@2,@3) " +
                                                              "Elem:" + CurrentElemID + " " +
                                                              "UserID:" + this.m_CurrentUser.ID);
                                                }
                                            }
                                            break;
                                       
                                    }
                                    // Commits this element's work, including any rows written
                                    // before a failed insert, since insert failures are only
                                    // logged. An exception thrown before this line goes to the
                                    // catch, which rolls back this element only.
                                    db.CommitTransaction();
                                    // Fin transaction
                                }

                                // The callback runs only after every element has been committed,
                                // once per ID with the full group array. IDs equal to -1 are
                                // skipped, and the IDs passed are the original ones from
                                // Params.ElementIDs.
                                if (ParentPublicationNotificationTarget != null)
                                {
                                    foreach (Int32 publishedElemID in Params.ElementIDs)
                                    {
                                        if (publishedElemID != -1)
                                            ParentPublicationNotificationTarget.ElementPublished(ElemType, publishedElemID, CurrentGroups);
                                    }
                                }

                                // Bin and BinTree batches send one BroadCastBinPublished, no
                                // matter how many bins were published.
                                if (Avsp != null)
                                {
                                    if ((ElemType == Elements.Bin) || (ElemType == Elements.BinTree))
                                        Avsp.IpClientBinNotify.BroadCastBinPublished();
                      
                                }

                                // Asset batches refresh the grid per asset item: Asset IDs are
                                // expanded through getAssetItemIDs, and Asset_Item IDs are sent as
                                // given. Every other type sends one (-1, -1, false) refresh. After
                                // the notifications, the history collected from asset elements is
                                // written in a single AddOperation call.
                                if (Avsp != null)
                                {
                                       if ((ElemType == Elements.Asset) || (ElemType == Elements.Asset_Item))
                                       {
                                          foreach (int itemID in Params.ElementIDs)
                                          {
                                             if (ElemType == Elements.Asset)
                                             {
                                                // getAssetItemIDs runs after this method's
                                                // transactions are committed, so it sees the items
                                                // as stored.
                                                foreach (int aItem in getAssetItemIDs(itemID))
                                                   Avsp.IpClientAssetItemNotify.BroadCastRefreshGrid(aItem, -1, true);
                                             }
                                             else
                                                Avsp.IpClientAssetItemNotify.BroadCastRefreshGrid(itemID, -1, true);
                                       }
                                    }
                                    else
                                       Avsp.IpClientAssetItemNotify.BroadCastRefreshGrid(-1, -1, false);
                                }
                          
                                // Ajout historique avec les groupes, a mettre a la fin de l'application des droits
                                IpdDataObject.MediaItemHistory.AddOperation(historyElements, false);
                            }
                        }
                    }
                }
                catch (Exception _ex)
                {
                    // After the exception is logged, only the transaction of the element being
                    // processed is rolled back. Earlier elements stay committed, and no callback,
                    // broadcast or history write happens for the batch.
                    Log.CLog.Log.AddException(this.m_LogType, _ex);
                    db.RollBackTransaction();
                }
                finally
                {
                    // Cleanup runs on every exit path, including the skip paths for a null group
                    // list or an unexpected status. Its own try keeps cleanup errors from escaping
                    // the worker: they are only logged.
                    try
                    {
                        // A reader still open here means an exception happened between a Select
                        // and its Close. It is logged as an error and closed before the connection
                        // is destroyed.
                        if(dr != null) {
                            Log.CLog.Log.AddError(this.m_LogType, "CUser -- ApplyPublish -- _DataReader was still opened!! It has been closed.");
                            dr.Close();
                            dr = null;
                        }
                        // The helper is destroyed last, after its reader is closed, and the local
                        // is cleared. It stays null when construction never happened.
                        if (db != null)
                        {
                            db.Destroy();
                            db = null;
                        }

                    }
                    catch (Exception _ex)
                    {
                        Log.CLog.Log.AddException(this.m_LogType, _ex);
                    }
                }
            }
        }
        #endregion
    }
}
