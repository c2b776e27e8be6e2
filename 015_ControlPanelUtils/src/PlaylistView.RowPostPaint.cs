/*
 * Draws playlist decorations over each grid row after the grid has painted it. Rows of non-normal
 * elements get a gradient band in the element's colors and a trimmed comment. Left-loop rows also
 * get loop brackets, a run count and the group's on-air duration, found by scanning the group's
 * later members. Normal group members take their row colors from the element. The first row of a
 * loop whose next row is hidden gets a summary band with element count, duration, run count and
 * LoopGPINum. Each paint rewrites the shared fields rowBounds and m_loopOffset, and any exception
 * is logged rather than thrown.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using System.Drawing.Drawing2D;
using RenlaNix;

using IpdInterfaces;
using CIpRemoteDb;
using PlayerControler;


namespace ControlPanelUtils
{
    public partial class PlaylistView : UserControl, PlaylistControler.IPlaylistView, IChildDesktop
    {
        #region Private methods

        #region Events

        /// <summary>
        /// Handles the grid's RowPostPaint, so everything here is drawn on top of the row the grid
        /// already painted. It uses e.RowIndex directly as an index into
        /// m_CurrentPlaylist.PlaylistElems, so grid rows must stay in the same order as the
        /// playlist elements for each decoration to land on the right row.
        /// </summary>
        private void clipListDataGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The outer try catches any exception from the layout math or the drawing and sends it
            // to the log, so one failing row does not stop the grid from painting.
            try
            {

                // inLoop stays true unless the grid is scrolled past the loop column area. When it
                // is false, the scan of loop members and the right-loop line below are both
                // skipped.
                bool inLoop = true;
                // A quarter of the template row height minus 2 sets the top and bottom margins of
                // the loop brackets. For a 24-pixel row this gives 4, so brackets run from Y+4 to
                // Y+20.
                short height_4 = (short)((this.clipListDataGrid.RowTemplate.Height / 4) - 2);
                int height = this.clipListDataGrid.RowTemplate.Height;
                int width = 0;
                int i;
                // width totals the widths of all visible columns, whatever their display order. It
                // is the space that comment text is fitted into further down.
                for (i = 0; i < this.clipListDataGrid.ColumnCount; i++)
                {
                    if (this.clipListDataGrid.Columns[i].Visible)
                        width = width + this.clipListDataGrid.Columns[i].Width;
                }

                // rowBounds is a field that is rebuilt on every paint and used again for the focus
                // rectangle at the end. It starts at X=2, and its width is the visible column
                // total minus the horizontal scroll, plus one, so it shrinks as the grid scrolls
                // right.
                rowBounds = new Rectangle(2, e.RowBounds.Top, this.clipListDataGrid.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) - this.ClipListDataGrid.HorizontalScrollingOffset + 1, e.RowBounds.Height);
                // loopOffset becomes the pixel distance from the first visible column to the left
                // edge of the loop column. It is found by summing the widths of visible columns
                // with a lower DisplayIndex; for example, visible columns of 40 and 100 before it
                // give 140. It stays 0 when the loop column is hidden or shown first.
                int loopOffset = 0;
                if (this.clipListDataGrid.Columns[m_DataColumn_loop].Visible == true && this.clipListDataGrid.Columns[m_DataColumn_loop].DisplayIndex != 0)
                {
                    int j;
                    for (j = 0, j = 0; (j < this.ClipListDataGrid.Columns.Count); j++)
                    {
                        if (this.ClipListDataGrid.Columns[j].Visible == true && this.ClipListDataGrid.Columns[j].DisplayIndex < this.ClipListDataGrid.Columns[m_DataColumn_loop].DisplayIndex)
                        {
                            loopOffset += this.ClipListDataGrid.Columns[j].Width;
                        }
                    }

                }

                // m_loopOffset is the X, relative to rowBounds, where loop lines are drawn. When
                // the loop column is not displayed or the grid is scrolled, it is moved left by
                // the scroll amount; in every case loopOffset is then added.
                if (this.clipListDataGrid.Columns[m_DataColumn_loop].Displayed == false || this.ClipListDataGrid.HorizontalScrollingOffset > 0)
                {
                    // A scroll more than 5 pixels past m_loopOffsetConst + loopOffset clears
                    // inLoop; m_loopOffset is computed the same way in both branches. For example,
                    // with m_loopOffsetConst 10 and loopOffset 140, any scroll above 155 clears
                    // it.
                    if (this.ClipListDataGrid.HorizontalScrollingOffset > m_loopOffsetConst + loopOffset + 5)
                    {
                        inLoop = false;
                        m_loopOffset = m_loopOffsetConst - this.ClipListDataGrid.HorizontalScrollingOffset;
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
                // After this step, m_loopOffset equals m_loopOffsetConst + loopOffset, minus the
                // scroll in the scrolled case. For example, constant 10, loopOffset 140 and scroll
                // 30 give 120.
                m_loopOffset += loopOffset;
                // myBrush is created in whichever drawing branch runs and is disposed in the
                // finally block, including when drawing throws.
                SolidBrush myBrush = null;
                try
                {
                    // Nothing is drawn when no playlist is loaded, for RowIndex -1, or for a row
                    // with no matching element. In those cases only the focus-rectangle step after
                    // the finally block still runs.
                    if (m_CurrentPlaylist != null && m_CurrentPlaylist.PlaylistElems != null && e.RowIndex != -1 && e.RowIndex < m_CurrentPlaylist.PlaylistElems.Count)
                    {
                        // Every element type other than ELEM_PLS_NORMAL gets a gradient band
                        // painted over its cells, followed by its comment text.
                        if (m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ElemType.Value != RenlaNix.CIPRemoteConstants.ElemPlsType.ELEM_PLS_NORMAL)
                        {
                            // The speed cell and the audio and video effect cells cannot be edited
                            // on these rows. ReadOnly is set again on every paint.
                            this.clipListDataGrid[m_DataColumn_Speed, e.RowIndex].ReadOnly = true;
                            this.clipListDataGrid[m_DataColumn_audioEffectDuration, e.RowIndex].ReadOnly = true;
                            this.clipListDataGrid[m_DataColumn_AudioEffect, e.RowIndex].ReadOnly = true;
                            this.clipListDataGrid[m_DataColumn_videoEffect, e.RowIndex].ReadOnly = true;
                            this.clipListDataGrid[m_DataColumn_videoEffectDuration, e.RowIndex].ReadOnly = true;
                            // groupRectangle starts as rowBounds, and its X is advanced as
                            // brackets, counts and icons are drawn, so the comment text starts
                            // after them.
                            Rectangle groupRectangle = rowBounds;
                            RectangleF graphPathRect = groupRectangle;
                            // The clip area begins just right of the row headers: its X becomes
                            // RowHeadersWidth + 1, and its width is cut by the same shift from
                            // X=2. This keeps bracket and text drawing off the row headers. The
                            // previous clip is saved so it can be restored after drawing.
                            graphPathRect.Width = graphPathRect.Width - (this.clipListDataGrid.RowHeadersWidth + 1 - graphPathRect.X);
                            graphPathRect.X = this.clipListDataGrid.RowHeadersWidth + 1;
                            RectangleF oldClipBounds = e.Graphics.ClipBounds;

                            // Text color comes from the element's ForeColor components. The band
                            // fades horizontally from the element's BackColor on the left to white
                            // on the right.
                            myBrush = new SolidBrush(Color.FromArgb(m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_R.Value, m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_G.Value, m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_B.Value));
                            Color gradientColor = Color.FromArgb(m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_R.Value, m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_G.Value, m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_B.Value);
                            Brush bgc = new LinearGradientBrush(rowBounds, gradientColor, Color.White, LinearGradientMode.Horizontal);

                            e.Graphics.FillRectangle(bgc, rowBounds);
                            // The gradient brush is disposed right after the fill, while myBrush
                            // stays alive for the text calls that follow.
                            bgc.Dispose();
                            e.Graphics.SetClip(graphPathRect);

                            // Truncation estimates how many letters to drop from the average
                            // letter width. Example: width 500, and a 60-character comment
                            // measuring 600 pixels. The average is 600/60 = 10, the overflow past
                            // width - 40 (460) is 140, so 14 letters are cut, 46 are kept and
                            // "..." is added. Math.Max stops the Substring length from going
                            // negative.
                            int width_comment = (int)e.Graphics.MeasureString(m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim(), e.InheritedRowStyle.Font).Width;
                            string comment;
                            if (width - 40 < width_comment)
                            {
                                int nbMoyLetter = width_comment / m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim().Length;
                                int nbLetter = (width_comment - (width - 40)) / nbMoyLetter;
                                comment = m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim().Substring(0, Math.Max(0, m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim().Length - nbLetter));
                                comment += "...";
                            }
                            else
                                comment = m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim();
                            // Left-loop elements draw group brackets and an on-air duration. The
                            // flags below are gathered from later elements whose IsInGroupID
                            // equals this element's ID.
                            if (m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_PLS_LEFT_LOOP)
                            {
                                // nbLoop keeps the NbRunLoop of the last loop member scanned.
                                // isFirst and isLast record that some member starts or ends a
                                // loop. lastElemOfGroup and lastLoopElemOfLoop hold the indexes of
                                // the last such members, or -1 if none were found.
                                uint countForLoopInLoop = 0;
                                UInt16 nbLoop = 0;
                                uint currentLoopID = 0;
                                bool isFirst = false;
                                bool isLast = false;
                                bool isFirstOfGroup = false;
                                bool isLastOfGroup = false;
                                int lastElemOfGroup = -1;
                                int lastLoopElemOfLoop = -1;

                                bool isEmptyLoop = false;
                                bool isElemBeforeLoop = false;

                                bool isLoopInGroup = false;
                                bool isSimpleLoop = false;
                                if (inLoop)
                                {
                                    // The scan runs to the end of the list instead of stopping at
                                    // the end of the group. Only elements whose IsInGroupID
                                    // matches this row's ID are used.
                                    for (int j = e.RowIndex + 1; j < m_CurrentPlaylist.PlaylistElems.Count; j++)
                                    {
                                        // Group members that belong to a loop (IDLoop > 0) feed
                                        // the loop counter and the first/last flags.
                                        if (m_CurrentPlaylist.PlaylistElems[j].Value.IDLoop.Value > 0 && ((m_CurrentPlaylist.PlaylistElems[j].Value.IsInGroupID.Value == m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ID.Value)))
                                        {
                                            if (m_CurrentPlaylist.PlaylistElems[j].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_PLS_NORMAL)
                                            {
                                                isLoopInGroup = true;
                                            }


                                            nbLoop = m_CurrentPlaylist.PlaylistElems[j].Value.NbRunLoop.Value;

                                            // IDLoop is compared with the previous loop member's
                                            // value, so the counter rises once per run of equal
                                            // IDs. IDs A, A, B give 2, and A, B, A give 3.
                                            if (m_CurrentPlaylist.PlaylistElems[j].Value.IDLoop.Value != currentLoopID)
                                            {
                                                countForLoopInLoop++;
                                                currentLoopID = m_CurrentPlaylist.PlaylistElems[j].Value.IDLoop.Value;
                                            }

                                            // isFirstOfGroup is set only when the loop's first
                                            // element is also the group's first element or its
                                            // first normal element.
                                            if (m_CurrentPlaylist.PlaylistElems[j].Value.IsFirstElemOfLoop.Value == true)
                                            {
                                                isFirst = true;
                                                if (m_CurrentPlaylist.PlaylistElems[j].Value.IsFirstElemOfGroup || m_CurrentPlaylist.PlaylistElems[j].Value.IsFirstNormalElemOfGroup)
                                                {
                                                    isFirstOfGroup = true;
                                                }
                                            }

                                            if (m_CurrentPlaylist.PlaylistElems[j].Value.IsLastElemOfLoop.Value == true)
                                            {
                                                lastLoopElemOfLoop = j;
                                                isLast = true;
                                                if (m_CurrentPlaylist.PlaylistElems[j].Value.IsLastElemOfGroup)
                                                {
                                                    isLastOfGroup = true;
                                                }
                                            }

                                            // lastElemOfGroup is recorded only for loop members,
                                            // so it stays -1 when the group's last element is
                                            // outside every loop.
                                            if (m_CurrentPlaylist.PlaylistElems[j].Value.IsLastElemOfGroup)
                                            {
                                                lastElemOfGroup = j;
                                            }
                                        }
                                        else if ((m_CurrentPlaylist.PlaylistElems[j].Value.IsInGroupID.Value == m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ID.Value))
                                        {
                                            // For group members outside any loop, a normal element
                                            // sets both isLoopInGroup and isSimpleLoop.
                                            if (m_CurrentPlaylist.PlaylistElems[j].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_PLS_NORMAL)
                                            {
                                                isLoopInGroup = true;
                                                isSimpleLoop = true;
                                            }
                                            // When exactly one loop has been counted and its end
                                            // has been seen, isLastOfGroup is recomputed. It
                                            // becomes true unless a normal non-loop member has
                                            // been seen.
                                            if (isLast && countForLoopInLoop == 1)
                                            {
                                                if (!isSimpleLoop)
                                                {
                                                    isLastOfGroup = true;
                                                }
                                                else
                                                {
                                                    isLastOfGroup = false;
                                                }
                                            }
                                            // isEmptyLoop is reset for every non-loop member, so
                                            // its final value depends only on the last such member
                                            // scanned. It ends true when that member is a
                                            // right-loop element, exactly one loop was counted,
                                            // and no normal member and no member before the first
                                            // loop was seen.
                                            isEmptyLoop = false;
                                            if (countForLoopInLoop == 0 && m_CurrentPlaylist.PlaylistElems[j].Value.IDLoop.Value <= 0)
                                            {
                                                isElemBeforeLoop = true;
                                            }

                                            if (!isLoopInGroup && !isElemBeforeLoop && countForLoopInLoop == 1 && m_CurrentPlaylist.PlaylistElems[j].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_PLS_RIGHT_LOOP)
                                            {
                                                isEmptyLoop = true;
                                            }
                                        }
                                    }
                                }

                                // Brackets are drawn only when the group holds at least one loop.
                                // X positions add m_loopOffset so the lines follow the loop
                                // column.
                                if (countForLoopInLoop > 0)
                                {
                                    // When the next row is hidden there are four cases: both a
                                    // loop start and a loop end were found; the group ends a loop
                                    // without starting it; the group starts a loop; or none of
                                    // these, which gives a plain vertical line.
                                    if (this.clipListDataGrid.Rows[e.RowIndex + 1].Visible == false)
                                    {
                                        // Both a loop start and a loop end were found. With one
                                        // loop, a closed bracket and the repeat count are drawn.
                                        // With several loops, the bracket has a dotted left edge
                                        // between its top and bottom ticks.
                                        if (isFirst == true && isLast == true)
                                        {
                                            groupRectangle.X = groupRectangle.X + m_loopOffset;
                                            if (countForLoopInLoop == 1)
                                            {
                                                // The three lines form a "[" shape: a 15-pixel top
                                                // tick at Y + height_4, the left edge, and a bottom
                                                // tick at Y + height - height_4.
                                                e.Graphics.DrawLine(LoopPen, new Point(groupRectangle.X + 2, groupRectangle.Y + height_4), new Point(groupRectangle.X + 17, groupRectangle.Y + height_4));
                                                e.Graphics.DrawLine(LoopPen, new Point(groupRectangle.X + 2, groupRectangle.Y + height_4), new Point(groupRectangle.X + 2, groupRectangle.Y + height - height_4));
                                                e.Graphics.DrawLine(LoopPen, new Point(groupRectangle.X + 2, groupRectangle.Y + height - height_4), new Point(groupRectangle.X + 17, groupRectangle.Y + height - height_4));

                                                groupRectangle.X += 20;
                                                // An nbLoop of 65535, the UInt16 maximum, draws
                                                // image 16 of the 24x16 list in place of a count.
                                                // Any other value draws "x" followed by the count.
                                                if (nbLoop == 65535)
                                                {
                                                    e.Graphics.DrawImage(LorviDor.IpdImages.ipdImage.ImageList24x16.Images[16], groupRectangle.X, groupRectangle.Y + height - height_4 - 12);
                                                    groupRectangle.X += 34;
                                                }
                                                else
                                                {
                                                    // The text is raised above the bottom tick by 12
                                                    // pixels for FONT_10 and 9 pixels for other sizes. X
                                                    // then moves past the measured text so the comment
                                                    // follows it.
                                                    e.Graphics.DrawString("x" + nbLoop, e.InheritedRowStyle.Font, myBrush, groupRectangle.X, groupRectangle.Y + height - height_4 - (m_FontSize == Settings.CSettingList.PlayListFontSize.FONT_10 ? 12 : 9));
                                                    groupRectangle.X = (int)(groupRectangle.X + e.Graphics.MeasureString("x" + nbLoop, e.InheritedRowStyle.Font).Width);
                                                }

                                            }
                                            else
                                            {
                                                e.Graphics.DrawLine(LoopPen, new Point(groupRectangle.X + 2, groupRectangle.Y + height_4), new Point(groupRectangle.X + 17, groupRectangle.Y + height_4));
                                                // The left edge is dashed: a 1-pixel segment every 2
                                                // pixels from height_4 + 2 down to the bottom tick.
                                                // For a 24-pixel row the segments run from Y+6 to
                                                // Y+19.
                                                for (int dashY = height_4 + 2; dashY < height - height_4; dashY += 2)
                                                {
                                                    e.Graphics.DrawLine(LoopPen, new Point(groupRectangle.X, groupRectangle.Y + dashY), new Point(groupRectangle.X, groupRectangle.Y + dashY + 1));
                                                }
                                                e.Graphics.DrawLine(LoopPen, new Point(groupRectangle.X + 2, groupRectangle.Y + height - height_4), new Point(groupRectangle.X + 17, groupRectangle.Y + height - height_4));

                                                groupRectangle.X += 20;
                                            }
                                        }
                                        else if (isFirstOfGroup == false && isLastOfGroup == true)
                                        {
                                            // The group ends a loop without starting it here. A
                                            // vertical line runs from the row top to the bottom
                                            // tick, then a tick m_loopOffsetConst long is drawn,
                                            // and the count is placed 38 pixels in.
                                            e.Graphics.DrawLine(LoopPen, new Point(groupRectangle.X + m_loopOffset, groupRectangle.Y), new Point(groupRectangle.X + m_loopOffset, groupRectangle.Y + height - height_4));
                                            e.Graphics.DrawLine(LoopPen, new Point(groupRectangle.X + m_loopOffset, groupRectangle.Y + height - height_4), new Point(groupRectangle.X + m_loopOffset + m_loopOffsetConst, groupRectangle.Y + height - height_4));
                                            groupRectangle.X += 38;
                                            if (nbLoop == 65535)
                                            {
                                                e.Graphics.DrawImage(LorviDor.IpdImages.ipdImage.ImageList24x16.Images[16], groupRectangle.X, groupRectangle.Y + height - height_4 - 12);
                                                groupRectangle.X += 34;
                                            }
                                            else
                                            {
                                                e.Graphics.DrawString("x" + nbLoop, e.InheritedRowStyle.Font, myBrush, groupRectangle.X, groupRectangle.Y + height - height_4 - (m_FontSize == Settings.CSettingList.PlayListFontSize.FONT_10 ? 12 : 9));
                                                groupRectangle.X = (int)(groupRectangle.X + e.Graphics.MeasureString("x" + nbLoop, e.InheritedRowStyle.Font).Width);
                                            }
                                        }
                                        else if (isFirstOfGroup)
                                        {
                                            // The group starts a loop. A top tick and a line down
                                            // to the bottom edge of the row leave the bracket open
                                            // at the bottom.
                                            e.Graphics.DrawLine(LoopPen, new Point(groupRectangle.X + m_loopOffset, groupRectangle.Y + height_4), new Point(groupRectangle.X + m_loopOffset + m_loopOffsetConst, groupRectangle.Y + height_4));
                                            e.Graphics.DrawLine(LoopPen, new Point(groupRectangle.X + m_loopOffset, groupRectangle.Y + height_4), new Point(groupRectangle.X + m_loopOffset, groupRectangle.Y + height));
                                            groupRectangle.X = groupRectangle.X + 40;
                                        }
                                        else
                                        {
                                            // In the remaining case, a full-height vertical line
                                            // is drawn at the loop offset.
                                            e.Graphics.DrawLine(LoopPen, new Point(groupRectangle.X + m_loopOffset, groupRectangle.Y), new Point(groupRectangle.X + m_loopOffset, groupRectangle.Y + height));
                                            groupRectangle.X += 30;
                                        }
                                    }
                                    else if (isFirstOfGroup && countForLoopInLoop == 1 && ((lastElemOfGroup > -1 && lastLoopElemOfLoop >= lastElemOfGroup) || !isLast || isEmptyLoop))
                                    {
                                        // With the next row visible, the open top bracket is drawn
                                        // only when the group starts with its single loop and one
                                        // of three conditions holds: the loop's last index is at
                                        // or after the group's last index, no loop end was found,
                                        // or isEmptyLoop is set.
                                        e.Graphics.DrawLine(LoopPen, new Point(groupRectangle.X + m_loopOffset, groupRectangle.Y + height_4), new Point(groupRectangle.X + m_loopOffset + m_loopOffsetConst, groupRectangle.Y + height_4));
                                        e.Graphics.DrawLine(LoopPen, new Point(groupRectangle.X + m_loopOffset, groupRectangle.Y + height_4), new Point(groupRectangle.X + m_loopOffset, groupRectangle.Y + height));
                                        groupRectangle.X = groupRectangle.X + 40;
                                    }
                                    else if (!isFirst && !isLast || (isFirst != isLast && !isFirstOfGroup))
                                    {
                                        // A full-height line is drawn when neither a loop start
                                        // nor a loop end was seen, or when only one of them was
                                        // seen and the loop does not start the group.
                                        e.Graphics.DrawLine(LoopPen, new Point(groupRectangle.X + m_loopOffset, groupRectangle.Y), new Point(groupRectangle.X + m_loopOffset, groupRectangle.Y + height));
                                        groupRectangle.X += 30;
                                    }
                                }

                                // A positive GroupOnAirDuration is loaded into a TimeCode for the
                                // element's VideoFormat through SetIRQ, and its ToString fills %1
                                // of the PLAYLIST_ON_AIR_DURATION string. Zero or less appends the
                                // UNKNOWN string instead.
                                if (m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.GroupOnAirDuration.Value > 0)
                                {
                                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.VideoFormat.Value);
                                    tc.SetIRQ((uint)m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.GroupOnAirDuration.Value);
                                    comment = comment + "  " + JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ON_AIR_DURATION").Replace("%1", tc.ToString());
                                }
                                else
                                {
                                    comment = comment + "  " + JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ON_AIR_DURATION_UNKNOWN");
                                }
                            }

                            if (inLoop)
                            {
                                // This applies to every non-normal row. A right-loop element in a
                                // loop gets a full-height line. So does a group member when
                                // IsBeforeFirstNormalElemOfGroup and
                                // GetIfNextNormalElemIsLoopInGroupID both return true.
                                if ((m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_PLS_RIGHT_LOOP && m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IDLoop.Value > 0)
                                    || (m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.Value > 0 && IsBeforeFirstNormalElemOfGroup(m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IpdPosition.Value, m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.Value)
                                        && GetIfNextNormalElemIsLoopInGroupID(e.RowIndex + 1, m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.Value)))
                                {
                                    e.Graphics.DrawLine(LoopPen, new Point(groupRectangle.X + m_loopOffset, groupRectangle.Y), new Point(groupRectangle.X + m_loopOffset, groupRectangle.Y + height));
                                    groupRectangle.X += 30;
                                }
                            }

                            // The text start adds m_loopOffset on top of everything drawn so far.
                            // When the grid is scrolled it also adds the row-header width plus 5,
                            // which keeps the text right of the clipped header area.
                            groupRectangle.X = groupRectangle.X + m_loopOffset;

                            if (this.clipListDataGrid.HorizontalScrollingOffset > 0)
                            {
                                groupRectangle.X = groupRectangle.X + this.clipListDataGrid.RowHeadersWidth + 5;
                            }

                            // Drawing into groupRectangle lays the text out inside that rectangle.
                            // The saved clip is restored afterwards so later painting is not
                            // limited to this row's area.
                            e.Graphics.DrawString(comment, e.InheritedRowStyle.Font, myBrush, groupRectangle);
                            e.Graphics.SetClip(oldClipBounds);
                        }
                        else
                        {
                            // Normal elements that are group members (IsInGroupID non-null and
                            // positive) take their row colors from the element.
                            if (m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.IsNull == false && m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.Value > 0)
                            {
                                //Color of elem which is in a group
                                DataGridViewCellStyle orgStyle = this.clipListDataGrid.Rows[e.RowIndex].DefaultCellStyle;
                                // The row's own DefaultCellStyle is the object being changed. It
                                // is left alone while its back color is the on-air, playing, cued
                                // or active-playlist color, so those states are not overwritten.
                                if (this.clipListDataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor != m_PlayingOnAirColor && this.clipListDataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor != m_PlayingColor && this.clipListDataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor != m_CuedColor && this.clipListDataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor != IpdColors.TitleBarFocusedBackColorActivePlaylistFrom)
                                {
                                    orgStyle.BackColor = Color.FromArgb(m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_R.Value, m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_G.Value, m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_B.Value);
                                    orgStyle.ForeColor = Color.FromArgb(m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_R.Value, m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_G.Value, m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_B.Value);
                                }
                            }
                            // A loop's first element that is not also its last, with the next row
                            // hidden, gets a summary band: black text on a gradient from
                            // cornflower blue to white.
                            if (m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IDLoop.Value > 0 && m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsFirstElemOfLoop.Value && !m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsLastElemOfLoop.Value &&
                                    !this.clipListDataGrid.Rows[e.RowIndex + 1].Visible)
                            {
                                myBrush = new SolidBrush(Color.Black);
                                Color gradientColor = Color.CornflowerBlue;


                                this.clipListDataGrid[m_DataColumn_Speed, e.RowIndex].ReadOnly = true;
                                this.clipListDataGrid[m_DataColumn_audioEffectDuration, e.RowIndex].ReadOnly = true;
                                this.clipListDataGrid[m_DataColumn_AudioEffect, e.RowIndex].ReadOnly = true;
                                this.clipListDataGrid[m_DataColumn_videoEffect, e.RowIndex].ReadOnly = true;
                                this.clipListDataGrid[m_DataColumn_videoEffectDuration, e.RowIndex].ReadOnly = true;
                                // %1 is filled with NbElemInLoop and %2 with the raw LoopDuration
                                // value.
                                string comment = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_LOOP_TOTAL_DURATION").Replace("%1", m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.NbElemInLoop.Value.ToString()).Replace("%2", m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.LoopDuration.Value.ToString());
                                int width_comment = (int)e.Graphics.MeasureString(comment, e.InheritedRowStyle.Font).Width;
                                string commentLbl;
                                // This is the same truncation as above, but the overflow is
                                // measured past width - 60 while the test uses width - 40.
                                // Example: a 600-pixel, 60-letter label with width 500 gives (600
                                // - 440) / 10 = 16 letters cut and 44 kept.
                                if (width - 40 < width_comment)
                                {
                                    int nbMoyLetter = width_comment / comment.Trim().Length;
                                    int nbLetter = (width_comment - (width - 60)) / nbMoyLetter;
                                    commentLbl = comment.Trim().Substring(0, Math.Max(0, comment.Trim().Length - nbLetter));
                                    commentLbl += "...";
                                }
                                else
                                    commentLbl = comment.Trim();

                                Rectangle groupRectangle = rowBounds;
                                RectangleF graphPathRect = groupRectangle;
                                graphPathRect.Width = graphPathRect.Width - (this.clipListDataGrid.RowHeadersWidth + 1 - graphPathRect.X);
                                graphPathRect.X = this.clipListDataGrid.RowHeadersWidth + 1;
                                RectangleF oldClipBounds = e.Graphics.ClipBounds;

                                Brush bgc = new LinearGradientBrush(rowBounds, gradientColor, Color.White, LinearGradientMode.Horizontal);

                                e.Graphics.FillRectangle(bgc, rowBounds);
                                bgc.Dispose();
                                e.Graphics.SetClip(graphPathRect);
                                // The bracket is a closed "[" drawn at m_loopOffset, with ticks
                                // m_loopOffsetConst long; the text after it starts 20 pixels to
                                // the right.
                                groupRectangle.X = groupRectangle.X + m_loopOffset;
                                e.Graphics.DrawLine(LoopPen, new Point(groupRectangle.X, groupRectangle.Y + height_4), new Point(groupRectangle.X + m_loopOffsetConst, groupRectangle.Y + height_4));
                                e.Graphics.DrawLine(LoopPen, new Point(groupRectangle.X, groupRectangle.Y + height_4), new Point(groupRectangle.X, groupRectangle.Y + height - height_4));
                                e.Graphics.DrawLine(LoopPen, new Point(groupRectangle.X, groupRectangle.Y + height - height_4), new Point(groupRectangle.X + m_loopOffsetConst, groupRectangle.Y + height - height_4));
                                groupRectangle.X += 20;

                                // NbRunLoop 65535 on this first element shows image 16. Any other
                                // value takes the count from a later last-of-loop element.
                                if (m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.NbRunLoop.Value == 65535)
                                {
                                    e.Graphics.DrawImage(LorviDor.IpdImages.ipdImage.ImageList24x16.Images[16], groupRectangle.X, groupRectangle.Y + height - height_4 - 12);
                                    groupRectangle.X += 34;
                                }
                                else
                                {
                                    string nbRunLoop = "";
                                    // The scan stops at the first element from this row onward
                                    // with IDLoop > 0 and IsLastElemOfLoop, without comparing loop
                                    // IDs. It prefers NbRunLoopToExecuted and falls back to
                                    // NbRunLoop when that is null or 0. If no such element exists,
                                    // the label stays empty.
                                    for (int elemIndex = e.RowIndex; elemIndex < m_CurrentPlaylist.PlaylistElems.Count; elemIndex++)
                                    {
                                        if (m_CurrentPlaylist.PlaylistElems[elemIndex].Value.IDLoop.Value > 0 && m_CurrentPlaylist.PlaylistElems[elemIndex].Value.IsLastElemOfLoop.Value)
                                        {
                                            if (m_CurrentPlaylist.PlaylistElems[elemIndex].Value.NbRunLoopToExecuted.IsNull || m_CurrentPlaylist.PlaylistElems[elemIndex].Value.NbRunLoopToExecuted.Value == 0)
                                            {
                                                nbRunLoop = "x" + (m_CurrentPlaylist.PlaylistElems[elemIndex].Value.NbRunLoop.Value).ToString();
                                                break;
                                            }
                                            else
                                            {
                                                nbRunLoop = "x" + (m_CurrentPlaylist.PlaylistElems[elemIndex].Value.NbRunLoopToExecuted.Value).ToString();
                                                break;
                                            }
                                        }
                                    }
                                    // The run count is always raised 12 pixels, whatever the font
                                    // size.
                                    e.Graphics.DrawString(nbRunLoop, e.InheritedRowStyle.Font, myBrush, groupRectangle.X, groupRectangle.Y + height - height_4 - 12);
                                    groupRectangle.X = (int)(groupRectangle.X + e.Graphics.MeasureString(nbRunLoop, e.InheritedRowStyle.Font).Width);


                                }

                                // A positive LoopGPINum from the controller adds image 1, then the
                                // number 25 pixels to its right. The number is raised 12 pixels
                                // for FONT_10 and 11 otherwise.
                                if (m_controller.LoopGPINum > 0)
                                {
                                    e.Graphics.DrawImage(LorviDor.IpdImages.ipdImage.ImageList24x16.Images[1], groupRectangle.X, groupRectangle.Y + height - height_4 - 12);
                                    groupRectangle.X += 25;
                                    e.Graphics.DrawString(m_controller.LoopGPINum.ToString(), e.InheritedRowStyle.Font, Brushes.Black, groupRectangle.X, groupRectangle.Y + height - height_4 - (m_FontSize == Settings.CSettingList.PlayListFontSize.FONT_10 ? 12 : 11));
                                    groupRectangle.X = (int)(groupRectangle.X + e.Graphics.MeasureString(m_controller.LoopGPINum.ToString(), e.InheritedRowStyle.Font).Width);
                                }
                                // The label is drawn after all icons and counts, and then the clip
                                // saved before the band is restored.
                                e.Graphics.DrawString(commentLbl, e.InheritedRowStyle.Font, myBrush, groupRectangle);
                                e.Graphics.SetClip(oldClipBounds);

                            }
                        }
                    }


                }
                finally
                {
                    // Disposes the text brush on every path; it stays null for rows where neither
                    // drawing branch ran.
                    if (myBrush != null)
                    {
                        myBrush.Dispose();
                        myBrush = null;
                    }
                }

                // The focus rectangle for the current row uses the field rowBounds. It is drawn
                // after the decorations, so it sits on top of them.
                if (this.clipListDataGrid.CurrentCellAddress.Y == e.RowIndex)
                    e.DrawFocus(rowBounds, true);
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged under m_LogType and not rethrown, so the row keeps
                // whatever was drawn before the failure.
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }
        #endregion

        #endregion

    }
}
