/*
 * Connects the logging view to a CPlayerControler it creates for itself, taking the controller's
 * IChannelView callbacks and passing the few it uses on to ILoggingView. LinkToPlayer and Unlink
 * drive the link. LinkedChannelChanged, LockChanged and PlayerStateChanged color the channel
 * label: orange for no channel, green when usable, red when another user holds the lock or the LSM
 * is unmanaged. LinkedChannelChanged also keeps the logging grid on the same channel. SpeedChanged
 * records whether playback is stopped so PlayerControlerPlay can toggle play and pause. Methods
 * with bodies log exceptions under LOGGING_PLAYERVIEW and swallow them.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using PlayerControler;
using CLog = Log.CLog;

namespace LoggingManager
{
    /// <summary>
    /// Callbacks arrive from the CPlayerControler created in the constructor, which receives this
    /// object as its view.
    /// </summary>
    internal class PlayerView : IChannelView
    {
		private ILoggingView m_LoggingView;
		private CPlayerControler m_PlayerControler;
        /// <summary>
        /// Exposes the controller so other code can act on the same link; it is null after Dispose.
        /// </summary>
        public CPlayerControler Player { get { return m_PlayerControler; } }
        private int m_LogType = (int)CLog.LogType.LOGGING_PLAYERVIEW;

        /// <summary>
        /// m_LoggingView is assigned before the controller is created, so it is already set if the
        /// controller calls back from its constructor.
        /// </summary>
        public PlayerView(ILoggingView _LoggingView)
        {
            try
            {
                m_LoggingView = _LoggingView;
                m_PlayerControler = new CPlayerControler(this);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        #region Methods
        /// <summary>
        /// Chooses one of three link modes. A channel name equal to "#workstation_channel#" links
        /// to the workstation channel; otherwise a machine number of uint.MaxValue reuses an
        /// existing player controller; anything else calls LinkToPGM with the serial number and
        /// channel number. A null name throws at the Length check and the exception is logged.
        /// </summary>
        public void LinkToPlayer(Byte _channelNum, int _serialNumber, string _channelName, uint _machineNum, bool _fromDatagrid)
        {
			try
			{
				if (_channelName.Length > 0 && _channelName == "#workstation_channel#")
				{
					m_PlayerControler.LinkToWorkstationChannel();
				}
				else if (_machineNum == uint.MaxValue)
				{
					m_PlayerControler.LinkToExistingPlayerControler();
				}
				else
				{
					m_PlayerControler.LinkToPGM(_serialNumber, _channelNum);
				}
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
        }

        /// <summary>
        /// After unlinking, sets the label to the LOGGING_NONE resource text in white on orange;
        /// LinkedChannelChanged calls this and then overwrites the label.
        /// </summary>
        public void Unlink()
        {
			try
			{
				m_PlayerControler.UnLink();
				m_LoggingView.RefreshChannelName(JallaDex.JallaDex.RsxMgr.GetString("LOGGING_NONE"), System.Drawing.Color.White, System.Drawing.Color.Orange);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

        /// <summary>
        /// Afterwards the controller and view are null, and later calls fail inside their catch
        /// blocks, except TimeCodeChanged and LockChanged, which check for null first.
        /// </summary>
        public void Dispose()
		{
            try
            {
                m_PlayerControler.Destroy();
                m_PlayerControler = null;
                m_LoggingView = null;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
		}


        /// <summary>
        /// Toggles playback only while linked to a PGM. If the last SpeedChanged reported a zero
        /// numerator, it plays at 100; otherwise it pauses. m_PlayerPaused starts false, so a call
        /// made before any speed report pauses.
        /// </summary>
        public void PlayerControlerPlay()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (m_PlayerPaused)
                    {
                        //normal speed
                        m_PlayerControler.Play(100);
                    }
                    else
                    {
                        m_PlayerControler.Pause();
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        #endregion

		#region IChannelView Members

		/// <summary>
		/// Identifies this view as the LOGGER drag-and-drop component.
		/// </summary>
		public RenlaNix.DragDropComponent DragDropComponent
		{
			get {
				return RenlaNix.DragDropComponent.LOGGER; }
		}

		public void CurrentElemIDONAIRChanged(int _PlaylistElemID)
		{}

		public void NextElemIDChanged(int _PlaylistElemID)
		{}
		public void ElemPlsABRollUpdated(int _PlaylistElemID)
		{}


        /// <summary>
        /// Starts a separate thread with a 10240-byte maximum stack to run DoActivateView, so the
        /// caller returns at once.
        /// </summary>
        public void ActivateViewPlayer()
        {
            try
			{
				Thread th = new Thread((ThreadStart)delegate {DoActivateView(); }, 10240);
				th.Start();

			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

		/// <summary>
		/// Casts the logging view to UserControl and uses BeginInvoke to run its parent form's
		/// Activate on the thread that owns the control. A view that is not a UserControl, such as
		/// CNullILoggingView, throws InvalidCastException here, and the exception is logged.
		/// </summary>
		private void DoActivateView()
		{
			try
			{
				((UserControl) m_LoggingView).BeginInvoke((RenlaNix.CCShowDelegate.DelegateDo )((UserControl) m_LoggingView).ParentForm.Activate);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

        public void LinkToPlaylistFromPlayerControler(int _plID)
        { }
		public void AsRunLogSatusChanged(byte _AsRunLogStatus)
		{}

		public void PostRollPlayingSatusChanged(byte _PostRollPlaying)
		{}

		public void RecStatusChanged(byte _StatusRec)
		{}

		public void DiffModePlayerChanged(enumDiffModePlayer _NewState)
		{}

		public void NextClipIDChanged(IpdDataObject.IDLSMEx _ClipID, byte _MachineNumUser)
		{}

		public void MakeClipApplied()
		{}

		public void BorneInChanged(uint _Fields)
		{}

		public void BorneOutChanged(uint _Fields)
		{}

		public void CapacityChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Tc, byte _RemainingType)
		{}

		public void ChangeLoopButtonState(Boolean _State)
		{}

		public void ClearAllPopupLinkedClip()
		{}

		public void ClearAllPopupTrain()
		{}

		public void ClipIDChanged(IpdDataObject.IDLSMEx _ClipID, Byte _MachineID)
		{}

		public void ClipIPInfoChanged(CClipIPInfos _ClipIPInfo)
		{}

		public void ClipNameChanged(string _ClipName)
		{}

		public void ClipProtectedStatusChanged(Int16 _protectedStatus)
		{}

		public void ConfigChanged(Boolean _State)
		{}

		public void EmptyGridGC()
		{}

		public void EnableMenu(Boolean _Sate)
		{}

		public void FillGridGC(System.Collections.ArrayList _aCh, PlayerControler.CChannelInfos _DDChannel, int _group)
		{}

		public void GangButtonChange(Boolean _State)
		{}

		public void HighlightCurrentChannel(CChannelInfos _CurrentChannel)
		{}

		public void LatestCreatedClipChanged(PlayerControler.CClipSummary _LatestClip)
		{}

		public void LimitInChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, Byte _VideoFormat)
		{}

		public void LimitOutChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, Byte _VideoFormat)
		{}

		/// <summary>
		/// Runs when the controller's linked channel changes. While linked to a PGM it sets the
		/// label, refreshes the New Player button and points the grid at the same channel; when not
		/// linked it clears the label, button, timecode and grid.
		/// </summary>
		public void LinkedChannelChanged()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
                    bool isEmptyChannelName = true;
					bool bError = false;
					string strChannelName = "";
					System.Drawing.Color foreColor = System.Drawing.Color.White;
                    System.Drawing.Color backColor = System.Drawing.Color.Orange;

                    if (m_PlayerControler.CurrentChannelInfo.ChannelName != "")
					{
                        isEmptyChannelName = false;
						foreColor = System.Drawing.Color.White;
						strChannelName = m_PlayerControler.CurrentChannelInfo.ChannelName;
						// The lock check runs only when the serial, machine and channel numbers
						// are all positive; a named channel with any of them at zero goes straight
						// to green.
						if (m_PlayerControler.CurrentChannelInfo.LsmSerialNumber > 0 && m_PlayerControler.CurrentChannelInfo.RoutageMachineNum > 0 && m_PlayerControler.CurrentChannelInfo.ChannelNum > 0)
						{
							// Another user holds the lock when LockUserID is positive and differs
							// from the current user: lock 7 with user 3 gives red, while lock 0 or
							// lock 3 gives green.
							if (m_PlayerControler.LockUserID() > 0 && m_PlayerControler.LockUserID() != UserManager.CUserManager.UserManager.UserID)
								bError = true;

							if (bError)
							{
								backColor = System.Drawing.Color.Red;
								m_LoggingView.SetPlayerTC(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty);
							}
							else
								backColor = System.Drawing.Color.Green;
						}
						else
							backColor = System.Drawing.Color.Green;
					}

					// An empty channel name skips the block above and gets the DBCLIENT_MENU_NONE
					// resource text in white on orange.
					if (isEmptyChannelName)
					{
						foreColor = System.Drawing.Color.White;
                        backColor = System.Drawing.Color.Orange;
						strChannelName = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_NONE");
					}
					m_LoggingView.RefreshChannelName(strChannelName, foreColor, backColor);
					m_LoggingView.CheckBtnNewPlayer();

					// A LoRes player is handed to the grid as the same controller. Other players
					// make the grid open the channel by machine number, channel number cast to
					// byte, serial number and name.
					if (m_PlayerControler.IsLoResPlayer) // check for LoRes players
					{
						m_LoggingView.LoggingDataGrid.LinkToExistingPlayerControler(m_PlayerControler);
					}
					else
					{
						m_LoggingView.LoggingDataGrid.DoOpenChannel(m_PlayerControler.CurrentChannelInfo.RoutageMachineNum, (byte)m_PlayerControler.CurrentChannelInfo.ChannelNum, m_PlayerControler.CurrentChannelInfo.LsmSerialNumber, m_PlayerControler.CurrentChannelInfo.ChannelName);
					}
				}
				else
				{
					// Unlink sets the label to LOGGING_NONE; the next line replaces it with
					// DBCLIENT_MENU_NONE, so the second text is what shows.
					Unlink();
					m_LoggingView.RefreshChannelName(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_NONE"), System.Drawing.Color.White, System.Drawing.Color.Orange);
					m_LoggingView.EnableBtnNewPlayer(false);
					m_LoggingView.SetPlayerTC(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty);
					m_LoggingView.LoggingDataGrid.UnLink();
				}
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

		public void LiveTrainChanged(string _TrainName)
		{}

		/// <summary>
		/// Only turns the label red when another user holds the lock; a released lock leaves the
		/// color as it was until PlayerStateChanged or LinkedChannelChanged repaints it.
		/// </summary>
		public void LockChanged(LockType _LockType)
		{
			try
			{
				if (m_PlayerControler != null && m_PlayerControler.CurrentChannelInfo != null)
				{
					if (m_PlayerControler.LockUserID() > 0 && m_PlayerControler.LockUserID() != UserManager.CUserManager.UserManager.UserID)
					{
						m_LoggingView.RefreshChannelName(m_PlayerControler.CurrentChannelInfo.ChannelName, System.Drawing.Color.White, System.Drawing.Color.Red);
					}
				}
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}


		public void LoopModeChanged(Byte _LoopMode)
		{}

		public void MemoryFieldInChanged(uint _Fields, Byte _VideoFormat)
		{}

		public void MemoryFieldOutChanged(uint _Fields, Byte _VideoFormat)
		{}

		public void MemoryTCInChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, Byte _VideoFormat)
		{}

		public void MemoryTCOutChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, Byte _VideoFormat)
		{}

		public void MessageBoxShowError(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon)
		{}

		public void MessageBoxShowQuestion(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon, MessageBoxDefaultButton _DefaultButton)
		{}

		public void MessageBoxShowWarning(string _texte, string _caption)
		{}

		public void OnAirStatusChanged(Boolean _IsChannelOnAir)
		{}

		public void PGMPRVMode(Boolean _State)
		{}

		public void PlayerInfoChanged(CChannelInfos _ChannelInfo)
		{}


        /// <summary>
        /// Red means the LSM is not managed or another user holds the lock, green otherwise; the player state itself is not
        /// used.
        /// </summary>
        public void PlayerStateChanged(enumStatePlayer _State, IpdDataObject.InfoPlayer _InfoPlayer)
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (m_PlayerControler.CurrentChannelInfo != null)
                    {
                        if (!m_PlayerControler.LsmIsManaged)
                        {
                            m_LoggingView.RefreshChannelName(m_PlayerControler.CurrentChannelInfo.ChannelName, System.Drawing.Color.White, System.Drawing.Color.Red);
                        }
                        else
                        {
                            bool lockedByOther = m_PlayerControler.LockUserID() > 0 && m_PlayerControler.LockUserID() != UserManager.CUserManager.UserManager.UserID;
                            m_LoggingView.RefreshChannelName(m_PlayerControler.CurrentChannelInfo.ChannelName, System.Drawing.Color.White, lockedByOther ? System.Drawing.Color.Red : System.Drawing.Color.Green);
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void PopupLinkedClip(IpdDataObject.IDLSMEx _IDLsm, string _MenuItem, int _nbitem)
        {}

        public void PopupNetworkTrain(CChannelInfos _chInfos, string _MenuItem, int _nbchilditem, int _nbparentitem)
        {}

        public void PopupTrain(CChannelInfos _chInfos, string _MenuItem, int _nbitem)
        {}

        public void ProtectInChanged(uint _Fields)
        {}

        public void ProtectOutChanged(uint _Fields)
        {}

        public void SecondControlActif()
        {}

        public void ShowGangedChannels(Boolean _bShow)
        {}

        public void ShuttlePro(Boolean _ShuttleProState)
        {}

		/// <summary>
		/// True after a speed report with a zero numerator; read only by PlayerControlerPlay.
		/// </summary>
		private bool m_PlayerPaused;

		/// <summary>
		/// Only the numerator is tested: 0 over any denominator marks paused, and any non-zero
		/// numerator, such as 50 or -100, marks playing.
		/// </summary>
		public void SpeedChanged(enumStatePlayer _State, Int32 _SpeedN, Int32 _SpeedD)
		{
			try
			{
				if(_SpeedN == 0)
				{
					m_PlayerPaused = true ;
				}
				else
				{
					m_PlayerPaused = false ;
				}
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}
		public void SpeedFFLabelChanged(string _Speed)
		{}

		public void SpeedFRLabelChanged(string _Speed)
		{}

		public void TCInChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, Byte _VideoFormat)
		{}

		public void TCOutChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Value, Byte _VideoFormat)
		{}


        /// <summary>
        /// Reachable only through IChannelView. Forwards to PlayerTimeCodeChanged, not
        /// TimeCodeChanged, which carries recorder timecode from RelevantRecorderView, and skips
        /// the call once Dispose has cleared the view.
        /// </summary>
        void IChannelView.TimeCodeChanged(IpdDataObject.TimeCodeGlobalInfo _Tc)
        {
            try
            {
                if (m_LoggingView != null)
                {
                    m_LoggingView.PlayerTimeCodeChanged(_Tc);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void TimeCodeInFieldChanged(uint _Fields)
        {}

        public void UpdateElemPL(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut)
        { }

        public void UpdateGC_Infos(System.Collections.Generic.List<CChannelInfos> _lChInfos)
        {}

        public void VideoFormatChanged(Byte _VideoFormat)
        { }

        public void ImgModeChanged(RenlaNix.CIPRemoteConstants.LsmChannelImgMode _ImgMode)
	    {}

		/// <summary>
		/// Also explicit; sends the change to PlayerDisplayTCTypeChanged with no null check, so
		/// after Dispose the resulting exception is logged.
		/// </summary>
		void IChannelView.DisplayTCTypeChanged(RenlaNix.CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
		{
			try
			{
				m_LoggingView.PlayerDisplayTCTypeChanged(_NewDisplayTCType);
			}
			catch (Exception _e)
			{
				CLog.Log.AddException(m_LogType, _e);
			}
		}

		#endregion


		#region IChannelView Members


		public void EndCueDurationChanged(ushort _duration)
		{
		}

		public void EndCueStateChanged(byte _status)
		{
		}

		public void PostRollDurationChanged(ushort _duration)
		{
		}

		public void PostRollStateChanged(byte _status)
		{
		}

		#endregion
	}
}
