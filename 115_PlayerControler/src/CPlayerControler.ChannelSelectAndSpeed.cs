/*
 * Switches which player channel this controller drives, and keeps ganged control panels following
 * it. It also stores the gang/ungang flag, steps the player by whole seconds, writes in/out edits
 * back to a clip or playlist element, cycles loop modes and refreshes the FF/FR speed labels. The
 * three channel-selection methods each build a candidate list: either the controllers of all child
 * forms, or the flattened result of getGangedPlayerChannels. They find the current entry, pick the
 * next one with wrap-around and call LinkToPGM. The ganged variants then relink the control panel
 * that shares this MachineID and PlayerIndex. UpdateClip first validates m_TcIn/m_TcOut against
 * the asset limits. It then fills a Clip object and hands it to the clip manager, or converts the
 * fields for the current playlist element. Settings-change and channel-change handlers at the end
 * re-run the speed label and shuttle/remote lookups.
 */
using General = TorvoLinReturnCode.General;
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;

using RenlaNix;
using IpdDataObject;
using CAVSP;
using IPClipManager;
using CIpRemoteDb;
using UserManager;
using PlaylistControler;
using BatchCommand;
using PriorityManager;
using ErrorManager;
using LoggingManager;
using Settings;
using ComponentManager;

using IpdInterfaces;
using PlayerControler.Player;

using MonitoringManager;
using TorvoLinReturnCode;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;
using System.Data.SqlClient;

using ZensaRo = TORVOLINMessageBox.ZensaRo;
using System.Windows.Forms;
using MetadataII;

using XFileManager;

using DragDropManager;
using System.IO;
using Log;


namespace PlayerControler
{
    public partial class CPlayerControler : IMonitorable
    {
        /// <summary>
        /// Moves this controller to the channel after its own in a sorted list of eligible players,
        /// wrapping from the last back to the first. If this player is not in the list, it takes
        /// the first entry. Nothing is linked when the list is empty or holds only this player.
        /// </summary>
        public void SelectNextChannel()
        {
            List<CChannelSummaryInfos> _lstPlayer = new List<CChannelSummaryInfos>();
            try
            {
                // -1 means no target was chosen; the LinkToPGM call at the end is guarded on it,
                // so leaving it at -1 makes the method a no-op.
                int _lSn = -1;
                byte _index = 0;
                int _iFind = -1;
                // Every child form is scanned; forms without a PlayerControler are filtered out
                // below.
                IChildForm[] childForms = CComponentManager.componentManager.GetAllIChildForms();

                List<ShuttleChannelInfo> _list = new List<ShuttleChannelInfo>();
                for (int i = 0; i < childForms.Length; ++i)
                {
                    // Eligible players are linked to PGM, not in the ERROR state and have channel
                    // info. They must also be either controllable or a lo-res player, so a
                    // controllable channel and a lo-res player both qualify.
                    if (childForms[i].PlayerControler != null && childForms[i].PlayerControler.IsLinkedToPGM && childForms[i].PlayerControler.StatePlayer != enumStatePlayer.ERROR && childForms[i].PlayerControler.CurrentChannelInfo != null && (childForms[i].PlayerControler.CurrentChannelInfo.CanIControl || childForms[i].PlayerControler.IsLoResPlayer))
                    {
                        _list.Add(new ShuttleChannelInfo(childForms[i].PlayerControler.PlayerSerialNumber, childForms[i].PlayerControler.PlayerIndex, childForms[i].PlayerControler.MachineID));
                    }
                }

                if (_list.Count > 0)
                {
                    // Sorting uses ShuttleChannelInfo's own comparison, so repeated calls walk the
                    // players in the same order instead of child-form order.
                    _list.Sort();
                    //find the index of the current player
                    for (int i = 0; i < _list.Count; ++i)
                    {
                        // The current player is identified by both serial number and player index,
                        // because one serial number can carry several player indexes.
                        if (_list[i].PlayerSerialNumber == this.PlayerSerialNumber && _list[i].PlayerIndex == this.PlayerIndex)
                        {
                            _iFind = i;
                            break;
                        }
                    }

                    if (_iFind > -1)
                    {
                        //get the next
                        for (int i = _iFind + 1; i != _iFind; ++i)
                        {
                            if (i == _list.Count)
                            {
                                // Set to -1 rather than 0 because the for-loop's ++ runs before
                                // the next test, which lands on index 0.
                                i = -1;
                            }
                            else
                            {
                                // Entries equal to this player are skipped, so another sorted
                                // entry with the same serial number and index is never picked as
                                // the next channel.
                                if (_list[i].PlayerSerialNumber != this.PlayerSerialNumber || _list[i].PlayerIndex != this.PlayerIndex)
                                {
                                    _lSn = _list[i].PlayerSerialNumber;
                                    _index = _list[i].PlayerIndex;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The current player is not among the eligible ones (for example it is in
                        // ERROR or not controllable), so selection restarts at the first sorted
                        // entry.
                        _lSn = _list[0].PlayerSerialNumber;
                        _index = _list[0].PlayerIndex;
                    }

                    if (_lSn > -1)
                    {
                        // The stored PlayerIndex gets one added before it is passed as the channel
                        // number, so index 0 links channel 1. The byte cast keeps the argument
                        // type LinkToPGM expects.
                        this.LinkToPGM(_lSn, (byte)(_index + 1));
                    }
                }
            }
            catch (Exception Ex)
            {
                // Failures are only logged; the controller keeps whatever link it had before the
                // exception.
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// In ganged mode, toggles to the next channel of the gang, even one on the same player,
        /// wrapping to the first. The gang's channels are flattened in the order
        /// getGangedPlayerChannels returns them. The matching control panel is relinked to the same
        /// target, so both stay in step.
        /// </summary>
        public void SelectNextGangedChannel()
        {
            List<CChannelSummaryInfos> _lstPlayer = new List<CChannelSummaryInfos>();
            try
            {

                // Each CLsmInfo contributes all of its channels, so the flat list keeps LSM order
                // first and channel order within each LSM.
                foreach (CLsmInfo LSMInfo in getGangedPlayerChannels())
                {
                    foreach (CChannelSummaryInfos zalneVel in LSMInfo.Channels)
                    {
                        _lstPlayer.Add(zalneVel);
                    }
                }

                int _iFind;

                // Linear search by LSM serial number and channel number. If the current channel is
                // absent, _iFind ends equal to Count; the test below then falls to the else branch
                // and links the first channel.
                for (_iFind = 0; _iFind < _lstPlayer.Count; _iFind++)
                {
                    if (_lstPlayer[_iFind].LsmSerialNum == CurrentChannelInfo.LsmSerialNumber && _lstPlayer[_iFind].Num == CurrentChannelInfo.ChannelNum)
                    {
                        break;
                    }
                }


                // With zero or one ganged channel there is nothing to toggle to, so the current
                // link is kept.
                if (_lstPlayer.Count > 1)
                {

                    IControlPanel[] _array = CComponentManager.componentManager.GetAllIChildFormFromType<IControlPanel>();

                    IControlPanel _Pgm = null;
                    // get the linked control panel in case of ganged ping pong mode
                    if (IsLinkedToPGM && CurrentChannelInfo != null && CurrentChannelInfo.MSListID > -1)
                    {
                        for (int i = 0; i < _array.Length; i++)
                        {
                            // The paired panel is the one with this controller's MachineID and
                            // PlayerIndex; the first match wins.
                            if ((_array[i].MachineID == this.MachineID) && (_array[i].PlayerIndex == this.PlayerIndex))
                            {
                                _Pgm = _array[i];
                                break;
                            }
                        }
                    }
                    // in ganged mode toggle to next even on same player
                    if (_iFind < _lstPlayer.Count - 1)
                    {
                        // This controller is relinked first; the panel then receives the identical
                        // serial number and channel pair so both point to the same channel.
                        LinkToPGM(_lstPlayer[_iFind + 1].LsmSerialNum, _lstPlayer[_iFind + 1].Num);
                        if (_Pgm != null)
                        {
                            _Pgm.LinkToPGM(_lstPlayer[_iFind + 1].LsmSerialNum, _lstPlayer[_iFind + 1].Num);
                        }
                    }
                    else
                    {
                        LinkToPGM(_lstPlayer[0].LsmSerialNum, _lstPlayer[0].Num);
                        if (_Pgm != null)
                        {
                            _Pgm.LinkToPGM(_lstPlayer[0].LsmSerialNum, _lstPlayer[0].Num);
                        }
                    }



                }

            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }


        /// <summary>
        /// Links this controller to a channel chosen from a shuttle device, given by machine ID and
        /// channel index. Only channel indexes 1 to 6 are handled; anything else returns NOT_OK
        /// without linking. Returns LinkToPGM's code, or NOT_OK if an exception is logged.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LinkToPGMFromShuttle(UInt32 _MachineID, byte _PlayerChannelIndex)
        {
            TorvoLinCode _returnCode = General.Default.NOT_OK;
            try
            {
                if (_PlayerChannelIndex > 0 && _PlayerChannelIndex < 7)
                {
                    IControlPanel _PgmCP = null;
                    // The machine ID is turned into a serial number because the ganged channel
                    // list and the control panel's LinkToPGM both work with LSM serial numbers.
                    // This controller's own link further down uses the machine ID directly.
                    int _PgmSerialNum = GetSerialNumBasedOnMachineID(_MachineID);

                    // get the linked control panel in case of ganged ping pong mode
                    // Get the control panel with corresponding selected ids when in ganged mode 
                    if (CurrentChannelInfo != null && CurrentChannelInfo.MSListID > -1)
                    {
                        bool _isFound = false;
                        List<CChannelSummaryInfos> _lstPlayer = new List<CChannelSummaryInfos>();
                        // Same flattening as in SelectNextGangedChannel, so the membership test
                        // below sees every channel of every ganged LSM.
                        foreach (CLsmInfo LSMInfo in getGangedPlayerChannels())
                        {
                            foreach (CChannelSummaryInfos zalneVel in LSMInfo.Channels)
                            {
                                _lstPlayer.Add(zalneVel);
                            }
                        }

                        for (int i = 0; i < _lstPlayer.Count; i++)
                        {
                            // The requested channel must belong to the gang; choosing a channel
                            // outside it links only this controller and leaves the panel alone.
                            if (_lstPlayer[i].LsmSerialNum == _PgmSerialNum && _lstPlayer[i].Num == _PlayerChannelIndex)
                            {
                                _isFound = true;
                                break;
                            }
                        }



                        if (_isFound)
                        {
                            IControlPanel[] _array = CComponentManager.componentManager.GetAllIChildFormFromType<IControlPanel>();

                            // The panel is looked up only while this controller is linked to PGM,
                            // matching on MachineID and PlayerIndex as in SelectNextGangedChannel.
                            if (IsLinkedToPGM)
                            {
                                for (int i = 0; i < _array.Length; i++)
                                {
                                    if ((_array[i].MachineID == this.MachineID) && (_array[i].PlayerIndex == this.PlayerIndex))
                                    {
                                        _PgmCP = _array[i];
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // This controller is linked before the panel, and the panel is only touched
                    // when this call succeeds. That way the two never point to different channels
                    // because of a failed link here.
                    _returnCode = LinkToPGM(_MachineID, _PlayerChannelIndex);

                    if (_returnCode == General.Default.OK)
                    {
                        if (_PgmCP != null)
                        {
                            _PgmCP.LinkToPGM(_PgmSerialNum, _PlayerChannelIndex);
                        }
                        // linked Pgm done
                    }
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }

            // Stays NOT_OK when the index is out of range or an exception is thrown before
            // LinkToPGM returns.
            return _returnCode;

        }

        /// <summary>
        /// Asks the player to resync the ganged channels. This happens only when the player is
        /// ready, the current channel has an MSListID other than -1 and transport commands are not
        /// locked. In any other case the call does nothing.
        /// </summary>
        public void SynchronizeGangChannel()
        {
            try
            {
                if (IsPlayerReady && CurrentChannelInfo != null && CurrentChannelInfo.MSListID != -1 && IsTransportCommandLocked == false)
                {
                    m_Player.Resync();
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }

        }

        /// <summary>
        /// Flips the MSUnsync flag stored on the Player row that owns the current channel, located
        /// through PlayerItem by LSM serial number and channel number. Returns true only when the
        /// row was switched to 0 successfully. Switching to 1, a failed read or update, a
        /// connection whose Status is not 1, or an exception all return false.
        /// </summary>
        public bool ToggleGangUngang()
        {
            object _MSUnsync = null;
            int _iAffectedRows;
            bool _isSynchro = false;

            CIpRemoteDb.CIpRemoteDb _dbConnection = null;
            try
            {
                // A new connection is opened for each call and destroyed in the finally block,
                // including after the return below.
                _dbConnection = new CIpRemoteDb.CIpRemoteDb("PlayerControler - ToggleGangUngang", m_LogType);

                _isSynchro = false;

                if (_dbConnection.Status == 1)
                {
                    // get the player multi sync
                    if (_dbConnection.Scalar(ref _MSUnsync, "SELECT MSUnsync FROM Player,PlayerItem WHERE Player.ID = PlayerItem.PlayerID and PlayerItem.LsmSerialNum = @1 AND PlayerItem.Num = @2"
                        , CurrentChannelInfo.LsmSerialNumber
                        , CurrentChannelInfo.ChannelNum) == General.Default.OK)
                    {
                        // Only a stored value of exactly 1 counts as ungang. A NULL or any other
                        // value takes the else branch and is set to 1, so a NULL row toggles to
                        // ungang.
                        if (_MSUnsync != DBNull.Value && System.Convert.ToInt32(_MSUnsync) == 1) //already ungang => turn to sync
                        {
                            if (_dbConnection.Update(out _iAffectedRows, "UPDATE Player SET MSUnsync = @1 FROM Player,PlayerItem WHERE Player.ID = PlayerItem.PlayerID and PlayerItem.LsmSerialNum = @2 AND PlayerItem.Num = @3"
                                , 0
                                , CurrentChannelInfo.LsmSerialNumber
                                , CurrentChannelInfo.ChannelNum) == General.Default.OK)
                            {
                                // true is reported only after the update call returns OK; if it
                                // fails, _isSynchro stays false.
                                _isSynchro = true;
                            }
                        }
                        else //sync => turn to ungang
                        {
                            if (_dbConnection.Update(out _iAffectedRows, "UPDATE Player SET MSUnsync = @1 FROM Player,PlayerItem WHERE Player.ID = PlayerItem.PlayerID and PlayerItem.LsmSerialNum = @2 AND PlayerItem.Num = @3"
                                , 1
                                , CurrentChannelInfo.LsmSerialNumber
                                , CurrentChannelInfo.ChannelNum) == General.Default.OK)
                            {
                                _isSynchro = false;
                            }
                        }
                        // Raised whenever the read succeeded, whichever branch ran and whether or
                        // not its update succeeded, so listeners reload the player's state from
                        // the database.
                        EventPlayerUpdated(CurrentChannelInfo.LsmSerialNumber, (byte)CurrentChannelInfo.ChannelNum);
                    }
                }

                return _isSynchro;
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
                // The finally block still destroys the connection after this return.
                return false;
            }
            finally
            {
                if (_dbConnection != null)
                {
                    _dbConnection.Destroy();
                    _dbConnection = null;
                }
            }
        }

        /// <summary>
        /// Steps the player by a signed number of seconds. The magnitude is converted into the
        /// player's IRQ units through a TimeCode in m_OldVideoFormat, and the sign is put back
        /// afterwards. Example: -2 is made 2, converted with ToIRQ, then negated before Step.
        /// </summary>
        public void DoStepInSeconds(int _seconds)
        {
            try
            {
                bool _isNegative = false;
                if (_seconds < 0)
                {
                    _isNegative = true;
                    // TimeCode takes the seconds as UInt32, so the value must be made non-negative
                    // first; casting -2 directly would wrap to a value near 4.29 billion.
                    _seconds = -_seconds; // be positive before the conversion
                }


                TimeCode tcstep = new TimeCode(m_OldVideoFormat, CIPRemoteConstants.TC_TYPE.BINARY);
                // Only the seconds argument is set; the other numeric arguments are zero, so the
                // TimeCode holds just the requested step length.
                tcstep.SetDateTime(0, 0, (UInt32)_seconds, 0, false);

                int iCurrentIRQSpeed = (int)tcstep.ToIRQ();

                if (_isNegative)
                {
                    iCurrentIRQSpeed = -iCurrentIRQSpeed;
                }
                // Called before Step, so the step is issued after the clip limits have been
                // changed.
                ChangeClipLimit(true, true);

                m_Player.Step(iCurrentIRQSpeed);
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Commits the current in/out edits without opening the edit form; exceptions from the
        /// overload are logged here as well.
        /// </summary>
        public void UpdateClip()
        {
            try
            {
                UpdateClip(false);
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Writes the controller's in/out points and clip info back to storage. This only happens
        /// when the player is ready and m_LockType is NoLock. With no playlist element
        /// (CurrentElemPlaylistID &lt;= 0) the edits go to the current clip or playlist asset item
        /// through the clip manager. Otherwise they are converted to fields and written to the
        /// playlist element. The data reader and connection are released in finally on every path,
        /// including the early return.
        /// </summary>
        public void UpdateClip(bool _ShowForm)
        {
            CIpRemoteDb.CIpRemoteDb _dbConnection = null;
            SqlDataReader _dataReader = null;
            try
            {
                if (IsPlayerReady && m_LockType == LockType.NoLock)
                {
                    // A local reference to the clip manager, used for the non-form update at the
                    // end.
                    IPClipManager.CIPClipManager _CIPClipMgr = m_IPClipManager;

                    if (m_Player.CurrentElemPlaylistID <= 0)
                    {
                        //wait for removeClip
                        m_ManualResetEventCreationClip.WaitOne(1000, false);



                        _dbConnection = new CIpRemoteDb.CIpRemoteDb("PlayerControler - UpdateClip", m_LogType);

                        IDLSMEx idLSM_ex = new IDLSMEx();
                        // A clip asset item whose LsmID is 0 is committed only on a lo-res player;
                        // any other player returns at once, and finally still releases the
                        // connection.
                        if (m_Player.CurrentAssetItem.LsmID.Value == 0 && m_Player.CurrentAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Clip)
                        {
                            if (IsLoResPlayer == false)
                            {
                                return;
                            }
                        }

                        // Nothing is written while no in point is set.
                        if (m_TcIn.IsNull == false)
                        {

                            #region plsys tc checks
                            bool _bErrorTC = false;
                            // The out point must be strictly after the in point; equal values are
                            // reported as an error too.
                            if ((m_TcOut.IsNull == false) && m_TcOut <= m_TcIn)
                            {
                                _bErrorTC = true;
                                CErrorManager.ErrorManager.AddError(this.GetParentForm(), "CONTROLPANEL_ERROR_UPDATEOUTLOWERIN");
                            }
                            else
                            {
                                TimeCode _limitTCTestForError = m_Player.CurrentAssetItem.AssetItemTodLimitOut.Value;
                                TimeCode _TCotestForError = m_Player.CurrentAssetItem.AssetItemTodLimitIn.Value;
                                // The limits are compared in the same timecode domain that the
                                // player displays: the TOD limits by default, or the user limits
                                // when the primary display is not TOD.
                                if (m_Player.TCToDisplay != CIPRemoteConstants.TC_PRIMARY.TOD)
                                {
                                    _limitTCTestForError = m_Player.CurrentAssetItem.AssetItemUserLimitOut.Value;
                                    _TCotestForError = m_Player.CurrentAssetItem.AssetItemUserLimitIn.Value;
                                }

                                // An empty out limit disables the out check. The in check runs
                                // only when the out check passed, so at most one limit error is
                                // reported per call.
                                if (m_TcOut > _limitTCTestForError && _limitTCTestForError != TimeCode.Empty)
                                {
                                    _bErrorTC = true;
                                    CErrorManager.ErrorManager.AddError(this.GetParentForm(), "CONTROLPANEL_ERROR_UPDATEOUTLOWERLIMIT");
                                }

                                else if (m_TcIn < _TCotestForError)
                                {
                                    _bErrorTC = true;
                                    CErrorManager.ErrorManager.AddError(this.GetParentForm(), "CONTROLPANEL_ERROR_UPDATEINLOWERLIMIT");
                                }
                            }
                            #endregion

                            if (_bErrorTC == false)
                            {
                                // The player's clip identity (serial number, LsmID, camera) is
                                // reused below both for the lookup and for the fields stamped on
                                // the clip.
                                idLSM_ex = m_Player.InfoPlayer.IdClip.Value;

                                ///Si c'est un vrai clip on recupere la clip 
                                IpdDataObject.Clip clip = new IpdDataObject.Clip();

                                // For a clip item, the online clip AssetItem with matching serial
                                // number, LsmID and camera is looked up. IpClip stays -1 when no
                                // row is found, and the empty Clip is then used as is.
                                if (m_Player.CurrentAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Clip)
                                {
                                    // Retrieves the Clip with the LsmSerialNum, Lsmid and Camera of player

                                    try
                                    {
                                        int IpClip = -1;
                                        string sqlString = "SELECT ID FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3 AND Online = @4 AND TYPE = @5";

                                        if (_dbConnection.Status == 1)
                                        {
                                            // The arguments are converted to int, short, string
                                            // and byte to match the column types the query
                                            // compares against.
                                            if (_dbConnection.Select(ref _dataReader, sqlString, System.Convert.ToInt32(idLSM_ex.LsmSerialNum.Value), System.Convert.ToInt16(idLSM_ex.LsmID.Value), System.Convert.ToString(idLSM_ex.Camera.Value), CIPRemoteConstants.OnlineStatus.Online, (byte)CIPRemoteConstants.AssetItemType.Clip) == General.Default.OK)
                                            {
                                                if (_dataReader.HasRows)
                                                {
                                                    if (_dataReader.Read()) { IpClip = _dataReader.GetInt32(0); }
                                                    else { IpClip = -1; }
                                                }
                                                // The reader is closed and nulled here so the
                                                // finally block does not close it a second time.
                                                _dataReader.Close();
                                                _dataReader = null;
                                            }
                                        }

                                        if (IpClip != -1)
                                        {
                                            clip.IPClipID.Value = IpClip;

                                            // A failed load, or a load that ends with a different
                                            // ID, is replaced by a fresh Clip, so fields from the
                                            // wrong record are never carried into the update.
                                            if (clip.LoadFromDBEx(false) == false || IpClip != clip.IPClipID.Value)
                                            {
                                                //creation d'un nouveau MediaClip
                                                clip = new IpdDataObject.Clip();
                                            }
                                        }
                                    }
                                    catch (Exception Ex)
                                    {
                                        // Lookup failures are logged and processing continues with
                                        // whichever Clip object is held at that point.
                                        CLog.Log.AddException(m_LogType, Ex);
                                    }
                                }
                                else if (m_Player.CurrentAssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Playlist)
                                {
                                    // A playlist asset item is loaded straight by its own ID, with
                                    // the same fallback to a fresh Clip when the load fails or the
                                    // ID changes.
                                    int _id = m_Player.CurrentAssetItem.ID.Value;
                                    try
                                    {
                                        if (_id != -1)
                                        {
                                            clip.IPClipID.Value = _id;

                                            if (clip.LoadFromDBEx(false) == false || _id != clip.IPClipID.Value)
                                            {
                                                //creation d'un nouveau MediaClip
                                                clip = new IpdDataObject.Clip();
                                            }
                                        }
                                    }
                                    catch (Exception Ex)
                                    {
                                        CLog.Log.AddException(m_LogType, Ex);
                                    }
                                }

                                // The primary timecode type is aligned with what the player
                                // displays only when the clip already has one; a null type is left
                                // null.
                                if (clip.PrimaryType.IsNull == false && clip.PrimaryType.Value.Equals(m_Player.TCToDisplay) == false)
                                {
                                    clip.PrimaryType.Value = m_Player.TCToDisplay;
                                }

                                // The ID is set to the current asset item's ID in every case, so
                                // the update targets the item on the player whichever lookup
                                // produced the object.
                                clip.IPClipID.Value = m_Player.CurrentAssetItem.ID.Value;

                                // Timecode fields are compared and written only when the player's
                                // asset has an out limit or a playlist element is current.
                                if (m_Player.CurrentAsset.LimitOut.Value.IsNull == false || m_Player.CurrentElemPlaylistID > 0)
                                {
                                    // channel update
                                    if ((CurrentAsset.LimitIn.Value.Equals(m_Player.CurrentAsset.LimitIn.Value) == false))
                                    {
                                        clip.LimitIn.Value = (TimeCode)m_Player.CurrentAsset.LimitIn.Value.Clone();
                                    }




                                    if (CurrentAsset.TCIn.Value.Equals(m_TcIn) == false)
                                    {
                                        clip.TCIn.Value = m_TcIn;
                                    }


                                    // The out point is written when it differs from a stored one,
                                    // or when none is stored and m_TcOut is not empty.
                                    if ((CurrentAsset.TCOut.IsNull == false && CurrentAsset.TCOut.Value.Equals(m_TcOut) == false) || (CurrentAsset.TCOut.IsNull == true && m_TcOut != TimeCode.Empty))
                                    {
                                        clip.TCOut.Value = m_TcOut;
                                    }

                                    if (CurrentAsset.TCDuration.Value.Equals(m_TcOut - m_TcIn) == false)
                                    {
                                        // Duration is recomputed from the same in and out points,
                                        // so it always matches the pair written above.
                                        clip.TCDuration.Value = (int)(m_TcOut - m_TcIn);
                                    }

                                    if ((CurrentAsset.LimitOut.IsNull == false && CurrentAsset.LimitOut.Value.Equals(m_Player.CurrentAsset.LimitOut.Value) == false) || (CurrentAsset.LimitOut.IsNull == true && m_TcOut != TimeCode.Empty))
                                    {
                                        clip.LimitOut.Value = (TimeCode)m_Player.CurrentAsset.LimitOut.Value.Clone();
                                    }
                                }



                                // The LSM identity fields are flagged as changed even when equal,
                                // so they are always part of the update.
                                clip.LsmID.Value = idLSM_ex.LsmID.Value;
                                clip.LsmID.WasChanged = true;
                                clip.Camera.Value = idLSM_ex.Camera.Value;
                                clip.Camera.WasChanged = true;
                                clip.LsmSerialNum.Value = idLSM_ex.LsmSerialNum.Value;
                                clip.LsmSerialNum.WasChanged = true;

                                if (m_MetadataController != null)
                                {
                                    // Metadata is attached only when a metadata controller exists,
                                    // and carries its own changed flag so unchanged metadata can
                                    // be told apart.
                                    clip.MetadataController = m_MetadataController;

                                    clip.MetadataWasChanged = MetadataHasChanged;
                                }


                                if (m_LogicalNewClipNameUpdated)
                                {
                                    // The name is overwritten only when a rename was recorded;
                                    // otherwise the loaded or empty name stays.
                                    clip.IPClipName.Value = m_LogicalNewClipName;
                                }

                                // keywords and channel info
                                if (m_clipIPInfoUpdatable != null)
                                {
                                    // Exactly five keyword slots are written, trailing whitespace
                                    // removed; missing entries are cleared. Example: two keywords
                                    // fill slots 0 and 1 and set slots 2 to 4 to "".
                                    for (int i = 0; i < 5; i++)
                                    {
                                        if (m_clipIPInfoUpdatable.Keywords.Count > i)
                                        {
                                            clip.Keywords[i].Value = m_clipIPInfoUpdatable.Keywords[i].Value.TrimEnd();
                                        }
                                        else
                                        {
                                            clip.Keywords[i].Value = "";
                                        }
                                    }
                                }

                                if (m_NotifyClipIPInfo && m_clipIPInfoUpdatable != null)
                                {

                                    // Interest level, fill/key type, thumbnail and publishing are
                                    // applied only when m_NotifyClipIPInfo is set.
                                    clip.InterestLevel.Value = m_clipIPInfoUpdatable.InterestLevel;
                                    clip.FillAndKeyType.Value = (Byte)m_clipIPInfoUpdatable.FillKeyType;

                                    if (m_clipIPInfoUpdatable.Thumbnail != null)
                                    {
                                        string sThumbnailsPath = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.ThumbnailsPath;

                                        // The thumbnail path is concatenated directly with the
                                        // file name, so it needs its trailing separator; an empty
                                        // path skips saving entirely.
                                        if (sThumbnailsPath != "")
                                        {
                                            // Create directory

                                            string assetKeyValue = "";
                                            assetKeyValue = m_Player.CurrentAssetItem.ID.Value.ToString();

                                            if (!System.IO.Directory.Exists(sThumbnailsPath)) { System.IO.Directory.CreateDirectory(sThumbnailsPath); }

                                            string sThumbnailExt = ".jpg";

                                            string sThumbnailFileName = "";

                                            bool bFileExists = true;
                                            int i = 0;
                                            // Picks the first free file name: "<path><id>.jpg",
                                            // then "<id>_1.jpg", "<id>_2.jpg" and so on. Example:
                                            // if 42.jpg and 42_1.jpg exist, the thumbnail is saved
                                            // as 42_2.jpg. Existing thumbnails are never
                                            // overwritten.
                                            while (bFileExists)
                                            {
                                                sThumbnailFileName = sThumbnailsPath + assetKeyValue;
                                                if (i > 0)
                                                {
                                                    sThumbnailFileName += "_" + i.ToString();
                                                }
                                                sThumbnailFileName += sThumbnailExt;

                                                bFileExists = File.Exists(sThumbnailFileName);
                                                i++;
                                            }

                                            // Save the thumbnail image in the thumbnail directory
                                            m_clipIPInfoUpdatable.Thumbnail.Save(sThumbnailFileName, System.Drawing.Imaging.ImageFormat.Jpeg);

                                            if (_dbConnection.Status == 1)
                                            {
                                                // The saved path is stored on the Asset that owns
                                                // the current AssetItem, located through
                                                // AssetItem.AssetID.
                                                string sqlCmd = "update Asset set ThumbnailTCRefPath=@1 ";
                                                sqlCmd += " where ID IN (Select AssetID from AssetItem where ID=@2)";
                                                int iRowAffected;
                                                _dbConnection.Update(out iRowAffected, sqlCmd, sThumbnailFileName, m_Player.CurrentAssetItem.ID.Value);
                                            }
                                        }
                                    }

                                    // add and/or remove from published groups

                                    bool GroupIsDifferent = false;
                                    // Compares the old and new published groups in both
                                    // directions, ignoring order. Example: {1,2} and {2,1} are
                                    // equal, while {1} and {1,3} differ because 3 is missing from
                                    // the old list.
                                    for (int i = 0; i < m_clipIPInfos.PublishedGroupIDs.Count; i++)
                                    {
                                        if (!m_clipIPInfoUpdatable.PublishedGroups.Contains(m_clipIPInfos.PublishedGroupIDs[i]))
                                        {
                                            GroupIsDifferent = true;
                                            break;
                                        }
                                    }
                                    if (!GroupIsDifferent)
                                    {
                                        for (int i = 0; i < m_clipIPInfoUpdatable.PublishedGroups.Count; i++)
                                        {
                                            if (!m_clipIPInfos.PublishedGroupIDs.Contains(m_clipIPInfoUpdatable.PublishedGroups[i]))
                                            {
                                                GroupIsDifferent = true;
                                                break;
                                            }
                                        }
                                    }

                                    if (GroupIsDifferent)
                                    {
                                        int[] _idAssetItemTab = new int[1];
                                        _idAssetItemTab[0] = m_Player.CurrentAssetItem.ID.Value;

                                        // When the sets differ, the complete new group list is
                                        // applied to this single asset item.
                                        UserManager.CUserManager.UserManager.ApplyPublish(null, Elements.AssetItem, m_clipIPInfoUpdatable.PublishedGroups.ToArray(), m_AVSP, _idAssetItemTab);
                                    }

                                }

                                // With the form requested, the edit form is opened for the asset
                                // item and the Clip built above is not submitted; otherwise the
                                // Clip is sent straight to the clip manager.
                                if (_ShowForm)
                                {
                                    m_IPClipManager.updateAssetItemWithForm(m_Player.CurrentAssetItem.ID.Value);
                                }
                                else
                                {
                                    _CIPClipMgr.updateAssetItem(clip, true);
                                }

                            }
                        }
                    }
                    else
                    {
                        // Playlist element path. The field values start from the controller's
                        // m_FieldIn/m_FieldOut, which is what a train whose mode is not CLIP
                        // keeps.
                        UInt32 _field_in = m_FieldIn;
                        UInt32 _field_out = m_FieldOut;
                        if ((bool)m_Player.CurrentPlaylistElem.isTrain)
                        {
                            //si clipTrain train de clips
                            if (m_Player.CurrentAssetItem.Mode.Value == CIPRemoteConstants.Mode.CLIP) //train from an AssetItem clip
                            {
                                // For a train built from a clip, the in and out timecodes are
                                // converted into fields using the element's camera, serial number
                                // and primary type.
                                _field_in = CPlaylistControler.ConvertTCToField(m_Player.CurrentPlaylistElem.AssetItemCamera.Value, m_Player.CurrentPlaylistElem.LsmSerialNum.Value, m_TcIn, m_Player.CurrentPlaylistElem.AssetItemPrimaryType.Value);
                                _field_out = CPlaylistControler.ConvertTCToField(m_Player.CurrentPlaylistElem.AssetItemCamera.Value, m_Player.CurrentPlaylistElem.LsmSerialNum.Value, m_TcOut, m_Player.CurrentPlaylistElem.AssetItemPrimaryType.Value);
                            }
                        }
                        else
                        {
                            // For a plain element, the offset of the edited field from the asset's
                            // ProtectIn is moved onto the element's ProtectIn. Example: element
                            // ProtectIn 1000, asset ProtectIn 200, m_FieldIn 500 gives 1000 + 300
                            // = 1300.
                            _field_in = m_Player.CurrentPlaylistElem.ProtectIn.Value + (m_FieldIn - m_Player.CurrentAssetItem.ProtectIn.Value);
                            _field_out = m_Player.CurrentPlaylistElem.ProtectIn.Value + (m_FieldOut - m_Player.CurrentAssetItem.ProtectIn.Value);
                        }
                        // The playlist element is updated with the computed field pair.
                        PlaylistElemManager.PlaylistElemMgr.UpdateElemPl(m_Player.CurrentElemPlaylistID, _field_in, _field_out);
                    }
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                // Runs on every exit, including the early return and exceptions, so the reader and
                // connection are always released.
                if (_dataReader != null)
                {
                    _dataReader.Close();
                    _dataReader = null;
                }

                if (_dbConnection != null)
                {
                    _dbConnection.Destroy();
                    _dbConnection = null;
                }
            }
        }

        /// <summary>
        /// Opens the edit form for the current asset item; trains are not opened.
        /// </summary>
        public void EditClip()
        {
            try
            {
                if ((bool)m_Player.CurrentAssetItem.IsTrain == false)
                {
                    m_IPClipManager.updateAssetItemWithForm(m_Player.CurrentAssetItem.ID.Value);
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Changes loop behaviour according to the player state. While a clip plays, the current
        /// clip loop type selects the byte sent to SetLoopClip: Forward sends 2, ForwardRewind
        /// sends 0, None sends 1. Any other value sends the initial 1. For a playlist that is
        /// playing or ready, the playlist loop toggles: looping sends 0, not looping sends 0xFF.
        /// Other states do nothing.
        /// </summary>
        public void ChangeLoopMode()
        {
            try
            {
                if (IsPlayerReady)
                {
                    if (m_Player.StatePlayer == enumStatePlayer.PLAYING_CLIP)
                    {
                        byte _Looptype = 0x01;
                        switch (GetCurrentInfoPlay().ClipLoopType)
                        {
                            case (byte)CIPRemoteConstants.LoopTypeValue.Forward:
                                _Looptype = 2;
                                break;
                            case (byte)CIPRemoteConstants.LoopTypeValue.ForwardRewind:
                                _Looptype = 0;
                                break;
                            case (byte)CIPRemoteConstants.LoopTypeValue.None:
                                _Looptype = 1;
                                break;
                        }

                        m_Player.SetLoopClip(_Looptype);

                    }
                    else if (m_Player.StatePlayer == enumStatePlayer.PLAYING_PLST || m_Player.StatePlayer == enumStatePlayer.READY_PLST)
                    {
                        if ((bool)GetCurrentInfoPlay().LoopPlaylist)
                        {
                            m_Player.SetLoop(0);
                        }
                        else
                        {
                            m_Player.SetLoop(0xFF);
                        }

                    }

                }

            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Sends loop type 0 to the clip loop whenever the player is ready, whatever its current
        /// state.
        /// </summary>
        public void RemoveLoopMode()
        {
            try
            {
                if (IsPlayerReady)
                {
                    byte _Looptype = 0x00;
                    m_Player.SetLoopClip(_Looptype);

                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Builds the reverse-speed label from the user's REVERSESPEED setting. The value starts at
        /// 100/3 and the setting call may replace it. The whole-number part becomes the label, so
        /// 100/3 shows "33x". The label is capped at MaxBrowseSpeed / 100: with 1000 the cap is 10,
        /// so "33x" becomes "10x".
        /// </summary>
        private void SetFRSpeed()
        {
            try
            {
                FFSpeed _speed = new FFSpeed(100, 3);
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.REVERSESPEED, ref _speed);
                Int16 _speedInt = System.Convert.ToInt16(_speed.Numerator / _speed.Denominator);
                Int16 _speedPercent = System.Convert.ToInt16((_speed.Numerator * 100) / _speed.Denominator);
                String _strSpeed = _speedInt.ToString() + "x";

                // see if selected value is > to video device limit
                if (_speedInt > CUserManager.UserManager.MaxBrowseSpeed / 100)
                {
                    _strSpeed = (CUserManager.UserManager.MaxBrowseSpeed / 100) + "x";
                }

                // The label change is queued on the view with BeginInvoke, so this method returns
                // before the label is updated.
                StaticMatrixFunction.DoBeginInvoke(new DelegateSpeedFRLabelChanged(m_ChannelView.SpeedFRLabelChanged), new object[] { _strSpeed });
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }

        }

        /// <summary>
        /// Same as SetFRSpeed but reads the FORWARDSPEED setting and updates the forward label. The
        /// same 100/3 starting value and MaxBrowseSpeed / 100 cap apply.
        /// </summary>
        private void SetFFSpeed()
        {
            try
            {
                FFSpeed _speed = new FFSpeed(100, 3);
                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.FORWARDSPEED, ref _speed);
                Int16 _speedInt = System.Convert.ToInt16(_speed.Numerator / _speed.Denominator);
                Int16 _speedPercent = System.Convert.ToInt16((_speed.Numerator * 100) / _speed.Denominator);
                String _strSpeed = _speedInt.ToString() + "x";

                // see if selected value is > to video device limit
                if (_speedInt > CUserManager.UserManager.MaxBrowseSpeed / 100)
                {
                    _strSpeed = (CUserManager.UserManager.MaxBrowseSpeed / 100) + "x";
                }

                StaticMatrixFunction.DoBeginInvoke(new DelegateSpeedFFLabelChanged(m_ChannelView.SpeedFFLabelChanged), new object[] { _strSpeed });
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }

        }

        /// <summary>
        /// Refreshes both speed labels, reverse first, from the current user settings.
        /// </summary>
        private void RefreshVdrSettings()
        {
            try
            {
                this.SetFRSpeed();
                this.SetFFSpeed();

            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        #region EventHandler
        /// <summary>
        /// Handler for the settings-change event; reloads both speed labels so they follow the new
        /// values.
        /// </summary>
        public void CVDR_Settings_ChangeEvent(object sender, EventArgs e)
        {
            try
            {
                RefreshVdrSettings();
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Handler for a channel change. The shuttle device lookup runs first, and the remote
        /// lookup runs only when the controller did not end up linked to it.
        /// </summary>
        void CPlayerControler_EventChannelChange(object sender, EventArgs e)
        {
            try
            {
                GetShuttlePro();
                if (!m_IsLinkToShuttlePro)
                {
                    GetRemoteB();
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }



        #endregion
    }
}
