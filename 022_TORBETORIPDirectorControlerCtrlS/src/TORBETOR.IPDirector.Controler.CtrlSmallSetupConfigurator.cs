/*
 * Controller part of a small setup configurator that keeps two ordered lists in m_SmallConfig: the
 * selected remote clients, which mirror the order of RemoteClients, and the export targets shown
 * in a list view. Commands are built lazily as DelegateCommand instances and bound by the view,
 * which passes in the selected items, a target or a column name. Target selection is held in
 * SelectedTargetIndex, a position that skips Desktop entries, so GetCurrentTarget and
 * SetCurrentTarget convert between it and positions in Targets around sorting. Add and sort raise
 * m_eListViewScrollToLastItem so the view can scroll to the affected target. Every method logs
 * exceptions through the shared log instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.ControlerManagement;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
    internal partial class SmallSetupConfigurator : GfxWPFModuleController, ICtrlSmallSetupConfigurator
    {
        /// <summary>
        /// Can the MoveComputerDown command be executed?
        /// </summary>
        private bool CanExecuteMoveComputerDownCommand(IList _Items)
        {
            // Stays false when the list is null or an exception is caught, so the command is
            // disabled in those cases.
            bool bCanExecute = false;
            try
            {
                if (_Items != null)
                {
                    // Needs at least one selected item and a selected client that is not the last
                    // one. With 4 clients, index 2 gives 2 < 3 (enabled) and index 3 gives 3 < 3
                    // (disabled).
                    bCanExecute = _Items.Count > 0 &&
                                  m_SmallConfig.SelectedClientIndex < m_SmallConfig.RemoteClients.Count - 1;
                }
            }
            catch (Exception handledException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, handledException);
            }
            return bCanExecute;
        }

        /// <summary>
        /// Inserts a client into SelectedRemoteClients at the position that keeps the selection in
        /// the same relative order as RemoteClients. Clients are matched by SerialNumber, not by
        /// reference, when looking for a neighbour already selected.
        /// </summary>
        private void AddSelectedRemoteClient(ICtrlRemoteClient _client)
        {
            try
            {
                bool bFind = false;
                int iIndex = 0;

                // The first selected client needs no ordering.
                if (m_SmallConfig.SelectedRemoteClients.Count == 0)
                {
                    m_SmallConfig.SelectedRemoteClients.Add(_client);
                }
                else
                {
                    // IndexOf returns -1 for a client not in RemoteClients; that case skips the
                    // first branch, and the backward loop then starts at -2, does not run, and the
                    // client goes to the front.
                    int iRemoteClientIndex = m_SmallConfig.RemoteClients.IndexOf(_client);
                    // A client that is first in RemoteClients must precede every selected client.
                    if (iRemoteClientIndex == 0)
                    {
                        m_SmallConfig.SelectedRemoteClients.Insert(0, _client);
                    }
                    else if (iRemoteClientIndex == m_SmallConfig.RemoteClients.Count - 1)
                    {
                        // A client that is last in RemoteClients must follow every selected
                        // client.
                        m_SmallConfig.SelectedRemoteClients.Add(_client);
                    }
                    else
                    {
                        bFind = false;
                        int iTrouve = -1;
                        // Walks backward from the client just before this one in RemoteClients to
                        // find the nearest preceding client that is already selected. Example:
                        // RemoteClients [A,B,C,D], selection [A,D], adding C: index 1 (B) is not
                        // selected, index 0 (A) is found at j = 0, so C is inserted at 1, giving
                        // [A,C,D].
                        for (iIndex = iRemoteClientIndex - 1; iIndex >= 0; iIndex--)
                        {
                            for(int j = 0; j<m_SmallConfig.SelectedRemoteClients.Count ;j++)
                            {
                                // Inner scan over the current selection; iTrouve keeps the
                                // selection position of the match.
                                if (m_SmallConfig.RemoteClients[iIndex].SerialNumber == m_SmallConfig.SelectedRemoteClients[j].SerialNumber)
                                {
                                    iTrouve = j;
                                    break;
                                }
                            }
                            // The outer loop stops at the first match, so the client goes right
                            // after its closest selected predecessor.
                            if (iTrouve >= 0)
                            {
                                // Append when the predecessor is the last selected entry, since
                                // Insert at Count is not used here.
                                if (iTrouve + 1 < m_SmallConfig.SelectedRemoteClients.Count)
                                {
                                    m_SmallConfig.SelectedRemoteClients.Insert(iTrouve + 1, _client);
                                }
                                else
                                {
                                    m_SmallConfig.SelectedRemoteClients.Add(_client);
                                }
                                bFind = true;
                                break;
                            }
                        }
                        // No earlier client is selected, so this client comes before all current
                        // selections.
                        if (!bFind)
                        {
                            m_SmallConfig.SelectedRemoteClients.Insert(0, _client);
                        }
                    }
                }
            }
            catch (Exception handledException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, handledException);
            }
        }

        /// <summary>
        /// Controller internal TargetSettings Command Action
        /// </summary>
        public ICommand TargetSettingsCommand
        {
            get
            {
                // Created once on first access and reused, so the view always binds to the same
                // command object.
                if (m_TargetSettingsCommand == null)
                {
                    m_TargetSettingsCommand =
                        new DelegateCommand<ICtrlTarget>(ExecuteTargetSettingsCommand,
                                                    CanExecuteTargetSettingsCommand);
                }
                return m_TargetSettingsCommand;
            }
        }

        /// <summary>
        /// Opens the settings view that matches the target's CtrlType, passing the target and
        /// m_SmallConfig.XMLUnits. A null target does nothing.
        /// </summary>
        private void ExecuteTargetSettingsCommand(ICtrlTarget _param)
        {
            try
            {
                if (_param != null)
                {
                    // Each handled type follows the same pattern: show the view through
                    // CtrlViewDispatcher, log any exception, then destroy the returned view
                    // through CtrlFactory in the finally block.
                    switch (_param.CtrlType)
                    {
                        // CloudFile and Desktop targets have no settings view, and any type not
                        // listed also falls through without action.
                        case CtrlTargetType.CloudFile: break;
                        case CtrlTargetType.Desktop: break;
                        // MasterControl, TransferManager and BraverenInteroperability all return
                        // ICtrlBraverenTargetSettings, but each uses its own dispatcher method.
                        case CtrlTargetType.MasterControl:
                        {
                                ICtrlBraverenTargetSettings oView = null;
                            try
                            {
                                oView = CtrlViewDispatcher.Instance.ShowViewSmallSetupConfiguratorBraverenSATargetSettings(Guid, "EasySetupConfigurator", _param, m_SmallConfig.XMLUnits);
                            }
                            catch (Exception handledException)
                            {
                                InfraStaticPublic.Instance.Log.AddException(m_LogType, handledException);
                            }
                            finally
                            {
                                // If the show call threw, oView is still null and nothing is
                                // destroyed; otherwise the view is destroyed once the call
                                // returns.
                                if (oView != null)
                                {
                                    CtrlFactory.Instance.Destroy(oView, ControlerManagementItemOrigin.CONTROLEROTHERGUIDSENDMESSAGE);
                                    oView = null;
                                }
                            }
                        }
                        break;
                        case CtrlTargetType.TransferManager:
                        {
                                ICtrlBraverenTargetSettings oView = null;
                            try
                            {
                                oView = CtrlViewDispatcher.Instance.ShowViewSmallSetupConfiguratorBraverenTMTargetSettings(Guid, "EasySetupConfigurator", _param, m_SmallConfig.XMLUnits);
                            }
                            catch (Exception handledException)
                            {
                                InfraStaticPublic.Instance.Log.AddException(m_LogType, handledException);
                            }
                            finally
                            {
                                if (oView != null)
                                {
                                    CtrlFactory.Instance.Destroy(oView, ControlerManagementItemOrigin.CONTROLEROTHERGUIDSENDMESSAGE);
                                    oView = null;
                                }
                            }
                        }
                        break;
                        case CtrlTargetType.BraverenInteroperability:
                        {
                                ICtrlBraverenTargetSettings oView = null;
                            try
                            {
                                oView = CtrlViewDispatcher.Instance.ShowViewSmallSetupConfiguratorBraverenTargetSettings(Guid, "EasySetupConfigurator", _param, m_SmallConfig.XMLUnits);
                            }
                            catch (Exception handledException)
                            {
                                InfraStaticPublic.Instance.Log.AddException(m_LogType, handledException);
                            }
                            finally
                            {
                                if (oView != null)
                                {
                                    CtrlFactory.Instance.Destroy(oView, ControlerManagementItemOrigin.CONTROLEROTHERGUIDSENDMESSAGE);
                                    oView = null;
                                }
                            }
                        }
                        break;
                        case CtrlTargetType.CEFile:
                        {
                                ICtrlCETargetSettings oView = null;
                            try
                            {
                                oView = CtrlViewDispatcher.Instance.ShowViewSmallSetupConfiguratorCETargetSettings(Guid, "EasySetupConfigurator", _param, m_SmallConfig.XMLUnits);
                            }
                            catch (Exception handledException)
                            {
                                InfraStaticPublic.Instance.Log.AddException(m_LogType, handledException);
                            }
                            finally
                            {
                                if (oView != null)
                                {
                                    CtrlFactory.Instance.Destroy(oView, ControlerManagementItemOrigin.CONTROLEROTHERGUIDSENDMESSAGE);
                                    oView = null;
                                }
                            }
                        }
                        break;
                        case CtrlTargetType.FCPFile:
                        {
                            ICtrlFCPTargetSettings oView = null;
                            try
                            {
                                oView = CtrlViewDispatcher.Instance.ShowViewSmallSetupConfiguratorFCPTargetSettings(Guid, "EasySetupConfigurator", _param, m_SmallConfig.XMLUnits);
                            }
                            catch (Exception handledException)
                            {
                                InfraStaticPublic.Instance.Log.AddException(m_LogType, handledException);
                            }
                            finally
                            {
                                if (oView != null)
                                {
                                    CtrlFactory.Instance.Destroy(oView, ControlerManagementItemOrigin.CONTROLEROTHERGUIDSENDMESSAGE);
                                    oView = null;
                                }
                            }
                        }
                        break;
                        case CtrlTargetType.File:
                        {
                                ICtrlFileTargetSettings oView = null;
                            try
                            {
                                oView = CtrlViewDispatcher.Instance.ShowViewSmallSetupConfiguratorFileTargetSettings(Guid, "EasySetupConfigurator", _param, m_SmallConfig.XMLUnits);
                            }
                            catch (Exception handledException)
                            {
                                InfraStaticPublic.Instance.Log.AddException(m_LogType, handledException);
                            }
                            finally
                            {
                                if (oView != null)
                                {
                                    CtrlFactory.Instance.Destroy(oView, ControlerManagementItemOrigin.CONTROLEROTHERGUIDSENDMESSAGE);
                                    oView = null;
                                }
                            }
                        }
                        break;
                        case CtrlTargetType.XTFile:
                        {
                                ICtrlXTTargetSettings oView = null;
                            try
                            {
                                oView = CtrlViewDispatcher.Instance.ShowViewSmallSetupConfiguratorXTTargetSettings(Guid, "EasySetupConfigurator", _param, m_SmallConfig.XMLUnits);
                            }
                            catch (Exception handledException)
                            {
                                InfraStaticPublic.Instance.Log.AddException(m_LogType, handledException);
                            }
                            finally
                            {
                                if (oView != null)
                                {
                                    CtrlFactory.Instance.Destroy(oView, ControlerManagementItemOrigin.CONTROLEROTHERGUIDSENDMESSAGE);
                                    oView = null;
                                }
                            }
                        }
                        break;
                    }
                }
            }
            catch (Exception handledException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, handledException);
            }
        }
        
        /// <summary>
        /// Always true, so the command is enabled for any parameter, including null, which the
        /// execute method ignores.
        /// </summary>
        private bool CanExecuteTargetSettingsCommand(ICtrlTarget _param)
        {
            bool bCanExecute = true;
            return bCanExecute;
        }

        /// <summary>
        /// Controller internal AddTarget Command Action
        /// </summary>
        public ICommand AddTargetCommand
        {
            get
            {
                // Lazily created once, like the other command properties.
                if (m_AddTargetCommand == null)
                {
                    m_AddTargetCommand =
                        new DelegateCommand(ExecuteAddTargetCommand,
                                                    CanExecuteAddTargetCommand);
                }
                return m_AddTargetCommand;
            }
        }
        /// <summary>
        /// Create an new target when user click on Add button
        /// </summary>
        private void ExecuteAddTargetCommand()
        {
            try
            {
                // The new target gets fixed defaults: File type, textual playlist export, MXF
                // wrapping and XML metadata on.
                ICtrlTarget oNewTarget = CtrlFactory.Instance.CreateICtrlTarget("ExecuteAddTargetCommand");
                oNewTarget.Name = "new target";
                oNewTarget.PLExportType = CIPRemoteConstants.PlExportType.TEXTUALPLAYLIST;
                oNewTarget.WrappingFormat = CIPRemoteConstants.XFileWrappingFormat.MXF;
                oNewTarget.CtrlType = CtrlTargetType.File;

                //force XML_Metadata at true
                oNewTarget.XMLMetaData = true;

                m_SmallConfig.Targets.Add(oNewTarget);
                // Selects the new target by index, which assumes it is counted last by
                // GetTargetCount.
                m_SmallConfig.SelectedTargetIndex = GetTargetCount() - 1;
                // Lets the view scroll the list to the target just added.
                m_eListViewScrollToLastItem.RaiseEvent(this, oNewTarget);              
            }
            catch (Exception handledException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, handledException);
            }
        }

        /// <summary>
        /// Always true: adding a target has no precondition.
        /// </summary>
        private bool CanExecuteAddTargetCommand()
        {
            bool bCanExecute = true;
            return bCanExecute;
        }

        /// <summary>
        /// Controller internal Delete Target Command
        /// </summary>
        public ICommand DeleteTargetCommand
        {
            get
            {
                if (m_DeleteTargetCommand == null)
                {
                    m_DeleteTargetCommand =
                        new DelegateCommand<IList>(ExecuteDeleteTargetCommand,
                                                    CanExecuteDeleteTargetCommand);
                }
                return m_DeleteTargetCommand;
            }
        }

        /// <summary>
        /// delete the selected target
        /// </summary>
        /// <param name="_Items">selected item to be deleted</param>
        private void ExecuteDeleteTargetCommand(IList _Items)
        {
            // A null list throws on Count and ends in the catch below; more than one item does
            // nothing.
            try
            {
                if (_Items.Count == 1)
                {
                    // The selected index is read before removal because removing an item shifts
                    // the positions after it.
                    int iSelectedTargetIndex = m_SmallConfig.SelectedTargetIndex;

                    // The item is removed by reference, whatever its relation to
                    // SelectedTargetIndex.
                    m_SmallConfig.Targets.Remove((ICtrlTarget)_Items[0]);

                    // Keeps the old index while it is still in range, otherwise moves to the last
                    // target. Example with 3 targets: selected 0, after removal the count is 2 and
                    // 0 < 1 keeps 0; selected 2 gives 2 < 1 false, so the index becomes 1.
                    if (iSelectedTargetIndex < GetTargetCount() - 1)
                    {
                        m_SmallConfig.SelectedTargetIndex = iSelectedTargetIndex;
                    }
                    else
                    {
                        // When the last target is removed this sets the index to GetTargetCount()
                        // - 1, which is -1 for an empty list.
                        m_SmallConfig.SelectedTargetIndex = GetTargetCount() - 1;
                    }
                }
            }
            catch (Exception handledException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, handledException);
            }
        }

        /// <summary>
        /// Enabled only for exactly one selected item that is an ICtrlTarget; the cast in the
        /// execute method relies on this check.
        /// </summary>
        private bool CanExecuteDeleteTargetCommand(IList _Items)
        {
            bool bCanExecute = false;
            try
            {
                if (_Items != null)
                {
                    bCanExecute = _Items.Count == 1 && _Items[0] is ICtrlTarget;
                }
            }
            catch (Exception handledException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, handledException);
            }
            return bCanExecute;
        }

        /// <summary>
        /// Controller internal sort command
        /// </summary>
        public ICommand SortTargetCommand
        {
            get
            {
                // The parameter is the column name of the clicked list header.
                if (m_SortTargetCommand == null)
                {
                    m_SortTargetCommand = new DelegateCommand<string>(ExecuteSortTargetCommand, CanExecuteSortTargetCommand);
                }
                return m_SortTargetCommand;
            }
        }

        /// <summary>
        /// Get the current target from the provided index. Use the same function for small and large client because "Desktop" target can appear
        /// in the list, but not can be selected, so major difference compare to index in list have to be count.
        /// </summary>
        /// <param name="_listViewIndex">provide the opened view index to retrieve the target index away from Desktop (no selectable)</param>
        /// <returns>The target correspond to view index</returns>
        private ICtrlTarget GetCurrentTarget(int _listViewIndex)
        {
            ICtrlTarget oCurrentTarget = null;

            try
            {
                int iTarget = 0;
                int iUnsettableTarget = 0;

                // A negative index and any index at or beyond Targets.Count return null, so
                // nothing is restored after a sort in those cases.
                if (_listViewIndex >= 0 && _listViewIndex < m_SmallConfig.Targets.Count)
                {
                    // If fewer than _listViewIndex + 1 non-Desktop targets exist, the loop ends
                    // without a match and null is returned.
                    for (int i = 0; i < m_SmallConfig.Targets.Count; i++)
                    {
                        // Will not take Desktop
                        if (m_SmallConfig.Targets[i].CtrlType != CtrlTargetType.Desktop)
                        {
                            // iTarget counts non-Desktop targets passed so far; the target is
                            // taken when that count equals the requested index.
                            if (iTarget != _listViewIndex)
                            {
                                iTarget++;
                                continue;
                            }
                            // At this point i equals _listViewIndex + iUnsettableTarget, because
                            // every earlier entry was counted either as a skipped target or as a
                            // Desktop.
                            oCurrentTarget = m_SmallConfig.Targets[_listViewIndex + iUnsettableTarget];
                            break;
                        }
                        else
                        {
                            // Desktop entries are counted so they can be added back when
                            // converting to a position in Targets.
                            iUnsettableTarget++;
                        }
                    }
                }
            }
            catch (Exception handledException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, handledException);
            }

            return oCurrentTarget;
        }

        /// <summary>
        /// Set the current target in the view. Sort command need it.
        /// </summary>
        /// <param name="_currentTarget">target who need to be selected in the view</param>
        private void SetCurrentTarget(ICtrlTarget _currentTarget)
        {
            try
            {
                // Stays 0 when the target is null or not found, so the first selectable target is
                // selected in that case.
                int iIndex = 0;

                if (_currentTarget != null)
                {
                    int iDesktopCount = 0;
                    for (int i = 0; i < m_SmallConfig.Targets.Count; i++)
                    {
                        // Counted before the identity check, so a Desktop target found here would
                        // also count itself.
                        if (m_SmallConfig.Targets[i].CtrlType == CtrlTargetType.Desktop)
                        {
                            iDesktopCount++;
                        }

                        // Compared by reference, so the same object must still be in Targets after
                        // the sort.
                        if (m_SmallConfig.Targets[i] == _currentTarget)
                        {
                            // Example: Targets [Desktop, A, B] and target B: one Desktop is
                            // counted, i is 2, so the index becomes 1.
                            iIndex = i - iDesktopCount;
                            break;
                        }
                    }
                }

                // Always written, even when nothing matched, so the selection is reset rather than
                // left stale.
                m_SmallConfig.SelectedTargetIndex = iIndex;
            }
            catch (Exception handledException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, handledException);
            }
        }

        /// <summary>
        /// Sorts Targets by one of three column names, toggling direction on repeated clicks of the
        /// same column, and keeps the previously selected target selected afterwards.
        /// </summary>
        private void ExecuteSortTargetCommand(string _colName)
        {
            try
            {
                // An empty name does nothing; a null name throws here and is logged by the catch.
                if (_colName.Length > 0)
                {
                    //Save the current target to be able to select it after sort is done
                    ICtrlTarget currentTarget = GetCurrentTarget(m_SmallConfig.SelectedTargetIndex);

                    //toggle the sorting indicator
                    ListSortDirection toToggle = ListSortDirection.Ascending;
                    // Only a second click on the same column while ascending switches to
                    // descending. A new column, or the same column while descending, sorts
                    // ascending.
                    if (_colName == m_SortTargetColumn && m_SortAscending == ListSortDirection.Ascending)
                    {
                        toToggle = ListSortDirection.Descending;
                    }
                    // The direction and column are stored even for a column name not handled
                    // below, so the next click compares against it.
                    m_SortAscending = toToggle;
                    m_SortTargetColumn = _colName;

                    //make a temp collection to be able to sort the collection containing the observable class
                    ICtrlObservableCollection<ICtrlTarget> sortableList =
                        CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlTarget,ICtrlTargetInternal,ILogicTarget>("ExecuteSortTargetCommand");
                    // OrderBy and OrderByDescending are stable, so targets with equal keys keep
                    // their current relative order.
                    if (_colName == "Name")
                    {
                        if (toToggle == ListSortDirection.Ascending)
                            sortableList.AddRange(
                                m_SmallConfig.Targets.OrderBy(rc => rc.Name).ToList());
                        else
                            sortableList.AddRange(
                                m_SmallConfig.Targets.OrderByDescending(rc => rc.Name).ToList());

                        //to trigger the automatic refresh of the list view UI
                        m_SmallConfig.Targets.Clear();
                        // The sorted items are copied into a separate collection first because
                        // Targets is cleared before being refilled.
                        m_SmallConfig.Targets.AddRange(sortableList);
                    }
                    else if (_colName == "CtrlType")
                    {
                        // CtrlType and CtrlFormat are sorted by their own value ordering, not by
                        // their display text.
                        if (toToggle == ListSortDirection.Ascending)
                            sortableList.AddRange(m_SmallConfig.Targets.OrderBy(rc => rc.CtrlType).ToList());

                        else
                            sortableList.AddRange(m_SmallConfig.Targets.OrderByDescending(rc => rc.CtrlType).ToList());
                        //to trigger the automatic refresh of the list view UI
                        m_SmallConfig.Targets.Clear();
                        m_SmallConfig.Targets.AddRange(sortableList);
                    }
                    else if (_colName == "CtrlFormat")
                    {
                        if (toToggle == ListSortDirection.Ascending)
                            sortableList.AddRange(
                                m_SmallConfig.Targets.OrderBy(rc => rc.CtrlFormat).ToList());

                        else
                            sortableList.AddRange(
                                m_SmallConfig.Targets.OrderByDescending(rc => rc.CtrlFormat).ToList());

                        //to trigger the automatic refresh of the list view UI
                        m_SmallConfig.Targets.Clear();
                        m_SmallConfig.Targets.AddRange(sortableList);
                    }

                    // Runs for every non-empty column name; for an unhandled name Targets is
                    // unchanged and the selection is recomputed for the same target.
                    SetCurrentTarget(currentTarget);

                    //Allow to scroll to selected target
                    m_eListViewScrollToLastItem.RaiseEvent(this, currentTarget);    
                }
            }
            catch (Exception handledException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, handledException);
            }
        }

        /// <summary>
        /// Always returns true, so sorting is enabled for any column name.
        /// </summary>
        private bool CanExecuteSortTargetCommand(string _colName)
        {
            bool bCanExecute = false;
            try
            {
                bCanExecute = true;
            }
            catch (Exception handledException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, handledException);
            }
            return bCanExecute;
        }
    }
}
