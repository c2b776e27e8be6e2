using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;


using UserManager;
using IpdDataObject;
using static IpdDataObject.Timeline;

using RenlaNix;
using LorviDor;
using UserSetting = Configuration.UserSetting;

namespace IP_Director_User_Manager
{
    public partial class ucUserInfo : UserControl
    {
        #region Private declarations

        /// <summary>
        /// This constant defines the max field size in the database.
        /// </summary>
        private const int NAME_LENGTH = 100;

        /// <summary>
        /// This constant defines the max field size in the database.
        /// </summary>
        private const int DESC_LENGTH = 150;

        /// <summary>
        /// This constant defines the max field size in the database.
        /// </summary>
        private const int TYPE_LENGTH = 50;

        /// <summary>
        /// This constant defines the max field size in the database.
        /// </summary>
        private const int DEF_VALUE_LENGTH = 120;

        /// <summary>
        /// Nb of Lines for each Tabs.
        /// </summary>
        private const int LINES_GENERAL = 6;
        /// <summary>
        /// Row counts for the remaining grid tabs, kept next to LINES_GENERAL so all the per-tab
        /// counts are in one place.
        /// </summary>
        private const int LINES_CLIP_CREA = 8;
        private const int LINES_TAKE = 4;
        private const int LINES_PLAYLIST = 27;
        private const int LINES_TRANSPORT = 4;

        /// <summary>
        /// Minimum length for the "Type" column in the grid.
        /// </summary>
        private const float COL_TYPE_FILL_W = 40f;

        /// <summary>
        /// Minimum length for the "Description" column in the grid.
        /// </summary>
        private const float COL_DESC_FILL_W = 215f;

        /// <summary>
        /// Minimum length for the "Current Value" column in the grid.
        /// </summary>
        private const float COL_DEFV_FILL_W = 90f;

        /// <summary>
        /// Being a const, this flag is fixed at compile time, so changing it needs a rebuild rather
        /// than a setting.
        /// </summary>
        private const bool REDUCE_EACH_DGV_TO_MIN = false;

        #endregion

        #region Public declarations

        /// <summary>
        /// Constant CONFIG_OPTION string.
        /// </summary>
        public const string CONFIG_OPTION_EVNETO = "EVNETO";

        /// <summary>
        /// Stores the X-Y Location of the Data Grid View.
        /// </summary>
        public Point m_Dgvlocation;

        /// <summary>
        /// Stores the height and width of the Data Grid View.
        /// </summary>
        public Size m_DgvSize;

        /// <summary>
        /// Initial location for the 'General' button.
        /// Reference to recall X-Y parameters when positionning the buttons.
        /// </summary>
        public Point m_BtnGeneralLocation;

        #endregion

        #region Protected declarations

        /// <summary>
        /// Stores the clicked IpdButton.
        /// </summary>
        private IpdButton m_LastClickedButton;

        /// <summary>
        /// Stores the LSMVideo information.
        /// </summary>
        protected RenlaNix.CIPRemoteConstants.LSM_Video LSM_Video;

        /// <summary>
        /// fill gradient from.
        /// </summary>
        private Color m_ColorFrom;

        /// <summary>
        /// fill gradient to.
        /// </summary>
        private Color m_ColorTo;

        // view selection for MouseDoubleClick / Mouse / Key
        private DataGridView m_VisibleDataGridView = null;

        /// <summary>
        /// Stores all user settings.
        /// </summary>
        private UserSetting m_UserSetting;
        #endregion

        #region Private variables

        /// <summary>
        /// The TabControl.
        /// </summary>
        private TabControl tabControl;

        /// <summary>
        /// The TabPage.
        /// </summary>
        private TabPage tabUserInfo;

        /// <summary>
        /// The GroupBox.
        /// </summary>
        private GroupBox groupBox7;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label44;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbIsAdmin;

        /// <summary>
        /// The TextBox.
        /// </summary>
        private TextBox tbPassConf;

        /// <summary>
        /// The TextBox.
        /// </summary>
        private TextBox tbPass;

        /// <summary>
        /// The TextBox.
        /// </summary>
        private TextBox tbLogin;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lPass;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label4;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lLogin;

        /// <summary>
        /// The GroupBox.
        /// </summary>
        private GroupBox groupBoxAdditional;

        /// <summary>
        /// The TextBox.
        /// </summary>
        private TextBox tbAdditionnalInfo;

        /// <summary>
        /// The GroupBox.
        /// </summary>
        private GroupBox groupBoxPrivate;

        /// <summary>
        /// The TextBox.
        /// </summary>
        private TextBox tbPrivateAddress;

        /// <summary>
        /// The TextBox.
        /// </summary>
        private TextBox tbPrivateMobile;

        /// <summary>
        /// The TextBox.
        /// </summary>
        private TextBox tbPrivatePhone;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lPrivateAddress;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lPrivateMobile;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lPrivatePhone;

        /// <summary>
        /// The GroupBox.
        /// </summary>
        private GroupBox groupBoxOffice;

        /// <summary>
        /// The TextBox.
        /// </summary>
        private TextBox tbLocation;

        /// <summary>
        /// The TextBox.
        /// </summary>
        private TextBox tbExt;

        /// <summary>
        /// The TextBox.
        /// </summary>
        private TextBox tbOfficePhone;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lLocation;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lOfficeExt;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lOfficePhone;

        /// <summary>
        /// The GroupBox.
        /// </summary>
        private GroupBox groupBoxGeneral;

        /// <summary>
        /// The TextBox.
        /// </summary>
        private TextBox tbEmail;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lEmail;

        /// <summary>
        /// The TextBox.
        /// </summary>
        private TextBox tbJob;

        /// <summary>
        /// The TextBox.
        /// </summary>
        private TextBox tbSurname;

        /// <summary>
        /// The TextBox.
        /// </summary>
        private TextBox tbName;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lSurname;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lJob;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lName;

        private Label bSendToGroups;
        private ListView listViewGroup;
        private Label bSendToUserGroups;
        private ListView listViewUserGroup;
        private Button bClearSelection;

        /// <summary>
        /// The TabPage.
        /// </summary>
        private TabPage tabGroup;

        /// <summary>
        /// The GroupBox.
        /// </summary>
        private GroupBox groupBoxUserGroup;

        /// <summary>
        /// The GroupBox.
        /// </summary>
        private GroupBox groupBoxGroups;

        /// <summary>
        /// The TabPage.
        /// </summary>
        private TabPage tabControlClipsBinsPL;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label42;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label43;

        /// <summary>
        /// The GroupBox.
        /// </summary>
        private GroupBox groupBox10;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbBinViewNone;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbBinViewUser;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbBinViewGroup;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbBinViewAll;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label69;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbBinPublishNone;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbBinDeleteNone;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbBinModifyNone;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lBinNone;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbBinPublishUser;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbBinPublishGroup;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbBinPublishAll;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label28;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbBinDeleteUser;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbBinDeleteGroup;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbBinDeleteAll;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbBinModifyUser;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbBinModifyGroup;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbBinModifyAll;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbBinCreate;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label30;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label31;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label33;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lBinUser;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lBinGroup;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lBinAll;

        /// <summary>
        /// The GroupBox.
        /// </summary>
        private GroupBox groupBox9;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLViewNone;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLViewUser;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLViewGroup;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLViewAll;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label68;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLPublishNone;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLMoveNone;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLDeleteNone;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLModifyNone;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lPLNone;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLPublishUser;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLPublishGroup;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLPublishAll;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label19;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLMoveUser;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLMoveGroup;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLMoveAll;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLDeleteUser;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLDeleteGroup;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLDeleteAll;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLModifyUser;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLModifyGroup;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLModifyAll;

        /// <summary>
        /// The CheckBox.
        /// </summary>
        private CheckBox cbPLCreate;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label21;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label22;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label23;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label24;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lPLUser;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lPLGroup;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label lPLAll;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label8;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label9;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label6;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label7;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label5;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label3;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label2;

        /// <summary>
        /// The TabPage.
        /// </summary>
        private TabPage tabChannels;

        /// <summary>
        /// The GroupBox.
        /// </summary>
        private GroupBox groupBox2;

        /// <summary>
        /// The GroupBox.
        /// </summary>
        private GroupBox groupBox6;

        /// <summary>
        /// The RadioButton.
        /// </summary>
        private RadioButton rbPlayVisiSelect;

        /// <summary>
        /// The RadioButton.
        /// </summary>
        private RadioButton rbPlayVisiNone;

        /// <summary>
        /// The RadioButton.
        /// </summary>
        private RadioButton rbPlayVisiAll;

        /// <summary>
        /// The GroupBox.
        /// </summary>
        private GroupBox groupBox5;

        /// <summary>
        /// The RadioButton.
        /// </summary>
        private RadioButton rbPlayContAll;

        /// <summary>
        /// The RadioButton.
        /// </summary>
        private RadioButton rbPlayContNone;

        /// <summary>
        /// The RadioButton.
        /// </summary>
        private RadioButton rbPlayContSelect;

        /// <summary>
        /// The GroupBox.
        /// </summary>
        private GroupBox groupBox1;

        /// <summary>
        /// The GroupBox.
        /// </summary>
        private GroupBox groupBox4;

        /// <summary>
        /// The RadioButton.
        /// </summary>
        private RadioButton rbRecVisiSelect;

        /// <summary>
        /// The RadioButton.
        /// </summary>
        private RadioButton rbRecVisiNone;

        /// <summary>
        /// The RadioButton.
        /// </summary>
        private RadioButton rbRecVisiAll;

        /// <summary>
        /// The GroupBox.
        /// </summary>
        private GroupBox groupBox3;

        /// <summary>
        /// The RadioButton.
        /// </summary>
        private RadioButton rbRecContAll;

        /// <summary>
        /// The RadioButton.
        /// </summary>
        private RadioButton rbRecContNone;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label1;

        /// <summary>
        /// The TabPage.
        /// </summary>
        private TabPage tabPreference;

        #region CONFIG DEFINITION

        /// <summary>
        /// The TabPage.
        /// </summary>
        private TabPage tabConfig;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label65;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label66;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label64;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label56;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label50;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label47;

        /// <summary>
        /// The Label.
        /// </summary>
        private Label label46;

        /// <summary>
        /// The ImageList.
        /// </summary>
        private ImageList imageList;

        #endregion

        /// <summary>
        /// The ComponentModel.IContainer.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The IpRemoteDb.
        /// </summary>
        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;
        /// <summary>
        /// A second database handle held separately from m_IpRemoteDb; the two fields can refer to
        /// different connections.
        /// </summary>
        private CIpRemoteDb.CIpRemoteDb m_SecondIpRemoteDb;

        /// <summary>
        /// The action.
        /// </summary>
        private Operation m_Action;

        private CheckBox cbConsoleDB;
        private CheckBox cbConsoleConfig;
        private CheckBox cbConsoleVersion;
        /// <summary>
        /// The TreeView.
        /// </summary>
        private IpdTreeView treeViewRecCont;

        /// <summary>
        /// The TreeView.
        /// </summary>
        private IpdTreeView treeViewRecVis;

        /// <summary>
        /// The TreeView.
        /// </summary>
        private IpdTreeView treeViewPlayCont;

        /// <summary>
        /// The TreeView.
        /// </summary>
        private IpdTreeView treeViewPlayVis;

        /// <summary>
        /// The RadioButton.
        /// </summary>
        private RadioButton rbRecContSelect;

        /// <summary>
        /// the user to fill in
        /// </summary>
        private CUser m_CurrentUser;
		
        /// <summary>
        /// the user profile description
        /// </summary>
        private Label lProfileName;
        private Label lProfileDesc;
        private Panel pProifile;

        /// <summary>
        /// the user profile desciption
        /// </summary>
        private TextBox tbProfileName;
        private TextBox tbProfileCaract;
		
		/// <summary>
		/// label indicating Mandatory fields.
		/// </summary>
        private Label label29;

        /// <summary>
        /// Tab Control Logging & KeyWord.
        /// </summary>
        private TabPage tabControlLoggingKeyword;

        private Label label32;

        private Label label71;
        private Label label72;
        private Label label73;
        private Label label74;
        private Label label75;
        private Label label76;
        private Label label77;
        private Label label78;
        private GroupBox gbLog;
        private CheckBox cbLogDeleteNone;
        private CheckBox cbLogModifyNone;
        private Label lLogNone;
        private CheckBox cbLogDeleteUser;
        private CheckBox cbLogDeleteGroup;
        private CheckBox cbLogDeleteAll;
        private CheckBox cbLogModifyUser;
        private CheckBox cbLogModifyGroup;
        private CheckBox cbLogModifyAll;
        private CheckBox cbLogCreate;
        private Label label48;
        private Label label49;
        private Label label51;
        private Label lLogUser;
        private Label lLogGroup;
        private Label lLogAll;
        private GroupBox gbLS;
        private CheckBox cbLSPublishNone;
        private CheckBox cbLSPublishUser;
        private CheckBox cbLSPublishGroup;
        private CheckBox cbLSPublishAll;
        private Label label20;
        private CheckBox cbLSViewNone;
        private CheckBox cbLSViewUser;
        private CheckBox cbLSViewGroup;
        private CheckBox cbLSViewAll;
        private Label label70;
        private CheckBox cbLSDeleteNone;
        private CheckBox cbLSModifyNone;
        private Label lLSNone;
        private CheckBox cbLSExport;
        private Label label55;
        private CheckBox cbLSImport;
        private CheckBox cbLSDeleteUser;
        private CheckBox cbLSDeleteGroup;
        private CheckBox cbLSDeleteAll;
        private CheckBox cbLSModifyUser;
        private CheckBox cbLSModifyGroup;
        private CheckBox cbLSModifyAll;
        private CheckBox cbLSCreate;
        private Label label57;
        private Label label58;
        private Label label59;
        private Label label60;
        private Label lLSUser;
        private Label lLSGroup;
        private Label lLSAll;
        private GroupBox groupBoxKeywordGrid;
        private CheckBox cbKGPublishNone;
        private CheckBox cbKGPublishUser;
        private CheckBox cbKGPublishGroup;
        private CheckBox cbKGPublishAll;
        private Label label79;
        private CheckBox cbKGViewNone;
        private CheckBox cbKGViewUser;
        private CheckBox cbKGViewGroup;
        private CheckBox cbKGViewAll;
        private Label label80;
        private CheckBox cbKGExportNone;
        private CheckBox cbKGDeleteNone;
        private CheckBox cbKGModifyNone;
        private Label lKGNone;
        private CheckBox cbKGExportUser;
        private CheckBox cbKGExportGroup;
        private CheckBox cbKGExportAll;
        private Label label82;
        private CheckBox cbKGImport;
        private CheckBox cbKGDeleteUser;
        private CheckBox cbKGDeleteGroup;
        private CheckBox cbKGDeleteAll;
        private CheckBox cbKGModifyUser;
        private CheckBox cbKGModifyGroup;
        private CheckBox cbKGModifyAll;
        private CheckBox cbKGCreate;
        private Label label83;
        private Label label84;
        private Label label85;
        private Label label86;
        private Label lKGUser;
        private Label lKGGroup;
        private Label lKGAll;
        private GroupBox groupBox12;
        private CheckBox cbDicoPublishNone;
        private CheckBox cbDicoPublishUser;
        private CheckBox cbDicoPublishGroup;
        private CheckBox cbDicoPublishAll;
        private Label label90;
        private CheckBox cbDicoViewNone;
        private CheckBox cbDicoViewUser;
        private CheckBox cbDicoViewGroup;
        private CheckBox cbDicoViewAll;
        private Label label91;
        private CheckBox cbDicoExportNone;
        private CheckBox cbDicoDeleteNone;
        private CheckBox cbDicoModifyNone;
        private Label lKTNone;
        private CheckBox cbDicoExportUser;
        private CheckBox cbDicoExportGroup;
        private CheckBox cbDicoExportAll;
        private Label label93;
        private CheckBox cbDicoImport;
        private CheckBox cbDicoDeleteUser;
        private CheckBox cbDicoDeleteGroup;
        private CheckBox cbDicoDeleteAll;
        private CheckBox cbDicoModifyUser;
        private CheckBox cbDicoModifyGroup;
        private CheckBox cbDicoModifyAll;
        private CheckBox cbDicoCreate;
        private Label label94;
        private Label label95;
        private Label label96;
        private Label label97;
        private Label lKTUser;
        private Label lKTGroup;
        private Label lKTAll;
        private GroupBox groupBox13;
        private CheckBox cbKwdExport;
        private CheckBox cbKwdDelete;
        private CheckBox cbKwdModify;
        private CheckBox cbKwdCreate;
        private Label label102;
        private Label label101;
        private Label label103;
        private Label label104;

        /// <summary>
        /// Collects the grids so that they can be handled together rather than one field at a time.
        /// </summary>
        private List<DataGridView> EveryDataGridView;
        private TabPage tabLimitations;
        private GroupBox groupBox14;
        private CheckBox cbUseSpeedLimitation;
        private ComboBox cbMaxBrowseSpeed;
        private CheckBox cbUseMaxNumberClip;
        private CheckBox cbUseMaxTransferDuration;
        private CheckBox cbUseMaxClipDuration;
        private MaskedTextBox tbMaxNumberClip;
        private IpdHMSTextBox tbMaxTransferDuration;
        private IpdHMSTextBox tbMaxClipDuration;
        /// <summary>
        /// Untyped ArrayList, so each element is stored as object and has to be cast back when
        /// read.
        /// </summary>
        private System.Collections.ArrayList indexOfColourButtons;
        private TabShortcuts m_TabShortCut;
        /// <summary>
        /// Kept apart from EveryDataGridView, so the shortcut grids can be handled on their own.
        /// </summary>
        private List<DataGridView> EveryShortCutDataGridView;

        private TabPage tabTarget;
        private GroupBox groupBox15;
        private CheckBox cbTargetViewNone;
        private CheckBox cbTargetViewUser;
        private CheckBox cbTargetViewGroup;
        private CheckBox cbTargetViewAll;
        private Label label105;
        private CheckBox cbTargetDeleteNone;
        private Label lTargetNone;
        private CheckBox cbTargetDeleteUser;
        private CheckBox cbTargetDeleteGroup;
        private CheckBox cbTargetDeleteAll;
        private CheckBox cbTargetCreate;
        private Label label109;
        private Label label110;
        private Label lTargetUser;
        private Label lTargetGroup;
        private Label lTargetAll;
        private ImageList imageListTree;
        private RadioButton rbPlayVisiUseLocal;
        private RadioButton rbPlayContUseLocal;
        private Label label108;
        private Label label129;
        private Label label130;
        private Label label131;
        private Label label132;
        private Label label133;
        private Label label134;
        private Label label135;
        private Label label136;
        /// <summary>
        /// Defaults to false, like any bool field, until it is assigned.
        /// </summary>
        private bool m_ReadOnly;
        #endregion

        private TabPage tabLayout;
        private GroupBox gbToolBars;
        private CheckBox cbToolBarsViewNone;
        private CheckBox cbToolBarsViewUser;
        private CheckBox cbToolBarsViewGroup;
        private CheckBox cbToolBarsViewAll;
        private Label label147;
        private CheckBox cbToolBarsPublishNone;
        private CheckBox cbToolBarsDeleteNone;
        private CheckBox cbToolBarsModifyNone;
        private Label lToolbarNone;
        private CheckBox cbToolBarsPublishUser;
        private CheckBox cbToolBarsPublishGroup;
        private CheckBox cbToolBarsPublishAll;
        private Label label149;
        private CheckBox cbToolBarsDeleteUser;
        private CheckBox cbToolBarsDeleteGroup;
        private CheckBox cbToolBarsDeleteAll;
        private CheckBox cbToolBarsModifyUser;
        private CheckBox cbToolBarsModifyGroup;
        private CheckBox cbToolBarsModifyAll;
        private CheckBox cbToolBarsCreate;
        private Label label150;
        private Label label151;
        private Label label152;
        private Label lToolbarUser;
        private Label lToolbarGroup;
        private Label lToolbarAll;
        private GroupBox gbLayouts;
        private CheckBox cbLayoutsViewNone;
        private CheckBox cbLayoutsViewUser;
        private CheckBox cbLayoutsViewGroup;
        private CheckBox cbLayoutsViewAll;
        private Label label138;
        private CheckBox cbLayoutsPublishNone;
        private CheckBox cbLayoutsDeleteNone;
        private CheckBox cbLayoutsModifyNone;
        private Label lLayoutNone;
        private CheckBox cbLayoutsPublishUser;
        private CheckBox cbLayoutsPublishGroup;
        private CheckBox cbLayoutsPublishAll;
        private Label label140;
        private CheckBox cbLayoutsDeleteUser;
        private CheckBox cbLayoutsDeleteGroup;
        private CheckBox cbLayoutsDeleteAll;
        private CheckBox cbLayoutsModifyUser;
        private CheckBox cbLayoutsModifyGroup;
        private CheckBox cbLayoutsModifyAll;
        private CheckBox cbLayoutsCreate;
        private Label label141;
        private Label label142;
        private Label label143;
        private Label lLayoutUser;
        private Label lLayoutGroup;
        private Label lLayoutAll;
        private CheckBox cbLayoutCopy;
        private Label label156;
        private CheckBox cbToolBarsCopy;
        private Label label157;
        /// <summary>
        /// Starts false and is set explicitly here, so its first use always sees false.
        /// </summary>
        private bool forceDeleteCheckedOnce = false;

        private DataGridView dgvGeneral;
        private DataGridView dgvPlaylist;
        private DataGridView dgvTake;
        private DataGridView dgvClipCreation;
        private DataGridView dgvTransport;
        private IpdButton btnTransport;
        private IpdButton btnClipCreation;
        private IpdButton btnTAKE;
        private IpdButton btnPlaylist;
        private IpdButton btnGeneral;
        private TabPage tabShortcuts;
        private ImageList btnIcons;

        /// <summary>
        /// Defaults to false until it is assigned.
        /// </summary>
        private bool HiLoMode;
        private CheckBox cbPLExportNone;
        private CheckBox cbPLExportUser;
        private CheckBox cbPLExportGroup;
        private CheckBox cbPLExportAll;
        private Label label45;
        private CheckBox cbPLImport;
        private Label label158;
        private CheckBox cbDoNotAllowGrabtoFile;
        private IpdTreeView treeNodeAdvStyleInfo1;
        private IpdTreeView treeNodeAdvStyleInfo2;
        private IpdTreeView treeNodeAdvStyleInfo3;
        private IpdTreeView treeNodeAdvStyleInfo4;
        private IpdButton btnIngest;
        private DataGridView dgvLogger;
        private DataGridView dgvIngest;
        private IpdButton btnLogger;
        private TabPage tabMetadatas;
        private GroupBox groupBox11;
        private CheckBox cbMetadataProfile;
        private CheckBox cbMetadataManageProfile;
        private GroupBox groupBox16;
        private CheckBox cbTLViewNone;
        private CheckBox cbTLViewUser;
        private CheckBox cbTLViewGroup;
        private CheckBox cbTLViewAll;
        private Label label115;
        private CheckBox cbTLPublishNone;
        private CheckBox cbTLDeleteNone;
        private CheckBox cbTLModifyNone;
        private Label lTLNone;
        private CheckBox cbTLPublishUser;
        private CheckBox cbTLPublishGroup;
        private CheckBox cbTLPublishAll;
        private Label label117;
        private CheckBox cbTLDeleteUser;
        private CheckBox cbTLDeleteGroup;
        private CheckBox cbTLDeleteAll;
        private CheckBox cbTLModifyUser;
        private CheckBox cbTLModifyGroup;
        private CheckBox cbTLModifyAll;
        private CheckBox cbTLCreate;
        private Label label118;
        private Label label119;
        private Label label121;
        private Label lTLUser;
        private Label lTLGroup;
        private Label lTLAll;
        private DataGridView dgvTimeline;
        private IpdButton btnTimeline;
        private GroupBox gbRestoreToXT;
        private CheckBox cbRestoreViewNone;
        private CheckBox cbRestoreViewGroup;
        private CheckBox cbRestoreViewAll;
        private Label label107;
        private Label label114;
        private Label label127;
        private Label label128;
        private TabPage tabMediaManagement;
        private GroupBox gbAssetMgmt;
        private Label lbAssetMgmtHelp;
        private GroupBox gbIngest;
        private Label lbIngestHelp;
        private RadioButton rbIngestContAll;
        private RadioButton rbIngestContNone;
        private RadioButton rbIngestContSelect;
        private IpdTreeView treeViewIngestCont;
        private CheckBox cbViewMediaManager;
        private CheckBox cbCanDeleteFile;
        private ComboBox cbBrowserType;
        private Label lbBrowserType;

        #region CMD

        private GroupBox groupBox8;
        private CheckBox cbClipViewNone;
        private CheckBox cbClipViewUser;
        private CheckBox cbClipViewGroup;
        private CheckBox cbClipViewAll;
        private Label label67;
        private CheckBox cbClipPublishNone;
        private CheckBox cbClipMoveNone;
        private CheckBox cbClipSendTo;
        private CheckBox cbClipDeleteNone;
        private CheckBox cbClipModifyNone;
        private Label lClipNone;
        private CheckBox cbClipPublishUser;
        private CheckBox cbClipPublishGroup;
        private CheckBox cbClipPublishAll;
        private Label label18;
        private CheckBox cbClipMoveUser;
        private CheckBox cbClipMoveGroup;
        private CheckBox cbClipMoveAll;
        private CheckBox cbClipDeleteUser;
        private CheckBox cbClipDeleteGroup;
        private CheckBox cbClipDeleteAll;
        private CheckBox cbClipModifyUser;
        private CheckBox cbClipModifyGroup;
        private CheckBox cbClipModifyAll;
        private CheckBox cbClipCopy;
        private CheckBox cbClipCreate;
        private Label label17;
        private Label label16;
        private Label label137;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label lClipUser;
        private Label lClipGroup;
        private Label lClipsAll;
        private Label label120;
        private CheckBox cbEndCue;
        #endregion          
        
        private Label label125;
        private TabPage tabServerMgmt;
        private GroupBox gbServerConfig;
        private IpdTreeView treeViewXTMgmt;
        private RadioButton rbXTConfigAll;
        private RadioButton rbXTConfigNone;
        private RadioButton rbXTConfigSelect;
        private CheckBox cbForceDelete;
        private Label label126;
        private CheckBox cbAllowRemoteControlManagerUse;
        private GroupBox grpABRollPL;
        private Label label160;
        private Label label159;
        private CheckBox cbABRollControlCh;
        private CheckBox cbABRollConfigCh;
        private GroupBox groupBox17;
        private CheckBox cbEditExportNone;
        private CheckBox cbEditExportUser;
        private CheckBox cbEditExportGroup;
        private CheckBox cbEditExportAll;
        private Label label34;
        private CheckBox cbEditViewNone;
        private CheckBox cbEditViewUser;
        private CheckBox cbEditViewGroup;
        private CheckBox cbEditViewAll;
        private Label label35;
        private CheckBox cbEditPublishNone;
        private CheckBox cbEditDeleteNone;
        private CheckBox cbEditModifyNone;
        private CheckBox cbEditPublishUser;
        private CheckBox cbEditPublishGroup;
        private CheckBox cbEditPublishAll;
        private Label label36;
        private CheckBox cbEditDeleteUser;
        private CheckBox cbEditDeleteGroup;
        private CheckBox cbEditDeleteAll;
        private CheckBox cbEditModifyUser;
        private CheckBox cbEditModifyGroup;
        private CheckBox cbEditModifyAll;
        private Label label37;
        private Label label38;
        private Label lEditNone;
        private Label lEditUser;
        private Label lEditGroup;
        private Label lEditAll;
        private CheckBox cbEditImport;
        private Label label10;
        private CheckBox cbEditCreate;
        private Label label11;
        private CheckBox cbUserCreatesLightAssets;
        private CheckBox cbEditSendTo;
        private Label label39;
        private TabPage tabDirectorsCut;
        private GroupBox gbDCProductions;
        private CheckBox cbDCProductionPublishNone;
        private CheckBox cbDCProductionPublishUser;
        private CheckBox cbDCProductionPublishGroup;
        private CheckBox cbDCProductionPublishAll;
        private Label label41;
        private CheckBox cbDCProductionDeleteNone;
        private CheckBox cbDCProductionModifyNone;
        private CheckBox cbDCProductionViewNone;
        private Label lDCProductionNone;
        private CheckBox cbDCProductionDeleteUser;
        private CheckBox cbDCProductionDeleteGroup;
        private CheckBox cbDCProductionDeleteAll;
        private Label label53;
        private CheckBox cbDCProductionModifyUser;
        private CheckBox cbDCProductionModifyGroup;
        private CheckBox cbDCProductionModifyAll;
        private CheckBox cbDCProductionViewUser;
        private CheckBox cbDCProductionViewGroup;
        private CheckBox cbDCProductionViewAll;
        private Label label54;
        private Label label61;
        private Label lDCProductionUser;
        private Label lDCProductionGroup;
        private Label lDCProductionAll;
        private GroupBox groupBox18;
        private CheckBox cbDCConfigurationModify;
        private Label label52;
        private CheckBox cbDCProductionCreate;
        private Label label40;
        /// <summary>
        /// Untyped ArrayList, so readers must cast each element back to its own type.
        /// </summary>
        private ArrayList m_ListOfLSM;
    }
}
