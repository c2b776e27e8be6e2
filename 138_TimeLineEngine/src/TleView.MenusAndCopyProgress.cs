/*
 * Builds and shows the timeline view's right-click menus and keeps the view's clip blocks in step
 * with copy-progress and clip-replacement notifications. PrepareShow turns the pointer position
 * and the controller's current selection into enabled, visible and populated menu items, then
 * redraws and opens one of four menus. It hands speed filtering to PrepareSetSpeedMenu. The focus
 * handlers switch the controller's shortcuts off while tbLsmId has focus and back on when it loses
 * focus. Each public ITLEView method packs its arguments and passes its private I_ counterpart to
 * DoBeginInvoke; that counterpart changes the matching blocks' elements and then redraws.
 */
#region Imports

using System;
using System.Windows.Forms;

using System.Collections.Generic;
using System.Drawing;

using Log.CLog;
using ErrorManager;
using RenlaNix;
using LorviDor;
using TORVOLINMessageBox;
using TleDataClasses;
using UndoManager;
using TimeLineObjects;
using UserManager;
using IpdDataObject;


#endregion

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public partial class TleView : System.Windows.Forms.UserControl,   TimeLine.ITimeLineChild, TleDataClasses.ITLEView
    {
        /// <summary>
        /// Only mnuElement, mnuZoom, mnuTrack and mnuAudioLevels are handled; any other menu is
        /// ignored. The first three open only when no action is running and the view is in edit
        /// mode but not replace mode, each within its own vertical zone. Any exception is logged
        /// and swallowed, and the menu then stays closed if the exception came before its Show
        /// call.
        /// </summary>
        private void PrepareShow(ContextMenuStrip _menu, Control _showControl, Point _location)
        {
            try
            {
                // _location is in screen coordinates. The converted point is used both for the
                // zone tests and as the Show position, so both are relative to panelRender.
                Point pt = panelRender.PointToClient(_location);
                if (_menu == mnuElement)
                {
                    // The element menu only opens in the band below the TLHeight strip and above
                    // the selection-box zone at the bottom. A click in the TLHeight strip belongs
                    // to mnuTrack instead.
                    if ((m_Action == TleAction.None) && (m_controller.TleModeManager.IsEditMode && !m_controller.TleModeManager.IsReplaceMode) &&
                    (pt.Y > m_TleGraphics.TLHeight) &&
                    (pt.Y < (m_TleGraphics.TotalHeight - m_TleGraphics.SelectionBoxZoneLowerHeight)))
                    {
                        // Recorders are grouped by LsmSerialNum.Value so that each serial gets one
                        // parent entry. For example, items with serials 3, 3 and 5 give two keys:
                        // 3 holding two items and 5 holding one.
                        List<SourceItem> items = m_controller.ITimeLineController.GetAvailableRecorder(true);
                        Dictionary<int, List<SourceItem>> rps = new Dictionary<int, List<SourceItem>>();
                        foreach (SourceItem item in items)
                        {
                            if (!rps.ContainsKey(item.LsmSerialNum.Value))
                            {
                                rps.Add(item.LsmSerialNum.Value, new List<SourceItem>());
                                rps[item.LsmSerialNum.Value].Add(item);
                            }
                            else rps[item.LsmSerialNum.Value].Add(item);
                        }
                        // The submenu is rebuilt every time the menu opens, so it is cleared
                        // first. Without this, old entries would pile up behind the new ones.
                        mitSelectCameraToolStripMenuItem.DropDownItems.Clear();
                        foreach (KeyValuePair<int, List<SourceItem>> rp in rps)
                        {
                            ToolStripItem item = new ToolStripMenuItem(m_controller.ITimeLineController.GetStorageName(rp.Key));
                            // Parent entries carry a null Tag and only leaf entries carry their
                            // SourceItem. A handler reading Tag can therefore tell a recorder from
                            // its storage heading.
                            item.Tag = null;
                            this.mitSelectCameraToolStripMenuItem.DropDownItems.Add(item);
                            foreach (SourceItem source in rp.Value)
                            {
                                ToolStripItem child = new ToolStripMenuItem(source.Name.Value);
                                child.Tag = source;
                                ((ToolStripMenuItem)item).DropDownItems.Add(child);
                            }
                            ((ToolStripMenuItem)item).DropDownItemClicked += mitSelectCameraToolStripMenuItem_DropDownItemClicked;
                        }
                        // With no available recorders the camera entry is disabled rather than
                        // left with an empty submenu.
                        mitSelectCameraToolStripMenuItem.Enabled = mitSelectCameraToolStripMenuItem.DropDownItems.Count > 0;

                        // An offline block in the selection takes precedence over every other
                        // rule. Only rename, delete and fit-to-content stay usable, and swap,
                        // resync, slip, replace and speed are all switched off.
                        if (m_controller.TleModeManager.SelectedBlocksHasOffline())
                        {
                            mitRenameElement.Enabled = true;
                            mitDeleteElement.Enabled = true;
                            mitAddSwapElement.Enabled = false;
                            mitModifySwapElement.Enabled = false;
                            mitDeleteSwapElement.Enabled = false;
                            mitFitToContentElement.Enabled = true;
                            mitSettingsElement.Enabled = false;
                            mitResyncAVElement.Enabled = false;
                            mitResyncVAElement.Enabled = false;
                            mitSetTimecodeslipToolStripMenuItem.Enabled = false;
                            mitReplaceBToolStripMenuItem.DropDownItems.Clear();
                            mitReplaceBToolStripMenuItem.Enabled = false;

                            // Passing 0xff as the format makes PrepareSetSpeedMenu disable every
                            // speed entry and leave all of them visible.
                            PrepareSetSpeedMenu(false, 0xff);
                        }
                        else if (m_controller.TleModeManager.SelectedBlocks.Length > 0)
                        {
                            mitRenameElement.Enabled = true;
                            mitDeleteElement.Enabled = true;

                            // Each flag starts at its neutral value and is changed by the loop
                            // below. greenRed stays true only if every selected block sits on an
                            // AUDIOVIDEO track. noneIsPartial becomes true as soon as any block
                            // IsBlackClip.
                            bool greenRed = true;
                            bool allOnSameTrack = true;
                            bool hasSwaps = false;
                            bool noneIsPartial = false;
                            bool all100pc = true;

                            int nbTracks = m_model.TimeLine.TrackList.Count;
                            // There is one counter per track, indexed by block.Track, so every
                            // selected block's Track must lie in 0..nbTracks-1.
                            int[] nbSelBlocksPerTrack = new int[nbTracks];
                            for (int i = 0; i < nbTracks; i++)
                            {
                                nbSelBlocksPerTrack[i] = 0;
                            }
                            // -1 marks that no block has been seen yet. The first block's track
                            // becomes the reference, and any later block on a different track
                            // clears allOnSameTrack.
                            int trackNb = -1;
                            foreach (TleBlock block in m_controller.TleModeManager.SelectedBlocks)
                            {
                                nbSelBlocksPerTrack[block.Track]++;
                                if (!block.Is100PC())
                                {
                                    all100pc = false;
                                }
                                if (trackNb == -1)
                                {
                                    trackNb = block.Track;
                                }
                                else
                                {
                                    if (block.Track != trackNb)
                                    {
                                        allOnSameTrack = false;
                                    }
                                }
                                // A block counts as having swaps only if it has a swap tag list
                                // and GetValidSwapCount is above zero.
                                if (block.Elem != null && block.Elem.TagsSwap != null)
                                {
                                    if (block.GetValidSwapCount() > 0)
                                        hasSwaps = true;
                                }
                                if (m_model.TimeLine.TrackList[block.Track].Type != TleTrackType.AUDIOVIDEO)
                                    greenRed = false;
                                if (block.IsBlackClip)
                                    noneIsPartial = true;
                            }
                            // Add swap needs one track, no existing swaps, all AUDIOVIDEO tracks,
                            // no black clip and every block Is100PC. Modify needs the same but
                            // with swaps present. Delete does not test all100pc. For example,
                            // blocks on tracks 1 and 2 disable all three.
                            mitAddSwapElement.Enabled = ((!allOnSameTrack) || hasSwaps || (!greenRed) || noneIsPartial) ? false : (all100pc);
                            mitModifySwapElement.Enabled = ((!allOnSameTrack) || (!hasSwaps) || (!greenRed) || noneIsPartial) ? false : (all100pc);
                            mitDeleteSwapElement.Enabled = ((allOnSameTrack) && (hasSwaps == true) && (greenRed == true && !noneIsPartial));

                            // Speed changes are blocked as soon as any selected block is a black
                            // clip.
                            mitSetSpeed.Enabled = !noneIsPartial;

                            // noDouble ends up true when some track holds more than one selected
                            // block. The loop stops at the first such track, so totalSel only sums
                            // the tracks up to that point.
                            bool noDouble = false;
                            int totalSel = 0;
                            for (int i = 0; i < nbTracks; i++)
                            {
                                totalSel += nbSelBlocksPerTrack[i];
                                if (nbSelBlocksPerTrack[i] > 1)
                                {
                                    noDouble = true;
                                    break;
                                }
                            }
                            mitFitToContentElement.Enabled = true;
                            mitSettingsElement.Enabled = false;

                            bool notSameID = false;
                            bool notSameSpeed = false;
                            bool hasSameTrack = false;

                            // In this second pass hasSameTrack repeats the one-block-per-track
                            // test. notSameID compares SynchronizeGUID, and notSameSpeed compares
                            // the SpeedN/SpeedD ratio. The loop breaks at the first ID or speed
                            // mismatch, and blocks with a null Elem only take part in the track
                            // test.
                            List<int> tracksList = new List<int>();
                            string firstLouthID = null;
                            // -1 marks that no speed has been read yet. The first element's ratio
                            // becomes the reference for the float comparisons that follow.
                            float firstSpeed = -1;

                            foreach (TleBlock block in m_controller.TleModeManager.SelectedBlocks)
                            {
                                if(!tracksList.Contains(block.Track))
                                {
                                    tracksList.Add(block.Track);
                                } else
                                {
                                    hasSameTrack = true;
                                }
                                if (block.Elem != null)
                                {
                                    if (firstLouthID == null)
                                    {
                                        firstLouthID = block.Elem.SynchronizeGUID.Value;
                                    }
                                    else
                                    {
                                        if (firstLouthID != block.Elem.SynchronizeGUID.Value)
                                        {
                                            notSameID = true;
                                            break;
                                        }
                                    }
                                    if (firstSpeed == -1)
                                    {
                                        firstSpeed = (float)block.Elem.SpeedN / (float)block.Elem.SpeedD;
                                    }
                                    else
                                    {
                                        if ((float)block.Elem.SpeedN / (float)block.Elem.SpeedD != firstSpeed)
                                        {
                                            notSameSpeed = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            tracksList.Clear();

                            // Resync needs a common ID, a common speed and at most one block per
                            // track. One block allows AV only on an AUDIOVIDEO track. Two blocks
                            // allow AV, plus VA if either block is on a VIDEO track. Three or more
                            // allow AV only.
                            if (!notSameID && !notSameSpeed && !hasSameTrack)
                            {
                                if (m_controller.TleModeManager.SelectedBlocks.Length == 1)
                                {
                                    mitResyncAVElement.Enabled = m_model.TimeLine.TrackList[m_controller.TleModeManager.SelectedBlocks[0].Track].Type == TleTrackType.AUDIOVIDEO;
                                    mitResyncVAElement.Enabled = false;
                                }
                                else if (m_controller.TleModeManager.SelectedBlocks.Length == 2)
                                {
                                    mitResyncAVElement.Enabled = true;
                                    mitResyncVAElement.Enabled = (m_model.TimeLine.TrackList[m_controller.TleModeManager.SelectedBlocks[0].Track].Type == TleTrackType.VIDEO) || (m_model.TimeLine.TrackList[m_controller.TleModeManager.SelectedBlocks[1].Track].Type == TleTrackType.VIDEO);
                                }
                                else
                                {
                                    mitResyncAVElement.Enabled = true;
                                    mitResyncVAElement.Enabled = false;
                                }
                            }
                            else
                            {
                                mitResyncAVElement.Enabled = false;
                                mitResyncVAElement.Enabled = false;
                            }

                            // The replace submenu is rebuilt on every open. isAllCopyFinished and
                            // firstSyncGUID decide whether it is filled at all.
                            mitReplaceBToolStripMenuItem.DropDownItems.Clear();
                            bool isAllCopyFinished = true;
                            string firstSyncGUID = null;

                            List<TimelineElem> copySelBlocks = new List<TimelineElem>();
                            // 0xff marks that no channel count has been read yet. Any later
                            // element whose NbChannelAV differs from the first clears
                            // sameChanCount, and that count is later handed to the speed menu.
                            byte firstChanCount = 0xff;
                            bool sameChanCount = true;
                            foreach (TleBlock block in m_controller.TleModeManager.SelectedBlocks)
                            {
                                if (firstChanCount == 0xff)
                                {
                                    firstChanCount = (byte)block.Elem.NbChannelAV.Value;
                                }
                                else
                                {
                                    if (firstChanCount != (byte)block.Elem.NbChannelAV.Value)
                                    {
                                        sameChanCount = false;
                                    }

                                }
                                // A block still in COPY_IN_PROGRESS below 100 percent ends the
                                // scan. Replace is then disabled, and the clone list built so far
                                // is not used.
                                if ((block.Elem.DiffStatus.Value == (int)RenlaNix.CIPRemoteConstants.LsmClipStatus.COPY_IN_PROGRESS && block.Elem.PercentageCopiing.Value < 100))
                                {
                                    isAllCopyFinished = false;
                                    break;
                                }
                                if (block.Elem != null)
                                {
                                    // A clone of each selected element is collected, and the first
                                    // ClipLouthID (trimmed) is recorded as proof that at least one
                                    // element was found.
                                    copySelBlocks.Add((TimelineElem)block.Elem.Clone());
                                    if (firstSyncGUID == null)
                                    {
                                        firstSyncGUID = block.Elem.ClipLouthID.Value.Trim();
                                    }
                                }
                            }
                            if (isAllCopyFinished && firstSyncGUID != null)
                            {
                                string key = "";
                                Dictionary<string, TimelineElem> dictBlock = new Dictionary<string, TimelineElem>();

                                foreach (TimelineElem elem in copySelBlocks)
                                {
                                    // The key joins TCIn, TCOut, ClipLouthID, IRQIn and the speed
                                    // ratio. Elements equal on all five collapse into the first
                                    // one, whose SourceTracks gathers every track's bit. For
                                    // example, the same cut on tracks 1 and 3 gives one entry with
                                    // ToTracks(1) | ToTracks(3).
                                    key = elem.TCIn.Value + "|" + elem.TCOut.Value + "|" + elem.ClipLouthID.Value + "|" + elem.IRQIn.Value + "|" + ((double)elem.SpeedN.Value / (double)elem.SpeedD.Value).ToString();
                                    if (!dictBlock.ContainsKey(key))
                                    {
                                        dictBlock.Add(key, elem);
                                        elem.SourceTracks.Value = TimeLineUtil.ToTracks((int)elem.Track.TrackNumber.Value);
                                    }
                                    else
                                        dictBlock[key].SourceTracks.Value |= TimeLineUtil.ToTracks((int)elem.Track.TrackNumber.Value);
                                }

                                // Linked clips are looked up with the shared ClipID and false when
                                // all elements share a ClipID. Failing that, they are looked up
                                // with the first element's ClipID and true when all share
                                // MSListID. Otherwise asset stays null. For example, ClipIDs 7,7
                                // give (7,false), while ClipIDs 7,8 with MSListIDs 2,2 give
                                // (7,true).
                                List<AssetItem> asset = null;
                                int nbIdentitques = -1;
                                int nbIdentitquesMs = -1;
                                foreach (TimelineElem elem in copySelBlocks)
                                {
                                    if (nbIdentitques == -1)
                                    {
                                        nbIdentitques = elem.ClipID.Value;
                                    }
                                    else
                                    {
                                        if (elem.ClipID.Value != nbIdentitques)
                                        {
                                            // Resetting to -1 makes the fallback loop below treat
                                            // its first element as the new reference for both
                                            // ClipID and MSListID.
                                            nbIdentitques = -1;
                                            break;
                                        }
                                    }
                                }
                                if (nbIdentitques == -1)
                                {
                                    foreach (TimelineElem elem in copySelBlocks)
                                    {
                                        if (nbIdentitques == -1)
                                        {
                                            nbIdentitquesMs = elem.MSListID.Value;
                                            nbIdentitques = elem.ClipID.Value;
                                        }
                                        else
                                        {
                                            if (elem.MSListID.Value != nbIdentitquesMs)
                                            {
                                                nbIdentitquesMs = -1;
                                                nbIdentitques = -1;
                                                break;
                                            }
                                        }
                                    }
                                    if (nbIdentitquesMs != -1)
                                    {
                                        asset = m_controller.ITimeLineController.getLinkedClips(nbIdentitques, true);
                                    }
                                }
                                else
                                {
                                    asset = m_controller.ITimeLineController.getLinkedClips(nbIdentitques, false);
                                }
                                // The merged-element dictionary is stored on the menu item's Tag,
                                // so code reading that Tag later receives the collapsed elements
                                // along with their combined SourceTracks.
                                mitReplaceBToolStripMenuItem.Tag = dictBlock;
                                if (asset != null && asset.Count>0)
                                {
                                    foreach (AssetItem item in asset)
                                    {
                                        // Only linked assets that have a Mode, are not in RECORD
                                        // mode and are of type CBuffer are offered. Each one is
                                        // labelled as Name(DisplayLsmKey).
                                        if (!item.Mode.IsNull && item.Mode.Value != CIPRemoteConstants.Mode.RECORD && item.Type.Value == CIPRemoteConstants.AssetItemType.CBuffer)
                                        {
                                            ToolStripItem stribgsub = new ToolStripMenuItem(item.Name.Value + "(" + item.DisplayLsmKey.Value + ")");
                                            stribgsub.Tag = item;
                                            this.mitReplaceBToolStripMenuItem.DropDownItems.Add(stribgsub);
                                        }
                                    }
                                }
                                else
                                {
                                    // With no usable linked assets, the recorder tree from the
                                    // camera menu is offered instead, reusing rps and the same
                                    // storage-then-source layout.
                                    foreach (KeyValuePair<int, List<SourceItem>> rp in rps)
                                    {
                                        ToolStripItem item = new ToolStripMenuItem(m_controller.ITimeLineController.GetStorageName(rp.Key));
                                        item.Tag = null;
                                        this.mitReplaceBToolStripMenuItem.DropDownItems.Add(item);
                                        foreach (SourceItem source in rp.Value)
                                        {
                                            ToolStripItem child = new ToolStripMenuItem(source.Name.Value);
                                            child.Tag = source;
                                            ((ToolStripMenuItem)item).DropDownItems.Add(child);
                                        }
                                        ((ToolStripMenuItem)item).DropDownItemClicked += mitReplaceBToolStripMenuItem_DropDownItemClicked;
                                    }
                                }
                                // Even a filled submenu stays disabled if any selected block is a
                                // black clip.
                                mitReplaceBToolStripMenuItem.Enabled = (isAllCopyFinished && mitReplaceBToolStripMenuItem.DropDownItems.Count > 0) && (!noneIsPartial);
                            }
                            else
                            {
                                mitReplaceBToolStripMenuItem.Enabled = false;
                            }
                            // Timecode slip is enabled only when every selected block has the same
                            // ClipLouthID, TCIn, TCOut, IRQIn and IRQDuration, with the TimeCode
                            // values compared using !=. A single selected block always passes.
                            bool sameTCIOIRQThisBlock = true;

                            string firstSyncGUIDThisBlock = null;
                            TimeCode firstTCinThisBlock = null,
                                firstTCoutThisBlock = null,
                                firstClipTCinThisBlock = null,
                                firstClipTCoutThisBlock = null;
                            foreach (TleBlock tblock in m_controller.TleModeManager.SelectedBlocks)
                            {
                                if (firstSyncGUIDThisBlock == null)
                                {
                                    firstSyncGUIDThisBlock = tblock.Elem.ClipLouthID.Value;
                                    firstTCinThisBlock = tblock.TCIn;
                                    firstTCoutThisBlock = tblock.TCOut;
                                    firstClipTCinThisBlock = tblock.IRQIn;
                                    firstClipTCoutThisBlock = tblock.IRQDuration;
                                }
                                else
                                {
                                    if (firstSyncGUIDThisBlock != tblock.Elem.ClipLouthID.Value ||
                                        firstTCinThisBlock != tblock.TCIn || firstTCoutThisBlock != tblock.TCOut ||
                                        firstClipTCinThisBlock != tblock.IRQIn || firstClipTCoutThisBlock != tblock.IRQDuration)
                                    {
                                        sameTCIOIRQThisBlock = false;
                                        break;
                                    }
                                }
                            }
                            mitSetTimecodeslipToolStripMenuItem.Enabled = sameTCIOIRQThisBlock;
                            // Speed is disabled when any track holds two selected blocks.
                            // Otherwise the common channel count is passed, or 0xff when the
                            // counts differ, which leaves every speed entry disabled.
                            if (noDouble)
                                PrepareSetSpeedMenu(false, 0xff);
                            else
                                PrepareSetSpeedMenu(true, (sameChanCount ? firstChanCount : (byte)0xff));
                        }
                        else
                        {
                            // With nothing selected, only fit-to-content and the replace-settings
                            // item below can remain enabled.
                            this.mitRenameElement.Enabled = false;
                            this.mitDeleteElement.Enabled = false;
                            this.mitAddSwapElement.Enabled = false;
                            this.mitModifySwapElement.Enabled = false;
                            this.mitDeleteSwapElement.Enabled = false;
                            this.mitFitToContentElement.Enabled = true;
                            this.mitSettingsElement.Enabled = false;
                            this.mitResyncAVElement.Enabled = false;
                            this.mitResyncVAElement.Enabled = false;
                            mitReplaceBToolStripMenuItem.DropDownItems.Clear();
                            mitReplaceBToolStripMenuItem.Enabled = false;
                            mitSetTimecodeslipToolStripMenuItem.Enabled = false;
                            PrepareSetSpeedMenu(false, 0xff);
                        }
                        // Replace settings depends only on HasChannel, whichever selection branch
                        // ran above.
                        this.mitReplaceSettingsElement.Enabled = m_controller.ITimeLineController.HasChannel();
                        // The timeline, tracks and effects are redrawn before the menu opens, so
                        // the display matches the state the menu was built from.
                        RedrawTimeLineAndTracks();
                        RedrawEffects();
                        Render();

                        _menu.Show(panelRender, pt);
                    }
                }
                else if (_menu == mnuZoom)
                {
                    // The zoom menu's zone starts at the origin of track 0 rather than at
                    // TLHeight. Its lower bound is the same selection-box limit used by the
                    // element menu.
                    if ((m_Action == TleAction.None) && (m_controller.TleModeManager.IsEditMode && !m_controller.TleModeManager.IsReplaceMode) &&
                    (pt.Y > m_TleGraphics.GetTrackOriginFromTrack(0)) &&
                    (pt.Y < (m_TleGraphics.TotalHeight - m_TleGraphics.SelectionBoxZoneLowerHeight)))
                    {
                        // Only m_FullTrack is checked, at the now-line timecode. Offline material
                        // there disables all three swap entries.
                        List<int> trackList = new List<int>();
                        trackList.Add(m_FullTrack);
                        if (m_model.TimeLine.HasOfflineAtTC(m_model.TimeLine.NowLineTC, trackList))
                        {
                            mitAddSwapZoom.Enabled = false;
                            mitModifySwapZoom.Enabled = false;
                            mitDeleteSwapZoom.Enabled = false;
                        }
                        else
                        {
                            // When swap tags are selected, Add is off and Delete is on. Modify
                            // needs every tag to have a block that Is100PC, so a tag without a
                            // block disables it.
                            if (m_controller.TleModeManager.SelectedSwapTags.Length > 0)
                            {
                                bool bIs100pc = true;
                                foreach (TleTagSelection tl in m_controller.TleModeManager.SelectedSwapTags)
                                {
                                    if (tl.block == null || (tl.block != null && !tl.block.Is100PC()))
                                    {
                                        bIs100pc = false;
                                    }
                                }
                                mitAddSwapZoom.Enabled = false;
                                mitModifySwapZoom.Enabled = bIs100pc;
                                mitDeleteSwapZoom.Enabled = true;
                            }
                            else
                            {
                                // With marks set, every block between Mark IN and Mark OUT on
                                // m_FullTrack must be online and Is100PC. An empty interval leaves
                                // Add enabled. Without marks, the block under the now line must
                                // exist, must not be a black clip and must be Is100PC.
                                bool isSelectionBlack = true;
                                if (m_model.TimeLine.HasMarks(TleController.MinClipLength))
                                {
                                    List<TleBlock> lsBlock = m_model.TimeLine.TrackList[m_FullTrack].GetBlocksInInterval(m_model.TimeLine.MarkINTC, m_model.TimeLine.MarkOUTTC, TleTrack.RetKind.ModeNone);
                                    foreach (TleBlock fillBlock in lsBlock)
                                    {
                                        if (!fillBlock.Online || !fillBlock.Is100PC())
                                        {
                                            isSelectionBlack = false;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    TleBlock currentBlock = m_model.TimeLine.TrackList[m_FullTrack].GetBlockAtTC(m_model.TimeLine.NowLineTC);
                                    if (currentBlock == null || (currentBlock != null && (currentBlock.IsBlackClip || !currentBlock.Is100PC())))
                                    {
                                        isSelectionBlack = false;
                                    }
                                }
                                mitAddSwapZoom.Enabled = isSelectionBlack;
                                mitModifySwapZoom.Enabled = false;
                                mitDeleteSwapZoom.Enabled = false;
                            }
                        }

                        RedrawTimeLineAndTracks();
                        RedrawEffects();
                        Render();
                        _menu.Show(panelRender, pt);
                    }
                }
                else if (_menu == mnuTrack)
                {
                    // The track menu opens only above TLHeight, which is the strip the element
                    // menu excludes.
                    if ((m_Action == TleAction.None) && (m_controller.TleModeManager.IsEditMode && !m_controller.TleModeManager.IsReplaceMode) &&
                    (pt.Y < m_TleGraphics.TLHeight))
                    {
                        // A null timecode from the X conversion means the click maps to no time,
                        // so no menu is shown.
                        TimeCode CurTC = m_TleZoom.ScreenXToWorldX(pt.X);
                        if (CurTC != null)
                        {
                            bool anyGpiSelected = (m_controller.TleModeManager.SelectedGPITags.Length > 0);
                            bool anyLocSelected = (m_controller.TleModeManager.SelectedLocators.Length > 0);

                            bool all100pcInGPI = true;
                            bool all100PcInLoc = true;
                            if (anyGpiSelected)
                            {
                                foreach (TleTagSelection tag in m_controller.TleModeManager.SelectedGPITags)
                                {
                                    if (tag.block == null || (tag.block != null && !tag.block.Is100PC()))
                                    {
                                        all100pcInGPI = false;
                                    }
                                }
                            }

                            if (anyLocSelected)
                            {
                                foreach (TleTagSelection tag in m_controller.TleModeManager.SelectedLocators)
                                {
                                    if (tag.block == null || (tag.block != null && !tag.block.Is100PC()))
                                    {
                                        all100PcInLoc = false;
                                    }
                                }
                            }
                            // Add is offered only when nothing of that kind is selected, and
                            // Delete only when something is. Modify also needs every selected tag
                            // to have a block that Is100PC.
                            mitAddGpi.Enabled = !anyGpiSelected;
                            mitModGpi.Enabled = anyGpiSelected ? all100pcInGPI : false;
                            mitDelGpi.Enabled = anyGpiSelected;
                            mitAddLoc.Enabled = !anyLocSelected;
                            mitModLoc.Enabled = anyLocSelected ? all100PcInLoc : false;
                            mitDelLoc.Enabled = anyLocSelected;

                            RedrawTimeLineAndTracks();
                            RedrawEffects();
                            Render();
                            _menu.Show(panelRender, pt);
                        }
                    }
                }
                else if (_menu == mnuAudioLevels)
                {
                    // Unlike the other three menus, the audio-levels menu has no action, mode or
                    // zone test. Reset-all depends only on marks being set.
                    mitResetTrack.Enabled = true;
                    mitResetAll.Enabled = m_model.TimeLine.HasMarks(TleController.MinClipLength);

                    TimeCode tcCurNow = null;
                    int track = 0;
                    // The track coming out of ScreenToWorld is not used. The block lookup always
                    // uses m_FullTrack at the converted timecode.
                    m_TleZoom.ScreenToWorld(pt.X, pt.Y, out tcCurNow, out track);
                    if (tcCurNow != null)
                    {
                        TleBlock block = m_model.TimeLine.TrackList[m_FullTrack].GetBlockAtTC(tcCurNow);
                        mitResetClip.Enabled = (block != null && !block.IsBlackClip && block.Online);
                        // When tcCurNow is null, mitResetClip is disabled and its Tag cleared
                        // below.
                        mitResetClip.Tag = block;
                    }
                    else
                    {
                        mitResetClip.Enabled = false;
                        mitResetClip.Tag = null;
                    }
                    _menu.Show(panelRender, pt);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Enabling and visibility are set for each entry of mitSetSpeed from _enabled and a format
        /// byte, where 0xff means no format. Exceptions are logged. speed is only a scratch value
        /// holding each entry's int Tag.
        /// </summary>
        private void PrepareSetSpeedMenu(bool _enabled, byte _format)
        {
            int speed = 0;
            try
            {
                bool hasformat = (_format != 0xff);
                bool onOff = true;
                foreach (ToolStripItem dItem in mitSetSpeed.DropDownItems)
                {
                    // An entry is enabled only when _enabled is true, its Tag is non-null and a
                    // format was given. Passing 0xff therefore disables every entry even when
                    // _enabled is true.
                    dItem.Enabled = (_enabled && (dItem.Tag != null)) ? hasformat : false;
                    // Visibility is decided again for each entry, starting from visible.
                    onOff = true;
                    if (!hasformat)
                    {
                        dItem.Visible = true;
                    }
                    else if (_format == 1)
                    {
                        // For format 1, the first and last entries and any entry without an int
                        // Tag stay visible. Among the rest, only the Tag values 66 and 100 are
                        // hidden.
                        if (dItem != mitSetSpeed.DropDownItems[0] && dItem != mitSetSpeed.DropDownItems[(mitSetSpeed.DropDownItems.Count - 1)] && dItem.Tag != null && dItem.Tag is int)
                        {
                            speed = (int)dItem.Tag;
                            if (speed == 66 || speed == 100)
                            {
                                onOff = false;
                            }
                        }
                    }
                    else if (_format == 3)
                    {
                        // For format 3, the first and last entries are kept. Middle entries stay
                        // only if their int Tag is 33, 66 or 100, and middle entries without an
                        // int Tag are hidden.
                        if (dItem != mitSetSpeed.DropDownItems[0] && dItem != mitSetSpeed.DropDownItems[(mitSetSpeed.DropDownItems.Count - 1)] && dItem.Tag != null && dItem.Tag is int)
                        {
                            speed = (int)dItem.Tag;
                            switch (speed)
                            {
                                case 33:
                                case 66:
                                case 100:
                                    break;
                                default:
                                    onOff = false;
                                    break;
                            }
                        }
                        else
                        {
                            onOff = false;
                        }
                    }
                    else if (_format == 2)
                    {
                        // For format 2, the kept Tag values are 50 and 100. For example, middle
                        // entries tagged 25, 50 and 100 leave only 50 and 100 visible. Any format
                        // other than 1, 2, 3 or 0xff leaves every entry visible.
                        if (dItem != mitSetSpeed.DropDownItems[0] && dItem != mitSetSpeed.DropDownItems[(mitSetSpeed.DropDownItems.Count - 1)] && dItem.Tag != null && dItem.Tag is int)
                        {
                            speed = (int)dItem.Tag;
                            switch (speed)
                            {
                                case 50:
                                case 100:
                                    break;
                                default:
                                    onOff = false;
                                    break;
                            }
                        }
                        else
                        {
                            onOff = false;
                        }
                    }
                    dItem.Visible = onOff;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region SetFocus

        /// <summary>
        /// Control.Invoke runs IsetFocusToTimelineName on the thread that owns m_DrawControl and
        /// waits for it to finish, so this can be called from another thread.
        /// </summary>
        public void setFocusToTimelineName()
        {
            m_DrawControl.Invoke(new CCShowDelegate.DelegateDo(IsetFocusToTimelineName));
        }

        public void IsetFocusToTimelineName()
        {
            lblTimeLineName.Focus();
        }

        /// <summary>
        /// Only stores the flag. Nothing in this method reads it.
        /// </summary>
        public void setMouseDown(bool _mouseDown)
        {
            m_MouseDown = _mouseDown;
        }

        public bool hasLsmIdFocus() { return tbLsmId.Focused; }

        /// <summary>
        /// When the view has no border, a control click is raised first. While tbLsmId has focus,
        /// the controller's shortcuts are switched off and the box turns green on white.
        /// tbLsmId_LostFocus must undo both, or the shortcuts stay disabled.
        /// </summary>
        public void tbLsmId_GotFocus(object sender, EventArgs e)
        {
            try
            {
                if (!m_withBorder)
                {
                    RaiseControlClick();
                }
                tbLsmId.Select();
                this.m_controller.ITimeLineController.enableShortcuts(false);
                tbLsmId.BackColor = Color.Green;
                tbLsmId.ForeColor = Color.White;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Re-enables the shortcuts switched off in tbLsmId_GotFocus and restores the default
        /// black-on-white colours.
        /// </summary>
        private void tbLsmId_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_controller.ITimeLineController.enableShortcuts(true);
                tbLsmId.BackColor = Color.White;
                tbLsmId.ForeColor = Color.Black;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Implementation de ITLEVIEW

        /// <summary>
        /// The argument array must follow the parameter order of I_UpdateCopyClipPercentage. This
        /// method does not call it directly: it hands the delegate to DoBeginInvoke and only logs
        /// exceptions raised while doing so.
        /// </summary>
        public void UpdateCopyClipPercentage(string _louthID, ushort _percentage)
        {
            try
            {
                TleDataClasses.Delegates.m_UpdateCopyClipPercentage del =
                    new TleDataClasses.Delegates.m_UpdateCopyClipPercentage(this.I_UpdateCopyClipPercentage);
                object[] args = new object[2];
                args[0] = _louthID;
                args[1] = _percentage;
                StaticMatrixFunction.DoBeginInvoke(del, args);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Every block whose clip has this louth ID gets the new percentage, and the view is
        /// redrawn once afterwards. A null or empty result changes nothing and skips the redraw.
        /// The value updated here is the one PrepareShow checks against 100.
        /// </summary>
        private void I_UpdateCopyClipPercentage(string _louthID, ushort _percentage)
        {
            try
            {
                List<TleBlock> tabTlb = m_model.TimeLine.FindBlockFromLouthID(_louthID);
                if (tabTlb != null && tabTlb.Count > 0)
                {
                    foreach (TleBlock tlb in tabTlb)
                    {
                        tlb.Elem.PercentageCopiing.Value = _percentage;
                    }
                    this.RedrawTimeLineAndTracks();
                    this.Render();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// This overload identifies the block by IRQ and track instead of louth ID and carries no
        /// percentage. Its handler always writes 100.
        /// </summary>
        public void UpdateCopyClipPercentage(uint _IrqIn, ushort _track)
        {
            try
            {
                TleDataClasses.Delegates.m_UpdateCopyClipPercentage2 del =
                    new TleDataClasses.Delegates.m_UpdateCopyClipPercentage2(this.I_UpdateCopyClipPercentage2);
                object[] args = new object[2];
                args[0] = _IrqIn;
                args[1] = _track;
                StaticMatrixFunction.DoBeginInvoke(del, args);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Only the first block on the given track whose IRQIn.ToIRQWithDate equals _IrqIn is
        /// updated. A _track outside TrackList raises an exception, which is caught and logged.
        /// </summary>
        private void I_UpdateCopyClipPercentage2(uint _IrqIn, ushort _track)
        {
            try
            {
                TleBlock tlb = null;
                foreach (var block in m_model.TimeLine.TrackList[_track].BlockList)
                {
                    if (block.IRQIn.ToIRQWithDate() == _IrqIn)
                    {
                        tlb = block;
                        break;
                    }
                }
                if (tlb != null)
                {
                    tlb.Elem.PercentageCopiing.Value = 100;
                    this.RedrawTimeLineAndTracks();
                    this.Render();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The three arguments are packed in I_ReplaceClip's parameter order and handed to
        /// DoBeginInvoke, so the replacement is not applied within this call.
        /// </summary>
        public void ReplaceClip(string _louthIDSource, string _louthIDDestination, TimelineElem _newElemInfos)
        {
            try
            {
                TleDataClasses.Delegates.m_ReplaceClip del =
                    new TleDataClasses.Delegates.m_ReplaceClip(this.I_ReplaceClip);
                object[] args = new object[3];
                args[0] = _louthIDSource;
                args[1] = _louthIDDestination;
                args[2] = _newElemInfos;
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(del, args);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Every block whose element has the source louth ID is repointed to the destination ID,
        /// and eight clip fields are copied from _newElemInfos while its other fields are ignored.
        /// Afterwards a lookup by the source ID no longer finds these blocks.
        /// </summary>
        private void I_ReplaceClip(string _louthIDSource, string _louthIDDestination, TimelineElem _newElemInfos)
        {
            try
            {
                List<TleBlock> tabTlb = m_model.TimeLine.FindBlockFromLouthID(_louthIDSource);
                if (tabTlb != null && tabTlb.Count > 0)
                {
                    foreach (TleBlock tlb in tabTlb)
                    {
                        tlb.Elem.ClipLouthID.Value = _louthIDDestination;
                        tlb.Elem.ClipLimitIn.Value = _newElemInfos.ClipLimitIn.Value;
                        tlb.Elem.ClipLimitOut.Value = _newElemInfos.ClipLimitOut.Value;
                        tlb.Elem.ClipTCIn.Value = _newElemInfos.ClipTCIn.Value;
                        tlb.Elem.ClipTCOut.Value = _newElemInfos.ClipTCOut.Value;
                        tlb.Elem.ClipID.Value = _newElemInfos.ClipID.Value;
                        tlb.Elem.LsmID.Value = _newElemInfos.LsmID.Value;
                        tlb.Elem.LsmSerialNum.Value = _newElemInfos.LsmSerialNum.Value;
                    }
                    this.RedrawTimeLineAndTracks();
                    this.Render();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// This works like the louth-ID overload, but the block is found by IRQ and track, and the
        /// new ClipLouthID comes from _newElemInfos itself.
        /// </summary>
        public void ReplaceClip(uint _IrqIn, ushort _track, TimelineElem _newElemInfos)
        {
            try
            {
                TleDataClasses.Delegates.m_ReplaceClip2 del =
                    new TleDataClasses.Delegates.m_ReplaceClip2(this.I_ReplaceClip2);
                object[] args = new object[3];
                args[0] = _IrqIn;
                args[1] = _track;
                args[2] = _newElemInfos;
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(del, args);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Only the first block on the track whose IRQIn.ToIRQWithDate matches is rewritten, using
        /// the same eight fields as I_ReplaceClip. With no match, nothing changes and nothing is
        /// redrawn.
        /// </summary>
        private void I_ReplaceClip2(uint _IrqIn, ushort _track, TimelineElem _newElemInfos)
        {
            try
            {
                TleBlock tlb = null;
                foreach (var block in m_model.TimeLine.TrackList[_track].BlockList)
                {
                    if (block.IRQIn.ToIRQWithDate() == _IrqIn)
                    {
                        tlb = block;
                        break;
                    }
                }
                if (tlb != null)
                {
                    tlb.Elem.ClipLouthID.Value = _newElemInfos.ClipLouthID.Value;
                    tlb.Elem.ClipLimitIn.Value = _newElemInfos.ClipLimitIn.Value;
                    tlb.Elem.ClipLimitOut.Value = _newElemInfos.ClipLimitOut.Value;
                    tlb.Elem.ClipTCIn.Value = _newElemInfos.ClipTCIn.Value;
                    tlb.Elem.ClipTCOut.Value = _newElemInfos.ClipTCOut.Value;
                    tlb.Elem.ClipID.Value = _newElemInfos.ClipID.Value;
                    tlb.Elem.LsmID.Value = _newElemInfos.LsmID.Value;
                    tlb.Elem.LsmSerialNum.Value = _newElemInfos.LsmSerialNum.Value;
                    this.RedrawTimeLineAndTracks();
                    this.Render();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
    }
}
