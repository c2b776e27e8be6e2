/*
 * Implements the source player's channel-view callbacks for the timeline player. Each callback
 * that has an effect wraps its control update in Safe, which runs the update inline on the UI
 * thread or queues it with BeginInvoke from any other thread, so callbacks may arrive on any
 * thread. The mark callbacks store the last in and out time codes in m_LastTCInOnPlayer and
 * m_LastTCOutOnPlayer, and ShowMarksDuration reads both to fill the duration box.
 * PlayerStateChanged and SpeedChanged share m_LastStatePlayer. ClipIDChanged is where a pending
 * activation, flagged by m_setPlayerActiveRequired, hands over to checkInsertRequired so a queued
 * click can be replayed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using IpdDataObject;
using LorviDor;
using PlayerControler;
using RenlaNix;
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace TimeLinePlayer
{
    /// <summary>
    /// The callbacks of the source player (the timeline controller's PlayerControler2) on the
    /// timeline's player: position, marks and clip bounds go to the time code boxes and to the
    /// jog bar, the speed and state to the transport buttons. Channel grids, trains, playlists and
    /// on-air states belong to the other player panels and are not shown here.
    /// </summary>
    public partial class TimeLinePlayer
    {
        public void PlayerInfoChanged(CChannelInfos _ChannelInfo)
        {
            // A null channel clears the label instead of throwing inside the delegate.
            Safe(delegate { lblChannel.Text = _ChannelInfo == null ? "" : _ChannelInfo.ChannelName; });
        }

        public void PlayerStateChanged(enumStatePlayer _State, InfoPlayer _InfoPlayer)
        {
            Safe(delegate
            {
                // m_LastStatePlayer is also written by SpeedChanged, so it holds the state from
                // whichever of the two callbacks arrived last.
                m_LastStatePlayer = _State;
                // Only READY, PLAYING_CLIP and CUEING count as a loaded clip. Every other state
                // disables the four transport buttons, and m_IsAClipLoaded keeps the same verdict.
                m_IsAClipLoaded = _State == enumStatePlayer.READY || _State == enumStatePlayer.PLAYING_CLIP || _State == enumStatePlayer.CUEING;
                btnPlay.Enabled = btnPause.Enabled = btnFF.Enabled = btnFR.Enabled = m_IsAClipLoaded;
            });
        }

        public void VideoFormatChanged(byte _VideoFormat)
        {
            Safe(delegate
            {
                // The format is set on the TimeCode objects the mark and duration boxes already
                // hold; no new value is assigned to the boxes here.
                tcMarkIn.Value.PrimaryTc.Value.SetVideoFormat(_VideoFormat);
                tcMarkOut.Value.PrimaryTc.Value.SetVideoFormat(_VideoFormat);
                tcDur.Value.PrimaryTc.Value.SetVideoFormat(_VideoFormat);
            });
        }

        public void TimeCodeChanged(TimeCodeGlobalInfo _Tc)
        {
            // The time code box takes the whole global info, while TimeCodeInFieldChanged moves
            // the jog bar by field count; the two positions come through separate callbacks.
            Safe(delegate { tcTimeCode.SetValue(_Tc); });
        }

        public void TimeCodeInFieldChanged(uint _Fields)
        {
            Safe(delegate { tlProgressBar1.CurrentField = _Fields; });
        }

        public void CapacityChanged(TimeCode _Tc, byte _RemainingType)
        {
            Safe(delegate { tcRemainingTime.SetValue(_Tc); });
        }

        public void ClipNameChanged(string _ClipName)
        {
            Safe(delegate { cbClipName.Text = _ClipName; });
        }

        public void ClipProtectedStatusChanged(short _protectedStatus) { }

        public void ClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
        {
            Safe(delegate
            {
                txtLsmID.Text = _ClipID == null ? "" : _ClipID.ToString();
                // The flag is consumed once: the first clip ID notification after it was raised
                // clears it and asks checkInsertRequired to replay a click queued while the player
                // was inactive. Later ID changes replay nothing.
                if (m_setPlayerActiveRequired)
                {
                    m_setPlayerActiveRequired = false;
                    checkInsertRequired();
                }
            });
        }

        public void NextClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser) { }

        /// <summary>
        /// Pause at speed 0, play at 100%, fast forward above it and rewind below 0.
        /// </summary>
        public void SpeedChanged(enumStatePlayer _State, int _SpeedN, int _SpeedD)
        {
            Safe(delegate
            {
                m_LastStatePlayer = _State;
                // Worked cases with _SpeedD 600: a numerator of 0 checks only Pause, 600 only
                // Play, 1200 only FF and -600 only FR, while 300 checks none of the four. The
                // _SpeedD != 0 tests keep a zero denominator from checking Play or FF.
                btnPause.Checked = _SpeedN == 0;
                btnPlay.Checked = _SpeedD != 0 && _SpeedN == _SpeedD;
                btnFF.Checked = _SpeedD != 0 && _SpeedN > _SpeedD;
                btnFR.Checked = _SpeedN < 0;
                // Colours are recomputed after every check change; ImgModeChanged calls the same
                // method.
                CheckButtonColors();
            });
        }

        public void LoopModeChanged(byte _LoopMode) { }

        public void MemoryTCInChanged(TimeCode _Value, byte _VideoFormat)
        {
            Safe(delegate
            {
                // The mark is kept as well as shown, so ShowMarksDuration can pair it with the out
                // mark received by the other callback.
                m_LastTCInOnPlayer = _Value;
                tcMarkIn.SetValue(_Value);
                ShowMarksDuration();
            });
        }

        public void MemoryTCOutChanged(TimeCode _Value, byte _VideoFormat)
        {
            Safe(delegate
            {
                m_LastTCOutOnPlayer = _Value;
                tcMarkOut.SetValue(_Value);
                ShowMarksDuration();
            });
        }

        /// <summary>Duration between the marks, when both are set.</summary>
        private void ShowMarksDuration()
        {
            // A null or IsNull mark on either side skips the update, so the duration box keeps the
            // last duration it showed. For example, after the out mark is cleared, the previous
            // in-to-out duration stays on screen.
            if (m_LastTCInOnPlayer != null && m_LastTCOutOnPlayer != null && !m_LastTCInOnPlayer.IsNull && !m_LastTCOutOnPlayer.IsNull)
                tcDur.SetValue(TimeCode.GetDuration(m_LastTCInOnPlayer, m_LastTCOutOnPlayer));
        }

        // The clip's own in/out and limits reach the jog bar as fields (BorneIn/Out, ProtectIn/Out).
        public void TCInChanged(TimeCode _Value, byte _VideoFormat) { }
        public void TCOutChanged(TimeCode _Value, byte _VideoFormat) { }
        public void LimitInChanged(TimeCode _Value, byte _VideoFormat) { }
        public void LimitOutChanged(TimeCode _Value, byte _VideoFormat) { }

        /// <summary>
        /// These six copy field counts straight to the matching jog bar property; nothing is
        /// converted to time code here.
        /// </summary>
        public void MemoryFieldInChanged(uint _Fields, byte _VideoFormat) { Safe(delegate { tlProgressBar1.MemoryFieldIn = _Fields; }); }
        public void MemoryFieldOutChanged(uint _Fields, byte _VideoFormat) { Safe(delegate { tlProgressBar1.MemoryFieldOut = _Fields; }); }
        public void BorneInChanged(uint _Fields) { Safe(delegate { tlProgressBar1.BorneIn = _Fields; }); }
        public void BorneOutChanged(uint _Fields) { Safe(delegate { tlProgressBar1.BorneOut = _Fields; }); }
        public void ProtectInChanged(uint _Fields) { Safe(delegate { tlProgressBar1.ProtectIn = _Fields; }); }
        public void ProtectOutChanged(uint _Fields) { Safe(delegate { tlProgressBar1.ProtectOut = _Fields; }); }

        /// <summary>
        /// Empty bodies satisfy the interface, so these notifications change nothing on this
        /// control.
        /// </summary>
        public void ConfigChanged(bool _State) { }
        public void PGMPRVMode(bool _State) { }
        public void GangButtonChange(bool _State) { }
        public void FillGridGC(ArrayList _aCh, CChannelInfos _DDChannel, int _group) { }
        public void UpdateGC_Infos(List<CChannelInfos> _lChInfos) { }
        public void HighlightCurrentChannel(CChannelInfos _CurrentChannel) { }
        public void EmptyGridGC() { }
        public void PopupTrain(CChannelInfos _chInfos, string _MenuItem, int _nbitem) { }
        public void PopupLinkedClip(IDLSMEx _IDLsm, string _MenuItem, int _nbitem) { }
        public void PopupNetworkTrain(CChannelInfos _chInfos, string _MenuItem, int _nbchilditem, int _nbparentitem) { }
        public void ClearAllPopupTrain() { }
        public void ClearAllPopupLinkedClip() { }

        public void MessageBoxShowError(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon)
        {
            // On the UI thread the box is shown modally over this control. From another thread the
            // call returns at once, because Safe only queues the update.
            Safe(delegate { TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, _texte, _caption, _button, _Icon); });
        }

        public void MessageBoxShowWarning(string _texte, string _caption)
        {
            Safe(delegate { TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, _texte, _caption, MessageBoxButtons.OK, MessageBoxIcon.Warning); });
        }

        public void MessageBoxShowQuestion(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon, MessageBoxDefaultButton _DefaultButton)
        {
            Safe(delegate { TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, _texte, _caption, _button, _Icon); });
        }

        public void ShowGangedChannels(bool _bShow) { }
        public void ChangeLoopButtonState(bool _State) { }
        /// <summary>
        /// Only the clip name box follows the menu state.
        /// </summary>
        public void EnableMenu(bool _Sate) { Safe(delegate { cbClipName.Enabled = _Sate; }); }
        public void ShuttlePro(bool _ShuttleProState) { }
        public void SecondControlActif() { }
        /// <summary>
        /// The speed text becomes the button's tooltip, not its caption.
        /// </summary>
        public void SpeedFRLabelChanged(string _Speed) { Safe(delegate { m_tooltip.SetToolTip(btnFR, _Speed); }); }
        public void SpeedFFLabelChanged(string _Speed) { Safe(delegate { m_tooltip.SetToolTip(btnFF, _Speed); }); }
        public void LiveTrainChanged(string _TrainName) { }
        public void UpdateElemPL(TimeCode _tcIn, TimeCode _tcOut) { }
        public void ClipIPInfoChanged(CClipIPInfos _ClipIPInfo) { Safe(delegate { RefreshClipInfo(); }); }
        public void MakeClipApplied() { }
        public void LinkedChannelChanged() { }

        /// <summary>The timeline controller relinked the source player to another channel: show it.</summary>
        public void LinkedChannelChanged(CChannelInfos _ChannelInfo) { PlayerInfoChanged(_ChannelInfo); }

        public void LockChanged(LockType _LockType)
        {
            // Any lock type other than None and Idle shows the lock button pressed.
            Safe(delegate { btnLock.Checked = _LockType != LockType.None && _LockType != LockType.Idle; });
        }

        /// <summary>
        /// The player reports Undefined as its drag and drop component in every case.
        /// </summary>
        public DragDropComponent DragDropComponent { get { return DragDropComponent.Undefined; } }

        public void OnAirStatusChanged(bool _IsChannelOnAir) { }

        public void ActivateViewPlayer()
        {
            // Activation goes through the timeline controller; without a controller the request is
            // dropped.
            Safe(delegate { if (m_timelinecontroller != null) m_timelinecontroller.setPlayerActive(true); });
        }

        public void LatestCreatedClipChanged(CClipSummary _LatestClip) { }
        public void ImgModeChanged(CIPRemoteConstants.LsmChannelImgMode _ImgMode) { Safe(delegate { CheckButtonColors(); }); }
        public void DisplayTCTypeChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType) { }
        public void EndCueStateChanged(byte _status) { }
        public void EndCueDurationChanged(ushort _duration) { }
        public void PostRollStateChanged(byte _status) { }
        public void PostRollDurationChanged(ushort _duration) { }
        public void DiffModePlayerChanged(enumDiffModePlayer _NewState) { }
        public void RecStatusChanged(byte _StatusRec) { }
        public void AsRunLogSatusChanged(byte _AsRunLogStatus) { }
        public void PostRollPlayingSatusChanged(byte _PostRollPlaying) { }
        public void LinkToPlaylistFromPlayerControler(int _plID) { }
        public void CurrentElemIDONAIRChanged(int _PlaylistElemID) { }
        public void NextElemIDChanged(int _PlaylistElemID) { }
        public void ElemPlsABRollUpdated(int _PlaylistElemID) { }

        /// <summary>Runs a display update on the control's thread; failures are logged.</summary>
        private void Safe(MethodInvoker _update)
        {
            try
            {
                // On a worker thread BeginInvoke queues the update and returns at once, so an
                // exception thrown later inside the update is not caught by this try.
                if (InvokeRequired)
                    BeginInvoke(_update);
                else
                    _update();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
