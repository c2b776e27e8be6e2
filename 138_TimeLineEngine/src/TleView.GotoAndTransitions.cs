/*
 * Moves the timeline's now-line and playback position (to the next or previous transition, by a
 * number of frames, or to a given timecode), keeps the horizontal scrollbar in step, and loops
 * playback around the selected transition with timerLoop. Goto and now-line requests are not
 * applied here: DoGotoTC and DoSetNowLine store the target in fields and signal m_GotoTCARE or
 * m_SetNowLineARE for the code waiting on them. Calls coming from another thread are passed to the
 * thread of StaticMatrixFunction.FormMatrix with Invoke. The rest is helpers: choosing a
 * transition at the average position of the current selection, a snap mode from modifier keys, a
 * move type from the dragged blocks, and mapping audio ranges to a track's pixel height.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RenlaNix;
using IpdDataObject;
using LorviDor;
using TleDataClasses;
using static TleDataClasses.Delegates;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
	public partial class TleView : UserControl, TimeLine.ITimeLineChild, ITLEView
	{
        #region Public Methods


        /// <summary>
        /// Outside edit mode, with a selection that has no transition on _track yet, selects a
        /// transition on _track at the average start of the selected ones. Each selected transition
        /// adds the IRQIn of BRight, or of BSlipSlide if BRight is null.
        /// </summary>
        public void SelectAverageTransition(int _track)
		{
			try
			{
				if (m_controller.TleModeManager.IsEditMode == false)
				{
					if (m_controller.TleModeManager.SelectedTransitions != null && m_controller.TleModeManager.SelectedTransitions.Length > 0)
					{
						bool AlreadySelectedInThisTrack = false;
						List<TimeCode> l_values = new List<TimeCode>();

						foreach (TleTransition transition in m_controller.TleModeManager.SelectedTransitions)
						{
							if (transition.BRight != null)
							{
								if (transition.BRight.Track == _track)
									AlreadySelectedInThisTrack = true;

								l_values.Add(transition.BRight.IRQIn);
							}
							else if (transition.BSlipSlide != null)
							{
								if (transition.BSlipSlide.Track == _track)
									AlreadySelectedInThisTrack = true;

								l_values.Add(transition.BSlipSlide.IRQIn);
							}
						}

						// If any selected transition already lies on _track, nothing changes.
						if (AlreadySelectedInThisTrack == false)
						{
							TimeCode l_average = new TimeCode(m_model.TimeLine.Format);
							foreach (TimeCode tc in l_values)
							{
								l_average = TimeCode.AddTimeCode(l_average, tc);
							}

							// The sum is turned into IRQ units, then divided by the count as
							// ulong. For example, starts of 100 and 300 sum to 400, and 400 / 2 =
							// 200.
							uint AverageIRQ = (uint)((ulong)l_average.ToIRQ() / (ulong)l_values.Count);
							l_average.SetIRQ(AverageIRQ);

							TleTransition newTransition = null;

							// The mode of the first selected transition decides how the new one is
							// built. The three A/B modes ask the model for the nearest transition
							// to the average.
							if (m_controller.TleModeManager.SelectedTransitions[0].TransitionMode == TleTransitionMode.A_REPLACE_B ||
								m_controller.TleModeManager.SelectedTransitions[0].TransitionMode == TleTransitionMode.A_INSERT_B ||
								m_controller.TleModeManager.SelectedTransitions[0].TransitionMode == TleTransitionMode.A_FULL_B)
							{
								newTransition = m_model.GetNearestTransition(l_average, _track, NearestTransitionType.A_OR_B, m_controller.TleModeManager.SelectedTransitions[0].TransitionMode, true);
							}
							else if (m_controller.TleModeManager.SelectedTransitions[0].TransitionMode == TleTransitionMode.A_TO_PREVIUS)
							{
								int newBIndex = 0;
								TleBlock l_otherBlock;
								TleBlock B = m_model.TimeLine.TrackList[_track].GetBlockAtTC(l_average, out newBIndex, out l_otherBlock);

								newTransition = new TleTransition(B, newBIndex);
							}
							else if (m_controller.TleModeManager.SelectedTransitions[0].TransitionMode == TleTransitionMode.A_AND_B_TO_PREV)
							{
								int PrevIndex = 0;
								int BRightIndex = 0;
								int BLeftIndex = 0;
								TleBlock BLeft = null;
								TleBlock BPrev = null;
								TleBlock l_otherBlock;
								TleBlock BRight = m_model.TimeLine.TrackList[_track].GetBlockAtTC(l_average, out BRightIndex, out l_otherBlock);

								// This mode needs two blocks before BRight. For example,
								// BRightIndex 5 gives BLeft at 4 and BPrev at 3. With an index
								// under 2, newTransition stays null and nothing is selected.
								if (BRightIndex >= 2)
								{
									BLeft = m_model.TimeLine.TrackList[_track].BlockList[BRightIndex - 1];
									BLeftIndex = BRightIndex - 1;
									BPrev = m_model.TimeLine.TrackList[_track].BlockList[BRightIndex - 2];
									PrevIndex = BRightIndex - 2;
									newTransition = new TleTransition(BPrev, PrevIndex, BRight, BRightIndex, BLeft, BLeftIndex);
								}
							}

							if (newTransition != null)
								m_controller.TleModeManager.SelectTransition(newTransition);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Returns the earliest IRQIn and the latest end (IRQIn + IRQDuration) of the blocks. For
		/// example, blocks 10+5 and 20+10 give in 10 and out 30. An empty list leaves the MaxValue
		/// and Empty clones unchanged.
		/// </summary>
		internal void GetPointsFromBlocks(TleBlock[] _list, out TimeCode _in, out TimeCode _out)
		{
			_in = (TimeCode)TimeCode.MaxValue.Clone();
			_out = (TimeCode)TimeCode.Empty.Clone();

			try
			{
				foreach (TleBlock b in _list)
				{
					if (b.IRQIn < _in)
						_in = b.IRQIn;

					if (b.IRQIn + b.IRQDuration > _out)
						_out = b.IRQIn + b.IRQDuration;
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		public bool GetAudioAutoFXEnabled()
		{
			return chkAFX.Checked;
		}

		public bool GetVideoAutoFXEnabled()
		{
			return chkVFX.Checked;
		}

		/// <summary>
		/// Queues a two-point goto only when at least one of the four values differs from the last
		/// request. The copies are kept in both the current and the m_Old fields, so a repeated
		/// identical call does not signal m_GotoTCARE again.
		/// </summary>
		private void DoGotoTC(TimelineElem _el, TimeCode _tc, TimelineElem _el2, TimeCode _tc2)
		{
			try
			{
				if (_tc != m_OldGotoTCValue || _tc2 != m_OldGotoTCValue2 ||
					_el != m_OldGotoTCElem || _el2 != m_OldGotoTCElem2)
				{
					m_GotoTCValue = (TimeCode)_tc.Clone();
					m_GotoTCValue2 = (TimeCode)_tc2.Clone();
					m_GotoTCElem = (TimelineElem)_el.Clone();
					m_GotoTCElem2 = (TimelineElem)_el2.Clone();

					m_OldGotoTCValue = (TimeCode)m_GotoTCValue.Clone();
					m_OldGotoTCValue2 = (TimeCode)m_GotoTCValue2.Clone();
					m_OldGotoTCElem = (TimelineElem)m_GotoTCElem.Clone();
					m_OldGotoTCElem2 = (TimelineElem)m_GotoTCElem2.Clone();

					m_GotoTCARE.Set();
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Single-point goto. m_GotoTCPlayer is always updated, even when nothing else changes. A
		/// previous two-point request (non-null second values) counts as a change, so the second
		/// values are cleared and the event is signalled.
		/// </summary>
		private void DoGotoTC(TimelineElem _el, TimeCode _tc, byte _player)
		{
			try
			{
				m_GotoTCPlayer = _player;

				if (_tc != m_OldGotoTCValue || _el != m_OldGotoTCElem ||
					m_OldGotoTCValue2 != null || m_OldGotoTCElem2 != null)
				{
					m_GotoTCValue = (TimeCode)_tc.Clone();
					m_GotoTCValue2 = null;
					m_GotoTCElem = (TimelineElem)_el.Clone();
					m_GotoTCElem2 = null;

					m_OldGotoTCValue = (TimeCode)m_GotoTCValue.Clone();
					m_OldGotoTCValue2 = null;
					m_OldGotoTCElem = (TimelineElem)m_GotoTCElem.Clone();
					m_OldGotoTCElem2 = null;

					m_GotoTCARE.Set();
				}

			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Finds the next or previous transition from the current now-line. When one exists,
		/// preloads the timeline at its IRQ before moving the now-line in the view. Returns true
		/// even when none is found; _tc is then null. False means an exception was logged.
		/// </summary>
		internal bool SetNowLineAtTransition(bool _next, out TimeCode _tc)
		{
			_tc = null;
			try
			{

				if (_next)
				{
					_tc = m_model.GetNextTransition(m_model.TimeLine.NowLineTC, true);
				}
				else
				{
					_tc = m_model.GetPrevTransition(m_model.TimeLine.NowLineTC, true);
				}
				if (_tc != null)
				{
					m_controller.ITimeLineController.PreloadTimeLine(_tc.ToIRQ());
					m_controller.PerformSetNowLineInView(_tc);
				}

				return true;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
				return false;
			}
		}

		internal bool SetNowLineAtFrames(bool _plus, int _frames, out TimeCode _tc)
		{
			_tc = null;
			try
			{
				// One frame is taken here as 2 IRQ units. For example, 5 frames gives an offset of
				// 10.
				TimeCode TCplus = new TimeCode(m_model.TimeLine.Format, CIPRemoteConstants.TC_TYPE.TCT_PROJECT);
				TCplus.SetIRQ((uint)_frames * 2);
				TimeCode newTC;
				if (_plus)
				{
					newTC = TimeCode.AddTimeCode(m_model.TimeLine.NowLineTC, TCplus);
					m_controller.ITimeLineController.JumpOffset(_frames * 2);
				}
				else
				{
					newTC = TimeCode.SubTimeCode(m_model.TimeLine.NowLineTC, TCplus);
					// Stepping back past zero clamps the now-line to 0, but JumpOffset below still
					// gets the full negative offset.
					if (newTC.Negative)
					{
						newTC = new TimeCode(m_model.TimeLine.Format);
						newTC.SetIRQ(0);
					}
					m_controller.ITimeLineController.JumpOffset(-_frames * 2);
				}

				_tc = newTC;
				// Unlike SetNowLineAtTC, this sets the now-line at once through the controller
				// rather than signalling m_SetNowLineARE.
				m_SetNowLineTC = newTC;
				m_controller.SetNowLine(newTC, true);

				return true;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
				return false;
			}
		}

		/// <summary>
		/// True only means the request was stored and signalled, not that the now-line has moved
		/// yet.
		/// </summary>
		public bool SetNowLineAtTC(TimeCode _tc)
		{
			try
			{
				DoSetNowLine(_tc);

				return true;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
				return false;
			}
		}

		/// <summary>
		/// Does nothing, yet still returns true, when the zoom has no visible range. Otherwise it
		/// moves to the transition, centres the scrollbar on it only if it lies past the right edge
		/// (next) or the left edge (previous), and always redraws.
		/// </summary>
		public bool GotoTransition(bool _next)
		{
			TimeCode firstPoint;
			TimeCode lastPoint;
			TimeCode retTC = null;

			try
			{
				m_TleZoom.GetZoomPoints(out firstPoint, out lastPoint);

				if (_next)
				{
					if (firstPoint != null && lastPoint != null)
					{
						SetNowLineAtTransition(true, out retTC);

						if (retTC != null && retTC > lastPoint)
						{
							SetScrollBarAtTC(SetScrollBarAtNowLineType.Center, 0, retTC, false);
						}
						
						RedrawTimeLineAndTracks();
						Render();
					}
				}
				else
				{
					if (firstPoint != null && lastPoint != null)
					{
						SetNowLineAtTransition(false, out retTC);

						if (retTC != null && retTC < firstPoint)
						{
							SetScrollBarAtTC(SetScrollBarAtNowLineType.Center, 0, retTC, false);
						}
						
						RedrawTimeLineAndTracks();
						Render();
					}
				}

				return true;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
				return false;
			}
		}

		/// <summary>
		/// Both overloads forward to PreloadTimeLineAndPlay. This one converts the timecode to IRQ
		/// first.
		/// </summary>
		internal bool PreloadAndPlayTimeLine(TimeCode _tc)
		{
			try
			{
				m_controller.ITimeLineController.PreloadTimeLineAndPlay(_tc.ToIRQ());

				return true;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
				return false;
			}
		}

		internal bool PreloadAndPlayTimeLine(uint _irq)
		{
			try
			{
				m_controller.ITimeLineController.PreloadTimeLineAndPlay(_irq);

				return true;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
				return false;
			}
		}

		/// <summary>
		/// The now-line is saved only when no position is already saved, so repeated calls keep the
		/// first position for StopLoopAroundTransition to return to. Playback starts at once, then
		/// the timer is restarted.
		/// </summary>
		public bool LoopAroundTransition()
		{
			try
			{
				if (m_PrevNL == null)
					m_PrevNL = m_model.TimeLine.NowLineTC;

				if (timerLoop.Enabled)
					timerLoop.Stop();

				DoLoopAroundTransition();

				timerLoop.Start();

				return true;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
				return false;
			}
		}

		/// <summary>
		/// Stops the timer and, if a position was saved, requests a return to it and clears it, so
		/// a second call does nothing more.
		/// </summary>
		public bool StopLoopAroundTransition()
		{
			try
			{
				if (timerLoop.Enabled)
					timerLoop.Stop();

				if (m_PrevNL != null)
				{
					DoSetNowLine(m_PrevNL);
					m_PrevNL = null;
				}

				return true;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
				return false;
			}
		}

		private void DoLoopAroundTransition()
		{
			try
			{
				TimeCode l_Second = new TimeCode(m_model.TimeLine.Format);
				l_Second.SetDateTime(0, 0, 1, 0);
				// Playback starts one second before the B-right IRQIn of the first selected
				// transition, or at 0 when IRQIn is under one second. This throws, and is logged,
				// when there is no selection or BRight is null.
				uint l_InIRQ = m_controller.TleModeManager.SelectedTransitions[0].BRight.IRQIn.ToIRQ();
				uint l_SecondIRQ = l_Second.ToIRQ();
				// The comparison keeps the unsigned subtraction from wrapping below zero.
				m_controller.ITimeLineController.PreloadTimeLineAndPlay(l_InIRQ > l_SecondIRQ ? l_InIRQ - l_SecondIRQ : 0);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Reads timerLoop.Enabled on the FormMatrix thread, using Invoke when called from another
		/// thread.
		/// </summary>
		public bool IsLoopingAroundTransition
		{
			get
			{
				if (StaticMatrixFunction.FormMatrix.InvokeRequired)
				{
					return (bool)StaticMatrixFunction.FormMatrix.Invoke(new m_VoidBoolDel(GetLoopingAroundTransition));
				}
				else
				{
					return GetLoopingAroundTransition();
				}
			}
		}

		private bool GetLoopingAroundTransition()
		{
			return timerLoop.Enabled;
		}


		/// <summary>
		/// Runs I_SetScrollBarAtTC on the FormMatrix thread. An exception during Invoke is logged
		/// and turned into TleER_GENERIC_ERROR.
		/// </summary>
		public TleReturnFlag SetScrollBarAtTC(SetScrollBarAtNowLineType _type, int _offsetInPixels, TimeCode _tc, bool _forceIfOverflow)
		{
			TleReturnFlag retFlag;
			try
			{
				if (StaticMatrixFunction.FormMatrix.InvokeRequired)
				{
					retFlag = (TleReturnFlag)StaticMatrixFunction.FormMatrix.Invoke(new m_delSetScroll(I_SetScrollBarAtTC), _type, _offsetInPixels, _tc, _forceIfOverflow);
				}
				else
				{
					retFlag = I_SetScrollBarAtTC(_type, _offsetInPixels, _tc, _forceIfOverflow);
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
				retFlag = TleReturnFlag.TleER_GENERIC_ERROR;
			}

			return retFlag;
		}

		/// <summary>
		/// Works out the scrollbar value that puts _tc at the chosen place. Left places _tc
		/// _offsetInPixels from the left edge. Right places it that far in from the right edge (_tc
		/// minus the zoom interval, plus the offset). Center subtracts half the interval's Units.
		/// </summary>
		private TleReturnFlag I_SetScrollBarAtTC(SetScrollBarAtNowLineType _type, int _offsetInPixels, TimeCode _tc, bool _forceIfOverflow)
		{
			try
			{
				TimeCode TCOffset= m_TleZoom.PixelsToWorldX(_offsetInPixels);
				if (TCOffset == null)
					TCOffset = TimeCode.Empty;


				TimeCode newValue;
				if (_type == SetScrollBarAtNowLineType.Left)
				{
					newValue = TimeCode.SubTimeCode(_tc, TCOffset);
				}
				else if (_type == SetScrollBarAtNowLineType.Right)
				{
					newValue = TimeCode.SubTimeCode(_tc, m_TleZoom.GetCurrentZoomInterval());
					newValue = TimeCode.AddTimeCode(newValue, TCOffset);
				}
				else
				{
					newValue = TimeCode.SubTimeCode(_tc, m_TleZoom.GetCurrentZoomInterval().Units / 2);
				}

				int Units;
				// A negative start is clamped to 0.
				if (newValue.Negative)
					Units = 0;
				else
					Units = (int)newValue.ToIRQ();

				// Out-of-range values change the scrollbar only when _forceIfOverflow widens
				// Minimum or Maximum. Otherwise the scrollbar is left as it is, and TleER_NO_ERROR
				// is still returned.
				if (Units < hScrollBar1.Minimum)
				{
					if (_forceIfOverflow)
					{
						hScrollBar1.Minimum = Units;
						hScrollBar1.Value = Units;
					}
				}
				else if (Units > hScrollBar1.Maximum - hScrollBar1.LargeChange)
				{
					if (_forceIfOverflow)
					{
						hScrollBar1.Maximum = Units + hScrollBar1.LargeChange;
						hScrollBar1.Value = Units;
					}
				}
				else
				{
					hScrollBar1.Value = Units;
				}

				return TleReturnFlag.TleER_NO_ERROR;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
				return TleReturnFlag.TleER_GENERIC_ERROR;
			}
		}

		/// <summary>
		/// The timecode is stored before signalling, so whoever is woken by m_SetNowLineARE finds
		/// the new value.
		/// </summary>
		private void DoSetNowLine(TimeCode _tc)
		{
			try
			{
				m_SetNowLineTC = _tc;
				m_SetNowLineARE.Set();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

        #endregion

        #region Private Methods

		/// <summary>
		/// Modifier precedence is Control, then Alt, then Shift; with none held the result is
		/// SnapHead. For example, Ctrl+Alt gives NoSnap. An exception also gives NoSnap.
		/// </summary>
		private SnapMode GetCurrentSnapMode()
		{
			bool noSnap = false;
			bool snapTail = false; 
			bool verticalMove = false;

			try
			{
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
					noSnap = true;

				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt)
					snapTail = true;

				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
					verticalMove = true;

				if (noSnap)
					return SnapMode.NoSnap;

				if (snapTail)
					return SnapMode.SnapTail;

				if (verticalMove)
					return SnapMode.Vertical;

				return SnapMode.SnapHead;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return SnapMode.NoSnap;
		}

		/// <summary>
		/// Classifies the dragged blocks. Blocks are grouped by Track into an array indexed by
		/// track number. Within each track, blocks must follow one another with no gaps, in list
		/// order: 100+50 then 150 passes, 100+50 then 160 returns ERROR.
		/// </summary>
		private MoveType GetMoveType(TleActionObject _actionObject)
		{
			bool moreThanOneTrack = false;
			bool horizontalMove = false;
			bool verticalMove = false;
			TimeCode l_lastTC = null;

			try
			{
				if (_actionObject.ActionObjectList.Count == 1)
					return MoveType.MOVE_1_BLOCK_1_TRACK;

				List<TleBlock>[] l_DividedBlocks = new List<TleBlock>[m_model.TimeLine.TrackList.Count];

				foreach (TleBlock b in _actionObject.ActionObjectList)
				{

					if (l_DividedBlocks[b.Track] == null)
						l_DividedBlocks[b.Track] = new List<TleBlock>();

					l_DividedBlocks[b.Track].Add(b);

					if (l_lastTC == null)
					{
						l_lastTC = (TimeCode)b.IRQIn.Clone();
					}
				}

				for(int t=0; t< l_DividedBlocks.Length; t++)
				{
					if (l_DividedBlocks[t] != null)
					{
						if (l_DividedBlocks[t].Count > 0)
						{
							TimeCode l_in = (TimeCode)l_DividedBlocks[t][0].IRQIn.Clone();
							foreach (TleBlock b in l_DividedBlocks[t])
							{
								if (b.IRQIn != l_in)
									return MoveType.ERROR;

								l_in = TimeCode.AddTimeCode(l_in, b.IRQDuration);
							}

							// The first non-empty track sets horizontalMove, and any later one
							// sets verticalMove, so verticalMove means blocks on two or more
							// tracks.
							if (horizontalMove)
							{
								verticalMove = true;
							}
							else
							{
								horizontalMove = true;
							}
						}

						if (l_DividedBlocks[t].Count > 1)
						{
							// trovato più di un blocco nella stessa traccia
							moreThanOneTrack = true;
						}
					}
				}
				
				// Results: several tracks with some track holding more than one block gives
				// N_BLOCK_N_TRACKS; several tracks with one block each gives 1_BLOCK_N_TRACKS; one
				// track with several blocks gives N_BLOCKS_1_TRACK. Anything else falls through to
				// ERROR.
				if (verticalMove && moreThanOneTrack)
					return MoveType.MOVE_N_BLOCK_N_TRACKS;

				if (verticalMove && !moreThanOneTrack)
					return MoveType.MOVE_1_BLOCK_N_TRACKS;

				if (!verticalMove && horizontalMove)
				{
					if (moreThanOneTrack)
						return MoveType.MOVE_N_BLOCKS_1_TRACK;
				}

				
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return MoveType.ERROR;
		}

		/// <summary>
		/// Among m_ActionObject blocks on _track, returns the one with the latest IRQIn for
		/// SnapTail and the earliest otherwise. On a tie the first in the list is kept. Returns
		/// null when no block is on the track.
		/// </summary>
		private TleBlock GetSmallestTCActionObject(SnapMode _snapmode, int _track)
		{
			TleBlock retBlock=null;

			try
			{
				if (_snapmode == SnapMode.SnapTail)
				{
					for (int i=0; i < m_ActionObject.ActionObjectList.Count; i++)
					{
						if (retBlock == null && m_ActionObject.ActionObjectList[i].Track == _track)
							retBlock = m_ActionObject.ActionObjectList[i];
						else if (retBlock != null &&  m_ActionObject.ActionObjectList[i].IRQIn > retBlock.IRQIn && m_ActionObject.ActionObjectList[i].Track == _track)
							retBlock = m_ActionObject.ActionObjectList[i];
					}
				}
				else
				{
					for (int i=0; i < m_ActionObject.ActionObjectList.Count; i++)
					{
						if (retBlock == null && m_ActionObject.ActionObjectList[i].Track == _track)
							retBlock = m_ActionObject.ActionObjectList[i];
						else if (retBlock != null &&  m_ActionObject.ActionObjectList[i].IRQIn < retBlock.IRQIn && m_ActionObject.ActionObjectList[i].Track == _track)
							retBlock = m_ActionObject.ActionObjectList[i];
					}

				}




			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

			return retBlock;
		}

        public void SetAudioLevelsTrackMode(int _track)
        {
            try
            {
                // A _track beyond AudioRangesPerTrack leaves the controls untouched.
                if (AudioRangesPerTrack != null && AudioRangesPerTrack.Length > _track)
                {
                    // Limits are set before values because NumericUpDown throws when Value falls
                    // outside Minimum and Maximum. A stored range outside the configured limits is
                    // therefore logged rather than applied.
                    numMin.Minimum = m_controller.TleConfig.AudioMinRange.X;
                    numMin.Maximum = m_controller.TleConfig.AudioMinRange.Y;
                    
                    numMax.Minimum = m_controller.TleConfig.AudioMaxRange.X;
                    numMax.Maximum = m_controller.TleConfig.AudioMaxRange.Y;


                    // Tag is held at false across both Value assignments and set back to true
                    // after them.
                    numMin.Tag = false;
                    numMax.Tag = false;

                    numMin.Value = AudioRangesPerTrack[_track].X;
                    numMax.Value = AudioRangesPerTrack[_track].Y;

                    numMin.Tag   = true;
                    numMax.Tag   = true;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Maps a pixel Y inside the track area to a level. The top of the track gives the range's
        /// Y, and each pixel down subtracts (Y - X) / FullTrack.Height. For example, a range of
        /// -60..12 over 144 pixels gives 0.5 per pixel, so 30 pixels down gives 12 - 15 = -3. An
        /// exception returns 0.
        /// </summary>
        internal double Get_volume_dB_at_Y(double _y, int _track)
        {
            try
            {
                int diffRageAudio = AudioRangesPerTrack[_track].Y - AudioRangesPerTrack[_track].X;
                double singleStep = (double)diffRageAudio / (double)m_TleGraphics.FullTrack.Height;

                double ret = -((_y - m_TleGraphics.TrackAreaStart) * singleStep - AudioRangesPerTrack[_track].Y);
                // Truncates toward zero to two decimals, so -3.456 becomes -3.45.
                ret = Math.Truncate(ret * 100) / 100;
                return ret;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return 0;
        }

        #endregion
    }
}
