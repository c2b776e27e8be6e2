/*
 * Maps clip identifiers (IDLSMEx triples, asset item IDs, playlist element IDs) to each other and
 * to display names. It lists the player channels of each storage, builds the channel,
 * network-train and linked-clip context menus, and works out whether a ShuttlePro or RemoteB
 * remote is bound to this player. Each database method opens its own CIpRemoteDb, releases it with
 * Destroy in a finally block and logs exceptions through CLog. On failure it returns a default
 * (-1, 0, empty string, empty array, false) instead of throwing. Menu and link updates are posted
 * to m_ChannelView through StaticMatrixFunction.DoBeginInvoke rather than called directly, and
 * instance methods forward to static ones so callers without an instance can do the same lookups.
 */
namespace PlayerControler
{
using CLog = Log.CLog;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Threading;
    using System.Windows.Forms;
    using TorvoLinReturnCode.General;
    using RenlaNix;
    using static RenlaNix.CIPRemoteConstants;
    using CIpRemoteDb;
    using IpdDataObject;
    using Log.CLog;
    using MonitoringManager;
    using MetadataII;

    public partial class CPlayerControler : IMonitorable
    {
        #region Indexing

        #region Static

        #region sGetAssetItemIDFromIDLSMEx
        /// <summary>
        /// Returns the AssetItem ID of the online Live asset item whose camera, LsmID and storage
        /// serial match _IDLSMEx, and outputs its AssetID. Both stay -1 when nothing matches, the
        /// first row has a null ID, or any step throws.
        /// </summary>
        public static int sGetAssetItemIDFromIDLSMEx(IDLSMEx _IDLSMEx, out int _AssetID)
        {
            int Result = -1;
            // Set before the try so the out parameter holds -1 even if the constructor or query
            // throws.
            _AssetID = -1;
            CIpRemoteDb lclDBRemote = null;
            List<AssetItem> lclResult;

            try
            {
                // A fresh connection per call; the finally block below is the only place it is
                // released.
                lclDBRemote = new CIpRemoteDb("PlayerControler - GetAssetItemIDFromIDLSMEx", m_LogType);
                // The template AssetItem carries the search values: Online status, Live type and
                // the three parts of _IDLSMEx. SelectFromDB is then called on it. A null _IDLSMEx
                // throws NullReferenceException here, which the catch turns into a -1 result.
                lclResult = new AssetItem()
                {
                    Online = { Value = OnlineStatus.Online },
                    Type = { Value = AssetItemType.Live },
                    Camera = { Value = _IDLSMEx.Camera.Value },
                    LsmID = { Value = _IDLSMEx.LsmID.Value },
                    LsmSerialNum = { Value = _IDLSMEx.LsmSerialNum.Value }
                }.SelectFromDB<AssetItem>(lclDBRemote, true);

                // Only the first returned row is used. A row whose ID is null is treated like no
                // match, so both outputs keep -1.
                if (lclResult.Count > 0 && !lclResult[0].ID.IsNull)
                {
                    Result = lclResult[0].ID.Value;
                    _AssetID = lclResult[0].AssetID.Value;
                }
            }
            catch (System.Exception e)
            {
                // Exceptions are logged and swallowed, so callers must test for -1 rather than
                // catch.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (lclDBRemote != null)
                {
                    // Runs on every path, including after an exception, so the connection opened
                    // above is never left open.
                    lclDBRemote.Destroy();
                    lclDBRemote = null;
                }
            }
            return (Result);
        }
        #endregion

        #region sGetassetItemIDFromElemID
        /// <summary>
		/// permet de récupérer le  AssetItem premettant de charger le clip associé a _PlaylistElemID
		/// </summary>
		/// <param name="_PlaylistElemID">Identifiant de l'élem de la PL</param>
		/// <returns></returns>
        public static int sGetassetItemIDFromElemID(int _PlaylistElemID)
        {
            // -1 is the "not found" value returned for a failed query, a NULL column or a non-int
            // scalar.
            int Result = -1;
            CIpRemoteDb lclDBRemote = null;
            string lSQLRequest;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode sqlResult;
            object lResult = null;

            try
            {
                lclDBRemote = new CIpRemoteDb("PlayerControler - sGetassetItemIDFromElemID", m_LogType);

                // @1 is bound to _PlaylistElemID by the Scalar call below.
                lSQLRequest = "Select AssetItemID from PlaylistElem where ID = @1";
                sqlResult = lclDBRemote.Scalar(ref lResult, lSQLRequest, _PlaylistElemID);

                // Only an OK status reads lResult; any other status leaves Result at -1 without
                // logging.
                if (sqlResult == (int)(TorvoLinReturnCode.General.Default.OK))
                {
                    // A NULL AssetItemID arrives as DBNull and is rejected here, as is a value of
                    // any type other than int, so neither reaches the cast.
                    if (lResult != null && lResult != (object)System.DBNull.Value && lResult is int)
                    {
                        Result = (int)lResult;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (lclDBRemote != null)
                {
                    lclDBRemote.Destroy();
                    lclDBRemote = null;
                }
            }

            return (Result);
        }
        #endregion

        #region sGetCameraID
        /// <summary>
		/// Convert a char camera name in byte camera name
		/// </summary>
		/// <param name="_camera">camera name, caractere</param>
		/// <returns>The number of the camera</returns>
        public static byte sGetCameraID(char _camera)
        {
            try
            {
                // Forwards to CUtilities.GetCameraID. If it throws, the exception is logged and 0
                // is returned, so callers see 0 as the failure value.
                return (CUtilities.GetCameraID(_camera));
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return 0;
        }
        #endregion

        #region sgetPlayerChannels
        /// <summary>
        /// Same as the two-argument overload with no hi-res filter.
        /// </summary>
        public static CLsmInfo[] sgetPlayerChannels(bool _WithControlRight)
        {
            return sgetPlayerChannels(_WithControlRight, false);
        }

        /// <summary>
        /// Returns one CLsmInfo per storage that has online player items the current user may see,
        /// each carrying its player channels. It returns an empty array if the query fails, returns
        /// nothing, or throws.
        /// </summary>
        public static CLsmInfo[] sgetPlayerChannels(bool _WithControlRight, bool _onlyHiResPlayer)
        {
            CIpRemoteDb lclDBRemote = null;
            SqlDataReader dataReader = null;

            try
            {
                lclDBRemote = new CIpRemoteDb("PlayerControler - getPlayerChannels", m_LogType);

                List<CLsmInfo> lResult = new List<CLsmInfo>();
                List<CChannelSummaryInfos> lLastChannels = new List<CChannelSummaryInfos>();
                CChannelSummaryInfos lChannelSummaryInfo;
                CLsmInfo lLsmInfo;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lSqlResult;

                // The user manager supplies a SQL fragment appended with AND. PlayerControlClause
                // is used when control rights are requested, PlayerClause otherwise.
                string lAutho = "";
                //rtn_ShowAllAuth present donc on traite la notion d'autorisation
                if (_WithControlRight)
                {
                    lAutho = UserManager.CUserManager.UserManager.PlayerControlClause;
                }
                else
                {
                    lAutho = UserManager.CUserManager.UserManager.PlayerClause;
                }

                // Joins Player, Storage and PlayerItem. It keeps online items on Ready storages
                // that are neither SDTI-locked nor Reserved. The two state values are written into
                // the text as bytes, while the online status is bound as @1.
                string lSQLRequest = "SELECT PlayerItem.LsmSerialNum, cast(Storage.NumUser as varchar)+'_'+Storage.Name as LsmName, PlayerItem.Num, PlayerItem.Name, Storage.SerialNumber, Player.MSListID, PlayerItem.RollGroupID " +
                                     "FROM Player,Storage, PlayerItem " +
                                     "WHERE Player.ID = PlayerItem.PlayerID and Storage.SerialNumber=PlayerItem.LsmSerialNum " +
                                     "AND PlayerItem.Online=@1 " +
                                     "AND Storage.State = " + Convert.ToByte(StorageState.Ready) + // récupération des lsm en ready
                                     //Don't display in players the locked story
                                     " AND Storage.AccessOnlyViaSDTI=0 " + //Lock with the SDTInterface
                                     "AND Storage.State!=" + Convert.ToByte(StorageState.Reserved) +// Lock for reservation
                                     " AND " + lAutho;
					//Hi-Res Lo-Res
					if (_onlyHiResPlayer)
						lSQLRequest += " and PlayerItem.Mode = " + ((byte)Mode.HiRes);

                // The ORDER BY keeps all rows of one storage next to each other, which the
                // grouping loop below depends on: it starts a new CLsmInfo each time the serial
                // number changes from the previous row.
                lSQLRequest += " ORDER BY Storage.NumUser, Storage.Name, PlayerItem.LsmSerialNum, PlayerItem.Num, PlayerItem.Name";
                lSqlResult = lclDBRemote.Select(ref dataReader, lSQLRequest, (int)OnlineStatus.Online);

                if (lSqlResult == (TorvoLinReturnCode.General.Default.OK))
                {
                    // lLastLsmSN is the serial of the previous row; lCurLSM is the index in
                    // lResult of the storage being filled, -1 before the first row.
                    int lLastLsmSN = -1, lCurLSM = -1;
                    while (dataReader.Read())
                    {
                        // on a changé de lsm
                        if (lLastLsmSN != dataReader.GetInt32(0))
                        {
                            // on ajoute les channels au lsm précédent
                            if (lCurLSM > -1)
                            {
                                // Hands the channels collected for the previous storage to its
                                // entry, then empties the buffer for the next storage.
                                lResult[lCurLSM].Channels = lLastChannels.ToArray();
                                lLastChannels.Clear();
                            }
                            lLsmInfo = new CLsmInfo();
                            lLsmInfo.LsmSerialNum = dataReader.GetInt32(0);
                            lLastLsmSN = lLsmInfo.LsmSerialNum;
                            lLsmInfo.Name = dataReader.GetString(1).Trim();
                            // The name is NumUser + '_' + storage name. A one-digit NumUser puts
                            // '_' at index 1 and gets a leading zero, so "3_Main" becomes
                            // "03_Main" while "12_Main" is unchanged.
                            if ((lLsmInfo.Name[1]) == '_')
                            {
                                lLsmInfo.Name = "0" + lLsmInfo.Name;
                            }
                            // The SerialNumber column is read as Int32 and cast to UInt32; in C#'s
                            // default unchecked context a negative value wraps instead of
                            // throwing.
                            lLsmInfo.RoutageMachineNum = (UInt32)((Int32)(dataReader.GetInt32(4)));
                            lResult.Add(lLsmInfo);
                            ++lCurLSM;
                        }
                        // Every row, including the one that opened a new storage, becomes one
                        // player channel of the storage at lCurLSM.
                        lChannelSummaryInfo = new CChannelSummaryInfos();
                        lChannelSummaryInfo.LsmSerialNum = lResult[lCurLSM].LsmSerialNum;
                        lChannelSummaryInfo.Num = dataReader.GetByte(2);
                        lChannelSummaryInfo.Type = LsmChannelType.Player;
                        // MSListID and RollGroupID are nullable columns; for NULL they keep
                        // whatever default CChannelSummaryInfos gives them.
                        if (!dataReader.IsDBNull(5))
                        {
                            lChannelSummaryInfo.MSListID = dataReader.GetInt32(5);
                        }
                        lChannelSummaryInfo.ChannelName = dataReader.GetString(3).Trim();
                        if (!dataReader.IsDBNull(6))
                        {
                            lChannelSummaryInfo.RollGroupID = dataReader.GetByte(6);
                        }
                        lLastChannels.Add(lChannelSummaryInfo);
                    }
                    // The last storage never sees a serial change, so its channels are attached
                    // here. With zero rows lCurLSM stays -1 and an empty array is returned.
                    if (lCurLSM > -1)
                    {
                        lResult[lCurLSM].Channels = lLastChannels.ToArray();
                    }
                    dataReader.Close();
                    dataReader = null;
                }

                // When the Select status is not OK the reader is skipped and this returns an empty
                // array.
                return (lResult.ToArray());
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;

                }
                if (lclDBRemote != null)
                {
                    lclDBRemote.Destroy();
                    lclDBRemote = null;
                }
            }

            // Reached only after an exception was caught and logged.
            return (new CLsmInfo[0]);

        }
        #endregion

        #endregion

        /// <summary>
        /// Returns the display name of the online asset item identified by serial, camera and
        /// LsmID. It returns an empty string for a null or non-positive serial, no connection, no
        /// row, a failed query or an exception.
        /// </summary>
        private string GetClipName(IDLSMEx _clipID)
        {
            string lclRes = "";
            string lSQLRequest;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lSqlResult;
            SqlDataReader dataReader = null;
            CIpRemoteDb lclDBRemote = null;


            try
            {
                lclDBRemote = new CIpRemoteDb("PlayerControler - GetClipName", m_LogType);
                // The connection is opened before this test, so invalid input still costs a
                // connect and Destroy.
                if (_clipID != null && _clipID.LsmSerialNum.Value > 0)
                {
                    if (lclDBRemote.Status == ((int)CIpRemoteDb.EnumStatus.CONNECTED))
                    {
                        lSQLRequest = "select AssetItem.Name, Storage.Name, Storage.NumUser from AssetItem,Storage where Storage.SerialNumber = AssetItem.LsmSerialNum AND AssetItem.LsmSerialNum=@1 and AssetItem.Camera=@2 and AssetItem.LsmID=@3 AND AssetItem.Online=@4";
                        lSqlResult = lclDBRemote.Select(ref dataReader, lSQLRequest, _clipID.LsmSerialNum.Value, _clipID.Camera.Value, _clipID.LsmID.Value, (int)OnlineStatus.Online);

                        if (lSqlResult == (TorvoLinReturnCode.General.Default.OK))
                        {
                            if (dataReader.Read())
                            {
                                lclRes = dataReader.GetString(0).Trim();
                                // A live clip (LsmID 0) with a blank name gets a generated one.
                                // For example, NumUser 3, storage "Main " and a camera whose ID is
                                // 2 give "03_Main_REC2".
                                if (lclRes.Length == 0 && _clipID.LsmID.Value == 0) //clip de live
                                {
                                    lclRes = dataReader.GetByte(2).ToString("00") + "_" + dataReader.GetString(1).Trim() + "_REC" + (this.GetCameraID(_clipID.Camera.Value)).ToString();
                                }
                            }
                            // Only the first row is read; further matches are ignored.
                            dataReader.Close();
                            dataReader = null;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
                if (lclDBRemote != null)
                {
                    lclDBRemote.Destroy();
                    lclDBRemote = null;
                }
            }
            return (lclRes);
        }


        /// <summary>
        /// Same naming rules as the IDLSMEx overload, but the asset item is found by its ID, and
        /// LsmId and Camera come from the row itself.
        /// </summary>
        private string GetClipName(int _IPClipID)
        {
            string lclRes = "";
            string lSQLRequest;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lSqlResult;
            SqlDataReader dataReader = null;
            CIpRemoteDb lclDBRemote = null;


            try
            {
                lclDBRemote = new CIpRemoteDb("PlayerControler - GetClipName", m_LogType);
                if (_IPClipID > 0)
                {
                    if (lclDBRemote.Status == ((int)CIpRemoteDb.EnumStatus.CONNECTED))
                    {
                        lSQLRequest = "select AssetItem.Name, Storage.Name, Storage.NumUser, AssetItem.LsmId, AssetItem.Camera from AssetItem,Storage where Storage.SerialNumber = AssetItem.LsmSerialNum AND AssetItem.ID=@1 AND AssetItem.Online=@2";
                        lSqlResult = lclDBRemote.Select(ref dataReader, lSQLRequest, _IPClipID, (int)OnlineStatus.Online);

                        if (lSqlResult == (TorvoLinReturnCode.General.Default.OK))
                        {
                            if (dataReader.Read())
                            {
                                lclRes = dataReader.GetString(0).Trim();
                                // Column 3 must be a smallint for GetInt16. As in the other
                                // overload, a blank name on an LsmId of 0 gets the generated REC
                                // name.
                                if (lclRes.Length == 0 && dataReader.GetInt16(3) == 0) //clip de live
                                {
                                    // The first character of the trimmed-free Camera column is
                                    // passed to GetCameraID; an empty Camera string would throw
                                    // and the method would return the blank name read above.
                                    lclRes = dataReader.GetByte(2).ToString("00") + "_" + dataReader.GetString(1).Trim() + "_REC" + (this.GetCameraID(dataReader.GetString(4)[0])).ToString();
                                }
                            }
                            dataReader.Close();
                            dataReader = null;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
                if (lclDBRemote != null)
                {
                    lclDBRemote.Destroy();
                    lclDBRemote = null;
                }
            }
            return (lclRes);
        }

        /// <summary>
        /// Renvoi un IDLSMEx à partir d'un ipclip
        /// </summary>
        /// <param name="_IPClipID">clip à récupére</param>
        /// <returns>IDLSMEx, vide en cas d'erreur</returns>
        public IDLSMEx GetClipCIDLSMEx(int _IPClipID)
        {
            IDLSMEx lClip = new IDLSMEx();
            CIpRemoteDb lclDBRemote = null;

            try
            {
                // This connection is used only for its Status test; the Clip is loaded through its
                // own LoadFromDBEx call.
                lclDBRemote = new CIpRemoteDb("PlayerControler - GetClipCIDLSMEx", m_LogType);

                if (_IPClipID > 0)
                {
                    Clip lMyClip = new Clip();
                    lMyClip.IPClipID.Value = _IPClipID;
                    if (lclDBRemote.Status == ((int)CIpRemoteDb.EnumStatus.CONNECTED) &&
                        lMyClip.LoadFromDBEx(false))
                    {
                        // The Convert calls can throw on out-of-range values; the exception is
                        // logged and the partly filled lClip is still returned.
                        lClip.LsmSerialNum.Value = Convert.ToInt32(lMyClip.LsmSerialNum.Value);
                        lClip.LsmID.Value = Convert.ToInt16(lMyClip.LsmID.Value);
                        lClip.Camera.Value = Convert.ToChar(lMyClip.Camera.Value);
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (lclDBRemote != null)
                {
                    lclDBRemote.Destroy();
                    lclDBRemote = null;
                }
            }
            return (lClip);
        }

        /// <summary>
        /// Retourne l'assetitemID correspondant
        /// </summary>
        /// <param name="_IDLSMEx">lsm id a récupérer</param>
        /// <returns>articleItemID</returns>
        public int GetAssetItemIDFromIDLSMEx(IDLSMEx _IDLSMEx, out int _AssetID)
        {
            _AssetID = -1;
            try
            {
                return (sGetAssetItemIDFromIDLSMEx(_IDLSMEx, out _AssetID));
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return (-1);
        }

        /// <summary>
		/// Convert a char camera name in byte camera name
		/// </summary>
		/// <param name="_camera">camera name, caractere</param>
		/// <returns>The number of the camera</returns>
        public byte GetCameraID(char _camera)
        {
            return (sGetCameraID(_camera));
        }

        #region GetCurrentInfoPlay
        /// <summary>
        /// Returns the player's InfoPlayer only while m_IsLinkedToPGM is true; otherwise, or on
        /// error, null.
        /// </summary>
        private InfoPlayer GetCurrentInfoPlay()
        {
            try
            {
                if (this.m_IsLinkedToPGM)
                {
                    return this.m_Player.InfoPlayer;
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return null;
        }
        #endregion

        #region GetCurrentInfoPlaySpeed

        /// <summary>
        /// Get the speed of the player
        /// </summary>
        /// <returns></returns>
        public int GetCurrentInfoPlaySpeed()
        {
            try
            {
                if (this.m_IsLinkedToPGM)
                {
                    if (this.m_Player.InfoPlayer != null)
                        return this.m_Player.InfoPlayer.SpeedN;
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return 0;
        }
        #endregion

        #region IsShuttlePro
        /// <summary>
        /// Decides whether the active remote, when it is a ShuttlePro, drives this player. It sets
        /// m_IsLinkToShuttlePro and posts the result to the view's ShuttlePro handler.
        /// </summary>
        private void GetShuttlePro()
        {
            int lclPlayerLSM;
            byte lclPlayerMachineID;
            ShuttlePro.ShuttleProCommand lclShCmd = null;

            try
            {
                // With no matrix or no remote, neither the flag nor the view is touched, so the
                // previous link state stays.
                if (StaticMatrixFunction.matrix != null && StaticMatrixFunction.matrix.GetRemote() != null)
                {
                    IRemoteConfig lclRemote = StaticMatrixFunction.matrix.GetRemote();
                    lclPlayerLSM = lclRemote.SerialNum;
                    lclPlayerMachineID = lclRemote.Player;
                    if (lclRemote is ShuttlePro.CShuttlePro)
                    {
                        lclShCmd = ((ShuttlePro.CShuttlePro)lclRemote).ShuttleProCommandOCX;
                    }

                    // Lo-res case: linked when the remote's command object equals the one the
                    // player reports. The PlayerOCX cast runs only when both earlier tests pass,
                    // thanks to && short-circuiting; if m_Player is not a PlayerOCX it throws and
                    // the catch logs it.
                    if (IsLoResPlayer && lclShCmd != null &&
                    lclShCmd == ((Player.PlayerOCX)this.m_Player).GetShuttleProCommand())
                    {
                        this.m_IsLinkToShuttlePro = true;
                        StaticMatrixFunction.DoBeginInvoke(new DelegateShuttlePro(this.m_ChannelView.ShuttlePro), (Object)true);
                    }
                    else if (lclPlayerLSM == this.m_Player.ChannelInfo.LsmSerialNumber &&
                            lclPlayerMachineID == this.m_Player.PlayerChannelNumber)
                    {
						// Reached when the remote's serial and player number match this channel.
						// Linking also needs non-zero PlayerMachineID and PlayerChannelNumber, and
						// then hands the view's metadata controller to the remote's
						// PlayerControler.
						if (this.m_Player.PlayerMachineID != 0 && this.m_Player.PlayerChannelNumber != 0)
						{
							ShuttlePro.CShuttlePro shuttle = lclRemote as ShuttlePro.CShuttlePro;
							IMetadataControllerProvider channel = m_ChannelView as IMetadataControllerProvider;
							if (shuttle != null && channel != null)
								shuttle.PlayerControler.MetadataController = channel.MetadataController;
                            this.m_IsLinkToShuttlePro = true;
                            StaticMatrixFunction.DoBeginInvoke(new DelegateShuttlePro(this.m_ChannelView.ShuttlePro), (Object)true);
                        }
                        else
                        {
							// Match found but an ID is zero: the remote's metadata controller is
							// cleared so it no longer points at this view, and the link is turned
							// off.
							ShuttlePro.CShuttlePro shuttle = lclRemote as ShuttlePro.CShuttlePro;
							if (shuttle != null)
								shuttle.PlayerControler.MetadataController = null;
                            this.m_IsLinkToShuttlePro = false;
                            StaticMatrixFunction.DoBeginInvoke(new DelegateShuttlePro(this.m_ChannelView.ShuttlePro), (Object)false);
                        }
                    }
                    else
                    {
                        // The remote targets another player, so this controller reports itself
                        // unlinked.
                        this.m_IsLinkToShuttlePro = false;
                        StaticMatrixFunction.DoBeginInvoke(new DelegateShuttlePro(this.m_ChannelView.ShuttlePro), (Object)false);
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region IsRemoteB
        /// <summary>
        /// Same decision as GetShuttlePro, but for the first CRemoteB in the matrix's remote list;
        /// it sets m_IsLinkedToRemoteB and refreshes the view through the ShuttlePro delegate.
        /// </summary>
        private void GetRemoteB()
        {
            // Defaults used when no RemoteB is found or it is not linked to a channel; they only
            // match a player with serial 0 and channel number 255.
            int lclPlayerLSM = 0;
            byte lclPlayerMachineID = 255;
            RemoteBInterface.RemoteBCommand lclRBCmd = null;

            try
            {
                IRemoteConfig lclfound = null;
                //retrouve le player du RemoteB HW
                if (StaticMatrixFunction.matrix != null)
                {
                    // GetRemoteList is called again on each pass; the loop stops at the first
                    // CRemoteB.
                    for (int i = 0; i < StaticMatrixFunction.matrix.GetRemoteList().Count; i++)
                    {
                        if (StaticMatrixFunction.matrix.GetRemoteList()[i] is RemoteBInterface.CRemoteB)
                        {
                            lclfound = StaticMatrixFunction.matrix.GetRemoteList()[i];
                            break;
                        }
                    }
                    // lclfound is null when the list holds no RemoteB; the defaults above are then
                    // kept and the link state is cleared below.
                    if (lclfound != null && lclfound.IsLinkedToChannel())
                    {
                        // Serial and player number are taken only while the remote reports a
                        // channel link, so an unlinked RemoteB keeps the defaults.
                        lclPlayerLSM = lclfound.SerialNum;
                        lclPlayerMachineID = lclfound.Player;
                    }

                    // lclfound is either a CRemoteB or null here, so this only skips the null
                    // case.
                    if (lclfound is RemoteBInterface.CRemoteB)
                    {
                        lclRBCmd = ((RemoteBInterface.CRemoteB)lclfound).RemoteBCommandOCX;
                    }


                    // Lo-res case, matched on the RemoteB command object as in GetShuttlePro; the
                    // PlayerOCX cast is reached only when the first two tests hold.
                    if (IsLoResPlayer && lclRBCmd != null &&
                    lclRBCmd == ((Player.PlayerOCX)this.m_Player).GetRemoteBCommand())
                    {
                        this.m_IsLinkedToRemoteB = true;
                        StaticMatrixFunction.DoBeginInvoke(new DelegateShuttlePro(this.m_ChannelView.ShuttlePro), (Object)true); //permet de rafraichir le bouton Link Player 
                    }
                    else if (lclPlayerLSM == this.m_Player.ChannelInfo.LsmSerialNumber &&
                            lclPlayerMachineID == this.m_Player.PlayerChannelNumber)
                    {
						// Serial and number match: linking needs both IDs non-zero, and then the
						// view's metadata controller is passed to the RemoteB's PlayerControler.
						if (this.m_Player.PlayerMachineID != 0 && this.m_Player.PlayerChannelNumber != 0)
						{
							RemoteBInterface.CRemoteB remoteb = lclfound as RemoteBInterface.CRemoteB;
							IMetadataControllerProvider channel = m_ChannelView as IMetadataControllerProvider;
							if (remoteb != null && channel != null)
                                remoteb.PlayerControler.MetadataController = channel.MetadataController;
                            this.m_IsLinkedToRemoteB = true;
                            StaticMatrixFunction.DoBeginInvoke(new DelegateShuttlePro(this.m_ChannelView.ShuttlePro), (Object)true); //permet de rafraichir le bouton Link Player 
                        }
                        else
                        {
							// Match with a zero ID: the RemoteB's metadata controller is cleared
							// before the link is turned off.
							RemoteBInterface.CRemoteB remoteb = lclfound as RemoteBInterface.CRemoteB;
							if (remoteb != null)
                                remoteb.PlayerControler.MetadataController = null;
                            this.m_IsLinkedToRemoteB = false;
                            StaticMatrixFunction.DoBeginInvoke(new DelegateShuttlePro(this.m_ChannelView.ShuttlePro), (Object)false); //permet de rafraichir le bouton Link Player 
                        }
                    }
                    else
                    {
                        // No match, which also covers the no-RemoteB case noted above.
                        this.m_IsLinkedToRemoteB = false;
                        StaticMatrixFunction.DoBeginInvoke(new DelegateShuttlePro(this.m_ChannelView.ShuttlePro), (Object)false); //permet de rafraichir le bouton Link Player 
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region BuildPopUp
        /// <summary>
        /// Construction des menus contextuels ChannelMenu et PopupTrain
        /// </summary>
        /// <param name="_live">true si live</param>
        /// <returns></returns>
        private bool BuildChannelsMenu(bool _live)
        {
            int current_train = 0;
            int current_network_train;
            string lclTrainName;
            string lclLongTrainName;
            string lclChannelName;

            bool lclRes = false;
            string lSQLRequest;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lSqlResult;
            CIpRemoteDb lclDBRemote = null;

            SqlDataReader dataReader = null;

            try
            {
                lclDBRemote = new CIpRemoteDb("PlayerControler - BuildChannelsMenu", m_LogType);
                // The clear is queued before any item, so the view drops old entries before the
                // new ones are posted.
                StaticMatrixFunction.DoBeginInvoke(new DelegateClearAllPopupTrain(this.m_ChannelView.ClearAllPopupTrain));

                if (lclDBRemote.Status == ((int)CIpRemoteDb.EnumStatus.CONNECTED))
                {
                    //recuperation de la liste des chanels disponibles pour le player
                    lSQLRequest = "select AssetItem.LsmSerialNum,MediaItem.Name,AssetItem.Camera,AssetItem.Name ";
                    lSQLRequest += "from AssetItem,MediaItem ";
                    lSQLRequest += "where AssetItem.LsmSerialNum = MediaItem.LsmSerialNum and ";
                    lSQLRequest += "AssetItem.MediaItemID = MediaItem.ID and ";
                    lSQLRequest += "AssetItem.Online=@1 and AssetItem.LsmSerialNum=@2 and AssetItem.Type=@3 and AssetItem.LsmId = 0 "; //on prend que les channels
                    lSQLRequest += " AND " + UserManager.CUserManager.UserManager.AssetItemClause; 
                    lSQLRequest += " order by AssetItem.LsmSerialNum,AssetItem.Camera";

                    // Binds online status, the current channel's storage serial and the Live type
                    // to @1, @2 and @3.
                    lSqlResult = lclDBRemote.Select(ref dataReader, lSQLRequest, OnlineStatus.Online, this.CurrentChannelInfo.LsmSerialNumber, AssetItemType.Live);

                    if (lSqlResult == (TorvoLinReturnCode.General.Default.OK))
                    {
                        current_train = 0;
                        while (dataReader.Read())
                        {
                            lclTrainName = dataReader.GetString(1);
                            string strTrainCamera = dataReader.GetString(2);
                            lclChannelName = dataReader.GetString(3);
                            lclTrainName = lclTrainName.Trim();
                            strTrainCamera = strTrainCamera.Trim();
                            lclChannelName = lclChannelName.Trim();

                            // Menu text is "Train (Channel)", while chanInfos keeps the parts
                            // separately for the action taken when the item is chosen.
                            lclLongTrainName = lclTrainName + " (" + lclChannelName + ")";
                            CChannelInfos chanInfos = new CChannelInfos();
                            chanInfos.DefaultName = lclTrainName;
                            chanInfos.PlayerLiveTrainCamera = strTrainCamera;
                            chanInfos.PlayerLiveTrainLsmSN = dataReader.GetInt32(0);
                            chanInfos.ChannelName = lclChannelName;


                            // One top-level entry per local channel, at position current_train.
                            StaticMatrixFunction.DoBeginInvoke(new DelegatePopupTrain(this.m_ChannelView.PopupTrain), chanInfos, lclLongTrainName, current_train);
                            lclRes = true;
                            current_train++;
                        }
                        dataReader.Close();
                        dataReader = null;
                    }
                    else
                    {
                        // A failed first query is only logged; the network query below still runs.
                        CLog.Log.AddError(m_LogType, "frmVDR : BuildChannelsMenu : Error in ipRemoteDB.FreeSelect(" + lSQLRequest + ") Error : " + lSqlResult.ToString());
                    }


                    // These locals are bound in order to @1, @2 and @4, with the current storage
                    // serial as @3 to exclude the local storage.
                    int Online = 1;
                    int NUSerOnline = 0;
                    int AssetAccesPublic = 1;

                    //recupération des clip de rec online non null et qui ne sont pas du lsm
                    lSQLRequest = "select AssetItem.LsmSerialNum,AssetItem.LsmID,AssetItem.Camera,AssetItem.Name,Storage.NumUser,Storage.Name,Storage.SerialNumber ";
                    lSQLRequest += "FROM AssetItem JOIN Storage ON AssetItem.LsmSerialNum = Storage.SerialNumber where"; 
                    lSQLRequest += " AssetItem.LsmID = 0 AND AssetItem.Online = @1 ";
                    lSQLRequest += " and Storage.State <> @2";
                    lSQLRequest += " and AssetItem.LsmSerialNum <> @3";
                    lSQLRequest += " and AssetItem.Type = @4";
                    lSQLRequest += " AND " + UserManager.CUserManager.UserManager.AssetItemClause;
                    lSQLRequest += " order by Storage.NumUser,AssetItem.Camera";
                  


                    // Serial of the previous row, used to spot the first row of each storage; -1
                    // so the first row always starts a group.
                    int CurrentLSM = -1;
                    lSqlResult = lclDBRemote.Select(ref dataReader, lSQLRequest, Online, NUSerOnline, this.CurrentChannelInfo.LsmSerialNumber, AssetAccesPublic);

                    if (lSqlResult == (TorvoLinReturnCode.General.Default.OK))
                    {
                        current_network_train = 0;
                        string lLastLSMName = "";
                        while (dataReader.Read())
                        {
                            int LSMSerialNum = dataReader.GetInt32(0);
                            string lclClip = dataReader.GetString(2);
                            string strClipName = dataReader.GetString(3);
                            byte NumUser = dataReader.GetByte(4);
                            string strUserName = dataReader.GetString(5);
                            // Two-digit NumUser plus trimmed storage name, for example NumUser 5
                            // and "Studio " give "05_Studio".
                            string strLSMName = NumUser.ToString("00")+"_"+strUserName.Trim();

                            //tous les clips de rec des differents storages sont dans la meme liste
                            //est t on arrive sur un autre lsm (pour le premier niveau de train)
                            lclClip = lclClip.Trim();
                            strClipName = strClipName.Trim();
                            // With camera ID 1 the train is "05_Studio_REC_1"; the long name adds
                            // " (clip name)" only when the item's name is not blank.
                            lclTrainName = strLSMName + "_REC_" + this.GetCameraID(lclClip[0]).ToString();
                            lclLongTrainName = lclTrainName;
                            if (strClipName.Length > 0)
                            {
                                lclLongTrainName = lclLongTrainName + " (" + strClipName + ")";
                            }
                            CChannelInfos chanInfos = new CChannelInfos();
                            chanInfos.DefaultName = lclTrainName;
                            chanInfos.PlayerLiveTrainCamera = lclClip;
                            chanInfos.PlayerLiveTrainLsmSN = LSMSerialNum;
                            chanInfos.ChannelName = strClipName;

                            // First row of a new storage: a parent entry labelled with the
                            // untrimmed storage name is added at current_train and the sub-item
                            // index restarts at 0.
                            if (CurrentLSM != LSMSerialNum)
                            {
                                current_network_train = 0;
                                lLastLSMName = NumUser.ToString("00") + "_" + strUserName;
                                StaticMatrixFunction.DoBeginInvoke(new DelegatePopupTrain(this.m_ChannelView.PopupTrain), chanInfos, lLastLSMName, current_train);
                                current_train++;
                                CurrentLSM = LSMSerialNum;
                            }

                            // Each row becomes a sub-item under parent current_train - 1, the
                            // storage entry created most recently.
                            StaticMatrixFunction.DoBeginInvoke(new DelegatePopupNetworkTrain(this.m_ChannelView.PopupNetworkTrain), chanInfos, lclLongTrainName, current_network_train, current_train - 1);


                            current_network_train++;
                            lclRes = true;
                        }
                        dataReader.Close();
                        dataReader = null;
                    }
                    else
                    {
                        CLog.Log.AddError(m_LogType, "frmVDR : BuildChannelsMenu : Error in ipRemoteDB.FreeSelect(" + lSQLRequest + ") Error : " + lSqlResult.ToString());
                    }


                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                // An exception makes the result false even if some entries were already posted to
                // the view.
                lclRes = false;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
                if (lclDBRemote != null)
                {
                    lclDBRemote.Destroy();
                    lclDBRemote = null;
                }
            }
            return (lclRes);

        }

        /// <summary>
        /// Construction du contextual menu clip linké
        /// </summary>
        /// <returns></returns>
        private bool BuildLinkedClipMenu()
        {
            bool lclRes = false;
            string lSQLRequest;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lSqlResult;
            CIpRemoteDb lclDBRemote = null;
            SqlDataReader dataReader = null;
            int current_train;
            try
            {
                lclDBRemote = new CIpRemoteDb("PlayerControler - BuildLinkedClipMenu", m_LogType);
                // The linked-clip list is cleared even when nothing is added afterwards, so a live
                // clip or missing InfoPlayer leaves it empty.
                StaticMatrixFunction.DoBeginInvoke(new DelegateClearAllPopupTrain(this.m_ChannelView.ClearAllPopupLinkedClip));

                InfoPlayer lInfoPlayer = this.m_Player.InfoPlayer;
                // Runs only for a loaded non-live clip (LsmID above 0) on a connected database.
                if ((lInfoPlayer != null) &&
                    ((Int16)(lInfoPlayer.IdClip.Value.LsmID.Value) > 0) &&
                    (lclDBRemote.Status == ((int)CIpRemoteDb.EnumStatus.CONNECTED)))
                {
                    lSQLRequest = "select AssetItem.LsmSerialNum,AssetItem.LsmID,AssetItem.Camera,AssetItem.Name,Storage.NumUser ";
                    lSQLRequest += "from AssetItem,Asset,Storage where Asset.ID = AssetItem.AssetID AND ";
                    lSQLRequest += "Asset.MSListID in ";
                    // The current asset item ID and online status are written into the SQL text;
                    // the subquery finds the MSList of the current item.
                    lSQLRequest += "(SELECT MSListID FROM Asset,AssetItem WHERE AssetItem.ID = " + this.CurrentAssetItem.ID.Value;
                    lSQLRequest += " AND Asset.ID = AssetItem.AssetID) ";
                    lSQLRequest += " AND Storage.SerialNumber = AssetItem.LsmSerialNum";
                    lSQLRequest += " AND AssetItem.Online = " + (int)RenlaNix.CIPRemoteConstants.OnlineStatus.Online + " AND Asset.MSListID IS NOT NULL";
                    lSQLRequest += " AND " + UserManager.CUserManager.UserManager.AssetItemClause; 
                    lSQLRequest += " ORDER BY Asset.MSListPos";

                    lSqlResult = lclDBRemote.Select(ref dataReader, lSQLRequest );

                    if (lSqlResult == (TorvoLinReturnCode.General.Default.OK))
                    {
                        current_train = 0;
                        while (dataReader.Read())
                        {
                            IDLSMEx lLink = new IDLSMEx();
                            lLink.LsmSerialNum.Value = dataReader.GetInt32(0);
                            lLink.LsmID.Value = dataReader.GetInt16(1);
                            lLink.Camera.Value = dataReader.GetString(2).Trim()[0];
                            string lclClipName = dataReader.GetString(3).Trim();
                            Int16 lNumUser = (Int16)(dataReader.GetByte(4));
                            // Label is the LsmID field's text, the camera, "/", and two-digit
                            // NumUser; " - name" follows when the name is not blank.
                            string lclLongTrainName = lLink.LsmID.ToString() + lLink.Camera + "/" + lNumUser.ToString("00");
                            if (lclClipName.Length > 0)
                            {
                                lclLongTrainName = lclLongTrainName + " - " + lclClipName;
                            }

                            // lLink carries serial, LsmID and camera so the chosen entry can
                            // identify its clip.
                            StaticMatrixFunction.DoBeginInvoke(new DelegatePopupLinkedClip(this.m_ChannelView.PopupLinkedClip), lLink, lclLongTrainName, current_train);
                            current_train++;
                            lclRes = true;
                        }
                        dataReader.Close();
                        dataReader = null;

                    }
                    else
                    {
                        // A failed query is logged and leaves the result false.
                        CLog.Log.AddError(m_LogType, "frmVDR : BuildLinkedClipMenu , Error in ipRemoteDB" + lclDBRemote + ".FreeSelect(" + lSQLRequest + ") Error : " + lSqlResult.ToString());
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                lclRes = false;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
                if (lclDBRemote != null)
                {
                    lclDBRemote.Destroy();
                    lclDBRemote = null;
                }
            }
            return (lclRes);
        }
        #endregion

        #endregion

        #region Internal methods
        /// <summary>
        /// Synchronous counterpart of DoBeginInvoke that logs exceptions instead of letting them
        /// reach the caller.
        /// </summary>
        private void doInvoke(Delegate _Delegate, params object[] _pParameters)
        {
            try
            {
                StaticMatrixFunction.DoInvoke(_Delegate, _pParameters);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Stores the dialog answer in m_DialogResult for code that reads it after the dialog
        /// closes.
        /// </summary>
        public void DialoResultReceived(bool _Result)
        {
            try
            {
                this.m_DialogResult = _Result;
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }
        #endregion

        #region Public methods
        /// <summary>
        /// Current channels without control right access
        /// </summary>
        /// <returns>array of CLsmInfos</returns>
        public CLsmInfo[] getPlayerChannels()
        {
            try
            {
                return (getPlayerChannels(false));
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return (new CLsmInfo[0]);
        }

        /// <summary>
        /// Forwards both filters to the static query; errors give an empty array.
        /// </summary>
        public CLsmInfo[] getPlayerChannels(bool _WithControlRight, bool _onlyHiResPlayer)
        {
            try
            {
                return (sgetPlayerChannels(_WithControlRight, _onlyHiResPlayer));
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return (new CLsmInfo[0]);
        }

        /// <summary>
        /// Récupère la liste des channels
        /// </summary>
        /// <param name="_WithControlRight">get control right</param> 
        /// <returns>liste des lsmInfo</returns>
        public CLsmInfo[] getPlayerChannels(bool _WithControlRight)
        {
            try
            {
                return (sgetPlayerChannels(_WithControlRight));
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return (new CLsmInfo[0]);
        }
        #endregion
    }
}
