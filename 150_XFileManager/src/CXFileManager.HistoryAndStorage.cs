/*
 * Creates archive jobs for playlists and timelines. It also finds the XML unit, storage, media
 * item and asset item that a transfer needs, and maintains the TargetHistoryJob table. Each job
 * builder fills a TargetHistoryJob and queries the database for matching rows. If an unfinished
 * job is found it reports a user error and stops; otherwise it stamps the times, saves the job as
 * WAITING and broadcasts its creation. The lookup methods log exceptions instead of throwing and
 * hand back null, or 0 in the guardband case, when nothing usable is found. The history methods
 * soft-delete rows (Deleted=1) or physically delete them, and broadcast a change notification
 * after every successful statement.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Schema;

using RenlaNix;
using IpdDataObject;
using IpdUtilities;
using CIpRemoteDb;
using CAVSP;
using JalreDor;
using CLog = Log.CLog;
using ErrorManager;
using TimeLineObjects;
using EdlManager;
using VirtuelPlaylistElemManager;
using MonitoringManager;
using UserManager;
using CIpDbParamManager;
using IPClipManager;
using ThirdPartyMetadataManager;
using BinManager;
using System.Linq;

using StatusPollingII;
using PriorityManager;
using ScreenManager;

namespace XFileManager
{
    public partial class CXFileManager : IMonitorable
    {
        #region Private methods

        /// <summary>
        /// Builds and queues an archive job for a playlist. It returns the saved job, or null in
        /// four cases: an unfinished job already matches, the save fails, an exception occurs, or
        /// the duplicate check refuses. _Storage may be null; the source user, storage and LSM
        /// fields are then left unset and the description is empty.
        /// </summary>
        private TargetHistoryJob CreateTargetHistoryJobForPlaylist(IpdDataObject.Target _Target,PlaylistItem _PlaylistItem,Storage _Storage,XMLUnit _XmlUnit,ArchiveThreadParameters _Parameters)
        {
            TargetHistoryJob oJob = null;
            List<TargetHistoryJob> oRowsResult;

            try
            {
                oJob = new TargetHistoryJob();
                oJob.ElementID.Value = _PlaylistItem.ID.Value;
                oJob.ElementType.Value = CIPRemoteConstants.DragDropItemType.PLAYLIST;
                oJob.ElementName.Value = _PlaylistItem.Name.Value;
                oJob.TransfertType.Value = CIPRemoteConstants.TargetJobHistoryType.ARCHIVE;
                oJob.SourceType.Value = CIPRemoteConstants.TargetSourceType.PLAYLIST;
                oJob.SourceSerialNum.Value = _PlaylistItem.LsmSerialNum.Value;
                if (_Storage != null)
                {
                    oJob.SourceNumUser.Value = _Storage.NumUser.Value;
                    oJob.SourceStorageID.Value = _Storage.ID.Value;
                    oJob.SourceLsmID.Value = (Int16)(_PlaylistItem.LsmPlaylistNum);
                    // Three-digit playlist number, slash, two-digit user number: playlist 7 on
                    // user 3 gives "007/03".
                    oJob.SourceDescription.Value = string.Format("{0:D3}/{1:D2}", _PlaylistItem.LsmPlaylistNum.Value, _Storage.NumUser.Value);
                }
                else
                {
                    oJob.SourceDescription.Value = "";
                }
                oJob.TargetType.Value = _Target.Type.Value;
                oJob.TargetID.Value = _Target.ID.Value;
                if (_XmlUnit != null && !_XmlUnit.ID.IsNull)
                    oJob.XMLUnitID.Value = _XmlUnit.ID.Value;
                oJob.TargetName.Value = _Target.Name.Value;
                // Archive target types choose the job type from the target's export type: EDL
                // exports become a mixed archive and media exports become a media archive. An XML
                // target becomes an XML playlist job. Any other target type or export type leaves
                // XFileJobType unset.
                switch (_Target.Type.Value)
                {
                    case CIPRemoteConstants.XFileBackupType.EXPORTOMNEON_ARCHIVE:
                    case CIPRemoteConstants.XFileBackupType.EXPORT_ARCHIVE:
                    case CIPRemoteConstants.XFileBackupType.IMPORT_ARCHIVE:
                    case CIPRemoteConstants.XFileBackupType.IMPORTOMNEON_ARCHIVE:
                        switch ((CIPRemoteConstants.PlExportType)_Target.PLExportType.Value)
                        {
                            case CIPRemoteConstants.PlExportType.EDL_ALL:
                            case CIPRemoteConstants.PlExportType.EDL_SCENE:
                                oJob.XFileJobType.Value = CIPRemoteConstants.XFileJobType.ARCHIVE_PLAYLISTMIXED;
                                break;
                            case CIPRemoteConstants.PlExportType.MEDIA_ALL:
                            case CIPRemoteConstants.PlExportType.MEDIA_SCENE:
                                oJob.XFileJobType.Value = CIPRemoteConstants.XFileJobType.ARCHIVE_PLAYLISTMEDIAS;
                                oJob.XFileJobType.Value = CIPRemoteConstants.XFileJobType.ARCHIVE_PLAYLISTMEDIAS;
                                break;
                        } 
                    break;
                    case CIPRemoteConstants.XFileBackupType.XML:
                        oJob.XFileJobType.Value = CIPRemoteConstants.XFileJobType.XML_PLAYLIST;
                        break;
                }

                // High-resolution playlists go to the target directory and others to the
                // low-resolution path; either falls back to the target name when the path is null.
                if (_PlaylistItem.Mode.Value == CIPRemoteConstants.Mode.HI_RES)
                {
                    if (!_Target.Directory.IsNull)
                        oJob.Destination.Value = _Target.Directory.Value;
                    else
                        oJob.Destination.Value = _Target.Name.Value;
                }
                else
                {
                    if (!_Target.LoResPath.IsNull)
                        oJob.Destination.Value = _Target.LoResPath.Value;
                    else
                        oJob.Destination.Value = _Target.Name.Value;
                }

                oJob.UserID.Value = _Parameters.UserID;
                oJob.Deleted.Value = false;

                // Verifier s'il y a des archives en instance pour le meme target
                oRowsResult = oJob.SelectFromDB<TargetHistoryJob>(true);
                // A null or empty result means there is no prior job. A single row in IN_PROGRESS,
                // PENDING or WAITING stops creation before anything is saved. The user error
                // carries the playlist number and the two-digit user number, or an empty string
                // when there is no storage.
                if (oRowsResult != null)
                {
                    if (oRowsResult.Count > 0)
                    {
                        for (int i = 0; i < oRowsResult.Count; i++)
                        {
                            if (oRowsResult[i].Status.Value == CIPRemoteConstants.TargetJobHistoryStatus.IN_PROGRESS ||
                                oRowsResult[i].Status.Value == CIPRemoteConstants.TargetJobHistoryStatus.PENDING ||
                                oRowsResult[i].Status.Value == CIPRemoteConstants.TargetJobHistoryStatus.WAITING)
                            {
                                CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_PLAYLISTALREADYINQUEUE", _PlaylistItem.LsmPlaylistNum.Value.ToString(), _Storage != null ? _Storage.NumUser.Value.ToString("00") : "");
                                return null;
                            }
                        }
                    }
                }

                // Creation, start and last-update times share one timestamp from the status
                // polling client. The job starts as WAITING, which is one of the statuses the
                // check above refuses on.
                oJob.CreationDate.Value = StatusPollingClient.GetSDTIDateTime();
                oJob.StartTime.Value = oJob.CreationDate.Value;
                oJob.LastUpdate.Value = oJob.CreationDate.Value;
                oJob.Status.Value = CIPRemoteConstants.TargetJobHistoryStatus.WAITING;

                // The creation broadcast is sent only after a successful save, so listeners are
                // never told about a job that is not in the database.
                if (!oJob.SaveIntoDB(false))
                {
                    oJob = null;
                }
                else
                {
                    m_AVSP.IpClientTargetHistoryJobNotify.BroadcastCreated(oJob);
                }
            }
            catch (Exception e)
            {
                // Any exception gives a null result, so callers must treat null as "not queued"
                // whatever the cause.
                CLog.Log.AddException(m_LogType, e);
                oJob = null;
            }

            return oJob;
        }

        /// <summary>
        /// Timeline version of the playlist job builder, with the same steps and null results.
        /// Storage is required here: it is read without a null test, so a null storage ends in the
        /// catch block and a null result.
        /// </summary>
        private TargetHistoryJob CreateTargetHistoryJobForTimeline(IpdDataObject.Target _Target, IpdDataObject.Timeline _tl, Storage _Storage, XMLUnit _XmlUnit, ArchiveThreadParameters _Parameters)
        {
            TargetHistoryJob oJob = null;
            List<TargetHistoryJob> oRowsResult = null;

            try
            {
                oJob = new TargetHistoryJob();
                oJob.ElementID.Value = _tl.ID.Value;
                oJob.ElementType.Value = CIPRemoteConstants.DragDropItemType.TIMELINE;
                oJob.ElementName.Value = _tl.Name.Value;
                oJob.TransfertType.Value = CIPRemoteConstants.TargetJobHistoryType.ARCHIVE;
                oJob.SourceType.Value = CIPRemoteConstants.TargetSourceType.TIMELINE;
                oJob.SourceSerialNum.Value = _tl.LsmSerialNum.Value;
                oJob.SourceNumUser.Value = _Storage.NumUser.Value;
                oJob.SourceStorageID.Value = _Storage.ID.Value;
                oJob.SourceLsmID.Value = (Int16)(_tl.LsmTimeLineNum);
                // Timeline 12 on user 5 gives the description "012/05".
                oJob.SourceDescription.Value = string.Format("{0:D3}/{1:D2}", _tl.LsmTimeLineNum.Value, _Storage.NumUser.Value);
                oJob.TargetType.Value = _Target.Type.Value;
                oJob.TargetID.Value = _Target.ID.Value;
                if (_XmlUnit != null && !_XmlUnit.ID.IsNull)
                    oJob.XMLUnitID.Value = _XmlUnit.ID.Value;
                oJob.TargetName.Value = _Target.Name.Value;
                // Timelines use the same mapping and the same playlist job types as playlists.
                switch (_Target.Type.Value)
                {
                    case CIPRemoteConstants.XFileBackupType.EXPORTOMNEON_ARCHIVE:
                    case CIPRemoteConstants.XFileBackupType.EXPORT_ARCHIVE:
                    case CIPRemoteConstants.XFileBackupType.IMPORT_ARCHIVE:
                    case CIPRemoteConstants.XFileBackupType.IMPORTOMNEON_ARCHIVE:
                        switch ((CIPRemoteConstants.PlExportType)_Target.PLExportType.Value)
                        {
                            case CIPRemoteConstants.PlExportType.EDL_ALL:
                            case CIPRemoteConstants.PlExportType.EDL_SCENE:
                                oJob.XFileJobType.Value = CIPRemoteConstants.XFileJobType.ARCHIVE_PLAYLISTMIXED;
                                break;
                            case CIPRemoteConstants.PlExportType.MEDIA_ALL:
                            case CIPRemoteConstants.PlExportType.MEDIA_SCENE:
                                oJob.XFileJobType.Value = CIPRemoteConstants.XFileJobType.ARCHIVE_PLAYLISTMEDIAS;
                                oJob.XFileJobType.Value = CIPRemoteConstants.XFileJobType.ARCHIVE_PLAYLISTMEDIAS;
                                break;
                        } 
                    break;
                    case CIPRemoteConstants.XFileBackupType.XML:
                        oJob.XFileJobType.Value = CIPRemoteConstants.XFileJobType.XML_PLAYLIST;
                        break;
                }

                // No resolution branch here: the destination is always the target directory, or
                // the target name when no directory is set.
                if (!_Target.Directory.IsNull)
                    oJob.Destination.Value = _Target.Directory.Value;
                else
                    oJob.Destination.Value = _Target.Name.Value;

                oJob.UserID.Value = _Parameters.UserID;
                oJob.Deleted.Value = false;
                // Verifier s'il y a des archives en instance pour le meme target
                oRowsResult = oJob.SelectFromDB<TargetHistoryJob>(true);
                // Same duplicate check as for playlists, but reported with the timeline error key
                // and the timeline number.
                if (oRowsResult != null)
                {
                    if (oRowsResult.Count > 0)
                    {
                        for (int i = 0; i < oRowsResult.Count; i++)
                        {
                            if (oRowsResult[i].Status.Value == CIPRemoteConstants.TargetJobHistoryStatus.IN_PROGRESS ||
                                oRowsResult[i].Status.Value == CIPRemoteConstants.TargetJobHistoryStatus.PENDING ||
                                oRowsResult[i].Status.Value == CIPRemoteConstants.TargetJobHistoryStatus.WAITING)
                            {
                                CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_TIMELINEALREADYINQUEUE", _tl.LsmTimeLineNum.Value.ToString(), _Storage.NumUser.Value.ToString("00"));
                                return null;
                            }
                        }
                    }
                }
                // Same timestamp and WAITING start as playlist jobs.
                oJob.CreationDate.Value = StatusPollingClient.GetSDTIDateTime();
                oJob.StartTime.Value = oJob.CreationDate.Value;
                oJob.LastUpdate.Value = oJob.CreationDate.Value;
                oJob.Status.Value = CIPRemoteConstants.TargetJobHistoryStatus.WAITING;

                // The creation broadcast follows only a successful save.
                if (!oJob.SaveIntoDB(false))
                {
                    oJob = null;
                }
                else
                {
                    m_AVSP.IpClientTargetHistoryJobNotify.BroadcastCreated(oJob);
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and the result is null.
                CLog.Log.AddException(m_LogType, e);
                oJob = null;
            }

            return oJob;
        }

        /// <summary>
        /// Finds an XML unit that can serve the transfer, trying the unit's configured fallback
        /// when the first unit is not reachable. It returns null when no unit loads or neither
        /// candidate passes IsXFileAccessible.
        /// </summary>
        private XMLUnit GetXMLUnit(int _XmlUnitID, AssetItem assetItem, Storage storage)
        {
            XMLUnit result = null;
            // Stays true until a unit has actually been obtained. If it is still true after
            // loading (no default unit, or the ID did not load), the method returns null without
            // adding any user error.
            bool useDefaultXMLUnit = true;
            string errorKey = null;
            object[] errorArgs = new object[0];
            string fallbackErrorKey = null;
            object[] fallbackErrorArgs = new object[0];

            try
            {
                XMLUnit oXmlUnit = new XMLUnit();
                // An ID of 0 asks for the default unit instead of a database load.
                if (_XmlUnitID == 0)
                {
                    oXmlUnit = GetDefaultXMLUnit();
                    if (oXmlUnit != null)
                        useDefaultXMLUnit = false;
                }
                else
                {
                    oXmlUnit.ID.Value = _XmlUnitID;
                    if (oXmlUnit.LoadFromDB(true))
                    {
                        useDefaultXMLUnit = false;
                    }
                }
                if (!useDefaultXMLUnit)
                {
                    // bLessAlert covers an export-player asset on a GBETH-type unit whose storage
                    // has neither IP address. In that case the primary unit's accessibility check
                    // is skipped and some messages are suppressed. The && chain reads storage only
                    // when the asset tests pass.
                    bool bLessAlert = false;
                    if (assetItem != null
                        && assetItem.Type.Value == CIPRemoteConstants.AssetItemType.EXPORT_PLAYER
                        && oXmlUnit.BackupUnitType.Value == CIPRemoteConstants.XFileBackupUnitType.XFILE_GBETH
                        && storage.IpAddress.IsNull
                        && storage.IpAddress2.IsNull)
                    {
                        bLessAlert = true;
                    }
                    else
                    {
                        // A failed check adds its own error only when IsXFileAccessible supplied a
                        // key.
                        if (IsXFileAccessible(oXmlUnit, storage, false, out errorKey, out errorArgs))
                        {
                            result = oXmlUnit;
                        }
                        else if (errorKey != null)
                        {
                            CErrorManager.ErrorManager.AddError(null, errorKey, errorArgs);
                        }
                    }

                    // Reached whenever the primary unit was not accepted, including the bLessAlert
                    // case where it was never checked.
                    if (result == null)
                    {
                        // A fallback is tried only when FallbackXFile is set. Outside bLessAlert,
                        // the user is first told that the primary unit is unreachable and a
                        // fallback is being tried.
                        if (oXmlUnit.FallbackXFile.IsNull == false)
                        {
                            if (!bLessAlert)
                            {
                                CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_XMLUNITNOTACCESSIBLETRYFALLBACK", oXmlUnit.Name.Value);
                            }
                            int fallbackId = oXmlUnit.FallbackXFile.Value;

                            XMLUnit fallback = new XMLUnit();
                            fallback.ID.Value = fallbackId;
                            // If the fallback ID does not load, no message is added and the result
                            // stays null.
                            if (fallback.LoadFromDB(true))
                            {
                                if (IsXFileAccessible(fallback, storage, false, out fallbackErrorKey, out fallbackErrorArgs))
                                {
                                    result = fallback;
                                }
                                else
                                {
                                    // When the fallback is unreachable, up to three errors are
                                    // added in this order: the GBETH message (not in bLessAlert),
                                    // the accessibility check's own error, then the named fallback
                                    // error.
                                    if (!bLessAlert)
                                    {
                                        CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_NOGBETH_FOR_TRSF");
                                    }
                                    CErrorManager.ErrorManager.AddError(null, fallbackErrorKey, fallbackErrorArgs);
                                    CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_XMLUNITFALLBACKNOTACCESSIBLE", fallback.Name.Value);
                                }
                            }
                        }
                        else
                        {
                            // With no fallback configured, normal cases report the unit as
                            // unreachable by name, while bLessAlert reports the GBETH message
                            // instead.
                            if (!bLessAlert)
                            {
                                CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_XMLUNITNOTACCESSIBLE", oXmlUnit.Name.Value);
                            }
                            else
                            {
                                CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_NOGBETH_FOR_TRSF");
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and the method returns whatever result held at that point.
                CLog.Log.AddException(m_LogType, e);
            }

            return result;
        }

        /// <summary>
        /// Export-player assets are matched by LSM serial number. Normal assets with a storage ID
        /// load that storage by ID. Any other type, or a normal asset without a storage ID, gives
        /// null.
        /// </summary>
        private Storage GetStorage(AssetItem _AssetItem)
        {
            Storage oStorage = null;

            try
            {
                if (_AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.EXPORT_PLAYER)
                {
                    oStorage = GetStorage((int)_AssetItem.LsmSerialNum);
                }
                else if (_AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.NORMAL && !_AssetItem.StorageID.IsNull)
                {
                    oStorage = new Storage();
                    oStorage.ID.Value = _AssetItem.StorageID.Value;

                    if (!oStorage.LoadFromDB(true))
                        oStorage = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return oStorage;
        }

        /// <summary>
        /// A playlist's storage is always looked up by its LSM serial number.
        /// </summary>
        private Storage GetStorage(PlaylistItem _PlaylistItem)
        {
            Storage oStorage = null;

            try
            {
                oStorage = GetStorage(_PlaylistItem.LsmSerialNum.Value);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return oStorage;
        }

        /// <summary>
        /// Fills the serial number, AVAILABLE state and EXPORT type before loading. A failed load
        /// or an exception gives null.
        /// </summary>
        private Storage GetStorage(int _LsmSerialNumber)
        {
            Storage oStorage = null;

            try
            {
                oStorage = new Storage();
                oStorage.SerialNumber.Value = _LsmSerialNumber;
                oStorage.State.Value = CIPRemoteConstants.StorageState.AVAILABLE;
                oStorage.Type.Value = CIPRemoteConstants.StorageType.EXPORT;

                if (!oStorage.LoadFromDB(true))
                    oStorage = null;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return oStorage;
        }

        /// <summary>
        /// A media item is loaded only for export-player assets; other asset types, a failed load
        /// or an exception give null.
        /// </summary>
        private MediaItem GetMediaItem(AssetItem _AssetItem)
        {
            MediaItem oMediaItem = null;

            try
            {
                if (_AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.EXPORT_PLAYER)
                {
                    oMediaItem = new MediaItem();
                    oMediaItem.ID.Value = _AssetItem.MediaItemID.Value;

                    if (!oMediaItem.LoadFromDB(true))
                        oMediaItem = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return oMediaItem;
        }

        /// <summary>
        /// Export-player type without the type filter, so the query orders rows by type, highest
        /// first, instead of filtering.
        /// </summary>
        private AssetItem GetAssetItem(int _AssetID, CIPRemoteConstants.Mode _Mode)
        {
            return GetAssetItem(_AssetID, _Mode, CIPRemoteConstants.AssetItemType.EXPORT_PLAYER, false);
        }
        /// <summary>
        /// Enforces the given asset item type in the WHERE clause.
        /// </summary>
        private AssetItem GetAssetItem(int _AssetID, CIPRemoteConstants.Mode _Mode, CIPRemoteConstants.AssetItemType _AssetItemType)
        {
            return GetAssetItem(_AssetID, _Mode, _AssetItemType, true);
        }
        /// <summary>
        /// Passes -1 as the preferred ID, which means no preference.
        /// </summary>
        private AssetItem GetAssetItem(int _AssetID, CIPRemoteConstants.Mode _Mode, CIPRemoteConstants.AssetItemType _AssetItemType, bool _TakeCareOfType)
        {
            return GetAssetItem(_AssetID, _Mode, _AssetItemType, _TakeCareOfType, -1);
        }
        /// <summary>
        /// Picks one online asset item of the given asset and mode, or null when none matches or
        /// the query fails.
        /// </summary>
        private AssetItem GetAssetItem(int _AssetID, CIPRemoteConstants.Mode _Mode, CIPRemoteConstants.AssetItemType _AssetItemType, bool _TakeCareOfType, int _preferredAssetItemId)
        {
            AssetItem oAssetItem = null;
            List<AssetItem> _RowResult;
            string sQuery = "";

            try
            {
                AssetItem assetItemToFind = new AssetItem();
                // The left self-join brings in the master online item for the same media item, if
                // any. @1 is the asset ID, @2 the online flag (bound to 1) and @3 the mode.
                sQuery = "SELECT AI1.* FROM AssetItem AI1 LEFT OUTER JOIN AssetItem AI2 ON AI1.MediaItemID=AI2.MediaItemID AND AI2.Online=@2 AND AI2.IsMaster=" + ((Byte)CIPRemoteConstants.AssetItemMaster.IS_MASTER).ToString("D");
                sQuery += " WHERE AI1.AssetID=@1 AND AI1.Online=@2 AND AI1.Mode=@3";
                // Growing files are excluded when the parameter is on: a NORMAL item is dropped
                // when its master's DiffStatus is WRITING or WRITING_CUTTED. Other types, and
                // items with no matching master, still pass.
                if (CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.ExcludeGrowingFilesFromTransfers)
                {
                    sQuery += string.Format(" AND (AI1.Type <> {0:D} OR AI2.DiffStatus IS NULL OR (AI2.DiffStatus <> {1:D} AND AI2.DiffStatus <> {2:D}))",
                    CIPRemoteConstants.AssetItemType.NORMAL,
                    CIPRemoteConstants.LsmClipStatus.WRITING,
                    CIPRemoteConstants.LsmClipStatus.WRITING_CUTTED);
                }

                // The type filter and the ORDER BY are exclusive: filtered queries have no ORDER
                // BY, and only unfiltered ones are sorted by type descending.
                if (_TakeCareOfType)
                {
                    sQuery += " AND AI1.Type=" + ((Byte)_AssetItemType).ToString();
                }
                else
                {
                    sQuery += " ORDER BY AI1.Type DESC";
                }
                // A row is chosen only when the select returns OK and at least one row.
                if (assetItemToFind.SelectFromDB<AssetItem>(sQuery, new object[] { _AssetID, (byte)1, (Byte)_Mode }, true, out _RowResult) == TorvoLinReturnCode.General.Default.OK
                    && _RowResult.Count > 0)
                {
                    // PriorityManager reorders the rows. The first row wins unless a row has the
                    // preferred ID: with rows ordered as IDs 10 then 14, a preference of 14
                    // returns 14, and a preference of 99 returns 10.
                    _RowResult = PriorityManager.PriorityManager.OrderList(CIPRemoteConstants.EdlActionType.NONE, _RowResult);

                    oAssetItem = _RowResult[0];
                    if (_preferredAssetItemId != -1)
                    {
                        foreach (var assetItem in _RowResult)
                        {
                            if (assetItem.ID.Value == _preferredAssetItemId)
                            {
                                oAssetItem = assetItem;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return oAssetItem;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Counts running transfer time for jobs of every user.
        /// </summary>
        public UInt32 GetTotalTransferDurationRunning()
        {
            return GetTotalTransferDurationRunning(false);
        }

        /// <summary>
        /// Sums, in whole seconds, the limit durations of assets whose jobs are IN_PROGRESS,
        /// WAITING or PENDING with element type ASSET. Job element IDs are joined to asset item
        /// IDs. If the database status is not 1, or the select fails, the sum is 0.
        /// </summary>
        public UInt32 GetTotalTransferDurationRunning(bool _OnlyForCurrentUser)
        {
            SqlDataReader oReader = null;
            TimeCode oTimeCode;
            UInt32 uiTotalDuration = 0;
            UInt32 uiClipDuration;
            Byte bVideoFormat;

            try
            {
                // The shared database object is locked for the whole query and read loop.
                lock (m_IpRemoteDb)
                {
                    string sQuery = "SELECT Asset.LimitDuration, AssetItem.VideoFormat FROM Asset,AssetItem,TargetHistoryJob,Target WHERE TargetHistoryJob.Status IN (@1,@2,@3) AND AssetItem.ID = TargetHistoryJob.ElementID AND Asset.ID=AssetItem.AssetID AND Target.ID = TargetHistoryJob.TargetID AND TargetHistoryJob.ElementType=@4";
                    if (_OnlyForCurrentUser)
                    {
                        sQuery += " AND TargetHistoryJob.UserID = @5";
                    }
                    if (m_IpRemoteDb.Status == 1)
                    {
                        // The user ID is always bound as @5, even when the query has no user
                        // filter and does not use it.
                        if (m_IpRemoteDb.Select(ref oReader, sQuery, CIPRemoteConstants.TargetJobHistoryStatus.IN_PROGRESS, CIPRemoteConstants.TargetJobHistoryStatus.WAITING, CIPRemoteConstants.TargetJobHistoryStatus.PENDING, CIPRemoteConstants.DragDropItemType.ASSET, UserManager.CUserManager.UserManager.UserID) == TorvoLinReturnCode.General.Default.OK)
                        {
                            oTimeCode = new TimeCode();

                            while (oReader.Read())
                            {
                                // Rows with a null limit duration or video format are skipped.
                                if ((!oReader.IsDBNull(0)) && (!oReader.IsDBNull(1)))
                                {
                                    uiClipDuration = (UInt32)oReader.GetInt32(0);
                                    bVideoFormat = oReader.GetByte(1);
                                    oTimeCode.SetVideoFormat(bVideoFormat);
                                    oTimeCode.SetIRQ(uiClipDuration);

                                    // Each clip's IRQ count is converted to hours, minutes and
                                    // seconds for its own video format, and the frames are
                                    // dropped: 1h02m05s adds 3600+120+5 = 3725. Because each clip
                                    // is truncated, the sum can fall below the exact total.
                                    uiTotalDuration += ((UInt32)oTimeCode.Hour * 3600 + (UInt32)oTimeCode.Minute * 60 + (UInt32)oTimeCode.Second);
                                }
                            }

                            // The reader is closed and nulled here so the finally block does not
                            // close it twice; the finally block closes it only after an exception.
                            oReader.Close();
                            oReader = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (oReader != null)
                {
                    oReader.Close();
                    oReader = null;
                }
            }

            return uiTotalDuration;
        }

        /// <summary>
        /// Clears finished history for all users; errors are logged, not thrown.
        /// </summary>
        public void DeleteHistory()
        {
            try
            {
                DeleteHistory(false);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Soft-deletes history: only SUCCESS, FAILURE, ABORTED and CANCELED jobs get Deleted=1, so
        /// unfinished jobs stay visible. The statement is an UPDATE even though it goes through the
        /// database Delete call.
        /// </summary>
        public void DeleteHistory(bool _OnlyForCurrentUser)
        {
            try
            {
                int nbApdated;
                int userId = UserManager.CUserManager.UserManager.UserID;
                string query = "UPDATE TargetHistoryJob SET Deleted=1 WHERE STATUS IN (@1,@2,@3,@4) ";
                if (_OnlyForCurrentUser)
                {
                    query += " AND UserID=@5 ";
                }
                // Failure is only logged. Success broadcasts the XML unit warning change so
                // clients refresh.
                if (m_IpRemoteDb.Delete(out nbApdated, query, CIPRemoteConstants.TargetJobHistoryStatus.SUCCESS, CIPRemoteConstants.TargetJobHistoryStatus.FAILURE, CIPRemoteConstants.TargetJobHistoryStatus.ABORTED, CIPRemoteConstants.TargetJobHistoryStatus.CANCELED, userId) != TorvoLinReturnCode.General.Default.OK)
                {
                    if (_OnlyForCurrentUser)
                    {
                        Log.CLog.Log.AddError(this.m_LogType, "Unable to delete old target job history for user:" + userId);
                    }
                    else
                    {
                        Log.CLog.Log.AddError(this.m_LogType, "Unable to delete old target job history for every user");
                    }
                }
                else
                {
                    this.m_AVSP.IpClientTargetHistoryJobNotify.BroadcastXMLUnitWarningChanged();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// Physically removes rows whatever their status, including unfinished jobs, for all users
        /// or only the current one.
        /// </summary>
        public void DeleteAll(bool _OnlyForCurrentUser)
        {
            try
            {
                int nbApdated;
                int userId = UserManager.CUserManager.UserManager.UserID;
                string query = "DELETE FROM TargetHistoryJob ";
                if (_OnlyForCurrentUser)
                {
                    query += "WHERE UserID=@1";
                }
                // The user ID is bound as @1 even when the query has no WHERE clause and does not
                // use it.
                if (m_IpRemoteDb.Delete(out nbApdated, query, userId) != TorvoLinReturnCode.General.Default.OK)
                {
                    if (_OnlyForCurrentUser)
                    {
                        Log.CLog.Log.AddError(this.m_LogType, "Unable to delete old target job history for user:" + userId);
                    }
                    else
                    {
                        Log.CLog.Log.AddError(this.m_LogType, "Unable to delete old target job history for every user");
                    }
                }
                else
                {
                    this.m_AVSP.IpClientTargetHistoryJobNotify.BroadcastXMLUnitWarningChanged();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// Loads each ID into a job before delegating. IDs that fail to load are dropped without
        /// any message, so an empty list can result.
        /// </summary>
        public void DeleteSelected(bool _OnlyForCurrentUser, List<int> _ids)
        {
            try
            {
                List<TargetHistoryJob> jobs = new List<TargetHistoryJob>();
                foreach (var id in _ids)
                {
                    TargetHistoryJob job = new TargetHistoryJob();
                    job.ID.Value = id;
                    if (job.LoadFromDB(false))
                    {
                        jobs.Add(job);
                    }
                }
                DeleteSelected(_OnlyForCurrentUser, jobs);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }

        }

        /// <summary>
        /// Marks the selected jobs as deleted. Normally only finished jobs are marked. An
        /// administrator who has unfinished jobs among the selection is asked once; answering Yes
        /// cancels the WAITING jobs and drops the status filter. All selected rows, including
        /// IN_PROGRESS and PENDING ones, are then marked.
        /// </summary>
        public void DeleteSelected(bool _OnlyForCurrentUser, List<TargetHistoryJob> _jobs)
        {
            try
            {
                bool cancel = false;
                if (UserManager.CUserManager.UserManager.IsUserAdmin)
                {
                    foreach (var job in _jobs)
                    {
                        if (job.Status.Value == CIPRemoteConstants.TargetJobHistoryStatus.WAITING
                             || job.Status.Value == CIPRemoteConstants.TargetJobHistoryStatus.IN_PROGRESS
                             || job.Status.Value == CIPRemoteConstants.TargetJobHistoryStatus.PENDING)
                        {
                            // The loop stops at the first unfinished job, so the question is asked
                            // at most once.
                            cancel = TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_CLEARHISTORY_JOBSNOTFINISHED"), JallaDex.JallaDex.RsxMgr.GetString("XFILEMANAGER_CLEARHISTORY_JOBSNOTFINISHED_TITLE"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
                            break;
                        }
                    }
                    if (cancel)
                    {
                        // Only WAITING jobs are passed to CancelJob; IN_PROGRESS and PENDING ones
                        // are marked deleted without being cancelled here.
                        foreach (var job in _jobs.Where(j => j.Status.Value == CIPRemoteConstants.TargetJobHistoryStatus.WAITING))
                        {
                            CancelJob(job);
                        }
                    }
                }
                StringBuilder query;
                if (cancel)
                {
                    // The always-false "0 = 1" seed lets every ID be appended as " OR ID = n".
                    // With IDs 5 and 8 and a user filter, the clause reads "(0 = 1 OR ID = 5 OR ID
                    // = 8) AND UserID=@5", and an empty selection matches no row.
                    query = new StringBuilder("UPDATE TargetHistoryJob SET Deleted=1 WHERE (0 = 1");
                }
                else
                {
                    query = new StringBuilder("UPDATE TargetHistoryJob SET Deleted=1 WHERE STATUS IN (@1,@2,@3,@4) AND (0 = 1");
                }

                foreach (var job in _jobs)
                {
                    // IDs are written into the SQL text as integers rather than bound as
                    // parameters.
                    query.AppendFormat(" OR ID = {0}", job.ID.Value);
                }
                query.Append(") ");
                if (_OnlyForCurrentUser)
                {
                    query.Append("AND UserID=@5");
                }
                int nbApdated;

                // All five parameters are always passed. When cancel is set, the status parameters
                // are bound but not referenced by the query.
                if (m_IpRemoteDb.Update(out nbApdated, query.ToString(), CIPRemoteConstants.TargetJobHistoryStatus.SUCCESS, CIPRemoteConstants.TargetJobHistoryStatus.FAILURE, CIPRemoteConstants.TargetJobHistoryStatus.ABORTED, CIPRemoteConstants.TargetJobHistoryStatus.CANCELED, UserManager.CUserManager.UserManager.UserID) != TorvoLinReturnCode.General.Default.OK)
                {
                    if (_OnlyForCurrentUser)
                    {
                        Log.CLog.Log.AddError(this.m_LogType, "Unable to delete old target job history for user:" + UserManager.CUserManager.UserManager.UserID);
                    }
                    else
                    {
                        Log.CLog.Log.AddError(this.m_LogType, "Unable to delete old target job history for every user");
                    }
                }
                else
                {
                    this.m_AVSP.IpClientTargetHistoryJobNotify.BroadcastXMLUnitWarningChanged();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// Reads the user's transfer-clip limit setting as a timecode and returns its IRQ count. If
        /// the setting cannot be read, an exception is logged and 0 is returned.
        /// </summary>
        private int GetClipGuardbandDuration(byte _videoFormat)
        {
            int result = 0;
            try
            {
                TimeCode tcTrsfClipLimit = new TimeCode();
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.SETTINTGS_TRANSFERCLIP_LIMIT, ref tcTrsfClipLimit);
                result = (int)tcTrsfClipLimit.ToIRQ();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return result;
        }
        #endregion
    }
}
