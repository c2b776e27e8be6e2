/*
 * Handles the player and channel side of the timeline controller. Transport requests (cue, play,
 * pause, nudge) go to three player controllers. Channel and recorder choices update the model and
 * the view, and link the player and source controllers to a machine's channels. OSD and track
 * commands go out through the connection's command objects, addressed by the model's serial
 * number, instance number and the main player's channel index. The methods share the model, the
 * view, m_PlayerControler (timeline playback), m_PlayerControler2 (the paired channel, clip loads
 * and player timecode) and m_PlayerControler3 (E2A playback and nudging). Most methods wrap their
 * body in a try block that logs to CLog and swallows the exception, so callers get a default value
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using JallaDex;
using RenlaNix;
using IpdClientDB;
using IpdConnection;
using IpdDataObject;
using LorviDor;
using CLog = Log.CLog;
using PlayerControler;
using JalreDor;
using StatusPollingII;
using TimeLine_Engine;
using TimeLineObjects;
using UserManager;
using TleDataClasses;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine
{
    public partial class TimeLineController : TleDataClasses.ITimeLineController, ITimelineControllerDialog, IChannelView
    {
        #region ITimeLineController

        #region TimelineControllerDialog

        /// <summary>
        /// Asks the main player to preload the timeline whose LSM number the model holds, with the
        /// model's instance number. LsmTimeLineNum.Value is cast to byte, so only its low eight
        /// bits reach the player. If the model has no timeline, the resulting exception is logged
        /// and nothing is sent. The stored jump IRQ is cleared before the preload.
        /// </summary>
        public void Cue()
        {
            try
            {
                m_JumpOldIrq = 0;

                m_PlayerControler.PreloadTimeLine((byte)model.TimeLine.LsmTimeLineNum.Value, 0, 0, 0, 0, 0, 0,
                                                  600, 600, model.InstanceNumber, false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sends play at the given speed, cast to short, only when the main player reports a loaded
        /// or paused timeline. In any other state the request is dropped without a log entry.
        /// </summary>
        public void Play(int _speed)
        {
            try
            {
                if ((m_PlayerControler.StatePlayer != enumStatePlayer.CPlayerTimeLineLoaded) &&
                    (m_PlayerControler.StatePlayer != enumStatePlayer.CPlayerTimeLinePaused) && m_TLEController.TleModeManager.IsEditMode)
                {
                    return;
                }

                if ((m_PlayerControler.StatePlayer != enumStatePlayer.CPlayerTimeLineLoaded) &&
                    (m_PlayerControler.StatePlayer != enumStatePlayer.CPlayerTimeLinePaused))
                {
                    return;
                }

                m_PlayerControler.Play((short)_speed);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void Pause()
        {
            try
            {
                TimeLineManager.TimeLineMgr.Pause(model, m_PlayerControler);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Toggles the main player. A speed numerator of 0 starts play at speed 100. Any other
        /// speed pauses through the shared TimeLineManager, the same path Pause uses. Unlike Play,
        /// a refusal caused by the player state is written to the model's log.
        /// </summary>
        public void PlayPause()
        {
            try
            {
                if ((m_PlayerControler.StatePlayer != enumStatePlayer.CPlayerTimeLineLoaded) &&
                    (m_PlayerControler.StatePlayer != enumStatePlayer.CPlayerTimeLinePaused))
                {
                    CLog.Log.AddLog(model.LogType,
                        " PlayPause() refused - stateplayer :  : " + m_PlayerControler.StatePlayer);
                    return;
                }

                // A loaded timeline ID of 255 ends the toggle with no command and no log entry.
                // This check runs before the speed test, so neither branch is taken.
                if (m_PlayerControler.TimeLineLoadedID == 255)
                {
                    return;
                }

                if (m_PlayerControler.SpeedN == 0)
                {
                    // Blocks the calling thread for 25 ms before the play command is sent.
                    Thread.Sleep(25);
                    m_PlayerControler.Play(100);
                    CLog.Log.AddLog(model.LogType,
                        " PLAY - m_PlayerControler.StatePlayer : " + m_PlayerControler.StatePlayer + " TimeLineLoadedID:" +
                        m_PlayerControler.TimeLineLoadedID);
                }
                else
                {
                    TimeLineManager.TimeLineMgr.Pause(model, m_PlayerControler);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Makes no player-state check, unlike Play. The speed goes straight to the third player
        /// controller.
        /// </summary>
        public void PlayE2ATimeline(int _speed)
        {
            try
            {
                m_PlayerControler3.Play((short)_speed);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Pauses the third player controller directly rather than through TimeLineManager as Pause
        /// does.
        /// </summary>
        public void PauseE2ATimeline()
        {
            try
            {
                m_PlayerControler3.Pause();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Briefly changes the third player's speed, then returns it to speed 100, blocking the
        /// calling thread for 250 ms in between. Increase while moving (SpeedN not 0): Play(300),
        /// wait 250 ms, Play(100). Increase while stopped: only Play(100) is sent, so the player
        /// starts at normal speed. Decrease: always Play(30), wait 250 ms, Play(100), so a stopped
        /// player also ends up playing.
        /// </summary>
        public void SpeedNudging(bool _increase)
        {
            try
            {
                if (_increase)
                {
                    if (m_PlayerControler3.SpeedN != 0)
                    {
                        m_PlayerControler3.Play(300);
                        Thread.Sleep(250);
                    }
                    m_PlayerControler3.Play(100);
                }
                else
                {
                    m_PlayerControler3.Play(30);
                    Thread.Sleep(250);
                    m_PlayerControler3.Play(100);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion TimelineControllerDialog

        #region IChannelView

        /// <summary>
        /// Sends a track-selected command for the main player's channel only when the track differs
        /// from model.FirstSelectedTrack. The model is updated before the command goes out. If the
        /// send throws, the model still holds the new track, and a repeat call with that track
        /// returns early.
        /// </summary>
        public void selectTrack(byte _track)
        {
            try
            {
                if (model.FirstSelectedTrack == _track)
                {
                    return;
                }

                model.FirstSelectedTrack = _track;

                uint ticket = 0;

                LsmSerialNum lsanum = new LsmSerialNum(model.LsmSerialNumber);

                m_ipdconnection.pAVSP.MulticamTimeLineCommand.TrackSelected(
                    m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)1, false,
                    lsanum, model.InstanceNumber, (byte)m_PlayerControler.CurrentChannelInfo.ChannelIndex, _track,
                    out ticket);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public bool GetTimeLineID(int _ID, out int _LsmSN, out int _LsmID)
        {
            throw (new Exception("The method or operation is not implemented."));
        }

        /// <summary>
        /// Reports only the main player's link state. The second player, linked alongside it in
        /// SetChannel, is not checked.
        /// </summary>
        public bool HasChannel()
        {
            return (m_PlayerControler.IsLinkedToPGM);
        }

        public bool HasChannelReady()
        {
            return (m_PlayerControler.IsPlayerReady);
        }

        /// <summary>
        /// A serial number of zero or below counts as no recorder. Both SetRecorder overloads store
        /// -1 when the recorder is cleared, so a cleared recorder returns false.
        /// </summary>
        public bool HasRecorder()
        {
            if (model.RecorderSerialNumber <= 0)
                return false;
            return true;
        }

        public void EnableContextualMenuOnAir(bool _enable)
        {
            try
            {
                view.EnableContextualMenuOnAir(_enable);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Delegates to the serial and channel overload, which keeps the ganged or locked check on.
        /// A null exchange object throws here, outside any try block, so the exception reaches the
        /// caller.
        /// </summary>
        public void SetChannel(CExchangeObject _channel)
        {
            SetChannel(_channel.Channel_SerialNumber, _channel.Channel_Num);
        }

        /// <summary>
        /// Passes true so the ganged or locked check always runs.
        /// </summary>
        public void SetChannel(int _serialNum, byte _channelNum)
        {
            SetChannel(_serialNum, _channelNum, true);
        }

        /// <summary>
        /// Links the two player controllers to a pair of channels on the given machine. The odd
        /// channel of a pair always goes to m_PlayerControler and the even one to
        /// m_PlayerControler2, whichever channel was requested. Example: asking for channel 4 links
        /// m_PlayerControler2 to 4 and m_PlayerControler to 3.
        /// </summary>
        public void SetChannel(int _serialNum, byte _channelNum, bool _checkChannel)
        {
            bool unlink = false;
            PlayerInfo playerInfo = null;
            PlayerInfo player2Info = null;
            try
            {
                int couple;
                // The partner channel in the pair: odd numbers take the next one and even numbers
                // the previous one, so 1 gives 2, 4 gives 3 and 6 gives 5. The value is used only
                // for the ganged or locked check.
                if (_channelNum % 2 == 1)
                {
                    couple = _channelNum + 1;
                }
                else
                {
                    couple = _channelNum - 1;
                }

                // When the pair is reported as ganged or locked, the method returns before it
                // touches the model, the view or any player.
                if (_checkChannel)
                    if (CheckIfPlayerIsGangedOrLocked(_serialNum, _channelNum, couple, true))
                        return;

                // selected new LSM - unload previous timeline if any
                if (model.LsmSerialNumber != _serialNum)
                {

                    // Unloads through the editor controller only when the machine changes. The
                    // model keeps its timeline reference until the unload call has returned, and
                    // only then is it cleared.
                    if (model.TimeLine != null)
                    {
                        // Prevent loosing data of linked edl
                        m_TLEController.PerformTimeLineUnload();
                        model.TimeLine = null;
                    }
                }

                // Channels 5 and 6 skip player linking and record-channel registration. For them
                // both PlayerInfo values stay null, so the unsynchronise step below is skipped,
                // but the recorder menu is still refreshed.
                if (_channelNum != 5 && _channelNum != 6)
                {
                    // ExistPlayer fills playerInfo for the requested channel. Without that player,
                    // nothing is linked or registered. Channel numbers outside 1 to 4 that reach
                    // this point link nothing but still register the record channel.
                    if (ExistPlayer(_channelNum, _serialNum, out playerInfo))
                    {
                        if (_channelNum == 1)
                        {
                            // The partner player must also exist. If it does not, unlink is set:
                            // neither controller is linked, and the recorder menu and
                            // unsynchronise steps are skipped, but the record channel below is
                            // still registered.
                            if (ExistPlayer(2, _serialNum, out player2Info))
                            {
                                m_PlayerControler.LinkToPGM(_serialNum, _channelNum);
                                m_PlayerControler2.LinkToPGM(_serialNum, 2);
                            }
                            else
                            {
                                unlink = true;
                            }
                        }
                        else if (_channelNum == 2)
                        {
                            if (ExistPlayer(1, _serialNum, out player2Info))
                            {
                                m_PlayerControler2.LinkToPGM(_serialNum, _channelNum);
                                m_PlayerControler.LinkToPGM(_serialNum, 1);
                            }
                            else
                            {
                                unlink = true;
                            }
                        }
                        else if (_channelNum == 3)
                        {
                            if (ExistPlayer(4, _serialNum, out player2Info))
                            {
                                m_PlayerControler.LinkToPGM(_serialNum, _channelNum);
                                m_PlayerControler2.LinkToPGM(_serialNum, 4);
                            }
                            else
                            {
                                unlink = true;
                            }
                        }
                        else if (_channelNum == 4)
                        {
                            if (ExistPlayer(3, _serialNum, out player2Info))
                            {
                                m_PlayerControler2.LinkToPGM(_serialNum, _channelNum);
                                m_PlayerControler.LinkToPGM(_serialNum, 3);
                            }
                            else
                            {
                                unlink = true;
                            }
                        }

                        // Get New Record Channel id.
                        m_StatusPooling.RegisterRecChannel((ushort)(m_PlayerControler.CurrentChannelInfo.ChannelNum),
                            m_PlayerControler.MachineID);

                    }

                }

                // Runs when the pair was linked or no linking was attempted. When both PlayerInfo
                // values are set, the two players are passed to the channel manager together to be
                // unsynchronised.
                if (!unlink)
                {

                    view.InitRecorderMenu();

                    if (player2Info != null && playerInfo != null)
                    {
                        m_channelMgr.UnSynchronizePlayer(new List<PlayerInfo>(new[] { playerInfo, player2Info }));
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// A null recorder clears the model's recorder fields (serial -1, number 0, name null) and
        /// shows the localised "none" text. Unlike the SourceItem overload, this path neither
        /// unlinks the source controller nor clears the icon.
        /// </summary>
        public void SetRecorder(CExchangeObject _recorder)
        {
            try
            {
                if (_recorder == null)
                {
                    view.setRecorderAssignedArea(JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLCONTROLLER_NONE"));
                    model.RecorderSerialNumber = -1;
                    model.RecorderNum = 0;
                    model.RecorderName = null;
                }
                else
                {
                    model.RecorderSerialNumber = _recorder.Channel_SerialNumber;
                    model.RecorderNum = _recorder.Channel_Num;
                    model.RecorderName = _recorder.Channel_Name;

                    view.setRecorderAssignedArea(_recorder.Channel_Name);

                    // The source controller is relinked only when the database gives a non-zero
                    // source ID for this serial and channel. With 0 the previous source link is
                    // kept.
                    int srcId = TimeLineDBManager.TimeLineDBMgr.getSourceId(_recorder.Channel_SerialNumber, _recorder.Channel_Num, m_ipdconnection.pIpRemoteDb);
                    if (srcId != 0)
                    {
                        m_sourceControler.UnLink();
                        m_sourceControler.LinkToSource(srcId);
                    }

                    // A source item loaded by the recorder's ID is used to read status and open
                    // state. Each of the four combinations gives its own icon: status OK and open,
                    // OK and not open, not OK and open, not OK and not open. m_IsRecorderReady
                    // follows the OK status alone.
                    SourceCtrlSourceItem temp = new SourceCtrlSourceItem();
                    temp.ID.Value = GetRecorderId(_recorder.Channel_SerialNumber, _recorder.Channel_Num);
                    temp.LoadFromDB(false);
                    if (m_sourceControler.GetRecorderStatus(temp) == RecorderControler.StateRecorder.IPState_Ok)
                    {
                        if (m_sourceControler.IsRecorderOpen(temp))
                        {
                            view.setIconRecorderAssignedArea(IpdImages.ipdImage.ImageList16x16.Images[10]);
                        }
                        else
                        {
                            view.setIconRecorderAssignedArea(IpdImages.ipdImage.ImageList32x32.Images[80]);
                        }
                        m_IsRecorderReady = true;
                    }
                    else
                    {
                        if (m_sourceControler.IsRecorderOpen(temp))
                        {
                            view.setIconRecorderAssignedArea(IpdImages.ipdImage.ImageList32x32.Images[36]);
                        }
                        else
                        {
                            view.setIconRecorderAssignedArea(IpdImages.ipdImage.ImageList32x32.Images[81]);
                        }
                        m_IsRecorderReady = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Set Current Source 
        /// </summary>
        public void SetRecorder(SourceItem _recorder)
        {
            try
            {
                // Null clears the model's recorder fields like the exchange-object overload, and
                // also unlinks the source controller and removes the icon.
                if (_recorder == null)
                {
                    view.setRecorderAssignedArea(JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLCONTROLLER_NONE"));
                    model.RecorderSerialNumber = -1;
                    model.RecorderNum = 0;
                    model.RecorderName = null;
                    m_sourceControler.UnLink();
                    view.setIconRecorderAssignedArea(null);
                }
                else
                {
                    model.RecorderSerialNumber = _recorder.LsmSerialNum.Value;
                    model.RecorderNum = _recorder.Num.Value;
                    model.RecorderName = _recorder.Name.Value;

                    view.setRecorderAssignedArea(_recorder.Name.Value);

                    // The link is always replaced with the item's own SourceID, with no database
                    // lookup and no zero check.
                    m_sourceControler.UnLink();
                    m_sourceControler.LinkToSource(_recorder.SourceID.Value);

                    // Status is read through the item's own ID. The icon and readiness choice is
                    // the same four-way choice as in the exchange-object overload.
                    SourceCtrlSourceItem temp = new SourceCtrlSourceItem();
                    temp.ID.Value = _recorder.ID.Value;
                    temp.LoadFromDB(false);
                    if (m_sourceControler.GetRecorderStatus(temp) == RecorderControler.StateRecorder.IPState_Ok)
                    {
                        if (m_sourceControler.IsRecorderOpen(temp))
                        {
                            view.setIconRecorderAssignedArea(IpdImages.ipdImage.ImageList16x16.Images[10]);
                        }
                        else
                        {
                            view.setIconRecorderAssignedArea(IpdImages.ipdImage.ImageList32x32.Images[80]);
                        }

                        m_IsRecorderReady = true;
                    }
                    else
                    {
                        if (m_sourceControler.IsRecorderOpen(temp))
                        {
                            view.setIconRecorderAssignedArea(IpdImages.ipdImage.ImageList32x32.Images[36]);
                        }
                        else
                        {
                            view.setIconRecorderAssignedArea(IpdImages.ipdImage.ImageList32x32.Images[81]);
                        }
                        m_IsRecorderReady = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Handles recorder state changes raised by the source controller. Every change is logged
        /// under log type 22. The icon and m_IsRecorderReady are updated only when the controller
        /// is linked and its current source ID equals the item's SourceID, so changes for other
        /// sources reach only the log.
        /// </summary>
        private void m_sourceControler_RecorderStateChanged(RecorderControler.StateRecorder _State, SourceCtrlSourceItem _SourceItem)
        {
            try
            {
                CLog.Log.AddLog(22, string.Format("Linked:{0} State:{1} Recording:{2}",
                                                  m_sourceControler.IsLinkedToSource, _State,
                                                  m_sourceControler.IsRecorderOpen(_SourceItem)));

                if (m_sourceControler.IsLinkedToSource && m_sourceControler.CurrentSource.ID.Value == _SourceItem.SourceID.Value)
                {
                    if (_State == RecorderControler.StateRecorder.IPState_Ok)
                    {
                        if (m_sourceControler.IsRecorderOpen(_SourceItem))
                        {
                            view.setIconRecorderAssignedArea(IpdImages.ipdImage.ImageList16x16.Images[10]);
                        }
                        else
                        {
                            view.setIconRecorderAssignedArea(IpdImages.ipdImage.ImageList32x32.Images[80]);
                        }

                        m_IsRecorderReady = true;
                    }
                    else
                    {
                        if (m_sourceControler.IsRecorderOpen(_SourceItem))
                        {
                            view.setIconRecorderAssignedArea(IpdImages.ipdImage.ImageList32x32.Images[36]);
                        }
                        else
                        {
                            view.setIconRecorderAssignedArea(IpdImages.ipdImage.ImageList32x32.Images[81]);
                        }

                        m_IsRecorderReady = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void setPlayerActive(bool _active)
        {
            try
            {
                view.setPlayerActive(_active, false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns the main player's speed as a numerator and denominator. Both are 0 when there is
        /// no player or when reading throws. The catch also assigns both out values, as C# requires
        /// on every path.
        /// </summary>
        public void getCurrentSpeed(out short _SpeedN, out short _SpeedD)
        {
            try
            {
                if (m_PlayerControler != null)
                {
                    _SpeedN = m_PlayerControler.SpeedN;
                    _SpeedD = m_PlayerControler.SpeedD;
                }
                else
                {
                    _SpeedN = 0;
                    _SpeedD = 0;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                _SpeedN = 0;
                _SpeedD = 0;
            }
        }

        public void TrimEnter()
        {
        }

        public void TrimLeave()
        {
        }

        /// <summary>
        /// Changes the configuration, blocks for 250 ms, loads the clip at the given timecode on
        /// the second player, marks the player active, then switches the OSD to regular player
        /// mode. The wait keeps setConfig(true) and the load 250 ms apart.
        /// </summary>
        public void MatchFrame(int _clipID, TimeCode _tc, CIPRemoteConstants.TC_PRIMARY _TcPrimary)
        {
            try
            {
                setConfig(true);
                Thread.Sleep(250);
                m_PlayerControler2.LoadClip(_clipID, _tc, _TcPrimary, true);
                setPlayerActive(true);
                OSDChangeMode(TimeLineConstants.OSDDisplayMode.CPlayerRegulierOSDMode);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reads GPI input status for the main player's machine from the status polling client.
        /// Returns null if that throws, including when there is no main player.
        /// </summary>
        public InfoGPIIns GetGPIIn()
        {
            try
            {
                return (StatusPollingClient.GetInfoGpiIns(m_PlayerControler.MachineID));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return (null);
            }
        }

        /// <summary>
        /// Same as GetGPIIn, for GPI outputs.
        /// </summary>
        public InfoGPIOuts GetGPIOut()
        {
            try
            {
                return (StatusPollingClient.GetInfoGpiOuts(m_PlayerControler.MachineID));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return (null);
            }
        }

        /// <summary>
        /// Runs in order: configuration on, reselect the player's last clip in the view, wait 250
        /// ms, configuration off, then preload the timeline at the given IRQ. The clip is reset
        /// while the configuration is on, and the preload only after it is off.
        /// </summary>
        public void resetPlayerClipAndTimeLine(uint _irq)
        {
            try
            {
                setConfig(true);
                view.setPlayerLastClip();
                Thread.Sleep(250);
                setConfig(false);
                PreloadTimeLine(_irq);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Drops the request when the mode equals the last one stored. m_lastOSDMode is updated
        /// before the null checks and before the send. If the channel info is missing or the send
        /// throws, a retry with the same mode is therefore dropped too.
        /// </summary>
        public void OSDChangeMode(TimeLineConstants.OSDDisplayMode _mode)
        {
            try
            {
                if (_mode == m_lastOSDMode)
                {
                    return;
                }

                m_lastOSDMode = _mode;

                if ((m_PlayerControler != null) && (m_PlayerControler.CurrentChannelInfo != null))
                {
                    LsmSerialNum lsanum = new LsmSerialNum(model.LsmSerialNumber);
                    uint ticket = 0;
                    // Blocks the caller for 250 ms before the command is sent.
                    Thread.Sleep(250);
                    if (m_PlayerControler.CurrentChannelInfo == null)
                    {
                        Thread.Sleep(250);
                    }
                    // The mode is sent as its byte value, with 1 and false in the same leading
                    // positions as the other MulticamTimeLineCommand calls here, addressed by the
                    // machine ID looked up from the model's serial number.
                    m_ipdconnection.pAVSP.MulticamTimeLineCommand.OSDDisplayMode(
                        m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)1, false, lsanum,
                        model.InstanceNumber, (byte)m_PlayerControler.CurrentChannelInfo.ChannelIndex, (byte)_mode,
                        out ticket);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Unlike OSDChangeMode, the In, Out, clear and on-air OSD commands go through
        /// IpClientTimeLineCommand. They are addressed by the synchro number that manages the
        /// model's LSM rather than by machine ID, and they carry the current user ID. When that
        /// number cannot be found, an error is logged and nothing is sent. Otherwise the caller
        /// blocks for 125 ms before the send.
        /// </summary>
        public void OSDSetIn(uint _irqIn)
        {
            try
            {
                if ((m_PlayerControler != null) && (m_PlayerControler.CurrentChannelInfo != null))
                {
                    uint numSynchro = 0;
                    LsmSerialNum lsanum = new LsmSerialNum(model.LsmSerialNumber);
                    uint ticket = 0;

                    if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber,
                        out numSynchro))
                    {
                        Thread.Sleep(125);
                        m_ipdconnection.pAVSP.IpClientTimeLineCommand.OSDSetIn(numSynchro, (byte)4, false, lsanum,
                            model.InstanceNumber, (byte)m_PlayerControler.CurrentChannelInfo.ChannelIndex, _irqIn,
                            CUserManager.UserManager.UserID, out ticket);
                    }
                    else
                    {
                        CLog.Log.AddError(model.LogType, "OSDSetIn - Error while GetNumRoutageSynchroDBManagingThisLsm");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same lookup, delay and addressing as OSDSetIn, sending the out IRQ for the main player's
        /// channel index.
        /// </summary>
        public void OSDSetOut(uint _irqOut)
        {
            try
            {
                if ((m_PlayerControler != null) && (m_PlayerControler.CurrentChannelInfo != null))
                {
                    uint numSynchro = 0;
                    LsmSerialNum lsanum = new LsmSerialNum(model.LsmSerialNumber);
                    uint ticket = 0;

                    if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber,
                        out numSynchro))
                    {
                        Thread.Sleep(125);
                        m_ipdconnection.pAVSP.IpClientTimeLineCommand.OSDSetOut(numSynchro, (byte)4, false, lsanum,
                            model.InstanceNumber, (byte)m_PlayerControler.CurrentChannelInfo.ChannelIndex, _irqOut,
                            CUserManager.UserManager.UserID, out ticket);
                    }
                    else
                    {
                        CLog.Log.AddError(model.LogType, "OSDSetOut - Error while GetNumRoutageSynchroDBManagingThisLsm");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same lookup, delay and addressing as OSDSetIn, with no IRQ. In and out are cleared by
        /// one command.
        /// </summary>
        public void OSDClearInOut()
        {
            try
            {
                if ((m_PlayerControler != null) && (m_PlayerControler.CurrentChannelInfo != null))
                {
                    uint numSynchro = 0;
                    LsmSerialNum lsanum = new LsmSerialNum(model.LsmSerialNumber);
                    uint ticket = 0;

                    if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber,
                        out numSynchro))
                    {
                        Thread.Sleep(125);
                        m_ipdconnection.pAVSP.IpClientTimeLineCommand.OSDClearInOut(numSynchro, (byte)4, false, lsanum,
                            model.InstanceNumber, (byte)m_PlayerControler.CurrentChannelInfo.ChannelIndex,
                            CUserManager.UserManager.UserID, out ticket);
                    }
                    else
                    {
                        CLog.Log.AddError(model.LogType,
                            "OSDClearInOut - Error while GetNumRoutageSynchroDBManagingThisLsm");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same lookup and delay as OSDSetIn. The flag is converted to byte 1 or 0, and no channel
        /// index is sent, but the main player must still have channel info or nothing goes out.
        /// </summary>
        public void OSDOnAir(bool _onAir)
        {
            try
            {
                if ((m_PlayerControler != null) && (m_PlayerControler.CurrentChannelInfo != null))
                {
                    uint numSynchro = 0;
                    LsmSerialNum lsanum = new LsmSerialNum(model.LsmSerialNumber);
                    uint ticket = 0;

                    if (SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(model.LsmSerialNumber,
                        out numSynchro))
                    {
                        Thread.Sleep(125);
                        m_ipdconnection.pAVSP.IpClientTimeLineCommand.OSDOnAir(numSynchro, (byte)4, false, lsanum,
                            model.InstanceNumber, Convert.ToByte(_onAir), CUserManager.UserManager.UserID,
                            out ticket);
                    }
                    else
                    {
                        CLog.Log.AddError(model.LogType, "OSDOnAir - Error while GetNumRoutageSynchroDBManagingThisLsm");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The track value is passed through unchanged, and the muted byte is 0x02 when muting and
        /// 0 otherwise. Unlike the other multicam commands here, no instance number is sent.
        /// </summary>
        public void MuteTrack(bool _muted, short _tracks)
        {
            try
            {
                if ((m_PlayerControler != null) && (m_PlayerControler.CurrentChannelInfo != null))
                {
                    LsmSerialNum lsanum = new LsmSerialNum(model.LsmSerialNumber);
                    uint ticket = 0;
                    byte muted = 0;
                    if (_muted)
                    {
                        muted = 0x02;
                    }

                    m_ipdconnection.pAVSP.MulticamTimeLineCommand.MuteTrack(
                        m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)1, false,
                        lsanum, (byte)m_PlayerControler.CurrentChannelInfo.ChannelIndex, _tracks, muted,
                        out ticket);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same as SetState with the error message type.
        /// </summary>
        public void SetError(string _msg)
        {
            try
            {
                view.setState(_msg, UserMessageType.uMessageError);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void SetState(string _msg, UserMessageType _type)
        {
            try
            {
                view.setState(_msg, _type);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shows the second player's current timecode in the view's player timecode area.
        /// </summary>
        public void RefreshPausedPlayerTC()
        {
            try
            {
                view.SetCurrentPlayerTimeCode(m_PlayerControler2.Tc);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Uses the editor's now-line timecode as the position.
        /// </summary>
        public void RefreshPausedTimelineTC()
        {
            RefreshPausedTimelineTC(m_TLEController.GetNowLineTC());
        }

        /// <summary>
        /// Converts a timeline position to the source timecode of the element on the first selected
        /// track at that position: the element's TCIn moved forward by the IRQ distance from the
        /// element's start. Example: element IRQIn 1000 and the position at IRQ 1060 gives TCIn
        /// advanced by 60. When no element lies there, the view is left unchanged.
        /// </summary>
        public void RefreshPausedTimelineTC(TimeCode _tc)
        {
            try
            {
                TimelineElem elem = m_TLEController.GetElemFromFirstSelectedTrackAtTc(_tc);

                if (elem != null)
                {
                    m_TLEController.GetMarkInIRQ();
                    TimeCode tc = elem.TCIn.Value + (long)(_tc.ToIRQ() - elem.IRQIn.Value);
                    view.SetCurrentTimelineTimeCode(tc);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion IChannelView

        /// <summary>
        /// Collects the serial number of each LSM storage record, ignoring user rights. Returns an
        /// empty list when there are no records or the lookup throws, so it never returns null.
        /// Order and duplicates follow the channel manager's list.
        /// </summary>
        public System.Collections.Generic.List<int> GetAvailableSerailNums()
        {

            List<int> serialNums = new List<int>();
            try
            {
                List<Storage> available_streams = m_channelMgr.getAllLsmRecordsWithoutUserRights();
                if (available_streams != null && available_streams.Count > 0)
                {
                    foreach (Storage st in available_streams)
                    {
                        serialNums.Add(st.SerialNumber.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return serialNums;
        }

        /// <summary>
        /// Returns false when there is no connection object or reading its state throws.
        /// </summary>
        public bool isConnectedToAVSP()
        {
            try
            {
                if (m_ipdconnection != null)
                {
                    return m_ipdconnection.IsConnectedToAVSP;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return (false);
        }

        public void setFocus()
        {
            view.Focus();
            m_TLEController.setFocus();
        }

        /// <summary>
        /// Enables or disables the channel and recorder context menus together.
        /// </summary>
        public void enableChannelsMenu(bool _enable)
        {
            view.enableCMChannels(_enable);
            view.enableCMRecorders(_enable);
        }

        /// <summary>
        /// Acts only when the clip of the current element in the view's first timeline player loads
        /// and is not a train clip; otherwise _elem is left as it is. The element gets that clip's
        /// source Louth ID. Its TCIn and TCOut are shifted by the element's source timecode minus
        /// its clip limit in, using the TOD source timecode when the transmitted type is TOD and
        /// the user timecode otherwise. Example: source 10:00:05:00 with limit in 10:00:00:00
        /// shifts both points by five seconds.
        /// </summary>
        public void setTrainLouthId(TimelineElem _elem)
        {
            try
            {
                Clip clip = new Clip();
                clip.IPClipID.Value = view.timeLinePlayer1.CurrentElement.ClipID.Value;
                if ((clip.LoadFromDBEx(false)) && clip.IsTrain == false)
                {
                    _elem.ClipLouthID.Value = clip.SourceLouthID.Value;

                    TimeCode tc_offset;
                    if (_elem.TcTypeTransmitted.Value == CIPRemoteConstants.TC_PRIMARY.TYPE_TCTOD)
                    {
                        tc_offset = TimeCode.SubTimeCode(_elem.TCSourceTOD.Value, _elem.ClipLimitIn.Value);
                    }
                    else
                    {
                        tc_offset = TimeCode.SubTimeCode(_elem.TCSourceUSR.Value, _elem.ClipLimitIn.Value);
                    }

                    _elem.TCIn.Value = TimeCode.AddTimeCode(_elem.TCIn.Value, tc_offset);
                    _elem.TCOut.Value = TimeCode.AddTimeCode(_elem.TCOut.Value, tc_offset);
                    _elem.UseClipName.Value = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void SynchronizeElems(List<TimelineElem> _elems, string _guid)
        {
            try
            {
                TimeLineDBManager.TimeLineDBMgr.SynchronizeElems(_elems, _guid);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns -1 when the ganged-asset lookup throws. Any other value comes from MagicManager
        /// unchanged.
        /// </summary>
        public int GetAssetItemIDFromAssetID(int _PrimaryKey, CIPRemoteConstants.Mode _mode, CIPRemoteConstants.Role _role, CIPRemoteConstants.AssetItemType _type)
        {
            int id = -1;
            try
            {
                id = MagicManager.GangedAssets.GetAssetItemIDFromAssetID(_PrimaryKey, _mode, _role, _type);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return id;
        }

        public bool isPlayerActive()
        {
            return view.isPlayerActive();
        }

        /// <summary>
        /// Switches shortcuts on the static matrix instance rather than on anything held by this
        /// controller.
        /// </summary>
        public void enableShortcuts(bool _enable)
        {
            try
            {
                if (_enable)
                {
                    RenlaNix.StaticMatrixFunction.matrix.ActivateShortcut();
                }
                else
                {
                    RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Writes the new label for every listed element to the remote database in one call.
        /// </summary>
        public void renameElems(List<int> _ids, string _label)
        {
            try
            {
                TimeLineDBManager.TimeLineDBMgr.updateElemLabel(_ids, _label, m_ipdconnection.pIpRemoteDb);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public int getSerialNumber()
        {
            return model.LsmSerialNumber;
        }

        #endregion TleDataClasses.ITimeLineController


        public void setConvertPlaylistTicket(uint _ticket)
        {
            m_ticketConvertPlaylist = _ticket;
        }

        /// <summary>
        /// Reads the primary timecode from the second player's info. There is no try block here, so
        /// any failure reaches the caller.
        /// </summary>
        public TimeCode getPlayerCurrentTc()
        {
            return m_PlayerControler2.InfoPlayer.Tc.Value.PrimaryTc;
        }

        /// <summary>
        /// Reads straight from the editor controller's mode manager, as IsReplaceMode does.
        /// </summary>
        public bool IsEditMode
        {
            get { return m_TLEController.TleModeManager.IsEditMode; }
        }

        public bool IsReplaceMode
        {
            get { return m_TLEController.TleModeManager.IsReplaceMode; }
        }

        public void SelectBlock(TleBlock _block)
        {
        }

        public void UnselectBlock(TleBlock _block)
        {
        }

        public Bitmap GetThumbnail(TleBlock _block)
        {
            return null;
        }

        public AE_UserMarks getUserMark(uint _irqIn, byte _type)
        {
            return null;
        }

        public List<AE_UserMarks> getUserMarks()
        {
            return null;
        }

        public void OffsetAllUserMarks(uint _irqIn, int _offset)
        {
            //nothing to do.
        }

        public void deleteUserMarkBetweenInOut(uint _irqIN, uint _irqOUT)
        {
            //nothing to do
        }
    }
}
