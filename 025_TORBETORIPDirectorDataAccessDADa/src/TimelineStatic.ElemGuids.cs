using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Implementation of the Static DA for Timeline elements
	/// </summary>
	partial class TimelineStatic : IDATimelineStatic
	{
		/// <summary>
		/// Gets a an elementary element from the database
		/// </summary>
		/// <param name="_id">ID of the TimelineElem</param> 
		/// <returns>An IDATimelineElem with all the information</returns>
		public ReturnCodeGeneric<IDATimelineElem> getElem(IDATimeline _timeline, int _id, uint _serialNumber, byte _videoFormat)
		{
			//init var
			IInfraRemoteDb infraDB = null;
			SqlDataReader sqlMyReader = null;
			IDATimelineElem elem = null;
			ReturnCodeGeneric<IDATimelineElem> ret = new ReturnCodeGeneric<IDATimelineElem>(ReturnCode.NOT_OK, null);

			try
			{
				//create DB
				infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getElem", m_LogType);
				if (infraDB.Status == InfraEnumStatus.CONNECTED)
				{
					// Query
					String query = "SELECT TimeLineTrack.ID, TimeLineTrack.Type, TimeLineTrack.TrackNumber, TimeLineTrack.Muted, TimeLineTrack.OldPLID, " +
									"TimeLineElem.ID, TimeLineElem.LsmElemNum, " +
									" 0, TimeLineElem.ClipLouthID, TimeLineElem.IRQIn, TimeLineElem.TCIn, TimeLineElem.TCOut, 'DUMMY', " +
									" TimeLineElem.Label, TimeLineElem.Muted, TimeLineElem.SpeedN, TimeLineElem.SpeedD, " +
									" TimeLineElem.ForeGroundColor_R, TimeLineElem.ForeGroundColor_G, " +
									" TimeLineElem.ForeGroundColor_B, " +
									" TimeLineElem.BackGroundColor_R, TimeLineElem.BackGroundColor_G, TimeLineElem.BackGroundColor_B, TimeLineElem.OldElemPlsID, " +
									" TimeLineElem.Synchro, TimeLineElem.EffectType, TimeLineElem.EffectDuration, TimeLineElem.EffectPos, TimeLineElem.Status, TimeLineElem.TcTypeTransmitted " +
								"FROM (TimeLineTrack INNER JOIN TimeLineElem ON TimeLineTrack.ID = TimeLineElem.TrackID)   " +
								"WHERE (TimeLineElem.ID = @1) " +
								"ORDER BY TimeLineTrack.Type, TimeLineTrack.TrackNumber, TimeLineElem.IRQIn";

					if (infraDB.Select(ref sqlMyReader, query, _id) == ReturnCode.OK)
					{
						// timelineElem found
						short trackNumber = 0;
						// The query filters on the primary key, so at most one row is expected; if
						// several came back, each would replace elem and only the last would be
						// kept and returned.
						while (sqlMyReader.Read())
						{
							// get column by col and create objects (elem, track)
							elem = DataAccess.DAFactory.Instance.CreateIDATimelineElem("getElem");

							// get Track ID (not used yet)
							int trackID = sqlMyReader.GetInt32(0);

							// get Track Num
							trackNumber = sqlMyReader.GetInt16(2);

							// With a timeline, the track is reused from it only when getTrack
							// returns OK with a non-null value; otherwise Track stays as the
							// factory left it. Without a timeline a new track is always created.
							if (_timeline != null)
							{
								// check if the track already exists in the timeline
								ReturnCodeGeneric<IDATimelineTrack> trackReturned = getTrack(_timeline, (ushort)trackNumber);
								if (trackReturned == ReturnCode.OK)
								{
									if (trackReturned.ReturnValue != null)
									{
										// track already exists
										elem.Track = trackReturned.ReturnValue;
									}
								}
							}
							else
							{
								elem.Track = DataAccess.DAFactory.Instance.CreateIDATimelineTrack("TimelineStatic.getElem");
							}

							// get ID from database (from TimelineElem)
							elem.ID.Value = sqlMyReader.GetInt32(5);
							// get Lsm Elem Num
							elem.LsmElemNum.Value = (uint)sqlMyReader.GetInt32(6);
							// get clipLouthID
							elem.ClipLouthID.Value = sqlMyReader.GetString(8);
							// A white-clip ID is rewritten to the black-clip ID, so the check
							// below flags both as Black and a white clip is never returned as
							// such.
							if (elem.ClipLouthID.Value == "@WHTCLP!")
							{
								elem.ClipLouthID.Value = "@BLKCLP!";
							}
							// Black is set only for the black-clip ID; every other clip leaves
							// Black at whatever the factory gave it.
							if (elem.ClipLouthID.Value == "@BLKCLP!")
							{
								elem.Black.Value = true;
							}
							// get irqIn
							elem.IRQIn.Value = (uint)sqlMyReader.GetInt32(9);
							// get TCIn
							if (_timeline != null)
							{
								// TimeCode objects must be built with the video format before
								// FromDB fills them, so the timeline's format wins over
								// _videoFormat whenever a timeline is given.
								elem.TCIn.Value = new TimeCode(_timeline.VideoFormat.Value);
								elem.TCOut.Value = new TimeCode(_timeline.VideoFormat.Value);
							}
							else
							{
								elem.TCIn.Value = new TimeCode(_videoFormat);
								elem.TCOut.Value = new TimeCode(_videoFormat);
							}
							// TCIn and TCOut are read without a null check; a null value in either
							// column throws, and the catch turns the whole call into NOT_OK.
							elem.TCIn.Value.FromDB((UInt64)sqlMyReader.GetInt64(10));
							elem.TCOut.Value.FromDB((UInt64)sqlMyReader.GetInt64(11));
							// get Label
							if (!sqlMyReader.IsDBNull(13))
							{
								elem.ElemLabel.Value = sqlMyReader.GetString(13);
							}
							// get Mute
							if (!sqlMyReader.IsDBNull(14))
							{
								elem.Muted.Value = sqlMyReader.GetByte(14);
							}
							// get Speed
							elem.SpeedN.Value = sqlMyReader.GetInt16(15);
							// Convert.ToUInt16 throws OverflowException for a negative SpeedD,
							// unlike the unchecked casts used elsewhere, so a negative denominator
							// fails the whole read.
							elem.SpeedD.Value = Convert.ToUInt16(sqlMyReader.GetInt16(16));
							// get Color
							if (!sqlMyReader.IsDBNull(17) && !sqlMyReader.IsDBNull(18) && !sqlMyReader.IsDBNull(19))
							{
								// Colours are set only when all three components are non-null; a
								// partly null colour leaves the existing value unchanged. Alpha is
								// always 255.
								elem.ForeColor = Color.FromArgb(sqlMyReader.GetByte(17), sqlMyReader.GetByte(18), sqlMyReader.GetByte(19));
							}
							if (!sqlMyReader.IsDBNull(20) && !sqlMyReader.IsDBNull(21) && !sqlMyReader.IsDBNull(22))
							{
								elem.BackColor = Color.FromArgb(sqlMyReader.GetByte(20), sqlMyReader.GetByte(21), sqlMyReader.GetByte(22));
							}
							// GUID (Synchro)
							if (!sqlMyReader.IsDBNull(24))
							{
								elem.Synchro.Value = (uint)sqlMyReader.GetInt32(24);
							}
							// effect Type
							if (!sqlMyReader.IsDBNull(25))
							{
								elem.EffectType.Value = sqlMyReader.GetByte(25);
							}
							// effect duration
							if (!sqlMyReader.IsDBNull(26))
							{
								// The unchecked cast wraps negative smallints into the high
								// unsigned range, for example -1 becomes 65535.
								elem.EffectDuration.Value = (UInt16)sqlMyReader.GetInt16(26);
							}
							// effect pos
							if (!sqlMyReader.IsDBNull(27))
							{
								elem.EffectPos.Value = (UInt16)sqlMyReader.GetInt16(27);
							}
							// status
							if (!sqlMyReader.IsDBNull(28))
							{
								elem.Status.Value = (ushort)sqlMyReader.GetInt16(28);
							}

                            // TC type transmitted
                            if (!sqlMyReader.IsDBNull(29))
                            {
                                elem.TcTypeTransmitted.Value = (CIPRemoteConstants.TC_PRIMARY)sqlMyReader.GetByte(29);
                            }

							// get tags info
							if (_timeline != null)
							{
								// Tags are looked up by the serial number of the timeline's LSM
								// when a timeline is given, and by _serialNumber only when it is
								// null.
								getTagInfoForElem(elem, _timeline.LsmSerialNum.Value);
							}
							else
							{
								// in this case, _serialNumber = the destination LSM serialnumber
								getTagInfoForElem(elem, _serialNumber);
							}
						}
					}
					// close reader
					sqlMyReader.Close();
					// The reader is closed and nulled before the clip lookup, so that lookup does
					// not run while this reader is still open and the finally block does not close
					// it twice.
					sqlMyReader = null;

					// elem stays null when no row matched; the call still returns OK with a null
					// value, so callers must check ReturnValue and not only the code.
					if (elem != null)
					{
						// get clip info
						getClipInfoForElem(elem);
					}


					// OK is also returned when Select did not return OK, in which case elem is
					// null, just as for a missing row.
					ret.ReturnCode = ReturnCode.OK;
					ret.ReturnValue = elem;

				}
				else
					ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
			}
			catch (Exception ex)
			{
				// Any exception, including a cast or null-column failure on one field, discards
				// the partly built element: ReturnValue stays null.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				ret.ReturnCode = ReturnCode.NOT_OK;
			}
			finally
			{
				// Cleanup errors are only logged, so they never replace the return code set above.
				try
				{
					if (sqlMyReader != null)
					{
						sqlMyReader.Close();
						sqlMyReader = null;
					}

					if (infraDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(infraDB);
						infraDB = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return ret;
		}

		/// <summary>
		/// Updates the synchronize GUID tag in the database for a specific TimelineElem
		/// </summary>
		/// <param name="_IRQIn">The IRQIn of the TimelineElem</param>
		/// <param name="_GUID">The GUID</param>
		/// <param name="_timelineNumDestination">The destination timeline number</param>
		/// <param name="_serialNumberDestination">The destination LSM serial number</param>
		/// <param name="_trackNumberSource">The Track number of the track</param>
		/// <returns>OK if the update succeed</returns>
		public ReturnCode updateElemGUID(UInt32 _IRQIn, string _GUID, Int16 _timelineNumDestination, UInt32 _serialNumberDestination, UInt16 _trackNumberSource)
		{
			//init var
			IInfraRemoteDb infraDB = null;
			ReturnCode ret = ReturnCode.NOT_OK;

			try
			{
				//create DB
				infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("updateElemGUID", m_LogType);
				if (infraDB.Status == InfraEnumStatus.CONNECTED)
				{
					// The update matches by IRQIn within the destination timeline and track
					// number, and only on an active timeline (SQLStatus = 1); every row that
					// matches is changed, not just one.
					String query = "update TimeLineElem set SynchronizeGUID = @1 where IRQIn = @2 AND " +
									"(TrackID IN (SELECT TimeLineTrack.ID FROM  TimeLine INNER JOIN TimeLineTrack ON TimeLine.ID = TimeLineTrack.TimeLineID WHERE (TimeLine.LsmTimeLineNum = @3) " +
									"AND (TimeLine.SQLStatus = 1) AND  (TimeLine.LsmSerialNum = @4) AND (TimeLineTrack.TrackNumber = @5)))";
					// The serial number is passed as int, so values above Int32.MaxValue arrive as
					// negative numbers, matching how they are read and written elsewhere in this
					// class.
					if (infraDB.Update(query, _GUID, _IRQIn, _timelineNumDestination, (int)_serialNumberDestination, _trackNumberSource) != ReturnCode.OK)
					{
						InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateElemGUID - Error while updating Elem GUID ");
						ret = ReturnCode.NOT_OK;
					}
					else
					{
						ret = ReturnCode.OK;
					}
				}
				else
					ret = ReturnCode.NONE_DATABASE_CONNECTED;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				ret = ReturnCode.NOT_OK;
			}
			finally
			{
				try
				{
					if (infraDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(infraDB);
						infraDB = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return ret;
		}

		/// <summary>
		/// Updates the synchronize GUID in table TimelineElem
		/// </summary>
		/// <param name="_GUID">The GUID</param>
		/// <param name="_lsmID">The lsm ID of the timelineElem</param>
		/// <param name="_serialNum">The serial number of the lsm having the timelineElem</param>
		/// <param name="_ID">The identifier of the TimelineElem</param>
		/// <returns>OK if the update succeed</returns>
		public ReturnCode updateElemGUID(string _GUID, string _lsmID, UInt32 _serialNum, Int32 _ID)
		{
			//init var
			IInfraRemoteDb infraDB = null;
			ReturnCode ret = ReturnCode.NOT_OK;

			try
			{
				//create DB
				infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("updateElemGUID", m_LogType);
				if (infraDB.Status == InfraEnumStatus.CONNECTED)
				{
					// This overload also rewrites LsmID and LsmSerialNum, binding the element to
					// another LSM along with its GUID.
					String query = "update TimeLineElem set SynchronizeGUID = @1, LsmID = @2, LsmSerialNum = @3 where ID = @4";
					if (infraDB.Update(query, _GUID, _lsmID, (int)_serialNum, _ID) != ReturnCode.OK)
					{
						InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateElemGUID - Error while updating Elem GUID ");
						ret = ReturnCode.NOT_OK;
					}
					else
					{
						ret = ReturnCode.OK;
					}
				}
				else
					ret = ReturnCode.NONE_DATABASE_CONNECTED;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				ret = ReturnCode.NOT_OK;
			}
			finally
			{
				try
				{
					if (infraDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(infraDB);
						infraDB = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return ret;
		}

		/// <summary>
		/// Updates the synchronize GUID tag in the database for a specific TimelineElem
		/// </summary>
		/// <param name="_elem">The TimelineElem to update</param>
		/// <param name="_GUID">The new GUID</param>
		/// <returns>OK if the update went well, NOT_OK otherwise</returns>
		public ReturnCode updateElemGUID(IDATimelineElem _elem, int _IrqIn, string _GUID)
		{
			//init var
			IInfraRemoteDb infraDB = null;
			ReturnCode ret = ReturnCode.NOT_OK;

			try
			{
				//create DB
				infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("updateElemGUID", m_LogType);
				if (infraDB.Status == InfraEnumStatus.CONNECTED)
				{
					String query = "update TimeLineElem set SynchronizeGUID = @1 where TrackID = @2 and IRQIn = @3";
					// _elem and its Track must be non-null; a null throws inside the try and is
					// logged as NOT_OK. The match is by track row ID and IRQIn, not by element ID.
					if (infraDB.Update(query, _GUID, _elem.Track.ID.Value, _IrqIn) != ReturnCode.OK)
					{
						InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateElemGUID - Error while updating Elem GUID ");
						ret = ReturnCode.NOT_OK;
					}
					else
					{
						ret = ReturnCode.OK;
					}
				}
				else
					ret = ReturnCode.NONE_DATABASE_CONNECTED;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				ret = ReturnCode.NOT_OK;
			}
			finally
			{
				try
				{
					if (infraDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(infraDB);
						infraDB = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return ret;
		}

		/// <summary>
		/// Updates the synchronize GUID tag and the label in the database for a specific TimelineElem
		/// </summary>
		/// <param name="_IRQIn">The IRQIn of the TimelineElem</param>
		/// <param name="_GUID">The GUID</param>
		/// <param name="_Label">The label of the timelineElem</param>
		/// <param name="_timelineNumDestination">The destination timeline number</param>
		/// <param name="_serialNumberDestination">The destination LSM serial number</param>
		/// <param name="_trackNumberSource">The Track number of the track</param>
		/// <returns>OK if the update succeed</returns>
		public ReturnCode updateElemGUIDAndLabel(UInt32 _IRQIn, string _GUID, string _Label, Int16 _timelineNumDestination, UInt32 _serialNumberDestination, UInt16 _trackNumberSource)
		{
			//init var
			IInfraRemoteDb infraDB = null;
			ReturnCode ret = ReturnCode.NOT_OK;

			try
			{
				//create DB
				infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("updateElemGUIDAndLabel", m_LogType);
				if (infraDB.Status == InfraEnumStatus.CONNECTED)
				{
					// Like updateElemGUID, this query filters on TimeLine.SQLStatus, so only
					// active destination timelines are updated.
					String query = "update TimeLineElem set SynchronizeGUID = @1, Label = @2 where IRQIn = @3 AND " +
									"(TrackID IN (SELECT TimeLineTrack.ID FROM  TimeLine INNER JOIN TimeLineTrack ON TimeLine.ID = TimeLineTrack.TimeLineID WHERE (TimeLine.LsmTimeLineNum = @4) " +
									"AND (TimeLine.SQLStatus = 1) AND  (TimeLine.LsmSerialNum = @5) AND (TimeLineTrack.TrackNumber = @6)))";
					if (infraDB.Update(query, _GUID, _Label, _IRQIn, _timelineNumDestination, (int)_serialNumberDestination, _trackNumberSource) != ReturnCode.OK)
					{
						InfraStaticPublic.Instance.Log.AddError(m_LogType, "updateElemGUIDAndLabel - Error while updating Elem GUID ");
						ret = ReturnCode.NOT_OK;
					}
					else
					{
						ret = ReturnCode.OK;
					}
				}
				else
					ret = ReturnCode.NONE_DATABASE_CONNECTED;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				ret = ReturnCode.NOT_OK;
			}
			finally
			{
				try
				{
					if (infraDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(infraDB);
						infraDB = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return ret;
		}

		/// <summary>
		/// Gets the elements without the synchronize GUID (synchronized, in the database)
		/// </summary>
		/// <param name="_timelineNum">The timeline number</param>
		/// <param name="_serialNum">The LSM serial number</param>
		/// <returns></returns>
		public ReturnCodeGeneric<List<IDATimelineElem>> getElemsWithNoGUID(int _timelineNum, UInt32 _serialNum)
		{
			//init var
			IInfraRemoteDb infraDB = null;
			SqlDataReader sqlMyReader = null;
			ReturnCodeGeneric<List<IDATimelineElem>> ret = new ReturnCodeGeneric<List<IDATimelineElem>>(ReturnCode.NOT_OK, null);

			try
			{
				//create DB
				infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getElemsWithNoGUID", m_LogType);
				if (infraDB.Status == InfraEnumStatus.CONNECTED)
				{
					List<IDATimelineElem> elems = new List<IDATimelineElem>();

					// Query
					String query = "SELECT TimeLineElem.ID, TimeLineElem.IRQIn, TimeLineElem.ClipLouthID, TimeLineTrack.ID, TimeLineTrack.TrackNumber, TimeLineTrack.LsmTrackNum, " +
						" TimeLineElem.FieldShortIn, TimeLineElem.FieldShortOut, TimeLineElem.TCIn, TimeLineElem.TCOut, TimeLineElem.TcTypeTransmitted " +
						" FROM TimeLineElem, TimeLineTrack, TimeLine where TimeLineTrack.ID = TimeLineElem.TrackID AND " +
						"TimeLineTrack.TimeLineID = TimeLine.ID AND " +
						" TimeLine.LsmTimeLineNum = @1 and TimeLine.LsmSerialNum = @2 AND " +
						"TimeLineTrack.SQLStatus = @3 and TimeLineElem.SQLStatus = @3 and TimeLine.SQLStatus = @3 AND " +
						" (SynchronizeGUID IS NULL OR SynchronizeGUID = '') AND " +
						" TimeLineElem.ClipLouthID != '@BLKCLP!' AND " +
						" TimeLineElem.ClipLouthID != '@WHTCLP!'";

					if (infraDB.Select(ref sqlMyReader, query, _timelineNum, (int)_serialNum, CIPRemoteConstants.SQLStatus.ACTIVE) == ReturnCode.OK)
					{
						while (sqlMyReader.Read())
						{
							// get column by col and create objects (elem, track)
							IDATimelineElem elem = DataAccess.DAFactory.Instance.CreateIDATimelineElem("getElemsWithNoGUID");
							// get ID from database (from TimelineElem)
							elem.ID.Value = sqlMyReader.GetInt32(0);
							// get irqIn
							elem.IRQIn.Value = (uint)sqlMyReader.GetInt32(1);
							// get clipLouthID
							elem.ClipLouthID.Value = sqlMyReader.GetString(2);
							// A bare TimelineTrack carries only the ID and numbers read here; the
							// timeline number is then copied from the argument, not from the
							// database.
							elem.Track = new TimelineTrack();
							elem.Track.ID.Value = sqlMyReader.GetInt32(3);
							elem.Track.TrackNumber.Value = (ushort)sqlMyReader.GetInt16(4);
							elem.Track.LsmTrackNum.Value = (ushort)sqlMyReader.GetInt16(5);
							elem.FieldShortIn.Value = (UInt32)sqlMyReader.GetInt32(6);
							elem.FieldShortOut.Value = (UInt32)sqlMyReader.GetInt32(7);
							// Get TC info
							elem.TCIn.Value = new TimeCode();
							// Unlike getElem, these TimeCodes are built without a video format,
							// and a null TC column leaves its default value.
							elem.TCOut.Value = new TimeCode();
							if (!sqlMyReader.IsDBNull(8))
							{
								elem.TCIn.Value.FromDB((UInt64)sqlMyReader.GetInt64(8));
							}
							if (!sqlMyReader.IsDBNull(9))
							{
								elem.TCOut.Value.FromDB((UInt64)sqlMyReader.GetInt64(9));
							}
                            // TC type transmitted
                            elem.TcTypeTransmitted.Value = (CIPRemoteConstants.TC_PRIMARY)sqlMyReader.GetByte(10);
							// Set timeline lsm ID
							elem.Track.LsmTimeLineNum.Value = (ushort)_timelineNum;

							elems.Add(elem);
						}
					}

					// close reader
					sqlMyReader.Close();
					// Clip data is fetched only after the reader is closed, one lookup per
					// element; an exception in any lookup loses the whole list.
					sqlMyReader = null;

					// Get Clip data
					if (elems != null && elems.Count > 0)
					{
						foreach (IDATimelineElem elem in elems)
						{
							getClipInfoForElem(elem);
						}
					}

					// An empty list with OK means no element lacks a GUID; a failed Select also
					// yields an empty list with OK.
					ret.ReturnCode = ReturnCode.OK;
					ret.ReturnValue = elems;
				}
				else
					ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				ret.ReturnCode = ReturnCode.NOT_OK;
			}
			finally
			{
				try
				{
					if (sqlMyReader != null)
					{
						sqlMyReader.Close();
						sqlMyReader = null;
					}

					if (infraDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(infraDB);
						infraDB = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return ret;
		}

		/// <summary>
		/// Removes the GUID of a specific TimelineElem
		/// </summary>
		/// <param name="_elem">The timelineElem</param>
		/// <returns>OK if the update succeed, NOT_OK otherwise</returns>
		public ReturnCode removeElemGUID(IDATimelineElem _elem)
		{
			//init var
			IInfraRemoteDb infraDB = null;
			ReturnCode ret = ReturnCode.NOT_OK;

			try
			{
				//create DB
				infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("removeElemGUID", m_LogType);
				if (infraDB.Status == InfraEnumStatus.CONNECTED)
				{
					// The GUID is set to NULL rather than to an empty string; getElemsWithNoGUID
					// treats both the same way.
					String query = "Update TimeLineElem set SynchronizeGUID = null where ID = @1";
					if (infraDB.Update(query, _elem.ID.Value) != ReturnCode.OK)
					{
						InfraStaticPublic.Instance.Log.AddError(m_LogType, "removeElemGUID - Error while removing GUID for elem id = " + _elem.ID.Value);
						ret = ReturnCode.NOT_OK;
					}
					else
					{
						ret = ReturnCode.OK;
					}
				}
				else
					ret = ReturnCode.NONE_DATABASE_CONNECTED;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				ret = ReturnCode.NOT_OK;
			}
			finally
			{
				try
				{
					if (infraDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(infraDB);
						infraDB = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return ret;
		}

		/// <summary>
		/// Sets the synchronized timelineElem part of the tracks to a timeline that has the guid of the original one
		/// </summary>
		/// <param name="_timelineNumSource">The source timeline number</param>
		/// <param name="_serialNumberSource">The source LSM serial number</param>
		/// <param name="_timelineNumDestination">The destination timeline number</param>
		/// <param name="_serialNumberDestination">The destination LSM serial number</param>
		/// <returns></returns>
		public ReturnCode resynchronizeElem(Int16 _timelineNumSource, UInt32 _serialNumberSource, Int16 _timelineNumDestination, UInt32 _serialNumberDestination)
		{
			//init var
			IInfraRemoteDb infraDB = null;
			ReturnCode ret = ReturnCode.NOT_OK;

			try
			{
				//create DB
				infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("resynchronizeElem", m_LogType);
				if (infraDB.Status == InfraEnumStatus.CONNECTED)
				{
					// The source timeline ID must be found and be non-negative; otherwise the
					// method returns NOT_OK without touching the destination.
					ReturnCodeGeneric<int?> idRequested = getTimeLineIDFromLsmNum(_serialNumberSource, _timelineNumSource);
					if (idRequested == ReturnCode.OK)
					{
						if (idRequested.ReturnValue != null && idRequested.ReturnValue > -1)
						{
							// load the corresponding timeline
							int timelineID = idRequested.ReturnValue.Value;

							//load the source timeline
							ReturnCodeGeneric<IDATimeline> sourceTimelineRet = doLoadTimeLine(timelineID);
							if (sourceTimelineRet == ReturnCode.OK)
							{
								if (sourceTimelineRet.ReturnValue != null)
								{
									IDATimeline sourceTimeline = sourceTimelineRet.ReturnValue;
									if (sourceTimeline != null)
									{
										foreach (IDATimelineTrack track in sourceTimeline.Tracks)
										{
											foreach (IDATimelineElem elem in track.Elems)
											{
												// Each source element's GUID and label are copied to
												// the destination element with the same IRQIn and
												// track number. The result of each update is
												// ignored, so OK is returned even when some updates
												// fail or match nothing.
												updateElemGUIDAndLabel(elem.IRQIn.Value, elem.SynchronizeGUID.Value, elem.ElemLabel.Value, _timelineNumDestination, _serialNumberDestination, elem.Track.TrackNumber.Value);
											}
										}
										ret = ReturnCode.OK;
									}
								}
							}
						}
					}
				}
				else
					ret = ReturnCode.NONE_DATABASE_CONNECTED;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				ret = ReturnCode.NOT_OK;
			}
			finally
			{
				try
				{
					if (infraDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(infraDB);
						infraDB = null;
					}
				}
				catch (Exception ex)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				}
			}
			return ret;
		}
	}
}
