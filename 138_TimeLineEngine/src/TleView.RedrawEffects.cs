/*
 * Renders the timeline view's transient overlay. Each call clears the Effects bitmap and repaints
 * several layers: the cursor timecode badge, the ghost blocks, labels and insert markers of
 * whatever drag or edit is in progress, the selection box, clip-limit bounds, audio level tag
 * feedback and moved GPI or locator markers. I_RedrawEffects reads the kind of action from
 * m_Action and its details from m_ActionObject. It turns timecodes into pixels through m_TleZoom
 * and track indices into pixel rows through m_TleGraphics, and takes colours, alpha and pen widths
 * from the controller's TleConfig. Nothing here copies the bitmap to the screen; the method only
 * fills it and reports false or true.
 */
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
		/// Rebuilds the overlay from scratch. Most branches are independent and keyed on m_Action.
		/// First comes the cursor badge, then one of drag-drop, asset drag, resize right, resize
		/// left, roll, slip or slide. After that come the selection box, view bounds, audio level
		/// feedback and the GPI tag move. Several early returns give false after the bitmap has
		/// already been cleared, leaving it blank or holding only the cursor badge.
		/// </summary>
		private bool I_RedrawEffects()
		{
			try
			{
				// Without a timeline there are no tracks or start timecode to draw against.
				// Returning here happens before the clear, so the Effects bitmap keeps whatever it
				// held.
				if (this.m_model.TimeLine == null)
				{
					return false;
				}
				// Snap mode is read once. The asset-drag branch may switch this local copy to
				// NoSnap without touching the view's own setting.
				TleView.SnapMode currentSnapMode = this.GetCurrentSnapMode();
				// Mouse position in the draw control's client coordinates. It places the cursor
				// badge, the moving corner of the selection box and the audio level badges.
				Point point = this.m_DrawControl.PointToClient(Control.MousePosition);
				this.PointToClient(Control.MousePosition);
				// The Graphics wraps the m_TleGraphics.Effects bitmap and is disposed on every
				// exit from this block, early returns and exceptions included.
				using (Graphics graphics = Graphics.FromImage(this.m_TleGraphics.Effects))
				{
					// A transparent clear lets the overlay sit over the timeline, and discards
					// everything drawn on the previous call.
					graphics.Clear(Color.Transparent);
					TimeCode a;
					TimeCode rightZoomPoint;
					// Only the left zoom point a is used afterwards, as the base for turning block
					// durations into screen widths.
					this.m_TleZoom.GetZoomPoints(out a, out rightZoomPoint);
					// The cursor badge appears only while the mouse is higher than TLHeight pixels
					// from the top and no GPI tag is being moved.
					if (point.Y < this.m_TleGraphics.TLHeight && this.m_Action != TleView.TleAction.MoveGPITag)
					{
						// Besides drawing, this stores the timeline-relative position under the
						// mouse in the model through SetEven, so a redraw changes model state.
						TimeCode even = this.m_TleZoom.ScreenXToWorldX(point.X);
						this.m_model.SetEven(even);
						// The stored position is relative to the timeline start; adding StartTC
						// gives the absolute timecode that is displayed.
						string cursorTCText = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(even, this.m_model.TimeLine.StartTC).ToString());
						// The badge is sized from a fixed template string, so its box keeps the
						// same size whatever digits it holds. The box is 8 px wider than the text
						// and 1 px shorter.
						SizeF badgeSize = graphics.MeasureString("00:00:00:00", this.m_TleGraphics.MainFont);
						// Drawn twice: first filled white with no pen, then outlined with a black
						// pen and no brush. The text goes on top at x + 4.
						this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, point.X, 2, (int)(badgeSize.Width + 8f), (int)(badgeSize.Height - 1f));
						this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, point.X, 2, (int)(badgeSize.Width + 8f), (int)(badgeSize.Height - 1f));
						graphics.DrawString(cursorTCText, this.m_TleGraphics.MainFont, Brushes.Black, (float)(point.X + 4), 1f);
					}
					// Drag-drop ghosts: one translucent block per dragged block, placed at the
					// matching entry of ActionTCList and moved down by TrackOffset tracks.
					if (this.m_Action == TleView.TleAction.DragDrop && this.m_ActionObject != null)
					{
						this.GetMoveType(this.m_ActionObject);
						// CurrentY equal to the empty point's Y means the drag has no target row.
						// The method returns false with only the cursor badge drawn.
						if (this.m_ActionObject.CurrentY == TleUtil.EmptyPoint.Y)
						{
							return false;
						}
						for (int i = 0; i < this.m_ActionObject.ActionObjectList.Count; i++)
						{
							TleBlock tleBlock = this.m_ActionObject.ActionObjectList[i];
							// Pixel width comes from mapping the left zoom point plus the block
							// duration to a screen x, so it follows the current zoom like the
							// other widths.
							int blockWidth = this.m_TleZoom.WorldXToScreenX(a + tleBlock.IRQDuration);
							int dropTrack = 0;
							// Example: a block on track 1 dragged with TrackOffset 2 lands on
							// track 3. The range check below skips any ghost that would fall
							// before track 0 or past the last track.
							dropTrack = tleBlock.Track + this.m_ActionObject.TrackOffset;
							int trackOriginFromTrack = this.m_TleGraphics.GetTrackOriginFromTrack(dropTrack);
							if (dropTrack >= 0 && dropTrack < this.m_model.TimeLine.TrackList.Count)
							{
								SolidBrush solidBrush = null;
								// A rejected drop is filled with ActionBlockErrorColor at the same
								// alpha. In that case no labels, badge or snap marker are drawn
								// for the block.
								if (this.m_ActionObject.Error)
								{
									solidBrush = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockErrorColor));
								}
								else
								{
									solidBrush = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockColor));
								}
								int blockX = this.m_TleZoom.WorldXToScreenX(this.m_ActionObject.ActionTCList[i]);
								this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush, null, blockX, trackOriginFromTrack, blockWidth, this.m_TleGraphics.TrackHeights[dropTrack]);
								if (!this.m_ActionObject.Error)
								{
									// Black clips get no name, in-point or duration labels, but
									// they still get the top badge and a snap marker.
									string blockLabel = tleBlock.ElementName;
									if (!tleBlock.IsBlackClip)
									{
										// Truncation: each pass drops the last four characters and
										// appends "...", a net loss of one character. It stops
										// when the text fits in the block width minus 4 px or is 3
										// characters or fewer. Example: "ABCDEFGH" becomes
										// "ABCD..." and then "ABC...". Every label loop below
										// works the same way.
										while (graphics.MeasureString(blockLabel, this.m_TleGraphics.BlockFont).Width > (float)(blockWidth - 4) && blockLabel.Length > 3)
										{
											blockLabel = blockLabel.Substring(0, blockLabel.Length - 4) + "...";
										}
										graphics.DrawString(blockLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(blockX + 4), (float)(trackOriginFromTrack + 4));
										// The bottom-left label is the absolute in point at the
										// drop position. Its row is placed using the height of the
										// track at CurrentY.
										blockLabel = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(this.m_ActionObject.ActionTCList[i], this.m_model.TimeLine.StartTC).ToString());
										while (graphics.MeasureString(blockLabel, this.m_TleGraphics.BlockFont).Width > (float)(blockWidth - 4) && blockLabel.Length > 3)
										{
											blockLabel = blockLabel.Substring(0, blockLabel.Length - 4) + "...";
										}
										graphics.DrawString(blockLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(blockX + 4), (float)(trackOriginFromTrack + this.m_TleGraphics.Tracks[this.m_ActionObject.CurrentY].Height - this.m_TleGraphics.BlockFont.Height - 2));
										// The in-point text width is kept so the duration label on
										// the right gets only the room left over. Example: a 120
										// px block whose in-point text is 60 px leaves the
										// duration 56 px (120 - 4 - 60).
										int tcInLabelWidth = Convert.ToInt32(graphics.MeasureString(blockLabel, this.m_TleGraphics.BlockFont).Width);
										blockLabel = TimeLineUtil.ReplaceNullTCString(tleBlock.FieldDuration.ToString());
										while (graphics.MeasureString(blockLabel, this.m_TleGraphics.BlockFont).Width > (float)(blockWidth - 4 - tcInLabelWidth) && blockLabel.Length > 3)
										{
											blockLabel = blockLabel.Substring(0, blockLabel.Length - 4) + "...";
										}
										// Right-aligned: x is the block's right edge minus the
										// measured text width minus 4 px.
										graphics.DrawString(blockLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(blockX + blockWidth) - graphics.MeasureString(blockLabel, this.m_TleGraphics.BlockFont).Width - 4f, (float)(trackOriginFromTrack + this.m_TleGraphics.Tracks[this.m_ActionObject.CurrentY].Height - this.m_TleGraphics.BlockFont.Height - 2));
									}
									// The top badge shows the absolute in point at the ghost's x,
									// in the same template-sized box as the cursor badge.
									blockLabel = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(this.m_ActionObject.ActionTCList[i], this.m_model.TimeLine.StartTC).ToString());
									SizeF badgeSize = graphics.MeasureString("00:00:00:00", this.m_TleGraphics.MainFont);
									this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, blockX, 2, (int)badgeSize.Width + 8, (int)badgeSize.Height - 1);
									this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, blockX, 2, (int)badgeSize.Width + 8, (int)badgeSize.Height - 1);
									graphics.DrawString(blockLabel, this.m_TleGraphics.MainFont, Brushes.Black, (float)(blockX + 4), 1f);
									// A magnetized block gets an I-shaped marker in
									// InsertLineColor: a vertical stroke over the track height
									// with 10 px caps at top and bottom. SnapHead and Vertical put
									// it at the block start. SnapTail moves blockX by the block
									// width to mark the end.
									if (this.m_ActionObject.ActionMagnet[i])
									{
										if (currentSnapMode == TleView.SnapMode.SnapHead || currentSnapMode == TleView.SnapMode.Vertical)
										{
											using (Pen pen = new Pen(this.m_controller.TleConfig.InsertLineColor, (float)this.m_controller.TleConfig.InsertLineWidth))
											{
												graphics.DrawLine(pen, blockX, trackOriginFromTrack, blockX, trackOriginFromTrack + this.m_TleGraphics.TrackHeights[dropTrack]);
												graphics.DrawLine(pen, blockX - 5, trackOriginFromTrack, blockX + 5, trackOriginFromTrack);
												graphics.DrawLine(pen, blockX - 5, trackOriginFromTrack + this.m_TleGraphics.TrackHeights[dropTrack], blockX + 5, trackOriginFromTrack + this.m_TleGraphics.TrackHeights[dropTrack]);
											}
										}
										else if (currentSnapMode == TleView.SnapMode.SnapTail)
										{
											blockX += blockWidth;
											using (Pen pen2 = new Pen(this.m_controller.TleConfig.InsertLineColor, (float)this.m_controller.TleConfig.InsertLineWidth))
											{
												graphics.DrawLine(pen2, blockX, trackOriginFromTrack, blockX, trackOriginFromTrack + this.m_TleGraphics.TrackHeights[dropTrack]);
												graphics.DrawLine(pen2, blockX - 5, trackOriginFromTrack, blockX + 5, trackOriginFromTrack);
												graphics.DrawLine(pen2, blockX - 5, trackOriginFromTrack + this.m_TleGraphics.TrackHeights[dropTrack], blockX + 5, trackOriginFromTrack + this.m_TleGraphics.TrackHeights[dropTrack]);
											}
										}
									}
								}
								// The brush was not created in a using block, so it is disposed by
								// hand once the ghost is drawn.
								if (solidBrush != null)
								{
									solidBrush.Dispose();
								}
							}
						}
					}
					// skipLabels is set false before every use below, so the name and label drawing
					// inside the asset drag is never skipped by it.
					bool skipLabels = false;
					// Asset drag: the first block of ActionObjectList is ghosted at
					// ActionTCList[0] on each track that passes the checks below.
					if (this.m_Action == TleView.TleAction.DragAssetItem && this.m_ActionObject != null)
					{
						if (this.m_ActionObject.CurrentY == TleUtil.EmptyPoint.Y)
						{
							return false;
						}
						if (this.m_ActionObject.ActionTCList != null)
						{
							TleBlock draggedBlock = this.m_ActionObject.ActionObjectList[0];
							// For a block whose status value is 16 and whose TCOut is empty, tail
							// snapping is turned off for this redraw by setting the local mode to
							// NoSnap.
							if (draggedBlock.Elem.DiffStatus.Value == 16 && draggedBlock.TCOut == TimeCode.Empty && currentSnapMode == TleView.SnapMode.SnapTail)
							{
								currentSnapMode = TleView.SnapMode.NoSnap;
							}
							// Shift is subtracted only when it is positive. Example: TrackOffset 3
							// with Shift 1 gives 2, so tracks 3 and up qualify by position.
							int shiftedTrackOffset = this.m_ActionObject.TrackOffset;
							if (this.m_ActionObject.Shift > 0)
							{
								shiftedTrackOffset -= this.m_ActionObject.Shift;
							}
							for (int j = 0; j < this.m_model.TimeLine.TrackList.Count; j++)
							{
								// A track is a candidate when its index is past the shifted
								// offset, or when it is a SourceAudio track whatever its index.
								if (j > shiftedTrackOffset || this.m_model.TimeLine.TrackList[j].Type == TleTrackType.SourceAudio)
								{
									ushort trackMask = TimeLineUtil.ToTracks(j);
									// ToTracks turns the index into a mask. The AND test passes
									// only when every bit of that mask is also set in
									// TrackOffsetSource. Inactive tracks are skipped as well.
									if ((this.m_ActionObject.TrackOffsetSource & trackMask) == trackMask && this.m_model.TimeLine.TrackList[j].Active)
									{
										// Ghost x and width are the same on every qualifying
										// track; only the row origin changes with j.
										int assetWidth = this.m_TleZoom.WorldXToScreenX(a + draggedBlock.IRQDuration);
										int trackOriginFromTrack2 = this.m_TleGraphics.GetTrackOriginFromTrack(j);
										int assetX = this.m_TleZoom.WorldXToScreenX(this.m_ActionObject.ActionTCList[0]);
										// The normal ghost is drawn unless the element has status
										// value 16 and a null TCOut. That case takes the
										// open-ended branch further down.
										if (draggedBlock.Elem.DiffStatus.Value != 16 || !draggedBlock.Elem.TCOut.IsNull)
										{
											SolidBrush solidBrush2 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockColor));
											skipLabels = false;
											this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush2, null, assetX, trackOriginFromTrack2, assetWidth, this.m_TleGraphics.TrackHeights[j]);
											Bitmap bitmap = this.m_TleGraphics.Icons[2];
											// The colour of the icon's top-left pixel is made
											// transparent. This changes the shared Icons[2] bitmap
											// itself, on every redraw.
											bitmap.MakeTransparent(bitmap.GetPixel(0, 0));
											// The icon is drawn at half its pixel size. Integer
											// division truncates, so a 33 px wide icon is drawn 16
											// px wide.
											float iconWidth = (float)(bitmap.Width / 2);
											float iconHeight = (float)(bitmap.Height / 2);
											// The icon is centred in the ghost only when the
											// shifted offset is nonzero, the ghost is wider than
											// the half-size icon and the track is not SourceAudio.
											if (shiftedTrackOffset != 0 && assetWidth > iconWidth && this.m_model.TimeLine.TrackList[j].Type != TleTrackType.SourceAudio)
											{
												graphics.DrawImage(bitmap, (float)(assetX + assetWidth / 2) - iconWidth / 2f, (float)(trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j] / 2) - iconHeight / 2f, iconWidth, iconHeight);
											}
											if (!skipLabels)
											{
												string assetLabel = draggedBlock.ElementName;
												if (!draggedBlock.IsBlackClip && !skipLabels)
												{
													while (graphics.MeasureString(assetLabel, this.m_TleGraphics.BlockFont).Width > (float)(assetWidth - 4) && assetLabel.Length > 3)
													{
														assetLabel = assetLabel.Substring(0, assetLabel.Length - 4) + "...";
													}
													graphics.DrawString(assetLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(assetX + 4), (float)(trackOriginFromTrack2 + 4));
													assetLabel = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(this.m_ActionObject.ActionTCList[0], this.m_model.TimeLine.StartTC).ToString());
													while (graphics.MeasureString(assetLabel, this.m_TleGraphics.BlockFont).Width > (float)(assetWidth - 4) && assetLabel.Length > 3)
													{
														assetLabel = assetLabel.Substring(0, assetLabel.Length - 4) + "...";
													}
													graphics.DrawString(assetLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(assetX + 4), (float)(trackOriginFromTrack2 + this.m_TleGraphics.Tracks[this.m_ActionObject.CurrentY].Height - this.m_TleGraphics.BlockFont.Height - 2));
													int assetTcInWidth = Convert.ToInt32(graphics.MeasureString(assetLabel, this.m_TleGraphics.BlockFont).Width);
													assetLabel = TimeLineUtil.ReplaceNullTCString(draggedBlock.FieldDuration.ToString());
													while (graphics.MeasureString(assetLabel, this.m_TleGraphics.BlockFont).Width > (float)(assetWidth - 4 - assetTcInWidth) && assetLabel.Length > 3)
													{
														assetLabel = assetLabel.Substring(0, assetLabel.Length - 4) + "...";
													}
													graphics.DrawString(assetLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(assetX + assetWidth) - graphics.MeasureString(assetLabel, this.m_TleGraphics.BlockFont).Width - 4f, (float)(trackOriginFromTrack2 + this.m_TleGraphics.Tracks[this.m_ActionObject.CurrentY].Height - this.m_TleGraphics.BlockFont.Height - 2));
												}
												assetLabel = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(this.m_ActionObject.ActionTCList[0], this.m_model.TimeLine.StartTC).ToString());
												SizeF assetBadgeSize = graphics.MeasureString("00:00:00:00", this.m_TleGraphics.MainFont);
												this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, assetX, 2, (int)assetBadgeSize.Width + 8, (int)assetBadgeSize.Height - 1);
												this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, assetX, 2, (int)assetBadgeSize.Width + 8, (int)assetBadgeSize.Height - 1);
												graphics.DrawString(assetLabel, this.m_TleGraphics.MainFont, Brushes.Black, (float)(assetX + 4), 1f);
												// Snap markers are hidden during a three-point edit.
												// During a four-point edit they are also hidden
												// while the drop timecode lies strictly between Mark
												// IN and Mark OUT; at or outside the marks they show
												// as usual.
												if (!this.m_ActionObject.ThreePtEdit)
												{
													if (!this.m_ActionObject.FourPtEdit || this.m_ActionObject.ActionTCList[0] <= this.m_model.TimeLine.MarkINTC || this.m_ActionObject.ActionTCList[0] >= this.m_model.TimeLine.MarkOUTTC)
													{
														if (this.m_ActionObject.ActionMagnet[0])
														{
															if (currentSnapMode == TleView.SnapMode.SnapHead)
															{
																using (Pen pen3 = new Pen(this.m_controller.TleConfig.InsertLineColor, (float)this.m_controller.TleConfig.InsertLineWidth))
																{
																	graphics.DrawLine(pen3, assetX, trackOriginFromTrack2, assetX, trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j]);
																	graphics.DrawLine(pen3, assetX - 5, trackOriginFromTrack2, assetX + 5, trackOriginFromTrack2);
																	graphics.DrawLine(pen3, assetX - 5, trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j], assetX + 5, trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j]);
																}
															}
															else if (currentSnapMode == TleView.SnapMode.SnapTail)
															{
																// Tail snap marks the ghost's right edge, so x moves
																// by the ghost width before the marker is drawn.
																assetX += assetWidth;
																using (Pen pen4 = new Pen(this.m_controller.TleConfig.InsertLineColor, (float)this.m_controller.TleConfig.InsertLineWidth))
																{
																	graphics.DrawLine(pen4, assetX, trackOriginFromTrack2, assetX, trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j]);
																	graphics.DrawLine(pen4, assetX - 5, trackOriginFromTrack2, assetX + 5, trackOriginFromTrack2);
																	graphics.DrawLine(pen4, assetX - 5, trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j], assetX + 5, trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j]);
																}
															}
														}
													}
												}
											}
											// Disposed by hand, because this brush is not inside a
											// using block.
											solidBrush2.Dispose();
										}
										else
										{
											// With no known out point, the ghost gets a fixed
											// width of 200 px. Its fill is a horizontal gradient
											// from ActionBlockAlpha down to fully transparent,
											// fading towards the right.
											assetWidth = 200;
											Rectangle rect = new Rectangle(assetX, trackOriginFromTrack2, assetWidth, this.m_TleGraphics.TrackHeights[j]);
											LinearGradientBrush linearGradientBrush = new LinearGradientBrush(rect, Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockColor), Color.FromArgb(0, this.m_controller.TleConfig.ActionBlockColor), LinearGradientMode.Horizontal);
											skipLabels = false;
											this.m_TleGraphics.DrawRoundedBlock(graphics, linearGradientBrush, null, rect);
											Bitmap bitmap2 = this.m_TleGraphics.Icons[2];
											bitmap2.MakeTransparent(bitmap2.GetPixel(0, 0));
											float growingIconWidth = (float)(bitmap2.Width / 2);
											float growingIconHeight = (float)(bitmap2.Height / 2);
											if (shiftedTrackOffset != 0 && assetWidth > growingIconWidth && this.m_model.TimeLine.TrackList[j].Type != TleTrackType.SourceAudio)
											{
												graphics.DrawImage(bitmap2, (float)(assetX + assetWidth / 2) - growingIconWidth / 2f, (float)(trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j] / 2) - growingIconHeight / 2f, growingIconWidth, growingIconHeight);
											}
											if (!skipLabels)
											{
												// The name gets a " <GROWING>" suffix. It goes
												// through the same truncation as other names, so the
												// suffix is the first part to be cut.
												string growingLabel = draggedBlock.ElementName + " <GROWING>";
												if (!draggedBlock.IsBlackClip && !skipLabels)
												{
													while (graphics.MeasureString(growingLabel, this.m_TleGraphics.BlockFont).Width > (float)(assetWidth - 4) && growingLabel.Length > 3)
													{
														growingLabel = growingLabel.Substring(0, growingLabel.Length - 4) + "...";
													}
													graphics.DrawString(growingLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(assetX + 4), (float)(trackOriginFromTrack2 + 4));
													growingLabel = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(this.m_ActionObject.ActionTCList[0], this.m_model.TimeLine.StartTC).ToString());
													while (graphics.MeasureString(growingLabel, this.m_TleGraphics.BlockFont).Width > (float)(assetWidth - 4) && growingLabel.Length > 3)
													{
														growingLabel = growingLabel.Substring(0, growingLabel.Length - 4) + "...";
													}
													graphics.DrawString(growingLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(assetX + 4), (float)(trackOriginFromTrack2 + this.m_TleGraphics.Tracks[this.m_ActionObject.CurrentY].Height - this.m_TleGraphics.BlockFont.Height - 2));
													Convert.ToInt32(graphics.MeasureString(growingLabel, this.m_TleGraphics.BlockFont).Width);
												}
												growingLabel = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(this.m_ActionObject.ActionTCList[0], this.m_model.TimeLine.StartTC).ToString());
												SizeF growingBadgeSize = graphics.MeasureString("00:00:00:00", this.m_TleGraphics.MainFont);
												this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, assetX, 2, (int)growingBadgeSize.Width + 8, (int)growingBadgeSize.Height - 1);
												this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, assetX, 2, (int)growingBadgeSize.Width + 8, (int)growingBadgeSize.Height - 1);
												graphics.DrawString(growingLabel, this.m_TleGraphics.MainFont, Brushes.Black, (float)(assetX + 4), 1f);
												if (!this.m_ActionObject.ThreePtEdit)
												{
													if (!this.m_ActionObject.FourPtEdit || this.m_ActionObject.ActionTCList[0] <= this.m_model.TimeLine.MarkINTC || this.m_ActionObject.ActionTCList[0] >= this.m_model.TimeLine.MarkOUTTC)
													{
														// Only head snapping gets a marker in this branch;
														// tail snap draws nothing for this ghost.
														if (this.m_ActionObject.ActionMagnet[0] && currentSnapMode == TleView.SnapMode.SnapHead)
														{
															using (Pen pen5 = new Pen(this.m_controller.TleConfig.InsertLineColor, (float)this.m_controller.TleConfig.InsertLineWidth))
															{
																graphics.DrawLine(pen5, assetX, trackOriginFromTrack2, assetX, trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j]);
																graphics.DrawLine(pen5, assetX - 5, trackOriginFromTrack2, assetX + 5, trackOriginFromTrack2);
																graphics.DrawLine(pen5, assetX - 5, trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j], assetX + 5, trackOriginFromTrack2 + this.m_TleGraphics.TrackHeights[j]);
															}
														}
													}
												}
											}
											// The gradient brush is disposed by hand after use.
											linearGradientBrush.Dispose();
										}
									}
								}
							}
						}
					}
					else if (this.m_Action == TleView.TleAction.ResizeRight)
					{
						// Resize right: for each transition, the left block's out point is being
						// dragged to ActionTCList[k].
						if (this.m_ActionObject.ActionTransitionList != null)
						{
							for (int k = 0; k < this.m_ActionObject.ActionTransitionList.Length; k++)
							{
								TleBlock bLeft = this.m_ActionObject.ActionTransitionList[k].BLeft;
								if (this.m_model.TimeLine.TrackList[bLeft.Track].Active)
								{
									TimeCode resizedOutTC = this.m_ActionObject.ActionTCList[k];
									TimeCode limitOutTC = new TimeCode(this.m_model.TimeLine.Format);
									Color color = this.m_controller.TleConfig.ActionBlockColor;
									int leftBlockX;
									int trackOriginFromTrack3;
									int resizedWidth;
									int width;
									// A non-null CurrentTC is drawn as a valid resize. When it is
									// null, the block is redrawn at its original length in the
									// error colour, and the extent equals the block.
									if (this.m_ActionObject.CurrentTC != null)
									{
										leftBlockX = this.m_TleZoom.WorldXToScreenX(bLeft.IRQIn);
										trackOriginFromTrack3 = this.m_TleGraphics.GetTrackOriginFromTrack(bLeft.Track);
										// resizedWidth spans from the block's in point to the new
										// out point.
										resizedWidth = this.m_TleZoom.WorldXToPixels(TimeCode.SubTimeCode(resizedOutTC, bLeft.IRQIn));
										uint limitOutIRQ = 0u;
										// The reachable extent ends at the clip's ClipLimitOut. It
										// ends instead at the world position of the draw control's
										// right edge when the element has status value 16 or no
										// limit out is set.
										if (bLeft.Elem.DiffStatus.Value == 16 || bLeft.ClipLimitOut.IsNull)
										{
											limitOutIRQ = TleZoom.ScreenXToWorldX(this.m_DrawControl.Width).ToIRQWithDate();
										}
										else
										{
											limitOutIRQ = bLeft.TC2IRQ(bLeft.ClipLimitOut);
											// A TC2IRQ result of uint.MaxValue (4294967295) is
											// replaced by 0 before it is stored. The same
											// substitution is made wherever TC2IRQ feeds SetIRQ
											// further down.
											if (limitOutIRQ == 4294967295u)
											{
												limitOutIRQ = 0u;
											}
										}
										limitOutTC.SetIRQ(limitOutIRQ);
										// width runs from the in point to the limit. It is drawn
										// first in the alternate colour at a quarter of the alpha,
										// and the resized part goes over it at full alpha.
										// Example: alpha 200 gives 50 for the extent and 200 for
										// the block.
										width = this.m_TleZoom.WorldXToPixels(TimeCode.SubTimeCode(limitOutTC, bLeft.IRQIn));
										color = this.m_controller.TleConfig.ActionBlockColor;
									}
									else
									{
										leftBlockX = this.m_TleZoom.WorldXToScreenX(bLeft.IRQIn);
										trackOriginFromTrack3 = this.m_TleGraphics.GetTrackOriginFromTrack(bLeft.Track);
										resizedWidth = this.m_TleZoom.WorldXToPixels(bLeft.IRQDuration);
										width = resizedWidth;
										color = this.m_controller.TleConfig.ActionBlockErrorColor;
									}
									using (SolidBrush solidBrush3 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, color)))
									{
										using (SolidBrush solidBrush4 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha / 4, this.m_controller.TleConfig.ActionBlockAltColor)))
										{
											this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush4, null, leftBlockX, trackOriginFromTrack3, width, this.m_TleGraphics.TrackHeights[bLeft.Track]);
											this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush3, null, leftBlockX, trackOriginFromTrack3, resizedWidth, this.m_TleGraphics.TrackHeights[bLeft.Track]);
											if (this.m_ActionObject.CurrentTC != null)
											{
												string leftLabel = bLeft.ElementName;
												TimeCode leftBlockTC;
												int leftBlockTrack;
												// Maps the block's screen origin back to the world.
												// The returned track index picks the row height used
												// for the bottom labels.
												this.m_TleZoom.ScreenToWorld(leftBlockX, trackOriginFromTrack3, out leftBlockTC, out leftBlockTrack);
												if (!bLeft.IsBlackClip)
												{
													while (graphics.MeasureString(leftLabel, this.m_TleGraphics.BlockFont).Width > (float)(resizedWidth - 4) && leftLabel.Length > 3)
													{
														leftLabel = leftLabel.Substring(0, leftLabel.Length - 4) + "...";
													}
													graphics.DrawString(leftLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(leftBlockX + 4), (float)(trackOriginFromTrack3 + 4));
													leftLabel = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(bLeft.IRQIn, this.m_model.TimeLine.StartTC).ToString());
													while (graphics.MeasureString(leftLabel, this.m_TleGraphics.BlockFont).Width > (float)(resizedWidth - 4) && leftLabel.Length > 3)
													{
														leftLabel = leftLabel.Substring(0, leftLabel.Length - 4) + "...";
													}
													graphics.DrawString(leftLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(leftBlockX + 4), (float)(trackOriginFromTrack3 + this.m_TleGraphics.Tracks[leftBlockTrack].Height - this.m_TleGraphics.BlockFont.Height - 2));
													int leftTcInWidth = Convert.ToInt32(graphics.MeasureString(leftLabel, this.m_TleGraphics.BlockFont).Width);
													// The bottom-right label is the new duration, new
													// out minus in point, rather than the block's stored
													// duration.
													leftLabel = TimeLineUtil.ReplaceNullTCString(TimeCode.SubTimeCode(resizedOutTC, bLeft.IRQIn).ToString());
													while (graphics.MeasureString(leftLabel, this.m_TleGraphics.BlockFont).Width > (float)(resizedWidth - 4 - leftTcInWidth) && leftLabel.Length > 3)
													{
														leftLabel = leftLabel.Substring(0, leftLabel.Length - 4) + "...";
													}
													graphics.DrawString(leftLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)leftBlockX + (float)resizedWidth - graphics.MeasureString(leftLabel, this.m_TleGraphics.BlockFont).Width - 4f, (float)(trackOriginFromTrack3 + this.m_TleGraphics.Tracks[leftBlockTrack].Height - this.m_TleGraphics.BlockFont.Height - 2));
												}
												// Signed change of the out point against its
												// original position, in point plus duration.
												// Example: in 100, duration 50, new out 170 gives
												// +20, and new out 130 gives -20. The magnitude is
												// formatted and "-" is prefixed when negative. The
												// badge template includes a sign so the text fits.
												long deltaUnits = (long)(resizedOutTC.Units - (bLeft.IRQIn.Units + bLeft.IRQDuration.Units));
												TimeCode deltaTC = TimeCode.CreateFromUnits((ulong)Math.Abs(deltaUnits));
												string deltaText = TimeLineUtil.ReplaceNullTCString(deltaTC.ToString());
												if (deltaUnits < 0L)
												{
													deltaText = "-" + deltaText;
												}
												SizeF deltaBadgeSize = graphics.MeasureString("-00:00:00:00", this.m_TleGraphics.MainFont);
												this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, leftBlockX + resizedWidth, 2, (int)deltaBadgeSize.Width + 8, (int)deltaBadgeSize.Height - 1);
												this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, leftBlockX + resizedWidth, 2, (int)deltaBadgeSize.Width + 8, (int)deltaBadgeSize.Height - 1);
												graphics.DrawString(deltaText, this.m_TleGraphics.MainFont, Brushes.Black, (float)(leftBlockX + resizedWidth + 4), 1f);
												// When magnetized, the insert marker sits at the
												// resized right edge.
												if (this.m_ActionObject.ActionMagnet[k])
												{
													int resizedEdgeX = leftBlockX + resizedWidth;
													using (Pen pen6 = new Pen(this.m_controller.TleConfig.InsertLineColor, (float)this.m_controller.TleConfig.InsertLineWidth))
													{
														graphics.DrawLine(pen6, resizedEdgeX, trackOriginFromTrack3, resizedEdgeX, trackOriginFromTrack3 + this.m_TleGraphics.TrackHeights[bLeft.Track]);
														graphics.DrawLine(pen6, resizedEdgeX - 5, trackOriginFromTrack3, resizedEdgeX + 5, trackOriginFromTrack3);
														graphics.DrawLine(pen6, resizedEdgeX - 5, trackOriginFromTrack3 + this.m_TleGraphics.TrackHeights[bLeft.Track], resizedEdgeX + 5, trackOriginFromTrack3 + this.m_TleGraphics.TrackHeights[bLeft.Track]);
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
						// Resize left: for each transition, the right block's in point is being
						// dragged to ActionTCList[l].
						if (this.m_ActionObject.ActionTransitionList != null)
						{
							for (int l = 0; l < this.m_ActionObject.ActionTransitionList.Length; l++)
							{
								TleBlock bRight = this.m_ActionObject.ActionTransitionList[l].BRight;
								if (this.m_model.TimeLine.TrackList[bRight.Track].Active)
								{
									TimeCode a2 = this.m_ActionObject.ActionTCList[l];
									int width2 = this.m_TleZoom.WorldXToPixels(bRight.IRQDuration);
									TimeCode limitInTC = new TimeCode(this.m_model.TimeLine.Format);
									Color color3 = this.m_controller.TleConfig.ActionBlockColor;
									int screenX;
									int x;
									int rightTrackOrigin;
									int width3;
									if (this.m_ActionObject.CurrentTC != null)
									{
										screenX = this.m_TleZoom.WorldXToScreenX(a2);
										uint limitInIRQ = 0u;
										// The limit in stays at IRQ 0 when the element has status
										// value 16 or ClipLimitOut is null. Otherwise it comes
										// from ClipLimitIn.
										if (bRight.Elem.DiffStatus.Value == 16 || bRight.ClipLimitOut.IsNull)
										{
											limitInIRQ = 0u;
										}
										else
										{
											limitInIRQ = bRight.TC2IRQ(bRight.ClipLimitIn);
											if (limitInIRQ == 4294967295u)
											{
												limitInIRQ = 0u;
											}
										}
										limitInTC.SetIRQ(limitInIRQ);
										x = this.m_TleZoom.WorldXToScreenX(limitInTC);
										// width3 spans from the limit in to the block's unchanged
										// end, showing how far the in point can be pulled left.
										width3 = this.m_TleZoom.WorldXToPixels(TimeCode.SubTimeCode(bRight.IRQIn + bRight.IRQDuration, limitInTC));
										rightTrackOrigin = this.m_TleGraphics.GetTrackOriginFromTrack(bRight.Track);
										ulong resizedUnits;
										// The new length is the block end minus the new in point.
										// A negative a2 carries its magnitude in Units, so it is
										// added instead. Example: in 100, duration 50, a2 at 120
										// gives 30 units.
										if (a2.Negative)
										{
											resizedUnits = bRight.IRQIn.Units + bRight.IRQDuration.Units + a2.Units;
										}
										else
										{
											resizedUnits = bRight.IRQIn.Units + bRight.IRQDuration.Units - a2.Units;
										}
										// The width is recomputed only for results at or below
										// this bound. If the subtraction wraps because a2 lies
										// past the block end, the result is far above the bound
										// and width2 keeps the original duration's width.
										if (resizedUnits <= 4503599627370495uL)
										{
											width2 = this.m_TleZoom.WorldXToPixels(TimeCode.CreateFromUnits(resizedUnits));
										}
										color3 = this.m_controller.TleConfig.ActionBlockColor;
									}
									else
									{
										screenX = this.m_TleZoom.WorldXToScreenX(bRight.IRQIn);
										x = screenX;
										rightTrackOrigin = this.m_TleGraphics.GetTrackOriginFromTrack(bRight.Track);
										width2 = this.m_TleZoom.WorldXToPixels(bRight.IRQDuration);
										width3 = width2;
										color3 = this.m_controller.TleConfig.ActionBlockErrorColor;
									}
									// The limit extent is drawn first in the alternate colour at
									// quarter alpha, then the resized block on top at full alpha.
									Color altCol = this.m_controller.TleConfig.ActionBlockAltColor;
									using (SolidBrush solidBrush5 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, color3)))
									{
										using (SolidBrush solidBrush6 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha / 4, altCol)))
										{
											this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush6, null, x, rightTrackOrigin, width3, this.m_TleGraphics.TrackHeights[bRight.Track]);
											this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush5, null, screenX, rightTrackOrigin, width2, this.m_TleGraphics.TrackHeights[bRight.Track]);
											if (this.m_ActionObject.CurrentTC != null)
											{
												string rightLabel = bRight.ElementName;
												TimeCode rightBlockTC;
												int rightBlockTrack;
												// The new in point's screen x is mapped back to the
												// world. That timecode plus StartTC becomes the
												// bottom-left label, and the track picks the row
												// height.
												this.m_TleZoom.ScreenToWorld(screenX, rightTrackOrigin, out rightBlockTC, out rightBlockTrack);
												// remainingUnits is the new length of the block and rightDeltaUnits the
												// signed move of its in point.
												long remainingUnits = (long)(bRight.IRQIn.Units + bRight.IRQDuration.Units - a2.Units);
												long rightDeltaUnits = (long)(bRight.IRQIn.Units - a2.Units);
												TimeCode rightDeltaTC = TimeCode.CreateFromUnits((ulong)Math.Abs(rightDeltaUnits));
												TimeCode remainingTC = TimeCode.CreateFromUnits((ulong)Math.Abs(remainingUnits));
												if (!bRight.IsBlackClip)
												{
													while (graphics.MeasureString(rightLabel, this.m_TleGraphics.BlockFont).Width > (float)(width2 - 4) && rightLabel.Length > 3)
													{
														rightLabel = rightLabel.Substring(0, rightLabel.Length - 4) + "...";
													}
													graphics.DrawString(rightLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(screenX + 4), (float)(rightTrackOrigin + 4));
													rightLabel = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(rightBlockTC, this.m_model.TimeLine.StartTC).ToString());
													while (graphics.MeasureString(rightLabel, this.m_TleGraphics.BlockFont).Width > (float)(width2 - 4) && rightLabel.Length > 3)
													{
														rightLabel = rightLabel.Substring(0, rightLabel.Length - 4) + "...";
													}
													graphics.DrawString(rightLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(screenX + 4), (float)(rightTrackOrigin + this.m_TleGraphics.Tracks[rightBlockTrack].Height - this.m_TleGraphics.BlockFont.Height - 2));
													int rightTcInWidth = Convert.ToInt32(graphics.MeasureString(rightLabel, this.m_TleGraphics.BlockFont).Width);
													// The bottom-right label is the remaining length,
													// shown without sign.
													rightLabel = TimeLineUtil.ReplaceNullTCString(remainingTC.ToString());
													while (graphics.MeasureString(rightLabel, this.m_TleGraphics.BlockFont).Width > (float)(width2 - 4 - rightTcInWidth) && rightLabel.Length > 3)
													{
														rightLabel = rightLabel.Substring(0, rightLabel.Length - 4) + "...";
													}
													graphics.DrawString(rightLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)screenX + (float)width2 - graphics.MeasureString(rightLabel, this.m_TleGraphics.BlockFont).Width - 4f, (float)(rightTrackOrigin + this.m_TleGraphics.Tracks[rightBlockTrack].Height - this.m_TleGraphics.BlockFont.Height - 2));
												}
												// Example: in point 100 dragged to 120 gives
												// rightDeltaUnits -20 and a badge with "-" before
												// the 20-unit timecode. Dragging to 80 gives +20
												// with no sign.
												rightLabel = TimeLineUtil.ReplaceNullTCString(rightDeltaTC.ToString());
												if (rightDeltaUnits < 0L)
												{
													rightLabel = "-" + rightLabel;
												}
												SizeF rightDeltaBadgeSize = graphics.MeasureString("-00:00:00:00", this.m_TleGraphics.MainFont);
												this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, screenX, 2, (int)rightDeltaBadgeSize.Width + 8, (int)rightDeltaBadgeSize.Height - 1);
												this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, screenX, 2, (int)rightDeltaBadgeSize.Width + 8, (int)rightDeltaBadgeSize.Height - 1);
												graphics.DrawString(rightLabel, this.m_TleGraphics.MainFont, Brushes.Black, (float)(screenX + 4), 1f);
												// When magnetized, the insert marker sits at the new
												// in point.
												if (this.m_ActionObject.ActionMagnet[l])
												{
													int rightEdgeX = screenX;
													using (Pen pen7 = new Pen(this.m_controller.TleConfig.InsertLineColor, (float)this.m_controller.TleConfig.InsertLineWidth))
													{
														graphics.DrawLine(pen7, rightEdgeX, rightTrackOrigin, rightEdgeX, rightTrackOrigin + this.m_TleGraphics.TrackHeights[bRight.Track]);
														graphics.DrawLine(pen7, rightEdgeX - 5, rightTrackOrigin, rightEdgeX + 5, rightTrackOrigin);
														graphics.DrawLine(pen7, rightEdgeX - 5, rightTrackOrigin + this.m_TleGraphics.TrackHeights[bRight.Track], rightEdgeX + 5, rightTrackOrigin + this.m_TleGraphics.TrackHeights[bRight.Track]);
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
							// Roll: each transition moves the cut between its left and right
							// blocks to ActionTCList[m], and is drawn only if the left block's
							// track is active.
							for (int m = 0; m < this.m_ActionObject.ActionTransitionList.Length; m++)
							{
								TleBlock bLeft2 = this.m_ActionObject.ActionTransitionList[m].BLeft;
								TleBlock bRight2 = this.m_ActionObject.ActionTransitionList[m].BRight;
								if (this.m_model.TimeLine.TrackList[bLeft2.Track].Active)
								{
									TimeCode rollTC = this.m_ActionObject.ActionTCList[m];
									Color color5 = this.m_controller.TleConfig.ActionBlockColor;
									Color altCol2 = this.m_controller.TleConfig.ActionBlockAltColor;
									int rollLeftX;
									int x2;
									int y;
									int width4;
									int width5;
									// The roll is drawn as valid only when CurrentTC is set and
									// both blocks pass Is100PC. Otherwise CurrentTC is cleared on
									// the shared action object. That also turns off the labels
									// below, and the cleared value outlasts this redraw.
									if (this.m_ActionObject.CurrentTC != null && bLeft2.Is100PC() && bRight2.Is100PC())
									{
										rollLeftX = this.m_TleZoom.WorldXToScreenX(bLeft2.IRQIn);
										x2 = this.m_TleZoom.WorldXToScreenX(rollTC);
										y = this.m_TleGraphics.GetTrackOriginFromTrack(bLeft2.Track);
										// The left block spans from its in point to the roll
										// point. The right block spans from the roll point to its
										// own end.
										width4 = this.m_TleZoom.WorldXToPixels(TimeCode.SubTimeCode(rollTC, bLeft2.IRQIn));
										long rollRightUnits = (long)(bRight2.IRQIn.Units + bRight2.IRQDuration.Units - rollTC.Units);
										// If the roll point passes the right block's end, the
										// difference is negative and the right ghost gets zero
										// width.
										if (rollRightUnits >= 0L)
										{
											width5 = this.m_TleZoom.WorldXToPixels(TimeCode.CreateFromUnits(bRight2.IRQIn.Units + bRight2.IRQDuration.Units - rollTC.Units));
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
										this.m_ActionObject.CurrentTC = null;
										rollLeftX = this.m_TleZoom.WorldXToScreenX(bLeft2.IRQIn);
										x2 = this.m_TleZoom.WorldXToScreenX(bRight2.IRQIn);
										y = this.m_TleGraphics.GetTrackOriginFromTrack(bLeft2.Track);
										width4 = this.m_TleZoom.WorldXToPixels(bLeft2.IRQDuration);
										width5 = this.m_TleZoom.WorldXToPixels(bRight2.IRQDuration);
										color5 = this.m_controller.TleConfig.ActionBlockErrorColor;
										// In the error case both blocks use ActionBlockErrorColor,
										// at their original positions and lengths.
										altCol2 = this.m_controller.TleConfig.ActionBlockErrorColor;
									}
									using (SolidBrush solidBrush7 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, color5)))
									{
										using (SolidBrush solidBrush8 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, altCol2)))
										{
											this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush7, null, rollLeftX, y, width4, this.m_TleGraphics.TrackHeights[bLeft2.Track]);
											// The left block is drawn in the action colour and the
											// right block in the alternate colour, both at full
											// alpha.
											this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush8, null, x2, y, width5, this.m_TleGraphics.TrackHeights[bLeft2.Track]);
											if (this.m_ActionObject.CurrentTC != null)
											{
												TimeCode timeCodeLeft;
												int rollLeftTrack;
												// Both screen positions are mapped back to the
												// world. The right block's timecode becomes its
												// in-point label, and the left track index sets the
												// row height for all bottom labels.
												this.m_TleZoom.ScreenToWorld(rollLeftX, y, out timeCodeLeft, out rollLeftTrack);
												TimeCode timeCodeRight;
												int trackRight;
												this.m_TleZoom.ScreenToWorld(x2, y, out timeCodeRight, out trackRight);
												string rollLabel = bLeft2.ElementName;
												// Labels are drawn only when neither block is a
												// black clip. The delta badge and the marker below
												// are drawn either way.
												if (!bLeft2.IsBlackClip && !bRight2.IsBlackClip)
												{
													while (graphics.MeasureString(rollLabel, this.m_TleGraphics.BlockFont).Width > (float)(width4 - 4) && rollLabel.Length > 3)
													{
														rollLabel = rollLabel.Substring(0, rollLabel.Length - 4) + "...";
													}
													graphics.DrawString(rollLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(rollLeftX + 4), (float)(y + 4));
													rollLabel = bRight2.ElementName;
													while (graphics.MeasureString(rollLabel, this.m_TleGraphics.BlockFont).Width > (float)(width5 - 4) && rollLabel.Length > 3)
													{
														rollLabel = rollLabel.Substring(0, rollLabel.Length - 4) + "...";
													}
													graphics.DrawString(rollLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(x2 + 4), (float)(y + 4));
													rollLabel = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(bLeft2.IRQIn, this.m_model.TimeLine.StartTC).ToString());
													while (graphics.MeasureString(rollLabel, this.m_TleGraphics.BlockFont).Width > (float)(width4 - 4) && rollLabel.Length > 3)
													{
														rollLabel = rollLabel.Substring(0, rollLabel.Length - 4) + "...";
													}
													graphics.DrawString(rollLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(rollLeftX + 4), (float)(y + this.m_TleGraphics.Tracks[rollLeftTrack].Height - this.m_TleGraphics.BlockFont.Height - 2));
													// rollLeftTcInWidth keeps the left in-point text width; the right
													// block's duration uses the width of its own in-point text.
													int rollLeftTcInWidth = Convert.ToInt32(graphics.MeasureString(rollLabel, this.m_TleGraphics.BlockFont).Width);
													rollLabel = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(timeCodeRight, this.m_model.TimeLine.StartTC).ToString());
													while (graphics.MeasureString(rollLabel, this.m_TleGraphics.BlockFont).Width > (float)(width5 - 4) && rollLabel.Length > 3)
													{
														rollLabel = rollLabel.Substring(0, rollLabel.Length - 4) + "...";
													}
													graphics.DrawString(rollLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(x2 + 4), (float)(y + this.m_TleGraphics.Tracks[rollLeftTrack].Height - this.m_TleGraphics.BlockFont.Height - 2));
													int rollRightTcInWidth = Convert.ToInt32(graphics.MeasureString(rollLabel, this.m_TleGraphics.BlockFont).Width);
													rollLabel = TimeLineUtil.ReplaceNullTCString(TimeCode.SubTimeCode(rollTC, bLeft2.IRQIn).ToString());
													while (graphics.MeasureString(rollLabel, this.m_TleGraphics.BlockFont).Width > (float)(width4 - 4 - rollLeftTcInWidth) && rollLabel.Length > 3)
													{
														rollLabel = rollLabel.Substring(0, rollLabel.Length - 4) + "...";
													}
													graphics.DrawString(rollLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)rollLeftX + (float)width4 - graphics.MeasureString(rollLabel, this.m_TleGraphics.BlockFont).Width - 4f, (float)(y + this.m_TleGraphics.Tracks[rollLeftTrack].Height - this.m_TleGraphics.BlockFont.Height - 2));
													// The right block's remaining length after the roll,
													// shown without sign. If the roll passes its end,
													// the size of the overshoot is shown.
													long rollRightRemainingUnits = (long)(bRight2.IRQIn.Units + bRight2.IRQDuration.Units - rollTC.Units);
													rollLabel = TimeLineUtil.ReplaceNullTCString(TimeCode.CreateFromUnits((ulong)Math.Abs(rollRightRemainingUnits)).ToString());
													while (graphics.MeasureString(rollLabel, this.m_TleGraphics.BlockFont).Width > (float)(width5 - 4 - rollRightTcInWidth) && rollLabel.Length > 3)
													{
														rollLabel = rollLabel.Substring(0, rollLabel.Length - 4) + "...";
													}
													graphics.DrawString(rollLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)x2 + (float)width5 - graphics.MeasureString(rollLabel, this.m_TleGraphics.BlockFont).Width - 4f, (float)(y + this.m_TleGraphics.Tracks[rollLeftTrack].Height - this.m_TleGraphics.BlockFont.Height - 2));
												}
												// Delta is the roll point minus the left block's
												// original out. Example: left in 100, duration 50,
												// roll point 140 gives -10, shown as "-" plus 10
												// units.
												long rollDeltaUnits = (long)(rollTC.Units - (bLeft2.IRQIn.Units + bLeft2.IRQDuration.Units));
												TimeCode rollDeltaTC = TimeCode.CreateFromUnits((ulong)Math.Abs(rollDeltaUnits));
												string rollDeltaText = TimeLineUtil.ReplaceNullTCString(rollDeltaTC.ToString());
												if (rollDeltaUnits < 0L)
												{
													rollDeltaText = "-" + rollDeltaText;
												}
												SizeF rollBadgeSize = graphics.MeasureString("-00:00:00:00", this.m_TleGraphics.MainFont);
												this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, x2, 2, (int)rollBadgeSize.Width + 8, (int)rollBadgeSize.Height - 1);
												this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, x2, 2, (int)rollBadgeSize.Width + 8, (int)rollBadgeSize.Height - 1);
												graphics.DrawString(rollDeltaText, this.m_TleGraphics.MainFont, Brushes.Black, (float)(x2 + 4), 1f);
												// A roll always marks the cut at x2; there is no
												// magnet check here.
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
								// Slip: the block stays in place while its source content moves
								// under it by the dragged amount.
								TleBlock bSlipSlide = this.m_ActionObject.ActionTransitionList[n].BSlipSlide;
								if (this.m_model.TimeLine.TrackList[bSlipSlide.Track].Active)
								{
									TimeCode a3 = this.m_ActionObject.ActionTCList[n];
									// offset is how far the content is slipped: the dragged
									// timecode minus OffsetIRQ minus the block's in point.
									// Subtracting it from the clip limits places the source extent
									// on the timeline as it sits after the slip.
									TimeCode offset = TimeCode.SubTimeCode(TimeCode.SubTimeCode(a3, this.m_ActionObject.OffsetIRQ), bSlipSlide.IRQIn);
									TimeCode slipLimitInTC = new TimeCode(this.m_model.TimeLine.Format);
									uint slipLimitIRQ = bSlipSlide.TC2IRQ(TimeCode.SubTimeCode(bSlipSlide.ClipLimitIn, offset));
									if (slipLimitIRQ == 4294967295u)
									{
										slipLimitIRQ = 0u;
									}
									slipLimitInTC.SetIRQ(slipLimitIRQ);
									TimeCode slipLimitOutTC = new TimeCode(this.m_model.TimeLine.Format);
									slipLimitIRQ = bSlipSlide.TC2IRQ(TimeCode.SubTimeCode(bSlipSlide.ClipLimitOut, offset));
									if (slipLimitIRQ == 4294967295u)
									{
										slipLimitIRQ = 0u;
									}
									slipLimitOutTC.SetIRQ(slipLimitIRQ);
									int trackOriginFromTrack4 = this.m_TleGraphics.GetTrackOriginFromTrack(bSlipSlide.Track);
									// int.MaxValue marks the extent as unset. It is filled only
									// for black clips, when either train-on-channel flag is set,
									// for status value 16, or when the limit out is missing.
									int extentLeftX = 2147483647;
									int extentRightX = 2147483647;
									int clipLeftX = this.m_TleZoom.WorldXToScreenX(slipLimitInTC);
									int clipRightX = this.m_TleZoom.WorldXToScreenX(slipLimitOutTC);
									if (bSlipSlide.IsBlackClip || this.m_controller.TrainOnLeftChannel || this.m_controller.TrainOnRightChannel || bSlipSlide.Elem.DiffStatus.Value == 16 || bSlipSlide.ClipLimitOut.IsNull)
									{
										// The extent runs from RoundSize left of the control to
										// RoundSize past its right edge.
										extentLeftX = -this.m_TleGraphics.RoundSize;
										extentRightX = this.m_DrawControl.Width + this.m_TleGraphics.RoundSize;
									}
									int blockLeftX = this.m_TleZoom.WorldXToScreenX(bSlipSlide.IRQIn);
									int blockRightX = this.m_TleZoom.WorldXToScreenX(bSlipSlide.IRQIn + bSlipSlide.IRQDuration);
									// Alpha is counted in quarters for the clip range: 4 gives
									// full ActionBlockAlpha, and 3 is used when the full-width
									// band is drawn underneath. Example: alpha 200 gives a band of
									// 50 and a clip range of 150, or 200 with no band.
									int clipAlphaQuarters = 4;
									if (extentLeftX != 2147483647 && extentRightX != 2147483647)
									{
										using (SolidBrush solidBrush9 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha / 4, this.m_controller.TleConfig.ActionBlockColor)))
										{
											this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush9, null, extentLeftX, trackOriginFromTrack4, extentRightX - extentLeftX, this.m_TleGraphics.TrackHeights[bSlipSlide.Track]);
										}
										clipAlphaQuarters = 3;
									}
									using (SolidBrush solidBrush10 = new SolidBrush(Color.FromArgb(clipAlphaQuarters * this.m_controller.TleConfig.ActionBlockAlpha / 4, this.m_controller.TleConfig.ActionBlockColor)))
									{
										this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush10, null, clipLeftX, trackOriginFromTrack4, clipRightX - clipLeftX, this.m_TleGraphics.TrackHeights[bSlipSlide.Track]);
									}
									using (SolidBrush solidBrush11 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockAltColor)))
									{
										// The block itself is drawn last in the alternate colour,
										// over the clip range, at its unchanged position.
										this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush11, null, blockLeftX, trackOriginFromTrack4, blockRightX - blockLeftX, this.m_TleGraphics.TrackHeights[bSlipSlide.Track]);
									}
									SizeF slipBadgeSize = graphics.MeasureString("00:00:00:00", this.m_TleGraphics.MainFont);
									// The in-point badge shows the slipped source TCIn plus
									// StartTC. Its box starts one badge width left of the block
									// and so ends 8 px inside the block's left edge. The out-point
									// badge starts at the block's right edge.
									string slipTCText = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(TimeCode.AddTimeCode(bSlipSlide.TCIn, offset), this.m_model.TimeLine.StartTC).ToString());
									this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, blockLeftX - (int)slipBadgeSize.Width, 2, (int)slipBadgeSize.Width + 8, (int)slipBadgeSize.Height - 1);
									this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, blockLeftX - (int)slipBadgeSize.Width, 2, (int)slipBadgeSize.Width + 8, (int)slipBadgeSize.Height - 1);
									graphics.DrawString(slipTCText, this.m_TleGraphics.MainFont, Brushes.Black, (float)(blockLeftX - (int)slipBadgeSize.Width + 4), 1f);
									slipTCText = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(TimeCode.AddTimeCode(bSlipSlide.TCOut, offset), this.m_model.TimeLine.StartTC).ToString());
									this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, blockRightX, 2, (int)slipBadgeSize.Width + 8, (int)slipBadgeSize.Height - 1);
									this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, blockRightX, 2, (int)slipBadgeSize.Width + 8, (int)slipBadgeSize.Height - 1);
									graphics.DrawString(slipTCText, this.m_TleGraphics.MainFont, Brushes.Black, (float)(blockRightX + 4), 1f);
								}
							}
						}
					}
					else if (this.m_Action == TleView.TleAction.Slide && this.m_ActionObject.ActionTransitionList != null)
					{
						for (int transitionIndex = 0; transitionIndex < this.m_ActionObject.ActionTransitionList.Length; transitionIndex++)
						{
							TleBlock bLeft3 = this.m_ActionObject.ActionTransitionList[transitionIndex].BLeft;
							TleBlock bRight3 = this.m_ActionObject.ActionTransitionList[transitionIndex].BRight;
							// Slide: the middle block keeps its length and moves, while its left
							// and right neighbours stretch or shrink to meet it.
							TleBlock bSlipSlide2 = this.m_ActionObject.ActionTransitionList[transitionIndex].BSlipSlide;
							if (this.m_model.TimeLine.TrackList[bLeft3.Track].Active)
							{
								TimeCode a4 = this.m_ActionObject.ActionTCList[transitionIndex];
								// a5 is the sliding block's new in point: the dragged timecode
								// minus OffsetIRQ.
								TimeCode a5 = TimeCode.SubTimeCode(a4, this.m_ActionObject.OffsetIRQ);
								Color color6 = this.m_controller.TleConfig.ActionBlockColor;
								Color altCol3 = this.m_controller.TleConfig.ActionBlockAltColor;
								int slideLeftX;
								int slideRightX;
								int x3;
								int y2;
								int width6;
								int width7;
								int width8;
								if (this.m_ActionObject.CurrentTC != null)
								{
									slideLeftX = this.m_TleZoom.WorldXToScreenX(bLeft3.IRQIn);
									// The left neighbour ends at a5. The right neighbour starts at
									// a5 plus the sliding block's duration and keeps its end.
									slideRightX = this.m_TleZoom.WorldXToScreenX(a5 + bSlipSlide2.IRQDuration);
									x3 = this.m_TleZoom.WorldXToScreenX(a5);
									y2 = this.m_TleGraphics.GetTrackOriginFromTrack(bLeft3.Track);
									width6 = this.m_TleZoom.WorldXToPixels(TimeCode.SubTimeCode(a5, bLeft3.IRQIn));
									width7 = this.m_TleZoom.WorldXToPixels(TimeCode.SubTimeCode(bRight3.IRQIn + bRight3.IRQDuration, a5 + bSlipSlide2.IRQDuration));
									width8 = this.m_TleZoom.WorldXToPixels(bSlipSlide2.IRQDuration);
									color6 = this.m_controller.TleConfig.ActionBlockColor;
									altCol3 = this.m_controller.TleConfig.ActionBlockAltColor;
								}
								else
								{
									slideLeftX = this.m_TleZoom.WorldXToScreenX(bLeft3.IRQIn);
									slideRightX = this.m_TleZoom.WorldXToScreenX(bRight3.IRQIn);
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
										// Both neighbours are drawn in the alternate colour, then
										// the sliding block on top in the action colour.
										this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush13, null, slideLeftX, y2, width6, this.m_TleGraphics.TrackHeights[bLeft3.Track]);
										this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush13, null, slideRightX, y2, width7, this.m_TleGraphics.TrackHeights[bLeft3.Track]);
										this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush12, null, x3, y2, width8, this.m_TleGraphics.TrackHeights[bLeft3.Track]);
										if (this.m_ActionObject.CurrentTC != null)
										{
											TimeCode timeCodeSlide;
											int trackSlide;
											// The sliding block's screen x is mapped back for its
											// in-point label. trackSlide sets the row height for
											// every bottom label in this branch.
											this.m_TleZoom.ScreenToWorld(x3, y2, out timeCodeSlide, out trackSlide);
											TimeCode timeCodeRight;
											int trackRight;
											this.m_TleZoom.ScreenToWorld(slideRightX, y2, out timeCodeRight, out trackRight);
											if (!bLeft3.IsBlackClip)
											{
												string slideLabel = bLeft3.ElementName;
												while (graphics.MeasureString(slideLabel, this.m_TleGraphics.BlockFont).Width > (float)(width6 - 4) && slideLabel.Length > 3)
												{
													slideLabel = slideLabel.Substring(0, slideLabel.Length - 4) + "...";
												}
												graphics.DrawString(slideLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(slideLeftX + 4), (float)(y2 + 4));
												slideLabel = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(bLeft3.IRQIn, this.m_model.TimeLine.StartTC).ToString());
												while (graphics.MeasureString(slideLabel, this.m_TleGraphics.BlockFont).Width > (float)(width6 - 4) && slideLabel.Length > 3)
												{
													slideLabel = slideLabel.Substring(0, slideLabel.Length - 4) + "...";
												}
												graphics.DrawString(slideLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(slideLeftX + 4), (float)(y2 + this.m_TleGraphics.Tracks[trackSlide].Height - this.m_TleGraphics.BlockFont.Height - 2));
												int slideTcInWidth = Convert.ToInt32(graphics.MeasureString(slideLabel, this.m_TleGraphics.BlockFont).Width);
												slideLabel = TimeLineUtil.ReplaceNullTCString(TimeCode.SubTimeCode(a5, bLeft3.IRQIn).ToString());
												while (graphics.MeasureString(slideLabel, this.m_TleGraphics.BlockFont).Width > (float)(width6 - 4 - slideTcInWidth) && slideLabel.Length > 3)
												{
													slideLabel = slideLabel.Substring(0, slideLabel.Length - 4) + "...";
												}
												graphics.DrawString(slideLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)slideLeftX + (float)width6 - graphics.MeasureString(slideLabel, this.m_TleGraphics.BlockFont).Width - 4f, (float)(y2 + this.m_TleGraphics.Tracks[trackSlide].Height - this.m_TleGraphics.BlockFont.Height - 2));
											}
											if (!bRight3.IsBlackClip)
											{
												string slideLabel = bRight3.ElementName;
												while (graphics.MeasureString(slideLabel, this.m_TleGraphics.BlockFont).Width > (float)(width7 - 4) && slideLabel.Length > 3)
												{
													slideLabel = slideLabel.Substring(0, slideLabel.Length - 4) + "...";
												}
												graphics.DrawString(slideLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(slideRightX + 4), (float)(y2 + 4));
												slideLabel = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(timeCodeRight, this.m_model.TimeLine.StartTC).ToString());
												while (graphics.MeasureString(slideLabel, this.m_TleGraphics.BlockFont).Width > (float)(width7 - 4) && slideLabel.Length > 3)
												{
													slideLabel = slideLabel.Substring(0, slideLabel.Length - 4) + "...";
												}
												graphics.DrawString(slideLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(slideRightX + 4), (float)(y2 + this.m_TleGraphics.Tracks[trackSlide].Height - this.m_TleGraphics.BlockFont.Height - 2));
												int slideTcInWidth = Convert.ToInt32(graphics.MeasureString(slideLabel, this.m_TleGraphics.BlockFont).Width);
												// The right neighbour's new length is its end minus
												// the sliding block's new end, shown without sign.
												// Example: right in 200, duration 60, a5 150 and
												// slide duration 40 give 70.
												long slideRightRemainingUnits = (long)(bRight3.IRQIn.Units + bRight3.FieldDuration.Units - (a5.Units + bSlipSlide2.FieldDuration.Units));
												slideLabel = TimeLineUtil.ReplaceNullTCString(TimeCode.CreateFromUnits((ulong)Math.Abs(slideRightRemainingUnits)).ToString());
												while (graphics.MeasureString(slideLabel, this.m_TleGraphics.BlockFont).Width > (float)(width7 - 4 - slideTcInWidth) && slideLabel.Length > 3)
												{
													slideLabel = slideLabel.Substring(0, slideLabel.Length - 4) + "...";
												}
												graphics.DrawString(slideLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)slideRightX + (float)width7 - graphics.MeasureString(slideLabel, this.m_TleGraphics.BlockFont).Width - 4f, (float)(y2 + this.m_TleGraphics.Tracks[trackSlide].Height - this.m_TleGraphics.BlockFont.Height - 2));
											}
											if (!bRight3.IsBlackClip)
											{
												string slideLabel = bSlipSlide2.ElementName;
												while (graphics.MeasureString(slideLabel, this.m_TleGraphics.BlockFont).Width > (float)(width8 - 4) && slideLabel.Length > 3)
												{
													slideLabel = slideLabel.Substring(0, slideLabel.Length - 4) + "...";
												}
												graphics.DrawString(slideLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(x3 + 4), (float)(y2 + 4));
												slideLabel = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(timeCodeSlide, this.m_model.TimeLine.StartTC).ToString());
												while (graphics.MeasureString(slideLabel, this.m_TleGraphics.BlockFont).Width > (float)(width8 - 4) && slideLabel.Length > 3)
												{
													slideLabel = slideLabel.Substring(0, slideLabel.Length - 4) + "...";
												}
												graphics.DrawString(slideLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)(x3 + 4), (float)(y2 + this.m_TleGraphics.Tracks[trackSlide].Height - this.m_TleGraphics.BlockFont.Height - 2));
												int slideTcInWidth = Convert.ToInt32(graphics.MeasureString(slideLabel, this.m_TleGraphics.BlockFont).Width);
												slideLabel = bSlipSlide2.FieldDuration.ToString();
												while (graphics.MeasureString(slideLabel, this.m_TleGraphics.BlockFont).Width > (float)(width8 - 4 - slideTcInWidth) && slideLabel.Length > 3)
												{
													slideLabel = slideLabel.Substring(0, slideLabel.Length - 4) + "...";
												}
												graphics.DrawString(slideLabel, this.m_TleGraphics.BlockFont, Brushes.Black, (float)x3 + (float)width8 - graphics.MeasureString(slideLabel, this.m_TleGraphics.BlockFont).Width - 4f, (float)(y2 + this.m_TleGraphics.Tracks[trackSlide].Height - this.m_TleGraphics.BlockFont.Height - 2));
											}
											// Badges mark the sliding block's new in and out
											// points as absolute timecodes, with insert markers at
											// both cuts.
											string slideTCText = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(this.m_model.TimeLine.StartTC, a5).ToString());
											SizeF slideBadgeSize = graphics.MeasureString("-00:00:00:00", this.m_TleGraphics.MainFont);
											this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, x3, 2, (int)slideBadgeSize.Width + 8, (int)slideBadgeSize.Height - 1);
											this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, x3, 2, (int)slideBadgeSize.Width + 8, (int)slideBadgeSize.Height - 1);
											graphics.DrawString(slideTCText, this.m_TleGraphics.MainFont, Brushes.Black, (float)(x3 + 4), 1f);
											slideTCText = TimeLineUtil.ReplaceNullTCString(TimeCode.AddTimeCode(this.m_model.TimeLine.StartTC, TimeCode.AddTimeCode(a5, bSlipSlide2.IRQDuration)).ToString());
											slideBadgeSize = graphics.MeasureString("-00:00:00:00", this.m_TleGraphics.MainFont);
											this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, slideRightX, 2, (int)slideBadgeSize.Width + 8, (int)slideBadgeSize.Height - 1);
											this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, slideRightX, 2, (int)slideBadgeSize.Width + 8, (int)slideBadgeSize.Height - 1);
											graphics.DrawString(slideTCText, this.m_TleGraphics.MainFont, Brushes.Black, (float)(slideRightX + 4), 1f);
											using (Pen pen10 = new Pen(this.m_controller.TleConfig.InsertLineColor, (float)this.m_controller.TleConfig.InsertLineWidth))
											{
												graphics.DrawLine(pen10, x3, y2, x3, y2 + this.m_TleGraphics.TrackHeights[bLeft3.Track]);
												graphics.DrawLine(pen10, x3 - 5, y2, x3 + 5, y2);
												graphics.DrawLine(pen10, x3 - 5, y2 + this.m_TleGraphics.TrackHeights[bLeft3.Track], x3 + 5, y2 + this.m_TleGraphics.TrackHeights[bLeft3.Track]);
												graphics.DrawLine(pen10, slideRightX, y2, slideRightX, y2 + this.m_TleGraphics.TrackHeights[bLeft3.Track]);
												graphics.DrawLine(pen10, slideRightX - 5, y2, slideRightX + 5, y2);
												graphics.DrawLine(pen10, slideRightX - 5, y2 + this.m_TleGraphics.TrackHeights[bLeft3.Track], slideRightX + 5, y2 + this.m_TleGraphics.TrackHeights[bLeft3.Track]);
											}
										}
									}
								}
							}
						}
					}
					if (this.m_Action == TleView.TleAction.SelectionBox && this.m_ActionObject != null && this.m_ActionObject.ActionPoint != Point.Empty)
					{
						// The anchor's x is recomputed from its stored timecode on every redraw,
						// so it stays tied to the timeline position; its y is kept in pixels.
						Point selectionStart = new Point(this.m_TleZoom.WorldXToScreenX(this.m_ActionObject.ActionTCList[0]), this.m_ActionObject.ActionPoint.Y);
						Rectangle selectionRect = default(Rectangle);
						// Turns the two corners into a rectangle of positive size. Example: anchor
						// (200, 50) with the mouse at (120, 90) gives X 120, Width 80, Y 50,
						// Height 40.
						if (selectionStart.X > point.X)
						{
							selectionRect.X = point.X;
							selectionRect.Width = selectionStart.X - point.X;
						}
						else
						{
							selectionRect.X = selectionStart.X;
							selectionRect.Width = point.X - selectionStart.X;
						}
						if (selectionStart.Y > point.Y)
						{
							selectionRect.Y = point.Y;
							selectionRect.Height = selectionStart.Y - point.Y;
						}
						else
						{
							selectionRect.Y = selectionStart.Y;
							selectionRect.Height = point.Y - selectionStart.Y;
						}
						// Dashed black outline with no fill.
						using (Pen pen11 = new Pen(Color.Black))
						{
							pen11.DashStyle = DashStyle.Dash;
							graphics.DrawRectangle(pen11, selectionRect);
						}
					}
					if (this.m_Action == TleView.TleAction.ViewBounds && this.m_ActionObject != null)
					{
						// View bounds: the first action block is shown against the span its clip
						// limits allow.
						TleBlock boundsBlock = this.m_ActionObject.ActionObjectList[0];
						TimeCode limitInBoundTC = new TimeCode(this.m_model.TimeLine.Format);
						uint limitIRQ = boundsBlock.TC2IRQ(boundsBlock.ClipLimitIn);
						if (limitIRQ == 4294967295u)
						{
							limitIRQ = 0u;
						}
						limitInBoundTC.SetIRQ(limitIRQ);
						TimeCode limitOutBoundTC = new TimeCode(this.m_model.TimeLine.Format);
						limitIRQ = boundsBlock.TC2IRQ(boundsBlock.ClipLimitOut);
						if (limitIRQ == 4294967295u)
						{
							limitIRQ = 0u;
						}
						limitOutBoundTC.SetIRQ(limitIRQ);
						int trackOriginFromTrack5 = this.m_TleGraphics.GetTrackOriginFromTrack(boundsBlock.Track);
						int limitLeftX;
						int limitRightX;
						// The band covers the whole control width for black clips, status value 16
						// or a missing limit out. Otherwise it spans from ClipLimitIn to
						// ClipLimitOut.
						if (boundsBlock.IsBlackClip || boundsBlock.Elem.DiffStatus.Value == 16 || boundsBlock.ClipLimitOut.IsNull)
						{
							limitLeftX = 0;
							limitRightX = this.m_DrawControl.Width;
						}
						else
						{
							limitLeftX = this.m_TleZoom.WorldXToScreenX(limitInBoundTC);
							limitRightX = this.m_TleZoom.WorldXToScreenX(limitOutBoundTC);
						}
						int boundsLeftX = this.m_TleZoom.WorldXToScreenX(boundsBlock.IRQIn);
						int boundsRightX = this.m_TleZoom.WorldXToScreenX(boundsBlock.IRQIn + boundsBlock.IRQDuration);
						using (SolidBrush solidBrush14 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockColor)))
						{
							this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush14, null, limitLeftX, trackOriginFromTrack5, limitRightX - limitLeftX, this.m_TleGraphics.TrackHeights[boundsBlock.Track]);
						}
						using (SolidBrush solidBrush15 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockAltColor)))
						{
							// The block is drawn over the limit band in the alternate colour; both
							// use full ActionBlockAlpha.
							this.m_TleGraphics.DrawRoundedBlock(graphics, solidBrush15, null, boundsLeftX, trackOriginFromTrack5, boundsRightX - boundsLeftX, this.m_TleGraphics.TrackHeights[boundsBlock.Track]);
						}
						// Four white labels: TCIN at top left, TCOUT at top right, the element
						// name and LsmID on a second row. Unlike the other truncation loops, these
						// re-measure after each cut.
						string boundsLabel = "TCIN " + TimeLineUtil.ReplaceNullTCString(boundsBlock.TCIn.ToString());
						SizeF tcInLabelSize = graphics.MeasureString(boundsLabel, this.m_TleGraphics.BlockFont);
						while (tcInLabelSize.Width > (float)(boundsRightX - boundsLeftX - 4) && boundsLabel.Length > 3)
						{
							boundsLabel = boundsLabel.Substring(0, boundsLabel.Length - 4) + "...";
							tcInLabelSize = graphics.MeasureString(boundsLabel, this.m_TleGraphics.BlockFont);
						}
						graphics.DrawString(boundsLabel, this.m_TleGraphics.BlockFont, Brushes.White, (float)(boundsLeftX + 1), (float)(trackOriginFromTrack5 + 1));
						boundsLabel = "TCOUT " + TimeLineUtil.ReplaceNullTCString(boundsBlock.TCOut.ToString());
						SizeF rightLabelSize = graphics.MeasureString(boundsLabel, this.m_TleGraphics.BlockFont);
						// The right-hand label's budget is the block width minus the left label's
						// measured width. Example: a 150 px block with a 70 px TCIN label leaves
						// TCOUT 80 px.
						while (rightLabelSize.Width > (float)(boundsRightX - boundsLeftX) - tcInLabelSize.Width && boundsLabel.Length > 3)
						{
							boundsLabel = boundsLabel.Substring(0, boundsLabel.Length - 4) + "...";
							rightLabelSize = graphics.MeasureString(boundsLabel, this.m_TleGraphics.BlockFont);
						}
						graphics.DrawString(boundsLabel, this.m_TleGraphics.BlockFont, Brushes.White, (float)(boundsRightX - (int)rightLabelSize.Width - 1), (float)(trackOriginFromTrack5 + 1));
						boundsLabel = boundsBlock.ElementName;
						SizeF nameLabelSize = graphics.MeasureString(boundsLabel, this.m_TleGraphics.BlockFont);
						while (nameLabelSize.Width > (float)(boundsRightX - boundsLeftX - 4) && boundsLabel.Length > 3)
						{
							boundsLabel = boundsLabel.Substring(0, boundsLabel.Length - 4) + "...";
							nameLabelSize = graphics.MeasureString(boundsLabel, this.m_TleGraphics.BlockFont);
						}
						// The second row starts one line lower, using the height last measured for
						// the TCOUT label.
						graphics.DrawString(boundsLabel, this.m_TleGraphics.BlockFont, Brushes.White, (float)(boundsLeftX + 1), (float)(trackOriginFromTrack5 + 1 + (int)rightLabelSize.Height));
						boundsLabel = boundsBlock.Elem.LsmID.Value;
						rightLabelSize = graphics.MeasureString(boundsLabel, this.m_TleGraphics.BlockFont);
						while (rightLabelSize.Width > (float)(boundsRightX - boundsLeftX) - nameLabelSize.Width && boundsLabel.Length > 3)
						{
							boundsLabel = boundsLabel.Substring(0, boundsLabel.Length - 4) + "...";
							rightLabelSize = graphics.MeasureString(boundsLabel, this.m_TleGraphics.BlockFont);
						}
						graphics.DrawString(boundsLabel, this.m_TleGraphics.BlockFont, Brushes.White, (float)(boundsRightX - (int)rightLabelSize.Width - 1), (float)(trackOriginFromTrack5 + 1 + (int)rightLabelSize.Height));
					}
					// Audio level feedback runs only when the mouse is below TrackAreaStart, a
					// full track is set (m_FullTrack is not -1) and the centred waveform mode is
					// on.
					if (point.Y > this.m_TleGraphics.TrackAreaStart && this.m_FullTrack != -1 && this.m_FullTrackMode == TleFullTrackMode.CenteredAudioWaveform)
					{
						if (this.m_Action == TleView.TleAction.MoveTagAudioLevelBetweenInOut || this.m_Action == TleView.TleAction.MoveTagAudioLevelLine)
						{
							using (SolidBrush solidBrush16 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockColor)))
							{
								// CurrentY is read in hundredths: -600 becomes a level of -6.00.
								float newLevel = (float)this.m_ActionObject.CurrentY / 100f;
								List<TleNewTagInfo> newTagInfosBetweenMarks;
								if (this.m_Action == TleView.TleAction.MoveTagAudioLevelBetweenInOut)
								{
									// Between-marks mode takes the affected tags from Mark IN to
									// Mark OUT. Line mode instead bounds them by the first two
									// tags.
									newTagInfosBetweenMarks = this.GetNewTagInfosBetweenMarks(this.m_ActionObject.TimelineTags, this.m_ActionObject.ActionObjectList, newLevel, this.m_FullTrack, this.m_model.TimeLine.MarkINTC, this.m_model.TimeLine.MarkOUTTC);
								}
								else
								{
									// Line mode needs at least two tags and one block; otherwise
									// it returns false.
									if (this.m_ActionObject.TimelineTags.Count < 2 || this.m_ActionObject.ActionObjectList.Count < 1)
									{
										return false;
									}
									TimeCode firstTagTC = new TimeCode(this.m_model.TimeLine.Format);
									TimeCode secondTagTC = new TimeCode(this.m_model.TimeLine.Format);
									// A tag's position is the block's TCIn plus the tag's stored
									// offset, converted to a timeline IRQ through the block's
									// TC2IRQ.
									firstTagTC.SetIRQ(this.m_ActionObject.ActionObjectList[0].TC2IRQ(this.m_ActionObject.ActionObjectList[0].TCIn + (long)this.m_ActionObject.TimelineTags[0].tag.Offset.Value));
									secondTagTC.SetIRQ(this.m_ActionObject.ActionObjectList[0].TC2IRQ(this.m_ActionObject.ActionObjectList[0].TCIn + (long)this.m_ActionObject.TimelineTags[1].tag.Offset.Value));
									newTagInfosBetweenMarks = this.GetNewTagInfosBetweenMarks(this.m_ActionObject.TimelineTags, this.m_ActionObject.ActionObjectList, newLevel, this.m_FullTrack, firstTagTC, secondTagTC);
								}
								using (Pen pen12 = new Pen(solidBrush16))
								{
									for (int tagInfoIndex = 0; tagInfoIndex < newTagInfosBetweenMarks.Count; tagInfoIndex++)
									{
										// Some tags get no dot: one sitting exactly at the block's
										// end (offset equal to FieldDuration in IRQ) that is not
										// the block's last level tag, or any tag on a block with
										// no level tags. For these, a horizontal segment carries
										// the previous point's level up to this x.
										if (newTagInfosBetweenMarks[tagInfoIndex].Offset == newTagInfosBetweenMarks[tagInfoIndex].SourceBlock.FieldDuration.ToIRQ() && ((newTagInfosBetweenMarks[tagInfoIndex].SourceBlock.Elem.TagsLevelIn.Count > 0 && (int)newTagInfosBetweenMarks[tagInfoIndex].SourceBlock.Elem.TagsLevelIn[newTagInfosBetweenMarks[tagInfoIndex].SourceBlock.Elem.TagsLevelIn.Count - 1].Offset != (long)((ulong)newTagInfosBetweenMarks[tagInfoIndex].Offset)) || newTagInfosBetweenMarks[tagInfoIndex].SourceBlock.Elem.TagsLevelIn.Count == 0))
										{
											if (tagInfoIndex > 0)
											{
												graphics.DrawLine(pen12, newTagInfosBetweenMarks[tagInfoIndex - 1].GraphPos.X, newTagInfosBetweenMarks[tagInfoIndex - 1].GraphPos.Y, newTagInfosBetweenMarks[tagInfoIndex].GraphPos.X, newTagInfosBetweenMarks[tagInfoIndex - 1].GraphPos.Y);
											}
										}
										else if (newTagInfosBetweenMarks[tagInfoIndex].Offset != 0u || newTagInfosBetweenMarks[tagInfoIndex].ParamValue != 0 || (newTagInfosBetweenMarks[tagInfoIndex].SourceBlock.Elem.TagsLevelIn.Count > 0 && (int)newTagInfosBetweenMarks[tagInfoIndex].SourceBlock.Elem.TagsLevelIn[0].Offset == (long)((ulong)newTagInfosBetweenMarks[tagInfoIndex].Offset)))
										{
											// Other tags get a dot, a level badge above it and a
											// line from the previous point. A tag at offset 0 with
											// value 0 is skipped, unless the block's first level
											// tag also sits at offset 0.
											this.m_TleGraphics.DrawDot(graphics, this.m_controller.TleConfig.DotHalfSize, newTagInfosBetweenMarks[tagInfoIndex].GraphPos.X, newTagInfosBetweenMarks[tagInfoIndex].GraphPos.Y, solidBrush16);
											// ParamValue is in hundredths and shown with two
											// decimals: -350 reads "-3.50 dB".
											float tagLevel = (float)newTagInfosBetweenMarks[tagInfoIndex].ParamValue / 100f;
											string tagLevelText = tagLevel.ToString("F2") + " dB";
											SizeF tagLevelSize = graphics.MeasureString(tagLevelText, this.m_TleGraphics.MainFont);
											this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, (int)newTagInfosBetweenMarks[tagInfoIndex].GraphPos.X, (int)newTagInfosBetweenMarks[tagInfoIndex].GraphPos.Y - (int)tagLevelSize.Height, (int)(tagLevelSize.Width + 8f), (int)(tagLevelSize.Height - 1f));
											this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, (int)newTagInfosBetweenMarks[tagInfoIndex].GraphPos.X, (int)newTagInfosBetweenMarks[tagInfoIndex].GraphPos.Y - (int)tagLevelSize.Height, (int)(tagLevelSize.Width + 8f), (int)(tagLevelSize.Height - 1f));
											graphics.DrawString(tagLevelText, this.m_TleGraphics.MainFont, Brushes.Black, (float)((int)newTagInfosBetweenMarks[tagInfoIndex].GraphPos.X), (float)((int)newTagInfosBetweenMarks[tagInfoIndex].GraphPos.Y - (int)tagLevelSize.Height));
											if (tagInfoIndex > 0)
											{
												graphics.DrawLine(pen12, newTagInfosBetweenMarks[tagInfoIndex - 1].GraphPos, newTagInfosBetweenMarks[tagInfoIndex].GraphPos);
											}
										}
									}
								}
							}
						}
						else if (this.m_Action == TleView.TleAction.MoveTagAudioLevel)
						{
							// Vertical scale is the full-track height divided by the track's level
							// range, Y minus X of AudioRangesPerTrack. Example: height 120 with a
							// range from -48 to 12 gives 2 px per level unit.
							int audioRange = this.AudioRangesPerTrack[this.m_FullTrack].Y - this.AudioRangesPerTrack[this.m_FullTrack].X;
							float pixelsPerLevel = (float)this.m_TleGraphics.FullTrack.Height / (float)audioRange;
							float newLevel = (float)this.m_ActionObject.CurrentY / 100f;
							int prevTagIndex = -1;
							int nextTagIndex = -1;
							uint prevTagOffset = 4294967295u;
							uint nextTagOffset = 4294967295u;
							PointF prevTagPoint = new PointF(float.NaN, float.NaN);
							PointF nextTagPoint = new PointF(float.NaN, float.NaN);
							float prevTagLevel = -1f;
							float nextTagLevel = -1f;
							// Finds the dragged tag among the first block's level tags by matching
							// offset. Its neighbours are the entries just before and after it.
							for (int tagIndex = 0; tagIndex < this.m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn.Count; tagIndex++)
							{
								if (this.m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn[tagIndex].Offset.Value == this.m_ActionObject.TimelineTag.Offset.Value)
								{
									prevTagIndex = tagIndex - 1;
									nextTagIndex = tagIndex + 1;
									break;
								}
							}
							// With no earlier tag (the dragged one is first, or was not found),
							// the previous point defaults to offset 0 and level 0.
							if (prevTagIndex != -1)
							{
								prevTagOffset = (uint)this.m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn[prevTagIndex].Offset.Value;
								// The two parameter bytes form a 16-bit level in hundredths.
								prevTagLevel = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[]
								{
									this.m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn[prevTagIndex].Param[0],
									this.m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn[prevTagIndex].Param[1]
								}) / 100f;
							}
							else
							{
								prevTagOffset = 0u;
								prevTagLevel = 0f;
							}
							// With no later tag, the next point is the block's end at the new
							// level, so that segment is flat.
							if (nextTagIndex != -1 && nextTagIndex < this.m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn.Count)
							{
								nextTagOffset = (uint)this.m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn[nextTagIndex].Offset.Value;
								nextTagLevel = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[]
								{
									this.m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn[nextTagIndex].Param[0],
									this.m_ActionObject.ActionObjectList[0].Elem.TagsLevelIn[nextTagIndex].Param[1]
								}) / 100f;
							}
							else
							{
								nextTagOffset = this.m_ActionObject.ActionObjectList[0].FieldDuration.ToIRQ();
								nextTagLevel = newLevel;
							}
							float dotX = (float)this.m_TleZoom.WorldXToScreenX(this.m_ActionObject.ActionObjectList[0].TC2IRQ(this.m_ActionObject.ActionObjectList[0].TCIn + (long)prevTagOffset));
							// Level to pixel: the distance below the range top, times the scale,
							// plus TrackAreaStart. Example: top 12 at 2 px per unit puts level -6
							// 36 px below TrackAreaStart.
							float dotY = ((float)this.AudioRangesPerTrack[this.m_FullTrack].Y - prevTagLevel) * pixelsPerLevel + this.m_TleGraphics.TrackAreaStart;
							prevTagPoint = new PointF(dotX, dotY);
							dotX = (float)this.m_TleZoom.WorldXToScreenX(this.m_ActionObject.ActionObjectList[0].TC2IRQ(this.m_ActionObject.ActionObjectList[0].TCIn + (long)nextTagOffset));
							dotY = ((float)this.AudioRangesPerTrack[this.m_FullTrack].Y - nextTagLevel) * pixelsPerLevel + this.m_TleGraphics.TrackAreaStart;
							nextTagPoint = new PointF(dotX, dotY);
							using (SolidBrush solidBrush17 = new SolidBrush(Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockColor)))
							{
								// The dragged point sits at CurrentTC across and at the new level
								// down. Lines join the previous, dragged and next points.
								dotX = (float)this.m_TleZoom.WorldXToScreenX(this.m_ActionObject.CurrentTC);
								dotY = ((float)this.AudioRangesPerTrack[this.m_FullTrack].Y - newLevel) * pixelsPerLevel + this.m_TleGraphics.TrackAreaStart;
								PointF currentPoint = new PointF(dotX, dotY);
								using (Pen pen13 = new Pen(solidBrush17))
								{
									graphics.DrawLine(pen13, prevTagPoint, currentPoint);
									graphics.DrawLine(pen13, currentPoint, nextTagPoint);
								}
								this.m_TleGraphics.DrawDot(graphics, this.m_controller.TleConfig.DotHalfSize, dotX, dotY, solidBrush17);
								string levelText = newLevel.ToString("F2") + " dB";
								SizeF levelTextSize = graphics.MeasureString(levelText, this.m_TleGraphics.MainFont);
								// A level badge sits just above the mouse, and a timecode badge at
								// the top at the mouse x.
								this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, point.X, point.Y - (int)levelTextSize.Height, (int)(levelTextSize.Width + 8f), (int)(levelTextSize.Height - 1f));
								this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, point.X, point.Y - (int)levelTextSize.Height, (int)(levelTextSize.Width + 8f), (int)(levelTextSize.Height - 1f));
								graphics.DrawString(levelText, this.m_TleGraphics.MainFont, Brushes.Black, (float)point.X, (float)(point.Y - (int)levelTextSize.Height));
								// CurrentTC is shown without adding StartTC, unlike the other
								// timecode badges here.
								levelText = TimeLineUtil.ReplaceNullTCString(this.m_ActionObject.CurrentTC.ToString());
								levelTextSize = graphics.MeasureString("00:00:00:00", this.m_TleGraphics.MainFont);
								this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, point.X, 2, (int)(levelTextSize.Width + 8f), (int)(levelTextSize.Height - 1f));
								this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, point.X, 2, (int)(levelTextSize.Width + 8f), (int)(levelTextSize.Height - 1f));
								graphics.DrawString(levelText, this.m_TleGraphics.MainFont, Brushes.Black, (float)(point.X + 4), 1f);
							}
						}
						else if (this.m_Action == TleView.TleAction.None)
						{
							// With no action in progress, the badge shows the full track's level
							// at the mouse y.
							double volumeDb = this.Get_volume_dB_at_Y(point.Y, this.m_FullTrack);
							string volumeText = volumeDb.ToString("F2") + " dB";
							SizeF volumeTextSize = graphics.MeasureString(volumeText, this.m_TleGraphics.MainFont);
							this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, point.X, 2, (int)(volumeTextSize.Width + 8f), (int)(volumeTextSize.Height - 1f));
							this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, point.X, 2, (int)(volumeTextSize.Width + 8f), (int)(volumeTextSize.Height - 1f));
							graphics.DrawString(volumeText, this.m_TleGraphics.MainFont, Brushes.Black, (float)(point.X + 4), 1f);
							// When a tag is hovered, its stored level replaces that value, read
							// from its two parameter bytes in hundredths.
							if (this.m_ActionObject != null && this.m_ActionObject.TimelineTag != null)
							{
								volumeDb = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[]
								{
									this.m_ActionObject.TimelineTag.Param[0],
									this.m_ActionObject.TimelineTag.Param[1]
								}) / 100.0;
								// With DEBUG_INFOS, a four-line box shows the level, offset, block
								// timecode and IRQ. Its width is measured from the IRQ line and
								// its height is four line heights.
								if (TleConfig.DEBUG_INFOS)
								{
									TimeCode tagIRQTC = new TimeCode(this.m_model.TimeLine.Format);
									tagIRQTC.SetIRQ((uint)this.m_ActionObject.TimelineTag.IRQIn);
									// The block is looked up at the tag's IRQIn on the first track
									// decoded from the tag's TrackNum mask.
									TleBlock tagBlock = this.m_model.TimeLine.TrackList[TimeLineUtil.FromTracks(this.m_ActionObject.TimelineTag.TrackNum.Value)[0]].GetBlockAtTC(tagIRQTC);
									TimeCode tagTC = tagBlock.TCIn + (long)this.m_ActionObject.TimelineTag.Offset.Value;
									TimeCode tagIRQ = new TimeCode(this.m_model.TimeLine.Format);
									tagIRQ.SetIRQ(tagBlock.TC2IRQ(tagTC));
									string debugVolumeText = volumeDb.ToString("F2") + " dB";
									string offsetText = "Off: " + this.m_ActionObject.TimelineTag.Offset.Value;
									string tcText = "TC: " + tagTC;
									string irqText = "IRQ: " + tagIRQ;
									volumeTextSize = graphics.MeasureString(irqText + " ", this.m_TleGraphics.MainFont);
									int lineY = -(int)volumeTextSize.Height;
									int lineCount = 4;
									// The box is moved right by the cursor's width and starts one
									// line above the mouse.
									this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, point.X + this.Cursor.Size.Width, point.Y + lineY, (int)(volumeTextSize.Width + 8f), (int)(volumeTextSize.Height * (float)lineCount - 1f));
									this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, point.X + this.Cursor.Size.Width, point.Y + lineY, (int)(volumeTextSize.Width + 8f), (int)(volumeTextSize.Height * (float)lineCount - 1f));
									graphics.DrawString(debugVolumeText, this.m_TleGraphics.MainFont, Brushes.Black, (float)(point.X + this.Cursor.Size.Width), (float)(point.Y + lineY));
									lineY += (int)volumeTextSize.Height;
									graphics.DrawString(offsetText, this.m_TleGraphics.MainFont, Brushes.Black, (float)(point.X + this.Cursor.Size.Width), (float)(point.Y + lineY));
									lineY += (int)volumeTextSize.Height;
									graphics.DrawString(tcText, this.m_TleGraphics.MainFont, Brushes.Black, (float)(point.X + this.Cursor.Size.Width), (float)(point.Y + lineY));
									lineY += (int)volumeTextSize.Height;
									graphics.DrawString(irqText, this.m_TleGraphics.MainFont, Brushes.Black, (float)(point.X + this.Cursor.Size.Width), (float)(point.Y + lineY));
								}
								else
								{
									volumeText = volumeDb.ToString("F2") + " dB";
									volumeTextSize = graphics.MeasureString(volumeText, this.m_TleGraphics.MainFont);
									this.m_TleGraphics.DrawRoundedBlock(graphics, Brushes.White, null, point.X, point.Y - (int)volumeTextSize.Height, (int)(volumeTextSize.Width + 8f), (int)(volumeTextSize.Height - 1f));
									this.m_TleGraphics.DrawRoundedBlock(graphics, null, Pens.Black, point.X, point.Y - (int)volumeTextSize.Height, (int)(volumeTextSize.Width + 8f), (int)(volumeTextSize.Height - 1f));
									graphics.DrawString(volumeText, this.m_TleGraphics.MainFont, Brushes.Black, (float)point.X, (float)(point.Y - (int)volumeTextSize.Height));
								}
							}
						}
					}
					if (this.m_Action == TleView.TleAction.MoveGPITag)
					{
						// moveOffset is how far the selection has been dragged, CurrentTC minus
						// OffsetIRQ. It is added to each selected tag's timeline position.
						TimeCode moveOffset = TimeCode.SubTimeCode(this.m_ActionObject.CurrentTC, this.m_ActionObject.OffsetIRQ);
						Color col = Color.FromArgb(this.m_controller.TleConfig.ActionBlockAlpha, this.m_controller.TleConfig.ActionBlockColor);
						TleTagSelection[] selectedTags;
						// The switcher value picks between the selected locators and the selected
						// GPI tags. It also picks the marker style passed to DrawMarker.
						if (this.m_LocatorsGpiSwitcherValue)
						{
							selectedTags = this.m_controller.TleModeManager.SelectedLocators;
						}
						else
						{
							selectedTags = this.m_controller.TleModeManager.SelectedGPITags;
						}
						TleTagSelection[] tagsToDraw = selectedTags;
						for (int tagSelectionIndex = 0; tagSelectionIndex < tagsToDraw.Length; tagSelectionIndex++)
						{
							TleTagSelection tleTagSelection = tagsToDraw[tagSelectionIndex];
							TimeCode markerTC = new TimeCode(this.m_model.TimeLine.Format);
							// A tag's timeline position is its block's TCIn plus its offset,
							// through TC2IRQ, then moved by moveOffset.
							markerTC.SetIRQ(tleTagSelection.block.TC2IRQ(tleTagSelection.block.TCIn + (long)((int)tleTagSelection.tag.Offset)));
							markerTC = TimeCode.AddTimeCode(markerTC, moveOffset);
							// The marker text is the moved position mapped back into the block
							// through IRQ2TC, minus TCIn, printed as a plain IRQ number: the tag's
							// new offset inside its block.
							string markerText = TimeCode.SubTimeCode(tleTagSelection.block.IRQ2TC(markerTC.ToIRQ()), tleTagSelection.block.TCIn).ToIRQ().ToString();
							int markerX = this.m_TleZoom.WorldXToScreenX(markerTC);
							// Markers are drawn only within 10 px beyond either edge of the draw
							// control.
							if (markerX > -10 && markerX < this.m_DrawControl.Width + 10)
							{
								if (this.m_LocatorsGpiSwitcherValue)
								{
									this.m_TleGraphics.DrawMarker(graphics, markerTC, markerX, markerText, col, true);
								}
								else
								{
									this.m_TleGraphics.DrawMarker(graphics, markerTC, markerX, markerText, col);
								}
							}
						}
					}
				}
				// Reached after a full pass. Leaving the using block disposes the Graphics, and
				// the bitmap keeps what was drawn.
				return true;
			}
			catch (Exception e)
			{
				// Any exception is logged under m_LogType and reported as false. The overlay keeps
				// whatever was drawn before the failure.
				Log.CLog.Log.AddException(this.m_LogType, e);
				return false;
			}
		}
	}
}
