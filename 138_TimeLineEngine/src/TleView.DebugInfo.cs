/*
 * Overlays diagnostic information on the timeline drawing surface and keeps the debug menu in step
 * with the DebugStatus flags. FirstTimeInitDebugMenu sets the check marks from the flags.
 * SetDebugTracks fills the track-detail submenu with one entry per track, and the submenu's click
 * handler stores the chosen number in DebugStatus.trackToShow. On each call DrawDebugInfo reads
 * those flags and that number: it clears the surface, can trace the audio level envelope of track
 * index 1, then lays out up to three translucent consoles that share running left and top
 * positions. GetDebugBlockString supplies one text line per block for the track-detail console.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IpdDataObject;
using RenlaNix;
using TimeLine;
using CLog = Log.CLog;
using TleDataClasses;
using System.Drawing.Drawing2D;
using MethodInvoker = System.Windows.Forms.MethodInvoker;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine


{
    /// <summary>
    /// Represents a Control object to be included in the TimeLine NLE.
    /// </summary>
    public partial class TleView : UserControl, ITimeLineChild, ITLEView
    {
        #region MVC

        /// <summary>
        /// Copies the current state of four debug flags onto their menu check marks and empties the
        /// track-detail submenu, which SetDebugTracks fills later. Any exception is logged, and
        /// items after the failing one keep their previous state.
        /// </summary>
        private void FirstTimeInitDebugMenu()
        {
            try
            {
                this.dEBUGShowStandardConsoleToolStripMenuItem.Checked = DebugStatus.GetFlag(DebugClass.STANDARDCONSOLE);
                this.dEBUGShowTooltipsToolStripMenuItem.Checked = DebugStatus.GetFlag(DebugClass.TOOLTIPS);
                this.dEBUGShowLastNotificationsToolStripMenuItem.Checked = DebugStatus.GetFlag(DebugClass.LASTNOTIFICATIONS);
                this.dEBUGShowAudioLevelOverlayA1ToolStripMenuItem.Checked = DebugStatus .GetFlag(DebugClass.AUDIOLEVEL);
                this.dEBUGShowTrackDetailToolStripMenuItem.DropDownItems.Clear();
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }
        /// <summary>
        /// Rebuilds the track-detail submenu from the timeline's track list, so calling it again
        /// replaces entries rather than appending them. With a null timeline, a null track list or
        /// no tracks the submenu stays empty. Every new entry starts unchecked, whatever
        /// DebugStatus.trackToShow currently holds.
        /// </summary>
        public void SetDebugTracks(TleTimeLine _tl)
        {
            try
            {
                if (this.dEBUGShowTrackDetailToolStripMenuItem.DropDownItems.Count > 0)
                { this.dEBUGShowTrackDetailToolStripMenuItem.DropDownItems.Clear();}
                ToolStripMenuItem _i;
                if (_tl != null && _tl != null && _tl.TrackList != null && _tl.TrackList.Count > 0)
                {
                    foreach (TleTrack _t in _tl.TrackList)
                    {
                        _i = new ToolStripMenuItem(_t.Label);
                        _i.Checked = false;
                        // The tag is "TRACK" followed by Num, e.g. "TRACK2"; the click handler
                        // parses the digits back out, and DrawDebugInfo then uses that number as a
                        // TrackList index.
                        _i.Tag = "TRACK" + _t.Num.ToString();
                        this.dEBUGShowTrackDetailToolStripMenuItem.DropDownItems.Add(_i);

                    }
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        #endregion
        /// <summary>
        /// Repaints the debug layer from scratch on g. The audio overlay and the three consoles are
        /// separate sections, each gated by its own flag or by trackToShow, and a throw anywhere
        /// aborts the remaining sections and is logged.
        /// </summary>
        private void DrawDebugInfo(Graphics g)
        {
            try
            {
                // Clearing to transparent first means that with every flag off the layer ends up
                // empty instead of keeping the previous frame.
                g.Clear(Color.Transparent);
                if (DebugStatus.GetFlag(DebugClass.AUDIOLEVEL))
                {
                    int _w, _e;
                     List<TleTrack> _trackList = m_model.TimeLine.TrackList;
                    // The envelope is traced only for the track at index 1 of TrackList, so the
                    // list must hold at least two tracks or the indexer throws and the rest of the
                    // debug drawing is skipped.
                    int trackIndex = 1; // AudioTrack1
                    PointF dbgPointAudio = new PointF(float.NaN, float.NaN);
                    Color dbgColorPath = Color.Blue;
                     List<TleBlock> _blockList = _trackList[trackIndex].BlockList;
                    int trackOriginY = m_TleGraphics.TrackAreaStart;
                    float _verticalPosition = trackOriginY;
                    // Y is the top of the track's dB range and X its bottom, so a level maps to y
                    // = (Y - dB) * _multi + track top. Example: X = -60, Y = 12 and a 144-pixel
                    // track give _multi = 144 / 72 = 2, so -6 dB lands 36 pixels below the track
                    // top and 12 dB on the top edge.
                    int rangeAudioHeight = AudioRangesPerTrack[trackIndex].Y - AudioRangesPerTrack[trackIndex].X;
                    float _multi = (float)m_TleGraphics.FullTrack.Height / (float)rangeAudioHeight;
                    float _dbgLevelDb = 0;
                    float _dbgLevel = 0;
                    float _dbgLeft;
                    // Dot positions are collected here and drawn only after all lines, so the dots
                    // cover the line ends.
                    List<PointF> _dots = new List<PointF>();
                    using (Pen _PenPath = new Pen(dbgColorPath, 2))
                    {
                        foreach (TleBlock b in _blockList)
                        {
                            // Resetting the previous point for each block keeps the path from
                            // joining the last point of one block to the first point of the next.
                            dbgPointAudio = new PointF(float.NaN, float.NaN);
                            // _w and _e are the block's left and right edges in screen pixels.
                            _w = m_TleZoom.WorldXToScreenX(b.IRQIn);
                            _e = m_TleZoom.WorldXToScreenX(b.IRQIn + b.IRQDuration);

                            // Black clips and blocks without an element get no envelope.
                            if (!b.IsBlackClip && b.Elem != null)
                            {
                                // A synthetic starting point is made only when the block overlaps
                                // the visible width of the draw control and is wider than one dot
                                // diameter; the tag loop below runs whether or not this test
                                // passes.
                                if (_e > 0 && _w < m_DrawControl.Width && (_e - _w) > m_controller.TleConfig.DotHalfSize*2)
                                {
                                    // When the first tag sits at offset 0 it supplies the start
                                    // itself; otherwise the path starts at the block's left edge
                                    // at 0 dB, which maps to Y * _multi + track top.
                                    if (b.Elem.TagsLevelIn == null ||b.Elem.TagsLevelIn.Count <= 0 ||   b.Elem.TagsLevelIn[0].Offset.Value != 0)
                                    { 
                                        _dbgLevelDb = 0;
                                        _dbgLevel = (AudioRangesPerTrack[trackIndex].Y - _dbgLevelDb) * _multi + _verticalPosition;
                                        _dbgLeft = m_TleZoom.WorldXToScreenX(b.IRQIn);
                                        dbgPointAudio = new PointF(_dbgLeft, _dbgLevel);
                                    }
                                }

                                List<TimelineTag> tags = b.Elem.TagsLevelIn;
                                if (tags != null)
                                {
                                    foreach (TimelineTag _tag in b.Elem.TagsLevelIn)
                                    {
                                        // Each tag holds its level in the first two bytes of Param
                                        // as a signed 16-bit value in hundredths of a dB, so -600
                                        // becomes -6.00 dB after the division below.
                                        _dbgLevelDb = (int)RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[]{_tag.Param[0],_tag.Param[1]});
                                        _dbgLevelDb = _dbgLevelDb / 100f;
                                        _dbgLevel = (AudioRangesPerTrack[trackIndex].Y - _dbgLevelDb) * _multi + _verticalPosition;
                                        // The tag offset is added to the block's TCIn and
                                        // converted through TC2IRQ before the zoom maps it to
                                        // screen pixels.
                                        _dbgLeft = m_TleZoom.WorldXToScreenX(b.TC2IRQ(b.TCIn + _tag.Offset.Value));
                                        _dots.Add(new PointF(_dbgLeft, _dbgLevel));
                                        // In a block with no synthetic start, the first tag only
                                        // sets the previous point; no line is drawn to it.
                                        if (!float.IsNaN(dbgPointAudio.X))
                                        {
                                            g.DrawLine(_PenPath, dbgPointAudio.X, dbgPointAudio.Y, _dbgLeft, _dbgLevel);

                                        }
                                        dbgPointAudio = new PointF(_dbgLeft, _dbgLevel);
                                    }
                                }
                                // When no tag sits exactly at the block's field duration, the path
                                // is extended flat to the block's right edge at the last level
                                // seen: the last tag's level, or 0 dB when only the synthetic
                                // start exists. With neither, there is no previous point and
                                // nothing is drawn.
                                if (b.Elem.TagsLevelIn == null || b.Elem.TagsLevelIn.Count <= 0 || b.Elem.TagsLevelIn[b.Elem.TagsLevelIn.Count-1].Offset.Value != b.FieldDuration.ToIRQ())
                                {
                                    
                                    _dbgLevel = (AudioRangesPerTrack[trackIndex].Y - _dbgLevelDb) * _multi + _verticalPosition;
                                    _dbgLeft = m_TleZoom.WorldXToScreenX(b.IRQIn + b.IRQDuration);
                                    if (!float.IsNaN(dbgPointAudio.X))
                                        g.DrawLine(_PenPath, dbgPointAudio.X, dbgPointAudio.Y, _dbgLeft, _dbgLevel);

                                }
                            }
                        }
                    }
                    // Dots use the configured DotHalfSize, the same value that sets the minimum
                    // block width above.
                    foreach (PointF dot in _dots)
                    { 
                            m_TleGraphics.DrawDot(g, m_controller.TleConfig.DotHalfSize, dot.X, dot.Y);
                    }

                }

                #region (DEBUG CONSOLES)
                 
                // marginx is the gap around and between consoles; marginy is the text padding
                // inside each console bitmap.
                int marginx = marginx = 8;
                int marginy = 5;
                int debugConsoleWidth = 320;
                int standardConsoleHeight = 0;
                int trackConsoleHeight;
                int consoleHeight;
                float leftTextpos;
                float topTextPos;
                Bitmap bmp;
                Graphics bmpG;
                int left = 0;
                int top = 0;
                // This is the width left for the track-detail and notifications consoles: the
                // surface width minus two outer margins, reduced further when the standard console
                // is shown. Example: a 1000-pixel surface gives 984, then 984 - (320 + 8) = 656.
                int debugConsoleToDrawWidth = m_TleGraphics.Width - (marginx +marginx) ;
                trackConsoleHeight = 0;
                // consoleHeight starts as the height the track console reserves below itself for
                // notifications; the notifications section recomputes it later.
                consoleHeight = 128;
                
                string s = "";
                #region (Standard)
                // The standard console is a fixed 320 pixels wide at the top-left, one margin in
                // from the edges, and its height follows the amount of text drawn.
                if (DebugStatus.GetFlag(DebugClass.STANDARDCONSOLE))
                {
                    left += marginx;
                    top += marginx;
                    leftTextpos = marginy;
                    topTextPos = marginy;

                    debugConsoleToDrawWidth -= (debugConsoleWidth + marginx);
                    // Text goes into an off-screen bitmap first because the console height, which
                    // the background needs, is only known after the last line. The bitmap starts
                    // transparent, so its unused lower part hides nothing.
                    using (bmp = new Bitmap(debugConsoleWidth, m_TleGraphics.TotalHeight))
                    using (bmpG = Graphics.FromImage(bmp))
                    {
                        // Edit takes precedence over replace because the edit test runs second and
                        // overwrites s. Trim, with its sub-mode, is shown only when neither edit
                        // nor replace is set.
                        if (m_controller.TleModeManager.IsReplaceMode)
                        {
                            s = "REPLACE";
                        }
                        if (m_controller.TleModeManager.IsEditMode)
                        {
                            s = "EDIT";
                        }
                        else if (!m_controller.TleModeManager.IsReplaceMode)
                        {
                            s = "TRIM (" + m_controller.TleModeManager.TrimMode.ToString() + ")";
                        }
                        bmpG.DrawString("MODE : " + s, m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                        topTextPos += 2 * m_TleGraphics.MainFont.Height;
                        // When m_FullTrack is not -1, this line is added and the selection summary
                        // below is replaced by the swap-tag count.
                        if (m_FullTrack != -1)
                        {
                            bmpG.DrawString("Full track mode : " + m_FullTrackMode.ToString(), m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                            topTextPos += m_TleGraphics.MainFont.Height;
                        }
                        
                        bmpG.DrawString("NLTC = " + m_model.TimeLine.NowLineTC.ToString() + " (" + m_model.TimeLine.NowLineTC.ToIRQ() + ")", m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                        topTextPos += m_TleGraphics.MainFont.Height;
                        // Only track 0 is searched for the block under the now line; when no block
                        // is there, the clip lines are skipped.
                        TleBlock _block = m_model.TimeLine.TrackList[0].GetBlockAtTC(m_model.TimeLine.NowLineTC);
                        if (_block != null)
                        {
                            TimeCode _tc = _block.IRQ2TC(m_model.TimeLine.NowLineTC.ToIRQWithDate());
                            if (_tc != null)
                            {
                                // Progress is the now line's offset from the block's TCIn divided
                                // by the block duration, both in IRQ units. Example: 50 into a
                                // 200-long block gives 0.25, shown as 25 %.
                                TimeCode _tcedit = TimeCode.SubTimeCode(_tc, _block.TCIn);
                                float _p = (float)_tcedit.ToIRQWithDate() / (float)_block.IRQDuration.ToIRQWithDate();
                                int _pi = (int)(_p * 100);
                                bmpG.DrawString("   --> TC in vid clip = " + _tc.ToString() + " (progress = " + _pi + " %)", m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                                topTextPos += m_TleGraphics.MainFont.Height;
                            }
                        }
                        // With no action in progress the console shows the mouse time, the undo
                        // count and one selection summary. During an action it shows the action
                        // object's fields instead, and when that object is null neither part is
                        // drawn.
                        if (m_Action == TleAction.None)
                        {
                            // MousePosition is in screen coordinates, so it is converted to the
                            // draw control's client coordinates first.
                            TimeCode _tcMouse = m_TleZoom.ScreenXToWorldX(m_DrawControl.PointToClient(MousePosition).X);
                            bmpG.DrawString("Mouse Position = " + _tcMouse.ToString(), m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                            topTextPos += m_TleGraphics.MainFont.Height;
                            bmpG.DrawString("Undo operations = " + m_controller.ITimeLineController.NbrUndoPossible.ToString(), m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                            topTextPos += m_TleGraphics.MainFont.Height;
                            if (m_FullTrack != -1)
                            {
                                bmpG.DrawString("Selected swap = " + m_controller.TleModeManager.SelectedSwapTags.Length, m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                                topTextPos += m_TleGraphics.MainFont.Height;
                            }
                            else
                            {
                                s = "";
                                // Only the first non-empty selection kind is reported, in the
                                // order blocks, GPI tags, transitions; with nothing selected no
                                // line is added.
                                if (m_controller.TleModeManager.SelectedBlocks != null && m_controller.TleModeManager.SelectedBlocks.Length > 0)
                                {
                                    s += "Selected BLOCKS : " + m_controller.TleModeManager.SelectedBlocks.Length;
                                }
                                else if (m_controller.TleModeManager.SelectedGPITags != null && m_controller.TleModeManager.SelectedGPITags.Length > 0)
                                {
                                    s += "Selected GPI : " + m_controller.TleModeManager.SelectedGPITags.Length;
                                }
                                else if (m_controller.TleModeManager.SelectedTransitions != null && m_controller.TleModeManager.SelectedTransitions.Length > 0)
                                {
                                    s += "Selected TRANS : " + m_controller.TleModeManager.SelectedTransitions.Length;
                                }
                                if (s != "")
                                {
                                    bmpG.DrawString(s, m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                                    topTextPos += m_TleGraphics.MainFont.Height;
                                }
                            }

                        }
                        else if (m_ActionObject != null)
                        {
                            bmpG.DrawString("Current action = " + m_Action.ToString(), m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                            topTextPos += m_TleGraphics.MainFont.Height;
                            // Same screen-to-client conversion as in the idle branch.
                            TimeCode _tcMouse = m_TleZoom.ScreenXToWorldX(m_DrawControl.PointToClient(MousePosition).X);
                            bmpG.DrawString("Mouse Position = " + _tcMouse.ToString(), m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                            topTextPos += m_TleGraphics.MainFont.Height;

                            if (m_ActionObject.CurrentTC != null)
                            {
                                bmpG.DrawString("m_ActionObject.CurrentTC = " + m_ActionObject.CurrentTC.ToString(), m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                                topTextPos += m_TleGraphics.MainFont.Height;
                            }
                            if (m_ActionObject.OffsetIRQ != null)
                            {
                                bmpG.DrawString("m_ActionObject.OffsetIRQ = " + m_ActionObject.OffsetIRQ.ToString(), m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                                topTextPos += m_TleGraphics.MainFont.Height;
                            }
                            // Point.Empty is treated as no action point and skipped.
                            if (m_ActionObject.ActionPoint != Point.Empty)
                            {
                                bmpG.DrawString("m_ActionObject.ActionPoint = " + m_ActionObject.ActionPoint.ToString(), m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                                topTextPos += m_TleGraphics.MainFont.Height;
                            }
                            bmpG.DrawString("m_ActionObject.CurrentY = " + m_ActionObject.CurrentY.ToString(), m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                            topTextPos += m_TleGraphics.MainFont.Height;
                            if (m_ActionObject.ActionTCList != null)
                            {
                                // Unlike the track and notification consoles, these lists are not
                                // cut off with an ellipsis.
                                for (int l = 0; l < m_ActionObject.ActionTCList.Length; l++)
                                {
                                    bmpG.DrawString("m_ActionObject.ActionTCList[" + l + "] = " + m_ActionObject.ActionTCList[l].ToString(), m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                                    topTextPos += m_TleGraphics.MainFont.Height;
                                }
                            }
                            if (m_ActionObject.ActionMagnet != null)
                            {
                                for (int m = 0; m < m_ActionObject.ActionMagnet.Length; m++)
                                {
                                    bmpG.DrawString("m_ActionObject.ActionMagnet[" + m + "] = " + m_ActionObject.ActionMagnet[m].ToString(), m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                                    topTextPos += m_TleGraphics.MainFont.Height;
                                }
                            }
                        }
                        // The height covers every text line plus the bottom padding, so the
                        // rounded background fits the text rather than the whole bitmap.
                        standardConsoleHeight = (int)topTextPos + marginy;
                        // Drawing order matters: first the translucent fill (alpha 192 of 255),
                        // then the 3-pixel white border, then the text bitmap so the text stays on
                        // top.
                        using (SolidBrush _brush = new SolidBrush(Color.FromArgb(192, Color.Black)))
                        {
                            m_TleGraphics.DrawRoundedBlock(g, _brush, null, left, top, debugConsoleWidth, standardConsoleHeight);
                        }
                        using (Pen _pen = new Pen(Color.White, 3))
                        {
                            m_TleGraphics.DrawRoundedBlock(g, null, _pen, left, top, debugConsoleWidth, standardConsoleHeight);
                        }
                        g.DrawImage(bmp, left, top);
                        // The next console starts to the right of this one; top returns to 0
                        // because the next section adds its own margin.
                        left += debugConsoleWidth;
                        top = 0;
                    }
                }
                #endregion
                #region (TRACK DETAIL)
                // trackToShow is -1 when no track is picked in the submenu; any other value is
                // used directly as a TrackList index.
                if (TleView.DebugStatus.trackToShow > -1)
                {
                    left += marginx;
                    top += marginx;
                    // The track console takes the debug area height minus the top and bottom
                    // margins, and gives up consoleHeight (128) when the notifications console
                    // must fit below it.
                    trackConsoleHeight = m_TleGraphics.Debug.Height - (marginx + marginx);
                    if (DebugStatus.GetFlag(DebugClass.LASTNOTIFICATIONS))
                    {
                        trackConsoleHeight -= consoleHeight;
                    }

                    leftTextpos = marginy;
                    topTextPos = marginy;
                    using (bmp = new Bitmap(debugConsoleToDrawWidth, trackConsoleHeight))
                    using (bmpG = Graphics.FromImage(bmp))
                    {
                        bmpG.DrawString("DETAIL TRACK " + TleView.DebugStatus.trackToShow.ToString(), m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                        topTextPos += 2 * m_TleGraphics.MainFont.Height;

                        foreach (TleBlock blk in m_model.TimeLine.TrackList[TleView.DebugStatus.trackToShow].BlockList)
                        {
                            // A line is written only while two line heights plus padding remain
                            // below it. Otherwise "..." takes the last slot and the loop stops, so
                            // the text never runs off the bitmap.
                            if (topTextPos > trackConsoleHeight - (m_TleGraphics.MainFont.Height + m_TleGraphics.MainFont.Height + marginy))
                            {
                                bmpG.DrawString("...", m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                                topTextPos += m_TleGraphics.MainFont.Height;
                                break;
                            }
                            else
                            {
                                bmpG.DrawString(GetDebugBlockString(blk), m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                                topTextPos += m_TleGraphics.MainFont.Height;
                            }
                        }
                        using (SolidBrush _brush = new SolidBrush(Color.FromArgb(192, Color.Black)))
                        {
                            m_TleGraphics.DrawRoundedBlock(g, _brush, null, left, top, debugConsoleToDrawWidth, trackConsoleHeight);
                        }
                        using (Pen _pen = new Pen(Color.White, 3))
                        {
                            m_TleGraphics.DrawRoundedBlock(g, null, _pen, left, top, debugConsoleToDrawWidth, trackConsoleHeight);
                        }
                        g.DrawImage(bmp, left, top);
                        // left goes back to the column start so the next section's added margin
                        // lands at the same x, and top moves to the bottom of this console.
                        left -= marginx;//pour eviter la superpositions des bordures DEBUG
                        top += trackConsoleHeight;//pour eviter la superpositions des bordures DEBUG
                    }
                }
                #endregion
                #region (LAST NOTIFICATIONS)
                if (DebugStatus.GetFlag(DebugClass.LASTNOTIFICATIONS))
                {
                    left += marginx;
                    top += marginx;
                    // The height is whatever remains below top, less one bottom margin. Example
                    // with the standard console shown and a 400-pixel debug area: the track
                    // console is 400 - 16 - 128 = 256 high at top 8, so this console starts at 8 +
                    // 256 + 8 = 272 with height 400 - (8 + 272) = 120. Without the track console
                    // it starts at top 8 with height 384.
                    consoleHeight = m_TleGraphics.Debug.Height - (marginx + top);
                    leftTextpos = marginy;
                    topTextPos = marginy;
                    using (bmp = new Bitmap(debugConsoleToDrawWidth, consoleHeight))
                    using (bmpG = Graphics.FromImage(bmp))
                    {
                        if (m_controller.ITimeLineController.NotificationsList != null)
                        {
                            string _n;
                            // Walks from the last entry to the first, so the last item in the list
                            // appears at the top. It follows the same truncation rule as the track
                            // console.
                            for (int k = m_controller.ITimeLineController.NotificationsList.Count - 1; k >= 0; k--)
                            {
                                _n = m_controller.ITimeLineController.NotificationsList[k];
                                if (topTextPos > consoleHeight - (m_TleGraphics.MainFont.Height + m_TleGraphics.MainFont.Height + marginy))
                                {
                                    bmpG.DrawString("...", m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                                    topTextPos += m_TleGraphics.MainFont.Height;
                                    break;
                                }
                                bmpG.DrawString(_n, m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                                topTextPos += m_TleGraphics.MainFont.Height;
                            }
                        }
                        else
                        {
                            // A null list prints "no event"; an empty list prints nothing.
                            bmpG.DrawString("no event", m_TleGraphics.MainFont, Brushes.White, leftTextpos, topTextPos);
                            topTextPos += m_TleGraphics.MainFont.Height;
                        }
                        using (SolidBrush _brush = new SolidBrush(Color.FromArgb(192, Color.Black)))
                        {
                            m_TleGraphics.DrawRoundedBlock(g, _brush, null, left, top, debugConsoleToDrawWidth, consoleHeight);
                        }
                        using (Pen _pen = new Pen(Color.White, 3))
                        {
                            m_TleGraphics.DrawRoundedBlock(g, null, _pen, left, top, debugConsoleToDrawWidth, consoleHeight);
                        }
                        g.DrawImage(bmp, left, top);
                        left -= marginx;
                        top = 0;
                    }
                }
                #endregion
                #endregion

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Builds a one-line summary of a block for the track-detail console. Returns null on any
        /// exception.
        /// </summary>
        public static string GetDebugBlockString(TleBlock b)
        {
            try
            {
                // Example prefix: an IRQ of 255 gives "255 (0xFF) | ".
                uint _irq = b.IRQIn.ToIRQ();
                string _s = _irq + " (0x" + _irq.ToString("X") + ") | ";
                _s += b.ElementName + " | ";
                // Missing element fields print "NULL", so every block yields the same number of
                // columns.
                _s += b.Elem != null ? b.Elem.ID.Value + " | " : "NULL | ";
                _s += b.Elem != null ? (string)b.Elem.ClipLouthID + " | " : "NULL | ";
                _s += "TCIN: ";
                _s += b.TCIn.ToString();
                _s += " | TCOUT: ";
                _s += b.TCOut.ToString();
                _s += " | DUR: ";
                _s += b.FieldDuration.ToString();
                _s += " | FX: ";
                // Appending the bool prints True or False, depending on whether an effect is
                // attached.
                _s += b.Effect != null;
                _s += " | ELEM: ";
                _s += b.Elem != null ? "OK" : "NULL";
                _s += " | ELEM TR: ";
                _s += (b.Elem != null && b.Elem.Track != null) ? b.Elem.Track.TrackNumber.Value.ToString() : "NULL";
                return _s;
            }
            catch (Exception)
            {
                // Any failure, for instance a null block, yields null instead of a partial string.
                return null;
            }

        }
        /// <summary>
        /// Toggles which track the detail console shows. Clicking an unchecked entry selects its
        /// track and checks only that entry; clicking the entry of the track already shown resets
        /// the selection to -1 and leaves every entry unchecked.
        /// </summary>
        private void dEBUGShowTrackDetailToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string _tag = "";
            ToolStripMenuItem _itm = null;
            try
            {
                // Clicked items without a string tag are ignored.
                if (e.ClickedItem is ToolStripMenuItem && ((ToolStripMenuItem)e.ClickedItem).Tag != null && ((ToolStripMenuItem)e.ClickedItem).Tag is string)
                {
                    _itm = (ToolStripMenuItem)e.ClickedItem;
                    _tag = ((string)_itm.Tag);
                    if (_tag.StartsWith("TRACK"))
                    {
                        int _tnum = -1;
                        // Stripping "TRACK" leaves the number, e.g. "TRACK3" gives 3. Tags that
                        // fail to parse or give a negative value are ignored.
                        if ((Int32.TryParse(_tag.Replace("TRACK", ""), out _tnum)) && _tnum > -1)
                        {
                            if (_itm.OwnerItem is ToolStripMenuItem)
                            {
                                // All siblings are unchecked first, so at most one entry ends up
                                // checked.
                                foreach (ToolStripItem _i in ((ToolStripMenuItem)_itm.OwnerItem).DropDownItems)
                                {
                                    if (_i is ToolStripMenuItem)
                                    { ((ToolStripMenuItem)_i).Checked = false; }
                                }
                                if (TleView.DebugStatus.trackToShow != _tnum)
                                {
                                    TleView.DebugStatus.trackToShow = _tnum;
                                    _itm.Checked = true;
                                }
                                else
                                {
                                    TleView.DebugStatus.trackToShow = -1;
                                    _itm.Checked = false;
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

    }
}
