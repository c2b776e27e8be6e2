using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;

namespace XFileManager
{
    public partial class CXFileManager : MonitoringManager.IMonitorable
    {
        /// <summary>
        ///   Extracts a thumbnail image from a highres or a proxy clip.
        /// </summary>
        /// <param name="_TC">Timecode where the thumbnail picture must be grabbed from.</param>
        /// <param name="_DestinationFile">File name and path of the picture thumbnail to write. If empty, then the default designated location will be used.</param>
        /// <param name="_IPClipID">XClip ID of the highres or proxy clip to extract the thumbnail from.</param>
        /// <param name="_GrabOnAllGangedClips">Also grabs on all ganged simple clips (only usefull for compound clips)</param>
        /// <param name="_playlistItemID">The ID of grabbed playlist item</param>
        /// <param name="_timeLineLsmNum">Timeline LSM number.</param>
        /// <param name="_timeLineSN">Timeline LSM Serial number.</param>
        public void GrabToFile(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, string _DestinationFile, int _IPClipID, bool _GrabOnAllGangedClips, int _playlistItemID, int _timeLineLsmNum, int _timeLineSN)
        {
            string extension;
            IpdDataObject.XMLUnit tmpUnit;
            string _path;

            CIpRemoteDb.CIpRemoteDb DbOper = null;
            SqlDataReader dr = null;
            object res = null;

            try
            {
                DbOper = new CIpRemoteDb.CIpRemoteDb("GrabToFile", m_LogType);

                this.GetThumbnailPath(RenlaNix.CIPRemoteConstants.XFileThumbnailUnitType.Grab, out extension, out tmpUnit);
                // An empty destination is replaced by the value GetThumbnailPath returns in
                // extension, which is then treated as a full path. A null destination is not
                // replaced here.
                if (_DestinationFile == "")
                    _DestinationFile = extension;

                // Still empty means no thumbnail location is configured, so an error is reported
                // and nothing is grabbed.
                if (_DestinationFile == System.String.Empty)
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError("CP_THUMBNAILS_NOT_CFGD");
                    return;
                }

                // Keeps the folder part including its trailing backslash. For "\\srv\thumbs\a.jpg"
                // this gives "\\srv\thumbs\". With no backslash at all, LastIndexOf returns -1, so
                // the result is empty.
                _path = _DestinationFile.Substring(0, _DestinationFile.LastIndexOf("\\") + 1);
                // Only a path starting with a double backslash leads to a grab. Any other
                // destination returns silently, with no error and no thumbnail.
                if (_path.StartsWith(@"\\"))
                {
                    //get better default name here
                    IpdDataObject.Clip clip = new IpdDataObject.Clip();
                    clip.IPClipID.Value = _IPClipID;
                    // The received-clip check runs only for a positive clip ID and only when
                    // ExcludeGrowingFilesFromTransfers is on. It also applies only to hires asset
                    // items that load from the database.
                    if (_IPClipID > 0 && CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.ExcludeGrowingFilesFromTransfers)
                    {
                        IpdDataObject.AssetItem asset = new IpdDataObject.AssetItem();
                        asset.ID.Value = _IPClipID;
                        if (asset.LoadFromDB() && (asset.Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.HiRes))
                        {
                            // A DiffStatus of NTD_Received or ERROR refuses the grab. A null
                            // DiffStatus lets it through.
                            if (!asset.DiffStatus.IsNull && asset.DiffStatus.Value == (int)RenlaNix.CIPRemoteConstants.DiffStatus.NTD_Received ||
                                !asset.DiffStatus.IsNull && asset.DiffStatus.Value == (int)RenlaNix.CIPRemoteConstants.DiffStatus.ERROR)
                            {
                                ErrorManager.CErrorManager.ErrorManager.AddError((System.Windows.Forms.Form)null, "XFILEMANAGER_ERROR_NOHIRESCLIP");
                                return;
                            }
                        }
                    }

                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tcMediaItemTCin = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;

                    IpdDataObject.SourceCtrlSourceItem source = new IpdDataObject.SourceCtrlSourceItem();

                    //autoname
                    System.IO.FileInfo info = new System.IO.FileInfo(_DestinationFile);
                    // FileInfo reports the destination as a folder when FullName and DirectoryName
                    // differ at most by a trailing backslash. Only then is a name generated.
                    // Otherwise the given file name is used unchanged.
                    if (info.FullName == info.DirectoryName || info.FullName + "\\" == info.DirectoryName || info.FullName == info.DirectoryName + "\\")
                    {
                        // The automatic name is chosen in this order: playlist item first, then
                        // timeline, then the clip itself. A positive playlist item ID wins even if
                        // its load fails, and in that case nothing is appended.
                        if (_playlistItemID > 0)
                        {
                            IpdDataObject.PlaylistItem pItem = new IpdDataObject.PlaylistItem();
                            pItem.ID.Value = _playlistItemID;
                            if (pItem.LoadFromDB())
                            {
                                source.LsmSerialNum.Value = pItem.LsmSerialNum.Value;
                                _path += IpdUtilities.CAutoname.Instance().PlaylistGrabAutoname(pItem, pItem.Playlist as IpdDataObject.Playlist, source, _TC);
                            }
                        }
                        else if (_timeLineLsmNum > 0)
                        {
                            //first find _TimeLineID
                            int _TimeLineID = 0;
                            string query = "select ID from TimeLine where LsmSerialNum = @1 and LsmTimeLineNum = @2";
                            // The timeline ID is kept only when the scalar call succeeds and
                            // returns a non-null int. Otherwise it stays 0, no name is appended,
                            // and the grab still targets the bare folder.
                            if (DbOper.Scalar(ref res, query, _timeLineSN, _timeLineLsmNum) == (int)TorvoLinReturnCode.General.Default.OK)
                                if (res != null && (res != System.DBNull.Value) && res is int)
                                    _TimeLineID = (int)res;

                            if (_TimeLineID > 0)
                            {
                                source.LsmSerialNum.Value = _timeLineSN;
                                IpdDataObject.Timeline timeLine = new IpdDataObject.Timeline();
                                timeLine = TimeLineObjects.TimeLineDBManager.TimeLineDBMgr.LoadTimeLine(_TimeLineID, DbOper);
                                _path += IpdUtilities.CAutoname.Instance().TimeLineGrabAutoname(timeLine as IpdDataObject.Timeline, source, _TC);
                            }
                        }
                        else if (clip.LoadFromDBEx(false))
                        {
                            //get source ID
                            string query = "SELECT SourceItemID FROM MediaItem WHERE LouthID=@1";
                            // The source item is optional. If the query gives no int, source keeps
                            // its defaults and the automatic name is built without it.
                            if (DbOper.Scalar(ref res, query, clip.SourceLouthID.Value) == (int)TorvoLinReturnCode.General.Default.OK)
                                if (res != null && (res != System.DBNull.Value) && res is int)
                                {
                                    source.ID.Value = (int)res;
                                    source.LoadFromDB();
                                }

                            tcMediaItemTCin = _TC;

                            // Only this branch appends ".jpg". A null or blank name leaves _path
                            // as the folder. The playlist and timeline names are appended exactly
                            // as returned.
                            string val = IpdUtilities.CAutoname.Instance().GrabAutoname(clip, source, tcMediaItemTCin);
                            if (val != null && val.Trim() != System.String.Empty)
                                _path = _path + val + ".jpg";
                        }
                    }
                    else
                    {
                        _path = _DestinationFile;
                    }

                    // The empty share folder and the -1 job ID send this grab through the general
                    // overload, with the single clip ID wrapped in an array.
                    this.CreateThumbnail(string.Empty,
                                         _TC,
                                         RenlaNix.CIPRemoteConstants.XFileThumbnailUnitType.Grab,
                                         _path,
                                         -1,
                                         _GrabOnAllGangedClips,
                                         new int[] { _IPClipID });
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, so callers get no signal that the grab
                // failed.
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup runs on every exit path, including the early returns. Its own failures
                // are logged so they cannot hide an earlier exception.
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }

                    if (DbOper != null)
                    {
                        // The database helper is destroyed on every exit path, including the early
                        // returns and after an exception.
                        DbOper.Destroy();
                        DbOper = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        ///   Creates base thumbnail for given list of assets
        /// </summary>
        /// <param name="_assetIds">Assest ids</param>
        public void CreateThumbnailForAsset(params int[] _assetIds)
        {
            CIpRemoteDb.CIpRemoteDb DbOper = null;
            SqlDataReader dr = null;

            try
            {
                // A null or empty list returns before any database work. This also keeps the IN
                // list from being empty.
                if ((_assetIds == null) || (_assetIds.Length == 0))
                {
                    return;
                }

                // Each asset yields its one preferred item: items asking for a thumbnail come
                // first, then the lowest Type, then the lowest Mode. The IDs are ints formatted
                // into the IN list, e.g. {3, 7} becomes "3, 7".
                string query = $@"
          SELECT (
            SELECT TOP 1 ai.[ID]
            FROM AssetItem ai
            WHERE ai.AssetId = a.[ID]
            ORDER BY ai.AskForThumbnail DESC, ai.Type ASC, ai.Mode ASC
          ) AS AssetItemId
          FROM Asset a
          WHERE a.[ID] IN ({string.Join(", ", _assetIds.Select(aid => aid.ToString()).ToArray())})
        ";

                DbOper = new CIpRemoteDb.CIpRemoteDb("CreateThumbnailForAsset", m_LogType);

                if (DbOper.Select(ref dr, query) == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    List<int> assetItemIds = new List<int>();

                    // An asset with no items gives a NULL row, which is skipped. If every row is
                    // NULL, no thumbnail call is made.
                    while (dr.Read())
                        if (!dr.IsDBNull(0)) assetItemIds.Add(dr.GetInt32(0));

                    // All selected items are passed in one call and get a normal thumbnail at the
                    // first keyframe.
                    if (assetItemIds.Count > 0) CreateThumbnail(assetItemIds.ToArray());
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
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

                    if (DbOper != null)
                    {
                        DbOper.Destroy();
                        DbOper = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        ///   Creates normal thumbnail for the 1st keyframe of the clip.
        /// </summary>
        /// <param name="_IpClipIDs">Ip Clip ids.</param>
        public void CreateThumbnail(params int[] _IpClipIDs)
        {
            try
            {
                // A default-constructed TimeCode stands for the first keyframe, and the empty
                // destination selects the default location.
                this.CreateThumbnail(new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(),
                                     RenlaNix.CIPRemoteConstants.XFileThumbnailUnitType.Normal,
                                     System.String.Empty,
                                     false,
                                     _IpClipIDs);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        ///   Creates normal thumbnail for the clip at the given timecode.
        /// </summary>
        /// <param name="_TC">Tc where to grab.</param>
        /// <param name="_IPClipID">IP Clip id.</param>
        public void CreateThumbnail(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, int _IPClipID)
        {
            try
            {
                // The -1 is the playlist element ID, meaning no playlist element.
                this.CreateThumbnail(_TC,
                                     RenlaNix.CIPRemoteConstants.XFileThumbnailUnitType.Normal,
                                     System.String.Empty,
                                     false,
                                     -1,
                                     new int[] { _IPClipID });
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        ///   Creates specific thumbnail for clips.
        /// </summary>
        /// <param name="_TC">Tc where to grab.</param>
        /// <param name="_Type">Type of thumbnail to generate.</param>
        /// <param name="_DestinationFile">File name and path of the picture thumbnail to write. If empty or null, then the default designated location will be used.</param>
        /// <param name="_IpClipIDs">Clips ids.</param>
        public void CreateThumbnail(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, RenlaNix.CIPRemoteConstants.XFileThumbnailUnitType _Type, string _DestinationFile, bool _GrabOnAllGangedClips, params int[] _IpClipIDs)
        {
            try
            {
                // The empty share folder and the -1 job ID route this call to the fullest
                // overload.
                this.CreateThumbnail(string.Empty, _TC, _Type, _DestinationFile, -1, _GrabOnAllGangedClips, _IpClipIDs);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        ///   Creates specific thumbnail for clips.
        /// </summary>
        /// <param name="_TC">Tc where to grab.</param>
        /// <param name="_Type">Type of thumbnail to generate.</param>
        /// <param name="_DestinationFile">File name and path of the picture thumbnail to write. If empty or null, then the default designated location will be used.</param>
        /// <param name="_IpClipIDs">Clips ids.</param>
        public void CreateThumbnail(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, RenlaNix.CIPRemoteConstants.XFileThumbnailUnitType _Type, string _DestinationFile, bool _GrabOnAllGangedClips, int _PlaylistElemID, params int[] _IpClipIDs)
        {
            try
            {
                // Same as the overload above, but the playlist element ID is passed through.
                this.CreateThumbnail(string.Empty, _TC, _Type, _DestinationFile, -1, _GrabOnAllGangedClips, _PlaylistElemID, _IpClipIDs);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        ///   Creates specific thumbnail for clips.
        /// </summary>
        /// <param name="_XFilesThumbnailsShareFolder">XFilesThumbnailsShareFolder.</param>
        /// <param name="_TC">Tc where to grab.</param>
        /// <param name="_Type">Type of thumbnail to generate.</param>
        /// <param name="_DestinationFile">File name and path of the picture thumbnail to write. If empty or null, then the default designated location will be used.</param>
        /// <param name="_JobID">Job id (probally unused here).</param>
        /// <param name="_IpClipIDs">Clips ids.</param>
        public void CreateThumbnail(string _XFilesThumbnailsShareFolder, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, RenlaNix.CIPRemoteConstants.XFileThumbnailUnitType _Type, string _DestinationFile, int _JobID, bool _GrabOnAllGangedClips, params int[] _IpClipIDs)
        {
            try
            {
                // The playlist element ID is fixed at -1 here, so callers needing one must use the
                // overload that takes it.
                this.CreateThumbnail(_XFilesThumbnailsShareFolder, _TC, _Type, _DestinationFile, -1, _GrabOnAllGangedClips, -1, _IpClipIDs);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
    }
}
