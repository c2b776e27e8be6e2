namespace TORBETOR.IPDirector.Controler
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
    using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic;
    using TORBETOR.IPDirector.Logic.LogicData;
    using TORBETOR.IPDirector.View;
    using TORBETOR.IPDirector.Controler.CtrlControls;
    using TORBETOR.IPDirector.View.ViewControlPanel;
    using TORBETOR.IPDirector.View.ViewClientDB;
    using TORBETOR.IPDirector.View.ViewVtrControler;
    using TORBETOR.IPDirector.View.ViewChannelExplorer;
    using TORBETOR.IPDirector.View.ViewABRollPlaylist;
    using TORBETOR.IPDirector.View.ViewKeywordGrid;
    using TORBETOR.IPDirector.View.ViewKeywordDictionary;
    using TORBETOR.IPDirector.View.IngestController;

    /// <summary>
    /// Provides access to all the controllers (ViewModels) in IPDirector
    /// </summary>
    internal partial class CtrlViewDispatcher : IDisposable
    {
        #region Static

        #region Public Methods

        /// <summary>
        /// Pre-creates hidden windows for each panel type during startup and drives the splash
        /// progress. However the pool step ends, the splash is closed and InitDone is raised with
        /// true, so startup goes on even if no window was pooled.
        /// </summary>
        public void InitPool()
        {
            try
            {
                // In debug mode every count is forced to 1 except the playlist panel, which is
                // forced to 0, so debug startup builds one of each of the other panels.
                if (IPDebug.IsInDebug)
                {
                    INIT_NB_CONTROLPANEL = 1;
                    INIT_NB_CDB = 1;
                    INIT_NB_PLAYLISTPANEL = 0;
                    INIT_NB_CHANNELEXPLORER = 1;
                    INIT_NB_RECORDERPANEL = 1;
                    INIT_NB_VTRPANEL = 1;
                    INIT_NB_ABROLL = 1;
                    INIT_NB_LOGGER = 1;
                    INIT_NB_KEYWORDGRID = 1;
                    INIT_NB_KEYWORDLIST = 1;
                    INIT_NB_KEYWORDDICTIONARY = 1;
                    INIT_NB_INGEST = 1;
                }

                // The maximum must equal the total number of loop iterations below, because each
                // iteration increments ProgressValue exactly once. If a new panel type is added,
                // it needs its own term here. Example: eleven counts of 1 and one of 0 give a
                // maximum of 11.
                CtrlSplash.ProgressMax = INIT_NB_CONTROLPANEL +
                                         INIT_NB_CDB +
                                         INIT_NB_PLAYLISTPANEL +
                                         INIT_NB_CHANNELEXPLORER +
                                         INIT_NB_RECORDERPANEL +
                                         INIT_NB_VTRPANEL +
                                         INIT_NB_ABROLL +
                                         INIT_NB_LOGGER +
                                         INIT_NB_KEYWORDGRID +
                                         INIT_NB_KEYWORDLIST +
                                         INIT_NB_KEYWORDDICTIONARY +
                                         INIT_NB_INGEST;

                // When the settings section is missing or UseNewPool is false, no window is
                // pooled. The progress maximum is still set, and the splash simply closes below.
                if (LogicStatic.Instance.Initializer.SettingsSection != null && LogicStatic.Instance.Initializer.SettingsSection.UseNewPool)
                {
                    lock (s_IGfxWPFModulePool)
                    {
                        //ControlPanel
                        for (int i = 0; i < INIT_NB_CONTROLPANEL; i++)
                        {
                            Instance.CtrlSplash.Message = "Loading Control Panel";
                            ++Instance.CtrlSplash.ProgressValue;
                            // The factory is called with "Pool" as its argument. Manual startup
                            // keeps the pooled window from being auto-centred later: ShowWPFModule
                            // centres only windows not already in Manual mode, or centres them
                            // explicitly itself.
                            IViewControlPanel view = ViewFactoryPublic.Instance.CreateViewControlPanelIViewControlPanel("Pool");
                            view.WindowStartupLocation = WindowStartupLocation.Manual;
                            GfxWPFWindow window = new GfxWPFWindow(view.ParentWindowGuid);
                            window.Module = view;
                            // PutInPool runs before the window is added to the dictionary. The
                            // module is the key, so ShowWPFModule later finds this window by that
                            // same module instance.
                            window.PutInPool();
                            s_IGfxWPFModulePool.Add(view, window);
                        }

                        //DBExplorer
                        for (int i = 0; i < INIT_NB_CDB; i++)
                        {
                            Instance.CtrlSplash.Message = "Loading Database Explorer";
                            ++Instance.CtrlSplash.ProgressValue;
                            IViewClientDB view = ViewFactoryPublic.Instance.CreateClientDBIViewClientDB("Pool", false);
                            view.WindowStartupLocation = WindowStartupLocation.Manual;
                            GfxWPFWindow window = new GfxWPFWindow(view.ParentWindowGuid);
                            window.Module = view;
                            window.PutInPool();
                            s_IGfxWPFModulePool.Add(view, window);
                        }

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                        //PlaylistPanel
                        for (int i = 0; i < INIT_NB_PLAYLISTPANEL; i++)
                        {
                            Instance.CtrlSplash.Message = "Loading Playlist Panel";
                            ++Instance.CtrlSplash.ProgressValue;
                            IViewPlaylistPanel view = ViewFactoryPublic.Instance.CreateViewPlaylistPanel("Pool");
                            view.WindowStartupLocation = WindowStartupLocation.Manual;
                            GfxWPFWindow window = new GfxWPFWindow(view.ParentWindowGuid);
                            window.Module = view;
                            window.PutInPool();
                            s_IGfxWPFModulePool.Add(view, window);
                        }
#endif

                        //ChannelExplorer
                        for (int i = 0; i < INIT_NB_CHANNELEXPLORER; i++)
                        {
                            Instance.CtrlSplash.Message = "Loading Channel Explorer";
                            ++Instance.CtrlSplash.ProgressValue;
                            IViewChannelExplorer view = ViewFactoryPublic.Instance.CreateViewChannelExplorerIViewChannelExplorer("Pool");
                            view.WindowStartupLocation = WindowStartupLocation.Manual;
                            GfxWPFWindow window = new GfxWPFWindow(view.ParentWindowGuid);
                            window.Module = view;
                            window.PutInPool();
                            s_IGfxWPFModulePool.Add(view, window);
                        }

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                        //RecorderPanel
                        for (int i = 0; i < INIT_NB_RECORDERPANEL; i++)
                        {
                            Instance.CtrlSplash.Message = "Loading Recorder Panel";
                            ++Instance.CtrlSplash.ProgressValue;
                            IViewRecorderPanel view = ViewFactoryPublic.Instance.CreateViewRecorderPanel("Pool");
                            view.WindowStartupLocation = WindowStartupLocation.Manual;
                            GfxWPFWindow window = new GfxWPFWindow(view.ParentWindowGuid);
                            window.Module = view;
                            window.PutInPool();
                            s_IGfxWPFModulePool.Add(view, window);
                        }
#endif

                        //VTRPanel
                        for (int i = 0; i < INIT_NB_VTRPANEL; i++)
                        {
                            Instance.CtrlSplash.Message = "Loading VTR Panel";
                            ++Instance.CtrlSplash.ProgressValue;
                            IViewVtrControler view = ViewFactoryPublic.Instance.CreateViewVtrControlerIViewVtrControler("Pool");
                            view.WindowStartupLocation = WindowStartupLocation.Manual;
                            GfxWPFWindow window = new GfxWPFWindow(view.ParentWindowGuid);
                            window.Module = view;
                            window.PutInPool();
                            s_IGfxWPFModulePool.Add(view, window);
                        }

                        //ABRoll
                        for (int i = 0; i < INIT_NB_ABROLL; i++)
                        {
                            Instance.CtrlSplash.Message = "Loading ABRoll Panel";
                            ++Instance.CtrlSplash.ProgressValue;
                            IViewABRollPlaylist view = ViewFactoryPublic.Instance.CreateViewABRollPlaylist("Pool");
                            view.WindowStartupLocation = WindowStartupLocation.Manual;
                            GfxWPFWindow window = new GfxWPFWindow(view.ParentWindowGuid);
                            window.Module = view;
                            window.PutInPool();
                            s_IGfxWPFModulePool.Add(view, window);
                        }

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                        //Logger
                        for (int i = 0; i < INIT_NB_LOGGER; i++)
                        {
                            Instance.CtrlSplash.Message = "Loading IPLogger";
                            ++Instance.CtrlSplash.ProgressValue;
                            IViewLogger view = ViewFactoryPublic.Instance.CreateViewLoggerIViewLogger("Pool");
                            view.WindowStartupLocation = WindowStartupLocation.Manual;
                            GfxWPFWindow window = new GfxWPFWindow(view.ParentWindowGuid);
                            window.Module = view;
                            window.PutInPool();
                            s_IGfxWPFModulePool.Add(view, window);
                        }
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                        //Keyword Grid
                        for (int i = 0; i < INIT_NB_KEYWORDGRID; i++)
                        {
                            Instance.CtrlSplash.Message = "Loading Keyword Grid";
                            ++Instance.CtrlSplash.ProgressValue;
                            IViewKeywordGrid view = ViewFactoryPublic.Instance.CreateViewKeywordGridIViewKeywordGrid("Pool");
                            view.WindowStartupLocation = WindowStartupLocation.Manual;
                            GfxWPFWindow window = new GfxWPFWindow(view.ParentWindowGuid);
                            window.Module = view;
                            window.PutInPool();
                            s_IGfxWPFModulePool.Add(view, window);
                        }
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                        //Keyword List
                        for (int i = 0; i < INIT_NB_KEYWORDLIST; i++)
                        {
                            Instance.CtrlSplash.Message = "Loading Keyword List";
                            ++Instance.CtrlSplash.ProgressValue;
                            IViewKeywordList view = ViewFactoryPublic.Instance.CreateViewKeywordListIViewKeywordList("Pool");
                            view.WindowStartupLocation = WindowStartupLocation.Manual;
                            GfxWPFWindow window = new GfxWPFWindow(view.ParentWindowGuid);
                            window.Module = view;
                            window.PutInPool();
                            s_IGfxWPFModulePool.Add(view, window);
                        }
#endif

                        //Dictionary
                        for (int i = 0; i < INIT_NB_KEYWORDDICTIONARY; i++)
                        {
                            Instance.CtrlSplash.Message = "Loading Dictionary";
                            ++Instance.CtrlSplash.ProgressValue;
                            IViewKeywordDictionary view = ViewFactoryPublic.Instance.CreateViewKeywordDictionaryIViewKeywordDictionary("Pool");
                            view.WindowStartupLocation = WindowStartupLocation.Manual;
                            GfxWPFWindow window = new GfxWPFWindow(view.ParentWindowGuid);
                            window.Module = view;
                            window.PutInPool();
                            s_IGfxWPFModulePool.Add(view, window);
                        }

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                        //Ingest
                        for (int i = 0; i < INIT_NB_INGEST; i++)
                        {
                            Instance.CtrlSplash.Message = "Loading Ingest Scheduler";
                            ++Instance.CtrlSplash.ProgressValue;
                            IViewIngest view = ViewFactoryPublic.Instance.CreateViewIngest("Pool", false);
                            view.WindowStartupLocation = WindowStartupLocation.Manual;
                            GfxWPFWindow window = new GfxWPFWindow(view.ParentWindowGuid);
                            window.Module = view;
                            window.PutInPool();
                            s_IGfxWPFModulePool.Add(view, window);
                        }
#endif
                    }
                }
            }
            catch (Exception e)
            {
                // An exception stops all remaining pool loops, so only the panels built before it
                // are pooled. It is logged with the static log type, while the handlers below use
                // the instance log type.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            finally
            {
                // Closing the splash and raising InitDone are wrapped separately, so a failure in
                // one still lets the other run.
                try
                {
                    this.CloseSplash();
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
                try
                {
                    m_InitDone.RaiseEvent(this, true);
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }
        }

        #endregion // Public Methods

        #region Private Methods

        /// <summary>
        /// Returns the first pooled module that is of type T, or NOT_OK with default(T) when there
        /// is none. The order follows dictionary key enumeration, so which instance is returned
        /// among several is not specified. The entry stays in the pool.
        /// </summary>
        private ReturnCodeGeneric<T> GetFromPool<T>() where T : IGfxWPFModule
        {
            ReturnCodeGeneric<T> result = new ReturnCodeGeneric<T>(ReturnCode.NOT_OK, default(T));
            try
            {
                lock (s_IGfxWPFModulePool)
                {
                    foreach (IGfxWPFModule module in s_IGfxWPFModulePool.Keys)
                    {
                        if (module is T)
                        {
                            result.ReturnCode = ReturnCode.OK;
                            result.ReturnValue = (T)module;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return result;
        }

        /// <summary>
        /// Counts the pooled modules assignable to T, so a base type or interface also counts its
        /// derived types. Returns 0 when the pool is empty or an exception was logged.
        /// </summary>
        private int NumberOfInstanceInPool<T>() where T : IGfxWPFModule
        {
            int result = 0;
            try
            {
                lock (s_IGfxWPFModulePool)
                {
                    foreach (IGfxWPFModule module in s_IGfxWPFModulePool.Keys)
                    {
                        if (module is T)
                        {
                            result++;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return result;
        }

        /// <summary>
        /// Shows a context menu for the window with the given guid. When the guid is empty or
        /// unknown, the main window is used as owner instead.
        /// </summary>
        private void ShowContextMenu(Guid _windowOwner, TORBETOR.IPDirector.View.ViewContextMenu.IViewContextMenuBase view)
        {
            try
            {
                Window windowOwner = null;
                if (_windowOwner != Guid.Empty)
                {
                    windowOwner = GfxWPFWindowList.FindWindow(_windowOwner);
                }
                if (windowOwner == null)
                {
                    windowOwner = System.Windows.Application.Current.MainWindow;
                }
                if (windowOwner != null)
                {
                    // The menu is stored in the owner's Tag. When there is no window at all,
                    // MainModule gets a WeakReference to it instead.
                    windowOwner.Tag = (System.Windows.Controls.ContextMenu)view;
                }
                else if (GfxWPFMainModule.MainModule != null)
                {
                    GfxWPFMainModule.MainModule.Tag = new WeakReference(view);
                }
                // The previously shown menu is tracked only by a weak reference; Dispose is
                // attempted only while that reference reports it is still alive.
                if (m_ContextMenuBase != null && m_ContextMenuBase.IsAlive)
                {
                    TORBETOR.IPDirector.View.ViewContextMenu.IViewContextMenuBase menu = m_ContextMenuBase.Target as TORBETOR.IPDirector.View.ViewContextMenu.IViewContextMenuBase;
                    if (menu != null)
                    {
                        menu.Dispose();
                    }
                }
                // The guid passed in is stored as given, even when it was empty or the main window
                // was used as a fallback.
                view.MenuItemsDataContext.ParentWindowGuid = _windowOwner;
                m_ContextMenuBase = new WeakReference(view as TORBETOR.IPDirector.View.ViewContextMenu.IViewContextMenuBase);
                view.IsOpen = true;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Opens a module as a window or dialog, reusing its pooled window if it has one; otherwise
        /// it builds a new window, owned when the owner guid resolves. Placement is applied in this
        /// order, each step overriding the last: default centring, explicit location, explicit
        /// size, second screen, then the layout form. Exceptions are logged and swallowed, so a
        /// failure leaves the module unshown without any signal to the caller.
        /// </summary>
        private void ShowWPFModule(Guid _windowOwner, bool _dialog,
                                  IGfxWPFModule _module,
                                  ILogicLayoutForm _layoutForm = null,
                                  IGfxWPFModuleController _moduleController = null,
                                  bool _displayTitleBar = true,
                                  Point? _location = null,
                                  System.Windows.Size? _size = null,
                                  WindowStyle? _windowStyle = null,
                                  bool _locationManagedOutside = false,
                                  bool _onSecondScreen = false,
                                  bool _isCalledFromLayout = false)
        {
            GfxWPFWindow windowOwner = null;
            GfxWPFWindow gfxWPFWindow = null;
            try
            {
                Type viewType = _module.GetType();

                // prior to creating a new view, we want to set up the layout configuration of this popup view
                if (_layoutForm != null && _moduleController != null)
                {
                    ExecuteSynchronousLayoutFormOnCtrl(_layoutForm, _moduleController);
                }

                // try to get parent window from it's guid
                if (_windowOwner != System.Guid.Empty)
                {
                    windowOwner = GfxWPFWindowList.FindWindow(_windowOwner);
                }

                // The pool entry is removed under the lock, so two callers cannot take the same
                // pooled window; the second caller finds no key and builds a new window instead.
                lock (s_IGfxWPFModulePool)
                {
                    if (s_IGfxWPFModulePool.ContainsKey(_module))
                    {
                        gfxWPFWindow = s_IGfxWPFModulePool[_module];
                        gfxWPFWindow.RetrieveFromPool();
                        s_IGfxWPFModulePool.Remove(_module);
                    }
                    else
                    {
                        if (windowOwner != null)
                        {
                            gfxWPFWindow = new GfxWPFWindow(windowOwner, _module.ParentWindowGuid);
                        }
                        else
                        {
                            gfxWPFWindow = new GfxWPFWindow(_module.ParentWindowGuid);
                        }
                        // LocationManagedOutside and Module are set only on newly built windows; a
                        // pooled window keeps the values it got in InitPool, and any value the
                        // caller passes here is ignored for it.
                        gfxWPFWindow.LocationManagedOutside = _locationManagedOutside;

                        gfxWPFWindow.Module = _module;
                    }
                }

                // set the window at the center of the screen (default position)
                if (!_isCalledFromLayout && !gfxWPFWindow.LocationManagedOutside)
                {
                    // Centre on the first screen when there is no owner, when the owner manages
                    // its own location, or when the owner is the main window, unless that main
                    // window hosts an IViewIPBrowse module. Every other owner gets the new window
                    // centred over it.
                    if (windowOwner == null || ((object)windowOwner == System.Windows.Application.Current.MainWindow && !(windowOwner.Module is TORBETOR.IPDirector.View.ViewIPBrowse.IViewIPBrowse)) || windowOwner.LocationManagedOutside)
                    {
                        // When there is no owner or the owner is the main window, set the position of this new window at the center of the screen
                        ScreenManager.CenterFormOnFirstScreen(gfxWPFWindow);
                    }
                    else
                    {
                        // set the position of this new window at the center of the parent window
                        ScreenManager.CenterFormOnParentForm(gfxWPFWindow, windowOwner);
                    }
                }

                // get the initial size
                lock (s_InitialSizeByType)
                {
                    // Only the first window shown for each view type records its size here; later
                    // windows of the same type never overwrite it, so the value reflects the first
                    // window's size at this point, before any explicit size or layout is applied.
                    if (!s_InitialSizeByType.ContainsKey(viewType))
                    {
                        s_InitialSizeByType.Add(viewType, new System.Windows.Size(gfxWPFWindow.Width, gfxWPFWindow.Height));
                    }
                }

                if (_windowStyle != null)
                {
                    gfxWPFWindow.WindowStyle = _windowStyle.Value;
                }

                gfxWPFWindow.IsTitleBarVisible = _displayTitleBar;

                if (_location != null)
                {
                    Point value;
                    if (windowOwner != null)
                    {
                        // With an owner, the location is relative to the owner and converted to
                        // screen coordinates; without one, it is already taken as screen
                        // coordinates.
                        value = windowOwner.PointToScreen((Point)_location);
                    }
                    else
                    {
                        value = (Point)_location;
                    }

                    // nan means that the position will not be changed
                    bool isX = !Double.IsNaN(value.X);
                    bool isY = !Double.IsNaN(value.Y);
                    if (isX)
                    {
                        gfxWPFWindow.Left = value.X;
                    }
                    if (isY)
                    {
                        gfxWPFWindow.Top = value.Y;
                    }
                    // Manual startup is forced only when at least one axis was given. If both are
                    // NaN, the window keeps its startup mode and may still be centred by the
                    // branch further down.
                    if (isX || isY)
                    {
                        gfxWPFWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
                    }
                }

                if (_size != null)
                {
                    // nan means that the dimention will not be changed
                    if (!(Double.IsNaN(((System.Windows.Size)_size).Height)))
                    {
                        gfxWPFWindow.Height = ((System.Windows.Size)_size).Height;
                    }
                    if (!(Double.IsNaN(((System.Windows.Size)_size).Width)))
                    {
                        gfxWPFWindow.Width = ((System.Windows.Size)_size).Width;
                    }
                }

                // not compatible with LayoutForm
                if (_onSecondScreen && SystemInformation.MonitorCount > 1)
                {
                    System.Drawing.Rectangle rect = Screen.AllScreens[1].WorkingArea;
                    gfxWPFWindow.Left = rect.Left;
                    gfxWPFWindow.Top = rect.Top;
                    gfxWPFWindow.DoNotCenter = true;
                    gfxWPFWindow.MaximizeOnLoaded = true;
                }

                // Adding the events handlers for closing and activation
                gfxWPFWindow.Closing += new System.ComponentModel.CancelEventHandler(window_Closing);
                gfxWPFWindow.Activated += new EventHandler(window_Activated);

                // apply the layout configuration, if provided
                if (_layoutForm != null && !gfxWPFWindow.LocationManagedOutside)
                {
                    // A zero or negative saved size means no saved size. A positive one switches
                    // SizeToContent to Manual first, so WPF does not resize the window to fit its
                    // content over the saved value.
                    if ((int)_layoutForm.SizeH > 0)
                    {
                        _module.SizeToContent = System.Windows.SizeToContent.Manual;
                        gfxWPFWindow.Height = (int)_layoutForm.SizeH;
                    }
                    if ((int)_layoutForm.SizeW > 0)
                    {
                        _module.SizeToContent = System.Windows.SizeToContent.Manual;
                        gfxWPFWindow.Width = (int)_layoutForm.SizeW;
                    }

                    // Saved positions are relative to the main window and converted to screen
                    // points through it. With no main window, the values are used directly as
                    // screen coordinates.
                    if (System.Windows.Application.Current.MainWindow != null)
                    {
                        Point screenPos = System.Windows.Application.Current.MainWindow.PointToScreen(new Point((int)_layoutForm.LocX, (int)_layoutForm.LocY));
                        gfxWPFWindow.Top = screenPos.Y;
                        gfxWPFWindow.Left = screenPos.X;
                        screenPos = System.Windows.Application.Current.MainWindow.PointToScreen(new Point((int)_layoutForm.NormalLocX, (int)_layoutForm.NormalLocY));
                        gfxWPFWindow.NormalTop = screenPos.Y;
                        gfxWPFWindow.NormalLeft = screenPos.X;
                    }
                    else
                    {
                        gfxWPFWindow.Top = (int)_layoutForm.LocY;
                        gfxWPFWindow.Left = (int)_layoutForm.LocX;

                        gfxWPFWindow.NormalTop = (int)_layoutForm.NormalLocY;
                        gfxWPFWindow.NormalLeft = (int)_layoutForm.NormalLocX;
                    }
                    
                    gfxWPFWindow.NormalWidth = (int)_layoutForm.NormalSizeW;

                    gfxWPFWindow.NormalHeight = (int)_layoutForm.NormalSizeH;

                    gfxWPFWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
                }
                else if (gfxWPFWindow.WindowStartupLocation != System.Windows.WindowStartupLocation.Manual)
                {
                    ScreenManager.CenterFormOnFirstScreen(gfxWPFWindow);
                    gfxWPFWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
                }
                // if _Module is invisible, then we are creating the window
                if (gfxWPFWindow.Visibility != Visibility.Visible)
                {
                    gfxWPFWindow.IsADialog = _dialog;
                    gfxWPFWindow.Loaded += new RoutedEventHandler(window_Loaded);

                    if (_dialog)
                    {
                        // ShowDialog blocks until the dialog closes, so the WindowState from the
                        // layout below is applied only after that.
                        gfxWPFWindow.ShowDialog();
                    }
                    else
                    {
                        gfxWPFWindow.Show();
                    }
                }
                else
                {
                    // activate the window, to bring it in front
                    gfxWPFWindow.Activate();

                    // activate the controlled module was not raised
                    IGfxWPFModuleController moduleControl = _module.Controller;
                    if (moduleControl != null)
                    {
                        m_ModuleOpened.RaiseEvent(this, moduleControl);
                    }
                }

                if (_layoutForm != null)
                {
                    // This is applied after Show so that Left, Top, Width and Height above become
                    // the restore bounds before the window is maximised or minimised.
                    gfxWPFWindow.WindowState = (WindowState)(int)_layoutForm.WindowState;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// This handler detaches itself so ModuleOpened fires once per Loaded subscription; it is
        /// re-added on each first show in ShowWPFModule.
        /// </summary>
        void window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                GfxWPFWindow window = sender as GfxWPFWindow;
                if (window != null)
                {
                    window.Loaded -= new RoutedEventHandler(window_Loaded);
                    if (window.Module != null)
                    {
                        IGfxWPFModuleController ctrl = window.Module.Controller;
                        if (ctrl != null)
                        {
                            m_ModuleOpened.RaiseEvent(this, ctrl);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion // Private Methods

        #endregion // Static
    }
}
