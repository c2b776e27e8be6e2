using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Threading;

namespace TORBETOR.IPDirector.Controler
{
    using TORBETOR.IPDirector.Controler.ControlerManagement;
    using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
    using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic;
    using TORBETOR.IPDirector.View;
    using TORBETOR.IPDirector.View.ViewControls;
    using TORBETOR.IPDirector.View.ViewChannelExplorer;
    using TORBETOR.IPDirector.View.ViewKeywordDictionary;
    using TORBETOR.IPDirector.Controler.CtrlPlaylist;
    using TORBETOR.IPDirector.View.ViewControlPanel;
    using TORBETOR.IPDirector.Controler.CtrlClientDB;
    using TORBETOR.IPDirector.View.ViewClientDB;
    using TORBETOR.IPDirector.View.ViewKeywordGrid;
    using TORBETOR.IPDirector.Controler.CtrlData;
    using TORBETOR.IPDirector.View.ViewVtrControler;
    using TORBETOR.IPDirector.View.ViewABRollPlaylist;

    using TORBETOR.IPDirector.View.IngestController;
    using TORBETOR.IPDirector.Controler.CtrlIngest;
    
    /// <summary>
    /// Cette classe permet de d'assurer la gestion de l'affichage des Views Dispatcher
    /// </summary>
    internal partial class CtrlViewDispatcher : IDisposable
    {
        #region Event Handler
        /// <summary>
        /// Window Activated Event callback
        /// </summary>
        /// <param name="sender">The Window</param>
        /// <param name="e">Event Args</param>
        private void window_Activated(Object sender, EventArgs e)
        {
            try
            {
                GfxWPFWindow l_Window = sender as GfxWPFWindow;
                // Only client DB modules are told about activation; other windows are ignored.
                if (l_Window.Module != null && l_Window.Module is IViewClientDB)
                {
                    ((IViewClientDB)l_Window.Module).Activated();
                }
            }
            catch (Exception l_Ex)
            {
                // Exceptions are logged so a failing module does not break window activation.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Ex);
            }
        }

        /// <summary>
        /// Window Closing Event callback
        /// </summary>
        /// <param name="sender">The window</param>
        /// <param name="e">Event Args</param>
        private void window_Closing(Object sender, CancelEventArgs e)
        {
            Boolean mustPoolWindow = false;
            try
            {
                GfxWPFWindow l_Window = sender as GfxWPFWindow;

                // When the closing window holds the AvhControlOwner, ownership is reset to
                // Guid.Empty so it no longer points at a window that is going away.
                if (l_Window != null && !e.Cancel && AvhControlOwner == l_Window.Guid)
                {
                    SetViewAhvControl(Guid.Empty, m_LogType, null);
                }

                // Nothing is unbound or released when another handler has already cancelled the
                // close.
                if (l_Window != null && !e.Cancel)
                {
                    // Unbind to Closing event
                    l_Window.Closing -= window_Closing;
                    l_Window.Activated -= window_Activated;

                    // Notify the Module Has been Closed
                    m_ModuleClosed.RaiseEvent(this, l_Window.Module.Controller);

                    // Pooling happens only when a settings section exists and UseNewPool is set;
                    // otherwise every window closes normally.
                    if (LogicStatic.Instance.Initializer.SettingsSection != null && LogicStatic.Instance.Initializer.SettingsSection.UseNewPool)
                    {
                        // Each branch tests the kind and its pool count together, so a module
                        // implementing several of these interfaces is pooled if any one of its
                        // kinds is still under its cap.
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                        if (l_Window.Module is IViewControlPanel || l_Window.Module is IViewClientDB || l_Window.Module is IViewPlaylistPanel || l_Window.Module is IViewChannelExplorer || l_Window.Module is IViewRecorderPanel || l_Window.Module is IViewVtrControler
                            || l_Window.Module is IViewABRollPlaylist || l_Window.Module is IViewLogger || l_Window.Module is IViewKeywordGrid || l_Window.Module is IViewKeywordDictionary || l_Window.Module is IViewKeywordList || l_Window.Module is IViewIngest)
#else
                        if (l_Window.Module is IViewControlPanel || l_Window.Module is IViewClientDB || l_Window.Module is IViewChannelExplorer || l_Window.Module is IViewVtrControler || l_Window.Module is IViewABRollPlaylist || l_Window.Module is IViewKeywordDictionary)
#endif
                        {
                            // Caps per kind are five for control panels, client DB, recorder
                            // panels, keyword grids and keyword lists, three for playlist panels,
                            // and one for the rest. For example, a control panel closing while
                            // five are already pooled closes normally.
                            if (l_Window.Module is IViewControlPanel && NumberOfInstanceInPool<IViewControlPanel>( ) < 5)
                            {
                                mustPoolWindow = true;
                            }
                            else if(l_Window.Module is IViewClientDB && NumberOfInstanceInPool<IViewClientDB>() < 5)
                            {
                                mustPoolWindow = true;
                            }
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                            else if(l_Window.Module is IViewPlaylistPanel && NumberOfInstanceInPool<IViewPlaylistPanel>() < 3)
                            {
                                mustPoolWindow = true;
                            }
#endif
                            else if(l_Window.Module is IViewChannelExplorer && NumberOfInstanceInPool<IViewChannelExplorer>() < 1)
                            {
                                mustPoolWindow = true;
                            }
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                            else if(l_Window.Module is IViewRecorderPanel && NumberOfInstanceInPool<IViewRecorderPanel>() < 5)
                            {
                                mustPoolWindow = true;
                            }
#endif
                            else if (l_Window.Module is IViewVtrControler && NumberOfInstanceInPool<IViewVtrControler>() < 1)
                            {
                                mustPoolWindow = true;
                            }
                            else if (l_Window.Module is IViewABRollPlaylist && NumberOfInstanceInPool<IViewABRollPlaylist>() < 1)
                            {
                                mustPoolWindow = true;
                            }
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                            else if (l_Window.Module is IViewLogger && NumberOfInstanceInPool<IViewLogger>() < 1)
                            {
                                mustPoolWindow = true;
                            }
#endif
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                            else if (l_Window.Module is IViewKeywordGrid && NumberOfInstanceInPool<IViewKeywordGrid>() < 5)
                            {
                                mustPoolWindow = true;
                            }
#endif
                            else if (l_Window.Module is IViewKeywordDictionary && NumberOfInstanceInPool<IViewKeywordDictionary>() < 1)
                            {
                                mustPoolWindow = true;
                            }
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                            else if (l_Window.Module is IViewKeywordList && NumberOfInstanceInPool<IViewKeywordList>() < 5)
                            {
                                mustPoolWindow = true;
                            }
#endif
#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
                            else if(l_Window.Module is IViewIngest && NumberOfInstanceInPool<IViewIngest>() < 1 )
                            {
                                mustPoolWindow = true;
                            }
#endif
                        }

                        if(mustPoolWindow)
                        {
                            // Cancelling keeps the window alive. Dispatcher.Invoke runs the
                            // pooling synchronously on the UI thread before this handler returns.
                            e.Cancel = true;
                            Application.Current.Dispatcher.Invoke(new Action<GfxWPFWindow>(PutInPoolInsteadOfClosing), l_Window);
                        }
                    }

                    // This runs for pooled windows as well as closed ones: the module is
                    // unregistered either way.
                    CtrlStatic.Instance.CtrlInputDispatcher.UnRegisterMe(l_Window.Module);
                    CtrlStaticInternal.Instance.CtrlLogicSFRegistrator.Unregister(l_Window.Module.ParentWindowGuid);

                    // Dialog controllers are never destroyed here; only non-dialog windows hand
                    // their controller to CtrlFactory.
                    if (!l_Window.IsADialog)
                    {
                        CtrlFactory.Instance.Destroy((IGfxViewModelSL)l_Window.Module.Controller, ControlerManagementItemOrigin.ORIGIN_CONTROL_DISPATCHER);
                    }
                }
            }
            catch (Exception l_Ex)
            {
                // Exceptions are logged and not rethrown, so the close goes ahead unless Cancel
                // was already set.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Ex);
            }
        }

        private static void PutInPoolInsteadOfClosing(GfxWPFWindow gfxWPFWindow)
        {
            // The window is pooled and its module put to sleep before its size is reset and it
            // becomes available in the pool.
            gfxWPFWindow.PutInPool();
            gfxWPFWindow.Module.Sleep();

            Type l_KeyType = gfxWPFWindow.Module.GetType();
            // Both pools are static and shared, so every access is taken under a lock on the
            // collection itself.
            lock(s_InitialSizeByType)
            {
                // use saved initial size if available
                if(s_InitialSizeByType.ContainsKey(l_KeyType))
                {
                    // A reused window reopens at the size saved for its module type rather than
                    // the size it had when closed. Without a saved entry it keeps its last size.
                    gfxWPFWindow.Width = s_InitialSizeByType[l_KeyType].Width;
                    gfxWPFWindow.Height = s_InitialSizeByType[l_KeyType].Height;
                }
            }

            // release usercontrol and put it in the userControlPool
            lock(s_IGfxWPFModulePool)
            {
                // Each pool entry pairs the module with the window that hosts it.
                s_IGfxWPFModulePool.Add(gfxWPFWindow.Module, gfxWPFWindow);
            }
        }
        #endregion Event Handler

        #region Windows management
        /// <summary>
        /// Affiche un UserControl dans une fenêtre, modale ou non
        /// </summary>
        private void ShowDialogUserControl(Guid _windowOwner, Boolean _dialog, IGfxDialogUserControl _dialogUC,
            Boolean _isStaticDialogBox = false, String _windowTitle = "", WindowClosedDelegate _delegateOnCloseWindow = null, ModuleCreatedDelegate _delegateOnModuleCreated = null,
            ModuleClosedDelegate _delegateOnModuleClosed = null,WindowClosingDelegate _delegateOnClosingWindow = null, bool _topmost=true, Point? _location=null)
        {
            try
            {
                // The modal path takes no _topmost. The last argument, true, lets the owner be
                // activated.
                if (_dialog)
                {
                    GfxDialogBoxDispatcher.Instance.ShowDialog(_windowOwner, _dialogUC, _isStaticDialogBox, _windowTitle, _delegateOnCloseWindow, _delegateOnModuleCreated,
                        _delegateOnModuleClosed,_delegateOnClosingWindow, _location, true);
                }
                else
                {
                    GfxDialogBoxDispatcher.Instance.Show(_windowOwner, _dialogUC, _isStaticDialogBox, _windowTitle, _delegateOnCloseWindow, _delegateOnModuleCreated,
                        _delegateOnModuleClosed, _delegateOnClosingWindow,_topmost, true, _location, true);
                }
            }
            catch (Exception l_Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Ex);
            }
        }

        private void ShowDialogUserControlWithoutActivateOwner(Guid _windowOwner, Boolean _dialog, IGfxDialogUserControl _dialogUC,
                Boolean _isStaticDialogBox = false, String _windowTitle = "", WindowClosedDelegate _delegateOnCloseWindow = null, ModuleCreatedDelegate _delegateOnModuleCreated = null,
                ModuleClosedDelegate _delegateOnModuleClosed = null, WindowClosingDelegate _delegateOnClosingWindow = null, bool _topmost = true, Point? _location = null)
        {
            try
            {
                // Always modeless. Passing false as the last argument keeps the owner from being
                // activated.
                GfxDialogBoxDispatcher.Instance.Show(_windowOwner, _dialogUC, _isStaticDialogBox, _windowTitle, _delegateOnCloseWindow, _delegateOnModuleCreated
                    , _delegateOnModuleClosed, _delegateOnClosingWindow, _topmost, true, _location, false);
            }
            catch (Exception l_Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Ex);
            }

        }
        #endregion Windows management

        #region Splash Methods
        /// <summary>
        /// Méthode pour afficer la Splash Screen
        /// </summary>
        public void ShowSplash()
        {
            try
            {
                // The splash is created once and reused until CloseSplash clears it. If the
                // factory returns null, nothing is shown.
                if (m_Splash == null)
                {
                    m_Splash = ViewFactoryPublic.Instance.CreateIViewSplash(m_LogType);
                }
                if (m_Splash != null)
                {
                    // The splash is centred before Show so it never appears at its default
                    // position first.
                    ScreenManager.CenterFormOnFirstScreenFromExpectedLocation(m_Splash as Window);
                    // Owning the splash by the main window keeps it with that window.
                    m_Splash.Owner = Application.Current.MainWindow;
                    m_Splash.Show();
                }
            }
            catch (Exception l_Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Ex);
            }
        }

        /// <summary>
        /// Méthode poour fermer la Splash Screen
        /// </summary>
        public void CloseSplash()
        {
            try
            {
                if (m_Splash != null)
                {
                    m_Splash.Close();
                    // A closed WPF window cannot be shown again, so the reference is dropped and
                    // the next ShowSplash creates a fresh one.
                    m_Splash = null;
                }
            }
            catch (Exception l_Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Ex);
            }
        }

        #endregion Splash Methods

        #region IDisposable pattern

        /// <summary>
        /// Interface IDisposable
        /// </summary>
        public void Dispose()
        {
            // Appelle la méthode Dispose avec
            // disposing passé à true.
            Dispose(true);

            // Supprime la classe de la file de finalisation, pour
            // empêcher la finalisation de s'exécuter deux fois.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool _explicit)
        {
            // Ajoutez votre propre code de nettoyage ici.
        }

        /// <summary>
        /// Destructeur
        /// </summary>
        ~CtrlViewDispatcher()
        {
            // N'ajoutez pas de code ici.
            // Assurez-vous de tout nettoyage dans Dispose(bool _explicite)
            Dispose(false);
        }

        #endregion IDisposable pattern

        /// <summary>
        /// Class CallBackDelegate
        /// </summary>
        public class CallBackDelegate<T> where T : class
        {
            /// <summary>
            /// The Method to Call
            /// </summary>
            private ViewModelDelegate m_VmMethod;

            /// <summary>
            /// Get a WindowClosedDelegate Type Delegate
            /// </summary>
            /// <returns>The WindowClosedDelegate Type Delegate</returns>
            public WindowClosedDelegate GfxMethod
            {
                get
                {
                    // Each get returns a new delegate instance wrapping the same callback.
                    return new WindowClosedDelegate(GfxCallBack);
                }
            }

            /// <summary>
            /// Ctor
            /// </summary>
            /// <param name="_vmMethod"></param>
            public CallBackDelegate(ViewModelDelegate _vmMethod)
            {
                m_VmMethod = _vmMethod;
            }

            /// <summary>
            /// GFX CallBack Method
            /// </summary>
            /// <param name="_module">The object</param>
            private void GfxCallBack(IGfxDialogUserControl _module)
            {
                try
                {
                    // A callback built with a null method does nothing.
                    if (m_VmMethod != null)
                    {
                        // When the module is not a T, the callback is still invoked, with null.
                        m_VmMethod(_module as T);
                    }
                }
                catch (Exception l_Ex)
                {
                    // Callback exceptions are logged here and do not reach the dialog dispatcher.
                    InfraStaticPublic.Instance.Log.AddException("CallBackDelegate", l_Ex);
                }
            }

            public delegate void ViewModelDelegate(T _vm);
        }

        /// <summary>
        /// The filter index is passed by ref so the filter picked in the dialog can be returned to
        /// the caller.
        /// </summary>
        private delegate ReturnCodeGeneric<String[]> DelegateShowOpenFileDialog(Guid _windowOwner, String _translatedTitle,
                                       String _lastDirectory, String _filter, ref Int32 _FilterIndex, Boolean _multiselect, Boolean _addExtension);

        private delegate ReturnCode DelegateBeginShowQuery(Guid _windowOwner, String _messageBoxText, String _caption, ICtrlAnswerItem _answer,
                               CtrlMessageBox.CtrlMessageBoxOptions _options, MessageBoxImage _icon);

        private delegate ICtrlAnswerItem DelegateShowQuery(Guid _windowOwner, String _messageBoxText, String _caption, List<ICtrlAnswerItem> _answers, ICtrlAnswerItem _defaultAnswers,
                                CtrlMessageBox.CtrlMessageBoxOptions _options, MessageBoxImage _icon);

        // Declare the delegate
        private delegate Nullable<Boolean> ShowDialogDelegate();

        // Layout order
        private enum LayoutLoaderPriority
        {
            FirstLoad,
            Midle0,
            LastLoad
        };
    }
}
