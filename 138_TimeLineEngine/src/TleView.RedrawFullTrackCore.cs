/*
 * Renders one track of the timeline into the off-screen m_TleGraphics.FullTrack bitmap, in one of
 * two layouts chosen by the m_FullTrackMode field. In Mono mode it draws a time grid, one
 * horizontal line per mono channel, and each block in the zoomed interval with its titles,
 * per-channel swap values, swap tags and any effect box. In the other mode it draws a dB scale
 * from AudioRangesPerTrack and, over each block, a polyline of level tags marked with dots. Both
 * layouts map time to pixels through m_TleZoom, take colours from m_controller.TleConfig and
 * finish with a border. The result is false when there is no timeline or an exception is logged,
 * and true otherwise.
 */
using System;
using System.Windows.Forms;			// UserControl
using System.Drawing;				// Graphics
using Settings;						// CSettings
using TimeLineObjects;				// Commands
using TleDataClasses;				// TleBlock
using IpdDataObject;				// TimelineTag, TimeCode
using RenlaNix;						// CConvert
using TORVOLINMessageBox;				// ZensaRo.Show
using System.Collections.Generic;	// IEnumerable
using System.Linq;                  // Linq engine
using UserManager;
using TimeLine;
using ScreenManager;
using LorviDor;
using UndoManager;                  // TUndoManager.Instance
using ErrorManager;
using CLog = Log.CLog;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{

	// ----------------------------------------

	public partial class TleView : UserControl, ITimeLineChild, ITLEView
	{

		// -------------------------------------------------

		private bool I_RedrawFullTrack(int _track, TleFullTrackMode _mode)
		{

			// x1 and x2 hold the current block's left and right screen edges; they are recomputed
			// for every block and reused by the title, swap, effect and level drawing below.
			int x1, x2;
			TimelineTag tag = null;
			List<TleBlock> blocks;
			TimeCode tcIRQ, prevtcIRQ, tcIn, tcOut, tcOffset;
			#region variables
			int offset, xoffset;
			// monos is the number of mono channel lines, and monotype is the first index used in
			// the swap byte arrays; loops run from monotype to monotype + monos - 1.
			int xmin, mono, ymono, monos, monotype, nr;
			bool hd = false, isIncli = false;
			Brush Backgroundfill = Brushes.Black;
			// swap holds the track's default swap bytes; swap tags are compared against it element
			// by element to decide where red lines appear.
			byte[] swap;
			string PreviewMono = "";
			#endregion variables

			// Without a timeline nothing is drawn and the bitmap keeps its previous content.
			if (m_model.TimeLine == null) return false;

			List<TleTrack> tracks = m_model.TimeLine.TrackList;
			Graphics G = null;



			// Every drawing step runs inside this try, so any exception is logged and yields
			// false, and the finally block still disposes the Graphics.
			try
			{
				if (m_model.TimeLine == null)
					return false;
				// tcIRQ is one scratch time code in the timeline's format; it is overwritten with
				// SetIRQ for each swap tag and for each block end, not allocated per tag.
				tcIRQ = new TimeCode(m_model.TimeLine.Format);
				G = Graphics.FromImage(m_TleGraphics.FullTrack);

				// The whole bitmap is cleared first, so nothing from an earlier redraw survives in
				// either layout.
				G.Clear(m_controller.TleConfig.BackColor);

				// Is there something to display ?
				m_TleZoom.GetZoomPoints(out tcIn, out tcOut);
				// With no zoom range there is nothing to place, so the jump skips both layouts but
				// still draws the border and returns true.
				if (tcIn == null || tcOut == null)
					goto CreateImage_Done;

				// The layout follows the m_FullTrackMode field; any value other than Mono selects
				// the level layout in the else branch.
				if (m_FullTrackMode == TleFullTrackMode.Mono)
				{
					#region Draw Zoom Bar
					PreviewMono = "";

					TleModel.GetTrackMonos(_track, out monos, out monotype, out mono);
					swap = TleModel.GetSwapDefault(_track);

					// Get first grad value
					tcOffset = m_TleZoom.GetGradStart();
					TimeCode gradInterval = m_TleZoom.GetCurrentGradInterval();
					// The small grad step is the current grad interval divided by
					// SmallGradInterval in whole units, e.g. an interval of 100 units with
					// SmallGradInterval 5 gives a line every 20 units.
					TimeCode step = TimeCode.CreateFromUnits(gradInterval.Units / (ulong)m_TleGraphics.SmallGradInterval, m_model.TimeLine.Format);

					// Create smallgrads list
					List<TimeCode> smallgrads = new List<TimeCode>();
					// Grad times are collected from the first grad up to, but not including,
					// tcOut, then converted to screen x in a second pass.
					while (tcOffset < tcOut)
					{
						smallgrads.Add(tcOffset);
						tcOffset += step;
					}
					// Draw smallgrads
					foreach (TimeCode tc in smallgrads)
					{
						xoffset = m_TleZoom.WorldXToScreenX(tc);
						G.DrawLine(Pens.Gray, xoffset, 0, xoffset, m_TleGraphics.FullTrack.Height - 1);
					}

					// draw mono lines
					offset = m_TleGraphics.FullTrack.Height / (monos + 1);
					// offset, set just above, splits the height into monos + 1 equal bands, e.g.
					// height 60 with 2 monos gives offset 20 and lines at y 20 and 40; the swap
					// digits and red lines later reuse these same y positions.
					for (int m = 0; m < monos; m++)
					{
						G.DrawLine(Pens.Gray, 0, offset * (m + 1), m_TleGraphics.TimeLine.Width, offset * (m + 1));
					}
					#endregion

					// Only blocks returned for the zoomed tcIn..tcOut interval are drawn here,
					// whereas the level layout walks the whole BlockList; in this branch _track is
					// not range-checked, so a bad index ends in the catch.
					blocks = tracks[_track].GetBlocksInInterval(tcIn, tcOut, 1);
					foreach (TleBlock block in blocks)
					{
						x1 = m_TleZoom.WorldXToScreenX(block.IRQIn);
						// The right edge is the left edge plus the block's duration in pixels, so
						// a block partly left of the screen has a negative x1.
						x2 = x1 + m_TleZoom.WorldXToPixels(block.IRQDuration);
						//// Draw block
						if (!block.IsBlackClip)
						{
							// A block is drawn when any part of it overlaps the control, i.e. it
							// ends right of 0 and starts left of the control's width.
							if (x2 > 0 && x1 < m_DrawControl.Width)
							{
								if (block.Online)
								{
									Color colorfond = Color.Empty;
									Color secondecolorfond = Color.Empty;

									// Comparing screen duration with field duration picks the
									// colour pair: shorter than the source uses the fast colours,
									// longer uses the slow colours, equal uses the normal audio
									// colours, each at half of ActionBlockAlpha.
									if (block.IRQDuration.ToIRQWithDate() < block.FieldDuration.ToIRQWithDate())
									{
										colorfond = Color.FromArgb(m_controller.TleConfig.ActionBlockAlpha / 2, m_controller.TleConfig.ColorFastAudio.ForeColor);
										secondecolorfond = Color.FromArgb(m_controller.TleConfig.ActionBlockAlpha / 2, m_controller.TleConfig.ColorFastAudio.BackColor);
										Rectangle blockRect = new Rectangle(x1, 0, x2 - x1, m_TleGraphics.FullTrack.Height);
										// The 90 degree angle makes the gradient run vertically,
										// from the fore colour at the top to the back colour at
										// the bottom of the block.
										using (Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(blockRect, colorfond, secondecolorfond, 90))
										{
											m_TleGraphics.DrawRoundedBlock(G, brush, null, blockRect);
										}
									}
									else if (block.IRQDuration.ToIRQWithDate() > block.FieldDuration.ToIRQWithDate())
									{
										colorfond = Color.FromArgb(m_controller.TleConfig.ActionBlockAlpha / 2, m_controller.TleConfig.ColorSlowAudio.ForeColor);
										secondecolorfond = Color.FromArgb(m_controller.TleConfig.ActionBlockAlpha / 2, m_controller.TleConfig.ColorSlowAudio.BackColor);
										Rectangle blockRect = new Rectangle(x1, 0, x2 - x1, m_TleGraphics.FullTrack.Height);
										using (Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(blockRect, colorfond, secondecolorfond, 90))
										{
											m_TleGraphics.DrawRoundedBlock(G, brush, null, blockRect);
										}
									}
									else
									{
										colorfond = Color.FromArgb(m_controller.TleConfig.ActionBlockAlpha / 2, m_controller.TleConfig.ColorAudio.ForeColor);
										secondecolorfond = Color.FromArgb(m_controller.TleConfig.ActionBlockAlpha / 2, m_controller.TleConfig.ColorAudio.BackColor);
										Rectangle blockRect = new Rectangle(x1, 0, x2 - x1, m_TleGraphics.FullTrack.Height);
										using (Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(blockRect, colorfond, secondecolorfond, 90))
										{
											m_TleGraphics.DrawRoundedBlock(G, brush, null, blockRect);
										}
									}
								}
								else
								{
									// Offline blocks get a flat dark red fill at a quarter of
									// ActionBlockAlpha instead of a gradient.
									using (Brush brush = new SolidBrush(Color.FromArgb(m_controller.TleConfig.ActionBlockAlpha / 4, Color.DarkRed)))
									{
										m_TleGraphics.DrawRoundedBlock(G, brush, null, x1, 0, x2 - x1, m_TleGraphics.FullTrack.Height);

									}
								}
								// The black rounded outline is drawn after the fill, so online and
								// offline blocks both get the same border on top.
								m_TleGraphics.DrawRoundedBlock(G, null, Pens.Black, x1, 0, x2 - x1, m_TleGraphics.FullTrack.Height);

								// Draw title
								Settings.CSettingList.ClipDisplay videocliptosee = Settings.CSettingList.ClipDisplay.VideoTitle;
								Settings.CSettingList.ClipDisplay audiocliptosee = Settings.CSettingList.ClipDisplay.AudioTitle;

								PreviewMono = "";
								// The left title uses the video title text and also reports
								// through hd and isIncli how it should be coloured.
								PreviewMono = TimeLineUtil.ReplaceNullTCString(GetBlockString(videocliptosee, block, out hd, out isIncli));


								var f = G.MeasureString(PreviewMono, m_TleGraphics.BlockFont);
								// Each pass cuts four characters and appends "...", a net loss of
								// one, e.g. "ABCDEFGH" becomes "ABCD..." then "ABC..."; it stops
								// when the text fits inside the block minus 4 pixels or is down to
								// 3 characters.
								while (f.Width > x2 - x1 - 4 && PreviewMono.Length > 3)
								{
									PreviewMono = PreviewMono.Substring(0, PreviewMono.Length - 4) + "...";
									f = G.MeasureString(PreviewMono, m_TleGraphics.BlockFont);
								}

								// The left title's final width is kept in xmin so the right title
								// is only given the space left over.
								f = G.MeasureString(PreviewMono, m_TleGraphics.BlockFont);
								// Decide if display 1 or 2 names
								xmin = Convert.ToInt32(f.Width);

								// Display LH
								if (isIncli == true)
								{
									// For this kind of title the text is split on '/', and only
									// when there is exactly one '/' are both parts drawn;
									// otherwise no left title appears.
									string[] couperPreviewMono = PreviewMono.Split('/');
									if (couperPreviewMono.Length == 2)
									{
										G.DrawString(couperPreviewMono[0].Trim(), m_TleGraphics.BlockFont, Brushes.Black, x1 + 4, 4);
										// The second part, with its '/' restored, is drawn in
										// magenta starting where the measured first part ends.
										G.DrawString("/" + couperPreviewMono[1].Trim(), m_TleGraphics.BlockFont, Brushes.Magenta, x1 + Convert.ToInt32(G.MeasureString(couperPreviewMono[0].Trim(), m_TleGraphics.BlockFont).Width), 4);
									}
								}
								else
								{
									if (hd)
									{
										// hd titles are written in yellow, all others in black.
										Backgroundfill = Brushes.Yellow;
									}
									else
									{
										Backgroundfill = Brushes.Black;
									}

									G.DrawString(PreviewMono, m_TleGraphics.BlockFont, Backgroundfill, x1 + 4, 4);


								}


								// The right title uses the audio title text; hd and isIncli are
								// overwritten for it.
								PreviewMono = TimeLineUtil.ReplaceNullTCString(GetBlockString(audiocliptosee, block, out hd, out isIncli));

								f = G.MeasureString(PreviewMono, m_TleGraphics.BlockFont);
								// Its width budget is the block width minus 4 pixels minus the
								// left title's width, so the two titles do not overlap.
								while (f.Width > x2 - x1 - 4 - xmin && PreviewMono.Length > 3)
								{
									PreviewMono = PreviewMono.Substring(0, PreviewMono.Length - 4) + "...";
									f = G.MeasureString(PreviewMono, m_TleGraphics.BlockFont);
								}
								// Display RH
								if (isIncli == true)
								{
									string[] couperPreviewMono = PreviewMono.Split('/');
									if (couperPreviewMono.Length == 2)
									{
										// The right title is right-aligned, ending 4 pixels before
										// x2; the magenta part is placed after the first part's
										// width, shifted a further 4 pixels left.
										G.DrawString(couperPreviewMono[0].Trim(), m_TleGraphics.BlockFont, Brushes.Black, x2 - G.MeasureString(PreviewMono, m_TleGraphics.BlockFont).Width - 4, 4);
										G.DrawString("/" + couperPreviewMono[1].Trim(), m_TleGraphics.BlockFont, Brushes.Magenta, x2 - G.MeasureString(PreviewMono, m_TleGraphics.BlockFont).Width - 4 - 4 + Convert.ToInt32(G.MeasureString(couperPreviewMono[0].Trim(), m_TleGraphics.BlockFont).Width), 4);
									}
								}
								else
								{
									if (hd)
									{
										Backgroundfill = Brushes.Yellow;
									}
									else
									{
										Backgroundfill = Brushes.Black;
									}

									G.DrawString(PreviewMono, m_TleGraphics.BlockFont, Backgroundfill, x2 - G.MeasureString(PreviewMono, m_TleGraphics.BlockFont).Width - 4, 4);
								}


							}

							// Draw swaps
							if (block.Elem != null)
							{
								// Default swap values are drawn once, at the block start, and only
								// when the block is visible and wider than the main font size.
								if (x2 > 0 && x1 < m_DrawControl.Width && x2 - x1 > m_TleGraphics.MainFont.Size) // only 1st (at tc in)
								{
									// Defaults are skipped only when the block has at least one
									// swap tag and HasGlobalSwap returns true; in every other case
									// the track defaults are shown.
									if (!(block.Elem.TagsSwap != null && block.Elem.TagsSwap.Count > 0 && block.HasGlobalSwap()))
									{
										for (nr = monotype; nr < monos + monotype; nr++)
										{
											// Channel index nr maps to line nr - monotype + 1, so
											// the first channel sits on the first mono line; half
											// the font height is subtracted to centre the digit on
											// that line.
											ymono = offset * (nr - monotype + 1);
											G.DrawString(swap[nr].ToString(), m_TleGraphics.MainFont, Brushes.Black, x1, ymono - m_TleGraphics.MainFont.Height / 2);
										}
									}

								}
								// Swap tags are drawn in list order, each compared with the
								// previous drawn tag to lay red lines between them.
								if (block.Elem.TagsSwap != null)
								{
									// tag is the previous drawn tag; resetting it per block keeps
									// a red line from starting at another block's tag.
									tag = null;

									// Draw
									foreach (TimelineTag timelineTag in block.Elem.TagsSwap)
									{
										// Only tags whose offset lies in [0, FieldDuration) in IRQ
										// units are drawn; others are skipped and do not become
										// the previous tag.
										if (timelineTag.Offset.Value < (long)block.FieldDuration.ToIRQ() && timelineTag.Offset.Value >= 0)
										{
											// The tag's source offset is added to TCIn and
											// converted by TC2IRQ to timeline position, so speed
											// changes move the tag on screen; xmin is reused here
											// as the tag's screen x.
											tcIRQ.SetIRQ(block.TC2IRQ(block.TCIn + timelineTag.Offset.Value));
											xmin = m_TleZoom.WorldXToScreenX(tcIRQ);
											xoffset = 0;
											// xoffset becomes the right edge of the previous tag's
											// box (its x + 3 + font size in points); this test
											// compares array references, and when it fails xoffset
											// stays 0.
											if (tag != null && tag.Param != swap)
											{
												prevtcIRQ = new TimeCode(m_model.TimeLine.Format);
												prevtcIRQ.SetIRQ(block.TC2IRQ(block.TCIn + tag.Offset.Value));
												xoffset = (int)(m_TleZoom.WorldXToScreenX(prevtcIRQ) + 3 + m_TleGraphics.MainFont.SizeInPoints);
											}

											for (int iMobjIndex = monotype; iMobjIndex < monos + monotype; iMobjIndex++)
											{
												ymono = offset * (iMobjIndex - monotype + 1);
												// On each channel where the previous tag's value
												// differs from the default, a red line runs from the
												// previous box to this tag, marking the span where a
												// non-default swap is active.
												if (tag != null && (tag.Param[iMobjIndex] != swap[iMobjIndex]) && (x2 - x1 > 1))
												{
													G.DrawLine(Pens.Red, xoffset, ymono, xmin, ymono);
												}

												if (xmin >= 0 && xmin < m_DrawControl.Width)
												{
													if (x2 - x1 > m_TleGraphics.MainFont.Size)
													{
														PreviewMono = timelineTag.Param[iMobjIndex].ToString();
														// A value of 0 is shown as "M" rather than as a
														// digit.
														if (PreviewMono == "0")
														{
															PreviewMono = "M";
														}
														G.DrawString(PreviewMono, m_TleGraphics.MainFont, Brushes.Black, xmin, ymono - m_TleGraphics.MainFont.Height / 2);
													}
												}
											}
											if (xmin >= 0 && xmin < m_DrawControl.Width && x2 - x1 > m_TleGraphics.MainFont.Size)
											{
												// The box starts half a font height above the first
												// mono line and is tall enough to reach half a font
												// height below the last one, so one box frames all
												// channel values of the tag.
												Rectangle rect = new Rectangle(xmin, offset - m_TleGraphics.MainFont.Height / 2, (int)m_TleGraphics.MainFont.SizeInPoints + 3, offset * (monos - 1) + m_TleGraphics.MainFont.Height);

												G.DrawRectangle(Pens.Black, rect);
												// Tags selected in the mode manager get a
												// translucent vertical gradient (alpha 128) over the
												// box.
												if (m_controller.TleModeManager.SelectedSwapTagsContains(timelineTag))
												{
													var alpha = 128;
													using (Brush selectionBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect,
														Color.FromArgb(alpha, m_controller.TleConfig.SelectionColor),
														Color.FromArgb(alpha, m_controller.TleConfig.LightSelectionColor),
														System.Drawing.Drawing2D.LinearGradientMode.Vertical))
													{
														G.FillRectangle(selectionBrush, rect);
													}
												}
											}

											// Only a tag that passed the offset test becomes the
											// previous tag for the next one.
											tag = timelineTag;
										}

									}

									// After the last tag, a final red segment runs from that tag's
									// box to the block end, again only on channels that differ
									// from the default.
									xoffset = 0;
									if (tag != null && tag.Param != swap)
									{
										TimeCode tctmp = new TimeCode(m_model.TimeLine.Format);
										tctmp.SetIRQ(block.TC2IRQ(block.TCIn + tag.Offset.Value));
										xoffset = (int)(m_TleZoom.WorldXToScreenX(tctmp) + 3 + m_TleGraphics.MainFont.SizeInPoints);
									}

									// The block end is TCIn plus FieldDuration in source time,
									// converted by TC2IRQ like the tag positions.
									tcIRQ.SetIRQ(block.TC2IRQ(block.FieldDuration + block.TCIn));
									xmin = m_TleZoom.WorldXToScreenX(tcIRQ);
									for (int iMobjIndex = monotype; iMobjIndex < monos + monotype; iMobjIndex++)
									{
										ymono = offset * (iMobjIndex - monotype + 1);
										if (tag != null && (tag.Param[iMobjIndex] != swap[iMobjIndex]) && (x2 - x1 > 1))
										{
											G.DrawLine(Pens.Red, xoffset, ymono, xmin, ymono);
										}
									}
								}
							}
						}


						// Draw Effect
						if (block.Effect != null)
						{
							// Box
							int transparence = 64;
							// The effect is drawn even for black clips, since this code sits
							// outside the black-clip test.
							int xfx = 0;
							int wfx = m_TleZoom.WorldXToPixels(block.Effect.Duration);
							TimeLineObjects.TimeLineConstants.EffectPosition eposition = block.Effect.Pos;
							// Before puts the effect box ending at the block start, On starts it
							// at the block start and Around centres it on the block start; any
							// other position leaves xfx at 0.
							if (eposition == TimeLineObjects.TimeLineConstants.EffectPosition.Before)
							{
								xfx = x1 - wfx;
							}
							else if (eposition == TimeLineObjects.TimeLineConstants.EffectPosition.On)
							{
								xfx = x1;
							}
							else if (eposition == TimeLineObjects.TimeLineConstants.EffectPosition.Around)
							{
								xfx = x1 - wfx / 2;
							}
							Color maFXColor = m_controller.TleConfig.ColorAudioFX;

							// FX_WIDTH is the side in pixels of the square icon drawn in the
							// middle of the effect box.
							int FX_WIDTH = 16;

							// The effect area is filled with the effect colour at alpha 64 across
							// the full track height.
							using (Brush b = new SolidBrush(Color.FromArgb(transparence, maFXColor)))
								G.FillRectangle(b, xfx, 0, wfx, m_TleGraphics.FullTrack.Height);
							using (Pen p = new Pen(maFXColor))
							{
								// The icon's top-left corner is placed so its centre matches the
								// centre of the effect box.
								Point FullPointTopLeft =
									new Point(
										xfx + wfx / 2 - FX_WIDTH / 2,
										m_TleGraphics.FullTrack.Height / 2 - FX_WIDTH / 2);

								Point FullPointBottomRight =
									new Point(
										FullPointTopLeft.X + FX_WIDTH,
										FullPointTopLeft.Y + FX_WIDTH);

								// The icon and its type marks are drawn only when the effect is
								// wider than the icon.
								if (wfx > FX_WIDTH)
								{
									G.DrawRectangle(p, FullPointTopLeft.X, FullPointTopLeft.Y, FullPointBottomRight.X - FullPointTopLeft.X, FullPointBottomRight.Y - FullPointTopLeft.Y);

									// On KEY tracks only KeyIgnore draws the cross; on every other
									// track all types except AudioUnder draw it, so later branches
									// apply only to KEY tracks and to AudioUnder.
									if (m_model.TimeLine.TrackList[_track].Type == TleTrackType.KEY && block.Effect.Type == (Int32)TimeLineObjects.TimeLineConstants.KeyTypes.KeyIgnore ||
										m_model.TimeLine.TrackList[_track].Type != TleTrackType.KEY && block.Effect.Type != (Int32)TimeLineObjects.TimeLineConstants.EffectTypes.AudioUnder)
									{
										/*	Mute Type
										 * 
										 *	+-------+
										 *	|\     /|
										 *	| \   / |
										 *	|  \ /  |
										 *	|   X   |
										 *	|  / \  |
										 *	| /   \ |
										 *	|/     \|
										 *	+-------+
										 *
										 */
										G.DrawLine(p, FullPointTopLeft, FullPointBottomRight);					// "Key Ignore" "Audio Mute"
										// This second diagonal runs from the top-right corner to
										// the bottom-left corner of the icon, completing the X.
										G.DrawLine(p, FullPointTopLeft.X + FX_WIDTH, FullPointTopLeft.Y, FullPointBottomRight.X - FX_WIDTH, FullPointBottomRight.Y);

									}
									else if (m_model.TimeLine.TrackList[_track].Type == TleTrackType.KEY && block.Effect.Type == (Int32)TimeLineObjects.TimeLineConstants.KeyTypes.KeyUnder ||
										m_model.TimeLine.TrackList[_track].Type != TleTrackType.KEY && block.Effect.Type == (Int32)TimeLineObjects.TimeLineConstants.EffectTypes.AudioUnder)
									{
										/*	Under Type
										 * 
										 *	+-------+
										 *	|\      |
										 *	| \     |
										 *	|  \    |
										 *	|   \   |
										 *	|    \  |
										 *	|     \ |
										 *	|      \|
										 *	+-------+
										 *
										 */
										G.DrawLine(p, FullPointTopLeft, FullPointBottomRight);
									}
									else if (m_model.TimeLine.TrackList[_track].Type == TleTrackType.KEY &&
										(block.Effect.Type == (Int32)TimeLineObjects.TimeLineConstants.KeyTypes.KeyOver ||
										block.Effect.Type == (Int32)TimeLineObjects.TimeLineConstants.KeyTypes.KeyAbove))
									{
										/*	Over(Above) Type
										 * 
										 *	+-------+
										 *	|       |
										 *	|       |
										 *	|       |
										 *	|-------|
										 *	|       |
										 *	|       |
										 *	|       |
										 *	+-------+
										 *
										 */
										G.DrawLine(p, FullPointTopLeft.X, FullPointTopLeft.Y + (FX_WIDTH / 2), FullPointBottomRight.X, FullPointTopLeft.Y + (FX_WIDTH / 2));
									}
									else
									{
										// Among the remaining KEY types only Behind and Front get
										// a vertical bar; any other type shows just the empty box.
										if (m_model.TimeLine.TrackList[_track].Type == TleTrackType.KEY)
										{
											if (block.Effect.Type == (Int32)TimeLineObjects.TimeLineConstants.KeyTypes.KeyBehind ||
												block.Effect.Type == (Int32)TimeLineObjects.TimeLineConstants.KeyTypes.KeyFront)
											{
												/*	Behind(Front) Type
												 * 
												 *	+-------+
												 *	|   |   |
												 *	|   |   |
												 *	|   |   |
												 *	|   |   |
												 *	|   |   |
												 *	|   |   |
												 *	|   |   |
												 *	+-------+
												 *
												 */
												G.DrawLine(p, FullPointTopLeft.X + (FX_WIDTH / 2), FullPointTopLeft.Y, FullPointTopLeft.X + (FX_WIDTH / 2), FullPointBottomRight.Y);
											}
										}
									}
								}

								using (Brush b = new SolidBrush(maFXColor))
								{
									// GPI numbers need more than 12 pixels: the start number sits
									// at the left edge, the end number 12 pixels from the right
									// edge, both near the bottom.
									if (wfx > 12)
									{
										if (block.Effect.GpiStart != null)
											G.DrawString(block.Effect.GpiStart.GpiNum.ToString(), m_TleGraphics.MainFont, b, xfx + 2, m_TleGraphics.FullTrack.Height - m_TleGraphics.MainFont.Height - 2);
										if (block.Effect.GpiEnd != null)
											G.DrawString(block.Effect.GpiEnd.GpiNum.ToString(), m_TleGraphics.MainFont, b, xfx + wfx - 12, m_TleGraphics.FullTrack.Height - m_TleGraphics.MainFont.Height - 2);
									}
								}
							}
						}
					}
				}
				else
				{
					// prevlvl holds the previous point of the level line; NaN marks that no point
					// exists yet.
					PointF prevlvl = new PointF(float.NaN, float.NaN);

					Color zone = Color.DarkGray;
					Color level = Color.Blue;

					// Unlike Mono mode, this layout checks the track index and draws only the
					// cleared bitmap and border when it is out of range.
					if (_track >= 0 && _track < tracks.Count)
					{
						// All blocks of the track are walked, and the visibility test inside the
						// loop decides which are drawn.
						blocks = tracks[_track].BlockList;

						float yoffset = 0;
						// AudioRangesPerTrack[_track] holds the lowest dB in X and the highest in
						// Y; e.g. X = -60, Y = 12 and height 144 give grad 2 pixels per dB and 0
						// dB at y 24.
						int scaling = AudioRangesPerTrack[_track].Y - AudioRangesPerTrack[_track].X;
						float grad = (float)m_TleGraphics.FullTrack.Height / scaling;
						for (
							int value = AudioRangesPerTrack[_track].X;
							value <= AudioRangesPerTrack[_track].Y;
							value++)
						{
							// A value maps to y = (Y - value) * grad, so the top of the range is
							// at y 0 and lower levels fall toward the bottom; one grey line is
							// drawn for each whole dB.
							yoffset = (AudioRangesPerTrack[_track].Y - value) * grad;
							G.DrawLine(Pens.Gray, 0, yoffset, m_TleGraphics.FullTrack.Width - 1, yoffset);
						}

						int val = 0;
						// The 0 dB line is redrawn in dark grey with a label above it, on top of
						// the grey scale lines.
						yoffset = (AudioRangesPerTrack[_track].Y - val) * grad; // Draw 0 dB
						using (Brush brush = new SolidBrush(zone))
						using (Pen pen = new Pen(brush))
						{
							G.DrawString(val.ToString() + " dB", m_TleGraphics.MainFont, brush, 0, yoffset - m_TleGraphics.MainFont.Height - 2);
							G.DrawLine(pen, 0, yoffset, m_TleGraphics.FullTrack.Width - 1, yoffset);
						}

						int level_unit;
						float level_dB = 0.0f;
						// Dot positions are collected across all blocks and drawn after the loop,
						// so the dots sit on top of every level line and block.
						List<PointF> pointList = new List<PointF>();
						using (Pen pen = new Pen(level, 2))
							foreach (TleBlock block in blocks)
							{
								// Resetting prevlvl for each block keeps the level line from
								// joining the end of one block to the start of the next.
								prevlvl = new PointF(float.NaN, float.NaN);

								x1 = m_TleZoom.WorldXToScreenX(block.IRQIn);
								x2 = x1 + m_TleZoom.WorldXToPixels(block.IRQDuration);


								if (!block.IsBlackClip)
								{
									if (x2 > 0 && x1 < m_DrawControl.Width)
									{
										if (block.Online)
										{
											Color colorfond = Color.Empty;
											Color secondecolorfond = Color.Empty;

											if (block.IRQDuration.ToIRQWithDate() < block.FieldDuration.ToIRQWithDate())
											{
												colorfond = Color.FromArgb(m_controller.TleConfig.ActionBlockAlpha / 2, m_controller.TleConfig.ColorFastAudio.ForeColor);
												secondecolorfond = Color.FromArgb(m_controller.TleConfig.ActionBlockAlpha / 2, m_controller.TleConfig.ColorFastAudio.BackColor);
												Rectangle blockRect = new Rectangle(x1, 0, x2 - x1, m_TleGraphics.FullTrack.Height);
												using (Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(blockRect, colorfond, secondecolorfond, 90))
												{
													m_TleGraphics.DrawRoundedBlock(G, brush, null, blockRect);
												}
											}
											else if (block.IRQDuration.ToIRQWithDate() > block.FieldDuration.ToIRQWithDate())
											{
												colorfond = Color.FromArgb(m_controller.TleConfig.ActionBlockAlpha / 2, m_controller.TleConfig.ColorSlowAudio.ForeColor);
												secondecolorfond = Color.FromArgb(m_controller.TleConfig.ActionBlockAlpha / 2, m_controller.TleConfig.ColorSlowAudio.BackColor);
												Rectangle blockRect = new Rectangle(x1, 0, x2 - x1, m_TleGraphics.FullTrack.Height);
												using (Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(blockRect, colorfond, secondecolorfond, 90))
												{
													m_TleGraphics.DrawRoundedBlock(G, brush, null, blockRect);
												}
											}
											else
											{
												colorfond = Color.FromArgb(m_controller.TleConfig.ActionBlockAlpha / 2, m_controller.TleConfig.ColorAudio.ForeColor);
												secondecolorfond = Color.FromArgb(m_controller.TleConfig.ActionBlockAlpha / 2, m_controller.TleConfig.ColorAudio.BackColor);
												Rectangle blockRect = new Rectangle(x1, 0, x2 - x1, m_TleGraphics.FullTrack.Height);
												using (Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(blockRect, colorfond, secondecolorfond, 90))
												{
													m_TleGraphics.DrawRoundedBlock(G, brush, null, blockRect);
												}
											}

										}
										else
										{
											using (Brush brush = new SolidBrush(Color.FromArgb(m_controller.TleConfig.ActionBlockAlpha / 4, Color.DarkRed)))
											{
												m_TleGraphics.DrawRoundedBlock(G, brush, null, x1, 0, x2 - x1, m_TleGraphics.FullTrack.Height);
											}
										}
										m_TleGraphics.DrawRoundedBlock(G, null, Pens.Black, x1, 0, x2 - x1, m_TleGraphics.FullTrack.Height);

										// Draw title
										Settings.CSettingList.ClipDisplay videocliptosee = Settings.CSettingList.ClipDisplay.VideoTitle;
										Settings.CSettingList.ClipDisplay audiocliptosee = Settings.CSettingList.ClipDisplay.AudioTitle;

										PreviewMono = "";
										PreviewMono = TimeLineUtil.ReplaceNullTCString(GetBlockString(videocliptosee, block, out hd, out isIncli));

										var f = G.MeasureString(PreviewMono, m_TleGraphics.BlockFont);
										while (f.Width > x2 - x1 - 4 && PreviewMono.Length > 3)
										{
											PreviewMono = PreviewMono.Substring(0, PreviewMono.Length - 4) + "...";
											f = G.MeasureString(PreviewMono, m_TleGraphics.BlockFont);
										}

										f = G.MeasureString(PreviewMono, m_TleGraphics.BlockFont);
										// Decide if display 1 or 2 names
										xmin = Convert.ToInt32(f.Width);

										// Display LH
										if (isIncli == true)
										{
											string[] couperPreviewMono = PreviewMono.Split('/');
											if (couperPreviewMono.Length == 2)
											{
												G.DrawString(couperPreviewMono[0].Trim(), m_TleGraphics.BlockFont, Brushes.Black, x1 + 4, 4);
												G.DrawString("/" + couperPreviewMono[1].Trim(), m_TleGraphics.BlockFont, Brushes.Magenta, x1 + Convert.ToInt32(G.MeasureString(couperPreviewMono[0].Trim(), m_TleGraphics.BlockFont).Width), 4);
											}
										}
										else
										{
											if (hd)
											{
												Backgroundfill = Brushes.Yellow;
											}
											else
											{
												Backgroundfill = Brushes.Black;
											}

											G.DrawString(PreviewMono, m_TleGraphics.BlockFont, Backgroundfill, x1 + 4, 4);


										}


										PreviewMono = TimeLineUtil.ReplaceNullTCString(GetBlockString(audiocliptosee, block, out hd, out isIncli));

										f = G.MeasureString(PreviewMono, m_TleGraphics.BlockFont);
										while (f.Width > x2 - x1 - 4 - xmin && PreviewMono.Length > 3)
										{
											PreviewMono = PreviewMono.Substring(0, PreviewMono.Length - 4) + "...";
											f = G.MeasureString(PreviewMono, m_TleGraphics.BlockFont);
										}
										// Display RH
										if (isIncli == true)
										{
											string[] couperPreviewMono = PreviewMono.Split('/');
											if (couperPreviewMono.Length == 2)
											{
												G.DrawString(couperPreviewMono[0].Trim(), m_TleGraphics.BlockFont, Brushes.Black, x2 - G.MeasureString(PreviewMono, m_TleGraphics.BlockFont).Width - 4, 4);
												G.DrawString("/" + couperPreviewMono[1].Trim(), m_TleGraphics.BlockFont, Brushes.Magenta, x2 - G.MeasureString(PreviewMono, m_TleGraphics.BlockFont).Width - 4 - 4 + Convert.ToInt32(G.MeasureString(couperPreviewMono[0].Trim(), m_TleGraphics.BlockFont).Width), 4);
											}
										}
										else
										{
											if (hd)
											{
												Backgroundfill = Brushes.Yellow;
											}
											else
											{
												Backgroundfill = Brushes.Black;
											}

											G.DrawString(PreviewMono, m_TleGraphics.BlockFont, Backgroundfill, x2 - G.MeasureString(PreviewMono, m_TleGraphics.BlockFont).Width - 4, 4);
										}

									}

									// Draw levels
									if (block.Elem != null)
									{
										// When the block is visible and wider than one dot, a
										// missing tag at offset 0 means the line starts at 0 dB at
										// the block's left edge.
										if (x2 > 0 && x1 < m_DrawControl.Width && x2 - x1 > m_controller.TleConfig.DotHalfSize * 2)
										{
											// Special case for 1st tag
											if (
											(block.Elem.TagsLevelIn == null) ||
											(block.Elem.TagsLevelIn.Count <= 0) ||
											(block.Elem.TagsLevelIn[0].Offset.Value != 0))
											{
												level_dB = 0;
												yoffset = (AudioRangesPerTrack[_track].Y - level_dB) * grad;
												float x = m_TleZoom.WorldXToScreenX(block.IRQIn);
												prevlvl = new PointF(x, yoffset);
											}
										}
										if (block.Elem.TagsLevelIn != null)
										{
											foreach (TimelineTag timelineTag in block.Elem.TagsLevelIn)
											{
												// The first two parameter bytes form a signed 16-bit
												// level in hundredths of a dB, e.g. -600 gives -6.00
												// dB.
												level_unit = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[] { timelineTag.Param[0], timelineTag.Param[1] });
												level_dB = level_unit / 100.0f;

												// Only tags at or before the block's field duration
												// are drawn; each becomes a dot and, after the first
												// point, the end of a line segment.
												if (timelineTag.Offset.Value <= (long)block.FieldDuration.ToIRQWithDate())
												{
													yoffset = (AudioRangesPerTrack[_track].Y - level_dB) * grad;
													// As with swap tags, the source offset is added to
													// TCIn and mapped through TC2IRQ before conversion
													// to screen x.
													float x = m_TleZoom.WorldXToScreenX(block.TC2IRQ(block.TCIn + timelineTag.Offset.Value));
													pointList.Add(new PointF(x, yoffset));

													// float.NaN never equals itself, so float.IsNaN
													// tells whether a previous point exists. Each
													// drawn tag then becomes the previous point.
													if (!float.IsNaN(prevlvl.X))
													{
														G.DrawLine(pen, prevlvl.X, prevlvl.Y, x, yoffset);
													}
													prevlvl = new PointF(x, yoffset);
												}
											}
										}

										// Special case for last tag
										if (!((block.Elem.TagsLevelIn != null) &&
										   (block.Elem.TagsLevelIn.Count > 0) &&
										   (block.Elem.TagsLevelIn[block.Elem.TagsLevelIn.Count - 1].Offset.Value == (long)block.FieldDuration.ToIRQ())))
										{
											// When the last tag is not at the block end, the line
											// continues flat at the last level to the block's
											// right edge; if the block had no starting point,
											// nothing is drawn.
											yoffset = (AudioRangesPerTrack[_track].Y - level_dB) * grad;
											float x = m_TleZoom.WorldXToScreenX(block.IRQIn + block.IRQDuration);
											if (!float.IsNaN(prevlvl.X))
												G.DrawLine(pen, prevlvl.X, prevlvl.Y, x, yoffset);
										}
									}
								}
							}
						// DrawDot marks every collected level tag using the configured dot half
						// size.
						foreach (PointF point in pointList)
							m_TleGraphics.DrawDot(G, m_controller.TleConfig.DotHalfSize, point.X, point.Y);
					}
				}
			// Both layouts and the early jump for an empty zoom range meet here, so the border is
			// always drawn last.
			CreateImage_Done:
				G.DrawRectangle(m_TleGraphics.BorderPen, 0, 0, m_TleGraphics.FullTrack.Width - 1, m_TleGraphics.FullTrack.Height - 1);
				return true;
			}
			catch (Exception ex)
			{
				// Errors are logged under this view's log type and reported as false; the
				// partially drawn bitmap is left as it is.
				CLog.Log.AddException(m_LogType, ex);
				return false;
			}
			finally
			{
				// G is null only if the failure happened before Graphics.FromImage succeeded.
				if (G != null)
					G.Dispose();
			}
		}   

		// -------------------------------------------------

	}

	// ----------------------------------------

} // namespace
