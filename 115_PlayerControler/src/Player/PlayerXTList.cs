/*
 * Keeps a list of XTStateMachine player channels, keyed by channel number and machine ID, where
 * each entry records the PlayersXT managers that use it. LinkToPlayers finds or creates one entry
 * per player item and adds the calling manager to it. UnlinkToChannel takes a manager off an
 * entry; once the entry has no managers left, it reads the database for channels that share its
 * list, unlinks those as well, then destroys and removes the entry. GetLinkedPlayers collects the
 * entries that share a list or fill key with a main entry, and FillNextIdLSMExToPreload spreads
 * that list's clips across such a group in rotation. Add, Remove, RemoveAt and the lookups lock on
 * the list itself, and the list reports its contents to the monitoring manager.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using IpdDataObject;
using CIpRemoteDb;
using MetadataII;
using IpdUtilities;
using Log;
using MonitoringManager;

namespace PlayerControler.Player
{
    /// <summary>
    /// Pairs a channel number with a machine ID. GetLinkedChannels produces these, and
    /// UnlinkToChannel consumes them to unlink the channels that share a list.
    /// </summary>
    internal struct LinkedChannelInfo
    {
        public LinkedChannelInfo(byte _PlayerChannelNumber, uint _PlayerChannelMachineID)
        {
            this.PlayerChannelNumber = _PlayerChannelNumber;
            this.PlayerChannelMachineID = _PlayerChannelMachineID;
        }

        /// <summary>
        /// Channel number in the same form as XTStateMachine.PlayerChannelNumber, so it can be
        /// compared with it directly.
        /// </summary>
        public byte PlayerChannelNumber;
        public uint PlayerChannelMachineID;
    }

    /// <summary>
    /// This class can return current playerEx
    /// </summary>
    internal class PlayerXTList : List<XTStateMachine>,  MonitoringManager.IMonitorable
    {
        #region log attributes
        /// <summary>
        /// Log category passed to every CLog call in this class.
        /// </summary>
        int m_LogType = (int)ClassesType.TYPE_PlayerControler;
        #endregion



        /// <summary>
        /// Constructor
        /// </summary>
        public PlayerXTList()
        {
            // Registration failure and any exception are only logged, so construction itself never
            // throws from here.
            try
            {
				// Monitoring is optional: with no MonitorManager instance, the list works but is
				// not reported.
				if (MonitorManager.Instance != null)
				{
					try
					{
                        if (!MonitorManager.Instance.RegisterMe(this))
						{
							CLog.Log.AddCritical(m_LogType, "Failed link to MonitoringManager");
                        }
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Add new XT
        /// </summary>
        /// <param name="_PlayerXT"></param>
        public void Add(XTStateMachine _PlayerXT)
        {
            // This Add hides List.Add rather than overriding it, so the lock only applies when the
            // call goes through a PlayerXTList reference.
            lock (this)
            {
                base.Add(_PlayerXT);
            }
        }
        /// <summary>
        /// Remove XT
        /// </summary>
        /// <param name="_PlayerXT"></param>
        public void Remove(XTStateMachine _PlayerXT)
        {
            // Same locking rule as Add: it only applies to calls made through a PlayerXTList
            // reference.
            lock (this)
            {
                base.Remove(_PlayerXT);
            }
        }

        /// <summary>
        /// Remove XT
        /// </summary>
        /// <param name="_Index"></param>
        public new void RemoveAt(int _Index)
        {
            // Declared with new, so it takes the lock only when the call goes through this type.
            lock (this)
            {
                base.RemoveAt(_Index);
            }
        }

        /// <summary>
        /// Create or link XT
        /// </summary>
        /// <param name="_currentPlayer"></param>
        /// <param name="_players"></param>
        /// <param name="_CallingPlayerXTManager"></param>
        /// <param name="_PlayerXT"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LinkToPlayers(PlayerItem _currentPlayer, List<PlayerItem> _players, PlayersXT _CallingPlayerXTManager, ref XTStateMachine _PlayerXT)
        {
            XTStateMachine l_PlayerXT;
            // Starts as OK and stays OK unless a LinkToChannel call fails; the loop stops at the
            // first failure, so later players are left unlinked.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.OK;
            try
            {
                for (int i = 0; eRet == TorvoLinReturnCode.General.Default.OK && i < _players.Count; i++)
                {
                    // An entry is looked up by converted channel number plus storage serial
                    // number, the same key GetPlayer compares against PlayerChannelNumber and
                    // PlayerMachineID.
                    l_PlayerXT = GetPlayer(CPlayerControler.sGetNumBasedOnNumIndex((byte)_players[i].Num), (uint)_players[i].LsmSerialNum.Value);
                    // The first manager to ask for a channel creates its entry; later managers
                    // reuse it and only add themselves below.
                    if (l_PlayerXT == null)
                    {//player doesn't exist
                        l_PlayerXT = new XTStateMachine();
                        this.Add(l_PlayerXT);
                    }

                    // The link is made even on a reused entry, so an existing channel is linked
                    // again for each caller.
                    eRet = l_PlayerXT.LinkToChannel(CPlayerControler.sGetNumBasedOnNumIndex(_players[i].Num.Value), (uint)_players[i].LsmSerialNum.Value);

                    if (eRet == TorvoLinReturnCode.General.Default.OK)
                    {
                        // The manager is added only when linking succeeds, which keeps the rule
                        // that UnlinkToChannel frees an entry once this list is empty.
                        l_PlayerXT.i_PlayerXTManagerLinkedToThisPlayer.Add(_CallingPlayerXTManager);
                    }
                    // The entry for the current player goes back through the ref parameter even if
                    // its link failed; if the current player is not in _players, _PlayerXT is left
                    // unchanged.
                    if (_players[i].Num.Value == _currentPlayer.Num.Value && _players[i].LsmSerialNum.Value == _currentPlayer.LsmSerialNum.Value)
                    {
                        _PlayerXT = l_PlayerXT;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return eRet;
        }




        /// <summary>
        /// Remove XT
        /// </summary>
        /// <param name="_CallingPlayerXTManager"></param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UnlinkToChannel(PlayersXT _CallingPlayerXTManager)
        {
            // A machine ID of 0 disables the channel match in the overload, so this removes the
            // caller from the first entry it is linked to and then checks the linked channels.
            return UnlinkToChannel(0, 0, _CallingPlayerXTManager, true);
        }
        
        /// <summary>
        /// unlink player(for readding for example)
        /// </summary>
        /// <param name="_PlayerChannelNumber"></param>
        /// <param name="_PlayerChannelMachineID"></param>
        /// <param name="_CallingPlayerXTManager"></param>
        /// <param name="_VerifyLinkedPlayers">If true, verify for all players if they are always present</param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UnlinkToChannel(byte _PlayerChannelNumber, uint _PlayerChannelMachineID, PlayersXT _CallingPlayerXTManager, bool _VerifyLinkedPlayers)
        {
            // Returns OK only when an entry ended up with no managers and was removed; if the
            // manager is merely taken off a shared entry, or nothing matches, the result is
            // NOT_OK.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRet = TorvoLinReturnCode.General.Default.NOT_OK;

            try
            {
                lock (this)
                {
                    for (int i = 0; i < this.Count; i++)
                    {
                        // The first test matches entries that a real manager is linked to. The
                        // second is used by the recursive calls, which pass LinkedPlayerXTManager,
                        // and matches by exact channel number and machine ID. A machine ID of 0
                        // never matches.
                        if (_CallingPlayerXTManager != PlayersXT.LinkedPlayerXTManager && this[i].i_PlayerXTManagerLinkedToThisPlayer.Contains(_CallingPlayerXTManager)//Jump if remove because of lspread ==> for example remove secondary player1 of chanel1, player2 of channel
                            || _PlayerChannelMachineID != 0 && this[i].PlayerMachineID == _PlayerChannelMachineID && this[i].PlayerChannelNumber == _PlayerChannelNumber)
                        {
                            // Removing a manager that is not in the list changes nothing, so a
                            // channel matched by ID alone is freed only if it already had no
                            // managers.
                            this[i].i_PlayerXTManagerLinkedToThisPlayer.Remove(_CallingPlayerXTManager);
                            // Example: if two managers share an entry, the first unlink leaves a
                            // count of 1 and breaks; the second unlink brings it to 0 and destroys
                            // the entry.
                            if (this[i].i_PlayerXTManagerLinkedToThisPlayer.Count == 0)
                            {
                                eRet = TorvoLinReturnCode.General.Default.OK;
                                XTStateMachine l_PlayerXT = this[i];
                                if (_VerifyLinkedPlayers)
                                {
                                    // Recursion only goes one level, because the inner calls pass
                                    // false and so do not read linked channels again.
                                    List<LinkedChannelInfo> l_LinkeChannelInfoList = GetLinkedChannels(this[i]);//read all ChannelInfo from LSM (maybe some players are saved), because there are linked
                                    foreach (LinkedChannelInfo l_LinkedChannelInfo in l_LinkeChannelInfoList)
                                    {
                                        // This re-enters UnlinkToChannel while holding lock(this).
                                        // It can remove other entries before the index below is
                                        // used. The entry is kept by reference, so the shifted
                                        // index is not used again and the loop breaks.
                                        this.UnlinkToChannel(l_LinkedChannelInfo.PlayerChannelNumber, l_LinkedChannelInfo.PlayerChannelMachineID, PlayersXT.LinkedPlayerXTManager, false);
                                    }
                                }
                                // Destroy runs before removal while the entry is still in the
                                // list.
                                l_PlayerXT.Destroy();
                                this.Remove(l_PlayerXT);
                                i--;
                                break;//all done
                            }
                            else
                            {
                                // The entry is still used by other managers, so it is kept and
                                // only the first matching entry is handled.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return eRet;

        }

        /// <summary>
        /// Get Player
        /// </summary>
        /// <param name="_PlayerChannelNumber"></param>
        /// <param name="_PlayerChannelMachineID"></param>
        /// <returns></returns>
        public XTStateMachine GetPlayer(byte _PlayerChannelNumber, uint _PlayerChannelMachineID)
        {
            XTStateMachine l_PlayerXT = null;
            try
            {
                //Browse player list
                lock (this)
                {
                    // Linear search; the first entry with both the same channel number and the
                    // same machine ID wins. The result is null if none matches or an exception is
                    // logged.
                    for (int i = 0; i < this.Count; i++)
                    {
                        if (this[i].PlayerChannelNumber == _PlayerChannelNumber && this[i].PlayerMachineID == _PlayerChannelMachineID)
                        {
                            l_PlayerXT = this[i];
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return l_PlayerXT;
        }

        /// <summary>
        /// Read in LSM all channels linked of a player
        /// </summary>
        /// <param name="playerXT"></param>
        /// <returns></returns>
        List<LinkedChannelInfo> GetLinkedChannels(XTStateMachine playerXT)
        {
            List<LinkedChannelInfo> l_LinkedChannelInfoList = new List<LinkedChannelInfo>();
            CIpRemoteDb.CIpRemoteDb l_Db = null;
            System.Data.SqlClient.SqlDataReader reader = null;
            byte playerChannelNumber = 0;
            uint playerChannelMachineID = 0;

            try
            {
                l_Db = new CIpRemoteDb.CIpRemoteDb("GetLinkedChannels", m_LogType);//opening reader across functions causes problems (lock forever)
                // Finds every player item whose player shares the MSListID of the player that
                // holds the given channel. Only storage with the given State and Type counts, and
                // players with no MSListID, SDTI-only storage or MSUnsync set are skipped. Rows
                // are ordered by serial number.
                if (l_Db.Select(ref reader, "SELECT PlayerItem.Num, Storage.SerialNumber " +
                                        "from Player JOIN PlayerItem ON PlayerItem.PlayerID = Player.ID " +
                                        " LEFT JOIN Storage ON PlayerItem.LsmSerialNum = Storage.SerialNumber " + 
                                        " WHERE Player.MSListID = " + 
                                        "(select MSListID from Player JOIN PlayerItem ON PlayerItem.PlayerID = Player.ID where PlayerItem.Num = @1 and PlayerItem.LsmSerialNum in " +
                                        "(select SerialNumber from Storage where SerialNumber=@2 and State = @3 AND Type=@4))" +
                                        " AND Player.MSListID is not NULL AND Storage.AccessOnlyViaSDTI != 1 " +
                                        " AND (Player.MSUnsync is null OR Player.MSUnsync=0)" +
                                        " AND Storage.Type=@4 " + " ORDER BY Storage.SerialNumber ASC",
                                        new object[] { CPlayerControler.sGetNumIndexBasedOnNum(playerXT.PlayerChannelNumber), (int)playerXT.PlayerMachineID, (Byte)2, (Byte)1 })
                    == TorvoLinReturnCode.General.Default.OK)
                {//Except locals player
                    // If the query fails, nothing is read and an empty list is returned, so
                    // UnlinkToChannel then unlinks no other channel.
                    while (reader.Read())
                    {
                        // Turns the stored 1-based Num into a single-bit channel number, for
                        // example Num 1 becomes 1 and Num 3 becomes 4 (1 << 2).
                        playerChannelNumber = (byte)(1 << (reader.GetByte(0) - 1));
                        playerChannelMachineID = (uint)reader.GetInt32(1);
                        // The channel passed in also matches its own query, so it is left out
                        // here; otherwise UnlinkToChannel would target it again.
                        if (playerChannelNumber != playerXT.PlayerChannelNumber || playerChannelMachineID != playerXT.PlayerMachineID)
                        {
                            l_LinkedChannelInfoList.Add(new LinkedChannelInfo(playerChannelNumber, playerChannelMachineID));
                        }
                    }

                    reader.Close();
                    reader = null;
                }
            }
            catch (System.Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (l_Db != null)
                    {
                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (System.Exception ex) { CLog.Log.AddException(m_LogType, ex); }
            }

            // The reader and connection are closed in finally even when an exception is logged; a
            // fresh connection is opened per call.
            return l_LinkedChannelInfoList;
        }

        /// <summary>
        /// Return list of linked players
        /// </summary>
        /// <param name="_MainPlayerXT">Only for linked to its list</param>
        /// <param name="_WhithoutMe">DO not take into account local player </param>
        /// <returns></returns>
        public List<XTStateMachine> GetLinkedPlayers(XTStateMachine _MainPlayerXT, bool _WhithoutMe)
        {
            List<XTStateMachine> l_PlayerExList = new List<XTStateMachine>();

            try
            {
                lock (this)
                {
                    // The main entry is always added first unless it is excluded, whether or not
                    // it is in this list.
                    if (!_WhithoutMe)
                    {
                        l_PlayerExList.Add(_MainPlayerXT);
                    }
                    for (int i = 0; i < this.Count; i++)
                    {
                        if (this[i] != _MainPlayerXT)
                        {
                            // Another entry counts as linked if it has the same MSListID or the
                            // same FillKeyID; a value of -1 on the main entry turns that test off.
                            // The order follows this list.
                            if (_MainPlayerXT.ChannelInfo.MSListID != -1 && this[i].ChannelInfo.MSListID == _MainPlayerXT.ChannelInfo.MSListID
                                || _MainPlayerXT.ChannelInfo.FillKeyID != -1 && this[i].ChannelInfo.FillKeyID == _MainPlayerXT.ChannelInfo.FillKeyID)
                            {//only common list
                                l_PlayerExList.Add(this[i]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return l_PlayerExList;
        }

        /// <summary>
        /// Fill the next IdLsmEx to preload for linked players
        /// </summary>
        /// <param name="_MainPlayer"> mainPlayer</param>
        /// <param name="_xtStateMachine"> linked players</param>
        /// <param name="_IdLsmEx"> id info of spooling clip for main player</param>
        public void FillNextIdLSMExToPreload(XTStateMachine _MainPlayer, List<XTStateMachine> _xtStateMachine, IDLSMEx _IdLsmEx)
        {
            CIpRemoteDb.CIpRemoteDb l_cIpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader l_Reader = null;
            string l_Query = "";
            List<IDLSMEx> l_IdLsmExList = new List<IDLSMEx>();

            int l_Index_MainPlayer, l_Index_StartClip, l_i;
            try
            {
                l_cIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("FillNextIdLSMExToPreload", m_LogType);

                // When the database status is not 1, the else branch just gives the main player
                // its own clip and clears every other player.
                if (l_cIpRemoteDb.Status == 1)
                {
                    // Selects every asset item in the same MSList as the given clip that has the
                    // same Type and Role, in list position order. This is the clip sequence that
                    // the players share.
                    l_Query = "SELECT LsmID, Camera, LsmSerialNum " +
                            "FROM AssetItem, Asset " +
                            "WHERE AssetItem.AssetID = Asset.ID AND " +
                            "Asset.MSListID = (SELECT MSListID FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID AND LsmID = @1 AND Camera Like @2 AND LsmSerialNum = @3) AND " +
                            "AssetItem.Type = (SELECT Type FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID AND LsmID = @1 AND Camera Like @2 AND LsmSerialNum = @3) AND " +
                            "AssetItem.Role = (SELECT Role FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID AND LsmID = @1 AND Camera Like @2 AND LsmSerialNum = @3) " +
                            "ORDER BY MSListPos";

                    // The three parameters identify the clip being spooled; Camera is matched with
                    // LIKE against a single character.
                    if (l_cIpRemoteDb.Select(ref l_Reader, l_Query, new object[] { _IdLsmEx.LsmID.Value, _IdLsmEx.Camera.Value, _IdLsmEx.LsmSerialNum.Value }) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (l_Reader.Read())
                        {
                            try
                            {
                                IDLSMEx l_IdLsmEx = new IDLSMEx();
                                l_IdLsmEx.LsmID.Value = l_Reader.GetInt16(0);
                                // Only the first character of the camera text is kept; an empty
                                // value throws, and the inner catch logs it and skips that row.
                                l_IdLsmEx.Camera.Value = l_Reader.GetString(1)[0];
                                l_IdLsmEx.LsmSerialNum.Value = l_Reader.GetInt32(2);
                                l_IdLsmExList.Add(l_IdLsmEx);
                            }
                            catch (Exception ex)
                            {
                                CLog.Log.AddException(m_LogType, ex);
                            }
                        }
                        l_Reader.Close();
                        l_Reader = null;
                    }

                    // With no rows (including a failed Select), the given clip alone is the
                    // sequence, so the main player gets it and every other player gets null.
                    if (l_IdLsmExList.Count == 0)
                    {
                        l_IdLsmExList.Add(_IdLsmEx);
                    }


                    // Position of the main player in the group, matched on machine ID and channel
                    // number; it stays 0 if the main player is absent.
                    l_Index_MainPlayer = 0;
                    for (l_i = 0; l_i < _xtStateMachine.Count; l_i++)
                    {
                        if (_xtStateMachine[l_i].PlayerMachineID == _MainPlayer.PlayerMachineID && _xtStateMachine[l_i].PlayerChannelNumber == _MainPlayer.PlayerChannelNumber)
                        {
                            l_Index_MainPlayer = l_i;
                            break;
                        }
                    }

                    // Position of the given clip in the sequence; it stays 0 if the clip is not
                    // found.
                    l_Index_StartClip = 0;
                    for (l_i = 0; l_i < l_IdLsmExList.Count; l_i++)
                    {
                        if (l_IdLsmExList[l_i].LsmID.Value == _IdLsmEx.LsmID.Value && l_IdLsmExList[l_i].Camera.Value == _IdLsmEx.Camera.Value && l_IdLsmExList[l_i].LsmSerialNum.Value == _IdLsmEx.LsmSerialNum.Value)
                        {
                            l_Index_StartClip = l_i;
                            break;
                        }
                    }

                    // Step i assigns clip (start + i) mod M to player (main + i) mod N, where M is
                    // the clip count and N the player count; players past the M-th step get null.
                    // Both indexes start below their count and i stays below it, so one
                    // subtraction is enough to wrap them. Example: 3 players, main at 1, 2 clips,
                    // start at 1: player 1 gets clip 1, player 2 gets clip 0, player 0 gets null.
                    for (l_i = 0; l_i < _xtStateMachine.Count; l_i++)
                    {
                        if (l_i + l_Index_MainPlayer < _xtStateMachine.Count)
                        {//player not at the end of list
                            if (l_i < l_IdLsmExList.Count)
                            {
                                if (l_i + l_Index_StartClip < l_IdLsmExList.Count)
                                {
                                    _xtStateMachine[l_i + l_Index_MainPlayer].NextIdLSMExToPreload = l_IdLsmExList[l_i + l_Index_StartClip];
                                }
                                else
                                {
                                    // The clip index wrapped past the end of the sequence, so it
                                    // starts again from the beginning.
                                    _xtStateMachine[l_i + l_Index_MainPlayer].NextIdLSMExToPreload = l_IdLsmExList[l_i + l_Index_StartClip - l_IdLsmExList.Count];
                                }
                            }
                            else
                            {
                                // There are fewer clips than players, so this player has nothing
                                // to preload.
                                _xtStateMachine[l_i + l_Index_MainPlayer].NextIdLSMExToPreload = null;
                            }

                        }
                        else
                        {//player at the end of list
                            // The player index passed the end of the group, so the same
                            // assignments are applied with the player index wrapped back to the
                            // front.
                            if (l_i < l_IdLsmExList.Count)
                            {
                                if (l_i + l_Index_StartClip < l_IdLsmExList.Count)
                                {
                                    _xtStateMachine[l_i + l_Index_MainPlayer - _xtStateMachine.Count].NextIdLSMExToPreload = l_IdLsmExList[l_i + l_Index_StartClip];
                                }
                                else
                                {
                                    _xtStateMachine[l_i + l_Index_MainPlayer - _xtStateMachine.Count].NextIdLSMExToPreload = l_IdLsmExList[l_i + l_Index_StartClip - l_IdLsmExList.Count];
                                }
                            }
                            else
                            {
                                _xtStateMachine[l_i + l_Index_MainPlayer - _xtStateMachine.Count].NextIdLSMExToPreload = null;
                            }
                        }
                    }
                }
                else
                {
                    // This fallback identifies the main player by machine ID and channel number,
                    // the same match used above.
                    for (l_i = 0; l_i < _xtStateMachine.Count; l_i++)
                    {
                        if (_xtStateMachine[l_i].PlayerMachineID == _MainPlayer.PlayerMachineID && _xtStateMachine[l_i].PlayerChannelNumber == _MainPlayer.PlayerChannelNumber)
                        {
                            _xtStateMachine[l_i].NextIdLSMExToPreload = _IdLsmEx;
                        }
                        else
                        {
                            _xtStateMachine[l_i].NextIdLSMExToPreload = null;
                        }
                    }

                }
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    if (l_cIpRemoteDb != null)
                    {
                        l_cIpRemoteDb.Destroy();
                        l_cIpRemoteDb = null;
                    }
                }
                catch (System.Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }


        #region IMonitorable Membres

        /// <summary>
        /// Monitoring command receiver
        /// </summary>
        /// <param name="_IDSession"></param>
        /// <param name="_Command"></param>
        public void ExecuteCommand(int _IDSession, MonitoringManager.ICommand _Command)
        {
        }

        /// <summary>
        /// Internal state provider
        /// </summary>
        public void GetData(MonitoringManager.MonitoringType _Type, ref MonitoringManager.IGrid _Grid, ref MonitoringManager.ILists _List)
        {
            try
            {
                // Builds one monitoring list with eight columns and adds one row per entry, in
                // list order.
                MonitoringManager.List l_Lst = new MonitoringManager.List(0, "XT Players");
                l_Lst.AddColumn("SerialNumber");
                l_Lst.AddColumn("Channel Num");
                l_Lst.AddColumn("Channel Name");
                l_Lst.AddColumn("MSListID");
                l_Lst.AddColumn("MSListPos");
                l_Lst.AddColumn("StatePlayer");
                l_Lst.AddColumn("DiffModePlayer");
                l_Lst.AddColumn("TC");
                string l_TC = "";

                //Browse player list
                lock (this)
                for (int i = 0; i < this.Count; i++)
                {
                    // The timecode comes from InfoPlayer only for a linked player that has player
                    // info; any other entry shows a default TimeCode.
                    if (this[i].IsPlayerLinked)
                    {
                        if (this[i].InfoPlayer != null)
                        {
                            l_TC = this[i].InfoPlayer.Tc.Value.ToString();
                        }
                        else
                        {
                            l_TC = new TimeCode().ToString();
                        }
                    }
                    else
                    {
                        l_TC = new TimeCode().ToString();
                    }
                    l_Lst.AddRow(new string[] {
                        this[i].ChannelInfo.LsmSerialNumber.ToString(), 
                        this[i].ChannelInfo.ChannelNum.ToString(), 
                        this[i].ChannelInfo.ChannelName.ToString(),
                        this[i].ChannelInfo.MSListID.ToString(),
                        this[i].ChannelInfo.MSListPos.ToString(),
                        this[i].StatePlayer.ToString(),
                        this[i].DiffModePlayer.ToString(),
                        l_TC
                    });
                }
                // The lock covers only the for loop, so the list is handed to the monitor after
                // the lock is released.
                _List.AddList(l_Lst);
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Monitorable module's name
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            // Name under which this list appears in the monitoring manager.
            return "XT Players List";
        }

        #endregion
    }
}
