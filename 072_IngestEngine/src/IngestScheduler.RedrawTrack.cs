/*
 * Redraws one track of the ingest timeline into the cached bitmaps held in
 * TleGraphics.instance.Tracks. Those bitmaps are the left panel (label, status, gang and checkbox
 * icons), the right panel (start and stop record controls and a capacity readout), and one
 * transparent bitmap per subtrack for the clip blocks. The three boolean flags choose which of
 * these areas are repainted. Each Graphics object is opened on a cached bitmap and released in the
 * finally block. The center pass converts clips to screen x ranges through TleZoom, merges
 * overlapping narrow clips into group blocks, and copies missing subtrack clips onto subtrack 0 as
 * virtual clips. It then draws each block and records it in the track's Groups list, all under
 * m_LockObject, with the outcome returned as a TleReturnCode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using CLog = Log.CLog;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using IpdDataObject;
using IngestObject;
using LorviDor;
using IngestController;
using RenlaNix;
using StatusPollingII;
using UserManager;
using IngestEngine;

using IpdGraphics;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestEngine
{
    /// <summary>
    /// TimeLine engine responsible to manage all timeline stuff ...
    /// </summary>


    public partial class IngestScheduler : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Redraw a track in IngestScheduler
        /// </summary>
        /// <param name="_track"></param>
        /// <param name="_redrawLeft"></param>
        /// <param name="_redrawRight"></param>
        /// <param name="_redrawCenter"></param>
        internal TleReturnCode RedrawTrack(int _track, bool _redrawLeft, bool _redrawRight, bool _redrawCenter)
        {
            // These are declared outside the try so the finally block can dispose whichever
            // Graphics objects were actually created, even when drawing throws or returns early. A
            // null value means the matching area was not requested.
            Graphics graphLeft = null;
            Graphics graphRight = null;
            Graphics graphMain = null;
            List<Graphics> graphMainSubTracks = null;

            try
            {
                // All reads of the model and all writes to the shared TleGraphics bitmaps, the
                // Groups lists, the statusChanged flags and the IsLabelVisible flags happen under
                // m_LockObject. A redraw therefore cannot interleave with other code that takes
                // the same lock.
                lock (m_LockObject)
                {
                    #region Draw Variables declaration
                    // The model's track list and the TleGraphics track array are indexed by the
                    // same _track value. The two checks below handle the cases where they differ
                    // in length.
                    TleTimeLine timeLine = m_model.Timeline;
                    List<TleTrack> tracks = timeLine.TrackList;
                    graphMainSubTracks = new List<Graphics>();
                    // For the subtrack being processed, collects the visible clips that also
                    // appear in m_SelectedClips. The list is cleared for every subtrack and copied
                    // into selectedClipsList before it is reused.
                    List<TleClip> selectedClips = new List<TleClip>();

                    // _track equal to or above Tracks.Length, or below zero, returns BadIndex.
                    if (_track < 0 || _track >= TleGraphics.instance.Tracks.Length)
                        return TleReturnCode.BadIndex;

                    // A graphics slot can exist for an index the model's track list does not
                    // reach. That case counts as success with nothing drawn, and
                    // graphMainSubTracks is still empty when the finally block runs.
                    if (_track >= tracks.Count)
                        return TleReturnCode.Success;

                    if (_redrawCenter)
                    {
                        // Prepare the main subtracks where the clips will be drawn
                        for (int subTrack = 0; subTrack < tracks[_track].SubTracks; subTrack++)
                        {
                            // One Graphics object is added per subtrack, in order, so
                            // graphMainSubTracks[n] always belongs to subtrack n. Later loops
                            // index it by subtrack number, including subtracks that are not
                            // displayed.
                            graphMainSubTracks.Add(Graphics.FromImage(TleGraphics.instance.Tracks[_track].subTracks[subTrack]));

                            // Check if the subtrack backgroung that indicates the status of the track has changed
                            if (TleGraphics.instance.Tracks[_track].statusChanged[subTrack])
                            {
                                // The background bitmap is repainted only when statusChanged is
                                // set for this subtrack, and the flag is then cleared so later
                                // redraws skip it. graphMain is disposed and nulled at once
                                // because the same variable is reused for the clip bitmaps in the
                                // center pass.
                                graphMain = Graphics.FromImage(TleGraphics.instance.Tracks[_track].subTracksBackground[subTrack]);

                                Color backGrColor = Color.DarkGray;

                                TleGraphics.instance.Clear(graphMain, TleGraphics.instance.Tracks[_track].width, TleGraphics.instance.Tracks[_track].subTracksHeights[subTrack], backGrColor);
                                graphMain.Dispose();
                                graphMain = null;

                                TleGraphics.instance.Tracks[_track].statusChanged[subTrack] = false;
                            }

                            // Every block is redrawn from scratch on each center redraw, so the
                            // clip layer is wiped to fully transparent before the clip passes
                            // below.
                            graphMainSubTracks[subTrack].Clear(Color.Transparent);   // For Transparent
                        }
                    }

                    // The left and right Graphics objects are created only when requested. Every
                    // later use of graphLeft or graphRight sits behind the same flag, so neither
                    // is touched while null.
                    if (_redrawLeft)
                    {
                        graphLeft = Graphics.FromImage(TleGraphics.instance.Tracks[_track].leftPanel);
                    }

                    if (_redrawRight)
                    {
                        graphRight = Graphics.FromImage(TleGraphics.instance.Tracks[_track].rightPanel);
                    }

                    // Width is the full timeline width in pixels. Height is overwritten with each
                    // subtrack's height before every InternalDraw call that uses it.
                    Size size = new Size(TleGraphics.instance.TLWidth, 0);
                    // Each TleClipPixel stores a clip with its screen start in point.X and its
                    // screen end in point.Y. totalClipPointBounds holds narrow clips that may
                    // merge into group blocks. SmallClipPointBounds holds blocks drawn one clip at
                    // a time, meaning wide clips plus narrow ones left alone after grouping.
                    // LeftMarginRoundedClipPointBounds holds Carted clips that get an extra
                    // outline.
                    List<TleClipPixel> totalClipPointBounds = new List<TleClipPixel>();
                    List<TleClipPixel> SmallClipPointBounds = new List<TleClipPixel>();
                    List<TleClipPixel> LeftMarginRoundedClipPointBounds = new List<TleClipPixel>();

                    // Get Zoom Points ....
                    ulong x, X;
                    // The zoom points are only checked at the start of the center pass. There,
                    // ulong.MaxValue in either one ends the call with BadIndex.
                    TleZoom.instance.GetZoomPoints(out x, out X);
                    // End...

                    int trackTotalHeight = TleGraphics.instance.Tracks[_track].GetTotalHeight();
                    // The left width drops the gap between tracks; the right width drops that gap
                    // and also VScrollHeight. The backgrounds and frames drawn below use these
                    // reduced widths.
                    int leftPanelWidth = TleGraphics.instance.LeftPanelWidth - TleGraphics.instance.GapBetweenTracks;
                    int rightPanelWidth = TleGraphics.instance.RightPanelWidth - TleGraphics.instance.GapBetweenTracks - TleGraphics.instance.VScrollHeight;

                    #endregion Draw Variables declaration

                    #region Draw Left Panel

                    if (_redrawLeft)
                    {
                        // The panel is cleared, filled with the configured back colour down to
                        // GetTotalHeight(), then framed. The frame uses width minus one and height
                        // minus one because GDI+ DrawRectangle covers one pixel more than the size
                        // it is given.
                        graphLeft.Clear(Color.Transparent);
                        using (SolidBrush backBrush = new SolidBrush(TleConfig.instance.BackColor))
                            graphLeft.FillRectangle(backBrush, 0, 0, leftPanelWidth, trackTotalHeight);
                        graphLeft.DrawRectangle(Pens.Black, 0, 0, leftPanelWidth - 1, trackTotalHeight - 1);

                        // The on-tape icon is shown once if any entry of the Status array has the
                        // OnTape flag set. Both sides are cast to byte before comparing, null
                        // entries are skipped, and the scan stops at the first match.
                        bool onTape = false;
                        for (int status = 0; tracks[_track].Status != null && status < tracks[_track].Status.Length; status++)
                        {
                            if (tracks[_track].Status != null && tracks[_track].Status[status] != null)
                                if ((byte)(tracks[_track].Status[status].Status & SourceItemState.OnTape) == (byte)SourceItemState.OnTape)
                                {
                                    onTape = true;
                                    break;
                                }
                        }

                        int xpos = 0;
                        // Icons are laid out left to right, and xpos tracks the next free x
                        // position. For example, with a 16-pixel-wide on-tape bitmap xpos becomes
                        // 5 + 16 + 5 = 26, so the gang icon starts there. Without the on-tape icon
                        // it starts at 0.
                        if (onTape)
                        {
                            Bitmap bitmap = TleLibraryBitmaps.instance.GetStatusBitmap(SourceItemState.OnTape);
                            graphLeft.DrawImageUnscaled(bitmap, 5, TleGraphics.instance.Fonts[5].Height + 12);
                            xpos = 5 + bitmap.Width + 5;
                        }

                        // Gang icons depend on the first status entry only, and need both Status
                        // and Status[0] to be non-null. After the gang icon, each character of
                        // Group's string form that parses as a digit draws the matching group
                        // icon. A Group whose string form is "12" draws icons 1 then 2; any other
                        // character is skipped and moves xpos by nothing.
                        if ((tracks[_track].Status != null && tracks[_track].Status[0] != null) && tracks[_track].Status[0].IsSync)
                        {
                            Bitmap bitmapTmp = TleLibraryBitmaps.instance.GetGangIcon();
                            Bitmap bitmapGangTmp = null;
                            graphLeft.DrawImageUnscaled(bitmapTmp, xpos, TleGraphics.instance.Fonts[5].Height + 10);
                            xpos += 5 + bitmapTmp.Width + 2;
                            string gang = tracks[_track].Status[0].Group.ToString();
                            {
                                if (gang != null && gang.Length != 0)
                                {
                                    foreach (char t in gang)
                                    {
                                        int i;
                                        if (Int32.TryParse(t.ToString(), out i))
                                        {
                                            bitmapGangTmp = TleLibraryBitmaps.instance.GetGroupIcon(i);
                                            graphLeft.DrawImageUnscaled(bitmapGangTmp, xpos, TleGraphics.instance.Fonts[5].Height + 12);
                                            xpos += bitmapGangTmp.Width;
                                        }
                                    }
                                }
                            }
                        }

                        // The checkbox bitmap reflects tracks[_track].Checked and is drawn at the
                        // per-track checkBoxRect. The node bitmap below reflects Expanded and is
                        // drawn only when HasNode() is true.
                        graphLeft.DrawImageUnscaled(TleLibraryBitmaps.instance.GetCheckedBitmap(tracks[_track].Checked), TleGraphics.instance.Tracks[_track].checkBoxRect);

                        // Draw a trangle if the track is a group
                        if (tracks[_track].HasNode())
                            graphLeft.DrawImageUnscaled(TleLibraryBitmaps.instance.GetNodeBitmap(tracks[_track].Expanded), TleGraphics.instance.Tracks[_track].nodeRect);




                        // If it's a virtual channel we add the parent name in front 
                        if (tracks[_track].SourceCtrl.CurrentSourceItems[0].DefaultName.Value != "")
                        {
                            // The first current source item's DefaultName, when non-empty, is
                            // drawn in parentheses, 30 pixels right of and 5 pixels above the node
                            // rectangle's corner.
                            graphLeft.DrawString("(" + tracks[_track].SourceCtrl.CurrentSourceItems[0].DefaultName.Value + ")", TleGraphics.instance.Fonts[5], Brushes.Black, TleGraphics.instance.Tracks[_track].nodeRect.X + 30, TleGraphics.instance.Tracks[_track].nodeRect.Y - 5);
                        }


                    }
                    #endregion Draw Left Panel

                    #region Draw Right Panel

                    if (_redrawRight)
                    {
                        // The right panel repeats the left panel's clear, fill and frame. It
                        // starts GapBetweenTracks pixels in along x, so its background and frame
                        // are shifted right by the gap.
                        graphRight.Clear(Color.Transparent);
                        using (SolidBrush backBrush = new SolidBrush(TleConfig.instance.BackColor))
                            graphRight.FillRectangle(backBrush, TleGraphics.instance.GapBetweenTracks + 0, 0, rightPanelWidth, trackTotalHeight);
                        graphRight.DrawRectangle(Pens.Black, TleGraphics.instance.GapBetweenTracks + 0, 0, rightPanelWidth - 1, trackTotalHeight - 1);
                    }

                    #endregion Draw Right Panel

                    #region Draw Sub Tracks


                    // GENERATION DES EVENEMENTS A DESSINER 
                    for (int subTrack = 0; subTrack < tracks[_track].SubTracks; subTrack++)
                    {
                        // Panel content is drawn only for displayed subtracks. subTrackStartY is
                        // the subtrack's y offset inside the track, shared by the left and right
                        // panels.
                        if (TleGraphics.instance.Tracks[_track].IsSubTrackDisplayed(subTrack))
                        {
                            Size picSize = new Size();
                            SizeF imgSize = new SizeF();
                            Rectangle smallRect;
                            int subTrackStartY = TleGraphics.instance.Tracks[_track].GetSubTrackY(subTrack);
                            if (_redrawLeft)
                            {
                                #region Redraw Left
                                // Subtrack 0 shows the track label in Fonts[0] at x = 20. The
                                // width given to Ellipsis leaves room for the status rectangle,
                                // the checkbox rectangle and 20 more pixels.
                                if (subTrack == 0)
                                {
                                    string text = tracks[_track].Label[subTrack].Trim();
                                    // Ellipsis may shorten the text through ref; when it returns
                                    // false, the label is not drawn and IsLabelVisible is left
                                    // unchanged. A result ending in "..." marks the label as not
                                    // fully visible, which also happens when the label text itself
                                    // already ends with three dots.
                                    if (Ellipsis(graphLeft, TleGraphics.instance.Fonts[0], ref text, TleGraphics.instance.LeftPanelWidth - TleGraphics.instance.Tracks[_track].statusRect.Width - TleGraphics.instance.Tracks[_track].checkBoxRect.Width - 20))
                                    {
                                        if (text.EndsWith("..."))
                                        {
                                            timeLine.TrackList[_track].IsLabelVisible[subTrack] = false;
                                        }
                                        else
                                        {
                                            timeLine.TrackList[_track].IsLabelVisible[subTrack] = true;
                                        }
                                        // Red text marks a subtrack in error state. For the other
                                        // subtracks below, LabelError also turns the text red.
                                        if (!(tracks[_track].IsSubTrackInErrorState(subTrack)))
                                            graphLeft.DrawString(text, TleGraphics.instance.Fonts[0], Brushes.Black, 20, subTrackStartY + 4);
                                        else
                                            using (SolidBrush redBrush = new SolidBrush(RenlaNix.IpdColors.Red))
                                                graphLeft.DrawString(text, TleGraphics.instance.Fonts[0], redBrush, 20, subTrackStartY + 4);

                                    }


                                }
                                else
                                {
                                    // Other subtracks draw a button image starting at x = 35 and
                                    // ending 36 pixels short of the panel's right edge, three
                                    // pixels shorter than the subtrack. With a LeftPanelWidth of
                                    // 200 and a 30-pixel subtrack, the button is 129 by 27 pixels.
                                    int width = 35;
                                    picSize = new Size(TleGraphics.instance.LeftPanelWidth - width - 36, TleGraphics.instance.Tracks[_track].subTracksHeights[subTrack] - 3);
                                    graphLeft.DrawImageUnscaled(TleLibraryBitmaps.instance.GetSubTrackButton(picSize), width, subTrackStartY);

                                    string text = tracks[_track].Label[subTrack].Trim();
                                    // The text is measured after shortening so it can be
                                    // right-aligned 4 pixels inside the button and centred
                                    // vertically. That gives x = 35 + picSize.Width - text width -
                                    // 4 and y = subTrackStartY + picSize.Height / 2 - text height
                                    // / 2. The IsLabelVisible rule matches subtrack 0.
                                    if (Ellipsis(graphLeft, TleGraphics.instance.Fonts[1], ref text, picSize.Width - 4))
                                    {
                                        // Get a suitable size that will fit with ellipsis
                                        imgSize = graphLeft.MeasureString(text, TleGraphics.instance.Fonts[1]);
                                        if (text.EndsWith("..."))
                                        {
                                            timeLine.TrackList[_track].IsLabelVisible[subTrack] = false;
                                        }
                                        else
                                        {
                                            timeLine.TrackList[_track].IsLabelVisible[subTrack] = true;
                                        }
                                        if (!(tracks[_track].IsSubTrackInErrorState(subTrack)) && !tracks[_track].LabelError[subTrack])
                                            graphLeft.DrawString(text, TleGraphics.instance.Fonts[1], Brushes.Black, width + picSize.Width - (int)imgSize.Width - 4, subTrackStartY + (picSize.Height / 2) - (int)(imgSize.Height / 2));
                                        else
                                            using (SolidBrush redBrush = new SolidBrush(RenlaNix.IpdColors.Red))
                                                graphLeft.DrawString(text, TleGraphics.instance.Fonts[1], redBrush, width + picSize.Width - (int)imgSize.Width - 4, subTrackStartY + (picSize.Height / 2) - (int)(imgSize.Height / 2));
                                    }
                                }

                                // The status rectangle comes from GetRect with statusRect and
                                // subTrackStartY. Subtrack 0 draws its status into that rectangle.
                                // Other subtracks reuse only its X and take the label's vertical
                                // centre from picSize and imgSize; imgSize stays zero in this
                                // iteration when Ellipsis returned false.
                                smallRect = TleGraphics.instance.GetRect(TleGraphics.instance.Tracks[_track].statusRect, 0, subTrackStartY);

                                // Draw Items for subtracks

                                // Draw Status
                                if (tracks[_track].Status != null && tracks[_track].Status[subTrack] != null)
                                {
                                    if (subTrack == 0)
                                    {
                                        graphLeft.DrawImageUnscaled(TleLibraryBitmaps.instance.GetStatusBitmap(tracks[_track].Status[subTrack].Status), smallRect);
                                    }
                                    else
                                    {//  ajout de source status ext2 et ext3, not base sur l'objet sousource
                                        // Non-zero subtracks whose source item is VirtualPrimary
                                        // skip the status bitmap. The block below gives exactly
                                        // those subtracks a stream status bitmap, built from
                                        // StreamStatus and Online, in the same spot.
                                        if (((SourceItem)tracks[_track].ListSourceItem[subTrack]).Type.Value != CIPRemoteConstants.SourceItemType.VirtualPrimary)
                                        {
                                            graphLeft.DrawImageUnscaled(TleLibraryBitmaps.instance.GetStatusBitmap(tracks[_track].Status[subTrack].Status), smallRect.X, (int)(subTrackStartY + (picSize.Height / 2) - (int)(imgSize.Height / 2)));
                                        }
                                    }
                                }

                                // If it's a sub track
                                if (subTrack != 0)
                                {
                                    if (((SourceItem)tracks[_track].ListSourceItem[subTrack]).Type.Value == CIPRemoteConstants.SourceItemType.VirtualPrimary)
                                    {
                                        // Draw the voice input, output
                                        graphLeft.DrawImageUnscaled(TleLibraryBitmaps.instance.GetStreamStatusBitmap(tracks[_track].ListSourceItem[subTrack].StreamStatus.Value, ((SourceItem)tracks[_track].ListSourceItem[subTrack]).Online.Value), smallRect.X, (int)(subTrackStartY + (picSize.Height / 2) - (int)(imgSize.Height / 2)));
                                    }
                                }
                                #endregion Redraw Left
                            }

                            if (_redrawRight)
                            {
                                #region Redraw Right
                                bool capaOverflow = false;
                                bool clipReseted = false;
                                Bitmap bitmap;
                                // GetCapacityString returns the text shown in the capacity button
                                // and sets capaOverflow. That flag selects the button image and
                                // the text colour further down.
                                string capacityText = tracks[_track].GetCapacityString(subTrack, out capaOverflow, out clipReseted);
                                int xPos = (TleGraphics.instance.RightPanelWidth - TleGraphics.instance.VScrollHeight) / 2;
                                // Start and stop buttons are centred vertically on the subtrack.
                                // With a 40-pixel subtrack and a 20-pixel button rectangle, y =
                                // subTrackStartY + 20 - 10 = subTrackStartY + 10. Subtrack 0 uses
                                // the track rectangles; other subtracks use the sub-track ones.
                                int subTrackInternalY = TleGraphics.instance.Tracks[_track].subTracksHeights[subTrack] / 2;
                                if (subTrack == 0)
                                {
                                    smallRect = TleGraphics.instance.GetRect(TleGraphics.instance.Tracks[_track].startTrackRecRect, 0, subTrackStartY + subTrackInternalY - TleGraphics.instance.Tracks[_track].startTrackRecRect.Height / 2);
                                }
                                else
                                {
                                    smallRect = TleGraphics.instance.GetRect(TleGraphics.instance.Tracks[_track].startSubTrackRecRect, 0, subTrackStartY + subTrackInternalY - TleGraphics.instance.Tracks[_track].startSubTrackRecRect.Height / 2);
                                }
                                // The brush is set in every branch below; the start
                                // button look comes from started first, then the Disable state,
                                // then all other cases.
                                LinearGradientBrush gbr = null;
                                // Start button, overlap case
                                if (tracks[_track].StartRecStatus[subTrack].started)
                                {
                                    // A started recording shows a dark-red-to-coral gradient. This
                                    // branch wins even when the state is Disable, because started
                                    // is checked first.
                                    gbr = new LinearGradientBrush(new Point(0, smallRect.Top), new Point(0, smallRect.Bottom), Color.DarkRed, Color.LightCoral);
                                    if (subTrack == 0)
                                    {
                                        bitmap = TleLibraryBitmaps.instance.GetTrackRecControlBitmap(RecControlType.StartChecked);
                                    }
                                    else
                                    {
                                        bitmap = TleLibraryBitmaps.instance.GetSubTrackRecControlBitmap(RecControlType.StartChecked);
                                    }
                                }
                                // Start button, disable cases
                                else if (tracks[_track].StartRecStatus[subTrack].state == RecControlState.Disable)
                                {
                                    // A disabled start control gets a grey gradient and the
                                    // StartDisable bitmap.
                                    gbr = new LinearGradientBrush(new Point(0, smallRect.Top), new Point(0, smallRect.Bottom), Color.Silver, Color.LightGray);
                                    if (subTrack == 0)
                                    {
                                        bitmap = TleLibraryBitmaps.instance.GetTrackRecControlBitmap(RecControlType.StartDisable);
                                    }
                                    else
                                    {
                                        bitmap = TleLibraryBitmaps.instance.GetSubTrackRecControlBitmap(RecControlType.StartDisable);
                                    }
                                }
                                // Start button, all others cases
                                else
                                {
                                    // The idle start control uses the same StartChecked bitmap as
                                    // the started case. Only the gradient differs: white here, red
                                    // when started.
                                    gbr = new LinearGradientBrush(new Point(0, smallRect.Top), new Point(0, smallRect.Bottom), Color.White, Color.WhiteSmoke);
                                    if (subTrack == 0)
                                    {
                                        bitmap = TleLibraryBitmaps.instance.GetTrackRecControlBitmap(RecControlType.StartChecked);
                                    }
                                    else
                                    {
                                        bitmap = TleLibraryBitmaps.instance.GetSubTrackRecControlBitmap(RecControlType.StartChecked);
                                    }
                                }
                                // Each control is drawn as a rounded block, first filled with the
                                // gradient and then outlined in black in a second call. The brush
                                // is disposed right away, and the bitmap is centred by subtracting
                                // half its size from the rectangle's centre.
                                TleLibraryBitmaps.instance.DrawRoundedBlock(graphRight, gbr, null, smallRect);
                                TleLibraryBitmaps.instance.DrawRoundedBlock(graphRight, null, Pens.Black, smallRect);
                                gbr.Dispose();
                                graphRight.DrawImageUnscaled(bitmap, smallRect.X + (smallRect.Width / 2) - bitmap.Width / 2, smallRect.Y + (smallRect.Height / 2) - bitmap.Height / 2);
                                // Stop button
                                if (subTrack == 0)
                                {
                                    smallRect = TleGraphics.instance.GetRect(TleGraphics.instance.Tracks[_track].stopTrackRecRect, 0, subTrackStartY + subTrackInternalY - TleGraphics.instance.Tracks[_track].stopTrackRecRect.Height / 2);
                                }
                                else
                                {
                                    smallRect = TleGraphics.instance.GetRect(TleGraphics.instance.Tracks[_track].stopSubTrackRecRect, 0, subTrackStartY + subTrackInternalY - TleGraphics.instance.Tracks[_track].stopSubTrackRecRect.Height / 2);
                                }

                                bool isAHotClip = false;
                                // The stop control also looks enabled when a selected clip is
                                // playing on this subtrack. A clip matches when its asset item
                                // MediaItemID equals the subtrack's CurrentMediaItemID and its
                                // block status is Play. The search stops at the first match.
                                for (int i = 0; i < m_SelectedClips.Count; i++)
                                {
                                    if (tracks[_track].SourceCtrl.CurrentSourceItems[subTrack].CurrentMediaItemID.Value == m_SelectedClips[i].Block.IngestBlock.AssetItem.Value.MediaItemID.Value)
                                    {
                                        if (m_SelectedClips[i].Block.Status == IngestObject.CBlock.BlockStatus.Play)
                                        {
                                            isAHotClip = true;
                                            break;
                                        }
                                    }
                                }

                                // An enabled or hot stop control gets a white gradient with
                                // StopChecked; any other state gets a grey gradient with
                                // StopDisable.
                                if (tracks[_track].StopRecStatus[subTrack].state == RecControlState.Enable || isAHotClip)
                                {
                                    gbr = new LinearGradientBrush(new Point(0, smallRect.Top), new Point(0, smallRect.Bottom), Color.White, Color.WhiteSmoke);
                                    if (subTrack == 0)
                                    {
                                        bitmap = TleLibraryBitmaps.instance.GetTrackRecControlBitmap(RecControlType.StopChecked);
                                    }
                                    else
                                    {
                                        bitmap = TleLibraryBitmaps.instance.GetSubTrackRecControlBitmap(RecControlType.StopChecked);
                                    }
                                }
                                else
                                {
                                    gbr = new LinearGradientBrush(new Point(0, smallRect.Top), new Point(0, smallRect.Bottom), Color.Silver, Color.LightGray);
                                    if (subTrack == 0)
                                    {
                                        bitmap = TleLibraryBitmaps.instance.GetTrackRecControlBitmap(RecControlType.StopDisable);
                                    }
                                    else
                                    {
                                        bitmap = TleLibraryBitmaps.instance.GetSubTrackRecControlBitmap(RecControlType.StopDisable);
                                    }
                                }
                                TleLibraryBitmaps.instance.DrawRoundedBlock(graphRight, gbr, null, smallRect);
                                TleLibraryBitmaps.instance.DrawRoundedBlock(graphRight, null, Pens.Black, smallRect);
                                gbr.Dispose();
                                graphRight.DrawImageUnscaled(bitmap, smallRect.X + (smallRect.Width / 2) - bitmap.Width / 2, smallRect.Y + (smallRect.Height / 2) - bitmap.Height / 2);

                                // The capacity text is centred horizontally in its rectangle. With
                                // a 60-pixel-wide rectangle at Left 100 and 30-pixel-wide text, x
                                // = 30 - 15 + 100 = 115. Vertical centring uses the font height
                                // rather than the measured text height.
                                int capacityTextSize = (int)graphRight.MeasureString(capacityText, TleGraphics.instance.Fonts[6]).Width;
                                if (subTrack == 0)
                                {
                                    // Both capacity rectangle arrays are indexed by subtrack
                                    // number: subtrack 0 reads capaTrackRect and the others read
                                    // capaSubTrackRect.
                                    smallRect = TleGraphics.instance.GetRect(TleGraphics.instance.Tracks[_track].capaTrackRect[subTrack], 0, subTrackStartY);
                                }
                                else
                                {
                                    smallRect = TleGraphics.instance.GetRect(TleGraphics.instance.Tracks[_track].capaSubTrackRect[subTrack], 0, subTrackStartY);
                                }
                                // capaOverflow picks both the button image here and the text
                                // colour in the next call: white on overflow, LightGreen
                                // otherwise.
                                graphRight.DrawImageUnscaled(TleLibraryBitmaps.instance.GetCapacityButton(smallRect.Size, capaOverflow), smallRect);
                                // Text position and colr, if it's an overflow or not
                                graphRight.DrawString(capacityText, TleGraphics.instance.Fonts[6], capaOverflow ? Brushes.White : Brushes.LightGreen, smallRect.Width / 2 - capacityTextSize / 2 + smallRect.Left, smallRect.Top + smallRect.Height / 2 - TleGraphics.instance.Fonts[6].Height / 2);
                                #endregion Redraw Right
                            }
                        }
                    }// for subtrack

                    if (_redrawCenter)
                    {
                        #region Redraw Center
                        // An unset zoom range, marked by ulong.MaxValue, ends the call with
                        // BadIndex. The panels have already been drawn and the subtrack bitmaps
                        // already cleared to transparent at this point.
                        if (x == ulong.MaxValue || X == ulong.MaxValue)
                        {
                            return TleReturnCode.BadIndex;
                        }

                        // This is the screen x of the now line. It serves as the right edge of
                        // open clips (empty TCOut) and as the default progress position of playing
                        // clips.
                        int nowLineX = TleZoom.instance.WorldXToScreenX(m_model.Timeline.NowLineTC);
                        int lastClipX = -1;
                        // These per-subtrack copies of the working lists are filled in a first
                        // pass over all subtracks. The second pass can then add virtual clips from
                        // other subtracks before anything individual is drawn.
                        List<TleClipPixel>[] totalClipPointBoundsList = new List<TleClipPixel>[tracks[_track].SubTracks];
                        List<TleClipPixel>[] SmallClipPointBoundsList = new List<TleClipPixel>[tracks[_track].SubTracks];
                        List<TleClipPixel>[] LeftMarginRoundedClipPointBoundsList = new List<TleClipPixel>[tracks[_track].SubTracks];
                        List<TleClip>[] selectedClipsList = new List<TleClip>[tracks[_track].SubTracks];
                        int[] lastClipXList = new int[tracks[_track].SubTracks];
                        // These are the insert positions used when copying clips onto subtrack 0's
                        // lists.
                        int segmentInsertIndex = 0;
                        int graphBlockInstertIndex = 0;

                        // Loop for each subtrack...
                        for (int subTrack = 0; subTrack < tracks[_track].SubTracks; subTrack++)
                        {
                            // This first pass runs for every subtrack, displayed or not. It clears
                            // the subtrack's Groups list because every block is added again below.
                            List<TleClip> clips = tracks[_track].Clips[subTrack];

                            tracks[_track].Groups[subTrack].Clear();
                            selectedClips.Clear();
                            totalClipPointBounds.Clear();
                            SmallClipPointBounds.Clear();
                            LeftMarginRoundedClipPointBounds.Clear();

                            // graphMain now refers to an entry of graphMainSubTracks, so group
                            // blocks are painted on this subtrack's clip layer.
                            graphMain = graphMainSubTracks[subTrack];
                            size.Height = TleGraphics.instance.Tracks[_track].subTracksHeights[subTrack];

                            TleClip clip = null;

                            #region draw each clip in the current subtrack
                            for (int i = 0; i < clips.Count; i++)
                            {
                                clip = clips[i];
                                // lastClipX is reset to nowLineX for each clip and changes later
                                // only for playing blocks. Its final value also serves as the
                                // right edge of open selected clips.
                                lastClipX = nowLineX;
                                int storedInXvalue = TleZoom.instance.WorldXToScreenX(clip.TCIn);

                                int storedOutXvalue;
                                // Each clip becomes a screen range. The start comes from TCIn; the
                                // end comes from TCOut, or from nowLineX when TCOut is empty, so
                                // an open clip reaches the now line.
                                if (clip.TCOut != TimeCode.Empty)
                                {
                                    storedOutXvalue = TleZoom.instance.WorldXToScreenX(clip.TCOut);
                                }
                                else
                                {
                                    storedOutXvalue = nowLineX;
                                }

                                // A clip is kept only if it ends right of x = 0 and starts left of
                                // TLWidth. For example, with TLWidth 800, a range 790..900 is kept
                                // and a range -50..0 is not.
                                if (storedOutXvalue > 0 && storedInXvalue < TleGraphics.instance.TLWidth)
                                {
                                    if (m_SelectedClips.Contains(clip))
                                    {
                                        selectedClips.Add(clip);
                                    }

                                    // If the length of the clip is less than a minimum size AND greater that ROUNDSIZE*2...
                                    if (storedOutXvalue - storedInXvalue < TleConfig.instance.SmallBlockThreshold)
                                    {
                                        // Clips narrower than SmallBlockThreshold go to the
                                        // grouping list, widened to at least ROUNDSIZE * 2 pixels.
                                        // If ROUNDSIZE were 4, a clip at 10..12 would become
                                        // 10..18. Carted clips are also queued for the extra
                                        // outline.
                                        if (storedOutXvalue < storedInXvalue + TleLibraryBitmaps.ROUNDSIZE * 2)
                                        {
                                            TleClipPixel clipPixel = new TleClipPixel(new Point(storedInXvalue, storedInXvalue + TleLibraryBitmaps.ROUNDSIZE * 2), clip);
                                            totalClipPointBounds.Add(clipPixel);
                                            if(clip.Block.Status == CBlock.BlockStatus.Carted)
                                              LeftMarginRoundedClipPointBounds.Add(clipPixel);
                                        }
                                        else
                                        {
                                            TleClipPixel clipPixel = new TleClipPixel(new Point(storedInXvalue, storedOutXvalue), clip);
                                            totalClipPointBounds.Add(clipPixel);
                                            if (clip.Block.Status == CBlock.BlockStatus.Carted)
                                                LeftMarginRoundedClipPointBounds.Add(clipPixel);
                                        }
                                    }
                                    else
                                    {
                                        // Clips at or above the threshold skip grouping and go
                                        // straight to the list of blocks drawn on their own.
                                        SmallClipPointBounds.Add(new TleClipPixel(new Point(storedInXvalue, storedOutXvalue), clip));
                                    }
                                }
                            }

                            // This loop walks the narrow clips in list order and builds runs in
                            // which each clip starts before the running outX. count is the number
                            // of clips in the current run, inX..outX is its span, and locList
                            // holds the clips collected so far. A run of two or more is drawn as
                            // one group block, a run of one is drawn on its own, and the last clip
                            // always closes the current run.
                            int inX = 0;
                            int outX = 0;
                            int count = 0;
                            List<TleClip> locList = new List<TleClip>();
                            count = 0;
                            for (int clipIndex = 0; clipIndex < totalClipPointBounds.Count; clipIndex++)
                            {

                                // count is 0 only at index 0. A lone narrow clip goes straight to
                                // the individual list; otherwise the first clip opens the first
                                // run.
                                if (count == 0)
                                {
                                    if (clipIndex == totalClipPointBounds.Count - 1)
                                    {
                                        SmallClipPointBounds.Add(totalClipPointBounds[clipIndex]);
                                    }
                                    else
                                    {
                                        inX = totalClipPointBounds[clipIndex].point.X;
                                        outX = totalClipPointBounds[clipIndex].point.Y;
                                    }
                                }
                                else { // take care the last one..
                                    // The current clip overlaps the run when it starts before
                                    // outX. It then extends outX if it ends later, and the
                                    // previous clip joins locList. The last clip never takes this
                                    // branch, so it always closes the run.
                                    if (!(totalClipPointBounds[clipIndex].point.X >= outX) && clipIndex != totalClipPointBounds.Count - 1)
                                    {
                                        if (totalClipPointBounds[clipIndex].point.Y > outX)
                                        {
                                            outX = totalClipPointBounds[clipIndex].point.Y;
                                        }

                                        locList.Add(totalClipPointBounds[clipIndex - 1].clip);

                                    }
                                    else
                                    {
                                        // A run of one clip is drawn alone and removed from the
                                        // outline list. Carted clips that end up in a group, or
                                        // that are the final clip, keep the extra outline.
                                        if (count == 1)
                                        {
                                            SmallClipPointBounds.Add(totalClipPointBounds[clipIndex - 1]);

                                            if (LeftMarginRoundedClipPointBounds.Contains(totalClipPointBounds[clipIndex - 1]))
                                            {
                                                LeftMarginRoundedClipPointBounds.Remove(totalClipPointBounds[clipIndex - 1]);
                                            }

                                            if (clipIndex == totalClipPointBounds.Count - 1)
                                            {
                                                SmallClipPointBounds.Add(totalClipPointBounds[clipIndex]);
                                            }
                                        }
                                        else { //generate Item
                                            // Example: A 10..20, B 15..25, C 40..50. A opens the
                                            // run. B overlaps (15 < 20), so outX becomes 25 and A
                                            // joins locList. C is last, so B joins as well, A and
                                            // B are drawn as one block 10..25, C is drawn alone,
                                            // and inX ends at 40.
                                            locList.Add(totalClipPointBounds[clipIndex - 1].clip);
                                            InternalDraw(inX, outX, size, graphMain, locList.ToArray());

                                            // The group block is recorded in Groups with its clips
                                            // and span; InternalDraw has already painted it on the
                                            // clip layer.
                                            tracks[_track].Groups[subTrack].Add(new TleDrawingBlock(locList.ToArray(), inX, outX));

                                            if (clipIndex == totalClipPointBounds.Count - 1)
                                            {
                                                SmallClipPointBounds.Add(totalClipPointBounds[clipIndex]);
                                            }

                                        }

                                        locList.Clear();

                                        // The current clip becomes the first of the next run.
                                        // count returns to 1 after the increment below.
                                        count = 0;
                                        inX = totalClipPointBounds[clipIndex].point.X;
                                        outX = totalClipPointBounds[clipIndex].point.Y;
                                    }

                                }//else

                                count++;
                            }

                            // inX now holds the start of the last run opened. It becomes the
                            // fallback progress position for playing clips whose own position lies
                            // left of the screen. The copies below are needed because the working
                            // lists are cleared at the start of the next subtrack.
                            lastClipXList[subTrack] = inX;
                            totalClipPointBoundsList[subTrack] = new List<TleClipPixel>();
                            totalClipPointBoundsList[subTrack].AddRange(totalClipPointBounds);
                            SmallClipPointBoundsList[subTrack] = new List<TleClipPixel>();
                            SmallClipPointBoundsList[subTrack].AddRange(SmallClipPointBounds);
                            LeftMarginRoundedClipPointBoundsList[subTrack] = new List<TleClipPixel>();
                            LeftMarginRoundedClipPointBoundsList[subTrack].AddRange(LeftMarginRoundedClipPointBounds);
                            selectedClipsList[subTrack] = new List<TleClip>();
                            selectedClipsList[subTrack].AddRange(selectedClips);
                            #endregion

                        }//for

                        // Addition segment
                        if (tracks[_track].SubTracks > 1)
                        {
                            // With several subtracks, clips of subtracks 1 and up whose asset Guid
                            // is not null are copied onto subtrack 0. If no entry in subtrack 0's
                            // list matches the asset ID, a copy with SubTrack 0 and Virtual set is
                            // inserted using the same screen range. This is done for individual
                            // blocks and for the outline list, not for group blocks.
                            for (int subtrack = 1; subtrack < tracks[_track].SubTracks; subtrack++)
                            {
                                bool found = false;
                                foreach (TleClipPixel clip in SmallClipPointBoundsList[subtrack])
                                {
                                    if (clip.clip.Block.IngestBlock.Asset.Value.Guid.IsNull)
                                    {
                                        continue;
                                    }
                                    found = SmallClipPointBoundsList[0].Find(new FindByAssetID(clip.clip.Block.IngestBlock.Asset.Value.ID.Value).IsMatch) != null;
                                    if (!found)
                                    {
                                        TleClip virtualClip = new TleClip(clip.clip);
                                        virtualClip.SubTrack = 0;
                                        virtualClip.Virtual = true;
                                        // segmentInsertIndex is shared by all subtracks, so copied
                                        // clips keep the order in which they were found, ahead of
                                        // subtrack 0's own blocks.
                                        SmallClipPointBoundsList[0].Insert(segmentInsertIndex++, new TleClipPixel(clip.point, virtualClip));
                                    }
                                }
                                
                                // Drawing block insertion in the parent subtrack
                                foreach (TleClipPixel clip in LeftMarginRoundedClipPointBoundsList[subtrack])
                                {
                                    if (clip.clip.Block.IngestBlock.Asset.Value.Guid.IsNull)
                                    {
                                        continue;
                                    }
                                    found = (LeftMarginRoundedClipPointBoundsList[0].Find(new FindByAssetID(clip.clip.Block.IngestBlock.Asset.Value.ID.Value).IsMatch) != null);
                                    if (!found)
                                    {
                                        TleClip virtualClip = new TleClip(clip.clip);
                                        virtualClip.SubTrack = 0;
                                        virtualClip.Virtual = true;
                                        // graphBlockInstertIndex stays 0, so each copied outline
                                        // entry is inserted at the front of subtrack 0's outline
                                        // list.
                                        LeftMarginRoundedClipPointBoundsList[0].Insert(graphBlockInstertIndex, new TleClipPixel(clip.point, virtualClip));
                                    }
                                }
                            }
                        }

                        // Start drawing with all information computed
                        for (int subTrack = 0; subTrack < tracks[_track].SubTracks; subTrack++)
                        {
                            // Is this Current SubTrack Displayed on the Timeline ??
                            if (TleGraphics.instance.Tracks[_track].IsSubTrackDisplayed(subTrack))
                            {
                                // The second pass draws only displayed subtracks, in this order:
                                // outlines for Carted clips, the individual blocks, then selection
                                // outlines. Group blocks were already painted in the first pass.
                                // Hidden subtracks keep the group blocks in Groups but get no
                                // individual ones.
                                graphMain = graphMainSubTracks[subTrack];
                                size.Height = TleGraphics.instance.Tracks[_track].subTracksHeights[subTrack];
                                totalClipPointBounds = totalClipPointBoundsList[subTrack];
                                SmallClipPointBounds = SmallClipPointBoundsList[subTrack];
                                LeftMarginRoundedClipPointBounds = LeftMarginRoundedClipPointBoundsList[subTrack];

                                // Carted clips get an outline in ActionBlockErrorColor over their
                                // point.X..point.Y range and the full subtrack height.
                                Pen pen = new Pen(TleConfig.instance.ActionBlockErrorColor, TleConfig.instance.SelectionWidth);
                                foreach (TleClipPixel bounds in LeftMarginRoundedClipPointBounds)
                                {
                                    TleLibraryBitmaps.instance.DrawRoundedBlock(graphMain, null, pen, bounds.point.X, 0, bounds.point.Y - bounds.point.X, size.Height);
                                }
                                pen.Dispose();

                                foreach (TleClipPixel bounds in SmallClipPointBounds)
                                {
                                    // Playing blocks get a progress position. For a TempAsset it
                                    // is the screen x of ProgressTimeCode, or of AssetItemTodTCIn
                                    // while ProgressTimeCode is null; other asset types use the
                                    // now line.
                                    if (bounds.clip.Block.Status == CBlock.BlockStatus.Play)
                                    {
                                        if (bounds.clip.Block.IngestBlock.AssetItem.Value.Type.Value == CIPRemoteConstants.AssetItemType.TempAsset)
                                        {
                                            if (!bounds.clip.Block.IngestBlock.AssetItem.Value.ProgressTimeCode.Value.IsNull)
                                            {
                                                lastClipX = TleZoom.instance.WorldXToScreenX(bounds.clip.Block.IngestBlock.AssetItem.Value.ProgressTimeCode.Value);
                                            }
                                            else
                                            {
                                                lastClipX = TleZoom.instance.WorldXToScreenX(bounds.clip.Block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value);
                                            }
                                        }
                                        else
                                        {
                                            lastClipX = nowLineX;
                                        }

                                        // Draw now if the plugin asset has never been register (ItemProgressEvent)
                                        int progressX;
                                        // A position left of the screen (negative x) falls back to
                                        // the start of this subtrack's last group run from the
                                        // first pass.
                                        if (lastClipX < 0)
                                        {
                                            progressX = lastClipXList[subTrack];
                                        }
                                        else
                                        {
                                            progressX = lastClipX;
                                        }

                                        InternalDraw(bounds.point.X, bounds.point.Y, size, graphMain, new TleClip[] { bounds.clip }, progressX);
                                    }
                                    else
                                    {
                                        InternalDraw(bounds.point.X, bounds.point.Y, size, graphMain, new TleClip[] { bounds.clip });
                                    }
                                     // Every individually drawn block, including the copied
                                     // virtual clips on subtrack 0, is added to Groups as a
                                     // one-clip TleDrawingBlock.
                                     tracks[_track].Groups[subTrack].Add(new TleDrawingBlock(new TleClip[] { bounds.clip }, bounds.point.X, bounds.point.Y));

                                }

                                // Selected clips are outlined in SelectionColor. An open clip uses
                                // lastClipX as its end; that is the raw position of the last
                                // playing block handled so far in any subtrack, or nowLineX if
                                // there was none.
                                pen = new Pen(TleConfig.instance.SelectionColor, TleConfig.instance.SelectionWidth);
                                foreach (TleClip clip in selectedClipsList[subTrack])
                                {
                                    int storedInXvalue = TleZoom.instance.WorldXToScreenX(clip.TCIn);
                                    int storedOutXvalue;
                                    if (clip.TCOut == TimeCode.Empty)
                                    {
                                        storedOutXvalue = lastClipX;
                                    }
                                    else
                                    {
                                        storedOutXvalue = TleZoom.instance.WorldXToScreenX(clip.TCOut);
                                    }

                                    // If the length of the clip is less than a minimum size
                                    if (storedOutXvalue - storedInXvalue < TleConfig.instance.SmallBlockThreshold)
                                    {
                                        // A selected clip narrower than SmallBlockThreshold gets
                                        // an outline exactly ROUNDSIZE * 2 wide from its start,
                                        // whatever its real width below the threshold. Wider clips
                                        // are outlined across their full range.
                                        TleLibraryBitmaps.instance.DrawRoundedBlock(graphMain, null, pen,
                                                        storedInXvalue, 0, TleLibraryBitmaps.ROUNDSIZE * 2, size.Height);
                                    }
                                    else
                                    {
                                        TleLibraryBitmaps.instance.DrawRoundedBlock(graphMain, null, pen,
                                                        storedInXvalue, 0, storedOutXvalue - storedInXvalue, size.Height);
                                    }
                                }
                                pen.Dispose();
                                // SortBlockList runs once this subtrack's Groups list holds both
                                // its group blocks and its individual blocks.
                                tracks[_track].SortBlockList(subTrack);
                            }
                        }// For

                        #endregion Redraw Center
                    }
                    #endregion Draw Sub Tracks

                    #region Draw Red border if error
                    // Draw the fucking error
                    Pen myPen = new Pen(System.Drawing.Color.OrangeRed, 3);
                    if (_redrawCenter)
                    {
                        // In center mode every subtrack bitmap is framed, hidden ones included,
                        // because graphMainSubTracks covers all subtracks. The frame is OrangeRed
                        // and 3 pixels wide when that subtrack is in error, and black otherwise.
                        for (int subTrack = 0; subTrack < tracks[_track].SubTracks; subTrack++)
                        {
                            if (tracks[_track].IsSubTrackInErrorState(subTrack))
                            {
                                graphMainSubTracks[subTrack].DrawRectangle(myPen, 0, 0, TleGraphics.instance.Tracks[_track].width - 1, TleGraphics.instance.Tracks[_track].subTracksHeights[subTrack] - 1);
                            }
                            else
                            {
                                graphMainSubTracks[subTrack].DrawRectangle(Pens.Black, 0, 0, TleGraphics.instance.Tracks[_track].width - 1, TleGraphics.instance.Tracks[_track].subTracksHeights[subTrack] - 1);
                            }
                        }

                    }

                    // When AreSubtracksInErrorState reports an error, the panel frames drawn
                    // earlier are overdrawn in OrangeRed using the same rectangles, so the black
                    // frame is covered.
                    if (tracks[_track].AreSubtracksInErrorState())
                    {
                        if (_redrawLeft)
                        {
                            graphLeft.DrawRectangle(myPen, 0, 0, leftPanelWidth - 1, trackTotalHeight - 1);
                        }

                        if (_redrawRight)
                        {
                            graphRight.DrawRectangle(myPen, TleGraphics.instance.GapBetweenTracks + 0, 0, rightPanelWidth - 1, trackTotalHeight - 1);
                        }
                    }
                    myPen.Dispose();
                    #endregion
                }

                // The finally block still runs before this result reaches the caller.
                return TleReturnCode.Success;
            }
            catch (Exception e)
            {
                // Any exception is logged under m_LogType and reported as Failed. The bitmaps may
                // then hold a partly finished redraw.
                CLog.Log.AddException(m_LogType, e);
                return TleReturnCode.Failed;
            }
            finally
            {
                // Graphics objects opened with FromImage are disposed here on every exit path,
                // while the bitmaps themselves stay with TleGraphics. Only entries that are still
                // non-null are disposed, and each is set to null.
                if (graphMainSubTracks != null)
                {
                    for (int subTrack = 0; subTrack < graphMainSubTracks.Count; subTrack++)
                    {
                        if (graphMainSubTracks[subTrack] != null)
                        {
                            graphMainSubTracks[subTrack].Dispose();
                            graphMainSubTracks[subTrack] = null;
                        }
                    }
                }

                if (graphMain != null)
                {
                    graphMain.Dispose();
                    graphMain = null;
                }

                if (graphLeft != null)
                {
                    graphLeft.Dispose();
                    graphLeft = null;
                }

                if (graphRight != null)
                {
                    graphRight.Dispose();
                    graphRight = null;
                }
            }
        }
    }
}
