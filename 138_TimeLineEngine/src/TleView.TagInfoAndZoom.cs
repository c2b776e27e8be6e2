/*
 * Builds audio level points for a track's blocks and drives the zoom and scroll controls of the
 * timeline view. GetNewTagInfosBetweenMarks turns the level tags of each block between two marks
 * into TleNewTagInfo points raised by a gain increment. It then adds boundary points at the marks,
 * either unchanged copies of neighbouring tags or values interpolated by
 * GetNewTagInfoFromNeighbours, which GetNewTagInfoAtIRQ also uses for a single position. Levels
 * are shorts in hundredths, mapped to screen Y through the per-track audio range so that higher
 * levels are drawn higher. The zoom trackbar, the scroll bar and Zoom go through SetZoomLevel or
 * MoveScrollBar, and each path ends in a redraw and Render.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using TimeLine;
using TimeLineObjects;
using TleDataClasses;
using IpdDataObject;
using RenlaNix;
using LorviDor;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
	public partial class TleView : UserControl, ITimeLineChild, ITLEView
	{
		#region CONSTRUCTORS & CO

		#region PUBLIC UTILS
		#region GET NEW TAG
		/// <summary>
		/// Get a list of TleNewTagInfo calculated/comprised between IRQ IN and IRQ OUT
		/// </summary>
		/// <param name="_tagSelection">List of blocks tags</param>
		/// <param name="_blocks">List of blocks to play with</param>
		/// <param name="_increment">The gain adjustment to apply</param>
		/// <param name="_track">Track of selected blocks</param>
		/// <param name="_IRQIn">In selected</param>
		/// <param name="_IRQOut">Out selected</param>
		/// <returns>A list of TleNewTagInfo</returns>
		public List<TleNewTagInfo> GetNewTagInfosBetweenMarks(List<TleTagSelection> _tagSelection, List<TleBlock> _blocks, float _increment, int _track, TimeCode _IRQIn, TimeCode _IRQOut)
		{
			// Any exception below is logged and the method returns null instead of this list, so
			// callers get either the whole result or null.
			List<TleNewTagInfo> lReturn = new List<TleNewTagInfo>();
			try
			{
				float lMin;
				float lcx;
				float lcy;
				short lParam;
				// The track's audio range (Y is the top value, X the bottom) spans the full track
				// height. For example, a range of -40..10 on a 200-pixel track gives lRatio 4
				// pixels per unit.
				int lRange = this.AudioRangesPerTrack[_track].Y - this.AudioRangesPerTrack[_track].X;
				double lRatio = (double)m_TleGraphics.FullTrack.Height / lRange;
				float lRatioF = Convert.ToSingle(lRatio);
				TleNewTagInfo lNTI;
				Log.CLog.Log.AddLog(m_LogType, "***GETBETWEEN***" + _increment);
				foreach (TleBlock _block in _blocks)
				{
					if (_block.Elem != null)
					{
						// A block with no tag at offset 0 gets an implicit start point. It is
						// emitted at the increment alone, so its existing level counts as 0.
						if (_block.Elem.TagsLevelIn == null || _block.Elem.TagsLevelIn.Count <= 0 || _block.Elem.TagsLevelIn[0].Offset.Value != 0)
						{
							TimeCode lTCIn = _block.IRQIn;
							if (lTCIn >= _IRQIn && lTCIn <= _IRQOut)
							{
								lMin = _increment;
								// The level is the increment in hundredths, rounded by
								// Convert.ToInt16: 1.5 gives 150. A value outside the short range
								// throws, and the method returns null.
								lParam = Convert.ToInt16(_increment * 100);
								lcx = m_TleZoom.WorldXToScreenX(_block.IRQIn);
								// Higher levels give a smaller Y. With top 10, level 1.5 and ratio
								// 4, the point sits (10 - 1.5) * 4 = 34 pixels below
								// TrackAreaStart.
								lcy = (this.AudioRangesPerTrack[_track].Y - lMin) * lRatioF + m_TleGraphics.TrackAreaStart;
								lNTI = new TleNewTagInfo(_block.IRQIn.ToIRQ(), (uint)0, lParam, lcx, lcy, _block);
								Log.CLog.Log.AddLog(m_LogType, "\t*off0> " + lNTI.ParamValue);
								lReturn.Add(lNTI);
							}
						}
						if (_block.Elem.TagsLevelIn != null)
						{
							foreach (IpdDataObject.TimelineTag lTag in _block.Elem.TagsLevelIn)
							{
								TimeCode lTagTC = new TimeCode(m_model.TimeLine.Format);
								// Tag offsets are relative to the block's TCIn. TC2IRQ turns the
								// absolute timecode into a timeline IRQ that can be compared with
								// the marks.
								lTagTC.SetIRQ(_block.TC2IRQ(_block.TCIn + (long)lTag.Offset.Value));
								if (lTagTC >= _IRQIn && lTagTC <= _IRQOut)
								{
									// The stored level is the first two Param bytes read as an
									// Int16 in hundredths, and the increment in hundredths is
									// added to it. A stored 300 with increment 1.5 gives 450,
									// drawn at 4.5.
									lParam = (short)(Convert.ToInt16(_increment * 100) + CConvert.Converter.ByteArrayToInt16(new byte[] { lTag.Param[0], lTag.Param[1] }));
									lMin = lParam / 100.0f;
									lcx = m_TleZoom.WorldXToScreenX(lTagTC);
									lcy = (this.AudioRangesPerTrack[_track].Y - lMin) * lRatioF + m_TleGraphics.TrackAreaStart;
									lNTI = new TleNewTagInfo(_block.IRQIn.ToIRQ(), (uint)lTag.Offset.Value, lParam, lcx, lcy, _block);
									Log.CLog.Log.AddLog(m_LogType, "\t*offX> " + lNTI.ParamValue);
									lReturn.Add(lNTI);
								}
							}
						}
						// An end point is added unless the last tag already sits at FieldDuration.
						// With no tags at all, the end point is always considered.
						if (_block.Elem.TagsLevelIn == null || _block.Elem.TagsLevelIn.Count <= 0 || _block.Elem.TagsLevelIn[_block.Elem.TagsLevelIn.Count - 1].Offset.Value != (long)_block.FieldDuration.ToIRQ())
						{
							TimeCode lTCOut = new TimeCode(m_model.TimeLine.Format);
							lTCOut.SetIRQ(_block.TC2IRQ(_block.TCOut));
							if (lTCOut >= _IRQIn && lTCOut <= _IRQOut)
							{
								// The end point carries the last tag's level plus the increment,
								// or only the increment when the block has no tags.
								if (_block.Elem.TagsLevelIn != null && _block.Elem.TagsLevelIn.Count > 0)
								{
									IpdDataObject.TimelineTag lParamTag = _block.Elem.TagsLevelIn[_block.Elem.TagsLevelIn.Count - 1];
									lParam = (short)(Convert.ToInt16(_increment * 100) + CConvert.Converter.ByteArrayToInt16(new byte[] { lParamTag.Param[0], lParamTag.Param[1] }));
									lMin = lParam / 100.0f;
									lcx = m_TleZoom.WorldXToScreenX(lTCOut);
									lcy = (this.AudioRangesPerTrack[_track].Y - lMin) * lRatioF + m_TleGraphics.TrackAreaStart;
									// End points use the block's FieldDuration as their offset, so
									// they land on the block's last position.
									lNTI = new TleNewTagInfo(_block.IRQIn.ToIRQ(), _block.FieldDuration.ToIRQ(), lParam, lcx, lcy, _block);
									Log.CLog.Log.AddLog(m_LogType, "\t*offD> " + lNTI.ParamValue);
									lReturn.Add(lNTI);
								}
								else
								{
									lMin = _increment;
									lParam = Convert.ToInt16(_increment * 100);
									lcx = m_TleZoom.WorldXToScreenX(lTCOut);
									lcy = (this.AudioRangesPerTrack[_track].Y - lMin) * lRatioF + m_TleGraphics.TrackAreaStart;
									lNTI = new TleNewTagInfo(_block.IRQIn.ToIRQ(), _block.FieldDuration.ToIRQ(), lParam, lcx, lcy, _block);
									Log.CLog.Log.AddLog(m_LogType, "\t*offD> " + lNTI.ParamValue);
									lReturn.Add(lNTI);
								}
							}
						}
					}
				}
				// The second phase adds points at the marks themselves, but only when a mark does
				// not coincide with a block edge. In-side points are inserted at the front of the
				// list and Out-side points are appended, which keeps the list in time order.
				bool lInOverlay = false;
				int lOverlayIndex = -1;
				lMin = 0.0f;
				if (_blocks != null && _blocks.Count > 0)
				{
					lInOverlay = false;
					// This is skipped when the In mark is exactly the first block's start, because
					// the first loop already produced that point.
					if (_IRQIn != _blocks[0].IRQIn)
					{

						bool lBlockSelected = false;
						bool lParamSelected = false;
						// Walks the selection backwards to the last selected tag at or before the
						// In mark. Only that first hit is handled, since every path through it
						// ends in break.
						for (int i = _tagSelection.Count - 1; i >= 0; i--)
						{
							TleTagSelection lTagSelection = _tagSelection[i];
							TimeCode lTC = lTagSelection.block.TCIn + (long)lTagSelection.tag.Offset.Value;
							if (lTagSelection.block.TC2IRQ(lTC) <= _IRQIn.ToIRQ())
							{
								// A selected tag exactly on the mark makes the preceding tag of
								// that block the anchor (j - 1). Otherwise the selected tag itself
								// is the anchor.
								if (lTagSelection.block.TC2IRQ(lTC) == _IRQIn.ToIRQ())
									lBlockSelected = true;
								if (lTagSelection.block.Elem != null && lTagSelection.block.Elem.TagsLevelIn != null)
								{
									for (int j = 0; j < lTagSelection.block.Elem.TagsLevelIn.Count; j++)
									{
										if (lTagSelection.block.Elem.TagsLevelIn[j].Offset.Value == lTagSelection.tag.Offset.Value)
										{
											if (lBlockSelected)
											{
												lOverlayIndex = j - 1;
												break;
											}
											else
											{
												lOverlayIndex = j;
												break;
											}
										}
									}
									// The anchor is inserted without the increment, so the curve
									// leading into the changed region keeps its level. With index
									// -1 (first tag or no match), a level-0 point at the block
									// start is inserted instead.
									if (lOverlayIndex >= 0)
									{
										lParamSelected = true;
										lParam = CConvert.Converter.ByteArrayToInt16(new byte[] { lTagSelection.block.Elem.TagsLevelIn[lOverlayIndex].Param[0], lTagSelection.block.Elem.TagsLevelIn[lOverlayIndex].Param[1] });
										lMin = lParam / 100.0f;
										lTC = new TimeCode(m_model.TimeLine.Format);
										lTC.SetIRQ(lTagSelection.block.TC2IRQ(lTagSelection.block.TCIn + lTagSelection.block.Elem.TagsLevelIn[lOverlayIndex].Offset.Value));
										lcx = m_TleZoom.WorldXToScreenX(lTC);
										lcy = (this.AudioRangesPerTrack[_track].Y - lMin) * lRatioF + m_TleGraphics.TrackAreaStart;
										lNTI = new TleNewTagInfo(lTagSelection.block.IRQIn.ToIRQ(), (uint)lTagSelection.block.Elem.TagsLevelIn[lOverlayIndex].Offset.Value, lParam, lcx, lcy, lTagSelection.block);
										Log.CLog.Log.AddLog(m_LogType, "\t*MIOT> " + lNTI.ParamValue);
										lReturn.Insert(0, lNTI);
									}
									else
									{
										lParamSelected = false;
										lParam = 0;
										lMin = 0.0f;
										lcx = m_TleZoom.WorldXToScreenX(lTagSelection.block.IRQIn);
										lcy = (this.AudioRangesPerTrack[_track].Y - lMin) * lRatioF + m_TleGraphics.TrackAreaStart;
										lNTI = new TleNewTagInfo(lTagSelection.block.IRQIn.ToIRQ(), (uint)0, lParam, lcx, lcy, lTagSelection.block);
										Log.CLog.Log.AddLog(m_LogType, "\t*MIOT> " + lNTI.ParamValue);
										lReturn.Insert(0, lNTI);
									}
								}

								// Only a selected tag lying exactly on the mark sets lInOverlay,
								// which skips the interpolated mark point below.
								if (lBlockSelected)
								{
									lInOverlay = true;
									break;
								}
								break;
							}
						}
						// Otherwise a new point is interpolated at the In mark itself, inside the
						// block found under the mark, from that block's own tags.
						if(!lInOverlay)
						{
							//on cherche où la mise est si ça rentre juste dans le tag après
							IpdDataObject.TimelineTag prev = null;
							IpdDataObject.TimelineTag next = null;
							uint lIRQ = _IRQIn.ToIRQ();
							TleBlock _blockAtMark = m_model.TimeLine.TrackList[_track].GetBlockAtTC(_IRQIn);
							if (_blockAtMark != null && _blockAtMark.Elem != null && _blockAtMark.Elem.TagsLevelIn != null)
							{
								// prev ends as the last tag at or before the mark and next as the
								// first tag after it. Either one may stay null.
								for (int i = 0; i < _blockAtMark.Elem.TagsLevelIn.Count; i++)
								{
									IpdDataObject.TimelineTag lTag = _blockAtMark.Elem.TagsLevelIn[i];
									TimeCode lTC = _blockAtMark.TCIn + (long)lTag.Offset.Value;
									if (_blockAtMark.TC2IRQ(lTC) > lIRQ)
									{
										next = lTag;
										break;
									}
									prev = _blockAtMark.Elem.TagsLevelIn[i];
								}
							}


							if (_blockAtMark != null)
							{
								// The increment is passed as an int, so the int overload runs: it
								// interpolates in IRQ and hundredth units and adds the increment.
								lNTI = GetNewTagInfoFromNeighbours(prev, next, _track, _blockAtMark, _IRQIn, Convert.ToInt32(_increment * 100), true);
								Log.CLog.Log.AddLog(m_LogType, "\t*MIBT> " + lNTI.ParamValue);
								// When an anchor tag was inserted at index 0 and the mark is not
								// on it, the mark point goes to index 1 so that it follows the
								// anchor in time.
								if (lBlockSelected || !lParamSelected)
									lReturn.Insert(0, lNTI);
								else
									lReturn.Insert(1, lNTI);
							}
						}
					}
					lInOverlay = false;
					// Mirrors the In side. It is skipped when the Out mark equals the end of the
					// last block (IRQIn + IRQDuration).
					if (_IRQOut != _blocks[_blocks.Count - 1].IRQIn + _blocks[_blocks.Count - 1].IRQDuration)
					{
						bool lBlockSelected = false;
						bool lParamSelected = false;
						// Walks forward to the first selected tag at or after the Out mark. Again
						// only the first hit is handled.
						for (int i = 0; i < _tagSelection.Count; i++)
						{
							TleTagSelection lTagSelection = _tagSelection[i];
							TimeCode lTC = lTagSelection.block.TCIn + (long)lTagSelection.tag.Offset.Value;
							if (lTagSelection.block.TC2IRQ(lTC) >= _IRQOut.ToIRQ())
							{
								// An exact hit takes the following tag (j + 1) as the anchor, and
								// any other hit takes the selected tag itself.
								if (lTagSelection.block.TC2IRQ(lTC) == _IRQOut.ToIRQ())
									lBlockSelected = true;
								if (lTagSelection.block.Elem != null && lTagSelection.block.Elem.TagsLevelIn != null)
								{
									for (int j = 0; j < lTagSelection.block.Elem.TagsLevelIn.Count; j++)
									{
										if (lTagSelection.block.Elem.TagsLevelIn[j].Offset.Value == lTagSelection.tag.Offset.Value)
										{
											if (lBlockSelected)
											{
												lOverlayIndex = j + 1;
												break;
											}
											else
											{
												lOverlayIndex = j;
												break;
											}
										}
									}
									// If the anchor index runs past the last tag, an end point is
									// appended at the block's TCOut. It carries the previous tag's
									// level at offset FieldDuration.
									if (lOverlayIndex < lTagSelection.block.Elem.TagsLevelIn.Count)
									{
										lParamSelected = true;
										lParam = CConvert.Converter.ByteArrayToInt16(new byte[] { lTagSelection.block.Elem.TagsLevelIn[lOverlayIndex].Param[0], lTagSelection.block.Elem.TagsLevelIn[lOverlayIndex].Param[1] });
										lMin = lParam / 100.0f;
										lTC = new TimeCode(m_model.TimeLine.Format);
										lTC.SetIRQ(lTagSelection.block.TC2IRQ(lTagSelection.block.TCIn + lTagSelection.block.Elem.TagsLevelIn[lOverlayIndex].Offset.Value));
										lcx = m_TleZoom.WorldXToScreenX(lTC);
										lcy = (this.AudioRangesPerTrack[_track].Y - lMin) * lRatioF + m_TleGraphics.TrackAreaStart;
										lNTI = new TleNewTagInfo(lTagSelection.block.IRQIn.ToIRQ(), (uint)lTagSelection.block.Elem.TagsLevelIn[lOverlayIndex].Offset.Value, lParam, lcx, lcy, lTagSelection.block);
										Log.CLog.Log.AddLog(m_LogType, "\t*MOOT> " + lNTI.ParamValue);
										lReturn.Add(lNTI);
									}
									else
									{
										lParamSelected = false;
										lParam = CConvert.Converter.ByteArrayToInt16(new byte[] {
											lTagSelection.block.Elem.TagsLevelIn[lOverlayIndex - 1].Param[0],
											lTagSelection.block.Elem.TagsLevelIn[lOverlayIndex - 1].Param[1] });
										lMin = lParam / 100.0f;
										lcx = m_TleZoom.WorldXToScreenX(lTagSelection.block.TC2IRQ(lTagSelection.block.TCOut));
										lcy = (this.AudioRangesPerTrack[_track].Y - lMin) * lRatioF + m_TleGraphics.TrackAreaStart;
										lNTI = new TleNewTagInfo(
												lTagSelection.block.IRQIn.ToIRQ(),
												lTagSelection.block.FieldDuration.ToIRQ(),
												lParam, lcx, lcy, lTagSelection.block
										);
										Log.CLog.Log.AddLog(m_LogType, "\t*MOOT> " + lNTI.ParamValue);
										lReturn.Add(lNTI);
									}
								}

								if (lBlockSelected)
								{
									lInOverlay = true;
									break;
								}
								break;
							}
						}
						if (!lInOverlay)
						{
							//on cherche où la mise est si ça rentre juste dans le tag après
							IpdDataObject.TimelineTag prev = null;
							IpdDataObject.TimelineTag next = null;
							uint lIRQ = _IRQOut.ToIRQ();
							TleBlock _blockAtMark = m_model.TimeLine.TrackList[_track].GetBlockAtTC(_IRQOut);
							if (_blockAtMark != null && _blockAtMark.Elem != null && _blockAtMark.Elem.TagsLevelIn != null)
							{
								// Scans the tags backwards. prev is the last tag strictly before
								// the Out mark and next is the tag right after it. If no tag lies
								// before the mark, both stay null.
								for (int i = _blockAtMark.Elem.TagsLevelIn.Count - 1; i >= 0; i--)
								{
									IpdDataObject.TimelineTag lTag = _blockAtMark.Elem.TagsLevelIn[i];
									TimeCode lTC = _blockAtMark.TCIn + (long)lTag.Offset.Value;
									if (_blockAtMark.TC2IRQ(lTC) < lIRQ)
									{
										prev = lTag;
										if (i < _blockAtMark.Elem.TagsLevelIn.Count - 1)
											next = _blockAtMark.Elem.TagsLevelIn[i + 1];
										break;
									}
								}
							}
							if (_blockAtMark != null)
							{
								lNTI = GetNewTagInfoFromNeighbours(prev, next, _track, _blockAtMark, _IRQOut, Convert.ToInt32(_increment * 100), false);
								Log.CLog.Log.AddLog(m_LogType, "\t*MOBT> " + lNTI.ParamValue);
								// If an anchor tag was appended, the mark point goes just before
								// it so that the list keeps its time order.
								if (lBlockSelected || !lParamSelected)
									lReturn.Add(lNTI);
								else
									lReturn.Insert(lReturn.Count - 1, lNTI);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
				return null;
			}
			return lReturn;
		}

		/// <summary>
		/// Get a TleNewTagInfo calculated between _prev and _next tags.
		/// </summary>
		internal TleNewTagInfo GetNewTagInfoFromNeighbours(IpdDataObject.TimelineTag _prev, IpdDataObject.TimelineTag _next, int _track, TleBlock _currentBlock, TimeCode _markTC)
		{

			// The literal 0 is an int, so this binds to the int overload with no increment and
			// gives plain interpolation between the neighbours. On failure it returns null.
			try
			{
				return GetNewTagInfoFromNeighbours(_prev, _next, _track, _currentBlock, _markTC, 0, true);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			return null;
		}
		/// <summary>
		/// Interpolates in screen space: both neighbours become pixel X/Y points, and the Y at the
		/// mark's X is turned back into a level.
		/// </summary>
		internal TleNewTagInfo GetNewTagInfoFromNeighbours(IpdDataObject.TimelineTag _prev, IpdDataObject.TimelineTag _next, int _track, TleBlock _currentBlock, TimeCode _markTC, double _incrementConverted, bool _in)
		{
			try
			{
				int lRange = this.AudioRangesPerTrack[_track].Y - this.AudioRangesPerTrack[_track].X;
				float lRatio = (float)m_TleGraphics.FullTrack.Height / (float)lRange;

				double lPrevT;
				double lPrev;
				TimeCode lCheckTC = new TimeCode(m_model.TimeLine.Format);

				// A missing previous tag is taken as level 0 at the block's IRQIn.
				if (_prev != null)
				{
					short lParam = CConvert.Converter.ByteArrayToInt16(new byte[] { _prev.Param[0], _prev.Param[1] });
					lPrevT = lParam / 100.0f;
					lCheckTC.SetIRQ(_currentBlock.TC2IRQ(_currentBlock.TCIn + _prev.Offset.Value));
					lPrev = m_TleZoom.WorldXToScreenX(lCheckTC);
				}
				else
				{
					short lParam = 0;
					lPrevT = lParam / 100.0f;
					lPrev = m_TleZoom.WorldXToScreenX(_currentBlock.IRQIn);
				}

				// Y is truncated to whole pixels before interpolating.
				double ldPrev = (int)((this.AudioRangesPerTrack[_track].Y - lPrevT) * lRatio) + m_TleGraphics.TrackAreaStart;
				//conversion en Y d'agudios
				//rappel, m_AudioRanges est inversé en Y, le max en Y = min en audio

				double lNextT;
				double lNext;
				// The next point comes from the next tag. Failing that, it uses the block's last
				// tag placed at TCOut, or level 0 at the block's end.
				if (_next != null)
				{
					short lParam = CConvert.Converter.ByteArrayToInt16(new byte[] { _next.Param[0], _next.Param[1] });
					lNextT = lParam / 100.0f;
					lNext = m_TleZoom.WorldXToScreenX(_currentBlock.TC2IRQ(_currentBlock.TCIn + _next.Offset.Value));
				}
				else if (_currentBlock.Elem != null && _currentBlock.Elem.TagsLevelIn != null && _currentBlock.Elem.TagsLevelIn.Count > 0)
				{
					//va prendre le dernier tag, même si c'est un relicat
					short lParam = CConvert.Converter.ByteArrayToInt16(new byte[] { _currentBlock.Elem.TagsLevelIn[_currentBlock.Elem.TagsLevelIn.Count - 1].Param[0],
						_currentBlock.Elem.TagsLevelIn[_currentBlock.Elem.TagsLevelIn.Count - 1].Param[1] });
					lNextT = lParam / 100.0f;
					lCheckTC.SetIRQ(_currentBlock.TC2IRQ(_currentBlock.TCOut));
					lNext = m_TleZoom.WorldXToScreenX(lCheckTC);
				}
				else
				{
					short lParam = 0;
					lNextT = lParam / 100.0f;
					lCheckTC.SetIRQ(_currentBlock.TC2IRQ(_currentBlock.TCOut));
					lNext = m_TleZoom.WorldXToScreenX(_currentBlock.IRQIn + _currentBlock.FieldDuration);
				}
				double ldNext = (int)((this.AudioRangesPerTrack[_track].Y - lNextT) * lRatio) + m_TleGraphics.TrackAreaStart;

				double lTC = m_TleZoom.WorldXToScreenX(_markTC);
				double lSlope = (ldNext - ldPrev) / (lNext - lPrev);
				// The increment is subtracted from the pixel Y, so a positive value moves the
				// point up by that many pixels.
				double lMax = ldPrev + lSlope * (lTC - lPrev) - _incrementConverted;

				// The interpolated Y becomes a level through Get_volume_dB_at_Y, then hundredths
				// for the tag parameter.
				double lReturnParamT = Get_volume_dB_at_Y(lMax, _track);
				short lReturnParam = Convert.ToInt16(lReturnParamT * 100);

				// The offset is the mark converted to block timecode minus TCIn, which makes it
				// relative to the block start.
				TleNewTagInfo reti = new TleNewTagInfo(_currentBlock.IRQIn.ToIRQ(),
					TimeCode.SubTimeCode(_currentBlock.IRQ2TC(_markTC.ToIRQ()), _currentBlock.TCIn).ToIRQ(), lReturnParam, (float)lTC, (float)lMax, _currentBlock);
				return reti;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			return null;
		}
		/// <summary>
		/// Interpolates linearly in time (IRQ) and level (hundredths). Missing neighbours default
		/// the same way as in the screen-space overload.
		/// </summary>
		internal TleNewTagInfo GetNewTagInfoFromNeighbours(IpdDataObject.TimelineTag _prev, IpdDataObject.TimelineTag _next, int _track, TleBlock _currentBlock, TimeCode _markTC, int _increment, bool _in)
		{
			try
			{
				int lRange = this.AudioRangesPerTrack[_track].Y - this.AudioRangesPerTrack[_track].X;
				float lRatio = (float)m_TleGraphics.FullTrack.Height / (float)lRange;

				int lPrevT;
				int lPrev;

				if (_prev != null)
				{
					short lParam = CConvert.Converter.ByteArrayToInt16(new byte[] { _prev.Param[0], _prev.Param[1] });
					lPrevT = lParam;
					lPrev = (int)_currentBlock.TC2IRQ(_currentBlock.TCIn + _prev.Offset.Value);
				}
				else
				{
					short lParam = 0;
					lPrevT = lParam;
					lPrev = (int)_currentBlock.IRQIn.ToIRQ();
				}

				int ldPrev = lPrevT;
				//conversion en Y d'agudios
				//rappel, m_AudioRanges est inversé en Y, le max en Y = min en audio

				int lNextT;
				int lNext;
				if (_next != null)
				{
					short lParam = CConvert.Converter.ByteArrayToInt16(new byte[] { _next.Param[0], _next.Param[1] });
					lNextT = lParam;
					lNext = (int)_currentBlock.TC2IRQ(_currentBlock.TCIn + (long)_next.Offset.Value);
				}
				else if (_currentBlock.Elem != null && _currentBlock.Elem.TagsLevelIn != null && _currentBlock.Elem.TagsLevelIn.Count > 0)
				{
					//va prendre le dernier tag, même si c'est un relicat
					short lParam = CConvert.Converter.ByteArrayToInt16(new byte[] { _currentBlock.Elem.TagsLevelIn[_currentBlock.Elem.TagsLevelIn.Count - 1].Param[0],
						_currentBlock.Elem.TagsLevelIn[_currentBlock.Elem.TagsLevelIn.Count - 1].Param[1] });
					lNextT = lParam;
					lNext = (int)_currentBlock.TC2IRQ(_currentBlock.TCOut);
				}
				else
				{
					short lParam = 0;
					lNextT = lParam;
					lNext = (int)_currentBlock.TC2IRQ(_currentBlock.TCOut);
				}
				int ldNext = lNextT;

				int lTC = (int)_markTC.ToIRQ();
				// Worked case: prev 0 at IRQ 100, next -600 at IRQ 400, mark at 200 and increment
				// 150. The slope is -2, and lMax = 0 - 200 + 150 = -50, which is -0.5. The result
				// is truncated to int.
				float lSlope = (float)(ldNext - ldPrev) / (float)(lNext - lPrev);
				int lMax = (int)(ldPrev + lSlope * (lTC - lPrev) + _increment);

				// The level goes through FloatToByteParam and back with ByteParamToShort, so the
				// returned param uses the same byte form as the stored tags.
				byte[] lNewDb = TimeLineUtil.FloatToByteParam(lMax / 100.0f);
				short lReturnParam = TimeLineUtil.ByteParamToShort(lNewDb, 0);
				// Screen Y is computed from the final level, with the same mapping as the first
				// method.
				float ldMax = (this.AudioRangesPerTrack[_track].Y - lMax / 100.0f) * lRatio + m_TleGraphics.TrackAreaStart;
				Log.CLog.Log.AddLog(m_LogType, "---NEWTAGINFO---> " + lReturnParam);

				TimeCode lMarkTC = _currentBlock.IRQ2TC(_markTC.ToIRQ());
				TleNewTagInfo reti = new TleNewTagInfo(_currentBlock.IRQIn.ToIRQ(),
					TimeCode.SubTimeCode(lMarkTC, _currentBlock.TCIn).ToIRQ(), lReturnParam, (float)m_TleZoom.WorldXToScreenX(_markTC), (float)ldMax, _currentBlock);
				return reti;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			return null;
		}

		/// <summary>
		/// Finds the tags around _irq, returns them through prevTag/nextTag and interpolates a new
		/// point there with no increment. When the block, its Elem or its tag list is null, it
		/// returns null and both outs stay null.
		/// </summary>
		public TleNewTagInfo GetNewTagInfoAtIRQ(TleBlock _currentBlock, uint _irq, out IpdDataObject.TimelineTag prevTag, out IpdDataObject.TimelineTag nextTag)
		{
			prevTag = null;
			nextTag = null;
			try
			{
				TimeCode lTC = new TimeCode(m_model.TimeLine.Format);
				lTC.SetIRQ(0);
				if (_currentBlock != null && _currentBlock.Elem != null && _currentBlock.Elem.TagsLevelIn != null)
				{
					// The backward scan takes the last tag at or before _irq, so a tag exactly at
					// _irq counts as prev.
					for (int i = _currentBlock.Elem.TagsLevelIn.Count - 1; i >= 0; i--)
					{
						IpdDataObject.TimelineTag lTag = _currentBlock.Elem.TagsLevelIn[i];
						lTC.SetIRQ(_currentBlock.TC2IRQ(_currentBlock.TCIn + lTag.Offset.Value));
						if (lTC.ToIRQ() <= _irq)
						{
							prevTag = lTag;
							break;
						}
					}
					// The forward scan takes the first tag strictly after _irq.
					for (int i = 0; i < _currentBlock.Elem.TagsLevelIn.Count; i++)
					{
						IpdDataObject.TimelineTag lTag = _currentBlock.Elem.TagsLevelIn[i];
						lTC.SetIRQ(_currentBlock.TC2IRQ(_currentBlock.TCIn + lTag.Offset.Value));
						if (lTC.ToIRQ() > _irq)
						{
							nextTag = lTag;
							break;
						}
					}
					TimeCode _timeCodeAtToolLocation = new TimeCode(m_model.TimeLine.Format);
					_timeCodeAtToolLocation.SetIRQ(_irq);
					// Uses the block's own Track for the vertical mapping, not a caller-chosen
					// track.
					return GetNewTagInfoFromNeighbours(prevTag, nextTag, _currentBlock.Track, _currentBlock, _timeCodeAtToolLocation);
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			return null;
		}
		#endregion
		/// <summary>
		/// Stores the default range and shows it in the two spinners. It then overwrites the range
		/// of every track with it, which changes the level-to-Y mapping used above.
		/// </summary>
		public void setAudioDefaultRange(int _min, int _max)
		{
			try
			{
				m_controller.TleConfig.AudioDefaultRange = new Point(_min, _max);
				// Tag stays false while the spinners are written and returns to true only at the
				// end. If an exception occurs, it stays false.
				numMin.Tag = false;
				numMax.Tag = false;
				// A value outside a spinner's limits is shown as 0, while the config keeps the
				// value that was passed in.
				if (m_controller.TleConfig.AudioDefaultRange.X >= numMin.Minimum && m_controller.TleConfig.AudioDefaultRange.X <= numMin.Maximum)
				{
					numMin.Value = m_controller.TleConfig.AudioDefaultRange.X;
				}
				else
				{
					numMin.Value = 0;
				}
				if (m_controller.TleConfig.AudioDefaultRange.Y >= numMax.Minimum && m_controller.TleConfig.AudioDefaultRange.Y <= numMax.Maximum)
				{
					numMax.Value = m_controller.TleConfig.AudioDefaultRange.Y;
				}
				else
				{
					numMax.Value = 0;
				}
				
				if (m_AudioRangesPerTrack != null)
				{
					for (int j = 0; j < m_AudioRangesPerTrack.Length; j++)
					{
						m_AudioRangesPerTrack[j] = m_controller.TleConfig.AudioDefaultRange;
					}
				}
				numMin.Tag = true;
				numMax.Tag = true;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		public void TempDisableNLNotif()
		{
			try
			{
				// Both flags are cleared inside one lock, so a reader holding the same lock never
				// sees only one of them cleared.
				lock (m_EnableTLNotifLockObject)		// Lock the object
				{
					m_EnableNowLineNotif = false;
					m_ShouldReenableTLNotif = false;
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region SCROLLER & CO
		/// <summary>
		/// A true _in lowers the trackbar value by one and false raises it. A step past either
		/// limit changes nothing.
		/// </summary>
		public void Zoom(bool _in)
		{
			try
			{
				int lVal = trackBar1.Value + (_in ? -1 : 1);
				if (lVal >= trackBar1.Minimum && lVal <= trackBar1.Maximum)
				{
					trackBar1.Value = lVal;
					SetZoomLevel(lVal);
				}
				// DoMove runs even when the zoom did not change, using the current mouse position
				// converted to draw-control coordinates.
				DoMove(m_DrawControl.PointToClient(MousePosition), MouseButtons);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		/// <summary>
		/// Applies a zoom level and re-centers the view on the now line or a selected transition
		/// when one of them should be followed.
		/// </summary>
		private void SetZoomLevel(int val)
		{
			TimeCode lZoomStart = null;
			TimeCode lZoomEnd = null;
			TimeCode lModelStart = null;
			TimeCode lModelEnd = null;
			bool lFollowTimeLine = false;
			bool lFollowClipStart = false;
			TimeCode TCOutBlock = null;
			try
			{
				if (m_model == null || m_model.TimeLine == null)
					return;
				// The visible range is captured before the zoom changes, so the follow decisions
				// below use the old view.
				m_TleZoom.GetZoomPoints(out lZoomStart, out lZoomEnd);
				m_model.TimeLine.GetExtremePoints(out lModelStart, out lModelEnd);
				if (m_controller.TleModeManager.IsEditMode)
				{
					// In edit mode the now line is followed when it is visible, or when it lies
					// past the end of the model.
					if (m_model.TimeLine.NowLineTC >= lZoomStart && m_model.TimeLine.NowLineTC <= lZoomEnd)
						lFollowTimeLine = true;
					else if (m_model.TimeLine.NowLineTC > lModelEnd)// recentre vers la fin de la timeline
						lFollowTimeLine = true;

				}
				else
				{
					if (m_controller.TleModeManager.SelectedTransitions != null
						&& m_controller.TleModeManager.SelectedTransitions.Length > 0)
					{
						TleDataClasses.TleTransition[] transitions = m_controller.TleModeManager.SelectedTransitions;
						// The last transition in the array whose right block sits on an active
						// track supplies the point to follow.
						foreach (TleTransition t in transitions)
						{
							if (t.BRight != null && m_model.TimeLine.TrackList[t.BRight.Track].Active)
								TCOutBlock = t.BRight.IRQIn;
						}
					}
					if (TCOutBlock != null && TCOutBlock >= lZoomStart && TCOutBlock <= lZoomEnd)
						lFollowClipStart = true;
				}
				if (m_model.TimeLine != null)
				{
					// The zoom is applied first. RefreshScrollBar then runs before any centering,
					// so centering works against the new scale.
					m_TleZoom.SetZoomLevel(val, m_DrawControl);
				}
				RefreshScrollBar();
				if (lFollowTimeLine)
				{
					if (m_model.TimeLine.NowLineTC != null)
						SetScrollBarCentered(m_model.TimeLine.NowLineTC.ToIRQ());
				}
				else if (lFollowClipStart)
				{
					SetScrollBarCentered(TCOutBlock.ToIRQ());
				}
				// The trackbar is written only when it differs, so when called from Zoom or the
				// trackbar handler the value is left as it is.
				if (trackBar1.Value != val)
				{
					trackBar1.Value = val;
				}
				//recreate dynamic tools

				RedrawTimeLineAndTracks();
				Render();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		/// <summary>
		/// Sets the zoom anchor to the given timecode and redraws around it.
		/// </summary>
		private void MoveScrollBar(TimeCode _tc)
		{
			try
			{
				m_TleZoom.ZoomInPoint = _tc;
				RedrawTimeLineAndTracks();
				Render();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region FORM
		#region FORM EVENTS

		private void trackBar1_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				SetZoomLevel(trackBar1.Value);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		/// <summary>
		/// Moves the view to the center given by the scroll bar. MoveScrollBar already redraws, so
		/// redraw and Render run a second time here.
		/// </summary>
		private void tBar1_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				MoveScrollBar(m_TleZoom.GetScrollBarCenterIRQ32Points());
				//recreate dynamic tools
				RedrawTimeLineAndTracks();
				Render();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion
		#endregion
		#endregion
	}
}
