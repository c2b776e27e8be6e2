/*
 * Paints rows of the clip list grid before the grid draws them, turning playlist elements that are
 * not of type Plsent into custom header rows. Each such row gets a horizontal gradient, loop
 * bracket lines and a comment line trimmed with "..." to fit. For a mix-effect row, the loop
 * brackets come from scanning the following rows of its group, and on-air duration text is added.
 * Plsent rows keep normal grid painting: grouped ones take the element's own colors, and others
 * take the online colors unless a status color is showing. The first row of a loop whose next row
 * is hidden instead gets a loop summary header with run count and total duration. Each call
 * recomputes the shared fields rowBounds and m_loopOffset, which the rest of the row's drawing
 * then uses.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using IpdDataObject;
using LorviDor;
using static LorviDor.IpdImages;
using IpdContextMenu;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using VideoPanel;
using PlaylistControler;
using CIpDbParamManager;
using ScreenManager;
using JallaDex;
using CIpRemoteDb;
using PlayerControler;

namespace PlaylistPanel
{
	public partial class PlaylistView : UserControl, IpdInterfaces.IContainerForm, IpdInterfaces.IResettableChildForm, IpdInterfaces.IChildForm, PlaylistControler.IPlaylistView, ShuttlePro.IShuttleProCommandHandler, RemoteManager.IRemotePCommandsHandler, IpdInterfaces.IChildDesktop, RemoteBInterface.IRemoteBCommandHandler
	{
		/// <summary>
		/// Runs once per row before it is painted. The custom drawing is confined to rows backed by
		/// a playlist element, but the focus rectangle step at the end applies to every row.
		/// </summary>
		private void clipListDataGrid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			try
			{
				// Cleared when the grid is scrolled right by more than 20 pixels. That skips both
				// the scan of following group rows and the extra loop line, so no loop brackets
				// are drawn.
				bool bMultipleRow = true;
				int nWidth = 0;
				int nOffset = 0;
				if (clipListDataGrid.RowTemplate.Height > 22)
					nOffset = 80;
				// Sum of the visible column widths. Trimmed text must fit in this width less a
				// 40-pixel margin.
				for (int i = 0; i < clipListDataGrid.ColumnCount; i++)
				{
					if (clipListDataGrid.Columns[i].Visible)
						nWidth += clipListDataGrid.Columns[i].Width;
				}

				// Starts at x=2 and spans the visible columns minus the horizontal scroll, plus
				// one. For example, 600 pixels of visible columns scrolled by 50 gives a width of
				// 551.
				rowBounds = new Rectangle(2, e.RowBounds.Top,
					this.clipListDataGrid.Columns.GetColumnsWidth(
					DataGridViewElementStates.Visible) -
					this.ClipListDataGrid.HorizontalScrollingOffset + 1, e.RowBounds.Height);

				// When the loop column is hidden or the grid is scrolled, the bracket x-offset
				// shifts left by the scroll amount. For example, a scroll of 15 gives
				// m_loopOffsetConst − 15. Past 20 pixels the brackets are dropped instead.
				if ((!((DataGridView)clipListDataGrid).Columns[m_DataColumn_loop].Displayed) ||(ClipListDataGrid.HorizontalScrollingOffset > 0))
				{
					if (ClipListDataGrid.HorizontalScrollingOffset > 20)
						bMultipleRow = false;
					else
						m_loopOffset = m_loopOffsetConst - ((DataGridView)ClipListDataGrid).HorizontalScrollingOffset;
				}
				else
				{
					m_loopOffset = m_loopOffsetConst;
				}
				// Declared outside the inner try so the finally block disposes it, whichever
				// branch created it.
				SolidBrush brush = null;
				try
				{
					// Index -1 is the header row, and indexes past the element list have no
					// element. Such rows get no custom painting, only the focus step.
					if (m_CurrentPlaylist != null && m_CurrentPlaylist.PlaylistElems != null && e.RowIndex != -1 && e.RowIndex < m_CurrentPlaylist.PlaylistElems.Count)
					{
						// Rows whose element is not a Plsent are drawn entirely by this branch.
						if ((m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value).ElemType.Value != (ElemPlsType)EElemPlsType.eElemPlaylistStatus_Plsent)
						{
							// The speed and effect cells of these rows are made read-only each
							// time they are painted.
							clipListDataGrid[m_DataColumn_Speed, e.RowIndex].ReadOnly = true;
							clipListDataGrid[m_DataColumn_audioEffectDuration, e.RowIndex].ReadOnly = true;
							clipListDataGrid[m_DataColumn_AudioEffect, e.RowIndex].ReadOnly = true;
							clipListDataGrid[m_DataColumn_videoEffect, e.RowIndex].ReadOnly = true;
							clipListDataGrid[m_DataColumn_videoEffectDuration, e.RowIndex].ReadOnly = true;

							// Only the background is left to the grid, so every line and all text
							// on the row comes from the code below.
							e.PaintParts = DataGridViewPaintParts.Background;
							Rectangle r = rowBounds;
							// The clip area starts just right of the row headers, so drawing never
							// covers them. For example, with headers 40 wide and a row width of
							// 551, X becomes 41 and the width becomes 551 − (41 − 2) = 512.
							RectangleF nonfixed = (RectangleF)r;
							nonfixed.Width -= ((DataGridView)clipListDataGrid).RowHeadersWidth + 1 - nonfixed.X;
							nonfixed.X = ((DataGridView)clipListDataGrid).RowHeadersWidth + 1;
							// Saved so the grid's own clip can be restored once this row's drawing
							// is done.
							RectangleF saveClip = e.Graphics.ClipBounds;
							brush = new SolidBrush(Color.FromArgb(m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_R.Value,
								m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_G.Value,
								m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_B.Value));

							Color backcolor = Color.FromArgb(m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_R.Value,
								m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_G.Value,
								m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_B.Value);

							// The fill uses rowBounds and happens before the clip is narrowed, so
							// the gradient also runs under the row header area.
							Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(rowBounds, backcolor, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
							e.Graphics.FillRectangle(b, rowBounds);
							b.Dispose();
							e.Graphics.SetClip(nonfixed);
							// The trim estimates an average character width. For example, a
							// 50-character comment measuring 400 pixels with nWidth 300 gives a
							// limit of 260 and 8 pixels per character. That removes (400 − 260) /
							// 8 = 17 characters, leaving 33 plus "...".
							int textWidth = (int)e.Graphics.MeasureString(m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim(), e.InheritedRowStyle.Font).Width;
							string headerText;
							if (nWidth - 40 < textWidth)
							{
								int charWidth = textWidth / m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim().Length;
								int charToRemove = (textWidth - (nWidth - 40)) / charWidth;

								headerText = m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim().Substring(0, Math.Max(0, m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim().Length - charToRemove));
								headerText += "...";
							}
							else
							{
								headerText = m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim();
							}

							// Mix-effect rows work out their loop brackets from the later rows
							// whose IsInGroupID equals this row's ID.
							if (m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ElemType.Value == (ElemPlsType)EElemPlsType.eElemPlaylistStatus_MixEffect)
							{
								// Counts loop-ID changes between consecutive loop members of the
								// group, starting from zero. IDs 5,5,7 count as 2, while 5,7,5
								// count as 3.
								uint nNumMultipleRow = 0;
								ushort nNumRun = 0;
								uint lastRingLoop = 0;
								bool bIsFirstOfClip = false;
								bool bIsFirstElemOfLoop = false;
								bool bIsLastOfClip = false;
								bool bIsLastOfLoop = false;
								int indexBefore = -1;
								int indexAfter = -1;
								bool bIsExecutedTheNextRow = false;
								bool bIsExecutedTheNextRowInTheGroup = false;

								bool bHaveMixEffectInTheGroup = false;
								bool bHaveEmptyInTheGroup = false;
								if (bMultipleRow)
								{
									// The scan runs to the end of the list. Rows of other groups
									// match neither branch and are passed over.
									for (int i = e.RowIndex + 1; i < m_CurrentPlaylist.PlaylistElems.Count; i++)
									{
										// A member of this group that belongs to a loop.
										if (m_CurrentPlaylist.PlaylistElems[i].Value.IDLoop.Value > 0 && m_CurrentPlaylist.PlaylistElems[i].Value.IsInGroupID.Value == m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ID.Value)
										{
											if (m_CurrentPlaylist.PlaylistElems[i].Value.ElemType.Value == (ElemPlsType)EElemPlsType.eElemPlaylistStatus_Plsent)
											{
												bHaveEmptyInTheGroup = true;
											}
											// Ends up holding the run count of the last loop
											// member found.
											nNumRun = m_CurrentPlaylist.PlaylistElems[i].Value.NbRunLoop.Value;
											if (m_CurrentPlaylist.PlaylistElems[i].Value.IDLoop.Value != lastRingLoop)
											{
												nNumMultipleRow++;
												lastRingLoop = m_CurrentPlaylist.PlaylistElems[i].Value.IDLoop.Value;

											}
											if (m_CurrentPlaylist.PlaylistElems[i].Value.IsFirstElemOfLoop.Value)
											{
												bIsFirstOfClip = true;
												if (m_CurrentPlaylist.PlaylistElems[i].Value.IsFirstElemOfGroup || m_CurrentPlaylist.PlaylistElems[i].Value.IsFirstNormalElemOfGroup)
													bIsFirstElemOfLoop = true;
											}
											if (m_CurrentPlaylist.PlaylistElems[i].Value.IsLastElemOfLoop.Value)
											{
												// indexAfter is the last loop-end row and
												// indexBefore is the last group-end row. They are
												// compared later to decide on the top corner.
												indexAfter = i;
												bIsLastOfClip = true;
												if (m_CurrentPlaylist.PlaylistElems[i].Value.IsLastElemOfGroup)
													bIsLastOfLoop = true;
											}
											if (m_CurrentPlaylist.PlaylistElems[i].Value.IsLastElemOfGroup)
											{
												indexBefore = i;
											}
										}
										else if (m_CurrentPlaylist.PlaylistElems[i].Value.IsInGroupID.Value == m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ID.Value)
										{
											if (m_CurrentPlaylist.PlaylistElems[i].Value.ElemType.Value == (ElemPlsType)EElemPlsType.eElemPlaylistStatus_Plsent)
											{
												bHaveEmptyInTheGroup = true;
												bHaveMixEffectInTheGroup = true;
											}

											// Once a loop end has been seen and there is exactly
											// one loop, the last-of-loop flag depends only on
											// whether a Plsent member has been met in this branch.
											if (bIsLastOfClip && (nNumMultipleRow == 1))
											{
												if (bHaveMixEffectInTheGroup)
													bIsLastOfLoop = false;
												else
													bIsLastOfLoop = true;
											}
											// Reset for every non-loop member, so only the latest
											// member decides it.
											bIsExecutedTheNextRow = false;
											// A non-loop member met before any loop member sets
											// this flag for good, and it then blocks
											// bIsExecutedTheNextRow.
											if (nNumMultipleRow == 0 && m_CurrentPlaylist.PlaylistElems[i].Value.IDLoop.Value <= 0)
											{
												bIsExecutedTheNextRowInTheGroup = true;
											}
											if (!bHaveEmptyInTheGroup && !bIsExecutedTheNextRowInTheGroup)
											{
												if ((nNumMultipleRow == 1 && m_CurrentPlaylist.PlaylistElems[i].Value.ElemType.Value == (ElemPlsType)EElemPlsType.eElemPlaylistStatus_Clip))
												{
													bIsExecutedTheNextRow = true;
												}
											}
										}

									}
								}
								// Brackets are drawn only when the group has at least one loop
								// member.
								if (nNumMultipleRow > 0)
								{
									if (!((DataGridView)clipListDataGrid).Rows[e.RowIndex + 1].Visible)
									{
										// When both a loop start and a loop end were found and the
										// next row is hidden, a closed bracket is drawn. With one
										// loop the left side is solid; with several it is dashed.
										if (bIsFirstOfClip && (bIsLastOfClip != false))
										{
											if (nNumMultipleRow == 1)
											{
												e.Graphics.DrawLine(LoopPen, new Point(r.X + 2, r.Y + 3), new Point(r.X + 17, r.Y + 3));
												e.Graphics.DrawLine(LoopPen, new Point(r.X + 2, r.Y + 3), new Point(r.X + 2, r.Y + 17 + nOffset));
												e.Graphics.DrawLine(LoopPen, new Point(r.X + 2, r.Y + 17 + nOffset), new Point(r.X + 17, r.Y + 17 + nOffset));
												r.X += 20;
											}
											else
											{
												e.Graphics.DrawLine(LoopPen, new Point(r.X + 2, r.Y + 2), new Point(r.X + 17, r.Y + 2));
												e.Graphics.DrawLine(LoopPen, new Point(r.X + 2, r.Y + 2), new Point(r.X + 2, r.Y + 4));
												e.Graphics.DrawLine(LoopPen, new Point(r.X + 2, r.Y + 6), new Point(r.X + 2, r.Y + 9));
												e.Graphics.DrawLine(LoopPen, new Point(r.X + 2, r.Y + 12), new Point(r.X + 2, r.Y + m_loopOffsetConst));

												// For tall rows the dashes carry on down to Y+90
												// before the bottom stroke.
												if (nOffset > 0)
												{
													e.Graphics.DrawLine(LoopPen, new Point(r.X, r.Y + 18), new Point(r.X, r.Y + 21));
													e.Graphics.DrawLine(LoopPen, new Point(r.X, r.Y + 24), new Point(r.X, r.Y + 27));
													e.Graphics.DrawLine(LoopPen, new Point(r.X, r.Y + 30), new Point(r.X, r.Y + 33));
													e.Graphics.DrawLine(LoopPen, new Point(r.X, r.Y + 36), new Point(r.X, r.Y + 39));
													e.Graphics.DrawLine(LoopPen, new Point(r.X, r.Y + 42), new Point(r.X, r.Y + 45));
													e.Graphics.DrawLine(LoopPen, new Point(r.X, r.Y + 48), new Point(r.X, r.Y + 51));
													e.Graphics.DrawLine(LoopPen, new Point(r.X, r.Y + 54), new Point(r.X, r.Y + 57));
													e.Graphics.DrawLine(LoopPen, new Point(r.X, r.Y + 60), new Point(r.X, r.Y + 63));
													e.Graphics.DrawLine(LoopPen, new Point(r.X, r.Y + 66), new Point(r.X, r.Y + 69));
													e.Graphics.DrawLine(LoopPen, new Point(r.X, r.Y + 72), new Point(r.X, r.Y + 75));
													e.Graphics.DrawLine(LoopPen, new Point(r.X, r.Y + 78), new Point(r.X, r.Y + 81));
													e.Graphics.DrawLine(LoopPen, new Point(r.X, r.Y + 84), new Point(r.X, r.Y + 87));
													e.Graphics.DrawLine(LoopPen, new Point(r.X, r.Y + 90), new Point(r.X + 17, r.Y + 90));
												}
												else
												{
													e.Graphics.DrawLine(LoopPen, new Point(r.X + 2, r.Y + 18), new Point(r.X + 17, r.Y + 18));
												}

												r.X += 20;

											}
										}
										else
										{
											// A loop end without a group-first start gets a left
											// line and a bottom stroke, followed by the run count.
											if (bIsFirstElemOfLoop == false && bIsLastOfLoop != false)
											{
												e.Graphics.DrawLine(LoopPen, new Point(r.X + m_loopOffset, r.Y), new Point(r.X + m_loopOffset, r.Y + 18 + nOffset));
												e.Graphics.DrawLine(LoopPen, new Point(r.X + m_loopOffset, r.Y + 18 + nOffset), new Point(r.X + m_loopOffset + m_loopOffsetConst, r.Y + 18 + nOffset));
												r.X += 20;

												// A run count equal to ushort.MaxValue is shown as
												// image 16 of the 24x16 list instead of "xN".
												if (nNumRun == ushort.MaxValue)
												{
													e.Graphics.DrawImage(ipdImage.ImageList24x16.Images[16], r.X + 18, r.Y + 5 + nOffset);
													r.X += 20 + 24;
												}
												else
												{
													e.Graphics.DrawString("x" + nNumRun, e.InheritedRowStyle.Font, brush, (RectangleF)r);
													r.X += 20;
												}
											}
											else if (bIsFirstElemOfLoop != false)
											{
												// Top corner for a group-first loop element.
												e.Graphics.DrawLine(LoopPen, new Point(r.X + m_loopOffset, r.Y + 3), new Point(r.X + m_loopOffset + m_loopOffsetConst, r.Y + 3));
												e.Graphics.DrawLine(LoopPen, new Point(r.X + m_loopOffset, r.Y + 3), new Point(r.X + m_loopOffset, r.Y + 23 + nOffset));
												r.X += 20 + 20;
											}
											else
											{
												// Neither case applies, so a plain vertical line is
												// drawn. Each branch advances r.X so the text starts
												// after the drawn marks.
												e.Graphics.DrawLine(LoopPen, new Point(r.X + m_loopOffset, r.Y), new Point(r.X + m_loopOffset, r.Y + 22 + nOffset));
												r.X += 20 + 10;
											}
										}
									}
									else
									{

										// When the next row is visible, the top corner needs a
										// single loop and a group-first loop element. It also
										// needs one of these: the loop end at or after the group
										// end, no loop end seen, or bIsExecutedTheNextRow set.
										if (bIsFirstElemOfLoop != false && ((indexBefore > -1 && indexAfter >= indexBefore) || (bIsLastOfClip == false || bIsExecutedTheNextRow)) && nNumMultipleRow == 1)
										{
											e.Graphics.DrawLine(LoopPen, new Point(r.X + m_loopOffset, r.Y + 3), new Point(r.X + m_loopOffset + m_loopOffsetConst, r.Y + 3));
											e.Graphics.DrawLine(LoopPen, new Point(r.X + m_loopOffset, r.Y + 3), new Point(r.X + m_loopOffset, r.Y + 23 + nOffset));
											r.X += 20 + 20;
										}
										else
										{
											// Otherwise a vertical line is drawn when neither loop
											// start nor loop end was seen, or exactly one was seen
											// without a group-first element.
											if ((!bIsFirstOfClip && !bIsLastOfClip) || (bIsFirstOfClip != bIsLastOfClip && (bIsFirstElemOfLoop == false)))
											{
												e.Graphics.DrawLine(LoopPen, new Point(r.X + m_loopOffset, r.Y), new Point(r.X + m_loopOffset, r.Y + 22 + nOffset));
												r.X += 20 + 10;
											}
										}
									}

								}

								// The duration is converted through a TimeCode in the element's
								// video format. It replaces %1 in a localized string; a zero or
								// negative duration uses the "unknown" string.
								if (m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.GroupOnAirDuration.Value > 0)
								{
									TimeCode timeCode = new TimeCode(m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.VideoFormat.Value);
									timeCode.SetIRQ((uint)m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.GroupOnAirDuration.Value);
									headerText = headerText + "  "
										+ JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ON_AIR_DURATION").Replace("%1", timeCode.ToString());
								}
								else
								{
									headerText = headerText + "  "
										+ JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ON_AIR_DURATION_UNKNOWN");
								}
							}


							if (bMultipleRow)
							{

								// Adds a vertical line for loop clip rows and for group rows that
								// meet both helper conditions. The helpers test the element's
								// position and the row after this one.
								if (((m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ElemType.Value == (ElemPlsType)EElemPlsType.eElemPlaylistStatus_Clip)
									&& (m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IDLoop.Value > 0))
									|| ((m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.Value > 0)
									&& IsBeforeFirstNormalElemOfGroup(m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IpdPosition.Value, m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.Value)
									&& GetIfNextNormalElemIsLoopInGroupID(e.RowIndex + 1, m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.Value)))
								{
									e.Graphics.DrawLine(LoopPen, new Point(r.X + m_loopOffset, r.Y), new Point(r.X + m_loopOffset, r.Y + 22 + nOffset));
									r.X += 30;
								}
							}

							// With horizontal scroll the clip starts after the row headers, so the
							// text is pushed past them by a further 5 pixels.
							r.X += m_loopOffset;
							if (ClipListDataGrid.HorizontalScrollingOffset > 0)
								r.X += ((DataGridView)clipListDataGrid).RowHeadersWidth + 5;
							e.Graphics.DrawString(headerText, e.InheritedRowStyle.Font, brush, (RectangleF)r);
							// Restores the clip so painting of later cells is not cut to this row.
							e.Graphics.SetClip(saveClip);
						}
						else if ((!(m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.IsNull))
							&& m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.Value > 0)
						{
							// Grouped Plsent rows take the element's colors, unless the row shows
							// the on-air, playing, cued or active-title color. Those status colors
							// keep priority. The style is changed in place and the grid paints
							// normally.
							DataGridViewCellStyle r = ((DataGridView)clipListDataGrid).Rows[e.RowIndex].DefaultCellStyle;
							if ((((DataGridView)clipListDataGrid).Rows[e.RowIndex].DefaultCellStyle.BackColor != m_PlayingOnAirColor)
								&& (((DataGridView)clipListDataGrid).Rows[e.RowIndex].DefaultCellStyle.BackColor != m_PlayingColor)
								&& (((DataGridView)clipListDataGrid).Rows[e.RowIndex].DefaultCellStyle.BackColor != m_CuedColor)
								&& (((DataGridView)clipListDataGrid).Rows[e.RowIndex].DefaultCellStyle.BackColor != IpdColors.TitleBarFocusedBackColorActivePlaylistFrom))
							{
								r.BackColor = Color.FromArgb(m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_R.Value,
									m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_G.Value,
									m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_B.Value);
								r.ForeColor = Color.FromArgb(m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_R.Value,
								m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_G.Value,
								m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_B.Value);
							}

						}
						else
						{
							// Other Plsent rows go back to the online colors unless a status or
							// missing color is shown. The colors are written only when either one
							// differs.
							DataGridViewCellStyle rowStyle = ((DataGridView)clipListDataGrid).Rows[e.RowIndex].DefaultCellStyle;
							if ((rowStyle.BackColor != m_PlayingColor)
								&& (rowStyle.BackColor != m_CuedColor)
								&& (rowStyle.BackColor != m_MissingColor)
								&& (rowStyle.BackColor != m_PlayingOnAirColor)
							&& (rowStyle.BackColor != IpdColors.TitleBarFocusedBackColorActivePlaylistFrom))
							{
								if ((rowStyle.BackColor != m_OnlineColor) || (rowStyle.ForeColor != m_OnlineForeColor))
								{
									rowStyle.BackColor = m_OnlineColor;
									rowStyle.ForeColor = m_OnlineForeColor;

								}
							}

							// The first element of a loop that is not also its last, whose next
							// row is hidden, gets a summary header drawn over the row.
							if (m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IDLoop.Value > 0
								&& m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsFirstElemOfLoop.Value
								&& (m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsLastElemOfLoop.Value == false)
								&& ((DataGridView)clipListDataGrid).Rows[e.RowIndex + 1].Visible == false)
							{
								// Only the content background is left to the grid.
								e.PaintParts = DataGridViewPaintParts.ContentBackground;
								brush = new SolidBrush(Color.Black);
								Color backcolor = Color.CornflowerBlue;

								clipListDataGrid[m_DataColumn_Speed, e.RowIndex].ReadOnly = true;
								clipListDataGrid[m_DataColumn_audioEffectDuration, e.RowIndex].ReadOnly = true;
								clipListDataGrid[m_DataColumn_AudioEffect, e.RowIndex].ReadOnly = true;
								clipListDataGrid[m_DataColumn_videoEffect, e.RowIndex].ReadOnly = true;
								clipListDataGrid[m_DataColumn_videoEffectDuration, e.RowIndex].ReadOnly = true;

								// A localized text with %1 replaced by the number of elements in
								// the loop and %2 by the loop duration.
								string headerText = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_LOOP_TOTAL_DURATION").Replace("%1", m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.NbElemInLoop.Value.ToString()).Replace("%2", m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.LoopDuration.Value.ToString());
								int textWidth = (int)e.Graphics.MeasureString(headerText, e.InheritedRowStyle.Font).Width;
								string text;
								if (nWidth - 40 < textWidth)
								{
									int charWidth = textWidth / headerText.Trim().Length;
									// Overflow is tested against nWidth − 40, but the removal is
									// computed against nWidth − 60. For example, 400 pixels,
									// nWidth 300 and 8 pixels per character remove (400 − 240) / 8
									// = 20 characters.
									int charToRemove = (textWidth - (nWidth - 60)) / charWidth;

									text = headerText.Trim().Substring(0, Math.Max(0, headerText.Trim().Length - charToRemove));
									text += "...";
								}
								else
								{
									text = headerText.Trim();
								}
								Rectangle r = rowBounds;
								RectangleF nonfixed = (RectangleF)r;
								nonfixed.Width -= ((DataGridView)clipListDataGrid).RowHeadersWidth + 1 - nonfixed.X;
								nonfixed.X = ((DataGridView)clipListDataGrid).RowHeadersWidth + 1;
								RectangleF saveClip = e.Graphics.ClipBounds;
								// A fixed gradient from cornflower blue to white sets these rows
								// apart from group headers, which use the element's own color.
								Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(rowBounds, backcolor, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
								e.Graphics.FillRectangle(b, rowBounds);
								b.Dispose();
								e.Graphics.SetClip(nonfixed);
								r.X += m_loopOffset;
								// A closed bracket drawn from the scroll-adjusted loop offset.
								e.Graphics.DrawLine(LoopPen, new Point(r.X, r.Y + 3), new Point(r.X + m_loopOffsetConst, r.Y + 3));
								e.Graphics.DrawLine(LoopPen, new Point(r.X, r.Y + 3), new Point(r.X, r.Y + 17 + nOffset));
								e.Graphics.DrawLine(LoopPen, new Point(r.X, r.Y + 17 + nOffset), new Point(r.X + m_loopOffsetConst, r.Y + 17 + nOffset));
								r.X += 20;
								if (m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.NbRunLoop.Value == ushort.MaxValue)
								{
									e.Graphics.DrawImage(ipdImage.ImageList24x16.Images[16], r.X, r.Y);
									r.X += 24 + 20;
								}
								else
								{
									// Takes the run count from the first loop-end row at or after
									// this row. It prefers NbRunLoopToExecuted and falls back to
									// NbRunLoop when that is null or zero; with no loop end found
									// the text stays empty.
									string strRun = "";
									for (int i = e.RowIndex;
										i < m_CurrentPlaylist.PlaylistElems.Count; i++)
									{
										if (m_CurrentPlaylist.PlaylistElems[i].Value.IDLoop.Value > 0 && m_CurrentPlaylist.PlaylistElems[i].Value.IsLastElemOfLoop.Value)
										{
											if (m_CurrentPlaylist.PlaylistElems[i].Value.NbRunLoopToExecuted.IsNull || m_CurrentPlaylist.PlaylistElems[i].Value.NbRunLoopToExecuted.Value == 0)
											{
												strRun = "x" + m_CurrentPlaylist.PlaylistElems[i].Value.NbRunLoop.Value.ToString();
												break; // Exit for
											}
											else
											{
												strRun = "x" + m_CurrentPlaylist.PlaylistElems[i].Value.NbRunLoopToExecuted.Value.ToString();
												break; // Exit for
											}
										}
									}
									e.Graphics.DrawString(strRun, e.InheritedRowStyle.Font, brush, (RectangleF)r);
									// Moves past the drawn count by its measured width, so
									// following items sit right after it.
									r.X = r.X + (int)e.Graphics.MeasureString(strRun, e.InheritedRowStyle.Font).Width;
								}

								// A positive LoopGPINum from the controller is shown as image 1
								// followed by the number.
								if (m_controller.LoopGPINum > 0)
								{
									e.Graphics.DrawImage(ipdImage.ImageList24x16.Images[1], r.X, r.Y);
									r.X += 25;
									e.Graphics.DrawString(m_controller.LoopGPINum.ToString(), e.InheritedRowStyle.Font, Brushes.Black, r.X, r.Y);
									r.X += 10;
								}

								e.Graphics.DrawString(text, e.InheritedRowStyle.Font, brush, (RectangleF)r);
								e.Graphics.SetClip(saveClip);
							}

						}
					}
				}
				finally
				{
					// Every brush made for this row is released here, including when drawing
					// throws.
					if (brush != null)
					{
						brush.Dispose();
						brush = null;
					}
				}
				// The focus rectangle uses the whole rowBounds and is drawn on any row holding the
				// current cell.
				if (((DataGridView)clipListDataGrid).CurrentCellAddress.Y == e.RowIndex)
					e.DrawFocus(rowBounds, true);
			}
			catch (Exception ex)
			{
				// Errors are logged and swallowed so a bad element does not break the grid's
				// painting.
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
	}
}
