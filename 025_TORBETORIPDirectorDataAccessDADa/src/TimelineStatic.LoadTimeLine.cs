/*
 * Loads one timeline from the database into an IDATimeline built by DAFactory, together with its
 * tracks and elements and the clip, tag, locator, group and bin data attached to them. It opens a
 * remote-db object and reads the active timeline row. A join query then returns one row per
 * element, and consecutive rows with the same track id are gathered into one track. A second pass
 * over the loaded elements calls this class's helper methods for clip, tag and locator data, and
 * works out the timeline's video format. The result is wrapped in a ReturnCodeGeneric, and the
 * finally block closes any open reader and destroys the remote-db object on every path, early
 * returns included.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    partial class TimelineStatic: IDATimelineStatic
    {
        /// <summary>
        /// _timeLineID is the TimeLine.ID key. The method does not let exceptions escape: it logs
        /// them and returns NOT_OK, so callers must check ReturnCode before using ReturnValue.
        /// </summary>
        public ReturnCodeGeneric<IDATimeline> doLoadTimeLine(int _timeLineID)
        {
            IInfraRemoteDb l_RdbRemoteServe = null;
            SqlDataReader l_DataReader = null;
            // NOT_OK with a null value is the default result. Early returns and the exception path
            // hand it back as it is, and only the end of the connected branch replaces it with OK
            // and the filled timeline.
            ReturnCodeGeneric<IDATimeline> l_ReturnValue = new ReturnCodeGeneric<IDATimeline>(ReturnCode.NOT_OK, null);
            // The timeline is created before connecting and filled in place, but callers get it
            // only on success. A partly filled object is dropped on every failure path.
            IDATimeline l_TL = DAFactory.Instance.CreateIDATimeline("doLoadTimeLine");
            try
            {
                // This is created inside the try so the finally block can destroy it. If creation
                // itself throws, the variable stays null and Destroy is skipped.
                l_RdbRemoteServe = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("doLoadTimeLine", m_LogType);

                // When not connected, no query runs and the result becomes NONE_DATABASE_CONNECTED
                // with a null value.
                if (l_RdbRemoteServe.Status == InfraEnumStatus.CONNECTED)
                {
                    // Tracks is set before any query, so a timeline whose join returns no rows
                    // ends with an empty list rather than null.
                    l_TL.Tracks = new List<IDATimelineTrack>();
                    StringBuilder sb = new StringBuilder(1024);
                    // load Timeline
                    sb.Append("Select ID,LsmTimeLineNum,Name,CreationDate,LastUpdateDate,InitialTC,NowLinePosition,LsmSerialNum,VideoFormat,NumberOfTracks, ");
                    // The reads below go by column position, so this select list and the GetXxx
                    // indices must change together. For example, AudioConfiguration is index 10,
                    // ProfileID 12 and VarID 22.
                    sb.Append("AudioConfiguration, EffectiveDuration, ProfileID, Description, KWID1, KWID2, KWID3, KWID4, KWID5, DisplayLsmTimeLineNum, EstimatedDuration, Owner, VarID ");
                    sb.Append("from TimeLine ");
                    sb.Append("where ID = @1 and SQLStatus = @2");
                    // The id and 1 follow the query text in the order of @1 and @2, so only a row
                    // whose SQLStatus is 1 is found.
                    if (l_RdbRemoteServe.Select(ref l_DataReader, sb.ToString(), _timeLineID, 1) == ReturnCode.OK)
                    {
                        // Only the first returned row is used. When there is none, the else branch
                        // logs an error and returns NOT_OK.
                        if (l_DataReader.Read())
                        {
                            if (!l_DataReader.IsDBNull(0))
                            {
                                // Every column is guarded by IsDBNull, so a NULL leaves that
                                // property as the factory created it. The one exception is
                                // EffectiveDuration, which is set to 0.
                                l_TL.ID.Value = l_DataReader.GetInt32(0);
                            }
                            if (!l_DataReader.IsDBNull(1))
                            {
                                // GetInt16 needs a smallint column. A column of another type
                                // throws InvalidCastException, which the outer catch turns into a
                                // NOT_OK result.
                                l_TL.LsmTimeLineNum.Value = l_DataReader.GetInt16(1);
                            }
                            if (!l_DataReader.IsDBNull(2))
                            {
                                // Only Name is trimmed. Description, Owner, VarID and the other
                                // strings keep their stored whitespace.
                                l_TL.Name.Value = l_DataReader.GetString(2).Trim();
                            }
                            if (!l_DataReader.IsDBNull(3))
                            {
                                l_TL.CreationDate.Value = l_DataReader.GetDateTime(3);
                            }
                            if (!l_DataReader.IsDBNull(4))
                            {
                                l_TL.LastUpdateDate.Value = l_DataReader.GetDateTime(4);
                            }
                            if (!l_DataReader.IsDBNull(5))
                            {
                                l_TL.InitialTC.Value = new TimeCode();
                                // The bigint is reinterpreted as ulong before FromDB. In the
                                // default unchecked context a stored -1 would arrive as
                                // 18446744073709551615.
                                l_TL.InitialTC.Value.FromDB((ulong)l_DataReader.GetInt64(5));
                            }
                            if (!l_DataReader.IsDBNull(6))
                            {
                                l_TL.NowLinePosition.Value = new TimeCode();
                                l_TL.NowLinePosition.Value.FromDB((ulong)l_DataReader.GetInt64(6));
                            }
                            if (!l_DataReader.IsDBNull(7))
                            {
                                // The int is cast to uint without a range check, so a negative
                                // value wraps; for example, -1 becomes 4294967295.
                                l_TL.LsmSerialNum.Value = (uint)l_DataReader.GetInt32(7);
                            }

                            //Update from V3.2
                            if (!l_DataReader.IsDBNull(9))
                            {
                                l_TL.NumberOfTracks.Value = l_DataReader.GetInt16(9);
                            }
                            if (!l_DataReader.IsDBNull(10))
                            {
                                l_TL.AudioConfiguration.Value = l_DataReader.GetByte(10);
                            }
                            if (!l_DataReader.IsDBNull(11))
                            {
                                l_TL.EffectiveDuration.Value = (uint)l_DataReader.GetInt32(11);
                            }
                            else
                            {
                                // EffectiveDuration is the only timeline field given an explicit
                                // default when its column is NULL.
                                l_TL.EffectiveDuration.Value = 0;
                            }

                            

                            //Update for Profile Capability
                            if (!l_DataReader.IsDBNull(12))
                            {
                                l_TL.ProfileID.Value = l_DataReader.GetInt32(12);
                            }

                            if (!l_DataReader.IsDBNull(13))
                            {
                                l_TL.Description.Value = l_DataReader.GetString(13);
                            }

                            if (!l_DataReader.IsDBNull(14))
                            {
                                l_TL.KWID1.Value = l_DataReader.GetInt32(14);
                            }

                            if (!l_DataReader.IsDBNull(15))
                            {
                                l_TL.KWID2.Value = l_DataReader.GetInt32(15);
                            }

                            if (!l_DataReader.IsDBNull(16))
                            {
                                l_TL.KWID3.Value = l_DataReader.GetInt32(16);
                            }

                            if (!l_DataReader.IsDBNull(17))
                            {
                                l_TL.KWID4.Value = l_DataReader.GetInt32(17);
                            }

                            if (!l_DataReader.IsDBNull(18))
                            {
                                l_TL.KWID5.Value = l_DataReader.GetInt32(18);
                            }

                            if (!l_DataReader.IsDBNull(19))
                            {
                                l_TL.DisplayLsmTlNum.Value = l_DataReader.GetString(19);
                            }

                            if (!l_DataReader.IsDBNull(20))
                            {
                                l_TL.EstimatedDuration.Value = new TimeCode();
                                l_TL.EstimatedDuration.Value.FromDB((ulong)l_DataReader.GetInt64(20));
                            }

                            if (!l_DataReader.IsDBNull(21))
                            {
                                l_TL.Owner.Value = l_DataReader.GetString(21);
                            }

                            if (!l_DataReader.IsDBNull(22))
                            {
                                l_TL.VarID.Value = l_DataReader.GetString(22);
                            }

                            // The reader is closed and nulled before the variable is reused by the
                            // next Select. That way the finally block only ever closes the reader
                            // that is still open.
                            l_DataReader.Close ();
                            l_DataReader = null;
                            //load Tracks (and Elems)
                            sb = new StringBuilder(1024);
                            // The literal 'DUMMY' fills index 12, which no read below uses, and it
                            // keeps the later indices in place. Position matters here:
                            // FieldShortIn is 32, FieldShortOut 33 and TimeLineTrack.LsmTrackNum
                            // 34.
                            sb.Append("SELECT TimeLineTrack.ID, TimeLineTrack.Type, TimeLineTrack.TrackNumber, TimeLineTrack.Muted, TimeLineTrack.OldPLID, TimeLineElem.ID, TimeLineElem.LsmElemNum, ");
                            sb.Append(" TimeLineTrack.NumberOfElems, TimeLineElem.ClipLouthID, TimeLineElem.IRQIn, TimeLineElem.TCIn, TimeLineElem.TCOut, 'DUMMY', ");
                            sb.Append(" TimeLineElem.Label, TimeLineElem.Muted, TimeLineElem.SpeedN, TimeLineElem.SpeedD, ");
                            sb.Append(" TimeLineElem.ForeGroundColor_R, TimeLineElem.ForeGroundColor_G, ");
                            sb.Append(" TimeLineElem.ForeGroundColor_B, TimeLineElem.BackGroundColor_R, TimeLineElem.BackGroundColor_G, ");
                            sb.Append(" TimeLineElem.BackGroundColor_B, TimeLineElem.OldElemPlsID, ");
                            sb.Append(" TimeLineElem.Synchro, TimeLineElem.EffectType, TimeLineElem.EffectDuration, ");
                            sb.Append(" TimeLineElem.EffectPos, TimeLineElem.Status, TimeLineElem.SynchronizeGUID, ");
                            sb.Append(" TimeLineElem.TcTypeTransmitted, TimeLineElem.UserType, FieldShortIn, FieldShortOut, TimeLineTrack.LsmTrackNum, TCFrozen");
                            // With an INNER JOIN, a track that has no element with SQLStatus 1
                            // produces no row and is not added to Tracks.
                            sb.Append(" FROM (TimeLineTrack INNER JOIN TimeLineElem ON TimeLineTrack.ID = TimeLineElem.TrackID) ");
                            // @2 is bound once and used for both the track status and the element
                            // status, so both must be 1.
                            sb.Append("  WHERE (TimeLineTrack.TimeLineID = @1) and TimeLineTrack.SQLStatus = @2 and TimeLineElem.SQLStatus = @2 ");
                            // The track-change test below only works if all rows of one track
                            // arrive together, and this ordering keeps them grouped. Within a
                            // track, elements arrive in IRQIn order, which is the order they are
                            // added to Elems.
                            sb.Append(" ORDER BY TimeLineTrack.Type, TimeLineTrack.TrackNumber, TimeLineElem.IRQIn");
                            // The ID just read is passed here. The first query's where clause
                            // makes it equal to _timeLineID.
                            if (l_RdbRemoteServe.Select(ref l_DataReader, sb.ToString(), l_TL.ID.Value, 1) == ReturnCode.OK)
                            {
                                IDATimelineTrack l_TLTrack = null;
                                IDATimelineElem l_TLElem = null;
                                int l_TLTrackID = 0;
                                // Starting at 0 means the first row opens a new track as long as
                                // its track id is not 0.
                                int l_TLTrackIDPrevious = 0;
                                while (l_DataReader.Read())
                                {
                                    // No null check is needed, because a row that comes out of the
                                    // equality join has a non-NULL TimeLineTrack.ID.
                                    l_TLTrackID = l_DataReader.GetInt32(0);
                                    //if track ID change, create a new track                                       
                                    if (l_TLTrackID != l_TLTrackIDPrevious)
                                    {
                                        l_TLTrack = DAFactory.Instance.CreateIDATimelineTrack("doLoadTimeline");
                                        l_TL.Tracks.Add(l_TLTrack);
                                        l_TLTrack.ID.Value = l_TLTrackID;
                                        if (!l_DataReader.IsDBNull(1))
                                        {
                                            l_TLTrack.Type.Value = l_DataReader.GetByte(1);
                                        }
                                        if (!l_DataReader.IsDBNull(2))
                                        {
                                            // Convert.ToUInt16 throws OverflowException for a
                                            // negative smallint such as -1. That aborts the whole
                                            // load and yields NOT_OK.
                                            l_TLTrack.TrackNumber.Value = Convert.ToUInt16(l_DataReader.GetInt16(2));
                                        }
                                        if (!l_DataReader.IsDBNull(34) )
                                        {
                                            l_TLTrack.LsmTrackNum.Value = Convert.ToUInt16(l_DataReader.GetInt16(34));
                                        }
                                        if (!l_DataReader.IsDBNull(3))
                                        {
                                            l_TLTrack.Mute.Value = l_DataReader.GetByte(3);
                                        }
                                        l_TLTrack.Elems = new List<IDATimelineElem>();
                                        // A NULL LsmTimeLineNum was never set and reads as 0,
                                        // which the track takes.
                                        l_TLTrack.LsmTimeLineNum.Value = (ushort)l_TL.LsmTimeLineNum.Value;
                                        if (!l_DataReader.IsDBNull(7))
                                        {
                                            // This comes from the stored column, not from counting
                                            // rows, so it need not equal the number of elements
                                            // added to Elems.
                                            l_TLTrack.NumberOfElems.Value = Convert.ToUInt16(l_DataReader.GetInt16(7));
                                        }
                                        // Each track keeps a back-reference to its timeline, just
                                        // as each element gets one to its track further down.
                                        l_TLTrack.TimeLine = l_TL;
                                    }// of if (l_TLTrackID != l_TLTrackIDPrevious)

                                    // read the element
                                    l_TLElem = DAFactory.Instance.CreateIDATimelineElem("doLoadTimeline");
                                    // A new element is created for every row, including the first
                                    // row of each new track.
                                    if (!l_DataReader.IsDBNull(5))
                                    {
                                        l_TLElem.ID.Value = l_DataReader.GetInt32(5);
                                    }
                                    if (!l_DataReader.IsDBNull(6))
                                    {
                                        l_TLElem.LsmElemNum.Value = (uint)l_DataReader.GetInt32(6);
                                    }
                                    if (!l_DataReader.IsDBNull(8))
                                    {
                                        // Right after this read, the id "@WHTCLP!" is rewritten to
                                        // "@BLKCLP!". From then on it takes the blank-clip branch
                                        // of the second pass.
                                        l_TLElem.ClipLouthID.Value = l_DataReader.GetString(8);
                                    }

                                    // il faut convertir l'id du clip white en l'id du clip p300
                                    if (l_TLElem.ClipLouthID.Value == "@WHTCLP!")
                                        l_TLElem.ClipLouthID.Value = "@BLKCLP!";

                                    if (!l_DataReader.IsDBNull(9))
                                    {
                                        l_TLElem.IRQIn.Value = (uint)l_DataReader.GetInt32(9);
                                    }
                                    if (!l_DataReader.IsDBNull(10))
                                    {
                                        l_TLElem.TCIn.Value.FromDB((ulong)l_DataReader.GetInt64(10));
                                    }
                                    if (!l_DataReader.IsDBNull(11))
                                    {
                                        l_TLElem.TCOut.Value.FromDB((ulong)l_DataReader.GetInt64(11));
                                    }
                                    // The element's VideoFormat is copied from TCIn whether or not
                                    // column 10 was NULL. When it was NULL, the value comes from
                                    // whatever TCIn the factory supplied.
                                    l_TLElem.VideoFormat.Value = (byte)l_TLElem.TCIn.Value.VideoFormat;


                                    if (!l_DataReader.IsDBNull(13))
                                    {
                                        l_TLElem.ElemLabel.Value = l_DataReader.GetString(13);
                                    }
                                    if (!l_DataReader.IsDBNull(14))
                                    {
                                        l_TLElem.Muted.Value = l_DataReader.GetByte(14);
                                    }
                                    if (!l_DataReader.IsDBNull(15))
                                    {
                                        l_TLElem.SpeedN.Value = l_DataReader.GetInt16(15);
                                    }
                                    if (!l_DataReader.IsDBNull(16))
                                    {
                                        // SpeedD goes through Convert.ToUInt16 and throws on a
                                        // negative value. SpeedN stays signed.
                                        l_TLElem.SpeedD.Value = Convert.ToUInt16(l_DataReader.GetInt16(16));
                                    }

                                    // A colour is set only when all three components are present.
                                    // Color.FromArgb with three values gives an opaque colour,
                                    // with alpha 255.
                                    if (!l_DataReader.IsDBNull(17) && !l_DataReader.IsDBNull(18) && !l_DataReader.IsDBNull(19))
                                    {
                                        l_TLElem.ForeColor = System.Drawing.Color.FromArgb(l_DataReader.GetByte(17), l_DataReader.GetByte(18), l_DataReader.GetByte(19));
                                    }
                                    if (!l_DataReader.IsDBNull(20) && !l_DataReader.IsDBNull(21) && !l_DataReader.IsDBNull(22))
                                    {
                                        l_TLElem.BackColor = System.Drawing.Color.FromArgb(l_DataReader.GetByte(20), l_DataReader.GetByte(21), l_DataReader.GetByte(22));
                                    }
                                    if (!l_DataReader.IsDBNull(24))
                                    {
                                        l_TLElem.Synchro.Value = (uint)l_DataReader.GetInt32(24);
                                    }
                                    if (!l_DataReader.IsDBNull(25))
                                    {
                                        l_TLElem.EffectType.Value = l_DataReader.GetByte(25);
                                    }
                                    if (!l_DataReader.IsDBNull(26))
                                    {
                                        // This is a plain cast rather than Convert, so in the
                                        // default unchecked context -1 becomes 65535 instead of
                                        // throwing. The same holds for EffectPos and Status.
                                        l_TLElem.EffectDuration.Value = (ushort)l_DataReader.GetInt16(26);
                                    }
                                    if (!l_DataReader.IsDBNull(27))
                                    {
                                        l_TLElem.EffectPos.Value = (ushort)l_DataReader.GetInt16(27);
                                    }

                                    if (!l_DataReader.IsDBNull(28))
                                    {
                                        l_TLElem.Status.Value = (ushort)l_DataReader.GetInt16(28);
                                    }

                                    if (!l_DataReader.IsDBNull(29))
                                    {
                                        l_TLElem.SynchronizeGUID.Value = l_DataReader.GetString(29);
                                    }

                                    if (!l_DataReader.IsDBNull(30))
                                    {
                                        // Casting a byte to the enum does not validate it, so an
                                        // undefined byte gives an enum value that has no named
                                        // member.
                                        l_TLElem.TcTypeTransmitted.Value = (CIPRemoteConstants.TC_PRIMARY)l_DataReader.GetByte(30);
                                    }

                                    if (!l_DataReader.IsDBNull(31))
                                    {
                                        l_TLElem.UserType.Value = l_DataReader.GetByte(31);
                                    }

                                    if (!l_DataReader.IsDBNull(32))
                                    {
                                        l_TLElem.FieldShortIn.Value = (uint)l_DataReader.GetInt32(32);
                                    }

                                    if (!l_DataReader.IsDBNull(33))
                                    {
                                        l_TLElem.FieldShortOut.Value = (uint)l_DataReader.GetInt32(33);
                                    }

                                     // set parent
                                    l_TLElem.Track = l_TLTrack;
                                    // The element goes into the track opened by the latest id
                                    // change, which is why the rows must be grouped by track.
                                    l_TLTrack.Elems.Add(l_TLElem);
                                    // This remembers the id so the next row can tell whether it
                                    // starts a new track.
                                    l_TLTrackIDPrevious = l_TLTrackID;

                                }// of while l_DataReader.Read()
                            }// of select : Track & Elems
                            else
                            {
                                // The track/element query failed, so the partly loaded timeline is
                                // discarded and NOT_OK is returned.
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadTimeLine - Error while loading time line - " + _timeLineID);
                                return l_ReturnValue;
                            }
                        }// of if (l_DataReader.Read()) : Timeline
                        else
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadTimeLine - Error while loading time line - " + _timeLineID);
                            return l_ReturnValue;
                        }
                        // The reader is released before the per-element lookups start.
                        l_DataReader.Close();
                        l_DataReader = null;
                        // This flag is set by the first non-blank element, in track then IRQIn
                        // order, whose Status is not 0. That element decides the timeline's video
                        // format.
                        bool l_FirtElemWith0Offset = false;
                        foreach (IDATimelineTrack l_Track in l_TL.Tracks)
                        {
                            foreach (IDATimelineElem l_Elem in l_Track.Elems)
                            {
                                // Non-blank clips get clip info loaded. Blank ones (including
                                // remapped white clips) are given full-range limits instead.
                                if (l_Elem.ClipLouthID.Value != "@BLKCLP!")
                                {
                                    //load clip informations
                                    getClipInfoForElem(l_Elem);
                                    if (!l_FirtElemWith0Offset)
                                    {
                                        if (l_Elem.Status.Value != 0)
                                        {
                                            // ClipLimitIn is read only after the
                                            // getClipInfoForElem call above, so the format depends
                                            // on what that call filled in.
                                            l_TL.VideoFormat.Value = (byte)l_Elem.ClipLimitIn.Value.VideoFormat;
                                            l_FirtElemWith0Offset = true;
                                        }
                                    }
                                    //load Tags informations
                                    if ( !l_TL.LsmTimeLineNum.IsNull && l_TL.LsmTimeLineNum.Value > 0 )
                                        getTagInfoForElem(l_Elem, l_TL.LsmSerialNum.Value);
                                    else
                                        getTagInfoForOfflineElem(l_Elem, _timeLineID ); 
                                }
                                else  // Blank clip, set clip limits instead of loading clip informations
                                {
                                    // Tags are fetched by LsmSerialNum when LsmTimeLineNum is set
                                    // and positive, and by the database timeline id when it is
                                    // null, 0 or negative. This matches the choice made for
                                    // non-blank clips.
                                    if (!l_TL.LsmTimeLineNum.IsNull && l_TL.LsmTimeLineNum.Value > 0)
                                        getTagInfoForElem(l_Elem, l_TL.LsmSerialNum.Value);
                                    else
                                        getTagInfoForOfflineElem(l_Elem, _timeLineID); 

                                    // A blank clip's limits span from TimeCode.Empty to
                                    // TimeCode.MaxValue, so getClipInfoForElem is never called for
                                    // it.
                                    l_Elem.ClipLimitIn.Value = TimeCode.Empty.Clone() as TimeCode;
                                    l_Elem.ClipLimitOut.Value = TimeCode.MaxValue.Clone() as TimeCode;

                                }

                                //load Locator informations
                                getLocatorsForElem(l_Elem);
                            }
                        }

                        // When no element qualified, for example when every element is blank or
                        // has Status 0, the format comes from getFirstTrainVideoFormat.
                        if (!l_FirtElemWith0Offset)
                        {
                            // If that lookup is not OK or returns a null byte, the format of
                            // TimeCode.Empty is used instead.
                            ReturnCodeGeneric<byte?> l_VideoFormatRc = getFirstTrainVideoFormat(l_TL.LsmSerialNum.Value);
                            if (l_VideoFormatRc == ReturnCode.OK
                                && l_VideoFormatRc.ReturnValue.HasValue)
                            {
                                // The returned byte goes through the TimeCode constructor, and
                                // only that TimeCode's VideoFormat is kept.
                                l_TL.VideoFormat.Value = (byte)new TimeCode(l_VideoFormatRc.ReturnValue.Value).VideoFormat;
                            }
                            else
                                l_TL.VideoFormat.Value = (byte)TimeCode.Empty.VideoFormat;
                            
                        }

                        // The plain NTSC identifier is replaced by the NTSC_HR one, so after
                        // loading a timeline never reports the first value.
                        if (l_TL.VideoFormat.Value == (byte)CIPRemoteConstants.LSM_Video.LSM_NTSC_IDENT)
                            l_TL.VideoFormat.Value = (byte)CIPRemoteConstants.LSM_Video.LSM_NTSC_HR_IDENT;

                        // TimelineVideoFormat is the enum view of the same byte. It is set after
                        // the NTSC substitution, so the two agree.
                        l_TL.TimelineVideoFormat = (CIPRemoteConstants.LSM_Video)l_TL.VideoFormat.Value;

                        //Update from V3.2
                        l_TL.PublishedGroupIds = new List<int>(DAStatic.Instance.UserManager.GetPublishedGroupIDs(DAUserManager.DAElements.TimeLine, l_TL.ID.Value));


                        // The bin list is the ReturnValue of GetBinIDs, looked up by _timeLineID
                        // with the TimeLine element type.
                        l_TL.BinIds = DAStatic.Instance.BinElemStatic.GetBinIDs(_timeLineID, InfraLibrary.CIPRemoteConstants.BinElemType.TimeLine).ReturnValue;

                    }// of Select TimeLine
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadTimeLine - Error while loading time line - " + _timeLineID);
                        return l_ReturnValue;
                    }


                    // This is the only place the result becomes OK, after every step above has run
                    // without an early return or an exception.
                    l_ReturnValue.ReturnCode = ReturnCode.OK;
                    l_ReturnValue.ReturnValue = l_TL;
                }
                else
                {
                    l_ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
                return l_ReturnValue;
            }
            catch (Exception e)
            {
                // The exception is only logged. Control then passes through finally to the last
                // return with the default NOT_OK and null value.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try, so a failure while closing or destroying is logged and
                // cannot replace the result already chosen.
                try
                {
                    if (l_DataReader != null)
                    {
                        l_DataReader.Close();
                        l_DataReader = null;
                    }

                    if (l_RdbRemoteServe != null)
                    {
                        // The remote-db object is handed back to the factory that created it
                        // rather than disposed here.
                        InfraFactoryDataAccess.Instance.Destroy(l_RdbRemoteServe);
                        l_RdbRemoteServe = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }

            }
            // Only the exception path reaches this return. Every other path has already returned
            // from inside the try.
            return l_ReturnValue;
        }

    }
}
