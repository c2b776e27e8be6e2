using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.Windows;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.View;
using TORBETOR.IPDirector.View.IngestController;
using TORBETOR.IPDirector.View.ViewSmallSetupConfigurator;

using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Controler.CtrlIngest;
using TORBETOR.IPDirector.Controler.CtrlChannelExplorer;
using TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator;

using TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Logic.LogicData;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;



using System.Windows.Interop;
using System.Collections.ObjectModel;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler
{
    /// <summary>
    /// Module de gestion de l'affichage de l'IHM
    /// </summary>
    internal partial class CtrlViewDispatcher : IDisposable
    {
        /// <summary>
        /// Shows the stand-alone choice dialog of the small setup configurator; returns its
        /// controller, or null if creating or showing the view threw.
        /// </summary>
        internal ICtrlStandAloneChoice ShowViewSmallSetupConfiguratorStandAloneChoice(Guid _windowOwner, string _creator)
        {
            ICtrlStandAloneChoice control = null;
            try
            {
                IViewStandAloneChoice viewStandAloneChoice = ViewFactoryPublic.Instance.CreateViewSmallSetupConfiguratorIViewStandAloneChoice(_creator);
                control = viewStandAloneChoice.ControllerTyped;
                ShowDialogUserControl(_windowOwner, true, viewStandAloneChoice);
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return control;
        }

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Ouvre la fenetre Ingest.<p/>
        /// </summary>
        internal IGfxWPFModuleController ShowViewIngest(Guid _windowOwner, string _creator)
        {
            return ShowViewIngest(_windowOwner, _creator, null);
        }
#endif

#if IPDIRECTOR_FULL_VIEWS // screens whose views are not in this repo
        /// <summary>
        /// Ouvre la fenetre Ingest from layoutform.<p/>
        /// </summary>
        private IGfxWPFModuleController ShowViewIngest(Guid _windowOwner, string _creator, ILogicLayoutForm _layoutForm, bool _isCalledFromExecuteLayout = false)
        {
            IGfxWPFModuleController controller = null;

            try
            {
                bool alreadyOpen = false;
                // When CanShowForm refuses the ingest scheduler form type, nothing is opened and
                // the method returns null.
                if (CanShowForm(CIPRemoteConstants.LayOutFormType.INGEST_SCHEDULER_FORM).ReturnValue)
                {
                    //Check if already open
                    foreach (IGfxWPFModuleController form in CtrlStatic.Instance.CtrlLogicLayoutSL.Forms)
                        if (form.Location.X != 4000 && form is ICtrlIngestScheduler)
                        {
                            form.WindowState = WindowState.Normal;
                            form.Focus();
                            alreadyOpen = true;
                            break;
                        }

                    if (!alreadyOpen)
                    {
                        IViewIngest viewIngest;
                        // A pooled view is reused when the pool has one; only otherwise is a new
                        // view built by the factory.
                        ReturnCodeGeneric<IViewIngest> rc = GetFromPool<IViewIngest>();
                        if (rc)
                            viewIngest = rc.ReturnValue;
                        else
                            viewIngest = ViewFactoryPublic.Instance.CreateViewIngest(_creator);

                        // A view taken from the pool may have no controller yet, and WakeUp must
                        // run before Controller is read, or the controller returned and registered
                        // below would be null.
                        if (viewIngest.Controller == null)
                            viewIngest.WakeUp();
                        controller = viewIngest.Controller;

                        // When the call comes from layout execution the window is shown minimized;
                        // a direct user call shows it normally.
                        bool isMinimize = _isCalledFromExecuteLayout; 

                        ShowWPFModule(_windowOwner, false, viewIngest, _layoutForm, controller, true, null, null, null, false, false, isMinimize);
                        // Input registration happens after ShowWPFModule, so the view already has
                        // its ParentWindowGuid when the ingest scheduler shortcuts are bound to
                        // it.
                        CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(viewIngest);
                        // The cast assumes the ingest view's controller implements
                        // ICtrlIngestScheduler; if it does not, the exception is caught and logged
                        // below.
                        CtrlStatic.Instance.CtrlInputDispatcher.RegisterShortcut_INGESTSCHEDULER(viewIngest.ParentWindowGuid, (ICtrlIngestScheduler)viewIngest.Controller);
                    }
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            // Returns null when the scheduler was already open, when the form may not be shown, or
            // when any step threw; callers must handle null.
            return controller;
        }
#endif

        /// <summary>
        /// Affiche la boite de dialogue newIngest
        /// </summary>
        internal ICtrlNewIngest ShowViewNewIngest(Guid _windowOwner, string _creator, DelegateCreateIngestApplied _Callback, 
                                                  List<ICtrlDataSource> _sourceList, InfraLibrary.ObservableCollection<ICtrlDataSourceItem> _selectedSourceItem, 
                                                  DateTime _initDate, TimeCode _initTcIn, TimeCode _initTcOut, string _clipName = "", 
                                                  bool _fromCE = false, bool _growingMode = false, string _overrideStyle = null, Point? _location = null, ICtrlNewIngestObject _InitNewIngest = null)
        {
                ICtrlNewIngest controler = null;

                try
                {
                    // Only one new ingest dialog exists at a time: the previous window is closed
                    // before the next view is created and stored in m_ViewNewIngest.
                    if (m_ViewNewIngest != null)
                    {
                        GfxWPFWindow wpfwindow = GfxWPFWindowList.FindWindow(m_ViewNewIngest.ParentWindowGuid);
                        if (wpfwindow != null)
                        {
                            wpfwindow.Close();
                        }
                    }

                    IViewNewIngest view = ViewFactoryPublic.Instance.CreateViewIngestIViewNewIngest(_creator);
                    // m_ViewNewIngest is set back to null by the close callback below, so it
                    // refers to the window that is currently open.
                    m_ViewNewIngest = view;
                    controler = view.ControllerTyped;
                    controler.SourceList = _sourceList;
                    controler.SelectedSourceItemList = _selectedSourceItem;
                    controler.InitDate = _initDate;
                    controler.InitTcIn = _initTcIn;
                    controler.InitTcOut = _initTcOut;
                    controler.FromChannelExplorer = _fromCE;
                    controler.InitClipName = _clipName;
                    controler.GrowingMode = _growingMode;
                    // Each dialog gets its own new bin collection and publish group list unless an
                    // init object supplies them below.
                    controler.Bins = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlBin, ICtrlBinInternal, ILogicBin>("CtrlIngest");
                    controler.PublishedGroupIds = new InfraLibrary.ObservableCollection<int>();
                    //Set Style
                    if (!string.IsNullOrWhiteSpace(_overrideStyle))
                        controler.CurrentStyle = _overrideStyle;
                    else
                        controler.CurrentStyle = "NewIngestStyle0";
                    
                    controler.WindowOwner = _windowOwner;
                    // A fresh new ingest object is always created first; a non-null _InitNewIngest
                    // then replaces it, so the dialog opens with those stored values.
                    controler.NewIngestCreated =  CtrlFactory.Instance.CreateCtrlNewIngestObject("newingest",view.ParentWindowGuid);

                    if (_InitNewIngest != null)
                    {
                        controler.NewIngestCreated = _InitNewIngest;
                        controler.SetFillKey(_InitNewIngest.FillAndKeyType);
                        controler.SetProtectStatus(_InitNewIngest.ProtectStatus);
                        // An empty or null publish list keeps the empty group list made above
                        // rather than clearing anything.
                        if (_InitNewIngest.PublishToList != null && _InitNewIngest.PublishToList.Length > 0)
                        {
                            controler.PublishedGroupIds = new InfraLibrary.ObservableCollection<int>();
                            foreach (int groupId in _InitNewIngest.PublishToList)
                                controler.PublishedGroupIds.Add(groupId);
                        }
                        controler.SelectedDefaultBin = _InitNewIngest.SelectDefaultBin;
                        // A null bin list in the init object keeps the bins created above.
                        if (_InitNewIngest.BinList != null)
                            controler.Bins = _InitNewIngest.BinList;
                    }

                    // Init runs after all inputs are set, so it sees the final sources, times,
                    // bins, groups and style.
                    controler.Init();
                    controler.CallBackApply = _Callback;

                    // The register callback binds input, keyword panel and shortcuts to the dialog
                    // window; the unregister callback removes them in reverse and clears
                    // m_ViewNewIngest so the next call does not try to close a window that is
                    // gone.
                    ShowDialogUserControl(_windowOwner, false, view, false, "", null, (module) =>
                    {
                        //Input
                        CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(module);
                        CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForKeywordListener(view.ParentWindowGuid, controler.CtrlKeywordPanel);
                        CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForActivable(view.ParentWindowGuid, controler.CtrlKeywordPanel);
                        CtrlStatic.Instance.CtrlInputDispatcher.RegisterShortcut_NEWINGESTWINDOWS(view.ParentWindowGuid, view.ControllerTyped);
                    }, (module) =>
                    {
                        //Input
                        CtrlStatic.Instance.CtrlInputDispatcher.UnRegisterShortcut_NEWINGESTWINDOWS(view.ParentWindowGuid);
                        CtrlStatic.Instance.CtrlInputDispatcher.UnRegisterMe(module);
                        m_ViewNewIngest = null;
                    }, null, true, _location);
                }
                catch (Exception err)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                }
                // Returns null if any step threw; the exception is only logged.
                return controler;
            }

        /// <summary>
        /// Affiche la boite de dialogue SetStreamTarget
        /// </summary>
        internal ICtrlSetStreamTarget ShowViewSetStreamTarget(Guid _windowOwner, string _creator, int _selectedTargetID, int _selectedNearlineID, bool _defaultTraget, bool _forceAll)
        {
            // Shows the stream target dialog preset with the selected target, nearline directory,
            // default flag and force-all flag; Init runs after these are set.
            ICtrlSetStreamTarget control = null;

            try
            {
                IViewSetStreamTarget viewSetStreamTarget = ViewFactoryPublic.Instance.CreateIViewSetStreamTarget(_creator);
                control = viewSetStreamTarget.ControllerTyped;
                control.TargetID = _selectedTargetID;
                control.DirectoryID = _selectedNearlineID;
                control.DefaultTarget = _defaultTraget;
                control.ForceAll = _forceAll;
                control.Init();
                ShowDialogUserControl(_windowOwner, true, viewSetStreamTarget);

            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return control;
        }

        /// <summary>
        /// Ouvre la fenetre NewIngest a partir de 1 event du chanel explorer
        /// </summary>
        internal ICtrlNewIngest ShowViewNewIngest(Guid _windowOwner, string _creator, DelegateCreateIngestApplied _Callback,
                                                  List<ICtrlDataSource> _sourceList, InfraLibrary.ObservableCollection<ICtrlDataSourceItem> _selectedSourceItem,
                                                  ICtrlBlock _block = null, ICtrlObservableCollection<ICtrlBin> _bins = null, InfraLibrary.ObservableCollection<int> _publishedGroupIds = null,
                                                  bool _fromChanelExplorer = false, bool _changeAllGroup = false, bool _fromCopyMoveOtherTrack = false, bool _fromCopyMoveSameTrack = false, bool _copyMoveWithID = true, bool _edit = false,
                                                  string _overrideStyle = null, Point? _location = null, ICtrlNewIngestObject _InitNewIngest = null)
        {
            ICtrlNewIngest controler = null;

            try
            {
                if (m_ViewNewIngest != null)
                {
                    GfxWPFWindow wpfwindow = GfxWPFWindowList.FindWindow(m_ViewNewIngest.ParentWindowGuid);
                    if (wpfwindow != null)
                    {
                        wpfwindow.Close();
                    }
                }

                IViewNewIngest view = ViewFactoryPublic.Instance.CreateViewIngestIViewNewIngest(_creator);
                m_ViewNewIngest = view;
                controler = view.ControllerTyped;
                controler.SelectedSourceItemList = _selectedSourceItem;
                controler.SourceList = _sourceList;
                controler.CurrentBlock = _block;
                // The bins and publish groups passed in are kept when not null; otherwise empty
                // collections are created a few lines later, and an init object may replace them.
                controler.Bins = _bins;
                controler.CallBackApply = _Callback;
                controler.PublishedGroupIds = _publishedGroupIds;
                controler.FromChannelExplorer = _fromChanelExplorer;
                controler.ChangeAllGroup = _changeAllGroup;
                controler.FromCopyMoveOtherTrack = _fromCopyMoveOtherTrack;
                controler.FromCopyMoveSameTrack = _fromCopyMoveSameTrack;
                if (_bins == null)
                    controler.Bins = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlBin, ICtrlBinInternal, ILogicBin>("CtrlIngest");
                controler.WindowOwner = _windowOwner;
                if (_publishedGroupIds == null)
                    controler.PublishedGroupIds = new InfraLibrary.ObservableCollection<int>();
                controler.CopyMoveWithID = _copyMoveWithID;
                //Set Style
                if (!string.IsNullOrWhiteSpace(_overrideStyle))
                    controler.CurrentStyle = _overrideStyle;
                else
                    controler.CurrentStyle = "NewIngestStyle0";

                // As in the other overloads, the init object, when given, replaces the default new
                // ingest object and supplies fill and key, protect status, publish groups and
                // bins.
                controler.NewIngestCreated = CtrlFactory.Instance.CreateCtrlNewIngestObject("newingest", view.ParentWindowGuid);
                if (_InitNewIngest != null)
                {
                    controler.NewIngestCreated = _InitNewIngest;
                    controler.SetFillKey(_InitNewIngest.FillAndKeyType);
                    controler.SetProtectStatus(_InitNewIngest.ProtectStatus);
                    if (_InitNewIngest.PublishToList != null && _InitNewIngest.PublishToList.Length > 0)
                    {
                        controler.PublishedGroupIds = new InfraLibrary.ObservableCollection<int>();
                        foreach (int groupId in _InitNewIngest.PublishToList)
                            controler.PublishedGroupIds.Add(groupId);
                    }
                    if (_InitNewIngest.BinList != null)
                        controler.Bins = _InitNewIngest.BinList;
                    controler.SelectedDefaultBin = _InitNewIngest.SelectDefaultBin;
                }

                controler.Init();

                // This overload shows the dialog with the second argument false, like the first
                // overload, whereas the ingest scheduler overload passes true.
                ShowDialogUserControl(_windowOwner, false, view, false, "", null, (module) =>
                {
                    //Input
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(module);
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForKeywordListener(view.ParentWindowGuid, controler.CtrlKeywordPanel);
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForActivable(view.ParentWindowGuid, controler.CtrlKeywordPanel);
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterShortcut_NEWINGESTWINDOWS(view.ParentWindowGuid, view.ControllerTyped);
                }, (module) =>
                {
                    //Input
                    CtrlStatic.Instance.CtrlInputDispatcher.UnRegisterShortcut_NEWINGESTWINDOWS(view.ParentWindowGuid);
                    CtrlStatic.Instance.CtrlInputDispatcher.UnRegisterMe(module);
                    m_ViewNewIngest = null;
                }, null, true, _location);
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
            return controler;
        }

        /// <summary>
        /// Ouvre la fenetre NewIngest a partir d'un event de l'ingestscheduler
        /// </summary>
        internal ICtrlNewIngest ShowViewNewIngest(Guid _windowOwner, string _creator, DelegateCreateIngestApplied _Callback, 
                                                  List<ICtrlDataSource> _sourceList, InfraLibrary.ObservableCollection<ICtrlDataSourceItem> _selectedSourceItem, 
                                                  TimeCode _tcInInit, TimeCode _tcOutInit, ICtrlBlock _block = null, ICtrlObservableCollection<ICtrlBin> _bins = null, InfraLibrary.ObservableCollection<int> _publishedGroupIds = null, 
                                                  bool _fromChanelExplorer = false, bool _changeAllGroup = false, bool _fromCopyMoveSameTrack = false, bool _fromCopyMoveOtherTrack = false, bool _copyMoveWithID = true, bool _edit = false,
                                                  string _overrideStyle = null, Point? _location = null, ICtrlNewIngestObject _InitNewIngest = null)
        {

            ICtrlNewIngest controler = null;
            try
            {
                if (m_ViewNewIngest != null)
                {
                    GfxWPFWindow wpfwindow = GfxWPFWindowList.FindWindow(m_ViewNewIngest.ParentWindowGuid);
                    if (wpfwindow != null)
                    {
                        wpfwindow.Close();
                    }
                }

                IViewNewIngest view = ViewFactoryPublic.Instance.CreateViewIngestIViewNewIngest(_creator);
                m_ViewNewIngest = view;
                controler = view.ControllerTyped;
                controler.SelectedSourceItemList = _selectedSourceItem;
                controler.SourceList = _sourceList;
                controler.CurrentBlock = _block;
                controler.WindowOwner = _windowOwner;
                // Here passed-in bins and publish groups are kept when not null; otherwise empty
                // collections are created.
                if(_bins != null)
                {
                    controler.Bins =_bins;
                }
                else
                {
                    controler.Bins = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlBin, ICtrlBinInternal, ILogicBin>("CtrlIngest");
                }
                controler.CallBackApply = _Callback;

                if (_publishedGroupIds != null)
                {
                    controler.PublishedGroupIds = _publishedGroupIds;
                }
                else
                {
                    controler.PublishedGroupIds = new InfraLibrary.ObservableCollection<int>();
                }
                
                controler.FromChannelExplorer = _fromChanelExplorer;
                controler.ChangeAllGroup = _changeAllGroup;
                // This overload presets only the timecodes; no initial date or clip name is set.
                controler.InitTcIn = _tcInInit;
                controler.InitTcOut = _tcOutInit;
                controler.FromCopyMoveSameTrack = _fromCopyMoveSameTrack;
                controler.FromCopyMoveOtherTrack = _fromCopyMoveOtherTrack;
                controler.CopyMoveWithID = _copyMoveWithID;
                //Set Style
                if (!string.IsNullOrWhiteSpace(_overrideStyle))
                    controler.CurrentStyle = _overrideStyle;
                else
                    controler.CurrentStyle = "NewIngestStyle0";

                controler.NewIngestCreated = CtrlFactory.Instance.CreateCtrlNewIngestObject("newingest", view.ParentWindowGuid);
                if (_InitNewIngest != null)
                {
                    controler.NewIngestCreated = _InitNewIngest;
                    controler.SetFillKey(_InitNewIngest.FillAndKeyType);
                    controler.SetProtectStatus(_InitNewIngest.ProtectStatus);
                    if (_InitNewIngest.PublishToList != null && _InitNewIngest.PublishToList.Length > 0)
                    {
                        controler.PublishedGroupIds = new InfraLibrary.ObservableCollection<int>();
                        foreach (int groupId in _InitNewIngest.PublishToList)
                            controler.PublishedGroupIds.Add(groupId);
                    }
                    if (_InitNewIngest.BinList != null)
                        controler.Bins = _InitNewIngest.BinList;
                    controler.SelectedDefaultBin = _InitNewIngest.SelectDefaultBin;
                }

                controler.Init();

                // The scheduler overload passes true as the second argument of
                // ShowDialogUserControl, the same value the simple dialogs below use.
                ShowDialogUserControl(_windowOwner, true, view, false, "", null, (module) =>
                {
                    //Input
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterMe(module);
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForKeywordListener(view.ParentWindowGuid, controler.CtrlKeywordPanel);
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterExchangeForActivable(view.ParentWindowGuid, controler.CtrlKeywordPanel);
                    CtrlStatic.Instance.CtrlInputDispatcher.RegisterShortcut_NEWINGESTWINDOWS(view.ParentWindowGuid, view.ControllerTyped);
                }, (module) =>
                {
                    //Input
                    CtrlStatic.Instance.CtrlInputDispatcher.UnRegisterShortcut_NEWINGESTWINDOWS(view.ParentWindowGuid);
                    CtrlStatic.Instance.CtrlInputDispatcher.UnRegisterMe(module);
                    // Clearing m_ViewNewIngest on unregister keeps the single-dialog check at the
                    // top of each overload accurate.
                    m_ViewNewIngest = null;
                }, null, true, _location);
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
            return controler;
        }
        /// <summary>
        /// Affiche la boite de dialogue de creation d'une nouvelle categorie
        /// </summary>
        internal ICtrlAddCategory ShowViewAddCategory(Guid _windowOwner, string _creator, InfraLibrary.ObservableCollection<ICtrlCategory> _categories)
        {
            ICtrlAddCategory control = null;
            try
            {
                IViewAddCategory viewAddCategory = ViewFactoryPublic.Instance.CreateIViewCategory(_creator);
                control = viewAddCategory.ControllerTyped;
                // The dialog receives the caller's category collection itself, so the controller
                // works on that collection.
                control.CategoryList = _categories;
                ShowDialogUserControl(_windowOwner, true, viewAddCategory);
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
            return control;
        }

        /// <summary>
        /// VIew Copy/MOve
        /// </summary>
        internal ICtrlCopyMoveIngest ShowViewCopyMoveIngest(Guid _windowOwner, string _creator)
            {
                // Shows the copy/move dialog; returns its controller, or null if creating or
                // showing it threw.
                ICtrlCopyMoveIngest control = null;
                try
                {
                    IViewCopyMoveIngest viewCopyMoveIngest = ViewFactoryPublic.Instance.CreateIViewCopyMoveIngest(_creator);
                    control = viewCopyMoveIngest.ControllerTyped;
                    ShowDialogUserControl(_windowOwner, true, viewCopyMoveIngest);
                }
                catch (Exception err)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                }
                return control;
            }

        /// <summary>
        /// View Recap
        /// </summary>
        internal ICtrlCopyNotificationIngest ShowViewCopyNotificationIngest(Guid _windowOwner, string _creator)
        {
            // Shows the copy notification dialog; returns its controller, or null if creating or
            // showing it threw.
            ICtrlCopyNotificationIngest control = null;
            try
            {
                IViewCopyNotificationIngest viewCopyMoveIngest = ViewFactoryPublic.Instance.CreateIViewCopyNotificationIngest(_creator);
                control = viewCopyMoveIngest.ControllerTyped;
                ShowDialogUserControl(_windowOwner, true, viewCopyMoveIngest);

            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
            return control;
        }
    }
}
