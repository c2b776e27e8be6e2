/*
 * Opens dialog user controls inside GfxWPFWindow instances, either modally or modelessly, through
 * one shared dispatcher instance. The public ShowDialog and Show overloads all forward to a
 * private Show. That method resolves the owner window, builds the window and its
 * GfxWPFDialogModule, and applies position, title, callbacks and topmost before displaying it. For
 * static dialog boxes, m_OpenedDialogBox keeps at most one window per user-control type: opening
 * another one closes the previous window. The entry is removed when a modal dialog returns, or
 * when a modeless one raises eClose. Every access to that dictionary is done under a lock on it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    public class GfxDialogBoxDispatcher
    {
        /// <summary>
        /// Returns the instance created by the static field initializer, so every caller shares the
        /// same registry of open static dialogs.
        /// </summary>
        public static GfxDialogBoxDispatcher Instance
        {
            get
            {
                return s_GfxDialogBoxDispatcher;
            }
        }

        /// <summary>
        /// Modal entry point that blocks until the window closes and returns the window's
        /// ShowDialog result. It returns false when the DataContext check fails or an exception is
        /// logged before the window is shown. Topmost and full-screen treatment are always passed
        /// as true here, whatever the caller wants.
        /// </summary>
        public bool ShowDialog(Guid _windowOwner, IGfxDialogUserControl _containedUserControl, bool _isStaticDialogBox = false, String _windowTitle = "",
          WindowClosedDelegate _delegateOnCloseWindow = null, ModuleCreatedDelegate _delegateOnModuleCreated = null, ModuleClosedDelegate _delegateOnModuleClosed = null, WindowClosingDelegate _delegateOnClosingWindow = null, Point? _location = null, bool _activateOwner = true)
        {
            Point? l_location = _location;
            bool l_activateOwner = _activateOwner;
            return Show(true, _windowOwner, _containedUserControl, _isStaticDialogBox, _windowTitle, _delegateOnCloseWindow, _delegateOnModuleCreated, _delegateOnModuleClosed, _delegateOnClosingWindow, true, true, l_location, l_activateOwner);
        }

        /// <summary>
        /// Modeless overload without an owner-activation argument, so the private Show's default of
        /// true applies. Nothing is returned, and failures are only logged.
        /// </summary>
        public void Show(Guid _windowOwner, IGfxDialogUserControl _containedUserControl, bool _isStaticDialogBox = false, String _windowTitle = "",
          WindowClosedDelegate _delegateOnCloseWindow = null, ModuleCreatedDelegate _delegateOnModuleCreated = null, ModuleClosedDelegate _delegateOnModuleClosed = null, WindowClosingDelegate _delegateOnClosingWindow = null, bool _topmost = true, bool _couldBeThreatedAsFullScreenMainWindow = true, Point? _location = null)
        {
            Show(false, _windowOwner, _containedUserControl, _isStaticDialogBox, _windowTitle, _delegateOnCloseWindow, _delegateOnModuleCreated, _delegateOnModuleClosed, _delegateOnClosingWindow, _topmost, _couldBeThreatedAsFullScreenMainWindow, _location);
        }

        /// <summary>
        /// Modeless overload that also lets the caller choose whether the owner is activated. Like
        /// the other Show, it reports failures only through the log.
        /// </summary>
        public void Show(Guid _windowOwner, IGfxDialogUserControl _containedUserControl, bool _isStaticDialogBox = false, String _windowTitle = "",
          WindowClosedDelegate _delegateOnCloseWindow = null, ModuleCreatedDelegate _delegateOnModuleCreated = null, ModuleClosedDelegate _delegateOnModuleClosed = null, WindowClosingDelegate _delegateOnClosingWindow = null, bool _topmost = true, bool _couldBeThreatedAsFullScreenMainWindow = true, Point? _location = null, bool _activateOwner = true)
        {
            Show(false, _windowOwner, _containedUserControl, _isStaticDialogBox, _windowTitle, _delegateOnCloseWindow, _delegateOnModuleCreated, _delegateOnModuleClosed, _delegateOnClosingWindow, _topmost, _couldBeThreatedAsFullScreenMainWindow, _location, _activateOwner);
        }

        /// <summary>
        /// Keyed by the concrete runtime type of the contained user control, so two static dialogs
        /// of the same control type cannot be registered at once.
        /// </summary>
        private Dictionary<Type, GfxWPFWindow> m_OpenedDialogBox = new Dictionary<Type, GfxWPFWindow>();

        /// <summary>
        /// The order of steps matters here. The module is attached before the created-callback
        /// runs. A static dialog is registered before the window is shown, so a later request for
        /// the same control type can find and close it. In the modal path, ShowDialog blocks, and
        /// the finally block unregisters the window after it returns.
        /// </summary>
        private bool Show(bool _showDialog, Guid _windowOwner, IGfxDialogUserControl _containedUserControl, bool _isStaticDialogBox, String _windowTitle,
          WindowClosedDelegate _delegateOnCloseWindow, ModuleCreatedDelegate _delegateOnModuleCreated, ModuleClosedDelegate _delegateOnModuleClosed, WindowClosingDelegate _delegateOnClosingWindow, bool _topmost = true, bool _couldBeThreatedAsFullScreenMainWindow = true, Point? _location = null, bool _activateOwner = true)
        {
            // Starts as false so that a missing view model or an exception before showing makes
            // ShowDialog return false.
            bool? actionState = false;
            GfxWPFWindow dialogWindow = null;
            try
            {
                Window parentWindow = null;
                // An empty Guid, or a Guid that FindWindow does not resolve, falls back to the
                // application's main window as owner.
                if (_windowOwner != Guid.Empty)
                {
                    parentWindow = GfxWPFWindowList.FindWindow(_windowOwner);
                }
                if (null == parentWindow)
                {
                    parentWindow = System.Windows.Application.Current.MainWindow;
                }

                // The window is built with the view model's Guid. If the DataContext does not
                // implement IGfxViewModelSL, no window is created and only an error is logged.
                var l_viewModel = _containedUserControl.DataContext as IGfxViewModelSL;
                if (l_viewModel != null)
                {
                    dialogWindow = new GfxWPFWindow(parentWindow, l_viewModel.Guid);
                    dialogWindow.ActivateOwner = _activateOwner;
                    GfxWPFDialogModule GfxLbDialogModule = new GfxWPFDialogModule(_containedUserControl);

                    //Positioning of the dialog is possible
                    if (_location.HasValue)
                    {
                        // A location of exactly (0,0) is treated the same as no location, which
                        // leaves the window's default startup location in place.
                        if (_location.Value.X != 0 || _location.Value.Y != 0)
                        {
                            dialogWindow.WindowStartupLocation = WindowStartupLocation.Manual;
                            dialogWindow.Top = _location.Value.Y;
                            dialogWindow.Left = _location.Value.X;
                            GfxLbDialogModule.WindowStartupLocation = WindowStartupLocation.Manual;
                        }
                    }

                    dialogWindow.CouldBeThreatedAsFullScreenMainWindow = _couldBeThreatedAsFullScreenMainWindow;

                    dialogWindow.Module = GfxLbDialogModule;

                    // The callback receives the module before the title, the close callbacks and
                    // topmost are set, and before the window is shown.
                    if (null != _delegateOnModuleCreated && null != dialogWindow.Module)
                    {
                        _delegateOnModuleCreated(dialogWindow.Module);
                    }

                    if (!String.IsNullOrEmpty(_windowTitle))
                    {
                        dialogWindow.Title = _windowTitle;
                    }

                    // Example: opening a second static dialog of control type X closes the first X
                    // window, removes its entry, then adds the new one. Removing first keeps Add
                    // from throwing on a duplicate key.
                    if (_isStaticDialogBox)
                    {
                        lock (m_OpenedDialogBox)
                        {
                            if (m_OpenedDialogBox.ContainsKey(_containedUserControl.GetType()))
                            {
                                m_OpenedDialogBox[_containedUserControl.GetType()].Close();
                                m_OpenedDialogBox.Remove(_containedUserControl.GetType());
                            }
                            m_OpenedDialogBox.Add(_containedUserControl.GetType(), dialogWindow);
                        }
                    }

                    dialogWindow.WindowClosedCallBack = _delegateOnCloseWindow;
                    dialogWindow.ModuleClosedCallBack = _delegateOnModuleClosed;
                    dialogWindow.WindowClosingCallBack = _delegateOnClosingWindow;

                    dialogWindow.Topmost = _topmost;

                    dialogWindow.CanBeMinimized = false;
                    dialogWindow.CanHideTitleBar = false;

                    if (_showDialog)
                    {
                        actionState = dialogWindow.ShowDialog();
                    }
                    else
                    {
                        // Only static modeless windows subscribe, because only they stay
                        // registered after Show returns and need removing when they close.
                        if (_isStaticDialogBox)
                        {
                            dialogWindow.eClose += new IPEvent<GfxWPFWindow, bool>.IPEventEventHandler(dialogWindow_eClose);
                        }
                        dialogWindow.Show();
                        // A modeless show reports success as soon as Show returns, without waiting
                        // for the window to close.
                        actionState = true;
                    }

                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError("GfxDialogBoxDispatcher", "Try to show a a windows wich's DataContext in not IGfxViewModelSL " + _containedUserControl.DataContext);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxDialogBoxDispatcher", e);
            }
            finally
            {
                try
                {
                    // Only modal static dialogs are unregistered here, because ShowDialog has
                    // already returned. The reference check keeps a newer window of the same type
                    // that replaced this one from being removed.
                    if (null != dialogWindow)
                    {
                        if (_isStaticDialogBox)
                        {
                            if (_showDialog)
                            {
                                lock (m_OpenedDialogBox)
                                {
                                    if (m_OpenedDialogBox.ContainsKey(_containedUserControl.GetType()) && m_OpenedDialogBox[_containedUserControl.GetType()] == dialogWindow)
                                    {
                                        m_OpenedDialogBox.Remove(_containedUserControl.GetType());
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException("GfxDialogBoxDispatcher", e);
                }
            }
            return actionState.Value;
        }

        /// <summary>
        /// Runs when a static modeless window closes. It unsubscribes itself and gets the
        /// user-control type from the window's dialog module. It then removes the registry entry
        /// only if that entry still points at this window.
        /// </summary>
        void dialogWindow_eClose(GfxWPFWindow _sender, bool _data)
        {
            try
            {
                _sender.eClose -= new IPEvent<GfxWPFWindow, bool>.IPEventEventHandler(dialogWindow_eClose);
                GfxWPFDialogModule dialogModule = _sender.Module as GfxWPFDialogModule;
                Type typeUC = dialogModule.DialogUserControl.GetType();
                if (null != dialogModule)
                {
                    lock (m_OpenedDialogBox)
                    {
                        if (m_OpenedDialogBox.ContainsKey(typeUC) && m_OpenedDialogBox[typeUC] == _sender)
                        {
                            m_OpenedDialogBox.Remove(typeUC);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxDialogBoxDispatcher", e);
            }
        }

        /// <summary>
        /// Created once by the static initializer; Instance returns it.
        /// </summary>
        private static GfxDialogBoxDispatcher s_GfxDialogBoxDispatcher = new GfxDialogBoxDispatcher();
    }
}
