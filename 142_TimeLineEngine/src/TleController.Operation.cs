/*
 * Timeline edits driven by the user are carried out here: sliding blocks, inserting an asset clip,
 * deleting between marks, cutting at a timecode and extending. Each edit first checks its inputs.
 * It then calls PerformTimeLineBackup before the first change to m_model and runs the model
 * operations, which return TleReturnFlag values. On any failed flag it calls m_model.Rollback and
 * returns at once. Successful edits re-check the timeline with CheckTimeLineAndRollBack and store
 * LastEditedTransition. Slide and insert also push undo/redo commands through
 * m_ITimeLineController.AddCommand, passing true only for the first one and closing a group of
 * several with an EndMultipleCommand. Exceptions are logged with CLog and turned into a false or
 * TleDelete_Error result.
 */
using System;
using System.Collections.Generic;
using TleDataClasses;
using IpdDataObject;
using System.Windows.Forms;
using TimeLineObjects;
using TimeLineObjects.Commands;
using LorviDor;
using CLog = Log.CLog;
using static ErrorManager.CErrorManager;
using TORVOLINMessageBox;


using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public partial class TleController
    {
        /// <summary>
        /// Perform slide operation in time line engine.
        /// </summary>
        public bool PerformSlide(TleActionObject _ActionObject)
        {
            // Any exception thrown during the slide is caught below, logged, and reported as
            // false. No rollback is made on that path.
            try
            {
                // A null action object skips all work and falls through to return false.
                if (_ActionObject != null)
                {
                    // The backup is taken before the first m_model.Slide call, so the state before
                    // the edit is saved ahead of every change in the loop.
                    PerformTimeLineBackup();

                    SlideCommand command;
                    List<SlideCommand> commandList = new List<SlideCommand>();
                    // ActionTCList is read with the same index as ActionTransitionList, so it must
                    // have at least as many entries or an exception ends the slide.
                    for (int i = 0; i < _ActionObject.ActionTransitionList.Length; i++)
                    {
                        TleBlock leftBlock = _ActionObject.ActionTransitionList[i].BLeft;
                        TleBlock rightBlock = _ActionObject.ActionTransitionList[i].BRight;
                        TleBlock slipSlideBlock = _ActionObject.ActionTransitionList[i].BSlipSlide;
                        TimeCode slipTC = _ActionObject.ActionTCList[i];
                        // The slide amount is slipTC minus OffsetIRQ minus the IRQIn of the block
                        // being slid. For example, slipTC 150, OffsetIRQ 20 and IRQIn 100 give 150
                        // - 20 - 100 = 30.
                        TimeCode slipDuration = TimeCode.SubTimeCode(TimeCode.SubTimeCode(slipTC, _ActionObject.OffsetIRQ), slipSlideBlock.IRQIn);
                        // A zero amount for any one transition aborts the whole slide, including
                        // transitions already slid earlier in this loop. It rolls back with
                        // NOTHINGPERFORMED.
                        if (slipDuration == TimeCode.Empty)
                        {
                            m_model.Rollback(TleReturnFlag.TleReturnFlag_NOTHINGPERFORMED);
                            return false;
                        }

                        // When CurrentTC is null, the transition is skipped silently and no
                        // command is produced for it.
                        if (_ActionObject.CurrentTC != null)
                        {
                            // Only the active state of the left block's track is checked.
                            // Transitions whose left track is inactive are skipped without error.
                            if (m_model.TimeLine.TrackList[leftBlock.Track].Active && slipDuration != TimeCode.Empty)
                            {
                                // The command is only collected at this point. It goes into the
                                // undo list after every slide and the timeline check have
                                // succeeded.
                                TleReturnFlag Result = m_model.Slide(leftBlock, rightBlock, slipSlideBlock, slipDuration, out command, false);

                                // A failed slide rolls back with the model's own flag and ends the
                                // operation before any command is recorded.
                                if (TleReturnFlagHelper.IsFailed(Result))
                                {
                                    m_model.Rollback(Result);
                                    return false;
                                }

                                commandList.Add(command);
                            }
                        }
                    }
                    #region revision block #2E6035
                    // The whole timeline is validated once after all slides. If the check fails,
                    // false is returned and no undo command is added.
                    if (!m_model.CheckTimeLineAndRollBack())
                        return false;
                    #endregion
                    #region Revision block ##2E5766
                    // LastEditedTransition becomes the lowest IRQIn among the blocks that were
                    // slid. For example, slide blocks at 400 and 250 store 250.
                    if (_ActionObject != null && _ActionObject.ActionTransitionList != null && _ActionObject.ActionTransitionList.Length > 0)
                    {
                        // The search starts at MaxValue so that the first non-null slide block
                        // always replaces it. If every BSlipSlide is null, MaxValue is stored.
                        TimeCode lowestIRQIn = TimeCode.MaxValue;
                        foreach (TleTransition transition in _ActionObject.ActionTransitionList)
                        {
                            if (transition.BSlipSlide != null && (TimeCode.IsS(transition.BSlipSlide.IRQIn, lowestIRQIn)))
                                lowestIRQIn = transition.BSlipSlide.IRQIn;
                        }

                        // A clone is stored, so the field does not share the TimeCode instance of
                        // any block.
                        m_model.TimeLine.LastEditedTransition = (TimeCode)lowestIRQIn.Clone();
                    }
                    #endregion

                    #region Command merging

                    {
                        // Commands are keyed by the IRQIn value of their element. Slides of the
                        // same element on several tracks collapse into one command whose track
                        // masks are ORed together. For example, masks 0x1 and 0x4 on one element
                        // become 0x5.
                        Dictionary<uint, TimeLineCommandItem> calculatedCommandList = new Dictionary<uint, TimeLineCommandItem>();
                        //Be carefull: calculate all commands before adding it in undo/redo list
                        //because sometimes we have more than the number of elements when we call Slide again
                        foreach (SlideCommand cmd in commandList)
                        {
                            if (calculatedCommandList.ContainsKey(cmd.TimeLineElement.IRQIn.Value))
                            {
                                // The OR keeps every track already merged for this element and
                                // adds the tracks of the current command.
                                calculatedCommandList[cmd.TimeLineElement.IRQIn.Value].track = (ushort)(calculatedCommandList[cmd.TimeLineElement.IRQIn.Value].track | cmd.TimelineTracks);
                            }
                            else
                            {
                                // The first command seen for an element becomes the one recorded.
                                // Later duplicates only contribute their track bits.
                                calculatedCommandList.Add(cmd.TimeLineElement.IRQIn.Value, new TimeLineCommandItem(cmd.TimelineTracks, cmd));
                            }
                        }

                        // Only the first AddCommand call gets true, which marks where this edit
                        // starts in the undo list.
                        bool first = true;
                        int i = 1;
                        // The merged mask is written back into the stored command, so the recorded
                        // command covers every track merged for that element.
                        foreach (KeyValuePair<uint, TimeLineCommandItem> pair in calculatedCommandList)
                        {
                            ((TimeLineCommand)((SlideCommand)pair.Value.command)).TimelineTracks = pair.Value.track;

                            // With two or more distinct elements, every recorded command is
                            // flagged as part of a multiple command, and the group is closed after
                            // the loop.
                            if (calculatedCommandList.Count > 1)
                            {
                                pair.Value.command.MultipleCommand = true;
                            }

                            // Commands are added in dictionary enumeration order, one per distinct
                            // element IRQIn.
                            m_ITimeLineController.AddCommand(pair.Value.command, first);

                            // After the first pass, every following command is added with false.
                            if (first) first = false;
                            // i starts at 1 and rises by one per recorded command, so it ends at
                            // the command count plus one.
                            i++;
                        }

                        // The end marker is added only when at least two commands were recorded.
                        // For example, three elements leave i at 4, so a marker is added. One
                        // element leaves i at 2, so none is added.
                        if (i > 2)
                            m_ITimeLineController.AddCommand(new EndMultipleCommand(), false, false);
                        // True is also returned when every transition was skipped and no command
                        // was recorded.
                        return true;
                    }
                    #endregion
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged under this controller's log type, and execution falls
                // through to return false.
                CLog.Log.AddException(m_LogType, e);
            }

            return false;
        }

        /// <summary>
        /// Perform insert assets in a tle time line.
        /// </summary>
        public bool PerformInsertAssetItem(TleActionObject _ActionObject, ushort _tracks, ushort _audios, bool _fromDragDrop, string _guid)
        {
            // The start and end points from before the edit are kept. They are compared with the
            // points after it to decide whether the scroll bar and duration need refreshing.
            TimeCode startTcBackup = null;
            TimeCode endTcBackup = null;
            TimeCode startTc = null;
            TimeCode endTc = null;
            TleBlock newBlock;
            TleBlock otherBlock, splitBlock;
            IpdDataObject.TimelineElem newElem;
            // There is one slot per track, indexed like TrackList. After a successful insert on
            // track i, the slot holds the new block's IRQIn. Otherwise it stays null. The command
            // merging below consumes these slots.
            TimeCode[] elemCmdBinding = new TimeCode[m_model.TimeLine.TrackList.Count];
            List<int> elemIndexes;
            TleBlock blockCreated = null;
            TleBlock rightBlock = null;

            // Exceptions are logged in the catch below and reported as false.
            try
            {
                if (_ActionObject != null)
                {
                    // Outside edit mode, or in replace mode, the insert is refused before any
                    // backup is taken, so there is nothing to roll back.
                    if (!m_TleModeManager.IsEditMode || m_TleModeManager.IsReplaceMode)
                        return false;

                    // Taken after the mode check and before the first split or insert.
                    PerformTimeLineBackup();

                    m_view.TempDisableNLNotif();
                    // These points are captured before the first model change.
                    m_model.TimeLine.GetExtremePoints(out startTcBackup, out endTcBackup);

                    // Collects absolute swap tags for audio tracks. They are inserted only after
                    // the insert command has been recorded.
                    List<TleTagSelection> vecTags = new List<TleTagSelection>();

                    // This block is built from the first action object only to learn the clip
                    // duration for the offline check.
                    TleBlock blocklen = new TleBlock(_ActionObject.ActionObjectList[0], m_model.TimeLine.Format);
                    // Both the first frame and the last frame of the target range are checked on
                    // the source tracks. For example, a start of 1000 and a duration of 250 test
                    // 1000 and 1249.
                    if (m_model.TimeLine.HasOfflineAtTC(_ActionObject.ActionTCList[0], TimeLineUtil.FromTracks(_ActionObject.TrackOffsetSource))
                        || m_model.TimeLine.HasOfflineAtTC(_ActionObject.ActionTCList[0] + (blocklen.IRQDuration - 1), TimeLineUtil.FromTracks(_ActionObject.TrackOffsetSource)))
                    {
                        m_model.Rollback(TleReturnFlag.TleReturnFlag_OFFLINESELECTION);
                        return false;
                    }

                    List<TleBlock> vecVideoAutoActivation = new List<TleBlock>();
                    List<TleBlock> vecAudioAutoActivation = new List<TleBlock>();
                    // One transition GUID per track is requested at the insertion point. It is
                    // indexed by track below as transitionGUID[i].
                    string[] transitionGUID = m_model.CreateNewGuidList(_ActionObject.ActionTCList[0]);
                    TleTransitionEffectParam videoIntAuto = null;
                    TleTransitionEffectParam audioIntAuto = null;
                    // Auto effects are looked up only when the insertion point is at or after
                    // MinClipLength. Otherwise both stay null and no effect command is made.
                    if (_ActionObject.ActionTCList[0].ToIRQWithDate() >= MinClipLength.ToIRQWithDate())
                    {
                        if (m_view.GetVideoAutoFXEnabled())
                        {
                            // The video auto effect is queried for track index 0 only.
                            List<int> videoTracks = new List<int>();
                            videoTracks.Add(0);
                            videoIntAuto = m_model.GetAutoVideoFX(videoTracks);
                        }

                        if (m_view.GetAudioAutoFXEnabled())
                        {
                            List<int> audioTracks = new List<int>();
                            // Every track whose type is not Video counts as audio here. Tracks are
                            // added by their Num, not by their list index.
                            for (int i = 0; i < m_model.TimeLine.TrackList.Count; i++)
                            {
                                if (m_model.TimeLine.TrackList[i].Type != TleTrackType.Video)
                                    audioTracks.Add(m_model.TimeLine.TrackList[i].Num);
                            }
                            audioIntAuto = m_model.GetAutoAudioFX(audioTracks);
                        }
                    }

                    List<string> transitionGUIDCreated = new List<string>();
                    // Perform a for all the selection because a block can be selected on several tracks.
                    for (int i = 0; i < m_model.TimeLine.TrackList.Count; i++)
                    {
                        // Inactive tracks get no block, no split and no command slot.
                        if (m_model.TimeLine.TrackList[i].Active == true)
                        {
                            rightBlock = null;
                            ushort tracknum = TimeLineUtil.ToTracks(i);
                            // The test is true only when every bit of this track's mask is in
                            // TrackOffsetSource. Source tracks get a copy of the dragged block
                            // with the caller's GUID. Any other active track gets a block with the
                            // same in point and duration on track i and an empty GUID.
                            if ((tracknum & _ActionObject.TrackOffsetSource) == tracknum)
                            {
                                newBlock = new TleBlock(_ActionObject.ActionObjectList[0], m_model.TimeLine.Format);
                                newBlock.SetGUID(_guid);
                            }
                            else
                            {
                                newBlock = new TleBlock(_ActionObject.ActionObjectList[0].IRQIn, _ActionObject.ActionObjectList[0].IRQDuration, (ushort)i, m_model.TimeLine.Format, _ActionObject.ActionObjectList[0].Elem.Track, false);
                                newBlock.SetGUID("");
                            }

                            // A clip shorter than MinClipLength aborts the whole insert with
                            // BLOCKTOOSMALL. The check runs for every active track, including
                            // those that are not split.
                            if (TimeCode.IsS(newBlock.IRQDuration, MinClipLength))
                            {
                                m_model.Rollback(TleReturnFlag.TleReturnFlag_BLOCKTOOSMALL);
                                return false;
                            }

                            // The first block built on any active track is kept. It positions the
                            // now line at the end.
                            if (blockCreated == null)
                                blockCreated = newBlock;

                            // Cleared first, so a track that is not in the source mask, or that
                            // fails before insertion, leaves no command slot.
                            elemCmdBinding[i] = null;
                            // Only tracks inside the source mask are actually split and given the
                            // new block. Other active tracks stop after the length check.
                            if ((tracknum & _ActionObject.TrackOffsetSource) == tracknum)
                            {
                                newBlock.SetTrack((ushort)i);

                                // rangedTC is the end of the inserted range: the insertion point
                                // plus the new block's duration.
                                TimeCode rangedTC = TimeCode.AddTimeCode(_ActionObject.ActionTCList[0], newBlock.IRQDuration);
                                // A block must exist at the end of the range. Otherwise the insert
                                // is rejected before anything on this track is split.
                                rightBlock = m_model.TimeLine.TrackList[i].GetBlockAtTC(rangedTC, out otherBlock);
                                if (rightBlock == null)
                                {
                                    CLog.Log.AddError(m_LogType, "Error in PerformInsertAssetItem: m_model.TimeLine.TrackList[itrack].GetBlockAtTC() returned null --> no block at end of range");
                                    m_model.Rollback(TleReturnFlag.TleReturnFlag_INSERTREJECTED);
                                    return false;
                                }

                                // The end position is made relative to the block found there
                                // before the split. InsertBlock later receives this relative
                                // value.
                                TimeCode rangedTCRelative = rightBlock.IRQ2TC(rangedTC.ToIRQWithDate());

                                TimeLineConstants.TagType splitType = TimeLineConstants.TagType.NormalType;
                                // In Overwrite mode the split treats all tag types. In other modes
                                // it treats only normal tags.
                                if (m_TleConfig.InsertMode == TimeLineConstants.Modes.Overwrite)
                                    splitType = TimeLineConstants.TagType.AllTypes;

                                string createdGUID;
                                // Splits the track at the insertion point using this track's
                                // requested GUID. The GUID actually created is kept for the
                                // synchro refresh below.
                                TleReturnFlag Result = m_model.SplitBlock(m_model.TimeLine.TrackList[i], _ActionObject.ActionTCList[0], out newElem, out otherBlock, out splitBlock, out createdGUID, false, transitionGUID[i], splitType, false);
                                transitionGUIDCreated.Add(createdGUID);

                                // The insert is rejected when the split failed or was explicitly
                                // rejected. It is also rejected when the split landed on the last
                                // special transition, unless InsertMode is Split.
                                if (TleReturnFlagHelper.IsSuccess(Result) == false || (Result & TleReturnFlag.TleReturnFlag_SPLITREJECTED) == TleReturnFlag.TleReturnFlag_SPLITREJECTED ||
                                   ((m_TleConfig.InsertMode != TimeLineConstants.Modes.Split) &&
                                     (Result & TleReturnFlag.TleReturnFlag_SPLITONLASTSPECIALTRANSITION) == TleReturnFlag.TleReturnFlag_SPLITONLASTSPECIALTRANSITION))
                                {
                                    m_model.Rollback(Result);
                                    return false;
                                }

                                // After the split, the block that starts at the insertion point is
                                // the right half. The new block is inserted at its IRQIn.
                                rightBlock = m_model.TimeLine.TrackList[i].GetBlockAtTC(_ActionObject.ActionTCList[0], out otherBlock);

                                // A new block is listed for auto activation only when an auto
                                // effect was found for its track type.
                                if (m_model.TimeLine.TrackList[i].Type == TleTrackType.Video)
                                {
                                    if (videoIntAuto != null)
                                        vecVideoAutoActivation.Add(newBlock);
                                }
                                else if (m_model.TimeLine.TrackList[i].Type == TleTrackType.Audio)
                                {
                                    if (audioIntAuto != null)
                                        vecAudioAutoActivation.Add(newBlock);
                                }

                                if (rightBlock == null)
                                {
                                    CLog.Log.AddError(m_LogType, "Error in PerformInsertAssetItem: m_model.TimeLine.TrackList[itrack].GetBlockAtTC() returned null --> no block in TL");
                                    m_model.Rollback(TleReturnFlag.TleReturnFlag_INSERTREJECTED);
                                    return false;
                                }
                                // Inserts on track i using the configured insert mode, with the
                                // relative end position taken before the split.
                                Result = m_model.InsertBlock(newBlock, (ushort)i, rightBlock.IRQIn, m_TleConfig.InsertMode, null, rangedTCRelative);
                                if (TleReturnFlagHelper.IsFailed(Result))
                                {
                                    m_model.Rollback(Result);
                                    return false;
                                }
                                else
                                {
                                    elemCmdBinding[i] = newBlock.IRQIn; //To be able to do a single command with ctrl (for overwrite, it will do a multiple command with the incomin)

                                    // Audio tracks may need an absolute swap tag to route the
                                    // selected audio channels.
                                    if (m_model.TimeLine.TrackList[i].Type == TleTrackType.Audio)
                                    {
                                        int realMap, flatMap, trackMap;

                                        TleModel.GetTrackMonos(i, out trackMap, out flatMap, out realMap);

                                        // The swap elements are read for this track's mono
                                        // mapping. Each of them feeds the mask built next.
                                        byte[] swapData = TleModel.GetSwapElement(trackMap, flatMap);

                                        ushort audioTest = 0;
                                        foreach (byte element in swapData)
                                        {
                                            // The subtraction binds tighter than the shift, so
                                            // each element e sets bit e - 1. For example, elements
                                            // 1 and 3 give 0b101 = 5.
                                            audioTest |= (ushort)(1 << element - 1);
                                        }

                                        // A swap tag is needed when a nonzero offset or shift
                                        // moves the audio and this track lies past TrackOffset. It
                                        // is also needed when _audios lacks any bit of audioTest.
                                        // For example, audioTest 5 with _audios 1 gives 1 & 5 = 1,
                                        // which is not 5, so a tag is added.
                                        if (((_ActionObject.TrackOffset != 0 || _ActionObject.Shift != 0) && (_ActionObject.TrackOffset - _ActionObject.Shift != 0 && i > _ActionObject.TrackOffset)) || ((ushort)(_audios & audioTest) != (ushort)audioTest))
                                        {
                                            // The tag position starts at the new block's IRQIn and
                                            // is passed by reference to SetEven, which may change
                                            // it.
                                            uint swap_tagpos = newBlock.IRQIn.ToIRQWithDate();
                                            m_model.SetEven(ref swap_tagpos);

                                            TleModel.GetTrackMonos(i, out trackMap, out flatMap, out realMap);

                                            // The swap parameters come from the effective offset
                                            // (TrackOffset minus Shift), the chosen audio mask and
                                            // this track index.
                                            byte[] swapParam = TleModel.GetSwapForInsert(_ActionObject.TrackOffset - _ActionObject.Shift, _audios, i);

                                            // The tag is an absolute swap at offset 0 on the new
                                            // block's tracks. It carries the serial and timeline
                                            // numbers of the current timeline reference. It is
                                            // only queued here.
                                            IpdDataObject.TimelineTag tag = new IpdDataObject.TimelineTag();
                                            tag.SerialNum.Value = m_model.TimeLine.TimeLineReference.LsmSerialNum.Value;
                                            tag.IRQIn.Value = swap_tagpos;
                                            tag.Offset.Value = 0;
                                            tag.Param = swapParam;
                                            tag.TrackNum.Value = TimeLineUtil.ToTracks(newBlock.Track);
                                            tag.Type.Value = (byte)TimeLineConstants.TagType.AbsoluteSwapType;
                                            tag.TimelineNum.Value = (ushort)m_model.TimeLine.TimeLineReference.LsmTimeLineNum.Value;

                                            vecTags.Add(new TleTagSelection(tag, newBlock));
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Gathers distinct GUIDs: the caller's GUID when it is not empty, then the
                    // requested transition GUIDs, then the ones created by the splits. Each is
                    // then refreshed exactly once with RefreshSynchroList.
                    List<string> listTrElemCmdBackup = new List<string>();
                    {
                        if (_guid != null && _guid != "" && !listTrElemCmdBackup.Contains(_guid))
                            listTrElemCmdBackup.Add(_guid);

                        if (transitionGUID != null && transitionGUID.Length > 0)
                            foreach (string trElemSource in transitionGUID)
                                if (!listTrElemCmdBackup.Contains(trElemSource))
                                    listTrElemCmdBackup.Add(trElemSource);

                        foreach (string trElemDest in transitionGUIDCreated)
                            if (!listTrElemCmdBackup.Contains(trElemDest))
                                listTrElemCmdBackup.Add(trElemDest);

                        foreach (string trElem in listTrElemCmdBackup)
                            m_model.TimeLine.RefreshSynchroList(trElem);
                    }

                    #region revision block #2E6035
                    // The whole timeline is validated after all tracks were edited. On failure,
                    // false is returned before any command is recorded.
                    if (!m_model.CheckTimeLineAndRollBack())
                        return false;
                    #endregion

                    #region revision block #2E5766
                    if (_ActionObject != null && _ActionObject.ActionTCList != null && _ActionObject.ActionTCList.Length > 0)
                    {
                        // The insertion point is stored as a clone, so the field does not share
                        // the action object's TimeCode.
                        m_model.TimeLine.LastEditedTransition = (TimeCode)_ActionObject.ActionTCList[0].Clone();
                    }
                    #endregion

                    #region Command merging
                    {
                        // first marks the opening command of this edit. prepareEndMultiple, once
                        // set, makes an EndMultipleCommand close the group after the loop.
                        bool first = true;
                        bool multipleCmdForLater = false;
                        bool prepareEndMultiple = false;
                        TimeCode current;
                        current = null;

                        // Each pass collects the slots still filled and records one insert command
                        // for them. When a pass finds no slot, the loop exits through the break
                        // below.
                        for (int i = 1; ; i++)
                        {
                            elemIndexes = new List<int>();
                            for (int j = 0; j < elemCmdBinding.Length; j++)
                            {
                                if (elemCmdBinding[j] != null)
                                {
                                    // Every filled slot is taken and cleared in the pass that
                                    // reaches it. current ends as the IRQIn of the last filled
                                    // slot in that pass.
                                    current = elemCmdBinding[j];
                                    elemCmdBinding[j] = null;
                                    elemIndexes.Add(j);
                                }
                                else if ((elemCmdBinding[j] == current) && (current != null))
                                {
                                    elemIndexes.Add(j);
                                    elemCmdBinding[j] = null;
                                }
                            }

                            if (elemIndexes.Count > 0)
                            {
                                // The command's start is taken from the last collected slot.
                                TimeCode tc = current;

                                TimelineElem insertElem = _ActionObject.ActionObjectList[0].Elem;
                                // The element from the first action object gets this start before
                                // it is wrapped in the command.
                                insertElem.IRQIn.Value = tc.ToIRQWithDate();

                                // The command covers tc to tc plus the clip duration and targets
                                // the tracks gathered in this pass. For example, a start of 1000
                                // and a duration of 250 give 1000 to 1250.
                                InsertElemCommand insertElemCmd = new InsertElemCommand(insertElem, m_TleConfig.InsertMode, (int)tc.ToIRQWithDate(), (int)TimeCode.AddTimeCode(tc, _ActionObject.ActionObjectList[0].IRQDuration).ToIRQWithDate(), _ActionObject.TrackOffsetSource, TimeLineUtil.ToTracks(elemIndexes), _fromDragDrop);

                                // multipleCmdForLater becomes true when any slot is still filled
                                // after this pass, meaning another insert command will follow.
                                for (int j = 0; j < elemCmdBinding.Length; j++)
                                {
                                    multipleCmdForLater = false;
                                    if (elemCmdBinding[j] != null)
                                    {
                                        multipleCmdForLater = true;
                                        break;
                                    }
                                }

                                // With no tracks at all there is nothing left for a later command.
                                if (elemCmdBinding.Length == 0)
                                    multipleCmdForLater = false;

                                // Another pending insert or any queued swap tag means this command
                                // opens a group that must be closed.
                                if (multipleCmdForLater || vecTags.Count > 0)
                                {
                                    prepareEndMultiple = true;
                                }

                                insertElemCmd.MultipleCommand = prepareEndMultiple;

                                UpdateTransitionCommand videoFxCmd = null;
                                UpdateTransitionCommand audioFxCmd = null;
                                // The video effect command takes its type, position and duration
                                // from the auto effect. Its track set is masked with 0x1, so only
                                // the lowest track bit is kept.
                                if (videoIntAuto != null)
                                {
                                    ushort duration = 0;
                                    byte type = videoIntAuto.Effect.Type;
                                    ushort position = (ushort)videoIntAuto.Effect.Pos;
                                    duration = (ushort)videoIntAuto.Effect.Duration.ToIRQ();

                                    videoFxCmd = new UpdateTransitionCommand(_ActionObject.ActionObjectList[0].Elem, duration, type, position, 600, 600, (ushort)(TimeLineUtil.ToTracks(elemIndexes) & 0x1), null);
                                    ((TimeLineCommand)(videoFxCmd)).MultipleCommand = true;
                                }

                                if (audioIntAuto != null)
                                {
                                    ushort duration = 0;
                                    byte type = audioIntAuto.Effect.Type;
                                    ushort position = (ushort)audioIntAuto.Effect.Pos;
                                    duration = (ushort)audioIntAuto.Effect.Duration.ToIRQ();

                                    // The audio effect command masks the track set with 0x0FE.
                                    // This drops the lowest bit and keeps bits 1 to 7.
                                    audioFxCmd = new UpdateTransitionCommand(_ActionObject.ActionObjectList[0].Elem, duration, type, position, 600, 600, (ushort)(TimeLineUtil.ToTracks(elemIndexes) & 0x0FE), null);
                                    ((TimeLineCommand)(audioFxCmd)).MultipleCommand = true;
                                }

                                // Both effect commands share one new transition GUID.
                                Guid newGuid = Guid.NewGuid();
                                if (videoFxCmd != null)
                                    videoFxCmd.TransitionGUID = newGuid;
                                if (audioFxCmd != null)
                                    audioFxCmd.TransitionGUID = newGuid;
                                insertElemCmd.VideoTransition = videoFxCmd;
                                insertElemCmd.AudioTransition = audioFxCmd;

                                bool fxFailed = false;

                                //Only set the command if it does not fail
                                if (videoFxCmd != null && !PerformSetCommand(videoFxCmd))
                                {
                                    insertElemCmd.VideoTransition = null;
                                    insertElemCmd.AudioTransition = null;
                                    fxFailed = true;
                                }

                                if (audioFxCmd != null && !PerformSetCommand(audioFxCmd))
                                {
                                    insertElemCmd.VideoTransition = null;
                                    insertElemCmd.AudioTransition = null;
                                    fxFailed = true;
                                }

                                // An insert command that carries an applied effect is always
                                // flagged as multiple.
                                if (insertElemCmd.VideoTransition != null || insertElemCmd.AudioTransition != null)
                                {
                                    if (!fxFailed)
                                        insertElemCmd.MultipleCommand = true;
                                }

                                //If Fx failed to be set, show an error and rollback
                                if (fxFailed)
                                {
                                    // The error is raised before the rollback. Returning here
                                    // means the insert command is never added to the undo list.
                                    ITimeLineController.SetError("Cannot insert clip with auto effect");
                                    m_model.Rollback(TleReturnFlag.TleReturnFlag_NOTHINGPERFORMED);
                                    return false;
                                }

                                // The insert command goes into the undo list before its swap tags,
                                // so the tags follow it in the same group.
                                m_ITimeLineController.AddCommand(insertElemCmd, first); ;
                                first = false;

                                i = 1;
                                // Each queued swap tag is inserted through the model with its out
                                // command. Any tag forces the group to be closed afterwards.
                                foreach (TleTagSelection tagSelection in vecTags)
                                {
                                    if (!prepareEndMultiple)
                                        prepareEndMultiple = true;

                                    InsertTagCommand command = null;

                                    m_model.InsertTag(tagSelection.block, tagSelection.tag, out command, true, false, true);

                                    i++;
                                }

                                // Goes on to the next pass, which looks for slots still filled.
                                continue;
                            }

                            // Reached only when a pass finds no filled slot, which ends command
                            // creation.
                            multipleCmdForLater = false;
                            break;
                        }

                        //Up to now, we know the last command will be a multiple command
                        if (prepareEndMultiple)
                        {
                            //We need to close multiple commands
                            m_ITimeLineController.AddCommand(new EndMultipleCommand(), false, false);
                        }

                        // The scroll bar and the displayed duration (end minus start) are
                        // refreshed only when the timeline's start or end moved.
                        m_model.TimeLine.GetExtremePoints(out startTc, out endTc);
                        if (startTcBackup != startTc || endTcBackup != endTc)
                        {
                            m_view.RefreshScrollBar();
                            m_view.RefreshTCDuration(TimeCode.SubTimeCode(endTc, startTc));
                        }

                        //The TimeLine is never empty in a this case because we perform insert here
                        if (blockCreated != null)
                        {
                            // After a drag and drop the now line goes to the start of the first
                            // created block. Otherwise it goes to its end. For example, an IRQIn
                            // of 1000 and a duration of 250 give 1250.
                            TimeCode newNowLine;
                            if (_fromDragDrop)
                                newNowLine = blockCreated.IRQIn;
                            else
                                newNowLine = blockCreated.IRQIn + blockCreated.IRQDuration;

                            PerformSetNowLineInView(newNowLine);

                            // The view is centred on the now line only when it falls before
                            // startTcBackup or beyond startTcBackup plus the current zoom
                            // interval.
                            if (newNowLine < startTcBackup || newNowLine > startTcBackup + m_view.TleZoom.GetCurrentZoomInterval())
                                m_view.SetScrollBarAtTC(SetScrollBarAtNowLineType.NowLineHorizontalCenter, 0, newNowLine, false);
                        }

                        return true;
                    }
                    #endregion

                }
            }
            catch (Exception e)
            {
                // Exceptions are logged, and false is returned without an explicit rollback.
                CLog.Log.AddException(m_LogType, e);
            }

            return false;
        }

        /// <summary>
        /// Perform delete beetween mark.
        /// </summary>
        public TleDeleteResult PerformDeleteBetweenMarks()
        {
            try
            {
                // Uses the configured insert mode. Exceptions from the overload are logged and
                // reported as TleDelete_Error.
                return PerformDeleteBetweenMarks(m_TleConfig.InsertMode);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return TleDeleteResult.TleDelete_Error;
        }

        /// <summary>
        /// Perform delete beetween mark.
        /// </summary>
        public TleDeleteResult PerformDeleteBetweenMarks(TimeLineConstants.Modes _mode)
        {
            try
            {
                // Marks too close together are refused only in Normal mode. Other modes go on to
                // the next checks. The reason text has %1 replaced by the configured minimum frame
                // count.
                if (m_model.TimeLine.HasMarksTooSmall(MinClipLength) && _mode == TimeLineConstants.Modes.Normal)
                {
                    string error = ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COULDNOTDEL");
                    string reason = ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_LESSTHAN10FRAME");
                    reason = reason.Replace("%1", m_TleConfig.MinClipLengthFrames.ToString());
                    m_ITimeLineController.SetError(error + " - " + reason);
                    return TleDeleteResult.TleDelete_Refused;
                }

                // A mark at UInt32.MaxValue counts as unset, so the delete is refused.
                if ((GetMarkInIRQ() == UInt32.MaxValue) || (GetMarkOutIRQ() == UInt32.MaxValue))
                {
                    string error = ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COULDNOTDEL");
                    string reason = ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_INVALIDMARKS");
                    m_ITimeLineController.SetError(error + " - " + reason);
                    return TleDeleteResult.TleDelete_Refused;
                }

                // The mark in is checked with argument 1 and the mark out with 2. A refusal reuses
                // the minimum-length message.
                if (!m_model.CheckMarkAndTransition(GetMarkIn(), (byte)1) ||
                    !m_model.CheckMarkAndTransition(GetMarkOut(), (byte)2))
                {
                    string error = ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COULDNOTDEL");
                    string reason = ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_LESSTHAN10FRAME");
                    reason = reason.Replace("%1", m_TleConfig.MinClipLengthFrames.ToString());
                    ITimeLineController.SetError(error + " - " + reason);
                    return TleDeleteResult.TleDelete_Refused;
                }

                // The backup comes after all refusals, so a refused delete leaves no backup and
                // changes nothing.
                PerformTimeLineBackup();

                // LastEditedTransition is set to the mark in before the delete runs, and it is not
                // reset if the delete fails.
                TimeCode lastEditedTransitionTC = GetMarkIn();
                if (lastEditedTransitionTC != null)
                    m_model.TimeLine.LastEditedTransition = (TimeCode)lastEditedTransitionTC.Clone();

                ushort tracks = GetSelectedTracks();
                TimeCode tcInIrq = GetMarkIn();
                TimeCode tcOutIrq = GetMarkOut();

                // Deletes on the selected tracks between the two marks in the given mode.
                TleReturnFlag Result = m_model.DeleteBetweenMarks(tcInIrq, tcOutIrq, tracks, _mode, true);

                // TleDelete_Failed marks a model failure, as opposed to TleDelete_Refused for
                // failed checks and TleDelete_Error for exceptions.
                if (TleReturnFlagHelper.IsFailed(Result))
                {
                    m_model.Rollback(Result);
                    return TleDeleteResult.TleDelete_Failed;
                }

                // Redraws and renders only after a successful delete.
                m_view.RedrawTimeLineAndTracks();
                m_view.Render();
                return TleDeleteResult.TleDelete_OK;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return TleDeleteResult.TleDelete_Error;
        }

        /// <summary>
        /// Perform a cut at a marker.
        /// </summary>
        public bool PerformCutAtTC(TimeCode _tc)
        {
            try
            {
                // The same timecode must pass both checks, with arguments 1 and 2. Otherwise the
                // minimum-length error is shown.
                if (m_model.CheckMarkAndTransition(_tc, (byte)1) &&
                    m_model.CheckMarkAndTransition(_tc, (byte)2))
                {
                    // When the timecode already sits on a transition on every track, no cut is
                    // made, no error is shown, and the method falls through to return false.
                    if (!m_model.TimeLine.IsTCOnAllTransitions(_tc))
                    {
                        // The backup is taken only once a cut will actually be attempted.
                        PerformTimeLineBackup();

                        if (_tc != null)
                            m_model.TimeLine.LastEditedTransition = (TimeCode)_tc.Clone();

                        // Cuts the selected tracks at _tc, treating all tag types.
                        TleReturnFlag result = m_model.CutAtTC(_tc, GetSelectedTracks(), true, true, TimeLineConstants.TagType.AllTypes, true);

                        if (TleReturnFlagHelper.IsSuccess(result))
                        {
                            m_view.RedrawTimeLineAndTracks();
                            m_view.Render();
                            return true;
                        }
                        else
                        {
                            //Show error
                            string message = ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COULDNOTCUT");
                            // The reason text is derived from the failed result flag. The view is
                            // redrawn even on failure.
                            string reason = TleReturnFlagHelper.GetReasonString(result);
                            ITimeLineController.SetError(message + " - " + reason);

                            m_view.RedrawTimeLineAndTracks();
                            m_view.Render();
                            return false;
                        }
                    }
                }
                else
                {
                    // A failed timecode check shows the minimum-length reason, with %1 replaced by
                    // the configured frame count.
                    string message = ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COULDNOTCUT");
                    string reason = ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_LESSTHAN10FRAME");
                    reason = reason.Replace("%1", m_TleConfig.MinClipLengthFrames.ToString());

                    ITimeLineController.SetError(message + " - " + reason);
                    //Show error
                    m_view.RedrawTimeLineAndTracks();
                    m_view.Render();
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged, and false is returned.
                CLog.Log.AddException(m_LogType, e);
            }

            return false;
        }


        /// <summary>
        /// Calls the overload that takes a bool, passing false. Any exception it throws is logged
        /// here and reported as false.
        /// </summary>
        public bool PerformExtend()
        {
            try
            {
                return PerformExtend(false);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return false;
        }



    }
}
