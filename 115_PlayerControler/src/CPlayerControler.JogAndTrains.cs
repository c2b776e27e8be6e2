/*
 * Handles transport commands for one player channel: returning from a playlist to the source
 * material, frame and one-second jogs (single or repeated on a background thread while the mouse
 * is held), snap to live, moving to the next or previous camera "train" at the same timecode,
 * stepping through ganged assets, and relinking the PGM to another channel. The methods share
 * player state held on the class, chiefly m_Player, m_OldTc (the last known timecode),
 * m_OldStatePlayer and m_JogThread. Each public method catches and logs its own exceptions through
 * CLog, so a failing command is recorded but never reaches the caller. Stepping and jumping always
 * refresh the clip limits through ChangeClipLimit before moving the player.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TorvoLinReturnCode;
using RenlaNix;
using CIpDbParamManager;
using CIpRemoteDb;
using ComponentManager;
using EdlManager;
using ErrorManager;
using IpdDataObject;
using Log;
using MonitoringManager;
using XFileManager;
using StatusPollingII;
using PriorityManager;
using PlayerControler.Player;
using CIpRemoteCom;
using DragDropManager;
using IpdInterfaces;
using MMEPlayerWrapper;
using JalreDor;

namespace PlayerControler
{
    public partial class CPlayerControler :IMonitorable
	{
        #region Public methods

        /// <summary>
        /// 
        /// </summary>
        public void Return()
        {
            // Both are declared outside the try so the finally block can close the reader and
            // destroy the connection on every exit path, including exceptions.
            CIpRemoteDb.CIpRemoteDb _db = null;
            SqlDataReader _dr = null;
            // Stays 0 unless the player is lo-res and the asset is finite; it is added to the
            // restored timecode below, so 0 means "restore m_OldTc unchanged".
            long _lDelta = 0;

            try
            {
                // Whole method is a no-op unless the player is not live, FillKeyType is 0, and the
                // current asset either has a nonzero LsmID or is a live-type asset.
                if (m_Player.StatePlayer != enumStatePlayer.PLAYING_LIVE && CurrentChannelInfo.FillKeyType == 0 && (m_Player.CurrentAssetItem.LsmID.Value !=0 || m_Player.CurrentAssetItem.Type.Value == CIPRemoteConstants.DPVCLIP_ASSET_LIVE))
                {
                    // Opened for the whole branch although only the finite-asset path queries it;
                    // the finally block destroys it.
                    _db = new CIpRemoteDb.CIpRemoteDb("PlayerControler - Return", m_LogType);
                    TimeCode _tcDelta;

                    // For a lo-res finite asset the delta is the offset of the source timecode
                    // from the asset's in-limit, read from TOD or user values to match the primary
                    // TC type of m_OldTc. Example: TCSourceTOD of 1000 frames and
                    // AssetItemTodLimitIn of 400 give a delta of 600.
                    if (IsLoResPlayer && CurrentAssetItem.Type.Value == CIPRemoteConstants.DPVCLIP_ASSET_FINITE)
                    {
                        // calcul of delta of tc [tod-tod in]
                        if (m_OldTc.PrimaryTcType.Value == CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_TC_SOURCE_TOD)
                            _lDelta = CurrentAssetItem.TCSourceTOD.Value - CurrentAssetItem.AssetItemTodLimitIn.Value;
                        else
                            _lDelta = CurrentAssetItem.TCSourceUSR.Value - CurrentAssetItem.AssetItemUserLimitIn.Value;
                    }

                    // Repositioning is only attempted when the player is ready, no preload lock is
                    // held, and the previous state was a clip or playlist state; all other states
                    // fall through untouched.
                    if (IsPlayerReady && !IsPreloadClipLocked)
                    {
                        // si on arrive par un elemplaylist en clip, playlst ou playlst_ready
                        if (m_OldStatePlayer == enumStatePlayer.PLAYING_CLIP
                            || m_OldStatePlayer == enumStatePlayer.READY_PLST
                            || m_OldStatePlayer == enumStatePlayer.PLAYING_PLST)
                        {
                            //si l'element play est un clip de playlst on rappelle LoadClip les asset des element playlst
                            if (m_Player.CurrentLoadManagement.CurrentElemPlaylistID > 0)
                            {
                                // Clears both playlist element IDs so the asset is reloaded on its
                                // own rather than as a playlist element.
                                m_Player.CurrentLoadManagement.CurrentElemPlaylistID = -1;
                                m_Player.CurrentLoadManagement.NextElemPlaylistID = -1;

                                // Lo-res restores the last known primary timecode shifted by the
                                // delta; hi-res instead takes the calculated primary timecode
                                // reported by status polling for this machine and channel index.
                                if (IsLoResPlayer)
                                {//on remet en place le tc 
                                    _tcDelta = ((TimeCode)(m_OldTc.PrimaryTc.Value).Clone()) + _lDelta;
                                }
                                else
                                {
                                    _tcDelta = (TimeCode)((TimeCode)StatusPollingClient.GetInfoPlayersCalculated(m_Player.PlayerMachineID)[m_Player.PlayerChannelNumberIndex].TC_Calculated.PrimaryTc.Value).Clone();
                                }
                                // Reloads the current asset at the computed position.
                                LoadClip(m_Player.CurrentAssetItem.ID.Value, _tcDelta);
                            }
                            else
                            // si c est une playlst
                            if (m_Player.CurrentPlaylistElem != null && m_Player.CurrentPlaylistElem.ID.Value > 0)
                            {
                                if (IsLoResPlayer) //on remet en place le tc 
                                {
                                    _tcDelta = ((TimeCode)(m_OldTc.PrimaryTc.Value).Clone()) + _lDelta;
                                }
                                else
                                {
                                    _tcDelta = (TimeCode)((TimeCode)StatusPollingClient.GetInfoPlayersCalculated(m_Player.PlayerMachineID)[m_Player.PlayerChannelNumberIndex].TC_Calculated.PrimaryTc.Value).Clone();
                                }
                                LoadClip(m_Player.CurrentAssetItem.ID.Value, _tcDelta);
                            }
                            // si c est un asset fini
                            else if (m_Player.CurrentAssetItem.Type.Value == CIPRemoteConstants.DPVCLIP_ASSET_FINITE || m_Player.CurrentAssetItem.IsMaster.Value == CIPRemoteConstants.DCLIP_CASSETTE_MASTER)
                            {
                                // Without a source ID there is nothing to look up, so only an
                                // error is reported to the parent form and the player stays where
                                // it is.
                                if (m_Player.CurrentAssetItem.SourceLouthID.Value.Length == 0)
                                {
                                    CErrorManager.ErrorManager.AddError(GetParentForm(),"CONTROLPANEL_ERROR_AVMATNOTAVAILABLE");

                                }
                                else
                                {

                                    if (IsLoResPlayer)
                                    {//on remet en place le tc 
                                        _tcDelta = ((TimeCode)(m_OldTc.PrimaryTc.Value).Clone()) + _lDelta;
                                    }
                                    else
                                    {
                                        _tcDelta = (TimeCode)((TimeCode)StatusPollingClient.GetInfoPlayersCalculated(m_Player.PlayerMachineID)[m_Player.PlayerChannelNumberIndex].TC_Calculated.PrimaryTc.Value).Clone();
                                    }
                                    // On recupere le numero de LSM de la source du clip
                                    IDLSMEx _IDLSMExPGM = new IDLSMEx();
                                    // -1 marks "no usable source found"; it is tested after the
                                    // query and left as is on every failure path.
                                    _IDLSMExPGM.LsmSerialNum.Value = -1;

                                    // A connection status other than 1 skips the query, so the
                                    // sentinel stays and the "cannot find" error below is logged.
                                    if (_db.Status == 1)
                                    {
                                        // Parameters bind in order: the source ID, then 1 for
                                        // Online and 1 for Type. Only the first returned row is
                                        // used.
                                        string _szQuery = "SELECT LsmSerialNum, Camera, AssetItemTodLimitIn FROM AssetItem WHERE ClipLouthID=@1 AND Online=@2 and Type=@3";                                        
                                        // _dr is filled by reference and must be closed by this
                                        // method; see the close just after reading and the finally
                                        // block.
                                        TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _retCode = _db.Select(ref _dr, _szQuery, m_Player.CurrentAssetItem.SourceLouthID.Value, (byte)1, (byte)1);
                                        if (_retCode == TorvoLinReturnCode.General.Default.OK)
                                        {
                                            if (_dr.Read())
                                            {
                                                // Hi-res players always accept the row; lo-res
                                                // players reject it when the position being returned
                                                // to lies before the source's TOD in-limit.
                                                bool toPass = true;
                                                if (IsLoResPlayer)
                                                {
                                                    TimeCode _tcPGMIn = new TimeCode();

                                                    // A null in-limit leaves _tcPGMIn at its
                                                    // default-constructed value for the comparison.
                                                    if (!_dr.IsDBNull(2))
                                                        _tcPGMIn.FromDB((ulong)_dr.GetInt64(2));

                                                    TimeCode tcDone = (TimeCode)CurrentAssetItem.TCSourceTOD.Value.Clone();
                                                    // A live asset with no source TOD uses its own
                                                    // in-limit, which makes the offset in the next test
                                                    // zero.
                                                    if ((m_Player.CurrentAssetItem.Type.Value == CIPRemoteConstants.DPVCLIP_ASSET_LIVE) && CurrentAssetItem.TCSourceTOD.IsNull)
                                                        tcDone = m_Player.CurrentAssetItem.AssetItemTodLimitIn.Value;

                                                    // Target = old TOD + (tcDone - asset in-limit).
                                                    // Example: old TOD 10:00:05:00 and an offset of 2 s
                                                    // give 10:00:07:00; with a source in-limit of
                                                    // 10:00:08:00 the target is earlier, so the source
                                                    // is rejected.
                                                    if ((m_OldTc.TOD.Value + (tcDone - CurrentAssetItem.AssetItemTodLimitIn.Value)) < _tcPGMIn)
                                                        toPass = false;
                                                }

                                                if (toPass)
                                                {
                                                    // Camera is the first character of the Camera
                                                    // column; LsmID is forced to 0 for this source
                                                    // reference.
                                                    _IDLSMExPGM.LsmSerialNum.Value = _dr.GetInt32(0);
                                                    _IDLSMExPGM.Camera.Value = _dr.GetString(1)[0];
                                                    _IDLSMExPGM.LsmID.Value = 0;
                                                }
                                            }
                                            // Nulling after close stops the finally block from
                                            // closing the reader a second time.
                                            _dr.Close(); _dr = null;
                                        }
                                        else
                                        {
                                            // On a query failure the sentinel is kept, so the
                                            // "cannot find" branch below also logs.
                                            CLog.Log.AddError(m_LogType, "CPlayerControler : Return() : Error in aIpRemoteDb :FreeSelect(" + _szQuery + ")Error : " + _retCode.ToString());
                                        }
                                    }

                                    if (_IDLSMExPGM.LsmSerialNum.Value != -1)
                                    {
                                        // Lo-res goes live on the source, switches the displayed
                                        // TC type to the one reported by infoPlayer, then seeks to
                                        // the restored timecode; hi-res seeks by field on the
                                        // source using the current field from infoPlayer.
                                        if (IsLoResPlayer)
                                        {
                                            m_Player.Live(_IDLSMExPGM);
                                            TCToDisplay = (CIPRemoteConstants.TC_PRIMARY)infoPlayer.Tc.Value.PrimaryTcType;
                                            GotoTc(_tcDelta);
                                        }
                                        else
                                            GotoField(_IDLSMExPGM, infoPlayer.Field.Value);
                                        // Stores a moment one second from now in
                                        // m_ResetMemoryElemPLAt.
                                        m_ResetMemoryElemPLAt = DateTime.Now.AddSeconds(1);
                                    }
                                    else
                                    {
                                        // Reached when the row was missing, rejected by the lo-res
                                        // in-limit test, or the query was not run or failed.
                                        CLog.Log.AddError(m_LogType, "Cannot find the LsmSerialNum of the Clip"
                                            + JallaDex.JallaDex.RsxMgr.GetString("VDRPANEL_ERRORMSG_NOSOURCECHANNEL"));
                                    }
                                }
                            }
                            else //il capte un clip
                                if (IsLoResPlayer)
                                {
                                    ((PlayerOCX)m_Player).PreloadMediaItem(CurrentAssetItem.MediaItemID.Value
                                        , infoPlayer.Tc.Value.PrimaryTc.Value + _lDelta, infoPlayer.Tc.Value.PrimaryTcType.Value);
                                }
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                // Exceptions are logged and swallowed; the caller gets no signal that the return
                // failed.
                CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                // Runs on every path, including the early exits and exceptions above, so the
                // reader and connection are always released.
                if (_dr != null)
                {
                    _dr.Close(); _dr = null;
                }

                if (_db != null)
                {
                    _db.Destroy(); _db = null;
                }

            }
        }


        /// <summary>
        /// Returns false if the player throws, so callers cannot tell "not available" from "query
        /// failed".
        /// </summary>
        public bool IsSnapToLiveAvailable()
        {
            bool result = false;

            try
            {
                result = m_Player.IsSnapToLiveAvailable();
            }
            catch(Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            return result;
        }


        /// <summary>
        /// Delegates to the player; any exception is only logged.
        /// </summary>
        public void SnapToLive()
        {
            try
            {
                m_Player.SnapToLive();
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Holding Ctrl at call time turns a single step into a one-second jump backwards.
        /// </summary>
        public void JogBack()
        {
            try
            {
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    // The timecode 00:00:01:00 in the last known video format is converted by
                    // ToIRQ into the player's step units, so the jump follows the frame rate of
                    // that format.
                    TimeCode _tc = new TimeCode(m_OldVideoFormat,CIPRemoteConstants.TC_TYPE.TC_SOURCE_UVITC);
                    _tc.SetDateTime(0,0,1,0);
                    DoStep(-(int)_tc.ToIRQ());
                }
                else
                {
                    // Without Ctrl the player moves back by a single step unit.
                    DoStep(-1);
                }
            }
            catch(Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Mirror of JogBack with positive step values.
        /// </summary>
        public void JogForward()
        {
            try
            {
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    TimeCode _tc = new TimeCode(m_OldVideoFormat,CIPRemoteConstants.TC_TYPE.TC_SOURCE_UVITC);
                    _tc.SetDateTime(0,0,1,0);
                    // Same one-second conversion as JogBack, passed as a positive step.
                    DoStep((int)_tc.ToIRQ());
                }
                else
                {
                    DoStep(1);
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Stops any running jog loop first, so at most one jog thread exists at a time; false
        /// tells the thread to jog backwards.
        /// </summary>
        public void JogBackInLoop()
        {
            try
            {
                StopJogLoop();
                m_JogThread = new Thread(new ParameterizedThreadStart(DoJogThread));
                m_JogThread.Start(false);
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Same as JogBackInLoop but passes true for forward jogging.
        /// </summary>
        public void JogForwardInLoop()
        {
            try
            {
                StopJogLoop();
                m_JogThread = new Thread(new ParameterizedThreadStart(DoJogThread));
                m_JogThread.Start(true);
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Aborts the jog thread only if it is still alive; a thread that already ended by itself
        /// has cleared m_JogThread, so calling this again is harmless.
        /// </summary>
        public void StopJogLoop()
        {
            try
            {
                if (m_JogThread != null && m_JogThread.IsAlive)
                {
                    // Aborting raises ThreadAbortException inside DoJogThread, which its handlers
                    // absorb.
                    m_JogThread.Abort();
                    m_JogThread = null;
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Thread body for the jog loops: the first step is always taken, and further steps follow
        /// every 250 ms only while the left mouse button stays down. Ctrl is read on each pass, so
        /// pressing or releasing it mid-hold switches between single steps and one-second steps.
        /// Example: a hold of one second gives about five steps.
        /// </summary>
        private void DoJogThread(object param)
        {
            try
            {
                // A parameter that is not a bool ends the thread without stepping.
                if (param != null && param is bool)
                {
                    bool _toForward = (bool)param;
                    int _step;
                    bool _first = true;

                    while (true)
                    {
                        try
                        {
                            // Mouse and keyboard state are polled globally through Control, so the
                            // loop reacts to button release wherever the pointer is.
                            if (_first || Control.MouseButtons == MouseButtons.Left)
                            {
                                _first = false;
                                if (_toForward)
                                {
                                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                                    {
                                        TimeCode _tc = new TimeCode(m_OldVideoFormat, CIPRemoteConstants.TC_TYPE.TC_SOURCE_UVITC);
                                        _tc.SetDateTime(0, 0, 1, 0);
                                        _step = (int)_tc.ToIRQ();
                                    }
                                    else
                                    {
                                        _step = 1;
                                    }
                                }
                                else
                                {
                                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                                    {
                                        TimeCode _tc = new TimeCode(m_OldVideoFormat, CIPRemoteConstants.TC_TYPE.TC_SOURCE_UVITC);
                                        _tc.SetDateTime(0, 0, 1, 0);
                                        _step = -(int)_tc.ToIRQ();
                                    }
                                    else
                                    {
                                        _step = -1;
                                    }
                                }
                                DoStep(_step);
                            }
                            else
                            {
                                // Releasing the button clears the shared thread reference before
                                // exiting, so StopJogLoop then finds nothing to abort.
                                m_JogThread = null;
                                return;
                            }
                        }
                        catch (ThreadAbortException)
                        {
                            // The runtime raises ThreadAbortException again at the end of this
                            // handler, so leaving the loop here hands it to the empty outer
                            // handler.
                            break;
                        }
                        catch (Exception _ex)
                        {
                            // Other errors are logged and the loop keeps running, so one failed
                            // step does not end the jog.
                            CLog.Log.AddException(m_LogType, _ex);
                        }
                        // Delay between repeated steps while the button is held.
                        System.Threading.Thread.Sleep(250);  //UpdateVideoPosition est attendu toutes les 250 ms
                    }
                }
            }
            catch (ThreadAbortException){}
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Clip duration and active zone are refreshed before every step so the player moves within
        /// current limits.
        /// </summary>
        public void DoStep(int _step)
        {
            try
            {
                ChangeClipLimit(true, true); // Update de la duree du clip ET de la zone active

                m_Player.Step(_step);
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Overload taking a timecode: ToIRQ converts it to step units and the result is truncated
        /// to Int32 before stepping.
        /// </summary>
        public void DoStep(TimeCode _HMSF)
        {
            try
            {
                Int32 _iStep = (Int32)_HMSF.ToIRQ();
                ChangeClipLimit(true, true);

                m_Player.Step(_iStep);
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Same limit refresh as DoStep, then a jump instead of a step.
        /// </summary>
        public void DoJump(int _step)
        {
            try
            {
                ChangeClipLimit(true, true); // Update de la duree du clip ET de la zone active

                m_Player.Jump(_step);
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }


        /// <summary>
        /// Switches to the next recorder channel ("train") after the one carrying the current
        /// asset, wrapping from the last to the first. Lo-res players consider every recorder
        /// channel; hi-res players only channels of their own mode on the same physical network as
        /// their own serial number.
        /// </summary>
        public void LiveOnNextTrain()
        {
            List<CChannelSummaryInfos> _listChannel = new List<CChannelSummaryInfos>();

            try
            {
                if (IsLoResPlayer)// s'il s'agit d'un player LoRes
                {
                    foreach (CLsmInfo _lsmInfo in getRecorderChannels(true))
                    {
                        foreach (CChannelSummaryInfos _channelInfo in _lsmInfo.Channels)
                        {
                            _listChannel.Add(_channelInfo);
                        } 
                    }
                }
                else // playerHiRes
                {                    
                    foreach (CLsmInfo _lsmInfo in getRecorderChannels(false, m_Player.ChannelInfo.Mode))
                    {
                        foreach (CChannelSummaryInfos _channelInfo in _lsmInfo.Channels)
                        {                           

                                if (SdtiNetworkClient.Instance.IsOnSamePhysicalNetwork((uint)m_Player.ChannelInfo.LsmSerialNumber, (uint)_channelInfo.LsmSerialNum))
                                    _listChannel.Add(_channelInfo);
                        }
                    }                    
                }

                // Will hold the MSListID of the channel carrying the current asset, or -1 when
                // none matches.
                int _index = -1;
                int _indexChannel;
                for (_indexChannel = 0; _indexChannel < _listChannel.Count; _indexChannel++)
                {
                    if (_listChannel[_indexChannel].AssetID == m_Player.CurrentAssetItem.AssetID.Value)
                    {
                        _index = _listChannel[_indexChannel].MSListID;
                        break;
                    }
                }

                if (_index != -1)
                {
                    // Keeps only channels sharing that MSListID; the index is decremented after
                    // each removal so the element that shifts into the freed slot is also checked.
                    // Example: MSListIDs [2,5,5,3] with a match of 5 become [5,5].
                    for (_indexChannel = 0; _indexChannel < _listChannel.Count; _indexChannel++)
                    {
                        if (_listChannel[_indexChannel].MSListID != _index)
                        {
                            _listChannel.RemoveAt(_indexChannel);
                            _indexChannel--;
                        }
                    }
                }

                // recherche car Status List peut-etre inaccessible
                for (_indexChannel = 0; _indexChannel < _listChannel.Count; _indexChannel++)
                {
                    // Locates the current asset again in the filtered list; when nothing matches,
                    // _indexChannel ends equal to Count.
                    if (_listChannel[_indexChannel].AssetID == m_Player.CurrentAssetItem.AssetID.Value)
                        break;
                }


                // With fewer than two channels there is nothing to switch to and the call does
                // nothing.
                if (_listChannel.Count > 1)
                {
                    // Moves to the following entry when one exists; the last entry, or no match
                    // (index equal to Count), falls to the else branch and wraps to entry 0.
                    // Example with 3 channels: position 1 goes to 2, position 2 goes to 0.
                    if (_indexChannel < _listChannel.Count - 1)
                    {
                        // A player that is live stays live and switches source. Otherwise the new
                        // feed is preloaded at the same TC, so the replay position is kept across
                        // cameras.
                        if (m_Player.StatePlayer == enumStatePlayer.PLAYING_LIVE)
                        {
                            Live(_listChannel[_indexChannel + 1].Camera, _listChannel[_indexChannel + 1].LsmSerialNum, false);
                        }
                        else
                        {
                            // On-air flag is 1 only when the player is moving and not ganged.
                            byte _onAir = 0;

                            if ((SpeedN != 0) && (!IsGanged))
                                _onAir = 1;

                            IDLSMEx _idLSMEx = new IDLSMEx();
                            if (IsLoResPlayer)
                            {
                                // Lo-res resolves the source through the database by asset ID;
                                // hi-res builds it from channel info, taking the first character
                                // of Camera and LsmID 0.
                                _idLSMEx = GetIDLSMExOfLoRec(_listChannel[_indexChannel + 1].AssetID);
                            }
                            else
                            {
                                _idLSMEx.Camera.Value = _listChannel[_indexChannel + 1].Camera[0];
                                _idLSMEx.LsmID.Value = 0;             
                                _idLSMEx.LsmSerialNum.Value = _listChannel[_indexChannel + 1].LsmSerialNum;
                            }

                            // The primary TC type is read for the chosen source so the preload
                            // uses that source's timecode type.
                            CIPRemoteConstants.TC_PRIMARY _TCPrimaryType = GetPrimaryType(_idLSMEx.LsmSerialNum.Value, _idLSMEx.Camera.Value);

                            // Preloads the new source at the last known primary timecode, keeping
                            // the replay position across cameras.
                            m_Player.PreloadClipByTc
                            (
                                _idLSMEx
                                , m_OldTc.PrimaryTc.Value
                                , (byte)0
                                , (byte)0
                                , (byte)0
                                , _onAir
                                , _TCPrimaryType
                                , true
                                , false
                                , false
                                , false
                            );

                            // For ganged players with the pause option set, waits 500 ms and then
                            // resynchronises the channels.
                            if (IsGanged && m_PauseAllChannelOnNextPrev)
                            {
                                Thread.Sleep(500);
                                SyncChannel();
                            }
                        }
                    }
                    else
                    {
                        // Wrap-around case: the target is the first channel of the filtered list,
                        // handled exactly like the branch above.
                        if (m_Player.StatePlayer == enumStatePlayer.PLAYING_LIVE)
                        {
                            Live(_listChannel[0].Camera, _listChannel[0].LsmSerialNum, false);
                        }
                        else
                        {
                            byte _onAir = 0;

                            if ((SpeedN != 0) && (!IsGanged))
                                _onAir = 1;

                            IDLSMEx _idLSMEx = new IDLSMEx();
                            if (IsLoResPlayer)
                            {
                                // Same source resolution as above, applied to entry 0.
                                _idLSMEx = GetIDLSMExOfLoRec(_listChannel[0].AssetID);
                            }
                            else
                            {
                                _idLSMEx.Camera.Value = _listChannel[0].Camera[0];
                                _idLSMEx.LsmID.Value = 0;             
                                _idLSMEx.LsmSerialNum.Value = _listChannel[0].LsmSerialNum;
                            }

                            CIPRemoteConstants.TC_PRIMARY _TCPrimaryType = GetPrimaryType(_idLSMEx.LsmSerialNum.Value, _idLSMEx.Camera.Value);

                            
                            // Preload at the last known timecode, as in the forward branch.
                            m_Player.PreloadClipByTc
                            (
                                _idLSMEx
                                , m_OldTc.PrimaryTc.Value
                                , (byte)0
                                , (byte)0
                                , (byte)0
                                , _onAir
                                , _TCPrimaryType
                                , true
                                , false
                                , false
                                , false
                            );

                            // Same ganged resynchronisation after the wrapped preload.
                            if (IsGanged && m_PauseAllChannelOnNextPrev)
                            {
                                Thread.Sleep(500);
                                SyncChannel();
                            }
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                // Any failure, such as an empty Camera string, is only logged and the player stays
                // on its current source.
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Resolves the source reference of an asset through the database. TOP 1 with order by Mode
        /// desc keeps the row with the highest Mode. Null columns, no row, a failed query or an
        /// exception leave the fields of the returned object at their defaults, so a new object is
        /// returned in every case.
        /// </summary>
        private IDLSMEx GetIDLSMExOfLoRec(Int32 _AssetID)
        {
            CIpRemoteDb.CIpRemoteDb _db = null;
            SqlDataReader _dd          = null;
            IDLSMEx _idLSMExPGM = new IDLSMEx();

            try
            {
                // Each call opens its own connection, released in the finally block.
                _db = new CIpRemoteDb.CIpRemoteDb("GetIDLSMExOfLoRec", m_LogType);

                string _szQueryRC1 = "Select TOP 1 Camera,LsmID,LsmSerialNum from AssetItem where AssetID = @1 order by Mode desc";                
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _retCode = _db.Select(ref _dd, _szQueryRC1,_AssetID);
                if (_retCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // With TOP 1 at most one row is read; later assignments would overwrite
                    // earlier ones.
                    while (_dd.Read())
                    {
                        if (!_dd.IsDBNull(0))
                            _idLSMExPGM.Camera.Value = _dd.GetString(0)[0];
                        if (!_dd.IsDBNull(1))
                            _idLSMExPGM.LsmID.Value = _dd.GetInt16(1);
                        if (!_dd.IsDBNull(2))
                            _idLSMExPGM.LsmSerialNum.Value = _dd.GetInt32(2);
                    }
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                // Cleanup errors are logged instead of thrown so the return below is always
                // reached.
                try
                {
                    if (_dd != null)
                    {
                        _dd.Close(); _dd = null;
                    }

                    if (_db != null)
                    {
                        _db.Destroy(); _db = null;
                    }
                }
                catch (Exception _ex)
                {
                    CLog.Log.AddException(m_LogType, _ex);
                }
            }
            return _idLSMExPGM;
        }

        /// <summary>
        /// Mirror of LiveOnNextTrain moving to the previous channel, using the same candidate list,
        /// MSListID filtering, live switch or same-timecode preload, and ganged resynchronisation.
        /// </summary>
        public void LiveOnPreviousTrain()
        {
            List<CChannelSummaryInfos> _listChannel = new List<CChannelSummaryInfos>();

            try
            {
                if (IsLoResPlayer) // s'il s'agit d'un player LoRes
                {
                    foreach (CLsmInfo _lsmInfo in getRecorderChannels(true))
                    {
                        foreach (CChannelSummaryInfos _channelInfo in _lsmInfo.Channels)
                        {
                            _listChannel.Add(_channelInfo);
                        }
                    }
                }
                else // playerHiRes
                {

                    foreach (CLsmInfo _lsmInfo in getRecorderChannels(false, m_Player.ChannelInfo.Mode))
                    {
                        foreach (CChannelSummaryInfos _channelInfo in _lsmInfo.Channels)
                        {
                            if (SdtiNetworkClient.Instance.IsOnSamePhysicalNetwork((uint)m_Player.ChannelInfo.LsmSerialNumber, (uint)_channelInfo.LsmSerialNum))
                                _listChannel.Add(_channelInfo);
                        }
                    }
                }
                // MSListID of the channel carrying the current asset, or -1 when none matches.
                int _index = -1;
                int _indexChannel;
                for (_indexChannel = 0; _indexChannel < _listChannel.Count; _indexChannel++)
                {
                    if (_listChannel[_indexChannel].AssetID == m_Player.CurrentAssetItem.AssetID.Value)
                    {
                        _index = _listChannel[_indexChannel].MSListID;
                        break;
                    }
                }
                if (_index != -1)
                {
                    // Same in-place filtering as the next-train method; the decrement rechecks the
                    // element that slides into the removed slot.
                    for (_indexChannel = 0; _indexChannel < _listChannel.Count; _indexChannel++)
                    {
                        if (_listChannel[_indexChannel].MSListID != _index)
                        {
                            _listChannel.RemoveAt(_indexChannel);
                            _indexChannel--;
                        }
                    }
                }

                // recherche car Status List peut-etre inaccessible
                for (_indexChannel = 0; _indexChannel < _listChannel.Count; _indexChannel++)
                {
                    // After this loop a missing asset leaves _indexChannel equal to Count.
                    if (_listChannel[_indexChannel].AssetID == m_Player.CurrentAssetItem.AssetID.Value)
                        break;
                }


                // Nothing happens with fewer than two channels.
                if (_listChannel.Count > 1)
                {
                    // Position 0 wraps to the last channel. Example with 3 channels: 0 goes to 2.
                    if (_indexChannel == 0)
                    {
                        if (m_Player.StatePlayer == enumStatePlayer.PLAYING_LIVE)
                        {
                            // A live player stays live and switches to the last channel.
                            Live(_listChannel[_listChannel.Count - 1].Camera, _listChannel[_listChannel.Count - 1].LsmSerialNum, false);
                        }
                        else
                        {
                            byte _onAir = 0;

                            if ((SpeedN != 0) && (!IsGanged))
                                _onAir = 1;

                            IDLSMEx _idLSMEx = new IDLSMEx();
                            if (IsLoResPlayer)
                            {
                                // Lo-res looks up the source by asset ID; hi-res builds it from
                                // channel info below.
                                _idLSMEx = GetIDLSMExOfLoRec(_listChannel[_listChannel.Count - 1].AssetID);
                            }
                            else
                            {
                                _idLSMEx.Camera.Value = _listChannel[_listChannel.Count - 1].Camera[0];
                                _idLSMEx.LsmID.Value = 0;             
                                _idLSMEx.LsmSerialNum.Value = _listChannel[_listChannel.Count - 1].LsmSerialNum;
                            }

                            CIPRemoteConstants.TC_PRIMARY _TCPrimaryType = GetPrimaryType(_idLSMEx.LsmSerialNum.Value, _idLSMEx.Camera.Value);

                            
                            // Preload at the last known timecode so the position is kept on the
                            // new camera.
                            m_Player.PreloadClipByTc
                            (
                                _idLSMEx
                                , m_OldTc.PrimaryTc.Value
                                , (byte)0
                                , (byte)0
                                , (byte)0
                                , _onAir
                                , _TCPrimaryType
                                , true
                                , false
                                , false
                                , false
                            );
                            // Ganged resynchronisation after a 500 ms wait, as in the next-train
                            // method.
                            if (IsGanged && m_PauseAllChannelOnNextPrev)
                            {
                                Thread.Sleep(500);
                                SyncChannel();
                            }

                        }
                    }
                    else
                    {
                        // Any other position moves back by one; a missing asset (index equal to
                        // Count) lands on Count - 1, the last channel. Example with 3 channels: 2
                        // goes to 1, no match goes to 2.
                        if (m_Player.StatePlayer == enumStatePlayer.PLAYING_LIVE)
                        {
                            Live(_listChannel[_indexChannel - 1].Camera, _listChannel[_indexChannel - 1].LsmSerialNum, false);
                        }
                        else
                        {
                            // On air only when moving and not ganged.
                            byte _onAir = 0;
                            if ((SpeedN != 0) && (!IsGanged))
                                _onAir = 1;

                            IDLSMEx _idLSMEx = new IDLSMEx();
                            if (IsLoResPlayer)
                            {
                                _idLSMEx = GetIDLSMExOfLoRec(_listChannel[_indexChannel - 1].AssetID);
                            }
                            else
                            {
                                _idLSMEx.Camera.Value = _listChannel[_indexChannel - 1].Camera[0];
                                _idLSMEx.LsmID.Value = 0;             
                                _idLSMEx.LsmSerialNum.Value = _listChannel[_indexChannel - 1].LsmSerialNum;
                            }

                            CIPRemoteConstants.TC_PRIMARY _TCPrimaryType = GetPrimaryType(_idLSMEx.LsmSerialNum.Value, _idLSMEx.Camera.Value);

                            
                            // Same-timecode preload on the previous source.
                            m_Player.PreloadClipByTc
                            (
                                _idLSMEx
                                , m_OldTc.PrimaryTc.Value
                                , (byte)0
                                , (byte)0
                                , (byte)0
                                , _onAir
                                , _TCPrimaryType
                                , true
                                , false
                                , false
                                , false
                            );
                            // Same ganged resynchronisation.
                            if (IsGanged && m_PauseAllChannelOnNextPrev)
                            {
                                Thread.Sleep(500);
                                SyncChannel();
                            }
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Moves to the next ganged asset, then resynchronises channels after 500 ms when ganged
        /// with the pause option set.
        /// </summary>
        public void LoadNextGangedClip()
        {
            try
            {
                m_Player.NextGangedAsset();
                if (IsGanged && m_PauseAllChannelOnNextPrev)
                {
                    Thread.Sleep(500);
                    SyncChannel();
                }
            }
            catch(Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Mirror of LoadNextGangedClip for the previous ganged asset.
        /// </summary>
        public void LoadPreviousGangedClip()
        {
            try
            {
                m_Player.PreviousGangedAsset();
                if (IsGanged && m_PauseAllChannelOnNextPrev)
                {
                    Thread.Sleep(500);
                    SyncChannel();
                }
            }
            catch(Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Relinks this controller's PGM to the previous eligible channel among all open child
        /// forms, wrapping from the start of the sorted list to its end.
        /// </summary>
        public void SelectPreviousChannel()
        {
            try
            {
                // -1 means no target was chosen; LinkToPGM is only called when a serial number was
                // found.
                Int32 _lsmSerialNumToConnect = -1;
                Byte _indexChannelToConnect = 0;
                int index = -1;

                IChildForm[] _childForms = CComponentManager.componentManager.GetAllIChildForms();
                List<ShuttleChannelInfo> _list = new List<ShuttleChannelInfo>();
                for (int _indexForm = 0; _indexForm < _childForms.Length; _indexForm++)
                {
                    // Eligible controllers are linked to PGM, not in ERROR state, have channel
                    // info, and are either controllable or lo-res.
                    if (_childForms[_indexForm].PlayerControler != null
                        && _childForms[_indexForm].PlayerControler.IsLinkedToPGM
                        && _childForms[_indexForm].PlayerControler.StatePlayer != enumStatePlayer.ERROR
                        && _childForms[_indexForm].PlayerControler.CurrentChannelInfo != null)
                    {
                        if (_childForms[_indexForm].PlayerControler.CurrentChannelInfo.CanIControl || _childForms[_indexForm].PlayerControler.IsLoResPlayer)
                        {
                            _list.Add(new ShuttleChannelInfo(_childForms[_indexForm].PlayerControler.PlayerSerialNumber, _childForms[_indexForm].PlayerControler.PlayerIndex, _childForms[_indexForm].PlayerControler.MachineID));
                        }
                    }
                }

                if (_list.Count > 0)
                {
                    // Sorted so that "previous" follows the ordering defined by
                    // ShuttleChannelInfo.
                    _list.Sort();

                    for (int _indexChannel = 0; _indexChannel < _list.Count; _indexChannel++)
                    {
                        if (_list[_indexChannel].PlayerSerialNumber == PlayerSerialNumber
                            && _list[_indexChannel].PlayerIndex == PlayerIndex)
                        {
                            index = _indexChannel;
                            break;
                        }
                    }

                    // When this controller is in the list, walk backwards from it; otherwise take
                    // the last entry.
                    if (index > -1)
                    {
                        // Setting the index to Count lets the loop decrement bring it to Count -
                        // 1, which gives the wrap-around; the loop ends when it comes back to this
                        // controller's own position. Example: 3 entries with self at 0 visit 2 and
                        // pick it. If only self is eligible, no target is chosen.
                        for (int _indexChannel = index - 1; _indexChannel != index; _indexChannel--)
                        {
                            if (_indexChannel < 0)
                                _indexChannel = _list.Count;
                            else if (_list[_indexChannel].PlayerSerialNumber != PlayerSerialNumber
                                     || _list[_indexChannel].PlayerIndex != PlayerIndex)
                            {
                                _lsmSerialNumToConnect = _list[_indexChannel].PlayerSerialNumber;
                                _indexChannelToConnect = _list[_indexChannel].PlayerIndex;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // This controller is not eligible itself, so the last entry of the sorted
                        // list is used.
                        _lsmSerialNumToConnect = _list[_list.Count- 1].PlayerSerialNumber;
                        _indexChannelToConnect = _list[_list.Count- 1].PlayerIndex;
                    }
                    // PlayerIndex plus one is passed as the channel argument, cast back to Byte.
                    if (_lsmSerialNumToConnect > -1)
                        LinkToPGM(_lsmSerialNumToConnect, (Byte)(_indexChannelToConnect+1));
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Relinks this controller to the previous channel in the ganged player list, wrapping to
        /// the last one, and relinks the matching control panel to the same channel when one
        /// exists.
        /// </summary>
        public void SelectPreviousGangedChannel()
        {
            //on cree notre liste en cours a trier
            List<CChannelSummaryInfos> _listChannel = new List<CChannelSummaryInfos>();

            try
            {
                foreach (CLsmInfo _lsmInfo in getGangedPlayerChannels())
                {
                    foreach (CChannelSummaryInfos _channelInfo in _lsmInfo.Channels)
                    {
                        _listChannel.Add(_channelInfo);
                    }
                }

                // _index is 0 here, so the search always starts at the beginning of the list.
                int _index = 0;
                int _indexChannel;
                //on recupere l'index actuel de notre player
                for (_indexChannel = _index; _indexChannel < _listChannel.Count; _indexChannel++)
                {
                    // Matches this controller's own channel by serial number and channel number;
                    // without a match _indexChannel ends equal to Count.
                    if (_listChannel[_indexChannel].LsmSerialNum == CurrentChannelInfo.LsmSerialNumber && _listChannel[_indexChannel].Num == CurrentChannelInfo.ChannelNum)
                        break;
                }

                // Nothing happens with fewer than two ganged channels.
                if (_listChannel.Count > 1)
                {
                    // on recupere le playerControlPanel associer au player  ( pour le playerControlPanel-DLET)
                    IControlPanel[] _PlayerControlPanel = CComponentManager.componentManager.GetAllIChildFormFromType<IControlPanel>();
                    // Stays null unless this controller is linked to PGM with a valid MSListID and
                    // a panel with the same MachineID and PlayerIndex is found.
                    IControlPanel _currentPlayerControlPanel = null;
                    //on boucle la liste des playerControlPanel
                    if (IsLinkedToPGM && CurrentChannelInfo != null && CurrentChannelInfo.MSListID > -1)
                    {
                        for (int i = 0; i < _PlayerControlPanel.Length; i++)
                        {
                            if (_PlayerControlPanel[i].MachineID == MachineID && _PlayerControlPanel[i].PlayerIndex == PlayerIndex)
                            {
                                _currentPlayerControlPanel = _PlayerControlPanel[i];
                                break;
                            }
                        }
                    }
                    // Position 0 wraps to the last channel; a missing match (index equal to Count)
                    // goes to Count - 1 through the else branch, which is also the last channel.
                    if (_indexChannel == 0)//on lie a notre dernier element de la liste
                    {
                        LinkToPGM(_listChannel[_listChannel.Count - 1].LsmSerialNum, _listChannel[_listChannel.Count - 1].Num);
                        //on connect aussi le controlpan !c'est le requestFoucus qui lie le DLET au control channel !
                        if (_currentPlayerControlPanel != null)
                            _currentPlayerControlPanel.LinkToPGM(_listChannel[_listChannel.Count - 1].LsmSerialNum, _listChannel[_listChannel.Count - 1].Num);
                    }
                    else //on lie a notre element precedent de la liste
                    {
                        // Moves to the previous ganged channel and links the panel to the same
                        // channel so both stay in step.
                        LinkToPGM(_listChannel[_indexChannel - 1].LsmSerialNum, _listChannel[_indexChannel - 1].Num);
                        //on connect aussi le controlpan !c'est le requestFoucus qui lie le DLET au control channel !
                        if (_currentPlayerControlPanel != null)
                            _currentPlayerControlPanel.LinkToPGM(_listChannel[_indexChannel - 1].LsmSerialNum, _listChannel[_indexChannel - 1].Num);
                    }
                }
            }
            catch (Exception _ex)
            {
                // Errors are only logged, and the PGM link may already have changed when the panel
                // link fails.
                CLog.Log.AddException(m_LogType, _ex);
            }
        }
	    #endregion Public methods
	}
}
