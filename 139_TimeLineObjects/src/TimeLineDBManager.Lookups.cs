/*
 * Read-only database lookups for timelines, timeline elements, clips and storage machines, each
 * built from one parameterised SQL query whose @1, @2… placeholders are bound positionally to the
 * extra arguments of Select or Scalar. Some methods use a connection the caller passes in
 * (getElem, getElemID, the two-argument getClipInfo and getNumMachineSDTI). The others open their
 * own CIpRemoteDb or IpdConnection and release it in a finally block. getElem links to the other
 * lookups: it resolves the element's track from the caller's Timeline, then adds tag info per row
 * and clip info once the reader is closed. Every method catches exceptions, logs them through CLog
 * with m_LogType and returns a sentinel instead of throwing. The sentinel differs per method:
 * null, 0, -1, an empty string, 255 or int.MaxValue.
 */
using System;
using System.Text;

using System.Data;

using System.Collections;
using System.Drawing;
using IpdConnection;
using IpdDataObject;
using CIpRemoteDb;
using System.Data.SqlClient;
using RenlaNix;
using Locators;
using CLog = Log.CLog;



using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLineObjects
{
    public partial class TimeLineDBManager
    {

        //-----------------------------------------------
        //-----------------------------------------------
        public TimelineElem getElem(Timeline _timeline, int _id, IpdConnection.IpdConnection _ipdconnection)
        {
            // The reader starts as null, and the normal path sets it back to null after closing
            // it. The finally block can then tell whether an exception left a reader open, and a
            // reader is never closed twice.
            SqlDataReader sqlReader = null;
            // Stays null unless a row is read, so a missing element and a failed query both reach
            // the caller as null.
            TimelineElem elem = null;
            try
            {
                // Every column is read back by ordinal, so the order of this select list is part
                // of the contract. The constants 0 and 'DUMMY' at positions 7 and 12 keep the
                // later indexes (8 for ClipLouthID, 13 for Label and so on) where the reads expect
                // them. The filter is on the element ID, and the ORDER BY only matters if the join
                // ever yields more than one row.
                String request = "SELECT " +
	                                // _timeline
	                                "TimeLineTrack.ID, TimeLineTrack.Type, TimeLineTrack.TrackNumber, TimeLineTrack.Muted, TimeLineTrack.OldPLID, " +
	                                // elem
	                                "TimeLineElem.ID, TimeLineElem.LsmElemNum,  0, TimeLineElem.ClipLouthID, TimeLineElem.IRQIn, TimeLineElem.TCIn, TimeLineElem.TCOut, 'DUMMY', "+
	                                "TimeLineElem.Label, TimeLineElem.Muted, TimeLineElem.SpeedN, TimeLineElem.SpeedD, " +
	                                "TimeLineElem.ForeGroundColor_R, TimeLineElem.ForeGroundColor_G, " +
	                                "TimeLineElem.ForeGroundColor_B,  TimeLineElem.BackGroundColor_R, TimeLineElem.BackGroundColor_G, TimeLineElem.BackGroundColor_B, TimeLineElem.OldElemPlsID, " +
	                                " TimeLineElem.Synchro, TimeLineElem.EffectType, TimeLineElem.EffectDuration, TimeLineElem.EffectPos, TimeLineElem.Status, TimeLineElem.TcTypeTransmitted "+
	                                "FROM (TimeLineTrack INNER JOIN TimeLineElem ON TimeLineTrack.ID = TimeLineElem.TrackID) " +
	                                "  WHERE " +
	                                "(TimeLineElem.ID = @1) " + 
	                                "ORDER BY TimeLineTrack.Type, TimeLineTrack.TrackNumber, TimeLineElem.IRQIn";
                
                // TrackNumber is a 16-bit column, so it is read with GetInt16 and only widened to
                // ushort when the track is looked up.
                short lastTrackNum = 0;
                // _id binds to @1. Rows are only processed when Select reports OK.
                if (_ipdconnection.pIpRemoteDb.Select(ref sqlReader, request, _id) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (sqlReader.Read())
                    {
                        // Ordinal 0 is the TimeLineTrack row ID. The track object is found by
                        // number, not by this ID.
                        int trackRowId = sqlReader.GetInt32(0);
                        lastTrackNum = sqlReader.GetInt16(2);
                        // The element is attached to a track taken from the caller's Timeline
                        // through getTrack, keyed by TrackNumber cast to ushort. A negative stored
                        // number would wrap to a large ushort value.
                        TimelineTrack track = getTrack(_timeline, (ushort)lastTrackNum);
					
                        // A fresh element is built for each row, so if several rows came back, the
                        // one returned is the last in ORDER BY order.
                        elem = new TimelineElem();
                        elem.Track = track;

                        // Ordinal 5 is TimeLineElem.ID. The track columns occupy 0 to 4.
                        elem.ID.Value = sqlReader.GetInt32(5);
                        // LsmElemNum is stored signed and cast to uint. A negative value wraps,
                        // for example -1 becomes 4294967295.
                        elem.LsmElemNum.Value = (uint)sqlReader.GetInt32(6);

                        // ClipLouthID is read without a null check. A NULL there throws, is
                        // logged, and makes the method return null.
                        elem.ClipLouthID.Value = sqlReader.GetString(8);
                        // The order of these two checks matters. The white clip ID is first
                        // rewritten to the black one, so the following test also marks it Black.
                        // "@WHTCLP!" therefore ends as ClipLouthID "@BLKCLP!" with Black true,
                        // just like a stored "@BLKCLP!".
                        if (elem.ClipLouthID.Value == "@WHTCLP!")
                            elem.ClipLouthID.Value = "@BLKCLP!";
                        if (elem.ClipLouthID.Value == "@BLKCLP!")
                            elem.Black.Value = true;

                        // IRQIn is read as Int32 and cast to uint, the same type getElemID takes
                        // for its _IRQIn filter.
                        elem.IRQIn.Value = (uint)sqlReader.GetInt32(9);
                        // Each timecode is constructed with the timeline's video format before
                        // FromDB. The packed 64-bit value is then decoded in that format, not in a
                        // default one.
                        elem.TCIn.Value = new TimeCode(_timeline.VideoFormat.Value);
                        elem.TCIn.Value.FromDB((ulong)sqlReader.GetInt64(10));
                        elem.TCOut.Value = new TimeCode(_timeline.VideoFormat.Value);
                        elem.TCOut.Value.FromDB((ulong)sqlReader.GetInt64(11));
					
                        // Nullable columns are only copied when present. Otherwise the element
                        // keeps whatever default TimelineElem gives that field.
                        if (!sqlReader.IsDBNull(13))
                            elem.ElemLabel.Value = sqlReader.GetString(13);

                        if (!sqlReader.IsDBNull(14))
                        {
                            // Muted is a byte read with GetByte, unlike the Int16 speed and effect
                            // columns.
                            elem.Muted.Value = sqlReader.GetByte(14);
                        }

                        // SpeedN keeps its sign. SpeedD goes through Convert.ToUInt16, which
                        // throws OverflowException for a negative value. That exception is caught
                        // below and the method returns null.
                        elem.SpeedN.Value = sqlReader.GetInt16(15);
                        elem.SpeedD.Value = Convert.ToUInt16(sqlReader.GetInt16(16));

                        // A colour is only set when all three components are non-null.
                        // Color.FromArgb with three bytes gives an opaque colour, for example
                        // (255, 0, 0) is solid red.
                        if (!sqlReader.IsDBNull(17) && !sqlReader.IsDBNull(18) && !sqlReader.IsDBNull(19))
                            elem.ForeColor = Color.FromArgb(sqlReader.GetByte(17), sqlReader.GetByte(18), sqlReader.GetByte(19));

                        // The background colour follows the same all-or-nothing rule on ordinals
                        // 20 to 22. Ordinal 23 (OldElemPlsID) sits between these and Synchro.
                        if (!sqlReader.IsDBNull(20) && !sqlReader.IsDBNull(21) && !sqlReader.IsDBNull(22))
                            elem.BackColor = Color.FromArgb(sqlReader.GetByte(20), sqlReader.GetByte(21), sqlReader.GetByte(22));

                        if (!sqlReader.IsDBNull(24))
                        {
                            // Synchro is stored signed and cast to uint, with the same wrap on
                            // negative values as LsmElemNum.
                            elem.Synchro.Value = (uint)sqlReader.GetInt32(24);
                        }
                        
                        if(!sqlReader.IsDBNull(25))
                        {
                            elem.EffectType.Value = (byte)sqlReader.GetByte(25);
                        }

                        if (!sqlReader.IsDBNull(26))
                        {
                            // The Int16 effect and status columns are cast to ushort, so a stored
                            // -1 becomes 65535.
                            elem.EffectDuration.Value = (ushort)sqlReader.GetInt16(26);
                        }
                        if (!sqlReader.IsDBNull(27))
                        {
                            elem.EffectPos.Value = (ushort)sqlReader.GetInt16(27);
                        }
                        if (!sqlReader.IsDBNull(28))
                        {
                            elem.Status.Value = (ushort)sqlReader.GetInt16(28);
                        }
                        if (!sqlReader.IsDBNull(29))
                        {
                           // The stored byte is cast straight to the TC_PRIMARY enum. A byte with
                           // no matching member still converts without error.
                           elem.TcTypeTransmitted.Value = (RenlaNix.CIPRemoteConstants.TC_PRIMARY)sqlReader.GetByte(29);
                        }
                        // Tag info is fetched inside the loop, once per row, while the reader is
                        // still open. It uses the timeline's LsmSerialNum and the same remote
                        // database object.
                        getTagInfoForElem(elem, _timeline.LsmSerialNum.Value, _ipdconnection.pIpRemoteDb);
                    }
                }
                // The reader is closed and nulled here, so the finally block skips it. This also
                // happens before getClipInfoForElem issues its own query.
                sqlReader.Close();
                sqlReader = null;

                if (elem != null)
                {
                    // Clip info is only looked up when a row was actually read.
                    getClipInfoForElem(elem, _ipdconnection.pIpRemoteDb);
                }

            }
            catch (Exception ex)
            {
                // Any exception, including one from the tag or clip lookups, discards a partly
                // built element. Callers never receive a half-filled TimelineElem.
                CLog.Log.AddException(m_LogType, ex);
                elem = null;
            }
            finally
            {
                // Runs only when an exception fired between Select and the normal close.
                if (sqlReader != null)
                {
                    sqlReader.Close();
                    sqlReader = null;
                }
            }

            return elem;
        }



        public int getElemID(int _timelineID, int _trackNum, uint _IRQIn, CIpRemoteDb.CIpRemoteDb _ipRemoteDB)
        {
            // Looks up an element's ID from its timeline ID, track number and IRQIn. Both the
            // track row and the element row must have SQLStatus equal to SQLSTATUS_VALID. A return
            // of 0 means not found or failed.
            SqlDataReader sqlReader = null;
            int res = 0;
            try
            {
                // Placeholder @4 appears twice in the SQL but is bound once, from the fourth
                // argument, so both status tests use the same value.
                String request = "SELECT TimeLineElem.ID " +
                                    "FROM (TimeLineTrack INNER JOIN TimeLineElem ON TimeLineTrack.ID = TimeLineElem.TrackID) " +
                                    "  WHERE " +
                                    "(TimeLineTrack.TimeLineID = @1) and " +
                                    "TimeLineTrack.TrackNumber = @2 and " +
                                    "TimeLineElem.IRQIn = @3 and " +
                                    "TimeLineTrack.SQLStatus = @4 and " +
                                    "TimeLineElem.SQLStatus = @4";

                // Read is part of the same condition, so only the first matching row is used. If
                // two valid elements shared a track number and IRQIn, one ID would be returned
                // arbitrarily.
                if (_ipRemoteDB.Select(ref sqlReader, request, _timelineID, _trackNum, _IRQIn, CIPRemoteConstants.SQLStatus.SQLSTATUS_VALID) == TorvoLinReturnCode.General.Default.OK && sqlReader.Read())
                {
                    res = sqlReader.GetInt32(0);

                }
                sqlReader.Close();
                sqlReader = null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // On error the result is forced back to 0, the same value as "no row".
                res = 0;
            }
            finally
            {
                if (sqlReader != null)
                {
                    sqlReader.Close();
                    sqlReader = null;
                }
            }

            return res;
        }



        public Timeline getTimeLineInfo(int _id)
        {
            // Opens its own CIpRemoteDb for this one query. The finally block destroys it on every
            // path, including the early returns inside try.
            CIpRemoteDb.CIpRemoteDb bdd = null;
            SqlDataReader sqlReader = null;
            Timeline _timelineInfo;
            String request;
            try
            {
                bdd = new CIpRemoteDb.CIpRemoteDb("getTimeLineInfo", m_LogType);

                // LsmSerialNum, LsmTimeLineNum, Name, AudioConfiguration, NumberOfTracks and VarID
                // are read without null checks. A NULL in any of them throws and ends in the
                // catch, which returns null.
                request = "Select LsmSerialNum, LsmTimeLineNum, Name, AudioConfiguration, NumberOfTracks, VarID, Owner, InitialTC from TimeLine where ID = @1";
                // The Timeline is created before the query runs. An ID with no row therefore
                // returns an empty Timeline, not null. Only a Select failure or an exception gives
                // null.
                _timelineInfo = new Timeline();

                if (bdd.Select(ref sqlReader, request, _id) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (sqlReader.Read())
                    {
                        _timelineInfo.LsmSerialNum.Value = sqlReader.GetInt32(0);
                        _timelineInfo.LsmTimeLineNum.Value = sqlReader.GetInt16(1);
                        _timelineInfo.Name.Value = sqlReader.GetString(2);
                        _timelineInfo.AudioConfiguration.Value = sqlReader.GetByte(3);
                        _timelineInfo.NumberOfTracks.Value = sqlReader.GetInt16(4);
                        _timelineInfo.VarID.Value = sqlReader.GetString(5);
                        // With no braces, only the Owner assignment on the next line depends on
                        // the null check.
                        if(!sqlReader.IsDBNull(6))
                        _timelineInfo.Owner.Value=sqlReader.GetString(6);
                        // InitialTC always gets a TimeCode in the video format returned by
                        // getFirstTrainVideoFormat for this serial number. A NULL InitialTC column
                        // therefore still leaves a usable, undecoded timecode.
                        _timelineInfo.InitialTC.Value = new TimeCode(getFirstTrainVideoFormat(_timelineInfo.LsmSerialNum.Value));
                        if (!sqlReader.IsDBNull(7))
                        {
                            _timelineInfo.InitialTC.Value = new TimeCode(getFirstTrainVideoFormat(_timelineInfo.LsmSerialNum.Value));
                            // A stored InitialTC replaces that default and is decoded with the
                            // same video format.
                            _timelineInfo.InitialTC.Value.FromDB((ulong)sqlReader.GetInt64(7));
                        }
                        
                    }
                    // Closing here, inside the OK branch, means the finally block only has to
                    // close the reader after an exception.
                    sqlReader.Close();
                    sqlReader = null;
                }
                else
                {
                    // A non-OK Select is logged with the requested ID. Null is returned, and the
                    // finally block still destroys the connection.
                    CLog.Log.AddError(m_LogType, "getClipInfo - Error while getting clip id = " + _id);
                    return null;
                }

                return _timelineInfo;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return null;
            }
            finally
            {
                if (bdd != null)
                {
                    bdd.Destroy();
                    bdd = null;
                }
                if (sqlReader != null)
                {
                    sqlReader.Close();
                    sqlReader = null;
                }
            }
        }

        public Timeline getTimeLineProperties(int _id)
        {
            // Reads the editable properties of a timeline (name, start timecode, description,
            // VarID, estimated duration) over a private connection destroyed in finally. It
            // returns null on failure and an empty Timeline when the ID has no row.
            CIpRemoteDb.CIpRemoteDb bdd = null;
            SqlDataReader sqlReader = null;
            Timeline _timelineInfo;
            String request;
            try
            {
                bdd = new CIpRemoteDb.CIpRemoteDb("getTimeLineProperties", m_LogType);

                request = "Select Name, InitialTC, Description, VarID, EstimatedDuration from TimeLine where ID = @1";
                _timelineInfo = new Timeline();

                if (bdd.Select(ref sqlReader, request, _id) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (sqlReader.Read())
                    {
                        // Name is trimmed and has no null check. A NULL name throws, is logged,
                        // and the method returns null.
                        _timelineInfo.Name.Value = sqlReader.GetString(0).Trim();
                        if (!sqlReader.IsDBNull(1))
                        {
                            // Unlike getTimeLineInfo, both timecodes here use the parameterless
                            // TimeCode constructor, so they are decoded without a
                            // timeline-specific video format. When the column is NULL, the field
                            // is left at the Timeline default.
                            _timelineInfo.InitialTC.Value = new TimeCode();
                            _timelineInfo.InitialTC.Value.FromDB((ulong)sqlReader.GetInt64(1));
                        }
                        if (!sqlReader.IsDBNull(2))
                        {
                            _timelineInfo.Description.Value = sqlReader.GetString(2);
                        }

                        if (!sqlReader.IsDBNull(3))
                        {
							// VarID is trimmed here but stored untrimmed by getTimeLineInfo.
							// Comparing values from the two methods may need trimming.
							_timelineInfo.VarID.Value = sqlReader.GetString(3).Trim();
						}

                        if (!sqlReader.IsDBNull(4))
                        {
                            _timelineInfo.EstimatedDuration.Value = new TimeCode();
                            _timelineInfo.EstimatedDuration.Value.FromDB((ulong)sqlReader.GetInt64(4));
                        }
                    }
                    sqlReader.Close();
                    sqlReader = null;
                }
                else
                {
                    // A non-OK Select returns null after logging the requested ID. The finally
                    // block still releases the connection and any reader.
                    CLog.Log.AddError(m_LogType, "getTimeLineProperties - Error while getting clip id = " + _id);
                    return null;
                }

                return _timelineInfo;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return null;
            }
            finally
            {
                if (bdd != null)
                {
                    bdd.Destroy();
                    bdd = null;
                }
                if (sqlReader != null)
                {
                    sqlReader.Close();
                    sqlReader = null;
                }
            }
        }


        public int getTimeLineIDFromVarID(int _serialNum, string _varID)
        {
            // The connection is created before the try, so an exception from the constructor goes
            // straight to the caller. Afterwards, Destroy runs on every path.
            CIpRemoteDb.CIpRemoteDb bdd = new CIpRemoteDb.CIpRemoteDb("getTimeLineIDFromVarID", m_LogType);

            try
            {
                // Maps a VarID within one serial number to a timeline row ID. Scalar fills o, and
                // -1 is returned when Scalar is not OK, leaves o null, or throws.
                String request = "Select ID from TimeLine where LsmSerialNum = @1 and VarID = @2";
                object o = null;
                if (bdd.Scalar(ref o, request, _serialNum, _varID) == TorvoLinReturnCode.General.Default.OK && o != null)
                {
                    // If several timelines share the VarID, the method returns whichever single
                    // value Scalar produces.
                    return Convert.ToInt32(o);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (bdd != null)
                {
                    bdd.Destroy();
                    bdd = null;
                }
            }
            return -1;
        }

        public int getTimeLineIDFromLsmNum(int _serialNum, short _lsmNum)
        {
            // Same pattern as the VarID lookup, but keyed on LsmTimeLineNum, passed as a short to
            // match the Int16 read elsewhere. -1 again means not found or failed.
            CIpRemoteDb.CIpRemoteDb bdd = new CIpRemoteDb.CIpRemoteDb("getTimeLineIDFromLsmNum", m_LogType);

            try
            {
                String request = "Select ID from TimeLine where LsmSerialNum = @1 and LsmTimeLineNum = @2";
                object o = null;
                if (bdd.Scalar(ref o, request, _serialNum, _lsmNum) == TorvoLinReturnCode.General.Default.OK && o != null)
                {
                    return Convert.ToInt32(o);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (bdd != null)
                {
                    bdd.Destroy();
                    bdd = null;
                }
            }
            return -1;
        }

        public string getLouthIdForElem(int _id)
        {
            // Reads one element's ClipLouthID over a private connection. It falls back to an empty
            // string when nothing is returned or an error is logged.
            CIpRemoteDb.CIpRemoteDb bdd = new CIpRemoteDb.CIpRemoteDb("getLouthIdForElem", m_LogType);

            try
            {
                String request = "Select ClipLouthID from TimeLineElem where ID = @1";
                object o = null;
                if (bdd.Scalar(ref o, request, _id) == TorvoLinReturnCode.General.Default.OK && o != null)
                {
                    // Convert.ToString turns whatever Scalar returned into a string. No
                    // white-to-black rewrite is applied here, unlike getElem.
                    return Convert.ToString(o);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (bdd != null)
                {
                    bdd.Destroy();
                    bdd = null;
                }
            }
            return "";
        }


        public ClipInfo getClipInfo(int _id)
        {
            // Wraps the two-argument overload in a short-lived IpdConnection and disposes it in
            // finally. The overload handles its own query errors, so this catch mainly covers
            // opening the connection.
            IpdConnection.IpdConnection bdd = null;
            try
            {
                bdd = new IpdConnection.IpdConnection("getClipInfo", m_LogType);

                return getClipInfo(_id, bdd.pIpRemoteDb);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return null;
            }
            finally
            {
                if (bdd != null)
                {
                    bdd.Dispose();
                }
            }

        }

        public ClipInfo getClipInfo(int _id, CIpRemoteDb.CIpRemoteDb _pRemoteDb)
        {
            // Loads one AssetItem with its Asset and Storage through an implicit three-table join.
            // An item whose Asset or Storage row is missing produces no row and so returns null.
            // The caller owns _pRemoteDb, and only the reader is closed here.
            SqlDataReader sqlReader = null;
            ClipInfo _ClipInfo;
            String request;
            byte type;

            try
            {
                request = " SELECT " +

                                // traitement des limites utilisateurs
                                "AssetItem.AssetItemTodLimitIn, AssetItem.AssetItemTodLimitOut, AssetItem.AssetItemTodTCIn, AssetItem.AssetItemTodTCOut, " +
                                "AssetItem.AssetItemUserLimitIn, AssetItem.AssetItemUserLimitOut, AssetItem.AssetItemUserTCIn, AssetItem.AssetItemUserTCOut, " +
                                "AssetItem.Name, AssetItem.ClipLouthID, AssetItem.DisplayLsmKey, " +
                                "AssetItem.ID, Asset.PrimaryType, AssetItem.Type, AssetItem.Mode, Asset.MSListID, Storage.Type, AssetItem.NbChannelAV, " +
                                "AssetItem.ProtectIn, Storage.TypeMachine, AssetItem.LsmSerialNum, AssetItem.VideoFormat, " +
                                "AssetItem.BorneIn, AssetItem.BorneOut, AssetItem.VarID, AssetItem.DiffStatus, AssetItem.MediaItemID, AssetItem.TCSourceTOD, AssetItem.TCSourceUSR, AssetItem.LsmID " +
                            " FROM AssetItem, Asset, Storage " +
                            " WHERE AssetItem.ID = @1 and Asset.ID = AssetItem.AssetID and AssetItem.StorageID = Storage.ID";

                // Created before the query, but unlike the timeline lookups, this method returns
                // null rather than an empty object when no row is read.
                _ClipInfo = new ClipInfo();

                // When no row is read, the early return still passes through the finally block,
                // which closes the reader.
                if (_pRemoteDb.Select(ref sqlReader, request, _id) == TorvoLinReturnCode.General.Default.OK)
                {
                    // la fonction retourne null meme si pas d element dans la bdd (clip supprimé par exemple)
                    if (sqlReader.Read())
                    {
                        // la boucle se fait sur 1 seul element

                        if (!sqlReader.IsDBNull(21))
                            _ClipInfo.VideoFormat = sqlReader.GetByte(21);

                        // The video format is read before any timecode is built, because each
                        // TimeCode takes it at construction. If VideoFormat is NULL, the ClipInfo
                        // default is used.
                        type = sqlReader.GetByte(12);
                        _ClipInfo.LimitIn = new TimeCode(_ClipInfo.VideoFormat);
                        _ClipInfo.LimitOut = new TimeCode(_ClipInfo.VideoFormat);
                        _ClipInfo.TCIn = new TimeCode(_ClipInfo.VideoFormat);
                        _ClipInfo.TCOut = new TimeCode(_ClipInfo.VideoFormat);

                        _ClipInfo.TCSourceTOD=new TimeCode(_ClipInfo.VideoFormat);
                        _ClipInfo.TCSourceUSR=new TimeCode(_ClipInfo.VideoFormat);

                        // The branch is chosen by Asset.PrimaryType (ordinal 12), not
                        // AssetItem.Type (ordinal 13). A primary type of 0 takes the four Tod
                        // limit and timecode columns (0 to 3). Any other value, such as 1, takes
                        // the User columns (4 to 7) into the same four fields.
                        if (type == 0) // 0 = PARENT
                        {
                            if (!sqlReader.IsDBNull(0))
                                _ClipInfo.LimitIn.FromDB((ulong)sqlReader.GetInt64(0));
                            if (!sqlReader.IsDBNull(1))
                                _ClipInfo.LimitOut.FromDB((ulong)sqlReader.GetInt64(1));
                            if (!sqlReader.IsDBNull(2))
                                _ClipInfo.TCIn.FromDB((ulong)sqlReader.GetInt64(2));
                            if (!sqlReader.IsDBNull(3))
                                _ClipInfo.TCOut.FromDB((ulong)sqlReader.GetInt64(3));

                        }
                        else
                        {
                            if (!sqlReader.IsDBNull(4))
                                _ClipInfo.LimitIn.FromDB((ulong)sqlReader.GetInt64(4));
                            if (!sqlReader.IsDBNull(5))
                                _ClipInfo.LimitOut.FromDB((ulong)sqlReader.GetInt64(5));
                            if (!sqlReader.IsDBNull(6))
                                _ClipInfo.TCIn.FromDB((ulong)sqlReader.GetInt64(6));
                            if (!sqlReader.IsDBNull(7))
                                _ClipInfo.TCOut.FromDB((ulong)sqlReader.GetInt64(7));

                        }
                        // Name, ClipLouthID and DisplayLsmKey have no null checks. A NULL in any
                        // of them throws and the method returns null.
                        _ClipInfo.Name = sqlReader.GetString(8);

                        _ClipInfo.ClipLouthID = sqlReader.GetString(9);

                        _ClipInfo.DisplayLSMKey = sqlReader.GetString(10);

                        _ClipInfo.Id = sqlReader.GetInt32(11);
                        // The same byte that chose the limit columns above is also stored as the
                        // PrimaryType enum.
                        _ClipInfo.PrimaryType = (CIPRemoteConstants.TC_PRIMARY)sqlReader.GetByte(12);
                        _ClipInfo.Type = (CIPRemoteConstants.AssetItemType)sqlReader.GetByte(13);
                        _ClipInfo.Mode = (CIPRemoteConstants.Mode)sqlReader.GetByte(14);
                        if (!sqlReader.IsDBNull(15))
                        {
                            _ClipInfo.MSListID = sqlReader.GetInt32(15);
                        }
                        if (!sqlReader.IsDBNull(16))
                        {
                            _ClipInfo.StorageType = (CIPRemoteConstants.StorageType)sqlReader.GetByte(16);
                        }
                        if (!sqlReader.IsDBNull(17))
                        {
                            _ClipInfo.NbChannelAV = (CIPRemoteConstants.AssetItemSLSMType)sqlReader.GetByte(17);
                        }



                        if (!sqlReader.IsDBNull(18))
                            _ClipInfo.ClipProtectIn = sqlReader.GetInt32(18);
                        if (!sqlReader.IsDBNull(19))
                            _ClipInfo.TypeMachine = (CIPRemoteConstants.TypeMachine)sqlReader.GetByte(19);
                        if (!sqlReader.IsDBNull(20))
                            _ClipInfo.LsmSerialNum = sqlReader.GetInt32(20);

                        // BorneIn and BorneOut are stored signed and cast to uint, so negative
                        // values wrap.
                        if (!sqlReader.IsDBNull(22))
                            _ClipInfo.BorneIn = (uint)sqlReader.GetInt32(22);
                        if (!sqlReader.IsDBNull(23))
                            _ClipInfo.BorneOut = (uint)sqlReader.GetInt32(23);

                        if (!sqlReader.IsDBNull(24))
                            _ClipInfo.VarID = sqlReader.GetString(24);

                        if (!sqlReader.IsDBNull(25))
                            _ClipInfo.DiffStatus = sqlReader.GetByte(25);
                        if (!sqlReader.IsDBNull(26))
                            _ClipInfo.MediaItemID = sqlReader.GetInt32(26);

                        // The source timecodes were created above in the clip's video format and
                        // are only overwritten when the column is present.
                        if (!sqlReader.IsDBNull(27))
                            _ClipInfo.TCSourceTOD.FromDB((ulong)sqlReader.GetInt64(27));

                        if (!sqlReader.IsDBNull(28))
                            _ClipInfo.TCSourceUSR.FromDB((ulong)sqlReader.GetInt64(28));

                        if (!sqlReader.IsDBNull(29))
                            _ClipInfo.LsmID = sqlReader.GetInt16(29);

                        // check if the clip is involved in a job restore
                        if (_ClipInfo.Id > 0)
                        {
                            TargetHistoryJob _targetHistoryJob = null;
                            // Asks the XFileManager singleton for a target history job for this
                            // clip ID. This is an extra lookup outside the SQL above, made only
                            // for positive IDs.
                            _targetHistoryJob = XFileManager.CXFileManager.XFileManager.GetTargetHistoryJobCheckAssetForClipIDInTM(_ClipInfo.Id);
                            // The clip counts as being in a restore only while progress is known
                            // and within [0, 100). For example, 42 sets the flag, while 100
                            // (finished), -1 or a null ProgressPCT leave it false.
                            if ((_targetHistoryJob != null) && (_targetHistoryJob.ProgressPCT.IsNull == false) && (_targetHistoryJob.ProgressPCT.Value >= 0) && (_targetHistoryJob.ProgressPCT.Value < 100))
                                _ClipInfo.IsInJobResoreList = true;
                        }
                    }
                    else return null;

                    sqlReader.Close();
                    sqlReader = null;
                }
                else
                {
                    // A non-OK Select returns null. The reader is still null, so the finally block
                    // has nothing to close.
                    CLog.Log.AddError(m_LogType, "getClipInfo - Error while getting clip id = " + _id);
                    return null;
                }

                return _ClipInfo;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return null;
            }
            finally
            {
                if (sqlReader != null)
                {
                    sqlReader.Close();
                    sqlReader = null;
                }
            }

        }

        public ArrayList GetClipIDs(int _timelineID)
        {
            // Collects the AssetItem IDs whose ClipLouthID is used by any element on any track of
            // the given timeline. The outer query reads AssetItem once, so each item appears at
            // most once. Several items sharing a ClipLouthID are all returned.
            CIpRemoteDb.CIpRemoteDb bdd = null;
            SqlDataReader sqlReader = null;
            // The list is created up front and always returned, never null. After an error it can
            // be empty or hold only the rows read before the failure. The entries are boxed ints.
            ArrayList clipIDs = new ArrayList();

            try
            {
                bdd = new CIpRemoteDb.CIpRemoteDb("GetClipIDs", m_LogType);

                String request = "Select ID from AssetItem where ClipLouthID in (select ClipLouthID from TimeLineElem where TrackID in (select ID from TimeLineTrack where TimeLineID = @1))";

                if (bdd.Select(ref sqlReader, request, _timelineID) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (sqlReader.Read())
                    {
                        // NULL IDs are skipped instead of throwing, so one bad row does not lose
                        // the rest.
                        if (!sqlReader.IsDBNull(0)) clipIDs.Add(sqlReader.GetInt32(0));
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup is wrapped in its own try, so a failure while destroying the connection
                // or closing the reader is logged and does not replace the list being returned.
                try
                {
                    if (bdd != null)
                    {
                        bdd.Destroy();
                        bdd = null;
                    }
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return clipIDs;
        }

        public byte getNumMachineSDTI(int _serialNumber)
        {
            // Opens a temporary IpdConnection for the overload below. A failure here returns 0,
            // while the overload itself falls back to 255, so callers see two different failure
            // values.
            IpdConnection.IpdConnection bdd = null;
            try
            {
                bdd = new IpdConnection.IpdConnection("getNumMachineSDTI", m_LogType);

                return getNumMachineSDTI(_serialNumber, bdd.pIpRemoteDb);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return 0;
            }
            finally
            {
                if (bdd != null)
                {
                    bdd.Dispose();
                }
            }
        }

        public byte getNumMachineSDTI(int _serialNumber, CIpRemoteDb.CIpRemoteDb _pRemoteDb)
        {
            String request;
            object o;

            try
            {
                // Reads NumMachineSDTI for the Storage row with this serial number, through the
                // caller's connection, which is left open.
                request = " SELECT NumMachineSDTI " +
                            " FROM Storage " +
                            " WHERE SerialNumber = @1";

                o = null;
                if (_pRemoteDb.Scalar(ref o, request, _serialNumber) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Convert.ToByte gives 0 for a null object. If Scalar reports OK with no row,
                    // the result is 0, not 255. A value above 255 throws OverflowException and
                    // falls through to 255.
                    return Convert.ToByte(o);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            // Returned when Scalar is not OK or an exception was logged.
            return 255;

        }

        public int getSerialNumFromNumUser(byte _numMachine, int _serialNumInSameNetwork)
        {
            CIpRemoteDb.CIpRemoteDb bdd = null;
            String request;
            object o;


            try
            {
                // Finds the serial number of the Storage whose NumUser matches, limited to the
                // network or networks of the given serial number. Example: with _numMachine 3 and
                // a serial on network N, the query returns the serial of user 3 on N.
                request = " SELECT SerialNumber  " +
                            " FROM Storage " +
                            " WHERE NumUser = @1 and NetworkID IN (Select NetworkID from Storage where SerialNumber = @2)";

                o = null;
                bdd = new CIpRemoteDb.CIpRemoteDb("getSerialNumFromNumUser", m_LogType);
                // When several rows match, Scalar supplies the single value used. Convert.ToInt32
                // of a null object gives 0.
                if (bdd.Scalar(ref o, request, _numMachine,_serialNumInSameNetwork) == TorvoLinReturnCode.General.Default.OK)
                {
                    return Convert.ToInt32(o);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // As in GetClipIDs, cleanup errors are caught and logged so they cannot escape the
                // finally block.
                try
                {
                    if (bdd != null)
                    {
                        bdd.Destroy();
                        bdd = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            // int.MaxValue is the not-found or failure result, chosen outside the range of normal
            // serial numbers.
            return int.MaxValue;
        }

        public byte getNumUser(int _serialNumber)
        {

            CIpRemoteDb.CIpRemoteDb bdd = null;
            String request;
            object o;


            try
            {
                // Here the connection is created inside the try, so a constructor failure is
                // logged and yields 255, not an exception.
                bdd = new CIpRemoteDb.CIpRemoteDb("getNumUser", m_LogType);

                request = " SELECT NumUser " +
                            " FROM Storage " +
                            " WHERE SerialNumber = @1";

                o = null;
                if (bdd.Scalar(ref o, request, _serialNumber) == TorvoLinReturnCode.General.Default.OK)
                {
                    // As in getNumMachineSDTI, a null scalar converts to 0 and a value above 255
                    // throws, is caught, and gives 255.
                    return Convert.ToByte(o);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (bdd != null)
                    {
                        bdd.Destroy();
                        bdd = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            // 255 is returned when the query does not report OK or an exception was logged.
            return 255;


        }


    }



}
