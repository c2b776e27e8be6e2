/*
 * Holds the state and command slots behind a small setup wizard. The constructor builds a
 * controller-side config (m_SmallConfig) and a logic-side configurator from factories, then
 * subscribes to the logic's close-connection event. It also fills the list of actions offered
 * after apply. Bindable properties raise PropertyChanged only on real changes; the two style
 * strings also raise IPEvents. ConnectDatabase validates the inputs, loads database information
 * through the logic object into m_SmallConfig, and then prepares Clean or StandAlone mode. Apply
 * runs on an IPThread, and Cancel is disabled while m_ApplyProgress is set.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicSmallSetupConfigurator;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Threading;
using TORBETOR.IPDirector.Controler.CtrlMessageBox;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Logic.LogicRemoteInstaller;
using TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
    internal partial class SmallSetupConfigurator : GfxWPFModuleController, ICtrlSmallSetupConfigurator
    {
        #region Events
        /// <summary>
        /// Backing event for eCurrentConfigTabStyleChanged. The add and remove accessors forward
        /// handlers to its eEvent. It is raised from the CurrentConfigTabStyle setter, and only
        /// when the new value differs from the stored one.
        /// </summary>
        private IPEvent<ICtrlSmallSetupConfigurator, string> m_eCurrentConfigTabStyleChanged = new IPEvent<ICtrlSmallSetupConfigurator, string>(false);
        public event IPEvent<ICtrlSmallSetupConfigurator, string>.IPEventEventHandler eCurrentConfigTabStyleChanged
        {
            add { m_eCurrentConfigTabStyleChanged.eEvent += value; }
            remove { m_eCurrentConfigTabStyleChanged.eEvent -= value; }
        }
        /// <summary>
        /// Backing event for eCurrentMainViewStyleChanged. The CurrentMainViewStyle setter raises
        /// it right after OnPropertyChanged, passing the new style string, so handlers already read
        /// the updated property.
        /// </summary>
        private IPEvent<ICtrlSmallSetupConfigurator, string> m_eCurrentMainViewStyleChanged = new IPEvent<ICtrlSmallSetupConfigurator, string>(false);
        public event IPEvent<ICtrlSmallSetupConfigurator, string>.IPEventEventHandler eCurrentMainViewStyleChanged
        {
            add { m_eCurrentMainViewStyleChanged.eEvent += value; }
            remove { m_eCurrentMainViewStyleChanged.eEvent -= value; }
        }
        /// <summary>
        /// Unlike the two style events, this one and eListViewScrollToLastItem carry an object
        /// payload. Subscriptions go straight to the wrapped eEvent.
        /// </summary>
        private IPEvent<ICtrlSmallSetupConfigurator, object> m_eClientListBoxScrollInView = new IPEvent<ICtrlSmallSetupConfigurator, object>(false);
        public event IPEvent<ICtrlSmallSetupConfigurator, object>.IPEventEventHandler eClientListBoxScrollInView
        {
            add { m_eClientListBoxScrollInView.eEvent += value; }
            remove { m_eClientListBoxScrollInView.eEvent -= value; }
        }
        private IPEvent<ICtrlSmallSetupConfigurator, object> m_eListViewScrollToLastItem = new IPEvent<ICtrlSmallSetupConfigurator, object>(false);
        public event IPEvent<ICtrlSmallSetupConfigurator, object>.IPEventEventHandler eListViewScrollToLastItem
        {
            add { m_eListViewScrollToLastItem.eEvent += value; }
            remove { m_eListViewScrollToLastItem.eEvent -= value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// These constants are indices into m_ApplyActionValues, in the order the constructor adds
        /// the texts. 0 is close the wizard, 1 opens User Manager, 2 opens Remote Installer and 3
        /// starts all applications. Reordering the Add calls silently changes which constant
        /// matches which text.
        /// </summary>
        protected const int cstCloseWizard = 0;
        protected const int cstOpenUserManager = 1;
        protected const int cstOpenRI = 2;
        protected const int cstStartAllApp = 3;
        /// <summary>
        /// Logic-side object that loads database information and reports the local machine name and
        /// IP. ConnectDatabase and LocalIP depend on it.
        /// </summary>
        private ILogicSmallSetupConfigurator m_LogicSmallSetupConfigurator;
        /// <summary>
        /// Controller-side configuration that the wizard edits. ConnectDatabase fills it from the
        /// loaded data and then applies Clean or StandAlone to it.
        /// </summary>
        private ICtrlSmallConfigInternal m_SmallConfig; 
        private int m_FirstNewXMLUnitID = int.MinValue;
        private Style m_ConfigTabStyle;
        private string m_Login;
        private string m_Password;
        private string m_CurrentMainViewStyle;
        private string m_CurrentConfigTabStyle;
        /// <summary>
        /// Keeps the enum's default value until ConnectDatabase with a mode loads successfully.
        /// IsStandAlone is derived from it.
        /// </summary>
        private WorkingMode m_WorkingMode;
        /// <summary>
        /// Backing fields for the summary texts and tooltips. Each matching setter compares with !=
        /// (string value equality) and notifies only on a change, so assigning the same text twice
        /// raises nothing.
        /// </summary>
        private string m_DatabaseSummary;
        private string m_WorkgroupSummary;
        private string m_PortSummary;
        private string m_BackupDeviceSummary;
        private string m_TargetSummary;
        private string m_NearlineSummary;
        private string m_IPDriveSummary;
        private string m_LayoutSummary;
        private string m_UserSummary;
        private string m_PortSummaryToolTip;
        private string m_BackupDeviceSummaryToolTip;
        private string m_TargetSummaryToolTip;
        private string m_IPDriveSummaryToolTip;
        private string m_NearlineSummaryToolTip;

        /// <summary>
        /// Category string passed to every AddLog and AddException call in this class.
        /// </summary>
        protected string m_LogType = "CtrlSmallSetupConfigurator";

        /// <summary>
        /// Both factories receive the same key, "EasySetupConfigurator". The result of
        /// CreateICtrlSmallConfig is cast with as, so m_SmallConfig ends up null if the returned
        /// object does not implement ICtrlSmallConfigInternal. The logic event is subscribed here,
        /// before any database is loaded.
        /// </summary>
        public SmallSetupConfigurator(Guid _ParentWindowGuid)
            : base(_ParentWindowGuid)
        {
            m_SmallConfig = CtrlFactory.Instance.CreateICtrlSmallConfig("EasySetupConfigurator") as ICtrlSmallConfigInternal;
            m_LogicSmallSetupConfigurator = LogicFactory.Instance.CreateILogicSmallSetupConfigurator("EasySetupConfigurator");
            m_LogicSmallSetupConfigurator.eCloseConnectionToServer += new IPEvent<Logic.LogicSmallSetupConfigurator.ILogicSmallSetupConfigurator, Logic.LogicRemoteInstaller.ILogicRemoteClient>.IPEventEventHandler(SmallSetupConfigurator_eCloseConnectionToServer);
            // The list must be filled before ApplyAction is assigned below, because that
            // assignment reads index 0. Since m_ApplyAction starts as null, the first assignment
            // always raises PropertyChanged for ApplyAction.
            m_ApplyActionValues = new List<string>();
            m_ApplyActionValues.Add("Close the wizard");
            m_ApplyActionValues.Add("Open User Manager");
            m_ApplyActionValues.Add("Open Remote Installer");
            m_ApplyActionValues.Add("Start all applications");
            ApplyAction = m_ApplyActionValues[0];
        }
        /// <summary>
        /// Handles the logic object's close-connection event. If m_DisconnectInProgress is false,
        /// the whole process is terminated at once with Kill, with no Shutdown and no exit
        /// handlers. If it is true, the flag is reset to false, so only the next close-connection
        /// event is tolerated.
        /// </summary>
        private void SmallSetupConfigurator_eCloseConnectionToServer(ILogicSmallSetupConfigurator _sender, ILogicRemoteClient _data)
        {
            try
            {
                if (!m_DisconnectInProgress)
                {
                    Process.GetCurrentProcess().Kill();
                }
                m_DisconnectInProgress = false;
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
        }
        #endregion

        #region Database
        /// <summary>
        /// Validation runs in a fixed order: database name and server, then credentials, then the
        /// load. Whitespace counts as empty, so a name of "  " trims to length 0 and yields the
        /// invalid-server message. fromStandAlone only changes the workgroup name chosen in Clean
        /// mode. Returns true only when the load succeeded.
        /// </summary>
        private bool ConnectDatabase(string _Param, WorkingMode _Mode, string _dbName, IPAddress _dbServer, bool fromStandAlone = false)
        {
            bool res = false;
            string _ErrMsg = "";
            try
            {
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "ConnectDatabase '" + _dbName + "' on " + _dbServer);
                if ((_dbName == null) || (_dbName.Trim().Length <= 0) || (_dbServer == null))
                {
                    _ErrMsg = "Invalid database server ('" + _dbName + "' on " + _dbServer + ")";
                }
                else if ((Login == null) || (Password == null) || (Login.Trim().Length <= 0) || (Password.Trim().Length <= 0))
                {
                    _ErrMsg = "Please enter valid login name and password";
                }
                else
                {
                    // The server name is written before the load, so m_SmallConfig keeps the new
                    // name even when the load fails.
                    m_SmallConfig.DatabaseServerName = _dbName;
                    // The wait cursor is restored further down, or in the catch block when the
                    // load throws.
                    Mouse.OverrideCursor = Cursors.Wait;
                    // The return code is tested directly as a condition for success. On failure,
                    // the else branch compares it with ReturnCode.NONE_DATABASE_CONNECTED.
                    ReturnCodeGeneric<ILogicSmallConfig> _ReturnCode = m_LogicSmallSetupConfigurator.LoadDbInformation(_dbName, _dbServer.ToString(), Login, Password);
                    if (_ReturnCode)
                    {
                        // IPAddress does not overload !=, so this compares references. An equal
                        // address held in a different instance is still assigned.
                        if (m_SmallConfig.DatabaseServerIPAddress != _dbServer)
                        {
                            m_SmallConfig.DatabaseServerIPAddress = _dbServer;
                        }
                        // Loaded data is copied in and sorted first. Only then are the working
                        // mode and main view style set, so eCurrentMainViewStyleChanged handlers
                        // see the loaded configuration.
                        m_SmallConfig.From(_ReturnCode.ReturnValue);
                        SortRemoteClients();
                        m_WorkingMode = _Mode;
                        CurrentMainViewStyle = _Param;
                        // Only Clean and StandAlone are prepared here, and any other mode keeps
                        // the loaded configuration as it is. In Clean mode the workgroup becomes
                        // the local machine name when called from stand-alone, otherwise "Global".
                        // In StandAlone mode BuildSummaries and BuildWarnings run last because
                        // they read the configuration just prepared.
                        switch (_Mode)
                        {
                            case WorkingMode.Clean:
                                m_SmallConfig.Clean();
                                if (fromStandAlone)
                                    m_SmallConfig.WorkgroupName = m_LogicSmallSetupConfigurator.LocalMachineName;
                                else
                                    m_SmallConfig.WorkgroupName = "Global";
                                break;
                            case WorkingMode.StandAlone:
                                m_SmallConfig.StandAlone();
                                m_SmallConfig.WorkgroupName = m_LogicSmallSetupConfigurator.LocalMachineName;
                                CurrentConfigTabStyle = "ConfigurationStyle";
                                BuildSummaries();
                                BuildWarnings();
                                break;
                        }
                        res = true;
                    }
                    else
                    {
                        // Every failure code other than NONE_DATABASE_CONNECTED is reported to the
                        // user as bad credentials.
                        if (_ReturnCode == ReturnCode.NONE_DATABASE_CONNECTED)
                        {
                            _ErrMsg = "Current database '" + _dbName + "' on " + _dbServer + " is not available";
                        }
                        else
                        {
                            _ErrMsg = "Please enter valid login name and password";
                        }
                    }
                    Mouse.OverrideCursor = Cursors.Arrow;
                }
                // Validation and load failures are shown in a box titled "Login". An exception
                // skips this box, so the caller just gets false and the error goes only to the
                // log.
                if (!res)
                    CtrlViewDispatcher.Instance.Show(Guid, _ErrMsg, "Login", CtrlMessageBoxButton.OK, MessageBoxImage.Hand);
            }
            catch (Exception _Exc)
            {
                // Puts the arrow cursor back when an exception is thrown after the wait cursor was
                // set.
                Mouse.OverrideCursor = Cursors.Arrow;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
            return res;
        }
        /// <summary>
        /// Lighter check that only asks the logic object whether the database is available. The
        /// credentials must still be non-blank, yet they are not passed to IsDatabaseAvailable. It
        /// changes neither m_SmallConfig nor m_WorkingMode. Errors are shown in a box titled
        /// "Error".
        /// </summary>
        private bool ConnectDatabase(string _dbName, IPAddress _dbServer)
        {
            bool res = false;
            string _ErrMsg = "";
            try
            {
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "ConnectDatabase '" + _dbName + "' on " + _dbServer);
                if ((_dbName == null) || (_dbName.Trim().Length <= 0) || (_dbServer == null))
                {
                    _ErrMsg = "Invalid database server ('" + _dbName + "' on " + _dbServer + ")";
                }
                else if ((Login == null) || (Password == null) || (Login.Trim().Length <= 0) || (Password.Trim().Length <= 0))
                {
                    _ErrMsg = "Please enter valid login name and password";
                }
                else if (m_LogicSmallSetupConfigurator.IsDatabaseAvailable(_dbName, _dbServer.ToString()) == false)
                {
                    _ErrMsg = "Current database '" + _dbName + "' on " + _dbServer + " is not available";
                }
                else
                {
                    res = true;
                }
                if (!res)
                    CtrlViewDispatcher.Instance.Show(Guid, _ErrMsg, "Error", CtrlMessageBoxButton.OK, MessageBoxImage.Hand);
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
            return res;
        }
        #endregion

        #region Global
        private string m_ApplyAction;
        private List<string> m_ApplyActionValues;
        /// <summary>
        /// Holds the post-apply action as one of the texts in ApplyActionValues. It is compared by
        /// string value, so changing a text in the list means changing it wherever it is matched.
        /// </summary>
        public string ApplyAction
        {
            get { return m_ApplyAction; }
            set
            {
                if (m_ApplyAction != value)
                {
                    m_ApplyAction = value;
                    OnPropertyChanged("ApplyAction");
                }
            }
        }
        /// <summary>
        /// Returns the same list instance the constructor filled, not a copy.
        /// </summary>
        public List<string> ApplyActionValues
        {
            get { return m_ApplyActionValues; }
        }
        /// <summary>
        /// Returns an empty string when the logic object was not created, instead of throwing.
        /// </summary>
        public string LocalIP
        {
            get
            {
                if (m_LogicSmallSetupConfigurator != null)
                {
                    return m_LogicSmallSetupConfigurator.LocalIP;
                }
                return "";
            }
        }
        /// <summary>
        /// True only after ConnectDatabase has loaded successfully in StandAlone mode, because
        /// m_WorkingMode is assigned there after a successful load.
        /// </summary>
        public bool IsStandAlone
        {
            get { return (m_WorkingMode == WorkingMode.StandAlone); }
        }

        public ICtrlSmallConfig SmallConfig
        {
            get { return m_SmallConfig; }
        }
        public Style ConfigTabStyle
        {
            get
            { return m_ConfigTabStyle; }
            set
            {
                if (m_ConfigTabStyle != value)
                {
                    m_ConfigTabStyle = value;
                    OnPropertyChanged("ConfigTabStyle");
                }
            }
        }
        public string Login
        {
            get
            { return m_Login; }
            set
            {
                if (m_Login != value)
                {
                    m_Login = value;
                    OnPropertyChanged("Login");
                }
            }
        }
        public string Password
        {
            get
            { return m_Password; }
            set
            {
                if (m_Password != value)
                {
                    m_Password = value;
                    OnPropertyChanged("Password");
                }
            }
        }
        /// <summary>
        /// On a change it notifies bindings first and then raises the IPEvent with the new value.
        /// Assigning the current value raises neither.
        /// </summary>
        public string CurrentMainViewStyle
        {
            get
            { return m_CurrentMainViewStyle; }
            set
            {
                if (m_CurrentMainViewStyle != value)
                {
                    m_CurrentMainViewStyle = value;
                    OnPropertyChanged("CurrentMainViewStyle");
                    m_eCurrentMainViewStyleChanged.RaiseEvent(this, m_CurrentMainViewStyle);
                }
            }
        }
        public string CurrentConfigTabStyle
        {
            get
            { return m_CurrentConfigTabStyle; }
            set
            {
                if (m_CurrentConfigTabStyle != value)
                {
                    m_CurrentConfigTabStyle = value;
                    OnPropertyChanged("CurrentConfigTabStyle");
                    m_eCurrentConfigTabStyleChanged.RaiseEvent(this, m_CurrentConfigTabStyle);
                }
            }
        }
        public string DatabaseSummary
        {
            get
            { return m_DatabaseSummary; }
            set
            {
                if (m_DatabaseSummary != value)
                {
                    m_DatabaseSummary = value;
                    OnPropertyChanged("DatabaseSummary");
                }
            }
        }
        public string WorkgroupSummary
        {
            get
            { return m_WorkgroupSummary; }
            set
            {
                if (m_WorkgroupSummary != value)
                {
                    m_WorkgroupSummary = value;
                    OnPropertyChanged("WorkgroupSummary");
                }
            }
        }
        public string PortSummary
        {
            get
            { return m_PortSummary; }
            set
            {
                if (m_PortSummary != value)
                {
                    m_PortSummary = value;
                    OnPropertyChanged("PortSummary");
                }
            }
        }
        public string BackupDeviceSummary
        {
            get
            { return m_BackupDeviceSummary; }
            set
            {
                if (m_BackupDeviceSummary != value)
                {
                    m_BackupDeviceSummary = value;
                    OnPropertyChanged("BackupDeviceSummary");
                }
            }
        }
        public string TargetSummary
        {
            get
            { return m_TargetSummary; }
            set
            {
                if (m_TargetSummary != value)
                {
                    m_TargetSummary = value;
                    OnPropertyChanged("TargetSummary");
                }
            }
        }
        public string NearlineSummary
        {
            get
            { return m_NearlineSummary; }
            set
            {
                if (m_NearlineSummary != value)
                {
                    m_NearlineSummary = value;
                    OnPropertyChanged("NearlineSummary");
                }
            }
        }
        public string PortSummaryToolTip
        {
            get
            { return m_PortSummaryToolTip; }
            set
            {
                if (m_PortSummaryToolTip != value)
                {
                    m_PortSummaryToolTip = value;
                    OnPropertyChanged("PortSummaryToolTip");
                }
            }
        }
        public string BackupDeviceSummaryToolTip
        {
            get { return m_BackupDeviceSummaryToolTip; }
            set
            {
                if (m_BackupDeviceSummaryToolTip != value)
                {
                    m_BackupDeviceSummaryToolTip = value;
                    OnPropertyChanged("BackupDeviceSummaryToolTip");
                }
            }
        }

        public string TargetSummaryToolTip
        {
            get { return m_TargetSummaryToolTip; }
            set
            {
                if (m_TargetSummaryToolTip != value)
                {
                    m_TargetSummaryToolTip = value;
                    OnPropertyChanged("TargetSummaryToolTip");
                }
            }
        }

        public string NearlineSummaryToolTip
        {
            get { return m_NearlineSummaryToolTip; }
            set
            {
                if (m_NearlineSummaryToolTip != value)
                {
                    m_NearlineSummaryToolTip = value;
                    OnPropertyChanged("NearlineSummaryToolTip");
                }
            }
        }
        public string IPDriveSummaryToolTip
        {
            get { return m_IPDriveSummaryToolTip; }
            set
            {
                if (m_IPDriveSummaryToolTip != value)
                {
                    m_IPDriveSummaryToolTip = value;
                    OnPropertyChanged("IPDriveSummaryToolTip");
                }
            }
        }
        public string IPDriveSummary
        {
            get
            { return m_IPDriveSummary; }
            set
            {
                if (m_IPDriveSummary != value)
                {
                    m_IPDriveSummary = value;
                    OnPropertyChanged("IPDriveSummary");
                }
            }
        }
        public string LayoutSummary
        {
            get
            { return m_LayoutSummary; }
            set
            {
                if (m_LayoutSummary != value)
                {
                    m_LayoutSummary = value;
                    OnPropertyChanged("LayoutSummary");
                }
            }
        }
        public string UserSummary
        {
            get
            { return m_UserSummary; }
            set
            {
                if (m_UserSummary != value)
                {
                    m_UserSummary = value;
                    OnPropertyChanged("UserSummary");
                }
            }
        }

        #region Apply Action
        /// <summary>
        /// When true, the close-connection handler resets it instead of killing the process.
        /// </summary>
        private bool m_DisconnectInProgress;
        private int m_NewXMLUnitID;
        protected ICtrlApplyProgress m_ApplyProgress;
        private DelegateCommand m_CancelCommand;
        /// <summary>
        /// Created lazily on first access, and the same instance is returned afterwards, so
        /// bindings and callers share one command.
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                if (m_CancelCommand == null)
                {
                    m_CancelCommand = new DelegateCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
                }
                return m_CancelCommand;
            }
        }
        /// <summary>
        /// Ends the application through WPF Shutdown, unlike the close-connection handler, which
        /// kills the process.
        /// </summary>
        private void ExecuteCancelCommand()
        {
            try
            {
                Application.Current.Shutdown();
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
        }
        /// <summary>
        /// Cancel is unavailable while m_ApplyProgress is non-null.
        /// </summary>
        private bool CanExecuteCancelCommand()
        {
            bool ret = true;
            try
            {
                if (m_ApplyProgress != null)
                {
                    ret = false;
                }
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
            return ret;
        }

        private DelegateCommand m_ApplyCommand;
        public ICommand ApplyCommand
        {
            get
            {
                if (m_ApplyCommand == null)
                {
                    m_ApplyCommand = new DelegateCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
                }
                return m_ApplyCommand;
            }
        }
        /// <summary>
        /// Starts the apply work on a new IPThread and returns at once. The catch here only covers
        /// creating or starting the thread, not failures inside thExecuteApplyCommand.
        /// </summary>
        private void ExecuteApplyCommand()
        {
            try
            {
                IPThread _th = new IPThread(thExecuteApplyCommand);
                _th.Start();
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
        }
        /// <summary>
        /// Blocks the calling thread for 10 000 ms before calling Shutdown. Called on the UI
        /// thread, the window would stop responding for those ten seconds.
        /// </summary>
        private void ShutDown()
        {
            try
            {
                Thread.Sleep(10000);
                Application.Current.Shutdown();
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
        }
        #endregion

        /// <summary>
        /// Backing fields for the wizard's commands. Each generic argument is the parameter type
        /// the command receives, such as a selected item, an IList of selected rows, or
        /// SelectionChangedEventArgs.
        /// </summary>
        private DelegateCommand<ICtrlRemoteClient> m_CheckUncheckRemoteClientCommand;
        private DelegateCommand<SelectionChangedEventArgs> m_IPDriveChangedCommand;
        private DelegateCommand<object> m_CheckUncheckExcludedDriveCommand;
        private DelegateCommand<string> m_GotoTabFromWarningCommand;
        private DelegateCommand<string> m_ConfigTabChangeStyleCommand;
        private DelegateCommand<string> m_ConfigurationStyleCommand;
        private DelegateCommand<string> m_ModifyModeCommand;
        private DelegateCommand<string> m_CleanModeCommand;
        private DelegateCommand<string> m_StandAloneModeCommand;
        private DelegateCommand m_DatabaseTabUseThisComputerCommand;
        private DelegateCommand m_DatabaseTabRestoreDatabaseCommand;
        private DelegateCommand<object> m_DatabaseIPAddressLostFocusCommand;
        private DelegateCommand<object> m_WorkgroupNameLostFocusCommand;
        private DelegateCommand<IList> m_MoveComputerUpCommand;
        private DelegateCommand<IList> m_MoveComputerDownCommand;
        private DelegateCommand<ICtrlTarget> m_TargetSettingsCommand;
        private DelegateCommand m_AddTargetCommand;
        private DelegateCommand<IList> m_DeleteTargetCommand;
        /// <summary>
        /// Starts at ListSortDirection.Ascending, the enum's zero value. m_SortTargetColumn starts
        /// at "Name".
        /// </summary>
        private ListSortDirection m_SortAscending;
        private string m_SortTargetColumn = "Name";
        private DelegateCommand<string> m_SortTargetCommand;
        #region Near line
        private DelegateCommand<ICtrlStorage> m_NearlineSettingsCommand;
        private DelegateCommand m_AddNearlineCommand;
        private DelegateCommand<IList> m_DeleteNearlineCommand;
        #endregion
        private DelegateCommand<ICtrlIPDriveConfig> m_IPDriveSettingsCommand;
        private DelegateCommand m_AddIPDriveCommand;
        private DelegateCommand<IList> m_DeleteIPDriveCommand;
        private DelegateCommand<SelectionChangedEventArgs> m_IPDriveRemoteClientChangedCommand;
        private DelegateCommand<SelectionChangedEventArgs> m_PortRemoteClientChangedCommand;
        private DelegateCommand<SelectionChangedEventArgs> m_ClientSelectionChangedCommand;
        private DelegateCommand m_AddUserCommand;
        private DelegateCommand<IList> m_DeleteUserCommand;
        private DelegateCommand<object> m_UserLayoutCommand;
        private DelegateCommand<object> m_UserDefaultLayoutCommand;
        #region Port
        private DelegateCommand<ICtrlRemoteClientPort> m_PortSettingsCommand;
        #endregion
        #region Port
        private DelegateCommand m_AddRemoteClientPortCommand;
        private DelegateCommand<IList> m_RemoveRemoteClientPortCommand;
        #endregion
        #region XMLUnit
        private DelegateCommand m_RefreshXMLUnitCommand;
        private DelegateCommand<ICtrlXMLUnit> m_SetDefaultXMLUnitCommand;
        private DelegateCommand m_AddXMLUnitCommand;
        private DelegateCommand<IList> m_DeleteXMLUnitCommand;

        #endregion
        #endregion
    }
}
