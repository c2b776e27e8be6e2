using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CIpDbParamManager;
using IpdDataObject;
using NetConfiguration;
using RemoteProtocol;

using Source = Remote_Installer.Channels.Source;
using Player = Remote_Installer.Channels.Player;
using SourceItem = Remote_Installer.Channels.SourceItem;
using PlayerItem = Remote_Installer.Channels.PlayerItem;
using Media = Remote_Installer.Channels.Media;
using MediaItem = Remote_Installer.Channels.MediaItem;
using Asset = Remote_Installer.Channels.Asset;
using AssetItem = Remote_Installer.Channels.AssetItem;
namespace Remote_Installer
{
    // The state of the configuration editor and the column indices its pages share (the fields of the
    // designer's controls are in frmEditConfig.Fields.cs).
    public partial class frmEditConfig
    {
        private EditMode m_EditMode;
        private bool m_ReadOnly;
        private bool m_IsInitializing;
        private bool m_IsClosing;
        private bool m_IsIPDRunning;
        private bool m_IsRoutageRunning;
        private bool m_IsVtrRunning;
        private bool m_ServiceDataChanged;
        private bool m_NearLineChanged;
        private bool m_CydaRiaChanged;
        private bool m_GatewayChanged;
        private bool m_AcceptFtpPath;
        private bool m_FillSlaveComboDataInProgress;
        private string m_LastDirectory;

        private DataBase m_DataBase;
        private RoutageConfig m_RoutageConfig;
        private SynchroDBConfig m_SynchroDBConfig;
        private IPDirectorConfig m_IPDirectorConfig;
        private VtrEngineConfig m_VtrEngineConfig;
        private IPDriveConfig m_IPDriveConfig;
        private IpAPIConfig m_IPApiConfig;
        private CNetConfiguration m_netConfiguration;
        private CPortConfig m_NewPortConfiguration;
        private CMultiCastAdr m_RoutageMultiCastAdr;
        private CMultiCastAdr m_RemoteInstallerMultiCastAdr;
        private CMultiCastAdr m_RemoteInstallerInstallMultiCastAdr;

        /// <summary>The connection to the database being edited, its command and the transaction of a save.</summary>
        private SqlConnection m_Connection;
        private SqlCommand m_Command;
        private SqlTransaction m_rTransaction;
        private bool m_blnTransactionOpen;

        private TargetsMode m_TargetMode = TargetsMode.All;
        /// <summary>One view per TargetsMode.</summary>
        private DataView[] m_DataViewTargets;
        private DataView m_DataViewNearLine;
        private DataView m_DataViewCydaRia;
        private DataView m_DataViewGateways;
        private DataGridViewComboBoxColumn m_GridTargetsColumnPLBackupType;

        private List<int> m_lNumUserAlreadyToken;
        private List<StorageItem> m_lStorageItem = new List<StorageItem>();
        private List<Source> m_lSource = new List<Source>();
        private List<Player> m_lPlayer = new List<Player>();
        private Dictionary<int, Media> m_lMedia = new Dictionary<int, Media>();
        private Dictionary<int, Asset> m_lAsset = new Dictionary<int, Asset>();
        private List<StorageNetwork> m_lStorageNetwork = new List<StorageNetwork>();
        private FilterBindingList<LoResProfile> m_lLoResProfiles = new FilterBindingList<LoResProfile>();
        private FilterBindingList<Job> m_lJob = new FilterBindingList<Job>();
        private FilterBindingList<JobCaract> m_lJobCaract = new FilterBindingList<JobCaract>();
        private BindingList<JobType> m_lJobType = new BindingList<JobType>();
        private BindingList<JobTypeCaract> m_lJobTypeCaract = new BindingList<JobTypeCaract>();
        private FilterBindingList<EvnetroStudio> m_lEvnetroStudio = new FilterBindingList<EvnetroStudio>();

        /// <summary>The lo-res profiles loaded (frmDelExpProfile lists them).</summary>
        internal FilterBindingList<LoResProfile> LoResProfiles { get { return m_lLoResProfiles; } }

        /// <summary>Controls that the constructor adds to the playlist page (AB roll recue mode).</summary>
        private CheckBox cbAbRollRecueMode;
        private GroupBox groupBox63;
        private GroupBox groupBox64;

        /// <summary>
        /// Locks or unlocks the input controls of a page and of the panels and group boxes inside it: text
        /// and grids become read-only, the other inputs and the buttons are disabled.
        /// </summary>
        private void SetReadOnly(Control.ControlCollection _Controls, bool _readOnly)
        {
            foreach (Control control in _Controls)
            {
                if (control is TextBoxBase)
                    ((TextBoxBase)control).ReadOnly = _readOnly;
                else if (control is DataGridView)
                    ((DataGridView)control).ReadOnly = _readOnly;
                else if (control is ButtonBase || control is ListControl || control is UpDownBase || control is DateTimePicker || control is TrackBar)
                    control.Enabled = !_readOnly;
                else if (control.HasChildren)
                    SetReadOnly(control.Controls, _readOnly);
            }
        }

        private void SetLoResProfileReadOnly(bool _readOnly)
        {
            SetReadOnly(tabPageLoResProfile.Controls, _readOnly);
            loResMgmt1.ReadOnly = _readOnly;
        }

        private void SetVarIDGroupProfileReadOnly(bool _readOnly)
        {
            SetReadOnly(tabGroupVarID.Controls, _readOnly);
            treeviewGroup.AllowDrop = !_readOnly;
            treeviewGroup.LabelEdit = !_readOnly;
        }

        /// <summary>Apply: closes the editor with OK, and the closing saves the configuration (frmEditConfig_FormClosing).</summary>
        private void bApply_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>The users of the IDs given, with their names (table Users).</summary>
        private UserList ConvertUserIDsToUserList(int[] _IDs)
        {
            UserList users = new UserList();
            SqlDataReader reader = null;
            foreach (int id in _IDs)
            {
                if (FreeSelect(ref reader, "SELECT Name FROM Users WHERE ID=@1", id) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (reader.Read())
                        users.Add(new User(id, reader.GetString(0)));
                    reader.Close();
                    reader = null;
                }
            }
            return users;
        }

        /// <summary>The targets of the IDs given, with their names (table Target).</summary>
        private TargetList ConvertTargetIDsToTargetList(int[] _IDs)
        {
            TargetList targets = new TargetList();
            SqlDataReader reader = null;
            foreach (int id in _IDs)
            {
                if (FreeSelect(ref reader, "SELECT Name FROM Target WHERE ID=@1", id) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (reader.Read())
                        targets.Add(new Target(id, reader.GetString(0)));
                    reader.Close();
                    reader = null;
                }
            }
            return targets;
        }

        /// <summary>The status pooling page gets the default periods (CIpDbParameter's defaults).</summary>
        private void LoadSynchroStatusPollingDefaultValueSmallSetup()
        {
            tbTimePeriodSynchro.Text = CIpDbParameter.dftTimePeriodSynchro.ToString();
            tbMultiplicatorConfigSynchro.Text = CIpDbParameter.dftMultiplicatorConfigSynchro.ToString();
            tbMultiplicatorRecSynchro.Text = CIpDbParameter.dftMultiplicatorRecSynchro.ToString();
            tbMultiplicatorPlaySynchro.Text = CIpDbParameter.dftMultiplicatorPlaySynchro.ToString();
            tbMultiplicatorCapacitySynchro.Text = CIpDbParameter.dftMultiplicatorCapacitySynchro.ToString();
            tbMultiplicatorTimeLineSynchro.Text = CIpDbParameter.dftMultiplicatorTimeLineSynchro.ToString();
            tbMultiplicatorTcInSynchro.Text = CIpDbParameter.dftMultiplicatorTcInSynchro.ToString();
            tbMultiplicatorGpiInSynchro.Text = CIpDbParameter.dftMultiplicatorGpiIn.ToString();
            tbMultiplicatorGpiOutSynchro.Text = CIpDbParameter.dftMultiplicatorGpiOut.ToString();
            tbMultiplicatorChannelInfoSynchro.Text = CIpDbParameter.dftMultiplicatorIpDirectorZalneVels.ToString();
            tbMultiplicatorXtMonitoringSynchro.Text = CIpDbParameter.dftMultiplicatorMulticamInformation.ToString();
            tbTempoRefreshDB.Text = CIpDbParameter.dftTempo_RefreshDB.ToString();
            tbTempoBinRules.Text = CIpDbParameter.dftTempo_BinRules.ToString();
        }

        private void bStatusPoolingDefault_Click(object sender, EventArgs e)
        {
            LoadSynchroStatusPollingDefaultValueSmallSetup();
        }

        /// <summary>Root folder of the as-will-run logs, chosen in a folder dialog.</summary>
        private void btnBrowsForAsWillRunLogRoot_Click(object sender, EventArgs e)
        {
            tbRootAsWillRunLog.Text = BrowseFolder(tbRootAsWillRunLog.Text);
        }

        /// <summary>Folder of the live bit file, chosen in a folder dialog.</summary>
        private void buttonBrowseLiveBitFolder_Click(object sender, EventArgs e)
        {
            textBoxLiveBitFolder.Text = BrowseFolder(textBoxLiveBitFolder.Text);
        }

        /// <summary>A folder dialog opened on _Path (else on the last folder chosen); returns _Path when cancelled.</summary>
        private string BrowseFolder(string _Path)
        {
            using (FolderBrowserDialog oFolderBrowser = new FolderBrowserDialog())
            {
                oFolderBrowser.SelectedPath = _Path != "" ? _Path : m_LastDirectory;
                if (oFolderBrowser.ShowDialog(this) != DialogResult.OK)
                    return _Path;
                m_LastDirectory = oFolderBrowser.SelectedPath;
                return m_LastDirectory;
            }
        }

        /// <summary>The columns of the target views (TARGETS_SHARED_DRIVE_STRING and the like).</summary>
        private static class TARGETS_SHARED_DRIVE_INDEX
        {
            public const int ROWID = 0, TARGET_NAME = 1, TARGET_DIRECTORY = 2, WRAPPING_FORMAT = 3, XMLUNIT = 4, LORES_PATH = 5,
                XMLUNIT_LORES = 6, XMLMETADATA = 7, XMLPATH = 8, PLTASKACTION = 9, LIST_GROUP = 10, CHOSEN_COLUMN = 11;
        }

        private static class TARGETS_BRAVEREN_INDEX
        {
            public const int ROWID = 0, TARGET_NAME = 1, AVIDTYPE = 2, TMNAME = 3, WORKSPACENAME = 4, WORKSPACEPROJECT = 5,
                LORESWORKSPACEPROJECT = 6, TARGET_DIRECTORY = 7, AAF_FILE_PATH = 8, XMLUNIT = 9, PLTASKACTION = 10, LIST_GROUP = 11, CHOSEN_COLUMN = 12;
        }

        private static class TARGETS_FCP_INDEX
        {
            public const int ROWID = 0, TARGET_NAME = 1, TARGET_DIRECTORY = 2, WRAPPING_FORMAT = 3, XMLUNIT = 4, XMLMETADATA = 5,
                LOCALPATH = 6, LORES_PATH = 7, XMLPATH = 8, PLTASKACTION = 9, LIST_GROUP = 10, CHOSEN_COLUMN = 11,
                ADVANCED_PARAMETERS = 12, FCP_ALL_INFORMATION = 13;
        }

        private static class TARGETS_CE_INDEX
        {
            public const int ROWID = 0, TARGET_NAME = 1, TARGET_DIRECTORY = 2, WRAPPING_FORMAT = 3, XMLUNIT = 4, LORES_PATH = 5,
                XMLUNIT_LORES = 6, DSN_DB = 7, DSN_USER = 8, DSN_PWD = 9, XMLMETADATA = 10, XMLPATH = 11, PLTASKACTION = 12,
                LIST_GROUP = 13, CHOSEN_COLUMN = 14;
        }

        /// <summary>The views of m_DataViewTargets by target kind (the TargetsMode order).</summary>
        private enum DGridTargets { SharedDrive = 1, ClEd = 4, XTBis = 5, XMLFileOnSharedDrive = 6, Groups = 7 }

        private enum SHARColumnIndex
        {
            TargetID = 0, Name, SharedDrivePath, SharedDriveWrap, XMLUnitID, SharedLoresPath, LoresXMLUnitID, WriteReadFlag, SharedDriveXML
        }

        private enum CEColumnIndex { Name = 1, HRDir, HRWrap, HRXmlUnit, LRDir, LRXmlUnit }

        private enum XTBisColumnIndex { Name = 1, IpAdrNet1, PortNet1, ipNet2, PortNet2, PublicationGroupBis = 9, Path = 10 }

        private enum XMLColumnIndex { Name = 1, Path }

        private enum GroupColumnIndex { Name = 1 }

        private enum GridTargetsAllColumnIndex
        {
            gcAllTargetId = 0, gcAllTargetName, gcAllTargetType, gcAllTargetPath, gcAllTargetBackupFileTypeID, gcAllTargetUsers, gcAllTargetPublierText
        }

        /// <summary>Columns of gridTargets (TargetsInitializeGrid adds them in the TargetsColumn order).</summary>
        private enum Columns { OutputTargets = TargetsColumn.XMLUnit }

        /// <summary>
        /// Columns of gridTargets as TargetsUpdateGrid names them; the names without a column in
        /// TargetsInitializeGrid come after its last column.
        /// </summary>
        private enum TargetsColumns
        {
            Name = TargetsColumn.Name,
            Type = TargetsColumn.Type,
            BraverenWorkspace = TargetsColumn.WorkspaceName,
            DestinationPath = TargetsColumn.DestinationPath,
            DestinationHiResPath = TargetsColumn.DestinationPathCombo,
            XMLUnitID = TargetsColumn.XMLUnit,
            XMLFilePath = TargetsColumn.XMLPath,
            GroupTargets = TargetsColumn.TargetList,
            PlaylistBackupType = TargetsColumn.PLBackupType,
            Enabled = TargetsColumn.Publish,
            Email = TargetsColumn.Advanced + 1,
            OptimisticServerHD_1_FQDN, OptimisticServerHD_1_Port, OptimisticServerHD_1_TimeOut,
            OptimisticServerHD_2_FQDN, OptimisticServerHD_2_Port, OptimisticServerHD_2_TimeOut,
            OptimisticServerMedia_FQDN, OptimisticServerMedia_Port, OptimisticServerMedia_TimeOut,
            Mode, ProductId, DestinationLan1, DestinationLan2, Timeout, XMLFilesPath, XMLHiResFilesPath, XMLFile, XMLHiResFile,
            LTECF, Locked, GroupName, GroupDescription, SystemType, LMDRestored,
            PlaylistBackupMethod, PlaylistBackupMethodLastOperationFailed, PlaylistBackupMethodLastUpdate
        }

        /// <summary>Columns of gridTargets as its cell events name them (TargetsColumn order, then the ones it lacks).</summary>
        private enum GridTargetsColumnIndex
        {
            gcType = TargetsColumn.Type,
            gcDestination = TargetsColumn.DestinationPath,
            gcDirectory = TargetsColumn.DestinationPathCombo,
            gcTagetGroup = TargetsColumn.TargetList,
            gcUsers = TargetsColumn.PublishedTo,
            gcFCPAdvancedParameters = TargetsColumn.FCPAdvancedParameters,
            gcFCPAdvancedParam = TargetsColumn.Advanced,
            gcChannelRename = TargetsColumn.Advanced + 1,
            gcChannelRenameGenerationMethod, gcDirCECMS, gcDirCeMczDisk, gcDirGeneric, gcDirPremiere,
            gcIdentifierGenerationMethod, gcUMID, gcUMIDModedSubMethod, gcUMIDModedSubstitution,
            gcXmlElasticPadding, gcXmlElasticPaddingMinimalCompliance
        }

        /// <summary>Columns of the nearline view, in the order LoadDataNearLine adds them (named by NEAR_LINE_STRING).</summary>
        private enum NearlineFields
        {
            StorageID = 0, ShortName, Name, HiResPath, LowResPath, WrappingFormat, XMLUnitID, Default, DirectoryID, Timestamp,
            StorageSystem, Username, Password, ManagingMode, PLExportType, AccessRights, WebServicesMirroring, SANPostfix
        }

        /// <summary>Kinds of targets (column Type of table Target).</summary>
        private enum TargetType { SHAR = UserManager.Target.eType.Local_File }

        /// <summary>How the lo-res of a new clip is made (parameter LoResAutoGenMode).</summary>
        private enum mode { DisableAutoLoResGeneration = 0, ExactDefault = 1, SpecifiedPathNProfile = 2 }
    }

    /// <summary>Playlist backup types of the targets (column PLExportType).</summary>
    public enum TorbetorPlayListBackupType
    {
        Type1_FlattenOnly = 1,
        Type2_EDLAndFlatten = 2,
        Type3_EDLAndClips = 3,
        Type4_EDLOnly = 4
    }

    /// <summary>Default playlist export of a new target.</summary>
    public enum PLTask_ExportType_Enum
    {
        XML_SAN = TorbetorPlayListBackupType.Type1_FlattenOnly,
        AAF_FILE = TorbetorPlayListBackupType.Type4_EDLOnly
    }

    public static class TorbetorXMLIO
    {
        /// <summary>BackupUnitType of an XML unit.</summary>
        public enum WorkFolderType : byte
        {
            Type1_XMLFile = 1,
            Type2_XTManifestFile = 2
        }
    }
}

namespace Remote_Common
{
    public static class Const
    {
        /// <summary>Kinds of Braveren targets (sub-type of a Braveren target).</summary>
        public enum eJobType
        {
            BraverenTM = 1,
            BraverenWS = 2,
            BraverenSA = 3
        }
    }
}

namespace HydraIp.Lib
{
    public static class CHydraIpConfig
    {
        /// <summary>Tags of the lo-res generation radio buttons.</summary>
        public enum Ids
        {
            LORES_AUTO_PROFILE_AT_CREATION_DEFAULT_SETTINGS = 1,
            LORES_AUTO_PROFILE_AT_CREATION_SING_PATH_N_PROFILE = 2
        }
    }
}
