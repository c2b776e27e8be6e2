/*
 * Keeps a user's current session, profiles, logsheet meta profile and user-field (UF) current
 * values consistent between the tables UserSessionProfiles and CurrentUFValues and the static
 * cached session s_CurrentSession. Methods that write rows open their own CIpRemoteDb, create or
 * update rows (update first, then insert when no row matched) or delete them, and log failures
 * instead of throwing. Each connection is released in a finally block. The WithUfs setters write
 * the session or profile row first, then each UF value through setUserCurrentUFValue, which also
 * patches the cached session. Profile changes replace the matching cached SessionProfile and raise
 * that type's change event. The static Notify methods hand each event to
 * StaticMatrixFunction.DoBeginInvoke with CurrentSession as sender.
 */
using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;
using UserManager;
using CIpRemoteDb;
using IpdDataObject;
using CLog = Log.CLog;
using StatusPollingII;
using RenlaNix;
using ErrorManager;

namespace MetadataManager
{
    #region CMetadataMgr_Class

    /// <summary>
    /// Metadata manager Class
    /// </summary>
	public partial class MetadataMgr
	{
        #region Public Methods

        /// <summary>
        /// Delete all CurrentUF for the user of this type.
        /// </summary>
        /// <param name="_userID">Unique user identifier</param>
        /// <param name="_sessProfID">SessionID or ProfileID</param>
        /// <param name="_type">UF type(SessionUF/ProfileUF)</param>
        public void removeCurrentUFValues(Int32 _userID, Int32 _sessProfID, Byte _type)
        {
            // The connection is created before the try so the finally block can release it.
            // Because the constructor sits outside the try, an exception it throws leaves this
            // method uncaught.
            CIpRemoteDb.CIpRemoteDb Database = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - removeCurrentUFValues" , m_LogType);

            try
            {
                Int32 _rows = 0;

                // An unconnected database makes this method return without logging, unlike the
                // other methods here, which log "DB not Connected". The finally block still
                // destroys the connection.
                if (Database.Status != 1)
                    return;

                // The subquery picks the definition table from _type. SESSION reads SessionUFs,
                // and every other type value reads ProfileUFs. Example: _type = SESSION and
                // _sessProfID = 7 delete only this user's SESSION-type rows whose UFID is one of
                // session 7's UFSessionDefinitionID values.
                String sql = "delete from CurrentUFValues where UserID = @1 and Type = @2 and UFID in ";

                if (_type == (Byte)MetadataType.SESSION)
                    sql += "(select UFSessionDefinitionID from SessionUFs where SessionID = @3)";
                else
                    sql += "(select UFProfileDefinitionID from ProfileUFs where ProfileID = @3)";

                // The arguments after the SQL fill @1, @2 and @3 in order: user, type, session or
                // profile ID. The affected row count is not used, and only a non-OK return code is
                // logged.
                if (Database.Delete(out _rows, sql, _userID, _type, _sessProfID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    CLog.Log.AddError(m_LogType, "MetaData - removeCurrentUFValues - Error : Delete UFS not OK");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // A nested try means a failing Destroy is logged here instead of escaping the
                // finally block.
                try
                {
                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }        

        /// <summary>
        /// Change session in parameters and notify all clients
        /// </summary>
        /// <param name="_SessionID">Session ID to change</param>
        public void DoChangeSession(Int32 _SessionID)
        {
            // The session that gets applied comes from getDefaultSession: its ID, or 0 when it
            // returns null. The database is written only when that ID differs from the cached
            // CurrentSession's ID and is not -1. The profile-forcing block runs only when the user
            // may not change profiles and the ID is -1. In that block, every PROFILETYPE whose
            // profile ID differs between the target session and the current session is rewritten.
            // If any type changed, a CannotChangeSession error is reported and the session is
            // reloaded from the database.
            try
            {
                //Find the correct session to change
                Session _Session = getDefaultSession();

                //Initialise the boolean value
                Boolean _bProfileNotChange = false;

                //Put the session id in a variable
                if (_Session != null)
                    _SessionID = _Session.ID.Value;
                else
                    _SessionID = 0;

                //Compare that we really need to change the session
                if (_SessionID != CurrentSession.ID.Value && _SessionID != -1)
                {
                    //Call the database change session
                    Manager.setUserCurrentSession(CUserManager.UserManager.UserID, _SessionID);
                }

                //If we can't change the profile
                if (!CUserManager.UserManager.CanIChangeProfile() && _SessionID == -1)
                {
                    //Put the session profile of the session in a list
                    List<SessionProfile> _NewSelectedProfiles = GetSessionProfileForSession(_Session);

                    //Put the current session profile in a list
                    List<SessionProfile> _CurrentProfiles = CurrentSession.SessionProfiles;

                    //For each profiletype
                    foreach(Int32 _PType in Enum.GetValues(typeof(PROFILETYPE)))
                    {
                        //Retreive the profiles in both list for the correct type
                        Profile _NewSelectedProfile = getProfileForType(_NewSelectedProfiles, (Byte)_PType);
                        // Both lookups use the same PROFILETYPE value, so the comparison below is
                        // always between profiles of one type. A missing profile on either side is
                        // replaced by a new Profile before the IDs are compared.
                        Profile _CurrentProfile = getProfileForType(_CurrentProfiles, (Byte)_PType);

                        //If one of them is null then just new a profile.
                        if (_NewSelectedProfile == null)
                            _NewSelectedProfile = new Profile();
                        // Without these substitutions the ID comparison below would throw on a
                        // type that exists in only one of the two lists. That exception would be
                        // caught by the outer handler and would abort the remaining types.
                        if (_CurrentProfile == null)
                            _CurrentProfile = new Profile();

                        //If they are both filled and in different id then get the profileuf for the new selected one, change
                        //the current profile in database with the new selected one and change the boolean as true.
                        if (_NewSelectedProfile != null && _CurrentProfile != null && _CurrentProfile.ID.Value != _NewSelectedProfile.ID.Value)
                        {
                            // The flag is set as soon as one type differs, so the error report and
                            // reload below run once, after the loop, not once per type.
                            _bProfileNotChange = true;
                            // The UF list of the new profile is loaded from its ID and attached.
                            // The next call writes only the profile row, not the UF values.
                            _NewSelectedProfile.ProfileUFs = getProfileUFsForProfile((Int32)_NewSelectedProfile.ID);
                            // Only the UserSessionProfiles row for this user and profile type is
                            // updated, through the Manager instance.
                            Manager.setUserCurrentProfile(CUserManager.UserManager.UserID, _NewSelectedProfile != null ? _NewSelectedProfile.ID.Value : 0, (Byte)_PType);
                        }
                    }

                    //If we change at least one profile then display a error message and reload the current session in gui
                    if (_bProfileNotChange)
                    {
                        //Reload current session and metadatas
                        CErrorManager.ErrorManager.AddError(null, ErrorCode.MetaData.CannotChangeSession);
                        // Reloading replaces the cached session with what the database now holds,
                        // including the profiles forced above.
                        loadCurrentSession(CUserManager.UserManager.UserID);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Change the current session of a user (in database), load the ufs and call database
        /// </summary>
        /// <param name="_userID">Unique user identifier</param>
        /// <param name="_session">Session loaded from database</param>        
        public void setUserCurrentSessionWithUfs(Int32 _userID, Session _session)
        {
            // Same as the three-argument overload with _loadProfiles set to true, so the session
            // is reloaded and profiles are refreshed.
            setUserCurrentSessionWithUfs(_userID, _session, true);
        }



        /// <summary>
        /// Change the current session of a user (in database), load the ufs and call database
        /// </summary>
        /// <param name="_userID">Unique user identifier</param>
        /// <param name="_session">Session loaded from database</param>
        /// <param name="_loadProfiles">True will load the session profiles and notify components</param>
        public void setUserCurrentSessionWithUfs(Int32 _userID, Session _session, Boolean _loadProfiles)
        {
            try
            {
                // The session row is written first. With _loadProfiles true, this also reloads the
                // cached session through loadCurrentSession. The UF values of the passed _session
                // are written afterwards, so they overwrite whatever the reload put into the
                // cache. A null _session throws here and is only logged.
                setUserCurrentSession(_userID, _session.ID.Value, _loadProfiles);
                if (_session.SessionUFs != null)
                {
                    foreach (SessionUFs ufs in _session.SessionUFs)
                    {
                        // Each session UF is written with type SESSION. The profile type NONE is
                        // only consulted if setUserCurrentUFValue falls through to its profile
                        // branch, which happens when the cached SessionUFs list is null.
                        setUserCurrentUFValue(_userID, ufs.UFSessionDefinitionID.Value, ufs.UFSessionDefinition.CurrentValue.Value, (Byte)MetadataType.SESSION, (Byte)MetadataType.NONE);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Change the current profile of this user (in database), load the currentUfValues for a profile and call database
        /// </summary>
        /// <param name="_userID">Unique user identifier</param>
        /// <param name="_profile">Profile loaded from database</param>
        public void setUserCurrentProfileWithUfs(Int32 _userID, Profile _profile)
        {
            try
            {
                // Nothing is written or notified when the user ID is 0 or negative, or when there
                // is no cached session. This case is not logged.
                if(_userID > 0 && s_CurrentSession != null)
                {                    
                    // The profile row is keyed by the profile's own Type, so only the entry for
                    // that profile type changes.
                    setUserCurrentProfile(_userID, _profile.ID.Value, _profile.Type.Value);

                    if (_profile.ProfileUFs != null)
                    {
                        foreach (ProfileUFs ufs in _profile.ProfileUFs)
                        {
                            // Every UF of the profile is written with type PROFILE and the
                            // profile's type. Those same arguments let setUserCurrentUFValue find
                            // this type's profile in the cache.
                            setUserCurrentUFValue(_userID, ufs.UFProfileDefinitionID.Value, ufs.UFProfileDefinition.CurrentValue.Value, (Byte)MetadataType.PROFILE, _profile.Type.Value);
                        }
                    }

                    // The first cached SessionProfile of the same type gets the new profile. If no
                    // entry of that type exists, the cache gains nothing, and only the database
                    // rows reflect the change.
                    for (Int32 i = 0; i < s_CurrentSession.SessionProfiles.Count; i++)
                    {
                        SessionProfile sp = s_CurrentSession.SessionProfiles[i];
                        if (sp.Profile.Type.Value == _profile.Type.Value)
                        {
                            sp.Profile = _profile;
                            break;
                        }
                    }

                    // Each handled profile type raises its own change event. Types without a case
                    // here, such as ANCILLARYKEYWORD, raise none.
                    switch ((PROFILETYPE)_profile.Type.Value)
                    {
                        case PROFILETYPE.ASSET:
                            NotifyCurrentMetadataClipChanged();
                            break;

                        case PROFILETYPE.PLAYLIST:
                            NotifyCurrentMetadataPlaylistChanged();
                            break;

                        case PROFILETYPE.LOGSHEET:
                            NotifyCurrentMetadataLogSheetChanged();
                            break;

                        case PROFILETYPE.LOG:
                            NotifyCurrentMetadataLogChanged();
                            break;

                        case PROFILETYPE.BIN:
                            NotifyCurrentMetadataBinChanged();
                            break;

                        case PROFILETYPE.TIMELINE:
                            NotifyCurrentMetadataTimeLineChanged();
                            break;
                        default:
                            break;

                    }                     
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Change the current session of a user (in database)
        /// </summary>
        public void setUserCurrentSession(Int32 _userID, Int32 _sessionID)
        {
            // Forwards with _loadProfiles set to true, so callers of this overload always get a
            // reloaded session.
            setUserCurrentSession(_userID, _sessionID, true);
        }

        /// <summary>
        /// Change the current session of a user (in database)
        /// </summary>
        /// <param name="_userID">Unique user identifier</param>
        /// <param name="_sessionID">Unique session identifier as defined in table Session</param>
        /// <param name="_loadProfiles">True will load the session profiles and notify components</param>
        public void setUserCurrentSession(Int32 _userID, Int32 _sessionID, Boolean _loadProfiles)
        {
            // The connection is created before the try so the finally block can release it
            // whatever happens below.
            CIpRemoteDb.CIpRemoteDb Database = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - setUserCurrentSession" , m_LogType);

            try
            {
                // _rows receives the affected row count from Update. A count of 0 means the user
                // has no session row yet.
                Int32 _rows = 0;                

                // remove current value in database first
                if (s_CurrentSession != null)
                {
                    // The old session's UF values are deleted while s_CurrentSession still holds
                    // the old ID. After the reload below, that ID would no longer be available.
                    // removeCurrentUFValues opens a separate connection of its own.
                    removeCurrentUFValues(_userID, s_CurrentSession.ID.Value, (Byte)MetadataType.SESSION);
                }

                // The row for the session type is keyed by UserID and Type. It is updated first
                // and inserted only when no row matched.
                String sql = "Update UserSessionProfiles set SessProfID = @1 where UserID = @2 and Type = @3";

                if (Database.Status == 1)
                {
                    if (Database.Update(out _rows, sql, _sessionID, _userID, (Byte)MetadataType.SESSION) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        // Example: a first-time user has no row, so Update returns OK with 0 rows
                        // and the insert creates the row. A failing Update logs an error and
                        // inserts nothing.
                        if (_rows == 0)
                        {
                            sql = "insert into UserSessionProfiles (UserID,SessProfID,Type) values(@1,@2,@3)";

                            if (Database.Insert(out _rows, sql, _userID, _sessionID, (Byte)MetadataType.SESSION) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                CLog.Log.AddError(m_LogType, "MetaData - setUserCurrentSession - Error : Insert not OK");
                        }
                    }
                    else
                        CLog.Log.AddError(m_LogType, "MetaData - setUserCurrentSession - Error : Update not OK");                    
                }
                else
                    CLog.Log.AddError(m_LogType, "MetaData - setUserCurrentSession - Error : DB not Connected");     
                
                // The reload runs even when the database step failed or was skipped. The cache
                // then shows whatever the database still contains.
                if (_loadProfiles)
                {
                    loadCurrentSession(_userID);                    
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
                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Change the Metadata profile of a user (in database)
        /// </summary>
        public void setUserCurrentMetaProfile(Int32 _userID, Int32 _MetaProfileID)
        {
            // The connection is created before the try so the finally block can release it.
            CIpRemoteDb.CIpRemoteDb Database = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - setUserCurrentProfile" , m_LogType);

            try
            {
                Int32 _rows = 0;

                String sql = "Update UserSessionProfiles set SessProfID = @1 where UserID = @2 and Type = @3";

                if (Database.Status == 1)
                {
                    // The same update-then-insert pattern as for sessions, but with Type
                    // METAPROFILE and no ProfileType column.
                    if (Database.Update(out _rows, sql, _MetaProfileID, _userID, (Byte)MetadataType.METAPROFILE) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (_rows == 0)
                        {
                            sql = "insert into UserSessionProfiles (UserID,SessProfID,Type) values(@1,@2,@3)";

                            if (Database.Insert(out _rows, sql, _userID, _MetaProfileID, (Byte)MetadataType.METAPROFILE) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                CLog.Log.AddError(m_LogType, "MetaData - setUserCurrentMetaProfile - Error : Insert not OK");
                        }
                    }
                    else
                        CLog.Log.AddError(m_LogType, "MetaData - setUserCurrentMetaProfile - Error : Update not OK");
                }
                else
                    CLog.Log.AddError(m_LogType, "MetaData - setUserCurrentMetaProfile - Error : DB not Connected");

                // The cached meta profile is replaced whatever the database outcome. A null
                // s_CurrentSession throws here, and the exception is logged.
                s_CurrentSession.LogsheetMetaProfile = new LogsheetMetaProfile();

                // A positive ID loads that meta profile and brings the user's ANCILLARYKEYWORD and
                // LOGSHEET profiles in line with the IDs it references. An ID of 0 or below clears
                // both types instead.
                if (_MetaProfileID > 0)
                {
                    s_CurrentSession.LogsheetMetaProfile.ID.Value = _MetaProfileID;
                    s_CurrentSession.LogsheetMetaProfile.LoadFromDB(false);

                    // The database's current ANCILLARYKEYWORD profile for the user is compared
                    // with the meta profile's AKProfileID. Only a mismatch triggers a profile
                    // switch, so an already matching profile is neither rewritten nor re-notified.
                    Int32 i = getUserCurrentProfile(_userID, (Byte)PROFILETYPE.ANCILLARYKEYWORD);
                    if (i != s_CurrentSession.LogsheetMetaProfile.AKProfileID.Value)
                    {
                        Profile ProfileToSet = new Profile();
                        ProfileToSet.ID.Value = s_CurrentSession.LogsheetMetaProfile.AKProfileID.Value;
                        // Default values come from LoadProfileWithDefaultValues only when the load
                        // succeeds. setUserCurrentProfileWithUfs runs on the next step whether or
                        // not the load succeeded.
                        if (ProfileToSet.LoadFromDB(false))
                        {
                            //Load default value with LastValue Profile
                            LoadProfileWithDefaultValues(ProfileToSet);
                        }
                        setUserCurrentProfileWithUfs(_userID, ProfileToSet);
                    }

                    // The same comparison and switch are repeated for the LOGSHEET profile against
                    // LogsheetProfileID.
                    i = getUserCurrentProfile(_userID, (Byte)PROFILETYPE.LOGSHEET);
                    if (i != s_CurrentSession.LogsheetMetaProfile.LogsheetProfileID.Value)
                    {
                        Profile ProfileToSet = new Profile();
                        ProfileToSet.ID.Value = s_CurrentSession.LogsheetMetaProfile.LogsheetProfileID.Value;
                        if (ProfileToSet.LoadFromDB(false))
                        {
                            //Load default value with LastValue Profile
                            LoadProfileWithDefaultValues(ProfileToSet);
                        }
                        setUserCurrentProfileWithUfs(_userID, ProfileToSet);
                    }
                }
                else
                {
                    // Each cleared type gets a fresh Profile with only its Type set.
                    // setUserCurrentProfileWithUfs then writes that profile and puts it into the
                    // cache for LOGSHEET and ANCILLARYKEYWORD. LOGSHEET also raises its change
                    // event.
                    Profile ProfileToSet = new Profile();
                    ProfileToSet.Type.Value = (Byte)PROFILETYPE.LOGSHEET;
                    setUserCurrentProfileWithUfs(_userID, ProfileToSet);

                    ProfileToSet = new Profile();
                    ProfileToSet.Type.Value = (Byte)PROFILETYPE.ANCILLARYKEYWORD;
                    setUserCurrentProfileWithUfs(_userID, ProfileToSet);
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
                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

      
        /// <summary>
        /// Change the current profile of a user (in database)
        /// </summary>
        /// <param name="_userID">Unique user identifier</param>        
        /// <param name="_profileID">Unique profile ID as defined in ProfileUFIds or EmissionProfiles</param>
        /// <param name="_type">Represents the type of the profile</param>
        public void setUserCurrentProfile(Int32 _userID, Int32 _profileID, Byte _type)
        {
            // The connection is created before the try so the finally block can release it.
            CIpRemoteDb.CIpRemoteDb Database = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - setUserCurrentProfile" , m_LogType);

            try
            {
                Int32 _rows = 0;

                // Profile rows need ProfileType in the key as well, because one user holds one
                // PROFILE row per profile type.
                String sql = "Update UserSessionProfiles set SessProfID = @1 where UserID = @2 and Type = @3 and ProfileType = @4";

                if (Database.Status == 1)
                {
                    // In the update, a profile ID of 0 is bound as DBNull.Value. The insert below
                    // binds _profileID exactly as given.
                    if (Database.Update(out _rows, sql, (_profileID != 0 ? ((Object)_profileID) : DBNull.Value), _userID, (Byte) MetadataType.PROFILE, _type) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        // No matching row for this user and profile type leads to an insert of a
                        // new row with all four columns.
                        if (_rows == 0)
                        {
                            sql = "insert into UserSessionProfiles (UserID,SessProfID,Type,ProfileType) values(@1,@2,@3,@4)";

                            if (Database.Insert(out _rows, sql, _userID, _profileID, (Byte)MetadataType.PROFILE, _type) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                CLog.Log.AddError(m_LogType, "MetaData - setUserCurrentProfile - Error : Insert not OK");
                        }
                    }
                    else
                        CLog.Log.AddError(m_LogType, "MetaData - setUserCurrentProfile - Error : Update not OK");
                }
                else
                    CLog.Log.AddError(m_LogType, "MetaData - setUserCurrentSession - Error : DB not Connected");                     
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
      

        /// <summary>
        /// Change the current session of a user (in database)
        /// </summary>
        /// <param name="_userID">Unique user identifier</param>        
        public void removeUserCurrentSession(Int32 _userID)
        {
            // The connection is created before the try so the finally block can release it.
            CIpRemoteDb.CIpRemoteDb Database = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - removeUserCurrentSession" , m_LogType);

            try
            {
                Int32 _rows = 0;

                if (Database.Status == 1)
                {
                    // remove current value in database first
                    removeCurrentUFValues(_userID, s_CurrentSession.ID.Value, (Byte)MetadataType.SESSION);

                    // This deletes the user's session-type row rather than setting it to NULL. A
                    // later setUserCurrentSession then finds 0 rows and inserts again.
                    String sql = "Delete from UserSessionProfiles where UserID = @1 and Type = @2";

                    if (Database.Delete(out _rows, sql, _userID, (Byte)MetadataType.SESSION) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        CLog.Log.AddError(m_LogType, "MetaData - removeUserCurrentSession - Error : Delete not OK");
                }
                else
                    CLog.Log.AddError(m_LogType, "MetaData - removeUserCurrentSession - Error : DB not Connected"); 

                // The cache is reset to ID 0 with an empty UF list even when the database step
                // failed or was skipped. No change event is raised.
                s_CurrentSession.ID.Value = 0;
                s_CurrentSession.SessionUFs = new List<SessionUFs>();                           
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Reset user current session UF values to default value. Usually done when
        /// we create a new session or user account.
        /// </summary>
        /// <param name="_userID">Unique user identifier</param>        
        public void resetCurrentSessionValuesToDefault(Int32 _userID)
        {
            // Only cached values change: each session UF's current value takes its DefaultValue.
            // Nothing is written to the database.
            try
            {
                if (s_CurrentSession != null && s_CurrentSession.SessionUFs != null)
                {
                    foreach (SessionUFs ufs in s_CurrentSession.SessionUFs)
                    {
                        ufs.UFSessionDefinition.CurrentValue.Value = ufs.DefaultValue.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reset user current profile UF values to default value. Usually done when
        /// we create a new profile or user account.
        /// </summary>
        /// <param name="_userID">Unique user identifier</param>        
        public void resetCurrentProfileValuesToDefault(Int32 _userID, Byte _type)       
        {
            // Like the session variant, this touches only the cached profile of the given type. It
            // does nothing when that type has no profile or the profile has no UF list.
            try
            {
                Profile _profile = getProfileForType(s_CurrentSession.SessionProfiles, _type);

                if (_profile != null && _profile.ProfileUFs != null)
                {
                    foreach (ProfileUFs ufs in _profile.ProfileUFs)
                    {
                        ufs.UFProfileDefinition.CurrentValue.Value = ufs.DefaultValue.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Remove all current profiles current ufs values for a given user
        /// </summary>
        /// <param name="_userID">User identifier</param>        
        public void removeAllUserCurrentProfile(Int32 _userID)
        {
            // The connection is created before the try so the finally block can release it.
            CIpRemoteDb.CIpRemoteDb Database = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - removeAllUserCurrentProfile" , m_LogType);

            try
            {
                Int32 _rows = 0;

                // Every PROFILE-type row of the user is deleted, whatever its ProfileType. The
                // cached session is left unchanged.
                String sql = "Delete from UserSessionProfiles where UserID = @1 and Type = @2";

                if (Database.Status == 1)
                {
                    // The UF values are removed only after the row delete succeeds. When the
                    // database is not connected, nothing happens and nothing is logged.
                    if (Database.Delete(out _rows, sql, _userID, (Byte)MetadataType.PROFILE) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        removeAllCurrentUFValuesForUser(_userID,(Byte)MetadataType.PROFILE);
                    else
                        CLog.Log.AddError(m_LogType, "MetaData - removeAllUserCurrentProfile - Error : Delete not OK");  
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
                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Remove the current ufs values for a given profile a for a given user.
        /// </summary>
        /// <param name="_userID">Unique user identifier</param>
        /// <param name="_type">Represents the type of the profile</param>
        public void removeUserCurrentProfile(Int32 _userID, Byte _type)
        {
            // Instead of deleting the row, this leaves the user with a row for this profile type
            // whose SessProfID is set to null. It then empties the cached entry for that type.
            CIpRemoteDb.CIpRemoteDb Database = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - removeUserCurrentProfile" , m_LogType);
            try
            {
                Int32 _rows = 0;
                // The count decides whether a row for this user and profile type has to be
                // inserted or updated.
                String sql = "Select count(*) from UserSessionProfiles where UserID = @1 and Type = @2 and ProfileType = @3";

                Object _result = null;

                if (Database.Scalar(ref _result, sql, _userID, (Byte)MetadataType.PROFILE, _type) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // Example: a count of 0 means no row exists, so one is inserted with a null
                    // profile ID. Any other count updates the existing rows.
                    if (Convert.ToInt32(_result) == 0)
                    {
                        sql = "Insert into UserSessionProfiles (UserID, SessProfID, Type, ProfileType) values (@1,@2,@3,@4)";
                        if (Database.Insert(out _rows, sql, _userID, null, (Byte)MetadataType.PROFILE, _type) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            CLog.Log.AddError(m_LogType, "MetaData - removeUserCurrentProfile - Error : Insert not OK");
                    }
                    else
                    {
                        sql = "Update UserSessionProfiles Set SessProfID = @1 where UserID = @2 and Type = @3 and ProfileType = @4 ";

                        if (Database.Status == 1)
                        {
                            // The UF values of the profile currently cached for this type are
                            // removed first, using that profile's ID. The ID is read before the
                            // cache entry is replaced below.
                            Profile _profile = getProfileForType(s_CurrentSession.SessionProfiles, _type);
                            if (_profile != null)
                            {
                                // remove the ufs
                                removeCurrentUFValues(_userID, _profile.ID.Value, (Byte)MetadataType.PROFILE);
                            }
                            // Null is bound for SessProfID. A failure is logged under the message
                            // "Delete not OK".
                            if (Database.Update(out _rows, sql, null, _userID, (Byte)MetadataType.PROFILE, _type) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                CLog.Log.AddError(m_LogType, "MetaData - removeUserCurrentProfile - Error : Delete not OK");
                        }
                        else
                            CLog.Log.AddError(m_LogType, "MetaData - removeUserCurrentProfile - Error : DB not Connected");

                    }
                }
               
                // The cache entry is replaced by a Profile carrying only the type, even when the
                // database steps failed. No change event is raised.
                Profile _Newprofile = new Profile();
                _Newprofile.Type.Value = _type;

                // Change value in current session
                for (Int32 i = 0; i < s_CurrentSession.SessionProfiles.Count; i++)
                {
                    SessionProfile sp = s_CurrentSession.SessionProfiles[i];
                    if (sp.Profile.Type.Value == _type)
                    {
                        sp.Profile = _Newprofile;
                        break;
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
                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Update a current UFs value for a session or profile in database and in current session.
        /// </summary>
        /// <param name="_userID">Unique user identifier</param>
        /// <param name="_ufID">UF identifier</param>
        /// <param name="_value">UF New value</param>
        /// <param name="_type">Type (session uf or profile uf)</param>
        /// <param name="_profileType">Represents the type of the profile</param>
        public void setUserCurrentUFValue(Int32 _userID, Int32 _ufID, String _value, Byte _type, Byte _profileType)       
        {
            // The database row is found by UFID, UserID and Type. ExistInDB decides between update
            // and insert, so repeated calls never create a second row. The cache is patched
            // afterwards.
            try
            {
                CurrentUFValues _currentUfValue = new CurrentUFValues();
                _currentUfValue.UFID.Value = _ufID;
                _currentUfValue.UserID.Value = _userID;
                _currentUfValue.Type.ValueByte = _type;

                if (_currentUfValue.ExistInDB(true))
                {
                    _currentUfValue.CurrentValue.Value = _value;
                    _currentUfValue.UpdateInDB(true);
                }
                else
                {
                    _currentUfValue.CurrentValue.Value = _value;
                    _currentUfValue.InsertInDB(true);
                }

                // Session UFs are matched by UFSessionDefinitionID, and every matching entry is
                // updated because the loop does not break. A SESSION call whose cached SessionUFs
                // list is null falls through to the profile branch below.
                if (_type == (Byte) MetadataType.SESSION && s_CurrentSession.SessionUFs != null)
                {
                    foreach (SessionUFs ufs in s_CurrentSession.SessionUFs)
                    {
                        if (ufs.UFSessionDefinitionID.Value == _ufID)
                        {
                            ufs.UFSessionDefinition.CurrentValue.Value = _value;
                        }
                    }
                }
                else
                {
                    // Profile UFs are found through the cached profile of _profileType. When that
                    // type has no profile, only the database is updated.
                    Profile _profile = getProfileForType(s_CurrentSession.SessionProfiles, _profileType);
                    if (_profile != null && _profile.ProfileUFs != null)
                    {
                        foreach (ProfileUFs ufs in _profile.ProfileUFs)
                        {
                            if (ufs.UFProfileDefinitionID.Value == _ufID)
                            {
                                ufs.UFProfileDefinition.CurrentValue.Value = _value;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
 
		#region Public Static Methods

        /// <summary>
        /// Reset current session from database.
        /// </summary>
        /// <param name="_userID">Unique user identifier</param>
        public static void resetCurrentSession(Int32 _userID)
        {
            // This reloads the cached session from the database through loadCurrentSession, and
            // logs any exception instead of throwing.
            try
            {
                loadCurrentSession(_userID);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(101, ex);
            }
        }

        /// <summary>
        /// Notify that the metadatas have changed (Log, clip..)
        /// </summary>
        public static void NotifyCurrentAllMetadataChanged()
        {
            // Each Notify method catches its own exceptions, so a failure while raising one event
            // does not stop the ones after it.
            try
            {
                NotifyCurrentMetadataLogChanged();
                NotifyCurrentMetadataClipChanged();
                NotifyCurrentMetadataBinChanged();
                NotifyCurrentMetadataLogSheetChanged();
                NotifyCurrentMetadataPlaylistChanged();
                NotifyCurrentMetadataTimeLineChanged();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Notify a clip metadata has changed (Asset referencial)
        /// </summary>
        public static void NotifyCurrentMetadataClipChanged()
        {
            try
            {
                // An event with no subscribers is skipped. Otherwise DoBeginInvoke receives the
                // delegate and an argument array, with CurrentSession as sender and empty
                // EventArgs.
                if (CurrentMetadataClipChanged != null)
                    StaticMatrixFunction.DoBeginInvoke(CurrentMetadataClipChanged, new Object[] { CurrentSession, new EventArgs() });
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Notify a log metadata has changed (On air referencial)
        /// </summary>
        public static void NotifyCurrentMetadataLogChanged()
        {
            try
            {
                // This uses the same null check and DoBeginInvoke dispatch as the clip event, for
                // CurrentMetadataLogChanged.
                if (CurrentMetadataLogChanged != null)
                    StaticMatrixFunction.DoBeginInvoke(CurrentMetadataLogChanged, new Object[] { CurrentSession, new EventArgs() });
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Notify a LS metadata has changed (LogSheet referencial)
        /// </summary>
        public static void NotifyCurrentMetadataLogSheetChanged()
        {
            try
            {
                // This uses the same null check and dispatch for CurrentMetadataLogSheetChanged.
                // setUserCurrentProfileWithUfs raises it for LOGSHEET profiles.
                if (CurrentMetadataLogSheetChanged != null)
                    StaticMatrixFunction.DoBeginInvoke(CurrentMetadataLogSheetChanged, new Object[] { CurrentSession, new EventArgs() });
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Notify a timeline metadata has changed (TimeLine referencial)
        /// </summary>
        public static void NotifyCurrentMetadataTimeLineChanged()
        {
            try
            {
                // This uses the same null check and dispatch for CurrentMetadataTimeLineChanged,
                // which TIMELINE profile changes raise.
                if (CurrentMetadataTimeLineChanged != null)
                    StaticMatrixFunction.DoBeginInvoke(CurrentMetadataTimeLineChanged, new Object[] { CurrentSession, new EventArgs() });
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Notify a playlist metadata has changed (Playlist referencial)
        /// </summary>
        public static void NotifyCurrentMetadataPlaylistChanged()
        {
            try
            {
                // This uses the same null check and dispatch for CurrentMetadataPlaylistChanged,
                // which PLAYLIST profile changes raise.
                if (CurrentMetadataPlaylistChanged != null)
                    StaticMatrixFunction.DoBeginInvoke(CurrentMetadataPlaylistChanged, new Object[] { CurrentSession, new EventArgs() });
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Notify a bin metadata has changed (Bin referencial)
        /// </summary>
        public static void NotifyCurrentMetadataBinChanged()
        {
            try
            {
                // This uses the same null check and dispatch for CurrentMetadataBinChanged, which
                // BIN profile changes raise.
                if (CurrentMetadataBinChanged != null)
                    StaticMatrixFunction.DoBeginInvoke(CurrentMetadataBinChanged, new Object[] { CurrentSession, new EventArgs() });
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Notify that the the profil List has changed (Log/Asset/Playlist referencial)
        /// </summary>
        public static void NotifyProfileListChanged()
        {
            try
            {
                // Unlike the metadata events, this one is invoked directly on the calling thread,
                // with Manager as sender. A handler exception is therefore caught and logged here.
                if (ProfileListChanged != null)
                    ProfileListChanged(Manager, new EventArgs());
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

    }


    #endregion

}
