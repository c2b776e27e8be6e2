/*
 * Runs SQL Server lookups and updates on profile usage and on the per-user session profile
 * pointers kept in UserSessionProfiles, and copies a profile together with its rows in ProfileUFs
 * and UFComboFieldValue. Every method follows one pattern: it asks InfraFactoryDataAccess for a
 * fresh IInfraRemoteDb handle, goes on only if its Status is CONNECTED, runs one or more
 * statements with positional @1/@2 arguments, and maps the outcome to an InfraLibrary.ReturnCode.
 * Exceptions are logged under m_LogType and turned into a failure code rather than thrown to the
 * caller. Each finally block closes any reader and then hands the handle back to the factory's
 * Destroy. The methods share no state except m_LogType, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    //***********************************************************
    #region IDAMetaDataStaticInternal
    internal partial class MetaDataStatic : IDAMetaDataStaticInternal
    {
        // Methods
        // Public methods

        //************************************
        public InfraLibrary.ReturnCodeGeneric<bool> CheckIfLogSheetProfileIsUsedByLogsheet(IDALogsheetMetaProfile _LsProfile)
        {
            // Starts as null so the finally block can tell whether a handle was ever created and
            // needs destroying.
            IInfraRemoteDb hRemotedb = null;
            // Pessimistic default of NOT_OK with false. Each branch below overwrites the code, and
            // ReturnValue becomes true only when a matching row is counted.
            InfraLibrary.ReturnCodeGeneric<bool> Result = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                // The string is a label passed to the factory together with m_LogType. Each call
                // gets its own handle, which the finally block destroys before returning.
                hRemotedb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckIfLogSheetProfileIsUsedByLogsheet", m_LogType);
                // Any status other than CONNECTED skips the query entirely and reports
                // NONE_DATABASE_CONNECTED.
                if (hRemotedb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // A logsheet counts as using the profile only when all three columns match at
                    // once: AKProfileID, ProfileID and MetaProfileName. A row that matches just
                    // one of them is not counted.
                    String Query = "SELECT Count(0) FROM Logsheet WHERE AKProfileID = @1 and ProfileID = @2 and MetaProfileName= @3";

                    Object Value = null;
                    // The three arguments fill @1, @2 and @3 in the order given, taken from the
                    // .Value of each property on _LsProfile.
                    if (hRemotedb.Scalar(ref Value, Query, _LsProfile.AKProfileID.Value, _LsProfile.LogsheetProfileID.Value, _LsProfile.Name.Value) == InfraLibrary.ReturnCode.OK)
                    {
                        // COUNT comes back from SQL Server as an int, so the cast holds once null
                        // and DBNull have been ruled out. Example: a count of 3 gives true, and a
                        // count of 0 leaves false.
                        if (Value != null && Value != DBNull.Value && ((int)Value) > 0)
                        {
                            Result.ReturnValue = true;
                        }

                        // OK here means the query ran. The answer itself is carried in
                        // ReturnValue, so OK with false means the profile is not in use.
                        Result.ReturnCode = InfraLibrary.ReturnCode.OK;
                    }
                    else
                    {
                        Result.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    // Returned when the handle could be created but is not connected. ReturnValue
                    // stays false.
                    Result.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception Ex)
            {
                // Any exception, including one from a null _LsProfile or a null property on it, is
                // logged and reported as NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                Result.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
            }
            finally
            {
                // Cleanup sits in its own try so that a failure in Destroy is only logged and
                // cannot hide the Result already built.
                try
                {
                    if (hRemotedb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(hRemotedb);
                        hRemotedb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }

            return Result;
        }
        /// <summary>
        /// Reports whether a Profile row with the given ID is referenced anywhere. The checked
        /// places are Asset, IpdBasedPlaylist, Logsheet (ProfileID or AKProfileID), [Log], Edit and
        /// TimeLine.
        /// </summary>
        public InfraLibrary.ReturnCodeGeneric<bool> CheckProfileUsed(int _ProfileID)
        {
            IInfraRemoteDb hRemotedb = null;
            // NOT_OK with false until the query succeeds. ReturnValue is set to true only for a
            // positive count.
            InfraLibrary.ReturnCodeGeneric<bool> Result = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                // The label passed here differs in case from the method name. It is only a string
                // handed to the factory.
                hRemotedb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("checkProfileUsed", m_LogType);
                if (hRemotedb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    //Look at Profile usage
                    String Query = "SELECT COUNT(0) FROM Profile WHERE Profile.ID=@1 AND " + 
                                   "(EXISTS (SELECT TOP 1 0 FROM Asset WHERE ProfileID=Profile.ID) OR " + 
                                   " EXISTS (SELECT TOP 1 0 FROM IpdBasedPlaylist WHERE ProfileID=Profile.ID) OR " + 
                                   " EXISTS (SELECT TOP 1 0 FROM Logsheet WHERE ProfileID=Profile.ID) OR " + 
                                   " EXISTS (SELECT TOP 1 0 FROM [Log] WHERE ProfileID=Profile.ID) OR " +
                                   " EXISTS (SELECT TOP 1 0 FROM Logsheet WHERE AKProfileID=Profile.ID) OR " + 
                                   " EXISTS (SELECT TOP 1 0 FROM Edit WHERE ProfileID=Profile.ID) OR " +
                                   " EXISTS (SELECT TOP 1 0 FROM TimeLine WHERE ProfileID=Profile.ID))";

                    // The outer COUNT is either 0 or 1, because it filters Profile by its own ID
                    // and then requires at least one EXISTS branch to hold. An ID with no Profile
                    // row therefore also yields 0, that is false.
                    Object Value = null;
                    // Only @1 is supplied. Every EXISTS subquery is tied to Profile.ID, which the
                    // outer WHERE pins to @1.
                    if (hRemotedb.Scalar(ref Value, Query, _ProfileID) == InfraLibrary.ReturnCode.OK )
                    {
                        // Unlike the other methods here, there is no null or DBNull guard before
                        // the cast. A COUNT query always returns one row with an int, so the cast
                        // relies on that.
                        if( ((int)Value) > 0 )
                        {
                            Result.ReturnValue = true;
                        }

                        // OK with false means the profile exists and nothing refers to it, or that
                        // no such profile exists at all.
                        Result.ReturnCode = InfraLibrary.ReturnCode.OK;
                    }
                    else
                    {
                        Result.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    Result.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                Result.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (hRemotedb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(hRemotedb);
                        hRemotedb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }

            return Result;
        }
        //************************************
        public InfraLibrary.ReturnCodeGeneric<bool> CheckIfProfileUsedByLogsheetProfile(Int32 _ProfileID)
        {
            // Stays null when _ProfileID is negative, and then the finally block has nothing to
            // destroy.
            IInfraRemoteDb hRemotedb = null;
            // A negative _ProfileID never reaches the database, so the caller gets this NOT_OK
            // with false unchanged.
            InfraLibrary.ReturnCodeGeneric<bool> Result = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                // Zero is let through: only negative IDs are refused.
                if (_ProfileID >= 0)
                {
                    hRemotedb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckIfProfileUsedByLogsheetProfile", m_LogType);
                    if (hRemotedb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        // The single @1 argument is used twice, so one row counts if the ID
                        // appears either as LogsheetProfileID or as AKProfileID.
                        String Query = "SELECT COUNT(0) FROM LogSheetMetaProfile WHERE LogsheetProfileID = @1 OR AKProfileID = @1";

                        Object Value = null;
                        if (hRemotedb.Scalar(ref Value, Query, _ProfileID) == InfraLibrary.ReturnCode.OK)
                        {
                            // Guards against DBNull but not against null before the int cast.
                            if (Value != DBNull.Value && ((int)Value) > 0)
                            {
                                Result.ReturnValue = true;
                            }

                            Result.ReturnCode = InfraLibrary.ReturnCode.OK;
                        }
                        else
                        {
                            Result.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
                        }
                    }
                    else
                    {
                        Result.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                Result.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (hRemotedb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(hRemotedb);
                        hRemotedb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }

            return Result;
        }
        //************************************
        public InfraLibrary.ReturnCodeGeneric<Int32> GetUserSessionMetaProfileID(CIPRemoteConstants.ProfileType _Type, Int32 _UserID)
        {
            // Both the handle and the reader start null so the finally block releases only what
            // was actually opened.
            IInfraRemoteDb hRemotedb = null;
            SqlDataReader sqlReader = null;

            // -1 is the "no profile" value. It comes back with NOT_OK for a bad user or an unknown
            // type, and with OK when the user has no row or the column is NULL.
            InfraLibrary.ReturnCodeGeneric<int> Result = new ReturnCodeGeneric<Int32>(ReturnCode.NOT_OK, -1);
            try
            {
                // User IDs of zero or below return NOT_OK with -1 without touching the database.
                if (_UserID > 0)
                {
                    hRemotedb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUserSessionMetaProfileID", m_LogType);
                    if (hRemotedb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        String Query;

                        // @@ is a text placeholder for a column name, replaced by the switch
                        // below, while @1 stays a real query parameter. Column names cannot be
                        // passed as SQL parameters, which is why the text is substituted.
                        Query = "SELECT @@ FROM UserSessionProfiles WHERE UserID = @1; ";
                        // Maps each supported ProfileType to its UserSessionProfiles column.
                        // Example: ASSET for user 7 runs "SELECT AssetProfile FROM
                        // UserSessionProfiles WHERE UserID = @1; " with @1 = 7.
                        switch (_Type)
                        {
                            case CIPRemoteConstants.ProfileType.ASSET:
                                Query = Query.Replace("@@", "AssetProfile");
                                break;
                            case CIPRemoteConstants.ProfileType.LOG_SHEETME:
                                Query = Query.Replace("@@", "LogsheetMetaProfile");
                                break;
                            case CIPRemoteConstants.ProfileType.PLAYLIST:
                                Query = Query.Replace("@@", "PlaylistProfile");
                                break;
                            case CIPRemoteConstants.ProfileType.TIMELINE:
                                Query = Query.Replace("@@", "TimeLineProfile");
                                break;
                            case CIPRemoteConstants.ProfileType.EDIT:
                                Query = Query.Replace("@@", "EditProfile");
                                break;
                            case CIPRemoteConstants.ProfileType.DC_PRODUCTION:
                                Query = Query.Replace("@@", "DC_ProductionProfile");
                                break;
                            default:
                                // Any ProfileType not listed empties the query, and the length
                                // check below then reports NOT_OK.
                                Query = string.Empty;
                                break;
                        }

                        // An empty query means the type had no column mapping, so nothing is sent
                        // to the database.
                        if (Query.Length > 0)
                        {
                            if (hRemotedb.Select(ref sqlReader, Query, _UserID) == InfraLibrary.ReturnCode.OK)
                            {
                                // Only the first row is read. With no row for the user,
                                // ReturnValue keeps -1 and the code still becomes OK.
                                if (sqlReader.Read())
                                { // profile definition found
                                    // A NULL column means no profile is stored for this type, so
                                    // ReturnValue stays -1.
                                    if (!sqlReader.IsDBNull(0))
                                    {
                                        Result.ReturnValue = sqlReader.GetInt32(0);
                                    }
                                }
                                // OK is set whether or not a row or a value was found. Callers
                                // must check ReturnValue against -1 to tell the cases apart.
                                Result.ReturnCode = InfraLibrary.ReturnCode.OK;
                            }
                            else
                            {
                                Result.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
                            }
                        }
                        else
                        {
                            Result.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
                        }
                    }
                    else
                    {
                        Result.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                Result.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    // The reader is closed before the handle is destroyed, because a SqlDataReader
                    // reads over the connection it came from.
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }

                    if (hRemotedb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(hRemotedb);
                        hRemotedb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }

            return Result;
        }
        //************************************
        public InfraLibrary.ReturnCode SetUserSessionMeteaProfileID(CIPRemoteConstants.ProfileType _Type, Int32 _UserID, Int32 _profileID)
        {
            IInfraRemoteDb hRemotedb = null;
            // Stays NOT_OK unless an Update succeeds or a specific failure code is assigned below.
            InfraLibrary.ReturnCode Result = InfraLibrary.ReturnCode.NOT_OK;

            try
            {
                // A user ID of zero or below gives BAD_PARAMETER_2 and opens no connection.
                if (_UserID > 0) 
                {
                    String Query = String.Empty;

                    hRemotedb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetUserSessionMetaProfileID", m_LogType);
                    if (hRemotedb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        // A positive _profileID stores that ID, while zero or a negative value
                        // clears the column to NULL. Example: _profileID = 0 for ASSET runs
                        // "UPDATE UserSessionProfiles SET AssetProfile = NULL WHERE UserID = @1;
                        // ".
                        if (_profileID > 0)
                        {
                            // @1 is the user and @2 is the profile. The later Update passes them
                            // in that order.
                            Query = "UPDATE UserSessionProfiles SET @@ = @2 WHERE UserID = @1; ";
                        }
                        else
                        {
                            Query = "UPDATE UserSessionProfiles SET @@ = NULL WHERE UserID = @1; ";
                        }
 
                        // Uses the same ProfileType-to-column mapping as
                        // GetUserSessionMetaProfileID, so a value written here is the one read
                        // back there.
                        switch (_Type)
                        {
                            case CIPRemoteConstants.ProfileType.ASSET:
                                Query = Query.Replace("@@", "AssetProfile");
                                break;
                            case CIPRemoteConstants.ProfileType.LOG_SHEETME:
                                Query = Query.Replace("@@", "LogsheetMetaProfile");
                                break;
                            case CIPRemoteConstants.ProfileType.PLAYLIST:
                                Query = Query.Replace("@@", "PlaylistProfile");
                                break;
                            case CIPRemoteConstants.ProfileType.TIMELINE:
                                Query = Query.Replace("@@", "TimeLineProfile");
                                break;
                            case CIPRemoteConstants.ProfileType.EDIT:
                                Query = Query.Replace("@@", "EditProfile");
                                break;
                            case CIPRemoteConstants.ProfileType.DC_PRODUCTION:
                                Query = Query.Replace("@@", "DC_ProductionProfile");
                                break;
                            default:
                                // An unknown type both empties the query and sets BAD_PARAMETER_2.
                                // Because the query is empty, neither Update runs and that code is
                                // returned.
                                Query = string.Empty; Result = InfraLibrary.ReturnCode.BAD_PARAMETER_2;
                                break;
                        }

                        // The argument count must match the template chosen above: two values for
                        // the SET @2 form, only the user for the SET NULL form.
                        if (_profileID > 0)
                        {
                            if (Query.Length > 0)
                            {
                                // Update's result is cast to ReturnCode. Any value other than OK
                                // leaves Result at NOT_OK.
                                if ((InfraLibrary.ReturnCode)hRemotedb.Update(Query, _UserID, _profileID) == InfraLibrary.ReturnCode.OK)
                                {
                                    Result = InfraLibrary.ReturnCode.OK;
                                }
                            }
                        }
                        else
                        {
                            if (Query.Length > 0)
                            {
                                // The NULL form binds only @1. An UPDATE that matches no user row
                                // still goes through Update, and the outcome then depends on what
                                // Update returns.
                                if ((InfraLibrary.ReturnCode)hRemotedb.Update(Query, _UserID) == InfraLibrary.ReturnCode.OK)
                                {
                                    Result = InfraLibrary.ReturnCode.OK;
                                }
                            }
                        }
                    }
                    else
                    {
                        Result = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                else
                {
                    // The same code is used for a bad user ID and for an unknown type, so callers
                    // cannot tell the two apart from the result.
                    Result = InfraLibrary.ReturnCode.BAD_PARAMETER_2;
                }
            }
            catch (Exception Ex)
            {
                // The code is not changed here. After an exception the caller gets whatever Result
                // held at that point, usually NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (hRemotedb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(hRemotedb);
                        hRemotedb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }

            return Result;
        }
        //************************************
        public  InfraLibrary.ReturnCodeGeneric<IDALogsheetMetaProfile> LoadCurrentMetaProfile(Int32 _UserID)
        {
            // Both start null so the finally block closes and destroys only what was opened.
            IInfraRemoteDb hRemotedb = null;
            System.Data.SqlClient.SqlDataReader sqlReader = null;
            // A null ReturnValue together with OK means the user has no current logsheet meta
            // profile.
            InfraLibrary.ReturnCodeGeneric<IDALogsheetMetaProfile> oGenericResult = new ReturnCodeGeneric<IDALogsheetMetaProfile>(ReturnCode.NOT_OK, null);

            try
            {
                // User IDs of zero or below return NOT_OK with null and skip the database.
                if (_UserID > 0)
                {
                    hRemotedb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadCurrentMetaProfile", m_LogType);

                    if (hRemotedb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        // Joins the user's session row to LogsheetMetaProfile through the
                        // LogsheetMetaProfile column. A NULL or dangling pointer yields no rows
                        // rather than an error.
                        string szMetaProfilesSQLText = "SELECT LogsheetMetaProfile.Name, LogsheetMetaProfile.Description,  LogsheetMetaProfile.[Default], LogsheetMetaProfile.CreationDate,  LogsheetMetaProfile.Guid FROM LogsheetMetaProfile, UserSessionProfiles WHERE UserSessionProfiles.UserID = @1 AND LogsheetMetaProfile.ID = UserSessionProfiles.LogsheetMetaProfile;";
                        List<IDALogsheetMetaProfile> MetaProfileObjectList = new List<IDALogsheetMetaProfile>();

                        if (hRemotedb.Select(ref sqlReader, szMetaProfilesSQLText, _UserID) == InfraLibrary.ReturnCode.OK)
                        {
                            // If several rows came back, each would build a new object and the
                            // last one read would be returned.
                            while (sqlReader.Read())
                            {
                                IDALogsheetMetaProfile metaProfile = DAFactory.Instance.CreateIDALogsheetMetaProfile("LoadCurrentMetaProfile");

                                // Columns are read by position in the SELECT order: 0 Name, 1
                                // Description, 2 Default, 3 CreationDate, 4 Guid. A NULL in any of
                                // them throws, and the catch turns that into NOT_OK.
                                metaProfile.Name.Value = sqlReader.GetString(0);
                                metaProfile.Description.Value = sqlReader.GetString(1);
                                // Default is read as a byte, so 0 becomes false and any other
                                // value becomes true.
                                metaProfile.Default.Value = Convert.ToBoolean(sqlReader.GetByte(2));
                                metaProfile.CreationDate.Value = sqlReader.GetDateTime(3);
                                metaProfile.Guid.Value = sqlReader.GetGuid(4);
                                oGenericResult.ReturnValue = metaProfile;
                            }

                            // OK whether or not a row was found, so ReturnValue may be null here.
                            oGenericResult.ReturnCode = InfraLibrary.ReturnCode.OK;
                        }
                        else
                        {
                            oGenericResult.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
                        }
                    }
                    else
                    {
                        oGenericResult.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                oGenericResult.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
            }
            finally
            {
                // Finally segement is religously executed. Even without exception being thrown!!
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }

                    if (hRemotedb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(hRemotedb);
                        hRemotedb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }

            return oGenericResult;
        }
        //************************************
        public InfraLibrary.ReturnCodeGeneric<IDAProfile> DuplicateProfile(IDAProfile _Profile, string _NewName)
        {
            // Built only after the copied profile is saved, because it needs the new ID.
            string szQuery = string.Empty;
            IInfraRemoteDb hRemotedb = null;
            // Stays NOT_OK with null unless both the save and the row copies succeed.
            InfraLibrary.ReturnCodeGeneric<IDAProfile> oGenericReturn = new ReturnCodeGeneric<IDAProfile>(InfraLibrary.ReturnCode.NOT_OK, null);
            IDAProfile newProfile = null;

            try
            {
                hRemotedb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DuplicateProfile", m_LogType);
                if (hRemotedb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Only a profile with a non-null, positive ID is copied. A null profile or a
                    // new, unsaved one gives NOT_OK.
                    if (_Profile != null && _Profile.ID.IsNull == false && _Profile.ID.Value > 0)
                    {
                        newProfile = DAFactory.Instance.CreateIDAProfile("DuplicateProfile");

                        // The clone replaces the object created on the line above, so every field
                        // of the copy comes from _Profile.
                        newProfile = (IDAProfile)_Profile.Clone();
                        // The ID is cleared so the copy does not carry the source's ID into
                        // SaveIntoDB.
                        newProfile.ID.Value = -1;
                        newProfile.ID.IsNull = true;
                        newProfile.Name.Value = _NewName;
                        // The new Guid keeps the copy's Guid distinct from the source's, while
                        // Name comes from _NewName and the rest is copied.
                        newProfile.Guid.Value = Guid.NewGuid();//Force a new guid


                        // The rows in ProfileUFs and UFComboFieldValue are copied only after this
                        // save reports OK.
                        if (newProfile.SaveIntoDB(false) == InfraLibrary.ReturnCode.OK)
                        {
                            // Two INSERT…SELECT statements in one batch. ProfileUFs rows keep
                            // UFProfileDefinitionID, DisplayOrder and UseSpecificFieldValues, and
                            // UFComboFieldValue rows keep UFID, Value and [Order], each now
                            // pointing at the new profile ID.
                            szQuery = "INSERT INTO ProfileUFs " +
                                "SELECT @1, UFProfileDefinitionID, DisplayOrder, UseSpecificFieldValues FROM ProfileUFs WHERE ProfileID = @2; " +
                                "INSERT INTO UFComboFieldValue " +
                                "SELECT UFID, @1, Value, [Order] FROM UFComboFieldValue WHERE ProfileID = @2; ";

                            // The row copies take their rows from the source profile (@2) and
                            // stamp them with the new ID (@1), so they can only run after
                            // SaveIntoDB has assigned newProfile.ID. If this Insert fails, the
                            // method reports NOT_OK and returns no profile.
                            if ((InfraLibrary.ReturnCode)hRemotedb.Insert(szQuery, newProfile.ID.Value, _Profile.ID.Value) == InfraLibrary.ReturnCode.OK)
                            {
                                oGenericReturn.ReturnValue = newProfile;

                                oGenericReturn.ReturnCode = InfraLibrary.ReturnCode.OK;
                            }
                            else
                            {
                                oGenericReturn.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
                            }
                        }
                        else
                        {
                            oGenericReturn.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
                        }
                    }
                    else
                    {
                        oGenericReturn.ReturnCode = InfraLibrary.ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    oGenericReturn.ReturnCode = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception Ex)
            {
                // The return code is not set here, so an exception leaves NOT_OK with a null
                // profile.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    if (hRemotedb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(hRemotedb);
                        hRemotedb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }

            return oGenericReturn;
        }
        //*************************************************
        public InfraLibrary.ReturnCode UpdateUserSessionProfiles(IDAProfile _profile)
        {
            // The handle is created inside the try, and the early returns below still pass through
            // finally, so it is always destroyed.
            IInfraRemoteDb hRemotedb = null;
            // Becomes OK only after the EditProfile and DC_ProductionProfile steps. Earlier steps
            // return NOT_OK as soon as one fails.
            InfraLibrary.ReturnCode Result = InfraLibrary.ReturnCode.NOT_OK;

            try
            {
                hRemotedb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateUserSessionProfiles", m_LogType);
                if (hRemotedb.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Clears the column in every user's session row that points at this profile,
                    // not just one user's. The statement runs the same way for each column in
                    // turn.
                    String Query = "UPDATE UserSessionProfiles SET AssetProfile = NULL WHERE AssetProfile = @1; ";
                    // A failure stops the sequence here. Columns already cleared stay cleared, and
                    // later ones are left untouched.
                    if ((InfraLibrary.ReturnCode)hRemotedb.Update(Query, _profile.ID.Value) != InfraLibrary.ReturnCode.OK)
                    {
                        Result = InfraLibrary.ReturnCode.NOT_OK;
                        return Result;
                    }

                    Query = "UPDATE UserSessionProfiles SET PlaylistProfile = NULL WHERE PlaylistProfile = @1; ";
                    if ((InfraLibrary.ReturnCode)hRemotedb.Update(Query, _profile.ID.Value) != InfraLibrary.ReturnCode.OK)
                    {
                        Result = InfraLibrary.ReturnCode.NOT_OK;
                        return Result;
                    }

                    Query = "UPDATE UserSessionProfiles SET TimeLineProfile = NULL WHERE TimeLineProfile = @1; ";
                    if ((InfraLibrary.ReturnCode)hRemotedb.Update(Query, _profile.ID.Value) != InfraLibrary.ReturnCode.OK)
                    {
                        Result = InfraLibrary.ReturnCode.NOT_OK;
                        return Result;
                    }

                    Query = "UPDATE UserSessionProfiles SET EditProfile = NULL WHERE EditProfile = @1; ";
                    if ((InfraLibrary.ReturnCode)hRemotedb.Update(Query, _profile.ID.Value) != InfraLibrary.ReturnCode.OK)
                    {
                        Result = InfraLibrary.ReturnCode.NOT_OK;
                        return Result;
                    }

                    else Result = InfraLibrary.ReturnCode.OK;

                    // The last step, for DC_ProductionProfile. Its result decides the final code
                    // when all earlier updates succeeded.
                    Query = "UPDATE UserSessionProfiles SET DC_ProductionProfile = NULL WHERE DC_ProductionProfile = @1; ";
                    if ((InfraLibrary.ReturnCode)hRemotedb.Update(Query, _profile.ID.Value) != InfraLibrary.ReturnCode.OK)
                    {
                        Result = InfraLibrary.ReturnCode.NOT_OK;
                        return Result;
                    }
                    else Result = InfraLibrary.ReturnCode.OK;
                }
                else
                {
                    Result = InfraLibrary.ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception Ex)
            {
                // The code is not changed here. A null _profile, for example, throws on the first
                // _profile.ID access and returns NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    // Reached on normal completion, on the early returns and after an exception.
                    // In every case the handle goes back to the factory.
                    if (hRemotedb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(hRemotedb);
                        hRemotedb = null;
                    }
                }
                catch (Exception Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }

            return Result;
        }
    }
    #endregion
    //***********************************************************
}
