/*
 * Pairs players or recorder sources for fill-and-key, and locks or unlocks players, VTRs and
 * recorder source items on behalf of the current user. Each database method opens its own
 * CIpRemoteDb, goes on only when its Status is STARTED, and cleans up the reader and the
 * connection in a finally block. The two fill-key setters run their updates inside a
 * ReadUncommitted transaction, take a new FillKeyID from getNextID, and commit or roll back in
 * finally. After a commit they broadcast a channel update for every entry, with type code 1 for
 * players, 0 for recorders and 2 for VTRs. The fill-key setters return true on failure, while the
 * lock methods return true on success and false only after a logged exception. The lock methods
 * share one confirmation flow whose Yes To All or No To All choice carries over to the rest of the
 * list.
 */
namespace ChannelManager
{
    using CLog = Log.CLog;
    using MonitoringManager;
    using JalreDor;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using CIpRemoteDb;
    using CIpRemoteCom;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using UserManager;
    using ScreenManager;
    using TORVOLINMessageBox;
    using IpdDataObject;
    using StatusPollingII;
    using RenlaNix;

    public partial class CChannelManager : IMonitorable
    {
        /// <summary>
        /// Returns true when the operation was cancelled or failed and false when it committed. The
        /// caller's list is extended in place with pulled-in PGM/PRV counterparts and with backup
        /// or main channels, so after the call it holds every channel that was updated and
        /// broadcast.
        /// </summary>
        public bool SetFillKey(List<PlayerInfo> _PlayersToFillKey)
        {
            CIpRemoteDb __player = null;
            SqlDataReader dr = null;
            bool bCancel = false;

            // Kept at 1 only when getNextID is never reached; otherwise it is replaced before any
            // update runs.
            int iNextID = 1;
            try
            {
                // When the connection does not report STARTED, the else branch sets bCancel, and
                // the finally block then rolls back instead of committing.
                __player = new CIpRemoteDb("SetFillKey", m_LogType);
                if (__player.Status == (byte)CIPRemoteConstants.CDataBaseStatus.STARTED)
                {
                    if (!bCancel)
                    {
                        // The updates made below are committed or rolled back together in the
                        // finally block, depending on bCancel.
                        if (__player.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted) != (short)TorvoLinReturnCode.General.Default.OK)
                        {
                            bCancel = true;
                        }
                    }

                    if (!bCancel)
                    {
                        // getNextID runs on the same connection that opened the transaction. The
                        // new ID is used for the first list that is updated, and ID + 1 for the
                        // second list in paired mode.
                        iNextID = getNextID(__player);
                    }

                    if (!bCancel)
                    {
                        //Check in the list of player if the user try to lock player that he had lock
                        bool lockSameChannel = false;

                        //List of PGM and PRV selected
                        List<PlayerInfo> ListPlayerPGM = new List<PlayerInfo>();
                        List<PlayerInfo> ListPlayerPRV = new List<PlayerInfo>();
                        List<PlayerInfo> ListPlayerMIX = new List<PlayerInfo>();

                        //Cumul Jog
                        List<PlayerInfo> ListPlayerJOGToAdd = new List<PlayerInfo>();

                        // Set only when the player at index 0 of the selection is PGM. It decides
                        // which list gets iNextID and which gets iNextID + 1.
                        bool FirstIsPGM = false;//Iso PVW

                        // Sorts the selection into PGM, PRV and MIX lists. Counterparts that were
                        // not selected are gathered in ListPlayerJOGToAdd and are appended only
                        // after the loop, because adding to the list while it is being enumerated
                        // would throw.
                        foreach (PlayerInfo theplayer in _PlayersToFillKey)
                        {
                            if (!lockSameChannel)
                            {
                                // Becomes true as soon as any selected player holds the current
                                // user's lock. Later players are not checked again.
                                if (theplayer.LockUserID.Value == UserManager.CUserManager.UserManager.UserID)
                                {
                                    lockSameChannel = true;
                                }
                            }

                            if (theplayer.PgmPrvMode.Value == Convert.ToByte(CIPRemoteConstants.PgmPrvType.PGM))
                            {
                                // IndexOf looks up the first matching position, so only the player
                                // at the head of the selection can set FirstIsPGM.
                                if (_PlayersToFillKey.IndexOf(theplayer) == 0)
                                {
                                    FirstIsPGM = true;
                                }

                                ListPlayerPGM.Add(theplayer);

                                // Pulls in the PRV counterparts of this PGM player that were not
                                // selected, so both halves of the pair are stamped and broadcast
                                // together. Contains is checked against the original selection
                                // and the PRV list, so a counterpart reached from two PGM players
                                // is added once.
                                List<PlayerInfo> Temp = GetPGMorPRVChannels(theplayer);
                                foreach (PlayerInfo theplayer1 in Temp)
                                {
                                    if ((theplayer1.PgmPrvMode.Value == Convert.ToByte(CIPRemoteConstants.PgmPrvType.PRV)) && (!_PlayersToFillKey.Contains(theplayer1)) && (!ListPlayerPRV.Contains(theplayer1)))
                                    {
                                        ListPlayerPRV.Add(theplayer1);
                                        ListPlayerJOGToAdd.Add(theplayer1);
                                    }
                                }
                            }

                            // Works like the PGM branch in reverse. Here the PGM counterparts are
                            // filtered only against the original selection and not against
                            // ListPlayerPGM.
                            if (theplayer.PgmPrvMode.Value == Convert.ToByte(CIPRemoteConstants.PgmPrvType.PRV))
                            {
                                ListPlayerPRV.Add(theplayer);
                                List<PlayerInfo> Temp = GetPGMorPRVChannels(theplayer);
                                foreach (PlayerInfo theplayer1 in Temp)
                                {
                                    if ((theplayer1.PgmPrvMode.Value == Convert.ToByte(CIPRemoteConstants.PgmPrvType.PGM)) && (!_PlayersToFillKey.Contains(theplayer1)))
                                    {
                                        ListPlayerPGM.Add(theplayer1);
                                        ListPlayerJOGToAdd.Add(theplayer1);
                                    }
                                }
                            }

                            // MIX players are not paired with anything. They are used only when
                            // the PGM or the PRV list ends up empty.
                            if (theplayer.PgmPrvMode.Value == Convert.ToByte(CIPRemoteConstants.PgmPrvType.MIX))
                            {
                                ListPlayerMIX.Add(theplayer);
                            }
                        }
                        // Adds the pulled-in counterparts to the caller's list so the backup/main
                        // expansion below and the broadcast in finally include them.
                        if (ListPlayerJOGToAdd.Count > 0)
                        {
                            _PlayersToFillKey.AddRange(ListPlayerJOGToAdd);
                        }

                        // Paired mode needs at least one PGM and at least one PRV. Otherwise the
                        // MIX list is updated on its own, and any PGM or PRV entries get no
                        // fill-key update.
                        if ((ListPlayerPGM.Count > 0) && (ListPlayerPRV.Count > 0))
                        {
                            // Both counts must be even, or the whole operation is cancelled. For
                            // example, 2 PGM and 2 PRV proceed, while 2 PGM and 1 PRV set bCancel.
                            if ((ListPlayerPGM.Count % 2 == 0) && (ListPlayerPRV.Count % 2 == 0))
                            {
                                if (FirstIsPGM)
                                {
                                    bCancel = UpdatePlayerForFillKey(ListPlayerPGM, iNextID, true);
                                    // The || short-circuits, so the second list is updated only if
                                    // the first update succeeded.
                                    bCancel = bCancel || UpdatePlayerForFillKey(ListPlayerPRV, iNextID + 1, true);
                                }
                                else
                                {
                                    bCancel = UpdatePlayerForFillKey(ListPlayerPRV, iNextID, true);
                                    bCancel = bCancel || UpdatePlayerForFillKey(ListPlayerPGM, iNextID + 1, true);
                                }
                            }
                            else
                            {
                                bCancel = true;
                            }
                        }
                        else
                        {
                            // With an empty MIX list, UpdatePlayerForFillKey returns false and the
                            // transaction still commits.
                            bCancel = UpdatePlayerForFillKey(ListPlayerMIX, iNextID, false);
                        }

                        if (!bCancel)
                        {
                            if (lockSameChannel)
                            {
                                // Only the first entry of the list is passed to UpdateLockPlayer,
                                // even when the current user's lock was found on a later player.
                                UpdateLockPlayer(true, _PlayersToFillKey[0]);
                            }
                        }

                        //Record Fill&Key
                        {
                            // Gathers the backup or main channels of every entry, including the
                            // pulled-in counterparts, so they are broadcast too. This block runs
                            // even if the update step above set bCancel.
                            List<PlayerInfo> ToAdd = new List<PlayerInfo>();

                            foreach (IpdDataObject.PlayerInfo origPlayer in _PlayersToFillKey)
                            {
                                List<PlayerInfo> Temp = GetMyBackupOrMainChannels(origPlayer);

                                foreach (PlayerInfo thePlayer in Temp)
                                {
                                    // Filters only against the list as it stood before this block.
                                    // ToAdd itself is not checked, so a channel reached from two
                                    // entries is added twice.
                                    if (!_PlayersToFillKey.Contains(thePlayer))
                                    {
                                        ToAdd.Add(thePlayer);
                                    }
                                }
                            }


                            if (ToAdd.Count > 0)
                            {
                                _PlayersToFillKey.AddRange(ToAdd);
                            }
                        }
                    }
                }
                else
                {
                    bCancel = true;
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                bCancel = true;
            }
            finally
            {
                try
                {

                    // On success the transaction is committed first, and only then are the
                    // channels broadcast, so listeners reload state that is already committed.
                    if (!bCancel)
                    {
                        __player.CommitTransaction();
                        foreach (PlayerInfo Player in _PlayersToFillKey)
                        {
                            // Broadcasts every entry of the extended list, not only the rows whose
                            // FillKeyID changed.
                            BroadCastChannelUpdated(Player.LsmSerialNum.Value, 1, Player.Num.Value); //1 For Player
                        }
                    }
                    else
                    {
                        // Runs whenever bCancel is true, including when the database was not
                        // STARTED or the transaction never began.
                        __player.RollBackTransaction();
                    }

                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (__player != null)
                    {
                        __player.Destroy();
                        __player = null;
                    }
                }
                catch (Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }
            // True means the fill-key was not applied.
            return bCancel;
        }

        /// <summary>
        /// Writes FillKeyID, FillKeyPos and FillKeyType for each player in list order, and clears
        /// MSUnsync. It returns true on the first failed or non-single-row update and false
        /// otherwise, including for an empty list. It works through a CIpRemoteDb of its own and
        /// issues no commit or rollback itself.
        /// </summary>
        private bool UpdatePlayerForFillKey(List<PlayerInfo> _players, int FillKeyID, bool typePRVPGM)
        {
            CIpRemoteDb __player = null;
            SqlDataReader dr = null;
            bool bCancel = false;

            try
            {
                int iSum = 0;
                int beginPgm = 0;
                // Starts at -1 so the first BACKUP position becomes 0, while MAIN positions start
                // at 1.
                int beginPrv = -1;
                int thisPlayer = 0;
                byte SyncType = 0;
                int iOut = -1;

                __player = new CIpRemoteDb("UpdatePlayerForFillKey", m_LogType);

                foreach (PlayerInfo player in _players)
                {
                    iOut = -1;
                    // In paired mode, even indices are MAIN and odd indices are BACKUP. In MIX
                    // mode only index 0 is MAIN. For 4 players in paired mode the positions are
                    // MAIN 1, BACKUP 0, MAIN 2, BACKUP 1. In MIX mode they are MAIN 1, BACKUP 0,
                    // BACKUP 1, BACKUP 2.
                    if ((typePRVPGM && (iSum % 2 == 0) || (!typePRVPGM && iSum == 0)))
                    {
                        SyncType = Convert.ToByte(CIPRemoteConstants.SyncType.SYNC_MAIN);
                        beginPgm++;
                        thisPlayer = beginPgm;
                    }
                    else
                    {
                        SyncType = Convert.ToByte(CIPRemoteConstants.SyncType.SYNC_BACKUP);
                        beginPrv = beginPrv + 1;
                        thisPlayer = beginPrv;
                    }

                    // The null argument sets MSUnsync to NULL for the row.
                    if (
                        __player.Update(
                                            out iOut,
                                            "UPDATE Player SET FillKeyID = @1, FillKeyPos = @2, FillKeyType = @3, MSUnsync = @4 WHERE ID = @5",
                                            FillKeyID,
                                            thisPlayer,
                                            SyncType,
                                            null,
                                            player.PlayerID.Value
                                        ) != (short)TorvoLinReturnCode.General.Default.OK
                       )
                    {
                        bCancel = true;
                        break;
                    }
                    else if (iOut == 1)
                    {
                        // The in-memory FillKeyID is updated only after the database reports
                        // exactly one row changed, so the object does not run ahead of the table.
                        player.FillKeyID.Value = FillKeyID;
                    }
                    else
                    {
                        // Zero or several matching rows count as a failure and stop the loop. Rows
                        // already written in earlier iterations stay written.
                        bCancel = true;
                        break;
                    }

                    iSum++;
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                bCancel = true;
            }
            finally
            {
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (__player != null)
                    {
                        __player.Destroy();
                        __player = null;
                    }
                }
                catch (Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }

            // True means one of the updates failed or an exception was logged.
            return bCancel;
        }

        /// <summary>
        /// Stamps every given Source with one new FillKeyID. The first source becomes MAIN at
        /// position 1 and the rest become BACKUP at position 0. The matching recorder assets are
        /// updated as well. Like SetFillKey, it returns true on failure and extends the source-item
        /// list in place with backup or main items before broadcasting them.
        /// </summary>
        public bool SetFillKeyOnRecorder(List<Source> _SourceToFillKey, List<SourceCtrlSourceItem> _SourceItemToFillKey)
        {
            CIpRemoteDb __player = null;
            SqlDataReader dr = null;
            bool bCancel = false;
            // Next FillKeyID for Recorder
            int iNextID = 1;
            byte SyncType;
            int iOut = -1;

            try
            {

                __player = new CIpRemoteDb("SetFillKeyOnRecorder", m_LogType);
                if (__player.Status == (byte)CIPRemoteConstants.CDataBaseStatus.STARTED)
                {

                    // At least two source items are required. With fewer, no transaction is begun
                    // and the finally block rolls back.
                    if (_SourceItemToFillKey.Count < 2)
                    {
                        bCancel = true;
                    }

                    if (!bCancel)
                    {
                        if (__player.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted) != (short)TorvoLinReturnCode.General.Default.OK)
                        {
                            bCancel = true;
                        }
                    }

                    if (!bCancel)
                    {
                        // All sources in this call share this single ID. No ID + 1 is used here.
                        iNextID = getNextID(__player);
                    }

                    if (!bCancel)
                    {
                        //Check in the list of player if the user try to lock record that he had lock
                        bool lockSameChannel = false;

                        //List of PGM and PRV selected
                        foreach (SourceCtrlSourceItem theSourceItem in _SourceItemToFillKey)
                        {
                            // Stops at the first item locked by the current user, since only the
                            // yes/no answer matters.
                            if (!lockSameChannel)
                            {
                                if (theSourceItem.LockUserID.Value == UserManager.CUserManager.UserManager.UserID)
                                {
                                    lockSameChannel = true;
                                    break;
                                }
                            }
                        }

                        int iSum = 0;
                        int numFillKeyPos = 0;
                        int iSumMIX = 0;
                        // Only iSum == 0 increments iSumMIX, so the MAIN position is 1 for the
                        // first source. For three sources the positions and types are MAIN 1,
                        // BACKUP 0 and BACKUP 0.
                        foreach (Source theSource in _SourceToFillKey)
                        {
                            if (iSum == 0)
                            {
                                iSumMIX++;
                                SyncType = Convert.ToByte(CIPRemoteConstants.SyncType.SYNC_MAIN);
                                numFillKeyPos = iSumMIX;
                            }
                            else
                            {
                                SyncType = Convert.ToByte(CIPRemoteConstants.SyncType.SYNC_BACKUP);
                                // Every source after the first gets position 0.
                                numFillKeyPos = 0;
                            }

                            if (
                                __player.Update(
                                                    out iOut,
                                                    "UPDATE Source SET FillKeyID = @1, FillKeyPos = @2, FillKeyType = @3, MSUnsync = @4 WHERE ID = @5",
                                                    iNextID,
                                                    numFillKeyPos,
                                                    SyncType,
                                                    null,
                                                    theSource.ID.Value
                                                ) != (short)TorvoLinReturnCode.General.Default.OK
                               )
                            {
                                bCancel = true;
                                break;
                            }
                            else if (iOut == 1)
                            {
                                // The in-memory FillKeyID changes only after exactly one row was
                                // updated.
                                theSource.FillKeyID.Value = iNextID;

                                // Update Asset to get some good info (in IPD)
                                foreach (SourceCtrlSourceItem theSourceItem in _SourceItemToFillKey)
                                {
                                    // Only recorder items that belong to the source just updated
                                    // have their assets stamped.
                                    if ((theSourceItem.Type.Value == CIPRemoteConstants.SourceItemType.RECORDER) && (theSourceItem.SourceID.Value == theSource.ID.Value))
                                    {
                                        // Selects the assets reached through AssetItem and
                                        // MediaItem from the online recorder SourceItem with this
                                        // LsmSerialNum and Num, limited to rows where IsTrain is
                                        // 1. Those assets get the same ID, position and type as
                                        // the source.
                                        string sCommand = "UPDATE Asset " +
                                                          "SET FillAndKeyID = @1, FillAndKeyPos = @2, FillAndKeyType = @3 " +
                                                          "WHERE ID IN (SELECT AssetID FROM AssetItem, MediaItem WHERE MediaItemID=MediaItem.ID AND SourceItemID IN " +
                                                                "(SELECT ID FROM SourceItem WHERE LsmSerialNum = @4 AND Num = @5 AND Online = @6 AND Type = @7)  AND IsTrain=1)";

                                        // The return code and row count of this update are not
                                        // checked, so it cannot cancel the operation. It also
                                        // overwrites iOut, which was already tested above.
                                        __player.Update(out iOut,
                                                        sCommand,
                                                        iNextID,
                                                        numFillKeyPos,
                                                        SyncType,
                                                        theSourceItem.LsmSerialNum.Value,
                                                        theSourceItem.Num.Value,
                                                        Convert.ToByte(CIPRemoteConstants.OnlineStatus.ONLINE),
                                                        Convert.ToByte(CIPRemoteConstants.SourceItemType.RECORDER)
                                                       );
                                    }
                                }


                            }
                            else
                            {
                                bCancel = true;
                                break;
                            }

                            iSum++;
                        }

                        if (!bCancel)
                        {
                            if (lockSameChannel)
                            {
                                // Only the first source item is passed to UpdateLockSourceItem,
                                // whichever item carried the current user's lock.
                                UpdateLockSourceItem(true, _SourceItemToFillKey[0]);
                            }
                        }

                        //Record Fill&Key
                        {
                            List<SourceCtrlSourceItem> ToAdd = new List<SourceCtrlSourceItem>();

                            foreach (SourceCtrlSourceItem origPlayer in _SourceItemToFillKey)
                            {
                                // GetMyBackupOrMainSourceItem returns null on failure, so an empty
                                // list is used instead to keep the loop going.
                                List<SourceCtrlSourceItem> Temp = GetMyBackupOrMainSourceItem(origPlayer) ?? new List<SourceCtrlSourceItem>();

                                foreach (SourceCtrlSourceItem thePlayer in Temp)
                                {
                                    if (!_SourceItemToFillKey.Contains(thePlayer))
                                    {
                                        ToAdd.Add(thePlayer);
                                    }
                                }

                            }


                            if (ToAdd.Count > 0)
                            {
                                _SourceItemToFillKey.AddRange(ToAdd);
                            }
                        }
                    }
                }
                else
                {
                    bCancel = true;
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                bCancel = true;
            }
            finally
            {
                try
                {

                    // The commit happens before the recorder broadcasts, so listeners reload
                    // committed data.
                    if (!bCancel)
                    {
                        __player.CommitTransaction();

                        foreach (SourceCtrlSourceItem item in _SourceItemToFillKey)
                        {
                            // Broadcasts every source item, including the backup or main items
                            // added above.
                            BroadCastChannelUpdated(item.LsmSerialNum.Value, 0, item.Num.Value); //0 For Recorder
                        }
                    }
                    else
                    {
                        __player.RollBackTransaction();
                    }

                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (__player != null)
                    {
                        __player.Destroy();
                        __player = null;
                    }
                }
                catch (Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }
            // True means the fill-key was not applied.
            return bCancel;
        }

        /// <summary>
        /// Loads the items of the same Source whose Role or Mode is the opposite of the given
        /// item's. It returns the list, which may be empty, when the select succeeds. It returns
        /// null when the database is not STARTED, the select fails, or an exception is logged.
        /// </summary>
        private List<SourceCtrlSourceItem> GetMyBackupOrMainSourceItem(SourceCtrlSourceItem _sourceItem)
        {
            CIpRemoteDb __player = null;
            SqlDataReader dr = null;
            List<SourceCtrlSourceItem> Sources = new List<SourceCtrlSourceItem>();

            try
            {
                __player = new CIpRemoteDb("GetMyBackupOrMainSourceItem", m_LogType);
                if (__player.Status == (byte)CIPRemoteConstants.CDataBaseStatus.STARTED)
                {

                    // Any role other than OPERATIONAL makes the search look for OPERATIONAL items.
                    // An OPERATIONAL item makes it look for BACKUP items.
                    byte m_RoleToSearch = (byte)CIPRemoteConstants.Role.OPERATIONAL;
                    if ((byte)_sourceItem.Role.Value == (byte)CIPRemoteConstants.Role.OPERATIONAL)
                    {
                        m_RoleToSearch = (byte)CIPRemoteConstants.Role.BACKUP;
                    }

                    // A NORMAL item looks for MIX items, and any other mode looks for NORMAL
                    // items.
                    byte m_ModeToSearch = (byte)CIPRemoteConstants.Mode.NORMAL;
                    if ((byte)_sourceItem.Mode.Value == (byte)CIPRemoteConstants.Mode.NORMAL)
                    {
                        m_ModeToSearch = (byte)CIPRemoteConstants.Mode.MIX;
                    }


                    // The OR means a row qualifies when it matches either the searched role or the
                    // searched mode. The search is limited to the given item's SourceID.
                    string sCommand = "Select SourceItem.ID from SourceItem where (Role = @1 OR Mode = @2) AND SourceItem.SourceID = @3";

                    if (
                        __player.Select(ref dr,
                                        sCommand,
                                        m_RoleToSearch,
                                        m_ModeToSearch,
                                        _sourceItem.SourceID.Value
                                       ) == (short)TorvoLinReturnCode.General.Default.OK
                        )
                    {
                        while (dr.Read())
                        {
                            SourceCtrlSourceItem item = new SourceCtrlSourceItem();
                            item.ID.Value = dr.GetInt32(0);
                            // Only the ID comes from the query. The rest of each item is filled by
                            // LoadFromDB.
                            item.LoadFromDB(false);
                            Sources.Add(item);
                        }
                        dr.Close();
                        dr = null;
                        {
                            // Returning from inside try still runs the finally block, which
                            // destroys the connection. dr is already null at that point.
                            return Sources;
                        }

                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (__player != null)
                    {
                        __player.Destroy();
                        __player = null;
                    }
                }
                catch (Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }
            // Reached only when nothing was returned above, that is on a non-STARTED database, a
            // failed select or an exception.
            return null;
        }

        /// <summary>
        /// Shows the confirmation dialog and has no preset Yes To All.
        /// </summary>
        public bool LockPlayer(bool _doLock, List<PlayerInfo> _selectedPlayer, Form _callingForm)
        {
            return LockPlayer(_doLock, _selectedPlayer, _callingForm, true, false);
        }

        /// <summary>
        /// Applies lock or unlock to each player according to who holds its lock, asking before it
        /// touches another user's lock. If at least one update succeeded, it broadcasts every
        /// selected player. It returns true unless an exception is logged.
        /// </summary>
        public bool LockPlayer(bool _doLock, List<PlayerInfo> _selectedPlayer, Form _callingForm, bool _DisplayMessage, bool _ActionYesToAlll)
        {
            bool bBroadCast = false;
            bool AlreadyActedChannel = false;
            bool NoLockChannel = false;

            try
            {
                // FOREACH GESTION
                foreach (PlayerInfo player in _selectedPlayer)
                {

                    bool bOk = false;

                    // A player already locked by the current user changes only on an unlock
                    // request. A lock request leaves it as it is.
                    if (player.LockUserID.Value == UserManager.CUserManager.UserManager.UserID)
                    {
                        //Case 1
                        if (!_doLock)
                        {
                            bOk = UpdateLockPlayer(_doLock, player);
                        }
                    }
                    else
                    {
                        // Locked by another user. The confirmation dialog is needed unless an
                        // earlier answer already applies to the rest of the list.
                        if (player.LockUserID.Value > 0 && player.LockUserID.Value != UserManager.CUserManager.UserManager.UserID)
                        {
							// BZFBR00005436
							// BZFBR00005340 : adds a generic properties ActionToAll
							if (!_DisplayMessage)
							{
								// When the dialog is suppressed and Yes To All is preset, the
								// player is acted on without asking. If the dialog is suppressed
								// but Yes To All is not preset, the dialog is still shown.
								if (_ActionYesToAlll)
								{
									AlreadyActedChannel = true;
								}
							}

                            int iResult = 0;
                            // After a Yes To All or No To All answer, the remaining players locked
                            // by others reuse that answer and no further dialogs open.
                            if (!AlreadyActedChannel && !NoLockChannel)
                            {
                                //case 2
                                LockUnlockMessageInfo theLockUnlockMessageInfo = new LockUnlockMessageInfo();
                                theLockUnlockMessageInfo.ChannelCount = _selectedPlayer.Count;
                                theLockUnlockMessageInfo.ChannelName = player.Name.Value;
                                theLockUnlockMessageInfo.DoLock = _doLock;

                                frmLockUnlockConfirm theConfirm = new frmLockUnlockConfirm(theLockUnlockMessageInfo);
                                ScreenManager.SetFormLocation(theConfirm, _callingForm);
                                theConfirm.ShowDialog(_callingForm);

                                // The dialog reports its answer through the message info object
                                // and not through ShowDialog's return value.
                                iResult = theLockUnlockMessageInfo.DialogResult;
                            }
                            else if (AlreadyActedChannel)
                            {
                                iResult = 2;//yes To All
                            }
                            else
                            {
                                iResult = 4;// No To All
                            }

                            // 1 acts on this player only, 2 acts and remembers Yes To All, and 4
                            // remembers No To All. Any other value skips this player alone.
                            switch (iResult)
                            {
                                case 1:
                                    //Yes
                                    //case 2.1
                                    bOk = UpdateLockPlayer(_doLock, player);
                                    break;
                                case 2:
                                    //YesToAll
                                    //case 2.2
                                    if (!AlreadyActedChannel)
                                    {
                                        AlreadyActedChannel = true;
                                    }
                                    bOk = UpdateLockPlayer(_doLock, player);
                                    break;
                                // Both paths through this case end with NoLockChannel set and no
                                // update, so this player and later players locked by others are
                                // skipped.
                                case 4:
                                    //NoToAll
                                    //case 2.2
                                    if (NoLockChannel)
                                    {
                                        break;
                                    }
                                    NoLockChannel = true;
                                    break;
                            }
                        }
                        else if (player.LockUserID.Value <= 0)
                        {
                            //case 3
                            bOk = UpdateLockPlayer(_doLock, player);
                        }
                    }

                    // One successful update is enough to trigger the broadcast below.
                    if (!bBroadCast)
                    {
                        if (bOk)
                        {
                            bBroadCast = true;
                        }
                    }

                }

                // FOREACH GESTION

                if (bBroadCast)
                {
                    // Broadcasts every selected player, including skipped ones, so their views
                    // refresh together.
                    foreach (PlayerInfo player in _selectedPlayer)
                    {
                        BroadCastChannelUpdated(player.LsmSerialNum.Value, 1, player.Num.Value); //1 for Player
                    }
                }

                // True even when nothing was changed or every update failed. Only an exception
                // yields false.
                return true;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return false;
            }
        }

        /// <summary>
        /// Sends lock or unlock commands for the VTR nodes through the IpClientVtrCommand interface
        /// of m_AVSP. The same three cases and Yes/Yes To All/No To All flow are used as for
        /// players, with no option to suppress the dialog. It returns false only after a logged
        /// exception.
        /// </summary>
        public bool LockVTR(bool _doLock, List<CXTNode> _selectedVTR, Form _callingForm)
        {
            bool bBroadCast = false;
            bool AlreadyActedChannel = false;
            bool NoLockChannel = false;

            try
            {
                foreach (CXTNode item in _selectedVTR)
                {
                    if (item != null)
                    {
                        // Nodes with any other TypeStorage value, and null nodes, are passed over
                        // without a command.
                        if (item.TypeStorage == 2)//VTR
                        {
                            byte iPortType = (byte)CIPRemoteConstants.RoutagePortType.VTR_CONTROL; //7
                            // The port number comes from NumUser and must fit in a byte, or
                            // Convert.ToByte throws and the exception handler returns false.
                            byte iPortNumber = System.Convert.ToByte(item.NumUser);
                            int iLocalUserId = UserManager.CUserManager.UserManager.UserID;
                            // The ID of the user holding the VTR lock is read from SpeedSDTI. A
                            // value of 0 or below counts as unlocked.
                            int iRemoteUserId = item.SpeedSDTI;

                            if (iRemoteUserId == iLocalUserId)
                            {
                                //Case 1
                                if (!_doLock)
                                {
                                    uint iRetVal;
                                    // iRemoteUserId equals the local ID in this branch, so the
                                    // unlock is sent under the holder's ID.
                                    m_AVSP.IpClientVtrCommand.UnlockVtr(item.RoutageMachineNum, iPortType, iPortNumber, iRemoteUserId, out iRetVal);
                                    // The broadcast is flagged once the command is sent. The
                                    // returned iRetVal is not examined.
                                    bBroadCast = true;
                                }
                            }
                            else if (iRemoteUserId > 0 && iRemoteUserId != iLocalUserId)
                            {
                                int iResult = 0;
                                if (!AlreadyActedChannel && !NoLockChannel)
                                {
                                    //case 2
                                    LockUnlockMessageInfo theLockUnlockMessageInfo = new LockUnlockMessageInfo();
                                    theLockUnlockMessageInfo.ChannelCount = _selectedVTR.Count;
                                    theLockUnlockMessageInfo.ChannelName = item.Name;
                                    theLockUnlockMessageInfo.DoLock = _doLock;

                                    frmLockUnlockConfirm theConfirm = new frmLockUnlockConfirm(theLockUnlockMessageInfo);
                                    // Marks the dialog as being opened for a VTR.
                                    theConfirm.UnlockVTR = true;
                                    ScreenManager.SetFormLocation(theConfirm, _callingForm);
                                    theConfirm.ShowDialog(_callingForm);

                                    iResult = theLockUnlockMessageInfo.DialogResult;
                                }
                                else if (AlreadyActedChannel)
                                {
                                    iResult = 2;//yes To All
                                }
                                else
                                {
                                    iResult = 4;// No To All
                                }

                                // 1 acts on this VTR only, 2 acts and remembers Yes To All, 4
                                // remembers No To All, and any other value skips this VTR.
                                switch (iResult)
                                {
                                    case 1:
                                        //Yes
                                        //case 2.1
                                        if (_doLock)
                                        {
                                            uint iRetVal;
                                            m_AVSP.IpClientVtrCommand.LockVtr(item.RoutageMachineNum, iPortType, iPortNumber, iLocalUserId, out iRetVal);
                                            bBroadCast = true;
                                        }
                                        else
                                        {
                                            uint iRetVal;
                                            // An unlock of another user's VTR is sent with that
                                            // user's ID, while a lock is sent with the local ID.
                                            m_AVSP.IpClientVtrCommand.UnlockVtr(item.RoutageMachineNum, iPortType, iPortNumber, iRemoteUserId, out iRetVal);
                                            bBroadCast = true;
                                        }
                                        break;
                                    case 2:
                                        //YesToAll
                                        //case 2.2
                                        if (!AlreadyActedChannel)
                                        {
                                            AlreadyActedChannel = true;
                                        }
                                        if (_doLock)
                                        {
                                            uint iRetVal;
                                            m_AVSP.IpClientVtrCommand.LockVtr(item.RoutageMachineNum, iPortType, iPortNumber, iLocalUserId, out iRetVal);
                                            bBroadCast = true;
                                        }
                                        else
                                        {
                                            uint iRetVal;
                                            m_AVSP.IpClientVtrCommand.UnlockVtr(item.RoutageMachineNum, iPortType, iPortNumber, iRemoteUserId, out iRetVal);
                                            bBroadCast = true;
                                        }
                                        break;
                                    case 4:
                                        //NoToAll
                                        //case 2.3
                                        if (NoLockChannel)
                                        {
                                            break;
                                        }
                                        NoLockChannel = true;
                                        break;
                                }
                            }
                            else if (iRemoteUserId <= 0)
                            {
                                //case 3
                                if (_doLock)
                                {
                                    uint iRetVal;
                                    // An unlocked VTR is locked on a lock request. An unlock
                                    // request on it sends nothing.
                                    m_AVSP.IpClientVtrCommand.LockVtr(item.RoutageMachineNum, iPortType, iPortNumber, iLocalUserId, out iRetVal);
                                    bBroadCast = true;
                                }
                            }
                        }
                    }
                }

                if (bBroadCast)
                {
                    foreach (CXTNode item in _selectedVTR)
                    {
                        // Type code 2 with number 0 is broadcast for every node in the list,
                        // whether or not a command was sent for it.
                        BroadCastChannelUpdated(item.SerialNumber, 2, 0); //2 For VTR
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return false;
            }

            // Reached after the broadcast, and also when no command was sent at all.
            return true;
        }

        /// <summary>
        /// Shows the confirmation dialog and has no preset Yes To All.
        /// </summary>
        public bool LockSourceItem(bool _doLock, List<SourceCtrlSourceItem> _selectedSourceItem, Form _callingForm)
        {
            return LockSourceItem(_doLock, _selectedSourceItem, _callingForm, true, false);
        }

        /// <summary>
        /// Same flow as LockPlayer, applied only to RECORDER source items. Items of any other type
        /// keep bOk false but are still broadcast when at least one update succeeds.
        /// </summary>
        public bool LockSourceItem(bool _doLock, List<SourceCtrlSourceItem> _selectedSourceItem, Form _callingForm, bool _DisplayMessage, bool _ActionYesToAlll)
        {
            bool bBroadCast = false;
            bool AlreadyActedChannel = false;
            bool NoLockChannel = false;

            try
            {
                foreach (SourceCtrlSourceItem player in _selectedSourceItem)
                {

                    bool bOk = false;

                    // The RECORDER type test is repeated in every branch, so non-recorder items
                    // fall through all three cases untouched.
                    if ((player.Type.Value == CIPRemoteConstants.SourceItemType.RECORDER)
                        && (player.LockUserID.Value == UserManager.CUserManager.UserManager.UserID)
                        )
                    {
                        //Case 1
                        if (!_doLock)
                        {
                            bOk = UpdateLockSourceItem(_doLock, player);
                        }
                    }
                    else
                    {
                        if ((player.Type.Value == CIPRemoteConstants.SourceItemType.RECORDER)
                            &&
                            (player.LockUserID.Value > 0 && player.LockUserID.Value != UserManager.CUserManager.UserManager.UserID)
                            )
                        {
							// BZFBR00005436
							// BZFBR00005340 : adds two generic properties ActionToAll and DsiplayMessage
							if (!_DisplayMessage)
							{
								// When the dialog is suppressed and Yes To All is preset, the item
								// is acted on without asking. If the dialog is suppressed but Yes
								// To All is not preset, the dialog is still shown.
								if (_ActionYesToAlll)
								{
									AlreadyActedChannel = true;
								}
							}
							int iResult = 0;
                            // After a Yes To All or No To All answer, the remaining items locked
                            // by others reuse that answer and no further dialogs open.
                            if (!AlreadyActedChannel && !NoLockChannel)
                            {
                                //case 2
                                LockUnlockMessageInfo theLockUnlockMessageInfo = new LockUnlockMessageInfo();
                                theLockUnlockMessageInfo.ChannelCount = _selectedSourceItem.Count;
                                theLockUnlockMessageInfo.ChannelName = player.Name.Value;
                                theLockUnlockMessageInfo.DoLock = _doLock;

                                frmLockUnlockConfirm theConfirm = new frmLockUnlockConfirm(theLockUnlockMessageInfo);
                                ScreenManager.SetFormLocation(theConfirm, _callingForm);
                                theConfirm.ShowDialog(_callingForm);

                                iResult = theLockUnlockMessageInfo.DialogResult;
                            }
                            else if (AlreadyActedChannel)
                            {
                                iResult = 2;//yes To All
                            }
                            else
                            {
                                iResult = 4;// No To All
                            }

                            // 1 acts on this item only, 2 acts and remembers Yes To All, and 4
                            // remembers No To All. Any other value skips this item.
                            switch (iResult)
                            {
                                case 1:
                                    //Yes
                                    //case 2.1
                                    bOk = UpdateLockSourceItem(_doLock, player);
                                    break;
                                case 2:
                                    //YesToAll
                                    //case 2.2
                                    if (!AlreadyActedChannel)
                                    {
                                        AlreadyActedChannel = true;
                                    }
                                    bOk = UpdateLockSourceItem(_doLock, player);
                                    break;
                                case 4:
                                    //NoToAll
                                    //case 2.2
                                    if (NoLockChannel)
                                    {
                                        break;
                                    }
                                    NoLockChannel = true;
                                    break;
                            }
                        }
                        else if (
                                    player.Type.Value == CIPRemoteConstants.SourceItemType.RECORDER &&
                                    player.LockUserID.Value <= 0
                                )
                        {
                            //case 3
                            bOk = UpdateLockSourceItem(_doLock, player);
                        }
                    }

                    // One successful update is enough to trigger the broadcast below.
                    if (!bBroadCast)
                    {
                        if (bOk)
                        {
                            bBroadCast = true;
                        }
                    }

                }

                if (bBroadCast)
                {
                    foreach (SourceCtrlSourceItem player in _selectedSourceItem)
                    {
                        // Broadcasts every selected item with type code 0, including non-recorder
                        // items and items that were skipped.
                        BroadCastChannelUpdated(player.LsmSerialNum.Value, 0, player.Num.Value); //0 For Recorder
                    }
                }

                // True even when nothing changed. Only an exception yields false.
                return true;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return false;
            }
        }

        /// <summary>
        /// Applies SetLockTimeline to each player with no ownership check or dialog. If any call
        /// succeeded, every player is broadcast.
        /// </summary>
        public bool LockTimeline(bool _doLock, List<PlayerInfo> _selectedPlayer)
        {
            bool bBroadCast = false;
            bool bOk = false;

            try
            {

                // FOREACH GESTION
                foreach (PlayerInfo player in _selectedPlayer)
                {
                    // bOk is overwritten on each iteration, so after the loop it holds only the
                    // last player's result.
                    bOk = SetLockTimeline(_doLock, player);

                    if (!bBroadCast)
                    {
                        if (bOk)
                        {
                            bBroadCast = true;
                        }
                    }

                }

                // FOREACH GESTION

                if (bBroadCast)
                {
                    // Every player in the list is broadcast, not only those whose timeline lock
                    // changed.
                    foreach (PlayerInfo player in _selectedPlayer)
                    {
                        BroadCastChannelUpdated(player.LsmSerialNum.Value, 1, player.Num.Value); //1 for Player
                    }
                }

                return true;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                // If an exception is logged, this returns the result of the last SetLockTimeline
                // call that finished, or false if none did.
                return bOk;
            }
        }

        /// <summary>
        /// Lists only online sources and applies the user's viewing rights.
        /// </summary>
        public List<Source> GetSourceAvailable()
        {
            return GetSource(true, true);
        }

        //BZFBR00004015: For the MTM ROUTE
        public List<Source> GetSource(bool _OnlyOnline, bool _UseRight)
        {
            // Returns the sources of recorder items that sit on XT storage, optionally only those
            // that are online and viewable by the current user, ordered by storage and item
            // number. The list is empty, never null, when the database is not STARTED, the select
            // fails, or an exception is logged.
            CIpRemoteDb __player = null;
            SqlDataReader dr = null;
            List<Source> m_AllSrc = new List<Source>();

            try
            {
                __player = new CIpRemoteDb("GetXTAndCDMInfo", m_LogType);
                if (__player.Status == (byte)CIPRemoteConstants.CDataBaseStatus.STARTED)
                {
                    //BZFBR00004015: For the MTM ROUTE : CDM and XT Only
                    string sCommand = "Select SourceID, SourceItem.Type, LsmSerialNum from SourceItem, Storage";
                    // Ties each SourceItem to its Storage through both the serial number and the
                    // StorageID. @1 and @2 limit the rows to XT storage and RECORDER items.
                    sCommand += " where Storage.SerialNumber = SourceItem.LsmSerialNum AND SourceItem.StorageID = Storage.ID AND (Storage.Type = @1 and SourceItem.Type = @2) ";

                    if (_OnlyOnline == true)
                    {
                        // The online filter drops offline storage and items that are not online.
                        // The constants are written straight into the SQL text.
                        sCommand = sCommand + "  AND Storage.State != " + Convert.ToByte(CIPRemoteConstants.CStorageState.OFFLINE) + " AND SourceItem.Online = " + Convert.ToByte(CIPRemoteConstants.OnlineStatus.ONLINE);
                    }

                    // The current user's SourceItemClause is appended with AND, so it must be a
                    // valid boolean SQL condition. The ORDER BY fixes the sequence of the returned
                    // sources.
                    sCommand = sCommand + " AND " + UserManager.CUserManager.UserManager.SourceItemClause +
                                          " order by Storage.NumUser,Storage.Name,Storage.SerialNumber,SourceItem.Num";


                    // The parameter values line up with @1 as XT storage and @2 as RECORDER item
                    // type.
                    if (
                        __player.Select(ref dr,
                                        sCommand,
                                        Convert.ToByte(CIPRemoteConstants.StorageType.XT),//1
                                        Convert.ToByte(CIPRemoteConstants.SourceItemType.RECORDER)//2
                                       ) == (short)TorvoLinReturnCode.General.Default.OK
                        )
                    {
                        while (dr.Read())
                        {
                            Source source = new Source();
                            source.ID.Value = dr.GetInt32(0);

                            // Several SourceItems can share one SourceID, so this check removes
                            // repeats. Whether two Source objects with the same ID count as equal
                            // depends on how Source compares.
                            if (!m_AllSrc.Contains(source))
                            {
                                //BZFBR00004015: For the MTM ROUTE : TYPE CDM and STORAGE TYPE XT ONLY
                                if (dr.GetByte(1) != (byte)CIPRemoteConstants.SourceItemType.RECORDER ||
                                    _UseRight == false ||
                                    UserManager.CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(dr.GetInt32(2)) == true)
                                {
                                    // When _UseRight is true, the source is added only if the user
                                    // can view the recorder on this row's LsmSerialNum.
                                    m_AllSrc.Add(source);
                                }
                            }
                        }
                        dr.Close();
                        dr = null;
                    }

                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (__player != null)
                    {
                        __player.Destroy();
                        __player = null;
                    }
                }
                catch (Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }
            // Holds whatever was read before any failure, in query order.
            return m_AllSrc;
        }

    }
}
