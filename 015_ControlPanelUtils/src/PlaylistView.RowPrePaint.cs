/*
 * Custom-paints each row of the playlist grid before the grid draws it, using the playlist element
 * at the same index as the row. Non-clip rows, such as group starts, get a gradient background
 * across the visible columns, a shortened comment and loop bracket marks. Group starts also get an
 * on-air duration. Clip rows have their colours reset from the element or from the online colours,
 * and the first clip of a collapsed loop gets a bracket, a run count and the loop duration.
 * Horizontal scrolling is folded into the shared m_loopOffset field so the loop marks follow the
 * loop column.
 */
namespace ControlPanelUtils {
using CLog = Log.CLog;
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using Settings;
	using Log;


	using IpdDataObject;


	using ChannelManager;
	using ErrorManager;
	using ZensaRo = TORVOLINMessageBox.ZensaRo;
	using IpdContextMenu;
	using IpdDataGridControl;
	using LorviDor;
	using KeywordOperations;
	using MetadataUI;
	using PlayerControler;
	using PlaylistControler;
	using ScreenManager;
	using TimeLineObjects;
	using UserManager;
	using VideoPanel;
	using XFileManager;
	using IpdInterfaces;

	using RenlaNix;
	using System.Linq;

	public partial class PlaylistView : UserControl, IPlaylistView, IChildDesktop {
		/// <summary>
		/// Runs for every row paint. Whatever it assigns to e.PaintParts limits what the grid
		/// itself draws afterwards, so the Background and ContentBackground assignments below leave
		/// the rest of those rows to the drawing done here.
		/// </summary>
		private void clipListDataGrid_RowPrePaint(
					object sender,
					DataGridViewRowPrePaintEventArgs e) {
			try {
				bool displayLoop = true;
				int cellWidth = 0;
				// Vertical inset for the loop brackets. A 24-pixel template row gives 24/4-2 = 4,
				// so top strokes sit 4 pixels below the row top and bottom strokes sit at 20, 4
				// pixels above its bottom.
				int loopOffsetSecond = this.ClipListDataGrid.RowTemplate.Height / 4 - 2;
				int rowHeight = this.ClipListDataGrid.RowTemplate.Height;

				// Total width of the visible columns, ignoring scrolling; the comment and
				// loop-duration texts are shortened against this value minus a margin.
				for (int columnIndex = 0; columnIndex < ClipListDataGrid.ColumnCount; columnIndex++) {
					if (ClipListDataGrid.Columns[columnIndex].Visible) {
						cellWidth += ClipListDataGrid.Columns[columnIndex].Width;
					}
				}

				// Stored in a field, it starts 2 pixels in and is as wide as the visible columns
				// minus the horizontal scroll, plus one. The gradient and the focus rectangle
				// therefore end at the right edge of the last visible column.
				rowBounds = new Rectangle(2, e.RowBounds.Top,
					this.ClipListDataGrid.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) - this.ClipListDataGrid.HorizontalScrollingOffset + 1, e.RowBounds.Height);

				//Calcul le décalage de la colonne loop si visible et pas la première colonne
				int loopWidthHiddenPart = 0;

				// Sums the widths of the visible columns shown left of the loop column, so marks
				// land over that column even after it is reordered. Stays 0 when the loop column
				// is hidden or shown first.
				if (clipListDataGrid.Columns[this.m_DataColumn_loop].Visible&& (clipListDataGrid.Columns[m_DataColumn_loop].DisplayIndex!=0)) {
					for (int i = 0; i < ClipListDataGrid.Columns.Count; i++) {
						if (ClipListDataGrid.Columns[i].Visible&& ClipListDataGrid.Columns[i].DisplayIndex< ClipListDataGrid.Columns[m_DataColumn_loop].DisplayIndex) {
							loopWidthHiddenPart += ClipListDataGrid.Columns[i].Width;
						}
					}
				}

				// When the loop column is off screen or the grid is scrolled sideways, the offset
				// moves left by the scroll amount. Example: m_loopOffsetConst 10, hidden part 100,
				// scroll 50 gives 50 > 115 false, so after the addition below the offset is 10 -
				// 50 + 100 = 60.
				if (!this.clipListDataGrid.Columns[this.m_DataColumn_loop].Displayed || (this.ClipListDataGrid.HorizontalScrollingOffset > 0)) {
					// Once the scroll passes the loop column position plus 5 pixels, the
					// group-start loop scan and the closing through-line of the non-clip branch
					// are skipped. With scroll 200 in the example above the offset would become
					// -90.
					if (this.ClipListDataGrid.HorizontalScrollingOffset > m_loopOffsetConst + loopWidthHiddenPart + 5) {
						displayLoop = false;
						this.m_loopOffset = m_loopOffsetConst - this.ClipListDataGrid.HorizontalScrollingOffset;
					}
					else {
						this.m_loopOffset = m_loopOffsetConst - this.ClipListDataGrid.HorizontalScrollingOffset;
					}
				}
				else {
					this.m_loopOffset = m_loopOffsetConst;
				}

				// m_loopOffset is a field rewritten on every row paint, so each row recomputes it
				// from the current scroll position before using it.
				this.m_loopOffset += loopWidthHiddenPart;//Toujours au bon endroit par rapport à la boucle

				// Created in one of two branches below and disposed in the finally block,
				// whichever branch ran or threw.
				SolidBrush brush = null;

				try {

					// The grid row index is used directly as the PlaylistElems index, so the
					// header row (-1) and rows past the end of the list get no custom drawing.
					if (this.m_CurrentPlaylist != null && this.m_CurrentPlaylist.PlaylistElems != null && e.RowIndex != -1 && e.RowIndex < this.m_CurrentPlaylist.PlaylistElems.Count) {
						//if element is not a clip
						if (this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ElemType.Value != RenlaNix.CIPRemoteConstants.ElemPlsType.ELEM_PLS_CLIP_FILE) {
							// Non-clip rows have their speed and effect cells locked each time
							// they are painted.
							ClipListDataGrid[this.m_DataColumn_Speed, e.RowIndex].ReadOnly = true;
							ClipListDataGrid[this.m_DataColumn_audioEffectDuration, e.RowIndex].ReadOnly = true;
							ClipListDataGrid[this.m_DataColumn_AudioEffect, e.RowIndex].ReadOnly = true;
							ClipListDataGrid[this.m_DataColumn_videoEffect, e.RowIndex].ReadOnly = true;
							ClipListDataGrid[this.m_DataColumn_videoEffectDuration, e.RowIndex].ReadOnly = true;

							// Only the background is left for the grid to draw; the text and marks
							// of this row are drawn here.
							e.PaintParts = DataGridViewPaintParts.Background;

							//Paint header for show loop

							Rectangle headerBounds = this.rowBounds;
							RectangleF fillRect = headerBounds;
							// fillRect is rowBounds with its left edge moved just past the row
							// headers and its width shrunk by the same amount. Used as the clip
							// region, it keeps the comment out of the header cells.
							fillRect.Width -= this.ClipListDataGrid.RowHeadersWidth + 1 - fillRect.X;
							fillRect.X = this.ClipListDataGrid.RowHeadersWidth + 1;

							// The current clip is saved so it can be put back after the text is
							// drawn; otherwise later painting would stay cut to fillRect.
							RectangleF ClipCellBounds = e.Graphics.ClipBounds;
							brush = new SolidBrush(Color.FromArgb(this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_R.Value,
								this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_G.Value,
								this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_B.Value));
							Color backColor = Color.FromArgb(this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_R.Value,
								this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_G.Value,
								this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_B.Value);
							// The gradient runs horizontally from the element's background colour
							// at the left to white at the right of rowBounds. It is disposed right
							// after the fill, while the text brush lives until the finally block.
							Brush linBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rowBounds, backColor, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);

							// Draw content cells rectangles
							e.Graphics.FillRectangle(linBrush, rowBounds);
							linBrush.Dispose();
							e.Graphics.SetClip(fillRect);
							int comentWith = (int)e.Graphics.MeasureString(this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim(), e.InheritedRowStyle.Font).Width;

							string text;

							// Truncation estimates an average character width instead of measuring
							// each prefix. Example: a 50-character comment measuring 400 pixels
							// with cellWidth 300 leaves 260 pixels at 8 pixels per character, so
							// (400-260)/8 = 17 characters are dropped, 33 are kept and "..." is
							// appended. Math.Max keeps the length from going negative.
							if ((cellWidth - 40) < comentWith) {
								int carWith = comentWith / this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim().Length;
								int nbCarLost = (comentWith - (cellWidth - 40)) / carWith;
								text = this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim().Substring(0, Math.Max(0, this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim().Length - nbCarLost));
								text += "...";
							}
							else {
								text = this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.Comment.Value.Trim();
							}

							// For a group start, the rows after it are scanned to learn how the
							// group's members sit in loops. The result picks the bracket drawn in
							// this header, and the on-air duration is then appended to the text.
							if (this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.ELEM_PLS_GROUP_START) {
								uint nbExecutions = 0;
								ushort nbLoop = 0;
								uint lastLoopID = 0;

								bool firstElemLoopForDisplay = false;
								bool lastElemLoopForDisplay = false;
								bool seccondLoop = false;
								bool thirdLoop = false;
								int IndexWhereLastLoopElemOfGroup = -1;
								int IndexWhereLastLoopElem = -1;

								bool displayOpenedLoop = false;
								bool hasNormalElemBeforeLoop = false;
								bool hasClipInGroup = false;
								bool hasClipOutsideLoop = false;
								// The scan covers every later row, not only adjacent ones, and
								// picks members whose IsInGroupID matches this row's ID. When
								// displayLoop is false nothing is scanned, nbExecutions stays 0
								// and no bracket is drawn.
								if (displayLoop) {
									// Calculate Nb exécution de la boucle
									for (int nextRow = e.RowIndex + 1; nextRow < this.m_CurrentPlaylist.PlaylistElems.Count; nextRow++) {
										//If element belogn to the group and is in a loop
										if (this.m_CurrentPlaylist.PlaylistElems[nextRow].Value.IDLoop.Value > 0 && this.m_CurrentPlaylist.PlaylistElems[nextRow].Value.IsInGroupID.Value == this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ID.Value) {
											if (this.m_CurrentPlaylist.PlaylistElems[nextRow].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.ELEM_PLS_CLIP_FILE) {
												hasClipInGroup = true;
											}

											// nbLoop ends up holding the run count of the last
											// looped member found.
											nbLoop = this.m_CurrentPlaylist.PlaylistElems[nextRow].Value.NbRunLoop.Value;

											//If this is a other loop than the one before, we increment the nb exécution
											if (this.m_CurrentPlaylist.PlaylistElems[nextRow].Value.IDLoop.Value != lastLoopID) {
												nbExecutions++;
												lastLoopID = this.m_CurrentPlaylist.PlaylistElems[nextRow].Value.IDLoop.Value;
											}

											//Test if we have first elem of loop for new display
											if (this.m_CurrentPlaylist.PlaylistElems[nextRow].Value.IsFirstElemOfLoop.Value) {
												firstElemLoopForDisplay = true;

												// seccondLoop marks a loop that opens at the very
												// start of the group, where its first member is also
												// the group's first or first normal element.
												if (this.m_CurrentPlaylist.PlaylistElems[nextRow].Value.IsFirstElemOfGroup || this.m_CurrentPlaylist.PlaylistElems[nextRow].Value.IsFirstNormalElemOfGroup) {
													seccondLoop = true;
												}
											}

											//Test si lastElemLoopForDisplay for new loop display
											if (this.m_CurrentPlaylist.PlaylistElems[nextRow].Value.IsLastElemOfLoop.Value) {
												IndexWhereLastLoopElem = nextRow;
												lastElemLoopForDisplay = true;
												// thirdLoop marks a loop whose last member is also
												// the group's last element.
												if (this.m_CurrentPlaylist.PlaylistElems[nextRow].Value.IsLastElemOfGroup) {
													thirdLoop = true;
												}
											}

											//Test if this is the lastElem of the group
											if (this.m_CurrentPlaylist.PlaylistElems[nextRow].Value.IsLastElemOfGroup) {
												IndexWhereLastLoopElemOfGroup = nextRow;
											}
										}
										else if (this.m_CurrentPlaylist.PlaylistElems[nextRow].Value.IsInGroupID.Value == this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ID.Value) {

											if (this.m_CurrentPlaylist.PlaylistElems[nextRow].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.ELEM_PLS_CLIP_FILE) {
												hasClipInGroup = true;
												hasClipOutsideLoop = true;
											}

											// After a single loop has ended, each later non-looped
											// member sets thirdLoop true while no clip outside a
											// loop has been found, and false once one has.
											if (lastElemLoopForDisplay && nbExecutions == 1) {//If we have group elements after the end of the loop
												if (!hasClipOutsideLoop) {
													thirdLoop = true;
												}
												else {
													thirdLoop = false;
												}
											}

											// Cleared for each non-looped member, so it reflects
											// only the last one scanned. It is set when no clip
											// has been found so far, nothing precedes the loop,
											// there is exactly one loop, and that member's type is
											// ELEM_PLS_LAYLIST.
											displayOpenedLoop = false;

											//Normal elements before the loop in the group
											if (nbExecutions == 0 && this.m_CurrentPlaylist.PlaylistElems[nextRow].Value.IDLoop.Value <= 0) {
												hasNormalElemBeforeLoop = true;
											}

											// Es ist nicht die letzte Gruppe
											if (!hasClipInGroup && !hasNormalElemBeforeLoop &&
													nbExecutions == 1 &&
													this.m_CurrentPlaylist.PlaylistElems[nextRow].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.ELEM_PLS_LAYLIST

												) {
												displayOpenedLoop = true;
											}

										}
									}
								} // displayLoop

								if (nbExecutions > 0) {
									// When the row after the group start is hidden, the marks
									// summarise the group's loop layout within this single row.
									// Otherwise only the part of a loop crossing this row is
									// drawn.
									if (!this.clipListDataGrid.Rows[e.RowIndex + 1].Visible) {
										if (firstElemLoopForDisplay && lastElemLoopForDisplay) {
											// One loop with both its first and last member found:
											// a closed bracket is drawn at the row's left, X+2 to
											// X+17 without m_loopOffset, followed by the run
											// count.
											if (nbExecutions == 1) {
												// Closed loop
												e.Graphics.DrawLine(LoopPen, new Point(headerBounds.X + 2, headerBounds.Y + loopOffsetSecond), new Point(headerBounds.X + 17, headerBounds.Y + loopOffsetSecond));
												e.Graphics.DrawLine(LoopPen, new Point(headerBounds.X + 2, headerBounds.Y + loopOffsetSecond), new Point(headerBounds.X + 2, headerBounds.Y + rowHeight - loopOffsetSecond));
												e.Graphics.DrawLine(LoopPen, new Point(headerBounds.X + 2, headerBounds.Y + rowHeight - loopOffsetSecond), new Point(headerBounds.X + 17, headerBounds.Y + rowHeight - loopOffsetSecond));

												headerBounds.X += 20;

												// UInt16.MaxValue is handled as a special run count
												// and drawn as image 16 of the shared image list
												// instead of a number. The text's vertical offset
												// depends on the font size setting.
												if (nbLoop == UInt16.MaxValue) {
													e.Graphics.DrawImage(IpdImages.ipdImage.ImageList24x16.Images[16], headerBounds.X, headerBounds.Y + rowHeight - loopOffsetSecond - 12);
													headerBounds.X += 34;
												}
												else {
													e.Graphics.DrawString("x" + nbLoop, e.InheritedRowStyle.Font, brush, headerBounds.X, headerBounds.Y + rowHeight - loopOffsetSecond - (this.m_FontSize == CSettingList.PlayListFontSize.PLAYLIST_FONT_BIG ? 12 : 9));
													headerBounds.X = (int)(headerBounds.X + e.Graphics.MeasureString("x" + nbLoop, e.InheritedRowStyle.Font).Width);
												}
											}
											else {
												// Repeat loop
												e.Graphics.DrawLine(LoopPen, new Point(headerBounds.X + 2, headerBounds.Y + loopOffsetSecond), new Point(headerBounds.X + 17, headerBounds.Y + loopOffsetSecond));

												// With several loops the bracket's side is dotted:
												// one-pixel segments every two pixels, from just
												// below the top stroke to the bottom stroke.
												for (int loopHeight = loopOffsetSecond + 2; loopHeight < rowHeight - loopOffsetSecond; loopHeight += 2) {
													e.Graphics.DrawLine(LoopPen, new Point(headerBounds.X, headerBounds.Y + loopHeight), new Point(headerBounds.X, headerBounds.Y + loopHeight + 1));
												}
												e.Graphics.DrawLine(LoopPen, new Point(headerBounds.X + 2, headerBounds.Y + rowHeight - loopOffsetSecond), new Point(headerBounds.X + 17, headerBounds.Y + rowHeight - loopOffsetSecond));

												headerBounds.X += 20;
											}
										}
										else if (!seccondLoop && thirdLoop) {
											// End of open loop
											e.Graphics.DrawLine(LoopPen, new Point(headerBounds.X + m_loopOffset, headerBounds.Y), new Point(headerBounds.X + m_loopOffset, headerBounds.Y + rowHeight - loopOffsetSecond));
											e.Graphics.DrawLine(LoopPen, new Point(headerBounds.X + m_loopOffset, headerBounds.Y + rowHeight - loopOffsetSecond), new Point(headerBounds.X + m_loopOffset + m_loopOffsetConst, headerBounds.Y + rowHeight - loopOffsetSecond));

											// The end of an open loop is drawn as an L, down from
											// the row top to the bottom inset and then across by
											// m_loopOffsetConst. Each branch shifts headerBounds.X
											// by its own amount so the comment starts after the
											// mark.
											headerBounds.X += 38;

											if (nbLoop == UInt16.MaxValue) {
												e.Graphics.DrawImage(IpdImages.ipdImage.ImageList24x16.Images[16], headerBounds.X, headerBounds.Y + rowHeight - loopOffsetSecond - 12);
												headerBounds.X += 34;
											}
											else {
												e.Graphics.DrawString("x" + nbLoop, e.InheritedRowStyle.Font, brush, headerBounds.X, headerBounds.Y + rowHeight - loopOffsetSecond - (this.m_FontSize == CSettingList.PlayListFontSize.PLAYLIST_FONT_BIG ? 12 : 9));
												headerBounds.X = (int)(headerBounds.X + e.Graphics.MeasureString("x" + nbLoop, e.InheritedRowStyle.Font).Width);
											}
										}
										else if (seccondLoop) {
											// Open loop
											e.Graphics.DrawLine(LoopPen, new Point(headerBounds.X + m_loopOffset, headerBounds.Y + loopOffsetSecond), new Point(headerBounds.X + m_loopOffset + m_loopOffsetConst, headerBounds.Y + loopOffsetSecond));
											e.Graphics.DrawLine(LoopPen, new Point(headerBounds.X + m_loopOffset, headerBounds.Y + loopOffsetSecond), new Point(headerBounds.X + m_loopOffset, headerBounds.Y + rowHeight));

											// Open loop: a stroke across at the top inset, then
											// down to the row's bottom edge.
											headerBounds.X += 40;
										}
										else {
											// Loop line through the row
											e.Graphics.DrawLine(LoopPen, new Point(headerBounds.X + m_loopOffset, headerBounds.Y),
													new Point(headerBounds.X + m_loopOffset, headerBounds.Y + rowHeight));

											// None of the patterns above matched: a plain vertical
											// line through the full row height.
											headerBounds.X += 30;
										}
									}
									else if (seccondLoop &&
										(IndexWhereLastLoopElemOfGroup > -1 && IndexWhereLastLoopElem >= IndexWhereLastLoopElemOfGroup || !lastElemLoopForDisplay || displayOpenedLoop) &&
										nbExecutions == 1) {
										// Open loop
										e.Graphics.DrawLine(LoopPen, new Point(headerBounds.X + m_loopOffset, headerBounds.Y + loopOffsetSecond), new Point(headerBounds.X + m_loopOffset + m_loopOffsetConst, headerBounds.Y + loopOffsetSecond));
										// With the next row visible, this open-loop top needs a
										// single loop that starts the group and then one of three
										// cases. Either its end was not found, its last member
										// sits at or after the looped member marked last of the
										// group, or displayOpenedLoop holds.
										e.Graphics.DrawLine(LoopPen, new Point(headerBounds.X + m_loopOffset, headerBounds.Y + loopOffsetSecond), new Point(headerBounds.X + m_loopOffset, headerBounds.Y + rowHeight));

										headerBounds.X += 40;
									}
									else if (!firstElemLoopForDisplay && !lastElemLoopForDisplay || firstElemLoopForDisplay != lastElemLoopForDisplay && !seccondLoop) {
										// Loop line through the row
										e.Graphics.DrawLine(LoopPen, new Point(headerBounds.X + m_loopOffset, headerBounds.Y),
												new Point(headerBounds.X + m_loopOffset, headerBounds.Y + rowHeight));

										// Through-line when neither the loop's start nor its end
										// was found, or when only one was and the loop does not
										// open the group.
										headerBounds.X += 30;
									}
								}

								//On air duration of the group
								if (this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.GroupOnAirDuration.Value > 0) {
									// The on-air duration becomes a timecode string for the
									// element's video format and replaces %1 in the localized
									// text. Zero or negative values show the unknown-duration text
									// instead. Either is appended after truncation, so it is not
									// shortened.
									TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode onAirDuration = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.VideoFormat.Value);
									onAirDuration.SetIRQ((uint)this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.GroupOnAirDuration.Value);
									text = text + "  " + JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ON_AIR_DURATION").Replace("%1", onAirDuration.ToString());
								}
								else {
									text = text + "  " + JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ON_AIR_DURATION_UNKNOWN");
								}
							}

							if (displayLoop) {
								// Operator precedence groups this as a playlist element in a loop,
								// or a group member for which both IsBeforeFirstNormalElemOfGroup
								// and GetIfNextNormalElemIsLoopInGroupID hold. Either case draws a
								// vertical line through the row and shifts the text 30 pixels.
								if (this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.ELEM_PLS_LAYLIST && this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IDLoop.Value > 0 ||
									this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.Value > 0 &&
									IsBeforeFirstNormalElemOfGroup(this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IpdPosition.Value, this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.Value) &&
									GetIfNextNormalElemIsLoopInGroupID(e.RowIndex + 1, this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.Value)) {
									e.Graphics.DrawLine(LoopPen, new Point(headerBounds.X + m_loopOffset, headerBounds.Y), new Point(headerBounds.X + m_loopOffset, headerBounds.Y + rowHeight));
									headerBounds.X += 30;
								}
							}

							//We calculate the beginning of the comment
							headerBounds.X += m_loopOffset;


							// When scrolled sideways, the text is pushed past the row headers plus
							// 5 pixels, because m_loopOffset has already dropped by the scroll
							// amount.
							if (clipListDataGrid.HorizontalScrollingOffset > 0) {
								headerBounds.X += this.ClipListDataGrid.RowHeadersWidth + 5;
							}

							// Drawn with the fillRect clip still active, so nothing reaches the
							// row headers. The saved clip is restored right after.
							e.Graphics.DrawString(text, e.InheritedRowStyle.Font, brush, headerBounds);
							e.Graphics.SetClip(ClipCellBounds);
						} // if not clip
						else if (!this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.IsNull && this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsInGroupID.Value > 0) {
							// A clip inside a group: this is the row's DefaultCellStyle object, so
							// assigning it recolours the row. The element's own colours are
							// applied unless the row shows a state colour (on air, playing, cued
							// or the active-playlist title colour), which is left in place.
							DataGridViewCellStyle style = this.clipListDataGrid.Rows[e.RowIndex].DefaultCellStyle;

							if (this.clipListDataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor != this.m_PlayingOnAirColor &&
								this.clipListDataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor != this.m_PlayingColor &&
								this.clipListDataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor != this.m_CuedColor &&
								this.clipListDataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor != RenlaNix.IpdColors.TitleBarFocusedBackColorActivePlaylistFrom
								) {

								style.BackColor = Color.FromArgb(
							this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_R.Value,
							this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_G.Value,
							this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.BackColor_B.Value);

								style.ForeColor = Color.FromArgb(
									this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_R.Value,
									this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_G.Value,
									this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.ForeColor_B.Value);

							}

						}
						else {
							// A clip outside any group goes back to the online colours, unless a
							// state colour, including the missing colour, is showing.
							DataGridViewCellStyle style = this.clipListDataGrid.Rows[e.RowIndex].DefaultCellStyle;

							if(style.BackColor != this.m_PlayingColor &&
								style.BackColor != this.m_CuedColor &&
								style.BackColor != this.m_MissingColor &&
								style.BackColor != this.m_PlayingOnAirColor &&
								style.BackColor != RenlaNix.IpdColors.TitleBarFocusedBackColorActivePlaylistFrom
								) {
								// Written only when a value differs, so an unchanged row does not
								// have its style assigned on every paint.
								if (style.BackColor != this.m_OnlineColor || style.ForeColor != this.m_OnlineForeColor) {
									style.BackColor = this.m_OnlineColor;
									style.ForeColor = this.m_OnlineForeColor;
								}
							}

							// The first clip of a loop that has more members and whose next row is
							// hidden becomes the loop's summary row.
							if (this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IDLoop.Value > 0 &&
								this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsFirstElemOfLoop.Value &&
								!this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.IsLastElemOfLoop.Value &&
								!this.clipListDataGrid.Rows[e.RowIndex + 1].Visible) {

								// Only the content background is left to the grid. The gradient,
								// bracket, count and duration are drawn here with black text on a
								// CornflowerBlue gradient.
								e.PaintParts = DataGridViewPaintParts.ContentBackground;
								brush = new SolidBrush(Color.Black);
								Color bkColo = Color.CornflowerBlue;

								this.ClipListDataGrid[this.m_DataColumn_Speed, e.RowIndex].ReadOnly = true;
								this.ClipListDataGrid[this.m_DataColumn_audioEffectDuration, e.RowIndex].ReadOnly = true;
								this.ClipListDataGrid[this.m_DataColumn_AudioEffect, e.RowIndex].ReadOnly = true;
								this.ClipListDataGrid[this.m_DataColumn_videoEffect, e.RowIndex].ReadOnly = true;
								this.ClipListDataGrid[this.m_DataColumn_videoEffectDuration, e.RowIndex].ReadOnly = true;

								#region Loop cell content painting and sizing
								//On calcul la taille de l'indicatif de durée de la boucle
								string loopDurationText = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_LOOP_TOTAL_DURATION").Replace("%1", this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.NbElemInLoop.Value.ToString()).Replace("%2", this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.LoopDuration.Value.ToString());
								// In the summary text, %1 is the element's NbElemInLoop and %2 is
								// its LoopDuration as printed by ToString.
								int loopDurationTextWidth = (int)e.Graphics.MeasureString(loopDurationText, e.InheritedRowStyle.Font).Width;

								//On calcul la taille du texte à afficher
								string text;
								// Same average-width truncation as for comments, but the drop
								// count uses a 60-pixel margin while the test uses 40. Example: a
								// 40-character text of 320 pixels with cellWidth 300 gives 8
								// pixels per character, so (320-240)/8 = 10 are dropped, 30 are
								// kept and "..." is appended.
								if ((cellWidth - 40) < loopDurationTextWidth) {
									int carWith = loopDurationTextWidth / loopDurationText.Trim().Length;
									int nbCarLost = (loopDurationTextWidth - (cellWidth - 60)) / carWith;
									text = loopDurationText.Trim().Substring(0, Math.Max(0, loopDurationText.Trim().Length - nbCarLost));
									text += "...";
								}
								else {
									text = loopDurationText.Trim();
								}

								//la première case on affiche la durée en jeu de la boucle
								Rectangle CurrentCellBounds = this.rowBounds;
								RectangleF FillRect = CurrentCellBounds;
								FillRect.Width -= this.ClipListDataGrid.RowHeadersWidth + 1 - FillRect.X;
								FillRect.X = this.ClipListDataGrid.RowHeadersWidth + 1;
								RectangleF ClipCellBounds = e.Graphics.ClipBounds;
								Brush linBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rowBounds, bkColo, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);

								// Draw content cells rectangles
								e.Graphics.FillRectangle(linBrush, rowBounds);
								linBrush.Dispose();
								e.Graphics.SetClip(FillRect);

								// Here the bracket sits at m_loopOffset: top and bottom strokes
								// m_loopOffsetConst long, joined by a vertical at the left.
								CurrentCellBounds.X += m_loopOffset;
								e.Graphics.DrawLine(LoopPen, new Point(CurrentCellBounds.X, CurrentCellBounds.Y + loopOffsetSecond), new Point(CurrentCellBounds.X + m_loopOffsetConst, CurrentCellBounds.Y + loopOffsetSecond));
								e.Graphics.DrawLine(LoopPen, new Point(CurrentCellBounds.X, CurrentCellBounds.Y + loopOffsetSecond), new Point(CurrentCellBounds.X, CurrentCellBounds.Y + rowHeight - loopOffsetSecond));
								e.Graphics.DrawLine(LoopPen, new Point(CurrentCellBounds.X, CurrentCellBounds.Y + rowHeight - loopOffsetSecond), new Point(CurrentCellBounds.X + m_loopOffsetConst, CurrentCellBounds.Y + rowHeight - loopOffsetSecond));

								CurrentCellBounds.X += 20;

								//On affiche le nb de reruns de la boucle ici
								if (this.m_CurrentPlaylist.PlaylistElems[e.RowIndex].Value.NbRunLoop.Value == UInt16.MaxValue) {
									e.Graphics.DrawImage(IpdImages.ipdImage.ImageList24x16.Images[16], CurrentCellBounds.X, CurrentCellBounds.Y + rowHeight - loopOffsetSecond - 12);
									CurrentCellBounds.X += 34;
								}
								else {
									string loopNbLoopText = "";
									// The count comes from the first row at or after this one that
									// has a loop ID and is flagged last of its loop, not
									// necessarily the same loop. A set, non-zero
									// NbRunLoopToExecuted wins over NbRunLoop, and the text stays
									// empty if no such row exists.
									for (int nextRow = e.RowIndex; nextRow < this.m_CurrentPlaylist.PlaylistElems.Count; nextRow++) {
										if (m_CurrentPlaylist.PlaylistElems[nextRow].Value.IDLoop.Value > 0 && m_CurrentPlaylist.PlaylistElems[nextRow].Value.IsLastElemOfLoop.Value) {
											if (m_CurrentPlaylist.PlaylistElems[nextRow].Value.NbRunLoopToExecuted.IsNull || m_CurrentPlaylist.PlaylistElems[nextRow].Value.NbRunLoopToExecuted.Value == 0) {
												loopNbLoopText = "x" + this.m_CurrentPlaylist.PlaylistElems[nextRow].Value.NbRunLoop.Value.ToString();
												break;
											}
											else {
												loopNbLoopText = "x" + this.m_CurrentPlaylist.PlaylistElems[nextRow].Value.NbRunLoopToExecuted.Value.ToString();
												break;
											}

										}
									}

									e.Graphics.DrawString(loopNbLoopText, e.InheritedRowStyle.Font, brush, CurrentCellBounds.X, CurrentCellBounds.Y + rowHeight - loopOffsetSecond - 12);
									CurrentCellBounds.X = (int)(CurrentCellBounds.X + e.Graphics.MeasureString(loopNbLoopText, e.InheritedRowStyle.Font).Width);
								}

								// A positive LoopGPINum from the controller adds image 1 and that
								// number after the run count.
								if (this.m_controller.LoopGPINum > 0) {
									e.Graphics.DrawImage(IpdImages.ipdImage.ImageList24x16.Images[1], CurrentCellBounds.X, CurrentCellBounds.Y + rowHeight - loopOffsetSecond - 12);
									CurrentCellBounds.X += 25;
									e.Graphics.DrawString(this.m_controller.LoopGPINum.ToString(), e.InheritedRowStyle.Font, Brushes.Black, CurrentCellBounds.X, CurrentCellBounds.Y + rowHeight - loopOffsetSecond - (this.m_FontSize == CSettingList.PlayListFontSize.PLAYLIST_FONT_BIG ? 12 : 11));
									CurrentCellBounds.X = (int)(CurrentCellBounds.X + e.Graphics.MeasureString(this.m_controller.LoopGPINum.ToString(), e.InheritedRowStyle.Font).Width);
								}

								// The duration text starts after the bracket, count and GPI marks,
								// and the FillRect clip keeps it out of the row headers.
								e.Graphics.DrawString(text, e.InheritedRowStyle.Font, brush, CurrentCellBounds);
								e.Graphics.SetClip(ClipCellBounds);
								#endregion Loop cell content painting and sizing
							}
						}
					}
				}
				finally {
					// Disposes the text brush from either branch, even when drawing threw.
					if (brush != null) {
						brush.Dispose();
						brush = null;
					}
				}

				//Show focus mark on the current row
				if (this.ClipListDataGrid.CurrentCellAddress.Y == e.RowIndex) {
					// The focus rectangle spans rowBounds for the row holding the current cell,
					// whichever branch ran above.
					e.DrawFocus(rowBounds, true);
				}
			}
			catch (Exception ex) {
				// Exceptions from any step are logged under m_LogType and not rethrown, so the
				// handler returns normally.
				CLog.Log.AddException(this.m_LogType, ex);
			}
		}
	}
}
