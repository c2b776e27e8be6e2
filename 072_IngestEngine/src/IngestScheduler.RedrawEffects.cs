/*
 * Repaints the timeline's transient overlay bitmap. The overlay is cleared, selected sub-tracks
 * get a half-transparent highlight, and a rounded "ghost" block is drawn wherever a clip being
 * dragged, resized or newly scheduled would land. RedrawEffects holds m_LockObject while it draws
 * into TleGraphics.instance.Effects. It picks one branch from TleGraphics.instance.Action and from
 * the clip, start and current positions in m_ActionObject. Besides drawing, the drag, new-schedule
 * and resize branches rebuild the shared m_CurrentDestinationSourceItems list with the source
 * items the action would target, and the drag branch can start auto-scrolling through
 * m_ScrollSpeed and m_ThreadScrollMRE. Exceptions are logged and come back as TleReturnCode.Failed
 * instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using IpdDataObject;
using RenlaNix;
using IngestController;
using Log;
using UserManager;
using StatusPollingII;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
namespace IngestEngine
{
    public partial class IngestScheduler : UserControl
    {
        #region Internal Methods
        /// <summary>
        /// The bitmap is rebuilt from nothing on every call, so no drawing carries over between
        /// calls. What does persist lives in fields: m_CurrentDestinationSourceItems,
        /// m_ActionObject.current.tc and forceVerticaly, m_ScrollSpeed and the cursor. After the
        /// selection highlight, at most one action branch runs, tested in this order: story-group
        /// block, DragDrop, NewSchedule, ResizeLeft, ResizeRight.
        /// </summary>
        internal TleReturnCode RedrawEffects()
        {
            // Declared before the try so the finally block can still reach and dispose it when the
            // body throws part-way.
            Graphics g = null;
            int trackTop, height, subTrackY;
            string stringToDisplay;
            int length;
            // Set to true only in a drag that has left its starting track. The preview loop then
            // pins the ghost's time to the clip's own TCIn instead of the mouse time.
            bool canResizeAtMousePtTC;
            SolidBrush brush;
            Rectangle rect;

            // Loop counter for sub-tracks, reused by several branches below.
            int subTrackNumber;

            // Track and sub-track pairs that receive a ghost block on this pass. Every add goes
            // through an IsSubTrackVisible check, while m_CurrentDestinationSourceItems can also
            // receive sub-tracks that are hidden.
            List<InternalEffectData> listeRedPreview;
            int visTrackNum;

            SourceCtrlSourceItem srceItem;
            // Becomes true when the first selected clip's asset has a non-zero MSListID. In a drag
            // onto another track this suppresses the whole preview and empties the destination
            // list.
            bool forceToDest;
            // AssetItems of every timeline clip linked to the first selected clip, either by the
            // same asset ID or by a shared non-zero MSListID.
            List<AssetItem> listSelectedItems;
            int index;
            int index2;
            int index3;
            int index4;
            SolidBrush actionBrush;
            int stringLength;
            int xPos;
            Point pt;
            MouseMoveEventArgs end;
            MouseMoveEventArgs start;
            List<TleTrackInstance> ltsel;
            int subTrackIndex;
            // Holds the source item under inspection during the new-schedule ENHMEDIA expansion.
            SourceItem _sourceItem;
            bool isDouble;
            int k3;

            // Result handed back to the caller. It is Success only if the locked block finished
            // without throwing.
            TleReturnCode _Return;

            try
            {
                // Everything below reads m_model.Timeline and writes shared fields, so the whole
                // repaint runs under m_LockObject. Other code that takes the same lock cannot
                // interleave with it.
                lock (m_LockObject)
                {
                    canResizeAtMousePtTC = false;
                    // Drawing goes into the dedicated Effects bitmap, not the main timeline image.
                    // That lets this overlay be thrown away and redrawn on every mouse move
                    // without touching the clips underneath.
                    g = Graphics.FromImage(TleGraphics.instance.Effects);
                    // Clearing to transparent erases the ghost left at the previous mouse
                    // position. Only what this pass paints will cover the timeline.
                    g.Clear(Color.Transparent);

                    // An alpha of 128 makes the highlight half-transparent, so clip blocks beneath
                    // a selected sub-track stay readable.
                    brush = new SolidBrush(Color.FromArgb(128, Color.SteelBlue));
                    //Dessiner un fond bleu sur les sous pistes sélectionnées
                    foreach (TleTrack tr in m_model.Timeline.TrackList)
                    {
                        // IsTrackVisible returns the track's top offset through the out parameter.
                        // Tracks scrolled out of view are skipped entirely.
                        if (TleGraphics.instance.IsTrackVisible(tr.Num, out trackTop))
                        {
                            for (subTrackNumber = 0; subTrackNumber < tr.SubTracks; subTrackNumber++)
                            {
                                // A sub-track is highlighted only when it is both currently
                                // displayed by its GraphTrack and marked selected.
                                if (tr.GraphTrack.IsSubTrackDisplayed(subTrackNumber) && tr.IsSelected(subTrackNumber))
                                {
                                    height = tr.GraphTrack.subTracksHeights[subTrackNumber];
                                    subTrackY = tr.GraphTrack.GetSubTrackY(subTrackNumber);
                                    // The band starts at x 0 and spans TotalWidth minus
                                    // RightPanelWidth, covering the left panel and the time area.
                                    // Its Y is the track top plus the sub-track's offset inside
                                    // the track plus the Y where tracks begin.
                                    rect = new Rectangle(0, trackTop + subTrackY + TleGraphics.instance.GetTrackYStart(),
                                                    TleGraphics.instance.TotalWidth - TleGraphics.instance.RightPanelWidth, height);

                                    // Keeps a partly scrolled sub-track from painting over the
                                    // header above the tracks. For example, with GetTrackYStart at
                                    // 40, a band at Y 30 with height 50 becomes Y 40 with height
                                    // 40.
                                    if (rect.Y < TleGraphics.instance.GetTrackYStart())
                                    {
                                        rect.Height = rect.Height - (TleGraphics.instance.GetTrackYStart() - rect.Y);
                                        rect.Y = TleGraphics.instance.GetTrackYStart();
                                    }
                                    g.FillRectangle(brush, rect);
                                }
                            }
                        }
                    }

                    // This check runs before any Action test. If the clip held by m_ActionObject
                    // has an asset item in a group (GroupGuid not null) whose GroupType is STORY,
                    // no preview is drawn whatever the action is.
                    if (m_ActionObject != null && m_ActionObject.clip != null && ((((DataPrimitif<AssetItem>)m_ActionObject.clip.Block.IngestBlock.AssetItem).Value.GroupGuid.IsNull == false &&
                        (((DataPrimitif<AssetItem>)m_ActionObject.clip.Block.IngestBlock.AssetItem).Value.GroupType.Value == (byte)CIPRemoteConstants.AssetGroupType.STORY))))
                    {
                        // This sets the control's own Cursor property. Resetting Action to None
                        // also makes later redraws skip every preview branch until an action is
                        // started again.
                        Cursor = Cursors.No;
                        TleGraphics.instance.Action = TleAction.None;
                    }
                    else if (TleGraphics.instance.Action == TleAction.DragDrop && m_ActionObject.current != null && m_ActionObject.current.track.TrackAndSubTrackInit)
                    {
                        // Drag and drop branch: the ghost follows the mouse, and the destination
                        // sub-tracks depend on whether the drag stayed on its starting track.
                        trackTop = 0;
                        // Nothing is drawn when the track under the mouse is scrolled out of view,
                        // and m_CurrentDestinationSourceItems then keeps whatever it held before.
                        if (TleGraphics.instance.IsTrackVisible(m_ActionObject.current.track.track, out trackTop))
                        {
                            forceToDest = false;
                            listeRedPreview = new List<InternalEffectData>();

                            // Guards the index into TrackList: the list must exist, be long enough
                            // for the current track number, and hold a non-null entry there.
                            if (m_model.Timeline.TrackList != null && m_model.Timeline.TrackList.Count > m_ActionObject.current.track.track && m_model.Timeline.TrackList[m_ActionObject.current.track.track] != null)
                            {
                                // With createInAllSubTrack, every visible sub-track of the hovered
                                // track gets a ghost. The later matching steps can add more
                                // entries to the same list.
                                if (m_ActionObject.createInAllSubTrack)
                                {
                                    for (subTrackNumber = 0; subTrackNumber < m_model.Timeline.TrackList[m_ActionObject.current.track.track].SubTracks; subTrackNumber++)
                                    {
                                        // Two checks are applied: the pair must be in the model's
                                        // VisibleTracks and also pass IsSubTrackVisible in the
                                        // graphics layer.
                                        if (m_model.Timeline.VisibleTracks.Contains(new TleTrackInstance(m_model.Timeline.TrackList[m_ActionObject.current.track.track].Num, subTrackNumber)))
                                        {
                                            visTrackNum = 0;
                                            if (TleGraphics.instance.IsSubTrackVisible(m_model.Timeline.TrackList[m_ActionObject.current.track.track].Num, subTrackNumber, out visTrackNum))
                                            {
                                                listeRedPreview.Add(new IngestScheduler.InternalEffectData(m_model.Timeline.TrackList[m_ActionObject.current.track.track].Num, subTrackNumber));
                                            }
                                        }
                                    }
                                }
                            }

                            //Construction de la liste des éléments visuel sélectionné
                            srceItem = null;
                            // Reset here because the story-group and create-in-all steps above do
                            // not use it. Only the clip scan below can set it.
                            forceToDest = false;
                            listSelectedItems = new List<AssetItem>();
                            // Cleared only on this path. Other paths that return early or draw
                            // nothing leave the previous destinations in place.
                            m_CurrentDestinationSourceItems.Clear();
                            // Walks every clip of every group on every track, comparing each
                            // against m_SelectedClips[0]. If that index throws, the catch below
                            // logs it and the method returns Failed.
                            for (index = 0; index < m_model.Timeline.TrackList.Count; index++)
                            {
                                for (index2 = 0; index2 < m_model.Timeline.TrackList[index].Groups.Length; index2++)
                                {
                                    for (index3 = 0; index3 < m_model.Timeline.TrackList[index].Groups[index2].Count; index3++)
                                    {
                                        for (index4 = 0; index4 < m_model.Timeline.TrackList[index].Groups[index2][index3].Clips.Length; index4++)
                                        {
                                            // A clip matches when it has the same asset ID as the
                                            // first selected clip, or when the selected clip's
                                            // MSListID is non-zero and equal to the clip's. For
                                            // example, selected ID 12 and MSListID 7 matches clips
                                            // with ID 12 or with MSListID 7. A zero MSListID never
                                            // matches by list.
                                            if (((DataPrimitif<Asset>)m_model.Timeline.TrackList[index].Groups[index2][index3].Clips[index4].Block.IngestBlock.Asset).Value.ID.Value == ((DataPrimitif<Asset>)m_SelectedClips[0].Block.IngestBlock.Asset).Value.ID.Value ||
                                                (((DataPrimitif<Asset>)m_SelectedClips[0].Block.IngestBlock.Asset).Value.MSListID.Value != 0 &&
                                                ((DataPrimitif<Asset>)m_model.Timeline.TrackList[index].Groups[index2][index3].Clips[index4].Block.IngestBlock.Asset).Value.MSListID.Value == ((DataPrimitif<Asset>)m_SelectedClips[0].Block.IngestBlock.Asset).Value.MSListID.Value))
                                            {
                                                // Any match made while the selected asset carries a
                                                // non-zero MSListID marks the drag as bound to its
                                                // existing destinations.
                                                if (((DataPrimitif<Asset>)m_SelectedClips[0].Block.IngestBlock.Asset).Value.MSListID.Value != 0)
                                                {
                                                    forceToDest = true;
                                                }
                                                // The asset item of every matching clip is
                                                // collected. These drive the source-item matching
                                                // below.
                                                listSelectedItems.Add(((DataPrimitif<AssetItem>)m_model.Timeline.TrackList[index].Groups[index2][index3].Clips[index4].Block.IngestBlock.AssetItem));
                                            }
                                        }
                                    }
                                }
                            }

                            // The drag is still on its starting track: matching source items on
                            // every track get a ghost, and the block moves only in time.
                            if (m_ActionObject.start.track.track == m_ActionObject.current.track.track)
                            {
                                canResizeAtMousePtTC = false;
                                // Loop nesting is track, then selected item, then source item. A
                                // source item that matches several selected items is added once
                                // per match.
                                for (index = 0; index < m_model.Timeline.TrackList.Count; index++)
                                {
                                    for (index3 = 0; index3 < listSelectedItems.Count; index3++)
                                    {
                                        for (index2 = 0; index2 < m_model.Timeline.TrackList[index].ListSourceItem.Count; index2++)
                                        {
                                            srceItem = m_model.Timeline.TrackList[index].ListSourceItem[index2];
                                            // The kinds must correspond (a STREAM item to a
                                            // STREAMPLAYER source, a MEDIA item to an ENHMEDIA
                                            // source). Mode must be equal, and the source's
                                            // CurrentMediaItemID must equal the item's
                                            // MediaItemID.
                                            if (((listSelectedItems[index3].Type.Value == CIPRemoteConstants.AssetItemType.STREAM && ((SourceItem)srceItem).Type.Value == CIPRemoteConstants.SourceItemType.STREAMPLAYER) ||
                                                (listSelectedItems[index3].Type.Value == CIPRemoteConstants.AssetItemType.MEDIA && ((SourceItem)srceItem).Type.Value == CIPRemoteConstants.SourceItemType.ENHMEDIA)) &&
                                                (listSelectedItems[index3].Mode.Value == ((SourceItem)srceItem).Mode.Value) &&
                                                (listSelectedItems[index3].MediaItemID.Value == srceItem.CurrentMediaItemID.Value))
                                            {
                                                // The source item's index in ListSourceItem is used
                                                // as its sub-track number in the visibility checks.
                                                if (m_model.Timeline.VisibleTracks.Contains(new TleTrackInstance(index, index2)))
                                                {
                                                    visTrackNum = 0;
                                                    if (TleGraphics.instance.IsSubTrackVisible(index, index2, out visTrackNum))
                                                    {
                                                        listeRedPreview.Add(new IngestScheduler.InternalEffectData(index, index2));
                                                    }
                                                }

                                                // Added whether or not the sub-track is visible, so
                                                // the destination list can be larger than the set of
                                                // ghosts drawn.
                                                m_CurrentDestinationSourceItems.Add(srceItem);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The drag has moved to another track: the ghost later snaps to
                                // the clip's TCIn and moves only vertically.
                                canResizeAtMousePtTC = true;
                                if (!forceToDest)
                                {
                                    // Only the track under the mouse is searched, not the whole
                                    // timeline.
                                    index = m_ActionObject.current.track.track;
                                    for (index3 = 0; index3 < listSelectedItems.Count; index3++)
                                    {
                                        for (index2 = 0; index2 < m_model.Timeline.TrackList[index].ListSourceItem.Count; index2++)
                                        {
                                            srceItem = m_model.Timeline.TrackList[index].ListSourceItem[index2];
                                            // Unlike the same-track case there is no MediaItemID
                                            // test here. Any source item of the corresponding kind
                                            // and equal Mode on the target track qualifies.
                                            if (((listSelectedItems[index3].Type.Value == CIPRemoteConstants.AssetItemType.STREAM && ((SourceItem)srceItem).Type.Value == CIPRemoteConstants.SourceItemType.STREAMPLAYER) ||
                                                (listSelectedItems[index3].Type.Value == CIPRemoteConstants.AssetItemType.MEDIA && ((SourceItem)srceItem).Type.Value == CIPRemoteConstants.SourceItemType.ENHMEDIA)) &&
                                                (listSelectedItems[index3].Mode.Value == ((SourceItem)srceItem).Mode.Value))
                                            {
                                                if (m_model.Timeline.VisibleTracks.Contains(new TleTrackInstance(index, index2)))
                                                {
                                                    visTrackNum = 0;
                                                    if (TleGraphics.instance.IsSubTrackVisible(index, index2, out visTrackNum))
                                                    {
                                                        listeRedPreview.Add(new IngestScheduler.InternalEffectData(index, index2));
                                                    }
                                                }
                                                m_CurrentDestinationSourceItems.Add(srceItem);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A multi-source clip (non-zero MSListID) cannot be moved to
                                    // another track. The No cursor is shown and both lists are
                                    // emptied, so nothing is drawn and no destination remains.
                                    Cursor.Current = Cursors.No;
                                    listeRedPreview.Clear();
                                    m_CurrentDestinationSourceItems.Clear();
                                }
                            }

                            // SizeAll is shown only when at least one ghost will be drawn.
                            // Otherwise the cursor set above is left alone.
                            if (listeRedPreview.Count > 0)
                            {
                                Cursor.Current = Cursors.SizeAll;
                            }

                            //On peint les preview des éléments dans les pistes
                            for (index3 = 0; index3 < listeRedPreview.Count; index3++)
                            {
                                // Draws one ghost per entry and skips entries whose track has
                                // since scrolled out of view. trackTop comes back through the out
                                // parameter.
                                if (TleGraphics.instance.IsTrackVisible(listeRedPreview[index3].Track, out trackTop))
                                {
                                    // Colour and alpha come from TleConfig, and a fresh brush is
                                    // made for each entry. It is disposed at the end of the entry.
                                    actionBrush = new SolidBrush(Color.FromArgb(TleConfig.instance.ActionBlockAlpha, TleConfig.instance.ActionBlockColor));
                                    // The ghost width is the clip's duration from TCIn to TCOut,
                                    // converted to pixels at the current zoom. It does not change
                                    // while dragging.
                                    length = TleZoom.instance.WorldXToPixels(TimeCode.GetDuration(m_ActionObject.clip.TCOut, m_ActionObject.clip.TCIn));
                                    stringToDisplay = m_ActionObject.clip.Name;

                                    // Very short clips are widened to twice ROUNDSIZE so the
                                    // rounded corners of the block still fit.
                                    if (length < TleLibraryBitmaps.ROUNDSIZE * 2)
                                        length = TleLibraryBitmaps.ROUNDSIZE * 2;

                                    // Screen Y of the sub-track: its offset inside the track, plus
                                    // the track top, plus the Y where the track area starts.
                                    subTrackY = TleGraphics.instance.Tracks[listeRedPreview[index3].Track].GetSubTrackY(listeRedPreview[index3].SubTrack) + trackTop +
                                                        TleGraphics.instance.GetTrackYStart();

                                    xPos = 0;

                                    // In a cross-track drag the rendering writes current.tc back
                                    // to the clip's TCIn and sets forceVerticaly. Code reading
                                    // m_ActionObject after this redraw sees the pinned time.
                                    if (canResizeAtMousePtTC)
                                    {
                                        m_ActionObject.current.tc = m_ActionObject.clip.TCIn;
                                        m_ActionObject.forceVerticaly = true;
                                    }
                                    else
                                    {
                                        m_ActionObject.forceVerticaly = false;
                                    }

                                    // WorldXToScreenX gives a position inside the time area. A
                                    // negative value means the time lies left of the visible
                                    // range.
                                    xPos = TleZoom.instance.WorldXToScreenX(m_ActionObject.current.tc);

                                    //Si hors track, preview à sa limite gauche ou doite.
                                    if (xPos < 0)
                                    {
                                        // The live mouse position, in draw control coordinates
                                        // like the panel widths, decides the scroll direction
                                        // when the ghost's time is off the left edge.
                                        pt = m_DrawControl.PointToClient(Control.MousePosition);

                                        // The live mouse X decides the direction. For example,
                                        // with LeftPanelWidth 200 and a ghost 120 wide the
                                        // threshold is 370: a mouse left of it parks the ghost at
                                        // the right limit and sets speed -25, otherwise the ghost
                                        // is parked at the left limit with speed +25.
                                        if (pt.X < TleGraphics.instance.LeftPanelWidth + 50 + length)
                                        {
                                            //Scroll arrière
                                            xPos = TleGraphics.instance.LeftPanelWidth + TleGraphics.instance.TLWidth - length;
                                            // The speed is stored before m_ThreadScrollMRE is set,
                                            // so the new value is in place when the event is
                                            // signalled. The controller is also told to release
                                            // the now-line lock.
                                            m_ScrollSpeed = -25;
                                            m_ThreadScrollMRE.Set();
                                            m_controller.RaiseDisableLockNowLine();
                                        }
                                        else
                                        {
                                            //Scroll avant
                                            xPos = TleGraphics.instance.LeftPanelWidth;
                                            m_ScrollSpeed = 25;
                                            m_ThreadScrollMRE.Set();
                                            m_controller.RaiseDisableLockNowLine();
                                        }
                                    }
                                    else
                                    {
                                        // Converts the time-area coordinate to a draw-control
                                        // coordinate by adding the left panel width.
                                        xPos = TleGraphics.instance.LeftPanelWidth + xPos;
                                        // Keeps the whole ghost inside the time area and starts
                                        // forward scrolling. For example, with LeftPanelWidth 200,
                                        // TLWidth 800 and length 120, the limit is 880: a screen X
                                        // of 750 gives 950 and is clamped to 880 with speed +25.
                                        if (xPos > TleGraphics.instance.LeftPanelWidth + TleGraphics.instance.TLWidth - length)
                                        {
                                            xPos = TleGraphics.instance.LeftPanelWidth + TleGraphics.instance.TLWidth - length;
                                            m_ScrollSpeed = 25;
                                            m_ThreadScrollMRE.Set();
                                            m_controller.RaiseDisableLockNowLine();
                                        }
                                    }

                                    // Drawn twice at the same rectangle: first filled with the
                                    // action brush, then outlined in black. The height is one
                                    // pixel short of the sub-track so adjacent ghosts do not
                                    // touch.
                                    TleLibraryBitmaps.instance.DrawRoundedBlock(g, actionBrush, null, xPos,
                                        subTrackY, length, TleGraphics.instance.Tracks[listeRedPreview[index3].Track].subTracksHeights[listeRedPreview[index3].SubTrack] - 1);
                                    TleLibraryBitmaps.instance.DrawRoundedBlock(g, null, Pens.Black, xPos,
                                        subTrackY, length, TleGraphics.instance.Tracks[listeRedPreview[index3].Track].subTracksHeights[listeRedPreview[index3].SubTrack] - 1);


                                    // Labels appear only on sub-track 0, so a ghost spread over
                                    // several sub-tracks shows its name and time once, not on
                                    // every row.
                                    if (listeRedPreview[index3].SubTrack == 0)
                                    {
                                        //Affichage du nom de l'élément
                                        if (Ellipsis(g, TleGraphics.instance.Fonts[4], ref stringToDisplay, length))
                                            g.DrawString(stringToDisplay, TleGraphics.instance.Fonts[4], Brushes.Black,
                                                xPos + 4, subTrackY + 4);

                                        //Affichage du TC
                                        stringToDisplay = m_ActionObject.current.tc.ToString();
                                        // The timecode goes at the bottom-left, one font height
                                        // plus 4 pixels above the sub-track's bottom edge. Each
                                        // label is drawn only when Ellipsis returns true for the
                                        // ghost width; the string is passed by ref, so the text
                                        // drawn is whatever Ellipsis leaves in it.
                                        if (Ellipsis(g, TleGraphics.instance.Fonts[4], ref stringToDisplay, length))
                                            g.DrawString(stringToDisplay, TleGraphics.instance.Fonts[4], Brushes.Black,
                                                xPos + 4, subTrackY + TleGraphics.instance.Tracks[listeRedPreview[index3].Track].subTracksHeights[listeRedPreview[index3].SubTrack] - TleGraphics.instance.Fonts[4].Height - 4);
                                    }

                                    // Releases the per-entry brush before the next entry creates
                                    // its own.
                                    actionBrush.Dispose();
                                }
                            }
                        }
                    }
                    else if (TleGraphics.instance.Action == TleAction.NewSchedule && m_ActionObject.start != null && m_ActionObject.current != null &&
                        m_ActionObject.start.MousePtInTracksInit == true && m_ActionObject.current.MousePtInTracksInit == true)
                    {
                        // New-schedule branch: a range dragged on empty timeline is previewed on
                        // the start track, on selected tracks and on tracks synced with them.
                        trackTop = 0;
                        if (TleGraphics.instance.IsTrackVisible(m_ActionObject.start.track.track, out trackTop))
                        {
                            // Dragging leftwards is allowed. Swapping makes start always the
                            // earlier timecode, so the block is drawn from start to end whichever
                            // way the mouse moved.
                            if (m_ActionObject.current.tc >= m_ActionObject.start.tc)
                            {
                                end = m_ActionObject.current;
                                start = m_ActionObject.start;
                            }
                            else
                            {
                                start = m_ActionObject.current;
                                end = m_ActionObject.start;
                            }

                            listeRedPreview = new List<InternalEffectData>();
                            // The start track is appended to the selected tracks so the track
                            // under the mouse gets a preview even when unselected. If it was
                            // already selected it is processed twice and can yield repeated
                            // entries.
                            ltsel = m_model.Timeline.GetSelectedTracks();
                            ltsel.Add(m_ActionObject.start.track);
                            //On calcul les tracks pour lesquels il faut afficher un effet.
                            //faire une recherche sur toutes les tracks.
                            m_CurrentDestinationSourceItems.Clear();
                            foreach (TleTrackInstance ti in ltsel)
                            {
                                // Skips any instance whose track number does not index a non-null
                                // entry of TrackList.
                                if (m_model.Timeline.TrackList != null && m_model.Timeline.TrackList.Count > ti.track && m_model.Timeline.TrackList[ti.track] != null)
                                {
                                    // A track whose first Status is synced pulls in every other
                                    // track with a synced first Status and the same Group number.
                                    if (m_model.Timeline.TrackList[ti.track].Status[0].IsSync == true)
                                    {
                                        int Group = m_model.Timeline.TrackList[ti.track].Status[0].Group;
                                        for (int k = 0; k < m_model.Timeline.TrackList.Count; k++)
                                        {
                                            if (k != ti.track)
                                            {
                                                // Other tracks are also required to have at least
                                                // one Status entry before Status[0] is read.
                                                if (m_model.Timeline.TrackList[k].Status.Length > 0 && m_model.Timeline.TrackList[k].Status[0].IsSync == true && m_model.Timeline.TrackList[k].Status[0].Group == Group)
                                                {
                                                    for (int i = 0; i < m_model.Timeline.TrackList[k].SubTracks; i++)
                                                    {
                                                        // Without createInAllSubTrack only the same
                                                        // sub-track index is taken on linked tracks. For
                                                        // example, starting on sub-track 1 of a synced track
                                                        // in group 3 previews sub-track 1 of every other
                                                        // synced group-3 track.
                                                        if (m_ActionObject.createInAllSubTrack == false && i != ti.subTrack)
                                                            continue;

                                                        if (m_model.Timeline.VisibleTracks.Contains(new TleTrackInstance(m_model.Timeline.TrackList[k].Num, i)))
                                                        {
                                                            visTrackNum = 0;
                                                            if (TleGraphics.instance.IsSubTrackVisible(m_model.Timeline.TrackList[k].Num, i, out visTrackNum))
                                                            {
                                                                listeRedPreview.Add(new IngestScheduler.InternalEffectData(m_model.Timeline.TrackList[k].Num, i));
                                                            }
                                                        }

                                                        // The linked sub-track's source item becomes a
                                                        // destination even when it is not visible.
                                                        m_CurrentDestinationSourceItems.Add(m_model.Timeline.TrackList[k].ListSourceItem[i]);

                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // The track itself contributes either all of its sub-tracks or
                                    // only the instance's own sub-track.
                                    if (m_ActionObject.createInAllSubTrack == true)
                                    {
                                        for (subTrackNumber = 0; subTrackNumber < m_model.Timeline.TrackList[ti.track].SubTracks; subTrackNumber++)
                                        {
                                            if (m_model.Timeline.VisibleTracks.Contains(new TleTrackInstance(m_model.Timeline.TrackList[ti.track].Num, subTrackNumber)))
                                            {
                                                visTrackNum = 0;
                                                if (TleGraphics.instance.IsSubTrackVisible(m_model.Timeline.TrackList[ti.track].Num, subTrackNumber, out visTrackNum))
                                                {
                                                    listeRedPreview.Add(new IngestScheduler.InternalEffectData(m_model.Timeline.TrackList[ti.track].Num, subTrackNumber));
                                                }
                                            }
                                            m_CurrentDestinationSourceItems.Add(m_model.Timeline.TrackList[ti.track].ListSourceItem[subTrackNumber]);
                                        }
                                    }
                                    else
                                    {
                                        // This path skips the VisibleTracks test and relies only
                                        // on IsSubTrackVisible.
                                        if (TleGraphics.instance.IsSubTrackVisible(m_model.Timeline.TrackList[ti.track].Num, ti.subTrack, out visTrackNum))
                                        {
                                            listeRedPreview.Add(new IngestScheduler.InternalEffectData(m_model.Timeline.TrackList[ti.track].Num, ti.subTrack));
                                        }
                                        m_CurrentDestinationSourceItems.Add(m_model.Timeline.TrackList[ti.track].ListSourceItem[ti.subTrack]);
                                    }
                                }
                            }

                            // ENHMEDIA expansion: any ENHMEDIA sub-track already in the preview
                            // pulls in every other ENHMEDIA source item on the same track. All of
                            // them are previewed together.
                            _sourceItem = null;
                            isDouble = false;
                            // Count is re-read on every iteration, so entries appended below are
                            // visited too. The loop still ends because each visible ENHMEDIA
                            // sibling enters the preview list at most once, and later visits find
                            // it already present.
                            for (index = 0; index < listeRedPreview.Count; index++)
                            {
                                _sourceItem = m_model.Timeline.TrackList[listeRedPreview[index].Track].ListSourceItem[listeRedPreview[index].SubTrack];

                                // Only entries whose own source item is ENHMEDIA start an
                                // expansion.
                                if (_sourceItem.Type.Value != CIPRemoteConstants.SourceItemType.ENHMEDIA)
                                {
                                    continue;
                                }

                                // Scans every source item of the entry's track and considers only
                                // the ENHMEDIA ones.
                                for (subTrackIndex = 0; subTrackIndex < m_model.Timeline.TrackList[listeRedPreview[index].Track].ListSourceItem.Count; subTrackIndex++)
                                {
                                    isDouble = false;

                                    _sourceItem = m_model.Timeline.TrackList[listeRedPreview[index].Track].ListSourceItem[subTrackIndex];
                                    if (_sourceItem.Type.Value != CIPRemoteConstants.SourceItemType.ENHMEDIA)
                                    {
                                        continue;
                                    }

                                    // Linear search of the preview list for the same track and
                                    // sub-track. A pair already present is not added again.
                                    for (k3 = 0; k3 < listeRedPreview.Count; k3++)
                                    {
                                        if (listeRedPreview[k3].SubTrack == subTrackIndex && listeRedPreview[k3].Track == listeRedPreview[index].Track)
                                        {
                                            isDouble = true;
                                            break;
                                        }
                                    }

                                    // New siblings must also pass both visibility checks to be
                                    // drawn. The destination list receives them regardless.
                                    if (!isDouble)
                                    {
                                        if (m_model.Timeline.VisibleTracks.Contains(new TleTrackInstance(listeRedPreview[index].Track, subTrackIndex)))
                                        {
                                            visTrackNum = 0;
                                            if (TleGraphics.instance.IsSubTrackVisible(listeRedPreview[index].Track, subTrackIndex, out visTrackNum))
                                            {
                                                listeRedPreview.Add(new IngestScheduler.InternalEffectData(listeRedPreview[index].Track, subTrackIndex));
                                            }
                                        }

                                        m_CurrentDestinationSourceItems.Add(m_model.Timeline.TrackList[listeRedPreview[index].Track].ListSourceItem[subTrackIndex]);
                                    }
                                }
                            }

                            // visTrackNum is reused here as the loop index over the preview list.
                            // The out value written by the earlier visibility calls no longer
                            // matters.
                            for (visTrackNum = 0; visTrackNum < listeRedPreview.Count; visTrackNum++)
                            {
                                // The return value is ignored and only the out trackTop is used.
                                // The entry already passed IsSubTrackVisible when it was added.
                                TleGraphics.instance.IsTrackVisible(listeRedPreview[visTrackNum].Track, out trackTop);

                                actionBrush = new SolidBrush(Color.FromArgb(TleConfig.instance.ActionBlockAlpha, TleConfig.instance.ActionBlockColor));

                                // The Point holds a pair of screen X values, not a point: X is the
                                // range start and Y is the range end.
                                pt = new Point(TleZoom.instance.WorldXToScreenX(start.tc), TleZoom.instance.WorldXToScreenX(end.tc));

                                subTrackY = TleGraphics.instance.Tracks[listeRedPreview[visTrackNum].Track].GetSubTrackY(listeRedPreview[visTrackNum].SubTrack) + trackTop +
                                                    TleGraphics.instance.GetTrackYStart();

                                // Both ends are clamped to the time area. With LeftPanelWidth 200
                                // and TLWidth 800, a start of -40 gives 200 and an end of 500
                                // gives 700, so length is 500. An end of 900 is clamped to 1000.
                                pt.X = pt.X >= 0 ? TleGraphics.instance.LeftPanelWidth + pt.X : TleGraphics.instance.LeftPanelWidth;
                                pt.Y = pt.Y <= TleGraphics.instance.TLWidth ? pt.Y + TleGraphics.instance.LeftPanelWidth : TleGraphics.instance.LeftPanelWidth + TleGraphics.instance.TLWidth;

                                // If both ends lie past the right edge, the left value can exceed
                                // the clamped right one. The negative length is then raised to the
                                // minimum below.
                                length = pt.Y - pt.X;

                                if (length < TleLibraryBitmaps.ROUNDSIZE * 2)
                                    length = TleLibraryBitmaps.ROUNDSIZE * 2;

                                TleLibraryBitmaps.instance.DrawRoundedBlock(g, actionBrush, null, pt.X,
                                        subTrackY, length, TleGraphics.instance.Tracks[listeRedPreview[visTrackNum].Track].subTracksHeights[listeRedPreview[visTrackNum].SubTrack] - 1);
                                TleLibraryBitmaps.instance.DrawRoundedBlock(g, null, Pens.Black, pt.X,
                                        subTrackY, length, TleGraphics.instance.Tracks[listeRedPreview[visTrackNum].Track].subTracksHeights[listeRedPreview[visTrackNum].SubTrack] - 1);

                                // Start timecode goes at the bottom-left. Its measured width is
                                // kept so the end label gets only the space that is left.
                                stringToDisplay = start.tc.ToString();
                                stringLength = 0;
                                if (Ellipsis(g, TleGraphics.instance.Fonts[4], ref stringToDisplay, length))
                                {
                                    g.DrawString(stringToDisplay, TleGraphics.instance.Fonts[4], Brushes.Black,
                                    pt.X + 4, subTrackY + TleGraphics.instance.Tracks[listeRedPreview[visTrackNum].Track].subTracksHeights[listeRedPreview[visTrackNum].SubTrack] - TleGraphics.instance.Fonts[4].Height - 4);
                                	// stringLength stays 0 when the start label did not fit,
                                	// giving the end label the whole width.
                                	SizeF size = g.MeasureString(stringToDisplay, TleGraphics.instance.Fonts[4]);
                                    stringLength = Convert.ToInt32((size.Width));
                                }

                                stringToDisplay = end.tc.ToString();
                                // The end label's budget is the block width minus the start label
                                // minus a 4-pixel gap. For example, a length of 300 and a start
                                // label of 80 leave 216.
                                if (Ellipsis(g, TleGraphics.instance.Fonts[4], ref stringToDisplay, length - stringLength - 4))
                                {
                                    int x = pt.Y;
                                    SizeF size = g.MeasureString(stringToDisplay, TleGraphics.instance.Fonts[4]);
                                    // Right-aligns the end label 4 pixels inside the block's right
                                    // edge. For example, a right edge of 700 and a label 70 wide
                                    // draw at X 626.
                                    pt.Y = x - Convert.ToInt32(size.Width) - 4;
                                    g.DrawString(stringToDisplay, TleGraphics.instance.Fonts[4], Brushes.Black,
                                        pt.Y, subTrackY + TleGraphics.instance.Tracks[listeRedPreview[visTrackNum].Track].subTracksHeights[listeRedPreview[visTrackNum].SubTrack] - TleGraphics.instance.Fonts[4].Height - 4);
                                }

                                // Each preview entry owns its brush, released before the next one.
                                actionBrush.Dispose();
                            }
                        }
                    }
                    else if (TleGraphics.instance.Action == TleAction.ResizeLeft && m_ActionObject.start != null && m_ActionObject.current != null &&
                        m_ActionObject.start.MousePtInTracksInit == true && m_ActionObject.current.MousePtInTracksInit == true)
                    {
                        // Left-resize branch: the block runs from the mouse time to the clip's
                        // unchanged TCOut on every matching sub-track.
                        trackTop = 0;
                        if (TleGraphics.instance.IsTrackVisible(m_ActionObject.start.track.track, out trackTop))
                        {
                            listeRedPreview = new List<InternalEffectData>();

                            //Construction de la liste des éléments visuel sélectionné
                            srceItem = null;
                            forceToDest = false;
                            listSelectedItems = new List<AssetItem>();
                            m_CurrentDestinationSourceItems.Clear();
                            // Same clip scan as in the drag branch. It collects asset items that
                            // share the first selected clip's asset ID or its non-zero MSListID.
                            for (index = 0; index < m_model.Timeline.TrackList.Count; index++)
                            {
                                for (index2 = 0; index2 < m_model.Timeline.TrackList[index].Groups.Length; index2++)
                                {
                                    for (index3 = 0; index3 < m_model.Timeline.TrackList[index].Groups[index2].Count; index3++)
                                    {
                                        for (index4 = 0; index4 < m_model.Timeline.TrackList[index].Groups[index2][index3].Clips.Length; index4++)
                                        {
                                            if (((DataPrimitif<Asset>)m_model.Timeline.TrackList[index].Groups[index2][index3].Clips[index4].Block.IngestBlock.Asset).Value.ID.Value == ((DataPrimitif<Asset>)m_SelectedClips[0].Block.IngestBlock.Asset).Value.ID.Value ||
                                                (((DataPrimitif<Asset>)m_SelectedClips[0].Block.IngestBlock.Asset).Value.MSListID.Value != 0 &&
                                                ((DataPrimitif<Asset>)m_model.Timeline.TrackList[index].Groups[index2][index3].Clips[index4].Block.IngestBlock.Asset).Value.MSListID.Value == ((DataPrimitif<Asset>)m_SelectedClips[0].Block.IngestBlock.Asset).Value.MSListID.Value))
                                            {
                                                if (((DataPrimitif<Asset>)m_SelectedClips[0].Block.IngestBlock.Asset).Value.MSListID.Value != 0)
                                                {
                                                    forceToDest = true;
                                                }
                                                listSelectedItems.Add(((DataPrimitif<AssetItem>)m_model.Timeline.TrackList[index].Groups[index2][index3].Clips[index4].Block.IngestBlock.AssetItem));
                                            }
                                        }
                                    }
                                }
                            }

                            // Same kind, mode and media-item matching as a same-track drag,
                            // applied over every track, so all linked sub-tracks show the resize
                            // together.
                            for (index = 0; index < m_model.Timeline.TrackList.Count; index++)
                            {
                                for (index3 = 0; index3 < listSelectedItems.Count; index3++)
                                {
                                    for (index2 = 0; index2 < m_model.Timeline.TrackList[index].ListSourceItem.Count; index2++)
                                    {
                                        srceItem = m_model.Timeline.TrackList[index].ListSourceItem[index2];
                                        if (((listSelectedItems[index3].Type.Value == CIPRemoteConstants.AssetItemType.STREAM && ((SourceItem)srceItem).Type.Value == CIPRemoteConstants.SourceItemType.STREAMPLAYER) ||
                                            (listSelectedItems[index3].Type.Value == CIPRemoteConstants.AssetItemType.MEDIA && ((SourceItem)srceItem).Type.Value == CIPRemoteConstants.SourceItemType.ENHMEDIA)) &&
                                            (listSelectedItems[index3].Mode.Value == ((SourceItem)srceItem).Mode.Value) &&
                                            (listSelectedItems[index3].MediaItemID.Value == srceItem.CurrentMediaItemID.Value))
                                        {
                                            if (m_model.Timeline.VisibleTracks.Contains(new TleTrackInstance(index, index2)))
                                            {
                                                visTrackNum = 0;
                                                if (TleGraphics.instance.IsSubTrackVisible(index, index2, out visTrackNum))
                                                {
                                                    listeRedPreview.Add(new IngestScheduler.InternalEffectData(index, index2));
                                                }
                                            }

                                            m_CurrentDestinationSourceItems.Add(srceItem);
                                        }
                                    }
                                }
                            }

                            for (visTrackNum = 0; visTrackNum < listeRedPreview.Count; visTrackNum++)
                            {
                                if (TleGraphics.instance.IsTrackVisible(listeRedPreview[visTrackNum].Track, out trackTop))
                                {
                                    actionBrush = new SolidBrush(Color.FromArgb(TleConfig.instance.ActionBlockAlpha, TleConfig.instance.ActionBlockColor));

                                    // Only the left edge follows the mouse. The right edge stays
                                    // on the clip's TCOut.
                                    pt = new Point(TleZoom.instance.WorldXToScreenX(m_ActionObject.current.tc), TleZoom.instance.WorldXToScreenX(m_ActionObject.clip.TCOut));

                                    subTrackY = TleGraphics.instance.Tracks[listeRedPreview[visTrackNum].Track].GetSubTrackY(listeRedPreview[visTrackNum].SubTrack) + trackTop +
                                                        TleGraphics.instance.GetTrackYStart();

                                    // Clamped exactly as in the new-schedule branch: the left end
                                    // never goes before the time area, and the right end never
                                    // goes past its limit.
                                    pt.X = pt.X >= 0 ? TleGraphics.instance.LeftPanelWidth + pt.X : TleGraphics.instance.LeftPanelWidth;
                                    pt.Y = pt.Y <= TleGraphics.instance.TLWidth ? pt.Y + TleGraphics.instance.LeftPanelWidth : TleGraphics.instance.LeftPanelWidth + TleGraphics.instance.TLWidth;

                                    length = pt.Y - pt.X;

                                    if (length < TleLibraryBitmaps.ROUNDSIZE * 2)
                                        length = TleLibraryBitmaps.ROUNDSIZE * 2;

                                    TleLibraryBitmaps.instance.DrawRoundedBlock(g, actionBrush, null, pt.X,
                                            subTrackY, length, TleGraphics.instance.Tracks[listeRedPreview[visTrackNum].Track].subTracksHeights[listeRedPreview[visTrackNum].SubTrack] - 1);
                                    TleLibraryBitmaps.instance.DrawRoundedBlock(g, null, Pens.Black, pt.X,
                                            subTrackY, length, TleGraphics.instance.Tracks[listeRedPreview[visTrackNum].Track].subTracksHeights[listeRedPreview[visTrackNum].SubTrack] - 1);

                                    // Unlike the new-schedule preview, the timecodes are drawn
                                    // only on sub-track 0.
                                    if (listeRedPreview[visTrackNum].SubTrack == 0)
                                    {
                                        stringToDisplay = m_ActionObject.current.tc.ToString();
                                        stringLength = 0;

                                        if (Ellipsis(g, TleGraphics.instance.Fonts[4], ref stringToDisplay, length))
                                        {
                                            g.DrawString(stringToDisplay, TleGraphics.instance.Fonts[4], Brushes.Black,
                                                pt.X + 4, subTrackY + TleGraphics.instance.Tracks[listeRedPreview[visTrackNum].Track].subTracksHeights[listeRedPreview[visTrackNum].SubTrack] - TleGraphics.instance.Fonts[4].Height - 4);

                                            SizeF size = g.MeasureString(stringToDisplay, TleGraphics.instance.Fonts[4]);
                                            stringLength = Convert.ToInt32((size.Width));
                                        }

                                        stringToDisplay = m_ActionObject.clip.TCOut.ToString();
                                        // The TCOut label is right-aligned with whatever width
                                        // remains after the left label and a 4-pixel gap.
                                        if (Ellipsis(g, TleGraphics.instance.Fonts[4], ref stringToDisplay, length - stringLength - 4))
                                        {
                                            int x = pt.Y;
                                            SizeF size = g.MeasureString(stringToDisplay, TleGraphics.instance.Fonts[4]);
                                            pt.Y = x - Convert.ToInt32(size.Width) - 4;
                                            g.DrawString(stringToDisplay, TleGraphics.instance.Fonts[4], Brushes.Black,
                                                pt.Y, subTrackY + TleGraphics.instance.Tracks[listeRedPreview[visTrackNum].Track].subTracksHeights[listeRedPreview[visTrackNum].SubTrack] - TleGraphics.instance.Fonts[4].Height - 4);
                                        }
                                    }

                                    actionBrush.Dispose();
                                }
                            }
                        }
                    }
                    else if (TleGraphics.instance.Action == TleAction.ResizeRight && m_ActionObject.start != null && m_ActionObject.current != null &&
                        m_ActionObject.start.MousePtInTracksInit == true && m_ActionObject.current.MousePtInTracksInit == true)
                    {
                        // Right-resize branch: the block runs from the clip's unchanged TCIn to
                        // the mouse time. It is otherwise the same as the left-resize branch.
                        trackTop = 0;
                        if (TleGraphics.instance.IsTrackVisible(m_ActionObject.start.track.track, out trackTop))
                        {
                            listeRedPreview = new List<InternalEffectData>();

                            //Construction de la liste des éléments visuel sélectionné
                            srceItem = null;
                            forceToDest = false;
                            listSelectedItems = new List<AssetItem>();
                            m_CurrentDestinationSourceItems.Clear();
                            for (index = 0; index < m_model.Timeline.TrackList.Count; index++)
                            {
                                for (index2 = 0; index2 < m_model.Timeline.TrackList[index].Groups.Length; index2++)
                                {
                                    for (index3 = 0; index3 < m_model.Timeline.TrackList[index].Groups[index2].Count; index3++)
                                    {
                                        for (index4 = 0; index4 < m_model.Timeline.TrackList[index].Groups[index2][index3].Clips.Length; index4++)
                                        {
                                            if (((DataPrimitif<Asset>)m_model.Timeline.TrackList[index].Groups[index2][index3].Clips[index4].Block.IngestBlock.Asset).Value.ID.Value == ((DataPrimitif<Asset>)m_SelectedClips[0].Block.IngestBlock.Asset).Value.ID.Value ||
                                                (((DataPrimitif<Asset>)m_SelectedClips[0].Block.IngestBlock.Asset).Value.MSListID.Value != 0 &&
                                                ((DataPrimitif<Asset>)m_model.Timeline.TrackList[index].Groups[index2][index3].Clips[index4].Block.IngestBlock.Asset).Value.MSListID.Value == ((DataPrimitif<Asset>)m_SelectedClips[0].Block.IngestBlock.Asset).Value.MSListID.Value))
                                            {
                                                if (((DataPrimitif<Asset>)m_SelectedClips[0].Block.IngestBlock.Asset).Value.MSListID.Value != 0)
                                                {
                                                    forceToDest = true;
                                                }
                                                listSelectedItems.Add(((DataPrimitif<AssetItem>)m_model.Timeline.TrackList[index].Groups[index2][index3].Clips[index4].Block.IngestBlock.AssetItem));
                                            }
                                        }
                                    }
                                }
                            }


                            // Same matching rules as the left-resize branch, so every linked
                            // sub-track previews the same right edge.
                            for (index = 0; index < m_model.Timeline.TrackList.Count; index++)
                            {
                                for (index3 = 0; index3 < listSelectedItems.Count; index3++)
                                {
                                    for (index2 = 0; index2 < m_model.Timeline.TrackList[index].ListSourceItem.Count; index2++)
                                    {
                                        srceItem = m_model.Timeline.TrackList[index].ListSourceItem[index2];
                                        if (((listSelectedItems[index3].Type.Value == CIPRemoteConstants.AssetItemType.STREAM && ((SourceItem)srceItem).Type.Value == CIPRemoteConstants.SourceItemType.STREAMPLAYER) ||
                                            (listSelectedItems[index3].Type.Value == CIPRemoteConstants.AssetItemType.MEDIA && ((SourceItem)srceItem).Type.Value == CIPRemoteConstants.SourceItemType.ENHMEDIA)) &&
                                            (listSelectedItems[index3].Mode.Value == ((SourceItem)srceItem).Mode.Value) &&
                                            (listSelectedItems[index3].MediaItemID.Value == srceItem.CurrentMediaItemID.Value))
                                        {
                                            if (m_model.Timeline.VisibleTracks.Contains(new TleTrackInstance(index, index2)))
                                            {
                                                visTrackNum = 0;
                                                if (TleGraphics.instance.IsSubTrackVisible(index, index2, out visTrackNum))
                                                {
                                                    listeRedPreview.Add(new IngestScheduler.InternalEffectData(index, index2));
                                                }
                                            }

                                            m_CurrentDestinationSourceItems.Add(srceItem);
                                        }
                                    }
                                }
                            }


                            for (visTrackNum = 0; visTrackNum < listeRedPreview.Count; visTrackNum++)
                            {
                                if (TleGraphics.instance.IsTrackVisible(listeRedPreview[visTrackNum].Track, out trackTop))
                                {
                                    actionBrush = new SolidBrush(Color.FromArgb(TleConfig.instance.ActionBlockAlpha, TleConfig.instance.ActionBlockColor));

                                    // The left edge stays on TCIn and the right edge follows
                                    // current.tc.
                                    pt = new Point(TleZoom.instance.WorldXToScreenX(m_ActionObject.clip.TCIn), TleZoom.instance.WorldXToScreenX(m_ActionObject.current.tc));

                                    subTrackY = TleGraphics.instance.Tracks[listeRedPreview[visTrackNum].Track].GetSubTrackY(listeRedPreview[visTrackNum].SubTrack) + trackTop +
                                                        TleGraphics.instance.GetTrackYStart();

                                    pt.X = pt.X >= 0 ? TleGraphics.instance.LeftPanelWidth + pt.X : TleGraphics.instance.LeftPanelWidth;
                                    pt.Y = pt.Y <= TleGraphics.instance.TLWidth ? pt.Y + TleGraphics.instance.LeftPanelWidth : TleGraphics.instance.LeftPanelWidth + TleGraphics.instance.TLWidth;

                                    length = pt.Y - pt.X;

                                    if (length < TleLibraryBitmaps.ROUNDSIZE * 2)
                                        length = TleLibraryBitmaps.ROUNDSIZE * 2;

                                    TleLibraryBitmaps.instance.DrawRoundedBlock(g, actionBrush, null, pt.X,
                                            subTrackY, length, TleGraphics.instance.Tracks[listeRedPreview[visTrackNum].Track].subTracksHeights[listeRedPreview[visTrackNum].SubTrack] - 1);
                                    TleLibraryBitmaps.instance.DrawRoundedBlock(g, null, Pens.Black, pt.X,
                                            subTrackY, length, TleGraphics.instance.Tracks[listeRedPreview[visTrackNum].Track].subTracksHeights[listeRedPreview[visTrackNum].SubTrack] - 1);

                                    // The TCIn label is drawn at the bottom-left and the mouse
                                    // timecode right-aligned beside it, only on sub-track 0.
                                    if (listeRedPreview[visTrackNum].SubTrack == 0)
                                    {
                                        stringToDisplay = m_ActionObject.clip.TCIn.ToString();
                                        stringLength = 0;

                                        if (Ellipsis(g, TleGraphics.instance.Fonts[4], ref stringToDisplay, length))
                                        {
                                            g.DrawString(stringToDisplay, TleGraphics.instance.Fonts[4], Brushes.Black,
                                                pt.X + 4, subTrackY + TleGraphics.instance.Tracks[listeRedPreview[visTrackNum].Track].subTracksHeights[listeRedPreview[visTrackNum].SubTrack] - TleGraphics.instance.Fonts[4].Height - 4);

                                            SizeF size = g.MeasureString(stringToDisplay, TleGraphics.instance.Fonts[4]);
                                            stringLength = Convert.ToInt32((size.Width));
                                        }

                                        stringToDisplay = m_ActionObject.current.tc.ToString();
                                        if (Ellipsis(g, TleGraphics.instance.Fonts[4], ref stringToDisplay, length - stringLength - 4))
                                        {
                                            int x = pt.Y;
                                            SizeF size = g.MeasureString(stringToDisplay, TleGraphics.instance.Fonts[4]);
                                            pt.Y = x - Convert.ToInt32(size.Width) - 4;
                                            g.DrawString(stringToDisplay, TleGraphics.instance.Fonts[4], Brushes.Black,
                                                pt.Y, subTrackY + TleGraphics.instance.Tracks[listeRedPreview[visTrackNum].Track].subTracksHeights[listeRedPreview[visTrackNum].SubTrack] - TleGraphics.instance.Fonts[4].Height - 4);
                                        }
                                    }

                                    actionBrush.Dispose();
                                }
                            }
                        }
                    }

                    // Disposed inside the lock once all drawing is done. The finally block covers
                    // exits by exception.
                    g.Dispose();
                }

                // Reached only when the locked block ran to the end without throwing.
                _Return = TleReturnCode.Success;
            }
            catch (Exception e)
            {
                // Any failure during the repaint, such as an indexing error in the model walks, is
                // logged under m_LogType instead of being thrown to the caller.
                Log.CLog.Log.AddException(m_LogType, e);
                _Return = TleReturnCode.Failed;
            }
            finally
            {
                // Releases the Graphics when the body threw before reaching its own Dispose call.
                if (g != null)
                {
                    g.Dispose();
                    g = null;
                }
            }
            // Callers get Success or Failed and never an exception from this method.
            return _Return;
        }
        #endregion
    }
}
