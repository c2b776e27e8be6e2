/*
 * Builds the ingest dialog in one of four setups: new or edit mode, each fed either by ingest
 * entries with selected tracks or by source controllers with selected source items. Each
 * constructor stores its inputs in fields, builds the shared tree image list, runs
 * InitializeComponent, attaches that list to the channel tree, and then calls LoadTree and
 * InitControl. The two source-controller constructors call InitControl before loading the tree.
 * The edit-mode constructors also keep the block being edited, clear its asset change flags and
 * record whether it is recording. Helper routines style buttons and panels, fill the category
 * combo, look up the user number shown next to the LSM ID through up to three database queries,
 * and create the send-to and publish-to trees at run time. Most routines catch their own
 * exceptions and log them under one log type.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using JallaDex;
using TorvoLinReturnCode;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using CIpRemoteDb;
using ComponentManager;
using ErrorManager;
using IngestEngine;
using IngestObject;
using IpdDataObject;
using IPClipManager;
using LorviDor;
using static LorviDor.IpdImages;
using LorviDor.TimeCodeEdit;
using IpdInterfaces;
using IpdUtilities;
using KeywordOperations;
using CLog = Log.CLog;
using LoggingManager;
using MetadataII;
using PlayerControler;
using RecorderControler;
using ScreenManager;
using Settings;
using static Settings.CSettingInfo;
using SourceControler;
using StatusPollingII;
using UserManager;
using XFileManager;

using CommandQueuing;
namespace IngestController
{
    /// <summary>
    /// Summary description for FrmNewIngest.
    /// </summary>
    public partial class FrmNewIngest : IpdForm, IKeywordListener
    {
        #region Member

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Log category passed to every CLog.AddException call in this class. It is static so the
        /// static constructor and the static user-changed handler can use it as well.
        /// </summary>
        private static int m_LogType = 17;

        ImageList m_imlstTree = null;
        /// <summary>
        /// Separate field from m_videoformat below; the two names differ only in letter case. This
        /// one starts at 1, while the other is read from status polling.
        /// </summary>
        private byte m_videoFormat = 1;

        /// <summary>
        /// Set to true only by the two constructors that receive a CBlock. It marks the form as
        /// editing an existing block rather than creating a new one.
        /// </summary>
        private bool m_modeEdit = false;
        private bool m_modeGrowing = false;

        // The list of blocks to update when Edit mode. 
        private CBlock m_block = null;
        /// <summary>
        /// Stored from the constructor argument. The shorter track constructor always passes false
        /// here.
        /// </summary>
        private bool m_changeAllGroup = false;

        /// <summary>
        /// True when the form is opened from a channel explorer. Both source-controller
        /// constructors force it to true whatever the caller passes.
        /// </summary>
        private bool m_fromChannelExplorer = false;

        /// <summary>
        /// Id lists the form collects for bins, targets, playlists and nearline destinations. Each
        /// starts empty, never null.
        /// </summary>
        private List<int> m_binIds = new List<int>();
        private List<int> m_targetIds = new List<int>();
        private List<int> m_playlistIds = new List<int>();
        private List<int> m_nearlineIds = new List<int>();

        /// <summary>
        /// Previous LSM, variant and UM identifier strings. They start empty and have the companion
        /// flag oldSet below.
        /// </summary>
        private string oldLsmID = "";
        private string oldVarId = "";
        private string oldUmID = "";

        private bool oldSet = false;

        private bool focused = false;

        /// <summary>
        /// Field initializers run before any constructor body. The video format and timecode type
        /// therefore come from the current status-polling SDTI timecode when the form is created.
        /// </summary>
        private byte m_videoformat = (byte)StatusPollingClient.GetSDTITcIn().VideoFormat;
        private TC_TYPE m_type = StatusPollingClient.GetSDTITcIn().Type;

        private bool m_withPurge = false;

        private DateTime m_purgeDate = new DateTime();

        /// <summary>
        /// User number of the storage that holds the clip. InitTxtLsmID fills it from the database
        /// and shows it as two digits in txtLsmID.
        /// </summary>
        private byte m_NumUserClip = 0;

        /// <summary>
        /// Characters treated as rejected input; the only entry is a space.
        /// </summary>
        private char[] m_aRejectedChar = new char[] { ' ' };

        private Control m_SetAsActiveControl = null;

        /// <summary>
        /// Default form size of 860 by 330 pixels.
        /// </summary>
        private int m_OriginalWidth = 860;
        private int m_OriginalHeight = 330;

        private int m_viewMode = 1;

        /// <summary>
        /// Source controller taken from the first ingest entry or the first source-controller
        /// argument. It stays null when that list is null or empty.
        /// </summary>
        private SourceControler.CSourceControler m_SourceController = null;

        private bool m_fromCopyMove = false;

        private bool m_stopNow = false;

        private bool m_sendToDefaultBin = false;
        private bool m_sendToDefaultArchive = false;

        /// <summary>
        /// Placeholder "None" category with ID 0. It is kept as a field, so each call to
        /// InitCategoryList reuses and rewrites this same instance rather than creating a new one.
        /// </summary>
        private IpdDataObject.Category nullCate = new IpdDataObject.Category();

        // Begin -- RTO Playback Controls

        private RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus m_ProtectStatus = 0;
        /// <summary>
        /// True only when the edited block's status is BLKSTATUS_RECORDING at construction time.
        /// </summary>
        private bool m_IsRecording = false;

        //End
        #endregion

        #region Properties
        private System.Collections.ArrayList m_AssignKWList = null;

        /// <summary>
        /// Returns and stores the same ArrayList reference without copying it, so callers and the
        /// form share one list.
        /// </summary>
        public System.Collections.ArrayList AssignKWList
        {
            get { return m_AssignKWList; }
            set { m_AssignKWList = value; }
        }

        #endregion

        #region Events

        public event System.EventHandler eCategoryListChanged;

        public event NewIngestHandler eSave;

        /// <summary>
        /// Runs once for the type, before the first form is created or a static member is used. It
        /// subscribes the static handler below to user changes, so no form instance is kept alive
        /// by the subscription. A failure to subscribe is logged and swallowed.
        /// </summary>
        static FrmNewIngest()
        {
            try
            {
                UserManager.CUserManager.UserManager.UserChanged += new UserManager.CUserManager.UserChangedHandler(UserManager_UserChanged);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Called on every user change with the new user's id, which is ignored. It calls
        /// ResetStaticInformations and logs any exception so the user manager's event raising is
        /// not interrupted.
        /// </summary>
        private static void UserManager_UserChanged(int _UserID)
        {
            try
            {
                ResetStaticInformations();
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Convenience overload that forwards to the track constructor below with _changeAllGroup
        /// fixed to false.
        /// </summary>
        public FrmNewIngest(List<CIngest> _ingestList, List<TleTrackInstance> _selectedTracks
            , bool _fromChannelExplorer, bool _fromCopyMove)
            : this(_ingestList, _selectedTracks, false, _fromChannelExplorer, _fromCopyMove)
        {
        }



        #endregion

        #region Constructors with track
        /// <summary>
        /// New-ingest constructor for ingest entries and selected tracks. Its selected-source-item
        /// list starts empty because no source items are involved.
        /// </summary>
        public FrmNewIngest(List<CIngest> _ingestList, List<TleTrackInstance> _selectedTracks
            , bool _changeAllGroup, bool _fromChannelExplorer, bool _fromCopyMove)
        {
            try
            {
                // Builds the image list first, so it exists when it is assigned to ipdTreeChannel
                // after InitializeComponent has created that control.
                LoadImageList();

                m_ingestList = _ingestList;
                // The source controller is taken from the first ingest entry only. With a null or
                // empty list it stays null.
                if (m_ingestList != null && m_ingestList.Count > 0)
                {
                    m_SourceController = m_ingestList[0].SourceController;
                }

                m_fromCopyMove = _fromCopyMove;

                m_changeAllGroup = _changeAllGroup;
                m_selectedTracks = _selectedTracks;
                m_selectedSourceItem = new List<SourceCtrlSourceItem>();

                m_fromChannelExplorer = _fromChannelExplorer;

                // Designer setup must run before any control field such as ipdTreeChannel is used,
                // otherwise those fields are still null.
                InitializeComponent();

                ipdTreeChannel.ImageList = m_imlstTree;

                // The tree is loaded before InitControl here. Any exception in these steps is
                // logged and the constructor returns a partly initialised form instead of
                // throwing.
                LoadTree();

                InitControl();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Constructors Edit Mode with track

        /// <summary>
        /// Edit-mode counterpart of the track constructor. It keeps _block in m_block and sets
        /// m_modeEdit.
        /// </summary>
        public FrmNewIngest(List<CIngest> _ingestList, List<TleTrackInstance> _selectedTracks, CBlock _block
               , bool _changeAllGroup, bool _fromChannelExplorer, bool _fromCopyMove)
        {
            try
            {
                // Clears the was-changed flags on the block's asset item and asset before the form
                // loads their values.
                if (_block != null)
                {
                    _block.IngestBlock.AssetItem.Value.ResetAllWasChanged();
                    _block.IngestBlock.Asset.Value.ResetAllWasChanged();
                }
                m_ingestList = _ingestList;
                if (m_ingestList != null && m_ingestList.Count > 0)
                {
                    m_SourceController = m_ingestList[0].SourceController;
                }

                m_fromCopyMove = _fromCopyMove;

                m_block = _block;
                // Records whether the block is currently recording. For example, a block with
                // status BLKSTATUS_RECORDING sets m_IsRecording to true, and any other status
                // leaves it false.
                if (m_block.Status == CBlock.BlockStatus.BLKSTATUS_RECORDING)
                {
                    m_IsRecording = true;
                }
                m_fromChannelExplorer = _fromChannelExplorer;

                m_modeEdit = true;
                m_changeAllGroup = _changeAllGroup;
                m_selectedSourceItem = new List<SourceCtrlSourceItem>();

                // Unlike the new-ingest track constructor, the image list is built here after the
                // fields are set. It still comes before InitializeComponent and the ImageList
                // assignment that needs it.
                LoadImageList();

                m_ingestList = _ingestList;
                m_selectedTracks = _selectedTracks;

                InitializeComponent();

                ipdTreeChannel.ImageList = m_imlstTree;

                LoadTree();

                InitControl();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }



        #endregion

        #region Constructors from SourceController

        /// <summary>
        /// New-ingest constructor driven by source controllers. The selected source items are
        /// stored as given, and the channel-explorer flag is forced to true.
        /// </summary>
        public FrmNewIngest(List<SourceControler.CSourceControler> _sourceControllerList, List<SourceCtrlSourceItem> _selectedSourceItem)
        {
            try
            {
                LoadImageList();

                m_selectedSourceItem = _selectedSourceItem;
                m_fromChannelExplorer = true;

                InitializeComponent();

                // InitControl runs before the image list is attached and before the tree is
                // loaded, the reverse of the track constructors.
                InitControl();

                ipdTreeChannel.ImageList = m_imlstTree;

                // This LoadTree overload receives the controllers and selected items directly. The
                // form's source controller is set only afterwards, from the first controller in
                // the list.
                LoadTree(_sourceControllerList, _selectedSourceItem);
                if (_sourceControllerList != null && _sourceControllerList.Count > 0)
                {
                    m_SourceController = _sourceControllerList[0];
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Constructors Editing Mode from SourceController

        /// <summary>
        /// Edit-mode counterpart of the source-controller constructor. It combines the block
        /// handling of the edit track constructor with the source-controller tree loading.
        /// </summary>
        public FrmNewIngest(List<SourceControler.CSourceControler> _sourceControllerList,
            List<SourceCtrlSourceItem> _selectedSourceItem,
            CBlock _block, bool _changeAllGroup)
        {
            try
            {
                if (_block != null)
                {
                    _block.IngestBlock.AssetItem.Value.ResetAllWasChanged();
                    _block.IngestBlock.Asset.Value.ResetAllWasChanged();
                }
                m_fromChannelExplorer = true;

                m_block = _block;
                // m_IsRecording mirrors whether the edited block's status is BLKSTATUS_RECORDING.
                if (m_block.Status == CBlock.BlockStatus.BLKSTATUS_RECORDING)
                {
                    m_IsRecording = true;
                }

                // Edit mode is set before InitializeComponent and InitControl run, so those steps
                // already see m_modeEdit as true.
                m_modeEdit = true;
                m_selectedSourceItem = _selectedSourceItem;
                m_changeAllGroup = _changeAllGroup;

                LoadImageList();

                InitializeComponent();

                InitControl();

                ipdTreeChannel.ImageList = m_imlstTree;

                LoadTree(_sourceControllerList, _selectedSourceItem);
                if (_sourceControllerList != null && _sourceControllerList.Count > 0)
                {
                    m_SourceController = _sourceControllerList[0];
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Methods

        #region Private

        /// <summary>
        /// Lazily builds the 20 by 20, 32-bit image list used by the channel tree. The null check
        /// means repeated calls from different constructors add no images.
        /// </summary>
        private void LoadImageList()
        {
            try
            {
                if (m_imlstTree == null)
                {
                    m_imlstTree = new ImageList();
                    // Images are taken from shared 32x32 and 16x16 lists and are stored in this
                    // list at the 20 by 20 size set here.
                    m_imlstTree.ImageSize = new System.Drawing.Size(20, 20);
                    m_imlstTree.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
                    m_imlstTree.TransparentColor = System.Drawing.Color.Transparent;

                    // Insertion order fixes each image's index in this list: the first Add is
                    // index 0 and the last of the twelve Adds is index 11. Reordering these lines
                    // changes which picture a tree node index refers to.
                    m_imlstTree.Images.Add(IpdImages.ipdImage.ImageList32x32.Images[80]);
                    m_imlstTree.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[10]);

                    m_imlstTree.Images.Add(IpdImages.ipdImage.ImageList32x32.Images[36]);
                    m_imlstTree.Images.Add(IpdImages.ipdImage.ImageList32x32.Images[81]);

                    m_imlstTree.Images.Add(IpdImages.ipdImage.ImageList32x32.Images[119]);
                    m_imlstTree.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[103]);

                    m_imlstTree.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[105]);
                    m_imlstTree.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[106]);

                    m_imlstTree.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[108]);
                    m_imlstTree.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[109]);
                    m_imlstTree.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[110]);

                    m_imlstTree.Images.Add(IpdImages.ipdImage.ImageList32x32.Images[60]);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Resets the four level buttons to unchecked and points levels 1 to 3, fill and key at
        /// images in the shared 32x32 list. btnLevel0 is only unchecked and gets no image.
        /// </summary>
        private void AddLevelBitmap()
        {
            try
            {
                btnLevel0.Checked = false;
                btnLevel1.Checked = false;
                btnLevel2.Checked = false;
                btnLevel3.Checked = false;

                btnLevel1.MyImageList = IpdImages.ipdImage.ImageList32x32;
                btnLevel1.IndexImageEnable = 29;
                btnLevel1.IndexImageDisable = 29;
                btnLevel1.IndexImageMouseHover = 29;
                // Levels 1 to 3 each use one image for enabled, disabled and hover and a different
                // one for checked. Fill and key use the same image in every state.
                btnLevel1.IndexImageChecked = 28;

                btnLevel2.MyImageList = IpdImages.ipdImage.ImageList32x32;
                btnLevel2.IndexImageEnable = 31;
                btnLevel2.IndexImageDisable = 31;
                btnLevel2.IndexImageMouseHover = 31;
                btnLevel2.IndexImageChecked = 30;

                btnLevel3.MyImageList = IpdImages.ipdImage.ImageList32x32;
                btnLevel3.IndexImageEnable = 33;
                btnLevel3.IndexImageDisable = 33;
                btnLevel3.IndexImageMouseHover = 33;
                btnLevel3.IndexImageChecked = 32;

                btnClipFill.MyImageList = IpdImages.ipdImage.ImageList32x32;
                btnClipFill.IndexImageEnable = 34;
                btnClipFill.IndexImageDisable = 34;
                btnClipFill.IndexImageMouseHover = 34;
                btnClipFill.IndexImageChecked = 34;

                btnClipKey.MyImageList = IpdImages.ipdImage.ImageList32x32;
                btnClipKey.IndexImageEnable = 35;
                btnClipKey.IndexImageDisable = 35;
                btnClipKey.IndexImageMouseHover = 35;
                btnClipKey.IndexImageChecked = 35;
            }
            catch
            {
                // If the image setup throws, the level buttons fall back to one, two and three
                // asterisks as text, so each level can still be told apart.
                btnLevel1.Text = "*";
                btnLevel2.Text = "**";
                btnLevel3.Text = "***";
            }
        }

        #endregion

        #region Public

        /// <summary>
        /// Applies the system palette to the form, then sets specific panel gradients, timecode
        /// text colours and list backgrounds.
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                // Runs first, so any value it sets on the controls below is replaced by the
                // explicit assignments that follow.
                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

                pnlBtn.BackColor = RenlaNix.TorvoLinSystemColors.ControlDark;

                // Each panel gets the same From and To colour, which gives a flat fill instead of
                // a gradient. Panels 2 and 10 and the LSM ID panel use RGB 44,44,44; the others
                // use DarkGray.
                ipdPanel1.BackGroundColorFrom = Color.DarkGray;
                ipdPanel1.BackGroundColorTo = Color.DarkGray;

                ipdPanel2.BackGroundColorFrom = Color.FromArgb(44, 44, 44);
                ipdPanel2.BackGroundColorTo = Color.FromArgb(44, 44, 44);

                pnlLSMID.BackGroundColorFrom = Color.FromArgb(44, 44, 44);
                pnlLSMID.BackGroundColorTo = Color.FromArgb(44, 44, 44);

                ipdPanel3.BackGroundColorFrom = Color.DarkGray;
                ipdPanel3.BackGroundColorTo = Color.DarkGray;

                ipdPanel4.BackGroundColorFrom = Color.DarkGray;
                ipdPanel4.BackGroundColorTo = Color.DarkGray;

                ipdPanel5.BackGroundColorFrom = Color.DarkGray;
                ipdPanel5.BackGroundColorTo = Color.DarkGray;

                ipdPanel6.BackGroundColorFrom = Color.DarkGray;
                ipdPanel6.BackGroundColorTo = Color.DarkGray;

                ipdPanel7.BackGroundColorFrom = Color.DarkGray;
                ipdPanel7.BackGroundColorTo = Color.DarkGray;

                ipdPanel8.BackGroundColorFrom = Color.DarkGray;
                ipdPanel8.BackGroundColorTo = Color.DarkGray;

                ipdPanel9.BackGroundColorFrom = Color.DarkGray;
                ipdPanel9.BackGroundColorTo = Color.DarkGray;

                ipdPanel10.BackGroundColorFrom = Color.FromArgb(44, 44, 44);
                ipdPanel10.BackGroundColorTo = Color.FromArgb(44, 44, 44);

                // All eight one-shot, repeat and repeat-every timecode fields share one green
                // foreground.
                tcDurationOneShot.ForeColor = RenlaNix.IpdColors.Green;
                tcDurationRepeat.ForeColor = RenlaNix.IpdColors.Green;
                tcDurationRepeatEvery.ForeColor = RenlaNix.IpdColors.Green;
                tcInOneShot.ForeColor = RenlaNix.IpdColors.Green;
                tcInRepeat.ForeColor = RenlaNix.IpdColors.Green;
                tcIntervalRepeatEvery.ForeColor = RenlaNix.IpdColors.Green;
                tcOutOneShot.ForeColor = RenlaNix.IpdColors.Green;
                tcOutRepeat.ForeColor = RenlaNix.IpdColors.Green;

                ipdPanel2.ForeColor = RenlaNix.IpdColors.GroupBoxForeColor;
                ipdPanel10.ForeColor = RenlaNix.IpdColors.GroupBoxForeColor;

                clbDayRepeat.BackColor = Color.DarkGray;
                clbDayRepeatEvery.BackColor = Color.DarkGray;

                lblClipName.ForeColor = RenlaNix.IpdColors.GroupBoxForeColor;
                lblLsmID.ForeColor = RenlaNix.IpdColors.GroupBoxForeColor;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #endregion

        #region Privates

        /// <summary>
        /// Fills cbCategory with the "None" placeholder followed by every category returned by
        /// SelectFromDB. If the query throws, the combo is left without a data source and the error
        /// is logged.
        /// </summary>
        private void InitCategoryList()
        {
            try
            {
                List<IpdDataObject.Category> catList = new List<IpdDataObject.Category>();

                // The placeholder always comes first with ID 0, so index 0 of the combo means no
                // category.
                nullCate.ID.Value = 0;
                nullCate.Name.Value = "None";
                catList.Add(nullCate);

                IpdDataObject.Category cat = new IpdDataObject.Category();
                orderBy<IpdDataObject.Category> Order = new orderBy<IpdDataObject.Category>();
                // Appends the database categories after the placeholder. The Order object created
                // just above is not passed to the query.
                catList.AddRange(cat.SelectFromDB<IpdDataObject.Category>(false, null));
                // The combo binds to the list and shows each category's Name property.
                cbCategory.DataSource = catList;
                cbCategory.DisplayMember = "Name";
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sets txtLsmID to a slash followed by the storage user number. It tries three serial
        /// numbers in turn, each with the same query, and stops at the first one that returns a
        /// row.
        /// </summary>
        private void InitTxtLsmID()
        {
            CIpRemoteDb.CIpRemoteDb Db = null;
            SqlDataReader Rdr = null;

            try
            {
                // Opens one database object for all three lookups. It is destroyed in the finally
                // block whatever happens.
                Db = new CIpRemoteDb.CIpRemoteDb("InitTxtLsmID", m_LogType);

                // Nothing is done without an edited block. In new-ingest mode txtLsmID keeps
                // whatever text it already had.
                if (m_block != null)
                {
                    bool reslt = false;

                    // Looks up the user number of a storage entry by serial number, skipping
                    // entries whose machine type is NO_DEFINE. The first attempt uses the clip's
                    // own LSM serial number.
                    string szQuery = "SELECT Storage.NumUser FROM dbo.Storage WHERE Storage.SerialNumber = @1 AND TypeMachine != @2";
                    if (Db.Select(ref Rdr, szQuery, m_block.IngestBlock.AssetItem.Value.LsmSerialNum.Value, (int)CIPRemoteConstants.TypeMachine.NO_DEFINE) != TorvoLinReturnCode.General.Default.OK)
                    {
                        reslt = false;
                    }
                    else
                    {
                        // An empty result, a failed query or a failed Read all leave reslt false,
                        // and the next fallback is tried.
                        if (!Rdr.HasRows)
                        {
                            reslt = false;
                            Rdr.Close();
                            Rdr = null;
                        }
                        else
                        {
                            //find out the numUser
                            if (Rdr.Read())
                            {
                                // Column 0 is read as a byte, which matches the byte type of
                                // m_NumUserClip.
                                m_NumUserClip = Rdr.GetByte(0);
                                reslt = true;
                            }
                            else
                            {
                                reslt = false;
                            }

                            Rdr.Close();
                            Rdr = null;
                        }
                    }

                    // Second attempt: the user's default serial number setting.
                    if (!reslt)
                    {
                        //find out the default LSM by user preferences

                        if (Rdr != null)
                        {
                            Rdr.Close();
                            Rdr = null;
                        }

                        string szValue = "";
                        string szDefault = "";

                        // Only the szDefault output is parsed as the serial number; szValue is
                        // fetched but not used here.
                        UserManager.CUserManager.UserManager.GetUserSetting(SettingsID.COMMON_DEFAULT_SERIAL_NUM, ref szValue, ref szDefault);
                        int iNumLSM;
                        // A non-numeric default skips this lookup entirely and leaves reslt false
                        // for the server fallback.
                        if (int.TryParse(szDefault, out iNumLSM))
                        {
                            szQuery =
                                "SELECT Storage.NumUser FROM dbo.Storage WHERE Storage.SerialNumber = @1 AND TypeMachine != @2";
                            
                            if (Db.Select(ref Rdr, szQuery, iNumLSM, (int)CIPRemoteConstants.TypeMachine.NO_DEFINE) != TorvoLinReturnCode.General.Default.OK)
                            {
                                reslt = false;
                            }
                            else
                            {
                                if (!Rdr.HasRows)
                                {
                                    reslt = false;
                                    Rdr.Close();
                                    Rdr = null;
                                }
                                else
                                {
                                    //find out the numUser
                                    if (Rdr.Read())
                                    {
                                        m_NumUserClip = Rdr.GetByte(0);
                                        reslt = true;
                                    }
                                    else
                                    {
                                        reslt = false;
                                    }

                                    Rdr.Close();
                                    Rdr = null;
                                }
                            }
                        }
                    }

                    // Third attempt: the serial number of the user manager's default player, used
                    // only when one exists.
                    if (!reslt)
                    {
                        //find out the default LSM on the SERVER
						if (UserManager.CUserManager.UserManager.DefaultPlayer != null)
						{
							// The player's serial number is cast to int so it matches the integer
							// parameter used in the other two lookups.
							int numLSMDefault = (int)UserManager.CUserManager.UserManager.DefaultPlayer.LsmSerialNum;

							szQuery = "SELECT Storage.NumUser FROM dbo.Storage WHERE Storage.SerialNumber = @1 AND TypeMachine != @2";
							if (Db.Select(ref Rdr, szQuery, numLSMDefault, (int)CIPRemoteConstants.TypeMachine.NO_DEFINE) != TorvoLinReturnCode.General.Default.OK)
							{
								reslt = false;
							}
							else
							{
								if (!Rdr.HasRows)
								{
									reslt = false;
									Rdr.Close();
									Rdr = null;
								}
								else
								{
									//find out the numUser
									if (Rdr.Read())
									{
										m_NumUserClip = Rdr.GetByte(0);
										reslt = true;
									}
									else
									{
										reslt = false;
									}

									Rdr.Close();
									Rdr = null;
								}
							}
						}
                    }

                    // On success the number is zero-padded to two digits after four spaces and a
                    // slash. For example, NumUser 7 gives "    /07" and 12 gives "    /12".
                    if (reslt)
                    {
                        txtLsmID.Text = "    /" + String.Format("{0:D2}", m_NumUserClip);
                    }
                    else
                    {
                        // When all three lookups fail, the slash is followed by two blanks so the
                        // text keeps the same width.
                        txtLsmID.Text = "    /  ";
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Closes any reader left open by an exception part-way through a lookup and
                // destroys the database object. Cleanup errors are logged separately so they do
                // not hide the original one.
                try
                {
                    if (Rdr != null)
                    {
                        Rdr.Close();
                        Rdr = null;
                    }
                    if (Db != null)
                    {
                        Db.Destroy();
                        Db = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Creates the send-to and publish-to tree controls in code and docks each one to fill its
        /// group box. This is skipped in the designer.
        /// </summary>
        private void InitTree()
        {
            try
            {
                // At design time DesignMode is true, so the designer never creates these run-time
                // controls.
                if (!this.DesignMode)
                {
                    publishToList1 = new IPClipManager.PublishToList();
                    sendToList1 = new IPClipManager.SendToList();

                    sendToList1.DisplayTarget = false;
                    sendToList1.DisplayNearline = true;

                    sendToList1.CheckBoxes = false;
                    sendToList1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
                    sendToList1.Dock = System.Windows.Forms.DockStyle.Fill;
                    sendToList1.ImageIndex = 0;
                    sendToList1.Indent = 5;
                    sendToList1.Location = new System.Drawing.Point(5, GAP_BETWEEN_KW);
                    sendToList1.Scrollable = true;
                    sendToList1.Name = "sendToList";
                    sendToList1.AutoRefresh = false;
                    sendToList1.BackColor = System.Drawing.Color.DarkGray;

                    // These flags are set after the earlier DisplayTarget and DisplayNearline
                    // assignments, so these values are the ones left in place: only bins are
                    // shown.
                    sendToList1.DisplayArchive = false;
                    sendToList1.DisplayBin = true;
                    sendToList1.DisplayPlaylist = false;
                    sendToList1.DisplayTarget = false;
                    sendToList1.DisplayXT = false;
                    sendToList1.DisplayNearline = false;
                    gbSendTo.Controls.Add(sendToList1);

                    // Seeds the send-to tree with a default-archive node using image 5 and a bin
                    // node using image 0. Their labels come from the resource manager.
                    System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.VTRPanel.DEFAULT_ARCHIVE), 5, 5);
                    System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.BIN));
                    treeNode1.ImageIndex = 5;
                    treeNode1.Name = "";
                    treeNode1.SelectedImageIndex = 5;
                    treeNode1.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.VTRPanel.DEFAULT_ARCHIVE);
                    treeNode2.ImageIndex = 0;
                    treeNode2.Name = "";
                    treeNode2.Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IngestScheduler.BIN);
                    sendToList1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});

                    sendToList1.SelectedImageIndex = 0;
                    sendToList1.SelectedItems = new IPClipManager.SendToList.TreeItem[0];
                    // The size is the group box size less 10 pixels each way, for example 200 by
                    // 150 gives 190 by 140. Fill docking then sizes the control to its parent
                    // during layout.
                    sendToList1.Size = new System.Drawing.Size(gbSendTo.Width - 10, gbSendTo.Height - 10);
                    sendToList1.TabIndex = 0;

                    //
                    // publishToList1
                    //

                    publishToList1.CheckBoxes = false;
                    publishToList1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
                    publishToList1.Dock = System.Windows.Forms.DockStyle.Fill;
                    publishToList1.Indent = 5;
                    publishToList1.BackColor = System.Drawing.Color.DarkGray;

                    publishToList1.Location = new System.Drawing.Point(5, GAP_BETWEEN_KW);
                    publishToList1.Name = "publishToList";
                    // Starts with an empty selection array rather than null.
                    publishToList1.SelectedItems = new Int32[0];
                    publishToList1.Size = new System.Drawing.Size(gbPublish.Width - 10, gbPublish.Height - 10);
                    publishToList1.TabIndex = 0;
                    gbPublish.Controls.Add(publishToList1);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
    }
}
