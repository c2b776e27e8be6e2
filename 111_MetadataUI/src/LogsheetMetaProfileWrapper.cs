using System;
using Log.CLog;
using CLog = Log.CLog;
using ErrorManager;
using IpdDataObject;
using MetadataII;
using static RenlaNix.CIPRemoteConstants;

namespace MetadataUI
{
    using MetadataManager = MetadataII.MetadataManager; // the class, not the older namespace MetadataManager (110)
    /// <summary>
    /// This class implement a logsheetmetaprofile, it allows to bind each field to a GUI element.
    /// </summary>
    class LogsheetMetaProfileWrapper
    {
        #region Ctors
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="_Profile">The logsheetmetaprofile to be encapsulated</param>
        public LogsheetMetaProfileWrapper(IpdDataObject.LogsheetMetaProfile _Profile)
        {
            try
            {
                // A null profile is accepted here; the properties then throw on first use.
                m_MetaProfile = _Profile;
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Initializes a new LogsheetMetaProfileWrapper
        /// </summary>
        public LogsheetMetaProfileWrapper() :
            this(new LogsheetMetaProfile())
        {
            // The chained constructor has already stored the new LogsheetMetaProfile, so
            // m_MetaProfile is set when the date is written. DateTime.Today has a zero time part.
            try
            {
                // Init the creation date of the new profile
                m_MetaProfile.CreationDate.Value = DateTime.Today;
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// True if the metaprofile is a not saved in SQL
        /// </summary>
        public bool IsNew
        {
            get
            {
                return m_MetaProfile.ID.IsNull;
            }
        }

        /// <summary>
        /// The name of the metaprofile
        /// </summary>
        public string Name
        {
            get
            {
                // A null name is read as "" so bindings and the string sort never receive null.
                if (!m_MetaProfile.Name.IsNull)
                    return m_MetaProfile.Name.Value;
                else
                    return "";
            }
            set
            {
                m_MetaProfile.Name.Value = value;
            }
        }

        /// <summary>
        /// The description associated to this metaprofile
        /// </summary>
        public string Description
        {
            get
            {
                return m_MetaProfile.Description.Value;
            }
            set
            {
                m_MetaProfile.Description.Value = value;
            }
        }

        /// <summary>
        /// Profile ID of the associated logsheet profile
        /// </summary>
        public int LogsheetProfileID
        {
            get
            {
                return m_MetaProfile.LogsheetProfileID.Value;
            }
            set
            {
                // Zero or a negative ID means no linked profile and is stored as null, not as the
                // number. For example, setting 0 clears the link.
                if (value <= 0)
                    m_MetaProfile.LogsheetProfileID.SetToNull();
                else
                    m_MetaProfile.LogsheetProfileID.Value = value;
            }
        }

        /// <summary>
        /// Profile ID of the associated ak profile
        /// </summary>
        public int AKProfileID
        {
            get
            {
                return m_MetaProfile.AKProfileID.Value;
            }
            set
            {
                if (value <= 0)
                    m_MetaProfile.AKProfileID.SetToNull();
                else
                    m_MetaProfile.AKProfileID.Value = value;
            }
        }

        /// <summary>
        /// Is this flag true, the profile can be seen by all users
        /// </summary>
        public bool Default
        {
            get
            {
                return m_MetaProfile.Default.Value;
            }
            set
            {
                // The handler runs only on a real change; assigning the current value does
                // nothing.
                if (m_MetaProfile.Default.Value != value)
                {
                    m_MetaProfile.Default.Value = value;

                    if (DefaultChanged != null)
                        DefaultChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// A public delegate field, not an event: assigning it with = replaces any handler already
        /// attached.
        /// </summary>
        public EventHandler DefaultChanged;

        /// <summary>
        /// The creation date of the metaprofile
        /// </summary>
        public DateTime CreationDate
        {
            get
            {
                return m_MetaProfile.CreationDate.Value;
            }
            set
            {
                m_MetaProfile.CreationDate.Value = value;
            }
        }

        /// <summary>
        /// The guid of the metaprofile, to export it to another machine
        /// </summary>
        public Guid Guid
        {
            get
            {
                // A null Guid is reported as Guid.Empty.
                if (!m_MetaProfile.Guid.IsNull)
                    return m_MetaProfile.Guid.Value;
                else
                    return System.Guid.Empty;
            }
            set
            {
                m_MetaProfile.Guid.Value = value;
            }
        }

        /// <summary>
        /// The IpdDataObject of the metaprofile
        /// </summary>
        public LogsheetMetaProfile Profile
        {
            get
            {
                return m_MetaProfile;
            }
        }
        #endregion

        #region "Public Methods"

        /// <summary>
        /// Save the profile in the database
        /// </summary>
        /// <returns>True if save succeded</returns>
        public bool Save()
        {
            return Save(true);
        }

        /// <summary>
        /// Save the profile in the database.
        /// If the logsheet profile is already used by a logsheet, an error is shown instead.
        /// </summary>
        /// <param name="_checkIfLogSheetProfileIsUsedByLogsheet">If true, will check if the logsheet profile was already used in a logsheet</param>
        /// <returns>True if save succeded</returns>
        public bool Save(bool _checkIfLogSheetProfileIsUsedByLogsheet)
        {
            bool retVal = false;
            try
            {
                // A fresh object carrying only the ID reloads the stored copy, so the checks run
                // against the database state, not the edited m_MetaProfile. An ID of zero or less
                // skips the reload and the in-use check. A failed reload, or a logsheet profile
                // already used by a logsheet, blocks the save and shows
                // LOGSHEETPROFILE_ERROR_UPDATE.
                LogsheetMetaProfile lastProfileLoaded = new LogsheetMetaProfile();
                lastProfileLoaded.ID.Value = m_MetaProfile.ID.Value;

                // Update if the profile doesn't exists (new), or if we can update it
                if (lastProfileLoaded.ID.Value <= 0 ||
                    (lastProfileLoaded.LoadFromDB(false) && (!_checkIfLogSheetProfileIsUsedByLogsheet || !MetadataManager.CheckIfLogSheetProfileIsUsedByLogsheet(lastProfileLoaded))))
                {
                    // Update
                    retVal = m_MetaProfile.SaveIntoDB(true);
                }
                else
                {
                    // Show an alert
                    CErrorManager.ErrorManager.AddError(null, "LOGSHEETPROFILE_ERROR_UPDATE");
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }

            // False when the save was blocked or threw; exceptions are logged, not rethrown.
            return retVal;
        }

        /// <summary>
        /// Delete the profile from the database
        /// </summary>
        public void Delete()
        {
            // Failures are logged and swallowed, and the caller gets no result. If the
            // session-profile delete throws, the metaprofile itself is left in the database.
            try
            {
                // Back up the ID
                int tmpID = m_MetaProfile.ID.Value;

                // Reset the object, then set the target ID
                m_MetaProfile.ResetAllWasChanged();
                // After ResetAllWasChanged, the ID is cleared and set again with WasChanged true,
                // so it is the only field flagged as changed when DeleteFromDB runs.
                m_MetaProfile.ID.SetToNull();
                m_MetaProfile.ID.Value = tmpID;
                m_MetaProfile.ID.WasChanged = true;

                // The user session profiles first
                MetadataManager.DeleteUserSessionProfiles(m_MetaProfile.ID.Value, ProfileType.Metaprofile);

                // Then the metaprofile
                m_MetaProfile.DeleteFromDB(out tmpID);
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }
        #endregion

        #region Private fields
        /// <summary>
        /// The metaprofile
        /// </summary>
        private LogsheetMetaProfile m_MetaProfile;
        /// <summary>
        /// Category passed to CLog.Log.AddException for exceptions caught here.
        /// </summary>
        private int m_LogType = 101;
        #endregion
    }
}
