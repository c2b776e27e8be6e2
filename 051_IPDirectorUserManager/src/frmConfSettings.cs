/*
 * Shows every factory setting as a grid row, reads each row's stored value when the dialog loads,
 * and writes back only the rows whose value cell was edited once OK is pressed. Each row's Tag
 * holds ToBeSaved flags: loading resets it to DummyLoad and an edit ORs in DefaultValue. SaveAll
 * skips rows still at DummyLoad and hands the others to the virtual SaveOneRow. The virtual
 * BuildAllDgvs, GetSettingFromDB and SaveOneRow, the shared grid list and the protected helpers
 * let derived dialogs show other grids and store values elsewhere.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Settings;
using CLog = Log.CLog;

namespace IP_Director_User_Manager
{
    /// <summary>
    /// Settings dialog: one grid row per setting (name, description, scope, value). Edited rows
    /// are flagged and saved by SaveOneRow when OK is pressed. This base edits the default
    /// settings; the profile dialogs derive from it and save against a profile instead, with the
    /// profile name and description shown above the grid.
    /// </summary>
    public class frmConfSettings : LorviDor.IpdForm
    {
        /// <summary>
        /// Bit flags combined with OR, so UserGlobal | DefaultValue gives Both (1 | 2 = 3);
        /// DummyLoad, being zero, means the row needs no saving.
        /// </summary>
        [Flags]
        protected enum ToBeSaved : int
        {
            DummyLoad = 0,
            UserGlobal = 1,
            DefaultValue = 2,
            Both = 3,
        }

        /// <summary>
        /// Log type passed to every CLog.AddException call in this class.
        /// </summary>
        protected int m_LogType = 32;
        protected Configuration.UserSetting m_UserSetting;
        /// <summary>
        /// Stays -1 until SetNameAndID stores a profile ID.
        /// </summary>
        protected int m_ProfileID = -1;
        /// <summary>
        /// Set by any edit of the profile name or description; SetNameAndID clears it again.
        /// </summary>
        protected bool m_profileNameDescChanged;
        /// <summary>
        /// BuildAllDgvs, FillValues and SaveAll loop over this list, so derived dialogs can add
        /// their own grids to it.
        /// </summary>
        protected List<DataGridView> EveryDataGridView = new List<DataGridView>();

        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;
        private ArrayList m_ListOfLSM;
        private DataGridView dgvSettings = new DataGridView();
        private Panel pnlProfile = new Panel();
        private TextBox tbProfileName = new TextBox();
        private TextBox tbProfileDescription = new TextBox();
        private Label lblInfo = new Label();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();
        private Button btnBackToFactory = new Button();

        public string ProfileName { get { return tbProfileName.Text.Trim(); } }
        public string ProfileDescription { get { return tbProfileDescription.Text.Trim(); } }

        public frmConfSettings(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, ArrayList _ListOfLSM)
        {
            m_IpRemoteDb = _IpRemoteDb;
            m_ListOfLSM = _ListOfLSM;
            m_UserSetting = new Configuration.UserSetting(_IpRemoteDb);
            // Any exception while building the dialog is logged, and the form is still created
            // with whatever was built before the failure.
            try
            {
                Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_DEFSET");
                ClientSize = new System.Drawing.Size(760, 520);

                pnlProfile.Dock = DockStyle.Top;
                pnlProfile.Height = 56;
                pnlProfile.Visible = false;
                tbProfileName.SetBounds(8, 4, 300, 20);
                tbProfileDescription.SetBounds(8, 30, 600, 20);
                tbProfileName.TextChanged += ProfileText_Changed;
                tbProfileDescription.TextChanged += ProfileText_Changed;
                pnlProfile.Controls.AddRange(new Control[] { tbProfileName, tbProfileDescription });

                lblInfo.Dock = DockStyle.Top;
                lblInfo.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_INFO");

                // With RightToLeft flow, Cancel, added first, sits at the right edge, OK to its
                // left and the factory button leftmost.
                FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
                btnOK.Text = "OK";
                btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("CANCEL");
                btnBackToFactory.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_FACTORY");
                btnOK.Click += btnOK_Click;
                btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
                btnBackToFactory.Click += btnBackToFactory_Click;
                pnlButtons.Controls.AddRange(new Control[] { btnCancel, btnOK, btnBackToFactory });

                dgvSettings.Dock = DockStyle.Fill;
                dgvSettings.RowHeadersVisible = false;
                dgvSettings.AllowUserToAddRows = false;
                dgvSettings.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgvSettings.CellValueChanged += dgvSettings_CellValueChanged;
                EveryDataGridView.Add(dgvSettings);

                // Docking is laid out from the last control to the first, so the buttons take the
                // bottom, the profile panel the top, the info label the band below it, and the
                // grid fills what is left.
                pnlControls.Controls.AddRange(new Control[] { dgvSettings, lblInfo, pnlProfile, pnlButtons });

                BuildAllDgvs();
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>Builds one row per factory setting; the values are read when the dialog loads.</summary>
        protected virtual void BuildAllDgvs()
        {
            foreach (DataGridView dgv in EveryDataGridView)
            {
                // These column headers are added to every grid in the list, but the rows below go
                // only into dgvSettings.
                dgv.Columns.Add("Name", JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_NAME"));
                dgv.Columns.Add("Description", JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_DESCRIPTION"));
                dgv.Columns.Add("Type", JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_TYPE"));
                dgv.Columns.Add(new DataGridViewColumn(new DataGridViewTextBoxCell()) { Name = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_DEFVAL") });
            }
            RenlaNix.CIPRemoteConstants.LSM_Video lsmVideo = UserManager.CUserManager.UserManager.GetDominantVideoFormat();
            foreach (Setting setting in CSettingList.FactorySettings.Values)
            {
                DataGridViewRow row = new DataGridViewRow();
                // The setting ID kept in the name cell's Tag is what FillValues uses to fetch the
                // row's stored value.
                row.Cells.Add(new DataGridViewTextBoxCell { Value = CSettingInfo.Name(setting.ID), Tag = setting.ID });
                row.Cells.Add(new DataGridViewTextBoxCell { Value = CSettingInfo.Description(setting.ID) });
                row.Cells.Add(new DataGridViewTextBoxCell());
                // The value cell gets a clone of the factory setting rather than the entry in
                // FactorySettings itself.
                row.Cells.Add(CellFactory.getCell((Setting)setting.Clone(), lsmVideo, m_ListOfLSM));
                // Name, description and type are read-only, so only the value column can be
                // edited.
                for (int i = 0; i < 3; i++)
                    row.Cells[i].ReadOnly = true;
                row.Tag = ToBeSaved.DummyLoad;
                dgvSettings.Rows.Add(row);
            }
        }

        /// <summary>Value shown for a setting: the default setting stored in the database.</summary>
        protected virtual Setting GetSettingFromDB(CSettingInfo.SettingsID _ID)
        {
            return m_UserSetting.GetDefaultSettingFromDB(_ID);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FillValues();
        }

        private void FillValues()
        {
            foreach (DataGridView dgv in EveryDataGridView)
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    Setting setting = GetSettingFromDB((CSettingInfo.SettingsID)row.Cells[0].Tag);
                    // When the database returns null, the cell keeps the factory value it was
                    // built with.
                    if (setting != null)
                        ((ISettingsBindableCell)row.Cells[3]).setSettingValue(setting);
                    // Resetting after the value is written keeps freshly loaded values out of the
                    // next save, even if writing the cell flagged the row.
                    row.Tag = ToBeSaved.DummyLoad;
                }
            }
        }

        private void dgvSettings_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header rows (index -1) and edits outside the value column are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex == 3)
            {
                DataGridViewRow row = dgvSettings.Rows[e.RowIndex];
                // OR keeps any flag already set, and repeated edits leave it at DefaultValue (0 |
                // 2 = 2, then 2 | 2 = 2).
                row.Tag = (ToBeSaved)row.Tag | ToBeSaved.DefaultValue;
            }
        }

        private void ProfileText_Changed(object sender, EventArgs e)
        {
            m_profileNameDescChanged = true;
            // A name of only spaces trims to empty and disables OK.
            btnOK.Enabled = ProfileName.Length > 0;
        }

        /// <summary>Saves one flagged row as a default setting; false when nothing was written.</summary>
        protected virtual bool SaveOneRow(DataGridViewRow _row)
        {
            // Rows without the DefaultValue bit, UserGlobal alone for example, return false here.
            if (((ToBeSaved)_row.Tag & ToBeSaved.DefaultValue) != ToBeSaved.DefaultValue)
                return false;
            return m_UserSetting.UpdateDefaultSettingInDB(((ISettingsBindableCell)_row.Cells[3]).getSettingValue());
        }

        /// <summary>Saves every flagged row; true when at least one was saved.</summary>
        protected virtual bool SaveAll(out bool _withError)
        {
            _withError = false;
            bool saved = false;
            foreach (DataGridView dgv in EveryDataGridView)
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    // Untouched rows are skipped; every other row counts either as saved or as an
                    // error.
                    if ((ToBeSaved)row.Tag == ToBeSaved.DummyLoad)
                        continue;
                    if (SaveOneRow(row))
                        saved = true;
                    else
                        _withError = true;
                }
            }
            return saved;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                bool withError;
                SaveAll(out withError);
                // Abort tells the caller that at least one flagged row was not written; if an
                // exception is thrown, it is logged and the dialog stays open.
                DialogResult = withError ? DialogResult.Abort : DialogResult.OK;
                Close();
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        private void btnBackToFactory_Click(object sender, EventArgs e)
        {
            // Values are reloaded only when the reset succeeds; the reload also clears every row's
            // flag, so edits made before the reset are not saved.
            if (m_UserSetting.ResetDefaultSettingsToFactory())
                FillValues();
        }

        protected void HideButtonBackToFactorySettings() { btnBackToFactory.Visible = false; }
        protected void HideTextInfo() { lblInfo.Visible = false; }
        protected void ShowNewProfileElements() { pnlProfile.Visible = true; }
        protected void SetButtonOKToNotEnabled() { btnOK.Enabled = false; }

        /// <summary>Only the value column stays editable (profile mode).</summary>
        protected void SetGlobalsReadOnly(List<DataGridView> _Dgvs)
        {
            // Column 2 is the type column built in BuildAllDgvs.
            foreach (DataGridView dgv in _Dgvs)
                dgv.Columns[2].ReadOnly = true;
        }

        protected void SetNameAndID(int _ProfileID, string _ProfileName)
        {
            m_ProfileID = _ProfileID;
            tbProfileName.Text = _ProfileName;
            // Assigning Text raises TextChanged, which sets the flag, so it is cleared afterwards
            // to keep this programmatic change from counting as a user edit.
            m_profileNameDescChanged = false;
        }

        protected int GetProfileID()
        {
            return m_ProfileID;
        }
    }
}
