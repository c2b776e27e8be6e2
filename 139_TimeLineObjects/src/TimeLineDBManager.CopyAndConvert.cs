/*
 * Loads a timeline from the database with its tracks, elements, clip info, tags and locators. It
 * also drives two remote operations: copying or moving a timeline, and converting a playlist into
 * a timeline. For each remote operation it gathers choices from a dialog or from arguments, then
 * sends a command through the synchro DB manager that routes to the LSM concerned. The
 * copyTimeLine overloads funnel into the five-argument list form, which resolves the destination
 * and mode and then calls the Timeline-based overload; that overload builds a TimelineInfoCopy and
 * returns a ticket. The convertPlaylistIntoTimeline overloads funnel into the four-argument form,
 * which reads the playlist row, asks the user, checks for number and VarID clashes and then sends
 * the command. Errors are logged through CLog and become null, false or 0, and every connection or
 * reader opened here is released in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Drawing;
using ComponentManager;
using System.Windows.Forms;
using IpdDataObject;
using RenlaNix;
using CLog = Log.CLog;
using UserManager;
using CIpRemoteDb;
using ScreenManager;
using IpdDataObject.Classes;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLineObjects
{
    public partial class TimeLineDBManager
    {
        #region TimeLine

        #region Load
        /// <summary>
        /// Reads one TimeLine row, then all its tracks and elements from a single join, then
        /// enriches each element through the clip, tag and locator helpers, and finally settles the
        /// timeline's video format. Returns null when either select fails, when the timeline row is
        /// missing, or on any exception, so callers never get a partly built Timeline.
        /// </summary>
        public Timeline doLoadTimeLine(int _timeLineID, CIpRemoteDb.CIpRemoteDb _ipRemoteDb)
        {
            // One reader variable serves both selects. After each explicit Close it is set back to
            // null, so the finally block only closes a reader left open by an early return or an
            // exception.
            SqlDataReader sqlDataReaderEx = null;

            try
            {
                Timeline l_timeline = new Timeline();
                l_timeline.Tracks = new List<TimelineTrack>();

                // The GetXxx indexes below follow this select list exactly, so adding or
                // reordering a column shifts every read after it. Index 8 (VideoFormat) is
                // selected but never read, because the timeline's format is worked out later from
                // its clips.
                String l_sqlQuery =
                "Select " +
                    "ID," +             //0
                    "LsmTimeLineNum," +     //1
                    "Name," +               //2
                    "CreationDate," +       //3
                    "LastUpdateDate," +     //4
                    "InitialTC," +          //5
                    "NowLinePosition," +    //6
                    "LsmSerialNum," +       //7
                    "VideoFormat," +        //8
                    "NumberOfTracks," +     //9
                    "AudioConfiguration, " + //10
                    "EffectiveDuration, " +
                    "ProfileID, " +
                    "Description, " +
                    "KWID1, KWID2, KWID3, KWID4, KWID5, " +
                    "DisplayLsmTimeLineNum," +
                    "EstimatedDuration, " +  //20
                    "Owner " +
                    ", VarID " +
                    "from TimeLine where ID = @1 and SQLStatus = @2";

                // @1 is bound to _timeLineID and @2 to 1, so only a row with SQLStatus 1 is found.
                if (_ipRemoteDb.Select(ref sqlDataReaderEx, l_sqlQuery, _timeLineID, 1) == TorvoLinReturnCode.General.Default.OK)
                {
                    // When no row matches, control goes to the else branch below, which logs and
                    // returns null.
                    if (sqlDataReaderEx.Read())
                    {
                        // Each property is written only when its column is non-null, so a NULL
                        // column leaves the property as the Timeline constructor set it.
                        if (!sqlDataReaderEx.IsDBNull(0)) l_timeline.ID.Value = sqlDataReaderEx.GetInt32(0);
                        if (!sqlDataReaderEx.IsDBNull(1)) l_timeline.LsmTimeLineNum.Value = sqlDataReaderEx.GetInt16(1);
                        if (!sqlDataReaderEx.IsDBNull(2)) l_timeline.Name.Value = sqlDataReaderEx.GetString(2).Trim();
                        if (!sqlDataReaderEx.IsDBNull(3)) l_timeline.CreationDate.Value = sqlDataReaderEx.GetDateTime(3);
                        if (!sqlDataReaderEx.IsDBNull(4)) l_timeline.LastUpdateDate.Value = sqlDataReaderEx.GetDateTime(4);
                        // Timecodes are stored as 64-bit integers. Each one is reinterpreted as
                        // ulong and decoded by FromDB into a TimeCode created here.
                        if (!sqlDataReaderEx.IsDBNull(5))
                        {
                            l_timeline.InitialTC.Value = new TimeCode();
                            l_timeline.InitialTC.Value.FromDB((ulong)sqlDataReaderEx.GetInt64(5));
                        }
                        if (!sqlDataReaderEx.IsDBNull(6))
                        {
                            l_timeline.NowLinePosition.Value = new TimeCode();
                            l_timeline.NowLinePosition.Value.FromDB((ulong)sqlDataReaderEx.GetInt64(6));
                        }
                        if (!sqlDataReaderEx.IsDBNull(7)) l_timeline.LsmSerialNum.Value = sqlDataReaderEx.GetInt32(7);

                        if (!sqlDataReaderEx.IsDBNull(9)) l_timeline.NumberOfTracks.Value = sqlDataReaderEx.GetInt16(9);
                        if (!sqlDataReaderEx.IsDBNull(10)) l_timeline.AudioConfiguration.Value = sqlDataReaderEx.GetByte(10);
                        // EffectiveDuration is the only timeline field given an explicit value (0)
                        // when its column is NULL.
                        if (!sqlDataReaderEx.IsDBNull(11)) l_timeline.EffectiveDuration.Value = (uint)sqlDataReaderEx.GetInt32(11);
                        else l_timeline.EffectiveDuration.Value = 0;
                        if (!sqlDataReaderEx.IsDBNull(12)) l_timeline.ProfileID.Value = System.Convert.ToInt32(sqlDataReaderEx.GetInt32(12));
                        if (!sqlDataReaderEx.IsDBNull(13)) l_timeline.Description.Value = sqlDataReaderEx.GetString(13);
                        if (!sqlDataReaderEx.IsDBNull(14)) l_timeline.KWID1.Value = System.Convert.ToInt32(sqlDataReaderEx.GetInt32(14));
                        if (!sqlDataReaderEx.IsDBNull(15)) l_timeline.KWID2.Value = System.Convert.ToInt32(sqlDataReaderEx.GetInt32(15));
                        if (!sqlDataReaderEx.IsDBNull(16)) l_timeline.KWID3.Value = System.Convert.ToInt32(sqlDataReaderEx.GetInt32(16));
                        if (!sqlDataReaderEx.IsDBNull(17)) l_timeline.KWID4.Value = System.Convert.ToInt32(sqlDataReaderEx.GetInt32(17));
                        if (!sqlDataReaderEx.IsDBNull(18)) l_timeline.KWID5.Value = System.Convert.ToInt32(sqlDataReaderEx.GetInt32(18));
                        if (!sqlDataReaderEx.IsDBNull(19)) l_timeline.DisplayLsmTlNum.Value = sqlDataReaderEx.GetString(19);
                        if (!sqlDataReaderEx.IsDBNull(20))
                        {
                            l_timeline.EstimatedDuration.Value = new TimeCode();
                            l_timeline.EstimatedDuration.Value.FromDB((ulong)sqlDataReaderEx.GetInt64(20));
                        }
                        if (!sqlDataReaderEx.IsDBNull(21))
                        {
                            l_timeline.Owner.Value = sqlDataReaderEx.GetString(21);
                        }
                        if (!sqlDataReaderEx.IsDBNull(22)) l_timeline.VarID.Value = sqlDataReaderEx.GetString(22);
                        // The first reader must be closed before the same variable receives the
                        // track reader.
                        sqlDataReaderEx.Close();
                        sqlDataReaderEx = null;

                        // Each result row is one element joined to its track, so the track columns
                        // repeat on every element row. A track with no element at SQLStatus 1
                        // produces no row and is not loaded. Column 12 is a constant, and columns
                        // 4, 23 and 35 are selected but not read.
                        String l_sqlQueryTrack =
                        "SELECT TimeLineTrack.ID, TimeLineTrack.Type, TimeLineTrack.TrackNumber, " +          //0 1 2
                         "TimeLineTrack.Muted, TimeLineTrack.OldPLID, TimeLineElem.ID, TimeLineElem.LsmElemNum, " +   //3 4 5 6 
                         " TimeLineTrack.NumberOfElems, TimeLineElem.ClipLouthID, TimeLineElem.IRQIn, TimeLineElem.TCIn," +      //7 8 9 10 
                         " TimeLineElem.TCOut, " +       //11 
                         "'DUMMY', " +                  //12 
                         " TimeLineElem.Label, TimeLineElem.Muted, TimeLineElem.SpeedN, TimeLineElem.SpeedD, " + //13 14 15 16
                         " TimeLineElem.ForeGroundColor_R, TimeLineElem.ForeGroundColor_G, " +             //17 18 
                         " TimeLineElem.ForeGroundColor_B, " +
                         " TimeLineElem.BackGroundColor_R, TimeLineElem.BackGroundColor_G, TimeLineElem.BackGroundColor_B, " +
                         " TimeLineElem.OldElemPlsID, " +   //23 
                         " TimeLineElem.Synchro, TimeLineElem.EffectType, TimeLineElem.EffectDuration, TimeLineElem.EffectPos," +//24 25 26 27
                         " TimeLineElem.Status, TimeLineElem.SynchronizeGUID, TimeLineElem.TcTypeTransmitted, TimeLineElem.UserType, FieldShortIn, FieldShortOut, " +
                         "TimeLineTrack.LsmTrackNum, TCFrozen " +
                         " FROM (TimeLineTrack INNER JOIN TimeLineElem ON TimeLineTrack.ID = TimeLineElem.TrackID) " +
                          "WHERE (TimeLineTrack.TimeLineID = @1) and TimeLineTrack.SQLStatus = @2 and TimeLineElem.SQLStatus = @2 " +
                          " ORDER BY TimeLineTrack.Type, TimeLineTrack.TrackNumber, TimeLineElem.IRQIn";

                        // The track query is keyed on the ID just read from the row. Tracks and
                        // elements are both filtered on SQLStatus 1.
                        if (_ipRemoteDb.Select(ref sqlDataReaderEx, l_sqlQueryTrack, l_timeline.ID.Value, 1) == TorvoLinReturnCode.General.Default.OK)
                        {
                            TimelineTrack l_timelineTrack = null;
                            TimelineElem l_timelineElem = null;

                            // l_TrackIdTmp starts at 0, so the first row opens a new track
                            // whenever its track ID is non-zero.
                            int l_TrackId = 0;
                            int l_TrackIdTmp = 0;

                            // Grouping depends on the ORDER BY keeping the rows of one track
                            // together. A change of track ID between two consecutive rows starts a
                            // new TimelineTrack. Example: track IDs 7, 7, 9 give two tracks,
                            // holding two elements and one element.
                            while (sqlDataReaderEx.Read())
                            {
                                l_TrackId = sqlDataReaderEx.GetInt32(0);
                                if (l_TrackId != l_TrackIdTmp)
                                {
                                    //Nouvelle Piste : on crée un nouvelle objet et on l'initialise
                                    l_timelineTrack = new TimelineTrack();
                                    l_timeline.Tracks.Add(l_timelineTrack);

                                    l_timelineTrack.ID.Value = l_TrackId;
                                    if (!sqlDataReaderEx.IsDBNull(1)) l_timelineTrack.Type.Value = sqlDataReaderEx.GetByte(1);
                                    if (!sqlDataReaderEx.IsDBNull(2)) l_timelineTrack.TrackNumber.Value = System.Convert.ToUInt16((sqlDataReaderEx.GetInt16(2)));
                                    // LsmTrackNum is read from column 34, near the end of the
                                    // select list, not next to the other track columns.
                                    if (!sqlDataReaderEx.IsDBNull(34)) l_timelineTrack.LsmTrackNum.Value = System.Convert.ToUInt16((sqlDataReaderEx.GetInt16(34)));
                                    if (!sqlDataReaderEx.IsDBNull(3)) l_timelineTrack.Mute.Value = sqlDataReaderEx.GetByte(3);

                                    l_timelineTrack.Elems = new List<TimelineElem>();
                                    // The track copies the timeline's LSM number, narrowed to
                                    // ushort, which is why the timeline row is read before any
                                    // track.
                                    l_timelineTrack.LsmTimeLineNum.Value = (ushort)l_timeline.LsmTimeLineNum.Value;

                                    if (!sqlDataReaderEx.IsDBNull(7)) l_timelineTrack.NumberOfElems.Value = System.Convert.ToUInt16((sqlDataReaderEx.GetInt16(7)));

                                    // This back-reference lets element-level code reach the parent
                                    // timeline through the track.
                                    l_timelineTrack.TimeLine = l_timeline;
                                }

                                // A new element is created for every row, whether or not the row
                                // also opened a new track.
                                l_timelineElem = new TimelineElem();

                                if (!sqlDataReaderEx.IsDBNull(5)) l_timelineElem.ID.Value = sqlDataReaderEx.GetInt32(5);
                                if (!sqlDataReaderEx.IsDBNull(6)) l_timelineElem.LsmElemNum.Value = (uint)sqlDataReaderEx.GetInt32(6);
                                if (!sqlDataReaderEx.IsDBNull(8)) l_timelineElem.ClipLouthID.Value = sqlDataReaderEx.GetString(8);
                                // "@WHTCLP!" is rewritten to "@BLKCLP!", so the enrichment loop
                                // below only tests for "@BLKCLP!".
                                if (l_timelineElem.ClipLouthID.Value == "@WHTCLP!") l_timelineElem.ClipLouthID.Value = "@BLKCLP!";
                                if (!sqlDataReaderEx.IsDBNull(9)) l_timelineElem.IRQIn.Value = (uint)sqlDataReaderEx.GetInt32(9);
                                // TCIn and TCOut are decoded into the TimeCode objects the element
                                // already holds; no new TimeCode is created here, unlike for the
                                // timeline's own timecodes.
                                if (!sqlDataReaderEx.IsDBNull(10)) l_timelineElem.TCIn.Value.FromDB((ulong)sqlDataReaderEx.GetInt64(10));
                                if (!sqlDataReaderEx.IsDBNull(11)) l_timelineElem.TCOut.Value.FromDB((ulong)sqlDataReaderEx.GetInt64(11));
                                // The element's VideoFormat follows TCIn. If TCIn was NULL, it
                                // takes whatever format the element's TimeCode had by default.
                                l_timelineElem.VideoFormat.Value = (byte)l_timelineElem.TCIn.Value.VideoFormat;

                                if (!sqlDataReaderEx.IsDBNull(13)) l_timelineElem.ElemLabel.Value = sqlDataReaderEx.GetString(13);
                                if (!sqlDataReaderEx.IsDBNull(14)) l_timelineElem.Muted.Value = sqlDataReaderEx.GetByte(14);
                                if (!sqlDataReaderEx.IsDBNull(15)) l_timelineElem.SpeedN.Value = sqlDataReaderEx.GetInt16(15);
                                if (!sqlDataReaderEx.IsDBNull(16)) l_timelineElem.SpeedD.Value = System.Convert.ToUInt16((sqlDataReaderEx.GetInt16(16)));
                                // A colour is set only when all three components are non-null.
                                // Color.FromArgb with three bytes gives an opaque colour;
                                // otherwise ForeColor keeps its default.
                                if (!sqlDataReaderEx.IsDBNull(17) &&
                                    !sqlDataReaderEx.IsDBNull(18) &&
                                    !sqlDataReaderEx.IsDBNull(19))
                                {
                                    l_timelineElem.ForeColor = Color.FromArgb(sqlDataReaderEx.GetByte(17),
                                        sqlDataReaderEx.GetByte(18),
                                        sqlDataReaderEx.GetByte(19));
                                }
                                // Same all-or-nothing rule for the background colour, using
                                // columns 20 to 22.
                                if (!sqlDataReaderEx.IsDBNull(20) &&
                                    !sqlDataReaderEx.IsDBNull(21) &&
                                    !sqlDataReaderEx.IsDBNull(22))
                                {
                                    l_timelineElem.BackColor = Color.FromArgb(sqlDataReaderEx.GetByte(20),
                                        sqlDataReaderEx.GetByte(21),
                                        sqlDataReaderEx.GetByte(22));
                                }
                                if (!sqlDataReaderEx.IsDBNull(24)) l_timelineElem.Synchro.Value = (uint)sqlDataReaderEx.GetInt32(24);
                                if (!sqlDataReaderEx.IsDBNull(25)) l_timelineElem.EffectType.Value = sqlDataReaderEx.GetByte(25);
                                if (!sqlDataReaderEx.IsDBNull(26)) l_timelineElem.EffectDuration.Value = (ushort)sqlDataReaderEx.GetInt16(26);
                                if (!sqlDataReaderEx.IsDBNull(27)) l_timelineElem.EffectPos.Value = (ushort)sqlDataReaderEx.GetInt16(27);
                                if (!sqlDataReaderEx.IsDBNull(28)) l_timelineElem.Status.Value = (ushort)sqlDataReaderEx.GetInt16(28);
                                if (!sqlDataReaderEx.IsDBNull(29)) l_timelineElem.SynchronizeGUID.Value = (sqlDataReaderEx.GetString(29));
                                // The stored byte is cast directly to the TC_PRIMARY enum.
                                if (!sqlDataReaderEx.IsDBNull(30)) l_timelineElem.TcTypeTransmitted.Value = (CIPRemoteConstants.TC_PRIMARY)sqlDataReaderEx.GetByte(30);
                                if (!sqlDataReaderEx.IsDBNull(31)) l_timelineElem.UserType.Value = sqlDataReaderEx.GetByte(31);
                                if (!sqlDataReaderEx.IsDBNull(32)) l_timelineElem.FieldShortIn.Value = (uint)sqlDataReaderEx.GetInt32(32);
                                if (!sqlDataReaderEx.IsDBNull(33)) l_timelineElem.FieldShortOut.Value = (uint)sqlDataReaderEx.GetInt32(33);

                                // The element is linked to its track before it is appended.
                                // Elements therefore stay in IRQIn order within each track.
                                l_timelineElem.Track = l_timelineTrack;
                                l_timelineTrack.Elems.Add(l_timelineElem);


                                // Remembering this row's track ID is what lets the next row detect
                                // a track change.
                                l_TrackIdTmp = l_TrackId;
                            } // while (sqlDataReaderEx.Read())

                        }
                        else
                        {
                            // Reached when the track select fails: the timeline row was found but
                            // the method still returns null, and the reader is closed by the
                            // finally block.
                            String errorMsg = "LoadTimeLine - Error while loading time line - ";
                            errorMsg += _timeLineID;
                            CLog.Log.AddError(m_LogType, errorMsg);
                            return null;
                        }

                        // The second reader is closed before the helper calls, which run their own
                        // queries through _ipRemoteDb.
                        sqlDataReaderEx.Close();
                        sqlDataReaderEx = null;


                        // Becomes true when the first eligible element supplies the timeline's
                        // format; later elements cannot override it.
                        bool l_bRefVideoFormatExists = false;

                        // On charge les infos additionnelles sur les clips de la time line
                        // La résolution vidéo de la TL, la DATE de création du clip louth.
                        foreach (TimelineTrack l_timelineTrackTmp in l_timeline.Tracks)
                        {
                            // Elements are visited in load order (track type, then track number,
                            // then IRQIn), so "first" below means first in that order.
                            foreach (TimelineElem l_timelineElemTmp in l_timelineTrackTmp.Elems)
                            {
                                // Si ce n'est pas un écran noir, on load des infos supplémentaires.
                                if (l_timelineElemTmp.ClipLouthID.Value != "@BLKCLP!")
                                {
                                    // Must run before the format test that follows, because that
                                    // test reads ClipLimitIn.
                                    this.getClipInfoForElem(l_timelineElemTmp, _ipRemoteDb);
                                    //Mémorisation du format de la première video rencontrée sachant que c'est probablement le bon
                                    if (!l_bRefVideoFormatExists && l_timelineElemTmp.Status.Value != 0)
                                    {
                                        // Only an element with non-zero Status can set the format,
                                        // and the value comes from ClipLimitIn rather than TCIn.
                                        l_timeline.VideoFormat.Value = (byte)l_timelineElemTmp.ClipLimitIn.Value.VideoFormat;
                                        l_bRefVideoFormatExists = true;
                                    }

                                    // ajout des tags (si il y en a) 
                                    // la gestion est diférente selon que la time line soit online ou offline
                                    if (!l_timeline.LsmTimeLineNum.IsNull && l_timeline.LsmTimeLineNum.Value > 0)
                                    {
                                        // LsmTimeLineNum greater than 0 is treated as the online
                                        // case, where tags are looked up by the timeline's
                                        // LsmSerialNum. The offline case uses the database
                                        // timeline ID instead.
                                        this.getTagInfoForElem(l_timelineElemTmp, l_timeline.LsmSerialNum.Value, _ipRemoteDb);
                                    }
                                    else
                                    {
                                        this.getTagInfoForOfflineElem(l_timelineElemTmp, _timeLineID, _ipRemoteDb);
                                    }
                                }
                                else
                                {
                                    // ajout des tags (si il y en a) 
                                    // la gestion est diférente selon que la time line soit online ou offline
                                    if (!l_timeline.LsmTimeLineNum.IsNull && l_timeline.LsmTimeLineNum.Value > 0)
                                    {
                                        // A "@BLKCLP!" element uses the same online/offline tag
                                        // choice, but loads no clip info and never sets the
                                        // timeline format.
                                        this.getTagInfoForElem(l_timelineElemTmp, l_timeline.LsmSerialNum.Value, _ipRemoteDb);
                                    }
                                    else
                                    {
                                        this.getTagInfoForOfflineElem(l_timelineElemTmp, _timeLineID, _ipRemoteDb);
                                    }

                                    // Par defaut un BLACK n'a pas de LIMIT
                                    // On met donc un LIMIT arbitraire pour assurer le bon fonctionnement de l'algo du PlayOut
                                    l_timelineElemTmp.ClipLimitIn.Value = (TimeCode)TimeCode.Empty.Clone();
                                    // The element receives clones of the TimeCode.Empty and
                                    // TimeCode.MaxValue values, not those values themselves. Its
                                    // limits thus span the whole range.
                                    l_timelineElemTmp.ClipLimitOut.Value = (TimeCode)TimeCode.MaxValue.Clone();
                                }

                                // ajout des locators (si il y en a)
                                this.getLocatorsForElem(l_timelineElemTmp, _ipRemoteDb);
                            } // foreach (TimelineElem l_timelineElemTmp in l_timelineTrackTmp.Elems)
                        } // foreach (TimelineTrack l_timelineTrackTmp in l_timeline.Tracks)


                        // Si on n'a pas trouvé de format de vidéo dans les clips
                        // On part sur la première video du train
                        if (!l_bRefVideoFormatExists)
                        {
                            // Fallback when no element qualified: a TimeCode is built from
                            // getFirstTrainVideoFormat for the timeline's LSM serial, and its
                            // format is used.
                            TimeCode tmpTimeCode = new TimeCode(this.getFirstTrainVideoFormat(l_timeline.LsmSerialNum.Value, _ipRemoteDb));
                            l_timeline.VideoFormat.Value = (byte)tmpTimeCode.VideoFormat;
                        }

                        // Whichever way the format was found, 1080 at 5000I is promoted to 1080 at
                        // 5000P. This method therefore never reports LSM_VIDEO_1080_5000I.
                        if (l_timeline.VideoFormat.Value == (byte)RenlaNix.CIPRemoteConstants.LSM_Video.LSM_VIDEO_1080_5000I)
                        {
                            l_timeline.VideoFormat.Value = (byte)RenlaNix.CIPRemoteConstants.LSM_Video.LSM_VIDEO_1080_5000P;
                        }
                        // The enum form is set after the promotion, so it always matches
                        // VideoFormat.
                        l_timeline.TimelineVideoFormat = (RenlaNix.CIPRemoteConstants.LSM_Video)l_timeline.VideoFormat.Value;

                    }
                    else
                    {
                        // Reached when the first select succeeds but returns no row.
                        String errorMsg = "LoadTimeLine - Error while loading time line - ";
                        errorMsg += _timeLineID;
                        CLog.Log.AddError(m_LogType, errorMsg);
                        return null;
                    }

                    // Returned only after both selects and the enrichment pass have completed.
                    return l_timeline;
                }
                else
                {
                    // Reached when the timeline select itself fails.
                    String errorMsg = "LoadTimeLine - Error while loading time line - ";
                    errorMsg += _timeLineID;
                    CLog.Log.AddError(m_LogType, errorMsg);
                    return null;
                }
            }
            catch (Exception e)
            {
                // Any exception, including a type mismatch in a GetXxx call, discards the partly
                // built timeline and returns null.
                CLog.Log.AddException(m_LogType, e);
                return null;
            }
            finally
            {
                // Closes whichever reader is still open after an early return or an exception.
                if (sqlDataReaderEx != null) { sqlDataReaderEx.Close(); sqlDataReaderEx = null; }
            }
        }
        #endregion load

        #region Move

        /// <summary>
        /// Display the Copy/Move menu
        /// </summary>
        /// <param name="_parent">Parent control</param>
        /// <param name="_copy">true if copy has been chosen, otherwise false</param>
        /// <param name="_type">Type of copy result</param>
        /// <returns>true if user chose copy/move, otherwise false</returns>
        public bool CopyMoveChoice(Control _parent, out bool _copy, out FormCopyMoveTL.copyMoveType _type)
        {
            bool returnValue = false;
            _copy = false;
            // Both out values are set before the try block, so they are always assigned. On an
            // exception the caller gets EDL_ONLY with a false result.
            _type = FormCopyMoveTL.copyMoveType.EDL_ONLY;

            try
            {
                FormCopyMoveTL formMove = new FormCopyMoveTL();
                ScreenManager.ScreenManager.SetFormLocation(formMove, _parent);

                // Yes means copy. Any other result except Cancel (for example No) means move, with
                // _copy left false.
                DialogResult result = formMove.ShowDialog(_parent);
                if (result != DialogResult.Cancel)
                {
                    if (result == DialogResult.Yes) _copy = true;
                    // The form's chosen type is read only when the dialog was not cancelled;
                    // Cancel turns _type into NONE.
                    _type = formMove.ChoosenType;
                    returnValue = true;
                }
                else _type = FormCopyMoveTL.copyMoveType.NONE;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return returnValue;
        }
        /// <summary>
        /// Move/copy a timeline
        /// </summary>
        /// <param name="_ID">Timeline ID</param>
        /// <param name="_XT">Destination disc id</param>
        /// <param name="_copyMoveType">What part of timeline must be moved/copied</param>
        /// <returns>true if sql query successfully processed, otherwise false</returns>
        public bool MoveTimeline(int _ID, int _XT, FormCopyMoveTL.copyMoveType _copyMoveType)
        {
            List<int> ids = new List<int>();
            ids.Add(_ID);
            // With _move true and a type other than NONE, the list overload skips its dialog and
            // sends a move with both erase-source and force-delete set. The bin ID passed is 0.
            return copyTimeLine(ids, _XT, 0, _copyMoveType, true/*_move*/);
        }

        #endregion Move
        #region Copy

        public bool copyTimeLine(List<int> _ListID)
        {
            // Uses serial -1, bin -1 and a copy/move type made from the integer 0.
            return copyTimeLine(_ListID, -1, -1, 0);
        }
        public bool copyTimeLine(int _ID)
        {
            // Serial -1 is forwarded to the single-ID overload.
            return copyTimeLine(_ID, -1);
        }
        public bool copyTimeLine(int _ID, int _serialNumber)
        {
            List<int> ids = new List<int>();
            ids.Add(_ID);
            // Wraps the single ID in a list and forwards with bin -1 and type 0.
            return copyTimeLine(ids, _serialNumber, -1, 0);
        }
        public bool copyTimeLine(int _ID, int _serialNumber, FormCopyMoveTL.copyMoveType _typeCopyMove)
        {
            List<int> ids = new List<int>();
            ids.Add(_ID);
            // Same as the overload above, but with an explicit copy/move type.
            return copyTimeLine(ids, _serialNumber, -1, _typeCopyMove);
        }

        public bool copyTimeLine(List<int> _ListID, int _serialNumber, int _binID)
        {
            // Forwards with type 0.
            return copyTimeLine(_ListID, _serialNumber, _binID, 0);
        }
        public bool copyTimeLine(int _ID, int _serialNumber, int _binID)
        {
            List<int> ids = new List<int>();
            ids.Add(_ID);
            return copyTimeLine(ids, _serialNumber, _binID, 0);
        }

        public bool copyTimeLine(List<int> _ListID, int _serialNumber, int _binID, FormCopyMoveTL.copyMoveType _typeCopyMove)
        {
            // Forwards with _move false, so this path only ever copies.
            return copyTimeLine(_ListID, _serialNumber, _binID, _typeCopyMove, false);
        }

        /// <summary>
        /// Checks the ID list, loads the timeline, decides the mode either from
        /// FormCopyMoveTLViaMenu (type NONE) or from the arguments, then hands off to the Timeline
        /// overload. Returns false on validation failure, dialog cancel or exception.
        /// </summary>
        public bool copyTimeLine(List<int> _ListID, int _serialNumber, int _binID, FormCopyMoveTL.copyMoveType _typeCopyMove, bool _move)
        {
            try
            {
                // A list of more than one ID raises a bin warning and returns false, so only
                // single-timeline copies go on.
                if (_ListID.Count > 1)
                {
                    StaticMatrixFunction.matrix.AddUserMessage(DateTime.Now, "IpEdit - No multi-copy allowed", UserMessageType.eBIN_WARNING, -1);
                    return false;
                }
                // An empty list returns false without a user message.
                if (_ListID == null || _ListID.Count <= 0) return false;

                FormCopyMoveTL.copyMoveType choosenType = _typeCopyMove;
                String l_timelineName = "";

                int l_serialNumberDest = _serialNumber;
                // Stays an empty array unless the dialog returns selected bins.
                int[] l_binIds = new int[0];

                int l_numTLDest = 0;
                int l_lsmSerialSource = 0;
                Timeline l_timeline = null;

                if (_ListID.Count == 1)
                {
                    // on recupere les infos de la time line
                    l_timeline = getTimeLineInfo(_ListID[0]);
                    // The timeline must have a non-zero LSM number and LSM serial; otherwise the
                    // method logs and returns false.
                    if (l_timeline == null || l_timeline.LsmTimeLineNum == 0 || l_timeline.LsmSerialNum.Value == 0)
                    {
                        CLog.Log.AddError(m_LogType, "copyTimeLine: getTimeLineInfo failed");
                        return false;
                    }
                    l_timelineName = l_timeline.Name.Value.Trim();
                    l_lsmSerialSource = l_timeline.LsmSerialNum.Value;
                }
                // Derived from the caller's _serialNumber. On the dialog path it is replaced by
                // the chosen storage's NumUser.
                byte l_numUser = getNumUser(_serialNumber);

                bool l_withClip = false;
                bool l_shortClip = false;
                bool l_eraseSource = false;
                bool l_moveForceDelete = false;

                // NONE opens the dialog, which supplies the destination, name, bins, type and LSM
                // number. Any other type takes the arguments as given and becomes a move only when
                // _move is true.
                switch (choosenType)
                {
                    case FormCopyMoveTL.copyMoveType.NONE:
                        FormCopyMoveTLViaMenu formCopyTo = new FormCopyMoveTLViaMenu(_serialNumber, l_numUser, l_timelineName, l_lsmSerialSource, _binID);
                        formCopyTo.StartPosition = FormStartPosition.CenterParent;

                        DialogResult result = formCopyTo.ShowDialog();
                        // Yes means copy via the menu and No means move via the menu. Any other
                        // result, or no storage selected, returns false.
                        if (result == DialogResult.Yes || result == DialogResult.No)
                        {
                            if (formCopyTo.SelectedStorage != null)
                            {
                                choosenType = formCopyTo.CopyType;
                                l_timelineName = formCopyTo.TimelineName;
                                if (formCopyTo.SelectedBins != null)
                                    l_binIds = formCopyTo.SelectedBins.ToArray();
                                l_numUser = formCopyTo.SelectedStorage.NumUser.Value;
                                // The LSM number chosen in the dialog becomes the destination
                                // timeline number; on the non-dialog path it stays 0.
                                l_numTLDest = formCopyTo.LsmID;
                                l_serialNumberDest = formCopyTo.SelectedStorage.SerialNumber.Value;

                                if (result == DialogResult.No) // Move Via Menu
                                {
                                    l_eraseSource = true;
                                    l_moveForceDelete = true;
                                }
                            }
                            else return false;
                        }
                        else return false;
                        break;
                    default: // Move
                        if (_move)
                        {
                            l_eraseSource = true;
                            l_moveForceDelete = true;
                        }
                        break;
                }

                // Copy
                if (choosenType != FormCopyMoveTL.copyMoveType.NONE)
                {
                    // EDL_ONLY sends no clips. Every other type sends clips, and only COPY_SHORT
                    // sets the short flag.
                    if (choosenType == FormCopyMoveTL.copyMoveType.EDL_ONLY)
                    {
                        l_withClip = false;
                    }
                    else //COPY_ALL, COPY_SHORT, MOVE_ALL
                    {
                        l_withClip = true; //move or copy with clips
                        // copy => short or not; Move => always not short
                        if (choosenType == FormCopyMoveTL.copyMoveType.COPY_SHORT) l_shortClip = true;
                        else l_shortClip = false;
                    }

                    if (_ListID.Count == 1)
                    {
                        // The name, possibly edited in the dialog, is written into the loaded
                        // Timeline, which the next call sends as TLName.
                        l_timeline.Name.Value = l_timelineName;
                        //Copy or Move
                        this.copyTimeLine(l_timeline, l_serialNumberDest, (short)l_numUser, l_withClip, l_shortClip, l_binIds, l_numTLDest, l_eraseSource, l_moveForceDelete);
                    }
                    else
                    {
                        // Each ID is reloaded and checked the same way as the single case, and one
                        // failure stops the loop with false.
                        for (int i = 0; i < _ListID.Count; ++i)
                        {
                            //Copy or Move
                            l_timeline = getTimeLineInfo(_ListID[i]);
                            if (l_timeline == null || l_timeline.LsmTimeLineNum == 0 || l_timeline.LsmSerialNum.Value == 0)
                            {
                                CLog.Log.AddError(m_LogType, "copyTimeLine: getTimeLineInfo failed");
                                return false;
                            }
                            this.copyTimeLine(l_timeline, l_serialNumberDest, (short)l_numUser, l_withClip, l_shortClip, l_binIds, l_numTLDest, l_eraseSource, l_moveForceDelete);
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                // An exception is logged and the method returns false.
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// Copy a timeline
        /// </summary>
        /// <param name="_timeline">Timeline to copy</param>
        /// <param name="_serialNumber">LSM destination serial number</param>
        /// <param name="_numUser">User destination ID</param>
        /// <param name="_copyWithClips">Copy only eds (false) or eds+clips</param>
        /// <param name="_copyShort">Begin and end part of timeline (true: limit in out, false: gb)</param>
        /// <param name="_binIds">Bin ids where to move the timeline. One bin / timeline allowed.</param>
        /// <param name="_numTLDest">LSM time line index where to move the timeline (0: automatic).</param>
        /// <param name="_move">Copy timeline and erase source or only copy it</param>
        /// <param name="_moveForceDelete">Physical delete</param>
        /// <returns>ticket</returns>
        public uint copyTimeLine(Timeline _timeline, int _serialNumber, short _numUser, bool _copyWithClips, bool _copyShort, int[] _binIds, int _numTLDest, bool _move, bool _moveForceDelete)
        {
            // Created for this call only and disposed in finally on every path.
            IpdConnection.IpdConnection l_ipdConnection = null;
            try
            {
                l_ipdConnection = new IpdConnection.IpdConnection("copyTimeLine", m_LogType);
                LsmSerialNum l_serialNum = new LsmSerialNum(_serialNumber);
                uint l_numSynchroDB = 0;
                uint l_ticket = 0;

                //recherche de la synchrodbmanager en charge de la destination
                if (JalreDor.SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(_serialNumber, out l_numSynchroDB))
                {
                    TimelineInfoCopy l_timelineCopyArg = new TimelineInfoCopy();
                    // The source machine number comes from the timeline's own LSM serial; the
                    // destination machine number comes from _serialNumber.
                    l_timelineCopyArg.NumMachineSource.Value = getNumUser(_timeline.LsmSerialNum.Value);
                    l_timelineCopyArg.NumMachineDest.Value = getNumUser(_serialNumber);
                    l_timelineCopyArg.NumTLDest.Value = (short)_numTLDest;
                    l_timelineCopyArg.NumTLSource.Value = _timeline.LsmTimeLineNum.Value;
                    l_timelineCopyArg.CopyWithClip.Value = Convert.ToByte(_copyWithClips);
                    // ShortCopy is set only when clips are copied; otherwise it keeps the
                    // TimelineInfoCopy default.
                    if (_copyWithClips)
                        l_timelineCopyArg.ShortCopy.Value = Convert.ToByte(_copyShort);

                    // The guard band is taken from the current user's settings and converted with
                    // ToIRQ.
                    l_timelineCopyArg.Guardband.Value = UserManager.CUserManager.UserSetting.Clip_GuardBands.ToIRQ();

                    //Dans tous les cas on passe a la page TL suivant la volonté de l'utilisateur
                    l_timelineCopyArg.NumPage.Value = (short)6;

                    // A non-zero _numUser is used as given. A value of 0 falls back to the source
                    // machine number.
                    if (_numUser != 0) l_timelineCopyArg.NumUser.Value = _numUser;
                    else l_timelineCopyArg.NumUser.Value = (short)l_timelineCopyArg.NumMachineSource.Value;

                    //Pour que le menu en cours n'empêche pas d'autres actions en parallèle sur la machine 1.
                    //ex : Impossible de faire un copy bank pendant la durée de la copie d'une timeline.
                    l_timelineCopyArg.CopyRequestedByTLine.Value = Convert.ToByte(true);

                    //title, varid ownership
                    l_timelineCopyArg.TLName.Value = _timeline.Name.Value;
                    // Ownership is set to the ID of the user currently logged in.
                    l_timelineCopyArg.Ownership.Value = (uint)CUserManager.UserManager.UserID;
                    l_timelineCopyArg.VarID.Value = _timeline.VarID.Value;

                    //eviter le choix 'deplacer' vers meme xt
                    if (_move && l_timelineCopyArg.NumMachineSource.Value == l_timelineCopyArg.NumMachineDest.Value)
                    {
                        return 0;
                    }

                    // VarId Check if already exist, causing crash
                    if (_move && CheckIfVarIDAlreadyUsed(_timeline.VarID.Value, _serialNumber))
                    {
                        StaticMatrixFunction.matrix.AddUserMessage(DateTime.Now, "IpEdit - VarID Already exists", UserMessageType.eBIN_WARNING, -1);
                        return 0;

                    }
                    // Sends the copy or move with the bins, move and force-delete flags. The
                    // request ticket comes back through the out argument.
                    l_ipdConnection.pAVSP.IpClientTimeLineCommand.CopyTimeline(l_numSynchroDB, (byte)4, false,
                                                                               l_serialNum,
                                                                               (byte)0,
                                                                               l_timelineCopyArg,
                                                                               CUserManager.UserManager.UserID, _binIds, false,
                                                                               _move, _moveForceDelete, 0, 0, 0, out l_ticket);
                    // The ticket is also kept in s_TicketCopyTimeline before being returned.
                    s_TicketCopyTimeline = l_ticket;

                    return l_ticket;
                }
                // Reached only when no synchro DB manager was found for the destination.
                return 0;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return 0;
            }
            finally
            {
                if (l_ipdConnection != null)
                {
                    // Disposing here covers the early returns for same-machine moves and VarID
                    // clashes as well as the normal path.
                    l_ipdConnection.Dispose();
                    l_ipdConnection = null;
                }
            }
        }
        #endregion Copy
        #endregion TimeLine
        #region PlayList

        #region Convert
        /// <summary>
        /// Convert a playlist into a timeline online (Store to disc, edit access)
        /// </summary>
        /// <param name="_ids">Playlist ids</param>
        public void convertPlaylistIntoTimeline(List<int> _ids)
        {
            try
            {
                // More than one ID raises a warning and returns at once, so the loop converts at
                // most one playlist; an empty list does nothing.
                if (_ids.Count > 1)
                {
                    StaticMatrixFunction.matrix.AddUserMessage(DateTime.Now, "IpEdit - No multi-conversion allowed", UserMessageType.eBIN_WARNING, -1);
                    return;
                }

                foreach (int _id in _ids)
                {
                    convertPlaylistIntoTimeline(_id);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public uint convertPlaylistIntoTimeline(int _playlistID)
        {
            try
            {
                // The playlist's own LSM serial (0 when it cannot be loaded) becomes the target
                // serial. The user number is therefore taken from the source LSM.
                int l_serialNum = getPlaylistSerialNum(_playlistID);
                return convertPlaylistIntoTimeline(_playlistID, l_serialNum);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return 0;
        }

        public uint convertPlaylistIntoTimeline(int _playlistID, int _serialNum)
        {
            // Forwards with _lockList false.
            return convertPlaylistIntoTimeline(_playlistID, _serialNum, false);
        }

        public uint convertPlaylistIntoTimeline(int _playlistID, int _serialNum, bool _lockList)
        {
            // Forwards with both _lockList and _E2AMode false.
            return convertPlaylistIntoTimeline(_playlistID, _serialNum, false, false);
        }
        /// <summary>
        /// Create new iPD with doUpload
        /// </summary>
        public uint convertPlaylistIntoTimeline(int _playlistID, int _serialNum, bool _lockList, bool _E2AMode)
        {
            IpdConnection.IpdConnection l_ipdConnection = null;
            SqlDataReader l_sqlDataReader = null;
            LsmSerialNum l_serialNum = null;
            uint l_numSynchroDB = 0;
            uint l_ticket = 0;
            ushort l_lsmPlaylistNum = 0;
            int l_lsmSerialNum = 0;
            String l_playlistName = "";
            String l_varID = "";



            FormConvertPlaylist l_formConvert = null;
            try
            {
                //charge la playlist depuis la base de donnees
                l_ipdConnection = new IpdConnection.IpdConnection("convertPlaylistIntoTimeline", m_LogType);
                l_serialNum = null;
                l_numSynchroDB = 0;
                l_ticket = 0;
                l_lsmPlaylistNum = 0;
                l_lsmSerialNum = 0;
                l_playlistName = "";
                l_varID = "";

                // Unlike the timeline load, this select has no SQLStatus filter.
                String l_sqlQuery = "Select LsmPlaylistNum, LsmSerialNum, Name, VarID from PlaylistItem where ID = @1";

                if (l_ipdConnection.pIpRemoteDb.Select(ref l_sqlDataReader, l_sqlQuery, _playlistID) == TorvoLinReturnCode.General.Default.OK)
                {
                    // When no row matches, the locals keep their empty defaults and the dialog
                    // still opens with them.
                    if (l_sqlDataReader.Read())
                    {
                        l_lsmPlaylistNum = (ushort)l_sqlDataReader.GetInt16(0);
                        l_lsmSerialNum = l_sqlDataReader.GetInt32(1);
                        l_serialNum = new LsmSerialNum(l_lsmSerialNum);
                        l_playlistName = l_sqlDataReader.GetString(2).Trim();
                        // Name and VarID are read without a NULL check; GetString on a NULL column
                        // throws, which lands in the catch and returns 0.
                        l_varID = l_sqlDataReader.GetString(3).Trim();

                    }

                    byte numUser = 0;

                    // The user number comes from the playlist's own LSM when the target serial
                    // matches it, and from _serialNum otherwise.
                    if (l_lsmSerialNum == _serialNum)
                    {
                        numUser = getNumUser(l_lsmSerialNum);
                    }
                    else
                    {
                        numUser = getNumUser(_serialNum);
                    }


                    //demande le point de montage        
                    l_formConvert = new FormConvertPlaylist(numUser, l_playlistName, l_varID, true, _lockList, _E2AMode, _playlistID);
                    l_formConvert.StartPosition = FormStartPosition.CenterParent;

                    DialogResult result = l_formConvert.ShowDialog();

                    // Only OK goes on; any other dialog result returns the ticket, which is still
                    // 0.
                    if (result == DialogResult.OK)
                    {
                        //recherche de la synchrodbmanager en charge de la source
                        if (JalreDor.SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(l_lsmSerialNum, out l_numSynchroDB))
                        {
                            TimelineConvertPlaylistArg l_convertTimeline = new TimelineConvertPlaylistArg();
                            l_convertTimeline.PLayListId.Value = l_lsmPlaylistNum;
                            l_convertTimeline.TimelineArg = new TimelineArg();

                            l_convertTimeline.TimelineArg.TLVersion.Value = (byte)1;
                            // TrackNumber is 3 only when AudioType is 4; every other audio type
                            // gets 5.
                            if (l_formConvert.AudioType == 4) // uniquement si mono video
                                l_convertTimeline.TimelineArg.TrackNumber.Value = 3;
                            else
                                l_convertTimeline.TimelineArg.TrackNumber.Value = 5;


                            l_convertTimeline.TimelineArg.NumTimeline.Value = l_formConvert.LsmID;
                            l_convertTimeline.TimelineArg.ConfigAudio.Value = (byte)l_formConvert.AudioConfiguration;
                            l_convertTimeline.TimelineArg.Name.Value = l_formConvert.TimelineName;

                            //If "keep original" is checked
                            l_convertTimeline.DeleteOriginalPlaylist = !l_formConvert.KeepOriginal;

                            //Selected storage for new timeline
                            l_convertTimeline.SerialNumberDistant = l_formConvert.SelectedStorage.SerialNumber.Value;

                            // Check ID Playlist + ID timeline déjà utilisés sur le storage selected
                            if (l_formConvert.LsmID != 0 && CheckIfEmplacementFree(l_formConvert.SelectedStorage.SerialNumber.Value, l_formConvert.LsmID) == false)
                            {
                                // A non-zero LsmID already taken on the selected storage is
                                // rejected before anything is sent. An LsmID of 0 skips this
                                // particular check.
                                StaticMatrixFunction.matrix.AddUserMessage(DateTime.Now, "IpEdit - Timeline Number already exists", UserMessageType.eBIN_WARNING, -1);
                                return 0;
                            }
                            // This lookup runs even when LsmID is 0: any result other than -1 on
                            // the selected storage blocks the conversion with a warning and 0.
                            if (getTimeLineIDFromLsmNum(l_formConvert.SelectedStorage.SerialNumber.Value, l_formConvert.LsmID) != -1)
                            {
                                StaticMatrixFunction.matrix.AddUserMessage(DateTime.Now, "IpEdit - Timeline Number already exists", UserMessageType.eBIN_WARNING, -1);
                                return 0;
                            }

                            // Check VarID déjà utilisé sur le storage selected seulement si le doUpload doit detruire la source

                            if (l_convertTimeline.DeleteOriginalPlaylist && getTimeLineIDFromVarID(l_formConvert.SelectedStorage.SerialNumber.Value, l_formConvert.VarID) != -1)
                            {
                                // The VarID clash is only checked when the original playlist is to
                                // be deleted; when it is kept, VarID is not checked at all.
                                StaticMatrixFunction.matrix.AddUserMessage(DateTime.Now, "IpEdit - Timeline VarID already exists", UserMessageType.eBIN_WARNING, -1);
                                return 0;
                            }

                            // The VarID sent comes from the dialog; the playlist row's VarID is
                            // only passed to the dialog's constructor.
                            l_convertTimeline.TimelineArg.VarID.Value = l_formConvert.VarID;

                            // The reference timecode is taken from the dialog's TcTrack and then
                            // has its date set to the current time.
                            l_convertTimeline.TimelineArg.TimeLineRefTimeCode.Value = l_formConvert.TcTrack;
                            //au cas ou le tc de reference n'est pas initialisé
                            l_convertTimeline.TimelineArg.TimeLineRefTimeCode.Value.SetDate(DateTime.Now);

                            // The bins chosen in the dialog are sent with the command, along with
                            // the name and VarID repeated as separate arguments.
                            int[] l_binIds = l_formConvert.SelectedBins.ToArray();
                            l_ipdConnection.pAVSP.IpClientTimeLineCommand.ConvertPlaylistIntoTimeline(l_numSynchroDB, (byte)4, false,
                                                                                                      l_serialNum,
                                                                                                      (byte)0,
                                                                                                      l_convertTimeline,
                                                                                                      CUserManager.UserManager.UserID, l_binIds
                                                                                                      , l_convertTimeline.TimelineArg.Name.Value, l_formConvert.VarID, out l_ticket);

                        }
                    }
                }
                // Still 0 when the select failed, the dialog was not confirmed, or no synchro DB
                // manager was found.
                return l_ticket;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return 0;
            }
            finally
            {
                // The connection is disposed and the reader closed on every path, including the
                // early returns for clashes.
                if (l_ipdConnection != null)
                {
                    l_ipdConnection.Dispose();
                }

                if (l_sqlDataReader != null)
                {
                    l_sqlDataReader.Close();
                    l_sqlDataReader = null;
                }
            }
        }
        /// <summary>
        /// Return the LsmSerialNumber for a playlist
        /// </summary>
        /// <param name="_playlistID">Playlist id</param>
        /// <returns>LsmSerialNumber, 0 if not found</returns>
        public int getPlaylistSerialNum(int _playlistID)
        {
            try
            {
                // Loads the PlaylistItem by ID with LoadFromDB(false). A failed load or an
                // exception falls through to 0.
                PlaylistItem l_playlist = new PlaylistItem();
                l_playlist.ID.Value = _playlistID;
                if (l_playlist.LoadFromDB(false))
                {
                    return l_playlist.LsmSerialNum.Value;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return 0;
        }
        #endregion Convert

        #endregion Playlist
    }
}
