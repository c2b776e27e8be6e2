/*
 * Runs the main window of the user manager: it connects to the database, lists the groups on the
 * left and the users of the selected group on the right, and shows the selected user's details in
 * the embedded UserInfo control. Each constructor ends in one of the two Init overloads, which
 * build the controls, apply language and colours, wait for a connection and for the database
 * parameters, and then start a background thread for periodic log writing, connection checks and
 * garbage collection. Menu items and icon labels only forward to the Do* methods, which run SQL
 * through m_IpRemoteDb and then call DoRefreshGroups or DoRefreshUsers to rebuild the lists. The
 * Tag of every list item holds a row ID, with -1 reserved for the standalone-users entry. Closing
 * the form calls Destroy, which tears down the database objects and stops the thread.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;

using Configuration;

namespace IP_Director_User_Manager
{
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
	public class frmMain : LorviDor.IpdForm
	{
		private System.Windows.Forms.MenuStrip xpMenuBar;
		private System.Windows.Forms.ToolStripMenuItem parentBarItemUser;
		private System.Windows.Forms.ToolStripMenuItem barItemNewUser;
		private System.Windows.Forms.ToolStripMenuItem barItemModifyUser;
		private System.Windows.Forms.ToolStripMenuItem barItemDeleteUser;
		private System.Windows.Forms.ToolStripMenuItem parentBarItemGroups;
		private System.Windows.Forms.ToolStripMenuItem barItemNewGroup;
		private System.Windows.Forms.ToolStripMenuItem barItemDeleteGroup;
		private System.Windows.Forms.ToolStripMenuItem parentBarItemProfile;
		private System.Windows.Forms.ToolStripMenuItem barItemNewProfile;
		private System.Windows.Forms.ToolStripMenuItem barItemMopdifyProfile;
		private System.Windows.Forms.ToolStripMenuItem barItemDeleteProfie;
		private System.Windows.Forms.ToolStripMenuItem barItemConfShortcuts;
		private System.Windows.Forms.Panel pUserControl;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelGroupUser;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.GroupBox groupBox14;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Label bDeleteGroup;
		private System.Windows.Forms.Label bNewGroup;
		private System.Windows.Forms.Label bNewUser;
		private System.Windows.Forms.Label bDeleteUser;
		private System.Windows.Forms.Label bEditUser;
		private IP_Director_User_Manager.ucUserInfo UserInfo;
		private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;
		private ToolStripMenuItem parentBarItemTools;
		private ToolStripMenuItem parentBarItemHelp;
		private ToolStripMenuItem barItemBackDBAccess;
		private ToolStripMenuItem barItemDBPool;
		private ToolStripMenuItem barItemAbout;
		private ListView listViewUser;
		private ListView listViewGroups;
		private Label bEditGroup;
		private ToolStripMenuItem barItemModifyGroup;
		private ToolStripMenuItem barItemHiLo;
		private ToolStripMenuItem barItemConfigureSettings;
		private ToolStripMenuItem parentBarSettingsProfiles;
		private ToolStripMenuItem barItemNewSettingsProfile;
		private ToolStripMenuItem barItemModifySettingsProfiles;
		private ToolStripMenuItem barItemDeleteSettingsProfiles;
		/// <summary>
		/// Copied from the database parameters in frmMain_Load and used only to show or hide the
		/// Hi-Lo channels menu item.
		/// </summary>
		private bool HiLoMode = false;
		/// <summary>
		/// Set by the parameterised Init or by the PrimaryServer property; frmMain_Load appends it
		/// to the window title, so with the empty default the title ends in a dash.
		/// </summary>
		private string m_PrimaryServer = "";
		/// <summary>
		/// Option string handed to UserInfo.Init and to every frmUser and frmConfShortcuts dialog
		/// this form opens.
		/// </summary>
		private string m_Options = string.Empty;
		/// <summary>
		/// Log category passed to every Log call in this form and to both CIpRemoteDb constructors.
		/// </summary>
		private int m_LogType = 32;
		private Label bRefresh;
		private Label bRefreshGroups;
		/// <summary>
		/// Background loop started at the end of Init; it stays null when Init returns early, and
		/// Destroy checks for that before stopping it.
		/// </summary>
		private System.Threading.Thread m_NotGuiWorkingThread = null;
		/// <summary>
		/// Created on the first opening of the Settings Profiles menu and reused on every later
		/// opening.
		/// </summary>
		private UserSetting userSetting;
		/// <summary>
		/// Last list returned by GetEveryProfileName; only its emptiness is read, to enable or
		/// disable Modify and Delete.
		/// </summary>
		private ArrayList profileNames;

		/// <summary>
		/// PrimaryServer Property. Use this member only when instancing in form.
		/// </summary>
		/// <value>PrimaryServer Property.</value>
		/// <returns>PrimaryServer Property.</returns>
		public string PrimaryServer
		{
			get
			{
				return m_PrimaryServer;
			}
			// Only stores the value: the database connection is not rebuilt, and the title picks
			// the name up only when frmMain_Load runs.
			set
			{
				m_PrimaryServer = value;
			}
		}

		public string Options
		{
			get
			{
				return m_Options;
			}
			set
			{
				// The field is always updated; UserInfo gets the new options only once
				// InitializeComponent has created it, before that it is still null.
				m_Options = value;
				if(UserInfo != null)
					UserInfo.Options = m_Options;
			}
		}

		/// <summary>
		/// Constructor. Use this member when instancing in form.
		/// </summary>
		public frmMain()
		{
			try
			{
				// Reads the Database section of the application configuration as name/value pairs;
				// if it cannot be read, the exception is only logged and Init never runs.
				NameValueCollection _DatabaseSettings = (NameValueCollection)ConfigurationSettings.GetConfig("Database");
				// UseSecondaryServer becomes true only for the exact string "1"; any other value,
				// including a missing key, gives false.
				Init(_DatabaseSettings["PrimaryServer"], _DatabaseSettings["DatabaseName"], _DatabaseSettings["UserName"], _DatabaseSettings["Password"], (_DatabaseSettings["UseSecondaryServer"] == "1") ? true : false, _DatabaseSettings["SecondaryServer"]);
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		public frmMain(string _PrimaryServer, string _DatabaseName, string _UserName, string _Password, bool _UseSecondaryServer, string _SecondaryServer)
		{
			try
			{
				// The log is initialised before Init so that connection failures during start-up
				// are written to it.
				Log.CLog.Log.Initialize(@"c:\TORBETORLogs\IP-Director\User Manager");
				Init(_PrimaryServer, _DatabaseName, _UserName, _Password, _UseSecondaryServer, _SecondaryServer);
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Chains to the two-argument constructor with an empty option string.
		/// </summary>
		public frmMain(bool _UserSecondaryServer) : this(_UserSecondaryServer, string.Empty)
		{

		}

		public frmMain(bool _UseSecondaryServer, string _options)
		{
			try
			{
				Log.CLog.Log.Initialize(@"c:\TORBETORLogs\IP-Director\User Manager");
				// Written to the field and not through the property, because UserInfo does not
				// exist yet; Init passes it to UserInfo.Init later.
				m_Options = _options;
				// This overload builds CIpRemoteDb from a name and the log category only, so
				// m_PrimaryServer stays empty.
				Init(_UseSecondaryServer);
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void InitColours()
		{
			try
			{
				// Gets the Colors
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.LoadFromFile( Application.StartupPath + "\\UserManager.color");
			
				// Set Colors
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// ChangeLanguage The language is loaded by code in the initialize function.
		/// </summary>
		private void ChangeLanguage()
		{
			try
			{
				// Every caption is looked up in the culture set by RsxMgr.SetCulture, so this must
				// run after SetCulture; since the block shares one catch, a failing lookup skips
				// all the captions after it.
				barItemConfigureSettings.Text				= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_CONFSET");
				parentBarSettingsProfiles.Text				= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_SETPROF");
				xpMenuBar.Text								= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_XPTOOLBAR");
				parentBarItemUser.Text						= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_USER");
				barItemNewUser.Text							= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_NEW");
				barItemModifyUser.Text						= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_MODIFY");
				barItemDeleteUser.Text						= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DELETE");
				parentBarItemGroups.Text					= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GROUP");
				barItemNewGroup.Text						= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_NEW");
				barItemModifyGroup.Text						= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_MODIFY");
				barItemDeleteGroup.Text						= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DELETE");
				parentBarItemProfile.Text					= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_PROFILES");
				barItemNewProfile.Text						= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_NEW");
				barItemMopdifyProfile.Text					= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_MODIFY");
				barItemConfShortcuts.Text					= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_CONFSHORTCUTS");
				parentBarItemTools.Text						= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_TOOLS");
				barItemBackDBAccess.Text					= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DEBUGSCREEN");
				barItemDBPool.Text							= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DBPOOL");
				groupBox14.Text								= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_USER");
				groupBox11.Text								= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_GROUP");
				Text										= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_NOMFORM");
				parentBarItemHelp.Text						= JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_MENU_HELP");
				barItemAbout.Text							= JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_MENU_HELP_ABOUT");
				barItemDeleteProfie.Text					= JallaDex.JallaDex.RsxMgr.GetString("DELETE");
				barItemNewSettingsProfile.Text				= JallaDex.JallaDex.RsxMgr.GetString("NEW");
				barItemModifySettingsProfiles.Text			= JallaDex.JallaDex.RsxMgr.GetString("MODIFY");
				barItemDeleteSettingsProfiles.Text			= JallaDex.JallaDex.RsxMgr.GetString("DELETE");
				barItemHiLo.Text							= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_HILOCHANNELS");
				// Also relocalises the message box helper so its own buttons match the chosen
				// language.
				TORVOLINMessageBox.ZensaRo.MessageBox.ChangeLanguage();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Unlike the parameterised overload, this one checks the connection status once right
		/// after construction instead of polling for it.
		/// </summary>
		private void Init(bool _UseSecondaryServer)
		{
			try
			{
				// Global stuff
				InitializeComponent();
				// Setup the Language
				JallaDex.JallaDex.RsxMgr.SetCulture(UserManager.CUserManager.UserManager.UserLanguage);
				// Only this overload reloads the language info list after changing the culture.
				Settings.EnumLanguageInfo.ReloadLanguage();
				ChangeLanguage();
				InitColours();
				// Database stuff
				m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("User Manager", m_LogType);
				// On failure the form shows an error and closes; returning here skips
				// UserInfo.Init and the worker thread, so m_NotGuiWorkingThread stays null.
				if(m_IpRemoteDb.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
				{
					TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_MSGFAILED_CONNECT"), JallaDex.JallaDex.RsxMgr.GetString("ERROR"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					Close();
					return;
				}
				// Parameters are loaded once per process: Init starts the load, and this loop then
				// sleeps on the UI thread in 100 ms steps, with no upper limit, until
				// IsDbParametersLoaded turns true.
				if(!CIpDbParamManager.CIpDbParamManager.DbParamManager.IsDbParametersLoaded)
				{
					CIpDbParamManager.CIpDbParamManager.DbParamManager.Init();
					while(!(CIpDbParamManager.CIpDbParamManager.DbParamManager.IsDbParametersLoaded))
						System.Threading.Thread.Sleep(100);
				}
				// UserInfo needs the live connection and the logged-in user's ID, so it is
				// initialised only after both the connection and the parameters are ready.
				UserInfo.Init(m_IpRemoteDb, UserManager.CUserManager.UserManager.UserID, m_Options);
				UserInfo.Action = Operation.ViewUser;
				// Thread for not GUI work
				m_NotGuiWorkingThread = new System.Threading.Thread(new System.Threading.ThreadStart(DoNotGuiWorking), 10 * 1024);
				m_NotGuiWorkingThread.Start();
			}
			catch(Exception ex)
			{
				// Start-up errors are shown as the raw exception text and also logged, unlike the
				// other handlers, which only log.
				MessageBox.Show(ex.ToString());
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void Init(string _PrimaryServer, string _DatabaseName, string _UserName, string _Password, bool _UseSecondaryServer, string _SecondaryServer)
		{
			try
			{
				// Global stuff
				InitializeComponent();
				// Setup the Language
				JallaDex.JallaDex.RsxMgr.SetCulture(UserManager.CUserManager.UserManager.UserLanguage);
				ChangeLanguage();
				InitColours();
				// Set after InitColours, so the menu text stays white whatever the colour scheme
				// chose.
				xpMenuBar.ForeColor = Color.White;
				// Database stuff
				this.m_PrimaryServer = _PrimaryServer;
				m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("User Manager", _PrimaryServer, _DatabaseName, _UserName, _Password, 5, "IpRemoteDB 00.00.00", 2500, m_LogType);
				int nCount = 0;
				// Polls the status up to 20 times, 100 ms apart, about two seconds in all, and
				// pumps messages with DoEvents so the window keeps painting while it waits.
				while(m_IpRemoteDb.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED && nCount < 20)
				{
					System.Threading.Thread.Sleep(100);
					Application.DoEvents();
					nCount++;
				}
				// nCount reaches 20 only when every poll failed; the status is tested again so
				// that a connection which came up during the last sleep still counts.
				if(nCount == 20 && m_IpRemoteDb.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
				{
					TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_MSGFAILED_CONNECT"), JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_ERROR"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					Close();
					return;
				}
				// Same unbounded wait for the shared parameter manager as in the other overload.
				if(!CIpDbParamManager.CIpDbParamManager.DbParamManager.IsDbParametersLoaded)
				{
					CIpDbParamManager.CIpDbParamManager.DbParamManager.Init();
					while(!(CIpDbParamManager.CIpDbParamManager.DbParamManager.IsDbParametersLoaded))
						System.Threading.Thread.Sleep(100);
				}
				UserInfo.Init(m_IpRemoteDb, UserManager.CUserManager.UserManager.UserID, m_Options);
				UserInfo.Action = Operation.ViewUser;
				// Thread for not GUI work
				m_NotGuiWorkingThread = new System.Threading.Thread(new System.Threading.ThreadStart(DoNotGuiWorking), 10 * 1024);
				m_NotGuiWorkingThread.Start();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds only the designer-created parts that were given the container, such
			// as imageList.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			// Killing the current process right after the base dispose ends the whole application,
			// including the worker thread and any other open window, whenever this form is
			// disposed.
			Process.GetCurrentProcess().Kill();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.xpMenuBar = new System.Windows.Forms.MenuStrip();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.parentBarItemUser = new System.Windows.Forms.ToolStripMenuItem();
			this.barItemNewUser = new System.Windows.Forms.ToolStripMenuItem();
			this.barItemModifyUser = new System.Windows.Forms.ToolStripMenuItem();
			this.barItemDeleteUser = new System.Windows.Forms.ToolStripMenuItem();
			this.parentBarItemGroups = new System.Windows.Forms.ToolStripMenuItem();
			this.barItemNewGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.barItemModifyGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.barItemDeleteGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.parentBarItemProfile = new System.Windows.Forms.ToolStripMenuItem();
			this.barItemNewProfile = new System.Windows.Forms.ToolStripMenuItem();
			this.barItemMopdifyProfile = new System.Windows.Forms.ToolStripMenuItem();
			this.barItemDeleteProfie = new System.Windows.Forms.ToolStripMenuItem();
			this.parentBarSettingsProfiles = new System.Windows.Forms.ToolStripMenuItem();
			this.barItemNewSettingsProfile = new System.Windows.Forms.ToolStripMenuItem();
			this.barItemModifySettingsProfiles = new System.Windows.Forms.ToolStripMenuItem();
			this.barItemDeleteSettingsProfiles = new System.Windows.Forms.ToolStripMenuItem();
			this.barItemConfigureSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.barItemConfShortcuts = new System.Windows.Forms.ToolStripMenuItem();
			this.barItemHiLo = new System.Windows.Forms.ToolStripMenuItem();
			this.parentBarItemTools = new System.Windows.Forms.ToolStripMenuItem();
			this.barItemBackDBAccess = new System.Windows.Forms.ToolStripMenuItem();
			this.barItemDBPool = new System.Windows.Forms.ToolStripMenuItem();
			this.parentBarItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.barItemAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.pUserControl = new System.Windows.Forms.Panel();
			this.UserInfo = new IP_Director_User_Manager.ucUserInfo();
			this.panelGroupUser = new System.Windows.Forms.Panel();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.bEditUser = new System.Windows.Forms.Label();
			this.bRefresh = new System.Windows.Forms.Label();
			this.bDeleteUser = new System.Windows.Forms.Label();
			this.bNewUser = new System.Windows.Forms.Label();
			this.listViewUser = new System.Windows.Forms.ListView();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.bEditGroup = new System.Windows.Forms.Label();
			this.bDeleteGroup = new System.Windows.Forms.Label();
			this.bNewGroup = new System.Windows.Forms.Label();
			this.listViewGroups = new System.Windows.Forms.ListView();
			this.bRefreshGroups = new System.Windows.Forms.Label();
			this.pnlControls.SuspendLayout();
			this.xpMenuBar.SuspendLayout();
			this.pUserControl.SuspendLayout();
			this.panelGroupUser.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.pUserControl);
			this.pnlControls.Controls.Add(this.xpMenuBar);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(1269, 939);
			// 
			// xpMenuBar
			// 
			this.xpMenuBar.ForeColor = System.Drawing.Color.White;
			this.xpMenuBar.ImageList = this.imageList;
			this.xpMenuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parentBarItemUser,
            this.parentBarItemGroups,
            this.parentBarItemProfile,
            this.parentBarSettingsProfiles,
            this.barItemConfigureSettings,
            this.barItemConfShortcuts,
            this.barItemHiLo,
            this.parentBarItemTools,
            this.parentBarItemHelp});
			this.xpMenuBar.Location = new System.Drawing.Point(0, 0);
			this.xpMenuBar.Name = "xpMenuBar";
			this.xpMenuBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.xpMenuBar.Size = new System.Drawing.Size(1269, 24);
			this.xpMenuBar.TabIndex = 0;
			this.xpMenuBar.Text = "xpToolBar1";
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "");
			this.imageList.Images.SetKeyName(1, "");
			this.imageList.Images.SetKeyName(2, "");
			this.imageList.Images.SetKeyName(3, "");
			this.imageList.Images.SetKeyName(4, "");
			this.imageList.Images.SetKeyName(5, "");
			this.imageList.Images.SetKeyName(6, "");
			this.imageList.Images.SetKeyName(7, "");
			this.imageList.Images.SetKeyName(8, "");
			this.imageList.Images.SetKeyName(9, "");
			this.imageList.Images.SetKeyName(10, "");
			this.imageList.Images.SetKeyName(11, "");
			this.imageList.Images.SetKeyName(12, "");
			this.imageList.Images.SetKeyName(13, "");
			this.imageList.Images.SetKeyName(14, "");
			this.imageList.Images.SetKeyName(15, "");
			this.imageList.Images.SetKeyName(16, "");
			this.imageList.Images.SetKeyName(17, "");
			this.imageList.Images.SetKeyName(18, "");
			this.imageList.Images.SetKeyName(19, "");
			this.imageList.Images.SetKeyName(20, "");
			this.imageList.Images.SetKeyName(21, "");
			this.imageList.Images.SetKeyName(22, "");
			// 
			// parentBarItemUser
			// 
			this.parentBarItemUser.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.barItemNewUser,
            this.barItemModifyUser,
            this.barItemDeleteUser});
			this.parentBarItemUser.Name = "parentBarItemUser";
			this.parentBarItemUser.Size = new System.Drawing.Size(46, 20);
			this.parentBarItemUser.Text = "Users";
			// 
			// barItemNewUser
			// 
			this.barItemNewUser.Name = "barItemNewUser";
			this.barItemNewUser.Size = new System.Drawing.Size(117, 22);
			this.barItemNewUser.Text = "New";
			this.barItemNewUser.Click += new System.EventHandler(this.barItemNewUser_Click);
			// 
			// barItemModifyUser
			// 
			this.barItemModifyUser.Enabled = false;
			this.barItemModifyUser.Name = "barItemModifyUser";
			this.barItemModifyUser.Size = new System.Drawing.Size(117, 22);
			this.barItemModifyUser.Text = "Modify";
			this.barItemModifyUser.Click += new System.EventHandler(this.barItemModifyUser_Click);
			// 
			// barItemDeleteUser
			// 
			this.barItemDeleteUser.Enabled = false;
			this.barItemDeleteUser.Name = "barItemDeleteUser";
			this.barItemDeleteUser.Size = new System.Drawing.Size(117, 22);
			this.barItemDeleteUser.Text = "Delete";
			this.barItemDeleteUser.Click += new System.EventHandler(this.barItemDeleteUser_Click);
			// 
			// parentBarItemGroups
			// 
			this.parentBarItemGroups.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.barItemNewGroup,
            this.barItemModifyGroup,
            this.barItemDeleteGroup});
			this.parentBarItemGroups.Name = "parentBarItemGroups";
			this.parentBarItemGroups.Size = new System.Drawing.Size(53, 20);
			this.parentBarItemGroups.Text = "Groups";
			// 
			// barItemNewGroup
			// 
			this.barItemNewGroup.Name = "barItemNewGroup";
			this.barItemNewGroup.Size = new System.Drawing.Size(117, 22);
			this.barItemNewGroup.Text = "New";
			this.barItemNewGroup.Click += new System.EventHandler(this.barItemNewGroup_Click);
			// 
			// barItemModifyGroup
			// 
			this.barItemModifyGroup.Enabled = false;
			this.barItemModifyGroup.Name = "barItemModifyGroup";
			this.barItemModifyGroup.Size = new System.Drawing.Size(117, 22);
			this.barItemModifyGroup.Text = "Modify";
			this.barItemModifyGroup.Click += new System.EventHandler(this.barItemModifyGroup_Click);
			// 
			// barItemDeleteGroup
			// 
			this.barItemDeleteGroup.Enabled = false;
			this.barItemDeleteGroup.Name = "barItemDeleteGroup";
			this.barItemDeleteGroup.Size = new System.Drawing.Size(117, 22);
			this.barItemDeleteGroup.Text = "Delete";
			this.barItemDeleteGroup.Click += new System.EventHandler(this.barItemDeleteGroup_Click);
			// 
			// parentBarItemProfile
			// 
			this.parentBarItemProfile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.barItemNewProfile,
            this.barItemMopdifyProfile,
            this.barItemDeleteProfie});
			this.parentBarItemProfile.Name = "parentBarItemProfile";
			this.parentBarItemProfile.Size = new System.Drawing.Size(54, 20);
			this.parentBarItemProfile.Text = "Profiles";
			// 
			// barItemNewProfile
			// 
			this.barItemNewProfile.Name = "barItemNewProfile";
			this.barItemNewProfile.Size = new System.Drawing.Size(117, 22);
			this.barItemNewProfile.Text = "New";
			this.barItemNewProfile.Click += new System.EventHandler(this.barItemNewProfile_Click);
			// 
			// barItemMopdifyProfile
			// 
			this.barItemMopdifyProfile.Name = "barItemMopdifyProfile";
			this.barItemMopdifyProfile.Size = new System.Drawing.Size(117, 22);
			this.barItemMopdifyProfile.Text = "Modify";
			this.barItemMopdifyProfile.Click += new System.EventHandler(this.barItemMopdifyProfile_Click);
			// 
			// barItemDeleteProfie
			// 
			this.barItemDeleteProfie.Name = "barItemDeleteProfie";
			this.barItemDeleteProfie.Size = new System.Drawing.Size(117, 22);
			this.barItemDeleteProfie.Text = "Delete";
			this.barItemDeleteProfie.Click += new System.EventHandler(this.barItemDeleteProfie_Click);
			// 
			// parentBarSettingsProfiles
			// 
			this.parentBarSettingsProfiles.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.barItemNewSettingsProfile,
            this.barItemModifySettingsProfiles,
            this.barItemDeleteSettingsProfiles});
			this.parentBarSettingsProfiles.Name = "parentBarSettingsProfiles";
			this.parentBarSettingsProfiles.Size = new System.Drawing.Size(96, 20);
			this.parentBarSettingsProfiles.Text = "Settings Profiles";
			this.parentBarSettingsProfiles.DropDownOpening += new System.EventHandler(this.parentBarSettingsProfiles_Popup);
			// 
			// barItemNewSettingsProfile
			// 
			this.barItemNewSettingsProfile.Name = "barItemNewSettingsProfile";
			this.barItemNewSettingsProfile.Size = new System.Drawing.Size(117, 22);
			this.barItemNewSettingsProfile.Text = "New";
			this.barItemNewSettingsProfile.Click += new System.EventHandler(this.barItemNewSettingsProfile_Click);
			// 
			// barItemModifySettingsProfiles
			// 
			this.barItemModifySettingsProfiles.Name = "barItemModifySettingsProfiles";
			this.barItemModifySettingsProfiles.Size = new System.Drawing.Size(117, 22);
			this.barItemModifySettingsProfiles.Text = "Modify";
			this.barItemModifySettingsProfiles.Click += new System.EventHandler(this.barItemModifySettingsProfiles_Click);
			// 
			// barItemDeleteSettingsProfiles
			// 
			this.barItemDeleteSettingsProfiles.Name = "barItemDeleteSettingsProfiles";
			this.barItemDeleteSettingsProfiles.Size = new System.Drawing.Size(117, 22);
			this.barItemDeleteSettingsProfiles.Text = "Delete";
			this.barItemDeleteSettingsProfiles.Click += new System.EventHandler(this.barItemDeleteSettingsProfiles_Click);
			// 
			// barItemConfigureSettings
			// 
			this.barItemConfigureSettings.Name = "barItemConfigureSettings";
			this.barItemConfigureSettings.Size = new System.Drawing.Size(108, 20);
			this.barItemConfigureSettings.Text = "Configure Settings";
			this.barItemConfigureSettings.Click += new System.EventHandler(this.barItemConfigureSettings_Click);
			// 
			// barItemConfShortcuts
			// 
			this.barItemConfShortcuts.Name = "barItemConfShortcuts";
			this.barItemConfShortcuts.Size = new System.Drawing.Size(61, 20);
			this.barItemConfShortcuts.Text = "UserMap";
			this.barItemConfShortcuts.Click += new System.EventHandler(this.barItemConfShortcuts_Click);
			// 
			// barItemHiLo
			// 
			this.barItemHiLo.Name = "barItemHiLo";
			this.barItemHiLo.Size = new System.Drawing.Size(88, 20);
			this.barItemHiLo.Text = "Hi-Lo channels";
			this.barItemHiLo.Visible = false;
			this.barItemHiLo.Click += new System.EventHandler(this.barItemHiLo_Click);
			// 
			// parentBarItemTools
			// 
			this.parentBarItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.barItemBackDBAccess,
            this.barItemDBPool});
			this.parentBarItemTools.Name = "parentBarItemTools";
			this.parentBarItemTools.Size = new System.Drawing.Size(44, 20);
			this.parentBarItemTools.Text = "Tools";
			// 
			// barItemBackDBAccess
			// 
			this.barItemBackDBAccess.Name = "barItemBackDBAccess";
			this.barItemBackDBAccess.Size = new System.Drawing.Size(264, 22);
			this.barItemBackDBAccess.Text = "Debug Screen DB BackGround Access";
			this.barItemBackDBAccess.Click += new System.EventHandler(this.barItemBackDBAccess_Click);
			// 
			// barItemDBPool
			// 
			this.barItemDBPool.Name = "barItemDBPool";
			this.barItemDBPool.Size = new System.Drawing.Size(264, 22);
			this.barItemDBPool.Text = "Database Connection Pool Monitoring";
			this.barItemDBPool.Click += new System.EventHandler(this.barItemDBPool_Click);
			// 
			// parentBarItemHelp
			// 
			this.parentBarItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.barItemAbout});
			this.parentBarItemHelp.Name = "parentBarItemHelp";
			this.parentBarItemHelp.Size = new System.Drawing.Size(40, 20);
			this.parentBarItemHelp.Text = "Help";
			// 
			// barItemAbout
			// 
			this.barItemAbout.Name = "barItemAbout";
			this.barItemAbout.Size = new System.Drawing.Size(114, 22);
			this.barItemAbout.Text = "About";
			this.barItemAbout.Click += new System.EventHandler(this.barItemAbout_Click);
			// 
			// pUserControl
			// 
			this.pUserControl.Controls.Add(this.UserInfo);
			this.pUserControl.Controls.Add(this.panelGroupUser);
			this.pUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pUserControl.Location = new System.Drawing.Point(0, 24);
			this.pUserControl.Name = "pUserControl";
			this.pUserControl.Size = new System.Drawing.Size(1269, 915);
			this.pUserControl.TabIndex = 2;
			// 
			// UserInfo
			// 
			this.UserInfo.Action = IP_Director_User_Manager.Operation.EditUser;
			this.UserInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.UserInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.UserInfo.Location = new System.Drawing.Point(0, 320);
			this.UserInfo.Name = "UserInfo";
			this.UserInfo.ReadOnly = false;
			this.UserInfo.SettingProfileID = -1;
			this.UserInfo.Size = new System.Drawing.Size(1280, 624);
			this.UserInfo.TabIndex = 3;
			this.UserInfo.UserName = "";
			// 
			// panelGroupUser
			// 
			this.panelGroupUser.BackColor = System.Drawing.Color.SteelBlue;
			this.panelGroupUser.Controls.Add(this.groupBox14);
			this.panelGroupUser.Controls.Add(this.groupBox11);
			this.panelGroupUser.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelGroupUser.Location = new System.Drawing.Point(0, 0);
			this.panelGroupUser.Name = "panelGroupUser";
			this.panelGroupUser.Size = new System.Drawing.Size(1269, 320);
			this.panelGroupUser.TabIndex = 2;
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.bEditUser);
			this.groupBox14.Controls.Add(this.bRefresh);
			this.groupBox14.Controls.Add(this.bDeleteUser);
			this.groupBox14.Controls.Add(this.bNewUser);
			this.groupBox14.Controls.Add(this.listViewUser);
			this.groupBox14.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.groupBox14.Location = new System.Drawing.Point(672, 24);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(584, 272);
			this.groupBox14.TabIndex = 3;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "Users";
			// 
			// bEditUser
			// 
			this.bEditUser.Enabled = false;
			this.bEditUser.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bEditUser.ImageIndex = 11;
			this.bEditUser.ImageList = this.imageList;
			this.bEditUser.Location = new System.Drawing.Point(424, 16);
			this.bEditUser.Name = "bEditUser";
			this.bEditUser.Size = new System.Drawing.Size(32, 24);
			this.bEditUser.TabIndex = 6;
			this.bEditUser.MouseLeave += new System.EventHandler(this.bEditUser_MouseLeave);
			this.bEditUser.Click += new System.EventHandler(this.bEditUser_Click);
			this.bEditUser.MouseEnter += new System.EventHandler(this.bEditUser_MouseEnter);
			// 
			// bRefresh
			// 
			this.bRefresh.ImageIndex = 20;
			this.bRefresh.ImageList = this.imageList;
			this.bRefresh.Location = new System.Drawing.Point(502, 16);
			this.bRefresh.Name = "bRefresh";
			this.bRefresh.Size = new System.Drawing.Size(32, 24);
			this.bRefresh.TabIndex = 5;
			this.bRefresh.MouseLeave += new System.EventHandler(this.bRefresh_MouseLeave);
			this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
			this.bRefresh.MouseEnter += new System.EventHandler(this.bRefresh_MouseEnter);
			// 
			// bDeleteUser
			// 
			this.bDeleteUser.Enabled = false;
			this.bDeleteUser.ImageIndex = 6;
			this.bDeleteUser.ImageList = this.imageList;
			this.bDeleteUser.Location = new System.Drawing.Point(464, 16);
			this.bDeleteUser.Name = "bDeleteUser";
			this.bDeleteUser.Size = new System.Drawing.Size(32, 24);
			this.bDeleteUser.TabIndex = 5;
			this.bDeleteUser.MouseLeave += new System.EventHandler(this.bDeleteUser_MouseLeave);
			this.bDeleteUser.Click += new System.EventHandler(this.bDeleteUser_Click);
			this.bDeleteUser.MouseEnter += new System.EventHandler(this.bDeleteUser_MouseEnter);
			// 
			// bNewUser
			// 
			this.bNewUser.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bNewUser.ImageIndex = 12;
			this.bNewUser.ImageList = this.imageList;
			this.bNewUser.Location = new System.Drawing.Point(384, 16);
			this.bNewUser.Name = "bNewUser";
			this.bNewUser.Size = new System.Drawing.Size(32, 24);
			this.bNewUser.TabIndex = 4;
			this.bNewUser.MouseLeave += new System.EventHandler(this.bNewUser_MouseLeave);
			this.bNewUser.Click += new System.EventHandler(this.bNewUser_Click);
			this.bNewUser.MouseEnter += new System.EventHandler(this.bNewUser_MouseEnter);
			// 
			// listViewUser
			// 
			this.listViewUser.HideSelection = false;
			this.listViewUser.Location = new System.Drawing.Point(40, 40);
			this.listViewUser.MultiSelect = false;
			this.listViewUser.Name = "listViewUser";
			this.listViewUser.Size = new System.Drawing.Size(504, 216);
			this.listViewUser.TabIndex = 3;
			this.listViewUser.UseCompatibleStateImageBehavior = false;
			this.listViewUser.View = System.Windows.Forms.View.List;
			this.listViewUser.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewUser_MouseDoubleClick);
			this.listViewUser.SelectedIndexChanged += new System.EventHandler(this.listViewUser_SelectedIndexChanged);
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.bRefreshGroups);
			this.groupBox11.Controls.Add(this.bEditGroup);
			this.groupBox11.Controls.Add(this.bDeleteGroup);
			this.groupBox11.Controls.Add(this.bNewGroup);
			this.groupBox11.Controls.Add(this.listViewGroups);
			this.groupBox11.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.groupBox11.Location = new System.Drawing.Point(16, 24);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(584, 272);
			this.groupBox11.TabIndex = 2;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Groups";
			// 
			// bEditGroup
			// 
			this.bEditGroup.Enabled = false;
			this.bEditGroup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bEditGroup.ImageIndex = 11;
			this.bEditGroup.ImageList = this.imageList;
			this.bEditGroup.Location = new System.Drawing.Point(426, 16);
			this.bEditGroup.Name = "bEditGroup";
			this.bEditGroup.Size = new System.Drawing.Size(32, 24);
			this.bEditGroup.TabIndex = 7;
			this.bEditGroup.MouseLeave += new System.EventHandler(this.bEditGroup_MouseLeave);
			this.bEditGroup.Click += new System.EventHandler(this.bEditGroup_Click);
			this.bEditGroup.MouseEnter += new System.EventHandler(this.bEditGroup_MouseEnter);
			// 
			// bDeleteGroup
			// 
			this.bDeleteGroup.Enabled = false;
			this.bDeleteGroup.ImageIndex = 6;
			this.bDeleteGroup.ImageList = this.imageList;
			this.bDeleteGroup.Location = new System.Drawing.Point(466, 16);
			this.bDeleteGroup.Name = "bDeleteGroup";
			this.bDeleteGroup.Size = new System.Drawing.Size(32, 24);
			this.bDeleteGroup.TabIndex = 2;
			this.bDeleteGroup.MouseLeave += new System.EventHandler(this.bDeleteGroup_MouseLeave);
			this.bDeleteGroup.Click += new System.EventHandler(this.bDeleteGroup_Click);
			this.bDeleteGroup.MouseEnter += new System.EventHandler(this.bDeleteGroup_MouseEnter);
			// 
			// bNewGroup
			// 
			this.bNewGroup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bNewGroup.ImageIndex = 12;
			this.bNewGroup.ImageList = this.imageList;
			this.bNewGroup.Location = new System.Drawing.Point(386, 16);
			this.bNewGroup.Name = "bNewGroup";
			this.bNewGroup.Size = new System.Drawing.Size(32, 24);
			this.bNewGroup.TabIndex = 1;
			this.bNewGroup.MouseLeave += new System.EventHandler(this.bNewGroup_MouseLeave);
			this.bNewGroup.Click += new System.EventHandler(this.bNewGroup_Click);
			this.bNewGroup.MouseEnter += new System.EventHandler(this.bNewGroup_MouseEnter);
			// 
			// listViewGroups
			// 
			this.listViewGroups.HideSelection = false;
			this.listViewGroups.Location = new System.Drawing.Point(40, 40);
			this.listViewGroups.MultiSelect = false;
			this.listViewGroups.Name = "listViewGroups";
			this.listViewGroups.Size = new System.Drawing.Size(504, 216);
			this.listViewGroups.TabIndex = 0;
			this.listViewGroups.UseCompatibleStateImageBehavior = false;
			this.listViewGroups.View = System.Windows.Forms.View.List;
			this.listViewGroups.SelectedIndexChanged += new System.EventHandler(this.listViewGroups_SelectedIndexChanged);
			this.listViewGroups.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewGroups_KeyDown);
			// 
			// bRefreshGroups
			// 
			this.bRefreshGroups.ImageIndex = 20;
			this.bRefreshGroups.ImageList = this.imageList;
			this.bRefreshGroups.Location = new System.Drawing.Point(504, 16);
			this.bRefreshGroups.Name = "bRefreshGroups";
			this.bRefreshGroups.Size = new System.Drawing.Size(32, 24);
			this.bRefreshGroups.TabIndex = 8;
			this.bRefreshGroups.MouseLeave += new System.EventHandler(this.bRefreshGroups_MouseLeave);
			this.bRefreshGroups.Click += new System.EventHandler(this.bRefreshGroups_Click);
			this.bRefreshGroups.MouseEnter += new System.EventHandler(this.bRefreshGroups_MouseEnter);
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1274, 962);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmMain";
			this.ShowInTaskbar = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "IP-Director User Manager";
			this.TopMost = false;
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.xpMenuBar.ResumeLayout(false);
			this.xpMenuBar.PerformLayout();
			this.pUserControl.ResumeLayout(false);
			this.panelGroupUser.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		#endregion

		/// <summary>
		/// Destroy
		/// </summary>
		public void Destroy()
		{
			try
			{
				// Used by frmMain_Closing; this variant also reinitialises the database connection
				// manager.
				Destroy(true);
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		public void Destroy(bool _ReinitDatabaseConnexion)
		{
			try
			{
				// Steps run in this order: the database object is destroyed, optionally
				// reinitialised and released, then the shared parameter manager is disposed, the
				// worker thread stopped and the user manager singleton disposed; an exception in
				// one step skips all the later ones.
				m_IpRemoteDb.Destroy();
				if(_ReinitDatabaseConnexion)
					m_IpRemoteDb.ReinitGestConnectDb();
				m_IpRemoteDb = null;
				CIpDbParamManager.CIpDbParamManager.DbParamManager.Dispose();
				// Null when Init returned or failed before starting the thread.
				if(m_NotGuiWorkingThread != null)
					RenlaNix.CUtilities.CUtil.StopThread(m_NotGuiWorkingThread);
				UserManager.CUserManager.UserManager.Dispose();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void frmMain_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The Tools menu starts hidden; Ctrl+Alt+D in the group list toggles it, see
				// listViewGroups_KeyDown.
				parentBarItemTools.Visible = false;
				Text = "IP-Director User Manager - " + m_PrimaryServer;
				Minimize = true;
				// The parameters are available here because Init waited until they were loaded.
				this.HiLoMode = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.HiLoMode;
				if(HiLoMode)
				{
					barItemHiLo.Visible = true;
				}
				else
				{
					barItemHiLo.Visible = false;
				}
				// Both lists are filled before the modal start-up warning appears.
				DoRefreshGroups();
				TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_MSGSTART"), JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_WARNING"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Asks for confirmation, then calls DoDeleteGroup, which may show its own prompt depending
		/// on how many enabled members the group has.
		/// </summary>
		private void barItemDeleteGroup_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_MSGDELETEGROUP"), JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CAPTIONDELETEGROUP"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
					DoDeleteGroup();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// No confirmation here; DoDeleteProfile first lets the user pick the profile in a
		/// selection dialog.
		/// </summary>
		private void barItemDeleteProfie_Click(object sender, System.EventArgs e)
		{
			try
			{
				DoDeleteProfile();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void barItemDeleteUser_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The soft delete runs only when the user answers Yes.
				if(TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_MSGDELETEUSER"), JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CAPTIONDELETEUSER"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
					DoDeleteUser();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void barItemModifyUser_Click(object sender, System.EventArgs e)
		{
			try
			{
				DoEditUser();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void barItemMopdifyProfile_Click(object sender, System.EventArgs e)
		{
			try
			{
				DoEditProfile();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void barItemModifyGroup_Click(object sender, System.EventArgs e)
		{
			try
			{
				DoEditGroup();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void barItemNewGroup_Click(object sender, System.EventArgs e)
		{
			try
			{
				DoNewGroup();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void barItemNewProfile_Click(object sender, System.EventArgs e)
		{
			try
			{
				DoNewProfile();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void barItemNewUser_Click(object sender, System.EventArgs e)
		{
			try
			{
				DoNewUser();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Rebuilds the user list for the group that is currently selected.
		/// </summary>
		private void bRefresh_Click(object sender, System.EventArgs e)
		{
			try
			{
				DoRefreshUsers();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bRefreshGroups_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Rebuilding the groups also clears the group selection and lists all users.
				DoRefreshGroups();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bNewGroup_MouseLeave(object sender, System.EventArgs e)
		{
			try
			{
				// Hover feedback for the icon labels: MouseEnter gives a label a sunken 3D border
				// and MouseLeave removes it again.
				bNewGroup.BorderStyle = BorderStyle.None;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bNewGroup_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				// Sets the border without checking Enabled; bNewGroup is never disabled in this
				// form.
				bNewGroup.BorderStyle = BorderStyle.Fixed3D;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bDeleteGroup_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				// Disabled labels get no hover border, so a greyed icon does not react to the
				// mouse.
				if(bDeleteGroup.Enabled)
					bDeleteGroup.BorderStyle = BorderStyle.Fixed3D;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bDeleteGroup_MouseLeave(object sender, System.EventArgs e)
		{
			try
			{
				bDeleteGroup.BorderStyle = BorderStyle.None;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bNewUser_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				if(bNewUser.Enabled)
					bNewUser.BorderStyle = BorderStyle.Fixed3D;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bNewUser_MouseLeave(object sender, System.EventArgs e)
		{
			try
			{
				bNewUser.BorderStyle = BorderStyle.None;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bDeleteUser_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				if(bDeleteUser.Enabled)
					bDeleteUser.BorderStyle = BorderStyle.Fixed3D;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bDeleteUser_MouseLeave(object sender, System.EventArgs e)
		{
			try
			{
				bDeleteUser.BorderStyle = BorderStyle.None;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bRefresh_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				if(bRefresh.Enabled)
					bRefresh.BorderStyle = BorderStyle.Fixed3D;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bRefresh_MouseLeave(object sender, System.EventArgs e)
		{
			try
			{
				bRefresh.BorderStyle = BorderStyle.None;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bRefreshGroups_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				if(bRefreshGroups.Enabled)
					bRefreshGroups.BorderStyle = BorderStyle.Fixed3D;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bRefreshGroups_MouseLeave(object sender, System.EventArgs e)
		{
			try
			{
				bRefreshGroups.BorderStyle = BorderStyle.None;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bEditUser_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				if(bEditUser.Enabled)
					bEditUser.BorderStyle = BorderStyle.Fixed3D;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bEditUser_MouseLeave(object sender, System.EventArgs e)
		{
			try
			{
				bEditUser.BorderStyle = BorderStyle.None;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bEditGroup_MouseEnter(object sender, System.EventArgs e)
		{
			try
			{
				// Unlike most Enter handlers there is no Enabled check, so the border appears even
				// while the label is disabled.
				bEditGroup.BorderStyle = BorderStyle.Fixed3D;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bEditGroup_MouseLeave(object sender, System.EventArgs e)
		{
			try
			{
				bEditGroup.BorderStyle = BorderStyle.None;
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bDeleteGroup_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Calls DoDeleteGroup directly, without the confirmation that the Delete menu item
				// asks for first.
				DoDeleteGroup();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bNewGroup_Click(object sender, System.EventArgs e)
		{
			try
			{
				DoNewGroup();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bEditGroup_Click(object sender, System.EventArgs e)
		{
			try
			{
				DoEditGroup();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bNewUser_Click(object sender, System.EventArgs e)
		{
			try
			{
				DoNewUser();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bDeleteUser_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Same confirmation as the Delete menu item; the soft delete runs only on Yes.
				if(TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_MSGDELETEUSER"), JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CAPTIONDELETEUSER"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
					DoDeleteUser();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void bEditUser_Click(object sender, System.EventArgs e)
		{
			try
			{
				DoEditUser();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void listViewUser_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// A double-click edits the selected user; DoEditUser does nothing unless exactly
				// one item is selected.
				DoEditUser();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void DoEditUser()
		{
			try
			{
				// MultiSelect is off, so this test in effect only rules out the case with no
				// selection.
				if(listViewUser.SelectedItems.Count == 1)
				{
					frmUser _User = null;
					try
					{
						// The Tag holds the user ID set by DoRefreshUsers(int); the same ID is
						// then passed to Load.
						_User = new frmUser(m_IpRemoteDb, (int)listViewUser.SelectedItems[0].Tag, Options, Operation.EditUser);
						int intSelectedIndex = (int)listViewUser.SelectedItems[0].Tag;
						_User.Load(intSelectedIndex);
						if(_User.ShowDialog(this) == DialogResult.OK)
						{
							// The refresh clears the user selection and empties UserInfo, so the
							// shortcuts of the edited ID are reinitialised explicitly afterwards.
							DoRefreshUsers();
							UserInfo.ReinitUserShortCut(intSelectedIndex);
						}
					}
					catch(Exception ex)
					{
						Log.CLog.Log.AddException(m_LogType, ex);
					}
					finally
					{
						_User.Dispose();
					}
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void DoNewUser()
		{
			try
			{
				// A new user starts from a profile: frmProfile supplies ProfileID and
				// SettingProfileID, and the user dialog opens only when it returns OK.
				frmProfile _Profile = new frmProfile(m_IpRemoteDb);
				_Profile.ShowDialog(this);
				if(_Profile.DialogResult == DialogResult.OK)
				{
					frmUser _User = null;
					try
					{
						// No existing ID is passed (-1); the dialog is seeded with the chosen
						// profile ID as a one-element array and with the settings profile.
						_User = new frmUser(m_IpRemoteDb, -1, Options, Operation.NewUser);
						_User.SettingProfileID = _Profile.SettingProfileID;
						_User.Load(new int[] { _Profile.ProfileID }, _Profile.SettingProfileID);
						if(_User.ShowDialog(this) == DialogResult.OK)
						{
							DoRefreshUsers();
						}
					}
					catch(Exception ex)
					{
						Log.CLog.Log.AddException(m_LogType, ex);
					}
					finally
					{
						// Null when the frmUser constructor threw.
						if(_User != null)
							_User.Dispose();
					}
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void DoDeleteUser()
		{
			try
			{
				if(listViewUser.SelectedItems.Count == 1)
				{
					// While disconnected nothing happens and no message is shown.
					if(m_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
					{
						// Setting deletion
						int intSelectedID = (int)listViewUser.SelectedItems[0].Tag;
						// Users are deleted softly: the row stays, Login is cleared and Status
						// becomes Deleted, and every list query here drops it because each filters
						// on Status != Deleted.
						string strQuery = "UPDATE Users SET Login = null, Status = @1 WHERE ID = @2";
						int intNbRows;
						m_IpRemoteDb.Update(out intNbRows, strQuery, (byte)UserManager.TorvoLinUserStatus.Deleted, intSelectedID);
						// Settings and shortcuts are removed through their own classes; each
						// failure shows the same error but stops neither the other removal nor the
						// refresh.
						Configuration.UserSetting _oSetting = new Configuration.UserSetting(m_IpRemoteDb, intSelectedID);
						if(!_oSetting.DeleteNonExistingUser(intSelectedID))
							TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_MSGFAILEDDELETEUSER"), JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_ERROR"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						// shortcut deletion
						Configuration.UserShortCut _oShortCut = new Configuration.UserShortCut(m_IpRemoteDb, intSelectedID);
						if(!_oShortCut.DeleteNonExistingUser(intSelectedID))
							TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_MSGFAILEDDELETEUSER"), JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_ERROR"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						// Refresh
						DoRefreshUsers();
					}
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void DoNewProfile()
		{
			try
			{
				frmUser _User = null;
				try
				{
					_User = new frmUser(m_IpRemoteDb, UserManager.CUserManager.UserManager.UserID, Options, Operation.NewProfile);
					_User.Load(-1);
					_User.ShowDialog(this);
				}
				catch(Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
				finally
				{
					_User.Dispose();
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void DoDeleteProfile()
		{
			// Collects the failures of all the deletes below so that one message is shown at the
			// end, after every statement has been tried.
			bool bError = false;
			try
			{
				frmSelectProfile _SelectProfile = new frmSelectProfile(m_IpRemoteDb, frmSelectProfile.TypeName.DeleteProfile);
				_SelectProfile.ShowDialog(this);
				if(_SelectProfile.DialogResult == DialogResult.OK)
				{
					int intUserID = _SelectProfile.ProfileID;
					// A ProfileID of -1 is skipped without any message.
					if(intUserID != -1)
					{
						if(m_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
						{
							int intNbItems;
							// GroupPlayerRessource
							string strQuery = "DELETE FROM GroupPlayerRessource WHERE GroupID = (SELECT ID FROM [Group] WHERE Name = @1)";
							// A profile is removed with hard DELETEs, unlike users and groups: the
							// Group row and its resources are found through the profile's name,
							// the user-side rows through its ID, and rows that point at the group
							// or user go before the Group and Users rows themselves.
							if(m_IpRemoteDb.Delete(out intNbItems, strQuery, _SelectProfile.ProfileName) != TorvoLinReturnCode.General.Default.OK)
								bError = true;
							// GroupSourceItemRessource
							strQuery = "DELETE FROM GroupSourceItemRessource WHERE GroupID = (SELECT ID FROM [Group] WHERE Name = @1)";
							if(m_IpRemoteDb.Delete(out intNbItems, strQuery, _SelectProfile.ProfileName) != TorvoLinReturnCode.General.Default.OK)
								bError = true;
							// UserGroup
							strQuery = "DELETE FROM UserGroup WHERE UserID = @1";
							if(m_IpRemoteDb.Delete(out intNbItems, strQuery, _SelectProfile.ProfileID) != TorvoLinReturnCode.General.Default.OK)
								bError = true;
							// Group
							strQuery = "DELETE FROM [Group] WHERE Name = @1";
							if(m_IpRemoteDb.Delete(out intNbItems, strQuery, _SelectProfile.ProfileName) != TorvoLinReturnCode.General.Default.OK)
								bError = true;
							// UserTree
							strQuery = "DELETE FROM UserTree WHERE ChildID = @1";
							if(m_IpRemoteDb.Delete(out intNbItems, strQuery, _SelectProfile.ProfileID) != TorvoLinReturnCode.General.Default.OK)
								bError = true;
							// UserSettings
							strQuery = "DELETE FROM UserSettings WHERE UserID = @1";
							if(m_IpRemoteDb.Delete(out intNbItems, strQuery, _SelectProfile.ProfileID) != TorvoLinReturnCode.General.Default.OK)
								bError = true;
							// UserParams
							strQuery = "DELETE FROM UserParams WHERE UserID = @1";
							if(m_IpRemoteDb.Delete(out intNbItems, strQuery, _SelectProfile.ProfileID) != TorvoLinReturnCode.General.Default.OK)
								bError = true;
							// Users
							strQuery = "DELETE FROM Users WHERE ID = @1";
							if(m_IpRemoteDb.Delete(out intNbItems, strQuery, _SelectProfile.ProfileID) != TorvoLinReturnCode.General.Default.OK)
								bError = true;
						}
					}
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			// Placed outside the try, so it is also shown when an exception cut the sequence short
			// after an earlier delete had failed.
			if(bError)
				TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_MSGFAILEDDELETEPROFILE"), JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_ERROR"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
		}

		private void DoEditProfile()
		{
			try
			{
				frmSelectProfile _SelectProfile = new frmSelectProfile(m_IpRemoteDb, frmSelectProfile.TypeName.EditProfile);
				_SelectProfile.ShowDialog(this);
				if(_SelectProfile.DialogResult == DialogResult.OK)
				{
					int intUserID = _SelectProfile.ProfileID;
					if(intUserID != -1)
					{
						frmUser _User = null;
						try
						{
							// The editor is opened under the logged-in user's ID, with the
							// selected profile loaded through Load.
							_User = new frmUser(m_IpRemoteDb, UserManager.CUserManager.UserManager.UserID, Options, Operation.EditProfile);
							_User.Load(intUserID);
							_User.ShowDialog(this);
						}
						catch(Exception ex)
						{
							Log.CLog.Log.AddException(m_LogType, ex);
						}
						finally
						{
							_User.Dispose();
						}
					}
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void DoNewGroup()
		{
			try
			{
				frmName _Name = new frmName(m_IpRemoteDb, frmName.TypeName.NewGroup);
				_Name.ShowDialog(this);
				if(_Name.DialogResult == DialogResult.OK)
				{
					if(m_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
					{
						int intNbRows;
						// A group is a Users row with Type Group and Status Enabled; its name
						// comes from frmName.
						string strQuery = "INSERT INTO Users(Type, Status, Name) VALUES(@1,@2,@3)";
						m_IpRemoteDb.Insert(out intNbRows, strQuery, (byte)UserManager.TorvoLinUserType.Group, (byte)UserManager.TorvoLinUserStatus.Enabled, _Name.UserName);
						// Zero affected rows counts as failure; on success the whole group list is
						// rebuilt, which also clears the selection.
						if(intNbRows == 0)
							TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_MSGFAILCREATEGROUP"), JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_ERROR"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						else
							DoRefreshGroups();
					}
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void DoEditGroup()
		{
			try
			{
				if(listViewGroups.SelectedItems.Count == 1)
				{
					if(m_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
					{
						int intItem = (int)listViewGroups.SelectedItems[0].Tag;
						// The standalone-users entry (Tag -1) cannot be renamed.
						if(intItem != -1)
						{
							frmName _Name = new frmName(m_IpRemoteDb, frmName.TypeName.EditGroup);
							// The dialog is prefilled with the group's current name.
							_Name.UserName = listViewGroups.SelectedItems[0].Text;
							_Name.ShowDialog(this);
							if(_Name.DialogResult == DialogResult.OK)
							{
								string strQuery = "UPDATE Users SET Name = @1 WHERE ID = @2";
								int intNbRows;
								m_IpRemoteDb.Update(out intNbRows, strQuery, _Name.UserName, intItem);
								if(intNbRows == 0)
									TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_MSGFAILCHANGENAME"), JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_ERROR"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								else
									DoRefreshGroups();
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void DoDeleteGroup()
		{
			try
			{
				bool bDelUsers = false;
				if(listViewGroups.SelectedItems.Count == 1)
				{
                    if (m_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        int intItem = (int)listViewGroups.SelectedItems[0].Tag;
                        if (intItem != -1)
                        {
                            // la requete des sous utilisateurs
                            string strQuery = "SELECT Count(0) From UserTree, Users WHERE ParentID = @1 AND ChildID=Users.ID AND Status=@2";
                            // Counts the users linked below this group in UserTree that are still
                            // Enabled; members with any other status do not trigger the question.
                            object enabledMemberCount = null;
                            m_IpRemoteDb.Scalar(ref enabledMemberCount, strQuery, intItem, (byte)UserManager.TorvoLinUserStatus.Enabled);
                            if (enabledMemberCount != null && enabledMemberCount != DBNull.Value && enabledMemberCount is int)
                            {
                                // s'il y a des sous utilisateurs
                                if ((int)enabledMemberCount != 0)
                                {
                                    // With enabled members this dialog both confirms the deletion
                                    // and tells, through DeleteUsers, whether those members go
                                    // too; any answer but Yes cancels.
                                    frmQuestionDeleteGroup dlgQuestion = new frmQuestionDeleteGroup();
                                    if (dlgQuestion.ShowDialog(this) != DialogResult.Yes)
                                        return;
                                    bDelUsers = dlgQuestion.DeleteUsers;
                                }
                                else
                                {
                                    // s'il n'y a pas de sous utilisateurs on confirme simplement la suppression du groupe
                                    if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CONFIRM_DELETE_GROUP"), JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CAPTIONDELETEGROUP"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != DialogResult.Yes)
                                        return;
                                }
                            }

                            int intNbRows;

                            // s'il faut supprimer les utilisateurs (logiquement)
                            if (bDelUsers)
                            {
                                // Soft-deletes only the members whose sole parent is this group.
                                // Example: user 7 linked under groups 3 and 5; deleting group 3
                                // leaves user 7 enabled.
                                strQuery = @"UPDATE Users SET Login = null, Status = @1 WHERE EXISTS(SELECT 0 FROM UserTree WHERE ChildID=Users.ID AND ParentID=@2) AND NOT EXISTS(SELECT 0 FROM UserTree WHERE ChildID=Users.ID AND ParentID!=@2)";
                                m_IpRemoteDb.Update(out intNbRows, strQuery, (byte)UserManager.TorvoLinUserStatus.Deleted, intItem);
                            }

                            // suppression dans l'arbre
                            strQuery = "DELETE From UserTree WHERE ParentID = @1";
                            // The links are removed in every case, so the remaining members become
                            // standalone users unless they have another live parent.
                            m_IpRemoteDb.Delete(out intNbRows, strQuery, intItem);

                            // dans tous les cas, on supprime logiquement le groupe
                            strQuery = "UPDATE Users SET Name = null, Status = @1 WHERE ID = @2";
                            // The group row itself is only marked Deleted with its Name cleared;
                            // zero affected rows is reported as failure.
                            m_IpRemoteDb.Update(out intNbRows, strQuery, (byte)UserManager.TorvoLinUserStatus.Deleted, intItem);
                            if (intNbRows == 0)
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_MSGFAILDELGROUP"), JallaDex.JallaDex.RsxMgr.GetString("ERROR"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            else
                                DoRefreshGroups();
                        }
                    }
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void barItemDBPool_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The Tools menu entries open debug windows provided by the database object.
				m_IpRemoteDb.ViewDebugWndPool();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void barItemBackDBAccess_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_IpRemoteDb.ViewDebugWnd();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void barItemAbout_Click(object sender, System.EventArgs e)
		{
			try
			{
				// "%1" in the localised version text is replaced by the product version of the
				// running application.
				TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_VERSION").Replace("%1", Application.ProductVersion), JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_MENU_HELP_ABOUT"));
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		#region Database Work
		public void DoRefreshGroups()
		{
			SqlDataReader _DataReader = null;
			try
			{
				listViewGroups.Items.Clear();
				// The first entry is a pseudo-group with Tag -1 for users who belong to no live
				// group; it is added even while disconnected.
				ListViewItem lvi = new ListViewItem();
				lvi.Tag = -1;
				lvi.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_STANDALONEUSERS");
				listViewGroups.Items.Add(lvi);
				if(m_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
				{
					// Lists every group not marked Deleted, sorted by name.
					string strQuery = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status != @2 ORDER BY Name";
					if(m_IpRemoteDb.Select(ref _DataReader, strQuery, (byte)UserManager.TorvoLinUserType.Group, (byte)UserManager.TorvoLinUserStatus.Deleted)
						== TorvoLinReturnCode.General.Default.OK)
					{
						while(_DataReader.Read())
						{
							lvi = new ListViewItem();
							// The Tag takes the group's ID, which DoRefreshUsers and the group
							// handlers read back.
							lvi.Tag = _DataReader.GetInt32(0);
							lvi.Text = _DataReader.GetString(1);
							listViewGroups.Items.Add(lvi);
						}
						_DataReader.Close();
						_DataReader = null;
					}
				}
				// Clearing the list removed any selection, so the group actions are disabled and
				// all users are shown (int.MinValue).
				bDeleteGroup.Enabled = false;
				bEditGroup.Enabled = false;
				barItemModifyGroup.Enabled = false;
				barItemDeleteGroup.Enabled = false;
				DoRefreshUsers(int.MinValue);
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			// Reached when an exception interrupted the read; the reader is closed here and an
			// error is logged.
			if(_DataReader != null)
			{
				Log.CLog.Log.AddError(m_LogType, "frmMain --- DoRefreshGroups --- _DataReader was still opened!! It has been closed.");
				_DataReader.Close();
				_DataReader = null;
			}
		}

		private void DoRefreshUsers()
		{
			try
			{
				// Edit and delete are offered only for a real group; the standalone entry (-1) and
				// an empty selection both disable them. The users are then loaded for the selected
				// ID, or for everyone (int.MinValue) when nothing is selected.
				if(listViewGroups.SelectedItems.Count != 0)
				{
					int intSelectedItem = (int)listViewGroups.SelectedItems[0].Tag;
					if(intSelectedItem != -1)
					{
						bDeleteGroup.Enabled = true;
						bEditGroup.Enabled = true;
						barItemModifyGroup.Enabled = true;
						barItemDeleteGroup.Enabled = true;
					}
					else
					{
						bDeleteGroup.Enabled = false;
						bEditGroup.Enabled = false;
						barItemModifyGroup.Enabled = false;
						barItemDeleteGroup.Enabled = false;
					}
					DoRefreshUsers(intSelectedItem);
				}
				else
				{
					bDeleteGroup.Enabled = false;
					bEditGroup.Enabled = false;
					barItemModifyGroup.Enabled = false;
					barItemDeleteGroup.Enabled = false;
					DoRefreshUsers(int.MinValue);
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void DoRefreshUsers(int _GroupID)
		{
			SqlDataReader _DataReader = null;
			try
			{
				listViewUser.Items.Clear();
				string strQuery;
				// _GroupID chooses the filter: int.MinValue lists every live user, -1 lists users
				// with no link to a non-deleted parent, and any other value lists the members of
				// that group. Example: user 7 linked only to deleted group 3 appears under -1.
				if(_GroupID == int.MinValue)
				{
					strQuery = "SELECT ID, Login FROM Users WHERE Type = @1 AND Status != @2 ORDER BY Login";
				}
				else if(_GroupID == -1)
				{
					strQuery = @"SELECT ID, Login FROM Users u1 
						WHERE Type = @1 AND Status != @2
						AND NOT EXISTS (SELECT ChildID FROM UserTree, Users u2 WHERE ChildID=u1.ID AND ParentID=u2.ID AND u2.Status!=@2)
						ORDER BY Login";
				}
				else
				{
					strQuery = "SELECT ID, Login FROM Users WHERE Type = @1 AND Status != @2 AND EXISTS (SELECT ChildID FROM UserTree WHERE ParentID = @3 AND ChildID=ID) ORDER BY Login";
				}
				if(m_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
				{
					// All three queries get the same three arguments; only the member query uses
					// @3.
					if(m_IpRemoteDb.Select(ref _DataReader, strQuery, (byte)UserManager.TorvoLinUserType.User, (byte)UserManager.TorvoLinUserStatus.Deleted, _GroupID)
						== TorvoLinReturnCode.General.Default.OK)
					{
						while(_DataReader.Read())
						{
							ListViewItem lvi = new ListViewItem();
							lvi.Tag = _DataReader.GetInt32(0);
							lvi.Text = _DataReader.GetString(1);
							listViewUser.Items.Add(lvi);
						}
						_DataReader.Close();
						_DataReader = null;
						// A rebuilt list has no selection, so the user actions are disabled and
						// the detail view is emptied with int.MinValue; this happens only when the
						// select succeeded.
						bDeleteUser.Enabled = false;
						bEditUser.Enabled = false;
						barItemModifyUser.Enabled = false;
						barItemDeleteUser.Enabled = false;
						UserInfo.Load(int.MinValue);
					}
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			if(_DataReader != null)
			{
				Log.CLog.Log.AddError(m_LogType, "frmMain --- DoRefreshUsers --- _DataReader was still opened!! It has been closed.");
				_DataReader.Close();
				_DataReader = null;
			}
		}
		#endregion

		private void listViewGroups_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Changing the selected group reloads the user list and updates the group actions.
				DoRefreshUsers();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void listViewUser_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Selecting a user enables the user actions and loads the user's details and
				// shortcuts into UserInfo by the ID in the Tag; with no selection UserInfo is
				// emptied.
				if(listViewUser.SelectedItems.Count != 0)
				{
					bDeleteUser.Enabled = true;
					bEditUser.Enabled = true;
					barItemModifyUser.Enabled = true;
					barItemDeleteUser.Enabled = true;
					UserInfo.Load((int)listViewUser.SelectedItems[0].Tag);
					UserInfo.ReinitUserShortCut((int)listViewUser.SelectedItems[0].Tag);
				}
				else
				{
					bDeleteUser.Enabled = false;
					bEditUser.Enabled = false;
					barItemModifyUser.Enabled = false;
					barItemDeleteUser.Enabled = false;
					UserInfo.Load(int.MinValue);
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Closing always runs the full teardown, including the reinitialisation of the
				// connection manager.
				Destroy();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void barItemHiLo_Click(object sender, System.EventArgs e)
		{
		}

		private void listViewGroups_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Ctrl+Alt+D while the group list has focus toggles the hidden Tools menu and its
				// debug windows.
				if(e.Control && e.Alt && e.KeyCode == Keys.D)
				{
					parentBarItemTools.Visible = !parentBarItemTools.Visible;
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void barItemConfigureSettings_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The settings dialog works on UserInfo.ListOfLSM; on OK the selection handler is
				// run again to reload the current user's details.
				frmConfSettings _ConfSet = new frmConfSettings(m_IpRemoteDb, UserInfo.ListOfLSM);
				if(_ConfSet.ShowDialog() == DialogResult.OK)
				{
					listViewUser_SelectedIndexChanged(this, new System.EventArgs());
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void barItemConfShortcuts_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmConfShortcuts _ConfShortcut = new frmConfShortcuts(m_IpRemoteDb, UserManager.CUserManager.UserManager.UserID, Options);
				_ConfShortcut.ShowDialog();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void barItemModifySettingsProfiles_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A settings profile is picked first; the editor opens only on OK, with the
				// selected ID and name.
				frmSelectProfile _SelectProfile = new frmSelectProfile(m_IpRemoteDb, frmSelectProfile.TypeName.SelectSettingProfile);
				_SelectProfile.ShowDialog(this);
				if(_SelectProfile.DialogResult == DialogResult.OK)
				{
					frmEditProfile _EditProfile = new frmEditProfile(m_IpRemoteDb, _SelectProfile.ProfileID, _SelectProfile.ProfileName, UserInfo.ListOfLSM);
					_EditProfile.ShowDialog();
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void barItemDeleteSettingsProfiles_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Only the selection dialog is shown; nothing here acts on its result.
				frmSelectProfile _SelectProfile = new frmSelectProfile(m_IpRemoteDb, frmSelectProfile.TypeName.DeteteSettingProfile);
				_SelectProfile.ShowDialog(this);
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void barItemNewSettingsProfile_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmNewProfile _NewProfile = new frmNewProfile(m_IpRemoteDb, UserInfo.ListOfLSM);
				_NewProfile.ShowDialog();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void parentBarSettingsProfiles_Popup(object sender, System.EventArgs e)
		{
			try
			{
				if(null == userSetting)
					userSetting = new UserSetting(m_IpRemoteDb);
                // The profile names are read again every time the menu opens, so Modify and Delete
                // follow the current database content.
                profileNames = userSetting.GetEveryProfileName();
				if((null == profileNames) || (0 == profileNames.Count))
				{
					barItemDeleteSettingsProfiles.Enabled = false;
					barItemModifySettingsProfiles.Enabled = false;
				}
				else
				{
					barItemDeleteSettingsProfiles.Enabled = true;
					barItemModifySettingsProfiles.Enabled = true;
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Thread action when GUI is not working.
		/// </summary>
		private void DoNotGuiWorking()
		{
			// Each pass sleeps 250 ms and increments every counter; a task runs when its counter
			// exceeds its limit, and then that counter is reset to 0. With limits 4, 10 and 60,
			// the log is written every 5th pass (about 1.25 s), the connection checked every 11th
			// (about 2.75 s) and a full collection run every 61st (about 15.25 s), plus the time
			// the work itself takes.
			const int SLEEP_MS		= 250;
			const int MAX_GUI_GC	= 60;
			const int MAX_LOG		= 4;
			const int MAX_DB		= 10;
			int nGCCount = 0;
			int nLogCount = 0;
			int nDbCount = 0;
			try
			{
				while(true)
				{
					try
					{
						nGCCount ++;
						nLogCount ++;
						nDbCount ++;

						if(nLogCount > MAX_LOG)
						{
							nLogCount = 0;
							Log.CLog.Log.DoWriteLog();
						}

						if(nDbCount > MAX_DB)
						{
							nDbCount = 0;
							// Called on the CIpRemoteDb type, not on the m_IpRemoteDb instance.
							CIpRemoteDb.CIpRemoteDb.DoCheckConnectionState();
						}

						if(nGCCount > MAX_GUI_GC)
						{
							GC.Collect();
							// Blocks this thread until the finalizers queued by the collection
							// have run.
							GC.WaitForPendingFinalizers();
							nGCCount = 0;
						}

						System.Threading.Thread.Sleep(SLEEP_MS);
					}
					catch(System.Threading.ThreadAbortException)
					{
						// An abort ends the loop; any other exception is logged and the next pass
						// starts.
						break;
					}
					catch(Exception ex)
					{
						Log.CLog.Log.AddException(m_LogType, ex);
					}
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
	}
}
