/*
 * Handles input on the timeline view: a user-colour event recolours blocks, a modifier-key change
 * during a drag re-runs the move, numpad text becomes a signed timecode offset for move or trim,
 * and the toolbar buttons drive marks, splitting, extending, effects, on-air state, transport and
 * replace. Most button handlers check their guards in the same order: they return when the mouse
 * is locked or the controller is locked, call RaiseControlClick when m_withBorder is false, and
 * then return if there is no timeline. RaiseControlClick raises ePlayerControlClick, turns
 * shortcuts back on, and can replay a deferred handler held in ReportedEvent. Exceptions are
 * logged under m_LogType and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ErrorManager;
using TimeLineObjects;
using IpdDataObject;
using LorviDor;
using CLog = Log.CLog;
using RenlaNix;
using TimeLine;
using VideoDisplay;
using UndoManager;
using UserManager;
using TleDataClasses;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
	public partial class TleView : UserControl, TimeLine.ITimeLineChild, ITLEView
	{
		#region Event
		/// <summary>
		/// Sets every received block to the event's colour index and redraws each touched track
		/// once, then renders a single time.
		/// </summary>
		void eUserControl_Received(object sender, TleUserColorEventArgs e)
		{
			try {
				// A track number is added only once, so a track holding several recoloured blocks
				// is still redrawn just once.
				List<int> TrackListToRedraw = new List<int>();
				foreach ( TleBlock block in e.Blocks )
				{
					block.ColorIndex = e.UserColorIndex;
					if ( ! TrackListToRedraw.Contains( block.Track) ) TrackListToRedraw.Add(block.Track);
				}
				
				foreach ( int track in TrackListToRedraw )
					RedrawTrack( track );
				Render();
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		void TleView_eModifierKeyChanged(object sender, TleModifierChangedArgs e)
		{
			try {
				// Only the three drag actions react to a modifier change. In every other action
				// the event is ignored.
				if (m_Action == TleAction.DragDrop || m_Action == TleAction.DragTimelineElem || m_Action == TleAction.DragAssetItem)
				{
					// Queues DoMove through DoBeginInvoke with TleUtil.EmptyPoint and the current
					// MouseButtons, so the move is computed again under the new modifier state.
					RenlaNix.StaticMatrixFunction.DoBeginInvoke(new TleDataClasses.Delegates.m_MouseUpDelegate(DoMove), new object[]{TleUtil.EmptyPoint, MouseButtons});
				}
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion
		
		#region NumPad
		/// <summary>
		/// For Move, MoveNonLinear and Trim, turns text such as "+00:00:10:05" into a frame count
		/// and passes it to the matching shortcut method. Text with no leading sign, or with only a
		/// sign, does nothing.
		/// </summary>
		internal void PerformNumPad(string _text, NumPadMode _mode)
		{
			try {
				switch (_mode)
				{
					case NumPadMode.Move:
					case NumPadMode.MoveNonLinear:
					case NumPadMode.Trim:
					{
						if ((_text.StartsWith("+") || _text.StartsWith("-")) && _text.Length > 1)
						{
							// The sign is split off here. Move and Trim apply it by negating the
							// frames, and MoveNonLinear passes it as a direction flag.
							string sign = _text[0].ToString();
							string text = _text.Substring(1);
							List<string> tmpList = new List<string>();
							int i, j = 0;
							// Reads the digits from right to left into two-character groups, so
							// tmpList holds frames first, then seconds, minutes and hours. Indices
							// 8, 5 and 2 of the unsigned text are separator slots: they are
							// skipped and never checked. Example "00:00:10:05" gives
							// ["05","10","00","00"].
							for (i = text.Length - 1; i >= 0; i--)
							{
								if (i != 8 && i != 5 && i != 2// caractere de separation
								                )
								{
									// Any other character that is not a digit ends the method with
									// no action.
									if (text[i].ToString().IndexOfAny(new char[]{'0','1','2','3','4','5','6','7','8','9'}) == -1) return ; // le caractere n'est pas un chiffre
									// j counts digits in the current group. The second digit
									// closes the group at index i, and Substring(i, 2) takes that
									// digit and the one to its right.
									if (j == 1)
									{
										tmpList.Add(text.Substring(i, 2));
										j =0;
									}
									else
										j++;
								}
							}
							// A digit left alone at the far left becomes its own group. Once the
							// loop ends i is -1, so this takes the first character: "+1" gives
							// ["1"].
							if (j == 1) tmpList.Add(text.Substring(i + 1, 1));
							
							TimeCode tc = new TimeCode(m_model.TimeLine.Format);
							int framerate;
							int frames;
							// Five or more groups (text longer than hh:mm:ss:ff) are ignored.
							// Shorter input is padded with "00" on the hour side, so "+10" becomes
							// ["10","00","00","00"], which is 10 frames.
							if (tmpList.Count < 5)
							{
								while (tmpList.Count < 4) tmpList.Add("00");
								
								// Timeline format 1 is limited to 25 frames per second and any
								// other format to 30. This limit is used only for the range check
								// below.
								framerate = (m_model.TimeLine.Format == 1 ? 25 : 30);
								// All four fields must be in range (hours under 24, minutes and
								// seconds under 60, frames under the frame rate) before anything
								// is applied. If a field is out of range, nothing happens. A parse
								// failure is caught by the outer catch and logged.
								if (uint.Parse(tmpList[3]) < 24 && uint.Parse(tmpList[3]) >= 0 && uint.Parse(tmpList[2]) < 60 && uint.Parse(tmpList[2]) >= 0 && uint.Parse(tmpList[1]) < 60 && uint.Parse(tmpList[1]) >= 0 && uint.Parse(tmpList[0]) < framerate && uint.Parse(tmpList[0]) >= 0)
								{
									tc.SetDateTime(uint.Parse(tmpList[3]), uint.Parse(tmpList[2]), uint.Parse(tmpList[1]), uint.Parse(tmpList[0]), false);
									// The shortcut methods receive half of the ToIRQWithDate value
									// of the parsed timecode.
									frames = (int)tc.ToIRQWithDate() / 2;
									switch (_mode)
									{
										case NumPadMode.Move:
											if (sign == "-")
											{
												frames *= -1;
											}
											PerformMoveByShortcut(frames);
											break;
										case NumPadMode.MoveNonLinear:
											// Notifications for NowLine moves are turned off for a
											// while before the non-linear move. The transport
											// buttons call this helper in the same way.
											TempDisableNLNotif();
											PerformMoveNLByShortcut(((sign == "-") ? false : true), frames);
											break;
										case NumPadMode.Trim:
											if (sign == "-")
											{
												frames *= -1;
											}
											PerformTrimByShortcut(frames);
											break;
									}
								}
							}
						}
						break;
					}
					case NumPadMode.NLZoom:
					{
						string _percent = textBoxNumPad.Text.Trim();
						_percent.TrimEnd('%').Trim();
						break;
					}
				}
			} catch (Exception ex) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		#endregion
		
		#region Button
		
		/// <summary>
		/// switch between existing mode Insert / Overwrite
		/// </summary>
		void btnInsertOverwrite_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			if (m_controller.ITimeLineController.isLocked()) return;
			try {
				if ( ! m_withBorder ) RaiseControlClick();
				if (m_model.TimeLine == null) return;
				
				if (m_controller.TleConfig.InsertMode == TimeLineConstants.Modes.InsertMode)
				{
					m_controller.TleConfig.InsertMode = TimeLineConstants.Modes.OverwriteMode;
					
					btnInsertOverwrite.IndexImageChecked = 15;
					btnInsertOverwrite.IndexImageDisable = 15;
					btnInsertOverwrite.IndexImageEnable = 15;
					btnInsertOverwrite.IndexImageMouseHover = 15;
				}
				else
				{
					m_controller.TleConfig.InsertMode = TimeLineConstants.Modes.InsertMode;
					
					btnInsertOverwrite.IndexImageChecked = 21;
					btnInsertOverwrite.IndexImageDisable = 21;
					btnInsertOverwrite.IndexImageEnable = 21;
					btnInsertOverwrite.IndexImageMouseHover = 21;
				}
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		/// <summary>
		/// Does the same toggle as btnInsertOverwrite_Click but skips the lock checks,
		/// RaiseControlClick and the null-timeline check. Callers must make sure that
		/// m_controller.TleConfig is reachable.
		/// </summary>
		void DoToggleInsertOverwriteWithoutClick()
		{
			try {
				if (m_controller.TleConfig.InsertMode == TimeLineConstants.Modes.InsertMode)
				{
					m_controller.TleConfig.InsertMode = TimeLineConstants.Modes.OverwriteMode;
					
					btnInsertOverwrite.IndexImageChecked = 15;
					btnInsertOverwrite.IndexImageDisable = 15;
					btnInsertOverwrite.IndexImageEnable = 15;
					btnInsertOverwrite.IndexImageMouseHover = 15;
				}
				else
				{
					m_controller.TleConfig.InsertMode = TimeLineConstants.Modes.InsertMode;
					
					btnInsertOverwrite.IndexImageChecked = 21;
					btnInsertOverwrite.IndexImageDisable = 21;
					btnInsertOverwrite.IndexImageEnable = 21;
					btnInsertOverwrite.IndexImageMouseHover = 21;
				}
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		/// <summary>
		/// Functionnalities discarded
		/// </summary>
		void btnBlankFill_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			if (m_controller.ITimeLineController.isLocked()) return;
			if ( ! m_withBorder ) RaiseControlClick();
			if (m_model.TimeLine == null) return;
		}
		
		/// <summary>
		/// defined IN mark at NowLine position
		/// </summary>
		void btnMarkIn_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			if (m_controller.ITimeLineController.isLocked()) return;
			try {
				if (!m_withBorder) RaiseControlClick();
				if (m_model.TimeLine == null) return;
				// The same NowLine position is sent to the view mark and, as an IRQ value, to the
				// on-screen display, so the two stay in step.
				m_controller.PerformSetMarkInInView(m_model.TimeLine.NowLineTC);
				m_controller.ITimeLineController.OSDSetIn(m_model.TimeLine.NowLineTC.ToIRQ());
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		/// <summary>
		/// define OUT mark at NowLine position
		/// </summary>
		void btnMarkOut_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			if (m_controller.ITimeLineController.isLocked()) return;
			try {
				if (!m_withBorder) RaiseControlClick();
				if (m_model.TimeLine == null) return;
				m_controller.PerformSetMarkOutInView(m_model.TimeLine.NowLineTC);
				m_controller.ITimeLineController.OSDSetOut(m_model.TimeLine.NowLineTC.ToIRQ());
			} catch (Exception ex) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		void btnMarkClip_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			if (m_controller.ITimeLineController.isLocked()) return;
			try {
				if (!m_withBorder) RaiseControlClick();
				if (m_model.TimeLine == null) return;
				// MarkClip runs only after the shared guards have passed and the timeline exists.
				MarkClip();
			} catch (Exception ex) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// clear mark IN & OUT
		/// </summary>
		void btnClearMark_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			if (m_controller.ITimeLineController.isLocked()) return;
			try {
				if (!m_withBorder) RaiseControlClick();
				if (m_model.TimeLine == null) return;
				// Both view marks are cleared before the on-screen display is told to clear its in
				// and out points.
				m_controller.PerformClearMarkInInView();
				m_controller.PerformClearMarkOutInView();
				m_controller.ITimeLineController.OSDClearInOut();
			} catch (Exception ex) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		/// <summary>
		/// delete elements between mark IN & OUT
		/// </summary>
		void btnDelBetweenMarks_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			if (m_controller.ITimeLineController.isLocked()) return;
			try {
				if (!m_withBorder) RaiseControlClick();
				if (m_model.TimeLine == null) return;
				// Marks are cleared and the duration display refreshed only on TleDeleteResult.Ok.
				// The new duration is the latest extreme point minus the earliest one.
				if (m_controller.PerformDeleteBetweenMarks() == TleDeleteResult.Ok)
				{
					m_controller.clearMarks();
					TimeCode tcMin, tcMax;
					m_model.TimeLine.GetExtremePoints(out tcMin, out tcMax);
					RefreshTCDuration(TimeCode.SubTimeCode(tcMax, tcMin));
				}
			} catch (Exception ex) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		/// <summary>
		/// double selection of element by NowLine & End of selection of a slected element
		/// call method SelectFromNowLine
		/// </summary>
		void btnSelClipsFromNL_Click(object sender, EventArgs e)
		{
			try {
				if (m_LockMouse) return;
				if (m_controller.ITimeLineController.isLocked()) return;
				if (!m_withBorder) RaiseControlClick();
				if (m_model.TimeLine == null) return;
				// Passes true when Control is not held and false when it is.
				SelectFromNowLine(!((ModifierKeys & Keys.Control) == Keys.Control));
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		/// <summary>
		/// split a block at NowLine position or selected block if on a border
		/// </summary>
		void btnSplit_Click(object sender, EventArgs e)
		{
			try {
				if (m_LockMouse) return;
				if (m_controller.ITimeLineController.isLocked()) return;
				if ( ! m_withBorder ) RaiseControlClick();
				if (m_model.TimeLine == null) return;
				// A NowLine at IRQ 0 cancels the split, so nothing is cut at the very start of the
				// timeline.
				if (m_model.TimeLine.NowLineTC.ToIRQ() == 0) return;
				
				if (m_controller.PerformCutAtTC(m_model.TimeLine.NowLineTC))
				{
					m_controller.clearMarks();
				}
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		/// <summary>
		/// Functionnalities discarded
		/// </summary>
		void btnBlankClear_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			if (m_controller.ITimeLineController.isLocked()) return;
			if ( ! m_withBorder ) RaiseControlClick();
			if ( m_model.TimeLine == null ) return;
		}
		
		/// <summary>
		/// implementation of an extend procedure for selected block
		/// </summary>
		void btnExtend_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			if (m_controller.ITimeLineController.isLocked()) return;
			try {
				if (!m_withBorder) RaiseControlClick();
				if (m_model.TimeLine == null) return;
				// Passes false for a normal extend. On success the marks are cleared and the whole
				// timeline and its tracks are redrawn and rendered.
				if (m_controller.PerformExtend(false))
				{
					m_controller.clearMarks();
					RedrawTimeLineAndTracks();
					Render();
				}
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		/// <summary>
		/// implementation of an extend slow procedure for selected block
		/// </summary>
		void btnExtendSlow_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			if ( m_controller.ITimeLineController.isLocked()) return;
			if ( ! m_withBorder ) RaiseControlClick();
			if ( m_model.TimeLine == null ) return;
			if (m_controller.PerformExtend(true))
			{
				m_controller.clearMarks();
				RedrawTimeLineAndTracks();
				Render();
			}
		}

		/// <summary>
		/// implementation of a Match Frame procedure
		/// message is sent to tape player
		/// </summary>
		void btnMatchFrame_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			if (m_controller.ITimeLineController.isLocked()) return;
			try {
				if ( ! m_withBorder ) RaiseControlClick();
				if ( m_model.TimeLine == null ) return;
				performMatchFrame();
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Checks only the first active track in TrackList. The loop breaks after that track
		/// whether or not a block with an element sits under the NowLine, so later active tracks
		/// are never checked.
		/// </summary>
		public void performMatchFrame()
		{
			try {
				TimeCode tc = m_model.TimeLine.NowLineTC;
				TleBlock block;
				foreach ( TleTrack track in m_model.TimeLine.TrackList )
				{
					if ( track.Active )
					{
						block = track.GetBlockAtTC(tc);
						if (block == null || block.Elem == null) break;
						// The NowLine IRQ is changed into the block's own timecode with IRQ2TC
						// before it is sent with the element's clip ID and transmitted timecode
						// type.
						m_controller.ITimeLineController.MatchFrame(block.Elem.ClipID.Value,
						                                            block.IRQ2TC(tc.ToIRQ()),
						                                            block.Elem.TcTypeTransmitted.Value);
						break;
					}
				}
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		void btnAddFX_Click(object sender, EventArgs e)
		{
			try {
				if (m_LockMouse) return;
				if (m_controller.ITimeLineController.isLocked()) return;
				if (!m_withBorder) RaiseControlClick();
				if (m_model.TimeLine == null) return;
				// true adds an effect and false removes one, as in btnDelFX_Click. Each call
				// passes a new Guid string. Marks are cleared only when the controller reports
				// success.
				if (m_controller.PerformSetEffectOnBlock(true, Guid.NewGuid().ToString(), m_model.TimeLine.NowLineTC))
				{
					m_controller.clearMarks();
				}
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		void btnDelFX_Click(object sender, EventArgs e)
		{
			if (m_LockMouse ) return;
			if (m_controller.ITimeLineController.isLocked()) return;
			try {
				if (! m_withBorder) RaiseControlClick();
				if (m_model.TimeLine == null) return;
				if (m_controller.PerformSetEffectOnBlock(false, Guid.NewGuid().ToString(), m_model.TimeLine.NowLineTC))
				{
					m_controller.clearMarks();
				}
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// open the windows to manage effect settings
		/// </summary>
		void btnAVH_Click(object sender, EventArgs e)
		{
			try {
				if (m_LockMouse ) return;
				if (m_controller.ITimeLineController.isLocked()) return;
				if (! m_withBorder) RaiseControlClick();
				if (m_model.TimeLine == null) return;
				// m_Config is created on the first click and then reused, so the template menu in
				// btnAVH_MouseDown has a source only after this handler has run once.
				if (m_Config == null) m_Config = new AvhConfig();
				m_Config.ShowDialog(StaticMatrixFunction.FormMatrix);
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		void btnAVH_MouseDown(object sender, MouseEventArgs e)
		{
			try {
				if (m_LockMouse ) return;
				if (m_controller.ITimeLineController.isLocked()) return;
				if (! m_withBorder) RaiseControlClick();
				if (m_model.TimeLine == null) return;
				// Only a right press builds the menu. The menu is cleared each time and filled
				// only with templates whose UserID matches the current user. It is shown only when
				// m_Config exists and LoadTemplates returns a list.
				if (e.Button == MouseButtons.Right)
				{
					mnuAVH.Items.Clear();
					if (m_Config != null)
					{
						List<AVHTemplate> templateList = m_Config.LoadTemplates();
						if (templateList != null)
						{
							ToolStripMenuItem mi;
							foreach ( AVHTemplate template in templateList )
							{
								if (template.UserID == CUserManager.UserManager.UserID)
								{
									mi = new ToolStripMenuItem(template.ToString());
									mi.Tag = template;
									mnuAVH.Items.Add(mi);
								}
							}
							mnuAVH.Show(btnAVH, btnAVH.PointToClient(Control.MousePosition));
						}
					}
				}
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		void mnuAVH_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try {
				if (! m_withBorder) RaiseControlClick();
				if (m_model.TimeLine == null) return;
				// Each menu item's Tag holds the AVHTemplate set in btnAVH_MouseDown, which makes
				// this cast valid.
				AVHTemplate template = (AVHTemplate)e.ClickedItem.Tag;
				if (m_Config != null)
				{
					m_Config.ApplyTemplate(template);
				}
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		/// <summary>
		/// switch OnAir mode
		/// </summary>
		void btnOnAIr_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			if (m_controller.ITimeLineController.isLocked()) return;
			try {
				if (!m_withBorder) RaiseControlClick();
				if (m_model.TimeLine == null) return;
				
				// A null Tag is taken as the first press. The label goes straight to on-air, and
				// OSDOnAir is called on this path too.
				if (lblOnAir.Tag == null)
				{
					lblOnAir.Tag = (byte)0;
					lblOnAir.Tag = ONAIR_YES;
					lblOnAir.LabelForeColor = Color.Red;
					m_controller.ITimeLineController.EnableContextualMenuOnAir(false);
					m_controller.ITimeLineController.OSDOnAir(true);
				}
				else
				{
					// After the first press the Tag holds a byte. ONAIR_NO switches on-air on (red
					// label, contextual menu off). Any other value switches it off (white label,
					// menu back on), and OSDOnAir follows the new state.
					byte status = (byte)lblOnAir.Tag;
					if (status == ONAIR_NO)
					{
						lblOnAir.Tag = ONAIR_YES;
						lblOnAir.LabelForeColor = Color.Red;
						m_controller.ITimeLineController.EnableContextualMenuOnAir(false);
						m_controller.ITimeLineController.OSDOnAir(true);
					}
					else
					{
						lblOnAir.Tag = ONAIR_NO;
						lblOnAir.LabelForeColor = Color.White;
						m_controller.ITimeLineController.EnableContextualMenuOnAir(true);
						m_controller.ITimeLineController.OSDOnAir(false);
					}
				}
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		/// <summary>
		/// send a cue command to the player
		/// </summary>
		void btnRecue_Click(object sender, EventArgs e)
		{
			// Unlike most buttons, this one does not check the controller lock.
			if (m_LockMouse) return;
			
			if (! m_withBorder) RaiseControlClick();
			// Outside edit mode, any trim selection is left and the selection cleared. The next
			// check then returns, so Cue is sent only in edit mode and never in replace mode.
			if (! m_controller.TleModeManager.IsEditMode )
			{
				if ( m_controller.TleModeManager.SelectedTransitions != null && m_controller.TleModeManager.SelectedTransitions.Length > 0 )
					m_controller.LeaveTrimMode();
				PerformClearSelectedAndRefresh();
			}
			if (! m_controller.TleModeManager.IsEditMode || m_controller.TleModeManager.IsReplaceMode ) return;
			if ( m_model.TimeLine == null ) return;
			m_controller.ITimeLineController.Cue();
		}
		
		void btnPrevTrans_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			if ( ! m_withBorder ) RaiseControlClick();
			if (! m_controller.TleModeManager.IsEditMode || m_controller.TleModeManager.IsReplaceMode ) return;
			if ( m_model.TimeLine == null ) return;
			// NowLine notifications are paused before jumping to the previous transition.
			TempDisableNLNotif();
			GotoTransition(false);
		}
		
		/// <summary>
		/// rewind @ -300th speed of normal
		/// </summary>
		void btnFR_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			if ( ! m_withBorder ) RaiseControlClick();
			if (! m_controller.TleModeManager.IsEditMode || m_controller.TleModeManager.IsReplaceMode ) return;
			if ( m_model.TimeLine == null ) return;
			// Asks the controller to play at -300, the negative counterpart of btnFF_Click.
			m_controller.ITimeLineController.Play(-300);
		}
		
		void btnPrevFrame_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			try {
				if ( ! m_withBorder ) RaiseControlClick();
				// Stepping back needs edit mode. btnNextFrame_Click has no such check.
				if (! m_controller.TleModeManager.IsEditMode || m_model.TimeLine == null) return;
				TempDisableNLNotif();
				// Moves the NowLine back one frame through the same non-linear move used by the
				// numpad.
				PerformMoveNLByShortcut(false, 1);
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		void btnPause_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			if ( ! m_withBorder ) RaiseControlClick();
			if ( m_model.TimeLine == null ) return;
			// Three-way choice: in replace mode a stop-replace command is sent with a clone of the
			// NowLine timecode rather than the live object, in edit mode the player pauses, and
			// otherwise the transition loop stops.
			if ( m_controller.TleModeManager.IsReplaceMode )
			{
				TimeCode tcValue = (TimeCode)m_model.TimeLine.NowLineTC.Clone();
				m_controller.PerformSendStopReplaceCommand(tcValue);
			}
			else if ( m_controller.TleModeManager.IsEditMode )
			{
				m_controller.ITimeLineController.Pause();
			}
			else
			{
				StopLoopAroundTransition();
			}
		}
		
		void btnPlay_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			try {
				// With no border, this handler stores itself in ReportedEvent before
				// RaiseControlClick. RaiseControlClick then queues RiseReportedEvent, which calls
				// this method again with null arguments after a delay.
				if ( ! m_withBorder )
				{
					ReportedEvent = (EventHandler)btnPlay_Click;
					RaiseControlClick();
				}
				else
				{
					if ( m_model.TimeLine == null ) return;
					// Replace mode ignores Play. Edit mode plays at 100, and any other mode loops
					// around the transition.
					if ( ! m_controller.TleModeManager.IsReplaceMode )
					{
						if ( m_controller.TleModeManager.IsEditMode )
						{
							m_controller.ITimeLineController.Play(100);
						}
						else
						{
							LoopAroundTransition();
						}
					}
				}
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		void btnNextFrame_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			
			try {
				if ( ! m_withBorder ) RaiseControlClick();
				// Unlike btnPrevFrame_Click, this handler steps forward one frame without checking
				// edit mode.
				if ( m_model.TimeLine == null ) return;
				TempDisableNLNotif();
				PerformMoveNLByShortcut(true, 1);
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// advance @ +300th speed of normal
		/// </summary>
		void btnFF_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			if ( ! m_withBorder ) RaiseControlClick();
			if (! m_controller.TleModeManager.IsEditMode || m_controller.TleModeManager.IsReplaceMode ) return;
			if ( m_model.TimeLine == null ) return;
			// Same guards as btnFR_Click, playing at 300.
			m_controller.ITimeLineController.Play(300);
		}

		/// <summary>
		/// Go to next transition
		/// </summary>
		void btnNextTrans_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			if ( ! m_withBorder ) RaiseControlClick();
			if (! m_controller.TleModeManager.IsEditMode || m_controller.TleModeManager.IsReplaceMode ) return;
			if ( m_model.TimeLine == null ) return;
			TempDisableNLNotif();
			GotoTransition(true);
		}

		void btnRec_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			try {
				if (! m_withBorder) RaiseControlClick();
				// Without a recorder an error message is shown and replace never starts. Replace
				// also needs the timeline and must not already be active.
				if (!m_controller.ITimeLineController.HasRecorder())
				{
					m_controller.ITimeLineController.SetError(CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_CANNOTSTARTREPLACENOREC"));
					return;
				}
				if (!m_controller.TleModeManager.IsReplaceMode)
				{
					if (m_model.TimeLine != null)
					{
						CLog.Log.AddLog(m_LogType, "<REPLACE> btnRec_Click");
						TryStartReplace();
					}
				}
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// form to personalize save of a clip in database
		/// </summary>
		void btnMakeClip_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;
			try {
				if ( ! m_withBorder ) RaiseControlClick();
				if (!m_controller.ITimeLineController.HasRecorder())
				{
					m_controller.ITimeLineController.SetError(CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_CANNOTSTARTREPLACENOREC"));
					return;
				}
				if ( m_model.TimeLine == null ) return;
				// Make-clip needs valid marks (HasMark(true)) and needs TimeCode.IsS on the
				// out-minus-in length against TleController.MinClipLength to be false. Otherwise
				// an error is set, with %1 replaced by the configured minimum frame count.
				if ( !m_model.TimeLine.HasMark(true) )
				{
					m_controller.ITimeLineController.SetError(CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COULDNOTSTARTREPLACE") +
					                                          " - " +
					                                          CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_INVALIDMARKS"));
					return;
				}
				if (m_model.TimeLine.MarkINTC != null && m_model.TimeLine.MarkOUTTC != null && TimeCode.IsS(TimeCode.SubTimeCode(m_model.TimeLine.MarkOUTTC, m_model.TimeLine.MarkINTC), TleController.MinClipLength))
				{
					m_controller.ITimeLineController.SetError(CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_COULDNOTSTARTREPLACE") +
					                                          " - " +
					                                          CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_LESSTHAN10FRAME").Replace("%1" , m_controller.TleConfig.MinClipLengthFrames.ToString()));
					return;
				}

				if ( ! m_controller.TleModeManager.IsReplaceMode && m_model.TimeLine != null )
				{
					CLog.Log.AddLog(m_LogType, "<REPLACE> btnMakeClip_Click");
					// A visible earlier form in m_pfrm is hidden and released first. The save form
					// is reused unless it is null or disposed.
					if (m_pfrm != null && m_pfrm.Visible) { m_pfrm.Visible = false; m_pfrm = null; }
					if ( m_frmSaveClip == null || m_frmSaveClip.IsDisposed ) m_frmSaveClip = new frmMakeClipFromTL();

					Clip _TestToolsBuffer = new Clip();
					// The clip passed to the form takes only the LSM serial number of the timeline
					// reference. The timeline format is cast to the video format type the form
					// expects.
					_TestToolsBuffer.LsmSerialNum.Value = m_model.TimeLine.TimeLineReference.LsmSerialNum.Value;
					m_frmSaveClip.Init(this, _TestToolsBuffer, (RenlaNix.CIPRemoteConstants.LSM_Video)m_model.TimeLine.Format);
					m_pfrm = m_frmSaveClip; // to close before opening because the frame used the same base
					// Apply goes to makeClipWithFormApply and cancel to makeClipWithFormCancel.
					// The form is then made visible through a queued DoShow call.
					m_frmSaveClip.CallBackApply = new frmMakeClipFromTL.DelegateTLMakeClipApplied(makeClipWithFormApply);
					m_frmSaveClip.CallBackCancel = new frmMakeClipFromTL.DelegateTLMakeClipCanceled(makeClipWithFormCancel);
					RenlaNix.StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateShow(DoShow), new object[]{m_frmSaveClip});
				}
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion
		#region temp shortcutLocatorView
		void btnPrevLoc_Click(object sender, EventArgs e)
		{
			try {
				if (!m_withBorder) RaiseControlClick();
				// Locator navigation skips the lock and timeline checks that most buttons use.
				m_controller.GotoLocator(false);
			} catch (Exception ex) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		void btnNextLoc_Click(object sender, EventArgs e)
		{
			try {
				if (!m_withBorder) RaiseControlClick();
				m_controller.GotoLocator(true);
			} catch (Exception ex) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion
		
		/// <summary>
		/// A null info object is ignored. Otherwise the replace runs with the values from the form.
		/// </summary>
		public void makeClipWithFormApply(TleMakeClipInfo _TleMakeClipInfo)
		{
			try {
				if (_TleMakeClipInfo != null)
				{
					m_controller.PerformReplace(_TleMakeClipInfo);
				}
			} catch (Exception ex) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		/// <summary>
		/// A cancelled make-clip form turns global and timeline shortcuts back on.
		/// </summary>
		public void makeClipWithFormCancel()
		{
			try {
				StaticMatrixFunction.matrix.ActivateShortcut();
				Controller.ITimeLineController.enableShortcuts(true);
			} catch (Exception ex) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		public void DoShow(Control _Control)
		{
			try {
				_Control.Visible = true;
			} catch (Exception ex) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		/// <summary>
		/// Only sets Visible, the same as DoShow. It does not call ShowDialog.
		/// </summary>
		public void DoShowDialog(Form _Form)
		{
			try {
				_Form.Visible = true;
			} catch (Exception ex) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#region Action event
		/// <summary>
		/// Raises ePlayerControlClick only while the controller reports the player idle. The sender
		/// is the string "ACTIVATE PLAYER" rather than this view.
		/// </summary>
		internal void RaiseControlClickSetPlayerActive()
		{
			try
			{
				if ( m_controller.IsPlayerIdle() )
				{
					EventHandler k = ePlayerControlClick;
					if (k != null) k(@"ACTIVATE PLAYER", new EventArgs());
					m_controller.ITimeLineController.enableShortcuts(true);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		internal void RaiseControlClick()
		{
			try {
				// The handler is copied to a local first, so an unsubscribe between the null check
				// and the call cannot leave a null delegate to invoke.
				EventHandler k = ePlayerControlClick;
				if (k != null) k(this, new EventArgs());
				m_controller.ITimeLineController.enableShortcuts(true);
				
				// BeginInvoke posts RiseReportedEvent to the control's message queue, so the
				// deferred handler runs after the current click handler has returned.
				if (ReportedEvent != null) this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(RiseReportedEvent));
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		void RiseReportedEvent()
		{
			try {
				// Blocks the UI thread for 250 ms before replaying. The finally clears
				// ReportedEvent even if the handler throws, so each stored handler runs only once.
				System.Threading.Thread.Sleep(250);
				try { ReportedEvent(null, null); } finally { ReportedEvent = null; }
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion
		
		#region m_PopupManager
		/// <summary>
		/// Removing a popup redraws the effects layer.
		/// </summary>
		void m_PopupManager_ePopupRemoved(object sender, EventArgs e)
		{
			try {
				RedrawEffects();
			} catch ( Exception ex ) {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion m_PopupManager
	}
}
