/*
 * Reads and writes rows of the TimeLineTag table. Each tag there is keyed by serial number,
 * timeline number, track number, IRQIn position, offset and type, and carries a binary Param
 * payload. Each method that talks to the database asks InfraFactoryDataAccess for a fresh remote
 * database object, builds a parameterised SQL statement and runs it through that object's Delete,
 * Update, Insert or Select. It then returns the object to the factory's Destroy in a finally
 * block, so each call owns one remote object for its own duration. Track selections arrive as a
 * bit mask, which GetSQLSelection, or an inline copy of the same steps, turns into an OR list of
 * TrackNum comparisons appended to the WHERE clause. Exceptions are caught and logged, and the
 * method reports NOT_OK or a null payload instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;

using InfraSystem = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using InfraFactoryDataAccess = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess;
using InfraFactoryPublic = TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;
using InfraRemoteDb = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb;
using IDirectorLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// @ingroup DADataObject
    /// @brief Timeline Tag Static
    class TimelineTagStatic : IDATimelineTagStatic
    {
        /// <summary>
        /// Category string passed to every log call in this class and to the factory each time a
        /// remote database object is created, so all messages from these methods share one
        /// category.
        /// </summary>
        private static string m_LogType = "DADataObject";

        /// @brief Convert the flags trackflags in sql request 
        /// @return request sql to retrieve only the  tracks flags
        internal static string GetSQLSelection(short _trackFlags)
        {
            // Any exception while building the string is logged and turned into an empty
            // selection, which every caller treats the same as having no track filter at all.
            try 
            {
                // Each set mask bit adds one clause that compares TrackNum with the mask constant
                // itself, so a row's TrackNum is expected to hold the same value as the bit that
                // selects it.
                string selection = string.Empty;
                // Bits are tested one by one in a fixed order, video first and then the four audio
                // tracks; bits outside these five masks add nothing.
                if ((_trackFlags & DATimelineConstants.MASK_VIDEO_1) == DATimelineConstants.MASK_VIDEO_1)
                {
                    selection += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_VIDEO_1 + " OR";
                }
                // Every clause except the last is followed by OR, so the list can grow without
                // knowing in advance which bit will be the final one.
                if ((_trackFlags & DATimelineConstants.MASK_AUDIO_1) == DATimelineConstants.MASK_AUDIO_1) 
                {
                    selection += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_1 + " OR";
                }
                if ((_trackFlags & DATimelineConstants.MASK_AUDIO_2) == DATimelineConstants.MASK_AUDIO_2) 
                {
                    selection += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_2 + " OR";
                }
                if ((_trackFlags & DATimelineConstants.MASK_AUDIO_3) == DATimelineConstants.MASK_AUDIO_3) 
                {
                    selection += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_3 + " OR";
                }
                if ((_trackFlags & DATimelineConstants.MASK_AUDIO_4) == DATimelineConstants.MASK_AUDIO_4) 
                {
                    // This last possible clause carries no trailing OR, so when MASK_AUDIO_4 is
                    // set the trim below finds nothing to strip.
                    selection += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_4;
                }
                // A mask with none of the five bits set leaves the string empty; the trim is
                // skipped and callers then add no track condition, so their statement reaches
                // every track.
                if (selection.Length > 0) 
                {
                    // Worked example: with only MASK_VIDEO_1 and MASK_AUDIO_2 set the string ends
                    // in "TrackNum = <MASK_AUDIO_2> OR"; the last two characters are OR, so they
                    // are cut, leaving two comparisons joined by a single OR and a trailing space.
                    if (selection.Substring(selection.Length - 2, 2) == "OR") 
                    {
                        selection = selection.Substring(0, selection.Length - 2);
                    }
                }
                // The result has no surrounding parentheses; callers wrap it in AND ( ... ) so the
                // OR list cannot bind with the other WHERE conditions.
                return selection;
            }
            catch (Exception ex)
            {
                InfraSystem.Instance.Log.AddException(m_LogType, ex);
                // An empty string on failure means a caller that goes on after an exception here
                // builds its statement with no track restriction.
                return string.Empty;
            }
        }
        #region IDATangStatic Members

        /// <summary>
        /// Deletes a tag from db
        /// </summary>
        /// <returns>the process execution result</returns>
        public IDirectorLibrary.ReturnCode Delete(int _timeLineNum, ushort _trackNum, uint _irqIn)
        {
            // Declared outside the try so the finally block can see it and release whatever the
            // factory returned, even when a later step throws.
            InfraRemoteDb remoteDB = null;

            try
            {
                // The operation name and log category go to the factory; the returned object must
                // be handed back through Destroy, which the finally block does on every path.
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                                                            "Delete",
                                                            m_LogType);

                // When the object did not reach CONNECTED no statement runs and control falls
                // through to the NOT_OK return, after the finally block has destroyed the object.
                if (remoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Removes every row matching the timeline, track and IRQIn triple, so tags of
                    // several types or offsets at that position all go together; the remote
                    // Delete's own return code is passed back unchanged.
                    return remoteDB.Delete("Delete from TimeLineTag where TimeLineNum = @1 and TrackNum = @2 and IRQIn = @3",
                                                                _timeLineNum, _trackNum, _irqIn);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from creation or execution are logged rather than rethrown, and the
                // method then reports NOT_OK.
                InfraSystem.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Errors while destroying are caught separately, so they are logged and cannot
                // replace a value already being returned from the try block.
                try
                {
                    if (remoteDB != null)
                    {
                        // Runs after a return inside the try as well, so the remote object is
                        // released whether the statement succeeded, failed or threw.
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraSystem.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // Reached only when the object was not connected or an exception was caught, because a
            // successful run returns from inside the try.
            return IDirectorLibrary.ReturnCode.NOT_OK;
        }

        /// <summary>
        /// Deletes a tag from db
        /// </summary>
        /// <returns>the process execution result</returns>
        public IDirectorLibrary.ReturnCode Delete(
                                                        uint _serialNum,
                                                        short _timeLineNum,
                                                        short _trackNum,
                                                        uint _irqIn,
                                                        int _offset,
                                                        DATagType _type)
        {
            InfraRemoteDb remoteDB = null;

            try
            {
                // Same acquire, check status, run, destroy sequence as the overload above, here
                // keyed on all six tag columns.
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                                                            "Delete",
                                                            m_LogType);

                if (remoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Matches a single tag on all six key columns, Offset and Type included, so
                    // only that exact entry is removed. _serialNum is cast to int before binding;
                    // in an unchecked context a value above int.MaxValue wraps, for example
                    // 4294967295 becomes -1.
                    return remoteDB.Delete("Delete from TimeLineTag where SerialNum = @1 and TimeLineNum = @2 and TrackNum = @3 and IRQIn = @4 AND Offset = @5 AND Type = @6",
                                                                (int)_serialNum, _timeLineNum, _trackNum, _irqIn, _offset, _type);
                }
            }
            catch (Exception ex)
            {
                InfraSystem.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraSystem.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // NOT_OK here means the object was not connected or an exception occurred before the
            // Delete returned.
            return IDirectorLibrary.ReturnCode.NOT_OK;
        }

        /// <summary>
        /// Delete all tags from the specified timeline
        /// </summary>
        /// <returns>the process execution result</returns>
        public IDirectorLibrary.ReturnCode Delete(ushort _timelineNum, uint _serialNum)
        {
            // Starts as NOT_OK so that an exception before the Delete call leaves the failure
            // value in place for the final return.
            IDirectorLibrary.ReturnCode result = IDirectorLibrary.ReturnCode.NOT_OK;
            InfraRemoteDb remoteDb = null;

            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Delete", m_LogType);
                // Deletes every tag of the timeline for that serial number, across all tracks,
                // positions and types. No Status check runs first, unlike the overloads above, so
                // the outcome rests on the code the remote Delete returns or on an exception.
                result = remoteDb.Delete("Delete from TimeLineTag where SerialNum = @1 and TimeLineNum = @2"
                                                                                                ,(int)_serialNum
                                                                                                , _timelineNum);
                // A non-OK result is logged as an error naming the timeline and serial number, and
                // is still returned to the caller.
                if (result != IDirectorLibrary.ReturnCode.OK)
                {
                    InfraSystem.Instance.Log.AddError(m_LogType, "Error while deleting tags for timeline : " + _timelineNum + " on : " + _serialNum);
                }

            }
            catch (Exception ex)
            {
                InfraSystem.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraSystem.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // Holds the remote Delete's code, or NOT_OK if an exception cut the try block short.
            return result;
        }
        
        /// <summary>
        /// Delete the tags of the selected tracks between two positions
        /// </summary>
        /// <returns>the process execution result</returns>
        public IDirectorLibrary.ReturnCode Delete(
                                                        short _timelineNum, 
                                                        uint _serialNum, 
                                                        short _tracks, 
                                                        uint _irqIn,
                                                        uint _irqOut,
                                                        int _offset)
        {
            // Default failure value, kept if creation or execution throws.
            IDirectorLibrary.ReturnCode result = IDirectorLibrary.ReturnCode.NOT_OK;
            InfraRemoteDb remoteDb = null;

            string  trackConditions;

            try
            {
                //Create remote database
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Delete", m_LogType);

                // The base statement limits rows to the serial number, the timeline and an
                // inclusive IRQIn range, so with bounds 100 and 200 tags at exactly 100 and 200
                // are removed too; the track filter is appended afterwards.
                string sqlText = "Delete from  TimeLineTag " +
                                                "where SerialNum = @2 " +
                                                "and TimeLineNum = @3 " +
                                                "and IRQIn >= @4 and IRQIn <= @5 ";

                // Same track-mask expansion as GetSQLSelection, written inline: each set bit adds
                // a TrackNum comparison, and all but the last are followed by OR.
                trackConditions = "";
                if ((_tracks & DATimelineConstants.MASK_VIDEO_1) == DATimelineConstants.MASK_VIDEO_1)
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_VIDEO_1 + " OR";
                }
                if ((_tracks & DATimelineConstants.MASK_AUDIO_1) == DATimelineConstants.MASK_AUDIO_1) 
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_1 + " OR";
                }
                if ((_tracks & DATimelineConstants.MASK_AUDIO_2) == DATimelineConstants.MASK_AUDIO_2) 
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_2 + " OR";
                }
                if ((_tracks & DATimelineConstants.MASK_AUDIO_3) == DATimelineConstants.MASK_AUDIO_3) 
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_3 + " OR";
                }
                if ((_tracks & DATimelineConstants.MASK_AUDIO_4) == DATimelineConstants.MASK_AUDIO_4) 
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_4;
                }
                // With no recognised bit set the AND clause is not added, so every track inside
                // the range is deleted.
                if (trackConditions.Length > 0) 
                {
                    if (trackConditions.Substring(trackConditions.Length - 2, 2) == "OR") 
                    {
                        trackConditions = trackConditions.Substring(0, trackConditions.Length - 2);
                    }
                    // The parentheses keep the OR list together; without them the earlier
                    // comparisons would be ANDed with the range while the last one alone would
                    // match any row of the table with that track number.
                    sqlText = sqlText + " AND (" + trackConditions + ") ";
                }

                // The statement runs without a Status check; a non-OK code is logged below and
                // returned.
                result = remoteDb.Delete(   sqlText,
                                            _offset,
                                            (int)_serialNum,
                                            _timelineNum,
                                            _irqIn,
                                            _irqOut);
                if (result != IDirectorLibrary.ReturnCode.OK)
                {
                    // The logged message is the same text the whole-timeline overload uses, so the
                    // two cannot be told apart in the log by message alone.
                    InfraSystem.Instance.Log.AddError(m_LogType, "Error while deleting tags for timeline : " + _timelineNum + " on : " + _serialNum);
                }

            }
            catch (Exception ex)
            {
                InfraSystem.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraSystem.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // Holds the remote Delete's code, or NOT_OK when an exception stopped the method
            // earlier.
            return result;
        }

        /// <summary>
        /// Deletes all tags specified by a TimeNode Index and a TrackFlags value from the database
        /// </summary>
        /// <param name="_serialNum">the serial name</param>
        /// <param name="_numTimeline">The specified time line index</param>
        /// <param name="_trackFlags">Flags describing the track</param>
        /// <param name="_irqIn">The IRQIn of the tag</param>
        /// <param name="_firstOffset">The lower offset limit</param>
        /// <param name="_lastOffset">The upper offset limit</param>
        /// <returns>the process execution result</returns>
        public IDirectorLibrary.ReturnCode DeleteWithTrackFlags(
            UInt32 _serialNum, Int16 _numTimeline, Int16 _trackFlags,
            UInt32 _irqIn, UInt32 _firstOffset, UInt32 _lastOffset, DATagType? _type)
        {
            InfraRemoteDb remoteDB = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                                                            "DeleteWithTrackFlags",
                                                            m_LogType);

                // Nothing runs unless the object is CONNECTED; otherwise the method falls through
                // to NOT_OK.
                if (remoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // build sql query
                    string sql = "Delete from TimeLineTag where SerialNum = @1 and TimeLineNum = @2 and IRQIn = @3 and Offset >= @4 and Offset <= @5";
                    // When no type is given the Type condition is left out entirely, so tags of
                    // every type in the offset range are deleted.
                    if (_type.HasValue)
                        sql += " and Type = @6";

                    // Track bits become an OR list through GetSQLSelection; an empty list means no
                    // track filter is added.
                    string trackSelection = GetSQLSelection(_trackFlags);
                    if (trackSelection.Length > 0)
                    {
                        sql = sql + " AND (" + trackSelection + ") ";
                    }
                    // Six values are always bound; when _type is null the sixth is 0 and the
                    // statement has no @6 placeholder to use it. Offsets are matched inclusively,
                    // so a range of 2 to 5 removes offsets 2, 3, 4 and 5 at that IRQIn.
                    return remoteDB.Delete(sql, (int)_serialNum, _numTimeline, _irqIn, _firstOffset, _lastOffset, _type.HasValue ? (int)_type.Value : 0);
                }
            }
            catch (Exception ex)
            {
                InfraSystem.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraSystem.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // NOT_OK covers both a disconnected object and a logged exception.
            return IDirectorLibrary.ReturnCode.NOT_OK;
        }

        /// <summary>
        /// Get the param of the specided tag
        /// </summary>
        /// <returns>the process execution result</returns>
        public IDirectorLibrary.ReturnCodeGeneric<byte[]> GetParam(
            uint _lsmSerialNum, Int16 _timeLineNum, Int16 _trackNum,
            UInt32 _irqIn, DATagType _type)
        {
            // The reader and the remote object are both declared before the try so the finally
            // block can close the reader and then destroy the object.
            InfraRemoteDb remoteDb = null;
            SqlDataReader dataReader = null;

            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                    "GetParam", m_LogType);

                if (remoteDb.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // TOP 1 with Offset = 0 returns at most one tag, the one sitting exactly at
                    // IRQIn; with no ORDER BY, the server decides which row comes back if several
                    // match.
                    string sql = @"
            SELECT TOP 1 Param
            FROM TimeLineTag
            WHERE SerialNum = @1
              AND TimeLineNum = @2
              AND TrackNum = @3
              AND IRQIn = @4
              AND Offset = 0
              AND Type = @5
          ";
                    // Select fills dataReader through the ref argument; the reader is used only
                    // when the call reports OK.
                    IDirectorLibrary.ReturnCode readReturn = remoteDb.Select(
                        ref dataReader, sql,
                        (int)_lsmSerialNum, _timeLineNum, _trackNum, _irqIn, _type);
                    if (readReturn == IDirectorLibrary.ReturnCode.OK)
                    {
                        // Stays null when no row matches or the stored Param is NULL, and the
                        // method still reports OK in both cases, so an OK result with a null
                        // payload means no data rather than failure.
                        byte[] tagParam = null;
                        if (dataReader.Read())
                        {
                            // NULL is checked first because GetBytes on a NULL column would throw
                            // instead of returning nothing.
                            if (!dataReader.IsDBNull(0))
                            {
                                // The buffer always holds TAG_MAX_PARAM_SIZE bytes whatever the
                                // stored length; GetBytes copies at most that many, so a shorter
                                // value leaves the trailing bytes zero and a longer one is cut.
                                tagParam = new byte[TimelineTag.TAG_MAX_PARAM_SIZE];
                                dataReader.GetBytes(0, 0, tagParam, 0, (int)TimelineTag.TAG_MAX_PARAM_SIZE);
                            }
                        }
                        // Returning here still runs the finally block, which closes the reader
                        // before the remote object is destroyed.
                        return new IDirectorLibrary.ReturnCodeGeneric<byte[]>(IDirectorLibrary.ReturnCode.OK, tagParam);
                    }
                }

            }
            catch (Exception ex)
            {
                InfraSystem.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // Release runs in reverse order of creation: the reader is closed first, then
                    // the remote object goes back to the factory.
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraSystem.Instance.Log.AddException(m_LogType, ex);
                }
            }
            // NOT_OK with a null payload covers a disconnected object, a failed Select and any
            // logged exception.
            return new IDirectorLibrary.ReturnCodeGeneric<byte[]>(IDirectorLibrary.ReturnCode.NOT_OK, null);
        }

        /// <summary>
        /// Lists the tags of one track and type whose effective position, IRQIn plus Offset, lies
        /// inside [_irqIn, _irqOut], returning IRQIn, Offset and Param for each one.
        /// </summary>
        public IDirectorLibrary.ReturnCodeGeneric<List<IDAIrqInOffsetParam>> GetIrqInOffsetParam(
            uint _serialNum, ushort _timelineNum, ushort _trackNum, byte _type,
            uint _irqIn, uint _irqOut)
        {
            InfraRemoteDb remoteDb = null;
            SqlDataReader dataReader = null;

            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                    "GetIrqInOffsetParam", m_LogType);

                if (remoteDb.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Example with bounds 100 and 200: a tag at IRQIn 150 with Offset 30 sits at
                    // 180 and is returned, one at 190 with Offset 10 sits at 200 and is returned,
                    // but a tag at IRQIn 200 with Offset 0 is excluded by the NOT clause. Rows
                    // come back ordered by IRQIn, then Offset.
                    string sql = @"
            SELECT IRQIn, Offset, Param FROM TimeLineTag
            WHERE SerialNum = @1
              AND TimeLineNum = @2
              AND TrackNum = @3
              AND Type = @4
              AND IRQIn + Offset >= @5
              AND IRQIn + Offset <= @6
              AND NOT (Offset = 0 AND IRQIn = @6)
            ORDER BY SerialNum, TimeLineNum, IRQIn, Offset
          ";
                    // Created before the Select so an OK result with no matching rows yields an
                    // empty list rather than null.
                    List<IDAIrqInOffsetParam> irqInOffsetParams = new List<IDAIrqInOffsetParam>();

                    IDirectorLibrary.ReturnCode readReturn = remoteDb.Select(
                        ref dataReader, sql,
                        (int)_serialNum, _timelineNum, _trackNum, _type, _irqIn, _irqOut);
                    // On a non-OK Select the list is discarded and control falls through to the
                    // NOT_OK return.
                    if (readReturn == IDirectorLibrary.ReturnCode.OK)
                    {
                        while (dataReader.Read())
                        {
                            // Each row gets its own buffer of TAG_MAX_PARAM_SIZE bytes; bytes
                            // beyond the stored Param length stay zero, and a longer value is cut
                            // at that size.
                            byte[] param = new byte[TimelineTag.TAG_MAX_PARAM_SIZE];
                            dataReader.GetBytes(2, 0, param, 0, (int)TimelineTag.TAG_MAX_PARAM_SIZE);

                            // Columns are read by position in SELECT order, 0 for IRQIn, 1 for
                            // Offset and 2 for Param, with both numeric columns read as Int32.
                            irqInOffsetParams.Add(FactoryPrivate.Instance.CreateIrqInOffsetParam(
                                dataReader.GetInt32(0), dataReader.GetInt32(1), param));
                        }
                        // The list is returned with OK even when it is empty.
                        return new IDirectorLibrary.ReturnCodeGeneric<List<IDAIrqInOffsetParam>>(IDirectorLibrary.ReturnCode.OK, irqInOffsetParams);
                    }
                }

            }
            catch (Exception ex)
            {
                InfraSystem.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraSystem.Instance.Log.AddException(m_LogType, ex);
                }
            }
            // A null list with NOT_OK marks failure, as distinct from an empty list with OK.
            return new IDirectorLibrary.ReturnCodeGeneric<List<IDAIrqInOffsetParam>>(IDirectorLibrary.ReturnCode.NOT_OK, null);
        }

        /// <summary>
        /// Variant that filters on IRQIn alone, in the half-open range [_irqInMin, _irqInMax),
        /// ignoring Offset: bounds 100 and 200 return tags at 100 through 199 but not at 200.
        /// </summary>
        public IDirectorLibrary.ReturnCodeGeneric<List<IDAIrqInOffsetParam>> GetIrqInOffsetParam(
            uint _serialNum, Int16 _timeLineNum, Int16 _trackNum,
            Int64 _irqInMin, Int64 _irqInMax, DATagType _type)
        {
            InfraRemoteDb remoteDb = null;
            SqlDataReader dataReader = null;

            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                    "GetIrqInOffsetParam", m_LogType);

                if (remoteDb.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // There is no ORDER BY here, so unlike the other overload the row order is
                    // whatever the server returns.
                    string sql = @"
            SELECT IRQIn, Offset, Param
            FROM TimeLineTag
            WHERE SerialNum = @1
              AND TimeLineNum = @2
              AND TrackNum = @3
              AND IRQIn >= @4
              AND IRQIn < @5
              AND Type = @6
          ";
                    // Empty list created up front so that OK with no rows returns an empty list
                    // rather than null.
                    List<IDAIrqInOffsetParam> irqInOffsetParams = new List<IDAIrqInOffsetParam>();

                    IDirectorLibrary.ReturnCode readReturn = remoteDb.Select(
                        ref dataReader, sql,
                        (int)_serialNum, _timeLineNum, _trackNum, _irqInMin, _irqInMax, _type);
                    if (readReturn == IDirectorLibrary.ReturnCode.OK)
                    {
                        // Rows are converted the same way as in the other overload: one fixed-size
                        // Param buffer per row, with IRQIn and Offset read as Int32.
                        while (dataReader.Read())
                        {
                            byte[] param = new byte[TimelineTag.TAG_MAX_PARAM_SIZE];
                            dataReader.GetBytes(2, 0, param, 0, (int)TimelineTag.TAG_MAX_PARAM_SIZE);

                            irqInOffsetParams.Add(FactoryPrivate.Instance.CreateIrqInOffsetParam(
                                dataReader.GetInt32(0), dataReader.GetInt32(1), param));
                        }
                        return new IDirectorLibrary.ReturnCodeGeneric<List<IDAIrqInOffsetParam>>(IDirectorLibrary.ReturnCode.OK, irqInOffsetParams);
                    }
                }

            }
            catch (Exception ex)
            {
                InfraSystem.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraSystem.Instance.Log.AddException(m_LogType, ex);
                }
            }
            // NOT_OK with a null payload covers a disconnected object, a failed Select or a logged
            // exception.
            return new IDirectorLibrary.ReturnCodeGeneric<List<IDAIrqInOffsetParam>>(IDirectorLibrary.ReturnCode.NOT_OK, null);
        }

        /// <summary>
        /// this method update paramters on a tag on db
        /// </summary>
        /// <returns>the process execution result</returns>
        public IDirectorLibrary.ReturnCode UpdateParam(
                                                byte[] _param,
                                                uint _serialNum,
                                                Int16 _timeLineNum,
                                                Int16 _trackNum,
                                                Int64 _irqIn,
                                                Int32 _offset,
                                                DATagType _type)
        {
            InfraRemoteDb remoteDB = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                                                            "UpdateParam",
                                                            m_LogType);

                if (remoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Replaces Param on the single tag identified by all six key columns; when no
                    // row matches nothing changes, and what is reported then depends on the remote
                    // Update.
                    string sql = @"
            UPDATE TimeLineTag
            SET Param = @1
            WHERE SerialNum = @2
              AND TimeLineNum = @3
              AND TrackNum = @4
              AND IRQIn = @5
              AND Offset = @6
              AND Type = @7
          ";

                    // _param is bound as given and replaces the row's whole Param value; _irqIn
                    // arrives as Int64 here rather than the uint the other methods use.
                    return remoteDB.Update(sql, _param, (int)_serialNum, _timeLineNum, _trackNum, _irqIn, _offset, _type);
                }

            }
            catch (Exception ex)
            {
                InfraSystem.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraSystem.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // Reached when the object was not connected or an exception was logged.
            return IDirectorLibrary.ReturnCode.NOT_OK;
        }

        /// <summary>
        /// Like UpdateParam, but the track comes from a bit mask, so one call can rewrite Param at
        /// the same IRQIn, offset and type across several tracks at once.
        /// </summary>
        public IDirectorLibrary.ReturnCode UpdateParamWithTrackFlags(
                                                byte[] _param,
                                                uint _serialNum,
                                                Int16 _timeLineNum,
                                                Int16 _trackFlags,
                                                UInt32 _irqIn,
                                                Int32 _offset,
                                                DATagType _type)
        {
            InfraRemoteDb remoteDB = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                                                            "UpdateParamWithTrackFlags",
                                                            m_LogType);

                if (remoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // build sql query
                    string sql = "Update TimeLineTag set Param = @1 where SerialNum = @2 and TimeLineNum = @3 and IRQIn = @4 and Offset = @5 and Type = @6";

                    // An empty selection, from a mask with none of the known bits, leaves out the
                    // track filter and updates that position on every track.
                    string trackSelection = GetSQLSelection(_trackFlags);
                    if (trackSelection.Length > 0)
                    {
                        sql = sql + " AND (" + trackSelection + ") ";
                    }
                    // Values are bound in placeholder order @1 to @6; track numbers are not bound
                    // because GetSQLSelection writes them into the SQL text.
                    return remoteDB.Update(sql, _param, (int)_serialNum, _timeLineNum, _irqIn, _offset, _type);
                }

            }
            catch (Exception ex)
            {
                InfraSystem.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraSystem.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // NOT_OK means the object was not connected or an exception was logged.
            return IDirectorLibrary.ReturnCode.NOT_OK;
        }

        /// <summary>
        /// Offset the position of tags
        /// </summary>
        /// <returns>the process execution result</returns>
        public IDirectorLibrary.ReturnCode Offset(
                                                        short _timelineNum,
                                                        uint _serialNum,
                                                        short _trackFlags,
                                                        uint _irqIn,
                                                        uint? _irqOut,
                                                        int _offset)
        {
            // Failure value kept if an exception stops the method before Update returns.
            IDirectorLibrary.ReturnCode result = IDirectorLibrary.ReturnCode.NOT_OK;
            InfraRemoteDb remoteDb = null;
            string trackConditions;

            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                                                            "Offset",
                                                            m_LogType);

                // Shifts IRQIn by _offset for every matched tag at or after _irqIn, and a negative
                // _offset moves tags earlier: with _irqIn 100 and _offset 25, a tag at 120 moves
                // to 145.
                string sqlText = "Update TimeLineTag set IRQIn = IRQIn + @1 " +
                                                    "where SerialNum = @2 " +
                                                        "and TimeLineNum = @3 " +
                                                        "and IRQIn >= @4 ";
                //Check the selected tracks
                trackConditions = "";
                // Same inline track-mask expansion as in the ranged Delete; the OR list is wrapped
                // in parentheses before being ANDed on.
                if ((_trackFlags & DATimelineConstants.MASK_VIDEO_1) == DATimelineConstants.MASK_VIDEO_1)
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_VIDEO_1 + " OR";
                }
                if ((_trackFlags & DATimelineConstants.MASK_AUDIO_1) == DATimelineConstants.MASK_AUDIO_1) 
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_1 + " OR";
                }
                if ((_trackFlags & DATimelineConstants.MASK_AUDIO_2) == DATimelineConstants.MASK_AUDIO_2) 
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_2 + " OR";
                }
                if ((_trackFlags & DATimelineConstants.MASK_AUDIO_3) == DATimelineConstants.MASK_AUDIO_3) 
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_3 + " OR";
                }
                if ((_trackFlags & DATimelineConstants.MASK_AUDIO_4) == DATimelineConstants.MASK_AUDIO_4) 
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_4;
                }
                if (trackConditions.Length > 0) 
                {
                    if (trackConditions.Substring(trackConditions.Length - 2, 2) == "OR") 
                    {
                        trackConditions = trackConditions.Substring(0, trackConditions.Length - 2);
                    }
                    sqlText = sqlText + " AND (" + trackConditions + ") ";
                }

                // Without _irqOut the range is open-ended and every tag from _irqIn onwards on the
                // selected tracks is shifted; with it, the upper bound is inclusive.
                if ( _irqOut.HasValue )
                {
                    sqlText += " and IRQIn <= @5";
                }

                // Five values are always bound; when _irqOut is null the fifth is 0 and the
                // statement has no @5 placeholder to use it. No Status check runs before the
                // Update.
                result = remoteDb.Update(
                                   sqlText,
                                     _offset,
                                     (int)_serialNum,
                                    _timelineNum,
                                    _irqIn,
                                    (_irqOut.HasValue ? _irqOut.Value : 0) );

                // A non-OK code is logged with timeline and serial number and still returned.
                if (result != IDirectorLibrary.ReturnCode.OK)
                {
                    InfraSystem.Instance.Log.AddError(m_LogType, "Error while ofsset tags for timeline : " + _timelineNum + " on : " + _serialNum);
                }

            }
            catch (Exception ex)
            {
                InfraSystem.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraSystem.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // Holds the remote Update's code, or NOT_OK when an exception stopped the method
            // earlier.
            return result;
        }
        
        /// <summary>
        ///  Offset all tags below the  specified time
        /// </summary>
        /// <returns>the process execution result</returns>
        public IDirectorLibrary.ReturnCode Offset(
                                                    uint _serialNum,
                                                    short _numTimeline,
                                                    short _trackNumber,
                                                    uint _irqIn,
                                                    int _offset)
        {
            InfraRemoteDb remoteDB = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                                                            "Offset",
                                                            m_LogType);

                // Shifts IRQIn by _offset on one track, given directly by number rather than by
                // mask, for every tag at or after _irqIn with no upper bound; with _irqIn 50 and
                // _offset -10, a tag at 80 moves to 70.
                string sqlText = @"
          UPDATE TimeLineTag
          SET IRQIn = IRQIn + @1
          WHERE SerialNum = @2
            AND TimeLineNum = @3
            AND TrackNum = @4
            AND IRQIn >= @5
        ";

                // Returns straight from the try without a Status check; the finally block still
                // destroys the object.
                return remoteDB.Update(sqlText, _offset, (int)_serialNum, _numTimeline, _trackNumber, _irqIn);

            }
            catch (Exception ex)
            {
                InfraSystem.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraSystem.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // Reached only when an exception was logged, since the try block always returns
            // otherwise.
            return IDirectorLibrary.ReturnCode.NOT_OK;
        }

        /// <summary>
        /// Moves tags of one track in the half-open range [_irqIn, _irqOut) onto another track and
        /// shifts their IRQIn by _offset in the same statement.
        /// </summary>
        public IDirectorLibrary.ReturnCode OffsetAndUpdateTrackNum(
                uint _serialNum,
                short _numTimeline,
                short _trackNumber,
                uint _irqIn,
                uint _irqOut,
                short _newTrackNum,
                int _offset)
        {
            InfraRemoteDb remoteDB = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                                                            "OffsetAndUpdateTrackNum",
                                                            m_LogType);

                // The WHERE clause tests each row's current TrackNum and IRQIn, and both new
                // values are written together. Example: track 2, range 100 to 200, new track 3,
                // offset 50: a tag on track 2 at 150 ends on track 3 at 200, while one at 200 is
                // left untouched.
                string sqlText = @"
          UPDATE TimeLineTag
          SET
            TrackNum = @1,
            IRQIn = IRQIn + @2
          WHERE SerialNum = @3
            AND TimeLineNum = @4
            AND TrackNum = @5
            AND IRQIn >= @6
            AND IRQIn < @7
        ";

                // Values follow placeholder order @1 to @7, and the statement runs without a
                // Status check.
                return remoteDB.Update(sqlText, _newTrackNum, _offset, _serialNum, _numTimeline, _trackNumber, _irqIn, _irqOut);
            }
            catch (Exception ex)
            {
                InfraSystem.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraSystem.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // Reached only when an exception was logged.
            return IDirectorLibrary.ReturnCode.NOT_OK;
        }

        /// <summary>
        /// Shifts IRQIn by _offset on the selected tracks within the half-open range [_irqIn,
        /// _irqOut), limited to tags whose ToMove flag matches _toMove.
        /// </summary>
        public IDirectorLibrary.ReturnCode Move(
                                                    short _timelineNum,
                                                    uint _serialNum,
                                                    short _tracks,
                                                    uint _irqIn,
                                                    uint _irqOut,
                                                    int _offset,
                                                    byte _toMove)
        {
            IDirectorLibrary.ReturnCode result = IDirectorLibrary.ReturnCode.NOT_OK;
            InfraRemoteDb remoteDb = null;

            string trackConditions;

            try
            {
                // Create remote database
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Move", m_LogType);

                // Build the query
                string sqlText = "Update TimeLineTag set IRQIn = IRQIn + @1 " +
                                                    "where SerialNum = @2 " +
                                                    "and TimeLineNum = @3 " +
                                                    "and IRQIn >= @4 and IRQIn < @5 ";

                // Pay attention to the ToMove field's value : null means the tag hasn't been moved
                // whereas not null could mean that the tag has already been moved
                if (_toMove == 0)
                {
                    // A _toMove of 0 selects unflagged tags whether ToMove holds 0 or NULL;
                    // testing ToMove = 0 alone would skip the NULL rows, because a comparison with
                    // NULL is never true.
                    sqlText += " and (ToMove = 0 OR ToMove IS NULL) ";
                }
                else
                {
                    // Any nonzero _toMove, not only 1, selects rows whose ToMove is exactly 1.
                    sqlText += " and ToMove = 1 ";
                }

                // Specify tracks
                trackConditions = "";
                // Track mask expanded inline as elsewhere; with no known bit set, tags on every
                // track in the range are shifted.
                if ((_tracks & DATimelineConstants.MASK_VIDEO_1) == DATimelineConstants.MASK_VIDEO_1)
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_VIDEO_1 + " OR";
                }
                if ((_tracks & DATimelineConstants.MASK_AUDIO_1) == DATimelineConstants.MASK_AUDIO_1) 
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_1 + " OR";
                }
                if ((_tracks & DATimelineConstants.MASK_AUDIO_2) == DATimelineConstants.MASK_AUDIO_2) 
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_2 + " OR";
                }
                if ((_tracks & DATimelineConstants.MASK_AUDIO_3) == DATimelineConstants.MASK_AUDIO_3) 
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_3 + " OR";
                }
                if ((_tracks & DATimelineConstants.MASK_AUDIO_4) == DATimelineConstants.MASK_AUDIO_4) 
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_4;
                }
                if (trackConditions.Length > 0) 
                {
                    if (trackConditions.Substring(trackConditions.Length - 2, 2) == "OR") 
                    {
                        trackConditions = trackConditions.Substring(0, trackConditions.Length - 2);
                    }
                    sqlText = sqlText + " AND (" + trackConditions + ") ";
                }

                // Values are bound in placeholder order @1 to @5; the ToMove test and the track
                // list are literal SQL text and need no parameters.
                result = remoteDb.Update(   sqlText,
                                            _offset,
                                            (int)_serialNum,
                                            _timelineNum,
                                            _irqIn,
                                            _irqOut);

                if (result != IDirectorLibrary.ReturnCode.OK)
                {
                    // A non-OK code is logged here and still returned to the caller.
                    InfraSystem.Instance.Log.AddError(m_LogType,
                        "Error while moving tags for timeline : " + _timelineNum + " on : " + _serialNum);
                }
            }
            catch (Exception ex)
            {
                InfraSystem.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraSystem.Instance.Log.AddException(m_LogType, ex);
                }
            }
            // Holds the remote Update's code, or NOT_OK when an exception stopped the method
            // earlier.
            return result;
        }

        /// <summary>
        /// Update the ToMove field of the selected tags
        /// </summary>
        /// <returns>the process execution result</returns>
        public IDirectorLibrary.ReturnCode UpdateTagsToMove(
                                                    short _timelineNum,
                                                    uint _serialNum,
                                                    short _tracks,
                                                    uint _irqIn,
                                                    uint _irqOut,
                                                    byte _toMove)
        {
            IDirectorLibrary.ReturnCode result = IDirectorLibrary.ReturnCode.NOT_OK;
            InfraRemoteDb remoteDb = null;

            string trackConditions;

            try
            {
                // Create remote database
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateTagsToMove", m_LogType);

                // Build the query
                string sqlText = "Update TimeLineTag set ToMove = @1 " +
                                                    "where SerialNum = @2 " +
                                                    "and TimeLineNum = @3 " +
                                                    "and IRQIn >= @4 and IRQIn < @5 ";

                // Specify tracks
                trackConditions = "";
                // Same inline track-mask expansion as Move, so both methods pick the same rows for
                // a given mask and range.
                if ((_tracks & DATimelineConstants.MASK_VIDEO_1) == DATimelineConstants.MASK_VIDEO_1)
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_VIDEO_1 + " OR";
                }
                if ((_tracks & DATimelineConstants.MASK_AUDIO_1) == DATimelineConstants.MASK_AUDIO_1) 
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_1 + " OR";
                }
                if ((_tracks & DATimelineConstants.MASK_AUDIO_2) == DATimelineConstants.MASK_AUDIO_2) 
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_2 + " OR";
                }
                if ((_tracks & DATimelineConstants.MASK_AUDIO_3) == DATimelineConstants.MASK_AUDIO_3) 
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_3 + " OR";
                }
                if ((_tracks & DATimelineConstants.MASK_AUDIO_4) == DATimelineConstants.MASK_AUDIO_4) 
                {
                    trackConditions += " TimeLineTag.TrackNum = " + DATimelineConstants.MASK_AUDIO_4;
                }

                // An empty track list leaves out the AND clause, so the flag is written on every
                // track in the range.
                if (trackConditions.Length > 0) 
                {
                    if (trackConditions.Substring(trackConditions.Length - 2, 2) == "OR") 
                    {
                        trackConditions = trackConditions.Substring(0, trackConditions.Length - 2);
                    }
                    sqlText = sqlText + " AND (" + trackConditions + ") ";
                }

                // Writes _toMove into ToMove for every tag on the selected tracks in [_irqIn,
                // _irqOut), the same half-open range and track filter Move uses, so rows set to 1
                // here are the ones Move selects with a nonzero _toMove over the same range and
                // tracks.
                result = remoteDb.Update( sqlText, _toMove, (int)_serialNum, _timelineNum, _irqIn, _irqOut);

                // A non-OK code is logged and still returned.
                if (result != IDirectorLibrary.ReturnCode.OK)
                {
                    InfraSystem.Instance.Log.AddError(m_LogType, "Error while updating tags for timeline : " + _timelineNum + " on : " + _serialNum);
                }
            }
            catch (Exception ex)
            {
                InfraSystem.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraSystem.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Create a new tag
        /// </summary>
        /// <returns>the process execution result</returns>
        public IDirectorLibrary.ReturnCode Create(
            uint _serialNum, ushort _timeLineNum, ushort _trackNum, uint _irqIn,
            int _offset, DATagType _type, byte[] _param)
        {
            InfraRemoteDb remoteDB = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                    "Create",
                    m_LogType);

                // The insert runs only when the object is CONNECTED; otherwise NOT_OK is returned.
                if (remoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Inserts one tag with seven columns; TimeLineID is left out of the column
                    // list, so it takes whatever the table gives an omitted column.
                    string sql = "Insert into TimeLineTag(SerialNum,TimeLineNum,TrackNum,IRQIn,Offset,Type,Param)" +
                        " values(@1,@2,@3,@4,@5,@6,@7)";
                    // _type is narrowed to a byte before binding so the Type column receives its
                    // numeric code; the remote Insert's result is returned unchanged.
                    return remoteDB.Insert(sql,
                        _serialNum,
                        _timeLineNum,
                        _trackNum,
                        _irqIn,
                        _offset,
                        (byte)_type,
                        _param);
                }
            }
            catch (Exception ex)
            {
                InfraSystem.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraSystem.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // NOT_OK means the object was not connected or an exception was logged.
            return IDirectorLibrary.ReturnCode.NOT_OK;
        }

        /// <summary>
        /// Create a new tag in the specified timeline
        /// </summary>
        /// <returns>the process execution result</returns>
        public IDirectorLibrary.ReturnCode Create(
                                                    uint _serialNum,
                                                    UInt16 _timeLineNum,
                                                    UInt16 _trackNum,
                                                    uint _irqIn,
                                                    int _offset,
                                                    DATagType _type,
                                                    byte[] _param,
                                                    int _timelineID)
        {
            InfraRemoteDb remoteDB = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                                                            "Create",
                                                            m_LogType);

                if (remoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Same insert as the overload above plus the TimeLineID column, bound as @8
                    // from _timelineID.
                    string sql = "Insert into TimeLineTag(SerialNum,TimeLineNum,TrackNum,IRQIn,Offset,Type,Param,TimeLineID)" +
                        " values(@1,@2,@3,@4,@5,@6,@7,@8)";
                    return remoteDB.Insert(sql,
                                        _serialNum,
                                        _timeLineNum,
                                        _trackNum,
                                        _irqIn,
                                        _offset,
                                        (byte)_type,
                                        _param, _timelineID);
                }

            }
            catch (Exception ex)
            {
                InfraSystem.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraSystem.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // NOT_OK means the object was not connected or an exception was logged.
            return IDirectorLibrary.ReturnCode.NOT_OK;
        }

        /// <summary>
        /// Increase the offset of the tag... 
        /// <returns>the process execution result</returns>
        public IDirectorLibrary.ReturnCode IncreaseOffset(
                                                        Int32 _inc,
                                                        UInt32 _serialNum,
                                                        Int16 _timeLineNum,
                                                        Int16 _trackFlags,
                                                        UInt32 _irqIn,
                                                        UInt32 _firstOffset,
                                                        UInt32 _lastOffset)
        {
            // Delegates with 0xFF as the tag type, which the full overload treats as any type and
            // so adds no Type condition.
            return IncreaseOffset(_inc, _serialNum, _timeLineNum, _trackFlags, _irqIn, _firstOffset, _lastOffset, 0xFF);
        }

        /// <summary>
        /// Increase the offset of the tag... 
        /// <returns>the process execution result</returns>
        public IDirectorLibrary.ReturnCode IncreaseOffset(
                                                        Int32 _inc,
                                                        UInt32 _serialNum,
                                                        Int16 _timeLineNum,
                                                        Int16 _trackFlags,
                                                        UInt32 _irqIn,
                                                        UInt32 _firstOffset,
                                                        UInt32 _lastOffset,
                                                        byte _tagType)
        {
            InfraRemoteDb remoteDB = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                                                            "IncreaseOffset",
                                                            m_LogType);

                if (remoteDB.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // Adds _inc to Offset for tags at one IRQIn whose Offset lies in the inclusive
                    // range [_firstOffset, _lastOffset]: with _inc 1 and range 3 to 5, offsets 3,
                    // 4 and 5 become 4, 5 and 6, while offsets 2 and 6 are left alone.
                    string sqlText = @"Update TimeLineTag set Offset = Offset + @1 where SerialNum = @2 and TimeLineNum = @3 and IRQIn = @4 and Offset >= @5 and Offset <= @6";
                    // 0xFF stands for any type; any other value is written into the SQL text as a
                    // decimal number rather than bound as a parameter.
                    if (_tagType != 0xFF )
                    {
                        sqlText += " and Type = " + _tagType;
                    }
                    // The track list from GetSQLSelection is wrapped in parentheses; an empty list
                    // applies the increment across every track.
                    string trackSelection = GetSQLSelection(_trackFlags);
                    if (trackSelection.Length > 0)
                    {
                        sqlText = sqlText + " AND (" + trackSelection + ") ";
                    }
                    // Six values are bound in placeholder order @1 to @6; the type and tracks are
                    // already literal in the SQL text.
                    return remoteDB.Update(sqlText,
                                                _inc,
                                                (int)_serialNum,
                                                _timeLineNum,
                                                _irqIn,
                                                _firstOffset,
                                                _lastOffset
                                                );
                }
            }
            catch (Exception ex)
            {
                InfraSystem.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraSystem.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // Reached when the object was not connected or an exception was logged.
            return IDirectorLibrary.ReturnCode.NOT_OK;
        }
        #endregion
    }
}
