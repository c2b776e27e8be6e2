using System;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Windows;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlChannelExplorer;
using TORBETOR.IPDirector.View;
using TORBETOR.IPDirector.View.ViewChannelExplorer;
using TORBETOR.IPDirector.Controler.CtrlVideoPanel;
using TORBETOR.IPDirector.View.ViewVideoPanel;
using TORBETOR.IPDirector.View.ViewSoftwarePlayer;
using TORBETOR.IPDirector.Controler.CtrlSoftwarePlayer;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator;
using TORBETOR.IPDirector.View.ViewSmallSetupConfigurator;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler
{
    /// <summary>
    /// This class is the dispatcher used to call every View in IP_Director
    /// </summary>
    internal partial class CtrlViewDispatcher : IDisposable
    {

        #region View Call Methods

        #region View Call Methods - ChannelExplorer Views

        #region SetXTConfig

        /// <summary>
        /// calls the creation of the Set XT Config 
        /// </summary>
        /// <param name="_creator">name of module that creates the view</param>
        /// <param name="_windowOwner">guid of view that owns the new window</param>
        /// <param name="_XT">reference to the xt</param> 
        /// <returns>if view has to close, null in normal cases</returns>
        internal ICtrlSetXTConfig ShowViewChannelExplorerSetXTConfig(Guid _windowOwner, string _creator, ICtrlStorage _XT)
        {
            // All of these methods share one pattern. Any exception, from creating the view or
            // from showing it, is logged and swallowed. The result is then either null, if the
            // failure happened before the controller was obtained, or a controller whose dialog
            // may never have appeared.
            ICtrlSetXTConfig ctrlView = null;
            try
            {
                IViewSetXTConfig view = ViewFactoryPublic.Instance.CreateViewChannelExplorerIViewSetXTConfig(_creator);
                ctrlView = view.ControllerTyped;
                // XT has to be set before Init, since Init is the step after which the view
                // becomes interactive, per the existing note below. Changing this order would
                // start the view without its storage.
                ctrlView.XT = _XT;
                ctrlView.Init();
                //a partir de aqui el view es interactivo

                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                // A failure during Init or while showing still returns the non-null controller,
                // because ctrlView was already assigned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        #endregion SetXTConfig

        #region Recorder Status Bar

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// shows the IView Recorder Status Bar
        /// </summary>
        /// <param name="_windowOwner">Guid of the parent form</param>
        /// <param name="_creator">Creator module</param>
        /// <returns>ICtrlRecorderStatusBar</returns>
        internal ICtrlRecorderStatusBar ShowViewRecorderStatusBar(Guid _windowOwner, string _creator)
        {
            //call main function without parameters
            return ShowViewRecorderStatusBar(_windowOwner, _creator, null, false);            
        }
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// shows the IView Recorder Status Bar
        /// </summary>
        /// <param name="_windowOwner">Guid of the parent form</param>
        /// <param name="_creator">Creator module</param>
        /// <param name="_layoutForm">layout form to retrieve background off</param>
        /// <param name="_isCalledFromExecuteLayout">true if this method is called by LogicLayout.ExecuteLayout()</param>
        /// <returns>ICtrlRecorderStatusBar</returns>
        private ICtrlRecorderStatusBar ShowViewRecorderStatusBar(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm, bool _isCalledFromExecuteLayout = false)
        {
            // The return value is null when nothing is selected or creation failed. Otherwise it
            // is the single shared controller, which can be the same object across calls.
            ICtrlRecorderStatusBar ctrlView = null;
            try
            {
                 //check for any selected recorders (if not, it makes no sense to open this view)
                 if (_layoutForm == null && 
                     (CtrlStatic.Instance.CtrlLogicLayoutSL.SelectedRecorders == null || CtrlStatic.Instance.CtrlLogicLayoutSL.SelectedRecorders.Count <= 0))
                 {
                     return null;
                 }

                 // Only one recorder status bar exists at a time; while s_IViewRecorderStatusBar
                 // is set, later calls return its existing controller and skip creation, event
                 // registration and placement. The field is cleared only by
                 // IViewRecorderStatusBar_eClosed.
                 if (s_IViewRecorderStatusBar == null)
                 {
                    //Create Recorder Status Bar
                    s_IViewRecorderStatusBar = ViewFactoryPublic.Instance.CreateIViewRecorderStatusBar(_creator);
                    // The eClosed handler has to be attached before ShowWPFModule. Without it the
                    // field would never be cleared, and once closed the bar could not be opened
                    // again, because later calls would keep returning the stale controller.
                    ctrlView = s_IViewRecorderStatusBar.ControllerTyped;

                    //Register control events
                    ctrlView.eClosed += new IPEvent<IGfxWPFModuleController, bool>.IPEventEventHandler(IViewRecorderStatusBar_eClosed);

                    //show it as child of its MainForm
                    ShowWPFModule(_windowOwner, false,
                                s_IViewRecorderStatusBar, _layoutForm, null, false,
                                new Nullable<System.Windows.Point>(ScreenManager.Recorderspace.Item1),
                                new Nullable<System.Windows.Size>(new System.Windows.Size(25, ScreenManager.Recorderspace.Item2)), null, true, false, _isCalledFromExecuteLayout);
                }
                 else
                 {
                    // This call runs when the bar already exists. It reuses the bar and ignores
                    // _windowOwner, _layoutForm and _creator, so the bar stays with the owner and
                    // position from its first creation.
                    ctrlView = s_IViewRecorderStatusBar.ControllerTyped;
                 }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }        
#endif

        /// <summary>
        /// closing of iViewRecorderStatusBar
        /// </summary>
        /// <param name="_sender">Controller</param>
        /// <param name="_data">Closed or cancelled</param>
        private void IViewRecorderStatusBar_eClosed(IGfxWPFModuleController _sender, bool _data)
        {
            try
            {
                //forget the single instance so that it can be created again
                s_IViewRecorderStatusBar = null;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        
        #endregion Recorder Status Bar

        #region Player Status Bar

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// shows the IView Player Status Bar
        /// </summary>
        /// <param name="_windowOwner">Guid of the parent form</param>
        /// <param name="_creator">Creator module</param>
        /// <returns>ICtrlPlayerStatusBar</returns>
        internal ICtrlPlayerStatusBar ShowViewPlayerStatusBar(Guid _windowOwner, string _creator)
        {
            //call main function without parameters
            return ShowViewPlayerStatusBar(_windowOwner, _creator, null, false);
        }
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// shows the IView Player Status Bar, will be called by LogicLayout.ExecuteLayout()
        /// </summary>
        /// <param name="_windowOwner">Guid of the parent form</param>
        /// <param name="_creator">Creator module</param>
        /// <param name="_layoutForm">layout form to retrieve background off</param>
        /// <param name="_isCalledFromExecuteLayout">true if this method is called by LogicLayout.ExecuteLayout()</param>
        /// <returns>ICtrlPlayerStatusBar</returns>
        private ICtrlPlayerStatusBar ShowViewPlayerStatusBar(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm, bool _isCalledFromExecuteLayout = false)
        {
            ICtrlPlayerStatusBar ctrlView = null;
            try
            {
                //check for any selected players (if not, it makes no sense to open this view)
                if (_layoutForm == null &&
                    (CtrlStatic.Instance.CtrlLogicLayoutSL.SelectedPlayers == null || CtrlStatic.Instance.CtrlLogicLayoutSL.SelectedPlayers.Count <= 0))
                {
                    return null;
                }

                // Only one player status bar exists at a time; while s_IViewPlayerStatusBar is
                // set, later calls return its existing controller without a new eClosed
                // subscription or another placement. IViewPlayerStatusBar_eClosed clears the
                // field.
                if (s_IViewPlayerStatusBar == null)
                {
                    //Create Player Status Bar
                    s_IViewPlayerStatusBar = ViewFactoryPublic.Instance.CreateIViewPlayerStatusBar(_creator);
                    // The eClosed handler is attached before showing so that closing resets
                    // s_IViewPlayerStatusBar. Without it the closed bar's controller would be
                    // handed back forever.
                    ctrlView = s_IViewPlayerStatusBar.ControllerTyped;

                    //Register control events
                    ctrlView.eClosed += new IPEvent<IGfxWPFModuleController, bool>.IPEventEventHandler(IViewPlayerStatusBar_eClosed);

                    //show it as child of its MainForm
                    ShowWPFModule(_windowOwner, false,
                                s_IViewPlayerStatusBar, _layoutForm, null, false,
                                new Nullable<System.Windows.Point>(ScreenManager.Playerspace.Item1),
                                new Nullable<System.Windows.Size>(new System.Windows.Size(25, ScreenManager.Playerspace.Item2)), null, true, false, _isCalledFromExecuteLayout);
                    
                }
                else
                {
                    // The existing bar is reused as is, and the new owner, layout form and creator
                    // arguments have no effect.
                    ctrlView = s_IViewPlayerStatusBar.ControllerTyped;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }
#endif

        /// <summary>
        /// closing of iViewPlayerStatusBar
        /// </summary>
        /// <param name="_sender">Controller</param>
        /// <param name="_data">Closed or cancelled</param>
        private void IViewPlayerStatusBar_eClosed(IGfxWPFModuleController _sender, bool _data)
        {
            try
            {
                //forget the single instance so that it can be created again
                s_IViewPlayerStatusBar = null;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Player Status Bar

        #region Layout Status Bar

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// closing of iViewLayoutStatusBar
        /// </summary>
        /// <param name="_sender">Controller</param>
        /// <param name="_data">Closed or cancelled</param>
        private void IViewLayoutStatusBar_eClosed(IGfxWPFModuleController _sender, bool _data)
        {
            try
            {
                //forget the single instance so that it can be created again
                s_IViewLayoutStatusBar = null;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
#endif

        #endregion Layout Status Bar

        #region ConfigureServer

        /// <summary>
        /// calls the creation of the Configure Server
        /// </summary>
        /// <param name="_creator">name of module that creates the view</param> 
        /// <param name="_windowOwner">guid of view that owns the new window</param>
        /// <returns>if view has to close, null in normal cases</returns>
        internal ICtrlConfigureServer ShowViewChannelExplorerConfigureServer(Guid _windowOwner, string _creator, ICtrlStorage _XT)
        {
            ICtrlConfigureServer ctrlView = null;
            try
            {
                IViewConfigureServer view = ViewFactoryPublic.Instance.CreateViewChannelExplorerIViewConfigureServer(_creator);
                ctrlView = view.ControllerTyped;
                // This dereferences _XT right away. A null _XT throws here, the exception is
                // logged, and the controller is returned without the dialog ever having been
                // shown.
                ctrlView.URLValue = _XT.MtpcIPAddress;
                // Unlike the other settings dialogs, this one passes false as the second argument
                // to ShowDialogUserControl.
                ShowDialogUserControl(_windowOwner, false, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        #endregion ConfigureServer

        #endregion View Call Methods - ChannelExplorer Views

        #region View Call Methods - VideoPanel Views

        #region VideoPanel

        /// <summary>
        /// shows the IView Video Panel
        /// </summary>
        /// <param name="_windowOwner">Guid of the parent form</param>
        /// <param name="_creator">Creator module</param>
        /// <returns>ICtrlVideoPanel</returns>
        internal ICtrlVideoPanel ShowViewVideoPanelVideoPanel(Guid _windowOwner, string _creator)
        {
            // The public overload always takes the non-layout path: it uses no layout form, and
            // the false flag means it is not called from ExecuteLayout.
            return ShowViewVideoPanelVideoPanel(_windowOwner, _creator, null, false);
        }
        
        /// <summary>
        /// shows the IView Video Panel, will be called by LogicLayout.ExecuteLayout()
        /// </summary>
        /// <param name="_windowOwner">Guid of the parent form</param>
        /// <param name="_creator">Creator module</param>
        /// <param name="_layoutForm">layout form to retrieve background off</param>
        /// <param name="_isCalledFromExecuteLayout">true if this method is called by LogicLayout.ExecuteLayout()</param>
        /// <returns>ICtrlVideoPanel</returns>
        private ICtrlVideoPanel ShowViewVideoPanelVideoPanel(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm, bool _isCalledFromExecuteLayout = false)
        {
            // The result stays null when the license check fails or an exception happens before
            // ControllerTyped is read.
            ICtrlVideoPanel ctrlView = null;
            try
            {              
                //only create VP if there is license
                if (CanShowForm(CIPRemoteConstants.LayOutFormType.LF_VIDEOPANEL).ReturnValue)
                {
                    //create VP
                    IViewVideoPanel view = ViewFactoryPublic.Instance.CreateViewVideoPanelIViewVideoPanel(_creator);
                    ctrlView = view.ControllerTyped;

                    //show it as child of its MainForm and place it
                    ShowWPFModule(_windowOwner, false,
                                view, _layoutForm, ctrlView, true,
                                null, null, null, false, false, _isCalledFromExecuteLayout);

                    //register key shortcuts for this view
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(view);
                    // The channel manager shortcuts are bound to the panel's player controller,
                    // and they are keyed by the window that hosts the panel.
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterShortcut_CHANNELMANAGER(view.ParentWindowGuid, view.ControllerTyped.CtrlLogicVideoPanelSF.PlayerControler); 
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        #endregion VideoPanel

        #region AJA Audio Select

        /// <summary>
        /// calls the creation of the AJA Audio Select View
        /// </summary>
        /// <param name="_creator">name of module that creates the view</param>
        /// <param name="_windowOwner">guid of view that owns the new window</param>
        /// <returns>if view has to close, null in normal cases</returns>
        internal ICtrlAJAAudioSelect ShowViewVideoPanelAJAAudioSelect(Guid _windowOwner, string _creator)
        {
            ICtrlAJAAudioSelect ctrlView = null;
            try
            {
                IViewAJAAudioSelect view = ViewFactoryPublic.Instance.CreateViewVideoPanelIViewAJAAudioSelect(_creator);
                ctrlView = view.ControllerTyped;
                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        #endregion AJA Audio Select

        #region Audio Config

        /// <summary>
        /// calls the creation of the Audio Config View
        /// </summary>
        /// <param name="_creator">name of module that creates the view</param>
        /// <param name="_windowOwner">guid of view that owns the new window</param>
        /// <returns>if view has to close, null in normal cases</returns>
        internal ICtrlAudioConfig ShowViewVideoPanelAudioConfig(Guid _windowOwner, string _creator)
        {
            ICtrlAudioConfig ctrlView = null;
            try
            {
                IViewAudioConfig view = ViewFactoryPublic.Instance.CreateViewVideoPanelIViewAudioConfig(_creator);
                ctrlView = view.ControllerTyped;
                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        #endregion Audio Config

        #endregion View Call Methods - VideoPanel Views

        #region View Call Methods - SoftwarePlayer Views

        /// <summary>
        /// calls the creation of the Software Player View
        /// </summary>
        /// <param name="_creator">name of module that creates the view</param>
        /// <returns>if view has to close, null in normal cases</returns>
        internal ICtrlSoftwarePlayer CreateViewSoftwarePlayer(string _creator)
        {
            ICtrlSoftwarePlayer ctrlView = null;
            try
            {
                // This only creates the view. Nothing is shown or placed, so the caller is
                // responsible for hosting the player view.
                IViewSoftwarePlayer view = ViewFactoryPublic.Instance.CreateViewSoftwarePlayer(_creator);
                ctrlView = view.ControllerTyped;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }


        /// <summary>
        /// Create Software Player
        /// </summary>
        /// <returns>ICtrlSoftwarePlayer</returns>
        internal ICtrlSoftwarePlayer CreateViewSoftwarePlayer(string _creator, bool _showOsd)
        {
            ICtrlSoftwarePlayer ctrlView = null;
            try
            {
                // This overload passes _showOsd to the factory. As with the other overload, the
                // view is created but not shown.
                IViewSoftwarePlayer view = ViewFactoryPublic.Instance.CreateViewSoftwarePlayer(_creator, _showOsd);
                ctrlView = view.ControllerTyped;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        /// <summary>
        /// shows the IView Full Screen Software Player
        /// </summary>
        /// <param name="_windowOwner">Guid of the parent form</param>
        /// <param name="_ctrlLogicPlayerSF">Controller of the logic player</param>
        /// <param name="_fullscreenSoftwarePlayerSourceGuid">full screen software player source guid</param>
        /// <returns>ICtrlFullscreenSoftwarePlayer</returns>
        internal ICtrlFullscreenSoftwarePlayer ShowFullscreenSoftwarePlayer(Guid _windowOwner, ICtrlLogicPlayerSF _ctrlLogicPlayerSF, Guid _fullscreenSoftwarePlayerSourceGuid)
        {
            ICtrlFullscreenSoftwarePlayer ctrlView = null;
            try
            {
                // This view is built from m_LogType instead of a creator name, because this method
                // takes no _creator.
                IViewFullscreenSoftwarePlayer view = ViewFactoryPublic.Instance.CreateIViewFullscreenSoftwarePlayer(m_LogType, _ctrlLogicPlayerSF, _fullscreenSoftwarePlayerSourceGuid);
                ctrlView = view.ControllerTyped;

                //show it as child of its MainForm and place it
                ShowWPFModule(_windowOwner, false,
                            view, null, null, false,
                            null, null, new Nullable<System.Windows.WindowStyle>(System.Windows.WindowStyle.None), false, true);

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        #endregion View Call Methods - SoftwarePlayer Views

        #region View Call Methods - SmallSetupConfigurator Views

        #region BraverenTarget

        /// <summary>
        /// calls the creation of the Braveren Target Settings View
        /// </summary>
        /// <param name="_creator">name of module that creates the view</param>
        /// <param name="_windowOwner">guid of view that owns the new window</param>
        /// <param name="_target">reference to the target</param>
        /// <param name="_XMLUnits">reference to the xml units</param>
        /// <returns>if view has to close, null in normal cases</returns>
        internal ICtrlBraverenTargetSettings ShowViewSmallSetupConfiguratorBraverenTargetSettings(Guid _windowOwner, string _creator, ICtrlTarget _target, ICtrlObservableCollection<ICtrlXMLUnit> _XMLUnits)
        {
            ICtrlBraverenTargetSettings ctrlView = null;
            try
            {
                IViewBraverenTargetSettings view = ViewFactoryPublic.Instance.CreateViewSmallSetupConfiguratorIViewBraverenTargetSettings(_creator);
                ctrlView = view.ControllerTyped;
                // Target and XMLUnits are assigned before the dialog is shown, so the view has its
                // data when it first appears. The same pattern holds for every target settings
                // method below.
                ctrlView.Target = _target;
                ctrlView.XMLUnits = _XMLUnits;
                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        #endregion BraverenTarget

        #region BraverenTMTarget

        /// <summary>
        /// calls the creation of the BraverenTM Target Settings View
        /// </summary>
        /// <param name="_creator">name of module that creates the view</param>
        /// <param name="_windowOwner">guid of view that owns the new window</param>
        /// <param name="_target">reference to the target</param>
        /// <param name="_XMLUnits">reference to the xml units</param>
        /// <returns>if view has to close, null in normal cases</returns>
        internal ICtrlBraverenTargetSettings ShowViewSmallSetupConfiguratorBraverenTMTargetSettings(Guid _windowOwner, string _creator, ICtrlTarget _target, ICtrlObservableCollection<ICtrlXMLUnit> _XMLUnits)
        {
            ICtrlBraverenTargetSettings ctrlView = null;
            try
            {
                // The TM view shares the ICtrlBraverenTargetSettings controller type with the plain
                // Braveren target, so callers handle both through one interface.
                IViewBraverenTMTargetSettings view = ViewFactoryPublic.Instance.CreateViewSmallSetupConfiguratorIViewBraverenTMTargetSettings(_creator);
                ctrlView = view.ControllerTyped;
                ctrlView.Target = _target;
                ctrlView.XMLUnits = _XMLUnits;
                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        #endregion BraverenTMTarget

        #region BraverenSerialAttachedTarget

        /// <summary>
        /// calls the creation of the BraverenSA Target Settings View
        /// </summary>
        /// <param name="_creator">name of module that creates the view</param>
        /// <param name="_windowOwner">guid of view that owns the new window</param>
        /// <param name="_target">reference to the target</param>
        /// <param name="_XMLUnits">reference to the xml units</param>
        /// <returns>if view has to close, null in normal cases</returns>
        internal ICtrlBraverenTargetSettings ShowViewSmallSetupConfiguratorBraverenSATargetSettings(Guid _windowOwner, string _creator, ICtrlTarget _target, ICtrlObservableCollection<ICtrlXMLUnit> _XMLUnits)
        {
            ICtrlBraverenTargetSettings ctrlView = null;
            try
            {
                // The SA view also returns ICtrlBraverenTargetSettings, the same type as the other
                // Braveren target dialogs.
                IViewBraverenSATargetSettings view = ViewFactoryPublic.Instance.CreateViewSmallSetupConfiguratorIViewBraverenSATargetSettings(_creator);
                ctrlView = view.ControllerTyped;
                ctrlView.Target = _target;
                ctrlView.XMLUnits = _XMLUnits;
                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        #endregion BraverenSerialAttachedTarget

        #region FinalCutProTarget

        /// <summary>
        /// calls the creation of the FCP Target Settings View
        /// </summary>
        /// <param name="_creator">name of module that creates the view</param>
        /// <param name="_windowOwner">guid of view that owns the new window</param>
        /// <param name="_target">reference to the target</param>
        /// <param name="_XMLUnits">reference to the xml units</param>
        /// <returns>if view has to close, null in normal cases</returns>
        internal ICtrlFCPTargetSettings ShowViewSmallSetupConfiguratorFCPTargetSettings(Guid _windowOwner, string _creator, ICtrlTarget _target, ICtrlObservableCollection<ICtrlXMLUnit> _XMLUnits)
        {
            ICtrlFCPTargetSettings ctrlView = null;
            try
            {
                IViewFCPTargetSettings view = ViewFactoryPublic.Instance.CreateViewSmallSetupConfiguratorIViewFCPTargetSettings(_creator);
                ctrlView = view.ControllerTyped;
                ctrlView.Target = _target;
                ctrlView.XMLUnits = _XMLUnits;
                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        #endregion FinalCutProTarget

        #region XTTarget

        /// <summary>
        /// calls the creation of the XT Target Settings View
        /// </summary>
        /// <param name="_creator">name of module that creates the view</param>
        /// <param name="_windowOwner">guid of view that owns the new window</param>
        /// <param name="_target">reference to the target</param>
        /// <param name="_XMLUnits">reference to the xml units</param>
        /// <returns>if view has to close, null in normal cases</returns>
        internal ICtrlXTTargetSettings ShowViewSmallSetupConfiguratorXTTargetSettings(Guid _windowOwner, string _creator, ICtrlTarget _target, ICtrlObservableCollection<ICtrlXMLUnit> _XMLUnits)
        {
            ICtrlXTTargetSettings ctrlView = null;
            try
            {
                IViewXTTargetSettings view = ViewFactoryPublic.Instance.CreateViewSmallSetupConfiguratorIViewXTTargetSettings(_creator);
                ctrlView = view.ControllerTyped;
                ctrlView.Target = _target;
                ctrlView.XMLUnits = _XMLUnits;
                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        #endregion XTTarget

        #region FileTarget

        /// <summary>
        /// calls the creation of the File Target Settings View
        /// </summary>
        /// <param name="_creator">name of module that creates the view</param>
        /// <param name="_windowOwner">guid of view that owns the new window</param>
        /// <param name="_target">reference to the target</param>
        /// <param name="_XMLUnits">reference to the xml units</param>
        /// <returns>if view has to close, null in normal cases</returns>
        internal ICtrlFileTargetSettings ShowViewSmallSetupConfiguratorFileTargetSettings(Guid _windowOwner, string _creator, ICtrlTarget _target, ICtrlObservableCollection<ICtrlXMLUnit> _XMLUnits)
        {
            ICtrlFileTargetSettings ctrlView = null;
            try
            {
                IViewFileTargetSettings view = ViewFactoryPublic.Instance.CreateViewSmallSetupConfiguratorIViewFileTargetSettings(_creator);
                ctrlView = view.ControllerTyped;
                ctrlView.Target = _target;
                ctrlView.XMLUnits = _XMLUnits;
                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        #endregion FileTarget

        #region CloseEdit

        /// <summary>
        /// calls the creation of the CloseEdit Target Settings View
        /// </summary>
        /// <param name="_creator">name of module that creates the view</param>
        /// <param name="_windowOwner">guid of view that owns the new window</param>
        /// <param name="_target">reference to the target</param>
        /// <param name="_XMLUnits">reference to the xml units</param>
        /// <returns>if view has to close, null in normal cases</returns>
        internal ICtrlCETargetSettings ShowViewSmallSetupConfiguratorCETargetSettings(Guid _windowOwner, string _creator, ICtrlTarget _target, ICtrlObservableCollection<ICtrlXMLUnit> _XMLUnits)
        {
            ICtrlCETargetSettings ctrlView = null;
            try
            {
                IViewCETargetSettings view = ViewFactoryPublic.Instance.CreateViewSmallSetupConfiguratorIViewCETargetSettings(_creator);
                ctrlView = view.ControllerTyped;
                ctrlView.Target = _target;
                ctrlView.XMLUnits = _XMLUnits;
                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        #endregion CloseEdit

        #region NewUser

        /// <summary>
        /// calls the creation of the New User Settings View
        /// </summary>
        /// <param name="_creator">name of module that creates the view</param>
        /// <param name="_windowOwner">guid of view that owns the new window</param>
        /// <param name="_users">reference to the users</param>
        /// <param name="_cleanMode">Indicates whether all users have to be tested to detect duplicate name</param>
        /// <returns>if view has to close, null in normal cases</returns>
        internal ICtrlNewUser ShowViewSmallSetupConfiguratorNewUser(Guid _windowOwner, string _creator, ICtrlObservableCollection<ICtrlUser> _users, bool _cleanMode)
        {
            ICtrlNewUser ctrlView = null;
            try
            {
                IViewNewUser view = ViewFactoryPublic.Instance.CreateViewSmallSetupConfiguratorIViewNewUser(_creator);
                ctrlView = view.ControllerTyped;
                ctrlView.Users = _users;
                // CleanMode decides whether every user is checked for a duplicate name, per the
                // parameter note. It is set together with Users before the dialog opens.
                ctrlView.CleanMode = _cleanMode;
                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        #endregion NewUser

        #region NearlineSettings

        /// <summary>
        /// calls the creation of the Nearline Settings View
        /// </summary>
        /// <param name="_creator">name of module that creates the view</param>
        /// <param name="_windowOwner">guid of view that owns the new window</param>
        /// <param name="_nearline">reference to the nearline</param>
        /// <param name="_XMLUnits">reference to the xml units</param>
        /// <returns>if view has to close, null in normal cases</returns>
        internal ICtrlNearlineSettings ShowViewSmallSetupConfiguratorNearlineSettings(Guid _windowOwner, string _creator, ICtrlStorage _nearline, ICtrlObservableCollection<ICtrlXMLUnit> _XMLUnits)
        {
            ICtrlNearlineSettings ctrlView = null;
            try
            {
                IViewNearlineSettings view = ViewFactoryPublic.Instance.CreateViewSmallSetupConfiguratorIViewNearlineSettings(_creator);
                ctrlView = view.ControllerTyped;
                ctrlView.Nearline = _nearline;
                ctrlView.XMLUnits = _XMLUnits;
                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        #endregion NearlineSettings

        #region SerialComVTR

        /// <summary>
        /// calls the creation of the SerialCom VTR Settings View
        /// </summary>
        /// <param name="_creator">name of module that creates the view</param>
        /// <param name="_windowOwner">guid of view that owns the new window</param>
        /// <param name="_port">reference to the port</param>
        /// <returns>if view has to close, null in normal cases</returns>
        internal ICtrlSerialComVTRSettings ShowViewSmallSetupConfiguratorSerialComVTRSettings(Guid _windowOwner, string _creator,ICtrlRemoteClientPort _port)
        {
            ICtrlSerialComVTRSettings ctrlView = null;
            try
            {
                IViewSerialComVTRSettings view = ViewFactoryPublic.Instance.CreateViewSmallSetupConfiguratorIViewSerialComVTRSettings(_creator);
                ctrlView = view.ControllerTyped;
                // Only the port's VtrConfig is handed over. A null _port throws here, the
                // exception is logged, the controller is returned and no dialog opens.
                ctrlView.Config = _port.VtrConfig;
                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        #endregion SerialComVTR

        #region SerialComXPlay
        
        /// <summary>
        /// calls the creation of the SerialCom XPlay Settings View
        /// </summary>
        /// <param name="_creator">name of module that creates the view</param>
        /// <param name="_windowOwner">guid of view that owns the new window</param>
        /// <param name="_port">reference to the port</param>
        /// <returns>if view has to close, null in normal cases</returns>
        internal ICtrlSerialComXPlaySettings ShowViewSmallSetupConfiguratorSerialComXPlaySettings(Guid _windowOwner, string _creator, ICtrlRemoteClientPort _port)
        {
            ICtrlSerialComXPlaySettings ctrlView = null;
            try
            {
                IViewSerialComXPlaySettings view = ViewFactoryPublic.Instance.CreateViewSmallSetupConfiguratorIViewSerialComXPlaySettings(_creator);
                ctrlView = view.ControllerTyped;
                // Only the port's RemoteConfig is handed over. A null _port ends in the same
                // logged exception, with no dialog shown.
                ctrlView.Config = _port.RemoteConfig;
                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        #endregion SerialComXPlay

        #region IPDriveDisks

        /// <summary>
        /// calls the creation of the IPDrive Settings View
        /// </summary>
        /// <param name="_creator">name of module that creates the view</param>
        /// <param name="_windowOwner">guid of view that owns the new window</param>
        /// <param name="_ipdrive">reference to the ipdrive</param>
        /// <param name="_XMLUnits">reference to the xml units</param>
        /// <returns>if view has to close, null in normal cases</returns>
        internal ICtrlIPDriveSettings ShowViewSmallSetupConfiguratorIPDriveSettings(Guid _windowOwner, string _creator, ICtrlIPDriveConfig _ipdrive, ICtrlObservableCollection<ICtrlXMLUnit> _XMLUnits)
        {
            ICtrlIPDriveSettings ctrlView = null;
            try
            {
                IViewIPDriveSettings view = ViewFactoryPublic.Instance.CreateViewSmallSetupConfiguratorIViewIPDriveSettings(_creator);
                ctrlView = view.ControllerTyped;
                ctrlView.IPDriveConfig = _ipdrive;
                ctrlView.XMLUnits = _XMLUnits;
                ShowDialogUserControl(_windowOwner, true, view, false, "");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        #endregion IPDriveDisks

        #region ApplyProgress

        /// <summary>
        /// calls the creation of the Apply Progress View
        /// </summary>
        /// <param name="_creator">name of module that creates the view</param>
        /// <param name="_windowOwner">guid of view that owns the new window</param>
        /// <param name="_status">reference to the apply progress state</param>
        /// <returns>if view has to close, null in normal cases</returns>
        internal ICtrlApplyProgress ShowViewSmallSetupConfiguratorApplyProgress(Guid _windowOwner, string _creator, ICtrlApplyProgressStatus _status)
        {
            ICtrlApplyProgress ctrlView = null;
            try
            {
                IViewApplyProgress view = ViewFactoryPublic.Instance.CreateViewSmallSetupConfiguratorIViewApplyProgress(_creator);
                ctrlView = view.ControllerTyped;
                // ProgressStatus is assigned before showing, so the dialog opens already bound to
                // the apply state it reports.
                ctrlView.ProgressStatus = _status;
                // The progress dialog passes false as the second argument like Configure Server,
                // and it is the only call here that also sets the extra optional argument to true.
                ShowDialogUserControl(_windowOwner, false, view, false, "", null, null, null, null, true, null);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlView;
        }

        #endregion ApplyProgress

        #endregion View Call Methods - SmallSetupConfigurator Views

        #endregion View Call Methods
    }
}
