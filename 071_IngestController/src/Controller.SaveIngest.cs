/*
 * Saves what the ingest form returns, either as new offline clips or as changes to an existing
 * clip and, for a repeating group, to the clips of that group. In create mode CreateClips builds
 * the clips, and a command placed on the global command queue hands them to the source controller.
 * In edit mode the clip is reloaded, the form's values are copied onto it, and one of three paths
 * runs: a one-shot clip, an every-day group whose date range and weekdays are reconciled by
 * deleting, creating and rewriting clips, or a same-hour group whose metadata is copied to each
 * completed clip. Unless only this block is edited, added and removed source items are then
 * applied per clip, and every source controller finally reloads its default stream target info.
 * The group and source paths index m_view.IngestList[0] directly.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;
using System.Windows.Forms;
using Log.CLog;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestController
{
    internal partial class Controller
    {

        #region private function

        /// <summary>
        /// Entry point for saving from the ingest dialog. ModeEdit chooses between creating new
        /// clips and editing the one behind _IngestObject.Block. Nothing is returned. Any
        /// exception, whether from either branch or from the final reload, is caught and logged at
        /// the end, so a failure leaves the steps already done in place and the caller sees no
        /// error.
        /// </summary>
        internal void SaveIngest(FrmNewIngest.NewIngestObject _IngestObject)
        {
            // Shared by both branches. In create mode the queued delegate captures this list. In
            // edit mode it is reused later as a one-element list when source items are added to a
            // clip.
            List<Clip> clipsToCreate = new List<Clip>();
            // Only the one-shot path fills this, with one clip per asset item modified. The
            // metadata save near the end walks this list.
            List<Clip> listOfClip = new List<Clip>();
            try
            {
            #region new
            // Create new clip
            if (!_IngestObject.ModeEdit)
            {
                // Nothing is created unless at least one source is selected. The loops below skip
                // a list that is null.
                if ((_IngestObject.ListOfUntouchedSourceItem != null && _IngestObject.ListOfUntouchedSourceItem.Count > 0) ||
                    (_IngestObject.ListOfAddedSourceItem != null && _IngestObject.ListOfAddedSourceItem.Count > 0))
                { 
                    // Create new clips
                    clipsToCreate = CreateClips(_IngestObject);

                    // The queued command runs later from the queue, so it is given its own list of
                    // Clone() results instead of the ingest object's lists.
                    List<SourceCtrlSourceItem> sourceItemList = new List<SourceCtrlSourceItem>();

                    // Manage all programm for ingest user
                    if (_IngestObject.ListOfAddedSourceItem != null)
                    foreach (SourceCtrlSourceItem item_add in _IngestObject.ListOfAddedSourceItem)
                    {
                        sourceItemList.Add((SourceCtrlSourceItem)item_add.Clone());
                    }
                    // Untouched sources are appended after the added ones, and this is the order
                    // CreateOfflineAsset receives them in.
                    if (_IngestObject.ListOfUntouchedSourceItem != null)
                    foreach (SourceCtrlSourceItem item_untouch in _IngestObject.ListOfUntouchedSourceItem)
                    {
                        sourceItemList.Add((SourceCtrlSourceItem)item_untouch.Clone());
                    }

                    // Create a delegate queue
                    CommandQueuing.Command cmd = new CommandQueuing.Command("DoCreateOfflineAsset", m_LogType, delegate ()
                    {
                        // Create a asset in DB, create a clip in media item streams
                        m_view.IngestList[0].SourceController.CreateOfflineAsset(clipsToCreate, sourceItemList, _IngestObject.PublishToList, _IngestObject.BinIDList.ToArray(), _IngestObject.TargetIDList.ToArray(), _IngestObject.PlaylistIDList.ToArray(), _IngestObject.NearLineIDList.ToArray(), _IngestObject.FromChannelExplorer ? RenlaNix.CIPRemoteConstants.MakeClipSource.ChannelExplorer : RenlaNix.CIPRemoteConstants.MakeClipSource.Other);
                    }, null);

                    // Put a new command in the queue
                    CommandQueuing.CommandQueue.GlobalInstance.Enqueue(cmd);
                }
            }
            #endregion new
            #region edit
            else
            {
                // Edit mode changes the stored clip only when some source list is non-empty, and
                // unlike create mode a removal alone also counts. When all three lists are empty
                // or null, only the source controller reload at the end runs.
                if ((_IngestObject.ListOfUntouchedSourceItem != null && _IngestObject.ListOfUntouchedSourceItem.Count > 0) ||
                    (_IngestObject.ListOfAddedSourceItem != null && _IngestObject.ListOfAddedSourceItem.Count > 0) || 
                    (_IngestObject.ListOfRemovedSourceItem != null && _IngestObject.ListOfRemovedSourceItem.Count > 0))
                { 
                    // Create a clip
                    Clip clip = new Clip();
                    // The clip is keyed by the asset item ID of the edited block, so here IPClipID
                    // and asset item ID are the same number, as they are again in the one-shot
                    // loop below. The stored clip for that ID is loaded before the form's values
                    // are applied on top of it.
                    clip.IPClipID.Value = _IngestObject.Block.IngestBlock.AssetItem.Value.ID.Value;
                    clip.LoadFromDBEx(false); // Clip Load from DB	
                    // Set modification
                    bool update_lsm = true;
                    // Collects the distinct source IDs of ListOfSourceItem and stops at the second
                    // one, setting update_lsm to false. For example, IDs 4, 4, 7 end the loop at 7
                    // with false, while 4, 4 leave it true.
                    List<int> list_source_id = new List<int>();

                    // Create list source id
                    foreach (SourceCtrlSourceItem item in _IngestObject.ListOfSourceItem)
                    {
                        if (!list_source_id.Contains((int)item.SourceID))
                        {
                            list_source_id.Add((int)item.SourceID);
                            if (list_source_id.Count > 1)
                            {
                                update_lsm = false;
                                break;
                            }
                        }
                    }
                    // Manage change name
                    if (_IngestObject.OnlyThisBlock)
                        clip.IPClipName.Value = _IngestObject.ClipName;

                    // Manage change LouthID
                    if (!string.IsNullOrEmpty(_IngestObject.UmID))
                    {
                        // Name, Louth ID and VarID are written only when OnlyThisBlock is set. An
                        // empty UmID or VarID leaves the loaded value unchanged.
                        if (_IngestObject.OnlyThisBlock)
                            clip.ClipLouthID.Value = _IngestObject.UmID;
                    }

                    // Manage change VarID
                    if (!string.IsNullOrEmpty(_IngestObject.VarID))
                    {
                        if (_IngestObject.OnlyThisBlock)
                            clip.VarID.Value = _IngestObject.VarID;
                    }

                    // Manage change Lsm
                    if (_IngestObject.OnlyThisBlock)
                    {
                        // The LSM fields are applied only when a single block is edited. A valid
                        // LsmID is read as three digits followed by a camera letter: "123b" gives
                        // LsmID 123 and Camera 'B'. Substring(3, 1) needs at least four
                        // characters. If the first three characters do not parse as a short,
                        // neither field changes.
                        if (isLsmIDValid(_IngestObject.LsmID))
                        {
                            string temp = _IngestObject.LsmID.Substring(0, 3);
                            short tempInt = 0;

                            if (short.TryParse(temp, out tempInt))
                            {
                                clip.LsmID.Value = tempInt;
                                clip.Camera.Value = _IngestObject.LsmID.ToUpper().Substring(3, 1)[0];
                            }
                        }
                        // The serial number is derived from LsmID together with the first source
                        // item's LsmSerialNum. A result of -1 keeps the loaded serial number, and
                        // with no source items this step is skipped.
                        if(_IngestObject.ListOfSourceItem.Count != 0)
                        {
                            int temp = GetSerialNumberFromLsmID(_IngestObject.LsmID, (int)_IngestObject.ListOfSourceItem[0].LsmSerialNum);
                            if (temp != -1)
                            {
                                clip.LsmSerialNum.Value = temp;
                            }
                        }
                    }

                    // Manage interest level change
                    clip.InterestLevel.Value = _IngestObject.InterestLevel;

                    // Manage Fill and key
                    clip.FillAndKeyType.Value = (byte)_IngestObject.FillAndKeyType;

                    // Manage Protected Status 
                    clip.ProtectedStatus.Value = (short)_IngestObject.ProtectedStatus;

                    // Manage metatdata template
                    if ((_IngestObject.MetadataController != null) && (_IngestObject.ProfileID != -1))
                    {
                        // The profile is written only when a metadata controller exists and a
                        // profile was chosen. A ProfileID of -1 leaves the loaded profile.
                        clip.ProfileID.Value = _IngestObject.ProfileID;
                    }
                    
                    // Manage Keywords change
                    if (_IngestObject.Keywords != null)
                    {
                        // Keywords are trimmed and copied by index, so clip.Keywords must have at
                        // least as many entries as the form's array. Slots past the form's length
                        // keep their loaded values.
                        for (int i = 0; i < _IngestObject.Keywords.Length; ++i)
                        {
                            clip.Keywords[i].Value = _IngestObject.Keywords[i].Trim();
                        }
                    }

                    // Manage Category
                    if (_IngestObject.Category == -1)
                    {
                        // A category of -1 means none and is stored as null rather than as -1.
                        clip.Category.SetToNull();
                    }
                    else
                    {
                        clip.Category.Value = _IngestObject.Category;
                    }
                       
                    // Manage group
                    if (!clip.GroupGuid.IsNull && !_IngestObject.ChangeAllGroup)
                    {
                        // Editing a grouped clip without ChangeAllGroup detaches it from its
                        // group. With GroupGuid now null, the one-shot branch below handles the
                        // clip and the every-day and same-hour branches are skipped.
                        clip.GroupType.SetToNull();
                        clip.GroupGuid.SetToNull();
                    }

                        // Manage Tape Id change
                        if (!string.IsNullOrEmpty(_IngestObject.TapeID))
                            clip.TapeID.Value = _IngestObject.TapeID;

                    // Manage Owner change
                    if (!string.IsNullOrEmpty(_IngestObject.Owner))
                        clip.Owner.Value = _IngestObject.Owner;



            #region oneshot
                    // Manage time code i time change (if clip is a normal clip (GroupGuid == NULL)
                    // Mage time code if group is monday to sunday group
                    if (clip.GroupGuid.IsNull)
                    {
                        // The TC-in date comes from OneShotDate and keeps the frame and parity of
                        // the loaded TC-in. The time of day comes from OneShotStartTime. TCIn is
                        // then set to a Clone() of the result.
                        if (_IngestObject.OneShotStartTime != null && !_IngestObject.OneShotStartTime.IsNull)
                        {
                            clip.TCInTOD.Value.SetDateTime(_IngestObject.OneShotDate, clip.TCInTOD.Value.Frame, clip.TCInTOD.Value.Parity);
                            clip.TCInTOD.Value.SetIRQ(_IngestObject.OneShotStartTime.ToIRQ());
                            clip.TCInTOD.Value.Type = _IngestObject.TC_Type;
                            clip.TCIn.Value = (TimeCode)clip.TCInTOD.Value.Clone();
                        }
                        // A new stop time also recomputes the duration from TCOutTOD and TCInTOD.
                        // A change to the stop time alone is therefore measured against the loaded
                        // TC-in.
                        if (_IngestObject.OneShotStopTime != null && !_IngestObject.OneShotStopTime.IsNull)
                        {
                            clip.TCOutTOD.Value = _IngestObject.OneShotStopTime;
                            clip.TCOutTOD.Value.Type = _IngestObject.TC_Type;
                            clip.TCOut.Value = (TimeCode)clip.TCOutTOD.Value.Clone();
                            clip.TCDuration.Value = (int)TimeCode.GetDuration(clip.TCOutTOD.Value, clip.TCInTOD.Value).ToIRQ();
                        }
                        // Get AssetItem with his asset id
                        List<int> list = null;
                        // Without OnlyThisBlock, every asset item of the block's asset is
                        // modified. With it, only the block's own asset item is.
                        if (!_IngestObject.OnlyThisBlock)
                        {
                            list = GetAssetItemByAssetId(_IngestObject.Block.IngestBlock.AssetItem.Value.AssetID.Value);
                        }
                        else
                        {
                            list = new List<int>();
                            list.Add(_IngestObject.Block.IngestBlock.AssetItem.Value.ID.Value);
                        }
                        foreach (int id in list)
                        {
                            // Get asset item Id
                            int assetItemId = id;

                            // listOfClip is emptied for each asset item, so ModifyClip receives
                            // one clip at a time.
                            listOfClip.Clear();

                            // Set new clip
                            Clip newClip = new Clip();
                            // newClip refers to the same object as clip, so each pass sets clip's
                            // own IPClipID to the current asset item ID. After the loop, clip
                            // carries the last ID in the list.
                            newClip = clip;

                            // Set Id
                            newClip.IPClipID.Value = assetItemId;

                            // Add clip to clip list
                            listOfClip.Add(newClip);


                            // Create ClipRushComponetStructure from the Clip
                            // if FrameRushes.RushList exist
                            if (m_view.IngestList.Count > 0) 
                            {
                                // Load asset
                                AssetItem assetItem = new AssetItem();
                                // The asset item is loaded for its Type and Mode, which decide the
                                // nearline target and nearline IDs passed to ModifyClip.
                                assetItem.ID.Value = assetItemId;
                                assetItem.LoadFromDB(false);

                                // -1 stands for no nearline target or nearline ID. Both stay -1
                                // unless the asset item is NEARLINE and an untouched nearline
                                // source with the same Mode is found.
                                int ngTargetId = -1;
                                int ngnearlineId = -1;

                                if(assetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.NEARLINE)
                                {
                                    if(_IngestObject.ListOfUntouchedSourceItem != null &&  _IngestObject.ListOfUntouchedSourceItem.Count > 0)
                                    {
                                        // If several untouched nearline sources share the asset
                                        // item's Mode, the last one in the list supplies the IDs.
                                        // A null TargetID or NearlineID leaves the value found so
                                        // far.
                                        foreach(SourceCtrlSourceItem _source in _IngestObject.ListOfUntouchedSourceItem)
                                        {
                                            if(_source != null)
                                            {
                                                if (_source.Type.Value == RenlaNix.CIPRemoteConstants.SourceItemType.NEARLINE && _source.Mode.Value == assetItem.Mode.Value)
                                                {
                                                    if(_source.TargetID != null)
                                                    {
                                                        ngTargetId = _source.TargetID.Value;
                                                    }
                                                    if(_source.NearlineID != null)
                                                    {
                                                        ngnearlineId = _source.NearlineID.Value;
                                                    }
                                                }
                                            }
                                        }
                                    }                                    
                                }

                                // Modify clip
                                m_view.IngestList[0].SourceController.ModifyClip(listOfClip, _IngestObject.PublishToList, _IngestObject.BinIDList.ToArray(), _IngestObject.TargetIDList.ToArray(), _IngestObject.PlaylistIDList.ToArray(), _IngestObject.NearLineIDList.ToArray(), ngTargetId, ngnearlineId);
                            }
                        }
                    }

            #endregion Oneshot
            #region RepeatEveryDay
                    else if (clip.GroupType.Value == (int)RenlaNix.CIPRemoteConstants.ClipGroupType.EVERYDAY)
                    {
                        // Set by any change to the date range or the weekdays. The group is
                        // written back only when this is true.
                        bool bGroupModified = false;

                        List<Clip> listNewClips = new List<Clip>();
                        List<Clip> listClipToDelete = new List<Clip>();
                        List<Clip> listClipToUpdate = new List<Clip>();
                        // The group's clips are fetched before any deletion or creation, so clips
                        // created below are not in this list and the update loop does not rewrite
                        // them.
                        List<Clip> listOfGroupClip = GetClipFromGroup(clip.GroupGuid.Value);
                        // The group's DateFrom, DateTo and weekday flags are compared with the
                        // form below and then overwritten with the new values.
                        IngestGroup oClipGroup = GetGroup(clip.GroupGuid.Value);
                        // The stored range before this edit.
                        DateTime dtOldFrom = oClipGroup.DateFrom.Value.Date;
                        DateTime dtOldTo = oClipGroup.DateTo.Value.Date;

                        // Manage RepeatStartDate
                        if (oClipGroup.DateFrom.Value.Date > _IngestObject.RepeatStartDate)
                        {
                            // When the start moves earlier, a clip is built for each selected
                            // weekday from the new start date up to, but not including, the old
                            // start. If the new start is a Monday two days before the old start
                            // and only Monday is selected, one clip is added. Setting DateFrom
                            // afterwards makes the next test false.
                            for (DateTime i = _IngestObject.RepeatStartDate; i < oClipGroup.DateFrom.Value.Date; i = i.AddDays(1))
                            {
                                if (_IngestObject.RepeatFrequency.Contains(i.DayOfWeek))
                                {
                                    // Each new clip starts as a Clone() of the edited clip, so it
                                    // carries the values copied from the form above before its
                                    // time codes are replaced.
                                    Clip newClip = (Clip)clip.Clone();
                                    DateTime dtCurrent;

                                    dtCurrent = i;
                                    newClip.TCInTOD.Value.SetDateTime(dtCurrent, newClip.TCInTOD.Value.Frame, newClip.TCInTOD.Value.Parity);
                                    // The day comes from the loop date and the time of day from
                                    // RepeatStartTime, while the clone's frame and parity are
                                    // kept.
                                    newClip.TCInTOD.Value.SetIRQ(_IngestObject.RepeatStartTime.ToIRQ());
                                    newClip.TCInTOD.Value.Type = _IngestObject.TC_Type;

                                    // TC-out uses the same day, or the next day when the stop
                                    // time is earlier than the start.
                                    newClip.TCOutTOD.Value.SetDateTime((_IngestObject.RepeatStopTime.ToIRQ() < _IngestObject.RepeatStartTime.ToIRQ()) ? dtCurrent.AddDays(1) : dtCurrent, newClip.TCOutTOD.Value.Frame, newClip.TCOutTOD.Value.Parity);
                                    newClip.TCOutTOD.Value.SetIRQ(_IngestObject.RepeatStopTime.ToIRQ());
                                    newClip.TCOutTOD.Value.Type = _IngestObject.TC_Type;

                                    // The duration is the form's RepeatDuration, not one computed
                                    // from the two time codes.
                                    newClip.TCDuration.Value = (int)_IngestObject.RepeatDuration.ToIRQ();

                                    // The IDs are nulled so the clips are created as new rows.
                                    newClip.AssetID.SetToNull();
                                    newClip.IPClipID.SetToNull();
                                    listNewClips.Add(newClip);
                                }
                            }
                            bGroupModified = true;
                            oClipGroup.DateFrom.Value = _IngestObject.RepeatStartDate;
                        }
                        // When the start moves later, completed clips whose TC-in date falls
                        // before the new start are deleted, and clips in other statuses are left
                        // alone. Because the extend branch above has already set DateFrom, at most
                        // one of these two branches runs.
                        if (oClipGroup.DateFrom.Value.Date < _IngestObject.RepeatStartDate)
                        {
                            foreach (Clip oClip in listOfGroupClip)
                            {
                                if (oClip.TCInTOD.Value.ToDateTime().Date < _IngestObject.RepeatStartDate && oClip.SQLStatus.Value == (int)RenlaNix.CIPRemoteConstants.ClipStatus.COMPLITED)
                                {
                                    listClipToDelete.Add(oClip);
                                }
                            }
                            bGroupModified = true;
                            oClipGroup.DateFrom.Value = _IngestObject.RepeatStartDate;
                        }

                        // Manage RepeatStopDate
                        if (oClipGroup.DateTo.Value.Date < _IngestObject.RepeatStopDate)
                        {
                            // When the stop moves later, dates from the day after the old stop
                            // through the new stop, inclusive, get a clip on each selected
                            // weekday. The clips are built the same way as for an earlier start.
                            for (DateTime i = oClipGroup.DateTo.Value.AddDays(1); i <= _IngestObject.RepeatStopDate; i = i.AddDays(1))
                            {
                                if (_IngestObject.RepeatFrequency.Contains(i.DayOfWeek))
                                {
                                    Clip newClip = (Clip)clip.Clone();
                                    DateTime dtCurrent;

                                    dtCurrent = i;

                                    newClip.TCInTOD.Value.SetDateTime(dtCurrent, newClip.TCInTOD.Value.Frame, newClip.TCInTOD.Value.Parity);
                                    newClip.TCInTOD.Value.SetIRQ(_IngestObject.RepeatStartTime.ToIRQ());
                                    newClip.TCInTOD.Value.Type = _IngestObject.TC_Type;

                                    // TC-out is set on the same day, or the next day when the
                                    // stop time is earlier than the start.
                                    newClip.TCOutTOD.Value.SetDateTime((_IngestObject.RepeatStopTime.ToIRQ() < _IngestObject.RepeatStartTime.ToIRQ()) ? dtCurrent.AddDays(1) : dtCurrent, newClip.TCOutTOD.Value.Frame, newClip.TCOutTOD.Value.Parity);
                                    newClip.TCOutTOD.Value.SetIRQ(_IngestObject.RepeatStopTime.ToIRQ());
                                    newClip.TCOutTOD.Value.Type = _IngestObject.TC_Type;

                                    newClip.TCDuration.Value = (int)_IngestObject.RepeatDuration.ToIRQ();

                                    newClip.AssetID.SetToNull();
                                    newClip.IPClipID.SetToNull();

                                    listNewClips.Add(newClip);
                                }
                            }
                            bGroupModified = true;
                            oClipGroup.DateTo.Value = _IngestObject.RepeatStopDate;
                        }
                        // When the stop moves earlier, completed clips whose TC-in date falls
                        // after the new stop are deleted. As with the start, updating DateTo in
                        // the previous branch keeps both branches from running.
                        if (oClipGroup.DateTo.Value.Date > _IngestObject.RepeatStopDate)
                        {
                            foreach (Clip oClip in listOfGroupClip)
                            {
                                if (oClip.TCInTOD.Value.ToDateTime().Date > _IngestObject.RepeatStopDate && oClip.SQLStatus.Value == (int)RenlaNix.CIPRemoteConstants.ClipStatus.COMPLITED)
                                {
                                    listClipToDelete.Add(oClip);
                                }
                            }
                            bGroupModified = true;
                            oClipGroup.DateTo.Value = _IngestObject.RepeatStopDate;
                        }


                        //Loop over all days
                        List<DayOfWeek> lOfDayOfWeekToAdd = new List<DayOfWeek>();
                        // Each weekday flag of the group is compared with RepeatFrequency. A day
                        // dropped from the frequency goes to the remove list, and a newly selected
                        // day goes to the add list. The flag is updated at once, so the second
                        // test of the pair cannot also fire. The seven blocks differ only in the
                        // day.
                        List<DayOfWeek> lOfDayOfWeekToRemove = new List<DayOfWeek>();
                        if (oClipGroup.Monday.Value == true && !_IngestObject.RepeatFrequency.Contains(DayOfWeek.Monday))
                        {
                            lOfDayOfWeekToRemove.Add(DayOfWeek.Monday);
                            bGroupModified = true;
                            oClipGroup.Monday.Value = false;
                        }
                        if (oClipGroup.Monday.Value == false && _IngestObject.RepeatFrequency.Contains(DayOfWeek.Monday))
                        {
                            lOfDayOfWeekToAdd.Add(DayOfWeek.Monday);
                            bGroupModified = true;
                            oClipGroup.Monday.Value = true;

                        }
                        if (oClipGroup.Tuesday.Value == true && !_IngestObject.RepeatFrequency.Contains(DayOfWeek.Tuesday))
                        {
                            lOfDayOfWeekToRemove.Add(DayOfWeek.Tuesday);
                            bGroupModified = true;
                            oClipGroup.Tuesday.Value = false;
                        }
                        if (oClipGroup.Tuesday.Value == false && _IngestObject.RepeatFrequency.Contains(DayOfWeek.Tuesday))
                        {
                            lOfDayOfWeekToAdd.Add(DayOfWeek.Tuesday);
                            bGroupModified = true;
                            oClipGroup.Tuesday.Value = true;

                        }
                        if (oClipGroup.Wednesday.Value == true && !_IngestObject.RepeatFrequency.Contains(DayOfWeek.Wednesday))
                        {
                            lOfDayOfWeekToRemove.Add(DayOfWeek.Wednesday);
                            bGroupModified = true;
                            oClipGroup.Wednesday.Value = false;
                        }
                        if (oClipGroup.Wednesday.Value == false && _IngestObject.RepeatFrequency.Contains(DayOfWeek.Wednesday))
                        {
                            lOfDayOfWeekToAdd.Add(DayOfWeek.Wednesday);
                            bGroupModified = true;
                            oClipGroup.Wednesday.Value = true;

                        }
                        if (oClipGroup.Thursday.Value == true && !_IngestObject.RepeatFrequency.Contains(DayOfWeek.Thursday))
                        {
                            lOfDayOfWeekToRemove.Add(DayOfWeek.Thursday);
                            bGroupModified = true;
                            oClipGroup.Thursday.Value = false;
                        }
                        if (oClipGroup.Thursday.Value == false && _IngestObject.RepeatFrequency.Contains(DayOfWeek.Thursday))
                        {
                            lOfDayOfWeekToAdd.Add(DayOfWeek.Thursday);
                            bGroupModified = true;
                            oClipGroup.Thursday.Value = true;

                        }
                        if (oClipGroup.Friday.Value == true && !_IngestObject.RepeatFrequency.Contains(DayOfWeek.Friday))
                        {
                            lOfDayOfWeekToRemove.Add(DayOfWeek.Friday);
                            bGroupModified = true;
                            oClipGroup.Friday.Value = false;
                        }
                        if (oClipGroup.Friday.Value == false && _IngestObject.RepeatFrequency.Contains(DayOfWeek.Friday))
                        {
                            lOfDayOfWeekToAdd.Add(DayOfWeek.Friday);
                            bGroupModified = true;
                            oClipGroup.Friday.Value = true;

                        }
                        if (oClipGroup.Saturday.Value == true && !_IngestObject.RepeatFrequency.Contains(DayOfWeek.Saturday))
                        {
                            lOfDayOfWeekToRemove.Add(DayOfWeek.Saturday);
                            bGroupModified = true;
                            oClipGroup.Saturday.Value = false;
                        }
                        if (oClipGroup.Saturday.Value == false && _IngestObject.RepeatFrequency.Contains(DayOfWeek.Saturday))
                        {
                            lOfDayOfWeekToAdd.Add(DayOfWeek.Saturday);
                            bGroupModified = true;
                            oClipGroup.Saturday.Value = true;

                        }
                        if (oClipGroup.Sunday.Value == true && !_IngestObject.RepeatFrequency.Contains(DayOfWeek.Sunday))
                        {
                            lOfDayOfWeekToRemove.Add(DayOfWeek.Sunday);
                            bGroupModified = true;
                            oClipGroup.Sunday.Value = false;
                        }
                        if (oClipGroup.Sunday.Value == false && _IngestObject.RepeatFrequency.Contains(DayOfWeek.Sunday))
                        {
                            lOfDayOfWeekToAdd.Add(DayOfWeek.Sunday);
                            bGroupModified = true;
                            oClipGroup.Sunday.Value = true;

                        }

                        // Completed clips whose TC-in falls on a removed weekday are queued for
                        // deletion together with those dropped by a range change.
                        if (lOfDayOfWeekToRemove.Count != 0)
                        {
                            foreach (Clip oClip in listOfGroupClip)
                            {
                                if (oClip.SQLStatus == (int)RenlaNix.CIPRemoteConstants.ClipStatus.COMPLITED && lOfDayOfWeekToRemove.Contains(oClip.TCInTOD.Value.ToDateTime().DayOfWeek))
                                {
                                    listClipToDelete.Add(oClip);
                                }
                            }
                        }
                        // This uses the updated DateFrom and DateTo, but only dates inside the
                        // previous range get a clip. The range branches already created clips for
                        // the extended dates when the day was selected.
                        if (lOfDayOfWeekToAdd.Count != 0)
                        {
                            // For example, suppose the old range was one week and the range is
                            // extended by a week while Friday is newly selected. Only the Friday
                            // inside the old week gets a clip here, because the Friday in the
                            // added week was already created by the extension loop.
                            for (DateTime i = oClipGroup.DateFrom.Value.Date; i <= oClipGroup.DateTo.Value.Date; i = i.AddDays(1))
                            {
                                if (lOfDayOfWeekToAdd.Contains(i.DayOfWeek) && i >= dtOldFrom && i <= dtOldTo)
                                {
                                    Clip newClip = (Clip)clip.Clone();
                                    DateTime dtCurrent;

                                    dtCurrent = i;

                                    newClip.TCInTOD.Value.SetDateTime(dtCurrent, newClip.TCInTOD.Value.Frame, newClip.TCInTOD.Value.Parity);
                                    newClip.TCInTOD.Value.SetIRQ(_IngestObject.RepeatStartTime.ToIRQ());
                                    newClip.TCInTOD.Value.Type = _IngestObject.TC_Type;

                                    // TC-out is set on the same day, or the next day when the
                                    // stop time is earlier than the start.
                                    newClip.TCOutTOD.Value.SetDateTime((_IngestObject.RepeatStopTime.ToIRQ() < _IngestObject.RepeatStartTime.ToIRQ()) ? dtCurrent.AddDays(1) : dtCurrent, newClip.TCOutTOD.Value.Frame, newClip.TCOutTOD.Value.Parity);
                                    newClip.TCOutTOD.Value.SetIRQ(_IngestObject.RepeatStopTime.ToIRQ());
                                    newClip.TCOutTOD.Value.Type = _IngestObject.TC_Type;

                                    newClip.TCDuration.Value = (int)_IngestObject.RepeatDuration.ToIRQ();

                                    newClip.AssetID.SetToNull();
                                    newClip.IPClipID.SetToNull();

                                    listNewClips.Add(newClip);
                                }
                            }
                        }


                        // Deletions run before creations. The clips being deleted are still in
                        // listOfGroupClip, so the rewrite loop below skips them.
                        if (listClipToDelete != null && listClipToDelete.Count != 0)
                        {
                            // Delete with Ingest
                            List<int> temp = new List<int>();
                            foreach (Clip item in listClipToDelete)
                            {
                                // Only the IPClipID values are passed to DeleteClip.
                                temp.Add(item.IPClipID.Value);
                            }
                            m_view.IngestList[0].SourceController.DeleteClip(temp, false);
                        }

                        // New clips go to CreateOfflineAsset with ListOfAddedSourceItem as their
                        // only sources. The call is made directly, not through the command queue
                        // used in create mode.
                        if (listNewClips != null && listNewClips.Count != 0)
                        {
                            // Create with ingest
                            m_view.IngestList[0].SourceController.CreateOfflineAsset(listNewClips, _IngestObject.ListOfAddedSourceItem, _IngestObject.PublishToList, _IngestObject.BinIDList.ToArray(), _IngestObject.TargetIDList.ToArray(), _IngestObject.PlaylistIDList.ToArray(), _IngestObject.NearLineIDList.ToArray(), _IngestObject.FromChannelExplorer ? RenlaNix.CIPRemoteConstants.MakeClipSource.ChannelExplorer : RenlaNix.CIPRemoteConstants.MakeClipSource.Other);
                        }

                        // Counts the rewritten clips from 0. The count becomes a name suffix
                        // unless the edit comes from copy or move.
                        int nbModif = 0;
                        foreach (Clip clipNew in listOfGroupClip)
                        {
                            // If the clip is complete
                            if (clipNew.SQLStatus.Value == (int)RenlaNix.CIPRemoteConstants.ClipStatus.COMPLITED && !listClipToDelete.Contains(clipNew))
                            {
                                // TC-in keeps the clip's own day and takes the hour, minute and
                                // second from RepeatStartTime, and TC-out does the same with its
                                // own day and RepeatStopTime. Frame, parity, video format and type
                                // come from the repeat times when the TimeCodes are built below.
                                DateTime dtTCInDate = new DateTime(clipNew.TCInTOD.Value.ToDateTime().Year, clipNew.TCInTOD.Value.Month, clipNew.TCInTOD.Value.Day, _IngestObject.RepeatStartTime.Hour, _IngestObject.RepeatStartTime.Minute, _IngestObject.RepeatStartTime.Second);
                                DateTime dtTCOutDate = new DateTime(clipNew.TCOutTOD.Value.ToDateTime().Year, clipNew.TCOutTOD.Value.Month, clipNew.TCOutTOD.Value.Day, _IngestObject.RepeatStopTime.Hour, _IngestObject.RepeatStopTime.Minute, _IngestObject.RepeatStopTime.Second);
                                // The changes are made on a Clone() of the group clip, and that
                                // clone is what ModifyClip receives.
                                Clip temp = (Clip)clipNew.Clone();

                                // From copy or move the name stays as it is. Otherwise the counter
                                // is appended, so three clips named Match become Match0, Match1
                                // and Match2.
                                if (_IngestObject.FromCopyMove)
                                {
                                    temp.IPClipName.Value = temp.IPClipName.Value;
                                }
                                else
                                {
                                    temp.IPClipName.Value = temp.IPClipName.Value + nbModif;
                                }


                                // Manage Keywords change
                                if (clip.Keywords != null)
                                {
                                    // Keywords, category and interest level are taken from the
                                    // edited clip, which already holds the form's values, not from
                                    // the form itself.
                                    for (int i = 0; i < clip.Keywords.Length; ++i)
                                    {
                                        temp.Keywords[i].Value = clip.Keywords[i].Value.Trim();
                                    }
                                }
                                // Manage Category
                                temp.Category.Value = clip.Category.Value;

                                // Manage interest level change
                                temp.InterestLevel.Value = clip.InterestLevel.Value;

                                // Manage metadata change
                                if (clip.MetadataController != null)
                                {
                                    // The metadata controller is cloned through ICloneable, so the
                                    // controller's type must implement that interface or the cast
                                    // throws.
                                    temp.MetadataController = (IMetadataController)((ICloneable)clip.MetadataController).Clone();
                                }

                                // Manage time code in time
                                temp.TCInTOD.Value = new TimeCode(dtTCInDate, _IngestObject.RepeatStartTime.Frame, _IngestObject.RepeatStartTime.Parity,
                                    _IngestObject.RepeatStartTime.VideoFormat, _IngestObject.RepeatStartTime.Type);
                                temp.TCOutTOD.Value = new TimeCode(dtTCOutDate, _IngestObject.RepeatStopTime.Frame, _IngestObject.RepeatStopTime.Parity,
                                    _IngestObject.RepeatStopTime.VideoFormat, _IngestObject.RepeatStopTime.Type);
                                // The duration is recomputed from the rebuilt TC-in and TC-out. An
                                // overnight pair therefore spans into the next day only if the
                                // clip's loaded TC-out was already dated on that day.
                                temp.TCDuration.Value = (int)TimeCode.GetDuration(temp.TCInTOD.Value, temp.TCOutTOD.Value).ToIRQ();

                                // Each completed clip is sent alone in a one-element list, with -1
                                // for both nearline IDs.
                                listClipToUpdate.Clear();
                                listClipToUpdate.Add(temp);

                                int ng_id = -1;
                                int nl_id = -1;
                                m_view.IngestList[0].SourceController.ModifyClip(listClipToUpdate, _IngestObject.PublishToList, _IngestObject.BinIDList.ToArray(), _IngestObject.TargetIDList.ToArray(), _IngestObject.PlaylistIDList.ToArray(), _IngestObject.NearLineIDList.ToArray(), ng_id, nl_id);
                                nbModif++;
                            }
                        }
                        // The group is saved last, after the deletions, creations and rewrites.
                        if (bGroupModified)
                            oClipGroup.UpdateInDB(true);
                    }
            #endregion RepeatEveryDay
            #region RepeatSameHour
                    else if (clip.GroupType.Value == (int)RenlaNix.CIPRemoteConstants.ClipGroupType.SAMEHOUR)
                    {
                        // Find all complete clip in clip group
                        List<Clip> listOfGroupClip = GetClipFromGroup(clip.GroupGuid.Value);
                        int nbModif = 1; // First is one for avoid conflict name
                        List<Clip> listClipToUpdate = new List<Clip>();
                        // The names become this name plus a counter from 1, such as Match1 and
                        // Match2, for each completed clip in the group. The time codes of these
                        // clips are left unchanged.
                        string tempName = clip.IPClipName.Value;

                        foreach (Clip clipNew in listOfGroupClip)
                        {
                            if (clipNew.SQLStatus.Value == (int)RenlaNix.CIPRemoteConstants.ClipStatus.COMPLITED)
                            {
                                listClipToUpdate.Clear();

                                // Only the name, keywords, category, interest level and metadata
                                // controller change. The controller is assigned as it is, whereas
                                // the every-day branch stores a Clone() of it.
                                Clip temp = (Clip)clipNew.Clone();
                                temp.IPClipName.Value = tempName + nbModif;

                                // Manage Keywords change
                                if (clip.Keywords != null)
                                {
                                    for (int i = 0; i < clip.Keywords.Length; ++i)
                                    {
                                        temp.Keywords[i].Value = clip.Keywords[i].Value.Trim();
                                    }
                                }

                                // Manage Category
                                temp.Category.Value = clip.Category.Value;

                                // Manage interest level change
                                temp.InterestLevel.Value = clip.InterestLevel.Value;

                                // Manage metadata change
                                temp.MetadataController = clip.MetadataController;

                                listClipToUpdate.Add(temp);

                                int ng_id = -1;
                                int nl_id = -1;
                                m_view.IngestList[0].SourceController.ModifyClip(listClipToUpdate, _IngestObject.PublishToList, _IngestObject.BinIDList.ToArray(), _IngestObject.TargetIDList.ToArray(), _IngestObject.PlaylistIDList.ToArray(), _IngestObject.NearLineIDList.ToArray(), ng_id, nl_id);
                                nbModif++;
                            }
                        }
                    }
            #endregion RepeatSameHour
                    // Modify offline asset
                    if (!_IngestObject.OnlyThisBlock)
                    {
                        // Find all AssetItemId link to all clip in group
                        List<Clip> listOfClipUpdate = new List<Clip>();

                        // For a one-shot clip only the clip itself is processed, and after the
                        // loop above its IPClipID is the last asset item ID handled.
                        if (clip.GroupGuid.IsNull)
                            listOfClipUpdate.Add(clip);
                        else
                        {
                            // For a group, the clips kept are those whose asset item shares a
                            // MediaItemID with the edited clip's asset item. The query counts
                            // matching pairs, and a non-zero count keeps the clip. The edited
                            // clip's own entry pairs with itself.
                            if (clip.GroupType.Value == (int)RenlaNix.CIPRemoteConstants.ClipGroupType.EVERYDAY || clip.GroupType.Value == (int)RenlaNix.CIPRemoteConstants.ClipGroupType.SAMEHOUR)
                            {
                                List<Clip> listOfGroupClip = GetClipFromGroup(clip.GroupGuid.Value);

                                CIpRemoteDb.CIpRemoteDb database = null;
                                object retour = null;
                                try
                                {
                                    // A database object is created for this lookup and released in
                                    // finally. An exception while querying is logged, and the
                                    // clips found up to that point are still processed below.
                                    database = new CIpRemoteDb.CIpRemoteDb("My Function Name", m_LogType);
                                    
                                    
                                    // @1 is bound to the edited clip's ID and @2 to the group
                                    // clip's ID.
                                    string query = "SELECT COUNT(0) FROM AssetItem as A1, AssetItem as A2 WHERE A1.MediaItemID = A2.MediaItemID AND A1.Id = @1 AND A2.Id = @2";
                                    
                                    for(int i = 0; i < listOfGroupClip.Count; i++)
                                    {
                                        // A result counts only when Scalar returns OK and the
                                        // value is a non-null int. Any other result skips that
                                        // clip.
                                        if (database.Scalar(ref retour, query, clip.IPClipID.Value, listOfGroupClip[i].IPClipID.Value) == (int)TorvoLinReturnCode.General.Default.OK)
                                        {
                                            if (retour != null && retour != DBNull.Value && retour is int)
                                            {
                                                if ((int)retour != 0)
                                                {
                                                    listOfClipUpdate.Add(listOfGroupClip[i]);
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.CLog.Log.AddException(m_LogType, ex);
                                }
                                finally
                                {
                                    try
                                    {
                                        // Destroying database
                                        if (database != null)
                                        {
                                            // Destroy runs even after a failed query. Errors from
                                            // Destroy are logged and not rethrown.
                                            database.Destroy();
                                            database = null;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.CLog.Log.AddException(m_LogType, ex);
                                    }
                                }
                            }
                        }

                        // For each selected clip, removed sources are matched first and added
                        // sources are handled after them.
                        foreach (Clip clipOneShot in listOfClipUpdate)
                        {
                            // if we remove a source item
                            if (_IngestObject.ListOfRemovedSourceItem.Count != 0)
                            {
                                // Find AssetIdList
                                List<int> listOfAssetItemId = GetAssetItemByAssetId(clipOneShot.AssetID.Value);
                                // Each asset item of the clip's asset whose source item ID is in
                                // the removed list is added to m_blocksToDelete, which is created
                                // on first use; this method deletes nothing itself. The inner loop
                                // stops at the first match.
                                foreach (int one_assetItemId in listOfAssetItemId)
                                {
                                    int assetItemId = one_assetItemId;

                                    // Delete SourceItem + AssetItem

                                    int sourceItemId = GetSourceItemIDByAssetItemId(assetItemId);
                                    foreach (SourceCtrlSourceItem itemScsi in _IngestObject.ListOfRemovedSourceItem)
                                    {
                                        SourceCtrlSourceItem item = itemScsi;

                                        if (item.ID.Value == sourceItemId)
                                        {
                                            if (m_blocksToDelete == null)
                                                m_blocksToDelete = new List<int>();

                                            m_blocksToDelete.Add(assetItemId);

                                            break;
                                        }
                                    }
                                }
                            }

                            // Add SourceItem
                            if (_IngestObject.ListOfAddedSourceItem.Count != 0)
                            {
                                // clipsToCreate is reused as a one-element list holding this clip.
                                // The LSM serial, LSM ID, VarID, Louth ID and camera are set to
                                // null on the clip object itself before it is passed to
                                // CreateOfflineAsset.
                                clipsToCreate.Clear();

                                // Reset variables
                                clipOneShot.LsmSerialNum.SetToNull();
                                clipOneShot.LsmID.SetToNull();
                                clipOneShot.VarID.SetToNull();
                                clipOneShot.ClipLouthID.SetToNull();
                                clipOneShot.Camera.SetToNull();
                                clipsToCreate.Add(clipOneShot);

                                List<SourceCtrlSourceItem> API = new List<SourceCtrlSourceItem>();
                                List<SourceCtrlSourceItem> NL = new List<SourceCtrlSourceItem>();

                                // The added sources are split. One whose SourceID equals the
                                // source of the clip's asset item goes to NL, and every other one
                                // goes to API. Each list feeds its own CreateOfflineAsset call
                                // below.
                                foreach (SourceCtrlSourceItem itemScsi in _IngestObject.ListOfAddedSourceItem)
                                {
                                    SourceCtrlSourceItem item = itemScsi;

                                    if (item.SourceID == GetSourceIDByAssetItemId(clipOneShot.IPClipID.Value))
                                        NL.Add(item);
                                    else
                                        API.Add(item);
                                }

                                if (API.Count != 0)
                                {
                                    // Calculate the gang of SourceControlerItem
                                    SourceControler.CSourceControler.CalculatedGang(1, _IngestObject.ListOfSourceItem, false);

                                    // Automatic introduction on API
                                    // Find all AssetItemId link to all clip in group
                                    Asset asset = new Asset();
                                    List<Clip> listOfAssetClip = null;

                                    // Without an MSListID, only this clip's asset is updated.
                                    // Otherwise GetClipOnMsListID supplies the clips and is called
                                    // with the clip's AssetID.
                                    if (clipOneShot.MSListID.IsNull)
                                    {
                                        listOfAssetClip = new List<Clip>();
                                        listOfAssetClip.Add(clipOneShot);
                                    }
                                    else
                                    {
                                        listOfAssetClip = GetClipOnMsListID(clipOneShot.AssetID.Value);
                                    }

                                    foreach (Clip clipCur in listOfAssetClip)
                                    {
                                        // One Asset object is reused across the clips, and
                                        // Reset(true) is called before each clip's ID is set. The
                                        // MS list ID, position and gang GUID come from the first
                                        // source item whose SourceID matches the source of the
                                        // clip's asset item.
                                        asset.Reset(true);
                                        asset.ID.Value = clipCur.AssetID.Value;

                                        foreach (SourceCtrlSourceItem itemScsi in _IngestObject.ListOfSourceItem)
                                        {
                                            SourceCtrlSourceItem item = itemScsi;

                                            if (item.SourceID == GetSourceIDByAssetItemId(clipCur.IPClipID.Value))
                                            {
                                                asset.MSListID.Value = item.MSListIDList[0];
                                                asset.MSListPos.Value = item.MSListPosList[0];
                                                asset.GangGuid.Value = item.GangGuidList[0];
                                                break;
                                            }
                                        }

                                        // UpdateInDB(false) is called for every clip in the list,
                                        // including when no source item matched.
                                        asset.UpdateInDB(false);
                                    }
                                }

                                // NL sources are added through the overload that also takes an
                                // asset ID list, which here holds only this clip's AssetID.
                                if (NL.Count != 0)
                                {
                                    // for Near line add source in source control
                                    List<int> tempAssetList = new List<int>();
                                    tempAssetList.Add(clipOneShot.AssetID.Value);
                                    m_view.IngestList[0].SourceController.CreateOfflineAsset(true, clipsToCreate, tempAssetList, NL, _IngestObject.PublishToList, _IngestObject.BinIDList.ToArray(), _IngestObject.TargetIDList.ToArray(), _IngestObject.PlaylistIDList.ToArray(), _IngestObject.NearLineIDList.ToArray(), _IngestObject.FromChannelExplorer ? RenlaNix.CIPRemoteConstants.MakeClipSource.ChannelExplorer : RenlaNix.CIPRemoteConstants.MakeClipSource.Other);
                                }

                                if (API.Count != 0)
                                {
                                    // for API add source in source control (source control not call)
                                    m_view.IngestList[0].SourceController.CreateOfflineAsset(true, clipsToCreate, API, _IngestObject.PublishToList, _IngestObject.BinIDList.ToArray(), _IngestObject.TargetIDList.ToArray(), _IngestObject.PlaylistIDList.ToArray(), _IngestObject.NearLineIDList.ToArray(), true, _IngestObject.FromChannelExplorer ? RenlaNix.CIPRemoteConstants.MakeClipSource.ChannelExplorer : RenlaNix.CIPRemoteConstants.MakeClipSource.Other);
                                }

                            }
                        }
                    }
                    // Metadata Saving
                        foreach (Clip savedClip in listOfClip)
                        {
                            Clip item = savedClip;
                            // Metadata values are saved once per modified clip, keyed by its
                            // AssetID. Without a metadata controller nothing is saved.
                            if (_IngestObject.MetadataController != null)
                            {
                                _IngestObject.MetadataController.SaveValues((int)item.AssetID);
                            }
                        }

                }
            }
                #endregion edit
                // Update source control
                for (int i = 0; i < m_model.SourceControlerList.Count; i++)
                {
                    // Runs in both modes after all the edits, for each source controller in the
                    // model. In create mode it runs after the command has been enqueued.
                    m_model.SourceControlerList[i].ReloadDefaultStreamTargetInfo();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above ends the save here and is only logged.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion private function

    }
}
