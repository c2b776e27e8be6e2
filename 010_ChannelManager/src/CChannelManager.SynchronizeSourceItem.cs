/*
 * Reads and rewrites the database rows that tie players and sources into synchronised lists. Each
 * method that opens a CIpRemoteDb connection destroys it in its finally block.
 * GetMyBackupOrMainChannels loads the online rows of one player whose role or mode is the opposite
 * of the given one, and fills in live lock, PGM/PRV, timeline and roll group data from
 * StatusPollingClient. UpdatePlayerForGang and SynchronizeSourceItem stamp a list ID and
 * consecutive positions on players or sources. getNextID supplies a fresh ID from the single
 * number range that MSListID and FillKeyID share. SynchronizeSourceItem runs in one transaction,
 * widens the caller's lists with fill-key and main or backup items, then commits and broadcasts
 * each item or rolls back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RenlaNix;
using IpdDataObject;
using LorviDor;

namespace ChannelManager
{
    /// <summary>
    /// GERE LA CREATION ET DESTRUCTION DES EVSSHARPINTERFACE LA PROGRESSION DES OPERATIONS ONTEXTUELLES APPELEES
    /// DEPUIS LE CLUIENT IP REMOTE - ROLE UN PEU TYPE IPD ENGINE 
    /// ATTENTION : APPEL A UNE SEULE INTERFACE PAR CHANNEL LA BONNE SUR TOUTES LES OPERATIONS
    /// </summary>
    public partial class CChannelManager : MonitoringManager.IMonitorable
    {
        #region Methods

        #region Prepare 5.1.01

        /// <summary>
        /// Returns the online items of _Player's own Player row whose role or mode is the opposite
        /// of _Player's, on storage that is not SDTI-only and not in Fault. Items the user's
        /// profile hides are left out. The result is null when the connection status is not 1, when
        /// the select fails, or on an exception. It is an empty list when no row matches, so
        /// callers must tell null apart from empty.
        /// </summary>
        List<IpdDataObject.PlayerInfo> GetMyBackupOrMainChannels(PlayerInfo _Player)
        {
            // These per-row working values are declared here but reset at the top of every row.
            int InitialCount = 0;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            System.Data.SqlClient.SqlDataReader dataReader = null;
            IpdDataObject.IPDirectorZalneVels ipdIPDirectorZalneVelList = null;
            byte pgmPrvType = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.NONE);
            Int32 lockUserId = -1;
            byte rollGroupID = 255;
            List<IpdDataObject.PlayerInfo> newMyChannelList = new List<IpdDataObject.PlayerInfo>();

            try
            {
                // The label passed here names this call for the connection. The object is
                // destroyed in finally on every path, the early return included.
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetMyBackupOrMainChannel", m_LogType);


                // Picks the opposite role: a PLAYBACK player searches for RECORD items, and any
                // other role searches for PLAYBACK items.
                byte byteRole = (byte)RenlaNix.CIPRemoteConstants.Role.PLAYBACK;
                if (_Player.Role.Value == CIPRemoteConstants.Role.PLAYBACK) byteRole = (byte)RenlaNix.CIPRemoteConstants.Role.RECORD;

                // Same inversion for the mode: Simple searches for Multi, and anything else
                // searches for Simple.
                byte byteMode = (byte)RenlaNix.CIPRemoteConstants.Mode.Simple;
                if (_Player.Mode.Value == CIPRemoteConstants.Mode.Simple) byteMode = (byte)RenlaNix.CIPRemoteConstants.Mode.Multi;

                // le Online est à true pour player playlist ou clip lorsqu'il est disponible en relecture
                if (ipRemoteDb.Status == 1)
                {
                    // Column order matters, because the reader below reads by index 0 to 17.
                    // Adding or moving a column means renumbering every GetXxx/IsDBNull call.
                    string strQuery = "Select PlayerItem.LsmSerialNum, Num, PlayerItem.Name, PlayerLiveTrainLsmSN, PlayerLiveTrainCamera, MSListID, MSListPos, MSListType,";
                    strQuery = strQuery + " MSUnsync, Storage.SerialNumber, FillKeyID, FillKeyType, FillKeyPos, Player.ID, PlayerItem.Mode, PlayerItem.Role, PlayerItem.RollGroupID, PlayerItem.IndexChannel from Player, Storage, PlayerItem WHERE PlayerItem.PlayerID = Player.ID and Storage.SerialNumber=PlayerItem.LsmSerialNum AND PlayerItem.Online=@1 "
                        + " AND Storage.AccessOnlyViaSDTI=0 AND Storage.State!="
                        + Convert.ToByte(RenlaNix.CIPRemoteConstants.StorageState.Fault)
                        + " AND (PlayerItem.Role = @2 or PlayerItem.Mode = @3)"
                        + "and Player.ID = @4";
                    // Parameters bind in order to @1..@4: Online status, opposite role, opposite
                    // mode, player ID.
                    if (ipRemoteDb.Select(ref dataReader, strQuery, (byte)CIPRemoteConstants.OnlineStatus.Online,
                        byteRole, byteMode, _Player.PlayerID.Value) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        // Each row becomes a fresh PlayerInfo.
                        while (dataReader.Read())
                        {
                            PlayerInfo newPlayer = new PlayerInfo();
                            // Resetting here keeps lock, PGM/PRV and roll group values from a
                            // previous row from leaking into a row whose storage has no status
                            // data.
                            InitialCount = 0;
                            ipdIPDirectorZalneVelList = null;
                            lockUserId = -1;
                            pgmPrvType = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.NONE);
                            rollGroupID = 255;
                            // Columns 0, 1, 2, 13, 14 and 15 are read without a NULL check, so a
                            // NULL in any of them throws. The method then logs the exception and
                            // returns null.
                            newPlayer.LsmSerialNum.Value = dataReader.GetInt32(0);
                            newPlayer.Num.Value = dataReader.GetByte(1);
                            newPlayer.Name.Value = dataReader.GetString(2);
                            if (!dataReader.IsDBNull(3)) newPlayer.PlayerLiveTrainLsmSN.Value = dataReader.GetInt32(3);
                            if (!dataReader.IsDBNull(4)) newPlayer.PlayerLiveTrainCamera.Value = dataReader.GetString(4);
                            // A NULL list ID becomes -1, which the "MSListID <= 0 means not yet in
                            // a list" tests in this class treat as unsynchronised.
                            if (!dataReader.IsDBNull(5)) newPlayer.MSListID.Value = dataReader.GetInt32(5); else newPlayer.MSListID.Value = -1;
                            if (!dataReader.IsDBNull(6)) newPlayer.MSListPos.Value = dataReader.GetByte(6);
                            if (!dataReader.IsDBNull(7)) newPlayer.MSListType.Value = dataReader.GetByte(7);
                            if (!dataReader.IsDBNull(8)) newPlayer.MSUnsync.Value = dataReader.GetByte(8);
                            // Column 9 is Storage.SerialNumber. It is kept as InitialCount only to
                            // look up live status. A NULL or non-positive value skips that lookup.
                            if (!dataReader.IsDBNull(9)) InitialCount = dataReader.GetInt32(9); // on a besoin du InitialCount sous la main pour accèder au disque
                            if (!dataReader.IsDBNull(10)) newPlayer.FillKeyID.Value = dataReader.GetInt32(10);
                            if (!dataReader.IsDBNull(11)) newPlayer.FillKeyType.Value = dataReader.GetByte(11);
                            if (!dataReader.IsDBNull(12)) newPlayer.FillKeyPos.Value = dataReader.GetByte(12);
                            newPlayer.PlayerID.Value = dataReader.GetInt32(13);
                            // Stored mode 0 maps to Simple and any other byte maps to Multi.
                            if (dataReader.GetByte(14) == 0) newPlayer.Mode.Value = RenlaNix.CIPRemoteConstants.Mode.Simple;
                            else newPlayer.Mode.Value = RenlaNix.CIPRemoteConstants.Mode.Multi;
                            // Stored role 0 maps to PLAYBACK and any other byte maps to RECORD.
                            if (dataReader.GetByte(15) == 0) newPlayer.Role.Value = RenlaNix.CIPRemoteConstants.Role.PLAYBACK;
                            else newPlayer.Role.Value = RenlaNix.CIPRemoteConstants.Role.RECORD;

                            // Live status comes from status polling, keyed by the storage serial
                            // number.
                            if (InitialCount > 0) ipdIPDirectorZalneVelList = StatusPollingII.StatusPollingClient.GetIpDirectorZalneVels((UInt32)InitialCount);

                            // Without status data the defaults stay: lock user -1, PgmPrvType
                            // NONE, roll group 255, and LockTimeline left as it was.
                            if (ipdIPDirectorZalneVelList != null)
                            {
                                //On veut le userID pour le channel même si l'utilisateur est nous mêmes. Si le channel est lockké par nous mêmes UserLocked doit être à true
                                lockUserId = (Int32)(ipdIPDirectorZalneVelList.IPDirecorZalneVelList[((byte)(newPlayer.Num.Value - 1))].Value.LockUserID);
                                // PGM wins over PRV: a channel flagged as both is reported as PGM.
                                if ((bool)ipdIPDirectorZalneVelList.IPDirecorZalneVelList[((byte)(newPlayer.Num.Value - 1))].Value.IsPGM)
                                    pgmPrvType = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.PGM);
                                else if ((bool)ipdIPDirectorZalneVelList.IPDirecorZalneVelList[((byte)(newPlayer.Num.Value - 1))].Value.IsPRV)
                                    pgmPrvType = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.PRV);
                                else pgmPrvType = Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.NONE);

                                // The timeline lock and roll group come from the same status entry
                                // as the lock user.
                                newPlayer.LockTimeline.Value = (bool)ipdIPDirectorZalneVelList.IPDirecorZalneVelList[((byte)(newPlayer.Num.Value - 1))].Value.IsTimeLineLocked;
                                rollGroupID = ipdIPDirectorZalneVelList.IPDirecorZalneVelList[((byte)(newPlayer.Num.Value - 1))].Value.RollGroup.Value;


                            }

                            // A NULL IndexChannel is stored as 255.
                            if (!dataReader.IsDBNull(17)) newPlayer.IndexChannel.Value = dataReader.GetByte(17);
                            else newPlayer.IndexChannel.Value = 255;

                            // These three values come either from the status entry or from the
                            // defaults set at the top of this row.
                            newPlayer.LockUserID.Value = lockUserId;
                            newPlayer.PgmPrvMode.Value = pgmPrvType;
                            newPlayer.RollGroupID.Value = rollGroupID;

                            // on cherche le droit de modif de chaque ressources il faudrait cacher les players que l'on explore non pas les contrôler
                            // pour que le user ne puisse pas changer les sélection dans les menus combos du channelctrl
                            newPlayer.CanControl.Value = UserManager.CUserManager.UserManager.CanViewRessource(newPlayer.LsmSerialNum.Value,
                                RenlaNix.CIPRemoteConstants.LsmChannelType.Player,
                                newPlayer.Num.Value,
                                true);

                            // do not keep the players of XT not allowed by the profil
                            if (UserManager.CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(newPlayer.LsmSerialNum.Value))
                            {
                                // SetDefaultName runs only for rows that pass the profile filter.
                                newPlayer.SetDefaultName();
                                newMyChannelList.Add(newPlayer);
                            }
                        }
                        // Closing and nulling the reader here stops finally from closing it a
                        // second time. Finally still destroys the connection.
                        dataReader.Close();
                        dataReader = null;
                        // Reaching here means the select succeeded, even if no row passed the
                        // filters.
                        return newMyChannelList;
                    }
                }
            }
            catch (Exception Ex)
            {
                // The exception is logged and swallowed, so control falls through to return null.
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    // Finally cleans up the reader, then the connection. A failure here is only
                    // logged.
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception Exans)
                {
                    Log.CLog.Log.AddException(m_LogType, Exans);
                }
            }
            // Reached when the connection status is not 1, when the select does not return OK, or
            // after an exception.
            return null;
        }
        #endregion

        #region Create 5.1.02

        /// <summary>
        /// Puts every player with no list yet (MSListID &lt;= 0) into list _MSListID as a
        /// Clips-type, synced entry. Positions count up from _gangposition and only advance for
        /// players that get written. Example: _gangposition 3 and MSListIDs [-1, 5, -1] give
        /// positions 3 and 4 to the first and third players. Returns true on failure and false on
        /// success.
        /// </summary>
        bool UpdatePlayerForGang(List<IpdDataObject.PlayerInfo> _players, Int32 _gangposition, Int32 _MSListID)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            System.Data.SqlClient.SqlDataReader dataReader = null;
            bool actionFailed = false;

            try
            {
                // Each call opens its own connection, and finally destroys it.
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("UpdatePlayerForGang", m_LogType);
                int affectedRows;
                int Position = _gangposition;

                // Loops through the given players; the first failure stops the loop, so later
                // players are not touched.
                foreach (PlayerInfo newPlayer in _players)
                {
                    affectedRows = 0;
                    // Players already in a list are skipped without using up a position.
                    if (newPlayer.MSListID.Value <= 0)
                    {
                        int tmpPosition;
                        tmpPosition = Position;
                        // MSUnsync is written as 0, and MSListType as SyncType.Clips.
                        string sqlUpdatePlayer = "UPDATE Player SET MSListID = @1, MSListPos = @2, MSListType = @3, MSUnsync = @4 WHERE ID = @5";
                        if (ipRemoteDb.Update(out affectedRows, sqlUpdatePlayer,
                            _MSListID, Position, Convert.ToByte(RenlaNix.CIPRemoteConstants.SyncType.Clips),
                            0, newPlayer.PlayerID.Value) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            // Exactly one row must change; zero rows means the player ID was not
                            // found. Only MSListID is copied back into the in-memory player, not
                            // the position.
                            if (affectedRows == 1)
                            {
                                newPlayer.MSListID.Value = _MSListID;
                            }
                            else
                            {
                                actionFailed = true;
                                break;
                            }
                        }
                        else
                        {
                            // A non-OK return code from Update is treated the same as a wrong row
                            // count.
                            actionFailed = true;
                            break;
                        }

                        // The net effect of these two lines is to move Position forward by one.
                        Position = tmpPosition;
                        Position = Position + 1;
                    }
                }

            }
            catch (Exception Ex)
            {
                // An exception also marks the call as failed after logging.
                Log.CLog.Log.AddException(m_LogType, Ex);
                actionFailed = true;
            }
            finally
            {
                try
                {
                    // The reader is never opened in this method, so this check finds it null.
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception Exans)
                {
                    Log.CLog.Log.AddException(m_LogType, Exans);
                }
            }

            // The result is inverted: true means something failed.
            return actionFailed;
        }

        /// <summary>
        /// Returns one more than the largest MSListID or FillKeyID found in Source or Player. All
        /// four columns share one number range, so a new list ID never collides with a fill-key ID.
        /// Example: a maximum of 7 gives 8. Returns 1 when the maximum is not a positive Int32,
        /// which covers the case where no row has an ID. Returns -1 when the query fails or throws.
        /// It uses the caller's connection, so it runs inside the caller's transaction and does not
        /// destroy the connection.
        /// </summary>
        Int32 getNextID(CIpRemoteDb.CIpRemoteDb _ipRemoteDb)
        {
            Int32 id = -1;
            object maxID = null;

            try
            {
                // The UNION ALL subquery gathers every non-NULL list and fill-key ID so that a
                // single MAX covers all of them.
                string strqueryselect = "SELECT MAX(tmpID) AS EXPR1 FROM ";
                strqueryselect += "(SELECT MSListID as tmpID FROM  Source WHERE NOT MSListID IS NULL ";
                strqueryselect += "UNION ALL ";
                strqueryselect += "SELECT MSListID as tmpID FROM  Player WHERE NOT MSListID IS NULL ";
                strqueryselect += "UNION ALL ";
                strqueryselect += "SELECT FillKeyID as tmpID FROM  Source WHERE NOT FillKeyID IS NULL ";
                strqueryselect += "UNION ALL ";
                strqueryselect += "SELECT FillKeyID as tmpID FROM  Player WHERE NOT FillKeyID IS NULL) as AllMSlist ";

                if (_ipRemoteDb.Scalar(ref maxID, strqueryselect) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // A NULL maximum, or a value that is not a positive Int32, starts the
                    // numbering at 1.
                    if (null != maxID && maxID is Int32 && Convert.ToInt32(maxID) > 0)
                    {
                        id = Convert.ToInt32(maxID) + 1;
                    }
                    else
                    {
                        id = 1;
                    }
                }
            }
            catch (Exception Ex)
            {
                // On an exception id stays -1, which SynchronizeSourceItem treats as a failure.
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            return id;
        }

        /// <summary>
        /// Links the given source items and their Source rows into one sync list, in one
        /// transaction. Returns null on success or an error key on failure. Side effect: both
        /// caller lists can grow, with fill-key items and sources and with main or backup items.
        /// The caller's lists therefore show everything that was synced and broadcast.
        /// </summary>
        public string SynchronizeSourceItem(List<SourceCtrlSourceItem> _sourceItemsToSync, List<Source> _correspondingSources,
            System.Windows.Forms.Form _callingForm)
        {

            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            System.Data.SqlClient.SqlDataReader dataReader = null;

            bool actionFailed = false;
            // syncId is first taken from getNextID. It is replaced by an existing list ID when a
            // source already belongs to a list.
            Int32 syncId = 0;
            // Position is -1 until a source with an existing list is seen. After that it holds
            // that list's ID.
            Int32 Position = -1;
            object scalarResult = null;
            // position is the MSListPos given to the next source written. It stays 0 for a brand
            // new list.
            Int32 position = 0;
            Int32 affectedRows = -1;
            string returnCode = null;
            // trainlist is the list ID written on train assets. 0 means none has been found yet.
            int trainlist = 0;
            int index = 0;

            try
            {
                // Check if there is no error type in _sourceItemsToSync
                index = 0;

                // Error-type items may only be synced all together or not at all.
                for (int i = 0; i < _sourceItemsToSync.Count; i++)
                {
                    if (_sourceItemsToSync[i].Type.Value == RenlaNix.CIPRemoteConstants.SourceItemType.Error)
                    {
                        index++;
                    }
                }

                // A mix fails. Example: 3 items with 1 error fails, while 3 errors or none goes
                // ahead. The connection is still opened, but the checks below skip the transaction
                // and the updates.
                if (index != 0 && index != _sourceItemsToSync.Count)
                {
                    actionFailed = true;
                    returnCode = "CHANNELEXPLORER_ERROR_SYNCERRORTYPE";
                }

                // One connection carries the whole transaction and is destroyed in finally.
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("SynchronizeSourceItem", m_LogType);
                if (ipRemoteDb.Status == 1)
                {
                    // ReadUncommitted is the isolation level used for every read and write below.
                    if (!actionFailed && ipRemoteDb.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        actionFailed = true;
                    }

                    if (!actionFailed)
                    {
                        // Uses the same connection, so the MAX query runs inside the open
                        // transaction.
                        syncId = getNextID(ipRemoteDb);
                        // A negative ID (query failure) aborts the sync.
                        actionFailed = (syncId < 0);
                    }

                    if (!actionFailed)
                    {
                        // If the player wants to unlock some source item
                        // It will also unlock the main or backup sourceitem
                        bool isLocked = false;
                        List<Source> newCorrespondingSources = new List<Source>();

                        // If any source is already in a list, that list ID is reused as syncId.
                        // Two different existing IDs fail. Example: MSListIDs 0, 12, 12 give
                        // syncId 12, while 12 and 15 fail with SYNCERROR.
                        foreach (Source newSource in _correspondingSources)
                        {
                            if (newSource.MSListID.Value > 0)
                            {
                                if (Position == -1)
                                {
                                    Position = newSource.MSListID.Value;
                                    syncId = Position;
                                }
                                else if (Position != newSource.MSListID.Value)
                                {
                                    returnCode = "CHANNELEXPLORER_ERROR_SYNCERROR";
                                    actionFailed = true;

                                    break;
                                }
                            }


                            // Sources that carry a fill key pull in all the source items of that
                            // fill key group, together with their Source rows loaded from the
                            // database.
                            if (newSource.FillKeyID.Value > 0)
                            {
                                foreach (SourceCtrlSourceItem fillKeysourceitem in GetMyFillKeySourceItem(newSource))
                                {
                                    if (!_sourceItemsToSync.Contains(fillKeysourceitem))
                                    {
                                        // The caller's item list grows here, so the fill-key items
                                        // are also updated, locked and broadcast below.
                                        _sourceItemsToSync.Add(fillKeysourceitem);
                                        IpdDataObject.Source newFillKeySource = new Source();
                                        newFillKeySource.ID.Value = fillKeysourceitem.SourceID.Value;
                                        newFillKeySource.LoadFromDB(false);
                                        if (!_correspondingSources.Contains(newFillKeySource))
                                        {
                                            newCorrespondingSources.Add(newFillKeySource);
                                        }
                                    }
                                }
                            }

                        }

                        // New sources are added only after the loop, because changing
                        // _correspondingSources inside its own foreach would throw.
                        if (newCorrespondingSources.Count > 0)
                        {
                            _correspondingSources.AddRange(newCorrespondingSources);
                        }

                        if (!actionFailed)
                        {
                            // First pass: notes whether any item is locked by the current user,
                            // and looks for an existing train list ID.
                            foreach (SourceCtrlSourceItem newSourceItem in _sourceItemsToSync)
                            {
                                if (!isLocked)
                                {
                                    if (newSourceItem.LockUserID.Value == UserManager.CUserManager.UserManager.UserID)
                                        isLocked = true;
                                }

                                // Once a positive train list ID is found, no more queries are run
                                // for the remaining items.
                                if (trainlist == 0)
                                {
                                    string strTrainListQuery = "SELECT MSListID FROM Asset WHERE ID IN (SELECT AssetID FROM AssetItem, MediaItem WHERE MediaItemID=MediaItem.ID AND SourceItemID IN (SELECT ID FROM SourceItem WHERE LsmSerialNum = @1 AND Num = @2 AND Online = @3 AND Type = @4)  AND IsTrain=1)";

                                    if (ipRemoteDb.Scalar(ref scalarResult, strTrainListQuery,
                                        newSourceItem.LsmSerialNum.Value,
                                        newSourceItem.Num.Value,
                                        Convert.ToByte(RenlaNix.CIPRemoteConstants.OnlineStatus.Online),
                                        Convert.ToByte(RenlaNix.CIPRemoteConstants.SourceItemType.Train)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                    {
                                        if (scalarResult != null && scalarResult is Int32 && Convert.ToInt32(scalarResult) > 0) trainlist = Convert.ToInt32(scalarResult);
                                    }
                                }
                            }

                            // When joining an existing list, new sources go after its last
                            // position. Example: a highest MSListPos of 4 gives 5. A result that
                            // is not a positive byte starts at 1.
                            if (Position > 0)
                            {
                                string strPositionQuery = "SELECT MAX(MSListPos) AS EXPR1 FROM Source WHERE (MSListID = " + Position.ToString() + ")";
                                if (ipRemoteDb.Scalar(ref scalarResult, strPositionQuery) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                {
                                    if (null != scalarResult && scalarResult is byte && (byte)scalarResult > 0) position = Convert.ToInt32(scalarResult) + 1;
                                    else position = 1;
                                }
                            }

                            // If none of the items had a train list, the stored procedure's return
                            // value gives a new one.
                            if (trainlist == 0)
                            {
                                CIpRemoteDb.ParameterData nextclipms = new CIpRemoteDb.ParameterData("@NextValue", System.Data.ParameterDirection.ReturnValue, System.Data.SqlDbType.Int);

                                if (ipRemoteDb.ExecuteProcedure(out affectedRows, "TorbetorSp_GetNextClipMSListID", nextclipms) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                {
                                    trainlist = Convert.ToInt32(nextclipms.Value);
                                }
                            }

                            index = 0;

                            // sert a retrouver l'offset de chaque fillkey à chaque fois qu'on rencontre un fill afin de mettre des offset corrects sur chaque fill
                            // sert aussi à retrouver facilement le début des fills pour les fillkey de types intermédiaires
                            Dictionary<Int32, Int32> FillKeyPosition = new Dictionary<Int32, Int32>();


                            // Second pass: writes list ID and position on each source that is not
                            // yet in a list. Sources already in a list are left alone and use no
                            // position.
                            foreach (Source newCorrespondingSource in _correspondingSources)
                            {
                                if (newCorrespondingSource.MSListID.Value <= 0)
                                {
                                    Int32 tmpPosition;

                                    // gére le cas des fillkey les offset sont là pour ça mais il fault vérifier qu'on est pas sur un souce qui est un fillkey pour également retrouver le bon offset dans ce cas
                                    tmpPosition = position;
                                    if (newCorrespondingSource.FillKeyID.Value > 0 && FillKeyPosition.ContainsKey(newCorrespondingSource.FillKeyID.Value))
                                    {
                                        // est c'est pas le main on récupère la position du main sinon la position du clip reste la même
                                        FillKeyPosition.TryGetValue(newCorrespondingSource.FillKeyID.Value, out position);
                                        // Pulling tmpPosition back by one cancels the increment at
                                        // the end of this iteration.
                                        tmpPosition--;
                                    }

                                    // donc ici le team et les pos sont definitivement plus les mêmes et on peut les utiliser tel quel dans la table source et tous les reste s'en déduit.
                                    string strQueryUpdateSource;
                                    strQueryUpdateSource = "UPDATE Source SET MSListID = @1, MSListPos = @2, MSListType = @3 WHERE Source.ID = @4";
                                    if (ipRemoteDb.Update(out affectedRows, strQueryUpdateSource,
                                        syncId, position, Convert.ToByte(RenlaNix.CIPRemoteConstants.SyncType.Clips), newCorrespondingSource.ID.Value) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                    {
                                        // Exactly one Source row must change, otherwise the whole
                                        // transaction is rolled back.
                                        if (affectedRows != 1)
                                        {
                                            actionFailed = true;
                                            break;
                                        }
                                        else
                                        {
                                            newCorrespondingSource.MSListID.Value = syncId;

                                            // Train items belonging to this source also move their
                                            // train assets into trainlist, at the same position as
                                            // the source.
                                            foreach (SourceCtrlSourceItem newSourceItem in _sourceItemsToSync)
                                            {
                                                if (newSourceItem.Type.Value == RenlaNix.CIPRemoteConstants.SourceItemType.Train && newSourceItem.SourceID.Value == newCorrespondingSource.ID.Value)
                                                {
                                                    strQueryUpdateSource = "UPDATE Asset SET MSListID = @1, MSListPos = @2 WHERE ID IN (SELECT AssetID FROM AssetItem, MediaItem WHERE MediaItemID=MediaItem.ID AND SourceItemID IN (SELECT ID FROM SourceItem WHERE LsmSerialNum = @3 AND Num = @4 AND Online = @5 AND Type = @6)  AND IsTrain=1)";
                                                    if (ipRemoteDb.Update(out affectedRows, strQueryUpdateSource, trainlist,
                                                        position,
                                                        newSourceItem.LsmSerialNum.Value,
                                                        newSourceItem.Num.Value,
                                                        Convert.ToByte(RenlaNix.CIPRemoteConstants.OnlineStatus.Online),
                                                        Convert.ToByte(RenlaNix.CIPRemoteConstants.SourceItemType.Train)) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                    {
                                                        // An asset update that changes no row fails the
                                                        // sync. The break only leaves the item loop, but
                                                        // actionFailed still forces a rollback.
                                                        if (affectedRows < 1)
                                                        {
                                                            actionFailed = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }


                                        } // update asset
                                    }
                                    else
                                    {
                                        // A non-OK return from the Source update stops the loop.
                                        actionFailed = true;
                                        break;
                                    }

                                    // gére le cas des fillkey PART 2
                                    // retrouver la position du fill si datatype est un fillkey et est un pas le fillkey main
                                    // il faut ajouter sécuriter l'offset une dernière fois tout en incrémentant l'offset de 1 à la fin de chaque itération
                                    position = tmpPosition;
                                    // Only the first source of each fill key group records its
                                    // position. Later members then find it above.
                                    if (newCorrespondingSource.FillKeyID.Value > 0 && !FillKeyPosition.ContainsKey(newCorrespondingSource.FillKeyID.Value))
                                    {
                                        FillKeyPosition.Add(newCorrespondingSource.FillKeyID.Value, position);
                                    }
                                    position = position + 1;
                                }
                                index++;
                            }


                            if (!actionFailed)
                            {
                                if (isLocked)
                                {
                                    // The lock is applied to the widened item list, so it also
                                    // covers the added fill-key items.
                                    LockSourceItem(true, _sourceItemsToSync, _callingForm);
                                }
                            }
                            // Resynchronisation : if there is main or backup, needed to resynchro...
                            List<SourceCtrlSourceItem> newSourceItemsToRSync = new List<SourceCtrlSourceItem>();
                            // Main or backup items that are not in the list yet are gathered and
                            // added after the loop, so they get broadcast too. They are collected
                            // in a separate list because adding to _sourceItemsToSync while
                            // iterating over it would throw.
                            foreach (SourceCtrlSourceItem newSourceItem in _sourceItemsToSync)
                            {
                                List<SourceCtrlSourceItem> otherMSSourceItem = GetMyBackupOrMainSourceItem(newSourceItem);

                                foreach (SourceCtrlSourceItem newMSSourceItem in otherMSSourceItem)
                                {
                                    if (!_sourceItemsToSync.Contains(newMSSourceItem))
                                    {
                                        newSourceItemsToRSync.Add(newMSSourceItem);
                                    }
                                }
                            }

                            if (newSourceItemsToRSync.Count > 0)
                            {
                                _sourceItemsToSync.AddRange(newSourceItemsToRSync);
                            }
                        }
                    }
                }
                else
                {
                    // A connection status other than 1 fails without opening a transaction.
                    actionFailed = true;
                }

            } // fin try
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
                // Any exception leads to a rollback in finally.
                actionFailed = true;
            }
            finally
            {
                try
                {

                    if (!actionFailed)
                    {
                        // Commit comes before the broadcasts, so every item announced as updated
                        // is already stored.
                        ipRemoteDb.CommitTransaction();

                        foreach (SourceCtrlSourceItem newSourceItem in _sourceItemsToSync)
                        {
                            // Each item, including the added fill-key and main or backup items, is
                            // announced with its serial number, channel number, source ID and item
                            // ID.
                            BroadCastChannelUpdated(newSourceItem.LsmSerialNum.Value, 0,
                                                 newSourceItem.Num.Value, newSourceItem.SourceID.Value, newSourceItem.ID.Value);
                        }
                        // Success always returns null, even if a check set a message earlier.
                        returnCode = null;
                    }
                    else
                    {
                        // A rollback keeps any specific key already set; otherwise the general
                        // SYNCERROR key is returned.
                        ipRemoteDb.RollBackTransaction();
                        if (String.IsNullOrEmpty(returnCode)) returnCode = "CHANNELEXPLORER_ERROR_SYNCERROR";
                    }
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }

                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
            // Returns null on success, or a CHANNELEXPLORER error key for the caller to show.
            return returnCode;
        }


        #endregion

      
        #endregion

       

        }
}
