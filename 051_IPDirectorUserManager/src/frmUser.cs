/*
 * Window that shows a ucUserInfo control for viewing, creating or editing a user or a profile,
 * with Save and Cancel buttons. The constructor builds the controls and sets captions. It then
 * applies the mode through Action, initialises UserInfo with the database, user ID and options
 * string, and collects seven of UserInfo's DataGridViews into a list. Callers then use one of the
 * Load overloads to fill UserInfo. Save hands the work to UserInfo.SaveChanges, saves shortcuts
 * when an ID comes back, and closes with OK unless SaveChanges reports onlyCheckUse.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CIpRemoteDb;
using Log;

namespace IP_Director_User_Manager
{
    public class frmUser : System.Windows.Forms.Form
    {
        #region Member declaration

        private int m_LogType = 32; // type of Log
        /// <summary>
        /// Handed unchanged to UserInfo.Init; it is empty when either of the shorter constructors
        /// is used.
        /// </summary>
        private string m_options = string.Empty;
        private System.Windows.Forms.Panel panelTitre;
        private System.Windows.Forms.Label lTitre;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bCancel;
        private System.ComponentModel.Container components = null;
        private ucUserInfo UserInfo;
        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;
        /// <summary>
        /// Filled once in the constructor with seven grids exposed by UserInfo.
        /// </summary>
        private List<DataGridView> EveryDataGridView;

        private int m_SettingProfileID;
        #endregion

        #region public Propreties
        /// <summary>
        /// Write-only. It forwards the mode to UserInfo and, for the four listed modes, sets both
        /// the window caption and the title label; other modes such as ViewUser change only
        /// UserInfo. Example: going from ViewUser to EditProfile grows the form by 160 pixels, a
        /// following switch to NewProfile does not grow it again, and going back to a user mode
        /// does not shrink it.
        /// </summary>
        public Operation Action
        {
            set
            {
                Operation previousAction = UserInfo.Action;
                UserInfo.Action = value;
                switch (value)
                {
                    case Operation.EditUser:
                        this.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_USER_EDITUSER");
                        lTitre.Text = this.Text;
                        break;
                    case Operation.NewUser:
                        this.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_USER_CREATENEWUSER");
                        lTitre.Text = this.Text;
                        break;
                    case Operation.EditProfile:
                        this.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_USER_EDITPROFILE");
                        lTitre.Text = this.Text;
                        // Makes room for the extra profile part of the form, once, when coming
                        // from a non-profile mode.
                        if (previousAction != Operation.EditProfile && previousAction != Operation.NewProfile)
                            this.Height += 160;
                        break;
                    case Operation.NewProfile:
                        this.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_USER_CREATEPROFIL");
                        lTitre.Text = this.Text;
                        if (previousAction != Operation.EditProfile && previousAction != Operation.NewProfile)
                            this.Height += 160;
                        break;
                    default:
                        break;
                }
            }
        }

        public string UserName
        {
            get
            {
                return UserInfo.UserName;
            }
            set
            {
                UserInfo.UserName = value;
            }
        }
        public int SettingProfileID
        {
            get
            {
                return m_SettingProfileID;
            }
            set
            {
                m_SettingProfileID = value;
            }
        }
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// Defaults to an empty options string and, through the next overload, to
        /// Operation.ViewUser.
        /// </summary>
        public frmUser(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, int _UserID) : this(_IpRemoteDb, _UserID, String.Empty)
        {
            
        }
        public frmUser(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, int _UserID , string _options)
            : this(_IpRemoteDb, _UserID, _options, Operation.ViewUser)
        {
        }

        /// <summary>
        /// Action is set before UserInfo.Init, so UserInfo already has its mode when it is
        /// initialised. Errors are only logged, leaving the form in whatever state the steps before
        /// the failure produced.
        /// </summary>
        public frmUser(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, int _UserID, string _options, Operation _operation)
            : base()
        {
            try
            {
                m_IpRemoteDb = _IpRemoteDb;
                m_options = _options;
                InitializeComponent();
                ChangeLanguage();
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
                Action = _operation;
                UserInfo.Init(_IpRemoteDb, _UserID, m_options);

                // The list is built after Init, so it holds the grids UserInfo exposes at that
                // point.
                EveryDataGridView = new List<DataGridView>();
                EveryDataGridView.Add(UserInfo.DgvGeneral);
                EveryDataGridView.Add(UserInfo.DgvClipCreation);
                EveryDataGridView.Add(UserInfo.DgvPlaylist);
                EveryDataGridView.Add(UserInfo.DgvTake);
                EveryDataGridView.Add(UserInfo.DgvTransport);
                EveryDataGridView.Add(UserInfo.DgvIngest);
                EveryDataGridView.Add(UserInfo.DgvLogger);
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region private function

        /// <summary>
        /// Change the language
        /// </summary>
        private void ChangeLanguage()
        {
            try
            {
                JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_SELECTPROFILE_PROFILE"); 
                // Default title and caption; Action, set later in the constructor, replaces both
                // for the four editing modes.
                lTitre.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_USER_CREATENEWUSER");
                bSave.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_USER_SAVE");
                bCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_NAME_BTNCANCEL");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_USER_NOMFORM");
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region Events
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTitre = new System.Windows.Forms.Panel();
            this.lTitre = new System.Windows.Forms.Label();
            this.bSave = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.UserInfo = new ucUserInfo();
            this.panelTitre.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitre
            // 
            this.panelTitre.BackColor = System.Drawing.Color.SteelBlue;
            this.panelTitre.Controls.Add(this.lTitre);
            this.panelTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitre.Location = new System.Drawing.Point(0, 0);
            this.panelTitre.Name = "panelTitre";
            this.panelTitre.Size = new System.Drawing.Size(1274, 40);
            this.panelTitre.TabIndex = 1;
            // 
            // lTitre
            // 
            this.lTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTitre.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lTitre.Location = new System.Drawing.Point(8, 8);
            this.lTitre.Name = "lTitre";
            this.lTitre.Size = new System.Drawing.Size(1256, 24);
            this.lTitre.TabIndex = 0;
            this.lTitre.Text = "Create a new User";
            this.lTitre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bSave.Location = new System.Drawing.Point(476, 696);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 2;
            this.bSave.Text = "Save";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bCancel.Location = new System.Drawing.Point(724, 696);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Cancel";
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // UserInfo
            // 
            this.UserInfo.Action = IP_Director_User_Manager.Operation.ViewUser;
            this.UserInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.UserInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.UserInfo.Location = new System.Drawing.Point(-6, 35);
            this.UserInfo.Name = "UserInfo";
            this.UserInfo.ReadOnly = true;
            this.UserInfo.SettingProfileID = -1;
            this.UserInfo.Size = new System.Drawing.Size(1280, 629);
            this.UserInfo.TabIndex = 0;
            this.UserInfo.UserName = "";
            // 
            // frmUser
            // 
            this.AcceptButton = this.bSave;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(1274, 744);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.panelTitre);
            this.Controls.Add(this.UserInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUser";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmUser";
            this.panelTitre.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region Other Events
        /// <summary>
        /// When SaveChanges returns false, the form stays open and nothing else is saved. userID
        /// stays -1 unless SaveChanges sets it, and shortcuts are saved only for a set ID. When
        /// onlyCheckUse comes back true, the form stays open after the save.
        /// </summary>
        private void bSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                bool onlyCheckUse = false;
                int userID = -1;
                if (UserInfo.SaveChanges(ref userID, ref onlyCheckUse) == false)
                {
                    return;
                }
                if (userID > -1)
                {
                    UserInfo.SaveUserShortCuts(userID);
                }
                if (!onlyCheckUse)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void bCancel_Click(object sender, System.EventArgs e)
        {
        }
        #endregion
        #endregion
        #region Methodes Public
        /// <summary>
        /// Fills UserInfo for the given ID. Outside NewUser mode, a non-empty name is appended to
        /// the caption and copied to the title: caption "Edit user" and name X become "Edit user :
        /// X". Each call appends the name again.
        /// </summary>
        public void Load(int _UserID)
        {
            try
            {
                this.UserInfo.Load(_UserID);
                if (UserInfo.Action != Operation.NewUser)
                {
                    if (UserInfo.UserName != "")
                    {
                        this.Text += " : " + UserInfo.UserName;
                        this.lTitre.Text = this.Text;
                    }
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Passes several user IDs and a setting profile ID to UserInfo and leaves the captions as
        /// they are.
        /// </summary>
        public void Load(int[] _UserIDs, int settingProfileID)
        {
            try
            {
                this.UserInfo.Load(_UserIDs, settingProfileID);
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Loads with Int32.MinValue as the ID, then sets the name directly and appends it to the
        /// caption in the same way as Load(int).
        /// </summary>
        public void Load(string _UserName)
        {
            try
            {
                this.UserInfo.Load(Int32.MinValue);
                this.UserInfo.UserName = _UserName;
                if (UserInfo.Action != Operation.NewUser)
                {
                    if (UserInfo.UserName != "")
                    {
                        this.Text += " : " + UserInfo.UserName;
                        this.lTitre.Text = this.Text;
                    }
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }


        /// <summary>
        /// Reloads only the shortcut part of UserInfo for the given user.
        /// </summary>
        public void LoadUserShortcuts(int userID)
        {
            try
            {
                UserInfo.ReinitUserShortCut(userID);
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion
    }
}
