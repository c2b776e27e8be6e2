/*
 * Adds validation to a logsheet meta profile. Setting Name, LogsheetProfileID or AKProfileID
 * stores the value through the base class and then reruns EvaluateError. EvaluateError rebuilds
 * ErrorList from localized messages and sets HasError from whether that list ends up non-empty, so
 * bound views can show both.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System;

    /// <summary>
    /// An implementation of ICtrlMetaDataLogsheetMetaProfile
    /// </summary>
    //=====================================================================================================================================
    //
    //=====================================================================================================================================
    internal class MetaDataLogsheetMetaProfileExtend : MetaDataLogsheetMetaProfile, ICtrlMetaDataLogsheetMetaProfileExtendInternal
    {
        #region properties

        /// <summary> Gets or sets the name.</summary>
        /// <value>
        /// The name.
        /// </value>
        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // The base value is stored before validation runs, so EvaluateError sees the new
                // name; the two ID setters below follow the same order.
                base.Name = value;
                EvaluateError();
            }
        }

        /// <summary> Gets or sets the logsheet profile identifier.</summary>
        /// <value>
        /// The logsheet profile identifier.
        /// </value>
        public override int LogsheetProfileID
        {
            get
            {
                return base.LogsheetProfileID;
            }
            set
            {
                base.LogsheetProfileID = value;
                EvaluateError();
            }
        }

        /// <summary> Gets or sets the ak profile identifier.</summary>
        /// <value>
        /// The ak profile identifier.
        /// </value>
        public override int AKProfileID
        {
            get
            {
                return base.AKProfileID;
            }
            set
            {
                base.AKProfileID = value;
                EvaluateError();
            }
        }

        /// <summary>
        /// Backing field for HasError; only EvaluateError and the public setter change it.
        /// </summary>
        private bool m_HasError;

        /// <summary> Gets or sets the has error.</summary>
        /// <value>
        /// The actionneur has error.
        /// </value>
        public bool HasError
        {
            get { return m_HasError; }

            set
            {
                if (m_HasError != value)
                {
                    m_HasError = value;
                    OnPropertyChanged("HasError");
                }
            }
        }

        private ObservableCollection<string> m_ErrorList;
        /// <summary> Gets or sets the error list.</summary>
        /// <value>
        /// The actionneur error list.
        /// </value>
        public ObservableCollection<string> ErrorList
        {
            get { return m_ErrorList; }

            set
            {
                if (m_ErrorList != value)
                {
                    m_ErrorList = value;
                    OnPropertyChanged("ErrorList");
                }
            }
        }

        #endregion

        #region ICtrlMetaDataLogsheetMetaProfileInternal Members

        /// <summary>
        /// check if it contains some errors
        /// </summary>
        public ReturnCode EvaluateError()
        {
            // NOT_OK is returned only when an exception interrupts the checks.
            ReturnCode rc = ReturnCode.NOT_OK;

            // HasError is cleared first and set again in the finally block only if messages
            // remain, so a valid profile returns to false.
            HasError = false;

            try
            {
                // The list is created once and then cleared and refilled in place, so views bound
                // to it receive a reset followed by one add per message.
                if (ErrorList == null)
                    ErrorList = new ObservableCollection<string>();
                ErrorList.Clear();

                if (string.IsNullOrWhiteSpace(this.Name)) ErrorList.Add(InfraStaticPublic.Instance.RessourceStringManagement.GetString("METADATA_PROFILES_MANAGEMENT_ENTER_PROFILE"));
                // The ID checks exclude each other. Example: AK 0 and logsheet 0 give only the
                // select-profile message, AK 4 and logsheet 4 give the same-profile message, and
                // AK 0 and logsheet 5 give neither.
                if (this.AKProfileID <= 0 && this.LogsheetProfileID <= 0) ErrorList.Add(InfraStaticPublic.Instance.RessourceStringManagement.GetString("METADATA_PROFILES_MANAGEMENT_SELECT_PROFILE"));
                else if (this.AKProfileID == LogsheetProfileID) ErrorList.Add(InfraStaticPublic.Instance.RessourceStringManagement.GetString("METADATA_PROFILES_MANAGEMENT_LS_PROFILE_UF_AK_ARE_THE_SAME"));

                rc = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // This runs even after a logged exception, so HasError also reflects messages
                // added before the exception.
                if (ErrorList.Count > 0)
                {
                    HasError = true;
                }
            }
            return rc;
        }
        #endregion
    }
}
