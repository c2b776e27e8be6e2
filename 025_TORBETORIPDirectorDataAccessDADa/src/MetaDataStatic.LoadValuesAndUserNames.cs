/*
 * Implements the metadata and user-lookup queries of MetaDataStatic against the remote SQL
 * database: filling a profile's user-field values for one object, clearing or nulling
 * session-profile references, reading combo order and logsheet counts, and listing user ids,
 * logins and names. Every method follows the same pattern: it obtains its own IInfraRemoteDb from
 * InfraFactoryDataAccess, returns NONE_DATABASE_CONNECTED if that handle is not connected, runs
 * one parameterised statement, and maps the outcome to a ReturnCode or a ReturnCodeGeneric
 * wrapper. Exceptions are logged through InfraStaticPublic rather than thrown, so callers learn
 * about failure only from the returned code. Each finally block closes any reader before
 * destroying the database handle, and no state is shared between calls apart from m_LogType.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <since>30.11.11</since>
    internal partial class MetaDataStatic : IDAMetaDataStaticInternal
    {
        #region IDAMetaData members

        /// <summary>
        /// Load a specific meta data for a meta profile with a useful table
        /// </summary>
        /// <param name="_profile">element concerned by the profile</param>
        /// <param name="_type">type of metadata(ProfileType) asset, playlist...</param>
        /// <param name="_ObjectID">foreign key in metadata for found the value</param>
        /// <returns>The return code status of the connection to the database</returns>
        /// <since>30.11.11</since>
        public ReturnCode LoadValues(IDAProfile _profile, CIPRemoteConstants.ProfileType _type, int _ObjectID)
        {
            #region Variables

            // The result starts as NOT_OK, so any early return or caught exception that does not
            // set it reports failure.
            IInfraRemoteDb localDB = null;
            SqlDataReader dataReader = null;
            ReturnCode returnCode = ReturnCode.NOT_OK;

            #endregion

            try
            {
                // Each call gets its own database handle; the finally block must destroy it
                // whatever path the method takes.
                localDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadValues", m_LogType);
                if (localDB.Status != InfraRemoteDB.InfraEnumStatus.CONNECTED) // not connected to the DB
                {
                    returnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    return returnCode;
                }

                // A null profile or a null field list returns NOT_OK without querying.
                if (_profile == null || _profile.ProfileUFs == null)
                    return returnCode;

                // An empty field list is a success with nothing to load, and no SELECT with an
                // empty column list is built.
                if (_profile.ProfileUFs.Count == 0)
                {
                    returnCode = ReturnCode.OK;
                    return returnCode;
                }

                // All fields are reset to empty and null first, so a field whose column is missing
                // from the result, or an object with no row, keeps that state rather than a value
                // from an earlier load.
                for (int i = 0; i < _profile.ProfileUFs.Count; i++)
                {
                    _profile.ProfileUFs[i].Value.Value = "";
                    _profile.ProfileUFs[i].Value.IsNull = true;
                }

                #region Select : retrieve the value

                // Builds one SELECT over every table the fields live in, with @@1 standing for the
                // column list and @@2 for the table list, each kept at the end so new entries can
                // be spliced in front of it. WHERE 1=1 lets each table's filter be added as a
                // plain AND clause.
                List<string> tableNameCollection = new List<string>();
                string query = "SELECT @@1 FROM @@2 WHERE 1=1 ";
                foreach (ProfileUFs uf in _profile.ProfileUFs)
                {
                    // A profile type can map a field to a different table, so the table is
                    // resolved per field for the requested _type.
                    string tablename = uf.UFProfileDefinition.GetTableNameForType(_type);
                    if (!tableNameCollection.Contains(tablename))
                    {
                        tableNameCollection.Add(tablename);
                        // Each distinct table is added once to FROM and gets its own foreign-key
                        // filter on the same @1 parameter, so all joined tables are limited to the
                        // object passed in _ObjectID.
                        query = query.Replace("@@2", tablename + ", @@2") + " AND " + tablename + "." + GetFKName(_type) + " = @1 ";
                    }
                    // Worked example: fields A and B both in table T give, after the loop, "SELECT
                    // T.A, T.B, @@1 FROM T, @@2 WHERE 1=1 AND T.<fk> = @1"; the two Replace calls
                    // below then strip the trailing markers.
                    query = query.Replace("@@1", tablename + "." + uf.UFProfileDefinition.ColumnName.Value + ", @@1");
                }
                // Removing ", @@1" and ", @@2" leaves only the real column and table lists, since
                // at least one field was added.
                query = query.Replace(", @@1", "");
                query = query.Replace(", @@2", "");

                // _ObjectID is bound to @1, the parameter shared by every table's foreign-key
                // filter.
                if (localDB.Select(ref dataReader, query, _ObjectID) != ReturnCode.OK)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "MetaDataStatic - LoadValues - Error : select not OK");
                    returnCode = ReturnCode.NOT_OK;
                    return returnCode;
                }

                // Only the first row is read; if the filters match no row, the fields keep the
                // empty, null values set above.
                if (dataReader.Read())
                {
                    string nameRow = "";
                    // Result columns are matched back to fields by name; GetName returns the bare
                    // column name, without the table prefix used in the query.
                    for (int row = 0; row < dataReader.FieldCount; ++row)
                    {
                        nameRow = dataReader.GetName(row);

                        // Each column is handled in its own try, so a failed conversion on one
                        // column is logged and the remaining columns are still loaded.
                        try
                        {
                            for (int i = 0; i < _profile.ProfileUFs.Count; ++i)
                            {
                                // The first field whose column name matches takes the value; the
                                // break after the switch stops the search there.
                                if (_profile.ProfileUFs[i].UFProfileDefinition.ColumnName.Value == nameRow)
                                {
                                    // The field's declared type chooses the reader getter, and
                                    // each value is stored on the field as a string.
                                    switch (_profile.ProfileUFs[i].UFProfileDefinition.FieldType.Value)
                                    {
                                        /// NoType
                                        case CIPRemoteConstants.UFType.NOTYPE:
                                            break;
                                        /// Text and Combographic
                                        case CIPRemoteConstants.UFType.TEXT:
                                        case CIPRemoteConstants.UFType.TEXTBOX:
                                        case CIPRemoteConstants.UFType.COMBOGRAPHIC:
                                            // Text-like columns hold an empty string for database
                                            // NULL, otherwise the value's ToString form.
                                            if (dataReader.IsDBNull(row))
                                                _profile.ProfileUFs[i].Value.Value = string.Empty;
                                            else
                                            {
                                                object obj = dataReader.GetValue(row);
                                                if (obj == null)
                                                    _profile.ProfileUFs[i].Value.Value = string.Empty;
                                                else
                                                    _profile.ProfileUFs[i].Value.Value = obj.ToString();
                                            }
                                            break;
                                        /// Date
                                        case CIPRemoteConstants.UFType.DATE:
                                            // A NULL date is stored as 1970-01-01, formatted like
                                            // any other date, instead of an empty string.
                                            DateTime date = DateTime.MinValue;
                                            if (dataReader.IsDBNull(row))
                                                date = new DateTime(1970, 1, 1);
                                            else
                                                date = dataReader.GetDateTime(row);

                                            // IPD_ToTORBETORDateString sets the string format that
                                            // callers get for date fields.
                                            _profile.ProfileUFs[i].Value.Value = date.IPD_ToTORBETORDateString();
                                            break;
                                        /// Integer
                                        case CIPRemoteConstants.UFType.INT:
                                            // INT fields are read with GetInt32, which throws if
                                            // the column is not a 32-bit integer; the per-column
                                            // catch logs that case.
                                            if (dataReader.IsDBNull(row))
                                                _profile.ProfileUFs[i].Value.Value = string.Empty;
                                            else
                                                _profile.ProfileUFs[i].Value.Value = dataReader.GetInt32(row).ToString();
                                            break;
                                        /// Numeric
                                        case CIPRemoteConstants.UFType.NUMERIC:
                                            // NUMERIC fields are read as 64-bit integers with
                                            // GetInt64, which throws for columns of other types
                                            // such as decimal.
                                            if (dataReader.IsDBNull(row))
                                                _profile.ProfileUFs[i].Value.Value = string.Empty;
                                            else
                                                _profile.ProfileUFs[i].Value.Value = dataReader.GetInt64(row).ToString();
                                            break;
                                        /// Default
                                        default:
                                            break;
                                    }
                                    // Leaves the field search once a match is handled, so later
                                    // fields with the same column name are not filled.
                                    break;
                                }

                            }

                        }
                        catch (Exception ex)
                        {
                            // The column's failure is only logged; returnCode is still set to OK
                            // once all columns are processed.
                            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                        }
                    }
                }

                #endregion

                // Success is reported once the select runs, even if no row was found or some
                // columns failed to convert.
                returnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The reader is closed before the handle is destroyed, and each cleanup has its
                // own try so a failure closing the reader does not stop the handle from being
                // released.
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }

                try
                {
                    if (localDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(localDB);
                        localDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Delete the references of the profile to be deleted in the UserSessionProfiles table 
        /// </summary>
        /// <param name="_ProfileID">identifier of the profile to be deleted</param>
        /// <param name="_type">type of metadata(ProfileType) asset, playlist...</param>
        /// <returns>The return code status of the performed task</returns>
        /// <since>30.11.11</since>
        public ReturnCode DeleteUserSessionProfiles(int _ProfileID, CIPRemoteConstants.ProfileType _type)
        {
            #region Variables

            // The result stays NOT_OK unless the delete succeeds.
            IInfraRemoteDb localDB = null;
            ReturnCode returnCode = ReturnCode.NOT_OK;

            #endregion

            try
            {
                localDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteUserSessionProfiles", m_LogType);
                if (localDB.Status != InfraRemoteDB.InfraEnumStatus.CONNECTED) // not connected to the DB
                {
                    returnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    return returnCode;
                }

                // Each profile type uses its own column in UserSessionProfiles; every session row
                // that refers to _ProfileID in that column is deleted, not only nulled.
                string query = "Delete from UserSessionProfiles where ";
                switch (_type)
                {
                    case CIPRemoteConstants.ProfileType.ASSET:
                        query += "AssetProfile = @1";
                        break;
                    case CIPRemoteConstants.ProfileType.LOGSHEET:
                        query += "LogsheetMetaProfile = @1";
                        break;
                    case CIPRemoteConstants.ProfileType.PLAYLIST:
                        query += "PlaylistProfile = @1";
                        break;
                    case CIPRemoteConstants.ProfileType.TIMELINE:
                        query += "TimeLineProfile = @1";
                        break;
                    case CIPRemoteConstants.ProfileType.EDIT:
                        query += "EditProfile = @1";
                        break;
                    case CIPRemoteConstants.ProfileType.DC_PRODUCTION:
                        query += "DC_ProductionProfile = @1";
                        break;
                    // A profile type with no matching column returns NOT_OK before any statement
                    // runs.
                    default:
                        returnCode = ReturnCode.NOT_OK;
                        return returnCode;
                }

                // deleteTable
                if ((ReturnCode)localDB.Delete(query, _ProfileID) != ReturnCode.OK)
                {
                    // returnCode is still NOT_OK here, so a failed delete reports NOT_OK.
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "DeleteUserSessionProfiles - deleteTable - Error : Delete not OK");
                    return returnCode;
                }

                returnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            finally
            {
                try
                {
                    if (localDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(localDB);
                        localDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// get the max order of the combo field value
        /// </summary>
        /// <param name="_profileID">profile id in metadata</param>
        /// <param name="_UFProfileDefinitionID">profile definition id in metadata</param>
        /// <returns>The return the order</returns>
        /// <since>30.11.11</since>
        public ReturnCodeGeneric<int> GetOrderUFComboFieldValue(int _profileID, int _UFProfileDefinitionID)
        {
            #region Variables

            // The wrapper starts as NOT_OK with value 0, which is what callers get on an
            // exception.
            IInfraRemoteDb localDB = null;
            ReturnCodeGeneric<int> returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            #endregion

            try
            {
                localDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getOrderUFComboFieldValue", m_LogType);
                if (localDB.Status != InfraRemoteDB.InfraEnumStatus.CONNECTED) // not connected to the DB
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    return returnCode;
                }

                // Order is bracketed because ORDER is a reserved word in T-SQL; MAX returns the
                // highest existing order, for example 5 for orders 1, 2 and 5.
                string query = "SELECT MAX([Order]) FROM UFComboFieldValue WHERE UFID = @1 AND ";
                // A profile id of zero or less selects the combo values that have no profile
                // (ProfileID IS NULL); _profileID is still passed as @2 below but that query text
                // does not use it.
                if (_profileID > 0)
                    query = query + "ProfileID = @2;";
                else
                    query = query + "ProfileID IS NULL;";

                object dataObj = null;
                if (localDB.Scalar(ref dataObj, query, _UFProfileDefinitionID, _profileID) != ReturnCode.OK)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "MetaDataStatic - getOrderUFComboFieldValue - error ");
                    returnCode.ReturnCode = ReturnCode.NOT_OK;
                    return returnCode;
                }

                // MAX over no matching rows yields database NULL, which is reported as 0, so 0
                // means either no values or a highest order of zero.
                if (dataObj == null || dataObj == DBNull.Value)
                    returnCode.ReturnValue = 0;
                else
                    returnCode.ReturnValue = Convert.ToInt32(dataObj);

                returnCode.ReturnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (localDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(localDB);
                        localDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return returnCode;
        }

        /// <param name="_profileID">meta data profile id</param>
        /// <param name="_logsheetProfileID">logsheet profile id</param>
        /// <param name="_name">meta profile name</param>
        /// <returns>The return the count value in table logsheet</returns>
        /// <since>30.11.11</since>
        public ReturnCodeGeneric<int> GetCountFromLogsheet(int _profileID, int _logsheetProfileID, string _name)
        {
            #region Variables

            // The wrapper starts as NOT_OK with count 0.
            IInfraRemoteDb localDB = null;
            ReturnCodeGeneric<int> returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            #endregion

            try
            {
                localDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getCountFromLogsheet", m_LogType);
                if (localDB.Status != InfraRemoteDB.InfraEnumStatus.CONNECTED) // not connected to the DB
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    return returnCode;
                }

                // AKProfileID is the metadata profileID
                string query = "SELECT Count(0) FROM Logsheet WHERE AKProfileID = @1 and ProfileID = @2 and MetaProfileName= @3";

                object dataObj = null;
                if (localDB.Scalar(ref dataObj, query, _profileID, _logsheetProfileID, _name) != ReturnCode.OK)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "MetaDataStatic - getCountFromLogsheet - error in scalar");
                    returnCode.ReturnCode = ReturnCode.NOT_OK;
                    return returnCode;
                }

                // COUNT returns a number for an empty match, giving 0; the null check also covers
                // a scalar call that yields no value.
                if (dataObj == null || dataObj == DBNull.Value)
                    returnCode.ReturnValue = 0;
                else
                    returnCode.ReturnValue = Convert.ToInt32(dataObj);

                returnCode.ReturnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (localDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(localDB);
                        localDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// update the user sesson profile when the meta data profile is deleted
        /// </summary>
        /// <param name="_profileID">profile id in metadata</param>
        /// <returns>The return code status of the performed task</returns>
        /// <since>30.11.11</since>
        public ReturnCode UpdateUserSessionProfiles(int _profileID)
        {
            #region Variables

            // The method declares ReturnCode but builds a ReturnCodeGeneric<int> whose value part
            // is never set.
            IInfraRemoteDb localDB = null;
            ReturnCodeGeneric<int> returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            #endregion

            try
            {
                localDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateUserSessionProfiles", m_LogType);
                if (localDB.Status != InfraRemoteDB.InfraEnumStatus.CONNECTED) // not connected to the DB
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    return returnCode;
                }

                // Unlike DeleteUserSessionProfiles, the session rows are kept and only their
                // logsheet meta profile reference is cleared, and only for that one column.
                string query = "UPDATE UserSessionProfiles SET LogsheetMetaProfile = NULL WHERE LogsheetMetaProfile = @1;";

                // Matching no rows is not treated as an error by this statement; only a failing
                // update is.
                if ((ReturnCode)localDB.Update(query, _profileID) != ReturnCode.OK)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "MetaDataStatic - UpdateUserSessionProfiles - error in update");
                    returnCode.ReturnCode = ReturnCode.NOT_OK;
                    return returnCode;
                }

                returnCode.ReturnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (localDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(localDB);
                        localDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return returnCode;
        }

        #endregion

        #region UserManager

        /// <summary>
        /// Get the user id and login for the specific login
        /// </summary>
        /// <returns>The return code status of the performed task</returns>
        /// <since>30.11.11</since>
        public ReturnCodeGeneric<IDAUserIdLogin> GetUsersIDLogin(DAUsersType _type, DAUsersStatus _status, string _login)
        {
            #region Variables

            IInfraRemoteDb localDB = null;
            SqlDataReader dataReader = null;
            // ReturnValue stays null unless a matching user is read.
            ReturnCodeGeneric<IDAUserIdLogin> resultDA = new ReturnCodeGeneric<IDAUserIdLogin>(ReturnCode.NOT_OK, null);

            #endregion

            try
            {
                localDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getUsersIDLogin", m_LogType);
                if (localDB.Status != InfraRemoteDB.InfraEnumStatus.CONNECTED) // not connected to the DB
                {
                    resultDA.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    return resultDA;
                }

                // The stored login is lower-cased before comparison but @3 is passed as given, so
                // a login with upper-case letters only matches if the caller lowers it first.
                string query = "SELECT ID, Login FROM Users WHERE " +
                                "Type = @1 AND Status=@2 AND LOWER(Login)=@3";
                // The result object is created before the query but only attached to the result
                // when a row is read.
                IDAUserIdLogin UsersID = DAFactory.Instance.CreateIDAUserIdLogin("getUsersIDLogin");
                // Type and status are bound as bytes, the form the Users columns are compared
                // with.
                if (localDB.Select(ref dataReader, query, (byte)_type, (byte)_status, _login) == ReturnCode.OK)
                {
                    // Only the first matching row is used; ID and Login are read by position, so
                    // the SELECT column order must stay ID, Login.
                    if (dataReader.Read())
                    {
                        UsersID.Id = dataReader.GetInt32(0);
                        UsersID.Login = dataReader.GetString(1);

                        resultDA.ReturnValue = UsersID;
                    }
                    // OK is set whether or not a row was found, so callers must check ReturnValue
                    // for null to tell "no such user" from a match.
                    resultDA.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    resultDA.ReturnCode = ReturnCode.NOT_OK;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                resultDA.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    // The reader is disposed before the handle, inside one try; an exception
                    // disposing the reader means the handle is not destroyed in that call.
                    if (dataReader != null)
                    {
                        dataReader.Dispose();
                        dataReader = null;
                    }

                    if (localDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(localDB);
                        localDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return resultDA;
        }

        /// <summary>
        /// Get the user ids and names for the specific type and status
        /// </summary>
        /// <returns>The return List of identifier of user</returns>
        /// <since>30.11.11</since>
        public ReturnCodeGeneric<List<IDAUsersIDName>> GetUsersIDName(DAUsersType _type, DAUsersStatus _status)
        {
            #region Variables

            IInfraRemoteDb localDB = null;
            SqlDataReader dataReader = null;
            // ReturnValue stays null when the select fails, as opposed to an empty list when it
            // succeeds with no users.
            ReturnCodeGeneric<List<IDAUsersIDName>> resultDA = new ReturnCodeGeneric<List<IDAUsersIDName>>(ReturnCode.NOT_OK, null);

            #endregion

            try
            {
                localDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getUsersIDName", m_LogType);
                if (localDB.Status != InfraRemoteDB.InfraEnumStatus.CONNECTED) // not connected to the DB
                {
                    resultDA.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    return resultDA;
                }

                string query = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 ";
                // The select's own code becomes the result code, so a failing select passes its
                // code through unchanged.
                resultDA.ReturnCode = localDB.Select(ref dataReader, query, (byte)_type, (byte)_status);
                if (resultDA == ReturnCode.OK)
                {
                    IDAUsersIDName UsersID;
                    List<IDAUsersIDName> users = new List<IDAUsersIDName>();
                    // Every matching user gets a new object from DAFactory; ID and Name are read
                    // by position, so the SELECT column order must stay ID, Name.
                    while (dataReader.Read())
                    {
                        UsersID = DAFactory.Instance.CreateIDAUsersIDName("getUsersIDName");
                        UsersID.ID = dataReader.GetInt32(0);
                        UsersID.Name = dataReader.GetString(1);

                        users.Add(UsersID);
                    }
                    resultDA.ReturnValue = users;
                }
                // The reader is disposed here on the normal path and set to null, so the finally
                // block's check skips a second dispose.
                if (dataReader != null)
                {
                    dataReader.Dispose();
                    dataReader = null;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                resultDA.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    // Covers the path where an exception skipped the dispose above.
                    if (dataReader != null)
                    {
                        dataReader.Dispose();
                        dataReader = null;
                    }

                    if (localDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(localDB);
                        localDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return resultDA;
        }

        /// <summary>
        /// Get the user names for the specific IpdBasedPlayListItem item identifier
        /// </summary>
        /// <param name="_ID">IpdBasedPlayListItem item identifier</param>
        /// <returns>The user names list</returns>
        /// <since>30.11.11</since>
        public ReturnCodeGeneric<List<string>> GetUserNameForPlaylistAccess(int _ID)
        {
            #region Variables

            IInfraRemoteDb localDB = null;
            SqlDataReader dataReader = null;
            // ReturnValue stays null unless the select succeeds, in which case it is a list,
            // possibly empty.
            ReturnCodeGeneric<List<string>> resultDA = new ReturnCodeGeneric<List<string>>(ReturnCode.NOT_OK, null);

            #endregion

            try
            {
                localDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getUserName", m_LogType);
                if (localDB.Status != InfraRemoteDB.InfraEnumStatus.CONNECTED) // not connected to the DB
                {
                    resultDA.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    return resultDA;
                }
                // EXISTS returns each user once even if several access rows link them to the item,
                // and only access rows with IsProprio equal to 0 are considered.
                string query = "SELECT Name FROM Users WHERE EXISTS " +
                                "(SELECT UserID FROM IpdBasedPlaylistAccess WHERE IpdBasedPlaylistAccess.IpdBasedPlayListItemID=@1 " +
                                "AND IpdBasedPlaylistAccess.IsProprio=0 AND Users.ID=IpdBasedPlaylistAccess.UserID)";
                // _ID is the playlist item id bound to @1; the select's code becomes the result
                // code.
                resultDA.ReturnCode = localDB.Select(ref dataReader, query, _ID);
                if (resultDA == ReturnCode.OK)
                {
                    // Name is read with GetString, which throws on a NULL name; the catch then
                    // logs it and reports NOT_OK with no list.
                    List<string> names = new List<string>();
                    while (dataReader.Read())
                    {
                        names.Add(dataReader.GetString(0));
                    }
                    resultDA.ReturnValue = names;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                resultDA.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Dispose();
                        dataReader = null;
                    }

                    if (localDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(localDB);
                        localDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return resultDA;
        }

        /// <summary>
        /// Get the user names for the specific association item identifier
        /// </summary>
        /// <param name="_ID">asset item identifier</param>
        /// <returns>The user names list</returns>
        /// <since>30.11.11</since>
        public ReturnCodeGeneric<List<string>> GetUserNameForAssetItemAccess(int _ID)
        {
            #region Variables

            IInfraRemoteDb localDB = null;
            SqlDataReader dataReader = null;
            // ReturnValue stays null unless the select succeeds.
            ReturnCodeGeneric<List<string>> resultDA = new ReturnCodeGeneric<List<string>>(ReturnCode.NOT_OK, null);

            #endregion

            try
            {
                localDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getUserNameForAssetItemAccess", m_LogType);
                if (localDB.Status != InfraRemoteDB.InfraEnumStatus.CONNECTED) // not connected to the DB
                {
                    resultDA.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    return resultDA;
                }

                // Same shape as the playlist query: each user appears once, limited to
                // AssetItemAccess rows for the item with IsProprio equal to 0.
                string query = "SELECT Name FROM Users WHERE EXISTS " +
                                "(SELECT 1 FROM AssetItemAccess WHERE AssetItemID=@1 " +
                                "AND IsProprio=0 AND Users.ID=AssetItemAccess.UserID)";
                resultDA.ReturnCode = localDB.Select(ref dataReader, query, _ID);
                // On success the names are returned in the order the database yields them, since
                // the query has no ORDER BY.
                if (resultDA == ReturnCode.OK)
                {
                    List<string> names = new List<string>();
                    while (dataReader.Read())
                    {
                        names.Add(dataReader.GetString(0));
                    }
                    resultDA.ReturnValue = names;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                resultDA.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Dispose();
                        dataReader = null;
                    }

                    if (localDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(localDB);
                        localDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return resultDA;
        }
        #endregion
    }
}
