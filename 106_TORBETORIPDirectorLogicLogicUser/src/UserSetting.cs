using System;
using System.Collections.Generic;
using System.Diagnostics;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// Class used to manage all the settings from a given user
    /// </summary>
    internal class UserSetting:ILogicUserSetting
    {
        #region Variable declarations

        /// <summary>
        /// ID of the current user
        /// </summary>
        protected int m_CurrentUser;

        #endregion

        #region Properties
        /// <summary>
        /// log string to differentiate IPD-IPE and log in the right file
        /// </summary>
        protected static string m_LogType = "UserManager";
        #endregion
        #region variables
        //Settings
        private Dictionary<string, ILogicSettingBasePrivate> m_UserSettings;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor. Creates the settings of the given user, initializing them with the default values if needed.
        /// </summary>
        /// <param name="_userID"></param>
        public UserSetting(int _userID)
        {
            // Any exception from here on is logged and swallowed, so a UserSetting whose database
            // initialisation failed is still handed back to the caller, with m_CurrentUser
            // possibly already set.
            try
            {
                // Stored before any database work so that later calls that read m_CurrentUser
                // target this user even if initialisation below fails.
                m_CurrentUser = _userID;
                // clone the static saved default settings
                m_UserSettings = new Dictionary<string, ILogicSettingBasePrivate>(FactoryPrivate.Instance.SettingListStatic.FactorySettings);

                // Runs for every user ID, including zero and negative ones, so the default table
                // is seeded before any per-user copy reads from it. Its false return is not
                // checked here.
                InsertDefaultSettingsInDBIfNotExist(m_UserSettings);
                // Check if exists in database.
                if (_userID > 0 && (ReturnCode)DAStatic.Instance.UserSettingStatic.UserExistsInUserSettings(_userID) == false)
                {
                    // no
                    InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("Adding user#{0} to table ConfigUserSettings", _userID));
                    // A user with no rows gets the full default set copied inside one transaction;
                    // a user who already has rows is left alone, so their saved values are not
                    // overwritten.
                    if (!CopyDefaultSettingToExistingUser(_userID))
                    {
                        // Thrown only to reach the catch below, which logs it; the constructor
                        // itself never fails.
                        throw new ApplicationException(string.Format("Could not initialize settings for user#{0} in table ConfigUserSettings",_userID));
                    }
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// create a logic UserSettings for NO user (only used at the beginning)
        /// </summary>
        public UserSetting()
        {
            // Nothing here assigns m_CurrentUser, so it keeps its default of zero and the guarded
            // block below does not run in this constructor; only the factory clone is done.
            try
            {
                // clone the static saved default settings
                m_UserSettings = new Dictionary<string, ILogicSettingBasePrivate>(FactoryPrivate.Instance.SettingListStatic.FactorySettings);

                // A positive ID is required because CopyDefaultSettingToExistingUser rejects IDs
                // below 1.
                if (m_CurrentUser > 0)
                {
                    // The defaults must exist in the database before they can be copied to the
                    // user.
                    InsertDefaultSettingsInDBIfNotExist(m_UserSettings);
                    // Check if exists.
                    ReturnCodeGeneric<bool> InsertResult = DAStatic.Instance.UserSettingStatic.UserExistsInUserSettings(m_CurrentUser);
                    // A failed lookup is treated the same as "user not found", so the defaults are
                    // copied in either case.
                    if (InsertResult != ReturnCode.OK || InsertResult.ReturnValue == false)
                    {
                        // not found
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("Adding user#{0} to table ConfigUserSettings", m_CurrentUser));
                        // This copy deletes any existing rows for the user before inserting the
                        // defaults.
                        if (!CopyDefaultSettingToExistingUser(m_CurrentUser))
                        {
                            // Caught and logged just below; it does not leave the constructor.
                            throw new ApplicationException(string.Format("Could not initialize settings for user#{0} in table ConfigUserSettings", m_CurrentUser));
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Swallowed, so a partly initialised object is still returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }
        #endregion    
           
        #region Settings update methods

        /// <summary>
        /// Initializes the DB with default setting
        /// </summary>
        /// <param name="userSettings"> table of settings to update </param>
        /// <returns>true if successful, else false.</returns>
        private bool InsertDefaultSettingsInDBIfNotExist(Dictionary<string, ILogicSettingBasePrivate> userSettings)
        {
            // Only one batched call is made below, so this count can reach at most 1.
            int nbreOfError = 0;
            bool lValue = false;
            ILogicSettingBasePrivate iDASettingDBBase;
            try
            {
                
                // Each in-memory setting is rebuilt through the factory and converted to a
                // data-access object so the whole list goes to the database in one call.
                var lSettingsListDA = new List<IDASettingDBBase>();
                foreach (KeyValuePair<string, ILogicSettingBasePrivate> entry in userSettings)
                {
                    // Reset on every pass; only the value from the batch call after the loop is
                    // actually checked.
                    lValue = false;
                    ILogicSettingBasePrivate ls = entry.Value;
                     iDASettingDBBase  = FactoryPrivate.Instance.CreateILogicSettingBase(ls.SettingID, ls.Key, ls.Description, ls.DefaultValue, ls.Value, ls.IsGlobal);
                    lSettingsListDA.Add(iDASettingDBBase.ToDA() );
                    
                }
                // As the name says, existing rows are meant to be kept, so running this on every
                // construction adds only the defaults that are missing.
                lValue = DAStatic.Instance.UserSettingStatic.InsertDefaultSettingInDBIfNotExists(lSettingsListDA);
                if (lValue == false)
                    nbreOfError++;

                // check values
                if (nbreOfError > 0)
                {
                    // The message says "InitDefaultShortcutsInDB" even though this method inserts
                    // settings; search logs for that text.
                    throw new ApplicationException("InitDefaultShortcutsInDB failed " + Convert.ToString(nbreOfError) + " times.");
                }
                return true;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                // Failures are logged and reported only through the return value; callers that
                // ignore it carry on.
                return false;
            }
        }

        /// <summary>
        /// Update the DB with settings in memory
        /// </summary>
        /// <param name="userSettings"> table of settings to save </param>
        /// <returns>true if successful, else false.</returns>
        private bool UpdateDefaultSettingsToDB(Dictionary<string, ILogicSettingBasePrivate> userSettings)
        {
            // Unlike the insert, each setting here is updated with its own call, so this counts
            // how many of them failed.
            int nbreOfError = 0;
            bool lValue = false;

            try
            {
                // There is no transaction, so a failure partway through leaves the earlier updates
                // in place; the loop still tries every setting.
                foreach (KeyValuePair<string, ILogicSettingBasePrivate> entry in userSettings)
                {
                    lValue = false;
                    ILogicSettingBasePrivate ls = FactoryPrivate.Instance.CreateILogicSettingBase(entry.Value.SettingID, entry.Value.Key, entry.Value.Description, entry.Value.DefaultValue, entry.Value.Value, entry.Value.IsGlobal);
                    // Each call overwrites the stored default row for one setting.
                    lValue = DAStatic.Instance.UserSettingStatic.UpdateDefaultSettingInDB(ls.ToDA());
                    if (lValue == false)
                        nbreOfError++;
                }

                // check values
                if (nbreOfError > 0)
                {
                    // Thrown only to reach the catch below, which turns it into a false return.
                    throw new ApplicationException("UpdateDefaultSettingsToDB failed " + Convert.ToString(nbreOfError) + " times.");
                }
                return true;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return false;
            }
        }

        /// <summary>
        /// Retrieve settings from Database for the current user
        /// </summary>
        /// <param name="userID">ID of the current logged user</param>
        /// <param name="settings">dictionnary of all Default settings from DB</param>
        /// <param name="_daUserManager"> Data Access layer interface</param>
        /// <returns>A ReturnCode of the operation</returns>
        private ReturnCode GetUserSettings(int userID, ref Dictionary<string, ILogicSettingBasePrivate> settings, IDAUserManager _daUserManager)
        {
            // The dictionary is modified in place, so a null one cannot be filled.
            if (settings == null)
            {
                return ReturnCode.NOT_OK;
            }

            // Special IDs: -2 and -1 both read the default table; any other value reads that
            // user's own rows.
            try
            {
                ReturnCodeGeneric<Dictionary<string, IDASettingDBBase>> daGetSettingsRc;

                int userIDCurrent;

                // clone the static saved default settings
                if (userID == -2)
                {
                    // no need for username lookup
                    daGetSettingsRc = DAStatic.Instance.UserSettingStatic.GetUserDefaultSettings();
                    // -2 : get default Settings
                }
                else if (userID == -1)
                {
                    // lookup username or use inactive admin
                    userIDCurrent = _daUserManager.UserID;
                    // The user ID read here is never used; -1 still loads the defaults, like -2.
                    daGetSettingsRc = DAStatic.Instance.UserSettingStatic.GetUserDefaultSettings();
                }
                else
                {
                    userIDCurrent = userID;
                    // The user's own rows, which are expected to hold the user's overrides.
                    daGetSettingsRc = DAStatic.Instance.UserSettingStatic.GetUserSettings(userIDCurrent);
                }
                // On a failed or empty read the caller's dictionary is returned unchanged and
                // m_CurrentUser is not updated.
                if ((daGetSettingsRc != ReturnCode.OK) || (daGetSettingsRc.ReturnValue == null))
                {
                    return daGetSettingsRc;
                }

                // The language comes from the user manager rather than from the settings table, so
                // it is merged in separately.
                ILogicSettingBasePrivate userLanguage = GetUserLanguage(userID, _daUserManager);
                string lLanguageName = Enum.GetName(typeof(LogicSettings), LogicSettings.LANG);
                // remove the corresponding setting if present
                if (userLanguage != null)
                {
                    // Removed and re-added because Dictionary.Add throws on a duplicate key.
                    if (settings.ContainsKey(lLanguageName))
                        settings.Remove(lLanguageName);
                }

                if (userLanguage != null )
                {
                    // A fresh copy is stored, so later changes do not reach the object returned by
                    // GetUserLanguage.
                    ILogicSettingBasePrivate lILogicSettingBase_Value = FactoryPrivate.Instance.CreateILogicSettingBase(userLanguage.SettingID,
                        userLanguage.Key, userLanguage.Description,
                        userLanguage.DefaultValue, userLanguage.Value,
                        userLanguage.IsGlobal);

                    settings.Add(lLanguageName, lILogicSettingBase_Value);
                }
                // Database rows override the entries already in the dictionary; a LANG row here
                // would replace the language set above.
                Dictionary<string, IDASettingDBBase> et = daGetSettingsRc.ReturnValue;
                foreach (KeyValuePair<string, IDASettingDBBase> entry in et)
                {
                    ILogicSettingBasePrivate lILogicSettingBase_Value = FactoryPrivate.Instance.CreateILogicSettingBase(entry.Value);
                    ILogicSettingBasePrivate lILogicSettingBase =
                        FactoryPrivate.Instance.CreateILogicSettingBase(lILogicSettingBase_Value.SettingID,
                                                                        lILogicSettingBase_Value.Key,
                                                                        lILogicSettingBase_Value.Description,
                                                                        lILogicSettingBase_Value.DefaultValue,
                                                                        lILogicSettingBase_Value.Value,
                                                                        lILogicSettingBase_Value.IsGlobal);
                    // The database value wins, but the description already in memory is kept,
                    // because the one from the factory entry overrides the stored text.
                    if (settings.ContainsKey(entry.Key))
                    {
                        lILogicSettingBase.Description = settings[entry.Key].Description;
                        settings.Remove(entry.Key);
                    }
                    // Keys that exist only in the database are added as well, so the dictionary
                    // can end up with more entries than the factory list.
                    settings.Add(entry.Key, lILogicSettingBase);
                }
                // m_CurrentUser becomes -2 or -1 after a defaults load, which later calls that use
                // m_CurrentUser will then see.
                m_CurrentUser = userID;
                // Any exception falls through to NOT_OK below after being logged.
                return ReturnCode.OK;

            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }

            return ReturnCode.NOT_OK;
        }      

        /// <summary>
        /// Get a setting from the DataBase
        /// </summary>
        /// <param name="_settingName">Name of the setting to get</param>
        /// <returns>Setting expected or ILogicSettingBase.Empty if error</returns>
        private IDASettingDBBase GetUserSettingFromDB(string _settingName)
        {
            // Reads using whatever m_CurrentUser holds right now, which may be a special negative
            // ID after LoadDefaultSettings.
            return DAStatic.Instance.UserSettingStatic.GetUserSettingFromDB(_settingName, m_CurrentUser);
        }

        /// <summary>
        /// Get the language setting of the given user
        /// </summary>
        /// <param name="_user">user number for which to get the language</param>
        /// <param name="_daUserManager"> Data Access layer interface</param>
        /// <returns> language setting value or default value if there is something wrong (language file not found)</returns>
        private ILogicSettingBasePrivate GetUserLanguage(int _user, IDAUserManager _daUserManager)
        {
            // Stays null if the default lookup throws, in which case GetUserSettings leaves any
            // existing LANG entry in place.
            ILogicSettingBasePrivate lLogicSetting = null;
            string stringLanguage = Enum.GetName(typeof(LogicSettings), LogicSettings.LANG);
            bool lIsAValidLanguageInUserManager = false;
            try
            {
                // Read first because every branch below builds its result from this default row.
                var defaultSettingFromDB = DAStatic.Instance.UserSettingStatic.GetDefaultSettingFromDB(stringLanguage);
                    // get Default setting from DB
                if (_user != -1)
                {

                    // The user manager's language is checked for validity and, when valid, becomes
                    // the value of the setting built from the default row.
                    string lUserManagerLanguage = _daUserManager.UserLanguage;

                    LogicLanguage lEnumLanguage;
                    // Enum.TryParse also accepts numeric strings, so a number counts as a valid
                    // language here.
                    if (lUserManagerLanguage != null && Enum.TryParse(lUserManagerLanguage, out lEnumLanguage))
                    {
                        lIsAValidLanguageInUserManager = true;
                        // The result is not used.
                        var isGlobal = DAStatic.Instance.UserSettingStatic.IsSettingGlobal(stringLanguage).ReturnValue;
                        ILogicSettingBasePrivate lDefaultLanguage = FactoryPrivate.Instance.CreateILogicSettingBase(defaultSettingFromDB);
                        lLogicSetting = FactoryPrivate.Instance.CreateILogicSettingBase(lDefaultLanguage.SettingID, lDefaultLanguage.Key, lDefaultLanguage.Description, lDefaultLanguage.DefaultValue, lEnumLanguage, lDefaultLanguage.IsGlobal);
                    }
                }

                // Covers the -1 caller and an unparsable or missing language, so a result is
                // always built unless the lookup threw.
                if (_user == -1 || lIsAValidLanguageInUserManager == false)
                {
                    lLogicSetting = FactoryPrivate.Instance.CreateILogicSettingBase(defaultSettingFromDB);
                }
                return lLogicSetting;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            return lLogicSetting;
        }
        #endregion

        #region ILogicUserSetting Members
        /// <summary>
        /// Reset all the default settings to factory values and save to DB 
        /// </summary>
        /// <returns>true if successful</returns>
        public bool ResetDefaultSettingsToFactory()
        {
            // Not used; the result comes straight from UpdateDefaultSettingsToDB.
            var lReturnCode = ReturnCode.NOT_OK;
            try
            {
                // Copied so the update loop runs over its own dictionary rather than the shared
                // factory list.
                Dictionary<string, ILogicSettingBasePrivate> lDefaultSettings = new Dictionary<string, ILogicSettingBasePrivate>(FactoryPrivate.Instance.SettingListStatic.FactorySettings);
                // Only the default table is overwritten; rows already copied to users stay as they
                // are.
                return UpdateDefaultSettingsToDB(lDefaultSettings);
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return false;
            }
        }

        /// <summary>
        /// Reset one given setting attributed to one user : remove from the userSetting table and reload the default value for this setting
        /// </summary>
        /// <param name="_userid"></param>
        /// <param name="_settingName"></param>
        /// <returns>true if successful</returns>
        public bool ResetOneUserSetting(int _userid, string _settingName)
        {
            // Not used.
            ReturnCode lRc;
            try
            {
                // Update language ? Not linked to a user
                if (IsALanguageSetting(_settingName))
                {
                    // Reported as success without any database change, because the language is
                    // handled separately from the per-user setting rows.
                    return true;
                    // can't change languages from here
                }
                else
                {
                    // Removes the user's row so that, as the summary says, the default value for
                    // this setting is reloaded.
                    return DAStatic.Instance.UserSettingStatic.ResetOneUserSetting(_userid, _settingName);
                }
            }
            catch
            {
                // Every exception turns into false without being logged, unlike the other methods.
                return false;
            }
        }

        /// <summary>
        /// checks if the setting is a LANG setting, which means not optionable.
        /// </summary>
        /// <param name="_settingName"></param>
        /// <returns></returns>
        private static bool IsALanguageSetting(string _settingName)
        {
            // The setting key for the language is the enum member's name, so a key compares equal
            // only if it matches it exactly, including case.
            string lLangName = Enum.GetName(typeof(LogicSettings), LogicSettings.LANG);
            return _settingName == lLangName;
        }

        /// <summary>
        /// Reset all user's settings except LANG
        /// </summary>
        /// <returns>true if successful</returns>
        public bool ResetEveryUserSetting(int _userid)
        {
            // The LANG name is passed so the data layer can leave the language row out.
            return DAStatic.Instance.UserSettingStatic.ResetEveryUserSetting(_userid, Enum.GetName(typeof(LogicSettings), LogicSettings.LANG));
        }

        /// <summary>
        /// Update one setting in the db
        /// </summary>
        /// <param name="setting">Settings object</param>
        /// <returns>true if successful</returns>
        public bool UpdateUserSettingInDB(ILogicSettingBasePrivate setting, TORBETOR.IPDirector.DataAccess.DAUserManager.IDAUserManager _userManager)
        {
            // Passing false means a language setting is saved, not skipped.
            return UpdateUserSettingInDB( setting,false, _userManager);
        }

        /// <summary>
        /// Update one setting in the db
        /// </summary>
        /// <param name="setting">Settings object</param>
        /// <param name="_fromIpd">Settings object</param>
        /// <returns>true if successful</returns>
        public bool UpdateUserSettingInDB(ILogicSettingBasePrivate setting, bool _fromIpd, TORBETOR.IPDirector.DataAccess.DAUserManager.IDAUserManager _userManager)
        {
            // These three checks fail in debug builds and return false in release builds, before
            // any database work.
            if (setting == null)
            {
                Debug.Assert(false);
                return false;
            }
            if(!setting.IsInitialized)
            {
                Debug.Assert(false);
                return false;
            }
            if (String.IsNullOrEmpty(setting.Key))
            {
                Debug.Assert(false);
                return false;
            }

            // Stays false when a language setting is sent with _fromIpd true, so that case reports
            // failure without saving.
            bool lreRc = false;
            // Starts as NOT_OK so an unchanged code can never count as success.
            ReturnCodeGeneric<int> updateReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                // Update language ?  Not linked to a user
                if (IsALanguageSetting(setting.Key))
                {
                    // Language changes coming in with _fromIpd true are ignored here.
                    if (!_fromIpd)
                    {
                        // Saved under m_CurrentUser, not the ID of the user manager.
                        updateReturnCode = DAStatic.Instance.UserSettingStatic.SaveLanguageInDb(m_CurrentUser, setting.Value.ToString());
                        // The user manager's language is updated only when it belongs to the same
                        // user, so another user's session keeps its own language.
                        if (updateReturnCode == ReturnCode.OK && _userManager.UserID == m_CurrentUser)
                        {
                            // Changed only when the save above succeeded.
                            _userManager.UserLanguage = setting.Value.ToString();
                        }
                        lreRc = updateReturnCode == ReturnCode.OK;
                    }
                }
                else
                {
                    // other settings
                    ILogicSettingBasePrivate lILogicSettingBase_Value = FactoryPrivate.Instance.CreateILogicSettingBase(setting.SettingID, setting.Key, setting.Description, setting.DefaultValue, setting.Value, setting.IsGlobal);
            
                    // A fresh copy is converted, so the caller's setting object is not touched.
                    lreRc = DAStatic.Instance.UserSettingStatic.UpdateUserSettingInDB(lILogicSettingBase_Value.ToDA(), m_CurrentUser);
                }
               
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                lreRc = false;
            }

            return lreRc;
        }

        /// <summary>
        /// Update one setting in the db
        /// </summary>
        /// <param name="setting">Settings object</param>
        /// <param name="userID"></param>
        /// <returns>true if successful</returns>
        public bool UpdateUserSettingInDB(ILogicSettingBasePrivate setting, int userID, TORBETOR.IPDirector.DataAccess.DAUserManager.IDAUserManager _userManager)
        {
            if (setting == null)
            {
                Debug.Assert(false);
                return false;
            }

            if (!setting.IsInitialized)
            {
                Debug.Assert(false);
                return false;

            }
            if (String.IsNullOrEmpty(setting.Key))
            {
                Debug.Assert(false);
                return false;
            }
            // userID is checked here and every write below uses it.
            if (userID < 1)
            {
                Debug.Assert(false);
                return false;
            }

            // Starts at OK, unlike the overload above; success is decided by the affected count
            // below.
            ReturnCodeGeneric<int> updateReturnCode = new ReturnCodeGeneric<int>(ReturnCode.OK, 0);
            bool lreRc = false;

            try
            {
                if (IsALanguageSetting(setting.Key))
                {
                    // Saved for the userID passed in.
                    updateReturnCode = DAStatic.Instance.UserSettingStatic.SaveLanguageInDb(userID, setting.Value.ToString());
                    if (updateReturnCode != ReturnCode.OK)
                    {
                        lreRc = false;
                    }
                    // A count above zero means at least one row changed, and only then is the
                    // change reported as success and the session language updated.
                    if (updateReturnCode.ReturnValue > 0)
                    {
                        if (_userManager.UserID == userID)
                        {
                            _userManager.UserLanguage =  setting.Value.ToString();
                        }
                        lreRc = true;
                    }
                }
                else
                {
                    ILogicSettingBasePrivate lILogicSettingBase_Value = FactoryPrivate.Instance.CreateILogicSettingBase(setting.SettingID, setting.Key, setting.Description, setting.DefaultValue, setting.Value, setting.IsGlobal);
                    // Written under userID.
                    lreRc =  DAStatic.Instance.UserSettingStatic.UpdateUserSettingInDB(lILogicSettingBase_Value.ToDA(), userID);
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                lreRc = false;
            }

            return lreRc;


        }

        /// <summary>
        /// Get a setting from the DataBase
        /// If it doesn't exists in DB, get it from App dll
        /// </summary>
        /// <param name="_settingName">Name of the setting to get</param>
        /// <returns>Setting expected or ILogicSettingBase.Empty if error</returns>
        public IDASettingDBBase GetUserSettingFromDBOtherWiseDefault(string _settingName)
        {
            // Returns null on exception, which is different from the uninitialised object the data
            // layer can return.
            try
            {
                // get setting from DB
                IDASettingDBBase lLogicSetting = GetUserSettingFromDB(_settingName);
                // An uninitialised result means the user has no row, so the shared default row is
                // returned instead.
                if (!lLogicSetting.IsInitialized)
                {
                    // if not rrieved from DB, get it from default
                    return DAStatic.Instance.UserSettingStatic.GetDefaultSettingFromDB(_settingName);
                }
                return lLogicSetting;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return null;
            }

        }

        /// <summary>
        /// Copy default setting to existing user v0.6
        /// Used to add a new user, delete the older setting settings and save all default new setting
        /// </summary>
        /// <param name="userId">user id to remove last settings for</param>
        /// <returns>true if copy default settings to existing user successful</returns>
        public bool CopyDefaultSettingToExistingUser(int userId)
        {
            // IDs below 1 are rejected, which stops the special -1 and -2 IDs from reaching the
            // delete.
            if (userId < 1)
            {
                Debug.Assert(false);
                return false;
            }
            // Created before the try so that finally can always destroy it.
            IDADBTransaction tranaction = DAFactory.Instance.CreateIDADBTransaction("CopyDefaultSettingToExistingUser");
            try
            {
                // Checked outside the transaction; an unknown user returns false without beginning
                // one, and finally still destroys the transaction object.
                if (! DAStatic.Instance.UserSettingStatic.UserExists(userId))
                {// check if USER exists in DB
                    return false;
                }
                // The delete and the insert must commit or roll back together, so the user is
                // never left with no settings at all.
                tranaction.BeginTransaction(System.Data.IsolationLevel.ReadCommitted); // since we're only reading settings and inserting for a NEW user, we could use ReadUncommitted

                // delete ALL settings for this user
                if(DAStatic.Instance.UserSettingStatic.DeleteUserSettings(tranaction, userId) != ReturnCode.OK)
                {
                    tranaction.RollBackTransaction();
                    return false;
                }
                // The LANG name is passed so the default language row can be treated differently
                // when copying.
                string lLangName = Enum.GetName(typeof(LogicSettings), LogicSettings.LANG);
                if(DAStatic.Instance.UserSettingStatic.InsertDefaultDbSettingInUser(tranaction,userId, lLangName) != ReturnCode.OK)
                {
                    tranaction.RollBackTransaction();
                    return false;
                }
                // Committed only after both steps report OK.
                tranaction.CommitTransaction();
                return true;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                // Rolls back whatever the failure left open; finally then destroys the
                // transaction.
                tranaction.RollBackTransaction();
                return false;
            }
            finally
            {
                DAFactory.Instance.Destroy(tranaction);
            }
        }

        /// <summary>
        /// Apply the setting from default settings to every user's settings, except LANG
        /// </summary>
        /// <param name="settingID">ID of the setting</param>
        /// <returns>true if successful</returns>
        public bool ApplyOneDefaultSettingToEveryUser(LogicSettings settingID)
        {
            try
            {
                // NONE is not a real setting, so it is rejected and reported as a failure.
                if (settingID == LogicSettings.NONE)
                {
                    Debug.Assert(false);
                    return false;
                }

                // LANG is not a user setting
                if (settingID == LogicSettings.LANG)
                {
                    // Reported as success without any change, because the language is not stored
                    // as a per-user setting.
                    return true;
                }

                string settingName = Enum.GetName(typeof(LogicSettings), settingID);
                if (!DAStatic.Instance.UserSettingStatic.ApplyOneDefaultSettingToEveryUser(settingName))
                {
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return false;
            }
        }

        /// <summary>
        /// Change a setting from user to global or vice-versa
        /// </summary>
        /// <param name="settingID">ID of the setting</param>
        /// <param name="IsGlobal">setting to true for global or false fro user</param>
        /// <returns>true if successful</returns>
        public bool SetUserOrGlobal(LogicSettings settingID, bool IsGlobal)
        {
            try
            {
                // Check settingID
                if (settingID == LogicSettings.NONE)
                {
                    Debug.Assert(false);
                    return false;
                }
                // Not used.
                ReturnCode returnResult = ReturnCode.NOT_OK;

                // LANG is always a global setting
                if (settingID == LogicSettings.LANG)
                {
                    // Reported as success without any change, so the language can never become a
                    // per-user setting.
                    return true;
                }

                // Get the setting name
                string settingName = Enum.GetName(typeof(LogicSettings), settingID);
                // Works on the setting's enum name, the same key used in the settings table.
                return DAStatic.Instance.UserSettingStatic.SetUserOrGlobal(settingName, IsGlobal);
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return false;
            }
        }


        /// <summary>
        /// Copy default setting to existing Profile v0.6
        /// Used to add a new user, delete the older setting settings and save all default new setting
        /// </summary>
        /// <param name="_profileID">profile id to remove last settings for</param>
        /// <returns>true if copy default settings to existing profile successful</returns>
        public bool CopyDefaultSettingToExistingProfile(int _profileID)
        {
            // Profiles share the user settings table and its ID checks, so a profile ID must also
            // pass the UserExists check.
            return CopyDefaultSettingToExistingUser(_profileID);
        }

        /// <summary>
        /// Update one Profile setting in the db
        /// </summary>
        /// <param name="setting">Settings object</param>
        /// <param name="profileID">profile ID</param>
        /// <param name="_isALanguageSetting"></param>
        /// <returns>true if successful</returns>
        public bool UpdateProfileSettingInDB(ILogicSettingBasePrivate setting, int profileID, bool _isALanguageSetting, TORBETOR.IPDirector.DataAccess.DAUserManager.IDAUserManager _userManager)
        {
            // _isALanguageSetting is ignored; the key decides whether this is a language save, and
            // the write goes to profileID.
            return UpdateUserSettingInDB(setting, profileID, _userManager);
        }

        /// <summary>
        /// Get a Profile setting from the DataBase
        /// </summary>
        /// <param name="_settingID">Name of the setting to get</param>
        /// <param name="_profileID">ID of the profile</param>
        /// <returns>Profile setting expected or ILogicSettingBase.Empty if error</returns>
        public IDASettingDBBase GetProfileSettingFromDB(string _settingID, int _profileID)
        {
            // Reads the same table as user settings, with the profile ID used as the user ID.
            return DAStatic.Instance.UserSettingStatic.GetUserSettingFromDB(_settingID,_profileID);
        }

        /// <summary>
        /// Load settings from Database for the current user
        /// </summary>
        public void LoadDefaultSettings()
        {
            try
            {
                // -2 loads the defaults and also sets m_CurrentUser to -2, which later user-scoped
                // reads and writes will use.
                GetUserSettings(-2, ref m_UserSettings, DAStatic.Instance.UserManager);
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Fills the settings in memory with ones from User Settings DB
        /// </summary>
        public void LoadUserSettingsIntoMemory(TORBETOR.IPDirector.DataAccess.DAUserManager.IDAUserManager _DAUserManager)
        {
            // Starts from a fresh factory clone so that overrides from an earlier user do not stay
            // in memory.
            try
            {
                // clone the static saved default settings
                m_UserSettings = new Dictionary<string, ILogicSettingBasePrivate>(FactoryPrivate.Instance.SettingListStatic.FactorySettings);

                // Must run before LoadDefaultSettings replaces m_CurrentUser with -2; otherwise
                // this would load the defaults instead of the user's rows.
                GetUserSettings(m_CurrentUser, ref m_UserSettings, _DAUserManager);

                // Runs even when the settings load failed, because GetUserSettings' return code is
                // not checked.
                DAStatic.Instance.UserSettingStatic.GetSwopAudioConfiguration(_DAUserManager);
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }


        /// <summary>
        /// Get a setting from the memory
        /// </summary>
        /// <param name="settingName">Name of the setting to get</param>
        /// <returns>Setting expected or null if error</returns>
        public ILogicSettingBasePrivate GetUserSettingNoDB(string settingName)
        {
            // Reads memory only; returns null both for an unknown name and when m_UserSettings is
            // null, which throws and is logged.
            try
            {
                ILogicSettingBasePrivate lSetting;
                if (m_UserSettings.TryGetValue(settingName, out lSetting))
                {
                    return lSetting;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            return null;
        }
        #endregion
    }
}
