/*
 * Holds one metadata profile and its profile type in memory. It loads them from the database by
 * ID, by the default flag or from a user's session settings, and writes the profile and its
 * user-field values back for an object or as current values. Loads go through LoadProfile or
 * LoadDefaultProfile, which share a lock across all instances, fetch the profile's user fields
 * through MetadataManager, and on failure set the type to ProfileType_NONE with a null profile.
 * m_PrevType keeps the type held before the last change, so the save methods can still choose a
 * table or session column after the profile was dropped. Changes are announced through six events
 * that pass the controller as sender, and exceptions inside its operations are logged rather than
 * thrown. CompareMetaData and Clone let callers find differences between two controllers and take
 * copies.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;
using RenlaNix;

namespace MetadataII
{
    /// <summary>
    /// Current controller for metadata management
    /// </summary>
    public sealed class MetadataController  : IMetadataController, ICloneable
    {
        #region Delegate
        /// <summary>
        /// The six delegate types share one shape: a handler receives only the controller and reads
        /// CurrentType, CurrentProfile or ListUFs from it to see what changed.
        /// </summary>
        public delegate void ProfileChangedEventHandler(MetadataController _Sender);
        public delegate void ProfileChangedEventHandlerFromUserOperation(MetadataController _Sender);
        public delegate void ValuesChangedEventHandler(MetadataController _Sender);
        public delegate void ValuesChangedFromUserOperationEventHandler(MetadataController _Sender);
        public delegate void ValuesChangingEventHandler(MetadataController _Sender);
        public delegate void ValuesValidatedEventHandler(MetadataController _Sender);
        #endregion
        #region Member
        /// <summary>
        /// Static, so one lock is shared by every controller instance. Only LoadProfile and
        /// LoadDefaultProfile take it, and LoadCurrentProfile takes it through LoadProfile. Loads
        /// on different controllers are serialised, but reads and saves run without it.
        /// </summary>
        private static object m_LockObject = new object() ;
        /// <summary>
        /// Passed as the log category to every AddException call in this class, including the one
        /// in the static CompareMetaData, which is why it has to be static.
        /// </summary>
        private static int m_LogType = 101;
        private CIPRemoteConstants.ProfileType m_CurrentType = CIPRemoteConstants.ProfileType.ProfileType_NONE;
        /// <summary>
        /// Type held before the most recent change. Init and the load methods copy the old value
        /// here before changing m_CurrentType, but the CurrentType setter does not.
        /// SaveCurrentProfile, SaveValues and SaveCurrentValues fall back to it when the profile
        /// has been dropped.
        /// </summary>
        private CIPRemoteConstants.ProfileType m_PrevType = CIPRemoteConstants.ProfileType.ProfileType_NONE;
        #endregion
        #region EventHandling
        /// <summary>
        /// Backing field for ProfileChanged. It is raised only through the private
        /// PerformProfileChanged, which Init, ResetProfile, LoadProfile and LoadDefaultProfile
        /// call.
        /// </summary>
        private event ProfileChangedEventHandler privateProfileChanged;
        /// <summary>
        /// Raised when the profile Change.
        /// </summary>
        public event ProfileChangedEventHandler ProfileChanged
        {
            add { privateProfileChanged += value; }
            remove { privateProfileChanged -= value; }
        }
        /// <summary>
        /// Calls each ProfileChanged subscriber with this controller as sender. A handler that
        /// throws is logged, and because a multicast invocation stops at the first exception, the
        /// subscribers after it are not called for that change.
        /// </summary>
        private void PerformProfileChanged()
        {
            try
            {
                if (privateProfileChanged != null)
                {
                    privateProfileChanged(this);
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
        }

        private event ValuesChangedEventHandler privateValuesChanged;
        /// <summary>
        /// Raised when the values Change.
        /// </summary>
        public event ValuesChangedEventHandler ValuesChanged
        {
            add { privateValuesChanged += value; }
            remove { privateValuesChanged -= value; }
        }
        /// <summary>
        /// Raised from Init, LoadValues and both LoadCurrentValues overloads. It is public, so code
        /// outside the class can raise it too. Handler exceptions are logged in the same way as in
        /// PerformProfileChanged.
        /// </summary>
        public void PerformValuesChanged()
        {
            try
            {
                if (privateValuesChanged != null)
                {
                    privateValuesChanged(this);
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
        }


        /// <summary>
        /// No method in this class raises ValuesChanging. Subscribers are notified only when
        /// outside code calls PerformValuesChanging.
        /// </summary>
        private event ValuesChangingEventHandler privateValuesChanging;
        /// <summary>
        /// Raised when the values Change.
        /// </summary>
        public event ValuesChangingEventHandler ValuesChanging
        {
            add { privateValuesChanging += value; }
            remove { privateValuesChanging -= value; }
        }
        /// <summary>
        /// Follows the same pattern as the other Perform methods: it invokes the handlers with this
        /// controller and logs any handler exception instead of rethrowing it.
        /// </summary>
        public void PerformValuesChanging()
        {
            try
            {
                if (privateValuesChanging != null)
                {
                    privateValuesChanging(this);
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
        }

        /// <summary>
        /// Like ValuesChanging, ValuesValidated is never raised inside this class. Only a call to
        /// PerformValuesValidated triggers it.
        /// </summary>
        private event ValuesValidatedEventHandler privateValuesValidated;
        /// <summary>
        /// Raised when the values Change.
        /// </summary>
        public event ValuesValidatedEventHandler ValuesValidated
        {
            add { privateValuesValidated += value; }
            remove { privateValuesValidated -= value; }
        }
        public void PerformValuesValidated()
        {
            try
            {
                if (privateValuesValidated != null)
                {
                    privateValuesValidated(this);
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
        }

        /// <summary>
        /// This is a separate event from ValuesChanged. Loads and Init raise only ValuesChanged,
        /// while this one fires only when outside code calls PerformValuesUserOperationChanged.
        /// </summary>
        private event ValuesChangedFromUserOperationEventHandler privateValuesChangedFromUserOperation;
        /// <summary>
        /// Raised when the values Change.
        /// </summary>
        public event ValuesChangedFromUserOperationEventHandler ValuesChangedFromUserOperation
        {
            add { privateValuesChangedFromUserOperation += value; }
            remove { privateValuesChangedFromUserOperation -= value; }
        }
        public void PerformValuesUserOperationChanged()
        {
            try
            {
                if (privateValuesChangedFromUserOperation != null)
                {
                    privateValuesChangedFromUserOperation(this);
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
        }

        /// <summary>
        /// Separate from ProfileChanged and never raised by the load methods. It fires only when
        /// outside code calls PerformProfileChangedFromUserOperation.
        /// </summary>
        private event ProfileChangedEventHandlerFromUserOperation privateProfileChangedFromUserOperation;
        /// <summary>
        /// Raised when the profile Change.
        /// </summary>
        public event ProfileChangedEventHandlerFromUserOperation ProfileChangedFromUserOperation
        {
            add { privateProfileChangedFromUserOperation += value; }
            remove { privateProfileChangedFromUserOperation -= value; }
        }
        public void PerformProfileChangedFromUserOperation()
        {
            try
            {
                if (privateProfileChangedFromUserOperation != null)
                {
                    privateProfileChangedFromUserOperation(this);
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
        }

        #endregion
        #region Membre
        /// <summary>
        /// Type of the profile in memory
        /// </summary>
        public CIPRemoteConstants.ProfileType CurrentType
        {
            get { return m_CurrentType; }
            // Setting the type directly leaves m_PrevType unchanged and raises no event, unlike
            // Init and the load methods.
            set { m_CurrentType = value; }
        }
        /// <summary>
        /// Null after a failed load. ResetProfile replaces it with an empty Profile rather than
        /// null. Readers check for null first, while LoadProfile and LoadDefaultProfile create an
        /// empty Profile when they find it null.
        /// </summary>
        private Profile m_CurrentProfile;
        /// <summary>
        /// Current profile in memory
        /// </summary>
        public Profile CurrentProfile
        {
            get { return m_CurrentProfile; }
            // Assigning here leaves m_CurrentType and m_PrevType as they were and raises no event.
            set { m_CurrentProfile = value; }
        }
        /// <summary>
        /// List of the current user fields for the current profile
        /// </summary>
        public List<ProfileUFs> ListUFs
        {
            get 
            {
                // Null whenever no profile is held, for example after a failed load.
                // CompareMetaData then treats that side's field list as missing.
                if (m_CurrentProfile != null)
                {
                    return m_CurrentProfile.ProfileUFs;
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region Constructeur
        /// <summary>
        /// A new controller holds no profile and has type ProfileType_NONE, so LoadValues,
        /// LoadCurrentValues and SaveValues do nothing until a load succeeds.
        /// </summary>
        public MetadataController() { }
        #endregion

        #region Function
        /// <summary>
        /// Duplicate the current profile controller passed as parameter
        /// </summary>
        /// <param name="_MetadataController"></param>
        /// <returns></returns>
        public bool Init(IMetadataController _MetadataController)
        {
            // Copies another controller's type and a CloneEx copy of its profile, then raises
            // ProfileChanged followed by ValuesChanged. It returns true only in that case. The
            // argument is cast to MetadataController, so any other IMetadataController
            // implementation throws InvalidCastException, which is logged and gives false.
            bool _Result = false;
            try
            {
                if (_MetadataController != null && ((MetadataController)_MetadataController).CurrentProfile != null)
                {
                    m_PrevType = m_CurrentType;
                    m_CurrentType = ((MetadataController)_MetadataController).CurrentType;
                    m_CurrentProfile = ((MetadataController)_MetadataController).CurrentProfile.CloneEx();
                    PerformProfileChanged();
                    PerformValuesChanged();
                    _Result = true;
                }
                else
                {
                    // A null source, or a source without a profile, leaves this controller with an
                    // empty Profile and ProfileChanged raised. m_CurrentType and m_PrevType keep
                    // their old values, and the result stays false.
                    this.ResetProfile();
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
            return _Result;

        }
        /// <summary>
        /// Reset the profile, no more user fields
        /// </summary>
        public void ResetProfile()
        {
            try
            {
                // Only the profile is replaced. The type fields are untouched, so a controller
                // whose type is ProfileType_NONE keeps it, and the type-guarded value methods
                // still do nothing.
                m_CurrentProfile = new Profile();
                PerformProfileChanged();
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
        }
        /// <summary>
        /// Load a profile
        /// </summary>
        /// <param name="_IdProfile"></param>
        /// <param name="_Type"></param>
        /// <returns></returns>
        public bool LoadProfile(int _IdProfile, CIPRemoteConstants.ProfileType _Type)
        {
            // Loads profile _IdProfile with its user fields and makes _Type current. Trace: while
            // holding Asset profile 5, LoadProfile(7, Asset) writes 7 into the held profile's ID
            // and reloads it. If the user fields then come back null, an error is added, the type
            // becomes ProfileType_NONE, the profile becomes null and false is returned. Otherwise
            // m_PrevType and m_CurrentType both become Asset and the result is true.
            bool _Result = false;
            try
            {
                lock (m_LockObject)
                {
                    // A null profile, left by an earlier failure, is replaced so that the ID can
                    // be written into it for the comparison and load below.
                    if (m_CurrentProfile == null)
                    {
                        m_CurrentProfile = new Profile();
                    }
                    // The database is only hit when the type or the ID changes. Asking again for
                    // the profile already loaded returns true without raising ProfileChanged,
                    // since that profile is in memory.
                    if (m_CurrentType != _Type || m_CurrentProfile .ID .Value != _IdProfile )
                    {
                        // The requested ID is written into the held object, and LoadFromDB then
                        // loads that same object instead of a new one.
                        m_CurrentProfile .ID .Value = _IdProfile;
                        if (!m_CurrentProfile.LoadFromDB(false))
                        {
                            // After a failed load, the profile is dropped only when a type was
                            // set. If m_CurrentType is already ProfileType_NONE, the object keeps
                            // the requested ID but stays unloaded, and false is returned.
                            if (m_CurrentType != CIPRemoteConstants.ProfileType.ProfileType_NONE)
                            {
                                m_PrevType = m_CurrentType;
                                m_CurrentType = CIPRemoteConstants.ProfileType.ProfileType_NONE;
                                m_CurrentProfile = null;
                            }
                        }
                        else
                        {
                            m_CurrentProfile.ProfileUFs = MetadataManager.GetUserFieldsForProfile(_IdProfile);
                            if (m_CurrentProfile.ProfileUFs == null)
                            {
                                // A profile without a user-field list is refused. An error with
                                // this message key is added to the error manager, and the
                                // controller ends with no type and no profile.
                                ErrorManager.CErrorManager.ErrorManager.AddError(StaticMatrixFunction.FormMatrix, "METADATA_ERROR_CANNOTUSERPROFILEWITHNOUF");
                                m_PrevType = m_CurrentType;
                                m_CurrentType = CIPRemoteConstants.ProfileType.ProfileType_NONE;
                                m_CurrentProfile = null;
                            }
                            else
                            {
                                m_PrevType = m_CurrentType;
                                m_CurrentType = _Type;
                                _Result = true;
                            } 
                        }
                        // ProfileChanged is raised after every attempted load, successful or not,
                        // so listeners also learn when the profile was dropped.
                        PerformProfileChanged();
                    }
                    else
                    {
                        _Result = true;
                    }
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
                // An exception during the load drops the profile but leaves both type fields as
                // they were and raises no ProfileChanged. As a result, m_CurrentType can stay set
                // while CurrentProfile is null.
                m_CurrentProfile = null;
                _Result = false;
            }
            return _Result;
        }
        /// <summary>
        /// Load the default profile for the Asset type
        /// </summary>
        /// <param name="_Type">Type of the profile</param>
        /// <returns></returns>
        public bool LoadDefaultProfile(CIPRemoteConstants.ProfileType _Type)
        {
            // Finds the profile flagged as default and makes it current with _Type, which plays no
            // part in the query. Exactly one returned profile counts as success. No profiles,
            // several profiles or a null list drop the profile and set the type to
            // ProfileType_NONE.
            bool _Result = false;
            List<Profile> _ListProfile = null;
            try
            {
                lock (m_LockObject)
                {
                    if (m_CurrentProfile == null)
                    {
                        m_CurrentProfile = new Profile();
                    }
                    // The held profile object, which may still carry a loaded ID and fields, has
                    // Default set to true and is then used for the selection. On success, the
                    // returned profile, not this object, becomes current.
                    m_CurrentProfile.Default.Value = true;
                    _ListProfile = m_CurrentProfile.SelectFromDB<Profile>(false);

                    if (_ListProfile == null || _ListProfile.Count != 1)
                    {
                        m_PrevType = m_CurrentType;
                        m_CurrentType = CIPRemoteConstants.ProfileType.ProfileType_NONE;
                        m_CurrentProfile = null;
                    }
                    else
                    {
                        m_CurrentProfile = _ListProfile[0];
                        // The user fields are fetched for the found profile's ID. A null list
                        // drops the profile as in LoadProfile, but no error is added.
                        m_CurrentProfile.ProfileUFs = MetadataManager.GetUserFieldsForProfile(m_CurrentProfile.ID.Value);
                        if (m_CurrentProfile.ProfileUFs == null)
                        {
                            m_PrevType = m_CurrentType;
                            m_CurrentType = CIPRemoteConstants.ProfileType.ProfileType_NONE;
                            m_CurrentProfile = null;
                        }
                        else
                        {
                            m_PrevType = m_CurrentType;
                            m_CurrentType = _Type;
                            _Result = true;
                        }
                       
                    }
                    // Unlike LoadProfile, there is no early return for an unchanged profile.
                    // ProfileChanged is raised on every call that reaches this point, whether the
                    // load succeeded or not.
                    PerformProfileChanged();
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
                // As in LoadProfile, an exception drops the profile without touching the type
                // fields or raising ProfileChanged.
                m_CurrentProfile = null;
                _Result = false;
            }
            return _Result;
        }
        /// <summary>
        /// Load the current profile for the user in memory
        /// </summary>
        /// <param name="_UserID">User</param>
        /// <param name="_Type">Type of the profile</param>
        /// <returns></returns>
        public bool LoadCurrentProfile(int _UserID, CIPRemoteConstants.ProfileType _Type)
        {
            // Looks up which profile the user has stored for _Type and loads it through
            // LoadProfile, so LoadProfile's same-ID shortcut and ProfileChanged behaviour apply.
            // Asset, Playlist, Timeline, Edit and DC_Production read a column of the user's
            // UserSessionProfiles row. Log and Logsheet read a LogsheetMetaProfile joined to that
            // row. Any other type, or no matching row, returns false and changes nothing.
            string _Sql = "";
            bool _Result = false;
            LogsheetMetaProfile  _LogSheetMetaProfile = null;
            UserSessionProfiles _UserSessionProfiles = null;
            List<UserSessionProfiles> _ListUSP = null;
            List<LogsheetMetaProfile> _ListLSM = null;
            try
            {
                // Each of these five types has its own profile column in UserSessionProfiles. The
                // row is selected by UserID and must be unique, so zero or several rows give
                // false.
                if (_Type == CIPRemoteConstants.ProfileType.Asset || _Type == CIPRemoteConstants.ProfileType.Playlist || _Type == CIPRemoteConstants.ProfileType.Timeline || _Type == CIPRemoteConstants.ProfileType.Edit || _Type == CIPRemoteConstants.ProfileType.DC_Production)
                {
                    _UserSessionProfiles = new UserSessionProfiles();
                    _UserSessionProfiles.UserID.Value = _UserID;
                    _ListUSP = _UserSessionProfiles.SelectFromDB<UserSessionProfiles>(false);
                    if (_ListUSP != null && _ListUSP.Count == 1)
                    {
                        switch (_Type)
                        {
                            case CIPRemoteConstants.ProfileType.Asset:
                                _Result = LoadProfile(_ListUSP[0].AssetProfile .Value, _Type);
                                break;
                            case CIPRemoteConstants.ProfileType.Playlist:
                                _Result = LoadProfile(_ListUSP[0].PlaylistProfile.Value, _Type);
                                break;
                            case CIPRemoteConstants.ProfileType.Timeline:
                                _Result = LoadProfile(_ListUSP[0].TimeLineProfile.Value, _Type);
                                break;
                            case CIPRemoteConstants.ProfileType.Edit:
                                _Result = LoadProfile(_ListUSP[0].EditProfile.Value, _Type);
                                break;
                            case CIPRemoteConstants.ProfileType.DC_Production:
                                _Result = LoadProfile(_ListUSP[0].DC_ProductionProfile.Value, _Type);
                                break;
                            default: break;
                        }
                    }
                }
                else if (_Type == CIPRemoteConstants.ProfileType.Logsheet || _Type == CIPRemoteConstants.ProfileType.Log)
                {

                            // Joins the user's session row to the LogsheetMetaProfile it
                            // references, with _UserID passed in the parameter array for @1. If
                            // several rows come back, the first one is used.
                            _Sql = "SELECT * FROM LogsheetMetaProfile, UserSessionProfiles WHERE LogsheetMetaProfile.ID = UserSessionProfiles.LogsheetMetaProfile"
                           + " AND UserID = @1";
                    _LogSheetMetaProfile  = new LogsheetMetaProfile();
                    _ListLSM = new List<LogsheetMetaProfile>();
                    if (_LogSheetMetaProfile.SelectFromDB<LogsheetMetaProfile>(_Sql, new object[] { _UserID }, false, out _ListLSM) == TorvoLinReturnCode.General.Default.OK
                          && _ListLSM != null && _ListLSM.Count > 0)
                    {
                        switch (_Type)
                        {
                            case CIPRemoteConstants.ProfileType.Log:
                                // Log uses the row's AKProfileID and Logsheet uses its
                                // LogsheetProfileID, so a single LogsheetMetaProfile row supplies
                                // both profiles.
                                _Result = LoadProfile(_ListLSM[0].AKProfileID.Value, _Type);

                                break;
                            case CIPRemoteConstants.ProfileType.Logsheet :
                                _Result = LoadProfile(_ListLSM[0].LogsheetProfileID.Value, _Type);
                                break;
                            default: break;
                        }
                    }
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
            return _Result;
        }
        /// <summary>
        /// Save as default current the profile for the user
        /// </summary>
        /// <param name="_UserID">User ID</param>
        /// <returns></returns>
        public bool SaveCurrentProfile(int _UserID)
        {
            // Stores the held profile's ID as the user's current profile for its type in
            // UserSessionProfiles, and returns the result of SaveIntoDB. A user ID of zero or less
            // returns false without touching the database.
            bool _Result = false;
            UserSessionProfiles _UserSessionProfiles = null;
            CIPRemoteConstants.ProfileType _TypeRef = CIPRemoteConstants.ProfileType.ProfileType_NONE;
            try
            {
                if (_UserID > 0)
                {
                    _UserSessionProfiles = new UserSessionProfiles();
                    _UserSessionProfiles.UserID.Value = _UserID;
                    // The user's existing row is loaded first, so only the column set below
                    // differs from what was read. Whether this load succeeded is not checked.
                    _UserSessionProfiles.LoadFromDB(false);
                    // Chooses the column to write. It uses the current type when a profile is held
                    // with a type, and otherwise the previous type. Example: after LoadProfile
                    // fails on a Playlist profile, m_CurrentType is ProfileType_NONE and
                    // m_PrevType is Playlist, so PlaylistProfile is cleared.
                    if (m_CurrentProfile != null && m_CurrentType != CIPRemoteConstants.ProfileType.ProfileType_NONE)
                    {
                        _TypeRef = m_CurrentType;
                    }
                    else if (m_PrevType != CIPRemoteConstants.ProfileType.ProfileType_NONE)
                    {
                        _TypeRef = m_PrevType;
                    }
                    // Log, Logsheet and ProfileType_NONE match no case, so no column is changed,
                    // but SaveIntoDB still runs on the loaded row.
                    switch (_TypeRef)
                    {
                        case CIPRemoteConstants.ProfileType.Asset:
                            if (m_CurrentProfile == null || m_CurrentProfile.ID.IsNull)
                            {
                                // SetToNull is paired with WasChanged = true so the cleared column
                                // counts as modified when the row is saved. Every column below is
                                // cleared the same way.
                                _UserSessionProfiles.AssetProfile.SetToNull();
                                _UserSessionProfiles.AssetProfile.WasChanged = true;
                            }
                            else
                            {
                                _UserSessionProfiles.AssetProfile.Value = m_CurrentProfile.ID.Value;
                            }
                            break;
                        case CIPRemoteConstants.ProfileType.Playlist:
                            if (m_CurrentProfile == null || m_CurrentProfile.ID.IsNull)
                            {
                                _UserSessionProfiles.PlaylistProfile.SetToNull();
                                _UserSessionProfiles.PlaylistProfile.WasChanged = true;
                            }
                            else
                            {
                                _UserSessionProfiles.PlaylistProfile.Value = m_CurrentProfile.ID.Value;
                            }
                            break;
                        case CIPRemoteConstants.ProfileType.Timeline:
                            if (m_CurrentProfile == null || m_CurrentProfile.ID.IsNull)
                            {
                                _UserSessionProfiles.TimeLineProfile.SetToNull();
                                _UserSessionProfiles.TimeLineProfile.WasChanged = true;
                            }
                            else
                            {
                                _UserSessionProfiles.TimeLineProfile.Value = m_CurrentProfile.ID.Value;
                            }
                            break;
                        case CIPRemoteConstants.ProfileType.DC_Production  :
                            if (m_CurrentProfile == null || m_CurrentProfile.ID.IsNull)
                            {
                                _UserSessionProfiles.DC_ProductionProfile.SetToNull();
                                _UserSessionProfiles.DC_ProductionProfile.WasChanged = true;
                            }
                            else
                            {
                                _UserSessionProfiles.DC_ProductionProfile.Value = m_CurrentProfile.ID.Value;
                            }
                            break;
                        case CIPRemoteConstants.ProfileType.Edit:
                            if (m_CurrentProfile == null || m_CurrentProfile.ID.IsNull)
                            {
                                _UserSessionProfiles.EditProfile.SetToNull();
                                _UserSessionProfiles.EditProfile.WasChanged = true;
                            }
                            else
                            {
                                _UserSessionProfiles.EditProfile.Value = m_CurrentProfile.ID.Value;
                            }
                            break;
                    }
                    _Result = _UserSessionProfiles.SaveIntoDB(false);
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
            return _Result;
        }

        /// <summary>
        /// Save the current profile loaded in memory as default profile for a user
        /// </summary>
        /// <param name="_UserID"></param>
        /// <param name="_DefaultProfileID"></param>
        /// <param name="_DefaultLsProfileID"></param>
        /// <returns></returns>
        public bool SaveProfileAsCurrentProfiles(int _UserID, int _DefaultProfileID, int _DefaultLsProfileID)
        {
            // Writes the given IDs straight into the user's UserSessionProfiles row without
            // looking at the profile held in memory. _DefaultProfileID goes to all five per-type
            // columns and _DefaultLsProfileID to LogsheetMetaProfile, and an ID of zero or less
            // clears those columns instead. Example: (8, 3, 0) sets the Asset, Playlist, Timeline,
            // Edit and DC_Production columns of user 8 to 3 and clears LogsheetMetaProfile.
            bool _Result = false;
            UserSessionProfiles _UserSessionProfiles = null;
            try
            {
                if (_UserID > 0)
                {
                    _UserSessionProfiles = new UserSessionProfiles();
                    _UserSessionProfiles.UserID.Value = _UserID;
                    _UserSessionProfiles.LoadFromDB(false);
                    if (_DefaultProfileID > 0)
                    {
                        _UserSessionProfiles.AssetProfile.Value = _DefaultProfileID;
                        _UserSessionProfiles.PlaylistProfile.Value = _DefaultProfileID;
                        _UserSessionProfiles.TimeLineProfile.Value = _DefaultProfileID;
                        _UserSessionProfiles.EditProfile.Value = _DefaultProfileID;
                        _UserSessionProfiles.DC_ProductionProfile.Value = _DefaultProfileID;
                    }
                    else
                    {
                        _UserSessionProfiles.AssetProfile.SetToNull();
                        _UserSessionProfiles.AssetProfile.WasChanged = true;
                        _UserSessionProfiles.PlaylistProfile.SetToNull();
                        _UserSessionProfiles.PlaylistProfile.WasChanged = true;
                        _UserSessionProfiles.TimeLineProfile.SetToNull();
                        _UserSessionProfiles.TimeLineProfile.WasChanged = true;
                        _UserSessionProfiles.EditProfile.SetToNull();
                        _UserSessionProfiles.EditProfile.WasChanged = true;
                        _UserSessionProfiles.DC_ProductionProfile.SetToNull();
                        _UserSessionProfiles.DC_ProductionProfile.WasChanged = true;
                    }
                    if (_DefaultLsProfileID > 0)
                    {
                        _UserSessionProfiles.LogsheetMetaProfile.Value = _DefaultLsProfileID;
                    }
                    else
                    {
                        _UserSessionProfiles.LogsheetMetaProfile.SetToNull();
                        _UserSessionProfiles.LogsheetMetaProfile.WasChanged = true;
                    }
                   
                    _Result = _UserSessionProfiles.SaveIntoDB(false);
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
            return _Result;

        }

        /// <summary>
        /// Load the value from the DB using the object ID
        /// </summary>
        /// <param name="_ObjectID"></param>
        /// <returns></returns>
        public bool LoadValues(int _ObjectID)
        {
            // Fills the held profile's user-field values for object _ObjectID through
            // MetadataManager. Without a profile, or with type ProfileType_NONE, it returns false
            // and raises nothing. Otherwise ValuesChanged is raised even when the load reports
            // failure.
            bool _Result = false;
            try
            {
                if (m_CurrentProfile != null && m_CurrentType != CIPRemoteConstants.ProfileType.ProfileType_NONE)
                {
                    _Result = MetadataManager.LoadValues(m_CurrentProfile, m_CurrentType, _ObjectID);
                    PerformValuesChanged();
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
            return _Result;
        }
        /// <summary>
        /// Load the value of the profile in memory from the current values in DB
        /// </summary>
        /// <returns></returns>
        public bool LoadCurrentValues()
        {
            // Uses the same guard and event rule as LoadValues, but reads the stored current
            // values for the held type instead of one object's values.
            bool _Result = false;
            try
            {
                if (m_CurrentProfile != null && m_CurrentType != CIPRemoteConstants.ProfileType.ProfileType_NONE)
                {
                    _Result = MetadataManager.LoadCurrentValues(m_CurrentProfile, m_CurrentType);
                    PerformValuesChanged();
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
            return _Result;
        }
        /// <summary>
        /// Load the value of the profile in memory from the current values in DB
        /// </summary>
        /// <returns></returns>
        public bool LoadCurrentValues(int _LogsheetID)
        {
            // Works like the parameterless overload but also passes _LogsheetID to
            // MetadataManager. The guard and the ValuesChanged rule are the same.
            bool _Result = false;
            try
            {
                if (m_CurrentProfile != null && m_CurrentType != CIPRemoteConstants.ProfileType.ProfileType_NONE)
                {
                    _Result = MetadataManager.LoadCurrentValues(m_CurrentProfile, m_CurrentType, _LogsheetID);
                    PerformValuesChanged();
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
            return _Result;
        }
        /// <summary>
        /// Save the value of the current profile in memory in the current values of the DB
        /// </summary>
        /// <returns></returns>
        public bool SaveValues(int _ObjectID)
        {
            // Opens a database connection for this call only, named after the method and tagged
            // with m_LogType, and hands it to the two-argument overload.
            bool _Result = false;
            CIpRemoteDb.CIpRemoteDb _myDb = null;
            try
            {
                _myDb = new CIpRemoteDb.CIpRemoteDb("SaveValues", m_LogType);
               _Result = SaveValues(_ObjectID, _myDb);
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
                _Result = false;
            }
            finally
            {
                try
                {
                    if (_myDb != null)
                    {
                        // Destroy runs in finally, so the connection is released whether the save
                        // succeeded, failed or threw. An error while destroying is logged and does
                        // not change the result.
                        _myDb.Destroy ();
                        _myDb = null;
                    }
                }
                catch (Exception _Exception)
                {
                    Log.CLog.Log.AddException(m_LogType, _Exception);
                }
            }
            return _Result;
        }
        /// <summary>
        /// Save the value of the current profile in memory in the current values of the DB, with specific DB Connection
        /// </summary>
        /// <param name="_ObjectID"></param>
        /// <param name="_IpRemoteDb"></param>
        /// <returns></returns>
        public bool SaveValues(int _ObjectID, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
          // Replaces object _ObjectID's stored user-field values with those of the held profile,
          // then records the profile ID on the object's row. _IpRemoteDb is used for both the
          // value save and the UPDATE. With a profile and a type, the old values are deleted and
          // the new ones saved. With no profile but a previous type, the old values are only
          // deleted and ProfileID is set to NULL. With a profile but type ProfileType_NONE,
          // nothing is done and false is returned.
          int _Nb = -1;
            bool _Result = false;
            string _Sql = "";
            CIPRemoteConstants.ProfileType _TypeRef = CIPRemoteConstants.ProfileType.ProfileType_NONE;
            try
            {
                if (m_CurrentProfile != null)
                {
                    if (m_CurrentType != CIPRemoteConstants.ProfileType.ProfileType_NONE)
                    {
                        _TypeRef = m_CurrentType;
                       
                        // The delete's result is ignored here. Only the save's result decides
                        // whether the UPDATE below runs.
                        MetadataManager.DeleteOldValues(m_CurrentType, _ObjectID);
                        _Result = MetadataManager.SaveValues(m_CurrentProfile, m_CurrentType, _ObjectID, _IpRemoteDb);
                    }
                }
                else if (m_PrevType != CIPRemoteConstants.ProfileType.ProfileType_NONE)
                {
                    _TypeRef = m_PrevType;
                        // With the profile dropped, the previous type still names the type whose
                        // stored values are deleted. If the delete succeeds, ProfileID is set to
                        // NULL below.
                        _Result = MetadataManager.DeleteOldValues(m_PrevType, _ObjectID);
                  
                }
                if (_Result)
                {
                    // Reset so that, from here on, the result reports the UPDATE alone.
                    _Result = false;
                    // @@ becomes the table named after the type and @# the profile ID, while @1
                    // stays a parameter filled from _ObjectID. Example: type Asset, profile ID 12
                    // and object 40 give "UPDATE Asset SET ProfileID = 12 WHERE ID = @1; ", run
                    // with 40.
                    _Sql = "UPDATE @@ SET ProfileID = @# WHERE ID = @1; ";
                    switch (_TypeRef)
                    {
                        case CIPRemoteConstants.ProfileType.Asset :
                            _Sql = _Sql.Replace("@@", "Asset");
                            break;
                        case CIPRemoteConstants.ProfileType.Log :
                            _Sql = _Sql.Replace("@@", "Log");
                            break;
                        case CIPRemoteConstants.ProfileType.Logsheet:
                            _Sql = _Sql.Replace("@@", "Logsheet");
                            break;
                        case CIPRemoteConstants.ProfileType.Playlist:
                            _Sql = _Sql.Replace("@@", "Playlist");
                            break;
                        case CIPRemoteConstants.ProfileType.Timeline:
                            _Sql = _Sql.Replace("@@", "Timeline");
                            break;
                        case CIPRemoteConstants.ProfileType.Edit:
                            _Sql = _Sql.Replace("@@", "Edit");
                            break;
                            case CIPRemoteConstants.ProfileType.DC_Production:
                            _Sql = _Sql.Replace("@@", "DC_Production");
                            break;

                        default:
                            // Any other type empties the statement, so no UPDATE runs and false is
                            // returned even though the values were saved.
                            _Sql = "";
                            break;

                    }
                    // A held profile whose ID is zero or less writes NULL, the same as a missing
                    // profile.
                    if (m_CurrentProfile != null && m_CurrentProfile.ID.Value > 0)
                    {
                        _Sql = _Sql.Replace("@#", m_CurrentProfile.ID.Value.ToString());
                    }
                    else
                    {
                        _Sql = _Sql.Replace("@#", "NULL");
                    }
                    if (_Sql != "")
                    {
                        // _Nb receives a count from Update that is not checked. Only the return
                        // code decides the result.
                        if (_IpRemoteDb.Update(out _Nb, _Sql, new object[] { _ObjectID }) == TorvoLinReturnCode.General.Default.OK)
                            _Result = true;
                    }
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
                _Result = false;
            }
            return _Result;
        }

        /// <summary>
        /// Save the values of the profile in memory as current values
        /// </summary>
        /// <returns></returns>
        public bool SaveCurrentValues()
        {
            // Saves the held values as current values for the held type, or, with a null profile,
            // for the previous type. When that succeeds and a user is authenticated, the user's
            // session profile is saved too, with its result ignored. A null profile is then
            // replaced by an empty one through ResetProfile, which raises ProfileChanged.
            bool _Result = false;
            try
            {
                if (m_CurrentProfile == null)
                {
                    // With no profile held, m_PrevType names the type whose current values are
                    // saved, and the null profile itself is passed on.
                    _Result = MetadataManager.SaveValuesAsCurrent(m_CurrentProfile, m_PrevType);
                }
                else
                {
                    _Result = MetadataManager.SaveValuesAsCurrent(m_CurrentProfile, m_CurrentType);
                }
                if (_Result && UserManager.CUserManager.UserManager.IsUserAuthentified)
                {
                    // Runs while the profile may still be null. In that case SaveCurrentProfile
                    // clears the user's column for m_PrevType, when that type has one, before
                    // ResetProfile installs an empty profile.
                    this.SaveCurrentProfile(UserManager.CUserManager.UserManager.UserID);
                    if (m_CurrentProfile == null)
                    {
                        this.ResetProfile();
                    }
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
            return _Result;
        }

        public bool SaveCurrentValues(int _LogsheetID)
        {
            // Follows the same sequence as the parameterless overload, with _LogsheetID passed
            // through to MetadataManager.SaveValuesAsCurrent.
            bool _Result = false;
            try
            {
                if (m_CurrentProfile == null)
                {
                    _Result = MetadataManager.SaveValuesAsCurrent(m_CurrentProfile, m_PrevType, _LogsheetID);
                }
                else
                {
                    _Result = MetadataManager.SaveValuesAsCurrent(m_CurrentProfile, m_CurrentType, _LogsheetID);
                }
                if (_Result && UserManager.CUserManager.UserManager.IsUserAuthentified)
                {
                    this.SaveCurrentProfile(UserManager.CUserManager.UserManager.UserID);
                    if (m_CurrentProfile == null)
                    {
                        this.ResetProfile();
                    }
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
            return _Result;
        }

        /// <summary>
        /// Set the current controller in use
        /// </summary>
        public void SetAsCurrentController()
        {
            try
            {
                // Registers this instance in MetadataManager.CurrentController. Nothing else about
                // the controller changes.
                MetadataManager.CurrentController = this;
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
        }

        /// <summary>
        /// Compagre 2 controller to determine if they are equal
        /// </summary>
        /// <param name="_ctl1"></param>
        /// <param name="_ctl2"></param>
        /// <returns></returns>
        public static Parts CompareMetaData(IMetadataController _ctl1, IMetadataController _ctl2)
        {
            try
            {
                // Returns a Parts flag set naming what differs between two controllers. Two nulls
                // give None and one null gives All. Example: the same type, profile IDs 3 and 4,
                // and matching user fields give Profile (2); if the types also differ, the result
                // is Type | Profile (3).
                Parts _Result = Parts.None;
                if (_ctl1 == null && _ctl2 == null)
                {
                    return Parts.None;
                }
                else if (_ctl1 == null || _ctl2 == null)
                {
                    return Parts.All;
                }
                if (_ctl1.CurrentType != _ctl2.CurrentType )
                {
                    _Result |= Parts.Type;
                }
                // Profiles are compared by ID only. A profile held on one side but not the other
                // also sets Profile.
                if (_ctl1.CurrentProfile != null || _ctl2.CurrentProfile != null)
                {
                    if (_ctl1.CurrentProfile == null || _ctl2.CurrentProfile == null || _ctl1.CurrentProfile.ID.Value != _ctl2.CurrentProfile.ID.Value)
                    {
                        _Result |= Parts.Profile;
                    }
                }
                // If exactly one field list is null, Data is set. When both lists exist, a
                // different count sets Data; otherwise each field of the first list is matched in
                // the second by UFProfileDefinitionID and its Value compared with !=.
                if ((_ctl1.ListUFs == null ^ _ctl2.ListUFs == null))
                {
                    _Result |= Parts.Data;
                }
                else if (_ctl1.ListUFs != null)
                {
                    if (_ctl1.ListUFs.Count != _ctl2.ListUFs.Count)
                    {
                        _Result |= Parts.Data;
                    }
                    else
                    {
                        ProfileUFs _PrUf2 = null;
                        foreach (ProfileUFs _PrUf1 in _ctl1.ListUFs)
                        {
                            _PrUf2 = null;
                            foreach (ProfileUFs _Pruf in _ctl2.ListUFs)
                            {
                                if (_PrUf1.UFProfileDefinitionID.Value == _Pruf.UFProfileDefinitionID.Value)
                                {
                                    _PrUf2 = _Pruf;
                                    break;
                                }
                            }
                            // A field missing from the second list, or one with a different value,
                            // sets Data and ends the scan, since one difference is enough for the
                            // flag.
                            if (_PrUf2 == null || _PrUf1.Value != _PrUf2.Value)
                            {
                                _Result |= Parts.Data;
                                break;
                            }
                        }
                    }
                }
                return _Result; ;
            }
            catch (Exception _Exception)
            {
                // An exception is logged and reported as None, the same value that two matching
                // controllers produce.
                Log.CLog.Log.AddException(m_LogType, _Exception);
                return Parts.None;
            }
        }
        #endregion

        #region ICloneable Membres
        /// <summary>
        /// Duplicate a controller
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Builds a new controller with a CloneEx copy of the profile and both type fields.
            // Event subscribers are not carried over, and no event is raised. If copying throws
            // after construction, the partly filled controller is returned.
            MetadataController _MetaData = null;
            try
            {
                _MetaData = new MetadataController();
                if (m_CurrentProfile != null)
                {
                    _MetaData.m_CurrentProfile = m_CurrentProfile.CloneEx() ;
                }
                _MetaData.m_CurrentType = m_CurrentType;
                _MetaData.m_PrevType = m_PrevType;
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
            return _MetaData;
           
        }
        #endregion

        /// <summary>
        /// Bit flags that CompareMetaData combines with |, so one result can name several parts:
        /// Type is 1, Profile 2, Data 4 and All 7. Test a part with (result &amp; Parts.Data) != 0.
        /// None means nothing differed or the comparison failed.
        /// </summary>
        public enum Parts
        {
            /// <summary>
            /// No compare done
            /// </summary>
            None = 0,
            /// <summary>
            /// Compare the type value
            /// </summary>
            Type = 1,
            /// <summary>
            /// Compare the profile value
            /// </summary>
            Profile = 2,
            /// <summary>
            /// Compare the user field values
            /// </summary>
            Data = 4,
            /// <summary>
            /// Compare all the values
            /// </summary>
            All = Type |Profile | Data
        }
    }
}
