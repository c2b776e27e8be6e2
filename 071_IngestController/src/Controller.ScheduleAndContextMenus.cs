/*
 * Implements the ingest controller's schedule editing and the actions behind the block and
 * timeline context menus. The menu handlers cast the clicked item's Tag to EnumContextMenuBlock
 * and send each choice either to a form (new or edit ingest, properties, purge, stream target,
 * export) or to a source controller operation on asset items. Block operations first turn each
 * block's asset into its asset item IDs with GetAssetItemByAssetId, then pass those IDs to the
 * source controller of the chosen track. State shared across calls includes m_frmNewIngest, which
 * is closed before a replacement is built; the last selected track, subtrack, blocks and track
 * instance kept elsewhere in the class; and the m_blockToPaste and m_blockToCut slots, which Copy
 * or Cut must fill before Paste can act. Each method catches its own exceptions and logs them
 * under m_LogType instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RenlaNix;

using MonitoringManager;

using CLog = Log.CLog;
using System.Threading;
using System.IO;
using System.Drawing;
using CAVSP;
using IPClipManager;
using ScreenManager;
using ChannelManager;
using IngestEngine;
using IpdDataObject;
using IpdUtilities;
using SourceControler;
using IngestObject;
using UserManager;
using XFileManager;
using TORVOLINMessageBox;
using BinManager;
using KeywordOperations;
using IpdDataGridControl;
using MetadataUI;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using Clip = IpdDataObject.Clip;
namespace IngestController

{
    partial class Controller

    {

        /// <summary>
        /// Returns the first AssetItem row for the asset, online status and mode, or null when
        /// nothing matches, the select does not return OK, or an exception is logged. With
        /// _TakeCareOfType the type becomes a filter. Without it the rows are sorted by Type
        /// descending, so the highest type wins. For example, asset 12 in some mode, Stream type,
        /// flag false, queries Online=Cancelled with no Type filter and takes the top row by Type.
        /// </summary>
        private AssetItem GetAssetItem(int _AssetID, CIPRemoteConstants.Mode _Mode, CIPRemoteConstants.AssetItemType _AssetItemType, bool _TakeCareOfType)
        {
            AssetItem result = null;
            List<AssetItem> assetItems = null;
            string query = "";
            try
            {
                // This empty instance only serves as the receiver for the generic SelectFromDB
                // call.
                AssetItem assetItem = new AssetItem();
                query = "SELECT Top 1 * FROM AssetItem WHERE AssetID=@1 AND Online=@2 AND Mode=@3";
                if (_TakeCareOfType)
                {
                    // The type is appended as numeric text from its byte value, not as a bound
                    // parameter. No ORDER BY is added in this branch, because the type is already
                    // fixed.
                    query = query + " AND Type=" + ((byte)_AssetItemType).ToString();
                }
                else
                {
                    query += " ORDER BY Type DESC";
                }

                // The online status depends only on the requested type, even when the type is not
                // used as a filter. Stream items are looked up as Cancelled, and every other type
                // as Online.
                CIPRemoteConstants.OnlineStatus onlineStatus = CIPRemoteConstants.OnlineStatus.Online;
                if (_AssetItemType == CIPRemoteConstants.AssetItemType.Stream)
                {
                    onlineStatus = CIPRemoteConstants.OnlineStatus.Cancelled;
                }

                // The array fills @1, @2 and @3 in order: asset ID, online status byte, mode byte.
                // The first row is used only when the call returns OK and the list is non-empty.
                if (assetItem.SelectFromDB<AssetItem>(query, new object[] { _AssetID, (byte)onlineStatus, (byte)_Mode }, true, out assetItems) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (assetItems.Count > 0)
                    {
                        result = assetItems[0];
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return result;
        }

        #region Construction



        /// <summary>
        /// Opens a fresh new-ingest form for the tracks currently selected in the engine
        /// controller, with its clip name prefilled by the autoname service.
        /// </summary>
        public void CreateSchedule()

        {

            try

            {
                // check if edit window is already open
                if (m_frmNewIngest != null)
                    m_frmNewIngest.Close();

                // This list only supplies the source item used for autonaming. The form below
                // receives the result of its own GetSelectedTracks call.
                List<TleTrackInstance> tleTrackInstance = m_view.EngineController.GetSelectedTracks();
                m_frmNewIngest = new FrmNewIngest(m_view.IngestList, m_view.EngineController.GetSelectedTracks(), false, false);
             
                Clip newClip = new Clip();

                SourceCtrlSourceItem sourceItem = new SourceCtrlSourceItem();
                // The source item comes from the first selected track's first current source item,
                // whichever subtrack was picked. With no selected tracks, autoname gets a source
                // item that was never filled or loaded.
                if (tleTrackInstance.Count > 0)
                {
                    sourceItem.LsmSerialNum.Value = m_view.IngestList[tleTrackInstance[0].track].SourceController.CurrentSourceItems[0].LsmSerialNum;
                    sourceItem.Num.Value = m_view.IngestList[tleTrackInstance[0].track].SourceController.CurrentSourceItems[0].Num;
                    // Serial number, number and Recorder_Channel type are set before
                    // LoadFromDB(false) is called on this item.
                    sourceItem.Type.Value = CIPRemoteConstants.SourceItemType.Recorder_Channel;
                    sourceItem.LoadFromDB(false);
                }
                // The clip name has to be set on the form before OpenNewIngest shows it.
                m_frmNewIngest.SetTxtClipName(CAutoname.Instance().Autoname(newClip, sourceItem, CAutoname.Autoname_Type.AutonameType_New_Ingest));

                OpenNewIngest();

            }

            catch (Exception e)

            {

                CLog.Log.AddException(m_LogType, e);

            }

        }



        /// <summary>
        /// Opens the editor for an existing block. Which path runs depends on the block: a
        /// PendingAndComplete block is handed to the clip manager's form instead of the ingest
        /// form. A grouped item first asks whether to edit the whole group or only this block. Any
        /// other block opens the ingest form directly.
        /// </summary>
        public void EditSchedule(CBlock _block)

        {

            try

            {
                // The value read here is not used by the rest of this method.
                TimeCode newnow = StatusPollingII.StatusPollingClient.GetSDTIDate();

                // The last selected track and subtrack always come first, so they can appear twice
                // if the scan below matches them again.
                List<TleTrackInstance> tleTrackInstance = new List<TleTrackInstance>();
                tleTrackInstance.Add(new TleTrackInstance(this.m_lastSelectedTrack, this.m_lastSelectedSubTrack));

                // Every track and subtrack whose current source item feeds one of the asset's
                // items is added. For example, an asset with two items whose source items sit on
                // track 0 sub 1 and track 2 sub 0 gives [last selection, (0,1), (2,0)].
                List<int> assetItemsIdList = GetAssetItemByAssetId(_block.IngestBlock.Asset.Value.ID.Value);

                foreach (int assetItemId in assetItemsIdList)
                {
                    int sourceItemId = GetSourceItemIDByAssetItemId(assetItemId);

                    for (int trackIdx = 0; trackIdx < m_view.IngestList.Count; trackIdx++)
                    {
                        for (int subTrackIdx = 0; subTrackIdx < m_view.IngestList[trackIdx].SourceController.CurrentSourceItems.Count; subTrackIdx++)
                        {
                            if (m_view.IngestList[trackIdx].SourceController.CurrentSourceItems[subTrackIdx].ID.Value == sourceItemId)
                            {
                                tleTrackInstance.Add(new TleTrackInstance(trackIdx, subTrackIdx));
                            }
                        }
                    }
                }


                // A finished-but-pending block skips the ingest form and the track list built
                // above. It goes to updateAssetItemWithForm with its asset item ID.
                if (_block.Status == CBlock.BlockStatus.PendingAndComplete)
                {
                     m_ClipManager.updateAssetItemWithForm(_block.IngestBlock.AssetItem.Value.ID.Value,true);
                }
                else if (!_block.IngestBlock.AssetItem.Value.GroupGuid.IsNull && _block.IngestBlock.AssetItem.Value.GroupType.Value != 1)
                {
                    // close window if opened
                    if (m_frmNewIngest != null)
                        m_frmNewIngest.Close();


                    // The previous ingest form is already closed at this point. Cancelling this
                    // dialog therefore leaves no ingest form open and changes nothing.
                    FrmEditRequest frmEdit = new FrmEditRequest();
                    frmEdit.StartPosition = FormStartPosition.Manual;
                    ScreenManager.ScreenManager.SetFormLocation(frmEdit, m_view);
                    if (frmEdit.ShowDialog() == DialogResult.OK)
                    {
                        if (frmEdit.Response == FrmEditRequest.EditType.EditAll)
                        {
                            // EditAll and EditThis build the form the same way except for the
                            // boolean that follows the block: true here, false in the EditThis
                            // branch.
                            m_frmNewIngest = new FrmNewIngest(m_view.IngestList, tleTrackInstance, _block, true, false, false);
                            OpenNewIngest();
                        }
                        else if (frmEdit.Response == FrmEditRequest.EditType.EditThis)
                        {
                            // We would like to split the group, so we need to break the guid
                            _block.IngestBlock.AssetItem.Value.GroupGuid.SetToNull();

                            // The group GUID is cleared on the same block object before the form
                            // is built from it, so the form gets the ungrouped asset item.
                            m_frmNewIngest = new FrmNewIngest(m_view.IngestList, tleTrackInstance, _block, false, false, false);
                            OpenNewIngest();
                        }
                    }
                }
                else
                {
                    // close window if opened
                    if (m_frmNewIngest != null)
                        m_frmNewIngest.Close();

                    // Ungrouped blocks, and group type 1, go straight to the form with the same
                    // arguments as EditThis but keep their GUID.
                    m_frmNewIngest = new FrmNewIngest(m_view.IngestList, tleTrackInstance, _block, false, false, false);
                    OpenNewIngest();

                }

            }

            catch (Exception e)

            {

                CLog.Log.AddException(m_LogType, e);

            }

        }





        #endregion



        #region Operation Management



        /// <summary>
        /// Adds each selected block's asset to the current user's default bin. Nothing happens when
        /// no default bin is set. Two blocks of the same asset produce two insert calls.
        /// </summary>
        public void SendSelectedBlockToDefaultBin()

        {

            try
            {
                if (UserManager.CUserManager.UserManager.DefaultBin != null)
                {
                    // Get the selected blocks
                    List<CBlock> blocks = m_view.EngineController.GetSelectedBlocks();
                    foreach (CBlock block in blocks)
                    {
                        BinManager.BinManager.Instance.InsertElemInBin(UserManager.CUserManager.UserManager.DefaultBin.ID.Value, block.IngestBlock.Asset.Value.ID.Value, CIPRemoteConstants.BinElemType.Asset);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Opens the purge dialog for the asset items of the given blocks. A null list still opens
        /// the dialog, with no IDs.
        /// </summary>
        internal void PurgeConfiguration(List<CBlock> _blocks)
        {
            try
            {
                List<int> assetItemIdList = new List<int>();
                if (_blocks != null)
                {
                    foreach (CBlock block in _blocks)
                    {
                        assetItemIdList.Add(block.IngestBlock.AssetItem.Value.ID);
                    }
                }
              

                // The dialog is shown modelessly by setting Visible, so this method returns at
                // once and does not dispose it.
                frmPurgeAsset dlg = new frmPurgeAsset(assetItemIdList);
                ScreenManager.ScreenManager.SetFormLocation(dlg, m_view);
              
                dlg.Visible = true;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Shows the properties window for one block and its source item as a modeless window owned
        /// by the main view.
        /// </summary>
        internal void ShowPropertyWindow(CBlock _block, SourceCtrlSourceItem _sourceItem)
        {
            try
            {
                FrmIngestProperties frm = new FrmIngestProperties();
                frm.SetCurrentBlock(_block, _sourceItem);
                ScreenManager.ScreenManager.SetFormLocation(frm, m_view);
                frm.Show(m_view);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);

            }
        }


        /// <summary>
        /// Starts every asset item of each block's asset through the source controller of
        /// _selectedTrack only, whichever track the block sits on. For example, two blocks whose
        /// assets each have three items make six StartNow calls.
        /// </summary>
        public void StartIngestNow(List<CBlock> _blocks, int _selectedTrack)
        {
            try
            {


                SourceControler.CSourceControler sourceController = m_view.IngestList[_selectedTrack].SourceController;
                foreach (CBlock block in _blocks)
                {
                    List<int> assetItemsID = GetAssetItemByAssetId(block.IngestBlock.AssetItem.Value.AssetID.Value);
                    foreach (int assetItemID in assetItemsID)
                    {
                        // The block's group GUID is cleared before each start, so a started item
                        // is no longer treated as grouped.
                        block.IngestBlock.AssetItem.Value.GroupGuid.Value = null;
                        sourceController.StartNow(assetItemID);
                    }
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Unlike StartIngestNow, this passes each block's whole list of asset item IDs in one
        /// StopNow call per block, through the source controller of _selectedTrack.
        /// </summary>
        public void StopIngestNow(List<CBlock> _blocks, int _selectedTrack)
        {
            try
            {

                SourceControler.CSourceControler sourceController = m_view.IngestList[_selectedTrack].SourceController;

                foreach (CBlock block in _blocks)
                {
                    List<int> assetItemsID = GetAssetItemByAssetId(block.IngestBlock.AssetItem.Value.AssetID.Value);
                    sourceController.StopNow(assetItemsID);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Gathers the asset item IDs of every block into one list and converts them in a single
        /// call. Blocks that share an asset add the same IDs more than once.
        /// </summary>
        public void ConvertToOneShot(List<CBlock> _blocks, int _selectedTrack)
        {
            List<int> _clipIds = new List<int>();

            try
            {
                CIngest ingest = m_view.IngestList[_selectedTrack];
                SourceControler.CSourceControler sourceController = ingest.SourceController;

                foreach (CBlock block in _blocks)
                {
                    _clipIds.AddRange(GetAssetItemByAssetId(block.IngestBlock.AssetItem.Value.AssetID.Value));
                }

                sourceController.ConvertToOneShot(_clipIds);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }
        public void RecreateLoRes(List<CBlock> _block, int _selectedTrack)
        {
            try
            {
                CIngest ingest = m_view.IngestList[_selectedTrack];
                SourceControler.CSourceControler sourceController = ingest.SourceController;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion
        #region Event Management

        /// <summary>
        /// Runs the block context menu choice. The menu is hidden first, then the selection is
        /// resolved, and then the Tag chooses the action. Edit, Properties, Kill/Restart Stream and
        /// Publish act only on the first of m_lastSelectedBlocks. Multi-block actions use the
        /// resolved selection together with m_lastSelectedTrack. An empty m_lastSelectedBlocks
        /// makes those single-block cases throw, and the catch below logs it.
        /// </summary>
        public void ContextMenuOnBlock_ItemClicked(object sender, ToolStripItemClickedEventArgs e)

        {

            try
            {


                m_view.HideBlockContextMenu();

                List<CBlock> blocks = this.m_view.EngineController.GetSelectedBlocks();
                // EngineController.GetSelectedBlock() is validating mouseDown not KeyDown, so it will be return nothing when we are using keys.
                // but m_lastSelectedBlocks will always know the current selected blocks.
                // but not always wish to use this because mouse right click will trigger a MouseDown that will deselect the selected blocks

                List<CBlock> allSelectedBlocksInMultiCam = new List<CBlock>();
                // The engine's selection is preferred when it is non-empty. Otherwise the
                // remembered m_lastSelectedBlocks are used, which can also be empty or null.
                if (blocks != null && blocks.Count != 0)
                {
                    allSelectedBlocksInMultiCam = blocks;
                }
                else
                {
                    allSelectedBlocksInMultiCam = m_lastSelectedBlocks;
                }

                // The Tag is unboxed to EnumContextMenuBlock. A null Tag or one of another type
                // throws, and the outer catch logs it.
                switch ((EnumContextMenuBlock)e.ClickedItem.Tag)

                {
                    case EnumContextMenuBlock.NewSchedule:
                        CreateSchedule();
                        break;
       
                    case EnumContextMenuBlock.Edit:
                        // Edit works on the last selected block
                        EditSchedule(m_lastSelectedBlocks[0]);
                        break;

                    case EnumContextMenuBlock.Delete:
                        DeleteBlock(allSelectedBlocksInMultiCam, m_lastSelectedTrack);
                        break;
                    case EnumContextMenuBlock.StartIngestNow:
                        StartIngestNow(allSelectedBlocksInMultiCam,m_lastSelectedTrack);
                        break;

                    case EnumContextMenuBlock.StopIngest:
                        StopIngestNow(allSelectedBlocksInMultiCam,m_lastSelectedTrack);
                        break;
                    case EnumContextMenuBlock.ConverttoOneShot:
                        ConvertToOneShot(allSelectedBlocksInMultiCam, m_lastSelectedTrack);
                        break;
                    case EnumContextMenuBlock.PurgeConfiguration:
                        PurgeConfiguration(allSelectedBlocksInMultiCam);
                        break;


                    case EnumContextMenuBlock.Gang:
                        GangChannel(this.m_view.EngineController.GetSelectedTracks());
                        break;

                    case EnumContextMenuBlock.Ungang:
                        UngangChannel(this.m_view.EngineController.GetSelectedTracks());
                        break;
                    case EnumContextMenuBlock.ImportIngestList:
                        IngestManager.Manager.ImportIngestList();
                        break;
                    case EnumContextMenuBlock.ExportIngestList:
                        ExportIngestList();
                        break;
                    case EnumContextMenuBlock.CreateLogsheetFromAsset:
                        CreateLogSheet(allSelectedBlocksInMultiCam);
                        break;
                    case EnumContextMenuBlock.LinkLogsheetToAsset:
                        LinkLogSheet(allSelectedBlocksInMultiCam);
                        break;
                    case EnumContextMenuBlock.ShowPropertiesWindow:

                        // The Point only carries the track in X and the subtrack in Y, which index
                        // IngestList and then CurrentSourceItems.
                        System.Drawing.Point positionData = new Point(m_lastSelectedTrack, m_lastSelectedSubTrack);

                        ShowPropertyWindow(m_lastSelectedBlocks[0], m_view.IngestList[positionData.X].SourceController.CurrentSourceItems[positionData.Y]);

                        break;
                    case EnumContextMenuBlock.KillStream:
                        KillStream(m_lastSelectedBlocks[0]);
                        break;
                    case EnumContextMenuBlock.RestartStream:
                        RestartStream(m_lastSelectedBlocks[0]);
                        break;
                    case EnumContextMenuBlock.Publish:
                        // The sender must be a Control for this cast. Publishing is keyed by the
                        // asset ID of the first remembered block.
                        UserManager.CUserManager.UserManager.PublishWithSave((Control)sender, UserManager.Elements.AssetList, m_lastSelectedBlocks[0].IngestBlock.Asset.Value.ID.Value);

                        break;



                }
            }
        
            catch (Exception ex)
            {

                CLog.Log.AddException(m_LogType, ex);

            }

        }

        /// <summary>
        /// Opens the properties window for the first block in the engine's current selection, not
        /// m_lastSelectedBlocks. An empty selection throws on blocks[0] and is logged.
        /// </summary>
        public void ShowProperties()
        {
            try
            {

                List<CBlock> blocks = m_view.EngineController.GetSelectedBlocks();
                Point positionData = new Point(m_lastSelectedTrack, m_lastSelectedSubTrack);
                // The block and source item are resolved here. ShowPropertyWindow is then handed
                // to DoBeginInvoke instead of being called directly.
                StaticMatrixFunction.DoBeginInvoke(new delegateShowProperties(this.ShowPropertyWindow), new object[] { blocks[0], m_view.IngestList[positionData.X].SourceController.CurrentSourceItems[positionData.Y] });

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }


        }


        /// <summary>
        /// Runs the timeline context menu choice. Track-specific actions use m_lastTrackInstance,
        /// and gang and ungang use the engine's selected tracks. The Tag cast follows the same rule
        /// as in the block menu.
        /// </summary>
        public void contextMenuOnTimeLine_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                m_view.HideTLContextMenu();
                switch ((EnumContextMenuBlock)e.ClickedItem.Tag)
                {
                    case EnumContextMenuBlock.NewSchedule:
                        CreateSchedule();
                        break;

                    case EnumContextMenuBlock.Gang:
                        GangChannel(this.m_view.EngineController.GetSelectedTracks());
                        break;

                    case EnumContextMenuBlock.Ungang:
                        UngangChannel(this.m_view.EngineController.GetSelectedTracks());
                        break;
                    case EnumContextMenuBlock.ImportIngestList:
                        IngestManager.Manager.ImportIngestList();
                        break;
                    case EnumContextMenuBlock.ExportIngestList:
                        ExportIngestList();
                        break;
                    case EnumContextMenuBlock.StartIngest:
                        StartIngest(m_lastTrackInstance, true);
                        break;
                    case EnumContextMenuBlock.SetTarget:
                        SetTarget(m_lastTrackInstance);
                        break;
                    case EnumContextMenuBlock.SendTo:
                        break;
                    case EnumContextMenuBlock.BackupToNL:
                        break;
                


                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }


        }

        /// <summary>
        /// Shows the stream target dialog modally for the source item at the given track and
        /// subtrack. The using block disposes the dialog after it closes.
        /// </summary>
        public void SetTarget(TleTrackInstance _TleTrackInstance)
        {
            try
            {
                using (FrmStreamTarget dlgTarget = new FrmStreamTarget(true, false, m_view.IngestList[_TleTrackInstance.track].SourceController.CurrentSourceItems[_TleTrackInstance.subTrack]))
                {
                    ScreenManager.ScreenManager.SetFormLocation(dlgTarget, m_view);
                    dlgTarget.ShowDialog();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }




    
        /// <summary>
        /// Selects every track and subtrack whose current source item matches the dragged channel
        /// on both serial number and name. A channel present on several tracks selects them all.
        /// When nothing matches, an empty list is passed to SetSelectedTracks.
        /// </summary>
        public void SelectChannel(DragDropChannel _channel)
        {
            try
            {
                List<TleTrackInstance> _selectionResult = new List<TleTrackInstance>();

                for (int trackIdx = 0; trackIdx < m_view.IngestList.Count; trackIdx++)
                {
                    CIngest ingest = m_view.IngestList[trackIdx];

                    for (int channelIdx = 0; channelIdx < ingest.SourceController.CurrentSourceItems.Count; channelIdx++)
                    {
                        SourceCtrlSourceItem item = ingest.SourceController.CurrentSourceItems[channelIdx];
                        if (_channel.SerialNumber == item.LsmSerialNum && _channel.ChannelName == item.Name)
                        {
                            _selectionResult.Add(new TleTrackInstance(trackIdx, channelIdx));
                        }
                    }
                }

                m_view.EngineController.SetSelectedTracks(_selectionResult);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        /// <summary>
        /// Stops a stream block. When a target history job exists for its asset item, cancellation
        /// of the first job is requested. Only if that cancel does not return OK is the item marked
        /// Cancelled and Ready in memory and its clip deleted. With no job, the clip is deleted
        /// directly. A successful cancel does nothing more here.
        /// </summary>
        private void KillStream(CBlock _block)
        {
            try
            {
                // The object initializer sets ElementID to the asset item ID, so the select looks
                // up jobs for that asset item.
                List<TargetHistoryJob> jobHistory = new TargetHistoryJob() { ElementID = { Value = _block.IngestBlock.AssetItem.Value.ID.Value } }.SelectFromDB<TargetHistoryJob>(false);
                if (jobHistory.Count > 0)
                {
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = CXFileManager.XFileManager.CancelJob(jobHistory[0]);
                    if (ret != TorvoLinReturnCode.General.Default.OK)
                    {
                        // Change status of assetitem, because the job was finished since we get the history job.
                        _block.IngestBlock.AssetItem.Value.Online.Value = CIPRemoteConstants.OnlineStatus.Cancelled;
                        _block.IngestBlock.AssetItem.Value.Status.Value = CIPRemoteConstants.SQLStatus.Ready;
                        // A temporary source controller on the form matrix is created just for the
                        // delete and disposed by the using block.
                        using (CSourceControler clipManager = new CSourceControler(StaticMatrixFunction.FormMatrix,false))
                        {
                            List<int> assetItemIdList = new List<int>();
                            assetItemIdList.Add(_block.IngestBlock.AssetItem.Value.ID.Value); 
                            clipManager.DeleteClip(assetItemIdList,false);
                        }
                    }
                }
                else
                {
                    // Same delete as above, reached when no history job was found, without
                    // changing the item's status first.
                    using (CSourceControler clipManager = new CSourceControler(StaticMatrixFunction.FormMatrix,false))
                    {
                        List<int> assetItemIdList = new List<int>();
                        assetItemIdList.Add(_block.IngestBlock.AssetItem.Value.ID.Value);
                        clipManager.DeleteClip(assetItemIdList,false);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Restarts the stream job tied to the block's asset item through the static source
        /// controller call.
        /// </summary>
        private void RestartStream(CBlock cBlock)
        {
            try
            {
                CSourceControler.RestartJobByAssetItem(cBlock.IngestBlock.AssetItem.Value);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Exports the ingest lists chosen in the export dialog to the chosen file. Filter 1 writes
        /// EDL on a new thread, so this method returns before the file is written. Filter 2 writes
        /// CSV synchronously on the calling thread. Any other filter index exports nothing.
        /// </summary>
        public void ExportIngestList()
        {
            try
            {
                // ask user for a file name
                FrmExport dlg = new FrmExport();
                ScreenManager.ScreenManager.SetFormLocation(dlg, m_view);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's ingest list is copied into a new list before being handed to
                    // the export. The background EDL thread therefore does not use the dialog's
                    // own list, which is disposed below.
                    List<CIngest> ingestList= new List<CIngest>();
                    ingestList.AddRange(dlg.IngestList.ToArray());
                    ExportThreadParameters etp = new ExportThreadParameters(dlg.GetFileName(),ingestList);
                    switch (dlg.FilterIndex)
                    {
                        case 1: // EDL
                            new Thread(new ParameterizedThreadStart(IngestManager.Manager.DoExportIngestListToEdl)).Start(etp);
                        
                            break;
                        case 2: // CSV
                            IngestManager.Manager.DoExportIngestListToCsv(etp);
                            break;
                    }
                }
                dlg.Dispose();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Keeps the first selected block for a later Paste. The cut slot is not cleared, and any
        /// other selected blocks are ignored.
        /// </summary>
        public void Copy()
        {
            try
            {
                List<CBlock> blocks = m_view.EngineController.GetSelectedBlocks();

                if (blocks != null && blocks.Count > 0)
                {
                    m_blockToPaste = blocks[0];
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Keeps the first selected block as the cut source for a later Paste, without touching the
        /// copy slot.
        /// </summary>
        public void Cut()
        {
            try
            {
                List<CBlock> blocks = m_view.EngineController.GetSelectedBlocks();

                if (blocks != null && blocks.Count > 0)
                {
                    m_blockToCut = blocks[0];
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Places the stored block at the mouse position on m_lastTrackInstance. When both slots
        /// are filled, the copy slot wins and the cut waits for the next Paste. Each slot is
        /// cleared only after CopyBlock succeeds, so a stored block pastes once. If CopyBlock
        /// throws, the slot stays filled.
        /// </summary>
        public void Paste()
        {
            try
            {
                if (m_blockToPaste != null)
                {
                    // The screen mouse position is converted to view client coordinates before
                    // being turned into a timecode. The end is that start plus the asset's
                    // duration. For example, a start of 10:00:00:00 and a duration of 00:05:00:00
                    // give an end of 10:05:00:00.
                    TimeCode startDate = m_view.EngineController.GetTimeCodeForPosition(m_view.PointToClient(Control.MousePosition));
                    TimeCode endDate = startDate + m_blockToPaste.IngestBlock.Asset.Value.TCDuration.Value;

                    List<TleTrackInstance> ppTleTrackInstData = new List<TleTrackInstance>();
                    ppTleTrackInstData.Add(this.m_lastTrackInstance);

                    NewBlockEventArgs newBlockEvent = new NewBlockEventArgs(ppTleTrackInstData, startDate, endDate,false,false);
                    // The last argument is false for a copy and true for a cut, and that is the
                    // only difference between the two branches.
                    CopyBlock(m_lastTrackInstance, newBlockEvent, m_blockToPaste, false);
                    m_blockToPaste = null;
                }
                else if (m_blockToCut != null)
                {
                    TimeCode startDate = m_view.EngineController.GetTimeCodeForPosition(m_view.PointToClient(Control.MousePosition));
                    TimeCode endDate = startDate + m_blockToCut.IngestBlock.Asset.Value.TCDuration.Value;

                    List<TleTrackInstance> ppTleTrackInstData = new List<TleTrackInstance>();
                    ppTleTrackInstData.Add(this.m_lastTrackInstance);

                    NewBlockEventArgs newBlockEvent = new NewBlockEventArgs(ppTleTrackInstData, startDate, endDate,false,false);
                    CopyBlock(m_lastTrackInstance, newBlockEvent, m_blockToCut, true);
                    m_blockToCut = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
