/*
 * Splits timeline blocks at a timecode and keeps the two resulting blocks consistent in GUIDs,
 * speed, transition effects, tag lists and selection lists; it also inserts and trims a block's
 * tags and builds transition-effect parameters from user settings. CutAtTC drives SplitBlock once
 * per selected track with its command suppressed, then refreshes the synchro lists for every GUID
 * involved and queues one grouped CutElemCommand per distinct element for undo/redo. All edits
 * work on the shared m_TimeLine model and report through TleReturnFlag values. Exceptions are
 * logged and turned into an error flag or a null result, except in UpdateLastBC, which still
 * reports success. Commands reach m_controller only after CheckTimeLineAndRollBack has passed.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;
using TimeLineObjects;
using CLog = Log.CLog;
using UserManager;
using Settings;
using TleDataClasses;
using TimeLineObjects.Commands;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public abstract partial class TleModel : IDisposable
    {
        #region Cut
        /// <summary>
        /// Splits the block of _track that covers _tc into two blocks. A copy of the block becomes
        /// the left part, ending at the cut, and is inserted before the original. The original
        /// block is moved and trimmed to become the right part. The out parameters expose the left
        /// block (_newBlock), the right block (_curBlock), a clone of the element as it was before
        /// the cut (_oldElem), and the GUID it carried (_oldBlockGUID).
        /// </summary>
        public TleReturnFlag SplitBlock(TleTrack _track, TimeCode _tc, out TimelineElem _oldElem,out TleBlock _curBlock,out TleBlock _newBlock, out string _oldBlockGUID, bool _keepFXOnTrans, string _newGuid, bool _currentGUIDOnLeftBlock, TimeLineConstants.TagType _tagsToMove, bool _sendCommand)
        {
            // Index of the found block in _track.BlockList. The left part is inserted at this
            // index, so it ends up in front of the right part.
            int TmpBlockInd = -1;
            // The out parameters are reset before the try block, so callers get defined values
            // even when an exception is caught.
            _newBlock = null;
            _curBlock = null;
            _oldElem = null;
            _oldBlockGUID = "";

            try
            {
                SetEven(_tc);

                TleBlock CurBlockDuration;  // pour recuperer les identifiant de l'ancien block juste avant le split

                //recuperer le bloque courant
                CurBlockDuration = null;
                // Returns both the block under _tc and its index. CurBlockDuration is filled by
                // the call but is not read afterwards.
                _curBlock = _track.GetBlockAtTC(_tc, out TmpBlockInd, out CurBlockDuration);

                // Snapshot taken before any change, so that CutElemCommand and CutAtTC's undo list
                // describe the element as it was before the cut.
                _oldElem = (TimelineElem)_curBlock.Elem.Clone();

                if (_curBlock != null && _curBlock.Elem != null)
                {
                    int iSpeedN = _curBlock.SpeedN;
                    int iSpeedD = _curBlock.SpeedD;

                    //calcule le nouveau IRQDuration du nouveau block
                    TimeCode NewDur;
                    // NewDur is the distance from the block's timeline start to the cut, that is,
                    // the length of the left part. Example: IRQIn 100 and _tc 140 give a NewDur of
                    // 40.
                    NewDur = TimeCode.SubTimeCode(_tc, _curBlock.IRQIn);
                    SetEven(NewDur);
                    TimeCode MinClipLength = TleController.MinClipLength;
 
                    // A zero NewDur means the cut lies exactly on the block's start, so nothing is
                    // split and the else branch is taken.
                    if (NewDur.ToIRQWithDate() != 0)
                    {
                        // Re-reads the block through the index so that the block edited below is
                        // the one stored in the track list.
                        _curBlock = _track.BlockList[TmpBlockInd];

                        //cree un nouveau block
                        _newBlock = new TleBlock(_curBlock, m_TimeLine.Format);//nouveau block qui sera la 2eme partie d'un split
                        // A null GUID is normalised to an empty string so SetGUID never receives
                        // null.
                        if(_newGuid == null)
                        {
                            _newGuid = "";
                        }
                        _oldBlockGUID = _curBlock.Elem.SynchronizeGUID.Value;
                        // Chooses which half keeps the original synchronize GUID. When true, the
                        // left part keeps it and the right part receives _newGuid; otherwise the
                        // right part keeps it.
                        if(_currentGUIDOnLeftBlock)
                        {
                            _newBlock.SetGUID(_curBlock.Elem.SynchronizeGUID.Value);
                            _curBlock.SetGUID(_newGuid);
                        }
                        else
                        {
                            _newBlock.SetGUID(_newGuid);
                            _curBlock.SetGUID(_curBlock.Elem.SynchronizeGUID.Value);
                        }

                        //calcule TCOut du new block
                        TimeCode oldTCOut = _curBlock.IRQ2TC(_tc.ToIRQWithDate());

                        //modifie le TCOut du new block
                        _newBlock.TCOut = (TimeCode)oldTCOut.Clone();

                        //calcules les nouveau IRQOut
                        _newBlock.Elem.FieldShortOut.Value = _newBlock.Elem.FieldShortIn.Value + TimeCode.SubTimeCode(_newBlock.TCOut, _newBlock.TCIn).ToIRQWithDate();

                        //calcule la nouvelle FieldDuration du nouveau block
                        _newBlock.ComputeFieldDuration();

                        //update speed
                        _newBlock.SetSpeedAndEffectiveDuration(_newBlock.FieldDuration.ToIRQWithDate(), NewDur.ToIRQWithDate(), m_TimeLine.Format);

                        //fixe la duree du block courant
                        uint IRQCurDur;
                        // The right part's timeline length is the old duration minus the left
                        // part. Example: a duration of 100 with NewDur 40 leaves 60. It is
                        // computed before IRQIn is moved.
                        IRQCurDur = TimeCode.SubTimeCode(_curBlock.IRQDuration, NewDur).ToIRQWithDate();

                        //modifie le IRQIn du block courant
                        _curBlock.IRQIn = TimeCode.AddTimeCode(_curBlock.IRQIn, NewDur);

                        //fixe le TCIn de l'elem courant
                        _curBlock.TCIn = (TimeCode)oldTCOut.Clone();

                        //calcule la nouvelle FieldDuration du block courant
                        _curBlock.ComputeFieldDuration();

                        //update speed
                        _curBlock.SetSpeedAndEffectiveDuration(_curBlock.FieldDuration.ToIRQWithDate(), IRQCurDur, m_TimeLine.Format);

                        //recuperation de l'effet
                        if(_curBlock.Effect != null)
                        {
                            uint delOffset = 0;
                            if(_curBlock.Effect.Pos == TimeLineConstants.EffectPosition.CenterToOut)
                            {
                                delOffset = _curBlock.Effect.Duration.ToIRQWithDate();
                            }
                            else if(_curBlock.Effect.Pos == TimeLineConstants.EffectPosition.InToCenter)
                            {
                                delOffset = 0;
                            }
                            else if(_curBlock.Effect.Pos == TimeLineConstants.EffectPosition.Center)
                            {
                                delOffset = _curBlock.Effect.Duration.ToIRQWithDate() / 2;
                            }

                            // The left part of the transition must fit inside the new left block.
                            // Example: a Center effect of 20 gives a delOffset of 10, so a left
                            // part of 8 fields clears the effect.
                            if(_curBlock.IRQIn.ToIRQWithDate() - _newBlock.IRQIn.ToIRQWithDate() <= delOffset)
                            {
                                _curBlock.ClearEffect();
                            }
                        }

                        // Looks up the block that starts right after the right part on the same
                        // track, to check its incoming transition.
                        TleBlock nextBlock = m_TimeLine.TrackList[_curBlock.Track].GetBlockAtTC(_curBlock.IRQIn + _curBlock.IRQDuration + 1);
                        if(nextBlock != null && nextBlock.Effect != null)
                        {
                            // Here the offsets are mirrored: InToCenter reaches fully into the
                            // preceding block, Center reaches half, and CenterToOut does not reach
                            // back at all.
                            uint delOffset = 0;

                            if(nextBlock.Effect.Pos == TimeLineConstants.EffectPosition.CenterToOut)
                            {
                                delOffset = 0;
                            }
                            else if(nextBlock.Effect.Pos == TimeLineConstants.EffectPosition.InToCenter)
                            {
                                delOffset = nextBlock.Effect.Duration.ToIRQWithDate();
                            }
                            else if(nextBlock.Effect.Pos == TimeLineConstants.EffectPosition.Center)
                            {
                                delOffset = nextBlock.Effect.Duration.ToIRQWithDate() / 2;
                            }

                            // If the next block's transition would reach back to or before the
                            // right part's new start, it no longer fits and is cleared.
                            if(nextBlock.IRQIn.ToIRQWithDate() - delOffset <= _curBlock.IRQIn.ToIRQWithDate())
                            {
                                nextBlock.ClearEffect();
                            }
                        }
					
                        //duplicate effect
                        _newBlock.TransferEffect(_curBlock);

                        // MAJ pointeur bloc
					    foreach(TleTagSelection selectedTag in m_TimeLine.TagGPIFXList)
					    {
						    if(selectedTag.block == _curBlock)
						    {
							    selectedTag.block = _newBlock;
						    }
					    }
						
                        //gestion des tags
                        //tags de niveau
                        if(_curBlock != null && _curBlock.Elem != null && _curBlock.Elem.TagsLevelIn != null && _curBlock.Elem.TagsLevelIn.Count > 0
                            && _newBlock != null && _newBlock.Elem != null && _newBlock.Elem.TagsLevelIn != null && _newBlock.Elem.TagsLevelIn.Count > 0
                            && ((byte)_tagsToMove & (byte)TimeLineConstants.TagType.LEVEL) == (byte)TimeLineConstants.TagType.LEVEL)
                        {
                            //recalcule les tags du nouveau block
                            ShiftTags(_newBlock, _newBlock.Elem.TagsLevelIn, 0, false, TimeLineConstants.TagType.LEVEL);
                            //recalcule les tags du block courant
                            ShiftTags(_curBlock, _curBlock.Elem.TagsLevelIn, NewDur.ToIRQWithDate(), true, false, TimeLineCommand.CommandType.TAGSHIFTREF, TimeLineConstants.TagType.LEVEL, true);
                        }

                        //tags de swap
                        if(_curBlock != null && _curBlock.Elem != null && _curBlock.Elem.TagsSwap != null && _curBlock.Elem.TagsSwap.Count > 0
                            && _newBlock != null && _newBlock.Elem != null && _newBlock.Elem.TagsSwap != null && _newBlock.Elem.TagsSwap.Count > 0
                            && ((byte)_tagsToMove & (byte)TimeLineConstants.TagType.TRANS) == (byte)TimeLineConstants.TagType.TRANS)
                        {
                            //recalcule les tags du nouveau block
                            ShiftTags(_newBlock, _newBlock.Elem.TagsSwap, 0, false, TimeLineConstants.TagType.TRANS);
                            //recalcule les tags du block courant
                            ShiftTags(_curBlock, _curBlock.Elem.TagsSwap, NewDur.ToIRQWithDate(), true, TimeLineConstants.TagType.TRANS);

                            // gestion du tag de réference dans le new block
                            TimelineTag RefTag = null;
                            // Picks, among the left part's swap tags that lie within its field
                            // duration, the one with the largest offset, meaning the last swap
                            // before the cut. Example: offsets 0, 30 and 80 with a duration of 40
                            // select 30.
                            foreach(TimelineTag tmpTag in _newBlock.Elem.TagsSwap)
                            {
                                if(tmpTag.Offset.Value <= _newBlock.FieldDuration.ToIRQWithDate())
                                {
                                    if(RefTag == null || tmpTag.Offset.Value > RefTag.Offset.Value)
                                    {
                                        RefTag = (TimelineTag)tmpTag.Clone();
                                    }
                                }
                            }
                            // modif du currentblock
                            if(RefTag != null)
                            {
                                // Removes the first existing offset-0 swap tag of the right part,
                                // so that the cloned reference tag replaces it instead of
                                // duplicating it.
                                for(int i = 0; i < _curBlock.Elem.TagsSwap.Count; i++)
                                {
                                    TimelineTag oldTag = _curBlock.Elem.TagsSwap[i];
                                    if(oldTag.Offset.Value == 0)
                                    {
                                        _curBlock.Elem.TagsSwap.Remove(oldTag);
                                        break;
                                    }
                                }
                                // The clone is moved to the right part's start and offset 0, then
                                // the list is re-sorted to keep it in ascending order.
                                RefTag.IRQIn.Value = _curBlock.Elem.IRQIn.Value;
                                RefTag.Offset.Value = 0;
                                _curBlock.Elem.TagsSwap.Add(RefTag);
                                _curBlock.Elem.TagsSwap.Sort(TleBlock.SortAscTimelineTagComparison);
                            }
                        }
					
                        //tags GPI  speed archi+bloc+point
                        if(_curBlock != null && _curBlock.Elem != null && _curBlock.Elem.TagsGPI != null
                            && _newBlock != null && _newBlock.Elem != null && _newBlock.Elem.TagsGPI != null)
                        {
                            bool bMove = ((byte)_tagsToMove & (byte)TimeLineConstants.TagType.GPI) == (byte)TimeLineConstants.TagType.GPI;
                            //recalcule les tags du nouveau block
                            ShiftTags(_newBlock, _newBlock.Elem.TagsGPI, 0, false, bMove, TimeLineConstants.TagType.GPI);
                            //recalcule les tags du block courant
                            ShiftTags(_curBlock, _curBlock.Elem.TagsGPI, NewDur.ToIRQWithDate(), true, bMove, TimeLineConstants.TagType.GPI);
                        }
					
                        //tags d'effets speed archi+bloc+point
                        if(_newBlock != null && _newBlock.Elem != null && _newBlock.Elem.TagsEffectGPI != null 
                            && _newBlock.Elem.TagsEffectGPI.Count > 0 && ((byte)_tagsToMove & (byte)TimeLineConstants.TagType.GPIFX) == (byte)TimeLineConstants.TagType.GPIFX)
                        {
                            TleTagSelection selTag= null;
                            if(_newBlock.Elem.TagsEffectGPI != null)
                            {
                                for(int i = 0; i < _newBlock.Elem.TagsEffectGPI.Count; ++i)
                                {
                                    selTag= null;
                                    if(m_TimeLine.TagGPIFXListContains(_newBlock.Elem.TagsEffectGPI[i],out selTag))
                                    {//mettre a jour la liste
                                        selTag.tag = _newBlock.Elem.TagsEffectGPI[i];
                                        selTag.block = _newBlock;
                                    }
                                }
                            }
                        }

                        //tags de marqueurs
                        if(_curBlock != null && _curBlock.Elem != null && _curBlock.Elem.Locators != null
                            && _newBlock != null && _newBlock.Elem != null && _newBlock.Elem.Locators != null)
                        {
                            bool bMove = ((byte)_tagsToMove & (byte)TimeLineConstants.TagType.LOCATOR) == (byte)TimeLineConstants.TagType.LOCATOR;
                            //recalcule les tags du nouveau block
                            ShiftTags(_newBlock, _newBlock.Elem.Locators, 0, false, bMove, TimeLineConstants.TagType.LOCATOR);
                            //recalcule les tags du block courant
                            ShiftTags(_curBlock, _curBlock.Elem.Locators, NewDur.ToIRQWithDate(), true, bMove, TimeLineConstants.TagType.LOCATOR);
                        }

                        //Ajoute le nouveau block à la track
                        if (TmpBlockInd < _track.BlockList.Count)
                        {
                            _track.BlockList.Insert(TmpBlockInd, _newBlock);
                        }
                        else
                        {
                            _track.BlockList.Add(_newBlock);
                        }
                        // Forces the GPI and locator lists to rebuild, since tags now belong to
                        // different blocks and positions.
                        m_TimeLine.TagGPIListForceRefresh();
                        m_TimeLine.LocatorListForceRefresh();

						//---------------transfer BC---------
                        if(_curBlock.IsLastBC)
                        {
                            _newBlock.IsLastBC = false;
                            _curBlock.IsLastBC = true;
                        }
						//---------------transfer isLastBlock-------
                        if(_curBlock.IsLastBlock)
                        {
                            _newBlock.IsLastBlock = false;
                            _curBlock.IsLastBlock = true;
                        }

                        //generation de la commande
                        if(_sendCommand)
                        {
                            CutElemCommand cmd = new CutElemCommand(_oldElem, (int)_tc.ToIRQWithDate(), TimeLineConstants.Modes.ManualMode, TimeLineUtil.ToTracks(_track.Num));
                            // If the timeline check fails, an error is returned before the command
                            // is queued.
                            if(!CheckTimeLineAndRollBack())
                            {
                                return TleReturnFlag.ERROR | TleReturnFlag.SPECIFIC_ERROR;
                            }
                            m_controller.ITimeLineController.AddCommand(cmd);
                        }

                        // Hook for derived models, called after all edits and after the command
                        // but before the length checks.
                        AfterSplit(_curBlock, _newBlock);

                        // Only one warning can be returned. A too-short left part is reported
                        // before a too-short right part, and the split stays applied in both
                        // cases.
                        if(_newBlock.IRQDuration < MinClipLength)
                        {
                            return TleReturnFlag.WARNING_SMALL_NEW_CLIP_SPLIT;
                        }
                        if(_curBlock.IRQDuration < MinClipLength)
                        {
                            return TleReturnFlag.WARNING_SMALL_RIGHT_NEW_CUR_CLIP;
                        }

                        return TleReturnFlag.SUCCESS;
                    }
                    else
                    {
                        // Cut on a block boundary: the current block's effect is cleared unless
                        // _keepFXOnTrans is set. AfterSplit is called with a null new block.
                        if(!_keepFXOnTrans)
                        {
                            _curBlock.ClearEffect();
                        }
			
                        AfterSplit(_curBlock, _newBlock);
				
                        // OTHER marks that no split took place, so callers can tell a no-op from a
                        // real split.
                        return TleReturnFlag.SUCCESS | TleReturnFlag.OTHER;
                    }
                }
                else
                {
                    // Reached when no block or element was found at _tc.
                    return TleReturnFlag.ERROR | TleReturnFlag.BLOCK_NOT_FOUND;
                }
            }
            catch(Exception exc)
            {
                // Any exception is logged and reported as a plain ERROR. The out parameters keep
                // whatever values they had reached.
                CLog.Log.AddException(m_LogType, exc);
                return TleReturnFlag.ERROR;
            }
        }
        
        /// <summary>Post traitement après le split</summary>
        /// <param name="_curBlock">bloc dont le out a été édité</param>
        /// <param name="_newBlock">nouveau bloc</param>
        protected virtual void AfterSplit(TleBlock _curBlock, TleBlock _newBlock)
        {
        }

        /// <summary>
        /// Cuts every track selected in the _tracks bitmask at _TC. Each track is split through
        /// SplitBlock without its own command, then undo/redo commands are grouped per distinct
        /// element. _toUndo is passed as the undo flag of the first queued command only.
        /// </summary>
        public TleReturnFlag CutAtTC(TimeCode _TC, ushort _tracks, bool _sendCommand, bool _currentGUIDOnLeftBlock, TimeLineConstants.TagType _tagsToMove, bool _toUndo)
        {
            TleBlock oldBlock, newBlock;
            TimelineElem oldElem;
            bool isError = false;

            try
            {
                // The timecode is passed through SetEven before the offline check and the splits,
                // so every track is cut at the same adjusted value.
                SetEven(_TC);

                //---------check overlap with cc------
                if(m_TimeLine.HasOfflineAtTC(_TC, TimeLineUtil.FromTracks(_tracks)))
                {
                    return TleReturnFlag.ERROR;
                }

                List<int> clipTracks = new List<int>();
                List<TimelineElem> elements = new List<TimelineElem>();

                List<string> modifGuidList = new List<string>();
                TleReturnFlag FullFlag = TleReturnFlag.OTHER;
                // One new GUID per track index, passed to SplitBlock as the GUID of the half that
                // does not keep the old one.
                string[] newGuidLst = CreateNewGuidList(_TC);

                for(int i = 0; i < m_TimeLine.TrackList.Count; i++)
                {
                    // Bit i of the mask selects track i. Example: _tracks = 5 (binary 101) cuts
                    // tracks 0 and 2.
                    ushort trackNum = (ushort)(1 << i);

                    if((_tracks & trackNum) == trackNum)
                    {
                        oldBlock = null;
                        newBlock = null;
                        oldElem = null;

                        string InOutGUID;

                        TleReturnFlag flag = SplitBlock(
                            m_TimeLine.TrackList[i], _TC, out oldElem, out oldBlock, out newBlock, out InOutGUID, true
                            , newGuidLst[i], _currentGUIDOnLeftBlock, _tagsToMove, false);
                        // The GUID the block held before the split is collected so that its
                        // synchro list is refreshed as well.
                        modifGuidList.Add(InOutGUID);

                        // FullFlag stays OTHER only if every selected track returned exactly
                        // OTHER. Otherwise it holds the last different flag, which enables the
                        // refresh and command step below.
                        if(flag != TleReturnFlag.OTHER)
                        {
                            FullFlag = flag;
                        }

                        if(TleReturnFlagHelper.IsSuccess(flag))
                        {
                            if(oldElem != null)
                            {
                                elements.Add(oldElem);
                            }

                            if(oldBlock != null && newBlock != null)
                            {
                                // If the block being cut was selected, the new left block is
                                // selected too, so the selection covers both halves.
                                if(m_controller.TleModeManager.SelectedBlocksContains(oldBlock))
                                {
                                    m_controller.TleModeManager.SelectBlock(newBlock);
                                }
                            }
                            //pour undo redo
                            clipTracks.Add(i);
                        }
                        else
                        {
                            // The first failing track stops the loop. Tracks already split are not
                            // restored here.
                            isError = true;
                            break;//sort du for
                        }
                    }
                }

                if(!isError)
                {
                    if(FullFlag != TleReturnFlag.OTHER)
                    {
                        // Builds a duplicate-free union of the new GUIDs and the previous GUIDs,
                        // then refreshes the synchro list of each.
                        List<string> guidList = new List<string>();
                        for(int i = 0; i < newGuidLst.Length; ++i)
                        {
                            if(!guidList.Contains(newGuidLst[i]))
                            {
                                guidList.Add(newGuidLst[i]);
                            }
                        }
                        foreach(string guid in modifGuidList)
                        {
                            if(!guidList.Contains(guid))
                            {
                                guidList.Add(guid);
                            }
                        }
                        foreach(string guid in guidList)
                        {
                            m_TimeLine.RefreshSynchroList(guid);
                        }

                        CutElemCommand firstRedoCommand = null;
                        if(_sendCommand)
                        {
                            // The timeline is checked once before any command is queued, and an
                            // error is returned if the check fails.
                            if(!CheckTimeLineAndRollBack())
                            {
                                return TleReturnFlag.ERROR | TleReturnFlag.SPECIFIC_ERROR;
                            }

                            string prevBlock = "";
                            Dictionary<string, TimeLineCommandItem> multCom = new Dictionary<string, TimeLineCommandItem>();
                            List<CutElemCommand> commands = new List<CutElemCommand>();
                            int nbBlock = 1;
                            foreach(TimelineElem elem in elements)
                            {
                                // Each command covers all cut tracks in clipTracks and is built
                                // from the element snapshot taken before the cut.
                                CutElemCommand cmd = new CutElemCommand(elem,(int) _TC.ToIRQWithDate(), TimeLineConstants.Modes.ManualMode, TimeLineUtil.ToTracks(clipTracks));
                                commands.Add(cmd);
                                if(firstRedoCommand == null && commands.Count==1)
                                {
                                    firstRedoCommand = commands[0];
                                }
                                nbBlock++;
                            }
                            foreach(CutElemCommand tmp in commands)
                            {
                                // Commands whose elements share TCIn, TCOut, clip ID, IRQIn and
                                // GUID are merged into one entry, with their track bits ORed
                                // together. This way linked clips cut on several tracks produce
                                // one command.
                                prevBlock = tmp.TimeLineElement.TCIn.Value + "|" + tmp.TimeLineElement.TCOut.Value + "|" + tmp.TimeLineElement.ClipLouthID.Value + "|" + tmp.TimeLineElement.IRQIn.Value + "|" + tmp.GUID;
                                if(multCom.ContainsKey(prevBlock))
                                    multCom[prevBlock].track |= TimeLineUtil.ToTracks(tmp.TimeLineElement.Track.TrackNumber.Value);
                                else
                                    multCom.Add(prevBlock, new TimeLineCommandItem(TimeLineUtil.ToTracks(tmp.TimeLineElement.Track.TrackNumber.Value), tmp));
                            }


                            // Only the first queued command receives _toUndo; later ones pass
                            // false.
                            bool first = _toUndo;
                            int i = 1;
                            foreach(KeyValuePair<string, TimeLineCommandItem> command in multCom)
                            {
                                command.Value.command.TimelineTracks = command.Value.track;
                                // When several distinct commands exist, each is flagged as part of
                                // a multiple command.
                                if (multCom.Count > 1)
                                {
                                    command.Value.command.MultipleCommand = true;
                                }
                                m_controller.ITimeLineController.AddCommand(command.Value.command, first);
                                if(first==true)
                                    first = false;
                                ++i;
                            }
                            // i starts at 1 and is incremented once per command, so i > 2 means at
                            // least two commands were queued. In that case an EndMultipleCommand
                            // closes the group.
                            if(i > 2)
                            {
                                m_controller.ITimeLineController.AddCommand(new EndMultipleCommand(), false, false);
                            }

                        }
                    }
                    return TleReturnFlag.SUCCESS;
                }
                else
                {
                    // Reached after a track failed to split. The log text is fixed whatever the
                    // actual cause was.
                    CLog.Log.AddError(m_LogType, "InsertClip Error: Invalide Size after Split(- 10 frame)");
                    return TleReturnFlag.ERROR;
                }
            }
            catch(Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }

            return TleReturnFlag.ERROR;
        }
        #endregion

        /// <summary>
        /// Shortens the track's last block by _diff when it is a black clip marked as the last one,
        /// and resets its speed to 100/100. Every path returns SUCCESS, including an empty block
        /// list or a non-black last block, so callers can still proceed with saving.
        /// </summary>
        public TleReturnFlag UpdateLastBC(int _track, TimeCode _diff)
        {
            try
            {
                TleBlock lastBlock = m_TimeLine.TrackList[_track].BlockList[m_TimeLine.TrackList[_track].BlockList.Count - 1];
                if(lastBlock.IsBlackClip && lastBlock.IsLastBC)
                {
                    // TCOut and FieldDuration are both reduced by _diff, so the source span and
                    // the duration stay in step.
                    lastBlock.TCOut = TimeCode.SubTimeCode(lastBlock.TCOut, _diff);
                    lastBlock.FieldDuration = TimeCode.SubTimeCode(lastBlock.FieldDuration, _diff);
                    lastBlock.SetSpeedAndEffectiveDuration((short)100, (ushort)100, m_TimeLine.Format);
                    return TleReturnFlag.SUCCESS;
                }
            }
            catch(Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
            // il y a eu un probleme mais on va quand meme sauvegarder le TML
            return TleReturnFlag.SUCCESS;
        }

        /// <summary>
        /// Convenience overload: undoable, not part of a multiple command. The _cmd argument is
        /// passed on as an out argument.
        /// </summary>
        public TleReturnFlag InsertTag(TleBlock _b, TimelineTag _tag, InsertTagCommand _cmd,bool _sendCommand)
        {
            return InsertTag(_b, _tag, out _cmd, _sendCommand, true, false);
        }
        /// <summary>
        /// Same as above, with the created command discarded.
        /// </summary>
        public TleReturnFlag InsertTag(TleBlock _b, TimelineTag _tag, bool _sendCommand)
        {
            InsertTagCommand cmd = null;
            return InsertTag(_b, _tag, out cmd, _sendCommand, true, false);
        }

        /// <summary>
        /// Builds the automatic audio transition from the user's position and duration settings.
        /// The type is always XFADE. Returns null if reading the settings throws.
        /// </summary>
        public TleTransitionEffectParam GetAutoAudioFX(List<int> _selectedTracks)
        {
            TleTransitionEffectParam TransParam = null;

            try
            {
                TimeCode AutoAudioDur = new TimeCode();
                CSettingList.TransitionEffectPosition AutoAudioPos = CSettingList.TransitionEffectPosition.InToCenter;
                TimeLineConstants.EffectPosition pos = TimeLineConstants.EffectPosition.InToCenter;// valeur par défaut
                CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.TR_AUDIO_POSITION, ref AutoAudioPos);
                TimeLineConstants.AudioEffect AutoAudioType = TimeLineConstants.AudioEffect.XFADE;//audio XFADE
                CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.TR_AUDIO_DUR, ref AutoAudioDur);

                // Maps the settings enum onto the timeline enum. A value outside the three cases
                // keeps the InToCenter default.
                switch(AutoAudioPos)
                {
                    case CSettingList.TransitionEffectPosition.InToCenter: pos = TimeLineConstants.EffectPosition.InToCenter; break;
                    case CSettingList.TransitionEffectPosition.CenterToOut: pos = TimeLineConstants.EffectPosition.CenterToOut; break;
                    case CSettingList.TransitionEffectPosition.Center: pos = TimeLineConstants.EffectPosition.Center; break;
                }

                // The two trailing null arguments are passed unchanged to the
                // TleTransitionEffectParam constructor.
                TransParam = new TleTransitionEffectParam(_selectedTracks, pos, (byte)AutoAudioType, AutoAudioDur, null, null);
            }
            catch(Exception exc)
            {
                TransParam = null;
                CLog.Log.AddException(m_LogType, exc);
            }
            return TransParam;
        }
        /// <summary>
        /// Builds the automatic video transition from the user's position, type and duration
        /// settings. Returns null if reading the settings throws.
        /// </summary>
        public TleTransitionEffectParam GetAutoVideoFX(List<int> _selectedTracks)
        {
            TleTransitionEffectParam TransParam = null;

            try
            {
                TimeCode AutoVideoDur = new TimeCode();
                CSettingList.TransitionEffectPosition AutoVideoPos = CSettingList.TransitionEffectPosition.InToCenter;
                TimeLineConstants.EffectPosition pos = TimeLineConstants.EffectPosition.InToCenter;// valeur par défaut
                CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.TR_VIDEO_POSITION, ref AutoVideoPos);
                CSettingList.TransitionEffectType AutoVideoType = CSettingList.TransitionEffectType.Defaut;
                TimeLineConstants.VideoEffect videoFX = TimeLineConstants.VideoEffect.MIX;
                CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.TR_VIDEO_TYPE, ref AutoVideoType);
                CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.TR_VIDEO_DUR, ref AutoVideoDur);

                switch(AutoVideoPos)
                {
                    case CSettingList.TransitionEffectPosition.InToCenter: pos = TimeLineConstants.EffectPosition.InToCenter; break;
                    case CSettingList.TransitionEffectPosition.CenterToOut: pos = TimeLineConstants.EffectPosition.CenterToOut; break;
                    case CSettingList.TransitionEffectPosition.Center: pos = TimeLineConstants.EffectPosition.Center; break;
                }

                // Unknown type settings fall back to MIX, the same as Defaut.
                switch(AutoVideoType)
                {
                    case CSettingList.TransitionEffectType.Defaut: videoFX = TimeLineConstants.VideoEffect.MIX; break;
                    case CSettingList.TransitionEffectType.Wipe: videoFX = TimeLineConstants.VideoEffect.WIPE; break;
                    case CSettingList.TransitionEffectType.SlideUp: videoFX = TimeLineConstants.VideoEffect.SlideUp; break;
                    case CSettingList.TransitionEffectType.SlideDown: videoFX = TimeLineConstants.VideoEffect.SlideDown; break;
                    case CSettingList.TransitionEffectType.MotionBlur: videoFX = TimeLineConstants.VideoEffect.MotionBlur; break;
                    default: videoFX = TimeLineConstants.VideoEffect.MIX; break;
                }
                TransParam = new TleTransitionEffectParam(_selectedTracks, pos, (byte)videoFX, AutoVideoDur, null, null);
            }
            catch(Exception exc)
            {
                TransParam = null;
                CLog.Log.AddException(m_LogType, exc);
            }

            return TransParam;
        }

        /// <summary>insere un tag dans la timeline</summary>
        /// <param name="_b">objet de modele correspondant a un block</param>
        /// <param name="_tag">objet xml de Elem correspond au tag a inserer</param>
        /// <returns>valeur d'erreur</returns>
        public TleReturnFlag InsertTag(TleBlock _b, TimelineTag _tag, out InsertTagCommand _cmd, bool _sendCommand, bool _undoable, bool _multipleCommand)
        {
            _cmd = null;

            try
            {
                List<TimelineTag> elemTagList = null;
                // Missing lists are created on demand. For any type other than the four handled
                // here, elemTagList stays null; the insertion loop then throws, and the catch
                // returns ERROR.
                switch((TimeLineConstants.TagType)_tag.Type.Value)
                {
                    case TimeLineConstants.TagType.TRANS:
                        if (_b.Elem.TagsSwap == null)
                        {
                            _b.Elem.TagsSwap = new List<TimelineTag>();
                        }
                        elemTagList = _b.Elem.TagsSwap;
                        break;
                    case TimeLineConstants.TagType.GPI:
                        if(_b.Elem.TagsGPI == null)
                        {
                            _b.Elem.TagsGPI = new List<TimelineTag>();
                        }
                        elemTagList = _b.Elem.TagsGPI;
                        break;
                    case TimeLineConstants.TagType.LEVEL:
                        if(_b.Elem.TagsLevelIn == null)
                        {
                            _b.Elem.TagsLevelIn = new List<TimelineTag>();
                        }
                        elemTagList = _b.Elem.TagsLevelIn;
                        break;
                    case TimeLineConstants.TagType.LOCATOR:
                        if(_b.Elem.Locators == null)
                        {
                            _b.Elem.Locators = new List<TimelineTag>();
                        }
                        elemTagList = _b.Elem.Locators;
                        break;
                }

				if(_b.Elem != null)
				{
                    // on insert le TAG dans l'ordre du offset
                    int i = 0;
                    // Stops at the first tag with a strictly larger offset, so equal offsets keep
                    // insertion order. Example: offsets 0, 10 and 20 with a new offset of 10
                    // insert at index 2.
                    for(; i < elemTagList.Count; i++)
                    {
                        if((int)elemTagList[i].Offset > (int)_tag.Offset)
                        {
                            break;
                        }
                    }
                    elemTagList.Insert(i, _tag);

                    // Synchro avec la tagGPI liste
                    TleTagSelection selTag = null;
                    // GPI and locator tags are added to their timeline-wide lists only if not
                    // already present, which avoids duplicate entries.
                    if(_tag.Type == (byte)TimeLineConstants.TagType.GPI)
                    {
                        if(!m_TimeLine.TagGPIListContains(_tag,out selTag))
                        {
                            m_TimeLine.TagGPIList.Add(new TleTagSelection(_tag, _b));
                        }
                    }
                    else if(_tag.Type == (byte)TimeLineConstants.TagType.LOCATOR)
                    {
                        if(!m_TimeLine.LocatorListContains(_tag, out selTag))
                        {
                            m_TimeLine.LocatorList.Add(new TleTagSelection(_tag, _b));
                        }
                    }

                    if(_sendCommand)
                    {
                        // The timeline check happens after the tag is already in the block's list.
                        // A failure returns an error without creating a command.
                        if(!CheckTimeLineAndRollBack())
                        {
                            return TleReturnFlag.ERROR | TleReturnFlag.SPECIFIC_ERROR;
                        }
                    }
                    // Stamps the tag with the timeline number of the current timeline reference
                    // before the command is built.
                    _tag.TimelineNum.Value = (ushort)m_TimeLine.TimeLineReference.LsmTimeLineNum.Value;
                    // A TRANS tag whose track number has bit 0 set gets no command and makes the
                    // method return an error. The tag has already been inserted at this point.
                    if(!((((ushort)_tag.TrackNum) & 1) == 1 && _tag.Type == (byte)TimeLineConstants.TagType.TRANS))
                    {
                        _cmd = new InsertTagCommand(_b.Elem, _tag);
                        _cmd.MultipleCommand = _multipleCommand;

                        if(_sendCommand)
                        {
                            m_controller.ITimeLineController.AddCommand(_cmd, _undoable);
                        }
                    }
                    else
                    {
                        return TleReturnFlag.ERROR | TleReturnFlag.SPECIFIC_ERROR;
                    }
							
                    return TleReturnFlag.SUCCESS;
                }
                return TleReturnFlag.ERROR;
			}
			catch(Exception exc)
			{
                CLog.Log.AddException(m_LogType, exc);
                return TleReturnFlag.ERROR;
            }
        }

        /// <summary>
        /// Removes from _listTags every tag whose offset lies outside 0..FieldDuration of _b. The
        /// bounds are inclusive, so with a duration of 100, offsets -1 and 101 go while 0, 50 and
        /// 100 stay.
        /// </summary>
        public TleReturnFlag TrimTagsOutsideBounds(TleBlock _b, List<TimelineTag> _listTags,  bool _sendCommand)
        {
            try
            {
                // Iterates over a copy and removes afterwards, so the list being scanned is never
                // modified during the loop.
                List<TimelineTag> TagsList = new List<TimelineTag>(_listTags);
                TimelineTag tmpTag;
                List<TimelineTag> toDel = new List<TimelineTag>();
                for(int i = 0; i < _listTags.Count; ++i)
                {
                    tmpTag = TagsList[i];
                    if(tmpTag.Offset.Value < 0 || tmpTag.Offset.Value > _b.FieldDuration.ToIRQWithDate())
                    {
                        toDel.Add(tmpTag);
                    }
                }

                foreach(TimelineTag ttd in toDel)
                {
                    _listTags.Remove(ttd);
                }

                return TleReturnFlag.SUCCESS;
            }
            catch(Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
            return TleReturnFlag.ERROR;
        }

        /// <summary>
        /// Convenience overload: passes true and false for the two trailing flags of the full
        /// DeleteTags.
        /// </summary>
        public TleReturnFlag DeleteTags(TleTagSelection[] _tags, bool _sendCommand)
        {
            return DeleteTags(_tags, _sendCommand, true, false);
        }

    }
}
