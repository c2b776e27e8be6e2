using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.View;

namespace TORBETOR.IPDirector.Controler
{
    internal partial class CtrlViewDispatcher : IDisposable
    {
        #region Functions

        #region Views / Logger


#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Every ShowView method follows the same order: create the view from the factory, take its
        /// typed controller, set the caller's data on the controller, then show the dialog. Any
        /// exception is logged and the controller obtained so far is returned, so callers can get a
        /// controller whose dialog never opened, or null if the view could not be created.
        /// </summary>
        internal CtrlLogger.ICtrlLogsheetCoverage ShowViewLoggerLogSheetCoverage(Guid _windowOwner,string _creator,
                                                                                 CtrlData.ICtrlLogsheet _logsheet)
        {
            CtrlLogger.ICtrlLogsheetCoverage ctrl = null;
            try
            {
                View.ViewLogger.IViewLogSheetCoverage view = ViewFactoryPublic.Instance.CreateViewLoggerIViewLogSheetCoverage(_creator);
                ctrl = view.ControllerTyped;
                ctrl.Logsheet = _logsheet;
                // The true flag here marks the dialog as blocking, so by the time ctrl is returned
                // the user has closed it and the controller holds the result.
                ShowDialogUserControl(_windowOwner, true, view);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            // Returns null when the factory throws; otherwise the controller, even if showing the
            // dialog failed.
            return ctrl;
        }

        internal CtrlLogger.ICtrlChooseRecorder ShowViewLoggerChooseRecorder(Guid _windowOwner, string _creator,
                                                                             Infrastructure.InfraLibrary.ObservableCollection<CtrlData.ICtrlLoggerNetworkElem> _loggerNetworkTree)
        {
            CtrlLogger.ICtrlChooseRecorder ctrl = null;
            try
            {
                View.ViewLogger.IViewChooseRecorder view = ViewFactoryPublic.Instance.CreateViewLoggerIViewChooseRecorder(_creator);
                ctrl = view.ControllerTyped;
                ctrl.LoggerNetworkTree = _loggerNetworkTree;
                ShowDialogUserControl(_windowOwner, true, view);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return ctrl;
        }

        internal CtrlLogger.ICtrlAssociation ShowViewLoggerAssociation(Guid _windowOwner, string _creator)
        {
            CtrlLogger.ICtrlAssociation ctrl = null;
            try
            {
                View.ViewLogger.IViewAssociation view = ViewFactoryPublic.Instance.CreateViewLoggerIViewAssociation(_creator);
                ctrl = view.ControllerTyped;
                ShowDialogUserControl(_windowOwner, true, view);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return ctrl;
        }

        /// <summary>
        /// The three time codes are passed through to the controller unchanged; the dialog works on
        /// the logsheet, clip and offset values supplied by the caller.
        /// </summary>
        internal CtrlLogger.ICtrlEnterOffset ShowViewLoggerEnterOffset(Guid _windowOwner, string _creator,
                                                                       TimeCodeGlobalInfo _TCLogsheet,
                                                                       TimeCodeGlobalInfo _TCClip,
                                                                       TimeCodeGlobalInfo _TCOffset)
        {
            CtrlLogger.ICtrlEnterOffset ctrl = null;
            try
            {
                View.ViewLogger.IViewEnterOffset view = ViewFactoryPublic.Instance.CreateViewLoggerIViewEnterOffset(_creator);
                ctrl = view.ControllerTyped;
                ctrl.TCLogsheet = _TCLogsheet;
                ctrl.TCClip = _TCClip;
                ctrl.TCOffset = _TCOffset;
                ShowDialogUserControl(_windowOwner, true, view);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return ctrl;
        }

        /// <summary>
        /// Single-edit overload: opens the edit-log window for a new log at time code _tc with the
        /// given metadata profile, positioned at _location.
        /// </summary>
        internal CtrlLogger.ICtrlEditLog ShowViewLoggerEditLog(Guid _windowOwner, CtrlLogicPlayerSF.ICtrlLogicPlayerSF _ctrlLogicPlayerSF,
                                                               string _creator,
                                                               CtrlData.ICtrlLogsheet _logsheet,
                                                               Infrastructure.InfraLibrary.TimeCodeGlobalInfo _tc,                                                               
                                                               CtrlData.ICtrlMetaDataProfile _metaData,
                                                               Action<CtrlLogger.ICtrlEditLog> _delegateOnCloseWindow, System.Windows.Point _location,bool _followPreviewLogsKeywords)
        {
            CtrlLogger.ICtrlEditLog ctrl = null;
            try
            {
                View.ViewLogger.IViewEditLog view = ViewFactoryPublic.Instance
                    .CreateViewLoggerIViewEditLog(_creator, CtrlLogger.EditLogMode.SingleEdit);
                ctrl = view.ControllerTyped;
                ctrl.CtrlLogicPlayerSF = _ctrlLogicPlayerSF;
                ctrl.Logsheet = _logsheet;
                // Writes into the Log object owned by the new controller; Log must already exist
                // after view creation or this throws and is logged.
                ctrl.Log.TC = _tc;
                ctrl.Log.Profile = _metaData;
                ctrl.FollowPreviewLogsKeywords = _followPreviewLogsKeywords;
                // Init runs after CtrlLogicPlayerSF, Logsheet, Log.TC, Log.Profile and
                // FollowPreviewLogsKeywords are set, so it sees the caller's values; moving it
                // earlier would initialise from defaults.
                ctrl.Init();
                // The edit-log window is opened with the non-blocking flag (false) unlike most
                // dialogs here, so this method returns while the window is still open; the close
                // callback is how the caller learns the final state of the log.
                ShowDialogUserControl(_windowOwner, false, view
                                                , false, ""
                                                , (GraphicsLayer.GfxWPFControls.IGfxDialogUserControl _module) =>
                                                     {
                                                         // The close callback receives the dialog module, not
                                                         // the controller; only when it is an IViewEditLog is
                                                         // the caller's delegate invoked, with that view's
                                                         // controller.
                                                         View.ViewLogger.IViewEditLog ctrlIn = _module as View.ViewLogger.IViewEditLog;
                                                         if (ctrlIn != null)
                                                         {
                                                             // _delegateOnCloseWindow is called without a null
                                                             // check, so callers must always pass a delegate or
                                                             // the close handler throws.
                                                             _delegateOnCloseWindow(ctrlIn.ControllerTyped);
                                                         }
                                                         
                                                     }
                                                , (GraphicsLayer.GfxWPFControls.IGfxWPFModule _module) =>
                                                     {
                                                                    // Registration happens when the module is loaded,
                                                                    // using view.ParentWindowGuid, which is read inside
                                                                    // the callback so it reflects the window the view
                                                                    // ends up hosted in.
                                                                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(_module);

                                                                    // Register for Key Word Listener (Key WordsPanel)
                                                                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForKeywordListener(view.ParentWindowGuid, ctrl.CtrlKeywordPanel);

                                                                    // Register for Actvatable (Key WordsPanel)
                                                                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForActivable(view.ParentWindowGuid, ctrl.CtrlKeywordPanel);
                                                     }
                                                ,(GraphicsLayer.GfxWPFControls.IGfxWPFModule _module) =>
                                                     {
                                                                    // Each RegisterMe is paired with an UnRegisterMe on
                                                                    // unload so the input dispatcher does not keep
                                                                    // routing input to a closed window.
                                                                    CtrlStatic.Instance.CtrlInputDispatcher.UnRegisterMe(_module);
                                                     }
                                                 ,null, true, _location);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
            return ctrl;
        }

        /// <summary>
        /// Multi-edit overload: the controller's log is filled from an existing log instead of from
        /// a time code and profile.
        /// </summary>
        internal CtrlLogger.ICtrlEditLog ShowViewLoggerEditLog(Guid _windowOwner, CtrlLogicPlayerSF.ICtrlLogicPlayerSF _ctrlLogicPlayerSF,
                                                               string _creator,
                                                               CtrlData.ICtrlLog _log,
                                                               bool _multiEdit,
                                                               Action<CtrlLogger.ICtrlEditLog> _delegateOnCloseWindow, System.Windows.Point _location)
        {
            CtrlLogger.ICtrlEditLog ctrl = null;
            try
            {
                // When _multiEdit is false the mode is MultiEditWithTC, not SingleEdit; SingleEdit
                // is only used by the overload that takes a logsheet and a time code.
                View.ViewLogger.IViewEditLog view = ViewFactoryPublic.Instance
                    .CreateViewLoggerIViewEditLog(_creator, _multiEdit ? CtrlLogger.EditLogMode.MultiEdit : CtrlLogger.EditLogMode.MultiEditWithTC);
                ctrl = view.ControllerTyped;
                ctrl.CtrlLogicPlayerSF = _ctrlLogicPlayerSF;
                ((CtrlData.ICtrlLogInternal)ctrl.Log).Set((CtrlData.ICtrlLogInternal)_log); // avoid value copy in CtrlLog
                ctrl.Init();
                // Same non-blocking show and register/unregister callbacks as the single-edit
                // overload; keep the two in step when changing either.
                ShowDialogUserControl(_windowOwner, 
                                                false, view
                                                , false, ""
                                                ,(GraphicsLayer.GfxWPFControls.IGfxDialogUserControl _module) =>
                                                          {
                                                              View.ViewLogger.IViewEditLog ctrlIn = _module as View.ViewLogger.IViewEditLog;
                                                              if (ctrlIn != null)
                                                              {
                                                                  _delegateOnCloseWindow(ctrlIn.ControllerTyped);
                                                              }

                                                          }
                                                ,(GraphicsLayer.GfxWPFControls.IGfxWPFModule _module) =>
                                                     {
                                                         // The keyword panel is registered both as a keyword
                                                         // listener and as an activatable target for this
                                                         // window, so keyword input reaches it only while
                                                         // this window is the active one.
                                                         CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(_module);

                                                         // Register for Key Word Listener (Key WordsPanel)
                                                         CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForKeywordListener(view.ParentWindowGuid, ctrl.CtrlKeywordPanel);

                                                         // Register for Actvatable (Key WordsPanel)
                                                         CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForActivable(view.ParentWindowGuid, ctrl.CtrlKeywordPanel);
                                                     }
                                                ,(GraphicsLayer.GfxWPFControls.IGfxWPFModule _module) =>
                                                     {
                                                         CtrlStatic.Instance.CtrlInputDispatcher.UnRegisterMe(_module);
                                                     }
                                                ,null, true, _location);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
            return ctrl;
        }

        internal CtrlLogger.ICtrlAskForPMRemove ShowViewLoggerAskForPMRemove(Guid _windowOwner, string _creator)
        {
            CtrlLogger.ICtrlAskForPMRemove ctrl = null;
            try
            {
                View.ViewLogger.IViewAskForPMRemove view = ViewFactoryPublic.Instance.CreateViewLoggerIViewAskForPMRemove(_creator);
                ctrl = view.ControllerTyped;
                ShowDialogUserControl(_windowOwner, true, view);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return ctrl;
        }
#endif
        #endregion

        #region Views / PrintManager

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal CtrlPrintManager.ICtrlPrintParameters ShowViewPrintManagerPrintParameters(Guid _windowOwner, string _creator, bool _isForLogsheet, CtrlData.ICtrlPrintParametersData _PrintParametersData = null)
        {
            CtrlPrintManager.ICtrlPrintParameters ctrl = null;
            try
            {
                // The factory receives a fixed string rather than _creator, so the creator passed
                // by the caller is not used for this view.
                View.ViewPrintManager.IViewPrintParameters view = ViewFactoryPublic.Instance.CreateViewPrintManagerIViewPrintParameters("ShowViewPrintManagerPrintParameters");
                ctrl = view.ControllerTyped;
                ctrl.IsForLogsheet = _isForLogsheet;

                // When no print data is given the controller keeps its own defaults; otherwise the
                // values are copied into its existing PrintParametersData with Set.
                if(_PrintParametersData != null)
                    ctrl.PrintParametersData.Set(_PrintParametersData);

                ShowDialogUserControl(_windowOwner, true, view);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return ctrl;
        }
#endif
        #endregion

        #region Views / UserManager

        internal CtrlUserManager.ICtrlChangePassword ShowViewUserManagerChangePassword(Guid _windowOwner, string _creator)
        {
            CtrlUserManager.ICtrlChangePassword ctrl = null;
            try
            {
                View.ViewUserManager.IViewChangePassword view = ViewFactoryPublic.Instance.CreateViewUserManagerIViewChangePassword("ShowViewUserManagerIViewChangePassword");
                ctrl = view.ControllerTyped;
                // Shown with the non-blocking flag, so the returned controller may still be in use
                // by the open dialog.
                ShowDialogUserControl(_windowOwner, false, view);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return ctrl;
        }
        #endregion

        #region Views / Settings

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        internal CtrlSettings.ICtrlMacroCommandeReplaceConfig ShowViewMacroCommandeReplace(Guid _windowOwner, string _creator, 
                                                                                           CtrlData.ICtrlMacroCommandeReplace _Macro)
        {
            CtrlSettings.ICtrlMacroCommandeReplaceConfig ctrl = null;
            try
            {
                // This factory call takes m_LogType and the macro instead of a creator name; the
                // macro is handed to the view at creation, not set on the controller afterwards.
                View.ViewSettings.IViewMacroCommandeReplace view = ViewFactoryPublic.Instance.CreateViewUserManagerIViewMacroCommandeReplace(m_LogType, _Macro);
                ctrl = view.ControllerTyped;
                ShowDialogUserControl(_windowOwner, true, view);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return ctrl;
        }
#endif

        internal CtrlUserManager.ICtrlConfSettings ShowViewUserManagerConfSettings(Guid _windowOwner, string _creator)
        {
            CtrlUserManager.ICtrlConfSettings ctrl = null;
            try
            {
                View.ViewUserManager.IViewConfSettings view = ViewFactoryPublic.Instance.CreateViewUserManagerIViewConfSettings("ShowViewUserManagerIViewConfSettings");
                ctrl = view.ControllerTyped;
                ShowDialogUserControl(_windowOwner, false, view);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return ctrl;
        }

        internal CtrlUserManager.ICtrlConfShortcuts ShowViewUserManagerConfShortcuts(Guid _windowOwner, string _creator)
        {
            CtrlUserManager.ICtrlConfShortcuts ctrl = null;
            try
            {
                View.ViewUserManager.IViewConfShortcuts view = ViewFactoryPublic.Instance.CreateViewUserManagerIViewConfShortcuts("ShowViewUserManagerIViewConfShortcuts");
                ctrl = view.ControllerTyped;
                ShowDialogUserControl(_windowOwner, true, view);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return ctrl;
        }

        #endregion

        #region Views / UserManager

        internal CtrlUserManager.ICtrlLogin ShowViewUserManagerLogin(Guid _windowOwner, string _creator, string _userLogin = "")
        {
            CtrlUserManager.ICtrlLogin ctrl = null;
            try
            {
                View.ViewUserManager.IViewLogin view = ViewFactoryPublic.Instance.CreateViewUserManagerIViewLogin("ShowViewUserManagerIViewLogin");
                ctrl = view.ControllerTyped;
                // _userLogin defaults to an empty string, so LoginName is always set, never null
                // from this path.
                ctrl.LoginName = _userLogin;
                ShowDialogUserControl(_windowOwner, true, view);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return ctrl;
        }

        internal CtrlUserManager.ICtrlName ShowViewUserManagerName(Guid _windowOwner, string _creator)
        {
            CtrlUserManager.ICtrlName ctrl = null;
            try
            {
                View.ViewUserManager.IViewName view = ViewFactoryPublic.Instance.CreateViewUserManagerIViewName("ShowViewUserManagerIViewName");
                ctrl = view.ControllerTyped;
                ShowDialogUserControl(_windowOwner, false, view);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return ctrl;
        }

        internal CtrlUserManager.ICtrlProfile ShowViewUserManagerProfile(Guid _windowOwner, string _creator)
        {
            CtrlUserManager.ICtrlProfile ctrl = null;
            try
            {
                View.ViewUserManager.IViewProfile view = ViewFactoryPublic.Instance.CreateViewUserManagerIViewProfile("ShowViewUserManagerIViewProfile");
                ctrl = view.ControllerTyped;
                ShowDialogUserControl(_windowOwner, false, view);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return ctrl;
        }

        internal CtrlUserManager.ICtrlProperties ShowViewUserManagerProperties(Guid _windowOwner, string _creator,
                                                                               List<CtrlData.ICtrlUser> _AvailableGroups,
                                                                               CtrlData.ICtrlUser _UserOwner,
                                                                               string _Groups)
        {
            CtrlUserManager.ICtrlProperties ctrl = null;
            try
            {
                View.ViewUserManager.IViewProperties view = ViewFactoryPublic.Instance.CreateViewUserManagerIViewProperties("ShowViewUserManagerIViewProperties");
                ctrl = view.ControllerTyped;
                // A fresh collection is created for each dialog and filled from the caller's list,
                // so changes the dialog makes to AvailableGroups do not alter _AvailableGroups
                // itself; a null list leaves it empty.
                ctrl.AvailableGroups = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<CtrlData.ICtrlUser, CtrlData.ICtrlUserInternal, Logic.LogicData.ILogicUser>("ShowViewUserManagerProperties");
                if(_AvailableGroups != null)
                    ctrl.AvailableGroups.AddRange(_AvailableGroups);
                ctrl.Owner = _UserOwner;
                ctrl.OwnerGroups = _Groups;
                ShowDialogUserControl(_windowOwner, true, view);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return ctrl;
        }

        internal CtrlUserManager.ICtrlPublish ShowViewUserManagerPublish(Guid _windowOwner, string _creator,
                                                                            List<CtrlData.ICtrlUser> _ExistantGroups)
        {
            CtrlUserManager.ICtrlPublish ctrl = null;
            try
            {
                View.ViewUserManager.IViewPublish view = ViewFactoryPublic.Instance.CreateViewUserManagerIViewPublish("ShowViewUserManagerPublish");
                ctrl = view.ControllerTyped;
                // Unlike AvailableGroups, the caller's list is assigned directly, so the dialog
                // and the caller share the same list instance.
                ctrl.ExistantGroups = _ExistantGroups;
                ShowDialogUserControl(_windowOwner, true, view);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return ctrl;
        }

        internal CtrlUserManager.ICtrlQuestionDeleteGroup ShowViewUserManagerQuestionDeleteGroup(Guid _windowOwner, string _creator)
        {
            CtrlUserManager.ICtrlQuestionDeleteGroup ctrl = null;
            try
            {
                View.ViewUserManager.IViewQuestionDeleteGroup view = ViewFactoryPublic.Instance.CreateViewUserManagerIViewQuestionDeleteGroup("ShowViewUserManagerIViewQuestionDeleteGroup");
                ctrl = view.ControllerTyped;
                ShowDialogUserControl(_windowOwner, false, view);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return ctrl;
        }

        internal CtrlUserManager.ICtrlSelectProfile ShowViewUserManagerSelectProfile(Guid _windowOwner, string _creator)
        {
            CtrlUserManager.ICtrlSelectProfile ctrl = null;
            try
            {
                View.ViewUserManager.IViewSelectProfile view = ViewFactoryPublic.Instance.CreateViewUserManagerIViewSelectProfile("ShowViewUserManagerIViewSelectProfile");
                ctrl = view.ControllerTyped;
                ShowDialogUserControl(_windowOwner, false, view);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return ctrl;
        }

        internal CtrlUserManager.ICtrlSwopMsgBox ShowViewUserManagerSwopMsgBox(Guid _windowOwner, string _creator, string _Message)
        {
            CtrlUserManager.ICtrlSwopMsgBox ctrl = null;
            try
            {
                View.ViewUserManager.IViewSwopMsgBox view = ViewFactoryPublic.Instance.CreateViewUserManagerIViewSwopMsgBox("ShowViewUserManagerIViewSwopMsgBox");
                ctrl = view.ControllerTyped;
                ctrl.Message = _Message;
                ShowDialogUserControl(_windowOwner, true, view);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return ctrl;
        }

        internal CtrlUserManager.ICtrlUserInfo ShowViewUserManagerUserInfo(Guid _windowOwner, string _creator, CtrlData.ICtrlUser _user)
        {
            CtrlUserManager.ICtrlUserInfo ctrl = null;
            try
            {
                View.ViewUserManager.IViewUserInfo view = ViewFactoryPublic.Instance.CreateViewUserManagerIViewUserInfo("ShowViewUserManagerIViewUserInfo");
                ctrl = view.ControllerTyped;
                // CurrentUser must be set before Init so the controller initialises from that
                // user.
                ctrl.CurrentUser = _user;
                ctrl.Init();
                // Non-blocking show: the controller is returned while the user-info dialog may
                // still be open.
                ShowDialogUserControl(_windowOwner, false, view);
            }
            catch (Exception err)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return ctrl;
        }
        #endregion

        #region Views / KeywordDictionary
        /// <summary>
        /// Both public overloads forward to a six-argument overload with no layout form and
        /// _isCalledFromExecuteLayout false; location and size are null when not supplied.
        /// </summary>
        internal CtrlKeywordDictionary.ICtrlKeywordDictionary ShowViewKeywordDictionary(Guid _windowOwner, string _creator, System.Windows.Point _location, System.Windows.Size _size)
        {
            return ShowViewKeywordDictionary(_windowOwner, _creator, null, _location, _size, false);
        }

        internal CtrlKeywordDictionary.ICtrlKeywordDictionary ShowViewKeywordDictionary(Guid _windowOwner, string _creator)
        {
            return ShowViewKeywordDictionary(_windowOwner, _creator, null, null, null, false);
        }

        /// <summary>
        /// Used when opening the dictionary from a layout form; location and size are left null so
        /// they come from elsewhere rather than from the caller.
        /// </summary>
        private CtrlKeywordDictionary.ICtrlKeywordDictionary ShowViewKeywordDictionary(Guid _windowOwner, string _creator, 
                                                                                        Logic.LogicData.ILogicLayoutForm _layoutForm,
                                                                                        bool _isCalledFromExecuteLayout = false)
        {
            return ShowViewKeywordDictionary(_windowOwner, _creator, _layoutForm, null, null, _isCalledFromExecuteLayout);
        }
        #endregion
        #endregion
    }
}
