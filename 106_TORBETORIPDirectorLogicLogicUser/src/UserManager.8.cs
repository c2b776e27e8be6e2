using System;
using System.Collections.Generic;
using Infra = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using BaseObj = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using BaseStatic = TORBETOR.IPDirector.BaseClass.BaseStatic;
using DA = TORBETOR.IPDirector.DataAccess.DAStatic;
using DAFactory = TORBETOR.IPDirector.DataAccess.DAFactory;
using DAO = TORBETOR.IPDirector.DataAccess.DADataObject;
using DAOI = TORBETOR.IPDirector.DataAccess.DADataObjectInternal;
using Logic = TORBETOR.IPDirector.Logic.LogicFactory;
using LogicInternal = TORBETOR.IPDirector.Logic.LogicFactoryInternal;
using LogicData = TORBETOR.IPDirector.Logic.LogicData;
using LogicAction = TORBETOR.IPDirector.Logic.LogicAction;
using LogicDataInternal = TORBETOR.IPDirector.Logic.LogicDataInternal;
using TORBETOR.IPDirector.BaseClass;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    #region UserManager

    internal partial class UserManager : LogicAction.MngtActionBase, LogicAction.ILogicUserManager, LogicAction.ILogicUserManagerPrivate, LogicAction.ILogicUserManagerInternal
    {
        #region ILogicUserManager Members

        /// <summary>
        /// Reads LANGUAGE Objects
        /// </summary>
        /// <returns>Infra ReturnCode + List of Languages</returns>
        public Infra.ReturnCodeGeneric<System.Collections.Generic.List<LogicData.ILogicLanguage>> GetLanguages()
        {
            // Starts as OK with an empty list. Only an exception turns it to NOT_OK, so a select
            // that reports failure still returns OK with an empty list.
            Infra.ReturnCodeGeneric<System.Collections.Generic.List<LogicData.ILogicLanguage>> returnCode = new Infra.ReturnCodeGeneric<List<LogicData.ILogicLanguage>>(Infra.ReturnCode.OK, new List<LogicData.ILogicLanguage>());
            try
            {
                // Creates a fresh data-access object on each call; the string only identifies the
                // caller.
                DAO.IDALanguage daObj = DAFactory.Instance.CreateIDALanguage("LogicUserManager");

                Infra.ReturnCodeGeneric<System.Collections.Generic.List<DAO.IDALanguage>> daRetCt = daObj.SelectFromDB(false);

                // The cast reads the select's status. Languages are added only when it is OK.
                if ((Infra.ReturnCode)daRetCt)
                {
                    // If an exception is thrown partway through this loop, the languages already
                    // added stay in the list and are returned with NOT_OK.
                    foreach (DAO.IDALanguage temp in daRetCt.ReturnValue)
                    {
                        returnCode.ReturnValue.Add(LogicInternal.Instance.CreateILogicLanguage("LogicUserManager", temp));
                    }
                }
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
                // The list keeps whatever was added before the exception, so callers must check
                // the code before trusting the list.
                returnCode.ReturnCode = Infra.ReturnCode.NOT_OK;
            }

            return returnCode;
        }

        /// <summary>
        /// Return username corresponding to userID
        /// </summary>
        /// <returns>username</returns>
        public string GetUserName(int _userID)
        {
            // Returned unchanged when the lookup throws, so an empty string means the name could
            // not be read.
            string userLogin = "";
            try
            {
                userLogin = DA.Instance.UserManager.GetUserName(_userID);
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
            }

            return userLogin;
        }

        /// <summary>
        /// Return userLogin corresponding to userID        
        /// </summary>
        /// <returns>userLogin</returns>
        public Infra.ReturnCodeGeneric<string> GetUserLogin(int _userID)
        {
            // Fallback value, returned when the lookup throws; otherwise the data layer's result
            // replaces it.
            Infra.ReturnCodeGeneric<string> userLogin = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<string>("");
            try
            {
                // The data layer's result, status included, is passed back as it is.
                userLogin = DA.Instance.UserManager.GetUserLogin(_userID);
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
            }

            return userLogin;
        }

        /// <summary>
        /// Return Workstation Channel Num.        
        /// </summary>
        /// <returns>Workstation Channel Num. 0 if none (or not an IPInput Client)</returns>
        public byte GetWorkstationChannelNum()
        {
            // Stays 0 when the workstation has no channel or when reading it throws.
            byte retVal = 0;
            try
            {
                // WorkstationChannel is read again on the next line, so the null check and the
                // read are two separate accesses.
                if (DA.Instance.UserManager.WorkstationChannel != null)
                {
                    // If reading Num.Value throws, the catch logs it and 0 is returned.
                    retVal = DA.Instance.UserManager.WorkstationChannel.Num.Value;
                }
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
            }

            return retVal;
        }

        /// <summary>
        /// Return Workstation Channel Lsm Serial Number (SI).        
        /// </summary>
        /// <returns>Workstation Channel LSM Serial Num. 0 if none (or not an IPInput Client)</returns>
        public uint GetWorkstationChannelLsmSerialNum()
        {
            // Stays 0 when the workstation has no channel or when reading it throws.
            uint retVal = 0;
            try
            {
                if (DA.Instance.UserManager.WorkstationChannel != null)
                {
                    // If reading LsmSerialNum.Value throws, the catch logs it and 0 is returned.
                    retVal = DA.Instance.UserManager.WorkstationChannel.LsmSerialNum.Value;
                }
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
            }

            return retVal;
        }

        /// <summary>
        /// Returns all RecordersInfos.
        /// </summary>
        /// <returns>All RecordersInfos.</returns>
        public System.Collections.Generic.List<LogicData.ILogicRecorderInfos> GetRecordersInfos()
        {
            // Never null. It is empty when the source returns null and may be partly filled when
            // an exception stops the loop.
            List<LogicData.ILogicRecorderInfos> _Returned = new List<LogicData.ILogicRecorderInfos>();
            try
            {
                // A null result is tolerated and gives an empty list.
                List<DAO.IDARecorderInfos> Requested = DA.Instance.SourceItemStatic.GetRecorderSI();
                if (Requested != null)
                {
                    LogicData.ILogicRecorderInfos Item;
                    foreach (DAO.IDARecorderInfos RecorderInfo in Requested)
                    {
                        // Each recorder is copied field by field into a new logic object. A field
                        // added to the data object is not carried over unless it is also copied
                        // here.
                        Item = LogicFactory.Instance.CreateILogicRecorderInfos("getrecorderinfos");
                        Item.AccessOnlyViaSDTI = RecorderInfo.AccessOnlyViaSDTI;
                        Item.LsmSerialNum = RecorderInfo.LsmSerialNum;
                        Item.Mode = RecorderInfo.Mode;
                        Item.Name = RecorderInfo.Name;
                        Item.Num = RecorderInfo.Num;
                        Item.NumUser = RecorderInfo.NumUser;
                        Item.SourceID = RecorderInfo.SourceID;
                        Item.SourceItemID = RecorderInfo.SourceItemID;
                        Item.SourceItemType = RecorderInfo.SourceItemType;
                        Item.StorageName = RecorderInfo.StorageName;
                        Item.StorageNumUser = RecorderInfo.StorageNumUser;
                        _Returned.Add(Item);
                    }
                }
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
            }

            return _Returned;
        }

        /// <summary>
        /// Create new Logic AuthentifyUser Action
        /// </summary>
        /// <param name="_Login"></param>
        /// <param name="_Password"></param>
        /// <param name="_DisplayId">specific id for client (IPDisplay, IPInput, etc.)</param>
        /// <returns>ILogicAuthentifyUser</returns>
        public Infra.ReturnCodeGeneric<LogicAction.ILogicAuthentifyUserCheck> CreateAuthentifyUserAction(string _Login, string _Password, Nullable<Guid> _DisplayId = null)
        {
            // Every Create*Action method follows the same pattern: create the action, build its
            // params, check them, and always destroy the action in finally.
            LogicAction.ILogicAuthentifyUserAction action = null;

            Infra.ReturnCodeGeneric<LogicAction.ILogicAuthentifyUserParams> actionParams = null;
            // Default result: NOT_OK with a null value. It is returned when the action cannot be
            // created or when an exception occurs before CheckParams assigns a result.
            Infra.ReturnCodeGeneric<LogicAction.ILogicAuthentifyUserCheck> returnCode = new Infra.ReturnCodeGeneric<LogicAction.ILogicAuthentifyUserCheck>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = Logic.Instance.CreateInstance<LogicAction.ILogicAuthentifyUserAction>("ILogicuserManager - CreateAuthentifyUserAction");

                // A null action leaves the default NOT_OK result in place.
                if (action != null)
                {
                    actionParams = action.CreateParams(_Login, _Password, _DisplayId);

                    // Both conditions are needed. An OK status with a null value is treated as a
                    // failure and never reaches CheckParams.
                    if (actionParams == Infra.ReturnCode.OK && actionParams.ReturnValue != null)
                    {
                        // The check object returned here outlives this action, which is destroyed
                        // in finally. Execute later creates a new action instance to run it.
                        returnCode = action.CheckParams(this, actionParams.ReturnValue);
                    }
                    else
                    {
                        // Copies only the status from the params result, through the same
                        // conversion used in the comparison above. The value stays null.
                        returnCode.ReturnCode = actionParams;
                    }
                }
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Runs on success, failure and exception, so each instance created here is
                // destroyed before returning.
                if (action != null)
                {
                    Logic.Instance.Destroy(action);
                    action = null;
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Execute AuthentifyUser Action
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        public Infra.ReturnCodeGeneric<LogicAction.ILogicAuthentifyUserExecute> Execute(LogicAction.ILogicAuthentifyUserCheck _checkParams)
        {
            LogicAction.ILogicAuthentifyUserAction action = null;

            // Default result: NOT_OK with a null value. It is returned if creating or running the
            // action throws.
            Infra.ReturnCodeGeneric<LogicAction.ILogicAuthentifyUserExecute> returnCode = new Infra.ReturnCodeGeneric<LogicAction.ILogicAuthentifyUserExecute>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                // Unlike the Create methods, there is no null check. If this returns null, the
                // next call throws, the exception is logged, and the default NOT_OK is returned.
                action = Logic.Instance.CreateInstance<LogicAction.ILogicAuthentifyUserAction>("ILogicUserManager - Execute - AuthentifyUser");

                // Runs the checked params on a new instance, not on the one used during creation,
                // so the params must carry everything Execute needs.
                returnCode = action.Execute(this, _checkParams);
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Each Execute method ends the same way: the action exists only for this call.
                if (action != null)
                {
                    Logic.Instance.Destroy(action);
                    action = null;
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Create new Logic SaveUserSettings Action
        /// </summary>
        /// <param name="_settings"></param>
        /// <returns>ILogicSaveUserSettings</returns>
        public Infra.ReturnCodeGeneric<LogicAction.ILogicSaveUserSettingsCheck> CreateSaveUserSettingsAction(System.Collections.Generic.Dictionary<LogicSettings, object> _settings)
        {
            // Keeps the single-argument overload's behaviour: the settings event is fired.
            return CreateSaveUserSettingsAction(_settings, true);
        }
        
        /// <summary>
        /// Create new Logic SaveUserSettings Action
        /// </summary>
        /// <param name="_settings"></param>
        /// <param name="_fireEvent">true: event is fired, false: event is not fired</param>
        /// <returns>ILogicSaveUserSettings</returns>
        public Infra.ReturnCodeGeneric<LogicAction.ILogicSaveUserSettingsCheck> CreateSaveUserSettingsAction(System.Collections.Generic.Dictionary<LogicSettings, object> _settings, bool _fireEvent)
        {
            LogicAction.ILogicSaveUserSettingsAction action = null;

            Infra.ReturnCodeGeneric<LogicAction.ILogicSaveUserSettingsParams> actionParams = null;
            Infra.ReturnCodeGeneric<LogicAction.ILogicSaveUserSettingsCheck> returnCode = new Infra.ReturnCodeGeneric<LogicAction.ILogicSaveUserSettingsCheck>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = Logic.Instance.CreateInstance<LogicAction.ILogicSaveUserSettingsAction>("ILogicUserManager - CreateSaveUserSettingsAction");

                if (action != null)
                {
                    // _fireEvent is carried in the params, so the choice made here decides whether
                    // the event fires when the check object is executed.
                    actionParams = action.CreateParams(_settings, _fireEvent);

                    // Same rule as the other Create methods: the params need both an OK status and
                    // a non-null value.
                    if (actionParams == Infra.ReturnCode.OK && actionParams.ReturnValue != null)
                    {
                        returnCode = action.CheckParams(this, actionParams.ReturnValue);
                    }
                    else
                    {
                        // Copies only the status from the params result; the value stays null.
                        returnCode.ReturnCode = actionParams;
                    }
                }
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    Logic.Instance.Destroy(action);
                    action = null;
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Execute SaveUserSettings Action
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        public Infra.ReturnCodeGeneric<LogicAction.ILogicSaveUserSettingsExecute> Execute(LogicAction.ILogicSaveUserSettingsCheck _checkParams)
        {
            LogicAction.ILogicSaveUserSettingsAction action = null;

            // Default NOT_OK with a null value, returned if creating or running the action throws.
            Infra.ReturnCodeGeneric<LogicAction.ILogicSaveUserSettingsExecute> returnCode = new Infra.ReturnCodeGeneric<LogicAction.ILogicSaveUserSettingsExecute>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                // No null check. A null action causes an exception that is logged, and the default
                // is returned.
                action = Logic.Instance.CreateInstance<LogicAction.ILogicSaveUserSettingsAction>("ILogicUserManager - Execute - SaveUserSettings");

                returnCode = action.Execute(this, _checkParams);
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    Logic.Instance.Destroy(action);
                    action = null;
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Create new Logic Publish Action
        /// </summary>
        /// <param name="_Element">Type of Element</param>
        /// <param name="_IDs">List of Elements IDs</param>
        /// <param name="_IDsGroup">List of Groups IDs</param>
        /// <returns>ILogicPublish</returns>
        public Infra.ReturnCodeGeneric<LogicAction.ILogicPublishCheck> CreatePublishAction(LogicElements _Element, List<int> _IDs, List<int> _IDsGroup)
        {
            LogicAction.ILogicPublishAction action = null;

            Infra.ReturnCodeGeneric<LogicAction.ILogicPublishParams> actionParams = null;
            // Default NOT_OK with a null value, kept when the action cannot be created or an
            // exception occurs.
            Infra.ReturnCodeGeneric<LogicAction.ILogicPublishCheck> returnCode = new Infra.ReturnCodeGeneric<LogicAction.ILogicPublishCheck>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = Logic.Instance.CreateInstance<LogicAction.ILogicPublishAction>("ILogicUserManager - CreatePublishAction");

                if (action != null)
                {
                    // The element type and both ID lists are passed to the action as they are;
                    // this method does not look at them.
                    actionParams = action.CreateParams(_Element, _IDs, _IDsGroup);

                    if (actionParams == Infra.ReturnCode.OK && actionParams.ReturnValue != null)
                    {
                        returnCode = action.CheckParams(this, actionParams.ReturnValue);
                    }
                    else
                    {
                        // Copies only the status from the params result; the value stays null.
                        returnCode.ReturnCode = actionParams;
                    }
                }
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    Logic.Instance.Destroy(action);
                    action = null;
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Execute Publish Action
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        public Infra.ReturnCodeGeneric<LogicAction.ILogicPublishExecute> Execute(LogicAction.ILogicPublishCheck _checkParams)
        {
            LogicAction.ILogicPublishAction action = null;

            // Default NOT_OK with a null value, returned if creating or running the action throws.
            Infra.ReturnCodeGeneric<LogicAction.ILogicPublishExecute> returnCode = new Infra.ReturnCodeGeneric<LogicAction.ILogicPublishExecute>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = Logic.Instance.CreateInstance<LogicAction.ILogicPublishAction>("ILogicUserManager - Execute - Publish");

                returnCode = action.Execute(this, _checkParams);
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    Logic.Instance.Destroy(action);
                    action = null;
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Create new ChangePassword Action
        /// </summary>
        /// <param name="_UserID"></param>
        /// <param name="_OlsPass"></param>
        /// <param name="_NewPass"></param>
        /// <returns>ILogicChangePassword</returns>
        public Infra.ReturnCodeGeneric<LogicAction.ILogicChangePasswordCheck> CreateChangePasswordAction(int _UserID, string _OlsPass, string _NewPass)
        {
            LogicAction.ILogicChangePasswordAction action = null;

            Infra.ReturnCodeGeneric<LogicAction.ILogicChangePasswordParams> actionParams = null;
            // Default NOT_OK with a null value, kept when the action cannot be created or an
            // exception occurs.
            Infra.ReturnCodeGeneric<LogicAction.ILogicChangePasswordCheck> returnCode = new Infra.ReturnCodeGeneric<LogicAction.ILogicChangePasswordCheck>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = Logic.Instance.CreateInstance<LogicAction.ILogicChangePasswordAction>("IlogicUserManager - CreateChangePasswordAction");

                if (action != null)
                {
                    // Both passwords go to the action as given; any rule on them is applied by the
                    // action, not here.
                    actionParams = action.CreateParams(_UserID, _OlsPass, _NewPass);

                    if (actionParams == Infra.ReturnCode.OK && actionParams.ReturnValue != null)
                    {
                        returnCode = action.CheckParams(this, actionParams.ReturnValue);
                    }
                    else
                    {
                        // Copies only the status from the params result; the value stays null.
                        returnCode.ReturnCode = actionParams;
                    }
                }
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    Logic.Instance.Destroy(action);
                    action = null;
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Execute ChangePassword Action
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        public Infra.ReturnCodeGeneric<LogicAction.ILogicChangePasswordExecute> Execute(LogicAction.ILogicChangePasswordCheck _checkParams)
        {
            LogicAction.ILogicChangePasswordAction action = null;

            // Default NOT_OK with a null value, returned if creating or running the action throws.
            Infra.ReturnCodeGeneric<LogicAction.ILogicChangePasswordExecute> returnCode = new Infra.ReturnCodeGeneric<LogicAction.ILogicChangePasswordExecute>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = Logic.Instance.CreateInstance<LogicAction.ILogicChangePasswordAction>("IlogicUserManager - Execute - ChangePassword");

                returnCode = action.Execute(this, _checkParams);
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    Logic.Instance.Destroy(action);
                    action = null;
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Create new SetInfoGPIIns Action
        /// </summary>
        /// <param name="_machineId">machine Id which request the change</param>
        /// <param name="_values"></param>
        /// <returns>ILogicSetInfoGPIIns</returns>
        public Infra.ReturnCodeGeneric<LogicAction.ILogicSetInfoGPIInsCheck> CreateSetInfoGPIInsAction(uint _machineId, LogicData.ILogicInfoGPIIns _values)
        {
            LogicAction.ILogicSetInfoGPIInsAction action = null;

            Infra.ReturnCodeGeneric<LogicAction.ILogicSetInfoGPIInsParams> actionParams = null;
            // Default NOT_OK with a null value, kept when the action cannot be created or an
            // exception occurs.
            Infra.ReturnCodeGeneric<LogicAction.ILogicSetInfoGPIInsCheck> returnCode = new Infra.ReturnCodeGeneric<LogicAction.ILogicSetInfoGPIInsCheck>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = Logic.Instance.CreateInstance<LogicAction.ILogicSetInfoGPIInsAction>("ILogicUserManager - CreateSetInfoGPIInsAction");

                if (action != null)
                {
                    // _machineId identifies the machine that asked for the change and is carried
                    // in the params.
                    actionParams = action.CreateParams(_machineId, _values);

                    if (actionParams == Infra.ReturnCode.OK && actionParams.ReturnValue != null)
                    {
                        returnCode = action.CheckParams(this, actionParams.ReturnValue);
                    }
                    else
                    {
                        // Copies only the status from the params result; the value stays null.
                        returnCode.ReturnCode = actionParams;
                    }
                }
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    Logic.Instance.Destroy(action);
                    action = null;
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Execute SetInfoGPIIns Action
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        public Infra.ReturnCodeGeneric<LogicAction.ILogicSetInfoGPIInsExecute> Execute(LogicAction.ILogicSetInfoGPIInsCheck _checkParams)
        {
            LogicAction.ILogicSetInfoGPIInsAction action = null;

            // Default NOT_OK with a null value, returned if creating or running the action throws.
            Infra.ReturnCodeGeneric<LogicAction.ILogicSetInfoGPIInsExecute> returnCode = new Infra.ReturnCodeGeneric<LogicAction.ILogicSetInfoGPIInsExecute>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = Logic.Instance.CreateInstance<LogicAction.ILogicSetInfoGPIInsAction>("ILogicUserManager - Execute - SetInfoGPIIns");

                returnCode = action.Execute(this, _checkParams);
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    Logic.Instance.Destroy(action);
                    action = null;
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Create new SetInfoGPIOuts Action
        /// </summary>
        /// <param name="_machineId">machine Id which request the change</param>
        /// <param name="_infoGPIOuts"></param>
        /// <returns>ILogicInfoGPIOuts</returns>
        public Infra.ReturnCodeGeneric<LogicAction.ILogicSetInfoGPIOutsCheck> CreateSetInfoGPIOutsAction(uint _machineId, LogicData.ILogicInfoGPIOuts _infoGPIOuts)
        {
            LogicAction.ILogicSetInfoGPIOutsAction action = null;

            Infra.ReturnCodeGeneric<LogicAction.ILogicSetInfoGPIOutsParams> actionParams = null;
            // Default NOT_OK with a null value, kept when the action cannot be created or an
            // exception occurs.
            Infra.ReturnCodeGeneric<LogicAction.ILogicSetInfoGPIOutsCheck> returnCode = new Infra.ReturnCodeGeneric<LogicAction.ILogicSetInfoGPIOutsCheck>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = Logic.Instance.CreateInstance<LogicAction.ILogicSetInfoGPIOutsAction>("ILogicUserManager - CreateSetInfoGPIOutsAction");

                if (action != null)
                {
                    // _machineId identifies the machine that asked for the change and is carried
                    // in the params.
                    actionParams = action.CreateParams(_machineId, _infoGPIOuts);

                    if (actionParams == Infra.ReturnCode.OK && actionParams.ReturnValue != null)
                    {
                        returnCode = action.CheckParams(this, actionParams.ReturnValue);
                    }
                    else
                    {
                        // Copies only the status from the params result; the value stays null.
                        returnCode.ReturnCode = actionParams;
                    }
                }
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    Logic.Instance.Destroy(action);
                    action = null;
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Execute SetInfoGPIOuts Action
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        public Infra.ReturnCodeGeneric<LogicAction.ILogicSetInfoGPIOutsExecute> Execute(LogicAction.ILogicSetInfoGPIOutsCheck _checkParams)
        {
            LogicAction.ILogicSetInfoGPIOutsAction action = null;

            // Default NOT_OK with a null value, returned if creating or running the action throws.
            Infra.ReturnCodeGeneric<LogicAction.ILogicSetInfoGPIOutsExecute> returnCode = new Infra.ReturnCodeGeneric<LogicAction.ILogicSetInfoGPIOutsExecute>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = Logic.Instance.CreateInstance<LogicAction.ILogicSetInfoGPIOutsAction>("ILogicUserManager - Execute - SetInfoGPIOuts");

                returnCode = action.Execute(this, _checkParams);
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    Logic.Instance.Destroy(action);
                    action = null;
                }
            }

            return returnCode;
        }



        /// <summary>
        /// Create new SetConfigAuxClipOutput Action
        /// </summary>
        /// <param name="_machineId">machine Id which request the change</param>
        /// <param name="_configAuxClipOutput"></param>
        /// <returns>ILogicConfigAuxClipOutput</returns>
        public Infra.ReturnCodeGeneric<LogicAction.ILogicSetConfigAuxClipOutputCheck> CreateSetConfigAuxClipOutputAction(uint _machineId, LogicConfigAuxClipOutput _configAuxClipOutput)
        {
            LogicAction.ILogicSetConfigAuxClipOutputAction action = null;

            Infra.ReturnCodeGeneric<LogicAction.ILogicSetConfigAuxClipOutputParams> actionParams = null;
            // Default NOT_OK with a null value, kept when the action cannot be created or an
            // exception occurs.
            Infra.ReturnCodeGeneric<LogicAction.ILogicSetConfigAuxClipOutputCheck> returnCode = new Infra.ReturnCodeGeneric<LogicAction.ILogicSetConfigAuxClipOutputCheck>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = Logic.Instance.CreateInstance<LogicAction.ILogicSetConfigAuxClipOutputAction>("ILogicUserManager - CreateSetConfigAuxClipOutputAction");

                if (action != null)
                {
                    // _machineId identifies the machine that asked for the change and is carried
                    // in the params.
                    actionParams = action.CreateParams(_machineId, _configAuxClipOutput);

                    if (actionParams == Infra.ReturnCode.OK && actionParams.ReturnValue != null)
                    {
                        returnCode = action.CheckParams(this, actionParams.ReturnValue);
                    }
                    else
                    {
                        // Copies only the status from the params result; the value stays null.
                        returnCode.ReturnCode = actionParams;
                    }
                }
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    Logic.Instance.Destroy(action);
                    action = null;
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Execute SetConfigAuxClipOutput Action
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        public Infra.ReturnCodeGeneric<LogicAction.ILogicSetConfigAuxClipOutputExecute> Execute(LogicAction.ILogicSetConfigAuxClipOutputCheck _checkParams)
        {
            LogicAction.ILogicSetConfigAuxClipOutputAction action = null;

            // Default NOT_OK with a null value, returned if creating or running the action throws.
            Infra.ReturnCodeGeneric<LogicAction.ILogicSetConfigAuxClipOutputExecute> returnCode = new Infra.ReturnCodeGeneric<LogicAction.ILogicSetConfigAuxClipOutputExecute>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = Logic.Instance.CreateInstance<LogicAction.ILogicSetConfigAuxClipOutputAction>("ILogicUserManager - Execute - SetConfigAuxClipOutput");

                // Runs on a new instance; the instance used to create the check object was already
                // destroyed.
                returnCode = action.Execute(this, _checkParams);
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (action != null)
                {
                    Logic.Instance.Destroy(action);
                    action = null;
                }
            }

            return returnCode;
        }

        #endregion

    }
    #endregion
}
