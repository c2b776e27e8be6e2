/*
 * Reads and writes the Settings, UserSettings, Users and ConfigSwapAudio tables for per-user
 * settings, profiles and swap-audio configurations. Most methods create their own remote DB object
 * from InfraFactoryDataAccess, run one or more parameterised statements on it, and return it
 * through Destroy in a finally block. Most failures are logged through InfraStaticPublic and
 * become false, NOT_OK, null or an empty result instead of an exception. Settings rows become
 * IDASettingDBBase objects through one shared reader routine, GetSettingsFromDataReader, which
 * expects six columns in a fixed order, so every settings query selects them in that order.
 * Multi-step changes run in a ReadCommitted transaction that is rolled back on the first failure.
 * DeleteUserSettings and InsertDefaultDbSettingInUser are the exception: they run on a transaction
 * the caller already opened.
 */
using System;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    /// <summary>
    /// Holds no per-call data in fields. The only field is the static log category, and every
    /// method gets its own database object for the length of the call.
    /// </summary>
    internal class UserSettingStatic : IDAUserSettingStatic
    {
        /// <summary>
        /// Category passed with every exception or critical message this class logs.
        /// </summary>
        static protected string m_LogType = "DAUserManager";

        /// <summary>
        /// Checks that there is a user Manually added in the user table, under the given ID.
        ///
        /// If there is an Active Directory user profile, but no user, then it will return false.
        ///
        /// For now this function has 2 problem :
        ///      - if there is no profile in DB, it will return false.
        ///      - if the profile is from ActiveDirectory, and the user is not known, it will also return false.
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public bool UserExists(Int32 userID)
        {
            SqlDataReader dataReader = null;
            ReturnCode returnCode;
            string cmd;
            int count = 0;

            // Each call gets its own DB object, named after the method for logging. The finally
            // block hands it back through Destroy whether the query succeeds, fails or throws.
            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UserExists", m_LogType);

            try
            {
                // Counts the rows with this ID that either have a Login or are of Type 3, so a row
                // with neither is not counted. The ID goes in as parameter @1 rather than into the
                // command text.
                cmd = "SELECT COUNT(1) FROM Users WHERE ID = @1 AND ( Login IS NOT NULL OR Type = 3)";
                returnCode = infraDB.Select(ref dataReader, cmd, userID );
                if (returnCode != ReturnCode.OK)
                {
                    // A failed Select becomes an exception carrying the query text for debugging.
                    // The catch below logs it and returns false.
                    throw new System.ApplicationException(infraDB.QueryForDebug);
                }
                // COUNT yields a single row, so the loop reads just that value. A NULL count is
                // treated as zero.
                while (dataReader.Read())
                {
                    if( !dataReader.IsDBNull( 0 ) )
                    {
                        count = dataReader.GetInt32( 0 );
                    }
                    else
                    {
                        count = 0;
                    }
                }
                // Closing here and nulling the variable keeps the finally block from closing the
                // reader a second time.
                dataReader.Close();
                dataReader = null;
                // Only a count of exactly 1 means the user exists; 0 or any other count gives
                // false. For example, an ID whose row has a NULL Login and Type 1 counts 0, so the
                // method returns false.
                if( count == 1 )
                {
                    return true;
                }
                else
                {
                    return false ;
                }
            }
            catch (System.Exception ex)
            {
                // Every failure, including a failed Select, ends as false here. Callers therefore
                // cannot tell a query error from a user that is not there.
                InfraStaticPublic.Instance.Log.AddException( m_LogType, ex);
                return false ;
            }

            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraDB);
                // The close runs inside an empty catch so that an exception while closing cannot
                // replace the value already being returned.
                try
                {
                    if ( dataReader != null )
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch
                {
                }
            }
        }

/// <summary>
/// Only create missing setting in the DB.
///
/// </summary>
/// <returns></returns>
        public bool InsertDefaultSettingInDBIfNotExists(System.Collections.Generic.List<IDASettingDBBase> _settings)
        {
            // A null or empty list returns false before any connection is made.
            if( _settings == null  ||  _settings.Count == 0 )
            {
                return false;
            }

            ReturnCode returnCode = ReturnCode.NOT_OK;
            string cmd;
            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertDefaultSettingInDBIfNotExists", m_LogType);
            try
            {
                // The batch is only built when the DB object reports CONNECTED. Otherwise the
                // exception is logged in the catch below and false is returned.
                if( infraDB.Status != Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED )
                {
                    throw new System.ApplicationException("Problem with French connection to the database...");
                }

                // All settings are concatenated into one batch of statements and sent by a single
                // Insert call.
                cmd = "";
                foreach( IDASettingDBBase setting in _settings )
                {
                    // Each setting adds an IF NOT EXISTS guard keyed on Name, so a setting already
                    // in Settings is left untouched even if its ID, type or default differ. Text
                    // values are quoted with their single quotes doubled: a default of it's
                    // becomes 'it''s'. A null Name or DefaultValue stays null through
                    // EscapeSqlLiteral and concatenates as an empty string, giving ''. SettingID
                    // is cast to int and IsGlobal is written as 1 or 0.
                    cmd = cmd + "IF NOT EXISTS(SELECT TOP 1 1 FROM Settings WHERE Name = '" + EscapeSqlLiteral(setting.Name) + "') INSERT INTO Settings (ID, Name, Type, DefaultValue, IsGlobal) Values(" + (int)setting.SettingID + ",'" + EscapeSqlLiteral(setting.Name) + "'," + setting.Type + ",'" + EscapeSqlLiteral(setting.DefaultValue) + "'," + ((setting.IsGlobal == true) ? "1" : "0") + ");";
                }

                // The whole batch succeeds or fails as one call. A non-OK code returns false
                // without anything being logged.
                returnCode = infraDB.Insert(cmd);
                if (returnCode != ReturnCode.OK)
                {
                    return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, ex);
                return false ;
            }

            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraDB);
            }

        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal. Null
        /// is passed back unchanged.
        /// </summary>
        static string EscapeSqlLiteral(string _value)
        {
            if( _value == null )
            {
                return null;
            }
            return _value.Replace("'", "''");
        }

        public ReturnCodeGeneric<Dictionary< string, IDASettingDBBase >> GetUserDefaultSettings()
        {
            SqlDataReader dataReader = null ;
            ReturnCode returnCode;
            string cmd ;
            // Starts as NOT_OK with an empty dictionary. The caller gets that if the code throws
            // before parsing; after a failed Select only the code is replaced.
            ReturnCodeGeneric<Dictionary<string, IDASettingDBBase>> result = new ReturnCodeGeneric<Dictionary<string, IDASettingDBBase>>(ReturnCode.NOT_OK, new Dictionary<string, IDASettingDBBase>());

            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUserSettings", m_LogType);
            try
            {

                    // DefaultValue is selected twice so the row has the six columns
                    // GetSettingsFromDataReader expects. The fourth column, normally the user's
                    // own value, therefore also holds the default here.
                    cmd = "SELECT [ID], [Name], [DefaultValue], [DefaultValue], [Type], [IsGlobal] FROM  Settings";
                    returnCode = infraDB.Select(ref dataReader, cmd);
                    if (returnCode == ReturnCode.OK )
                    {
                        // Passing false for _getOnlyOne makes every usable row an entry keyed by
                        // setting name. The parser sets its own OK or NOT_OK code.
                        result = GetSettingsFromDataReader(dataReader, false);
                    }
                    else
                    {
                        // The dictionary stays empty and the caller sees the failing code from
                        // Select.
                        result.ReturnCode = returnCode;
                    }
            }
            catch (System.Exception ex)
            {
                // An exception is only logged. The result keeps whatever it held at that point,
                // NOT_OK and empty if parsing had not yet replaced it.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The reader is closed before the DB object is destroyed, and any error while
                // closing is ignored.
                try
                {
                    if ( dataReader != null )
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch
                {
                }

                InfraFactoryDataAccess.Instance.Destroy(infraDB);
            }
            return result;

        }

        public ReturnCodeGeneric<Dictionary<string, IDASettingDBBase>> GetUserSettings(int userID)
        {
            SqlDataReader dataReader = null ;
            ReturnCode returnCode;
            string cmd ;
            ReturnCodeGeneric<Dictionary<string, IDASettingDBBase>> result = new ReturnCodeGeneric<Dictionary<string, IDASettingDBBase>>(ReturnCode.NOT_OK, new Dictionary<string, IDASettingDBBase>());

            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUserSettings", m_LogType);
            try
            {
                    // The inner join on UserSettings means only settings that have a row for this
                    // user come back. The CASE makes a global setting report its DefaultValue as
                    // the user's value, whatever the user row stores. A non-global setting reports
                    // the stored Value.
                    cmd = "SELECT [ID], [Name], [DefaultValue], CASE When [IsGlobal] = 1 THEN [DefaultValue]  ELSE [Value] END, [Type] , [IsGlobal] FROM  Settings JOIN UserSettings ON Settings.ID = UserSettings.SettingID WHERE UserID = @1";
                    returnCode = infraDB.Select(ref dataReader, cmd, userID);
                    if (returnCode == ReturnCode.OK )
                    {
                        // Same parsing as the defaults query. Here the fourth column carries the
                        // per-user value chosen by the CASE.
                        result = GetSettingsFromDataReader( dataReader, false);
                    }
                    else
                    {
                        result.ReturnCode = returnCode;
                    }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if ( dataReader != null )
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch
                {
                }

                InfraFactoryDataAccess.Instance.Destroy(infraDB);
            }
            return result;
        }

        /// <summary>
        /// Turns rows shaped as ID, Name, DefaultValue, user value, Type, IsGlobal into settings
        /// keyed by Name. The reader must deliver the columns in exactly that order. The returned
        /// code becomes OK once the reader is exhausted. An exception is logged and leaves NOT_OK
        /// with the entries read so far.
        /// </summary>
        ReturnCodeGeneric<Dictionary<string, IDASettingDBBase>> GetSettingsFromDataReader( SqlDataReader _dataReader, bool _getOnlyOne )
        {
            ReturnCodeGeneric<Dictionary<string, IDASettingDBBase>> returnCodeGeneric = new ReturnCodeGeneric<Dictionary<string, IDASettingDBBase>>(ReturnCode.NOT_OK, new Dictionary<string, IDASettingDBBase>());
            try
            {
                while (_dataReader.Read())
                {
                    // Rows with a NULL ID, Name, Type or IsGlobal are skipped entirely and do not
                    // count toward _getOnlyOne. NULL value columns are allowed.
                    if ( _dataReader.IsDBNull( 0 ) == false && _dataReader.IsDBNull( 1 ) == false && _dataReader.IsDBNull( 4 ) == false  && _dataReader.IsDBNull( 5 ) == false )
                    {
                        string settingName = _dataReader.GetString( 1 );

                        // When a name repeats, the first row read wins and later ones are dropped.
                        if ( returnCodeGeneric.ReturnValue.ContainsKey( settingName ) == false )
                        {
                            string defaultValue = "";
                            string userValue = "";
                            bool settingIsSet = false;
                            int settingID = _dataReader.GetInt32( 0 );
                            // -1 marks a setting whose ID and name match no DASettings member.
                            DASettings settingEnumElement = unchecked((DASettings)(-1));

                            // When the ID is a DASettings member, the setting is tied to that
                            // member. A DB name that differs from the member name is logged as
                            // critical but still kept as the dictionary key and setting name. For
                            // example, ID 5 stored as X while member 5 is named Y is logged and
                            // built with member Y and name X.
                            if (System.Enum.IsDefined(typeof(DASettings), settingID) == true)
                            {
                                settingEnumElement = (DASettings)settingID;

                                string nameFromEnum = System.Enum.GetName(typeof(DASettings), settingEnumElement);
                                if (settingName != nameFromEnum)
                                {
                                    InfraStaticPublic.Instance.Log.AddCritical(m_LogType, String.Format("Setting '{0}' in DB has the ID '{1}', which belongs to setting '{2}' !!!", settingName, settingID, nameFromEnum));
                                }
                            }
                            else if( System.Enum.TryParse<DASettings>( settingName, out settingEnumElement ) == true )
                            {
                                // The ID is unknown but the name parses as a member: that member
                                // is used and the wrong ID is logged as critical.
                                InfraStaticPublic.Instance.Log.AddCritical(m_LogType, String.Format("Setting '{0}' in DB has the ID '{1}', which should be {2} !!!", settingName, settingID, settingEnumElement ));
                            }
                            else
                            {
                                // A failed TryParse leaves the default enum value in its out
                                // argument, so -1 has to be set again here to mark the setting as
                                // unknown.
                                settingEnumElement = unchecked((DASettings)(-1));
                            }

                            // If either value column is non-NULL, the setting counts as
                            // initialized. A NULL value column stays an empty string; if both are
                            // NULL, IsInitialized ends false.
                            if (_dataReader.IsDBNull(2) == false)
                            {
                                defaultValue = _dataReader.GetString(2);
                                settingIsSet = true;
                            }

                            if (_dataReader.IsDBNull(3) == false)
                            {
                                userValue = _dataReader.GetString(3);
                                settingIsSet = true;
                            }

                            // Type and IsGlobal are read without a NULL check because the filter
                            // above has already rejected NULLs in columns 4 and 5.
                            int type = _dataReader.GetInt32( 4 );
                            bool isGlobal = _dataReader.GetBoolean( 5 );

                            // The factory call takes no initialized flag, so it is set afterwards
                            // through the private interface.
                            IDASettingDBBase setting = DAFactory.Instance.CreateIDASettingDBBase( "GetSettingsFromDataReader", settingEnumElement, settingName, defaultValue, userValue, type, isGlobal);
                            ((IDAPrivateSettingDBBase)setting).IsInitialized = settingIsSet ;
                            returnCodeGeneric.ReturnValue.Add(settingName, setting);
                        }

                        // Single-setting lookups stop at the first row that passed the NULL
                        // filter, even if that row was a repeated name and added nothing.
                        if( _getOnlyOne == true )
                        {
                            break;
                        }
                    }

                }
                // Reaching here means the reader was consumed without an exception, even if no row
                // was usable.
                returnCodeGeneric.ReturnCode = ReturnCode.OK;
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnCodeGeneric ;
        }

        /// <summary>
        /// Reloads every ConfigSwapAudio row into the four lists held by the manager. The cast to
        /// UserManager only runs for a list that is null, so an IDAUserManager of another type
        /// works only when all four lists already exist. Otherwise the cast throws before any query
        /// runs.
        /// </summary>
        public void GetSwopAudioConfiguration(IDAUserManager _userManager)
        {
            // The four lists are filled in parallel, so index i in each describes the same
            // ConfigSwapAudio row. They are cleared in place when they exist, so the manager's
            // existing instances receive the new rows; missing ones are created on the manager.
            List<string> swopAudioConfiguration = _userManager.SwopAudioConfiguration;
            List<string> swopAudioName = _userManager.SwopAudioName;
            List<int> swopMixDurations = _userManager.SwopMixDurations;
            List<int> swopConfigID = _userManager.SwopConfigID;

            SqlDataReader dataReader = null;

            if (swopAudioConfiguration == null)
            {
                swopAudioConfiguration = ((UserManager)_userManager).m_SwopAudioConfiguration = new List<string>();
            }
            else
            {
                swopAudioConfiguration.Clear();
            }

            if (swopAudioName == null)
            {
                swopAudioName = ((UserManager)_userManager).m_SwopAudioName = new List<string>();
            }
            else
            {
                swopAudioName.Clear();
            }

            if (swopMixDurations == null)
            {
                swopMixDurations = ((UserManager)_userManager).m_SwopMixDurations = new List<int>();
            }
            else
            {
                swopMixDurations.Clear();
            }

            if (swopConfigID == null)
            {
                swopConfigID = ((UserManager)_userManager).m_SwopConfigID = new List<int>();
            }
            else
            {
                swopConfigID.Clear();
            }

            // The lists are cleared before the DB object is created. A failed or throwing query
            // therefore leaves them empty or partly filled, never holding the old rows.
            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSwopAudioConfiguration", m_LogType);
            try
            {
                ReturnCode returnCode;
                string cmd;

                // The column order sets the reads below: 0 configuration text, 1 name, 2 mix
                // duration, 3 Id.
                cmd = "SELECT ConfigSwapAudio, ConfigName, MixDuration, Id FROM ConfigSwapAudio";
                returnCode = infraDB.Select(ref dataReader, cmd);
                if (returnCode != ReturnCode.OK)
                {
                    throw new System.ApplicationException(infraDB.QueryForDebug);
                }
                while (dataReader.Read())
                {
                    // A row with a NULL configuration or name adds to none of the lists, which
                    // keeps all four the same length. Both strings are trimmed.
                    if (dataReader.IsDBNull(0) == false && dataReader.IsDBNull(1) == false)
                    {
                        swopAudioConfiguration.Add(dataReader.GetString(0).Trim());
                        swopAudioName.Add(dataReader.GetString(1).Trim());

                        if (dataReader.IsDBNull(2) == false)
                        {
                            swopMixDurations.Add(dataReader.GetInt32(2));
                        }
                        else
                        {
                            // A NULL MixDuration is stored as 0, so the duration list keeps one
                            // entry per accepted row.
                            swopMixDurations.Add(0);
                        }

                        swopConfigID.Add(dataReader.GetInt32(3));
                    }
                }
                dataReader.Close();
                dataReader = null;
            }
            catch ( System.Exception ex )
            {
                // Only logged. The lists keep the rows added before the failure, and nothing tells
                // the caller that loading stopped.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch
                {
                }

                InfraFactoryDataAccess.Instance.Destroy( infraDB);
            }
        }

        /// <summary>
        /// Reads the same table as GetSwopAudioConfiguration, including the UserId column. It
        /// returns one IDAConfigSwapAudio object per row instead of filling the manager's parallel
        /// lists, and leaves the manager untouched.
        /// </summary>
        public List<IDAConfigSwapAudio> GetSwapAudioConfiguration()
        {
            SqlDataReader dataReader = null;
            ReturnCode returnCode;

            string cmd;
            // Returned in every case. After a failure it holds only the rows built before the
            // error.
            List<IDAConfigSwapAudio> intermediaryList = new List<IDAConfigSwapAudio>();

            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSwopAudioConfiguration", m_LogType);
            try
            {
                cmd = "SELECT ConfigSwapAudio, ConfigName, MixDuration, Id, UserId FROM ConfigSwapAudio";
                    returnCode = infraDB.Select(ref dataReader, cmd);
                if (returnCode != ReturnCode.OK)
                {
                    throw new System.ApplicationException(infraDB.QueryForDebug);
                }
                while (dataReader.Read())
                {
                    // Rows with a NULL configuration or name are skipped, as in
                    // GetSwopAudioConfiguration.
                    if (dataReader.IsDBNull(0) == false && dataReader.IsDBNull(1) == false)
                    {

                        // A fresh object for each row. Its fields are filled through their Value
                        // properties, with both strings trimmed.
                        IDAConfigSwapAudio configSwapAudio = DAFactory.Instance.CreateIDAConfigSwapAudio("GetSwapConfig");

                        configSwapAudio.ConfigSwapAudioStr.Value = dataReader.GetString(0).Trim();
                        configSwapAudio.ConfigName.Value = dataReader.GetString(1).Trim();

                        if (dataReader.IsDBNull(2) == false)
                        {
                            configSwapAudio.MixDuration.Value = dataReader.GetInt32(2);
                        }
                        else
                        {
                            // A NULL MixDuration becomes 0, as in the list-based reader.
                            configSwapAudio.MixDuration.Value = 0;
                        }
                        configSwapAudio.ID.Value = dataReader.GetInt32(3);
                        configSwapAudio.UserId.Value = dataReader.GetInt32(4);
                        intermediaryList.Add(configSwapAudio);
                    }
                }
                dataReader.Close();
                dataReader = null;
            }
            catch (System.Exception ex)
            {
                // An exception is logged and the partial list returned, so an empty list can mean
                // no rows or a failure.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch
                {
                }

                InfraFactoryDataAccess.Instance.Destroy(infraDB);
            }
            return intermediaryList;
        }

        /// <param name="settingName"></param>
        /// <param name="_user">The user ID</param>
        /// <returns></returns>
        public IDASettingDBBase GetUserSettingFromDB(string settingName, int _user)
        {
            SqlDataReader dataReader = null ;
            ReturnCode returnCode;
            string cmd;
            IDASettingDBBase setting = null;

            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUserSettingFromDB", m_LogType);

            try
            {
                // Filters on both the user and the setting name, and uses the same CASE as
                // GetUserSettings, so a global setting reports its default.
                cmd = " SELECT [ID], [Name], [DefaultValue], CASE When [IsGlobal] = 1 THEN [DefaultValue]  ELSE [Value] END, [Type], [IsGlobal] FROM  Settings JOIN UserSettings ON Settings.ID = UserSettings.SettingID WHERE UserID = @1 AND Settings.Name = @2 ";
                returnCode = infraDB.Select(ref dataReader, cmd, _user, settingName);
                if ( returnCode != ReturnCode.OK )
                {
                    throw new System.ApplicationException(infraDB.QueryForDebug);
                }

                // Passing true stops the parser after the first usable row.
                ReturnCodeGeneric<Dictionary<string, IDASettingDBBase>> returnCodeGeneric = GetSettingsFromDataReader( dataReader, true) ;

                // A setting is taken only when parsing succeeded and produced exactly one entry.
                // It is then looked up under the name the caller passed.
                if( returnCodeGeneric == ReturnCode.OK && returnCodeGeneric.ReturnValue.Count == 1 )
                {
                    setting = returnCodeGeneric.ReturnValue[ settingName ] ;
                }
                // Returning inside try still runs the finally block, which closes the reader and
                // destroys the DB object. null means no matching row, a parse failure or no usable
                // row.
                return setting ;
            }
            catch (System.Exception ex)
            {
                // The exception is only logged. Control falls through to the return below with
                // setting still null.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch
                {
                }

                InfraFactoryDataAccess.Instance.Destroy(infraDB);
            }
            return setting ;
        }

        public IDASettingDBBase GetDefaultSettingFromDB(string _settingName)
        {
            SqlDataReader dataReader = null ;
            ReturnCode returnCode;
            string cmd;
            IDASettingDBBase setting = null;

            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDefaultSettingFromDB", m_LogType);

            try
            {
                // Looks up the default for any setting in the table, with no user involved.
                // DefaultValue fills both value columns, as in GetUserDefaultSettings.
                cmd = "SELECT [ID], [Name], [DefaultValue], [DefaultValue], [Type], [IsGlobal] FROM Settings WHERE Name = @1";
                returnCode = infraDB.Select(ref dataReader, cmd, _settingName);
                if ( returnCode != ReturnCode.OK )
                {
                    throw new System.ApplicationException(infraDB.QueryForDebug);
                }

                // Stops after the first usable row, so at most one entry comes back.
                ReturnCodeGeneric<Dictionary<string, IDASettingDBBase>> returnCodeGeneric = GetSettingsFromDataReader( dataReader, true) ;

                if( returnCodeGeneric == ReturnCode.OK && returnCodeGeneric.ReturnValue.Count == 1 )
                {
                    setting = returnCodeGeneric.ReturnValue[ _settingName ] ;
                }
                // Returns null when no row matched or parsing failed. The finally block still runs
                // before the value leaves the method.
                return setting ;

            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch
                {
                }

                InfraFactoryDataAccess.Instance.Destroy(infraDB);
            }
            // Reached only after an exception, with setting still null.
            return setting ;
        }

        public ReturnCodeGeneric<bool> IsSettingGlobal(string settingName)
        {
            // Starts as OK and false, so a setting with no row or with a NULL IsGlobal reads as
            // not global.
            ReturnCodeGeneric<bool> result = new ReturnCodeGeneric<bool>(ReturnCode.OK, false) ;
            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsSettingGlobal", m_LogType);
            try
            {
                string cmd = ("SELECT IsGlobal FROM Settings WHERE Name = @1");
                // Scalar<bool?> gives a nullable value. Only a value that is present overwrites
                // the false default.
                ReturnCodeGeneric<bool?> response = infraDB.Scalar<bool?>(cmd, settingName);
                if( response.ReturnValue.HasValue )
                {
                    result.ReturnValue = response.ReturnValue.Value ;
                }

                // The code is taken from the Scalar response. There is no catch, so exceptions
                // reach the caller after the finally block destroys the DB object.
                result.ReturnCode = response ;
                return result ;
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraDB);
            }
        }

        public bool ResetOneUserSetting(int _userid, string _settingName)
        {
            ReturnCode returnCode = ReturnCode.NOT_OK;
            string cmd;
            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ResetOneUserSetting", m_LogType);
            try
            {
                // The delete and the re-insert form one unit. A failure in either rolls back both,
                // and the user keeps the old value.
                infraDB.BeginTransaction(System.Data.IsolationLevel.ReadCommitted );

                // The subquery turns the name into an ID. An unknown name yields NULL, which
                // matches no row, so nothing is deleted.
                cmd = "DELETE UserSettings WHERE UserID = @1 AND SettingID = (SELECT ID FROM Settings WHERE Name = @2)";
                returnCode = infraDB.Delete(cmd, _userid, _settingName);
                if (returnCode != ReturnCode.OK)
                {
                    throw new System.ApplicationException( infraDB.QueryForDebug);
                }

                // INSERT ... SELECT copies the current default into a new user row. An unknown
                // name selects no row, so nothing is inserted.
                cmd = "INSERT INTO UserSettings (UserID, SettingID, Value ) SELECT @1, ID, DefaultValue FROM Settings WHERE Name = @2";
                returnCode = infraDB.Insert(cmd, _userid, _settingName);
                if ( returnCode != ReturnCode.OK )
                {
                    throw new System.ApplicationException( infraDB.QueryForDebug);
                }
                infraDB.CommitTransaction();

                return true;
            }
            catch( System.Exception ex )
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex );
                // Any exception, including a non-OK code turned into one above, rolls back and
                // returns false after logging.
                infraDB.RollBackTransaction();
                return false;
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy( infraDB) ;
            }
        }

        //delete all setting and inject default setting value for all setting that differs from the given string
        public bool ResetEveryUserSetting(int _userid, string _differentFromThisOne)
        {
            ReturnCode returnCode = ReturnCode.NOT_OK;
            string cmd;
            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ResetEveryUserSetting", m_LogType);
            try
            {
                infraDB.BeginTransaction(System.Data.IsolationLevel.ReadCommitted );

                // Every row for the user is removed first, so the insert below cannot produce
                // duplicate rows.
                cmd = "DELETE UserSettings WHERE UserID = @1";
                returnCode = infraDB.Delete(cmd, _userid);
                if (returnCode != ReturnCode.OK)
                {
                    throw new System.ApplicationException(infraDB.QueryForDebug);
                }

                // Inserts one default row per setting except the named one, which the user is left
                // without. For example, with settings A, B and C and _differentFromThisOne B, the
                // user ends with rows for A and C at their defaults and no row for B.
                cmd = "INSERT INTO UserSettings (UserID, SettingID, Value ) SELECT @1, ID, DefaultValue FROM Settings WHERE Name != @2";
                returnCode = infraDB.Insert(cmd, _userid, _differentFromThisOne);
                if ( returnCode != ReturnCode.OK )
                {
                    throw new System.ApplicationException( infraDB.QueryForDebug);
                }
                infraDB.CommitTransaction();

                return true;
            }
            catch( System.Exception ex )
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex );
                // Rolling back restores the deleted rows if the insert failed.
                infraDB.RollBackTransaction();
                return false;
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy( infraDB) ;
            }
        }

        /// <summary>
        /// Writes a setting's default, global flag and type back to its Settings row, found by
        /// name. A null or uninitialized setting is refused with false before any connection is
        /// made.
        /// </summary>
        public bool UpdateDefaultSettingInDB(IDASettingDBBase setting)
        {
            if (setting == null)
            {
                return false;
            }

            if (setting.IsInitialized == false)
            {
                return false;
            }

            ReturnCode returnCode = ReturnCode.NOT_OK;
            string cmd;
            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateDefaultSettingInDB", m_LogType);

            try
            {
                infraDB.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);

                // Parameters are numbered by argument position: @1 is the Name, passed first even
                // though it appears last in the text. Then @2 is the default, @3 IsGlobal and @4
                // the type.
                cmd = "UPDATE Settings SET DefaultValue = @2, IsGlobal = @3 , Type = @4  WHERE Name = @1";
                returnCode = infraDB.Update(cmd, setting.Name, setting.DefaultValue, setting.IsGlobal, setting.Type);
                if (returnCode != ReturnCode.OK)
                {
                    // A non-OK code is rolled back here directly and returns false without being
                    // logged.
                    infraDB.RollBackTransaction();
                    return false;
                }

                infraDB.CommitTransaction();
                return true;
            }
            catch( System.Exception ex )
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex );
                infraDB.RollBackTransaction();
                return false;
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy( infraDB) ;
            }
        }

        public ReturnCodeGeneric<int> SaveLanguageInDb(int _userid, string _language)
        {
            // Starts as NOT_OK and 0. It is replaced by whatever Update returns, and an exception
            // leaves this starting value in place.
            ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            string cmd;
            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SaveLanguageInDb", m_LogType);
            try
            {
               // @1 is the language and @2 the user ID, matching the argument order below.
               cmd = "UPDATE Users SET Language = @1 WHERE ID = @2  ";
               result = infraDB.Update(cmd, _language, _userid);
            }
            catch ( System.Exception ex )
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraDB);
            }
            return result;
        }

       /// <summary>
       /// Stores a user's value for one setting. It first updates an existing UserSettings row and
       /// only inserts one if the update touched nothing. A null or uninitialized setting is
       /// refused before any connection is made.
       /// </summary>
       public bool UpdateUserSettingInDB(IDASettingDBBase setting, int _userid)
        {
            if (setting == null)
            {
                return false;
            }

            if (setting.IsInitialized == false)
            {
                return false;
            }

            SqlDataReader dataReader = null;
            ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            string cmd;
            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateUserSettingInDB", m_LogType);

            try
            {

                    // The setting is found by name through a subquery, so the caller only needs
                    // the name and value, not the ID.
                    cmd = "UPDATE UserSettings SET Value = @1 WHERE UserID = @2 AND SettingID = (SELECT ID FROM Settings WHERE Name = @3) ";
                    result = infraDB.Update(cmd, setting.Value, _userid, setting.Name);
                    if (result != ReturnCode.OK)
                    {
                        return false;
                    }

                    // The code treats a positive ReturnValue as an existing row having been
                    // updated, which finishes the job without an insert.
                    if (result.ReturnValue > 0)
                    {
                        return true ;
                    }

                    // Otherwise the setting's ID is fetched so the insert can use it directly.
                    int settingID = 0 ;
                    cmd = "SELECT ID FROM Settings WHERE Name = @1";
                    object objectToReturn = null ;
                    if( infraDB.Scalar( ref objectToReturn, cmd, setting.Name ) == ReturnCode.OK )
                    {
                        // Only a boxed Int32 is accepted. NULL, DBNull or any other type leaves
                        // settingID at 0.
                        if( objectToReturn != null && objectToReturn != DBNull.Value && objectToReturn is Int32 )
                        {
                            settingID = (int)objectToReturn ;
                        }
                    }

                    // An ID of 0 or below, meaning no such setting, skips the insert and leads to
                    // false.
                    if( settingID > 0 )
                    {
                        // The IF NOT EXISTS guard keeps at most one row per user and setting. If a
                        // row is already there, the statement inserts nothing.
                        cmd = "IF NOT EXISTS(SELECT TOP 1 1 FROM UserSettings WHERE UserID = @1 AND SettingID = @2) INSERT INTO UserSettings (UserID, SettingID, Value) VALUES(@1,@2,@3)";
                        result = infraDB.Insert(cmd, _userid, settingID, setting.Value);
                    }

                    // True only when the setting exists and the insert call reported OK.
                    return settingID > 0 && result == ReturnCode.OK;

            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return false;
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch
                {
                }

                InfraFactoryDataAccess.Instance.Destroy(infraDB);
            }
        }

        /// <summary>
        /// Runs on the caller's transaction, so this method neither commits nor destroys anything.
        /// The caller owns the connection and decides whether to commit. Errors come back as the
        /// Delete code without logging, and exceptions propagate.
        /// </summary>
        public ReturnCode DeleteUserSettings(IDADBTransaction _dBTransaction, int _userId)
        {
            // The transaction must be a PrivateDBTransaction, or this cast throws.
            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = ((PrivateDBTransaction)_dBTransaction).IPRemoteDB;

            string cmd = "DELETE UserSettings WHERE UserID = @1";
            return infraDB.Delete(cmd, _userId);
        }

        public ReturnCode InsertDefaultDbSettingInUser(IDADBTransaction _dBTransaction, int _userId, string _differentFromThisOne)
        {
            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = ((PrivateDBTransaction)_dBTransaction).IPRemoteDB;

            // Run after DeleteUserSettings in the same transaction, this gives the same result as
            // ResetEveryUserSetting, with the caller controlling commit and rollback.
            string cmd = "INSERT INTO UserSettings (UserID, SettingID, Value) Select @1, ID, DefaultValue FROM Settings WHERE Name != @2";
            return infraDB.Insert(cmd, _userId, _differentFromThisOne);
        }

        /// <summary>
        /// Removes the settings rows of an ID that UserExists does not accept as a user. Settings
        /// of an accepted user are never touched here.
        /// </summary>
        public bool DeleteNonExistingUser(int userId)
        {
            // IDs below 1 are refused without a query.
            if (userId < 1)
            {
                return false;
            }

            ReturnCode returnCode = ReturnCode.NOT_OK;
            string cmd;
            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteNonExistingUser", m_LogType);
            try
            {
                // UserExists opens its own separate DB object. It also returns false when its
                // query fails, and in that case this method goes on to delete.
                if (UserExists(userId))
                {
                    return false;
                }

                // A single statement, so no transaction is opened.
                cmd = "DELETE UserSettings WHERE UserID = @1";
                returnCode = infraDB.Delete(cmd, userId);

                return returnCode == ReturnCode.OK;
            }
            catch( System.Exception ex )
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return false;
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy( infraDB );
            }
        }
        /// <summary>
        /// Replaces the target user's row for one setting with a copy of the source user's row.
        /// </summary>
        public bool CopyOneSettingFromOneUserToAnother(string settingName, int sourceUserId, int targetUserId)
        {
            //no copy from SYSTEM or to SYSTEM
            if (sourceUserId < 1)
            {
                return false;
            }

            if (targetUserId < 1)
            {
                return false;
            }

            // Copying a user onto itself would delete the row and then find nothing to copy, so it
            // is refused.
            if (targetUserId == sourceUserId)
            {
                return false;
            }

            ReturnCode returnCode = ReturnCode.NOT_OK;
            string cmd;
            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CopyOneSettingFromOneUserToAnother", m_LogType);
            try
            {
                // Both users must pass UserExists before the transaction starts. Each check opens
                // and destroys its own DB object.
                if (UserExists(sourceUserId) == false)
                {
                    //we don't want orphans values settings in the table !
                    return false;
                }

                if (UserExists(targetUserId) == false)
                {
                    //we don't want orphans values settings in the table !
                    return false;
                }

                infraDB.BeginTransaction(System.Data.IsolationLevel.ReadCommitted );

                // The target's row is removed first so the insert below cannot leave two rows for
                // one setting.
                cmd = "DELETE UserSettings WHERE UserID = @1 AND SettingID = (SELECT ID FROM Settings WHERE Name = @2)";
                returnCode = infraDB.Delete(cmd, targetUserId, settingName);
                if (returnCode != ReturnCode.OK)
                {
                    infraDB.RollBackTransaction();
                    return false;
                }

                // Copies the source's row with its SettingID and Value. If the source has no row
                // for that setting, nothing is inserted and the target is left without one.
                cmd = "INSERT INTO UserSettings (UserID, SettingID, Value) Select @1, SettingID, Value FROM UserSettings WHERE UserID = @2 AND SettingID = (SELECT ID FROM Settings WHERE Name = @3)";
                returnCode = infraDB.Insert(cmd, targetUserId, sourceUserId, settingName);
                if (returnCode != ReturnCode.OK)
                {
                    infraDB.RollBackTransaction();
                    return false;
                }
                infraDB.CommitTransaction();

                return true;
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // Rolls back the target's deleted row if an exception occurred after the
                // transaction began.
                infraDB.RollBackTransaction();
                return false;
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraDB);
            }
        }

        /// <summary>
        /// Overwrites one setting's value with its current default for users of Type 1 only. Users
        /// without a row for that setting do not gain one.
        /// </summary>
        public bool ApplyOneDefaultSettingToEveryUser(string _settingName)
        {
            ReturnCode returnCode = ReturnCode.NOT_OK;
            string cmd;
            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ApplyOneDefaultSettingToEveryUser", m_LogType);
            try
            {
                // The same name parameter @1 is used twice, once for the value and once to find
                // the setting's ID. The join on Users limits the update to Type 1.
                cmd = "UPDATE UserSettings SET Value = (SELECT DefaultValue FROM Settings WHERE Name = @1) "+
                        " FROM UserSettings JOIN Users on UserID = Users.ID "+
                        " WHERE UserSettings.SettingID = (SELECT ID FROM Settings WHERE Name = @1)  and Users.Type = 1 " ;
                returnCode = infraDB.Update(cmd, _settingName);

                // No transaction is needed because this is a single UPDATE statement.
                return returnCode == ReturnCode.OK;
            }
            catch( System.Exception ex )
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return false ;
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy( infraDB );
            }
        }

        /// <summary>
        /// Changes whether a setting is global. Making it per-user also resets every stored value
        /// of it to the default.
        /// </summary>
        public bool SetUserOrGlobal(string _settingName, bool _IsGlobal)
        {
            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetUserOrGlobal", m_LogType);
            try
            {

                infraDB.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);

                // Both values are parameters: @1 is the flag and @2 the name.
                string  cmd = "UPDATE Settings SET IsGlobal = @1 WHERE Name = @2";
                ReturnCode returnCode = infraDB.Update(cmd, _IsGlobal, _settingName);
                if (returnCode != ReturnCode.OK)
                {
                    infraDB.RollBackTransaction();
                    return false;
                }

                // Set ResetOthers of global setting if global is true. Else set default value in all users settings.
                if (_IsGlobal == true)
                {
                        // Making a setting global only changes the flag. Stored user values stay,
                        // and the CASE in GetUserSettings and GetUserSettingFromDB then reports
                        // DefaultValue instead.
                        infraDB.CommitTransaction();
                        return true;
                }
                else
                {
                        // Switching to per-user overwrites every UserSettings row for this setting
                        // with the default, for users of any type. Users therefore start from the
                        // default rather than from values stored while the setting was global.
                        cmd = "UPDATE UserSettings SET Value = (SELECT defaultValue FROM Settings WHERE Name = @1) WHERE SettingID = (SELECT ID FROM Settings WHERE Name = @1)";
                        returnCode = infraDB.Update(cmd, _settingName);
                        if (returnCode != ReturnCode.OK)
                        {
                            infraDB.RollBackTransaction();
                            return false;
                        }
                        infraDB.CommitTransaction();
                        return true;
                }
            }
            catch( System.Exception ex )
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex );
                // Any exception rolls back the flag change together with the value reset.
                infraDB.RollBackTransaction();
                return false;
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraDB) ;
            }
        }

       /// <summary>
       /// Check if there is at least one setting row in user settings.
       ///
       /// </summary>
       /// <param name="userID">User id in the user table.</param>
       /// <returns></returns>
       public ReturnCodeGeneric<bool> UserExistsInUserSettings(Int32 userID)
       {
           // Starts as NOT_OK and false, which is what the caller gets if the Scalar call throws.
           ReturnCodeGeneric<bool> result = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false) ;

           Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UserExistsInUserSettings", m_LogType);
           try
           {
               //Must be "SELECT TOP 1 1 FROM..." to be compatible wiht "Scalar"
               string cmd = "SELECT TOP 1 1 FROM UserSettings WHERE UserID = @1";
               // The query yields the constant 1 when at least one row exists, and no row
               // otherwise.
               ReturnCodeGeneric<int?> response = infraDB.Scalar<int?>(cmd, userID);
               result.ReturnCode = response ;
               if( response == ReturnCode.OK )
               {
                   // HasValue is true exactly when a row was found. The value is only set when the
                   // code is OK, so it stays false on failure.
                   result.ReturnValue = response.ReturnValue.HasValue ;
               }
           }
           catch( System.Exception ex )
           {
               InfraStaticPublic.Instance.Log.AddException(m_LogType, ex );
               result.ReturnCode = ReturnCode.NOT_OK ;
           }
           finally
           {
               InfraFactoryDataAccess.Instance.Destroy(infraDB);
           }

           return result;
       }

       /// <summary>
       /// Adds a profile as a Users row of Type 3 holding a name and a description. A null or empty
       /// name, or NONE in any letter case, returns NOT_OK and 0 without touching the database.
       /// </summary>
       public ReturnCodeGeneric<int> CreateNewProfile(string name, string description)
       {
           ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0) ;
           if( string.IsNullOrEmpty( name ) )
           {
               return result ;
           }

           // ToUpper makes the check case-insensitive, so none and None are refused too.
           if( name.ToUpper() == "NONE" )
           {
               return result ;
           }

           /*
            * User Type:
            *
            * 1 : regular user
            * 2 : Active Directory user
            * 3 : System user.
             */
           string cmd;
           Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CreateNewProfile", m_LogType);
           try
           {
               // The insert only runs when no Type 3 row has the same name. An existing name
               // inserts nothing. The description goes into AdditionnalInfo.
               cmd = "IF NOT EXISTS(SELECT TOP 1 1 FROM Users WHERE Name = @1 AND Users.Type = 3 ) INSERT INTO Users (Name,Type, AdditionnalInfo) VALUES(@1,3, @2)";
               // The result is whatever Insert returns. An exception leaves NOT_OK, with the value
               // from Insert if one was already assigned.
               result = infraDB.Insert(cmd, name, description);
           }
           catch( System.Exception ex )
           {
               InfraStaticPublic.Instance.Log.AddException(m_LogType, ex );
               result.ReturnCode = ReturnCode.NOT_OK;
           }
           finally
           {
               InfraFactoryDataAccess.Instance.Destroy(infraDB);
           }
           return result;
       }

       public ReturnCodeGeneric<int?> GetProfileID(string name)
       {
           // Starts as NOT_OK with a null ID, returned unchanged for a null or empty name.
           ReturnCodeGeneric<int?> response = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null );
           if( string.IsNullOrEmpty( name ) )
           {
               return response ;
           }
           // The name is upper-cased here and the column with UPPER in the query, so the match
           // ignores letter case. For example, Studio finds a row stored as studio.
           name = name.ToUpper();


           /*
            * User Type:
            *
            * 1 : regular user
            * 2 : Active Directory user
            * 3 : System user.
             */
           string cmd;
           Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetProfileID", m_LogType);
           try
           {
               // TOP 1 returns a single ID even if several Type 3 rows share the name.
               cmd = "SELECT TOP 1 ID FROM Users WHERE UPPER(Name) = @1 and Type = 3";
               response = infraDB.Scalar<int?>(cmd, name );
           }
           catch( System.Exception ex )
           {
               InfraStaticPublic.Instance.Log.AddException(m_LogType, ex );
               // The exception is logged and the code set to NOT_OK. The ID keeps whatever it
               // held.
               response.ReturnCode = ReturnCode.NOT_OK;
           }
           finally
           {
               InfraFactoryDataAccess.Instance.Destroy(infraDB);
           }

           return response;
       }

       public List<string>GetEveryProfileName()
       {
           SqlDataReader dataReader = null ;
           ReturnCode returnCode;
           string cmd;
           List<string> aList = new List<string>() ;

           /*
* User Type:
*
* 1 : regular user
* 2 : Active Directory user
* 3 : System user.
 */
           Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetEveryProfileName", m_LogType);
           try
           {
               // Lists the names of all Type 3 rows, in no guaranteed order because the query has
               // no ORDER BY.
               cmd = "SELECT Name FROM Users WHERE Type = 3 ";
               returnCode = infraDB.Select(ref dataReader, cmd);
               if ( returnCode != ReturnCode.OK )
               {
                   throw new System.ApplicationException(infraDB.QueryForDebug);
               }

               while( dataReader.Read())
               {
                   if( !dataReader.IsDBNull( 0 ))
                   {
                       // The value is read as a SqlString and converted explicitly to string. NULL
                       // names are skipped before this point.
                       aList.Add( (string)(System.Data.SqlTypes.SqlString)dataReader.GetSqlValue( 0 ) );
                   }
               }

               dataReader.Close();
               dataReader = null;
           }
           catch( System.Exception ex )
           {
               InfraStaticPublic.Instance.Log.AddException(m_LogType, ex );
               // Clearing the list means the caller never gets a partial list. An empty list means
               // either no profiles or a failure.
               aList.Clear();
           }
           finally
           {
               try
               {
                   if (dataReader != null)
                   {
                       dataReader.Close();
                       dataReader = null;
                   }
               }
               catch
               {
               }

               InfraFactoryDataAccess.Instance.Destroy(infraDB) ;
           }

           return aList ;
       }

       /// <summary>
       /// Renames a profile and replaces its description. It returns -1 for a null, empty or NONE
       /// name, and otherwise returns the ReturnValue reported by the update.
       /// </summary>
       public int UpdateNameAndDescriptionProfile(string name, string description, int _profileID)
       {
           if( string.IsNullOrEmpty( name ) )
           {
               return -1 ;
           }

           if( name.ToUpper() == "NONE" )
           {
               return -1  ;
           }

           string cmd;
           ReturnCodeGeneric<int> returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
           Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateNameAndDescriptionProfile", m_LogType);
           try
           {
               // The row is chosen by ID only, with no Type filter. Unlike CreateNewProfile, there
               // is no check for another profile with the same name.
               cmd = "UPDATE Users SET Name = @1, AdditionnalInfo = @2 WHERE ID = @3";
               returnCode = infraDB.Update(cmd, name, description, _profileID );
               if (returnCode != ReturnCode.OK)
               {
                   throw new System.ApplicationException(infraDB.QueryForDebug);
               }

               return returnCode.ReturnValue;
           }
           catch( System.Exception ex )
           {
               InfraStaticPublic.Instance.Log.AddException(m_LogType, ex );
               // After an exception, the value returned is either the starting 0 or whatever
               // Update returned before the non-OK code was turned into an exception.
               return returnCode.ReturnValue;
           }
           finally
           {
               InfraFactoryDataAccess.Instance.Destroy(infraDB);
           }
       }
        /// <summary>
        /// Replaces all of the target user's settings with copies of the source user's rows.
        /// </summary>
        public bool CopyEverySettingFromOneUserToAnother(int sourceUserId, int targetUserId)
        {
            //no copy from SYSTEM or to SYSTEM
            if (sourceUserId < 1)
            {
                return false;
            }

            if (targetUserId < 1)
            {
                return false;
            }

            // Copying a user onto itself would delete every row and then find nothing to copy, so
            // it is refused.
            if (targetUserId == sourceUserId)
            {
                return false;
            }

            ReturnCode returnCode = ReturnCode.NOT_OK;
            string cmd;
            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CopyEverySettingFromOneUserToAnother", m_LogType);
            try
            {
                // Both users are checked through DAStatic.Instance.UserSettingStatic before the
                // transaction begins.
                if (TORBETOR.IPDirector.DataAccess.DAStatic.Instance.UserSettingStatic.UserExists(sourceUserId) == false)
                {
                    //we don't want orphans values settings in the table !
                    return false;
                }

                if (TORBETOR.IPDirector.DataAccess.DAStatic.Instance.UserSettingStatic.UserExists(targetUserId) == false)
                {
                    //we don't want orphans values settings in the table !
                    return false;
                }

                infraDB.BeginTransaction(System.Data.IsolationLevel.ReadCommitted );

                // Every target row goes first, so the copy below cannot create duplicates.
                cmd = "DELETE UserSettings WHERE UserID = @1";
                returnCode = infraDB.Delete(cmd, targetUserId);
                if (returnCode != ReturnCode.OK)
                {
                    infraDB.RollBackTransaction();
                    return false;
                }

                // Copies every source row. A source with no rows leaves the target with none, and
                // the method still returns true if both calls report OK.
                cmd = "INSERT INTO UserSettings (UserID, SettingID, Value) Select @1, SettingID, Value FROM UserSettings WHERE UserID = @2";
                returnCode = infraDB.Insert(cmd, targetUserId, sourceUserId);
                if (returnCode != ReturnCode.OK)
                {
                    infraDB.RollBackTransaction();
                    return false;
                }
                infraDB.CommitTransaction();

                return true;
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // Restores the target's deleted rows if anything threw after the transaction
                // began.
                infraDB.RollBackTransaction();
                return false;
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraDB);
            }
        }
        /// <param name="profileId"></param>
        /// <returns></returns>
        public bool DeleteProfileFromDB(int profileId)
        {
            /*
* User Type:
*
* 1 : regular user
* 2 : Active Directory user
* 3 : System user.
 */

            if (profileId < 1)
            {
                return false;
            }

            // Removes a profile's settings and then its Users row, in one transaction.
            ReturnCode returnCode = ReturnCode.NOT_OK;
            string cmd;
            Infrastructure.InfraRemoteDB.IInfraRemoteDb infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteProfileFromDB", m_LogType);
            try
            {
                infraDB.BeginTransaction(System.Data.IsolationLevel.ReadCommitted );

                // The settings rows go first, so no UserSettings rows are left pointing at the
                // Users row deleted next.
                cmd = "DELETE UserSettings WHERE UserID = @1";
                returnCode = infraDB.Delete(cmd, profileId);
                if (returnCode != ReturnCode.OK)
                {
                    infraDB.RollBackTransaction();
                    return false;
                }

                // Only a Type 3 row is deleted, while the settings delete above has no such
                // filter. For an ID of another type, the settings rows are removed and the Users
                // row stays.
                cmd = "DELETE Users WHERE ID = @1 and Type = 3";
                returnCode = infraDB.Delete(cmd, profileId);
                if (returnCode != ReturnCode.OK)
                {
                    infraDB.RollBackTransaction();
                    return false;
                }
                infraDB.CommitTransaction();

                return true;
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                infraDB.RollBackTransaction();
                return false;
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(infraDB);
            }
        }
        /// <summary>
        /// Opens a DB object only to check that the database is reachable. The configuration object
        /// then saves itself through SaveIntoDB, and its return code is passed back.
        /// </summary>
        public ReturnCode SaveAudioConfig(IDAConfigSwapAudio _config)
        {
            Infrastructure.InfraRemoteDB.IInfraRemoteDb _infraDB = null;
            ReturnCode result = ReturnCode.NOT_OK;
            try
            {
                // The factory call is inside try so that a failure here is logged. _infraDB then
                // stays null, which is why the finally block checks it.
                _infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SaveAudioConfig", m_LogType);
                if (_infraDB.Status != Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                // Not connected: NOT_OK is returned without attempting the save.
                return result;
                }

                result = _config.SaveIntoDB(false);
            }
            catch( System.Exception ex )
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex );
            }
            finally
            {
                try
                {
                    if (_infraDB != null)
                    {
                        // Destroy has its own catch so an error while releasing the DB object is
                        // logged instead of replacing the result.
                        InfraFactoryDataAccess.Instance.Destroy(_infraDB);
                        _infraDB = null;
                    }
                    }
                    catch( System.Exception ex )
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex );
                    }
            }
            return result;
        }
    }
}
