using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using RenlaNix;

using IpdDataObject;

using TimeLineObjects;

using TleDataClasses;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
	public partial class TleView : UserControl, TimeLine.ITimeLineChild, ITLEView
	{
		/// <summary>
		/// Redraws the transient overlay bitmap (m_TleGraphics.Effects) for the current mouse
		/// position and action. Returns false when there is no timeline, when a drag has no valid
		/// target row, when a line-level edit has too few tags, or when drawing throws; true once
		/// the overlay has been fully painted.
		/// </summary>
		private bool I_RedrawEffects()
		{
			try
			{
				if (this.m_model.TimeLine == null)
				{
					return false;
				}
				TleView.SnapMode currentSnapMode = this.GetCurrentSnapMode();
				Point point = this.m_DrawControl.PointToClient(Control.MousePosition);
				this.PointToClient(Control.MousePosition);
				using (Graphics graphics = Graphics.FromImage(this.m_TleGraphics.Effects))
				{
					// The overlay is rebuilt from scratch each call; clearing to transparent lets
					// the underlying timeline layers show through everywhere nothing is drawn.
					graphics.Clear(Color.Transparent);
					TimeCode a;
					TimeCode timeCode;
					this.m_TleZoom.GetZoomPoints(out a, out timeCode);
					// The cursor timecode badge is only shown while the mouse is above the bottom
					// of the timeline area, and is suppressed during a GPI tag move because that
					// action draws its own marker labels.
					if (point.Y < this.m_TleGraphics.TLHeight && this.m_Action != TleView.TleAction.MoveGPITag)
					{
						TimeCode even = this.m_TleZoom.ScreenXToWorldX(point.X);
						// Stores the world time under the cursor in the model before anything else
						// in the overlay uses it.
						this.m_model.SetEven(even);
						// Screen positions are relative to the timeline start; adding StartTC
						// turns them into absolute timecode for display.
						string text = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(even, this.m_model.TimeLine.StartTC).ToString());
						// Measuring a fixed template rather than the real text keeps every
						// timecode badge the same width whatever digits it holds.
						SizeF sizeF = graphics.MeasureString("00:00:00:00", this.m_TleGraphics.MainFont);
						// Fill and outline are drawn as two calls so the white fill never covers
						// the black border.
						this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, point.X, 2, (int)(sizeF.Width + 8f), (int)(sizeF.Height - 1f));
						this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, point.X, 2, (int)(sizeF.Width + 8f), (int)(sizeF.Height - 1f));
						graphics.DrawString(text, this.m_TleGraphics.MainFont, Brushes.Black, (float)(point.X + 4), 1f);
					}
					if (this.m_Action == TleView.TleAction.DragDrop && this.m_ActionObject != null)
					{
						// Called for its side effects on the action object before CurrentY is
						// checked; its result is not used here.
						this.GetMoveType(this.m_ActionObject);
						// CurrentY equal to the empty point's Y means the drag is not over any
						// track, so nothing is drawn and the call reports failure.
						if (this.m_ActionObject.CurrentY == TleUtil.EmptyPoint.Y)
						{
							return false;
						}
						// ActionObjectList, ActionTCList and ActionMagnet are indexed in parallel,
						// so all three must have at least as many entries as the block list.
						for (int i = 0; i < this.m_ActionObject.ActionObjectList.Count; i++)
						{
							TleBlock tleBlock = this.m_ActionObject.ActionObjectList[i];
							// Width comes from the block duration measured from the left zoom
							// point, so it scales with zoom but not with scroll position.
							int num = this.m_TleZoom.WorldXToScreenX(a + tleBlock.IRQDuration);
							int num2 = 0;
							// Each block keeps its relative track and is shifted by the drag's
							// track offset; blocks pushed above track 0 or past the last track are
							// skipped.
							num2 = tleBlock.Track + this.m_ActionObject.TrackOffset;
							int trackOriginFromTrack = this.m_TleGraphics.GetTrackOriginFromTrack(num2);
							if (num2 >= 0 && num2 < this.m_model.TimeLine.TrackList.Count)
							{
								SolidBrush solidBrush = null;
								// An invalid drop paints blocks in the error color and hides all
								// labels and snap lines for that block.
								if (this.m_ActionObject.Error)
								{
									solidBrush = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockErrorColor));
								}
								else
								{
									solidBrush = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockColor));
								}
								int num3 = this.m_TleZoom.WorldXToScreenX(this.m_ActionObject.ActionTCList[i]);
								this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush, null, num3, trackOriginFromTrack, num, this.m_TleGraphics.TrackHeights[num2]);
								if (!this.m_ActionObject.Error)
								{
									string str = tleBlock.ElementName;
									if (!tleBlock.IsBlackClip)
									{
										// Drops four characters and appends three dots per pass
										// until the text fits inside the block less a 4 px margin;
										// stops at 3 characters so very narrow blocks still get a
										// short stub.
										while (graphics.MeasureString(str, this.m_TleGraphics.BlockFont).Width > (float)(num - 4) && str.Length > 3)
										{
											str = str.Substring(0, str.Length - 4) + "...";
										}
										graphics.DrawString(str, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(num3 + 4), (float)(trackOriginFromTrack + 4));
										str = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(this.m_ActionObject.ActionTCList[i], this.m_model.TimeLine.StartTC).ToString());
										while (graphics.MeasureString(str, this.m_TleGraphics.BlockFont).Width > (float)(num - 4) && str.Length > 3)
										{
											str = str.Substring(0, str.Length - 4) + "...";
										}
										// The bottom text line is placed using the height of the
										// track under the cursor (CurrentY), not the block's own
										// destination track.
										graphics.DrawString(str, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(num3 + 4), (float)(trackOriginFromTrack + this.m_TleGraphics.Tracks[this.m_ActionObject.CurrentY].Height - this.m_TleGraphics.BlockFont.Height - 2));
										// Width of the drawn in-point text, so the duration on the
										// right side is shortened to fit only the space left over.
										int num4 = Convert.ToInt32(graphics.MeasureString(str, this.m_TleGraphics.BlockFont).Width);
										str = TimeLineUtil.ReplaceNullTCString(tleBlock.FieldDuration.ToString());
										while (graphics.MeasureString(str, this.m_TleGraphics.BlockFont).Width > (float)(num - 4 - num4) && str.Length > 3)
										{
											str = str.Substring(0, str.Length - 4) + "...";
										}
										// Duration text is right-aligned, 4 px inside the block's
										// right edge.
										graphics.DrawString(str, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(num3 + num) - graphics.MeasureString(str, this.m_TleGraphics.BlockFont).Width - 4f, (float)(trackOriginFromTrack + this.m_TleGraphics.Tracks[this.m_ActionObject.CurrentY].Height - this.m_TleGraphics.BlockFont.Height - 2));
									}
									// The in-point badge on the ruler is drawn even for black
									// clips, which only skip the text inside the block.
									str = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(this.m_ActionObject.ActionTCList[i], this.m_model.TimeLine.StartTC).ToString());
									SizeF sizeF = graphics.MeasureString("00:00:00:00", this.m_TleGraphics.MainFont);
									this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, num3, 2, (int)sizeF.Width + 8, (int)sizeF.Height - 1);
									this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, num3, 2, (int)sizeF.Width + 8, (int)sizeF.Height - 1);
									graphics.DrawString(str, this.m_TleGraphics.MainFont, Brushes.Black, (float)(num3 + 4), 1f);
									// A magnet flag means this block snapped; the snap line goes
									// on the head or tail depending on the active snap mode.
									if (this.m_ActionObject.ActionMagnet[i])
									{
										if (currentSnapMode == TleView.SnapMode.SnapHead || currentSnapMode == TleView.SnapMode.Vertical)
										{
											using (Pen pen = new Pen(this.m_controller.TleConfig.InsertLineColor, (float)this.m_controller.TleConfig.InsertLineWidth))
											{
												graphics.DrawLine(pen, num3, trackOriginFromTrack, num3, trackOriginFromTrack + this.m_TleGraphics.TrackHeights[num2]);
												// The short horizontal ticks at top and bottom give
												// the snap line a 10 px wide I-beam shape.
												graphics.DrawLine(pen, num3 - 5, trackOriginFromTrack, num3 + 5, trackOriginFromTrack);
												graphics.DrawLine(pen, num3 - 5, trackOriginFromTrack + this.m_TleGraphics.TrackHeights[num2], num3 + 5, trackOriginFromTrack + this.m_TleGraphics.TrackHeights[num2]);
											}
										}
										else if (currentSnapMode == TleView.SnapMode.SnapTail)
										{
											// For tail snapping the line moves to the right edge
											// of the block.
											num3 += num;
											using (Pen pen2 = new Pen(this.m_controller.TleConfig.InsertLineColor, (float)this.m_controller.TleConfig.InsertLineWidth))
											{
												graphics.DrawLine(pen2, num3, trackOriginFromTrack, num3, trackOriginFromTrack + this.m_TleGraphics.TrackHeights[num2]);
												graphics.DrawLine(pen2, num3 - 5, trackOriginFromTrack, num3 + 5, trackOriginFromTrack);
												graphics.DrawLine(pen2, num3 - 5, trackOriginFromTrack + this.m_TleGraphics.TrackHeights[num2], num3 + 5, trackOriginFromTrack + this.m_TleGraphics.TrackHeights[num2]);
											}
										}
									}
								}
								// The brush is created per block and disposed here rather than in
								// a using block, so it is only released on the normal path.
								if (solidBrush != null)
								{
									solidBrush.Dispose();
								}
							}
						}
					}
					// flag is set false before every use below, so the name and label drawing
					// inside the asset drag is never skipped by it.
					bool flag = false;
					if (this.m_Action == TleView.TleAction.DragAssetItem && this.m_ActionObject != null)
					{
						if (this.m_ActionObject.CurrentY == TleUtil.EmptyPoint.Y)
						{
							return false;
						}
						if (this.m_ActionObject.ActionTCList != null)
						{
							TleBlock tleBlock2 = this.m_ActionObject.ActionObjectList[0];
							// A DiffStatus of 16 with no TC out has no tail to snap to, so tail
							// snapping is turned off for this drag.
							if (tleBlock2.Elem.DiffStatus.Value == 16 && tleBlock2.TCOut == TimeCode.Empty && currentSnapMode == TleView.SnapMode.SnapTail)
							{
								currentSnapMode = TleView.SnapMode.NoSnap;
							}
							// Shift moves the first track allowed to receive the dropped asset
							// further up.
							int num5 = this.m_ActionObject.TrackOffset;
							if (this.m_ActionObject.Shift > 0)
							{
								num5 -= this.m_ActionObject.Shift;
							}
							for (int j = 0; j < this.m_model.TimeLine.TrackList.Count; j++)
							{
								// Tracks above the adjusted offset are only drawn for when they
								// are source audio tracks.
								if (j > num5 || this.m_model.TimeLine.TrackList[j].Type == TleTrackType.SourceAudio)
								{
									ushort num6 = TimeLineUtil.ToTracks(j);
									// ToTracks turns the track index into a bit mask; the track is
									// drawn only when that bit is set in TrackOffsetSource and the
									// track is active.
									if ((this.m_ActionObject.TrackOffsetSource & num6) == num6 && this.m_model.TimeLine.TrackList[j].Active)
									{
										int num7 = this.m_TleZoom.WorldXToScreenX(a + tleBlock2.IRQDuration);
										int trackOriginFromTrack2 = this.m_TleGraphics.GetTrackOriginFromTrack(j);
										int num8 = this.m_TleZoom.WorldXToScreenX(this.m_ActionObject.ActionTCList[0]);
										// Assets with a known out point are drawn as a solid block
										// of their real length; otherwise they take the gradient
										// "growing" path below.
										if (tleBlock2.Elem.DiffStatus.Value != 16 || !tleBlock2.Elem.TCOut.IsNull)
										{
											SolidBrush solidBrush2 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockColor));
											flag = false;
											this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush2, null, num8, trackOriginFromTrack2, num7, this.m_TleGraphics.TrackHeights[j]);
											Bitmap bitmap = this.m_TleGraphics.Icons[2];
											// The icon's top-left pixel color is made transparent,
											// so that pixel must hold the background color. This
											// changes the shared icon bitmap in place.
											bitmap.MakeTransparent(bitmap.GetPixel(0, 0));
											float num9 = (float)(bitmap.Width / 2);
											float num10 = (float)(bitmap.Height / 2);
											// The icon is drawn at half size in the block's
											// center, and only on video rows when there is a track
											// offset and the block is wider than the icon.
											if (num5 != 0 && num7 > num9 && this.m_model.TimeLine.TrackList[j].Type != TleTrackType.SourceAudio)
											{
												graphics.DrawImage(bitmap, (float)(num8 + num7 / 2) - num9 / 2f, (float)(trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j] / 2) - num10 / 2f, num9, num10);
											}
											if (!flag)
											{
												string str2 = tleBlock2.ElementName;
												if (!tleBlock2.IsBlackClip && !flag)
												{
													while (graphics.MeasureString(str2, this.m_TleGraphics.BlockFont).Width > (float)(num7 - 4) && str2.Length > 3)
													{
														str2 = str2.Substring(0, str2.Length - 4) + "...";
													}
													graphics.DrawString(str2, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(num8 + 4), (float)(trackOriginFromTrack2 + 4));
													str2 = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(this.m_ActionObject.ActionTCList[0], this.m_model.TimeLine.StartTC).ToString());
													while (graphics.MeasureString(str2, this.m_TleGraphics.BlockFont).Width > (float)(num7 - 4) && str2.Length > 3)
													{
														str2 = str2.Substring(0, str2.Length - 4) + "...";
													}
													graphics.DrawString(str2, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(num8 + 4), (float)(trackOriginFromTrack2 + this.m_TleGraphics.Tracks[this.m_ActionObject.CurrentY].Height - this.m_TleGraphics.BlockFont.Height - 2));
													int num11 = Convert.ToInt32(graphics.MeasureString(str2, this.m_TleGraphics.BlockFont).Width);
													str2 = TimeLineUtil.ReplaceNullTCString(tleBlock2.FieldDuration.ToString());
													while (graphics.MeasureString(str2, this.m_TleGraphics.BlockFont).Width > (float)(num7 - 4 - num11) && str2.Length > 3)
													{
														str2 = str2.Substring(0, str2.Length - 4) + "...";
													}
													graphics.DrawString(str2, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(num8 + num7) - graphics.MeasureString(str2, this.m_TleGraphics.BlockFont).Width - 4f, (float)(trackOriginFromTrack2 + this.m_TleGraphics.Tracks[this.m_ActionObject.CurrentY].Height - this.m_TleGraphics.BlockFont.Height - 2));
												}
												str2 = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(this.m_ActionObject.ActionTCList[0], this.m_model.TimeLine.StartTC).ToString());
												SizeF sizeF2 = graphics.MeasureString("00:00:00:00", this.m_TleGraphics.MainFont);
												this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, num8, 2, (int)sizeF2.Width + 8, (int)sizeF2.Height - 1);
												this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, num8, 2, (int)sizeF2.Width + 8, (int)sizeF2.Height - 1);
												graphics.DrawString(str2, this.m_TleGraphics.MainFont, Brushes.Black, (float)(num8 + 4), 1f);
												if (!this.m_ActionObject.ThreePtEdit)
												{
													// With four-point editing the snap line is hidden
													// while the drop point lies strictly between mark IN
													// and mark OUT; three-point editing never shows it.
													if (!this.m_ActionObject.FourPtEdit || this.m_ActionObject.ActionTCList[0] <= this.m_model.TimeLine.MarkINTC || this.m_ActionObject.ActionTCList[0] >= this.m_model.TimeLine.MarkOUTTC)
													{
														if (this.m_ActionObject.ActionMagnet[0])
														{
															if (currentSnapMode == TleView.SnapMode.SnapHead)
															{
																using (Pen pen3 = new Pen(this.m_controller.TleConfig.InsertLineColor, (float)this.m_controller.TleConfig.InsertLineWidth))
																{
																	graphics.DrawLine(pen3, num8, trackOriginFromTrack2, num8, trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j]);
																	graphics.DrawLine(pen3, num8 - 5, trackOriginFromTrack2, num8 + 5, trackOriginFromTrack2);
																	graphics.DrawLine(pen3, num8 - 5, trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j], num8 + 5, trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j]);
																}
															}
															else if (currentSnapMode == TleView.SnapMode.SnapTail)
															{
																num8 += num7;
																using (Pen pen4 = new Pen(this.m_controller.TleConfig.InsertLineColor, (float)this.m_controller.TleConfig.InsertLineWidth))
																{
																	graphics.DrawLine(pen4, num8, trackOriginFromTrack2, num8, trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j]);
																	graphics.DrawLine(pen4, num8 - 5, trackOriginFromTrack2, num8 + 5, trackOriginFromTrack2);
																	graphics.DrawLine(pen4, num8 - 5, trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j], num8 + 5, trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j]);
																}
															}
														}
													}
												}
											}
											solidBrush2.Dispose();
										}
										else
										{
											// An asset without an out point has no length yet, so
											// it is shown as a fixed 200 px block that fades from
											// the action color to fully transparent.
											num7 = 200;
											Rectangle rect = new Rectangle(num8, trackOriginFromTrack2, num7, this.m_TleGraphics.TrackHeights[j]);
											LinearGradientBrush linearGradientBrush = new LinearGradientBrush(rect, Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockColor), Color.FromArgb(0, this.m_controller.TleConfig.ActionBlockColor), LinearGradientMode.Horizontal);
											flag = false;
											this.m_TleGraphics.DrawRoundedBlock(graphics, linearGradientBrush, null, rect);
											Bitmap bitmap2 = this.m_TleGraphics.Icons[2];
											bitmap2.MakeTransparent(bitmap2.GetPixel(0, 0));
											float num12 = (float)(bitmap2.Width / 2);
											float num13 = (float)(bitmap2.Height / 2);
											if (num5 != 0 && num7 > num12 && this.m_model.TimeLine.TrackList[j].Type != TleTrackType.SourceAudio)
											{
												graphics.DrawImage(bitmap2, (float)(num8 + num7 / 2) - num12 / 2f, (float)(trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j] / 2) - num13 / 2f, num12, num13);
											}
											if (!flag)
											{
												// The name carries a suffix that marks the clip as
												// still growing.
												string text2 = tleBlock2.ElementName + " <GROWING>";
												if (!tleBlock2.IsBlackClip && !flag)
												{
													while (graphics.MeasureString(text2, this.m_TleGraphics.BlockFont).Width > (float)(num7 - 4) && text2.Length > 3)
													{
														text2 = text2.Substring(0, text2.Length - 4) + "...";
													}
													graphics.DrawString(text2, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(num8 + 4), (float)(trackOriginFromTrack2 + 4));
													text2 = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(this.m_ActionObject.ActionTCList[0], this.m_model.TimeLine.StartTC).ToString());
													while (graphics.MeasureString(text2, this.m_TleGraphics.BlockFont).Width > (float)(num7 - 4) && text2.Length > 3)
													{
														text2 = text2.Substring(0, text2.Length - 4) + "...";
													}
													graphics.DrawString(text2, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(num8 + 4), (float)(trackOriginFromTrack2 + this.m_TleGraphics.Tracks[this.m_ActionObject.CurrentY].Height - this.m_TleGraphics.BlockFont.Height - 2));
													// The measured width is discarded because there is
													// no duration text to place next to it on this path.
													Convert.ToInt32(graphics.MeasureString(text2, this.m_TleGraphics.BlockFont).Width);
												}
												text2 = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(this.m_ActionObject.ActionTCList[0], this.m_model.TimeLine.StartTC).ToString());
												SizeF sizeF3 = graphics.MeasureString("00:00:00:00", this.m_TleGraphics.MainFont);
												this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, num8, 2, (int)sizeF3.Width + 8, (int)sizeF3.Height - 1);
												this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, num8, 2, (int)sizeF3.Width + 8, (int)sizeF3.Height - 1);
												graphics.DrawString(text2, this.m_TleGraphics.MainFont, Brushes.Black, (float)(num8 + 4), 1f);
												if (!this.m_ActionObject.ThreePtEdit)
												{
													if (!this.m_ActionObject.FourPtEdit || this.m_ActionObject.ActionTCList[0] <= this.m_model.TimeLine.MarkINTC || this.m_ActionObject.ActionTCList[0] >= this.m_model.TimeLine.MarkOUTTC)
													{
														// Only head snapping is shown here since a growing
														// asset has no fixed tail.
														if (this.m_ActionObject.ActionMagnet[0] && currentSnapMode == TleView.SnapMode.SnapHead)
														{
															using (Pen pen5 = new Pen(this.m_controller.TleConfig.InsertLineColor, (float)this.m_controller.TleConfig.InsertLineWidth))
															{
																graphics.DrawLine(pen5, num8, trackOriginFromTrack2, num8, trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j]);
																graphics.DrawLine(pen5, num8 - 5, trackOriginFromTrack2, num8 + 5, trackOriginFromTrack2);
																graphics.DrawLine(pen5, num8 - 5, trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j], num8 + 5, trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j]);
															}
														}
													}
												}
											}
											linearGradientBrush.Dispose();
										}
									}
								}
							}
						}
					}
					else if (this.m_Action == TleView.TleAction.ResizeRight)
					{
						// For right-edge trims each transition pairs with one ActionTCList entry
						// giving the new out point of its left block.
						if (this.m_ActionObject.ActionTransitionList != null)
						{
							for (int k = 0; k < this.m_ActionObject.ActionTransitionList.Length; k++)
							{
								TleBlock bLeft = this.m_ActionObject.ActionTransitionList[k].BLeft;
								if (this.m_model.TimeLine.TrackList[bLeft.Track].Active)
								{
									TimeCode timeCode2 = this.m_ActionObject.ActionTCList[k];
									TimeCode timeCode3 = new TimeCode(this.m_model.TimeLine.Format);
									Color color = this.m_controller.TleConfig.ActionBlockColor;
									int num14;
									int trackOriginFromTrack3;
									int num15;
									int width;
									// CurrentTC null means the trim is not valid at this position,
									// so the blocks are drawn at their current size.
									if (this.m_ActionObject.CurrentTC != null)
									{
										num14 = this.m_TleZoom.WorldXToScreenX(bLeft.IRQIn);
										trackOriginFromTrack3 = this.m_TleGraphics.GetTrackOriginFromTrack(bLeft.Track);
										num15 = this.m_TleZoom.WorldXToPixels(TimeCode.SubTimeCode(timeCode2, bLeft.IRQIn));
										uint num17 = 0u;
										// Clips without a source out limit can extend to the right
										// edge of the view, so the reachable area is clamped to
										// the screen width.
										if (bLeft.Elem.DiffStatus.Value == 16 || bLeft.ClipLimitOut.IsNull)
										{
											num17 = TleZoom.ScreenXToWorldX(this.m_DrawControl.Width).ToIRQWithDate();
										}
										else
										{
											num17 = bLeft.TC2IRQ(bLeft.ClipLimitOut);
											// TC2IRQ returns uint.MaxValue when the limit cannot
											// be mapped; it is replaced with 0.
											if (num17 == 4294967295u)
											{
												num17 = 0u;
											}
										}
										timeCode3.SetIRQ(num17);
										// width is the furthest the out point can be dragged, from
										// the block's in point to its source limit.
										width = this.m_TleZoom.WorldXToPixels(TimeCode.SubTimeCode(timeCode3, bLeft.IRQIn));
										color = this.m_controller.TleConfig.ActionBlockColor;
									}
									else
									{
										num14 = this.m_TleZoom.WorldXToScreenX(bLeft.IRQIn);
										trackOriginFromTrack3 = this.m_TleGraphics.GetTrackOriginFromTrack(bLeft.Track);
										num15 = this.m_TleZoom.WorldXToPixels(bLeft.IRQDuration);
										width = num15;
										color = this.m_controller.TleConfig.ActionBlockErrorColor;
									}
									using (SolidBrush solidBrush3 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, color)))
									{
										// The reachable range is painted first at a quarter of the
										// alpha so the trimmed block drawn over it stays visible.
										using (SolidBrush solidBrush4 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha / 4, this.m_controller.TleConfig.ActionBlockAltColor)))
										{
											this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush4, null, num14, trackOriginFromTrack3, width, this.m_TleGraphics.TrackHeights[bLeft.Track]);
											this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush3, null, num14, trackOriginFromTrack3, num15, this.m_TleGraphics.TrackHeights[bLeft.Track]);
											if (this.m_ActionObject.CurrentTC != null)
											{
												string str3 = bLeft.ElementName;
												TimeCode timeCode18;
												int num19;
												this.m_TleZoom.ScreenToWorld(num14, trackOriginFromTrack3, out timeCode18, out num19);
												if (!bLeft.IsBlackClip)
												{
													while (graphics.MeasureString(str3, this.m_TleGraphics.BlockFont).Width > (float)(num15 - 4) && str3.Length > 3)
													{
														str3 = str3.Substring(0, str3.Length - 4) + "...";
													}
													graphics.DrawString(str3, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(num14 + 4), (float)(trackOriginFromTrack3 + 4));
													str3 = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(bLeft.IRQIn, this.m_model.TimeLine.StartTC).ToString());
													while (graphics.MeasureString(str3, this.m_TleGraphics.BlockFont).Width > (float)(num15 - 4) && str3.Length > 3)
													{
														str3 = str3.Substring(0, str3.Length - 4) + "...";
													}
													graphics.DrawString(str3, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(num14 + 4), (float)(trackOriginFromTrack3 + this.m_TleGraphics.Tracks[num19].Height - this.m_TleGraphics.BlockFont.Height - 2));
													int num20 = Convert.ToInt32(graphics.MeasureString(str3, this.m_TleGraphics.BlockFont).Width);
													str3 = TimeLineUtil.ReplaceNullTCString(TimeCode.SubTimeCode(timeCode2, bLeft.IRQIn).ToString());
													while (graphics.MeasureString(str3, this.m_TleGraphics.BlockFont).Width > (float)(num15 - 4 - num20) && str3.Length > 3)
													{
														str3 = str3.Substring(0, str3.Length - 4) + "...";
													}
													graphics.DrawString(str3, this.m_TleGraphics.BlockFont, Brushes.Black, (float)num14 + (float)num15 - graphics.MeasureString(str3, this.m_TleGraphics.BlockFont).Width - 4f, (float)(trackOriginFromTrack3 + this.m_TleGraphics.Tracks[num19].Height - this.m_TleGraphics.BlockFont.Height - 2));
												}
												// Signed change in the out point against the current
												// end of the block. Example: end 500 units, new out
												// 460, result -40, shown with a leading minus.
												long num21 = (long)(timeCode2.Units - (bLeft.IRQIn.Units + bLeft.IRQDuration.Units));
												// CreateFromUnits takes an unsigned amount, so the
												// sign is stripped here and put back as text.
												TimeCode timeCode5 = TimeCode.CreateFromUnits((ulong)Math.Abs(num21));
												string text3 = TimeLineUtil.ReplaceNullTCString(timeCode5.ToString());
												if (num21 < 0L)
												{
													text3 = "-" + text3;
												}
												// The template includes a minus so the badge fits a
												// negative value.
												SizeF sizeF4 = graphics.MeasureString("-00:00:00:00", this.m_TleGraphics.MainFont);
												this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, num14 + num15, 2, (int)sizeF4.Width + 8, (int)sizeF4.Height - 1);
												this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, num14 + num15, 2, (int)sizeF4.Width + 8, (int)sizeF4.Height - 1);
												graphics.DrawString(text3, this.m_TleGraphics.MainFont, Brushes.Black, (float)(num14 + num15 + 4), 1f);
												if (this.m_ActionObject.ActionMagnet[k])
												{
													int num22 = num14 + num15;
													using (Pen pen6 = new Pen(this.m_controller.TleConfig.InsertLineColor, (float)this.m_controller.TleConfig.InsertLineWidth))
													{
														graphics.DrawLine(pen6, num22, trackOriginFromTrack3, num22, trackOriginFromTrack3 + this.m_TleGraphics.TrackHeights[bLeft.Track]);
														graphics.DrawLine(pen6, num22 - 5, trackOriginFromTrack3, num22 + 5, trackOriginFromTrack3);
														graphics.DrawLine(pen6, num22 - 5, trackOriginFromTrack3 + this.m_TleGraphics.TrackHeights[bLeft.Track], num22 + 5, trackOriginFromTrack3 + this.m_TleGraphics.TrackHeights[bLeft.Track]);
													}
												}
											}
										}
									}
								}
							}
						}
					}
					else if (this.m_Action == TleView.TleAction.ResizeLeft)
					{
						if (this.m_ActionObject.ActionTransitionList != null)
						{
							for (int l = 0; l < this.m_ActionObject.ActionTransitionList.Length; l++)
							{
								TleBlock bRight = this.m_ActionObject.ActionTransitionList[l].BRight;
								if (this.m_model.TimeLine.TrackList[bRight.Track].Active)
								{
									// For left-edge trims the list entry is the new in point of
									// the right block.
									TimeCode a2 = this.m_ActionObject.ActionTCList[l];
									int width2 = this.m_TleZoom.WorldXToPixels(bRight.IRQDuration);
									TimeCode timeCode6 = new TimeCode(this.m_model.TimeLine.Format);
									Color color3 = this.m_controller.TleConfig.ActionBlockColor;
									int screenX;
									int x;
									int num23;
									int width3;
									if (this.m_ActionObject.CurrentTC != null)
									{
										screenX = this.m_TleZoom.WorldXToScreenX(a2);
										uint num25 = 0u;
										if (bRight.Elem.DiffStatus.Value == 16 || bRight.ClipLimitOut.IsNull)
										{
											// Clips without source limits can extend left to time
											// zero.
											num25 = 0u;
										}
										else
										{
											num25 = bRight.TC2IRQ(bRight.ClipLimitIn);
											if (num25 == 4294967295u)
											{
												num25 = 0u;
											}
										}
										timeCode6.SetIRQ(num25);
										x = this.m_TleZoom.WorldXToScreenX(timeCode6);
										// width3 covers from the earliest reachable in point to
										// the current end of the block.
										width3 = this.m_TleZoom.WorldXToPixels(TimeCode.SubTimeCode(bRight.IRQIn + bRight.IRQDuration, timeCode6));
										num23 = this.m_TleGraphics.GetTrackOriginFromTrack(bRight.Track);
										ulong num26;
										// When the new in point is negative its magnitude is
										// added, giving the distance from the end of the block to
										// the new in point.
										if (a2.Negative)
										{
											num26 = bRight.IRQIn.Units + bRight.IRQDuration.Units + a2.Units;
										}
										else
										{
											num26 = bRight.IRQIn.Units + bRight.IRQDuration.Units - a2.Units;
										}
										// The new width is only applied when the unsigned
										// subtraction has not wrapped; a wrap produces a huge
										// value above this bound and the width from the duration
										// is kept.
										if (num26 <= 4503599627370495uL)
										{
											width2 = this.m_TleZoom.WorldXToPixels(TimeCode.CreateFromUnits(num26));
										}
										color3 = this.m_controller.TleConfig.ActionBlockColor;
									}
									else
									{
										screenX = this.m_TleZoom.WorldXToScreenX(bRight.IRQIn);
										x = screenX;
										num23 = this.m_TleGraphics.GetTrackOriginFromTrack(bRight.Track);
										width2 = this.m_TleZoom.WorldXToPixels(bRight.IRQDuration);
										width3 = width2;
										// An invalid left trim keeps the original geometry and
										// shows it in the error color.
										color3 = this.m_controller.TleConfig.ActionBlockErrorColor;
									}
									Color altCol = this.m_controller.TleConfig.ActionBlockAltColor;
									using (SolidBrush solidBrush5 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, color3)))
									{
										using (SolidBrush solidBrush6 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha / 4, altCol)))
										{
											this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush6, null, x, num23, width3, this.m_TleGraphics.TrackHeights[bRight.Track]);
											this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush5, null, screenX, num23, width2, this.m_TleGraphics.TrackHeights[bRight.Track]);
											if (this.m_ActionObject.CurrentTC != null)
											{
												string str4 = bRight.ElementName;
												TimeCode timeCode27;
												int num28;
												this.m_TleZoom.ScreenToWorld(screenX, num23, out timeCode27, out num28);
												// num29 is the new length of the block and num30 the
												// signed move of its in point.
												long num29 = (long)(bRight.IRQIn.Units + bRight.IRQDuration.Units - a2.Units);
												long num30 = (long)(bRight.IRQIn.Units - a2.Units);
												TimeCode timeCode8 = TimeCode.CreateFromUnits((ulong)Math.Abs(num30));
												TimeCode timeCode9 = TimeCode.CreateFromUnits((ulong)Math.Abs(num29));
												if (!bRight.IsBlackClip)
												{
													while (graphics.MeasureString(str4, this.m_TleGraphics.BlockFont).Width > (float)(width2 - 4) && str4.Length > 3)
													{
														str4 = str4.Substring(0, str4.Length - 4) + "...";
													}
													graphics.DrawString(str4, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(screenX + 4), (float)(num23 + 4));
													str4 = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(timeCode27, this.m_model.TimeLine.StartTC).ToString());
													while (graphics.MeasureString(str4, this.m_TleGraphics.BlockFont).Width > (float)(width2 - 4) && str4.Length > 3)
													{
														str4 = str4.Substring(0, str4.Length - 4) + "...";
													}
													graphics.DrawString(str4, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(screenX + 4), (float)(num23 + this.m_TleGraphics.Tracks[num28].Height - this.m_TleGraphics.BlockFont.Height - 2));
													int num31 = Convert.ToInt32(graphics.MeasureString(str4, this.m_TleGraphics.BlockFont).Width);
													str4 = TimeLineUtil.ReplaceNullTCString(timeCode9.ToString());
													while (graphics.MeasureString(str4, this.m_TleGraphics.BlockFont).Width > (float)(width2 - 4 - num31) && str4.Length > 3)
													{
														str4 = str4.Substring(0, str4.Length - 4) + "...";
													}
													graphics.DrawString(str4, this.m_TleGraphics.BlockFont, Brushes.Black, (float)screenX + (float)width2 - graphics.MeasureString(str4, this.m_TleGraphics.BlockFont).Width - 4f, (float)(num23 + this.m_TleGraphics.Tracks[num28].Height - this.m_TleGraphics.BlockFont.Height - 2));
												}
												str4 = TimeLineUtil.ReplaceNullTCString(timeCode8.ToString());
												if (num30 < 0L)
												{
													str4 = "-" + str4;
												}
												SizeF sizeF5 = graphics.MeasureString("-00:00:00:00", this.m_TleGraphics.MainFont);
												this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, screenX, 2, (int)sizeF5.Width + 8, (int)sizeF5.Height - 1);
												this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, screenX, 2, (int)sizeF5.Width + 8, (int)sizeF5.Height - 1);
												graphics.DrawString(str4, this.m_TleGraphics.MainFont, Brushes.Black, (float)(screenX + 4), 1f);
												if (this.m_ActionObject.ActionMagnet[l])
												{
													int num32 = screenX;
													using (Pen pen7 = new Pen(this.m_controller.TleConfig.InsertLineColor, (float)this.m_controller.TleConfig.InsertLineWidth))
													{
														graphics.DrawLine(pen7, num32, num23, num32, num23 + this.m_TleGraphics.TrackHeights[bRight.Track]);
														graphics.DrawLine(pen7, num32 - 5, num23, num32 + 5, num23);
														graphics.DrawLine(pen7, num32 - 5, num23 + this.m_TleGraphics.TrackHeights[bRight.Track], num32 + 5, num23 + this.m_TleGraphics.TrackHeights[bRight.Track]);
													}
												}
											}
										}
									}
								}
							}
						}
					}
					else if (this.m_Action == TleView.TleAction.Roll)
					{
						if (this.m_ActionObject.ActionTransitionList != null)
						{
							for (int m = 0; m < this.m_ActionObject.ActionTransitionList.Length; m++)
							{
								TleBlock bLeft2 = this.m_ActionObject.ActionTransitionList[m].BLeft;
								TleBlock bRight2 = this.m_ActionObject.ActionTransitionList[m].BRight;
								if (this.m_model.TimeLine.TrackList[bLeft2.Track].Active)
								{
									TimeCode timeCode10 = this.m_ActionObject.ActionTCList[m];
									Color color5 = this.m_controller.TleConfig.ActionBlockColor;
									Color altCol2 = this.m_controller.TleConfig.ActionBlockAltColor;
									int num33;
									int x2;
									int y;
									int width4;
									int width5;
									// A roll is only drawn as live when both blocks pass Is100PC;
									// otherwise CurrentTC is cleared so no labels are drawn.
									if (this.m_ActionObject.CurrentTC != null && bLeft2.Is100PC() && bRight2.Is100PC())
									{
										num33 = this.m_TleZoom.WorldXToScreenX(bLeft2.IRQIn);
										x2 = this.m_TleZoom.WorldXToScreenX(timeCode10);
										y = this.m_TleGraphics.GetTrackOriginFromTrack(bLeft2.Track);
										width4 = this.m_TleZoom.WorldXToPixels(TimeCode.SubTimeCode(timeCode10, bLeft2.IRQIn));
										// Space left for the right block after the roll point;
										// when negative the right block is drawn with zero width.
										long num34 = (long)(bRight2.IRQIn.Units + bRight2.IRQDuration.Units - timeCode10.Units);
										if (num34 >= 0L)
										{
											width5 = this.m_TleZoom.WorldXToPixels(TimeCode.CreateFromUnits(bRight2.IRQIn.Units + bRight2.IRQDuration.Units - timeCode10.Units));
										}
										else
										{
											width5 = 0;
										}
										color5 = this.m_controller.TleConfig.ActionBlockColor;
										altCol2 = this.m_controller.TleConfig.ActionBlockAltColor;
									}
									else
									{
										// Clearing CurrentTC here also affects the action object
										// beyond this overlay frame.
										this.m_ActionObject.CurrentTC = null;
										num33 = this.m_TleZoom.WorldXToScreenX(bLeft2.IRQIn);
										x2 = this.m_TleZoom.WorldXToScreenX(bRight2.IRQIn);
										y = this.m_TleGraphics.GetTrackOriginFromTrack(bLeft2.Track);
										width4 = this.m_TleZoom.WorldXToPixels(bLeft2.IRQDuration);
										width5 = this.m_TleZoom.WorldXToPixels(bRight2.IRQDuration);
										color5 = this.m_controller.TleConfig.ActionBlockErrorColor;
										altCol2 = this.m_controller.TleConfig.ActionBlockErrorColor;
									}
									using (SolidBrush solidBrush7 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, color5)))
									{
										using (SolidBrush solidBrush8 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, altCol2)))
										{
											this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush7, null, num33, y, width4, this.m_TleGraphics.TrackHeights[bLeft2.Track]);
											this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush8, null, x2, y, width5, this.m_TleGraphics.TrackHeights[bLeft2.Track]);
											if (this.m_ActionObject.CurrentTC != null)
											{
												TimeCode timeCodeLeft;
												int num36;
												this.m_TleZoom.ScreenToWorld(num33, y, out timeCodeLeft, out num36);
												TimeCode timeCodeRight;
												int trackRight;
												this.m_TleZoom.ScreenToWorld(x2, y, out timeCodeRight, out trackRight);
												string text4 = bLeft2.ElementName;
												if (!bLeft2.IsBlackClip && !bRight2.IsBlackClip)
												{
													while (graphics.MeasureString(text4, this.m_TleGraphics.BlockFont).Width > (float)(width4 - 4) && text4.Length > 3)
													{
														text4 = text4.Substring(0, text4.Length - 4) + "...";
													}
													graphics.DrawString(text4, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(num33 + 4), (float)(y + 4));
													text4 = bRight2.ElementName;
													while (graphics.MeasureString(text4, this.m_TleGraphics.BlockFont).Width > (float)(width5 - 4) && text4.Length > 3)
													{
														text4 = text4.Substring(0, text4.Length - 4) + "...";
													}
													graphics.DrawString(text4, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(x2 + 4), (float)(y + 4));
													text4 = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(bLeft2.IRQIn, this.m_model.TimeLine.StartTC).ToString());
													while (graphics.MeasureString(text4, this.m_TleGraphics.BlockFont).Width > (float)(width4 - 4) && text4.Length > 3)
													{
														text4 = text4.Substring(0, text4.Length - 4) + "...";
													}
													graphics.DrawString(text4, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(num33 + 4), (float)(y + this.m_TleGraphics.Tracks[num36].Height - this.m_TleGraphics.BlockFont.Height - 2));
													// num38 keeps the left in-point text width; the right
													// block's duration uses the width of its own in-point text.
													int num38 = Convert.ToInt32(graphics.MeasureString(text4, this.m_TleGraphics.BlockFont).Width);
													text4 = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(timeCodeRight, this.m_model.TimeLine.StartTC).ToString());
													while (graphics.MeasureString(text4, this.m_TleGraphics.BlockFont).Width > (float)(width5 - 4) && text4.Length > 3)
													{
														text4 = text4.Substring(0, text4.Length - 4) + "...";
													}
													graphics.DrawString(text4, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(x2 + 4), (float)(y + this.m_TleGraphics.Tracks[num36].Height - this.m_TleGraphics.BlockFont.Height - 2));
													int num38Right = Convert.ToInt32(graphics.MeasureString(text4, this.m_TleGraphics.BlockFont).Width);
													text4 = TimeLineUtil.ReplaceNullTCString(TimeCode.SubTimeCode(timeCode10, bLeft2.IRQIn).ToString());
													while (graphics.MeasureString(text4, this.m_TleGraphics.BlockFont).Width > (float)(width4 - 4 - num38) && text4.Length > 3)
													{
														text4 = text4.Substring(0, text4.Length - 4) + "...";
													}
													graphics.DrawString(text4, this.m_TleGraphics.BlockFont, Brushes.Black, (float)num33 + (float)width4 - graphics.MeasureString(text4, this.m_TleGraphics.BlockFont).Width - 4f, (float)(y + this.m_TleGraphics.Tracks[num36].Height - this.m_TleGraphics.BlockFont.Height - 2));
													long num39 = (long)(bRight2.IRQIn.Units + bRight2.IRQDuration.Units - timeCode10.Units);
													text4 = TimeLineUtil.ReplaceNullTCString(TimeCode.CreateFromUnits((ulong)Math.Abs(num39)).ToString());
													while (graphics.MeasureString(text4, this.m_TleGraphics.BlockFont).Width > (float)(width5 - 4 - num38Right) && text4.Length > 3)
													{
														text4 = text4.Substring(0, text4.Length - 4) + "...";
													}
													graphics.DrawString(text4, this.m_TleGraphics.BlockFont, Brushes.Black, (float)x2 + (float)width5 - graphics.MeasureString(text4, this.m_TleGraphics.BlockFont).Width - 4f, (float)(y + this.m_TleGraphics.Tracks[num36].Height - this.m_TleGraphics.BlockFont.Height - 2));
												}
												// Roll amount against the left block's current end,
												// signed for display.
												long num40 = (long)(timeCode10.Units - (bLeft2.IRQIn.Units + bLeft2.IRQDuration.Units));
												TimeCode timeCode12 = TimeCode.CreateFromUnits((ulong)Math.Abs(num40));
												string text5 = TimeLineUtil.ReplaceNullTCString(timeCode12.ToString());
												if (num40 < 0L)
												{
													text5 = "-" + text5;
												}
												SizeF sizeF6 = graphics.MeasureString("-00:00:00:00", this.m_TleGraphics.MainFont);
												this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, x2, 2, (int)sizeF6.Width + 8, (int)sizeF6.Height - 1);
												this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, x2, 2, (int)sizeF6.Width + 8, (int)sizeF6.Height - 1);
												graphics.DrawString(text5, this.m_TleGraphics.MainFont, Brushes.Black, (float)(x2 + 4), 1f);
												using (Pen pen8 = new Pen(this.m_controller.TleConfig.InsertLineColor, (float)this.m_controller.TleConfig.InsertLineWidth))
												{
													graphics.DrawLine(pen8, x2, y, x2, y + this.m_TleGraphics.TrackHeights[bLeft2.Track]);
													graphics.DrawLine(pen8, x2 - 5, y, x2 + 5, y);
													graphics.DrawLine(pen8, x2 - 5, y + this.m_TleGraphics.TrackHeights[bLeft2.Track], x2 + 5, y + this.m_TleGraphics.TrackHeights[bLeft2.Track]);
												}
											}
										}
									}
								}
							}
						}
					}
					else if (this.m_Action == TleView.TleAction.Slip)
					{
						if (this.m_ActionObject.ActionTransitionList != null)
						{
							for (int n = 0; n < this.m_ActionObject.ActionTransitionList.Length; n++)
							{
								TleBlock bSlipSlide = this.m_ActionObject.ActionTransitionList[n].BSlipSlide;
								if (this.m_model.TimeLine.TrackList[bSlipSlide.Track].Active)
								{
									TimeCode a3 = this.m_ActionObject.ActionTCList[n];
									// Slip offset is how far the block's source has moved: drag
									// position minus the grab offset minus the block's timeline in
									// point.
									TimeCode offset = TimeCode.SubTimeCode(TimeCode.SubTimeCode(a3, this.m_ActionObject.OffsetIRQ), bSlipSlide.IRQIn);
									TimeCode timeCode13 = new TimeCode(this.m_model.TimeLine.Format);
									// The source limits are moved back by the offset so the
									// overlay shows where the whole source would lie on the
									// timeline.
									uint num41 = bSlipSlide.TC2IRQ(TimeCode.SubTimeCode(bSlipSlide.ClipLimitIn, offset));
									if (num41 == 4294967295u)
									{
										num41 = 0u;
									}
									timeCode13.SetIRQ(num41);
									TimeCode timeCode14 = new TimeCode(this.m_model.TimeLine.Format);
									num41 = bSlipSlide.TC2IRQ(TimeCode.SubTimeCode(bSlipSlide.ClipLimitOut, offset));
									if (num41 == 4294967295u)
									{
										num41 = 0u;
									}
									timeCode14.SetIRQ(num41);
									int trackOriginFromTrack4 = this.m_TleGraphics.GetTrackOriginFromTrack(bSlipSlide.Track);
									// int.MaxValue marks "no full-width band"; only clips without
									// usable limits get one.
									int num42 = 2147483647;
									int num43 = 2147483647;
									int num44 = this.m_TleZoom.WorldXToScreenX(timeCode13);
									int num45 = this.m_TleZoom.WorldXToScreenX(timeCode14);
									if (bSlipSlide.IsBlackClip || this.m_controller.TrainOnLeftChannel || this.m_controller.TrainOnRightChannel || bSlipSlide.Elem.DiffStatus.Value == 16 || bSlipSlide.ClipLimitOut.IsNull)
									{
										// The band starts and ends one RoundSize beyond the
										// control so its rounded corners stay off screen.
										num42 = -this.m_TleGraphics.RoundSize;
										num43 = this.m_DrawControl.Width + this.m_TleGraphics.RoundSize;
									}
									int num46 = this.m_TleZoom.WorldXToScreenX(bSlipSlide.IRQIn);
									int num47 = this.m_TleZoom.WorldXToScreenX(bSlipSlide.IRQIn + bSlipSlide.IRQDuration);
									// Alpha factor in quarters; it drops from 4/4 to 3/4 when the
									// full-width band is also drawn.
									int num48 = 4;
									if (num42 != 2147483647 && num43 != 2147483647)
									{
										using (SolidBrush solidBrush9 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha / 4, this.m_controller.TleConfig.ActionBlockColor)))
										{
											this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush9, null, num42, trackOriginFromTrack4, num43 - num42, this.m_TleGraphics.TrackHeights[bSlipSlide.Track]);
										}
										num48 = 3;
									}
									using (SolidBrush solidBrush10 = new SolidBrush(Color.FromArgb(num48 * this.m_controller.TleConfig.ActionBlockAlpha / 4, this.m_controller.TleConfig.ActionBlockColor)))
									{
										this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush10, null, num44, trackOriginFromTrack4, num45 - num44, this.m_TleGraphics.TrackHeights[bSlipSlide.Track]);
									}
									using (SolidBrush solidBrush11 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockAltColor)))
									{
										this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush11, null, num46, trackOriginFromTrack4, num47 - num46, this.m_TleGraphics.TrackHeights[bSlipSlide.Track]);
									}
									SizeF sizeF7 = graphics.MeasureString("00:00:00:00", this.m_TleGraphics.MainFont);
									string text6 = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(TimeCode.AddTimeCode(bSlipSlide.TCIn, offset), this.m_model.TimeLine.StartTC).ToString());
									// The in point badge sits to the left of the block's start so
									// it does not cover the out badge.
									this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, num46 - (int)sizeF7.Width, 2, (int)sizeF7.Width + 8, (int)sizeF7.Height - 1);
									this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, num46 - (int)sizeF7.Width, 2, (int)sizeF7.Width + 8, (int)sizeF7.Height - 1);
									graphics.DrawString(text6, this.m_TleGraphics.MainFont, Brushes.Black, (float)(num46 - (int)sizeF7.Width + 4), 1f);
									text6 = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(TimeCode.AddTimeCode(bSlipSlide.TCOut, offset), this.m_model.TimeLine.StartTC).ToString());
									this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, num47, 2, (int)sizeF7.Width + 8, (int)sizeF7.Height - 1);
									this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, num47, 2, (int)sizeF7.Width + 8, (int)sizeF7.Height - 1);
									graphics.DrawString(text6, this.m_TleGraphics.MainFont, Brushes.Black, (float)(num47 + 4), 1f);
								}
							}
						}
					}
					else if (this.m_Action == TleView.TleAction.Slide && this.m_ActionObject.ActionTransitionList != null)
					{
						for (int num50 = 0; num50 < this.m_ActionObject.ActionTransitionList.Length; num50++)
						{
							TleBlock bLeft3 = this.m_ActionObject.ActionTransitionList[num50].BLeft;
							TleBlock bRight3 = this.m_ActionObject.ActionTransitionList[num50].BRight;
							TleBlock bSlipSlide2 = this.m_ActionObject.ActionTransitionList[num50].BSlipSlide;
							// Each transition gives the slid block and its left and right
							// neighbours; only the left neighbour's track decides whether anything
							// is drawn.
							if (this.m_model.TimeLine.TrackList[bLeft3.Track].Active)
							{
								TimeCode a4 = this.m_ActionObject.ActionTCList[num50];
								// a5 is the new start of the slid block after removing the grab
								// offset.
								TimeCode a5 = TimeCode.SubTimeCode(a4, this.m_ActionObject.OffsetIRQ);
								Color color6 = this.m_controller.TleConfig.ActionBlockColor;
								Color altCol3 = this.m_controller.TleConfig.ActionBlockAltColor;
								int num51;
								int num52;
								int x3;
								int y2;
								int width6;
								int width7;
								int width8;
								if (this.m_ActionObject.CurrentTC != null)
								{
									num51 = this.m_TleZoom.WorldXToScreenX(bLeft3.IRQIn);
									num52 = this.m_TleZoom.WorldXToScreenX(a5 + bSlipSlide2.IRQDuration);
									x3 = this.m_TleZoom.WorldXToScreenX(a5);
									y2 = this.m_TleGraphics.GetTrackOriginFromTrack(bLeft3.Track);
									width6 = this.m_TleZoom.WorldXToPixels(TimeCode.SubTimeCode(a5, bLeft3.IRQIn));
									// The right neighbour loses or gains what the slid block
									// moves: from the slid block's new end to the neighbour's
									// current end.
									width7 = this.m_TleZoom.WorldXToPixels(TimeCode.SubTimeCode(bRight3.IRQIn + bRight3.IRQDuration, a5 + bSlipSlide2.IRQDuration));
									width8 = this.m_TleZoom.WorldXToPixels(bSlipSlide2.IRQDuration);
									color6 = this.m_controller.TleConfig.ActionBlockColor;
									altCol3 = this.m_controller.TleConfig.ActionBlockAltColor;
								}
								else
								{
									num51 = this.m_TleZoom.WorldXToScreenX(bLeft3.IRQIn);
									num52 = this.m_TleZoom.WorldXToScreenX(bRight3.IRQIn);
									x3 = this.m_TleZoom.WorldXToScreenX(bSlipSlide2.IRQIn);
									y2 = this.m_TleGraphics.GetTrackOriginFromTrack(bLeft3.Track);
									width6 = this.m_TleZoom.WorldXToPixels(bLeft3.IRQDuration);
									width7 = this.m_TleZoom.WorldXToPixels(bRight3.IRQDuration);
									width8 = this.m_TleZoom.WorldXToPixels(bSlipSlide2.IRQDuration);
									color6 = this.m_controller.TleConfig.ActionBlockErrorColor;
									altCol3 = this.m_controller.TleConfig.ActionBlockErrorColor;
								}
								using (SolidBrush solidBrush12 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, color6)))
								{
									using (SolidBrush solidBrush13 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, altCol3)))
									{
										this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush13, null, num51, y2, width6, this.m_TleGraphics.TrackHeights[bLeft3.Track]);
										this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush13, null, num52, y2, width7, this.m_TleGraphics.TrackHeights[bLeft3.Track]);
										this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush12, null, x3, y2, width8, this.m_TleGraphics.TrackHeights[bLeft3.Track]);
										if (this.m_ActionObject.CurrentTC != null)
										{
											TimeCode timeCodeSlide;
											int trackSlide;
											this.m_TleZoom.ScreenToWorld(x3, y2, out timeCodeSlide, out trackSlide);
											TimeCode timeCodeRight;
											int trackRight;
											this.m_TleZoom.ScreenToWorld(num52, y2, out timeCodeRight, out trackRight);
											if (!bLeft3.IsBlackClip)
											{
												string str5 = bLeft3.ElementName;
												while (graphics.MeasureString(str5, this.m_TleGraphics.BlockFont).Width > (float)(width6 - 4) && str5.Length > 3)
												{
													str5 = str5.Substring(0, str5.Length - 4) + "...";
												}
												graphics.DrawString(str5, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(num51 + 4), (float)(y2 + 4));
												str5 = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(bLeft3.IRQIn, this.m_model.TimeLine.StartTC).ToString());
												while (graphics.MeasureString(str5, this.m_TleGraphics.BlockFont).Width > (float)(width6 - 4) && str5.Length > 3)
												{
													str5 = str5.Substring(0, str5.Length - 4) + "...";
												}
												graphics.DrawString(str5, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(num51 + 4), (float)(y2 + this.m_TleGraphics.Tracks[trackSlide].Height - this.m_TleGraphics.BlockFont.Height - 2));
												int num53 = Convert.ToInt32(graphics.MeasureString(str5, this.m_TleGraphics.BlockFont).Width);
												str5 = TimeLineUtil.ReplaceNullTCString(TimeCode.SubTimeCode(a5, bLeft3.IRQIn).ToString());
												while (graphics.MeasureString(str5, this.m_TleGraphics.BlockFont).Width > (float)(width6 - 4 - num53) && str5.Length > 3)
												{
													str5 = str5.Substring(0, str5.Length - 4) + "...";
												}
												graphics.DrawString(str5, this.m_TleGraphics.BlockFont, Brushes.Black, (float)num51 + (float)width6 - graphics.MeasureString(str5, this.m_TleGraphics.BlockFont).Width - 4f, (float)(y2 + this.m_TleGraphics.Tracks[trackSlide].Height - this.m_TleGraphics.BlockFont.Height - 2));
											}
											if (!bRight3.IsBlackClip)
											{
												string str5 = bRight3.ElementName;
												while (graphics.MeasureString(str5, this.m_TleGraphics.BlockFont).Width > (float)(width7 - 4) && str5.Length > 3)
												{
													str5 = str5.Substring(0, str5.Length - 4) + "...";
												}
												graphics.DrawString(str5, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(num52 + 4), (float)(y2 + 4));
												str5 = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(timeCodeRight, this.m_model.TimeLine.StartTC).ToString());
												while (graphics.MeasureString(str5, this.m_TleGraphics.BlockFont).Width > (float)(width7 - 4) && str5.Length > 3)
												{
													str5 = str5.Substring(0, str5.Length - 4) + "...";
												}
												graphics.DrawString(str5, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(num52 + 4), (float)(y2 + this.m_TleGraphics.Tracks[trackSlide].Height - this.m_TleGraphics.BlockFont.Height - 2));
												int num53 = Convert.ToInt32(graphics.MeasureString(str5, this.m_TleGraphics.BlockFont).Width);
												// Remaining duration of the right neighbour after
												// the slide, signed then shown without sign.
												long num54 = (long)(bRight3.IRQIn.Units + bRight3.FieldDuration.Units - (a5.Units + bSlipSlide2.FieldDuration.Units));
												str5 = TimeLineUtil.ReplaceNullTCString(TimeCode.CreateFromUnits((ulong)Math.Abs(num54)).ToString());
												while (graphics.MeasureString(str5, this.m_TleGraphics.BlockFont).Width > (float)(width7 - 4 - num53) && str5.Length > 3)
												{
													str5 = str5.Substring(0, str5.Length - 4) + "...";
												}
												graphics.DrawString(str5, this.m_TleGraphics.BlockFont, Brushes.Black, (float)num52 + (float)width7 - graphics.MeasureString(str5, this.m_TleGraphics.BlockFont).Width - 4f, (float)(y2 + this.m_TleGraphics.Tracks[trackSlide].Height - this.m_TleGraphics.BlockFont.Height - 2));
											}
											// The slid block's labels are gated on the right
											// neighbour being a non-black clip.
											if (!bRight3.IsBlackClip)
											{
												string str5 = bSlipSlide2.ElementName;
												while (graphics.MeasureString(str5, this.m_TleGraphics.BlockFont).Width > (float)(width8 - 4) && str5.Length > 3)
												{
													str5 = str5.Substring(0, str5.Length - 4) + "...";
												}
												graphics.DrawString(str5, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(x3 + 4), (float)(y2 + 4));
												str5 = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(timeCodeSlide, this.m_model.TimeLine.StartTC).ToString());
												while (graphics.MeasureString(str5, this.m_TleGraphics.BlockFont).Width > (float)(width8 - 4) && str5.Length > 3)
												{
													str5 = str5.Substring(0, str5.Length - 4) + "...";
												}
												graphics.DrawString(str5, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(x3 + 4), (float)(y2 + this.m_TleGraphics.Tracks[trackSlide].Height - this.m_TleGraphics.BlockFont.Height - 2));
												int num53 = Convert.ToInt32(graphics.MeasureString(str5, this.m_TleGraphics.BlockFont).Width);
												str5 = bSlipSlide2.FieldDuration.ToString();
												while (graphics.MeasureString(str5, this.m_TleGraphics.BlockFont).Width > (float)(width8 - 4 - num53) && str5.Length > 3)
												{
													str5 = str5.Substring(0, str5.Length - 4) + "...";
												}
												graphics.DrawString(str5, this.m_TleGraphics.BlockFont, Brushes.Black, (float)x3 + (float)width8 - graphics.MeasureString(str5, this.m_TleGraphics.BlockFont).Width - 4f, (float)(y2 + this.m_TleGraphics.Tracks[trackSlide].Height - this.m_TleGraphics.BlockFont.Height - 2));
											}
											string str6 = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(this.m_model.TimeLine.StartTC, a5).ToString());
											SizeF sizeF8 = graphics.MeasureString("-00:00:00:00", this.m_TleGraphics.MainFont);
											this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, x3, 2, (int)sizeF8.Width + 8, (int)sizeF8.Height - 1);
											this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, x3, 2, (int)sizeF8.Width + 8, (int)sizeF8.Height - 1);
											graphics.DrawString(str6, this.m_TleGraphics.MainFont, Brushes.Black, (float)(x3 + 4), 1f);
											str6 = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(this.m_model.TimeLine.StartTC, TimeCode.AddTimeCode(a5, bSlipSlide2.IRQDuration)).ToString());
											sizeF8 = graphics.MeasureString("-00:00:00:00", this.m_TleGraphics.MainFont);
											this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, num52, 2, (int)sizeF8.Width + 8, (int)sizeF8.Height - 1);
											this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, num52, 2, (int)sizeF8.Width + 8, (int)sizeF8.Height - 1);
											graphics.DrawString(str6, this.m_TleGraphics.MainFont, Brushes.Black, (float)(num52 + 4), 1f);
											using (Pen pen10 = new Pen(this.m_controller.TleConfig.InsertLineColor, (float)this.m_controller.TleConfig.InsertLineWidth))
											{
												graphics.DrawLine(pen10, x3, y2, x3, y2 + this.m_TleGraphics.TrackHeights[bLeft3.Track]);
												graphics.DrawLine(pen10, x3 - 5, y2, x3 + 5, y2);
												graphics.DrawLine(pen10, x3 - 5, y2 + this.m_TleGraphics.TrackHeights[bLeft3.Track], x3 + 5, y2 + this.m_TleGraphics.TrackHeights[bLeft3.Track]);
												graphics.DrawLine(pen10, num52, y2, num52, y2 + this.m_TleGraphics.TrackHeights[bLeft3.Track]);
												graphics.DrawLine(pen10, num52 - 5, y2, num52 + 5, y2);
												graphics.DrawLine(pen10, num52 - 5, y2 + this.m_TleGraphics.TrackHeights[bLeft3.Track], num52 + 5, y2 + this.m_TleGraphics.TrackHeights[bLeft3.Track]);
											}
										}
									}
								}
							}
						}
					}
					if (this.m_Action == TleView.TleAction.SelectionBox && this.m_ActionObject != null && this.m_ActionObject.ActionPoint != Point.Empty)
					{
						// The selection box is anchored at the start timecode turned back into
						// screen X, so the anchor follows scrolling and zoom.
						Point point3 = new Point(this.m_TleZoom.WorldXToScreenX(this.m_ActionObject.ActionTCList[0]), this.m_ActionObject.ActionPoint.Y);
						Rectangle rect2 = default(Rectangle);
						// The rectangle is normalized so width and height stay non-negative in
						// whichever direction the mouse was dragged.
						if (point3.X > point.X)
						{
							rect2.X = point.X;
							rect2.Width = point3.X - point.X;
						}
						else
						{
							rect2.X = point3.X;
							rect2.Width = point.X - point3.X;
						}
						if (point3.Y > point.Y)
						{
							rect2.Y = point.Y;
							rect2.Height = point3.Y - point.Y;
						}
						else
						{
							rect2.Y = point3.Y;
							rect2.Height = point.Y - point3.Y;
						}
						using (Pen pen11 = new Pen(Color.Black))
						{
							pen11.DashStyle = DashStyle.Dash;
							graphics.DrawRectangle(pen11, rect2);
						}
					}
					if (this.m_Action == TleView.TleAction.ViewBounds && this.m_ActionObject != null)
					{
						TleBlock tleBlock3 = this.m_ActionObject.ActionObjectList[0];
						TimeCode timeCode16 = new TimeCode(this.m_model.TimeLine.Format);
						uint num55 = tleBlock3.TC2IRQ(tleBlock3.ClipLimitIn);
						if (num55 == 4294967295u)
						{
							num55 = 0u;
						}
						timeCode16.SetIRQ(num55);
						TimeCode timeCode17 = new TimeCode(this.m_model.TimeLine.Format);
						num55 = tleBlock3.TC2IRQ(tleBlock3.ClipLimitOut);
						if (num55 == 4294967295u)
						{
							num55 = 0u;
						}
						timeCode17.SetIRQ(num55);
						int trackOriginFromTrack5 = this.m_TleGraphics.GetTrackOriginFromTrack(tleBlock3.Track);
						int num56;
						int num57;
						// Clips without usable limits show their range across the whole view.
						if (tleBlock3.IsBlackClip || tleBlock3.Elem.DiffStatus.Value == 16 || tleBlock3.ClipLimitOut.IsNull)
						{
							num56 = 0;
							num57 = this.m_DrawControl.Width;
						}
						else
						{
							num56 = this.m_TleZoom.WorldXToScreenX(timeCode16);
							num57 = this.m_TleZoom.WorldXToScreenX(timeCode17);
						}
						int num58 = this.m_TleZoom.WorldXToScreenX(tleBlock3.IRQIn);
						int num59 = this.m_TleZoom.WorldXToScreenX(tleBlock3.IRQIn + tleBlock3.IRQDuration);
						using (SolidBrush solidBrush14 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockColor)))
						{
							this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush14, null, num56, trackOriginFromTrack5, num57 - num56, this.m_TleGraphics.TrackHeights[tleBlock3.Track]);
						}
						using (SolidBrush solidBrush15 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockAltColor)))
						{
							this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush15, null, num58, trackOriginFromTrack5, num59 - num58, this.m_TleGraphics.TrackHeights[tleBlock3.Track]);
						}
						string str7 = "TCIN " + TimeLineUtil.ReplaceNullTCString(tleBlock3.TCIn.ToString());
						SizeF sizeF9 = graphics.MeasureString(str7, this.m_TleGraphics.BlockFont);
						while (sizeF9.Width > (float)(num59 - num58 - 4) && str7.Length > 3)
						{
							str7 = str7.Substring(0, str7.Length - 4) + "...";
							sizeF9 = graphics.MeasureString(str7, this.m_TleGraphics.BlockFont);
						}
						graphics.DrawString(str7, this.m_TleGraphics.BlockFont, Brushes.White, (float)(num58 + 1), (float)(trackOriginFromTrack5 + 1));
						str7 = "TCOUT " + TimeLineUtil.ReplaceNullTCString(tleBlock3.TCOut.ToString());
						SizeF sizeF10 = graphics.MeasureString(str7, this.m_TleGraphics.BlockFont);
						// The out label is trimmed to the space left after the measured in label.
						while (sizeF10.Width > (float)(num59 - num58) - sizeF9.Width && str7.Length > 3)
						{
							str7 = str7.Substring(0, str7.Length - 4) + "...";
							sizeF10 = graphics.MeasureString(str7, this.m_TleGraphics.BlockFont);
						}
						graphics.DrawString(str7, this.m_TleGraphics.BlockFont, Brushes.White, (float)(num59 - (int)sizeF10.Width - 1), (float)(trackOriginFromTrack5 + 1));
						str7 = tleBlock3.ElementName;
						SizeF sizeF11 = graphics.MeasureString(str7, this.m_TleGraphics.BlockFont);
						while (sizeF11.Width > (float)(num59 - num58 - 4) && str7.Length > 3)
						{
							str7 = str7.Substring(0, str7.Length - 4) + "...";
							sizeF11 = graphics.MeasureString(str7, this.m_TleGraphics.BlockFont);
						}
						graphics.DrawString(str7, this.m_TleGraphics.BlockFont, Brushes.White, (float)(num58 + 1), (float)(trackOriginFromTrack5 + 1 + (int)sizeF10.Height));
						str7 = tleBlock3.Elem.LsmID.Value;
						sizeF10 = graphics.MeasureString(str7, this.m_TleGraphics.BlockFont);
						while (sizeF10.Width > (float)(num59 - num58) - sizeF11.Width && str7.Length > 3)
						{
							str7 = str7.Substring(0, str7.Length - 4) + "...";
							sizeF10 = graphics.MeasureString(str7, this.m_TleGraphics.BlockFont);
						}
						graphics.DrawString(str7, this.m_TleGraphics.BlockFont, Brushes.White, (float)(num59 - (int)sizeF10.Width - 1), (float)(trackOriginFromTrack5 + 1 + (int)sizeF10.Height));
					}
					// Audio level overlays only apply in full-track centered waveform mode with
					// the cursor below the track area start.
					if (point.Y > this.m_TleGraphics.TrackAreaStart && this.m_FullTrack != -1 && this.m_FullTrackMode == TleFullTrackMode.CenteredAudioWaveform)
					{
						if (this.m_Action == TleView.TleAction.MoveTagAudioLevelBetweenInOut || this.m_Action == TleView.TleAction.MoveTagAudioLevelLine)
						{
							using (SolidBrush solidBrush16 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockColor)))
							{
								// CurrentY is used here as a level value in hundredths of a dB;
								// example: 250 gives 2.50 dB.
								float num60 = (float)this.m_ActionObject.CurrentY / 100f;
								List<TleNewTagInfo> newTagInfosBetweenMarks;
								if (this.m_Action == TleView.TleAction.MoveTagAudioLevelBetweenInOut)
								{
									newTagInfosBetweenMarks = this.GetNewTagInfosBetweenMarks(this.m_ActionObject.TimelineTags, this.m_ActionObject.ActionObjectList, num60, this.m_FullTrack, this.m_model.TimeLine.MarkINTC, this.m_model.TimeLine.MarkOUTTC);
								}
								else
								{
									// A line edit needs the two tags that bound the segment and a
									// source block; otherwise nothing is drawn.
									if (this.m_ActionObject.TimelineTags.Count < 2 || this.m_ActionObject.ActionObjectList.Count < 1)
									{
										return false;
									}
									TimeCode timeCode18 = new TimeCode(this.m_model.TimeLine.Format);
									TimeCode timeCode19 = new TimeCode(this.m_model.TimeLine.Format);
									// Tag offsets are relative to the block's TC in and are
									// converted back to timeline positions.
									timeCode18.SetIRQ(this.m_ActionObject.ActionObjectList[0].TC2IRQ(this.m_ActionObject.ActionObjectList[0].TCIn + (long)this.m_ActionObject.TimelineTags[0].tag.Offset.Value));
									timeCode19.SetIRQ(this.m_ActionObject.ActionObjectList[0].TC2IRQ(this.m_ActionObject.ActionObjectList[0].TCIn + (long)this.m_ActionObject.TimelineTags[1].tag.Offset.Value));
									newTagInfosBetweenMarks = this.GetNewTagInfosBetweenMarks(this.m_ActionObject.TimelineTags, this.m_ActionObject.ActionObjectList, num60, this.m_FullTrack, timeCode18, timeCode19);
								}
								using (Pen pen12 = new Pen(solidBrush16))
								{
									for (int num61 = 0; num61 < newTagInfosBetweenMarks.Count; num61++)
									{
										// A point sitting exactly at the end of the block that is
										// not the last stored tag only draws a flat line at the
										// previous level, with no dot or label.
										if (newTagInfosBetweenMarks[num61].Offset == newTagInfosBetweenMarks[num61].SourceBlock.FieldDuration.ToIRQ() && ((newTagInfosBetweenMarks[num61].SourceBlock.Elem.TagsLevelIn.Count > 0 && (int)newTagInfosBetweenMarks[num61].SourceBlock.Elem.TagsLevelIn[newTagInfosBetweenMarks[num61].SourceBlock.Elem.TagsLevelIn.Count - 1].Offset != (long)((ulong)newTagInfosBetweenMarks[num61].Offset)) || newTagInfosBetweenMarks[num61].SourceBlock.Elem.TagsLevelIn.Count == 0))
										{
											if (num61 > 0)
											{
												graphics.DrawLine(pen12, newTagInfosBetweenMarks[num61 - 1].GraphPos.X, newTagInfosBetweenMarks[num61 - 1].GraphPos.Y, newTagInfosBetweenMarks[num61].GraphPos.X, newTagInfosBetweenMarks[num61 - 1].GraphPos.Y);
											}
										}
										else if (newTagInfosBetweenMarks[num61].Offset != 0u || newTagInfosBetweenMarks[num61].ParamValue != 0 || (newTagInfosBetweenMarks[num61].SourceBlock.Elem.TagsLevelIn.Count > 0 && (int)newTagInfosBetweenMarks[num61].SourceBlock.Elem.TagsLevelIn[0].Offset == (long)((ulong)newTagInfosBetweenMarks[num61].Offset)))
										{
											this.m_TleGraphics.DrawDot(graphics, this.m_controller.TleConfig.DotHalfSize, newTagInfosBetweenMarks[num61].GraphPos.X, newTagInfosBetweenMarks[num61].GraphPos.Y, solidBrush16);
											// ParamValue is in hundredths of a dB.
											float num62 = (float)newTagInfosBetweenMarks[num61].ParamValue / 100f;
											string text7 = num62.ToString("F2") + " dB";
											SizeF sizeF12 = graphics.MeasureString(text7, this.m_TleGraphics.MainFont);
											this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, (int)newTagInfosBetweenMarks[num61].GraphPos.X, (int)newTagInfosBetweenMarks[num61].GraphPos.Y - (int)sizeF12.Height, (int)(sizeF12.Width + 8f), (int)(sizeF12.Height - 1f));
											this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, (int)newTagInfosBetweenMarks[num61].GraphPos.X, (int)newTagInfosBetweenMarks[num61].GraphPos.Y - (int)sizeF12.Height, (int)(sizeF12.Width + 8f), (int)(sizeF12.Height - 1f));
											graphics.DrawString(text7, this.m_TleGraphics.MainFont, Brushes.Black, (float)((int)newTagInfosBetweenMarks[num61].GraphPos.X), (float)((int)newTagInfosBetweenMarks[num61].GraphPos.Y - (int)sizeF12.Height));
											if (num61 > 0)
											{
												graphics.DrawLine(pen12, newTagInfosBetweenMarks[num61 - 1].GraphPos, newTagInfosBetweenMarks[num61].GraphPos);
											}
										}
									}
								}
							}
						}
						else if (this.m_Action == TleView.TleAction.MoveTagAudioLevel)
						{
							// Vertical scale in pixels per level unit; AudioRangesPerTrack X is
							// the lowest level and Y the highest.
							int num63 = this.AudioRangesPerTrack[this.m_FullTrack].Y - this.AudioRangesPerTrack[this.m_FullTrack].X;
							float num64 = (float)this.m_TleGraphics.FullTrack.Height / (float)num63;
							float num65 = (float)this.m_ActionObject.CurrentY / 100f;
							int num66 = -1;
							int num67 = -1;
							uint num68 = 4294967295u;
							uint num69 = 4294967295u;
							PointF point4 = new PointF(float.NaN, float.NaN);
							PointF point5 = new PointF(float.NaN, float.NaN);
							float num70 = -1f;
							float num71 = -1f;
							for (int num72 = 0; num72 < this.m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn.Count; num72++)
							{
								// Finds the moved tag by offset to get its neighbours; if it is
								// not found both stay -1 and the segment runs from offset 0 at 0
								// dB.
								if (this.m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn[num72].Offset.Value == this.m_ActionObject.TimelineTag.Offset.Value)
								{
									num66 = num72 - 1;
									num67 = num72 + 1;
									break;
								}
							}
							if (num66 != -1)
							{
								num68 = (uint)this.m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn[num66].Offset.Value;
								// The neighbour level is stored as two bytes of a 16-bit value in
								// hundredths of a dB.
								num70 = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[]
								{
									this.m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn[num66].Param[0],
									this.m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn[num66].Param[1]
								}) / 100f;
							}
							else
							{
								num68 = 0u;
								num70 = 0f;
							}
							if (num67 != -1 && num67 < this.m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn.Count)
							{
								num69 = (uint)this.m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn[num67].Offset.Value;
								num71 = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[]
								{
									this.m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn[num67].Param[0],
									this.m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn[num67].Param[1]
								}) / 100f;
							}
							else
							{
								// With no following tag the line runs flat at the new level to the
								// end of the block.
								num69 = this.m_ActionObject.ActionObjectList[0].FieldDuration.ToIRQ();
								num71 = num65;
							}
							float num73 = (float)this.m_TleZoom.WorldXToScreenX(this.m_ActionObject.ActionObjectList[0].TC2IRQ(this.m_ActionObject.ActionObjectList[0].TCIn + (long)num68));
							// Higher levels sit higher on screen, so Y is measured down from the
							// top of the range.
							float num74 = ((float)this.AudioRangesPerTrack[this.m_FullTrack].Y - num70) * num64 + this.m_TleGraphics.TrackAreaStart;
							point4 = new PointF(num73, num74);
							num73 = (float)this.m_TleZoom.WorldXToScreenX(this.m_ActionObject.ActionObjectList[0].TC2IRQ(this.m_ActionObject.ActionObjectList[0].TCIn + (long)num69));
							num74 = ((float)this.AudioRangesPerTrack[this.m_FullTrack].Y - num71) * num64 + this.m_TleGraphics.TrackAreaStart;
							point5 = new PointF(num73, num74);
							using (SolidBrush solidBrush17 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockColor)))
							{
								num73 = (float)this.m_TleZoom.WorldXToScreenX(this.m_ActionObject.CurrentTC);
								num74 = ((float)this.AudioRangesPerTrack[this.m_FullTrack].Y - num65) * num64 + this.m_TleGraphics.TrackAreaStart;
								PointF point6 = new PointF(num73, num74);
								using (Pen pen13 = new Pen(solidBrush17))
								{
									graphics.DrawLine(pen13, point4, point6);
									graphics.DrawLine(pen13, point6, point5);
								}
								this.m_TleGraphics.DrawDot(graphics, this.m_controller.TleConfig.DotHalfSize, num73, num74, solidBrush17);
								string text8 = num65.ToString("F2") + " dB";
								SizeF sizeF13 = graphics.MeasureString(text8, this.m_TleGraphics.MainFont);
								this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, point.X, point.Y - (int)sizeF13.Height, (int)(sizeF13.Width + 8f), (int)(sizeF13.Height - 1f));
								this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, point.X, point.Y - (int)sizeF13.Height, (int)(sizeF13.Width + 8f), (int)(sizeF13.Height - 1f));
								graphics.DrawString(text8, this.m_TleGraphics.MainFont, Brushes.Black, (float)point.X, (float)(point.Y - (int)sizeF13.Height));
								text8 = TimeLineUtil.ReplaceNullTCString(this.m_ActionObject.CurrentTC.ToString());
								sizeF13 = graphics.MeasureString("00:00:00:00", this.m_TleGraphics.MainFont);
								this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, point.X, 2, (int)(sizeF13.Width + 8f), (int)(sizeF13.Height - 1f));
								this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, point.X, 2, (int)(sizeF13.Width + 8f), (int)(sizeF13.Height - 1f));
								graphics.DrawString(text8, this.m_TleGraphics.MainFont, Brushes.Black, (float)(point.X + 4), 1f);
							}
						}
						else if (this.m_Action == TleView.TleAction.None)
						{
							// With no action the level under the cursor is shown; a hovered tag
							// replaces it with its stored level.
							double num75 = this.Get_volume_dB_at_Y(point.Y, this.m_FullTrack);
							string text9 = num75.ToString("F2") + " dB";
							SizeF sizeF14 = graphics.MeasureString(text9, this.m_TleGraphics.MainFont);
							this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, point.X, 2, (int)(sizeF14.Width + 8f), (int)(sizeF14.Height - 1f));
							this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, point.X, 2, (int)(sizeF14.Width + 8f), (int)(sizeF14.Height - 1f));
							graphics.DrawString(text9, this.m_TleGraphics.MainFont, Brushes.Black, (float)(point.X + 4), 1f);
							if (this.m_ActionObject != null && this.m_ActionObject.TimelineTag != null)
							{
								num75 = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[]
								{
									this.m_ActionObject.TimelineTag.Param[0],
									this.m_ActionObject.TimelineTag.Param[1]
								}) / 100.0;
								// The debug panel stacks four lines to the right of the cursor,
								// one text height apart.
								if (TleConfig.DEBUG_INFOS)
								{
									TimeCode timeCode20 = new TimeCode(this.m_model.TimeLine.Format);
									timeCode20.SetIRQ((uint)this.m_ActionObject.TimelineTag.IRQIn);
									// Takes the first track in the tag's track mask and the block
									// at the tag's position there.
									TleBlock tleBlock4 = this.m_model.TimeLine.TrackList[TimeLineUtil.FromTracks(this.m_ActionObject.TimelineTag.TrackNum.Value)[0]].GetBlockAtTC(timeCode20);
									TimeCode timeCode21 = tleBlock4.TCIn + (long)this.m_ActionObject.TimelineTag.Offset.Value;
									TimeCode timeCode22 = new TimeCode(this.m_model.TimeLine.Format);
									timeCode22.SetIRQ(tleBlock4.TC2IRQ(timeCode21));
									string text10 = num75.ToString("F2") + " dB";
									string str8 = "Off: " + this.m_ActionObject.TimelineTag.Offset.Value;
									string str9 = "TC: " + timeCode21;
									string str10 = "IRQ: " + timeCode22;
									sizeF14 = graphics.MeasureString(str10 + " ", this.m_TleGraphics.MainFont);
									int num76 = -(int)sizeF14.Height;
									int num77 = 4;
									this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, point.X + this.Cursor.Size.Width, point.Y + num76, (int)(sizeF14.Width + 8f), (int)(sizeF14.Height * (float)num77 - 1f));
									this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, point.X + this.Cursor.Size.Width, point.Y + num76, (int)(sizeF14.Width + 8f), (int)(sizeF14.Height * (float)num77 - 1f));
									graphics.DrawString(text10, this.m_TleGraphics.MainFont, Brushes.Black, (float)(point.X + this.Cursor.Size.Width), (float)(point.Y + num76));
									num76 += (int)sizeF14.Height;
									graphics.DrawString(str8, this.m_TleGraphics.MainFont, Brushes.Black, (float)(point.X + this.Cursor.Size.Width), (float)(point.Y + num76));
									num76 += (int)sizeF14.Height;
									graphics.DrawString(str9, this.m_TleGraphics.MainFont, Brushes.Black, (float)(point.X + this.Cursor.Size.Width), (float)(point.Y + num76));
									num76 += (int)sizeF14.Height;
									graphics.DrawString(str10, this.m_TleGraphics.MainFont, Brushes.Black, (float)(point.X + this.Cursor.Size.Width), (float)(point.Y + num76));
								}
								else
								{
									text9 = num75.ToString("F2") + " dB";
									sizeF14 = graphics.MeasureString(text9, this.m_TleGraphics.MainFont);
									this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, point.X, point.Y - (int)sizeF14.Height, (int)(sizeF14.Width + 8f), (int)(sizeF14.Height - 1f));
									this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, point.X, point.Y - (int)sizeF14.Height, (int)(sizeF14.Width + 8f), (int)(sizeF14.Height - 1f));
									graphics.DrawString(text9, this.m_TleGraphics.MainFont, Brushes.Black, (float)point.X, (float)(point.Y - (int)sizeF14.Height));
								}
							}
						}
					}
					if (this.m_Action == TleView.TleAction.MoveGPITag)
					{
						// All selected markers move by the same drag delta, so they keep their
						// spacing.
						TimeCode timeCode23 = TimeCode.SubTimeCode(this.m_ActionObject.CurrentTC, this.m_ActionObject.OffsetIRQ);
						Color col = Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockColor);
						TleTagSelection[] array;
						if (this.m_LocatorsGpiSwitcherValue)
						{
							array = this.m_controller.TleModeManager.SelectedLocators;
						}
						else
						{
							array = this.m_controller.TleModeManager.SelectedGPITags;
						}
						TleTagSelection[] array2 = array;
						for (int num78 = 0; num78 < array2.Length; num78++)
						{
							TleTagSelection tleTagSelection = array2[num78];
							TimeCode timeCode24 = new TimeCode(this.m_model.TimeLine.Format);
							timeCode24.SetIRQ(tleTagSelection.block.TC2IRQ(tleTagSelection.block.TCIn + (long)((int)tleTagSelection.tag.Offset)));
							timeCode24 = TimeCode.AddTimeCode(timeCode24, timeCode23);
							// The label is the marker's new offset in its block, in IRQ units.
							string text11 = TimeCode.SubTimeCode(tleTagSelection.block.IRQ2TC(timeCode24.ToIRQ()), tleTagSelection.block.TCIn).ToIRQ().ToString();
							int num79 = this.m_TleZoom.WorldXToScreenX(timeCode24);
							// Markers are drawn only within 10 px of the visible width, so those
							// at the edges stay visible.
							if (num79 > -10 && num79 < this.m_DrawControl.Width + 10)
							{
								if (this.m_LocatorsGpiSwitcherValue)
								{
									this.m_TleGraphics.DrawMarker(graphics, timeCode24, num79, text11, col, true);
								}
								else
								{
									this.m_TleGraphics.DrawMarker(graphics, timeCode24, num79, text11, col);
								}
							}
						}
					}
				}
				// Reaching here means the Effects bitmap holds a complete overlay for this frame;
				// callers compose it over the static layers.
				return true;
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(this.m_LogType, e);
				return false;
			}
		}
	}
}
