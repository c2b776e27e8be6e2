/*
 * Provides the small setup configurator's commands for nearline storage, IP drives, port owners,
 * client selection and new users. Each command is a DelegateCommand that is created the first time
 * it is read, and it pairs an Execute method with a CanExecute method. The Execute methods change
 * the shared m_SmallConfig collections, flags and selection indexes. Some of them also show a
 * dispatcher view and destroy it in a finally block once the show call returns. Others raise
 * m_eListViewScrollToLastItem or m_eClientListBoxScrollInView so the view can scroll. Exceptions
 * in Execute and in the list-checking CanExecute methods are caught and logged under m_LogType, so
 * they never reach the WPF binding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Controls;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.ControlerManagement;
using TORBETOR.IPDirector.Infrastructure.InfraLog;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
    internal partial class SmallSetupConfigurator : GfxWPFModuleController, ICtrlSmallSetupConfigurator
    {
        /// <summary>
        /// The command is built on the first read and cached in m_NearlineSettingsCommand, so every
        /// binding shares one instance. Its parameter is the storage row whose settings are shown.
        /// The other command properties below follow the same pattern.
        /// </summary>
        public ICommand NearlineSettingsCommand
        {
            get
            {
                if (m_NearlineSettingsCommand == null)
                {
                    m_NearlineSettingsCommand = new DelegateCommand<ICtrlStorage>(ExecuteNearlineSettingsCommand, CanExecuteNearlineSettingsCommand);
                }
                return m_NearlineSettingsCommand;
            }
        }

        /// <summary>
        /// A null storage does nothing. Otherwise the nearline settings view is shown for the
        /// storage together with m_SmallConfig.XMLUnits. Nothing is read back from the view in this
        /// method.
        /// </summary>
        private void ExecuteNearlineSettingsCommand(ICtrlStorage _param)
        {
            ICtrlNearlineSettings view = null;

            try
            {
                if (_param != null)
                {
                    // show Easy Setup Configurator Nearline Settings View

                    view = CtrlViewDispatcher.Instance.ShowViewSmallSetupConfiguratorNearlineSettings(this.Guid, "EasySetupConfigurator", _param, m_SmallConfig.XMLUnits);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // If the dispatcher throws before returning, view is still null and nothing is
                // destroyed. Any view that was returned is destroyed with the FROM_LAUNCHER
                // origin, even when a later step throws.
                if (view != null)
                {
                    // destroy the view
                    CtrlFactory.Instance.Destroy(view, ControlerManagementItemOrigin.FROM_LAUNCHER);
                    view = null;
                }
            }
        }

        /// <summary>
        /// Always returns true, so the command stays enabled even for a null parameter.
        /// ExecuteNearlineSettingsCommand guards against null itself.
        /// </summary>
        private bool CanExecuteNearlineSettingsCommand(ICtrlStorage _param)
        {
            bool ret = true;

            return ret;
        }


        public ICommand AddNearlineCommand
        {
            get
            {
                if (m_AddNearlineCommand == null)
                {
                    m_AddNearlineCommand = new DelegateCommand(ExecuteAddNearlineCommand, CanExecuteAddNearlineCommand);
                }
                return m_AddNearlineCommand;
            }
        }

        /// <summary>
        /// Appends a new PHYSICAL_TAPE storage with a name that no existing nearline uses, selects
        /// it and asks the view to scroll to it.
        /// </summary>
        private void ExecuteAddNearlineCommand()
        {
            try
            {
                // The base name gets a number appended directly, with no space. Example: if "new
                // storage" and "new storage1" both exist, the first pass finds "new storage" and
                // renames the new one to "new storage1". The second pass finds that name and
                // renames it to "new storage2". The third pass finds no match, so the loop ends.
                string nearlineName = "new storage";
                ICtrlStorage nearline = CtrlFactory.Instance.CreateICtrlStorage("ExecuteAddNearlineCommand");
                nearline.Type = CIPRemoteConstants.StorageType.PHYSICAL_TAPE;
                nearline.Name = nearlineName;

                bool foundNearline = true;
                int nameModifier = 0;

                // The whole list is scanned again after each rename, because a suffixed name can
                // itself already be taken. Names are compared with ordinal, case-sensitive string
                // equality.
                while (foundNearline == true)
                {
                    foundNearline = false;

                    foreach (ICtrlStorage storage in m_SmallConfig.Nearlines)
                    {
                        if (storage.Name == nearline.Name)
                        {
                            foundNearline = true;    
                            break;
                        }
                    }

                    if (foundNearline == true)
                    {
                        nameModifier++;
                        nearline.Name = nearlineName + nameModifier.ToString();
                    }
                }

                // Add appends at the end, so Count - 1 is the new storage's index. The selection
                // is set before the scroll event is raised with the same object.
                m_SmallConfig.Nearlines.Add(nearline);
                m_SmallConfig.SelectedNearlineIndex = m_SmallConfig.Nearlines.Count - 1;

                // fire event to scroll to last item
                m_eListViewScrollToLastItem.RaiseEvent(this, nearline);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Always enabled, because adding needs no selection or input.
        /// </summary>
        private bool CanExecuteAddNearlineCommand()
        {
            bool ret = true;

            return ret;
        }     


        public ICommand DeleteNearlineCommand
        {
            get
            {
                if (m_DeleteNearlineCommand == null)
                {
                    m_DeleteNearlineCommand = new DelegateCommand<IList>(ExecuteDeleteNearlineCommand, CanExecuteDeleteNearlineCommand);
                }
                return m_DeleteNearlineCommand;
            }
        }

        /// <summary>
        /// Removes the single selected storage and keeps a nearby selection. A multi-item list is
        /// ignored. A null list throws here, and that exception is caught and logged.
        /// </summary>
        private void ExecuteDeleteNearlineCommand(IList _Items)
        {
            try
            {
                if (_Items.Count == 1)
                {
                    // The index is read before Remove, so the position the user had selected is
                    // kept no matter how the selection changes during removal.
                    int myIndex = m_SmallConfig.SelectedNearlineIndex;

                    m_SmallConfig.Nearlines.Remove((ICtrlStorage) _Items[0]);

                    // Example with 4 storages. If index 1 is selected, after removal Count is 3
                    // and 1 < 2, so index 1 stays selected and now points to the next item. If
                    // index 3 was selected, 3 < 2 is false, so index 2, the new last item, is
                    // chosen. If the list becomes empty, Count - 1 gives -1.
                    if (myIndex < (m_SmallConfig.Nearlines.Count - 1))
                    {
                        m_SmallConfig.SelectedNearlineIndex = myIndex;
                    }
                    else
                    {
                        m_SmallConfig.SelectedNearlineIndex = m_SmallConfig.Nearlines.Count - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The command is enabled only when exactly one item is selected and that item is an
        /// ICtrlStorage. A null list, an empty selection or a multi-selection disables it.
        /// </summary>
        private bool CanExecuteDeleteNearlineCommand(IList _Items)
        {
            bool ret = false;

            try
            {
                if (_Items != null)
                {
                    ret = (_Items.Count == 1 && (_Items[0] is ICtrlStorage));
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }


        public ICommand IPDriveSettingsCommand
        {
            get
            {
                if (m_IPDriveSettingsCommand == null)
                {
                    m_IPDriveSettingsCommand = new DelegateCommand<ICtrlIPDriveConfig>(ExecuteIPDriveSettingsCommand, CanExecuteIPDriveSettingsCommand);
                }
                return m_IPDriveSettingsCommand;
            }
        }

        /// <summary>
        /// A null parameter does nothing. Otherwise the IP drive settings view is shown for the
        /// given IP drive config with the XML unit list. After that the change flag and the default
        /// unit are adjusted.
        /// </summary>
        private void ExecuteIPDriveSettingsCommand(ICtrlIPDriveConfig _param)
        {
            ICtrlIPDriveSettings view = null;

            try
            {
                if (_param != null)
                {
                    // show Easy Setup Configurator IPDrive Settings View

                    view = CtrlViewDispatcher.Instance.ShowViewSmallSetupConfiguratorIPDriveSettings(this.Guid, "EasySetupConfigurator", _param, m_SmallConfig.XMLUnits);
                    // ModifyIPDrive is set whenever the view was shown without an exception,
                    // whether or not anything was edited in it.
                    m_SmallConfig.ModifyIPDrive = true;

                    // If DefaultXMLUnit is still 0 after the view closes, it is stored as -1.
                    if (_param.DefaultXMLUnit == 0)
                    {
                        _param.DefaultXMLUnit = -1;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (view != null)
                {
                    // destroy the view
                    CtrlFactory.Instance.Destroy(view, ControlerManagementItemOrigin.FROM_LAUNCHER);
                    view = null;
                }
            }
        }

        private bool CanExecuteIPDriveSettingsCommand(ICtrlIPDriveConfig _param)
        {
            bool ret = true;

            return ret;
        }   


        public ICommand AddIPDriveCommand
        {
            get
            {
                if (m_AddIPDriveCommand == null)
                {
                    m_AddIPDriveCommand = new DelegateCommand(ExecuteAddIPDriveCommand, CanExecuteAddIPDriveCommand);
                }
                return m_AddIPDriveCommand;
            }
        }

        /// <summary>
        /// Nothing changes unless AddIPDriveEntry reports success. After success, the change flag
        /// is set, the last position counted by GetIPDriveCount is selected, and the view is asked
        /// to scroll to m_SmallConfig.NewIPDriveEntry.
        /// </summary>
        private void ExecuteAddIPDriveCommand()
        {
            try
            {
                if (m_SmallConfig.AddIPDriveEntry() == true)
                {
                    m_SmallConfig.ModifyIPDrive = true;                   
                    // Example: if GetIPDriveCount returns 3 after the add, SelectedIPDriveIndex
                    // becomes 2.
                    m_SmallConfig.SelectedIPDriveIndex = GetIPDriveCount() - 1;
                    
                    // fire event to scroll to last item
                    m_eListViewScrollToLastItem.RaiseEvent(this, m_SmallConfig.NewIPDriveEntry);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private bool CanExecuteAddIPDriveCommand()
        {
            bool ret = true;

            return ret;
        }     


        public ICommand DeleteIPDriveCommand
        {
            get
            {
                if (m_DeleteIPDriveCommand == null)
                {
                    m_DeleteIPDriveCommand = new DelegateCommand<IList>(ExecuteDeleteIPDriveCommand, CanExecuteDeleteIPDriveCommand);
                }
                return m_DeleteIPDriveCommand;
            }
        }

        /// <summary>
        /// IP drive rows are ICtrlRemoteClient objects, which is why the selected item is cast to
        /// that type. As with nearlines, only a one-item selection is handled.
        /// </summary>
        private void ExecuteDeleteIPDriveCommand(IList _Items)
        {
            try
            {
                if (_Items.Count == 1)
                {
                    // The flag is set before deletion, so it is already raised even if
                    // DeleteIPDriveEntry throws. The tab's selected remote client is cleared
                    // afterwards, so it cannot keep pointing at the deleted entry.
                    m_SmallConfig.ModifyIPDrive = true;
                    
                    int myIndex = m_SmallConfig.SelectedIPDriveIndex;

                    m_SmallConfig.DeleteIPDriveEntry((ICtrlRemoteClient)_Items[0]);
                    m_SmallConfig.SelectedRemoteClientInIPDriveTab = null;

                    // The selection is recomputed from the count after deletion. Example: with 3
                    // drives and index 0 selected, the count drops to 2, and 0 < 1 keeps index 0.
                    // With index 2 selected, index 1 is chosen. With no drives left, the index is
                    // set to -1.
                    int count = GetIPDriveCount();

                    if (count == 0)
                    {
                        m_SmallConfig.SelectedIPDriveIndex = -1;
                    }
                    else if (myIndex < (count - 1))
                    {
                        m_SmallConfig.SelectedIPDriveIndex = myIndex;
                    }
                    else
                    {
                        m_SmallConfig.SelectedIPDriveIndex = count - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The command is enabled only when exactly one item is selected and that item is an
        /// ICtrlRemoteClient.
        /// </summary>
        private bool CanExecuteDeleteIPDriveCommand(IList _Items)
        {
            bool ret = false;

            try
            {
                if (_Items != null)
                {
                    ret = (_Items.Count == 1 && (_Items[0] is ICtrlRemoteClient));
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }


        public ICommand IPDriveRemoteClientChangedCommand
        {
            get
            {
                if (m_IPDriveRemoteClientChangedCommand == null)
                {
                    m_IPDriveRemoteClientChangedCommand = new DelegateCommand<SelectionChangedEventArgs>(ExecuteIPDriveRemoteClientChangedCommand, CanExecuteIPDriveRemoteClientChangedCommand);
                }
                return m_IPDriveRemoteClientChangedCommand;
            }
        }

        /// <summary>
        /// Handles a change of remote client for the new IP drive entry. The AutoStartIPDrive flag
        /// moves from the current NewIPDriveEntry to the chosen client, and the chosen client
        /// becomes NewIPDriveEntry.
        /// </summary>
        private void ExecuteIPDriveRemoteClientChangedCommand(SelectionChangedEventArgs _obj)
        {
            try
            {
                // Clearing the selection, selecting several items, or having no NewIPDriveEntry
                // all make this a no-op.
                if (_obj != null && _obj.AddedItems != null && _obj.AddedItems.Count == 1
                    && m_SmallConfig.NewIPDriveEntry != null)
                {
                    ICtrlRemoteClient newRemoteClient = (ICtrlRemoteClient)_obj.AddedItems[0];

                    if (newRemoteClient != m_SmallConfig.NewIPDriveEntry)
                    {
                        bool foundRemoteClient = false;

                        // Interface references are compared with ==, which is reference equality.
                        // The loop does not break; it only records whether the chosen client is
                        // already in SelectedRemoteClients with AutoStartIPDrive set.
                        foreach (ICtrlRemoteClient remoteClient in m_SmallConfig.SelectedRemoteClients)
                        {
                            if (newRemoteClient == remoteClient && remoteClient != null &&
                                remoteClient.IPDirectorConfig != null && remoteClient.IPDirectorConfig.AutoStartIPDrive == true)
                            {
                                foundRemoteClient = true;
                            }
                        }

                        // A client that already auto-starts an IP drive is left alone. Otherwise
                        // the old entry's flag is cleared before the new client's flag is set, so
                        // the flag sits on the new client afterwards.
                        if (foundRemoteClient == false)
                        {
                            m_SmallConfig.NewIPDriveEntry.IPDirectorConfig.AutoStartIPDrive = false;
                            newRemoteClient.IPDirectorConfig.AutoStartIPDrive = true;
                            m_SmallConfig.NewIPDriveEntry = newRemoteClient;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private bool CanExecuteIPDriveRemoteClientChangedCommand(SelectionChangedEventArgs _obj)
        {
            bool ret = true;

            return ret;
        }


        public ICommand PortRemoteClientChangedCommand
        {
            get
            {
                if (m_PortRemoteClientChangedCommand == null)
                {
                    m_PortRemoteClientChangedCommand = new DelegateCommand<SelectionChangedEventArgs>(ExecutePortRemoteClientChangedCommand, CanExecutePortRemoteClientChangedCommand);
                }
                return m_PortRemoteClientChangedCommand;
            }
        }

        private void ExecutePortRemoteClientChangedCommand(SelectionChangedEventArgs _obj)
        {
            // this command is executed when user changes the remote client for the new port entry

            // example:
            // u1 - COM1 (IPD setting)
            // u1 - COM2 (IPD setting)
            // u2 - COM1 (IPD setting)
            // u2 - COM2 (IPD setting)

            // if you change the remote client for the new port entry to u2, we need to check if u1s port entry needs to be changed
            // since u1 has u2s COM1 and u2 has u1s COM1
            
            try
            {
                // The command acts only on a real switch, where exactly one item was added and one
                // removed. A first fill, which has nothing removed, does nothing.
                if (_obj != null && _obj.AddedItems != null && _obj.AddedItems.Count == 1 && _obj.RemovedItems.Count == 1)
                {
                    ICtrlVtrEntryConfig removedCtrlVtrEntryConfig = null;
                    ICtrlRemoteConfig removedCtrlRemoteConfig = null;

                    ICtrlRemoteClient newRemoteClient = (ICtrlRemoteClient)_obj.AddedItems[0];

                    // Owners are matched by NumUser here, not by reference. Choosing a client with
                    // the same NumUser as the current owner changes nothing.
                    if (newRemoteClient.NumUser != m_SmallConfig.NewPortEntry.NumUser)
                    {
                        foreach (ICtrlRemoteClient remoteClient in m_SmallConfig.SelectedRemoteClients)
                        {
                            // Finds the current owner by NumUser and detaches the config that uses
                            // the entry's port. A Type equal to ApplicationTypeValues[2] is
                            // treated as VTR. Any other value is treated as an IP director remote
                            // config.
                            if (remoteClient != null && remoteClient.NumUser == m_SmallConfig.NewPortEntry.NumUser)
                            {                                                               
                                if (m_SmallConfig.NewPortEntry.Type == m_SmallConfig.NewPortEntry.ApplicationTypeValues[2]) // VTR
                                {
                                    foreach (ICtrlVtrEntryConfig vtrEntryConfig in remoteClient.VtrEngineConfig.VtrEntries)
                                    {
                                        if (vtrEntryConfig.ComPort == m_SmallConfig.NewPortEntry.Port)
                                        {
                                            removedCtrlVtrEntryConfig = vtrEntryConfig;
                                            // The loop breaks right after Remove. Continuing a
                                            // foreach over a standard .NET collection after
                                            // changing it would throw.
                                            remoteClient.VtrEngineConfig.VtrEntries.Remove(vtrEntryConfig);
                                            break;
                                        }
                                    }                                   
                                }
                                else // IPD
                                {
                                    foreach (ICtrlRemoteConfig remoteConfig in remoteClient.IPDirectorConfig.RemoteConfigList)
                                    {
                                        if (remoteConfig.ComPort == m_SmallConfig.NewPortEntry.Port)
                                        {
                                            removedCtrlRemoteConfig = remoteConfig;
                                            remoteClient.IPDirectorConfig.RemoteConfigList.Remove(remoteConfig);
                                            break;
                                        }
                                    }
                                }

                                // Stops at the first owner that actually had a matching config. If
                                // nothing matched, the remaining clients with the same NumUser are
                                // also tried.
                                if (removedCtrlVtrEntryConfig != null || removedCtrlRemoteConfig != null)
                                {
                                    break;
                                }
                            }
                        }

                        // The entry is moved to the new client first. The free-port branch below
                        // may move it again to the client that finally receives the config.
                        m_SmallConfig.NewPortEntry.NumUser = newRemoteClient.NumUser;
                        m_SmallConfig.NewPortEntry.MachineName = newRemoteClient.MachineName;
                        m_SmallConfig.NewPortEntry.parentRemoteClient = newRemoteClient;

                        // find another user with matching port
                        // example:
                        // u1 - COM1
                        // u1 - COM2
                        // u2 - COM1
                        // u2 - COM2

                        // if u1s COM1 was changed to u2s COM1, search for a free port in u2
                        // if there is one assigned it to u2
                        // if not, search for free port in u1
                        bool doBreak = false;
                        // searchLoop stays true while the detached config still needs a home.
                        // doBreak becomes true when its COM port is already used on the target
                        // client, by either a VTR entry or an IP director entry.
                        bool searchLoop = true;
                        List<string> freePorts;

                        // Only the first client whose NumUser matches the new owner is processed,
                        // because the break at the end of the if always runs.
                        foreach (ICtrlRemoteClient secondRemoteClient in m_SmallConfig.SelectedRemoteClients)
                        {
                            if (secondRemoteClient != null && secondRemoteClient.NumUser == newRemoteClient.NumUser)
                            {
                                // check vtr entry first
                                if (removedCtrlVtrEntryConfig != null)
                                {
                                    // A COM port is shared between VTR entries and IP director
                                    // entries, so both lists are checked for a clash. Example:
                                    // u1's VTR on COM1 moves to u2, and u2 already uses COM1.
                                    // doBreak becomes true and the config is not added directly,
                                    // so a free port is searched for instead.
                                    foreach (ICtrlVtrEntryConfig secondVtrEntryConfig in secondRemoteClient.VtrEngineConfig.VtrEntries)
                                    {
                                        if (secondVtrEntryConfig.ComPort == removedCtrlVtrEntryConfig.ComPort)
                                        {
                                            doBreak = true;
                                            break;
                                        }
                                    }

                                    foreach (ICtrlRemoteConfig secondRemoteConfig in secondRemoteClient.IPDirectorConfig.RemoteConfigList)
                                    {
                                        if (secondRemoteConfig.ComPort == removedCtrlVtrEntryConfig.ComPort)
                                        {
                                            doBreak = true;
                                            break;
                                        }
                                    }

                                    if (doBreak == false)
                                    {
                                        secondRemoteClient.VtrEngineConfig.VtrEntries.Add(removedCtrlVtrEntryConfig);
                                        searchLoop = false;
                                    }
                                }

                                // The searchLoop check prevents this branch from running once a
                                // VTR config has already been placed.
                                if (removedCtrlRemoteConfig != null && searchLoop == true)
                                {
                                    foreach (ICtrlRemoteConfig secondRemoteConfig in secondRemoteClient.IPDirectorConfig.RemoteConfigList)
                                    {
                                        if (secondRemoteConfig.ComPort == removedCtrlRemoteConfig.ComPort)
                                        {
                                            doBreak = true;
                                            break;
                                        }
                                    }

                                    foreach (ICtrlVtrEntryConfig secondVtrEntryConfig in secondRemoteClient.VtrEngineConfig.VtrEntries)
                                    {
                                        if (secondVtrEntryConfig.ComPort == removedCtrlRemoteConfig.ComPort)
                                        {
                                            doBreak = true;
                                            break;
                                        }
                                    }

                                    if (doBreak == false)
                                    {
                                        secondRemoteClient.IPDirectorConfig.RemoteConfigList.Add(removedCtrlRemoteConfig);
                                        searchLoop = false;
                                    }
                                }

                                // This is reached when there was a clash, or when nothing was
                                // detached. In both cases the first free port of the target client
                                // is tried.
                                if (searchLoop == true)
                                {
                                    freePorts = secondRemoteClient.GetFreePorts("");

                                    // Example: if u2 reports the free ports COM3 and COM4, the
                                    // detached config takes COM3 and is added to u2. The entry's
                                    // Port and its underlying config's ComPort are both set to
                                    // COM3 so they agree.
                                    if (freePorts.Count > 0)
                                    {
                                        // we found a second remote client with a free port on it, add it there
                                        if (removedCtrlVtrEntryConfig != null)
                                        {
                                            // The entry's owner, user number and port are all
                                            // rewritten between UpdateOtherPorts false and
                                            // UpdateOtherPorts true. The VtrConfig port is kept
                                            // the same as the entry's Port.
                                            removedCtrlVtrEntryConfig.ComPort = freePorts[0];
                                            secondRemoteClient.VtrEngineConfig.VtrEntries.Add(removedCtrlVtrEntryConfig);
                                            m_SmallConfig.NewPortEntry.UpdateOtherPorts = false;
                                            m_SmallConfig.NewPortEntry.MachineName = secondRemoteClient.MachineName;
                                            m_SmallConfig.NewPortEntry.parentRemoteClient = secondRemoteClient;
                                            m_SmallConfig.NewPortEntry.NumUser = secondRemoteClient.NumUser;
                                            m_SmallConfig.NewPortEntry.Port = removedCtrlVtrEntryConfig.ComPort;
                                            m_SmallConfig.NewPortEntry.VtrConfig.ComPort = removedCtrlVtrEntryConfig.ComPort;
                                            m_SmallConfig.NewPortEntry.UpdateOtherPorts = true;
                                        }
                                        else if (removedCtrlRemoteConfig != null)
                                        {
                                            // This is the same placement as the VTR branch,
                                            // applied to the IP director remote config list and
                                            // the entry's RemoteConfig.
                                            removedCtrlRemoteConfig.ComPort = freePorts[0];
                                            secondRemoteClient.IPDirectorConfig.RemoteConfigList.Add(removedCtrlRemoteConfig);
                                            m_SmallConfig.NewPortEntry.UpdateOtherPorts = false;
                                            m_SmallConfig.NewPortEntry.MachineName = secondRemoteClient.MachineName;
                                            m_SmallConfig.NewPortEntry.parentRemoteClient = secondRemoteClient;
                                            m_SmallConfig.NewPortEntry.NumUser = secondRemoteClient.NumUser;
                                            m_SmallConfig.NewPortEntry.Port = removedCtrlRemoteConfig.ComPort;
                                            m_SmallConfig.NewPortEntry.RemoteConfig.ComPort = removedCtrlRemoteConfig.ComPort;
                                            m_SmallConfig.NewPortEntry.UpdateOtherPorts = true;
                                        }

                                        // Placement is finished, so the refresh below will run.
                                        // When no free port exists, NewPortEntry is set to null,
                                        // and the detached config is not added back to any client
                                        // in that case.
                                        searchLoop = false;
                                    }
                                    else
                                    {
                                        // we did not find a free port, delete the port entry
                                        m_SmallConfig.NewPortEntry = null;
                                    }
                                }

                                // Raises the selected-clients change only when a clash was seen or
                                // the config was placed, so the view redraws the port lists.
                                if (doBreak == true || searchLoop == false)
                                {
                                    // if we found a new setting, or are no longer looking, update view
                                    m_SmallConfig.RaisePropertyChangedOnSelectedRemoteClients();
                                }
                                // This break always runs, so at most one client with the new
                                // NumUser is processed.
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

        private bool CanExecutePortRemoteClientChangedCommand(SelectionChangedEventArgs _obj)
        {
            bool ret = true;

            return ret;
        }


        public ICommand ClientSelectionChangedCommand
        {
            get
            {
                if (m_ClientSelectionChangedCommand == null)
                {
                    m_ClientSelectionChangedCommand = new DelegateCommand<SelectionChangedEventArgs>(ExecuteClientSelectionChangedCommand, CanExecuteClientSelectionChangedCommand);
                }
                return m_ClientSelectionChangedCommand;
            }
        }

        /// <summary>
        /// Makes no state change. It passes the selection arguments unchanged to the view through
        /// m_eClientListBoxScrollInView.
        /// </summary>
        private void ExecuteClientSelectionChangedCommand(SelectionChangedEventArgs _obj)
        {
            try
            {
                // fire event to be handled in view
                m_eClientListBoxScrollInView.RaiseEvent(this, _obj);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private bool CanExecuteClientSelectionChangedCommand(SelectionChangedEventArgs _obj)
        {
            bool ret = true;

            return ret;
        }


        public ICommand AddUserCommand
        {
            get
            {
                if (m_AddUserCommand == null)
                {
                    m_AddUserCommand = new DelegateCommand(ExecuteAddUserCommand, CanExecuteAddUserCommand);
                }
                return m_AddUserCommand;
            }
        }

        /// <summary>
        /// Shows the new-user view with the current user list and CleanMode, then reads
        /// DialogResult after the show call returns. A new easy-setup user is added only when the
        /// result is ReturnCode.OK.
        /// </summary>
        private void ExecuteAddUserCommand()
        {
            ICtrlNewUser view = null;
            ReturnCode result = ReturnCode.NOT_OK;

            try
            {
                // If showing the view throws, view stays null, the exception is logged, and no
                // user is added.
                view = CtrlViewDispatcher.Instance.ShowViewSmallSetupConfiguratorNewUser(this.Guid, "EasySetupConfigurator", m_SmallConfig.Users, m_SmallConfig.CleanMode);
                result = view.DialogResult;

                if (result == ReturnCode.OK)
                {
                    // Create new user object
                    ICtrlUser newUser = CtrlFactory.Instance.CreateICtrlUser("ExecuteAddUserCommand");
                    newUser.Login = view.UserName;
                    newUser.Password = view.Password;
                    newUser.Type = CIPRemoteConstants.UserType.USR_TYPE_EASY_SETUP;

                    // Example: a profile ID of 3 adds 3 to UserProfileIDs. A profile ID of 0 marks
                    // the user as admin instead. A negative ID gives the user neither a profile
                    // nor admin rights.
                    if (view.UserProfileID > 0)
                    {
                        // set the profile
                        newUser.UserProfileIDs.Add(view.UserProfileID);
                    }
                    else if (view.UserProfileID == 0)
                    {
                        // set as admin
                        newUser.IsAdmin = true;
                    }

                    // add the new user
                    m_SmallConfig.Users.Add(newUser);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (view != null)
                {
                    // destroy the view
                    CtrlFactory.Instance.Destroy(view, ControlerManagementItemOrigin.FROM_LAUNCHER);
                    view = null;
                }
            }
        }

        /// <summary>
        /// Always enabled. Name checks are left to the new-user view, which receives the existing
        /// Users list.
        /// </summary>
        private bool CanExecuteAddUserCommand()
        {
            bool ret = true;

            return ret;
        }         
    }
}
