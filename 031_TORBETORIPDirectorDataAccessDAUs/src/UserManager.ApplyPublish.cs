/*
 * Grants a list of user or group IDs access to one or more elements by writing non-owner rows into
 * the matching access tables, then gathers follow-up actions for the caller. ApplyPublish runs
 * under a lock and opens its own remote database connection. For each element ID it runs one
 * transaction, and a switch on the element kind picks the tables: a single access table for simple
 * kinds, and for bins, bin trees and logsheets also the related parents, children, playlists,
 * timelines, edits and clips. Inserts that hit a duplicate key count as already granted, and other
 * insert failures are only logged. After the loop the method calls the optional notification
 * target, fills broadcast and refresh requests on the returned IDAApplyPublishLogicActionToDo and
 * writes the collected media item history, while exceptions are logged and roll back the open
 * transaction instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLog;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    internal partial class UserManager : IDAUserManager, IDisposable
    {
        /// <summary>
        /// Applies the publish.
        /// </summary>
        /// <param name="publishParameters">The publish parameters.</param>
        public IDAApplyPublishLogicActionToDo ApplyPublish(IDAPublishParameters publishParameters)
        {
            // The action object is created before any database work and returned on every path,
            // including when the remote database is down or an exception is caught. Its broadcast
            // fields therefore reflect only the steps that finished before the method stopped.
            IDAApplyPublishLogicActionToDo logicToDo = DataAccess.DAFactory.Instance.CreateIDAApplyPublishLogicActionToDo("ApplyPublish");
            // One element kind applies to every ID in ElementIDs, so a single call never mixes
            // bins with assets or other kinds.
            DAElements elemType = publishParameters.Element;
            // Starts at -1 and changes only inside the loop. After the loop it holds the last
            // processed ID, or for eAssetAccess the asset ID it was converted to. If it is still
            // -1, no element was processed and the notification after the loop is skipped.
            int elementID = -1;
            // The IDs being granted access. Every insert below pairs one target row with each
            // entry of this array, so 3 IDs over 4 bins give 12 insert attempts. A null array
            // skips all database work.
            int[] tabidProfile = publishParameters.GroupsPublished;
            // May be null, in which case no publication callback is made.
            IDAPublicationNotificationTarget idaPublicationNotificationTarget = publishParameters.NotificationTarget;
            IInfraRemoteDb infraRemoteDb = null;
            // Collects history entries from the asset cases across all elements. They are written
            // in one call after the loop, outside the per-element transactions.
            List<IDAMediaItemHistory> lstMediaItemHistory = new List<IDAMediaItemHistory>();

            // One reader is reused for every Select in the method. Each use is followed by Close
            // and a reset to null, so the next Select starts clean and the finally block can
            // detect a reader that an exception left open.
            SqlDataReader reader = null;
            try
            {

                // Serializes ApplyPublish calls that share this lock object, so two publishes
                // cannot interleave their delete-then-insert sequences on the same access rows.
                // The lock also covers the notification, broadcast and history steps after the
                // loop.
                lock (s_lockthApplyPublish)
                {
                    // The connection is created inside the lock but before the status check, so
                    // the finally block has to destroy it even when no work is done.
                    infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("thApplyPublish", m_LogType);
                    // Needs a non-null ID array and an OK status on the shared remote database.
                    // Otherwise the method goes straight to finally and returns the action object
                    // unchanged.
                    if (tabidProfile != null && TORBETOR.IPDirector.DataAccess.DAStatic.Instance.RemoteDB.Status == DAConnectionStatus.OK)
                    {
                        // Each element gets its own transaction, begun here and committed at the
                        // end of the iteration. If a later element throws, elements already
                        // committed stay committed, because the catch rolls back only the
                        // transaction that is open.
                        for (int i = 0; i < publishParameters.ElementIDs.Length; i++)
                        {
                            // ReadCommitted means this transaction reads only data other sessions
                            // have committed, including the existing grants and tree bounds it
                            // queries.
                            infraRemoteDb.BeginTransaction(IsolationLevel.ReadCommitted);

                            // All working lists and strings are declared inside the loop, so no
                            // IDs collected for one element leak into the next.
                            List<int> aID = new List<int>();
                            List<int> tabIDTimelineBin = new List<int>();
                            List<int> tabIDBinTimelineBin = new List<int>();
                            List<int> tabIDEditBin = new List<int>();
                            List<int> tabIDTreeBin = new List<int>();
                            List<int> tabIDParentTree = new List<int>();
                            List<int> tabIDClipsInLogsheet = new List<int>();
                            List<int> tabUsers = new List<int>();
                            // Filled only by the bin tree and logsheet cases, as an " IN (...) "
                            // clause that lists the element and its descendants.
                            string txtWhere = "";
                            string txtSqlInsert = "";
                            // Holds the " IN(...) " user filter that the bin tree and logsheet
                            // deletes use to remove only the users dropped by this publish.
                            string wheresubExp = "";
                            List<IDAMediaItemHistory> DAMediaItemHistoryList = null;
                            ReturnCodeGeneric<List<int>> infoResult;

                            // elementID is overwritten here for every iteration; the asset case
                            // may replace it again with the asset ID before the switch uses it.
                            elementID = publishParameters.ElementIDs[i];

                            // The element kind decides which access tables are touched. Every case
                            // that removes old grants does so before inserting, so the inserts
                            // rebuild the grant list on top of the cleaned rows.
                            switch (elemType)
                            {
                                case DAElements.eMediaAccess:
                                    // When DeleteOldPublished is set, existing non-owner grants
                                    // (IsProprio=0) are removed first so that the new list
                                    // replaces them. Rows with IsProprio set stay in place.
                                    if (publishParameters.DeleteOldPublished)
                                    {
                                        if (infraRemoteDb.Delete("DELETE FROM DC_ProductionAccess WHERE ProductionID=@1 AND IsProprio=0", elementID) != ReturnCode.OK)
                                        {
                                            // This break leaves the whole switch, so a failed
                                            // delete skips every insert for this element. The
                                            // transaction is still committed at the end of the
                                            // iteration, and the same pattern applies to every
                                            // case with a guarded delete.
                                            break;
                                        }
                                    }
                                    for (int j = 0; j < tabidProfile.Length; j++)
                                    {
                                        // The final false writes the row as a non-owner grant,
                                        // which is what the IsProprio=0 delete filter removes on a
                                        // later republish.
                                        ReturnCode ret = infraRemoteDb.Insert("INSERT INTO DC_ProductionAccess(ProductionID,UserID,IsProprio) VALUES(@1,@2,@3)",
                                            elementID, tabidProfile[j], false);
                                        // A duplicate key or duplicate unique index result means
                                        // the grant already exists and is treated as success.
                                        // Repeated or overlapping publishes can therefore run
                                        // without errors. Any other non-OK result is only logged
                                        // and the loop continues.
                                        if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                        {
                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group -- INSERT INTO DC_ProductionAccess(ProductionID,UserID,IsProprio) VALUES(@1,@2,@3) Elem:" + elementID + " UserID:" + m_CurrentUser.ID);
                                        }
                                    }
                                    break;
                                // Publishing one bin also grants access upward to all its ancestor
                                // bins and to the playlists, clips, timelines and edits it
                                // directly contains. Child bins and their content are not visited
                                // here, unlike the tree case.
                                case DAElements.eBinAccess:
                                    if (publishParameters.DeleteOldPublished)
                                    {
                                        if (infraRemoteDb.Delete("DELETE FROM BinAccess WHERE BinID=@1 AND IsProprio=0", elementID) != ReturnCode.OK)
                                        {
                                            break;
                                        }
                                    }
                                    // The bin itself is granted before any related rows, so its
                                    // own grant is written even if a later lookup returns nothing.
                                    for (int j = 0; j < tabidProfile.Length; j++)
                                    {
                                        ReturnCode ret = infraRemoteDb.Insert("INSERT INTO BinAccess(BinID,UserID,IsProprio) VALUES(@1,@2,@3)",
                                            elementID, tabidProfile[j], false);
                                        if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                        {
                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group -- INSERT INTO BinAccess(BinID,UserID,IsProprio) VALUES(@1,@2,@3) Elem:" + elementID + " UserID:" + m_CurrentUser.ID);
                                        }
                                    }
                                    // Bins are stored as a nested set, where an ancestor has a
                                    // smaller Left and a larger Right than the bin. For a bin with
                                    // Left 4 and Right 7, a bin with Left 1 and Right 10 matches,
                                    // while a sibling with Left 8 and Right 9 does not. The strict
                                    // comparisons exclude the bin itself.
                                    if (infraRemoteDb.Select(ref reader, "SELECT ID FROM Bin WHERE ([Left] < (SELECT [Left] FROM Bin WHERE (ID = @1))) AND ([Right] > (SELECT [Right] FROM Bin WHERE (ID = @1)))", elementID) == ReturnCode.OK)
                                    {
                                        while (reader.Read())
                                        {
                                            tabIDParentTree.Add(reader.GetInt32(0));
                                        }
                                    }
                                    // Closing outside the success branch covers any reader the
                                    // Select left assigned. Resetting to null keeps the leftover
                                    // check in finally accurate.
                                    if (reader != null)
                                    {
                                        reader.Close();
                                        reader = null;
                                    }
                                    // Ancestors get grants added but never deleted here, so
                                    // publishing a bin can only widen access on its parents.
                                    if (tabIDParentTree.Count > 0)
                                    {
                                        // The same insert text is used for ancestors as for the
                                        // bin, and duplicate results for ancestors already granted
                                        // are absorbed in the same way.
                                        txtSqlInsert = "INSERT INTO BinAccess(BinID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                        for (int j = 0; j < tabIDParentTree.Count; j++)
                                        {
                                            for (int k = 0; k < tabidProfile.Length; k++)
                                            {
                                                ReturnCode ret = infraRemoteDb.Insert(txtSqlInsert, tabIDParentTree[j], tabidProfile[k], false);
                                                if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                                {
                                                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group for parent bin tree -- " + txtSqlInsert + " Elem:" + tabIDParentTree[j] + " UserID:" + tabidProfile[k]);
                                                }
                                            }
                                        }
                                    }
                                    // This guard and the three like it run the content lookups
                                    // only when there is at least one ID to grant. With an empty
                                    // array the inserts would do nothing anyway.
                                    if (tabidProfile.Length > 0)
                                    {
                                        // BinElem rows with ElemType 1 are treated as playlists,
                                        // and their IDs go into IpdBasedPlaylistAccess. ElemType
                                        // 0, 2 and 3 are read further down for assets, timelines
                                        // and edits.
                                        if (infraRemoteDb.Select(ref reader, "SELECT ElemID FROM BinElem WHERE BinID=@1 AND ElemType=@2", elementID, 1) == ReturnCode.OK)
                                        {
                                            while (reader.Read())
                                            {
                                                tabIDTimelineBin.Add(reader.GetInt32(0));
                                            }
                                        }
                                        if (reader != null)
                                        {
                                            reader.Close();
                                            reader = null;
                                        }
                                        // For each playlist the grant is written first, and then
                                        // its asset items are added to aID. Clips used in a
                                        // published playlist are thus granted in the asset step
                                        // below, together with the bin's own clips.
                                        if (tabIDTimelineBin.Count > 0)
                                        {
                                            for (int j = 0; j < tabIDTimelineBin.Count; j++)
                                            {
                                                txtSqlInsert = "INSERT INTO IpdBasedPlaylistAccess(IpdBasedPlayListItemID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                                for (int k = 0; k < tabidProfile.Length; k++)
                                                {
                                                    ReturnCode ret = infraRemoteDb.Insert(txtSqlInsert, tabIDTimelineBin[j], tabidProfile[k], false);
                                                    if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                                    {
                                                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group for playlist of bin -- " + txtSqlInsert + " Elem:" + tabIDTimelineBin[j] + " UserID:" + tabidProfile[k]);
                                                    }
                                                }
                                                // Get all assets in the playlist
                                                if (infraRemoteDb.Select(ref reader, "SELECT DISTINCT AssetItemID FROM IpdBasedPlaylistElem WHERE AssetItemID IS NOT NULL AND LsmSerialNum !=0 and IpdBasedPlaylistItemID = @1 ", tabIDTimelineBin[j]) == ReturnCode.OK)
                                                {
                                                    // Only rows with a non-null AssetItemID and a
                                                    // non-zero LsmSerialNum are read. DISTINCT removes
                                                    // repeats within one playlist, but the same item can
                                                    // still arrive from another playlist or from the
                                                    // bin's assets.
                                                    while (reader.Read())
                                                    {
                                                        aID.Add(reader.GetInt32(0));
                                                    }
                                                }
                                                if (reader != null)
                                                {
                                                    reader.Close();
                                                    reader = null;
                                                }
                                            }
                                        }
                                    }


                                    if (tabidProfile.Length > 0)
                                    {
                                        // Asset items are found through their parent asset:
                                        // BinElem rows with ElemType 0 give asset IDs, and every
                                        // AssetItem of those assets is appended to aID after the
                                        // playlist items.
                                        if (infraRemoteDb.Select(ref reader, "SELECT ID FROM AssetItem  WHERE AssetID IN(SELECT ElemID FROM BinElem WHERE BinID=@1 AND ElemType=@2)", elementID, 0) == ReturnCode.OK)
                                        {
                                            while (reader.Read())
                                            {
                                                aID.Add(reader.GetInt32(0));
                                            }
                                        }
                                        if (reader != null)
                                        {
                                            reader.Close();
                                            reader = null;
                                        }
                                        // A repeated ID in aID produces a repeated insert, which
                                        // returns a duplicate code and is accepted, so each clip
                                        // ends up with one grant per ID.
                                        if (aID.Count > 0)
                                        {
                                            for (int j = 0; j < aID.Count; j++)
                                            {
                                                txtSqlInsert = "INSERT INTO AssetItemAccess(AssetItemID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                                for (int k = 0; k < tabidProfile.Length; k++)
                                                {
                                                    ReturnCode ret = infraRemoteDb.Insert(txtSqlInsert, aID[j], tabidProfile[k], false);
                                                    if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                                    {
                                                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group for clip of bin -- " + txtSqlInsert + " Elem:" + aID[j] + " UserID:" + tabidProfile[k]);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    if (tabidProfile.Length > 0)
                                    {
                                        // ElemType 2 rows of this bin are written to
                                        // TimelineAccess.
                                        if (infraRemoteDb.Select(ref reader, "SELECT ElemID FROM BinElem WHERE BinID=@1 AND ElemType=@2", elementID, 2) == ReturnCode.OK)
                                        {
                                            while (reader.Read())
                                            {
                                                tabIDBinTimelineBin.Add(reader.GetInt32(0));
                                            }
                                        }
                                        if (reader != null)
                                        {
                                            reader.Close();
                                            reader = null;
                                        }
                                        if (tabIDBinTimelineBin.Count > 0)
                                        {
                                            for (int j = 0; j < tabIDBinTimelineBin.Count; j++)
                                            {
                                                txtSqlInsert = "INSERT INTO TimelineAccess(TimelineID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                                for (int k = 0; k < tabidProfile.Length; k++)
                                                {
                                                    ReturnCode ret = infraRemoteDb.Insert(txtSqlInsert, tabIDBinTimelineBin[j], tabidProfile[k], false);
                                                    if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                                    {
                                                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group for timeline of bin -- " + txtSqlInsert + " Elem:" + tabIDBinTimelineBin[j] + " UserID:" + tabidProfile[k]);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    if (tabidProfile.Length > 0)
                                    {
                                        // ElemType 3 rows of this bin are written to EditAccess.
                                        if (infraRemoteDb.Select(ref reader, "SELECT ElemID FROM BinElem WHERE BinID=@1 AND ElemType=@2", elementID, 3) == ReturnCode.OK)
                                        {
                                            while (reader.Read())
                                            {
                                                tabIDEditBin.Add(reader.GetInt32(0));
                                            }
                                        }
                                        if (reader != null)
                                        {
                                            reader.Close();
                                            reader = null;
                                        }
                                        if (tabIDEditBin.Count > 0)
                                        {
                                            for (int j = 0; j < tabIDEditBin.Count; j++)
                                            {
                                                txtSqlInsert = "INSERT INTO EditAccess(EditID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                                for (int k = 0; k < tabidProfile.Length; k++)
                                                {
                                                    ReturnCode ret = infraRemoteDb.Insert(txtSqlInsert, tabIDEditBin[j], tabidProfile[k], false);
                                                    if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                                    {
                                                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group for Edit of bin -- " + txtSqlInsert + " Elem:" + tabIDEditBin[j] + " UserID:" + tabidProfile[k]);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // The bin is loaded from the database after its grants are
                                    // written. A bin-updated broadcast is requested only when the
                                    // load succeeds. With several elements each successful load
                                    // replaces the previous request, so the last one remains.
                                    IDABin bin = DAFactory.Instance.CreateIDABin("thApplyPublish");
                                    bin.ID.Value = elementID;
                                    if (bin.LoadFromDB(false) == ReturnCode.OK) // bin retreived from publish element
                                    {
                                        logicToDo.BroadCastBinUpdated = DAFactory.Instance.CreateIDABroadCastBinUpdatedLogicToDo("ApplyPublish", elementID, bin);
                                    }
                                    break;

                                // Publishing a bin tree covers the bin, all its descendants, all
                                // its ancestors, and the content of the bin and its descendants.
                                // With DeleteOldPublished, only the grants of users missing from
                                // the new list are removed, across the whole subtree.
                                case DAElements.eBinTreeAccess:
                                    // Reads the current non-owner grantees of the root bin to work
                                    // out who loses access. Only this bin's grants are read, not
                                    // those of its descendants.
                                    if (infraRemoteDb.Select(ref reader, "SELECT UserID FROM BinAccess WHERE BinID=@1 AND IsProprio=0", elementID) == ReturnCode.OK)
                                    {
                                        while (reader.Read())
                                        {
                                            tabUsers.Add(reader.GetInt32(0));
                                        }

                                        // Removes each newly granted ID from the existing list,
                                        // leaving only the users dropped by this publish. For
                                        // existing grantees 4, 7, 9 and new IDs 7, 12 the list
                                        // becomes 4, 9. List.Remove takes out one occurrence per
                                        // call.
                                        for (int j = 0; j < tabidProfile.Length; j++)
                                        {
                                            if (tabUsers.Contains(tabidProfile[j]))
                                            {
                                                tabUsers.Remove(tabidProfile[j]);
                                            }
                                        }

                                        if (tabUsers.Count > 0)
                                        {
                                            // Builds a comma list from the dropped users: 4 and 9
                                            // give " IN(4,9,", and the trailing comma is trimmed
                                            // next.
                                            wheresubExp = " IN(";
                                            for (int j = 0; j < tabUsers.Count; j++)
                                            {
                                                wheresubExp += tabUsers[j] + ",";
                                            }
                                            // Removing the last character drops the trailing
                                            // comma, turning " IN(4,9," into " IN(4,9" before the
                                            // closing parenthesis is added.
                                            wheresubExp = wheresubExp.Remove(wheresubExp.Length - 1, 1);
                                            wheresubExp += ")";
                                        }
                                        else
                                        {
                                            // With nobody to drop, -1 is used so that the IN list
                                            // is never empty and the SQL stays well formed.
                                            wheresubExp = " IN(-1)";
                                        }
                                    }
                                    if (reader != null)
                                    {
                                        reader.Close();
                                        reader = null;
                                    }
                                    // The nested-set descendants query, the reverse of the
                                    // ancestor query: Left greater and Right smaller. For a root
                                    // with Left 1 and Right 10, every bin whose bounds fall
                                    // strictly inside that range matches.
                                    if (infraRemoteDb.Select(ref reader, "SELECT ID FROM Bin WHERE ([Left] > (SELECT [Left] FROM Bin AS Bin WHERE (ID = @1))) AND ([Right] < (SELECT [Right] FROM Bin AS Bin WHERE (ID = @1)))", elementID) == ReturnCode.OK)
                                    {
                                        while (reader.Read())
                                        {
                                            tabIDTreeBin.Add(reader.GetInt32(0));
                                        }
                                    }
                                    if (reader != null)
                                    {
                                        reader.Close();
                                        reader = null;
                                    }
                                    // The root bin is appended so that txtWhere covers the whole
                                    // subtree, including the bin itself.
                                    tabIDTreeBin.Add(elementID);

                                    // For descendants 12 and 15 under root 10 this produces " IN
                                    // (12,15,10) ". TrimEnd strips the final comma, and the list
                                    // is never empty because the root was just added.
                                    txtWhere += " IN (";
                                    for (int j = 0; j < tabIDTreeBin.Count; j++)
                                    {
                                        txtWhere += tabIDTreeBin[j].ToString() + ",";
                                    }
                                    txtWhere = txtWhere.TrimEnd(new char[] { ',' });
                                    txtWhere += ") ";
                                    // With DeleteOldPublished false, the || short-circuits, the
                                    // delete is skipped and the inserts run. With it true, the
                                    // inserts run only when the delete succeeds. The delete
                                    // touches only non-owner rows of the dropped users across the
                                    // subtree, so kept users' rows are not deleted and reinserted.
                                    if (!publishParameters.DeleteOldPublished || infraRemoteDb.Delete("DELETE FROM BinAccess WHERE BinID " + txtWhere + " AND IsProprio=0" + " AND UserID " + wheresubExp) == ReturnCode.OK)
                                    {
                                        for (int j = 0; j < tabidProfile.Length; j++)
                                        {
                                            // Grants the root bin first. The subtree loop below
                                            // inserts the root again because it is in
                                            // tabIDTreeBin, and that second attempt returns a
                                            // duplicate code that is accepted.
                                            ReturnCode ret = infraRemoteDb.Insert("INSERT INTO BinAccess(BinID,UserID,IsProprio) VALUES(@1,@2,@3)", elementID, tabidProfile[j], false);
                                            if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                            {
                                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group -- " + "INSERT INTO BinTreeAccess(BinTreeID,UserID,IsProprio) VALUES(@1,@2,@3) Elem:" + elementID + " UserID:" + m_CurrentUser.ID);
                                            }
                                        }
                                        // The count is at least 1 here because the root was
                                        // appended, so this branch always runs.
                                        if (tabIDTreeBin.Count > 0)
                                        {
                                            txtSqlInsert = "INSERT INTO BinAccess(BinID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                            for (int j = 0; j < tabIDTreeBin.Count; j++)
                                            {
                                                for (int k = 0; k < tabidProfile.Length; k++)
                                                {
                                                    ReturnCode ret = infraRemoteDb.Insert(txtSqlInsert, tabIDTreeBin[j], tabidProfile[k], false);
                                                    if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                                    {
                                                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group for parent bin tree -- " + txtSqlInsert + " Elem:" + tabIDTreeBin[j] + " UserID:" + tabidProfile[k]);
                                                    }
                                                }
                                            }
                                        }
                                        // Same ancestor lookup as in the single-bin case.
                                        // Ancestors get grants added and none removed.
                                        if (infraRemoteDb.Select(ref reader, "SELECT ID FROM Bin WHERE ([Left] < (SELECT [Left] FROM Bin WHERE (ID = @1))) AND ([Right] > (SELECT [Right] FROM Bin WHERE (ID = @1)))", elementID) == ReturnCode.OK)
                                        {
                                            while (reader.Read())
                                            {
                                                tabIDParentTree.Add(reader.GetInt32(0));
                                            }
                                        }
                                        if (reader != null)
                                        {
                                            reader.Close();
                                            reader = null;
                                        }
                                        if (tabIDParentTree.Count > 0)
                                        {
                                            txtSqlInsert = "INSERT INTO BinAccess(BinID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                            for (int j = 0; j < tabIDParentTree.Count; j++)
                                            {
                                                for (int k = 0; k < tabidProfile.Length; k++)
                                                {
                                                    ReturnCode ret = infraRemoteDb.Insert(txtSqlInsert, tabIDParentTree[j], tabidProfile[k], false);
                                                    if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                                    {
                                                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group for parent bin tree -- " + txtSqlInsert + " Elem:" + tabIDParentTree[j] + " UserID:" + tabidProfile[k]);
                                                    }
                                                }
                                            }
                                        }
                                        // After any bin is updated we need to update all the children aswell regarding the timelinebin part
                                        if (tabidProfile.Length > 0)
                                        {
                                            // Unlike the single-bin case, the content lookups here
                                            // filter BinID with txtWhere, so playlists in every
                                            // descendant bin are granted too. The ID list is
                                            // concatenated into the SQL text rather than bound.
                                            if (infraRemoteDb.Select(ref reader, "SELECT ElemID FROM BinElem WHERE BinID " + txtWhere + " AND ElemType=@2", elementID, 1) == ReturnCode.OK)
                                            {
                                                while (reader.Read())
                                                {
                                                    tabIDTimelineBin.Add(reader.GetInt32(0));
                                                }
                                            }
                                            if (reader != null)
                                            {
                                                reader.Close();
                                                reader = null;
                                            }
                                            // The playlist grants and asset collection mirror the
                                            // single-bin case, but run over every playlist found
                                            // in the subtree.
                                            if (tabIDTimelineBin.Count > 0)
                                            {

                                                for (int j = 0; j < tabIDTimelineBin.Count; j++)
                                                {
                                                    txtSqlInsert = "INSERT INTO IpdBasedPlaylistAccess(IpdBasedPlayListItemID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                                    for (int k = 0; k < tabidProfile.Length; k++)
                                                    {
                                                        ReturnCode ret = infraRemoteDb.Insert(txtSqlInsert, tabIDTimelineBin[j], tabidProfile[k], false);
                                                        if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                                        {
                                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group for playlist of bin -- " + txtSqlInsert + " Elem:" + tabIDTimelineBin[j] + " UserID:" + tabidProfile[k]);
                                                        }
                                                    }
                                                    // Get all assets in the playlist
                                                    if (infraRemoteDb.Select(ref reader, "SELECT DISTINCT AssetItemID FROM IpdBasedPlaylistElem WHERE AssetItemID IS NOT NULL AND LsmSerialNum !=0 and IpdBasedPlaylistItemID = @1 ", tabIDTimelineBin[j], 1, 1) == ReturnCode.OK)
                                                    {
                                                        while (reader.Read())
                                                        {
                                                            aID.Add(reader.GetInt32(0)); // adding all clips published in the timeline bin
                                                        }
                                                    }
                                                    if (reader != null)
                                                    {
                                                        reader.Close();
                                                        reader = null;
                                                    }
                                                }
                                            }
                                        }
                                        // Also for any clip in its binchild
                                        // And update all the clips in this bin and the children
                                        if (tabidProfile.Length > 0)
                                        {
                                            // IDs already collected from playlists are skipped
                                            // here, so each clip from bin assets is added once.
                                            // Playlist-derived IDs were added without this check
                                            // and can still repeat, which the duplicate-tolerant
                                            // insert absorbs.
                                            if (infraRemoteDb.Select(ref reader, "SELECT ID FROM AssetItem  WHERE AssetID IN(SELECT ElemID FROM BinElem WHERE BinID " + txtWhere + " AND ElemType=@2)", elementID, 0) == ReturnCode.OK)
                                            {
                                                while (reader.Read())
                                                {
                                                    if (!aID.Contains(reader.GetInt32(0)))
                                                    {
                                                        aID.Add(reader.GetInt32(0));
                                                    }
                                                }
                                            }
                                            if (reader != null)
                                            {
                                                reader.Close();
                                                reader = null;
                                            }
                                            if (aID.Count > 0)
                                            {
                                                for (int j = 0; j < aID.Count; j++)
                                                {
                                                    txtSqlInsert = "INSERT INTO AssetItemAccess(AssetItemID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                                    for (int k = 0; k < tabidProfile.Length; k++)
                                                    {
                                                        ReturnCode ret = infraRemoteDb.Insert(txtSqlInsert, aID[j], tabidProfile[k], false);
                                                        if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                                        {
                                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group for clip of bin -- " + txtSqlInsert + " Elem:" + aID[j] + " UserID:" + tabidProfile[k]);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        if (tabidProfile.Length > 0)
                                        {
                                            // ElemType 2 rows across the whole subtree go to
                                            // TimelineAccess.
                                            if (infraRemoteDb.Select(ref reader, "SELECT ElemID FROM BinElem WHERE BinID " + txtWhere + " AND ElemType=@2", elementID, 2) == ReturnCode.OK)
                                            {
                                                while (reader.Read())
                                                {
                                                    tabIDBinTimelineBin.Add(reader.GetInt32(0));
                                                }
                                            }
                                            if (reader != null)
                                            {
                                                reader.Close();
                                                reader = null;
                                            }
                                            if (tabIDBinTimelineBin.Count > 0)
                                            {
                                                for (int j = 0; j < tabIDBinTimelineBin.Count; j++)
                                                {
                                                    txtSqlInsert = "INSERT INTO TimelineAccess(TimelineID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                                    for (int k = 0; k < tabidProfile.Length; k++)
                                                    {
                                                        ReturnCode ret = infraRemoteDb.Insert(txtSqlInsert, tabIDBinTimelineBin[j], tabidProfile[k], false);
                                                        if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                                        {
                                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group for timeline of bin -- " + txtSqlInsert + " Elem:" + tabIDBinTimelineBin[j] + " UserID:" + tabidProfile[k]);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        if (tabidProfile.Length > 0)
                                        {
                                            // ElemType 3 rows across the whole subtree go to
                                            // EditAccess.
                                            if (infraRemoteDb.Select(ref reader, "SELECT ElemID FROM BinElem WHERE BinID " + txtWhere + " AND ElemType=@2", elementID, 3) == ReturnCode.OK)
                                            {
                                                while (reader.Read())
                                                {
                                                    tabIDEditBin.Add(reader.GetInt32(0));
                                                }
                                            }
                                            if (reader != null)
                                            {
                                                reader.Close();
                                                reader = null;
                                            }
                                            if (tabIDEditBin.Count > 0)
                                            {
                                                for (int j = 0; j < tabIDEditBin.Count; j++)
                                                {
                                                    txtSqlInsert = "INSERT INTO EditAccess(EditID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                                    for (int k = 0; k < tabidProfile.Length; k++)
                                                    {
                                                        ReturnCode ret = infraRemoteDb.Insert(txtSqlInsert, tabIDEditBin[j], tabidProfile[k], false);
                                                        if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                                        {
                                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group for Edit of bin -- " + txtSqlInsert + " Elem:" + tabIDEditBin[j] + " UserID:" + tabidProfile[k]);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The bin tree case requests no bin-updated broadcast. The
                                    // bin-published flag is set after the loop for both bin kinds.
                                    break;

                                // Both asset kinds share this body and differ only in whether
                                // elementID is first converted from an asset item to its asset.
                                // From then on elementID is treated as an asset ID, and every item
                                // of that asset is granted.
                                case DAElements.eAssetAccess:
                                case DAElements.eAssetItemAccess:
                                    if (elemType == DAElements.eAssetAccess)
                                    {
                                        // The element passed is an AssetItemID, convert it to the AssetID it belongs to
                                        object idscalar = null;
                                        // The conversion applies only when the scalar is a
                                        // non-null int. Otherwise elementID keeps the value passed
                                        // in and is used as an asset ID below.
                                        if (infraRemoteDb.Scalar(ref idscalar, "Select AssetID from AssetItem where ID = @1", elementID) == ReturnCode.OK && idscalar != null
                                            && idscalar != DBNull.Value && idscalar is int)
                                        {
                                            elementID = (int)idscalar;
                                        }
                                    }
                                    if (publishParameters.DeleteOldPublished)
                                    {
                                        // Old non-owner grants are removed for every item of the
                                        // asset, not just the one that was passed.
                                        if (infraRemoteDb.Delete("DELETE FROM AssetItemAccess WHERE AssetItemID IN (SELECT AssetItem.ID FROM AssetItem WHERE AssetItem.AssetID = @1) AND IsProprio=0", elementID) != ReturnCode.OK)
                                        {
                                            break;
                                        }
                                    }

                                    aID.Clear();
                                    // Collects all item IDs of the asset. They drive both the
                                    // inserts and the history entries below.
                                    if (infraRemoteDb.Select(ref reader, "SELECT AssetItem.ID FROM AssetItem WHERE AssetItem.AssetID = @1", elementID) == ReturnCode.OK)
                                    {
                                        while (reader.Read())
                                        {
                                            aID.Add(reader.GetInt32(0));
                                        }
                                    }
                                    if (reader != null)
                                    {
                                        reader.Close();
                                        reader = null;
                                    }
                                    if (aID.Count > 0)
                                    {
                                        // The loops run granted ID outer and item inner. For 2 IDs
                                        // and 3 items that is 6 insert attempts: the same pairs as
                                        // in other cases, in a different order.
                                        for (int j = 0; j < tabidProfile.Length; j++)
                                        {
                                            for (int k = 0; k < aID.Count; k++)
                                            {
                                                ReturnCode ret = infraRemoteDb.Insert("INSERT INTO AssetItemAccess(AssetItemID,UserID,IsProprio) VALUES(@1,@2,@3)", aID[k], tabidProfile[j], false);
                                                if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                                {
                                                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group -- " + "INSERT INTO AssetItemAccess(AssetItemID,UserID,IsProprio) VALUES(@1,@2,@3) Elem:" + aID[k] + " UserID:" + m_CurrentUser.ID);
                                                }
                                            }
                                        }
                                    }

                                    // Queues a bin-rules action on the returned object instead of
                                    // running it inside the transaction. One action is added per
                                    // processed asset.
                                    logicToDo.PerformBinRulesList.Add(DataAccess.DAFactory.Instance.CreateIDAPerformBinRulesLogicToDo("ApplyPublish", CIPRemoteConstants.PerformBinRulesEventElemType.Asset, elementID));

                                    // Builds publish history entries for the collected items using
                                    // UserLogin. A null result is skipped, and the entries are
                                    // saved only after all elements are processed.
                                    DAMediaItemHistoryList = DataAccess.DAStatic.Instance.MediaItemHistoryStatic.GetOperationForAssetItem(aID, CIPRemoteConstants.XmlUpdateOperationType.Publish, UserLogin);
                                    if (DAMediaItemHistoryList != null)
                                    {
                                        lstMediaItemHistory.AddRange(DAMediaItemHistoryList);
                                    }
                                    break;

                                // Logsheets follow the bin tree pattern. The method finds dropped
                                // users from the root's current grants and builds the subtree list
                                // from Left and Right. It then deletes the dropped users' grants,
                                // inserts the new grants on the root, the subtree and the parents,
                                // and finally grants the protected clips.
                                case DAElements.eLogSheetAccess:
                                    if (infraRemoteDb.Select(ref reader, "SELECT UserID FROM LogsheetAccess WHERE LogsheetID=@1 AND IsProprio=0", elementID) == ReturnCode.OK)
                                    {
                                        while (reader.Read())
                                        {
                                            tabUsers.Add(reader.GetInt32(0));
                                        }

                                        // Same subtraction as for bins. Existing grantees 3, 5
                                        // with new IDs 5 leave only 3, giving " IN(3)".
                                        for (int j = 0; j < tabidProfile.Length; j++)
                                        {
                                            if (tabUsers.Contains(tabidProfile[j]))
                                            {
                                                tabUsers.Remove(tabidProfile[j]);
                                            }
                                        }

                                        if (tabUsers.Count > 0)
                                        {
                                            wheresubExp = " IN(";
                                            for (int j = 0; j < tabUsers.Count; j++)
                                            {
                                                wheresubExp += tabUsers[j] + ",";
                                            }
                                            wheresubExp = wheresubExp.Remove(wheresubExp.Length - 1, 1);
                                            wheresubExp += ")";
                                        }
                                        else
                                        {
                                            wheresubExp = " IN(-1)";
                                        }
                                    }
                                    if (reader != null)
                                    {
                                        reader.Close();
                                        reader = null;
                                    }
                                    // Descendant logsheets are found with the same nested-set
                                    // bounds; the root is appended right after so that the subtree
                                    // list includes it.
                                    if (infraRemoteDb.Select(ref reader, "SELECT ID FROM Logsheet WHERE ([Left] > (SELECT [Left] FROM Logsheet WHERE (ID = @1))) AND ([Right] < (SELECT [Right] FROM Logsheet WHERE (ID = @1)))", elementID) == ReturnCode.OK)
                                    {
                                        while (reader.Read())
                                        {
                                            tabIDTreeBin.Add(reader.GetInt32(0));
                                        }
                                    }
                                    if (reader != null)
                                    {
                                        reader.Close();
                                        reader = null;
                                    }
                                    tabIDTreeBin.Add(elementID);

                                    // Produces the same " IN (...) " form as the bin tree case,
                                    // such as " IN (21,22,20) " for children 21 and 22 under root
                                    // 20.
                                    txtWhere += " IN (";
                                    for (int j = 0; j < tabIDTreeBin.Count; j++)
                                    {
                                        txtWhere += tabIDTreeBin[j].ToString() + ",";
                                    }
                                    txtWhere = txtWhere.TrimEnd(new char[] { ',' });
                                    txtWhere += ") ";
                                    // Unlike the bin tree case, a failed delete here breaks out of
                                    // the switch. That skips every insert, the clip grants and the
                                    // event-published flag for this element.
                                    if (publishParameters.DeleteOldPublished)
                                    {
                                        if (infraRemoteDb.Delete("DELETE FROM LogsheetAccess WHERE LogsheetID " + txtWhere + " AND IsProprio=0" + " AND UserID " + wheresubExp, elementID) != ReturnCode.OK)
                                        {
                                            break;
                                        }
                                    }
                                    for (int j = 0; j < tabidProfile.Length; j++)
                                    {
                                        // The root is inserted here and again inside the subtree
                                        // loop. The second attempt is absorbed as a duplicate.
                                        ReturnCode ret = infraRemoteDb.Insert("INSERT INTO LogsheetAccess(LogsheetID,UserID,IsProprio) VALUES(@1,@2,@3)", elementID, tabidProfile[j], false);
                                        if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                        {
                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group -- INSERT INTO LogsheetAccess(Logsheet,UserID,IsProprio) VALUES(@1,@2,@3) Elem:" + elementID + " UserID:" + m_CurrentUser.ID);
                                        }
                                    }
                                    if (tabIDTreeBin.Count > 0)
                                    {
                                        txtSqlInsert = "INSERT INTO LogsheetAccess(LogsheetID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                        for (int j = 0; j < tabIDTreeBin.Count; j++)
                                        {
                                            for (int k = 0; k < tabidProfile.Length; k++)
                                            {
                                                ReturnCode ret = infraRemoteDb.Insert(txtSqlInsert, tabIDTreeBin[j], tabidProfile[k], false);
                                                if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                                {
                                                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group for parent bin tree -- " + txtSqlInsert + " Elem:" + tabIDTreeBin[j] + " UserID:" + tabidProfile[k]);
                                                }
                                            }
                                        }
                                    }
                                    // Unlike bins, parent logsheets are found through the
                                    // TorbetorFct_GetEventParents database function rather than
                                    // through Left and Right.
                                    if (infraRemoteDb.Select(ref reader, "SELECT ID FROM TorbetorFct_GetEventParents(@1)", elementID) == ReturnCode.OK)
                                    {
                                        while (reader.Read())
                                        {
                                            // The parent IDs from the database function are
                                            // granted the same IDs. As with bin ancestors, nothing
                                            // is deleted from them.
                                            tabIDParentTree.Add(reader.GetInt32(0));
                                        }
                                    }
                                    if (reader != null)
                                    {
                                        reader.Close();
                                        reader = null;
                                    }
                                    if (tabIDParentTree.Count > 0)
                                    {
                                        txtSqlInsert = "INSERT INTO LogsheetAccess(LogsheetID,UserID,IsProprio) VALUES(@1,@2,@3)";
                                        for (int j = 0; j < tabIDParentTree.Count; j++)
                                        {
                                            for (int k = 0; k < tabidProfile.Length; k++)
                                            {
                                                ReturnCode ret = infraRemoteDb.Insert(txtSqlInsert, tabIDParentTree[j], tabidProfile[k], false);
                                                if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                                {
                                                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group for parent bin tree -- " + txtSqlInsert + " Elem:" + tabIDParentTree[j] + " UserID:" + tabidProfile[k]);
                                                }
                                            }
                                        }
                                    }
                                    // And update all the clips in this bin and the children
                                    infoResult = DataAccess.DAStatic.Instance.LogsheetRelevantMediaStatic.GetAllLogSheetProtectedAssetItemID(elementID, null);
                                    if (infoResult == ReturnCode.OK)
                                    {
                                        tabIDClipsInLogsheet = infoResult.ReturnValue;
                                    }
                                    else
                                    {
                                        tabIDClipsInLogsheet = new List<int>();
                                    }

                                    if (tabIDClipsInLogsheet.Count > 0)
                                    {
                                        // For each granted ID, every protected clip gets an
                                        // AssetItemAccess row. For 2 IDs and 5 clips that is 10
                                        // insert attempts.
                                        for (int j = 0; j < tabidProfile.Length; j++)
                                        {
                                            foreach (int e in tabIDClipsInLogsheet)
                                            {
                                                ReturnCode ret = infraRemoteDb.Insert("INSERT INTO AssetItemAccess(AssetItemID,UserID,IsProprio) VALUES(@1,@2,@3)", e, tabidProfile[j], false);
                                                if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                                {
                                                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group -- " + "INSERT INTO AssetItemAccess(AssetItemID,UserID,IsProprio) VALUES(@1,@2,@3) Elem:" + e + " UserID:" + m_CurrentUser.ID);
                                                }
                                            }
                                        }
                                    }
                                    // Set only when an element reaches the end of this case. An
                                    // element whose delete failed does not raise it, but an
                                    // earlier element in the same call may already have.
                                    logicToDo.BroadCastEventPublished = true;
                                    break;

                                // Playlist publish uses one access table, then requests a
                                // playlist-updated broadcast and queues a bin-rules action.
                                // BroadcastPLUpdated holds a single ID, so with several elements
                                // only the last one remains.
                                case DAElements.eTimelineAccess:
                                    if (publishParameters.DeleteOldPublished)
                                    {
                                        if (infraRemoteDb.Delete("DELETE FROM IpdBasedPlaylistAccess WHERE IpdBasedPlayListItemID=@1 AND IsProprio=0", elementID) != ReturnCode.OK)
                                        {
                                            break;
                                        }
                                    }
                                    for (int j = 0; j < tabidProfile.Length; j++)
                                    {
                                        ReturnCode ret = infraRemoteDb.Insert("INSERT INTO IpdBasedPlaylistAccess(IpdBasedPlayListItemID,UserID,IsProprio) VALUES(@1,@2,@3)", elementID, tabidProfile[j], false);
                                        if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                        {
                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group -- " + "INSERT INTO IpdBasedPlaylistAccess(IpdBasedPlayListItemID,UserID,IsProprio) VALUES(@1,@2,@3) Elem:" + elementID + " UserID:" + m_CurrentUser.ID);
                                        }
                                    }

                                    // Overwritten for every element, while the bin-rules list
                                    // below grows by one action per element.
                                    logicToDo.BroadcastPLUpdated = elementID;
                                    logicToDo.PerformBinRulesList.Add(DataAccess.DAFactory.Instance.CreateIDAPerformBinRulesLogicToDo("ApplyPublish", CIPRemoteConstants.PerformBinRulesEventElemType.Playlist, elementID));
                                    break;

                                // Timelines follow the same pattern with TimeLineAccess. A
                                // bin-rules action is queued per element, but the timeline
                                // broadcast keeps only the last ID.
                                case DAElements.eTimelineBinAccess:
                                    if (publishParameters.DeleteOldPublished)
                                    {
                                        if (infraRemoteDb.Delete("DELETE FROM TimeLineAccess WHERE TimeLineID=@1 AND IsProprio=0", elementID) != ReturnCode.OK)
                                        {
                                            break;
                                        }
                                    }
                                    for (int j = 0; j < tabidProfile.Length; j++)
                                    {
                                        ReturnCode ret = infraRemoteDb.Insert("INSERT INTO TimeLineAccess(TimeLineID,UserID,IsProprio) VALUES(@1,@2,@3)", elementID, tabidProfile[j], false);
                                        if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                        {
                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group -- " + "INSERT INTO TimeLineAccess(TimeLineID,UserID,IsProprio) VALUES(@1,@2,@3) Elem:" + elementID + " UserID:" + m_CurrentUser.ID);
                                        }
                                    }
                                    logicToDo.PerformBinRulesList.Add(DataAccess.DAFactory.Instance.CreateIDAPerformBinRulesLogicToDo("ApplyPublish", CIPRemoteConstants.PerformBinRulesEventElemType.TimelineBin, elementID));

                                    logicToDo.BroadcastTimelineIPUpdated = elementID;
                                    break;
                                // Three element kinds share TargetAccess, so their IDs are written
                                // to the same TargetID column. No specific broadcast is requested
                                // for them.
                                case DAElements.eMultiViewerTargetAccess:
                                case DAElements.eTargetAccess:
                                case DAElements.eIngestMediaProfile:
                                    if (publishParameters.DeleteOldPublished)
                                    {
                                        if (infraRemoteDb.Delete("DELETE FROM TargetAccess WHERE TargetID=@1 AND IsProprio=0", elementID) != ReturnCode.OK)
                                        {
                                            break;
                                        }
                                    }
                                    for (int j = 0; j < tabidProfile.Length; j++)
                                    {
                                        ReturnCode ret = infraRemoteDb.Insert("INSERT INTO TargetAccess(TargetID,UserID,IsProprio) VALUES(@1,@2,@3)", elementID, tabidProfile[j], false);
                                        if ((ret != ReturnCode.OK) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX) && (ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY))
                                        {
                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group -- " + "INSERT INTO TargetAccess(TargetID,UserID,IsProprio) VALUES(@1,@2,@3) Elem:" + elementID + " UserID:" + m_CurrentUser.ID);
                                        }
                                    }
                                    break;
                                // Keyword grids request a broadcast carrying the element ID, and
                                // the last element wins when several are passed.
                                case DAElements.eKeywordGridAccess:
                                    if (publishParameters.DeleteOldPublished)
                                    {
                                        if (infraRemoteDb.Delete("DELETE FROM KeyWordGridAccess WHERE KeyWordGridID=@1 AND IsProprio=0", elementID) != ReturnCode.OK)
                                        {
                                            break;
                                        }
                                    }
                                    for (int j = 0; j < tabidProfile.Length; j++)
                                    {
                                        ReturnCode ret = infraRemoteDb.Insert("INSERT INTO KeyWordGridAccess(KeyWordGridID,UserID,IsProprio) VALUES(@1,@2,@3)", elementID, tabidProfile[j], false);
                                        if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                        {
                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group -- " + "INSERT INTO KeyWordGridAccess(KeyWordGridID,UserID,IsProprio) VALUES(@1,@2,@3) Elem:" + elementID + " UserID:" + m_CurrentUser.ID);
                                        }
                                    }
                                    logicToDo.BroadCastKeywordGridPublished = elementID;
                                    break;
                                // The keyword tree, layout, toolbar and edit cases below only
                                // change access rows. They request no specific broadcast, but the
                                // generic grid refresh after the loop still applies.
                                case DAElements.eKeywordTreeAccess:
                                    if (publishParameters.DeleteOldPublished)
                                    {
                                        if (infraRemoteDb.Delete("DELETE FROM KeyWordTreeAccess WHERE KeyWordTreeID=@1 AND IsProprio=0", elementID) != ReturnCode.OK)
                                        {
                                            break;
                                        }
                                    }
                                    for (int j = 0; j < tabidProfile.Length; j++)
                                    {
                                        ReturnCode ret = infraRemoteDb.Insert("INSERT INTO KeyWordTreeAccess(KeyWordTreeID,UserID,IsProprio) VALUES(@1,@2,@3)", elementID, tabidProfile[j], false);
                                        if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                        {
                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group -- " + "INSERT INTO KeyWordTreeAccess(KeyWordTreeID,UserID,IsProprio) VALUES(@1,@2,@3) Elem:" + elementID + " UserID:" + m_CurrentUser.ID);
                                        }
                                    }
                                    break;
                                case DAElements.eLayOutAccess:
                                    if (publishParameters.DeleteOldPublished)
                                    {
                                        if (infraRemoteDb.Delete("DELETE FROM LayOutAccess WHERE LayOutID=@1 AND IsProprio=0", elementID) != ReturnCode.OK)
                                        {
                                            break;
                                        }
                                    }
                                    for (int j = 0; j < tabidProfile.Length; j++)
                                    {
                                        ReturnCode ret = infraRemoteDb.Insert("INSERT INTO LayOutAccess(LayOutID,UserID,IsProprio) VALUES(@1,@2,@3)", elementID, tabidProfile[j], false);
                                        if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                        {
                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group -- " + "INSERT INTO LayOutAccess(LayOutID,UserID,IsProprio) VALUES(@1,@2,@3) Elem:" + elementID + " UserID:" + m_CurrentUser.ID);
                                        }
                                    }
                                    break;
                                case DAElements.eToolBarAccess:
                                    if (publishParameters.DeleteOldPublished)
                                    {
                                        if (infraRemoteDb.Delete("DELETE FROM ToolBarAccess WHERE ToolBarID=@1 AND IsProprio=0", elementID) != ReturnCode.OK)
                                        {
                                            break;
                                        }
                                    }
                                    for (int j = 0; j < tabidProfile.Length; j++)
                                    {
                                        ReturnCode ret = infraRemoteDb.Insert("INSERT INTO ToolBarAccess(ToolBarID,UserID,IsProprio) VALUES(@1,@2,@3)", elementID, tabidProfile[j], false);
                                        if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                        {
                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group -- " + "INSERT INTO ToolBarAccess(ToolBarID,UserID,IsProprio) VALUES(@1,@2,@3) Elem:" + elementID + " UserID:" + m_CurrentUser.ID);
                                        }
                                    }
                                    break;
                                case DAElements.eEditAccess:
                                    if (publishParameters.DeleteOldPublished)
                                    {
                                        if (infraRemoteDb.Delete("DELETE FROM EditAccess WHERE EditID=@1 AND IsProprio=0", elementID) != ReturnCode.OK)
                                        {
                                            break;
                                        }
                                    }
                                    for (int j = 0; j < tabidProfile.Length; j++)
                                    {
                                        ReturnCode ret = infraRemoteDb.Insert("INSERT INTO EditAccess(EditID,UserID,IsProprio) VALUES(@1,@2,@3)", elementID, tabidProfile[j], false);
                                        if (ret != ReturnCode.OK && ret != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && ret != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                        {
                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "CUserManager -- ApplyPublish() -- Insert publish group -- " + "INSERT INTO ToolBarAccess(ToolBarID,UserID,IsProprio) VALUES(@1,@2,@3) Elem:" + elementID + " UserID:" + m_CurrentUser.ID);
                                        }
                                    }
                                    break;
                            }

                            // Reached after every case, including cases that left the switch early
                            // on a failed delete, so whatever the case wrote is committed. An
                            // exception skips this line, and the catch rolls the transaction back.
                            infraRemoteDb.CommitTransaction();
                        }

                        // Runs once after the loop, not per element, with the final value of
                        // elementID and the shared tabidProfile. With no elements, elementID stays
                        // -1 and no call is made.
                        if (idaPublicationNotificationTarget != null && elementID != -1)
                        {
                            idaPublicationNotificationTarget.ElementPublished(elemType, elementID, tabidProfile);
                        }

                        // Bin and bin tree publishes raise one bin-published flag for the whole
                        // call, however many bins were passed.
                        if (elemType == DAElements.eBinAccess || elemType == DAElements.eBinTreeAccess)
                        {
                            logicToDo.BroadCastBinPublished = true;
                        }
                        if (elemType == DAElements.eAssetAccess || elemType == DAElements.eAssetItemAccess)
                        {
                            // For asset items, each passed ID is expanded through GetAssetItemIDs,
                            // and a grid refresh is queued for each returned ID.
                            if (elemType == DAElements.eAssetItemAccess)
                            {
                                foreach (int id in publishParameters.ElementIDs)
                                {
                                    foreach (int savedID in DataAccess.DAStatic.Instance.UserManager.GetAssetItemIDs(id))
                                    {
                                        logicToDo.BroadCastRefreshGrid.Add(DataAccess.DAFactory.Instance.CreateIDABroadCastRefreshGridToDo("ApplyPublish", savedID, false));
                                    }
                                }
                            }
                            else
                            {
                                // For assets, the queued IDs are the ones passed in, not the asset
                                // IDs that the switch converted them to.
                                foreach (int id in publishParameters.ElementIDs)
                                {
                                    logicToDo.BroadCastRefreshGrid.Add(DataAccess.DAFactory.Instance.CreateIDABroadCastRefreshGridToDo("ApplyPublish", id, false));
                                }
                            }
                        }
                        else
                        {
                            // Every other kind queues a single refresh with -1 rather than a
                            // specific ID.
                            logicToDo.BroadCastRefreshGrid.Add(DataAccess.DAFactory.Instance.CreateIDABroadCastRefreshGridToDo("ApplyPublish", -1, false));
                        }
                        // Make sure that the historic table gets updated
                        DataAccess.DAStatic.Instance.MediaItemHistoryStatic.AddOperation(lstMediaItemHistory, false, false);
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is not rethrown. The method continues to finally and returns
                // logicToDo with whatever was set before the failure.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                if (infraRemoteDb != null)
                {
                    try
                    {
                        // Rolls back only the transaction open for the failing element, and
                        // earlier elements stay committed. Rollback errors are caught separately,
                        // so they are logged without replacing the original exception log or
                        // escaping the method.
                        infraRemoteDb.RollBackTransaction();
                    }
                    catch (Exception exRollback)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, exRollback);
                    }
                }
            }
            finally
            {
                try
                {
                    // Normally null here, because every Select is followed by a Close. A non-null
                    // reader means an exception interrupted a read, so it is logged and closed
                    // before the connection is released.
                    if (reader != null)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- ApplyPublish -- dataReader was still opened!! It has been closed.");
                        reader.Close();
                        reader = null;
                    }
                    if (infraRemoteDb != null)
                    {
                        // Returns the connection to the factory that created it. This runs inside
                        // its own try, so a failure here is logged and never surfaces from the
                        // method.
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    // log the exception as the method shouldnt fail under any circumstances
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // Returned on every path, including a down database and a caught exception. Callers
            // must rely on its fields, not on an exception, to see what was done.
            return logicToDo;
        }
    }
}
