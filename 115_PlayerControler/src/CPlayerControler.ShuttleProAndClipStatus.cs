/*
 * Drives one player channel from shuttle and remote input: it sets or clears the In and Out of the
 * current playlist element in the database, starts playback at the element's stored speed, renames
 * the loaded clip, breaks fill-and-key links, and answers database and licence questions. The
 * In/Out methods share one gate built from the playlist licence flag, the channel diff mode, the
 * player's speed, the current playlist element's IDs and m_LockType, and they write field values
 * rather than timecodes through UpdateElemPl. GetData feeds the monitoring grid from cached player
 * info (m_OldInfoPlay) and from counters that it compares with the values it saw on its previous
 * call. Every public method here catches and logs its own exceptions, so callers get no failure
 * signal beyond a default return value.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Timers;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TorvoLinReturnCode;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using IpdDataObject;
using ErrorManager;
using ChannelManager;
using BatchCommand;
using LicenceMgr;
using LicenceMgr.CLicencePanel;
using MagicManager;
using VideoPanel;
using ScreenManager;
using IPClipManager;
using MonitoringManager;
using PriorityManager;
using ComponentManager;
using LicenceMgr.CLicenceStructures;
using CIpRemoteDb;

namespace PlayerControler
{
    public partial class CPlayerControler : IMonitorable
    {
       
        #region Public function

        /// <summary>
        /// Clear the IN from the shuttle pro, actually this function clear the IN which are set from the PGM
        /// </summary>
        public void ClearINFromShuttlePro()
        {
            // The In is cleared only when the playlist licence is active, the channel is in
            // playlist edit or is paused in playlist diff (SpeedN 0), the element has positive
            // item and element IDs, and the lock is a playlist lock. The element's ProtectIn is
            // then written as the In, and the current VideoBorneOut is passed back unchanged so
            // that the Out keeps its value.
            try
            {
                //If the Playlist licence is activated
                if (PlaylistControler.PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated && (ChannelDiffMode == enumDiffModePlayer.PLST_EDIT || (ChannelDiffMode == enumDiffModePlayer.PLST_DIFF && InfoPlayer.SpeedN == 0)) && m_Player.CurrentPlaylistElem.PlaylistItemID.Value > 0 && m_Player.CurrentPlaylistElem.ID.Value > 0 && m_LockType == LockType.PlayListLock)
                {
                    //Update the db, in order to clear the In
                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.UpdateElemPl(m_Player.CurrentPlaylistElem.ID.Value, m_Player.CurrentPlaylistElem.ProtectIn.Value, m_Player.CurrentPlaylistElem.VideoBorneOut.Value);
                }
            }
            catch (Exception LocalException)
            {
                // The exception is logged and swallowed, so a failed database update leaves the
                // element as it was with no report to the caller.
                Log.CLog.Log.AddException(m_LogType, LocalException);
            }
        }

        /// <summary>
        /// Clear the OUT from the shuttle pro, actually this function clear the OUT which are set from the PGM
        /// </summary>
        public void ClearOUTFromShuttlePro()
        {
            // Unlike ClearINFromShuttlePro, playlist diff mode is accepted at any speed here.
            // ProtectOut is written as the Out, and the current VideoBorneIn is passed so that the
            // In is kept.
            try
            {
                //If the Playlist licence is activated
                if (PlaylistControler.PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated && (ChannelDiffMode == enumDiffModePlayer.PLST_EDIT || ChannelDiffMode == enumDiffModePlayer.PLST_DIFF) && m_Player.CurrentPlaylistElem.PlaylistItemID.Value > 0 && m_Player.CurrentPlaylistElem.ID.Value > 0 && m_LockType == LockType.PlayListLock)
                {
                    //Update the db, in order to clear the Out
                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.UpdateElemPl(m_Player.CurrentPlaylistElem.ID.Value, m_Player.CurrentPlaylistElem.VideoBorneIn.Value, m_Player.CurrentPlaylistElem.ProtectOut.Value);
                }
            }
            catch (Exception LocalException)
            {
                Log.CLog.Log.AddException(m_LogType, LocalException);
            }

        }

        /// <summary>
        /// Set the In from the ShuttlePro, i.e from the player
        /// </summary>
        public void SetINFromShuttlePro()
        {
            // Same gate as ClearINFromShuttlePro: in playlist diff the In can only be set while
            // the player is paused (SpeedN 0).
            try
            {
                //If the Playlist licence is activated
                if (PlaylistControler.PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated && (ChannelDiffMode == enumDiffModePlayer.PLST_EDIT || (ChannelDiffMode == enumDiffModePlayer.PLST_DIFF && InfoPlayer.SpeedN == 0)) && m_Player.CurrentPlaylistElem.PlaylistItemID.Value > 0 && m_Player.CurrentPlaylistElem.ID.Value > 0 && m_LockType == LockType.PlayListLock)
                {
                    // The parity adjustment below is applied to the clone returned by Tc.Clone(),
                    // not to Tc itself.
                    TimeCode newIn_Tc = (TimeCode)Tc.Clone();
                    // Only this field value is stored in the database; the timecode is used just
                    // to test parity.
                    uint newIn_Field = InfoPlayer.Field.Value;

                    //Always set an even value
                    if ((newIn_Tc.ToIRQ() % 2) != 0)
                    {
                        // When the timecode's IRQ count is odd, both values move forward by one,
                        // so the stored In sits one field later. Example: ToIRQ 1001 is odd, so a
                        // field of 200 is stored as 201; with ToIRQ 1000 the field of 200 is
                        // stored unchanged.
                        newIn_Tc++;
                        newIn_Field++;
                    }

                    //Update the db, in order to set the In
                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.UpdateElemPl(m_Player.CurrentPlaylistElem.ID.Value, newIn_Field, m_Player.CurrentPlaylistElem.VideoBorneOut.Value);
                }
            }
            catch (Exception LocalException)
            {
                Log.CLog.Log.AddException(m_LogType, LocalException);
            }
        }

        /// <summary>
        /// Set the Out from the ShuttlePro, i.e from the player
        /// </summary>
        public void SetOUTFromShuttlePro()
        {
            // Same gate as ClearOUTFromShuttlePro: playlist edit, or playlist diff at any speed.
            try
            {              
                //If the Playlist licence is activated
                if (PlaylistControler.PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated && (ChannelDiffMode == enumDiffModePlayer.PLST_EDIT || ChannelDiffMode == enumDiffModePlayer.PLST_DIFF) && m_Player.CurrentPlaylistElem.PlaylistItemID.Value > 0 && m_Player.CurrentPlaylistElem.ID.Value > 0 && m_LockType == LockType.PlayListLock)
                {
                    // The one-second adjustment below is applied to the clone returned by
                    // Tc.Clone(), not to Tc itself.
                    TimeCode newOut_Tc = (TimeCode)Tc.Clone();
                    // The field read here is what gets stored, possibly shifted below; the
                    // timecode only serves to measure the shift.
                    uint newOut_Field = InfoPlayer.Field.Value;


                    //En diff play, when setting the out, the last frame seen should be add
                    if (ChannelDiffMode == enumDiffModePlayer.PLST_DIFF && SpeedN > 0)
                    {
                        // The shift applies only during forward play in playlist diff. The field
                        // advances by the number of IRQ that one second adds to this timecode.
                        // Example: if AddSecond moves ToIRQ from 3000 to 3050, a field of 1000 is
                        // stored as 1050. When paused, or in edit mode, the field is stored as
                        // read.
                        uint irqBefore = newOut_Tc.ToIRQ();
                        newOut_Tc.AddSecond(1);
                        // The field gets the same one second, measured in IRQ for this timecode,
                        // so the field and the timecode stay consistent.
                        newOut_Field = newOut_Field + (newOut_Tc.ToIRQ() - irqBefore);
                    }

                    // The element's existing VideoBorneIn is passed back so that only the Out
                    // changes.
                    PlaylistControler.PlaylistElemManager.PlaylistElemMgr.UpdateElemPl(m_Player.CurrentPlaylistElem.ID.Value, m_Player.CurrentPlaylistElem.VideoBorneIn.Value, newOut_Field);

                }
            }
            catch (Exception LocalException)
            {
                Log.CLog.Log.AddException(m_LogType, LocalException);
            }

        }

        /// <summary>
        /// Play from the ShuttlePro, i.e from the player
        /// </summary>
        public void PlayFromShuttlePro()
        {
            // Playback starts only if VerifyLock(true) passes; otherwise the method does nothing.
            try
            {
                if (VerifyLock(true))
                {
                    // The element id and playlist number come from the player's live info, not
                    // from CurrentPlaylistElem.
                    uint IDelemPlst = m_Player.InfoPlayer.idElem.Value;
                    byte numPLst = m_Player.InfoPlayer.NumPLst.Value;

                    PlaylistCtrlPlaylistElem EpL = new PlaylistCtrlPlaylistElem();
                    // GetElemPlsIDSQL turns the element id and playlist number into the database
                    // ID that LoadFromDBEx needs before it can read the element's speed.
                    EpL.ID.Value = GetElemPlsIDSQL((int)IDelemPlst, numPLst);
                    EpL.LoadFromDBEx();
                    // A zero denominator means the element has no usable stored speed, so it
                    // cannot be passed as a ratio.
                    if (EpL.SpeedD.Value != 0)
                    {
                        Play((short)EpL.SpeedN.Value, (ushort)EpL.SpeedD.Value, true);
                    }
                    else
                    {
                        // Numerator and denominator are both SPEED_DENOMI, giving a ratio of 1,
                        // which is normal forward speed.
                        Play((short)CIPRemoteConstants.SPEED_DENOMI, (ushort)CIPRemoteConstants.SPEED_DENOMI, true);
                    }
                }
            }
            catch (Exception LocalException)
            {
                Log.CLog.Log.AddException(m_LogType, LocalException);
            }
        }

        /// <summary>
        /// Stores the requested name. Only when it differs from the current asset's name does it
        /// raise the rename flags and call UpdateClip(false). m_LogicalNewClipNameUpdated is reset
        /// right after that call, so it is true only while UpdateClip runs;
        /// m_AnUpdateInViewIsActive and m_RenameClipInProgress are not reset in this method.
        /// </summary>
        public void LogicalRenameClip(string _ClipName)
        {
            try
            {
                // The name is stored even when it matches the current one, so m_LogicalNewClipName
                // always holds the last name requested.
                m_LogicalNewClipName = _ClipName;
                if (_ClipName != m_Player.CurrentAsset.Name.Value)
                {
                    m_LogicalNewClipNameUpdated = true;
                    m_AnUpdateInViewIsActive = true;
                    m_RenameClipInProgress = true;
                    UpdateClip(false);
                }
                m_LogicalNewClipNameUpdated = false;
                // The view's ClipNameChanged callback is handed to DoBeginInvoke with the name as
                // its single argument. This happens whether or not the name changed.
                StaticMatrixFunction.DoBeginInvoke(new DelegateClipNameChanged(m_ChannelView.ClipNameChanged), new object[] { m_LogicalNewClipName });
            }
            catch (Exception LocalException)
            {
                Log.CLog.Log.AddException(m_LogType, LocalException);
            }
        }

        /// <summary>
        /// return the parent form of the player
        /// </summary>
        /// <returns></returns>
        public System.Windows.Forms.Form GetParentForm()
        {
            // Stays null when there is no view, when the view is not a UserControl, or when an
            // exception is logged.
            System.Windows.Forms.Form formReturned = null;
            try
            {
                if (m_ChannelView != null && m_ChannelView is System.Windows.Forms.UserControl)
                {
                    // ParentForm is the WinForms form hosting the control, and it is null if the
                    // control is not yet placed on a form.
                    formReturned = ((System.Windows.Forms.UserControl)m_ChannelView).ParentForm;
                }
            }
            catch (Exception LocalException)
            {
                Log.CLog.Log.AddException(m_LogType, LocalException);
            }


            return formReturned;
        }

        /// <summary>
        /// return the ThumbNail of the Key Clip part
        /// return null in this version
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Bitmap GetKeyClipThumbnail()
        {
            // Always returns null; there is no key-clip thumbnail to give.
            return null;
        }

        /// <summary>
        /// Delete the Fill And Key Link
        /// </summary>
        public void DeleteFillAndKeyLink()
        {
            try
            {
                // The link is broken only for a ready player with a non-zero LsmID whose asset is
                // an LSM_COUPLE and whose asset item still holds a non-empty FillAndKeyLouthID.
                if (IsPlayerReady && CurrentClipID.LsmID.Value != 0)
                {
                    if (m_Player.CurrentAsset.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.LSM_COUPLE && m_Player.CurrentAssetItem.FillAndKeyLouthID.Value != "")
                    {
                        TorvoLinCode LocalErrorCode;
                        Clip ClipToUpdate = new Clip();

                        // The asset item ID and the LSM serial, ID and camera identify the clip
                        // record to update; an empty FillAndKeyLouthID is the value that removes
                        // the link.
                        ClipToUpdate.IPClipID.Value = m_Player.CurrentAssetItem.ID.Value;
                        ClipToUpdate.LsmSerialNum.Value = CurrentClipID.LsmSerialNum.Value;
                        ClipToUpdate.LsmID.Value = CurrentClipID.LsmID.Value;
                        ClipToUpdate.Camera.Value = CurrentClipID.Camera.Value;
                        ClipToUpdate.FillAndKeyLouthID.Value = "";

                        LocalErrorCode = m_IPClipManager.updateAssetItem(ClipToUpdate, true);
                        // Any code other than OK raises the CLIENTDB_ERROR_CANTBREAKFILLKEYLINK
                        // error through the error manager instead of throwing.
                        if (LocalErrorCode != (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "CLIENTDB_ERROR_CANTBREAKFILLKEYLINK");
                        }
                    }
                }

            }
            catch (Exception LocalException)
            {
                Log.CLog.Log.AddException(m_LogType, LocalException);
            }

        }

        /// <summary>
        /// Returns true when at least one Clip row for the given asset item has LsmID 0. Example:
        /// rows with LsmID 12 and 0 give true; rows with 12 and 13, or no rows at all, give false.
        /// A database that fails to open (Status not 1) or a failed select also gives false.
        /// </summary>
        public bool IsATrain(int _pk)
        {
            CIpRemoteDb.CIpRemoteDb LocalIpRemoteDb = null;
            SqlDataReader dw = null;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LocalCode;
            string LocalQuery;
            bool Return = false;
            try
            {
                //If the pk is < 0, it's a losange which are linked
                if (_pk < 0)
                {
                    return false;
                }

                // The connection object is created per call and destroyed in the finally block,
                // which runs on every path, including the early return when Status is not 1.
                LocalIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("IsATrainFromDB", m_LogType);
                if (LocalIpRemoteDb.Status != 1)
                {
                    return false;
                }
                LocalQuery = "SELECT LsmID FROM Clip WHERE AssetItem = @1";

                // The asset item key is passed as the @1 parameter of the query.
                LocalCode = LocalIpRemoteDb.Select(ref dw, LocalQuery, _pk);
                if (LocalCode == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    while (dw.Read())
                    {
                        // Every row is read; one zero LsmID is enough for true, and later rows
                        // cannot turn it back to false.
                        if ((ushort)dw.GetInt16(0) == 0)
                        {
                            Return = true;
                        }
                    }
                }
                return Return;
            }
            catch (Exception LocalException)
            {
                Log.CLog.Log.AddException(m_LogType, LocalException);
                return Return;
            }
            finally
            {
                // Closing the reader before destroying the connection keeps the order of release:
                // reader first, connection second.
                if (dw != null)
                {
                    dw.Close();
                    dw = null;
                }
                if (LocalIpRemoteDb != null)
                {
                    LocalIpRemoteDb.Destroy();
                    LocalIpRemoteDb = null;
                }
            }
        }

        /// <summary>
        /// Passes straight through to the clip manager, with no lock, readiness or exception
        /// handling at this level.
        /// </summary>
        public void SetClipProtectedStatus(int _assetItemID, short _protectedStatus)
        {
            m_IPClipManager.SetClipProtectedStatus(_assetItemID, _protectedStatus);
        }
        #endregion
        #region Private function

        #region Events Handles
        /// <summary>
        /// Event handler, called when the licence status have changed in the licence Manager
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Event_LicenceStatusChange(object sender, EventArgs e)
        {
            // Sets m_LicencedPlaylistActivated from the playlist licence status. Limit and Expired
            // turn it off; NoLimit, ExpiringDay, ExpiredDay and ExpiringHour turn it on; Default
            // leaves it unchanged. Options with any other licence code are ignored.
            try
            {
                CLicenceOption[] BOLicence = null;
                //Ici, on regarde la status des licences en fonction de l'evenement, ou en allant le chercher sur le static
                if (e != null)
                {
                    CEventData eventDesyncData;
                    eventDesyncData = (CEventData)e;
                    // A non-null e must be a CEventData whose objParameters is an object array of
                    // CLicenceOption. Any other shape throws, and the exception is logged with the
                    // flag left as it was.
                    BOLicence = new CLicenceOption[((object[])eventDesyncData.objParameters).Length];

                    for (int i = 0; i < ((object[])eventDesyncData.objParameters).Length; i++)

                    {
                        BOLicence[i] = (CLicenceOption)((object[])eventDesyncData.objParameters)[i];
                    }
                }
                else
                {
                    // With no event data, the current options are fetched from the licence manager
                    // instead.
                    BOLicence = m_LicenceMgr.GetLicenceOption();
                }

                if (BOLicence != null)
                {
                    // Options are applied in array order, so if several playlist entries are
                    // present, the last one with a non-Default status decides the flag.
                    for (int i = 0; i < BOLicence.Length; i++)
                    {
                        switch ((int)BOLicence[i].Code)
                        {
                            case (int)LicenceCode.LicencePlaylist:
                                switch ((int)BOLicence[i].Status)
                                {
                                    case (int)LicenceStatus.Default:
                                        break;
                                    case (int)LicenceStatus.Limit:
                                        m_LicencedPlaylistActivated = false;
                                        break;
                                    case (int)LicenceStatus.NoLimit:
                                        m_LicencedPlaylistActivated = true;
                                        break;
                                    case (int)LicenceStatus.Expired:
                                        m_LicencedPlaylistActivated = false;
                                        break;
                                    case (int)LicenceStatus.ExpiringDay:
                                        m_LicencedPlaylistActivated = true;
                                        break;
                                    case (int)LicenceStatus.ExpiredDay:
                                        m_LicencedPlaylistActivated = true;
                                        break;
                                    case (int)LicenceStatus.ExpiringHour:
                                        m_LicencedPlaylistActivated = true;
                                        break;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception LocalException)
            {
                Log.CLog.Log.AddException(m_LogType, LocalException);
            }

        }
        #endregion

        /// <summary>
        /// function which refresh the tc player and the globals info (player, datagc etc...)
        /// </summary>
        private void RefreshChannelInformation()
        {
            // The order of the steps matters: m_IsLinkToShuttlePro is tested after GetShuttlePro
            // has run, and GetRemoteB is used only when no shuttle link is found. An exception in
            // any step skips all the steps after it, including the speed setup.
            try
            {

                // DataGC is refreshed only when channel information is available.
                if (CurrentChannelInfo != null)
                    UpdateDataGC(CurrentChannelInfo.MSListID);

                CheckLocks();
                GetShuttlePro();
                if (!m_IsLinkToShuttlePro)
                    GetRemoteB();


                SetFRSpeed();
                SetFFSpeed();
            }
            catch (Exception LocalException)
            {
                Log.CLog.Log.AddException(m_LogType, LocalException);
            }

        }

        /// <summary>
        /// Sends the image mode only to a ready player; otherwise the call does nothing.
        /// </summary>
        public void SetImgMode(LsmChannelImgMode _ImgMode)
        {
            try
            {
                if (IsPlayerReady)
                {
                    uint AvsStatus;
                    // The machine ID, the constant 1, the player's channel number and the mode as
                    // a byte are passed to the multicam play command; AvsStatus is not examined
                    // afterwards.
                    m_AVSP.MulticamPlayCommand.SetImgMode(this.MachineID, 1, Player.PlayerChannelNumber, (byte)_ImgMode, out AvsStatus);
                }
            }
            catch (Exception LocalException)
            {
                Log.CLog.Log.AddException(m_LogType, LocalException);
            }
        }
        #endregion
        #region Manage Monitoring
        /// <summary>
        /// Commands from the monitoring side are accepted and have no effect.
        /// </summary>
        public void ExecuteCommand(int _IDSession, ICommand _Command)
        {

        }

        /// <summary>
        /// Fills the monitoring grid with name/value rows, green for healthy and red otherwise. A
        /// null m_OldInfoPlay makes the speed rows throw; the exception is logged and the remaining
        /// rows are skipped.
        /// </summary>
        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {

            try
            {

                if (IsLinkedToPGM)
                {
                    _Grid.AddValue("IsLinkedToPGM", "True", Color.Green);
                }
                else
                {
                    _Grid.AddValue("IsLinkedToPGM", "False", Color.Red);
                }
                // PLAY_IDLE and PLAY_NOK are shown in red, and any state not listed is shown as
                // ERROR in red.
                switch (this.Player.StatePlayer)
                {
                    case enumStatePlayer.CUEING: _Grid.AddValue("StatePlayer", "CUEING", Color.Green); break;
                    case enumStatePlayer.DESINIT_PLAY: _Grid.AddValue("StatePlayer", "DESINIT_PLAY", Color.Green); break;
                    case enumStatePlayer.INIT_PLAY: _Grid.AddValue("StatePlayer", "INIT_PLAY", Color.Green); break;
                    case enumStatePlayer.PLAY_IDLE: _Grid.AddValue("StatePlayer", "PLAY_IDLE", Color.Red); break;
                    case enumStatePlayer.PLAY_NOK: _Grid.AddValue("StatePlayer", "PLAY_NOK", Color.Red); break;
                    case enumStatePlayer.PLAYING_CLIP: _Grid.AddValue("StatePlayer", "PLAYING_CLIP", Color.Green); break;
                    case enumStatePlayer.PLAYING_LIVE: _Grid.AddValue("StatePlayer", "PLAYING_LIVE", Color.Green); break;
                    case enumStatePlayer.READY: _Grid.AddValue("StatePlayer", "READY", Color.Green); break;
                    case enumStatePlayer.WAIT_INIT_PLAY: _Grid.AddValue("StatePlayer", "WAIT_INIT_PLAY", Color.Green); break;
                    case enumStatePlayer.CUEING_PLST: _Grid.AddValue("StatePlayer", "CUEING_PLST", Color.Green); break;
                    case enumStatePlayer.PLAYING_PLST: _Grid.AddValue("StatePlayer", "PLAYING_PLST", Color.Green); break;
                    case enumStatePlayer.READY_PLST: _Grid.AddValue("StatePlayer", "READY_PLST", Color.Green); break;
                    default: _Grid.AddValue("StatePlayer", "ERROR", Color.Red); break;
                }
                // NONE, and any mode not listed, is shown in red.
                switch (this.Player.DiffModePlayer)
                {
                    case enumDiffModePlayer.CLIP_DIFF: _Grid.AddValue("DiffMode", "CLIP_DIFF", Color.Green); break;
                    case enumDiffModePlayer.CLIP_EDIT: _Grid.AddValue("DiffMode", "CLIP_EDIT", Color.Green); break;
                    case enumDiffModePlayer.NONE: _Grid.AddValue("DiffMode", "NONE", Color.Red); break;
                    case enumDiffModePlayer.PLST_DIFF: _Grid.AddValue("DiffMode", "PLST_DIFF", Color.Green); break;
                    case enumDiffModePlayer.PLST_EDIT: _Grid.AddValue("DiffMode", "PLST_EDIT", Color.Green); break;
                    case enumDiffModePlayer.TL_DIFF: _Grid.AddValue("DiffMode", "TL_DIFF", Color.Green); break;
                    case enumDiffModePlayer.TL_EDIT: _Grid.AddValue("DiffMode", "TL_EDIT", Color.Green); break;
                    default: _Grid.AddValue("DiffMode", "ERROR", Color.Red); break;
                }
                // Low-resolution players skip the calculated timecode and field rows. The
                // calculated info array is indexed by the player's channel number index.
                if (!IsLoResPlayer)
                {
                _Grid.AddValue("Primary TC Calculated", StatusPollingII.StatusPollingClient.GetInfoPlayersCalculated(m_Player.PlayerMachineID)[m_Player.PlayerChannelNumberIndex].TC_Calculated.ToString());
                _Grid.AddValue("Current Field", "0x" + m_Player.InfoPlayer.Field.Value.ToString("X"));
                }

                // The TC rows come from the cached m_OldInfoPlay; they are red when there is no
                // cache or its primary timecode is null. An unlinked player shows the default
                // timecode for m_OldVideoFormat with IRQ 0.
                if (m_Player.IsPlayerLinked)
                {
                    if (m_OldInfoPlay != null)
                    {
                        TimeCodeGlobalInfo GlobalInfoTC = m_OldInfoPlay.Tc.Value;
                        if (!GlobalInfoTC.PrimaryTc.Value.IsNull)
                        {
                            _Grid.AddValue("TC irq", GlobalInfoTC.ToString(), Color.Green);
                            _Grid.AddValue("TC", GlobalInfoTC.ToString(), Color.Green);
                        }
                        else
                        {
                            _Grid.AddValue("TC irq", GlobalInfoTC.ToString(), Color.Red);
                            _Grid.AddValue("TC", GlobalInfoTC.ToString(), Color.Red);
                        }
                    }
                    else
                    {
                        TimeCode TcDefault = new TimeCode(m_OldVideoFormat);

                        _Grid.AddValue("TC irq", "0", Color.Red);
                        _Grid.AddValue("TC", TcDefault.ToString(), Color.Red);
                    }
                }
                else
                {
                    TimeCode TcDefault = new TimeCode(m_OldVideoFormat);
                    _Grid.AddValue("TC irq", "0", Color.Red);
                    _Grid.AddValue("TC", TcDefault.ToString(), Color.Red);
                }
                _Grid.AddValue("Lock", this.Player.Lock.ToString());
                _Grid.AddValue("Lock User", this.Player.LockUserID.ToString());
                if (CurrentChannelInfo != null)
                {
                    _Grid.AddValue("ChannelName", CurrentChannelInfo.ChannelName);
                }
                else
                {
                    _Grid.AddValue("ChannelName", "N/A");
                }

                if (!IsLoResPlayer)
                {
                if (IsPlayerReady)
                {
                    _Grid.AddValue("IsPlayerReady", IsPlayerReady.ToString(), Color.Green);
                }
                else
                {
                    _Grid.AddValue("IsPlayerReady", IsPlayerReady.ToString(), Color.Red);
                }
                }

                // Each counter is compared with the value this instance saw on its previous
                // GetData call. It is green when it has moved and red when it has not, and the
                // stored value changes only when the counter moved. Example: old 35, counter 40
                // gives green and stores 40; the next call with 40 still gives red.
                if (m_OldCounterThreadCheckTC != m_CounterThreadCheckTC)
                {
                    m_OldCounterThreadCheckTC = m_CounterThreadCheckTC;
                    _Grid.AddValue("CounterThreadCheckTC", m_CounterThreadCheckTC.ToString(), Color.Green);
                }
                else
                {
                    _Grid.AddValue("CounterThreadCheckTC", m_CounterThreadCheckTC.ToString(), Color.Red);
                }

                if (m_OldCounterThreadCheckInfo != m_CounterThreadCheckInfo)
                {
                    m_OldCounterThreadCheckInfo = m_CounterThreadCheckInfo;
                    _Grid.AddValue("CounterThreadCheckInfo", m_CounterThreadCheckInfo.ToString(), Color.Green);
                }
                else
                {
                    _Grid.AddValue("CounterThreadCheckInfo", m_CounterThreadCheckInfo.ToString(), Color.Red);
                }

                // The s_ counters are shared by all controllers, while the m_Old values that they
                // are compared with belong to this instance, so each instance judges progress from
                // its own last view.
                if (m_OldCounterThreadCheckForAllTC != s_CounterThreadCheckTC)
                {
                    m_OldCounterThreadCheckForAllTC = s_CounterThreadCheckTC;
                    _Grid.AddValue("CounterThreadCheckForAllTC", s_CounterThreadCheckTC.ToString(), Color.Green);
                }
                else
                {
                    _Grid.AddValue("CounterThreadCheckForAllTC", s_CounterThreadCheckTC.ToString(), Color.Red);
                }

                if (m_OldCounterThreadCheckForAllInfo != s_CounterThreadCheckInfo)
                {
                    m_OldCounterThreadCheckForAllInfo = s_CounterThreadCheckInfo;
                    _Grid.AddValue("CounterThreadCheckForAllInfo", s_CounterThreadCheckInfo.ToString(), Color.Green);
                }
                else
                {
                    _Grid.AddValue("CounterThreadCheckForAllInfo", s_CounterThreadCheckInfo.ToString(), Color.Red);
                }

                // Shows how many controllers are held in the shared s_PlayerControlers collection.
                _Grid.AddValue("NbPlayerControler", s_PlayerControlers.Count.ToString());
                _Grid.AddValue("HasARealView", m_HasARealView.ToString());
                _Grid.AddValue("Info Must Checked", m_InfoMustChecked.ToString());
                // The LsmID mode is read for the PLAYER module from the user manager, not from
                // this player.
                if (UserManager.CUserManager.UserManager.GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule.PLAYER) == UserManager.CUserManager.LsmIDMode.VIRTUAL)
                {
                    _Grid.AddValue("LsmID Mode", "Virtual");
                }
                else
                {
                    _Grid.AddValue("LsmID Mode", "Real");
                }
                _Grid.AddValue("RemainingTime", InfoPlayer.RemainingTime.Value.ToString());
                // The LsmID is padded to three digits and followed by the camera, a slash and the
                // machine ID for the serial. Example: LsmID 7 gives 007, then the camera, /, then
                // the machine ID.
                _Grid.AddValue("ClipLoaded", CurrentClipID.LsmID.Value.ToString("000") + CurrentClipID.Camera + "/" + GetMachineID((int)CurrentClipID.LsmSerialNum));
                // The virtual clip is shown only when its ID, camera and serial are all present;
                // otherwise the placeholder is shown.
                if (!(CurrentAsset.VirtualLsmID.IsNull || CurrentAsset.VirtualCamera.IsNull || CurrentAsset.VirtualLsmSerialNum.IsNull))
                {
                    _Grid.AddValue("ClipLoadedVirtual", CurrentAsset.VirtualLsmID.Value.ToString("000") + CurrentAsset.VirtualCamera + "/" + GetMachineID((int)CurrentAsset.VirtualLsmSerialNum));
                }
                else
                {
                    _Grid.AddValue("ClipLoadedVirtual", "----/--");
                }
                _Grid.AddValue("AssetItem ID", m_Player.CurrentAssetItem.ID.Value.ToString());
                _Grid.AddValue("Current Elem Playlist ID", m_Player.CurrentElemPlaylistID.ToString());
                _Grid.AddValue("Next Elem Playlist ID", m_Player.NextElemPlaylistID.ToString());
                _Grid.AddValue("Current Elem Playlist ID ONAIR", m_Player.CurrentElemIDONAIR.ToString());
                _Grid.AddValue("Next Elem Playlist ID ONAIR", m_Player.NextElemIDONAIR.ToString());

                _Grid.AddValue("Lock Type", m_LockType.ToString());
                _Grid.AddValue("Has Control", m_HasControl.ToString());
                _Grid.AddValue("Has Secondary Control", m_HasSecondaryControler.ToString());
                _Grid.AddValue("Is Parrallel Mode", m_IsParallelMode.ToString());


                _Grid.AddValue("Lsm Channel Mode", m_OldLsmChannelMode.ToString());

                if (m_LsmIsManaged)
                {
                    _Grid.AddValue("Lsm Is Managed", m_LsmIsManaged.ToString(), Color.Green);
                }
                else
                {
                    _Grid.AddValue("Lsm Is Managed", m_LsmIsManaged.ToString(), Color.Red);
                }

                _Grid.AddValue("Edit Mode", m_OldEditMode.ToString());
                // The In/Out, on-air and limit rows appear only for a controller linked to the
                // PGM, and each one only when its value is non-null. StatusRec is read without a
                // null test.
                if (this.IsLinkedToPGM)
                {
                    if (m_OldInfoPlay.InSetByUserTOD != null)
                        _Grid.AddValue("InSetByUserTOD", m_OldInfoPlay.InSetByUserTOD.Value.ToStringWithDate());
                    if (m_OldInfoPlay.InSetByUserUSR != null)
                        _Grid.AddValue("InSetByUserUSR", m_OldInfoPlay.InSetByUserUSR.Value.ToStringWithDate());
                    if (m_OldInfoPlay.InSetByUserField != null)
                        _Grid.AddValue("InSetByUserField", "0x" + m_OldInfoPlay.InSetByUserField.Value.ToString("X"));

                    if (m_OldInfoPlay.OutSetByUserTOD != null)
                        _Grid.AddValue("OutSetByUserTOD", m_OldInfoPlay.OutSetByUserTOD.Value.ToStringWithDate());
                    if (m_OldInfoPlay.OutSetByUserUSR != null)
                        _Grid.AddValue("OutSetByUserUSR", m_OldInfoPlay.OutSetByUserUSR.Value.ToStringWithDate());
                    if (m_OldInfoPlay.OutSetByUserField != null)
                        _Grid.AddValue("OutSetByUserField", "0x" + m_OldInfoPlay.OutSetByUserField.Value.ToString("X"));

                    if (m_OldInfoPlay.TcInOnAir != null)
                        _Grid.AddValue("TcInOnAir", m_OldInfoPlay.TcInOnAir.Value.PrimaryTc.Value.ToStringWithDate());
                    if (m_OldInfoPlay.TcOutOnAir != null)
                        _Grid.AddValue("TcOutOnAir", m_OldInfoPlay.TcOutOnAir.Value.PrimaryTc.Value.ToStringWithDate());
                    if (m_OldInfoPlay.LimitInOnAir != null)
                        _Grid.AddValue("LimitInOnAir", "0x" + m_OldInfoPlay.LimitInOnAir.Value.ToString("X"));
                    if (m_OldInfoPlay.Field != null)
                        _Grid.AddValue("Field", "0x" + m_OldInfoPlay.Field.Value.ToString("X"));
                    if (m_OldInfoPlay.LimitOutOnAir != null)
                        _Grid.AddValue("LimitOutOnAir", "0x" + m_OldInfoPlay.LimitOutOnAir.Value.ToString("X"));


                    _Grid.AddValue("StatusRec", "0x" + m_OldInfoPlay.StatusRec.Value.ToString("X"));




                }
                // The speed and IRQ rows are read from m_OldInfoPlay whether or not the controller
                // is linked.
                _Grid.AddValue("SpeedD", m_OldInfoPlay.SpeedD.Value.ToString());
                _Grid.AddValue("SpeedN", m_OldInfoPlay.SpeedN.Value.ToString());
                _Grid.AddValue("Irq For Gang", m_OldInfoPlay.Irq.Value.ToString());

                // A low-resolution OCX player adds its own rows after its LastLiveOnAssetItemID
                // row.
                if (IsLoResPlayer && m_Player is PlayerControler.Player.PlayerOCX)
                {
                    _Grid.AddValue("LastLiveOnAssetItemID", ((PlayerControler.Player.PlayerOCX)m_Player).m_LastLiveOnAssetItemID.ToString());
                    ((PlayerControler.Player.PlayerOCX)m_Player).GetData(_Type, ref _Grid, ref _List);
                }

                // The shared PlayersXT data is appended last, for every controller.
                PlayerControler.Player.PlayersXT.s_PlayerXTs.GetData(_Type, ref _Grid, ref _List);
            }
            catch (Exception LocalException)
            {
                Log.CLog.Log.AddException(m_LogType, LocalException);
            }
        }


        /// <summary>
        /// Keeps the Not Linked text when the controller is unlinked or when building the channel
        /// name throws.
        /// </summary>
        public string GetName()
        {
            string Return = "PlayerControler - Not Linked";
            try
            {
                if (IsLinkedToPGM)
                {
                    Return = "PlayerControler - Linked To " + CurrentChannelInfo.ChannelName;
                }

            }
            catch (Exception LocalException)
            {
                Log.CLog.Log.AddException(m_LogType, LocalException);
            }
            return Return;
        }
        #endregion
        #region IPlayerControler implentation

        /// <summary>
        /// Accepts a profile and does nothing with it.
        /// </summary>
        public void InitMetadatas(Profile _profile)
        {

        }

        /// <summary>
        /// Delegates to the three-argument overload with no context menu and true as the third
        /// argument.
        /// </summary>
        public bool InitializeVideoPanel(Panel _ParentPanel)
        {
            return InitializeVideoPanel(_ParentPanel, null, true);
        }

        /// <summary>
        /// Same delegation as the one-argument overload, passing the given context menu through.
        /// </summary>
        public bool InitializeVideoPanel(Panel _ParentPanel, ContextMenuStrip _ContextMenuStrip)
        {
            return InitializeVideoPanel(_ParentPanel, _ContextMenuStrip, true);
        }


        #endregion
    }
}
