/*
 * Handles asset-item, storage and source-item notification events for the registered source
 * controller instances, and looks up a camera number for one asset item. DoIpClientAssetItemNotify
 * unpacks the event's argument array and picks a branch by command code. Each branch finds the
 * instances in s_Instances whose current source or source items match the event, updates those
 * items' in-memory state (growing asset, not-on-disk list, warning, online and stream status) and
 * queues the matching member through doBeginInvoke. The storage, all-complete-error,
 * source-updated and online-status branches hold s_LockObj while walking s_Instances; the
 * asset-item, warning and job-progress branches do not. GetCamNumFromOneAssetItem is a separate
 * instance method that runs one nested SELECT from AssetItem through MediaItem to SourceItem.
 */
using CLog = Log.CLog;
using Log;
using TorvoLinReturnCode;
using RenlaNix;
using CIpRemoteDb;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using IpdDataObject;
using IpdUtilities;
using StatusPollingII;
using MonitoringManager;

namespace SourceControler
{
    public partial class CSourceControler: IMonitorable
    {
        /// <summary>
        /// Handles one notification. param must be a CEventData whose objParameters is an object
        /// array holding the command's own arguments, as another object array, at index 1. Any
        /// exception, including an InvalidCastException from an unexpected argument layout or boxed
        /// type, is logged and swallowed, so the caller gets no failure signal.
        /// </summary>
        private static void DoIpClientAssetItemNotify(object param)
        {
            // Created only in the recorder-request part of the asset-item branch; the finally
            // block destroys it on every path once it exists.
            CIpRemoteDb.CIpRemoteDb _CDatabase = null;
            SqlDataReader _CSqlReader = null;
            try
            {
                // The cast throws if param is not a CEventData, and the catch block below then
                // logs it.
                RenlaNix.CEventData _CEventData = (RenlaNix.CEventData)param;
                // Events with an empty argument array are ignored entirely, because every branch
                // below reads at least argument 0.
                if (((object[])((object[])_CEventData.objParameters)[1]).Length > 0)
                {
                    // A storage-online event carries an LsmSerialNum at argument 0. Every source
                    // item on that storage is matched against the current source of each linked
                    // instance.
                    if (_CEventData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.TorvoLinCommand.CMD_LSMONLINE_V1))
                    {
                        lock (s_LockObj)
                        {
                            LsmSerialNum aLSM = (LsmSerialNum)((object[])((object[])_CEventData.objParameters)[1])[0];
                            int iMachineID = (int)s_AVSP.GetMachineIDFromSerialNumber(aLSM.SerialNum.Value);
                            // The online branch gets its items from sGetSourcesItemsOfAStorage,
                            // while the offline branch uses sGetSourcesItemsOfAStorageOffline.
                            // Both take the serial number cast to int.
                            List<SourceCtrlSourceItem> lstSourcesItemOfAStorage = sGetSourcesItemsOfAStorage((int)aLSM.SerialNum);
                            foreach (SourceCtrlSourceItem _SCSourceItem in lstSourcesItemOfAStorage)
                            {
                                // There is no break here, so an instance is refreshed once per
                                // matching storage item. For example, if three items on this
                                // storage belong to the instance's source, LoadSourceInfo and
                                // GetRecorderStatus each run three times for that instance.
                                for (int iLoop = 0; iLoop < s_Instances.Count; iLoop++)
                                {
                                    if (s_Instances[iLoop].IsLinkedToSource && _SCSourceItem.SourceID == s_Instances[iLoop].m_CurrentSource.ID.Value)
                                    {
                                        // The reload runs first, and then GetRecorderStatus
                                        // receives the item taken from the storage list, not from
                                        // the instance's reloaded list.
                                        s_Instances[iLoop].LoadSourceInfo(s_Instances[iLoop].m_CurrentSource.ID.Value);
                                        s_Instances[iLoop].GetRecorderStatus(_SCSourceItem);
                                        if (s_Instances[iLoop].c != null)
                                        {
                                            // When the instance's c is set, it is passed to
                                            // doBeginInvoke with the instance itself as the single
                                            // argument.
                                            s_Instances[iLoop].doBeginInvoke(s_Instances[iLoop].c, new object[] { s_Instances[iLoop] });
                                        }                                        
                                    }
                                }
                            }
                        }
                    }                    
                    else if (_CEventData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.TorvoLinCommand.CMD_LSMOFFLINE_V1))
                    {
                        lock (s_LockObj)
                        {
                            // Same argument layout as the online event: an LsmSerialNum at
                            // argument 0.
                            LsmSerialNum aLSM = (LsmSerialNum)((object[])((object[])_CEventData.objParameters)[1])[0];
                            int iMachineID = (int)s_AVSP.GetMachineIDFromSerialNumber(aLSM.SerialNum.Value);
                            List<SourceCtrlSourceItem> lstSourcesItemOfAStorage = sGetSourcesItemsOfAStorageOffline((int)aLSM.SerialNum);
                            foreach (SourceCtrlSourceItem _SCSourceItem in lstSourcesItemOfAStorage)
                            {
                                for (int iLoop = 0; iLoop < s_Instances.Count; iLoop++)
                                {
                                    if (s_Instances[iLoop].IsLinkedToSource && _SCSourceItem.SourceID.Value == s_Instances[iLoop].m_CurrentSource.ID.Value)
                                    {
                                        s_Instances[iLoop].LoadSourceInfo(s_Instances[iLoop].m_CurrentSource.ID.Value);                                        
                                        if (s_Instances[iLoop].c != null)
                                        {
                                            s_Instances[iLoop].doBeginInvoke(s_Instances[iLoop].c, new object[] { s_Instances[iLoop] });
                                        } 
                                        // Unlike the online branch, this break leaves the instance
                                        // loop at the first matching instance for each storage
                                        // item. Other instances linked to the same source are not
                                        // refreshed for that item.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (_CEventData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.TorvoLinCommand.CMD_ASSETITEMHASERROR_V1) ||
                        _CEventData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.TorvoLinCommand.CMD_ASSETITEM_UPDATED_V1))
                    {
                        #region Parameter
                        // Both commands put the asset item ID at argument 0. The linked asset ID,
                        // the origin and the changed item ID sit one slot later in the error event
                        // (4, 5, 6) than in the updated event (3, 4, 5).
                        int iAssetItemID = (int)((object[])((object[])_CEventData.objParameters)[1])[0];
                        int iLinkedSourceAssetID = 0;
                        RenlaNix.CIPRemoteConstants.OperationAskedFrom _OperationRequestFrom = 0;
                        int iAssetItemChange = 0;

                        if (_CEventData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.TorvoLinCommand.CMD_ASSETITEMHASERROR_V1))
                        {
                            iLinkedSourceAssetID = (int)((object[])((object[])_CEventData.objParameters)[1])[4];
                            // The origin is unboxed as byte before the enum conversion, so the
                            // boxed value must be exactly a byte or the unboxing throws.
                            _OperationRequestFrom = (CIPRemoteConstants.OperationAskedFrom)(byte)((object[])((object[])_CEventData.objParameters)[1])[5];
                            iAssetItemChange = (int)((object[])((object[])_CEventData.objParameters)[1])[6];
                        }
                        else
                        {
                            iLinkedSourceAssetID = (int)((object[])((object[])_CEventData.objParameters)[1])[3];
                            _OperationRequestFrom = (CIPRemoteConstants.OperationAskedFrom)(byte)((object[])((object[])_CEventData.objParameters)[1])[4];
                            iAssetItemChange = (int)((object[])((object[])_CEventData.objParameters)[1])[5];
                    }
                        #endregion
                        #region _OperationRequestFrom
                        // Only changes that come from the recorder are processed. Events from any
                        // other origin leave every instance untouched.
                        if (_OperationRequestFrom == CIPRemoteConstants.OperationAskedFrom.REQUESTFROMRECORDER)
                        {
                            _CDatabase = new CIpRemoteDb.CIpRemoteDb("Event_IpClientAssetItemNotify _ CMD_ASSETITEM_UPDATED_V1", m_LogType);
                            for (int iLoop = 0; iLoop < s_Instances.Count; iLoop++)
                            {
                                if (s_Instances[iLoop].IsLinkedToSource)
                                {
                                    bool IsLinkSource = false;
                                    // An instance is concerned only if one of its current source
                                    // items has the ID sent as the changed item, not the asset
                                    // item ID at argument 0.
                                    for (int iSourceItemLoop = 0; iSourceItemLoop < s_Instances[iLoop].m_CurrentSourceItems.Count; iSourceItemLoop++)
                                    {
                                        if (s_Instances[iLoop].m_CurrentSourceItems[iSourceItemLoop].ID.Value == iAssetItemChange)
                                        {
                                            IsLinkSource =true;
                                            break;
                                        }
                                    }
                                    if (IsLinkSource)
                                    {
                                        // The asset item is loaded from the database once for each
                                        // concerned instance, inside the instance loop.
                                        AssetItem _AssetItem = new AssetItem();
                                        _AssetItem.ID.Value = iAssetItemID;
                                        _AssetItem.LoadFromDB();
                                        foreach (SourceCtrlSourceItem _SourceItem in s_Instances[iLoop].m_CurrentSourceItems)
                                        {

                                            // A source item matches either a media asset item on a
                                            // media storage with the same storage serial number,
                                            // or a proxy asset item on an XFile storage with the
                                            // same mode. The proxy case does not compare serial
                                            // numbers.
                                            if ((_AssetItem.LsmSerialNum.Value == _SourceItem.LsmSerialNum.Value &&
                                               _AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.ASSETITEMTYPE_MEDIAITEM && _SourceItem.Type.Value == CIPRemoteConstants.SourceItemType.SOURCEITEMTYPE_MEDIASTORAGE) ||
                                               (_AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.ASSETITEMTYPE_PROXYITEM && _SourceItem.Type.Value == CIPRemoteConstants.SourceItemType.SOURCEITEMTYPE_XFILESTORAGE && _AssetItem.Mode.Value == _SourceItem.Mode.Value))
                                            {
                                                // Only the media item that the source item currently
                                                // points to counts, so updates to asset items of
                                                // other media items are ignored for this source
                                                // item.
                                                if (_AssetItem.MediaItemID.Value == _SourceItem.CurrentMediaItemID.Value)
                                                {
                                                    Asset _Asset = new Asset();
                                                    // -1 means the event sent no linked asset, so the
                                                    // asset item's own AssetID is used. The value is
                                                    // written back to iLinkedSourceAssetID, so later
                                                    // matches in the same event reuse it.
                                                    if (iLinkedSourceAssetID == -1)
                                                    {
                                                        iLinkedSourceAssetID = (int)_AssetItem.AssetID;
                                                    }
                                                    _Asset.ID.Value = iLinkedSourceAssetID;
                                                    _Asset.LoadFromDB();
                                                    // An asset item with no out point that is either
                                                    // ready, or a proxy still marked to be created, is
                                                    // treated as growing. The source item stores the
                                                    // item and asset IDs, the asset name and the group
                                                    // GUID, and o is queued with the source item and the
                                                    // asset.
                                                    if ((_AssetItem.AssetItemTodLimitOut.Value.IsNull && _AssetItem.Status.Value == CIPRemoteConstants.SQLStatus.ITEM_READY) ||
                                                        (_AssetItem.AssetItemTodLimitOut.Value.IsNull && _AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.ASSETITEMTYPE_PROXYITEM && _AssetItem.DiffStatus.Value == (byte)CIPRemoteConstants.DifferenceStatus.DIFFERENCE_PROXY_AS_TO_BE_CREATE))
                                                    {
                                                        _SourceItem.AssetItemIDGrowing.Value = _AssetItem.ID.Value;
                                                        _SourceItem.AssetIDGrowing.Value = _Asset.ID.Value;
                                                        _SourceItem.GrowingAssetName.Value = _Asset.Name.Value;
                                                        // An empty group GUID leaves any earlier
                                                        // GrowingAssetGroupGuid in place rather than
                                                        // clearing it.
                                                        if (_AssetItem.GroupGuid.Value != "")
                                                        {
                                                            _SourceItem.GrowingAssetGroupGuid.Value = _AssetItem.GroupGuid.Value;
                                                        }
                                                        if (s_Instances[iLoop].o != null)
                                                        {
                                                            s_Instances[iLoop].doBeginInvoke(s_Instances[iLoop].o, new object[] { _SourceItem, _Asset });
                                                        }
                                                    }
                                                    else if (_AssetItem.AssetItemTodLimitOut.Value.IsNull && _AssetItem.Status.Value != CIPRemoteConstants.SQLStatus.ITEM_COMPLETED && _AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.ASSETITEMTYPE_PROXYITEM)
                                                    {
                                                        _SourceItem.AssetItemIDGrowing.Value = _AssetItem.ID.Value;
                                                        _SourceItem.AssetIDGrowing.Value = _Asset.ID.Value;
                                                        _SourceItem.GrowingAssetName.Value = _Asset.Name.Value;
                                                        if (_AssetItem.GroupGuid.Value != "")
                                                        {
                                                            _SourceItem.GrowingAssetGroupGuid.Value = _AssetItem.GroupGuid.Value;
                                                        }
                                                        if (s_Instances[iLoop].o != null)
                                                        {
                                                            s_Instances[iLoop].doBeginInvoke(s_Instances[iLoop].o, new object[] { _SourceItem, _Asset });
                                                        }
                                                    }
                                                    else
                                                    {                                                        
                                                        // When nothing is growing on this source item, the
                                                        // asset item can only be added to or removed from
                                                        // the not-on-disk list.
                                                        if (_SourceItem.AssetItemIDGrowing.Value == 0)
                                                        {
                                                            
                                                            // A to-be-created proxy requested by the recorder,
                                                            // with an out point later than the value returned by
                                                            // StatusPollingClient.GetSDTITcIn and no error, is
                                                            // added to the not-on-disk list. HasError may be
                                                            // null and still pass.
                                                            if (_AssetItem.DiffStatus.Value == (byte)CIPRemoteConstants.DifferenceStatus.DIFFERENCE_PROXY_AS_TO_BE_CREATE && _AssetItem.OperationAskedFrom.Value == CIPRemoteConstants.OperationAskedFrom.REQUESTFROMRECORDER && !_AssetItem.AssetItemTodLimitOut.Value.IsNull && _AssetItem.AssetItemTodLimitOut.Value > StatusPollingClient.GetSDTITcIn()
                                                                && (_AssetItem.HasError.IsNull || _AssetItem.HasError.Value == CIPRemoteConstants.AssetItemError.AAV_NONE))
                                                            {                                                                
                                                                // p is queued only when the ID is first added, so
                                                                // repeated updates for the same asset item do not
                                                                // notify again.
                                                                if (!_SourceItem.AssetItemIDNotOnDisk.Contains(_AssetItem.ID.Value))
                                                                {
                                                                    _SourceItem.AssetItemIDNotOnDisk.Add(_AssetItem.ID.Value);
                                                                    if (s_Instances[iLoop].p != null)
                                                                    {
                                                                        s_Instances[iLoop].doBeginInvoke(s_Instances[iLoop].p, new object[] { _SourceItem, _AssetItem });
                                                                    }
                                                                }                                                                    
                                                            }
                                                            else if (_SourceItem.AssetItemIDNotOnDisk.Count>0 && _SourceItem.AssetItemIDNotOnDisk.Contains(_AssetItem.ID.Value))
                                                            {
                                                                _SourceItem.AssetItemIDNotOnDisk.Remove(_AssetItem.ID.Value);
                                                                if (_SourceItem.AssetItemIDNotOnDisk.Count == 0)
                                                                {
                                                                    _SourceItem.StreamStatus.Value = CIPRemoteConstants.XFileBackupStatus.XFILEBACKUPSTATUS_VALID;
                                                                }
                                                                if (s_Instances[iLoop].r != null)
                                                                {
                                                                    s_Instances[iLoop].doBeginInvoke(s_Instances[iLoop].r, new object[] { _SourceItem, _Asset });
                                                                }
                                                            }
                                                        }
                                                        else if (_SourceItem.AssetItemIDGrowing.Value != 0 && _AssetItem.ID.Value == _SourceItem.AssetItemIDGrowing.Value)
                                                        {
                                                            #region Finished growing
                                                            _SourceItem.AssetItemIDGrowing.Value = 0;
                                                            _SourceItem.AssetIDGrowing.Value = 0;
                                                            _SourceItem.GrowingAssetName.Value = "";
                                                            _SourceItem.GrowingAssetGroupGuid.Value = "";
                                                            if (s_Instances[iLoop].r != null)
                                                            {                                                                
                                                                s_Instances[iLoop].doBeginInvoke(s_Instances[iLoop].r, new object[] { _SourceItem, _Asset });
                                                            }
                                                            #endregion
                                                        }
                                                        else if (_AssetItem.DiffStatus.Value == (byte)CIPRemoteConstants.DifferenceStatus.DIFFERENCE_PROXY_AS_TO_BE_CREATE && !_AssetItem.AssetItemTodLimitOut.Value.IsNull
                                                                && _AssetItem.OperationAskedFrom.Value == CIPRemoteConstants.OperationAskedFrom.REQUESTFROMRECORDER)
                                                        {
                                                            if (!_SourceItem.AssetItemIDNotOnDisk.Contains(_AssetItem.ID.Value))
                                                            {
                                                                _SourceItem.AssetItemIDNotOnDisk.Add(_AssetItem.ID.Value);
                                                                if (s_Instances[iLoop].p != null)
                                                                {
                                                                    s_Instances[iLoop].doBeginInvoke(s_Instances[iLoop].p, new object[] { _SourceItem, _AssetItem });
                                                                }                                                                 
                                                            }                                                            
                                                        }
                                                        else if (_SourceItem.AssetItemIDNotOnDisk.Count > 0 && _SourceItem.AssetItemIDNotOnDisk.Contains(_AssetItem.ID.Value))
                                                        {
                                                            _SourceItem.AssetItemIDNotOnDisk.Remove(_AssetItem.ID.Value);
                                                            if (_SourceItem.AssetItemIDNotOnDisk.Count == 0)
                                                            {
                                                                _SourceItem.StreamStatus.Value = CIPRemoteConstants.XFileBackupStatus.XFILEBACKUPSTATUS_VALID;
                                                            }
                                                            if (s_Instances[iLoop].r != null)
                                                            {
                                                                s_Instances[iLoop].doBeginInvoke(s_Instances[iLoop].r, new object[] { _SourceItem, _Asset });
                                                            }
                                                            if (_SourceItem.AssetItemIDNotOnDisk.Count == 0)
                                                            {
                                                                _SourceItem.StreamStatus.Value = CIPRemoteConstants.XFileBackupStatus.XFILEBACKUPSTATUS_VALID;
                                                            }
                                                        }
                                                        // This is tested separately from the chain above, so
                                                        // it runs whichever branch ran there. The in-error
                                                        // item is tracked by AssetItemIDGrowingInError, but
                                                        // it shares AssetIDGrowing, the name and the group
                                                        // GUID with the normal growing state, and these are
                                                        // cleared here as well.
                                                        if (_SourceItem.AssetItemIDGrowingInError.Value != 0 && _AssetItem.ID.Value == _SourceItem.AssetItemIDGrowingInError.Value)
                                                        {
                                                            #region Finished growing and is in error
                                                            _SourceItem.AssetItemIDGrowingInError.Value = 0;
                                                            _SourceItem.AssetIDGrowing.Value = 0;
                                                            _SourceItem.GrowingAssetName.Value = "";
                                                            _SourceItem.GrowingAssetGroupGuid.Value = "";
                                                            if (s_Instances[iLoop].r != null)
                                                            {
                                                                s_Instances[iLoop].doBeginInvoke(s_Instances[iLoop].r, new object[] { _SourceItem, _Asset });
                                                            }
                                                            #endregion
                                                        }
                                                        else if (_AssetItem.Status.Value == CIPRemoteConstants.SQLStatus.ITEM_DAMAGED && _AssetItem.DiffStatus.Value != (byte)CIPRemoteConstants.DifferenceStatus.DIFFERENCE_PROXY_AS_TO_BE_CREATED && _AssetItem.AssetItemTodLimitOut.IsNull)
                                                        {
                                                            _SourceItem.AssetItemIDGrowingInError.Value = _AssetItem.ID.Value;
                                                            _SourceItem.AssetIDGrowing.Value = _Asset.ID.Value;
                                                            _SourceItem.GrowingAssetName.Value = _Asset.Name.Value;
                                                            if (_AssetItem.GroupGuid.Value != "")
                                                            {
                                                                _SourceItem.GrowingAssetGroupGuid.Value = _AssetItem.GroupGuid.Value;
                                                            }
                                                            if (s_Instances[iLoop].o != null)
                                                            {
                                                                s_Instances[iLoop].doBeginInvoke(s_Instances[iLoop].o, new object[] { _SourceItem, _Asset });
                                                            }
                                                        }

                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    else if (_CEventData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.TorvoLinCommand.CMD_SOURCEITEMWARNING_V1))
                    {
                        // The arguments are the source ID, the source item ID and the warning,
                        // which is boxed as short and must be unboxed as exactly that type.
                        int iSourceID = (int)((object[])((object[])_CEventData.objParameters)[1])[0];
                        int iSourceItemID = (int)((object[])((object[])_CEventData.objParameters)[1])[1];
                        CIPRemoteConstants.SourceItemWarning eWarningStatus = (CIPRemoteConstants.SourceItemWarning)(short)((object[])((object[])_CEventData.objParameters)[1])[2];
                        for (int iLoop = 0; iLoop < s_Instances.Count; iLoop++)
                        {
                            if (s_Instances[iLoop].IsLinkedToSource && iSourceID == s_Instances[iLoop].m_CurrentSource.ID)
                            {
                                foreach (SourceCtrlSourceItem _SourceItem in s_Instances[iLoop].m_CurrentSourceItems)
                                {
                                    // Only a change in warning is stored and notified; a repeated
                                    // identical warning triggers nothing. The break stops the
                                    // search at the first item with that ID.
                                    if (iSourceItemID == _SourceItem.ID.Value && _SourceItem.Warning.Value != eWarningStatus)
                                    {
                                        _SourceItem.Warning.Value = eWarningStatus;
                                        if (s_Instances[iLoop].s != null)
                                        {
                                            s_Instances[iLoop].doBeginInvoke(s_Instances[iLoop].s, new object[] { _SourceItem });
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (_CEventData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.TorvoLinCommand.CMD_JOBPROGRESS_V1))
                    {
                        // Argument 0 is a list of progress entries. Each entry names a recorder
                        // source item and carries a status.
                        IpdDataObject.TargetJobProgressInfos TargetList = (IpdDataObject.TargetJobProgressInfos)((object[])((object[])_CEventData.objParameters)[1])[0];
                        for (int iLoop = 0; iLoop < s_Instances.Count; iLoop++)
                        {
                            if (s_Instances[iLoop].IsLinkedToSource)
                            {
                                for (int iJobLoop = 0; iJobLoop < TargetList.TargetJobProgressInfoList.Count; iJobLoop++)
                                {
                                    for (int iSourceItemLoop = 0; iSourceItemLoop < s_Instances[iLoop].m_CurrentSourceItems.Count; iSourceItemLoop++)
                                    {
                                        // For an entry whose source item belongs to the instance,
                                        // the status goes to the XFile storage item with the same
                                        // storage serial number and the same Num. For example, an
                                        // entry for a media item with serial 5 and Num 2 updates
                                        // the XFile item with serial 5 and Num 2.
                                        if (TargetList.TargetJobProgressInfoList[iJobLoop].RecorderSourceItemID == s_Instances[iLoop].m_CurrentSourceItems[iSourceItemLoop].ID.Value)
                                        {
                                            foreach (SourceCtrlSourceItem _SCSourceItem in s_Instances[iLoop].m_CurrentSourceItems)
                                            {
                                                if (_SCSourceItem.Type.Value == CIPRemoteConstants.SourceItemType.SOURCEITEMTYPE_XFILESTORAGE &&
                                                                         _SCSourceItem.LsmSerialNum.Value == s_Instances[iLoop].m_CurrentSourceItems[iSourceItemLoop].LsmSerialNum.Value &&
                                                     _SCSourceItem.Num.Value == s_Instances[iLoop].m_CurrentSourceItems[iSourceItemLoop].Num.Value)
                                                {                                                    
                                                    // An unchanged status ends the search without a
                                                    // notification. Either way, only the first matching
                                                    // XFile item is considered.
                                                    if (_SCSourceItem.StreamStatus.Value == TargetList.TargetJobProgressInfoList[iJobLoop].Status)
                                                    {
                                                        break;
                                                    }
                                                    // The entry's Status is cast to XFileBackupStatus,
                                                    // so its numeric values must line up with that enum.
                                                    _SCSourceItem.StreamStatus.Value = (CIPRemoteConstants.XFileBackupStatus)TargetList.TargetJobProgressInfoList[iJobLoop].Status;

                                                    if (s_Instances[iLoop].s != null)
                                                    {
                                                        s_Instances[iLoop].doBeginInvoke(s_Instances[iLoop].s, new object[] { _SCSourceItem });
                                                    }
                                                    break;
                                                }
                                            }                                            
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (_CEventData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.TorvoLinCommand.CMD_ALLCOMPLETEERROR_V1))
                    {
                        #region - Variables -
                        // Arguments 0 and 3 are the asset item ID and the asset ID; arguments 1
                        // and 2 are not read.
                        int iAssetItemID = (int)((object[])((object[])_CEventData.objParameters)[1])[0];
                        int iAssetID = (int)((object[])((object[])_CEventData.objParameters)[1])[3];
                        #endregion

                        // This branch does not test IsLinkedToSource. Each
                        // instance stops at its first matching source item.
                        lock (s_LockObj)
                        {
                        for (int iSourceLoop = 0; iSourceLoop < s_Instances.Count; iSourceLoop++)
                        {
                            foreach (SourceCtrlSourceItem _SourceItem in s_Instances[iSourceLoop].m_CurrentSourceItems)
                            {
                                // The > 0 test means an idle source item, whose growing ID is 0,
                                // never matches, even for an event with asset item ID 0.
                                if (_SourceItem.AssetItemIDGrowing.Value > 0 && _SourceItem.AssetItemIDGrowing.Value == iAssetItemID)
                                {                                    
                                    Asset _Asset = new Asset();
                                    _Asset.ID.Value = iAssetID;
                                    _Asset.LoadFromDB();

                                    // Only the two growing IDs are cleared here. GrowingAssetName
                                    // and GrowingAssetGroupGuid keep their values, unlike in the
                                    // asset-item branch.
                                    _SourceItem.AssetItemIDGrowing.Value = 0;
                                    _SourceItem.AssetIDGrowing.Value = 0;
                                    if (s_Instances[iSourceLoop].r != null)
                                    {
                                        s_Instances[iSourceLoop].doBeginInvoke(s_Instances[iSourceLoop].r, new object[] { _SourceItem, _Asset });
                                    }
                                    break;
                                }
                                else if (_SourceItem.AssetItemIDNotOnDisk.Count > 0 && _SourceItem.AssetItemIDNotOnDisk.Contains(iAssetItemID))
                                {                                    
                                    Asset _Asset = new Asset();
                                    _Asset.ID.Value = iAssetID;
                                    _Asset.LoadFromDB();
                                    _SourceItem.AssetItemIDNotOnDisk.Remove(iAssetItemID);
                                    if (_SourceItem.AssetItemIDNotOnDisk.Count == 0)
                                    {
                                        _SourceItem.StreamStatus.Value = CIPRemoteConstants.XFileBackupStatus.XFILEBACKUPSTATUS_VALID;
                                    }
                                    if (s_Instances[iSourceLoop].r != null)
                                    {
                                        s_Instances[iSourceLoop].doBeginInvoke(s_Instances[iSourceLoop].r, new object[] { _SourceItem, _Asset });
                                    }
                                    break;
                                }
                            }
                        }
                        }
                    }
                    else if (_CEventData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.TorvoLinCommand.CMD_SOURCE_UPDATED_V1)||
                        _CEventData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.TorvoLinCommand.CMD_SOURCEITEM_UPDATED_V1))
                    {
                        // Both commands carry the source ID at argument 0 and the source item ID
                        // at argument 1.
                        int iSourceID = (int)((object[])((object[])_CEventData.objParameters)[1])[0];
                        int iSourceItemID = (int)((object[])((object[])_CEventData.objParameters)[1])[1];
                        
                        lock (s_LockObj)
                        {
                            for (int iLoop = 0; iLoop < s_Instances.Count; iLoop++)
                            {
                                if (s_Instances[iLoop].IsLinkedToSource && iSourceID == s_Instances[iLoop].m_CurrentSource.ID.Value)
                                {
                                    for (int iSourceItemLoop = 0; iSourceItemLoop < s_Instances[iLoop].CurrentSourceItems.Count; iSourceItemLoop++)
                                    {
                                        if (s_Instances[iLoop].CurrentSourceItems[iSourceItemLoop].ID.Value == iSourceItemID)
                                        {
                                            break;
                                        }
                                    }
                                    // The search for the notified item comes after the reload, so
                                    // it sees the item list as LoadSourceInfo leaves it.
                                    s_Instances[iLoop].LoadSourceInfo(s_Instances[iLoop].m_CurrentSource.ID.Value);

                                    foreach (SourceCtrlSourceItem _SourceItem in s_Instances[iLoop].m_CurrentSourceItems)
                                    {
                                        // Only an XFile storage item with the notified ID causes u
                                        // to be queued. Updates to other item types only reload
                                        // the source.
                                        if (iSourceItemID == _SourceItem.ID.Value && _SourceItem.Type.Value == CIPRemoteConstants.SourceItemType.SOURCEITEMTYPE_XFILESTORAGE)
                                        {
                                            if (s_Instances[iLoop].u != null)
                                            {
                                                s_Instances[iLoop].doBeginInvoke(s_Instances[iLoop].u, new object[] { _SourceItem });
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }                        
                    }
                    else if (_CEventData.intCommande == Convert.ToInt32(RenlaNix.CIPRemoteConstants.TorvoLinCommand.CMD_SOURCEITEMONLINESTATUSWARNING_V1))
                    {
                        int iSourceID = (int)((object[])((object[])_CEventData.objParameters)[1])[0];
                        int iSourceItemID = (int)((object[])((object[])_CEventData.objParameters)[1])[1];
                        // The online status is boxed as byte and the warning as short. Each must
                        // be unboxed as that exact type before the enum conversion.
                        CIPRemoteConstants.OnlineStatus eOnlineStatus = (CIPRemoteConstants.OnlineStatus)(byte)((object[])((object[])_CEventData.objParameters)[1])[2];
                        CIPRemoteConstants.SourceItemWarning eWarning = (CIPRemoteConstants.SourceItemWarning)(short)((object[])((object[])_CEventData.objParameters)[1])[3];
                        // IsFind is declared outside the instance loop and is reset for each
                        // linked instance, so each one decides on its own whether to reload.
                        bool IsFind = false;
                        lock (s_LockObj)
                        {
                            for (int iLoop = 0; iLoop < s_Instances.Count; iLoop++)
                            {
                                if (s_Instances[iLoop].IsLinkedToSource && iSourceID == s_Instances[iLoop].m_CurrentSource.ID)
                                {
                                    IsFind = false;
                                    foreach (SourceCtrlSourceItem _SourceItem in s_Instances[iLoop].m_CurrentSourceItems)
                                    {
                                        if (iSourceItemID == _SourceItem.ID.Value)
                                        {
                                            IsFind = true;
                                            if (_SourceItem.Type.Value == CIPRemoteConstants.SourceItemType.SOURCEITEMTYPE_XFILESTORAGE)
                                            {
                                                // An XFile item whose online status and warning are
                                                // both unchanged produces no notification.
                                                if (_SourceItem.Online.Value != eOnlineStatus || _SourceItem.Warning.Value != eWarning)
                                                {
                                                    _SourceItem.Online.Value = eOnlineStatus;
                                                    _SourceItem.Warning.Value = eWarning;

                                                    if (s_Instances[iLoop].s != null)
                                                    {
                                                        s_Instances[iLoop].doBeginInvoke(s_Instances[iLoop].s, new object[] { _SourceItem });
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // When no current item has the ID, the source is reloaded, and
                                    // s is queued if the reloaded list now holds an XFile item
                                    // with that ID. A found item of another type is neither
                                    // updated nor reloaded.
                                    if (!IsFind)
                                    {
                                        s_Instances[iLoop].LoadSourceInfo(s_Instances[iLoop].m_CurrentSource.ID.Value);
                                        foreach (SourceCtrlSourceItem _SourceItem in s_Instances[iLoop].m_CurrentSourceItems)
                                        {
                                            if (iSourceItemID == _SourceItem.ID.Value && _SourceItem.Type.Value == CIPRemoteConstants.SourceItemType.SOURCEITEMTYPE_XFILESTORAGE)
                                            {
                                                if (s_Instances[iLoop].s != null)
                                                {
                                                    s_Instances[iLoop].doBeginInvoke(s_Instances[iLoop].s, new object[] { _SourceItem });
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }          
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged under the class log type and not rethrown.
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup failures are caught and logged separately so that they cannot escape the
                // finally block.
                try
                {
                    if (_CSqlReader != null)
                    {
                        _CSqlReader.Close();
                        _CSqlReader = null;
                    }
                    if (_CDatabase != null)
                    {
                        _CDatabase.Destroy();
                        _CDatabase = null;
                    }

                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        
        #region Methods
        /// <summary>
        /// Looks up the Num of the source item that recorded the given asset item. It returns true
        /// whenever a row is read, and _CamNum stays 0 when the row's Num is NULL, when no row is
        /// found, or when the query fails.
        /// </summary>
        public bool GetCamNumFromOneAssetItem(int _AssetItemID, out int _CamNum)
        {
            bool bRetVal = false;
            CIpRemoteDb.CIpRemoteDb _CDatabase = null;
            SqlDataReader _CSqlReader = null;
            string szQuery = "";
            _CamNum = 0;
            try
            {
                // Each subquery is scalar: the AssetItem row gives its MediaItemID, that MediaItem
                // gives its SourceItemID, and that SourceItem gives Num. The asset item ID is
                // passed to Select for @1.
                szQuery = "SELECT SourceItem.Num FROM SourceItem WHERE SourceItem.ID=(SELECT SourceItemID FROM MediaItem WHERE ID=(SELECT MediaItemID FROM AssetItem WHERE ID=@1))";

                _CDatabase = new CIpRemoteDb.CIpRemoteDb("GetCamNumFromOneAssetItem", m_LogType);
                // Any return code other than OK leaves bRetVal false and logs nothing here.
                if (_CDatabase.Select(ref _CSqlReader, szQuery, _AssetItemID) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (_CSqlReader.Read())
                    {
                        bRetVal = true;
                        if (!_CSqlReader.IsDBNull(0))
                        {
                            // GetByte requires a tinyint column; the byte is widened to int for
                            // _CamNum.
                            _CamNum = (int)_CSqlReader.GetByte(0);
                        }
                    }
                    else
                    {
                        // An empty result is logged as an error, and the method returns false with
                        // _CamNum at 0.
                        CLog.Log.AddError(CSourceControler.m_LogType, "Failed to find source AssetItem From AssetItemID  : " + _AssetItemID);
                    }

                    // The reader is closed and set to null here, so the finally block finds
                    // nothing left to close on this path.
                    _CSqlReader.Close();
                    _CSqlReader = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CSourceControler.m_LogType, ex);
            }
            finally
            {
                try
                {
                    // This covers the path where an exception is thrown after Select opened the
                    // reader but before it was closed above.
                    if (_CSqlReader != null)
                    {
                        _CSqlReader.Close();
                        _CSqlReader = null;
                    }
                    if (_CDatabase != null)
                    {
                        // Destroy runs on every path once the database object has been created,
                        // including after a failed Select.
                        _CDatabase.Destroy();
                        _CDatabase = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(CSourceControler.m_LogType, ex);
                }
            }
            return bRetVal;
        }       
        #endregion       
    }
}
