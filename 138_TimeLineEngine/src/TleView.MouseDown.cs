/*
 * Turns raw mouse presses on the timeline view into actions. Some presses act at once, such as
 * opening a context menu, moving the now line or clearing the selection. Others only record a
 * pending gesture in m_Action and m_ActionObject, which is state shared with the rest of the view.
 * Which branch runs depends on the button, the click's height against TLHeight and the
 * selection-box bands, whether a track is expanded (m_FullTrack not -1) and in which mode, and the
 * mode manager's edit and replace flags. Both handlers log any exception and do not rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using TleDataClasses;
using IpdDataObject;
using ScreenManager;
using UndoManager;
using TimeLine;
using TimeLineObjects;
using RenlaNix;

using CLog = Log.CLog;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
	public partial class TleView : System.Windows.Forms.UserControl, ITimeLineChild, ITLEView
	{
		#region DoMouse Events

		/// <summary>
		/// Mouse pressed down from the mouse
		/// </summary>
		/// <param name="e"></param>
		/// <param name="_buttons"></param>
		private void DoMouseDown(Point e, MouseButtons _buttons)
		{
			// tc and track stay null and -1 until a branch converts the click position with
			// ScreenToWorld.
			TleBlock block;
			TimeCode tc = null;
			int track = -1;
			try
			{
				// With no timeline loaded there is nothing to hit-test, so every button is
				// ignored.
				if (this.m_model.TimeLine == null)
					return;

				// A right click opens a context menu only when no action is pending. In the band
				// above TLHeight it always shows the track menu; lower down the menu depends on
				// the expanded-track state.
				if (_buttons == MouseButtons.Right && this.m_Action == TleAction.None)
				{
					if (e.Y < m_TleGraphics.TLHeight) // show only track menu
					{
						this.PrepareShow(this.mnuTrack, this, System.Windows.Forms.Cursor.Position);
					}
					else
					{
						this.m_TleZoom.ScreenToWorld(e.X, e.Y, out tc, out track);	
						// With no expanded track, the element menu appears below the first track
						// origin. With an expanded track, only the AudioLevel and Zoom modes have
						// a menu, so any other mode shows nothing.
						if (m_FullTrack == -1 && e.Y > m_TleGraphics.GetTrackOriginFromTrack(0))
						{
							PrepareShow(this.mnuElement, this, System.Windows.Forms.Cursor.Position);
						}
						else if (m_FullTrack != -1 && m_FullTrackMode == TleFullTrackMode.AudioLevel
							  && e.Y > m_TleGraphics.GetTrackOriginFromTrack(0))
						{
							PrepareShow(this.mnuAudioLevels, this, System.Windows.Forms.Cursor.Position);
						}
						else if (m_FullTrack != -1 && m_FullTrackMode == TleFullTrackMode.Zoom
							  && e.Y > m_TleGraphics.GetTrackOriginFromTrack(0))
						{
							this.PrepareShow(this.mnuZoom, this, System.Windows.Forms.Cursor.Position);
						}
					}
				}
				else if (_buttons == MouseButtons.Right)
				{
					// We kill all button to contextmenu to appear
					this.m_Action = TleAction.None;
					if (!this.m_LockMouse)
						this.Cursor = Cursors.Default;
					// A right click during a pending action cancels it. Clearing both m_Action and
					// m_ActionObject leaves no stale drag data, and the redraws before Render
					// remove feedback already painted.
					m_ActionObject = null;
					RedrawTimeLineAndTracks();
					RedrawEffects();
					Render();
				}
				// m_MouseDown is set before any test, so it is true for every left press,
				// including those that return early below.
				if (_buttons == MouseButtons.Left)
				{
					this.m_MouseDown = true;
					// Level editing needs an expanded track in AudioLevel mode; an e.X below zero
					// skips it.
					if (m_FullTrack != -1
					 && m_FullTrackMode == TleFullTrackMode.AudioLevel && e.X >= 0)
					{
						if (e.Y <= this.m_TleGraphics.TLHeight)
						{
							// In the band above TLHeight a click moves the now line instead of
							// editing levels. Replace mode blocks this.
							if (!this.m_controller.TleModeManager.IsReplaceMode)
							{
								if (!this.m_controller.TleModeManager.IsEditMode)
								{
									// Outside edit mode, the click leaves trim mode when
									// transitions are selected and then clears the selection.
									if ( m_controller.TleModeManager.SelectedTransitions != null
									  && m_controller.TleModeManager.SelectedTransitions.Length > 0)
									{
										this.m_controller.LeaveTrimMode();
									}
									this.PerformClearSelectedAndRefresh();
								}
								// The now line goes one unit past the clicked time unless
								// trackBar1 sits at its minimum. For example, a click converting
								// to T gives T + 1, or just T at the minimum.
								int offset = (this.trackBar1.Value == this.trackBar1.Minimum) ? 0 : 1;
								TimeCode nlValue = (this.m_TleZoom.ScreenXToWorldX(e.X) + offset);
								this.m_model.SetEven(nlValue);
								// TempDisableNLNotif is called right before DoSetNowLine; keep
								// that order.
								this.TempDisableNLNotif();
								this.DoSetNowLine(nlValue);
								// RaiseControlClick fires only when m_withBorder is false.
								if (!this.m_withBorder)
									this.RaiseControlClick();
							}
						}
						else // Click in controls area for Insert when MarkIn and MarkOut are defined
						{
							this.m_TleZoom.ScreenToWorld(e.X, e.Y, out tc, out track);
							// This runs when HasMarks accepts the marks for
							// TleController.MinClipLength and the click time lies between mark in
							// and mark out, both inclusive. In that case the levels of every block
							// between the marks are moved together.
							if (this.m_model.TimeLine.HasMarks(TleController.MinClipLength)
							 && (tc >= this.m_controller.GetMarkIn() && tc <= this.m_controller.GetMarkOut())) {
								List<TleBlock> blockListToInsert = this.m_model.TimeLine.TrackList[this.m_FullTrack].GetBlocksInInterval(this.m_controller.GetMarkIn(), this.m_controller.GetMarkOut(), 0);
								// Every block in the range must be online and pass Is100PC. One
								// failure returns with no action, although blocks checked earlier
								// keep their newly created empty tag lists.
								foreach (TleBlock blockToInsert in blockListToInsert) {
									if (blockToInsert.Elem.TagsLevelIn == null) {
										blockToInsert.Elem.TagsLevelIn = new List<TimelineTag>();
									}
									if (!blockToInsert.Online || !blockToInsert.Is100PC()) {
										return;
									}
								}
								this.m_Action = TleAction.MoveTagAudioLevelBetweenInOut;
								this.m_ActionObject = new TleActionObject(e);
								this.m_ActionObject.ActionObjectList = blockListToInsert;
								// Every level tag of each online block in the range becomes a
								// selection, so the whole curve between the marks moves as one.
								foreach (TleBlock blockToInsert in blockListToInsert) {
									if (blockToInsert.Elem != null && blockToInsert.Elem.TagsLevelIn != null && blockToInsert.Online)
									{
										foreach (TimelineTag selectedTagLevelIn in blockToInsert.Elem.TagsLevelIn) {
											this.m_ActionObject.TimelineTags.Add(new TleTagSelection(selectedTagLevelIn, blockToInsert));
										}
									}
								}
							}
							else
							{
								// Otherwise only the block under the click is used. A null block
								// or Elem, an offline block, or one failing Is100PC starts no
								// action.
								TleBlock blockUnderCursor = this.m_model.TimeLine.TrackList[this.m_FullTrack].GetBlockAtTC(tc);
								if (blockUnderCursor != null && blockUnderCursor.Elem != null && blockUnderCursor.Elem.TagsLevelIn == null)
								{
									blockUnderCursor.Elem.TagsLevelIn = new List<TimelineTag>();
								}
								if ((blockUnderCursor != null)
								 && (blockUnderCursor.Elem != null)
								 && blockUnderCursor.Online && blockUnderCursor.Is100PC())
								{
									TimelineTag currentTag = null;
									TimeCode tmpTC = new TimeCode(this.m_model.TimeLine.Format);
									float valueDB = 0;
									int index;
									float tmpX;
									// Levels map to pixels as (range.Y - v) * ratioHeight +
									// TrackAreaStart, so range.Y is the top. Example: X = -60 and
									// Y = 12 give a range of 72; a 144 px track gives ratioHeight
									// 2, and -6 dB lands 36 px below TrackAreaStart.
									int audioRange = this.AudioRangesPerTrack[m_FullTrack].Y - this.AudioRangesPerTrack[m_FullTrack].X;
									float ratioHeight = (float) m_TleGraphics.FullTrack.Height / (float) audioRange;
									if (blockUnderCursor.Elem.TagsLevelIn != null)
									{
										// Takes the first tag, in list order, whose drawn point
										// lies within twice MagnetGrip of the click.
										for (int i = 0; i < blockUnderCursor.Elem.TagsLevelIn.Count; i++)
										{
											TimelineTag tag = blockUnderCursor.Elem.TagsLevelIn[i];
											// A tag's time is TCIn plus its Offset, converted by
											// TC2IRQ into tmpTC and then mapped to screen x.
											tmpTC.SetIRQ(blockUnderCursor.TC2IRQ(blockUnderCursor.TCIn + tag.Offset.Value));
											// TC Conversion
											valueDB = (float) CConvert.Converter.ByteArrayToInt16(new byte[] { tag.Param[0], tag.Param[1] }) / 100;
											index = this.m_TleZoom.WorldXToScreenX(tmpTC);
											tmpX = ((this.AudioRangesPerTrack[m_FullTrack].Y - valueDB) * ratioHeight) + m_TleGraphics.TrackAreaStart;
											// Both tests are strict and separate, so the hit area
											// is a square. With MagnetGrip 4, the click must be
											// under 8 px away on each axis.
											if (Math.Abs(e.X - index) < this.m_controller.TleConfig.MagnetGrip * 2
											&& Math.Abs(e.Y - tmpX) < this.m_controller.TleConfig.MagnetGrip * 2)
											{
												currentTag = tag;
												break;
											}
										}
									}
									// let's try to grab a fader level tag
									if (currentTag != null)
									{
										// Hitting a tag starts MoveTagAudioLevel for that single
										// tag, with the block as the action object.
										this.m_Action = TleAction.MoveTagAudioLevel;
										this.m_ActionObject = new TleActionObject(blockUnderCursor);
										this.m_ActionObject.TimelineTag = currentTag;
									}
									// a level line drew between fader levels ?
									else
									{
										// With no tag hit, the code looks for a curve segment near
										// the click. It walks the consecutive points from block
										// start to block end and adds both end tags of each
										// matching segment.
										List<TleBlock> selectedBlockList = new List<TleBlock>();
										selectedBlockList.Add(blockUnderCursor);
										this.m_Action = TleAction.BeforeMoveTagAudioLevelLine;
										this.m_ActionObject = new TleActionObject(e);
										this.m_ActionObject.ActionObjectList = selectedBlockList;
										PointF oldPoint = new PointF(float.NaN, float.NaN);
										TimelineTag oldTag = null;
										TimelineTag tmpTag = null;
										// When the list is empty or its first tag is not at offset
										// 0, a temporary level-0 tag at offset 0 serves as the
										// first segment's start. It is not added to TagsLevelIn,
										// and it is only referenced if its segment is hit.
										if (blockUnderCursor.Elem.TagsLevelIn == null 
										 || blockUnderCursor.Elem.TagsLevelIn.Count <= 0
										 || blockUnderCursor.Elem.TagsLevelIn[0].Offset != 0) {
											tmpTag = new TimelineTag();
											// The temporary tag takes the block's IRQIn and track
											// and the timeline's serial and timeline numbers, the
											// same fields stored tags carry.
											tmpTag.IRQIn.Value = blockUnderCursor.IRQIn.ToIRQ();
											tmpTag.Offset.Value = 0;
											tmpTag.Param = TimeLineUtil.ShortToByteParam((short) 0);
											tmpTag.SerialNum.Value = this.m_model.TimeLine.TimeLineReference.LsmSerialNum.Value;
											tmpTag.TimelineNum.Value = (ushort) this.m_model.TimeLine.TimeLineReference.LsmTimeLineNum.Value;
											tmpTag.TrackNum.Value = TimeLineUtil.ToTracks(blockUnderCursor.Track);
											tmpTag.Type.Value = 8;
											valueDB = 0;
											valueDB = 0;
											// Its point is the block start at 0 dB; with the
											// example mapping above, that is 24 px below
											// TrackAreaStart.
											index = this.m_TleZoom.WorldXToScreenX(blockUnderCursor.IRQIn);
											tmpX = ((this.AudioRangesPerTrack[m_FullTrack].Y - valueDB) * ratioHeight) + m_TleGraphics.TrackAreaStart;
											oldPoint = new PointF(index, tmpX);
											oldTag = tmpTag;
										}
										float distance = 0;
										bool checkIsNear = false;
										if (blockUnderCursor.Elem.TagsLevelIn != null)
										{
											
											// Each stored tag ends a segment from the previous
											// point. oldPoint and oldTag then advance, so the next
											// pass tests the following segment.
											for (int i = 0; i < blockUnderCursor.Elem.TagsLevelIn.Count; i++)
											{
												tmpTag = blockUnderCursor.Elem.TagsLevelIn[i];
												tmpTC.SetIRQ(blockUnderCursor.TC2IRQ(blockUnderCursor.TCIn + tmpTag.Offset.Value));
												// TC Conversion
												valueDB = (float) CConvert.Converter.ByteArrayToInt16(new byte[] { tmpTag.Param[0], tmpTag.Param[1] }) / 100;
												index = this.m_TleZoom.WorldXToScreenX(tmpTC);
												tmpX = ((this.AudioRangesPerTrack[m_FullTrack].Y - valueDB) * ratioHeight) + m_TleGraphics.TrackAreaStart;
												if (oldPoint.X != float.NaN)
												{
													// A segment matches when the click is under twice
													// MagnetGrip from the line and
													// IsPointWithinBoundingCircle accepts it for the two
													// end points. Several segments can match, so a tag
													// may be added twice, as the end of one segment and
													// the start of the next.
													distance = TimeLineUtil.DistancePointLine(new PointF((float) e.X, (float) e.Y),
														oldPoint,
														new PointF((float) index, (float) tmpX));
													checkIsNear = TimeLineUtil.IsPointWithinBoundingCircle(new PointF((float) e.X, (float) e.Y),
														oldPoint,
														new PointF((float) index, (float) tmpX));
													if (distance < this.m_controller.TleConfig.MagnetGrip * 2)
													{
														if (checkIsNear)
														{
															this.m_ActionObject.TimelineTags.Add(new TleTagSelection(oldTag, blockUnderCursor));
															this.m_ActionObject.TimelineTags.Add(new TleTagSelection(tmpTag, blockUnderCursor));
														}
													}
												}
												// update new point
												oldPoint = new PointF((float) index, (float) tmpX);
												oldTag = tmpTag;
											}
										}
										// A closing point at FieldDuration.ToIRQ is built the same
										// way when the last tag is not already there. Its level
										// copies the last stored tag, or is 0 dB when there are
										// none.
										if (blockUnderCursor.Elem.TagsLevelIn == null 
										 || blockUnderCursor.Elem.TagsLevelIn.Count <= 0
										 || blockUnderCursor.Elem.TagsLevelIn[blockUnderCursor.Elem.TagsLevelIn.Count - 1].Offset != blockUnderCursor.FieldDuration.ToIRQ()) {
											tmpTag = new TimelineTag();
											tmpTag.IRQIn.Value = blockUnderCursor.IRQIn.ToIRQ();
											tmpTag.Offset.Value = (int) blockUnderCursor.FieldDuration.ToIRQ();
											tmpTag.SerialNum.Value = this.m_model.TimeLine.TimeLineReference.LsmSerialNum.Value;
											tmpTag.TimelineNum.Value = (ushort) this.m_model.TimeLine.TimeLineReference.LsmTimeLineNum.Value;
											tmpTag.TrackNum.Value = TimeLineUtil.ToTracks(blockUnderCursor.Track);
											tmpTag.Type.Value = 8;
											if (blockUnderCursor.Elem.TagsLevelIn != null && blockUnderCursor.Elem.TagsLevelIn.Count > 0) {
												TimelineTag lastTagLevelIn = blockUnderCursor.Elem.TagsLevelIn[blockUnderCursor.Elem.TagsLevelIn.Count - 1];
												// ByteParamToShort gives raw hundredths, so Param is
												// built before the division by 100. For example, a
												// stored -600 gives Param -600 and a point at -6 dB.
												valueDB = (float) TimeLineUtil.ByteParamToShort(lastTagLevelIn.Param, 0);
											} else {
												valueDB = 0;
											}
											tmpTag.Param = TimeLineUtil.ShortToByteParam((short) valueDB);
											valueDB /= 100;
											// IRQIn plus FieldDuration places the closing point at
											// the block's end on screen.
											index = this.m_TleZoom.WorldXToScreenX(blockUnderCursor.IRQIn + blockUnderCursor.FieldDuration);
											tmpX = ((this.AudioRangesPerTrack[m_FullTrack].Y - valueDB) * ratioHeight) + m_TleGraphics.TrackAreaStart;
											// Here only the final segment, from the last point to
											// the closing point, is tested.
											if (oldPoint.X != float.NaN)
											{
												distance = TimeLineUtil.DistancePointLine(new PointF((float) e.X, (float) e.Y),
													oldPoint,
													new PointF((float) index, (float) tmpX));
												checkIsNear = TimeLineUtil.IsPointWithinBoundingCircle(new PointF((float) e.X, (float) e.Y),
													oldPoint,
													new PointF((float) index, (float) tmpX));
												if (distance < this.m_controller.TleConfig.MagnetGrip * 2)
												{
													if (checkIsNear)
													{
														this.m_ActionObject.TimelineTags.Add(new TleTagSelection(oldTag, blockUnderCursor));
														this.m_ActionObject.TimelineTags.Add(new TleTagSelection(tmpTag, blockUnderCursor));
													}
												}
											}
										}
									}
								}
							}
						}
					}

					// This also runs after the audio-level branch. With a track expanded,
					// isInvalidSelection stays true, so a click in this band moves the now line
					// again, and a lower click can still reach the selection-box and trim code.
					if (e.Y <= this.m_TleGraphics.TLHeight && e.X >= 0)
					{
						bool isInvalidSelection = true;
						TleBlock blockSelection = null;
						TimeCode currentTC = null;
						TimeCode tmpTC = null;
						IpdDataObject.TimelineTag tmpLocator = null;
						if (this.m_controller.TleModeManager.IsReplaceMode == false)
						{
							// Grabbing locator or GPI tags is tried only when no track is
							// expanded.
							if (m_FullTrack == -1)
							{
								currentTC = this.m_TleZoom.ScreenXToWorldX(e.X);
								if (currentTC != null)
								{
									int cTCx;
									// Reset NL if click down
									this.m_model.SetEven(currentTC);
									// m_LocatorsGpiSwitcherValue picks LocatorList when true and
									// TagGPIList when false. A tag counts only if it is under
									// twice MagnetGrip away horizontally, is already selected, and
									// its block passes Is100PC.
									if (this.m_LocatorsGpiSwitcherValue)
									{
										foreach (TleTagSelection tagLocator in this.m_model.TimeLine.LocatorList)
										{
											// Display Locator
											tmpTC = new TimeCode(this.m_model.TimeLine.Format);
											tmpTC.SetIRQ(tagLocator.block.TC2IRQ(tagLocator.block.TCIn + tagLocator.tag.Offset));
											cTCx = this.m_TleZoom.WorldXToScreenX(tmpTC);
											if (Math.Abs(e.X - cTCx) < this.m_controller.TleConfig.MagnetGrip * 2
											 && m_controller.TleModeManager.SelectedLocatorsContains(tagLocator.tag)
											 && tagLocator.block.Is100PC())
											{
												isInvalidSelection = false;
												tmpLocator = tagLocator.tag;
												break;
											}
										}
									}
									else
									{
										foreach (TleTagSelection tagLocator in this.m_model.TimeLine.TagGPIList)
										{
											// Display Locator
											tmpTC = new TimeCode(this.m_model.TimeLine.Format);
											tmpTC.SetIRQ(tagLocator.block.TC2IRQ(tagLocator.block.TCIn + tagLocator.tag.Offset));
											cTCx = this.m_TleZoom.WorldXToScreenX(tmpTC);
											if (Math.Abs(e.X - cTCx) < this.m_controller.TleConfig.MagnetGrip * 2
											 && m_controller.TleModeManager.SelectedGPITagsContains(tagLocator.tag)
											 && tagLocator.block.Is100PC())
											{
												isInvalidSelection = false;
												tmpLocator = tagLocator.tag;
												break;
											}
										}
									}
								}
								// Check that only 1 track is selected
								if (isInvalidSelection == false)
								{
									// Even after a hit, the move is refused unless the current
									// selection is non-empty and all of its tags belong to one
									// block; blockSelection ends up as that block.
									TleTagSelection[] selectedTags = null;
									if (this.m_LocatorsGpiSwitcherValue)
									{
										selectedTags = this.m_controller.TleModeManager.SelectedLocators;
									}
									else
									{
										selectedTags = this.m_controller.TleModeManager.SelectedGPITags;
									}
									if (selectedTags.Length == 0)
									{
										isInvalidSelection = true;
									}
									else
									{
										foreach (TleTagSelection selectedTag in selectedTags)
										{
											if (blockSelection == null)
											{
												blockSelection = selectedTag.block;
											}
											else if (selectedTag.block != blockSelection)
											{
												isInvalidSelection = true;
												break;
											}
										}
									}
								}
							}
						
							// A valid grab starts BeforeMoveGPITag on the common block. OffsetIRQ
							// holds the grabbed tag's absolute position, CurrentTC holds the click
							// time, and TimelineTags takes the whole selection so all of it moves
							// together.
							if (isInvalidSelection == false)
							{
								// This is valid, start moving it
								this.m_Action = TleAction.BeforeMoveGPITag;
								this.m_ActionObject = new TleActionObject(blockSelection);
								this.m_ActionObject.ActionObjectList = TleUtil.ToList(new TleBlock[] {blockSelection});
								// ActionTCList and ActionMagnet have one entry each, left at their
								// default null and false.
								this.m_ActionObject.ActionTCList = new TimeCode[this.m_ActionObject.ActionObjectList.Count];
								this.m_ActionObject.ActionMagnet = new bool[this.m_ActionObject.ActionObjectList.Count];
								this.m_ActionObject.CurrentTC = currentTC;
								this.m_ActionObject.OffsetIRQ = new TimeCode(this.m_model.TimeLine.Format);
								this.m_ActionObject.OffsetIRQ.SetIRQ(blockSelection.TC2IRQ(blockSelection.TCIn + tmpLocator.Offset.Value));
								if (this.m_LocatorsGpiSwitcherValue)
								{
									this.m_ActionObject.TimelineTags =  TleUtil.ToList(this.m_controller.TleModeManager.SelectedLocators);
								}
								else
								{
									this.m_ActionObject.TimelineTags =  TleUtil.ToList(this.m_controller.TleModeManager.SelectedGPITags);
								}
							}
							else
							{
								// An invalid or missing grab moves the now line instead, as in the
								// audio-level band, and also passes the value to
								// RefreshPausedTimelineTC.
								bool needDelay = false;
								if (this.m_controller.TleModeManager.IsEditMode == false)
								{
									if ( m_controller.TleModeManager.SelectedTransitions != null
									  && m_controller.TleModeManager.SelectedTransitions.Length > 0)
									{
										this.m_controller.LeaveTrimMode();
										// needDelay records that trim mode was left here, so it is
										// left once more after the wait.
										needDelay = true;
									}
									// Clear Selected Block
									this.PerformClearSelectedAndRefresh();
								}
								int offset = (this.trackBar1.Value == this.trackBar1.Minimum) ? 0 : 1;
								TimeCode nlValue = (this.m_TleZoom.ScreenXToWorldX(e.X) + offset);
								this.m_model.SetEven(nlValue);
								this.TempDisableNLNotif();
								this.DoSetNowLine(nlValue);
								this.m_controller.ITimeLineController.RefreshPausedTimelineTC(nlValue);
								if (!this.m_withBorder)
									this.RaiseControlClick();
								// Wait for a while until switching in normal mode
								if (needDelay)
								{
									// Blocks the calling thread for 750 ms before the second
									// LeaveTrimMode.
									Thread.Sleep(750);
									this.m_controller.LeaveTrimMode();
								}
							}
						}
					}
					else
					{
						// Selection box
						if ((e.Y >= this.m_TleGraphics.TotalHeight - this.m_TleGraphics.SelectionBoxZoneLowerHeight)
						 || (e.Y > this.m_TleGraphics.TLHeight && e.Y < this.m_TleGraphics.TLHeight + this.m_TleGraphics.SelectionBoxZoneUpperHeight))
						{
							// A press in the bottom strip, within SelectionBoxZoneLowerHeight of
							// TotalHeight, or just below TLHeight, within
							// SelectionBoxZoneUpperHeight, starts a selection box outside replace
							// mode.
							if (this.m_controller.TleModeManager.IsReplaceMode == false)
							{
								// Holding Ctrl keeps the current selection and transitions.
								// Without Ctrl, trim mode is left at the now line when transitions
								// are selected, and the selection is cleared.
								if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
								{
									// Clear Transitions if not in ctrl
									if (this.m_controller.TleModeManager.SelectedTransitions != null
									 && this.m_controller.TleModeManager.SelectedTransitions.Length > 0)
									{
										this.m_controller.LeaveTrimMode(this.m_model.TimeLine.NowLineTC);
									}

									// Clear Selected Block
									this.PerformClearSelectedAndRefresh();
								}
								// The box start is stored both as the click point in the action
								// object and as its time in ActionTCList[0].
								this.m_ActionObject = new TleActionObject(e);
								this.m_ActionObject.ActionTCList = new TimeCode[1];
								this.m_ActionObject.ActionTCList[0] = this.m_TleZoom.ScreenXToWorldX(e.X);
								this.m_Action = TleAction.SelectionBox;
							}
						}
						// Any other press starts trimming, but only outside edit and replace mode
						// and when m_Action is still None. A selection box or level action started
						// above therefore suppresses it. DoStartTrim runs before DoSetCurrentTC
						// and the effects display.
						if (this.m_Action == TleAction.None  && !this.m_controller.TleModeManager.IsEditMode && !this.m_controller.TleModeManager.IsReplaceMode && e.X >= 0)
						{
							this.m_TleZoom.ScreenToWorld(e.X, e.Y, out tc, out track);
							if (tc != null)
							{
								this.m_model.SetEven(tc);
								this.DoStartTrim(tc, track, e);
								this.DoSetCurrentTC(tc, track, false);
								this.DisplayEffectsWithTempo();
							}
						}
					}
				}
				// A middle press on the track zone, with no expanded track and no pending action,
				// starts ViewBounds. This happens only when a block exists under the cursor and
				// IsLastBC is false.
				if (_buttons == MouseButtons.Middle && m_FullTrack == -1
					&& e.Y > this.m_TleGraphics.TLHeight + this.m_TleGraphics.SelectionBoxZoneUpperHeight
					&& e.Y < this.m_TleGraphics.TotalHeight - this.m_TleGraphics.SelectionBoxZoneLowerHeight
					&& this.m_Action == TleAction.None && !this.m_controller.TleModeManager.IsReplaceMode)
				{
					this.m_TleZoom.ScreenToWorld(e.X, e.Y, out tc, out track);
					// track indexes TrackList directly; the vertical band test above keeps e.Y
					// inside the track zone.
					block = this.m_model.TimeLine.TrackList[track].GetBlockAtTC(tc);
					if (block != null && !block.IsLastBC)
					{
						this.m_Action = TleAction.ViewBounds;
						this.m_ActionObject = new TleActionObject(block);
						RedrawEffects();
						Render();
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions are logged with m_LogType and swallowed, so any m_Action set before
				// the failure stays in place.
				CLog.Log.AddException(this.m_LogType, ex);
			}
		}

		/// <summary>
		/// Double clic from the mouse
		/// </summary>
		/// <param name="e"></param>
		private void DoMouseDoubleClick(Point e, MouseButtons _buttons)
		{
			TimeCode tc = null;
			int track = -1;
			try
			{
				if (_buttons == MouseButtons.Left)
				{
					// A double click acts only on an expanded track in AudioLevel mode. The
					// pending action must be None or one of the two level actions a press sets,
					// and it is cancelled first.
					if (this.m_FullTrack != -1
					 && this.m_FullTrackMode == TleFullTrackMode.AudioLevel)
					{
						if (this.m_Action == TleAction.None
						 || this.m_Action == TleAction.BeforeMoveTagAudioLevelLine
						 || this.m_Action == TleAction.MoveTagAudioLevel)
						{
							this.m_Action = TleAction.None;
							this.m_TleZoom.ScreenToWorld(e.X, e.Y, out tc, out track);
							TleBlock block = this.m_model.TimeLine.TrackList[this.m_FullTrack].GetBlockAtTC(tc);
							if ((block != null)
							 && (block.Elem != null)
							 && block.Online)
							{
								// A missing tag list is created, so both the search and the insert
								// below have a list to use.
								if (block.Elem.TagsLevelIn == null)
								{
									block.Elem.TagsLevelIn = new List<TimelineTag>();
								}
								TimelineTag currentTag = null;
								TimeCode tmpTC = new TimeCode(this.m_model.TimeLine.Format);
								int index;
								// Unlike DoMouseDown, this hit test is horizontal only: the first
								// tag under twice MagnetGrip away in x is taken, whatever its
								// level.
								for (int i = 0; i < block.Elem.TagsLevelIn.Count; i++)
								{
									TimelineTag tag = block.Elem.TagsLevelIn[i];
									tmpTC.SetIRQ(block.TC2IRQ(block.TCIn + tag.Offset.Value));
									index = this.m_TleZoom.WorldXToScreenX(tmpTC);
									if (Math.Abs(e.X - index) < this.m_controller.TleConfig.MagnetGrip * 2)
									{
										currentTag = tag;
										break;
									}
								}
								double value;
								// Double clicking a tag deletes it without an Is100PC check.
								// Otherwise a tag is inserted at the click time with the level
								// Get_volume_dB_at_Y reads from e.Y, but only if the block passes
								// Is100PC.
								if (currentTag != null)
								{
									this.m_controller.PerformDeleteTagAudioLevel(block, new TimelineTag[] { currentTag });
								}
								else if (block.Is100PC())
								{
									value = this.Get_volume_dB_at_Y(e.Y, m_FullTrack);
									this.m_controller.PerformInsertTagAudioLevel(block, tc, this.m_FullTrack, (float) value, true);
								}
								// The expanded track is redrawn and rendered whenever a block was
								// found, even if nothing changed.
								RedrawFullTrack(m_FullTrack);
								Render();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(this.m_LogType, ex);
			}
		}

		#endregion
	}
}
