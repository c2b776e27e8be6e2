/*
 * Reacts to database and client notices about asset items and playlist elements by reloading,
 * retiming or closing the clip in the OCX-driven player. It also feeds cached player status to
 * monitoring and toggles logging from monitoring commands. A few player helpers close the file,
 * jump to the end or take a snapshot, and playlist callbacks push the EDL and the on-air bounds.
 * Most calls to the OCX are built as lists of CommandToSend and passed to EnqeueCommand, so the
 * commands in one list go in together and in order; the delete notice and the snapshot call the
 * wrapper directly. m_LoadManagement holds the current asset, item and playlist element state that
 * all handlers share, and handlers refresh it with GetLoadedInfo before reading it. Most methods
 * catch and log exceptions rather than letting them escape.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ShuttlePro;
using Log.CLog;
using static RenlaNix.CIPRemoteConstants;
using MonitoringManager;
using RenlaNix;
using IpdDataObject;
using IpdUtilities;
using IpdSPWrapper;
using StatusPollingII;

namespace PlayerControler.Player
{
    internal partial class PlayerOCX : PlayerBase, ShuttlePro.IShuttleProCommandHandler, IMonitorable, RemoteBInterface.IRemoteBCommandHandler
    {
        /// <summary>The CAVSP notice numbers (IpClientAssetItemNotify, and IpClientPlaylistNotify for the playlist one) under the names this player reads them by.</summary>
        private enum Command : byte
        {
            /// <summary>
            /// The enum is byte-based, so every notice constant used here must fit in a byte;
            /// handlers compare it with CEventData.intCommande through Convert.ToInt32.
            /// </summary>
            DB_COMMPAS_WRITE_PLAYERS_TABLE = global::CAVSP.IpClientAssetItemNotify.CMD_START_MANAGING_LSM_V1,
            DB_COMMPAS_DELETE_PLAYERS_TABLE = global::CAVSP.IpClientAssetItemNotify.CMD_STOP_MANAGING_LSM_V1,
            DB_ASSETITEM_TCIN_TCLEN_UPDATED = global::CAVSP.IpClientAssetItemNotify.CMD_ASSETITEM_MODIFY_TCIN_V1,
            CLIENTNOTIFY_ASSETINFOS_UPDATED = global::CAVSP.IpClientAssetItemNotify.CMD_ASSETITEM_UPDATED_V1,
            CLIENTNOTIFY_ASSETINFOS_WITH_CAMERASID_UPDATED = global::CAVSP.IpClientAssetItemNotify.CMD_ASSET_UPDATED_V1,
            DB_PLAYLISTS_TCINTCOUT_UPDATE = global::CAVSP.IpClientPlaylistNotify.CMD_PL_ELEM_UPDATED_V1
        }

        /// <summary>
        /// Pushes the current asset item's in and out timecodes to the OCX and keeps them in m_TCIn
        /// and m_TCOut. It is skipped only for an LSM-type item whose LsmID is 0; any other item
        /// type, or an LSM item with a non-zero LsmID, goes through.
        /// </summary>
        private void UpdateCurrentAssetTcInTcOutWithLoadManagement()
        {
            if (m_LoadManagement.CurrentAssetItem.LsmID.Value != 0 || m_LoadManagement.CurrentAssetItem.Type.Value != AssetItemType.ASSET_ITEM_LSM)
            {
                List<CommandToSend> commandsToSend = new List<CommandToSend>();

                // Both bounds carry the TOD and user timecodes plus the asset's primary type, so
                // the value sent below follows that type.
                TimeCodeGlobalInfo tcIn = new TimeCodeGlobalInfo();
                TimeCodeGlobalInfo tcOut = new TimeCodeGlobalInfo();

                tcIn.TOD.Value = (TimeCode)m_LoadManagement.CurrentAssetItem.AssetItemTodTCIn.Value.Clone();
                tcIn.USR.Value = (TimeCode)m_LoadManagement.CurrentAssetItem.AssetItemUserTCIn.Value.Clone();
                tcIn.PrimaryTcType.Value = m_LoadManagement.CurrentAsset.PrimaryType.Value;

                tcOut.TOD.Value = (TimeCode)m_LoadManagement.CurrentAssetItem.AssetItemTodTCOut.Value.Clone();
                tcOut.USR.Value = (TimeCode)m_LoadManagement.CurrentAssetItem.AssetItemUserTCOut.Value.Clone();
                tcOut.PrimaryTcType.Value = m_LoadManagement.CurrentAsset.PrimaryType.Value;

                m_TCIn = tcIn;
                m_TCOut = tcOut;

                // Set-in and set-out go in one list so the OCX receives them together and in this
                // order. The kind argument comes from GetTimeCodeKind, for example 1 when the
                // asset's primary type is TOD.
                commandsToSend.Add(new CommandToSend(new DelegateInt32UInt64UInt32(m_PlayerOCX.Clip_SetIn), tcIn.PrimaryTc.Value.ToUInt64ForOCX(), GetTimeCodeKind(tcIn.PrimaryTcType.Value)));
                commandsToSend.Add(new CommandToSend(new DelegateInt32UInt64UInt32(m_PlayerOCX.Clip_SetOut), tcOut.PrimaryTc.Value.ToUInt64ForOCX(), GetTimeCodeKind(tcOut.PrimaryTcType.Value)));

                EnqeueCommand(commandsToSend);
            }
        }

        /// <summary>
        /// Dispatches asset-item notices on intCommande. Every branch reads its payload from the
        /// object[] stored at objParameters[1], and the index layout differs per notice. A cast
        /// failure or a missing index is caught and logged, and the notice is then dropped.
        /// </summary>
        private void Event_IpClientAssetItemNotify(object sender, EventArgs e)
        {
            try
            {
                CEventData evenement = (CEventData)e;
                if (evenement.intCommande == Convert.ToInt32(Command.DB_COMMPAS_WRITE_PLAYERS_TABLE))
                {
                    // For the write and delete notices, payload[0] is an LsmSerialNum; it is
                    // matched against the loaded item's LsmSerialNum.
                    LsmSerialNum lsmSerialNum = (LsmSerialNum)((object[])((object[])evenement.objParameters)[1])[0];
                    
                    // Reacts only when the player is ready and the loaded item is an LSM item with
                    // the same serial number; notices for other LSM recordings are ignored.
                    if (IsPlayerReady == true && m_LoadManagement.CurrentAssetItem.Type.Value == AssetItemType.ASSET_ITEM_LSM && m_LoadManagement.CurrentAssetItem.LsmSerialNum.Value == lsmSerialNum.SerialNum.Value)
                    {
                        try
                        {
                            // Silent mode is held only for the reload and cleared in the finally
                            // block, even if PreloadClipOnAssetItem throws.
                            m_SilentMode = true;

                            bool withAsset = true;
                            // The outer test already requires an LSM item, so withAsset ends up
                            // false only when that item has a non-zero LsmID.
                            if (m_LoadManagement.CurrentAssetItem.Type.Value == AssetItemType.ASSET_ITEM_ASSET || m_LoadManagement.CurrentAssetItem.LsmID.Value != 0)
                            {
                                withAsset = false;
                            }

                            //On le Fait forcément comme ça on tient compte de toutes les modifs...pas besoin de tchecker la kitchen...
                            PreloadClipOnAssetItem(m_LoadManagement.CurrentAssetItem.ID.Value, withAsset, withAsset, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty, TC_PRIMARY.TC_PRIMARY_TOD, false);
                        }
                        finally
                        {
                            m_SilentMode = false;
                        }
                    }
                }
                else if (evenement.intCommande == Convert.ToInt32(Command.DB_ASSETITEM_TCIN_TCLEN_UPDATED))
                {
                    // For the TC in/length notice, payload[0] is the asset item ID and payload[3]
                    // is its asset ID; both must be positive and match the loaded item.
                    Int32 id = (Int32)((object[])((object[])evenement.objParameters)[1])[0];
                    Int32 assetID = (Int32)((object[])((object[])evenement.objParameters)[1])[3];

                    // MODIFY_TCIN_RECEIVED allows only one reload thread at a time. Notices that
                    // arrive while it is set are dropped, and thDoReloadSWP clears it when it
                    // finishes.
                    if (id > 0 && assetID > 0 && CurrentAssetItem.ID.Value == id && CurrentAssetItem.AssetID.Value == assetID && MODIFY_TCIN_RECEIVED == false)
                    {
                        MODIFY_TCIN_RECEIVED = true;

                        // Call the Reload method on a separqte Thread thanks to the MODIFY_TCIN_RECEIVED flag

                        System.Threading.Thread _Thread = new System.Threading.Thread(thDoReloadSWP);
                        // The reload runs on its own thread, so this notice handler returns at
                        // once while that thread sleeps and reloads.
                        _Thread.Start(id);

                    }
                }
                else if (evenement.intCommande == Convert.ToInt32(Command.DB_COMMPAS_DELETE_PLAYERS_TABLE))
                {
                    // The delete notice uses the same serial-number match as the write notice.
                    LsmSerialNum lsmSerialNum = (LsmSerialNum)((object[])((object[])evenement.objParameters)[1])[0];
                    
                    if (IsPlayerReady == true && m_LoadManagement.CurrentAssetItem.Type.Value == AssetItemType.ASSET_ITEM_LSM && m_LoadManagement.CurrentAssetItem.LsmSerialNum.Value == lsmSerialNum.SerialNum.Value)
                    {
                        // This calls the wrapper's CloseFile directly instead of queueing a
                        // command. The load-management item is not reset here.
                        m_PlayerOCX.CloseFile();
                    }
                }
                else if (evenement.intCommande == Convert.ToInt32(Command.CLIENTNOTIFY_ASSETINFOS_UPDATED))
                {
                    // Here payload[0] is the asset item ID and payload[3] the user ID, both passed
                    // to PerformAssetItemUpdated.
                    Int32 assetItemID = (Int32)((object[])((object[])evenement.objParameters)[1])[0];
                    Int32 assetItemUserID = (Int32)((object[])((object[])evenement.objParameters)[1])[3];
                    PerformAssetItemUpdated(assetItemID, assetItemUserID);
                }
                else if (evenement.intCommande == Convert.ToInt32(Command.CLIENTNOTIFY_ASSETINFOS_WITH_CAMERASID_UPDATED))
                {
                    // In this layout the user ID comes first (payload[0]) and payload[1] holds the
                    // list; PerformAssetItemUpdated is called once per entry with that user ID.
                    Int32 assetItemUserID = (Int32)((object[])((object[])evenement.objParameters)[1])[0];
                    AssetUpdatedInfoList assetUpdatedInfoList = (AssetUpdatedInfoList)((object[])((object[])evenement.objParameters)[1])[1];
                    foreach (AssetUpdatedInfo assetUpdatedInfo in assetUpdatedInfoList.AssetUpdatedInfos)
                    {
                        PerformAssetItemUpdated(assetUpdatedInfo.AssetItemID.Value, assetItemUserID);
                    }
                }
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }

		/// <summary>
		/// Reloads the clip after its TC in changed, keeping the play position relative to the
		/// asset start. Example: at 10:00:05:00 with TCIn 10:00:00:00 the offset is 00:00:05:00. If
		/// the reloaded TCIn is 10:00:02:00, the preload cues at 10:00:07:00.
		/// </summary>
		private void thDoReloadSWP(object _ClipID)
        {
            try
            {
                Int32 clipID = Convert.ToInt32(_ClipID);

                // The offset is taken before the reload, while CurrentAsset.TCIn still holds the
                // old in point.
                TimeCode tcOffset = TimeCode.SubTimeCode(InfoPlayer.Tc.Value.PrimaryTc.Value, CurrentAsset.TCIn.Value);
                System.Threading.Thread.Sleep(200); //attendre 200 ms SVP
                // Refreshes load management by CurrentAssetItemID, not by the ID passed in; the
                // preload below uses the passed ID.
                GetLoadedInfoFromLoadManagement(CurrentAssetItemID);

                // Closes without resetting the load-management item, so the current item and asset
                // stay available for the preload that follows.
                CloseFile(false);

                // The new cue point is the reloaded TCIn plus the saved offset, in the asset's
                // primary timecode type.
                PreloadClipOnAssetItem(clipID, false, false, CurrentAsset.TCIn.Value + tcOffset, CurrentAsset.PrimaryType.Value, true, false);

            }
            catch (Exception excep)
            {
                // Errors are logged only. The finally block still clears the flag, so a failed
                // reload does not block later notices.
                CLog.Log.AddException(m_LogType, excep);
            }
            finally
            {
                // Cleared in every case so later TC in/len notices for this item are handled.
                MODIFY_TCIN_RECEIVED = false;
            }
        }

        /// <summary>
        /// Handles playlist element TC in/out updates. It acts only when a playlist element or an
        /// on-air element is loaded and the player is linked.
        /// </summary>
        public void Event_PlaylistNotifyDataReceived(object sender, EventArgs e)
        {
            try
            {
                // Both IDs use values of 0 or less, and -1 after PlaylistDeleted, to mean none.
                // With neither set, the event is not even cast.
                if (m_LoadManagement.CurrentElemPlaylistID > 0 || m_LoadManagement.CurrentElemIDONAIR > 0)
                {
                    CEventData evenement = (CEventData)e;

                    if (evenement.intCommande == Convert.ToInt32(Command.DB_PLAYLISTS_TCINTCOUT_UPDATE) && IsPlayerLinked)
                    {
                        // payload[0] is the updated element ID; it may match either the loaded
                        // playlist element or the on-air element.
                        if (m_LoadManagement.CurrentElemPlaylistID == (Int32)((object[])((object[])evenement.objParameters)[1])[0] ||
                            m_LoadManagement.CurrentElemIDONAIR == (Int32)((object[])((object[])evenement.objParameters)[1])[0])
                        {
                            //recharger les info
                            if (m_LoadManagement.CurrentElemPlaylistID > 0)
                            {
                                // When a playlist element is loaded, NextElemPlaylistID is set to
                                // the current element before GetLoadedInfo, then the in/out bounds
                                // are re-sent and listeners are told the element changed.
                                m_LoadManagement.NextElemPlaylistID = m_LoadManagement.CurrentElemPlaylistID;
                                m_LoadManagement.GetLoadedInfo(m_CurrentAssetItemID);
                                UpdateCurrentAssetTcInTcOutWithLoadManagement();
                                RaiseCurrentElemPlUpdated(null);
                            }
                            else
                            {
                                // If only the on-air element matched, the cached LSM identifier is
                                // reset and nothing is sent to the OCX.
                                m_OldIDLSMEx.Reset(true);
                            }
                        }
                    }
                }
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }

        /// <summary>
        /// Refreshes load management for one asset item. Errors are logged, not rethrown, so
        /// callers such as thDoReloadSWP carry on with whatever state remains.
        /// </summary>
        public override void GetLoadedInfoFromLoadManagement(int _assetItemID)
        {
            try
            {
                m_LoadManagement.GetLoadedInfo(_assetItemID);
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }

        private void LoadAssetItemInfoFromGuid(string _MediaGuid)
        {
            CIpRemoteDb.CIpRemoteDb databaseLink = null;
            System.Data.SqlClient.SqlDataReader dataReader = null;

            try
            {
                databaseLink = new CIpRemoteDb.CIpRemoteDb("PlayerControler - GetLoadedInfoFromGuid", m_LogType);
                // Nothing is queried unless the link reports CONNECTED. If it doesn't, the method
                // does nothing beyond the cleanup in finally.
                if (databaseLink.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    string query = "SELECT ID FROM AssetItem WHERE (Guid = @1)";
                    // id stays -1 when no row matches. If several rows match, the last one read
                    // wins.
                    int id = -1;
                    if (databaseLink.Select(ref dataReader, query, _MediaGuid) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (dataReader.Read())
                        {
                            id = dataReader.GetInt32(0);
                        }

                        dataReader.Close();
                        dataReader = null;

                        // LoadAssetItemInfo is called even when no row matched, in which case it
                        // receives -1.
                        LoadAssetItemInfo(id);
                    }
                }
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
            finally
            {
                try
                {
                    // The reader and the database link are released even when the query or the
                    // load throws. A failure during cleanup is logged separately.
                    if (dataReader != null) { dataReader.Close(); dataReader = null; }
                    if (databaseLink != null) { databaseLink.Destroy(); databaseLink = null; }
                }
                catch (Exception excep)
                {
                    CLog.Log.AddException(m_LogType, excep);
                }

            }
        }

        /// <summary>
        /// Loads an asset item into load management and takes the display mode from the asset's
        /// primary timecode type.
        /// </summary>
        private void LoadAssetItemInfo(int _AssetItemID)
        {
            try
            {
                m_LoadManagement.GetLoadedInfo(_AssetItemID);
                m_TCDisplayMode = m_LoadManagement.CurrentAsset.PrimaryType.Value;

                // Both stored bounds are set to UInt32.MaxValue before SetTimeCodeKind runs.
                m_OldBorneIn = UInt32.MaxValue;
                m_OldBorneOut = UInt32.MaxValue;

                // Runs after the display mode has been updated, since it follows the new asset's
                // primary type.
                SetTimeCodeKind();
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }

        /// <summary>
        /// Finds the asset item that belongs to an LSM identifier. It builds an example AssetItem
        /// with the LSM ID, serial number, camera, LSM type and ONLINE status, and passes it to
        /// SelectFromDB.
        /// </summary>
        private Int32 GetAssetItemID(IDLSMEx _IdLSM)
        {
            Int32 assetItemId = -1;
            AssetItem assetItem = new AssetItem();

            try
            {
                assetItem.LsmID.Value = _IdLSM.LsmID.Value;
                assetItem.LsmSerialNum.Value = _IdLSM.LsmSerialNum.Value;
                assetItem.Camera.Value = _IdLSM.Camera.Value;
                assetItem.Type.Value = AssetItemType.ASSET_ITEM_LSM;
                assetItem.Online.Value = OnlineStatus.ONLINE;

                List<AssetItem> assetItems = assetItem.SelectFromDB<AssetItem>(true);

                // Returns the first match's ID. It returns -1 when nothing matches, when the
                // result is null, or when the query throws.
                if (assetItems != null && assetItems.Count > 0)
                {
                    assetItemId = assetItems[0].ID.Value;
                }
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }

            return assetItemId;
        }

        /// <summary>
        /// This player has no ganged-player manager, so callers always get null.
        /// </summary>
        public override MagicManager.GangedPlayersManager GangManager
        {
            get { return null; }
        }

        /// <summary>
        /// Handles monitoring commands. Only Boolean commands act: ID 0 toggles the command-only
        /// log and ID 1 toggles the full log, matching the IDs registered by AddCommand in GetData.
        /// Other IDs and types are ignored.
        /// </summary>
        public void ExecuteCommand(int _IDSession, ICommand _Command)
        {
            try
            {
                if (_Command.Type == MonitoringManager.ValueType.Boolean)
                {
                    if (_Command.ID == 0)
                    {
                        m_ActivateCommandOnlyLog = !m_ActivateCommandOnlyLog;
                    }
                    else if (_Command.ID == 1)
                    {
                        m_ActivateFullLog = !m_ActivateFullLog;
                    }
                }
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }

        /// <summary>
        /// Fills the monitoring grid from the cached m_Old* values and the current flags; it does
        /// not query the OCX here. Rows with empty label and value serve as blank separators.
        /// </summary>
        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            try
            {
                _Grid.AddValue("OCX Version", m_OcxVersion, System.Drawing.Color.White);

                _Grid.AddValue("", "", System.Drawing.Color.White);
                _Grid.AddValue("In Point", m_OldInPoint.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("In Point In Field", m_OldInPointInField.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("Out Point", m_OldOutPoint.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("Out Point In Field", m_OldOutPointInField.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("Tc TOD UINT64", m_OldTcTOD.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("Tc TOD", m_OldInfoPlayer.Tc.Value.TOD.Value.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("Tc USR UINT64", m_OldTcUSR.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("Tc USR", m_OldInfoPlayer.Tc.Value.USR.Value.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("RemainingTime", m_OldInfoPlayer.RemainingTime.Value.ToStringWithDate(), System.Drawing.Color.White);
                _Grid.AddValue("RemainingTimeType", m_OldInfoPlayer.RemainingTimeType.Value.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("Limit In OnAir", m_OldInfoPlayer.LimitInOnAir.Value.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("Limit Out OnAir", m_OldInfoPlayer.LimitOutOnAir.Value.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("Field", m_OldInfoPlayer.Field.Value.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("SpeedN", m_OldInfoPlayer.SpeedN.Value.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("SpeedD", m_OldInfoPlayer.SpeedD.Value.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("IdClip", m_OldInfoPlayer.IdClip.Value.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("Video System", m_OldVideoSystem.ToString(), System.Drawing.Color.White);
                // m_OCXState is shown twice, once cast to PlayerState and once to Errors.
                _Grid.AddValue("Player State", ((PlayerState)m_OCXState).ToString(), System.Drawing.Color.White);
                _Grid.AddValue("Error State", ((Errors)m_OCXState).ToString(), System.Drawing.Color.White);

                _Grid.AddValue("", "", System.Drawing.Color.White);
                _Grid.AddValue("Full Log Activated", m_ActivateFullLog.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("Full Log Activated", m_ActivateCommandOnlyLog.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("Log Activated", m_ActivateFullLog.ToString(), System.Drawing.Color.White);
                // Shows how many commands are currently waiting in m_CommandsToSends.
                _Grid.AddValue("Commands To Send Count", m_CommandsToSends.Count.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("AskingForInfoPlayer", m_AskingForInfoPlayer.ToString(), System.Drawing.Color.White);

                _Grid.AddValue("", "", System.Drawing.Color.White);
                _Grid.AddValue("", "", System.Drawing.Color.White);
                _Grid.AddValue("", "", System.Drawing.Color.White);
                _Grid.AddValue("", "", System.Drawing.Color.White);
                _Grid.AddValue("m_IsPreloading", m_IsPreloading.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("m_WaitingCommand", m_WaitingCommand.ToString(), System.Drawing.Color.White);

                _Grid.AddValue("", "", System.Drawing.Color.White);
                _Grid.AddValue("", "", System.Drawing.Color.White);
                _Grid.AddValue("", "", System.Drawing.Color.White);
                _Grid.AddValue("", "", System.Drawing.Color.White);
                // Status words are shown in hexadecimal with a 0x prefix; LSMOffsetTc and Speed
                // are shown in their default format.
                _Grid.AddValue("PlayerStatus>ClipIn_Legacy", "0x" + m_OldPlayerStatus.ClipIn_Legacy.ToString("X"), System.Drawing.Color.White);
                _Grid.AddValue("PlayerStatus>ClipIn_TOD", "0x" + m_OldPlayerStatus.ClipIn_TOD.ToString("X"), System.Drawing.Color.White);
                _Grid.AddValue("PlayerStatus>ClipIn_User", "0x" + m_OldPlayerStatus.ClipIn_User.ToString("X"), System.Drawing.Color.White);
                _Grid.AddValue("PlayerStatus>ClipOut_Legacy", "0x" + m_OldPlayerStatus.ClipOut_Legacy.ToString("X"), System.Drawing.Color.White);
                _Grid.AddValue("PlayerStatus>ClipOut_TOD", "0x" + m_OldPlayerStatus.ClipOut_TOD.ToString("X"), System.Drawing.Color.White);
                _Grid.AddValue("PlayerStatus>ClipOut_User", "0x" + m_OldPlayerStatus.ClipOut_User.ToString("X"), System.Drawing.Color.White);
                _Grid.AddValue("PlayerStatus>LSMOffsetTc", m_OldPlayerStatus.LSMOffsetTc.ToString(), System.Drawing.Color.White);
                _Grid.AddValue("PlayerStatus>MediaCurrent_Legacy", "0x" + m_OldPlayerStatus.MediaCurrent_Legacy.ToString("X"), System.Drawing.Color.White);
                _Grid.AddValue("PlayerStatus>MediaCurrent_TOD", "0x" + m_OldPlayerStatus.MediaCurrent_TOD.ToString("X"), System.Drawing.Color.White);
                _Grid.AddValue("PlayerStatus>MediaCurrent_User", "0x" + m_OldPlayerStatus.MediaCurrent_User.ToString("X"), System.Drawing.Color.White);
                _Grid.AddValue("PlayerStatus>MediaIn_Legacy", "0x" + m_OldPlayerStatus.MediaIn_Legacy.ToString("X"), System.Drawing.Color.White);
                _Grid.AddValue("PlayerStatus>MediaIn_TOD", "0x" + m_OldPlayerStatus.MediaIn_TOD.ToString("X"), System.Drawing.Color.White);
                _Grid.AddValue("PlayerStatus>MediaIn_User", "0x" + m_OldPlayerStatus.MediaIn_User.ToString("X"), System.Drawing.Color.White);
                _Grid.AddValue("PlayerStatus>MediaOut_Legacy", "0x" + m_OldPlayerStatus.MediaOut_Legacy.ToString("X"), System.Drawing.Color.White);
                _Grid.AddValue("PlayerStatus>MediaOut_TOD", "0x" + m_OldPlayerStatus.MediaOut_TOD.ToString("X"), System.Drawing.Color.White);
                _Grid.AddValue("PlayerStatus>MediaOut_User", "0x" + m_OldPlayerStatus.MediaOut_User.ToString("X"), System.Drawing.Color.White);
                _Grid.AddValue("PlayerStatus>Player", "0x" + m_OldPlayerStatus.Player.ToString("X"), System.Drawing.Color.White);
                // PlayerState is also formatted in hex, but without the 0x prefix.
                _Grid.AddValue("PlayerStatus>PlayerState", m_OldPlayerStatus.PlayerState.ToString("X"), System.Drawing.Color.White);
                _Grid.AddValue("PlayerStatus>Train_capacity", "0x" + m_OldPlayerStatus.Train_capacity.ToString("X"), System.Drawing.Color.White);
                _Grid.AddValue("PlayerStatus>Speed", m_OldPlayerStatus.Speed.ToString(), System.Drawing.Color.White);


                // These command IDs are the ones ExecuteCommand checks.
                _Grid.AddCommand(0, "Activated/Deactivated Command Only Log");
                _Grid.AddCommand(1, "Activated/Deactivated Full Log");
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }

        public string GetName()
        {
            return "PlayerOCX";
        }

        /// <summary>
        /// Maps a primary timecode type to the kind number the OCX clip commands take: TOD gives 1
        /// and any other type gives 0. It returns 1 if mapping throws.
        /// </summary>
        private UInt32 GetTimeCodeKind(TC_PRIMARY _TCType)
        {
            UInt32 ret = (UInt32)1;

            try
            {
                if (_TCType == TC_PRIMARY.TC_PRIMARY_TOD)
                {
                    ret = (UInt32)1;
                }
                else
                {
                    ret = (UInt32)0;
                }
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }

            return ret;
        }

		#region Other

        public override void ForceRefreshChannelInfo()
        {
        }

        /// <summary>
        /// Schedules m_RefreshInfoPlay to be set back to true after 2 seconds. A pending thread is
        /// aborted first, so only the last call's delay counts.
        /// </summary>
        private void ReactivateRefreshInfoPlay()
        {
            try
            {
                if (m_ThreadDoReactivateRefreshInfoPlay != null)
                {
                    m_ThreadDoReactivateRefreshInfoPlay.Abort();
                }

                //Créer la Thread la lancer
                m_ThreadDoReactivateRefreshInfoPlay = new System.Threading.Thread(DoReactivateRefreshInfoPlay, 10240);
                // The thread is created with a maximum stack size of 10240 bytes.
                m_ThreadDoReactivateRefreshInfoPlay.Start();

            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }

        /// <summary>
        /// Runs on the delay thread. An abort from a newer call ends the wait quietly, without
        /// setting the flag.
        /// </summary>
        private void DoReactivateRefreshInfoPlay()
        {
            try
            {
                // The flag is set only after a full 2000 ms sleep that was not aborted.
                System.Threading.Thread.Sleep(2000);
                m_RefreshInfoPlay = true;
            }
            catch (System.Threading.ThreadAbortException)
            {
                //do nothing
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
            finally
            {
                // Cleared only while this is still the pending thread, so the next call knows no
                // reactivation is pending.
                if (m_ThreadDoReactivateRefreshInfoPlay == System.Threading.Thread.CurrentThread)
                {
                    // The check leaves a newer thread's reference in place even when an older
                    // aborted thread finishes after it.
                    m_ThreadDoReactivateRefreshInfoPlay = null;
                }
            }
        }

        public override void SetPostRoll(UInt16 _postRollType, bool _nextBreak)
        {
        }

        public override void SetAsRunLog(bool _Active)
        {
        }

        public override void TLPlaySync(byte _numTL, uint _Delta, byte _instance, byte _addInFifo)
        {
        }

        public override void SetEndCueParam(byte _numGPI, byte _TypeGpi, UInt16 _duration)
        {
        }

        public override void SetEndCue(bool _endCueOn_Off)
        {
        }

        public override void SetPostRollDuration(short _postRollDuration)
        {
        }

        public override void SetEndCuePreroll(UInt16 _ValPreroll)
        {
        }

        #endregion Other

        #region SPPlayer

        /// <summary>
        /// Closes the file and also resets the current asset item.
        /// </summary>
        internal void CloseFile()
        {
            CloseFile(true);
        }

        /// <summary>
        /// Queues a Close command; the wrapper's CloseFile runs from the queue rather than here.
        /// Pass false to keep the current asset item, as thDoReloadSWP does before reloading.
        /// </summary>
        internal void CloseFile(bool with_asset_item_reset)
        {
            try
            {
                CLog.Log.AddLog(m_LogType, String.Format("Close File from PlayerOCX"));
                List<CommandToSend> commandsToSend = new List<CommandToSend>();

                commandsToSend.Add(new CommandToSend(CommandToSend.CommandType.Close, new DelegateVoidVoid(m_PlayerOCX.CloseFile)));

                EnqeueCommand(commandsToSend);

                // The reset happens right after queueing and does not wait for the OCX to close.
                if (with_asset_item_reset)
                {
                    m_LoadManagement.CurrentAssetItem.Reset(true);
                }
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }

        /// <summary>
        /// Saves a snapshot to a file and waits up to 5 seconds for the OCX to report the result.
        /// It returns true only when SnapShotDone arrives in time with code 0.
        /// </summary>
        public bool TakePicture(string _filename)
        {
            bool returnCode = false;

            try
            {    
                // The event is reset and the error cleared before the request, so an earlier
                // snapshot's signal or code cannot answer this one.
                m_ManualResetEventTakePicture.Reset();

                m_LastSnapShotError = 0;
                // The handler is attached before SnapShotToFile is called, so a completion raised
                // during that call is still caught.
                m_PlayerOCX.SnapShotDone += new SPWrapper.SnapShotDoneHandler(m_Player_SnapShotDone);
                m_PlayerOCX.SnapShotToFile(_filename);

                // A timeout returns false even if the snapshot completes later. The handler is
                // detached in finally, so a late completion is not recorded by this call.
                if (m_ManualResetEventTakePicture.WaitOne(5000, true))
                {
                    returnCode = (m_LastSnapShotError == 0);
                }
                else
                {
                    returnCode = false;
                }
            }
            catch (Exception excep)
            {
                returnCode = false;
                Log.CLog.Log.AddException(m_LogType, excep);
            }
            finally
            {
                // Removing a new delegate instance works because delegates compare by target and
                // method.
                m_PlayerOCX.SnapShotDone -= new SPWrapper.SnapShotDoneHandler(m_Player_SnapShotDone);
            }

            return returnCode;
        }

        /// <summary>
        /// Stores the OCX result code and wakes TakePicture; 0 counts as success.
        /// </summary>
        private void m_Player_SnapShotDone(ulong retVal)
        {
            try
            {
                m_LastSnapShotError = retVal;
                m_ManualResetEventTakePicture.Set();
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }

        /// <summary>
        /// Queues the wrapper's GotoEnd, so it runs after commands already queued.
        /// </summary>
        public void GotoEnd()
        {
            try
            {
                List<CommandToSend> commandsToSend = new List<CommandToSend>();

                commandsToSend.Add(new CommandToSend(new DelegateInt32Void(m_PlayerOCX.GotoEnd)));

                EnqeueCommand(commandsToSend);
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }

        /// <summary>
        /// Queues a playlist-level GotoEnd for the element with this guid.
        /// </summary>
        public void PL_GotoEnd(string guid)
        {
            try
            {
                List<CommandToSend> commandsToSend = new List<CommandToSend>();

                commandsToSend.Add(new CommandToSend(new DelegateInt32String(m_PlayerOCX.PL_GotoEnd), guid));

                EnqeueCommand(commandsToSend);
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }

        #endregion SPPlayer

        #region Playlist

        private void NewPlaylistLinked(PlaylistItem _playlistItem)
        {
            //On ne fait rien à la création de la Playlist
        }

        /// <summary>
        /// On a playlist change with at least one element, sends the EDL to the OCX. If an on-air
        /// element is loaded, it also reloads that element and re-sends its in/out bounds. Empty
        /// playlists are ignored.
        /// </summary>
        private void PlaylistUpdated(PlaylistItem _playlistItem)
        {
            try
            {
                if (_playlistItem.PlaylistElems.Count > 0)
                {
                    List<CommandToSend> commandsToSend = new List<CommandToSend>();
                    // The EDL commands come first in the list, so the OCX gets the playlist before
                    // the clip bounds added below.
                    commandsToSend.AddRange(SendEDLToOCX(_playlistItem));
                    
                    if(m_LoadManagement.CurrentElemIDONAIR > 0)
                    {
                        // Refreshes load management for the current item before the on-air element
                        // is read from the database.
                        m_LoadManagement.GetLoadedInfo(m_LoadManagement.CurrentAssetItem.ID.Value);

                        m_CurrentElemPlaylist = new PlaylistCtrlPlaylistElem();
                        m_CurrentElemPlaylist.ID.Value = m_LoadManagement.CurrentElemIDONAIR;
                        m_CurrentElemPlaylist.LoadFromDBEx();

                        // The bounds come from the on-air element's primary video TC in and out,
                        // and the kind comes from the element's asset item primary type.
                        commandsToSend.Add(new CommandToSend(new DelegateInt32UInt64UInt32(m_PlayerOCX.Clip_SetIn), m_CurrentElemPlaylist.VideoTCInPrimary.Value.ToUInt64ForOCX(), GetTimeCodeKind(m_CurrentElemPlaylist.AssetItemPrimaryType.Value)));
                        commandsToSend.Add(new CommandToSend(new DelegateInt32UInt64UInt32(m_PlayerOCX.Clip_SetOut), m_CurrentElemPlaylist.VideoTCOutPrimary.Value.ToUInt64ForOCX(), GetTimeCodeKind(m_CurrentElemPlaylist.AssetItemPrimaryType.Value)));

                        // The cached LSM identifier is cleared and the parent controller is told
                        // the current element changed. Both happen before the commands are queued.
                        m_OldIDLSMEx.Reset(true);
                        m_ParentPlayerControler.CurrentElemPlUpdated();
                    }

                    // One EnqeueCommand call sends the EDL and, when present, the on-air bounds
                    // together and in that order.
                    EnqeueCommand(commandsToSend);
                }
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }

        /// <summary>
        /// Clears the OCX playlist and resets all playlist-related load-management state.
        /// </summary>
        private void PlaylistDeleted()
        {
            try
            {
                List<CommandToSend> commandsToSend = new List<CommandToSend>();

                // The clear is queued, but the state below is reset at once without waiting for
                // the OCX.
                commandsToSend.Add(new CommandToSend(new DelegateVoidVoid(m_PlayerOCX.PL_ClearPlaylist)));

                EnqeueCommand(commandsToSend);

                //Datas
                m_LoadManagement.CurrentAsset.Reset(true);
                m_LoadManagement.CurrentAssetItem.Reset(true);
                // Every element ID is set to -1, which the notice handlers read as no element
                // loaded.
                m_LoadManagement.CurrentElemIDONAIR = -1;
                m_LoadManagement.CurrentElemPlaylist_PlaylistID = -1;
                m_LoadManagement.CurrentElemPlaylistID = -1;
                m_LoadManagement.CurrentPlaylistElem.Reset(true);
                m_LoadManagement.NextElemIDONAIR = -1;
                m_LoadManagement.NextElemPlaylistID = -1;
            }
            catch (Exception excep)
            {
                CLog.Log.AddException(m_LogType, excep);
            }
        }

        #endregion Playlist
    }
}
