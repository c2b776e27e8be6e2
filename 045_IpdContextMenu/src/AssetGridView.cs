/*
 * Builds and runs the right-click menu for grids of assets or asset items. It picks one of three
 * item layouts, then on each refresh decides which entries are visible and enabled from the
 * selection, the user's rights and database queries. When an entry is clicked, it rechecks the
 * matching rule and performs the action. The host sets ListID, IDGroup, IsBin, ElementType,
 * CurrentSelectedNode and the timecodes before the menu opens; RefreshMenu and
 * toolStripMenuItem_Click both read those fields. Send-to, nearline backup, restore and GigE copy
 * are delegated to helper submenus that share one CIPClipManager and get the selection and
 * timecodes pushed from here. Player events trigger refreshes, and deletions run on a worker
 * thread under a static lock.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using CLog = Log.CLog;
using UserManager;
using IpdDataObject;
using IPClipManager;
using static PlaylistControler.PlaylistElemManager;
using BinManager;
using ScreenManager;
using System.Drawing;
using IpdDataGridControl;
using ErrorManager;
using LorviDor;
using VideoPanel;
using System.Data.SqlClient;
using CIpRemoteDb;
using RenlaNix;
using frmPopup = ControlPanelUtils.frmPopup;

namespace IpdContextMenu
{
    /// <summary>
    /// Holds the menu state in the fields below, which the host fills before each opening and
    /// RefreshMenu reads. The ICan methods are public, so callers can test the same rules the menu
    /// uses to enable its entries.
    /// </summary>
    public class AssetGridView : ContextMenuBase, IDisposable
    {
        #region Members
        /// <summary>
        /// IDs of the selected rows, read as asset IDs or as asset item IDs depending on
        /// m_ElementType. When null, the grid-mode refresh disables every entry. Most click cases
        /// index or count this list without first checking it for null.
        /// </summary>
        private List<int> m_ListID;
        /// <summary>
        /// Bin or group the grid is showing; it stays -1 until the host sets it. The bin rules such
        /// as ICanDeleteBinOnly and ICanDeleteBinXT require a value above zero.
        /// </summary>
        private int m_IdGroup = -1;
        /// <summary>
        /// Submenu helpers, each created in the constructor with its own menu entry, the shared
        /// m_IPClipManager and the element type. RefreshMenu hands them the current selection, and
        /// the ElementType and timecode setters keep them in step with this menu.
        /// </summary>
        private SendTo m_SentoMenu;
        private BckNearline m_BckNearline;
        private RestoreTo m_RestoreToXT;
        private CopyByGigE m_CopyByGigE;
        /// <summary>
        /// May be null. The layout and refresh tests check it before reading CurrentElemPlaylistID
        /// or CurrentElemIDONAIR. Its two events are subscribed in the constructor and unsubscribed
        /// in Dispose.
        /// </summary>
        private PlayerControler.CPlayerControler m_PlayerControler;
        /// <summary>
        /// Shared by this menu and the four helpers. It carries out edits, date changes, deletes,
        /// links and protection changes, and is disposed in Dispose.
        /// </summary>
        private IPClipManager.CIPClipManager m_IPClipManager;
        /// <summary>
        /// Passed to GetBin so that bin lookups use the right plugin. The constructor sets it to
        /// DbClient.
        /// </summary>
        private RenlaNix.CIPRemoteConstants.PluginGridType m_Plugin;
        /// <summary>
        /// Selects, in nearly every method, whether IDs are treated as assets or as asset items.
        /// This decides which rights are checked and which SQL is run.
        /// </summary>
        private RenlaNix.CIPRemoteConstants.GridElementType m_ElementType;
        /// <summary>
        /// Tree node the grid was opened from. ICanRestore, ICanCopyByGigE and ICanBckNearline
        /// switch on it to block cache or XT nodes.
        /// </summary>
        private RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType m_CurrentSelectedNode;
        /// <summary>
        /// True when the grid shows a bin. This swaps the plain Delete entry for the bin delete
        /// entries and is required by the cut, paste and bin-delete rules.
        /// </summary>
        private bool m_IsBin = false;
        /// <summary>
        /// Popup that shows a key thumbnail. The ViewKeyClip action closes any open one before
        /// showing the next, so at most one stays open.
        /// </summary>
        private frmPopup m_frmPopup;
        /// <summary>
        /// Chooses the control-panel layout in AddItemsToMenu and the control-panel rules in
        /// RefreshMenu.
        /// </summary>
        private bool m_ControlPanelMode = false;

        /// <summary>
        /// Read by ShowHideVideoDisplay to choose between hiding and showing the panel, and by the
        /// control-panel refresh to choose which player test enables that entry.
        /// </summary>
        private bool m_VideoDisplayIsLinkedToPlayer;

        /// <summary>
        /// In-point timecode. It is forwarded to the helpers and, with m_TCOUT, must be non-null in
        /// the control-panel check before a single asset counts as usable.
        /// </summary>
        private TimeCode m_TCIN;
        private TimeCode m_TCOUT;
        private TimeCode m_TODTCIN;
        private TimeCode m_TODTCOUT;

        private bool? m_IsRecSelected_Cache = null;
        /// <summary>
        /// Cached ICanModify result for the current refresh; null means it has not been computed
        /// yet. RefreshMenu resets it to null. Both ICanModify overloads then reuse the first value
        /// computed for every later call until the next refresh, whatever IDs they are given.
        /// </summary>
        private bool? m_ICanModify_Cache = null;
        /// <summary>
        /// Set when the last grid-mode refresh had no selection list and disabled every entry. In
        /// control-panel mode it also forces the next refresh through the full recheck, even when
        /// the player state alone would skip it.
        /// </summary>
        private bool m_menuitem_alldisabled;

        /// <summary>
        /// Entries are created once in InitToolStrip. AddItemsToMenu decides which of them are
        /// placed in Items, and RefreshMenu changes only their Visible and Enabled flags.
        /// </summary>
        private ToolStripMenuItem tsmiCut;
        private ToolStripMenuItem tsmiCopy;
        private ToolStripMenuItem tsmiPaste;
        private ToolStripMenuItem tsmiSendTo;
        private ToolStripMenuItem tsmiBckNearline;
        private ToolStripMenuItem tsmiRestore;
        private ToolStripMenuItem tsmiCopyByGigE;
        private ToolStripMenuItem tsmiPublish;
        private ToolStripMenuItem tsmiDelete;
        private ToolStripMenuItem tsmiDeleteSelectAssetItems;
        private ToolStripMenuItem tsmiDeleteBinOnly;
        private ToolStripMenuItem tsmiDeleteBinXT;
        private ToolStripMenuItem tsmiViewKeyClip;
        private ToolStripMenuItem tsmiEdit;
        private ToolStripMenuItem tsmiModifyTCDate;
        private ToolStripMenuItem tsmiProtect;
        private ToolStripMenuItem tsmiUnprotect;        
        private ToolStripMenuItem tsmiDuplicate;
        private ToolStripMenuItem tsmiMove;
        private ToolStripMenuItem tsmiLink;
        private ToolStripMenuItem tsmiUnlink;
        private ToolStripMenuItem tsmiProperties;
        /// <summary>
        /// The layouts share these separators, and each layout places its own subset of them.
        /// </summary>
        private ToolStripSeparator tsmiSeparator1;
        private ToolStripSeparator tsmiSeparator2;
        private ToolStripSeparator tsmiSeparator3;
        private ToolStripSeparator tsmiSeparator4;
        private ToolStripSeparator tsmiSeparator5;
        private ToolStripSeparator tsmiSeparator6;
        private ToolStripSeparator tsmiSeparator7;
        private ToolStripSeparator tsmiSeparator8;
        private ToolStripSeparator tsmiSeparator9;
        private ToolStripSeparator tsmiSeparator10;
        /// <summary>
        /// Shown only in the control-panel layout. Its action toggles the player's video panel
        /// through ShowHideVideoDisplay.
        /// </summary>
        private ToolStripMenuItem tsmiShowHideVideoDisplay;
        private ToolStripMenuItem tsmiRename;
        private ToolStripMenuItem generateXmlMetadataMenuItem;

        /// <summary>
        /// Playlist entries, placed only when the player has a current playlist element. Their
        /// actions all work on that single element rather than on m_ListID.
        /// </summary>
        private ToolStripMenuItem tmiDefineEffect;
        private ToolStripMenuItem tmiDefineStartMode;
        private ToolStripMenuItem tmiSetSpeed;

        /// <summary>
        /// Speed submenu entries. The click handler maps them to SetSpeed with 25, 33, 50, 75, 100,
        /// 200 or 300, and maps tmiUnknown to -1.
        /// </summary>
        private ToolStripMenuItem tmivitesse25;
        private ToolStripMenuItem tmivitesse33;
        private ToolStripMenuItem tmivitesse50;
        private ToolStripMenuItem tmivitesse75;
        private ToolStripMenuItem tmivitesse100;
        private ToolStripMenuItem tmivitesse200;
        private ToolStripMenuItem tmivitesse300;
        private ToolStripMenuItem tmiUnknown;
        private ToolStripMenuItem tmiCustomSpeed;
        private ToolStripMenuItem tmiResetTransition;
        private ToolStripSeparator tsmiSeparator11;
        private ToolStripMenuItem tmiInsertTag;

        #endregion

        #region Properties
        /// <summary>
        /// Set by the host before the menu opens. RefreshMenu and the click handler both read this
        /// same field, so replacing the list between refresh and click changes what the action
        /// works on without re-evaluating which entries are enabled.
        /// </summary>
        public List<int> ListID
        {
            get
            {
                return m_ListID;
            }
            set
            {
                m_ListID = value;
            }
        }

        /// <summary>
        /// Read-only; the controller is fixed at construction and cleared in Dispose.
        /// </summary>
        public PlayerControler.CPlayerControler PlayerControler
        {
            get { return m_PlayerControler; }
        }

        /// <summary>
        /// Wraps the base field c, which is used as the owner for the dialogs and as the parent
        /// passed to the playlist manager calls. Setting it does not update the helpers, which keep
        /// the control given to the constructor.
        /// </summary>
        public Control ParentControl
        {
            get
            {
                return c;
            }
            set
            {
                this.c = value;
            }
        }

        /// <summary>
        /// Plugin used by GetBin when the cut, paste and bin-delete rules look up the current bin.
        /// </summary>
        public RenlaNix.CIPRemoteConstants.PluginGridType Plugin
        {
            get
            {
                return m_Plugin;
            }
            set
            {
                m_Plugin = value;
            }
        }

        /// <summary>
        /// Besides storing the type, the setter pushes it into all four helpers so that Send To,
        /// nearline, restore and GigE copy treat the IDs the same way this menu does. This replaces
        /// the ASSET default the constructor gives them.
        /// </summary>
        public RenlaNix.CIPRemoteConstants.GridElementType ElementType
        {
            get
            {
                return m_ElementType;
            }
            set
            {
                m_ElementType = value;
                m_SentoMenu.CurrentType = value;
                m_BckNearline.CurrentType = value;
                m_RestoreToXT.CurrentType = value;
                m_CopyByGigE.CurrentType = value;
            }
        }

        /// <summary>
        /// Group or bin ID used by cut, paste and the bin-delete rules; it is not forwarded to the
        /// helpers.
        /// </summary>
        public int IDGroup
        {
            get
            {
                return m_IdGroup;
            }
            set
            {
                m_IdGroup = value;
            }
        }
        /// <summary>
        /// Setting this rebuilds Items straight away through AddItemsToMenu, so the layout switches
        /// without waiting for the next refresh.
        /// </summary>
        public bool ControlPanelMode
        {
            get { return m_ControlPanelMode; }
            set
            {
                m_ControlPanelMode = value;
                AddItemsToMenu();
            }
        }

        /// <summary>
        /// When true, ShowHideVideoDisplay hides the player's video panel, and the control-panel
        /// refresh enables the entry from IsVideoPanelExistAndOpenableAnyWhere. When false, it
        /// tries to show the panel and uses IsVideoPanelOpenAnyWhere instead.
        /// </summary>
        public bool VideoDisplayIsLinkedToPlayer
        {
            get { return m_VideoDisplayIsLinkedToPlayer; }
            set { m_VideoDisplayIsLinkedToPlayer = value; }
        }

        /// <summary>
        /// Plain flag with no side effect. RefreshMenu reads it on the next refresh to pick the
        /// delete entries.
        /// </summary>
        public bool IsBin
        {
            get { return m_IsBin;  }
            set { m_IsBin = value; }
        }
        
        /// <summary>
        /// Forwards the value to all four helpers, checking each for null, so that send, restore,
        /// GigE copy and backup use the same in-point as this menu.
        /// </summary>
        public TimeCode TCIN
        {
            get { return m_TCIN; }
            set 
            { 
                m_TCIN = value;
                if (m_SentoMenu != null)
                    m_SentoMenu.TCIN = m_TCIN;
                if (m_RestoreToXT != null)
                    m_RestoreToXT.TCIN = m_TCIN;
                if (m_CopyByGigE != null)
                    m_CopyByGigE.TCIN = m_TCIN;
                if (m_BckNearline != null)
                    m_BckNearline.TCIN = m_TCIN;
            }
        }

        /// <summary>
        /// Same forwarding as TCIN, for the out-point.
        /// </summary>
        public TimeCode TCOUT
        {
            get { return m_TCOUT; }
            set 
            { 
                m_TCOUT = value;
                if (m_SentoMenu != null)
                    m_SentoMenu.TCOUT = m_TCOUT;
                if (m_RestoreToXT != null)
                    m_RestoreToXT.TCOUT = m_TCOUT;
                if (m_CopyByGigE != null)
                    m_CopyByGigE.TCOUT = m_TCOUT;
                if (m_BckNearline != null)
                    m_BckNearline.TCOUT = m_TCOUT;
            }
        }

        /// <summary>
        /// Time-of-day in-point. It is forwarded only to Send To and nearline backup; the restore
        /// and GigE helpers do not receive it.
        /// </summary>
        public TimeCode TODTCIN
        {
            get { return m_TODTCIN; }
            set 
            { 
                m_TODTCIN = value;
                if (m_SentoMenu != null)
                    m_SentoMenu.TODTCIN = m_TODTCIN;
                if (m_BckNearline != null)
                    m_BckNearline.TODTCIN = m_TODTCIN;
            }
        }

        /// <summary>
        /// Same forwarding as TODTCIN, for the time-of-day out-point.
        /// </summary>
        public TimeCode TODTCOUT
        {
            get { return m_TODTCOUT; }
            set 
            { 
                m_TODTCOUT = value;
                if (m_SentoMenu != null)
                    m_SentoMenu.TODTCOUT = m_TODTCOUT;
                if (m_BckNearline != null)
                    m_BckNearline.TODTCOUT = m_TODTCOUT;
            }
        }

        /// <summary>
        /// Plain storage. The restore, GigE copy and nearline rules switch on it each time they
        /// run.
        /// </summary>
        public RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType CurrentSelectedNode
        {
            get
            {
                return m_CurrentSelectedNode;
            }
            set
            {
                m_CurrentSelectedNode = value;
            }
        }
        #endregion
        #region Enumeration
        /// <summary>
        /// Each entry created through NewTSMenuItem carries one of these values.
        /// toolStripMenuItem_Click casts the Tag back and switches on it, and PerformMenuClick
        /// passes it to listeners. The explicit numbers tie each value to its member independently
        /// of declaration order.
        /// </summary>
        public enum MenuItem
        {
            Cut = 0,
            Copy = 1,
            Paste = 2,
            SendTo = 3,
            Nearline = 4,
            Restore = 5,
            RestoreDefaultXT = 6,
            RestoreOriginalLocation = 7,
            Publish = 8,
            Delete = 9,
            DeleteSelectedAssetItems = 10,
            DeleteBinOnly = 11,
            DeleteBinXT = 12,
            ViewKeyClip = 13,
            DeleteFKLink = 14,
            Edit = 15,
            ModifyTCDate = 16,
            Protect = 17,
            Unprotect = 18,
            Duplicate = 19,
            Move = 20,
            Link = 21,
            Unlink = 22,
            Properties = 23,
            DefaultBin = 24,
            DefaultPL = 25,
            AddArchive = 26,
            RemoveArchive = 27,
            DefaultArchive = 28,
            ShowHideVideoDisplay = 29,
            Rename = 30,
            CopyByGigE = 31,
            DefineEffect = 32,
            DefineStartMode = 33,
            SetSpeed25 = 34,
            SetSpeed33 = 35,
            SetSpeed50 = 36,
            SetSpeed75 = 37,
            SetSpeed100 = 38,
            SetSpeed200 = 39,
            SetSpeed300 = 40,
            SetSpeedUnknown = 41,
            CustomSpeed = 42,
            ResetTransition = 43,
            InsertTag = 44,
            GenerateXMLMetadata = 45
        }
        /// <summary>
        /// Static, so it is shared by every instance. Only one DoDelete runs at a time in the
        /// process, and a second request waits until the first has gone through its whole list.
        /// </summary>
        private static object s_lockDoDelete = new object();
        #endregion
        #region Constructors
        /// <summary>
        /// Wires the player events and creates the clip manager and the four helpers. Any exception
        /// is logged and the object is left with whatever was created before the failure.
        /// </summary>
        public AssetGridView(System.ComponentModel.IContainer _Container, Control _ParentControl, PlayerControler.CPlayerControler _PlayerControler, RenlaNix.CIPRemoteConstants.GridElementType _ElementType)
            : base(_Container, _ParentControl)
        {
            try
            {
                m_PlayerControler = _PlayerControler;
                if (m_PlayerControler != null)
                {
                    // Dispose removes these two handlers with new delegates for the same methods.
                    // Removal matches on target and method, so the subscriptions do not outlive
                    // the menu.
                    m_PlayerControler.LinkedChannelChanged += new PlayerControler.CPlayerControler.LinkedChannelChangedHandler(m_PlayerControler_LinkedChannelChanged);
                    m_PlayerControler.PlayerReadyStateChanged += new PlayerControler.CPlayerControler.PlayerReadyStateChangedHandler(m_PlayerControler_PlayerReadyStateChanged);
                }
                // Defaults to the database client plugin; the host can change it through Plugin.
                m_Plugin = RenlaNix.CIPRemoteConstants.PluginGridType.DbClient;
                m_ElementType = _ElementType;

                // c must be set before the clip manager is built, because the clip manager takes
                // it as its parent.
                c = _ParentControl;
                m_IPClipManager = new CIPClipManager(c, "IpdContextMenu", "");
                // Each helper gets its menu entry, the shared clip manager, the parent control and
                // the player. RefreshMenu later gives each one the selection.
                m_SentoMenu = new SendTo(tsmiSendTo, m_IPClipManager, m_ElementType);
                // Every helper starts as ASSET here, whatever _ElementType was passed in.
                // Assigning ElementType later overwrites all four.
                m_SentoMenu.CurrentType = RenlaNix.CIPRemoteConstants.GridElementType.ASSET;
                m_SentoMenu.ParentControl = _ParentControl;
                m_SentoMenu.PlayerControler = m_PlayerControler;
                m_BckNearline = new BckNearline(tsmiBckNearline, m_IPClipManager, m_ElementType);
                m_BckNearline.CurrentType = RenlaNix.CIPRemoteConstants.GridElementType.ASSET;
                m_BckNearline.ParentControl = _ParentControl;
                m_BckNearline.PlayerControler = m_PlayerControler;
                m_RestoreToXT = new RestoreTo(tsmiRestore, m_IPClipManager, m_ElementType);
                m_RestoreToXT.CurrentType = RenlaNix.CIPRemoteConstants.GridElementType.ASSET;
                m_RestoreToXT.ParentControl = _ParentControl;
                m_RestoreToXT.PlayerControler = m_PlayerControler;
                m_CopyByGigE = new CopyByGigE(tsmiCopyByGigE, m_IPClipManager, m_ElementType);
                m_CopyByGigE.CurrentType = RenlaNix.CIPRemoteConstants.GridElementType.ASSET;
                m_CopyByGigE.ParentControl = _ParentControl;
                m_CopyByGigE.PlayerControler = m_PlayerControler;
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so a caller gets a partly built menu instead
                // of an exception.
                CLog.Log.AddException(CLogClassID, ex);
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Reloads every visible label from the resource manager, so it can be called again after a
        /// language switch. Any failure is logged and the remaining labels keep their old text.
        /// </summary>
        public override void ChangeLanguage()
        {
            try
            {
                tsmiCut.Text = JallaDex.JallaDex.RsxMgr.GetString("CUT");
                tsmiCopy.Text = JallaDex.JallaDex.RsxMgr.GetString("COPY");
                tsmiPaste.Text = JallaDex.JallaDex.RsxMgr.GetString("PASTE");
                tsmiSendTo.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_SENDTO");
                tsmiBckNearline.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_BACKUPTO_NEARLINE");
                tsmiRestore.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_RESTORE");
                tsmiPublish.Text = JallaDex.JallaDex.RsxMgr.GetString("PUBLISH");
                tsmiDelete.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_DELETE");
                tsmiDeleteSelectAssetItems.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_DELSELASSETITEMS");
                tsmiDeleteBinOnly.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_DELFROMBINONLY");
                tsmiDeleteBinXT.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_DELFOMBINANDXT");
                tsmiViewKeyClip.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_VIEWKEYCLIP");
                tsmiEdit.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_EDIT");
                tsmiModifyTCDate.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_MODIFYTC");
                tsmiProtect.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_PROTECT");
                tsmiUnprotect.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_UNPROTECT");
                tsmiDuplicate.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_DUPLICATE");
                tsmiMove.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_MOVE");
                tsmiLink.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_LINK");
                tsmiUnlink.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_UNLINK");
                tsmiProperties.Text = JallaDex.JallaDex.RsxMgr.GetString("PROPERTIES");
                tsmiShowHideVideoDisplay.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CCONTEXTUALMENU_VIDEODISPLAY");
                tsmiRename.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CCONTEXTUALMENU_RENAME");
                tsmiCopyByGigE.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_COPYBYGIGE");
                tmiDefineEffect.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DEFINEAVEFFECT");
                tmiSetSpeed.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SETSPEED");
                tmiCustomSpeed.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CUSTOMSPEED");
                this.tmiUnknown.Text = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                tmiDefineStartMode.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DEFSTARTMODE");
                tmiResetTransition.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_RESETTRANSITION");
                tmiInsertTag.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INSERTEDITTAG");
                //Menu Speeds
                tmivitesse25.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CS25PC");
                tmivitesse33.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CS33PC");
                tmivitesse50.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CS50PC");
                tmivitesse75.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CS75PC");
                tmivitesse100.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CS100PC");
                tmivitesse200.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CS200PC");
                tmivitesse300.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_CS300PC");

                generateXmlMetadataMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_GENERATEXMLMETADATA");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }

        /// <summary>
        /// Creates every entry through NewTSMenuItem with its MenuItem value and the shared click
        /// handler, builds the speed submenu, and then places the initial layout.
        /// </summary>
        protected override void InitToolStrip()
        {
            try
            {
                tsmiCut = NewTSMenuItem("tsmiCut", MenuItem.Cut, new EventHandler(toolStripMenuItem_Click));
                tsmiCopy = NewTSMenuItem("tsmiCopy", MenuItem.Copy, new EventHandler(toolStripMenuItem_Click));
                tsmiPaste = NewTSMenuItem("tsmiPaste", MenuItem.Paste, new EventHandler(toolStripMenuItem_Click));
                tsmiSendTo = NewTSMenuItem("tsmiSendTo", MenuItem.SendTo, new EventHandler(toolStripMenuItem_Click));
                // Gives the Send To entry one drop-down item from the start, before the helper
                // fills it.
                tsmiSendTo.DropDownItems.Add("-");
                tsmiBckNearline = NewTSMenuItem("tsmiBckNearline", MenuItem.Nearline, new EventHandler(toolStripMenuItem_Click));
                tsmiRestore = NewTSMenuItem("tsmiRestore", MenuItem.Restore, new EventHandler(toolStripMenuItem_Click));
                tsmiPublish = NewTSMenuItem("tsmiPublish", MenuItem.Publish, new EventHandler(toolStripMenuItem_Click));
                tsmiDelete = NewTSMenuItem("tsmiDelete", MenuItem.Delete, new EventHandler(toolStripMenuItem_Click));
                tsmiDeleteSelectAssetItems = NewTSMenuItem("tsmiDeleteSelectAssetItems", MenuItem.DeleteSelectedAssetItems, new EventHandler(toolStripMenuItem_Click));
                // The three delete entries share the same image from the 16x16 list.
                tsmiDelete.Image = IpdImages.ipdImage.ImageList16x16.Images[79];
                tsmiDeleteBinOnly = NewTSMenuItem("tsmiDeleteBinOnly", MenuItem.DeleteBinOnly, new EventHandler(toolStripMenuItem_Click));
                tsmiDeleteBinOnly.Image = IpdImages.ipdImage.ImageList16x16.Images[79];
                tsmiDeleteBinXT = NewTSMenuItem("tsmiDeleteBinXT", MenuItem.DeleteBinXT, new EventHandler(toolStripMenuItem_Click));
                tsmiDeleteBinXT.Image = IpdImages.ipdImage.ImageList16x16.Images[79];
                tsmiViewKeyClip = NewTSMenuItem("tsmiViewKeyClip", MenuItem.ViewKeyClip, new EventHandler(toolStripMenuItem_Click));
                tsmiEdit = NewTSMenuItem("tsmiEdit", MenuItem.Edit, new EventHandler(toolStripMenuItem_Click));
                tsmiModifyTCDate = NewTSMenuItem("tsmiModifyTCDate", MenuItem.ModifyTCDate, new EventHandler(toolStripMenuItem_Click));
                tsmiProtect = NewTSMenuItem("tsmiProtect", MenuItem.Protect, new EventHandler(toolStripMenuItem_Click));
                tsmiUnprotect = NewTSMenuItem("tsmiUnprotect", MenuItem.Unprotect, new EventHandler(toolStripMenuItem_Click));
                tsmiDuplicate = NewTSMenuItem("tsmiDuplicate", MenuItem.Duplicate, new EventHandler(toolStripMenuItem_Click));
                tsmiMove = NewTSMenuItem("tsmiMove", MenuItem.Move, new EventHandler(toolStripMenuItem_Click));
                tsmiLink = NewTSMenuItem("tsmiLink", MenuItem.Link, new EventHandler(toolStripMenuItem_Click));
                tsmiUnlink = NewTSMenuItem("tsmiUnlink", MenuItem.Unlink, new EventHandler(toolStripMenuItem_Click));
                tsmiProperties = NewTSMenuItem("tsmiProperties", MenuItem.Properties, new EventHandler(toolStripMenuItem_Click));
                tsmiSeparator1 = new ToolStripSeparator();
                tsmiSeparator2 = new ToolStripSeparator();
                tsmiSeparator3 = new ToolStripSeparator();
                tsmiSeparator4 = new ToolStripSeparator();
                tsmiSeparator5 = new ToolStripSeparator();
                tsmiSeparator6 = new ToolStripSeparator();
                tsmiSeparator7 = new ToolStripSeparator();
                tsmiSeparator8 = new ToolStripSeparator();
                tsmiSeparator9 = new ToolStripSeparator();
                tsmiSeparator10 = new ToolStripSeparator();
                tsmiShowHideVideoDisplay = NewTSMenuItem("tsmiShowHideVideoDisplay", MenuItem.ShowHideVideoDisplay, new EventHandler(toolStripMenuItem_Click));
                tsmiRename = NewTSMenuItem("tsmiRename", MenuItem.Rename, new EventHandler(toolStripMenuItem_Click));
                tsmiCopyByGigE = NewTSMenuItem("tsmiCopyByGigE", MenuItem.CopyByGigE, new EventHandler(toolStripMenuItem_Click));
                tmiDefineEffect = NewTSMenuItem("tmiDefineEffect", MenuItem.DefineEffect, new EventHandler(toolStripMenuItem_Click));
                tmiDefineStartMode = NewTSMenuItem("tmiDefineStartMode", MenuItem.DefineStartMode, new EventHandler(toolStripMenuItem_Click));

                // Created directly rather than through NewTSMenuItem, so it has no Tag and no
                // click handler. It only hosts the speed entries and never reaches the Tag cast in
                // toolStripMenuItem_Click.
                tmiSetSpeed = new ToolStripMenuItem();
                tmivitesse25 = NewTSMenuItem("tmivitesse25", MenuItem.SetSpeed25, new EventHandler(toolStripMenuItem_Click));
                tmivitesse33 = NewTSMenuItem("tmivitesse33", MenuItem.SetSpeed33, new EventHandler(toolStripMenuItem_Click));
                tmivitesse50 = NewTSMenuItem("tmivitesse50", MenuItem.SetSpeed50, new EventHandler(toolStripMenuItem_Click));
                tmivitesse75 = NewTSMenuItem("tmivitesse75", MenuItem.SetSpeed75, new EventHandler(toolStripMenuItem_Click));
                tmivitesse100 = NewTSMenuItem("tmivitesse100", MenuItem.SetSpeed100, new EventHandler(toolStripMenuItem_Click));
                tmivitesse200 = NewTSMenuItem("tmivitesse200", MenuItem.SetSpeed200, new EventHandler(toolStripMenuItem_Click));
                tmivitesse300 = NewTSMenuItem("tmivitesse300", MenuItem.SetSpeed300, new EventHandler(toolStripMenuItem_Click));
                // The click handler tells these two entries apart by the MenuItem value they
                // carry, not by the name string.
                tmiUnknown = NewTSMenuItem("tmivitesse300", MenuItem.SetSpeedUnknown, new EventHandler(toolStripMenuItem_Click));
                tmiCustomSpeed = NewTSMenuItem("tmivitesse300", MenuItem.CustomSpeed, new EventHandler(toolStripMenuItem_Click));
                tmiSetSpeed.DropDownItems.AddRange(new ToolStripItem[]{tmivitesse25
                                                                       ,tmivitesse33
                                                                       ,tmivitesse50
                                                                       ,tmivitesse75
                                                                       ,tmivitesse100
                                                                       ,tmivitesse200
                                                                       ,tmivitesse300
                                                                       ,tmiUnknown
                                                                       ,tmiCustomSpeed});
                tmiResetTransition = NewTSMenuItem("tmiResetTransition", MenuItem.ResetTransition, new EventHandler(toolStripMenuItem_Click));
                tsmiSeparator11 = new ToolStripSeparator();
                tmiInsertTag = NewTSMenuItem("tmiInsertTag", MenuItem.InsertTag, new EventHandler(toolStripMenuItem_Click));
                generateXmlMetadataMenuItem = NewTSMenuItem("generateXmlMetadataToolStripMenuItem", MenuItem.GenerateXMLMetadata, new EventHandler(toolStripMenuItem_Click));

                // Runs last so that every field it places is already assigned.
                AddItemsToMenu();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }

        /// <summary>
        /// Replaces the whole item set with one of three layouts. It runs only from InitToolStrip
        /// and the ControlPanelMode setter, so a later change of the player's playlist element
        /// alone does not switch the layout.
        /// </summary>
        protected void AddItemsToMenu()
        {
            try
            {
                // Clearing first keeps repeated calls from stacking duplicate entries when the
                // mode changes.
                this.Items.Clear();
                // The playlist layout takes precedence over control-panel mode. A player with a
                // current playlist element above 0 shows only the effect, start mode, speed,
                // transition and tag entries.
                if ((m_PlayerControler != null) && (m_PlayerControler.CurrentElemPlaylistID > 0))
                {
                    this.Items.AddRange(new ToolStripItem[] { tmiDefineEffect
                                                              ,tmiDefineStartMode
                                                              ,tmiSetSpeed
                                                              ,tmiResetTransition
                                                              ,tsmiSeparator11
                                                              ,tmiInsertTag});
                }
                else if (m_ControlPanelMode)
                {
                    // Control-panel layout. It has no cut, copy, paste, delete, edit, link or
                    // properties entries, and adds rename and the video display toggle.
                    this.Items.AddRange(new ToolStripItem[]{tsmiSendTo
                                                            ,tsmiBckNearline
                                                            ,tsmiRestore
                                                            ,tsmiCopyByGigE
                                                            ,tsmiSeparator2
                                                            ,tsmiPublish
                                                            ,tsmiSeparator3
                                                            ,tsmiViewKeyClip
                                                            ,tsmiUnlink
                                                            ,tsmiSeparator10
                                                            ,tsmiRename
                                                            ,tsmiModifyTCDate
                                                            ,tsmiSeparator4
                                                            ,tsmiProtect
                                                            ,tsmiUnprotect
                                                            ,tsmiSeparator5
                                                            ,tsmiDuplicate
                                                            ,tsmiMove
                                                            ,tsmiSeparator6
                                                            ,tsmiShowHideVideoDisplay});
                }
                else
                {
                    // Full grid layout. Every delete variant is placed here, and RefreshMenu hides
                    // whichever ones do not fit the current bin state.
                    this.Items.AddRange(new ToolStripItem[] {tsmiCut
                                                             ,tsmiCopy
                                                             ,tsmiPaste
                                                             ,tsmiSeparator1
                                                             ,tsmiSendTo
                                                             ,tsmiBckNearline
                                                             ,tsmiRestore
                                                             ,tsmiCopyByGigE
                                                             ,tsmiSeparator2
                                                             ,tsmiPublish
                                                             ,tsmiSeparator3
                                                             ,tsmiDelete
                                                             ,tsmiDeleteBinOnly
                                                             ,tsmiDeleteBinXT
                                                             ,tsmiDeleteSelectAssetItems
                                                             ,tsmiSeparator4
                                                             ,tsmiViewKeyClip
                                                             ,tsmiSeparator5
                                                             ,tsmiEdit
                                                             ,tsmiModifyTCDate
                                                             ,generateXmlMetadataMenuItem
                                                             ,tsmiSeparator9
                                                             ,tsmiProtect
                                                             ,tsmiUnprotect
                                                             ,tsmiSeparator6
                                                             ,tsmiDuplicate
                                                             ,tsmiMove
                                                             ,tsmiSeparator7
                                                             ,tsmiLink
                                                             ,tsmiUnlink
                                                             ,tsmiSeparator8
                                                             ,tsmiProperties});
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }

        /// <summary>
        /// Runs before the menu shows and when player events fire. It chooses between hiding
        /// everything, the grid-mode rules and the control-panel rules, and runs the rights and
        /// database checks that set each entry's Enabled flag.
        /// </summary>
        protected override void RefreshMenu()
        {
            try
            {
                // In control-panel mode with an element on air, every item is hidden and the
                // method returns before any rights check or cache reset.
                if ((m_ControlPanelMode) && (m_PlayerControler != null) && (m_PlayerControler.CurrentElemIDONAIR > 0))
                {
                    foreach (ToolStripItem item in this.Items)
                        item.Visible = false;
                    return;
                }
                else
                {
                    // Every item is made visible again, because an earlier on-air refresh may have
                    // hidden them all. The rules below then hide selected entries one by one.
                    foreach (ToolStripItem item in this.Items)
                        item.Visible = true;
                }
                // The caches are reset after the base refresh, so ICanModify is computed once per
                // refresh and reused by every entry that asks for it.
                base.RefreshMenu();
                m_IsRecSelected_Cache = null;
                m_ICanModify_Cache = null;
                // Grid mode always enters this block. Control-panel mode enters only when there is
                // no player, when there is neither a playlist nor an on-air element, or when the
                // previous refresh disabled everything. Otherwise the entries keep their previous
                // Enabled state.
                if (!m_ControlPanelMode || m_PlayerControler == null ||
                    (m_PlayerControler.CurrentElemPlaylistID <= 0 && m_PlayerControler.CurrentElemIDONAIR <= 0)
                    || m_menuitem_alldisabled)
                {
                    if (!m_ControlPanelMode)
                    {

                        // In a bin, the plain Delete entry is replaced by the bin delete entries.
                        if (m_IsBin == true)
                        {
                            IpdDataObject.Bin currentBin = GetBin(m_IdGroup, m_Plugin);
                            tsmiDelete.Visible = false;
                            tsmiDeleteBinXT.Visible = true;
                            // Hidden when the bin cannot be loaded or is an archive bin. For
                            // example, GetBin returning null gives false here without reading
                            // Type.
                            tsmiDeleteBinOnly.Visible = currentBin != null && currentBin.Type.Value != RenlaNix.CIPRemoteConstants.BinType.Archive;
                            generateXmlMetadataMenuItem.Visible = true;
                            generateXmlMetadataMenuItem.Enabled = true;
                        }
                        else
                        {
                            tsmiDelete.Visible = true;
                            tsmiDeleteBinXT.Visible = false;
                            tsmiDeleteBinOnly.Visible = false;
                            generateXmlMetadataMenuItem.Visible = true;
                            generateXmlMetadataMenuItem.Enabled = true;
                        }
                        // Offered only on asset grids and only when the user manager reports
                        // IsHiLoBrowser. The click handler applies the same IsHiLoBrowser test.
                        if ((m_ElementType == RenlaNix.CIPRemoteConstants.GridElementType.ASSET) && UserManager.CUserManager.UserManager.IsHiLoBrowser)
                            tsmiDeleteSelectAssetItems.Visible = true;
                        else
                            tsmiDeleteSelectAssetItems.Visible = false;

                        // These three entries are shown again here in case a control-panel refresh
                        // left them hidden.
                        tsmiSeparator6.Visible = true;
                        tsmiDuplicate.Visible = true;
                        tsmiMove.Visible = true;
                        #region Activation des menus selon le contexte
                        // With a selection list present, each entry gets its own rule. A non-null
                        // but empty list still goes through here, and most of the rules then
                        // return false.
                        if (m_ListID != null)
                        {
                            tsmiCopyByGigE.Enabled = ICanCopyByGigE(m_ListID);
                            tsmiBckNearline.Enabled = ICanBckNearline(m_ListID);
                            tsmiProtect.Enabled = ICanProtect(m_ListID);
                            tsmiUnprotect.Enabled = ICanUnprotect(m_ListID);
                            tsmiEdit.Enabled = ICanModify(m_ListID);
                            tsmiUnlink.Enabled = ICanUnLinkAsset(m_ListID);
                            tsmiPublish.Enabled = ICanPublish(m_ListID.ToArray());
                            tsmiCopy.Enabled = ICanCopy(m_ListID);
                            // Cut depends on the group and bin, not on the selected IDs.
                            tsmiCut.Enabled = ICanCut(m_IdGroup);
                            tsmiRestore.Enabled = ICanRestore(m_ListID);

                            #region Un seul objet de sélectionné
                            // Properties, key clip view, duplicate and move need exactly one row.
                            // Link needs several rows, so it is disabled here.
                            if (m_ListID.Count == 1)
                            {
                                tsmiLink.Enabled = false;
                                tsmiProperties.Enabled = true;
                                tsmiModifyTCDate.Enabled = ICanModify(m_ListID[0]);
                                tsmiViewKeyClip.Enabled = ICanViewKeyClip(m_ListID[0]);

                                // In PROGRAM clip mode, duplicate and move stay disabled even for
                                // a single row.
                                if (UserManager.CUserManager.UserManager.ClipMode != RenlaNix.CIPRemoteConstants.Mode.PROGRAM)
                                {
                                    tsmiDuplicate.Enabled = ICanDuplicate(m_ListID[0]);
                                    tsmiMove.Enabled = ICanMove(m_ListID[0]);
                                }
                                else
                                {
                                    tsmiDuplicate.Enabled = false;
                                    tsmiMove.Enabled = false;
                                }
                            }
                            #endregion
                            else
                            {
                                // With several rows, only link and date modification are
                                // evaluated; the single-row actions are disabled.
                                tsmiMove.Enabled = false;
                                tsmiDuplicate.Enabled = false;
                                tsmiProperties.Enabled = false;
                                tsmiViewKeyClip.Enabled = false;
                                tsmiLink.Enabled = ICanLink(m_ListID);
                                tsmiModifyTCDate.Enabled = ICanModify(m_ListID);
                            }
                            // Send To itself stays enabled. When the user lacks VIEW on the items,
                            // or READ on the assets below, the helper is told to offer only its
                            // default targets.
                            if (m_ElementType == RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM)
                            {
                                m_SentoMenu.EnableOnlyDefault = !UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.VIEW, m_ListID.ToArray());
                                m_SentoMenu.EnableSendToTarget = true;
                                tsmiSendTo.Enabled = m_SentoMenu.EnableSendToTarget;
                            }
                            else
                            {
                                m_SentoMenu.EnableOnlyDefault = !UserManager.CUserManager.UserManager.CanI(UserManager.ASSET.READ, m_ListID.ToArray());
                                m_SentoMenu.EnableSendToTarget = true;
                                tsmiSendTo.Enabled = m_SentoMenu.EnableSendToTarget;
                            }
                            // Bin grids use the bin rules and other grids use ICanDelete.
                            // DeleteSelectAssetItems follows whichever rule applies.
                            if (m_IsBin)
                            {
                                tsmiDeleteBinOnly.Enabled = ICanDeleteBinOnly(m_ListID, m_IdGroup);
                                tsmiDeleteBinXT.Enabled = ICanDeleteBinXT(m_ListID, m_IdGroup);
                                tsmiDeleteSelectAssetItems.Enabled = ICanDeleteBinXT(m_ListID, m_IdGroup);
                            }
                            else
                            {
                                tsmiDelete.Enabled = ICanDelete(m_ListID);
                                tsmiDeleteSelectAssetItems.Enabled = ICanDelete(m_ListID);
                            }
                            // Clears the flag so that the next control-panel refresh is not forced
                            // through the full recheck.
                            m_menuitem_alldisabled = false;
                        }
                        else
                        {
                            // With no selection list, every entry, including the helper entries,
                            // is disabled before paste is reconsidered below.
                            foreach (ToolStripItem tsmi in Items)
                                tsmi.Enabled = false;
                            m_menuitem_alldisabled = true;
                        }
                        #endregion
                        // Evaluated even without a selection, because paste depends only on the
                        // bin, the clipboard and the user's rights.
                        tsmiPaste.Enabled = ICanPaste(m_IdGroup);

                        // The helpers build their own submenus from this list; they receive null
                        // when nothing is selected.
                        m_SentoMenu.ListID = m_ListID;
                        m_BckNearline.ListID = m_ListID;
                        m_RestoreToXT.ListID = m_ListID;
                        m_CopyByGigE.ListID = m_ListID;

                    }
                    else if ((m_ElementType == RenlaNix.CIPRemoteConstants.GridElementType.ASSET) || (m_ElementType == RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM))
                    {
                        #region CPanel Mode
                        //Relevé du profil de la clip
                        bool isProtectedByPL = false;
                        // The flags below describe the single selected asset. For a
                        // multi-selection or an asset-item grid they all stay false, so every
                        // entry gated on checkCompo is disabled.
                        bool isProtectedByServer = false;
                        bool isFile = false;
                        bool isTrain = false;
                        bool checkCompo = false;
                        CIPRemoteConstants.AssetItemTypeModeFilter typeModeFilter = CIPRemoteConstants.AssetItemTypeModeFilter.UNKNOWN;
                        // Composition is probed only for exactly one asset; other selections skip
                        // straight to the gates below.
                        if (m_ElementType == RenlaNix.CIPRemoteConstants.GridElementType.ASSET && m_ListID != null && m_ListID.Count == 1)
                        {
                            // This initial value requires VIEW on the selection and both in- and
                            // out-timecodes set. It only takes effect when GetComposition fails.
                            checkCompo = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET.VIEW, m_ListID.ToArray()) 
                                && m_TCIN != null && !m_TCIN.IsNull
                                && m_TCOUT != null && !m_TCOUT.IsNull ;

                            // On success, typeModeFilter is a bit set, and each flag below tests
                            // one bit with a mask.
                            if (Asset.GetComposition(m_ListID[0], out typeModeFilter))
                            {
                                isTrain = (typeModeFilter & CIPRemoteConstants.AssetItemTypeModeFilter.Train) == CIPRemoteConstants.AssetItemTypeModeFilter.Train;
                                isProtectedByPL = (typeModeFilter & CIPRemoteConstants.AssetItemTypeModeFilter.ProtectedPlayList) == CIPRemoteConstants.AssetItemTypeModeFilter.ProtectedPlayList;
                                isProtectedByServer = (typeModeFilter & CIPRemoteConstants.AssetItemTypeModeFilter.ProtectedServer) == CIPRemoteConstants.AssetItemTypeModeFilter.ProtectedServer;
                                isFile = (typeModeFilter & CIPRemoteConstants.AssetItemTypeModeFilter.File) == CIPRemoteConstants.AssetItemTypeModeFilter.File;
                                // Overwrites the rights and timecode result above. When
                                // GetComposition succeeds, only assets built as fill-and-key or
                                // multistory pass, even if the user lacks VIEW or the timecodes
                                // are unset.
                                checkCompo = (typeModeFilter & CIPRemoteConstants.AssetItemTypeModeFilter.FillAndKey) == CIPRemoteConstants.AssetItemTypeModeFilter.FillAndKey ||
                                             (typeModeFilter & CIPRemoteConstants.AssetItemTypeModeFilter.Multistory) == CIPRemoteConstants.AssetItemTypeModeFilter.Multistory;
                            }
                        }

                        // Send To needs a composed asset that is protected by playlist or by
                        // server. For example, a multistory asset with only the Train bit leaves
                        // Send To disabled.
                        if (checkCompo && (isProtectedByPL || isProtectedByServer))
                        {
                            tsmiSendTo.Enabled = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET.VIEW, m_ListID.ToArray());
                            m_SentoMenu.ListID = m_ListID;
                        }
                        else
                            tsmiSendTo.Enabled = false;


                        // The condition reduces to PL or Train or Server, because the server test
                        // already excludes trains. For example, a Train plus Multistory asset
                        // enables backup whenever the user has VIEW.
                        if (checkCompo && (isProtectedByPL || isTrain || (isProtectedByServer && !isTrain)))
                        {
                            tsmiBckNearline.Enabled = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET.VIEW, m_ListID.ToArray());
                            m_BckNearline.ListID = m_ListID;
                        }
                        else
                            tsmiBckNearline.Enabled = false;


                        // Restore ends up disabled in both branches. In the train case, the
                        // restore helper still receives the selection.
                        if (checkCompo && isTrain)
                        {
                            tsmiRestore.Enabled = false;
                            m_RestoreToXT.ListID = m_ListID;
                        }
                        else
                            tsmiRestore.Enabled = false;

                        // GigE copy needs only playlist protection on a composed asset; no rights
                        // call is made here.
                        if (checkCompo && isProtectedByPL)
                        {
                            tsmiCopyByGigE.Enabled = true;
                            m_CopyByGigE.ListID = m_ListID;
                        }
                        else
                            tsmiCopyByGigE.Enabled = false;

                        // This gate and the following ones (publish, key clip, unlink, rename,
                        // date) need a composed asset that is not a train, and then fall back to
                        // the matching ICan rule.
                        if (checkCompo && !isTrain)
                            tsmiPublish.Enabled = ICanPublish(m_ListID.ToArray());
                        else
                            tsmiPublish.Enabled = false;

                        if (checkCompo && !isTrain)
                            tsmiViewKeyClip.Enabled = ICanViewKeyClip(m_ListID[0]);
                        else
                            tsmiViewKeyClip.Enabled = false;

                        if (checkCompo && !isTrain)
                            tsmiUnlink.Enabled = ICanUnLinkAsset(m_ListID);
                        else
                            tsmiUnlink.Enabled = false;

                        if (checkCompo && !isTrain)
                            tsmiRename.Enabled = ICanModify(m_ListID);
                        else
                            tsmiRename.Enabled = false;

                        if (checkCompo && !isTrain)
                            tsmiModifyTCDate.Enabled = ICanModify(m_ListID);
                        else
                            tsmiModifyTCDate.Enabled = false;

                        // The condition is false only when the asset is protected by server alone
                        // and is not a file. For example, Server-only gives disabled, Server plus
                        // File gives enabled, and no protection at all gives enabled.
                        if (checkCompo && !isTrain && (isFile || (isProtectedByPL || (!isProtectedByPL && !isProtectedByServer))))
                            tsmiProtect.Enabled = ICanProtect(m_ListID);
                        else
                            tsmiProtect.Enabled = false;

                        if (checkCompo && !isTrain && (isFile || (isProtectedByPL || (!isProtectedByPL && !isProtectedByServer))))
                            tsmiUnprotect.Enabled = ICanUnprotect(m_ListID);
                        else
                            tsmiUnprotect.Enabled = false;

                        // Duplicate and move also require the File bit, on top of the non-train
                        // composed test.
                        if (checkCompo && !isTrain && isFile)
                            tsmiDuplicate.Enabled = ICanDuplicate(m_ListID[0]);
                        else
                            tsmiDuplicate.Enabled = false;

                        if (checkCompo && !isTrain && isFile)
                            tsmiMove.Enabled = ICanMove(m_ListID[0]);
                        else
                            tsmiMove.Enabled = false;

                        // This block reads the player without a null check. In control-panel mode
                        // with no player, it throws and the catch below logs the error.
                        if (m_PlayerControler.IsLinkedToPGM && m_PlayerControler.IsLoResPlayer)                            
                        {
                            if (m_VideoDisplayIsLinkedToPlayer)
                            {
                                tsmiShowHideVideoDisplay.Enabled = m_PlayerControler.IsVideoPanelExistAndOpenableAnyWhere;
                            }
                            else
                            {
                                tsmiShowHideVideoDisplay.Enabled = m_PlayerControler.IsVideoPanelOpenAnyWhere;
                            }
                        }                        
                        else
                        {
                            // When the player is not a low-res player linked to PGM, the entry
                            // follows whether the player's current channel is free. The channel
                            // number is narrowed to a byte for the lookup.
                            tsmiShowHideVideoDisplay.Enabled = VideoPanel.VideoPanel.sIsChannelAvailable(m_PlayerControler.PlayerSerialNumber, (byte)m_PlayerControler.CurrentChannelInfo.ChannelNum);
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }

        /// <summary>
        /// Reports protection from the database. For an asset, it counts matching clip items; for
        /// an asset item, it tests the protected bit of that one item. Any query or conversion
        /// failure returns false.
        /// </summary>
        public bool IsIpProtected(int _assetID)
        {
            bool retVal = false;
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            object oBuff = null;
            try
            {
                if (_assetID > 0)
                {
                    StringBuilder sb = new StringBuilder();

                    ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("IsIpProtected", CLogClassID);
                    switch (m_ElementType)
                    {
                        case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                            // Counts online clip items of the asset that are in OK status, not
                            // trains, and have the protected bit set. One such item is enough to
                            // return true.
                            sb.Append("SELECT COUNT(ID) FROM AssetItem WHERE Online = " + (short)CIPRemoteConstants.OnlineStatus.OK + " AND Status = " + (short)CIPRemoteConstants.AssetStatus.OK +
                                " AND ProtectedStatus & " + (short)CIPRemoteConstants._assetItemIsProtected + " = " + (short)CIPRemoteConstants._assetItemIsProtected + " AND Type = "+ (short)CIPRemoteConstants.AssetItemType.CLIP + " AND IsTrain = 0 AND AssetID = @1");
                            if (ipRemoteDB.Scalar(ref oBuff, sb.ToString(), _assetID) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                            {
                                // The scalar is parsed from its string form, so any numeric type
                                // returned by the driver works.
                                if (oBuff != null && int.Parse(oBuff.ToString()) > 0)
                                {
                                    retVal = true;
                                    // This break leaves the switch early; the break after the if
                                    // does the same for the other paths.
                                    break;
                                }
                            }
                            break;
                        case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                            // Only rows with a non-zero LsmID are read. A missing row leaves oBuff
                            // null and the result false.
                            sb.Append("SELECT ProtectedStatus FROM AssetItem WHERE Online = "+ (short)CIPRemoteConstants.OnlineStatus.OK + " AND Status = " + (short)CIPRemoteConstants.AssetStatus.OK+
                                " AND LsmID <> 0 AND ID=@1");
                            if (ipRemoteDB.Scalar(ref oBuff, sb.ToString(), _assetID) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                            {
                                if (oBuff != null && oBuff != DBNull.Value)
                                {
                                    // Unboxing with (short) needs the value boxed as a short. Any
                                    // other type throws, and the catch returns false.
                                    short protectedStatus = (short)oBuff;
                                    if ((protectedStatus & (short)CIPRemoteConstants._assetItemIsProtected) == (short)CIPRemoteConstants._assetItemIsProtected)
                                        retVal = true;
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
                retVal = false;
            }
            finally
            {
                // The connection is destroyed on every path, and errors from Destroy are logged
                // instead of thrown.
                try
                {
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(CLogClassID, ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Checks all four item kinds, which gives the same result as passing a null choice to the
        /// overload below.
        /// </summary>
        private bool IsAssetProtected(int _assetID, ref string _clipName)
        {
            bool retVal = false;
            try
            {
                SelectedAssetItemsChoice userChoice = new SelectedAssetItemsChoice();
                userChoice.HRClip = true;
                userChoice.HRFile = true;
                userChoice.LRClip = true;
                userChoice.LRFile = true;

                retVal = IsAssetProtected(_assetID, ref _clipName, userChoice);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            return retVal;
        }

        /// <summary>
        /// Walks the asset's items in Mode order and stops at the first one of a checked kind that
        /// is protected. It returns true and fills _clipName with that item's name; otherwise it
        /// returns false with an empty name.
        /// </summary>
        private bool IsAssetProtected(int _assetID, ref string _clipName, SelectedAssetItemsChoice _userChoice)
        {
            bool retVal = false;
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            SqlDataReader dataReader = null;
            string strSQL = "";
            int assetItemID = -1;
            byte assetItemMode = 255;
            byte assetItemType = 255;
            // Cleared first so that the caller sees an empty name unless a protected item is
            // found.
            _clipName = "";
            try
            {
                if (_assetID > 0)
                {                    
                    ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("IsAssetProtected", CLogClassID);
                    strSQL = "SELECT ID, Mode, Type FROM AssetItem WHERE AssetID = @1 ORDER BY MODE";
                    if (ipRemoteDB.Select(
                        ref dataReader,
                        strSQL,
                        _assetID) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                    {
                        // The loop ends at the end of the rows or as soon as a protected item is
                        // found; the break further down ends it the same way.
                        while (dataReader.Read() && !retVal)
                        {
                            // Reset for each row, so a null column never inherits the previous
                            // row's value.
                            assetItemID = -1;
                            assetItemMode = 255;
                            assetItemType = 255;
                            bool check = false;
                            // A row with a null ID is skipped entirely.
                            if (!dataReader.IsDBNull(0))
                            {
                                assetItemID = dataReader.GetInt32(0);
                                if (!dataReader.IsDBNull(1))
                                    assetItemMode = dataReader.GetByte(1);
                                if (!dataReader.IsDBNull(2))
                                    assetItemType = dataReader.GetByte(2);
 
                                // Check
                                if(assetItemMode == 0 && assetItemType == 1)
                                {
                                    // Mode 0 with type 1 is gated by HRClip, mode 0 with type 2 by
                                    // HRFile, mode 1 with type 1 by LRClip, and mode 1 with type 2
                                    // by LRFile. A null choice checks all four. Any other pair,
                                    // including the 255 left by a null column, is never checked.
                                    if (_userChoice == null || _userChoice.HRClip)
                                    {                                                                                                                                       
                                        check = true;
                                    }
                                }
                                if (assetItemMode == 0 && assetItemType == 2)
                                {
                                    if (_userChoice == null || _userChoice.HRFile)
                                    {                                                                                
                                        check = true;
                                    }
                                }
                                if (assetItemMode == 1 && assetItemType == 1)
                                {
                                    if (_userChoice == null || _userChoice.LRClip)
                                    {
                                        check = true;
                                    }
                                }
                                if (assetItemMode == 1 && assetItemType == 2)
                                {
                                    if ( _userChoice == null || _userChoice.LRFile)
                                    {
                                        check = true;                                        
                                    }
                                }

                                if (check)
                                {
                                    // Each candidate item opens its own connection through
                                    // IsAssetItemProtected while this reader is still open.
                                    if (IsAssetItemProtected(assetItemID))
                                    {
                                        retVal = true;
                                        // The returned name is what DoDelete and DeleteBinXT show
                                        // in their protection messages.
                                        _clipName = GetAssetItemName(assetItemID);
                                        break;
                                    }
                                }
                            }
                        }
                        // Closed here on the normal path; the finally block closes it if an
                        // exception skipped this.
                        dataReader.Close();
                        dataReader = null;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
                retVal = false;
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(CLogClassID, ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Unlike IsIpProtected, any non-zero ProtectedStatus counts, not just the protected bit.
        /// Only online items in OK status with a non-zero LsmID can return true.
        /// </summary>
        public bool IsAssetItemProtected(int _assetItemID)
        {
            bool retVal = false;
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            object oBuff = null;
            try
            {
                if (_assetItemID > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("SELECT ProtectedStatus FROM AssetItem WHERE Online = " + (short)CIPRemoteConstants.OnlineStatus.OK + " AND Status = " + (short)CIPRemoteConstants.AssetStatus.OK +
                                " AND LsmID <> 0 AND ID=@1");
                    ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("IsAssetItemProtected", CLogClassID);
                    if (ipRemoteDB.Scalar(ref oBuff, sb.ToString(), _assetItemID) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                    {
                        // The value must be boxed as Int16; any other type leaves the result false
                        // without throwing.
                        if (oBuff != null && oBuff != DBNull.Value && oBuff is Int16)
                        {
                            Int16 protectedStatus = (Int16)oBuff;
                            if (protectedStatus != 0)
                                retVal = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
                retVal = false;
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(CLogClassID, ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns true when the item's Type is anything other than CLIP. A missing row, a null
        /// value or a non-byte scalar all give false.
        /// </summary>
        public bool IsAssetItemFile(int _assetItemID)
        {
            bool retVal = false;
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            object oBuff = null;
            try
            {
                if (_assetItemID > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("SELECT Type FROM AssetItem WHERE ID=@1");
                    ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("IsAssetItemProtected", CLogClassID);
                    if (ipRemoteDB.Scalar(ref oBuff, sb.ToString(), _assetItemID) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                    {
                        if (oBuff != null && oBuff != DBNull.Value && oBuff is byte)
                        {
                            byte AssetItemType = (byte)oBuff;
                            if (AssetItemType != (byte)CIPRemoteConstants.AssetItemType.CLIP)
                                retVal = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
                retVal = false;
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(CLogClassID, ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Builds a display label for an asset item that is online and in OK status, or returns an
        /// empty string. For example, Name "Goal", LsmID 7, Camera "A" and LsmNum 3 give "Goal
        /// (007A/03) ", with the trailing space.
        /// </summary>
        public string GetAssetItemName(int _assetID)
        {
            string retVal = "";
            string strSQL = "";
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            SqlDataReader dataReader = null;

            try
            {
                if (_assetID > 0)
                {
                    ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetAssetItemName", CLogClassID);                    
                    strSQL = "SELECT Name,LsmID,Camera,LsmNum FROM AssetItem WHERE Online = "+ (short)CIPRemoteConstants.OnlineStatus.OK + " AND Status = " + (short)CIPRemoteConstants.AssetStatus.OK
                             +" AND ID=@1";
                    
                    if (ipRemoteDB.Select(
                        ref dataReader,
                        strSQL,
                        _assetID) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                    {
                        if (dataReader.Read())
                        {
                            retVal = dataReader.GetString(0).Trim();
                            // LsmID is padded to three digits and LsmNum to two. If a typed getter
                            // throws on a null or differently typed column, the catch leaves
                            // retVal holding only the trimmed name.
                            retVal = retVal + " (" + 
                                     dataReader.GetInt16(1).ToString("000") + 
                                     dataReader.GetString(2).Trim() + "/" +
                                     dataReader.GetByte(3).ToString("00") + ") "
                                     ;
                                 
                        }

                        dataReader.Close();
                        dataReader = null;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(CLogClassID, ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns false for every input, so each !IsRecSelected test in the rules below passes.
        /// </summary>
        public bool IsRecSelected(List<int> _ListID)
        {
            return false;
        }

        /// <summary>
        /// An empty or null list gives false. Otherwise the result is the DELETE right for the
        /// element type, checked over the whole list.
        /// </summary>
        public bool ICanDelete(List<int> _ListID)
        {
            bool retVal = false;

            try
            {
                if ((_ListID != null) && (_ListID.Count > 0))
                {
                    switch (m_ElementType)
                    {
                        case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                            retVal = !IsRecSelected(m_ListID) && UserManager.CUserManager.UserManager.CanI(UserManager.ASSET.DELETE, _ListID.ToArray()); 
                            break;
                        case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                            retVal = !IsRecSelected(m_ListID) && UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.DELETE, _ListID.ToArray());
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            return retVal;
        }

        /// <summary>
        /// Allows linking only when the user has the LINK right, none of the selected assets
        /// already belongs to a multistory or fill-and-key group, and every selected row passes the
        /// count filter. Any exception, including an empty asset list, returns false.
        /// </summary>
        public bool ICanLink(List<int> _ListID)
        {
            bool returnValue = false;
            object buffer = null;
            bool bHaveReadRights = false;
            StringBuilder rawSQL = null;
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            SqlDataReader dataReader = null;
            try
            {
                // The connection is opened before the list is checked, so it is created and
                // destroyed even for an empty selection.
                ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("ICanLink", CLogClassID);
                if (_ListID != null && _ListID.Count > 0)
                {
                    switch (m_ElementType)
                    {
                        case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                            bHaveReadRights = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET.LINK, _ListID.ToArray());
                            break;
                        case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                            bHaveReadRights = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.LINK, _ListID.ToArray());
                            break;                            
                    }

                    // Despite its name, this flag holds the LINK right for the element type.
                    if (bHaveReadRights)
                    {
                        #region check au moins 1 clip multistorie ou cache cut
                        //On recupere les id asset a partir des id asset item
                        List<int> assetIds = new List<int>();
                        switch (m_ElementType)
                        {
                            case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                                assetIds = _ListID;
                                break;
                            case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                                // Builds the IN list by appending "id, " for each ID and then
                                // cutting the last two characters. For example, 5 and 9 give "(5,
                                // 9)".
                                string sqlS = "select AssetID from AssetItem where AssetItem.Id in (";

                                foreach (int item in _ListID)
                                {
                                    sqlS = sqlS + item + ", ";
                                }
                                // With an empty list this Substring call would get a negative
                                // length; the list was already checked to be non-empty above.
                                sqlS = sqlS.Substring(0, sqlS.Length - 2) + ")";

                                if (ipRemoteDB.Select(ref dataReader, sqlS) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                                {
                                    while (dataReader.Read())
                                    {
                                        assetIds.Add(dataReader.GetInt32(0));
                                    }
                                    dataReader.Close();
                                    dataReader = null;
                                }
                                break;
                        }

                        #region check s'il y a au moins 1 asset qui a le multistorie, cut ou montage-cache de rempli
                        // The asset IDs come from the selection directly or from the item lookup
                        // above. If the lookup returned no rows, the Substring below throws and
                        // the catch returns false.
                        string sql = "select distinct MSListID, FillAndKeyID from Asset where (MSListID > 0 or FillAndKeyID > 0) and Id in (";
                        string param = string.Empty;
                        foreach (int item in assetIds)
                        {
                            param = param + item + ", ";
                        }
                        param = param.Substring(0, param.Length - 2);
                        sql = sql + param + ")";
                        int assetInfoCount = 0;
                        if (ipRemoteDB.Select(ref dataReader, sql) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                        {
                            // The loop stops after the first row, so the count is 0 or 1. It only
                            // shows whether any selected asset is already grouped.
                            while (dataReader.Read())
                            {
                                assetInfoCount++;
                                break;
                            }            
                            dataReader.Close();
                            dataReader = null;

                            // Any grouped asset blocks linking.
                            if (assetInfoCount == 1)
                            {
                                returnValue = false;  
                            }
                            else
                            {
                                #region On n'autorise pas à faire le Link s'il y a au moins un clip s'il existe un asset HiRes
                                // Counts the selected rows that are not in a multistory list and
                                // have no online train item. Linking is allowed only when this
                                // count equals the number of selected rows.
                                rawSQL = new StringBuilder();

                                switch (m_ElementType)
                                {
                                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                                        rawSQL.Append("SELECT COUNT(Asset.ID) FROM Asset "+
                                            "WHERE Asset.MSListID IS NULL AND " +
                                            "( SELECT Count(AssetItem.ID) FROM AssetItem WHERE AssetItem.AssetID = Asset.ID AND Online = " + (short)CIPRemoteConstants.OnlineStatus.OK + " AND Status = " + (short)CIPRemoteConstants.AssetStatus.OK + " AND IsTrain = 1) = 0 " +
                                            "AND ID IN (");
                                        break;
                                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                                        rawSQL.Append("SELECT COUNT(AssetItem.ID) FROM AssetItem, Asset " +
                                            "WHERE AssetItem.AssetID = Asset.ID  AND Asset.MSListID IS NULL AND AssetItem.Online = " + (short)CIPRemoteConstants.OnlineStatus.OK + " AND AssetItem.Status = " + (short)CIPRemoteConstants.AssetStatus.OK + " AND AssetItem.IsTrain <> 1 " +
                                            "AND AssetItem.ID IN (");
                                        break;
                                }

                                foreach (int id in _ListID)
                                    rawSQL.Append(id.ToString() + ",");
                                // Overwrites the trailing comma with the closing parenthesis. For
                                // example, "ID IN (5,9," becomes "ID IN (5,9)".
                                rawSQL[rawSQL.Length - 1] = ')';

                                //if train are selected, no relations (count must be 0)
                                if (ipRemoteDB.ExecScalar(ref buffer, rawSQL.ToString(), true) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                                {
                                    // Duplicate IDs make this equality fail. For example, [4, 4]
                                    // counts one row against a list length of 2, which returns
                                    // false.
                                    if (_ListID.Count == Convert.ToInt32(buffer.ToString()))
                                    {
                                        returnValue = true;
                                    }
                                }
                                #endregion
                            }                            
                        }                      

                        #endregion
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
                returnValue = false;
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader=null;
                    }
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(CLogClassID, ex);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Allows unlinking when the selection maps to exactly one distinct multistory or
        /// fill-and-key group, and at least one selected ID passes both the UNLINK right and the
        /// count query below. Any exception returns false.
        /// </summary>
        public bool ICanUnLinkAsset(List<int> _IDs)
        {
            bool returnValue = false;
            object buffer = null;
            bool bHaveAssetRights = false;
            StringBuilder rawSQL = null;
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            SqlDataReader dataReader = null;
            try
            {
                // The null and empty test reads the field, while the queries use _IDs. RefreshMenu
                // and the click handler both pass m_ListID, so the two are the same list there.
                if (this.m_ListID != null && this.m_ListID.Count > 0)
                {
                    //On recupere les id asset a partir des id asset item
                    List<int> assetIds = new List<int>();
                    ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("ICanUnLinkAsset", CLogClassID);
                    switch (m_ElementType)
                    {
                        case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                            assetIds = _IDs;                            
                            break;
                        case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                            string sqlS = "select AssetID from AssetItem where AssetItem.Id in (";

                            foreach (int item in _IDs)
                            {
                                sqlS = sqlS + item + ", ";
                            }
                            sqlS = sqlS.Substring(0, sqlS.Length - 2) + ")";

                            if (ipRemoteDB.Select(ref dataReader, sqlS) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                            {
                                while (dataReader.Read())
                                {
                                    assetIds.Add(dataReader.GetInt32(0));
                                }
                                dataReader.Close();
                                dataReader = null;
                            }
                            break;
                    }

                    #region check s'il y a au moins 1 asset qui a le multistorie, cut ou montage-cache de rempli
                    string sql = "select distinct MSListID, FillAndKeyID from Asset where (MSListID > 0 or FillAndKeyID > 0) and Id in (";
                    string param = string.Empty;
                    foreach (int item in assetIds)
                    {
                        param = param + item + ", ";
                    }
                    param = param.Substring(0, param.Length - 2);
                    sql = sql + param + ")";
                    // Counts distinct (MSListID, FillAndKeyID) pairs, stopping at 2. For example,
                    // two assets in one multistory list with no fill-and-key ID give one pair and
                    // pass.
                    int assetInfoCount = 0;
                    int currentMSListID = 0;
                    int currentFillAndKeyID = 0;
                    if (ipRemoteDB.Select(ref dataReader, sql) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                    {
                        while (dataReader.Read())
                        {
                            assetInfoCount++;
                            if (assetInfoCount > 1)
                            {
                                break;
                            }
                            // The IDs of the first group are kept so that the test below can
                            // confirm it is a real group.
                            if (!dataReader.IsDBNull(0))
                                currentMSListID = dataReader.GetInt32(0);
                            if (!dataReader.IsDBNull(1))
                                currentFillAndKeyID = dataReader.GetInt32(1);
                        }
                        dataReader.Close();
                        dataReader = null;


                        //Si plus qu'un seul multistorie, cut ou montage-cache de rempli, alors on ne peut pas faire le unlinkAsset
                        if (assetInfoCount != 1)
                        {
                            returnValue = false;
                        }
                        else
                        {
                            // A single distinct pair with both IDs at 0 or null is treated as no
                            // group.
                            if (currentMSListID > 0 || currentFillAndKeyID > 0)
                            {
                                // The first ID that passes both its right and its count query
                                // makes the result true and ends the loop. IDs without the right
                                // are skipped.
                                for (int i = 0; i < _IDs.Count; i++)
                                {
                                    #region l'user a-t-il le droit au link pour chaque mode (assetitem si hires ou fillandkey low res, sinon asset)
                                    bHaveAssetRights = false;
                                    rawSQL = new StringBuilder();
                                    switch (m_ElementType)
                                    {
                                        case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                                            bHaveAssetRights = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET.UNLINK, _IDs[i]);
                                            break;
                                        case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                                            bHaveAssetRights = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.UNLINK, _IDs[i]);
                                            break;
                                    }
                                    #endregion
                                    if (bHaveAssetRights)
                                    {
                                        rawSQL = new StringBuilder();
                                        switch (m_ElementType)
                                        {
                                            case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                                                // For an asset, the asset must be grouped and must
                                                // have no online, OK item with LsmID 0 and Type 1.
                                                rawSQL.Append("SELECT COUNT(Asset.ID) FROM Asset " +
                                                    "WHERE (Asset.MSListID IS NOT NULL OR Asset.FillAndKeyID IS NOT NULL) AND " +
                                                    "( SELECT Count(AssetItem.ID) FROM AssetItem WHERE AssetItem.AssetID = Asset.ID AND Online = " + (short)CIPRemoteConstants.OnlineStatus.OK + " AND Status = " + (short)CIPRemoteConstants.AssetStatus.OK + " AND (LsmID = 0 AND Type = 1)) = 0 " +
                                                    "AND ID = " + _IDs[i]);
                                                break;
                                            case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                                                // For an item, it must be online and OK, its asset
                                                // must be grouped, and it must have a non-zero LsmID
                                                // or a Type other than 1.
                                                rawSQL.Append("SELECT COUNT(AssetItem.ID) FROM AssetItem, Asset " +
                                                    "WHERE AssetItem.AssetID = Asset.ID  AND (Asset.MSListID IS NOT NULL OR Asset.FillAndKeyID IS NOT NULL )AND AssetItem.Online = " + (short)CIPRemoteConstants.OnlineStatus.OK + " AND AssetItem.Status = " + (short)CIPRemoteConstants.AssetStatus.OK + " AND (AssetItem.LsmID <> 0 OR AssetItem.Type <> 1) " +
                                                    "AND AssetItem.ID = " + _IDs[i]);
                                                break;
                                        }
                                        
                                        if (ipRemoteDB.ExecScalar(ref buffer, rawSQL.ToString(), true) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                                        {
                                            if(System.Convert.ToInt32(buffer.ToString()) >= 1)
                                            {
                                                returnValue = true;
                                                break;
                                            }
                                        }

                                    }                                    
                                }
                            }                            
                            else
                            {
                                returnValue = false;
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
                returnValue = false;
            }
            finally
            {
                try
                {
                    if(dataReader != null)
                    {
                        dataReader.Close();
                        dataReader=null;
                    }

                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(CLogClassID, ex);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Allows copy when the user may add asset items and every selected row passes the filter
        /// below. A missing right, an empty list or any exception all give false.
        /// </summary>
        public bool ICanCopy(List<int> _ListID)
        {
            bool retVal = false;
            object oBuff = null;
            StringBuilder sql = null;
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            try
            {
                // The ADD right is checked with -1 rather than with a specific ID.
                if (UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.ADD, -1))
                {
                    if ((_ListID != null) && (_ListID.Count > 0))
                    {
                        sql = new StringBuilder();
                        switch (m_ElementType)
                        {
                            case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                                // For assets, the asset must not be in a multistory list and must
                                // have no online, OK item with LsmID 0.
                                sql.Append("SELECT COUNT(Asset.ID) FROM Asset " +
                                    "WHERE Asset.MSListID IS NULL AND " +
                                    "( SELECT Count(AssetItem.ID) FROM AssetItem WHERE AssetItem.AssetID = Asset.ID AND Online = " + (short)CIPRemoteConstants.OnlineStatus.OK + " AND Status = " + (short)CIPRemoteConstants.AssetStatus.OK + " AND LsmID  = 0) = 0 " +
                                    "AND ID IN (");
                                break;
                            case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                                sql.Append("SELECT COUNT(AssetItem.ID) FROM AssetItem, Asset " +
                                    "WHERE AssetItem.AssetID = Asset.ID  AND Asset.MSListID IS NULL AND AssetItem.Online = " + (short)CIPRemoteConstants.OnlineStatus.OK + " AND AssetItem.Status = " + (short)CIPRemoteConstants.AssetStatus.OK + " AND AssetItem.LsmID <> 0 " +
                                    "AND AssetItem.ID IN (");
                                break;
                        }

                        foreach (int id in _ListID)
                            sql.Append(id.ToString() + ",");
                        sql[sql.Length - 1] = ')';

                        ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("ICanCopy", CLogClassID);
                        if (ipRemoteDB.ExecScalar(ref oBuff, sql.ToString(), true) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                        {
                            // Every selected ID must match for copy to be allowed. For example,
                            // three IDs with a count of 2 give false, and so do duplicate IDs in
                            // the list.
                            if (_ListID.Count == Convert.ToInt32(oBuff.ToString()))
                            {
                                retVal = true;
                            }
                        }
                    }
                    else
                        retVal = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
                retVal = false;
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(CLogClassID, ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Requires the LINK right for the element type. With several rows it allows protection
        /// without querying; with one row it allows it only when IsIpProtected reports that row as
        /// not yet protected.
        /// </summary>
        public bool ICanProtect(List<int> _ListID)
        {
            bool retVal = false;
            try
            {
                if ((_ListID != null) && (_ListID.Count > 0))
                {
                    if (m_ElementType == RenlaNix.CIPRemoteConstants.GridElementType.ASSET)
                        retVal = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET.LINK, _ListID.ToArray());
                    else
                        retVal = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.LINK, _ListID.ToArray());
                    if (retVal && !IsRecSelected(_ListID))
                    {
                        retVal = false;
                        if (_ListID.Count > 1)
                            retVal = true;
                        else
                        {
                            if (!IsIpProtected(_ListID[0]))
                                retVal = true;
                        }
                    }
                    else
                        retVal = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            return retVal;
        }

        /// <summary>
        /// Mirror of ICanProtect: with one row, it allows unprotection only when IsIpProtected
        /// reports that row as protected.
        /// </summary>
        public bool ICanUnprotect(List<int> _ListID)
        {
            bool retVal = false;
            try
            {
                if ((_ListID != null) && (_ListID.Count > 0))
                {
                    if (m_ElementType == RenlaNix.CIPRemoteConstants.GridElementType.ASSET)
                        retVal = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET.LINK, _ListID.ToArray());
                    else
                        retVal = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.LINK, _ListID.ToArray());

                    if (retVal && !IsRecSelected(_ListID))
                    {
                        retVal = false;
                        if (_ListID.Count > 1)
                            retVal = true;
                        else
                        {
                            if (IsIpProtected(_ListID[0]))
                                retVal = true;
                        }
                    }
                    else
                        retVal = false;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            return retVal;
        }

        /// <summary>
        /// Requires the RESTORE right, then blocks every XT node listed below and allows any other
        /// node. A null list gives false; an empty list is still passed to CanI.
        /// </summary>
        public bool ICanRestore(List<int> _ListID)
        {
            bool retVal = false;
            try
            {
                if (_ListID != null)
                {
                    retVal = UserManager.CUserManager.UserManager.CanI(XTOPERATION.RESTORE, _ListID.ToArray());
                    if (retVal)
                    {
                        switch (CurrentSelectedNode)
                        {
                            case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.ProgramXT:
                            case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.SubClipXT:
                            case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.SubClipLRXT:
                            case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.PackageXT:
                            case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.MontageXT:
                            case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.PresentationXT:
                            case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.IngestXT:
                            case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.HighLightXT:
                                retVal = false;
                                break;
                            default:
                                retVal = true;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            return retVal;
        }

        /// <summary>
        /// Computes the modify right once per refresh and caches it. Asset grids check UPDATE on
        /// the IDs. Item grids look up the owning assets and check MODIFY on those.
        /// </summary>
        public bool ICanModify(List<int> _IDs)
        {

            bool retVal = false;

            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            SqlDataReader dataReader = null;
            try
            {
                // The connection is opened before the cache test, so a cache hit still creates and
                // destroys one.
                ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("ICanModify", CLogClassID);
                // When a cached value exists, it is returned without looking at _IDs.
                if (m_ICanModify_Cache == null)
                {
                    retVal = !IsRecSelected(m_ListID);
                    if (retVal)
                    {
                        switch (m_ElementType)
                        {
                            case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                                retVal = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET.UPDATE, _IDs.ToArray());
                                break;
                            case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                                // The inner catch swallows errors from the lookup or the rights
                                // call, leaving retVal at the value it had before.
                                try
                                {
                                    List<int> assetIDs = new List<int>();
                                    // This uses the connection made above, which the finally
                                    // block destroys.
                                    string sql = "select AssetId from AssetItem where AssetItem.Id in (";

                                    foreach (int item in _IDs)
                                    {
                                        sql = sql + item + ", ";
                                    }
                                    sql = sql.Substring(0, sql.Length - 2) + ")";

                                    if (ipRemoteDB.Select(ref dataReader, sql) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                                    {
                                        while (dataReader.Read())
                                        {
                                            assetIDs.Add(dataReader.GetInt32(0));
                                        }
                                        dataReader.Close();
                                        dataReader = null;
                                    }
                                    // Checked on the assets that own the items, not on the items
                                    // themselves.
                                    retVal = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET.MODIFY, assetIDs.ToArray());
                                }
                                catch (Exception)
                                { }
                                break;
                        }
                    }
                    // Stored even when false, so later calls in the same refresh skip the
                    // database.
                    m_ICanModify_Cache = retVal;
                }
                else
                    retVal = m_ICanModify_Cache.Value;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader=null;
                    }
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(CLogClassID, ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// A negative ID gives false. Otherwise the list overload runs with a one-element list and
        /// shares the same cache, so a multi-row result can answer a single-row question within the
        /// same refresh.
        /// </summary>
        public bool ICanModify(int _ID)
        {
            bool retVal = false;
            try
            {
                if (_ID >= 0)
                {
                    if (m_ICanModify_Cache == null)
                    {
                        List<int> ids = new List<int>();
                        ids.Add(_ID);
                        retVal = ICanModify(ids);
                        m_ICanModify_Cache = retVal;
                    }
                    else
                        retVal = m_ICanModify_Cache.Value;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            return retVal;
        }

        /// <summary>
        /// Returns false for every cache node. For other nodes it applies the same rights and
        /// filter as ICanCopy, and every selected row must pass.
        /// </summary>
        public bool ICanCopyByGigE(List<int> _ListID)
        {
            object oBuff = null;
            StringBuilder sql = null;
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            bool retVal = false;
            try
            {
                // cas des clips/projets en cache
                switch (CurrentSelectedNode)
                {
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheIngest:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheSubClip:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheSubClipLR:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheProgram:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CachePackage:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CachePresentation:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheMontage:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheSynthesis:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheRushes:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheDiffusion:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheFax:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheTraining:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheHighLight:
                        retVal = false;
                        break;
                    default:
                        // Without the ADD right, retVal keeps its initial false.
                        if (UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.ADD, -1))
                        {
                            if ((_ListID != null) && (_ListID.Count > 0))
                            {
                                sql = new StringBuilder();
                                switch (m_ElementType)
                                {
                                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                                        sql.Append("SELECT COUNT(Asset.ID) FROM Asset " +
                                            "WHERE Asset.MSListID IS NULL AND " +
                                            "( SELECT Count(AssetItem.ID) FROM AssetItem WHERE AssetItem.AssetID = Asset.ID AND Online = " + (short)CIPRemoteConstants.OnlineStatus.OK + " AND Status = " + (short)CIPRemoteConstants.AssetStatus.OK + " AND LsmID  = 0) = 0 " +
                                            "AND ID IN (");
                                        break;
                                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                                        sql.Append("SELECT COUNT(AssetItem.ID) FROM AssetItem, Asset " +
                                            "WHERE AssetItem.AssetID = Asset.ID  AND Asset.MSListID IS NULL AND AssetItem.Online = " + (short)CIPRemoteConstants.OnlineStatus.OK + " AND AssetItem.Status = " + (short)CIPRemoteConstants.AssetStatus.OK + " AND AssetItem.LsmID <> 0 " +
                                            "AND AssetItem.ID IN (");
                                        break;
                                }

                                foreach (int id in _ListID)
                                    sql.Append(id.ToString() + ",");
                                sql[sql.Length - 1] = ')';

                                ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("ICanCopy", CLogClassID);
                                if (ipRemoteDB.ExecScalar(ref oBuff, sql.ToString(), true) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                                {
                                    // Every selected ID must pass the filter. Otherwise retVal
                                    // keeps its initial false.
                                    if (_ListID.Count == Convert.ToInt32(oBuff.ToString()))
                                    {
                                        retVal = true;
                                    }
                                }
                            }
                            else
                                retVal = false;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(CLogClassID, ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Depends only on the tree node: false for cache nodes and true otherwise. The list
        /// argument is not read.
        /// </summary>
        public bool ICanBckNearline(List<int> _ListID)
        {
            bool retVal = true;
            try
            {
                switch (CurrentSelectedNode)
                {
                        // cas des clips/projets en cache
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheIngest:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheSubClip:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheSubClipLR:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheProgram:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CachePackage:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CachePresentation:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheMontage:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheSynthesis:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheRushes:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheDiffusion:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheFax:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheTraining:
                    case RenlaNix.CIPRemoteConstants.ClientDBTreeNodeType.CacheHighLight:
                        retVal = false;
                        break;
                    default:
                        retVal = true;
                        break;
                }
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            return retVal;
        }

        /// <summary>
        /// Opens the date-change form for one asset or one asset item; negative IDs are ignored.
        /// </summary>
        public void ModifyDate(int _ID)
        {
            try
            {
                if (_ID >= 0)
                {
                    switch (m_ElementType)
                    {
                        case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                            m_IPClipManager.ModifyDateClipWithFormFromAsset(_ID);
                            break;
                        case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                            m_IPClipManager.ModifyDateClipWithFormFromAssetItem(_ID);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }

        /// <summary>
        /// Multi-row form of the date change. It does not check the list; the clip manager receives
        /// it as is.
        /// </summary>
        public void ModifyDate(List<int> _Ids)
        {
            try
            {
                switch (m_ElementType)
                {
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                        m_IPClipManager.ModifyDateClipWithFormFromAsset(_Ids);
                        break;
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                        m_IPClipManager.ModifyDateClipWithFormFromAssetItem(_Ids);
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }

        /// <summary>
        /// Opens the edit form for several assets or asset items at once.
        /// </summary>
        public void Update(List<int> _Ids)
        {
            try
            {
                switch (m_ElementType)
                {
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                        m_IPClipManager.updateAssetWithForm(_Ids);
                        break;
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                        m_IPClipManager.updateAssetItemWithForm(_Ids);
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }

        /// <summary>
        /// Single-row edit; negative IDs are ignored.
        /// </summary>
        public void Update(int _ID)
        {
            try
            {
                if (_ID >= 0)
                {
                    switch (m_ElementType)
                    {
                        case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                            m_IPClipManager.updateAssetWithForm(_ID);
                            break;
                        case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                            m_IPClipManager.updateAssetItemWithForm(_ID);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }

        /// <summary>
        /// With no choice given, Delete shows the confirmation dialog before anything is removed.
        /// </summary>
        public void Delete(List<int> _ListID)
        {
            Delete(_ListID, null);
        }

        /// <summary>
        /// Forwards with forceDelete 0. Because the choice argument is what decides whether the
        /// dialog is skipped, a non-null choice deletes without asking.
        /// </summary>
        public void Delete(List < int > _ListID, SelectedAssetItemsChoice _userChoice)
        {
            Delete(_ListID, _userChoice, 0);
        }

        /// <summary>
        /// Decides whether to delete and with which force flag, then starts the work on a separate
        /// thread. A non-null choice skips the dialog and uses _forceDelete; a null choice asks the
        /// user and takes the force flag from the dialog.
        /// </summary>
        public void Delete(List<int> _ListID, SelectedAssetItemsChoice _userChoice, byte _forceDelete)
        {
            try
            {
                bool check = false;
                byte forceDelete = 0;
                if (_userChoice != null)
                {
                    check = true;
                    forceDelete = _forceDelete;
                }
                else
                {
                    // The using block disposes the dialog once its answers have been read.
                    using (DeleteClip frmDelete = new DeleteClip(_ListID.Count))
                    {
                        ScreenManager.ScreenManager.SetFormLocation(frmDelete, c);
                        // Only a Yes answer starts the deletion; any other result leaves check
                        // false.
                        check = (frmDelete.ShowDialog(c) == System.Windows.Forms.DialogResult.Yes);
                        forceDelete = frmDelete.ForceDelete;
                    }
                }
                if (check)
                {
                    // The 1024 * 10 argument asks for a 10240-byte maximum stack. The thread is
                    // not marked as background, so it keeps the process alive until it finishes.
                    new Thread(new ParameterizedThreadStart(this.DoDelete), 1024 * 10).Start(new DeleteAssetParameters(_ListID, _userChoice, forceDelete));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }

        /// <summary>
        /// Worker body started by Delete. It deletes each ID in turn under the static lock, skips
        /// protected ones with an error entry, and reports progress to the wait form when one
        /// exists.
        /// </summary>
        private void DoDelete(object _params)
        {
            Guid idOperation = Guid.Empty;
            List<RenlaNix.Operation> ops = null;
            try
            {
                // Holding the lock for the whole list means a second Delete started meanwhile
                // waits and then runs its own list afterwards.
                lock (s_lockDoDelete)
                {
                    // Any other argument type does nothing.
                    if (_params is DeleteAssetParameters)
                    {
                        List<int> _ListID = ((DeleteAssetParameters)_params).ListID;
                        SelectedAssetItemsChoice _userChoice = ((DeleteAssetParameters)_params).UserChoice;
                        byte forceDelete = ((DeleteAssetParameters)_params).ForceDelete;

                        // The progress operation is registered only when a wait form manager
                        // exists; every later progress call checks it again.
                        if (RenlaNix.StaticWaitForm.Manager != null)
                        {
                            ops = new List<RenlaNix.Operation>();
                            RenlaNix.Operation op = new RenlaNix.Operation(RenlaNix.Operation.OperationType.LOOP, "Deleting " + _ListID.Count.ToString() + " clips...");
                            idOperation = op.Guid;
                            ops.Add(op);
                            RenlaNix.StaticWaitForm.Manager.AddOperation(ops);
                            RenlaNix.StaticWaitForm.Manager.SetOperationRunning(idOperation);
                        }

                        for (int i = 0; i < _ListID.Count; i++)
                        {
                            if (RenlaNix.StaticWaitForm.Manager != null)
                            {
                                // Progress is reported before each item, so it reaches
                                // (count-1)/count but not 100 in the loop. For example, with 4
                                // items it reports 0, 25, 50 and 75, and the finished status
                                // follows the loop.
                                byte percent = (byte)(((double)((double)i / (double)_ListID.Count)) * 100);
                                RenlaNix.StaticWaitForm.Manager.SetOperationRunning(idOperation, percent);
                            }

                            switch (m_ElementType)
                            {
                                case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                                    string clipName = null;
                                    // Asset deletion honours the user choice when checking
                                    // protection and passes the same choice to deleteAsset.
                                    if (IsAssetProtected(_ListID[i], ref clipName, _userChoice))
                                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTDELETECLIPPROTECTED", clipName);
                                    else
                                        m_IPClipManager.deleteAsset(_ListID[i], forceDelete, _userChoice);
                                    break;
                                case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                                    // Item deletion ignores the user choice and checks the single
                                    // item.
                                    if (IsAssetItemProtected(_ListID[i]))
                                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTDELETECLIPPROTECTED", GetAssetItemName(_ListID[i]));
                                    else
                                        m_IPClipManager.deleteAssetItem(_ListID[i], forceDelete);
                                    break;
                            }
                        }
                        // Clearing the ID marks success, so the finally block does not flag a
                        // failure.
                        if (RenlaNix.StaticWaitForm.Manager != null)
                        {
                            RenlaNix.StaticWaitForm.Manager.SetOperationStatus(idOperation, RenlaNix.Operation.OperationStatus.FINISHED);
                            idOperation = Guid.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            finally
            {
                // Errors here are swallowed, so cleanup problems never escape the worker thread.
                try
                {
                    if (RenlaNix.StaticWaitForm.Manager != null)
                    {
                        // A non-empty ID means an exception interrupted the loop, so the operation
                        // is marked as failed before it is removed.
                        if (idOperation != Guid.Empty)
                        {
                            RenlaNix.StaticWaitForm.Manager.SetOperationStatus(idOperation, RenlaNix.Operation.OperationStatus.FAIL);
                        }
                        RenlaNix.StaticWaitForm.Manager.RemoveOperation(ops);
                    }
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Lets the user pick which item kinds to delete, then calls Delete with that choice.
        /// Because the choice is non-null, no second confirmation is shown.
        /// </summary>
        public void DeleteSelectedAssetItems(List<int> _ListID)
        {
            frmSelectAssetItems frmSelect = null;
            SelectedAssetItemsChoice assetItemsChoice = null;
            try
            {
                assetItemsChoice = new SelectedAssetItemsChoice();
                frmSelect = new frmSelectAssetItems();
                // The dialog is placed relative to this menu, while the plain Delete dialog uses
                // c.
                ScreenManager.ScreenManager.SetFormLocation(frmSelect, this);
                if (frmSelect.ShowDialog() == DialogResult.OK)
                {
                    assetItemsChoice.HRClip = frmSelect.HRClip;
                    assetItemsChoice.HRFile = frmSelect.HRFile;
                    assetItemsChoice.LRClip = frmSelect.LRClip;
                    assetItemsChoice.LRFile = frmSelect.LRFile;
                    // The force flag comes from this dialog and reaches DoDelete unchanged.
                    Delete(_ListID, assetItemsChoice, frmSelect.ForceDelete);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            finally
            {
                try
                {
                    if (frmSelect != null)
                    {
                        frmSelect.Dispose();
                        frmSelect = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(CLogClassID, ex);
                }
            }
        }
        /// <summary>
        /// Needs a selection, a group above 0 and IsBin. An archive bin needs REMOVE on itself. Any
        /// other bin needs REMOVE on each sub-bin found recursively, and a bin with no sub-bins
        /// gives false.
        /// </summary>
        public bool ICanDeleteBinOnly(List<int> _ListID, int _IdGroup)
        {
            bool retVal = false;
            IpdDataObject.Bin currentBin = null;

            try
            {
                if ((_ListID != null) && (_ListID.Count > 0) && (_IdGroup > 0) && (m_IsBin == true))
                {
                    currentBin = GetBin(_IdGroup, m_Plugin);
                    if (currentBin != null)
                    {
                        if (currentBin.Type.Value == RenlaNix.CIPRemoteConstants.BinType.Archive)
                        {
                            retVal = UserManager.CUserManager.UserManager.CanI(UserManager.BIN.REMOVE, currentBin.ID.Value);
                        }
                        else
                        {
                            // GetBin is called again here rather than reusing currentBin.
                            List<Bin> sons = new List<Bin>();
                            BinManager.BinManager.Instance.RootNode.MyTree.GetSonListRecursiv(GetBin(_IdGroup, m_Plugin), sons);
                            if ((sons != null) && (sons.Count > 0))
                            {
                                retVal = true;
                                foreach (Bin son in sons)
                                {
                                    // Once any sub-bin lacks REMOVE, the result stays false for
                                    // the rest of the loop. For example, three sub-bins with one
                                    // lacking the right give false.
                                    retVal = !UserManager.CUserManager.UserManager.CanI(UserManager.BIN.REMOVE, son.ID.Value) ? false : retVal;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            return retVal;
        }
        /// <summary>
        /// Removes the selected rows from the bin only, after a Yes/No confirmation. Nothing
        /// happens if the bin cannot be loaded from the database.
        /// </summary>
        public void DeleteBinOnly(List<int> _ListID, int _IdGroup)
        {
            try
            {
                Bin currentBin = new Bin();
                string message = "";
                string caption = "";
                if ((_ListID != null) && (_ListID.Count > 0) && (_IdGroup > 0))
                {
                    currentBin.ID.Value = _IdGroup;
                    if(currentBin.LoadFromDB())
                    {
                        caption = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_REMOVE_CLIPS_FROM_BIN_TITLE");
                        if (_ListID.Count == 1)
                        {
                            // The message fills %1 with the bin name. For several rows it fills %1
                            // with the count and %2 with the bin name; for example, 3 rows in bin
                            // "News" give both values.
                            message = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_REMOVE_1CLIP_FROM_BIN").Replace("%1", currentBin.Name.Value);
                        }
                        else
                        {
                            message = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_REMOVE_CLIPS_FROM_BIN").Replace("%1", _ListID.Count.ToString()).Replace("%2", currentBin.Name.Value);
                        }

                        // Only a Yes answer removes anything. A failed removal is reported through
                        // the error manager, not thrown.
                        if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            switch (m_ElementType)
                            {
                                case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                                    if (BinManager.BinManager.Instance.RemoveElemFromBin(_IdGroup, _ListID.ToArray(), RenlaNix.CIPRemoteConstants.BinElemType.Asset) != TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTREMOVECLIPFROMBIN");
                                    break;
                                case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                                    if (BinManager.BinManager.Instance.RemoveAssetItemInBin(_IdGroup, _ListID.ToArray()) != TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTREMOVECLIPFROMBIN");
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }
        /// <summary>
        /// Requires RECYCLE on the group, then DELETE on the selection for the element type. An
        /// empty selection or a group of 0 or less gives false.
        /// </summary>
        public bool ICanDeleteBinXT(List<int> _ListID, int _IdGroup)
        {
            bool retVal = false;
            try
            {
                if ((_ListID != null) && (_ListID.Count > 0) && (_IdGroup > 0))
                {
                    if (UserManager.CUserManager.UserManager.CanI(UserManager.BIN.RECYCLE, _IdGroup))
                    {
                        switch (m_ElementType)
                        {
                            case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                                retVal = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET.DELETE, _ListID.ToArray());
                                break;
                            case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                                retVal = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.DELETE, _ListID.ToArray());
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            return retVal;
        }
        /// <summary>
        /// Deletes the selected rows on the calling thread after the DeleteClip dialog. Protected
        /// rows are skipped with a warning box when one row is selected, or with error-list entries
        /// when several are.
        /// </summary>
        public void DeleteBinXT(List<int> _ListID, int _IdGroup)
        {
            try
            {
                string clipName = "";
                string captionWarning = "";
                string messageWarning = "";
                // The warning texts are loaded before the checks, so the lookup happens even when
                // the selection is empty.
                captionWarning = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DEL_CLIP_PROTECTED_CAPTION");
                messageWarning = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DEL_CLIP_PROTECTED_WARNING");
                if ((_ListID != null) && (_ListID.Count > 0) && (_IdGroup > 0))
                {
                    // This dialog is disposed after use.
                    using (DeleteClip frmDelete = new DeleteClip(_ListID.Count))
                    {
                    ScreenManager.ScreenManager.SetFormLocation(frmDelete, this);
                    // Only a Yes answer proceeds; the force flag is read from the same dialog for
                    // every row.
                    if (frmDelete.ShowDialog() == DialogResult.Yes)
                    {
                        switch (m_ElementType)
                        {
                            case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                                foreach (int _item in _ListID)
                                {
                                    // The overload used here checks all four item kinds, unlike
                                    // DoDelete, which follows a user choice.
                                    if (IsAssetProtected(_item, ref clipName))
                                    {
                                        // With one row, the user sees a box naming the clip; with
                                        // several rows, the names go to the error manager so the
                                        // loop is not interrupted by dialogs.
                                        if (_ListID.Count == 1)
                                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(messageWarning.Replace("%1", clipName), captionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        else
                                            ErrorManager.CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTDELETECLIPPROTECTED", clipName);
                                    }
                                    else
                                        m_IPClipManager.deleteAsset(_item, frmDelete.ForceDelete);
                                }
                                break;
                            case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                                foreach (int _item in _ListID)
                                {
                                    if (IsAssetItemProtected(_item))
                                    {
                                        clipName = GetAssetItemName(_item);
                                        if (_ListID.Count == 1)
                                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(messageWarning.Replace("%1", clipName), captionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        else
                                            ErrorManager.CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTDELETECLIPPROTECTED", clipName);
                                    }
                                    else
                                        m_IPClipManager.deleteAssetItem(_item, frmDelete.ForceDelete);
                                }
                                break;
                        }
                    }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }
        /// <summary>
        /// Opens the properties view for one asset or asset item, with this menu as owner.
        /// </summary>
        public void ViewProperties(int _ID)
        {
            try
            {
                switch (m_ElementType)
                {
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                        UserManager.CUserManager.UserManager.ShowProperties(this, UserManager.Elements.ASSET, _ID);
                        break;
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                        UserManager.CUserManager.UserManager.ShowProperties(this, UserManager.Elements.ASSET_ITEM, _ID);
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }
        #region rights
        /// <summary>
        /// The PUBLISH right for the element type; any other type gives false.
        /// </summary>
        private bool ICanPublish(int[] _IDs)
        {
            bool retVal = false;
            try
            {
                switch (m_ElementType)
                {
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                        retVal = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET.PUBLISH, _IDs);
                        break;
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                        retVal = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.PUBLISH, _IDs);
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            return retVal;
        }

        /// <summary>
        /// A new CAVSP instance is created for each publish and disposed in finally, even if
        /// PublishWithSave throws.
        /// </summary>
        private void Publish(int[] _IDs)
        {
            CAVSP.CAVSP avsp = null;
            try
            {
                avsp = new CAVSP.CAVSP();
                switch (m_ElementType)
                {
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                        UserManager.CUserManager.UserManager.PublishWithSave(this, UserManager.Elements.ASSET, _IDs, avsp);
                        break;
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                        UserManager.CUserManager.UserManager.PublishWithSave(this, UserManager.Elements.ASSET_ITEM, _IDs, avsp);
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            finally
            {
                if (avsp != null)
                {
                    avsp.Dispose();
                    avsp = null;
                }
            }
        }

        /// <summary>
        /// Asset item IDs are first passed through GetListAsset, so the clip manager always
        /// receives asset IDs for linking.
        /// </summary>
        public void Link(List<int> _ListID)
        {

            try
            {
                switch (m_ElementType)
                {
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                        m_IPClipManager.LinkAssets(_ListID);
                        break;
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                        m_IPClipManager.LinkAssets(GetListAsset(_ListID));
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }

        }

        /// <summary>
        /// Unlike Link, item IDs go to a separate item-level unlink call without conversion.
        /// </summary>
        public void UnLinkAsset(List<int> _IDs)
        {

            try
            {
                switch (m_ElementType)
                {
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                        m_IPClipManager.UnLinkAssets(_IDs);
                        break;
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                        m_IPClipManager.UnLinkAssetItems(_IDs);
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }

        /// <summary>
        /// Asset grids test the asset directly. Item grids load the item and test its owning asset;
        /// an item that fails to load gives false.
        /// </summary>
        private bool ICanViewKeyClip(int _ID)
        {
            bool retVal = false;
            try
            {
                Asset assetFS = new Asset();
                switch (m_ElementType)
                {
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                        retVal = IsFillAssetWithKey(_ID);
                        break;
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                        AssetItem assetitemFS = new AssetItem();
                        assetitemFS.ID.Value = _ID;
                        if (assetitemFS.LoadFromDB())
                        {
                            assetFS.ID.Value = assetitemFS.AssetID.Value;
                            retVal = IsFillAssetWithKey(assetitemFS.AssetID.Value);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            return retVal;
        }

        private bool IsFillAssetWithKey(int _AssetID)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            SqlDataReader dataReader = null;
            bool retVal = false;
            object oBuff = null;
            try
            {
                ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("IsFillClipWithKey", CLogClassID);

                string sql = "Select count(0) from Asset where FillAndKeyID in (Select Asset.FillAndKeyID from Asset where Asset.ID = @1 and";
                       sql += " Asset.FillAndKeyType = @2 AND Asset.FillAndKeyID IS NOT NULL AND Asset.FillAndKeyID > 0 AND Asset.FillAndKeyGuid IS NOT NULL)";
                       sql +=" and Asset.FillAndKeyType = @3";

                if (ipRemoteDB.Scalar(ref oBuff, sql, _AssetID, (byte)CIPRemoteConstants.FillAndKeyType.KEY, (byte)CIPRemoteConstants.FillAndKeyType.FILL) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                {
                    // The count must come back boxed as an int and be above 0; any other type
                    // gives false.
                    if ((oBuff != null) && (oBuff != DBNull.Value) && (oBuff is int) && ((int)oBuff > 0))
                        retVal = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(CLogClassID, ex);
                }
            }
            return retVal;
        }
        #endregion
        #region Copy/Paste
        /// <summary>
        /// Passes the group as the source and false for the cut flag to CopyCut.
        /// </summary>
        public void Copy(List<int> _ListID)
        {
            try
            {
                CopyCut(m_ElementType, m_Plugin, _ListID, m_IdGroup, false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }
        /// <summary>
        /// Cut is allowed only in an archive bin where the user has DELETE. The right is checked on
        /// m_IdGroup, while the bin is looked up from _IdGroup.
        /// </summary>
        public bool ICanCut(int _IdGroup)
        {
            bool retVal = false;
            try
            {
                if(m_IsBin)
                {
                    Bin bin = GetBin(_IdGroup, m_Plugin);
                    if (bin != null && bin.Type.Value == RenlaNix.CIPRemoteConstants.BinType.Archive)
                    {
                        if (UserManager.CUserManager.UserManager.CanI(UserManager.BIN.DELETE, m_IdGroup))
                            retVal = true;                            
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            return retVal;
        }
        /// <summary>
        /// Same hand-off as Copy, with the cut flag set to true.
        /// </summary>
        public void Cut(List<int> _ListID, int _IdGroup)
        {
            try
            {
                CopyCut(m_ElementType, m_Plugin, _ListID, _IdGroup, true);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }
        /// <summary>
        /// Paste needs an archive bin, clipboard data that IsDataInClipboard accepts for that bin,
        /// and INSERT on m_IdGroup.
        /// </summary>
        public bool ICanPaste(int _IdGroup)
        {
            Bin bin = null;
            bool retVal = false;
            try
            {
                if (m_IsBin)
                {
                    bin = GetBin(_IdGroup, m_Plugin);
                    if (bin != null && bin.Type.Value == RenlaNix.CIPRemoteConstants.BinType.Archive)
                    {
                        if (IsDataInClipboard(bin))
                        {
                            if (UserManager.CUserManager.UserManager.CanI(UserManager.BIN.INSERT, m_IdGroup))
                                retVal = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
            return retVal;
        }
        /// <summary>
        /// Reads the clipboard and moves or copies each archive entry into the bin. Entries that
        /// came from this same bin are skipped.
        /// </summary>
        public void Paste(List<int> _ListID, int _IdGroup)
        {
            Bin bin = null;
            System.Windows.Forms.IDataObject ido = null;
            try
            {
                if (m_IsBin)
                {
                    bin = GetBin(_IdGroup, m_Plugin);
                    if (bin != null && bin.Type.Value == RenlaNix.CIPRemoteConstants.BinType.Archive)
                    {
                        if (UserManager.CUserManager.UserManager.CanI(UserManager.BIN.INSERT, bin.ID.Value))
                        {
                            // Only the first clipboard format is read, and it must hold a list of
                            // exchange objects for anything to happen.
                            ido = System.Windows.Forms.Clipboard.GetDataObject();
                            if (ido != null)
                            {
                                object data = ido.GetData(ido.GetFormats()[0]);
                                if (data is List<RenlaNix.CExchangeObject>)
                                {
                                    List<RenlaNix.CExchangeObject> data_ceo = (List<RenlaNix.CExchangeObject>)data;
                                    foreach (RenlaNix.CExchangeObject _item in data_ceo)
                                    {
                                        // Each entry's Params must be a two-element array: the
                                        // operation text and the source bin ID.
                                        if (_item.Type == RenlaNix.ExchangeObjectType.Library_Archive && _item.Params != null && _item.Params is object[])
                                        {
                                            object[] _params = (object[])_item.Params;
                                            // Skipping entries whose source bin equals the target
                                            // keeps a cut from removing and re-inserting rows in
                                            // the same bin.
                                            if (_params.Length == 2 && Convert.ToInt32(_params[1]) != bin.ID.Value)
                                            {
                                                // A cut removes the entry from its source bin before
                                                // inserting it here. A copy only inserts, so the
                                                // source keeps its entry.
                                                if (_params[0].ToString() == "CUT")
                                                {
                                                    BinManager.BinManager.Instance.RemoveElemFromBin((int)_params[1], _item.PrimaryKey, RenlaNix.CIPRemoteConstants.BinElemType.Asset);
                                                    BinManager.BinManager.Instance.InsertElemInBin(_IdGroup, _item.PrimaryKey, RenlaNix.CIPRemoteConstants.BinElemType.Asset);
                                                }
                                                else if (_params[0].ToString() == "COPY")
                                                {
                                                    BinManager.BinManager.Instance.InsertElemInBin(_IdGroup, _item.PrimaryKey, RenlaNix.CIPRemoteConstants.BinElemType.Asset);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }
        #endregion
        #region Duplicate/Move
        /// <summary>
        /// An asset qualifies through its file items. An item qualifies only if it loads and is a
        /// PROGRAM-mode CLIP that is online. The ADD right is then checked on the first qualifying
        /// ID only.
        /// </summary>
        public bool ICanDuplicate(int _ID)
        {
            bool retVal = false;
            try
            {
                List<int> ids = new List<int>();
                switch (m_ElementType)
                {
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                        List<AssetItem> assetItems;
                        // Only items matching the File filter are collected; an asset without any
                        // gives false.
                        if (Asset.GetAssetItemFromAsset(_ID, CIPRemoteConstants.AssetItemTypeModeFilter.File, out assetItems))
                        {
                            foreach (AssetItem assetItem in assetItems)
                            {
                                ids.Add(assetItem.ID.Value);
                            }
                        }
                        break;
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                        AssetItem ai = new AssetItem();
                        ai.ID.Value = _ID;
                        if (ai.LoadFromDB() && ai.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.PROGRAM  && ai.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.CLIP && ai.Online.Value == RenlaNix.CIPRemoteConstants.OnlineStatus.OK)
                        {                           
                            ids.Add(_ID);
                        }
                        break;
                }

                // With no qualifying ID, retVal stays false and no rights call is made.
                if (ids.Count > 0)
                {
                    retVal = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.ADD, ids[0]);
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
                retVal = false;
            }
            return retVal;
        }
        /// <summary>
        /// Uses the same ID selection as ICanDuplicate, but an item ID is used without the mode and
        /// type test. The copy form opens for the first ID only.
        /// </summary>
        public void Duplicate(int _ID)
        {
            try
            {
                List<int> ids = new List<int>();
                switch (m_ElementType)
                {
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                        List<AssetItem> assetItems;
                        if (Asset.GetAssetItemFromAsset(_ID, CIPRemoteConstants.AssetItemTypeModeFilter.File, out assetItems))
                        {
                            foreach (AssetItem assetItem in assetItems)
                            {
                                ids.Add(assetItem.ID.Value);
                            }
                        }
                        break;
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                        ids.Add(_ID);
                        break;
                }

                if (ids.Count > 0)
                {
                    m_IPClipManager.copyClipWithForm(ids[0]);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }
        /// <summary>
        /// Same qualification as ICanDuplicate, checked against the MOVE right on the first ID.
        /// </summary>
        public bool ICanMove(int _ID)
        {
            bool retVal = false;
            try
            {
                List<int> ids = new List<int>();
                switch (m_ElementType)
                {
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                        List<AssetItem> assetItems;
                        if (Asset.GetAssetItemFromAsset(_ID, CIPRemoteConstants.AssetItemTypeModeFilter.File, out assetItems))
                        {
                            foreach (AssetItem assetItem in assetItems)
                            {
                                ids.Add(assetItem.ID.Value);
                            }
                        }
                        break;
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                        AssetItem ai = new AssetItem();
                        ai.ID.Value = _ID;
                        if (ai.LoadFromDB() && ai.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.PROGRAM && ai.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.CLIP && ai.Online.Value == RenlaNix.CIPRemoteConstants.OnlineStatus.OK)
                        {
                            ids.Add(_ID);
                        }
                        break;
                    default:
                        retVal = false;
                        break;
                }

                if (ids.Count > 0)
                {
                    retVal = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.MOVE, ids[0]);
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
                retVal = false;
            }
            return retVal;
        }
        /// <summary>
        /// Opens the move form for the first file item of an asset, or for the item itself.
        /// </summary>
        public void Move(int _ID)
        {
            try
            {
                List<int> ids = new List<int>();
                switch (m_ElementType)
                {
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                        List<AssetItem> assetItems;
                        if (Asset.GetAssetItemFromAsset(_ID, CIPRemoteConstants.AssetItemTypeModeFilter.File, out assetItems))
                        {
                            foreach (AssetItem assetItem in assetItems)
                            {
                                ids.Add(assetItem.ID.Value);
                            }
                        }
                        break;
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                        ids.Add(_ID);
                        break;
                }

                if (ids.Count > 0)
                {
                   m_IPClipManager.moveClipWithForm(ids[0]);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }
        #endregion
        #region Protected
        /// <summary>
        /// Sets each asset to PROTECTED_BY_PL. IDs without the LINK right are skipped without a
        /// message. Item IDs are first converted to asset IDs, so the whole owning asset is
        /// protected.
        /// </summary>
        public void Protect(List<int> _ListID)
        {
            try
            {
                switch (m_ElementType)
                {
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                        for (int i = 0; i < _ListID.Count; i++)
                        {
                            if (UserManager.CUserManager.UserManager.CanI(UserManager.ASSET.LINK, _ListID[i]))
                            {
                                m_IPClipManager.SetAssetProtectedStatus(_ListID[i], (short)CIPRemoteConstants.AssetProtectedStatus.PROTECTED_BY_PL);
                            }
                        }
                        break;
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                        List<int> assetIDs;
                        // If the conversion fails, nothing is changed.
                        if (Asset.GetAssetIDs(_ListID, out assetIDs))
                        {
                            for (int i = 0; i < assetIDs.Count; i++)
                            {
                                if (UserManager.CUserManager.UserManager.CanI(UserManager.ASSET.LINK, assetIDs[i]))
                                {
                                    m_IPClipManager.SetAssetProtectedStatus(assetIDs[i], (short)CIPRemoteConstants.AssetProtectedStatus.PROTECTED_BY_PL);
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }
        /// <summary>
        /// Mirror of Protect, setting each permitted asset back to CLEAN.
        /// </summary>
        public void Unprotect(List<int> _ListID)
        {
            try
            {
                switch (m_ElementType)
                {
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                        for (int i = 0; i < _ListID.Count; i++)
                        {
                            if (UserManager.CUserManager.UserManager.CanI(UserManager.ASSET.LINK, _ListID[i]))
                            {
                                m_IPClipManager.SetAssetProtectedStatus(_ListID[i], (short)CIPRemoteConstants.AssetProtectedStatus.CLEAN);
                            }
                        }
                        break;
                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                        List<int> assetIDs;
                        if (Asset.GetAssetIDs(_ListID, out assetIDs))
                        {
                            for (int i = 0; i < assetIDs.Count; i++)
                            {
                                if (UserManager.CUserManager.UserManager.CanI(UserManager.ASSET.LINK, assetIDs[i]))
                                {
                                    m_IPClipManager.SetAssetProtectedStatus(assetIDs[i], (short)CIPRemoteConstants.AssetProtectedStatus.CLEAN);
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }

        }
        #endregion
        #region VideoDisplay
        /// <summary>
        /// When the panel is linked to the player, it is hidden. Otherwise it is shown, but only if
        /// the player is linked to PGM.
        /// </summary>
        public void ShowHideVideoDisplay()
        {
            try
            {
                if (m_VideoDisplayIsLinkedToPlayer)
                {
                    m_PlayerControler.HideVideoPanel();
                }
                else
                {
                    if (m_PlayerControler.IsLinkedToPGM)
                    {
                        m_PlayerControler.ShowVideoPanel();
                    }
                }
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(CLogClassID, ex);
            }
        }
        #endregion
        #region Rename
        /// <summary>
        /// Renames the player's current clip rather than the selected rows; the parameter is not
        /// read.
        /// </summary>
        public void Rename(List<int> m_ListID)
        {
            try
            {
                ClipName clipName = new ClipName();
                // The dialog starts with the pending new name when one was set, otherwise with the
                // current asset's name.
                if (m_PlayerControler.LogicalNewClipNameUpdated)
                    clipName.IPClipName = m_PlayerControler.LogicalNewClipName.Trim();
                else
                    clipName.IPClipName = m_PlayerControler.CurrentAsset.Name.Value.Trim();

                ScreenManager.ScreenManager.SetFormLocation(clipName, c);
                // Only an OK answer renames, through the player controller.
                if (clipName.ShowDialog(c) == System.Windows.Forms.DialogResult.OK)
                {
                    m_PlayerControler.LogicalRenameClip(clipName.IPClipName);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }

        #endregion
        #region EventHandler
        /// <summary>
        /// Shared handler for every entry created by NewTSMenuItem. It announces the click, then
        /// rechecks the rule for the chosen action before running it, so a stale Enabled state
        /// cannot bypass the rights checks.
        /// </summary>
        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender is ToolStripMenuItem)
                {
                    // The cast assumes the Tag holds a MenuItem, which NewTSMenuItem received for
                    // each entry.
                    MenuItem item = (MenuItem)((ToolStripMenuItem)sender).Tag;
                    // Listeners are notified before the action runs, whatever the outcome of the
                    // checks below.
                    PerformMenuClick(sender, new ContextMenuEventArgs<MenuItem>(item));
                    switch (item)
                    {
                        case MenuItem.Cut:
                            // Cut and Copy also require a non-empty list; a null list throws here
                            // and is logged by the catch below.
                            if ((m_ListID.Count > 0) && (ICanCut(m_IdGroup)))
                                Cut(m_ListID, m_IdGroup);
                            break;
                        case MenuItem.Copy:
                            if ((m_ListID.Count > 0) && (ICanCopy(m_ListID)))
                                Copy(m_ListID);
                            break;
                        case MenuItem.Paste:
                            if (ICanPaste(m_IdGroup))
                                Paste(m_ListID, m_IdGroup);
                            break;
                        case MenuItem.Delete:
                            // Delete runs asynchronously after its dialog, so the handler returns
                            // before the rows are gone.
                            if (ICanDelete(m_ListID))
                                Delete(m_ListID);
                            break;
                        case MenuItem.DeleteSelectedAssetItems:
                            // The HiLo test is repeated here, matching the visibility rule in
                            // RefreshMenu.
                            if ((ICanDelete(m_ListID)) && (UserManager.CUserManager.UserManager.IsHiLoBrowser))
                                DeleteSelectedAssetItems(m_ListID);
                            break;
                        case MenuItem.DeleteBinOnly:
                            if (ICanDeleteBinOnly(m_ListID, m_IdGroup))
                                DeleteBinOnly(m_ListID, m_IdGroup);
                            break;
                        case MenuItem.DeleteBinXT:
                            if (ICanDeleteBinXT(m_ListID, m_IdGroup))
                                DeleteBinXT(m_ListID, m_IdGroup);
                            break;
                        case MenuItem.Edit:
                            // A single row with the modify right opens the single-item form. Any
                            // other case, including one row without the right, opens the
                            // multi-item form.
                            if (m_ListID.Count == 1 && ICanModify(m_ListID[0]))
                                Update(m_ListID[0]);
                            else
                                Update(m_ListID);
                            break;
                        case MenuItem.ModifyTCDate:
                            if (m_ListID.Count == 1 && ICanModify(m_ListID[0]))
                                ModifyDate(m_ListID[0]);
                            else
                                ModifyDate(m_ListID);
                            break;
                        case MenuItem.Link:
                            if (ICanLink(this.m_ListID))
                                Link(this.m_ListID);
                            break;
                        case MenuItem.Unlink:
                            if ((m_ListID.Count > 0) && (ICanUnLinkAsset(m_ListID)))
                                UnLinkAsset(m_ListID);
                            break;
                        case MenuItem.Properties:
                            if (m_ListID.Count == 1)
                                ViewProperties(m_ListID[0]);
                            break;
                        case MenuItem.Publish:
                            if (ICanPublish(m_ListID.ToArray()))
                            { Publish(m_ListID.ToArray()); }
                            break;
                        case MenuItem.Duplicate:
                            // Only the first row is used. An empty list throws and is logged by
                            // the catch below.
                            if (ICanDuplicate(m_ListID[0]))
                                Duplicate(m_ListID[0]);
                            break;
                        case MenuItem.Move:
                            if (ICanMove(m_ListID[0]))
                                Move(m_ListID[0]);
                            break;
                        case MenuItem.Protect:
                            if (ICanProtect(m_ListID))
                                Protect(m_ListID);
                            break;
                        case MenuItem.Unprotect:
                            if (ICanUnprotect(m_ListID))
                                Unprotect(m_ListID);
                            break;
                        case MenuItem.ViewKeyClip:
                            // Needs exactly one row with a positive ID; otherwise nothing is
                            // shown.
                            if ((m_ListID != null) && (m_ListID.Count == 1) && (m_ListID[0] > 0))
                            {
                                Bitmap bmp = null;
                                switch (m_ElementType)
                                {
                                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                                        // Any earlier popup is closed first, so only one key
                                        // thumbnail is open at a time.
                                        if ((m_frmPopup != null) && (!m_frmPopup.IsDisposed))
                                        {
                                            m_frmPopup.Close();
                                            m_frmPopup = null;
                                        }
                                        // A null thumbnail leaves no popup open, because the old
                                        // one was already closed.
                                        bmp = DataClassAsset.GetKeyThumbnail(m_ListID[0]);
                                        if (bmp == null)
                                            break;
                                        m_frmPopup = new frmPopup(bmp);
                                        m_frmPopup.Show();
                                        break;
                                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                                        if ((m_frmPopup != null) && (!m_frmPopup.IsDisposed))
                                        {
                                            m_frmPopup.Close();
                                            m_frmPopup = null;
                                        }
                                        AssetItem ai = new AssetItem();
                                        ai.ID.Value = m_ListID[0];
                                        if (ai.LoadFromDB() == false)
                                            break;
                                        bmp = DataClassAsset.GetKeyThumbnail(ai.AssetID.Value);
                                        if (bmp == null)
                                            break;
                                        m_frmPopup = new frmPopup(bmp);
                                        m_frmPopup.Show();
                                        break;
                                }
                            }
                            break;
                        case MenuItem.ShowHideVideoDisplay:                                            
                            // No rights check runs here; ShowHideVideoDisplay decides between show
                            // and hide by itself.
                            ShowHideVideoDisplay();                           
                            break;

                        case MenuItem.Rename:
                            // The modify check uses the list, but Rename acts on the player's
                            // current clip.
                            if (ICanModify(m_ListID))
                                Rename(m_ListID);
                            break;

                        #region Playlist
                        case MenuItem.DefineEffect:
                            // Each playlist action loads the player's current playlist element
                            // into a one-element list and does nothing when there is none.
                            if (m_PlayerControler.CurrentElemPlaylistID > 0)
                            {                                
                                List<IpdDataObject.PlaylistCtrlPlaylistElem> ElemList = new List<IpdDataObject.PlaylistCtrlPlaylistElem>();
                                IpdDataObject.PlaylistCtrlPlaylistElem elem = new IpdDataObject.PlaylistCtrlPlaylistElem();
                                elem.ID.Value = m_PlayerControler.CurrentElemPlaylistID;
                                elem.LoadFromDBEx();
                                ElemList.Add(elem);
                                PlaylistControler.PlaylistElemManager.PlaylistElemMgr.SetAudioVideoEffect(ElemList, ParentControl, m_PlayerControler);
                            }
                            break;
                        
                        case MenuItem.DefineStartMode:
                            if (m_PlayerControler.CurrentElemPlaylistID > 0)
                            {
                                List<IpdDataObject.PlaylistCtrlPlaylistElem> ElemList = new List<IpdDataObject.PlaylistCtrlPlaylistElem>();
                                IpdDataObject.PlaylistCtrlPlaylistElem elem = new IpdDataObject.PlaylistCtrlPlaylistElem();
                                elem.ID.Value = m_PlayerControler.CurrentElemPlaylistID;
                                elem.LoadFromDBEx();
                                ElemList.Add(elem);
                                // Start mode also needs the playlist item that owns the element,
                                // which is loaded from the element's PlaylistItemID.
                                IpdDataObject.PlaylistItem playlistItem = new IpdDataObject.PlaylistItem();
                                playlistItem.ID.Value = elem.PlaylistItemID.Value;
                                playlistItem.LoadFromDBEx();
                                PlaylistControler.PlaylistElemManager.PlaylistElemMgr.setStartMode(ElemList, playlistItem, m_PlayerControler, ParentControl);
                            }
                            break;

                        case MenuItem.SetSpeed25:
                                // Each speed entry passes its percentage to SetSpeed.
                                SetSpeed(25);
                            break;

                        case MenuItem.SetSpeed33:
                            SetSpeed(33);
                            break;

                        case MenuItem.SetSpeed50:
                            SetSpeed(50);
                            break;

                        case MenuItem.SetSpeed75:
                            SetSpeed(75);
                            break;

                        case MenuItem.SetSpeed100:
                            SetSpeed(100);
                            break;

                        case MenuItem.SetSpeed200:
                            SetSpeed(200);
                            break;

                        case MenuItem.SetSpeed300:
                            SetSpeed(300);
                            break;

                        case MenuItem.SetSpeedUnknown:
                            // -1 stands for the unknown speed entry.
                            SetSpeed(-1);
                            break;

                        case MenuItem.CustomSpeed:
                            if (m_PlayerControler.CurrentElemPlaylistID > 0)
                            {
                                List<IpdDataObject.PlaylistCtrlPlaylistElem> ElemList = new List<IpdDataObject.PlaylistCtrlPlaylistElem>();
                                IpdDataObject.PlaylistCtrlPlaylistElem elem = new IpdDataObject.PlaylistCtrlPlaylistElem();
                                elem.ID.Value = m_PlayerControler.CurrentElemPlaylistID;
                                elem.LoadFromDBEx();
                                ElemList.Add(elem);
                                PlaylistControler.PlaylistElemManager.PlaylistElemMgr.CustomSpeed(ParentControl, ElemList, m_PlayerControler);
                            }
                            break;

                        case MenuItem.ResetTransition:
                            if (m_PlayerControler.CurrentElemPlaylistID > 0)
                            {
                                List<IpdDataObject.PlaylistCtrlPlaylistElem> ElemList = new List<IpdDataObject.PlaylistCtrlPlaylistElem>();
                                IpdDataObject.PlaylistCtrlPlaylistElem elem = new IpdDataObject.PlaylistCtrlPlaylistElem();
                                elem.ID.Value = m_PlayerControler.CurrentElemPlaylistID;
                                elem.LoadFromDBEx();
                                ElemList.Add(elem);
                                PlaylistControler.PlaylistElemManager.PlaylistElemMgr.ResetTransition(ElemList, ParentControl, m_PlayerControler);
                            }
                            break;

                        case MenuItem.InsertTag:
                            if (m_PlayerControler.CurrentElemPlaylistID > 0)
                            {
                                List<IpdDataObject.PlaylistCtrlPlaylistElem> ElemList = new List<IpdDataObject.PlaylistCtrlPlaylistElem>();
                                IpdDataObject.PlaylistCtrlPlaylistElem elem = new IpdDataObject.PlaylistCtrlPlaylistElem();
                                elem.ID.Value = m_PlayerControler.CurrentElemPlaylistID;
                                elem.LoadFromDBEx();
                                ElemList.Add(elem);
                                // -1 is passed as the tag position argument.
                                PlaylistControler.PlaylistElemManager.PlaylistElemMgr.InsertTag(ElemList, -1, ParentControl, m_PlayerControler);
                            }
                            break;
                            #endregion
                        // Generates metadata for the whole selection with no rights check. The
                        // rows are passed as asset or asset item IDs to match the grid.
                        case MenuItem.GenerateXMLMetadata:
                            {
                                switch (m_ElementType)
                                {
                                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET:
                                        {
                                            ThirdPartyMetadataManager.ThirdPartyMetadataManager.Instance.GenerateXMLMetadataForAsset(m_ListID.ToArray());
                                            break;
                                        }
                                    case RenlaNix.CIPRemoteConstants.GridElementType.ASSET_ITEM:
                                        {
                                            ThirdPartyMetadataManager.ThirdPartyMetadataManager.Instance.GenerateXMLMetadataForAssetItem(m_ListID.ToArray());
                                            break;
                                        }
                                }
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }

        /// <summary>
        /// Applies the speed to the player's current playlist element; it does nothing when there
        /// is none. The value is narrowed to a short.
        /// </summary>
        private void SetSpeed(int _value)
        {
            try
            {
                if (m_PlayerControler.CurrentElemPlaylistID > 0)
                {
                    List<IpdDataObject.PlaylistCtrlPlaylistElem> ElemList = new List<IpdDataObject.PlaylistCtrlPlaylistElem>();
                    IpdDataObject.PlaylistCtrlPlaylistElem elem = new IpdDataObject.PlaylistCtrlPlaylistElem();
                    elem.ID.Value = m_PlayerControler.CurrentElemPlaylistID;
                    elem.LoadFromDBEx();
                    ElemList.Add(elem);
                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.SetSpeed((short)_value, ElemList, ParentControl, m_PlayerControler);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }

        /// <summary>
        /// Player readiness and linked-channel changes both re-evaluate the entries, so the
        /// control-panel state follows the player without the menu being reopened.
        /// </summary>
        private void m_PlayerControler_PlayerReadyStateChanged(bool _PlayerIsNowReady)
        {
            try
            {
                RefreshMenu();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }

        private void m_PlayerControler_LinkedChannelChanged()
        {
            try
            {
                RefreshMenu();                                
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }
        #endregion
        #region dispose
       /// <summary>
       /// Declared with new, so it hides the base Dispose. A call made through a ContextMenuBase or
       /// IDisposable reference reaches the base method, not this one.
       /// </summary>
       public new void Dispose()
        {
            try
            {
                if (m_PlayerControler != null)
                {
                    m_PlayerControler.LinkedChannelChanged -=
                        new PlayerControler.CPlayerControler.LinkedChannelChangedHandler(m_PlayerControler_LinkedChannelChanged);
                    m_PlayerControler.PlayerReadyStateChanged -=
                        new PlayerControler.CPlayerControler.PlayerReadyStateChangedHandler(m_PlayerControler_PlayerReadyStateChanged);
                    // Clearing the field after unsubscribing means later handlers and rules see no
                    // player.
                    m_PlayerControler = null;
                }
                if (m_IPClipManager != null)
                {
                    m_IPClipManager.Dispose();
                    m_IPClipManager = null;
                }
                if (m_SentoMenu != null)
                {
                    m_SentoMenu.Dispose();
                    m_SentoMenu = null;
                }
                if (m_BckNearline != null)
                {
                    m_BckNearline.Dispose();
                    m_BckNearline = null;
                }
                if (m_RestoreToXT != null)
                {
                    m_RestoreToXT.Dispose();
                    m_RestoreToXT = null;
                }
                if (m_CopyByGigE != null)
                {
                    m_CopyByGigE.Dispose();
                    m_CopyByGigE = null;
                }
                // The base disposal runs last, after the player handlers are detached and the
                // helpers released.
                base.Dispose();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(CLogClassID, ex);
            }
        }
        #endregion
        #endregion
    }
}
