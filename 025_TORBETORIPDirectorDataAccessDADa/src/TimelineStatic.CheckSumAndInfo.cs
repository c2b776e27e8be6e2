/*
 * Reads timelines from the SQL database, either in full with tracks and elements or as header
 * fields, and looks up timeline IDs by LSM serial number plus LSM number or VarID. Each method
 * opens its own IInfraRemoteDb connection from InfraFactoryDataAccess, checks that it is
 * CONNECTED, runs one parameterized query and copies the columns onto objects made by DAFactory.
 * The reader and connection are released in a finally block, and cleanup errors are only logged.
 * Results come back in a ReturnCodeGeneric that starts as NOT_OK with a null value, becomes OK on
 * success or NONE_DATABASE_CONNECTED without a connection, and stays NOT_OK when an exception is
 * caught and logged under the shared m_LogType.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>A TimelineStatic implementation using SQL
    /// </summary>		
    /// 
	#region Class

    partial class TimelineStatic : IDATimelineStatic
    {
        #region IDATimelineStatic Members

        

        /// <summary>
        /// Builds a timeline that holds only its ID and its tracks, each track holding its elements
        /// with timing, speed, effect and clip fields. Element timecodes are rebased onto the
        /// primary timecode type of the clip's GLOBAL asset item when that type differs from the
        /// one the element was transmitted in.
        /// </summary>
        public ReturnCodeGeneric<IDATimeline> doLoadTimeLineForCheckSum(int _timeLineID)
        {
            IInfraRemoteDb DB = null;
            SqlDataReader myReader = null;
            // Every path that does not reach the success assignments, including a caught
            // exception, returns this NOT_OK result with a null timeline.
            ReturnCodeGeneric<IDATimeline> ReturnValue = new ReturnCodeGeneric<IDATimeline>(ReturnCode.NOT_OK, null);

			IDATimeline timeLine = DAFactory.Instance.CreateIDATimeline("doLoadTimeLine");
            try
            {
                DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("doLoadTimeLine", m_LogType);
                if (DB.Status == InfraEnumStatus.CONNECTED)
                {
					timeLine.Tracks = new List<IDATimelineTrack>();
                    timeLine.ID.Value = _timeLineID;
                    // Only CONSOLIDATED tracks and elements are selected. The value array supplies
                    // @1, @2 and @3 in that order. The ORDER BY sorts elements within a track by
                    // IRQIn, so each track's Elems list comes out in IRQ order.
                    string szRequest = "SELECT     TimeLineTrack.ID, TimeLineElem.ID AS Expr1, TimeLineElem.IRQIn, TimeLineElem.TCIn, TimeLineElem.TCOut, TimeLineElem.SpeedN, "
                        + " TimeLineElem.SpeedD, TimeLineElem.EffectType, TimeLineElem.EffectDuration, TimeLineElem.EffectPos, TimeLineElem.FieldShortIn, "
                        + " TimeLineElem.FieldShortOut, TimeLineElem.ClipLouthID, TimeLineElem.TcTypeTransmitted, AssetItem.AssetItemTodTCIn, AssetItem.AssetItemTodTCOut, AssetItem.AssetItemUserTCIn, "
                        + " AssetItem.AssetItemUserTCOut, Asset.PrimaryType "
                        + " FROM         TimeLineElem INNER JOIN "
                        + " TimeLineTrack ON TimeLineElem.TrackID = TimeLineTrack.ID LEFT JOIN "
                        + " AssetItem ON TimeLineElem.ClipLouthID = AssetItem.ClipLouthID AND AssetItem.Type = @3 LEFT JOIN "
                        + " Asset ON AssetItem.AssetID = Asset.ID "
                        + " WHERE     (TimeLineTrack.TimeLineID = @1) AND (TimeLineTrack.SQLStatus = @2) "
						+ "AND (TimeLineElem.SQLStatus = @2) "
                        + " ORDER BY TimeLineTrack.Type, TimeLineTrack.TrackNumber, TimeLineElem.IRQIn";
					// The LEFT JOINs with "AssetItem.Type = @3" in the join condition keep
					// elements that have no asset item. Only GLOBAL items are joined, so an
					// element whose clip has only non-GLOBAL items is kept with null asset
					// columns.
					if (DB.Select(ref myReader, szRequest, new object[] { timeLine.ID.Value, (int)CIPRemoteConstants.SqlStatus.CONSOLIDATED
						, CIPRemoteConstants.AssetItemType.GLOBAL }) == ReturnCode.OK)
					{
						IDATimelineTrack timeLineTrack = null;
                        IDATimelineElem timeLineElem = null;
                        int iCurrentTimelineTrackId = 0;
                        // Starts at 0, so the first row starts a new track unless its track ID is
                        // 0.
                        int iPreviousTimeLineTrackId = 0;
                        while (myReader.Read())
                        {
                            iCurrentTimelineTrackId = myReader.GetInt32(0);
                            // A new track object is started whenever the track ID differs from the
                            // previous row's. This relies on each track's rows arriving together;
                            // if a track's rows were split by another track, the loop would create
                            // two track objects with the same ID.
                            if (iCurrentTimelineTrackId != iPreviousTimeLineTrackId)
                            {
                                timeLineTrack = DAFactory.Instance.CreateIDATimelineTrack("doLoadTimeLineForCheckSum"); 
								timeLine.Tracks.Add(timeLineTrack);
                                timeLineTrack.ID.Value = iCurrentTimelineTrackId;
								timeLineTrack.Elems = new List<IDATimelineElem>();
                                timeLineTrack.TimeLine = timeLine;
                            }

                            timeLineElem = DAFactory.Instance.CreateIDATimelineElem("doLoadTimeLineForCheckSum");
                            // Each nullable column is copied only when it is not DBNull, so a null
                            // column leaves the factory default on the element.
                            if (!myReader.IsDBNull(1))
                            {
                                timeLineElem.ID.Value = myReader.GetInt32(1);
                            }
                            if (!myReader.IsDBNull(2))
                            {
                                // The unchecked cast reinterprets the stored signed value, so -1
                                // becomes 4294967295.
                                timeLineElem.IRQIn.Value = (UInt32)myReader.GetInt32(2);
                            }

                            if (!myReader.IsDBNull(3))
                            {
                                timeLineElem.TCIn.Value.FromDB((ulong)myReader.GetInt64(3));
                            }
                            if (!myReader.IsDBNull(4))
                            {
                                timeLineElem.TCOut.Value.FromDB((ulong)myReader.GetInt64(4));
                            }
                            // The element's VideoFormat follows whatever format TCIn holds at this
                            // point: the one decoded by FromDB, or the factory default when TCIn
                            // was null.
                            timeLineElem.VideoFormat.Value = (byte)timeLineElem.TCIn.Value.VideoFormat;
                            if (!myReader.IsDBNull(5))
                            {
                                timeLineElem.SpeedN.Value = myReader.GetInt16(5);
                            }
                            if (!myReader.IsDBNull(6))
                            {
                                // Convert.ToUInt16 throws OverflowException for a negative value.
                                // The outer catch then logs it, and the whole load returns NOT_OK.
                                // The casts on the effect columns below wrap instead, so -1
                                // becomes 65535.
                                timeLineElem.SpeedD.Value = Convert.ToUInt16(myReader.GetInt16(6));
                            }

                            if (!myReader.IsDBNull(7))
                            {
                                timeLineElem.EffectType.Value = myReader.GetByte(7);
                            }
                            if (!myReader.IsDBNull(8))
                            {
                                timeLineElem.EffectDuration.Value = (UInt16)myReader.GetInt16(8);
                            }
                            if (!myReader.IsDBNull(9))
                            {
                                timeLineElem.EffectPos.Value =(UInt16)myReader.GetInt16(9);
                            }
                            if (!myReader.IsDBNull(10))
                            {
                                timeLineElem.FieldShortIn.Value = (UInt32)myReader.GetInt32(10);
                            }
                            if (!myReader.IsDBNull(11))
                            {
                                timeLineElem.FieldShortOut.Value = (UInt32)myReader.GetInt32(11);
                            }
                            if (!myReader.IsDBNull(12))
                            {
                                timeLineElem.ClipLouthID.Value = myReader.GetString(12);
                            }
                            if (!myReader.IsDBNull(13))
                            {
                                // The stored byte is cast directly to the TC_PRIMARY enum without
                                // range checking.
                                Int32 iTCType = (Int32)myReader.GetByte(13);
                                timeLineElem.TcTypeTransmitted.Value = (CIPRemoteConstants.TC_PRIMARY)iTCType;
                            }
                            
                            // Asset.PrimaryType is non-null only when both LEFT JOINs matched,
                            // meaning a GLOBAL asset item exists and it has an asset row.
                            // Otherwise the element keeps its stored timecodes.
                            if (!myReader.IsDBNull(18))
							{
								// Only the in points are read: column 14 is the asset item's
								// time-of-day in and column 16 its user in, despite the names
								// tempTCIn and tempTCOut. A null column leaves a
								// default-constructed TimeCode.
								byte byTcType = myReader.GetByte(18);
								TimeCode tempTCIn = new TimeCode();
								if (!myReader.IsDBNull(14)) tempTCIn.FromDB((ulong)myReader.GetInt64(14));
								TimeCode tempTCOut = new TimeCode();
								if (!myReader.IsDBNull(16)) tempTCOut.FromDB((ulong)myReader.GetInt64(16));
								
								
								// Rebasing happens only when the asset's primary type and the
								// element's transmitted type differ. Matching types, or any other
								// combination, leave the element unchanged.
								if (byTcType == (byte)CIPRemoteConstants.TC_PRIMARY.TIMECODE)
								{
									if (timeLineElem.TcTypeTransmitted.Value == CIPRemoteConstants.TC_PRIMARY.TIMELINE_TOD)
									{
                                        // searchingTCIn is the offset between the asset item's two
                                        // entry points. searchingTCOut is the element's length,
                                        // taken as TCOut minus TCIn.
                                        TimeCode searchingTCIn = TimeCode.SubTimeCode(tempTCIn, tempTCOut);
                                        TimeCode searchingTCOut = TimeCode.SubTimeCode(timeLineElem.TCOut.Value, timeLineElem.TCIn.Value);
										// The length is kept as an IRQ count so that TCOut can be
										// rebuilt after TCIn moves. For example, if the length is
										// 250, the new TCOut is the shifted TCIn plus 250.
										uint IRQClip = searchingTCOut.ToIRQ();
										timeLineElem.TCIn.Value = TimeCode.AddTimeCode(timeLineElem.TCIn.Value, searchingTCIn);
                                        // After the shift, TCIn and the element's VideoFormat take
                                        // the format of the asset item's time-of-day in point.
                                        timeLineElem.TCIn.Value.VideoFormat = tempTCIn.VideoFormat;
										timeLineElem.VideoFormat.Value = (byte)tempTCIn.VideoFormat;

										if (!timeLineElem.TCOut.IsNull)
										{
                                            // TCOut is rebuilt as the shifted TCIn plus the
                                            // original length, so both ends move by the same
                                            // offset. The transmitted type becomes TIMECODE even
                                            // when TCOut is null, as in the time-of-day branch
                                            // below.
                                            timeLineElem.TCOut.Value = timeLineElem.TCIn.Value + IRQClip;
										}
                                        timeLineElem.TcTypeTransmitted.Value = CIPRemoteConstants.TC_PRIMARY.TIMECODE;
                                        
									}
								}
                                else if (byTcType == (byte)CIPRemoteConstants.TC_PRIMARY.TIMELINE_TOD)
                                {
                                    // This is the mirror case, where the asset is primarily
                                    // time-of-day but the element was transmitted as TIMECODE. It
                                    // moves the element onto the time-of-day reference.
                                    if (timeLineElem.TcTypeTransmitted.Value == CIPRemoteConstants.TC_PRIMARY.TIMECODE)
                                    {
                                        // The SubTimeCode arguments are swapped relative to the
                                        // branch above, so the offset is applied in the opposite
                                        // direction.
                                        TimeCode searchingTCIn = TimeCode.SubTimeCode(tempTCOut, tempTCIn);
                                        TimeCode searchingTCOut = TimeCode.SubTimeCode(timeLineElem.TCOut.Value, timeLineElem.TCIn.Value);
                                        uint IRQClip = searchingTCOut.ToIRQ();
                                        timeLineElem.TCIn.Value = TimeCode.AddTimeCode(timeLineElem.TCIn.Value, searchingTCIn);
                                        // Here both ends take the format of the asset item's user
                                        // in point.
                                        timeLineElem.TCIn.Value.VideoFormat = tempTCOut.VideoFormat;
                                        timeLineElem.VideoFormat.Value = (byte)tempTCOut.VideoFormat;

                                        if (!timeLineElem.TCOut.IsNull)
                                        {
                                            timeLineElem.TCOut.Value = timeLineElem.TCIn.Value + IRQClip;
                                            timeLineElem.TCOut.Value.VideoFormat = tempTCOut.VideoFormat;
                                        }
                                        timeLineElem.TcTypeTransmitted.Value = CIPRemoteConstants.TC_PRIMARY.TIMELINE_TOD;
                                    }
                                }
                                
							}
                            // The element gets a back-link to its track before being appended,
                            // matching the track's back-link to the timeline.
                            timeLineElem.Track = timeLineTrack;
                            timeLineTrack.Elems.Add(timeLineElem);
                            // This is recorded after the element is added, so the next row
                            // compares against the track just filled.
                            iPreviousTimeLineTrackId = iCurrentTimelineTrackId;
                        }
                    }
                    // Closing
                    myReader.Close();
                    // Nulling the reader keeps the finally block from closing it a second time.
                    myReader = null;
                   
                
                    // A query that returns no rows still yields OK, with a timeline whose Tracks
                    // list is empty.
                    ReturnValue.ReturnCode = ReturnCode.OK;
					ReturnValue.ReturnValue =  timeLine;
                }
                else
                {
                    ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
				
				// Returning from inside try still runs the finally block, which releases the
				// reader and connection.
				return ReturnValue;
                
            }
            catch (Exception e)
            {
                // The exception is only logged. Control falls through to the final return with
                // whatever ReturnValue holds, normally NOT_OK with a null value.
                InfraStaticPublic.Instance.Log.AddException(m_LogType,e);
            }
            finally
            {
                try{
                    // The reader is closed before the connection is destroyed. Any failure here is
                    // logged and not rethrown, so it cannot replace the result.
                    if (myReader != null)
                    {
                        myReader.Close();
                        myReader = null;
                    }   
                    if (DB != null)
                    {
					    InfraFactoryDataAccess.Instance.Destroy(DB);
                        
                        DB = null;
                    }
                }catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType,e);
                }
            }
            return ReturnValue;
        }


        /// <summary>
        /// Loads a timeline's header row by ID, including its InitialTC and EstimatedDuration
        /// timecodes. It then attaches the published group IDs and the local-timeline bin IDs from
        /// separate lookups.
        /// </summary>
        public ReturnCodeGeneric<IDATimeline> getTimeLineInfo(int _id)
        {
            String szRequest = String.Empty;
            IInfraRemoteDb DB = null;
            ReturnCodeGeneric<IDATimeline> ReturnValue = new ReturnCodeGeneric<IDATimeline>(ReturnCode.NOT_OK, null);
            ReturnCode theReturn = ReturnCode.NOT_OK;
            SqlDataReader myReader = null;

            try
            {
                // Each call gets its own connection, which the finally block destroys.
                DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getTimeLineInfo", m_LogType);

                if (DB.Status == InfraEnumStatus.CONNECTED)
				{
					szRequest = "Select LsmSerialNum, LsmTimeLineNum, Name, AudioConfiguration, NumberOfTracks, VarID, Owner, InitialTC, Description, KWID1, KWID2, KWID3, KWID4, KWID5, ProfileID, ID"
                        + ", EstimatedDuration"
						+ " from TimeLine where ID = @1";

                    IDATimeline timeLine = DAFactory.Instance.CreateIDATimeline("getTimeLineInfo");
                    
                    // The value array binds _id to @1.
                    theReturn = DB.Select(ref myReader, szRequest, new object[] { _id });
                    if (theReturn == ReturnCode.OK)
                    {
                        // Only the first row is read. If no row matches, the header stays at
                        // factory defaults and the call still returns OK.
                        if (myReader.Read())
                        {
                            // Columns 0 to 5 and 15 are read without a DBNull check. A null in any
                            // of them throws, and the catch turns the whole call into a logged
                            // NOT_OK.
                            timeLine.LsmSerialNum.Value = (UInt32)myReader.GetInt32(0);
                            timeLine.LsmTimeLineNum.Value = myReader.GetInt16(1);
                            timeLine.Name.Value = myReader.GetString(2);
                            timeLine.AudioConfiguration.Value = myReader.GetByte(3);
                            timeLine.NumberOfTracks.Value = myReader.GetInt16(4);
                            timeLine.VarID.Value = myReader.GetString(5);
                            if (!myReader.IsDBNull(6))
                            {
                                timeLine.Owner.Value = myReader.GetString(6);
                            }


                            // The video format for the timecodes is looked up by the timeline's
                            // LSM serial number, so this call must follow the read of column 0.
                            ReturnCodeGeneric<byte?> videoFormat = getFirstTrainVideoFormat(timeLine.LsmSerialNum.Value);
                            if (videoFormat == ReturnCode.OK)
                            {
                                if (videoFormat.ReturnValue != null)
                                {
                                    timeLine.InitialTC.Value = new TimeCode(videoFormat.ReturnValue.Value);
                                    // InitialTC is decoded from the database only when a video
                                    // format was found. If none was found, InitialTC stays at its
                                    // factory value even when column 7 holds data.
                                    if (!myReader.IsDBNull(7))
                                    {
                                        timeLine.InitialTC.Value = new TimeCode(videoFormat.ReturnValue.Value);
                                        timeLine.InitialTC.Value.FromDB((ulong)myReader.GetInt64(7));
                                    }
                                }
                                else
                                {
                                    // The fallback format is written back into videoFormat so that
                                    // the EstimatedDuration decode below always has a non-null
                                    // value to read.
                                    videoFormat.ReturnValue = (byte)TimeCode.Empty.VideoFormat;
                                }
                            }
                            else
                            {
                                // Same fallback when the format lookup itself fails.
                                videoFormat.ReturnValue = (byte)TimeCode.Empty.VideoFormat;
                            }

                            
                            if (!myReader.IsDBNull(8))
                            {
                                timeLine.Description.Value = myReader.GetString(8);
                            }
                            if (!myReader.IsDBNull(9))
                            {
                                timeLine.KWID1.Value = myReader.GetInt32(9);
                            }
                            if (!myReader.IsDBNull(10))
                            {
                                timeLine.KWID2.Value = myReader.GetInt32(10);
                            }
                            if (!myReader.IsDBNull(11))
                            {
                                timeLine.KWID3.Value = myReader.GetInt32(11);
                            }
                            if (!myReader.IsDBNull(12))
                            {
                                timeLine.KWID4.Value = myReader.GetInt32(12);
                            }
                            if (!myReader.IsDBNull(13))
                            {
                                timeLine.KWID5.Value = myReader.GetInt32(13);
                            }
                            if (!myReader.IsDBNull(14))
                            {
                                timeLine.ProfileID.Value = myReader.GetInt32(14);
                            }
                            // The ID is read from the row rather than copied from _id.
                            timeLine.ID.Value = myReader.GetInt32(15);

							if (!myReader.IsDBNull(16))
							{
								// EstimatedDuration is built in the same video format chosen for
								// InitialTC, or in the fallback format.
								timeLine.EstimatedDuration.Value = new TimeCode(videoFormat.ReturnValue.Value);
								timeLine.EstimatedDuration.Value.FromDB((ulong)myReader.GetInt64(16));
							}
                        }
						// These two lookups run whether or not a row was read, using whatever ID
						// the timeline holds. Only their ReturnValue is used, and their return
						// codes are ignored.
						timeLine.PublishedGroupIds = GetPublishedGroupsIds(timeLine.ID.Value).ReturnValue;
                        timeLine.BinIds = DAStatic.Instance.BinElemStatic.GetBinIDs(timeLine.ID.Value, CIPRemoteConstants.BinElemType.LOCAL_TIMELINE).ReturnValue;
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "getTimeLineInfo - Error while getting clip id = " + _id);
                        // A failed query returns the initial NOT_OK result. The finally block
                        // still releases the reader and connection.
                        return ReturnValue;
                    }
                    // Closing
                    if (myReader != null)
                    {
                        // The reader is released before the result is set, and nulled so the
                        // finally block skips it.
                        myReader.Close();
                        myReader = null;
                    }
                    // Reached only after a successful query, even if no row was found.
                    ReturnValue.ReturnCode = ReturnCode.OK;
                    ReturnValue.ReturnValue = timeLine;
                }
                else
                {
                    ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
                return ReturnValue;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try{
                    if (myReader != null)
                    {
                        myReader.Close();
                        myReader = null;
                    }
                    if (DB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(DB);
                        DB = null;
                    }
                }catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// Loads a lighter set of header fields by ID, adding CreationDate. Unlike getTimeLineInfo,
        /// it does not look up a video format, group IDs or bin IDs.
        /// </summary>
        public ReturnCodeGeneric<IDATimeline> getTimeLineProperties(int _id)
        {
			IInfraRemoteDb DB = null;
			SqlDataReader myReader = null;
			ReturnCodeGeneric<IDATimeline> ReturnValue = new ReturnCodeGeneric<IDATimeline>(ReturnCode.NOT_OK, null);
			try
			{
				
				// The connection and timeline are created before the CONNECTED check, so the
				// finally block destroys the connection even when it never connected.
				DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getTimeLineProperties", m_LogType);
				
                string szRequest = "Select Name, InitialTC, Description, VarID, EstimatedDuration, KWID1, KWID2, KWID3, KWID4, KWID5, ProfileID, ID, CreationDate from TimeLine where ID = @1";
				
				IDATimeline timeLine = DAFactory.Instance.CreateIDATimeline("getTimeLineProperties");
				
				if (DB.Status == InfraEnumStatus.CONNECTED)
				{
					if (DB.Select(ref myReader, szRequest, new object[] { _id }) == ReturnCode.OK)
					{
						if (myReader.Read())
						{
							// Name is read without a DBNull check and trimmed of padding, and
							// VarID below is trimmed the same way.
							timeLine.Name.Value = myReader.GetString(0).Trim();
							if (!myReader.IsDBNull(1))
							{
								// Timecodes here start from a default-constructed TimeCode rather
								// than from a looked-up video format, so any format comes only
								// from FromDB.
								timeLine.InitialTC.Value = new TimeCode();
								timeLine.InitialTC.Value.FromDB((ulong)myReader.GetInt64(1));
							}
							
							if (!myReader.IsDBNull(2))
							{
								timeLine.Description.Value = myReader.GetString(2);
							}
							if (!myReader.IsDBNull(3))
							{
								timeLine.VarID.Value = myReader.GetString(3).Trim();
							}
							if (!myReader.IsDBNull(4))
							{
								timeLine.EstimatedDuration.Value = new TimeCode();
								timeLine.EstimatedDuration.Value.FromDB((ulong)myReader.GetInt64(4));
							}
							if (!myReader.IsDBNull(5))
							{
								timeLine.KWID1.Value = myReader.GetInt32(5);
							}
							if (!myReader.IsDBNull(6))
							{
								timeLine.KWID2.Value = myReader.GetInt32(6);
							}
							if (!myReader.IsDBNull(7))
							{
								timeLine.KWID3.Value = myReader.GetInt32(7);
							}
							if (!myReader.IsDBNull(8))
							{
								timeLine.KWID4.Value = myReader.GetInt32(8);
							}
							if (!myReader.IsDBNull(9))
							{
								timeLine.KWID5.Value = myReader.GetInt32(9);
							}
							if (!myReader.IsDBNull(10))
							{
								timeLine.ProfileID.Value = myReader.GetInt32(10);
							}
							// ID is read without a DBNull check, like Name.
							timeLine.ID.Value = myReader.GetInt32(11);
							if (!myReader.IsDBNull(12))
							{
                                timeLine.CreationDate.Value = myReader.GetDateTime(12);
							}
						}
						// Closing
						myReader.Close();
						// The reader is nulled so the finally block does not close it again.
						myReader = null;
					}
					else
					{
						InfraStaticPublic.Instance.Log.AddError(m_LogType, "getTimeLineProperties - Error while getting clip id = " + _id);
						return ReturnValue;
					}
					// OK is returned even when no row matched, with a timeline still at factory
					// defaults.
					ReturnValue.ReturnCode = ReturnCode.OK;
                    ReturnValue.ReturnValue = timeLine;
				}
				else
				{
					ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
				// The try-block return runs the finally cleanup before the caller receives the
				// result.
				return ReturnValue;
				
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType,e);
			}
			finally
			{
				// Closing the connection nomatter the error type
				try{
					if (myReader != null)
					{
						myReader.Close();
						myReader = null;
					}
					if (DB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(DB);
						DB = null;
					}
				}catch (Exception e)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType,e);
				}
			}
			return ReturnValue;
            
        }

        /// <summary>
        /// Finds a timeline ID by LSM serial number and LSM timeline number. A missing timeline is
        /// reported as OK with -1, so callers must use the return code to tell a failed query from
        /// a timeline that does not exist.
        /// </summary>
        public ReturnCodeGeneric<int?> getTimeLineIDFromLsmNum(UInt32 _serialNum, short _lsmNum)
		{
			IInfraRemoteDb DB = null;
			ReturnCodeGeneric<int?> ReturnValueCheckTimeLineExist = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK,null);
			try
			{
				DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getTimeLineIDFromLsmNum", m_LogType);
				
				if (DB.Status == InfraEnumStatus.CONNECTED)
				{
                    string request = @"Select ID from TimeLine where LsmSerialNum = @1 and LsmTimeLineNum = @2";
					
					object resObjTimeLineID = null;
					// The serial number is cast to int, wrapping in the default unchecked context:
					// 3000000000 becomes -1294967296. This matches the (UInt32) cast used when
					// reading LsmSerialNum back in getTimeLineInfo.
					if (DB.Scalar(
						ref resObjTimeLineID,
                        request,
						new object[] { (int)_serialNum, _lsmNum }
						) == ReturnCode.OK)
					{
						// A null scalar means no row matched, which is turned into -1 with OK.
						if (resObjTimeLineID != null)
						{
                            // Convert.ToInt32 accepts the boxed numeric scalar in whatever
                            // integral type the wrapper returns.
                            ReturnValueCheckTimeLineExist.ReturnValue = Convert.ToInt32(resObjTimeLineID);
							ReturnValueCheckTimeLineExist.ReturnCode = ReturnCode.OK;
						}
						else
						{
                            ReturnValueCheckTimeLineExist.ReturnValue = -1;
							ReturnValueCheckTimeLineExist.ReturnCode = ReturnCode.OK;
						}
						return ReturnValueCheckTimeLineExist;
					}
					// Reached when Scalar itself fails, and leaves the result NOT_OK with a null
					// value.
					return ReturnValueCheckTimeLineExist;
					
				}
				else
				{
					// Without a connection, control falls past the if to the final return after
					// the finally block destroys the connection.
					ReturnValueCheckTimeLineExist.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception e)
			{
				// A caught exception leaves the result NOT_OK, unless it was thrown after the code
				// had already been set.
				InfraStaticPublic.Instance.Log.AddException(m_LogType,e);
			}
			finally
			{
				try{
					if (DB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(DB);
						DB = null;
					}
				}catch (Exception e)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType,e);
				}
			}
			return ReturnValueCheckTimeLineExist;
		}

		/// <summary>
		/// Same lookup as getTimeLineIDFromLsmNum, but matched on VarID within the serial number.
		/// It returns -1 with OK when nothing matches.
		/// </summary>
		public ReturnCodeGeneric<int?> getTimeLineIDFromVarID(UInt32 _serialNum, String _VarID)
		{
			IInfraRemoteDb DB = null;
			ReturnCodeGeneric<int?> ReturnValueCheckTimeLineExist = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
			try
			{
				DB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getTimeLineIDFromVarID", m_LogType);
                
				if (DB.Status == InfraEnumStatus.CONNECTED)
				{
					// VarID is compared exactly as passed. getTimeLineProperties trims VarID when
					// reading it, but no trimming is applied to _VarID here.
					string request = @"Select ID from TimeLine where LsmSerialNum = @1 and VarID = @2";
					
					object resObjTimeLineID = null;
					// The serial number gets the same unchecked int cast as in the LSM-number
					// lookup.
					if (DB.Scalar(
						ref resObjTimeLineID,
						request,
						new object[] { (int)_serialNum, _VarID }
						) == ReturnCode.OK)
					{
						if (resObjTimeLineID != null)
						{
                            ReturnValueCheckTimeLineExist.ReturnValue = Convert.ToInt32(resObjTimeLineID);
							ReturnValueCheckTimeLineExist.ReturnCode = ReturnCode.OK;
						}
						else
						{
                            // When no row matches, the result is -1 with OK, the same convention
                            // as the other lookup.
                            ReturnValueCheckTimeLineExist.ReturnValue = -1;
							ReturnValueCheckTimeLineExist.ReturnCode = ReturnCode.OK;
						}
						return ReturnValueCheckTimeLineExist;
					}
					// A failed Scalar call falls through to this return with NOT_OK and a null
					// value.
					return ReturnValueCheckTimeLineExist;
					
				}
				else
				{
					ReturnValueCheckTimeLineExist.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType,e);
			}
			finally
			{
				try{
					if (DB != null)
					{
						// The connection is always destroyed here, including after the early
						// returns inside the try block.
						InfraFactoryDataAccess.Instance.Destroy(DB);
						DB = null;
					}
				}catch (Exception e)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType,e);
				}
			}
			return ReturnValueCheckTimeLineExist;
		}

        #endregion
    }
#endregion
}
