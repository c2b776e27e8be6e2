/*
 * Tracks multicam control state for this player's channel and manages gang groups of channels
 * stored in the database, feeding the results to the channel view. The multicam methods read
 * per-user control and play bytes from the multicam config. They test whether the channel's bit is
 * set there to decide whether this user has control, is the primary or secondary user, or shares
 * the channel in parallel mode, and Switch2ndControl moves control between the two users by
 * sending a modified config copy. The gang methods toggle or force the MSUnsync flag on Player
 * rows through a short-lived CIpRemoteDb instance. They then rebuild m_GangedChannelsInfos under a
 * lock and push grid, highlight and gang-button updates to the view via DoBeginInvoke. m_GroupGC,
 * set by UpdateDataGC, is what ChannelSynchronized reports on.
 */
using CLog = Log.CLog;
using System;
using System.Collections;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;

using ShuttlePro;
using MonitoringManager;
using CIpRemoteDb;
using RenlaNix;
using CAVSP;
using StatusPollingII;
using RemoteController;
using IpdDataObject;
using Log;

namespace PlayerControler
{
    /// <summary>
    /// This class may be used for export in a DLL library and interacts with an 
    /// IChannelView object to populate a channel view (such as an instance of UCChannelView)
    /// </summary>
    public partial class CPlayerControler : IMonitorable
    {
        #region Multicam_Methodes
        /// <summary>
        /// Hands play control of this channel from this user to its secondary user, or back. The
        /// change only takes effect once SetMulticamConfig is sent, and m_HasControl is not touched
        /// here: Check2ndControlState refreshes it from the config on a later call.
        /// </summary>
        public void Switch2ndControl()
        {
            try
            {
                // Both flags are set by Check2ndControlState, so nothing happens until that method
                // has classified this user as a primary with a secondary.
                if (m_IsPrimaryControler && m_HasSecondaryControler)
                {
                    int numUser;
                    int numSecUser;
                    ConfigMulticam cm = m_Player.GetConfigMulticam();
                    numUser = cm.IPDP_UserNum.Value;
                    // Index of the first user after this one whose UserPlay byte holds the channel
                    // bit; -1 means there is no secondary and the switch is skipped.
                    numSecUser = GetSecondaryControler(cm, m_Player.PlayerChannelNumber, numUser);
                    if (numSecUser != -1)
                    {
                        byte b2 = cm.InfoUsers.Value.InfoUserList[numUser].Value.UserCtrlPlay.Value;
                        byte b4 = cm.InfoUsers.Value.InfoUserList[numSecUser].Value.UserCtrlPlay.Value;
                        // The channel number is used as a bit mask: cmpr sets the channel's bit
                        // and invcomp clears it. With channel 0x02, invcomp is 0xFD.
                        byte cmpr = m_Player.PlayerChannelNumber;
                        byte invcomp = Convert.ToByte(0xff ^ (m_Player.PlayerChannelNumber));

                        // If this user has control, its own bit is cleared and the secondary's is
                        // set; otherwise the reverse. Example with channel 0x02: b2 0x03 and b4
                        // 0x00 become 0x01 and 0x02.
                        if (m_HasControl)  /**************** Is control player ****************/
                        {
                            b2 = Convert.ToByte(b2 & invcomp);
                            b4 = Convert.ToByte(b4 | cmpr);
                        }
                        else
                        {
                            b2 = Convert.ToByte(b2 | cmpr);
                            b4 = Convert.ToByte(b4 & invcomp);
                        }
                        // added to prevent pb of passing by value or reference in CSharp (very strange behavior)
                        ConfigMulticam _ConfigMulticam = new ConfigMulticam();
                        // The new bytes are written into a clone, so the config object returned by
                        // GetConfigMulticam keeps its current values until the device reports the
                        // change.
                        _ConfigMulticam = (ConfigMulticam)cm.Clone();

                        _ConfigMulticam.InfoUsers.Value.InfoUserList[numUser].Value.UserCtrlPlay.Value = b2;
                        _ConfigMulticam.InfoUsers.Value.InfoUserList[numSecUser].Value.UserCtrlPlay.Value = b4;

                        uint status;
                        // Marks which user entries changed, one bit per user shifted up by 4.
                        // Example: numUser 1 and numSecUser 3 give (1<<5)|(1<<7) = 0xA0.
                        short _modifBit = Convert.ToInt16(Convert.ToInt16((0x01 << (numUser + 4))) | (Convert.ToInt16(0x01 << (numSecUser + 4))));
                        // The status out value is not checked; failures surface only as
                        // exceptions, which the catch below logs.
                        m_AVSP.MulticamConfigCommand.SetMulticamConfig(m_Player.PlayerMachineID, (byte)CIPRemoteConstants.AppType.AppMultiCam, _modifBit, _ConfigMulticam, out status);
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Refreshes m_ConfigMulticam and the control flags m_HasControl, m_IsPrimaryControler,
        /// m_IsSecondaryControler, m_HasSecondaryControler and m_IsParallelMode. It then tells the
        /// view through ConfigChanged whether the second-control switch applies. The flags are left
        /// unchanged when the machine reports no multicam application or the config is null.
        /// </summary>
        public void Check2ndControlState()
        {
            try
            {
            // Only if this machine has multicam
                if ( m_AVSP.GetInfoApplication( m_Player.PlayerMachineID, (byte)CIPRemoteConstants.AppType.AppMultiCam) != null)
                {
                    // The config is stored in the field, so other members see the most recently
                    // read copy.
                    m_ConfigMulticam = m_Player.GetConfigMulticam();
                    if (m_ConfigMulticam!= null )
                    {
                        // Control is held when this user's UserCtrlPlay byte contains the channel
                        // bit; the flag follows that test both ways on every call.
                        if (((m_ConfigMulticam.InfoUsers.Value.InfoUserList[m_ConfigMulticam.IPDP_UserNum.Value].Value.UserCtrlPlay.Value) & m_Player.PlayerChannelNumber) != 0)
                        {
                            // has control
                            if (!m_HasControl)
                            {
                                m_HasControl = true;
                            }
                        }
                        else
                        {
                            if (m_HasControl)
                            {
                                // lost control
                                m_HasControl = false;
                            }
                        }
                        // Primary and secondary are judged from the UserPlay bytes, not
                        // UserCtrlPlay. Only a primary can have a secondary, so both other flags
                        // are cleared in the non-primary branch.
                        if (CheckIsPrimaryControler(m_ConfigMulticam, m_Player.PlayerChannelNumber, m_ConfigMulticam.IPDP_UserNum.Value))
                        {
                            m_IsPrimaryControler = true;
                            m_IsSecondaryControler = false;
                            if (CheckHasSecondaryControler(m_ConfigMulticam, m_Player.PlayerChannelNumber, m_ConfigMulticam.IPDP_UserNum.Value))
                            {
                                m_HasSecondaryControler = true;
                            }
                            else
                            {
                                m_HasSecondaryControler = false;
                            }
                        }
                        else
                        {
                            m_IsPrimaryControler = false;
                            m_HasSecondaryControler = false;
                            if (CheckIsSecondaryControler(m_ConfigMulticam, m_Player.PlayerChannelNumber, m_ConfigMulticam.IPDP_UserNum.Value))
                            {
                                m_IsSecondaryControler = true;
                            }
                            else
                            {
                                m_IsSecondaryControler = false;
                            }
                        }
                        // Parallel mode is judged from UserCtrlPlay: two or more users controlling
                        // the same channel.
                        if (CheckIsParallelMode(m_ConfigMulticam, m_Player.PlayerChannelNumber))
                        {
                            m_IsParallelMode = true;
                        }
                        else
                        {
                            m_IsParallelMode = false;
                        }
                        // ConfigChanged receives true only in one case: not parallel, not
                        // secondary, and a secondary user exists. That is exactly the state
                        // Switch2ndControl requires. Every other combination sends false.
                        if (m_IsParallelMode)
                        {
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateConfigChanged(m_ChannelView.ConfigChanged), new object[] { false });
                        }
                        else if (m_IsSecondaryControler)
                        {
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateConfigChanged(m_ChannelView.ConfigChanged), new object[] { false });
                        }
                        else
                        {
                            if (!m_HasSecondaryControler)
                            {
                                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateConfigChanged(m_ChannelView.ConfigChanged), new object[] { false });
                            }
                            else
                            {
                                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateConfigChanged(m_ChannelView.ConfigChanged), new object[] { true });
                            }
                        }
                    }
                }
                // Runs on every call, even when the machine has no multicam application or the
                // config is null.
                CheckLocks();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Returns true as soon as a second user among indexes 0 to 6 is found with the channel bit
        /// set in UserCtrlPlay. Example: bit set for users 2 and 5 gives true at i = 5. A single
        /// user or none gives false, as does any exception.
        /// </summary>
        bool CheckIsParallelMode(ConfigMulticam _ConfigMulticam, int _Player)
        {
            try
            {
                bool alreadyParallel = false;
                // The user table is always scanned as exactly seven entries, 0 to 6.
                for (int i = 0; i < 7; i++)
                {
                    if ((_ConfigMulticam.InfoUsers.Value.InfoUserList[i].Value.UserCtrlPlay.Value & _Player) != 0)
                    {
                        if (alreadyParallel)
                        {
                            return true;
                        }
                        else
                        {
                            alreadyParallel = true;
                        }
                    }
                }
                return false;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return false;
            }
        }

        /// <summary>
        /// Returns true only if _NumUser is the lowest-indexed user whose UserPlay byte contains
        /// the channel bit. Example: bit set for users 1 and 4 gives true for 1 and false for 4. It
        /// is also false when _NumUser lacks the bit.
        /// </summary>
        bool CheckIsPrimaryControler(ConfigMulticam _ConfigMulticam, int _Player, int _NumUser)
        {
            try
            {
                bool alreadyParallel = false;
                for (int i = 0; i < 7; i++)
                {
                    if ((_ConfigMulticam.InfoUsers.Value.InfoUserList[i].Value.UserPlay.Value & _Player) != 0)
                    {
                        if (i == _NumUser)
                        {
                            if (alreadyParallel)
                            {
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else
                        {
                            alreadyParallel = true;
                        }
                    }
                }
                return false;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return false;
            }
        }

        /// <summary>
        /// The mirror of CheckIsPrimaryControler: true when _NumUser has the channel bit in
        /// UserPlay and some lower-indexed user also has it. Any non-first holder counts, so with
        /// users 1, 3 and 4, both 3 and 4 are secondary.
        /// </summary>
        bool CheckIsSecondaryControler(ConfigMulticam _ConfigMulticam, int _Player, int _NumUser)
        {
            try
            {
                bool alreadyParallel = false;
                for (int i = 0; i < 7; i++)
                {
                    if ((_ConfigMulticam.InfoUsers.Value.InfoUserList[i].Value.UserPlay.Value & _Player) != 0)
                    {
                        if (i == _NumUser)
                        {
                            if (alreadyParallel)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            alreadyParallel = true;
                        }
                    }
                }
                return false;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return false;
            }
        }

        /// <summary>
        /// True when _NumUser has the channel bit in UserPlay and some higher-indexed user also has
        /// it. Users before _NumUser are ignored, so callers check primacy first, as
        /// Check2ndControlState does.
        /// </summary>
        bool CheckHasSecondaryControler(ConfigMulticam _ConfigMulticam, int _Player, int _NumUser)
        {
            try
            {
                bool alreadyParallel = false;
                for (int i = 0; i < 7; i++)
                {
                    if ((_ConfigMulticam.InfoUsers.Value.InfoUserList[i].Value.UserPlay.Value & _Player) != 0)
                    {
                        if (alreadyParallel)
                        {
                            return true;
                        }
                        else
                        {
                            if (i == _NumUser)
                            {
                                alreadyParallel = true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return false;
            }
        }

        /// <summary>
        /// Returns the index of the first user after _NumUser that shares the channel bit in
        /// UserPlay. Example: users 1 and 4 with _NumUser 1 returns 4. It returns -1 when _NumUser
        /// lacks the bit, nobody follows it, or an exception is logged.
        /// </summary>
        int GetSecondaryControler(ConfigMulticam _ConfigMulticam, int _Player, int _NumUser)
        {
            try
            {
                bool primFound = false;
                for (int i = 0; i < 7; i++)
                {
                    if ((_ConfigMulticam.InfoUsers.Value.InfoUserList[i].Value.UserPlay.Value & _Player) != 0)
                    {
                        if (primFound)
                        {
                            return i;
                        }
                        else
                        {
                            if (i == _NumUser)
                            {
                                primFound = true;
                            }
                        }
                    }
                }
                return -1;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return -1;
            }
        }
        #endregion

        #region Gang_methodes
        /// <summary>
        /// Exemple with one player that performs the (un)ganging based on the given parameter ChannelInfo of a grid
        /// </summary>
        /// <param name="_DG"></param> Grid of ChannelInfo that contain the clips to gang
        /// <param name="_GangorUngang"></param> true = should be gang, false = should be un-gang
        public void GangAll_UnGang(DataGridView _DG, bool _GangorUngang)
        {
            CChannelInfos ci = null;
            int group = -1;
            try
            {
                if (_DG.RowCount > 0)
                {
                    for (int i = 0; i < _DG.RowCount; i++)
                    {
                        if ((_DG.Rows[i].Tag != null) && (_DG.Rows[i].Tag is CChannelInfos))
                        {
                            ci = (CChannelInfos)_DG.Rows[i].Tag;
                            // Each tagged row is forced to the requested state. group keeps only
                            // the last call's result, so a failing last row or no CChannelInfos
                            // rows leaves -1, which makes UpdateDataGC empty the grid.
                            group = GangUnGang(ci, true, _GangorUngang);
                        }
                    }
                    // Called once after all rows, so the grid is rebuilt a single time. It still
                    // runs when every row failed.
                    UpdateDataGC(group);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Exemple with one player that performs the ganging based on the clip list GC in the player
        /// </summary>
        public void GangAll_UnGang()
        {
            try
            {
                if (m_GangedChannelsInfos.Count > 0)
                {
                    // The whole list follows the first entry's state. MSUnsync 1 on the first
                    // entry passes true, which GangUnGang turns into MSUnsync 0 for every entry;
                    // MSUnsync 0 passes false and writes 1 everywhere.
                    bool ungang = (m_GangedChannelsInfos[0].MSUnsync == 1);//state Ungang is inversed
                    for (int i = 0; i < m_GangedChannelsInfos.Count; i++)
                    {
                        // Forced calls do not raise EventPlayerUpdated themselves, so the event is
                        // raised here for each channel.
                        GangUnGang(m_GangedChannelsInfos[i], true, ungang);
                        EventPlayerUpdated(m_GangedChannelsInfos[i].LsmSerialNumber, (byte)m_GangedChannelsInfos[i].ChannelNum);
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Perform the (un)ganging for the given ChannelInfos
        /// </summary>
        /// <param name="_ci"></param>
        /// <returns></returns>
        public int GangUnGang(CChannelInfos _ci, bool _force, bool _forcedState)
        {
            bool currentPlayer;//is the current player then update the display
            byte newGang = 0;
            string strSQL = "";
            object dbResult = null; // value retrieved from DB from command Scalar
            global::CIpRemoteDb.CIpRemoteDb CIpRemoteDb = null;
            int cilsn = 0;
            byte cinum = 0;
            int gangGroup = -1;

            try
            {
                CIpRemoteDb = new global::CIpRemoteDb.CIpRemoteDb("PlayerControler - GangUnGang", m_LogType);
                currentPlayer = false;
                // A null _ci stands for the current channel, and the same substitution is applied
                // below for the lookup and for the list ID and position.
                if ((_ci == null) || ((_ci != null) && (_ci.ChannelNum == CurrentChannelInfo.ChannelNum) && (_ci.LsmSerialNumber == CurrentChannelInfo.LsmSerialNumber)))
                {
                    currentPlayer = true;
                }
                // Convention used throughout: MSUnsync 0 means ganged and 1 means ungang.
                // _forcedState true therefore writes 0.
                if (_force)
                {
                    if (_forcedState)//force the gang
                        newGang = 0;
                    else
                        newGang = 1;
                }
                else
                {
                    // Unforced mode toggles: the channel's stored MSUnsync is read, DBNull is
                    // treated as 0, and the opposite value is written.
                    strSQL = "SELECT MSUnsync FROM Player, PlayerItem WHERE Player.ID = PlayerItem.PLayerID and PlayerItem.LsmSerialNum = @1 AND PlayerItem.Num = @2";
                    if (_ci == null)
                    {
                        cilsn = CurrentChannelInfo.LsmSerialNumber;
                        cinum= (byte)CurrentChannelInfo.ChannelNum;
                    }
                    else
                    {
                        cilsn = _ci.LsmSerialNumber;
                        cinum = (byte)_ci.ChannelNum;
                    }
                    if (CIpRemoteDb.Scalar(ref dbResult, strSQL, new object[] { cilsn, cinum }) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (dbResult == DBNull.Value)
                            newGang = 0;
                        else
                            newGang = Convert.ToByte(dbResult);
                        // Get the inverted state of ganging
                        if (newGang == 1)
                            newGang = 0;
                        else
                            newGang = 1;
                    }
                }
                if (CIpRemoteDb.Status == 1)
                {
                    Int32 nbRowUpdated;
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode errCode;
                    int msListID;
                    byte msListPos;
                    // The update targets rows by MSListID and MSListPos rather than by serial
                    // number and channel number.
                    if (_ci == null)
                    {
                        msListID = CurrentChannelInfo.MSListID;
                        msListPos = CurrentChannelInfo.MSListPos;
                    }
                    else
                    {
                        msListID = _ci.MSListID;
                        msListPos = _ci.MSListPos;
                    }
                    byte type;
                    // newGang == 0 means MSUnsync = 0 (ganged) is about to be written, and this branch tags
                    // the row with the GANGED list type.
                    if (newGang == 0)//Gang
                    {
                        type = (byte)RenlaNix.CIPRemoteConstants.MsListType.GANGED;
                    }
                    else//ungang => /!\ don't reset ganging reason here
                    {
                        type = Convert.ToByte((string)null);
                    }
                    // Writes the new MSUnsync and list type in one statement to every Player row
                    // with that list ID and position.
                    errCode = CIpRemoteDb.Update(out nbRowUpdated
                                            , "UPDATE Player SET MSUnsync = @1, MSListType = @2 WHERE MSListID = @3 and MSListPos = @4"
                                            , new Object[] { newGang
                                                             , type
                                                             , msListID
                                                             , msListPos});
                    if (errCode == TorvoLinReturnCode.General.Default.OK)
                    {
                        // Zero updated rows is only logged. gangGroup stays -1, so callers treat
                        // the channel as having no group.
                        if (nbRowUpdated <= 0)
                        {
                            CLog.Log.AddLog(m_LogType, "CPlayerControler DoGangUnGang : Error doing Gang/UnGang operation");
                        }
                        else
                        {
                            // On success the list ID is returned as the gang group number that
                            // UpdateDataGC and PopulateGCGrid use.
                            gangGroup = msListID;
                            // Only unforced calls raise the event here, using the serial and
                            // channel read for the toggle; forced callers raise it themselves.
                            if (!_force)
                            {
                                EventPlayerUpdated(cilsn, cinum);
                            }
                        }
                    }
                    else
                    {
                        CLog.Log.AddError(m_LogType,"CPlayerControler : DoGangUnGang = Error in ipRemoteDB.FreeUpdate, Error : " + errCode);
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                // A new CIpRemoteDb is created on every call and always destroyed here, whether or
                // not the update ran.
                if (CIpRemoteDb != null)
                {
                    CIpRemoteDb.Destroy();
                    CIpRemoteDb = null;
                }
            }
            return gangGroup;
        }

        /// <summary>
        /// Update Data Grid (if IChannelView enabled) with ChannelInfo from differents origins according to the requested group.
        /// 
        /// Search for directly ganged clips into the DB : get msListID, msListPost, LsmSNum and Num Player. 
        /// Fill ChannelInfo list according to results from the DB. Clear -> Fill -> Swap list.
        /// Get clip names for each element of the ChannelInfo. _cinfos.ClipForGC.CurTC is updated.
        /// Fill table in the GUI,
        /// Then highlight the current channel clip.
        /// </summary>
        /// <param name="_ci"></param>
        public void UpdateDataGC(int _group)
        {
            try
            {
                // Stored before the re-entrancy check, so ChannelSynchronized reflects the latest
                // requested group even when a concurrent update skips the rebuild.
                m_GroupGC = _group;        
                // m_GangedChannelIsUpdating guards against an update starting while another is
                // running; the second call only logs and returns.
                if (!m_GangedChannelIsUpdating)
                {
                    m_GangedChannelIsUpdating = true;
                    // The grid is filled only when the current channel belongs to a list (MSListID
                    // not -1) and a real group was given. Otherwise it is emptied and the gang
                    // button disabled.
                    if ((CurrentChannelInfo != null) 
                        && (CurrentChannelInfo.MSListID != -1))
                    {
                        if (_group != -1)
                        {
                            PopulateGCGrid(_group);
                            //highlight current player
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateHighlightCurrentChannel(m_ChannelView.HighlightCurrentChannel), new object[] { CurrentChannelInfo });
                            //set Gang button state
                            if (!m_HasControl)
                            {
                                // The gang button is enabled only while this user holds control of
                                // the channel.
                                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateGangButtonChange(m_ChannelView.GangButtonChange), new object[] {false});
                            }
                            else
                            {
                                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateGangButtonChange(m_ChannelView.GangButtonChange), new object[] { true });
                            }
                        }
                        else
                        {
                            ///empty grid
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateEmptyGridGC(m_ChannelView.EmptyGridGC), new object[] { });
                            //set Gang button state
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateGangButtonChange(m_ChannelView.GangButtonChange), new object[] { false });
                        }
                    }
                    else
                    {
                        ///empty grid
                        RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateEmptyGridGC(m_ChannelView.EmptyGridGC), new object[] { });
                        //set Gang button state
                        RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateGangButtonChange(m_ChannelView.GangButtonChange), new object[] { false });
                    }

                    //done to force a refresh of the status if request behind panel hanging
                    m_Player.LinkToChannel(m_Player.PlayerChannelNumber, m_Player.PlayerMachineID);

                    // Also cleared in the catch block, so an exception does not block all later
                    // updates.
                    m_GangedChannelIsUpdating = false;
                }
                else
                {
                    CLog.Log.AddLog(m_LogType, "CPlayerControler : UPDATE GC TWICE");
                }
            }
            catch (Exception _e)
            {
                if (m_GangedChannelIsUpdating)
                {
                    m_GangedChannelIsUpdating = false;
                }
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        void PopulateGCGrid(int _group)
        {
            global::CIpRemoteDb.CIpRemoteDb CIpRemoteDb = null;
            SqlDataReader sqlReadr = null;
            string strSQL = string.Empty;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode frc = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                // Locking m_GangedChannelsInfos keeps readers that lock on it from seeing the list
                // half cleared and refilled.
                lock (m_GangedChannelsInfos)
                {
                    CIpRemoteDb = new global::CIpRemoteDb.CIpRemoteDb("PlayerControler - PopulateGCGrid", m_LogType);
                    ArrayList sortedTMSlist = null;
                    CChannelInfos ciGC = null;

                    // The list is cleared first; if the select fails it stays empty and the view
                    // is not refilled.
                    m_GangedChannelsInfos.Clear();

                    // Rows are ordered by MSListPos, so list order matches position within the
                    // gang.
                    strSQL = "SELECT PlayerItem.LsmSerialNum, PlayerItem.Num, PlayerItem.Name, Storage.NumUser, Storage.SerialNumber, Player.MSListID, Player.MSListPos, Player.MSListType, Player.MSUnsync ";
                    strSQL += "FROM Storage INNER JOIN PlayerItem ON Storage.SerialNumber = PlayerItem.LsmSerialNum, Player ";
                    strSQL += "WHERE Player.ID = PlayerItem.PlayerID AND Player.MSListID = @1 ORDER BY Player.MSListPos ";

                    frc = CIpRemoteDb.Select(ref sqlReadr
                                            , strSQL
                                            , new object[] { _group });
                    if (frc == TorvoLinReturnCode.General.Default.OK)
                    {
                        sortedTMSlist = new ArrayList();
                        while (sqlReadr.Read())
                        {
                            ciGC = new CChannelInfos();
                            ciGC.LsmSerialNumber = sqlReadr.GetInt32(0);
                            ciGC.Type = RenlaNix.CIPRemoteConstants.LsmChannelType.PLAYER;// it is a playout or a record
                            ciGC.ChannelNum = sqlReadr.GetByte(1);
                            ciGC.ChannelName = sqlReadr.GetString(2).TrimEnd();
                            ciGC.NumUser = sqlReadr.GetByte(3);
                            ciGC.RoutageMachineNum = (uint)sqlReadr.GetInt32(4);

                            // Nullable list columns default to 0 when DBNull, so MSUnsync 0
                            // (ganged) is assumed for a row with no stored value.
                            object msID = sqlReadr.GetValue(5);
                            if (msID == DBNull.Value)
                            {
                                ciGC.MSListID = 0;
                            }
                            else
                            {
                                ciGC.MSListID = Convert.ToInt32(msID);
                            }

                            object msPos = sqlReadr.GetValue(6);
                            if (msPos == DBNull.Value)
                            {
                                ciGC.MSListPos = 0;
                            }
                            else
                            {
                                ciGC.MSListPos = Convert.ToByte(msPos);
                            }

                            object msType = sqlReadr.GetValue(7);
                            if (msType == DBNull.Value)
                            {
                                ciGC.MSListType = 0;
                            }
                            else
                            {
                                ciGC.MSListType = Convert.ToByte(msType);
                            }

                            object msUnsync = sqlReadr.GetValue(8);
                            if (msUnsync == DBNull.Value)
                            {
                                ciGC.MSUnsync = 0;
                            }
                            else
                            {
                                ciGC.MSUnsync = Convert.ToByte(msUnsync);
                            }

                            sortedTMSlist.Add(ciGC);
                        }
                    }

                    // The reader is closed before the per-row clip lookups, each of which opens
                    // its own CIpRemoteDb and reader.
                    if (sqlReadr != null)
                    {
                        sqlReadr.Close();
                        sqlReadr = null;
                    }

                    if (frc == TorvoLinReturnCode.General.Default.OK)
                    {
                        CChannelInfos cigc = null;
                        for (int i = 0; i < sortedTMSlist.Count; i++)
                        {
                            cigc = (CChannelInfos)sortedTMSlist[i];
                            if (cigc != null)
                            {
                                // Forced refresh fills clip key, name, ID and timecode before the
                                // entry becomes visible in m_GangedChannelsInfos.
                                GetGCClip(cigc, true);
                                m_GangedChannelsInfos.Add(cigc);
                            }
                        }
                        // The view receives the same CChannelInfos objects held in
                        // m_GangedChannelsInfos, plus ciGC, which is the last row read or null if
                        // none.
                        RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateFillGridGC(m_ChannelView.FillGridGC), new object[] { sortedTMSlist, ciGC, _group });
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                if (sqlReadr != null)
                {
                    sqlReadr.Close();
                    sqlReadr = null;
                }
                if (CIpRemoteDb != null)
                {
                    CIpRemoteDb.Destroy();
                    CIpRemoteDb = null;
                }
            }
        }

        /// <summary>
        /// Update the given ChannelInfos _ci with the clip name for the given clip name
        /// </summary>
        /// <param name="_ci"></param>
        /// <returns></returns>
        bool GetGCClip(CChannelInfos _cinfos, bool _forceRefresh)
        {
            global::CIpRemoteDb.CIpRemoteDb CIpRemoteDb = null;
            SqlDataReader sqlReadr = null;
            bool notif = false;
            try
            {
                CIpRemoteDb = new global::CIpRemoteDb.CIpRemoteDb("PlayerControler - GetGCClip", m_LogType);
                // Skipped when RoutageMachineNum is 0, the value that identifies the machine in
                // the status-polling lookup below.
                if ((_cinfos != null)
                    && (_cinfos.RoutageMachineNum > 0))
                {
                    uint id = _cinfos.RoutageMachineNum;
                    // Channel numbers are 1-based while InfoPlayerList is 0-based, so channel 1
                    // reads entry 0.
                    int idx = _cinfos.ChannelNum - 1;
                    InfoPlayer ipi = StatusPollingClient.GetInfoPlayers(id).InfoPlayerList[idx].Value;
                    IDLSMEx idlsm = ipi.IdClip.Value;
                    // The timecode is refreshed on every call, even when the clip has not changed.
                    _cinfos.ClipForGC.CurTC = ipi.Tc.Value.ToGCString();

                    int numUser = 0;
                    string lsmkey = "";
                    bool bRefreshGCClip = false;

                    //force refresh or checking if clip changed
                    if (_forceRefresh || (_cinfos.ClipForGC.IdClip == null)
                        || (idlsm.LsmID.Value != _cinfos.ClipForGC.IdClip.LsmID.Value)
                        || (idlsm.Camera.Value != _cinfos.ClipForGC.IdClip.Camera.Value)
                        || (idlsm.LsmSerialNum.Value != _cinfos.ClipForGC.IdClip.LsmSerialNum.Value))
                    {
                        bRefreshGCClip = true;// refresh required

                        // Key format: a nonzero LsmID is padded to three digits, else "Cam", then
                        // the camera value, "/" and a two-digit user number. Example: LsmID 7,
                        // user 3 gives "007", camera, "/03". An unknown user gives "---".
                        if (idlsm.LsmID.Value != 0)
                        {
                            lsmkey = idlsm.LsmID.Value.ToString();
                            if (lsmkey.Length < 3)
                            {
                                lsmkey = lsmkey.PadLeft(3, '0');
                            }
                        }
                        else
                        {
                            lsmkey = "Cam";
                        }

                        numUser = GetNumUser(idlsm.LsmSerialNum.Value);//get user num
                        if (numUser != -1)
                        {
                            lsmkey = lsmkey + idlsm.Camera.Value.ToString() + "/" + numUser.ToString("00");
                        }
                        else
                        {
                            lsmkey = "---";
                        }
                        bRefreshGCClip = true;
                    }

                    if (bRefreshGCClip)
                    {
                        string clipName = "";
                        string sql = "";
                        int ipclipID = 0;
                        // With LsmID 0 the name comes from MediaItem through AssetItem; otherwise
                        // from AssetItem.Name. Both return AssetItem.ID. With no row, the name
                        // stays "" and the ID 0.
                        if (idlsm.LsmID.Value == 0)
                        {
                            sql = "SELECT MediaItem.Name, AssetItem.ID ";
                            sql += "FROM MediaItem INNER JOIN AssetItem ON MediaItem.ID = AssetItem.MediaItemID ";
                            sql += "WHERE (AssetItem.LsmSerialNum = @1) AND (AssetItem.LsmID = @2) AND (AssetItem.Camera = @3)";
                            if (CIpRemoteDb.Select(ref sqlReadr
                                                    , sql
                                                    , new object[] { idlsm.LsmSerialNum.Value, idlsm.LsmID.Value, idlsm.Camera.Value.ToString() }) == TorvoLinReturnCode.General.Default.OK)
                            {
                                if (sqlReadr.Read())
                                {
                                    clipName = sqlReadr.GetString(0).TrimEnd();
                                    ipclipID = sqlReadr.GetInt32(1);
                                }
                            }
                            if (sqlReadr != null)
                            {
                                sqlReadr.Close();
                                sqlReadr = null;
                            }                   
                        }
                        else
                        {
                            sql = "SELECT Name, ID FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3";
                            if (CIpRemoteDb.Select(ref sqlReadr
                                                    , sql
                                                    , new object[] { idlsm.LsmSerialNum.Value, idlsm.LsmID.Value, idlsm.Camera.Value.ToString() }) == TorvoLinReturnCode.General.Default.OK)
                            {
                                if (sqlReadr.Read())
                                {
                                    clipName = sqlReadr.GetString(0).TrimEnd();
                                    ipclipID = sqlReadr.GetInt32(1);
                                }
                            }
                            if (sqlReadr != null)
                            {
                                sqlReadr.Close();
                                sqlReadr = null;
                            }
                        }
                        // The returned flag is true when the stored clip ID, display key or name
                        // differs from the new values.
                        if ((_cinfos.ClipForGC.IdClip != idlsm)
                            || (_cinfos.ClipForGC.DisplayLsmKey != lsmkey)
                            || (_cinfos.ClipForGC.ClipName != clipName))
                        {
                            notif = true;//notification of new clip
                        }

                        // The cache is overwritten on every refresh, so the next unforced call
                        // compares against these values.
                        _cinfos.ClipForGC.IdClip = idlsm;
                        _cinfos.ClipForGC.DisplayLsmKey = lsmkey; //Like "CAM01"
                        _cinfos.ClipForGC.ClipName = clipName;
                        _cinfos.ClipForGC.IPClipID = ipclipID;
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                if (sqlReadr != null)
                {
                    sqlReadr.Close();
                    sqlReadr = null;
                }
                if (CIpRemoteDb != null)
                {
                    CIpRemoteDb.Destroy();
                    CIpRemoteDb = null;
                }
            }
            // PopulateGCGrid ignores this result; it only matters to callers that check for a clip
            // change.
            return notif;
        }

        /// <summary>
        /// Update the clip name for the current player
        /// </summary>
        /// <param name="_ci"></param>
        /// <returns></returns>
        public string UpdateGCName(CChannelInfos _ci)
        {
            SqlDataReader sqlReadr = null;
            string val = "";
            string strSQL = "";
            object dbResult = null;

            InfoPlayer ipi;
            IDLSMEx idlsm;

            global::CIpRemoteDb.CIpRemoteDb CIpRemoteDb = null;
            try
            {
                CIpRemoteDb = new global::CIpRemoteDb.CIpRemoteDb("PlayerControler - UpdateGCName", m_LogType);
                ipi = m_Player.InfoPlayer;
                idlsm = ipi.IdClip.Value;
                // Ignores _ci and always reads the current player's clip. LsmID 0 selects the
                // MediaItem name through a subquery; otherwise AssetItem.Name is read as a scalar.
                if (idlsm.LsmID.Value == 0)
                {
                    strSQL = "SELECT Name FROM MediaItem WHERE ID = (SELECT MediaItemID FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3)";
                    if (CIpRemoteDb.Select(ref sqlReadr
                                            , strSQL
                                            , new object[] { idlsm.LsmSerialNum.Value, idlsm.LsmID.Value, idlsm.Camera.Value.ToString() }) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (sqlReadr.Read())
                        {
                            val = sqlReadr.GetString(0).Trim();
                        }
                        if (sqlReadr != null)
                        {
                            sqlReadr.Close();
                        }
                    }
                }
                else
                {
                    strSQL = "SELECT Name FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3";
                    if (CIpRemoteDb.Scalar(ref dbResult
                                                    , strSQL
                                                    , new object[] { idlsm.LsmSerialNum.Value, idlsm.LsmID.Value, idlsm.Camera.Value.ToString() }) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // A non-string result, such as DBNull for an empty name, leaves the empty
                        // string as the result.
                        if (dbResult is string)
                        {
                            val = (string)dbResult;
                        }
                    }
                }
                return val;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return val;
            }
            finally
            {
                if (sqlReadr != null)
                {
                    sqlReadr.Close();
                    sqlReadr = null;
                }
                if (CIpRemoteDb != null)
                {
                    CIpRemoteDb.Destroy();
                    CIpRemoteDb = null;
                }
            }
        }

        /// <summary>
        /// Get the LsmID Key (Like "CAM01")
        /// </summary>
        /// <param name="_ci"></param>
        /// <returns></returns>
        public string UpdateGCIDLSM(CChannelInfos _ci)
        {
            InfoPlayer ipi;
            IDLSMEx idlsm;
            string val = "";
            try
            {
                ipi = m_Player.InfoPlayer;
                idlsm = ipi.IdClip.Value;
                // Builds the same key format as GetGCClip, but for m_Player's current clip; _ci is
                // not used. On an exception the partly built value is returned.
                if (idlsm.LsmID.Value != 0)
                {                    
                    val = idlsm.LsmID.Value.ToString();                                
                    if (val.Length < 3)
                    {
                        val = val.PadLeft(3, '0');
                    }                   
                }
                else
                {
                    val = "Cam";
                }
                int numUser = GetNumUser(idlsm.LsmSerialNum.Value);//get user num
                if (numUser != -1)
                {
                    val = val + idlsm.Camera.Value.ToString() + "/" + numUser.ToString("00");
                }
                else
                {
                    val = "---";
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return val;
        }

        /// <summary>
        /// Get the TC from the player status
        /// </summary>
        /// <param name="_ci"></param>
        /// <returns></returns>
        public string UpdateGCTC(CChannelInfos _ci)
        {
            InfoPlayer ipi;
            string val = " ";
            try
            {
                ipi = m_Player.InfoPlayer;
                // Uses ToString here, while GetGCClip fills CurTC with ToGCString. Returns a
                // single space if reading the status throws.
                val = ipi.Tc.Value.ToString();                

                return val;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return val;
            }
        }
        /// <summary>
        /// To get a player with the same state of his ganged clips (in the current ganging group)
        /// </summary>
        public void SyncChannel()
        {
            try
            {
                // Delegates to the player's Resync; exceptions are logged and not rethrown.
                m_Player.Resync();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Return true if the current player is part of the current ganging group
        /// </summary>
        /// <returns></returns>
        public bool ChannelSynchronized()
        {
            bool sync = false;
            try
            {
                // m_GroupGC is -1 whenever the last UpdateDataGC call had no group, so true only
                // means a group was requested, not that the channel is ganged.
                if (m_GroupGC != -1)
                {
                    sync = true;
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return sync;
        }

        public bool ChannelEffectivelySynchronized()
        {
            bool sync = false;
            try
            {
                // Adds the ganged test MSUnsync == 0 on the current channel. A null
                // CurrentChannelInfo throws, which is logged and gives false.
                sync = ChannelSynchronized() && CurrentChannelInfo.MSUnsync==0;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return sync;
        }
        #endregion
    }
}
