using System;
using System.Windows.Forms;
using System.Collections;

using CLog = Log.CLog;

namespace IP_Director_User_Manager
{
    /// <summary>
    /// Dialog for creating a profile: the profile row is created first, filled from the default
    /// settings, then changed rows are saved against the new profile ID.
    /// </summary>
    public class frmNewProfile : frmConfSettings
    {
        public frmNewProfile(CIpRemoteDb.CIpRemoteDb ipRemoteDb, ArrayList listOfLSMs)
            : base(ipRemoteDb, listOfLSMs)
        {
            try
            {
                // hide button "Back to Factory Settings" and the text explaining how indicates new settings value 
                // : because it is the creation of a new profile
                HideButtonBackToFactorySettings();
                HideTextInfo();

                // Local Setting Page : Change the mode of every dgv to read only : because not editable in profile mode
                SetGlobalsReadOnly(base.EveryDataGridView);

                Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_NEWSETPROF");
                ShowNewProfileElements();
                SetButtonOKToNotEnabled();
            }
            catch (Exception exc) 
            {
                // Any failure here is only logged, so the dialog still opens, possibly without
                // some of the adjustments above.
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        protected override bool SaveAll(out bool _withError)
        {
            _withError = false;

            try
            {
                // create first the profile
                m_ProfileID = m_UserSetting.CreateNewProfile(ProfileName, ProfileDescription);

                // An ID below 1 is taken as a failed creation, which this code treats as the name
                // already existing.
                if (m_ProfileID < 1) throw new ApplicationException("Cannot create profile as this profile already exists");

                // new profile created
                // ready to retrieve default user setting to fill this profile
                if (!m_UserSetting.CopyDefaultSettingToExistingProfile(m_ProfileID))
                {
                    throw new ApplicationException(string.Format("Cannot CopyDefaultSettingToExistingProfile (profile ID is: {0})", m_ProfileID));
                }
            }
            catch (Exception exc)
            {
                // Creation or copy errors are logged and stop the save, so no rows are written
                // against an ID below 1 or a partly filled profile.
                CLog.Log.AddException(m_LogType, exc);
                _withError = true;
                return false;
            }
            
            // the profile has been saved
            // there is no default settings to save since the profile is a new version of the eisting default settings
            return base.SaveAll(out _withError);
        }// SaveAll(out)

        /// <summary>
        /// Only rows whose Tag carries the DefaultValue flag are written, because in profile mode
        /// only that value column is editable.
        /// </summary>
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

                // The Tag must hold a ToBeSaved value; any other Tag makes the cast throw, and the
                // row is logged and reported as not saved.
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
                }

                // False means nothing was written for this row, either because it was not flagged
                // or because the update failed.
                return saved;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
                return false;
            }
            
        }
    } // frmNewProfile
}
