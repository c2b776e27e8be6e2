/*
 * Handles the user input and display upkeep for one timeline player control. Transport, mark and
 * timecode events share one gate. While the control is not the active (bordered) player, a click
 * only raises ePlayerControlClick, and button handlers also store themselves in ReportedEvent.
 * Once the player is active, the event is forwarded to m_VdrEventCatcher or the player controller.
 * The rest of the file draws and toggles the white active border and rebuilds the audio track
 * selector for the audio configuration. It also applies colours and localized texts, and refreshes
 * the clip name and id fields. Every method catches its own exceptions and logs them to m_LogType,
 * so a failure never reaches the WinForms message loop.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;

using IPClipManager;
using TleDataClasses;
using BinManager;
using CIpRemoteDb;
using StatusPollingII;
using UserManager;
using Settings;
using XFileManager;
using CLog = Log.CLog;
using PlayerControler;
using ControlPanelUtils;
using TimeLinePlayer.TrackSelection;
using LorviDor;
using RenlaNix;
using IpdContextMenu;
using LorviDor.TimeCodeEdit;

using IpdDataObject;
using CAVSP;


using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLinePlayer
{
	public partial class TimeLinePlayer : System.Windows.Forms.UserControl, TimeLine.ITimeLineChild, IChannelView
	{
 		#region eventhandler

 		private void btnGotoOut_Click(object sender, EventArgs e)
 		{
 			try
 			{
 				// When the player is not active, the click does not act. It asks to be activated
 				// and stores this same handler in ReportedEvent so it can be run again later. Each
 				// button handler below follows this pattern.
 				if (!m_withBorder)
 				{
 					RaiseControlClick();
 					ReportedEvent = new EventHandler(btnGotoOut_Click);
 				}
 				else
 				{
 					// For a normal clip the cue lands one frame before the out point. With TcOUT =
 					// 1000 it goes to 999. A train cues to TcOUT itself and passes false as the
 					// third argument.
 					if (!m_timelinecontroller.PlayerControler2.CurrentAssetItem.IsTrain)
 						m_timelinecontroller.PlayerControler2.GotoTc(m_timelinecontroller.PlayerControler2.TcOUT-1, false, true, true);
 					else
 						m_timelinecontroller.PlayerControler2.GotoTc(m_timelinecontroller.PlayerControler2.TcOUT, false, false, true);
 				}
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
 		private void btnClearIn_Click(object sender, EventArgs e)
 		{
 			try
 			{
 				if (!m_withBorder)
 				{
 					RaiseControlClick();
 					ReportedEvent = new EventHandler(btnClearIn_Click);
 				}
 				else
 				{
 					// The in point is held in three places: the train element copy, the controller
 					// timeline and the current element. All three are cleared together so none of
 					// them keeps a stale value.
 					m_TrainElemTCIn = null;
 					m_timelinecontroller.PlayerControler2.ClearInTimeline();
 					m_currentElement.TCIn.Value = TimeCode.Empty;
 				}
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}

 		private void btnClearOut_Click(object sender, EventArgs e)
 		{
 			try
 			{
 				if (!m_withBorder)
 				{
 					RaiseControlClick();
 					ReportedEvent = new EventHandler(btnClearOut_Click);
 				}
 				else
 				{
 					// Mirrors btnClearIn_Click for the out point. It resets the train copy, the
 					// controller timeline and the element TCOut.
 					m_TrainElemTCOut = null;
 					m_timelinecontroller.PlayerControler2.ClearOutTimeline();
 					m_currentElement.TCOut.Value = TimeCode.Empty;
 				}
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}

 		private void btnMarkIn_Click(object sender, EventArgs e)
 		{
 			try
 			{
                if (!m_withBorder)
                {
                    RaiseControlClick();
                    ReportedEvent = new EventHandler(btnMarkIn_Click);
                }
                else
                {
                    // btnInClicked records whether the in point is being marked at or after the
                    // current mark-out. With the player at 500 and mark-out at 400 it is true; at
                    // 300 it is false. The flag is set before the mark is forwarded so the event
                    // catcher path can read it.
                    if (m_timelinecontroller.PlayerControler2.Tc >= tcMarkOut.Value.PrimaryTc.Value)
                        btnInClicked = true;
                    else
                        btnInClicked = false;

                    m_VdrEventCatcher.IN_Click(sender, e);
                }
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
 		private void btnMarkOut_Click(object sender, EventArgs e)
 		{
 			try
 			{
                if (!m_withBorder)
                {
                    RaiseControlClick();
                    ReportedEvent = new EventHandler(btnMarkOut_Click);
                }
                else
                {
                    // The opposite check to mark-in: btnOutClicked is true when the player is
                    // before the current mark-in. With mark-in at 400 and the player at 300 it is
                    // true.
                    if (m_timelinecontroller.PlayerControler2.Tc < tcMarkIn.Value.PrimaryTc.Value)
                        btnOutClicked = true;
                    else
                        btnOutClicked = false;

                    m_VdrEventCatcher.OUT_Click(sender, e);
                }
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
 		private void btnPause_Click(object sender, EventArgs e)
 		{
 			try
 			{
 				if (!m_withBorder)
 				{
 					RaiseControlClick();
 					ReportedEvent = new EventHandler(btnPause_Click);
 				}
 				else
 				{
 					m_VdrEventCatcher.Pause_Click(sender, e);
 				}
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
 		private void btnPlay_Click(object sender, EventArgs e)
 		{
 			try
 			{
 				if (!m_withBorder)
 				{
 					RaiseControlClick();
 					ReportedEvent = new EventHandler(btnPlay_Click);
 				}
 				else
 				{
 					m_VdrEventCatcher.Play_Click(sender, e);
 				}
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
 		private void btnFF_Click(object sender, EventArgs e)
 		{
 			try
 			{
 				if (!m_withBorder)
 				{
 					RaiseControlClick();
 					ReportedEvent = new EventHandler(btnFF_Click);
 				}
 				else
 				{
 					m_VdrEventCatcher.FastForward_Click(sender, e);
 				}
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
 		private void btnSnap_Click(object sender, EventArgs e)
 		{
 			try
 			{
 				if (!m_withBorder)
 				{
 					RaiseControlClick();
 					ReportedEvent = new EventHandler(btnSnap_Click);
 				}
 				else
 				{
 					
 					// Snap to live goes straight to the event catcher. Beyond the activation gate,
 					// no state of this control changes.
 					m_VdrEventCatcher.SnapToLive_Click(sender, e);
 				}
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
 		private void btnRet_Click(object sender, EventArgs e)
 		{
 			try
 			{
 				if (!m_withBorder)
 				{
 					RaiseControlClick();
 					ReportedEvent = new EventHandler(btnRet_Click);
 				}
 				else
 				{
 					
 					m_VdrEventCatcher.Return_Click(sender, e);
 				}
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
        private void btnSaveClip_Click(object sender, EventArgs e)
        {
            try
            {
                if (!m_withBorder)
                {
                    RaiseControlClick();
                    ReportedEvent = new EventHandler(btnSaveClip_Click);
                }
                else
                {

                    // Creating a clip is fully delegated. The mark-in and mark-out values are not
                    // read here.
                    m_VdrEventCatcher.NewClip_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
 
 		/// <summary>
 		/// Unlike the other buttons, lock has no activation gate. It always makes this player
 		/// active first, then locks the panel.
 		/// </summary>
 		private void btnLock_Click(object sender, System.EventArgs e)
 		{
 			try
 			{
 				// The player is activated before the lock is sent. The 500 ms pause runs on the
 				// calling UI thread, so the control does not respond for that time.
 				m_timelinecontroller.setPlayerActive(true);
 
 				System.Threading.Thread.Sleep(500);
 				m_VdrEventCatcher.btnLockPanel_Click(sender, e);
 				m_timelinecontroller.PlayerControler.LockPanel();
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
 		/// <summary>
 		/// Requests activation when inactive but stores no ReportedEvent. The display type change
 		/// is then applied at once, whether or not the player is active.
 		/// </summary>
 		private void tcTimeCode_DisplayTCTypeChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
 		{
 			try
 			{
 				if (!m_withBorder)
 				{
 					RaiseControlClick();
 				}
 				CLog.Log.AddLog(m_LogType, "tcTimeCode_DisplayTCTypeChanged : " + _NewDisplayTCType);
 				// m_DisplayTCTypeChanging is set before forwarding, so code reached from the
 				// change can tell that the display type is being switched.
 				m_DisplayTCTypeChanging = true;
 				m_VdrEventCatcher.TimeCodeBox_DisplayTCTypeChanged(_NewDisplayTCType);
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
 		/// <summary>
 		/// Timecode box jumps run immediately even on an inactive player. Activation is only
 		/// requested alongside them.
 		/// </summary>
 		private void tcTimeCode_GotoTC(object sender, IpdTimeCode.GotoTCEventArgs e)
 		{
 			try
 			{
 				if (!m_withBorder)
 				{
 					RaiseControlClick();
 				}
 				m_VdrEventCatcher.TimeCodeBox_GotoTC(sender, e);
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
 		private void tcRemainingTime_GotoTC(object sender, IpdTimeCode.GotoTCEventArgs e)
 		{
 			try
 			{
 				if (!m_withBorder)
 				{
 					RaiseControlClick();
 				}
 				m_VdrEventCatcher.RemainingTimeBox_GotoTC(sender, e);
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
 		/// <summary>
 		/// Leaving a timecode box turns the matrix keyboard shortcuts back on. It has no activation
 		/// gate.
 		/// </summary>
 		void LeaveTC_EventHandler_ActivateShortcut(object sender, IpdTimeCode.LeaveTCEventArgs e)
 		{
 			try
 			{
 				StaticMatrixFunction.matrix.ActivateShortcut();
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
 		/// <summary>
 		/// After the in box handles the jump, focus returns to the Mark In button so keyboard input
 		/// no longer goes to the timecode box.
 		/// </summary>
 		private void tcMarkIn_GotoTC(object sender, IpdTimeCode.GotoTCEventArgs e)
 		{
 			try
 			{
 				if (!m_withBorder)
 				{
 					RaiseControlClick();
 				}
 				m_VdrEventCatcher.TCInBox_GotoTC(sender, e);
 				btnMarkIn.Focus();
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
 		/// <summary>
 		/// Same focus return as tcMarkIn_GotoTC, for leaving the in box.
 		/// </summary>
 		private void tcMarkIn_LeaveTC(object sender, IpdTimeCode.LeaveTCEventArgs e)
 		{
 			try
 			{
 				if (!m_withBorder)
 				{
 					RaiseControlClick();
 				}
 				m_VdrEventCatcher.TCInBox_LeaveTC(sender, e);
 				btnMarkIn.Focus();
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
 		/// <summary>
 		/// The out box counterpart. Focus goes back to the Mark Out button.
 		/// </summary>
 		private void tcMarkOut_GotoTC(object sender, IpdTimeCode.GotoTCEventArgs e)
 		{
 			try
 			{
 				if (!m_withBorder)
 				{
 					RaiseControlClick();
 				}
 				m_VdrEventCatcher.TCOutBox_GotoTC(sender, e);
 				btnMarkOut.Focus();
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
 		private void tcMarkOut_LeaveTC(object sender, IpdTimeCode.LeaveTCEventArgs e)
 		{
 			try
 			{
 				if (!m_withBorder)
 				{
 					RaiseControlClick();
 				}
 				m_VdrEventCatcher.TCOutBox_LeaveTC(sender, e);
 				btnMarkOut.Focus();
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
 
 		/// <summary>
 		/// Raises ePlayerControlClick to ask the hosting timeline to activate this player. The
 		/// delegate is copied to a local before the null check, so a handler removed between the
 		/// check and the call cannot cause a null call. Exceptions thrown by subscribers are logged
 		/// here and not passed back to the caller.
 		/// </summary>
 		internal void RaiseControlClick()
 		{
 			try
 			{
 				EventHandler c = ePlayerControlClick;
 				if (c!=null)
 					c(this, new EventArgs());
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 		#endregion
 
 
 		//draw a border for active control
		private void TimeLinePlayer_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				// The border is drawn only while the player is active. An inactive player paints
				// nothing extra.
				if (m_withBorder)
				{
                    // The 5 px pen is centred on the rectangle edge. The width is reduced by 5 and
                    // the height by 1 so the right and bottom strokes stay inside the client area.
                    Rectangle r = new Rectangle(0, 0, this.Width - 5, this.Height - 1);
                    using (Pen p = new Pen(Color.White, 5))
                    {
                        e.Graphics.DrawRectangle(p, r);
                    }
                }
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
		}

        /// <summary>
        /// Draws the same white border as TimeLinePlayer_Paint on a caller-supplied Graphics,
        /// without checking m_withBorder. The caller owns and disposes the Graphics.
        /// </summary>
        internal void PaintBorder(Graphics _graph)
        {
            try
            {
                Rectangle r = new Rectangle(0, 0, this.Width - 5, this.Height - 1);
                using (Pen p = new Pen(Color.White, 5))
                {
                    _graph.DrawRectangle(p, r);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
 
 		private void AddRemoveBorder(bool _border)
 		{
 			try
 			{
                // Does nothing when the requested state equals the current one. Repeated AddBorder
                // or RemoveBorder calls have no effect and do not reset m_withBorderSet.
                if (_border != m_withBorder)
                {
                    m_withBorder = _border;
                    if (_border)
                    {
                        // Stores the time of activation in m_withBorderSet.
                        m_withBorderSet = DateTime.Now;
                        // The border is drawn at once on panel1, then panel1 is refreshed and
                        // given focus so keyboard input goes to the newly active player.
                        using (Graphics _graph = panel1.CreateGraphics())
                        {
                            PaintBorder(_graph);
                        }
                        panel1.Refresh();
                        panel1.Focus();
                    }
                    else
                    {
                        // Removal clears BorderStyle and repaints panel1. Since m_withBorder is
                        // now false, the paint handler draws no border.
                        BorderStyle = BorderStyle.None;
                        panel1.Refresh();
                    }
                }
            }
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
		public void AddBorder()
		{
			// The AutoResetEvent is signalled unless both LongWaiting and
			// m_setPlayerActiveRequired are true. With either flag false, the waiting thread is
			// released as soon as the border is set.
			AddRemoveBorder(true);
			// A queued edit waits for the restored clip (ClipIDChanged) when one is being reloaded.
			if ((!LongWaiting || !m_setPlayerActiveRequired) && m_ReportedThreadARE != null) m_ReportedThreadARE.Set();
		}
 
		public void RemoveBorder()
		{
			AddRemoveBorder(false);
		}

		/// <summary>
		/// The rebuild is posted through StaticMatrixFunction.DoBeginInvoke. The method returns
		/// before doInitTrackSelection has run.
		/// </summary>
		public void InitTrackSelection()
		{
			StaticMatrixFunction.DoBeginInvoke(new delegateInitTrackSelection(doInitTrackSelection));
		}

		private delegate void delegateInitTrackSelection();
 
		/// <summary>
		/// Rebuilds the audio track selector for m_AudioConfiguration. The old selector is removed
		/// from panel1 first, so only one selector is ever in the panel.
		/// </summary>
		public void doInitTrackSelection()
		{
			try
			{
				panel1.Controls.Remove(trackSelection);
				// Each known configuration maps to a selector type. If none matches,
				// trackSelection keeps its previous instance, and the block below adds that
				// instance back.
				if (m_AudioConfiguration == (byte)IpAudioTrackConfig.ASIX1_S8)
				{
					trackSelection = new OneTrack_4Mono(this);
				}
				else if (m_AudioConfiguration == (byte)IpAudioTrackConfig.ASI2_S8)
				{
					trackSelection = new TwoTrack_2Mono(this);
				}
				else if (m_AudioConfiguration == (byte)IpAudioTrackConfig.ASI4_S1)
				{
					trackSelection = new FourTrack_1Mono(this);
				}
				else if (m_AudioConfiguration == (byte)IpAudioTrackConfig.ASI4_S2)
				{
					trackSelection = new FourTrack_2Mono(this);
				}
				else if (m_AudioConfiguration == (byte)IpAudioTrackConfig.ASIX1_S16)
				{
					trackSelection = new OneTrack_8Mono(this);
				}
				else if (m_AudioConfiguration == (byte)IpAudioTrackConfig.ASI2_S16)
				{
					trackSelection = new TwoTrack_4Mono(this);
				}
				else if (m_AudioConfiguration == (byte)IpAudioTrackConfig.ASI4_S4)
				{
					trackSelection = new FourTrack_2Mono(this);
				}
				else if (m_AudioConfiguration == (byte)IpAudioTrackConfig.ASI2_S62)
				{
					trackSelection = new TwoTrack_62Mono(this);

				}
				// The groups A1 to A4 are selected before the control is added. The current
				// element then receives the full initial track selection.
				if (trackSelection != null)
				{
					trackSelection.Location = new Point(12, 484);
					SelectGroupA1();
					SelectGroupA2();
					SelectGroupA3();
					SelectGroupA4();
					panel1.Controls.Add(trackSelection);
					if (m_currentElement != null)
					{
						// The casts need the selector to derive from TrackSelectionUserControl. If
						// it does not, the exception is logged and the element keeps its previous
						// tracks.
						m_currentElement.AudioTracks.Value = ((TrackSelectionUserControl)(trackSelection)).getSelectedAudioTracks();
						m_currentElement.SourceTracks.Value = ((TrackSelectionUserControl)(trackSelection)).getSelectedSourceTracks();
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

        /// <summary>
        /// Called when the user changes tracks. It copies the selector's audio and source tracks
        /// into the current element. Nothing happens when no element is loaded, and a null or
        /// wrongly typed selector ends in a logged exception.
        /// </summary>
        public void TrackSelectionChanged()
        {
            try
            {
                if (m_currentElement != null)
                {
                    m_currentElement.AudioTracks.Value = ((TrackSelectionUserControl)(trackSelection)).getSelectedAudioTracks();
                    m_currentElement.SourceTracks.Value = ((TrackSelectionUserControl)(trackSelection)).getSelectedSourceTracks();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds the clip list drop-down behind cbClipName and subscribes to its selection and
        /// drag events. It also hooks the editable text box for focus, key and mouse handling.
        /// </summary>
        private void InitCbClipList()
        {
            try
            {
                m_ClipList = new ClipList();
                m_ClipList.ClipSelected += new ClipList.ClipSelectedHandler(m_ClipList_ClipSelected);
                m_ClipList.ClipDD += new ClipList.ClipDDHandler(m_ClipList_ClipDD);
                cbClipName.userControl = m_ClipList;
                cbClipName.textBoxInstance.Enter += new EventHandler(cbClipName_textBoxInstance_Enter);
                cbClipName.textBoxInstance.Leave += new EventHandler(cbClipName_textBoxInstance_Leave);
                cbClipName.textBoxInstance.KeyPress += new KeyPressEventHandler(cbClipName_textBoxInstance_KeyPress);
                cbClipName.textBoxInstance.MouseUp += new MouseEventHandler(cbClipName_textBoxInstance_MouseUp);
                // The text box is kept single line with a 12 pt font, and the combo is left
                // editable so a clip name can be typed.
                cbClipName.textBoxInstance.Multiline = false;
                cbClipName.textBoxInstance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                cbClipName.ReadOnly = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
 
 		#region DisplayFunctions
 
 		/// <summary>
 		/// Applies the shared system colour scheme first, then overrides the three panels. The From
 		/// and To colours are the same, so each panel shows a flat dark grey instead of a gradient.
 		/// </summary>
 		internal void ChangeColors()
 		{
 			try
 			{
 				TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
 				pnlTransport.BackGroundColorFrom = Color.FromArgb(44, 44, 44);
				pnlTransport.BackGroundColorTo = Color.FromArgb(44, 44, 44);
				pnlTransport.ForeColor = IpdColors.GroupBoxForeColor;

				pnlSearchBar.BackGroundColorFrom = Color.FromArgb(44, 44, 44);
				pnlSearchBar.BackGroundColorTo = Color.FromArgb(44, 44, 44);
				pnlSearchBar.ForeColor = IpdColors.GroupBoxForeColor;

				panel1.BackGroundColorFrom = Color.FromArgb(44, 44, 44);
				panel1.BackGroundColorTo = Color.FromArgb(44, 44, 44);
				panel1.ForeColor = IpdColors.GroupBoxForeColor;
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
 		/// <summary>
 		/// Loads every tooltip and button caption from the resource manager. Buttons with a
 		/// TextButton property get both Text and TextButton set, so both show the same string.
 		/// </summary>
 		private void ChangeLanguage()
 		{
 			try
 			{
				m_tooltip.SetToolTip(this.tcTimeCode, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_TIMEINFORMATION_REMAINING"));
				m_tooltip.SetToolTip(this.tcRemainingTime, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_TIMEINFORMATION_TIMECODE"));
				m_tooltip.SetToolTip(this.txtLsmID, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CLIPID_ENTER"));
				m_tooltip.SetToolTip(this.btnLock, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_LOCKPREVIEWPANEL"));
				m_tooltip.SetToolTip(this.lblChannel, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_TRANSPORTBAR_TRAINNAME"));
				m_tooltip.SetToolTip(this.btnRet, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_TRANSPORTBAR_RETTOOLTIP"));
				m_tooltip.SetToolTip(this.btnSnap, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_TRANSPORTBAR_SNAPTOOLTIP"));
				m_tooltip.SetToolTip(this.btnEE, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_TRANSPORTBAR_EETOOLTIP"));
				m_tooltip.SetToolTip(this.btnFF, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_TRANSPORTBAR_FFTOOLTIP"));
				m_tooltip.SetToolTip(this.btnPlay, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_TRANSPORTBAR_PLAYTOOLTIP"));
				m_tooltip.SetToolTip(this.btnPause, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_TRANSPORTBAR_PAUSETOOLTIP"));
				m_tooltip.SetToolTip(this.btnFR, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_TRANSPORTBAR_FRTOOLTIP"));
				m_tooltip.SetToolTip(this.btnMarkIn, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CLIPCREATIONBAR_MARKIN"));
				m_tooltip.SetToolTip(this.btnMarkOut, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CLIPCREATIONBAR_MARKOUT"));
				m_tooltip.SetToolTip(this.btnClearIn, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CLIPCREATIONBAR_CLEARIN"));
				m_tooltip.SetToolTip(this.btnClearOut, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CLIPCREATIONBAR_CLEAROUT"));
				m_tooltip.SetToolTip(this.tcMarkIn, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CLIPCREATIONBAR_TCINBOX"));
				m_tooltip.SetToolTip(this.tcMarkOut, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CLIPCREATIONBAR_TCOUTBOX"));
				m_tooltip.SetToolTip(this.tcDur, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CLIPCREATIONBAR_DURATIONTIP"));
				m_tooltip.SetToolTip(this.btnSaveClip, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CLIPCREATIONBAR_SAVETIP"));
				m_tooltip.SetToolTip(this.btnGotoIn, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CLIPCREATIONBAR_CUEIN"));
				m_tooltip.SetToolTip(this.btnGotoOut, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CLIPCREATIONBAR_CUEOUT"));
				m_tooltip.SetToolTip(this.btnInsert, JallaDex.JallaDex.RessourceManager.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_INSERT"));
				m_tooltip.SetToolTip(this.btnReplace, JallaDex.JallaDex.RessourceManager.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_MATCH_FRAME_REPLACE"));
				m_tooltip.SetToolTip(this.btnOverwrite, JallaDex.JallaDex.RessourceManager.GetString("IPDIRECTOR_SHORTCUT_LIST_TL_OVERWRITE"));
                m_tooltip.SetToolTip(this.cbClipName, JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CLIPNAME_ENTER"));
                btnMarkIn.Text = JallaDex.JallaDex.RessourceManager.GetString("CONTROLPANEL_CLIPCREATIONBAR_MARKIN");
                btnRet.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_RET");
                btnRet.TextButton = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_RET");
                btnSnap.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_SNAP");
                btnSnap.TextButton = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_SNAP");
                btnSaveClip.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_SAVE");
                btnSaveClip.TextButton = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_SAVE");
                tsmiCustomSpeed.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_CUSTOMSPEED");
                btnMarkOut.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_MARKOUT");
                btnMarkOut.TextButton = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_MARKOUT");
                btnMarkIn.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_MARKIN");
                btnMarkIn.TextButton = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_PLAYER_MARKIN");
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
 		/// <summary>
 		/// Gives each toggle button a coloured gradient when checked and white to gray when not.
 		/// This keeps the transport buttons' look in step with their Checked state.
 		/// </summary>
 		private void CheckButtonColors()
 		{
 			try
 			{
 				if (btnEE.Checked)
 				{
 					btnEE.ButtonColorFrom = Color.CornflowerBlue;
 					btnEE.ButtonColorTo = Color.White;
 				}
 				else
 				{
 					btnEE.ButtonColorFrom = Color.White;
 					btnEE.ButtonColorTo = Color.Gray;
 				}
 				if (btnFF.Checked)
 				{
 					btnFF.ButtonColorFrom = Color.CornflowerBlue;
 					btnFF.ButtonColorTo = Color.White;
 				}
 				else
 				{
 					btnFF.ButtonColorFrom = Color.White;
 					btnFF.ButtonColorTo = Color.Gray;
 				}
 				if (btnFR.Checked)
 				{
 					btnFR.ButtonColorFrom = Color.CornflowerBlue;
 					btnFR.ButtonColorTo = Color.White;
 				}
 				else
 				{
 					btnFR.ButtonColorFrom = Color.White;
 					btnFR.ButtonColorTo = Color.Gray;
 				}
 				// Pause only changes ButtonColorFrom when checked: yellow in single image mode,
 				// dark orange otherwise. ButtonColorTo keeps whatever it held before.
 				if (btnPause.Checked)
 				{
 					if (m_timelinecontroller.PlayerControler2.ImgMode==CIPRemoteConstants.LsmChannelImgMode.SINGLE_IMAGE)
 						btnPause.ButtonColorFrom = Color.Yellow;
 					else
 						btnPause.ButtonColorFrom = Color.DarkOrange;
				}
 				else
 				{
 					btnPause.ButtonColorFrom = Color.White;
 					btnPause.ButtonColorTo = Color.Gray;
 				}
 				if (btnPlay.Checked)
 				{
 					btnPlay.ButtonColorFrom = Color.LimeGreen;
 					btnPlay.ButtonColorTo = Color.White;
 				}
 				else
 				{
 					btnPlay.ButtonColorFrom = Color.White;
 					btnPlay.ButtonColorTo = Color.Gray;
 				}
 			}
 			catch (Exception ex)
 			{
 				CLog.Log.AddException(m_LogType, ex);
 			}
 		}
 
 		#endregion
 
 		#region IChannelView implementation
 
		/// <summary>
		/// Fills the clip name and id fields from the controller's current asset. It then refreshes
		/// the timeline element.
		/// </summary>
		public void RefreshClipInfo()
		{
			try{
				// CLIP_ID_LOUTH is the default, and the user setting read by ref may replace it.
				// Only the College and VarProd modes change the source field. Any other mode keeps
				// the trimmed Name.
				CSettingList.ModeId modeId = CSettingList.ModeId.CLIP_ID_LOUTH;
				UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYER_CLIP_ID_MODE, ref modeId);
				string varid = m_timelinecontroller.PlayerControler2.CurrentAssetItem.Name.Value;
				varid = varid.Trim();
				if(modeId == CSettingList.ModeId.CLIP_ID_COLLEGE)
				{
					// ClipLouthID and VarID are used as they come, without the Trim applied to
					// Name.
					varid = m_timelinecontroller.PlayerControler2.CurrentAssetItem.ClipLouthID.Value;
				}else if(modeId == CSettingList.ModeId.CLIP_ID_VARPROD_NUM)
				{
					varid = m_timelinecontroller.PlayerControler2.CurrentAssetItem.VarID.Value;
				}
				cbClipName.Text = varid;
				if(m_withBorder)
				{
					// The id is written only while the player is active. It is the LsmID padded to
					// three digits, then the camera value, a slash and the user count padded to
					// two digits. LsmID 5, camera A and 2 users give 005A/02.
					txtLsmID.Text = string.Format("{0:D3}",m_timelinecontroller.PlayerControler2.CurrentAssetItem.LsmID.Value)+m_timelinecontroller.PlayerControler2.CurrentAssetItem.Camera.Value+@"/"+string.Format("{0:D2}",m_timelinecontroller.PlayerControler2.GetNumUser(m_timelinecontroller.PlayerControler2.CurrentClipID.LsmSerialNum));
				}
				// Tag is always set to the text now shown. When the player is inactive, that is
				// the id left from the last active refresh.
				txtLsmID.Tag = txtLsmID.Text;
				RefreshTimelineElem();
			}catch(Exception ex){CLog.Log.AddException(m_LogType, ex);}
		}
		#endregion
	}
}
