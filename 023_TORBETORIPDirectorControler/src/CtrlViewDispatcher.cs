using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.View.ViewChannelExplorer;
using TORBETOR.IPDirector.View.ViewClientDB;
using TORBETOR.IPDirector.View.ViewControlPanel;
using TORBETOR.IPDirector.View.ViewControls;
using TORBETOR.IPDirector.View.ViewKeywordDictionary;
using TORBETOR.IPDirector.View.ViewKeywordGrid;
using TORBETOR.IPDirector.View.ViewVideoPanel;
using TORBETOR.IPDirector.View.IngestController;

namespace TORBETOR.IPDirector.Controler
{
    internal partial class CtrlViewDispatcher : IDisposable
    {
        /// <summary>
        /// Upper limits on how many windows of each panel type may be open.
        /// </summary>
        private const int MAX_NB_CONTROLPANEL = 5;
        private const int MAX_NB_CDB = 5;
        private const int MAX_NB_PLAYLISTPANEL = 3;
        private const int MAX_NB_CHANNELEXPLORER = 1;
        private const int MAX_NB_RECORDERPANEL = 5;
        private const int MAX_NB_VTRPANEL = 1;
        private const int MAX_NB_ABROLL = 1;
        private const int MAX_NB_LOGGER = 1;
        private const int MAX_NB_KEYWORDGRID = 5;
        private const int MAX_NB_KEYWORDLIST = 5;
        private const int MAX_NB_KEYWORDDICTIONARY = 1;
        private const int MAX_NB_INGEST = 1;
        private const int MAX_NB_DCUT = 1;

        /// <summary>
        /// Starting counts per panel type. INIT_NB_PLAYLISTPANEL has no initializer, so it starts
        /// at 0.
        /// </summary>
        private int INIT_NB_CONTROLPANEL = 3;
        private int INIT_NB_CDB = 3;
        private int INIT_NB_PLAYLISTPANEL;
        private int INIT_NB_CHANNELEXPLORER = 2;
        private int INIT_NB_RECORDERPANEL = 3;
        private int INIT_NB_VTRPANEL = 1;
        private int INIT_NB_ABROLL = 1;
        private int INIT_NB_LOGGER = 2;
        private int INIT_NB_KEYWORDGRID = 3;
        private int INIT_NB_KEYWORDLIST = 3;
        private int INIT_NB_KEYWORDDICTIONARY = 1;
        private int INIT_NB_INGEST = 1;

        private static CtrlViewDispatcher s_Instance;
        internal static IViewRecorderStatusBar s_IViewRecorderStatusBar;
        internal static IViewPlayerStatusBar s_IViewPlayerStatusBar;
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal static IViewLayoutStatusBar s_IViewLayoutStatusBar;
#endif

        private IPEvent<CtrlViewDispatcher, Guid> m_ElemPlaylistLoaded_PlaylistElemGuidChanged = new IPEvent<CtrlViewDispatcher, Guid>(false);
        private Guid m_ElemPlaylistLoaded_PlaylistElemGuid = Guid.Empty;

        private IPEvent<CtrlViewDispatcher, bool> m_InitDone = new IPEvent<CtrlViewDispatcher, bool>(false);

        public CtrlViewDispatcher()
        {
        }

        public event IPEvent<CtrlViewDispatcher, Guid>.IPEventEventHandler eElemPlaylistLoaded_PlaylistElemGuidChanged
        {
            add { m_ElemPlaylistLoaded_PlaylistElemGuidChanged.eEvent += value; }
            remove { m_ElemPlaylistLoaded_PlaylistElemGuidChanged.eEvent -= value; }
        }

        public event IPEvent<CtrlViewDispatcher, bool>.IPEventEventHandler eInitDone
        {
            add { m_InitDone.eEvent += value; }
            remove { m_InitDone.eEvent -= value; }
        }

        public Guid ElemPlaylistLoaded_PlaylistElemGuid
        {
            get { return m_ElemPlaylistLoaded_PlaylistElemGuid; }
            // The event fires only on a real change. Setting the same guid again raises nothing.
            set
            {
                if (m_ElemPlaylistLoaded_PlaylistElemGuid != value)
                {
                    m_ElemPlaylistLoaded_PlaylistElemGuid = value;
                    m_ElemPlaylistLoaded_PlaylistElemGuidChanged.RaiseEvent(this, m_ElemPlaylistLoaded_PlaylistElemGuid);
                }
            }
        }

        internal static CtrlViewDispatcher Instance
        {
            get { return s_Instance; }
        }

        /// <summary>
        /// Returns null while no splash view is attached.
        /// </summary>
        public CtrlControls.ICtrlSplash CtrlSplash
        {
            get { return (m_Splash != null) ? m_Splash.ControllerTyped : null; }
        }

        /// <summary>
        /// Each status-bar accessor returns null until its static view has been assigned.
        /// </summary>
        public CtrlChannelExplorer.ICtrlRecorderStatusBar RecorderStatusBar
        {
            get { return (s_IViewRecorderStatusBar != null) ? s_IViewRecorderStatusBar.ControllerTyped : null; }
        }

        public CtrlChannelExplorer.ICtrlPlayerStatusBar PlayerStatusBar
        {
            get { return (s_IViewPlayerStatusBar != null) ? s_IViewPlayerStatusBar.ControllerTyped : null; }
        }

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        public CtrlLayout.ICtrlLayoutStatusBar LayoutStatusBar
        {
            get { return (s_IViewLayoutStatusBar != null) ? s_IViewLayoutStatusBar.ControllerTyped : null; }
        }
#endif

        public event IPEvent<CtrlViewDispatcher, IGfxWPFModuleController>.IPEventEventHandler eModuleOpened
        {
            add { m_ModuleOpened.eEvent += value; }
            remove { m_ModuleOpened.eEvent -= value; }
        }

        public event IPEvent<CtrlViewDispatcher, IGfxWPFModuleController>.IPEventEventHandler eModuleClosed
        {
            add { m_ModuleClosed.eEvent += value; }
            remove { m_ModuleClosed.eEvent -= value; }
        }

        protected string m_LogType = "CtrlViewDispatcher";
        protected static string s_LogType = "CtrlViewDispatcher";
        private static Type s_TypeOfLayOutFormType;
        private static Type s_TypeOfLayOutTagTypeType;

        /// <summary>
        /// Maps each open module to the window that hosts it. This map is static, so it is shared
        /// across the whole process.
        /// </summary>
        private static Dictionary<IGfxWPFModule, GfxWPFWindow> s_IGfxWPFModulePool =
            new Dictionary<IGfxWPFModule, GfxWPFWindow>();

        /// <summary>
        /// Shared by every instance, keyed by view type.
        /// </summary>
        private static Dictionary<Type, Size> s_InitialSizeByType = new Dictionary<Type, Size>();
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        private static WPFOSD s_OsdWindow = null;
#endif

        private IPEvent<CtrlViewDispatcher, IGfxWPFModuleController> m_ModuleOpened =
            new IPEvent<CtrlViewDispatcher, IGfxWPFModuleController>(false);
        private IPEvent<CtrlViewDispatcher, IGfxWPFModuleController> m_ModuleClosed =
            new IPEvent<CtrlViewDispatcher, IGfxWPFModuleController>(false);

        #region Initialisation of Static resources
        /// <summary>
        /// The single instance is created here, before any static member is used, so Instance is
        /// never null.
        /// </summary>
        static CtrlViewDispatcher()
        {
            s_Instance = new CtrlViewDispatcher();
            s_TypeOfLayOutFormType = typeof(CIPRemoteConstants.LayOutFormType);
            s_TypeOfLayOutTagTypeType = typeof(CIPRemoteConstants.LayOutTagType);
        }

        #endregion //Initialisation of Static resources

        #region IGfxWPFModule actions
        /// <summary>
        /// Brings the window to the front if it exists. An unknown guid is silently ignored, and
        /// exceptions are logged rather than thrown.
        /// </summary>
        public void ActivateWindow(Guid _windowGuid)
        {
            try
            {
                GfxWPFWindow l_GfxWPFWindow = GfxWPFWindowList.FindWindow(_windowGuid);
                if (l_GfxWPFWindow != null)
                {
                    l_GfxWPFWindow.Activate();
                }
            }
            catch (Exception X)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, X);
            }
        }
        #endregion //IGfxWPFModule actions

        #region Remote functions
        /// <summary>
        /// Reports only three panel kinds: control panel, playlist and client DB. Every other
        /// module, a missing window or a failure returns 0. Callers therefore cannot tell "not
        /// found" from "other type" by the result alone.
        /// </summary>
        public CIPRemoteConstants.LayOutFormType GetWindowType(Guid _windowGuid)
        {
            CIPRemoteConstants.LayOutFormType l_WindowType = 0;
            try
            {
                GfxWPFWindow l_GfxWPFWindow = GfxWPFWindowList.FindWindow(_windowGuid);
                if (l_GfxWPFWindow != null)
                {
                    // Checks run in this order, so a module that implements more than one of these
                    // interfaces is reported as the first one matched.
                    if (l_GfxWPFWindow.Module is IViewControlPanel)
                    {
                        l_WindowType = CIPRemoteConstants.LayOutFormType.VwTypeControlPanel;
                    }
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                    else if (l_GfxWPFWindow.Module is IViewPlaylistPanel)
                    {
                        l_WindowType = CIPRemoteConstants.LayOutFormType.VwTypePlaylistPanel;
                    }
#endif
                    else if (l_GfxWPFWindow.Module is IViewClientDB)
                    {
                        l_WindowType = CIPRemoteConstants.LayOutFormType.VwTypeClientDB;
                    }
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "Window not found: " + _windowGuid.ToString());
                }
            }
            catch (Exception X)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, X);
            }

            return l_WindowType;
        }
        #endregion //Remote functions

        #region Load Layout

        /// <summary>
        /// Loads the layout without binding its windows to a particular desktop.
        /// </summary>
        internal void LoadLayout(ILogicLayout _layout)
        {
            LoadLayout(_layout, Guid.Empty);
        }

        /// <summary>
        /// Never throws; any failure is logged.
        /// </summary>
        internal void LoadLayout(ILogicLayout _layout, Guid _desktopGuid)
        {
            try
            {
                ExecuteLayout(_layout, _desktopGuid);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Opens a layout in two phases. First every form is created on the calling thread, control
        /// panels first, and tagged with the desktop. Then each form is finished on the thread
        /// pool. A null layout or a layout with no forms does nothing.
        /// </summary>
        private void ExecuteLayout(ILogicLayout _layout, Guid _desktopGuid)
        {
            try
            {
                if (_layout != null)
                {
                    Dictionary<IGfxWPFModuleController, ILogicLayoutForm> threadPool =
                        new Dictionary<IGfxWPFModuleController, ILogicLayoutForm>();
                    try
                    {
                        if (_layout.Forms != null && _layout.Forms.Count > 0)
                        {
                            var localFormControlers = new Dictionary<ILogicLayoutForm, IGfxWPFModuleController>();

                            // Sorting by a 0/1 key opens control-panel forms before every other
                            // form, whatever their order in the layout. OrderBy is a stable sort,
                            // so forms keep their saved relative order inside each group. For
                            // example, saved forms [Playlist, ControlPanel, ClientDB] open as
                            // ControlPanel, Playlist, ClientDB.
                            var orderedForms = _layout.Forms.OrderBy(f => (CIPRemoteConstants.LayOutFormType)f.Type.Value == CIPRemoteConstants.LayOutFormType.VwTypeControlPanel ? 0 : 1);

                            foreach (var form in orderedForms)
                            {
                                IGfxWPFModuleController ctrl = ExecuteSynchronousLayoutForm(form, true);
                                if (ctrl != null)
                                {
                                    // The indexer overwrites, so a form that appears twice keeps
                                    // only its last controller.
                                    localFormControlers[form] = ctrl;
                                    // Guid.Empty is passed through unchanged when the caller named
                                    // no desktop.
                                    ctrl.SetDesktopGuid(_desktopGuid);
                                    // Add throws on a duplicate controller. The catch below would
                                    // stop the synchronous pass there, and later forms in the
                                    // order would not open.
                                    threadPool.Add(ctrl, form);
                                }
                            }

                            // The window lists are rebuilt in the layout's own saved order, not
                            // the opening order, so the control-panel-first sort does not change
                            // z-order or list position. Forms whose synchronous step returned null
                            // are dropped here.
                            var _formsList = _layout.Forms.Select(x => localFormControlers.ContainsKey(x) ? localFormControlers[x] : null).Where(x => x != null).ToList();

                            // Both window lists get the same list, so input dispatch and layout
                            // saving agree on the window order.
                            CtrlStatic.Instance.CtrlInputDispatcher.ReorderWindowList(_formsList);
                            CtrlStatic.Instance.CtrlLogicLayoutSL.ReorderWindowList(_formsList);
                        }
                    }
                    catch (Exception exception)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                    }

                    // This runs even when the synchronous pass above threw. Then only the forms
                    // added to threadPool before the failure get their asynchronous step.
                    if (_layout.Forms != null && _layout.Forms.Count > 0)
                    {
                        foreach (var job in threadPool)
                        {
                            // Each queued job is one KeyValuePair of controller and form, handed
                            // to a thread-pool worker. The synchronous pass has already finished
                            // for every form, so background completion never starts before all
                            // windows exist.
                            System.Threading.ThreadPool.QueueUserWorkItem(ExecuteASynchronousLayoutFormOnCtrl, job);
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Groups forms into buckets, one for each LayoutLoaderPriority value. For a null or empty
        /// input the result is an empty dictionary, with no buckets, rather than null. A form whose
        /// priority has no bucket is skipped.
        /// </summary>
        private Dictionary<LayoutLoaderPriority, List<ILogicLayoutForm>> GetLayoutFormThreadPriority(List<ILogicLayoutForm> _LayoutFormList)
        {
            Dictionary<LayoutLoaderPriority, List<ILogicLayoutForm>> l_Tab = null;
            try
            {
                l_Tab = new Dictionary<LayoutLoaderPriority, List<ILogicLayoutForm>>();
                if (_LayoutFormList != null && _LayoutFormList.Count > 0)
                {
                    foreach (LayoutLoaderPriority Items in Enum.GetValues(typeof(LayoutLoaderPriority)))
                    {
                        l_Tab.Add(Items, new List<ILogicLayoutForm>());
                    }
                    foreach (ILogicLayoutForm Item in _LayoutFormList)
                    {
                        LayoutLoaderPriority l_priority = getFormPriority(Item);
                        if (l_Tab.ContainsKey(l_priority))
                        {
                            l_Tab[l_priority].Add(Item);
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return l_Tab;
        }

        /// <summary>
        /// Control panels load first, type 31 loads last, and everything else, including a null
        /// form, gets Midle0.
        /// </summary>
        private LayoutLoaderPriority getFormPriority(ILogicLayoutForm _Form)
        {
            LayoutLoaderPriority l_Return = LayoutLoaderPriority.Midle0;
            try
            {
                if (_Form != null)
                {
                    CIPRemoteConstants.LayOutFormType Type = (CIPRemoteConstants.LayOutFormType)_Form.Type.Value;
                    switch (Type)
                    {
                        case CIPRemoteConstants.LayOutFormType.VwTypeControlPanel:
                            l_Return = LayoutLoaderPriority.FirstLoad;
                            break;
                        case (CIPRemoteConstants.LayOutFormType)31:
                            l_Return = LayoutLoaderPriority.LastLoad;
                            break;
                        default:
                            l_Return = LayoutLoaderPriority.Midle0;
                            break;
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return l_Return;
        }
        #endregion //Load Layout

        #region Splash
        IViewSplash m_Splash = null;
        #endregion

        #region ViewMetaDataEditor
        WeakReference m_ContextMenuBase;
        #endregion //ViewMetaDataEditor

        #region Ingest
        IViewNewIngest m_ViewNewIngest = null;
        #endregion


        #region OLD CODE
        IViewVideoPanel m_AvhVideoPanel = null;
        #endregion

        private IPEvent<CtrlViewDispatcher, Guid> m_AvhControlOwnerChanged = new IPEvent<CtrlViewDispatcher, Guid>(false);
        private Guid m_AvhControlOwner = Guid.Empty;

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        private static IViewRemoteControlManager s_ViewRemoteControlManager = null;
#endif
    }
}   // namespace TORBETOR.IPDirector.Controler
