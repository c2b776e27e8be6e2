/*
 * Turns the setup configurator's buttons and fields into commands that work on the shared
 * m_SmallConfig and the logic object m_LogicSmallSetupConfigurator. Each command property builds
 * its DelegateCommand on first read and caches it in its m_ field, so the view binds to a single
 * instance. Mode and database commands pick a server address and call ConnectDatabase. Lost-focus
 * handlers set the ChangeDatabase and ChangeWorkgroup flags. Client commands reorder, check or
 * exclude items and set their own change flags. Apply saves, runs the after-apply action, closes
 * the machines' connections and sets up scheduler jobs, and while its progress view is open
 * m_ApplyProgress is non-null and disables several commands.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.ControlerManagement;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlMessageBox;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
    /// <summary>
    /// The welcome-screen mode commands (Modify, Clean, StandAlone), the database and workgroup
    /// tab commands, tab navigation and the client-list commands of the main view.
    /// </summary>
    internal partial class SmallSetupConfigurator
    {
        #region Working modes
        public ICommand ModifyModeCommand
        {
            get
            {
                if (m_ModifyModeCommand == null)
                {
                    // Modify, Clean and StandAlone share CanExecuteModeCommand, which always
                    // returns true, so the welcome buttons are never disabled, not even during an
                    // apply.
                    m_ModifyModeCommand = new DelegateCommand<string>(ExecuteModifyModeCommand, CanExecuteModeCommand);
                }
                return m_ModifyModeCommand;
            }
        }

        public ICommand CleanModeCommand
        {
            get
            {
                if (m_CleanModeCommand == null)
                {
                    m_CleanModeCommand = new DelegateCommand<string>(ExecuteCleanModeCommand, CanExecuteModeCommand);
                }
                return m_CleanModeCommand;
            }
        }

        public ICommand StandAloneModeCommand
        {
            get
            {
                if (m_StandAloneModeCommand == null)
                {
                    m_StandAloneModeCommand = new DelegateCommand<string>(ExecuteStandAloneModeCommand, CanExecuteModeCommand);
                }
                return m_StandAloneModeCommand;
            }
        }

        /// <summary>
        /// _Param is the main view style shown once the database is loaded.
        /// </summary>
        private void ExecuteModifyModeCommand(string _Param)
        {
            try
            {
                // Connects to the server name and address already held in m_SmallConfig. A failure
                // is only written to the log, so the user sees no message from this handler.
                ConnectDatabase(_Param, WorkingMode.Modify, m_SmallConfig.DatabaseServerName, m_SmallConfig.DatabaseServerIPAddress);
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
        }

        private void ExecuteCleanModeCommand(string _Param)
        {
            try
            {
                ConnectDatabase(_Param, WorkingMode.Clean, m_SmallConfig.DatabaseServerName, m_SmallConfig.DatabaseServerIPAddress);
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
        }

        /// <summary>
        /// Asks whether the stand-alone computer keeps its local configuration or starts clean; both
        /// use the database of this computer.
        /// </summary>
        private void ExecuteStandAloneModeCommand(string _Param)
        {
            // Declared outside the try so that the finally block can destroy the choice view even
            // when IPAddress.Parse or ConnectDatabase throws.
            ICtrlStandAloneChoice oView = null;
            try
            {
                oView = CtrlViewDispatcher.Instance.ShowViewSmallSetupConfiguratorStandAloneChoice(Guid, "EasySetupConfigurator");
                // When the dispatcher returns no view, no database is connected and nothing is
                // shown to the user.
                if (oView != null)
                {
                    // IPAddress.Parse throws a FormatException if LocalIP is not a valid address;
                    // the catch below logs it and no connection is made.
                    IPAddress localAddress = IPAddress.Parse(LocalIP);
                    // Local is tested before Clean, so if both are set the local configuration
                    // wins. If neither is set, the dialog closes without connecting.
                    if (oView.Local)
                    {
                        ConnectDatabase(_Param, WorkingMode.StandAlone, m_SmallConfig.DatabaseServerName, localAddress);
                    }
                    else if (oView.Clean)
                    {
                        // Clean here targets the local address rather than
                        // m_SmallConfig.DatabaseServerIPAddress, and it calls the five-argument
                        // ConnectDatabase overload with true.
                        ConnectDatabase(_Param, WorkingMode.Clean, m_SmallConfig.DatabaseServerName, localAddress, true);
                    }
                }
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
            finally
            {
                if (oView != null)
                {
                    // Releases the modal choice view through the factory once the choice has been
                    // read, whatever the outcome.
                    CtrlFactory.Instance.Destroy(oView, ControlerManagementItemOrigin.CONTROLEROTHERGUIDSENDMESSAGE);
                    oView = null;
                }
            }
        }

        private bool CanExecuteModeCommand(string _Param)
        {
            return true;
        }
        #endregion

        #region Database tab
        public ICommand DatabaseTabUseThisComputerCommand
        {
            get
            {
                if (m_DatabaseTabUseThisComputerCommand == null)
                {
                    m_DatabaseTabUseThisComputerCommand = new DelegateCommand(ExecuteDatabaseTabUseThisComputerCommand, CanExecuteDatabaseTabCommand);
                }
                return m_DatabaseTabUseThisComputerCommand;
            }
        }

        public ICommand DatabaseTabRestoreDatabaseCommand
        {
            get
            {
                if (m_DatabaseTabRestoreDatabaseCommand == null)
                {
                    m_DatabaseTabRestoreDatabaseCommand = new DelegateCommand(ExecuteDatabaseTabRestoreDatabaseCommand, CanExecuteDatabaseTabCommand);
                }
                return m_DatabaseTabRestoreDatabaseCommand;
            }
        }

        public ICommand DatabaseIPAddressLostFocusCommand
        {
            get
            {
                if (m_DatabaseIPAddressLostFocusCommand == null)
                {
                    m_DatabaseIPAddressLostFocusCommand = new DelegateCommand<object>(ExecuteDatabaseIPAddressLostFocusCommand, CanExecuteLostFocusCommand);
                }
                return m_DatabaseIPAddressLostFocusCommand;
            }
        }

        public ICommand WorkgroupNameLostFocusCommand
        {
            get
            {
                if (m_WorkgroupNameLostFocusCommand == null)
                {
                    m_WorkgroupNameLostFocusCommand = new DelegateCommand<object>(ExecuteWorkgroupNameLostFocusCommand, CanExecuteLostFocusCommand);
                }
                return m_WorkgroupNameLostFocusCommand;
            }
        }

        /// <summary>
        /// The database server becomes this computer.
        /// </summary>
        private void ExecuteDatabaseTabUseThisComputerCommand()
        {
            try
            {
                // If LocalIP does not parse, the exception leaves the configured server address
                // unchanged.
                m_SmallConfig.DatabaseServerIPAddress = IPAddress.Parse(LocalIP);
                // Reuses the lost-focus handler so that ChangeDatabase, the connection check and
                // the summaries are worked out for the new address just as if the user had typed
                // it.
                ExecuteDatabaseIPAddressLostFocusCommand(null);
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
        }

        /// <summary>
        /// Restores the clean database shipped with the product on the chosen server, then reloads
        /// it in Clean mode.
        /// </summary>
        private void ExecuteDatabaseTabRestoreDatabaseCommand()
        {
            try
            {
                IPAddress server = m_SmallConfig.DatabaseServerIPAddress;
                // Without an address there is nowhere to restore to, so the user is told and
                // nothing is sent to the logic layer.
                if (server == null)
                {
                    CtrlViewDispatcher.Instance.Show(Guid, "Invalid database server", "Restore", CtrlMessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                // The restore call blocks this thread, so the wait cursor stays on until it
                // returns.
                Mouse.OverrideCursor = Cursors.Wait;
                // The logic layer supplies the path of the clean database. The server is passed as
                // a dotted string, together with the configurator's Login and Password, and
                // rc.ReturnValue reports whether the restore succeeded.
                ReturnCodeGeneric<bool> rc = m_LogicSmallSetupConfigurator.RestoreDatabase(m_LogicSmallSetupConfigurator.GetCleanDatabasePath(),
                    m_SmallConfig.DatabaseServerName, server.ToString(), Login, Password);
                Mouse.OverrideCursor = Cursors.Arrow;
                if (rc.ReturnValue)
                {
                    // After a successful restore the database is reloaded in Clean mode, and the
                    // main view style that is shown now is kept.
                    ConnectDatabase(CurrentMainViewStyle, WorkingMode.Clean, m_SmallConfig.DatabaseServerName, server);
                }
                else
                {
                    CtrlViewDispatcher.Instance.Show(Guid, "The database '" + m_SmallConfig.DatabaseServerName + "' could not be restored on " + server, "Restore", CtrlMessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
        }

        private bool CanExecuteDatabaseTabCommand()
        {
            // Database tab actions stay disabled from the moment the apply progress view opens
            // until its eClosed handler clears m_ApplyProgress.
            return m_ApplyProgress == null;
        }

        /// <summary>
        /// A database server other than the primary one is a database change; the new server is
        /// checked at once.
        /// </summary>
        private void ExecuteDatabaseIPAddressLostFocusCommand(object _param)
        {
            try
            {
                IPAddress server = m_SmallConfig.DatabaseServerIPAddress;
                // An empty address field leaves both the change flag and the summaries as they
                // were.
                if (server != null)
                {
                    m_SmallConfig.ChangeDatabase = !m_LogicSmallSetupConfigurator.IsPrimaryServer(server.ToString());
                    if (m_SmallConfig.ChangeDatabase)
                    {
                        ConnectDatabase(m_SmallConfig.DatabaseServerName, server);
                    }
                    BuildSummaries();
                }
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
        }

        private void ExecuteWorkgroupNameLostFocusCommand(object _param)
        {
            try
            {
                // The flag is the negation of IsWorkgroup, so typing the current workgroup name
                // back clears a change recorded earlier.
                m_SmallConfig.ChangeWorkgroup = !m_LogicSmallSetupConfigurator.IsWorkgroup(m_SmallConfig.WorkgroupName);
                BuildSummaries();
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
        }

        private bool CanExecuteLostFocusCommand(object _param)
        {
            return true;
        }
        #endregion

        #region Tabs
        public ICommand ConfigTabChangeStyleCommand
        {
            get
            {
                if (m_ConfigTabChangeStyleCommand == null)
                {
                    m_ConfigTabChangeStyleCommand = new DelegateCommand<string>(ExecuteConfigTabChangeStyleCommand, CanExecuteTabCommand);
                }
                return m_ConfigTabChangeStyleCommand;
            }
        }

        public ICommand ConfigurationStyleCommand
        {
            get
            {
                if (m_ConfigurationStyleCommand == null)
                {
                    m_ConfigurationStyleCommand = new DelegateCommand<string>(ExecuteConfigurationStyleCommand, CanExecuteTabCommand);
                }
                return m_ConfigurationStyleCommand;
            }
        }

        public ICommand GotoTabFromWarningCommand
        {
            get
            {
                if (m_GotoTabFromWarningCommand == null)
                {
                    // Bound separately for the warning list, but it runs the same handler as
                    // ConfigTabChangeStyleCommand, so a warning simply switches to the tab named
                    // by its parameter.
                    m_GotoTabFromWarningCommand = new DelegateCommand<string>(ExecuteConfigTabChangeStyleCommand, CanExecuteTabCommand);
                }
                return m_GotoTabFromWarningCommand;
            }
        }

        /// <summary>
        /// _Style is the style of the configuration tab to show.
        /// </summary>
        private void ExecuteConfigTabChangeStyleCommand(string _Style)
        {
            try
            {
                // A null or empty style leaves the current tab as it is, unlike the summary
                // command, which falls back to a default.
                if (!String.IsNullOrEmpty(_Style))
                {
                    CurrentConfigTabStyle = _Style;
                }
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
        }

        /// <summary>
        /// The summary page: its texts and warnings are rebuilt each time it is shown.
        /// </summary>
        private void ExecuteConfigurationStyleCommand(string _Style)
        {
            try
            {
                // With no parameter the summary page style "ConfigurationStyle" is used. Summaries
                // are rebuilt before warnings.
                CurrentConfigTabStyle = String.IsNullOrEmpty(_Style) ? "ConfigurationStyle" : _Style;
                BuildSummaries();
                BuildWarnings();
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
        }

        private bool CanExecuteTabCommand(string _Style)
        {
            return true;
        }
        #endregion

        #region Clients
        public ICommand MoveComputerUpCommand
        {
            get
            {
                if (m_MoveComputerUpCommand == null)
                {
                    // The parameter is the list box's selected items; only its count matters, to
                    // know that something is selected.
                    m_MoveComputerUpCommand = new DelegateCommand<IList>(ExecuteMoveComputerUpCommand, CanExecuteMoveComputerUpCommand);
                }
                return m_MoveComputerUpCommand;
            }
        }

        public ICommand MoveComputerDownCommand
        {
            get
            {
                if (m_MoveComputerDownCommand == null)
                {
                    m_MoveComputerDownCommand = new DelegateCommand<IList>(ExecuteMoveComputerDownCommand, CanExecuteMoveComputerDownCommand);
                }
                return m_MoveComputerDownCommand;
            }
        }

        public ICommand CheckUncheckRemoteClientCommand
        {
            get
            {
                if (m_CheckUncheckRemoteClientCommand == null)
                {
                    m_CheckUncheckRemoteClientCommand = new DelegateCommand<ICtrlRemoteClient>(ExecuteCheckUncheckRemoteClientCommand, CanExecuteCheckUncheckRemoteClientCommand);
                }
                return m_CheckUncheckRemoteClientCommand;
            }
        }

        public ICommand CheckUncheckExcludedDriveCommand
        {
            get
            {
                if (m_CheckUncheckExcludedDriveCommand == null)
                {
                    m_CheckUncheckExcludedDriveCommand = new DelegateCommand<object>(ExecuteCheckUncheckExcludedDriveCommand, CanExecuteLostFocusCommand);
                }
                return m_CheckUncheckExcludedDriveCommand;
            }
        }

        public ICommand IPDriveChangedCommand
        {
            get
            {
                if (m_IPDriveChangedCommand == null)
                {
                    m_IPDriveChangedCommand = new DelegateCommand<SelectionChangedEventArgs>(ExecuteIPDriveChangedCommand, CanExecuteIPDriveRemoteClientChangedCommand);
                }
                return m_IPDriveChangedCommand;
            }
        }

        private void ExecuteMoveComputerUpCommand(IList _Items)
        {
            MoveSelectedClient(-1);
        }

        private bool CanExecuteMoveComputerUpCommand(IList _Items)
        {
            // Up is disabled when nothing is selected or the selected client is already first
            // (index 0). MoveSelectedClient still checks both bounds itself.
            return _Items != null && _Items.Count > 0 && m_SmallConfig.SelectedClientIndex > 0;
        }

        private void ExecuteMoveComputerDownCommand(IList _Items)
        {
            MoveSelectedClient(1);
        }

        /// <summary>
        /// Moves the selected client one place in the start order; the new order is forced on apply.
        /// </summary>
        private void MoveSelectedClient(int _offset)
        {
            try
            {
                int index = m_SmallConfig.SelectedClientIndex;
                int newIndex = index + _offset;
                // Worked example with three clients: index 2 and offset +1 give newIndex 3, which
                // is not below Count, so nothing moves. Index 1 and offset -1 give Move(1, 0), and
                // the selection follows to 0.
                if (index >= 0 && newIndex >= 0 && newIndex < m_SmallConfig.RemoteClients.Count)
                {
                    // The client is captured before Move so that the same object can be found in
                    // the selected list and scrolled into view afterwards.
                    ICtrlRemoteClient client = m_SmallConfig.RemoteClients[index];
                    m_SmallConfig.RemoteClients.Move(index, newIndex);
                    m_SmallConfig.SelectedClientIndex = newIndex;
                    // Marks that the start order was changed by hand, so the new order is forced
                    // when the configuration is applied.
                    m_SmallConfig.ForceReordering = true;
                    // A checked client that has moved is taken out of SelectedRemoteClients and
                    // added back through AddSelectedRemoteClient, the same path used when a client
                    // is checked.
                    if (m_SmallConfig.SelectedRemoteClients.Contains(client))
                    {
                        m_SmallConfig.SelectedRemoteClients.Remove(client);
                        AddSelectedRemoteClient(client);
                    }
                    // Raises m_eClientListBoxScrollInView with the moved client so the view can
                    // bring its new position into sight.
                    m_eClientListBoxScrollInView.RaiseEvent(this, client);
                }
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
        }

        /// <summary>
        /// A checked client takes part in the configuration; unchecking removes it.
        /// </summary>
        private void ExecuteCheckUncheckRemoteClientCommand(ICtrlRemoteClient _client)
        {
            try
            {
                if (_client != null)
                {
                    // Toggles membership: a client already in SelectedRemoteClients is removed,
                    // and any other client is added through AddSelectedRemoteClient.
                    if (m_SmallConfig.SelectedRemoteClients.Contains(_client))
                    {
                        m_SmallConfig.SelectedRemoteClients.Remove(_client);
                    }
                    else
                    {
                        AddSelectedRemoteClient(_client);
                    }
                    // Records that the set of clients changed. The notification is raised
                    // explicitly because the list is changed in place rather than replaced.
                    m_SmallConfig.CheckUncheckClients = true;
                    m_SmallConfig.RaisePropertyChangedOnSelectedRemoteClients();
                    BuildSummaries();
                }
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
        }

        private bool CanExecuteCheckUncheckRemoteClientCommand(ICtrlRemoteClient _client)
        {
            // Disabled for a null parameter and while an apply is running, so the client set
            // cannot change under the apply thread.
            return _client != null && m_ApplyProgress == null;
        }

        /// <summary>
        /// _param holds the drive letter and the client (or its IPDrive settings) it belongs to.
        /// </summary>
        private void ExecuteCheckUncheckExcludedDriveCommand(object _param)
        {
            try
            {
                ICtrlIPDriveConfig config = null;
                string drive = null;
                // The parameter is expected to be a collection of values bound together. A string
                // also enumerates, as characters, so it is excluded here.
                IEnumerable values = _param as IEnumerable;
                if (values != null && !(_param is string))
                {
                    foreach (object value in values)
                    {
                        // Each value is classified by type: an IPDrive config is taken as is, a
                        // client gives its IPDriveConfig, and anything else with non-empty text is
                        // the drive. A later value of the same kind overrides an earlier one.
                        if (value is ICtrlIPDriveConfig) config = (ICtrlIPDriveConfig)value;
                        else if (value is ICtrlRemoteClient) config = ((ICtrlRemoteClient)value).IPDriveConfig;
                        else if (value != null && value.ToString().Length > 0) drive = value.ToString();
                    }
                }
                if (config != null && drive != null)
                {
                    // Only the first character counts, upper-cased in the invariant culture, so
                    // "d:\" and "D" both give 'D'.
                    char letter = Char.ToUpperInvariant(drive[0]);
                    // A null ExcludedDrives starts as an empty list, so the first toggle on a
                    // client adds its drive.
                    List<char> excluded = config.ExcludedDrives ?? new List<char>();
                    // List.Remove returns false when the letter is absent, which turns this into a
                    // toggle. For example, ['C'] plus 'D' gives ['C','D'], and the same click
                    // again gives ['C'].
                    if (!excluded.Remove(letter))
                    {
                        excluded.Add(letter);
                    }
                    // The list is assigned back, even when it is the same instance, before the
                    // display list is rebuilt. ModifyIPDrive then marks the IPDrive settings as
                    // changed.
                    config.ExcludedDrives = excluded;
                    config.BuildExcludedDriveList();
                    m_SmallConfig.ModifyIPDrive = true;
                }
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
        }

        /// <summary>
        /// The client picked in the IPDrive tab becomes the one whose settings are shown.
        /// </summary>
        private void ExecuteIPDriveChangedCommand(SelectionChangedEventArgs _obj)
        {
            try
            {
                // Only a single added ICtrlRemoteClient is acted on. Pure deselections (no added
                // items) and multiple additions are ignored.
                if (_obj != null && _obj.AddedItems != null && _obj.AddedItems.Count == 1 && _obj.AddedItems[0] is ICtrlRemoteClient)
                {
                    m_SmallConfig.SelectedRemoteClientInIPDriveTab = (ICtrlRemoteClient)_obj.AddedItems[0];
                    m_eListViewScrollToLastItem.RaiseEvent(this, _obj.AddedItems[0]);
                }
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
        }
        #endregion

        #region Apply
        /// <summary>
        /// Apply needs a loaded database and runs once at a time.
        /// </summary>
        private bool CanExecuteApplyCommand()
        {
            // Apply also needs an authenticated user on the logic object, and it is blocked while
            // a progress view from an earlier run is still open.
            return m_ApplyProgress == null && m_LogicSmallSetupConfigurator != null && m_LogicSmallSetupConfigurator.UserAuthentified;
        }

        /// <summary>
        /// Runs on the apply thread: writes the configuration to the database, ends the link to the
        /// selected clients, sets up the scheduler jobs, then carries out the chosen after-apply action.
        /// The Apply Progress view shows each step until it is closed.
        /// </summary>
        private void thExecuteApplyCommand()
        {
            try
            {
                // The status object is created first and handed to the view, so the view shows the
                // texts and percentages that this thread writes to it later.
                ICtrlApplyProgressStatus status = CtrlFactory.Instance.CreateICtrlApplyProgressStatus(m_LogType);
                status.Status = "Saving the configuration";
                // Dispatcher.Invoke runs the view creation on the UI thread and waits for it,
                // returning the created view, which is cast to ICtrlApplyProgress.
                m_ApplyProgress = (ICtrlApplyProgress)Application.Current.Dispatcher.Invoke(new delegateApplyProgressStatus(CtrlViewDispatcher.Instance.ShowViewSmallSetupConfiguratorApplyProgress), Guid, "EasySetupConfigurator", status);
                if (m_ApplyProgress != null)
                {
                    // Closing the view clears m_ApplyProgress, which re-enables the commands gated
                    // on it. If no view came back, the field stays null and those commands are
                    // never blocked.
                    m_ApplyProgress.eClosed += (_sender, _closed) => m_ApplyProgress = null;
                }
                // The controller-side SmallConfig is converted once to its logic form, and that
                // same object is used for the save, the after-apply action and the close.
                ILogicSmallConfig logicSmallConfig = (SmallConfig as ICtrlDataBaseInternal<ILogicSmallConfig>).To();
                ReturnCodeGeneric<string> rc = m_LogicSmallSetupConfigurator.SaveDbInformation(logicSmallConfig);
                // When the save fails, the later steps are skipped and rc still carries the save
                // result for the message.
                if (rc)
                {
                    status.Percent = 50;
                    status.Status = "Closing the connection of the machines";
                    // The after-apply action runs before CloseConnectionToServer, and
                    // m_DisconnectInProgress is set just before the close and is not reset in this
                    // method.
                    RunApplyAction(logicSmallConfig);
                    m_DisconnectInProgress = true;
                    m_LogicSmallSetupConfigurator.CloseConnectionToServer(logicSmallConfig);
                    status.Percent = 75;
                    status.Status = "Configuring the scheduler jobs";
                    // rc is replaced by the scheduler result, so after a successful save the final
                    // message reports the scheduler step.
                    rc = m_LogicSmallSetupConfigurator.ConfigureIPSchedulerJobs();
                }
                // On failure, ReturnValue holds text that is appended, for example "The
                // configuration could not be applied: " followed by whatever the failing step
                // returned.
                string message = rc ? "The configuration has been applied" : "The configuration could not be applied: " + rc.ReturnValue;
                status.Status = message;
                status.Percent = 100;
                // The message box is shown through the UI dispatcher, and this thread waits until
                // it has been shown.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                    CtrlViewDispatcher.Instance.Show(Guid, message, "Apply", CtrlMessageBoxButton.OK, rc ? MessageBoxImage.Information : MessageBoxImage.Hand)));
                // The wizard shuts down only when every step succeeded and the chosen after-apply
                // action is the close-wizard value.
                if (rc && ApplyAction == m_ApplyActionValues[cstCloseWizard])
                {
                    ShutDown();
                }
            }
            catch (Exception _Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exc);
            }
        }

        /// <summary>
        /// The after-apply action goes to the machines before their link to this server ends: all
        /// applications start on the selected machines; the User Manager or the Remote Installer
        /// opens on this computer.
        /// </summary>
        private void RunApplyAction(ILogicSmallConfig _logicSmallConfig)
        {
            Logic.LogicRemoteInstaller.ILogicRemoteClient local = null;
            // All clients are scanned and the last one flagged IsLocalMachine becomes local. If
            // none is flagged, local stays null.
            foreach (Logic.LogicRemoteInstaller.ILogicRemoteClient client in _logicSmallConfig.RemoteClients)
            {
                if (client != null && client.IsLocalMachine)
                {
                    local = client;
                }
            }
            if (ApplyAction == m_ApplyActionValues[cstStartAllApp])
            {
                // Start All is sent to every non-null selected client, including this computer if
                // it was selected, whether or not a local client was found.
                foreach (Logic.LogicRemoteInstaller.ILogicRemoteClient client in _logicSmallConfig.SelectedRemoteClients)
                {
                    if (client != null)
                    {
                        client.StartAllApplication();
                    }
                }
            }
            else if (ApplyAction == m_ApplyActionValues[cstOpenUserManager] && local != null)
            {
                local.StartUserManagerApplication();
            }
            else if (ApplyAction == m_ApplyActionValues[cstOpenRI] && local != null)
            {
                local.StartRemoteInstallerEditConfig();
            }
        }
        #endregion
    }
}
