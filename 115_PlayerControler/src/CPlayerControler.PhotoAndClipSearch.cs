/*
 * Captures a still frame from the player and stores it as the owning asset's thumbnail, and builds
 * arrays of clip summaries for three lists: recently loaded clips, latest created clips, and clips
 * whose range covers the current timecode. Each database method creates its own CIpRemoteDb, reads
 * rows through a SqlDataReader, and in its finally block closes the reader and calls Destroy. For
 * the LSM key, LSM ID, serial number and camera, the columns read depend on whether the user
 * manager reports VIRTUAL LSM ID mode for asset items. Exceptions are logged through Log, and the
 * list methods then return null. DoPhoto hands the captured image to PhotoReceived, which saves a
 * uniquely named JPEG, writes its path to the database and broadcasts that the thumbnail is done.
 */
using General = TorvoLinReturnCode.General;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using RenlaNix;
using ComponentManager;
using CIpDbParamManager;
using CIpRemoteCom;
using CIpRemoteDb;
using ErrorManager;
using IpdDataObject;
using IpdInterfaces;
using Log;
using MonitoringManager;
using PlayerControler.Player;
using Settings;
using UserManager;

namespace PlayerControler
{
    public partial class CPlayerControler : IMonitorable
    {
        #region Methods

        #region Video grabber

        /// <summary>
        /// Works only when the player is ready and the user holds the RUSH right on the current
        /// asset item; without that right it queues the CONTROLPANEL_ERROR_CANTMODIFYCLIP error and
        /// captures nothing. The picture comes from the first IVideoDisplay child form the
        /// component manager returns, and nothing happens when there is none. PhotoReceived runs
        /// synchronously on the caller's thread.
        /// </summary>
        public void DoPhoto()
        {
            try
            {
                if (IsPlayerReady)
                {
                    //Droit sur l'assetItem
                    if (UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.RUSH, m_Player.CurrentAssetItem))
                    {
                        IVideoDisplay[] listVideoDisplay = ComponentManager.CComponentManager.componentManager.GetAllIChildFormFromType<IVideoDisplay>();
                        if (listVideoDisplay.Length > 0)
                        {
                            // Whatever TakePicture returns goes straight to PhotoReceived; a null
                            // image there saves no file and updates nothing.
                            PhotoReceived(listVideoDisplay[0].TakePicture());
                        }
                    }
                    else
                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "CONTROLPANEL_ERROR_CANTMODIFYCLIP");

                }
            }
            catch (Exception ex)
            {
                // Failures in the rights check, the capture or the save are logged and not
                // rethrown, so a caller of DoPhoto cannot tell whether a thumbnail was produced.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Writes a picture directly to _filename, but only when the player is the low-res one, for
        /// which m_Player is cast to PlayerOCX. With any other player it returns false without
        /// trying, and an exception is logged and also reported as false.
        /// </summary>
        public bool GrabToFile(string _filename)
        {
            bool result = false;

            try
            {
                if (IsLoResPlayer)
                    result = ((PlayerOCX)m_Player).TakePicture(_filename);

            }
            catch (Exception ex)
            {
                result = false;
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return result;
        }

        // Récupère l'image et lance la procédure de sauvegarde
        private void PhotoReceived(Image _Image)
        {
            // returnCode receives the result of the database update. path holds the thumbnail
            // folder and must end in a backslash, because the file name is appended to it
            // directly.
            TorvoLinCode returnCode;
            string path;

            CIpRemoteDb.CIpRemoteDb dblocal = null;
            SqlDataReader clipReader = null;
            try
            {
                // A new database object is created for this call and is released in finally by
                // Destroy, on success and on exceptions alike.
                dblocal = new CIpRemoteDb.CIpRemoteDb("PlayerControler - PhotoReceived", m_LogType);

                //on recupere le chemin des thumbnails
                path = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.ThumbnailsPath;

                // An empty database path falls back to "Thumbnails" under the startup folder. When
                // the "Settings" section holds a ThumbnailPath, it replaces that fallback, and a
                // trailing backslash is added when missing because file names are appended
                // directly.
                if (path == "")
                {
                    path = System.Windows.Forms.Application.StartupPath + "\\Thumbnails\\";
                    NameValueCollection settings = (NameValueCollection)ConfigurationSettings.GetConfig("Settings");
                    if (settings != null && settings["ThumbnailPath"] != null)
                    {
                        path = settings["ThumbnailPath"];
                        if (path[path.Length - 1] != '\\')
                            path = path + "\\";
                    }
                }

                Image imgtosave = _Image;
                // A null image skips the file, the update and the broadcast; only the finally
                // clean-up runs.
                if (imgtosave != null)
                {
                    string fileName = "";

                    // The base file name is the current asset item ID, so each asset item's
                    // snapshots share one prefix.
                    fileName = m_Player.CurrentAssetItem.ID.Value.ToString();

                    // CreateDirectory also creates any missing parent folders of the thumbnail
                    // path.
                    if (!System.IO.Directory.Exists(path))
                        System.IO.Directory.CreateDirectory(path);

                    string fileExt = ".jpg";
                    string newFileName = "";

                    bool trouve = true;
                    int no = 0;

                    // Probes for a free name by adding a counter suffix. Example with path
                    // "C:\Thumbs\" and ID 42: it tries 42.jpg first, then 42_1.jpg, then 42_2.jpg,
                    // and stops at the first one File.Exists reports missing. no starts at 0 and
                    // the suffix appears only when no > 0, so the first probe has none.
                    while (trouve)
                    {
                        newFileName = path + fileName;

                        if (no > 0)
                            newFileName = newFileName + "_" + no.ToString();

                        newFileName += fileExt;

                        trouve = File.Exists(newFileName);

                        no++;
                    }

                    // The image is always written as JPEG, matching the ".jpg" extension chosen
                    // above.
                    imgtosave.Save(newFileName, ImageFormat.Jpeg);

                    bool doBroadcast = false;
                    string sqlUpdate;
                    int iNbRow;
                    //on met à jour la base de donnée
                    if (dblocal.Status == 1)
                    {
                        // The update runs only when the database object reports Status 1. It
                        // writes the file path on the Asset that owns the current asset item, with
                        // @1 bound to the file name and @2 to the asset item ID. With any other
                        // status the JPEG stays on disk, but no database row points to it and no
                        // broadcast is sent.
                        sqlUpdate = "update Asset set ThumbnailTCRefPath=@1 ";
                        sqlUpdate = sqlUpdate + " where ID IN (Select AssetID from AssetItem where ID =@2)";

                        returnCode = dblocal.Update(out iNbRow, sqlUpdate, newFileName, m_Player.CurrentAssetItem.ID.Value);

                        // Only an OK return code leads to the broadcast; any other code is logged
                        // together with the SQL text.
                        if (returnCode == General.Default.OK)
                        {
                            doBroadcast = true;
                        }
                        else
                            Log.CLog.Log.AddLog(m_LogType, "PhotoReceived --- FreeUpdate(" + sqlUpdate + ") --- Error : " + returnCode);
                    }

                    if (doBroadcast)
                    {
                        // Listeners receive the asset item ID, the LSM key string from GetIDLSMEx
                        // and the owning asset ID.
                        this.m_AVSP.IpClientAssetItemNotify.BroadCastThumbnailDone(m_Player.CurrentAssetItem.ID.Value, m_Player.CurrentAssetItem.GetIDLSMEx(), m_Player.CurrentAsset.ID.Value);

                        m_AVSP.IpClientAssetItemNotify.BroadCastThumbnailDone(m_Player.CurrentAssetItem.ID.Value, m_Player.CurrentAssetItem.GetIDLSMEx(), m_Player.CurrentAsset.ID.Value);
                    }


                }

            }
            catch (Exception aeex)
            {
                Log.CLog.Log.AddException(m_LogType, aeex);
            }
            finally
            {
                // This clean-up runs whether the save succeeded or threw. Each reference is set to
                // null after release so it is not released twice.
                if (clipReader != null)
                {
                    clipReader.Close();
                    clipReader = null;
                }

                if (dblocal != null)
                {
                    dblocal.Destroy();
                    dblocal = null;
                }
            }
        }

        #endregion Video grabber

        #region Last loaded clip
        /// <summary>
        /// Builds summaries for the asset item IDs held in m_LatestLoadedClips. An empty list gives
        /// an empty array without running a query, and an exception gives null. The Mode_To_Seek
        /// user setting picks the name source: ID_MEDIA uses Asset.Name, CLIP_ID uses ClipLouthID
        /// and VAR_ID uses VarID. Any other mode leaves ClipName unset. A second pass fills
        /// SourceName from the matching online media item.
        /// </summary>
        public CClipSummary[] GetLastestLoadedClips()
        {
            CIpRemoteDb.CIpRemoteDb dblocal = null;
            SqlDataReader sqlReader = null;
            try
            {
                dblocal = new CIpRemoteDb.CIpRemoteDb("PlayerControler - GetLastestLoadedClips", m_LogType);

                // The lock is held for the whole method, so no other code that locks this list can
                // change it while its IDs are turned into SQL and the rows are read.
                lock (m_LatestLoadedClips)
                {
                    List<CClipSummary> clipsList = new List<CClipSummary>();
                    if (m_LatestLoadedClips.Count > 0)
                    {
                        CSettingList.ModeId modeIdVal = CSettingList.ModeId.ID_MEDIA;
                        // modeIdVal starts at ID_MEDIA and is passed by ref, so the stored user
                        // setting can replace that default.
                        UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.Mode_To_Seek, ref modeIdVal);

                        string sqlSelect = "SELECT AssetItem.ID,Asset.Name,MediaItem.LouthID, AssetItem.DisplayLsmKey, AssetItem.LsmID, AssetItem.LsmSerialNum, AssetItem.Camera, Asset.VirtualDisplayLsmKey, Asset.VirtualLsmID, Asset.VirtualLsmSerialNum, Asset.VirtualCamera, AssetItem.VarID, AssetItem.ClipLouthID FROM AssetItem, MediaItem, Asset WHERE AssetItem.MediaItemID = MediaItem.ID AND AssetItem.AssetID = Asset.ID AND AssetItem.ID IN (";
                        // Concatenates the IDs into the IN list. Example: IDs 12 and 15 give "IN
                        // (12,15,". The Remove below drops the trailing comma, and the result is
                        // "IN (12,15) AND " followed by the user's AssetItemClause.
                        for (int ii = 0; ii < m_LatestLoadedClips.Count; ++ii)
                        {
                            sqlSelect += m_LatestLoadedClips[ii] + ",";
                        }
                        sqlSelect = (sqlSelect.Remove(sqlSelect.Length - 1, 1) + ") AND " + UserManager.CUserManager.UserManager.AssetItemClause);
                        // A Select that does not return OK leaves clipsList empty, so an empty
                        // array is returned.
                        if (dblocal.Select(ref sqlReader, sqlSelect) == General.Default.OK)
                        {
                            while (sqlReader.Read())
                            {
                                clipsList.Add(new CClipSummary());
                                int last = clipsList.Count - 1;

                                clipsList[last].IPClipID = sqlReader.GetInt32(0);
                                // Column indexes follow the SELECT list: 1 is Asset.Name, 11 is
                                // VarID and 12 is ClipLouthID. ClipName is only set when the
                                // chosen column is not NULL.
                                if (modeIdVal == CSettingList.ModeId.ID_MEDIA)
                                {
                                    if (!sqlReader.IsDBNull(1)) clipsList[last].ClipName = sqlReader.GetString(1).TrimEnd();
                                }
                                else if (modeIdVal == CSettingList.ModeId.CLIP_ID)
                                {
                                    if (!sqlReader.IsDBNull(12))
                                        clipsList[last].ClipName = sqlReader.GetString(12).Trim();
                                }
                                else if (modeIdVal == CSettingList.ModeId.VAR_ID)
                                {
                                    if (!sqlReader.IsDBNull(11))
                                        clipsList[last].ClipName = sqlReader.GetString(11).Trim();
                                }

                                if (!sqlReader.IsDBNull(2)) clipsList[last].SourceLouthID = sqlReader.GetString(2).Trim();

                                // VIRTUAL mode reads the Asset-level columns 7 to 10; any other
                                // mode reads the AssetItem columns 3 to 6. In either case a NULL
                                // column leaves that field at its default.
                                if (UserManager.CUserManager.UserManager.GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule.ASSETITEM) == UserManager.CUserManager.LsmIDMode.VIRTUAL)
                                {
                                    if (!sqlReader.IsDBNull(7))
                                        clipsList[last].DisplayLsmKey = sqlReader.GetString(7).Trim();

                                    if (!sqlReader.IsDBNull(8)) clipsList[last].LsmID = sqlReader.GetInt16(8);

                                    if (!sqlReader.IsDBNull(9)) clipsList[last].LsmSerialNum = sqlReader.GetInt32(9);

                                    if (!sqlReader.IsDBNull(10)) clipsList[last].Camera = sqlReader.GetString(10);
                                }
                                else
                                {

                                    if (!sqlReader.IsDBNull(3))
                                        clipsList[last].DisplayLsmKey = sqlReader.GetString(3).Trim();

                                    if (!sqlReader.IsDBNull(4)) clipsList[last].LsmID = sqlReader.GetInt16(4);

                                    if (!sqlReader.IsDBNull(5)) clipsList[last].LsmSerialNum = sqlReader.GetInt32(5);

                                    if (!sqlReader.IsDBNull(6)) clipsList[last].Camera = sqlReader.GetString(6);

                                }
                            }


                            // The reader is closed and cleared before the follow-up Scalar queries
                            // run on the same database object, and the cleared reference keeps
                            // finally from closing it again.
                            if (sqlReader != null)
                            {
                                sqlReader.Close();
                                sqlReader = null;
                            }

                            // For each clip with a SourceLouthID, looks up an online MEDIA asset
                            // item with the same ClipLouthID and takes GetClipName of its ID as
                            // SourceName. Only an int result is used, so a missing row, DBNull or
                            // another type leaves SourceName unset. An empty or null SourceLouthID
                            // is logged as an error and the clip is kept.
                            sqlSelect = "SELECT ID FROM AssetItem WHERE ClipLouthID=@1 AND Online=@2 AND Type=@3";
                            for (int ii = 0; ii < clipsList.Count; ++ii)
                            {
                                if ((clipsList[ii].SourceLouthID != null) && (clipsList[ii].SourceLouthID != ""))
                                {
                                    object mediaAssetItemID = null;
                                    if (dblocal.Scalar(ref mediaAssetItemID, sqlSelect, clipsList[ii].SourceLouthID, (byte)ENUM_ASSETITEM_STATE.ONLINE, (Byte)ENUM_ASSETITEM_TYPE.MEDIA) == General.Default.OK && (null != mediaAssetItemID) && (mediaAssetItemID != System.DBNull.Value) && (mediaAssetItemID is int))
                                    {
                                        clipsList[ii].SourceName = GetClipName((int)mediaAssetItemID);
                                    }
                                }
                                else
                                {
                                    // the source of a clip is always online.
                                    Log.CLog.Log.AddError(m_LogType, "AssetItem SourceLouthID is empty for Id : " + clipsList[ii].IPClipID);
                                }
                            }
                        }
                    }
                    // The return happens inside the lock. If an exception occurs, execution
                    // instead reaches the null return after finally.
                    return clipsList.ToArray();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Closing the reader has its own try block, so a failure there is logged and
                // Destroy still runs.
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                }
                catch (Exception exex)
                {
                    Log.CLog.Log.AddException(m_LogType, exex);
                }

                if (dblocal != null)
                {
                    dblocal.Destroy();
                    dblocal = null;
                }
            }

            return null;
        }
        #endregion Last loaded clip
        #region Last created clip

        /// <summary>
        /// Convenience overload that asks for the 50 most recent clips. Exceptions are logged and
        /// give null.
        /// </summary>
        public CClipSummary[] GetLastestCreatedClips()
        {

            try
            {
                return GetLastestCreatedClips(50);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return null;
        }

        /// <summary>
        /// Returns an empty array without touching the database when
        /// RenlaNix.StaticMatrixFunction.FormMatrix is null. Otherwise it reads at most _NbClips
        /// online asset items, newest first by AssetItem.ID. The Clip_LastCreatedList user setting
        /// decides whether items are limited to those the current user owns. Errors in the inner
        /// block and in the FormMatrix check are each logged and lead to null.
        /// </summary>
        public CClipSummary[] GetLastestCreatedClips(int _NbClips)
        {
            try
            {
                if (null == RenlaNix.StaticMatrixFunction.FormMatrix)
                {
                    List<CClipSummary> clipsListEmpty = new List<CClipSummary>();
                    return clipsListEmpty.ToArray();
                }
                CIpRemoteDb.CIpRemoteDb dblocal = null;
                SqlDataReader clipReader = null;
                try
                {
                    dblocal = new CIpRemoteDb.CIpRemoteDb("PlayerControler - GetLastestCreatedClips", m_LogType);

                    //on recupere les settings afin de voir quels clips afficher
                    CSettingList.ClipToSeeChoice choiceSetting = CSettingList.ClipToSeeChoice.IPCLIP_INCLUDE_RUSH;
                    try
                    {
                        if (CUserManager.UserSetting != null)
                        {
                            choiceSetting = CUserManager.UserSetting.Clip_LastCreatedList;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }

                    // This method does not read m_LatestLoadedClips, but locking it means this
                    // method and GetLastestLoadedClips never run their queries at the same time.
                    lock (m_LatestLoadedClips)
                    {
                        List<CClipSummary> clipsList = new List<CClipSummary>();

                        string sqlSelect = "";
                        // The default is IPCLIP_INCLUDE_RUSH, used when UserSetting is null or
                        // reading it throws. Only IPCLIP_EXCLUDE_RUSH selects this variant, which
                        // joins AssetItemAccess and keeps rows where the current UserID has
                        // IsProprio=1. Both variants keep items with a nonzero LsmID or of type
                        // @2, and only items that are online (@1).
                        if (choiceSetting == CSettingList.ClipToSeeChoice.IPCLIP_EXCLUDE_RUSH)
                        {
                            // On affiche les créations et les transferts, exclus les rushes de l'autre mix
                            sqlSelect = "SELECT TOP " + _NbClips.ToString() +
                                                " AssetItem.ID,AssetItem.Name,MediaItem.LouthID," +

                                                "AssetItem.DisplayLsmKey, AssetItem.LsmID, AssetItem.LsmSerialNum," +
                                                "AssetItem.Camera, AssetItem.VarID, AssetItem.ClipLouthID,"+ 
                                                "Asset.VirtualDisplayLsmKey, Asset.VirtualLsmID, Asset.VirtualLsmSerialNum,Asset.VirtualCamera,AssetItem.SourceName " +

                                        "FROM Asset, AssetItem, MediaItem, AssetItemAccess " +
                                        "WHERE AssetItem.MediaItemID=MediaItem.ID " +
                                        "AND AssetItem.ID = AssetItemAccess.AssetItemID " +
                                        "AND Asset.ID = AssetItem.AssetID " +
                                        "AND (AssetItem.LsmID!=0 OR AssetItem.Type=@2)" +
                                        "AND " + UserManager.CUserManager.UserManager.AssetItemClause +
                                        "AND AssetItemAccess.UserID=" + CUserManager.UserManager.UserID + " " +
                                        "AND AssetItemAccess.IsProprio=1 " +
                                        "AND AssetItem.Online=@1 " +
                                        "ORDER BY AssetItem.ID DESC";
                        }
                        else //on affiche les transferts/creations/rushes
                        {
                            // Without the access join, items are not filtered by owner; the LsmID,
                            // type, AssetItemClause and online filters are the same as in the
                            // owner-only variant.
                            sqlSelect = "SELECT TOP " + _NbClips.ToString() +
                                                " AssetItem.ID,AssetItem.Name,MediaItem.LouthID," +
                                                "AssetItem.DisplayLsmKey, AssetItem.LsmID, AssetItem.LsmSerialNum," +
                                                "AssetItem.Camera, AssetItem.VarID, AssetItem.ClipLouthID," +
                                                "Asset.VirtualDisplayLsmKey, Asset.VirtualLsmID, Asset.VirtualLsmSerialNum,Asset.VirtualCamera,AssetItem.SourceName " +
                                        "FROM Asset, AssetItem, MediaItem " +
                                        "WHERE AssetItem.MediaItemID=MediaItem.ID AND Asset.ID = AssetItem.AssetID AND (AssetItem.LsmID!=0 OR AssetItem.Type=@2)" + 
                                        "AND " + UserManager.CUserManager.UserManager.AssetItemClause +
                                        " AND AssetItem.Online=@1 " +
                                        "ORDER BY AssetItem.ID DESC";
                        }
                        

                        // Parameters are positional: @1 is bound to the ONLINE state and @2 to the
                        // RUSH type. A Select that does not return OK yields an empty array.
                        if (dblocal.Select(ref clipReader,
                                            sqlSelect,
                                            (int)ENUM_ASSETITEM_STATE.ONLINE, (int)ENUM_ASSETITEM_TYPE.RUSH) == General.Default.OK)
                        {
                            while (clipReader.Read())
                            {
                                CClipSummary newClip = new CClipSummary();

                                newClip.IPClipID = clipReader.GetInt32(0);

                                // Column map for both queries: 0 ID, 1 Name, 2 MediaItem.LouthID,
                                // 3 to 6 AssetItem LSM fields, 7 VarID, 8 ClipLouthID, 9 to 12
                                // Asset virtual LSM fields, 13 SourceName. A NULL column leaves
                                // that field unset.
                                if (!clipReader.IsDBNull(1)) newClip.ClipName = clipReader.GetString(1).TrimEnd();

                                if (!clipReader.IsDBNull(2)) newClip.SourceLouthID = clipReader.GetString(2).Trim();

                                // In VIRTUAL mode the Asset-level columns 9 to 12 supply the LSM
                                // key, ID, serial number and camera; otherwise the AssetItem
                                // columns 3 to 6 do.
                                if (UserManager.CUserManager.UserManager.GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule.ASSETITEM) == UserManager.CUserManager.LsmIDMode.VIRTUAL)
                                {

                                    if (!clipReader.IsDBNull(9)) newClip.DisplayLsmKey = clipReader.GetString(9).Trim();

                                    if (!clipReader.IsDBNull(10)) newClip.LsmID = clipReader.GetInt16(10);

                                    if (!clipReader.IsDBNull(11)) newClip.LsmSerialNum = clipReader.GetInt32(11);

                                    if (!clipReader.IsDBNull(12)) newClip.Camera = clipReader.GetString(12);
                                    
                                }
                                else
                                {


                                    if (!clipReader.IsDBNull(3)) newClip.DisplayLsmKey = clipReader.GetString(3).Trim();

                                    if (!clipReader.IsDBNull(4)) newClip.LsmID = clipReader.GetInt16(4);

                                    if (!clipReader.IsDBNull(5)) newClip.LsmSerialNum = clipReader.GetInt32(5);

                                    if (!clipReader.IsDBNull(6)) newClip.Camera = clipReader.GetString(6);
                                }


                                if (!clipReader.IsDBNull(7)) newClip.VarID = clipReader.GetString(7);
                                // LouthID is filled from AssetItem.ClipLouthID, while
                                // SourceLouthID above comes from MediaItem.LouthID.
                                if (!clipReader.IsDBNull(8)) newClip.LouthID = clipReader.GetString(8);

                                if (!clipReader.IsDBNull(13)) newClip.SourceName = clipReader.GetString(13);

                                newClip.DisplayForLastClip = true;
                                clipsList.Add(newClip);
                            }
                            // The reader is closed and cleared here so that the finally block
                            // finds nothing left to close.
                            clipReader.Close();
                            clipReader = null;
                        }
                        return clipsList.ToArray();
                    }

                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    if (clipReader != null)
                    {
                        clipReader.Close();
                        clipReader = null;
                    }

                    if (dblocal != null)
                    {
                        dblocal.Destroy();
                        dblocal = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return null;
        }

        /// <summary>
        /// Convenience overload that asks for at most 50 assets. Exceptions are logged and give
        /// null.
        /// </summary>
        public CClipSummary[] GetClipSearByCurrentTC()
        {
            try
            {
                return GetClipSearByCurrentTC(50);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return null;

        }

        /// <summary>
        /// Lists clips whose asset range covers the current primary timecode. A query runs only in
        /// CLIP_DIFF or CLIP_EDIT mode with SpeedN at 0; in every other case the result is an empty
        /// array. Each asset yields at most one summary. Media items with LsmID 0 come first,
        /// ordered by SortFilter, and all other items follow, ordered by name.
        /// </summary>
        public CClipSummary[] GetClipSearByCurrentTC(int _NbClips)
        {
            CIpRemoteDb.CIpRemoteDb dblocal = null;
            SqlDataReader clipReader = null;
            try
            {
                dblocal = new CIpRemoteDb.CIpRemoteDb("PlayerControler - GetClipSearByCurrentTC", m_LogType);
                List<CClipSummary> clipsList = new List<CClipSummary>();
                List<CClipSummary> clipsList2 = new List<CClipSummary>();

                string sqlSelect = "";

                if (ChannelDiffMode == enumDiffModePlayer.CLIP_DIFF || ChannelDiffMode == enumDiffModePlayer.CLIP_EDIT)
                {
                    if (SpeedN == 0)
                    {
                        // En pause: 
                        TimeCode sMin = InfoPlayer.Tc.Value.PrimaryTc.Value;
                        // on ajoute un cadre
                        TimeCode sMax = sMin + 1;
                        // Recupère seulement les assets en ligne
                        sqlSelect = "SELECT  Asset.ID, AssetItem.ID, Asset.Name, AssetItem.DisplayLsmKey, AssetItem.LsmID, AssetItem.LsmSerialNum," +
                                    "AssetItem.Camera, AssetItem.ClipLouthID, Asset.VirtualDisplayLsmKey, Asset.VirtualLsmID, Asset.VirtualLsmSerialNum,Asset.VirtualCamera, AssetItem.VarID," +
                                    "AssetItem.SourceName, AssetItem.Type, Directory.FullPath, AssetItem.Mode " +
                                    "FROM Asset INNER JOIN AssetItem ON AssetItem.AssetID  = Asset.ID " +
                                    "LEFT OUTER JOIN Directory ON AssetItem.DirectoryID = Directory.Id " +
                                    "WHERE AssetItem.Online = 1 " +
                                    "AND Asset.ID IN (SELECT DISTINCT top " + _NbClips.ToString() +
                                    " Asset.ID FROM Asset INNER JOIN AssetItem ON AssetItem.AssetID = Asset.ID AND " + CUserManager.UserManager.AssetItemClause +
                                    " WHERE AssetItem.Online=1 and VirtualDisplayLsmKey is not null ";


                        // tc2 is a clone, so SubSecond(30) leaves sMin unchanged. An asset
                        // qualifies when LimitIn is at or before sMin and LimitOut is at or after
                        // sMax; for IsTrain = 1 assets, LimitOut at or after tc2 is also enough.
                        // When sMin has no date, the limits are reduced with /16 and the modulo
                        // and compared with ToIRQUnit values; otherwise raw limits are compared
                        // with ToDB values. The closing "))) " ends the DISTINCT TOP subquery that
                        // caps the number of assets.
                        TimeCode tc2 = (TimeCode)sMin.Clone();
                        tc2.SubSecond(30);
                        //  on prend en compte le tc de fin du clip en cas de train

                        if (sMin.IsDateNull())
                            sqlSelect += "AND (((Asset.LimitIn / 16) % 51788160000) <= " + sMin.ToIRQUnit().ToString() +
                                        " AND   ((IsTrain = 1 AND (Asset.LimitOut / 16) % 51788160000 >= " + tc2.ToIRQUnit().ToString() +
                                             ") OR ((Asset.LimitOut / 16) % 51788160000) >= " + sMax.ToIRQUnit().ToString() + "))) ";
                        else
                            sqlSelect += "AND (Asset.LimitIn  <= " + sMin.ToDB().ToString() +
                                        " AND   ((IsTrain = 1 AND Asset.LimitOut >= " + tc2.ToDB().ToString() +
                                             ") OR Asset.LimitOut >= " + sMax.ToDB().ToString() + "))) ";

                        // A Select that does not return OK leaves both lists empty, and the method
                        // returns an empty array.
                        if (dblocal.Select(ref clipReader, sqlSelect, (int)ENUM_ASSETITEM_STATE.ONLINE) == General.Default.OK)
                        {

                            List<int> idAsset = new List<int>();
                            while (clipReader.Read())
                            {
                                // idAsset records an asset only once a non-GROUP row of it is
                                // accepted. If the first row of an asset is a GROUP mode item, a
                                // later non-GROUP row of the same asset can still be taken; rows
                                // of an already accepted asset are skipped.
                                if (!idAsset.Contains(clipReader.GetInt32(0)))
                                {
                                    if (clipReader.GetByte(16) != (Byte)ENUM_ASSETITEM_CLIP_MODE.GROUP)
                                    {
                                        idAsset.Add(clipReader.GetInt32(0));

                                        CClipSummary newClip = new CClipSummary();

                                        // IPClipID comes from column 1, the AssetItem ID, while
                                        // column 0, the Asset ID, is used only for the
                                        // one-per-asset check.
                                        newClip.IPClipID = clipReader.GetInt32(1);

                                        if (!clipReader.IsDBNull(2)) newClip.ClipName = clipReader.GetString(2).TrimEnd();

                                        // VIRTUAL mode reads the Asset-level columns 8 to 11;
                                        // otherwise the AssetItem columns 3 to 6 are used.
                                        if (CUserManager.UserManager.GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule.ASSETITEM) == CUserManager.LsmIDMode.VIRTUAL)
                                        {


                                            if (!clipReader.IsDBNull(8))
                                                newClip.DisplayLsmKey = clipReader.GetString(8).Trim();

                                            if (!clipReader.IsDBNull(9)) newClip.LsmID = clipReader.GetInt16(9);

                                            if (!clipReader.IsDBNull(10)) newClip.LsmSerialNum = clipReader.GetInt32(10);

                                            if (!clipReader.IsDBNull(11)) newClip.Camera = clipReader.GetString(11);

                                        }
                                        else
                                        {

                                            if (!clipReader.IsDBNull(3))
                                                newClip.DisplayLsmKey = clipReader.GetString(3).Trim();

                                            if (!clipReader.IsDBNull(4)) newClip.LsmID = clipReader.GetInt16(4);

                                            if (!clipReader.IsDBNull(5)) newClip.LsmSerialNum = clipReader.GetInt32(5);

                                            if (!clipReader.IsDBNull(6)) newClip.Camera = clipReader.GetString(6);
                                        }

                                        if (!clipReader.IsDBNull(12)) newClip.VarID = clipReader.GetString(12);

                                        if (!clipReader.IsDBNull(7)) newClip.LouthID = clipReader.GetString(7);

                                        newClip.DisplayForLastClip = true;
                                        // A row of type MEDIA whose AssetItem.LsmID (column 4,
                                        // checked in both modes) is 0 goes to the first list, with
                                        // SourceName copied from ClipName. Any other row goes to
                                        // the second list. There SourceName comes from
                                        // Directory.FullPath when present, which also blanks
                                        // DisplayLsmKey; otherwise it comes from
                                        // AssetItem.SourceName.
                                        if (!clipReader.IsDBNull(14) && (!clipReader.IsDBNull(4)) && (clipReader.GetByte(14) == (Byte)ENUM_ASSETITEM_TYPE.MEDIA) && clipReader.GetInt16(4) == 0)
                                        {
                                            newClip.SourceName = newClip.ClipName;
                                            clipsList.Add(newClip);
                                        }
                                        else
                                        {
                                            if (!clipReader.IsDBNull(15))
                                            {
                                                newClip.DisplayLsmKey = "";
                                                newClip.SourceName = clipReader.GetString(15);
                                            }
                                            else
                                                if (!clipReader.IsDBNull(13)) newClip.SourceName = clipReader.GetString(13);

                                            clipsList2.Add(newClip);
                                        }
                                    }
                                }
                            }
                            clipReader.Close();
                            clipReader = null;
                        }
                    }

                }

                // Media items keep the LSM and camera order and are followed by the name-sorted
                // rest. Example: media clips with key characters "02" and "01" come out as 01, 02,
                // and then clips "Goal" and "Corner" follow as Corner, Goal.
                clipsList.Sort(SortFilter);
                clipsList2.Sort(SortFilter2);
                clipsList.AddRange(clipsList2);

                return clipsList.ToArray();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (clipReader != null)
                {
                    clipReader.Close();
                    clipReader = null;
                }

                if (dblocal != null)
                {
                    dblocal.Destroy();
                    dblocal = null;
                }
            }
            return null;
        }
        // Fonction de tri qui trie par Lsm ID et puis par camera
        private int SortFilter(CClipSummary c1, CClipSummary c2)
        {
            // Compares the two characters at index 5 and 6 of DisplayLsmKey and breaks ties with
            // Camera, using culture-sensitive CompareTo. Example: keys whose characters 5 to 6 are
            // "03" and "01" order the "01" clip first. Keys shorter than 7 characters, or null
            // fields, throw inside this try; the exception is logged and the pair is treated as
            // equal.
            try
            {
                if (c1.DisplayLsmKey.Substring(5, 2).CompareTo(c2.DisplayLsmKey.Substring(5, 2)) == 0)
                {
                    return c1.Camera.CompareTo(c2.Camera);
                }
                else
                    return c1.DisplayLsmKey.Substring(5, 2).CompareTo(c2.DisplayLsmKey.Substring(5, 2));
            }
            catch (Exception ex)
            {
                // Each failing comparison is logged separately, so one bad key can log several
                // exceptions during a single sort.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return 0;
        }

        // Fonction de tri qui trie par nom
        private int SortFilter2(CClipSummary c1, CClipSummary c2)
        {
            // ClipName is only set when the name column is not NULL, so a null name sorts first.
            return string.Compare(c1.ClipName, c2.ClipName);
        }
        #endregion Last created clip
        #endregion Methods
    }
}
