using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using TorvoLinReturnCode;
using CIpRemoteDb;
using CLog = Log.CLog;
using IpdDataObject;
using System.Data;
using CAVSP;
using RenlaNix;
using JallaDex;
using System.Windows.Forms;
using TORVOLINMessageBox;
using StatusPollingII;
using UserManager;

namespace MetadataManager
{
    public partial class MetadataMgr
    {
        public static readonly string COMBOVALUES_SEPARATOR = ";";
        private static readonly int MAX_HEADER_LENGTH = 64;
        private static readonly int MAX_DESCRIPTION_LENGTH = 512;
        private static readonly int MAX_TEXT_LENGTH = 64;
        private static readonly int MAX_MEMO_LENGTH = 1024;

        private static readonly List<string> UF_VALID_TYPES = new List<string>(Enum.GetNames(typeof(UFTYPE)));
        private static readonly List<string> PROFILE_VALID_TYPES = new List<string>(Enum.GetNames(typeof(PROFILETYPE)));
        public static readonly PROFILETYPE[] EFFECTIVE_PROFILE_TYPES = { PROFILETYPE.ASSET, PROFILETYPE.BIN, PROFILETYPE.LOG, PROFILETYPE.LOGSHEET, PROFILETYPE.PLAYLIST, PROFILETYPE.TIMELINE };

        /// <summary>
        /// returns the format of the date as stored in the DB
        /// </summary>
        public static readonly string DATE_DBFORMAT = "dd/MM/yyyy";
        public static readonly string DATE_DISPLAYFORMAT = "dd-MMM-yyyy";

        static int m_LogType = 101;

        #region offsprings
        /// <summary>
        /// Offspring of the Metadata Manager.
        /// </summary>
        public static MetadataMgr Manager = new MetadataMgr();
        #endregion

        #region events
        /// <summary>
        /// occurs when a new profile has been sent to the current metadata clip process
        /// </summary>
        public static event EventHandler CurrentMetadataClipChanged;

        /// <summary>
        /// occurs when a new log has been sent to the current metadata clip process
        /// </summary>
        public static event EventHandler CurrentMetadataLogChanged;

        /// <summary>
        /// occurs when a new logsheet has been sent to the current metadata clip process
        /// </summary>
        public static event EventHandler CurrentMetadataLogSheetChanged;

        /// <summary>
        /// occurs when a new timeline has been sent to the current metadata clip process
        /// </summary>
        public static event EventHandler CurrentMetadataTimeLineChanged;

        /// <summary>
        /// occurs when a new bin has been sent to the current metadata clip process
        /// </summary>
        public static event EventHandler CurrentMetadataBinChanged;

        /// <summary>
        /// occurs when a new playlist has been sent to the current metadata clip process
        /// </summary>
        public static event EventHandler CurrentMetadataPlaylistChanged;

        /// <summary>
        /// occurs when the profil list has changed
        /// </summary>
        public static event EventHandler ProfileListChanged;

        #endregion

        #region Attributes
        private UFUpdateType m_currentUpdateType = UFUpdateType.Unknown;
        private ApplyType m_currentApplyType = ApplyType.Unknown;
        private IpdConnection.IpdConnection m_IpdConnection = new IpdConnection.IpdConnection(m_LogType);

        private YesNoAllMessageInfo m_AllUpdateWithLoss;
        private YesNoAllMessageInfo m_AllUpdateWithNoLoss;
        private YesNoAllMessageInfo m_AllUpdateUnused;
        private bool m_cancelImport = false;
        private string m_LastDirectory = "";
        #endregion

        #region properties
        /// <summary>
        /// Loaded lazily for the current user on first read and then cached; the cache is never
        /// refreshed here, so later reads return the same session even if the user changes. The
        /// value can still be null after loading.
        /// </summary>
        public static Session CurrentSession
        {
            get
            {
                if (s_CurrentSession != null)
                    return s_CurrentSession;
                else
                    loadCurrentSession(UserManager.CUserManager.UserManager.UserID);

                return s_CurrentSession;
            }
        }
        private static Session s_CurrentSession = null;
        #endregion

        #region constructor
        /// <summary>
        /// Private so the only instance is the static Manager. The three Yes/No/All prompts start
        /// with Yes as their answer; a failure while building them is logged and leaves the later
        /// prompts unset.
        /// </summary>
        private MetadataMgr() {
            try
            {
                // Subscribes to a static event and is never removed, so this instance stays
                // referenced for the life of the process.
                IpClientMetadataNotify.Event_DataReceived += new EventHandler(IpClientMetadataNotify_Event_DataReceived);

                this.m_AllUpdateWithLoss = new YesNoAllMessageInfo(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.ASK_PROFILE_USED_LOSS));
                this.m_AllUpdateWithLoss.DialogResult = YesNoAllResult.Yes;

                this.m_AllUpdateWithNoLoss = new YesNoAllMessageInfo(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.ASK_PROFILE_USED_NOLOSS));
                this.m_AllUpdateWithNoLoss.DialogResult = YesNoAllResult.Yes;

                this.m_AllUpdateUnused = new YesNoAllMessageInfo(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.Metadata.Import.ASK_PROFILE_UNUSED));
                this.m_AllUpdateUnused.DialogResult = YesNoAllResult.Yes;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Inserts new profile
        /// If profile Guid is null, add a new Guid
        /// Inserts meta data into db
        /// </summary>
        /// <param name="_profile">Profile to be added</param>
        /// <returns>True if operation sucessful</returns>
        public bool InsertProfile(Profile _profile)
        {
            try
            {
                if (_profile == null)
                    return false;

                // insert Guid if necessary
                if (_profile.Guid.IsNull == true)
                    _profile.Guid.Value = Guid.NewGuid();

                _profile.SaveIntoDB(false);


                return true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Creates a new metaprofile and creates a copy of the specified profile and all it's
        /// metadata fields. Inserts the new profile and all metafields in the DB.
        /// </summary>
        /// <param name="_profile">The profile to copy</param>
        /// <param name="_newName">The name of the new profile</param>
        /// <returns>
        /// null if source profile null or on error. 
        /// new profile including a list of the new profile's metafields on success
        /// </returns>
        public Profile CopyProfile(Profile _profile, string _newName)
        {
            try
            {
                if (_profile == null)
                    return null;

                // create new metaprofile
                Profile d = new Profile();
                d.Name.Value = _newName;
                d.Description.Value = _profile.Description.Value;
                d.Type.Value = _profile.Type.Value;
                d.CreationDate.Value = DateTime.Now;
                d.ToBeDeleted.Value = 0;
                d.ProfileUFs = new List<ProfileUFs>();

                List<ProfileUFs> src = getProfileUFsForProfile(_profile.ID.Value);
                if (src != null && src.Count > 0)
                {
                    foreach (ProfileUFs pl in src)
                    {
                        // Only the definition, values, default and display order are copied; the
                        // link to the new profile is left for SaveProfile to set.
                        ProfileUFs pl2 = new ProfileUFs();
                        pl2.UFProfileDefinitionID.Value = pl.UFProfileDefinitionID.Value;
                        pl2.FieldValues.Value = pl.FieldValues.Value;
                        pl2.DefaultValue.Value = pl.DefaultValue.Value;
                        pl2.DisplayOrder.Value = pl.DisplayOrder.Value;
                        d.ProfileUFs.Add(pl2);
                    }
                }

                // If saving throws, the exception is logged and null is returned, but rows saved
                // before the failure are not undone.
                SaveProfile(d, d.ProfileUFs);

                return d;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return null;
            }
        }

        public bool InsertUFProfileDefinition(UFProfileDefinition _UF)
        {
            try
            {
                if (_UF == null)
                    return false;

                _UF.SaveIntoDB(false);

                return true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }


        /// <summary>
        /// Creates a new session and creates a copy of the specified session and all it's
        /// userfields. Inserts the new session and all userfields in the DB.
        /// </summary>
        /// <param name="_session">The session to copy</param>
        /// <param name="_newName">The name of the new session</param>
        public void CopySession(Session _session, string _newName)
        {
            try
            {
                if (_session == null)
                    return;

                // create new session
                Session sess = new Session();
                sess.Name.Value = _newName;
                sess.Description.Value = _session.Description.Value;
                sess.CreationDate.Value = DateTime.Now;
                sess.ToBeDeleted.Value = 0;
                // The new session must be saved first because its ID is needed as the SessionID of
                // every copied field and profile link.
                sess.SaveIntoDB(false);

                // create copy of the userfields of the source session
                List<SessionUFs> sourceUF = getSessionUFsForSession(_session.ID.Value);
                if (sourceUF != null && sourceUF.Count > 0)
                {
                    foreach (SessionUFs pl in sourceUF)
                    {
                        SessionUFs sul = new SessionUFs();
                        sul.SessionID.Value = sess.ID.Value;
                        sul.UFSessionDefinitionID.Value = pl.UFSessionDefinitionID.Value;
                        sul.FieldValues.Value = pl.FieldValues.Value;
                        sul.DefaultValue.Value = pl.DefaultValue.Value;
                        sul.DisplayOrder.Value = pl.DisplayOrder.Value;
                        sul.SaveIntoDB(true);
                    }
                }

                // get all sourceprofiles of the session
                List<SessionProfile> sp = GetSessionProfileForSession(_session);
                if (sp != null && sp.Count > 0)
                {
                    foreach (SessionProfile pl in sp)
                    {
                        // Only the profile link is copied; the profiles themselves are shared with
                        // the source session, not duplicated.
                        SessionProfile spl = new SessionProfile();
                        spl.SessionID.Value = sess.ID.Value;
                        spl.ProfileID.Value = pl.ProfileID.Value;
                        spl.InsertInDB(true);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        /// <summary>
        /// Gets list of all non to be deleted profiles defined in DB
        /// </summary>
        /// <returns>List of profiles. If error, null</returns>
        public List<Profile> GetProfiles()
        {
            return GetProfiles(false);
        }

        /// <summary>
        /// Returns the same result as GetProfiles; any exception is logged and yields null.
        /// </summary>
        public List<Profile> GetProfilesWithLogsheetAndLogMerged(bool _OnlyActive)
        {
            List<Profile> profilesList = null;

            try
            {
                profilesList = GetProfiles(_OnlyActive);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return profilesList;

        }

        /// <summary>
        /// Gets list of profiles defined in DB
        /// </summary>
        /// <param name="_OnlyActive">true : get only not to be deleted profiles, false : get all profiles</param>
        /// <returns>List of profiles. If error, null</returns>
        public List<Profile> GetProfiles(bool _OnlyActive)
        {
            SqlDataReader rdr = null;
            CIpRemoteDb.CIpRemoteDb ipDB = new CIpRemoteDb.CIpRemoteDb("MetaData", m_LogType);
            List<Profile> res = new List<Profile>();

            try
            {
                // constructs SQL
                string sel = "Select ID, Name, Description, Type, ToBeDeleted From Profile ";
                if (_OnlyActive == true)
                    sel += " where ToBeDeleted = @1 ";
                sel += " ORDER BY Type";



                // Status 1 is the connected state checked before every query in this class.
                if (ipDB.Status == 1)
                {

                    // get profile
                    if (ipDB.Select(ref rdr, sel, false) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (rdr.Read())
                        {
                            Profile p = new Profile();

                            // ID
                            p.ID.Value = rdr.GetInt32(0);

                            // Name
                            if (rdr.IsDBNull(1) == false)
                                p.Name.Value = rdr.GetString(1);
                            else
                                p.Name.Value = "";

                            // Description
                            if (rdr.IsDBNull(2) == false)
                                p.Description.Value = rdr.GetString(2);
                            else
                                p.Description.Value = "";

                            // Type
                            p.Type.Value = rdr.GetByte(3);

                            // ToBeDeleted
                            if (rdr.IsDBNull(4) == false)
                                p.ToBeDeleted.ValueByte = rdr.GetByte(4);
                            else
                                p.ToBeDeleted.Value = 0;

                            // Add profile into table
                            res.Add(p);
                        }
                    }
                    else
                        CLog.Log.AddError(m_LogType, "MetaData - GetProfiles - Error : Select not OK");
                }
                else
                    CLog.Log.AddError(m_LogType, "MetaData - GetProfiles - Error : DB not Connected");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return null;
            }
            finally
            {
                // Cleanup errors are logged and swallowed so they do not replace the result or the
                // exception being handled.
                try
                {
                    if (rdr != null)
                    {
                        rdr.Close();
                        rdr = null;
                    }

                    if (ipDB != null)
                    {
                        ipDB.Destroy();
                        ipDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return res;
        }

        /// <summary>
        /// Gets all profiles of a specified type
        /// </summary>
        /// <param name="_type">Profile type you want to get</param>
        /// <returns>List of profiles</returns>
        public List<Profile> GetProfiles(byte _type)
        {
            return GetProfiles(_type, false);
        }

        /// <summary>
        /// Gets all profiles of a specified type
        /// </summary>
        /// <param name="_type">Profile type you want to get</param>
        /// <param name="_onlyActive">true : get only not to be deleted profiles, false : get all profiles</param>
        /// <returns>List of profiles</returns>
        public List<Profile> GetProfiles(byte _type, bool _onlyActive)
        {
            List<Profile> res = new List<Profile>();

            try
            {
                Profile pl = new Profile();

                // Keep only profiles we need
                pl.Type.Value = _type;			// only profiles of the specified type
                if (_onlyActive)
                {
                    pl.ToBeDeleted.Value = 0;   // only active profiles
                }

                // Gets Present profiles
                res = pl.SelectFromDB<Profile>(false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return null;
            }

            return res;
        }

        /// <summary>
        /// Gets the list of all the possible values corresponding to the parameter extended by the list of all distinct values in the database for this user field
        /// Discrepancy elements possibly added from profileUFs will be deleted
        /// </summary>
        /// <param name="_uf">Tha concerned user field</param>
        /// <returns></returns>
        public List<string> GetAllPossibleValuesForUFProfile(UFProfileDefinition _uf)
        {
            List<string> res = new List<string>();
            CIpRemoteDb.CIpRemoteDb ipDb = null;
            SqlDataReader rdr = null;
            string sql;

            try
            {
                ipDb = new CIpRemoteDb.CIpRemoteDb("GetAllPossibleValuesForUFProfile", m_LogType);

                //extracts all the values from ComboValues column
                if (_uf.FieldValues.IsNull == false && _uf.FieldValues != "")
                    res.AddRange(Utils.getValues(_uf.FieldValues.Value));

                //same method goes for profileUFs
                //since the profileUF fieldValues is not outlined in the user field
                //there is a risk of discrepancies - no big deal
                if (ipDb.Select(ref rdr,
                                 "SELECT DISTINCT ProfileUFs.FieldValues " +
                                 "FROM ProfileUFs " +
                                 " WHERE ProfileUFs.UFProfileDefinitionID = @1 " +
                                 " AND ProfileUFs.FieldValues IS NOT NULL " +
                                 " AND ProfileUFs.FieldValues != '' "
                                , _uf.ID.Value)
                    == TorvoLinReturnCode.General.Default.OK)
                {
                    while (rdr.Read())
                    {
                        if (rdr.IsDBNull(0) == false)
                        {
                            string fv = rdr.GetString(0);
                            string[] temp = Utils.getValues(fv);

                            // Duplicates across ProfileUFs rows are skipped here, so each value
                            // appears once, in the order it was first seen.
                            foreach (string tempString in temp)
                                if (!res.Contains(tempString))
                                    res.Add(tempString);
                        }
                    }

                    // The reader is closed before the second Select reuses the same variable; the
                    // finally block only closes the last reader assigned to it.
                    rdr.Close();
                }
                else
                {
                    CLog.Log.AddError(m_LogType,
                                       "MetadataManager.GetAllPossibleValuesForUFProfile - Failed to retrieve Fieldvalues from ProfileUFS");
                }

                //the second request is focused on the value contained in the UF referenced dbTable and colName (insert clips specifically)
                //the strategy here is to only retrieve values that are not already contained in the comboValues list
                //this way we are sure of acquiring only new values
                if (_uf.AssetTableName.IsNull == false && _uf.AssetTableName.Value != "")
                {
                    sql = "";
                    // The NOT IN clause is built only when values were already gathered, because
                    // an empty IN list is not valid SQL; with no values the query returns every
                    // distinct non-empty value of the column.
                    if (res.Count > 0)
                    {
                        // The column name and table name are concatenated into the SQL as they
                        // stand, so they must hold plain identifiers; only the listed values are
                        // quoted, with each single quote doubled, e.g. O'Neil becomes 'O''Neil'.
                        sql = " AND " + _uf.ColumnName.Value + " NOT IN (";
                        foreach (string v in res)
                            sql += "'" + v.Replace("'", "''") + "',";

                        // Drops the trailing comma left by the loop and closes the list, e.g. "
                        // AND Col NOT IN ('a','b'," becomes " AND Col NOT IN ('a','b')".
                        sql = sql.Substring(0, sql.Length - 1) + ")"; //remove the last coma and add a parenthese
                    }

                    if (ipDb.Select(ref rdr,
                                     " SELECT DISTINCT " + _uf.ColumnName.Value +
                                     " FROM " + _uf.AssetTableName.Value +
                                     " WHERE " + _uf.ColumnName.Value + " IS NOT NULL " +
                                     " AND " + _uf.ColumnName.Value + " <> '' " +
                                     sql
                                   ) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // Values from this query are added without a Contains check, since the NOT
                        // IN clause already excludes every value in the list; GetString assumes
                        // the column is a string type.
                        while (rdr.Read())
                            res.Add(rdr.GetString(0));
                    }
                    else
                    {
                        CLog.Log.AddError(m_LogType,
                                           "MetadataManager.GetAllPossibleValuesForUFProfile - Failed to retrieve " + _uf.ColumnName.Value + " from " +
                                           _uf.AssetTableName.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (rdr != null)
                    {
                        rdr.Close();
                        rdr = null;
                    }

                    if (ipDb != null)
                    {
                        ipDb.Destroy();
                        ipDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return res;
        }

        /// <summary>
        /// Gets list of LogsheetMetaProfiles defined in DB
        /// </summary>
        /// <returns>List of LogsheetMetaProfiles. If error, null</returns>
        public List<LogsheetMetaProfile> GetLogsheetMetaProfiles()
        {
            List<LogsheetMetaProfile> res = new List<LogsheetMetaProfile>();

            try
            {
                LogsheetMetaProfile lmp = new LogsheetMetaProfile();

                // Gets Present profiles
                res = lmp.SelectFromDB<LogsheetMetaProfile>(false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return null;
            }

            return res;
        }

        /// <summary>
        /// Gets list of sessions defined in DB
        /// </summary>
        /// <param name="_onlyActive">true : get only not to be deleted profiles, false : get all profiles</param>
        /// <returns>List of sessions. If error, null</returns>
        public List<Session> GetSessions(bool _onlyActive)
        {
            SqlDataReader rdr = null;
            CIpRemoteDb.CIpRemoteDb ipDB = new CIpRemoteDb.CIpRemoteDb("GetSessions", m_LogType);
            List<Session> res = new List<Session>();

            try
            {
                // constructs SQL
                string sel = "Select ID, Name, Description, ToBeDeleted, IsDefault From Session ";
                if (_onlyActive == true)
                    sel += " where ToBeDeleted = @1";
                sel += " order by Name ASC";



                if (ipDB.Status == 1)
                {
                    // get sessions
                    if (ipDB.Select(ref rdr, sel, false) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (rdr.Read())
                        {
                            Session pl = new Session();

                            // ID
                            pl.ID.Value = rdr.GetInt32(0);

                            // Name
                            if (rdr.IsDBNull(1) == false)
                                pl.Name.Value = rdr.GetString(1);
                            else
                                pl.Name.Value = "";

                            // Description
                            if (rdr.IsDBNull(2) == false)
                                pl.Description.Value = rdr.GetString(2);
                            else
                                pl.Description.Value = "";

                            // ToBeDeleted
                            if (rdr.IsDBNull(3) == false)
                                pl.ToBeDeleted.Value = rdr.GetByte(3);
                            else
                                pl.ToBeDeleted.Value = 0;

                            // IsDefault
                            if (rdr.IsDBNull(4) == false)
                                pl.IsDefault.Value = rdr.GetBoolean(4);
                            else
                                pl.IsDefault.Value = false;

                            // Add session into list
                            res.Add(pl);
                        }
                    }
                    else
                        CLog.Log.AddError(m_LogType, "MetaData - GetSessions - Error : Select not OK");
                }
                else
                    CLog.Log.AddError(m_LogType, "MetaData - GetSessions - Error : DB not Connected");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return null;
            }
            finally
            {
                try
                {
                    if (rdr != null)
                    {
                        rdr.Close();
                        rdr = null;
                    }

                    if (ipDB != null)
                    {
                        ipDB.Destroy();
                        ipDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return res;
        }

        /// <summary>
        /// Returns the default session.
        /// </summary>
        /// <returns>The default session, or null on error</returns>
        public Session getDefaultSession()
        {
            CIpRemoteDb.CIpRemoteDb ipDB = null;
            SqlDataReader rdr = null;
            try
            {

                ipDB = new CIpRemoteDb.CIpRemoteDb("getDefaultSession", m_LogType);

                string s = "Select ID, Name, Description, ToBeDeleted, IsDefault From Session where IsDefault = @1";

                if (ipDB.Status == 1)
                {

                    if (ipDB.Select(ref rdr, s, true) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (rdr.Read())
                        {
                            Session pl = new Session();

                            // ID
                            pl.ID.Value = rdr.GetInt32(0);

                            // Name
                            if (rdr.IsDBNull(1) == false)
                                pl.Name.Value = rdr.GetString(1);
                            else
                                pl.Name.Value = "";

                            // Description
                            if (rdr.IsDBNull(2) == false)
                                pl.Description.Value = rdr.GetString(2);
                            else
                                pl.Description.Value = "";

                            // ToBeDeleted
                            if (rdr.IsDBNull(3) == false)
                                pl.ToBeDeleted.Value = rdr.GetByte(3);
                            else
                                pl.ToBeDeleted.Value = 0;

                            // IsDefault
                            if (rdr.IsDBNull(4) == false)
                                pl.IsDefault.Value = rdr.GetBoolean(4);
                            else
                                pl.IsDefault.Value = false;

                            return pl;

                        }
                    }
                    else
                        CLog.Log.AddError(m_LogType, "MetaData - getDefaultSession - Error : Select not OK");
                }
                else
                    CLog.Log.AddError(m_LogType, "MetaData - getDefaultSession - Error : DB not Connected");

                return null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return null;
            }
            finally
            {
                try
                {
                    if (rdr != null)
                    {
                        rdr.Close();
                        rdr = null;
                    }

                    if (ipDB != null)
                    {
                        ipDB.Destroy();
                        ipDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Returns the default profiles.
        /// </summary>
        /// <returns>The list of default profiles</returns>
        /// <remarks>Errors are dumped, but not reported in any other way.</remarks>
        public List<Profile> getDefaultProfiles()
        {

            List<Profile> pl = new List<Profile>();

            try
            {

                Profile p = new Profile();

                // Keep only default profiles
                p.Default.Value = true;
                // The flag is set explicitly so the true value is used as a filter even though it
                // may equal the field's initial value.
                p.Default.WasChanged = true;

                // Gets default profiles
                pl = p.SelectFromDB<Profile>(false);

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return pl;
        }
        /// <summary>
        /// Returns the default log sheet meta profile.
        /// </summary>
        /// <returns>The default log sheet meta profile</returns>
        public LogsheetMetaProfile getDefaultLogsheetMetaProfile()
        {

            LogsheetMetaProfile lmp = new LogsheetMetaProfile();

            try
            {
                // Keep only default LogsheetMetaProfiles
                lmp.Default.Value = true;
                // Gets default LogsheetMetaProfiles
                List<LogsheetMetaProfile> lmpl = lmp.SelectFromDB<LogsheetMetaProfile>(false);
                if (lmpl.Count > 0)
                {
                    lmp = lmpl[0];
                }
                else
                {
                    lmp.Reset(true);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return lmp;
        }

        /// <summary>
        /// Gets all sessionprofiles for a specified session
        /// </summary>
        /// <param name="_session">The session</param>
        /// <returns></returns>
        public List<SessionProfile> GetSessionProfileForSession(Session _session)
        {
            CIpRemoteDb.CIpRemoteDb ipDB = null;
            SqlDataReader rdr = null;
            List<SessionProfile> res = new List<SessionProfile>();

            try
            {
                ipDB = new CIpRemoteDb.CIpRemoteDb("GetSessionProfileForSession", m_LogType);

                // constructs SQL
                string sel = "Select SessionProfile.ProfileID, Profile.Name, Profile.Type, Profile.Description ";
                sel += "From SessionProfile, Profile ";
                sel += "where SessionProfile.SessionID = @1 AND Profile.ID = SessionProfile.ProfileID";

                if (ipDB.Status == 1)
                {
                    // get session profiles
                    if (ipDB.Select(ref rdr, sel, _session.ID.Value) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (rdr.Read())
                        {
                            SessionProfile pl = new SessionProfile();

                            // Each link points at the passed session object rather than a reloaded
                            // one, and holds a Profile filled only with ID, name, type and
                            // description.
                            pl.Session = _session;
                            pl.SessionID.Value = _session.ID.Value;
                            Profile pl2 = new Profile();
                            pl2.ID.Value = rdr.GetInt32(0);
                            pl2.Name.Value = rdr.GetString(1);
                            pl2.Type.Value = rdr.GetByte(2);
                            if (!rdr.IsDBNull(3))
                            {
                                pl2.Description.Value = rdr.GetString(3);
                            }
                            pl.Profile = pl2;
                            pl.ProfileID.Value = pl2.ID.Value;
                            res.Add(pl);
                        }
                    }
                    else
                        CLog.Log.AddError(m_LogType, "MetaData - GetSessions - Error : Select not OK");
                }
                else
                    CLog.Log.AddError(m_LogType, "MetaData - GetSessions - Error : DB not Connected");

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return null;
            }
            finally
            {
                try
                {
                    if (rdr != null)
                    {
                        rdr.Close();
                        rdr = null;
                    }

                    if (ipDB != null)
                    {
                        ipDB.Destroy();
                        ipDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return res;
        }

        /// <summary>
        /// Lists each field definition used by at least one profile of the given type once, sorted
        /// by field name; only ID and FieldName are filled. Returns null on an exception, and an
        /// empty list on a connection or Select failure.
        /// </summary>
        public List<UFProfileDefinition> getAllUserFieldsForProfileType(byte _type)
        {
            CIpRemoteDb.CIpRemoteDb ipDB = null;
            SqlDataReader rdr = null;
            List<UFProfileDefinition> temp = new List<UFProfileDefinition>();

            try
            {

                ipDB = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - getAllUserFields", m_LogType);

                if (ipDB.Status == 1)
                {
                    string select = "Select DISTINCT UFProfileDefinition.ID, UFProfileDefinition.FieldName "
                                  + "from UFProfileDefinition, ProfileUFs, Profile "
                                  + "where Profile.Type = @1 AND ProfileUFs.ProfileID = Profile.ID AND ProfileUFs.UFProfileDefinitionID = UFProfileDefinition.ID "
                                  + "ORDER BY UFProfileDefinition.FieldName";

                    if (ipDB.Select(ref rdr, select, _type) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (rdr.Read())
                        {
                            UFProfileDefinition ufpd = new UFProfileDefinition();
                            ufpd.ID.Value = rdr.GetInt32(0);
                            ufpd.FieldName.Value = rdr.GetString(1);
                            temp.Add(ufpd);
                        }
                    }
                    else
                        CLog.Log.AddError(m_LogType, "MetaData - getAllUserFields - Error : Select not OK");
                }
                else
                    CLog.Log.AddError(m_LogType, "MetaData - getAllUserFields - Error : DB not Connected");

                return temp;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return null;
            }
            finally
            {
                try
                {
                    if (rdr != null)
                    {
                        rdr.Close();
                        rdr = null;
                    }

                    if (ipDB != null)
                    {
                        ipDB.Destroy();
                        ipDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
    }
}
