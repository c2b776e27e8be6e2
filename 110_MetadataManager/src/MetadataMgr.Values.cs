/*
 * Loads and stores the values of user fields (UFs) attached to sessions and profiles.
 * loadCurrentSession builds the static s_CurrentSession for a user. It picks a session, attaches a
 * logsheet meta profile, fills session UF values, and then adds one SessionProfile for each of
 * five profile types, filling their UF values from the per-user CurrentUFValues table.
 * LoadMetadatasWithValues and getActualValues read the real column values of one element, using
 * one SELECT per table. The SaveValues overloads reduce ProfileUFs or SessionUFs lists to
 * definition lists and open and destroy a connection around the save. Most methods log exceptions
 * and return null, "" or false instead of throwing.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using IpdDataObject;
using log = Log.CLog.Log;
using CIpRemoteDb;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using CAVSP;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;


namespace MetadataManager
{
    public partial class MetadataMgr
    {
        /// <summary>
        /// Rebuilds s_CurrentSession for the user in a fixed order. The session is chosen first
        /// because the profile fallbacks search lsp, which is read from that session. The session
        /// is the user's current one, else the default one, else a new Session. If no step throws,
        /// five SessionProfiles are appended in the order NETWORK, ROUTING, MEDIA, PROGRAMME,
        /// LOGSHEET. Entries already in SessionProfiles are kept, because the list is only created
        /// when it is null.
        /// </summary>
        private static void loadCurrentSession(int _userID)
        {
            try
            {
                s_CurrentSession = Manager.getUserCurrentSession(_userID);
                if (s_CurrentSession != null)
                {
                    if (s_CurrentSession.ID.Value == 0)
                    {
                        // do nothing
                    }
                }
                else
                {
                    s_CurrentSession = Manager.getDefaultSession();
                    if (s_CurrentSession == null)
                    {
                        s_CurrentSession = new Session();
                    }
                }

                // The user's own logsheet meta profile wins, and the default one is used only when
                // the user has none.
                s_CurrentSession.LogsheetMetaProfile = Manager.getUserCurrentLogsheetMetaProfile(_userID);
                if (s_CurrentSession.LogsheetMetaProfile == null)
                {
                    s_CurrentSession.LogsheetMetaProfile = Manager.getDefaultLogsheetMetaProfile();
                }
               

                // Session UF current values are loaded before the profiles so the session is
                // complete before any profile is attached to it.
                Manager.loadUFCurrentValues(s_CurrentSession, _userID);
                // lsp holds the profiles already linked to the chosen session. It is read only in
                // the else branches, as the fallback when the user has no stored profile of a
                // type.
                List<SessionProfile> lsp = Manager.GetSessionProfileForSession(s_CurrentSession);
                if (s_CurrentSession.SessionProfiles == null)
                {
                    s_CurrentSession.SessionProfiles = new List<SessionProfile>();
                }

                // A result of -1 is treated as "user has no stored profile of this type".
                // Otherwise a Profile is built from the ID and type and loaded from the database.
                int idProf = Manager.getUserCurrentProfile(_userID, (byte)PROFILETYPE.NETWORK);
                if (idProf != -1)
                {
                    Profile prof = new Profile();
                    prof.ID.Value = idProf;
                    prof.Type.Value = (byte)PROFILETYPE.NETWORK;
                    prof.LoadFromDB(true);
                    SessionProfile sp = new SessionProfile();
                    sp.Session = s_CurrentSession;
                    sp.Profile = prof;
                    s_CurrentSession.SessionProfiles.Add(sp);
                    Manager.loadUFCurrentValues(prof, _userID);
                }
                else
                {
                    SessionProfile sp = new SessionProfile();
                    sp.Session = s_CurrentSession;
                    // The fallback is the session's profile of this type. getProfileForType also
                    // returns null when that profile has ID -1, and then a blank Profile is used
                    // with only its Type set. Either way exactly one entry is added for NETWORK.
                    sp.Profile = Manager.getProfileForType(lsp, (byte)PROFILETYPE.NETWORK);
                    if (sp.Profile == null)
                    {
                        sp.Profile = new Profile();
                        sp.Profile.Type.Value = (byte)PROFILETYPE.NETWORK;
                    }
                    s_CurrentSession.SessionProfiles.Add(sp);
                    Manager.loadUFCurrentValues(sp.Profile, _userID);
                }

                // Same pattern as NETWORK, here for the ROUTING profile: the stored user profile
                // if there is one, else the session's, else a blank one.
                int idSysProf = Manager.getUserCurrentProfile(_userID, (byte)PROFILETYPE.ROUTING);
                if (idSysProf != -1)
                {
                    Profile prof = new Profile();
                    prof.ID.Value = idSysProf;
                    prof.Type.Value = (byte)PROFILETYPE.ROUTING;
                    prof.LoadFromDB(true);
                    SessionProfile sp = new SessionProfile();
                    sp.Session = s_CurrentSession;
                    sp.Profile = prof;
                    s_CurrentSession.SessionProfiles.Add(sp);
                    Manager.loadUFCurrentValues(prof, _userID);
                }
                else
                {
                    SessionProfile sp = new SessionProfile();
                    sp.Session = s_CurrentSession;
                    sp.Profile = Manager.getProfileForType(lsp, (byte)PROFILETYPE.ROUTING);
                    if (sp.Profile == null)
                    {
                        sp.Profile = new Profile();
                        sp.Profile.Type.Value = (byte)PROFILETYPE.ROUTING;
                    }
                    s_CurrentSession.SessionProfiles.Add(sp);
                    Manager.loadUFCurrentValues(sp.Profile, _userID);
                }


                // Same pattern for the MEDIA profile type.
                int idMedProf = Manager.getUserCurrentProfile(_userID, (byte)PROFILETYPE.MEDIA); 
                if (idMedProf != -1)
                {
                    Profile prof = new Profile();
                    prof.ID.Value = idMedProf;
                    prof.Type.Value = (byte)PROFILETYPE.MEDIA;
                    prof.LoadFromDB(true);
                    SessionProfile sp = new SessionProfile();
                    sp.Session = s_CurrentSession;
                    sp.Profile = prof;
                    s_CurrentSession.SessionProfiles.Add(sp);
                    Manager.loadUFCurrentValues(prof, _userID);
                }
                else
                {
                    SessionProfile sp = new SessionProfile();
                    sp.Session = s_CurrentSession;
                    sp.Profile = Manager.getProfileForType(lsp, (byte)PROFILETYPE.MEDIA);
                    if (sp.Profile == null)
                    {
                        sp.Profile = new Profile();
                        sp.Profile.Type.Value = (byte)PROFILETYPE.MEDIA;
                    }
                    s_CurrentSession.SessionProfiles.Add(sp);
                    Manager.loadUFCurrentValues(sp.Profile, _userID);
                }

                // Same pattern for the PROGRAMME profile type.
                int idProg = Manager.getUserCurrentProfile(_userID, (byte)PROFILETYPE.PROGRAMME); 
                if (idProg != -1)
                {
                    Profile prof = new Profile();
                    prof.ID.Value = idProg;
                    prof.Type.Value = (byte)PROFILETYPE.PROGRAMME;
                    prof.LoadFromDB(true);
                    SessionProfile sp = new SessionProfile();
                    sp.Session = s_CurrentSession;
                    sp.Profile = prof;
                    s_CurrentSession.SessionProfiles.Add(sp);
                    Manager.loadUFCurrentValues(prof, _userID);
                }
                else
                {
                    SessionProfile sp = new SessionProfile();
                    sp.Session = s_CurrentSession;
                    sp.Profile = Manager.getProfileForType(lsp, (byte)PROFILETYPE.PROGRAMME);
                    if (sp.Profile == null)
                    {
                        sp.Profile = new Profile();
                        sp.Profile.Type.Value = (byte)PROFILETYPE.PROGRAMME;
                    }
                    s_CurrentSession.SessionProfiles.Add(sp);
                    Manager.loadUFCurrentValues(sp.Profile, _userID);
                }

             

                // Same pattern for the LOGSHEET profile type, which is the last of the five
                // entries added.
                int idLogsheetProf = Manager.getUserCurrentProfile(_userID, (byte)PROFILETYPE.LOGSHEET);
                if (idLogsheetProf != -1)
                {
                    Profile prof = new Profile();
                    prof.ID.Value = idLogsheetProf;
                    prof.Type.Value = (byte)PROFILETYPE.LOGSHEET;
                    prof.LoadFromDB(true);
                    SessionProfile sp = new SessionProfile();
                    sp.Session = s_CurrentSession;
                    sp.Profile = prof;
                    s_CurrentSession.SessionProfiles.Add(sp);
                    Manager.loadUFCurrentValues(prof, _userID);  
                }
                else
                {
                    SessionProfile sp = new SessionProfile();
                    sp.Session = s_CurrentSession;
                    sp.Profile = Manager.getProfileForType(lsp, (byte)PROFILETYPE.LOGSHEET);
                    if (sp.Profile == null)
                    {                        
                        sp.Profile = new Profile();
                        sp.Profile.Type.Value = (byte)PROFILETYPE.LOGSHEET;
                    }
                    s_CurrentSession.SessionProfiles.Add(sp);
                    Manager.loadUFCurrentValues(sp.Profile, _userID);
                }
               
                // The notification is inside the try, so it fires only when every step above
                // succeeded.
                NotifyCurrentAllMetadataChanged();
            }
            catch (Exception e)
            {              
                // After an exception s_CurrentSession may be left half filled, for example with
                // only some of the five profiles attached, and no notification is sent.
                Log.CLog.Log.AddException(101, e);    
            }
        }

        /// <summary>
        /// Fetches the ProfileUFs rows by profile ID. For each row it reloads the definition from
        /// the database and sets its CurrentValue to the user's stored value, or to "" when none is
        /// stored. ProfileUFs on the profile is replaced only when the fetch returns a non-empty
        /// list, so an empty result leaves the previous list in place. A null profile returns at
        /// once.
        /// </summary>
        public void loadUFCurrentValues(Profile _profile , int _userID)
        {
            try
            {
                if (_profile == null)
                {
                    return;
                }
                List<ProfileUFs> profUFs = getProfileUFsForProfile(_profile.ID.Value);
                if (profUFs != null && profUFs.Count > 0)
                {
                    _profile.ProfileUFs = profUFs;
                    foreach (ProfileUFs p in profUFs)
                    {
                        p.UFProfileDefinition = new UFProfileDefinition();
                        p.UFProfileDefinition.ID.Value = p.UFProfileDefinitionID.Value;
                        p.UFProfileDefinition.LoadFromDB(true);
                        // UFKIND.PROFILE is passed so the lookup matches only profile-kind rows.
                        // The same UF ID can also have a session-kind row in CurrentUFValues.
                        p.UFProfileDefinition.CurrentValue.Value = getCurrentUFValue((int)p.UFProfileDefinitionID, _userID , (byte)UFKIND.PROFILE);
                    }
                }
            }
            catch (Exception e)
            {
                log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Session counterpart of the profile overload. It fetches SessionUFs by session ID,
        /// reloads each UFSessionDefinition, and stores the user's current value with kind SESSION.
        /// A null session or an empty result leaves the session unchanged.
        /// </summary>
        public void loadUFCurrentValues(Session _session, int _userID)
        {
            try
            {
                if (_session == null)
                {
                    return;
                }
                List<SessionUFs> SessionUFs = getSessionUFsForSession(_session.ID.Value);
                if (SessionUFs != null && SessionUFs != null && SessionUFs.Count > 0)
                {
                    _session.SessionUFs = SessionUFs;
                    foreach (SessionUFs p in SessionUFs)
                    {
                        p.UFSessionDefinition = new UFSessionDefinition();
                        p.UFSessionDefinition.ID.Value = p.UFSessionDefinitionID.Value;
                        p.UFSessionDefinition.LoadFromDB(true);
                        p.UFSessionDefinition.CurrentValue.Value = getCurrentUFValue((int)p.UFSessionDefinitionID, _userID , (byte)UFKIND.SESSION);
                    }
                }
            }
            catch (Exception e)
            {
                log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Returns the stored current value for one UF, keyed by user, UF ID and kind (profile or
        /// session). It returns "" when Status is not 1, when Scalar does not report OK, when there
        /// is no row, when the column is NULL, or on any exception. The connection is opened per
        /// call and destroyed in finally, which also runs on the early return at 270.
        /// </summary>
        public string getCurrentUFValue(int _ID, int _userID , byte _type)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - getCurrentUFValue", m_LogType);
            try
            {
                string strSQL = "Select CurrentValue from CurrentUFValues where UserID = @1 and UFID = @2 and Type = @3";
                if (ipRemoteDb.Status == 1)
                {
                    object storedUFValue = null;

                    if (ipRemoteDb.Scalar(ref storedUFValue, strSQL, _userID, _ID, _type) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (storedUFValue != null && !(storedUFValue is DBNull))
                        {
                            // The value is cast straight to string. A non-string column type would
                            // throw InvalidCastException, which is caught below and turns into "".
                            return (string)storedUFValue;
                        }
                    }
                    else
                    {
                        log.AddError(m_LogType, "MetaData - getCurrentUFValue - Error : Update not OK");
                    }
                }
                else
                {
                    log.AddError(m_LogType, "MetaData - getCurrentUFValue - Error : DB not Connected");
                } 
                return "";
            }
            catch (System.Exception e)
            {
                log.AddException(m_LogType, e);
                return "";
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
                catch (System.Exception e)
                {
                    log.AddException(m_LogType, e);
                }
            }
        }

   

        /// <summary>
        /// Returns the profile of the first SessionProfile whose type matches. If that first match
        /// has ID -1 it returns null and does not look further. For example, with [ROUTING id 5,
        /// NETWORK id -1, NETWORK id 7] and type NETWORK, the result is null. A null or empty list
        /// also gives null, and so does an entry with a null Profile, because the
        /// NullReferenceException is caught and logged.
        /// </summary>
        public Profile getProfileForType(List<SessionProfile> _sessProfs , byte _type)
        {
            try
            {
                if (_sessProfs != null && _sessProfs.Count > 0)
                {
                    foreach (SessionProfile sp in _sessProfs)
                    {
                        if (sp.Profile.Type.Value == _type)
                        {
                            if (sp.Profile.ID.Value == -1)
                            {
                                return null;   
                            }
                            return sp.Profile;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                log.AddException(m_LogType, e);
            }
            return null;   

        }

       

    

        /// <summary>
        /// Opens its own connection, delegates to the overload that takes a connection, and
        /// destroys the connection in finally even when the load fails.
        /// </summary>
        public void LoadProfileWithDefaultValues(Profile _profile)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("LoadProfileWithDefaultValues", m_LogType);
                LoadProfileWithDefaultValues(ipRemoteDb, _profile);
            }
            catch (Exception e)
            {
                log.AddException(m_LogType, e);
            }
            finally
            {
                if (ipRemoteDb != null)
                {
                    ipRemoteDb.Destroy();
                    ipRemoteDb = null;
                }
            }
        }

        /// <summary>
        /// Uses the caller's connection and leaves it open, so the caller keeps ownership. It loads
        /// only the UF rows and their definitions. No per-user current value is looked up, unlike
        /// in loadUFCurrentValues. If the UF fetch returns null, the foreach throws, the exception
        /// is logged, and ProfileUFs stays null.
        /// </summary>
        public void LoadProfileWithDefaultValues(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, Profile _profile)
        {
            try
            {
                _profile.ProfileUFs = getProfileUFsForProfile(_ipRemoteDb, _profile.ID.Value);
                foreach (ProfileUFs pu in _profile.ProfileUFs)
                {
                    pu.UFProfileDefinition = getUFProfileDefinition(_ipRemoteDb, pu.UFProfileDefinitionID.Value);
                }
            }
            catch (Exception e)
            {
                log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Session counterpart that uses no connection argument. A null UF list is guarded, so the
        /// session simply ends up with no definitions loaded.
        /// </summary>
        public void LoadSessionWithDefaultValues(Session _session)
        {
            try
            {
                _session.SessionUFs = getSessionUFsForSession(_session.ID.Value);
                if (_session.SessionUFs != null)
                {
                    foreach (SessionUFs s in _session.SessionUFs)
                    {
                        s.UFSessionDefinition = getUFSessionDefinition(s.UFSessionDefinitionID.Value);
                    }
                }
            }
            catch (Exception e)
            {
                log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Loads the session and profile by ID, each with its UF definitions, and then fills every
        /// definition's CurrentValue from the element's own database row. It returns the session
        /// and gives the profile through the out parameter. After an exception both objects are
        /// returned as far as they were built, and _profile may still be null.
        /// </summary>
        public Session LoadMetadatasWithValues(int _ElementID, int _SessionID, int _ProfileID, PROFILETYPE _type, out Profile _profile)
        {
            Session sess = null;
            _profile = null;
            try
            {
                sess = new Session();
                sess.ID.Value = _SessionID;
                sess.LoadFromDB(false);
                sess.SessionUFs = getSessionUFsForSession(_SessionID);
                if (sess.SessionUFs != null)
                {
                    foreach (SessionUFs s in sess.SessionUFs)
                    {
                        s.UFSessionDefinition = new UFSessionDefinition();
                        s.UFSessionDefinition.ID.Value = s.UFSessionDefinitionID.Value;
                        s.UFSessionDefinition.LoadFromDB(false);
                    }
                }

                _profile = new Profile();
                _profile.ID.Value = _ProfileID;
                _profile.Type.Value = (byte)_type;
                _profile.LoadFromDB(false);
                _profile.ProfileUFs = getProfileUFsForProfile(_ProfileID);
                // A null ProfileUFs list is iterated as an empty list, so the loop is skipped
                // instead of throwing.
                foreach (ProfileUFs pu in _profile.ProfileUFs ?? new List<ProfileUFs>())
                {
                    pu.UFProfileDefinition = new UFProfileDefinition();
                    pu.UFProfileDefinition.ID.Value = pu.UFProfileDefinitionID.Value;
                    pu.UFProfileDefinition.LoadFromDB(false);
                }
                // The lists hold the same definition objects that are attached to _profile and
                // sess. This is why the values getActualValues writes appear in the returned
                // objects. Null entries map to null.
                getActualValues(_profile.ProfileUFs == null ? null : _profile.ProfileUFs.ConvertAll<UFProfileDefinition>(_pf => _pf == null ? null : _pf.UFProfileDefinition),
                    sess.SessionUFs == null ? null : sess.SessionUFs.ConvertAll<UFSessionDefinition>(_sf => _sf == null ? null : _sf.UFSessionDefinition), 
                    _ElementID, _type);
            }
            catch (Exception e)
            {
                log.AddException(m_LogType, e);
            }
            return sess;
        }

        public void getActualValues(List<UFProfileDefinition> _fieldsProfile, List<UFSessionDefinition> _fieldsSession, int _IDElement, PROFILETYPE _type)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            SqlDataReader dr = null;
            try
            {
                string sFK = GetFKName(_type); 

                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("My Function Name", m_LogType);

                if (_fieldsProfile != null)
                {
                    Dictionary<string, List<UFProfileDefinition>> fieldsByTable = GetFieldsByTable(_fieldsProfile);
                    foreach (string table in fieldsByTable.Keys)
                    {
                        string t = table;
                        // Profile fields grouped under an empty table name are read from the
                        // default table for the profile type.
                        if (t == "")
                        {
                            t = getTableName((byte)_type); 
                        }

                        // Column names are written straight into the SQL text, and only the
                        // element ID is bound as a parameter. Each group must hold at least one
                        // field, because element [0] is read.
                        string sSelect = "SELECT " + fieldsByTable[table][0].ColumnName.Value;
                        for (int i = 1; i < fieldsByTable[table].Count; i++)
                        {
                            sSelect += ", " + fieldsByTable[table][i].ColumnName.Value;
                        }
                        sSelect += " FROM " + t + " WHERE " + sFK + " = @1 ";

                        // The previous reader is closed and reset before each query. The finally
                        // block closes only the last reader that was assigned.
                        if (dr != null)
                        {
                            dr.Close();
                        }
                        dr = null;
                        if (ipRemoteDb.Select(ref dr, sSelect, _IDElement) != TorvoLinReturnCode.General.Default.OK)
                        {
                            // On a failed select, the fields of this table keep their previous
                            // CurrentValue, and the loop goes on to the next table.
                            log.AddError(m_LogType, "Unable to Select Profile UserField Value for " + sFK + " = " + _IDElement.ToString());
                        }
                        else
                        {
                            // When no row matches, the fields of this table are left unchanged.
                            if (dr.Read())
                            {
                                string s = "";
                                foreach (UFProfileDefinition udef in fieldsByTable[table])
                                {
                                    s = udef.ColumnName.Value;
                                    // The select list may use bracketed names, but GetOrdinal
                                    // needs the bare column name. For example "[Date]" becomes
                                    // "Date". Replace removes every bracket, not only those at the
                                    // ends. An unknown name makes GetOrdinal throw, and that ends
                                    // the whole method through the outer catch, leaving later
                                    // tables unread.
                                    if (s.StartsWith("[") || s.EndsWith("]"))
                                    {
                                        s = s.Replace("[", "");
                                        s = s.Replace("]", "");
                                    }
                                    int pos = dr.GetOrdinal(s);
                                    if (dr.IsDBNull(pos))
                                    {
                                        udef.CurrentValue.SetToNull();
                                    }
                                    else
                                    {
                                        // Profile values are turned into strings according to the
                                        // field's declared UFTYPE, so dates, numbers and timecodes
                                        // each take their own reader call.
                                        udef.CurrentValue.Value = ObtainStringFromDatareader(dr, pos, (UFTYPE)udef.FieldType.Value);
                                    }
                                }
                            }
                        }
                    }
                }

                if (_fieldsSession != null)
                {
                    // Session fields are grouped using the profile type, so there is no
                    // empty-table fallback here as there is in the profile loop.
                    Dictionary<string, List<UFSessionDefinition>> fieldsByTable = GetFieldsByTable(_fieldsSession , _type);
                    foreach (string s_table in fieldsByTable.Keys)
                    {
                        string sSelect = "SELECT " + fieldsByTable[s_table][0].ColumnName.Value;
                        for (int i = 1; i < fieldsByTable[s_table].Count; i++)
                        {
                            sSelect += ", " + fieldsByTable[s_table][i].ColumnName.Value;
                        }
                        sSelect += " FROM " + s_table + " WHERE " + sFK + " = @1 ";

                        if (dr != null)
                        {
                            dr.Close();
                        }
                        dr = null;
                        if (ipRemoteDb.Select(ref dr, sSelect, _IDElement) != TorvoLinReturnCode.General.Default.OK)
                        {
                            log.AddError(m_LogType, "Unable to Select Session UserField Value for " + sFK + " = " + _IDElement.ToString());
                        }
                        else
                        {
                            if (dr.Read())
                            {
                                string s = "";
                                foreach (UFSessionDefinition udef in fieldsByTable[s_table])
                                {
                                    s = udef.ColumnName.Value;
                                    if (s.StartsWith("[") || s.EndsWith("]"))
                                    {
                                        s = s.Replace("[", "");
                                        s = s.Replace("]", "");
                                    }
                                    int pos = dr.GetOrdinal(s);
                                    if (dr.IsDBNull(pos))
                                    {
                                        udef.CurrentValue.SetToNull();
                                    }
                                    else
                                    {
                                        // Session values are read with GetString and no type
                                        // conversion. A non-string column throws
                                        // InvalidCastException, which ends the method and leaves
                                        // the remaining tables unread.
                                        udef.CurrentValue.Value = dr.GetString(pos);
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // The reader is closed before the connection is destroyed. Both steps are
                    // guarded so that a failure in either is only logged.
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Wraps the overload that takes a connection. It opens a connection for this one save and
        /// destroys it afterwards. It returns false if opening or saving throws, as well as when
        /// the inner save reports failure.
        /// </summary>
        public bool SaveValues(List<UFProfileDefinition> _fieldsProfile, List<UFSessionDefinition> _fieldsSession, int _IDElement, PROFILETYPE _type)
        {
            bool retVal = false;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("SaveValues", m_LogType);
                retVal =  SaveValues(ipRemoteDb, _fieldsProfile, _fieldsSession, _IDElement, _type);
            }
            catch (Exception e)
            {
                log.AddException(m_LogType, e);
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
                    log.AddException(m_LogType, e);
                }
            }
            return retVal;
        }

        //connection
        public bool SaveValues(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, List<ProfileUFs> _fieldsProfile, List<SessionUFs> _fieldsSession, int _IDElement, PROFILETYPE _type)
        {
            // Reduces each ProfileUFs or SessionUFs entry to its definition and saves through the
            // given connection, which stays open. A null list passes through as null. A null entry
            // makes the delegate throw, and the result is then false.
            bool retVal = false;
            try
            {


                retVal = SaveValues(_ipRemoteDb , _fieldsProfile == null ? null : 
                _fieldsProfile.ConvertAll<UFProfileDefinition>(delegate(ProfileUFs pu) 
                {
                    return pu.UFProfileDefinition;
                }),
                _fieldsSession == null ? null :
                _fieldsSession.ConvertAll<UFSessionDefinition>(delegate(SessionUFs su) 
                {
                    return su.UFSessionDefinition;
                }), _IDElement, _type);
            }
            catch (Exception e)
            {
                log.AddException(m_LogType, e);
            }
            return retVal;
        }

        //no connection
        public bool SaveValues(List<ProfileUFs> _fieldsProfile, List<SessionUFs> _fieldsSession, int _IDElement, PROFILETYPE _type)
        {
            // Same reduction as the connection overload, but it saves through the overload that
            // opens and destroys its own connection.
            bool retVal = false;
            try
            {


                retVal = SaveValues(_fieldsProfile == null ? null :
                _fieldsProfile.ConvertAll<UFProfileDefinition>(delegate(ProfileUFs pu)
                {
                    return pu.UFProfileDefinition;
                }),
                _fieldsSession == null ? null :
                _fieldsSession.ConvertAll<UFSessionDefinition>(delegate(SessionUFs su)
                {
                    return su.UFSessionDefinition;
                }), _IDElement, _type);
            }
            catch (Exception e)
            {
                log.AddException(m_LogType, e);
            }
            return retVal;
        }

        /// <summary>
        /// Turns one reader column into the string form kept in CurrentValue, choosing the reader
        /// call by the field's UFTYPE. DATE is formatted by CUtil, NUMBER is read as Int32, and TC
        /// is read as Int64. Any other type is read as a string. On any exception it logs and
        /// returns null, so the caller stores null as the value.
        /// </summary>
        private string ObtainStringFromDatareader(SqlDataReader _dataReader, int _position, UFTYPE _type)
        {
            string value = null;
            try
            {
                switch (_type)
                {
                    case UFTYPE.DATE:
                        value = RenlaNix.CUtilities.CUtil.DateTimeToDateString(_dataReader.GetDateTime(_position));
                        break;
                    case UFTYPE.NUMBER:
                        value = _dataReader.GetInt32(_position).ToString();
                        break;
                    case UFTYPE.TC:
                        TimeCode tc = new TimeCode();
                        // The Int64 is reinterpreted as ulong before formatting, so a negative
                        // stored value wraps: -1 becomes "18446744073709551615".
                        value = ((ulong)_dataReader.GetInt64(_position)).ToString();
                        break;
                    default:
                        value = _dataReader.GetString(_position);
                        break;
                }
            }
            catch (Exception e)
            {
                log.AddException(m_LogType, e);
            }
            return value;
        }

        /// <summary>
        /// Maps a stored string back to a typed object by UFTYPE. TEXT, COMBO, MEMO and any
        /// unlisted type stay strings, NUMBER becomes Int32, TC becomes Int64, and DATE becomes
        /// DateTime. A text that fails to parse, such as "abc" for NUMBER, throws FormatException,
        /// which is logged, and null is returned.
        /// </summary>
        private object FromStringMetadatValueToObject(string _value, UFTYPE _type)
        {
            object convertedValue = null;
            try
            {
                switch (_type)
                {
                    case UFTYPE.TEXT:
                    case UFTYPE.COMBO:
                    case UFTYPE.MEMO:
                        convertedValue = _value;
                        break;
                    case UFTYPE.NUMBER:
                        // A null or blank NUMBER becomes a boxed int 0 instead of a parse error.
                        if (_value == null || _value.Trim() == "")
                        {
                            convertedValue = 0;
                        }
                        else
                        {
                            convertedValue = Convert.ToInt32(_value);
                        }
                        break;
                    case UFTYPE.DATE:
                        DateTime dt;
                        // The result of DateStringToDateTime is not checked, so dt is whatever
                        // value the out parameter leaves.
                        RenlaNix.CUtilities.CUtil.DateStringToDateTime(_value, out dt);
                        convertedValue = dt;
                        break;
                    case UFTYPE.TC:
                        // A blank TC also yields a boxed int 0, not a long, while a non-blank TC
                        // yields an Int64.
                        if (_value == null || _value.Trim() == "")
                        {
                            convertedValue = 0;
                        }
                        else
                        {
                            convertedValue = Convert.ToInt64(_value);
                        }
                        break;
                    default:
                        convertedValue = _value;
                        break;
                }
            }
            catch (Exception e)
            {
                log.AddException(m_LogType, e);
            }
            return convertedValue;
        }
    }

}
