/*
 * Reads and writes per-user configuration values in a SQL database through CIpRemoteDb, and keeps
 * one user's values in memory for fast typed reads. The Settings table holds each setting's type,
 * default text and global flag, UserSettings holds one value per user and setting, and Users holds
 * each user's language and the profile rows. Construction seeds missing Settings rows from the
 * factory list and gives a user without UserSettings rows a copy of the defaults.
 * LoadUserSettingsIntoMemory rebuilds the in-memory dictionary from factory values overlaid with
 * database rows; the typed properties read only that dictionary, while the write methods change
 * the database and leave the dictionary as it was. Many database methods throw before their try
 * block when the connection is not CONNECTED, and otherwise log and return false, null or -1.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using IpdDataObject;
using TorvoLinReturnCode;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using CLog = Log.CLog;
using Settings;
using UserManager;

using CIpRemoteDb;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace Configuration {

	/// <summary>
	/// Builds on UserCommon, which supplies m_IPRemoteDB, m_CurrentUser, m_LogType and UserExists.
	/// m_CurrentUser is the user id that the parameterless reads and writes act on, and
	/// GetUserSettings reassigns it.
	/// </summary>
	public class UserSetting : UserCommon {
		/// <summary>
		/// In-memory settings keyed by id. It starts as a copy of CSettingList.FactorySettings, and
		/// GetUserSettings replaces entries with objects built from database rows. Ids that have no
		/// row in the database keep their factory object, so every typed property has a value to
		/// read even before a load.
		/// </summary>
		private Dictionary<CSettingInfo.SettingsID, Setting> m_UserSettings;
		#region constructor
		/// <summary>
		/// Seeds the database for the given user id. Every exception, including the
		/// ApplicationException thrown below, is caught and only logged, so construction always
		/// completes and the caller is never told that seeding failed.
		/// </summary>
		public UserSetting(CIpRemoteDb.CIpRemoteDb ipRemoteDB, int userID) : base(ipRemoteDB,userID) {
			try {
				// The copy constructor copies the key/value pairs into a new dictionary, so the
				// Add and Remove calls made later do not change the factory list itself.
				m_UserSettings = new Dictionary<CSettingInfo.SettingsID, Setting>(CSettingList.FactorySettings);
				// The boolean result is ignored here. Settings whose insert fails are logged
				// inside the call, and construction goes on with the next step.
				this.InsertDefaultSettingsInDBIfNotExist(m_UserSettings);
				// maybe it is a new user:
				if(userID > 0 && (!this.UserExistsInConfigUserSettings(userID))) {
					CLog.Log.AddLog(m_LogType,String.Format("Adding user#{0} to table ConfigUserSettings",userID));
					// CopyDefaultSettingToExistingUser deletes the user's rows and then inserts
					// one row per Settings row except the language, all in a single transaction.
					if(this.CopyDefaultSettingToExistingUser(userID) == false) {
						throw new ApplicationException(String.Format("Could not initialize settings for user#{0} in table ConfigUserSettings",userID));
					}
				}
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
			}
		}
		/// <summary>
		/// Same seeding as the other constructor, but it uses the m_CurrentUser set by the base
		/// constructor and has no check that the id is greater than 0.
		/// CopyDefaultSettingToExistingUser still refuses ids below 1.
		/// </summary>
		public UserSetting(CIpRemoteDb.CIpRemoteDb ipRemoteDB) : base(ipRemoteDB) {
			try {
				m_UserSettings = new Dictionary<CSettingInfo.SettingsID,Setting>(CSettingList.FactorySettings);
				this.InsertDefaultSettingsInDBIfNotExist(m_UserSettings);
				// maybe it is a new user:
				if(this.UserExistsInConfigUserSettings(m_CurrentUser) == false) {
					CLog.Log.AddLog(m_LogType,String.Format("Adding user#{0} to table ConfigUserSettings",m_CurrentUser));
					if(this.CopyDefaultSettingToExistingUser(m_CurrentUser) == false) {
						throw new ApplicationException(String.Format("Could not initialize settings for user#{0} in table ConfigUserSettings",m_CurrentUser));
					}
				}
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
			}
		}
		#endregion

		/// <summary>
		/// Insert one setting with its default value
		/// <remarks>used if this setting is new and doesn't exist yet , inserts also a default value</remarks>
		/// </summary>
		/// <param name="setting"></param>
		/// <returns></returns>
		public bool InsertDefaultSettingInDBIfNotExists(Setting setting) {
			// Inserts one Settings row built from the given setting. An existing row, and so any
			// default changed in the database, is left alone. It returns false for a null setting,
			// an uninitialized type, a value that cannot be turned into text, a bad return code or
			// any exception.
			if(setting == null)       { return false; }
			if(setting.Type == Setting.SettingType.NotInitialized) {return false;}
			TorvoLinReturnDefinition.TorvoLinCode retCode =  TorvoLinReturnCode.General.Default.NOT_OK;
			string query;
	
			int _rows = -1;
			try {
				// This connection check sits inside the try, so unlike most methods here a missing
				// connection is logged and becomes false instead of reaching the caller as an
				// exception.
				if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) { throw new ApplicationException("Problem with French connection to the database..."); }	
				string valu;
				// The default text comes from the setting's ToString. A throwing ToString returns
				// false without a log entry.
				try { valu = setting.ToString(); } catch {return false;}
				query = "IF NOT EXISTS(SELECT * FROM Settings WHERE ID = @1) INSERT INTO Settings (ID, Name, DefaultValue, IsGlobal, Type) Values(@1,@2, @3, @4, @5)";
				// The arguments fill @1 to @5 in order: the numeric id, the id's enum name as
				// Name, the default text, the global flag and the type.
				retCode = this.m_IPRemoteDB.Insert(out _rows,query,setting.ID,setting.ID.ToString(),valu,setting.IsGlobal,setting.Type);
				if(retCode != TorvoLinReturnCode.General.Default.OK)  { return false; }
				return true;
            }
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
				return false;
			}
		}

		/// <summary>
		/// Insert in the db the values(value and isGlobal) of a given user settings list
		/// <remarks>used if a setting is new and doesn't exist yet</remarks> 
		/// </summary>
		private bool InsertDefaultSettingsInDBIfNotExist(Dictionary<CSettingInfo.SettingsID,Setting> userSettings) {
			// Tries every setting even after a failure and counts the failures. The counter is
			// then turned into a logged exception. For example, with 40 settings of which 3 fail,
			// the other 37 inserts remain, the log shows a count of 3 and the result is false.
			int counter = 0;  
			bool retour = false;
			try {
				foreach(KeyValuePair<CSettingInfo.SettingsID, Setting> pair in userSettings) {
					retour = false;
					retour = this.InsertDefaultSettingInDBIfNotExists(pair.Value);
					if(retour == false) { counter++; }
				}
				if(counter > 0) { throw new ApplicationException("InitDefaultShortcutsInDB failed " + Convert.ToString(counter) + " times."); }
				return true;
			}
			catch(Exception e) {
				CLog.Log.AddException(m_LogType,e);
				return false;
			}
		}

		/// <summary>
		/// Update db default value for a given settings list
		/// </summary>
		/// <param name="userSettings"></param>
		/// <returns></returns>
		private bool UpdateDefaultSettingsToDB(Dictionary<CSettingInfo.SettingsID,Setting> userSettings) {
			// If all OK return true
			int counter = 0;  
			// Writes every given setting as the new default through UpdateDefaultSettingInDB and
			// counts the failures, in the same way as the insert loop above. Each update commits
			// in its own transaction, so an early success stays written when a later one fails. A
			// connection loss thrown from inside the loop lands in this catch and gives false.
			bool retour = false;
			try {
				foreach(KeyValuePair<CSettingInfo.SettingsID, Setting> pair in userSettings) {
					retour = false;
					retour = this.UpdateDefaultSettingInDB(pair.Value);
					if(retour == false) { counter++; }
				}
				if(counter > 0) { throw new ApplicationException("UpdateDefaultSettingsToDB failed " + Convert.ToString(counter) + " times."); }
				return true;
			}
			catch(Exception e) {
				CLog.Log.AddException(m_LogType,e);
				return false;
			}
		}

		#region reading from DB
		/// <summary>
		/// Fills m_UserSettings from the Settings defaults. GetUserSettings assigns its userID to
		/// m_CurrentUser when it succeeds, so afterwards m_CurrentUser equals
		/// CUserType.Type_DefaultUser, and the parameterless writes act on that id until something
		/// changes it again.
		/// </summary>
		public void LoadDefaultSettings() {
			try{
				this.GetUserSettings(CUserType.Type_DefaultUser,ref this.m_UserSettings); 
			}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);}
		}
		/// <summary>
		/// Overlays database values onto the given dictionary. Entries whose ids have no complete
		/// row keep their current object. The connection check is outside the try, so a
		/// disconnected database throws to the caller. Any later failure is logged and leaves the
		/// dictionary partly updated and m_CurrentUser unchanged.
		/// </summary>
		private void GetUserSettings(int userID, ref Dictionary<CSettingInfo.SettingsID,Setting> settings) {
			SqlDataReader reader = null;
			TorvoLinReturnDefinition.TorvoLinCode retCode;
			string query,valueString;
			CSettingInfo.SettingsID settingID;
			Setting.SettingType settingType;
			bool bValue = false;
			
			if(settings == null) { return;}
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}	
			try {
				// Picks one of three queries. The default-user query reads only Settings. The
				// other two join UserSettings, so a setting with no UserSettings row for that user
				// is absent from the result and keeps its earlier value in the dictionary.
				if(userID == CUserType.Type_DefaultUser) {
				  query = "SELECT Type, Settings.ID, DefaultValue , IsGlobal FROM  Settings";
				  retCode = this.m_IPRemoteDB.Select(ref reader, query);
				}
				else if(userID == CUserType.Type_CurrentUser) {
					// For the current user, a global setting (IsGlobal = 1) takes DefaultValue and
					// any other row takes the user's Value. The user id comes from the user manager,
					// not from userID.
					query = "SELECT Type, UserSettings.SettingID, CASE When IsGlobal = 1 THEN DefaultValue  ELSE Value END , IsGlobal FROM  Settings JOIN UserSettings ON Settings.ID = UserSettings.SettingID WHERE UserID = @1";
					retCode = this.m_IPRemoteDB.Select(ref reader, query, CUserManager.UserManager.UserID); 
				}
				else {
					// Any other id is queried directly. Global settings still yield the shared
					// DefaultValue, so changing a user's Value for a global setting has no visible
					// effect through this read.
					query = "SELECT Type, UserSettings.SettingID, CASE When IsGlobal = 1 THEN DefaultValue  ELSE Value END , IsGlobal FROM  Settings JOIN UserSettings ON Settings.ID = UserSettings.SettingID WHERE UserID = @1";
					retCode = this.m_IPRemoteDB.Select(ref reader, query, userID); 
				}

				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					throw new ApplicationException(m_IPRemoteDB.QueryForDebug);
				}
				// set user Language if found: if not existing , taking default one:
				Setting settingLanguage = this.GetUserLanguage(userID);
				if(settingLanguage != null) {
					if(settings.ContainsKey(CSettingInfo.SettingsID.GENERAL_LANGUAGE)) {
						settings.Remove(CSettingInfo.SettingsID.GENERAL_LANGUAGE);
					}
				}
				if(settingLanguage != null) {
					settings.Add(CSettingInfo.SettingsID.GENERAL_LANGUAGE,settingLanguage);
				}
				// These defaults last across iterations, but each value is set again before it is
				// used. A row with a null in any of its four columns is skipped entirely.
				settingType = Setting.SettingType.NotInitialized; // default setting
				settingID = CSettingInfo.SettingsID.VOID;
				valueString = "";
				while (reader.Read()) {
					if(!reader.IsDBNull(0)){
						settingType = (Setting.SettingType)(int)reader.GetSqlInt32(0); 
						if(!reader.IsDBNull(1)) { 
							settingID = (CSettingInfo.SettingsID)(int)reader.GetSqlInt32(1);
							if(!reader.IsDBNull(2)) { 
								//Prefix can only trims at the right
								if( settingID == CSettingInfo.SettingsID.LOGGER_PM_PREFIX)
								{
									valueString = reader.GetSqlString(2).ToString();	
								}
								else
								{
									valueString = reader.GetSqlString(2).ToString().Trim();
								}

								if(!reader.IsDBNull(3)) {
									bValue = (bool)reader.GetSqlBoolean(3);
									// build current setting (title = '')
									settingLanguage = SettingFactory.GetSetting(settingType,settingID,valueString,"",bValue);
									if(settingLanguage != null) {
										if(settingID != CSettingInfo.SettingsID.GENERAL_LANGUAGE) {
											if(settings.ContainsKey(settingID)) {
												// Rows from the database carry no description, so
												// the one held by the replaced entry is copied onto
												// the new object before the swap. An id that was not
												// in the dictionary is added without a description.
												settingLanguage.Description = settings[settingID].Description; // take the desc from default settings
												settings.Remove(settingID);
											}
											settings.Add(settingID,settingLanguage);
										}
									}
								}
							}
						}
					}
				}
				if(reader != null) { reader.Close(); reader = null; }
				// This line is reached only on success, so a failed load leaves the current user
				// id as it was. When the call was made with CUserType.Type_CurrentUser, that
				// constant itself becomes m_CurrentUser.
				m_CurrentUser = userID;
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
			}
			finally {
				try{ if(reader != null) { reader.Close(); reader = null;}} catch {}
			}
		}

		/// <summary>
		/// Fills four parallel lists from ConfigSwapAudio so that index i in each list describes
		/// the same row. A null list is replaced with a new one through ref, and an existing list
		/// is cleared first. The lists are therefore already empty when the connection check
		/// throws.
		/// </summary>
		private void GetSwopAudioConfiguration(ref ArrayList swopAudioConfiguration,ref ArrayList swopAudioName,ref ArrayList swopMixDuration,ref ArrayList swopConfigID) {
			SqlDataReader reader = null;
			if(swopAudioConfiguration == null) {swopAudioConfiguration = new ArrayList();}
			else { swopAudioConfiguration.Clear();}
			if(swopAudioName == null) {swopAudioName = new ArrayList();}
			else { swopAudioName.Clear();}
			if(swopMixDuration== null) {swopMixDuration= new ArrayList();}
			else { swopMixDuration.Clear();}
			if(swopConfigID == null) {swopConfigID = new ArrayList();}
			else { swopConfigID.Clear();}
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}	
			try {
				TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode;
				string query = "SELECT ConfigSwapAudio, ConfigName, MixDuration, Id FROM ConfigSwapAudio";
				retCode = this.m_IPRemoteDB.Select(ref reader, query);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					throw new ApplicationException(m_IPRemoteDB.QueryForDebug);
				}
				while (reader.Read()) {
					// Rows with a null configuration or name are skipped in all four lists, which
					// keeps the lists aligned. A null MixDuration is stored as 0.
					if(!reader.IsDBNull(0) && !reader.IsDBNull(1)){
						swopAudioConfiguration.Add(reader.GetString(0).Trim()); 
						swopAudioName.Add(reader.GetString(1).Trim()); 
						if(!(reader.IsDBNull(2)))
						{
							swopMixDuration.Add(reader.GetInt32(2)); 
						}
						else
						{
							swopMixDuration.Add(0);
						}
						swopConfigID.Add(reader.GetInt32(3));
					}
				}
				if(reader != null) { reader.Close(); reader = null; }
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
			}
			finally {
				try{ if(reader != null) { reader.Close(); reader = null;}} catch {}
			}
		}

		/// <summary>
		/// Reads one setting for m_CurrentUser straight from the database, ignoring the in-memory
		/// dictionary.
		/// </summary>
		private Setting GetUserSettingFromDB(CSettingInfo.SettingsID settingID) {
			return GetUserSettingFromDB(settingID, this.m_CurrentUser);
		}
		/// <summary>
		/// Returns null when the user has no UserSettings row for the id or any column is null, and
		/// also after a logged error. A global setting returns its DefaultValue, but only if the
		/// user has a row for it, because the query uses an inner join.
		/// </summary>
		private Setting GetUserSettingFromDB(CSettingInfo.SettingsID settingID, int _user) {
			SqlDataReader reader = null;
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode;
			string query;
			Setting setting = null;
			string valueString;
			CSettingInfo.SettingsID SettingsID;
			Setting.SettingType settingType;
			bool bValue = false;
			
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}	
			try {
				query =" SELECT Type, UserSettings.SettingID, CASE When IsGlobal = 1 THEN DefaultValue  ELSE Value END, IsGlobal   FROM  Settings JOIN UserSettings ON Settings.ID = UserSettings.SettingID WHERE UserID = @1 AND Settings.ID = @2 ";
				retCode = this.m_IPRemoteDB.Select(ref reader, query,_user,settingID); 

				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					throw new ApplicationException(m_IPRemoteDB.QueryForDebug);
				}
				while (reader.Read()) {
					if(!reader.IsDBNull(0)){
						settingType = (Setting.SettingType)(int)reader.GetSqlInt32(0); 
                        if(!reader.IsDBNull(1)) { 
							SettingsID= (CSettingInfo.SettingsID)(int)reader.GetSqlInt32(1);
							if(!reader.IsDBNull(2)) { 
								// Every value is trimmed here, LOGGER_PM_PREFIX included, unlike
								// in GetUserSettings and GetDefaultSettingFromDB.
								valueString = reader.GetSqlString(2).ToString().Trim();
								if(!reader.IsDBNull(3)) {
									bValue = (bool)reader.GetSqlBoolean(3);
									// build current setting (title and description = '')
									setting = SettingFactory.GetSetting(settingType,SettingsID,valueString,"",bValue);
								}
							}
						}
					}
				}
				if(reader != null) { reader.Close(); reader = null; }
				return setting;
			}
			catch (Exception e) {	
				CLog.Log.AddException(m_LogType,e);
			}
			finally {
				try{ if(reader != null) { reader.Close(); reader = null;}} catch {}
			}
			return setting;
		}

		// read from default settings if user undefined
		private Setting GetUserLanguage(int _user) {
			// Builds the GENERAL_LANGUAGE setting from Users.Language, or from its Settings
			// default when the user is Type_CurrentUser, is deleted, is missing or has a null
			// language. It returns null when neither source yields non-empty text, and the
			// language text is not trimmed.
			SqlDataReader reader = null;
			string query;
			Setting setting = null;
			string languageString = "";
			CSettingInfo.SettingsID SettingsID = CSettingInfo.SettingsID.GENERAL_LANGUAGE;
			Setting.SettingType settingType = Setting.SettingType.Language;
			bool bValue = false;
			bool bFoundInUsers = false;
			
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}	
			try {
				// first we search in Users the value to avoid the problem where the db was switched and the former user from the previous db
				// (we cant tell the CurrentID) does have the same id in the new db but refers to another user with the same id !!!
				if(_user != CUserType.Type_CurrentUser)
				{
					query = "SELECT Language FROM Users WHERE ID = @1 and Status != @2";
					// Rows whose Status equals DELETED_STATUS are excluded, so a deleted user
					// falls back to the default language. Each reader is closed before the next
					// Select reuses the same variable.
					if(this.m_IPRemoteDB.Select(ref reader, query,_user,(byte)ENTITY_STATUS.DELETED_STATUS ) == TorvoLinReturnCode.General.Default.OK)
					{
						if(reader.Read())
						{
							if(!reader.IsDBNull(0))
							{
								languageString = reader.GetString(0);
								bFoundInUsers = true;
							}
						}
					}
					if(reader != null) { reader.Close(); reader = null; }
				}
				// in all other cases (no user, or user not found) we take the value from default settings
				if((_user == CUserType.Type_CurrentUser || bFoundInUsers == false))
				{
					query = "SELECT DefaultValue FROM Settings WHERE ID = @1";
					if(this.m_IPRemoteDB.Select(ref reader, query,SettingsID) == TorvoLinReturnCode.General.Default.OK)
					{
						if(reader.Read())
						{
							if(!reader.IsDBNull(0))
							{
								languageString = reader.GetString(0);
							}
						}
					}
					if(reader != null) { reader.Close(); reader = null; }
				}

				// The global flag always comes from the Settings row for GENERAL_LANGUAGE. If that
				// row or its flag is missing, bValue stays false.
				if(languageString.Length > 0)
				{
					//read isglobal from default settings: if it is not global the language is user dependant
					query = "SELECT IsGlobal FROM Settings WHERE ID = @1";
					if(this.m_IPRemoteDB.Select(ref reader, query,SettingsID) == TorvoLinReturnCode.General.Default.OK)
					{
						if(reader.Read())
						{
							if(!reader.IsDBNull(0))
							{
								bValue = reader.GetBoolean(0);
							}
						}
					}
					if(reader != null) { reader.Close(); reader = null; }
					setting = SettingFactory.GetSetting(settingType,SettingsID,languageString,"",bValue);
				}
				return setting;
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
			}
			finally {
				try{ if(reader != null) { reader.Close(); reader = null;}} catch {}
			}
			return setting;
		}
		#endregion

		/// <summary>
		/// Gives callers the connection object that every query in this class runs on.
		/// </summary>
		public CIpRemoteDb.CIpRemoteDb IPRemoteDB {
			get {return m_IPRemoteDB;}
		}

		#region writing to DB
		/// <summary>
		/// Overwrites the name, default, global flag and type of each Settings row with a fresh
		/// copy of the factory list. UserSettings and the in-memory dictionary are not touched, and
		/// the result is that of UpdateDefaultSettingsToDB.
		/// </summary>
		public bool ResetDefaultSettingsToFactory() {
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;

			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) 
			{ 
				throw new ApplicationException("Problem with French connection to the database...");	 
			}	
			try {
				Dictionary<CSettingInfo.SettingsID,Setting> userSettings = new Dictionary<CSettingInfo.SettingsID,Setting>(CSettingList.FactorySettings);
				return(this.UpdateDefaultSettingsToDB(userSettings));
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
				return false;		
			}
		}

		/// <summary>
		/// Replaces the current user's value for one setting with its Settings default, delete then
		/// insert, in one transaction. The language returns true without a change because it lives
		/// in Users. If the id has no Settings row, the insert selects nothing and the user ends up
		/// with no row for it.
		/// </summary>
		public bool ResetOneUserSetting(CSettingInfo.SettingsID settingID){
			TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;
			string query;
			int _rows = -1;
			if(settingID == CSettingInfo.SettingsID.GENERAL_LANGUAGE) 
			{
				return true;
			}
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) 
			{	
				throw new ApplicationException("Problem with French connection to the database...");	
			}	
			try {
				m_IPRemoteDB.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
				query = "DELETE UserSettings WHERE UserID = @1 AND SettingID = @2";
				retCode = this.m_IPRemoteDB.Delete(out _rows,query,m_CurrentUser,settingID);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					throw new ApplicationException(this.m_IPRemoteDB.QueryForDebug);
				}
				query = "INSERT INTO UserSettings (UserID, SettingID, Value ) SELECT @1, ID, DefaultValue FROM Settings WHERE ID = @2";
				retCode = this.m_IPRemoteDB.Insert(out _rows, query, m_CurrentUser,settingID);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					throw new ApplicationException(this.m_IPRemoteDB.QueryForDebug);
				}
				m_IPRemoteDB.CommitTransaction();
				return true;
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
				m_IPRemoteDB.RollBackTransaction();
				return false;
			}
		}

		/// <summary>
		/// Replaces all of m_CurrentUser's rows with one row per Settings entry except the
		/// language, inside one transaction. For example, 50 Settings rows including the language
		/// give 49 UserSettings rows. Any failure rolls the delete back too.
		/// </summary>
		public bool ResetEveryUserSetting() {
			TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;
			string query;
			int _rows = -1;
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) 
			{	
				throw new ApplicationException("Problem with French connection to the database...");	
			}	
			try {
				m_IPRemoteDB.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
				query = "DELETE UserSettings WHERE UserID = @1";
				retCode = this.m_IPRemoteDB.Delete(out _rows,query,m_CurrentUser);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					throw new ApplicationException(this.m_IPRemoteDB.QueryForDebug);
				}
				query = "INSERT INTO UserSettings (UserID, SettingID, Value ) SELECT @1, ID, DefaultValue  FROM Settings WHERE ID != @2";
				retCode = this.m_IPRemoteDB.Insert(out _rows, query, m_CurrentUser,CSettingInfo.SettingsID.GENERAL_LANGUAGE);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					throw new ApplicationException(this.m_IPRemoteDB.QueryForDebug);
				}
				m_IPRemoteDB.CommitTransaction();
				return true;
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
				m_IPRemoteDB.RollBackTransaction();
				return false;
			}
		}

		/// <summary>
		/// Writes one setting's name, default text, global flag and type onto its existing Settings
		/// row, in its own transaction. Being an UPDATE, it creates no row for an id missing from
		/// Settings. The connection check is outside the try, so a disconnected database throws.
		/// </summary>
		public bool UpdateDefaultSettingInDB(Setting setting) {
			if(setting == null)       {return false;}
			if(setting.Type == Setting.SettingType.NotInitialized) {return false;}
			TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;
			string query;
			int _rows = -1;
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}	
			string valu;
			try {
				// CLIP_LASTCREATEDLIST stores Convert.ToString of its Value, while every other
				// setting stores the text produced by its own ToString.
				if(setting.ID == CSettingInfo.SettingsID.CLIP_LASTCREATEDLIST) {
					valu = Convert.ToString(setting.Value);
				}
				else {
					valu = setting.ToString();
				}
			} catch {return false;}
			try {
				m_IPRemoteDB.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
				query = "UPDATE  Settings  SET Name = @2, DefaultValue = @3, IsGlobal = @4 , Type = @5  WHERE ID = @1";
				retCode = this.m_IPRemoteDB.Insert(out _rows,query,setting.ID,setting.ID.ToString(),valu,setting.IsGlobal,setting.Type);
				if(retCode != TorvoLinReturnCode.General.Default.OK)  {
					m_IPRemoteDB.RollBackTransaction();
					return false;
				}
				m_IPRemoteDB.CommitTransaction();
				return true;
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
				m_IPRemoteDB.RollBackTransaction();
				return false;
			}
		}

		/// <summary>
		/// Gets the desired AdvancedSetting from the Settings table
		/// </summary>
		/// <param name="settingID">settingID of the desired setting</param>
		/// <returns>Null if setting wasn't found, otherwise the setting</returns>
		public Setting GetDefaultSettingFromDB(CSettingInfo.SettingsID settingID) {
			// Returns the setting built from the id's Settings row, or null when the row is
			// missing, has a null column, or the query fails. The loop stops at the first complete
			// row.
			SqlDataReader reader = null;
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode;
			string query;
			Setting setting = null;
			string valueString;
			CSettingInfo.SettingsID SettingsID;
			Setting.SettingType settingType;
			bool bValue = false;
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}	
			try {
				query = "SELECT Type, ID, DefaultValue, IsGlobal FROM Settings WHERE ID = @1";
				retCode = this.m_IPRemoteDB.Select(ref reader, query,settingID);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					throw new ApplicationException(this.m_IPRemoteDB.QueryForDebug);
				}
				while (reader.Read()) {
					if(!reader.IsDBNull(0)){
						settingType = (Setting.SettingType)(int)reader.GetSqlInt32(0); 
						if(!reader.IsDBNull(1)) { 
							SettingsID= (CSettingInfo.SettingsID)(int)reader.GetSqlInt32(1);
							if(!reader.IsDBNull(2)) { 
								valueString = reader.GetSqlString(2).ToString();
								//Prefix can only trims at the right
								if(SettingsID != CSettingInfo.SettingsID.LOGGER_PM_PREFIX)
								{
									valueString = valueString.Trim();
								}
								if(!reader.IsDBNull(3)) {
									bValue = (bool)reader.GetSqlBoolean(3);
									setting = SettingFactory.GetSetting(settingType,SettingsID,valueString,"",bValue);
									break;
								}
							}
						}
					}
				}
				if(reader != null) { reader.Close(); reader = null; }
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
			}
			finally {
				try{ if(reader != null) { reader.Close(); reader = null;}} catch {}
			}
			return setting;
		}

		/// <summary>
		/// Same as the two-argument overload with _fromIpd false, so a language setting is written
		/// to Users.
		/// </summary>
		public bool UpdateUserSettingInDB(Setting setting) {
			return UpdateUserSettingInDB(setting,false);
		}

		/// <summary>
		/// Updates a single user setting
		/// </summary>
		/// <param name="setting">the setting to modify: its ID is important</param>
		/// <returns></returns>
		public bool UpdateUserSettingInDB(Setting setting, bool _fromIpd) {
			// Writes one value for m_CurrentUser. It rejects null, uninitialized and VOID
			// settings. A Language-typed setting goes to Users.Language, and anything else goes to
			// UserSettings. Neither path updates m_UserSettings, so the typed properties keep the
			// old value until the next load.
			if(setting == null)       { return false; }
			if(setting.Type == Setting.SettingType.NotInitialized) {return false;}
			if(setting.ID == CSettingInfo.SettingsID.VOID)    { return false;}
			SqlDataReader reader = null;
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;
			string query;
			int _rows = -1;
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}	

			try {
				Setting.SettingType settingType = setting.Type;
				// Special case : language, not a user setting because it's desktop dependent
				if(settingType == Setting.SettingType.Language) {
					// When _fromIpd is true, no query runs, retCode stays NOT_OK and the method
					// returns false further down.
					if(_fromIpd == false)
					{
						query = "UPDATE Users SET Language = @1 WHERE ID = @2  ";
						retCode = this.m_IPRemoteDB.Update(out _rows,query,setting.Value.ToString(), m_CurrentUser,setting.ID);

						// Keeps the user manager's cached language in step when the user being
						// changed is the one it holds.
						if(UserManager.CUserManager.UserManager.UserID == m_CurrentUser)
						{
							UserManager.CUserManager.UserManager.UserLanguage = setting.Value.ToString();
						}
					}
				}
				// General case
				else {
					// normaly ok with default_user
					query = "UPDATE UserSettings SET Value = @1 WHERE UserID = @2 AND SettingID = @3 ";
					// The update runs first. If it changes at least one row the method is done. If
					// it changes none, the insert below creates the row. For example, user 7 with
					// no row for the id gets 0 rows here, then one new row from the insert.
					retCode = this.m_IPRemoteDB.Update(out _rows,query,setting.ToString(),m_CurrentUser,setting.ID);
					if(retCode != TorvoLinReturnCode.General.Default.OK)  { return false; }
					if(_rows > 0) { return true;}
					// IF NOT EXISTS makes the insert a no-op when a row does exist. That can
					// happen when the update matched a row but reported 0 changed rows.
					query = "IF NOT EXISTS(SELECT * FROM UserSettings WHERE UserID = @1 AND SettingID = @2)INSERT INTO UserSettings (UserID, SettingID, Value) VALUES(@1,@2,@3)";
					retCode = this.m_IPRemoteDB.Insert(out _rows,query,m_CurrentUser,setting.ID,setting.ToString());
				}
				if(retCode != TorvoLinReturnCode.General.Default.OK)  { return false; }
				return true;
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
				return false;
			}
			finally {
				try{ if(reader != null) { reader.Close(); reader = null;}} catch {}
			}
		}

		/// <summary>
		/// Writes one value for an explicit user or profile id below 1 is rejected. Unlike the
		/// overload above, the language case is chosen by the setting's id rather than its type,
		/// and the id's Users row is updated directly.
		/// </summary>
		public bool UpdateUserSettingInDB(Setting setting, int userID) {
			if(setting == null) { return false; }
			if(setting.Type == Setting.SettingType.NotInitialized) {return false;}
			if(setting.ID == CSettingInfo.SettingsID.VOID) { return false;}
			if(userID < 1) { return false;}
			SqlDataReader reader = null;
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;
			string query;
			int _rows = -1;
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}
			string colorString;
			try {
				// Special case : language, not a user setting because it's desktop dependent
				if(setting.ID == CSettingInfo.SettingsID.GENERAL_LANGUAGE) {
					query = "UPDATE Users SET Language = @1 WHERE ID = @2";
					retCode = this.m_IPRemoteDB.Update(out _rows,query,setting.ToString(),userID);
					if(retCode != TorvoLinReturnCode.General.Default.OK)  { return false; }
					// The user manager's cached language is updated only when a Users row actually
					// changed and that row belongs to the user it holds.
					if(_rows > 0) {
						if(UserManager.CUserManager.UserManager.UserID == userID) {
							UserManager.CUserManager.UserManager.UserLanguage = setting.Value.ToString();
						}
						return true;
					}
				}
				// General case
				else {
                    query = "UPDATE UserSettings SET Value = @1 WHERE UserID = @2 AND SettingID = @3 ";
					retCode = this.m_IPRemoteDB.Update(out _rows,query,setting.ToString(),userID,setting.ID);
					if(retCode != TorvoLinReturnCode.General.Default.OK)  { return false; }
					if(_rows > 0) { return true;}

					query = "IF NOT EXISTS(SELECT * FROM UserSettings WHERE UserID = @1 AND SettingID = @2)INSERT INTO UserSettings (UserID, SettingID, Value) VALUES(@1,@2,@3)";

					// On the insert path a colour's text is Convert.ToString of its Value. The
					// update above uses the setting's ToString for every type.
					colorString = setting.ToString();
					if( setting.Type == Setting.SettingType.Colour)
					{
						colorString = Convert.ToString(setting.Value);
					}

					
                    retCode = this.m_IPRemoteDB.Insert(out _rows,query,userID,setting.ID,colorString);
					if(retCode != TorvoLinReturnCode.General.Default.OK)  { return false; }
				}
				return true;
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
				return false;
			}
			finally {
				try{ if(reader != null) { reader.Close(); reader = null;}} catch {}
			}
		}

		/// <summary>
		/// Gets the desired user setting from the DB, otherwise returns the default setting from DB
		/// </summary>
		/// <param name="settingID"></param>
		/// <returns></returns>
		public Setting GetUserSettingFromDBOtherWiseDefault(CSettingInfo.SettingsID settingID) {
			// Returns the user's value when present, otherwise the Settings default, which may be
			// null. GetUserSettingFromDB throws on a lost connection before its own try, and that
			// lands here and gives a NotInitialized setting built from empty strings instead of
			// null.
			try {
				Setting userSetting = this.GetUserSettingFromDB(settingID);
				if(userSetting == null || userSetting.Type == Setting.SettingType.NotInitialized) {
					return GetDefaultSettingFromDB(settingID);
				}
				else { return userSetting;}
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
				return SettingFactory.GetSetting(Setting.SettingType.NotInitialized,settingID,"","",false);
			}
		}

		#region profiles
		/// <summary>
		/// Replaces all of a user's rows with the current Settings defaults except the language, in
		/// one transaction. It returns false for ids below 1, for users UserExists does not report,
		/// and on any failed step, which rolls back the delete.
		/// </summary>
		public bool CopyDefaultSettingToExistingUser(int userId) {
			if(userId < 1) {return false;}
			TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;
			string query;
			int _rows = -1;
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}	
			try {
				if(this.UserExists(userId) == false) {return false;}
				m_IPRemoteDB.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
				query = "DELETE UserSettings WHERE UserID = @1";
				retCode = this.m_IPRemoteDB.Delete(out _rows,query,userId);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					m_IPRemoteDB.RollBackTransaction();
					return false;
				}
				query = "INSERT INTO UserSettings (UserID, SettingID, Value) Select @1, ID, DefaultValue FROM Settings WHERE ID != @2";
				retCode = m_IPRemoteDB.Insert(out _rows, query, userId,CSettingInfo.SettingsID.GENERAL_LANGUAGE);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					m_IPRemoteDB.RollBackTransaction();
					return false;
				}
				m_IPRemoteDB.CommitTransaction();
				return true;
			}catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
				m_IPRemoteDB.RollBackTransaction();
				return false;
			}
		}
		/// <summary>
		/// Removes the UserSettings rows of an id that UserExists no longer reports. For an
		/// existing user it returns false and deletes nothing. A single statement runs, so no
		/// transaction is used.
		/// </summary>
		public bool DeleteNonExistingUser(int userId) {
			if(userId < 1) {return false;}
			TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;
			string query;
			int _rows = -1;
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}	

			try {
				if(this.UserExists(userId) == true) {return false;}
				query = "DELETE UserSettings WHERE UserID = @1";
				retCode = this.m_IPRemoteDB.Delete(out _rows,query,userId);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					return false;
				}
				return true;
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
				return false;
			}
		}
		/// <summary>
		/// Makes the target's rows an exact copy of the source's rows, in one transaction. Both ids
		/// must be at least 1, differ from each other and exist. If the source has no rows, the
		/// target ends up with none. For example, a source with 30 rows leaves the target with
		/// those same 30 rows.
		/// </summary>
		public bool CopyEverySettingFromOneUserToAnother(int sourceUserId,int targetUserId) {
			if(sourceUserId < 1) {return false;}
			if(targetUserId < 1) {return false;}
			if(targetUserId == sourceUserId) {return false;}
			TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;
			string query;
			int _rows = -1;
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}	
			try {
				if(this.UserExists(sourceUserId) == false) {return false;}
				if(this.UserExists(targetUserId) == false) {return false;}
				m_IPRemoteDB.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
				query = "DELETE UserSettings WHERE UserID = @1";
				retCode = this.m_IPRemoteDB.Delete(out _rows,query,targetUserId);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					m_IPRemoteDB.RollBackTransaction();
					return false;
				}
				query = "INSERT INTO UserSettings (UserID, SettingID, Value) Select @1, SettingID, Value FROM UserSettings WHERE UserID = @2";
				retCode = m_IPRemoteDB.Insert(out _rows, query, targetUserId,sourceUserId);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					m_IPRemoteDB.RollBackTransaction();
					return false;
				}
				m_IPRemoteDB.CommitTransaction();
				return true;
			}catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
				m_IPRemoteDB.RollBackTransaction();
				return false;
			}
		}

		/// <summary>
		/// Copies one setting's value from source to target, replacing the target's row, in one
		/// transaction, with the same id checks as the full copy. If the source has no row for the
		/// id, the target's row is removed and nothing takes its place.
		/// </summary>
		public bool CopyOneSettingFromOneUserToAnother(CSettingInfo.SettingsID settingID, int sourceUserId, int targetUserId) {
			if(sourceUserId < 1) {return false;}
			if(targetUserId < 1) {return false;}
			if(targetUserId == sourceUserId) {return false;}
			TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;
			string query;
			int _rows = -1;
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}	
			try {
				if(this.UserExists(sourceUserId) == false) {return false;}
				if(this.UserExists(targetUserId) == false) {return false;}
				m_IPRemoteDB.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
				query = "DELETE UserSettings WHERE UserID = @1 AND SettingID = @2";
				retCode = this.m_IPRemoteDB.Delete(out _rows,query,targetUserId,settingID);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					m_IPRemoteDB.RollBackTransaction();
					return false;
				}
				query = "INSERT INTO UserSettings (UserID, SettingID, Value) Select @1, SettingID, Value FROM UserSettings WHERE UserID = @2 AND SettingID = @3";
				retCode = m_IPRemoteDB.Insert(out _rows, query, targetUserId,sourceUserId,settingID);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					m_IPRemoteDB.RollBackTransaction();
					return false;
				}
				m_IPRemoteDB.CommitTransaction();
				return true;
			}catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
				m_IPRemoteDB.RollBackTransaction();
				return false;
			}
		}
		/// <summary>
		/// Sets every stored value of one setting to its Settings default, but only for users whose
		/// Users.Type is 1, and only where a row already exists. The language returns true
		/// untouched, and VOID returns false.
		/// </summary>
		public bool ApplyOneDefaultSettingToEveryUser(CSettingInfo.SettingsID settingID) {
			if(settingID == CSettingInfo.SettingsID.VOID) { return false;}
			TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;
			string query;
			int _rows = -1;
			if(settingID == CSettingInfo.SettingsID.GENERAL_LANGUAGE) 
			{
				return true;
			}
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}	
			try {
				// The UPDATE ... FROM join limits the change to rows whose UserID matches a Users
				// row of Type 1. Users of other types, profiles among them, keep their values.
				query =  "UPDATE UserSettings SET Value  = (SELECT DefaultValue  FROM Settings WHERE ID = @1)  FROM UserSettings JOIN Users on UserID = Users.ID  WHERE SettingID = @1  and Users.Type = 1 ";
				retCode = this.m_IPRemoteDB.Update(out _rows, query, settingID);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					return false;
				}
				return true;
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
				return false;
			}
		}

		/// <summary>
		/// Changes a setting's global flag. Making it global keeps the stored user values, which
		/// readers then ignore because they take DefaultValue instead. Making it per-user
		/// overwrites every user's existing row with the default, in the same transaction, so each
		/// user starts from the default. The language returns true untouched.
		/// </summary>
		public bool SetUserOrGlobal(CSettingInfo.SettingsID settingID, bool IsGlobal) {
			if(settingID == CSettingInfo.SettingsID.VOID) { return false;}
			TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;
			string query;
			int _rows = -1;
			if(settingID == CSettingInfo.SettingsID.GENERAL_LANGUAGE) 
			{
				return true;
			}
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}	
			try {
				m_IPRemoteDB.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
				query = "UPDATE Settings SET IsGlobal = @1 WHERE ID = @2";
				retCode = this.m_IPRemoteDB.Update(out _rows, query,IsGlobal,settingID);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					m_IPRemoteDB.RollBackTransaction();
					return false;
				}
				if(IsGlobal) {
					m_IPRemoteDB.CommitTransaction();
					return true;
				}
				query =  "UPDATE UserSettings SET Value = (SELECT defaultValue FROM Settings WHERE ID = @1) WHERE SettingID = @1";
				retCode = this.m_IPRemoteDB.Update(out _rows, query, settingID);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					m_IPRemoteDB.RollBackTransaction();
					return false;
				}
				m_IPRemoteDB.CommitTransaction();
				return true;
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
				m_IPRemoteDB.RollBackTransaction();
				return false;
			}
		}

		/// <summary>
		/// True when the user has at least one UserSettings row. A failed query is logged and also
		/// gives true, which stops the constructors from copying defaults over a user whose state
		/// could not be read.
		/// </summary>
		private bool UserExistsInConfigUserSettings(int userID) {
			SqlDataReader reader = null;
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode;
			string query;
			int count = 0;
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}	
			try {
				query = "SELECT COUNT(*) FROM UserSettings WHERE UserID = @1";
				retCode = this.m_IPRemoteDB.Select(ref reader, query,userID);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					throw new ApplicationException(this.m_IPRemoteDB.QueryForDebug);
				}
				while (reader.Read()) {
					if(!reader.IsDBNull(0)){
						count = reader.GetSqlInt32(0).Value;
					}
					else {count = 0;}
				}
				if(reader != null) { reader.Close(); reader = null; }
				if(count == 0) {  
					return false;
				}
				return true;
			}
			catch (Exception e) {	
				CLog.Log.AddException(m_LogType,e);
				return true;
			}
			finally {
				try{ if(reader != null) { reader.Close(); reader = null;}} catch {}
			}
		}

		/// <summary>
		/// creates a new profile
		/// </summary>
		/// <param name="name"> profile name</param>
		/// <param name="description"> profile description</param>
		/// <returns> -1 if name refers to null or "none" (not case sensitive)
		/// profile ID otherwise </returns> 
		public int CreateNewProfile(string name, string description)
		{
			// Null, empty and any casing of "none" are rejected with -1. The returned number is
			// whatever Insert writes to its out argument, on both the success path and the
			// logged-failure path.
			if(name == null || name == "") {
				return -1;
			}
			if(name.ToUpper() == "NONE") {
				return -1;
			}
			int ID = -1;
			string query;
			TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}	
			try {
				// Profiles are Users rows of Type 3. IF NOT EXISTS skips the insert when a profile
				// with the same name already exists, so no duplicate is created.
				query = "IF NOT EXISTS(SELECT * FROM Users WHERE Name = @1 AND Users.Type = 3 ) INSERT INTO Users (Name,Type, AdditionnalInfo) VALUES(@1,3, @2)";
				retCode = this.m_IPRemoteDB.Insert(out ID,query, name, description);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					throw new ApplicationException(m_IPRemoteDB.QueryForDebug);
				}
				return ID;
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
				return ID;
			}
		}

		/// <summary>
		/// gets profile ID based on profile name
		/// </summary>
		/// <param name="name"> profile name</param>
		/// <returns> -1 if name refers to null or no profile found</returns> 
		public int GetProfileID(string name)
		{
			// Uppercasing the argument here and the column in the query makes the lookup
			// case-insensitive, so "News" and "NEWS" find the same profile. The first non-null id
			// wins, and -1 means no match, a null or empty name, or a logged error.
			SqlDataReader reader = null;
			if(name == null || name == "") {
				return -1;
			}
			name = name.ToUpper();
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode;
			string query;
			int _value = -1;

			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}	
			try {
				query = "SELECT ID FROM Users WHERE UPPER(Name) = @1 and Type = 3";
				retCode = this.m_IPRemoteDB.Select(ref reader, query,name);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					throw new ApplicationException(this.m_IPRemoteDB.QueryForDebug);
				}
				while (reader.Read()) {
					if(!reader.IsDBNull(0)){
						_value = reader.GetSqlInt32(0).Value;
						break;
					}
					else {
						_value = -1;
					}
				}
				if(reader != null) { reader.Close(); reader = null; }
			}
			catch (Exception e) {	
				CLog.Log.AddException(m_LogType,e);
			}
			finally {
				try{ if(reader != null) { reader.Close(); reader = null;}} catch {}
			}
			return _value;
		}

		/// <summary>
		/// gets all profile names
		/// </summary>
		/// <returns> list of profile names</returns> 
		public ArrayList GetEveryProfileName()
		{
			// Returns the names of all Type 3 rows in query order, untrimmed. Any failure gives an
			// empty list rather than a partial one.
			SqlDataReader reader = null;
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode;
			string query;
			ArrayList names = new ArrayList();

			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}	
			try {
				query = "SELECT Name FROM Users WHERE Type = 3 ";
				retCode = this.m_IPRemoteDB.Select(ref reader, query);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					throw new ApplicationException(this.m_IPRemoteDB.QueryForDebug);
				}
				while (reader.Read()) {
					if(!reader.IsDBNull(0)){
						names.Add(reader.GetSqlString(0).ToString());
					}
				}
				if(reader != null) { reader.Close(); reader = null; }
			}
			catch (Exception e) {	
				CLog.Log.AddException(m_LogType,e);
				names.Clear();
			}
			finally {
				try{ if(reader != null) { reader.Close(); reader = null;}} catch {}
			}
			return names;
		}


		/// <summary>
		/// copy default settings into profile settings
		/// </summary>
		/// <param name="_profileID"> </param>
		/// <returns> true if success, false otherwise</returns> 
		public bool CopyDefaultSettingToExistingProfile(int _profileID)
		{
			// A profile is stored as a Users row, so it takes the same per-user reset, including
			// the UserExists check.
			return this.CopyDefaultSettingToExistingUser(_profileID);
		}

		/// <summary>
		/// update a single profile settings
		/// </summary>
		/// <param name="setting"> setting whose value will be updated</param>
		/// <param name="profileID"> profile id</param>
		/// <returns> true if setting was added or updated, false otherwise</returns> 
		public bool UpdateProfileSettingInDB(Setting  setting, int  profileID)
		{
			// Goes through the explicit-id overload, so a GENERAL_LANGUAGE setting updates the
			// profile's Users.Language.
			return this.UpdateUserSettingInDB(setting, profileID);
		}

		/// <summary>
		/// gets a profile setting value from DB
		/// </summary>
		/// <param name="_settingID"> </param>
		/// <param name="_profileID">  </param>
		/// <returns> setting with the setting's value if success, null otherwise</returns> 
		public Setting GetProfileSettingFromDB(CSettingInfo.SettingsID _settingID, int  _profileID) 
		{
			// Returns null when the profile has no row for the id. Global settings return their
			// default.
			return this.GetUserSettingFromDB(_settingID,_profileID);
		}

		/// <summary>
		/// deletes a profile from DB
		/// </summary>
		/// <param name="profileId">  </param>
		/// <returns> true if success, false otherwise</returns> 
		public bool DeleteProfileFromDB(int  profileId)
		{
			// Deletes the profile's setting rows and then its Users row in one transaction,
			// rolling back on any failed step. The first delete filters only by id, while the
			// second matches only Type 3 rows.
			if(profileId < 1) {return false;}
			TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;
			string query;
			int _rows = -1;
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}	
			try {
				m_IPRemoteDB.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
				query = "DELETE UserSettings WHERE UserID = @1";
				retCode = this.m_IPRemoteDB.Delete(out _rows,query,profileId);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					m_IPRemoteDB.RollBackTransaction();
					return false;
				}
				query = "DELETE Users WHERE ID = @1 and Type = 3";
				retCode = m_IPRemoteDB.Delete(out _rows, query, profileId);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					m_IPRemoteDB.RollBackTransaction();
					return false;
				}
				m_IPRemoteDB.CommitTransaction();
				return true;
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
				m_IPRemoteDB.RollBackTransaction();
				return false;
			}
		}

		/// <summary>
		/// update name and description of an existing profile
		/// </summary>
		/// <param name="name"> </param>
		/// <param name="description"> </param>
		/// <param name="_profileID"> </param>
		/// <returns> -1 if name refers to null or "none" (not case sensitive)
		/// profile ID otherwise </returns> 
		public int UpdateNameAndDescriptionProfile(string name, string description, int  _profileID)
		{
			// Renames a profile and replaces its description, using the same name rules as
			// CreateNewProfile. It returns the given id on success and -1 on failure. The UPDATE
			// has no Type filter and no duplicate-name check.
			if(name == null || name == "") {
				return -1;
			}
			if(name.ToUpper() == "NONE") {
				return -1;
			}
			int ID = -1;
			string query;
			TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;
			if(this.m_IPRemoteDB.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED) {
				throw new ApplicationException("Problem with French connection to the database...");	
			}	
			try {
				// The new description goes into the same AdditionnalInfo column that
				// CreateNewProfile fills.
				query = "UPDATE Users SET Name= @1, AdditionnalInfo = @2 WHERE ID = @3";
				int _rows = -1;
				retCode = this.m_IPRemoteDB.Update(out _rows,query, name, description, _profileID);
				if(retCode != TorvoLinReturnCode.General.Default.OK) {
					throw new ApplicationException(m_IPRemoteDB.QueryForDebug);
				}
				ID = _profileID;
				return ID;
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
				return ID;
			}
		}
		#endregion
		#endregion
		#region reading unique settings

		/// <summary>
		/// Rebuilds the cache for m_CurrentUser: a fresh factory copy, then the database overlay,
		/// then the swap-audio lists stored into the user manager's fields through ref. The typed
		/// properties below read the result. An exception from GetUserSettings, such as a lost
		/// connection, skips the swap-audio step.
		/// </summary>
		public void LoadUserSettingsIntoMemory() {
			try {
				m_UserSettings = new Dictionary<CSettingInfo.SettingsID, Setting>(CSettingList.FactorySettings);
				GetUserSettings(m_CurrentUser, ref m_UserSettings);

				// load from db into var:
				GetSwopAudioConfiguration(ref CUserManager.UserManager.m_SwopAudioConfiguration,ref CUserManager.UserManager.m_SwopAudioName,ref CUserManager.UserManager.m_SwopMixDurations,ref CUserManager.UserManager.m_SwopConfigID);
				
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
			}
		}

		/// <summary>
		/// Gets the desired setting in memory
		/// </summary>
		/// <param name="setting">the settingID</param>
		/// <returns>the setting in memory</returns>
		public Setting GetUserSettingNoDB(CSettingInfo.SettingsID setting) {
			// Looks only in m_UserSettings and returns null for an unknown id. The typed
			// properties that dereference the result without a try block then throw
			// NullReferenceException, or InvalidCastException when the stored Value is not of the
			// expected type.
			try {
				if(this.m_UserSettings.ContainsKey(setting)) { 
					return this.m_UserSettings[setting];
				}
				else { return null; }
			}
			catch (Exception e) {
				CLog.Log.AddException(m_LogType,e);
				return null;
			}
		}

		#region GENERAL												
		/// <summary>
		/// Each of these casts the cached Value to an enum. There is no try block, so a missing id
		/// or a wrong value type throws to the caller.
		/// </summary>
		public CSettingList.ViewXTStructure   General_ViewXTStructure{ get {return (CSettingList.ViewXTStructure)this.GetUserSettingNoDB(CSettingInfo.SettingsID.GENERAL_VIEW_XT_STRUCT).Value;} }
		public CSettingList.KeyOutput         General_KeyDefOutput   { get {return (CSettingList.KeyOutput)this.GetUserSettingNoDB(CSettingInfo.SettingsID.GENERAL_KEY_DEF_OUTPUT).Value;} }
		public CSettingList.PlayListCopyMove			    General_CopyMove	   { get { return (CSettingList.PlayListCopyMove) this.GetUserSettingNoDB(CSettingInfo.SettingsID.GENERAL_COPY_MOVE).Value; } }
		public CSettingList.ViewFileStructure General_ViewFileStructure { get {return (CSettingList.ViewFileStructure)this.GetUserSettingNoDB(CSettingInfo.SettingsID.GENERAL_VIEW_FILE_STRUCT).Value;} }
		#endregion		

		#region TRANSPORT												
		/// <summary>
		/// Builds a new FFSpeed from the cached setting's numerator and denominator, each cast to
		/// int. For example, 3 and 2 give FFSpeed(3,2). A missing setting or a wrong type is logged
		/// and gives null.
		/// </summary>
		public FFSpeed Transport_PlayVarSpeed { 
			get {
				try {
					FFSpeedSetting setting = (FFSpeedSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TRANSPORT_PLAY_VAR_SPEED);
					return new FFSpeed((int)setting.Numerator,(int)setting.Denominator);
				}
				catch (Exception e) {
					CLog.Log.AddException(m_LogType,e);
					return null;
				}
			} 
		}
		/// <summary>
		/// Same construction as Transport_PlayVarSpeed, for the TRANSPORT_FF_SPEED entry.
		/// </summary>
		public FFSpeed Transport_FFSpeed { 
			get {
				try {
					FFSpeedSetting setting = (FFSpeedSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TRANSPORT_FF_SPEED);
					return new FFSpeed((int)setting.Numerator,(int)setting.Denominator);
				}
				catch (Exception e) {
					CLog.Log.AddException(m_LogType,e);
					return null;
				}
			} 
		}
		/// <summary>
		/// Same construction, for the TRANSPORT_FR_SPEED entry.
		/// </summary>
		public FFSpeed Transport_FRSpeed {  
			get {
				try {
					FFSpeedSetting setting = (FFSpeedSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TRANSPORT_FR_SPEED);
					return new FFSpeed((int)setting.Numerator,(int)setting.Denominator);
				}
				catch (Exception e) {
					CLog.Log.AddException(m_LogType,e);
					return null;
				}
			} 
		}
		/// <summary>
		/// Unboxes the cached value to bool and throws if it is missing or not a bool.
		/// </summary>
		public bool Transport_AutoPlayLoad { get {return (bool)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TRANSPORT_AUTO_PLAY_LOAD).Value;}}
		#endregion													
		
		#region CLIP													
		/// <summary>
		/// Converts the cached DurationSetting with ToTimeCode. If the entry is missing or of
		/// another type, the error is logged and null is returned. The other duration properties
		/// follow the same pattern.
		/// </summary>
		public TimeCode Clip_GuardBands				  { get {
			try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.CLIP_GUARDBANDS)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
		}}
		public TimeCode Clip_DefaultDuration			  { get {
			try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.CLIP_DEF_DUR)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
		}}
		public bool Clip_SaveClipWindow								  { get {return (bool)this.GetUserSettingNoDB(CSettingInfo.SettingsID.CLIP_SAVE_CLIP_WDN).Value;}}
		public bool Clip_CreateOnAllGanged							  { get {return (bool)this.GetUserSettingNoDB(CSettingInfo.SettingsID.CLIP_CREATE_ON_ALL_GANGED).Value;} }
		public CSettingList.ClipToSeeChoice Clip_LastCreatedList	  { get {return (CSettingList.ClipToSeeChoice)this.GetUserSettingNoDB(CSettingInfo.SettingsID.CLIP_LASTCREATEDLIST).Value;}}
		/// <summary>
		/// The value is stored as a string and parsed. For example, "12" gives 12, while "" or any
		/// non-numeric text gives -1. A Value that is not a string fails the cast, and the catch
		/// also gives -1.
		/// </summary>
		public int Clip_DefXTSNForRestore							  { get {
			try{
				Setting setting = this.GetUserSettingNoDB(CSettingInfo.SettingsID.CLIP_DEFXT_REST);
				int value =-1; // none
				// TryParse writes 0 into value when it fails, so the reset to -1 is needed to
				// return -1 rather than 0.
				if(int.TryParse((string)setting.Value,out value) == false) { value = -1;}
				return value;
			}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return -1;}
		}}
		public TimeCode Clip_PreMark					  { get {
			try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.CLIP_PREMARK)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
		}}
		public TimeCode Clip_PostMark					  { get {
			try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.CLIP_POSTMARK)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
		}}
		public CSettingList.ModeId Clip_ModeId						  { get {return (CSettingList.ModeId)this.GetUserSettingNoDB(CSettingInfo.SettingsID.CLIP_MODEID).Value;}}
		#endregion													
		
		#region TAKE													
		public CSettingList.VideoEffectType  Take_DefaultVideoFXType { get {return (CSettingList.VideoEffectType)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TAKE_DEF_FX_TYPE).Value;}}
		public TimeCode Take_DefaultVideoFXDuration    { get {
			   try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TAKE_DEF_FX_DUR)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
			   }}
		public CSettingList.AudioEffectType Take_DefaultAudioFXType	  { get {return (CSettingList.AudioEffectType)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TAKE_DEF_AUDIO_TYPE).Value;}}
		public TimeCode Take_DefaultAudioFXDuration	  { get {
			   try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TAKE_DEF_AUDIO_DUR)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
			   }}
		#endregion													
		
		#region PLAYLIST												
		#region 1) GENERAL											
		public CSettingList.PlayListInsertMode PlayList_InsertMode			{ get {return (CSettingList.PlayListInsertMode)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_INSERT_MODE).Value;}}
		public CSettingList.PlayListRemainingTime PlayList_RemainingTime	{ get {return (CSettingList.PlayListRemainingTime)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_REMAINING_TIME).Value;}}
		/// <summary>
		/// Reads the GENERAL_ACTION_CHANNEL_IDLE entry although the property name refers to stop.
		/// </summary>
		public CSettingList.PlayListActionTakenOnStop PlayList_ActionOnStop { get {return (CSettingList.PlayListActionTakenOnStop)this.GetUserSettingNoDB(CSettingInfo.SettingsID.GENERAL_ACTION_CHANNEL_IDLE).Value;}}
		public bool PlayList_DisplayTimeUntilEnd							{ get {return (bool)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_DSP_TIME_TILL_END).Value;}}
		public bool PlayList_SetNewPLAsDefaultPL							{ get {return (bool)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_NEW_PL_DEF_PL).Value;}}
		public bool PlayList_DisableDoubleClick								{ get {return (bool)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_DISABLE_DBLCLK).Value;}}
		public TimeCode PlayList_DefaultTcTrack				{ get {
			try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_DEF_TC_TRACK)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
		}}
		public bool PlayList_ValidateTcTrackAtBackup						{ get {return (bool)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_BACKUP_VALIDATE_TC_TRACK).Value;}}
		#endregion														
		
		#region 2) COLORS												
		#region On Air
		/// <summary>
		/// These colour properties unbox the cached Value to System.Drawing.Color with no try
		/// block, so a missing entry or a non-Color value throws.
		/// </summary>
		public Color PlayList_PlayOnAirForeGroundColor	{ get {return (Color)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_PLAYONAIR_ELT_FGND_COL).Value;}}									
		public Color PlayList_PlayOnAirBackGroundColor	{ get {return (Color)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_PLAYONAIR_ELT_BGND_COL).Value;}}									
		#endregion
		#region play
		public Color PlayList_OnAirForeGroundColor	{ get {return (Color)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_ONAIR_ELT_FGND_COL).Value;}}	
		public Color PlayList_OnAirBackGroundColor	{ get {return (Color)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_ONAIR_ELT_BGND_COL).Value;}}	
		#endregion
		#region Cued
		public Color PlayList_CuedForeGroundColor	{ get {return (Color)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_CUED_FGND_COL).Value;}}	
		public Color PlayList_CuedBackGroundColor	{ get {return (Color)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_CUED_BGND_COL).Value;}}	
		#endregion
		#region Online
		public Color PlayList_OnLineForeGroundColor	{ get {return (Color)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_ONLINE_FGND_COL).Value;}}	
		public Color PlayList_OnLineBackGroundColor	{ get {return (Color)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_ONLINE_BGND_COL).Value;}}	
		#endregion
		#region Missing
		public Color PlayList_MissingForeGroundColor	{ get {return (Color)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_MISSING_FGND_COL).Value;}}	
		public Color PlayList_MissingBackGroundColor	{ get {return (Color)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_MISSING_BGND_COL).Value;}}	
		#endregion
		#region Comment
		public Color PlayList_CommentForeGroundColor	{ get {return (Color)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_COM_FGND_COL).Value;}}	
		public Color PlayList_CommentBackGroundColor	{ get {return (Color)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_COM_BGND_COL).Value;}}	
		#endregion																
		#endregion														
		
		#region 3) DEFAULT											
		#region default clip
		/// <summary>
		/// Same FFSpeed construction as the transport speeds, for the default playlist element
		/// speed. Failures are logged and give null.
		/// </summary>
		public Settings.FFSpeed   PlayList_defaultElementSpeed	     { get { 
			try {
				FFSpeedSetting speedSetting = (FFSpeedSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_DEF_ELT_SPEED);
				return new FFSpeed((int)speedSetting.Numerator,(int)speedSetting.Denominator);
			}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}}}
		#endregion
		#region default video fx
		public CSettingList.VideoEffectType playList_DefaultVideoFXType { get {return (CSettingList.VideoEffectType)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_DEF_VIDEO_FX_TYPE).Value;}}
		public TimeCode PlayList_DefaultVideoFXDuration	{ get {
			try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_DEF_VIDEO_FX_DUR)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
		}}
		#endregion		
		#region default audio fx
		public CSettingList.AudioEffectType PlayList_DefaultAudioFXType { get {return (CSettingList.AudioEffectType)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_DEF_AUDIO_FX_TYPE).Value;}}
		public TimeCode PlayList_DefaultAudioFXDuration	{ get {
			try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_DEF_AUDIO_FX_DUR)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
		}}
		#endregion
		#region default still
		public CSettingList.PlayListDefTransport PlayList_DefaultStillMode { get {return (CSettingList.PlayListDefTransport)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_DEF_STILL_MODE).Value;}}
		#endregion
		#region last to first timer
		public TimeCode PlayList_LastToFirstTimer			{ get {
			try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_DEF_LAST_FIRST_TIMER)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
		}}
		#endregion
		#region default start mode
		public CSettingList.PlayListStartMode PlayList_DefaultStartMode	{ get {return (CSettingList.PlayListStartMode)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_DEF_START_MODE).Value;}}
		/// <summary>
		/// PL_ONTIME is read as a TimeSetting rather than a DurationSetting. A missing entry or
		/// another type is logged and gives null.
		/// </summary>
		public TimeCode PlayList_StartTime				{ get {
			try{return ((TimeSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_ONTIME)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
		}}
		#endregion
		#region Predefined effects
		public TimeCode PlayList_PredefinedSlowEffectDuration	{ get {
			try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_PDEF_FX_SLOW)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
		}}
		public TimeCode PlayList_PredefinedMediumEffectDuration{ get {
			try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_PDEF_FX_MED)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
		}}
		public TimeCode PlayList_PredefinedFastEffectDuration	{ get {
			try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_PDEF_FX_FAST)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
		}}
		#endregion
		#region roll
		public TimeCode PlayList_PreRollDuration{ get { 
			try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_PREROLL)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
			}}
		public TimeCode PlayList_PostrollDuration{ get { 
			try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_POSTROLL)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
		}}
		#endregion
		#endregion														
		#region 4) GROUPS												
		public Color PlayList_GroupForeGroundColor	{ get {return (Color)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_GROUP_FGND_COL).Value;}}											  
		public Color PlayList_GroupBackGroundColor	{ get {return (Color)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_GROUP_BGND_COL).Value;}}											  
		#endregion														
		#region 5) DISPLAY												
		public bool PlayList_DisplayWarningMessages	{ get {return (bool)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_DSP_WARN_MSG).Value;}}												  
		public bool PlayList_DisplayOnAirTimeCode	{ get {return (bool)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_DSP_TC_SELEC).Value;}}											  
		#endregion														
		#endregion														
		#region INGEST													
		public CSettingList.InfoField  IngestBlocTopLeft		 { get {return (CSettingList.InfoField)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_TOP_LEFT).Value;}}
		public CSettingList.InfoField  IngestBlocTopRight		 { get {return (CSettingList.InfoField)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_TOP_RIGHT).Value;}}
		public CSettingList.InfoField  IngestBlocCenter			 { get {return (CSettingList.InfoField)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_CENTER).Value;}}
		public CSettingList.InfoField  IngestBlocBottomLeft		 { get {return (CSettingList.InfoField)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_BOTTOM_LEFT).Value;}}
		public CSettingList.InfoField  IngestBlocBottomRight	 { get {return (CSettingList.InfoField)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_BOTTOM_RIGHT).Value;}}
		/// <summary>
		/// These int properties unbox directly. A value stored as another numeric type, or as a
		/// string, makes the cast throw.
		/// </summary>
		public int IngestMinMouseMove			 { get {return (int)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_MIN_MOUSE_MOVE).Value;}              }
		public int IngestTrackHeight			 { get {return (int)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_TRACK_HEIGHT).Value;}                  }
		public int IngestSubtrackHeight			 { get {return (int)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_SUBTRACK_HEIGHT).Value;}               }
		public bool IngestAutoNameAsset			 { get {return (bool)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_AUTONAME_ASSET).Value;}               }
		public string IngestAutoNameFormatAsset	 { get {return (string)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_STRING_ASSET_FORMAT).Value;}        }
		public string IngestStreamAutoNameFormat { get {return (string)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_STREAMFILE_STRINGFORMAT).Value;}       }
		public bool Ingest_AutoStartRec			 { get {return (bool)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_AUTOSTART_RECORDER).Value;}          }
		/// <summary>
		/// Converts the warning value to seconds according to its unit. For example, 2 Hours gives
		/// 7200, 15 Minutes gives 900 and 30 Seconds gives 30. Any other unit gives 0, and a
		/// missing entry throws.
		/// </summary>
		public int CapacityWarning {
			get { 
				CSettingList.TimeUnit unit = (CSettingList.TimeUnit)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_CAPA_WARNING_UNIT).Value;
				int val = (int)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_CAPA_WARNING_VALUE).Value;
				switch(unit) {
					case CSettingList.TimeUnit.Hours:   { return (val * 3600);}
					case CSettingList.TimeUnit.Minutes: { return (val * 60);  }
					case CSettingList.TimeUnit.Seconds: { return val;         }
					default: return 0;
				}
			}
		}
		public CSettingList.TimeUnit CapacityWarningUnit   { get {return (CSettingList.TimeUnit)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_CAPA_WARNING_UNIT).Value;}}
		public CSettingList.CapacityUnit CapacityUnit	   { get {return (CSettingList.CapacityUnit)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_CAPA_UNIT).Value;}          }
		public CSettingList.CapacityType CapacityType	   { get {return (CSettingList.CapacityType)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_CAPA_TYPE).Value;}  }
		public CSettingList.StreamOverlap IngestOverLap	   { get {return (CSettingList.StreamOverlap)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_OVERLAP_MGT).Value;}    }
		public bool ShowIngestWindow					   { get {return (bool)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_SHOW_WINDOWS).Value;}  }
		public int MinClipDuration						   { get {return (int)this.GetUserSettingNoDB(CSettingInfo.SettingsID.INGEST_MIN_CLIP_DURATION).Value;}                      }
		#endregion														
		#region LOGGER													
		public int Logger_Delay			{ get {return (int)this.GetUserSettingNoDB(CSettingInfo.SettingsID.LOGGER_DELAY).Value;}                 }
		/// <summary>
		/// Returns the prefix as cached. After GetUserSettings it keeps any spaces it had in the
		/// database.
		/// </summary>
		public string Logger_PMPrefix	{ get {return (string)this.GetUserSettingNoDB(CSettingInfo.SettingsID.LOGGER_PM_PREFIX).Value;}          }
		public bool Logger_NoWarningOnDeactivation {	get	{return (bool)this.GetUserSettingNoDB(CSettingInfo.SettingsID.LOGGER_NOWARNING_DEACTIVATION).Value;}     }
		public bool Logge_NoWarningOnAddPM {	get	{return (bool)this.GetUserSettingNoDB(CSettingInfo.SettingsID.LOGGER_NOWARNING_ADDPM).Value;}     }
		#endregion													
		#region TIMELINE												
		public CSettingList.ClipDisplay TimelineTopLeft		{get { return (CSettingList.ClipDisplay)GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_TOP_LEFT).Value;}}
		public CSettingList.ClipDisplay TimelineTopRight	{get { return (CSettingList.ClipDisplay)GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_TOP_RIGHT).Value;}}
		public CSettingList.ClipDisplay TimelineBottomLeft	{get { return (CSettingList.ClipDisplay)GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_BOTTOM_LEFT).Value;}}
		public CSettingList.ClipDisplay TimelineBottomRight	{get { return (CSettingList.ClipDisplay)GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_BOTTOM_RIGHT).Value;}}
		#region TE manual
		public CSettingList.TransitionEffectType	  TimelineManualTEType	    {get { return (CSettingList.TransitionEffectType)GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_TE_MANUAL_TYPE).Value;}} 
		public CSettingList.TransitionEffectPosition  TimelineManualTEPosition  {get { return (CSettingList.TransitionEffectPosition)GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_TE_MANUAL_POSITION).Value;}} 
		public TimeCode                 TimelineManualTEDuration  {get {
 			try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_TE_MANUAL_DURATION)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
			}}
		#endregion
		#region TE video
		public CSettingList.VideoEffectType	          TimelineVideoTEType       {get { return (CSettingList.VideoEffectType)GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_TE_VIDEO_TYPE).Value;}} 
		public CSettingList.TransitionEffectPosition  TimelineVideoTEPosition   {get { return (CSettingList.TransitionEffectPosition)GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_TE_VIDEO_POSITION).Value;}} 
		public TimeCode                 TimelineVideoTEDuration	{get {
				try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_TE_VIDEO_DURATION)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
				}}  
		#endregion
		#region TE audio
		public TimeCode                 TimelineAudioTEDuration	{get {
			try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_TE_AUDIO_DURATION)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
		}}  
		public CSettingList.TransitionEffectPosition  TimelineAudioTEPosition   {get { return (CSettingList.TransitionEffectPosition)GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_TE_AUDIO_POSITION).Value;}} 
		#endregion
		/// <summary>
		/// Starts from 3 and keeps it when the setting is missing or its text does not parse. For
		/// example, "5" gives 5 and "x" gives 3. Any exception is logged and also gives 3.
		/// </summary>
		public int TimelineVARMaxDisplay  {get  {
			try
				{
					Setting setting= GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_VAR_MAX_DISPLAY);
					int durationValue=3;
					// The reset after a failed TryParse is needed because TryParse sets
					// durationValue to 0 when it fails.
					if(setting!=null){ if(!int.TryParse(setting.Value.ToString(),out durationValue)){durationValue=3;}}
					return durationValue;
				}
				catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return 3;} 
			}}
		/// <summary>
		/// The same parse with -6 as the fallback. For example, "-4" gives -4, while a missing or
		/// unparsable value gives -6.
		/// </summary>
		public int TimelineVARMinDisplay  {get  {
			try
				{
					Setting setting= GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_VAR_MIN_DISPLAY);
					int durationValue=-6;
					if(setting!=null){ if(!int.TryParse(setting.Value.ToString(),out durationValue)){durationValue=-6;}}
					return durationValue;
				}
				catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return -6;} 
			}}
		public CSettingList.GPIOutputDefaultType TimelineGPI1OutputType	    { get {return (CSettingList.GPIOutputDefaultType)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_GPI1_TYPE).Value;}}
		public CSettingList.GPIOutputDefaultType TimelineGPI2OutputType		{ get {return (CSettingList.GPIOutputDefaultType)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_GPI2_TYPE).Value;}}
		public CSettingList.GPIOutputDefaultType TimelineGPI3OutputType		{ get {return (CSettingList.GPIOutputDefaultType)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_GPI3_TYPE).Value;}}
		public CSettingList.GPIOutputDefaultType TimelineGPI4OutputType		{ get {return (CSettingList.GPIOutputDefaultType)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_GPI4_TYPE).Value;}}
		public CSettingList.GPIOutputDefaultType TimelineGPI5OutputType		{ get {return (CSettingList.GPIOutputDefaultType)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_GPI5_TYPE).Value;}}
		public CSettingList.GPIOutputDefaultType TimelineGPI6OutputType		{ get {return (CSettingList.GPIOutputDefaultType)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_GPI6_TYPE).Value;}}
		public CSettingList.GPIOutputDefaultType TimelineGPI7OutputType		{ get {return (CSettingList.GPIOutputDefaultType)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_GPI7_TYPE).Value;}}
		public CSettingList.GPIOutputDefaultType TimelineGPI8OutputType		{ get {return (CSettingList.GPIOutputDefaultType)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_GPI8_TYPE).Value;}}
		public TimeCode TimelineGPIAdvanceOf { get {
			try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_GPI_ADVANCE_OF)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
		}}
		public TimeCode TimelineGPIPulse { get {
			try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_GPI_PULSE)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
		}}
		#endregion														
		/// <summary>
		/// A missing or mistyped entry is logged and gives mmddyyyy instead of throwing.
		/// </summary>
		public CSettingList.GeneralDateFormat General_DateFormat { get 
			{
				try{return (CSettingList.GeneralDateFormat)this.GetUserSettingNoDB(CSettingInfo.SettingsID.GENERAL_DATEFORMAT).Value;}
				catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return CSettingList.GeneralDateFormat.mmddyyyy;}
				}}
		/// <summary>
		/// Falls back to ClassicFulltext when the entry cannot be read.
		/// </summary>
		public CSettingList.GeneralFreetextSearchBehaviour General_FreetextSearchBehaviour { get 
		{
			try{return (CSettingList.GeneralFreetextSearchBehaviour)this.GetUserSettingNoDB(CSettingInfo.SettingsID.GENERAL_FREETEXTSEARCH).Value;}
			catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return CSettingList.GeneralFreetextSearchBehaviour.ClassicFulltext;}
		}}

		/// <summary>
		/// Falls back to GPITypeOnMark.None when the entry cannot be read.
		/// </summary>
		public CSettingList.GPITypeOnMark Timeline_GPITypeOnMarkIn { get 
			{
				try{return (CSettingList.GPITypeOnMark)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_GPITYPEONMARKIN).Value;}
				catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return CSettingList.GPITypeOnMark.None;}
			}}
		public CSettingList.GPITypeOnMark Timeline_GPITypeOnMarkOut { get 
			{
				try{return (CSettingList.GPITypeOnMark)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_GPITYPEONMARKOUT).Value;}
				catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return CSettingList.GPITypeOnMark.None;}
			}}
		/// <summary>
		/// Uses the setting's ToString rather than its Value. A missing entry raises
		/// NullReferenceException, which is caught and gives "".
		/// </summary>
		public string Autoname_ClipNamePrefix{get{
			try{return this.GetUserSettingNoDB(CSettingInfo.SettingsID.AUTONAME_CLIPNAMEPREFIX).ToString();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex); return "";}
			}}
		/// <summary>
		/// A failed read is logged and gives 1.
		/// </summary>
		public int Autoname_Counter{get{
			   try{return (int)this.GetUserSettingNoDB(CSettingInfo.SettingsID.AUTONAME_COUNTER).Value;}catch(Exception ex){CLog.Log.AddException(m_LogType,ex); return 1;}
			}}
		/// <summary>
		/// A failed read is logged and gives 4.
		/// </summary>
		public int Autoname_CounterLenght{get{
			    try{return (int)this.GetUserSettingNoDB(CSettingInfo.SettingsID.AUTONAME_COUNTERLENGHT).Value;}catch(Exception ex){CLog.Log.AddException(m_LogType,ex); return 4;}
			}}
		/// <summary>
		/// Like Autoname_ClipNamePrefix, this returns the setting's ToString text, or "" when the
		/// entry is missing.
		/// </summary>
		public string Autoname_File_ClipName{get{
				try{return this.GetUserSettingNoDB(CSettingInfo.SettingsID.AUTONAME_FILE_CLIPNAME).ToString();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex); return "";}
			}}
		public string Autoname_File_ImageName{get{
				try{return this.GetUserSettingNoDB(CSettingInfo.SettingsID.AUTONAME_FILE_IMAGENAME).ToString();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex); return "";}
			}}
		public string Autoname_File_PlaylistName{get{
				try{return this.GetUserSettingNoDB(CSettingInfo.SettingsID.AUTONAME_FILE_PLAYLISTNAME).ToString();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex); return "";}
			}}
		public TimeCode PlayList_StartOnTimeSecurityWarning { get {
				try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.PL_SOTSECURITY)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
			}}
		/// <summary>
		/// Read as a TimeSetting. Failures are logged and give null.
		/// </summary>
		public TimeCode IpEdit_InitialTimecode { get {
				try{return ((TimeSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.IPEDIT_INITTIMECODE)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
			}}
		/// <summary>
		/// These GPI and delay integers unbox directly, and a failed read is logged and gives 0.
		/// </summary>
		public int Timeline_GPIOnMarkIN { get {
				try{return (int)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_GPIONMARKIN).Value;}catch(Exception ex){CLog.Log.AddException(m_LogType,ex); return 0;}
			}}
		public int Timeline_GPIOffsetOnMarkIN { get {
				try{return (int)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_GPIOFFSETONMARKIN).Value;}catch(Exception ex){CLog.Log.AddException(m_LogType,ex); return 0;}
			}}
		public int Timeline_GPIOnMarkOUT { get {
				try{return (int)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_GPIONMARKOUT).Value;}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return 0;}
			}}
		public int Timeline_GPIOffsetOnMarkOUT { get {
				try{return (int)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_GPIOFFSETONMARKOUT).Value;}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return 0;}
			}}
		public int Timeline_VideoDelay { get {
				try{return (int)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_VIDEODELAY).Value;}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return 0;}
			}}
		public int Timeline_AudioDelay { get {
				try{return (int)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_AUDIODELAY).Value;}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return 0;}
			}}
		/// <summary>
		/// These follow flags give false when the entry cannot be read as a bool.
		/// </summary>
		public bool Timeline_FollowTrackSelection { get {
				try{return (bool)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_FOLLOWTRACKSELECTION).Value;}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return false;}
			}}
		public bool Timeline_FollowG1 { get {
				try{return (bool)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_FOLLOWG1).Value;}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return false;}
			}}
		public bool Timeline_FollowG2 { get {
				try{return (bool)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_FOLLOWG2).Value;}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return false;}
			}}
		public bool Timeline_FollowG3 { get {
				try{return (bool)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_FOLLOWG3).Value;}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return false;}
			}}
		public bool Timeline_FollowG4 { get {
				try{return (bool)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_FOLLOWG4).Value;}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return false;}
			}}
		/// <summary>
		/// Returns the cached string as is. A failed cast or a missing entry is logged and gives
		/// the fixed star-separated fallback text written here.
		/// </summary>
		public string Timeline_SwapG1 { get {
				try{return (string)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_SWAPG1).Value;}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return "A1*A2*A3*A4*A5*A6*A7*A8*A9*A10*A11*A12*A13*A14*A15*A16";}
			}}
		public string Timeline_SwapG2 { get {
				try{return (string)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_SWAPG2).Value;}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return "A1*A2*A3*A4*A5*A6*A7*A8*A9*A10*A11*A12*A13*A14*A15*A16";}
			}}
		public string Timeline_SwapG3 { get {
				try{return (string)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_SWAPG3).Value;}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return "A1*A2*A3*A4*A5*A6*A7*A8*A9*A10*A11*A12*A13*A14*A15*A16";}
			}}
		public string Timeline_SwapG4 { get {
				try{return (string)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_SWAPG4).Value;}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return "A1*A2*A3*A4*A5*A6*A7*A8*A9*A10*A11*A12*A13*A14*A15*A16";}
			}}
		public TimeCode Timeline_PulseDuration_In	{ get {
			try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_PULSEDURATION_IN)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
		}}
		public TimeCode Timeline_PulseDuration_Out	{ get {
			try{return ((DurationSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_PULSEDURATION_OUT)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
		}}
		/// <summary>
		/// Read as a TimeSetting, unlike the pulse durations above. Failures are logged and give
		/// null.
		/// </summary>
		public TimeCode Timeline_RemainingCommitThresholdWarning { get {
				try{return ((TimeSetting)this.GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_COMMIT_THRESHOLD_WARNING)).ToTimeCode();}catch(Exception ex){CLog.Log.AddException(m_LogType,ex);return null;}
			}}
		/// <summary>
		/// No try block here, so a missing entry or a non-enum value throws to the caller.
		/// </summary>
		public CSettingList.TimelineGrowingClipDisplayType Timeline_GrowingClipDisplayType { get {
				return (CSettingList.TimelineGrowingClipDisplayType)GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_GROWING_CLIP_DISPLAY_OPTION).Value;
			}}
		public CSettingList.TimelineVideoPreviewDisplayType Timeline_VideoPreviewDisplayType { get {
				return (CSettingList.TimelineVideoPreviewDisplayType)GetUserSettingNoDB(CSettingInfo.SettingsID.TIMELINE_VIDEO_PREVIEW_DISPLAY_OPTION).Value;
			}}
		#endregion
	}
}
