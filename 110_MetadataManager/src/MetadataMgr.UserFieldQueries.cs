/*
 * Reads user-field definitions and their links to profiles and sessions, checks whether profile or
 * session names and profile links already exist, deletes a profile with its links, and resets
 * current profiles to their defaults. Most public methods open their own CIpRemoteDb connection,
 * check its Status for CONNECTED, run one parameterized query, copy reader columns by ordinal into
 * data objects, then close the reader and Destroy the connection in a finally block. The overloads
 * that take a CIpRemoteDb reuse the caller's connection and leave it open, so callers can group
 * several reads on one connection. Failures go to CLog under m_LogType. Most list getters return
 * null only when an exception escapes, and an empty list when the database is not connected or the
 * select fails, so callers must handle both cases. deleteWholeProfile runs its deletes inside one
 * RepeatableRead transaction and passes that connection to deleteProfileUFsForAProfile.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using CIpRemoteDb;
using CLog = Log.CLog;
using IpdDataObject;
using TorvoLinReturnCode;
using UserManager;


namespace MetadataManager
{
    public partial class MetadataMgr
    {
        /// <summary>
        /// Function to get all the User Field that are not used on a Profile
        /// </summary>
        /// <param name="_profile">Profile who we are not interested by the UF</param>
        /// <returns></returns>
        public List<UFProfileDefinition> getAllUserFieldsNotUsedForProfile(Profile _profile)
        {
            // Both locals start as null so the finally block can tell which resources were
            // actually created before an exception was thrown.
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            SqlDataReader sqlReader = null;

            // The list is created before anything else, so a failed connection or a failed select
            // still returns an empty list; only an exception in the try block turns the result
            // into null.
            List<UFProfileDefinition> ufpd_list = new List<UFProfileDefinition>();

            try
            {
                // Each call opens and later destroys its own connection; the first argument is
                // only a label that CIpRemoteDb receives together with m_LogType.
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - getAllUserFields", m_LogType);

                // When the connection is not CONNECTED, nothing is queried, the error is logged
                // and the caller gets the empty list.
                if (ipRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    // Selects profile definitions that have no GenericDefinitionID and whose ID is
                    // absent from the ProfileUFs rows of this profile, sorted by FieldName. For
                    // example, with definitions 1, 2 and 3 all having a null GenericDefinitionID
                    // and profile 7 linked only to 2, the result holds 1 and 3 in name order.
                    string cmd = "SELECT DISTINCT UFProfileDefinition.ID, UFProfileDefinition.FieldName " +
                                "FROM UFProfileDefinition WHERE GenericDefinitionID is NULL AND (UFProfileDefinition.ID NOT IN " +
                                "(SELECT     UFProfileDefinitionID FROM ProfileUFs AS ProfileUFs_1 WHERE (ProfileID = @1))) " +
                                "ORDER BY UFProfileDefinition.FieldName";

                    // _profile.ID.Value is read here, so a null profile throws inside the try and
                    // the method returns null. The single array element supplies the @1 value, and
                    // the result code is compared against General.Default.OK cast to TorvoLinCode.
                    if (ipRemoteDb.Select(ref sqlReader, cmd, new object[] { _profile.ID.Value }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlReader.Read())
                        {
                            // Only ID and FieldName are filled in. Every other property of each
                            // returned definition stays at whatever the UFProfileDefinition
                            // constructor sets.
                            UFProfileDefinition ufpd = new UFProfileDefinition();
                            // Ordinals 0 and 1 follow the SELECT column order. A NULL FieldName
                            // makes GetString throw, and the catch below then turns the whole
                            // result into null.
                            ufpd.ID.Value = sqlReader.GetInt32(0);
                            ufpd.FieldName.Value = sqlReader.GetString(1);

                            ufpd_list.Add(ufpd);
                        }
                    }
                    else
                    {
                        // A failed select is only logged. The method still falls through and
                        // returns the empty list.
                        CLog.Log.AddError(m_LogType, "MetaData - getAllUserFields - Error : Select not OK");
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "MetaData - getAllUserFields - Error : DB not Connected");
                }
            }
            catch (Exception e)
            {
                // The finally block still runs before this null is handed back, so the reader and
                // the connection are released in the exception case as well.
                CLog.Log.AddException(m_LogType, e);
                return null;
            }
            finally
            {
                // Cleanup has its own try so an error while closing is only logged and never
                // replaces the list or the null the method is returning.
                try
                {
                    if (sqlReader != null)
                    {
                        // The reader is closed before the connection it reads from is destroyed,
                        // and each is set to null once it has been released.
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            // Empty when there was no connection, the select failed or no definition qualified.
            return ufpd_list;
        }

        /// <summary>
        /// Function to get all the User Field that are not used on a Session
        /// </summary>
        /// <param name="_session">Session who we are not interested the UF</param>
        /// <returns></returns>
        public List<UFSessionDefinition> getAllUserFieldsNotUsedForSession(Session _session)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            SqlDataReader sqlReader = null;

            // Created up front for the same reason as in the profile variant: only an exception
            // yields null, while other failures yield an empty list.
            List<UFSessionDefinition> ufsd_list = new List<UFSessionDefinition>();

            try
            {
                // The label differs per method, which lets log lines from CIpRemoteDb be told
                // apart.
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - getAllUserFieldsNotUsedForSession", m_LogType);

                if (ipRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    // Every definition not linked to this session is offered, including
                    // definitions with no session links at all.
                    string cmd = "SELECT DISTINCT UFSessionDefinition.ID, UFSessionDefinition.FieldName " +
                                "FROM UFSessionDefinition WHERE (UFSessionDefinition.ID NOT IN " +
                                "(SELECT     UFSessionDefinitionID FROM SessionUFs AS SessionUFs_1 WHERE (SessionID = @1))) " +
                                "ORDER BY UFSessionDefinition.FieldName";

                    // _session.ID.Value is dereferenced here, so a null session is caught below
                    // and returns null.
                    if (ipRemoteDb.Select(ref sqlReader, cmd, new object[] { _session.ID.Value }) ==
                        (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlReader.Read())
                        {
                            // The local is named ufpd but holds a UFSessionDefinition. Only ID and
                            // FieldName are populated.
                            UFSessionDefinition ufpd = new UFSessionDefinition();
                            ufpd.ID.Value = sqlReader.GetInt32(0);
                            ufpd.FieldName.Value = sqlReader.GetString(1);

                            ufsd_list.Add(ufpd);
                        }
                    }
                    else
                    {
                        // Logged only; the empty list is still returned to the caller.
                        CLog.Log.AddError(m_LogType, "MetaData - getAllUserFieldsNotUsedForSession - Error : Select not OK");
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "MetaData - getAllUserFieldsNotUsedForSession - Error : DB not Connected");
                }
            }
            catch (Exception e)
            {
                // Returns null after logging, and the finally block still releases the reader and
                // the connection.
                CLog.Log.AddException(m_LogType, e);
                return null;
            }
            finally
            {
                try
                {
                    // Same cleanup order as the other getters: the reader first, then the
                    // connection.
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            // Definitions are ordered by FieldName, and the list can be empty.
            return ufsd_list;
        }
        
        /// <summary>
        /// Function to get all the User Fields that are defined for a Profile
        /// </summary>
        /// <param name="_ID">ID of the profile we want to have the list of User Field</param>
        /// <returns></returns>
        public List<ProfileUFs> getUserFieldsForProfile(int _ID)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            SqlDataReader sqlReader = null;

            // Empty rather than null when the profile has no links, the connection is down or the
            // select fails.
            List<ProfileUFs> ufpd_list = new List<ProfileUFs>();

            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - getAllUserFields", m_LogType);

                // The query runs only on a connected database; otherwise the error is logged and
                // the empty list is returned.
                if (ipRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {

                    // Joins the definitions, the ProfileUFs links and Profile, giving one row per
                    // link of profile @1 in DisplayOrder. Ordinals 0 to 5, 10 and 12 come from the
                    // definition, and 6 to 9 and 11 from the link. An unknown profile ID yields no
                    // rows.
                    string sql = "Select UFProfileDefinition.ID, UFProfileDefinition.FieldName, UFProfileDefinition.ColumnName " +
                        ",UFProfileDefinition.FieldType,UFProfileDefinition.FieldValues, UFProfileDefinition.DefaultValue, " +
                        "ProfileUFs.ProfileID, ProfileUFs.FieldValues,ProfileUFs.DefaultValue,ProfileUFs.DisplayOrder, UFProfileDefinition.Description, " +
                        "ProfileUFs.UseSpecificFieldValues,UFProfileDefinition.TableName " +
                        "from UFProfileDefinition, ProfileUFs, Profile where Profile.ID = @1 AND ProfileUFs.ProfileID = Profile.ID " +
                        "AND ProfileUFs.UFProfileDefinitionID = UFProfileDefinition.ID " +
                        "ORDER BY ProfileUFs.DisplayOrder";

                    // _ID is bound to @1, the only placeholder in the query.
                    if (ipRemoteDb.Select(ref sqlReader, sql, new object[] { _ID }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlReader.Read())
                        {
                            // A fresh definition and a fresh link are built for every row, so no
                            // definition object is shared between two entries of the list.
                            UFProfileDefinition ufpd = new UFProfileDefinition();
                            ProfileUFs ufpd_link = new ProfileUFs();

                            // Columns 0, 1, 2, 3, 6 and 12 are read without an IsDBNull check, so
                            // a NULL in any of them throws and the method returns null.
                            ufpd.ID.Value = sqlReader.GetInt32(0);
                            ufpd.FieldName.Value = sqlReader.GetString(1);
                            ufpd.ColumnName.Value = sqlReader.GetString(2);
                            // FieldType is read with GetByte and stored through ValueByte, so the
                            // column must hold a value that fits a byte.
                            ufpd.FieldType.ValueByte = sqlReader.GetByte(3);
                            // Nullable text columns map a database NULL to SetToNull rather than
                            // to an empty string, so callers can tell the two apart.
                            if (!sqlReader.IsDBNull(4))
                                ufpd.FieldValues.Value = sqlReader.GetString(4);
                            else
                                ufpd.FieldValues.SetToNull();
                            if (!sqlReader.IsDBNull(5))
                                ufpd.DefaultValue.Value = sqlReader.GetString(5);
                            else
                                ufpd.DefaultValue.SetToNull();
                            // The profile ID comes from the row, and by the join condition it
                            // always equals _ID.
                            ufpd_link.ProfileID.Value = sqlReader.GetInt32(6);
                            // Copied from the definition instead of being read again; the join
                            // condition guarantees the two IDs are equal.
                            ufpd_link.UFProfileDefinitionID.Value = ufpd.ID.Value;
                            if (!sqlReader.IsDBNull(7))
                                ufpd_link.FieldValues.Value = sqlReader.GetString(7);
                            else
                                ufpd_link.FieldValues.SetToNull();
                            if (!sqlReader.IsDBNull(8))
                                ufpd_link.DefaultValue.Value = sqlReader.GetString(8);
                            else
                                ufpd_link.DefaultValue.SetToNull();
                            // A NULL DisplayOrder stays null here, unlike getUserFieldsForSession,
                            // which stores 0 instead.
                            if (!sqlReader.IsDBNull(9))
                                ufpd_link.DisplayOrder.Value = sqlReader.GetByte(9);
                            else
                                ufpd_link.DisplayOrder.SetToNull();
                            // Description has no else branch: a NULL leaves the property at its
                            // constructor value instead of calling SetToNull.
                            if (!sqlReader.IsDBNull(10))
                                ufpd.Description.Value = sqlReader.GetString(10);
                            // When the column is NULL, UseSpecificFieldValues is treated as true.
                            if (!sqlReader.IsDBNull(11))
                                ufpd_link.UseSpecificFieldValues.Value = sqlReader.GetBoolean(11);
                            else
                                ufpd_link.UseSpecificFieldValues.Value = true;
                            // AssetTableName is filled from UFProfileDefinition.TableName, ordinal
                            // 12, and a NULL there throws.
                            ufpd.AssetTableName.Value = sqlReader.GetString(12);

                            // Callers reach the definition metadata through the link, because the
                            // link is the only object put into the list.
                            ufpd_link.UFProfileDefinition = ufpd; //same instance anyway

                            ufpd_list.Add(ufpd_link);
                        }
                    }
                    else
                    {
                        // Logged only; the list returned is empty.
                        CLog.Log.AddError(m_LogType, "MetaData - getUserFieldsForProfile - Error : Select not OK");
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "MetaData - getUserFieldsForProfile - Error : DB not Connected");
                }
            }
            catch (Exception e)
            {
                // Any reader or cast error drops the rows read so far and returns null.
                CLog.Log.AddException(m_LogType, e);
                return null;
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            // Entries follow ProfileUFs.DisplayOrder as sorted by the database.
            return ufpd_list;
        }
        
        /// <summary>
        /// Function to get all the User Fields that are define for a Session
        /// </summary>
        /// <param name="_ID">ID of the Session we want th list of UF</param>
        /// <returns>Return the list of UF</returns>
        public List<SessionUFs> getUserFieldsForSession(int _ID)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            SqlDataReader sqlReader = null;

            // Starts empty; the same rules as the profile variant decide between an empty list and
            // null.
            List<SessionUFs> ufsd_list = new List<SessionUFs>();

            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - getUserFieldsForSession", m_LogType);

                if (ipRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {

                    // One row per SessionUFs link of session @1, ordered by DisplayOrder. Ordinals
                    // 0 to 11 describe the definition, including six table-name columns, and 12 to
                    // 15 describe the link.
                    string sql = "Select UFSessionDefinition.ID, UFSessionDefinition.FieldName, UFSessionDefinition.ColumnName, UFSessionDefinition.FieldType, "
                        + "UFSessionDefinition.FieldValues, UFSessionDefinition.DefaultValue, UFSessionDefinition.AssetTableName, "
                        + "UFSessionDefinition.BinTableName, UFSessionDefinition.LogTableName, UFSessionDefinition.LogsheetTableName, "
                        + "UFSessionDefinition.PlaylistTableName, UFSessionDefinition.TimelineTableName, "
                        + "SessionUFs.SessionID, SessionUFs.FieldValues,SessionUFs.DefaultValue,SessionUFs.DisplayOrder "
                        + "from UFSessionDefinition, SessionUFs, Session where Session.ID = @1 AND SessionUFs.SessionID = Session.ID "
                        + "AND SessionUFs.UFSessionDefinitionID = UFSessionDefinition.ID "
                        + "ORDER BY SessionUFs.DisplayOrder";

                    // _ID fills @1; a session without links simply yields no rows.
                    if (ipRemoteDb.Select(ref sqlReader, sql, new object[] { _ID }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlReader.Read())
                        {
                            UFSessionDefinition ufsd = new UFSessionDefinition();
                            SessionUFs ufsd_link = new SessionUFs();

                            // Ordinals 0 to 3 and 6 to 12 are read without IsDBNull, so a NULL in
                            // any of them throws and the method returns null.
                            ufsd.ID.Value = sqlReader.GetInt32(0);
                            ufsd.FieldName.Value = sqlReader.GetString(1);
                            ufsd.ColumnName.Value = sqlReader.GetString(2);
                            // FieldType is assigned through Value here, not ValueByte as in the
                            // profile reader.
                            ufsd.FieldType.Value = sqlReader.GetByte(3);
                            if (!sqlReader.IsDBNull(4))
                                ufsd.FieldValues.Value = sqlReader.GetString(4);
                            else
                                ufsd.FieldValues.SetToNull();
                            if (!sqlReader.IsDBNull(5))
                                ufsd.DefaultValue.Value = sqlReader.GetString(5);
                            else
                                ufsd.DefaultValue.SetToNull();
                            // The six table-name columns are copied in SELECT order into
                            // AssetTableName, BinTableName, LogTableName, LogSheetTableName,
                            // PlaylistTableName and TimeLineTableName.
                            ufsd.AssetTableName.Value = sqlReader.GetString(6);
                            ufsd.BinTableName.Value = sqlReader.GetString(7);
                            ufsd.LogTableName.Value = sqlReader.GetString(8);
                            ufsd.LogSheetTableName.Value = sqlReader.GetString(9);
                            ufsd.PlaylistTableName.Value = sqlReader.GetString(10);
                            ufsd.TimeLineTableName.Value = sqlReader.GetString(11);
                            ufsd_link.SessionID.Value = sqlReader.GetInt32(12);
                            // Taken from the definition's ID, which equals the link's
                            // UFSessionDefinitionID by the join condition.
                            ufsd_link.UFSessionDefinitionID.Value = ufsd.ID.Value;
                            if (!sqlReader.IsDBNull(13))
                                ufsd_link.FieldValues.Value = sqlReader.GetString(13);
                            else
                                ufsd_link.FieldValues.SetToNull();
                            if (!sqlReader.IsDBNull(14))
                                ufsd_link.DefaultValue.Value = sqlReader.GetString(14);
                            else
                                ufsd_link.DefaultValue.SetToNull();
                            // A NULL DisplayOrder becomes 0 here, so a link with no order cannot
                            // be told apart from one stored as 0.
                            if (!sqlReader.IsDBNull(15))
                                ufsd_link.DisplayOrder.Value = sqlReader.GetByte(15);
                            else
                                ufsd_link.DisplayOrder.Value = 0;
                            // The list holds links, and each link carries the definition built
                            // from the same row.
                            ufsd_link.UFSessionDefinition = ufsd; //same instance anyway

                            ufsd_list.Add(ufsd_link);
                        }
                    }
                    else
                    {
                        // Logged only; the empty list is still returned.
                        CLog.Log.AddError(m_LogType, "MetaData - getUserFieldsForSession - Error : Select not OK");
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "MetaData - getUserFieldsForSession - Error : DB not Connected");
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                // Null is returned only when an exception escapes the try block.
                return null;
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return ufsd_list;
        }
        
        /// <summary>
        /// Function to get all the User Fields that are define for a Profile's ID
        /// </summary>
        /// <param name="_ID">ID of the profile</param>
        /// <returns>List of ProfileUFs</returns>
        public List<ProfileUFs> getProfileUFsForProfile(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, int _ID)
        {
            // Uses the caller's connection: the Status is not checked and the connection is left
            // open, so the caller must connect first and destroy the connection afterwards.
            SqlDataReader sqlReader = null;

            // On an exception this list is still returned, holding any rows read before the
            // failure, instead of null as the other getters return.
            List<ProfileUFs> ufpd_list = new List<ProfileUFs>();

            try
            {
                // Reads only the ProfileUFs link rows of profile @1 in DisplayOrder. No definition
                // is joined, so each link's UFProfileDefinition is not set by this method.
                string sql = "Select ProfileUFs.ProfileID, ProfileUFs.UFProfileDefinitionID,ProfileUFs.FieldValues, ProfileUFs.DefaultValue, ProfileUFs.DisplayOrder from ProfileUFs where ProfileID = @1 "
                           + "ORDER BY ProfileUFs.DisplayOrder";

                // _ID fills @1 on the connection supplied by the caller.
                if (_ipRemoteDb.Select(ref sqlReader, sql, new object[] { _ID }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    while (sqlReader.Read())
                    {
                        ProfileUFs ufpd_link = new ProfileUFs();

                        // ProfileID and UFProfileDefinitionID are read without a NULL check. The
                        // other three columns map a database NULL to SetToNull.
                        ufpd_link.ProfileID.Value = sqlReader.GetInt32(0);
                        ufpd_link.UFProfileDefinitionID.Value = sqlReader.GetInt32(1);
                        if (!sqlReader.IsDBNull(2))
                            ufpd_link.FieldValues.Value = sqlReader.GetString(2);
                        else
                            ufpd_link.FieldValues.SetToNull();
                        if (!sqlReader.IsDBNull(3))
                            ufpd_link.DefaultValue.Value = sqlReader.GetString(3);
                        else
                            ufpd_link.DefaultValue.SetToNull();
                        // A NULL DisplayOrder stays null, as in getUserFieldsForProfile.
                        if (!sqlReader.IsDBNull(4))
                            ufpd_link.DisplayOrder.Value = sqlReader.GetByte(4);
                        else
                            ufpd_link.DisplayOrder.SetToNull();

                        ufpd_list.Add(ufpd_link);
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "MetaData - getUserFieldsForProfile - Error : Select not OK");
                }

            }
            catch (Exception e)
            {
                // The exception is logged and swallowed; execution continues to the final return
                // with whatever rows were already added.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (sqlReader != null)
                {
                    // Only the reader is released here. The connection belongs to the caller and
                    // stays open.
                    sqlReader.Dispose();
                    sqlReader = null;
                }
            }
            return ufpd_list;
        }
        
        /// <summary>
        /// Function to get all the links between Profile and User Field that are define for a Profile's ID
        /// </summary>
        /// <param name="_ID">ID of the profile</param>
        /// <returns>List of Link between Profile and User Field</returns>
        public List<ProfileUFs> getProfileUFsForProfile(int _ID)
        {
            // Owns the connection that the other overload borrows: it creates it, checks it and
            // destroys it.
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            SqlDataReader sqlReader = null;

            List<ProfileUFs> ufpd_list = new List<ProfileUFs>();

            try
            {
                // A connection is opened just for this read and destroyed in finally.
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("getProfileUFsForProfile", m_LogType);

                if (ipRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    // The inner overload catches its own exceptions and returns a possibly partial
                    // list. Null comes only from an exception raised in this method itself, such
                    // as when the connection is constructed.
                    ufpd_list = getProfileUFsForProfile(ipRemoteDb, _ID);
                }
                else
                {
                    // When not connected, the error is logged and the empty list is returned.
                    CLog.Log.AddError(m_LogType, "MetaData - getUserFieldsForProfile - Error : DB not Connected");
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                // The finally block runs before this null reaches the caller.
                return null;
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (ipRemoteDb != null)
                    {
                        // Destroying here is what releases the connection the inner overload used.
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            // Holds the link rows only; their definitions still have to be loaded separately.
            return ufpd_list;
        }
        /// <summary>
        /// Function to get all the User Fields that are define for a Session's ID
        /// </summary>
        /// <param name="_ID">ID of the profile</param>
        /// <returns>List of Link User Field and Session</returns>
        public List<SessionUFs> getSessionUFsForSession(int _ID)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            SqlDataReader sqlReader = null;

            // Empty when the session has no links, there is no connection or the select fails;
            // null only on an exception.
            List<SessionUFs> ufsd_list = new List<SessionUFs>();

            try
            {
                // Each call opens and later destroys its own connection.
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("getSessionUFsForSession", m_LogType);

                if (ipRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {

                    // Reads the SessionUFs link rows of session @1 in DisplayOrder without joining
                    // the definitions, so UFSessionDefinition is not set on the returned links.
                    string sql = "Select SessionUFs.SessionID, SessionUFs.UFSessionDefinitionID,SessionUFs.FieldValues, SessionUFs.DefaultValue, SessionUFs.DisplayOrder from SessionUFs where SessionID = @1 "
                        + "ORDER BY SessionUFs.DisplayOrder";

                    if (ipRemoteDb.Select(ref sqlReader, sql, new object[] { _ID }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlReader.Read())
                        {
                            SessionUFs ufsd_link = new SessionUFs();

                            // The first two ordinals are read without a NULL check; the remaining
                            // three map a database NULL to SetToNull.
                            ufsd_link.SessionID.Value = sqlReader.GetInt32(0);
                            ufsd_link.UFSessionDefinitionID.Value = sqlReader.GetInt32(1);
                            if (!sqlReader.IsDBNull(2))
                                ufsd_link.FieldValues.Value = sqlReader.GetString(2);
                            else
                                ufsd_link.FieldValues.SetToNull();
                            if (!sqlReader.IsDBNull(3))
                                ufsd_link.DefaultValue.Value = sqlReader.GetString(3);
                            else
                                ufsd_link.DefaultValue.SetToNull();
                            // A NULL DisplayOrder stays null here, whereas getUserFieldsForSession
                            // stores 0 for the same case.
                            if (!sqlReader.IsDBNull(4))
                                ufsd_link.DisplayOrder.Value = sqlReader.GetByte(4);
                            else
                                ufsd_link.DisplayOrder.SetToNull();

                            ufsd_list.Add(ufsd_link);
                        }
                    }
                    else
                    {
                        // Logged only; the method still returns the empty list.
                        CLog.Log.AddError(m_LogType, "MetaData - getSessionUFsForSession - Error : Select not OK");
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "MetaData - getSessionUFsForSession - Error : DB not Connected");
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                // The finally block still releases the reader and the connection before this null
                // is returned.
                return null;
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            // Links are ordered by DisplayOrder and have no definitions attached.
            return ufsd_list;
        }
    
        /// <summary>
        /// Function to get all the Information in the User Field Profile table for a specified ID
        /// </summary>
        /// <param name="_ID">ID to the User Field wanted</param>
        /// <returns></returns>
        public UFProfileDefinition getUFProfileDefinition(int _ID)
        {
            // ufpd stays null unless the overload below returns an object, so an exception at any
            // point yields null.
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            UFProfileDefinition ufpd = null;

            try
            {
                // No Status check is made here; loading on a connection that is down is left to
                // the overload below and to LoadFromDB.
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("getUFProfileDefinition", m_LogType);
                // The overload catches its own exceptions and returns null, so null can come from
                // either level.
                ufpd = getUFProfileDefinition(ipRemoteDb, _ID);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The connection is destroyed whether the load succeeded or not.
                if (ipRemoteDb != null)
                {
                    ipRemoteDb.Destroy();
                    ipRemoteDb = null;
                }
            }
            // A definition object, or null after an exception.
            return ufpd;
        }
        
        /// <summary>
        /// Function to get all the Information in the User Field Profile table for a specified ID
        /// </summary>
        /// <param name="_ID">ID to the User Field wanted</param>
        /// <returns></returns>
        public UFProfileDefinition getUFProfileDefinition(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, int _ID)
        {
            // Reuses the caller's connection and never destroys it.
            try
            {
                // Only the ID is set before loading; every other field is left for LoadFromDB to
                // fill in for that ID.
                UFProfileDefinition ufpd = new UFProfileDefinition();
                ufpd.ID.Value = _ID;

                // The definition is loaded through the caller's connection, with false as the
                // second argument.
                ufpd.LoadFromDB(_ipRemoteDb, false);
                // The object is returned whenever LoadFromDB does not throw.
                return ufpd;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                // Logged, then null is returned so the caller can tell that the load failed.
                return null;
            }
        }
        
        /// <summary>
        /// Function to get all the Information in the User Field Session table for a specified ID
        /// </summary>
        /// <param name="_ID">ID to the User Field wanted</param>
        /// <returns></returns>
        public UFSessionDefinition getUFSessionDefinition(int _ID)
        {
            // Unlike the profile variant, no connection is created or passed here; the load goes
            // through the parameterless-connection overload of LoadFromDB.
            try
            {
                // The ID is the only value set before loading.
                UFSessionDefinition ufsd = new UFSessionDefinition();
                ufsd.ID.Value = _ID;

                // The false argument matches the one passed in the profile variant.
                ufsd.LoadFromDB(false);
                return ufsd;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                // Null signals that loading threw; the exception has already been logged.
                return null;
            }
        }
        
        /// <summary>
        /// Function to know if a Profile Name already exists on a profile type
        /// </summary>
        /// <param name="_name">Name of the profile</param>
        /// <param name="_type">Type of the profile</param>
        /// <returns>true if exist; else false</returns>
        public bool checkIfProfileNameExistsForType(string _name, byte _type)
        {
            // Constructed before the try, so an exception from the constructor reaches the caller
            // instead of being logged here.
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - checkIfProfileNameExistsForType", m_LogType);
            try
            {
                // Counts profiles that match both the name (@1) and the type (@2). For example,
                // with two profiles named A of type 1, the call (A, 1) counts 2 and returns true,
                // while (A, 2) counts 0 and returns false.
                string cmd = "Select count(ID) from Profile where Name = @1 and Type = @2";

                if (ipRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    // val starts at 0 and is filled by Scalar; Convert.ToInt32 turns the count
                    // object into an int for the comparison.
                    object val = 0;
                    if (ipRemoteDb.Scalar(ref val, cmd, new object[] { _name, _type }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (Convert.ToInt32(val) > 0)
                        {
                            // Returning from inside the try still runs the finally block, so the
                            // connection is destroyed on this path too.
                            return true;
                        }
                    }
                    else
                    {
                        // A failed scalar query is logged and the method returns false, as if the
                        // name did not exist.
                        CLog.Log.AddError(m_LogType, "MetaData - checkIfProfileNameExistsForType - Error : Select not OK");
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "MetaData - checkIfProfileNameExistsForType - Error : DB not Connected");
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, and the method returns false.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            // False covers a missing name, no connection, a failed query and an exception alike,
            // so the caller cannot tell these cases apart.
            return false;
        }
        
        /// <summary>
        /// Function to know if a Session Name already exists
        /// </summary>
        /// <param name="_name">Name of the session</param>
        /// <returns>true if exist; else false</returns>
        public bool checkIfSessionNameExists(string _name)
        {
            // As in the profile check, the constructor runs outside the try, so its exceptions go
            // to the caller.
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - checkIfSessionNameExists", m_LogType);
            try
            {
                // Matches on the name alone; sessions have no type filter.
                string cmd = "Select count(ID) from Session where Name = @1";

                if (ipRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    object val = 0;
                    // _name fills @1, and the count comes back as an object in val.
                    if (ipRemoteDb.Scalar(ref val, cmd, new object[] { _name }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (Convert.ToInt32(val) > 0)
                        {
                            // The finally block destroys the connection before true is returned.
                            return true;
                        }
                    }
                    else
                    {
                        CLog.Log.AddError(m_LogType, "MetaData - checkIfSessionNameExists - Error : Select not OK");
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "MetaData - checkIfSessionNameExists - Error : DB not Connected");
                }
            }
            catch (Exception e)
            {
                // Swallowed after logging; the method returns false.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            // False also stands for every failure path, not only for a name that is free.
            return false;
        }

        /// <summary>
        /// Function to know if a Profile has already some UF link
        /// </summary>
        /// <param name="_profileID">ID to the Profile</param>
        /// <returns>true if it exist; else false</returns>
        public bool checkIfProfileUFsExistsForProfile(int _profileID)
        {
            // Unlike the two name checks, the connection is created inside the try, so a
            // constructor failure is logged and the method returns false.
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            try
            {
                // Counts the ProfileUFs rows whose ProfileID equals @1; any count above zero means
                // the profile has at least one link.
                string cmd = "Select count(ProfileID) from ProfileUFs where ProfileID = @1";

                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - checkIfProfileUFsExistsForProfile", m_LogType);

                if (ipRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    object val = 0;
                    // _profileID fills @1.
                    if (ipRemoteDb.Scalar(ref val, cmd, new object[] { _profileID }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (Convert.ToInt32(val) > 0)
                        {
                            // The finally block still runs and destroys the connection.
                            return true;
                        }
                    }
                    else
                    {
                        CLog.Log.AddError(m_LogType, "MetaData - checkIfProfileUFsExistsForProfile - Error : Select not OK");
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "MetaData - checkIfProfileUFsExistsForProfile - Error : DB not Connected");
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed; the method returns false.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            // False for no links and for every failure path.
            return false;
        }
        
        /// <summary>
        /// Function to delete a profile and every information about him
        /// </summary>
        /// <param name="_profile">Profile to delete</param>
        /// <returns>true if it is delete; else false</returns>
        public bool deleteWholeProfile(Profile _profile)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            // Starts as true so a non-generic profile, which skips the loop, goes straight on to
            // deleting its own links and row.
            bool ok = true;

            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataManager.DeleteWholeProfile", m_LogType);
                // Every later call that passes ipRemoteDb runs inside this RepeatableRead
                // transaction, which is committed or rolled back below.
                ipRemoteDb.BeginTransaction(IsolationLevel.RepeatableRead);

                //List of UF before deleting the profile
                List<ProfileUFs> ufpfs = getProfileUFsForProfile((int)_profile.ID);

                // Filled only for a generic profile, with the specific profiles that point at it.
                List<Profile> profileList;
                // Receives the row count from each DeleteFromDB call; the value is overwritten and
                // never examined.
                int nbRemovedRows = 0;

                //For a default profile, must first delete all link with specific profiles
                if (_profile.Type.Value == (byte)PROFILETYPE.GENERIC) // the default (generic) profile
                {
                    // A template Profile carrying only GenericProfileID, set to the profile being
                    // deleted, is passed to SelectFromDB on the transaction's connection.
                    Profile prf2DelTemp = new Profile();
                    prf2DelTemp.GenericProfileID.Value = _profile.ID.Value;
                    // Runs on the same connection, so the rows it returns are read inside the
                    // transaction.
                    profileList = prf2DelTemp.SelectFromDB<Profile>(ipRemoteDb, true);

                    // The ok != false test stops the loop at the first failed profile. Because &&
                    // short-circuits, a failed link delete also skips that profile's DeleteFromDB.
                    for (int i = 0; i < profileList.Count && ok != false; i++)
                    {
                        // For each specific profile, its links and references are removed first,
                        // then its row.
                        ok = deleteProfileUFsForAProfile(ipRemoteDb, profileList[i]) && profileList[i].DeleteFromDB(ipRemoteDb, out nbRemovedRows);
                    }
                }

                // The profile itself is deleted only if every specific profile was removed.
                if (ok)
                {
                    // The ID is flagged as changed before DeleteFromDB is called on this profile.
                    _profile.ID.WasChanged = true;
                    // Removes this profile's links and references, then its row, all within the
                    // same transaction.
                    ok = deleteProfileUFsForAProfile(ipRemoteDb, _profile) && _profile.DeleteFromDB(ipRemoteDb, out nbRemovedRows);
                }

                // Commits only when every step reported success; any false result rolls back all
                // deletes, including those of specific profiles that had already succeeded.
                if (ok)
                    ipRemoteDb.CommitTransaction();
                else
                {
                    ipRemoteDb.RollBackTransaction();
                }

                if (ok)
                {
                    List<int> profileUFDToRemoveList = new List<int>();
                    foreach (ProfileUFs ufp in ufpfs)
                    {
                        if (!checkProfileUFUsed(ufp.UFProfileDefinitionID.Value))
                            profileUFDToRemoveList.Add(ufp.UFProfileDefinitionID.Value);
                    }
                }
            }
            catch (Exception e)
            {
                // The rollback is skipped when no connection was made.
                ok = false;
                if (ipRemoteDb != null)
                {
                    ipRemoteDb.RollBackTransaction();
                }
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Destroyed on every path, after the commit or rollback has been issued.
                if (ipRemoteDb != null)
                {
                    ipRemoteDb.Destroy();
                    ipRemoteDb = null;
                }
            }

            // True only when the whole transaction committed without an exception.
            return ok;
        }

        /// <summary>
        /// Function used to delete the link between the Profile and the User Field
        /// </summary>
        /// <param name="_ipRemoteDb">Connection with the DB</param>
        /// <param name="_profile">Profile to remove the Link</param>
        /// <returns>true if it is delete; else false</returns>
        private bool deleteProfileUFsForAProfile(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, Profile _profile)
        {
            // Stays false unless the final delete reports OK, so failures of the earlier updates
            // do not change the result.
            bool _b = false;

            // Receives the affected-row counts from each update; the counts are not used.
            int nbRows = 0;

            try
            {
                // Five updates set ProfileID to null in Asset, PlaylistItem, Timeline, Bin and
                // Logsheet wherever it equals this profile, so no row keeps pointing at it once it
                // is deleted.
                string cmd = "Update Asset Set ProfileID = null where ProfileID = @1";
                // Runs on the caller's connection, and so inside the caller's transaction when one
                // is open.
                _ipRemoteDb.Update(out nbRows, cmd, new object[] { _profile.ID.Value });

                cmd = "Update PlaylistItem Set ProfileID = null where ProfileID = @1";
                _ipRemoteDb.Update(out nbRows, cmd, new object[] { _profile.ID.Value });

                cmd = "Update Timeline Set ProfileID = null where ProfileID = @1";
                _ipRemoteDb.Update(out nbRows, cmd, new object[] { _profile.ID.Value });

                cmd = "Update Bin Set ProfileID = null where ProfileID = @1";
                _ipRemoteDb.Update(out nbRows, cmd, new object[] { _profile.ID.Value });

                cmd = "Update Logsheet Set ProfileID = null where ProfileID = @1";
                _ipRemoteDb.Update(out nbRows, cmd, new object[] { _profile.ID.Value });

                // The single statement removes the links of this profile and of every profile
                // whose GenericProfileID is this ID, with the one value filling both @1 places.
                // For example, deleting generic profile 5 with specific profiles 8 and 9 removes
                // the links of 5, 8 and 9 together.
                cmd = "Delete ProfileUFs FROM Profile WHERE Profile.ID = ProfileUfs.ProfileID AND (Profile.ID = @1  OR Profile.GenericProfileID = @1) ";

                if (_ipRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    int nbRemovedRows = 0;

                    // Only a result other than OK is logged; on OK, _b becomes true.
                    if (_ipRemoteDb.Delete(out nbRemovedRows, cmd, new object[] { _profile.ID.Value }) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "MetaData - deleteProfileUFsForAProfile - Error : Select not OK");
                    }
                    else
                        _b = true;
                }
                else
                {
                    // The delete is not attempted when the connection is not CONNECTED, and false
                    // is returned.
                    CLog.Log.AddError(m_LogType, "MetaData - deleteProfileUFsForAProfile - Error : DB not Connected");
                }

            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, and the method returns false, which makes
                // the caller roll back.
                CLog.Log.AddException(m_LogType, e);
            }
            // deleteWholeProfile combines this result with DeleteFromDB using &&.
            return _b;
        }

        /// <summary>
        /// After an export, all current specific profile can be replace by the default profile corresponding to the same type
        /// </summary>
        /// <param name="_CurrentProfileID">Current Profile ID</param>
        public void ReplaceCurrentProfileByDefault(int _CurrentProfileID)
        {
            // The reader stays open over the loop while other calls inside it open their own
            // connections.
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            SqlDataReader sqlReader = null;

            try
            {
                // No Status check is made; a connection that is down shows up as a failed Select
                // and is logged below.
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("ReplaceCurrentProfileByDefault", m_LogType);



                // Returns the ProfileType of each UserSessionProfiles row whose Type is @1 and
                // whose SessProfID is the given profile or any profile whose GenericProfileID
                // equals it. The Type test sits in the JOIN condition, which for an inner join
                // filters the same way as WHERE.
                string cmd = " SELECT UserSessionProfiles.ProfileType FROM UserSessionProfiles " +
                    "JOIN Profile ON SessProfID = Profile.ID " +
                    "AND UserSessionProfiles.Type= @1 " +
                    " WHERE SessProfID = @2 OR  Profile.GenericProfileID = @2 ";

                // TYPE.PROFILE fills @1 and _CurrentProfileID fills @2, in the order of the array.
                if (ipRemoteDb.Select(ref sqlReader, cmd, new object[] { TYPE.PROFILE, _CurrentProfileID })
                    == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // Null until the first row arrives, so getDefaultProfiles is called at most
                    // once and only when at least one row matches.
                    List<Profile> listDefaultProfile = null;

                    while (sqlReader.Read())
                    {
                        //cache list of default profile
                        if (listDefaultProfile == null)
                        {
                            // Loaded lazily on the first row and reused for every later row.
                            listDefaultProfile = getDefaultProfiles();
                        }

                        //get the type of default profile from c_userSessionProfile table
                        byte type = sqlReader.GetByte(0);
                        // Picks the first default profile whose Type equals the type stored on the
                        // row.
                        Profile p = listDefaultProfile.Find(delegate(Profile _p) { return _p.Type.Value == type; });
                        // When no default of that type exists, a bare Profile carrying only the
                        // type is passed on so the receiver can still reset that type.
                        if ( p == null)
                        {
                            //initialize a default profile only use for it type and the next method will re-initialize it with correct values 
                            p = new Profile();
                            // Only Type is set on this placeholder; its ID and links stay at their
                            // constructor values.
                            p.Type.Value = type;
                        }
                        else
                        {
                            //Reload Profile UF as they were cleared thanks to the call to the method Reset() (for acquisition tasks)
                            p.ProfileUFs = getProfileUFsForProfile(p.ID.Value);

                            //load these UF with default values
                            LoadProfileWithDefaultValues(p);

                            //initialize current values to the default values
                            foreach (ProfileUFs elt in p.ProfileUFs)
                            {
                                // Links whose definition is still null after
                                // LoadProfileWithDefaultValues are skipped; the others get their
                                // current value copied from the link's DefaultValue.
                                if (elt.UFProfileDefinition != null)
                                    elt.UFProfileDefinition.CurrentValue.Value = elt.DefaultValue.Value;
                            }
                        }

                        //send message to metadata controller to display metadata in GUI
                        setUserCurrentProfileWithUfs(UserManager.CUserManager.UserManager.UserID, p);
                    }
                    // listDefaultProfile is assigned only inside the loop, so this one
                    // notification is sent after all rows have been handled and only when at least
                    // one row was read.
                    if (listDefaultProfile != null)
                        NotifyCurrentAllMetadataChanged();

                    
                }
                else
                {
                    // No rows are processed and no notification is sent when the select fails.
                    CLog.Log.AddError(m_LogType," Select UserSessionProfiles failed ");
                }
            }
            catch (Exception e)
            {
                // Any exception stops the loop; profiles already applied to the user stay applied
                // and no final notification is sent.
                CLog.Log.AddException(m_LogType, e);

            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        // Closed before the connection is destroyed, as in the other methods.
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }

    }
}
