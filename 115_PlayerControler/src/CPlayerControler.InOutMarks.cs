/*
 * Sets and clears the in and out marks of the player controlled by CPlayerControler, drives its
 * black screen, and turns the current marks into a new clip. SetIn and SetOut move a timecode by a
 * day so that it falls within the current asset's limits, reset m_ManualResetEventCreationClip,
 * and send the mark to m_Player. SaveNewClip waits up to one second on that same event before it
 * reads m_TcIn and m_TcOut, so a clip is built only after a mark has had time to arrive. The clip
 * is then handed to m_IPClipManager, with or without a form. Every method except the two duration
 * helpers logs and absorbs any exception instead of passing it to the caller.
 */
using CLog = Log.CLog;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using RenlaNix;
using Log;
using IpdDataObject;

using IPClipManager;
using Settings;
using PlayerControler.Player;
using PlayerControler.XTCommands;
using ErrorManager;
using UserManager;
using IpdUtilities;
using TorvoLinReturnCode;
using MonitoringManager;
using MetadataII;
using System.Windows.Forms;
using TorvoLinReturnCode.General;

namespace PlayerControler
{
    public partial class CPlayerControler:IMonitorable
    {
		#region Public methodes

		#region Implementations

		/// <summary>
		/// Convenience overload for an in mark with no extended byte and the player's own
		/// InfoPlayer.
		/// </summary>
		public void SetIn(TimeCode _TimeCode, CIPRemoteConstants.TC_PRIMARY _TCType)
		{
			this.SetIn(_TimeCode, _TCType, true);
		}

        /// <summary>
        /// Forwards to the private overload with extended byte 0 and a null InfoPlayer, which makes
        /// that overload use m_Player.InfoPlayer.
        /// </summary>
        public void SetIn(TimeCode _TimeCode, CIPRemoteConstants.TC_PRIMARY _TCType, bool _CheckInAgainstOut)
		{
			try
			{
				this.SetIn(_TimeCode,
					0,
					null,
                    _TCType, _CheckInAgainstOut);
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType,e);
			}
		}

		/// <summary>
		/// Public entry for callers that supply their own extended byte and InfoPlayer.
		/// </summary>
		public void SetIn(TimeCode _TimeCode, byte _Extended, InfoPlayer _CurrentInfoPlay, CIPRemoteConstants.TC_PRIMARY _TCType)
		{
			this.SetIn(_TimeCode, _Extended, _CurrentInfoPlay, _TCType, true);
		}

		/// <summary>
		/// Core of SetIn: it adjusts the timecode's day, re-arms the clip-creation event and sends
		/// the in mark to the player.
		/// </summary>
		private void SetIn(TimeCode _TimeCode, byte _Extended, InfoPlayer _CurrentInfoPlay, CIPRemoteConstants.TC_PRIMARY _TCType, bool _CheckInAgainstOut)
		{
			try
			{
				LsmSerialNum _LsmSerialNum;
				// The serial number always comes from the player's loaded clip, even when a
				// different InfoPlayer is passed in; only the video format is read from the passed
				// one.
				_LsmSerialNum = new LsmSerialNum(m_Player.InfoPlayer.IdClip.Value.LsmSerialNum.Value);
				// A null InfoPlayer means the current player state is used.
				if (_CurrentInfoPlay == null)
				{
					_CurrentInfoPlay = m_Player.InfoPlayer;
				}
				byte _VideoFormat = _CurrentInfoPlay.VideoFormatTc.Value;
				// The day correction only applies to a single recorded asset, not to a train or a
				// timeline.
				if (!this.IsTrainLoaded && !this.IsTimeline)
				{
					// A mark that compares before the asset's LimitIn is taken to belong to the
					// next day. For example, with LimitIn at 23:00 on one date, a mark of 00:30 on
					// that same date becomes 00:30 on the next date.
					if (_TimeCode < m_Player.CurrentAsset.LimitIn.Value)
					{
						_TimeCode.AddDay(1);
					}
					// This test runs on the value already moved by the step above. If adding a day
					// pushed the mark past a non-null LimitOut, this step takes the day away
					// again.
					if (_TimeCode > m_Player.CurrentAsset.LimitOut.Value && !m_Player.CurrentAsset.LimitOut.Value.IsNull)
					{
						_TimeCode.SubDay(1);
					}
				}

				// Resetting the event here makes SaveNewClip wait until the event is signaled
				// again before it uses the marks.
				m_ManualResetEventCreationClip.Reset();

				// The camera id is derived by GetCameraID from the camera letter of the loaded
				// clip.
				m_Player.setIn(_LsmSerialNum, this.GetCameraID(m_Player.InfoPlayer.IdClip.Value.Camera.Value), _TimeCode, _Extended, _VideoFormat, _TCType);
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType,e);
			}
		}

		/// <summary>
		/// Sends both bounds to the player with the NoType bound type.
		/// </summary>
		public void SetLimit(uint _borneIn, uint _borneout)
		{
			try
			{
				byte _Bornetype = Convert.ToByte(CIPRemoteConstants.BorneType.NoType);
				m_Player.SetLimit(_Bornetype, _borneIn, _borneout);
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType,e);
			}
		}

		/// <summary>
		/// Puts the player output on a fill or black screen and sets the black-screen flag. It can
		/// also take the channel off air first.
		/// </summary>
		public void SetBlackScreen(bool _SetToIdle)
		{
			try
			{
				// Nothing is sent when the player is not ready.
				if (IsPlayerReady)
				{
                    // OnAir is cleared only when the caller asks for idle, and only if it was set.
                    if (_SetToIdle && OnAir)
                    {
                        OnAir = false;
                    }
                   
					// A fill key type of 0 takes the colour from the playlist ready-to-ready
					// action setting. Any other fill key type takes it from the SDI output mode.
					if (this.Player.ChannelInfo.FillKeyType == 0)
					{
						// The local is set to 0 before the ref call because C# requires a definite
						// value; that value stays if the setting leaves it untouched.
						CSettingList.PlayListActionTakenOnStop _PlayListActionTakenOnStop=0;
						CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PlayList_ActionTakenWhenReadyToReady,ref _PlayListActionTakenOnStop);						
						// Only the Black action gives a black screen; any other action sends None.
						if (_PlayListActionTakenOnStop == CSettingList.PlayListActionTakenOnStop.Black)
						{
							m_Player.SetBlackScreen(true,XTCommands.SetBlackScreenColor.Black);
						}
						else
						{
							m_Player.SetBlackScreen(true, XTCommands.SetBlackScreenColor.None);
						}
					}
					else
					{
						// INTERNAL is the starting value; if the read leaves it unchanged, a white
						// screen is chosen.
						CSettingList.KeyOutput _OutputValue =CSettingList.KeyOutput.INTERNAL;
						CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.SDI_OutputMode,ref _OutputValue);
						// An internal key output gets White and every other output mode gets
						// Black.
						if (_OutputValue == CSettingList.KeyOutput.INTERNAL)
						{
							m_Player.SetBlackScreen(true,XTCommands.SetBlackScreenColor.White);
						}
						else
						{
							m_Player.SetBlackScreen(true,XTCommands.SetBlackScreenColor.Black);
						}

					}
					CSettingList.PlayListActionTakenOnStop _PlayListActionTakenOnStop2 = 0;
					CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PlayList_ActionTakenWhenReadyToReady,ref _PlayListActionTakenOnStop2);						
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType,e);
			}
		}
		/// <summary>
		/// Uses the same colour choice as the overload above, but calls the player's
		/// single-argument SetBlackScreen and never touches OnAir.
		/// </summary>
		public void SetBlackScreen()
		{
			try
			{
				if (IsPlayerReady)
				{
					if (m_Player.ChannelInfo.FillKeyType == 0)
					{
						CSettingList.PlayListActionTakenOnStop _PlayListActionTakenOnStop=0;
						CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PlayList_ActionTakenWhenReadyToReady,ref _PlayListActionTakenOnStop);						
						if (_PlayListActionTakenOnStop == CSettingList.PlayListActionTakenOnStop.Black)
						{
							m_Player.SetBlackScreen(XTCommands.SetBlackScreenColor.Black);
						}
						else
						{
							m_Player.SetBlackScreen(XTCommands.SetBlackScreenColor.None);
						}
					}
					else
					{
						CSettingList.KeyOutput _OutputValue =CSettingList.KeyOutput.INTERNAL;
						CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.SDI_OutputMode,ref _OutputValue);
						if (_OutputValue == CSettingList.KeyOutput.INTERNAL)
						{
							m_Player.SetBlackScreen(XTCommands.SetBlackScreenColor.White);
						}
						else
						{
							m_Player.SetBlackScreen(XTCommands.SetBlackScreenColor.Black);
						}

					}
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType,e);
			}
		}
		/// <summary>
		/// Lifts the black screen only when the player is ready.
		/// </summary>
		public void ResetBlackScreen()
		{
			try
			{
				if (IsPlayerReady)
				{
					m_Player.ResetBlackScreen();
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType,e);
			}
		}

		/// <summary>
		/// Clears the in mark, unless mark commands are locked.
		/// </summary>
		public void ClearIn()
		{
			try
			{
                if (IsPlayerReady &&
                    !IsMarkCommandLocked)
				{
					// When no in mark is set, the channel view is updated asynchronously with the
					// asset's own TCIn and video format, so it shows the asset's in point.
					if (m_TcIn == TimeCode.Empty)
					{
						RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateTCInChanged(m_ChannelView.MemoryTCInChanged), new object[] { m_Player.CurrentAsset.TCIn.Value, m_Player.CurrentAssetItem.VideoFormat.Value });
					}
					// Clears only the in side; the out mark is kept.
					this.ResetInOut(true, false);
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType,e);
			}
		}

		/// <summary>
		/// Same as ClearIn, but not blocked by IsMarkCommandLocked, so it still works while mark
		/// commands are locked.
		/// </summary>
		public void ClearInTimeline()
		{
			try
			{
				if (IsPlayerReady)
				{
					if (m_TcIn == TimeCode.Empty)
					{
						RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateTCInChanged(m_ChannelView.MemoryTCInChanged), new object[] { m_Player.CurrentAsset.TCIn.Value, m_Player.CurrentAssetItem.VideoFormat.Value });
					}
					this.ResetInOut(true, false);
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType,e);
			}
		}

        /// <summary>
        /// Convenience overload for an out mark with extended byte 0 and the player's InfoPlayer.
        /// </summary>
        public void SetOut(TimeCode _TimeCode, CIPRemoteConstants.TC_PRIMARY _TCType)
		{
			this.SetOut(_TimeCode, _TCType, true);
		}

        /// <summary>
        /// Forwards with a null InfoPlayer, which makes the core overload use m_Player.InfoPlayer.
        /// </summary>
        public void SetOut(TimeCode _TimeCode, CIPRemoteConstants.TC_PRIMARY _TCType, bool _CheckInAgainstOut)
		{
			try
			{
                this.SetOut(_TimeCode,
                    0,
                    null,
                    _TCType, _CheckInAgainstOut);
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType,e);
			}
		}

		/// <summary>
		/// Public entry for callers that supply their own extended byte and InfoPlayer.
		/// </summary>
		public void SetOut(TimeCode _TimeCode, byte _Extended, InfoPlayer _CurrentInfoPlay, CIPRemoteConstants.TC_PRIMARY _TCType)
		{
			this.SetOut(_TimeCode, _Extended, _CurrentInfoPlay, _TCType, true);
		}

		/// <summary>
		/// Core of SetOut. Unlike SetIn, it compares the time of day without the date before it
		/// moves the mark by a day.
		/// </summary>
		public void SetOut(TimeCode _TimeCode, byte _Extended, InfoPlayer _CurrentInfoPlay, CIPRemoteConstants.TC_PRIMARY _TCType, bool _CheckInAgainstOut)
		{
			try
			{
				LsmSerialNum _LsmSerialNum;
				_LsmSerialNum = new LsmSerialNum(m_Player.InfoPlayer.IdClip.Value.LsmSerialNum.Value);

				if (_CurrentInfoPlay == null)
				{
					_CurrentInfoPlay = m_Player.InfoPlayer;
				}
				byte _VideoFormatTc = (byte)_CurrentInfoPlay.VideoFormatTc;
				if (!this.IsTrainLoaded && !this.IsTimeline)
				{
					// The clone with its date nulled keeps only the time of day; the day moves are
					// applied to _TimeCode itself.
					TimeCode dlTc = (TimeCode)_TimeCode.Clone();
					dlTc.SetDateToNull();
					// Only a non-null LimitOut can cause the one-day step back.
					if (!m_Player.CurrentAsset.LimitOut.IsNull)
					{
						TimeCode dlLimit = (TimeCode)m_Player.CurrentAsset.LimitOut.Value.Clone();
						dlLimit.SetDateToNull();
						if (dlTc > dlLimit)  
						{
							
							_TimeCode.SubDay(1);
						}
					}
					// dlTc is not updated by the SubDay above, so this test still uses the
					// original time of day.
					if (!m_Player.CurrentAsset.LimitIn.IsNull)
					{
						TimeCode dlLimit = (TimeCode)m_Player.CurrentAsset.LimitIn.Value.Clone();
						dlLimit.SetDateToNull();
						// A day is added only when the mark is earlier than LimitIn both by time
						// of day and by full timecode.
						if (dlTc < dlLimit &&
                            _TimeCode < m_Player.CurrentAsset.LimitIn.Value)
						{
							
							_TimeCode.AddDay(1);
						}
					}
				}

				// Re-arms the event that SaveNewClip waits on, the same as in SetIn.
				m_ManualResetEventCreationClip.Reset();

				m_Player.setOut(_LsmSerialNum, this.GetCameraID(m_Player.InfoPlayer.IdClip.Value.Camera.Value), _TimeCode, _Extended, _VideoFormatTc, _TCType);
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType,e);
			}
		}

		/// <summary>
		/// Clears the out mark, unless mark commands are locked.
		/// </summary>
		public void ClearOut()
		{
			try
			{
                if (IsPlayerReady &&
                    !IsMarkCommandLocked)
				{
					// When no out mark is set, the view is updated asynchronously with the asset's
					// own TCOut and video format.
					if (m_TcOut == TimeCode.Empty)
					{
						RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateTCOutChanged(m_ChannelView.MemoryTCOutChanged), new object[] { m_Player.CurrentAsset.TCOut.Value, m_Player.CurrentAssetItem.VideoFormat.Value });
					}
							
					this.ResetInOut(false, true);
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType,e);
			}
		}

		/// <summary>
		/// Same as ClearOut, but it ignores IsMarkCommandLocked.
		/// </summary>
		public void ClearOutTimeline()
		{
			try
			{
				if (IsPlayerReady)
				{
					if (m_TcOut == TimeCode.Empty)
					{
						RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateTCOutChanged(m_ChannelView.MemoryTCOutChanged), new object[] { m_Player.CurrentAsset.TCOut.Value, m_Player.CurrentAssetItem.VideoFormat.Value });
					}
							
					this.ResetInOut(false, true);
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType,e);
			}
		}


		/// <summary>
		/// Asks the player to mark in at its current position. Nothing is sent when the player is
		/// not ready or mark commands are locked.
		/// </summary>
		public TimeCode MarkIn()
		{
			TimeCode TcIn = TimeCode.Empty;
			try
			{
                if (IsPlayerReady &&
                    !IsMarkCommandLocked)
				{
					// Reset before the command so that a following SaveNewClip waits for this
					// mark.
					m_ManualResetEventCreationClip.Reset();

					m_Player.MarkIn();
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType,e);
			}
			
			return TcIn;
		}


		/// <summary>
		/// Mirror of MarkIn for the out point.
		/// </summary>
		public TimeCode MarkOut()
		{
			TimeCode TcOut = TimeCode.Empty;
			try
			{
                if (IsPlayerReady &&
                    !IsMarkCommandLocked)
				{
					m_ManualResetEventCreationClip.Reset();

					m_Player.MarkOut();
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType,e);
			}

			return TcOut;
		}

		/// <summary>
		/// Returns false only for a non-train item whose candidate in point lies at or past the
		/// asset's LimitOut. When the in point passes that check and reaches or passes the current
		/// out mark, the out mark is cleared.
		/// </summary>
		public bool CheckTCInAgainstTCOut(TimeCode _TC)
		{
			bool _Return = true;
			try
			{
				// When either the candidate or the current out mark is null, the result stays true
				// and nothing else happens.
				if (!_TC.IsNull && !m_TcOut.IsNull)
				{
                    // For an asset whose limits lie on different days, a candidate at or past
                    // LimitOut is moved onto LimitIn's date. For example, with LimitIn on day 10
                    // and LimitOut on day 11 at 01:00, a candidate of day 11 05:00 becomes day 10
                    // 05:00 before the next test.
                    if (m_Player.CurrentAsset.LimitIn.Value.Day != m_Player.CurrentAsset.LimitOut.Value.Day &&
                        _TC >= m_Player.CurrentAsset.LimitOut.Value)
                    {
                        _TC.SetDate(
                            (uint)m_Player.CurrentAsset.LimitIn.Value.Year,
                            (uint)m_Player.CurrentAsset.LimitIn.Value.Month,
                            (uint)m_Player.CurrentAsset.LimitIn.Value.Day);
                    }
                    // The candidate is tested again after the date change above; trains are never
                    // rejected here.
                    if (!(bool)m_Player.CurrentAssetItem.IsTrain && _TC >= m_Player.CurrentAsset.LimitOut.Value)
					{
						_Return = false;
					}
					else
					{
                        // A candidate whose date equals the date of TimeCode.Empty is treated as
                        // date-less, so it is compared with the out mark's time of day only.
                        if (_TC.ToDateTime().Date == TimeCode.Empty.ToDateTime().Date)
						{
							TimeCode dlTc = (TimeCode)m_TcOut.Clone();
							dlTc.SetDateToNull();
							// An in point equal to the out point also clears the out mark.
							if (dlTc <= _TC)
							{
								this.ClearOut();
							}
						}
						else if (m_TcOut <= _TC)
						{
							// For a dated candidate, the out mark is cleared when it is not after
							// the candidate by full timecode.
							this.ClearOut();
						}
					}
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType,e);
			}
			return _Return;
		}
		public bool CheckTCOutAgainstTCIn(TimeCode _TC)
		{
			bool _Return = true;
			return _Return;
		}

		/// <summary>
		/// Wraps SaveNewClip so that a caller never sees an exception.
		/// </summary>
		public void DoNewClip()
		{
			try
			{
				this.SaveNewClip();
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Picks whether the clip form is shown, then creates the clip.
		/// </summary>
		public void SaveNewClip()
		{
			try
			{
				// Waits up to one second for the clip-creation event. The wait result is not
				// checked, so the clip is still created after a timeout.
				m_ManualResetEventCreationClip.WaitOne(1000, false);
				
				bool _AttachClip = false;
				
				// Clip_AttachClip gives the default choice of showing the form.
				CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.Clip_AttachClip,ref _AttachClip);
				// Holding Ctrl while the clip is created flips the configured choice.
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
				{
					_AttachClip = !_AttachClip;
				}
				if (_AttachClip)
				{
					this.SaveNewClip(true);
				}
				else
				{
					this.SaveNewClip(false);
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Builds a Clip from the current marks and asset limits. It then creates the clip through
		/// m_IPClipManager, either through a form or directly.
		/// </summary>
		public void SaveNewClip(bool _ShowForm)
		{
		    try
			{
				if (IsPlayerReady)
				{
					// Stored as 1 or 0 on the clip manager before any check, so it is set even
					// when no clip is made.
					m_IPClipManager.MakeClipIsWithForm = (byte) (_ShowForm ? 1 : 0);
					
					// Creation needs the user's CREATION right.
					bool _Doit = UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.CREATION, -1);
                    // Int32.MaxValue stands for no clip quota; under any other quota, reaching
                    // NbMaxClip blocks creation.
                    if (_Doit && UserManager.CUserManager.UserManager.NbMaxClip != Int32.MaxValue && UserManager.CUserManager.UserManager.NbClips >= UserManager.CUserManager.UserManager.NbMaxClip)
                        _Doit = false;
                    // Creation also needs m_LockType to be NONE; a locked controller does nothing
                    // and shows no error.
                    if (_Doit && m_LockType == LockType.NONE)
                    {
                        // Declaration - DEBUTS
                        Clip _clip;
                        LsmSerialNum _lsmSerial;
                        byte _Cameratorec;
                        uint[] _ArrayIDclip = null;
                        byte _Voie = 0;
                        TimeCode dlTcIn = m_TcIn;
                        TimeCode dlTcOut = m_TcOut;
                        // Declaration - FINS

                        if (!dlTcIn.IsNull)
                        {
                            // With only an in mark, the out point is the in mark plus the
                            // configured default clip duration.
                            if (dlTcOut.IsNull)
                            {
                                dlTcOut = dlTcIn + GetClipDefaultDuration(m_OldVideoFormat);
                            }
                        }
                        else if (!dlTcOut.IsNull)
                        {
                            // With only an out mark, the in point is the out mark minus the
                            // default clip duration.
                            dlTcIn = dlTcOut - GetClipDefaultDuration(m_OldVideoFormat);
                        }
                        else
                        {
                            // With no mark at all, an error is raised and no clip is made.
                            CErrorManager.ErrorManager.AddError(null, "CONTROLPANEL_ERROR_CANTCREATECLIPNOINOUT");
                            return;
                        }

                        // Initialisation donnees de controle - DEBUTS
                        _lsmSerial = new LsmSerialNum();
                        _clip = new Clip();

                        _lsmSerial.SerialNum.Value = m_Player.InfoPlayer.IdClip.Value.LsmSerialNum.Value;
                        _Cameratorec = GetCameraID(m_Player.InfoPlayer.IdClip.Value.Camera.Value);
                        
                        _clip.Camera.Value = m_Player.InfoPlayer.IdClip.Value.Camera.Value;
                        // For a live, non-train, full-resolution player with a configured live
                        // train camera, the clip's camera is the first character of that setting.
                        if (!(bool)this.m_Player.CurrentAssetItem.IsTrain && !this.IsLoResPlayer &&
                            m_Player.ChannelInfo.PlayerLiveTrainCamera != "")
                        {
                            _clip.Camera.Value = m_Player.ChannelInfo.PlayerLiveTrainCamera.ToCharArray()[0];
                        }
                        _Voie = 0;

                        // Initialisation donnees de controle - FINS

                        _clip.PrimaryType.Value = m_Player.TCToDisplay;
                        _clip.TCIn.Value = dlTcIn;
                        _clip.TCOut.Value = dlTcOut;
                        // The duration is the difference between the two timecodes, taken after
                        // any default filling.
                        _clip.TCDuration.Value = (int)(dlTcOut - dlTcIn);

                        //On utilise les guardband sur le directory et non sur le lsm !
                        if (m_Player.InfoPlayer.IdClip.Value.LsmID != 0 || m_Player.CurrentAssetItem.Type.Value ==
                            CIPRemoteConstants.AssetItemType.Clip)
                        {
                            // The in limit is the later of the asset's LimitIn and the in point
                            // minus the guardband. For example, an in of 10:00:05:00 with a
                            // 10-second guardband and an asset LimitIn of 10:00:00:00 gives
                            // 10:00:00:00.
                            if (m_Player.CurrentAsset.LimitIn.Value > dlTcIn - GetClipGuardbandDuration(m_OldVideoFormat))
                            {
                                _clip.LimitIn.Value = m_Player.CurrentAsset.LimitIn.Value;
                            }
                            else
                            {
                                _clip.LimitIn.Value = dlTcIn - GetClipGuardbandDuration(m_OldVideoFormat);
                            }
                            // When the player reports an on-air out timecode, the out limit is the
                            // earlier of that timecode and the out point plus the guardband.
                            if (!m_Player.InfoPlayer.TcOutOnAir.Value.PrimaryTc.IsNull)
                            {
                                if (m_Player.InfoPlayer.TcOutOnAir.Value.PrimaryTc.Value <
                                    dlTcOut + GetClipGuardbandDuration(m_OldVideoFormat))
                                {
                                    _clip.LimitOut.Value = m_Player.InfoPlayer.TcOutOnAir.Value.PrimaryTc.Value;
                                }
                                else
                                {
                                    _clip.LimitOut.Value = dlTcOut + GetClipGuardbandDuration(m_OldVideoFormat);
                                }
                            }
                            else
                            {
                                _clip.LimitOut.Value = dlTcOut + GetClipGuardbandDuration(m_OldVideoFormat);
                            }
                        }
                        else
                        {
                            // In the other case, the limits are the marks widened by the guardband
                            // without clamping.
                            _clip.LimitIn.Value = dlTcIn - GetClipGuardbandDuration(m_OldVideoFormat);
                            _clip.LimitOut.Value = dlTcOut + GetClipGuardbandDuration(m_OldVideoFormat);
                        }

                        #region Metadata

                        // The metadata source is chosen in this order: the controller's own, the
                        // global current one, and finally a new controller loaded with the user's
                        // Story profile.
                        if (m_MetadataController != null)
                        {
                            _clip.MetadataController = m_MetadataController;
                        }
                        else if (MetadataII.MetadataManager.CurrentController != null)
                        {
                            _clip.MetadataController = MetadataII.MetadataManager.CurrentController;
                        }
                        else
                        {
                            _clip.MetadataController = new MetadataII.MetadataController();
                            _clip.MetadataController.LoadCurrentProfile(
                                UserManager.CUserManager.UserManager.UserID,
                                CIPRemoteConstants.ProfileType.Story);
                            _clip.MetadataController.LoadCurrentValues();
                        }

                        #endregion

                        TorvoLinReturnDefinition.TorvoLinCode _TorvoLinCode = TorvoLinReturnCode.General.Default.NOT_OK;
                        // The form path passes the clip on unfinished and does not reset the in
                        // and out marks afterwards.
                        if (_ShowForm)
                        {
                            _TorvoLinCode = this.m_IPClipManager.makeClipWithForm(this.m_Player.CurrentAssetItem.ID.Value,
                                                            _lsmSerial,
                                                            _Cameratorec,
                                                            _Voie,
                                                            m_OldVideoFormat,
                                                            _clip, this.m_MetadataController);
                        }
                        else
                        {
                            // The direct path first takes its serial number from the player's
                            // loaded clip.
                            _clip.LsmSerialNum.Value = m_Player.InfoPlayer.IdClip.Value.LsmSerialNum.Value;
                            // For a non-train low-resolution player, the clip points at the whole
                            // take. It uses the serial and camera of the asset's first camera
                            // item, or the current item's source when the asset has none. If the
                            // lookup fails, the values are left unchanged.
                            if (!(bool)this.m_Player.CurrentAssetItem.IsTrain && this.IsLoResPlayer)
                            {
                                // WE ADD THE WHOLE TAKE
                                List<AssetItem> _Items = null;
                                if (IpdDataObject.Asset.GetAssetItemFromAsset(this.m_Player.CurrentAsset.ID.Value, CIPRemoteConstants.AssetItemTypeModeFilter.Cameras, out _Items))
                                {
                                    if (_Items.Count > 0)
                                    {
                                        _clip.LsmSerialNum.Value = _Items[0].LsmSerialNum.Value;
                                        byte _Camera = PlaylistControler.CPlaylistControler.GetCamFromClipLouthID(_Items[0].SourceLouthID);
                                        _clip.Camera.Value = RenlaNix.CConvert.Converter.GetCamByNum(_Camera);
                                    }
                                    else
                                    {
                                        byte _Camera = PlaylistControler.CPlaylistControler.GetCamFromClipLouthID(this.m_Player.CurrentAssetItem.SourceLouthID);
                                        _clip.Camera.Value = RenlaNix.CConvert.Converter.GetCamByNum(_Camera);
                                    }
                                }
                            }
                            // The primary source item for the clip's serial and camera number is
                            // looked up. When it is not in the database, it gets the current
                            // item's source name.
                            IpdDataObject.SourceCtrlSourceItem _SourceCtrlSourceItem = new SourceCtrlSourceItem();
                            _SourceCtrlSourceItem.LsmSerialNum.Value = _clip.LsmSerialNum.Value;
                            _SourceCtrlSourceItem.Num.Value = RenlaNix.CConvert.Converter.GetCamNum(_clip.Camera.ToString());
                            _SourceCtrlSourceItem.Type.Value = CIPRemoteConstants.SourceItemType.Primary;
                            if (!_SourceCtrlSourceItem.LoadFromDB(false))
                            {
                                _SourceCtrlSourceItem.Name.Value = m_Player.CurrentAssetItem.SourceName.Value;
                                _SourceCtrlSourceItem.LsmSerialNum.Value = _clip.LsmSerialNum.Value;
                            }

                            // The clip name is generated from the clip and its source item.
                            _clip.IPClipName.Value =
                                IpdUtilities.CAutoname.Instance().Autoname(_clip, _SourceCtrlSourceItem,
                                                                           IpdUtilities.CAutoname.Autoname_Type.CLIP);

                            // A profile id is recorded unless the profile type is free metadata.
                            if (_clip.MetadataController != null)
                            {
                                if (_clip.MetadataController.CurrentType !=
                                    CIPRemoteConstants.ProfileType.FreeMetadata)
                                {
                                    _clip.ProfileID.Value = _clip.MetadataController.CurrentProfile.ID.Value;
                                }
                            }
                            else
                            {
                                _clip.MetadataController = new MetadataII.MetadataController();
                                _clip.MetadataController.LoadCurrentProfile(
                                    UserManager.CUserManager.UserManager.UserID,
                                    CIPRemoteConstants.ProfileType.Story);
                                _clip.MetadataController.LoadCurrentValues();
                            }

                            // The clip is created directly; the ganged option comes from the user
                            // setting, and the new ids come back in _ArrayIDclip.
                            _TorvoLinCode = this.m_IPClipManager.makeClip(this.m_Player.CurrentAssetItem.ID.Value,
                                                    m_OldVideoFormat,
                                                    _clip,
                                                    UserManager.CUserManager.UserSetting.Clip_CreateOnAllGanged,
                                                    true, 0,
                                                    out _ArrayIDclip);
                            // After a direct creation, both marks are cleared unless the
                            // controller is in a timeline.
                            if (!IsTimeline && !IsTimelineElem)
                            {
                                this.ResetInOut(true, true);
                            }
                        }
                    }
                    else if (!_Doit &&
                             UserManager.CUserManager.UserManager.NbClips >= UserManager.CUserManager.UserManager.NbMaxClip)
                    {
                        // The error is raised only when creation was refused and the clip count
                        // has reached the quota; a refusal for rights alone shows no error.
                        CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_MAKELIMITATIONREACHED", UserManager.CUserManager.UserManager.NbMaxClip.ToString());
                    }
			    }
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

        /// <summary>
        /// Reads the DefaultClipDuration timecode setting and returns it in ToIRQ units, or 0 if
        /// reading it throws.
        /// </summary>
        private int GetClipDefaultDuration(byte _videoFormat)
        {
            int _Ret = 0;
            try
            {
                TimeCode _TimeCode = new TimeCode();
                UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.DefaultClipDuration, ref _TimeCode);
                _Ret = (int)_TimeCode.ToIRQ();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return _Ret;
        }

        /// <summary>
        /// Reads the DefaultClipGuardband setting and returns it in ToIRQ units, or 0 on an
        /// exception, which leaves the limits equal to the marks.
        /// </summary>
        private int GetClipGuardbandDuration(byte _videoFormat)
        {
            int _Ret = 0;
            try
            {
                TimeCode _TimeCode = new TimeCode();
                UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.DefaultClipGuardband, ref _TimeCode);
                _Ret = (int)_TimeCode.ToIRQ();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return _Ret;
        }
		#endregion Implementations
		#endregion Public methodes
	}
}
