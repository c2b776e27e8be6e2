/*
 * Handles timeline interaction for ingest. Clicks record the last selected track and subtrack,
 * then open a context menu or the ingest properties form. New-block and copy requests first build
 * a list of target (track, subtrack) pairs. That list is widened to sibling subtracks of a
 * different mode and to tracks whose current source shares the same MSListID group. The code then
 * either opens a prefilled FrmNewIngest or asks the selected track's source controller to create
 * the asset directly. The last-selection fields, m_frmIngestProperties and m_frmNewIngest are
 * shared between these methods, and every method logs exceptions through m_LogType instead of
 * letting them reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using ComponentManager;
using ErrorManager;
using IngestEngine;
using IngestObject;
using IpdDataObject;
using MonitoringManager;
using IpdUtilities;
using LoggingManager;
using ScreenManager;
using CAVSP;
using SourceControler;
using UserManager;
using XFileManager;
using ThirdPartyMetadataManager;
using BinManager;

using CommandQueuing;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using Clip = IpdDataObject.Clip;
namespace IngestController
{
    internal partial class Controller
    {
        /// <summary>
        /// Reacts to a click on a timeline track. A plain right click shows the timeline menu on
        /// empty space or the block menu over blocks. Ctrl+Shift+right click opens the properties
        /// dialog modally when exactly one block is targeted. After either branch, if
        /// m_frmIngestProperties is non-null and exactly one block lies under the cursor, that form
        /// is refreshed and shown modelessly, so for any button an existing properties form follows
        /// the clicked block.
        /// </summary>
        internal void m_engineController_eClick(object sender, ClickEventArgs e)
        {
            try
            {
                // Clicks that arrive before both track and subtrack are initialised are dropped,
                // because the indices used just below would not yet point at a real source item.
                if (!e.tleTrackInstance.TrackAndSubTrackInit)
                    return;

                SourceCtrlSourceItem curSourceItem;
                // IngestList is indexed by track and CurrentSourceItems by subTrack; an index out
                // of range throws here and is only logged by the catch at the end.
                curSourceItem = this.m_view.IngestList[e.tleTrackInstance.track].SourceController.CurrentSourceItems[e.tleTrackInstance.subTrack];

                // These fields are written on every accepted click, not only right clicks, so menu
                // actions run later can read the last clicked position.
                this.m_lastTrackInstance = e.tleTrackInstance;
                this.m_lastSelectedTrack = e.tleTrackInstance.track;
                this.m_lastSelectedSubTrack = e.tleTrackInstance.subTrack;

                List<CBlock> selectedBlocks;

                // Right button handling //
                if (e.button == MouseButtons.Right && !(e.control && e.shift))
                {
                    // No blocks under the cursor means the click landed on empty timeline space,
                    // so the track-level menu is used instead of the block menu.
                    if (e.blocks == null || e.blocks.Count == 0)
                    {
                        this.m_lastSelectedTrack = e.tleTrackInstance.track;
                        this.m_lastSelectedSubTrack = e.tleTrackInstance.subTrack;
                        this.m_lastTrackInstance = e.tleTrackInstance;

                        // The timeline menu items are initialised for this track instance before
                        // the menu is made visible.
                        InitTLMenuItem(e.tleTrackInstance);

                        this.m_view.ShowTimelineContextMenu(e.mousePos);
                    }
                    else
                    {
                        // m_lastSelectedBlocks always holds the blocks under the cursor, even when
                        // the menu below is built from the engine's wider selection.
                        this.m_lastSelectedBlocks = e.blocks;
                        this.m_lastSelectedTrack = e.tleTrackInstance.track;
                        this.m_lastSelectedSubTrack = e.tleTrackInstance.subTrack;
                        this.m_lastTrackInstance = e.tleTrackInstance;

                        // The engine's current multi-selection takes priority; only when it is
                        // null or empty are the blocks under the cursor used to build the block
                        // menu. For example, with three blocks selected and a right click on a
                        // fourth, the menu acts on the three.
                        selectedBlocks = this.m_view.EngineController.GetSelectedBlocks();
                        if (selectedBlocks != null && selectedBlocks.Count != 0)
                            InitBlockMenuItem(e.tleTrackInstance.track, e.tleTrackInstance.subTrack, selectedBlocks);
                        else
                            InitBlockMenuItem(e.tleTrackInstance.track, e.tleTrackInstance.subTrack, e.blocks);
                        this.m_view.ShowBlockContextMenu(e.mousePos);
                    }
                }
                else if (e.control && e.shift && e.button == MouseButtons.Right) // right + ctrl + shift button handling //
                {
                    // Same priority as the right-click menu: the engine selection wins, otherwise
                    // the blocks under the cursor, which may be null.
                    selectedBlocks = this.m_view.EngineController.GetSelectedBlocks();
                    List<CBlock> tmpSelectedBlock = new List<CBlock>();
                    if (selectedBlocks != null && selectedBlocks.Count != 0)
                    {
                        tmpSelectedBlock = selectedBlocks;
                    }
                    else
                    {
                        tmpSelectedBlock = e.blocks;
                    }

                    // The properties dialog only opens for a single block; with two or more
                    // blocks, or none, the Ctrl+Shift+right click does nothing here.
                    if (tmpSelectedBlock != null && tmpSelectedBlock.Count != 0 && tmpSelectedBlock.Count == 1)
                    {
                        // The form is created lazily and then reused; the FormClosed handler is
                        // attached only at creation, so repeated clicks do not stack handlers.
                        if (m_frmIngestProperties == null)
                        {
                            m_frmIngestProperties = new FrmIngestProperties();
                            m_frmIngestProperties.FormClosed += new FormClosedEventHandler(m_frmIngestProperties_FormClosed);
                        }
                        
                        // The block and the source item of the clicked subtrack are set before
                        // positioning and showing, so the dialog opens already showing this block.
                        m_frmIngestProperties.SetCurrentBlock(tmpSelectedBlock[0], curSourceItem);
                        ScreenManager.ScreenManager.SetFormLocation(m_frmIngestProperties, m_view);

                        // Business processing in this dialog //
                        m_frmIngestProperties.ShowDialog(m_view);
                    }
                }

                // This step runs after both branches above. A left click, or a right click that
                // already showed a menu, still refreshes an existing properties form when exactly
                // one block was clicked.
                if (m_frmIngestProperties != null)
                {
                    if (e.blocks != null && e.blocks.Count == 1)
                    {
                        m_frmIngestProperties.SetCurrentBlock(e.blocks[0], curSourceItem);
                        ScreenManager.ScreenManager.SetFormLocation(m_frmIngestProperties, m_view);
                        m_frmIngestProperties.Show(m_view);
                    }
                }
            }

            catch (Exception ex)
            {
                // Any failure, including a bad track or subtrack index, is logged and swallowed so
                // the event source never sees an exception.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds the target list of (track, subtrack) pairs for a new block, then takes one of two
        /// paths. In the fixed path (_Growing false) it uses the event's timecodes. In the growing
        /// path it uses none. Each path either opens FrmNewIngest for the user or creates the asset
        /// at once, depending on the autoname choice. _recPosition.track picks the source
        /// controller and autoname source, and _onAllGanged enables expansion to ganged tracks.
        /// </summary>
        internal void CreateNewBlock(TleTrackInstance _recPosition, NewBlockEventArgs e, Boolean _Growing, Boolean _onAllGanged)
        {
            Boolean autonameAsset = false;
            try
            {
                // selectedTrack indexes IngestList both for the autoname source item and for the
                // source controller that creates the asset.
                int selectedTrack = _recPosition.track;

                // Allow to remove autoname on a new connector
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control && !e.allSubtracks)
                {
                    // Holding Ctrl inverts the user's autoname setting, but only when a single
                    // subtrack is targeted. For example, with IngestIngestAutoNameAsset true, Ctrl
                    // makes autonameAsset false and the form is shown. With e.allSubtracks set,
                    // Ctrl is ignored and the setting applies unchanged.
                    autonameAsset = !CUserManager.UserSetting.IngestAutoNameAsset;
                }
                else
                {
                    autonameAsset = CUserManager.UserSetting.IngestAutoNameAsset;
                }

                // Every candidate pair after the first is checked with Contains before being
                // added, so a pair reached both as a sibling and as a gang member is listed once.
                List<TleTrackInstance> availbaleTrack = new List<TleTrackInstance>();

                // Two expansion rules follow. Single-subtrack mode only adds non-line siblings of
                // a different mode. All-subtracks mode also considers line siblings through
                // isTrackAvailableForNew and takes every subtrack of ganged tracks.
                if (!e.allSubtracks)
                {
                    for (int i = 0; i < e.tleTrackInstance.Count; i++)
                    {
                        TleTrackInstance track = e.tleTrackInstance[i];

                        // sourceItem is the reference item for this requested pair; its Mode is
                        // what every sibling and ganged subtrack is compared against.
                        SourceItem sourceItem = this.m_view.IngestList[track.track].SourceController.CurrentSourceItems[track.subTrack];
                        // The requested pair itself is always a target, whatever its type.
                        availbaleTrack.Add(track);

                        //If we are not on a line track we have some specifics features
                        if (sourceItem.Type.Value != SourceItemType.Line)
                        {
                            // Only a non-line reference pulls in siblings. Example: track 2 has
                            // subtrack 0 in mode A (the reference), subtrack 1 in mode A, subtrack
                            // 2 in mode B and subtrack 3 as a line. The targets become (2,0) and
                            // (2,2).
                            for (int j = 0; j < this.m_view.IngestList[track.track].SourceController.CurrentSourceItems.Count; j++)
                            {
                                if (j != track.subTrack)
                                {
                                    SourceItem toCompareSourceItem = this.m_view.IngestList[track.track].SourceController.CurrentSourceItems[j];
                                    //we don't want to create a new element on a line track 
                                    if (toCompareSourceItem.Type.Value != SourceItemType.Line)
                                    {
									    //we only want to create a new element on a different mode
									    if (toCompareSourceItem.Mode.Value == sourceItem.Mode.Value)
									        continue;
									    if (!availbaleTrack.Contains(new TleTrackInstance(track.track, j)))
									        availbaleTrack.Add(new TleTrackInstance(track.track, j));
                                    }
                                }
                            }
                        }

                        // On all ganged is true and a tracks is part of at least 1 group
                        if (_onAllGanged && !this.m_view.IngestList[track.track].SourceController.CurrentSource.MSListID.IsNull)
                        {
                            // id of the selected source of the selected track
                            int selectedSourceId = this.m_view.IngestList[track.track].SourceController.CurrentSource.ID.Value;
                            // id of the group where the selected source is
                            int selectedSourceMSListId = this.m_view.IngestList[track.track].SourceController.CurrentSource.MSListID.Value;

                            // Gang members are the other IngestList entries whose current source
                            // has a different ID but the same MSListID. Only the selected track's
                            // MSListID is checked for null; the others' values are read directly.
                            for (int currentSource = 0; currentSource < this.m_view.IngestList.Count; currentSource++)
                            {
                                if ((this.m_view.IngestList[currentSource].SourceController.CurrentSource.ID.Value != selectedSourceId) &&
                                    (this.m_view.IngestList[currentSource].SourceController.CurrentSource.MSListID.Value == selectedSourceMSListId))
                                {
                                    // Every subtrack index is visited, but only the one equal to
                                    // track.subTrack is used, so a ganged track with fewer
                                    // subtracks than that index contributes nothing.
                                    for (int currentSubtrackCurrentSource = 0; currentSubtrackCurrentSource < this.m_view.IngestList[currentSource].SourceController.CurrentSourceItems.Count; currentSubtrackCurrentSource++)
                                    {
                                        // subtrack has the same number
                                        if (currentSubtrackCurrentSource == track.subTrack)
                                        {
                                            // only if not already inserted
                                            if (!availbaleTrack.Contains(new TleTrackInstance(currentSource, currentSubtrackCurrentSource)))
                                            {
                                                availbaleTrack.Add(new TleTrackInstance(currentSource, currentSubtrackCurrentSource));
                                                // Siblings of the ganged subtrack are compared with
                                                // the original reference's Mode, not the ganged
                                                // subtrack's own mode. In this mode gang members are
                                                // added without a TleGraphics visibility check.
                                                if (this.m_view.IngestList[currentSource].SourceController.CurrentSourceItems[currentSubtrackCurrentSource].Type.Value != SourceItemType.Line)
                                                {
                                                    for (int currentCurrentSubtrackSecond = 0; currentCurrentSubtrackSecond < this.m_view.IngestList[currentSource].SourceController.CurrentSourceItems.Count; currentCurrentSubtrackSecond++)
                                                    {
                                                        if (currentCurrentSubtrackSecond != currentSubtrackCurrentSource)
                                                        {
                                                            SourceItem toCompareSourceItem = this.m_view.IngestList[currentSource].SourceController.CurrentSourceItems[currentCurrentSubtrackSecond];
                                                            if (toCompareSourceItem.Type.Value != SourceItemType.Line)
                                                            {
                                                                if (toCompareSourceItem.Mode.Value == sourceItem.Mode.Value)
                                                                    continue;
                                                                if (!availbaleTrack.Contains(new TleTrackInstance(currentSource, currentCurrentSubtrackSecond)))
                                                                    availbaleTrack.Add(new TleTrackInstance(currentSource, currentCurrentSubtrackSecond));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    //For all tracks
                    for (int i = 0; i < e.tleTrackInstance.Count; i++)
                    {
                        // mainTrackTemp equals track.track and serves as the track index for the
                        // line siblings accepted by isTrackAvailableForNew.
                        int mainTrackTemp = e.tleTrackInstance[i].track;
                        TleTrackInstance track = e.tleTrackInstance[i];

                        SourceItem sourceItem = this.m_view.IngestList[track.track].SourceController.CurrentSourceItems[track.subTrack];

                        // The reference pair is always added first, before any of its siblings.
                        availbaleTrack.Add(track); // puts the current recorder track and its subtrack to available track

                        //for all the subtraks
                        for (int j = 0; j < this.m_view.IngestList[track.track].SourceController.CurrentSourceItems.Count; j++)
                        {
                            //if they are not the reference subtrack (the one associate with the currentTrack)
                            if (j != track.subTrack)
                            {
                                SourceCtrlSourceItem toCompareSourceItem = this.m_view.IngestList[track.track].SourceController.CurrentSourceItems[j];

                                // With a non-line reference, a non-line sibling qualifies only
                                // with a different Mode, and a line sibling qualifies if
                                // isTrackAvailableForNew accepts it. With a line reference, any
                                // sibling of any type qualifies through isTrackAvailableForNew
                                // alone.
                                if (sourceItem.Type.Value != SourceItemType.Line)
                                {
                                    if (toCompareSourceItem.Type.Value != SourceItemType.Line)
                                    {
                                        if (toCompareSourceItem.Mode.Value != sourceItem.Mode.Value)
                                        {
                                            if (!availbaleTrack.Contains(new TleTrackInstance(track.track, j)))
                                                availbaleTrack.Add(new TleTrackInstance(track.track, j));
                                        }
                                    }
                                    else
                                    {
                                        if (isTrackAvailableForNew(toCompareSourceItem))
                                        {
                                            if (!availbaleTrack.Contains(new TleTrackInstance(mainTrackTemp, j)))
                                                availbaleTrack.Add(new TleTrackInstance(mainTrackTemp, j));
                                        }
                                    }
                                }
                                else
                                {
                                    if (isTrackAvailableForNew(toCompareSourceItem))
                                    {
                                        if (!availbaleTrack.Contains(new TleTrackInstance(mainTrackTemp, j)))
                                            availbaleTrack.Add(new TleTrackInstance(mainTrackTemp, j));
                                    }
                                }
                            }
                        }

                        // On all subtracks is true and the current track is part of a ganged group
                        if (_onAllGanged && !this.m_view.IngestList[mainTrackTemp].SourceController.CurrentSource.MSListID.IsNull)
                        {
                            // id of the selected source of the selected track
                            int selectedSourceId = this.m_view.IngestList[mainTrackTemp].SourceController.CurrentSource.ID.Value;
                            // id of the group where the selected source is
                            int selectedSourceMSListId = this.m_view.IngestList[mainTrackTemp].SourceController.CurrentSource.MSListID.Value;

                            // For each visible gang member (different source ID, same MSListID),
                            // every subtrack is added, not just the one matching the reference
                            // index. Then, for each non-line one, its non-line siblings whose Mode
                            // differs from the reference item are also added.
                            for (int currentIngestTrackIndex = 0; currentIngestTrackIndex < this.m_view.IngestList.Count; currentIngestTrackIndex++)
                            {
                                // current source is not associated with the same source as the selected one && both are in the same ganged group
                                if ((this.m_view.IngestList[currentIngestTrackIndex].SourceController.CurrentSource.ID.Value != selectedSourceId) &&
                                    (this.m_view.IngestList[currentIngestTrackIndex].SourceController.CurrentSource.MSListID.Value == selectedSourceMSListId))
                                {
                                    for (int currentSubTrackIndex = 0; currentSubTrackIndex < this.m_view.IngestList[currentIngestTrackIndex].SourceController.CurrentSourceItems.Count; currentSubTrackIndex++)
                                    {
                                        // IsTrackVisible takes only the track index, so a hidden
                                        // gang track is skipped with all of its subtracks.
                                        if (!availbaleTrack.Contains(new TleTrackInstance(currentIngestTrackIndex, currentSubTrackIndex)) && TleGraphics.instance.IsTrackVisible(currentIngestTrackIndex))
                                        {
                                            availbaleTrack.Add(new TleTrackInstance(currentIngestTrackIndex, currentSubTrackIndex));

                                            // Line subtracks of a gang member are still targets
                                            // themselves; they just do not pull in further
                                            // siblings.
                                            if (this.m_view.IngestList[currentIngestTrackIndex].SourceController.CurrentSourceItems[currentSubTrackIndex].Type != SourceItemType.Line)
                                            {
                                                for (int currentSecondTrackIndex = 0; currentSecondTrackIndex < this.m_view.IngestList[currentIngestTrackIndex].SourceController.CurrentSourceItems.Count; currentSecondTrackIndex++)
                                                {
                                                    if (currentSecondTrackIndex != currentSubTrackIndex)
                                                    {
                                                        SourceItem toCompareSourceItem = this.m_view.IngestList[currentIngestTrackIndex].SourceController.CurrentSourceItems[currentSecondTrackIndex];
                                                        if (toCompareSourceItem.Type.Value != SourceItemType.Line)
                                                        {
                                                            if (toCompareSourceItem.Mode.Value != sourceItem.Mode.Value)
                                                            {
                                                                if (!availbaleTrack.Contains(new TleTrackInstance(currentIngestTrackIndex, currentSecondTrackIndex)))
                                                                    availbaleTrack.Add(new TleTrackInstance(currentIngestTrackIndex, currentSecondTrackIndex));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The fixed-length path works from the event's in and out timecodes; the growing
                // path below needs none.
                if (_Growing == false)
                {
                    TimeCode timeCodeIn = new TimeCode();
                    TimeCode timeCodeOut = new TimeCode();
                    DateTime dtToday = new DateTime();

                    // Swap TC if not in order
                    if (e.tcout < e.tcin)
                    {
                        // The two timecodes are swapped when Out is earlier than In. Example:
                        // dragging right to left gives tcin 10:05:00:00 and tcout 10:00:00:00,
                        // which become In 10:00:00:00 and Out 10:05:00:00. The date always comes
                        // from the earlier timecode.
                        timeCodeIn = e.tcout;
                        dtToday = timeCodeIn.ToDateTime();
                        timeCodeOut = e.tcin;
                    }
                    else
                    {
                        timeCodeIn = e.tcin;
                        dtToday = timeCodeIn.ToDateTime();
                        timeCodeOut = e.tcout;
                    }

                    // Both ends get the controller's m_type before any duration is computed from
                    // them.
                    timeCodeIn.Type = m_type;
                    timeCodeOut.Type = m_type;
                    if (autonameAsset == false)
                    {
                        // Any previous new-ingest form is closed before the field is replaced, so
                        // m_frmNewIngest refers to at most one live form.
                        if (m_frmNewIngest != null)
                            m_frmNewIngest.Close();

                        // The computed target list is handed to the form, which offers exactly
                        // these pairs.
                        m_frmNewIngest = new FrmNewIngest(m_view.IngestList, availbaleTrack, false, false);

                        this.m_frmNewIngest.SetDate(dtToday);

                        this.m_frmNewIngest.SetTimeCodeIn(timeCodeIn);
                        this.m_frmNewIngest.SetTimeCodeOut(timeCodeOut);
                        // GetDuration takes the out point first and the in point second, both here
                        // and in the repeat fields below.
                        this.m_frmNewIngest.SetTimeCodeDuration(TimeCode.GetDuration(timeCodeOut, timeCodeIn));

                        // The repeat and repeat-every sections start from the same single date and
                        // range as the block itself, so an unchanged repeat schedule matches one
                        // occurrence.
                        this.m_frmNewIngest.SetDateRepeatFrom(dtToday);
                        this.m_frmNewIngest.SetDateRepeatTo(dtToday);
                        this.m_frmNewIngest.SetTimeCodeRepeatIn(timeCodeIn);
                        this.m_frmNewIngest.SetTimeCodeRepeatOut(timeCodeOut);
                        this.m_frmNewIngest.SetTimeCodeRepeatDuration(TimeCode.GetDuration(timeCodeOut, timeCodeIn));

                        this.m_frmNewIngest.SetDateTimeRepeatEveryFrom(dtToday);
                        this.m_frmNewIngest.SetDateTimeRepeatEveryTo(dtToday);
                        this.m_frmNewIngest.SetTimeCodeRepeatEveryDuration(TimeCode.GetDuration(timeCodeOut, timeCodeIn));

                        // This clip exists only to feed the autoname call; it carries nothing but
                        // the two timecodes.
                        Clip tempClip = new Clip();
                        tempClip.TCIn.Value = timeCodeIn;
                        tempClip.TCOut.Value = timeCodeOut;
                        SourceCtrlSourceItem sourceCtrlSourceItem = new SourceCtrlSourceItem();
                        // The autoname source is built from item 0 of the selected track, whatever
                        // subtrack was clicked. It is typed as Resource and then completed by
                        // LoadFromDB from the serial number and number set here.
                        sourceCtrlSourceItem.LsmSerialNum.Value = (int)m_view.IngestList[selectedTrack].SourceController.CurrentSourceItems[0].LsmSerialNum;
                        sourceCtrlSourceItem.Num.Value = (byte)m_view.IngestList[selectedTrack].SourceController.CurrentSourceItems[0].Num;
                        sourceCtrlSourceItem.Type.Value = CIPRemoteConstants.SourceItemType.Resource;
                        sourceCtrlSourceItem.LoadFromDB();
                        this.m_frmNewIngest.SetTxtClipName(CAutoname.Instance().Autoname(tempClip, sourceCtrlSourceItem, CAutoname.Autoname_Type.NewIngest));
                        // The form is shown only after every field, including the generated clip
                        // name, has been filled.
                        OpenNewIngest();
                    }
                    else
                    {
                        // In autoname mode the time-of-day timecodes reuse the same values as the
                        // clip timecodes.
                        TimeCode tcTodIn = timeCodeIn;
                        TimeCode tcTodOut = timeCodeOut;

                        Clip tempClip = new Clip();
                        tempClip.TCIn.Value = timeCodeIn;
                        tempClip.TCOut.Value = timeCodeOut;
                        // The stored duration is the Out minus In duration converted with ToIRQ
                        // and cast to int.
                        tempClip.TCDuration.Value = (int)TimeCode.GetDuration(timeCodeOut, timeCodeIn).ToIRQ();
                        tempClip.TCInTOD.Value = tcTodIn;
                        tempClip.TCOutTOD.Value = tcTodOut;
                        tempClip.TCIn.Value.Type = m_type;
                        tempClip.TCOut.Value.Type = m_type;
                        tempClip.TCInTOD.Value.Type = m_type;
                        tempClip.TCOutTOD.Value.Type = m_type;
                        // Serial number, LSM ID and camera are cleared on the clip; the target
                        // source items passed to CreateOfflineAsset below carry the destination
                        // instead.
                        tempClip.LsmSerialNum.SetToNull();
                        tempClip.LsmID.SetToNull();
                        tempClip.Camera.SetToNull();
                        List<Clip> clips = new List<Clip>();
                        clips.Add(tempClip);
                        // With selectedTrack equal to -1 this branch creates nothing and shows
                        // nothing.
                        if (selectedTrack != -1)
                        {
                            tempClip.SourceName.Value = m_view.IngestList[selectedTrack].SourceController.CurrentSource.Name.Value;
                            CSourceControler sourceController = m_view.IngestList[selectedTrack].SourceController;
                            List<SourceCtrlSourceItem> sourceCtrlSourceItems = new List<SourceCtrlSourceItem>();
                            // One source item is collected per target pair, in the order of
                            // availbaleTrack.
                            foreach (TleTrackInstance track in availbaleTrack)
                            {
                                sourceCtrlSourceItems.Add(m_view.IngestList[track.track].SourceController.CurrentSourceItems[track.subTrack]);
                            }

                            // The selected track's controller creates one offline asset from the
                            // single clip across all collected source items. The five empty arrays
                            // are passed as given, and the call is tagged with
                            // MakeClipSource.Ingest.
                            sourceController.CreateOfflineAsset(clips, sourceCtrlSourceItems, new int[0], new int[0], new int[0], new int[0], new int[0], RenlaNix.CIPRemoteConstants.MakeClipSource.Ingest);
                        }
                    }
                }
                else //Growing
                {
                    // Growing assets have no out point, so neither path sets timecodes; the form
                    // gets only targets and a name.
                    if (autonameAsset == false)
                    {
                        if (m_frmNewIngest != null)
                            m_frmNewIngest.Close();

                        m_frmNewIngest = new FrmNewIngest(m_view.IngestList, availbaleTrack, false, false);

                        Clip tempClip = new Clip();
                        SourceCtrlSourceItem sourceCtrlSourceItem = new SourceCtrlSourceItem();
                        sourceCtrlSourceItem.LsmSerialNum.Value = (int)m_view.IngestList[selectedTrack].SourceController.CurrentSourceItems[0].LsmSerialNum;
                        sourceCtrlSourceItem.Num.Value = (byte)m_view.IngestList[selectedTrack].SourceController.CurrentSourceItems[0].Num;
                        sourceCtrlSourceItem.Type.Value = CIPRemoteConstants.SourceItemType.Resource;
                        sourceCtrlSourceItem.LoadFromDB();
                        // The autoname here is computed from an empty clip, unlike the fixed path,
                        // which supplies in and out timecodes.
                        this.m_frmNewIngest.SetTxtClipName(CAutoname.Instance().Autoname(tempClip, sourceCtrlSourceItem, CAutoname.Autoname_Type.NewIngest));
                        OpenNewIngest();

                        // Growing mode is switched on after OpenNewIngest has been called.
                        m_frmNewIngest.SetGrowingClipMode();
                    }
                    else
                    {
                        CSourceControler sourceController = m_view.IngestList[selectedTrack].SourceController;
                        List<SourceCtrlSourceItem> sourceCtrlSourceItems = new List<SourceCtrlSourceItem>();
                        foreach (TleTrackInstance track in availbaleTrack)
                        {
                            sourceCtrlSourceItems.Add(m_view.IngestList[track.track].SourceController.CurrentSourceItems[track.subTrack]);
                        }
                        // Without the form, a growing asset is started immediately on every target
                        // source item.
                        sourceController.CreateGrowingAssetNow(sourceCtrlSourceItems, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Re-creates an existing block's clip at the position e.tcin to e.tcout on a freshly
        /// computed target list, either through FrmNewIngest or directly. If _deleteOld is set, it
        /// then deletes the original asset item, which gives move semantics. Unlike CreateNewBlock,
        /// ganged expansion always applies, and sourceCtrlSourceItems is filled in step with
        /// availbaleTrack.
        /// </summary>
        internal void CopyBlock(TleTrackInstance _recPosition, NewBlockEventArgs e, CBlock _blockToCopy, Boolean _deleteOld)
        {
            try
            {
                int selectedTrack = _recPosition.track;
                List<TleTrackInstance> availbaleTrack = new List<TleTrackInstance>();

                // curSourceItem becomes the first target's source item; its LsmSerialNum is
                // written into the copied clip later.
                SourceCtrlSourceItem curSourceItem = null;
                List<SourceCtrlSourceItem> sourceCtrlSourceItems = new List<SourceCtrlSourceItem>();
                CSourceControler sourceController = m_view.IngestList[selectedTrack].SourceController;

                // Create available track list //
                for (int i = 0; i < e.tleTrackInstance.Count; i++)
                {
                    TleTrackInstance track = e.tleTrackInstance[i];

                    SourceCtrlSourceItem sourceItem = this.m_view.IngestList[track.track].SourceController.CurrentSourceItems[track.subTrack];
                    availbaleTrack.Add(track);

                    if (curSourceItem == null)
                    {
                        curSourceItem = sourceItem;
                    }
                    // Each addition to availbaleTrack is paired with an addition to
                    // sourceCtrlSourceItems, so both lists stay the same length and order.
                    sourceCtrlSourceItems.Add(sourceItem);

                    //If we are not on a line track we have some specifics features //
                    if (sourceItem.Type.Value != SourceItemType.Line)
                    {
                        for (int j = 0; j < this.m_view.IngestList[track.track].SourceController.CurrentSourceItems.Count; j++)
                        {
                            // if they are not the reference subtrack (the one associate with the currentTrack) //
                            if (j != track.subTrack)
                            {
                                SourceCtrlSourceItem toCompareSourceItem = this.m_view.IngestList[track.track].SourceController.CurrentSourceItems[j];

                                if (curSourceItem == null)
                                {
                                    curSourceItem = toCompareSourceItem;
                                }

                                //we don't want to paste a new element on a line track 
                                if (toCompareSourceItem.Type.Value != SourceItemType.Line)
                                {
                                    //we only want to paste a new element on a different mode
                                    if (toCompareSourceItem.Mode.Value == sourceItem.Mode.Value)
                                        continue;
                                    if (!availbaleTrack.Contains(new TleTrackInstance(track.track, j)))
                                    {
                                        availbaleTrack.Add(new TleTrackInstance(track.track, j));
                                        sourceCtrlSourceItems.Add(toCompareSourceItem);
                                    }
                                }
                            }
                        }
                    }

                    // if the Track is part of at least 1 group //
                    if (!this.m_view.IngestList[track.track].SourceController.CurrentSource.MSListID.IsNull)
                    {
                        // id of the selected source of the selected track
                        int selectedSourceId = this.m_view.IngestList[track.track].SourceController.CurrentSource.ID.Value;
                        // id of the group where the selected source is
                        int selectedSourceMSListId = this.m_view.IngestList[track.track].SourceController.CurrentSource.MSListID.Value;

                        // Ganged expansion here has no flag. Members need a different source ID
                        // and the same MSListID, only the subtrack at the reference index is
                        // taken, and hidden tracks are skipped.
                        for (int currentSource = 0; currentSource < this.m_view.IngestList.Count; currentSource++)
                        {
                            // current source is not associated with the same source as the selected one && both are in the same ganged group
                            if ((this.m_view.IngestList[currentSource].SourceController.CurrentSource.ID.Value != selectedSourceId) &&
                                (this.m_view.IngestList[currentSource].SourceController.CurrentSource.MSListID.Value == selectedSourceMSListId))
                            {
                                for (int currentSubtrackCurrentSource = 0; currentSubtrackCurrentSource < this.m_view.IngestList[currentSource].SourceController.CurrentSourceItems.Count; currentSubtrackCurrentSource++)
                                {
                                    // subtrack has the same number
                                    if (currentSubtrackCurrentSource == track.subTrack)
                                    {
                                        // only if not already inserted and subtrack is visible
                                        if (!availbaleTrack.Contains(new TleTrackInstance(currentSource, currentSubtrackCurrentSource)) && TleGraphics.instance.IsTrackVisible(currentSource))
                                        {
                                            availbaleTrack.Add(new TleTrackInstance(currentSource, currentSubtrackCurrentSource));
                                            sourceCtrlSourceItems.Add(this.m_view.IngestList[currentSource].SourceController.CurrentSourceItems[currentSubtrackCurrentSource]);

                                            if (this.m_view.IngestList[currentSource].SourceController.CurrentSourceItems[currentSubtrackCurrentSource].Type != SourceItemType.Line)
                                            {
                                                for (int currentCurrentSubtrackSecond = 0; currentCurrentSubtrackSecond < this.m_view.IngestList[currentSource].SourceController.CurrentSourceItems.Count; currentCurrentSubtrackSecond++)
                                                {
                                                    if (currentCurrentSubtrackSecond != currentSubtrackCurrentSource)
                                                    {
                                                        SourceCtrlSourceItem toCompareSourceItem = this.m_view.IngestList[currentSource].SourceController.CurrentSourceItems[currentCurrentSubtrackSecond];
                                                        if (toCompareSourceItem.Type.Value != SourceItemType.Line)
                                                        {
                                                            // As in CreateNewBlock, siblings of a ganged
                                                            // subtrack are compared with the original
                                                            // reference's Mode.
                                                            if (toCompareSourceItem.Mode.Value == sourceItem.Mode.Value)
                                                                continue;
                                                            if (!availbaleTrack.Contains(new TleTrackInstance(currentSource, currentCurrentSubtrackSecond)))
                                                            {
                                                                availbaleTrack.Add(new TleTrackInstance(currentSource, currentCurrentSubtrackSecond));
                                                                sourceCtrlSourceItems.Add(toCompareSourceItem);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The clip to copy is loaded from the database by the block's asset-item ID.
                Clip blockToCopyClip = new Clip();

                // oldAssetItemId is read before the non-autoname branch nulls the block's
                // asset-item ID, so the delete step still has the original ID.
                int oldAssetItemId = _blockToCopy.IngestBlock.AssetItem.Value.ID.Value;
                blockToCopyClip.IPClipID.Value = _blockToCopy.IngestBlock.AssetItem.Value.ID.Value;
                blockToCopyClip.LoadFromDBEx(false);

                List<Clip> clips = new List<Clip>();

                // Ce dont on a besoin //
                TimeCode tcin = new TimeCode();
                // Unlike CreateNewBlock, the timecodes are taken in the given order without any
                // swap.
                TimeCode tcout = new TimeCode();
                DateTime dtNow = new DateTime();

                tcin = e.tcin;
                dtNow = tcin.ToDateTime();
                tcout = e.tcout;

                // Both the clip timecodes and the time-of-day timecodes move to the new position;
                // TCDuration stays as loaded from the database.
                blockToCopyClip.TCInTOD.Value = tcin;
                blockToCopyClip.TCIn.Value = tcin;
                blockToCopyClip.TCOutTOD.Value = tcout;
                blockToCopyClip.TCOut.Value = tcout;
                // The serial number comes from the first target; with an empty target list
                // curSourceItem is still null here and the resulting exception is logged by the
                // catch.
                blockToCopyClip.LsmSerialNum.Value = curSourceItem.LsmSerialNum.Value;
                blockToCopyClip.LsmID.SetToNull();
                blockToCopyClip.Camera.SetToNull();

                // The user setting is read directly here; no Ctrl key inversion applies to copies.
                if (!CUserManager.UserSetting.IngestAutoNameAsset)  // not autonaming asset
                {
                    CBlock newBlock = _blockToCopy;
                    // The block is reshaped into a new entry. It keeps the loaded duration and
                    // gets the new time-of-day in and out. The group GUID and the asset and
                    // asset-item IDs are cleared, along with the LSM serial, LSM ID and camera.
                    newBlock.IngestBlock.Asset.Value.TCDuration.Value = blockToCopyClip.TCDuration.Value;
                    newBlock.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value = blockToCopyClip.TCIn.Value;
                    newBlock.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value = blockToCopyClip.TCOut.Value;
                    newBlock.IngestBlock.AssetItem.Value.GroupGuid.Value = null;
                    newBlock.IngestBlock.Asset.Value.ID.SetToNull();
                    newBlock.IngestBlock.AssetItem.Value.ID.SetToNull();
                    newBlock.IngestBlock.AssetItem.Value.LsmSerialNum.SetToNull();
                    newBlock.IngestBlock.AssetItem.Value.LsmID.SetToNull();
                    newBlock.IngestBlock.AssetItem.Value.Camera.SetToNull();

                    // prepare the list of track for the second show
                    List<TleTrackInstance> selectedTrackList = new List<TleTrackInstance>();
                    // The scheduler's tracks are kept when their sourceItemReference ID matches
                    // one of the target source items; tracks without a reference are skipped.
                    List<TleTrackInstance> availibleTrackList = m_view.IngestScheduler.controller.GetTracks();

                    selectedTrackList.Clear();
                    // Create available track list //
                    for (int i = 0; i < availibleTrackList.Count; i++)
                    {
                        if (availibleTrackList[i].sourceItemReference != null)
                        {
                            for (int j = 0; j < sourceCtrlSourceItems.Count; j++)
                            {
                                if (sourceCtrlSourceItems[j].ID.Value == availibleTrackList[i].sourceItemReference.ID.Value)
                                {
                                    selectedTrackList.Add(availibleTrackList[i]);
                                }
                            }
                        }
                    }

                    if (m_frmNewIngest != null)
                        m_frmNewIngest.Close();

                    // The fourth constructor argument is true here, whereas CreateNewBlock passes
                    // false.
                    m_frmNewIngest = new FrmNewIngest(m_view.IngestList, selectedTrackList, false, true);

                    // The form is filled from the edited block rather than from separate timecode
                    // and date setters.
                    m_frmNewIngest.SetValue(newBlock, false);

                    OpenNewIngest();
                }
                else
                {
                    // The group GUID is cleared before the clip is created directly on all target
                    // source items.
                    blockToCopyClip.GroupGuid.Value = null;

                    clips.Add(blockToCopyClip);

                    sourceController.CreateOfflineAsset(clips, sourceCtrlSourceItems, new int[0], new int[0], new int[0], new int[0], new int[0], RenlaNix.CIPRemoteConstants.MakeClipSource.Ingest);
                }
                // Deletion runs after either branch, with the asset-item ID captured before any
                // edits, through the selected track's source controller.
                if (_deleteOld)
                {
                    List<int> lToDelete2 = new List<int>();

                    lToDelete2.Add(oldAssetItemId);

                    //Delete Clip
                    sourceController.DeleteClip(lToDelete2, true);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Handles a new-block request from the timeline engine. The first track instance is used
        /// as the record position, the block is fixed-length, and ganged expansion is always
        /// enabled. An empty track list is ignored.
        /// </summary>
        internal void m_engineController_eNewBlock(object sender, NewBlockEventArgs e)
        {
            // Business treatment //
            try
            {
                if (e.tleTrackInstance.Count != 0)
                {
                    CreateNewBlock(e.tleTrackInstance[0], e, false, true);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
