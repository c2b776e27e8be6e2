/*
 * Creates an asset item row for a clip taken from a source item and links it to its media,
 * destination, owner, publish groups and playlists inside one database transaction, then
 * broadcasts the creation. Helper queries find the LouthID of the matching online stream and link
 * fill and key assets that share a guid. ConvertToOneShot clears the group guid of the given asset
 * items and broadcasts each update. The GetAssetItem overloads add default type, type-filter flag
 * and online status in turn before calling the fullest overload. Database errors are logged and
 * swallowed throughout, so callers see only the returned value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;

using RenlaNix;
using Log;
using LOG = Log.CLog;
using CAVSP;
using RecorderControler;
using StatusPollingII;

using MonitoringManager;

using CIpRemoteDb;
using CIpRemoteCom;

using MetadataII;

using IpdDataObject;
using IpdUtilities;
using UserManager;

using CommandQueuing;

using ErrorManager;

namespace SourceControler
{
    public partial class CSourceControler : IMonitorable
    {
        //================= M E M B E R S  =================

        static private void CheckAssociationFK(Guid FillKeyGuid, Asset newAsset, AssetItem newAssetItem)
        {
            // Pairs the new item with its opposite fill/key asset through FillKeyGuid. For a
            // FillAndKey asset it copies the ClipLouthID of a matching FillOnly stream item into
            // FillAndKeyLouthID. For a FillOnly asset it pushes its own ClipLouthID into the
            // FillAndKeyLouthID of matching FillAndKey stream items. Any other FillAndKeyType does
            // nothing.
            CIpRemoteDb.CIpRemoteDb DB = null;
            SqlDataReader reader = null;
            object result = null;
            try
            {
                DB = new CIpRemoteDb.CIpRemoteDb("CheckAssociationFK", m_LogType);
                // The descending ID order puts the most recently inserted matching FillOnly stream
                // item first.
                string sSQL = "Select ClipLouthID from AssetItem,Asset where AssetItem.AssetID = Asset.ID and FillAndKeyType = @1 and FillAndKeyGuid = @2 and Type = @3 and Mode = @4 order by AssetItem.ID desc";
                if (newAsset.FillAndKeyType.Value == RenlaNix.CIPRemoteConstants.FillAndKeyType.FillAndKey)
                {
                    // Parameters bind in order as @1..@4: the FillOnly type, the shared guid, the
                    // Stream item type and the new item's mode. FillAndKeyLouthID is set only when
                    // the call returns OK and yields a non-null, non-DBNull string; otherwise it
                    // keeps its previous value.
                    if (DB.Scalar(ref result, sSQL, (byte)RenlaNix.CIPRemoteConstants.FillAndKeyType.FillOnly,
                                                    FillKeyGuid,
                                                    (byte)RenlaNix.CIPRemoteConstants.AssetItemType.Stream,
                                                    newAssetItem.Mode.Value) == TorvoLinReturnCode.General.Default.OK &&
                        result != null && result != DBNull.Value && result is string)
                    {
                        newAssetItem.FillAndKeyLouthID.Value = (string)result;
                    }
                }
                else if (newAsset.FillAndKeyType.Value == RenlaNix.CIPRemoteConstants.FillAndKeyType.FillOnly)
                {
                    // The arguments below still bind positionally: FillAndKey, guid, the new
                    // ClipLouthID (@3, the value written), Stream, mode and OffLine. "Online !=
                    // @6" leaves offline FillAndKey items untouched.
                    sSQL = "Update AssetItem set FillAndKeyLouthID =@3 where AssetItem.ID in (select AssetItem.ID from AssetItem,Asset where AssetItem.AssetID = Asset.ID and FillAndKeyType = @1 and FillAndKeyGuid = @2 and Type = @4 and Mode = @5 and Online != @6)";
                    Int32 iUpdated = 0;
                    bool bOk = DB.Update(out iUpdated, sSQL, (byte)RenlaNix.CIPRemoteConstants.FillAndKeyType.FillAndKey,
                                                             FillKeyGuid,
                                                             newAssetItem.ClipLouthID.Value,
                                                             (byte)RenlaNix.CIPRemoteConstants.AssetItemType.Stream,
                                                             newAssetItem.Mode.Value, (byte)RenlaNix.CIPRemoteConstants.OnlineStatus.OffLine) == TorvoLinReturnCode.General.Default.OK;
                }
            }
            catch (Exception E)
            {
                // The exception is logged and not rethrown, so the caller cannot tell a failed
                // lookup or update from "no match".
                LOG.Log.AddException(m_LogType, E);
            }
            finally
            {
                // Cleanup runs in its own try so that a failure in Destroy is logged instead of
                // escaping the finally block.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (DB != null)
                    {
                        DB.Destroy();
                        DB = null;
                    }
                }
                catch (Exception E)
                {
                    LOG.Log.AddException(m_LogType, E);
                }
            }
        }

        /// <summary>
        /// Returns the LouthID of the newest online stream media item that has the source item's
        /// mode and belongs to the same media as the source item's current media item. Returns an
        /// empty string when nothing matches, the value is not a string, or the query throws.
        /// </summary>
        private static string GetFromStreamCorrespondingTrainLouthID(SourceCtrlSourceItem _selectedsourceitem)
        {
            CIpRemoteDb.CIpRemoteDb DB = null;
            SqlDataReader reader = null;
            object result = null;
            string sLouthID = "";

            string sSQLselect = "";
            try
            {
                DB = new CIpRemoteDb.CIpRemoteDb("GetFromStreamCorrespondingTrainLouthID", m_LogType);
                // The subquery turns CurrentMediaItemID into its MediaID, so any sibling media
                // item of that media can match, not only the current one. TOP 1 with ORDER BY id
                // desc keeps the latest.
                sSQLselect = "SELECT TOP 1 LouthID FROM MediaItem WHERE Mode=@1 AND Type=@2 AND MediaID=(SELECT MediaID FROM MediaItem WHERE ID=@3) AND OnLine=@4 ORDER BY id desc";

                // Mode is cast to byte to match the column, and AssetItemType.Stream is used as
                // the MediaItem type value.
                if (DB.Scalar(ref result, sSQLselect, (byte)_selectedsourceitem.Mode.Value,
                                                      (byte)RenlaNix.CIPRemoteConstants.AssetItemType.Stream,
                                                      _selectedsourceitem.CurrentMediaItemID.Value,
                                                      (byte)RenlaNix.CIPRemoteConstants.OnlineStatus.OnLine) == TorvoLinReturnCode.General.Default.OK &&
                    result != null &&
                    result != DBNull.Value &&
                    result is string)
                {
                    sLouthID = (string)result;
                }
            }
            catch (Exception E)
            {
                LOG.Log.AddException(m_LogType, E);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (DB != null)
                    {
                        DB.Destroy();
                        DB = null;
                    }
                }
                catch (Exception E)
                {
                    LOG.Log.AddException(m_LogType, E);
                }
            }
            return sLouthID;
        }


        /// <summary>
        /// Reads the source item's current media item ID. It returns -1 only if reading the value
        /// throws, after logging the exception. CreateAssetItem treats -1 as "no media item" and
        /// creates nothing.
        /// </summary>
        public static int GetMediaItemIdFromASourceItem(SourceCtrlSourceItem _sourceItem)
        {
            try
            {
                return _sourceItem.CurrentMediaItemID.Value;
            }
            catch (Exception E)
            {
                LOG.Log.AddException(m_LogType, E);
                return -1;
            }
        }



        /// <summary>
        /// Passes an owner ID of -1. The "_OwnerId &gt; 0" test in the full overload then fails, so
        /// no AssetItemAccess row is written.
        /// </summary>
        public static int CreateAssetItem(Clip _clipToCreate, Int32 _AssetId, SourceCtrlSourceItem _sourceItem, Int32[] _TargetIDs, Int32[] _BinIDs, Int32[] _GroupsPublished, Int32[] _PlayListIDs)
        {
            return CSourceControler.CreateAssetItem(_clipToCreate, _AssetId, _sourceItem, _TargetIDs, _BinIDs, _GroupsPublished, _PlayListIDs, -1);
        }



        /// <summary>
        /// Builds and inserts one AssetItem for _clipToCreate under _AssetId and returns its new
        /// ID. It returns -1 when the source item has no media item ID, when the insert fails, or
        /// when an exception occurs before the insert. Values come from the clip first and fall
        /// back to the loaded Asset. The steps after the insert all share the same transaction,
        /// which is committed once at the end or rolled back in finally.
        /// </summary>
        public static int CreateAssetItem(Clip _clipToCreate, Int32 _AssetId, SourceCtrlSourceItem _sourceItem, Int32[] _TargetIDs, Int32[] _BinIDs, Int32[] _GroupsPublished, Int32[] _PlayListIDs, Int32 _OwnerId)
        {
            CIpRemoteDb.CIpRemoteDb DB = null;
            SqlDataReader reader = null;
            CAVSP.CAVSP avsp = null;
            // Set true only when a private CAVSP is created here, so the shared s_AVSP is never
            // disposed by this method.
            bool bDisposeAvsp = false;
            // True from BeginTransaction until CommitTransaction. If an exception escapes in
            // between, finally rolls the transaction back.
            bool bTransacStarted = false;
            // True only for MxfFileReader sources. When true, the owner access row, group
            // publishing and playlist steps are skipped.
            bool bIsStream = false;
            // A single PlaylistToDo is reused for every playlist. Only its two ID fields are
            // reassigned before each insert.
            PlaylistToDo playlisttodo = new PlaylistToDo();

#region Init AVSP

            int iPlaylistId = -1;
            Int32 iAssetItemId = -1;
            string sSQL = String.Empty;
            try
            {
                if (s_AVSP != null)
                {
                    avsp = s_AVSP;
                }
                else
                {
                    bDisposeAvsp = true;
                    avsp = new CAVSP.CAVSP();
                }
#endregion Init AVSP

                bIsStream = _sourceItem.Type.Value == RenlaNix.CIPRemoteConstants.SourceItemType.MxfFileReader;

#region Ip
                DB = new CIpRemoteDb.CIpRemoteDb("CreateAssetItem", m_LogType);

                AssetItem newAssetItem = new AssetItem();

                // The asset is loaded so that its limits and timecodes can fill any TOD or user
                // value the clip leaves null.
                Asset asset = new Asset();
                asset.ID.Value = _AssetId;
                asset.LoadFromDB(false);

                int MediaItemId = GetMediaItemIdFromASourceItem(_sourceItem);
                if (MediaItemId != -1)
                {
                    newAssetItem.MediaItemID.Value = MediaItemId;
                    // Every insert below is made through DB, so it joins this ReadUncommitted
                    // transaction and is committed or rolled back together.
                    DB.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
                    bTransacStarted = true;

                    newAssetItem.OperationAskedFrom.Value = RenlaNix.CIPRemoteConstants.OperationAskedFrom.ClipCreation;                   
                    newAssetItem.AssetID.Value = _AssetId;
                    newAssetItem.IsTrain.Value = false;
                    // A new item always starts offline, with Started status and HasError 0.
                    newAssetItem.Online.Value = RenlaNix.CIPRemoteConstants.OnlineStatus.OffLine;
                    newAssetItem.Status.Value = RenlaNix.CIPRemoteConstants.SQLStatus.Started; //correspond a open au debut
                    newAssetItem.VideoFormat.Value = _clipToCreate.VideoFormat.Value;
                    newAssetItem.ThirdParty_ID.Value = _clipToCreate.ThirdParty_ID.Value;
                    newAssetItem.Mode.Value = _sourceItem.Mode.Value;
                    newAssetItem.VarID.Value = _clipToCreate.VarID.Value;

                    // An explicit IPClipName wins. Otherwise the user's CLIP_AUTONAME template is
                    // expanded placeholder by placeholder.
                    if (!_clipToCreate.IPClipName.IsNull)
                    {
                        newAssetItem.Name.Value = _clipToCreate.IPClipName.Value;
                    }
                    else
                    {
                        string clipAutoname = "";
                        CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.CLIP_AUTONAME, ref clipAutoname);
                        string sNewClipName = clipAutoname;
                        // Each test checks the original template, while replacement happens in
                        // sNewClipName. Replace substitutes every occurrence of the token. %CDATE
                        // uses unpadded day/month/year joined by slashes.
                        if (clipAutoname.Contains("%CDATE"))
                        {
                            sNewClipName = sNewClipName.Replace("%CDATE", _clipToCreate.TCIn.Value.ToDateTime().Day.ToString() + "/" + _clipToCreate.TCIn.Value.ToDateTime().Month.ToString() + "/" + _clipToCreate.TCIn.Value.ToDateTime().Year.ToString());
                        }
                        if (clipAutoname.Contains("%CTIME"))
                        {
                            // Hour, minute and second are zero-padded, so a TCIn of 9:05:07 gives
                            // "09:05:07".
                            sNewClipName = sNewClipName.Replace("%CTIME", _clipToCreate.TCIn.Value.ToDateTime().Hour.ToString("00") + ":" + _clipToCreate.TCIn.Value.ToDateTime().Minute.ToString("00") + ":" + _clipToCreate.TCIn.Value.ToDateTime().Second.ToString("00"));
                        }
                        // When the serial number is 0 or less, the %XTNAME token is left in the
                        // name as typed.
                        if (clipAutoname.Contains("%XTNAME") && _sourceItem.LsmSerialNum.Value > 0)
                        {
                            sNewClipName = sNewClipName.Replace("%XTNAME", CSourceControler.GetStorageNameFromSerialNum(_sourceItem.LsmSerialNum.Value));
                        }
                        // Both branches make the same call, so %XTNB is always replaced with the
                        // user number that avsp returns for the serial, including a serial of 0 or
                        // less.
                        if (clipAutoname.Contains("%XTNB"))
                        {
                            if (_sourceItem.LsmSerialNum.Value > 0)
                            {
                                sNewClipName = sNewClipName.Replace("%XTNB", avsp.GetNumUserFromSerialNumber(_sourceItem.LsmSerialNum.Value).ToString());

                            }
                            else
                                sNewClipName = sNewClipName.Replace("%XTNB", avsp.GetNumUserFromSerialNumber(_sourceItem.LsmSerialNum.Value).ToString());
                        }

                        // If SourceName is null, the %CAMLBL token stays in the name.
                        if (clipAutoname.Contains("%CAMLBL") && _clipToCreate.SourceName.Value != null)
                        {
                            sNewClipName = sNewClipName.Replace("%CAMLBL", _clipToCreate.SourceName.Value);
                        }

                        // "%CAMLBL" does not contain "%CAM%", so the earlier replacement cannot
                        // consume this token. A camera number above 0 gives the camera name;
                        // otherwise the token is removed.
                        if (clipAutoname.Contains("%CAM%"))
                        {
                            if (_sourceItem.Num.Value > 0)
                            {
                                sNewClipName = sNewClipName.Replace("%CAM%", RenlaNix.CUtilities.GetCameraName(_sourceItem.Num.Value).ToString());
                            }
                            else
                                sNewClipName = sNewClipName.Replace("%CAM%", "");

                        }


                        newAssetItem.Name.Value = sNewClipName;
                    }

                    // Shuttle sources only set the Shuttle type. Memorisation sources become
                    // Stream items with camera and LSM data. MxfFileReader sources become Nearline
                    // items with a filename and destination. Any other source type leaves Type
                    // unset.
                    switch (_sourceItem.Type.Value)
                    {
                        case RenlaNix.CIPRemoteConstants.SourceItemType.Shuttle:
                            newAssetItem.Type.Value = RenlaNix.CIPRemoteConstants.AssetItemType.Shuttle;
                            break;

                        case RenlaNix.CIPRemoteConstants.SourceItemType.Memorisation:
                            if (!_clipToCreate.Camera.IsNull)
                            {
                                newAssetItem.Camera.Value = _clipToCreate.Camera.Value;
                            }
                            if (!_clipToCreate.LsmID.IsNull)
                            {
                                newAssetItem.LsmID.Value = _clipToCreate.LsmID.Value;
                            }

                            // The clip's serial number takes priority, and the source item's
                            // serial number is the fallback.
                            if (!_clipToCreate.LsmSerialNum.IsNull)
                            {
                                newAssetItem.LsmSerialNum.Value = _clipToCreate.LsmSerialNum.Value;
                            }
                            else
                            {
                                newAssetItem.LsmSerialNum.Value = _sourceItem.LsmSerialNum.Value;
                            }

                            newAssetItem.Type.Value = RenlaNix.CIPRemoteConstants.AssetItemType.Stream;

                            newAssetItem.SourceLouthID.Value = GetFromStreamCorrespondingTrainLouthID(_sourceItem);

                            break;

                        case RenlaNix.CIPRemoteConstants.SourceItemType.MxfFileReader:
                            newAssetItem.Mode.Value = _sourceItem.Mode.Value;

                            // The clone carries the already resolved name into the filename
                            // autoname without changing the caller's clip.
                            Clip ClipForAutoname = (Clip)_clipToCreate.Clone();
                            ClipForAutoname.IPClipName.Value = newAssetItem.Name.Value;

                            // The autoname is used only when neither the item nor the clip has a
                            // filename. A filename supplied by the clip is copied as is.
                            if (newAssetItem.Filename.IsNull && _clipToCreate.FileName.IsNull)
                            {
                                String sFilename = CAutoname.Instance().Autoname(ClipForAutoname, _sourceItem, CAutoname.Autoname_Type.Nearline);
                                newAssetItem.Filename.Value = sFilename;
                            }
                            else if (!_clipToCreate.FileName.IsNull)
                            {
                                newAssetItem.Filename.Value = _clipToCreate.FileName.Value;
                            }


                            // Destination priority: a changed TargetID, then a changed NearlineID,
                            // then the stored target, then the stored directory. At most one of
                            // TargetID and DirectoryID is set.
                            if (_sourceItem.TargetID.WasChanged || _sourceItem.NearlineID.WasChanged)
                            {
                                if (_sourceItem.TargetID.WasChanged)
                                {
                                    newAssetItem.TargetID.Value = _sourceItem.TargetID.Value;
                                }
                                else if (_sourceItem.NearlineID.WasChanged)
                                {
                                    newAssetItem.DirectoryID.Value = _sourceItem.NearlineID.Value;
                                }
                            }
                            else if (!_sourceItem.SourceItemTargetID.IsNull)
                            {
                                newAssetItem.TargetID.Value = _sourceItem.SourceItemTargetID.Value;
                            }
                            else if (!_sourceItem.SourceItemDirectoryID.IsNull)
                            {
                                newAssetItem.DirectoryID.Value = _sourceItem.SourceItemDirectoryID.Value;
                            }

                            newAssetItem.SourceLouthID.Value = GetFromStreamCorrespondingTrainLouthID(_sourceItem);

                            newAssetItem.Type.Value = RenlaNix.CIPRemoteConstants.AssetItemType.Nearline;
                            break;
                    }

                    // The same pattern repeats for all eight TOD and user limits and timecodes:
                    // take the clip value if present, otherwise the asset value. If the result is
                    // not null and its ToIRQ() count is odd, the value is increased by one.
                    if (!_clipToCreate.LimitInTOD.IsNull)
                    {
                        newAssetItem.AssetItemTodLimitIn.Value = _clipToCreate.LimitInTOD.Value;
                    }
                    else
                    {
                        newAssetItem.AssetItemTodLimitIn.Value = asset.LimitIn.Value;
                    }

                    if (!newAssetItem.AssetItemTodLimitIn.Value.IsNull && newAssetItem.AssetItemTodLimitIn.Value.ToIRQ() % 2 != 0)
                        newAssetItem.AssetItemTodLimitIn.Value = newAssetItem.AssetItemTodLimitIn.Value + 1;

                    if (!_clipToCreate.LimitOutTOD.IsNull)
                    {
                        newAssetItem.AssetItemTodLimitOut.Value = _clipToCreate.LimitOutTOD.Value;
                    }
                    else
                    {
                        newAssetItem.AssetItemTodLimitOut.Value = asset.LimitOut.Value;
                    }

                    if (!newAssetItem.AssetItemTodLimitOut.Value.IsNull && newAssetItem.AssetItemTodLimitOut.Value.ToIRQ() % 2 != 0)
                        newAssetItem.AssetItemTodLimitOut.Value = newAssetItem.AssetItemTodLimitOut.Value + 1;

                    if (!_clipToCreate.TCInTOD.IsNull)
                    {
                        newAssetItem.AssetItemTodTCIn.Value = _clipToCreate.TCInTOD.Value;
                    }
                    else
                    {
                        newAssetItem.AssetItemTodTCIn.Value = asset.TCIn.Value;
                    }

                    if (!newAssetItem.AssetItemTodTCIn.Value.IsNull && newAssetItem.AssetItemTodTCIn.Value.ToIRQ() % 2 != 0)
                        newAssetItem.AssetItemTodTCIn.Value = newAssetItem.AssetItemTodTCIn.Value + 1;

                    if (!_clipToCreate.TCOutTOD.IsNull)
                    {
                        newAssetItem.AssetItemTodTCOut.Value = _clipToCreate.TCOutTOD.Value;
                    }
                    else
                    {
                        newAssetItem.AssetItemTodTCOut.Value = asset.TCOut.Value;
                    }

                    if (!newAssetItem.AssetItemTodTCOut.Value.IsNull && newAssetItem.AssetItemTodTCOut.Value.ToIRQ() % 2 != 0)
                        newAssetItem.AssetItemTodTCOut.Value = newAssetItem.AssetItemTodTCOut.Value + 1;

                    // The user-side fields fall back to the same asset LimitIn, LimitOut, TCIn and
                    // TCOut values as the TOD fields.
                    if (!_clipToCreate.LimitInUSR.IsNull)
                    {
                        newAssetItem.AssetItemUserLimitIn.Value = _clipToCreate.LimitInUSR.Value;
                    }
                    else
                    {
                        newAssetItem.AssetItemUserLimitIn.Value = asset.LimitIn.Value;
                    }

                    if (!newAssetItem.AssetItemUserLimitIn.Value.IsNull && newAssetItem.AssetItemUserLimitIn.Value.ToIRQ() % 2 != 0)
                        newAssetItem.AssetItemUserLimitIn.Value = newAssetItem.AssetItemUserLimitIn.Value + 1;

                    if (!_clipToCreate.LimitOutUSR.IsNull)
                    {
                        newAssetItem.AssetItemUserLimitOut.Value = _clipToCreate.LimitOutUSR.Value;
                    }
                    else
                    {
                        newAssetItem.AssetItemUserLimitOut.Value = asset.LimitOut.Value;
                    }

                    if (!newAssetItem.AssetItemUserLimitOut.Value.IsNull && newAssetItem.AssetItemUserLimitOut.Value.ToIRQ() % 2 != 0)
                        newAssetItem.AssetItemUserLimitOut.Value = newAssetItem.AssetItemUserLimitOut.Value + 1;

                    if (!_clipToCreate.TCInUSR.IsNull)
                    {
                        newAssetItem.AssetItemUserTCIn.Value = _clipToCreate.TCInUSR.Value;
                    }
                    else
                    {
                        newAssetItem.AssetItemUserTCIn.Value = asset.TCIn.Value;
                    }

                    if (!newAssetItem.AssetItemUserTCIn.Value.IsNull && newAssetItem.AssetItemUserTCIn.Value.ToIRQ() % 2 != 0)
                        newAssetItem.AssetItemUserTCIn.Value = newAssetItem.AssetItemUserTCIn.Value + 1;

                    if (!_clipToCreate.TCOutUSR.IsNull)
                    {
                        newAssetItem.AssetItemUserTCOut.Value = _clipToCreate.TCOutUSR.Value;
                    }
                    else
                    {
                        newAssetItem.AssetItemUserTCOut.Value = asset.TCOut.Value;
                    }

                    if (!newAssetItem.AssetItemUserTCOut.Value.IsNull && newAssetItem.AssetItemUserTCOut.Value.ToIRQ() % 2 != 0)
                        newAssetItem.AssetItemUserTCOut.Value = newAssetItem.AssetItemUserTCOut.Value + 1;


                    newAssetItem.Owner.Value = CUserManager.UserManager.UserLogin;
                    newAssetItem.HasError.Value = 0; // Pas d'erreur au départ

                    // The insert runs inside the open transaction. If it returns false,
                    // iAssetItemId stays -1, the steps after the insert are skipped, and the
                    // method returns -1.
                    if (newAssetItem.InsertInDB(DB, false))
                    {
                        iAssetItemId = newAssetItem.ID.Value;

                        if (!bIsStream)
                        {
                            // A failure here is only logged. The item is still created and the
                            // transaction is still committed.
                            if (_OwnerId > 0)
                            {
                                int c = -1;
                                sSQL = "INSERT INTO AssetItemAccess(UserID, AssetItemID, IsProprio) VALUES(@1,@2,@3)";
                                if (DB.Insert(out c, sSQL, _OwnerId, newAssetItem.ID.Value, true) != TorvoLinReturnCode.General.Default.OK)
                                {
                                    Log.CLog.Log.AddError(m_LogType, "Failed INSERT INTO AssetItemAccess : " + sSQL);
                                }
                            }

                            // The new ID is wrapped in a one-element array so the group publish
                            // call can apply to this single item.
                            if (_GroupsPublished != null)
                            {
                                Int32[] assetItemsID = new Int32[1];
                                assetItemsID[0] = (Int32)newAssetItem.ID;
                                UserManager.CUserManager.UserManager.ApplyPublish(UserManager.Elements.ePublish, _GroupsPublished, avsp, assetItemsID);
                            }
                        }

                        if (!bIsStream)
                        {
                            // With bIsStream false, only Memorisation sources produce Stream
                            // items, so only they queue playlist updates. Playlist IDs of 0 or
                            // below are skipped.
                            if (newAssetItem.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.Stream && _PlayListIDs != null) // si playlist : on s'en occupe de suite
                            {
                                // mise a jour des playlist
                                for (int j = 0; j < _PlayListIDs.Length; j++)
                                {
                                    if (_PlayListIDs[j] > 0)
                                    {
                                        playlisttodo.AssetItemID.Value = newAssetItem.ID.Value;
                                        playlisttodo.PlaylistIDToUpdate.Value = _PlayListIDs[j];
                                        playlisttodo.InsertInDB(DB, false);
                                    }
                                }
                            }
                        }

                        // This changes the caller's source item object itself, not only the
                        // database row.
                        _sourceItem.Status.Value = RenlaNix.CIPRemoteConstants.SQLStatus.Started;

                        IpNumOpDB _ipNumOpDB = new IpNumOpDB();
                        IDLSMEx _idLSMEx = new IDLSMEx();
                        _idLSMEx.LsmID.Value = newAssetItem.LsmID.Value;
                        _idLSMEx.LsmSerialNum.Value = newAssetItem.LsmSerialNum.Value;
                        _idLSMEx.Camera.Value = newAssetItem.Camera.Value;
                        // The creation broadcast is sent before CommitTransaction.
                        avsp.IpClientAssetItemNotify.BroadcastAssetItemCreated(newAssetItem.ID.Value, _ipNumOpDB, _idLSMEx, UserManager.CUserManager.UserManager.UserID, asset.ID.Value);
                    }
                    // Clearing the flag right after commit stops finally from rolling back a
                    // committed transaction.
                    DB.CommitTransaction();
                    bTransacStarted = false;

                    //pas de dest_controler ici en couplage
                    avsp.IpClientAssetItemNotify.BroadcastSourceControlerUpdate();
                }
                else
                {
                    // Reached when there is no media item ID, so no asset item is created.
                    DB.RollBackTransaction();
                    return -1;
                }
            }
            catch (Exception E)
            {
                // If this happens after the insert, iAssetItemId already holds the new ID, while
                // finally rolls the transaction back because it was never committed.
                LOG.Log.AddException(m_LogType, E);
            }
            finally
            {
                try
                {
                    // Rolls back any transaction left open by an exception.
                    if (bTransacStarted)
                    {
                        DB.RollBackTransaction();
                    }
                 
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (DB != null)
                    {
                        DB.Destroy();
                        DB = null;
                    }
                    // Only an avsp created locally is disposed. The shared s_AVSP stays alive.
                    if (bDisposeAvsp)
                    {
                        if (avsp != null)
                        {
                            avsp.Dispose();
                            avsp = null;
                        }
                    }
                }
                catch (Exception E)
                {
                    LOG.Log.AddException(m_LogType, E);
                }
            }
            return iAssetItemId;
#endregion Ip
        }
       
       

        public void makeClipWithFormCancel()
        {
        }



        /// <summary>
        /// Detaches each listed asset item from its group by setting GroupGuid to null, then
        /// broadcasts an update for each one that succeeds. A failure adds an error and continues
        /// with the next ID. A later success sets bOk back to true, so the result reflects the last
        /// ID processed. An empty list, or a DB whose status is not OK, returns true without any
        /// update.
        /// </summary>
        public bool ConvertToOneShot(List<Int32> _AssetItemIDsToRemoveFromGroup)
        {
            CIpRemoteDb.CIpRemoteDb DB = null;
            bool bOk = true;
            int iUpdated = -1;
            try
            {
#region Ip
                DB = new CIpRemoteDb.CIpRemoteDb("ConvertToOneShot", m_LogType);
                string sSQL = "Update AssetItem set GroupGuid = Null where AssetItem.ID = @1";
                if (DB.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.OK)
                {
                    foreach (int iAId in _AssetItemIDsToRemoveFromGroup)
                    {
                        if (DB.Update(out iUpdated, sSQL, iAId) != TorvoLinReturnCode.General.Default.OK)
                        {
                            bOk = false;
                            ErrorManager.CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_UPDATEINTERNALERROR");
                        }
                        else
                        {
                            // Send notif
                            bOk = true;
                            IpNumOpDB _ipNumOpDB = new IpNumOpDB();
                            IDLSMEx _idLSMEx = new IDLSMEx();
                            // The item is reloaded after the update so that the broadcast carries
                            // its LSM ID, serial number, camera and asset ID.
                            AssetItem assetItem = new AssetItem();
                            assetItem.ID.Value = iAId;
                            assetItem.LoadFromDB(false);
                            _idLSMEx.LsmID.Value = assetItem.LsmID.Value;
                            _idLSMEx.LsmSerialNum.Value = assetItem.LsmSerialNum.Value;
                            _idLSMEx.Camera.Value = assetItem.Camera.Value;
                            // This uses the shared s_AVSP directly, unlike CreateAssetItem, which
                            // falls back to a private instance.
                            s_AVSP.IpClientAssetItemNotify.BroadcastAssetItemUpdated(assetItem.ID.Value, _ipNumOpDB, _idLSMEx, assetItem.AssetID.Value);
                            s_AVSP.IpClientAssetItemNotify.BroadcastSourceControlerUpdate();
                        }
                    }
                }
#endregion Ip
            }
            catch (Exception E)
            {
                LOG.Log.AddException(m_LogType, E);
            }
            finally
            {
                try
                {
                    if (DB != null)
                    {
                        DB.Destroy();
                        DB = null;
                    }
                }
                catch (Exception E)
                {
                    LOG.Log.AddException(m_LogType, E);
                }
            }
            return bOk;
        }


        /// <summary>
        /// Asks for Stream with _TakeCareOfType set to false.
        /// </summary>
        private AssetItem GetAssetItem(Int32 _AssetID, RenlaNix.CIPRemoteConstants.Mode _Mode)
        {
            return GetAssetItem(_AssetID, _Mode, RenlaNix.CIPRemoteConstants.AssetItemType.Stream, false);
        }

        /// <summary>
        /// Passes the given type with _TakeCareOfType set to true.
        /// </summary>
        private AssetItem GetAssetItem(Int32 _AssetID, RenlaNix.CIPRemoteConstants.Mode _Mode, RenlaNix.CIPRemoteConstants.AssetItemType _AssetItemType)
        {
            return GetAssetItem(_AssetID, _Mode, _AssetItemType, true);
        }

        /// <summary>
        /// Adds OnLine as the default online status before delegating to the fullest overload.
        /// </summary>
        private AssetItem GetAssetItem(Int32 _AssetID, RenlaNix.CIPRemoteConstants.Mode _Mode, RenlaNix.CIPRemoteConstants.AssetItemType _AssetItemType, bool _TakeCareOfType)
        {
            return GetAssetItem(_AssetID, _Mode, _AssetItemType, _TakeCareOfType, RenlaNix.CIPRemoteConstants.OnlineStatus.OnLine);
        }


    }
}
