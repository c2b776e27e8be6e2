/*
 * Drives a WinForms tree view whose top-level nodes carry plugin grid types and whose sub-nodes
 * appear or hide by node type. The constructor stores the client database type and runs
 * SettingsUpdated. It then wires the view's expand, collapse, selection, mouse, keyboard,
 * drag-and-drop and context-menu events to handler methods, and fills an image list whose
 * insertion order fixes each image index. ChangeLanguage relabels the top-level nodes after a
 * language switch. IsDisplayNode decides per plugin type and node type whether a node is shown,
 * combining the Show flags, the XT and file structure settings, the current user's admin status,
 * mode and rights, and IsLittleSetup.
 */
using System;
using System.Windows.Forms;
using System.Text;

using System.Drawing;

using PlayerControler;

using Log;


using IpdDataObject;

using RenlaNix;


using LorviDor;

using Settings;

using UserManager;


namespace IpdClientDB
{
    #region " public class IpdGridTreeController : IDisposable, IDragDropProvider"

    #region " controller"

    public partial class IpdGridTreeController : IDisposable, RenlaNix.IDragDropProvider
    {
        #region Variable

        /// <summary>
        /// Log category passed to Log.CLog.Log.AddException by every catch block in this file, so
        /// changing it moves all of this controller's exception logging together.
        /// </summary>
        private int m_LogType = 3;

        #region  Controles

        /// <summary>
        /// Grid controls are supplied from outside through the write-only QuickSearch and GridView
        /// properties rather than created here, so they stay null until the owner assigns them.
        /// </summary>
        private IpdDataGridControl.QuickSearch m_QuickSearch = null;
        private IpdDataGridControl.IpdGridView m_GridView = null;


        /// <summary>
        /// Created in the constructor with this controller as its first argument, after the view's
        /// image list is built.
        /// </summary>
        private IPClipManager.CIPClipManager m_IPClipManager = null;

        #endregion

        #region Controleur / Model / Vue

        #endregion

        #region Variables globales

        /// <summary>
        /// Assigned once in the constructor; every event subscription, the image list and
        /// ChangeLanguage work through this reference.
        /// </summary>
        private IpdGridTreeView m_View = null;

        /// <summary>
        /// Declared with the view's own selection delegate type, so subscribers use the same
        /// handler signature as IpdGridTreeView's selection event.
        /// </summary>
        internal event IpdGridTreeView.IpdGridTreeViewSelectedEventHandler OnSelected;

        /* Variables globales */
        internal String m_OldSelectedTagNode = null;
        /// <summary>
        /// Filled at the end of the constructor from the user manager's DefaultBin; it stays null
        /// if an earlier constructor step throws, because the catch skips the remaining steps.
        /// </summary>
        internal IpdDataObject.Bin m_DefaultBin = null;

        /// <summary>
        /// Gates every FileOffline, FileOfflineRoot and FileOfflineStructure node in IsDisplayNode
        /// for the IpdClip, IpdClipPlugin and IpdMedia plugin types.
        /// </summary>
        private bool m_ShowOffline = false;
        /// <summary>
        /// The setter only stores the value and rebuilds nothing; the tree changes only when
        /// IsDisplayNode is next consulted.
        /// </summary>
        public bool ShowOffline
        {
            get
            {
                return m_ShowOffline;
            }
            set
            {
                m_ShowOffline = value;
            }
        }



        /// <summary>
        /// Gates the NetworkLo, NetworkLoXT and NetworkLoXTPageBank nodes in IsDisplayNode; even
        /// when true, those nodes still need admin status or operation mode with media management
        /// rights.
        /// </summary>
        private bool m_ShowLoResTree = false;
        /// <summary>
        /// Plain stored flag; setting it does not refresh the view.
        /// </summary>
        public bool ShowLoResTree
        {
            get
            {
                return m_ShowLoResTree;
            }
            set
            {
                m_ShowLoResTree = value;
            }
        }


        /// <summary>
        /// Master switch for every IpdClipPlugin node type handled in IsDisplayNode: while false,
        /// that whole branch returns false whatever the user's rights.
        /// </summary>
        private bool m_ShowAssetItemPlugin = false;
        /// <summary>
        /// Plain stored flag; its effect appears only through later IsDisplayNode calls.
        /// </summary>
        public bool ShowAssetItemPlugin
        {
            get
            {
                return m_ShowAssetItemPlugin;
            }
            set
            {
                m_ShowAssetItemPlugin = value;
            }
        }

        /// <summary>
        /// Master switch for every IpdMedia node type in IsDisplayNode: while false, no media node
        /// is displayed, even for an admin.
        /// </summary>
        private bool m_ShowMediaPlugin = false;
        /// <summary>
        /// Plain stored flag with no side effects on set.
        /// </summary>
        public bool ShowMediaPlugin
        {
            get
            {
                return m_ShowMediaPlugin;
            }
            set
            {
                m_ShowMediaPlugin = value;
            }
        }

        /// <summary>
        /// Read by IsDisplayNode: XT shows the XT-level nodes only, XTPageBank shows both the
        /// XT-level and the page/bank-level nodes, and any other value hides both.
        /// </summary>
        private Settings.CSettingList.ViewXTStructure m_ViewXTStructure;
        /// <summary>
        /// Read by IsDisplayNode: Root shows the *Root file nodes, Structure shows both the *Root
        /// and *Structure nodes, and any other value hides both.
        /// </summary>
        private Settings.CSettingList.ViewFileStructure m_ViewFileStructure;

        private RenlaNix.CIPRemoteConstants.PluginGridType m_MiniDBPlugin;

        /// <summary>
        /// Stored first in the constructor, before SettingsUpdated runs.
        /// </summary>
        private LanlaVo.ClientDBType m_ClientDBType;

        /// <summary>
        /// Exposed read-only through the CurrentPath property; it starts as an empty string rather
        /// than null.
        /// </summary>
        private String m_CurrentPath = ""; //Allows PMM Deletion
        private String m_CurrentPathBinRules = ""; //Allows PMM Deletion Via Bin Rules


        #region Bin

        /// <summary>
        /// Each of these drag-and-drop ids starts at -1.
        /// </summary>
        private int m_DDProvider_LogID = -1;
        private int m_DDProvider_LogDirectoryID = -1;
        private int m_DDProvider_BinID = -1;
        private int m_DDProvider_BinDirectoryID = -1;
        private int m_DDProvider_NearlineDirectoryID = -1;
        private int m_DDProvider_MediaDirectoryID = -1;
        private int m_DDProvider_XTNetwork = -1;
        private int m_DDProvider_XTID = -1;
        private int m_DDProvider_XTPage = -1;
        private int m_DDProvider_XTBank = -1;


        #endregion

        #region clip

        #endregion

        /// <summary>
        /// Read-only view of m_CurrentPath; callers cannot set the path through this property.
        /// </summary>
        public String CurrentPath
        {
            get { return m_CurrentPath; }
        }

        #endregion



        #region membres 

        /// <summary>
        /// Write-only: the controller never hands the grid back out, so the owner must keep its own
        /// reference.
        /// </summary>
        public IpdDataGridControl.IpdGridView GridView
        {
            set { m_GridView = value; }
        }

        /// <summary>
        /// Write-only, like GridView; the quick search control is injected by the owner.
        /// </summary>
        public IpdDataGridControl.QuickSearch QuickSearch
        {
            set { m_QuickSearch = value; }
        }

        #endregion


        #endregion

        //**********************************************************
        //**********************************************************
        //**********************************************************
        //constructeurs:

        #region " override"
        #region " constructeurs"

        /* Constructeur */
        public IpdGridTreeController(IpdGridTreeView _View, LanlaVo.ClientDBType _ClientDBType)
        {
            // A throw at any step is logged and swallowed, so the object is still constructed but
            // every step after the failing one is skipped, for example the view's handlers, the
            // image list, the clip manager or the default bin.
            try
            {
                // Stored before SettingsUpdated is called, so that call already sees the database
                // type.
                m_ClientDBType = _ClientDBType;
                // Runs before m_View is assigned, so it executes while the view reference is still
                // null.
                SettingsUpdated();

                /* Initialisation de le la vue */
                m_View = _View;
                /* Protection de la vue */
                m_View.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(OnBeforeExpand);
                // Expand and collapse both pass through cancellable handlers, so the controller
                // can veto a change before the tree alters.
                m_View.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(OnbeforeCollapse);

                // Both MouseClick and Click are subscribed; a single click raises both, and each
                // handler runs.
                m_View.MouseClick += new MouseEventHandler(MouseClick);
                m_View.Click += new System.EventHandler(Click);
                // BeforeSelect is cancellable and runs ahead of AfterSelect, so a selection can be
                // refused before AfterSelect fires.
                m_View.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(BeforeSelect);
                m_View.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(AfterSelect);
                // Double-clicks go to a separate handler from the single-click ones.
                m_View.DoubleClick += new System.EventHandler(DoubleClick);


                /* Drag & Drop */
                m_View.DragDrop += new DragEventHandler(DragDrop);
                // DragOver decides whether a drop is accepted while the cursor moves; DragDrop
                // then handles the actual drop.
                m_View.DragOver += new DragEventHandler(DragOver);
                // ItemDrag starts a drag from a tree node, which makes the view a drag source as
                // well as a target.
                m_View.ItemDrag += new ItemDragEventHandler(ItemDrag);

                // Key handling runs on release, not on press.
                m_View.KeyUp += new KeyEventHandler(KeyUp);


                // Replaces any image list the view already had, so node image indices refer only
                // to the images added below.
                m_View.ImageList = new ImageList();

                // All images are drawn in 16x16 cells with 32-bit colour depth; an image taken
                // from the 32x32 source list is fitted to this size by the image list.
                m_View.ImageList.ImageSize = new Size(16, 16);
                m_View.ImageList.ColorDepth = ColorDepth.Depth32Bit;
                m_View.ImageList.TransparentColor = Color.Transparent;


                //0 = m_Computer
                m_View.ImageList.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[290]);
                //1 = m_NetworkFolder 
                m_View.ImageList.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[226]);
                //2 = m_EmtyRootFolder
                m_View.ImageList.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[19]);
                //3 = m_RootFolder
                m_View.ImageList.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[228]);
                //4 = m_PartitionFolder
                m_View.ImageList.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[269]);
                //5 = m_Folder
                m_View.ImageList.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[128]);
                //6 = m_EmptyFolder
                m_View.ImageList.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[170]);
                //7 = m_LoadingFolder
                m_View.ImageList.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[78]);
                //8 = m_FolderFull?
                m_View.ImageList.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[169]);

                //9 = m_FolderBrn
                m_View.ImageList.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[130]);
                //10 = m_FolderSubBrn
                m_View.ImageList.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[270]);
                //11 = m_Logger
                m_View.ImageList.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[271]);
                //12 = m_Hardware
                m_View.ImageList.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[150]);
                //13 = m_PlaylistOnline
                m_View.ImageList.Images.Add(IpdImages.ipdImage.ImageList32x32.Images[114]);
                //14 = m_PlaylistOffline
                m_View.ImageList.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[77]);
                //15 = LootFoolderClosed
                m_View.ImageList.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[129]);
                //16 = LootFoolderClosed
                m_View.ImageList.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[204]);
                //17 = m_XtNet
                m_View.ImageList.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[29]);

                //**********************************************************************************

                m_IPClipManager = new IPClipManager.CIPClipManager(this, "IpdGridTreeController", "");

                // Menu item clicks from the view's bin context menu are routed to the controller.
                m_View.m_mcBin.MenuClick += new IpdContextMenu.ContextMenuBase.MenuClickEventHandler(m_mcBin_MenuClick);

                // Subscribed so the controller can act each time the bin context menu refreshes,
                // before it is shown.
                m_View.m_mcBin.BeforeRefreshMenu += new IpdContextMenu.ContextMenuBase.BeforeRefreshMenuEventHandler(m_mcBin_BeforeRefreshMenu);

                // Read last, after every view hookup succeeded.
                m_DefaultBin = UserManager.CUserManager.UserManager.DefaultBin;

            }
            catch (Exception ex)
            {
                // Logged under m_LogType; the constructor does not rethrow, so callers cannot tell
                // that initialisation stopped part way.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #endregion

        #region Global Method

        #region ChangeLanguage

        /// <summary>
        /// Relabels the top-level nodes from localised resource strings after a language change;
        /// nested nodes are untouched except the first two children of the playlist node.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // Only m_View.Nodes, the root level, is scanned.
                for (Int32 i = 0; i < m_View.Nodes.Count; i++)
                {
                    // Skips nodes whose Tag is not a boxed int, since the cast below requires
                    // exactly an int.
                    if (m_View.Nodes[i].Tag is int)
                    {
                        // A boxed value can only be unboxed to its own type, so Tag is unboxed as
                        // int first, then narrowed to byte and then cast to the enum. A direct
                        // (byte) cast of the boxed int would throw InvalidCastException.
                        switch ((RenlaNix.CIPRemoteConstants.PluginGridType)(byte)(int)(m_View.Nodes[i].Tag))
                        {
                            // The clips root gets its label only; its children keep their text.
                            case RenlaNix.CIPRemoteConstants.PluginGridType.IpdClip:
                                /* Update le text */
                                m_View.Nodes[i].Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_CLIPS");
                                break;
                            // Same relabelling for the logs root.
                            case RenlaNix.CIPRemoteConstants.PluginGridType.IpdLog:
                                /* Update le text */
                                m_View.Nodes[i].Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_LOGS");
                                break;
                            // The playlist root is renamed, and its first two children may be
                            // renamed as well.
                            case RenlaNix.CIPRemoteConstants.PluginGridType.IpdPlaylist:
                                /* Update le text */
                                m_View.Nodes[i].Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_PLAYLISTS");
                                // When the first child's trimmed text is "Query", both children
                                // are left as they are. Otherwise child 0 becomes the localised
                                // "ONLINE" and child 1 "OFFLINE". If the node has fewer than two
                                // children, the index throws, the catch logs it and later root
                                // nodes are not relabelled.
                                if (m_View.Nodes[i].Nodes[0].Text.Trim() != "Query")
                                {
                                    m_View.Nodes[i].Nodes[0].Text = JallaDex.JallaDex.RsxMgr.GetString("ONLINE");
                                    m_View.Nodes[i].Nodes[1].Text = JallaDex.JallaDex.RsxMgr.GetString("OFFLINE");
                                }
                                break;
                            // Other plugin types, for example timeline or media, keep their
                            // current text.
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure stops the loop; root nodes already relabelled keep their new text.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        #endregion

        #region IsDisplayNode

        /// <summary>
        /// Visibility rule table. It returns true when a node of _NodeType under plugin _PluginType
        /// should be shown, and false by default, for plugin types without a case, and when an
        /// exception is caught.
        /// </summary>
        public bool IsDisplayNode(RenlaNix.CIPRemoteConstants.PluginGridType _PluginType, ClientDBTreeNodeType _NodeType)
        {
            // Starts false, so any plugin type or node type that no case handles returns false.
            bool _B_res = false;

            try
            {
                switch (_PluginType)
                {
                    #region Display IpdClip
                    // Clip nodes: the base nodes are always shown, the XT levels follow
                    // m_ViewXTStructure, the lo-res and offline nodes need their Show flags, and
                    // the bare XT nodes appear only when IsLittleSetup is true.
                    case CIPRemoteConstants.PluginGridType.IpdClip:
                        switch (_NodeType)
                        {
                            // These three node types are shown whatever the flags, rights or
                            // settings.
                            case ClientDBTreeNodeType.Root:
                            case ClientDBTreeNodeType.NetworkHi:
                            case ClientDBTreeNodeType.FileOnline:
                                _B_res = true;
                                break;

                            // Shown for either XT or XTPageBank.
                            case ClientDBTreeNodeType.NetworkHiXT:
                                if (m_ViewXTStructure == CSettingList.ViewXTStructure.XT || m_ViewXTStructure == CSettingList.ViewXTStructure.XTPageBank)
                                {
                                    _B_res = true;
                                }
                                break;

                            // Needs XTPageBank exactly; with plain XT only the NetworkHiXT level
                            // shows.
                            case ClientDBTreeNodeType.NetworkHiXTPageBank:
                                if (m_ViewXTStructure == CSettingList.ViewXTStructure.XTPageBank)
                                {
                                    _B_res = true;
                                }
                                break;
                            // Needs m_ShowLoResTree plus either admin status, or OPERATION mode
                            // together with media management rights. For example, a non-admin in
                            // OPERATION mode without those rights sees no lo-res node even with
                            // the flag on.
                            case ClientDBTreeNodeType.NetworkLo:
                                if (m_ShowLoResTree)
                                {
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION && CUserManager.UserManager.CanIViewMediaMgmtViews()))
                                    {
                                        _B_res = true;
                                    }
                                }
                                break;

                            // Lo-res XT level: same flag and rights test as NetworkLo, plus the XT
                            // or XTPageBank structure.
                            case ClientDBTreeNodeType.NetworkLoXT:

                                if (m_ShowLoResTree)
                                {
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION && CUserManager.UserManager.CanIViewMediaMgmtViews()))
                                    {
                                        if (m_ViewXTStructure == CSettingList.ViewXTStructure.XT || m_ViewXTStructure == CSettingList.ViewXTStructure.XTPageBank)
                                        {
                                            _B_res = true;
                                        }
                                    }
                                }


                                break;

                            // Combines all three: the lo-res flag, XTPageBank structure and the
                            // same rights test.
                            case ClientDBTreeNodeType.NetworkLoXTPageBank:
                                if (m_ShowLoResTree && m_ViewXTStructure == CSettingList.ViewXTStructure.XTPageBank)
                                {
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION && CUserManager.UserManager.CanIViewMediaMgmtViews()))
                                    {
                                        _B_res = true;
                                    }
                                }
                                break;

                            // Root-level file node: shown for the Root and Structure settings
                            // alike.
                            case ClientDBTreeNodeType.FileOnlineRoot:
                                if (m_ViewFileStructure == CSettingList.ViewFileStructure.Root || m_ViewFileStructure == CSettingList.ViewFileStructure.Structure)
                                {
                                    _B_res = true;
                                }
                                break;

                            // Only the Structure setting shows this deeper level.
                            case ClientDBTreeNodeType.FileOnlineStructure:
                                if (m_ViewFileStructure == CSettingList.ViewFileStructure.Structure)
                                {
                                    _B_res = true;
                                }
                                break;

                            // Offline file nodes need only m_ShowOffline; no user rights are
                            // checked.
                            case ClientDBTreeNodeType.FileOffline:
                                if (m_ShowOffline)
                                {
                                    _B_res = true;
                                }
                                break;

                            // Shown only when m_ShowOffline is true and the structure is Root or
                            // Structure.
                            case ClientDBTreeNodeType.FileOfflineRoot:
                                if (m_ShowOffline)
                                {
                                    if (m_ViewFileStructure == CSettingList.ViewFileStructure.Root || m_ViewFileStructure == CSettingList.ViewFileStructure.Structure)
                                    {
                                        _B_res = true;
                                    }
                                }
                                break;

                            // Shown only when m_ShowOffline is true and the structure is
                            // Structure.
                            case ClientDBTreeNodeType.FileOfflineStructure:
                                if (m_ShowOffline)
                                {
                                    if (m_ViewFileStructure == CSettingList.ViewFileStructure.Structure)
                                    {
                                        _B_res = true;
                                    }
                                }
                                break;

                            // Shown only when IsLittleSetup reports no hi-res, lo-res or offline
                            // storage, and then only with the XT or XTPageBank structure.
                            case ClientDBTreeNodeType.XT:
                                if (IsLittleSetup())
                                {
                                    if (m_ViewXTStructure == CSettingList.ViewXTStructure.XT || m_ViewXTStructure == CSettingList.ViewXTStructure.XTPageBank)
                                    {
                                        _B_res = true;
                                    }
                                }
                                break;

                            // Same little-setup condition as XT, but it needs XTPageBank exactly.
                            case ClientDBTreeNodeType.XTPageBank:
                                if (IsLittleSetup())
                                {
                                    if (m_ViewXTStructure == CSettingList.ViewXTStructure.XTPageBank)
                                    {
                                        _B_res = true;
                                    }
                                }
                                break;
                            default:
                                break;
                        }

                        break;
                    #endregion
                    #region Display IpdClip Plugin
                    // Clip plugin nodes mirror the IpdClip cases, but every case also needs
                    // m_ShowAssetItemPlugin and a rights check, even Root. In that check a little
                    // setup can stand in for media management rights, though only in OPERATION
                    // mode.
                    case CIPRemoteConstants.PluginGridType.IpdClipPlugin:
                        switch (_NodeType)
                        {
                            case ClientDBTreeNodeType.Root:
                            case ClientDBTreeNodeType.NetworkHi:
                            case ClientDBTreeNodeType.FileOnline:
                                if (m_ShowAssetItemPlugin)
                                {
                                    // Rights test used throughout this branch: admin, or OPERATION
                                    // mode together with either media management rights or
                                    // IsLittleSetup. For example, a non-admin in OPERATION mode
                                    // with no storage configured passes through IsLittleSetup
                                    // alone.
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION
                                        && (CUserManager.UserManager.CanIViewMediaMgmtViews() || IsLittleSetup())))
                                    {
                                        _B_res = true;
                                    }
                                }
                                break;

                            // XT level of the plugin tree: the plugin flag, the rights test and
                            // the XT or XTPageBank structure.
                            case ClientDBTreeNodeType.NetworkHiXT:
                                if (m_ShowAssetItemPlugin)
                                {
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION
                                        && (CUserManager.UserManager.CanIViewMediaMgmtViews() || IsLittleSetup())))
                                    {
                                        if (m_ViewXTStructure == CSettingList.ViewXTStructure.XT || m_ViewXTStructure == CSettingList.ViewXTStructure.XTPageBank)
                                        {
                                            _B_res = true;
                                        }
                                    }
                                }
                                break;

                            // Same as NetworkHiXT, but it needs XTPageBank exactly.
                            case ClientDBTreeNodeType.NetworkHiXTPageBank:
                                if (m_ShowAssetItemPlugin)
                                {
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION
                                        && (CUserManager.UserManager.CanIViewMediaMgmtViews() || IsLittleSetup())))
                                    {
                                        if (m_ViewXTStructure == CSettingList.ViewXTStructure.XTPageBank)
                                        {
                                            _B_res = true;
                                        }
                                    }
                                }
                                break;

                            // Needs both m_ShowLoResTree and m_ShowAssetItemPlugin before the
                            // rights test is reached.
                            case ClientDBTreeNodeType.NetworkLo:
                                if (m_ShowLoResTree && m_ShowAssetItemPlugin)
                                {
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION
                                        && (CUserManager.UserManager.CanIViewMediaMgmtViews() || IsLittleSetup())))
                                    {
                                        _B_res = true;
                                    }
                                }
                                break;

                            // Both flags, the rights test and the XT or XTPageBank structure.
                            case ClientDBTreeNodeType.NetworkLoXT:
                                if (m_ShowLoResTree && m_ShowAssetItemPlugin)
                                {
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION
                                        && (CUserManager.UserManager.CanIViewMediaMgmtViews() || IsLittleSetup())))
                                    {
                                        if (m_ViewXTStructure == CSettingList.ViewXTStructure.XT || m_ViewXTStructure == CSettingList.ViewXTStructure.XTPageBank)
                                        {
                                            _B_res = true;
                                        }
                                    }
                                }
                                break;

                            // Both flags, the rights test and XTPageBank.
                            case ClientDBTreeNodeType.NetworkLoXTPageBank:
                                if (m_ShowLoResTree && m_ShowAssetItemPlugin)
                                {
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION
                                        && (CUserManager.UserManager.CanIViewMediaMgmtViews() || IsLittleSetup())))
                                    {
                                        if (m_ViewXTStructure == CSettingList.ViewXTStructure.XTPageBank)
                                        {
                                            _B_res = true;
                                        }
                                    }
                                }
                                break;

                            // Plugin flag, rights test and the Root or Structure file setting.
                            case ClientDBTreeNodeType.FileOnlineRoot:
                                if (m_ShowAssetItemPlugin)
                                {
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION
                                        && (CUserManager.UserManager.CanIViewMediaMgmtViews() || IsLittleSetup())))
                                    {
                                        if (m_ViewFileStructure == CSettingList.ViewFileStructure.Root || m_ViewFileStructure == CSettingList.ViewFileStructure.Structure)
                                        {
                                            _B_res = true;
                                        }
                                    }
                                }
                                break;

                            // Plugin flag, rights test and the Structure file setting.
                            case ClientDBTreeNodeType.FileOnlineStructure:
                                if (m_ShowAssetItemPlugin)
                                {
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION
                                        && (CUserManager.UserManager.CanIViewMediaMgmtViews() || IsLittleSetup())))
                                    {
                                        if (m_ViewFileStructure == CSettingList.ViewFileStructure.Structure)
                                        {
                                            _B_res = true;
                                        }
                                    }
                                }
                                break;

                            // m_ShowOffline and the plugin flag both gate this node, then the
                            // rights test.
                            case ClientDBTreeNodeType.FileOffline:
                                if (m_ShowOffline && m_ShowAssetItemPlugin)
                                {
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION
                                        && (CUserManager.UserManager.CanIViewMediaMgmtViews() || IsLittleSetup())))
                                    {
                                        _B_res = true;
                                    }
                                }
                                break;

                            // Offline and plugin flags, rights test, then the Root or Structure
                            // setting.
                            case ClientDBTreeNodeType.FileOfflineRoot:
                                if (m_ShowOffline && m_ShowAssetItemPlugin)
                                {
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION
                                        && (CUserManager.UserManager.CanIViewMediaMgmtViews() || IsLittleSetup())))
                                    {
                                        if (m_ViewFileStructure == CSettingList.ViewFileStructure.Root || m_ViewFileStructure == CSettingList.ViewFileStructure.Structure)
                                        {
                                            _B_res = true;
                                        }
                                    }
                                }
                                break;

                            // Offline and plugin flags, rights test, then Structure only.
                            case ClientDBTreeNodeType.FileOfflineStructure:
                                if (m_ShowOffline && m_ShowAssetItemPlugin)
                                {
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION
                                        && (CUserManager.UserManager.CanIViewMediaMgmtViews() || IsLittleSetup())))
                                    {
                                        if (m_ViewFileStructure == CSettingList.ViewFileStructure.Structure)
                                        {
                                            _B_res = true;
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    #endregion
                    // Playlist nodes: the root and its Online and Offline children share one
                    // rights test; only the XT node type depends on the mode.
                    case CIPRemoteConstants.PluginGridType.IpdPlaylist:
                        switch (_NodeType)
                        {
                            case ClientDBTreeNodeType.Root:
                            case ClientDBTreeNodeType.Online:
                            case ClientDBTreeNodeType.Offline:
                                // Shown for admins or for users granted the playlist MENU right;
                                // CanI receives an empty int array.
                                if (CUserManager.UserManager.IsUserAdmin || CUserManager.UserManager.CanI(UserManager.PLAYLIST.MENU,
                                     new int[] { }))
                                {
                                    _B_res = true;
                                }
                                break;

                            // Hidden in DIRECTOR mode for non-admins; otherwise shown with the XT
                            // or XTPageBank structure.
                            case ClientDBTreeNodeType.XT:
                                if (CUserManager.UserManager.IsUserAdmin || CUserManager.UserManager.ClipMode != CIPRemoteConstants.Mode.DIRECTOR)
                                {
                                    if (m_ViewXTStructure == CSettingList.ViewXTStructure.XT || m_ViewXTStructure == CSettingList.ViewXTStructure.XTPageBank)
                                    {
                                        _B_res = true;
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;


                    // Timeline nodes: only Root and XT have cases, so every other node type stays
                    // false.
                    case CIPRemoteConstants.PluginGridType.IpdTimeline:
                        switch (_NodeType)
                        {
                            case ClientDBTreeNodeType.Root:
                                // && binds tighter than ||, so this reads as admin, or (not
                                // DIRECTOR mode and timeline MENU right). An admin passes without
                                // the right; a non-admin needs both.
                                if (CUserManager.UserManager.IsUserAdmin || CUserManager.UserManager.ClipMode != CIPRemoteConstants.Mode.DIRECTOR && CUserManager.UserManager.CanI(UserManager.TIMELINE.MENU,
                                     new int[] { })) // displayed only in operation with right tl menu
                                {
                                    _B_res = true;
                                }
                                break;

                            // The same DIRECTOR-mode exclusion as the playlist XT node, with the
                            // XT or XTPageBank structure.
                            case ClientDBTreeNodeType.XT:
                                if (CUserManager.UserManager.IsUserAdmin || CUserManager.UserManager.ClipMode != CIPRemoteConstants.Mode.DIRECTOR)	// displayed only in operation
                                {
                                    if (m_ViewXTStructure == CSettingList.ViewXTStructure.XT || m_ViewXTStructure == CSettingList.ViewXTStructure.XTPageBank)
                                    {
                                        _B_res = true;
                                    }
                                }
                                break;

                            default:
                                break;
                        }
                        break;

                    // Log and metadata plugins show every node type, whatever the flags, settings
                    // or rights.
                    case CIPRemoteConstants.PluginGridType.IpdLog:
                    case CIPRemoteConstants.PluginGridType.IpdMetadata:
                        _B_res = true;
                        break;


                    // Media nodes use the clip rights test without the IsLittleSetup alternative,
                    // and every case also needs m_ShowMediaPlugin.
                    case CIPRemoteConstants.PluginGridType.IpdMedia:
                        switch (_NodeType)
                        {
                            // Base media nodes: the media flag and the rights test only.
                            case ClientDBTreeNodeType.Root:
                            case ClientDBTreeNodeType.FileOnline:
                                if (m_ShowMediaPlugin)
                                {
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION
                                        && CUserManager.UserManager.CanIViewMediaMgmtViews()))
                                    {
                                        _B_res = true;
                                    }
                                }
                                break;

                            // Media flag, rights test, then the Root or Structure setting.
                            case ClientDBTreeNodeType.FileOnlineRoot:
                                if (m_ShowMediaPlugin)
                                {
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION
                                        && CUserManager.UserManager.CanIViewMediaMgmtViews()))
                                    {
                                        if (m_ViewFileStructure == CSettingList.ViewFileStructure.Root || m_ViewFileStructure == CSettingList.ViewFileStructure.Structure)
                                        {
                                            _B_res = true;
                                        }
                                    }
                                }
                                break;

                            // Media flag, rights test, then Structure only.
                            case ClientDBTreeNodeType.FileOnlineStructure:
                                if (m_ShowMediaPlugin)
                                {
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION
                                        && CUserManager.UserManager.CanIViewMediaMgmtViews()))
                                    {
                                        if (m_ViewFileStructure == CSettingList.ViewFileStructure.Structure)
                                        {
                                            _B_res = true;
                                        }
                                    }
                                }
                                break;

                            // Offline media nodes need both m_ShowOffline and m_ShowMediaPlugin
                            // before the rights test.
                            case ClientDBTreeNodeType.FileOffline:
                                if (m_ShowOffline && m_ShowMediaPlugin)
                                {
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION
                                        && CUserManager.UserManager.CanIViewMediaMgmtViews()))
                                    {
                                        _B_res = true;
                                    }
                                }
                                break;

                            // Offline and media flags, rights test, then the Root or Structure
                            // setting.
                            case ClientDBTreeNodeType.FileOfflineRoot:
                                if (m_ShowOffline && m_ShowMediaPlugin)
                                {
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION
                                        && CUserManager.UserManager.CanIViewMediaMgmtViews()))
                                    {
                                        if (m_ViewFileStructure == CSettingList.ViewFileStructure.Root || m_ViewFileStructure == CSettingList.ViewFileStructure.Structure)
                                        {
                                            _B_res = true;
                                        }
                                    }
                                }
                                break;

                            // Offline and media flags, rights test, then Structure only.
                            case ClientDBTreeNodeType.FileOfflineStructure:
                                if (m_ShowOffline && m_ShowMediaPlugin)
                                {
                                    if (CUserManager.UserManager.IsUserAdmin || (CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.OPERATION
                                        && CUserManager.UserManager.CanIViewMediaMgmtViews()))
                                    {
                                        if (m_ViewFileStructure == CSettingList.ViewFileStructure.Structure)
                                        {
                                            _B_res = true;
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;

                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed. The method then returns the value reached before the
                // throw, which is false because every case sets true only as its last step.
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return _B_res;
        }

        #endregion
        #region IsLittleSetup()

        /// <summary>
        /// Returns true only when the network client reports no hi-res directory children, no
        /// lo-res sub-networks and no offline directory children.
        /// </summary>
        public bool IsLittleSetup()
        {
            // Starts true; each check can only turn it false, and once false the later checks
            // short-circuit without touching the client.
            bool _B_res = true;

            try
            {
                //test wrap hires
                if (_B_res && JalreDor.SdtiNetworkClient.Instance.DirectoryTree.Root.Children.Count > 0)
                {
                    // Any hi-res root child rules out the little setup; the lo-res and offline
                    // checks are then skipped.
                    _B_res = false;
                }

                //teste wrap loRes
                if (_B_res && JalreDor.SdtiNetworkClient.Instance.LogicalNetworkStorage.SubNetworks.Count > 0)
                {
                    // Reached only when the hi-res tree is empty; any lo-res sub-network makes the
                    // result false.
                    _B_res = false;
                }

                //test wrapOffline
                if (_B_res && JalreDor.SdtiNetworkClient.Instance.DirectoryTreeOffline.Root.Children.Count > 0)
                {
                    // Last check, run only when the first two collections were empty.
                    _B_res = false;
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the result is whatever stood before the throw. A failure
                // on the first check therefore still returns true.
                Log.CLog.Log.AddException(m_LogType, ex);

            }

            // Consumed by IsDisplayNode for the clip XT nodes and as an alternative to media
            // management rights in the clip plugin branch.
            return _B_res;
        }


        #endregion
        #endregion
    }

    #endregion
    #endregion
}
