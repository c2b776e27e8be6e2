/*
 * Builds the per-recorder ingest model shown on the timeline and keeps it current.
 * CreateIngestList turns each source controller into an ingest that holds its capacities and, for
 * each source item, a list of display blocks whose status comes from the asset item's SQL status
 * and DiffStatus. ModifyIngestBlock and ModifyIngestCapacity rebuild one half of those ingests in
 * place on the view's list, and the Refresh methods hand that list to the engine controller.
 * Context-menu setup reads the same list by track and subtrack index and enables items from the
 * block flags and user rights. Engine events move the model's fetch window, sync the zoom menu and
 * route record buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestController
{
    using IngestEngine;
    using IpdContextMenu;
    using LorviDor;
    using CLog = Log.CLog;

    internal partial class Controller
    {
        #region Init Ingests

        /// <summary>
        /// Converts the blocks stored for one source item into display blocks and returns them in
        /// dictionary order; an unknown id gives an empty list. On an exception the blocks built so
        /// far are returned and the error is logged.
        /// </summary>
        List<IngestObject.CBlock> GetSourceItemBlock(int _sourceItemId, Dictionary<int, List<IpdDataObject.Block>> _blockDictionary)
        {
            List<IngestObject.CBlock> source = new List<IngestObject.CBlock>();
            try
            {
                if (_blockDictionary.ContainsKey(_sourceItemId))
                {
                    foreach (IpdDataObject.Block currentBlock in _blockDictionary[_sourceItemId])
                    {

                        // Only blocks whose own SourceItemID equals the requested id are kept,
                        // whatever list they were filed under.
                        if (currentBlock.SourceItemID.Value == _sourceItemId)
                        {
                            IngestObject.CBlock block = new IngestObject.CBlock();
                            block.IngestBlock.Asset.Value = currentBlock.Asset;
                            block.IngestBlock.AssetItem.Value = currentBlock.AssetItem;
                            block.IngestBlock.SourceItemID.Value = _sourceItemId;
                            // Maps the asset item status to a display status. PEND_OPEN and
                            // COMPLETE are always normal, WAITING_NLE and any unlisted status are
                            // stop, and the closing and waiting-swing states depend on DiffStatus.
                            switch (currentBlock.AssetItem.Value.Status.Value)
                            {
                                case RenlaNix.CIPRemoteConstants.SQLStatus.ASSET_ITEM_PEND_OPEN:
                                case RenlaNix.CIPRemoteConstants.SQLStatus.ASSET_ITEM_COMPLETE:
                                    block.Status = IngestObject.CBlock.BlockStatus.normal;
                                    break;
                                case RenlaNix.CIPRemoteConstants.SQLStatus.ASSET_ITEM_PEND_CLOSE:
                                case RenlaNix.CIPRemoteConstants.SQLStatus.ASSET_ITEM_CLOSED:
                                    // For closing states, DiffStatus 16, 1 or 0 gives error, 2
                                    // gives NiceToHave and any other value gives normal; for
                                    // example a closed item with DiffStatus 2 becomes NiceToHave.
                                    if (currentBlock.AssetItem.Value.DiffStatus.Value == 16
                                     || currentBlock.AssetItem.Value.DiffStatus.Value == 1
                                     || currentBlock.AssetItem.Value.DiffStatus.Value == 0)
                                        block.Status = IngestObject.CBlock.BlockStatus.error;
                                    else if (currentBlock.AssetItem.Value.DiffStatus.Value == 2)
                                        block.Status = IngestObject.CBlock.BlockStatus.NiceToHave;
                                    else
                                        block.Status = IngestObject.CBlock.BlockStatus.normal;
                                    break;
                                case RenlaNix.CIPRemoteConstants.SQLStatus.ASSET_ITEM_WAITING_SWING:
                                    // WAITING_SWING uses the same DiffStatus mapping as the
                                    // closing states above.
                                    if (currentBlock.AssetItem.Value.DiffStatus.Value == 16
                                     || currentBlock.AssetItem.Value.DiffStatus.Value == 1
                                     || currentBlock.AssetItem.Value.DiffStatus.Value == 0)
                                        block.Status = IngestObject.CBlock.BlockStatus.error;
                                    else if (currentBlock.AssetItem.Value.DiffStatus.Value == 2)
                                        block.Status = IngestObject.CBlock.BlockStatus.NiceToHave;
                                    else
                                        block.Status = IngestObject.CBlock.BlockStatus.normal;
                                    break;
                                case RenlaNix.CIPRemoteConstants.SQLStatus.ASSET_ITEM_WAITING_NLE:
                                    block.Status = IngestObject.CBlock.BlockStatus.stop;
                                    break;
                                default:
                                    block.Status = IngestObject.CBlock.BlockStatus.stop;
                                    break;
                            }
                            // The display element is built only after the status is set, because
                            // the status is passed in.
                            block.DisplayElement = GetDisplayElement(currentBlock, block.Status);
                            // A group id is kept only when the guid is present and GroupType is
                            // not 1, so GroupType 1 items show as ungrouped.
                            if (!currentBlock.AssetItem.Value.GroupGuid.IsNull && currentBlock.AssetItem.Value.GroupType.Value != 1)
                                block.GroupId = (String)currentBlock.AssetItem.Value.GroupGuid;
                            else
                                block.GroupId = null;
                            // A missing purge date becomes default(DateTime), which is
                            // DateTime.MinValue, not null.
                            if (!currentBlock.AssetItem.Value.PurgeDate.IsNull)
                                block.PurgeDate = currentBlock.AssetItem.Value.PurgeDate.Value;
                            else
                                block.PurgeDate = new DateTime();

                            // Tests the stored purge date, not the default assigned above, so a
                            // deleted item is dropped only when its database purge date is null.
                            if (currentBlock.AssetItem.Value.PurgeDate.IsNull && currentBlock.AssetItem.Value.Status.Value == RenlaNix.CIPRemoteConstants.SQLStatus.ASSET_ITEM_DELETED)
                            {
                                // A delete block with no purge date is supposed to be a purged block... no display !                                
                            }
                            else
                            {
                                source.Add(block);
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return source;
        }


        /// <summary>
        /// Returns one inner list per source item, in the same order as _sourceItemList. Index i of
        /// the result therefore matches CurrentSourceItems[i], which the menu code relies on
        /// through its subtrack index.
        /// </summary>
        List<List<IngestObject.CBlock>> GetSourceBlock(List<IpdDataObject.SourceCtrlSourceItem> _sourceItemList, Dictionary<int, List<IpdDataObject.Block>> _blockDictionary)
        {
            List<List<IngestObject.CBlock>> source = new List<List<IngestObject.CBlock>>();
            try
            {
                // If an exception stops the loop, the outer list is shorter than the source item
                // list, and the error is logged.
                foreach (IpdDataObject.SourceCtrlSourceItem sourceItem in _sourceItemList)
                {

                    source.Add(GetSourceItemBlock(sourceItem.ID.Value, _blockDictionary));
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return source;
        }


        /// <summary>
        /// Builds a fresh list with one ingest per source controller, in SourceControlerList order,
        /// so the view's track index selects the matching controller.
        /// </summary>
        public List<IngestObject.CIngest> CreateIngestList(bool _askForBlock)
        {
            List<IngestObject.CIngest> _m_ingestList = new List<IngestObject.CIngest>();
            // Counts 50 ms waits, so the wait for new blocks is capped at 200 × 50 ms = 10
            // seconds.
            int loop = 0;
            try
            {
                // Runs before the wait and the loop, so both work on whatever controller list it
                // leaves in the model.
                m_model.SetSourceControler();

                if (_askForBlock)
                {
                    m_model.AskForData();
                    // Polls the model's flag after requesting data. On timeout the loop ends
                    // anyway and the list is built from whatever BlockDictionary holds.
                    while (!m_model.NewBlockArrived && loop < 200)
                    {
                        System.Threading.Thread.Sleep(50);
                        loop++;
                    }
                    // The flag is reset even after a timeout, so a later arrival still sets it
                    // again.
                    m_model.NewBlockArrived = false;

                }

                foreach (SourceControler.CSourceControler _currentSourceController in m_model.SourceControlerList)
                {
                    IngestObject.CIngest _ingest = new IngestObject.CIngest();
                    // Each ingest gets its capacities, its controller and its block lists from the
                    // same controller.
                    _ingest.CapacityList = m_model.SetCapacityList(_currentSourceController);
                    _ingest.SourceController = _currentSourceController;
                    // the blocks waited for above: the list was cleared while they arrived, so no block reached it
                    _ingest.BlockList = GetSourceBlock(_currentSourceController.CurrentSourceItems, m_model.BlockDictionary);
                    _m_ingestList.Add(_ingest);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return _m_ingestList;
        }

        /// <summary>
        /// Rebuilds only the block lists of the view's existing ingests from the current
        /// BlockDictionary. Capacities and controllers stay as they are.
        /// </summary>
        public void ModifyIngestBlock()
        {
            try
            {
                List<IngestObject.CIngest> _ingestList = m_view.IngestList;
                if (_ingestList != null)
                    for (int x = 0; x < _ingestList.Count; x++)
                    {
                        IngestObject.CIngest _currentIngest = _ingestList[x];
                        _currentIngest.BlockList = GetSourceBlock(_currentIngest.SourceController.CurrentSourceItems, m_model.BlockDictionary);
                        // Each rebuilt ingest is written back into the view's list at the same
                        // index, keeping the track order.
                        m_view.IngestList[x] = _currentIngest;
                    }
                else
                {
                    // A null view list is logged as an error here, while ModifyIngestCapacity
                    // skips the same case silently.
                    CLog.Log.AddError(m_LogType, "Ingest List is null");
                }

            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Recomputes only the capacity list of each ingest from its own source controller and
        /// writes it back by index.
        /// </summary>
        public void ModifyIngestCapacity()
        {
            try
            {
                if (m_view.IngestList != null)
                {
                    List<IngestObject.CIngest> _ingestList = m_view.IngestList;
                    for (int x = 0; x < _ingestList.Count; x++)
                    {
                        IngestObject.CIngest _currentIngest = _ingestList[x];
                        _currentIngest.CapacityList = m_model.SetCapacityList(_currentIngest.SourceController);
                        m_view.IngestList[x] = _currentIngest;
                    }
                }

            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region Refresh

        /// <summary>
        /// Shorthand for a refresh without redraw.
        /// </summary>
        public void RefreshAll()
        {
            try
            {
                RefreshAll(false);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Hands an array of the current ingests, the redraw flag and the view's warning state to
        /// the engine, then reapplies the recorder filter. Nothing happens while the view has no
        /// ingest list.
        /// </summary>
        public void RefreshAll(bool _WithRedraw)
        {
            try
            {
                if (m_view.IngestList != null)
                {
                    m_view.EngineController.RefreshAll(m_view.IngestList.ToArray(), _WithRedraw, m_view.OneTrackHasWarning);

                    // The filter is reapplied after the engine refresh, so it works on the
                    // refreshed tracks.
                    RefreshRecorderFilter();
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Refreshes only clip display in the engine from the current ingests.
        /// </summary>
        public void RefreshClip()
        {
            try
            {
                if (m_view.IngestList != null)
                {
                    m_view.EngineController.RefreshClips(m_view.IngestList.ToArray());
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Refreshes only capacity display in the engine from the current ingests.
        /// </summary>
        public void RefreshCapacity()
        {
            try
            {
                if (m_view.IngestList != null)
                {
                    m_view.EngineController.RefreshCapacities(m_view.IngestList.ToArray());
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion


        #region Init Context Menu
        /// <summary>
        /// Sets the timeline context menu for the clicked track. The ingest is looked up by track
        /// index and the source item by subtrack index. Every item is enabled first and then
        /// switched off rule by rule, so the activate call must stay before the rules. With an
        /// empty or null ingest list, the menu keeps its previous state.
        /// </summary>
        private void InitTLMenuItem(TleTrackInstance _selectedTrack)
        {
            try
            {
                bool isFile = false;
                if (m_view.IngestList != null && m_view.IngestList.Count != 0)
                {
                    IngestObject.CIngest ingest = m_view.IngestList[_selectedTrack.track];
                    IpdDataObject.SourceCtrlSourceItem sourceItem = ingest.SourceController.CurrentSourceItems[_selectedTrack.subTrack];

                    // The source item counts as a file when AssetItemIDGrowing is set and
                    // non-zero; that disables StartIngest below.
                    isFile = !sourceItem.AssetItemIDGrowing.IsNull && sourceItem.AssetItemIDGrowing.Value != 0;

                    // activate all items (for all selected track)
                    m_view.ActivateAllTLContextMenuItems();

                    // Disable items depending on permissions
                    if (!UserManager.CUserManager.UserManager.CanCreateClip(UserManager.CUserManager.UserManager.UserID)
                       || !UserManager.CUserManager.UserManager.CanViewRessource(sourceItem.LsmSerialNum.Value, RenlaNix.CIPRemoteConstants.LsmChannelType.INPUT, sourceItem.Num.Value, false))
                        m_view.EnableTLContextMenuItem("NewSchedule", false);

                    // Import and Export are left on for administrators only.
                    if (!UserManager.CUserManager.UserManager.IsUserAdmin)
                    {
                        m_view.EnableTLContextMenuItem("Import", false);
                        m_view.EnableTLContextMenuItem("Export", false);
                    }

                    // Disable items
                    if (sourceItem.Online == RenlaNix.CIPRemoteConstants.OnlineStatus.NOT_PRESENT
                       || m_view.EngineController.GetSelectedTracks() == null
                       || m_view.EngineController.GetSelectedTracks().Count <= 1)
                    { m_view.EnableTLContextMenuItem("Gang", false); }


                    // UnGang needs a multi-source list id on the current source and a source item
                    // that is present online. Gang, just above, needs an online item and more than
                    // one selected track.
                    if (ingest.SourceController.CurrentSource.MSListID.IsNull
                        || sourceItem.Online == RenlaNix.CIPRemoteConstants.OnlineStatus.NOT_PRESENT)
                    { m_view.EnableTLContextMenuItem("UnGang", false); }

                    // StartIngest needs a non-file source item and view rights on its input
                    // resource.
                    if (isFile
                    || !UserManager.CUserManager.UserManager.CanViewRessource(sourceItem.LsmSerialNum.Value, RenlaNix.CIPRemoteConstants.LsmChannelType.INPUT, sourceItem.Num.Value, false))
                    {
                        m_view.EnableTLContextMenuItem("StartIngest", false);
                    }

                    // SetTarget is set both ways here, so only FILEINGEST source items get it.
                    if (sourceItem.Type == RenlaNix.CIPRemoteConstants.SourceItemType.FILEINGEST)
                    {
                        m_view.EnableTLContextMenuItem("SetTarget", true);
                    }
                    else
                    {
                        m_view.EnableTLContextMenuItem("SetTarget", false);
                    }
                }

            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Sets the block context menu for a multi-selection. First it folds every selected block
        /// into flags, then it enables items from those flags and the user's rights, after first
        /// activating all items.
        /// </summary>
        private void InitBlockMenuItem(int _selectedTrack, int _selectedSubtrack, List<IngestObject.CBlock> _blocks)
        {
            try
            {
                if (m_view.IngestList != null && m_view.IngestList.Count != 0)
                {
                    IngestObject.CIngest ingest = m_view.IngestList[_selectedTrack];
                    IpdDataObject.SourceCtrlSourceItem sourceItem = ingest.SourceController.CurrentSourceItems[_selectedSubtrack];

                    // activate all items (for all selected track)
                    m_view.ActivateAllBlockContextMenuItems();


                    // initialize some variables that depends of selected blocks
                    bool blockInGroup = false;
                    // Most flags become true if any selected block matches. withoutErrors stays
                    // true only when every block reports NoErrors, and canEditBlock stays true
                    // only when every block's recorder can be viewed.
                    bool blockInGang = false;
                    bool startHasPassed = false;
                    bool endHasPassed = false;
                    bool blockHasError = false;
                    bool lessNowline = false;
                    bool withoutErrors = true;
                    bool isCLip = false;
                    bool statusIsNotNormal = false;
                    bool canEditBlock = true;
                    bool blockIsDeleted = false;

                    IpdDataObject.SourceItem sourceItemCpy = new IpdDataObject.SourceItem();

                    // loop on blocks
                    foreach (IngestObject.CBlock block in _blocks)
                    {
                        // Each block's source item is reloaded from the database; a failed load
                        // sets canEditBlock to false for the whole selection.
                        sourceItemCpy = new IpdDataObject.SourceItem(); // re-init the object
                        sourceItemCpy.ID.Value = block.IngestBlock.SourceItemID.Value;
                        // After the loop, sourceItemCpy holds the last block's source item and is
                        // passed to CanEditThisBlock. With an empty selection it is an unloaded
                        // object.
                        if (sourceItemCpy.LoadFromDB(false))
                            canEditBlock &= UserManager.CUserManager.UserManager.CanViewRecorder(sourceItemCpy.LsmSerialNum.Value, sourceItemCpy.Num.Value, true);
                        else
                            canEditBlock = false;

                        // Same group test as GetSourceItemBlock, plus a non-empty guid: GroupType
                        // 1 never counts as grouped.
                        if (!block.IngestBlock.AssetItem.Value.GroupGuid.IsNull
                            && block.IngestBlock.AssetItem.Value.GroupGuid.Value != ""
                            && block.IngestBlock.AssetItem.Value.GroupType.Value != 1)
                        { 
                            blockInGroup = true;
                        }
                        

                        if (!block.IngestBlock.Asset.Value.GangGuid.IsNull
                            && block.IngestBlock.Asset.Value.GangGuid.Value.ToString() != "")
                        { blockInGang = true; }

                        // A block's start has passed when its TC in is before the value
                        // GetSDTITcIn returns; the value is fetched again for each block.
                        if (block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value < StatusPollingII.StatusPollingClient.GetSDTITcIn())
                        {
                            startHasPassed = true;
                        }
                        if (!block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.IsNull)
                        {
                            if (block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value < StatusPollingII.StatusPollingClient.GetSDTITcIn())
                            {
                                endHasPassed = true;
                            }
                        }

                        // blockHasError follows the stop display status, not the error status.
                        if (block.Status == IngestObject.CBlock.BlockStatus.stop)
                            blockHasError = true;

                        if (block.IngestBlock.AssetItem.Value.HasError.Value != RenlaNix.CIPRemoteConstants.AssetItemError.NoErrors)
                            withoutErrors = false;

                        if (block.IngestBlock.AssetItem.Value.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.CLIP)
                            isCLip = true;

                        // Any DiffStatus other than 2, 255 or 0 marks the selection as not normal;
                        // for example, a value of 1 sets the flag.
                        if (block.IngestBlock.AssetItem.Value.DiffStatus.Value != 2
                            && block.IngestBlock.AssetItem.Value.DiffStatus.Value != 255
                            && block.IngestBlock.AssetItem.Value.DiffStatus.Value != 0)
                            statusIsNotNormal = true;

                        if (block.IngestBlock.AssetItem.Value.Status.Value == RenlaNix.CIPRemoteConstants.SQLStatus.ASSET_ITEM_DELETED)
                            blockIsDeleted = true;

                        // lessNowline is set by any block still in PEND_OPEN, which later blocks
                        // SendTo and BackupToNL.
                        if (block.IngestBlock.AssetItem.Value.Status.Value == RenlaNix.CIPRemoteConstants.SQLStatus.ASSET_ITEM_PEND_OPEN)
                            lessNowline = true;
                    }//loop

                    // Disable context menu items depending on selection and permissions
                    m_view.EnableBlockContextMenuItem("NewSchedule", canEditBlock && UserManager.CUserManager.UserManager.CanCreateClip(UserManager.CUserManager.UserManager.UserID));

                    // NewSchedule, just above, needs canEditBlock and the create-clip right; Edit
                    // is left to CanEditThisBlock's stricter single-block test.
                    if ( CanEditThisBlock(_blocks, sourceItemCpy))
                        m_view.EnableBlockContextMenuItem("Edit", true);
                    else
                        m_view.EnableBlockContextMenuItem("Edit", false);

                    // Every selected block's delete right is checked.
                    if ((!statusIsNotNormal || withoutErrors) && (!blockInGroup || _blocks.Count == 1)
                        && _blocks.TrueForAll(b => UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.DELETE, b.IngestBlock.AssetItem.Value.ID.Value)))
                    {
                        // Reached when the status is normal or the selection has no errors, when
                        // there is no group member or only one block is selected, and when the
                        // user may delete every block. Even then, any deleted block in the
                        // selection switches Delete off.
                        m_view.EnableBlockContextMenuItem("Delete", !blockIsDeleted);
                    }
                    else
                        m_view.EnableBlockContextMenuItem("Delete", false);

                    // Start now is offered only before any start time has passed, with all
                    // DiffStatus values normal, and with edit rights. Grouped blocks qualify only
                    // when they are the sole selection.
                    if (!startHasPassed
                        && !statusIsNotNormal
                        && (!blockInGroup || _blocks.Count == 1) && canEditBlock)
                        m_view.EnableBlockContextMenuItem("StartIngestNow", true);
                    else
                        m_view.EnableBlockContextMenuItem("StartIngestNow", false);

                    // Stop needs at least one started block, none ended, some abnormal or stopped
                    // block, edit rights and no grouped block.
                    if (!endHasPassed
                        && startHasPassed != false
                        && (statusIsNotNormal || blockHasError)
                        && canEditBlock
                        && !blockInGroup)
                        m_view.EnableBlockContextMenuItem("StopIngest", true);
                    else
                        m_view.EnableBlockContextMenuItem("StopIngest", false);


                    // Convert to one-shot needs at least one grouped block whose end has not
                    // passed, and edit rights.
                    if (!endHasPassed
                        && blockInGroup != false
                        && canEditBlock)
                        m_view.EnableBlockContextMenuItem("ConvertToOneShot", !blockIsDeleted);
                    else
                        m_view.EnableBlockContextMenuItem("ConvertToOneShot", false);


                    // Restart and KillStream, below, work on exactly one block; KillStream also
                    // needs a clip with an abnormal or stopped status.
                    if (blockHasError
                        && _blocks.Count == 1)
                        m_view.EnableBlockContextMenuItem("Restart", !blockIsDeleted);
                    else
                        m_view.EnableBlockContextMenuItem("Restart", false);

                    if (isCLip
                        && (statusIsNotNormal || blockHasError)
                        && _blocks.Count == 1)
                        m_view.EnableBlockContextMenuItem("KillStream", !blockIsDeleted);
                    else
                        m_view.EnableBlockContextMenuItem("KillStream", false);

                    // Gang needs several blocks, none already ganged and none grouped; UnGang,
                    // below, needs any ganged block and none grouped.
                    if (!blockInGang
                        && _blocks.Count > 1
                        && !blockInGroup)
                        m_view.EnableBlockContextMenuItem("Gang", !blockIsDeleted);
                    else
                        m_view.EnableBlockContextMenuItem("Gang", false);


                    if (blockInGang && !blockInGroup)
                        m_view.EnableBlockContextMenuItem("UnGang", !blockIsDeleted);
                    else
                        m_view.EnableBlockContextMenuItem("UnGang", false);

                    m_view.EnableBlockContextMenuItem("Publish", true);

                    // The scheduler's id list is cleared on every menu build, so it stays empty
                    // whenever SendTo is disabled.
                    m_view.IngestSchedulerOnBlockMenu.ListID.Clear();
                    // SendTo and BackupToNL need no PEND_OPEN block, no deleted block and no clip,
                    // plus at least one block whose HasError is not NoErrors.
                    if (!lessNowline && !blockIsDeleted && !isCLip && !withoutErrors)
                    {
                        m_view.EnableBlockContextMenuItem("SendTo", true);
                        m_view.EnableBlockContextMenuItem("BackupToNL", true);
                        // update list ID for IngestSchedulerOnBlockMenu
                        if (_blocks != null)
                        {
                            // Asset item ids are added in selection order for the scheduler menu.
                            foreach (IngestObject.CBlock Block in _blocks)
                                m_view.IngestSchedulerOnBlockMenu.ListID.Add(Block.IngestBlock.AssetItem.Value.ID.Value);
                        }
                    }
                    else
                    {
                        m_view.EnableBlockContextMenuItem("SendTo", false);
                        m_view.EnableBlockContextMenuItem("BackupToNL", false);
                    }


                    // Import and Export follow administrator status only.
                    if (UserManager.CUserManager.UserManager.IsUserAdmin)
                        m_view.EnableBlockContextMenuItem("Import", true);
                    else
                        m_view.EnableBlockContextMenuItem("Import", false);

                    if (UserManager.CUserManager.UserManager.IsUserAdmin)
                        m_view.EnableBlockContextMenuItem("Export", true);
                    else
                        m_view.EnableBlockContextMenuItem("Export", false);

                    // create new log
                    if (!blockHasError
                       && UserManager.CUserManager.UserManager.CanI(UserManager.EVENT.CREATE))
                        m_view.EnableBlockContextMenuItem("CreateLog", !blockIsDeleted);
                    else
                        m_view.EnableBlockContextMenuItem("CreateLog", false);

                    // link to log
                    if (!blockHasError
                        && UserManager.CUserManager.UserManager.CanI(UserManager.EVENT.LINK))
                        m_view.EnableBlockContextMenuItem("LinkLog", !blockIsDeleted);
                    else
                        m_view.EnableBlockContextMenuItem("LinkLog", false);

                    // properties (metadata)
                    if (_blocks.Count == 1)
                        m_view.EnableBlockContextMenuItem("ShowProp", !blockIsDeleted);
                    else
                        m_view.EnableBlockContextMenuItem("ShowProp", false);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Returns true only for a single selected block that the user may update and whose
        /// recorder can be viewed. The block must not sit in a group of GroupType 0, and its status
        /// must be neither CLOSED nor COMPLETE. For example, one COMPLETE block gives false, and so
        /// does any two-block selection.
        /// </summary>
        private bool CanEditThisBlock(List<IngestObject.CBlock> _blocks, IpdDataObject.SourceItem _SourceItem )
        {
            bool blockInGroup = false;
            bool isOneShot = false;
            bool isFile = false;

            bool everyBlockHasRight = true;

            try
            {
                foreach (IngestObject.CBlock block in _blocks)
                {

                    // A missing update right on any block ends the check at once with false.
                    if (!UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.UPDATE, block.IngestBlock.AssetItem.Value.ID.Value))
                        return false;


                    // check if you cant view any of these recorders
                    if (_SourceItem == null)
                    { 
                        // With no source item given, each block's source item is loaded; a failed
                        // load denies the edit.
                        IpdDataObject.SourceItem sourceItemCopy = new IpdDataObject.SourceItem(); // re-init the object
                        sourceItemCopy.ID.Value = block.IngestBlock.SourceItemID.Value;
                        if (sourceItemCopy.LoadFromDB(false))
                            everyBlockHasRight &= UserManager.CUserManager.UserManager.CanViewRecorder(sourceItemCopy.LsmSerialNum.Value, sourceItemCopy.Num.Value, true);
                        else
                            everyBlockHasRight = false;
                    }
                    else
                        everyBlockHasRight &= UserManager.CUserManager.UserManager.CanViewRecorder(_SourceItem.LsmSerialNum.Value, _SourceItem.Num.Value, true);
                    
                    
                    // GroupType 0 inside a non-empty group marks isOneShot, which alone rules out
                    // editing; other group types still allow it.
                    if (!block.IngestBlock.AssetItem.Value.GroupGuid.IsNull
                    && block.IngestBlock.AssetItem.Value.GroupGuid.Value != ""
                    && block.IngestBlock.AssetItem.Value.GroupType.Value != 1)
                    {
                        blockInGroup = true;
                        if( block.IngestBlock.AssetItem.Value.GroupType.Value == 0 )
                            isOneShot = true;
                    }

                    // Here isFile means a CLOSED or COMPLETE asset item.
                    if (block.IngestBlock.AssetItem.Value.Status.Value == RenlaNix.CIPRemoteConstants.SQLStatus.ASSET_ITEM_CLOSED ||
                        block.IngestBlock.AssetItem.Value.Status.Value == RenlaNix.CIPRemoteConstants.SQLStatus.ASSET_ITEM_COMPLETE)
                        isFile = true;

                }

                return (_blocks.Count == 1 && (!blockInGroup || !isOneShot)  && everyBlockHasRight != false &&  !isFile);

            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                // Any exception denies editing.
                return false;
            }
        }

        #endregion

        #region Engine events

        /// <summary>
        /// Keeps the model's fetch window at three times the visible span, starting one span before
        /// the visible start. New data is requested only when the window has to move or resize. For
        /// example, with 10:00–10:20 visible, the window is 09:40 for 60 minutes; scrolling to
        /// 10:30–10:50 passes 10:40, so Beginning becomes 10:10 and Duration 60 minutes.
        /// </summary>
        internal void m_engineController_eLimitsChanged(object sender, LimitsChangedEventArgs e)
        {
            bool askForData = false;
            try
            {
                // The engine's xIn and xOut unit values are turned into wall-clock times through
                // TimeCode.
                TimeCode tcIn = new TimeCode();
                tcIn.SetUnits(e.xIn);
                DateTime beginning = tcIn.ToDateTime();
                TimeCode tcOut = new TimeCode();
                tcOut.SetUnits(e.xOut);
                DateTime end = tcOut.ToDateTime();
                TimeSpan visibleDuration = end - beginning;

                // When the stored duration is within 1% of three visible spans, the span is
                // snapped to exactly a third of it. Rounding between units and times then does not
                // trigger a refetch on every scroll.
                double ratio = m_model.Duration.TotalMilliseconds / (float)(visibleDuration.TotalMilliseconds * 3d);
                if (ratio < 1.01 && ratio > 0.99)
                    visibleDuration = TimeSpan.FromTicks(m_model.Duration.Ticks / 3L);

                // Refetches when the zoom changed the span, or when the visible range leaves the
                // stored window on either side.
                if (m_model.Duration != visibleDuration + visibleDuration + visibleDuration
                    || beginning < m_model.Beginning
                    || end > m_model.Beginning + m_model.Duration)
                {
                    m_model.Beginning = beginning - visibleDuration;
                    m_model.Duration = visibleDuration + visibleDuration + visibleDuration;
                    askForData = true;
                }

                // The list of visible source items is rebuilt on every call from the engine's
                // visible tracks.
                m_model.SourceItemDisplayList.Clear();
                if (e.visibleTleTrackInstance != null)
                {
                    foreach (TleTrackInstance track in e.visibleTleTrackInstance)
                        m_model.SourceItemDisplayList.Add((IpdDataObject.SourceItem)track.sourceItemReference);
                }

                // The data request comes last, so it sees the updated window and visible source
                // item list.
                if (askForData)
                    m_model.AskForData();
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reacts to the engine event by calling the view's EnableBtnLockNowLine.
        /// </summary>
        internal void m_engineController_eDisableLockNowline(object sender, EventArgs e)
        {
            try
            {
                m_view.EnableBtnLockNowLine();
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reapplies the recorder filter whenever a track's checked state changes in the engine.
        /// </summary>
        internal void m_engineController_eCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RefreshRecorderFilter();
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Syncs the toolbar zoom menu with a zoom change from the engine. Each drop-down entry
        /// whose Tag equals the new level is checked and clicked through zoom_Click. Every entry
        /// must be a ToolStripMenuItem with a ZoomLevel tag; otherwise the cast throws and the
        /// remaining entries are skipped after logging.
        /// </summary>
        internal void m_engineController_eZoomLevelChanged(object sender, ZoomLevelChangedEventArgs e)
        {
            try
            {
                EventArgs args = new EventArgs();
                ToolStripDropDownButton zoomMenu = m_view.GetZoomMenu();
                foreach (ToolStripMenuItem item in zoomMenu.DropDownItems)
                {
                    if ((ZoomLevel)item.Tag == e.level)
                    {
                        item.CheckState = CheckState.Checked;
                        m_view.zoom_Click(item, args);
                    }
                }
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Routes the engine's record buttons to StartIngest and StopIngest for the clicked track.
        /// The flag passed is true when Ctrl was not held, and other button types are ignored.
        /// </summary>
        internal void m_engineController_eControlButtonClicked(object sender, ControlButtonEventArgs e)
        {
            try
            {
                switch (e.button)
                {
                    case RecControlType.Start:
                        StartIngest(e.tleTrackInstance, !e.ctrlPressed);
                        break;
                    case RecControlType.Stop:
                        StopIngest(e.tleTrackInstance, !e.ctrlPressed);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
    }
}
