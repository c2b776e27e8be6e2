/*
 * Bridges multicam notifications and per-user preferences for the user manager.
 * RegisterPoolingClient subscribes handlers to the client notify source and to the GPI and system
 * reply sources. Those handlers unpack nested object-array payloads into a machine ID and a logic
 * object, then re-raise them as change events keyed by machine ID. Settings are read from the
 * in-memory store held in m_UserSetting, which UpdateUserSettingsFromDB rebuilds under oLock and
 * then announces through m_SettingsChanged. Shortcut lookups wait on a reset event and take
 * m_UserShortCutLock before querying m_UserShortCut, while layout and visibility-group calls pass
 * through to the data-access layer and log failures instead of throwing.
 */
#region Using Directives

using System;
using TORBETOR.IPDirector.Logic;
using System.Collections.Generic;
using System.Windows.Forms;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.DataAccess;
#endregion

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal partial class UserManager : MngtActionBase,ILogicUserManagerPrivate, ILogicUserManagerInternal
    {
        #region Multicam Notifications

        /// <summary>
        /// Sends one configuration change to a single machine over the remote socket and returns
        /// whatever SetConfig reports. Any exception, including one from the enum conversion, is
        /// logged and turned into NOT_OK.
        /// </summary>
        public ReturnCode SetConfigAuxClipOutput(uint _machineId, LogicConfigAuxClipOutput _configAuxClipOutput)
        {
            ReturnCode oRet = ReturnCode.NOT_OK;
            try
            {
                IDAConfig oConfig = DAFactory.Instance.CreateIDAConfig("LogicUserManager");
                oConfig.AuxClipOutput.Value = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicConfigAuxClipOutput(_configAuxClipOutput);

                // The list holds only the AuxClipOutput tag, so SetConfig receives that one field
                // and no other field of the freshly created config object.
                List<IDAConfigTag> lConfigTag = new List<IDAConfigTag>(1);
                lConfigTag.Add(oConfig.AuxClipOutput);
                oRet = LogicStaticInternal.Instance.IpdpStatic.MulticamConfigCommand.SetConfig(_machineId, LogicSocketStaticType.RemoteSocket, lConfigTag);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                oRet = ReturnCode.NOT_OK;
            }

            return oRet;
        }

        /// <summary>
        /// Returns OK unless a subscription throws. In that case the subscriptions made before the
        /// throw stay attached and NOT_OK is returned, so a later UnregisterPoolingClient is still
        /// needed to detach them.
        /// </summary>
        public ReturnCode RegisterPoolingClient(Guid _guid)
        {
            ReturnCode oRet = ReturnCode.OK;
            try
            {
                // The same accept callback is attached for the three notify commands that
                // Event_IpClientGetDataNotify decodes.
                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2 += new IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>.IPEventEventHandler(IpClientGetDataNotify_AcceptMsg);
                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1 += new IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>.IPEventEventHandler(IpClientGetDataNotify_AcceptMsg);
                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1 += new IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>.IPEventEventHandler(IpClientGetDataNotify_AcceptMsg);

                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.Event_DataReceived += new IPEvent<ILogicIpClientGetDataNotify, ILogicEventData>.IPEventEventHandler(Event_IpClientGetDataNotify);

                LogicStaticInternal.Instance.MulticamGPIRespondStatic.Event_DataReceived += new IPEvent<ILogicMulticamGPIRespond, ILogicEventData>.IPEventEventHandler(MulticamGPIRespondStatic_Event_DataReceived);

                LogicStaticInternal.Instance.MulticamSystemRespondStatic.Event_DataReceived += new IPEvent<ILogicMulticamSystemRespond, ILogicEventData>.IPEventEventHandler(MulticamSystemRespondStatic_Event_DataReceived);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                oRet = ReturnCode.NOT_OK;
            } 
            return oRet;
        }

        /// <summary>
        /// Mirrors RegisterPoolingClient handler for handler. Any subscription added there has to
        /// be removed here as well, or it stays attached after the client is unregistered.
        /// </summary>
        public ReturnCode UnregisterPoolingClient(Guid _guid)
        {
            ReturnCode oRet = ReturnCode.OK;
            try
            {
                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2 -= new IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>.IPEventEventHandler(IpClientGetDataNotify_AcceptMsg);
                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1 -= new IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>.IPEventEventHandler(IpClientGetDataNotify_AcceptMsg);
                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1 -= new IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>.IPEventEventHandler(IpClientGetDataNotify_AcceptMsg);

                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.Event_DataReceived -= new IPEvent<ILogicIpClientGetDataNotify, ILogicEventData>.IPEventEventHandler(Event_IpClientGetDataNotify);

                LogicStaticInternal.Instance.MulticamGPIRespondStatic.Event_DataReceived -= new IPEvent<ILogicMulticamGPIRespond, ILogicEventData>.IPEventEventHandler(MulticamGPIRespondStatic_Event_DataReceived);

                LogicStaticInternal.Instance.MulticamSystemRespondStatic.Event_DataReceived -= new IPEvent<ILogicMulticamSystemRespond, ILogicEventData>.IPEventEventHandler(MulticamSystemRespondStatic_Event_DataReceived);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                oRet = ReturnCode.NOT_OK;
            } 
            return oRet;
        }

        /// <summary>
        /// Returns true for every value passed in, without examining it.
        /// </summary>
        bool IpClientGetDataNotify_AcceptMsg(ILogicIpClientGetDataNotify _sender, uint _data)
        {
            return true;
        }

        /// <summary>
        /// Routes each notify message by its Commande value. The expected Parameters layout is an
        /// object array whose element [1] is itself an object array holding {machine ID, payload}.
        /// For example, Parameters = [x, [7u, config]] raises m_ConfigAuxClipOutputsChanged keyed
        /// by 7. A layout that does not match makes a cast throw; the catch below logs it and no
        /// event is raised.
        /// </summary>
        void Event_IpClientGetDataNotify(object sender, ILogicEventData e)
        {
            try
            {
                ILogicEventData oData = (ILogicEventData)e;
                if (oData.Commande == (uint)LogicIpClientGetDataNotify.CMD_NOTIFY_MULTICAM_CONFIG_V2)
                {
                    // Unboxing to uint only succeeds when the boxed value is exactly a uint. A
                    // boxed int here throws and ends up in the catch below.
                    uint machineID = (uint)((object[])((object[])oData.Parameters)[1])[0];
                    IDAConfig dataconfig = (IDAConfig)((object[])((object[])oData.Parameters)[1])[1];

                    // Converts the data-layer value to the logic enum before subscribers see it,
                    // so listeners never receive data-access types.
                    LogicConfigAuxClipOutput oAuxClipOutput = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAConfigAuxClipOutput(dataconfig.AuxClipOutput.Value);
                    m_ConfigAuxClipOutputsChanged.RaiseEvent(this, new KeyValuePair<uint, LogicConfigAuxClipOutput>(machineID, oAuxClipOutput));
                }
                else if (oData.Commande == (uint)LogicIpClientGetDataNotify.CMD_NOTIFY_GPI_IN_INFO_V1)
                {
                    uint machineID = (uint)((object[])((object[])oData.Parameters)[1])[0];
                    IDAInfoGPIIns dataInfoGPIIns = (IDAInfoGPIIns)((object[])((object[])oData.Parameters)[1])[1];
                    // The data-layer GPI input info is wrapped in a logic object through the
                    // factory before it is raised, following the same pattern as the aux clip
                    // branch.
                    ILogicInfoGPIIns oInfoGPIIns = LogicFactoryInternal.Instance.CreateILogicInfoGPIIns("LogicUserManager", dataInfoGPIIns);

                    m_InfoGPIInsChanged.RaiseEvent(this, new KeyValuePair<uint, ILogicInfoGPIIns>(machineID, oInfoGPIIns));
                }
                else if (oData.Commande == (uint)LogicIpClientGetDataNotify.CMD_NOTIFY_GPI_OUT_INFO_V1)
                {
                    uint machineID = (uint)((object[])((object[])oData.Parameters)[1])[0];
                    IDAInfoGPIOuts dataInfoGPIOuts = (IDAInfoGPIOuts)((object[])((object[])oData.Parameters)[1])[1];
                    // This branch is the same as the GPI input branch, but for output info and
                    // m_InfoGPIOutsChanged.
                    ILogicInfoGPIOuts oInfoGPIOuts = LogicFactoryInternal.Instance.CreateILogicInfoGPIOuts("LogicUserManager", dataInfoGPIOuts);

                    m_InfoGPIOutsChanged.RaiseEvent(this, new KeyValuePair<uint, ILogicInfoGPIOuts>(machineID, oInfoGPIOuts));
                }
                else
                {
                    // A command other than the three above reaches this point. It is only logged,
                    // and no change event is raised.
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "Event type not recognized");
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        void MulticamGPIRespondStatic_Event_DataReceived(ILogicMulticamGPIRespond _sender, ILogicEventData _data)
        {
            // Commands other than the TTL GPI reply are ignored without logging. This handler has
            // no try/catch, so a malformed payload throws back into the caller that raised the
            // event.
            if (_data.Commande == (uint)LogicMulticamGPIRespond.CMD_GET_TTL_GPI)
            {

                // In this reply layout, element [1][0] must be a boxed byte. The machine ID comes
                // from element [0] as ILogicMsgInfo, not from [1][0] as in the notify payloads.
                byte message1 = (byte)((object[])((object[])_data.Parameters)[1])[0];
                uint machineID = ((ILogicMsgInfo)((object[])_data.Parameters)[0]).MachineID;
                // A byte of 0 maps to ALWAYS_OPEN, and every other value, for example 1 or 255,
                // maps to ALWAYS_CLOSE.
                m_GpiTTLChanged.RaiseEvent(this, new KeyValuePair<uint, LogicGpiTTL>(machineID, message1 == 0 ? LogicGpiTTL.ALWAYS_OPEN : LogicGpiTTL.ALWAYS_CLOSE));

            }
        }

        /// <summary>
        /// Handles only the PL OSD reply and ignores every other command. There is no try/catch, so
        /// a cast failure on a malformed payload propagates to whoever raised the event.
        /// </summary>
        void MulticamSystemRespondStatic_Event_DataReceived(ILogicMulticamSystemRespond _sender, ILogicEventData _data)
        {
            if (_data.Commande == (uint)LogicMulticamSystemRespond.CMD_REPLY_GET_PL_OSD)
            {
                uint machineID = ((ILogicMsgInfo)((object[])_data.Parameters)[0]).MachineID;
                // Element [1][0] carries the data-layer OSD configuration, which the factory wraps
                // in a logic object on the next line.
                IDAPLOSDConfig daconfig = (IDAPLOSDConfig)((object[])((object[])_data.Parameters)[1])[0];
                ILogicPLOSDConfig plosdconfig = LogicFactoryInternal.Instance.CreateILogicPLOSDConfig("LogicUserManager", daconfig);
                m_PLOSDConfigChanged.RaiseEvent(this, new KeyValuePair<uint, ILogicPLOSDConfig>(machineID, plosdconfig));
            }
        }
        #endregion

        #region User Settings

        /// <summary>
        /// Raises the same event that UpdateUserSettingsFromDB raises after a reload, but without
        /// reloading anything. Listeners re-read whatever the current store already holds.
        /// </summary>
        public void FireSettingsChanged()
        {
            m_SettingsChanged.RaiseEvent(this, new EventArgs());
        }

        /// <summary>
        /// Consults only the in-memory store. It answers false both before any store has been
        /// loaded and when the name is unknown, so false does not tell those cases apart.
        /// </summary>
        public bool IsSettingGlobal(String _settingName)
        {
            if (m_UserSetting == null)
                return false;
            ILogicSettingBasePrivate oSetting = m_UserSetting.GetUserSettingNoDB(_settingName);
            return oSetting != null && oSetting.IsGlobal;
        }

        /// <summary>
        /// Converts the enum member to its name, which is the key the in-memory store is looked up
        /// by.
        /// </summary>
        public bool IsSettingGlobal(LogicSettings _settingId)
        {
            return IsSettingGlobal(Enum.GetName(typeof(LogicSettings), _settingId));
        }

        /// <summary>
        /// Looks the setting up in memory first. If it is not there, a setting object is built from
        /// the database default. The new value is written only when the current value's type
        /// matches T, and the result mirrors the database update. If no store is loaded, the call
        /// on m_UserSetting throws, is logged, and NOT_OK is returned.
        /// </summary>
        public ReturnCode SetSettingValue<T>(LogicSettings _settingId, T _settingValue)
        {
            ReturnCode oRet = ReturnCode.NOT_OK;
            try
            {
                string sSettingName = Enum.GetName(typeof(LogicSettings), _settingId);
                // Enum.GetName returns null for a value that is not defined in LogicSettings. Such
                // a value therefore yields NOT_OK without touching the store or the database.
                if (!string.IsNullOrEmpty(sSettingName))
                {
                    ILogicSettingBasePrivate oSetting = m_UserSetting.GetUserSettingNoDB(sSettingName);
                    if (oSetting == null) // Before is the setting does not exist
                    {
                        IDASettingDBBase oDBSetting = DAStatic.Instance.UserSettingStatic.GetDefaultSettingFromDB(sSettingName);
                        oSetting = (ILogicSettingBasePrivate)LogicFactoryInternal.Instance.CreateILogicSettingBase(m_LogType, oDBSetting);
                    }

                    // The type gate uses the current value's runtime type. A setting holding a
                    // boxed int passes with T = int but fails with T = long, because a boxed int
                    // is not a long. A setting whose current Value is null fails the check for
                    // every T.
                    if (oSetting != null && oSetting.Value is T)
                    {
                        oSetting.Value = _settingValue;
                        // The returned code depends only on whether the database update reports
                        // success.
                        if (m_UserSetting.UpdateUserSettingInDB(oSetting, this.DAUserManager))
                            oRet = ReturnCode.OK;
                        else
                            oRet = ReturnCode.NOT_OK;
                    }
                    else
                        oRet = ReturnCode.NOT_OK;
                }
                else
                    oRet = ReturnCode.NOT_OK;
            }
            catch(Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            
            return oRet;
        }

        /// <summary>
        /// Reads only from memory. It returns NOT_OK with default(T) when no store is loaded, when
        /// the name is unknown, or when the stored value is not a T. For example, requesting a
        /// string for a setting that holds a bool gives NOT_OK with null. The last two cases both
        /// log the same "Missing setting" message.
        /// </summary>
        public ReturnCodeGeneric<T> GetSettingValue<T>(String _settingName)
        {
            if (m_UserSetting == null)
            {
                return new ReturnCodeGeneric<T>(ReturnCode.NOT_OK, default(T));
            }

            try
            {
                ILogicSettingBasePrivate oSetting = m_UserSetting.GetUserSettingNoDB(_settingName);
                if (oSetting != null && oSetting.Value is T)
                {
                    // The cast succeeds because the is-check on the line above has already
                    // confirmed the runtime type.
                    return new ReturnCodeGeneric<T>(ReturnCode.OK, (T)oSetting.Value);
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "Missing setting: " + _settingName);
                    return new ReturnCodeGeneric<T>(ReturnCode.NOT_OK, default(T));
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                return new ReturnCodeGeneric<T>(ReturnCode.NOT_OK, default(T));
            }
        }

        /// <summary>
        /// Converts the enum member to its name and defers to the string overload. An undefined
        /// value passes a null name on to that overload.
        /// </summary>
        public ReturnCodeGeneric<T> GetSettingDefaultValue<T>(LogicSettings _settingId)
        {
            return GetSettingDefaultValue<T>(Enum.GetName(typeof(LogicSettings), _settingId));
        }

        /// <summary>
        /// Reads DefaultValue rather than the current Value. A missing setting and a wrong type are
        /// logged with different messages. There is no null check on m_UserSetting here, so an
        /// unloaded store throws, is logged by the catch, and returns NOT_OK.
        /// </summary>
        public ReturnCodeGeneric<T> GetSettingDefaultValue<T>(String _settingName)
        {
            ReturnCodeGeneric<T> oRetGeneric;
            try
            {
                ILogicSettingBasePrivate oSetting = m_UserSetting.GetUserSettingNoDB(_settingName);
                if (oSetting == null)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, "Missing setting: " + _settingName);
                    oRetGeneric = new ReturnCodeGeneric<T>(ReturnCode.NOT_OK, default(T));
                }
                else if (oSetting.DefaultValue is T)
                {
                    oRetGeneric = new ReturnCodeGeneric<T>(ReturnCode.OK, (T)oSetting.DefaultValue);
                }
                else
                {
                    // sFound holds the stored default's runtime type name, or a fixed marker when
                    // the default is null, because null has no type to report. The message places
                    // it after "expected type" and places T after "received type".
                    String sFound = "";
                    if (oSetting.DefaultValue == null)
                    {
                        sFound = "'null --> not an object'";
                    }
                    else
                    {
                        sFound = oSetting.DefaultValue.GetType().FullName;
                    }

                    InfraStaticPublic.Instance.Log.AddException(m_LogType, "Wrong setting type for: " + _settingName + " , expected type: " + sFound + ", received type " + typeof(T).FullName);
                    oRetGeneric = new ReturnCodeGeneric<T>(ReturnCode.NOT_OK, default(T));
                }
            }
            catch(Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                oRetGeneric = new ReturnCodeGeneric<T>(ReturnCode.NOT_OK, default(T));
            }

            return oRetGeneric; 
        }

        /// <summary>
        /// The boolean result of the reload is discarded. UpdateUserSettingsFromDB already catches
        /// and logs its own failures, so this catch only adds a second safety net.
        /// </summary>
        private void InitUserSetting()
        {
            try
            {
                UpdateUserSettingsFromDB();                
            }
            catch(Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Rebuilds the settings store for the current user under oLock and returns true only on
        /// success. With a UserID below 1, a session authenticated from the service returns false
        /// quietly. Any other session throws; the catch logs the exception and also returns false,
        /// so the two paths differ only in the log entry.
        /// </summary>
        public bool UpdateUserSettingsFromDB()
        {
            try
            {
                lock (oLock)
                {
                    if (this.DAUserManager.UserID < 1)
                    {
                        if (!this.DAUserManager.IsAuthentifiedFromService)
                            throw new ApplicationException("Invalid UserID in UpdateUserSettingsFromDB()");
                        return false;
                    }
                    // A new setting store is fully loaded before it replaces the old one, so readers see
                    // either the old set or the fully loaded new one.
                    var oUserSetting = FactoryPrivate.Instance.CreateILogicUserSetting(this.DAUserManager.UserID);
                    oUserSetting.LoadUserSettingsIntoMemory(this.DAUserManager);
                    m_UserSetting = oUserSetting;
                }
                // Raised after the lock is released and only when a reload succeeded. Failed or
                // skipped reloads notify no one.
                m_SettingsChanged.RaiseEvent(this, new EventArgs());
                return true;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                return false;
            }
        }
        #endregion

        #region User Shortcut
        /// <summary>
        /// As with settings, the result of the reload is discarded and failures are logged by the
        /// method it calls.
        /// </summary>
        private void InitUserShortcut()
        {
            try
            {
                UpdateUserShortcutsFromDB();
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Uses the same UserID guard and oLock as the settings reload. It returns true whenever
        /// InitUserShortCut returns without throwing, because nothing else is checked.
        /// </summary>
        public bool UpdateUserShortcutsFromDB()
        {
            try
            {
                lock (oLock)
                {
                    if (this.DAUserManager.UserID < 1)
                    {
                        if (!this.DAUserManager.IsAuthentifiedFromService)
                            throw new ApplicationException("Invalid UserID in UpdateUserShortcutsFromDB()");
                        return false;
                    }

                    InitUserShortCut();
                }
                return true;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                return false;
            }
        }

        /// <summary>
        /// Wait() is called with no timeout, so a lookup blocks until m_UserShortCutResetEvent is
        /// set. The lock then keeps the read from overlapping other holders of m_UserShortCutLock.
        /// Any exception, such as m_UserShortCut being null, is logged and mapped to
        /// LogicShortcutCommand.NONE.
        /// </summary>
        public LogicShortcutCommand GetShortcut(Keys _Keys, LogicShortcutApplicationTarget _ApplicationTypes)
        {
            try
            {
                m_UserShortCutResetEvent.Wait();
                lock (m_UserShortCutLock)
                {
                    return m_UserShortCut.GetUserShortcutNoDB(_Keys, _ApplicationTypes);
                }

            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                return LogicShortcutCommand.NONE;
            }
        }

        /// <summary>
        /// This is the reverse lookup from a command to its key combination. It uses the same wait
        /// and lock, and a failure returns Keys.None.
        /// </summary>
        public Keys GetShortcut(LogicShortcutCommand _Shortcut, LogicShortcutApplicationTarget _ApplicationTypes)
        {
            try
            {
                m_UserShortCutResetEvent.Wait();
                lock (m_UserShortCutLock)
                {
                    return m_UserShortCut.GetUserShortcutNoDB(_Shortcut, _ApplicationTypes);
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                return Keys.None;
            }
        }
        #endregion

        #region IPLayout
        /// <summary>
        /// The layout file is startup.layout under the application's startup path. Holding oLock
        /// keeps the load from running at the same time as a settings or shortcut reload. Errors
        /// are only logged, so the caller cannot tell whether the load happened.
        /// </summary>
        public void LoadLayout()
        {
            try
            {
                lock (this.oLock)
                    this.DAUserManager.LoadLayout(ApplicationUtilities.StartupPath + "\\startup.layout");
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Writes to the same startup.layout path that LoadLayout reads, so the next load picks up
        /// what is saved here.
        /// </summary>
        public void SaveLayout()
        {
            try
            {
                lock (this.oLock)
                    this.DAUserManager.SaveLayout(ApplicationUtilities.StartupPath + "\\startup.layout");
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Type, Status and the ascending Name ordering are set on the object whose SelectFromDB is
        /// called, which yields available group entries sorted by name. On any failure the list is
        /// empty rather than null, so callers cannot tell a failure from having no groups.
        /// </summary>
        public List<ILogicUser> GetGroupOfVisibility()
        {
            List<ILogicUser> res = new List<ILogicUser>();
            try
            {
                IDAUsers users = DAFactory.Instance.CreateIDAUsers("LogicUserManager");
                users.Type.Value = CIPRemoteConstants.UserType.IP_DIRECTOR_GROUPS;
                users.Status.Value = CIPRemoteConstants.UsersStatus.IPDIRECTOR_STATUS_AVAILABLE;
                IDAOrderBy<IDAUsers> orderby = DAFactory.Instance.CreateIDAOrderBy<IDAUsers>("LogicUserManager");
                orderby.Add(users, users.Name, DAOrderType.ASC);
                ReturnCodeGeneric<List<IDAUsers>> ret = users.SelectFromDB(false, orderby);
                // ret is tested directly as a condition. When it is false, no entries are added
                // and the empty list is returned.
                if (ret)
                {
                    foreach (IDAUsers ousers in ret.ReturnValue)
                    {
                        res.Add(LogicFactoryInternal.Instance.CreateILogicUser("LogicUserManager", ousers));
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            return res;
        }

        /// <summary>
        /// Unlike GetGroupOfVisibility, failure leaves ReturnValue null, and the return code is set
        /// to OK only when the data layer succeeds with a non-null list. For example, a successful
        /// query with zero rows gives OK and an empty list, while a failed query or an exception
        /// gives null.
        /// </summary>
        public ReturnCodeGeneric<List<ILogicUser>> GetGroupOfVisibilityForElements(LogicElements _Element, int _ID)
        {
            ReturnCodeGeneric<List<ILogicUser>> oRetGeneric = new ReturnCodeGeneric<List<ILogicUser>>(null);
            List<ILogicUser> res = null;
            try
            {
                // Converts the logic element kind to its data-layer equivalent before querying the
                // groups linked to that element's _ID.
                ReturnCodeGeneric<List<IDAUsers>> ret = DAStatic.Instance.UsersStatic.GetGroupsOfVisibilityForElement(LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicElements(_Element), _ID);
                if (ret && ret.ReturnValue != null)
                {
                    res = new List<ILogicUser>();

                    foreach (IDAUsers ousers in ret.ReturnValue)
                    {
                        ILogicUser oLogicUser = LogicFactoryInternal.Instance.CreateILogicUser("GetGroupOfVisibilityForElements", ousers);
                        res.Add(oLogicUser);
                    }

                    oRetGeneric.ReturnCode = ReturnCode.OK;
                    oRetGeneric.ReturnValue = res;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            return oRetGeneric;
        }

        #endregion



    }
}
