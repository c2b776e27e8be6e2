/*
 * Paints extra decoration over playlist grid rows after the grid has drawn them, driven by the
 * playlist element behind each row. For non-clip elements it fills a colour-gradient band, works
 * out loop bracket pieces for carts by scanning later elements of the same group, and writes the
 * element's comment, truncated to fit. For clip rows it applies the element's colours to grouped
 * rows. It also draws a loop summary when a loop's first element sits above a hidden row. The
 * handler shares the rowBounds, m_loopOffset and LoopPen fields with the rest of the class and
 * marks some cells read-only as a side effect. Any exception is logged, not thrown.
 */
#region Using directives
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Data;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.IO.IsolatedStorage;
using System.Windows.Forms;
using System.Text;
//
using JallaDex;
using RenlaNix;
using Log.CLog;
using ComponentManager;
//
using IpdInterfaces;
using IpdDataObject;
//
using LorviDor;
using PlaylistControler;
using RemoteManager;
using RemoteBInterface;
using TORVOLINMessageBox;
using Log;
#endregion
namespace PlaylistPanel
{
    // this part is the part wich just handles display
    public partial class PlaylistView : UserControl, IContainerForm, IResettableChildForm, IChildForm, PlaylistControler.IPlaylistView, ShuttlePro.IShuttleProCommandHandler, RemoteManager.IRemotePCommandsHandler, IChildDesktop, RemoteBInterface.IRemoteBCommandHandler
    {
        /// <summary>
        /// Runs after the grid paints a row, so everything drawn here lies on top of the cell
        /// contents. Each call recomputes the layout fields from the grid's current scroll position
        /// and column widths before painting.
        /// </summary>
        private void clipListDataGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                // Stays true unless the grid is scrolled horizontally by more than 20 px. When
                // false, no loop brackets or loop continuation lines are drawn, and only the band
                // and the text are painted.
                bool drawLoops = true;

                // height is an extra vertical extent added to bracket lines in tall rows. width is
                // the total width of the visible columns and is used only as the budget for
                // truncating text.
                int height = 0;
                int width = 0;
                // Sums visible column widths without subtracting the scroll offset. The truncation
                // budget therefore does not shrink when the grid is scrolled.
                for (int i = 0; i < this.clipListDataGrid.ColumnCount; ++i)
                {
                    if (this.clipListDataGrid.Columns[i].Visible)
                        width += this.clipListDataGrid.Columns[i].Width;
                }

                // rowBounds is a field reassigned on every paint and reused below for the band,
                // the clip zone and the focus rectangle. Its width is the visible column width
                // minus the scroll offset, plus 1. For example, 500 px of visible columns scrolled
                // by 30 gives a width of 471.
                rowBounds = new Rectangle(2, e.RowBounds.Top,   // 2 est un offset
                    this.clipListDataGrid.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) - this.ClipListDataGrid.HorizontalScrollingOffset + 1,
                    e.RowBounds.Height);
                // Rows taller than 22 px get 80 extra pixels on their vertical bracket lines. Rows
                // of 22 px or less use 0.
                if (this.clipListDataGrid.RowTemplate.Height > 22)
                    height = 80;

                // When the loop column is not displayed or the grid is scrolled, the bracket
                // offset follows the scroll. A scroll offset of 15 gives m_loopOffset =
                // m_loopOffsetConst - 15. Beyond 20 px of scroll, drawing loops is abandoned. A
                // hidden loop column with no scroll keeps the constant offset.
                if (
                    (!this.clipListDataGrid.Columns[m_DataColumn_loop].Displayed) ||
                    this.ClipListDataGrid.HorizontalScrollingOffset > 0
                   )
                {
                    if (this.ClipListDataGrid.HorizontalScrollingOffset > 20)
                    {
                        drawLoops = false;
                    }
                    else
                    {
                        m_loopOffset = m_loopOffsetConst - this.ClipListDataGrid.HorizontalScrollingOffset;
                    }
                }
                else
                {
                    m_loopOffset = m_loopOffsetConst;
                }


                // Starts null so the finally block disposes a brush only when one of the branches
                // created it.
                SolidBrush brush = null;
                try
                {
                    // Skips the header row (-1) and any row index past the playlist's element
                    // count. For such rows only the focus rectangle may be drawn.
                    if (m_CurrentPlaylist != null && m_CurrentPlaylist.PlaylistElems != null && e.RowIndex != -1 && e.RowIndex < m_CurrentPlaylist.PlaylistElems.Count)
                    {
                        // Non-clip elements get the full custom rendering. Clip elements go to the
                        // else branch.
                        if (m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ElemType.Value != CIPRemoteConstants.ElemPlsType.Clip)
                        {
                            // These cells are set read-only on every paint of a non-clip row, so
                            // the edit state follows the element type each time the row is drawn.
                            this.clipListDataGrid[m_DataColumn_Speed, e.RowIndex].ReadOnly = true;
                            this.clipListDataGrid[m_DataColumn_audioEffectDuration, e.RowIndex].ReadOnly = true;
                            this.clipListDataGrid[m_DataColumn_AudioEffect, e.RowIndex].ReadOnly = true;
                            this.clipListDataGrid[m_DataColumn_videoEffect, e.RowIndex].ReadOnly = true;
                            this.clipListDataGrid[m_DataColumn_videoEffectDuration, e.RowIndex].ReadOnly = true;
                            // The drawing zone starts one pixel right of the row headers and keeps
                            // the row's right edge. For example, rowBounds X=2 and width 471 with
                            // 40 px headers gives X=41 and width 471-(41-2)=432, still ending at
                            // 473.
                            Rectangle loopBounds = rowBounds;
                            RectangleF drawingZone = loopBounds;
                            drawingZone.Width -= (this.clipListDataGrid.RowHeadersWidth + 1) - drawingZone.X;
                            drawingZone.X = this.clipListDataGrid.RowHeadersWidth + 1;
                            // The current clip is saved so it can be restored once the band's text
                            // and brackets are drawn.
                            RectangleF clip = e.Graphics.ClipBounds;
                            // Text brush in the element's foreground colour. It is used for the
                            // comment and the loop count, and is disposed in the finally block.
                            brush = new SolidBrush(Color.FromArgb(
                                m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_R.Value,
                                m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_G.Value,
                                m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_B.Value));
                            Color bcolor = Color.FromArgb(
                                m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_R.Value,
                                m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_G.Value,
                                m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_B.Value);
                            // The band fades from the element's back colour to white across the
                            // row.
                            Brush bgrush = new LinearGradientBrush(rowBounds, bcolor, Color.White, LinearGradientMode.Horizontal);
                            // The gradient brush is created and disposed around this single fill.
                            // Only the text brush outlives this step.
                            e.Graphics.FillRectangle(bgrush, rowBounds);
                            bgrush.Dispose();
                            // From here on, drawing is clipped to the zone right of the row
                            // headers so lines and text never cover the header cell.
                            e.Graphics.SetClip(drawingZone);
                            // Measured with the row's inherited font on the trimmed comment, the
                            // same string that is cut below.
                            int textMesuredWidth = (int)e.Graphics.MeasureString(m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim(), e.InheritedRowStyle.Font).Width;
                            string cmt_text;
                            // Text is cut only when it is wider than the visible column width less
                            // a 40 px margin.
                            if ((width - 40) < textMesuredWidth)
                            {
                                // Average letter width by integer division of the measured width
                                // by the trimmed length.
                                int letterWidth = textMesuredWidth / m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim().Length;
                                int nbrLetterReduce = (textMesuredWidth - (width - 40)) / letterWidth;
                                // The cut keeps the trimmed comment's length minus nbrLetterReduce
                                // characters (none if that is below zero), where nbrLetterReduce is the measured overflow
                                // divided by the average letter width. For example, a 30-character
                                // comment measuring 300 px in a 240 px row (200 px of room after
                                // the 40 px margin) gives a letter width of 10, so 10 letters are
                                // dropped and 20 are kept before the "...".
                                cmt_text = m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim().Substring(0, Math.Max(0, m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim().Length - nbrLetterReduce));
                                // The ellipsis is added after the cut, so the final string is
                                // three characters longer than the kept part.
                                cmt_text += "...";
                            }
                            else
                            {
                                // Fits within the budget, so the trimmed comment is used
                                // unchanged.
                                cmt_text = m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim();
                            }
                            // Cart elements additionally get loop bracket pieces, computed from
                            // their group's members, and an on-air duration suffix on the comment.
                            if (m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.Cart)
                            {
                                // nbLoop counts loop runs met among group members, loopNumber
                                // keeps the last NbRunLoop seen, and idLoop tracks the current
                                // run. The draw_ flags select which bracket corners to draw.
                                // lastElemOf* hold row indices, with -1 meaning none.
                                uint nbLoop = 0;
                                ushort loopNumber = 0;
                                uint idLoop = 0;
                                bool draw_TopLoopLeft = false;
                                bool draw_BottomLoopLeft = false;
                                bool draw_TopLoopRight = false;
                                bool draw_BottomLoopRight = false;
                                int lastElemOfGroup = -1;
                                int lastElemOfLoop = -1;
                                bool onlyCart = false;
                                bool hasLoopInGroup = false;
                                bool isAInsideLoop = false;
                                bool noLoopBefore = false;
                                if (drawLoops)
                                {
                                    // Scans every later element to the end of the playlist. Group
                                    // members are those whose IsInGroupID equals this cart's ID.
                                    // The loop does not stop at the group's last element.
                                    for (int loopIndex = e.RowIndex + 1; loopIndex < m_CurrentPlaylist.PlaylistElems.Count; loopIndex++)
                                    {
                                        // Group members that belong to a loop (positive IDLoop).
                                        if (m_CurrentPlaylist.PlaylistElems[loopIndex].Value.IDLoop.Value > 0
                                            && m_CurrentPlaylist.PlaylistElems[loopIndex].Value.IsInGroupID.Value == m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ID.Value)
                                        {
                                            if (m_CurrentPlaylist.PlaylistElems[loopIndex].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.Clip)
                                                hasLoopInGroup = true;
                                            loopNumber = m_CurrentPlaylist.PlaylistElems[loopIndex].Value.NbRunLoop.Value;
                                            // A new run is counted each time IDLoop differs from
                                            // the previous loop member's. IDs A,A,B give 2, and
                                            // A,B,A give 3.
                                            if (m_CurrentPlaylist.PlaylistElems[loopIndex].Value.IDLoop.Value != idLoop)
                                            {
                                                nbLoop++;
                                                idLoop = m_CurrentPlaylist.PlaylistElems[loopIndex].Value.IDLoop.Value; ;
                                            }
                                            // A loop start sets the top-left corner. The
                                            // bottom-left corner is added only when that element
                                            // also opens the group, or is its first normal
                                            // element.
                                            if (m_CurrentPlaylist.PlaylistElems[loopIndex].Value.IsFirstElemOfLoop.Value)
                                            {
                                                draw_TopLoopLeft = true;
                                                if (m_CurrentPlaylist.PlaylistElems[loopIndex].Value.IsFirstElemOfGroup
                                                            || m_CurrentPlaylist.PlaylistElems[loopIndex].Value.IsFirstNormalElemOfGroup)
                                                {
                                                    draw_BottomLoopLeft = true;
                                                }
                                            }
                                            // A loop end records its row and sets the top-right
                                            // corner, plus bottom-right when it also ends the
                                            // group. Later loop ends overwrite the recorded row.
                                            if (m_CurrentPlaylist.PlaylistElems[loopIndex].Value.IsLastElemOfLoop.Value)
                                            {
                                                lastElemOfLoop = loopIndex;
                                                draw_TopLoopRight = true;
                                                if (m_CurrentPlaylist.PlaylistElems[loopIndex].Value.IsLastElemOfGroup)
                                                {
                                                    draw_BottomLoopRight = true;
                                                }
                                            }
                                            if (m_CurrentPlaylist.PlaylistElems[loopIndex].Value.IsLastElemOfGroup)
                                            {
                                                lastElemOfGroup = loopIndex;
                                            }
                                        }
                                        else if (m_CurrentPlaylist.PlaylistElems[loopIndex].Value.IsInGroupID.Value == m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ID.Value)
                                        {
                                            // A clip outside a loop marks the group as having
                                            // clips, and onlyCart blocks the bottom-right corner
                                            // from then on.
                                            if (m_CurrentPlaylist.PlaylistElems[loopIndex].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.Clip)
                                            {
                                                hasLoopInGroup = true;
                                                onlyCart = true;
                                            }
                                            // Only after exactly one loop has been counted and its
                                            // end seen: bottom-right becomes true unless a
                                            // non-loop clip has appeared.
                                            if (draw_TopLoopRight && nbLoop == 1)
                                            {
                                                if (!onlyCart)
                                                    draw_BottomLoopRight = true;
                                                else
                                                    draw_BottomLoopRight = false;
                                            }
                                            // Reset on every non-loop member, so only the
                                            // evaluation for the last such member in the scan
                                            // survives.
                                            isAInsideLoop = false;
                                            // Latches true once a non-loop member is met before
                                            // any loop member, and stays true for the rest of the
                                            // scan.
                                            if ((nbLoop == 0) && m_CurrentPlaylist.PlaylistElems[loopIndex].Value.IDLoop.Value <= 0)
                                            {
                                                noLoopBefore = true;
                                            }
                                            // True only for a Loop-type member seen after exactly
                                            // one loop run, with no earlier non-loop member and no
                                            // non-loop clip in the group so far.
                                            if (!hasLoopInGroup && !noLoopBefore && nbLoop == 1 && m_CurrentPlaylist.PlaylistElems[loopIndex].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.Loop)
                                            {
                                                isAInsideLoop = true;
                                            }
                                        }
                                    }
                                }


                                // Brackets are drawn only when the group contains at least one
                                // loop run.
                                if (nbLoop > 0)
                                {
                                    // The row below the cart is hidden. The corner choice below
                                    // then uses only the flags and draws the loop summary, since
                                    // the members are not shown.
                                    if (!this.clipListDataGrid.Rows[e.RowIndex + 1].Visible)
                                    {
                                        // Both top corners present: the whole loop lies in the
                                        // group, so a closed bracket is drawn.
                                        if (draw_TopLoopLeft && draw_TopLoopRight != false)
                                        {
                                            // All following x positions are relative to this
                                            // shifted start, and each drawn piece advances X so
                                            // the text lands after it.
                                            loopBounds.X += m_loopOffset;

                                            // One loop: solid bracket with a top bar at Y+3, a
                                            // vertical line down to Y+17+height, and a bottom bar,
                                            // each bar m_loopOffsetConst wide.
                                            if (nbLoop == 1)
                                            {
                                                e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 3), new Point(loopBounds.X + m_loopOffsetConst, loopBounds.Y + 3));
                                                e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 3), new Point(loopBounds.X, loopBounds.Y + 17 + height)); //| du début
                                                e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 17 + height), new Point(loopBounds.X + m_loopOffsetConst, loopBounds.Y + 17 + height));
                                                loopBounds.X += 20;

                                            }
                                            else
                                            {
                                                // Several loops: a dashed vertical with a top bar.
                                                // Dashes run from Y+2 to 4, 6 to 9 and 12 to
                                                // Y+m_loopOffsetConst.
                                                e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 2), new Point(loopBounds.X + m_loopOffsetConst, loopBounds.Y + 2));
                                                e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 2), new Point(loopBounds.X, loopBounds.Y + 4)); //| du début
                                                e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 6), new Point(loopBounds.X, loopBounds.Y + 9)); //| à mi-hauteur
                                                e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 12), new Point(loopBounds.X, loopBounds.Y + m_loopOffsetConst)); //| à mi-hauteur
                                                if (height > 0)
                                                {
                                                    // Tall rows continue the dashes every 6 px, each 3
                                                    // px long, from Y+18 to Y+87, then close with a 17
                                                    // px bar at Y+90, inside the 80 px extra height.
                                                    e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 18), new Point(loopBounds.X, loopBounds.Y + 21));
                                                    e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 24), new Point(loopBounds.X, loopBounds.Y + 27));
                                                    e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 30), new Point(loopBounds.X, loopBounds.Y + 33));
                                                    e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 36), new Point(loopBounds.X, loopBounds.Y + 39));
                                                    e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 42), new Point(loopBounds.X, loopBounds.Y + 45));
                                                    e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 48), new Point(loopBounds.X, loopBounds.Y + 51));
                                                    e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 54), new Point(loopBounds.X, loopBounds.Y + 57));
                                                    e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 60), new Point(loopBounds.X, loopBounds.Y + 63));
                                                    e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 66), new Point(loopBounds.X, loopBounds.Y + 69));
                                                    e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 72), new Point(loopBounds.X, loopBounds.Y + 75));
                                                    e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 78), new Point(loopBounds.X, loopBounds.Y + 81));
                                                    e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 84), new Point(loopBounds.X, loopBounds.Y + 87));
                                                    e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 90), new Point(loopBounds.X + 17, loopBounds.Y + 90));
                                                }
                                                else
                                                {
                                                    // Short rows close the dashed line with a bar at
                                                    // Y+18 instead.
                                                    e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X + 2, loopBounds.Y + 18), new Point(loopBounds.X + 17, loopBounds.Y + 18)); //-->
                                                }
                                                loopBounds.X += 20;
                                            }
                                        }
                                        else if (!draw_BottomLoopLeft && draw_BottomLoopRight != false)
                                        {
                                            // Loop ends in the group without opening at its first
                                            // element: draws the closing corner (vertical from the
                                            // row top, bottom bar) and then the repeat count.
                                            e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X + m_loopOffset, loopBounds.Y), new Point(loopBounds.X + m_loopOffset, loopBounds.Y + 18 + height));
                                            e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X + m_loopOffset, loopBounds.Y + 18 + height), new Point(loopBounds.X + m_loopOffset + m_loopOffsetConst, loopBounds.Y + 18 + height));
                                            loopBounds.X += 20;
                                            // 65535 is the largest ushort value. In that case the
                                            // image at index 16 of the 24x16 list replaces the
                                            // textual count, and 44 px are reserved for it.
                                            if (loopNumber == 65535)
                                            {
                                                e.Graphics.DrawImage(LorviDor.IpdImages.ipdImage.ImageList24x16.Images[16], new Point(loopBounds.X + 18, loopBounds.Y + 5 + height));
                                                loopBounds.X += 44;
                                            }
                                            else
                                            {
                                                // loopNumber is the NbRunLoop of the last loop
                                                // member met in the scan.
                                                e.Graphics.DrawString("x" + loopNumber.ToString(), e.InheritedRowStyle.Font, brush, loopBounds);
                                                loopBounds.X += 20;
                                            }
                                        }
                                        else if (draw_BottomLoopLeft)
                                        {
                                            // Opening corner: top bar plus a vertical reaching
                                            // Y+23+height, a pixel past the 22 px line used for
                                            // continuations.
                                            e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X + m_loopOffset, loopBounds.Y + 3), new Point(loopBounds.X + m_loopOffset + m_loopOffsetConst, loopBounds.Y + 3));
                                            e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X + m_loopOffset, loopBounds.Y + 3), new Point(loopBounds.X + m_loopOffset, loopBounds.Y + 23 + height));
                                            loopBounds.X += 40;
                                        }
                                        else
                                        {
                                            // No corner applies, so a plain vertical continuation
                                            // line is drawn through the row.
                                            e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X + m_loopOffset, loopBounds.Y), new Point(loopBounds.X + m_loopOffset, loopBounds.Y + 22 + height));
                                            loopBounds.X += 30;
                                        }
                                    }
                                    else
                                    {
                                        // Members visible: the opening corner needs exactly one
                                        // loop starting at the group's first element, and either
                                        // that loop ends at or after the group's last element, no
                                        // loop end was seen, or a Loop-type member was flagged
                                        // inside it.
                                        if (draw_BottomLoopLeft && nbLoop == 1 && ((lastElemOfGroup > -1 && lastElemOfLoop >= lastElemOfGroup) || (!draw_TopLoopRight || isAInsideLoop)))
                                        {
                                            e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X + m_loopOffset, loopBounds.Y + 3), new Point(loopBounds.X + m_loopOffset + m_loopOffsetConst, loopBounds.Y + 3));
                                            e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X + m_loopOffset, loopBounds.Y + 3), new Point(loopBounds.X + m_loopOffset, loopBounds.Y + 23 + height)); //↵
                                            loopBounds.X += 40;
                                        }
                                        else if ((!draw_TopLoopLeft && !draw_TopLoopRight) || (draw_TopLoopLeft != draw_TopLoopRight && !draw_BottomLoopLeft))
                                        {
                                            // Straight continuation when neither top corner is
                                            // set, or exactly one is set and no bottom-left corner
                                            // applies.
                                            e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X + m_loopOffset, loopBounds.Y), new Point(loopBounds.X + m_loopOffset, loopBounds.Y + 22 + height));
                                            loopBounds.X += 30;
                                        }
                                    }
                                }
                                // Appended after truncation, so the duration suffix is never cut.
                                // The group's duration is loaded into a TimeCode for the element's
                                // video format and substituted for %1 in the resource string.
                                if (m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.GroupOnAirDuration.Value > 0)
                                {
                                    TimeCode tc = new TimeCode(m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.VideoFormat.Value);
                                    tc.SetIRQ((uint)m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.GroupOnAirDuration.Value);
                                    cmt_text += "  " + JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ON_AIR_DURATION").Replace("%1", tc.ToString());
                                }
                                else
                                {
                                    // A zero or negative duration shows the resource string for an
                                    // unknown duration instead.
                                    cmt_text += "  " + JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ON_AIR_DURATION_UNKNOWN");
                                }
                            }


                            // Adds a vertical continuation for Loop elements with a positive
                            // IDLoop. It also does so for grouped elements when both group helper
                            // checks, IsBeforeFirstNormalElemOfGroup and
                            // GetIfNextNormalElemIsLoopInGroupID, return true for this row.
                            if (drawLoops)
                            {
                                if ((m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.Loop
                                        && m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IDLoop.Value > 0)
                                    || (m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.Value > 0
                                        && IsBeforeFirstNormalElemOfGroup(m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IpdPosition.Value, m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.Value)
                                        && GetIfNextNormalElemIsLoopInGroupID(e.RowIndex + 1, m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.Value)
                                       ))
                                {
                                    e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X + m_loopOffset, loopBounds.Y), new Point(loopBounds.X + m_loopOffset, loopBounds.Y + 22 + height));
                                    loopBounds.X += 30;
                                }
                            }
                            // The text starts after every bracket advance plus one more loop
                            // offset.
                            loopBounds.X += m_loopOffset;

                            // When scrolled, the text is shifted right by the header width plus 5
                            // px.
                            if (this.clipListDataGrid.HorizontalScrollingOffset > 0)
                                loopBounds.X += this.clipListDataGrid.RowHeadersWidth + 5; //+5 petit offset
                            e.Graphics.DrawString(cmt_text, e.InheritedRowStyle.Font, brush, loopBounds);
                            // Restores the saved clip so the focus rectangle and later painting
                            // are not confined to the drawing zone.
                            e.Graphics.SetClip(clip);
                        }
                        else
                        {
                            // Grouped clip rows take the element's colours. mod_style is the row's
                            // DefaultCellStyle object, so setting its colours restyles the row
                            // itself.
                            if (!m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.IsNull && m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.Value > 0)
                            {
                                DataGridViewCellStyle mod_style = this.clipListDataGrid.Rows[e.RowIndex].DefaultCellStyle;
                                // Rows currently shown in the on-air, playing, cued or
                                // active-playlist colour keep that colour, so status highlighting
                                // wins over the element colours.
                                if (this.clipListDataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor != m_PlayingOnAirColor
                                        && this.clipListDataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor != m_PlayingColor
                                        && this.clipListDataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor != m_CuedColor
                                        && this.clipListDataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor != IpdColors.TitleBarFocusedBackColorActivePlaylistFrom)
                                {
                                    mod_style.BackColor = Color.FromArgb(
                                        m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_R.Value,
                                        m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_G.Value,
                                        m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_B.Value);
                                    mod_style.ForeColor = Color.FromArgb(
                                        m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_R.Value,
                                        m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_G.Value,
                                        m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_B.Value);
                                }
                            }
                            // Summary for a loop of more than one element: the loop's first
                            // element, when the row below it is hidden.
                            if (
                                (m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IDLoop.Value > 0 && m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsFirstElemOfLoop.Value && !m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsLastElemOfLoop.Value)
                                && !this.clipListDataGrid.Rows[e.RowIndex + 1].Visible
                            )
                            {
                                // The outer brush is still null on this path, so this black brush
                                // is the one the finally block disposes.
                                brush = new SolidBrush(Color.Black);
                                Color lcolor = Color.CornflowerBlue;
                                this.clipListDataGrid[m_DataColumn_Speed, e.RowIndex].ReadOnly = true;
                                this.clipListDataGrid[m_DataColumn_audioEffectDuration, e.RowIndex].ReadOnly = true;
                                this.clipListDataGrid[m_DataColumn_AudioEffect, e.RowIndex].ReadOnly = true;
                                this.clipListDataGrid[m_DataColumn_videoEffect, e.RowIndex].ReadOnly = true;
                                this.clipListDataGrid[m_DataColumn_videoEffectDuration, e.RowIndex].ReadOnly = true;
                                // %1 is replaced with the number of elements in the loop and %2
                                // with the loop duration.
                                string cmt_text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_LOOP_TOTAL_DURATION").Replace("%1", m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.NbElemInLoop.Value.ToString()).Replace("%2", m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.LoopDuration.Value.ToString());
                                int textMesuredWidth = (int)e.Graphics.MeasureString(cmt_text, e.InheritedRowStyle.Font).Width;
                                string text;
                                // Same truncation scheme as the comment text, applied to the
                                // summary string.
                                if ((width - 40) < textMesuredWidth)
                                {
                                    int letterWidth = textMesuredWidth / cmt_text.Trim().Length;
                                    // The overflow is taken against width - 60, while the test
                                    // above uses width - 40, so 20 extra pixels are trimmed here.
                                    // The Substring length and letterWidth both use the trimmed
                                    // length, and the kept length never goes below zero.
                                    int nbrLetterReduce = (textMesuredWidth - (width - 60)) / letterWidth;
                                    text = cmt_text.Trim().Substring(0, Math.Max(0, cmt_text.Trim().Length - nbrLetterReduce));
                                    text += "...";
                                }
                                else
                                {
                                    text = cmt_text.Trim();
                                }
                                // Same clip-zone setup as the non-clip branch, but the band fades
                                // from cornflower blue rather than the element's colour.
                                Rectangle loopBounds = rowBounds;
                                RectangleF drawingZone = loopBounds;
                                drawingZone.Width -= (this.clipListDataGrid.RowHeadersWidth + 1) - drawingZone.X;
                                drawingZone.X = this.clipListDataGrid.RowHeadersWidth + 1;
                                RectangleF clip = e.Graphics.ClipBounds;
                                Brush bgrush = new LinearGradientBrush(rowBounds, lcolor, Color.White, LinearGradientMode.Horizontal);
                                e.Graphics.FillRectangle(bgrush, rowBounds);
                                bgrush.Dispose();
                                e.Graphics.SetClip(drawingZone);
                                loopBounds.X += m_loopOffset;
                                // Always a solid single bracket here, matching the one-loop cart
                                // case.
                                e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 3), new Point(loopBounds.X + m_loopOffsetConst, loopBounds.Y + 3));
                                e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 3), new Point(loopBounds.X, loopBounds.Y + 17 + height)); //| du début
                                e.Graphics.DrawLine(LoopPen, new Point(loopBounds.X, loopBounds.Y + 17 + height), new Point(loopBounds.X + m_loopOffsetConst, loopBounds.Y + 17 + height));
                                loopBounds.X += 20;
                                // The largest ushort value again selects image 16 instead of a run
                                // count.
                                if (m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.NbRunLoop.Value == 65535)
                                {
                                    e.Graphics.DrawImage(LorviDor.IpdImages.ipdImage.ImageList24x16.Images[16], new Point(loopBounds.X, loopBounds.Y + height));
                                    loopBounds.X += 44;
                                }
                                else
                                {
                                    string nbPlayed = "";
                                    // Searches forward from this row for the first element that
                                    // ends any loop, without checking its IDLoop. A non-null,
                                    // non-zero NbRunLoopToExecuted is preferred over NbRunLoop.
                                    for (int i = e.RowIndex; i < m_CurrentPlaylist.PlaylistElems.Count; i++)
                                    {
                                        if (m_CurrentPlaylist.PlaylistElems[i].Value.IDLoop.Value > 0 && m_CurrentPlaylist.PlaylistElems[i].Value.IsLastElemOfLoop.Value)
                                        {
                                            if (m_CurrentPlaylist.PlaylistElems[i].Value.NbRunLoopToExecuted.IsNull || m_CurrentPlaylist.PlaylistElems[i].Value.NbRunLoopToExecuted.Value == 0)
                                            {
                                                nbPlayed = "x" + m_CurrentPlaylist.PlaylistElems[i].Value.NbRunLoop.Value.ToString();
                                            }
                                            else
                                            {
                                                nbPlayed = "x" + m_CurrentPlaylist.PlaylistElems[i].Value.NbRunLoopToExecuted.Value.ToString();
                                            }
                                            break;
                                        }
                                    }
                                    // If no loop end was found, nbPlayed stays empty, nothing is
                                    // drawn and X barely moves.
                                    e.Graphics.DrawString(nbPlayed, e.InheritedRowStyle.Font, brush, loopBounds);
                                    // Advances by the measured width of the count so the next item
                                    // follows it directly.
                                    loopBounds.X = loopBounds.X + (int)e.Graphics.MeasureString(nbPlayed, e.InheritedRowStyle.Font).Width;
                                }
                                // loops
                                if (m_controller.LoopGPINum > 0)
                                {
                                    e.Graphics.DrawImage(LorviDor.IpdImages.ipdImage.ImageList24x16.Images[1], loopBounds.X, loopBounds.Y + height);
                                    loopBounds.X += 25;
                                    e.Graphics.DrawString(m_controller.LoopGPINum.ToString(), e.InheritedRowStyle.Font, Brushes.Black, loopBounds.X, loopBounds.Y + height);
                                    loopBounds.X += 10;
                                }
                                // The truncated summary is drawn after the bracket, count and any
                                // GPI marker.
                                e.Graphics.DrawString(text, e.InheritedRowStyle.Font, brush, loopBounds);
                                e.Graphics.SetClip(clip);
                            }
                        }
                    }
                }
                finally
                {
                    // Only one brush is created per call, in either branch, so a single dispose
                    // covers both paths.
                    if (brush != null)
                    {
                        brush.Dispose();
                        brush = null;
                    }
                }
                // The focus rectangle uses rowBounds. It is drawn after the clip is restored and
                // only on the row holding the current cell.
                if (this.clipListDataGrid.CurrentCellAddress.Y == e.RowIndex)
                    e.DrawFocus(rowBounds, true);
            }
            catch (Exception exc)
            {
                // Any failure, for example an index error in the lookups above, is logged under
                // m_LogType and leaves the row partly painted.
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
    }
}
