/*
 * Provides user-related reads and a set of two-step user actions, with every call wrapped so that
 * exceptions are logged through the shared log and turned into a default result instead of
 * propagating. The reads pull data from the data-access singletons and map it into logic objects.
 * Each action follows one order: a Create…Action call builds parameters and validates them into a
 * Check object, and the caller then passes that Check object to the matching Execute overload.
 * Both steps obtain a fresh action from the logic factory and destroy it in a finally block, so
 * what Execute works with is the Check object handed back in, not the action used for checking.
 */
using System;
using System.Collections.Generic;
using Infra = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using BaseObj = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using DA = TORBETOR.IPDirector.DataAccess.DAStatic;
using DAFactory = TORBETOR.IPDirector.DataAccess.DAFactory;
using DAO = TORBETOR.IPDirector.DataAccess.DADataObject;
using Logic = TORBETOR.IPDirector.Logic.LogicFactory;
using LogicInternal = TORBETOR.IPDirector.Logic.LogicFactoryInternal;
using LogicData = TORBETOR.IPDirector.Logic.LogicData;
using LogicAction = TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    #region UserManager

    internal partial class UserManager : LogicAction.MngtActionBase, ILogicUserManager, ILogicUserManagerPrivate, ILogicUserManagerInternal
    {
        #region ILogicUserManager Members

        /// <summary>
        /// Reads LANGUAGE Objects
        /// </summary>
        /// <returns>Infra ReturnCode + List of Languages</returns>
        public Infra.ReturnCodeGeneric<System.Collections.Generic.List<LogicData.ILogicLanguage>> GetLanguages()
        {
            // Starts as OK with an empty list. A select that reports failure passes its status
            // back, and an exception turns it to NOT_OK.
            Infra.ReturnCodeGeneric<System.Collections.Generic.List<LogicData.ILogicLanguage>> returnCode = new Infra.ReturnCodeGeneric<List<LogicData.ILogicLanguage>>(Infra.ReturnCode.OK, new List<LogicData.ILogicLanguage>());
            // Any exception from creating the data object, selecting, or converting rows lands in
            // the catch below. Rows already added stay in the list even though the status becomes
            // NOT_OK.
            try
            {
                // The data-access object is created through the factory singleton on every call
                // and is held only in this local.
                DAO.IDALanguage daObj = DAFactory.Instance.CreateIDALanguage("LogicUserManager");

                // The select returns a status and a list of language rows together. The list is
                // read only when that status is OK.
                Infra.ReturnCodeGeneric<System.Collections.Generic.List<DAO.IDALanguage>> daRetCt = daObj.SelectFromDB(false);

                // The cast extracts the plain status from the generic result, and that status is
                // tested directly as the condition. As a result, rows are mapped only after a
                // successful select.
                if ((Infra.ReturnCode)daRetCt)
                {
                    // Rows are converted in the order the select returned them, one logic language
                    // per row. An empty select therefore yields OK with an empty list.
                    foreach (DAO.IDALanguage temp in daRetCt.ReturnValue)
                    {
                        returnCode.ReturnValue.Add(LogicInternal.Instance.CreateILogicLanguage("LogicUserManager", temp));
                    }
                }
                else
                {
                    // Only the status is copied and the list stays empty. Callers must check the
                    // code rather than infer failure from an empty list.
                    returnCode.ReturnCode = (Infra.ReturnCode)daRetCt;
                }
            }
            catch (Exception ex)
            {
                BaseObj.Instance.Log.AddException(m_LogType, ex);
                // An exception overrides whatever status was already set, including a failure
                // status copied from the select.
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
            // The caller gets this empty string if the lookup throws. An empty result can
            // therefore mean either no name or a failed lookup that was logged.
            string userLogin = "";
            try
            {
                // The lookup goes straight to the data-access user manager, and its result is
                // returned unchanged.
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
            // This default object is returned as is if the data-access call throws. Its value is
            // an empty login, and its status is whatever the single-argument constructor sets.
            Infra.ReturnCodeGeneric<string> userLogin = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<string>("");
            try
            {
                // On success the data-access result replaces the default entirely, status and
                // value alike. This method adds no status of its own.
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
            // 0 stands for both no channel and a failed read, so a caller cannot tell a real
            // channel 0 apart from those cases.
            byte retVal = 0;
            try
            {
                // The channel is fetched from the data-access user manager on each access: once
                // for this test and again on the next line.
                if (DA.Instance.UserManager.WorkstationChannel != null)
                {
                    // Reading Num.Value happens inside the try. If it throws, the exception is
                    // logged and the result stays 0.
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
            // As with the channel number, 0 covers a missing channel, a failed read and a real
            // serial number of 0.
            uint retVal = 0;
            try
            {
                if (DA.Instance.UserManager.WorkstationChannel != null)
                {
                    // This follows the same path as the channel number, but reads LsmSerialNum
                    // from the channel. Any exception here also leaves 0.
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
            // The list is created up front, so the method never returns null. A null source list
            // or an exception before the loop both give an empty list.
            List<LogicData.ILogicRecorderInfos> _Returned = new List<LogicData.ILogicRecorderInfos>();
            try
            {
                // The recorder rows come from the source-item data-access singleton, not from the
                // user manager one.
                List<DAO.IDARecorderInfos> Requested = DA.Instance.SourceItemStatic.GetRecorderSI();
                // A null result is treated as no recorders and skipped without logging.
                if (Requested != null)
                {
                    LogicData.ILogicRecorderInfos Item;
                    foreach (DAO.IDARecorderInfos RecorderInfo in Requested)
                    {
                        // A new logic object is created on each pass. The variable only holds it
                        // for the copy, so every list entry is a distinct object.
                        Item = LogicFactory.Instance.CreateILogicRecorderInfos("getrecorderinfos");
                        // The eleven fields are copied one by one. A field added to both types
                        // must also be copied here, or it will not be carried over.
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
                        // If an exception occurs partway through the loop, the recorders mapped so
                        // far stay in the list. The caller receives that partial list with no
                        // error indication.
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
        public Infra.ReturnCodeGeneric<ILogicAuthentifyUserCheck> CreateAuthentifyUserAction(string _Login, string _Password, Nullable<Guid> _DisplayId = null)
        {
            // The action exists only for this call. The finally block releases it on every path
            // once it has been created.
            ILogicAuthentifyUserAction action = null;

            Infra.ReturnCodeGeneric<ILogicAuthentifyUserParams> actionParams = null;
            // The default result is NOT_OK with no Check object. It is returned when the factory
            // yields no action, or when creating or checking the params throws.
            Infra.ReturnCodeGeneric<ILogicAuthentifyUserCheck> returnCode = new Infra.ReturnCodeGeneric<ILogicAuthentifyUserCheck>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicAuthentifyUserAction>("ILogicuserManager - CreateAuthentifyUserAction");

                if (action != null)
                {
                    // The action packs the login, password and optional display id into a params
                    // object. A null display id is passed on unchanged.
                    actionParams = action.CreateParams(_Login, _Password, _DisplayId);

                    // Both an OK status and a non-null params value are needed. If the status is
                    // OK but the value is null, the else branch copies that OK status while the
                    // Check value stays null. Callers should therefore test the value as well as
                    // the code.
                    if (actionParams == Infra.ReturnCode.OK && actionParams.ReturnValue != null)
                    {
                        // CheckParams validates the params against this manager, and its result
                        // replaces the default. Its status and Check object are what the caller
                        // receives, and that Check object is what must later be passed to Execute.
                        returnCode = action.CheckParams(this, actionParams.ReturnValue);
                    }
                    else
                    {
                        // The params result is converted to a plain status here. The Check value
                        // stays null.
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
                    // Destroy also runs after a successful check. Nothing relies on this action
                    // instance once the method returns.
                    LogicFactory.Instance.Destroy(action);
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
        public Infra.ReturnCodeGeneric<ILogicAuthentifyUserExecute> Execute(ILogicAuthentifyUserCheck _checkParams)
        {
            ILogicAuthentifyUserAction action = null;

            Infra.ReturnCodeGeneric<ILogicAuthentifyUserExecute> returnCode = new Infra.ReturnCodeGeneric<ILogicAuthentifyUserExecute>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                // Execute gets its own new action instead of reusing the one from the check. The
                // Check object is the only link between the two calls.
                action = LogicFactory.Instance.CreateInstance<ILogicAuthentifyUserAction>("ILogicUserManager - Execute - AuthentifyUser");

                // The action is not tested for null here. If the factory returns null, this call
                // throws, the catch logs it, and the NOT_OK default with a null value is returned.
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
                    // The action is destroyed whether Execute succeeded, failed or threw.
                    LogicFactory.Instance.Destroy(action);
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
        public Infra.ReturnCodeGeneric<ILogicSaveUserSettingsCheck> CreateSaveUserSettingsAction(System.Collections.Generic.Dictionary<LogicSettings, object> _settings)
        {
            // The single-argument overload always asks for the event to be fired by passing true.
            return CreateSaveUserSettingsAction(_settings, true);
        }
        
        /// <summary>
        /// Create new Logic SaveUserSettings Action
        /// </summary>
        /// <param name="_settings"></param>
        /// <param name="_fireEvent">true: event is fired, false: event is not fired</param>
        /// <returns>ILogicSaveUserSettings</returns>
        public Infra.ReturnCodeGeneric<ILogicSaveUserSettingsCheck> CreateSaveUserSettingsAction(System.Collections.Generic.Dictionary<LogicSettings, object> _settings, bool _fireEvent)
        {
            ILogicSaveUserSettingsAction action = null;

            Infra.ReturnCodeGeneric<ILogicSaveUserSettingsParams> actionParams = null;
            Infra.ReturnCodeGeneric<ILogicSaveUserSettingsCheck> returnCode = new Infra.ReturnCodeGeneric<ILogicSaveUserSettingsCheck>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                // The create step follows the same order as authentication: get an action, build
                // params, check them, then destroy the action.
                action = LogicFactory.Instance.CreateInstance<ILogicSaveUserSettingsAction>("ILogicUserManager - CreateSaveUserSettingsAction");

                if (action != null)
                {
                    // The fire-event flag is handed to CreateParams together with the settings
                    // dictionary. This method does not use the flag in any other way.
                    actionParams = action.CreateParams(_settings, _fireEvent);

                    // As in every create method here, CheckParams runs only when the status is OK
                    // and the params value is non-null.
                    if (actionParams == Infra.ReturnCode.OK && actionParams.ReturnValue != null)
                    {
                        returnCode = action.CheckParams(this, actionParams.ReturnValue);
                    }
                    else
                    {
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
                    LogicFactory.Instance.Destroy(action);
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
        public Infra.ReturnCodeGeneric<ILogicSaveUserSettingsExecute> Execute(ILogicSaveUserSettingsCheck _checkParams)
        {
            ILogicSaveUserSettingsAction action = null;

            Infra.ReturnCodeGeneric<ILogicSaveUserSettingsExecute> returnCode = new Infra.ReturnCodeGeneric<ILogicSaveUserSettingsExecute>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                // The overload of Execute is chosen by the compile-time type of the Check object.
                // A SaveUserSettings Check object therefore reaches this method and no other.
                action = LogicFactory.Instance.CreateInstance<ILogicSaveUserSettingsAction>("ILogicUserManager - Execute - SaveUserSettings");

                // The result of the action replaces the NOT_OK default only if the call completes
                // without throwing.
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
                    LogicFactory.Instance.Destroy(action);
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
        public Infra.ReturnCodeGeneric<ILogicPublishCheck> CreatePublishAction(LogicElements _Element, List<int> _IDs, List<int> _IDsGroup)
        {
            ILogicPublishAction action = null;

            Infra.ReturnCodeGeneric<ILogicPublishParams> actionParams = null;
            Infra.ReturnCodeGeneric<ILogicPublishCheck> returnCode = new Infra.ReturnCodeGeneric<ILogicPublishCheck>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                // The same create, check and destroy order applies to publishing.
                action = LogicFactory.Instance.CreateInstance<ILogicPublishAction>("ILogicUserManager - CreatePublishAction");

                if (action != null)
                {
                    // The element type and both ID lists are passed through untouched. No null or
                    // empty test is made here, so any such rule lies in the action's CreateParams
                    // or CheckParams.
                    actionParams = action.CreateParams(_Element, _IDs, _IDsGroup);

                    if (actionParams == Infra.ReturnCode.OK && actionParams.ReturnValue != null)
                    {
                        // CheckParams gets this manager as context, and the Check object it
                        // returns carries the publish request on to Execute.
                        returnCode = action.CheckParams(this, actionParams.ReturnValue);
                    }
                    else
                    {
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
                    LogicFactory.Instance.Destroy(action);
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
        public Infra.ReturnCodeGeneric<ILogicPublishExecute> Execute(ILogicPublishCheck _checkParams)
        {
            ILogicPublishAction action = null;

            Infra.ReturnCodeGeneric<ILogicPublishExecute> returnCode = new Infra.ReturnCodeGeneric<ILogicPublishExecute>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicPublishAction>("ILogicUserManager - Execute - Publish");

                // This follows the same path as the other Execute overloads: a fresh action, its
                // result replacing the default, and a logged exception leaving NOT_OK with a null
                // value.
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
                    LogicFactory.Instance.Destroy(action);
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
        public Infra.ReturnCodeGeneric<ILogicChangePasswordCheck> CreateChangePasswordAction(int _UserID, string _OlsPass, string _NewPass)
        {
            ILogicChangePasswordAction action = null;

            Infra.ReturnCodeGeneric<ILogicChangePasswordParams> actionParams = null;
            Infra.ReturnCodeGeneric<ILogicChangePasswordCheck> returnCode = new Infra.ReturnCodeGeneric<ILogicChangePasswordCheck>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                // The password change uses the same create, check and destroy order as the other
                // actions.
                action = LogicFactory.Instance.CreateInstance<ILogicChangePasswordAction>("IlogicUserManager - CreateChangePasswordAction");

                if (action != null)
                {
                    // The user id and the old and new passwords are handed over as given. This
                    // method does not compare or alter them.
                    actionParams = action.CreateParams(_UserID, _OlsPass, _NewPass);

                    if (actionParams == Infra.ReturnCode.OK && actionParams.ReturnValue != null)
                    {
                        // Any validation of the passwords happens inside CheckParams. Only its
                        // result is passed back from here.
                        returnCode = action.CheckParams(this, actionParams.ReturnValue);
                    }
                    else
                    {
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
                    LogicFactory.Instance.Destroy(action);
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
        public Infra.ReturnCodeGeneric<ILogicChangePasswordExecute> Execute(ILogicChangePasswordCheck _checkParams)
        {
            ILogicChangePasswordAction action = null;

            Infra.ReturnCodeGeneric<ILogicChangePasswordExecute> returnCode = new Infra.ReturnCodeGeneric<ILogicChangePasswordExecute>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicChangePasswordAction>("IlogicUserManager - Execute - ChangePassword");

                // Executing the change needs the Check object from CreateChangePasswordAction. A
                // new action instance handles it.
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
                    LogicFactory.Instance.Destroy(action);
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
        public Infra.ReturnCodeGeneric<ILogicSetInfoGPIInsCheck> CreateSetInfoGPIInsAction(uint _machineId, LogicData.ILogicInfoGPIIns _values)
        {
            ILogicSetInfoGPIInsAction action = null;

            Infra.ReturnCodeGeneric<ILogicSetInfoGPIInsParams> actionParams = null;
            Infra.ReturnCodeGeneric<ILogicSetInfoGPIInsCheck> returnCode = new Infra.ReturnCodeGeneric<ILogicSetInfoGPIInsCheck>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                // The GPI inputs action goes through the same create, check and destroy order.
                action = LogicFactory.Instance.CreateInstance<ILogicSetInfoGPIInsAction>("ILogicUserManager - CreateSetInfoGPIInsAction");

                if (action != null)
                {
                    // The id of the requesting machine travels into the params together with the
                    // GPI input values.
                    actionParams = action.CreateParams(_machineId, _values);

                    if (actionParams == Infra.ReturnCode.OK && actionParams.ReturnValue != null)
                    {
                        // CheckParams decides whether the request is accepted, and its returned
                        // status is passed on unchanged.
                        returnCode = action.CheckParams(this, actionParams.ReturnValue);
                    }
                    else
                    {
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
                    LogicFactory.Instance.Destroy(action);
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
        public Infra.ReturnCodeGeneric<ILogicSetInfoGPIInsExecute> Execute(ILogicSetInfoGPIInsCheck _checkParams)
        {
            ILogicSetInfoGPIInsAction action = null;

            Infra.ReturnCodeGeneric<ILogicSetInfoGPIInsExecute> returnCode = new Infra.ReturnCodeGeneric<ILogicSetInfoGPIInsExecute>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicSetInfoGPIInsAction>("ILogicUserManager - Execute - SetInfoGPIIns");

                // As with the other Execute overloads, any exception from the action is logged and
                // leaves NOT_OK with a null value.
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
                    LogicFactory.Instance.Destroy(action);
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
        public Infra.ReturnCodeGeneric<ILogicSetInfoGPIOutsCheck> CreateSetInfoGPIOutsAction(uint _machineId, LogicData.ILogicInfoGPIOuts _infoGPIOuts)
        {
            ILogicSetInfoGPIOutsAction action = null;

            Infra.ReturnCodeGeneric<ILogicSetInfoGPIOutsParams> actionParams = null;
            Infra.ReturnCodeGeneric<ILogicSetInfoGPIOutsCheck> returnCode = new Infra.ReturnCodeGeneric<ILogicSetInfoGPIOutsCheck>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicSetInfoGPIOutsAction>("ILogicUserManager - CreateSetInfoGPIOutsAction");

                if (action != null)
                {
                    // The requesting machine id and the GPI output info are packed into params,
                    // mirroring the GPI inputs action.
                    actionParams = action.CreateParams(_machineId, _infoGPIOuts);

                    if (actionParams == Infra.ReturnCode.OK && actionParams.ReturnValue != null)
                    {
                        // Only an OK params result with a value reaches CheckParams. Otherwise its
                        // status is copied with a null Check value.
                        returnCode = action.CheckParams(this, actionParams.ReturnValue);
                    }
                    else
                    {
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
                    LogicFactory.Instance.Destroy(action);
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
        public Infra.ReturnCodeGeneric<ILogicSetInfoGPIOutsExecute> Execute(ILogicSetInfoGPIOutsCheck _checkParams)
        {
            ILogicSetInfoGPIOutsAction action = null;

            Infra.ReturnCodeGeneric<ILogicSetInfoGPIOutsExecute> returnCode = new Infra.ReturnCodeGeneric<ILogicSetInfoGPIOutsExecute>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicSetInfoGPIOutsAction>("ILogicUserManager - Execute - SetInfoGPIOuts");

                // A fresh GPI outputs action executes the Check object, and it is destroyed in the
                // finally block below.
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
                    LogicFactory.Instance.Destroy(action);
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
        public Infra.ReturnCodeGeneric<ILogicSetConfigAuxClipOutputCheck> CreateSetConfigAuxClipOutputAction(uint _machineId, LogicConfigAuxClipOutput _configAuxClipOutput)
        {
            ILogicSetConfigAuxClipOutputAction action = null;

            Infra.ReturnCodeGeneric<ILogicSetConfigAuxClipOutputParams> actionParams = null;
            Infra.ReturnCodeGeneric<ILogicSetConfigAuxClipOutputCheck> returnCode = new Infra.ReturnCodeGeneric<ILogicSetConfigAuxClipOutputCheck>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicSetConfigAuxClipOutputAction>("ILogicUserManager - CreateSetConfigAuxClipOutputAction");

                if (action != null)
                {
                    // The machine id and the aux clip output configuration value are packed into
                    // params, in the same way as the GPI actions.
                    actionParams = action.CreateParams(_machineId, _configAuxClipOutput);

                    if (actionParams == Infra.ReturnCode.OK && actionParams.ReturnValue != null)
                    {
                        // The Check object returned here is what the matching Execute overload
                        // below expects.
                        returnCode = action.CheckParams(this, actionParams.ReturnValue);
                    }
                    else
                    {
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
                    LogicFactory.Instance.Destroy(action);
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
        public Infra.ReturnCodeGeneric<ILogicSetConfigAuxClipOutputExecute> Execute(ILogicSetConfigAuxClipOutputCheck _checkParams)
        {
            ILogicSetConfigAuxClipOutputAction action = null;

            Infra.ReturnCodeGeneric<ILogicSetConfigAuxClipOutputExecute> returnCode = new Infra.ReturnCodeGeneric<ILogicSetConfigAuxClipOutputExecute>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                action = LogicFactory.Instance.CreateInstance<ILogicSetConfigAuxClipOutputAction>("ILogicUserManager - Execute - SetConfigAuxClipOutput");

                // Executing the aux clip output change uses a new action instance, so the Check
                // object must carry everything the execution needs.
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
                    // This destroy closes the last action pattern. Each create and execute method
                    // here ends by releasing its action in the same way.
                    LogicFactory.Instance.Destroy(action);
                    action = null;
                }
            }

            return returnCode;
        }

        #endregion

    }
    #endregion
}
