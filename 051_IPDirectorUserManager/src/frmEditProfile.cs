using System;
using System.Windows.Forms;
using System.Collections;

using CLog = Log.CLog;
using Settings;

namespace IP_Director_User_Manager
{
    /// <summary>
    /// Dialog for editing an existing profile: name and description can change, and flagged rows
    /// are saved against the profile ID set in the constructor.
    /// </summary>
    public class frmEditProfile : frmConfSettings
    {
        #region constructor

        public frmEditProfile(CIpRemoteDb.CIpRemoteDb ipRemoteDb, int profileID, string profileName, ArrayList listOfLSMs)
            : base(ipRemoteDb, listOfLSMs)
        {
            try
            {
                // hide button "Back to Factory Settings" and the text explaining how indicates new settings value 
                // : because it is a profile
                HideButtonBackToFactorySettings();
                HideTextInfo();

                // Local Setting Page : Change the mode of every dgv to read only : because not editable in profile mode
                SetGlobalsReadOnly(base.EveryDataGridView);

                Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_NEWSETPROF");
                ShowNewProfileElements();
                SetButtonOKToNotEnabled();
                // The ID and name must be set before any save, since SaveOneRow and SaveAll read
                // the profile ID through GetProfileID.
                SetNameAndID(profileID, profileName);

                // This replaces the title set a few lines above, so the edit title is the one
                // shown.
                Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_MODSETPROF");
            }
            catch (Exception exc)
            {
                // Errors are only logged; if SetNameAndID did not run, the later saves use
                // whatever profile ID was already there.
                CLog.Log.AddException(m_LogType, exc);
            }
        }// constructor

        #endregion

        #region generic override functions

        protected override void BuildAllDgvs()
        {
            try
            {
                // construct the dgvs; the base method build only the mother dgvs and its "m_everyDataGridView" container
                base.BuildAllDgvs();

                // then hide the third column of every dgv
                foreach (DataGridView dgv in base.EveryDataGridView)
                {
                    // Columns are indexed by position, so every grid must have at least three
                    // columns or the loop throws and the remaining grids keep that column.
                    dgv.Columns[2].Visible = false;
                }
            }// try
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }// BuildAllDgvs()

        protected override bool SaveOneRow(DataGridViewRow _row) // override the virtual method
        {
            try
            {
                // retrieve the ID of the profile to update
                int profileID = GetProfileID();

                // because derived from a mother class, the method is the same as for the mother class
                // unless we consider another test to launch the update
                // our new different test is to test if the row is not a "DefaultValue"
                // because in the case of the profile creation or the profile update,
                // We only change the value of this "DefaultValue" (and not the other column cells)

                bool saved = false;

                // Same filter as the new-profile dialog: only the DefaultValue flag triggers an
                // update, other flags are ignored here.
                if (((ToBeSaved)_row.Tag & ToBeSaved.DefaultValue) == ToBeSaved.DefaultValue)
                {
                    // we retrieve the settings instance from _row
                    Settings.Setting settingFromRow = ((ISettingsBindableCell)_row.Cells[3]).getSettingValue();

                    // update this row setting value in DB for the profile
                    if (!m_UserSetting.UpdateProfileSettingInDB(settingFromRow, profileID))
                    {
                        throw new ApplicationException(string.Format("Failed to UpdateDefaultSettingInDB {0} in DB",
                            settingFromRow.ToString()));
                    }

                    saved = true;
                }// if the current row has to be saved

                return saved;
            }// try
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
                return false;
            }
        }// SaveOneRow()

        protected override bool SaveAll(out bool _withError)
        {
            _withError = false;

            try
            {
                // we want the possibility to modify the profile name and/or profile description
                // meaning it is not really a "NewProfile"
                // so we have to test if it has been modified

                // we don't care of the duplicates first 
                // just test if it has been modified
                bool hasBeenSaved = false;
                bool nameDescError = false;
                // A name or description change is saved even when no grid row changed, and it
                // counts as a save in the result.
                if (m_profileNameDescChanged)
                {
                    // A failed rename is flagged as an error and does not count as a save.
                    if (m_UserSetting.UpdateNameAndDescriptionProfile(ProfileName, ProfileDescription, GetProfileID()) != -1)
                    {
                        hasBeenSaved = true;
                    }
                    else
                    {
                        nameDescError = true;
                    }
                }

                // save now the possible change in the profile value (= default = source)
                bool baseSaved = base.SaveAll(out _withError);
                _withError = _withError || nameDescError;
                return baseSaved || hasBeenSaved;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
                _withError = true;
                return false;
            }

        }// SaveAll(out)

        /// <summary>
        /// Values are read from the profile rather than the defaults, so the grids show what this
        /// profile currently stores.
        /// </summary>
        protected override Setting GetSettingFromDB(CSettingInfo.SettingsID _ID)
        {
            try
            {
                // retrieve the Setting value for the specified Settings.CSettingInfo.SettingsID _ID
                return m_UserSetting.GetProfileSettingFromDB(_ID, m_ProfileID);
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
                // Null is returned on any failure, so callers must allow a missing setting.
                return null;
            }
        }// GetSettingFromDB()

        #endregion
    } // frmEditProfile
}
