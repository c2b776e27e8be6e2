/*
 * Shows a configuration editor for one machine or one workgroup. The constructor picks the tab
 * pages to show from an EditMode and sets the window title. It locks controls from the read-only
 * flag and, in the General modes, from which service is running. Callers pass configuration
 * objects and running-state flags in and out through pass-through properties. Fixed string arrays
 * list the column names for each kind of grid. Two helpers turn Application values into display
 * names and back, and the constructor uses them to fill the application combo column.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Resources;

using CLog = Log.CLog;
using ErrorManager;
using ScreenManager;
using RessourceManager;
using System.Management;
using IpdDataObject;
using UserManager;
using Evnetro;


namespace Remote_Installer
{
    /// <summary>
    /// Summary description for frmEditConfig.
    /// </summary>
    /// 
    public partial class frmEditConfig : Form
    {
        #region Variables

        #region Param

        /// <summary>
        /// Passed as the first argument to every CLog.Log.AddException call in this form, so all
        /// exceptions caught here are logged under the same value.
        /// </summary>
        private int m_LogType = 55;

        private string m_ProxyIPAddress = string.Empty;
        /// <summary>
        /// This property and the ones below it up to DataBase only read and write their backing
        /// fields, with no checks. The constructor reads none of them, so which pages it locks
        /// depends only on the EditMode and read-only flag it is given.
        /// </summary>
        public bool IsVtrRunning
        {
            get { return m_IsVtrRunning; }
            set { m_IsVtrRunning = value; }
            
        }
        public bool IsIPDRunning
        {
            get { return m_IsIPDRunning; }
            set { m_IsIPDRunning = value; }
        }
        public bool IsRoutageRunning
        {
            get { return m_IsRoutageRunning; }
            set { m_IsRoutageRunning = value; }
        }
        public RemoteProtocol.RoutageConfig RoutageConfig
        {
            get { return m_RoutageConfig; }
            set { m_RoutageConfig = value; }
        }
        public RemoteProtocol.IPDriveConfig IPDriveConfig
        {
            get { return m_IPDriveConfig; }
            set { m_IPDriveConfig = value; }
        }
        public RemoteProtocol.VtrEngineConfig VtrEngineConfig
        {
            get { return m_VtrEngineConfig; }
            set { m_VtrEngineConfig = value; }
        }
        public RemoteProtocol.SynchroDBConfig SynchroDBConfig
        {
            get { return m_SynchroDBConfig; }
            set { m_SynchroDBConfig = value; }
        }
        public RemoteProtocol.IPDirectorConfig IPDirectorConfig
        {
            get { return m_IPDirectorConfig; }
            set { m_IPDirectorConfig = value; }
        }
        public RemoteProtocol.IpAPIConfig IPApiConfig
        {
            get { return m_IPApiConfig; }
            set { m_IPApiConfig = value; }
        }
        public RemoteProtocol.DataBase DataBase
        {
            get { return m_DataBase; }
            set { m_DataBase = value; }
        }
        /// <summary>
        /// Write-only. It only stores the flag. The locking of controls and the choice of visible
        /// buttons happen in the constructor, and this setter does not repeat them.
        /// </summary>
        public bool ReadOnly
        {
            set { m_ReadOnly = value; }
        }
        /// <summary>
        /// Has no setter, so only code inside the form can change m_ServiceDataChanged.
        /// </summary>
        public bool ServiceDataChanged
        {
            get { return m_ServiceDataChanged; }
        }
        /// <summary>
        /// Initial login value kept by the form until it is replaced.
        /// </summary>
        private string m_ServiceLogin = "dvb";
        private string m_ServicePassword = "";
        /// <summary>
        /// Keyed by int, so each key maps to at most one name, and Dictionary.Add throws on a
        /// duplicate key.
        /// </summary>
        private Dictionary<int,string> m_GroupsOfVisibility = new Dictionary<int,string>();
        private List<string> m_InvalidIPs = new List<string>();
        private String m_OldAsWillRunLogDirectory = "";
        /// <summary>
        /// Three separate GroupVarID lists, all created empty with the form, so none of them is
        /// null at construction.
        /// </summary>
        private List<GroupVarID> m_NewGroupVarIDList = new List<GroupVarID>();
        private List<GroupVarID> m_OldGroupVarIDList = new List<GroupVarID>();
        private List<GroupVarID> m_GroupVarIDListToDelete = new List<GroupVarID>();
        /// <summary>
        /// Filled in the constructor with three 32x32 images. Source images 134, 128 and 135 go in
        /// that order, so they sit at indices 0, 1 and 2 here.
        /// </summary>
        private ImageList m_imlstTree = new ImageList();
        private List<IpdDataObject.Storage> m_lstRedundancyStorage = new List<IpdDataObject.Storage>();
        private List<CydaRiaElement> m_CydaRiaElementList = new List<CydaRiaElement>();

        private string DEFAULTXMLUNIT = "Default XML Unit";

        /// <summary>
        /// Eight mode names. The constructor allocates a DataView array with the same count, eight.
        /// </summary>
        private string[] TARGETS_MODE_STRING = 
        {
            "All",
            "SharedDrive",
            "Braveren",
            "FCP",
            "CE",
            "XT",
            "XML",
            "GROUP"
        };

        /// <summary>
        /// Same text as the "Publish" entry that ends most of the target column lists below.
        /// </summary>
        private string PUBLISH_BUTTON_TEXT = "Publish";

        /// <summary>
        /// Each target list starts with ID and Name. All of them except the FCP list end with
        /// PublishedTo and then Publish.
        /// </summary>
        private string[] TARGETS_ALL_STRING =
		{
			"ID",
			"Name",
			"Type",
			"DestinationPath",
			"XMLUnit",
			"PublishedTo",
			"Publish"
		};

        private string[] TARGETS_SHARED_DRIVE_STRING =
		{
			"ID",
			"Name",
			"DestinationPath",
			"FileFormat",
			"XMLUnit",
			"LoResPath",
			"XMLUnitLoRes",
			"XMLMetaData",
			"XMLPath",
			"PLBackupType",
			"PublishedTo",
			"Publish"
		};

        private string[] TARGETS_BRAVEREN_STRING =
		{
			"ID",
			"Name",
			"Type",
			"IngestDeviceName",
			"WorkspaceName",
			"User",
			"Password",
			"DestinationPath",
			"AAF file path",
			"XMLUnit",
			"PLBackupType",
			"PublishedTo",
			"Publish"
		};

        /// <summary>
        /// Fourteen entries. Unlike the other target lists, two more entries, AdvancedParameters
        /// and Advanced, follow Publish.
        /// </summary>
        private string[] TARGETS_FCP_STRING =
		{
			"ID",
			"Name",
			"DestinationPath",
			"FileFormat",
			"XMLUnit",
			"XMLMetaData",
			"FCPXml",
			"QTMovieLocalPath",
			"EDLPath",
			"PLBackupType",
			"PublishedTo",
            "Publish", 
            "AdvancedParameters",
            "Advanced"
		};

        private string[] TARGETS_CE_STRING =
		{
			"ID",
			"Name",
			"DestinationPath",
			"FileFormat",
			"XMLUnit",
			"LoResPath",
			"XMLUnitLoRes",
			"DSNName",
			"DSNUser",
			"DSNPassword",
			"XMLMetaData",
			"XMLPath",
			"PLBackupType",
			"PublishedTo",
			"Publish"
		};

        /// <summary>
        /// Unlike the path-based target lists, this one holds source and destination IP and port
        /// entries instead of a DestinationPath.
        /// </summary>
        private string[] TARGETS_XT_STRING =
		{
			"ID",
			"Name",
			"SrcIP",
			"SrcPort",
			"DstIP",
			"DstPort",
			"User",
			"Password",
			"DestPage",
			"XMLUnit",
			"XMLPath",
			"KeepIDs",
			"PublishedTo",
			"Publish"
		};

        private string[] TARGETS_XML_STRING =
		{
			"ID",
			"Name",
			"XMLPath",
			"PublishedTo",
			"Publish"
		};

        /// <summary>
        /// Four entries sit between Name and PublishedTo here: TargetList and ChooseTarget.
        /// </summary>
        private string[] TARGETS_GROUP_STRING =
        {
            "ID",
            "Name",
            "TargetList",
            "ChooseTarget",
            "PublishedTo",
            "Publish"
        };
        
        /// <summary>
        /// Eighteen entries. "Authentication Method" is the only name in this list that contains a
        /// space.
        /// </summary>
        private string[] NEAR_LINE_STRING =
        {
            "ID",
            "Name",
            "NameSave",
			"Directory",
			"DirectorySave",
			"FileFormat",
			"XMLUnit",
			"Default",
			"StorageSystem",
			"DirectoryID",
			"Authentication Method",
			"Username",
			"Password",
            "ManagingMode",
			"PLBackupType",
			"AccesRights",
			"Cluster",
			"SanPostfix"
		};

        /// <summary>
        /// The trailing comma after the last entry is legal in a C# array initializer, so the list
        /// still has exactly four entries.
        /// </summary>
        private string[] CYDARIA_STRING =
        {
            "ID",
            "Name",
            "Address",
            "Default File Target",
        };

        private string[] DIRECTORSCUT_STRING =
        {
            "ID",
            "Name",
            "Address",
            "Port"
        };

        private string[] NETWORK_STORAGE_STRING =
		{
			"ID",
			"Name",
            "Description",
            "Color",
            "Icon"
        };

        private string[] STORAGE_STRING =
		{
	       "ID",
		   "Name",
		   "Type",
		   "TypeMachine",
           "Mode",
           "SerialNumber",
           "NetworkID"
		};

        /// <summary>
        /// Starts with ID and then SourceID, and ends with LSMSerialNumber.
        /// </summary>
        private string[] SOURCE_ITEM_STRING =
		{
			"ID",
            "SourceID",
			"Name",
			"Mode",
			"Role",
			"Num",
            "LSMSerialNumber"
		};

		/// <summary>
		/// Unlike most lists here, this one has no ID entry and starts with LSMSerialNumber and
		/// Num.
		/// </summary>
		private string[] PLAYER_ITEM_STRING =
		{
			"LSMSerialNumber",
			"Num",
			"PlayerID",
			"Name",
			"Mode",
			"Role"
		};

        private string[] THUMBNAIL_STRING =
        {
            "ID",
            "XMLUnitID",
            "GrabType",
            "Path"
        };

        /// <summary>
        /// Seven job entries and no ID column.
        /// </summary>
        private string[] IPSHEDULER_JOB_STRING =
        {
            "JobStatus",
            "Type",
            "PeriodValue",
            "PeriodUnit",
            "LastExec",
            "NextExec",
            "EditCaract"
        };

        #endregion

        #endregion

        #region Container Functions

        /// <summary>
        /// Maps five Application values to display strings. For example, Application.RemoteP gives
        /// "MPlay" and Application.Empty gives an empty string. Any value the switch does not name
        /// also returns the empty string that result starts with. GetApplicationByName reverses
        /// this mapping, so a display string changed here must be changed there too.
        /// </summary>
        private string GetApplicationName(Application _app)
        {
            string result = "";

            try
            {
                switch (_app)
                {
                    case Application.Empty:
                        result = string.Empty;
                        break;

                    case Application.RemoteB:
                        result = "BEPlay";
                        break;

                    case Application.RemoteP:
                        result = "MPlay";
                        break;

                    case Application.Routing:
                        result = "Torbetor Server";
                        break;

                    case Application.VtrEngine:
                        result = "Vtr Engine";
                        break;
                }
            }

            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }

            return result;
        }

        /// <summary>
        /// Compares the name with exact, case-sensitive equality checks. For example, "Vtr Engine"
        /// returns Application.VtrEngine, but "vtr engine" matches nothing and returns
        /// Application.Empty. A null name also matches no branch and gives Empty. So
        /// GetApplicationByName(GetApplicationName(x)) returns x for each of the five mapped
        /// values.
        /// </summary>
        private Application GetApplicationByName(string _appName)
        {
            Application result = Application.Empty;

            try
            {
                if (_appName == string.Empty)
                    result = Application.Empty;

                else if (_appName == "BEPlay")
                    result = Application.RemoteB;

                else if (_appName == "MPlay")
                    result = Application.RemoteP;

                else if (_appName == "Torbetor Server")
                    result = Application.Routing;

                else if (_appName == "Vtr Engine")
                    result = Application.VtrEngine;
            }

            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Convenience overload that forwards to the main constructor with read-only set to false,
        /// so the form opens editable.
        /// </summary>
        public frmEditConfig(EditMode _EditMode, string _MachineName, string _WorkGroup)
            : this(_EditMode, _MachineName, _WorkGroup, false)
        {
            
        }

        /// <summary>
        /// Builds the form in a fixed order: the image list, then the designer controls, then the
        /// extra playlist boxes, then password masking, then the page set chosen by _EditMode, then
        /// the button set, then the combo column items. All steps share one try block. An exception
        /// is logged and swallowed, so the steps after the failing one are skipped and the
        /// constructor still returns a form.
        /// </summary>
        public frmEditConfig(EditMode _EditMode, string _MachineName , string _WorkGroup , bool _ReadOnly)
		{
            try
            {
                // Stored first because the switch below passes m_ReadOnly to the page-locking
                // helpers and uses it to choose which buttons are visible.
                m_ReadOnly = _ReadOnly;

                #region m_imlstTree
                // The size and colour depth are set before any image is added. Each added image
                // then goes into this list at the next index, starting from 0.
                m_imlstTree.ImageSize = new Size(32, 32);
                m_imlstTree.ColorDepth = ColorDepth.Depth32Bit;
                m_imlstTree.TransparentColor = Color.Transparent;

                m_imlstTree.Images.Add(LorviDor.IpdImages.ipdImage.ImageList32x32.Images[134]);
                m_imlstTree.Images.Add(LorviDor.IpdImages.ipdImage.ImageList32x32.Images[128]);
                m_imlstTree.Images.Add(LorviDor.IpdImages.ipdImage.ImageList32x32.Images[135]);
                #endregion

                m_lNumUserAlreadyToken = new List<int>();

                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                #region AbRollRecueMode
                //create the groupboxes for the playlist customfield
                this.groupBox64 = new GroupBox();
                this.groupBox63 = new GroupBox();

                // Both new boxes go onto the playlist page first. The custom-field controls are
                // moved into them further down.
                this.tabPlaylist.Controls.Add(this.groupBox64);
                this.tabPlaylist.Controls.Add(this.groupBox63);
                
                //groupbox for AbRollRecue
                this.cbAbRollRecueMode = new CheckBox();
                // The designer's label173 is taken off the page before the field is pointed at a
                // new Label. Without this step the old instance would stay on tabPlaylist with no
                // field referring to it.
                this.tabPlaylist.Controls.Remove(this.label173);
                this.label173 = new Label();
                //set the positions of the resource labels
                this.label180.ForeColor = Color.LightGray;
                // The custom-field rows step 43 pixels apart. Textboxes sit at y 124, 167, 210,
                // 253, 296 and 339 with x 130. Each label sits at x 39, one pixel lower than its
                // textbox. These coordinates become relative to groupBox64 once the controls are
                // moved into it.
                this.label180.Location = new System.Drawing.Point(39, 340);
                //set the positions of the textboxes
                this.tbCustomField6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.tbCustomField6.Location = new System.Drawing.Point(130, 339);
                this.tbCustomField6.Size = new System.Drawing.Size(459, 24);
                this.label179.ForeColor = Color.LightGray;
                this.label179.Location = new System.Drawing.Point(39, 297);
                this.tbCustomField5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.tbCustomField5.Location = new System.Drawing.Point(130, 296);
                this.tbCustomField5.Size = new System.Drawing.Size(459, 24);
                this.label178.ForeColor = Color.LightGray;
                this.label178.Location = new System.Drawing.Point(39, 254);
                this.tbCustomField4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.tbCustomField4.Location = new System.Drawing.Point(130, 253);
                this.tbCustomField4.Size = new System.Drawing.Size(459, 24);
                this.label177.ForeColor = Color.LightGray;
                this.label177.Location = new System.Drawing.Point(39, 211);
                this.tbCustomField3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.tbCustomField3.Location = new System.Drawing.Point(130, 210);
                this.tbCustomField3.Size = new System.Drawing.Size(459, 24);
                this.label176.ForeColor = Color.LightGray;
                this.label176.Location = new System.Drawing.Point(39, 168);
                this.tbCustomField2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.tbCustomField2.Location = new System.Drawing.Point(130, 167);
                this.label175.ForeColor = Color.LightGray;
                this.label175.Location = new System.Drawing.Point(39, 125);
                this.tbCustomField1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.tbCustomField1.Location = new System.Drawing.Point(130, 124);
                this.tbCustomField1.Size = new System.Drawing.Size(459, 24);
                this.label174.ForeColor = Color.LightGray;
                // label174 is placed higher than the field rows, at (30, 39).
                this.label174.Location = new System.Drawing.Point(30, 39);


                // 
                // cbAbRollRecueMode
                // 
                this.cbAbRollRecueMode.AutoSize = true;
                this.cbAbRollRecueMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.cbAbRollRecueMode.ForeColor = Color.Black;
                // This position is relative to groupBox63, which the checkbox is added to further
                // down.
                this.cbAbRollRecueMode.Location = new System.Drawing.Point(33, 37);
                this.cbAbRollRecueMode.Name = "cbAbRollRecueMode";
                this.cbAbRollRecueMode.Size = new System.Drawing.Size(527, 20);
                this.cbAbRollRecueMode.TabIndex = 0;
                this.cbAbRollRecueMode.Text = "Automatically recue elements when a modification is done in the rundown";
                this.cbAbRollRecueMode.UseVisualStyleBackColor = true;
                //add a label that describes the operation of the modes 
                this.label173.AutoSize = true;
                this.label173.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label173.ForeColor = Color.LightGray;
                this.label173.Location = new System.Drawing.Point(66, 64);
                this.label173.Name = "label173";
                this.label173.Size = new System.Drawing.Size(689, 80);
                this.label173.TabIndex = 1;
                this.label173.Text = "If checked, when a modification is done in the rundown in between the elements CUED, the system will automatically\n" +
                    "recalculate the channel assigned to the next elements in the rundown and RECUE them in order to keep\n" +
                    "the playout order in sync with the rundown.\n\nIf not checket, any modification in the rundown will have no impact on the CUED lines.";

                // A WinForms control has only one parent. Adding each existing label and textbox
                // here moves it off tabPlaylist and into groupBox64.
                groupBox64.Controls.Add(this.label174);
                groupBox64.Controls.Add(this.tbCustomField1);
                groupBox64.Controls.Add(this.label180);
                groupBox64.Controls.Add(this.label175);
                groupBox64.Controls.Add(this.tbCustomField6);
                groupBox64.Controls.Add(this.tbCustomField2);
                groupBox64.Controls.Add(this.label179);
                groupBox64.Controls.Add(this.label176);
                groupBox64.Controls.Add(this.tbCustomField5);
                groupBox64.Controls.Add(this.tbCustomField3);
                groupBox64.Controls.Add(this.label178);
                groupBox64.Controls.Add(this.label177);
                groupBox64.Controls.Add(this.tbCustomField4);
                // The 14.25 point font sets the box caption. The textboxes, checkbox and label173
                // keep the fonts assigned to them explicitly above.
                groupBox64.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                groupBox64.ForeColor = Color.Black;
                // groupBox63 spans y 25 to 174 (25 + 149), so starting this box at y 187 leaves a
                // 13 pixel gap between the two boxes.
                groupBox64.Location = new System.Drawing.Point(75, 187);
                groupBox64.Name = "groupBox64";
                groupBox64.Size = new System.Drawing.Size(793, 374);
                groupBox64.TabIndex = 28;
                groupBox64.TabStop = false;
                groupBox64.Text = "Playlist custom fields";

                // label173 and the checkbox move into groupBox63, so their positions above are
                // measured from that box's corner.
                groupBox63.Controls.Add(this.label173);
                groupBox63.Controls.Add(this.cbAbRollRecueMode);
                groupBox63.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                groupBox63.ForeColor = Color.Black;
                groupBox63.Location = new System.Drawing.Point(75, 25);
                groupBox63.Name = "groupBox63";
                groupBox63.Size = new System.Drawing.Size(793, 149);
                groupBox63.TabIndex = 27;
                groupBox63.TabStop = false;
                groupBox63.Text = "ABRoll Recue mode";

                // ResumeLayout(false) does not lay out right away. PerformLayout then lays out
                // each box once, after all of its children have been added.
                this.groupBox64.ResumeLayout(false);
                this.groupBox64.PerformLayout();
                this.groupBox63.ResumeLayout(false);
                this.groupBox63.PerformLayout();

                #endregion AbRollRecueMode

                #region PasswordActivate
                // The same mask character, ClassBouBoule.BouBoule, is applied to all four password
                // boxes.
                maskedTextBox1.PasswordChar = ClassBouBoule.BouBoule;
                txtServicePassword.PasswordChar = ClassBouBoule.BouBoule;
                this.textBox4.PasswordChar = ClassBouBoule.BouBoule;
                this.tbPassword.PasswordChar = ClassBouBoule.BouBoule;
                #endregion

                // The designer fills the tab control with every page. Clearing it leaves only the
                // pages each mode adds back below. The page objects stay reachable through their
                // fields, which lets them be re-added.
                m_EditMode = _EditMode;
                tabControlConfig.TabPages.Clear();

                // Set for every edit mode, before the switch, so this grid is always read-only
                // with whole-row selection.
                gridXTIPAdr.ReadOnly = true;
                gridXTIPAdr.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                // Each case adds its pages, locks controls and sets the title. An EditMode value
                // not listed here leaves no pages and the designer's title.
                switch (m_EditMode)
                {
                    // This mode adds three pages but makes no locking calls for them.
                    case EditMode.All:
                           tabControlConfig.TabPages.AddRange( new TabPage[] { tabPageRoutage , tabPageSynchroDB , tabPageIPDirector });
                        this.Text = "Edit " + _MachineName + " Configuration";
                        break;
                    case EditMode.Routage:
                        tabControlConfig.TabPages.AddRange(new TabPage[] { tabPageRoutage });
                        SetReadOnly(tabPageRoutage.Controls, m_ReadOnly);
                        this.Text = "Edit " + _MachineName + " IPD-Routing Configuration";
                        break;
                    case EditMode.SynchroDB:
						tabControlConfig.TabPages.AddRange(new TabPage[] { tabPageSynchroDB });
                        SetReadOnly(tabPageSynchroDB.Controls, m_ReadOnly);
                        this.Text = "Edit " + _MachineName + " SynchroDB Configuration";
                        break;
                    case EditMode.IPDirector:
                        tabControlConfig.TabPages.AddRange(new TabPage[] { tabPageIPDirector });
                        SetReadOnly(tabPageIPDirector.Controls, m_ReadOnly);
                        this.Text = "Edit " + _MachineName + " IP-Director Configuration";
                        break;
                    // Uses a dedicated helper instead of SetReadOnly, and leaves the window title
                    // unchanged.
                    case EditMode.IPScheduler:
                        tabControlConfig.TabPages.Add(tabPageIPScheduler);
                        
                        SetIPSchedulerPageReadOnly(m_ReadOnly);
                        
                        break;
                    case EditMode.IPApi:
                        tabControlConfig.TabPages.Add(tabPageIPApi);
                       SetReadOnly(tabPageIPApi.Controls, m_ReadOnly);
                       this.Text = "Edit " + _MachineName + " IP-API Configuration";
                        break;
                    case EditMode.DataBase:
                        tabControlConfig.TabPages.AddRange( new TabPage[] { tabPageDataBase });
                        SetReadOnly(tabPageDataBase.Controls, m_ReadOnly);
                        this.Text = "Edit WorkGroup '" + _WorkGroup + "' Database Configuration";
                        break;
                    case EditMode.SerialCommunication:
                        tabControlConfig.TabPages.AddRange(new TabPage[] { tabPageSerialCommunication });
                        
                        SetReadOnly(tabPageSerialCommunication.Controls, m_ReadOnly);
                        this.Text = "Edit " + _MachineName + " Serial Communication Configuration";
                        break;
                    case EditMode.IPDrive:
                        tabControlConfig.TabPages.AddRange(new TabPage[] { tabPageIPDrive });
                        SetReadOnly(tabPageIPDrive.Controls, m_ReadOnly);
                        this.Text = "Edit " + _MachineName + " IP Drive Configuration";
                        break;
                    // The General and Services pages are passed false here, so they stay editable
                    // even when the form opens read-only. The other pages follow m_ReadOnly.
                    case EditMode.General:
                        tabControlConfig.TabPages.AddRange( new TabPage[] { tabPageGeneral, tabPageSTDINetwork, tabPageServicesConfig, tabPageVPN, tabPageLoadBalancing, tabPageBackupUnit, tabPageThumbnails, tabPageTargets, tabExportAutomatic, tabPageNearLine, tabPageLoResProfile, tabGroupVarID, tabAsWillRunLog, tabPlaylist, tabRedundancy, tabPageIPApi, tabPageDirectorsCut });

                        // The EnableCydaRiaConfiguration key is compared case-sensitively with
                        // "true". Only that exact text adds the CydaRia page. If the key is
                        // missing, the page is not added.
                        if (System.Configuration.ConfigurationManager.AppSettings["EnableCydaRiaConfiguration"] == "true")
                        {
                            tabControlConfig.TabPages.Add(tabPageCydaRia);
                            // SetCydaRiaPageReadOnly runs again further down, outside the if, so
                            // the CydaRia page's controls are set whether or not the page is
                            // shown.
                            SetCydaRiaPageReadOnly(m_ReadOnly);
                        }

                        SetReadOnly(tabPageGeneral.Controls, false);
                        SetSDTINetworkPageReadOnly(m_ReadOnly);
                        SetReadOnly(tabPageServicesConfig.Controls, false);
                        SetReadOnly(tabExportAutomatic.Controls, m_ReadOnly);
                        SetXMLUnitPageReadOnly(m_ReadOnly);
                        SetTargetPageReadOnly(m_ReadOnly);
                        SetNearLinePageReadOnly(m_ReadOnly);
                        SetThumbnailsPageReadOnly(m_ReadOnly);
                        SetLoResProfileReadOnly(m_ReadOnly);
                        SetVarIDGroupProfileReadOnly(m_ReadOnly);
                        SetAsWillRunLogPageReadOnly(m_ReadOnly);
                        SetRedundancyPageReadOnly(m_ReadOnly);	
                        SetCydaRiaPageReadOnly(m_ReadOnly);
                        SetDirectorsCutPageReadOnly(m_ReadOnly);

                        // The reset button is always shown in this mode, but it can be clicked
                        // only when the form is editable.
                        btnLoResMgmtResetToDefault.Visible = true;
                        btnLoResMgmtResetToDefault.Enabled = !m_ReadOnly;

                        this.Text = "Edit WorkGroup '" + _WorkGroup + "' General Parameters";
                        break;
                    // Same page list as General except that the Services page is not added. Its
                    // controls are still locked, and the LAN-range and VPN grids become fully
                    // read-only whatever m_ReadOnly is.
                    case EditMode.GeneralWithRoutageRunning:
                        tabControlConfig.TabPages.AddRange(new TabPage[] { tabPageGeneral, tabPageSTDINetwork, tabPageVPN, tabPageLoadBalancing, tabPageBackupUnit, tabPageThumbnails, tabPageTargets, tabExportAutomatic, tabPageNearLine, tabPageLoResProfile, tabGroupVarID, tabAsWillRunLog, tabPlaylist, tabRedundancy, tabPageIPApi, tabPageDirectorsCut });
                        if (System.Configuration.ConfigurationManager.AppSettings["EnableCydaRiaConfiguration"] == "true")
                        {
                            tabControlConfig.TabPages.Add(tabPageCydaRia);
                            SetCydaRiaPageReadOnly(m_ReadOnly);
                        }

                        SetReadOnly(tabPageGeneral.Controls, false);
                        SetSDTINetworkPageReadOnly(m_ReadOnly);
                        SetReadOnly(tabPageServicesConfig.Controls, true);
                        SetXMLUnitPageReadOnly(m_ReadOnly);
                        SetTargetPageReadOnly(m_ReadOnly);
                        SetNearLinePageReadOnly(m_ReadOnly);
                        SetThumbnailsPageReadOnly(m_ReadOnly);
                        SetReadOnly(tabExportAutomatic.Controls, m_ReadOnly);
                        SetVarIDGroupProfileReadOnly(m_ReadOnly);
                        SetAsWillRunLogPageReadOnly(m_ReadOnly);
                        SetRedundancyPageReadOnly(m_ReadOnly);
                        SetCydaRiaPageReadOnly(m_ReadOnly);
                        SetDirectorsCutPageReadOnly(m_ReadOnly);
                        // Setting ReadOnly and turning off row adding and deleting fixes the grid
                        // contents. Full-row selection still lets rows be selected.
                        dgvLanRanges.ReadOnly = true;
                        dgvLanRanges.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        dgvLanRanges.AllowUserToAddRows = false;
                        dgvLanRanges.AllowUserToDeleteRows = false;

                        dgvVpnAddress.ReadOnly = true;
                        dgvVpnAddress.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        dgvVpnAddress.AllowUserToAddRows = false;
                        dgvVpnAddress.AllowUserToDeleteRows = false;

                        SetLoResProfileReadOnly(m_ReadOnly);

                        btnLoResMgmtResetToDefault.Visible = true;
                        btnLoResMgmtResetToDefault.Enabled = !m_ReadOnly;

                        this.Text = "Edit WorkGroup '" + _WorkGroup + "' General Parameters";
                        break;
                    // With IP Drive running, the General, SDTI network, Load Balancing, Services
                    // and Playlist pages and the lo-res profile are locked unconditionally. The
                    // remaining pages follow m_ReadOnly. Here SetCydaRiaPageReadOnly runs only
                    // when the CydaRia page is added.
                    case EditMode.GeneralWithIPDRunning:
                        tabControlConfig.TabPages.AddRange(new TabPage[] { tabPageGeneral, tabPageSTDINetwork, tabPageVPN, tabPageLoadBalancing, tabPageBackupUnit, tabPageThumbnails, tabPageTargets, tabExportAutomatic, tabPageNearLine, tabPageLoResProfile, tabGroupVarID, tabAsWillRunLog, tabPlaylist, tabRedundancy, tabPageIPApi, tabPageDirectorsCut });
                        if (System.Configuration.ConfigurationManager.AppSettings["EnableCydaRiaConfiguration"] == "true")
                        {
                            tabControlConfig.TabPages.Add(tabPageCydaRia);
                            SetCydaRiaPageReadOnly(m_ReadOnly);
                        }

                        SetReadOnly(tabPageGeneral.Controls, true);
                        SetSDTINetworkPageReadOnly(true);
                        SetReadOnly(tabPageLoadBalancing.Controls, true);
                        SetReadOnly(tabPageServicesConfig.Controls, true);
                        SetReadOnly(tabPlaylist.Controls, true);

                        dgvLanRanges.ReadOnly = true;
                        dgvLanRanges.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        dgvLanRanges.AllowUserToAddRows = false;
                        dgvLanRanges.AllowUserToDeleteRows = false;

                        dgvVpnAddress.ReadOnly = true;
                        dgvVpnAddress.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        dgvVpnAddress.AllowUserToAddRows = false;
                        dgvVpnAddress.AllowUserToDeleteRows = false;

                        SetReadOnly(tabExportAutomatic.Controls, m_ReadOnly);
                        SetXMLUnitPageReadOnly(m_ReadOnly);
                        SetTargetPageReadOnly(m_ReadOnly);
                        SetNearLinePageReadOnly(m_ReadOnly);
                        SetThumbnailsPageReadOnly(m_ReadOnly);
                        SetLoResProfileReadOnly(true);
                        SetVarIDGroupProfileReadOnly(m_ReadOnly);
                        SetAsWillRunLogPageReadOnly(m_ReadOnly);
                        SetRedundancyPageReadOnly(m_ReadOnly);
                        SetDirectorsCutPageReadOnly(m_ReadOnly);
                        this.Text = "Edit WorkGroup '" + _WorkGroup + "' General Parameters";
                        break;
                    // Locks the same pages as the IP Drive case except the Playlist page, which is
                    // not passed to any locking call here. The CydaRia and lo-res calls match the
                    // other General variants.
                    case EditMode.GeneralWithSynchroRunning:
                        tabControlConfig.TabPages.AddRange(new TabPage[] { tabPageGeneral, tabPageSTDINetwork, tabPageVPN, tabPageLoadBalancing, tabPageBackupUnit, tabPageThumbnails, tabPageTargets, tabExportAutomatic, tabPageNearLine, tabPageLoResProfile, tabGroupVarID, tabAsWillRunLog, tabPlaylist, tabRedundancy, tabPageIPApi, tabPageDirectorsCut });
                        if (System.Configuration.ConfigurationManager.AppSettings["EnableCydaRiaConfiguration"] == "true")
                        {
                            tabControlConfig.TabPages.Add(tabPageCydaRia);
                            SetCydaRiaPageReadOnly(m_ReadOnly);
                        }

                        SetReadOnly(tabPageGeneral.Controls, true);
                        SetSDTINetworkPageReadOnly(true);
                        SetReadOnly(tabPageLoadBalancing.Controls, true);
                        SetReadOnly(tabPageServicesConfig.Controls, true);
                        SetXMLUnitPageReadOnly(m_ReadOnly);
                        SetTargetPageReadOnly(m_ReadOnly);
                        SetNearLinePageReadOnly(m_ReadOnly);
                        SetThumbnailsPageReadOnly(m_ReadOnly);
                        SetReadOnly(tabExportAutomatic.Controls, m_ReadOnly);
                        SetVarIDGroupProfileReadOnly(m_ReadOnly);
                        SetAsWillRunLogPageReadOnly(m_ReadOnly);
                        SetRedundancyPageReadOnly(m_ReadOnly);
                        SetCydaRiaPageReadOnly(m_ReadOnly);
                        SetDirectorsCutPageReadOnly(m_ReadOnly);

                        dgvLanRanges.ReadOnly = true;
                        dgvLanRanges.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        dgvLanRanges.AllowUserToAddRows = false;
                        dgvLanRanges.AllowUserToDeleteRows = false;

                        dgvVpnAddress.ReadOnly = true;
                        dgvVpnAddress.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        dgvVpnAddress.AllowUserToAddRows = false;
                        dgvVpnAddress.AllowUserToDeleteRows = false;

                        SetLoResProfileReadOnly(true);
                        this.Text = "Edit WorkGroup '" + _WorkGroup + "' General Parameters";
                        break;
                    // Only the outer VTR engine page is added. The four VTR sub-pages are locked
                    // one by one.
                    case EditMode.VtrEngine:
                        tabControlConfig.TabPages.AddRange(new TabPage[] { tabPageVTREngine });
                        SetReadOnly(tabPageVTR1.Controls, m_ReadOnly);
                        SetReadOnly(tabPageVTR2.Controls, m_ReadOnly);
                        SetReadOnly(tabPageVTR3.Controls, m_ReadOnly);
                        SetReadOnly(tabPageVTR4.Controls, m_ReadOnly);
                        this.Text = "Edit " + _MachineName + " VTR Engine Configuration";
                        break;
                }

                Assembly m_MyAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                
                // Exactly one button set is visible. Editable forms show Cancel, Save and Apply.
                // Read-only forms show only Close.
                if (m_ReadOnly == false)
                {
                    bClose.Visible = false;
                    bCancel.Visible = true;
                    bSave.Visible = true;
                    bApply.Visible = true;
                }
                else
                {
                    bClose.Visible = true;
                    bCancel.Visible = false;
                    bSave.Visible = false;
                    bApply.Visible = false;
                }

                // One slot for each of the eight entries in TARGETS_MODE_STRING. Every slot is
                // null until a DataView is assigned to it.
                m_DataViewTargets = new DataView[8];

                // The combo column stores the Application enum's integer value and shows its name.
                // For example, Application.Routing is listed as "Torbetor Server".
                ApplicationColumn.DisplayMember = "Name";
                ApplicationColumn.ValueMember = "ID";
                // Enum.GetValues lists every Application value, including Empty, which is added
                // with an empty display name.
                foreach (Application app in Enum.GetValues(typeof(Application)))
                    ApplicationColumn.Items.Add(new ForeignKeyObject((int)app, GetApplicationName(app)));
            }

            catch (Exception _e)
            {
                // Any failure in the steps above ends up here. It is logged with m_LogType and not
                // rethrown.
                CLog.Log.AddException(m_LogType, _e);
            }
		}

        /// <summary>
        /// Read-only makes the job grid read-only and hides its button panel. Editable reverses
        /// both, so a call with false undoes an earlier call with true.
        /// </summary>
        private void SetIPSchedulerPageReadOnly(bool _readOnly)
        {
            if (_readOnly)
            {
                gridIPSchedulerJob.ReadOnly = true;
                pnlIPSchedulerButtons.Visible = false;
            }
            else
            {
                gridIPSchedulerJob.ReadOnly = false;
                pnlIPSchedulerButtons.Visible = true;
            }
        }

        /// <summary>
        /// Same pattern as the scheduler helper: the grid's ReadOnly flag and the button panel's
        /// visibility are always set to opposite states.
        /// </summary>
        private void SetThumbnailsPageReadOnly(bool _readOnly)
        {
            if (_readOnly)
            {
                gridThumbnails.ReadOnly = true;
                pThumbnailsButtons.Visible = false;
            }
            else
            {
                gridThumbnails.ReadOnly = false;
                pThumbnailsButtons.Visible = true;
            }
        }       
    }
}
