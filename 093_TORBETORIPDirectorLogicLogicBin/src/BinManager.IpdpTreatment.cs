/*
 * Bin notifications from the IP remote channel are queued and then handled one at a time by a
 * worker loop. Each handler updates the in-memory bin tree or the bin rules list and raises the
 * matching change events. Bin deletion can also be deferred: a bin whose asset items are still
 * listed by the clip manager is parked in two linked maps (bin to pending asset items, and asset
 * item to bins). Each clip-deleted event clears one item from those maps, and a bin is deleted
 * once its pending list is empty. Both maps are read and written under m_LockIpBrowseBinDeletion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Logic.LogicClip;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using m = TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicIpdp;

#region StatusThreadPattern
using TORBETOR.IPDirector.Logic.LogicStatusPollingClient;

#endregion

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal partial class BinManager : MngtActionBase, ILogicPrivateBinManager
    {
        #region Event

        /// <summary>
        /// Does no processing on the caller's thread. It wraps the data in a CAVSPEvent of family
        /// IpClientBinNotify, with true as the third argument, and enqueues it. Nothing signals the
        /// reset event here, so the worker picks the event up when its 250 ms wait times out.
        /// </summary>
        private void Event_IpClientBinNotifyError(LogicIpdp.ILogicIpClientBinNotify _sender, LogicIpdp.ILogicEventData _data)
        {
            try
            {
                CAVSPEvent l_AVSPEvent = new CAVSPEvent(LogicIpdpFamily.IpClientBinNotify, _data, true);
                this.m_AVSPEventQueue.Enqueue(l_AVSPEvent);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }
        #endregion Event

        #region IpdpAction
        /// <summary>
        /// Handles only BinCmdPerformRules and ignores any other command. Parameters must be an
        /// object array whose index 1 holds a two-item object array: a byte that is a defined
        /// BinElemType value, then an int array of element ids. A payload of any other shape is
        /// dropped without logging.
        /// </summary>
        private void Treatment_IpClientBinCommand(CAVSPEvent _AVSPEvent)
        {
            try
            {                
                LogicIpdp.ILogicEventData l_EventData = _AVSPEvent.EventData;

                switch (l_EventData.Commande)
                {
                    case CIPRemoteConstants.BinCmdPerformRules:
                        if (((object[])l_EventData.Parameters)[1] != null && ((object[])l_EventData.Parameters)[1] is object[])
                        {
                            object[] collRulesParams = (object[])((object[])l_EventData.Parameters)[1];

                            if (collRulesParams.Length == 2 &&
                                collRulesParams[0] != null             && collRulesParams[0] is byte &&
                                Enum.IsDefined(typeof(CIPRemoteConstants.BinElemType), collRulesParams[0]))
                            {
                                // The byte was checked against BinElemType but is cast to
                                // PerformBinRulesEventElemType before being passed to
                                // privatePerformBinRules.
                                CIPRemoteConstants.PerformBinRulesEventElemType eBinElementType = (CIPRemoteConstants.PerformBinRulesEventElemType)collRulesParams[0];

                                if (collRulesParams[1] != null && collRulesParams[1] is int[])
                                {
                                    int[] arrBinElementsID = (int[])collRulesParams[1];
                                    privatePerformBinRules(eBinElementType, arrBinElementsID);
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Index 0 of Parameters must be an ILogicMsgInfo. Otherwise the cast throws and only the
        /// exception is logged. On success it logs the ticket and an error that names the command,
        /// and changes no state.
        /// </summary>
        private void Treatment_IpClientBinCommandError(CAVSPEvent _AVSPEvent)
        {
            
            UInt32 lTicket = 0;

            try
            {
                LogicIpdp.ILogicEventData l_EventData = _AVSPEvent.EventData;

                bool lHasTimeStamp = ((LogicIpdp.ILogicMsgInfo)((object[])l_EventData.Parameters)[0]).HasTimeStamp;
                LogicIpdp.ILogicTimeStamp lTimeStamp = ((LogicIpdp.ILogicMsgInfo)((object[])l_EventData.Parameters)[0]).TimeStamp;

                lTicket = ((LogicIpdp.ILogicMsgInfo)((object[])l_EventData.Parameters)[0]).Ticket;
                InfraStaticPublic.Instance.Log.AddLog(s_LogType, "Receive - CLIP NOTIFY ERROR - with Ticket " + lTicket);

                InfraStaticPublic.Instance.Log.AddError(s_LogType,
                    "CIPClipManager - Treatment_IpClientBinCommandError - Error decoding IpClientBinCommand - Cmd : " +
                    l_EventData.Commande);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Notifications are handled only when a user is authenticated or the data-access user
        /// manager was authenticated from the service; otherwise they are dropped. For every
        /// command the payload sits at index 1 of Parameters as an object array whose layout
        /// depends on the command. isTreated decides whether HierarchyChanged is raised at the end.
        /// </summary>
        private void Treatment_IpClientBinNotify(CAVSPEvent _AVSPEvent)
        {
            int lientId = -1;
            int lientElementId = -1;
            CIPRemoteConstants.BinElemType eBinElementType = CIPRemoteConstants.BinElemType.BIN;
            bool isTreated = false;
            DateTime ruleDate_FromDates = new DateTime();
            DateTime ruleDate_ToDates   = new DateTime();
            LogicIpdp.ILogicEventData l_EventData = null;
            const DABIN permission = DABIN.READ;
            LogicBinRulesFilter eRulesFilterType = 0;
            LogicBinRulesFilter ePerformedRulesFilterType = 0;

            try
            {
                l_EventData = _AVSPEvent.EventData;

                if (this.UserManager.IsUserAuthentified || this.UserManager.DAUserManager.IsAuthentifiedFromService)
                {
                    int lId;
                    IDABin lBin;

                    switch (l_EventData.Commande)
                    {
                        case CIPRemoteConstants.BinCmdInsert:
                            // Insert payload: index 1 is an int passed to InsertInMemory together
                            // with the bin at index 2.
                            lId = (int)((object[])((object[])l_EventData.Parameters)[1])[1];
                            lBin = (IDABin)((object[])((object[])l_EventData.Parameters)[1])[2];

                            if (this.UserManager.CanI(permission, lBin.ID.Value))
                            {
                                // Skips a bin already present in the tree, so no duplicate node is
                                // created. In that case isTreated stays false and no
                                // HierarchyChanged is raised.
                                if (this.m_BinTree.Find(lBin.ID.Value) == null)
                                {
                                    this.m_BinTree.InsertInMemory(lBin, lId);
                                    RefreshLogicHierarchy();
                                    isTreated = true;
                                }
                            }

                            break;

                        case CIPRemoteConstants.BinCmdMove:
                            // Move payload: index 0 is the bin id and index 1 the id passed as the
                            // target to MoveInMemory.
                            lientId = (int)((object[])((object[])l_EventData.Parameters)[1])[0];

                            int lNewId = (int)((object[])((object[])l_EventData.Parameters)[1])[1];

                            if (this.UserManager.CanI(permission, lientId))
                            {
                                this.m_BinTree.MoveInMemory(lientId, lNewId);
                                RefreshLogicHierarchy();
                            }
                            // Set even when permission is denied, so HierarchyChanged fires
                            // although the tree was not touched.
                            isTreated = true;
                            break;

                        case CIPRemoteConstants.BinCmdDelete:
                            lientId = (int)((object[])((object[])l_EventData.Parameters)[1])[0];
                            // Delete payload: index 0 is the bin id and index 1 a Guid. The bin
                            // and its subtree are removed from memory with no permission check.
                            Guid lKGuid = (Guid)((object[])((object[])l_EventData.Parameters)[1])[1];

                            this.m_BinTree.RemoveRecursivInMemory(lientId);
                            RefreshLogicHierarchy();

                            isTreated = true;

                            break;

                        case CIPRemoteConstants.BinCmdModifyProperties:
                            lBin = (IDABin)((object[])((object[])l_EventData.Parameters)[1])[1];

                            if (this.UserManager.CanI(permission, lBin.ID.Value))
                            {
                                this.m_BinTree.UpdateInMemory(lBin);
                                RefreshLogicHierarchy();
                                // Listeners of BinUpdated receive a new logic bin built from the
                                // received data-access bin.
                                this.m_BinUpdated.RaiseEvent(this, TORBETOR.IPDirector.Logic.LogicFactoryInternal.Instance.CreateILogicBin(m_LogType, lBin));
                            }

                            isTreated = true;

                            break;

                        case CIPRemoteConstants.BinCmdAddRule:
                        case CIPRemoteConstants.BinCmdEditRule:
                            // Rule payload: the bin id, the rules filter, the performed rules
                            // filter, then the from and to dates, at indexes 0 to 4.
                            lientId = (int)((object[])((object[])l_EventData.Parameters)[1])[0];
                            eRulesFilterType = (LogicBinRulesFilter)((object[])((object[])l_EventData.Parameters)[1])[1];
                            ePerformedRulesFilterType = (LogicBinRulesFilter)((object[])((object[])l_EventData.Parameters)[1])[2];
                            ruleDate_FromDates = (DateTime)((object[])((object[])l_EventData.Parameters)[1])[3];
                            ruleDate_ToDates = (DateTime)((object[])((object[])l_EventData.Parameters)[1])[4];

                            // The old entry is removed first so the Add below cannot throw on a
                            // duplicate key.
                            if (m_ListBinRules.ContainsKey(lientId))
                            {
                                m_ListBinRules.Remove(lientId);
                            }

                            // A rule is kept only if its end date is not before the relevant date.
                            // For example, with a relevant date of day D and an end date of D-1,
                            // the old rule is removed and not added back, so the edit acts as a
                            // delete.
                            if (ruleDate_ToDates >= this.GetBinRulesRelevantDate())
                            {
                                m_ListBinRules.Add(lientId, FactoryPrivate.Instance.CreateILogicBinRulesItem(ruleDate_FromDates, ruleDate_ToDates, ePerformedRulesFilterType, eRulesFilterType));
                            }

                            RefreshLogicHierarchy();
                            isTreated = true;

                            break;

                        case CIPRemoteConstants.BinCmdDeleteRule:
                            lientId = (Int32)((object[])((object[])l_EventData.Parameters)[1])[0];

                            // A bin with no rule makes this a no-op, but the hierarchy is still
                            // refreshed and HierarchyChanged still raised.
                            if (m_ListBinRules.ContainsKey(lientId))
                            {
                                m_ListBinRules.Remove(lientId);
                            }

                            RefreshLogicHierarchy();
                            isTreated = true;

                            break;

                        case CIPRemoteConstants.BinCmdRefreshBinsTree:
                            // Rebuilds the nested set tree. isTreated is not set, so
                            // HierarchyChanged is not raised for this command.
                            RefreshNestedSetTree();
                            break;

                        case CIPRemoteConstants.BinCmdAddElem:
                            {
                                object[] arrParams = (object[])((object[])l_EventData.Parameters)[1];

                                // The element type arrives boxed as an int. It must be unboxed to
                                // int before narrowing to byte, because unboxing a boxed int
                                // straight to byte throws InvalidCastException. Only BinElemAdded
                                // is raised and the tree is unchanged.
                                lientElementId = (int)arrParams[0];
                                lientId        = (int)arrParams[1];
                                eBinElementType = (CIPRemoteConstants.BinElemType)(byte)(int)arrParams[2];

                                m_BinElemAdded.RaiseEvent(this, TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateLogicBinElemAddedEventData("BinManager", lientId, lientElementId, eBinElementType));
                            }

                            break;

                        case CIPRemoteConstants.BinCmdRemoveElem:
                            {
                                object[] arrParams = (object[])((object[])l_EventData.Parameters)[1];

                                lientElementId = (int)arrParams[0];
                                lientId        = (int)arrParams[1];
                                // Same payload layout as BinCmdAddElem; only BinElemRemoved is
                                // raised.
                                eBinElementType = (CIPRemoteConstants.BinElemType)(byte)(int)arrParams[2];

                                m_BinElemRemoved.RaiseEvent(this, TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateLogicBinElemRemovedEventData("BinManager", lientId, lientElementId, eBinElementType));
                            }

                            break;
                    }

                    // If any in-memory tree operation left the tree in error, the tree is reloaded
                    // from the database so memory matches storage again.
                    if (this.m_BinTree.Error)
                    {
                        this.m_BinTree.RefreshFromDB();
                    }

                    if(isTreated)
                    {
                        this.m_HierarchyChanged.RaiseEvent(this, this.m_BinHierarchy);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }


        /// <summary>
        /// Runs under the deletion lock so it cannot interleave with clip-deleted processing. When
        /// the lookup succeeds but asset items remain (value false), the bin is registered to wait
        /// for those items. When the lookup itself fails, nothing is registered.
        /// </summary>
        public void FlagBinForDeletion(ILogicBin _bin)
        {
            try
            {
                List<int> assetItemIds;

                lock(m_LockIpBrowseBinDeletion)
                {
                    var result = DeleteBinIfNoMoreAssetItems(_bin, out assetItemIds);
                    if (result && result.ReturnValue == false) // We could not delete the bin because of some asset items still remaining that was on clip manager at the moment of the bin delete action, we keep the bin to delete waiting for AssetItem deletion.
                    {
                        AddAssetItemsForBinToDelete((int)_bin.ID, assetItemIds);
                    }
                }
            }
            catch(Exception e)
            {
                 InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Asks the clip manager for the bin's asset item ids. If any are listed, it returns OK
        /// with false and hands the ids back through the out parameter. If none are listed, it
        /// creates and executes a delete bin action, raises BinForIpBrowseDeleted and returns OK
        /// with true. On lookup or delete failure an error is added to the error server and retVal
        /// keeps its initial value. The out list is null when the lookup fails.
        /// </summary>
        private ReturnCodeGeneric<bool> DeleteBinIfNoMoreAssetItems(ILogicBin _bin, out List<int> _assetItemIds)
        {
            ReturnCodeGeneric<bool> retVal = new ReturnCodeGeneric<bool>(false);
            _assetItemIds = null;

            try
            {
                var clipGetItemsOnBinResult = LogicStatic.Instance.ClipManager.GetAssetItemIdsFromBinId((int)_bin.ID);
                if (clipGetItemsOnBinResult)
                {
                    _assetItemIds = clipGetItemsOnBinResult.ReturnValue;

                    if (_assetItemIds.Count > 0) // We must wait for the clip deletion to delete the bin, because not all the AssetItem of the bin were present in the clip collection.
                    {
                        retVal = new ReturnCodeGeneric<bool>(ReturnCode.OK, false);
                    }
                    else
                    {
                        // Create delete bin action
                        var createOperation = CreateDeleteBinAction(_bin);
                        // Execute delete bin action
                        if (createOperation && Execute(createOperation.ReturnValue))
                        {
                            m_BinForIpBrowseDeleted.RaiseEvent(this, _bin);
                            retVal = new ReturnCodeGeneric<bool>(ReturnCode.OK, true);
                        }
                        else
                        {
                            LogicStatic.Instance.ErrorServer.AddError("BINMANAGER_ERROR_CANTDELETEBIN");
                        }
                    }
                }
                else
                {
                    LogicStatic.Instance.ErrorServer.AddError("BINMANAGER_ERROR_CANTDELETEBIN");
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retVal;
        }

        /// <summary>
        /// Keeps the two maps in step. Example: bin 7 with items [3, 5] gives bin map 7 -&gt; {now,
        /// [3, 5]}, item map 3 -&gt; [7] and item map 5 -&gt; [7]. A null or empty list registers
        /// nothing. The given list object itself is stored and later shrunk by
        /// RemoveAssetItemFromBinsToDelete.
        /// </summary>
        private void AddAssetItemsForBinToDelete(int _binId, List<int> _assetItemIds)
        {
            try
            {
                if (_assetItemIds != null && _assetItemIds.Count > 0)
                {
                    // Re-registering a bin first unlinks its old items, so no stale item-to-bin
                    // links survive and the Add below does not hit a duplicate key.
                    if (m_BinToDeleteToAssetItems.ContainsKey(_binId))
                    {
                        RemoveBinFromBinsToDelete(_binId);
                    }

                    m_BinToDeleteToAssetItems.Add(_binId, new BinElementsToDeleteData { DeletionRequestTime = DateTime.Now, AssetItemIdsToDelete = _assetItemIds });

                    List<int> binsToDelete;

                    foreach (var assetItemId in _assetItemIds)
                    {
                        binsToDelete = null;

                        if (!m_AssetItemToBinsToDelete.TryGetValue(assetItemId, out binsToDelete))
                        {
                            binsToDelete = new List<int>();
                            m_AssetItemToBinsToDelete[assetItemId] = binsToDelete;
                        }

                        // Guards against linking the same bin twice to one item when the id list
                        // repeats an item.
                        if(!binsToDelete.Contains(_binId))
                        {
                            binsToDelete.Add(_binId);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Continuing the example, deleting item 3 leaves bin 7 waiting on [5] and returns an empty
        /// list. Deleting item 5 then empties the list, removes bin 7 from the bin map and returns
        /// [7]. The item's entry is dropped in both cases. It is called only under the deletion
        /// lock. On an exception it returns its initial value with a null list.
        /// </summary>
        private ReturnCodeGeneric<List<int>> RemoveAssetItemFromBinsToDelete(int _assetItemId)
        {
            ReturnCodeGeneric<List<int>> retVal = new ReturnCodeGeneric<List<int>>(null);

            try
            {
                List<int> completeBinIds = new List<int>();

                List<int> binsToDelete;

                // Search bins to delete candidates - explicitly containing the given asset item id
                if (m_AssetItemToBinsToDelete.TryGetValue(_assetItemId, out binsToDelete))
                {
                    BinElementsToDeleteData assetItemsToDeleteData;

                    // For each found candidates bins
                    foreach (var candidateBinId in binsToDelete)
                    {
                        // Get asset items found on the candidate bin
                        if (m_BinToDeleteToAssetItems.TryGetValue(candidateBinId, out assetItemsToDeleteData))
                        {
                            // Remove the asset if found in the collection
                            assetItemsToDeleteData.AssetItemIdsToDelete.Remove(_assetItemId);

                            // If all asset items of the candidate bin has been 'cleared' - it's complete, delete will be possible
                            if (assetItemsToDeleteData.AssetItemIdsToDelete.Count == 0)
                            {
                                completeBinIds.Add(candidateBinId);
                                // This removes from the bin map while iterating the item's bin
                                // list, which is a different collection, so the loop is not
                                // disturbed.
                                m_BinToDeleteToAssetItems.Remove(candidateBinId);
                            }
                        }
                    }

                    // Remove the link
                    m_AssetItemToBinsToDelete.Remove(_assetItemId);
                }

                retVal = new ReturnCodeGeneric<List<int>>(ReturnCode.OK, completeBinIds);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retVal;
        }

        /// <summary>
        /// The bin must already be registered; otherwise the indexer throws KeyNotFoundException,
        /// which is only logged. Item entries left with no bins are dropped so the item map holds
        /// no empty lists.
        /// </summary>
        private void RemoveBinFromBinsToDelete(int _binId)
        {
            try
            {
                List<int> binsToDelete;
                foreach (var assetItemId in m_BinToDeleteToAssetItems[_binId].AssetItemIdsToDelete)
                {
                    if (m_AssetItemToBinsToDelete.TryGetValue(assetItemId, out binsToDelete))
                    {
                        binsToDelete.Remove(_binId);
                        if (binsToDelete.Count == 0)
                        {
                            m_AssetItemToBinsToDelete.Remove(assetItemId);
                        }
                    }
                }
                m_BinToDeleteToAssetItems.Remove(_binId);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Clip manager handler for deleted clips. The clip id is used as the asset item id, and a
        /// null argument is ignored.
        /// </summary>
        private void Treatment_DeleteBinsWaitingForAssetItem(LogicClip.ILogicClipManager _sender, LogicClip.ILogicClipDeletedData _data)
        {
            try
            {
                if (_data != null)
                {
                    DeleteBinsWaitingForAssetItem(_data.ClipID);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The maps are updated under the lock, and the bins that became complete are deleted after
        /// the lock is released.
        /// </summary>
        private void DeleteBinsWaitingForAssetItem(int _assetItemID)
        {
            try
            {
                List<int> clipInfo = null;
                lock (m_LockIpBrowseBinDeletion)
                {
                    //Clean deletion request older than the overtime given.
                    DateTime now = DateTime.Now;
                    // The purge runs at most once per 30-second interval and drops requests older
                    // than 10 seconds. Example: with a request at t=0, the last purge at t=5 and
                    // this event at t=40, 35 > 30 triggers a purge and 40 > 10 drops the request,
                    // so this deletion no longer completes that bin.
                    if((now - m_LastBinToDeleteDataPurge) > s_BinElemsToDeletePurgeInterval)
                    {
                        // Ids are collected first because removing entries while enumerating the
                        // dictionary would throw.
                        List<int> oldBinIdsToDelete = new List<int>();
                        foreach (var binData in m_BinToDeleteToAssetItems)
                        {
                            if((now - binData.Value.DeletionRequestTime) > s_BinElemsToDeleteLifecycle)
                            {
                                oldBinIdsToDelete.Add(binData.Key);
                            }
                        }
                        foreach(var bin in oldBinIdsToDelete)
                        {
                            RemoveBinFromBinsToDelete(bin);
                        }
                        m_LastBinToDeleteDataPurge = now;
                    }

                    var ret = RemoveAssetItemFromBinsToDelete(_assetItemID);
                    if (ret)
                    {
                        clipInfo = ret.ReturnValue;
                    }
                }

                foreach (var binID in clipInfo)
                {
                    IDABin bin = GetBin(binID);
                    // Only bins still found with a positive id are handled.
                    // DeleteBinIfNoMoreAssetItems asks the clip manager again. Its result is not
                    // checked here, so a bin whose items are still listed is not registered again.
                    if (bin != null && (int)bin.ID > 0)
                    {
                        var logicBin = LogicFactory.Instance.CreateILogicBin(m_LogType) as ILogicInternalBin;
                        logicBin.From(bin);
                        List<int> assetItemIds;

                        DeleteBinIfNoMoreAssetItems(logicBin, out assetItemIds);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// EventData is read outside the try. Otherwise this behaves like the command error
        /// handler: it logs the ticket from the message info at index 0 and an error naming the
        /// command.
        /// </summary>
        private void Treatment_IpClientBinNotifyError(CAVSPEvent _AVSPEvent)
        {
            UInt32 lTicket = 0;
            LogicIpdp.ILogicEventData l_EventData = _AVSPEvent.EventData;
            try
            {

                bool lHasTimeStamp = ((LogicIpdp.ILogicMsgInfo)((object[])l_EventData.Parameters)[0]).HasTimeStamp;
                LogicIpdp.ILogicTimeStamp lTimeStamp = ((LogicIpdp.ILogicMsgInfo)((object[])l_EventData.Parameters)[0]).TimeStamp;

                lTicket = ((LogicIpdp.ILogicMsgInfo)((object[])l_EventData.Parameters)[0]).Ticket;
                InfraStaticPublic.Instance.Log.AddLog(s_LogType, "Receive - CLIP NOTIFY ERROR - with Ticket " + lTicket);

                InfraStaticPublic.Instance.Log.AddError(s_LogType,
                    "CIPClipManager - Treatment_IpClientBinNotifyError - Error decoding IpClientBinNotify - Cmd : " +
                    l_EventData.Commande);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }
        #endregion IpdpAction

        #region Private Methods

        /// <summary>
        /// The tree is reloaded from the database with the sender's data-access user manager before
        /// the nested set tree is rebuilt from it.
        /// </summary>
        private void UserManager_UserHasChanged(ILogicUserManager _sender, int _UserID)
        {
            try
            {
                m_BinTree.RefreshFromDB(((ILogicUserManagerInternal)_sender).DAUserManager);
                this.RefreshNestedSetTree();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Same reload order as the user-changed handler, using the sending data-access user
        /// manager directly.
        /// </summary>
        private void UserManager_DefaultBinChanged(IDAUserManager _sender, IDABin _Bin)
        {
            try
            {
                m_BinTree.RefreshFromDB(_sender);
                this.RefreshNestedSetTree();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Timer callback that raises the bin hierarchy changed notification; exceptions are logged
        /// so the timer thread is not taken down.
        /// </summary>
        private void m_RefreshHierachyChangedTimer_Elapsed(object _state)
        {
            try
            {
                this.PerformBinHierarchyChanged(this);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// The rules list is rebuilt first. The tree is reloaded only when a user manager is set,
        /// since the reload needs its data-access user manager.
        /// </summary>
        private void StatusPollingClient_DateChanged(ILogicStatusPollingClient _sender, TimeCode _timeCode)
        {
            try
            {
                InitListBinRules();

                if (this.m_UserManager != null)
                {
                    this.m_BinTree.RefreshFromDB(this.m_UserManager.DAUserManager);
                    this.RefreshNestedSetTree();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        #endregion Private Methods


        #region Fields

        /// <summary>
        /// How often stale deletion requests may be purged: 30 seconds.
        /// </summary>
        private static readonly TimeSpan s_BinElemsToDeletePurgeInterval = new TimeSpan(0, 0, 30);
        /// <summary>
        /// Age past which a pending deletion request is dropped during a purge: 10 seconds.
        /// </summary>
        private static readonly TimeSpan s_BinElemsToDeleteLifecycle = new TimeSpan(0, 0, 10);

        private static string s_LogType = "BinManager";

        private static int s_NbInstance = 0;

        /// <summary>
        /// A pending deletion request: the asset item ids the bin still waits on, and when the
        /// request was registered. The list shrinks as clip-deleted events arrive.
        /// </summary>
        private class BinElementsToDeleteData
        {
            public List<int> AssetItemIdsToDelete { get; set; }
            public DateTime DeletionRequestTime { get; set; }
        }

        #endregion Fields

        /// <summary>
        /// The worker loop handles queued events one after another, so treatments never overlap
        /// each other. It leaves only on ThreadAbortException; any other exception is logged and
        /// the loop goes on.
        /// </summary>
        private void DoWorkDequeueAVSPEvent()
        {
            CAVSPEvent l_AVSPEvent;

            while (true)
            {
                try
                {
                    // The 250 ms timeout makes the loop poll even when no one signals the reset
                    // event.
                    if (this.m_AVSPEventQueue.Count == 0)
                        this.m_ManualResetDequeueAVSPEvent.WaitOne(250, true);

                    while (this.m_AVSPEventQueue.Count > 0)
                    {
                        object oAVSPEvent = this.m_AVSPEventQueue.Dequeue();

                        if (oAVSPEvent != null)
                        {
                            // Liveness counter that cycles from 0 to UInt16.MaxValue and then
                            // restarts at 0.
                            if (m_StatusThreadDequeueAVSPEvent == UInt16.MaxValue) //Debuggage Thread
                                m_StatusThreadDequeueAVSPEvent = 0;
                            else
                                m_StatusThreadDequeueAVSPEvent += 1;

                            l_AVSPEvent = (CAVSPEvent)oAVSPEvent;

                            // The family and the DecodeError flag pick between the normal handler
                            // and the error handler. Unknown families are dequeued and dropped.
                            switch (l_AVSPEvent.Famille)
                            {
                                case LogicIpdpFamily.IpClientBinCommand:
                                    if (!l_AVSPEvent.DecodeError)
                                        Treatment_IpClientBinCommand(l_AVSPEvent);
                                    else
                                        Treatment_IpClientBinCommandError(l_AVSPEvent);
                                    break;

                                case LogicIpdpFamily.IpClientBinNotify:
                                    if (!l_AVSPEvent.DecodeError)
                                        Treatment_IpClientBinNotify(l_AVSPEvent);
                                    else
                                        Treatment_IpClientBinNotifyError(l_AVSPEvent);
                                    break;
                            }
                        }
                    }

                    // The reset happens only once the queue is empty. An event enqueued right
                    // after this check is still picked up by the wait's timeout.
                    if (this.m_AVSPEventQueue.Count == 0)
                        this.m_ManualResetDequeueAVSPEvent.Reset();
                }
                catch (ThreadAbortException)
                {
                    InfraStaticPublic.Instance.Log.AddLog(s_LogType, "Thread DoWorkDequeueAVSPEvent stopped");
                    break;
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                }
            }
        }
        #region IActionPublic

        /// <summary>
        /// Uses a temporary clear-bin action to build parameters from the bin and check them. It
        /// returns NOT_OK with null by default; when parameter creation fails, that call's return
        /// code is copied. The action is destroyed in the finally block on every path.
        /// </summary>
        public ReturnCodeGeneric<ILogicClearBinCheck> CreateClearBinAction(ILogicBin _bin)
        {
            ReturnCodeGeneric<ILogicClearBinCheck> retval = new ReturnCodeGeneric<ILogicClearBinCheck>(ReturnCode.NOT_OK, null);

            ILogicClearBinAction action = null;
            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicClearBinAction>("ILogicBinManager - CreateClearBinAction");

                if (action != null)
                {
                    var actionparam = action.CreateParams(_bin);
                    if (actionparam == ReturnCode.OK && actionparam.ReturnValue != null)
                    {
                        retval = action.CheckParams(this, actionparam.ReturnValue);
                    }
                    else
                    {
                        retval.ReturnCode = actionparam;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            finally
            {
                if (action != null)
                {
                    LogicFactory.Instance.Destroy(action);
                    action = null;
                }
            }

            return retval;
        }

        /// <summary>
        /// Executes the checked parameters with a fresh clear-bin action instance, which is
        /// destroyed afterwards whatever happens. If an exception is thrown, the result stays
        /// NOT_OK with null.
        /// </summary>
        public ReturnCodeGeneric<ILogicClearBinExecute> Execute(ILogicClearBinCheck _checkParams)
        {
            ILogicClearBinAction clearbin = null;
            ReturnCodeGeneric<ILogicClearBinExecute> retval = new ReturnCodeGeneric<ILogicClearBinExecute>(ReturnCode.NOT_OK, null);

            try
            {
                clearbin = LogicFactory.Instance.CreateInstance<ILogicClearBinAction>("ILogicBinManager - Execute - ClearBin");

                retval = clearbin.Execute(this, _checkParams);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            finally
            {
                if (clearbin != null)
                {
                    LogicFactory.Instance.Destroy(clearbin);
                    clearbin = null;
                }
            }
            return retval;
        }
        #endregion IActionPublic
    }
}
