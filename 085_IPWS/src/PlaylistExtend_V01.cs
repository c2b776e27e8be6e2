/*
 * Converts the data layer's playlist items, playlist elements and tags into the wsPlaylist_V01
 * family of web-service objects, and reads or builds the SQL used around them. The detailed path
 * starts in LoadFromPlaylistItem on wsPlaylistDetails_V01: it copies the header fields, loads
 * profile metadata through MetadataController and queries the bins that hold the item. It then
 * fills the element list, which calls GetwsPlaylistElem_V01 for each element and
 * GetWsPlaylistElemTag_V01 for each tag. Raw counts are turned into timecode strings with a
 * TimeCode built from the element's video format. Each non-empty method catches its own exceptions
 * and logs them under the shared m_LogType, so callers can receive partly filled objects instead
 * of an exception.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IPWS
{
    using RenlaNix;
    using IPWSInterface.Bin;
    using IPWSInterface.Metadata;
    using IPWSInterface.Playlist;
    using IpdDataObject;
    using Log;
    using MetadataII;
    using PlaylistControler;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Stateless extension methods, except for the shared log category below; none of the
    /// conversions here write back to the source data objects.
    /// </summary>
    public static class PlaylistExtend_V01
    {
        /// <summary>
        /// Log category passed to every CLog.Log.AddException call in this class, so all exceptions
        /// caught here are logged under the same type.
        /// </summary>
        private static int m_LogType = 166;

        /// <summary>
        /// Appends one converted wsPlaylist_V01 per source item to the target list without clearing
        /// it first, so calling it twice duplicates entries. A null source list is a no-op. If a
        /// conversion throws, the loop stops and the items already appended stay in the list.
        /// </summary>
        public static void LoadFromListPlaylistItem(this List<wsPlaylist_V01> _ListwsPlaylist_V01, List<IpdDataObject.PlaylistItem> _ListPlaylistItem)
        {
            wsPlaylist_V01 _PlaylistV01;
            try
            {
                if (_ListPlaylistItem != null)
                {
                    foreach (IpdDataObject.PlaylistItem item in _ListPlaylistItem)
                    {
                        // A fresh object per item keeps each list entry independent;
                        // LoadFromPlaylistItem only fills the fields the source has values for.
                        _PlaylistV01 = new wsPlaylist_V01();
                        _PlaylistV01.LoadFromPlaylistItem(item);
                        _ListwsPlaylist_V01.Add(_PlaylistV01);
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Copies only the summary fields whose source value is not null; a null source field
        /// leaves the target's current value untouched instead of clearing it. A null item is a
        /// no-op. ClipCount, bins and elements are not read here; those belong to the details
        /// overload below.
        /// </summary>
        public static void LoadFromPlaylistItem(this wsPlaylist_V01 _wsPlaylistV01, IpdDataObject.PlaylistItem _PlaylistItem)
        {
            try
            {
                if (_PlaylistItem != null)
                {
                    if (!_PlaylistItem.Guid.IsNull)
                    {
                        _wsPlaylistV01.ID = _PlaylistItem.Guid.Value;
                    }
                    if (!_PlaylistItem.Duration.IsNull)
                    {
                        _wsPlaylistV01.Duration = _PlaylistItem.Duration.Value;
                    }
                    if (!_PlaylistItem.LsmPlaylistNum.IsNull)
                    {
                        _wsPlaylistV01.LsmPlaylistNum = _PlaylistItem.LsmPlaylistNum.Value;
                    }
                    if (!_PlaylistItem.LsmSerialNum.IsNull)
                    {
                        _wsPlaylistV01.LsmSerialNum = _PlaylistItem.LsmSerialNum.Value;
                    }
                    if (!_PlaylistItem.Name.IsNull)
                    {
                        _wsPlaylistV01.Name = _PlaylistItem.Name.Value;
                    }
                    if (!_PlaylistItem.UmID.IsNull)
                    {
                        _wsPlaylistV01.UmID = _PlaylistItem.UmID.Value;
                    }
                    if (!_PlaylistItem.VarID.IsNull)
                    {
                        _wsPlaylistV01.VarID = _PlaylistItem.VarID.Value;
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Fills the detailed playlist view in four stages, each with its own catch: header fields,
        /// profile metadata, containing bins, and elements. A failure in metadata, bins or elements
        /// is logged and the later stages still run. The header copy reads every .Value without a
        /// null check. If any of those reads throws, control jumps to the outer catch, leaving the
        /// later header fields unset and skipping metadata, bins and elements entirely.
        /// </summary>
        public static void LoadFromPlaylistItem(this wsPlaylistDetails_V01 _wsPlaylist, IpdDataObject.PlaylistItem _PlaylistItem)
        {
            int[] _lstKey = null;
            string _Request = string.Empty;
            CIpRemoteDb.CIpRemoteDb _Db = null;
            MetadataController _MP = null;
            SqlDataReader _Reader = null;
            try
            {
                _lstKey = new int[5];
                for (int i = 0; i < 5; i++)
                {
                    _lstKey[i] = -1;
                }
                // From here on, the fields are copied in a fixed order, so the position of a
                // failing read decides which fields are already set when the outer catch runs.
                _wsPlaylist.ID = _PlaylistItem.Guid.Value;
                _wsPlaylist.Name = _PlaylistItem.Name.Value;
                _wsPlaylist.LsmSerialNum = _PlaylistItem.LsmSerialNum.Value;
                _wsPlaylist.LsmPlaylistNum = _PlaylistItem.LsmPlaylistNum.Value;
                _wsPlaylist.Duration = _PlaylistItem.Duration.Value;
                _wsPlaylist.UmID = _PlaylistItem.UmID.Value;
                _wsPlaylist.VarID = _PlaylistItem.VarID.Value;
                _wsPlaylist.ClipCount = _PlaylistItem.ClipCount.Value;
                _wsPlaylist.MSListID = (int) _PlaylistItem.Playlist.MSListID;
                _wsPlaylist.MSListPos = (byte) _PlaylistItem.Playlist.MSListPos;
                // The stored sync type is cast through int into CIPRemoteConstants.SyncType and
                // then mapped by PlaylistCorrespondence to the web-service enum. FillKeyType below
                // follows the same two-step pattern.
                _wsPlaylist.MSListType = PlaylistCorrespondence.GetCorrespondenceSyncType((CIPRemoteConstants.SyncType) (int) _PlaylistItem.Playlist.MSListType.Value);
                _wsPlaylist.FillKeyID = _PlaylistItem.Playlist.FillKeyID.Value;
                _wsPlaylist.FillKeyPos = _PlaylistItem.Playlist.FillKeyPos.Value;
                _wsPlaylist.FillKeyType = PlaylistCorrespondence.GetCorrespondenceFillAndKeyType((CIPRemoteConstants.FillAndKeyType) (int) _PlaylistItem.Playlist.FillKeyType.Value);
                _wsPlaylist.TapeID = _PlaylistItem.Playlist.TapeID.Value;
                _wsPlaylist.AuxTrackID = _PlaylistItem.AuxTrackID.Value;
                _wsPlaylist.IsTimeLine = _PlaylistItem.IsTimeLine.Value;
                _wsPlaylist.CreationDate = _PlaylistItem.creationDate.Value;
                _wsPlaylist.Owner = _PlaylistItem.Owner.Value;
                _wsPlaylist.RegenMode = _PlaylistItem.RegenMode.Value;
                _wsPlaylist.RegenTC = _PlaylistItem.RegenTC.Value;
                _wsPlaylist.HasSplitAudio = _PlaylistItem.HasSplitAudio.Value;
                // Each of the five keyword IDs is resolved to a keyword object through
                // KeywordExtend, one lookup per slot.
                _wsPlaylist.KW.KWID1 = KeywordExtend.GetKeywordFromID(_PlaylistItem.Playlist.KWID1.Value);
                _wsPlaylist.KW.KWID2 = KeywordExtend.GetKeywordFromID(_PlaylistItem.Playlist.KWID2.Value);
                _wsPlaylist.KW.KWID3 = KeywordExtend.GetKeywordFromID(_PlaylistItem.Playlist.KWID3.Value);
                _wsPlaylist.KW.KWID4 = KeywordExtend.GetKeywordFromID(_PlaylistItem.Playlist.KWID4.Value);
                _wsPlaylist.KW.KWID5 = KeywordExtend.GetKeywordFromID(_PlaylistItem.Playlist.KWID5.Value);
                try
                {
                    // A ProfileID equal to int.MinValue skips metadata loading, and Metadata then
                    // stays as it was.
                    if (_PlaylistItem.Playlist.ProfileID.Value != -2147483648)
                    {
                        _MP = new MetadataController();
                        // The profile must be loaded before the values, because LoadValues fills
                        // the user fields of the current profile for this playlist's ID.
                        _MP.LoadProfile(_PlaylistItem.Playlist.ProfileID.Value, CIPRemoteConstants.ProfileType.KPLAYLIST);
                        _MP.LoadValues(_PlaylistItem.Playlist.ID.Value);
                        // If no profile could be loaded, Metadata is not created, so callers must
                        // handle a null or unchanged Metadata.
                        if (_MP.CurrentProfile != null)
                        {
                            _wsPlaylist.Metadata = new wsMetadataObjectValues_V01();
                            _wsPlaylist.Metadata.ProfileID = _MP.CurrentProfile.Guid.Value;
                            _wsPlaylist.Metadata.ListUserFieldValue = new List<wsMetadataUserFieldValue_V01>();
                            wsMetadataUserFieldValue_V01 _userFieldValue = null;
                            // Builds one header/value/type entry per user field, in the
                            // controller's order. The field type is mapped to the web-service type
                            // through MetadataCorrespondence.
                            for (int j = 0; j < _MP.ListUFs.Count; j++)
                            {
                                _userFieldValue = new wsMetadataUserFieldValue_V01();
                                _userFieldValue.Header = _MP.ListUFs[j].UFProfileDefinition.FieldName.Value;
                                _userFieldValue.Value = _MP.ListUFs[j].Value.Value;
                                _userFieldValue.Type = MetadataCorrespondence.GetCorrespondenceUserFieldType(_MP.ListUFs[j].UFProfileDefinition.FieldType.Value);
                                _wsPlaylist.Metadata.ListUserFieldValue.Add(_userFieldValue);
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
                try
                {
                    wsBin_V01 _Bin;
                    // Selects each bin whose ID appears in BinElem for this item's numeric ID with
                    // ElemType 1. A self left join adds the parent bin's Guid as ParentGuid, which
                    // is null for bins without a parent row.
                    _Request = "SELECT Bin.*, ParentBin.Guid AS ParentGuid FROM Bin LEFT JOIN Bin AS ParentBin ON ParentBin.ID = Bin.NParentID WHERE Bin.ID IN (SELECT BinID FROM BinElem WHERE ElemID = '" + _PlaylistItem.ID.Value + "' AND ElemType = '" + 1 + "') ";
                    _Db = new CIpRemoteDb.CIpRemoteDb("My Function Name", m_LogType);
                    // InBins is replaced only when the select returns OK. On any other code it
                    // keeps its previous value, and an empty result gives an empty list.
                    if (_Db.Select(ref _Reader, _Request, new object[0]) == TorvoLinReturnCode.General.Default.OK)
                    {
                        _Bin = null;
                        _wsPlaylist.InBins = new List<wsBin_V01>();
                        while (_Reader.Read())
                        {
                            _Bin = new wsBin_V01();
                            // wsBin_V01.LoadFromReader reads the current row, so it must run only
                            // after Read has returned true.
                            _Bin.LoadFromReader(_Reader);
                            _wsPlaylist.InBins.Add(_Bin);
                        }
                    }
                }
                catch (Exception exception2)
                {
                    CLog.Log.AddException(m_LogType, exception2);
                }
                finally
                {
                    try
                    {
                        // Reader and database are nulled after release so the outer finally, which
                        // repeats this cleanup, does not close or destroy them a second time.
                        if (_Reader != null)
                        {
                            _Reader.Close();
                            _Reader = null;
                        }
                        if (_Db != null)
                        {
                            _Db.Destroy();
                            _Db = null;
                        }
                    }
                    catch (Exception exception3)
                    {
                        CLog.Log.AddException(m_LogType, exception3);
                    }
                }
                try
                {
                    // A new list is assigned before loading, so elements from an earlier call are
                    // discarded. If loading fails, the list holds whatever elements were added
                    // before the exception.
                    _wsPlaylist.PlaylistElem = new List<wsPlaylistElem_V01>();
                    _wsPlaylist.PlaylistElem.LoadFromPlaylistItem(_PlaylistItem);
                }
                catch (Exception exception4)
                {
                    CLog.Log.AddException(m_LogType, exception4);
                }
            }
            catch (Exception exception5)
            {
                CLog.Log.AddException(m_LogType, exception5);
            }
            finally
            {
                // Covers the case where an exception escaped before the inner finally ran. In the
                // normal path both references are already null here.
                try
                {
                    if (_Reader != null)
                    {
                        _Reader.Close();
                        _Reader = null;
                    }
                    if (_Db != null)
                    {
                        _Db.Destroy();
                        _Db = null;
                    }
                }
                catch (Exception exception6)
                {
                    CLog.Log.AddException(m_LogType, exception6);
                }
            }
        }

        /// <summary>
        /// Appends one converted element per entry of PlaylistElems, in list order, skipping any
        /// null conversion result. A null item, a null element list or an empty element list leaves
        /// the target unchanged. An exception stops the loop, and the elements already added stay.
        /// </summary>
        public static void LoadFromPlaylistItem(this List<wsPlaylistElem_V01> _ListwsPlaylistElem_V01, IpdDataObject.PlaylistItem _PlaylistItem)
        {
            wsPlaylistElem_V01 item;
            try
            {
                if ((_PlaylistItem != null) && ((_PlaylistItem.PlaylistElems != null) && (_PlaylistItem.PlaylistElems.Count > 0)))
                {
                    for (int i = 0; i < _PlaylistItem.PlaylistElems.Count; i++)
                    {
                        // Each entry's Value holds the controller element, which
                        // GetwsPlaylistElem_V01 turns into its web-service form.
                        item = _PlaylistItem.PlaylistElems[i].Value.GetwsPlaylistElem_V01();
                        if (item != null)
                        {
                            _ListwsPlaylistElem_V01.Add(item);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Builds the web-service form of one playlist element, field by field. Each timecode
        /// conversion has its own catch, so one bad count only leaves that string unset. Any other
        /// exception ends the copy early but still returns the partly filled object. The result is
        /// null only if creating the object itself fails.
        /// </summary>
        public static wsPlaylistElem_V01 GetwsPlaylistElem_V01(this PlaylistCtrlPlaylistElem _PlaylistElem)
        {
            wsPlaylistElem_V01 _wsPlaylistElem = null;
            try
            {
                _wsPlaylistElem = new wsPlaylistElem_V01();
                _wsPlaylistElem.ID = _PlaylistElem.Guid.Value;
                _wsPlaylistElem.ClipUmID = _PlaylistElem.ClipLouthID.Value;
                _wsPlaylistElem.ClipVarID = _PlaylistElem.VarID.Value;
                // ClipID is resolved from the numeric asset item ID to its Guid through
                // AssetItem.GetGuidByID.
                _wsPlaylistElem.ClipID = AssetItem.GetGuidByID(_PlaylistElem.AssetItemID.Value);
                _wsPlaylistElem.Comment = _PlaylistElem.Comment.Value;
                // Only a positive group ID is looked up. Zero or a negative value means the
                // element has no group, and Guid.Empty is stored.
                if (_PlaylistElem.IsInGroupID.Value > 0)
                {
                    _wsPlaylistElem.GroupID = PlaylistCtrlPlaylistElem.GetGuidByID(_PlaylistElem.IsInGroupID.Value);
                }
                else
                {
                    _wsPlaylistElem.GroupID = Guid.Empty;
                }
                // Convert.ToInt32 throws OverflowException for a loop value outside the int range,
                // which the outer catch logs, leaving every later field unset.
                _wsPlaylistElem.LoopID = Convert.ToInt32(_PlaylistElem.IDLoop.Value);
                _wsPlaylistElem.NbRunLoop = _PlaylistElem.NbRunLoop.Value;
                _wsPlaylistElem.Position = _PlaylistElem.IpdPosition.Value;
                // Both speed parts are cast to short before dividing, so this is integer division
                // with the fractional part dropped, for example SpeedN 6 over SpeedD 3 gives 2.
                _wsPlaylistElem.Speed = (short) _PlaylistElem.SpeedN / (short) _PlaylistElem.SpeedD;
                _wsPlaylistElem.TypeBorneIn = PlaylistCorrespondence.GetCorrespondenceElemTypeBorneIn(_PlaylistElem.TypeBorneIn.Value);
                // In and out points are stored as the ToString form of their LTC timecode values;
                // the audio points are kept separately from the video points.
                _wsPlaylistElem.VideoBorneIn = _PlaylistElem.VideoTCInLTC.Value.ToString();
                _wsPlaylistElem.AudioBorneIn = _PlaylistElem.AudioTCInLTC.Value.ToString();
                _wsPlaylistElem.TypeBorneOut = PlaylistCorrespondence.GetCorrespondenceElemTypeBorneOut(_PlaylistElem.TypeBorneOut.Value);
                _wsPlaylistElem.VideoBorneOut = _PlaylistElem.VideoTCOutLTC.Value.ToString();
                _wsPlaylistElem.AudioBorneOut = _PlaylistElem.AudioTCOutLTC.Value.ToString();
                _wsPlaylistElem.VideoEffectType = PlaylistCorrespondence.GetCorrespondenceElemVideoFX((CIPRemoteConstants.VideoFX) _PlaylistElem.VideoEffectType.Value);
                try
                {
                    // Every duration below follows one pattern: a TimeCode for the element's video
                    // format, SetIRQ with the stored count, then ToString. Convert.ToUInt32 throws
                    // OverflowException on a negative count, which is caught here and leaves this
                    // one field unset.
                    TimeCode _TC = new TimeCode(_PlaylistElem.VideoFormat.Value);
                    _TC.SetIRQ(Convert.ToUInt32(_PlaylistElem.VideoEffectDuration.Value));
                    _wsPlaylistElem.VideoEffectDuration = _TC.ToString();
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
                _wsPlaylistElem.AudioEffectType = PlaylistCorrespondence.GetCorrespondenceElemAudioFX((CIPRemoteConstants.AudioFX) _PlaylistElem.AudioEffectType.Value);
                try
                {
                    // The audio effect duration also uses the element's video format, because
                    // TimeCode is built only from VideoFormat.
                    TimeCode _TC = new TimeCode(_PlaylistElem.VideoFormat.Value);
                    _TC.SetIRQ(Convert.ToUInt32(_PlaylistElem.AudioEffectDuration.Value));
                    _wsPlaylistElem.AudioEffectDuration = _TC.ToString();
                }
                catch (Exception exception2)
                {
                    CLog.Log.AddException(m_LogType, exception2);
                }
                _wsPlaylistElem.StillMode = PlaylistCorrespondence.GetCorrespondenceElemStillMode(_PlaylistElem.StillMode.Value);
                _wsPlaylistElem.StartMode = PlaylistCorrespondence.GetCorrespondenceElemStartMode(_PlaylistElem.StartMode.Value);
                _wsPlaylistElem.TransitionTimer = _PlaylistElem.TransitionTimer.Value;
                try
                {
                    TimeCode _TC = new TimeCode(_PlaylistElem.VideoFormat.Value);
                    _TC.SetIRQ(Convert.ToUInt32(_PlaylistElem.TrainDelay.Value));
                    _wsPlaylistElem.TrainDelay = _TC.ToString();
                }
                catch (Exception exception3)
                {
                    CLog.Log.AddException(m_LogType, exception3);
                }
                try
                {
                    TimeCode _TC = new TimeCode(_PlaylistElem.VideoFormat.Value);
                    _TC.SetIRQ(Convert.ToUInt32(_PlaylistElem.TrainDelayDuration.Value));
                    _wsPlaylistElem.TrainDelayDuration = _TC.ToString();
                }
                catch (Exception exception4)
                {
                    CLog.Log.AddException(m_LogType, exception4);
                }
                _wsPlaylistElem.StartModeGPI = _PlaylistElem.StartModeGPI.Value;
                try
                {
                    TimeCode _TC = new TimeCode(_PlaylistElem.VideoFormat.Value);
                    // StartModeTime is boxed before Convert.ToUInt32, so the conversion goes
                    // through the object overload, which still throws for a negative or too large
                    // value.
                    _TC.SetIRQ(Convert.ToUInt32((object) _PlaylistElem.StartModeTime.Value));
                    _wsPlaylistElem.StartModeTime = _TC.ToString();
                }
                catch (Exception exception5)
                {
                    CLog.Log.AddException(m_LogType, exception5);
                }
                // The train points and the user-set train points are copied as timecode strings,
                // video and audio in and out separately.
                _wsPlaylistElem.TrainVideoTCIN = _PlaylistElem.TrainVideoTCIN.Value.ToString();
                _wsPlaylistElem.TrainVideoTCOUT = _PlaylistElem.TrainVideoTCOUT.Value.ToString();
                _wsPlaylistElem.TrainAudioTCIN = _PlaylistElem.TrainAudioTCIN.Value.ToString();
                _wsPlaylistElem.TrainAudioTCOUT = _PlaylistElem.TrainAudioTCOUT.Value.ToString();
                _wsPlaylistElem.TrainVideoUserTCIN = _PlaylistElem.TrainVideoTCINUSR.Value.ToString();
                _wsPlaylistElem.TrainVideoUserTCOUT = _PlaylistElem.TrainVideoTCOUTUSR.Value.ToString();
                _wsPlaylistElem.TrainAudioUserTCIN = _PlaylistElem.TrainAudioTCINUSR.Value.ToString();
                _wsPlaylistElem.TrainAudioUserTCOUT = _PlaylistElem.TrainAudioTCOUTUSR.Value.ToString();
                _wsPlaylistElem.ClipStatus = PlaylistCorrespondence.GetCorrespondenceElemClipStatus(_PlaylistElem.ClipStatus.Value);
                _wsPlaylistElem.VirtualName = _PlaylistElem.NameVirtual.Value;
                _wsPlaylistElem.VirtualIn = _PlaylistElem.INVirtual.Value.ToString();
                _wsPlaylistElem.VirtualOut = _PlaylistElem.OUTVirtual.Value.ToString();
                _wsPlaylistElem.BoundariesMode = PlaylistCorrespondence.GetCorrespondenceElemBoundariesMode(_PlaylistElem.BoundariesMode.Value);
                // ELEM_PLS and ELEM_PLS_EVT both map to Group. Any element type not listed leaves
                // Type at its default value.
                switch (_PlaylistElem.ElemType.Value)
                {
                    case CIPRemoteConstants.ElemPlsType.ELEM_PLS:
                        _wsPlaylistElem.Type = wsPlaylistElemType_V01.Group;
                        break;

                    case CIPRemoteConstants.ElemPlsType.ELEM_PLS_EVT:
                        _wsPlaylistElem.Type = wsPlaylistElemType_V01.Group;
                        break;

                    case CIPRemoteConstants.ElemPlsType.ELEM_VIC:
                        // For video clip elements, the trimmed clip ID selects the kind:
                        // "@BLKCLP!" gives BlackClipElement, "@VIRTUA!" gives VirtualElement, and
                        // any other ID gives ClipElement.
                        if (_PlaylistElem.ClipLouthID.Value.Trim() != "@BLKCLP!")
                        {
                            if (_PlaylistElem.ClipLouthID.Value.Trim() == "@VIRTUA!")
                            {
                                _wsPlaylistElem.Type = wsPlaylistElemType_V01.VirtualElement;
                            }
                            else
                            {
                                _wsPlaylistElem.Type = wsPlaylistElemType_V01.ClipElement;
                            }
                        }
                        else
                        {
                            _wsPlaylistElem.Type = wsPlaylistElemType_V01.BlackClipElement;
                        }
                        break;
                }
                // Tags fill the fixed slots Tag1 to Tag6 by their index in the list, so a tag at
                // index 6 or later is not copied. A null conversion result leaves its slot unset,
                // and the tags after it keep their own index rather than moving up.
                if (_PlaylistElem.tags.Count > 0)
                {
                    for (int i = 0; i < _PlaylistElem.tags.Count; i++)
                    {
                        // The element is passed along because the tag's timecode is computed
                        // relative to the element's LimitInLTC and ProtectIn.
                        wsPlaylistElemTag_V01 _Tag = _PlaylistElem.tags[i].Value.GetWsPlaylistElemTag_V01(_PlaylistElem.VideoFormat.Value, _PlaylistElem);
                        if (_Tag != null)
                        {
                            switch (i)
                            {
                                case 0:
                                    _wsPlaylistElem.PlaylistElemTags.Tag1 = _Tag;
                                    break;

                                case 1:
                                    _wsPlaylistElem.PlaylistElemTags.Tag2 = _Tag;
                                    break;

                                case 2:
                                    _wsPlaylistElem.PlaylistElemTags.Tag3 = _Tag;
                                    break;

                                case 3:
                                    _wsPlaylistElem.PlaylistElemTags.Tag4 = _Tag;
                                    break;

                                case 4:
                                    _wsPlaylistElem.PlaylistElemTags.Tag5 = _Tag;
                                    break;

                                case 5:
                                    _wsPlaylistElem.PlaylistElemTags.Tag6 = _Tag;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception exception6)
            {
                CLog.Log.AddException(m_LogType, exception6);
            }
            return _wsPlaylistElem;
        }

        /// <summary>
        /// Reads one row by column name rather than by position, so the column order of the query
        /// does not matter and unknown columns are ignored. A non-null value of the wrong SQL type
        /// makes the typed getter throw; the loop then stops, keeping the columns already read.
        /// </summary>
        public static void LoadPlaylistFromReader(this wsPlaylist_V01 _wsPlaylist, SqlDataReader _Reader)
        {
            try
            {
                for (int i = 0; i < _Reader.FieldCount; i++)
                {
                    if (!_Reader.IsDBNull(i))
                    {
                        switch (_Reader.GetName(i))
                        {
                            case "Guid":
                                _wsPlaylist.ID = _Reader.GetGuid(i);
                                break;

                            case "Name":
                                _wsPlaylist.Name = _Reader.GetString(i);
                                break;

                            case "LsmSerialNum":
                                _wsPlaylist.LsmSerialNum = _Reader.GetInt32(i);
                                break;

                            case "LsmPlaylistNum":
                                // GetInt16 requires the LsmPlaylistNum column to be a smallint; an
                                // int column would throw an InvalidCastException here.
                                _wsPlaylist.LsmPlaylistNum = _Reader.GetInt16(i);
                                break;

                            case "Duration":
                                _wsPlaylist.Duration = _Reader.GetInt32(i);
                                break;

                            case "UmID":
                                _wsPlaylist.UmID = _Reader.GetString(i);
                                break;

                            case "VarID":
                                _wsPlaylist.VarID = _Reader.GetString(i);
                                break;
                        }
                    }
                    else
                    {
                        // Null numeric columns reset to 0 and null UmID or VarID reset to null. A
                        // null Guid or Name has no case here, so those keep their previous values.
                        switch (_Reader.GetName(i))
                        {
                            case "LsmSerialNum":
                                _wsPlaylist.LsmSerialNum = 0;
                                break;

                            case "LsmPlaylistNum":
                                _wsPlaylist.LsmPlaylistNum = 0;
                                break;

                            case "Duration":
                                _wsPlaylist.Duration = 0;
                                break;

                            case "UmID":
                                _wsPlaylist.UmID = null;
                                break;

                            case "VarID":
                                _wsPlaylist.VarID = null;
                                break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        public static void LoadPlaylistFromReader(this wsPlaylistDetails_V01 _wsPlaylist, SqlDataReader _Reader)
        {
        }

        /// <summary>
        /// Only builds and returns the query text; nothing is executed. The query joins Playlist to
        /// PlaylistItem and PlaylistItem to PlaylistElem by their key columns and selects every
        /// column of the first two tables. It returns the empty string if building the text fails.
        /// </summary>
        public static string GetRequestOnAir(this wsPlaylist_V01 _wsPlaylist_V01, Guid _PlaylistElemGuid)
        {
            string query = string.Empty;
            try
            {
                // Guid.ToString() produces the 36-character hyphenated form, which is the form
                // this comparison against PlaylistElem.Guid uses.
                query = "SELECT PlaylistItem.*,Playlist.* FROM Playlist,PlaylistItem,PlaylistElem   WHERE Playlist.ID = PlaylistItem.PlayListID AND PlaylistItem.ID = PlaylistElem.PlaylistItemID AND PlaylistElem.Guid = '" + _PlaylistElemGuid.ToString() + "' ";
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            return query;
        }

        /// <summary>
        /// Builds the web-service form of one element tag. It computes the tag's timecode, then
        /// decodes Param according to the tag command. Comment and MacroCommandDelayType are set
        /// again after the switch, so they end up filled for every command. An exception returns
        /// the partly filled tag, which is null only if creating it fails.
        /// </summary>
        public static wsPlaylistElemTag_V01 GetWsPlaylistElemTag_V01(this PlaylistTag _PlaylistTag, byte _VideoFormat, PlaylistCtrlPlaylistElem _PlaylistElem)
        {
            wsPlaylistElemTag_V01 _wsPlaylistElemTag = null;
            try
            {
                _wsPlaylistElemTag = new wsPlaylistElemTag_V01();
                _wsPlaylistElemTag.ID = _PlaylistTag.Guid.Value;
                try
                {
                    TimeCode _TC = new TimeCode(_VideoFormat);
                    // The tag's absolute position is the element's in-limit count plus the tag
                    // offset minus the in protection. For example, 1000 + 50 - 25 gives 1025,
                    // which is then formatted as a timecode.
                    _TC.SetIRQ(((_PlaylistElem.LimitInLTC.Value.ToIRQ() + _PlaylistTag.TcField.Value) - _PlaylistElem.ProtectIn.Value));
                    _wsPlaylistElemTag.TimeCode = _TC.ToString();
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                }
                // Param is a packed string in which each character carries one small value by its
                // character code, not by its printed form.
                char[] _Param = _PlaylistTag.Param.Value.ToCharArray();
                switch ((CIPRemoteConstants.TagCommands) _PlaylistTag.Command.Value)
                {
                    case CIPRemoteConstants.TagCommands.MACROCMD:
                    {
                        _wsPlaylistElemTag.Comment = _PlaylistTag.Comment.Value;
                        // Convert.ToInt32 on a char returns its code, so a first character with
                        // code 3 gives GPI number 3. Char 1, cast to byte, selects the GPI type.
                        _wsPlaylistElemTag.GPINum = Convert.ToInt32(_PlaylistTag.Param.Value.ToCharArray()[0]);
                        _wsPlaylistElemTag.GPIType = PlaylistCorrespondence.GetCorrespondenceElemGPIType((CIPRemoteConstants.GPIType) (byte) _PlaylistTag.Param.Value.ToCharArray()[1]);
                        _wsPlaylistElemTag.LinkType = PlaylistCorrespondence.GetCorrespondenceElemLinkType((CIPRemoteConstants.MacroCommandeLinkType) _PlaylistTag.LinkTo.Value);
                        _wsPlaylistElemTag.MacroCommandDelayType = PlaylistCorrespondence.GetCorrespondenceElemTagCommandDelayType((CIPRemoteConstants.MacroCommandeDelayType) _PlaylistTag.AdvanceDelay.Value);
                        // The delay duration is formatted only when the mapped delay type is not
                        // None; otherwise MacroCommandDelayDuration is left unset.
                        if (_wsPlaylistElemTag.MacroCommandDelayType != wsPlaylistElemTagMacroCommandDelayType_V01.None)
                        {
                            try
                            {
                                TimeCode _TC = new TimeCode(_VideoFormat);
                                _TC.SetIRQ(Convert.ToUInt32(_PlaylistTag.AdvanceDelayDuration.Value));
                                _wsPlaylistElemTag.MacroCommandDelayDuration = _TC.ToString();
                            }
                            catch (Exception exception2)
                            {
                                CLog.Log.AddException(m_LogType, exception2);
                            }
                        }
                        // Pulse and level GPI types carry a duration in Param chars 2 and 3.
                        if (_wsPlaylistElemTag.GPIType != wsPlaylistElemTagGPIType_V01.None)
                        {
                            // Char 2 is the low byte and char 3 the high byte. For example, codes
                            // 0x10 and 0x01 give 16 + (1 << 8) = 272. A Param shorter than four
                            // characters throws here, and the outer catch logs it.
                            short _usValue = (byte) _PlaylistTag.Param.Value.ToCharArray()[2];
                            _usValue = (short) (_usValue + (((byte) _PlaylistTag.Param.Value.ToCharArray()[3]) << 8));
                            try
                            {
                                TimeCode _TC = new TimeCode(_VideoFormat);
                                _TC.SetIRQ(Convert.ToUInt32(_usValue));
                                _wsPlaylistElemTag.Duration = _TC.ToString();
                            }
                            catch (Exception exception3)
                            {
                                CLog.Log.AddException(m_LogType, exception3);
                            }
                        }
                        break;
                    }
                    case CIPRemoteConstants.TagCommands.AUDIOGAIN:
                        // Both branches assign None, so an audio gain tag always ends with Type
                        // None whatever the first Param character is.
                        if (_Param[0] != Convert.ToChar(1))
                        {
                            _wsPlaylistElemTag.Type = wsPlaylistElemTagType_V01.None;
                        }
                        else
                        {
                            _wsPlaylistElemTag.Type = wsPlaylistElemTagType_V01.None;
                        }
                        break;

                    case CIPRemoteConstants.TagCommands.MUTE:
                    {
                        bool _bMuteOn = false;
                        bool _bMuteOff = false;
                        bool _bSwapChnl = false;
                        // GetIsMuteTag decodes Param into the three flags through its ref
                        // arguments, and GetFiedEffectDurationOfTag reads the fade count that is
                        // formatted below.
                        CPlaylistControler.GetIsMuteTag(_Param, ref _bMuteOn, ref _bMuteOff, ref _bSwapChnl);
                        _wsPlaylistElemTag.LinkType = PlaylistCorrespondence.GetCorrespondenceElemLinkType((CIPRemoteConstants.MacroCommandeLinkType) _PlaylistTag.LinkTo.Value);
                        short _FadeValue = CPlaylistControler.GetFiedEffectDurationOfTag(_Param);
                        try
                        {
                            TimeCode _TC = new TimeCode(_VideoFormat);
                            _TC.SetIRQ(Convert.ToUInt32(_FadeValue));
                            _wsPlaylistElemTag.Duration = _TC.ToString();
                        }
                        catch (Exception exception4)
                        {
                            CLog.Log.AddException(m_LogType, exception4);
                        }
                        // The flags are tested in order, so the first one set decides the type.
                        // The channel swap is decoded only when neither mute flag is set.
                        if (_bMuteOn)
                        {
                            _wsPlaylistElemTag.Type = wsPlaylistElemTagType_V01.MuteOff;
                        }
                        else if (_bMuteOff)
                        {
                            _wsPlaylistElemTag.Type = wsPlaylistElemTagType_V01.MuteOn;
                        }
                        else
                        {
                            _wsPlaylistElemTag.Type = wsPlaylistElemTagType_V01.SwapAudio;
                            // Reads Param characters 0 to 7 as the sources of outputs A1 to A8. A
                            // Param shorter than eight characters throws, and the outer catch logs
                            // it, leaving the later channels unset.
                            for (int _Channel = 0; _Channel < 8; _Channel++)
                            {
                                switch (_Channel)
                                {
                                    case 0:
                                        _wsPlaylistElemTag.SwapAudio.A1 = GetEnumValueFromChar(_Param[_Channel]);
                                        break;

                                    case 1:
                                        _wsPlaylistElemTag.SwapAudio.A2 = GetEnumValueFromChar(_Param[_Channel]);
                                        break;

                                    case 2:
                                        _wsPlaylistElemTag.SwapAudio.A3 = GetEnumValueFromChar(_Param[_Channel]);
                                        break;

                                    case 3:
                                        _wsPlaylistElemTag.SwapAudio.A4 = GetEnumValueFromChar(_Param[_Channel]);
                                        break;

                                    case 4:
                                        _wsPlaylistElemTag.SwapAudio.A5 = GetEnumValueFromChar(_Param[_Channel]);
                                        break;

                                    case 5:
                                        _wsPlaylistElemTag.SwapAudio.A6 = GetEnumValueFromChar(_Param[_Channel]);
                                        break;

                                    case 6:
                                        _wsPlaylistElemTag.SwapAudio.A7 = GetEnumValueFromChar(_Param[_Channel]);
                                        break;

                                    case 7:
                                        _wsPlaylistElemTag.SwapAudio.A8 = GetEnumValueFromChar(_Param[_Channel]);
                                        break;
                                }
                            }
                        }
                        break;
                    }
                }
                _wsPlaylistElemTag.Comment = _PlaylistTag.Comment.Value;
                _wsPlaylistElemTag.MacroCommandDelayType = PlaylistCorrespondence.GetCorrespondenceElemTagCommandDelayType((CIPRemoteConstants.MacroCommandeDelayType) _PlaylistTag.AdvanceDelay.Value);
            }
            catch (Exception exception7)
            {
                CLog.Log.AddException(m_LogType, exception7);
            }
            return _wsPlaylistElemTag;
        }

        /// <summary>
        /// Maps a character code of 1 to 8 to the matching output A1 to A8. Any other code returns
        /// 0, the enum's default.
        /// </summary>
        public static wsPlaylistElemTagSwapAudioOutputs_V01 GetEnumValueFromChar(char _Value)
        {
            wsPlaylistElemTagSwapAudioOutputs_V01 _ReturnValue = 0;
            try
            {
                // Convert.ToByte throws OverflowException for a character code above 255. The
                // catch logs it, and 0 is returned, the same as for an unmapped code.
                switch (Convert.ToByte(_Value))
                {
                    case 1:
                        _ReturnValue = wsPlaylistElemTagSwapAudioOutputs_V01.A1;
                        break;

                    case 2:
                        _ReturnValue = wsPlaylistElemTagSwapAudioOutputs_V01.A2;
                        break;

                    case 3:
                        _ReturnValue = wsPlaylistElemTagSwapAudioOutputs_V01.A3;
                        break;

                    case 4:
                        _ReturnValue = wsPlaylistElemTagSwapAudioOutputs_V01.A4;
                        break;

                    case 5:
                        _ReturnValue = wsPlaylistElemTagSwapAudioOutputs_V01.A5;
                        break;

                    case 6:
                        _ReturnValue = wsPlaylistElemTagSwapAudioOutputs_V01.A6;
                        break;

                    case 7:
                        _ReturnValue = wsPlaylistElemTagSwapAudioOutputs_V01.A7;
                        break;

                    case 8:
                        _ReturnValue = wsPlaylistElemTagSwapAudioOutputs_V01.A8;
                        break;
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            return _ReturnValue;
        }
    }
}
