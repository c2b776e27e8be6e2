/*
 * Handles incoming notifications about asset (clip) operations and directory posts. Each one is
 * matched to a pending operation in m_OperationClipLsmList, the shared list guarded by
 * s_LockOperationLists. Each event's objParameters is an object[] whose slot 0 is the CMsgInfo
 * header (machine ID, optional timestamp, ticket value) and whose slot 1 is a payload array that
 * depends on the command. A matched operation either goes on to TreatOperationSucceed, or is
 * reported through error events and callbacks and then taken out of the list. Operations are also
 * removed in bulk when a serial number stops being managed or when the application on a machine is
 * no longer available; exceptions inside the handlers' try blocks are logged, not rethrown.
 */
using System;
using System.Collections.Generic;

using RenlaNix;
using LorviDor;
using IpdDataObject;
using IpdConnection;
using CLog = Log.CLog;
using ErrorManager;
using MonitoringManager;




namespace IPClipManager
{
#region ============================ DECLARATION/CONSTRUCTION ============================

	public partial class CIPClipManager : IMonitorable
	{
        #region ============================ EVENT METHODE ============================
        /// <summary>
        /// Dispatches one asset notification on eventData.intCommande. Commands in the large list
        /// share one path: decode the payload, set _isAnSuccess, then, if the decoded operation
        /// number is valid, find and handle the pending operation under both locks. Only the delete
        /// notification goes through the separate else branch. A payload whose shape does not match
        /// its command makes a cast throw, which lands in the catch, so the lines after the failing
        /// cast do not run.
        /// </summary>
        private void Treatment_IpClientAssetItemNotify(CAVSPEvent _AVSPEvent)
		{
            // _iPLsmSerialNum and _IpClipID keep these defaults unless a branch decodes them, and
            // are passed on as they are to TreatOperationSucceed.
            LsmSerialNum _iPLsmSerialNum = new LsmSerialNum();
            IpNumOpDB _NumOpDB = new IpNumOpDB();
            int _IpClipID = 0;

            ushort _ResultCode = 0;
            bool _isAnSuccess = false;

            uint _MachineID;
            // Operation object found through the API-side lookup; it stays null when a branch does
            // no lookup or nothing matches, and the refused path checks for null before raising
            // its per-item callbacks.
            CIPClipManager objcoperationclip = null;
            CEventData eventData = _AVSPEvent.EventData;
            try
            {


                    // Commands in this list take the decode-then-resolve path; any other command
                    // only reaches the delete-notification test in the else branch and is
                    // otherwise ignored.
                    if ( (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_CREATE_NOTIFY_V1))
                        || (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_CREATE_NOTIFY_V2))
                        || (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_COPY_NOTIFY_V1))
                        || (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_COPY_NOTIFY_V2))
                        || (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_UPDATE_NOTIFY_V1))
                        || (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_UPDATE_NOTIFY_V2))

                        || (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_MOVE_NOTIFY_V1))
                        || (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_MOVE_NOTIFY_V2))
                        || (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_CREATE_USING_SOURCE_ERROR_NOTIFY))
                        || (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_MOVING_NOTIFY))
                        || (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_MOVING_ERROR_NOTIFY))
                      || (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_CREATE_USING_SOURCE_NOTIFY))
                      || (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_STOP_MANAGING_LSM_V1))
                    )
                    {
                        // Slot 0 of objParameters is read as the CMsgInfo header; its machine ID
                        // is handed to TreatOperationSucceed on the success path.
                        _MachineID = ((CAVSP.CMsgInfo)((object[])eventData.objParameters)[0]).MachineID;
                        uint _Timestamp = 0;
                        // The timestamp is taken only when the header says one is present;
                        // otherwise it stays 0.
                        if (((CAVSP.CMsgInfo)((object[])eventData.objParameters)[0]).HasTimeStamp == true)
                        {
                            _Timestamp = ((CAVSP.CMsgInfo)((object[])eventData.objParameters)[0]).TimeStamp;
                        }
                        uint _Ticket = ((CAVSP.CMsgInfo)((object[])eventData.objParameters)[0]).Ticket;

                        // Branches that decode no operation number, such as moving and
                        // stop-managing, leave this fresh instance in place, and it is what the
                        // IsValidNumOp check below then tests.
                        _NumOpDB = new IpdDataObject.IpNumOpDB();
                        // V1 notifications: payload slot 0 is the int clip ID and slot 1 the
                        // IpNumOpDB, and they count as success. Create, copy and update each raise
                        // their own API callback on the operation found by that number; move V1
                        // raises none here.
                        if ((eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_CREATE_NOTIFY_V1))
                        || (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_UPDATE_NOTIFY_V1))
                        || (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_MOVE_NOTIFY_V1))
                        || (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_COPY_NOTIFY_V1)))
                        {
                            _IpClipID = (int)((object[])((object[])eventData.objParameters)[1])[0];
                            _NumOpDB = (IpNumOpDB)((object[])((object[])eventData.objParameters)[1])[1];

                            CLog.Log.AddLog(m_LogType, "Receive - CLIP NOTIFY - " + GetCommandString(eventData) + " - with OP " + _NumOpDB);
                            _isAnSuccess = true;

                            // The object found here is also passed to TreatOperationSucceed below
                            // as the API event sender.
                            objcoperationclip = GetOperationClipLsmListElemOnNumOpDBAPI(_NumOpDB);
                            if (objcoperationclip != null)
                            {
                                if (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_CREATE_NOTIFY_V1))
                                {
                                    if (objcoperationclip.m_EventClipCreatedAPI != null)
                                    {
                                        // The callback data is { 0, clipID }: slot 0 is where the
                                        // error callbacks put the result code, so a success passes
                                        // 0 there.
                                        objcoperationclip.m_EventClipCreatedAPI(this, new RenlaNix.CEventData(0, new object[] { 0, _IpClipID }));
                                    }
                                }
                                else if (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_COPY_NOTIFY_V1))
                                {
                                    if (objcoperationclip.m_EventClipDeletedAPI != null)
                                    {
                                        objcoperationclip.m_EventClipDeletedAPI(this, new RenlaNix.CEventData(0, new object[] { 0, _IpClipID }));
                                    }
                                }
                                else if (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_UPDATE_NOTIFY_V1))
                                {
                                    if (objcoperationclip.m_EventClipUpdatedAPI != null)
                                    {
                                        objcoperationclip.m_EventClipUpdatedAPI(this, new RenlaNix.CEventData(0, new object[] { 0, _IpClipID }));
                                    }
                                }
                            }
                        }
                        else if (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_MOVING_NOTIFY))
                            {
                                int resultCode = (int)((object[])((object[])eventData.objParameters)[1])[0];

                                string _NumOpSrtg = CConvert.JoinSplitter<int>.Join(
                                (int[])((object[])((object[])eventData.objParameters)[1])[1], ",");

                                CLog.Log.AddLog(m_LogType, "Receive - Asset NOTIFY - " + GetCommandString(eventData) + " - with OP " + _NumOpSrtg);
                                _isAnSuccess = true;
                                objcoperationclip = GetOperationClipLsmListElemOnNumOpDBAPI(_NumOpDB);
                            }
                            else if (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_CREATE_USING_SOURCE_NOTIFY))
                            {
                                _iPLsmSerialNum = (LsmSerialNum)((object[])((object[])eventData.objParameters)[1])[0];
                                _NumOpDB = (IpNumOpDB)((object[])((object[])eventData.objParameters)[1])[1];

                                CLog.Log.AddLog(m_LogType, "Receive - CLIP NOTIFY - " + GetCommandString(eventData) + " - with OP " + _NumOpDB);
                                _isAnSuccess = true;
                                objcoperationclip = GetOperationClipLsmListElemOnNumOpDBAPI(_NumOpDB);
                            }
							
							
                            else if ((eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_MOVING_ERROR_NOTIFY))
                                || (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_CREATE_USING_SOURCE_ERROR_NOTIFY)))
                            {
                                _NumOpDB = (IpNumOpDB)((object[])((object[])eventData.objParameters)[1])[0];
                                _ResultCode = (ushort)((object[])((object[])eventData.objParameters)[1])[1];

                                CLog.Log.AddLog(m_LogType, "Receive - CLIP NOTIFY - " + GetCommandString(eventData) + " - with RC 0x" + _ResultCode.ToString("X"));
                                _isAnSuccess = false;
                            }
                            else if ((eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_CREATE_NOTIFY_V2))
                            || (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_MOVE_NOTIFY_V2))
                            || (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_UPDATE_NOTIFY_V2))
                            || (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_COPY_NOTIFY_V2)))
                            {
                                _NumOpDB = (IpNumOpDB)((object[])((object[])eventData.objParameters)[1])[0];
                                _ResultCode = (ushort)((object[])((object[])eventData.objParameters)[1])[1];
                                _IpClipID = (int)((object[])((object[])eventData.objParameters)[1])[2];

                                CLog.Log.AddLog(m_LogType, "Receive - CLIP NOTIFY - " + GetCommandString(eventData) + " - with RC 0x" + _ResultCode.ToString("X"));
                                _isAnSuccess = false;

                                objcoperationclip = GetOperationClipLsmListElemOnNumOpDBAPI(_NumOpDB);
                                if (objcoperationclip != null)
                                {
                                    if (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_CREATE_NOTIFY_V2))
                                    {
                                        if (objcoperationclip.m_EventClipCreatedErrorAPI != null)
                                        {
                                            objcoperationclip.m_EventClipCreatedErrorAPI(this, new RenlaNix.CEventData(0, new object[] { _ResultCode, _IpClipID }));
                                        }
                                    }
                                    else if (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_COPY_NOTIFY_V2))
                                    {
                                        if (objcoperationclip.m_EventCLipDeletedErrorAPI != null)
                                        {
                                            objcoperationclip.m_EventCLipDeletedErrorAPI(this, new RenlaNix.CEventData(0, new object[] { _ResultCode, _IpClipID }));
                                        }
                                    }
                                    else if (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_UPDATE_NOTIFY_V2))
                                    {
                                        if (objcoperationclip.m_EventClipUpdatedErrorAPI != null)
                                        {
                                            objcoperationclip.m_EventClipUpdatedErrorAPI(this, new RenlaNix.CEventData(0, new object[] { _ResultCode, _IpClipID }));
                                        }
                                    }
                                }
                            }
                            else if (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_STOP_MANAGING_LSM_V1))
                            {
                                LsmSerialNum _LsmSN = (LsmSerialNum)((object[])((object[])eventData.objParameters)[1])[0];

                                // The list lock is held for the whole scan, so no other thread
                                // that takes this lock can change the list between the index
                                // checks and RemoveAt.
                                lock (s_LockOperationLists)
                                {
                                    for (int i = 0; i < m_OperationClipLsmList.Count; ++i)
                                    {
                                        // A match on any one of the three serial numbers is enough
                                        // to drop the operation.
                                        if ((((COperationClipLsm)m_OperationClipLsmList[i]).SourceIDLsm.LsmSerialNum.Value == _LsmSN.SerialNum.Value)
                                        || (((COperationClipLsm)m_OperationClipLsmList[i]).IDLsmOp.LsmSerialNum.Value == _LsmSN.SerialNum.Value)
                                        || (((COperationClipLsm)m_OperationClipLsmList[i]).clipToCreate.LsmSerialNum.Value == _LsmSN.SerialNum.Value))
                                        {
                                            CLog.Log.AddError(m_LogType, "CIPClipManager - CMD_STOP_MANAGING_LSM_V1 - Lsm " + _LsmSN.ToString() + " no more managed : " + (((COperationClipLsm)m_OperationClipLsmList[i]).TypeOp)
                                                + " IDLsm : " + (((COperationClipLsm)m_OperationClipLsmList[i]).IDLsmOp)
                                                + " NumOpClipIP : " + (((COperationClipLsm)m_OperationClipLsmList[i]).NumOpDB)
                                            );
                                            // (probleme de déconnection ou ANSU car fonction essentielle)
                                            this.AddXTErrorMsg(CIPClipManager.ErrorCircumstance.UnknownExecution, (COperationClipLsm)m_OperationClipLsmList[i], ErrorManager.CErrorManager.ErrorManager.GetMessage("IPCLIPMANAGER_ERROR_LSMNOTMANAGEDBYSYNCHRO"));
                                            // RemoveAt shifts later items down by one, so --i
                                            // makes the loop look at index i again; without it the
                                            // element after a removed one would be skipped. E.g.
                                            // with matches at 2 and 3, removing 2 moves the old 3
                                            // to index 2, which is then checked.
                                            m_OperationClipLsmList.RemoveAt(i);
                                            --i;
                                        }
                                    }
                                }
                                _isAnSuccess = false;
                            }


                            else
                            {
                                _isAnSuccess = false;
                            }
                        // Only a valid operation number leads to the per-operation handling.
                        // s_AssetItemsQueryByGroup is locked before s_LockOperationLists; any
                        // other code that takes both must take them in the same order, or two
                        // threads could deadlock.
                        if (_NumOpDB.IsValidNumOp())
                        {
                            lock (s_AssetItemsQueryByGroup)
                            {
                                lock (s_LockOperationLists)
                                {
                                    // Index into m_OperationClipLsmList, negative when no pending
                                    // operation has this number. The index stays valid only while
                                    // the lock is held, which is why every read through it and the
                                    // final RemoveAt happen inside the lock.
                                    int operationClipLsmID = GetOperationClipLsmListElemOnNumOpDB(_NumOpDB);
                                    if (operationClipLsmID >= 0)
                                    {
                                        if (_isAnSuccess)
                                        {
                                            CLog.Log.AddLog(m_LogType, "CIPClipManager::Event_IpClientClipNotify - Op Clip Done by SynchroDB Op Type : " + (((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).TypeOp) +
                                                " IDLsm : " + (((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).IDLsmOp) +
                                                " NumOpClipIP : " + (((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).NumOpDB) +
                                                " IPClipID : " + _IpClipID +
                                                "");
                                            // Success uses the seven-argument overload, which adds
                                            // -1 as group ID and passes the operation's published
                                            // groups and the API operation object on to the full
                                            // overload. This branch does not remove the operation
                                            // from the list.
                                            TreatOperationSucceed(_MachineID, operationClipLsmID, _NumOpDB, _iPLsmSerialNum, _IpClipID, ((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).GroupsPublished, objcoperationclip);
                                        }
                                        else
                                        {
                                            // Refused path: the code is logged padded to four hex
                                            // digits ({0:X4}, so 255 becomes 00FF). Events are
                                            // then raised by TypeOp, and the operation is removed
                                            // at the end whatever its TypeOp, including values
                                            // that have no branch of their own.
                                            CLog.Log.AddLog(m_LogType, "CIPClipManager::Event_IpClientClipNotify - Op Clip Refused by SynchroDB Op Type : " + (((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).TypeOp) +
                                                " IDLsm : " + (((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).IDLsmOp) +
                                                " NumOpClipIP : " + (((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).NumOpDB) +
                                                " SynchroDB RC : 0x" + string.Format("{0:X4} ", _ResultCode) +
                                                "");
                                            // Result code 2613 is kept out of AddSynchroErrorMsg
                                            // only; the per-type events below are still raised for
                                            // it.
                                            if (_ResultCode != 2613)
                                            {
                                                AddSynchroErrorMsg((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID], _ResultCode);
                                            }
                                            // (Error in SynchroDB refused clip operation)
                                            if (((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).TypeOp == 1)
                                            {
                                                //call back create only for jobExportToAppAPI
                                                if (((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).MakeForCopy)
                                                {

                                                    if (m_EventClipCopiedError != null)
                                                    {
                                                        m_EventClipCopiedError(this, new RenlaNix.CEventData(0, new object[] { _ResultCode, ((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).NumRequestOperation }));
                                                    }
                                                }
                                                else
                                                {
                                                    //if this file is belong allready to the AssetItemsQueryByGroup then contact again the application
                                                    int idDirV2ByDirPath = -1;
                                                    // Removes the source item from every group that
                                                    // contains it, but idDirV2ByDirPath ends as the last
                                                    // such index, so only that group is then removed
                                                    // from s_AssetItemsQueryByGroup. E.g. if groups 0
                                                    // and 2 hold it, both lose the item, group 2 is
                                                    // dropped and group 0 stays.
                                                    for (int j = 0; j < s_AssetItemsQueryByGroup.Count; ++j)
                                                    {

                                                        if (s_AssetItemsQueryByGroup[j].Contains(((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).SourceAssetItem))
                                                        {
                                                            idDirV2ByDirPath = j;

                                                            s_AssetItemsQueryByGroup[j].Remove(((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).SourceAssetItem);
                                                        }
                                                    }
                                                    if (idDirV2ByDirPath > -1)
                                                    {
                                                        s_AssetItemsQueryByGroup.RemoveAt(idDirV2ByDirPath);
                                                    }
                                                    if (m_EventClipMakedError != null)
                                                    {
                                                        m_EventClipMakedError(this, new RenlaNix.CEventData(0, new object[] { _ResultCode, ((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).NumRequestOperation }));
                                                    }
                                                }
                                            }
                                            else if (((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).TypeOp == 2)
                                            {
                                                if (((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).UpdateForMove)
                                                {

                                                    if (m_EventClipMovedError != null)
                                                    {
                                                        m_EventClipMovedError(this, new RenlaNix.CEventData(0, new object[] { _ResultCode, ((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).NumRequestOperation }));
                                                    }
                                                }
                                                else
                                                {
                                                    //if this file is belong allready to the AssetItemsQueryByGroup then contact again the application
                                                    int idDirV2ByDirPath = -1;
                                                    // Only the index of the last group holding the
                                                    // source item is recorded here; no group is changed
                                                    // until after the per-item callbacks.
                                                    for (int j = 0; j < s_AssetItemsQueryByGroup.Count; ++j)
                                                    {

                                                        if (s_AssetItemsQueryByGroup[j].Contains(((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).SourceAssetItem))
                                                        {
                                                            idDirV2ByDirPath = j;
                                                        }
                                                    }
                                                    if (idDirV2ByDirPath > -1)
                                                    {
                                                        // Before the group is dropped, each item still in it
                                                        // gets an updated-error API callback with the result
                                                        // code and that item's ID, but only when an API
                                                        // operation object was found. The group then loses
                                                        // the source item and is removed, and
                                                        // m_EventClipUpdatedError gets the code, request
                                                        // number and _IpClipID.
                                                        if (objcoperationclip != null)
                                                        {
                                                            for (int j = 0; j < s_AssetItemsQueryByGroup[idDirV2ByDirPath].Count; ++j)
                                                            {
                                                                if (objcoperationclip.m_EventClipUpdatedErrorAPI != null)
                                                                {
                                                                    objcoperationclip.m_EventClipUpdatedErrorAPI(this, new RenlaNix.CEventData(0, new object[] { _ResultCode, (((IpdDataObject.AssetItem)s_AssetItemsQueryByGroup[idDirV2ByDirPath][j]).ID.Value) }));
                                                                }
                                                            }
                                                        }
                                                        s_AssetItemsQueryByGroup[idDirV2ByDirPath].Remove(((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).SourceAssetItem);
                                                        s_AssetItemsQueryByGroup.RemoveAt(idDirV2ByDirPath);
                                                    }
                                                    if (m_EventClipUpdatedError != null)
                                                    {
                                                        m_EventClipUpdatedError(this, new RenlaNix.CEventData(0, new object[] { _ResultCode, ((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).NumRequestOperation, _IpClipID }));
                                                    }
                                                }
                                            }
                                            else if (((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).TypeOp == 3)
                                            {
                                                // TypeOp 3 marks the target history job as failed
                                                // before raising the moved-error event.
                                                SetTargetHistoryJobToError((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]);
                                                if (m_EventClipMovedError != null)
                                                {
                                                    m_EventClipMovedError(this, new RenlaNix.CEventData(0, new object[] { _ResultCode, ((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).NumRequestOperation }));
                                                }
                                            }
                                            else if (((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).TypeOp == 5)
                                            {
                                                // TypeOp 5 cleans the query groups the same way as
                                                // TypeOp 1 without copy, then raises
                                                // m_EventClipDeletedError.
                                                int idDirV2ByDirPath = -1;
                                                for (int j = 0; j < s_AssetItemsQueryByGroup.Count; ++j)
                                                {

                                                    if (s_AssetItemsQueryByGroup[j].Contains(((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).SourceAssetItem))
                                                    {
                                                        idDirV2ByDirPath = j;

                                                        s_AssetItemsQueryByGroup[j].Remove(((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).SourceAssetItem);
                                                    }
                                                }
                                                if (idDirV2ByDirPath > -1)
                                                {
                                                    s_AssetItemsQueryByGroup.RemoveAt(idDirV2ByDirPath);
                                                }
                                                if (m_EventClipDeletedError != null)
                                                {
                                                    m_EventClipDeletedError(this, new RenlaNix.CEventData(0, new object[] { _ResultCode, ((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).NumRequestOperation }));
                                                }
                                            }
                                            else if (((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).TypeOp == 6)
                                            {
                                                // TypeOp 6 only raises the all-deleted error event
                                                // and leaves the query groups alone.
                                                if (m_EventClipAllDeletedError != null)
                                                {
                                                    m_EventClipAllDeletedError(this, new RenlaNix.CEventData(0, new object[] { _ResultCode, ((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).NumRequestOperation }));
                                                }
                                            }
                                            // The removal comes after all the events above because
                                            // they read this element's fields through
                                            // operationClipLsmID.
                                            m_OperationClipLsmList.RemoveAt(operationClipLsmID);
                                        }
                                    }

                                }
                            }
                        }
                    }
                    else
                    {
                        // Delete notification: payload slot 0 is the uint value sent with the
                        // request, used here to find the operation, and slot 1 lists the player
                        // channels on which the clip is still loaded.
                        if (eventData.intCommande == Convert.ToInt32(Enum_IpClientAssetItemNotify_COMMAND.CMD_ASSET_DELETE_NOTIFY))
                        {
                            _MachineID = ((CAVSP.CMsgInfo)((object[])eventData.objParameters)[0]).MachineID;
                            uint _Ticket = (uint)((object[])((object[])eventData.objParameters)[1])[0];

                            InfoLoadedChannels _LoadedChannels = (InfoLoadedChannels)((object[])((object[])eventData.objParameters)[1])[1];
                            lock (s_LockOperationLists)
                            {
                                // Looks the operation up by the value sent with the request, not
                                // by operation number.
                                int operationClipLsmID = GetOperationClipLsmListElemOnSendTicketNum(_Ticket);
                                // With no matching operation the method returns at once; the lock
                                // is released on the way out and no message is posted.
                                if (operationClipLsmID < 0) return;
                                // The user message starts from a resource text in which %1 is
                                // replaced by the operation's display key.
                                string info = JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_DELETE_FAILED_CLIP_LOADED_ON_PLAYERS").Replace("%1", ((COperationClipLsm)m_OperationClipLsmList[operationClipLsmID]).SourceDisplayLsmKey) + " ";
                                foreach (InfoLoadedChannel m in _LoadedChannels.InfoLoadedChannelList)
                                {
                                    // ChannelNum is read as a bit mask over six outputs: for each
                                    // set bit i (mask 1, 2, 4 ... 32) the text "XT
                                    // <ChannelId*10>_PGM<i+1>, " is appended. E.g. ChannelNum 5
                                    // with ChannelId 3 adds "XT 30_PGM1, XT 30_PGM3, ".
                                    for (int i = 0; i < 6; ++i)
                                    {
                                        if (((byte)m.ChannelNum & (byte)Math.Pow(2, i)) > 0)
                                        {
                                            info += "XT " + ((short)m.ChannelId * 10) + "_PGM" + (i + 1) + ", ";
                                        }
                                    }
                                }
                                // Cuts the last two characters, the ", " left after the last
                                // channel, and closes the text with ")".
                                info = info.Substring(0, info.Length - 2) + ")";

                                // The message is posted only when a matrix exists; the operation
                                // is removed from the list either way.
                                if (StaticMatrixFunction.matrix != null)
                                {
                                    StaticMatrixFunction.matrix.AddUserMessage(DateTime.Now, info, default(UserMessageType), -1);
                                }
                                m_OperationClipLsmList.RemoveAt(operationClipLsmID);
                            }
                        }
                }
                




            }
            catch (Exception e)
            {
                // Only logged. List changes made before the failing step stay in place, and
                // nothing is rolled back.
                CLog.Log.AddException(m_LogType, e);
            }
		}

        /// <summary>
        /// Handles a notification that could not be decoded. It reads the header only to log the
        /// ticket value and command number and leaves the operation list untouched, so the matching
        /// pending operation stays in it.
        /// </summary>
        private void Treatment_IpClientAssetItemNotifyError(CAVSPEvent _AVSPEvent)
        {
            uint _Ticket = 0;
            CEventData eventData = _AVSPEvent.EventData;
            try
            {
                bool _HasTimeStamp = ((CAVSP.CMsgInfo)((object[])eventData.objParameters)[0]).HasTimeStamp;
                uint _Timestamp = ((CAVSP.CMsgInfo)((object[])eventData.objParameters)[0]).TimeStamp;
                _Ticket = ((CAVSP.CMsgInfo)((object[])eventData.objParameters)[0]).Ticket;
                CLog.Log.AddLog(m_LogType, "Receive - CLIP NOTIFY ERROR - with Ticket " + _Ticket);
                CLog.Log.AddError(m_LogType, "CIPClipManager - Event_IpClientClipNotifyError - Error decoding IpClientClipNotify - Cmd : " + eventData.intCommande);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        /// <summary>
        /// Removes every pending operation whose SynchroDBMachineID equals the machine ID in slot 0
        /// of the event, logging each one and reporting it as an XT error message. The cast of e to
        /// CEventData runs before the try, so an event of another type throws out of this handler
        /// instead of being logged.
        /// </summary>
        private void ApplicationNoMoreAvailable(object sender, EventArgs e)
        {
            CEventData eventData = (CEventData)e;
            try
            {
                uint _SynchroDBMachineID = (uint)((object[])eventData.objParameters)[0];

                lock (s_LockOperationLists)
                {
                    for (int i = 0; i < m_OperationClipLsmList.Count; ++i)
                    {
                        if (((COperationClipLsm)m_OperationClipLsmList[i]).SynchroDBMachineID == _SynchroDBMachineID)
                        {
                            CLog.Log.AddError(m_LogType, "CIPClipManager - ApplicationNoMoreAvailable - Lost connection with SynchroDB: Unknown Termination for Op Type : " + (((COperationClipLsm)m_OperationClipLsmList[i]).TypeOp)
                                + " IDLsm : " + (((COperationClipLsm)m_OperationClipLsmList[i]).IDLsmOp)
                                + " NumOpClipIP : " + (((COperationClipLsm)m_OperationClipLsmList[i]).NumOpDB)
                            );
                            // (probleme de déconnection ou ANSU car fonction essentielle)
                            this.AddXTErrorMsg(CIPClipManager.ErrorCircumstance.UnknownExecution, (COperationClipLsm)m_OperationClipLsmList[i], ErrorManager.CErrorManager.ErrorManager.GetMessage("IPCLIPMANAGER_ERROR_SYNCHRODBLOSTCONNECTION"));
                            // --i keeps the loop on the same index after RemoveAt shifts the list,
                            // as in the stop-managing branch.
                            m_OperationClipLsmList.RemoveAt(i);
                            --i;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

		#region ============================ METHODE ============================
        #region ============================ IMPOTANT FOR GLOBAL PROCESS ============================


        /// <summary>
        /// These overloads fill in defaults and all end in the eight-argument
        /// TreatOperationSucceed: -1 for the group ID, and null for the published groups and the
        /// API sender when they are not supplied. Here -1 and null bind to the overload taking
        /// _GroupID and _GroupPublished.
        /// </summary>
        private void TreatOperationSucceed(uint _idMachineSource, int _resultIndex, IpNumOpDB _numOpDB, LsmSerialNum _LsmSN, int _IPClipID)
        {
            TreatOperationSucceed(_idMachineSource, _resultIndex, _numOpDB, _LsmSN, _IPClipID, -1, null);
        }
        private void TreatOperationSucceed(uint _idMachineSource, int _resultIndex, IpNumOpDB _numOpDB, LsmSerialNum _LsmSN, int _IPClipID, int[] _GroupPublished, CIPClipManager _APIEventSender)
        {
            // Used by the success path above: group ID -1 with the given published groups and API
            // sender.
            TreatOperationSucceed(_idMachineSource, _resultIndex, _numOpDB, _LsmSN, _IPClipID, -1, _GroupPublished, _APIEventSender);
        }
        private void TreatOperationSucceed(uint _idMachineSource, int _resultIndex, IpNumOpDB _numOpDB, LsmSerialNum _LsmSN, int _IPClipID, int _GroupID)
        {
            // Here null binds to int[] _GroupPublished, so the call reaches the overload below,
            // which adds a null sender.
            TreatOperationSucceed(_idMachineSource, _resultIndex, _numOpDB, _LsmSN, _IPClipID, _GroupID, null);
        }

        private void TreatOperationSucceed(uint _idMachineSource, int _resultIndex, IpNumOpDB _numOpDB, LsmSerialNum _LsmSN, int _IPClipID, int _GroupID, int[] _GroupPublished)
        {
            TreatOperationSucceed(_idMachineSource, _resultIndex, _numOpDB, _LsmSN, _IPClipID, _GroupID, _GroupPublished, null);
        }
        #endregion
        #endregion

        /// <summary>
        /// Handles directory post results. Payload slot 1 holds the value sent with the post, and 0
        /// means there is nothing to match, so the list is not even locked. Only the first pending
        /// operation with that value and a positive source asset ID is handled.
        /// </summary>
        private void Treatment_IpClientDirectoryNotify(CAVSPEvent _AVSPEvent)
        {
            CEventData eventData = _AVSPEvent.EventData;
            try
            {
                if ((eventData.intCommande == Convert.ToInt32(Enum_IpClientDirectoryNotify_COMMAND.CMD_DIRECTORY_POST_NOTIFY_V1))
                    || (eventData.intCommande == Convert.ToInt32(Enum_IpClientDirectoryNotify_COMMAND.CMD_DIRECTORY_POST_ERROR_NOTIFY)))
                {
                    uint _Ticket = (uint)((object[])((object[])eventData.objParameters)[1])[1];
                    // The if governs the whole lock block that follows.
                    if (_Ticket > 0)
                    lock (s_LockOperationLists)
                    {
                        for (int i = 0; i < m_OperationClipLsmList.Count; i++)
                        {
                            if ((((COperationClipLsm)m_OperationClipLsmList[i]).ticketSendOpSynchroDB == _Ticket) && (((IpdDataObject.AssetItem)(((COperationClipLsm)m_OperationClipLsmList[i]).SourceAssetItem)).ID.Value > 0))
                            {
                                // On success, the deleted event carries the source asset ID, 0,
                                // its IDLSMEx (a new empty one when that is null), its name and
                                // the value GetVarIDByID returns for that ID.
                                if ((m_EventClipDeleted != null) && (eventData.intCommande == Convert.ToInt32(Enum_IpClientDirectoryNotify_COMMAND.CMD_DIRECTORY_POST_NOTIFY_V1)))
                                {
                                    IDLSMEx _SourceIdlsmex = ((IpdDataObject.AssetItem)(((COperationClipLsm)m_OperationClipLsmList[i]).SourceAssetItem)).GetIDLSMEx();
                                    string _SourceMetierNom = IpdDataObject.AssetItem.GetVarIDByID(((IpdDataObject.AssetItem)(((COperationClipLsm)m_OperationClipLsmList[i]).SourceAssetItem)).ID.Value);
                                    m_EventClipDeleted(this, new RenlaNix.CEventData(0, new object[] { ((IpdDataObject.AssetItem)(((COperationClipLsm)m_OperationClipLsmList[i]).SourceAssetItem)).ID.Value, 0, _SourceIdlsmex ?? new IDLSMEx(), ((IpdDataObject.AssetItem)(((COperationClipLsm)m_OperationClipLsmList[i]).SourceAssetItem)).Name.Value, _SourceMetierNom }));
                                }
                                else if (eventData.intCommande == Convert.ToInt32(Enum_IpClientDirectoryNotify_COMMAND.CMD_DIRECTORY_POST_ERROR_NOTIFY))
                                {
                                    // Error in SynchroDB
                                    m_Connection.pAVSP.NACKRespond.NACK(((CAVSP.CMsgInfo)((object[])eventData.objParameters)[0]).MachineID, Convert.ToByte(Enum_IpClientCommandPost.CMD_DIRECTORY_POST_V1), _Ticket, (ushort)JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_CANNOTDELETEFILE").KeyCode);
                                }
                                // On the error command, a NACK for the directory post command,
                                // with the same value and the cannot-delete error code, has
                                // already gone to the sending machine. The operation is removed in
                                // every case, including a success with no subscriber, and break
                                // stops at this first match.
                                m_OperationClipLsmList.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
        #endregion
    }
}
