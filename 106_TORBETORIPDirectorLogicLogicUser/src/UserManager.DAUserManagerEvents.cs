/*
 * Part of UserManager that builds and runs one-shot action objects and reacts to data-access and
 * notification events for the current user. Each Create...Action method gets a fresh action from
 * LogicFactory, builds its params and returns that action's check result. The matching Execute
 * overload gets another fresh action to run the check, and both kinds destroy their action in
 * finally. The data-access handlers refresh the cached default player, playlist and bin and raise
 * logic-level events. A user change resets bin history, language and the owned-asset list, which
 * the asset-notify handler then keeps in step.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicIpdp;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal partial class UserManager : MngtActionBase, ILogicUserManagerPrivate
    {
        /// <summary>
        /// Returns NOT_OK with no value when the factory yields no action or an exception is
        /// logged. When CreateParams fails or gives no value, its return code is copied onto the
        /// result so the caller sees why. Only valid params reach CheckParams, which is given this
        /// manager as context.
        /// </summary>
        public ReturnCodeGeneric<ILogicSetTTLGpiCheck> CreateSetTTLGpiAction(uint _machineID, LogicGpiTTL _gpiTTL) {
            ILogicSetTTLGpiAction action = null;
            ReturnCodeGeneric<ILogicSetTTLGpiParams> checkParams = null;

            ReturnCodeGeneric<ILogicSetTTLGpiCheck> result = new ReturnCodeGeneric<ILogicSetTTLGpiCheck>(ReturnCode.NOT_OK, null);
            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicSetTTLGpiAction>("ILogicUserManager - CreateSetTTLGpiAction");
                if (action == null)
                    return result;

                checkParams = action.CreateParams(_machineID, _gpiTTL);
                if (checkParams != ReturnCode.OK || checkParams.ReturnValue == null)
                {
                    // Returning here still runs finally, so the action is destroyed on this path
                    // too.
                    result.ReturnCode = checkParams;
                    return result;
                }

                result = action.CheckParams(this, checkParams.ReturnValue);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The action is released whether checking succeeded or threw; Execute later asks
                // the factory for a new instance instead of reusing this one.
                if (action != null)
                {
                    LogicFactory.Instance.Destroy(action);
                    action = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Runs an already-checked request: a new action instance from the factory executes the
        /// check with this manager as context. Any exception is logged and leaves the result NOT_OK
        /// with no value.
        /// </summary>
        public ReturnCodeGeneric<ILogicSetTTLGpiExecute> Execute(ILogicSetTTLGpiCheck _checkParams)
        {
            ILogicSetTTLGpiAction action = null;
            ReturnCodeGeneric<ILogicSetTTLGpiExecute> result = new ReturnCodeGeneric<ILogicSetTTLGpiExecute>(ReturnCode.NOT_OK, null);

            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicSetTTLGpiAction>("ILogicUserManager - Execute - SetTTLGpi");
                result = action.Execute(this, _checkParams);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (action != null)
                {
                    LogicFactory.Instance.Destroy(action);
                    action = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the check through the manager held by LogicStatic rather than through this
        /// instance, then runs it here only when the check result tests true.
        /// </summary>
        public ReturnCode SendPLOSDConfig(uint _machineId, ILogicPLOSDConfig _PLOSDConfig)
        {
            ReturnCode Result = ReturnCode.OK;
            try
            {
                ReturnCodeGeneric<ILogicSetPLOSDConfigCheck> action = LogicStatic.Instance.UserManagerStatic.CreateSetPLOSDConfigAction(_machineId, _PLOSDConfig);
                if (action)
                {
                     this.Execute(action.ReturnValue);
                }
            }
            
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return Result;

        }

        /// <summary>
        /// Same flow as CreateSetTTLGpiAction: NOT_OK when there is no action or an exception
        /// occurs, the CreateParams code copied on failure, otherwise the CheckParams result.
        /// </summary>
        public ReturnCodeGeneric<ILogicSetPLOSDConfigCheck> CreateSetPLOSDConfigAction(uint _machineId,ILogicPLOSDConfig _PLOSDConfig)
        {
            ILogicSetPLOSDConfigAction action = null;
            ReturnCodeGeneric<ILogicSetPLOSDConfigParams> checkParams = null;

            ReturnCodeGeneric<ILogicSetPLOSDConfigCheck> result = new ReturnCodeGeneric<ILogicSetPLOSDConfigCheck>(ReturnCode.NOT_OK, null);
            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicSetPLOSDConfigAction>("ILogicUserManager - CreateSetPLOSDConfigAction");
                if (action == null)
                    return result;

                checkParams = action.CreateParams(_machineId,_PLOSDConfig);
                if (checkParams != ReturnCode.OK || checkParams.ReturnValue == null)
                {
                    result.ReturnCode = checkParams;
                    return result;
                }

                result = action.CheckParams(this, checkParams.ReturnValue);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (action != null)
                {
                    LogicFactory.Instance.Destroy(action);
                    action = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Executes a PLOSD check on a fresh action instance, logging any exception and returning
        /// NOT_OK with no value in that case.
        /// </summary>
        public ReturnCodeGeneric<ILogicSetPLOSDConfigExecute> Execute(ILogicSetPLOSDConfigCheck _checkParams)
        {
            ILogicSetPLOSDConfigAction action = null;
            ReturnCodeGeneric<ILogicSetPLOSDConfigExecute> result = new ReturnCodeGeneric<ILogicSetPLOSDConfigExecute>(ReturnCode.NOT_OK, null);

            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicSetPLOSDConfigAction>("ILogicUserManager - Execute - SetPLOSDConfig");
                result = action.Execute(this, _checkParams);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {               
                if (action != null)
                {
                    LogicFactory.Instance.Destroy(action);
                    action = null;
                }
            }
            return result;
        }

        /// <summary>
        /// The settings object is passed straight to CreateParams; any rejection of it shows up as
        /// the copied params return code, not as an exception.
        /// </summary>
        public ReturnCodeGeneric<ILogicSaveTimeStampedSettingsCheck> CreateSaveTimeStampedSettingsAction(ILogicTimeStampedSettings _settings)
        {
            ILogicSaveTimeStampedSettingsAction action = null;
            ReturnCodeGeneric<ILogicSaveTimeStampedSettingsParams> checkParams = null;

            ReturnCodeGeneric<ILogicSaveTimeStampedSettingsCheck> result = new ReturnCodeGeneric<ILogicSaveTimeStampedSettingsCheck>(ReturnCode.NOT_OK, null);
            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicSaveTimeStampedSettingsAction>("ILogicUserManager - CreateSaveTimeStampedSettingsAction");
                if (action == null)
                    return result;

                checkParams = action.CreateParams(_settings);
                if (checkParams != ReturnCode.OK || checkParams.ReturnValue == null)
                {
                    result.ReturnCode = checkParams;
                    return result;
                }

                result = action.CheckParams(this, checkParams.ReturnValue);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (action != null)
                {
                    LogicFactory.Instance.Destroy(action);
                    action = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Runs a checked save of time-stamped settings on a new action instance, with this manager
        /// as the execution context.
        /// </summary>
        public ReturnCodeGeneric<ILogicSaveTimeStampedSettingsExecute> Execute(ILogicSaveTimeStampedSettingsCheck _checkParams)
        {
            ILogicSaveTimeStampedSettingsAction action = null;
            ReturnCodeGeneric<ILogicSaveTimeStampedSettingsExecute> result = new ReturnCodeGeneric<ILogicSaveTimeStampedSettingsExecute>(ReturnCode.NOT_OK, null);

            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicSaveTimeStampedSettingsAction>("ILogicUserManager - Execute - SaveTimeStampedSettings");
                result = action.Execute(this, _checkParams);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (action != null)
                {
                    LogicFactory.Instance.Destroy(action);
                    action = null;
                }
            }
            return result;
        }
        /// <summary>
        /// No input is needed, so the only failures before checking come from the factory, from
        /// CreateParams or from an exception.
        /// </summary>
        public ReturnCodeGeneric<ILogicResetTimeStampedSettingsCheck> CreateResetTimeStampedSettingsAction()
        {
            ILogicResetTimeStampedSettingsAction action = null;
            ReturnCodeGeneric<ILogicResetTimeStampedSettingsParams> checkParams = null;

            ReturnCodeGeneric<ILogicResetTimeStampedSettingsCheck> result = new ReturnCodeGeneric<ILogicResetTimeStampedSettingsCheck>(ReturnCode.NOT_OK, null);
            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicResetTimeStampedSettingsAction>("ILogicUserManager - CreateResetTimeStampedSettingsAction");
                if (action == null)
                    return result;

                checkParams = action.CreateParams();
                if (checkParams != ReturnCode.OK || checkParams.ReturnValue == null)
                {
                    result.ReturnCode = checkParams;
                    return result;
                }

                result = action.CheckParams(this, checkParams.ReturnValue);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (action != null)
                {
                    LogicFactory.Instance.Destroy(action);
                    action = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Runs a checked reset on its own action instance. The instance is destroyed in finally,
        /// even when Execute throws.
        /// </summary>
        public ReturnCodeGeneric<ILogicResetTimeStampedSettingsExecute> Execute(ILogicResetTimeStampedSettingsCheck _checkParams)
        {
            ILogicResetTimeStampedSettingsAction action = null;
            ReturnCodeGeneric<ILogicResetTimeStampedSettingsExecute> result = new ReturnCodeGeneric<ILogicResetTimeStampedSettingsExecute>(ReturnCode.NOT_OK, null);

            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicResetTimeStampedSettingsAction>("ILogicUserManager - Execute - ResetTimeStampedSettings");
                result = action.Execute(this, _checkParams);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (action != null)
                {
                    LogicFactory.Instance.Destroy(action);
                    action = null;
                }
            }
            return result;

        }
        #region delegate
        private delegate void UserChangedHandler(int _UserID);
        private delegate void UserHasChangedHandler(int _NewUserID);
        #endregion

        /// <summary>
        /// Ignores the item it receives. It drops the cached m_DefaultPlayer and raises
        /// m_DefaultPlayerChanged with whatever the DefaultPlayer property then returns. Anything
        /// thrown while clearing or raising is logged and not rethrown.
        /// </summary>
        private void DAUserManager_DefaultPlayerChanged(IDAUserManager _sender, IDAPlayerItem _data)
        {
            try
            {
                m_DefaultPlayer = null;
                m_DefaultPlayerChanged.RaiseEvent(this, DefaultPlayer);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Same pattern as the player handler: the received playlist item is not used, the cache is
        /// cleared and the event carries the DefaultPlaylist property.
        /// </summary>
        private void DAUserManager_DefaultPlaylistChanged(IDAUserManager _sender, IDAIpdBasedPlaylistItem _data)
        {
            try
            {
                m_DefaultPlaylist = null;
                m_DefaultPlaylistChanged.RaiseEvent(this, DefaultPlaylist);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Unlike the player and playlist handlers, the bin cache is rebuilt at once from the
        /// received item. CreateILogicBin wraps it under the name DefaultBin, or the cache becomes
        /// null when the item is null, and the event then carries the DefaultBin property.
        /// </summary>
        private void DAUserManager_DefaultBinChanged(IDAUserManager _sender, IDABin _data)
        {
            try
            {
                if (_data == null)
                    m_DefaultBinCached = null;
                else
                    m_DefaultBinCached = LogicFactoryInternal.Instance.CreateILogicBin("DefaultBin", _data);

                m_DefaultBinChanged.RaiseEvent(this, DefaultBin);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Runs on each user switch in a fixed order. Bin history is cleared and the resource
        /// language is set to UserLanguage before subscribers of m_UserHasChanged run. The
        /// owned-asset list is reloaded only after them, so those handlers still see the previous
        /// list and count.
        /// </summary>
        private void DAUserManager_UserHasChanged(IDAUserManager _sender, int _data)
        {
            try
            {
                ClearBinHistory();

                InfraStaticPublic.Instance.RessourceStringManagement.SetLanguage(UserLanguage);

                m_UserHasChanged.RaiseEvent(this, _data);

                if (_data != -1 && LogicStaticInternal.Instance.BinManagerStatic != null) //first time during user selection process, must not create the bins
                {
                    // Replaces the whole owned-asset list and sets the count to its length; the
                    // asset-notify handler then adjusts both one asset at a time.
                    m_AssetCountOwnerList = DAUserManager.GetListNbClips().ReturnValue;
                    m_AssetCountOwner = m_AssetCountOwnerList.Count;

                    // Bin subfolders are created only when the current user holds the
                    // DABIN.CREATE_BIN_FOLDER right.
                    bool canCreateUserBinSubfolders = CanI(DABIN.CREATE_BIN_FOLDER);
                    if (canCreateUserBinSubfolders)
                    {
                        LogicStaticInternal.Instance.BinManagerStatic.CreateUserBinStructure();  //the first time, create the users bins. In case of change of user, will be created only if they do not already exist
                    }
                }
                ILogicBin binToCache = DefaultBin;

                // The search range is set back to 10 on every user change, including the -1 pass
                // that skips the asset and bin setup.
                RangeForSearch = 10;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Keeps m_AssetCountOwnerList and m_AssetCountOwner in step from asset notifications.
        /// Parameters is an object array whose element 1 is the payload array. The Contains tests
        /// make repeated notifications harmless: with list {5, 7} and count 2, a creation of asset
        /// 9 by the current user gives {5, 7, 9} and raises 3, and a second creation of 9 changes
        /// nothing.
        /// </summary>
        private void IpClientAssetItemNotifyStatic_Event_DataReceived(ILogicIpClientAssetItemNotify _sender, ILogicEventData _data)
        {
            int userId = 0;
            int idasset = 0;
            try
            {
                switch (_data.Commande)
                {
                    // For a creation, the owner id is at payload index 3 and the asset id at index
                    // 4; only assets owned by the current UserID are counted.
                    case (int)LogicIpClientAssetItemNotify.CMD_ASSETITEM_CREATED_V1:
                       userId =(int)((object[])((object[])_data.Parameters)[1])[2+1];
                        idasset = (int)((object[])((object[])_data.Parameters)[1])[3+1];
                        if (userId == UserID)
                        {
                            if (!m_AssetCountOwnerList.Contains(idasset))
                            {
                                m_AssetCountOwnerList.Add(idasset);
                                m_AssetCountOwner++;
                                m_NbClipsChanged.RaiseEvent(this, m_AssetCountOwner);
                            }
                        }
                        break;
                    // For a deletion, the layout is shifted down by one: owner id at index 2 and
                    // asset id at index 3. An asset not in the list is ignored, so the count moves
                    // only together with the list.
                    case (int)LogicIpClientAssetItemNotify.CMD_ASSETITEM_DELETED_V1:
                        userId = (int)((object[])((object[])_data.Parameters)[1])[1+1];
                        idasset = (int)((object[])((object[])_data.Parameters)[1])[2+1];
                        if (userId == UserID)
                        {
                            if (m_AssetCountOwnerList.Contains(idasset))
                            {
                                m_AssetCountOwnerList.Remove(idasset);
                                m_AssetCountOwner--;
                                m_NbClipsChanged.RaiseEvent(this, m_AssetCountOwner);
                            }
                        }
                        break;
                    // No owner test applies in this case: any listed asset whose id changes is
                    // removed and the count lowered, whichever user the notification concerns.
                    case (int)LogicIpClientAssetItemNotify.CMD_ASSETID_CHANGED_FOR_ASSETITEM_V1:
                        // Only the first id, the asset's old id, is matched against the owned list; the
                        // other two are read but not used.
                        int idasset1 = (int)((object[])((object[])_data.Parameters)[1])[0];//id_asset
                        int idasset2 = (int)((object[])((object[])_data.Parameters)[1])[1];//id_extern1
                        int idasset3 = (int)((object[])((object[])_data.Parameters)[1])[2];//id_extern2
                        if (m_AssetCountOwnerList.Contains(idasset1))
                        {
                            m_AssetCountOwnerList.Remove(idasset1);
                            m_AssetCountOwner--;
                            m_NbClipsChanged.RaiseEvent(this, m_AssetCountOwner);
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Every read and cast happens before any change to the list, so a payload of
                // another shape throws and is logged with the list and count left as they were.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Releases the data-access user manager and detaches notification handlers. The
        /// data-access manager is destroyed through DAFactory only when it is not the shared
        /// DAStatic.Instance.UserManager, which this method leaves alive.
        /// </summary>
        public void Dispose()
        {
            try
            {
                #region DA USER MANAGER
                if (DAUserManager != null)
                {
                    // UnregisterDaUserManager works through DAUserManager, so it runs before
                    // m_DAUserManager is cleared.
                    UnregisterDaUserManager();
                    if (!object.ReferenceEquals(DAUserManager, DAStatic.Instance.UserManager))
                        DAFactory.Instance.Destroy(DAUserManager);

                    m_DAUserManager = null;
                }
                #endregion

                // These two notify handlers are removed whether or not a data-access manager was
                // present. The asset-notify handler is removed only inside
                // UnregisterDaUserManager, so it is detached only when DAUserManager is non-null.
                LogicStaticInternal.Instance.IpClientPlaylistNotifyStatic.Event_DataReceived -= new IPEvent<ILogicIpClientPlaylistNotify, ILogicEventData>.IPEventEventHandler(Event_ClipListNotifyDataReceived);
                LogicStaticInternal.Instance.IpClientBinNotifyStatic.Event_DataReceived -= new IPEvent<ILogicIpClientBinNotify, ILogicEventData>.IPEventEventHandler(Event_IpClientBinNotify);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Removes the four data-access event handlers and the asset-notify handler. Each is
        /// removed with a new delegate over the same method on this instance, which compares equal
        /// to the delegate that was added. A failure is logged, and the removals after the failing
        /// one are skipped.
        /// </summary>
        private void UnregisterDaUserManager()
        {
            try
            {
                DAUserManager.DefaultBinChanged -= new IPEvent<IDAUserManager, IDABin>.IPEventEventHandler(DAUserManager_DefaultBinChanged);
                DAUserManager.DefaultPlaylistChanged -= new IPEvent<IDAUserManager, IDAIpdBasedPlaylistItem>.IPEventEventHandler(DAUserManager_DefaultPlaylistChanged);
                DAUserManager.DefaultPlayerChanged -= new IPEvent<IDAUserManager, IDAPlayerItem>.IPEventEventHandler(DAUserManager_DefaultPlayerChanged);
                DAUserManager.UserHasChanged -= new IPEvent<IDAUserManager, int>.IPEventEventHandler(DAUserManager_UserHasChanged);

                LogicStaticInternal.Instance.IpClientAssetItemNotifyStatic.Event_DataReceived -=new IPEvent<ILogicIpClientAssetItemNotify,ILogicEventData>.IPEventEventHandler(IpClientAssetItemNotifyStatic_Event_DataReceived);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// To store a value with a bool
        /// usefull for HashSet to check if we have the same value, ignoring the bool
        /// </summary>
        public class IntBool : IEquatable<IntBool>
        {
            public int key { get; set; }
            public bool? value { get; set; }
            public IntBool(int _key, bool? _value = null)
            {
                key = _key;
                value = _value;
            }

            /// <summary>
            /// Keys must match, and the values are compared only when both are set, so a null value
            /// matches either true or false. For key 3, (3,true) and (3,false) each equal (3,null)
            /// but not each other. A HashSet holding (3,null) therefore rejects both, while one
            /// holding (3,true) accepts (3,false) but rejects (3,null).
            /// </summary>
            public bool Equals(UserManager.IntBool other)
            {
                if (other != null)
                {
                    if (key == other.key)
                    {
                        if (value != null && other.value != null)
                            return (value.Value == other.value.Value);
                        return true;
                    }
                    return false;
                }
                return false;
            }
            /// <summary>
            /// Any object that is not an IntBool, including null, compares unequal.
            /// </summary>
            public override bool Equals(object obj)
            {
                IntBool compare = obj as IntBool;
                if (compare != null)
                    return Equals(compare);
                return false;
            }
            /// <summary>
            /// Hashing on the key alone keeps equal objects on equal hashes, since Equals never
            /// matches different keys; all values of one key share a hash.
            /// </summary>
            public override int GetHashCode()
            {
                return key;//for our usage, take key as hash identifier
            }
            /// <summary>
            /// A null value formats as empty text, so key 3 with no value prints as the key
            /// followed by a trailing space.
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0} {1}", key, value);
            }
        }
    }
}
