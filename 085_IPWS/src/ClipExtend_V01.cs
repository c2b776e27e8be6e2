/*
 * Builds SQL SELECT text for clip lookups and fills clip objects from the rows that come back, as
 * extension methods on a short clip type (wsClip_V01) and a detailed clip type
 * (wsClipDetails_V01). Each GetRequest overload produces query text whose column aliases match the
 * names that the matching LoadFromDataReader overload switches on, so the two must change
 * together. The detailed loader decodes stored timecodes using a video format group taken from the
 * same row. It then runs follow-up queries for profile metadata, bin membership and positioned
 * keywords, keyed by the asset's integer ID. Every method catches its own exceptions and logs
 * them, so callers get an empty string or a partly filled object instead of an exception.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace IPWS
{
    /// <summary>
    /// Holds only stateless extension methods; the one shared value is the log type used by all of
    /// them.
    /// </summary>
    public static class ClipExtend_V01
    {
        /// <summary>
        /// Passed to every Log.CLog.Log.AddException call here and to the CIpRemoteDb constructor,
        /// so all logging from this class uses one type.
        /// </summary>
        static private int m_LogType = 166;

        #region Load wsClip_V01 smaller results
        /// <summary>
        /// Returns the list query for short clip results; the instance argument only selects this
        /// overload, and the text depends on _RightClause alone, which is inserted verbatim as a
        /// further SQL condition and must be a complete boolean expression.
        /// </summary>
        public static string GetRequest(this IPWSInterface.Clip.wsClip_V01 _wsClip_V01, String _RightClause)
        {
            string strReturn = string.Empty;

            try
            {
                // The outer parentheses group the two ways a row qualifies, online or type 2 with
                // status below 128, so the appended right clause restricts both; for example, an
                // offline type 2 item with status 127 passes this part and one with status 128
                // does not.
                strReturn =
                "SELECT " +
                "AssetItem.Guid AS ID, " +
                "Asset.Guid AS AssetGuid, " +
                "AssetItem.Name, " +
                "AssetItem.LsmSerialNum, " +
                "AssetItem.DisplayLsmKey AS LsmID, " +
                "AssetItem.ClipLouthID AS UmID, " +
                "AssetItem.VarID, " +
                "AssetItem.ClipMaterialID AS MaterialID " +
                "FROM AssetItem " +
                "JOIN Asset ON Asset.ID = AssetItem.AssetID " +
                "WHERE " +
                "(AssetItem.Online = 1 " +
                "OR (AssetItem.Type = 2 " +
                "AND AssetItem.Status < 128))" +
                "AND " +
                _RightClause +
                " ORDER BY AssetItem.SortLsmKey1;";
            }
            catch (Exception e)
            {
                // On any exception the method still returns, giving the empty string it started
                // with, so callers must treat an empty result as failure.
                Log.CLog.Log.AddException(m_LogType, e);
            }

            // Rows come back sorted by AssetItem.SortLsmKey1, so callers reading them in order get
            // that ordering.
            return strReturn;
        }

        /// <summary>
        /// Builds a single-clip query by asset item Guid with the same aliases as GetRequest, so
        /// the same LoadFromDataReader overload can read its row; unlike GetRequest it applies no
        /// online or status filter, no right clause and no ordering.
        /// </summary>
        public static string GetRequestOnAir(this IPWSInterface.Clip.wsClip_V01 _wsClip_V01, Guid _AssetItemGuid)
        {
            string request = string.Empty;
            try
            {
                // Guid.ToString() with no format gives the hyphenated 36-character form, which is
                // quoted here as a string literal for comparison with AssetItem.Guid.
                request = "SELECT " +
                    "AssetItem.Guid AS ID, " +
                    "Asset.Guid AS AssetGuid, " +
                    "AssetItem.Name, " +
                    "AssetItem.LsmSerialNum, " +
                    "AssetItem.DisplayLsmKey AS LsmID, " +
                    "AssetItem.ClipLouthID AS UmID, " +
                    "AssetItem.VarID, " +
                    "AssetItem.ClipMaterialID AS MaterialID " +
                    "FROM AssetItem " +
                    "JOIN Asset ON Asset.ID = AssetItem.AssetID " +
                    "WHERE " +
                    "AssetItem.Guid = '" + _AssetItemGuid.ToString() + "'" + " ";
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            // The empty string from the start is returned if building the text threw.
            return request;
        }

        /// <summary>
        /// Copies the current row of an already positioned reader into the clip, matching each
        /// column by name rather than position, so column order in the query does not matter here;
        /// the caller must call Read first.
        /// </summary>
        public static void LoadFromDataReader(this IPWSInterface.Clip.wsClip_V01 _wsClip_V01, SqlDataReader _Reader)
        {
            try
            {
                // Every column of the row is visited once; a column name that appears twice would
                // be applied twice, the later value winning.
                for (Int32 i = 0; i < _Reader.FieldCount; ++i)
                {
                    // NULL columns are skipped, leaving the matching property at whatever value
                    // the clip already held.
                    if (!_Reader.IsDBNull(i))
                    {
                        // Matching is on the exact alias text and is case-sensitive, so a renamed
                        // alias in the query falls to the default branch and is silently ignored.
                        switch (_Reader.GetName(i))
                        {
                            case "ID":
                                // Both ID and AssetGuid must be uniqueidentifier columns; GetGuid
                                // throws on any other type.
                                _wsClip_V01.ID = _Reader.GetGuid(i);
                                break;
                            case "AssetGuid":
                                _wsClip_V01.AssetID = _Reader.GetGuid(i);
                                break;
                            case "Name":
                                _wsClip_V01.Name = _Reader.GetString(i);
                                break;
                            case "LsmSerialNum":
                                // GetInt32 requires an int column; a different SQL type throws
                                // InvalidCastException, which ends the loop at this column.
                                _wsClip_V01.LsmSerialNum = _Reader.GetInt32(i);
                                break;
                            case "LsmID":
                                _wsClip_V01.LsmID = _Reader.GetString(i);
                                break;
                            case "UmID":
                                _wsClip_V01.UmID = _Reader.GetString(i);
                                break;
                            case "VarID":
                                _wsClip_V01.VarID = _Reader.GetString(i);
                                break;
                            case "MaterialID":
                                _wsClip_V01.MaterialID = _Reader.GetString(i);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Properties filled before the failing column keep their values and later columns
                // are not read, so the clip can be left partly loaded.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion
        
        #region Load wsClipDetails_V01 complete results
        /// <summary>
        /// Returns the full-detail query for one asset item, identified by _GuidID and also subject
        /// to the same online/status filter and right clause as the short list query; the inner
        /// joins on Storage and MediaItem drop any item lacking either.
        /// </summary>
        public static string GetRequest(this IPWSInterface.Clip.wsClipDetails_V01 _wsClipDetails_V01, Guid _GuidID, String _RightClause)
        {
            string strReturn = string.Empty;

            try
            {
                // IpdVideoFormat appears before every timecode column in this list, and the detail
                // loader relies on that, since it decodes timecodes with the format group read
                // earlier in the same row.
                strReturn = 
                "SELECT " +
                "Asset.ID, " +
                "AssetItem.Guid, " +
                "Asset.Guid AS AssetGuid, " +
                "AssetItem.Name, " +
                "AssetItem.LsmSerialNum, " +
                "AssetItem.DisplayLsmKey AS LsmID, " +
                "AssetItem.IpdVideoFormat, " +
                "AssetItem.ClipLouthID AS UmID, " +
                "AssetItem.VarID, " +
                "AssetItem.ClipMaterialID AS MaterialID, " +
                "AssetItem.Type, " +
                "AssetItem.CameraPref, " +
                "AssetItem.ProtectedStatus, " +
                "Asset.TCIn, " +
                "Asset.TCOut, " +
                "Asset.TCDuration, " +
                "Asset.LimitIn, " +
                "Asset.LimitOut, " +
                "Asset.LimitDuration, " +
                "Asset.CreationDate, " +
                "AssetItem.AssetItemTodTCIn, " +
                "AssetItem.AssetItemTodTCOut, " +
                "AssetItem.AssetItemTodLimitIn, " +
                "AssetItem.AssetItemTodLimitOut, " +
                "AssetItem.AssetItemTodLimitOut, " +
                "AssetItem.AssetItemUserTCIn, " +
                "AssetItem.AssetItemUserTCOut, " +
                "AssetItem.AssetItemUserLimitIn, " +
                "AssetItem.AssetItemUserLimitOut, " +
                "Asset.InterestLevel, " +
                "Asset.GangGuid, " +
                "AssetItem.Mode, " +
                "Asset.TapeID, " +
                "AssetItem.SourceName, " +
                "AssetItem.NbChannelAV, " +
                "Storage.Name AS StorageName, " +
                "MediaItem.FullPath, " +
                "MediaItem.FileName, " +
                "[dbo].[GetAssetItemOwner](AssetItem.ID) AS Owner, " +
                "AssetItem.AspectRatio, " +
                "AssetItem.VideoCompressionType, " +
                "AssetItem.VideoCompressionRate, " +
                "AssetItem.AudioType, " +
                "AssetItem.VBI, " +
                "AssetItem.PurgeDate, " +
                "AssetItem.IsMaster, " +
                "AssetItem.CreatedForTimeLine, " +
                "AssetItem.VideoFormat, " +
                "Asset.ProfileID " +
                "FROM AssetItem " +
                "LEFT JOIN TargetHistoryJob ON TargetHistoryJob.TargetID = AssetItem.AssetID " +
                "JOIN Asset ON Asset.ID = AssetItem.AssetID " +
                "JOIN Storage ON AssetItem.StorageID = Storage.ID " +
                "JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID " + 
                "WHERE " +
                "(AssetItem.Online = 1 " +
                "OR (AssetItem.Type = 2 " +
                "AND AssetItem.Status < 128)) " +
                "AND " +
                _RightClause +
                " AND AssetItem.Guid = '" + _GuidID.ToString() + "'";
            }
            catch (Exception e)
            {
                // On failure the empty string is returned, as in the short-list overload.
                Log.CLog.Log.AddException(m_LogType, e);
            }

            return strReturn;
        }
        
        /// <summary>
        /// Fills the detailed clip from the current row, then uses the integer asset ID and profile
        /// ID from that row to load metadata values, bins and keywords through further database
        /// calls, closing its own readers and connection object on every path.
        /// </summary>
        public static void LoadFromDataReader(this IPWSInterface.Clip.wsClipDetails_V01 _wsClipDetails_V01, SqlDataReader _Reader)
        {
            // Int32.MinValue marks "not read"; a missing or NULL ProfileID skips the metadata
            // step, while a missing ID still lets the bin and keyword queries run with
            // Int32.MinValue as the key.
            int ID = Int32.MinValue;
            int ProfileID = Int32.MinValue;
            string strQuery = String.Empty;
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            MetadataII.MetadataController MD = null;
            SqlDataReader reader = null;
            // Starts as the SD group, so any timecode column read before IpdVideoFormat, or in a
            // row where that column is NULL, is decoded as SD.
            RenlaNix.CIPRemoteConstants.LSM_Video videoFormat = RenlaNix.CIPRemoteConstants.LSM_Video.SD_4_3;

            try
            {
                // Columns are handled in the order the reader returns them, which is what lets
                // IpdVideoFormat change videoFormat before the timecode columns are reached.
                for (Int32 i = 0; i < _Reader.FieldCount; ++i)
                {
                    if (!_Reader.IsDBNull(i))
                    {
                        switch (_Reader.GetName(i))
                        {
                            case "AspectRatio":
                                // The column is read as int and narrowed to byte before the enum
                                // cast; in the default unchecked context only the low byte
                                // survives.
                                _wsClipDetails_V01.AspectRatio = IPWSInterface.Clip.ClipCorrespondence.GetCorrespondenceClipAspectRatio((CodecManager.IpDirectorAspectRatio)((byte)_Reader.GetInt32(i)));
                                break;
                            case "AssetItemTodLimitIn":
                                // Every timecode column follows this pattern: the raw value is
                                // turned into text and parsed as UInt64, so any integral column
                                // type works, while a negative or non-numeric value throws and
                                // ends the loop.
                                string LTCLimitIn = _Reader.GetValue(i).ToString();
                                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode ltcLimitInTc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(videoFormat);
                                ltcLimitInTc.FromDB(Convert.ToUInt64(LTCLimitIn));
                                _wsClipDetails_V01.LTCLimitIn = ltcLimitInTc.ToString();
                                // The date field is built from the decoded timecode's Year, Month
                                // and Day, so its time part is midnight; a year outside 1 to 9999
                                // or an invalid month or day makes the DateTime constructor throw,
                                // and the rest of the row is skipped.
                                _wsClipDetails_V01.LTCLimitInDate = new DateTime(ltcLimitInTc.Year, ltcLimitInTc.Month, ltcLimitInTc.Day);
                                break;
                            case "AssetItemTodLimitOut":
                                string LTCLimitOut = _Reader.GetValue(i).ToString();
                                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode ltcLimitOutTc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(videoFormat);
                                ltcLimitOutTc.FromDB(Convert.ToUInt64(LTCLimitOut));
                                _wsClipDetails_V01.LTCLimitOut = ltcLimitOutTc.ToString();
                                _wsClipDetails_V01.LTCLimitOutDate = new DateTime(ltcLimitOutTc.Year, ltcLimitOutTc.Month, ltcLimitOutTc.Day);
                                break;
                            case "AssetItemTodTCIn":
                                string LTCIn = _Reader.GetValue(i).ToString();
                                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode ltcInTc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(videoFormat);
                                ltcInTc.FromDB(Convert.ToUInt64(LTCIn));
                                _wsClipDetails_V01.LTCIn = ltcInTc.ToString();
                                _wsClipDetails_V01.LTCInDate = new DateTime(ltcInTc.Year, ltcInTc.Month, ltcInTc.Day);
                                break;
                            case "AssetItemTodTCOut":
                                string LTCOut = _Reader.GetValue(i).ToString();
                                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode ltcOutTc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(videoFormat);
                                ltcOutTc.FromDB(Convert.ToUInt64(LTCOut));
                                _wsClipDetails_V01.LTCOut = ltcOutTc.ToString();
                                _wsClipDetails_V01.LTCOutDate = new DateTime(ltcOutTc.Year, ltcOutTc.Month, ltcOutTc.Day);
                                break;
                            case "AssetItemUserLimitIn":
                                string ULimitIn = _Reader.GetValue(i).ToString();
                                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode userLimitInTc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(videoFormat);
                                userLimitInTc.FromDB(Convert.ToUInt64(ULimitIn));
                                _wsClipDetails_V01.UserLimitIn = userLimitInTc.ToString();
                                _wsClipDetails_V01.UserLimitInDate = new DateTime(userLimitInTc.Year, userLimitInTc.Month, userLimitInTc.Day);
                                break;
                            case "AssetItemUserLimitOut":
                                string ULimitOut = _Reader.GetValue(i).ToString();
                                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode userLimitOutTc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(videoFormat);
                                userLimitOutTc.FromDB(Convert.ToUInt64(ULimitOut));
                                _wsClipDetails_V01.UserLimitOut = userLimitOutTc.ToString();
                                _wsClipDetails_V01.UserLimitOutDate = new DateTime(userLimitOutTc.Year, userLimitOutTc.Month, userLimitOutTc.Day);
                                break;
                            case "AssetItemUserTCIn":
                                string UTCIn = _Reader.GetValue(i).ToString();
                                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode userTcInTc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(videoFormat);
                                userTcInTc.FromDB(Convert.ToUInt64(UTCIn));
                                _wsClipDetails_V01.UserTCIn = userTcInTc.ToString();
                                _wsClipDetails_V01.UserTCInDate = new DateTime(userTcInTc.Year, userTcInTc.Month, userTcInTc.Day);
                                break;
                            case "AssetItemUserTCOut":
                                string UTCOut = _Reader.GetValue(i).ToString();
                                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode userTcOutTc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(videoFormat);
                                userTcOutTc.FromDB(Convert.ToUInt64(UTCOut));
                                _wsClipDetails_V01.UserTCOut = userTcOutTc.ToString();
                                _wsClipDetails_V01.UserTCOutDate = new DateTime(userTcOutTc.Year, userTcOutTc.Month, userTcOutTc.Day);
                                break;
                            case "AssetGuid":
                                _wsClipDetails_V01.AssetID = _Reader.GetGuid(i);
                                break;
                            case "AudioType":
                                // GetByte requires a tinyint column; the byte is cast to the codec
                                // audio type and mapped to the client enum.
                                _wsClipDetails_V01.AudioType = IPWSInterface.Clip.ClipCorrespondence.GetCorrespondenceClipAudioType((CodecManager.IpDirectorAudioType)_Reader.GetByte(i));
                                break;
                            case "CameraPref":
                                _wsClipDetails_V01.CameraPref = _Reader.GetByte(i);
                                break;
                            case "CreatedForTimeLine":
                                // A bit column becomes the text "True" or "False", so only a true
                                // bit sets CreatedInIPEdit; any other text, after trimming, gives
                                // false.
                                string cFTimeLine = _Reader.GetValue(i).ToString().Trim();

                                if (cFTimeLine == "True")
                                {
                                    _wsClipDetails_V01.CreatedInIPEdit = true;
                                }
                                else
                                {
                                    _wsClipDetails_V01.CreatedInIPEdit = false;
                                }
                                break;
                            case "CreationDate":
                                _wsClipDetails_V01.CreationDate = _Reader.GetDateTime(i);
                                break;
                            case "FileName":
                                _wsClipDetails_V01.FileName = _Reader.GetString(i);
                                break;
                            case "FullPath":
                                _wsClipDetails_V01.FullFilePath = _Reader.GetString(i);
                                break;
                            case "GangGuid":
                                _wsClipDetails_V01.GangID = _Reader.GetGuid(i);
                                break;
                            case "Guid":
                                // The clip's ID property takes the asset item Guid, whereas the
                                // column aliased ID below is the integer Asset.ID kept only in a
                                // local.
                                _wsClipDetails_V01.ID = _Reader.GetGuid(i);
                                break;
                            case "ID":
                                // This integer key is reused after the loop for metadata values,
                                // bin membership and keywords.
                                ID = _Reader.GetInt32(i);
                                break;
                            case "InterestLevel":
                                _wsClipDetails_V01.Level = _Reader.GetByte(i);
                                break;
                            case "IpdVideoFormat":
                                // The client format is stored first and the switch below reads it
                                // back, so the decoding group always agrees with the reported
                                // format.
                                _wsClipDetails_V01.VideoFormat = IPWSInterface.Clip.ClipCorrespondence.GetCorrespondenceClipVideoFormat((CodecManager.IpDirectorVideoFormat)_Reader.GetInt32(i));
                                // The wire format is collapsed into one of two groups: SD and
                                // 1080. The group is all the timecode decoding uses. A format
                                // outside these groups leaves videoFormat at its previous value.
                                switch (_wsClipDetails_V01.VideoFormat)
                                {
                                    case IPWSInterface.Clip.wsClipVideoFormat_V01.PAL_SD_625i:
                                    case IPWSInterface.Clip.wsClipVideoFormat_V01.NTSC_No_Drop_Frame_SD_525i:
                                    case IPWSInterface.Clip.wsClipVideoFormat_V01.NTSC_Drop_Frame_SD_525i:
                                        videoFormat = RenlaNix.CIPRemoteConstants.LSM_Video.SD_4_3;
                                        break;

                                    case IPWSInterface.Clip.wsClipVideoFormat_V01.PAL_HD_1080i:
                                    case IPWSInterface.Clip.wsClipVideoFormat_V01.NTSC_No_Drop_Frame_HD_1080i:
                                    case IPWSInterface.Clip.wsClipVideoFormat_V01.NTSC_Drop_Frame_HD_1080i:
                                    case IPWSInterface.Clip.wsClipVideoFormat_V01.PAL_HD_1080p:
                                    case IPWSInterface.Clip.wsClipVideoFormat_V01.NTSC_No_Drop_Frame_HD_1080p:
                                    case IPWSInterface.Clip.wsClipVideoFormat_V01.NTSC_Drop_Frame_HD_1080p:
                                        videoFormat = RenlaNix.CIPRemoteConstants.LSM_Video.HD_1080;
                                        break;
                                }
                                break;
                            case "IsMaster":
                                byte Master = _Reader.GetByte(i);
                                // Only the stored value 2 marks a master asset; every other byte
                                // value, including 0 and 1, gives false.
                                if (Master == 2)
                                {
                                    _wsClipDetails_V01.MasterAsset = true;
                                }
                                else
                                {
                                    _wsClipDetails_V01.MasterAsset = false;
                                }
                                break;
                            case "LimitDuration":
                                string limitDur = _Reader.GetValue(i).ToString();
                                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode limitDurationTc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(videoFormat);
                                // Durations use SetIRQ with a UInt32 instead of FromDB, so a
                                // stored value above UInt32.MaxValue throws OverflowException
                                // here.
                                limitDurationTc.SetIRQ(Convert.ToUInt32(limitDur));
                                // When the decoded duration equals TimeCode.Empty the
                                // LimitDuration property is left untouched rather than set to an
                                // empty timecode string.
                                if (limitDurationTc != TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty)
                                {
                                    _wsClipDetails_V01.LimitDuration = limitDurationTc.ToString();
                                }
                                break;
                            case "LimitIn":
                                string limitIn = _Reader.GetValue(i).ToString();
                                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode limitInTc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(videoFormat);
                                // Limits are decoded like the LTC and user timecodes above, with
                                // the date part taken from the same decoded value.
                                limitInTc.FromDB(Convert.ToUInt64(limitIn));
                                _wsClipDetails_V01.LimitIn = limitInTc.ToString();
                                _wsClipDetails_V01.LimitInDate = new DateTime(limitInTc.Year, limitInTc.Month, limitInTc.Day);
                                break;
                            case "LimitOut":
                                string limitOut = _Reader.GetValue(i).ToString();
                                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode limitOutTc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(videoFormat);
                                limitOutTc.FromDB(Convert.ToUInt64(limitOut));
                                _wsClipDetails_V01.LimitOut = limitOutTc.ToString();
                                _wsClipDetails_V01.LimitOutDate = new DateTime(limitOutTc.Year, limitOutTc.Month, limitOutTc.Day);
                                break;
                            case "LsmID":
                                _wsClipDetails_V01.LsmID = _Reader.GetString(i);
                                break;
                            case "LsmSerialNum":
                                _wsClipDetails_V01.LsmSerialNum = _Reader.GetInt32(i);
                                break;
                            case "MaterialID":
                                _wsClipDetails_V01.MaterialID = _Reader.GetString(i);
                                break;
                            case "Mode":
                                // The stored byte is cast to the remote Mode enum and then mapped
                                // to the client video mode.
                                _wsClipDetails_V01.Mode = IPWSInterface.Clip.ClipCorrespondence.GetCorrespondenceClipVideoMode((RenlaNix.CIPRemoteConstants.Mode)_Reader.GetByte(i));
                                break;
                            case "Name":
                                _wsClipDetails_V01.Name = _Reader.GetString(i);
                                break;
                            case "NbChannelAV":
                                // The value is compared as text. 2 maps to SLSM50, 3 to SLSM33, and
                                // anything else to Normal.
                                _wsClipDetails_V01.SLSMType = IPWSInterface.Clip.wsClipSLSMType_V01.Undefined;
                                string nbAVChannelsForClip = _Reader.GetValue(i).ToString();
                                if (nbAVChannelsForClip == "2") 
                                {
                                    _wsClipDetails_V01.SLSMType = IPWSInterface.Clip.wsClipSLSMType_V01.SLSM50;
                                }
                                else if (nbAVChannelsForClip == "3")
                                {
                                    _wsClipDetails_V01.SLSMType = IPWSInterface.Clip.wsClipSLSMType_V01.SLSM33;
                                }
                                else
                                {
                                    _wsClipDetails_V01.SLSMType = IPWSInterface.Clip.wsClipSLSMType_V01.Normal;
                                }
                                break;
                            case "Owner":
                                _wsClipDetails_V01.Owner = _Reader.GetString(i);
                                break;
                            case "ProfileID":
                                ProfileID = _Reader.GetInt32(i);
                                break;
                            case "ProtectedStatus":
                                // ProtectedStatus must be a smallint column because it is read
                                // with GetInt16.
                                _wsClipDetails_V01.Protected = IPWSInterface.Clip.ClipCorrespondence.GetCorrespondenceClipProtectedStatus((RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus)_Reader.GetInt16(i));
                                break;
                            case "PurgeDate":
                                _wsClipDetails_V01.PurgeDate = _Reader.GetDateTime(i);
                                break;
                            case "SourceName":
                                _wsClipDetails_V01.SourceName = _Reader.GetString(i);
                                break;
                            case "StorageName":
                                _wsClipDetails_V01.StorageName = _Reader.GetString(i);
                                break;
                            case "TapeID":
                                _wsClipDetails_V01.TapeID = _Reader.GetString(i);
                                break;
                            case "TCDuration":
                                string dur = _Reader.GetValue(i).ToString();
                                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(videoFormat);
                                // Duration follows the same rule as LimitDuration: decoded with
                                // SetIRQ and only stored when it is not TimeCode.Empty.
                                tc.SetIRQ(Convert.ToUInt32(dur));
                                if (tc != TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty)
                                {
                                    _wsClipDetails_V01.Duration = tc.ToString();
                                }
                                break;
                            case "TCIn":
                                string tcIn = _Reader.GetValue(i).ToString();
                                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tc1a = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(videoFormat);
                                // FromDB gets the full 64-bit stored value; the resulting TCInDate
                                // is built from the decoded year, month and day as for the other
                                // timecodes.
                                tc1a.FromDB(Convert.ToUInt64(tcIn));
                                _wsClipDetails_V01.TCIn = tc1a.ToString();
                                _wsClipDetails_V01.TCInDate = new DateTime(tc1a.Year, tc1a.Month, tc1a.Day);
                                break;
                            case "TCOut":
                                string tcOut = _Reader.GetValue(i).ToString();
                                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tc2a = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(videoFormat);
                                tc2a.FromDB(Convert.ToUInt64(tcOut));
                                _wsClipDetails_V01.TCOut = tc2a.ToString();
                                _wsClipDetails_V01.TCOutDate = new DateTime(tc2a.Year, tc2a.Month, tc2a.Day);
                                break;
                            case "Type":
                                _wsClipDetails_V01.Type = IPWSInterface.Clip.ClipCorrespondence.GetCorrespondenceClipType((RenlaNix.CIPRemoteConstants.AssetItemType)_Reader.GetByte(i));
                                break;
                            case "UmID":
                                _wsClipDetails_V01.UmID = _Reader.GetString(i);
                                break;
                            case "VarID":
                                _wsClipDetails_V01.VarID = _Reader.GetString(i);
                                break;
                            case "VBI":
                                _wsClipDetails_V01.VBI = false;
                                // Any byte other than 49, including 0, leaves VBI false because it
                                // is reset just before the test.
                                if (_Reader.GetByte(i) == 49) //49 = on
                                {
                                    _wsClipDetails_V01.VBI = true;
                                }
                                break;
                            case "VideoCompressionRate":
                                Int16 videoBitRate = _Reader.GetInt16(i);
                                // A rate of 0 yields the localized "not available" text; any other
                                // value, for example 50, yields "50" plus a space and the
                                // localized unit text.
                                if (videoBitRate == 0)
                                {
                                    _wsClipDetails_V01.VideoBitrate = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                }
                                else
                                {
                                    _wsClipDetails_V01.VideoBitrate = videoBitRate.ToString() + " " + JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MB_SEC");
                                }                                
                                break;
                            case "VideoCompressionType":
                                // The byte is cast to the codec video type and mapped to the
                                // client codec enum.
                                _wsClipDetails_V01.VideoCodec = IPWSInterface.Clip.ClipCorrespondence.GetCorrespondenceClipVideoCodec((CodecManager.IpDirectorVideoCodec)_Reader.GetByte(i));
                                break;
                            default:
                                break;
                        }
                    }
                }

                //Get metadata info
                if (ProfileID != Int32.MinValue)
                {
                    // Runs only when the row carried a ProfileID; the profile is loaded first and
                    // the values are then loaded for the integer asset ID from the row.
                    MD = new MetadataII.MetadataController();
                    MD.LoadProfile(ProfileID, RenlaNix.CIPRemoteConstants.ProfileType.Clip);
                    MD.LoadValues(ID);

                    // Metadata is replaced with a new object, so any earlier metadata on the clip
                    // is discarded.
                    _wsClipDetails_V01.Metadata = new IPWSInterface.Metadata.wsMetadataObjectValues_V01();
                    _wsClipDetails_V01.Metadata.ProfileID = MD.CurrentProfile.Guid.Value;
                    _wsClipDetails_V01.Metadata.ListUserFieldValue = new List<IPWSInterface.Metadata.wsMetadataUserFieldValue_V01>();

                    IPWSInterface.Metadata.wsMetadataUserFieldValue_V01 UFEntry = null;
                    // One entry is added per user field of the loaded profile, in the controller's
                    // list order, each carrying the field name as header and its stored value.
                    for (int i = 0; i < MD.ListUFs.Count; ++i)
                    {
                        UFEntry = new IPWSInterface.Metadata.wsMetadataUserFieldValue_V01();
                        UFEntry.Header = MD.ListUFs[i].UFProfileDefinition.FieldName.Value;
                        UFEntry.Value = MD.ListUFs[i].Value.Value;

                        switch (MD.ListUFs[i].UFProfileDefinition.FieldType.Value)
                        {
                            // Checkbox fields are reported to clients as Text, not as a separate
                            // type.
                            case RenlaNix.CIPRemoteConstants.UFType.Check:
                                UFEntry.Type = IPWSInterface.Metadata.wsMetadataUserFieldType_V01.Text;
                                break;
                            case RenlaNix.CIPRemoteConstants.UFType.Float:
                                UFEntry.Type = IPWSInterface.Metadata.wsMetadataUserFieldType_V01.Number;
                                break;
                            // Int fields are reported with the Number type, like Float.
                            case RenlaNix.CIPRemoteConstants.UFType.Int:
                                UFEntry.Type = IPWSInterface.Metadata.wsMetadataUserFieldType_V01.Number;
                                break;
                            case RenlaNix.CIPRemoteConstants.UFType.List:
                                UFEntry.Type = IPWSInterface.Metadata.wsMetadataUserFieldType_V01.Combo;
                                break;
                            case RenlaNix.CIPRemoteConstants.UFType.Text:
                                UFEntry.Type = IPWSInterface.Metadata.wsMetadataUserFieldType_V01.Text;
                                break;
                            case RenlaNix.CIPRemoteConstants.UFType.Time:
                                UFEntry.Type = IPWSInterface.Metadata.wsMetadataUserFieldType_V01.Tc;
                                break;
                            // Field types not listed here are sent as None rather than
                            // rejected.
                            default:
                                UFEntry.Type = IPWSInterface.Metadata.wsMetadataUserFieldType_V01.None;
                                break;
                        }

                        _wsClipDetails_V01.Metadata.ListUserFieldValue.Add(UFEntry);
                    }
                }

                //Get bin info
                ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("My Function Name", m_LogType);
                // Selects every bin that holds this asset item, with its parent bin Guid through a
                // self-join; the LEFT JOIN keeps root bins, whose ParentGuid is NULL.
                strQuery = "SELECT Bin.*, ParentBin.Guid AS ParentGuid FROM Bin LEFT JOIN Bin AS ParentBin ON ParentBin.ID = Bin.NParentID WHERE Bin.ID IN (SELECT BinID FROM BinElem WHERE ElemID = @1 AND ElemType = @2)";
                // ID and the AssetItem element type are passed with the query for @1 and @2;
                // InBins is only created when the select reports OK, so on failure it keeps its
                // previous value.
                if (ipRemoteDB.Select(ref reader, strQuery, ID, RenlaNix.CIPRemoteConstants.BinElemType.AssetItem) == TorvoLinReturnCode.General.Default.OK)
                {
                    IPWSInterface.Bin.wsBin_V01 wsB = null;
                    _wsClipDetails_V01.InBins = new List<IPWSInterface.Bin.wsBin_V01>();
                    // Each row becomes a new wsBin_V01 filled by its own LoadFromReader, added in
                    // reader order.
                    while (reader.Read())
                    {
                        wsB = new IPWSInterface.Bin.wsBin_V01();
                        wsB.LoadFromReader(reader);
                        _wsClipDetails_V01.InBins.Add(wsB);
                    }
                }
                // The same reader variable is reused by the keyword query below, so this reader is
                // closed, disposed and cleared first.
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                    reader = null;
                }

                // Get linked keywords
                strQuery = "SELECT AssetKeyword.Position, Value, Type FROM AssetKeyword LEFT JOIN Keyword ON Keyword.ID = AssetKeyword.KeywordID WHERE AssetKeyword.AssetID = @1 AND AssetKeyword.Position IS NOT NULL";
                // Positioned keywords of the asset are fetched; the WHERE clause excludes NULL
                // positions, which is why column 0 can be read with GetInt32 without a NULL check.
                if (ipRemoteDB.Select(ref reader, strQuery, ID) == TorvoLinReturnCode.General.Default.OK)
                {
                    IPWSInterface.Keyword.wsKeyword_V01 keyword = null;
                    int position = Int32.MinValue;

                    while (reader.Read())
                    {
                        keyword = null;
                        // Columns are read by ordinal: 0 is Position, 1 is the keyword Value and 2
                        // its Type.
                        position = reader.GetInt32(0);
                        // With the LEFT JOIN, an AssetKeyword row with no matching Keyword gives
                        // NULL Value and Type; such rows produce no keyword and are skipped.
                        if (!reader.IsDBNull(1) && !reader.IsDBNull(2))
                        {
                            keyword = new IPWSInterface.Keyword.wsKeyword_V01();
                            keyword.Value = reader.GetString(1);
                            keyword.Type = IPWSInterface.Keyword.KeywordCorrespondence.GetCorrespondenceKeywordType((RenlaNix.CIPRemoteConstants.KeywordType)reader.GetByte(2));
                        }

                        if (keyword != null)
                        {
                            // Only positions 1 to 5 fill the five keyword slots; other positions
                            // are ignored, and a later row with a repeated position overwrites the
                            // earlier one.
                            switch (position)
                            {
                                case 1:
                                    _wsClipDetails_V01.KW.KWID1 = keyword;
                                    break;

                                case 2:
                                    _wsClipDetails_V01.KW.KWID2 = keyword;
                                    break;

                                case 3:
                                    _wsClipDetails_V01.KW.KWID3 = keyword;
                                    break;

                                case 4:
                                    _wsClipDetails_V01.KW.KWID4 = keyword;
                                    break;

                                case 5:
                                    _wsClipDetails_V01.KW.KWID5 = keyword;
                                    break;
                            }
                        }
                    }
                }
                // Closed here on the normal path so the finally block only has work to do when an
                // exception interrupted the queries.
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                    reader = null;
                }
            }
            catch (Exception e)
            {
                // Any failure, in the row loop or the follow-up queries, is logged and the clip
                // keeps whatever was filled so far.
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup runs on every path and has its own catch, so a failing Close or Destroy
                // is logged instead of escaping the method.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        // The connection object created for the bin and keyword queries is
                        // destroyed and cleared here, including after an exception.
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        #endregion
    }
}
