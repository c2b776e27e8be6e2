/*
 * Publishes elements to user groups and answers access-right questions for the logged-in user.
 * Publishing runs in two stages on dedicated threads: the database step in
 * DAUserManager.ApplyPublish produces a to-do list, and a second thread applies bin rules and
 * sends the matching IPDP broadcasts from that list. The same partial class also runs the login
 * and logout steps, loads and saves keyboard shortcuts (guarded by m_UserShortCutLock and a reset
 * event that InitUserShortCut signals), opens modal publish, properties and user-info dialogs, and
 * reacts to incoming playlist and bin notifications. Most rights checks grant access to
 * administrators first, then to holders of a blanket right, and finally look the resource up in
 * the user's assigned resource lists. Failures are logged through the shared log and become a
 * false, null or default result instead of being rethrown.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicIpdp;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// UserManager implements ILogicUserManager together with its internal and private interfaces and ILogicMngtActionBase.
    /// </summary>
    partial class UserManager : MngtActionBase, ILogicUserManagerInternal, ILogicUserManagerPrivate
    {
        #region LogicUserManager Public methods
        /// <summary>
        /// publish , no binrules
        /// </summary>
        public void ApplyPublish(DAElements _Element, int[] _GroupsPublished, params int[] _ElementIDs)
        {
            // Passes true for _DeleteOldPublished; callers that need the other behaviour use the
            // overload that takes the flag.
            ApplyPublish(_Element, _GroupsPublished, true, _ElementIDs);
        }
        public void ApplyPublish(DAElements _Element, int[] _GroupsPublished, bool _DeleteOldPublished, params int[] _ElementIDs)
        {
            // With no sender there is no IDAPublicationNotificationTarget, so the publish
            // parameters carry a null notification target.
            ApplyPublish(null, _Element, _GroupsPublished, _DeleteOldPublished, _ElementIDs);
        }
        /// <summary>
        /// cut paste: bin rules are done in background with exact same code 
        /// </summary>
        public void ApplyPublishBinRuleInThread(System.Windows.Forms.Control _Sender, TORBETOR.IPDirector.DataAccess.DAUserManager.DAElements _Element, int[] _GroupsPublished, bool _DeleteOldPublished, params int[] _ElementIDs)
        {
            try
            {
                // The 'as' cast gives null when the sender does not implement the notification
                // interface; the publish goes ahead either way.
                IDAPublicationNotificationTarget publicationAnswer = _Sender as IDAPublicationNotificationTarget;
                var publishParameters = DAFactory.Instance.CreateIDAPublishParameters("ApplyPublishBinRuleInThread", _Element, _ElementIDs, _GroupsPublished, _DeleteOldPublished, publicationAnswer);
                // Unlike ApplyPublish, the database publish runs synchronously on the calling
                // thread here, and only the bin rules and broadcasts move to a background thread.
                // The tuple pairs the request with the to-do list returned by the database step,
                // which is the exact shape thApplyBinRulesAndBroadcast casts to.
                var binRulesAndBroadcastParameters2 = Tuple.Create(publishParameters, DAUserManager.ApplyPublish(publishParameters));
                // 10240 is the maximum stack size in bytes given to the new thread; every thread
                // started in this class uses the same value.
                new System.Threading.Thread(thApplyBinRulesAndBroadcast, 10240).Start(binRulesAndBroadcastParameters2);
            }
            catch (Exception errete)
            {
                // Only exceptions raised before the thread starts are caught here, including any
                // from the synchronous database step.
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
        }
        public void ApplyPublish(Control _Sender, DAElements _Element, int[] _GroupsPublished, bool _DeleteOldPublished, params int[] _ElementIDs)
        {
            try
            {
                IDAPublicationNotificationTarget publicationAnswer = _Sender as IDAPublicationNotificationTarget;
                // Both the database step and the broadcasts run off the calling thread, so this
                // method returns before anything is published and gives the caller no result.
                new System.Threading.Thread(thApplyPublish, 10240).Start(DAFactory.Instance.CreateIDAPublishParameters("ApplyPublish", _Element, _ElementIDs, _GroupsPublished, _DeleteOldPublished, publicationAnswer));
            }
            catch (Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
        }
        /// <summary>
        /// Thread entry for ApplyPublish: runs the database publish, then hands the resulting to-do
        /// list to a second thread for bin rules and broadcasts.
        /// </summary>
        private void thApplyPublish(object _params)
        {
            try
            {
                IDAPublishParameters publishParam = _params as IDAPublishParameters;

                // Thread start passes a plain object; anything that is not IDAPublishParameters is
                // logged and dropped.
                if(publishParam == null)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "!(_params is IDAPublishParameters)");
                    return;
                }
                // The returned to-do list is read back in thApplyBinRulesAndBroadcast as
                // IDAApplyPublishLogicActionToDo.
                var binRulesBroadcastParam = DAUserManager.ApplyPublish(publishParam);
                var binRulesAndBroadcastParameters = Tuple.Create(publishParam, binRulesBroadcastParam);

                new System.Threading.Thread(thApplyBinRulesAndBroadcast, 10240).Start(binRulesAndBroadcastParameters);
            }
            catch (Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }

        }
        /// <summary>
        /// Does a Performbinrules and broadcasting within ipdp of IDAApplyPublishLogicActionToDo belonging to _params.
        /// </summary>
        /// <param name="_params">
        /// Tuple. IDAPublishParameters : parameters used by Logic to tell DB what to do for publish. need for broadcast 
        /// IDAApplyPublishLogicActionToDo : list of things to do once IDAPublishParameters are done by DB.
        /// </param>
        private void thApplyBinRulesAndBroadcast(object _params)
        {
            // The cast needs the exact tuple type built by both publish paths; any other object is
            // logged and nothing else happens.
            var publishParameters = _params as Tuple<IDAPublishParameters, IDAApplyPublishLogicActionToDo>;
			
			if(publishParameters == null)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "!(_params is IDABinRulesAndBroadcastParameters)");
					return;
				}
			
			// Bin rules run once per entry, in list order, only when the list is non-empty and a
			// bin manager exists; otherwise the message below is logged.
			if(publishParameters.Item2.PerformBinRulesList.Count > 0 && LogicStatic.Instance.BinManager != null)
			{
				foreach(var binParams in publishParameters.Item2.PerformBinRulesList)
				{
					LogicStaticInternal.Instance.Bin.PerformBinRules(binParams.PerformBinRulesEventElemType, binParams.ElementID);
				}
			}
			else
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "LogicStatic.Instance.BinManager == null, PerformBinRules not invoked!");
			}
			
			// Every broadcast below needs the IPDP layer; without it none is sent, although bin
			// rules above have already run.
			if(LogicStaticInternal.Instance.IpdpStatic != null)                
			{
                if(publishParameters.Item2.BroadCastEventPublished == true)
                {
					// One published event per element ID taken from the original request, not from
					// the to-do list.
					foreach(var elementId in publishParameters.Item1.ElementIDs)
					{
						LogicStaticInternal.Instance.IpdpStatic.IpClientLoggingNotify.BroadCastEventPublished(elementId);
					}
				}
                
				if (publishParameters.Item2.BroadcastPLUpdated != null)
				{
				    // Empty-string defaults let the playlist broadcast still go out when the
				    // lookup fails or finds nothing.
				    var  myPLDescription = string.Empty;
				    var myPLVarID =  string.Empty;
                    var myTapeID = string.Empty;
                    
				    var res = DAStatic.Instance.IpdBasedPlaylistItemStatic.GetAutoCompleteValues(publishParameters.Item2.BroadcastPLUpdated.Value);
				    // Only the first auto-complete row is used; an error code, a null list or an
				    // empty list leaves all three values empty.
				    if(res == ReturnCode.OK && res.ReturnValue != null && res.ReturnValue.Any())
				    {
				        var pl =  res.ReturnValue.FirstOrDefault();
                        myPLDescription = pl.Name;
				        myPLVarID = pl.VarID;
				        myTapeID = pl.TapeID;
				    }
				        // Null fields from the row are swapped for empty strings, so the broadcast
				        // is given non-null text in every case.
				        LogicStaticInternal.Instance.IpdpStatic.IpClientPlaylistNotify.BroadcastPLUpdated(publishParameters.Item2.BroadcastPLUpdated.Value, DAFactory.Instance.CreateIDAIpNumOpDB("thApplyPublish"),
																					  Guid.Empty, myPLDescription == null ? string.Empty : myPLDescription,
																					  myPLVarID == null ? string.Empty : myPLVarID,
                                                                                        myTapeID == null ? string.Empty : myTapeID);
				}


				// One refresh per entry, passing the asset ID and whether the clip itself changed;
				// the middle argument is 0 for every entry.
				foreach(var broadcastRefreshGrid in publishParameters.Item2.BroadCastRefreshGrid)
				{
					LogicStaticInternal.Instance.IpdpStatic.IpClientAssetItemNotify.BroadCastRefreshGrid(broadcastRefreshGrid.AssetId, 0, broadcastRefreshGrid.IsClipUpdated);
				}

				if (publishParameters.Item2.BroadCastBinUpdated != null)
				{
					// Sends the bin's element ID together with the bin object carried in the to-do
					// list.
					LogicStaticInternal.Instance.IpdpStatic.IpClientBinNotify.BroadCastBinUpdated(publishParameters.Item2.BroadCastBinUpdated.ElementID, publishParameters.Item2.BroadCastBinUpdated.Bin);
				}

				if (publishParameters.Item2.BroadCastBinPublished)
				{
					LogicStaticInternal.Instance.IpdpStatic.IpClientBinNotify.BroadCastBinPublished();
				}

				if (publishParameters.Item2.BroadcastTimelineIPUpdated != null)
				{
					//on recupere les infos du timeline
					IDATimeline objTemp = DAFactory.Instance.CreateIDATimeline("thApplyPublish");
					// The to-do list carries only the timeline ID, so the timeline is loaded from
					// the database to obtain its serial number, timeline number, name, description
					// and VarID.
					objTemp.ID.Value = publishParameters.Item2.BroadcastTimelineIPUpdated.Value;
					objTemp.LoadFromDB(false);
					var serialNum = DAFactory.Instance.CreateIDALsmSerialNum("thApplyPublish", objTemp.LsmSerialNum.Value);

					// The timeline number is narrowed to UInt16, and null text fields become empty
					// strings before broadcasting.
					LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineNotify.BroadcastTimelineIPUpdated(serialNum, (UInt16)objTemp.LsmTimeLineNum.Value,
																				 publishParameters.Item2.BroadcastTimelineIPUpdated.Value, 0, 0, 0, 
                                                                                 objTemp.Name.Value  == null ? string.Empty : objTemp.Name.Value, 
                                                                                 objTemp.Description.Value  == null ? string.Empty : objTemp.Description.Value, 
                                                                                 objTemp.VarID.Value == null ? string.Empty : objTemp.VarID.Value);
				}
                

                if(publishParameters.Item2.BroadCastKeywordGridPublished != null)
                {
                    // Sends the keyword grid ID with a second argument of 0.
                    LogicStaticInternal.Instance.IpdpStatic.IpClientKeywordNotify.BroadCastKeywordGridUpdated(publishParameters.Item2.BroadCastKeywordGridPublished.Value,0);
                }
            }
			else
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddLog(m_LogType, "LogicStaticInternal.Instance.IpdpStatic == null, no Brodcast (PLUpdated, RefreshGrid, BinUpdated, BinPublished, imelineIPUpdated) or LoggingNotify attempted");
			}
        }
        /// <summary>
        /// Playlist notifications: the made-online command needs no ID, while the deleted and
        /// updated commands read the item ID from Parameters, which must be an object array whose
        /// element 1 is itself an object array starting with an int. Any other shape makes a cast
        /// throw, which is logged; commands not listed are ignored.
        /// </summary>
        private void Event_ClipListNotifyDataReceived(ILogicIpClientPlaylistNotify sender, ILogicEventData pData)
        {
            try
            {
                int clipId;

                // PLAYLIST_MADE_ONLINE_V1
                if (pData.Commande == (int)LogicIpClientPlaylistNotify.CMD_PL_MADE_ONLINE_V1)
                {
                    DAUserManager.ClipListNotifyCMD_PL_MADE_ONLINE_V1();
                    return;
                }

                // PLAYLIST_DELETED_V1
                // PL_OFFLINE_DELETED_V1
                else if (pData.Commande == (int)LogicIpClientPlaylistNotify.CMD_PL_DELETED_V1 ||
                         pData.Commande == (int)LogicIpClientPlaylistNotify.CMD_PL_OFFLINE_DELETED_V1)
                {
                    clipId = (int)((object[])((object[])pData.Parameters)[1])[0]; // Param[1][0]
                    DAUserManager.ClipListNotifyCMD_PL_DELETED_V1_or_CMD_PL_OFFLINE_DELETED_V1(clipId);
                    return;
                }

                // PLAYLIST_UPDATED_V1
                // PL_OFFLINE_UPDATED_V1
                else if (pData.Commande == (int)LogicIpClientPlaylistNotify.CMD_PL_UPDATED_V1 ||
                         pData.Commande == (int)LogicIpClientPlaylistNotify.CMD_PL_OFFLINE_UPDATED_V1)
                {
                    clipId = (int)((object[])((object[])pData.Parameters)[1])[0]; // Param[1][0]
                    DAUserManager.ClipListNotifyCMD_PL_UPDATED_V1_or_CMD_PL_OFFLINE_UPDATED_V1(clipId);
                    return;
                }
            }
            catch (Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
            return;
        }

        private void Event_IpClientBinNotify(ILogicIpClientBinNotify sender, ILogicEventData pData)
        {
            try
            {
                if (pData.Commande == (int)LogicIpClientBinNotify.CMD_BIN_DELETED_V1)
                {
                    DAUserManager.IpClientBinNotifyCMD_BIN_DELETED_V1();
                }
                else if (pData.Commande == (int)LogicIpClientBinNotify.CMD_BIN_UPDATED_V1)
                {
                    // Same parameter shape as the playlist notifications: the bin ID is read from
                    // Parameters[1][0].
                    int iBin = (int)((object[])((object[])pData.Parameters)[1])[0]; // Params[1][0]
                    DAUserManager.IpClientBinNotifyCMD_BIN_UPDATED_V1(iBin);
                    // After the data layer processes the update, the bin is also dropped from the
                    // bin history through RemoveBinHistory.
                    RemoveBinHistory(iBin);
                }
            }
            catch (Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
        }
        public void ReloadUserShortcuts()
        {
            try
            {
                // Reload goes through InitUserShortcut; an exception is logged rather than passed
                // to the caller.
                InitUserShortcut();
            }
            catch (Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
        }
        public bool AuthentifyUserWithID(int _ID)
        {
            // BuildProfileDefaultValues runs with the result whether or not authentication
            // succeeded; the post-login initialisation runs only on success.
            bool bRet = DAUserManager.AuthentifyUserWithID(ApplicationUtilities.StartupPath, _ID);
            BuildProfileDefaultValues(bRet);

            if (bRet)
            {
                thInitAfterLogin();
            }
            return bRet;
        }
        /// <summary>
        /// public with InternalsVisibleTo("LogicUserManager") 
        /// </summary>
        public void thInitAfterLogin()
        {            
            // Order: user settings, then macro commands, then keyboard shortcuts (skipped when
            // m_IsAPI is set), with the data-layer post-login step last.
            InitUserSetting();
            LogicStatic.Instance.UserMacroCommandesStatic.LoadCommandes();

            // if API, dont create user's keyboard shortcut in memory
            if (!m_IsAPI)
            {
                InitUserShortcut();
            }
            
            DAUserManager.InitAfterLogin();
        }
        /// <summary>
        /// The data-layer disconnect, bin-history clear and user reset share one try block, so if
        /// the disconnect throws, the bin history and m_currentUser are left as they were.
        /// </summary>
        public void DisconnectUser()
        {
            try
            {
                DAUserManager.DisconnectUser();
                ClearBinHistory();
                m_currentUser = null;
            }
            catch(Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
        }
        /// <summary>
        /// Shows the publish dialog without saving and returns the chosen group IDs. Returns null
        /// for USER or GROUP elements, when the dialog is not confirmed with OK, or when an
        /// exception is logged.
        /// </summary>
        public int[] PublishWithoutSave(Control _Sender, DAElements _Element, int _ElementID, params int[] _GroupsPublished)
        {
            int[] iGroupIDs = null;
            try
            {
                if (_Element != DAElements.USER && _Element != DAElements.GROUP)
                {
                    frmPublish myFrmPub = new frmPublish(_Element, _ElementID);

                    // A non-null _GroupsPublished preselects those groups in the dialog; null
                    // leaves the dialog's own selection.
                    if (_GroupsPublished != null)
                    {
                        myFrmPub.GroupIDs = _GroupsPublished;
                    }

                    ScreenManager.SetFormLocation(myFrmPub, _Sender);

                    if (myFrmPub.ShowDialog(_Sender) == DialogResult.OK)
                    {
                        iGroupIDs = myFrmPub.GroupIDs;
                    }
                    else
                    {
                        iGroupIDs = null;
                    }

                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here.
                    if (myFrmPub != null)
                    {
                        myFrmPub.Dispose();
                    }
                }
            }
            catch(Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
            return iGroupIDs;
        }
        /// <summary>
        /// Resolves an asset item ID from the LSM serial number, LSM ID and camera, then calls the
        /// overload above. Non-asset elements and exceptions give an empty array, while a cancelled
        /// dialog still yields null from the inner call, so callers must handle both results.
        /// </summary>
        public int[] PublishWithoutSave(Control _Sender, DAElements _Element, IDAIDLSMEx _CIDLSMEx, params int[] _GroupsPublished)
        {
            int[] iRetGroupsPublished = new int[0];
            int iAssetItemID = -1;
            try
            {
                if (_Element == DAElements.ASSET)
                {
                    iAssetItemID = DAUserManager.GetAssetItemID(_CIDLSMEx.LsmSerialNum.Value, _CIDLSMEx.LsmID.Value, _CIDLSMEx.Camera.Value);
                    iRetGroupsPublished = PublishWithoutSave(_Sender, _Element, iAssetItemID, _GroupsPublished);
                }
            }
            catch (Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
            return iRetGroupsPublished;
        }
        public void ShowUserInfo(Control _Sender)
        {
            ShowUserInfo(_Sender, string.Empty);
        }
        public void ShowUserInfo(Control _Sender ,string _options)
        {
            try
            {
                // Opens the dialog for the user ID currently held by DAUserManager; _options is
                // passed through unchanged, and the overload above sends an empty string.
                frmUserInfo myUserWin = new frmUserInfo(DAUserManager.UserID, _options);

                ScreenManager.SetFormLocation(myUserWin, _Sender);
                myUserWin.ShowDialog(_Sender);

                if (myUserWin != null)
                {
                    myUserWin.Dispose();
                }
            }
            catch(Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
        }
        public void ShowProperties(Control _Sender, DAElements _Element, int _ElementID)
        {
            try
            {
                // Users and groups get no properties dialog; the call returns without showing
                // anything.
                if (_Element != DAElements.USER && _Element != DAElements.GROUP)
                {
                    frmProperties myProperties = new frmProperties(_Element, _ElementID);
                    ScreenManager.SetFormLocation(myProperties, _Sender);
                    myProperties.ShowDialog(_Sender);

                    if (myProperties != null)
                    {
                        myProperties.Dispose();
                    }
                }
            }
            catch(Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
        }
        /// <summary>
        /// public with InternalsVisibleTo("LogicUserManager") 
        /// </summary>
        public ReturnCode ChangePassword(int _UserID, string _OlsPass, string _NewPass)
        {
            // Starts as NOT_OK so an exception from the data layer still returns a failure code.
            ReturnCode rRet = ReturnCode.NOT_OK;
            try
            {
                // IDs of 0 or below are rejected without a database call; for example _UserID = 0
                // returns the 'Invalid User ID' code.
                if (_UserID > 0)
                {
                    rRet = DAUserManager.ChangePassword(_UserID, _OlsPass, _NewPass);
                }
                else
                {
                    rRet = new ReturnCode("TORBETOR.IPDirector.Logic.LogicUserManager", "Invalid User ID", "Invalid User ID, could not change password.");
                }
            }
            catch(Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
            return rRet;
        }
        public bool BackToDefault()
        {
            // The result is true on every path, so a failure of the reset or reload shows only in
            // the log.
            bool bRet = true;
            try
            {
                DAStatic.Instance.UserShortCutStatic.ResetEveryUserShortcut(DAUserManager.UserID);                
                InitUserShortCut();
            }
            catch (Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
            return bRet;
        }
        public bool BackToFactory()
        {
            bool bRet = true;
            try
            {
                // Factory defaults are restored first, then the current user's shortcuts are
                // reset, and the in-memory copy is reloaded last; the result is true on every path
                // as in BackToDefault.
                DAStatic.Instance.UserShortCutStatic.ResetDefaultShortcutToFactory();
                DAStatic.Instance.UserShortCutStatic.ResetEveryUserShortcut(DAUserManager.UserID);
                InitUserShortCut();
            }
            catch (Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
            return bRet;
        }
        /// <summary>
        /// Loads shortcuts from DB. Supports wait and notify with UserShortCutReset and UserShortCutLock for multicaster events.
        /// </summary>
        private void InitUserShortCut()
        {
            try
            {
                // The lock keeps UpdateUserShortcutsInDB from reading m_UserShortCut while it is
                // replaced, and Set releases any caller waiting on the reset event. If the factory
                // throws, Set is not reached on this call.
                lock (m_UserShortCutLock)
                {
                    m_UserShortCut = FactoryPrivate.Instance.CreateILogicUserShortCut(DAUserManager.UserID);
                    m_UserShortCutResetEvent.Set();    
                }
                
            }
            catch (Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
        }
        public List<ILogicUser> GetGroupListFromUserID(int _userID)
        {
            // Each data-layer group of the user is wrapped in an ILogicUser; a failed or throwing
            // query leaves the list empty, never null.
            List<ILogicUser> ListRet = new List<ILogicUser>();

            try
            {
                ReturnCodeGeneric<List<IDAUsers>> rVal = DAStatic.Instance.UsersStatic.GetGroupFromUser(_userID);
                if (rVal)
                {
                    foreach (IDAUsers myDAUser in rVal.ReturnValue)
                    {
                        ListRet.Add(LogicFactoryInternal.Instance.CreateILogicUser("LogicUserManager", myDAUser));
                    }
                }
            }
            catch (Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
            return ListRet;
        }
        /// <summary>
        /// public with InternalsVisibleTo("LogicUserManager") 
        /// </summary>
        public bool UpdateUserShortcutsInDB(ILogicUserShortcuts _logicUserShortcuts)
        {
            bool bRet = true;

            try
            {
                // Blocks until InitUserShortCut has signalled the event, so the keyboard type read
                // from m_UserShortCut below comes from loaded shortcuts.
                m_UserShortCutResetEvent.Wait();
                lock (m_UserShortCutLock)
                {
                    // LOGGER is only a starting value; it is replaced before each write.
                    DAShortcutApplicationTarget appType = DAShortcutApplicationTarget.LOGGER; ;
                    if (_logicUserShortcuts != null)
                    {
                        foreach (ILogicApplicationShortcuts appShortcut in _logicUserShortcuts.Shortcuts)
                        {
                            foreach (ILogicUserShortcutCommand userShortcut in appShortcut.Shortcuts)
                            {
                                // Only commands flagged Updated are written; a failed write sets
                                // the result to false but the loop goes on writing the rest.
                                if (userShortcut.Updated)
                                {
                                    appType = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicShortcutApplicationTarget(appShortcut.Application);

                                    // Besides command, key, target and user ID, the write receives
                                    // two flags: whether the target is WEB and whether the loaded
                                    // keyboard type is AZERTY.
                                    if (!DAStatic.Instance.UserShortCutStatic.UpdateUserShortcutInDB2((int)userShortcut.Command, userShortcut.Key, appType, appType == DAShortcutApplicationTarget.WEB, DAUserManager.UserID, m_UserShortCut.KeyboardType == LogicKeyboardType.Azerty))
                                    {
                                        bRet = false;
                                    }
                                }

                                // The flag is cleared for every command, including ones whose
                                // write failed, so a later call will not retry them unless they
                                // are flagged again.
                                userShortcut.Updated = false;
                            }

                        }
                    }
                }
            }
            catch (Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
            return bRet;
        }
        /// <summary>
        /// public with InternalsVisibleTo("LogicUserManager") 
        /// checks rights
        /// </summary>
        public bool CanViewRessource(uint _SerialNum, CIPRemoteConstants.LsmChannelType _ChannelType, byte _Num, bool _CanControl)
        {
            try
            {
                // Administrators pass without any lookup.
                if (IsAdmin)
                {
                    return true;
                }
                // Players are checked by serial number and channel number; recorders are first
                // mapped to their source item ID and checked with the recorder type already known,
                // which skips a type query.
                if (_ChannelType == CIPRemoteConstants.LsmChannelType.PLAYER)
                {
                    return CanViewPlayer(_SerialNum, _Num, _CanControl);
                }
                else if (_ChannelType == CIPRemoteConstants.LsmChannelType.RECORDER)
                {
                    return CanViewSourceItem(DAUserManager.GetSourceItemIDFromRecorder(_SerialNum, _Num), true, _CanControl);
                }
                else if (_ChannelType == CIPRemoteConstants.LsmChannelType.VTR)
                {
                    // VTR channels are logged as an error and, like any other unhandled type, end
                    // with false.
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, "CanViewRessource not yet defined for Vtr Type");
                }
            }
            catch (Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
            return false;
        }
        /// <summary>
        /// public with InternalsVisibleTo("LogicUserManager") 
        /// </summary>
        public bool CanViewPlayer(uint _SerialNum, byte _Num, bool _CanControl)
        {
            try
            {
                if (IsAdmin)
                {
                    return true;
                }
                // Blanket rights: ContAllPlay covers control requests and ViewAllPlay covers
                // view-only requests; each applies only to its own kind of request.
                if (_CanControl && Rights.ContAllPlay)
                {
                    return true;
                }
                else if (!_CanControl && Rights.ViewAllPlay)
                {
                    return true;
                }
                else
                {
                    // Otherwise the first assigned player matching both serial and number decides.
                    // For example a match whose CanControl is false gives true for a view request
                    // and false for a control request; no match gives false.
                    List<IDAPlayerItem> ActualRessources = DAUserManager.PlayerRessources;

                    foreach (IDAPlayerItem PlayerRess in ActualRessources)
                    {
                        if (PlayerRess.LsmSerialNum.Value == _SerialNum && PlayerRess.Num.Value == _Num)
                        {
                            if (_CanControl)
                            {
                                if (PlayerRess.CanControl.Value)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
            return false;
        }
        /// <summary>
        /// public with InternalsVisibleTo("LogicUserManager") 
        /// </summary>
        public bool CanViewSourceItem(int _SourceItemID, bool _CanControl)
        {
            return CanViewSourceItem(_SourceItemID, false, _CanControl);
        }
        /// <summary>
        /// public with InternalsVisibleTo("LogicUserManager") 
        /// </summary>
        public bool CanViewSourceItem(int _SourceItemID, bool _iKnowItsARecorder, bool _CanControl)
        {
            try
            {
                if (IsAdmin)
                {
                    return true;
                }
                // A blanket recorder right applies only when the item is a recorder, and
                // _iKnowItsARecorder skips the type query. A non-recorder item falls through to
                // the assigned list instead of being refused.
                if (_CanControl && Rights.ContAllRec)
                {
                    if (_iKnowItsARecorder || DAUserManager.GetSourceItemType(_SourceItemID) == CIPRemoteConstants.SourceItemType.STYPE_RECORDER)
                    {
                        return true;
                    }
                }
                else if (!_CanControl && Rights.ViewAllRec)
                {
                    if (_iKnowItsARecorder || DAUserManager.GetSourceItemType(_SourceItemID) == CIPRemoteConstants.SourceItemType.STYPE_RECORDER)
                    {
                        return true;
                    }
                }

                // The first entry with a matching ID decides: view requests pass, control requests
                // need that entry's CanControl flag; no match gives false.
                List<IDASourceItem> myRessList = DAUserManager.SourceItemRessources;

                for (int i = 0; i < myRessList.Count; i++)
                {
                    if (myRessList[i].ID.Value == _SourceItemID)
                    {
                        if (_CanControl)
                        {
                            if (myRessList[i].CanControl.Value)
                            {
                                return true;
                            }
                            return false;
                        }
                        return true;
                    }
                }
            }
            catch (Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
            return false;
        }
        /// <summary>
        /// public with InternalsVisibleTo("LogicUserManager") 
        /// </summary>
        public bool CanViewRecorder(uint _SerialNum, char _camera, bool _CanControl)
        {
            try
            {
                // MulticamUtilities converts the camera letter to a channel number before the byte
                // overload is used.
                return CanViewRecorder(_SerialNum, MulticamUtilities.GetCameraID(_camera), _CanControl);
            }
            catch (Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
            return false;
        }
        /// <summary>
        /// public with InternalsVisibleTo("LogicUserManager") 
        /// </summary>
        public bool CanViewRecorder(uint _SerialNum, byte _Num, bool _CanControl)
        {
            try
            {
                // An error code or a null recorder ID gives false; otherwise the recorder's source
                // item is checked with the recorder type known.
                ReturnCodeGeneric<int?> myReturn = DAStatic.Instance.SourceItemStatic.GetRecorderId(_SerialNum, _Num);
                if (myReturn == ReturnCode.OK && myReturn.ReturnValue != null)
                {
                    return CanViewSourceItem(myReturn.ReturnValue.Value, true, _CanControl);
                }

            }
            catch (Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
            return false;
        }
        /// <summary>
        /// public with InternalsVisibleTo("LogicUserManager") 
        /// </summary>
        public bool IsExistingUser(string _Login)
        {
            return DAUserManager.IsExistingUser(_Login);
        }
        /// <summary>
        /// public with InternalsVisibleTo("LogicUserManager") 
        /// </summary>
        public bool IsNameAlreadyExisting(string _Name)
        {
            return DAUserManager.IsNameAlreadyExisting(_Name);           
        }
        /// <summary>
        /// public with InternalsVisibleTo("LogicUserManager") 
        /// </summary>
        public bool CanWriteOnStorage(int _StorageID)
        {
            return DAUserManager.CanWriteOnStorage(_StorageID);
        }
        /// <summary>
        /// public with InternalsVisibleTo("LogicUserManager") 
        /// </summary>
        public bool CanViewOnePlayerOrRecorderFromXT(uint _SerialNum, bool _noHiLoRights = false, bool _checkOnline = true)
        {
            // Default arguments send false for _noHiLoRights and true for _checkOnline; the whole
            // test runs in the data layer.
            return DAUserManager.QueryDBCanViewOnePlayerOrRecorderFromXT(_SerialNum, _noHiLoRights, _checkOnline);
        }
        /// <summary>
        /// public with InternalsVisibleTo("LogicUserManager") 
        /// </summary>
        public ReturnCodeGeneric<bool> CanIIngestOnSourceItem()
        {
            return DAUserManager.CanIIngestOnSourceItem();
        }
        /// <summary>
        /// public with InternalsVisibleTo("LogicUserManager") 
        /// </summary>
        public bool CanViewIngestSourceItem(uint _lsmSerialNum, int _num)
        {
            try
            {
                // When no recorder ID is returned, reading .Value throws, and the catch turns that
                // into false.
                var sourceItemId = DAStatic.Instance.SourceItemStatic.GetRecorderId(_lsmSerialNum, _num).ReturnValue.Value;
                return CanViewIngestSourceItem(sourceItemId);
            }
            catch (Exception err)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return false;
        }
        /// <summary>
        /// public with InternalsVisibleTo("LogicUserManager") 
        /// </summary>
        public bool CanViewIngestSourceItem(int _SourceItemID)
        {
            try
            {
                // There is no control flag here: admins pass, ViewAllIngestRec passes for recorder
                // items only, and otherwise the item must be in the user's ingest source item
                // list.
                if (IsAdmin)
                {
                    return true;
                }
                if (Rights.ViewAllIngestRec)
                {
                    if(DAUserManager.GetSourceItemType(_SourceItemID) == CIPRemoteConstants.SourceItemType.STYPE_RECORDER)
                    {
                   		return true;
					}
                }

                List<IDASourceItem> myRessList = DAUserManager.IngestSourceItemRessources;

                foreach (IDASourceItem Ress in myRessList)
                {
                    if (Ress.ID == _SourceItemID)
                    {
                        return true;
                    }
                }
            }
            catch (Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
            return false;
        }
        /// <summary>
        /// public with InternalsVisibleTo("LogicUserManager") 
        /// </summary>
        public bool CanConfigureXTServer(int _storageID)
        {
            try
            {
                // Checks run in order: admin, then the right to configure all servers, then
                // whether the storage ID is among the user's storage resources.
                if (IsAdmin)
                {
                    return true;
                }
                if (Rights.CanConfigureAllServers)
                {
                    return true;
                }

                return DAUserManager.StorageRessources.Contains(_storageID);
            }
            catch (Exception errete)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, errete);
            }
            return false;
        }
        /// <summary>
        /// public with InternalsVisibleTo("LogicUserManager")
        /// CanIbis(DAASSET_ITEM.DADevice nopermission) equivalent to CanCreateClip
        /// </summary>
        public bool CanCreateClip(int _UserID)
        {
            ILogicUserManagerPrivate um = null; ;
            bool canCreateClip;

            try
            {
                // The check runs on a separate manager created and authenticated for _UserID, so
                // it answers for that user rather than for this instance's logged-in user.
                um = FactoryPrivate.Instance.CreateUserManager();
                um.AuthentifyUserWithID(_UserID);

                if (um.IsAdmin)
                {
                    canCreateClip = true;
                }
                else
                {
                    // Non-admins are judged by CanIbis on DAASSET_ITEM.Device with an empty ID
                    // array.
                    canCreateClip = um.CanIbis(DAASSET_ITEM.Device, new int[] { });
                }
            }

            catch (Exception err)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                // Any failure, including one during authentication, reports false.
                canCreateClip = false;
            }
            finally
            {
                // The temporary manager is destroyed whether the check succeeded or threw; an
                // error while destroying it is logged and does not change the result.
                try
                {
                    if (um != null)
                    {
                        FactoryPrivate.Instance.Destroy(um); um = null;
                    }
                }
                catch (Exception err)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                }
            }
            return canCreateClip;
        }
        #endregion
    }
}
