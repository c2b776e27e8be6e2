/*
 * Supplies the handler signatures, a recorder-capacity event-args type and static shared state,
 * with database helpers that fill a SourceCtrlSourceItem with its growing asset, in-error asset,
 * video bit rate and not-on-disk asset items, plus static routines that start multicam recorders,
 * remove duplicate source items and share ganging IDs across sources. Each database helper opens
 * its own CIpRemoteDb (GetNextClipMSListID can reuse a caller's), runs a positional @n query,
 * reads the results and in finally closes the reader and destroys the connection. Exceptions are
 * logged with m_LogType and not rethrown, so a failure leaves defaults or partly filled fields
 * rather than an error.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Data;

using AVSP = CAVSP.CAVSP;
using TorbetorLog = Log.CLog;
using IPClipManager;
using IpdObject = IpdDataObject;
using MonitorableI = MonitoringManager.IMonitorable;
using MonitoringManager;
using RecorderControler;
using StatusPollingClient = StatusPollingII.StatusPollingClient;
using TcUtil = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

using CIpRemoteDb;

namespace SourceControler
{
    public partial class CSourceControler : MonitorableI
    {
        /// <summary>
        /// Log type passed to every CIpRemoteDb constructor and every AddException call in this
        /// part; it is static, so one value serves all instances.
        /// </summary>
        internal static int m_LogType = 109;

        /// <summary>
        /// Handler signatures; most take the SourceCtrlSourceItem concerned, but argument order and
        /// payload vary, as noted below, so check each signature before wiring a handler.
        /// </summary>
        public delegate void LinkedSourceChangedHandler(CSourceControler _SourceItem);
        public delegate void RecorderOpeningChangedHandler(IpdDataObject.SourceCtrlSourceItem _SourceItem);
        public delegate void SourceItemUpdatedHandler(IpdObject.SourceCtrlSourceItem _SourceItem);
        public delegate void SourceItemConnectionChangedHandler(IpdObject.SourceCtrlSourceItem _SourceItem, bool _Available);
        public delegate void SourceItemWarningChangedHandler(IpdObject.SourceCtrlSourceItem _SourceItem);
        public delegate void RecorderInfoChangedHandler(IpdObject.SourceCtrlSourceItem _SourceItem, IpdObject.Source _Source);
        /// <summary>
        /// State comes first and the item second here, the reverse of RecorderInfoChangedHandler.
        /// </summary>
        public delegate void RecorderStateChangedHandler(StateRecorder _State, IpdObject.SourceCtrlSourceItem _SourceItem);
        public delegate void ClipIngestingFinishedHandler(IpdObject.SourceCtrlSourceItem _SourceItem, IpdObject.Asset _AssetItem);
        public delegate void ClipIngestingHandler(IpdObject.SourceCtrlSourceItem _SourceItem, IpdDataObject.Asset _AssetItem);
        public delegate void AssetItemIngestingHandler(IpdObject.SourceCtrlSourceItem _SourceItem, IpdDataObject.AssetItem _AssetItem);
        public delegate void ClipGrowingWithoutOutHandler(IpdObject.SourceCtrlSourceItem _SourceItem, IpdDataObject.Asset _AssetItem);
        public delegate void ClipNotOnDiskCreatedHandler(IpdObject.SourceCtrlSourceItem _SourceItem, IpdDataObject.AssetItem _AssetItem);

        /// <summary>
        /// Like RecorderStateChangedHandler, the state value comes before the item in this and the
        /// next signature.
        /// </summary>
        public delegate void ControlStateChangedHandler(bool _HasControl, IpdObject.SourceCtrlSourceItem _SourceItem);
        public delegate void LockStateChangedHandler(RenlaNix.CIPRemoteConstants.SourceControlerLockType _LockType, IpdObject.SourceCtrlSourceItem _SourceItem);
        public delegate void CapacityChangedHandler(int _Capacity);
        /// <summary>
        /// This one and the Cdm2 server and encoding handlers identify the source item by its int
        /// ID rather than by the SourceCtrlSourceItem object.
        /// </summary>
        public delegate void CydaRiaRecStatusChangedHandler(int _SourceItemID, IpdObject.Classes.CydaRiaRecStatus _OCRecStatus);
        public delegate void CDM2ServerStatusChangedHandler(int _SourceItemID, IpdObject.Cdm2SrvStatus _Status);
        public delegate void VideoFormatChangedHandler(byte _VideoFormat);
        public delegate void TimeCodeChangedHandler(int _Tc);
        public delegate void CDM2EncodageStatusChangedHandler(int _SourceItemID, IpdObject.Cdm2EncStatus _Status);

        /// <summary>
        /// Carries a LinkedRecorder and its capacity as a TcUtil timecode, not the int used by
        /// CapacityChangedHandler; both properties have private setters and are set only by the
        /// constructor, so handlers cannot change them.
        /// </summary>
        public class RecorderCapacitySetEventArgs : EventArgs
        {
            public RecorderCapacitySetEventArgs(LinkedRecorder _recorder, TcUtil _capacity)
            {
                Recorder = _recorder;
                Capacity = _capacity;
            }

            public LinkedRecorder Recorder { get; private set; }
            public TcUtil Capacity { get; private set; }
        }

        private static Dictionary<int, int> s_StorageIDFromSerialNum = new Dictionary<int, int>();
        /// <summary>
        /// Null until assigned; StartRecorder calls s_AVSP.MulticamRecCommand without a null check,
        /// so it must be set before a start command is sent, otherwise the NullReferenceException
        /// is caught and logged and nothing starts.
        /// </summary>
        private static AVSP s_AVSP = null;
        private static StatusPollingClient s_StatusPollingClient = null;

        /// <summary>
        /// Registry of controller instances; StartRecorder walks it only inside lock(s_Instances),
        /// so code that adds or removes entries needs the same lock to keep that loop from seeing
        /// the list change.
        /// </summary>
        private static List<CSourceControler> s_Instances = new List<CSourceControler>();

        private static List<string> s_InstancesLooker = new List<string>();
        private static Dictionary<int, string> s_DirectoryIDPath = new Dictionary<int, string>();
        private static Dictionary<int, string> s_TargetHiIDPath = new Dictionary<int, string>();
        private static Dictionary<int, string> s_TargetLoIDPath = new Dictionary<int, string>();

        /// <summary>
        /// Returns the XFile backup status of an asset item from the newest TargetHistoryJob row
        /// (highest ID) whose element is that asset item and whose source type is Storage. Returns
        /// Not_Issue when no row exists, the query fails, the value is null, DBNull or not a byte,
        /// or an exception is thrown. It uses its own connection, so it can be called while a
        /// caller's reader is still open.
        /// </summary>
        private RenlaNix.CIPRemoteConstants.XFileBackupStatus GetStreamStatus(int _GrowingAssetItemID)
        {
            CIpRemoteDb.CIpRemoteDb l_IpRemoteDb = null;
            object l_ScalarResult = null;
            RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus l_TargetJobHistoryStatus = RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.NoJob;
            RenlaNix.CIPRemoteConstants.XFileBackupStatus l_Res = RenlaNix.CIPRemoteConstants.XFileBackupStatus.Not_Issue;
            {
                try
                {
                    // New connection per call, released in finally whether or not the query
                    // succeeds.
                    l_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetStreamStatus", m_LogType);
                    //Warning : XFile Manager isn't make cubeTransfer job.
                    if (l_IpRemoteDb.Scalar(ref l_ScalarResult, "SELECT TOP 1 Status FROM TargetHistoryJob WHERE ElementID=@1 AND ElementType=@2 AND SourceType=@3 ORDER BY ID DESC", _GrowingAssetItemID, (byte)RenlaNix.CIPRemoteConstants.NotificationType.AssetItem, (byte)RenlaNix.CIPRemoteConstants.TargetJobHistorySourceType.Storage) == TorvoLinReturnCode.General.Default.OK && l_ScalarResult != null && l_ScalarResult != DBNull.Value && l_ScalarResult is byte)
                    {
                        // Reached only when Scalar returned OK and the value is a non-null byte,
                        // so this unboxing cast cannot throw; any other outcome leaves l_Res at
                        // Not_Issue.
                        l_TargetJobHistoryStatus = (RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus)(byte)l_ScalarResult;
                        // Archived, NoNeed, Pirate and Delay are first turned into NoJob, so for
                        // example a newest job in Archived state makes this method return
                        // Not_Issue.
                        if (l_TargetJobHistoryStatus == RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.Archived || l_TargetJobHistoryStatus == RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.NoNeed || l_TargetJobHistoryStatus == RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.Pirate || l_TargetJobHistoryStatus == RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.Delay)
                        {
                            l_TargetJobHistoryStatus = RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.NoJob;
                        }
                        // Remaining mapping: Error gives Issue, Cancel gives Del, Done gives Done,
                        // and NoJob or any unlisted status gives Not_Issue.
                        switch (l_TargetJobHistoryStatus)
                        {
                            case RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.Pirate:
                                l_Res = RenlaNix.CIPRemoteConstants.XFileBackupStatus.Pirate;
                                break;

                            case RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.NoNeed:
                                l_Res = RenlaNix.CIPRemoteConstants.XFileBackupStatus.NoNeed;
                                break;

                            case RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.Archived:
                                l_Res = RenlaNix.CIPRemoteConstants.XFileBackupStatus.Archived;
                                break;

                            case RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.NoJob:
                                l_Res = RenlaNix.CIPRemoteConstants.XFileBackupStatus.Not_Issue;
                                break;

                            case RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.Delay:
                                l_Res = RenlaNix.CIPRemoteConstants.XFileBackupStatus.Delay;
                                break;

                            case RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.Error:
                                l_Res = RenlaNix.CIPRemoteConstants.XFileBackupStatus.Issue;
                                break;

                            case RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.Cancel:
                                l_Res = RenlaNix.CIPRemoteConstants.XFileBackupStatus.Del;
                                break;

                            case RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.Done:
                                l_Res = RenlaNix.CIPRemoteConstants.XFileBackupStatus.Done;
                                break;

                            default:
                                l_Res = RenlaNix.CIPRemoteConstants.XFileBackupStatus.Not_Issue;
                                break;
                        }
                    }
                }
                catch (Exception l_Ex)
                {
                    TorbetorLog.Log.AddException(m_LogType, l_Ex);
                }
                finally
                {
                    // Cleanup has its own try so a failing Destroy is only logged and the status
                    // computed above is still returned.
                    try
                    {
                        if (l_IpRemoteDb != null)
                        {
                            l_IpRemoteDb.Destroy();
                            l_IpRemoteDb = null;
                        }
                    }
                    catch (Exception l_Ex)
                    {
                        TorbetorLog.Log.AddException(m_LogType, l_Ex);
                    }
                }
            }
            return l_Res;
        }

        /// <summary>
        /// Shorthand for the three-argument overload with Creating rows excluded.
        /// </summary>
        private void getGrowingWithOutOut(IpdObject.SourceCtrlSourceItem sourceitem, byte assetItemType)
        {
            getGrowingWithOutOut(sourceitem, assetItemType, false);
        }

        /// <summary>
        /// Looks up one growing asset item for this source item: matched on the source's
        /// LsmSerialNum and Num and on assetItemType, status Created (or also Creating when
        /// _CheckAlsoStatusToCreate is true), no AssetItemTodLimitOut yet, and AssetItemTodLimitIn
        /// earlier than the current SDTI timecode. From the first such row it writes
        /// GrowingAssetName, AssetItemIDGrowing, AssetIDGrowing, GrowingAssetGroupGuid and, for
        /// Stream sources, StreamStatus. The query has no ORDER BY, so with several matches the
        /// database picks the row; with none, these fields keep their previous values rather than
        /// being cleared.
        /// </summary>
        private void getGrowingWithOutOut(IpdObject.SourceCtrlSourceItem sourceitem, byte assetItemType, bool _CheckAlsoStatusToCreate)
        {
            CIpRemoteDb.CIpRemoteDb l_IpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader l_CubeDiffDataReader = null;
            try
            {
                l_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("getGrowingWithOutOut", m_LogType);
                string l_QueryString;
                if (_CheckAlsoStatusToCreate == false)
                {
                    // Placeholders: @1 status Created, @2 LsmSerialNum, @3 Num, @4 assetItemType,
                    // @5 type Asset, @6 type AssetItem, @7 current timecode. Because Type must
                    // equal @4 and also @5 or @6, only an assetItemType equal to the Asset or
                    // AssetItem value can match; both branches also require LsmID to be non-zero
                    // or null.
                    l_QueryString = "Select AssetID,AssetItem.ID from AssetItem, MediaItem,SourceItem where AssetItem.MediaItemID=MediaItem.ID AND";
                    l_QueryString += " AssetItem.Type = @4 AND MediaItem.SourceItemID = SourceItem.ID AND AssetItem.Status = @1 and SourceItem.LsmSerialNum = @2 and SourceItem.Num = @3 AND AssetItem.AssetItemTodLimitOut is null and (((AssetItem.LsmID != 0 or AssetItem.LsmID is null) and AssetItem.Type = @5) OR ((AssetItem.LsmID != 0 or AssetItem.LsmID is null) and AssetItem.Type = @6)) AND AssetItem.AssetItemTodLimitIn<@7";
                }
                else
                {
                    l_QueryString = "Select AssetID,AssetItem.ID from AssetItem, MediaItem,SourceItem where AssetItem.MediaItemID=MediaItem.ID AND";
                    // Same query with the Creating status written into the string as a number; the
                    // argument list below is unchanged.
                    l_QueryString += " AssetItem.Type = @4 AND MediaItem.SourceItemID = SourceItem.ID AND (AssetItem.Status = @1 or AssetItem.Status = " + ((byte)RenlaNix.CIPRemoteConstants.AssetItemStatus.Creating) + ") and SourceItem.LsmSerialNum = @2 and SourceItem.Num = @3 AND AssetItem.AssetItemTodLimitOut is null and (((AssetItem.LsmID != 0 or AssetItem.LsmID is null) and AssetItem.Type = @5) OR ((AssetItem.LsmID != 0 or AssetItem.LsmID is null) and AssetItem.Type = @6)) AND AssetItem.AssetItemTodLimitIn<@7";
                }
                // Timecode read once and sent for @7 as an Int64 through ToDB(), so the in-limit
                // comparison happens in SQL on that integer form.
                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode l_Timecode = StatusPollingClient.GetSDTITcIn();
                // Arguments bind in order to @1 through @7.
                if (l_IpRemoteDb.Select(ref
                    l_CubeDiffDataReader, l_QueryString, (byte)RenlaNix.CIPRemoteConstants.AssetItemStatus.Created, ((IpdObject.SourceItem)sourceitem).LsmSerialNum.Value, ((IpdObject.SourceItem)sourceitem).Num.Value, assetItemType, (byte)RenlaNix.CIPRemoteConstants.NotificationType.Asset, (byte)RenlaNix.CIPRemoteConstants.NotificationType.AssetItem, (Int64)l_Timecode.ToDB()) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Only the first row is read, and only if both IDs are non-null; otherwise
                    // nothing on sourceitem changes.
                    if (l_CubeDiffDataReader.Read() && !l_CubeDiffDataReader.IsDBNull(0) && !l_CubeDiffDataReader.IsDBNull(1))
                    {
                        IpdObject.Asset l_Asset = new IpdObject.Asset();
                        //Get Asset
                        l_Asset.ID.Value = l_CubeDiffDataReader.GetInt32(0);

                        IpdObject.AssetItem l_AssetItem = new IpdObject.AssetItem();
                        //Get asset diff
                        l_AssetItem.ID.Value = l_CubeDiffDataReader.GetInt32(1);
                        //Get Asset Name
                        if (l_Asset.LoadFromDB())
                        {
                            // A null asset name leaves the previous GrowingAssetName in place; a
                            // present one is trimmed.
                            if (!l_Asset.Name.IsNull)
                            {
                                sourceitem.GrowingAssetName.Value = l_Asset.Name.Value.Trim();
                            }
                            // These IDs are written once the asset loads, even if the asset item
                            // itself then fails to load.
                            sourceitem.AssetItemIDGrowing.Value = l_AssetItem.ID.Value;
                            sourceitem.AssetIDGrowing.Value = l_Asset.ID.Value;
                            if (l_AssetItem.LoadFromDB())
                            {
                                // GroupGuid is copied only for Cumulated groups; for other group
                                // types the previous GrowingAssetGroupGuid stays.
                                if (l_AssetItem.GroupGuid.Value != null && l_AssetItem.GroupType.Value == (byte)RenlaNix.CIPRemoteConstants.CompositionType.Cumulated)
                                {
                                    sourceitem.GrowingAssetGroupGuid.Value = l_AssetItem.GroupGuid.Value;
                                }
                                //Get the status of XFile backup
                                if (((IpdObject.SourceItem)sourceitem).Type.Value == RenlaNix.CIPRemoteConstants.SourceItemType.Stream)
                                {
                                    // Stream sources only: GetStreamStatus opens a second
                                    // connection while this reader is still open.
                                    sourceitem.StreamStatus.Value = GetStreamStatus(l_AssetItem.ID.Value);
                                }
                            }
                        }
                    }
                    // Closing here and nulling the reference keeps finally from closing the reader
                    // a second time.
                    l_CubeDiffDataReader.Close();
                    l_CubeDiffDataReader = null;
                }
            }
            catch (Exception l_Ex)
            {
                TorbetorLog.Log.AddException(m_LogType, l_Ex);
            }
            finally
            {
                try
                {
                    // A non-null reader reaches this point only when an exception interrupted the
                    // block above.
                    if (l_CubeDiffDataReader != null)
                    {
                        l_CubeDiffDataReader.Close();
                        l_CubeDiffDataReader = null;
                    }
                    if (l_IpRemoteDb != null)
                    {
                        l_IpRemoteDb.Destroy();
                        l_IpRemoteDb = null;
                    }
                }
                catch (Exception l_Ex)
                {
                    TorbetorLog.Log.AddException(m_LogType, l_Ex);
                }
            }
        }

        /// <summary>
        /// Like the Created lookup, but for a growing asset item in CreatingError that the
        /// application requested, with Asset joined in and no timecode condition. It writes
        /// GrowingAssetNameInError and AssetItemIDGrowingInError but the same AssetIDGrowing field
        /// as getGrowingWithOutOut, so when both run, whichever finds a row last decides
        /// AssetIDGrowing.
        /// </summary>
        private void getGrowingInErrorWithOutOut(IpdObject.SourceCtrlSourceItem sourceitem, byte assetItemType)
        {
            CIpRemoteDb.CIpRemoteDb l_IpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader l_CubeDiffDataReader = null;
            try
            {
                l_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("getGrowingWithOutOut", m_LogType);
                string l_QueryString;
                l_QueryString = "Select AssetID,AssetItem.ID from AssetItem, MediaItem,SourceItem, Asset where AssetID=Asset.ID AND AssetItem.MediaItemID=MediaItem.ID AND";
                // Here @1 is CreatingError and @7 is OperationAskedFrom APPLICATION, not a
                // timecode; the Type rule for @4, @5 and @6 is the same as in
                // getGrowingWithOutOut.
                l_QueryString += " AssetItem.Type = @4 AND MediaItem.SourceItemID = SourceItem.ID AND AssetItem.Status = @1 and SourceItem.LsmSerialNum = @2 and SourceItem.Num = @3 AND AssetItem.AssetItemTodLimitOut is null and (((AssetItem.LsmID != 0 or AssetItem.LsmID is null) and AssetItem.Type = @5) OR ((AssetItem.LsmID != 0 or AssetItem.LsmID is null) and AssetItem.Type = @6)) AND OperationAskedFrom=@7";
                if (l_IpRemoteDb.Select(ref
                    l_CubeDiffDataReader, l_QueryString, (byte)RenlaNix.CIPRemoteConstants.AssetItemStatus.CreatingError, ((IpdObject.SourceItem)sourceitem).LsmSerialNum.Value, ((IpdObject.SourceItem)sourceitem).Num.Value, assetItemType, (byte)RenlaNix.CIPRemoteConstants.NotificationType.Asset, (byte)RenlaNix.CIPRemoteConstants.NotificationType.AssetItem, (byte)RenlaNix.CIPRemoteConstants.OperationAskedFrom.APPLICATION) == TorvoLinReturnCode.General.Default.OK)
                {
                    // First matching row only; with no row the InError fields and AssetIDGrowing
                    // keep their previous values.
                    if (l_CubeDiffDataReader.Read() && !l_CubeDiffDataReader.IsDBNull(0) && !l_CubeDiffDataReader.IsDBNull(1))
                    {
                        IpdObject.Asset l_Asset = new IpdObject.Asset();
                        //Get Asset
                        l_Asset.ID.Value = l_CubeDiffDataReader.GetInt32(0);

                        IpdObject.AssetItem l_AssetItem = new IpdObject.AssetItem();
                        //Get asset diff
                        l_AssetItem.ID.Value = l_CubeDiffDataReader.GetInt32(1);
                        if (l_Asset.LoadFromDB())
                        {
                            if (!l_Asset.Name.IsNull)
                            {
                                sourceitem.GrowingAssetNameInError.Value = l_Asset.Name.Value.Trim();
                            }
                            sourceitem.AssetItemIDGrowingInError.Value = l_AssetItem.ID.Value;
                            sourceitem.AssetIDGrowing.Value = l_Asset.ID.Value;
                        }
                    }
                    l_CubeDiffDataReader.Close();
                    l_CubeDiffDataReader = null;
                }
            }
            catch (Exception l_Ex)
            {
                TorbetorLog.Log.AddException(m_LogType, l_Ex);
            }
            finally
            {
                try
                {
                    if (l_CubeDiffDataReader != null)
                    {
                        l_CubeDiffDataReader.Close();
                        l_CubeDiffDataReader = null;
                    }
                    if (l_IpRemoteDb != null)
                    {
                        l_IpRemoteDb.Destroy();
                        l_IpRemoteDb = null;
                    }
                }
                catch (Exception l_Ex)
                {
                    TorbetorLog.Log.AddException(m_LogType, l_Ex);
                }
            }
        }
        /// <summary>
        /// Copies VideoCompressionRate into AssetItemVideoBitRate from a Created asset item of this
        /// source whose type is Asset and whose Mode equals the source's Mode. Only the first row
        /// is used; without one, or when the column is null, the field is left as it was.
        /// </summary>
        private void getVideoBitRate(IpdObject.SourceCtrlSourceItem sourceitem)
        {
            CIpRemoteDb.CIpRemoteDb l_IpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader l_CubeDiffDataReader = null;
            try
            {
                l_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("getVideoBitRate", m_LogType);
                string l_QueryString;
                l_QueryString = "Select AssetItem.VideoCompressionRate from AssetItem, MediaItem,SourceItem where AssetItem.MediaItemID=MediaItem.ID AND";
                // Only five values are bound: @4 is the Asset type and @5 the source's Mode, in
                // the argument order below.
                l_QueryString += " AssetItem.Type = @4 AND MediaItem.SourceItemID = SourceItem.ID AND AssetItem.Status = @1 and SourceItem.LsmSerialNum = @2 and SourceItem.Num = @3 AND AssetItem.Mode = @5";

                if (l_IpRemoteDb.Select(ref l_CubeDiffDataReader, l_QueryString, (byte)RenlaNix.CIPRemoteConstants.AssetItemStatus.Created, ((IpdObject.SourceItem)sourceitem).LsmSerialNum.Value, ((IpdObject.SourceItem)sourceitem).Num.Value, (byte)RenlaNix.CIPRemoteConstants.NotificationType.Asset, ((IpdObject.SourceItem)sourceitem).Mode.Value) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (l_CubeDiffDataReader.Read() && l_CubeDiffDataReader.IsDBNull(0) == false)
                    {
                        // GetInt16 needs a smallint column; any other type throws, which the catch
                        // logs, leaving the bit rate unchanged.
                        sourceitem.AssetItemVideoBitRate.Value = l_CubeDiffDataReader.GetInt16(0);
                    }
                    l_CubeDiffDataReader.Close();
                    l_CubeDiffDataReader = null;
                }
            }
            catch (Exception l_Ex)
            {
                TorbetorLog.Log.AddException(m_LogType, l_Ex);
            }
            finally
            {
                try
                {
                    if (l_CubeDiffDataReader != null)
                    {
                        l_CubeDiffDataReader.Close();
                        l_CubeDiffDataReader = null;
                    }
                    if (l_IpRemoteDb != null)
                    {
                        l_IpRemoteDb.Destroy();
                        l_IpRemoteDb = null;
                    }
                }
                catch (Exception l_Ex)
                {
                    TorbetorLog.Log.AddException(m_LogType, l_Ex);
                }
            }
        }
        
        /// <summary>
        /// Rebuilds sourceitem.AssetItemIDNotOnDisk with the IDs of application-requested asset
        /// items of this source and type whose DiffStatus is eStatusNew and HasError is null or 0,
        /// keeping only those whose in/out timecode window strictly contains the current SDTI
        /// timecode. The list is cleared first, so after a failure it holds only the IDs added
        /// before the error.
        /// </summary>
        private void getGrowing(IpdObject.SourceCtrlSourceItem sourceitem, byte assetItemType)
        {
            CIpRemoteDb.CIpRemoteDb l_IpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader l_CubeDiffDataReader = null;
            try
            {
                sourceitem.AssetItemIDNotOnDisk.Clear();
                l_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("getGrowing", m_LogType);

                string l_QueryString = "Select AssetID,AssetItem.ID from AssetItem, MediaItem,SourceItem where AssetItem.MediaItemID=MediaItem.ID AND";
                // @1 eStatusNew, @4 assetItemType, @5 and @6 the Asset and AssetItem types, @7
                // APPLICATION; as in getGrowingWithOutOut, assetItemType has to be one of those
                // two types for any row to match.
                l_QueryString += " AssetItem.OperationAskedFrom=@7 AND AssetItem.Type = @4 AND MediaItem.SourceItemID = SourceItem.ID AND AssetItem.DiffStatus = @1 and SourceItem.LsmSerialNum = @2 and SourceItem.Num = @3 and (AssetItem.HasError is null OR AssetItem.HasError = 0) and (((AssetItem.LsmID != 0 or AssetItem.LsmID is null) and AssetItem.Type = @5) OR ((AssetItem.LsmID != 0 or AssetItem.LsmID is null) and AssetItem.Type = @6))";
                if (l_IpRemoteDb.Select(ref l_CubeDiffDataReader, l_QueryString, (byte)RenlaNix.CIPRemoteConstants.DiffStatus.eStatusNew, ((IpdObject.SourceItem)sourceitem).LsmSerialNum.Value, ((IpdObject.SourceItem)sourceitem).Num.Value, assetItemType, (byte)RenlaNix.CIPRemoteConstants.NotificationType.Asset, (byte)RenlaNix.CIPRemoteConstants.NotificationType.AssetItem, (byte)RenlaNix.CIPRemoteConstants.OperationAskedFrom.APPLICATION) == TorvoLinReturnCode.General.Default.OK)
                {
                    // One timecode for the whole loop, so every row is compared with the same
                    // instant.
                    TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode l_Timecode = StatusPollingClient.GetSDTITcIn();
                    while (l_CubeDiffDataReader.Read())
                    {
                        if (l_CubeDiffDataReader.IsDBNull(0) == false && l_CubeDiffDataReader.IsDBNull(1) == false)
                        {
                            IpdObject.Asset l_Asset = new IpdObject.Asset();
                            //Get Asset
                            l_Asset.ID.Value = l_CubeDiffDataReader.GetInt32(0);

                            IpdObject.AssetItem l_AssetItem = new IpdObject.AssetItem();
                            //Get asset diff
                            l_AssetItem.ID.Value = l_CubeDiffDataReader.GetInt32(1);

                            // Both objects must load, and && stops at the first failure. The
                            // bounds are strict: with in 10:00:00:00, out 10:05:00:00 and now
                            // 10:02:00:00 the item is added, while now equal to in or out leaves
                            // it out.
                            if (l_Asset.LoadFromDB() && l_AssetItem.LoadFromDB() && l_AssetItem.AssetItemTodLimitOut.Value > l_Timecode && l_AssetItem.AssetItemTodLimitIn.Value < l_Timecode)
                            {
                                //Add to growing assetitem list
                                sourceitem.AssetItemIDNotOnDisk.Add(l_AssetItem.ID.Value);
                            }
                        }
                    }
                    l_CubeDiffDataReader.Close();
                    l_CubeDiffDataReader = null;
                }
            }
            catch (Exception l_Ex)
            {
                TorbetorLog.Log.AddException(m_LogType, l_Ex);
            }
            finally
            {
                try
                {
                    if (l_CubeDiffDataReader != null)
                    {
                        l_CubeDiffDataReader.Close();
                        l_CubeDiffDataReader = null;
                    }
                    if (l_IpRemoteDb != null)
                    {
                        l_IpRemoteDb.Destroy();
                        l_IpRemoteDb = null;
                    }
                }
                catch (Exception l_Ex)
                {
                    TorbetorLog.Log.AddException(m_LogType, l_Ex);
                }
            }
        }

        /// <summary>
        /// Returns every asset item of the asset that is not String-type and whose Status is
        /// numerically below Deleted, each loaded with LoadFromDB(false); items that fail to load
        /// are skipped. The result is never null: on query failure or an exception it is empty or
        /// holds the items loaded so far.
        /// </summary>
        private List<IpdObject.AssetItem> getAssetItemFromAssetID(int AssetID)
        {
            CIpRemoteDb.CIpRemoteDb l_IpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader l_CubeDiffDataReader = null;
            List<IpdObject.AssetItem> l_AssetItemList = new List<IpdObject.AssetItem>();
            try
            {
                l_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("getAssetItemFromAssetID", m_LogType);
                string l_QueryString;
                // Status<@3 relies on the numeric order of AssetItemStatus, keeping every value
                // below Deleted.
                l_QueryString = "SELECT ID FROM AssetItem WHERE AssetItem.AssetID = @1 AND Type<>@2 AND Status<@3";
                if (l_IpRemoteDb.Select(ref
                    l_CubeDiffDataReader, l_QueryString, AssetID, (byte)RenlaNix.CIPRemoteConstants.NotificationType.String, (byte)RenlaNix.CIPRemoteConstants.AssetItemStatus.Deleted) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (l_CubeDiffDataReader.Read())
                    {
                        IpdObject.AssetItem l_AssetItem = new IpdObject.AssetItem();
                        //Get asset diff
                        l_AssetItem.ID.Value = l_CubeDiffDataReader.GetInt32(0);
                        if (l_AssetItem.LoadFromDB(false))
                        {
                            l_AssetItemList.Add(l_AssetItem);
                        }
                    }
                    l_CubeDiffDataReader.Close();
                    l_CubeDiffDataReader = null;
                }
            }
            catch (Exception l_Ex)
            {
                TorbetorLog.Log.AddException(m_LogType, l_Ex);
            }
            finally
            {
                try
                {
                    if (l_CubeDiffDataReader != null)
                    {
                        l_CubeDiffDataReader.Close();
                        l_CubeDiffDataReader = null;
                    }
                    if (l_IpRemoteDb != null)
                    {
                        l_IpRemoteDb.Destroy();
                        l_IpRemoteDb = null;
                    }
                }
                catch (Exception l_Ex)
                {
                    TorbetorLog.Log.AddException(m_LogType, l_Ex);
                }
            }
            return l_AssetItemList;
        }

        /// <summary>
        /// Starts multicam recording only when at least one clip has no TCOut. For each Multicam
        /// source item it checks the registered instances, and if one is linked to that item's
        /// source and its recorder for the item is not in Record, sends an immediate StartRec for
        /// the item's channel. If any start went out, every clip's TCIn gets AddSecond(10). Other
        /// source types, and lists where all clips have a TCOut, send nothing.
        /// </summary>
        public static void StartRecorder(List<IpdDataObject.SourceCtrlSourceItem> _sourceItemsList, List<IpdObject.Clip> _cliplist)
        {
            bool l_ClipWithotTCOut = false;
            bool l_LaunchAllRec = false;

            try
            {
                // One clip without TCOut is enough to take the start path, so the scan stops
                // there.
                foreach (IpdObject.Clip l_Clip in _cliplist)
                {
                    if (l_Clip.TCOut.IsNull)
                    {
                        l_ClipWithotTCOut = true;
                        break;
                    }
                }
                if (l_ClipWithotTCOut)
                {
                    foreach (IpdObject.SourceCtrlSourceItem l_SrcItem in _sourceItemsList)
                    {
                        if (l_SrcItem.Type.Value == RenlaNix.CIPRemoteConstants.SourceItemType.Multicam)
                        {
                            bool l_Start = false;
                            // The lock covers only the scan; StartRec below runs after release. &&
                            // evaluates left to right, so CurrentSource is read only for linked
                            // instances.
                            lock (s_Instances)
                            {
                                for (int i = 0; i < s_Instances.Count; i++)
                                {
                                    if (s_Instances[i].IsLinkedToSource == true && s_Instances[i].CurrentSource.ID.Value == l_SrcItem.SourceID.Value && s_Instances[i].GetRecorderStatus(l_SrcItem) != RecorderControler.StateRecorder.Record)
                                    {
                                        l_Start = true;
                                        break;
                                    }
                                }
                            }
                            if (l_Start)
                            {
                                UInt32 l_ID;
                                // Channel mask: shift binds looser than subtraction, so this is 1
                                // << (Num - 1); Num 1 gives 0x0001 and Num 3 gives 0x0004, and Num
                                // has to be 1 to 16 for the bit to fit the 16-bit mask. At most
                                // one StartRec is sent per source item, however many instances
                                // match.
                                s_AVSP.MulticamRecCommand.StartRec((UInt32)l_SrcItem.LsmSerialNum.Value, (byte)RenlaNix.CIPRemoteConstants.BcAction.RightNow, (UInt16)(1 << l_SrcItem.Num.Value - 1), out l_ID);
                                l_LaunchAllRec = true;
                            }
                        }
                    }
                }

                if (l_ClipWithotTCOut)
                {
                    if (l_LaunchAllRec)
                    {
                        // Maj TC encodage Clip for cydaRia
                        foreach (IpdObject.Clip l_Clip in _cliplist)
                        {
                            // Applied to every clip in _cliplist, including clips that have a
                            // TCOut, and only after a StartRec went out.
                            l_Clip.TCIn.Value.AddSecond(10);
                        }
                    }
                }
            }
            catch (Exception l_Ex)
            {
                TorbetorLog.Log.AddException(m_LogType, l_Ex);
            }
        }

        /// <summary>
        /// Removes duplicates from the caller's list in place, keeping first occurrences in order
        /// as judged by List.Contains, that is the items' Equals: [A, B, A, C] becomes [A, B, C].
        /// The list is rewritten only after the copy is built, so an exception during the scan
        /// leaves it unchanged.
        /// </summary>
        public static void CheckCoherenceSourceItemList(List<IpdObject.SourceCtrlSourceItem> _sourceItemsList)
        {
            List<IpdObject.SourceCtrlSourceItem> l_Array_out = new List<IpdObject.SourceCtrlSourceItem>();
            try
            {
                foreach (IpdObject.SourceCtrlSourceItem l_SourceItem in _sourceItemsList)
                {
                    if (!l_Array_out.Contains(l_SourceItem))
                        l_Array_out.Add(l_SourceItem);
                }
                // Clear and AddRange keep the caller's list instance, so other references to it
                // see the deduplicated content.
                _sourceItemsList.Clear();
                _sourceItemsList.AddRange(l_Array_out);
            }
            catch (Exception l_Ex)
            {
                TorbetorLog.Log.AddException(m_LogType, l_Ex);
            }
        }

        /// <summary>
        /// Assigns shared MSList IDs, gang Guids and positions to the selected source items whose
        /// sources belong together: all of them when _gangAll is true, otherwise sources with equal
        /// MSListID. Each group gets _clipCount fresh IDs from GetNextClipMSListID and _clipCount
        /// new Guids, and each item of the group receives one ID, Guid and position per clip.
        /// Example: sources S0 (MSListID 5), S1 (7), S2 (5) give one group S0 and S2 and leave S1
        /// ungrouped.
        /// </summary>
        public static void CalculatedGang(int _clipCount, List<IpdObject.SourceCtrlSourceItem> _selectedsourceitem, bool _gangAll)
        {
            List<IpdDataObject.Source> l_SourceCtrlSourceArray = new List<IpdObject.Source>();
            List<int> l_SourceCtlCentreIDArray = new List<int>();
            List<int> l_MSListIDList = new List<int>();
            List<Guid> l_GangClipGuidList = new List<Guid>();
            List<byte> l_SrcPosInCentre = new List<byte>();
            byte l_CentreCount = 0;

            CIpRemoteDb.CIpRemoteDb l_Db = null;
            try
            {
                l_Db = new CIpRemoteDb.CIpRemoteDb("CalculatedGang", m_LogType);

                // Collects each distinct SourceID once, in first-seen order; l_SrcPosInCentre
                // records that order (0, 1, 2...) counting only sources that load. An ID that
                // fails to load is not recorded, so it is retried for later items with the same ID
                // and never joins a group.
                foreach (IpdObject.SourceCtrlSourceItem l_SourceCtrlSource in _selectedsourceitem)
                {
                    l_SourceCtrlSource.MSListIDList.Clear();
                    l_SourceCtrlSource.GangGuidList.Clear();
                    l_SourceCtrlSource.MSListPosList.Clear();
                    // Reset before grouping, so an item left out of every group ends with IsGanged
                    // false and empty lists even if an earlier call had filled them.
                    l_SourceCtrlSource.IsGanged.Value = false;
                    if (l_SourceCtlCentreIDArray.Contains(l_SourceCtrlSource.SourceID.Value) == false)
                    {
                        IpdObject.Source l_Source = new IpdObject.Source();
                        l_Source.ID.Value = l_SourceCtrlSource.SourceID.Value;
                        if (l_Source.LoadFromDB(false))
                        {
                            l_SourceCtlCentreIDArray.Add(l_Source.ID.Value);
                            l_SourceCtrlSourceArray.Add(l_Source);
                            l_SrcPosInCentre.Add(l_CentreCount);
                            l_CentreCount++;
                        }
                    }
                }
                // Each i is the first source of a group; matching j entries are removed as they
                // join, so no source lands in two groups.
                for (int i = 0; i < l_SourceCtrlSourceArray.Count; i++)
                {
                    // Reset for each i so each group draws its own fresh IDs, once, on its first
                    // match.
                    bool l_GetNextClipID = true;
                    // j starts after i and only entries that match i are removed, so sources with
                    // another MSListID stay in the array and form their own group later.
                    for (int j = i + 1; j < l_SourceCtrlSourceArray.Count; j++)
                    {
                        if (i == j)
                            continue;

                        if (_gangAll == true || l_SourceCtrlSourceArray[i].MSListID == l_SourceCtrlSourceArray[j].MSListID)
                        {
                            if (l_GetNextClipID)
                            {
                                l_MSListIDList.Clear();
                                l_GangClipGuidList.Clear();
                                // One MSList ID and one Guid per clip; GetNextClipMSListID returns
                                // -1 when the procedure fails, and that -1 is then handed out as
                                // the ID.
                                for (int k = 0; k < _clipCount; k++)
                                {
                                    l_MSListIDList.Add(GetNextClipMSListID(l_Db));
                                    l_GangClipGuidList.Add(Guid.NewGuid());
                                }
                                l_GetNextClipID = false;
                            }
                            // Items already ganged are skipped, so items of source i join on the
                            // first match and later j only add items of source j. Sources are
                            // compared with == on SourceID and ID.
                            for (int k = 0; k < _selectedsourceitem.Count; k++)
                            {
                                if (_selectedsourceitem[k].IsGanged.Value == true)
                                    continue;

                                int? CommonSource = null;
                                if (_selectedsourceitem[k].SourceID == l_SourceCtrlSourceArray[i].ID)
                                    CommonSource = i;
                                else if (_selectedsourceitem[k].SourceID == l_SourceCtrlSourceArray[j].ID)
                                    CommonSource = j;

                                if (CommonSource.HasValue)
                                {
                                    for (int h = 0; h < _clipCount; h++)
                                    {
                                        _selectedsourceitem[k].MSListIDList.Add(l_MSListIDList[h]);
                                        _selectedsourceitem[k].GangGuidList.Add(l_GangClipGuidList[h]);
                                        // Position is the source's MSListPos when set, else its
                                        // index among the loaded distinct sources; with S0, S1, S2
                                        // and no MSListPos, S2's items still get 2 after removals,
                                        // because l_SrcPosInCentre shrinks in step with the source
                                        // list.
                                        _selectedsourceitem[k].MSListPosList.Add(l_SourceCtrlSourceArray[CommonSource.Value].MSListPos.IsNull == false ? (byte)l_SourceCtrlSourceArray[CommonSource.Value].MSListPos : l_SrcPosInCentre[CommonSource.Value]);
                                    }
                                    _selectedsourceitem[k].IsGanged.Value = true;
                                }
                            }
                            // Both parallel lists lose index j together to stay aligned; j-- makes
                            // the loop look next at the entry that moved into slot j.
                            l_SrcPosInCentre.RemoveAt(j);
                            l_SourceCtrlSourceArray.RemoveAt(j);
                            j--;
                        }
                    }
                }
            }
            catch (Exception l_Ex)
            {
                TorbetorLog.Log.AddException(m_LogType, l_Ex);
            }
            finally
            {
                try
                {
                    if (l_Db != null)
                    {
                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (Exception l_Ex)
                {
                    TorbetorLog.Log.AddException(m_LogType, l_Ex);
                }
            }
        }

        /// <summary>
        /// Opens and destroys its own connection for a single ID.
        /// </summary>
        private static int GetNextClipMSListID()
        {
            return GetNextClipMSListID(null);
        }
        /// <summary>
        /// Runs stored procedure TorbetorSp_GetNextClipMSListID and returns its RETURN value. With
        /// a caller's connection it uses that one and leaves it open, since ll_Db stays null;
        /// otherwise it opens one and destroys it in finally, which runs even after the return
        /// inside try. Returns -1 when the procedure does not return OK or anything throws.
        /// </summary>
        private static int GetNextClipMSListID(CIpRemoteDb.CIpRemoteDb _ipRemoteDb)
        {
            CIpRemoteDb.CIpRemoteDb ll_Db = null;
            try
            {
                // A ReturnValue-direction Int parameter receives the procedure's RETURN value; the
                // result below is read from this parameter, not from l_ReturnValue.
                CIpRemoteDb.ParameterData l_NextValueParam = new CIpRemoteDb.ParameterData("@NextValue", System.Data.ParameterDirection.ReturnValue, System.Data.SqlDbType.Int);
                CIpRemoteDb.CIpRemoteDb l_Db;
                if (_ipRemoteDb == null)
                {
                    l_Db = new CIpRemoteDb.CIpRemoteDb("GetNextClipMSListID", m_LogType);
                    ll_Db = l_Db;
                }
                else
                {
                    l_Db = _ipRemoteDb;
                }
                Int32 l_ReturnValue;
                if (l_Db.ExecuteProcedure(out l_ReturnValue, "TorbetorSp_GetNextClipMSListID", l_NextValueParam) == TorvoLinReturnCode.General.Default.OK)
                {
                    return Convert.ToInt32(l_NextValueParam.Value);
                }
            }
            catch (Exception l_Ex)
            {
                TorbetorLog.Log.AddException(CSourceControler.m_LogType, l_Ex);
            }
            finally
            {
                try
                {
                    if (ll_Db != null)
                    {
                        ll_Db.Destroy();
                    }
                }
                catch (Exception l_Ex)
                {
                    TorbetorLog.Log.AddException(m_LogType, l_Ex);
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the Users ID whose Login equals _userLogin, or 0 when there is none, the query
        /// fails or an exception occurs. Every row is read, so if several rows share the login the
        /// last non-null ID wins.
        /// </summary>
        public int GetUserId(string _userLogin)
        {
            CIpRemoteDb.CIpRemoteDb l_IpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader l_UsersDataReader = null;
            int l_UserId = 0;
            try
            {
                l_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetUserId", m_LogType);
                string l_SelectQuery = "Select ID from Users where Login = @1";
                // The reader is left open on this path and closed in finally.
                if ((l_IpRemoteDb.Select(ref l_UsersDataReader, l_SelectQuery, _userLogin) == TorvoLinReturnCode.General.Default.OK) && l_UsersDataReader != null)
                {
                    while (l_UsersDataReader.Read())
                    {
                        if (l_UsersDataReader.IsDBNull(0) == false)
                        {
                            l_UserId = l_UsersDataReader.GetInt32(0);
                        }
                    }
                }
            }
            catch (Exception l_Ex)
            {
                TorbetorLog.Log.AddException(m_LogType, l_Ex);
            }
            finally
            {
                try
                {
                    if (l_UsersDataReader != null)
                    {
                        l_UsersDataReader.Close();
                        l_UsersDataReader = null;
                    }
                    if (l_IpRemoteDb != null)
                    {
                        l_IpRemoteDb.Destroy();
                        l_IpRemoteDb = null;
                    }
                }
                catch (Exception l_Ex)
                {
                    TorbetorLog.Log.AddException(m_LogType, l_Ex);
                }
            }
            return l_UserId;
        }
        private static object s_LockObj = new object();
    }
}
