/*
 * Converts timeline data into web service objects, either from in-memory Timeline objects or from
 * the current row of a SqlDataReader, through extension methods on wsTimeline_V01, its list and
 * wsTimelineDetails_V01. The list loader builds one web object per source item with the
 * single-object loader. The details loader reads the row twice: first only to settle the video
 * format, then to map columns. It then queries the bins that contain the timeline, its metadata
 * profile values and its keywords, all keyed by the row's database ID. Most errors are caught and
 * logged under m_LogType rather than rethrown, so callers can receive partly filled objects.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using static RenlaNix.CIPRemoteConstants;

using IpdDataObject;
using CIpRemoteDb;
using MetadataII;
using CAVSP;
using StatusPollingII;
using JallaDex;
using IPWSInterface.Timeline;
using IPWSInterface.Bin;

using Log;

namespace IPWS
{
    /// <summary>
    /// Static holder for the extension methods; it has no state except the shared log category
    /// m_LogType.
    /// </summary>
    public static class TimelineExtend
    {

        /// <summary>
        /// Updates the fields of the webservice Timeline object using the fields of the IPremote Timeline object
        /// </summary>
        /// <param name="_wsTimeline_V01"></param>
        /// <param name="_Timeline"></param>
        public static void LoadFromTimeline(this wsTimeline_V01 _wsTimeline_V01, Timeline _Timeline)
        {
            // An exception after some fields are copied leaves those fields set on the target; it
            // is logged, not rethrown.
            try
            {
                // A null source leaves the target unchanged rather than clearing it.
                if (_Timeline != null)
                {
                    // Each field is copied only when the source value is not null, so a field null
                    // in the source keeps whatever the target already held.
                    if( !_Timeline.Guid.IsNull)
                        _wsTimeline_V01.ID = _Timeline.Guid.Value;
                    if (! _Timeline.Name.IsNull)
                        _wsTimeline_V01.Name = _Timeline.Name.Value;
                    if (!_Timeline.LsmSerialNum.IsNull)
                        _wsTimeline_V01.LsmSerialNum = _Timeline.LsmSerialNum.Value;
                    // The timeline number is stored as text on the web object, so the numeric
                    // value is converted with ToString.
                    if (!_Timeline.LsmTimeLineNum.IsNull)
                        _wsTimeline_V01.LsmTimelineNum = _Timeline.LsmTimeLineNum.Value.ToString();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Updates the fields of the webservice Timeline list using the fields of the IPREmote Timeline list
        /// </summary>
        /// <param name="_ListwsTimeline_V01"></param>
        /// <param name="_ListTimeline"></param>
        public static void LoadFromListTimeline(this List<wsTimeline_V01> _ListwsTimeline_V01, List<Timeline> _ListTimeline)
        {
            try
            {
                // A null source list adds nothing; the target list is only appended to and never
                // cleared, so existing entries stay.
                if (_ListTimeline != null)
                {
                    wsTimeline_V01 wsItem = null;
                    foreach (Timeline Item in _ListTimeline)
                    {
                        // A fresh instance per source item keeps the list entries independent of
                        // one another.
                        wsItem = new wsTimeline_V01();
                        // LoadFromTimeline catches its own exceptions, so one failing item still
                        // gets added and the loop goes on to the next.
                        wsItem.LoadFromTimeline(Item);
                        _ListwsTimeline_V01.Add(wsItem);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Updates the fields of the webservice Timeline object using the fields of the DbClient Timeline datareader
        /// </summary>
        /// <param name="_TimeLine"></param>
        /// <param name="_Reader"></param>
        public static void LoadTimeLineFromReader(this wsTimeline_V01 _TimeLine, SqlDataReader _Reader)
        {
            try
            {
                // Columns are matched by name, not position, so their order does not matter and
                // unknown columns are ignored; the reader must already be positioned on a row.
                for (int i = 0; i < _Reader.FieldCount; ++i)
                {
                    // Null columns are skipped, leaving the target's existing value for that
                    // field.
                    if (!_Reader.IsDBNull(i))
                    {
                        switch (_Reader.GetName(i))
                        {
                            case "Guid":
                                _TimeLine.ID = _Reader.GetGuid(i);
                                break;
                            case "LsmSerialNum":
                                _TimeLine.LsmSerialNum = _Reader.GetInt32(i);
                                break;
                            case "LsmTimeLineNum":
                                // The column is read as a 16-bit integer; a column of another type
                                // throws, and the catch below then skips all remaining columns.
                                _TimeLine.LsmTimelineNum = _Reader.GetInt16(i).ToString();
                                break;
                            case "Name":
                                _TimeLine.Name = _Reader.GetString(i);
                                break;
                            case "VarID":
                                _TimeLine.VarID = _Reader.GetString(i);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Updates the fields of the webservicee timeline object using the fields of the DbClient Timeline datareader
        /// </summary>
        /// <param name="_TimeLine"></param>
        /// <param name="_Reader"></param>
        public static void LoadTimeLineDetailsFromReader(this wsTimelineDetails_V01 _TimeLine, SqlDataReader _Reader)
        {
            //******
            //PERFORMANCE ISSUE
            //******
            //-I try to get the sdti Voideofmat directly from the returned results
            //if not i need to call the server thus decreasing performance
            byte SDTIVideoFormat = 0;
            // Int32.MinValue marks that no ID column was found; the bin query still runs with this
            // value.
            int TimelineId = Int32.MinValue;
            // Int32.MinValue here means no ProfileID column, and the metadata step is then
            // skipped.
            int ProfileId = Int32.MinValue;
            string Duration = string.Empty;
            string DummyString = string.Empty;
            CIpRemoteDb.CIpRemoteDb Db = null;
            MetadataController m_Controller = null;
            SqlDataReader Reader = null;
            // One slot per KWID1 to KWID5 column.
            int[] KeywordsId = new int[5];

            try
            {
                // Format 1 is the default when the row has no VideoFormat column.
                SDTIVideoFormat = 1;
                // This first pass exists because EffectiveDuration and InitialTC may come before
                // VideoFormat in column order, and both need the format before they can be
                // converted into timecodes.
                for (int i = 0; i < _Reader.FieldCount; ++i)
                {
                    if (_Reader.GetName(i) == "VideoFormat")
                    {
                        if (!_Reader.IsDBNull(i))
                        {
                            // Only the low three bits of the stored value are kept; for example a
                            // stored 0x0A gives format 2.
                            SDTIVideoFormat = Convert.ToByte(Convert.ToByte(_Reader["VideoFormat"]) & 0x7);
                        }
                        else
                        {
                            // A null VideoFormat column falls back to asking the status polling
                            // client for the current SDTI video format, which costs a server call.
                            SDTIVideoFormat = (byte)StatusPollingClient.GetSDTIDate().VideoFormat;
                        }
                    }
                }
            }
            catch
            {
                // Any failure while settling the format reverts to format 1, so the timecode
                // conversions below still get a value.
                SDTIVideoFormat = 1;
            }

            // The database object is created before the try, and the finally block below releases
            // it whatever happens afterwards.
            Db = new CIpRemoteDb.CIpRemoteDb("LoadTimeLineDetailsFromReader", m_LogType);
            try
            {
                // -1 marks a keyword slot with no column value, and it is still passed to
                // GetKeywordFromID later.
                for (int i = 0; i < 5; ++i)
                    KeywordsId[i] = -1;

                for (int i = 0; i < _Reader.FieldCount; ++i)
                {
                    if (!_Reader.IsDBNull(i))
                    {
                        switch (_Reader.GetName(i))
                        {
                            case "ID":
                                TimelineId = _Reader.GetInt32(i);
                                break;

                            case "Guid":
                                _TimeLine.ID = _Reader.GetGuid(i);
                                break;
                            case "LsmSerialNum":
                                _TimeLine.LsmSerialNum = _Reader.GetInt32(i);
                                break;
                            case "LsmTimeLineNum":
                                _TimeLine.LsmTimelineNum = _Reader.GetInt16(i).ToString();
                                break;
                            case "Name":
                                _TimeLine.Name = _Reader.GetString(i);
                                break;
                            case "VarID":
                                _TimeLine.VarID = _Reader.GetString(i);
                                break;
                            case "Description":
                                _TimeLine.Description = _Reader.GetString(i);
                                break;
                            case "NumberOfTracks":
                                // The track count is stored as a 16-bit value and widened to int
                                // for the web object.
                                _TimeLine.NumberOfTracks = (int)_Reader.GetInt16(i);
                                break;
                            case "CreationDate":
                                _TimeLine.CreationDate = _Reader.GetDateTime(i);
                                break;
                            case "Owner":
                                _TimeLine.Owner = _Reader.GetString(i);
                                break;
                            case "KWID1":
                                KeywordsId[0] = _Reader.GetInt32(i);
                                break;
                            case "KWID2":
                                KeywordsId[1] = _Reader.GetInt32(i);
                                break;
                            case "KWID3":
                                KeywordsId[2] = _Reader.GetInt32(i);
                                break;
                            case "KWID4":
                                KeywordsId[3] = _Reader.GetInt32(i);
                                break;
                            case "KWID5":
                                KeywordsId[4] = _Reader.GetInt32(i);
                                break;
                            case "AudioConfiguration":
                                // The stored byte is cast to the timeline audio configuration enum
                                // and mapped to the web enum by TransformAudioCfgForWs.
                                _TimeLine.AudioConfiguration = TransformAudioCfgForWs((TimeLineObjects.TimeLineConstants.AudioConfiguration)_Reader.GetByte(i));
                                break;
                            case "ProfileID":
                                ProfileId = _Reader.GetInt32(i);
                                break;
                            case "EffectiveDuration":
                                try
                                {
                                    Duration = String.Empty;
                                    // The column is read by name through the indexer and converted
                                    // to text before parsing.
                                    Duration = _Reader["EffectiveDuration"].ToString();
                                    TimeCode TimecodeDuration = new TimeCode(SDTIVideoFormat);
                                    // The value must parse as an unsigned 32-bit integer; it is
                                    // loaded into the timecode with SetIRQ and formatted according
                                    // to the video format chosen in the first pass.
                                    TimecodeDuration.SetIRQ(Convert.ToUInt32(Duration));
                                    Duration = TimecodeDuration.ToString();
                                }
                                catch (Exception ex)
                                {
                                    // On a parse or conversion failure the field gets the
                                    // localized not-available text instead of a timecode.
                                    Duration = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                    CLog.Log.AddException(m_LogType, ex);
                                }
                                // Assigned in both the success and the failure case, so Duration
                                // always receives either a timecode or the not-available text.
                                _TimeLine.Duration = Duration;
                                break;
                            case "InitialTC":
                                try
                                {
                                    Duration = String.Empty;
                                    // Same conversion as EffectiveDuration, but the result goes to
                                    // InitialTC.
                                    Duration = _Reader["InitialTC"].ToString();
                                    TimeCode TimecodeDuration = new TimeCode(SDTIVideoFormat);
                                    TimecodeDuration.SetIRQ(Convert.ToUInt32(Duration));
                                    Duration = TimecodeDuration.ToString();
                                }
                                catch (Exception ex)
                                {
                                    Duration = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                    CLog.Log.AddException(m_LogType, ex);
                                }
                                _TimeLine.InitialTC = Duration;
                                break;
                        }
                    }
                }

                try
                {
                    //Find Bins in which the Timeline belongs
                    DummyString = "SELECT Bin.*, ParentBin.Guid AS ParentGuid FROM Bin LEFT JOIN Bin AS ParentBin ON ParentBin.ID = Bin.NParentID "
                            + "WHERE Bin.ID IN (SELECT BinID FROM BinElem WHERE ElemID = @1 AND ElemType = @2) ";
                    // @1 and @2 are bound to TimelineId and BinElemType.Timeline; Reader is read
                    // only when Select reports OK, and in that case it is closed in the finally
                    // block.
                    if (Db.Select(ref Reader, DummyString, TimelineId, BinElemType.Timeline) == TorvoLinReturnCode.General.Default.OK)
                    {
                        wsBin_V01 Bin = null;
                        // InBins is created only when the query succeeds, so it stays unset on
                        // failure but is an empty list when the timeline belongs to no bin.
                        _TimeLine.InBins = new List<wsBin_V01>();
                        while (Reader.Read())
                        {
                            Bin = new wsBin_V01();
                            // The self join supplies ParentGuid for each bin next to the Bin
                            // columns that LoadFromReader reads.
                            Bin.LoadFromReader(Reader);
                            _TimeLine.InBins.Add(Bin);
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }

                try
                {
                    //Find Profile in which the Timeline belongs
                    if (ProfileId != Int32.MinValue)
                    {
                        // The profile must be loaded before the values of this timeline are loaded
                        // into it.
                        m_Controller = new MetadataController();
                        m_Controller.LoadProfile(ProfileId, ProfileType.Timeline);
                        m_Controller.LoadValues(TimelineId);
                        // Metadata stays unset when no profile was loaded.
                        if (m_Controller.CurrentProfile != null)
                        {
                            _TimeLine.Metadata = new IPWSInterface.Metadata.wsMetadataObjectValues_V01();
                            _TimeLine.Metadata.ProfileID = m_Controller.CurrentProfile.Guid.Value;
                            _TimeLine.Metadata.ListUserFieldValue = new List<IPWSInterface.Metadata.wsMetadataUserFieldValue_V01>();
                            IPWSInterface.Metadata.wsMetadataUserFieldValue_V01 Value = null;
                            for (int i = 0; i < m_Controller.ListUFs.Count; ++i)
                            {
                                Value = new IPWSInterface.Metadata.wsMetadataUserFieldValue_V01();
                                // Each user field becomes one header and value pair, typed by the
                                // switch below.
                                Value.Header = m_Controller.ListUFs[i].UFProfileDefinition.FieldName.Value;
                                Value.Value = m_Controller.ListUFs[i].Value.Value;
                                // Field types with no case here are sent as None.
                                switch (m_Controller.ListUFs[i].UFProfileDefinition.FieldType.Value)
                                {
                                    case UFType.DatePicker:
                                        Value.Type = IPWSInterface.Metadata.wsMetadataUserFieldType_V01.Date;
                                        break;
                                    // DropDown and RadioList both map to Combo, while Password,
                                    // Server and TextBox all map to Text.
                                    case UFType.DropDown:
                                        Value.Type = IPWSInterface.Metadata.wsMetadataUserFieldType_V01.Combo;
                                        break;
                                    case UFType.Password:
                                        Value.Type = IPWSInterface.Metadata.wsMetadataUserFieldType_V01.Text;
                                        break;
                                    case UFType.RadioList:
                                        Value.Type = IPWSInterface.Metadata.wsMetadataUserFieldType_V01.Combo;
                                        break;
                                    case UFType.Server:
                                        Value.Type = IPWSInterface.Metadata.wsMetadataUserFieldType_V01.Text;
                                        break;
                                    case UFType.Time:
                                        Value.Type = IPWSInterface.Metadata.wsMetadataUserFieldType_V01.Tc;
                                        break;
                                    case UFType.TextBox:
                                        Value.Type = IPWSInterface.Metadata.wsMetadataUserFieldType_V01.Text;
                                        break;
                                    default:
                                        Value.Type = IPWSInterface.Metadata.wsMetadataUserFieldType_V01.None;
                                        break;

                                }
                                _TimeLine.Metadata.ListUserFieldValue.Add(Value);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }

                //Complete KeywordIDs
                try
                {
                    // Accessing KW throws if it is null; the catch then logs the error, and every
                    // keyword from the failing one onward is left unset.
                    _TimeLine.KW.KWID1 = ((int)KeywordsId[0]).GetKeywordFromID();
                    _TimeLine.KW.KWID2 = ((int)KeywordsId[1]).GetKeywordFromID();
                    _TimeLine.KW.KWID3 = ((int)KeywordsId[2]).GetKeywordFromID();
                    _TimeLine.KW.KWID4 = ((int)KeywordsId[3]).GetKeywordFromID();
                    _TimeLine.KW.KWID5 = ((int)KeywordsId[4]).GetKeywordFromID();
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the column mapping pass; the bin, metadata and keyword
                // steps have their own catches, so a failure in one of them does not stop the
                // others.
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Reader and Db are released in this order, each only if it was created, and any
                // error during cleanup is logged rather than rethrown.
                try
                {
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }
                    if (Db != null)
                    {
                        Db.Destroy();
                        Db = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Maps each of the eight listed timeline audio configurations to the web enum value of the
        /// same name.
        /// </summary>
        private static wsTimelineAudioConfiguration_V01 TransformAudioCfgForWs(TimeLineObjects.TimeLineConstants.AudioConfiguration _AudioConfig)
        {
            // Any configuration with no case below, or an error, is returned as undefined.
            wsTimelineAudioConfiguration_V01 Cfg = wsTimelineAudioConfiguration_V01.undefined;
            // The switch only assigns enum values, and any exception is logged while the default
            // result is kept.
            try
            {
                switch (_AudioConfig)
                {
                    case TimeLineObjects.TimeLineConstants.AudioConfiguration.CONFIG_4REC_1_TRACK_4_MONO:
                        Cfg = wsTimelineAudioConfiguration_V01.config_4rec_1_track_4_mono;
                        break;
                    case TimeLineObjects.TimeLineConstants.AudioConfiguration.CONFIG_8REC_1_TRACK_8_MONO:
                        Cfg = wsTimelineAudioConfiguration_V01.config_8rec_1_track_8_mono;
                        break;
                    case TimeLineObjects.TimeLineConstants.AudioConfiguration.CONFIG_4REC_2_TRACK_2_MONO:
                        Cfg = wsTimelineAudioConfiguration_V01.config_4rec_2_track_2_mono;
                        break;
                    case TimeLineObjects.TimeLineConstants.AudioConfiguration.CONFIG_8REC_2_TRACK_4_MONO:
                        Cfg = wsTimelineAudioConfiguration_V01.config_8rec_2_track_4_mono;
                        break;
                    case TimeLineObjects.TimeLineConstants.AudioConfiguration.CONFIG_8REC_2_TRACK_62_MONO:
                        Cfg = wsTimelineAudioConfiguration_V01.config_8rec_2_track_62_mono;
                        break;
                    case TimeLineObjects.TimeLineConstants.AudioConfiguration.CONFIG_4REC_4_TRACK_1_MONO:
                        Cfg = wsTimelineAudioConfiguration_V01.config_4rec_4_track_1_mono;
                        break;
                    case TimeLineObjects.TimeLineConstants.AudioConfiguration.CONFIG_4REC_4_TRACK_2_MONO:
                        Cfg = wsTimelineAudioConfiguration_V01.config_4rec_4_track_2_mono;
                        break;
                    case TimeLineObjects.TimeLineConstants.AudioConfiguration.CONFIG_8REC_4_TRACK_2_MONO:
                        Cfg = wsTimelineAudioConfiguration_V01.config_8rec_4_track_2_mono;
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return Cfg;
        }

        /// <summary>
        /// Log category passed with every exception logged from this class.
        /// </summary>
        private static int m_LogType = 166;
    }
}
