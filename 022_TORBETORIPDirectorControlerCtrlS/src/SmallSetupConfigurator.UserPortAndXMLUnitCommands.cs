/*
 * Implements the command handlers of a setup configurator controller: deleting users, toggling a
 * user's layouts and default layout, adding, removing and configuring remote client ports, and
 * refreshing, adding, deleting and choosing the default XML unit, plus sorting remote clients by
 * NumUser. Each public command property builds its DelegateCommand on first access from a matching
 * Execute and CanExecute pair. Every Execute method edits the shared m_SmallConfig model and logs
 * any exception through the infrastructure log instead of letting it escape. Deletions recompute
 * the selected index from the count that remains, and port edits set ModifyPorts.
 */
using System;
using System.Linq;
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicSmallSetupConfigurator;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlData;
using System.Windows;
using TORBETOR.IPDirector.Controler.CtrlMessageBox;
using TORBETOR.IPDirector.Logic.LogicData;
using System.Collections;
using TORBETOR.IPDirector.Logic.LogicRemoteInstaller;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
    internal partial class SmallSetupConfigurator : GfxWPFModuleController, ICtrlSmallSetupConfigurator
    {
        #region Commands

        /// <summary>
        /// Built on the first get and cached in m_DeleteUserCommand, so every binding shares one
        /// instance. The command takes the list of selected items as its parameter.
        /// </summary>
        public ICommand DeleteUserCommand
        {
            get
            {
                if (m_DeleteUserCommand == null)
                {
                    m_DeleteUserCommand = new DelegateCommand<IList>(ExecuteDeleteUserCommand, CanExecuteDeleteUserCommand);
                }

                return m_DeleteUserCommand;
            }
        }

        private void ExecuteDeleteUserCommand(IList _Items)
        {
            try
            {
                // Only a single selection is acted on, which matches CanExecuteDeleteUserCommand.
                // With several items selected, nothing happens.
                if (_Items.Count == 1)
                {
                    ICtrlUser ctrlUser = (ICtrlUser)_Items[0];
                    // The user is removed only when the Yes/No box returns YES. Any other answer
                    // leaves the list and the selection untouched.
                    if (CtrlViewDispatcher.Instance.Show(Guid, "Do you want to delete the user '" + ctrlUser.Login + "' ?", "Delete user", CtrlMessageBoxButton.YESNO, MessageBoxImage.Question) == CtrlMessageBoxResult.YES)
                    {
                        // The selection is captured before removal and then clamped. With 5 users
                        // and SelectedUserIndex 2, the count drops to 4; since 2 < 3, index 2 is
                        // kept and now points at the next user. With index 4, 4 < 3 is false, so
                        // it becomes 3. Removing the last user gives -1.
                        int index = m_SmallConfig.SelectedUserIndex;
                        m_SmallConfig.Users.Remove(ctrlUser);
                        if (index < m_SmallConfig.Users.Count - 1)
                        {
                            m_SmallConfig.SelectedUserIndex = index;
                        }
                        else
                        {
                            m_SmallConfig.SelectedUserIndex = m_SmallConfig.Users.Count - 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private bool CanExecuteDeleteUserCommand(IList _Items)
        {
            bool result = false;

            try
            {
                if (_Items != null)
                {
                    // The type test guarantees that the cast to ICtrlUser in
                    // ExecuteDeleteUserCommand succeeds.
                    result = _Items.Count == 1 && _Items[0] is ICtrlUser;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return result;
        }

        public ICommand UserLayoutCommand
        {
            get
            {

                if (m_UserLayoutCommand == null)
                {
                    m_UserLayoutCommand = new DelegateCommand<object>(ExecuteUserLayoutCommand, CanExecuteUserLayoutCommand);
                }

                return m_UserLayoutCommand;
            }
        }

        /// <summary>
        /// Toggles param.Layout in the user's layout list: a matching entry is removed, otherwise
        /// the layout is appended. Calling it twice with the same layout therefore restores the
        /// original list.
        /// </summary>
        private void ExecuteUserLayoutCommand(object _parameter)
        {
            try
            {
                ICtrlUserLayoutParameter param = _parameter as ICtrlUserLayoutParameter;
                if (param != null && param.Layout != null && param.User != null)
                {
                    bool remove = false;
                    foreach (ICtrlLayout layout in param.User.UserLayouts)
                    {
                        // Layouts flagged ToImport are matched by LayoutPath; all others are
                        // matched by ID. The flag is read from param.Layout, not from the list
                        // entry.
                        if (!param.Layout.ToImport)
                        {
                            if (layout.ID == param.Layout.ID)
                            {
                                // The loop is left right after Remove, so the enumerator is never
                                // advanced over the changed collection. At most one matching entry
                                // is removed per call.
                                param.User.UserLayouts.Remove(layout);
                                remove = true;
                                break;
                            }
                        }
                        else
                        {
                            if (layout.LayoutPath == param.Layout.LayoutPath)
                            {
                                param.User.UserLayouts.Remove(layout);
                                remove = true;
                                break;
                            }
                        }
                    }

                    if (!remove)
                    {
                        param.User.UserLayouts.Add(param.Layout);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Always enabled; ExecuteUserLayoutCommand performs its own checks for a null parameter,
        /// layout and user.
        /// </summary>
        private bool CanExecuteUserLayoutCommand(object _parameter)
        {
            bool result = true;

            return result;
        }

        public ICommand UserDefaultLayoutCommand
        {
            get
            {
                if (m_UserDefaultLayoutCommand == null)
                {
                    m_UserDefaultLayoutCommand = new DelegateCommand<object>(ExecuteUserDefaultLayoutCommand, CanExecuteUserDefaultLayoutCommand);
                }

                return m_UserDefaultLayoutCommand;
            }
        }

        /// <summary>
        /// Sets the user's default layout by copying both the ID and the LayoutPath, then makes
        /// sure that layout is also in UserLayouts. It uses the same ID-or-path matching rule as
        /// ExecuteUserLayoutCommand.
        /// </summary>
        private void ExecuteUserDefaultLayoutCommand(object _parameter)
        {
            try
            {
                ICtrlUserLayoutParameter param = _parameter as ICtrlUserLayoutParameter;
                if (param != null && param.Layout != null && param.User != null)
                {
                    param.User.DefaultLayoutID = param.Layout.ID;
                    param.User.DefaultLayoutPath = param.Layout.LayoutPath;
                    bool exist = false;
                    foreach (ICtrlLayout layout in param.User.UserLayouts)
                    {
                        if ((!param.Layout.ToImport && layout.ID == param.Layout.ID) || (param.Layout.ToImport && layout.LayoutPath == param.Layout.LayoutPath))
                        {
                            exist = true;
                            break;
                        }
                    }

                    // SmallConfig change notification is raised only when a layout was appended.
                    // Setting a default that is already in the list changes only DefaultLayoutID
                    // and DefaultLayoutPath.
                    if (!exist)
                    {
                        param.User.UserLayouts.Add(param.Layout);
                        OnPropertyChanged("SmallConfig");
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private bool CanExecuteUserDefaultLayoutCommand(object _parameter)
        {
            bool result = true;

            return result;
        }

        public ICommand PortSettingsCommand
        {
            get
            {
                if (m_PortSettingsCommand == null)
                {
                    m_PortSettingsCommand = new DelegateCommand<ICtrlRemoteClientPort>(ExecutePortSettingsCommand, CanExecutePortSettingsCommand);
                }

                return m_PortSettingsCommand;
            }
        }

        /// <summary>
        /// Opens a modal settings view for one port. ModifyPorts is set before the view is shown,
        /// so the configuration is flagged as changed even if the view fails to open.
        /// </summary>
        private void ExecutePortSettingsCommand(ICtrlRemoteClientPort _param)
        {
            try
            {
                if (_param != null)
                {
                    m_SmallConfig.ModifyPorts = true;
                    // The port's Type is compared with the third entry of its own
                    // ApplicationTypeValues. An equal value opens the VTR settings view; every
                    // other value opens the XPlay settings view.
                    if (_param.Type == _param.ApplicationTypeValues[2])
                    {
                        ICtrlSerialComVTRSettings ctrlSmallSetupConfiguratorSerialComVTRSettings = null;
                        try
                        {
                            try
                            {
                                // The inner catch only logs a failure to show the view. The
                                // finally block still runs and releases whatever controller was
                                // returned.
                                ctrlSmallSetupConfiguratorSerialComVTRSettings = CtrlViewDispatcher.Instance.ShowViewSmallSetupConfiguratorSerialComVTRSettings(Guid, "EasySetupConfigurator", _param);
                            }
                            catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
                        }
                        finally
                        {
                            if (ctrlSmallSetupConfiguratorSerialComVTRSettings != null)
                            {
                                // The returned view controller is handed back to CtrlFactory with
                                // STATIC_VIEW origin once the view returns. This happens only when
                                // the dispatcher returned one.
                                CtrlFactory.Instance.Destroy(ctrlSmallSetupConfiguratorSerialComVTRSettings, ControlerManagement.ControlerManagementItemOrigin.STATIC_VIEW);
                                ctrlSmallSetupConfiguratorSerialComVTRSettings = null;
                            }
                        }
                    }
                    else
                    {
                        ICtrlSerialComXPlaySettings ctrlSmallSetupConfiguratorSerialComXPlaySettings = null;
                        try
                        {
                            try
                            {
                                ctrlSmallSetupConfiguratorSerialComXPlaySettings = CtrlViewDispatcher.Instance.ShowViewSmallSetupConfiguratorSerialComXPlaySettings(Guid, "EasySetupConfigurator", _param);
                            }
                            catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
                        }
                        finally
                        {
                            if (ctrlSmallSetupConfiguratorSerialComXPlaySettings != null)
                            {
                                // Same release rule as the VTR branch, applied to the XPlay
                                // settings controller.
                                CtrlFactory.Instance.Destroy(ctrlSmallSetupConfiguratorSerialComXPlaySettings, ControlerManagement.ControlerManagementItemOrigin.STATIC_VIEW);
                                ctrlSmallSetupConfiguratorSerialComXPlaySettings = null;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private bool CanExecutePortSettingsCommand(ICtrlRemoteClientPort _param)
        {
            bool result = true;

            return result;
        }

        public ICommand AddRemoteClientPortCommand
        {
            get
            {
                if (m_AddRemoteClientPortCommand == null)
                {
                    m_AddRemoteClientPortCommand = new DelegateCommand(ExecuteAddRemoteClientPortCommand, CanExecuteAddRemoteClientPortCommand);
                }

                return m_AddRemoteClientPortCommand;
            }
        }

        /// <summary>
        /// Adds an entry through the model first and sets ModifyPorts only afterwards. If
        /// AddRemoteClientPortEntry throws, the flag stays unchanged and the exception is logged.
        /// </summary>
        private void ExecuteAddRemoteClientPortCommand()
        {
            try
            {
                m_SmallConfig.AddRemoteClientPortEntry();
                m_SmallConfig.ModifyPorts = true;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private bool CanExecuteAddRemoteClientPortCommand()
        {
            bool result = true;

            return result;
        }

        public ICommand RemoveRemoteClientPortCommand
        {
            get
            {
                if (m_RemoveRemoteClientPortCommand == null)
                {
                    m_RemoveRemoteClientPortCommand = new DelegateCommand<IList>(ExecuteRemoveRemoteClientPortCommand, CanExecuteRemoveRemoteClientPortCommand);
                }

                return m_RemoveRemoteClientPortCommand;
            }
        }

        /// <summary>
        /// Deletes every selected port and sets ModifyPorts once per item. An empty list sets
        /// nothing, but CanExecuteRemoveRemoteClientPortCommand already blocks that case.
        /// </summary>
        private void ExecuteRemoveRemoteClientPortCommand(IList _Items)
        {
            try
            {
                foreach(ICtrlRemoteClientPort port in _Items)
                {
                    m_SmallConfig.ModifyPorts = true;
                    m_SmallConfig.DeleteRemoteClientPortEntry(port);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private bool CanExecuteRemoveRemoteClientPortCommand(IList _Items)
        {
            bool result = false;

            try
            {
                if (_Items != null)
                {
                    // Any non-empty selection enables removal, unlike the single-item rule used
                    // for users and XML units.
                    result = _Items.Count > 0;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return result;
        }

        public ICommand RefreshXMLUnitCommand
        {
            get
            {
                if (m_RefreshXMLUnitCommand == null)
                {
                    m_RefreshXMLUnitCommand = new DelegateCommand(ExecuteRefreshXMLUnitCommand, CanExecuteRefreshXMLUnitCommand);
                }

                return m_RefreshXMLUnitCommand;
            }
        }

        /// <summary>
        /// Reloads XML units from the logic layer while keeping units created in this session and
        /// the current default. rcRefresh converts to bool; on failure, the model is left as it
        /// was.
        /// </summary>
        private void ExecuteRefreshXMLUnitCommand()
        {
            try
            {
                ReturnCodeGeneric<ILogicSmallConfig> rcRefresh = m_LogicSmallSetupConfigurator.RefreshListXmlUnits(m_SmallConfig.CleanMode);
                if (rcRefresh)
                {
                    List<ICtrlXMLUnit> newXMLUnitList = new List<ICtrlXMLUnit>();
                    int defaultXmlID = -1;
                    bool hasDefault = false;
                    foreach (ICtrlXMLUnit xmlUnit in m_SmallConfig.XMLUnits)
                    {
                        // Units are split in two groups. Those with ID <= m_FirstNewXMLUnitID are
                        // kept aside to be re-appended later, and the check is skipped while that
                        // field still holds int.MinValue. Among the remaining units, the ID of the
                        // first one flagged Default is remembered. For example, with
                        // m_FirstNewXMLUnitID at -1 and IDs 0, 3 (default), -1, -2: the units -1
                        // and -2 are kept, and defaultXmlID becomes 3.
                        if (m_FirstNewXMLUnitID != int.MinValue && xmlUnit.ID <= m_FirstNewXMLUnitID)
                        {
                            newXMLUnitList.Add(xmlUnit);
                        }
                        else
                        {
                            if (!hasDefault && xmlUnit.Default)
                            {
                                defaultXmlID = xmlUnit.ID;
                                hasDefault = true;
                            }
                        }
                    }

                    // Replacement order: OtherXmlUnits, then clear, then rebuild from the
                    // refreshed logic units through the internal From, then append the kept units.
                    // The kept units therefore always end up after the reloaded ones.
                    m_SmallConfig.OtherXmlUnits = rcRefresh.ReturnValue.OtherXmlUnits;
                    m_SmallConfig.XMLUnits.Clear();
                    ((ICtrlObservableCollectionInternal<ICtrlXMLUnit, ICtrlXMLUnitInternal, ILogicXMLUnit>)m_SmallConfig.XMLUnits).From(rcRefresh.ReturnValue.XMLUnits);
                    m_SmallConfig.XMLUnits.AddRange(newXMLUnitList.ToList());

                    // Default is set again on the first reloaded unit with the remembered ID. If
                    // the refresh no longer contains that ID, no unit is marked here.
                    if (hasDefault)
                    {
                        foreach (ICtrlXMLUnit xmlUnit in m_SmallConfig.XMLUnits)
                        {
                            if (xmlUnit.ID == defaultXmlID)
                            {
                                xmlUnit.Default = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private bool CanExecuteRefreshXMLUnitCommand()
        {
            bool result = true;

            return result;
        }

        public ICommand SetDefaultXMLUnitCommand
        {
            get
            {
                if (m_SetDefaultXMLUnitCommand == null)
                {
                    m_SetDefaultXMLUnitCommand = new DelegateCommand<ICtrlXMLUnit>(ExecuteSetDefaultXMLUnitCommand, CanExecuteSetDefaultXMLUnitCommand);
                }

                return m_SetDefaultXMLUnitCommand;
            }
        }

        /// <summary>
        /// Acts only when _param is already flagged Default. It then clears Default on every other
        /// unit, so _param is left as the only default. If _param is not flagged, nothing changes.
        /// </summary>
        private void ExecuteSetDefaultXMLUnitCommand(ICtrlXMLUnit _param)
        {
            try
            {
                if (_param != null && _param.Default)
                {
                    foreach (ICtrlXMLUnit xmlUnit in m_SmallConfig.XMLUnits)
                    {
                        if (xmlUnit != _param && xmlUnit.Default)
                        {
                            xmlUnit.Default = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private bool CanExecuteSetDefaultXMLUnitCommand(ICtrlXMLUnit _param)
        {
            bool result = true;

            return result;
        }

        public ICommand AddXMLUnitCommand
        {
            get
            {
                if (m_AddXMLUnitCommand == null)
                {
                    m_AddXMLUnitCommand = new DelegateCommand(ExecuteAddXMLUnitCommand, CanExecuteAddXMLUnitCommand);
                }

                return m_AddXMLUnitCommand;
            }
        }

        /// <summary>
        /// Creates a placeholder unit whose ID comes from GetNextNewXMLUnitID. It is added at the
        /// end, selected through the last index from GetXMLUnitCount, and
        /// m_eListViewScrollToLastItem is raised with the new unit so the view can scroll to it.
        /// </summary>
        private void ExecuteAddXMLUnitCommand()
        {
            try
            {
                ICtrlXMLUnit xu = CtrlFactory.Instance.CreateICtrlXMLUnit("ExecuteAddXMLUnitCommand");
                xu.Name = "new XMLUnit";
                xu.ID = GetNextNewXMLUnitID();
                m_SmallConfig.XMLUnits.Add(xu);
                m_SmallConfig.SelectedXMLUnitIndex = GetXMLUnitCount() - 1;
                m_eListViewScrollToLastItem.RaiseEvent(this, xu);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private bool CanExecuteAddXMLUnitCommand()
        {
            bool result = true;

            return result;
        }

        public ICommand DeleteXMLUnitCommand
        {
            get
            {
                if (m_DeleteXMLUnitCommand == null)
                {
                    m_DeleteXMLUnitCommand = new DelegateCommand<IList>(ExecuteDeleteXMLUnitCommand, CanExecuteDeleteXMLUnitCommand);
                }

                return m_DeleteXMLUnitCommand;
            }
        }

        /// <summary>
        /// Deletes one XML unit. The OK-only message box is purely informational, so deletion
        /// always goes ahead after it closes.
        /// </summary>
        private void ExecuteDeleteXMLUnitCommand(IList _Items)
        {
            try
            {
                if (_Items.Count == 1)
                {
                    CtrlViewDispatcher.Instance.Show(Guid, "All targets/nearlines associated to the XML Unit deleted will be reset to 'Default XML Unit'.", "Delete XML Unit '" + ((ICtrlXMLUnit)_Items[0]).Name + "'", CtrlMessageBoxButton.OK, MessageBoxImage.Asterisk);
                    int index = m_SmallConfig.SelectedXMLUnitIndex;
                    // The ID is read before removal, so that every target and nearline that points
                    // to the deleted unit can have its XMLUnitID reset to 0.
                    int deletedXmlID = ((ICtrlXMLUnit)_Items[0]).ID;
                    foreach (ICtrlTarget target in m_SmallConfig.Targets)
                    {
                        if (target.XMLUnitID == deletedXmlID)
                        {
                            target.XMLUnitID = 0;
                        }
                    }
                    foreach (ICtrlStorage nearline in m_SmallConfig.Nearlines)
                    {
                        if (nearline.XMLUnitID == deletedXmlID)
                        {
                            nearline.XMLUnitID = 0;
                        }
                    }
                    // The selection is clamped the same way as for users, but using
                    // GetXMLUnitCount after removal. With 3 units and index 2, the count becomes
                    // 2; since 2 < 1 is false, the index becomes 1.
                    m_SmallConfig.XMLUnits.Remove((ICtrlXMLUnit)_Items[0]);
                    if (index < GetXMLUnitCount() - 1)
                    {
                        m_SmallConfig.SelectedXMLUnitIndex = index;
                    }
                    else
                    {
                        m_SmallConfig.SelectedXMLUnitIndex = GetXMLUnitCount() - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private bool CanExecuteDeleteXMLUnitCommand(IList _Items)
        {
            bool result = false;

            try
            {
                if (_Items != null)
                {
                    // Exactly one item of type ICtrlXMLUnit is required, which guarantees the
                    // casts in ExecuteDeleteXMLUnitCommand succeed.
                    result = _Items.Count == 1 && _Items[0] is ICtrlXMLUnit;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return result;
        }
        #endregion Commands

        #region Method
        /// <summary>
        /// Sorts RemoteClients and SelectedRemoteClients by NumUser in ascending order, then
        /// rotates entries with NumUser &lt;= 0 from the front to the end. For example, NumUser
        /// values -1, 3, 0, 2 sort to -1, 0, 2, 3 and rotate to 2, 3, -1, 0. Moved entries keep
        /// their relative order.
        /// </summary>
        private void SortRemoteClients()
        {
            try
            {
                ICtrlObservableCollection<ICtrlRemoteClient> sortRemoteClientsList = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlRemoteClient, ICtrlRemoteClientInternal, ILogicRemoteClient>("SortRemoteClients");
                // The sorted items are copied into a separate temporary collection before the
                // source is cleared, so clearing does not lose them. The same temporary collection
                // is cleared and reused for the selected list.
                sortRemoteClientsList.AddRange(m_SmallConfig.RemoteClients.OrderBy(rc => rc.NumUser).ToList());
                m_SmallConfig.RemoteClients.Clear();
                m_SmallConfig.RemoteClients.AddRange(sortRemoteClientsList);

                sortRemoteClientsList.Clear();
                sortRemoteClientsList.AddRange(m_SmallConfig.SelectedRemoteClients.OrderBy(rc => rc.NumUser).ToList());
                m_SmallConfig.SelectedRemoteClients.Clear();
                m_SmallConfig.SelectedRemoteClients.AddRange(sortRemoteClientsList);

                if (m_SmallConfig.RemoteClients.Count > 0)
                {
                    int moves = 0;
                    // The moves counter limits the rotation to one pass over the list. Without it,
                    // a list whose NumUser values are all <= 0 (for example 0, 0) would rotate
                    // forever; with it, the loop stops after 2 moves.
                    while (moves < m_SmallConfig.RemoteClients.Count && m_SmallConfig.RemoteClients[0].NumUser <= 0)
                    {
                        m_SmallConfig.RemoteClients.Move(0, m_SmallConfig.RemoteClients.Count - 1);
                        moves++;
                    }
                }

                if (m_SmallConfig.SelectedRemoteClients.Count > 0)
                {
                    int moves = 0;
                    while (moves < m_SmallConfig.SelectedRemoteClients.Count && m_SmallConfig.SelectedRemoteClients[0].NumUser <= 0)
                    {
                        m_SmallConfig.SelectedRemoteClients.Move(0, m_SmallConfig.SelectedRemoteClients.Count - 1);
                        moves++;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }
}
