/*
 * A user-editing control that shows a user's or group profile's details, preference grids and
 * keyboard shortcuts, and keeps dependent preference cells consistent as they are edited. The
 * constructor sets up language, colours and a second database connection. A caller then sets
 * Action, SettingProfileID and the other properties and calls Init, which loads the LSM list, sets
 * Options, fills the preference grids and merges the shortcut grids into the shortcuts tab. The
 * Action and ReadOnly setters reshape the tabs and lock or unlock every nested input control. Grid
 * handlers mirror linked settings, flag rows for saving and normalise path and timecode text.
 * SaveUserShortCuts writes flagged shortcut rows back through the database object passed to Init.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Text;


using CLog = Log.CLog;
using Culture = JallaDex.JallaDex;

using CIPRemoteConstants   = RenlaNix.CIPRemoteConstants;
using DataBaseRemote       = CIpRemoteDb.CIpRemoteDb;



namespace IP_Director_User_Manager
{
    public partial class ucUserInfo : System.Windows.Forms.UserControl
    {   
        #region "Members"

		#region members

        /// <summary>
        /// Cell styles kept as fields so grid cells can be switched between a disabled and an
        /// enabled look.
        /// </summary>
        protected System.Windows.Forms.DataGridViewCellStyle cellDisabled = new System.Windows.Forms.DataGridViewCellStyle();
        protected System.Windows.Forms.DataGridViewCellStyle cellEnabled  = new System.Windows.Forms.DataGridViewCellStyle();
        
        /// <summary>
        /// Log category passed to every CLog call here and to the second database connection.
        /// </summary>
        private int m_LogType = 32;

		private readonly string m_Global = "Global"; 
		private readonly string m_User   = "User"; 

		private string LevalValueForFFspeed = "+35";
		private string LegalValueForSpeed   = "+100%";

		#endregion

        /// <summary>
        /// For each settings grid, maps a setting ID to the row index that holds it, so a handler
        /// can find a linked setting's row, such as rewind for fast-forward.
        /// </summary>
        private Dictionary<System.Windows.Forms.DataGridView, Dictionary<Settings.CSettingInfo.SettingsID, int>> m_SettingsRows = new Dictionary<System.Windows.Forms.DataGridView, Dictionary<Settings.CSettingInfo.SettingsID, int>>();

        /// <summary>
        /// Rights option string; assigning it through Options refreshes the displayed rights, and
        /// InitTabShortcuts hands it to TabShortcuts.
        /// </summary>
        private string m_options = string.Empty;

        /// <summary>
        /// Profile whose settings fill the preference tab; -1 until SettingProfileID is set, which
        /// must happen before Init to take effect.
        /// </summary>
        private int m_SettingProfileID = -1;

        #endregion

        #region ConstructorAndMainMethods

        public ucUserInfo()
		{
            try
            {
			    // This call is required by the Windows.Forms Designer.
			    InitializeComponent();
                // Opens a separate connection that this control owns and destroys in Dispose,
                // unlike the one later handed to Init.
                m_SecondIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("User Manager", m_LogType);
                // Any status other than 1 only shows an error; construction goes on without a
                // working connection.
                if (m_SecondIpRemoteDb.Status != 1)
                {
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, Culture.RsxMgr.GetString("IPDUSERMANAGER_FAILEDTOCONNECT"),
                   Culture.RsxMgr.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                LSM_Video = UserManager.CUserManager.UserManager.GetDominantVideoFormat();
				
				#region Combo
                cbMaxBrowseSpeed.SelectedIndex = 0;   
                #endregion



				
				// The culture is set before ChangeLanguage so the captions are loaded in the
				// user's language.
				Culture.RsxMgr.SetCulture(UserManager.CUserManager.UserManager.UserLanguage);
				ChangeLanguage();         
				InitColours();

				// The configuration tab is taken out of the tab control at start-up and is not
				// added back anywhere in this class.
				tabControl.TabPages.Remove(tabConfig);

				tbPassConf.PasswordChar = ClassBouBoule.BouBoule;
				tbPass.PasswordChar = ClassBouBoule.BouBoule;

            }
            catch (System.Exception ex)
            {
                // Constructor failures are both shown to the user and logged, while Init only
                // logs.
                MessageBox.Show(ex.ToString());
                CLog.Log.AddException(m_LogType, ex);
            }
		}


        /// <summary>
        /// Initialize the control
        /// </summary>
        /// <param name="_IpRemoteDb"></param>
        /// <param name="_UserID"></param>
        public void Init(DataBaseRemote _IpRemoteDb,  int _UserID, string _options)
        {
            try
            {
                // Kept before any other step because InitTabPreferences and the shortcut tab read
                // this database object.
                m_IpRemoteDb = _IpRemoteDb;

                // Failure to load the LSM list shows a message but does not stop initialisation,
                // so ListOfLSM may be incomplete.
                if (!GetListOfLSM(ref m_ListOfLSM))
                {
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(Culture.RsxMgr.GetString("IPDUSERMANAGER_CANNOTGETLISTOFLSM"), Culture.RsxMgr.GetString("ERROR"), MessageBoxButtons.OK);
                }

                // Options is set before the tabs are built because its setter refreshes the rights
                // shown, and InitTabShortcuts reads m_options.
                Options = _options;

                // Action must already be set before Init: for a new user, -1 is passed instead of
                // the user ID so no stored user preferences are loaded.
                if (Action == Operation.NewUser)
                {
                    InitTabPreferences(this.m_SettingProfileID, -1);
                }
                else
                {
                    InitTabPreferences(this.m_SettingProfileID, _UserID);
                }


				#region Group profile list

				if (m_UserSetting != null)
				{
					ArrayList a = m_UserSetting.GetEveryProfileName();

					if (a != null)
					{
						int c = a.Count;
					}
				}

				#endregion

				#region Shortcuts

                // The shortcut grids are loaded for the same user ID even for a new user.
                InitTabShortcuts(m_IpRemoteDb, _UserID);
				#endregion

				// Copied from the global user manager last, after the grids exist.
				HiLoMode = UserManager.CUserManager.UserManager.HiLoMode;
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
		#endregion

        #region XT Access
        /// <summary>
        /// Holds whatever GetListOfLSM filled during Init.
        /// </summary>
        public System.Collections.ArrayList ListOfLSM
        {
            get { return m_ListOfLSM; }
        }
        #endregion

        #region "Properties"

        /// <summary>
        /// Each mode reshapes the control only when the value actually changes, so setting the same
        /// mode twice has no effect.
        /// </summary>
        public Operation Action
        {
            get { return m_Action; }
            set
            {
                try
                {
                    if (m_Action != value)
                    {
                        // The old mode is kept so the profile branch can tell whether the height
                        // has already been increased.
                        Operation previousAction = m_Action;
                        //save last value
                        m_Action = value;

                        //Midify GUI according to value
                        switch (m_Action)
                        {
                        // View mode locks all inputs through ReadOnly and masks the password boxes
                        // with "---" rather than showing a stored password.
                        case Operation.ViewUser:
                            ReadOnly           = true;
                            tabUserInfo.Visible = true;
                            tbPass.Text        = "---";
                            tbPassConf.Text    = "---";
                            tabControl.SelectedTab = this.tabUserInfo;
                            pProifile.Visible = false;
                            break;
                        case Operation.EditUser:
                            ReadOnly = false;
                            tabUserInfo.Visible = true;
                            tbPass.Text = "---";
                            tbPassConf.Text = "---";
                            tabControl.SelectedTab = this.tabUserInfo;
                            pProifile.Visible = false;
                            break;

                        // A new user gets empty password boxes so both must be typed in.
                        case Operation.NewUser:
                            ReadOnly = false;
                            tabUserInfo.Visible = true;
                            tbPass.Text = "";
                            tbPassConf.Text = "";
                            tabControl.SelectedTab = this.tabUserInfo;
                            pProifile.Visible = false;
                            break;

						// Profile modes hide the user tab, drop the preference and shortcut tabs,
						// and grow the control by 160 pixels when coming from a non-profile mode. The removed tabs are not added back
						// when switching to a user mode.
						case Operation.EditProfile:
						case Operation.NewProfile	:


							this.ReadOnly = false;
							tabUserInfo.Visible = false;
							tabControl.SelectedTab = this.tabGroup;
							tabControl.Controls.Remove(tabPreference);
							tabControl.Controls.Remove(tabShortcuts);
							pProifile.Visible = true;
							if (previousAction != Operation.EditProfile && previousAction != Operation.NewProfile)
								this.Height += 160;
							break;
						}
					}
				}
				catch (System.Exception e)
				{
					MessageBox.Show(e.ToString());
	                CLog.Log.AddException(m_LogType, e);

				}
            }
        }

		#region Profile settings
        /// <summary>
        /// Read by Init when it calls InitTabPreferences; changing it later does not reload the
        /// grids.
        /// </summary>
        public int SettingProfileID
        {
            get { return m_SettingProfileID; }
            set { m_SettingProfileID = value; }
        }
		#endregion

        #region DataGridViews
        /// <summary>
        /// Read-only accessors exposing the designer's preference grids to callers.
        /// </summary>
        public System.Windows.Forms.DataGridView DgvGeneral
        {
            get { return dgvGeneral; }
        }
        public System.Windows.Forms.DataGridView DgvPlaylist
        {
            get { return dgvPlaylist; }
        }
        public System.Windows.Forms.DataGridView DgvTake
        {
            get { return dgvTake; }
        }
        public System.Windows.Forms.DataGridView DgvTransport
        {
            get { return dgvTransport; }
        }
        public System.Windows.Forms.DataGridView DgvClipCreation
        {
            get { return dgvClipCreation; }
        }
        public System.Windows.Forms.DataGridView DgvIngest
        {
            get { return dgvIngest; }
        }
        public System.Windows.Forms.DataGridView DgvLogger
        {
            get { return dgvLogger; }
        }
        #endregion
        public string Options
        {
            get { return m_options; }
            set
            {
                m_options = value;
                // Every assignment, even of the same string, triggers a rights refresh.
                RefreshShowedRights();
            }
        }

        /// <summary>
        /// Returns the login when it is not empty, otherwise the display name, and "" when no user
        /// is loaded.
        /// </summary>
        public string UserName
        {
            get
            {

                if (m_CurrentUser != null)
                {
                    if (m_CurrentUser.Login != "")
                        return m_CurrentUser.Login;

                    return m_CurrentUser.Name;
                }

                return "";
            }
            // The setter writes Name only, so if Login is not empty the getter keeps returning the
            // login after this assignment; with no current user the value is dropped.
            set
            {
                if (m_CurrentUser != null)
                    m_CurrentUser.Name = value;
            }
        }

        #endregion

        #region AnyDataGridView_CellValueChanged
        /// <summary>
        /// Shared CellValueChanged handler for the settings grids: keeps linked settings in step
        /// and flags changed rows in their Tag for saving.
        /// </summary>
        private void AnyDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
            try
            {
                // Changes made while a grid is hidden, read-only or cleared to null are ignored,
                // so population and locked grids do not flag rows.
                if (!((DataGridView)sender).Visible)
                    return;

                if (((DataGridView)sender).ReadOnly)
                    return;

                if (((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                    return;

                if ((((DataGridView)sender).CurrentCell != null)
                    && (((DataGridView)sender).CurrentCell.RowIndex != e.RowIndex)
                    && (((DataGridView)sender).CurrentCell.ColumnIndex != e.ColumnIndex))
                    return;

                //for FF and Rw
                if (e.ColumnIndex == 2)
                {


                    // Column 2 holds the user-global value; the bound cell in column 3 tells which
                    // setting the row holds.
                    DataGridView dgv = (DataGridView)sender;

                    Settings.Setting s = ((ISettingsBindableCell)dgv[3, e.RowIndex]).getSettingValue();


                    // Fast-forward and rewind speeds are kept equal: editing either copies its
                    // value into the other row and flags that row too, so both are saved.
                    if (((Settings.CSettingInfo.SettingsID)s.ID) == Settings.CSettingInfo.SettingsID.fastFwSpeed)
                    {
                        dgv[2, m_SettingsRows[dgv][Settings.CSettingInfo.SettingsID.rewindSpeed]].Value = dgv[2, m_SettingsRows[dgv][Settings.CSettingInfo.SettingsID.fastFwSpeed]].Value;
                        dgv.Rows[m_SettingsRows[dgv][Settings.CSettingInfo.SettingsID.rewindSpeed]].Tag = (ToBeSaved)dgv.Rows[m_SettingsRows[dgv][Settings.CSettingInfo.SettingsID.rewindSpeed]].Tag | ToBeSaved.UserGlobal; // Hidden value should also be saved if fastfw rw speed has changed in XT
                    }
                    else if (((Settings.CSettingInfo.SettingsID)s.ID) == Settings.CSettingInfo.SettingsID.rewindSpeed)
                    {
                        dgv[2, m_SettingsRows[dgv][Settings.CSettingInfo.SettingsID.fastFwSpeed]].Value = dgv[2, m_SettingsRows[dgv][Settings.CSettingInfo.SettingsID.rewindSpeed]].Value;
                        dgv.Rows[m_SettingsRows[dgv][Settings.CSettingInfo.SettingsID.fastFwSpeed]].Tag = (ToBeSaved)dgv.Rows[m_SettingsRows[dgv][Settings.CSettingInfo.SettingsID.fastFwSpeed]].Tag | ToBeSaved.UserGlobal;  // Hidden value should also be saved if fastfw rw speed has changed in XT
                    }
					((DataGridView)sender).Rows[e.RowIndex].Tag = (ToBeSaved)((DataGridView)sender).Rows[e.RowIndex].Tag | ToBeSaved.UserGlobal;

                }

                #region playlist Settings


                // Column 3 holds the default value, where the playlist transport and start mode
                // are kept consistent.
                if (e.ColumnIndex == 3)
                {
                    DataGridView dgv  = (DataGridView)sender;
                    Settings.Setting s = ((ISettingsBindableCell)dgv[3, e.RowIndex]).getSettingValue();


                    // Transport OnPlaylistEntry and start mode OnButtonPress go together: choosing
                    // OnPlaylistEntry forces OnButtonPress, and leaving it while the start mode is
                    // OnButtonPress moves the start mode to NextOnChannel.
                    if (((Settings.CSettingInfo.SettingsID)s.ID) == Settings.CSettingInfo.SettingsID.playListDefTransport)
                    {

                        if
                        (
                        ((Settings.CSettingList.PlayListDefTransport)s.Value)
                        ==
                        Settings.CSettingList.PlayListDefTransport.OnPlaylistEntry
                        )
                        {
                            setSettingValue
                                (
                                dgv,
                                Settings.CSettingInfo.SettingsID.playListStartMode,
                                Settings.CSettingList.PlayListStartMode.OnButtonPress
                                );
                        }
                        else
                        {
                            Settings.Setting s2 = ((ISettingsBindableCell)dgv[3, m_SettingsRows[dgv][Settings.CSettingInfo.SettingsID.playListStartMode]]).getSettingValue();

                            if (((Settings.CSettingList.PlayListStartMode)s2.Value) == Settings.CSettingList.PlayListStartMode.OnButtonPress)
                            {
                                setSettingValue
                                    (
                                    dgv,
                                    Settings.CSettingInfo.SettingsID.playListStartMode,
                                    Settings.CSettingList.PlayListStartMode.NextOnChannel
                                    );
                            }
                        }
                    }

                    else if (((Settings.CSettingInfo.SettingsID)s.ID) == Settings.CSettingInfo.SettingsID.playListStartMode)
                    {

                        if
                        (
                        ((Settings.CSettingList.PlayListStartMode)s.Value)
                        ==
                        Settings.CSettingList.PlayListStartMode.OnButtonPress
                        )
                        {
                            setSettingValue
                                (
                                dgv,
                                Settings.CSettingInfo.SettingsID.playListDefTransport,
                                Settings.CSettingList.PlayListDefTransport.OnPlaylistEntry
                                );
                        }

                        else
                        {
                            Settings.Setting s1 = ((ISettingsBindableCell)dgv[3, m_SettingsRows[dgv][Settings.CSettingInfo.SettingsID.playListDefTransport]]).getSettingValue();

                            if (((Settings.CSettingList.PlayListDefTransport)s1.Value) == Settings.CSettingList.PlayListDefTransport.OnPlaylistEntry)
                            {
                                setSettingValue
                                    (
                                    dgv,
                                    Settings.CSettingInfo.SettingsID.playListDefTransport,
                                    Settings.CSettingList.PlayListDefTransport.OnBothDirections
                                    );
                            }
                        }
                    }

                    // Column 3 edits are flagged as default-value changes, unlike column 2 edits,
                    // which are flagged as user-global.
                    dgv.Rows[e.RowIndex].Tag = (ToBeSaved)dgv.Rows[e.RowIndex].Tag | ToBeSaved.DefaultValue;

                }
                #endregion

				#region browse
                // Row 4, column 3 of the general grid is the browse-path cell, which must hold a
                // UNC path ending in a backslash.
                if
                (
                (((DataGridView)sender) == dgvGeneral)
                &&
                (e.RowIndex == 4)
                &&
                (e.ColumnIndex == 3)
                )
                {
                    LorviDor.IpdBrowseDateGridCell c = (LorviDor.IpdBrowseDateGridCell)((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];


                    // Only values picked through the dialog are checked here; typed values are
                    // checked in dgvGeneral_CellEndEdit when editing ends.
                    if (c.EditCellByDialogBox)
                    {
                        if (c.Value != null && c.Value.ToString().Trim() != "")
                        {
                            // A non-UNC choice is replaced by the cell's edited formatted value
                            // and an error is shown.
                            if (!c.Value.ToString().StartsWith(@"\\"))
                            {
                                c.Value = dgvGeneral.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue;

                                TORVOLINMessageBox.ZensaRo.MessageBox.Show
                                           (
                                                  this,
                                                  Culture.RsxMgr.GetString("UNC_PATH_REQUIRED"),
                                                  Culture.RsxMgr.GetString("ERROR"),
                                                  MessageBoxButtons.OK,
                                                  MessageBoxIcon.Error
                                            );

                            }
                            else
                            {
                                // For example "\\srv\share" becomes "\\srv\share\"; a path that
                                // already ends with a backslash is left alone.
                                if (!c.Value.ToString().Trim().EndsWith(@"\"))
                                {
                                    c.Value = c.Value.ToString().Trim() + @"\";
                                }
                            }


                        }
                        else
                        {
                            // An empty or blank value is allowed; only null is turned into "".
                            if (c.Value == null)
                            {
                                c.Value = "";
                            }
                        }
                        ((DataGridView)sender).RefreshEdit();
                    }
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
		}
        #endregion

        /// <summary>
        /// Handles the end of an edit: checks a typed browse path and pads timecode text in the
        /// timeline grid.
        /// </summary>
        private void dgvGeneral_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if 
                (
                (((DataGridView)sender) == dgvGeneral)
                && 
                (e.RowIndex == 4) 
                && 
                (e.ColumnIndex == 3)
                )
            {
                LorviDor.IpdBrowseDateGridCell c = (LorviDor.IpdBrowseDateGridCell)((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];


                // Typed values, not ones chosen in the dialog, are checked here. A non-UNC path is
                // cleared to "" before the error is shown, while a UNC path gets a trailing
                // backslash.
                if (!c.EditCellByDialogBox)
                {
                    if (c.Value != null && c.Value.ToString().Trim() != "")
                    {
                        if (!c.Value.ToString().StartsWith(@"\\"))
                        {
                            c.Value = "";
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show
                                       (
                                              this,
                                              Culture.RsxMgr.GetString("UNC_PATH_REQUIRED"),
                                              Culture.RsxMgr.GetString("IPDUSERMANAGER_ERROR"),
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Error
                                        );

                        }
                        else
                        {
                            if (!c.Value.ToString().Trim().EndsWith(@"\"))
                            {
                                c.Value = c.Value.ToString().Trim() + @"\";
                            }
                        }


                    }
                    else
                    {
                        if (c.Value == null)
                        {
							c.Value = "";
                        }
                    }
                    ((DataGridView)sender).RefreshEdit();
                }
            }

                #region EditTimeLine
                // Timeline cells of at least 9 characters that contain a colon are padded: spaces
                // become zeros and a trailing colon gets "00".
                if (m_VisibleDataGridView == dgvTimeline)
                {
                    if 
                    (
                     m_VisibleDataGridView[e.ColumnIndex, e.RowIndex].Value.ToString().Length >= 9
                    ) 
                    {
                        string s = m_VisibleDataGridView[e.ColumnIndex, e.RowIndex].Value.ToString();

                        if (s.Contains(":"))
                        {
                            // Only a value made entirely of blank digit positions ending in a
                            // colon, such as "  :  :  :", is left as it is. For example "1 :2 :3
                            // :" becomes "10:20:30:" and then "10:20:30:00".
                            if (s[0] != ' '
                                ||
                                s[1] != ' '
                                ||
                                s[3] != ' '
                                ||
                                s[4] != ' '
                                ||
                                s[6] != ' '
                                ||
                                s[7] != ' '
                                ||
                                !s.EndsWith(":")
                                )
                            {
                                m_VisibleDataGridView[e.ColumnIndex, e.RowIndex].Value = s.Replace(' ', '0');

                                if (m_VisibleDataGridView[e.ColumnIndex, e.RowIndex].Value.ToString().EndsWith(":"))
                                {
                                    m_VisibleDataGridView[e.ColumnIndex, e.RowIndex].Value += "00";
                                }

                            }

                        }
                    }
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region "Methods"

		#region Shortcuts
        /// <summary>
        /// Builds a TabShortcuts from the database and options, then moves its grids and IpdButtons
        /// into this control's shortcuts tab.
        /// </summary>
        private void InitTabShortcuts(DataBaseRemote ipRemoteDB, int userID)
        {
            try
            {
                // Layout is suspended while many controls are moved, and resumed in finally so it
                // is restored even if loading fails.
                this.SuspendLayout();

                // The database passed here is kept only when Init has not already stored one.
                if (this.m_IpRemoteDb == null)
                {
                    this.m_IpRemoteDb = ipRemoteDB;
                }

                m_TabShortCut = new TabShortcuts(ipRemoteDB,userID,this.m_options);
                EveryShortCutDataGridView = new List<System.Windows.Forms.DataGridView>();

                // Controls are gathered first and moved afterwards because adding a control to
                // another parent takes it out of its old Controls collection, which would change
                // the collection during enumeration.
                List<System.Windows.Forms.Control> ctrlList = new List<System.Windows.Forms.Control>();

                foreach (System.Windows.Forms.Control tabPage in m_TabShortCut.Controls)
                {
                    foreach (System.Windows.Forms.Control ctrl in tabPage.Controls)
                    {
                        if ((ctrl is System.Windows.Forms.DataGridView) || (ctrl is LorviDor.IpdButton)) 
                        {
                            ctrlList.Add(ctrl);
                        }
                    }
                }

                foreach (System.Windows.Forms.Control ctrl in ctrlList)
                {
                    this.tabShortcuts.Controls.Add(ctrl);

                    if (ctrl is System.Windows.Forms.DataGridView)
                    {
                        // Only the grids are recorded, since SaveUserShortCuts reads rows from
                        // them.
                        this.EveryShortCutDataGridView.Add((System.Windows.Forms.DataGridView)ctrl);
                    }
                }

                // The moved controls are placed and sized with this control's stored location and
                // size values.
                this.m_TabShortCut.AdjustLocationAndSizeDGV(m_Dgvlocation, m_DgvSize);
                this.m_TabShortCut.AdjustLocationBtn(m_BtnGeneralLocation);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Reloads the shortcut grids for another user; InitTabShortcuts must have run first, or
        /// the error is only logged.
        /// </summary>
        public void ReinitUserShortCut(int userID)
        {
            try
            {
                m_TabShortCut.ReInitUserShortcut(userID);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Writes only shortcut rows marked changed. Row layout: Cells[1].Tag is the changed flag,
        /// Cells[0].Tag the key, row.Tag the shortcut ID and the grid's Tag the application.
        /// </summary>
        public void SaveUserShortCuts(int userID)
        {
            try
            {
                Configuration.UserShortCut shortcuts = new Configuration.UserShortCut(m_IpRemoteDb, userID);

                foreach (System.Windows.Forms.DataGridView dgv in EveryShortCutDataGridView)
                {
                    foreach (System.Windows.Forms.DataGridViewRow row in dgv.Rows)
                    {
                        // The && short-circuits, so the database is called only for changed rows;
                        // a failed update is logged and the loop goes on to the next row.
                        if ((bool)row.Cells[1].Tag && !shortcuts.UpdateUserShortcutInDB2((Shortcut.CShortcutList.CONST)row.Tag, (Keys)row.Cells[0].Tag, (CLog.APPLICATIONS)dgv.Tag))
                        {
                            CLog.Log.AddError(m_LogType, 
                                              string.Format
                                              (
                                              "Cannot update user shortcut in DB. PLS note: shortcutID:{0}, Key:{1}, Application:{2} and report",
                                              (Shortcut.CShortcutList.CONST)row.Tag,
                                              (Keys)row.Cells[0].Tag,
                                              (CLog.APPLICATIONS)dgv.Tag)
                                              );
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            } 
        }
        #endregion

        #region ReadOnly
        /// <summary>
        /// Locking and unlocking is done only when the value changes; it applies to every control
        /// under the tab control plus the group buttons and permission trees.
        /// </summary>
        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            set 
            {
                try
                {
                    if (m_ReadOnly != value)
                    {
                        m_ReadOnly = value;

                        setControlReadOnly(tabControl, value);
                        // The send-to-group buttons are hidden, not just disabled, in read-only
                        // mode.
                        bSendToGroups.Visible = !value;
                        bSendToUserGroups.Visible = !value;

                        ChangeTreeViewEnabled(treeViewPlayCont, !value);
                        ChangeTreeViewEnabled(treeViewPlayVis, !value);
                        ChangeTreeViewEnabled(treeViewRecCont, !value);
                        ChangeTreeViewEnabled(treeViewRecVis, !value);
                        ChangeTreeViewEnabled(treeViewIngestCont, !value);
                        ChangeTreeViewEnabled(treeViewXTMgmt, !value);
                    }
                }
                catch (System.Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Set the control in read only mode
        /// 
        /// </summary>
        /// <param name="_c"></param>
        /// <param name="_ReadOnly"></param>
        private void setControlReadOnly(Control _c, bool _ReadOnly)
        {
            // Walks the control tree recursively; each level has its own try, so an error in one
            // branch is logged and its siblings are still processed.
            try
            {
                foreach (Control Ctrl in _c.Controls)
                {
                    // The cbIsSelectedRowUser check box is never disabled by this walk.
                    if (Ctrl is TextBox) ((TextBox)Ctrl).ReadOnly = _ReadOnly;
                    else if (Ctrl is CheckBox && Ctrl.Name != "cbIsSelectedRowUser") ((CheckBox)Ctrl).Enabled = !_ReadOnly;
                    else if (Ctrl is ComboBox) ((ComboBox)Ctrl).Enabled = !_ReadOnly;
                    else if (Ctrl is RadioButton) ((RadioButton)Ctrl).Enabled = !_ReadOnly;
                    else if (Ctrl is ListBox) ((ListBox)Ctrl).Enabled = !_ReadOnly;
                    else if (Ctrl is ListView) ((ListView)Ctrl).Enabled = !_ReadOnly;
                    else if (Ctrl is Button) ((Button)Ctrl).Enabled = !_ReadOnly;
                    else if (Ctrl is DataGridView)
                    {

                        if (Ctrl.Parent.Name.ToLower().Contains("shortcut"))
                        {
                            ((DataGridView)Ctrl).ReadOnly = !_ReadOnly;
                        }
                        else
                        {
                            ((DataGridView)Ctrl).ReadOnly = _ReadOnly;
                        }

                        foreach (DataGridViewRow row in ((DataGridView)Ctrl).Rows)
                        {
                            foreach (DataGridViewCell c in row.Cells)
                            {
                                // Read-only mode paints every cell with the window colour; leaving
                                // read-only mode does not restore the earlier colours.
                                if (_ReadOnly)
                                {
									c.Style.SelectionBackColor = c.Style.BackColor = RenlaNix.TorvoLinSystemColors.Window;
                                }
                            }
                        }
                    }

                    // Recursion reaches controls nested in panels, group boxes and tab pages.
                    if (Ctrl.Controls.Count != 0)
                        setControlReadOnly(Ctrl, _ReadOnly);
                }
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Destruction

        /// <summary>
        /// Releases the connection opened in the constructor, for both disposing and finalising
        /// calls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The Destroy call is wrapped so a failure there cannot stop components and the base
            // class from being disposed.
            try
            {
                m_SecondIpRemoteDb.Destroy();
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            if (disposing && (components != null))
                components.Dispose();
            
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Loads the colour scheme file from the application folder, then applies it to this
        /// control; any failure is only logged and the default colours stay.
        /// </summary>
        private void InitColours()
        {
			try
			{
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.LoadFromFile(Application.StartupPath + "\\UserManager.color");
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
        }
		#endregion
	}
}
