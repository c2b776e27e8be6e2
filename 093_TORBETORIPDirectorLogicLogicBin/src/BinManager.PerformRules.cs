using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Logic.LogicIngest;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    /// <summary>
    /// Class for bin management
    /// </summary>
    //56E05B39022C
    internal partial class BinManager : MngtActionBase,
        ILogicPrivateBinManager, ILogicInternalBinManager, ILogicBinManager
    {
        #region Delete action
        /// <summary>
        /// Perform the delete bin rules action
        /// </summary>
        /// <param name="_checkParams">Checked parameters for the delete bin rules action</param>
        /// <returns>True if ok</returns>
        //56E069B9030D
        public ReturnCodeGeneric<ILogicDeleteBinRulesExecute> Execute(ILogicActionCheckBase<ILogicDeleteBinRulesParams, IEmpty> _checkParams)
        {
            // Starts as NOT_OK with a null value, so any exception below makes the caller see a
            // failure rather than a partial result.
            ILogicDeleteBinRulesAction v_Action = null;
            ReturnCodeGeneric<ILogicDeleteBinRulesExecute> v_ReturnCodeResult = 
                new ReturnCodeGeneric<ILogicDeleteBinRulesExecute>(ReturnCode.NOT_OK, null);

            try
            {
                v_Action = LogicFactory.Instance.CreateInstance<ILogicDeleteBinRulesAction>("BinMaanger");
                v_ReturnCodeResult = v_Action.Execute(this, _checkParams);

                //Refresh bin tree if deleting Bin object is ok.
                if (v_ReturnCodeResult)
                {
                    // The bin tree is reloaded only after a successful delete, so a failed delete
                    // leaves the cached hierarchy untouched.
                    RefreshLogicHierarchy();

                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
            finally
            {
                // The action instance comes from the factory, so it is handed back to the factory
                // in every case, including after an exception in Execute.
                if (v_Action != null)
                {
                    ((FactoryBase)LogicFactory.Instance).Destroy(v_Action);
                    v_Action = null;
                }
            }
            return v_ReturnCodeResult;
        }

        #endregion

        #region Apply action
        /// <summary>
        /// Creates the apply bin rules action.
        /// </summary>
        /// <param name="_bin">_bin.</param>
        /// <param name="_type">_type.</param>
        /// <returns>ReturnCodeGeneric{ILogicActionCheckBase{ILogicApplyBinRulesParams}}.</returns>
        //56E06AEF0259
        public ReturnCodeGeneric<ILogicActionCheckBase<ILogicApplyBinRulesParams, IEmpty>> 
            CreateApplyBinRulesAction(ILogicBin _bin, CIPRemoteConstants.BinElemType _type)
        {
            ILogicApplyBinRulesAction v_Action = null;
            ReturnCodeGeneric<ILogicApplyBinRulesParams> v_retCodeLogicParam = null;
            ReturnCodeGeneric<ILogicActionCheckBase<ILogicApplyBinRulesParams, IEmpty>> v_ReturnCodeResult =
                new ReturnCodeGeneric<ILogicActionCheckBase<ILogicApplyBinRulesParams, IEmpty>>(ReturnCode.NOT_OK, null);

            try
            {
                v_Action = LogicFactory.Instance.CreateInstance<ILogicApplyBinRulesAction>("BinManager");
                // If the factory gives no action, the method returns its NOT_OK default without
                // creating or checking parameters.
                if (v_Action != null)
                {
                    v_retCodeLogicParam = v_Action.CreateParams(_bin, _type);
                    // Both the return code and a non-null parameter object are required before the
                    // parameters are checked against this manager.
                    if (v_retCodeLogicParam == ReturnCode.OK && v_retCodeLogicParam.ReturnValue != null)
                    {
                        v_ReturnCodeResult = v_Action.CheckParams(this, v_retCodeLogicParam.ReturnValue);
                    }
                    else
                    {
                        // Carries the failing code from CreateParams back to the caller while the
                        // returned check object stays null.
                        v_ReturnCodeResult.ReturnCode = v_retCodeLogicParam;
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
            finally
            {
                if (v_Action != null)
                {
                    ((FactoryBase)LogicFactory.Instance).Destroy(v_Action);
                    v_Action = null;
                }
            }
            return v_ReturnCodeResult;
        }

        /// <summary>
        /// Executes the apply bin rules action.
        /// </summary>
        /// <param name="_checkParams">_checkParams.</param>
        /// <returns>ReturnCodeGeneric{ILogicApplyBinRulesExecute}.</returns>
        //56E06B0B034B
        public ReturnCodeGeneric<ILogicApplyBinRulesExecute> Execute(ILogicActionCheckBase<ILogicApplyBinRulesParams, IEmpty> _checkParams)
        {
            ILogicApplyBinRulesAction v_Action = null;
            ReturnCodeGeneric<ILogicApplyBinRulesExecute> v_ReturnCodeResult =
                new ReturnCodeGeneric<ILogicApplyBinRulesExecute>(ReturnCode.NOT_OK, null);
            try
            {
                // The action created here is separate from the one that built the checked
                // parameters, and it is destroyed in the finally block below.
                v_Action = LogicFactory.Instance.CreateInstance<ILogicApplyBinRulesAction>("BinMaanger");
                v_ReturnCodeResult = v_Action.Execute(this, _checkParams);

                //Refresh bin tree if applying bin rules is ok.
                if (v_ReturnCodeResult)
                {
                    // The tree is refreshed only when the rules were applied successfully.
                    RefreshLogicHierarchy();
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
            finally
            {
                if (v_Action != null)
                {
                    ((FactoryBase)LogicFactory.Instance).Destroy(v_Action);
                    v_Action = null;
                }
            }
            return v_ReturnCodeResult;
        }

        #endregion

        //ADT123379_2014_04_11
        #region bin rules logic

        /// <summary>
        /// Inits the list of bin rules 
        /// </summary>
        //56E97EB100B6
        public void InitListBinRules()
        {
            try
            {
                // An existing dictionary is emptied and refilled rather than replaced, so the same
                // instance is kept across reloads.
                if (m_ListBinRules == null)
                {
                    m_ListBinRules = new Dictionary<int, ILogicBinRulesItem>();
                }
                else
                {
                    m_ListBinRules.Clear();
                }

                //Get list of bin rules info.
                ReturnCodeGeneric<List<IDABinRulesValidityInfo>> v_ListBinRulesInfo = 
                    DAStatic.Instance.BinRulesStatic.GetBinRulesInfoFromValidity(GetBinRulesRelevantDate());

                // When the read fails or returns nothing, the dictionary stays empty but the
                // hierarchy change is still raised below.
                if (v_ListBinRulesInfo == ReturnCode.OK && v_ListBinRulesInfo.ReturnValue != null )
                {
                    ILogicBinRulesItem v_BinRulesItem = null;

                    foreach (IDABinRulesValidityInfo v_BinRulesInfo in v_ListBinRulesInfo.ReturnValue)
                    {

                        v_BinRulesItem = FactoryPrivate.Instance.CreateILogicBinRulesItem(
                            v_BinRulesInfo.ValidityFrom,
                            v_BinRulesInfo.ValidityTo,                            
                            LogicStaticInternal.Instance.BinEnumConversion.ConvertLogicBinRulesFilter(v_BinRulesInfo.IsPostProcess),
                            LogicStaticInternal.Instance.BinEnumConversion.ConvertLogicBinRulesFilter(v_BinRulesInfo.IsFilter));

                        // Dictionary.Add throws on a repeated BinID; the exception is caught
                        // below, so the remaining rules are not loaded and the hierarchy change is
                        // not raised.
                        m_ListBinRules.Add(v_BinRulesInfo.BinID, v_BinRulesItem);
                    }
                }

                // Raised after the reload so listeners see the new rule set, including an empty
                // one.
                PerformBinHierarchyChanged(this);

            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
        }
        
        #endregion

        #region PerformBinRules
        /// <summary>
        /// Perform bin rules on one specified element. Does not wait for thread completion.
        /// </summary>
        /// <param name="_type">Element type.</param>
        /// <param name="_elemID">Element ID (EventID, GroupID, or VOID).</param>
        //56E0AE0102DE
        public void PerformBinRules(CIPRemoteConstants.PerformBinRulesEventElemType _type, int _elemID)
        {
            // A machine ID of 0 means "use this machine"; the four-argument overload resolves it.
            this.PerformBinRules(_type, new int[] { _elemID }, 0);
            return;
        }

        ///<summary>
        /// Perform bin rules treatment on one specified element. Does not wait for thread completion. Using specific machine id instead of my machine id
        /// </summary>
        /// <param name="_type">Element type.</param>
        /// <param name="_elemID">Element ID (EventID, GroupID, or VOID).</param>
        /// <param name="_machineID">Machine ID on which bin treatment should be performed.</param>
        //56E0AE210081
        public void PerformBinRules(CIPRemoteConstants.PerformBinRulesEventElemType _type, int _elemID, uint _machineID)
        {
            this.PerformBinRules(_type, new int[] { _elemID }, _machineID);
            return;
        }

        //SAF_1380 11/01/2012 - Performance improvement in refresh grid.
        /// <summary>
        /// Perform bin rules on differents elements. Does not wait for thread completion.
        /// </summary>
        /// <param name="_type">Element type.</param>
        /// <param name="_elemsID">Element ID (EventID, GroupID, or VOID).</param>
        //56E0AE3A02EE
        public void PerformBinRules(CIPRemoteConstants.PerformBinRulesEventElemType _type, int [] _elemsID)
        {
            try
            {
                PerformBinRules(_type, _elemsID, 0);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
        }

        ///<summary>
        /// Perform bin rules treatment on different elements. Does not wait for thread completion. Using specific machine id instead of my machine id.
        /// </summary>
        /// <param name="_type">Element type.</param>
        /// <param name="_elemsID">Element ID (EventID, GroupID, or VOID).</param>
        /// <param name="_machineID">Machine ID on which bin treatment should be performed.</param>
        //56E0AE5B0121
        public void PerformBinRules(CIPRemoteConstants.PerformBinRulesEventElemType _type, int[] _elemsID, uint _machineID)
        {
            try
            {
                //If single user, call function directly.
                if (LogicStaticInternal.Instance.IpdpStatic.MyCurrentSocketStatic == LogicIpdp.LogicSocketStaticType.ConnInMemory)
                {
                    // With an in-memory connection there is no remote peer, so the rules run
                    // through the private method instead of a socket command.
                    privatePerformBinRules(_type, _elemsID);
                }
                else
                {
                    // 0 is the "no machine given" value and is replaced by this machine's ID
                    // before sending.
                    if (_machineID == 0)
                    {
                        _machineID = LogicStaticInternal.Instance.IpdpStatic.MyMachineID;
                    }

                    uint v_RequestID;
                    // The request ID is never read, so the call returns without waiting for or
                    // checking the remote treatment.
                    LogicStaticInternal.Instance.IpdpStatic.IpClientBinCommand.PerformBinRules(_machineID, LogicIpdp.LogicSocketStaticType.ConnInMemory, _type, _elemsID, out v_RequestID);

                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
        }
        #endregion
        #region NestedSet
        /// <summary>
        /// Call the stored procedure that refresh the NestedSet tables
        /// </summary>
        //56E0AE690020
        public void RefreshNestedSetTree()
        {
            // By default the refresh is queued and this call returns before the stored procedure
            // runs.
            this.RefreshNestedSetTree(true);
        }

        /// <summary>
        /// Call the stored procedure that refresh the NestedSet tables
        /// </summary>
        //56E0AE6E0283
        public void RefreshNestedSetTree(bool _AsyncInit)
        {
            try
            {
                if (_AsyncInit)
                {
                    // The refresh runs later on the global command queue; exceptions raised inside
                    // it are not caught by this try block.
                    CommandQueue.GlobalInstance.Enqueue(new Infrastructure.InfraLibrary.Command("RefreshNestedSetTree", s_LogType, delegate { RefreshNestedSetTreeQueue(); return null; }, null));
                }
                else
                {
                    RefreshNestedSetTreeQueue();
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
        }
        #endregion

        //Dev16_Multiregion_Component
        #region TreatmentOfDelayedPostProcess
        /// <summary>
        /// Treatment of delayed post process
        /// </summary>
        //EDTIBM_003
        //56E0AF540213
        public void TreatmentOfDelayedPostProcess()
        {
            // Groups asset IDs by bin so each bin gets one status update and one queued request
            // per element type. Example: rows (bin 5, asset 10), (5, 11), (7, 12) give {5: [10,
            // 11], 7: [12]}.
            Dictionary<int, List<int>> v_BinsTypeDico = new Dictionary<int, List<int>>();
            List<int> v_List = null;

            try
            {
                //Clip
                ReturnCodeGeneric<List<IDABinIDAssetID>> v_retCodeListClipDelay = 
                    DAStatic.Instance.BinElemStatic.GetBinElemDelayedPostProcess();

                if (v_retCodeListClipDelay == ReturnCode.OK && v_retCodeListClipDelay.ReturnValue != null)
                {
                    foreach (IDABinIDAssetID v_BinIDAssetIDClip in v_retCodeListClipDelay.ReturnValue)
                    {
                        // TryGetValue fills v_List with the existing list for this bin, or a new
                        // list is created and registered.
                        if (!v_BinsTypeDico.TryGetValue(v_BinIDAssetIDClip.BinID, out v_List))
                        {
                            v_List = new List<int>();
                            v_BinsTypeDico.Add(v_BinIDAssetIDClip.BinID, v_List);
                        }
                        v_List.Add(v_BinIDAssetIDClip.AssetID);
                    }
                }

                foreach (KeyValuePair<int, List<int>> v_Pair in v_BinsTypeDico)
                {
                    // Elements are marked Waiting in the database before the request is queued, so
                    // they are flagged even if queueing fails.
                    DAStatic.Instance.BinElemStatic.UpdateElemTypePostProcessStatus(v_Pair.Key, v_Pair.Value,
                        CIPRemoteConstants.PostProcessStatus.Waiting, CIPRemoteConstants.BinElemType.Clip);

                    // The same lock guards the request list in ApplyAllBinRules, so requests from
                    // both methods are added one at a time.
                    lock (m_lockListBinTreatmentRequest)
                    {
                        // The grouped list is passed directly to the request; the dictionary is
                        // cleared afterwards but the lists themselves are not emptied.
                        m_ListBinTreatmentRequest.Add(LogicBinTreatmentRequestType.ApplyPostProcess, v_Pair.Value, v_Pair.Key, CIPRemoteConstants.BinElemType.Clip);

                    }
                    
                }
                // Emptied so clip bins are not queued again under the timeline type.
                v_BinsTypeDico.Clear();
            
                //TimeLine
                ReturnCodeGeneric<List<IDABinIDAssetID>> v_retCodeListTimelineDelay =
                    DAStatic.Instance.BinElemStatic.GetBinElemTimelineDelayedPostProcess();

                if (v_retCodeListTimelineDelay == ReturnCode.OK && v_retCodeListTimelineDelay.ReturnValue != null)
                {
                    foreach (IDABinIDAssetID v_BinIDAssetIDClip in v_retCodeListTimelineDelay.ReturnValue)
                    {
                        if (!v_BinsTypeDico.TryGetValue(v_BinIDAssetIDClip.BinID, out v_List))
                        {
                            v_List = new List<int>();
                            v_BinsTypeDico.Add(v_BinIDAssetIDClip.BinID, v_List);
                        }
                        v_List.Add(v_BinIDAssetIDClip.AssetID);
                    }
                }

                foreach (KeyValuePair<int, List<int>> v_Pair in v_BinsTypeDico)
                {
                    DAStatic.Instance.BinElemStatic.UpdateElemTypePostProcessStatus(v_Pair.Key, v_Pair.Value,
                        CIPRemoteConstants.PostProcessStatus.Waiting, CIPRemoteConstants.BinElemType.TimeLine);

                    lock (m_lockListBinTreatmentRequest)
                    {
                        m_ListBinTreatmentRequest.Add(LogicBinTreatmentRequestType.ApplyPostProcess, v_Pair.Value, v_Pair.Key, CIPRemoteConstants.BinElemType.TimeLine);

                    }
                }

                // Emptied so timeline bins are not queued again under the playlist type.
                v_BinsTypeDico.Clear();

                //Playlist
                ReturnCodeGeneric<List<IDABinIDAssetID>> v_retCodeListPlaylistDelay =
                    DAStatic.Instance.BinElemStatic.GetBinElemPlaylistDelayedPostProcess();

                if (v_retCodeListPlaylistDelay == ReturnCode.OK && v_retCodeListPlaylistDelay.ReturnValue != null)
                {
                    foreach (IDABinIDAssetID v_BinIDAssetIDClip in v_retCodeListPlaylistDelay.ReturnValue)
                    {
                        if (!v_BinsTypeDico.TryGetValue(v_BinIDAssetIDClip.BinID, out v_List))
                        {
                            v_List = new List<int>();
                            v_BinsTypeDico.Add(v_BinIDAssetIDClip.BinID, v_List);
                        }
                        v_List.Add(v_BinIDAssetIDClip.AssetID);
                    }
                }

                foreach (KeyValuePair<int, List<int>> v_Pair in v_BinsTypeDico)
                {
                    DAStatic.Instance.BinElemStatic.UpdateElemTypePostProcessStatus(v_Pair.Key, v_Pair.Value,
                        CIPRemoteConstants.PostProcessStatus.Waiting, CIPRemoteConstants.BinElemType.Playlist);

                    lock (m_lockListBinTreatmentRequest)
                    {
                        m_ListBinTreatmentRequest.Add(LogicBinTreatmentRequestType.ApplyPostProcess, v_Pair.Value, v_Pair.Key, CIPRemoteConstants.BinElemType.Playlist);

                    }
                    
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
        }

        #endregion

        /// <summary>
        /// Deletes the expired bin rules.
        /// </summary>
        /// <returns>ReturnCodeGeneric{System.Int32}.</returns>
        //56E0AEB40271
        public ReturnCodeGeneric<int> DeleteExpiredBinRules()
        {
            // Returns NOT_OK with a count of 0 if the relevant date cannot be obtained.
            ReturnCodeGeneric<int> v_retCodeResult = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                // Uses the same relevant date that InitListBinRules uses to choose the active
                // rules.
                v_retCodeResult = DeleteExpiredBinRules(GetBinRulesRelevantDate());
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }

            return v_retCodeResult;
        }

        /// <summary>
        /// Deletes the expired bin rules.
        /// </summary>
        /// <param name="_currentDate">_currentDate.</param>
        /// <returns>ReturnCodeGeneric{System.Int32}.</returns>
        //56E0AED202C7
        public ReturnCodeGeneric<int> DeleteExpiredBinRules(DateTime _currentDate)
        {
            ReturnCodeGeneric<int> v_retCodeResult = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                v_retCodeResult = DAStatic.Instance.BinRulesStatic.DeleteExpiredBinRules(_currentDate);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }

            return v_retCodeResult;
        }

        //ADT_Changes_For_BinRules
        /// <summary>
        /// Applies all bin rules.
        /// </summary>
        //56E0AEE801E2
        public void ApplyAllBinRules(int _lsmSerialNum)
        {
            try
            {
                lock (m_lockListBinTreatmentRequest)
                {
                    // Only queues the request; the rules are applied later by whatever processes
                    // the request list.
                    m_ListBinTreatmentRequest.Add(LogicBinTreatmentRequestType.ApplyAllBinRules, null, _lsmSerialNum);
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
        }

        /// <summary>
        /// Determines whether [is same owner] [the specified _first bin ID].
        /// </summary>
        /// <param name="_firstBinID">_first bin ID.</param>
        /// <param name="_secondBinID">_second bin ID.</param>
        /// <returns><c>true</c> if [is same owner] [the specified _first bin ID]; otherwise, <c>false</c>.</returns>
        //56E0AEFE00E1
        public bool IsSameOwner(int _firstBinID, int _secondBinID)
        {
            //TORBETOR00036069
            bool v_bRetCodeResult = true;

            //This try catch blocs may be useless, but we never know...
            try
            {

                //TORBETOR00036069
                int v_iFirstBinOwner = -1;
                // -1 marks an owner that is unknown or never set.
                int v_iSecondBinOwner = -1;

                //Get all the binID that are not stored in local dictionary.
                List<int> lstBinIDToGetOwner = new List<int>();

                // The cache is checked under its lock, but the database read below runs outside
                // the lock so other callers are not blocked during the query.
                lock (m_ListBinOwner)
                {
                    if (!m_ListBinOwner.ContainsKey(_firstBinID)) { lstBinIDToGetOwner.Add(_firstBinID); }
                    if (!m_ListBinOwner.ContainsKey(_secondBinID)) { lstBinIDToGetOwner.Add(_secondBinID); }
                }

                // Both bins may already be cached, in which case no database call is made.
                if (lstBinIDToGetOwner.Count > 0)
                {
                    ReturnCodeGeneric<Dictionary<int, int>> v_retCodeDictBinOwner = DAStatic.Instance.BinStatic.GetBinOwner(lstBinIDToGetOwner);

                    if (v_retCodeDictBinOwner != null)
                    {
                        if (v_retCodeDictBinOwner && (v_retCodeDictBinOwner.ReturnValue != null) && (v_retCodeDictBinOwner.ReturnValue.Count > 0))
                        {
                            //Add data to m_ListBinOwner.
                            //TORBETOR00036069
                            lock (m_ListBinOwner)
                            {
                                foreach (KeyValuePair<int, int> v_KeyPair in v_retCodeDictBinOwner.ReturnValue)
                                {
                                    // The key is checked again because another thread may have
                                    // cached the same bin between the two locks.
                                    if (!m_ListBinOwner.ContainsKey(v_KeyPair.Key))
                                    {
                                        m_ListBinOwner.Add(v_KeyPair.Key, v_KeyPair.Value);
                                    }
                                }
                            }
                        }
                    }
                }

                //Compare owner.
                //TORBETOR00036069
                lock (m_ListBinOwner)
                {

                    // A bin the database did not return keeps owner -1, and a -1 owner never
                    // counts as a match, so two unknown bins are reported as not having the same
                    // owner.
                    if (m_ListBinOwner.ContainsKey(_firstBinID))
                    {
                        v_iFirstBinOwner = m_ListBinOwner[_firstBinID];
                    }

                    if (m_ListBinOwner.ContainsKey(_secondBinID))
                    {
                        v_iSecondBinOwner = m_ListBinOwner[_secondBinID];
                    }
                }

                //If both user are equal and user is different from never owned Bin (-1), return true;
                v_bRetCodeResult = (v_iFirstBinOwner == v_iSecondBinOwner) && (v_iFirstBinOwner != -1);

            }
            catch (Exception v_exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, v_exc);
            }

            // If an exception is thrown before the comparison, the initial value true is returned.
            return v_bRetCodeResult;
        }

        //TORBETOR00036069
        /// <summary>
        /// Return Owner of Bin based on ID
        /// </summary>
        /// <param name="_binID"></param>
        /// <returns></returns>
        //56E0AF1F0203
        public int GetBinOwner(int _binID)
        {
            // -1 is returned when the owner is not cached and cannot be read, or when an error
            // occurs.
            int v_iBinOwnerID = -1;

            //This try catch blocs may be useless, but we never know...
            try
            {
                //TORBETOR00050195
                //Get ID that are not stored in local dictionary.
                //Only look for single ID (not stored locally).
                List<int> lstBinIDToGetOwner = new List<int>();

                lock (m_ListBinOwner)
                {
                    // Cached owners are never removed or refreshed in this method, so a cached
                    // value is returned without querying the database.
                    if (!m_ListBinOwner.ContainsKey(_binID)) { lstBinIDToGetOwner.Add(_binID); }
                }

                if (lstBinIDToGetOwner.Count > 0)
                {
                    ReturnCodeGeneric<Dictionary<int, int>> v_retCodeDictBinOwner = DAStatic.Instance.BinStatic.GetBinOwner(lstBinIDToGetOwner);

                    if (v_retCodeDictBinOwner != null)
                    {
                        if (v_retCodeDictBinOwner && (v_retCodeDictBinOwner.ReturnValue != null) && (v_retCodeDictBinOwner.ReturnValue.Count > 0))
                        {
                            //Add data to m_ListBinOwner.
                            lock (m_ListBinOwner)
                            {
                                foreach (KeyValuePair<int, int> v_KeyPair in v_retCodeDictBinOwner.ReturnValue)
                                {
                                    // Another thread may have cached this bin since the first
                                    // check, and Add would throw on a repeated key.
                                    if (!m_ListBinOwner.ContainsKey(v_KeyPair.Key))
                                    {
                                        m_ListBinOwner.Add(v_KeyPair.Key, v_KeyPair.Value);
                                    }
                                }
                            }
                        }
                    }
                }

                //TORBETOR00050195
                //return owner.
                lock (m_ListBinOwner)
                {
                    if (m_ListBinOwner.ContainsKey(_binID))
                    {
                        v_iBinOwnerID = m_ListBinOwner[_binID];
                    }
                }
            }
            catch (Exception v_exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, v_exc);
            }

            return v_iBinOwnerID;
        }

        //Dev16_BigBrother_Sonde_Memoire
        /// <summary>
        /// Automatic publish element.
        /// </summary>
        /// <param name="_type">_type.</param>
        /// <param name="_binId">_binId.</param>
        //56E0AF620274
        private void privateAutoPublishElem(int _binID, CIPRemoteConstants.BinElemType _type, List<int> _elemIDs)
        {
            //Publish order :
            //1) Bin
            //2) event

            int[] v_binOwners = null;

            try
            {

                //Get group associated to owned binID.
                v_binOwners = DAStatic.Instance.UserManager.GetPublishedGroupIDs(DAElements.Bin, _binID);

                // Elements are published only to the groups the bin itself is published to; a bin
                // with no groups publishes nothing.
                if (v_binOwners != null && v_binOwners.Length > 0)
                {
                    switch (_type)
                    {
                        // Clips are published as Event elements.
                        case CIPRemoteConstants.BinElemType.Clip:
                            //TORBETOR00037430 : To avoid loss of user rights on published elements through bin rules
                            DAStatic.Instance.UserManager.ApplyPublish(DAFactory.Instance.CreateIDAPublishParameters("privateAutoPublishElem", DAElements.Event, _elemIDs.ToArray(), v_binOwners, false, null));
                            break;
                        case CIPRemoteConstants.BinElemType.ProductionElement:
                            //TORBETOR00037430 : To avoid loss of user rights on published elements through bin rules                        
                            DAStatic.Instance.UserManager.ApplyPublish(DAFactory.Instance.CreateIDAPublishParameters("privateAutoPublishElem", DAElements.ProdElement, _elemIDs.ToArray(), v_binOwners, false, null));
                            break;
                        case CIPRemoteConstants.BinElemType.TimeLine:
                            //TORBETOR00037430 : To avoid loss of user rights on published elements through bin rules                          
                            DAStatic.Instance.UserManager.ApplyPublish(DAFactory.Instance.CreateIDAPublishParameters("privateAutoPublishElem", DAElements.TimeLine, _elemIDs.ToArray(), v_binOwners, false, null));
                            break;
                        case CIPRemoteConstants.BinElemType.Playlist:
                            DAStatic.Instance.UserManager.ApplyPublish(DAFactory.Instance.CreateIDAPublishParameters("privateAutoPublishElem", DAElements.PlayList, _elemIDs.ToArray(), v_binOwners, false, null));
                            break;
                        // Any other element type is not published, but the grid refresh below is
                        // still broadcast.
                        default:
                            break;
                    }
                }

                //Dev16_BigBrother_Sonde_Memoire
                LogicStaticInternal.Instance.IpdpStatic.IpClientAssetItemNotify.BroadCastRefreshGrid(0, 0, false);

            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
        }

        /// <summary>
        /// Return the Number Of Clips in a specified bin
        /// </summary>
        /// <param name="_binID">ID of the specified Bin</param>
        /// <returns>Number of Asset</returns>
        //56E0AF8F0145
        public int GetNbOfClipsInBin(int _binID)
        {
            //If binID is valid, not -1
            
            int v_iReturnCode = 0;

            try
            {
                // Negative IDs return 0 without a query, so a count of 0 cannot tell an empty bin
                // from an invalid ID.
                if (_binID >= 0)
                {
                    ReturnCodeGeneric<int> v_retCode = DAStatic.Instance.BinStatic.GetNbOfClipsInBin(_binID);

                    //And if the sql query is valid.
                    if (v_retCode == ReturnCode.OK)
                    {
                        // A failed query also leaves 0.
                        v_iReturnCode = v_retCode.ReturnValue;
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }

            return v_iReturnCode;
        }

        //22066
        //56E0AFA20270
        public ReturnCodeGeneric<int> GetNbOfElementInBin(int _binID,CIPRemoteConstants.BinElemType _Type)
        {
            //If binID is valid, not -1

            ReturnCodeGeneric<int> v_retCode = new ReturnCodeGeneric<int>(0);

            try
            {
                // A negative ID skips the query, and the default result built above is returned.
                if (_binID >= 0)
                {
                    ReturnCodeGeneric<int> v_retCodeDA = DAStatic.Instance.BinStatic.GetNbOfElementInBin(_binID, _Type);

                    //And if the sql query is valid.
                    if (v_retCodeDA == ReturnCode.OK)
                    {
                        // The data-layer result is returned only when it is OK; otherwise the
                        // default result is kept.
                        v_retCode = v_retCodeDA;
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }

            return v_retCode;
        }

        //Dev703_Copy_Paste_Component
        /// <summary>
        /// Get the bin ID from his bin rules.
        /// </summary>
        /// <param name="_BinName">Name of the bin.</param>
        /// <param name="_BinID">(out) ID of the bin.</param>
        //56E0AFD1017A
        public void GetBinIDFromPartialName(string _binName, out int _binID)
        {
            // Stays -1 when there is no match, when the read fails, or when an exception occurs.
            _binID = -1;
            try
            {
                ReturnCodeGeneric<int?> v_rcGBID = DAStatic.Instance.BinStatic.GetBinIDFromPartialName(_binName);

                if (v_rcGBID == ReturnCode.OK)
                {
                    // An OK result with no value means no bin matched the name.
                    if (v_rcGBID.ReturnValue.HasValue)
                    {
                        _binID = v_rcGBID.ReturnValue.Value;
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
        }

        /// <summary>
        /// Get the bin ID from his bin rules.
        /// </summary>
        /// <param name="_binName">Name of the bin.</param>
        /// <param name="_type">Type of the bin</param>
        /// <param name="_parentID">ID of the parent of the bin</param>
        /// <param name="_BinID">(out) ID of the bin.</param>
        //56E0AFDD01E9
        public void GetBinOrDirectoryIDFromNameAndParentID(string _binName, CIPRemoteConstants.BinType _type, int _parentID, out int _binID)
        {
            // Stays -1 when no bin or directory with this name exists under the parent, or when
            // the read fails.
            _binID = -1;
            try
            {
                ReturnCodeGeneric<int?> v_rcGBID = DAStatic.Instance.BinStatic.GetBinOrDirectoryIDFromNameAndParentID(_binName, _type, _parentID);

                if (v_rcGBID == ReturnCode.OK)
                {
                    if (v_rcGBID.ReturnValue.HasValue)
                    {
                        _binID = v_rcGBID.ReturnValue.Value;
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
        }

        /// <summary>
        /// Get the bin ID from his bin rules.
        /// </summary>
        /// <param name="_binName">Name of the bin.</param>
        /// <param name="_BinID">(out) ID of the bin.</param>
        //56E0B00700A4
        public void GetBinIDFromTSRName(string _binName, out int _binID)
        {
            // Stays -1 when no bin matches the name, or when the read fails.
            _binID = -1;
            try
            {
                ReturnCodeGeneric<int?> v_rcGBID = DAStatic.Instance.BinStatic.GetBinIDFromTSRName(_binName);

                if (v_rcGBID == ReturnCode.OK)
                {
                    if (v_rcGBID.ReturnValue.HasValue)
                    {
                        _binID = v_rcGBID.ReturnValue.Value;
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
        }
    }
}
