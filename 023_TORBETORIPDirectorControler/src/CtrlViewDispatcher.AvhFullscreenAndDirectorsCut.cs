using System;
using System.Windows;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.View;
using TORBETOR.IPDirector.View.ViewDirectorsCut;
using TORBETOR.IPDirector.View.ViewIPBrowse;
using TORBETOR.IPDirector.View.ViewVideoPanel;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicDirectorsCutSF;
using TORBETOR.IPDirector.Controler.CtrlDirectorsCut;
using TORBETOR.IPDirector.Controler.CtrlRemote;
using TORBETOR.IPDirector.Controler.CtrlIPBrowse;
using ICtrlLayoutForm = TORBETOR.IPDirector.Controler.CtrlRemote.ICtrlLayoutForm;

namespace TORBETOR.IPDirector.Controler
{
    internal partial class CtrlViewDispatcher : IDisposable
    {
        #region Properties

        /// <summary>
        /// Avh layer 
        /// </summary>
        public Guid AvhControlOwner
        {
            get
            {
                return m_AvhControlOwner;
            }
            set
            {
                if (m_AvhControlOwner != value)
                {
                    m_AvhControlOwner = value;
                }
            }
        }

        #endregion Properties     

        #region Avh control

        /// <summary>
        /// go back to the application when we close the stand alone Avh 
        /// </summary>
        /// <param name="_windowOwner"></param>
        internal void CloseViewAhvControl(Guid _windowOwner, string _creator)
        {
            // The owner is captured before closing, so the code can tell afterwards whether
            // something reached during Close or Dispose has already changed the owner.
            Guid lastControlOwner = m_AvhControlOwner;
            try
            {
                if (m_AvhVideoPanel != null)
                {
                    // A stand-alone panel is closed with CloseAVH and an embedded panel is
                    // disposed. The same split is used in every teardown in this region.
                    if (m_AvhVideoPanel.IsStandAlone == true)
                    {
                        //Dispose properly without raising an event.
                        m_AvhVideoPanel.CloseAVH();
                    }
                    else
                    {
                        m_AvhVideoPanel.Dispose();
                    }
                    // The owner is reset to empty only while it still equals the value captured on
                    // entry, so an owner set meanwhile by another path is not overwritten.
                    if (lastControlOwner == m_AvhControlOwner)
                    {
                        m_AvhControlOwner = Guid.Empty;
                    }
                }
                // The change event is raised here only when the owner equals the captured value,
                // which avoids a second notification when the owner has already been changed and
                // announced elsewhere.
                if (lastControlOwner == m_AvhControlOwner)
                {
                    m_AvhControlOwnerChanged.RaiseEvent(this, m_AvhControlOwner);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// put the HostedAvalon control for listening Avh in the application
        /// </summary>
        /// <param name="_windowOwner"></param>
        internal void SetViewAhvControl(Guid _windowOwner, string _creator, IViewVideoPanel _panel)
        {
            try
            {
                if (m_AvhVideoPanel != null)
                {
                    // The handler is detached before the old panel is closed or disposed, so
                    // tearing it down cannot call m_AvhVideoPanel_eAvhClosed and clear the owner
                    // that is about to be set.
                    m_AvhVideoPanel.eAvhClosed -= new IPEvent<IViewVideoPanel, bool>.IPEventEventHandler(m_AvhVideoPanel_eAvhClosed);

                    if (m_AvhVideoPanel.IsStandAlone == true)
                    {
                        //Dispose properly without raising an event.
                        m_AvhVideoPanel.CloseAVH();
                    }

                    else
                    {
                        m_AvhVideoPanel.Dispose();
                    }
                }

                // A null _panel leaves the previous panel reference in place, but the owner below
                // is still replaced and announced.
                if (_panel != null)
                {
                    m_AvhVideoPanel = _panel;
                    m_AvhVideoPanel.eAvhClosed += new IPEvent<IViewVideoPanel, bool>.IPEventEventHandler(m_AvhVideoPanel_eAvhClosed);
                }
                // The owner is assigned and the event raised whether or not a new panel was
                // supplied.
                m_AvhControlOwner = _windowOwner;
                m_AvhControlOwnerChanged.RaiseEvent(this, m_AvhControlOwner);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// an external application close
        /// We tell the main app to go back to standard style
        /// </summary>
        /// <param name="_sender"></param>

        void m_AvhVideoPanel_eAvhClosed(IViewVideoPanel _sender, bool _disposing)
        {
            try
            {
                // The handler is detached first, so the close or dispose below cannot call this
                // handler again for the same panel.
                m_AvhVideoPanel.eAvhClosed -= new IPEvent<IViewVideoPanel, bool>.IPEventEventHandler(m_AvhVideoPanel_eAvhClosed);

                // When _disposing is true the panel is already disposing itself, so it is not
                // closed or disposed a second time. In that case the field is also left set.
                if (_disposing == false)
                {
                    if (m_AvhVideoPanel.IsStandAlone == true)
                    {
                        //Dispose properly without raising an event.
                        m_AvhVideoPanel.CloseAVH();
                    }

                    else
                    {
                        m_AvhVideoPanel.Dispose();
                    }
                    m_AvhVideoPanel = null;
                }

                // Whichever way the panel closed, no window owns the video display any more, and
                // listeners are told the owner is now empty.
                m_AvhControlOwner = Guid.Empty;
                m_AvhControlOwnerChanged.RaiseEvent(this, m_AvhControlOwner);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Creates a new view to display avalon video.
        /// Dispose ViewVideoPanel if it exists.
        /// </summary>
        /// <param name="_windowOwner"></param>
        /// <param name="_creator"></param>
        /// <returns>FrameworkElement</returns>
        internal FrameworkElement GetViewAhvControl(Guid _windowOwner, string _creator)
        {
            FrameworkElement viewAvhAsWPF = null;
            try
            {
                if (m_AvhVideoPanel != null)
                {
                    m_AvhVideoPanel.eAvhClosed -= new IPEvent<IViewVideoPanel, bool>.IPEventEventHandler(m_AvhVideoPanel_eAvhClosed);

                    if (m_AvhVideoPanel.IsStandAlone == true)
                    {
                        //Dispose properly without raising an event.
                        m_AvhVideoPanel.CloseAVH();
                    }
                    else
                    {
                        m_AvhVideoPanel.Dispose();
                    }

                    m_AvhVideoPanel = null;
                }

                // GetViewAhvControl has already detached, closed and cleared the previous panel,
                // so the teardown branch in SetViewAhvControl is skipped for the panel created
                // here.
                IViewVideoPanel layoutControl = ViewFactoryPublic.Instance.CreateViewVideoPanelIViewVideoPanel(_creator);
                layoutControl.OpenAVH();
                // NaN is WPF's value for auto size, so the panel takes its size from the container
                // it is hosted in instead of a fixed size.
                layoutControl.Width = Double.NaN;
                layoutControl.Height = Double.NaN;
                // This returns null if the factory product is not a FrameworkElement, and also if
                // any step above throws, because the exception is only logged.
                viewAvhAsWPF = layoutControl as FrameworkElement;
                SetViewAhvControl(_windowOwner, _creator, layoutControl);
                
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return viewAvhAsWPF;
        }
#endif

        #endregion

        #region Full Screen Player


        /// <summary>
        /// Show FullScreenPlayer window
        /// </summary>
        internal ICtrlFullscreenPlayer ShowFullscreenPlayer(Guid _windowOwner, ICtrlLogicPlayerSF _ctrlLogicPlayerSF,Guid _ipbrowseCtrlGuid)
        {
            // Each Show method returns the controller of the view it opened, or null when creating
            // or showing the view throws, because exceptions are logged and not rethrown.
            ICtrlFullscreenPlayer FullscreenPlayerController = null;
            try
            {
                IViewFullscreenPlayer FullscreenPlayerView = ViewFactoryPublic.Instance.CreateViewIPBrowseFullscreenPlayer(m_LogType, _ctrlLogicPlayerSF, _ipbrowseCtrlGuid);
                FullscreenPlayerController = FullscreenPlayerView.ControllerTyped;
                // The player opens modal and uses WindowStyle.None, so it is a borderless window.
                // Its controller is read from the view before the window is shown.
                ShowWPFModule(
                    /*_windowOwner*/ _windowOwner,
                    /*_asModal*/ true,
                    /*_module*/ FullscreenPlayerView,
                    /*_ctrlLogicLayoutForm*/ null,
                    /*_ctrlViewSideBarGrid*/ null,
                    /*_sideBarActivated*/ false,
                    /*_oPosition*/ null,
                    /*_oSize*/ null,
                    /*_oWindowStyle*/ System.Windows.WindowStyle.None,
                    false, false, false);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return FullscreenPlayerController;
        }

        #endregion Full Screen Player

        #region Remote

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Show Remote Control Manager.
        /// </summary>
        internal ICtrlRemoteControlManager ShowViewRemoteControlManager(Guid _windowOwner, string _creator)
        {
            ICtrlRemoteControlManager RemoteControlManagerCtrl = null;
            try
            {
                // Only one Remote Control Manager exists at a time, held in a static field shared
                // by all instances of this class.
                if (s_ViewRemoteControlManager == null)
                {
                    s_ViewRemoteControlManager = ViewFactoryPublic.Instance.CreateViewRemoteIViewRemoteControlManager(_creator);
                    RemoteControlManagerCtrl = s_ViewRemoteControlManager.ControllerTyped;
                    ShowDialogUserControl(
                        /*_windowOwner*/ _windowOwner,
                        /*_modal*/ false,
                        /*_module*/ s_ViewRemoteControlManager,
                        /*_resetParentWindow*/ false,
                        /* _subTitle*/ "",
                        /*_closed*/ delegate(IGfxDialogUserControl _module)
                    {
                        // The closed callback clears the static field, so the next call creates a
                        // new manager instead of activating a window that is gone.
                        s_ViewRemoteControlManager = null;
                    },
                        /*_ctrlLogicLayoutForm*/ null,
                        /*_ctrlViewSideBarGrid*/ null,
                        null,
                        /*_sideBarActivated*/ false,
                        /*_oPosition*/ default(Nullable<Point>));
                }
                else
                {
                    // When the manager is already open, its window is brought to the front, and
                    // the method returns null instead of the existing controller.
                    GfxWPFWindow MainWindow = GfxWPFWindowList.FindWindow(s_ViewRemoteControlManager.ParentWindowGuid);
                    if (MainWindow != null)
                        MainWindow.Activate();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return RemoteControlManagerCtrl;
        }

        /// <summary>
        /// Show Layout Form.
        /// </summary>
        internal ICtrlLayoutForm ShowViewLayoutForm(Guid _windowOwner, string _creator, CIPRemoteConstants.RemoteBLayout _selectedLayout)
        {
            ICtrlLayoutForm LayoutFormCtrl = null;
            try
            {
                IViewLayoutForm LayoutFormView = ViewFactoryPublic.Instance.CreateViewRemoteIViewLayoutForm(_creator);
                LayoutFormCtrl = LayoutFormView.ControllerTyped;
                // The layout is assigned before the modal dialog is shown, so the form opens with
                // the matching type selected.
                LayoutFormCtrl.Layout = _selectedLayout;//now it is possible to get the layout and so select the correct type

                ShowDialogUserControl(
                /*_windowOwner*/ _windowOwner,
                /*_modal*/ true,
                /*_module*/ LayoutFormView,
                /*_resetParentWindow*/ false);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return LayoutFormCtrl;
        }
#endif

        #endregion Remote
                
        #region DirectorsCut

        /// <summary>
        /// Show Remote Director's cut.
        /// </summary>
        internal ICtrlDirectorsCut ShowViewDirectorsCut(Guid _windowOwner, string _creator)
        {
            ICtrlDirectorsCut DirectorsCutCtrl = null;
            try
            {
                // When CanShowForm refuses the Director's Cut form, nothing is created and the
                // caller receives null.
                if (CanShowForm((CIPRemoteConstants.LayOutFormType)CIPRemoteConstants.LayOutFormType.DirectorsCut).ReturnValue == true)
                {
                    IViewDirectorsCut DirectorsCutView = ViewFactoryPublic.Instance.CreateViewDirectorsCut(_creator);
                    DirectorsCutCtrl = DirectorsCutView.ControllerTyped;
                    ShowWPFModule(
                      /*_windowOwner*/ _windowOwner,
                      /*_asModal*/ false,
                      /*_module*/  DirectorsCutView,
                      /*_ctrlLogicLayoutForm*/ null,
                      /*_ctrlViewSideBarGrid*/ null,
                      /*_sideBarActivated*/ true,
                      /*_oPosition*/ null,
                      /*_oSize*/ null,
                      /*_oWindowStyle*/ null,
                      false, false, false);

                    //register to rework input on the new window opened.
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(DirectorsCutView);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return DirectorsCutCtrl;
        }

        /// <summary>
        /// Called during RAZ_Editing behavior when switching to a clip and double clicking.
        /// </summary>
        /// <param name="_windowOwner"></param>
        /// <param name="_creator"></param>
        /// <param name="_layoutForm"></param>
        /// <param name="_isCalledFromExecuteLayout"></param>
        /// <returns></returns>
        private ICtrlDirectorsCut ShowViewDirectorsCut(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm, bool _isCalledFromExecuteLayout)
        {
            ICtrlDirectorsCut DirectorsCutCtrl = null;
            try
            {
                IViewDirectorsCut DirectorsCutView = null;
                if (CanShowForm((CIPRemoteConstants.LayOutFormType)CIPRemoteConstants.LayOutFormType.DirectorsCut).ReturnValue == true)
                {
                    // A pooled view is reused when the pool has one, and otherwise a new view is
                    // created through the factory.
                    ReturnCodeGeneric<IViewDirectorsCut> result = GetFromPool<IViewDirectorsCut>();
                    if (result)
                        DirectorsCutView = result.ReturnValue;
                    else
                        DirectorsCutView = ViewFactoryPublic.Instance.CreateViewDirectorsCut(_creator);

                    // A pooled view can come back without its controller, and WakeUp has to
                    // rebuild it before ControllerTyped is read and handed to ShowWPFModule.
                    if (DirectorsCutView.ControllerTyped == null)
                    {//evaluates true if the pool clears the director's cut. pool stores the view IPDC-2400
                        DirectorsCutView.WakeUp();
                    }

                    DirectorsCutCtrl = DirectorsCutView.ControllerTyped;
                    ShowWPFModule(
                      /*_windowOwner*/ _windowOwner,
                      /*_asModal*/ false,
                      /*_module*/  DirectorsCutView,
                      /*_ctrlLogicLayoutForm*/ _layoutForm,
                      /*_ctrlViewSideBarGrid*/ DirectorsCutCtrl,
                      /*_sideBarActivated*/ true,
                      /*_oPosition*/ null,
                      /*_oSize*/ null,
                      /*_oWindowStyle*/ null,
                      false, false,
                      /*_isCalledByexecutLayout*/ _isCalledFromExecuteLayout
                        );
                    //register to rework input on the new window opened.
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(DirectorsCutView);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return DirectorsCutCtrl;
        }


        /// <summary>
        /// Show Remote Director's cut - Productions Management dialog.
        /// </summary>
        internal ICtrlDCProductions ShowViewDCProductions(Guid _windowOwner, string _creator)
        {
            ICtrlDCProductions ctrlViewDCProductions = null;
            try
            {
                IViewDCProductions viewDCProductions = ViewFactoryPublic.Instance.CreateViewDCProductions(_creator);
                ctrlViewDCProductions = viewDCProductions.ControllerTyped;
                ShowDialogUserControl(
                /*_windowOwner*/ _windowOwner,
                /*_modal*/ true,
                /*_module*/ viewDCProductions,
                /*_resetParentWindow*/ false);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlViewDCProductions;
        }

        internal ICtrlDCEditProduction ShowViewDCEditProduction(Guid _windowOwner, string _creator, ICtrlDCProduction _ProductionEdit, ICtrlDCProduction _ParentProduction)
        {
            ICtrlDCEditProduction ctrlViewDCEditProduction = null;
            try
            {
                IViewDCEditProduction viewDCEditProduction = ViewFactoryPublic.Instance.CreateViewDCEditProduction(_creator);
                ctrlViewDCEditProduction = viewDCEditProduction.ControllerTyped;
                // The production and its parent are set on the controller before the modal dialog
                // opens, so the dialog starts with them.
                ctrlViewDCEditProduction.CurrentProduction = _ProductionEdit;
                ctrlViewDCEditProduction.CurrentParentProduction = _ParentProduction;

                ShowDialogUserControl(
                /*_windowOwner*/ _windowOwner,
                /*_modal*/ true,
                /*_module*/ viewDCEditProduction,
                /*_resetParentWindow*/ false);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlViewDCEditProduction;
        }

        /// <summary>
        /// Show Remote Director's cut configuration menu.
        /// </summary>
        internal ICtrlDCConfiguration ShowViewDCConfiguration(Guid _windowOwner, ICtrlLogicDirectorsCutSF _ctrlLogicDCutSF, string _creator)
        {
            ICtrlDCConfiguration ctrlViewDCConfiguration = null;
            try
            {
                IViewDCConfiguration viewDCConfiguration = ViewFactoryPublic.Instance.CreateViewDCConfiguration(_creator);
                ctrlViewDCConfiguration = viewDCConfiguration.ControllerTyped;
                // The Director's Cut logic is handed to the configuration controller before the
                // modal window is shown.
                ctrlViewDCConfiguration.CtrlLogicDirectorsCutSF = _ctrlLogicDCutSF;
                ShowWPFModule(
                  /*_windowOwner*/ _windowOwner,
                  /*_asModal*/ true,
                  /*_module*/  viewDCConfiguration,
                  /*_ctrlLogicLayoutForm*/ null,
                  /*_ctrlViewSideBarGrid*/ null,
                  /*_sideBarActivated*/ true,
                  /*_oPosition*/ null,
                  /*_oSize*/ null,
                  /*_oWindowStyle*/ null,
                  false, false, false);
                //register to rework input on the new window opened.
                CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(viewDCConfiguration);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ctrlViewDCConfiguration;
        }

        internal ICtrlDCExport ShowViewDCExport(Guid _windowOwner, ICtrlLogicDirectorsCutSF _ctrlLogicDCutSF, string _creator)
        {
            ICtrlDCExport CtrlViewDCExport = null;
            try
            {
                    IViewDCExport ViewDCExport = ViewFactoryPublic.Instance.CreateViewDCExport(_creator);
                    CtrlViewDCExport = ViewDCExport.ControllerTyped;
                    // Unlike the configuration window, export opens modeless, so a caller may use
                    // the returned controller while the window stays open.
                    CtrlViewDCExport.CtrlLogicDirectorsCutSF = _ctrlLogicDCutSF;

                    ShowWPFModule(
                      /*_windowOwner*/ _windowOwner,
                      /*_asModal*/ false,
                      /*_module*/ ViewDCExport,
                      /*_ctrlLogicLayoutForm*/ null,
                      /*_ctrlViewSideBarGrid*/ null,
                      /*_sideBarActivated*/ true,
                      /*_oPosition*/ null,
                      /*_oSize*/ null,
                      /*_oWindowStyle*/ null,
                      false, false, false);

                    //register to rework input on the new window opened.
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(ViewDCExport);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return CtrlViewDCExport;
        }

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Show DC AV Configuration dialog
        /// </summary>
        internal ICtrlDCAVConfig ShowViewDCAVConfig(Guid _windowOwner, ICtrlLogicDirectorsCutSF _logicDCutSF, string _creator)
        {
            ICtrlDCAVConfig CtrlViewDCAVConfig = null;
            try
            {
                // The _logicDCutSF argument is not passed to this controller, unlike in the
                // configuration and export windows.
                IViewDCAVConfig ViewDCAVConfig = ViewFactoryPublic.Instance.CreateViewDCAVConfig(_creator);
                CtrlViewDCAVConfig = ViewDCAVConfig.ControllerTyped;

                ShowWPFModule(
                  /*_windowOwner*/ _windowOwner,
                  /*_asModal*/ false,
                  /*_module*/ ViewDCAVConfig,
                  /*_ctrlLogicLayoutForm*/ null,
                  /*_ctrlViewSideBarGrid*/ null,
                  /*_sideBarActivated*/ true,
                  /*_oPosition*/ null,
                  /*_oSize*/ null,
                  /*_oWindowStyle*/ null,
                  false, false, false);

                //register to rework input on the new window opened.
                CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(ViewDCAVConfig);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return CtrlViewDCAVConfig;
        }
#endif


        internal ICtrlDCSendTo ShowViewDCSendTo(Guid _windowOwner, string _creator)
        {
            ICtrlDCSendTo CtrlViewDCSendTo = null;
            try
            {
                IViewDCSendTo ViewDCSendTo = ViewFactoryPublic.Instance.CreateViewDCSendTo(_creator);
                CtrlViewDCSendTo = ViewDCSendTo.ControllerTyped;

                ShowDialogUserControl(
                  /*_windowOwner*/ _windowOwner,
                  /*_modal*/ true,
                  /*_module*/ ViewDCSendTo,
                  /*_resetParentWindow*/ false
                    );
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return CtrlViewDCSendTo;
        }

        internal ICtrlDCSendTo ShowViewDCSendTo(Guid _windowOwner, string _creator, ICtrlDirectory _SelectedDirectory, ICtrlTarget _SelectedTarget)
        {
            ICtrlDCSendTo CtrlViewDCSendTo = null;
            try
            {
                IViewDCSendTo ViewDCSendTo = ViewFactoryPublic.Instance.CreateViewDCSendTo(_creator);
                CtrlViewDCSendTo = ViewDCSendTo.ControllerTyped;
                // Only an entry with an ID greater than zero is preselected. When both a directory
                // and a target are valid, the directory wins and the target is ignored.
                if (_SelectedDirectory != null && _SelectedDirectory.ID > 0)
                {
                    CtrlViewDCSendTo.SelectedDirectory.Add(_SelectedDirectory);
                }
                else if (_SelectedTarget != null && _SelectedTarget.ID > 0)
                {
                    CtrlViewDCSendTo.SelectedTarget.Add(_SelectedTarget);
                }

                ShowDialogUserControl(
                  /*_windowOwner*/ _windowOwner,
                  /*_modal*/ true,
                  /*_module*/ ViewDCSendTo,
                  /*_resetParentWindow*/ false
                    );
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return CtrlViewDCSendTo;
        }
        #endregion DirectorsCut

    }
}
