/*
 * Reads storage, channel, asset item and playlist element data from the IP remote database for the
 * player controller, and asks the user to confirm some fill/key combinations before a preload.
 * Most database methods create their own CIpRemoteDb, run one query and read the rows. In finally
 * they close any reader still open and call Destroy on the connection. Exceptions are logged
 * through CLog instead of thrown, and the methods then return a fallback such as an empty array,
 * -1, null, false, uint.MaxValue or the LTC primary type. The channel queries fold rows into one
 * CLsmInfo per storage serial number, and the asset item lookups narrow several candidate rows to
 * one ID, mostly by preferring the current channel's storage. Some instance methods forward to
 * static counterparts and fill in the current channel's state.
 */
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using RenlaNix;
using Log;

using MonitoringManager;
using System.Data;
using IpdDataObject;
using JallaDex;

namespace PlayerControler
{
    public partial class CPlayerControler:IMonitorable
    {
        #region GET LIST INFOS

        /// <summary>
        /// Lists the online player channels of storage units that are up and not restricted to SDTI
        /// access, limited by the user's player clause. Each storage unit becomes one CLsmInfo
        /// whose Channels array holds its player channels.
        /// </summary>
        public RenlaNix.CLsmInfo[] getGangedPlayerChannels()
        {
            // Declared outside the try so the finally block can close the reader and destroy the
            // connection on every exit path, including the early return inside the try.
            CIpRemoteDb.CIpRemoteDb loCIpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader loReader = null;

            try
            {
                loCIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("PlayerControler - getGangedPlayerChannels", m_LogType);

                System.Collections.Generic.List<RenlaNix.CLsmInfo> loLsmInfo = new System.Collections.Generic.List<RenlaNix.CLsmInfo>();
                System.Collections.Generic.List<RenlaNix.CChannelSummaryInfos> loListInfo = new System.Collections.Generic.List<RenlaNix.CChannelSummaryInfos>();

                RenlaNix.CChannelSummaryInfos loChannelInfo;
                RenlaNix.CLsmInfo loLsmInfo2;

                // LsmName joins NumUser and Name with an underscore, so NumUser 3 and Name "EVS"
                // give "3_EVS". An MSListID of -1 on the current channel drops the MSListID
                // filter. The ORDER BY keeps the rows of one storage serial next to each other,
                // and the grouping below depends on that.
                string lStrSql = "SELECT PlayerItem.LsmSerialNum, cast(Storage.NumUser as varchar)+'_'+Storage.Name as LsmName, PlayerItem.Num, PlayerItem.Name FROM Player,PlayerItem,Storage WHERE Player.ID = PlayerItem.PlayerID and Storage.SerialNumber=PlayerItem.LsmSerialNum AND PlayerItem.Online =" + Convert.ToByte(RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE) + " AND Storage.State =" + Convert.ToByte(RenlaNix.CIPRemoteConstants.StorageState.ID_SS_UP) + ((CurrentChannelInfo.MSListID == -1) ? " " : (" AND Player.MSListID=" + CurrentChannelInfo.MSListID)) + " AND Storage.AccessOnlyViaSDTI=0 AND " + UserManager.CUserManager.UserManager.PlayerControlClause + " ORDER BY Storage.NumUser, Storage.Name, PlayerItem.LsmSerialNum, PlayerItem.Num, PlayerItem.Name";

                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode = loCIpRemoteDb.Select(ref loReader, lStrSql, 1);
                // On any code other than OK the loop is skipped and an empty array is returned.
                if (lCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // lInt32LsmSerialNum is the serial of the group being filled, and lnIndex is
                    // the position of that group in loLsmInfo. A value of -1 means no group has
                    // been started yet.
                    int lInt32LsmSerialNum = -1;
                    int lnIndex = -1;
                    while (loReader.Read())
                    {
                        // A change of serial starts a new group. For rows (serial 10, ch 1), (10,
                        // ch 2) and (20, ch 1), the first row creates group 0 and the second adds
                        // to it. The third row flushes [ch 1, ch 2] into group 0 and opens group
                        // 1.
                        if (lInt32LsmSerialNum != loReader.GetInt32(0))
                        {
                            // Stores the finished group's channels. ToArray copies the list, so
                            // clearing it afterwards for reuse leaves the stored array intact.
                            if (lnIndex > -1)
                            {
                                loLsmInfo[lnIndex].Channels = loListInfo.ToArray();
                                loListInfo.Clear();
                            }

                            loLsmInfo2 = new RenlaNix.CLsmInfo();
                            loLsmInfo2.LsmSerialNum = loReader.GetInt32(0);
                            lInt32LsmSerialNum = loLsmInfo2.LsmSerialNum;
                            loLsmInfo2.Name = loReader.GetString(1).Trim();
                            loLsmInfo.Add(loLsmInfo2);
                            lnIndex += 1;
                        }

                        loChannelInfo = new RenlaNix.CChannelSummaryInfos();
                        // Every channel takes its serial from the group it belongs to, which is
                        // always the last one added.
                        loChannelInfo.LsmSerialNum = loLsmInfo[lnIndex].LsmSerialNum;
                        loChannelInfo.Num = loReader.GetByte(2);
                        loChannelInfo.Type = RenlaNix.CIPRemoteConstants.LsmChannelType.Player;
                        loChannelInfo.ChannelName = loReader.GetString(3).Trim();

                        loListInfo.Add(loChannelInfo);
                    }
                    // The last group has no following serial change to flush it, so its channels
                    // are stored here. With no rows lnIndex stays -1 and nothing is stored.
                    if (lnIndex > -1)
                    {
                        loLsmInfo[lnIndex].Channels = loListInfo.ToArray();
                    }
                    // Closing and nulling the reader here keeps the finally block from closing it
                    // a second time.
                    loReader.Close();
                    loReader = null;
                }

                return loLsmInfo.ToArray();
            }
            catch (Exception ex)
            {
               // After logging, control falls through to the empty-array return, so callers get an
               // empty array and never null.
               Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (loReader != null)
                {
                    loReader.Close();
                    loReader = null;
                }

                if (loCIpRemoteDb != null)
                {
                    loCIpRemoteDb.Destroy();
                    loCIpRemoteDb = null;
                }
            }

            return new RenlaNix.CLsmInfo[0];
        }

        /// <summary>
        /// Lists recorder channels of every storage unit in CLIP mode through the bool overload of
        /// sGetRecorderChannels.
        /// </summary>
        public RenlaNix.CLsmInfo[] getRecorderChannels()
        {
            return sGetRecorderChannels(false);
        }

        public RenlaNix.CLsmInfo[] getRecorderChannels(Boolean _OnlyWithIpAddress)
        {
            return sGetRecorderChannels(_OnlyWithIpAddress);
        }

        /// <summary>
        /// Forwards both the storage filter and the requested source mode unchanged to the static
        /// query.
        /// </summary>
        public RenlaNix.CLsmInfo[] getRecorderChannels(Boolean _OnlyWithIpAddress, RenlaNix.CIPRemoteConstants.Mode _RequestedMode)
        {
            return sGetRecorderChannels(_OnlyWithIpAddress, _RequestedMode);
        }

        /// <summary>
        /// Keeps CLIP as the requested mode when only the storage filter is given.
        /// </summary>
        public static RenlaNix.CLsmInfo[] sGetRecorderChannels(Boolean _OnlyWithIpAddress)
        {
            return sGetRecorderChannels(_OnlyWithIpAddress, RenlaNix.CIPRemoteConstants.Mode.CLIP);
        }

        /// <summary>
        /// Lists recorder channels grouped per storage unit. Each channel carries the AssetID of a
        /// saved asset item with LsmID 0 recorded from that source item in _RequestedMode. When
        /// _OnlyWithIpAddress is true, only storage with a non-empty IpAddress is kept.
        /// </summary>
        public static RenlaNix.CLsmInfo[] sGetRecorderChannels(Boolean _OnlyWithIpAddress, RenlaNix.CIPRemoteConstants.Mode _RequestedMode)
        {
            CIpRemoteDb.CIpRemoteDb loCIpRemoteDb = null;
            string lStrSql;
            System.Data.SqlClient.SqlDataReader loReader = null;
            System.Collections.Generic.List<RenlaNix.CLsmInfo> loLsmInfo;
            System.Collections.Generic.List<RenlaNix.CChannelSummaryInfos> loListInfo;
            RenlaNix.CChannelSummaryInfos loChannelInfo;
            RenlaNix.CLsmInfo loLsmInfo2;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode;
            RenlaNix.CIPRemoteConstants.Mode lClipMode;
            int lInt32LsmSerialNum;
            int lnIndex;

            try
            {
                loCIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("PlayerControler - getRecorderChannels", m_LogType);

                loLsmInfo = new List<CLsmInfo>();
                loListInfo = new List<CChannelSummaryInfos>();

                // The outer filters are concatenated from constants, while the subquery uses @1,
                // @2 and @3, which are bound in the Select call below. The subquery keeps only
                // sources that have some source item online, of type @2 and mode @3, matching the
                // user's source item clause.
                lStrSql = "select distinct SourceItem.LsmSerialNum, Storage.Name, SourceItem.Num, SourceItem.Name, Storage.SerialNumber, Source.MSListID,Storage.NumUser, AssetItem.AssetID from SourceItem join Source on SourceItem.SourceId = Source.Id join MediaItem on MediaItem.SourceItemId = SourceItem.Id join Storage on MediaItem.StorageId = Storage.Id join AssetItem on MediaItem.ID = AssetItem.MediaItemID where AssetItem.LsmID=0 AND AssetItem.Type=" + ((int)RenlaNix.CIPRemoteConstants.AssetItemType.ID_ASS_SAVED) + " AND SourceItem.Mode = " + ((int)_RequestedMode) + " and SourceItem.Online = " + (int)CIPRemoteConstants.OnlineStatus.ONLINE + " and SourceItem.SourceId in (select SourceItem.SourceId from SourceItem where SourceItem.Online = @1 and SourceItem.Type=@2 and SourceItem.Mode = @3 and " + UserManager.CUserManager.UserManager.SourceItemClause + ") ";

                if (_OnlyWithIpAddress)
                {
                    lStrSql += " and Storage.IpAddress != '' AND Storage.IpAddress is not NULL";
                }
                // The grouping below starts a new CLsmInfo whenever column 0 differs from the
                // previous row, so the CLsmInfo entries follow this ordering.
                lStrSql += " ORDER BY Storage.NumUser, Storage.Name,Storage.SerialNumber; ";

                // The user's CLIP or THIRD_CLIP mode becomes CLIP, and any other mode becomes
                // ESSENCE. This value only feeds the subquery, while the outer query uses
                // _RequestedMode. For example, a THIRD_CLIP user asking for ESSENCE gets ESSENCE
                // items from sources that also have a CLIP item.
                lClipMode = (UserManager.CUserManager.UserManager.ClipMode == RenlaNix.CIPRemoteConstants.Mode.CLIP || UserManager.CUserManager.UserManager.ClipMode == RenlaNix.CIPRemoteConstants.Mode.THIRD_CLIP) ? RenlaNix.CIPRemoteConstants.Mode.CLIP : RenlaNix.CIPRemoteConstants.Mode.ESSENCE;
                // Arguments bind in order: @1 is the online status, @2 is the literal 2 compared
                // with SourceItem.Type, and @3 is lClipMode.
                lCode = loCIpRemoteDb.Select(ref loReader, lStrSql, (int)CIPRemoteConstants.OnlineStatus.ONLINE, 2, lClipMode);

                if (lCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    lInt32LsmSerialNum = -1;
                    lnIndex = -1;
                    while (loReader.Read())
                    {
                        // Same change-of-serial grouping as in getGangedPlayerChannels, keyed on
                        // SourceItem.LsmSerialNum.
                        if (lInt32LsmSerialNum != loReader.GetInt32(0))
                        {
                            if (lnIndex > -1)
                            {
                                loLsmInfo[lnIndex].Channels = loListInfo.ToArray();
                                loListInfo.Clear();
                            }

                            loLsmInfo2 = new RenlaNix.CLsmInfo();
                            loLsmInfo2.LsmSerialNum = loReader.GetInt32(0);
                            lInt32LsmSerialNum = loLsmInfo2.LsmSerialNum;
                            // NumUser is padded to two digits, so NumUser 3 and Name "EVS" give
                            // "03_EVS". The player channel list builds "3_EVS" for the same
                            // storage.
                            loLsmInfo2.Name = (loReader.GetByte(6).ToString("D2") + "_" + loReader.GetString(1).Trim());
                            // RoutageMachineNum is taken from Storage.SerialNumber (column 4),
                            // read as an int and cast to uint.
                            loLsmInfo2.RoutageMachineNum = (uint)(loReader.GetInt32(4));
                            loLsmInfo.Add(loLsmInfo2);
                            lnIndex++;
                        }

                        loChannelInfo = new RenlaNix.CChannelSummaryInfos();
                        loChannelInfo.LsmSerialNum = loLsmInfo[lnIndex].LsmSerialNum;
                        loChannelInfo.Num = loReader.GetByte(2);
                        loChannelInfo.Type = RenlaNix.CIPRemoteConstants.LsmChannelType.Recorder;
                        // AssetID comes from the saved asset item that the query joined to this
                        // source item.
                        loChannelInfo.AssetID = loReader.GetInt32(7);
                        // A NULL Source.MSListID leaves the channel's MSListID at its default
                        // value instead of throwing on GetInt32.
                        if (!loReader.IsDBNull(5))
                        {
                            loChannelInfo.MSListID = loReader.GetInt32(5);
                        }
                        loChannelInfo.ChannelName = loReader.GetString(3).Trim();

                        loListInfo.Add(loChannelInfo);
                    }
                    if (lnIndex > -1)
                    {
                        loLsmInfo[lnIndex].Channels = loListInfo.ToArray();
                    }
                    loReader.Close();
                    loReader = null;
                }

                return loLsmInfo.ToArray();
            }
            catch (Exception ex)
            {
               // As in the player list, a failure is logged and an empty array is returned.
               Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (loReader != null)
                {
                    loReader.Close();
                    loReader = null;
                }

                if (loCIpRemoteDb != null)
                {
                    loCIpRemoteDb.Destroy();
                    loCIpRemoteDb = null;
                }
            }

            return new RenlaNix.CLsmInfo[0];
        }

        /// <summary>
        /// Finds which synchro routage database manages the storage with this serial. The return
        /// value is true whenever the scalar query succeeds. A missing row or NULL value still
        /// returns true, but with _numRoutageSynchroDB left at uint.MaxValue, so callers must check
        /// the value as well as the result.
        /// </summary>
        public bool GetNumRoutageSynchroDBManagingThisLsm(int _LsmSerialNum, out uint _numRoutageSynchroDB)
        {
            CIpRemoteDb.CIpRemoteDb loCIpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader loReader = null;
            Object loObjectScalar;
            bool isOk = false;

            // The out value is set before the try so it is defined even when an exception is
            // caught.
            _numRoutageSynchroDB = uint.MaxValue;

            try
            {
                loCIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetNumRoutageSynchroDBManagingThisLsm", m_LogType);

                loObjectScalar = null;

                if (!isOk)
                {
                    // A connection whose Status is not 1 returns false without running the query.
                    if (loCIpRemoteDb.Status == 1)
                    {
                        // The storage ID is found by serial number through a subquery, and @2 is
                        // bound to the literal 1 for RessourceType. TOP 1 makes only one row count
                        // if several match.
                        TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode = loCIpRemoteDb.Scalar(ref loObjectScalar, "SELECT TOP 1 SynchroManaging FROM RessourceManagement WHERE RessourceID=(SELECT ID FROM  Storage WHERE SerialNumber = @1) AND RessourceType=@2", _LsmSerialNum, 1);

                        if (lCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            if ((loObjectScalar != null) && (loObjectScalar != DBNull.Value))
                            {
                                // Unboxing needs SynchroManaging to come back as an int. Under the
                                // default unchecked conversion a stored -1 would become
                                // uint.MaxValue, the same value as "none".
                                _numRoutageSynchroDB = (uint)(((int)loObjectScalar));
                            }
                            else
                            {
                                _numRoutageSynchroDB = uint.MaxValue;
                            }
                            isOk = true;
                        }
                        else
                        {
                            isOk = false;
                            CLog.Log.AddError(m_LogType, "GetNumRoutageSynchroDBManagingThisLsm - Error in aIpRemoteDb.FreeScalar - Error : " + lCode.ToString());
                        }
                    }
                    else
                    {
                        isOk = false;
                    }
                }

                if (!isOk)
                {
                    _numRoutageSynchroDB = uint.MaxValue;
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup runs inside its own try, so an error while closing or destroying is
                // logged and does not replace the method's return value.
                try
                {
                    if (loReader != null)
                    {
                        loReader.Close();
                        loReader = null;
                    }


                    if (loCIpRemoteDb != null)
                    {
                        loCIpRemoteDb.Destroy();
                        loCIpRemoteDb = null;
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return isOk;
        }

        /// <summary>
        /// Returns the ID of the master setup asset item of a media item, or -1 when none is found
        /// or an exception occurs. SelectFromDB receives a template with MediaItemID, Type and
        /// IsMaster set, and only the first returned item is used.
        /// </summary>
        public static int GetMasterAssetItem(int _MediaItemID, CPlayerControler _PlayerControler)
        {
            List<AssetItem> loList = null;
            AssetItem loAssetItem = new AssetItem();
            int retour = -1;
            try
            {
                loAssetItem.MediaItemID.Value = _MediaItemID;
                loAssetItem.Type.Value = CIPRemoteConstants.AssetItemType.ID_ASS_M_SETUP;
                loAssetItem.IsMaster.Value = CIPRemoteConstants.AssetItemMaster.MASTER;
                loList = loAssetItem.SelectFromDB<AssetItem>(true);
                if (loList != null && loList.Count > 0)
                {
                    //Si l'assetItem déjà en cours de suppression, on le remet bien
                    if (loList[0].Online.Value == CIPRemoteConstants.OnlineStatus.IN_DELETION)
                    {
                        loList[0].Online.Value = CIPRemoteConstants.OnlineStatus.ONLINE;
                        // The creation broadcast through _PlayerControler goes out only when the
                        // status update is saved. The item's ID is returned either way.
                        if (loList[0].UpdateInDB(true))
                        {
                            _PlayerControler.BroadCastAssetItemCreated(loList[0].ID.Value, loList[0].GetProprioID(), loList[0].AssetID.Value);
                        }
                    }
                    retour = loList[0].ID.Value;
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return retour;
        }
        #endregion
       
        //verifie si l'utilisateur est d'accord avec le mode FAK que le player propose
        public bool verifyPreloadInFillAndKey(RenlaNix.CIPRemoteConstants.FillAndKeyType _clipType, RenlaNix.CIPRemoteConstants.FillAndKeyType _playerType)
        {
            //si le player et le clip n'ont pas la meme valeur FAK on verifie ce choix
            bool retour = true;
            // The result starts as true and changes only when a prompt is shown, becoming true
            // only on a Yes answer. Prompts appear for a FILL player with a FILLANDKEY or KEY
            // clip, and for a KEY player with a FILLANDKEY, FILL or KEY clip. Any other pair, such
            // as FILL on FILL or any FILLANDKEY player, returns true with no prompt.
            try
            {
                // A player type with no case here, and a clip type with no case in the inner
                // switches, leaves retour at true.
                switch (_playerType)
                {
                    //si le player est configuré en fill
                    case CIPRemoteConstants.FillAndKeyType.FILL:
                        {
                            switch (_clipType)
                            {
                                //si la source est en fill&key
                                case CIPRemoteConstants.FillAndKeyType.FILLANDKEY:
                                    {
                                        // Each message key names the clip and player combination,
                                        // so every case shows its own text under the shared
                                        // question title.
                                        retour = TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(StaticMatrixFunction.FormMatrix, JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_LOADCLIPONFILLCHAN"), JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                                    }
                                    break;
                                //si la source est en key
                                case CIPRemoteConstants.FillAndKeyType.KEY:
                                    {
                                        retour = TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(StaticMatrixFunction.FormMatrix, JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_LOADKEYONFILLCHAN"), JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                                    }
                                    break;
                            }
                        }
                        break;
                    //si le player est configuré en key
                    case CIPRemoteConstants.FillAndKeyType.KEY:
                        {
                            switch (_clipType)
                            {
                                //si la source est en fill&key
                                case CIPRemoteConstants.FillAndKeyType.FILLANDKEY:
                                    {
                                        retour = TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(StaticMatrixFunction.FormMatrix, JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_LOADCLIPONKEYCHAN"), JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                                    }
                                    break;
                                //si la source est en fill
                                case CIPRemoteConstants.FillAndKeyType.FILL:
                                    {
                                        retour = TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(StaticMatrixFunction.FormMatrix, JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_LOADFILLONKEYCHAN"), JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                                    }
                                    break;
                                //si la source est en key
                                case CIPRemoteConstants.FillAndKeyType.KEY:
                                    {
                                        // A KEY clip on a KEY player also asks for confirmation,
                                        // unlike FILL on FILL, which has no case.
                                        retour = TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(StaticMatrixFunction.FormMatrix, JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_LOADKEYONKEYCHAN"), JallaDex.JallaDex.RsxMgr.GetString("PLAYRECSTATE_INFOMSG_QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                                    }
                                    break;
                            }
                        }
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // If showing the prompt throws, the exception is logged and retour keeps its
                // value, which is true unless a prompt already returned.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return retour;
        }

        #region DB ACCESS

        /// <summary>
        /// Reads one playlist element through TorbetorFct_GetElemPlsExtendInfos for the clip list
        /// and derives its absolute timecodes and train flag. The element is returned when the
        /// query succeeds, even with no matching row, in which case it is left default-constructed.
        /// Null is returned when Status is not 1, the query fails or an exception occurs.
        /// </summary>
        public IpdDataObject.PlaylistCtrlPlaylistElem GetElemPlInfo(int _elemid, int _clipListid)
        {
            System.Data.SqlClient.SqlDataReader loReader = null;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode;
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;

            try
            {
                aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("PlayerControler - GetElemPlInfo", m_LogType);
                IpdDataObject.PlaylistCtrlPlaylistElem aPlaylistElem;
                aPlaylistElem = new IpdDataObject.PlaylistCtrlPlaylistElem();

                string loStrSql = "SELECT * FROM TorbetorFct_GetElemPlsExtendInfos(" + _clipListid.ToString()
                                       + "," + 1.ToString()
                                       + "," + 1.ToString() + ") where " +
                                       "(ElemPlsID =" + _elemid + ")";


                if (aIpRemoteDb.Status == 1)
                {
                    lCode = aIpRemoteDb.Select(ref loReader, loStrSql);

                    if (lCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (loReader.Read())
                        {
                            aPlaylistElem.SetFieldValue(loReader,true);
                            // Keeps only the low three bits of the format, so a stored 11 (binary
                            // 1011) becomes 3.
                            aPlaylistElem.VideoFormat.Value = (byte)(aPlaylistElem.VideoFormat.Value & 7);
                            // Each absolute timecode is the clip limit in that timecode domain
                            // plus the element's own offset. With LimitInLTC 1000, VideoOffsetTCIn
                            // 250 and VideoOffsetTCOut 750, the LTC in and out points are 1250 and
                            // 1750. The USER and primary pairs use the same offsets.
                            aPlaylistElem.VideoTCInLTC.Value = aPlaylistElem.LimitInLTC.Value + aPlaylistElem.VideoOffsetTCIn.Value;
                            aPlaylistElem.VideoTCOutLTC.Value = aPlaylistElem.LimitInLTC.Value + aPlaylistElem.VideoOffsetTCOut.Value;
                            aPlaylistElem.VideoTCInUSR.Value = aPlaylistElem.LimitInUSER.Value + aPlaylistElem.VideoOffsetTCIn.Value;
                            aPlaylistElem.VideoTCOutUSR.Value = aPlaylistElem.LimitInUSER.Value + aPlaylistElem.VideoOffsetTCOut.Value;
                            aPlaylistElem.VideoTCInPrimary.Value = aPlaylistElem.LimitInPrimary.Value + aPlaylistElem.VideoOffsetTCIn.Value;
                            aPlaylistElem.VideoTCOutPrimary.Value = aPlaylistElem.LimitInPrimary.Value + aPlaylistElem.VideoOffsetTCOut.Value;
                            // An element counts as not a train only when both bounds are VIDEO and
                            // it has a nonzero AssetItemLsmID. Any other combination marks it as a
                            // train.
                            if (aPlaylistElem.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.VIDEO &&
                                aPlaylistElem.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.VIDEO &&
                                aPlaylistElem.AssetItemLsmID.Value != 0)
                            {
                                aPlaylistElem.isTrain.Value = false;
                            }
                            else
                            {
                                aPlaylistElem.isTrain.Value = true;
                            }

                        }
                        
                        loReader.Close();
                        loReader = null;

                        return aPlaylistElem;
                    }
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (loReader != null)
                {
                    loReader.Close();
                    loReader = null;
                }

                if (aIpRemoteDb != null)
                {
                    aIpRemoteDb.Destroy();
                    aIpRemoteDb = null;
                }
            }

            return null;
        }

        /// <summary>
        /// Picks one saved, online, CLIP-mode asset item of an asset for auto-chaining and returns
        /// its ID, or -1 when there is none or an exception occurs. One row gives its ID directly,
        /// and with several rows the current channel's storage is preferred.
        /// </summary>
        public int GetAssetItemIDForAutoChain(int _AssetID)
        {
            System.Data.SqlClient.SqlDataReader loReader = null;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode;
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            int retour = -1;
            try
            {
                aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("PlayerControler - GetAssetItemIDForAutoChain", m_LogType);
                if (aIpRemoteDb.Status == 1)
                {
                    string lStrSql = "SELECT AssetItem.ID, LsmSerialNum,AssetItem.Type, AssetItem.Mode FROM AssetItem WHERE AssetID=@1 AND Online=@2 AND AssetItem.Type=@3 AND AssetItem.Mode=@4";
                    // Arguments bind @1 to @4 in order. The item type and mode are cast to byte
                    // for the comparison.
                    lCode = aIpRemoteDb.Select(ref loReader, lStrSql, _AssetID, RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE, (byte)RenlaNix.CIPRemoteConstants.AssetItemType.ID_ASS_SAVED, (byte)CIPRemoteConstants.Mode.CLIP);

                    if (lCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        // Each entry is a pair of asset item ID and storage serial. lListMode0
                        // also collects the rows whose Mode column reads 1.
                        List<int[]> lList = new List<int[]>();
                        List<int[]> lListMode0 = new List<int[]>();
                        while (loReader.Read())
                        {
                            // A NULL serial is stored as -1, so such a row matches the current
                            // channel only if its serial is also -1.
                            if (loReader.IsDBNull(1))
                            {
                                if (loReader.GetByte(3) == 1)
                                {
                                    lListMode0.Add(new int[] { loReader.GetInt32(0), -1 });
                                }
                                lList.Add(new int[] { loReader.GetInt32(0), -1 });
                            }
                            else
                            {
                                if (loReader.GetByte(3) == 1)
                                {
                                    lListMode0.Add(new int[] { loReader.GetInt32(0), loReader.GetInt32(1) });
                                }
                                lList.Add(new int[] { loReader.GetInt32(0), loReader.GetInt32(1) });
                            }
                        }
                        loReader.Close();
                        loReader = null;
                        if (lList.Count > 0)
                        {
                            // With several rows, for example (101, serial 5) and (102, serial 7)
                            // and no Mode 1 rows, a current serial of 7 gives 102. A current
                            // serial of 9 matches nothing and falls back to 101.
                            if (lList.Count > 1)
                            {
                                //s'il n'y a pas d'asset en mode essence, on prend sur le player courant
                                if (lListMode0.Count == 0)
                                {
                                    for (int lni = 0; lni < lList.Count; lni++)
                                    {
                                        if (lList[lni][1] == CurrentChannelInfo.LsmSerialNumber)
                                        {
                                            retour = lList[lni][0];
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // When Mode 1 rows exist, the search for the current serial
                                    // looks only among them, and if none is on the current storage
                                    // the first Mode 1 row is used.
                                    for (int lni = 0; lni < lListMode0.Count; lni++)
                                    {
                                        if (lListMode0[lni][1] == CurrentChannelInfo.LsmSerialNumber)
                                        {
                                            retour = lListMode0[lni][0];
                                            break;
                                        }
                                    }
                                    if (retour == -1)
                                    {
                                        retour = lListMode0[0][0];
                                    }
                                }
                                // Falls back to the first row of the full list when the preferred
                                // search found no match.
                                if (retour == -1)
                                {
                                    retour = lList[0][0];
                                }
                            }
                            else
                            {
                                retour = lList[0][0];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (loReader != null)
                {
                    loReader.Close();
                    loReader = null;
                }

                if (aIpRemoteDb != null)
                {
                    aIpRemoteDb.Destroy();
                    aIpRemoteDb = null;
                }
            }

            return retour;
        }

        /// <summary>
        /// Uses LsmID 0 for callers that have only the storage serial and camera.
        /// </summary>
        public static RenlaNix.CIPRemoteConstants.TC_PRIMARY GetPrimaryType(int _LsmSerialNum, char Cam)
        {
            return GetPrimaryType(_LsmSerialNum, 0, Cam);
        }

        /// <summary>
        /// Returns the primary timecode type of the asset that owns the asset item with this
        /// storage serial, LsmID and camera. Only the first row is read. ID_EXTY_LTC is returned
        /// when there is no row, the query fails or an exception occurs.
        /// </summary>
        public static RenlaNix.CIPRemoteConstants.TC_PRIMARY GetPrimaryType(int _LsmSerialNum, int _LsmID, char Cam)
        {
            CIpRemoteDb.CIpRemoteDb loCIpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader loReader = null;
            RenlaNix.CIPRemoteConstants.TC_PRIMARY retour = RenlaNix.CIPRemoteConstants.TC_PRIMARY.ID_EXTY_LTC;

            try
            {
                loCIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetInfoForPlaylist", m_LogType);

                string aStrSql = "Select Asset.PrimaryType from Asset,AssetItem where AssetItem.AssetID = Asset.ID and LsmSerialNum = @1 and LsmID = @3 and Camera = @2";

                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode = loCIpRemoteDb.Select(ref loReader, aStrSql, _LsmSerialNum, Cam, _LsmID);
                if (lCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    if (loReader.Read())
                    {
                        // The byte column is cast directly to the enum, so a stored value without
                        // a named member still passes through unchanged.
                        retour = (RenlaNix.CIPRemoteConstants.TC_PRIMARY)loReader.GetByte(0);
                    }

                    loReader.Close();
                    loReader = null;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (loReader != null)
                    {
                        loReader.Close();
                        loReader = null;
                    }

                    if (loCIpRemoteDb != null)
                    {
                        loCIpRemoteDb.Destroy();
                        loCIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return retour;
        }

         /// <summary>
         /// Supplies this controller's lo-res flag and the current channel's serial to the static
         /// lookup.
         /// </summary>
         public int GetAssetItemID(int _AssetID)
        {
            return sGetAssetItemID(_AssetID, IsLoResPlayer, CurrentChannelInfo.LsmSerialNumber);
        }

         /// <summary>
         /// Returns one online asset item ID for an asset, or -1 when there is none or an exception
         /// occurs. A lo-res player also accepts M_CLIP and EDL items, and accepts SAVED items only
         /// on storage with a non-empty IpAddress or IpAddress2. Other players consider SAVED items
         /// only.
         /// </summary>
         public static int sGetAssetItemID(int _AssetID, Boolean _IsLoResPlayer, int _LsmSerialNumber)
        {
            System.Data.SqlClient.SqlDataReader loReader = null;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode lCode;
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            int retour = -1;
            try
            {
                aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("PlayerControler - GetAssetItemID", m_LogType);
                if (aIpRemoteDb.Status == 1)
                {
                    string lStrSql;
                    if (_IsLoResPlayer)
                    {
                        // Sorting by Type and then Mode, both descending, fixes the order of the
                        // candidate list before any choice is made.
                        lStrSql = "SELECT * FROM AssetItem WHERE (AssetID = @1) AND (Online = @2) AND (Type = @3 OR Type = @4) OR (AssetID = @1) AND (Online = @2) AND (Type = @5) AND EXISTS (SELECT 0 AS Expr1 FROM Storage WHERE (SerialNumber = AssetItem.LsmSerialNum) AND (IpAddress IS NOT NULL) AND (IpAddress <> '') OR (SerialNumber = AssetItem.LsmSerialNum) AND (IpAddress2 IS NOT NULL) AND (IpAddress2 <> '')) ORDER BY Type DESC, Mode DESC";
                        lCode = aIpRemoteDb.Select(ref loReader, lStrSql, _AssetID, RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE, RenlaNix.CIPRemoteConstants.AssetItemType.ID_ASS_M_CLIP, RenlaNix.CIPRemoteConstants.AssetItemType.ID_ASS_EDL, RenlaNix.CIPRemoteConstants.AssetItemType.ID_ASS_SAVED);
                    }
                    else
                    {
                        //pas de filtre si c'est en mode restrictUserLsm
                        lStrSql = "SELECT * FROM AssetItem WHERE AssetID=@1 AND Online=@2 AND AssetItem.Type=@3";
                        lCode = aIpRemoteDb.Select(ref loReader, lStrSql, _AssetID, RenlaNix.CIPRemoteConstants.OnlineStatus.ONLINE, (byte)RenlaNix.CIPRemoteConstants.AssetItemType.ID_ASS_SAVED);
                    }

                    if (lCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        System.Collections.Generic.List<IpdDataObject.AssetItem> lList = new System.Collections.Generic.List<IpdDataObject.AssetItem>();
                        System.Collections.Generic.List<IpdDataObject.AssetItem> lListMode0 = new System.Collections.Generic.List<IpdDataObject.AssetItem>();
                        while (loReader.Read())
                        {
                            IpdDataObject.AssetItem loAssetItem = new IpdDataObject.AssetItem();
                            loAssetItem.SetFieldValue(loReader, true);
                            // Whether or not LsmSerialNum is null, every item goes into lList, and
                            // ESSENCE-mode items also go into lListMode0.
                            if (loAssetItem.LsmSerialNum.IsNull)
                            {
                                if (loAssetItem.Mode.Value == CIPRemoteConstants.Mode.ESSENCE)
                                {
                                    lListMode0.Add(loAssetItem);
                                }
                                lList.Add(loAssetItem);
                            }
                            else
                            {
                                if (loAssetItem.Mode.Value == CIPRemoteConstants.Mode.ESSENCE)
                                {
                                    lListMode0.Add(loAssetItem);
                                }
                                lList.Add(loAssetItem);
                            }
                        }
                        loReader.Close();
                        loReader = null;
                        if (lList.Count > 0)
                        {
                            if (lList.Count > 1)
                            {
                                // Lo-res players hand the whole candidate list to PriorityManager
                                // and take the ID of the first item it returns. Other players
                                // prefer an item on _LsmSerialNumber and otherwise take the first
                                // row.
                                if (_IsLoResPlayer)
                                {
                                    //Pour le player light, on prend l'asset qui a le plus de sens pour le lo-res.
                                    RenlaNix.CIPRemoteConstants.EdlActionType CurrentMode = RenlaNix.CIPRemoteConstants.EdlActionType.EDL_CREATE_ANY_FILE_PLAY_EXCEPT_VIRTUAL;
                                    // A hi-lo browser user gets the full-browse action. Otherwise
                                    // CLIP and ESSENCE clip modes map to their play-only actions,
                                    // and any other mode, such as THIRD_CLIP, keeps the
                                    // any-file-except-virtual default.
                                    if (UserManager.CUserManager.UserManager.IsHiLoBrowser)
                                    {
                                        CurrentMode = RenlaNix.CIPRemoteConstants.EdlActionType.EDL_CREATE_ONLY_FULL_BROWSE;
                                    }
                                    else
                                    {
                                        if (UserManager.CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.CLIP)
                                        {
                                            CurrentMode = RenlaNix.CIPRemoteConstants.EdlActionType.EDL_CREATE_ONLY_CLIP_PLAY;
                                        }
                                        else if (UserManager.CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.ESSENCE)
                                        {
                                            CurrentMode = RenlaNix.CIPRemoteConstants.EdlActionType.EDL_CREATE_ONLY_ESSENCE_PLAY;
                                        }
                                    }
                                    retour = PriorityManager.PriorityManager.OrderList(CurrentMode, lList)[0].ID.Value;
                                }
                                else
                                {
                                    if (lListMode0.Count == 0 || !_IsLoResPlayer)
                                    {
                                        // Takes the first candidate stored on the given storage
                                        // serial.
                                        for (int lni = 0; lni < lList.Count; lni++)
                                        {
                                            if (lList[lni].LsmSerialNum.Value == _LsmSerialNumber)
                                            {
                                                retour = lList[lni].ID.Value;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        for (int lni = 0; lni < lListMode0.Count; lni++)
                                        {
                                            if (lListMode0[lni].LsmSerialNum.Value == _LsmSerialNumber)
                                            {
                                                retour = lListMode0[lni].ID.Value;
                                                break;
                                            }
                                        }
                                        if (retour == -1)
                                        {
                                            retour = lListMode0[0].ID.Value;
                                        }
                                    }
                                    if (retour == -1)
                                    {
                                        // Falls back to the first row read when no candidate is on
                                        // the given storage.
                                        retour = lList[0].ID.Value;
                                    }
                                }
                            }
                            else
                            {
                                // A single candidate is returned without applying any preference.
                                retour = lList[0].ID.Value;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (loReader != null)
                {
                    loReader.Close();
                    loReader = null;
                }

                if (aIpRemoteDb != null)
                {
                    aIpRemoteDb.Destroy();
                    aIpRemoteDb = null;
                }
            }

            return retour;
        }
        #endregion
    }
}
