using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using IpdContextMenu;
using LanlaVo;
using Log.CLog;
using CLog = Log.CLog;
using RenlaNix;
#if !ClientOnly
using LoggingManager;
#endif
using IpdDataObject;
using BinManager;
using LorviDor;
using static RenlaNix.CIPRemoteConstants;
using static UserManager.CUserManager;
using CUserManager = UserManager.CUserManager;
using JalreDor;
using StatusPollingII;

namespace IpdClientDB
{
    public enum ClientDBTreeNodeType {
        Root = 0,
        NetworkHi  = 1,
        NetworkHiXT = 2, 
        NetworkHiXTPageBank = 3, 
        NetworkLo = 4,
        NetworkLoXT = 5,
        NetworkLoXTPageBank = 6,
        FileOnline = 7,
        FileOnlineRoot = 8,
        FileOnlineStructure = 9,
        FileOffline = 10,
        FileOfflineRoot = 11,
        FileOfflineStructure = 12,
        Bin = 13,
        BinTree = 14,
        Logsheet = 15,
        LogTree = 16,
        Online = 17,
        Offline = 18,
        XT = 19,
        XTPageBank = 20,
        None = 21,
    }
    public enum ClientDBDisplayMode {
        TreeOnLeft = 0,
        TreeOnRight = 1,
        TreeOnTop = 2,
        None = 3,        
    };
    public enum ClientDBTimelineMode {
        None = 0,
        Player=1,
        Timeline,
        InTimeCode = Timeline,
    }
 
    public class IpdGridTreeView : IpdTreeView,IDisposable
    {
        public delegate void IpdGridTreeViewSelectedEventHandler(PluginGridType _Plugin, Hashtable _Data, CIPRemoteConstants.ClientDBTreeNodeType _ClientDBTreeNodeType);
        private bool m_LayoutLoading = false;
        private ClientDBType m_ClientDBType;
        internal IpdGridTreeController m_Controller;
        #region internal properties

        internal IpdGridTreeController Controller
        {
            get { return m_Controller; }
        }

        #endregion

        #region public properties

        public LogSheetsTreeView McLogsheets
        {
            get { return m_mcLogsheets; }
            set { m_mcLogsheets = value; }
        }
        public PlayListTreeView McPlayList
        {
            get { return m_mcPlayList; }
            set { m_mcPlayList = value; }
        }
        public BinTreeView McBin
        {
            get { return m_mcBin; }
            set { m_mcBin = value; }
        }
        public FilesTreeView McFiles
        {
            get { return m_mcFiles; }
            set { m_mcFiles = value; }
        }
        public Boolean LayoutLoading
        {
            get {
                return m_LayoutLoading;
            }
            set {
                m_LayoutLoading = value;
            }
        }
        #endregion

        #region events
        public event IpdGridTreeViewSelectedEventHandler OnSelected
        {
            add {
                if (m_Controller != null) 
                {
                    m_Controller.OnSelected += value;
                }
            }
            remove
            {
                if (m_Controller != null)
                {
                    m_Controller.OnSelected -= value;
                }
            }
        }
        #endregion
        #region contextmenu

        internal LogSheetsTreeView m_mcLogsheets;
        internal PlayListTreeView m_mcPlayList;
        internal BinTreeView m_mcBin;
        internal FilesTreeView m_mcFiles;
        
        private int m_LogType = 3;

        #endregion
        #region ctor
        public IpdGridTreeView(ClientDBType _Type, IContainer _Container)
        {
            try
            {
                if (!CUtilities.IsDesignMode())
                {
                    this.AllowDrop = true;
                    m_ClientDBType = _Type;

                    this.MultiSelect = false;
                    this.Indent = 10;

                    this.SelectOnCollapse = false;
                    this.SelectOnExpand = false;
                    this.SelectOnRightClick = false;
                    this.UnsyncActiveAndSelectedNodes = true;


                    
                    #region contextmenu

                    m_mcLogsheets = new LogSheetsTreeView(_Container, this);
                    m_mcPlayList = new PlayListTreeView(_Container, this);
                    m_mcBin = new BinTreeView(_Container, this);
                    m_mcFiles = new FilesTreeView(_Container, this);

                    #region handle contextMenuTreeviewEvents

                    m_mcLogsheets.Closed += new ToolStripDropDownClosedEventHandler((s, e) =>
                    {
                        ActivatedNode = null;
                    });
                    m_mcPlayList.Closed += new ToolStripDropDownClosedEventHandler((s, e) =>
                    {
                        ActivatedNode = null;
                    });
                    m_mcBin.Closed += new ToolStripDropDownClosedEventHandler((s, e) =>
                    {
                        ActivatedNode = null;
                    });
                    m_mcFiles.Closed += new ToolStripDropDownClosedEventHandler((s, e) =>
                    {
                        ActivatedNode = null;
                    });

                    #endregion 

                    #endregion

                    m_Controller = new IpdGridTreeController(this, _Type);
                    m_Controller.RefreshTree();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType,e);
            }
        }
        #endregion
        #region events

        #region binline
        private void Instance_BinHierarchueRefreshed(BinManager.BinManager _BinManager)
        {
            try
            {
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(m_Controller.RefreshBinTree), new object[0]);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e); ;
            }
        }
        #endregion
        #region loglines
        private void Instance_HierarchyChanged(LoggingManager.LoggingManager _manager)
        {
            try
            {
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(m_Controller.RefreshLogTree), new object[0]);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e); ;
            }
        }
        #endregion
        #region network

        private void Instance_DirectoryHierarchyChanged()
        {
            try
            {
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(m_Controller.RefreshTree), new object[0]);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e); ;
            }
        }
                #endregion
        #region statuspolling

        private void StatusPollingClient_DateChanged(TimeCode _NewTC)
        {
            try
            {
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(m_Controller.RefreshBinTree), new object[0]);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e); ;
            }
        }
        #endregion
        #region sdti
        private void Instance_NetworkStorageUpdated(object sender)
        {
            try
            {
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(m_Controller.RefreshTree), new object[0]);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e); ;
            }
        }
        #endregion
        #region UserManager
        private void UserManager_DefaultBinChanged(Bin _Bin)
        {
            try
            {
                m_Controller.m_DefaultBin = CUserManager.UserManager.DefaultBin;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e); ;
            }
        }
        #endregion

        #endregion
        #region public method
        public void ChangeLanguage()
        {
            try
            {
                m_Controller.ChangeLanguage();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e); ;
            }
        }
        public void InitColor()
        {
            try
            {
                this.BackColor = IpdColors.UserControlBackColor;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e); ;
            }
        }
        public void SelectPlugin(CIPRemoteConstants.PluginGridType _plugin) {
            try {
                m_Controller.SelectPlugin(_plugin);

            } catch (Exception e) {
                CLog.Log.AddException(m_LogType,e);
            }    
        }      
        public void SettingsUpdated() {
            try {
                if (m_Controller != null) {
                    m_Controller.SettingsUpdated();
                }
            }catch (Exception e) {
                CLog.Log.AddException(m_LogType,e);
            }
        }
        #endregion
        #region IDisposable Members
        public void Dispose()
        {
            try
            {
                if (m_Controller != null) {
                    m_Controller.Dispose();
                    m_Controller = null;
                }
                if (m_mcLogsheets != null) {
                    m_mcLogsheets.Dispose();
                    m_mcLogsheets = null;
                }
                if (m_mcPlayList != null) {
                    m_mcPlayList.Dispose();
                    m_mcPlayList = null;
                }
                if (m_mcBin != null) {
                    m_mcBin.Dispose();
                    m_mcBin = null;
                }
                if (m_mcFiles != null) {
                    m_mcFiles.Dispose();
                    m_mcFiles = null;
                }

                ((Component)this).Dispose();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion



        #region -Ajout* selection d'un bin 
        /// <summary>
		/// Permet de selectionner un bin
		/// </summary>
		/// <param name="_bin"></param>
        public void SelectBin(Bin _bin)
        {
            try
            {
                 this.m_Controller.SelectBin(_bin);  
                
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
		#endregion
        #region sleep/wakeup
        public void Sleep()
        {
			// UNSUBSCRIBE
			try
            {
                BinManager.BinManager.Instance.BinHierarchieRefreshed -= new BinManager.BinManager.BinHierarchieRefreshedEventHandler(Instance_BinHierarchueRefreshed);
#if !ClientOnly
                LoggingManager.LoggingManager.Instance.HierarchyChanged -= new LoggingManager.LoggingManager.HierarchyChangedHandler(Instance_HierarchyChanged);
#endif
                SdtiNetworkClient.Instance.DirectoryHierarchyChanged -= new SdtiNetworkClient.DirectoryHierarchyChangedEventHandler(Instance_DirectoryHierarchyChanged);
                StatusPollingClient.DateChanged -= new StatusPollingClient.DateChangedHandler(StatusPollingClient_DateChanged);
                SdtiNetworkClient.Instance.NetworkStorageUpdated -= new SdtiNetworkClient.NetworkStorageUpdatedEventHandler(Instance_NetworkStorageUpdated);
                CUserManager.UserManager.DefaultBinChanged -= new CUserManager.DefaultBinChangedHandler(UserManager_DefaultBinChanged);
				base.CollapseAll();

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void Wakeup(bool _IsLayout)
        {
            // SUBSCRIBE
            try
            {
                
                BinManager.BinManager.Instance.BinHierarchieRefreshed += new BinManager.BinManager.BinHierarchieRefreshedEventHandler(Instance_BinHierarchueRefreshed);
#if !ClientOnly
                LoggingManager.LoggingManager.Instance.HierarchyChanged += new LoggingManager.LoggingManager.HierarchyChangedHandler(Instance_HierarchyChanged);
#endif
                SdtiNetworkClient.Instance.DirectoryHierarchyChanged += new SdtiNetworkClient.DirectoryHierarchyChangedEventHandler(Instance_DirectoryHierarchyChanged);
                StatusPollingClient.DateChanged += new StatusPollingClient.DateChangedHandler(StatusPollingClient_DateChanged);
                SdtiNetworkClient.Instance.NetworkStorageUpdated += new SdtiNetworkClient.NetworkStorageUpdatedEventHandler(Instance_NetworkStorageUpdated);
                CUserManager.UserManager.DefaultBinChanged += new CUserManager.DefaultBinChangedHandler(UserManager_DefaultBinChanged);
                
				m_Controller.RefreshTree();
                if (!_IsLayout)
                {

                    m_Controller.SelectNode((IpdGridTreeNode)Nodes[0]);
                }
                else
                {
                    // select last node
                     m_Controller.SelectNodeByTag(m_Controller.m_OldSelectedTagNode, Nodes);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            
        }
        #endregion
        #region Navigation
        /// <summary>
        /// Selectionne le node visible suivant, en passant les dossiers
        /// </summary>   
        public void SelectNextItems(Int32 _step)
        {
            try
            {
                IpdTreeNode _nodeSelected = null;

                if (this.SelectedNode.NextVisibleNode != null)
                {

                    PluginGridType _plugin = this.getNodePlugin((IpdTreeNode)this.SelectedNode.NextVisibleNode);
                    if (this.SelectedNode.NextVisibleNode.Tag != null)
                    {
                        if (_plugin == PluginGridType.BinTree
                            || _plugin == PluginGridType.LogTree
                            || _plugin == PluginGridType.Drives)
                        {
                            _nodeSelected = this.GetNextNode((IpdTreeNode)this.SelectedNode.NextVisibleNode);
                        }
                        else
                        {
                            _nodeSelected = (IpdTreeNode)this.SelectedNode.NextVisibleNode;
                        }
                    }
                    else
                    {
                        _nodeSelected = (IpdTreeNode)this.SelectedNode.NextVisibleNode;
                    }


                    if (_nodeSelected != null)
                    {
                        this.SelectedNode = _nodeSelected;
                        this.NodeselectedList.Clear();
                        this.NodeselectedList.Add((IpdTreeNode)this.SelectedNode);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Permet de Recuperer le plugin d'un node
        /// </summary>
        /// <param name="_node"></param>
        private PluginGridType getNodePlugin(IpdTreeNode _node)
        {
            PluginGridType plugin = PluginGridType.None;
            try
            {
                if (_node.Tag != null)
                {
                    if (_node.Tag is int)
                    {
                        plugin = (PluginGridType)(Byte)(Int32)_node.Tag;
                    }
                    else if (_node.Tag is String)
                    {
                        String[] tags = ((String)_node.Tag).Split('#');
                        String _tab_index = tags[0];
                        Int32 _iplugin = -1;
                        Int32.TryParse(_tab_index, out _iplugin);
                        if (_iplugin > -1)
                        {
                            plugin = (PluginGridType)(Byte)_iplugin;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return plugin;
        }
        /// <summary>
        /// Retourne le node d'un item en enlevant, recursive si le node est un dossier.
        /// </summary>
        /// <param name="_node"></param>
        private IpdTreeNode GetPrevNode(IpdTreeNode _node)
        {
            IpdTreeNode retnode = null;
            try
            {
                if (_node.PrevVisibleNode != null)
                {

                    PluginGridType _plugin = this.getNodePlugin((IpdTreeNode)_node.PrevVisibleNode);
                    if (_node.PrevVisibleNode.Tag != null)
                    {
                        if (_plugin == PluginGridType.BinTree
                            || _plugin == PluginGridType.LogTree
                            || _plugin == PluginGridType.Drives)
                        {
                            retnode = this.GetPrevNode((IpdTreeNode)_node.PrevVisibleNode);
                        }
                        else
                        {
                            retnode = (IpdTreeNode)_node.PrevVisibleNode;
                        }
                    }
                    else
                    {
                        retnode = (IpdTreeNode)_node.PrevVisibleNode;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return retnode;
        }
        /// <summary>
        /// Retourne le node d'un item en enlevant recursive si le node est un dossier.
        /// </summary>
        /// <param name="_node"></param>
        private IpdTreeNode GetNextNode(IpdTreeNode _node)
        {
            IpdTreeNode retnode = null;
            try
            {
                if (_node.NextVisibleNode != null)
                {

                    PluginGridType _plugin = this.getNodePlugin((IpdTreeNode)_node.NextVisibleNode);
                    if (_node.NextVisibleNode.Tag != null)
                    {
                        if (_plugin == PluginGridType.BinTree
                            || _plugin == PluginGridType.LogTree
                            || _plugin == PluginGridType.Drives)
                        {
                            retnode = this.GetNextNode((IpdTreeNode)_node.NextVisibleNode);
                        }
                        else
                        {
                            retnode = (IpdTreeNode)_node.NextVisibleNode;
                        }
                    }
                    else
                    {
                        retnode = (IpdTreeNode)_node.NextVisibleNode;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return retnode;
        }

        /// <summary>
        /// Selectionne le node visible precedent, en passant les dossiers
        /// </summary>      
        public void SelectPrevItems(Int32 _step)
        {
            try
            {
                IpdTreeNode _nodeSelected = null;

                if (this.SelectedNode.PrevVisibleNode != null)
                {

                    PluginGridType _plugin = this.getNodePlugin((IpdTreeNode)this.SelectedNode.PrevVisibleNode);
                    if (this.SelectedNode.PrevVisibleNode.Tag != null)
                    {
                        if (_plugin == PluginGridType.BinTree
                            || _plugin == PluginGridType.LogTree
                            || _plugin == PluginGridType.Drives)
                        {
                            _nodeSelected = this.GetPrevNode((IpdTreeNode)this.SelectedNode.PrevVisibleNode);
                        }
                        else
                        {
                            _nodeSelected = (IpdTreeNode)this.SelectedNode.PrevVisibleNode;
                        }
                    }
                    else
                    {
                        _nodeSelected = (IpdTreeNode)this.SelectedNode.PrevVisibleNode;
                    }


                    if (_nodeSelected != null)
                    {
                        this.SelectedNode = _nodeSelected;
                        this.NodeselectedList.Clear();
                        this.NodeselectedList.Add((IpdTreeNode)this.SelectedNode);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Deplie ou replie le node selectionne
        /// </summary>      
        public void AppplySelection()
        {
            try
            {
                if (this.SelectedNode.IsExpanded == true)
                {
                    this.SelectedNode.Collapse();
                }
                else
                {
                    this.SelectedNode.Expand();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion
    }
}
