/*
 * A modal dialog that lists CSV profiles from the CSVProfile table in a combo box, always headed
 * by a NONE entry with ID -1, and lets the user pick one or delete one. Load fills the list. When
 * no profile rows are found, the dialog closes itself with OK so the caller gets NONE without the
 * user choosing. After OK, the caller reads SelectedProfile. Every handler catches its exceptions
 * and logs them under m_LogType instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using RenlaNix;
using LorviDor;
using CIpRemoteDb;
using JallaDex;

namespace PlaylistControler
{
    public partial class frmChooseProfile : IpdForm
    {
        #region Evelope

        #region Attribute

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbProfile;
        private IpdButton bSelect;
        private IpdButton bCancel;
        private IpdButton bDelete;
        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Log category passed to every AddException call in this form.
        /// </summary>
        private int m_LogType = 38;

        #endregion
        #region Property

        /// <summary>
        /// The cast holds because only ProfileItem objects are ever added. It returns null until
        /// Load sets an index; after Load it is at least the NONE entry.
        /// </summary>
        public ProfileItem SelectedProfile
        {
            get
            {
                return (ProfileItem)cbProfile.SelectedItem;
            }
        }

        #endregion

        #endregion
        #region Constructor

        public frmChooseProfile(CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
            : base()
        {
            try
            {
                m_IpRemoteDb = _IpRemoteDb;

                // Must run before ChangeLanguage, because it creates label1 and the buttons that
                // ChangeLanguage writes to.
                InitializeComponent();

                //Init the label and the languages.
                InitLanguage();

                //Init the colors.
                ChangeColor();
            }
            catch(Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void InitLanguage()
        {
            ChangeLanguage();
        }

        /// <summary>
        /// Public so the labels can be refreshed from the resource strings after construction,
        /// replacing the designer's fixed English texts.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                label1.Text = JallaDex.JallaDex.RsxMgr.GetString("VTR_CHOOSE_CSV_PROFILE");
                bSelect.Text = JallaDex.JallaDex.RsxMgr.GetString("VTR_SELECT_PROFILE");
                bDelete.Text = JallaDex.JallaDex.RsxMgr.GetString("VTR_DELETE_PROFILE");            
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("VTR_EXPORT_CSVPROFILE");
                bCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
         }

        private void ChangeColor()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }

        #endregion
        #region Function

        private void bSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // OK tells the caller to read SelectedProfile; Close ends ShowDialog.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void frmChooseProfile_Load(object sender, EventArgs e)
        {
            System.Data.SqlClient.SqlDataReader pReader = null;
            try
            {
                // Added first so NONE is always index 0 and is present even when the database is
                // not queried or the query fails.
                ProfileItem pProfile = new ProfileItem(-1, JallaDex.JallaDex.RsxMgr.GetString("NONE"));
                cbProfile.Items.Add(pProfile);

                // Only when Status equals 1 is the database touched; otherwise the list holds just
                // NONE and the dialog closes itself below.
                if (m_IpRemoteDb.Status == 1)
                {
                    const byte CSV_APPLYTO_TYPE = 3;
                    String m_SqlSelect = "SELECT ID,Name FROM CSVProfile WHERE ApplyTo=@1 order by Name";
                    // Rows are read only when Select returns the OK code. GetInt32(0) and
                    // GetString(1) follow the ID,Name column order of the query. A failure on any
                    // row jumps to the catch, and the rows already added stay in the list.
                    if (m_IpRemoteDb.Select(ref pReader, m_SqlSelect, CSV_APPLYTO_TYPE) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (pReader.Read())
                        {
                            pProfile = new ProfileItem(pReader.GetInt32(0), pReader.GetString(1));
                            cbProfile.Items.Add(pProfile);
                        }
                    }

                    // Closed and nulled here so that the finally block, which covers the exception
                    // path, does not close it a second time.
                    if (pReader != null)
                    {
                        pReader.Close();
                        pReader = null;
                    }
                }

                cbProfile.SelectedIndex = 0;

                // A count of 1 means only NONE is present, for example when no rows match or
                // Status is not 1. The dialog then returns OK with SelectedProfile.ID == -1.
                if (cbProfile.Items.Count == 1)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Nested try so that a failure while closing the reader is logged rather than
                // thrown out of the Load handler.
                try
                {
                    if (pReader != null)
                    {
                        pReader.Close();
                        pReader = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            try
            {
                ProfileItem pProfile = (ProfileItem)cbProfile.SelectedItem;
                // The NONE entry has ID -1, so it can never be deleted.
                if (pProfile.ID != -1)
                {
                    // %1 in the resource text is replaced with the profile name before the
                    // confirmation is shown.
                    if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                                                                        JallaDex.JallaDex.RsxMgr.GetString("VTR_CONFIRM_DELETEPROF").Replace("%1", pProfile.Name),
                                                                        JallaDex.JallaDex.RsxMgr.GetString("VTR_CONFIRM_DELETEPROF_TITLE"),
                                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (m_IpRemoteDb.Status == 1)
                        {
                            int returnCode = -1;
                            String m_SqlSelect = "DELETE FROM CSVProfile WHERE ID=@1";
                            // The list changes only when Delete returns the OK code and returnCode
                            // is 1; in any other case the entry stays visible.
                            if (m_IpRemoteDb.Delete(out returnCode, m_SqlSelect, (Int32)pProfile.ID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                if (returnCode == 1)
                                {
                                    // The selection moves to NONE before the entry is removed, so
                                    // the dialog never shows the deleted profile as the selected
                                    // one.
                                    cbProfile.SelectedIndex = 0;
                                    cbProfile.Items.Remove(pProfile);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
    }
}
