/*
 * Sends transport, edit-limit and list-loading commands for one player, each through the player
 * object m_Player. Play commands pass a readiness and transport-lock gate and are clamped to the
 * user's MaxBrowseSpeed. Speeds come either as a percentage, converted to a fraction over
 * SPEED_DENOMI, or as a numerator/denominator pair, turned back into a percentage for the check.
 * The edit-limit methods keep the m_EditIn/m_EditOut flags and the backed-up limit bounds in step
 * with what is last sent through SetLimit. The load methods decide whether a playlist or timeline
 * may be loaded, then recue, jump or preload. Almost every method catches and logs its exceptions
 * instead of passing them to the caller.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;

using IpdDataObject;
using CIpRemoteDb;
using CIpRemoteCom;
using DragDropManager;
using ErrorManager;
using RenlaNix;
using Settings;
using ScreenManager;
using UserManager;
using ChannelManager;
using EdlManager;
using LoggingManager;
using PlaylistControler;
using MonitoringManager;
using Log;

namespace PlayerControler
{
    public partial class CPlayerControler : IMonitorable
    {
        #region Methodes publiques

        /// <summary>
        /// Percentage overload, where 100 is normal speed and the sign gives the direction; it is
        /// converted below to a fraction over SPEED_DENOMI before reaching m_Player.
        /// </summary>
        public void Play(short _Speed, bool _HiPriority, bool _EditMode, bool _IsPlayVar)
        {
            try
            {
                if (IsPlayerReady && !IsTransportCommandLocked)
                {
                    // While a playlist element with a positive ID is rolling and the field has
                    // reached VideoBorneOut - 1, the command is dropped. For example, with
                    // VideoBorneOut 1000, any field of 999 or more returns here.
                    if (StatePlayer == enumStatePlayer.ROLL && CurrentPlaylistElem != null && CurrentPlaylistElem.ID.Value > 0 && InfoPlayer.Field.Value >= (CurrentPlaylistElem.VideoBorneOut.Value - 1))
                        return;

                    // Keeps the sign and caps the size at MaxBrowseSpeed. With MaxBrowseSpeed 200,
                    // 350 becomes 200 and -400 becomes -200. Zero takes the else branch and stays
                    // 0 unless MaxBrowseSpeed is negative.
                    if (_Speed > 0)
                    {
                        if (CUserManager.UserManager.MaxBrowseSpeed < (int)_Speed) _Speed = (short)CUserManager.UserManager.MaxBrowseSpeed;
                    }
                    else
                    {
                        if (CUserManager.UserManager.MaxBrowseSpeed < -(int)_Speed) _Speed = (short)(-CUserManager.UserManager.MaxBrowseSpeed);
                    }

                    ushort _SpeedD = (ushort)CIPRemoteConstants.SPEED_DENOMI;
                    // SPEED_DENOMI / 100 is an integer division done first, so the numerator is
                    // the percentage times that quotient. A denominator of 1000 turns 150 into
                    // 1500/1000.
                    short _SpeedN = (short)(_Speed * ((int)_SpeedD / 100));

                    // At normal speed (numerator equal to denominator), a high-priority request on
                    // a lo-res player that is at another non-zero speed first sends a non-priority
                    // Play. The high-priority Play below then follows it.
                    if (_SpeedN == _SpeedD)
                    {
                        if (_HiPriority && IsLoResPlayer && m_Player.InfoPlayer.SpeedD != m_Player.InfoPlayer.SpeedN && m_Player.InfoPlayer.SpeedN != 0)
                            m_Player.Play(_SpeedN, _SpeedD, false, _IsPlayVar);
                    }
                    // Sent in every case that passes the gate, including after the extra command
                    // above.
                    m_Player.Play(_SpeedN, _SpeedD, _HiPriority, _IsPlayVar);
                }
            }
            catch (Exception _e)
            {
                // Errors are only logged, so callers get no sign that the command failed.
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void PlayBetweenMarks()
        {
            try
            {
                if (IsPlayerReady && !IsTransportCommandLocked)
                {
                    m_Player.PlayBetweenMarks();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Short form: high priority is assumed.
        /// </summary>
        public void Play(short _SpeedN, ushort _SpeedD)
        {
            try
            {
                Play(_SpeedN, _SpeedD, true);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void Play(short _SpeedN, ushort _SpeedD, bool _HiPriority)
        {
            try
            {
                // The edit-mode flag is taken as the opposite of the priority flag.
                Play(_SpeedN, _SpeedD, _HiPriority, !_HiPriority);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void Play(short _SpeedN, ushort _SpeedD, bool _HiPriority, bool _EditMode)
        {
            try
            {
                // _EditMode is passed on, together with _IsPlayVar = false.
                Play(_SpeedN, _SpeedD, _HiPriority, _EditMode, false);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void Play(short _SpeedN, ushort _SpeedD, bool _HiPriority, bool _EditMode, bool _IsPlayVar)
        {
            // Defaults _checkLimit to true.
            Play(_SpeedN, _SpeedD, _HiPriority, _EditMode, _IsPlayVar, true);
        }

        public void Play(short _SpeedN, ushort _SpeedD, bool _HiPriority, bool _EditMode, bool _IsPlayVar, bool _checkLimit)
        {
            // Defaults the wheel mode to NONE.
            Play(_SpeedN, _SpeedD, _HiPriority, _EditMode, _IsPlayVar, _checkLimit, CIPRemoteConstants.RemoteBWheelMode.NONE);
        }

        /// <summary>
        /// Main fraction overload. It rebuilds a percentage only to compare against MaxBrowseSpeed,
        /// and the unclamped pair goes to m_Player unchanged.
        /// </summary>
        public void Play(short _SpeedN, ushort _SpeedD, bool _HiPriority, bool _EditMode, bool _IsPlayVar, bool _checkLimit, CIPRemoteConstants.RemoteBWheelMode _WheelMode)
        {
            try
            {
                if (IsPlayerReady && !IsTransportCommandLocked)
                {
                    if (StatePlayer == enumStatePlayer.ROLL && CurrentPlaylistElem != null && CurrentPlaylistElem.ID.Value > 0 && InfoPlayer.Field.Value >= (CurrentPlaylistElem.VideoBorneOut.Value - 1))
                        return;

                    // Integer percentage. For example 3/2 gives 150 and -1/4 gives -25. A zero
                    // _SpeedD throws here and the error is only logged.
                    int playerSpeed = _SpeedN * 100 / _SpeedD;
                    if (playerSpeed > 0)
                    {
                        if (CUserManager.UserManager.MaxBrowseSpeed < playerSpeed)
                        {
                            // When over the limit, the request is replaced by a call with the
                            // clamped percentage and the high-priority flag only. _IsPlayVar,
                            // _checkLimit and _WheelMode are not passed on from this branch.
                            Play((short)CUserManager.UserManager.MaxBrowseSpeed, _HiPriority);
                            return;
                        }
                    }
                    else
                    {
                        if (CUserManager.UserManager.MaxBrowseSpeed < -playerSpeed)
                        {
                            Play((short)(- CUserManager.UserManager.MaxBrowseSpeed), _HiPriority);
                            return;
                        }
                    }
                    m_Player.Play(_SpeedN, _SpeedD, _HiPriority, _IsPlayVar, _checkLimit, _WheelMode);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Plays at the user's stored variable speed, sent as a high-priority play-var command.
        /// </summary>
        public void PlayVar()
        {
            try
            {
                if (IsPlayerReady && !IsTransportCommandLocked)
                {
                    VarSpeed varSpeed = new VarSpeed(100, 3);
                    // varSpeed starts as VarSpeed(100, 3), and GetUserSetting fills it by ref.
                    CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.SETTING_VARSPEED, ref varSpeed);
                    // Fraction to percentage: a numerator of 1 over a denominator of 2 gives 50. A
                    // zero denominator throws and is logged by the catch below.
                    short speed = (short)(varSpeed.Numerator * 100 / varSpeed.Denominator);
                    if (speed > 0)
                    {
                        if (CUserManager.UserManager.MaxBrowseSpeed < speed) speed = (short)CUserManager.UserManager.MaxBrowseSpeed;
                    }
                    else
                    {
                        if (CUserManager.UserManager.MaxBrowseSpeed < -speed) speed = (short)(-CUserManager.UserManager.MaxBrowseSpeed);
                    }

                    // Goes through the percentage overload, which clamps again and applies the
                    // ROLL end-of-element guard.
                    Play(speed, true, true, true);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Asks the user for an on-air speed in a modal CustomSpeed dialog and plays at it. The
        /// dialog is shown only when the lock and rights checks allow it; any other case reports
        /// one specific error to the parent form.
        /// </summary>
        public void ChangeOnAirSpeed()
        {
            short speed = 300;
            CustomSpeed customForm = null;
            Control parentForm = null;
            string pgm;
            bool editable = false;

            try
            {
                customForm = new CustomSpeed();
                // A value of -1 or less means no speed has been chosen yet, so the dialog keeps
                // its own initial value.
                if (m_LastValueForOnAirSpeed > -1) customForm.SetInitialValue = (short)m_LastValueForOnAirSpeed;
                customForm.SetMaxValue = 300;
                customForm.StartPosition = FormStartPosition.Manual;
                // Parent form lookup order: GetParentForm, then the playlist view's parent form
                // when the channel view is a CPlaylistControler, and finally FormMatrix if that
                // result is null.
                parentForm = GetParentForm();

                if (m_ChannelView is CPlaylistControler)
                {
                    parentForm = ((CPlaylistControler)m_ChannelView).View.ParentForm;
                }

                if (parentForm == null)
                    parentForm = StaticMatrixFunction.FormMatrix;

                ScreenManager.ScreenManager.SetFormLocation(customForm, parentForm);
                if (IsLinkedToPGM && IsPlayerReady)
                {
                    pgm = CurrentChannelInfo.ChannelName;
                    // A lo-res player skips all lock checks and can always be edited.
                    if (IsLoResPlayer)
                    {
                        editable = true;
                    }
                    else
                    {
                        // The checks run in this order: Idle lock, control rights, another
                        // controller holding control, full or partial lock, timeline lock, AB-roll
                        // lock. Only a lock type that passes all of them makes the dialog
                        // editable.
                        if (m_LockType != LockType.Idle)
                        {
                            if (CurrentChannelInfo.CanIControl)
                            {
                                if (m_LockType == LockType.SecondaryControllerLock || HasControl == false)
                                {
                                    CErrorManager.ErrorManager.AddError(parentForm, "CHANGE_ONAIR_SPEED_ERROR_CHANNELCTRLBYANOTHERDEVICE", pgm);
                                }
                                else
                                {
                                    if (m_LockType == LockType.FullLock || m_LockType == LockType.PartialLock)
                                    {
                                        CErrorManager.ErrorManager.AddError(parentForm, "CHANGE_ONAIR_SPEED_ERROR_CHANNELISLOCKED", pgm);
                                    }
                                    else
                                    {
                                        if (m_LockType == LockType.TimelineLock)
                                        {
                                            // The timeline lock gets a different error depending
                                            // on whether IsTimeLine is 0.
                                            if (m_Player.InfoPlayer.IsTimeLine.Value == 0)
                                                CErrorManager.ErrorManager.AddError(parentForm, "CHANGE_ONAIR_SPEED_ERROR_LOCKTIMELINE", pgm);
                                            else
                                                CErrorManager.ErrorManager.AddError(parentForm, "CHANGE_ONAIR_SPEED_ERROR_TIMELINELOADED", pgm);
                                        }
                                        else
                                        {
                                            if (m_LockType == LockType.AbRollLock)
                                            {
                                                CErrorManager.ErrorManager.AddError(parentForm, "CHANGE_ONAIR_SPEED_ERROR_ABROLLMODE", pgm);
                                            }
                                            else
                                            {
                                                editable = true;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                CErrorManager.ErrorManager.AddError(parentForm, "CHANGE_ONAIR_SPEED_ERROR_NORIGHT", pgm);
                            }
                        }
                        else
                        {
                            CErrorManager.ErrorManager.AddError(parentForm, "CHANGE_ONAIR_SPEED_ERROR_IDLE", pgm);
                        }
                    }
                }
                else
                {
                    CErrorManager.ErrorManager.AddError(parentForm, "CHANGE_ONAIR_SPEED_ERROR_NOTLINKED");
                }

                if (editable)
                {
                    DialogResult result = customForm.ShowDialog(parentForm);
                    // Speed is read whatever the result, but it is stored and played only when the
                    // dialog returns OK.
                    speed = customForm.Speed;
                    if (result == DialogResult.OK)
                    {
                        // Kept so the next dialog opens with this value.
                        m_LastValueForOnAirSpeed = speed;
                        Play(speed, true, true, true);
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                // The form is disposed on every path, including when the dialog was never shown.
                if (customForm != null)
                    customForm.Dispose();
                // Separate try so that a failure while queuing ActivateViewPlayer cannot escape
                // the finally block.
                try
                {
                    StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(m_ChannelView.ActivateViewPlayer));
                }
                catch (Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }
        }

        /// <summary>
        /// Recomputes the in/out edit state from the playback timecode and sends Limit bounds to
        /// the player. It returns true only when SetLimit was sent; for train assets and in
        /// clip-list mode it returns false.
        /// </summary>
        public bool ChangeClipLimitInPlay(bool _Forward, bool _EditMode)
        {
            bool rVal = false;
            try
            {
                // The edit-out zone below starts this many frames before TCOut: 1 normally, 2 on a
                // lo-res player.
                int pseudoFrame = 1;
                if (IsLoResPlayer)
                {
                    pseudoFrame = 2;
                }

                m_OldEditMode = _EditMode;
                InfoPlayer infoPlay = m_Player.InfoPlayer;
                // Refreshes m_EditIn/m_EditOut from the player's current limits before they are
                // compared and overwritten.
                CheckLimit(infoPlay);

                if (m_Player.CurrentAssetItem.IsTrain == false && m_IsClipListMode == false)
                {
                    bool newEditIn = false;
                    bool newEditOut = false;

                    if (_EditMode == true)
                    {
                        // In edit mode both sides are opened regardless of the timecode.
                        newEditIn = true;
                        newEditOut = true;
                    }
                    else
                    {
                        //Regle pour passer en edit out (normal TCOut <= TC < LIMITOut)
                        if (infoPlay.Tc.Value.PrimaryTc.Value >= m_Player.CurrentAsset.TCOut.Value - pseudoFrame && infoPlay.Tc.Value.PrimaryTc.Value <= m_Player.CurrentAsset.LimitOut.Value)
                        {
                            // With TCOut 500 and pseudoFrame 2, TC 498 and 499 set edit-out, TC
                            // 500 sets it only when moving forward, and TC 501 up to LimitOut sets
                            // it too.
                            if (infoPlay.Tc.Value.PrimaryTc.Value == m_Player.CurrentAsset.TCOut.Value)
                            {
                                if (_Forward)
                                    newEditOut = true;
                                else
                                    newEditOut = false;
                            }
                            else
                                ///TCOut < TC <= TCLimit
                                newEditOut = true;
                        }

                        //Regle pour passer en edit in (normal TCIn >= TC > LimitIn)
                        if (infoPlay.Tc.Value.PrimaryTc.Value <= m_Player.CurrentAsset.TCIn.Value && infoPlay.Tc.Value.PrimaryTc.Value >= m_Player.CurrentAsset.LimitIn.Value)
                        {
                            // Mirror of the out rule. TC between LimitIn and TCIn - 1 sets
                            // edit-in, and TC equal to TCIn sets it only when moving backward.
                            if (infoPlay.Tc.Value.PrimaryTc.Value == m_Player.CurrentAsset.TCIn.Value)
                            {
                                if (_Forward)
                                    newEditIn = false;
                                else
                                    newEditIn = true;
                            }
                            else
                                ///TCIn > TC >= TCLimit
                                newEditIn = true;
                        }
                    }
                    
                    byte borneType = Convert.ToByte(CIPRemoteConstants.BorneType.Limit);
                    // A side that is not in edit falls back to its backed-up bound. A side in edit
                    // uses the asset item's Protect bound instead.
                    uint borneIn = m_BorneInBackUp;
                    uint borneOut = m_BorneOutBackUp;

                    if (newEditIn == true)
                        borneIn = Convert.ToUInt32(m_Player.CurrentAssetItem.ProtectIn.Value);
                    if (m_EditIn != newEditIn)
                    {
                        m_EditIn = newEditIn;
                    }
                        
                    if (newEditOut == true)
                        borneOut = Convert.ToUInt32(m_Player.CurrentAssetItem.ProtectOut.Value);
                    if (m_EditOut != newEditOut)
                    {
                        m_EditOut = newEditOut;
                    }
                    
                    // Both bounds are always sent together under the Limit type, even when neither
                    // flag changed.
                    m_Player.SetLimit(borneType, borneIn, borneOut, _EditMode);

                    rVal = true;
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return rVal;
        }

        /// <summary>
        /// Sets the edit flags to the requested values and sends bounds only for a real change; it
        /// returns false when nothing changes.
        /// </summary>
        public bool ChangeClipLimit(bool _EditIn, bool _EditOut)
        {
            bool rVal = false;
            try
            {
                InfoPlayer infoPlay = m_Player.InfoPlayer;
                // The comparison below is made against flags just refreshed from the player, not
                // against older cached values.
                CheckLimit(infoPlay);

                if (m_Player.CurrentAssetItem.IsTrain == false && m_IsClipListMode == false)
                {
                    if (m_EditIn != _EditIn || m_EditOut != _EditOut)
                    {
                        // Outside the TCIn..TCOut range only a request with both sides in edit
                        // goes through. Any request that leaves a side out returns false with no
                        // change.
                        if (infoPlay.Tc.Value.PrimaryTc.Value > m_Player.CurrentAsset.TCOut.Value || infoPlay.Tc.Value.PrimaryTc.Value < m_Player.CurrentAsset.TCIn.Value)
                            if (_EditIn == false || _EditOut == false)
                                return rVal;

                        // Starts as Protect with both bounds at 0. Turning a side off switches the
                        // whole command to Limit and restores that side's backup, while a side
                        // that is not turned off stays 0.
                        byte borneType = Convert.ToByte(CIPRemoteConstants.BorneType.Protect);
                        uint borneIn = 0;
                        uint borneOut = 0;

                        if (m_EditIn != _EditIn)
                        {
                            if (_EditIn == false)
                            {
                                borneType = Convert.ToByte(CIPRemoteConstants.BorneType.Limit);
                                borneIn = m_BorneInBackUp;
                            }
                            m_EditIn = _EditIn;
                        }

                        if (m_EditOut != _EditOut)
                        {
                            if (_EditOut == false)
                            {
                                borneType = Convert.ToByte(CIPRemoteConstants.BorneType.Limit);
                                borneOut = m_BorneOutBackUp;
                            }
                            m_EditOut = _EditOut;
                        }

                        // SetLimit is skipped when the asset's limits equal its TCIn and TCOut on
                        // both sides. The flags above are still updated and the method still
                        // returns true.
                        if (m_Player.CurrentAsset.LimitIn.Value != m_Player.CurrentAsset.TCIn.Value || m_Player.CurrentAsset.LimitOut.Value != m_Player.CurrentAsset.TCOut.Value)
                        {
                            // The last bounds sent are recorded only when SetLimit is actually
                            // called.
                            m_LastSetLimitBorneIn = borneIn;
                            m_LastSetLimitBorneOut = borneOut;
                            m_Player.SetLimit(borneType, borneIn, borneOut);
                        }

                        rVal = true;
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return rVal;
        }

        /// <summary>
        /// A side counts as in edit when the player's limit lies past the asset item's bound:
        /// LimitIn below BorneIn, or LimitOut above BorneOut. A null InfoPlayer leaves both flags
        /// unchanged.
        /// </summary>
        private void CheckLimit(InfoPlayer _CurrentInfoPlay)
        {
            try
            {
                if (_CurrentInfoPlay != null)
                {
                    if (_CurrentInfoPlay.LimitIn >= m_Player.CurrentAssetItem.BorneIn.Value)
                    {
                        m_EditIn = false;
                    }
                    else
                    {
                        m_EditIn = true;
                    }

                    if (_CurrentInfoPlay.LimitOut <= m_Player.CurrentAssetItem.BorneOut.Value)
                    {
                        m_EditOut = false;
                    }
                    else
                    {
                        m_EditOut = true;
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Refuses only when the same playlist is already loaded and the player is not PLAY_IDLE.
        /// The ID is taken from the current element if there is one, otherwise from
        /// m_PlaylistLoadedID, and -1 means nothing is loaded. An exception makes the result false.
        /// </summary>
        public bool CanILoadThePlayList(int _PlaylistID)
        {
            bool rVal = false;
            CIpRemoteDb.CIpRemoteDb remoteDB = null;
            try
            {
                remoteDB = new CIpRemoteDb.CIpRemoteDb("PlayerControler - CanILoadThePlayList", m_LogType);
                if (this.m_Player.CurrentPlaylistElem != null)
                {
                    if (this.m_Player.CurrentPlaylistElem.PlaylistItemID.Value != -1 && this.m_Player.CurrentPlaylistElem.PlaylistItemID.Value == _PlaylistID && this.m_Player.StatePlayer != enumStatePlayer.PLAY_IDLE)
                        return false;
                    else
                        return true;
                }
                else
                {

                    if (m_PlaylistLoadedID != -1 && m_PlaylistLoadedID == _PlaylistID && m_Player.StatePlayer != enumStatePlayer.PLAY_IDLE)
                        return false;
                    else
                        return true;
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                if (remoteDB != null)
                {
                    remoteDB.Destroy();
                    remoteDB = null;
                }
            }
            return rVal;
        }

        /// <summary>
        /// Hands the load to the channel view's playlist link, only when the player is ready and
        /// playlist preload is not locked.
        /// </summary>
        public void LoadPlayList(int _PlaylistItemID)
        {
            try
            {
                if (IsPlayerReady && IsPreloadPlaylistLocked == false)
                {
                    m_ChannelView.LinkToPlaylistFromPlayerControler(_PlaylistItemID);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void LoadPlayList(int _PlaylistItemID, int pos)
        {
            try
            {
                // If the channel is synchronized and this playlist is already current, it is
                // recued. Otherwise it loads from the playlist's first element.
                if (ChannelSynchronized() && _PlaylistItemID == CurrentPlaylistElem.PlaylistItemID.Value)
                    RecuePlaylist();
                else
                    LoadPlayList(_PlaylistItemID, (PlaylistCtrlPlaylistElem)CPlaylistControler.GetFirstElemOfPl(_PlaylistItemID));
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void LoadPlayList(int _PlaylistItemID, bool _InPlay)
        {
            try
            {
                // Same choice as the overload above, but with the caller's _InPlay and without
                // forcing a preload.
                if (ChannelSynchronized() && _PlaylistItemID == CurrentPlaylistElem.PlaylistItemID.Value)
                    RecuePlaylist();
                else
                    LoadPlayList(_PlaylistItemID, (PlaylistCtrlPlaylistElem)CPlaylistControler.GetFirstElemOfPl(_PlaylistItemID), false, _InPlay);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void LoadPlayList(int _PlaylistItemID, PlaylistCtrlPlaylistElem _elem)
        {
            // Defaults: no forced preload, and in-play is true.
            LoadPlayList(_PlaylistItemID, _elem, false, true);
        }
        public void LoadPlayList(int _PlaylistItemID, PlaylistCtrlPlaylistElem _elem, bool _ForcePreloadEvenIfPLIsAlreadyLoaded, bool _InPlay)
        {
            try
            {
                if (IsPlayerReady && IsPreloadPlaylistLocked == false)
                {
                    // For a playlist that is already current and a forced reload not requested,
                    // position 0 recues and any other position jumps to that element. A forced
                    // reload or a different playlist reloads through m_Player from _elem.
                    if (ChannelSynchronized() && _PlaylistItemID == CurrentPlaylistElem.PlaylistItemID.Value && !_ForcePreloadEvenIfPLIsAlreadyLoaded)
                    {
                        if (_elem.Position.Value == 0)
                            RecuePlaylist();
                        else
                            GotoPlayListElem(_elem);
                    }
                    else
                        m_Player.LoadPlaylist(_elem, _InPlay);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void PreloadPlaylist(PlaylistItem _PlaylistItem, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff,
                                    TimeCode _TC, bool _CueIn, bool _CueOUt, Guid _ElemGuid)
        {
            try
            {
                m_Player.PreloadPlaylist(_PlaylistItem, _position, _field, _modeSwitch2Diff, _modeEdit, _modeDiff, _TC, _CueIn, _CueOUt, _ElemGuid);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void PreloadPlaylist(PlaylistItem _PlaylistItem, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff)
        {
            try
            {
                // Fills in an empty timecode, no cue in or out, and an empty element GUID.
                m_Player.PreloadPlaylist(_PlaylistItem, _position, _field, _modeSwitch2Diff, _modeEdit, _modeDiff, TimeCode.Empty, false, false, Guid.Empty);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void PreloadPlaylist(PlaylistItem _PlaylistItem, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff,
                                    byte _play, short _speedN, ushort _speedD, bool _CueIn, bool _CueOUt, Guid _ElemGuid)
        {
            try
            {
                m_Player.PreloadPlaylist(_PlaylistItem, _position, _field, _modeSwitch2Diff, _modeEdit,
                    _modeDiff, _play, _speedN, _speedD, _CueIn, _CueOUt, _ElemGuid);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void PreloadPlaylist(PlaylistItem _PlaylistItem, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff,
                                    byte _play, short _speedN, ushort _speedD, bool _CueIn, bool _CueOUt, Guid _ElemGuid, TimeCode _tc)
        {
            try
            {
                // Passes a fixed false and the timecode before the cue flags, following the order
                // of this m_Player overload.
                m_Player.PreloadPlaylist(_PlaylistItem, _position, _field, _modeSwitch2Diff, _modeEdit,
                    _modeDiff, _play, _speedN, _speedD, false, _tc, _CueIn, _CueOUt, _ElemGuid);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Decides whether timeline _TLID can be loaded here. It requires a database row owned by
        /// this player's storage serial, a channel that is not ganged, and a usable associated
        /// player. Each refusal except a missing row or an unavailable database reports an error to
        /// the user.
        /// </summary>
        public bool CanILoadTheTimeLine(int _TLID)
        {
            bool rVal = false;
            SqlDataReader dayaReader = null;
            CIpRemoteDb.CIpRemoteDb remoteDB = null;
            string q = string.Empty;

            try
            {
                try
                {
                    try
                    {
                        remoteDB = new CIpRemoteDb.CIpRemoteDb("PlayerControler - CanILoadTheTimeLine", m_LogType);
                        // A timeline that is already loaded is refused at once. The finally block
                        // below still releases the database object.
                        if (m_TimeLineLoadedID != -1 && m_TimeLineLoadedID == _TLID)
                            return false;

                        // When the database status is not 1, the player is not ready or preload is
                        // locked, rVal stays false and no error is shown.
                        if (remoteDB.Status == 1 && IsPlayerReady && this.IsPreloadTimelineLocked == false)
                        {
                            int serialNum;
                            q = "SELECT LsmSerialNum, LsmTimeLineNum FROM TimeLine WHERE ID = @1";
                            if (remoteDB.Select(ref dayaReader, q, _TLID) == TorvoLinReturnCode.General.Default.OK)
                            {
                                if (dayaReader.Read())
                                {
                                    // A null LsmSerialNum is reported as offline, and a serial
                                    // different from PlayerSerialNumber as distant.
                                    if (!dayaReader.IsDBNull(0))
                                    {
                                        serialNum = dayaReader.GetInt32(0);
                                        if (serialNum == this.PlayerSerialNumber)
                                        {
                                            rVal = true;
                                        }
                                        else
                                        {
                                            ErrorManager.CErrorManager.ErrorManager.AddError(this.GetParentForm(), "CONTROLPANEL_ERROR_CANTLOADDISTANTTIMELINE");
                                            CLog.Log.AddError(m_LogType, "TimeLine " + _TLID + " is a distant TimeLine");
                                        }
                                    }
                                    else
                                    {
                                        ErrorManager.CErrorManager.ErrorManager.AddError(this.GetParentForm(), "CONTROLPANEL_ERROR_CANTLOADOFFLINETIMELINE");
                                        CLog.Log.AddError(m_LogType, "TimeLine " + _TLID + " is offline");
                                    }
                                }
                                else
                                    CLog.Log.AddError(m_LogType, "TimeLine " + _TLID + " not found");
                            }
                            // Closed as soon as it has been read. The finally block closes it
                            // again only if this point was not reached.
                            if (dayaReader != null)
                            {
                                dayaReader.Close();
                                dayaReader = null;
                            }
                        }
                    }
                    catch (Exception _e)
                    {
                        CLog.Log.AddException(m_LogType, _e);
                    }
                }
                finally
                {
                    if (dayaReader != null)
                    {
                        dayaReader.Close();
                        dayaReader = null;
                    }                
                    if (remoteDB != null)
                    {
                        remoteDB.Destroy();
                        remoteDB = null;
                    }
                }
                if (rVal && this.CurrentChannelInfo != null)
                {
                    // A channel with a positive MSListID or FillKeyID counts as ganged and cannot
                    // take a timeline.
                    if (this.CurrentChannelInfo.MSListID > 0 || this.CurrentChannelInfo.FillKeyID > 0)
                    {
                        ErrorManager.CErrorManager.ErrorManager.AddError(this.GetParentForm(), "CONTROLPANEL_ERROR_CANTLOADTIMELINEONGANGEDCHANNEL");
                        CLog.Log.AddError(m_LogType, "Can't load timeLine " + _TLID + " on ganged player");
                        rVal = false;
                    }
                }
                if (rVal)
                {
                    // The associated player has number ChannelNum + 1 among both normal and lo-res
                    // players of the same storage. For example, channel 2 looks for player number
                    // 3.
                    int associatedChannel = this.CurrentChannelInfo.ChannelNum + 1;
                    List<PlayerInfo> allLsmPlayers = ChannelManager.CChannelManager.ChannelManager.getPlayersOfAStorage(this.CurrentChannelInfo.LsmSerialNumber);
                    allLsmPlayers.AddRange(ChannelManager.CChannelManager.ChannelManager.GetLoResPlayerofAStorage(this.CurrentChannelInfo.LsmSerialNumber));
                    PlayerInfo ass = allLsmPlayers.Find(delegate(PlayerInfo p)
                    {
                        return p.Num.Value == associatedChannel;
                    });
                    // The associated player must exist, must not be ganged, must not be locked by
                    // another user, and must have no fill-key type. The first failing check sets
                    // the error.
                    if (ass == null)
                    {
                        ErrorManager.CErrorManager.ErrorManager.AddError(this.GetParentForm(), "CONTROLPANEL_ERROR_NOASSOCIATEDPLAYERFORTIMELINE");
                        rVal = false;
                    }
                    else if (ass.MSListID.Value > 0)
                    {
                        ErrorManager.CErrorManager.ErrorManager.AddError(this.GetParentForm(), "CONTROLPANEL_ERROR_ASSOCIATEDPLAYERGANGEDFORTIMELINE");
                        rVal = false;
                    }
                    else if (ass.LockUserID.Value > 0 && ass.LockUserID.Value != CUserManager.UserManager.UserID)
                    {
                        ErrorManager.CErrorManager.ErrorManager.AddError(this.GetParentForm(), "CONTROLPANEL_ERROR_ASSOCIATEDPLAYERLOCKEDFORTIMELINE");
                        rVal = false;
                    }
                    else if (ass.FillKeyType.Value > 0)
                    {
                        ErrorManager.CErrorManager.ErrorManager.AddError(this.GetParentForm(), "CONTROLPANEL_ERROR_ASSOCIATEDPLAYERFILLKEYFORTIMELINE");
                        rVal = false;
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                // Any unexpected failure is treated as a refusal.
                rVal = false;
            }
            return rVal;
        }

        /// <summary>
        /// Preloads a timeline by ID. It makes none of the ganging or associated-player checks of
        /// CanILoadTheTimeLine, only the database, readiness, lock and serial conditions.
        /// </summary>
        public void LoadTimeLine(int _TLID)
        {
            CIpRemoteDb.CIpRemoteDb remoteDB = null;
            SqlDataReader dayaReader = null;
            string q = string.Empty;

            try
            {
                remoteDB = new CIpRemoteDb.CIpRemoteDb("PlayerControler - LoadTimeLine", m_LogType);
                if (remoteDB.Status == 1 && IsPlayerReady && this.IsPreloadTimelineLocked == false)
                {
                    q = "SELECT LsmSerialNum, LsmTimeLineNum FROM TimeLine WHERE ID = @1";
                    if (remoteDB.Select(ref dayaReader, q, _TLID) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // A missing row or a null serial does nothing and gives no message.
                        if (dayaReader.Read() && !dayaReader.IsDBNull(0))
                        {
                            int serialNum = dayaReader.GetInt32(0);
                            // LsmTimeLineNum is read as Int16 and cast to byte for the player.
                            short numTL = dayaReader.GetInt16(1);
                            if (serialNum == this.PlayerSerialNumber)
                            {
                                // Preloads at position 0 and field 0, with modeSwitch2Diff 0 and
                                // 255 for both modeEdit and modeDiff.
                                this.m_Player.PreloadTimeLine((byte)numTL, (ushort)0, (uint)0, (byte)0, (byte)255, (byte)255);
                            }
                        }
                    }
                    if (dayaReader != null)
                    {
                        dayaReader.Close();
                        dayaReader = null;
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                if (dayaReader != null)
                {
                    dayaReader.Close();
                    dayaReader = null;
                }
                if (remoteDB != null)
                {
                    remoteDB.Destroy();
                    remoteDB = null;
                }
            }
        }

        public void PreloadTimeLine(byte _numTL, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff)
        {
            try
            {
                // Forwards unchanged; errors are only logged.
                m_Player.PreloadTimeLine(_numTL, _position, _field, _modeSwitch2Diff, _modeEdit, _modeDiff);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void PreloadTimeLine(byte _numTL, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, byte _play, short _speedN, ushort _speedD)
        {
            try
            {
                // Same as the overload above, with the play flag and fractional speed also
                // forwarded.
                m_Player.PreloadTimeLine(_numTL, _position, _field, _modeSwitch2Diff, _modeEdit, _modeDiff, _play, _speedN, _speedD);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

#endregion
    }
}
