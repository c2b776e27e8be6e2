/*
 * Composes the timeline view from cached bitmaps and draws the overlays on top. Render moves onto
 * the draw control's thread if needed, then builds one off-screen frame from the track images,
 * ruler, effects and debug bitmaps held by m_TleGraphics. Over that frame it draws the E2A zones,
 * the mark IN/OUT and now-line markers, and a replace-mode or IN/OUT band, and then copies the
 * frame to the target Graphics in one call. RedrawTimeLineAndTracks and RedrawTimeLine refresh
 * those cached bitmaps, so they must run before Render for a change to show. I_RedrawTimeLine
 * fills the ruler bitmap with graduations, GPI, locator and warning markers. All of these methods
 * read the same shared state: m_model, m_TleZoom, m_controller and m_TleGraphics.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Runtime.InteropServices;

using IpdDataObject;             // datas
using LorviDor;                // IpTc
using RenlaNix;                  // moy de faire des trucs utiles
using Log;						// syst&#232;me de logs

using TleDataClasses;
using TimeLineObjects;
using TORVOLINMessageBox;
using System.Drawing.Imaging;
using ScreenManager;
 
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using CLog = Log.CLog;
namespace TimeLine_Engine
{
    /// <summary>
    /// vue des TimeLines
    /// </summary>
    public partial class TleView : UserControl, TimeLine.ITimeLineChild, ITLEView
    {
        /// <summary>
        /// Dessine la vue
        /// </summary>
        /// <returns> si tout c'est bien pass&#233; </returns>
        public bool Render()
        {
            // Starts as failure, so an exception caught below returns false once it has been
            // logged.
            bool ret = false;
            try
            {
                // When called from a thread other than the draw control's, the call is sent
                // through StaticMatrixFunction.DoInvoke with m_Graphics as its only argument, and
                // that call's boolean result is returned directly.
                if(m_DrawControl.InvokeRequired)
                {
                    Delegates.m_RenderDel d = new Delegates.m_RenderDel(Render);
                    object[] o = new object[]{m_Graphics};
                    return (bool)(StaticMatrixFunction.DoInvoke(d, o));
                }
                // si on n'utilse pas cette m&#233;thode car on ne t&#234;te pas les OnPaint ...
                ret =  Render(m_Graphics);
            }
            catch (Exception e)
            {
                // Any exception, including one raised while marshalling the call, is logged under
                // m_LogType and reported as a failed render.
                ret = false;
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }
        #region FromBaseClasse

        /// <summary>
        /// Builds the whole frame in a bitmap the size of m_DrawControl, then draws it onto _g in
        /// one call, so anything placed outside the control's bounds is clipped. Returns true when
        /// the frame was drawn and false after logging an exception.
        /// </summary>
        private bool Render(Graphics _g)
        {
            // Running y coordinate where the next track image is placed; it starts at
            // TrackAreaStart so the tracks sit below the ruler and the upper selection band.
            int VerticalStart = 0;
            // The separator rectangles are centred on their y: with thickness 2, a separator at y
            // = 90 covers rows 89 and 90.
            int SelectionBox_Thickness = 2;
            Bitmap bmp = null;
            Graphics g = null;
            try
            {
                // The E2A panel is rendered before the frame is built; null is passed instead of a
                // Graphics.
                if(m_E2APanel != null)
                    m_E2APanel.Render(null);

                // The bitmap and g are disposed at the end of the success path, and in the finally block otherwise.
                bmp = new Bitmap(m_DrawControl.Width, m_DrawControl.Height);
                // All drawing below goes into this off-screen bitmap and not onto the control, so
                // the screen only ever shows a finished frame.
                g = Graphics.FromImage(bmp);
                // Fills with the configured background; if there is no timeline, this background
                // and the side panels are all that get drawn.
                g.Clear(m_controller.TleConfig.BackColor);

                // With no timeline loaded, every overlay is skipped.
                if (m_model.TimeLine != null)
                {
                    VerticalStart += m_TleGraphics.TrackAreaStart;

                    List<int> Ys = new List<int>();

                    // m_FullTrack == -1 means every track is stacked vertically; any other value
                    // shows the single full-track image instead.
                    if (m_FullTrack == -1)
                    {
                        // Tracks are stacked in list order, each placed below the previous one.
                        // Example: TrackAreaStart 20 and heights 40 and 30 put the tracks at y 20
                        // and 60, leaving VerticalStart at 90.
                        for (int i = 0; i < m_TleGraphics.Tracks.Length; i++)
                        {
                            Bitmap b = m_TleGraphics.Tracks[i];
                            g.DrawImage(b, 0, VerticalStart);
                            VerticalStart += m_TleGraphics.TrackHeights[i];
                            // Records the bottom edge of each audio track; the TrackList count
                            // check keeps a track list shorter than the Tracks bitmap array from
                            // throwing an index error.
                            if (m_model != null && m_model.TimeLine != null && m_model.TimeLine.TrackList != null && m_model.TimeLine.TrackList.Count > i && m_model.TimeLine.TrackList[i].Type == TleTrackType.AUDIO)
                            {
                                // VerticalStart has already moved past track i, so this value is
                                // the boundary between track i and the next track.
                                Ys.Add(VerticalStart);
                            }
                        }
                        // Separators are drawn only after all tracks are placed, so a later track
                        // image cannot cover them.
                        foreach (int y in Ys)
                        {
                            g.FillRectangle(Brushes.Black, 0, y - SelectionBox_Thickness / 2, m_TleGraphics.Tracks[0].Width, SelectionBox_Thickness);
                        }
                    }
                    else
                    {
                        // In full-track mode a single image starts at TrackAreaStart, with one
                        // black separator at its top edge.
                        g.DrawImage(m_TleGraphics.FullTrack, 0, VerticalStart);
                        g.FillRectangle(Brushes.Black, 0, VerticalStart - SelectionBox_Thickness / 2, m_TleGraphics.Tracks[0].Width, SelectionBox_Thickness);
                    }
                    
                    if (m_TleGraphics.TimeLine != null)
                    {
                        // The ruler bitmap from I_RedrawTimeLine is drawn at the origin, over the
                        // top of the frame.
                        g.DrawImage(m_TleGraphics.TimeLine, 0, 0);
                    }

                    // Silver bands: the upper one starts right under the ruler (TLHeight) and the
                    // lower one ends at TotalHeight; both are the ruler width minus one pixel
                    // wide.
                    g.FillRectangle(Brushes.Silver, 0, m_TleGraphics.TLHeight, m_TleGraphics.TimeLine.Width - 1, m_TleGraphics.SelectionBoxZoneUpperHeight);
                    g.FillRectangle(Brushes.Silver, 0, m_TleGraphics.TotalHeight - m_TleGraphics.SelectionBoxZoneLowerHeight, m_TleGraphics.TimeLine.Width - 1, m_TleGraphics.SelectionBoxZoneLowerHeight);

                    // The effects layer is drawn full-frame at the origin after the silver bands,
                    // so it appears over them.
                    if (m_TleGraphics.Effects != null)
                    {
                        g.DrawImage(m_TleGraphics.Effects, 0, 0);
                    }

                    // dessin des marqueurs IN/OUT/NowLine
                    bool markIN = false, markOUT = false; 
                    // startMarkIN and endMarkIN keep the screen x of the zone start and the OUT
                    // mark for the replace-mode band further down; -1 means not set.
                    int startMarkIN = -1, endMarkIN = -1;
                    TimeCode zoomPointIN, zoomPointOUT;
                    // The visible world range; each marker below is drawn only when its timecode
                    // lies inside [zoomPointIN, zoomPointOUT].
                    m_TleZoom.GetZoomPoints(out zoomPointIN, out zoomPointOUT);
                    // Set when an IN or OUT mark falls on the same pixel as the now line and is
                    // drawn hatched; it then suppresses the blue now line.
                    bool dessinFait = false;
                    int startIN = -1, endOUT = -1, nowLine = -1;

                    // E2A overlays need at least two non-null OtherTCs and the controller in E2A
                    // mode; OtherTCs[0] is the zone start and OtherTCs[1] is the zone end.
                    if (m_model.TimeLine.OtherTCs != null && m_model.TimeLine.OtherTCs.Length > 1 && m_model.TimeLine.OtherTCs[0] != null && m_model.TimeLine.OtherTCs[1] != null && m_controller.ITimeLineController.IsE2AMode())
                    {
                        // Set even when the zone start is off-screen; a mark IN found later
                        // overwrites it.
                        startMarkIN = m_TleZoom.WorldXToScreenX(m_model.TimeLine.OtherTCs[0]);
                        if (m_model.TimeLine.OtherTCs[0] >= zoomPointIN && m_model.TimeLine.OtherTCs[0] <= zoomPointOUT)
                        {
                            // A semi-transparent 3-pixel line from the bottom of the ruler down to
                            // TotalHeight marks the zone start.
                            using (Pen e2a = new Pen(Color.FromArgb(192, TimeLine.E2APanel.E2AFORECOLOR), 3))
                            {
                                g.DrawLine(e2a, startMarkIN, m_TleGraphics.TimeLine.Height, startMarkIN, m_TleGraphics.TotalHeight);
                            }
                        }
                        // The zone is filled only when it ends after it starts and overlaps the
                        // visible range. Its width is endX - startX, and it covers the track area
                        // height.
                        if (m_model.TimeLine.OtherTCs[1] >= zoomPointIN && m_model.TimeLine.OtherTCs[1] > m_model.TimeLine.OtherTCs[0] && m_model.TimeLine.OtherTCs[0] <= zoomPointOUT)
                        {
                            int e2aEndX = m_TleZoom.WorldXToScreenX(m_model.TimeLine.OtherTCs[1]);
                            using (SolidBrush e2aZone = new SolidBrush(Color.FromArgb(96, TimeLine.E2APanel.E2AFORECOLOR)))
                            {
                                Rectangle rect = new Rectangle(startMarkIN, m_TleGraphics.TrackAreaStart, e2aEndX - startMarkIN, m_TleGraphics.TrackAreaHeight);
                                g.FillRectangle(e2aZone, rect);
                            }
                        }
                        // The uncommitted band is drawn in the upper selection zone, from the E2A
                        // start to SmallestUncommitedTC, only when TimeCode.IsS holds for the zone
                        // start and that timecode.
                        if (IpEditTLEController.E2AStuff.SmallestUncommitedTC != null && TimeCode.IsS(m_model.TimeLine.OtherTCs[0], IpEditTLEController.E2AStuff.SmallestUncommitedTC))
                        {
                            using (SolidBrush uncommited = new SolidBrush(Color.FromArgb(160, TimeLine.E2APanel.E2AFORECOLOR)))
                            {
                                // uncommitedX holds the right edge of the uncommitted band.
                                int uncommitedX = m_TleZoom.WorldXToScreenX(IpEditTLEController.E2AStuff.SmallestUncommitedTC);
                                // Nothing is drawn unless the band has a positive width on screen.
                                if (startMarkIN < uncommitedX)
                                {
                                    Rectangle rect = new Rectangle(startMarkIN, m_TleGraphics.TLHeight, uncommitedX - startMarkIN, m_TleGraphics.SelectionBoxZoneUpperHeight);
                                    g.FillRectangle(uncommited, rect);
                                }
                            }
                        }
                    }

                    // HasMark(true) checks the IN mark and HasMark(false) the OUT mark; x values
                    // for marks that are not set stay -1.
                    if (m_model.TimeLine.HasMark(true))
                    {
                        startIN = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkINTC);
                    }
                    if (m_model.TimeLine.HasMark(false))
                    {
                        endOUT = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkOUTTC);
                    }
                    if (m_model.TimeLine.NowLineTC != null)
                    {
                        nowLine = m_TleZoom.WorldXToScreenX(m_model.TimeLine.NowLineTC);
                    }
                    
                    //priorit&#233; de dessin du marqueur de In
                    if (startIN == nowLine && startIN != -1)
                    {
                        // The IN mark falls on the same pixel as the now line: a green/blue
                        // hatched strip 3 pixels wide (x-1 to x+1) is drawn instead of two lines,
                        // so both markers stay visible.
                        using (HatchBrush hb = new HatchBrush(HatchStyle.WideDownwardDiagonal, IpdColors.Green, Color.Blue))
                        {
                            markIN = true;
                            startIN = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkINTC);
                            // From here on, startMarkIN holds the IN mark's x, replacing any E2A
                            // start set above.
                            startMarkIN = startIN;
                            if (m_model.TimeLine.MarkINTC >= zoomPointIN && m_model.TimeLine.MarkINTC <= zoomPointOUT)
                            {
                                g.FillRectangle(hb, startIN - 1, m_TleGraphics.TimeLine.Height, 3, m_TleGraphics.TotalHeight - m_TleGraphics.TimeLine.Height);
                            }
                        }
                        // Prevents the blue now line from being drawn over the hatched strip.
                        dessinFait = true;
                    }
                    else
                    {
                        // Normal case: a 3-pixel green line from the bottom of the ruler to
                        // TotalHeight, drawn only when the IN mark is inside the visible range.
                        using (Pen vert = new Pen(IpdColors.Green, 3))
                        {
                            if (m_model.TimeLine.HasMark(true))
                            {
                                markIN = true;
                                startIN = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkINTC);
                                startMarkIN = startIN;
                                if (m_model.TimeLine.MarkINTC >= zoomPointIN && m_model.TimeLine.MarkINTC <= zoomPointOUT)
                                {
                                    g.DrawLine(vert, startIN, m_TleGraphics.TimeLine.Height, startIN, m_TleGraphics.TotalHeight);
                                }
                            }
                        }
                    }

                    //priorit&#233; de dessin du marqueur de out
                    if (endOUT == nowLine && endOUT != -1)
                    {
                        // The same rule for the OUT mark, with a red/blue hatched strip.
                        using (HatchBrush hb = new HatchBrush(HatchStyle.WideDownwardDiagonal, IpdColors.Red, Color.Blue))
                        {
                            markOUT = true;
                            endOUT = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkOUTTC);
                            // endMarkIN holds the OUT mark's x; the replace-mode band reads it as
                            // its right limit.
                            endMarkIN = endOUT;
                            if (m_model.TimeLine.MarkOUTTC >= zoomPointIN && m_model.TimeLine.MarkOUTTC <= zoomPointOUT)
                            {
                                g.FillRectangle(hb, endOUT - 1, m_TleGraphics.TimeLine.Height, 3, m_TleGraphics.TotalHeight - m_TleGraphics.TimeLine.Height);
                            }
                        }
                        dessinFait = true;
                    }
                    else
                    {
                        // Normal case: a 3-pixel red line, drawn only when the OUT mark is
                        // visible.
                        using (Pen rouge = new Pen(IpdColors.Red, 3))
                        {
                            if (m_model.TimeLine.HasMark(false))
                            {
                                markOUT = true;
                                endOUT = m_TleZoom.WorldXToScreenX(m_model.TimeLine.MarkOUTTC);
                                endMarkIN = endOUT;
                                if (m_model.TimeLine.MarkOUTTC >= zoomPointIN && m_model.TimeLine.MarkOUTTC <= zoomPointOUT)
                                {
                                    g.DrawLine(rouge, endOUT, m_TleGraphics.TimeLine.Height, endOUT, m_TleGraphics.TotalHeight);
                                }
                            }
                        }
                    }

                    // Debug only: a red tick in the lower quarter of the ruler at the last edited
                    // transition. For example, a 40-pixel ruler gets a tick from y 30 to y 40.
                    TimeCode lastEditedTransition = m_controller.GetLastEditedTransition();
                    if (lastEditedTransition != null && TleConfig.DEBUG_INFOS)
                    {
                        using (Pen transition = new Pen(Color.Red, 3))
                        {
                            if (lastEditedTransition >= zoomPointIN && lastEditedTransition <= zoomPointOUT)
                            {
                                int lastEditedTransitionX = m_TleZoom.WorldXToScreenX(lastEditedTransition);
                                g.DrawLine(transition, lastEditedTransitionX, 3 * m_TleGraphics.TimeLine.Height / 4, lastEditedTransitionX, m_TleGraphics.TimeLine.Height);
                            }
                        }
                    }

                    //priorit&#233; de dessin du marqueur de NowLine
                    if (!dessinFait && m_model.TimeLine.NowLineTC != null && m_model.TimeLine.NowLineTC >= zoomPointIN && m_model.TimeLine.NowLineTC <= zoomPointOUT)
                    {
                        // The now line is blue and 3 pixels wide; it is skipped when a hatched IN
                        // or OUT marker already shows the same position.
                        using (Pen bleu = new Pen(Color.Blue, 3))
                        {
                            if (m_model.TimeLine.NowLineTC != null && m_model.TimeLine.NowLineTC >= zoomPointIN && m_model.TimeLine.NowLineTC <= zoomPointOUT)
                            {
                                int x = m_TleZoom.WorldXToScreenX(m_model.TimeLine.NowLineTC);
                                g.DrawLine(bleu, x, m_TleGraphics.TimeLine.Height, x, m_TleGraphics.TotalHeight);
                            }
                        }
                    }

                    // dessin selon mode
                    if (m_controller.TleModeManager.IsReplaceMode)
                    {
                        // In replace mode the band's right end defaults to the now line instead of
                        // the OUT mark.
                        endOUT = m_TleZoom.WorldXToScreenX(m_model.TimeLine.NowLineTC);

                        // The band is drawn only with an IN mark set and with some part of it
                        // inside the bitmap width.
                        if (markIN && startMarkIN < m_TleGraphics.Width && endOUT > 0)//Pour ne pas dessiner quand on est off-Images
                        {
                            // The left edge is clamped to 1 so a band starting off-screen still
                            // shows.
                            if (startMarkIN < 1)
                            {
                                startMarkIN = 1; //Pour dessiner m&#234;me hors du timeLine
                            }
                            // An end beyond the width, or negative, is clamped to the bitmap
                            // width.
                            if (endOUT > m_TleGraphics.Width || endOUT < 0)
                            {
                                endOUT = m_TleGraphics.Width;//On limite le rectangle
                            }

                            Color replaceColor = Color.FromArgb(128, Color.Orange);

                            using (SolidBrush orange = new SolidBrush(replaceColor))
                            {
                                int width = 0;

                                // The width comes from the stop-replace point if there is one,
                                // otherwise from whichever is left-most of the now line and the
                                // OUT mark. Example: IN at 100, now line at 300 and OUT at 250
                                // give 250 - 100 = 150; with no OUT mark the width is 300 - 100 =
                                // 200.
                                if (m_StopReplaceTC != null)
                                {
                                    width = m_TleZoom.WorldXToScreenX(m_StopReplaceTC) - startMarkIN;
                                }
                                else if (endOUT < endMarkIN || endMarkIN == -1)
                                {
                                    width = endOUT - startMarkIN;
                                }
                                else
                                {
                                    width = endMarkIN - startMarkIN;
                                }

                                // The orange band is drawn only on active tracks, one rectangle
                                // per track at its own origin and height.
                                for (int t = 0; t < m_model.TimeLine.TrackList.Count; t++)
                                {
                                    if (m_model.TimeLine.TrackList[t].Active)
                                    {
                                        Rectangle rect = new Rectangle(startMarkIN, m_TleGraphics.GetTrackOriginFromTrack(t), width, m_TleGraphics.TrackHeights[t]);
                                        g.FillRectangle(orange, rect);
                                    }
                                }
                            }
                        }
                    }
                    else if (markIN)
                    {
                        // Outside replace mode, a vertical green gradient covers the full height
                        // between IN and OUT when both are set. Example: IN at -20 and OUT at 500
                        // with width 400 are clamped to 1 and 400, giving a rectangle 399 pixels
                        // wide.
                        if (markOUT && startIN < m_TleGraphics.Width && endOUT > 0)//Pour ne pas dessiner quand on est off-Images
                        {
                            if (startIN < 1)
                            {
                                startIN = 1; //Pour dessiner m&#234;me hors du timeLine
                            }
                            if (endOUT > m_TleGraphics.Width || endOUT < 0)
                            {
                                endOUT = m_TleGraphics.Width;//On limite le rectangle
                            }
                            Rectangle rect = new Rectangle(startIN, 0, endOUT - startIN, m_TleGraphics.TotalHeight);
                            Color c1 = Color.FromArgb(64, Color.DarkGreen);
                            Color c2 = Color.FromArgb(64, Color.Green);
                            using (LinearGradientBrush b = new LinearGradientBrush(rect, c1, c2, LinearGradientMode.Vertical))
                            {
                                g.FillRectangle(b, rect);
                            }
                        }
                    }
                    // The debug layer is redrawn each frame and placed last, on top of everything
                    // else.
                    if (TleConfig.DEBUG_INFOS)
                    {
                        using (Graphics debug = Graphics.FromImage(m_TleGraphics.Debug))
                        {
                            DrawDebugInfo(debug);
                        }
                        g.DrawImage(m_TleGraphics.Debug, 0, 0);
                    }
                }
                // The side panels are drawn straight onto their own controls from cached bitmaps,
                // outside the off-screen frame; this happens even without a timeline.
                Graphics leftpanel = panelButtons.CreateGraphics();
                leftpanel.DrawImage(m_TleGraphics.LeftPanel, 0, 0);
                leftpanel.Dispose();

                Graphics rightpanel = panelMute.CreateGraphics();
                rightpanel.DrawImage(m_TleGraphics.RightPanel, 0, 0);
                rightpanel.Dispose();

                // The finished frame is copied to the target in a single draw call.
                _g.DrawImage(bmp, 0, 0);
                
                g.Dispose();
                bmp.Dispose();

                return true;
            }
            catch (System.Exception e)
            {
                // The exception is logged and the frame is reported as failed; the finally block
                // below releases the bitmap and graphics.
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
            finally
            {
                if (g != null) g.Dispose();
                if (bmp != null) bmp.Dispose();
            }
        }

        /// <summary>
        /// Refreshes the ruler and track bitmaps that Render composites. r records whether any step
        /// failed, but every redraw is still attempted; the method returns true only if all of them
        /// succeeded.
        /// </summary>
        public bool RedrawTimeLineAndTracks()
        {
            bool r = false;
            try
            {
                // Ruler first; a failure is recorded and the tracks are still redrawn.
                if(!RedrawTimeLine())
                {
                    r = true;
                }
                // Stacked mode redraws every track bitmap.
                if (m_FullTrack == -1)
                {
                    for (int i = 0; i < m_TleGraphics.Tracks.Length; i++)
                    {
                        if (!RedrawTrack(i))
                        {
                            r= true;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < m_TleGraphics.Tracks.Length; i++)
                    {
                        // TrackList is indexed for every entry of Tracks, so the two must have the
                        // same length here.
                        if (m_model.TimeLine.TrackList[i].Type == TleTrackType.AUDIO)//We don't redraw VIDEO tracks
                        {
                            if (!RedrawTrack(i))
                            {
                                r = true;
                            }
                        }
                    }
                    // The full-track image is redrawn last, for the index held in m_FullTrack.
                    if (!RedrawFullTrack(m_FullTrack))
                    {
                        r = true;
                    }
                }
                // Inverts the failure flag into a success result.
                return !r;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return false;
            }   
        }
        
        /// <summary>
        /// Runs I_RedrawTimeLine on the draw control's thread through Control.Invoke, which waits
        /// for it to finish. Exceptions are logged and reported as false.
        /// </summary>
        public bool RedrawTimeLine()
        {
            try
            {
                return (bool)m_DrawControl.Invoke(new Delegates.m_VoidBoolDel(I_RedrawTimeLine));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }
        // fonction dorectement invoqu&#233;e ou via un invoke
        private bool I_RedrawTimeLine()
        {
            try
            {
                // eviter des zooms sur le rien ...
                if (m_model.TimeLine == null)
                    return false;

                // Draws into the cached ruler bitmap, which Render later places at the origin.
                Graphics g = Graphics.FromImage(m_TleGraphics.TimeLine);

                // Cleared to transparent, then covered with the library ruler background.
                g.Clear(Color.Transparent);
                List<TimeCode> grads = new List<TimeCode>();

                g.DrawImage(m_TleGraphics.LibraryBitmapTimeLine, 0, 0);

                // In replace mode the whole ruler is tinted semi-transparent red.
                if (m_controller.TleModeManager.IsReplaceMode)
                {
                    using (SolidBrush br = new SolidBrush(Color.FromArgb(128, Color.Red)))
                    {
                        g.FillRectangle(br, 0, 0, m_TleGraphics.TimeLine.Width - 1, m_TleGraphics.TimeLine.Height - 1);
                    }
                }

                // Black border, drawn one pixel inside the bitmap edges.
                g.DrawRectangle(Pens.Black, 0, 0, m_TleGraphics.TimeLine.Width - 1, m_TleGraphics.TimeLine.Height - 1);
                


                TimeCode zoomPointIN;
                TimeCode zoomPointOUT;

                m_TleZoom.GetZoomPoints(out zoomPointIN, out zoomPointOUT);

                // Major graduations step by the current interval from GetGradStart, and one step
                // past zoomPointOUT is kept so the right edge gets a label. Example: start 0,
                // interval 10 s and OUT at 25 s give 0, 10, 20 and 30.
                TimeCode start = (TimeCode)m_TleZoom.GetGradStart();
                
                TimeCode currentGrad = m_TleZoom.GetCurrentGradInterval();
                
                while (start < zoomPointOUT)
                {
                    grads.Add(start);
                    start += currentGrad;
                }
                grads.Add(start);

                foreach (TimeCode time in grads)
                {
                    int x = m_TleZoom.WorldXToScreenX(time);
                    // Labels show the time plus the timeline's StartTC and are centred on the tick
                    // by half their measured width.
                    string t = TimeLineUtil.ReplaceNullTCString((TimeCode.AddTimeCode(time, m_model.TimeLine.StartTC).ToString()));
                    g.DrawString(t, m_TleGraphics.MainFont, Brushes.Black, x - (int)g.MeasureString(t, m_TleGraphics.MainFont).Width / 2, 0);
                    // Major ticks are 7 pixels tall, ending one pixel above the bottom of the
                    // ruler.
                    g.DrawLine(Pens.Black, x, m_TleGraphics.TimeLine.Height - 7, x, m_TleGraphics.TimeLine.Height - 1);
                }

                // Minor graduations split the major interval into SmallGradInterval steps, using
                // integer division on units.
                start = (TimeCode)m_TleZoom.GetGradStart();

                TimeCode oneImageTC = m_TleZoom.GetCurrentGradInterval();
                currentGrad = TimeCode.CreateFromUnits((ulong)oneImageTC.Units / (ulong)m_TleGraphics.SmallGradInterval, m_model.TimeLine.Format);

                while (start < zoomPointOUT)
                {
                    // Toggling removes major positions that a minor step lands on and adds the
                    // minor ones. Example: interval 10 units with SmallGradInterval 5 steps by 2,
                    // which removes 0, 10 and 20 but keeps 30, because 30 lies past the loop end.
                    // Equality of TimeCode values decides the match.
                    if (grads.Contains(start))
                    {
                        grads.Remove(start);
                    }
                    else
                    {
                        grads.Add(start);
                    }

                    start += currentGrad;
                }

                foreach (TimeCode time in grads)
                {
                    int x = m_TleZoom.WorldXToScreenX(time);
                    string t = time.ToString();
                    // Whatever remains in grads gets a 4-pixel tick.
                    g.DrawLine(Pens.Black, x, m_TleGraphics.TimeLine.Height - 4, x, m_TleGraphics.TimeLine.Height - 1);
                }

                // GPI effect tags are drawn at the block's IRQIn plus the tag offset, labelled
                // with the first parameter, and only when the offset does not exceed the block's
                // IRQ duration.
                foreach (TleTagSelection sel in m_model.TimeLine.TagGPIFXList)
                {
                    int offset = sel.tag.Offset.Value;
                    if (offset <= (long)sel.block.IRQDuration.ToIRQ())
                    {
                        string typeString = sel.tag.Param[0].ToString();

                        TimeCode ircut = sel.block.IRQIn + offset;

                        int widgetX = m_TleZoom.WorldXToScreenX(ircut);
                        // A 10-pixel margin on both sides lets markers that are only partly on
                        // screen still be drawn.
                        if (widgetX > -10 && widgetX < m_DrawControl.Width + 10)
                            m_TleGraphics.DrawMarker(g, ircut, widgetX, typeString, m_controller.TleConfig.TransGPIColor);
                    }
                }

                // Replace GPI markers need a configured GPI (a non-zero number and a type other
                // than NULL) and the matching mark. The IN marker moves forward by twice OffsetIn;
                // the OUT marker moves back by twice OffsetOut.
                if (m_ReplaceSettings != null)
                {
                    if (m_ReplaceSettings.GpiIn != null && m_ReplaceSettings.GpiIn.GpiNum != 0 && m_ReplaceSettings.GpiIn.GpiType != TimeLineConstants.GPIType.NULL && m_model.TimeLine.HasMark(true))
                    {
                        TimeCode replaceIN = m_model.TimeLine.MarkINTC + (m_ReplaceSettings.OffsetIn * 2);
                        int widgetX = m_TleZoom.WorldXToScreenX(replaceIN);
                        if (widgetX > -10 && widgetX < m_DrawControl.Width + 10)
                            m_TleGraphics.DrawMarker(g, replaceIN, widgetX, m_ReplaceSettings.GpiIn.GpiNum.ToString(), Color.Green);
                    }
                    if (m_ReplaceSettings.GpiOut != null && m_ReplaceSettings.GpiOut.GpiNum != 0 && m_ReplaceSettings.GpiOut.GpiType != TimeLineConstants.GPIType.NULL && m_model.TimeLine.HasMark(false))
                    {
                        TimeCode replaceOUT = m_model.TimeLine.MarkOUTTC - (m_ReplaceSettings.OffsetOut * 2);
                        int widgetX = m_TleZoom.WorldXToScreenX(replaceOUT);
                        if (widgetX > -10 && widgetX < m_DrawControl.Width + 10)
                            m_TleGraphics.DrawMarker(g, replaceOUT, widgetX, m_ReplaceSettings.GpiOut.GpiNum.ToString(), Color.Red);
                    }
                }

                // Indices of the tracks currently selected, used below to label GPI tags.
                List<int> SelectedTracks = TimeLineUtil.FromTracks(m_controller.GetSelectedTracks());

                // Locators are grouped by timeline position: LocatorSels keeps the first tag at
                // each position (only in locator mode), and LocatorTracks lists the track of every
                // tag found there.
                Dictionary<TimeCode, TleTagSelection> LocatorSels = new Dictionary<TimeCode, TleTagSelection>();
                Dictionary<TimeCode, List<int>> LocatorTracks = new Dictionary<TimeCode, List<int>>();
                List<TimeCode> SelectedLocators = new List<TimeCode>();
                //We restore every locator in the library
                foreach (TleTagSelection loc in m_model.TimeLine.LocatorList)
                {
                    // Only tags with an offset in [0, FieldDuration in IRQ) and a non-null block
                    // and tag are used.
                    if (loc.block != null && loc.tag != null && loc.tag.Offset.Value >= 0 && loc.tag.Offset.Value < loc.block.FieldDuration.ToIRQ())
                    {
                        TimeCode TC = new TimeCode(m_model.TimeLine.Format);
                        // The position is the block's TCIn plus the offset, converted through
                        // TC2IRQ into a timecode in the timeline's format.
                        TC.SetIRQ(loc.block.TC2IRQ(loc.block.TCIn + loc.tag.Offset.Value));

                        // The first locator found at a position sets the colour and label used
                        // there.
                        if (m_LocatorsGpiSwitcherValue && !LocatorSels.ContainsKey(TC))
                        {
                            LocatorSels[TC] = loc;
                        }
                        if (LocatorTracks.ContainsKey(TC))
                        {
                            LocatorTracks[TC].Add(loc.block.Track);
                        }
                        else
                        {
                            LocatorTracks.Add(TC, new List<int>());
                            LocatorTracks[TC].Add(loc.block.Track);
                        }

                        // Selected locators are collected only in locator mode, so the white
                        // outline below appears only there.
                        if (m_LocatorsGpiSwitcherValue && m_controller.TleModeManager.SelectedLocatorsContains(loc.tag))
                        {
                            TimeCode TCSelected = new TimeCode(m_model.TimeLine.Format);
                            TCSelected.SetIRQ(loc.block.TC2IRQ(loc.block.TCIn + loc.tag.Offset.Value));
                            SelectedLocators.Add(TCSelected);
                        }
                    }
                }
                // The colour of the background's top-left pixel, used as the neutral fill for
                // markers shared by several tracks.
                Color defaultColor = m_TleGraphics.LibraryBitmapTimeLine.GetPixel(0, 0);
                //We draw all locators
                using (Pen selection = new Pen(Color.White, 2))
                {
                    foreach (KeyValuePair<TimeCode, List<int>> kvp in LocatorTracks)
                    {
                        string txt = "";
                        Color colorTab;
                        // In locator mode, a position with one entry takes that locator's colour
                        // and is labelled "V" for track 0 or "G" plus the track number, e.g. "G3".
                        // Several entries give "..." on the neutral colour. Otherwise the marker
                        // is transparent and has no label.
                        if (m_LocatorsGpiSwitcherValue)
                        {
                            if (kvp.Value.Count == 1)
                            {
                                colorTab = Color.FromArgb(((Locator)LocatorSels[kvp.Key].tag.ExtendedType).Color.Value);

                                txt = "G";
                                if (LocatorSels[kvp.Key].block.Track == 0)
                                {
                                    txt = "V";
                                }
                                else
                                {
                                    txt += LocatorSels[kvp.Key].block.Track;
                                }
                            }
                            else
                            {
                                colorTab = defaultColor;
                                txt = "...";
                            }
                        }
                        else
                        {
                            //on n'offusque pas ! :->
                            colorTab = Color.Transparent;
                            txt = "";
                        }

                        // Only markers near the visible width are drawn, using the same 10-pixel
                        // margin.
                        int widgetX = m_TleZoom.WorldXToScreenX(kvp.Key);
                        if (widgetX > -10 && widgetX < m_DrawControl.Width + 10)
                        {
                            m_TleGraphics.DrawMarker(g, kvp.Key, widgetX, txt, colorTab, true);
                            if (SelectedLocators.Contains(kvp.Key))
                            {
                                // Selected locators also get a 2-pixel white outline over the
                                // marker.
                                m_TleGraphics.DrawMarker(g, kvp.Key, widgetX, selection, true);
                            }
                        }
                    }
                }

                // GPI tags are grouped by position in the same way, with the same offset filter.
                Dictionary<TimeCode, List<int>> GpiTracks = new Dictionary<TimeCode, List<int>>();
                List<TimeCode> SelectedGpis = new List<TimeCode>();
                //We restore every GPI tag in the library
                foreach (TleTagSelection loc in m_model.TimeLine.TagGPIList)
                {
                    if (loc.block != null && loc.tag != null && loc.tag.Offset.Value >= 0 && loc.tag.Offset.Value < loc.block.FieldDuration.ToIRQ())
                    {
                        TimeCode TC = new TimeCode(m_model.TimeLine.Format);
                        TC.SetIRQ(loc.block.TC2IRQ(loc.block.TCIn + loc.tag.Offset.Value));

                        if (GpiTracks.ContainsKey(TC))
                        {
                            GpiTracks[TC].Add(loc.block.Track);
                        }
                        else
                        {
                            GpiTracks.Add(TC, new List<int>());
                            GpiTracks[TC].Add(loc.block.Track);
                        }

                        // GPI tag selection is collected only when the switcher is off, that is,
                        // in GPI mode.
                        if (!m_LocatorsGpiSwitcherValue && m_controller.TleModeManager.SelectedGPITagsContains(loc.tag))
                        {
                            TimeCode TCSelected = new TimeCode(m_model.TimeLine.Format);
                            TCSelected.SetIRQ(loc.block.TC2IRQ(loc.block.TCIn + loc.tag.Offset.Value));
                            SelectedGpis.Add(TCSelected);
                        }
                    }
                }
                //We draw all GPI tags
                using (Pen selection = new Pen(Color.White, 2))
                {
                    foreach (KeyValuePair<TimeCode, List<int>> kvp in GpiTracks)
                    {
                        string txt = "";
                        Color colorTab;
                        // The opposite of the locator pass: in locator mode GPI markers are
                        // transparent and have no label.
                        if (m_LocatorsGpiSwitcherValue)
                        {
                            //on n'offusque pas ! :->
                            colorTab = Color.Transparent;
                            txt = "";
                        }
                        else
                        {
                            // With exactly one track selected, a position that has a tag on that
                            // track is coloured ClipGPIColor and labelled for that track. Example:
                            // tags on tracks 2 and 5 with track 5 selected give "G5"; with track 1
                            // selected they give "...".
                            if (SelectedTracks.Count == 1)
                            {
                                if (kvp.Value.Contains(SelectedTracks[0]))
                                {
                                    colorTab = m_controller.TleConfig.ClipGPIColor;

                                    txt = "G";
                                    if (SelectedTracks[0] == 0)
                                    {
                                        txt = "V";
                                    }
                                    else
                                    {
                                        txt += SelectedTracks[0];
                                    }
                                }
                                else if (kvp.Value.Count == 1)
                                {
                                    colorTab = defaultColor;

                                    txt = "G";
                                    if (kvp.Value[0] == 0)
                                    {
                                        txt = "V";
                                    }
                                    else
                                    {
                                        txt += kvp.Value[0];
                                    }
                                }
                                else
                                {
                                    colorTab = defaultColor;
                                    txt = "...";
                                }
                            }
                            else if (kvp.Value.Count == 1)
                            {
                                colorTab = defaultColor;

                                txt = "G";
                                if (kvp.Value[0] == 0)
                                {
                                    txt = "V";
                                }
                                else
                                {
                                    txt += kvp.Value[0];
                                }
                            }
                            else
                            {
                                colorTab = defaultColor;
                                txt = "...";
                            }
                        }

                        int widgetX = m_TleZoom.WorldXToScreenX(kvp.Key);
                        if (widgetX > -10 && widgetX < m_DrawControl.Width + 10)
                        {
                            m_TleGraphics.DrawMarker(g, kvp.Key, widgetX, txt, colorTab);
                            if (SelectedGpis.Contains(kvp.Key))
                            {
                                m_TleGraphics.DrawMarker(g, kvp.Key, widgetX, selection, false);
                            }
                        }
                    }
                }

                // Blocks in ADJ10F_WarningBlocks get a "!" marker at their IRQIn.
                if (m_controller.ADJ10F_WarningBlocks != null && m_controller.ADJ10F_WarningBlocks.Count > 0)
                {
                    foreach (TleBlock block in m_controller.ADJ10F_WarningBlocks)
                    {
                        int widgetX = m_TleZoom.WorldXToScreenX(block.IRQIn);
                        if (widgetX > -10 && widgetX < m_DrawControl.Width + 10)
                            m_TleGraphics.DrawMarker(g, block.IRQIn, widgetX, "!");
                    }
                }
                // The graphics object is released before reporting success.
                g.Dispose();
                return true;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }
        /// <summary>
        /// Runs I_RedrawEffects on the draw control's thread in the same way as RedrawTimeLine,
        /// returning its result, or false after logging an exception.
        /// </summary>
        public bool RedrawEffects()
        {
            try
            {
                return (bool)m_DrawControl.Invoke(new Delegates.m_VoidBoolDel(I_RedrawEffects));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }
        #endregion

    }//fin de classe publique------------------------------------------------------
}
