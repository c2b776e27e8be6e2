/*
 * Handles drag-and-drop moves and copies of ingest blocks on the scheduler by rebuilding the
 * dropped block with its new start time and passing it to the new-ingest flow. Both handlers
 * narrow the event's destination source items through GetSourceItemListFromAssetItem, then keep
 * the scheduler tracks whose source item reference matches one of them. With manual naming they
 * open FrmNewIngest; when the user setting auto-names assets they build a NewIngestObject and call
 * m_frmNewIngest_eSave directly. Grouped clips first ask, through an edit or copy request dialog,
 * whether the change covers the whole group or only this block. The move handler collects asset
 * item IDs into the shared m_blocksToDelete list, and any exception is logged and ends the
 * handler.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using IpdDataObject;
using IpdUtilities;
using IpdContextMenu;

using Log;
using ErrorManager;
using RenlaNix;

using IngestObject;
using IngestEngine;
using SourceControler;
using KeywordOperations;

using IpdDataGridControl;
using LoggingManager;
using UserManager;
using BinManager;
using MonitoringManager;
using StatusPollingII;
using RecorderControler;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestController
{
    partial class Controller
    {
        /// <summary>
        /// Reschedules a dragged block only when it is still scheduled, or when its asset item is
        /// of progressing type with a progress time code set; in any other state it does nothing. A
        /// move to another track or sub-track rebuilds the block as a new one with its IDs cleared,
        /// while a shift along the same track and sub-track keeps the block's IDs and only changes
        /// its times.
        /// </summary>
        internal void m_engineController_eMoveBlock(object sender, MoveBlockEventArgs e)
        {
            // Current time from status polling; the cross-track branch compares the new in point
            // with it, so a block is only rebuilt when it still starts later than now.
            TimeCode m_timeCode = StatusPollingClient.GetSDTIDate();
            List<SourceCtrlSourceItem> itemList = e.DestinationSourceItems;
            try
            {
                // All asset items of the dragged block's asset decide which kinds of source item,
                // player or recorder by mode, the destination list is narrowed to.
                List<int> assetItemIdList = GetAssetItemByAssetId((int)e.block.IngestBlock.AssetItem.Value.AssetID);
                // The narrowed list replaces the event's own items, so the track matching below
                // compares against rows read from the database, not against the items the event
                // carried.
                itemList = GetSourceItemListFromAssetItem(itemList, assetItemIdList);

                if ((e.block.Status == CBlock.BlockStatus.schedule)|| (((e.block.IngestBlock.AssetItem.Value.Type.Value == CIPRemoteConstants.AssetItemType.progressing) && (!e.block.IngestBlock.AssetItem.Value.ProgressTimeCode.Value.IsNull))))
                {

                    // A change of either track or sub-track counts as a cross-track move; only a
                    // pure time shift on the same track and sub-track takes the else branch.
                    if ((e.oldTrack.track != e.newTrack.track) || (e.oldTrack.subTrack != e.newTrack.subTrack))
                    {
                        CIngest ingest = m_view.IngestList[e.oldTrack.track];
                        CSourceControler sourceController = ingest.SourceController;

                        CIngest newDestinationIngestTrack = m_view.IngestList[e.newTrack.track];
                        CSourceControler newDestinationSourceTrack = m_view.IngestList[e.newTrack.track].SourceController;

                        SourceCtrlSourceItem sourceItem = m_view.IngestList[e.newTrack.track].SourceController.CurrentSourceItems[e.newTrack.subTrack];


                        Clip clip = new Clip();
                        clip.IPClipID.Value = e.block.IngestBlock.AssetItem.Value.ID.Value;
                        // The clip is reloaded by the asset item ID so its duration and group data
                        // come from the database; the changes below are made on this loaded copy
                        // and feed newBlock, and the handler never writes the clip back itself.
                        clip.LoadFromDBEx(false);

                        List<Clip> updateClipList = new List<Clip>();

                        clip.LsmSerialNum.SetToNull();
                        clip.LsmID.SetToNull();
                        clip.Camera.SetToNull();                                           
                       
                        TimeCode InPoint = new TimeCode();
                        
                        
                        // The drop time replaces the empty TimeCode created above.
                        InPoint = e.newTC;
                        // Assigning a TimeCode replaces the value, so its type is set after
                        // each assignment.
                        clip.TCInTOD.Value = InPoint;
                        clip.TCInTOD.Value.Type = m_type;
                        clip.TCIn.Value = InPoint;

                        // The duration is kept and only the position changes: a block dropped at
                        // 10:00:00:00 with a five-minute duration ends at 10:05:00:00.
                        TimeCode outPoint = clip.TCInTOD.Value + clip.TCDuration.Value;
                        clip.TCOutTOD.Value = outPoint;
                        clip.TCOutTOD.Value.Type = m_type;
                        clip.TCOut.Value = outPoint;

                        // A drop at or before the current time does nothing at all: with now at
                        // 10:00:00:00, a block dropped at 09:59:00:00 is neither queued for
                        // deletion nor re-created.
                        if (clip.TCInTOD.Value.Units > m_timeCode.Units)
                        {

                            // Created on first use and only appended to in these handlers, so
                            // queued IDs accumulate across calls.
                            if (m_blocksToDelete == null)
                            {
                                m_blocksToDelete = new List<int>();
                            }
                            // The original asset's items are queued for deletion because the moved
                            // block is re-created under new records.
                            m_blocksToDelete.AddRange(GetAssetItemByAssetId(e.block.IngestBlock.Asset.Value.ID.Value));
                            CBlock newBlock = e.block;
                            newBlock.IngestBlock.Asset.Value.TCDuration.Value = clip.TCDuration.Value;
                            newBlock.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value = clip.TCIn.Value;
                            newBlock.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value = clip.TCOut.Value;
                            // Clearing the group guid and both IDs leaves the block with no link
                            // to the original asset and asset item; the EditAll branch puts the
                            // group guid back below.
                            newBlock.IngestBlock.AssetItem.Value.GroupGuid.Value = null;
                            newBlock.IngestBlock.Asset.Value.ID.SetToNull();
                            newBlock.IngestBlock.AssetItem.Value.ID.SetToNull();

                            List<TleTrackInstance> trackRefeferenceList = new List<TleTrackInstance>();
                            List<TleTrackInstance> trackList = m_view.IngestScheduler.controller.GetTracks();
                            trackRefeferenceList.Clear();
                            // A track is kept when its source item reference ID equals the ID of
                            // any narrowed item, and it is added once per match, so an ID present
                            // twice in itemList adds the same track twice.
                            for (int i = 0; i < trackList.Count; i++)
                            {
                                if (trackList[i].sourceItemReference != null)
                                {
                                    for (int j = 0; j < itemList.Count; j++)
                                    {
                                        if (itemList[j].ID.Value == trackList[i].sourceItemReference.ID.Value)
                                        {
                                            trackRefeferenceList.Add(trackList[i]);
                                        }
                                    }
                                }
                            }
                            // Any open new-ingest form is closed before m_frmNewIngest may be
                            // replaced by a new one.
                            if (m_frmNewIngest != null)
                            {
                                m_frmNewIngest.Close();
                            }
                            // Only group type 2 asks the user; ungrouped clips and other group
                            // types go straight to the new-ingest flow.
                            if ((!clip.GroupGuid.IsNull) && (clip.GroupType.Value == 2))
                            {
                                FrmEditRequest editRequest = new FrmEditRequest();
                                editRequest.StartPosition = FormStartPosition.Manual;
                                ScreenManager.ScreenManager.SetFormLocation(editRequest, m_view);
                                // If the dialog is not confirmed, or the answer is Cancel, no
                                // block is created, but the IDs already queued in m_blocksToDelete
                                // stay queued.
                                if (editRequest.ShowDialog() == DialogResult.OK)
                                {

                                    if (editRequest.Response == FrmEditRequest.EditType.EditAll)
                                    {
                                        // EditAll also queues every other clip of the group; clip
                                        // IDs are asset item IDs, so a clip already in the list is
                                        // skipped, which stops the dragged clip's asset from being
                                        // queued twice.
                                        List<Clip> m_clipList = GetClipFromGroup(clip.GroupGuid.Value);
                                        foreach (Clip m_Clip in m_clipList)
                                        {
                                            if (!m_blocksToDelete.Contains(m_Clip.IPClipID.Value))
                                            {
                                                m_blocksToDelete.AddRange(GetAssetItemByAssetId(m_Clip.AssetID.Value));

                                            }
                                        }

                                        //OK :all clips in group SHOULD be deleted
                                        newBlock.IngestBlock.AssetItem.Value.GroupGuid.Value = clip.GroupGuid.Value;

                                        // Manual naming opens the form preloaded with the block;
                                        // auto naming skips the form and saves the same data
                                        // straight through m_frmNewIngest_eSave.
                                        if (!CUserManager.UserSetting.IngestAutoNameAsset)
                                        {
                                            m_frmNewIngest = new FrmNewIngest(m_view.IngestList, trackRefeferenceList, true, false,true);
                                            m_frmNewIngest.SetValue(newBlock, true);
                                            OpenNewIngest();
                                            // The repeat window is set on the form only after
                                            // OpenNewIngest has shown it, and spans the moved
                                            // clip's new in and out points.
                                            m_frmNewIngest.SetTimeCodeRepeatIn(InPoint);
                                            m_frmNewIngest.SetTimeCodeRepeatOut(outPoint);


                                           
                                        }
                                        else
                                        {

                                            FrmNewIngest.NewIngestObject ingestObj = new FrmNewIngest.NewIngestObject(false, m_view.IngestList, trackRefeferenceList, true, false, true);
                                            ingestObj.SetValue(newBlock, true);
                                            ingestObj.RepeatStartTime = InPoint;
                                            ingestObj.RepeatStopTime = outPoint;
                                            // The save handler runs at once with this controller
                                            // as sender, so no form is shown and nothing can be
                                            // edited before saving.
                                            m_frmNewIngest_eSave(this, new FrmNewIngest.IngestArg(ingestObj));
                                           
                                        }
                                    }
                                    else if (editRequest.Response == FrmEditRequest.EditType.EditThis)
                                    {
                                        //OK: Only this block will be deleted (for all clips haveing the same groupguid)

                                        if (!CUserManager.UserSetting.IngestAutoNameAsset)
                                        {
                                            // EditThis leaves the group guid cleared and sets no
                                            // repeat window, so only this block is re-created.
                                            m_frmNewIngest = new FrmNewIngest(m_view.IngestList, trackRefeferenceList, true, false,true);
                                            m_frmNewIngest.SetValue(newBlock, true);
                                            OpenNewIngest();
                                        }
                                        else
                                        {

                                            FrmNewIngest.NewIngestObject ingestObj = new FrmNewIngest.NewIngestObject(false, m_view.IngestList, trackRefeferenceList, true, false, true);
                                            ingestObj.SetValue(newBlock, true);
                                            m_frmNewIngest_eSave(this, new FrmNewIngest.IngestArg(ingestObj));

                                        }
                                    }
                                    else if (editRequest.Response == FrmEditRequest.EditType.Cancel)
                                    {
                                    }
                                }
                            }
                            else
                            {
                                // Without a group dialog the flow matches EditThis: cleared group
                                // guid, no repeat window.
                                if (!CUserManager.UserSetting.IngestAutoNameAsset)
                                {
                                    m_frmNewIngest = new FrmNewIngest(m_view.IngestList, trackRefeferenceList, true, false,true);
                                    m_frmNewIngest.SetValue(newBlock, true);
                                    OpenNewIngest();
                                }
                                else
                                {

                                    FrmNewIngest.NewIngestObject ingestObj = new FrmNewIngest.NewIngestObject(false, m_view.IngestList, trackRefeferenceList, true, false, true);
                                    ingestObj.SetValue(newBlock, true);
                                    m_frmNewIngest_eSave(this, new FrmNewIngest.IngestArg(ingestObj));

                                }
                            }
                        }
                    }
                    else
                    {
                        Boolean isEpisode = false;
                        CIngest ingest = m_view.IngestList[e.oldTrack.track];
                        CSourceControler sourceController = ingest.SourceController;


                        // Same-track branch: the clip is reloaded the same way, but there is no
                        // current-time check, so a block can be shifted to any time.
                        Clip clip = new Clip();
                        clip.IPClipID.Value = e.block.IngestBlock.AssetItem.Value.ID.Value;
                        clip.LoadFromDBEx(false);
                        List<Clip> updateClipList = new List<Clip>();

                        TimeCode InPoint = new TimeCode();

                       
                        // Raw in and out values are set first; the time-of-day values are set
                        // again below with m_type applied.
                        InPoint = e.newTC;
                        clip.TCIn.Value = InPoint;
                        clip.TCInTOD.Value = InPoint;

                        TimeCode outPoint = clip.TCInTOD.Value + clip.TCDuration.Value;
                        clip.TCOut.Value = outPoint;
                        clip.TCOutTOD.Value = outPoint;

                        TimeCode timeCodeDifference = TimeCode.GetDuration(InPoint, e.block.IngestBlock.Asset.Value.TCIn.Value);
                        Boolean isIn = false;
                        if (InPoint > e.block.IngestBlock.Asset.Value.TCIn.Value)
                        {
                            isIn = true;

                        }

                        // The out point is computed from the typed in point plus the unchanged
                        // duration, so in and out keep the same length as before.
                        clip.TCInTOD.Value = InPoint;
                        clip.TCInTOD.Value.Type = m_type;
                        clip.TCOutTOD.Value = clip.TCInTOD.Value + clip.TCDuration.Value;
                        clip.TCOutTOD.Value.Type = m_type;
                        // Unlike the cross-track branch, the block's IDs and LSM data are kept, so
                        // it still refers to its existing asset and asset item.
                        CBlock newBlock = e.block;
                        newBlock.IngestBlock.Asset.Value.TCDuration.Value = clip.TCDuration.Value;
                        newBlock.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value = clip.TCInTOD.Value;
                        newBlock.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value = clip.TCOutTOD.Value;


                        TleTrackInstance tleTrack = new TleTrackInstance(e.oldTrack.track, 0);

                        List<TleTrackInstance> trackRefeferenceList = new List<TleTrackInstance>();
                        trackRefeferenceList.Add(tleTrack);

                        List<TleTrackInstance> trackList = m_view.IngestScheduler.controller.GetTracks();
                        trackRefeferenceList.Clear();
                        // When GetTracks returns null the reference list stays empty and the form
                        // gets no tracks.
                        if (trackList != null)
                        {
                            for (int i = 0; i < trackList.Count; i++)
                            {
                                if (trackList[i].sourceItemReference != null)
                                {
                                    for (int j = 0; j < itemList.Count; j++)
                                    {
                                        if (itemList[j].ID.Value == trackList[i].sourceItemReference.ID.Value)
                                        {
                                            trackRefeferenceList.Add(trackList[i]);
                                        }
                                    }
                                }
                            }
                        }
                        if (m_frmNewIngest != null)
                        {
                            m_frmNewIngest.Close();
                        }
                        // Same group rule as the cross-track branch: only group type 2 shows the
                        // edit dialog.
                        if ((!clip.GroupGuid.IsNull) && (clip.GroupType.Value == 2))
                        {


                            FrmEditRequest editRequest = new FrmEditRequest();
                            editRequest.StartPosition = FormStartPosition.Manual;
                            ScreenManager.ScreenManager.SetFormLocation(editRequest, m_view);
                            
                            if (editRequest.ShowDialog() == DialogResult.OK)
                            {

                                if (editRequest.Response == FrmEditRequest.EditType.EditAll)
                                {
                                    // EditAll keeps the block in its group and passes true to the
                                    // form or save object; EditThis and the ungrouped path pass
                                    // false.
                                    newBlock.IngestBlock.AssetItem.Value.GroupGuid.Value = clip.GroupGuid.Value;

                                    if (!CUserManager.UserSetting.IngestAutoNameAsset)
                                    {
                                        m_frmNewIngest = new FrmNewIngest(m_view.IngestList, trackRefeferenceList, newBlock, true, false,true);
                                        OpenNewIngest();
                                        // The repeat window is applied after the form is open, as
                                        // in the cross-track branch.
                                        m_frmNewIngest.SetTimeCodeRepeatIn(InPoint);
                                        m_frmNewIngest.SetTimeCodeRepeatOut(outPoint);
                                    }
                                    else
                                    {
                                        FrmNewIngest.NewIngestObject ingestObj = new FrmNewIngest.NewIngestObject(false, m_view.IngestList, trackRefeferenceList, newBlock, true, false, true);
                                        ingestObj.RepeatStartTime = InPoint;
                                        ingestObj.RepeatStopTime = outPoint;
                                        m_frmNewIngest_eSave(this, new FrmNewIngest.IngestArg(ingestObj));

                                    }
                                }
                                else if (editRequest.Response == FrmEditRequest.EditType.EditThis)
                                {
                                    // EditThis detaches this block from its group before it is
                                    // saved, so the other clips of the group are not touched.
                                    newBlock.IngestBlock.AssetItem.Value.GroupGuid.SetToNull();
                                    if (!CUserManager.UserSetting.IngestAutoNameAsset)
                                    {
                                        m_frmNewIngest = new FrmNewIngest(m_view.IngestList, trackRefeferenceList, newBlock, false, false,true);
                                        OpenNewIngest();
                                    }
                                    else
                                    {
                                        FrmNewIngest.NewIngestObject ingestObj = new FrmNewIngest.NewIngestObject(false, m_view.IngestList, trackRefeferenceList, newBlock, false, false, true);
                                        m_frmNewIngest_eSave(this, new FrmNewIngest.IngestArg(ingestObj));

                                    }
                                }
                            }
                        }
                        else
                        {
                            if (!CUserManager.UserSetting.IngestAutoNameAsset)
                            {


                                // This overload takes the block directly, so no separate SetValue
                                // call is needed.
                                m_frmNewIngest = new FrmNewIngest(m_view.IngestList, trackRefeferenceList, newBlock, false, false,true);
                                OpenNewIngest();
                            }
                            else
                            {
                                FrmNewIngest.NewIngestObject ingestObj = new FrmNewIngest.NewIngestObject(false, m_view.IngestList, trackRefeferenceList, newBlock, false, false, true);
                                m_frmNewIngest_eSave(this, new FrmNewIngest.IngestArg(ingestObj));
                            }
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown; any form already opened or IDs already
                // queued stay as they were.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Copies a dragged block to the drop position as a new block, with no block status or
        /// current-time check. The new block takes the new times, loses its IDs, group guid, LSM
        /// serial, LSM ID and camera, and the reloaded clip takes the LSM serial of the destination
        /// source item.
        /// </summary>
        internal void m_engineController_eCopyBlock(object sender, MoveBlockEventArgs e)
        {
            try
            {
                CIngest ingest = m_view.IngestList[e.newTrack.track];
                CSourceControler sourceController = ingest.SourceController;

                 // Destination track's current source item at the dropped sub-track; its LSM
                 // serial is put on the clip below.
                 SourceCtrlSourceItem sourceItem = m_view.IngestList[e.newTrack.track].SourceController.CurrentSourceItems[e.newTrack.subTrack];
                 List<SourceCtrlSourceItem> itemList = e.DestinationSourceItems;

                 List<int> assetItemIdList = GetAssetItemByAssetId((int)e.block.IngestBlock.AssetItem.Value.AssetID);
                 // Narrowed the same way as in the move handler, so the track matching uses
                 // database rows.
                 itemList = GetSourceItemListFromAssetItem(itemList, assetItemIdList);


                Clip clip = new Clip();
                clip.IPClipID.Value = e.block.IngestBlock.AssetItem.Value.ID.Value;
                clip.LoadFromDBEx(false);


                List<int> assetItemList = new List<int>();
                assetItemList.Add(e.block.IngestBlock.AssetItem.Value.ID.Value);
                List<Clip> updateClipList = new List<Clip>();                

                TimeCode InPoint = new TimeCode();

              
                InPoint = e.newTC;
                clip.TCInTOD.Value = InPoint;
                clip.TCInTOD.Value.Type = m_type;
                clip.TCIn.Value = InPoint;

                clip.TCOutTOD.Value = clip.TCInTOD.Value + clip.TCDuration.Value;
                clip.TCOutTOD.Value.Type = m_type;

                // TCOut takes the typed out value, so raw and time-of-day out points are equal.
                clip.TCOut.Value = clip.TCOutTOD.Value;

                clip.LsmSerialNum.Value = sourceItem.LsmSerialNum.Value;
                clip.LsmID.SetToNull();
                clip.Camera.SetToNull();
                CBlock newBlock = e.block;
                newBlock.IngestBlock.Asset.Value.TCDuration.Value = clip.TCDuration.Value;
                newBlock.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value = clip.TCIn.Value;
                newBlock.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value = clip.TCOut.Value;

                //remove groupguid and id
                newBlock.IngestBlock.AssetItem.Value.GroupGuid.Value = null;
                newBlock.IngestBlock.Asset.Value.ID.SetToNull();
                newBlock.IngestBlock.AssetItem.Value.ID.SetToNull();
                // The block's LSM fields and camera are cleared as well; the destination serial is
                // set only on the clip.
                newBlock.IngestBlock.AssetItem.Value.LsmSerialNum.SetToNull();
                newBlock.IngestBlock.AssetItem.Value.LsmID.SetToNull();
                newBlock.IngestBlock.AssetItem.Value.Camera.SetToNull();

                List<TleTrackInstance> trackRefeferenceList = new List<TleTrackInstance>();
                List<TleTrackInstance> trackList = m_view.IngestScheduler.controller.GetTracks();
                trackRefeferenceList.Clear();

                // Same matching rule as the move handler, but here GetTracks is not checked for
                // null.
                for (int i = 0; i < trackList.Count; i++)
                {
                    if (trackList[i].sourceItemReference != null)
                    {
                        for (int j = 0; j < itemList.Count; j++)
                        {
                            if (itemList[j].ID.Value == trackList[i].sourceItemReference.ID.Value)
                            {
                                trackRefeferenceList.Add(trackList[i]);
                            }
                        }
                    }
                }
                // The copy dialog appears for any grouped clip whose group type is not 1, which
                // includes types other than the 2 that the move handler checks.
                if (!clip.GroupGuid.IsNull && (clip.GroupType.Value != 1))
                {


                    FrmCopyRequest editRequest = new FrmCopyRequest();
                    editRequest.StartPosition = FormStartPosition.Manual;
                    ScreenManager.ScreenManager.SetFormLocation(editRequest, m_view);
                    if (editRequest.ShowDialog() == DialogResult.OK)
                    {

                        if (editRequest.Response == FrmCopyRequest.CopyType.CopyAll)
                        {
                            // CopyAll puts the group guid back so the copy joins the original
                            // group.
                            newBlock.IngestBlock.AssetItem.Value.GroupGuid.Value = clip.GroupGuid.Value;

                            if (!CUserManager.UserSetting.IngestAutoNameAsset)
                            {
                                m_frmNewIngest = new FrmNewIngest(m_view.IngestList, trackRefeferenceList, true, false,true);
                                m_frmNewIngest.SetValue(newBlock, false);
                                m_frmNewIngest.SetTimeCodeRepeatIn(InPoint);
                                // The repeat out point is the drop time plus the clip's duration,
                                // the same value as the clip's time-of-day out point.
                                m_frmNewIngest.SetTimeCodeRepeatOut(InPoint + clip.TCDuration.Value);
                                OpenNewIngest();
                            }
                            else
                            {

                                FrmNewIngest.NewIngestObject ingestObj = new FrmNewIngest.NewIngestObject(false, m_view.IngestList, trackRefeferenceList, true, false, true);
                                ingestObj.SetValue(newBlock, false);
                                ingestObj.RepeatStartTime = InPoint;
                                ingestObj.RepeatStopTime = InPoint + clip.TCDuration.Value;
                                m_frmNewIngest_eSave(this, new FrmNewIngest.IngestArg(ingestObj));

                            }

                        }
                        else if (editRequest.Response == FrmCopyRequest.CopyType.CopyThis)
                        {
                            // CopyThis detaches the copy and sets group type 1, the value that
                            // skips the copy dialog above.
                            newBlock.IngestBlock.AssetItem.Value.GroupGuid.SetToNull();
                            newBlock.IngestBlock.AssetItem.Value.GroupType.Value = 1;
                            if (!CUserManager.UserSetting.IngestAutoNameAsset)
                            {

                                m_frmNewIngest = new FrmNewIngest(m_view.IngestList, trackRefeferenceList, true, false,true);
                                // SetValue gets false here, where the move handler passes true.
                                m_frmNewIngest.SetValue(newBlock, false);
                                OpenNewIngest();
                            }
                            else
                            {
                                FrmNewIngest.NewIngestObject ingestObj = new FrmNewIngest.NewIngestObject(false, m_view.IngestList, trackRefeferenceList, true, false, true);
                                ingestObj.SetValue(newBlock, false);
                                m_frmNewIngest_eSave(this, new FrmNewIngest.IngestArg(ingestObj));

                            }
                        }
                        else if (editRequest.Response == FrmCopyRequest.CopyType.Cancel)
                        {

                        }
                    }
                }
                else
                {
                    if (!CUserManager.UserSetting.IngestAutoNameAsset)
                    {
                        // Only this path closes an open form before replacing m_frmNewIngest.
                        if (m_frmNewIngest != null)
                        {
                            m_frmNewIngest.Close();
                        }
                        m_frmNewIngest = new FrmNewIngest(m_view.IngestList, trackRefeferenceList, true, false,true);
                        m_frmNewIngest.SetValue(newBlock, false);
                        OpenNewIngest();
                    }
                    else
                    {

                        FrmNewIngest.NewIngestObject ingestObj = new FrmNewIngest.NewIngestObject(false, m_view.IngestList, trackRefeferenceList, true, false, true);
                        ingestObj.SetValue(newBlock, false);
                        m_frmNewIngest_eSave(this, new FrmNewIngest.IngestArg(ingestObj));
                    }
                }
                
             
               

            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failed copy ends without a form or
                // a save.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds a new list of source items from the database for each distinct source ID in
        /// sourceItemList, picking player and recorder rows according to the kinds of asset item
        /// found in assetItemList. For example, sources 3, 3 and 5 with one pgm play item and one
        /// non-play pvw item give, for source 3 and then 5, the player rows followed by the pvw
        /// recorder rows. Empty inputs, or asset items that set no flag, give an empty list.
        /// </summary>
        private List<SourceCtrlSourceItem> GetSourceItemListFromAssetItem(List<SourceCtrlSourceItem> sourceItemList,List<int> assetItemList)
        {
            List<SourceCtrlSourceItem> newSourceItemList = new List<SourceCtrlSourceItem>();
            List<int> sourceItemIdList = new List<int>();

            bool havePGM = false;
            bool havePVW = false;
            bool haveRewind = false;
            bool haveFF = false;

            try
            {
                foreach (SourceCtrlSourceItem _slist in sourceItemList)
                {
                    // Source IDs are de-duplicated, so each source is queried once per flag
                    // however often it appears in the input.
                    if(!sourceItemIdList.Contains((int)_slist.SourceID))
                    {
                        sourceItemIdList.Add((int)_slist.SourceID);
                        
                    }
                }

                foreach (int _aItemId in assetItemList)
                {
                    AssetItem _aitem = new AssetItem();
                    _aitem.ID.Value = _aItemId;
                    // Asset items that fail to load are skipped and set no flag.
                    if (_aitem.LoadFromDB(false))
                    {
                        // Play type is checked first by mode; any other type in pgm sets
                        // haveRewind and in pvw sets haveFF, and modes other than pgm and pvw set
                        // nothing.
                        if ((_aitem.Mode.Value == CIPRemoteConstants.Mode.pgm) && (_aitem.Type.Value == CIPRemoteConstants.AssetItemType.play))
                        { havePGM = true; }
                        else if ((_aitem.Mode.Value == CIPRemoteConstants.Mode.pvw) && (_aitem.Type.Value == CIPRemoteConstants.AssetItemType.play))
                        { havePVW = true; }
                        else if (_aitem.Mode.Value == CIPRemoteConstants.Mode.pgm )
                        { haveRewind = true; }
                        else if (_aitem.Mode.Value == CIPRemoteConstants.Mode.pvw )
                        { haveFF = true; }
                    }
                }
                foreach (int id in sourceItemIdList)
                {
             
                    // Each flag adds a separate query, so a source can appear several times in the
                    // result when more than one flag is set. The player query runs once even when
                    // both play flags are set.
                    if (havePGM)
                    {
                        SourceCtrlSourceItem item = new SourceCtrlSourceItem();
                        item.SourceID.Value = id;
                        item.Type.Value = CIPRemoteConstants.SourceItemType.Player;
                        // SelectFromDB matches on the fields set on item, here the source ID and
                        // player type.
                        newSourceItemList.AddRange(item.SelectFromDB<SourceCtrlSourceItem>(false));
                    }
                    if (havePVW && !havePGM)
                    {
                        SourceCtrlSourceItem item = new SourceCtrlSourceItem();
                        item.SourceID.Value = id;
                        item.Type.Value = CIPRemoteConstants.SourceItemType.Player;
                        newSourceItemList.AddRange(item.SelectFromDB<SourceCtrlSourceItem>(false));
                    }
                    if (haveRewind)
                    {
                        SourceCtrlSourceItem item = new SourceCtrlSourceItem();
                        item.SourceID.Value = id;
                        // Recorder rows are further narrowed by mode, pgm for haveRewind and pvw
                        // for haveFF.
                        item.Type.Value = CIPRemoteConstants.SourceItemType.Recorder;
                        item.Mode.Value = CIPRemoteConstants.Mode.pgm;
                        newSourceItemList.AddRange(item.SelectFromDB<SourceCtrlSourceItem>(false));
                    }
                    if (haveFF)
                    {
                        SourceCtrlSourceItem item = new SourceCtrlSourceItem();
                        item.SourceID.Value = id;
                        item.Type.Value = CIPRemoteConstants.SourceItemType.Recorder;
                        item.Mode.Value = CIPRemoteConstants.Mode.pvw;
                        newSourceItemList.AddRange(item.SelectFromDB<SourceCtrlSourceItem>(false));
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged and whatever was collected so far is returned,
                // possibly an empty list.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            // The result is a new list, never null, and never contains the caller's own item
            // objects.
            return newSourceItemList;
        }
    }
}
