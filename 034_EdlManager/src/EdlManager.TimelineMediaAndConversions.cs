/*
 * Converts timeline data into EDL export objects and maps values between the EDL strings and the
 * program's enums. TlElemToEdlMedia reads an asset item's storage entries from s_MediaItemCache
 * and builds one media item per entry, filling in TOD and user timecodes and a location. It orders
 * the items through PriorityManager, and may attach asset logs through GetMediaLog. Small database
 * helpers look up or create groups in the Users table and read a clip's protect and limit values.
 * The remaining static methods parse timecode strings and translate start, still, effect-position,
 * boundary and fill-key values in both directions, falling back to a default on unknown input.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using CIpRemoteDb;
using IpdDataObject;
using MetadataII;
using RenlaNix;
using TimeLineObjects;
using System.Data.SqlClient;
using CAVSP;
using System.Data;
using StatusPollingII;
using PriorityManager;
using UserManager;

using EdlManager;
using System.Windows.Forms;
using Cursors = System.Windows.Forms.Cursors;
using BinManager;
using System.Net.NetworkInformation;
using System.Linq;
using MonitoringManager;
using ErrorManager;

namespace EdlManager
{
    public partial class EdlManager
    {
        #region Media
        /// <summary>
        /// Returns null when the asset item is not in the cache or has no storage entries.
        /// Otherwise it builds one CEdlMediaItem per storage entry, orders them for the export
        /// mode, and may attach logs. An exception is logged, and whatever media was built before
        /// it is returned.
        /// </summary>
        static private EdlManager.CEdlMedia TlElemToEdlMedia(IpdDataObject.TimelineElem _tlElem, int _assetItemId, CIPRemoteConstants.EdlExportMode _exportMode)
        {
            CEdlMedia media = null;
            try
            {
                MediaItemCacheItem mediaItemStorageElem = null;
                // The cache lookup is the only data source here; there is no database fallback
                // when the asset item id is missing from s_MediaItemCache.
                if (s_MediaItemCache.GetElemFromAssetItemID(_assetItemId, out mediaItemStorageElem))
                {
                    if (mediaItemStorageElem.AssetItemMediaItemStorages.Count > 0)
                    {
                        media = new CEdlMedia();
                        // Declared outside the loop so that, after the loop, it still refers to
                        // the last item built; GetMediaLog receives that item and filters logs by
                        // its timecodes.
                        CEdlMediaItem EdlMediaItem = null;
                        media.MediaItem = new List<CEdlMediaItem>();
                        StringBuilder location = null;
                        for (int i = 0; i < mediaItemStorageElem.AssetItemMediaItemStorages.Count; i++)
                        {
                            EdlMediaItem = new CEdlMediaItem();
                            EdlMediaItem.ExportMode = _exportMode;
                            EdlMediaItem.AssetItem = mediaItemStorageElem.AssetItemMediaItemStorages[i].AssetItem;
                            EdlMediaItem.MediaItem = mediaItemStorageElem.AssetItemMediaItemStorages[i].MediaItem;
                            EdlMediaItem.Storage = mediaItemStorageElem.AssetItemMediaItemStorages[i].Storage;
                            EdlMediaItem.Asset = mediaItemStorageElem.AssetItemMediaItemStorages[i].Asset;
                            EdlMediaItem.MasterAssetItem = mediaItemStorageElem.AssetItemMediaItemStorages[i].MasterAssetItem;

                            // With a null timeline element the item keeps whatever timecodes
                            // MetadataContext starts with, and the log filter in GetMediaLog may
                            // then see them as empty.
                            if (_tlElem != null)
                            {
                                EdlMediaItem.MetadataContext.TcIn.Value.PrimaryTcType.Value = EdlMediaItem.AssetItem.PrimaryTypeTCSource.Value;
                                EdlMediaItem.MetadataContext.TcOut.Value.PrimaryTcType.Value = EdlMediaItem.AssetItem.PrimaryTypeTCSource.Value;

                                // The element carries timecodes in only one standard, as given by
                                // TcTypeTransmitted; the other standard is derived from the asset
                                // item's limits. A value matching neither TOD nor USR leaves both
                                // unset.
                                if (_tlElem.TcTypeTransmitted.Value == CIPRemoteConstants.TC_PRIMARY.TOD)
                                {
                                    EdlMediaItem.MetadataContext.TcIn.Value.TOD.Value = _tlElem.TCIn.Value;
                                    // The user in-point is the asset's user in-point moved by the
                                    // element's offset from the asset's TOD lower limit. For
                                    // example, with TOD limit 10:00:00:00, user in 01:00:00:00 and
                                    // element in 10:00:05:00, the result is 01:00:05:00.
                                    EdlMediaItem.MetadataContext.TcIn.Value.USR.Value = EdlMediaItem.AssetItem.AssetItemUserTCIn.Value + (_tlElem.TCIn.Value - EdlMediaItem.AssetItem.AssetItemTodLimitIn.Value);

                                    EdlMediaItem.MetadataContext.TcOut.Value.TOD.Value = _tlElem.TCOut.Value;
                                    // The out-point is measured back from the upper limit. With
                                    // TOD limit out 10:10:00:00, user out 01:10:00:00 and element
                                    // out 10:09:50:00, the user out is 01:10:00:00 minus 10
                                    // seconds, which gives 01:09:50:00.
                                    EdlMediaItem.MetadataContext.TcOut.Value.USR.Value = (EdlMediaItem.AssetItem.AssetItemUserTCOut.Value) - (EdlMediaItem.AssetItem.AssetItemTodLimitOut.Value - _tlElem.TCOut.Value);

                                }
                                else if (_tlElem.TcTypeTransmitted.Value == CIPRemoteConstants.TC_PRIMARY.USR)
                                {
                                    // Mirror of the TOD case. The element's offset from the
                                    // asset's user lower limit is added to the asset's TOD
                                    // in-point.
                                    EdlMediaItem.MetadataContext.TcIn.Value.TOD.Value = EdlMediaItem.AssetItem.AssetItemTodTCIn.Value + (_tlElem.TCIn.Value - EdlMediaItem.AssetItem.AssetItemUserLimitIn.Value);
                                    EdlMediaItem.MetadataContext.TcIn.Value.USR.Value = _tlElem.TCIn.Value;

                                    // The TOD out-point is the asset's TOD out minus the distance
                                    // between the element's out-point and the user upper limit.
                                    EdlMediaItem.MetadataContext.TcOut.Value.TOD.Value = EdlMediaItem.AssetItem.AssetItemTodTCOut.Value - (EdlMediaItem.AssetItem.AssetItemUserLimitOut.Value - _tlElem.TCOut.Value);
                                    EdlMediaItem.MetadataContext.TcOut.Value.USR.Value = _tlElem.TCOut.Value;
                                }
                            }

                            // Live camera items get a composed remote path instead of a file path,
                            // because their media is addressed on the capture server by serial,
                            // user number and clip id.
                            if (EdlMediaItem.AssetItem.Type == CIPRemoteConstants.AssetItemType.LiveCamera)  //LSM_CAMERA
                            {
                                #region Creation of Live path
                                // Layout: scheme, then user:pass@ip, an optional second ip after a
                                // comma, then ;sn=serial;numid=NN, and finally /IdLouth/000
                                // followed by the clip id, camera and extension.
                                location = new StringBuilder("evsftp://");
                                location.Append(mediaItemStorageElem.AssetItemMediaItemStorages[i].Storage.User);
                                location.Append(":");
                                location.Append(mediaItemStorageElem.AssetItemMediaItemStorages[i].Storage.Pass);
                                location.Append("@");
                                location.Append(mediaItemStorageElem.AssetItemMediaItemStorages[i].Storage.IpAddress.ToString());

                                // The second address is appended only when the storage defines
                                // one, so single-address servers produce user:pass@ip with no
                                // trailing comma.
                                if (!mediaItemStorageElem.AssetItemMediaItemStorages[i].Storage.IpAddress2.IsNull)
                                {
                                    location.Append(",");
                                    location.Append(mediaItemStorageElem.AssetItemMediaItemStorages[i].Storage.IpAddress2.ToString());
                                }
                                location.Append(";" + "sn" + "=");
                                location.Append(mediaItemStorageElem.AssetItemMediaItemStorages[i].AssetItem.LsmSerialNum.ToString());
                                location.Append(";" + "numid" + "=");
                                // The user number is padded to two digits, so 3 becomes "03".
                                location.Append(mediaItemStorageElem.AssetItemMediaItemStorages[i].Storage.NumUser.Value.ToString("00"));
                                location.Append("/IdLouth/000");
                                // The clip id is padded to three digits after the literal "000",
                                // so LsmID 7 produces "000007" followed by the camera value.
                                location.Append(mediaItemStorageElem.AssetItemMediaItemStorages[i].AssetItem.LsmID.Value.ToString("000").Trim());
                                location.Append(mediaItemStorageElem.AssetItemMediaItemStorages[i].AssetItem.Camera.Value);

                                // A nonzero clip id gives the .CLP extension. An id of zero gives
                                // .TRN.
                                if (mediaItemStorageElem.AssetItemMediaItemStorages[i].AssetItem.LsmID.Value != 0)
                                {
                                    location.Append(".CLP");
                                }
                                else
                                {
                                    location.Append(".TRN"); //OUT camera projecteur
                                }
                                EdlMediaItem.Location = location.ToString();

                                #endregion
                            }
                            else
                            {
                                // Non-live items use the stored full path of their media item
                                // directly.
                                EdlMediaItem.Location = mediaItemStorageElem.AssetItemMediaItemStorages[i].MediaItem.FullPath.Value;
                            };
                            media.MediaItem.Add(EdlMediaItem);
                        }

                        /////////////////PRIORITÉ//////////////////////////////
                        CIPRemoteConstants.EdlActionType ActionType = CIPRemoteConstants.EdlActionType.PLAY;

                        // The action type only changes for ON_AIR_OUT exports. The hi/lo browser
                        // setting is checked first and wins over the clip mode; every other export
                        // mode keeps PLAY.
                        if ((_exportMode == CIPRemoteConstants.EdlExportMode.ON_AIR_OUT) && UserManager.CUserManager.UserManager.IsHiLoBrowser)
                        {
                            ActionType = CIPRemoteConstants.EdlActionType.HiLoSelection;
                        }
                        else if (_exportMode == CIPRemoteConstants.EdlExportMode.ON_AIR_OUT && UserManager.CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.DEFERRED)
                        {
                            ActionType = CIPRemoteConstants.EdlActionType.BankOut;
                        }
                        else if (_exportMode == CIPRemoteConstants.EdlExportMode.ON_AIR_OUT && UserManager.CUserManager.UserManager.ClipMode == CIPRemoteConstants.Mode.EVERYVIEW)
                        {
                            ActionType = CIPRemoteConstants.EdlActionType.AirSigner;
                        }

                        // OrderList returns the list to use from now on, so the assignment
                        // replaces the insertion order with the priority order for this action.
                        media.MediaItem = PriorityManager.PriorityManager.OrderList(ActionType, media.MediaItem);


                        ////////////////////LOG DE L'ASSET//////////////////////
                        if (_exportMode != CIPRemoteConstants.EdlExportMode.ON_AIR_OUT && s_ExportLogsWithEDL)
                        {
                            GetMediaLog(media, EdlMediaItem, _assetItemId);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return media;
        }


        //--------------------------------------------------------------------------------------------
        static private void GetMediaLog(EdlManager.CEdlMedia _media, EdlManager.CEdlMediaItem _mediaItem, int _assetItemId)
        {
            try
            {

                List<IpdDataObject.Log> Logi = new List<IpdDataObject.Log>();

                IpdDataObject.Log Logiot = new IpdDataObject.Log();
                // Parameter @1 is the asset item id. The subquery resolves it to its asset, so the
                // logs come from every item of that asset and are narrowed by timecode below.
                string requete = "Select distinct [Log].* from [Log],LogAsset,LogSheet,AssetItem where  LogAsset.AssetID in (select AssetItem.AssetID FROM AssetItem  where AssetItem.ID = @1) and LogAsset.LogID = [Log].ID";

                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retVal = Logiot.SelectFromDB(requete, new object[] { _assetItemId }, false, out Logi);
                // An error code or an empty result leaves the media without logs; no exception is
                // raised for either.
                if ((retVal == TorvoLinReturnCode.General.Default.OK) && Logi.Count > 0)
                {
                    //retrait de la liste selon tcin tcout
                    if (_mediaItem.MetadataContext.TcIn.Value.TOD.Value != TimeCode.Empty && _mediaItem.MetadataContext.TcIn.Value.USR.Value != TimeCode.Empty)
                    {
                        // Logs are removed in place while walking the list, so the index
                        // bookkeeping below matters.
                        for (int i = 0; i < Logi.Count; i++)
                        {
                            // A log is kept when either of its timecodes (TOD or user) lies in
                            // either half-open range [in, out) of the item (TOD or USR). The four
                            // branches test all four pairings, and the empty bodies mean "keep".
                            if (Logi[i].TimeCodeTod.Value >= _mediaItem.MetadataContext.TcIn.Value.TOD.Value && Logi[i].TimeCodeTod.Value < _mediaItem.MetadataContext.TcOut.Value.TOD.Value)
                            {
                            }
                            else if (Logi[i].TimeCodeTod.Value >= _mediaItem.MetadataContext.TcIn.Value.USR.Value && Logi[i].TimeCodeTod.Value < _mediaItem.MetadataContext.TcOut.Value.USR.Value)
                            {
                            }
                            else if (Logi[i].TimeCodeUser.Value >= _mediaItem.MetadataContext.TcIn.Value.TOD.Value && Logi[i].TimeCodeUser.Value < _mediaItem.MetadataContext.TcOut.Value.TOD.Value)
                            {
                            }
                            else if (Logi[i].TimeCodeUser.Value >= _mediaItem.MetadataContext.TcIn.Value.USR.Value && Logi[i].TimeCodeUser.Value < _mediaItem.MetadataContext.TcOut.Value.USR.Value)
                            {

                            }
                            else
                            {
                                // After RemoveAt the next element shifts into slot i, so i is
                                // decremented to examine it on the next pass instead of skipping
                                // it.
                                Logi.RemoveAt(i);
                                i--;
                            }

                        }
                    }

                    if (Logi.Count > 0)
                    {
                        // A fresh list is created, so any logs previously held by _media are
                        // replaced rather than extended.
                        _media.Log = new List<IpdDataObject.Log>();



                        foreach (IpdDataObject.Log logItem in Logi)
                        {
                            _media.Log.Add(logItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }
        #endregion

        /////////////////////////////////////////////////////////////////////////
        // Groups

        private static string GetGroupName(int _groupId)
        {
            // Each call opens its own database helper and releases it with Destroy in the finally
            // block, whatever the outcome.
            CIpRemoteDb.CIpRemoteDb ripDb = null;
            SqlDataReader sdrReader = null;
            // Stays as initialised when the id is not found or the column holds a non-string value
            // such as a database null.
            string groupName = "";
            object tmpName = null;
            try
            {
                ripDb = new CIpRemoteDb.CIpRemoteDb("GetGroupName", m_LogType);
                string dbCommand = "Select Name from Users where ID = @1";
                // Reads the Name column of the Users row with this id; group rows live in the same
                // Users table as users.
                if (ripDb.Scalar(ref tmpName, dbCommand, _groupId) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (tmpName != null && tmpName is string)
                    {
                        groupName = (string)tmpName;
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            finally
            {
                // Cleanup failures are logged rather than rethrown, so the caller still receives
                // the looked-up name.
                try
                {
                    if (sdrReader != null)
                    {
                        sdrReader.Close();
                        sdrReader = null;
                    }
                    if (ripDb != null)
                    {
                        ripDb.Destroy();
                        ripDb = null;
                    }
                }
                catch (Exception exc)
                {
                    Log.CLog.Log.AddException(m_LogType, exc);
                }


            }

            return groupName;
        }

        /// <summary>
        /// Reverse of GetGroupName: returns the id of a Users row with the given name, or -1 when
        /// none is found, the query fails or an exception occurs.
        /// </summary>
        private static int GetGroupId(string _groupName)
        {
            CIpRemoteDb.CIpRemoteDb ripDb = null;
            SqlDataReader sdrReader = null;
            int groupId = -1;
            object tmpId = null;
            try
            {
                ripDb = new CIpRemoteDb.CIpRemoteDb("GetGroupName", m_LogType);
                // TOP 1 limits the result to a single id if several rows share the name; which one
                // is returned depends on the database's row order.
                string dbCommand = "Select TOP 1 ID from Users where Name = @1";
                if (ripDb.Scalar(ref tmpId, dbCommand, _groupName) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Only a boxed int is accepted, so an ID column of another numeric type would
                    // leave groupId at -1.
                    if (tmpId != null && tmpId is int)
                    {
                        groupId = (int)tmpId;
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    if (sdrReader != null)
                    {
                        sdrReader.Close();
                        sdrReader = null;
                    }
                    if (ripDb != null)
                    {
                        ripDb.Destroy();
                        ripDb = null;
                    }
                }
                catch (Exception exc)
                {
                    Log.CLog.Log.AddException(m_LogType, exc);
                }
            }

            return groupId;
        }


        /// <summary>
        /// Creates a Users row with type 0, status 0 and the given name, and returns the id
        /// reported by Insert. It returns -1 when the connection status is not 1 or an exception
        /// occurs.
        /// </summary>
        private static int DoNewGroup(string _name)
        {
            CIpRemoteDb.CIpRemoteDb ripDb = null;
            int groupId = -1;
            try
            {
                ripDb = new CIpRemoteDb.CIpRemoteDb("DoNewGroup", m_LogType);
                // The insert is attempted only when the helper reports status 1; any other status
                // skips it silently and returns -1.
                if (ripDb.Status == 1)
                {
                    string dbCommand = "INSERT INTO Users(Type, Status, Name) VALUES(@1,@2,@3)";
                    // Type and Status are passed as byte values, matching the parameter types the
                    // insert expects.
                    ripDb.Insert(out groupId, dbCommand,
                                        (byte)0,
                                        (byte)0, _name);
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    if (ripDb != null)
                    {
                        ripDb.Destroy();
                        ripDb = null;
                    }
                }
                catch (Exception exc)
                {
                    Log.CLog.Log.AddException(m_LogType, exc);
                }
            }
            return groupId;
        }

        #region TimeCodes utils

        /// <summary>
        /// Reads ProtectIn and the lower limit for the chosen timecode standard from the AssetItem
        /// row with this clip id. It returns true if at least one row was read. Null columns leave
        /// the outputs at 0 and TimeCode.Empty.
        /// </summary>
        private static bool GetClipTc(string _clipLouthId, CIPRemoteConstants.TC_PRIMARY _tcType, out int _protectIn, out TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _limitIn)
        {
            CIpRemoteDb.CIpRemoteDb ripDb = null;
            SqlDataReader sdrReader = null;
            bool registered = false;
            string dbCommand = "";
            // The outputs are assigned before the try block so they hold defined values even when
            // the query fails or throws.
            _protectIn = 0;
            _limitIn = TimeCode.Empty;

            try
            {
                ripDb = new CIpRemoteDb.CIpRemoteDb("GetClipTc", m_LogType);
                // The second column depends on the standard: the TOD lower limit for TOD, the user
                // lower limit for USR.
                if (_tcType == CIPRemoteConstants.TC_PRIMARY.TOD)
                {
                    dbCommand = "Select ProtectIn, AssetItemTodLimitIn from AssetItem where ClipLouthID = @1";
                }
                else if (_tcType == CIPRemoteConstants.TC_PRIMARY.USR)
                {
                    dbCommand = "Select ProtectIn, AssetItemUserLimitIn from AssetItem where ClipLouthID = @1";
                }
                if (ripDb.Select(ref sdrReader, dbCommand, _clipLouthId) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (sdrReader != null)
                    {
                        // Every matching row is read, so with several rows the last row's values
                        // are the ones returned.
                        while (sdrReader.Read() == true)
                        {
                            if (!sdrReader.IsDBNull(0))
                            {
                                _protectIn = sdrReader.GetInt32(0);
                            }
                            if (!sdrReader.IsDBNull(1))
                            {
                                // The stored limit is read as a 64-bit integer and handed to
                                // FromDB, which fills the TimeCode in place.
                                _limitIn.FromDB((ulong)sdrReader.GetInt64(1));
                            }
                            registered = true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    if (sdrReader != null)
                    {
                        sdrReader.Close();
                        sdrReader = null;
                    }
                    if (ripDb != null)
                    {
                        ripDb.Destroy();
                        ripDb = null;
                    }
                }
                catch (Exception exc)
                {
                    Log.CLog.Log.AddException(m_LogType, exc);
                }
            }
            return registered;
        }


        /// <summary>
        /// Parses "hh:mm:ss:ff" text into a TimeCode and sets _standardVideo from the separators
        /// and frame count. It returns false on malformed or out-of-range text, with _timeCode left
        /// as TimeCode.Empty.
        /// </summary>
        public static bool GetTcValue(string _val, out TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _timeCode, ref byte _standardVideo)
        {
            bool done = false;
            _timeCode = TimeCode.Empty;

            try
            {
                if (_standardVideo == 0)
                {
                    _standardVideo = 1;
                }


                string[] separator;
                // A semicolon selects standard 4, with ':' and ';' as separators. Otherwise
                // standard 1 is used, with ':' and '.' as separators. For example, "10:20:30;15"
                // gives standard 4 and the parts 10, 20, 30, 15.
                if (_val.IndexOf(';') >= 0)
                {
                    _standardVideo = 4;
                    separator = new string[] { ":", ";" };
                }
                else
                {
                    _standardVideo = 1;
                    separator = new string[] { ":", "." };
                }

                try
                {
                    // The text must split into at least four parts. Fewer parts or non-numeric
                    // text throw, and the inner catch turns that into a false result without
                    // logging.
                    string[] values = _val.Split(separator, StringSplitOptions.None);

                    bool isDrop = false;
                    // A trailing '.' after a two-digit frame count marks drop frame and is
                    // stripped. This can only happen in the semicolon form, because '.' is a
                    // separator otherwise. For example, "10:20:30;15." gives frames 15 with isDrop
                    // true.
                    if (values[3].Length == 3)
                    {
                        if (values[3][2] == '.')
                        {
                            isDrop = true;
                            values[3] = values[3].Remove(2, 1);
                        }
                    }
                    uint hours = Convert.ToUInt32(values[0]);
                    uint minutes = Convert.ToUInt32(values[1]);
                    uint seconds = Convert.ToUInt32(values[2]);
                    uint frames = Convert.ToUInt32(values[3]);

                    // Out-of-range fields reject the whole value. Frames up to 29 are allowed
                    // regardless of standard, so a 25-frame check is not enforced here.
                    if ((hours > 23) || (minutes > 59) || (seconds > 59) || (frames > 29))
                    {
                        done = false;
                    }
                    else
                    {
                        // A frame count above 24 cannot belong to standard 1, so the standard is
                        // raised. For example, "10:20:30.27" starts as standard 1 and ends as
                        // standard 2.
                        if ((frames > 24) && (_standardVideo == 1))
                        {
                            _standardVideo = 2;// 29.97NDF
                        }
                        _timeCode = new TimeCode(_standardVideo);
                        _timeCode.SetDateTime(hours, minutes, seconds, frames, isDrop);
                        done = true;
                    }
                }
                catch
                {
                    done = false;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return done;
        }

        #endregion

        /// <summary>
        /// Maps a start mode to its EDL string. Any value not listed keeps the StartModeAuto
        /// default. GPI uses the literal "gpi"; the others use the shared StartMode constants.
        /// </summary>
        static private string StartModeToString(RenlaNix.CIPRemoteConstants.ElemPlsStartMode _startMode)
        {
            string strStartMode = StartModeAuto;
            try
            {
                switch (_startMode)
                {
                    case CIPRemoteConstants.ElemPlsStartMode.AUTOMATIC:
                        strStartMode = StartModeAuto;
                        break;
                    case CIPRemoteConstants.ElemPlsStartMode.GPI:
                        strStartMode = "gpi";
                        break;
                    case CIPRemoteConstants.ElemPlsStartMode.JUMP_ON_TIME:
                        strStartMode = StartModeJumpOnTime;
                        break;
                    case CIPRemoteConstants.ElemPlsStartMode.MANUAL:
                        strStartMode = StartModeManual;
                        break;
                    case CIPRemoteConstants.ElemPlsStartMode.ON_TIME:
                        strStartMode = StartModeOnTime;
                        break;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return strStartMode;
        }


        /// <summary>
        /// Inverse of StartModeToString using exact, case-sensitive comparisons. Unrecognised or
        /// null strings give AUTOMATIC, so an unknown value silently becomes an automatic start.
        /// </summary>
        static private CIPRemoteConstants.ElemPlsStartMode StringToStartMode(string _startModeStr)
        {
            CIPRemoteConstants.ElemPlsStartMode startMode = CIPRemoteConstants.ElemPlsStartMode.AUTOMATIC;
            try
            {
                if (_startModeStr == StartModeAuto)
                {
                    startMode = CIPRemoteConstants.ElemPlsStartMode.AUTOMATIC;
                }
                else if (_startModeStr == "gpi")
                {
                    startMode = CIPRemoteConstants.ElemPlsStartMode.GPI;
                }
                else if (_startModeStr == StartModeJumpOnTime)
                {
                    startMode = CIPRemoteConstants.ElemPlsStartMode.JUMP_ON_TIME;
                }
                else if (_startModeStr == StartModeManual)
                {
                    startMode = CIPRemoteConstants.ElemPlsStartMode.MANUAL;
                }
                else if (_startModeStr == StartModeOnTime)
                {
                    startMode = CIPRemoteConstants.ElemPlsStartMode.ON_TIME;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return startMode;
        }

        /// <summary>
        /// Maps a still mode to its EDL string, with StopModeNoStill as the fallback.
        /// TRANSITION_TIMER uses the literal "transitiontimer", which StringToStopMode expects
        /// back.
        /// </summary>
        static private string StillModeToString(CIPRemoteConstants.ElemPlsStillMode _stillMode)
        {
            string stillMode = StopModeNoStill;
            try
            {
                switch (_stillMode)
                {
                    case CIPRemoteConstants.ElemPlsStillMode.NO_STILL:
                        stillMode = StopModeNoStill;
                        break;
                    case CIPRemoteConstants.ElemPlsStillMode.FREEZE_FIRST_IMAGE:
                        stillMode = StopModeFirstFrame;
                        break;
                    case CIPRemoteConstants.ElemPlsStillMode.FREEZE_LAST_IMAGE:
                        stillMode = StopModeLastFrame;
                        break;
                    case CIPRemoteConstants.ElemPlsStillMode.TRANSITION_TIMER:
                        stillMode = "transitiontimer";
                        break;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return stillMode;
        }


        /// <summary>
        /// Inverse of StillModeToString using case-sensitive comparisons. Any unrecognised string
        /// yields NO_STILL.
        /// </summary>
        static private CIPRemoteConstants.ElemPlsStillMode StringToStopMode(string _stopMode)
        {
            CIPRemoteConstants.ElemPlsStillMode stopMode = CIPRemoteConstants.ElemPlsStillMode.NO_STILL;
            try
            {
                if (_stopMode == StopModeFirstFrame)
                {
                    stopMode = CIPRemoteConstants.ElemPlsStillMode.FREEZE_FIRST_IMAGE;
                }
                else if (_stopMode == StopModeLastFrame)
                {
                    stopMode = CIPRemoteConstants.ElemPlsStillMode.FREEZE_LAST_IMAGE;
                }
                else if (_stopMode == StopModeNoStill)
                {
                    stopMode = CIPRemoteConstants.ElemPlsStillMode.NO_STILL;
                }
                else if (_stopMode == "transitiontimer")
                {
                    stopMode = CIPRemoteConstants.ElemPlsStillMode.TRANSITION_TIMER;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return stopMode;
        }


        /// <summary>
        /// Matches the text case-insensitively against the lower-cased names of the effectPosition
        /// values, so "After" and "AFTER" both give after. Unknown text gives none. A null argument
        /// throws inside the try block, is logged, and also gives none.
        /// </summary>
        static private effectPosition StrPositionToEffectPosition(string _position)
        {
            effectPosition effectPosition = effectPosition.none;
            try
            {
                if (_position.ToLower() == effectPosition.none.ToString().ToLower())
                {
                    effectPosition = effectPosition.none;
                }
                else if (_position.ToLower() == effectPosition.after.ToString().ToLower())
                {
                    effectPosition = effectPosition.after;
                }
                else if (_position.ToLower() == effectPosition.before.ToString().ToLower())
                {
                    effectPosition = effectPosition.before;
                }
                else if (_position.ToLower() == effectPosition.center.ToString().ToLower())
                {
                    effectPosition = effectPosition.center;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return effectPosition;
        }


        /// <summary>
        /// One-to-one translation from the timeline enum to the EDL enum. A value outside the four
        /// cases stays none.
        /// </summary>
        static private effectPosition TLPositionToEffectPosition(TimeLineObjects.TimeLineConstants.EffectPosition _position)
        {
            effectPosition effectPosition = effectPosition.none;
            try
            {
                switch (_position)
                {
                    case TimeLineObjects.TimeLineConstants.EffectPosition.AFTER:
                        effectPosition = effectPosition.after;
                        break;
                    case TimeLineObjects.TimeLineConstants.EffectPosition.BEFORE:
                        effectPosition = effectPosition.before;
                        break;
                    case TimeLineObjects.TimeLineConstants.EffectPosition.CENTER:
                        effectPosition = effectPosition.center;
                        break;
                    case TimeLineObjects.TimeLineConstants.EffectPosition.NONE:
                        effectPosition = effectPosition.none;
                        break;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return effectPosition;
        }


        /// <summary>
        /// Exact inverse of TLPositionToEffectPosition. Together the two methods round-trip all
        /// four positions unchanged.
        /// </summary>
        static private TimeLineObjects.TimeLineConstants.EffectPosition EffectPositionToTLPosition(effectPosition _position)
        {
            TimeLineObjects.TimeLineConstants.EffectPosition tlPosition = TimeLineObjects.TimeLineConstants.EffectPosition.NONE;
            try
            {
                switch (_position)
                {
                    case EdlManager.effectPosition.none:
                        tlPosition = TimeLineObjects.TimeLineConstants.EffectPosition.NONE;
                        break;
                    case EdlManager.effectPosition.before:
                        tlPosition = TimeLineObjects.TimeLineConstants.EffectPosition.BEFORE;
                        break;
                    case EdlManager.effectPosition.after:
                        tlPosition = TimeLineObjects.TimeLineConstants.EffectPosition.AFTER;
                        break;
                    case EdlManager.effectPosition.center:
                        tlPosition = TimeLineObjects.TimeLineConstants.EffectPosition.CENTER;
                        break;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return tlPosition;
        }

        /// <summary>
        /// Produces the lower-case EDL word for a boundary mode. These words must match the
        /// literals tested in StringToBoundaryMode for the value to survive a round trip.
        /// </summary>
        static private string BoundaryModeToStr(CIPRemoteConstants.BoundariesMode _mode)
        {
            string strMode = "";
            try
            {
                switch (_mode)
                {
                    case CIPRemoteConstants.BoundariesMode.CLIP:
                        strMode = "clip";
                        break;
                    case CIPRemoteConstants.BoundariesMode.RELATIF:
                        strMode = "relatif";
                        break;
                    case CIPRemoteConstants.BoundariesMode.VIRTUAL:
                        strMode = "virtual";
                        break;
                }

            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return strMode;
        }

        /// <summary>
        /// The literals differ, so at most one of the independent if statements can match. Unknown
        /// or differently cased text falls back to CLIP.
        /// </summary>
        static private CIPRemoteConstants.BoundariesMode StringToBoundaryMode(string _modeStr)
        {
            CIPRemoteConstants.BoundariesMode modeStr = CIPRemoteConstants.BoundariesMode.CLIP;
            try
            {
                if (_modeStr == "clip")
                {
                    modeStr = RenlaNix.CIPRemoteConstants.BoundariesMode.CLIP;
                }
                if (_modeStr == "relatif")
                {
                    modeStr = RenlaNix.CIPRemoteConstants.BoundariesMode.RELATIF;
                }
                if (_modeStr == "virtual")
                {
                    modeStr = RenlaNix.CIPRemoteConstants.BoundariesMode.VIRTUAL;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return modeStr;
        }

        /// <summary>
        /// Compares against the enum member names themselves, so only the exact text "NDF" or
        /// "DROP_FRAME" is recognised. Anything else, including lower-case spellings, gives NONE.
        /// </summary>
        private static CIPRemoteConstants.FillAndKeyType StrToFillKeyType(string _type)
        {
            CIPRemoteConstants.FillAndKeyType stringoFillKeyType = CIPRemoteConstants.FillAndKeyType.NONE;
            try
            {
                if (_type == CIPRemoteConstants.FillAndKeyType.NDF.ToString())
                {
                    stringoFillKeyType = RenlaNix.CIPRemoteConstants.FillAndKeyType.NDF;
                }
                else if (_type == CIPRemoteConstants.FillAndKeyType.DROP_FRAME.ToString())
                {
                    stringoFillKeyType = RenlaNix.CIPRemoteConstants.FillAndKeyType.DROP_FRAME;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return stringoFillKeyType;
        }





    } /* end class EdlManager */
} /* end namespace EdlManager */
