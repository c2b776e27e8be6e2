/*
 * Looks up timeline track IDs in the remote database by LSM serial number, timeline number and
 * either an exact track number or a set of track flag bits. The static GetSQLSelection turns the
 * flag bits into an OR condition on TimeLineTrack.TrackNumber, and GetIDByTrackFlags appends that
 * condition to its query. Both lookups open a remote DB object from InfraFactoryDataAccess, query
 * only while it reports CONNECTED, and destroy it in a finally block. Errors are logged under
 * m_LogType and yield a NOT_OK result holding null rather than an exception.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

    /// <summary>
    /// Implementation of IDATimelineTrackStatic
    /// </summary>
    internal class TimelineTrackStatic : IDATimelineTrackStatic
    {
        // Fields
        /// <summary>
        /// Defines the log type used when logging exceptions.
        /// </summary>
        protected static string m_LogType = "DADataObject";




        /// <summary>
        /// GetSQLSelection
        /// </summary>
        /// <param name="_trackFlags">track flags to check if exists</param>
        /// <returns>SQL condition selecting the flagged track numbers</returns>
        internal static string GetSQLSelection(short _trackFlags)
        {
            // Any exception is logged and the method falls through to return an empty string, the
            // same result as when no flag matches.
            try
            {
                string strSelect = string.Empty;

                // Each set mask adds one TrackNumber test, with video 1 as track 0 and audio 1 to
                // 4 as tracks 1 to 4. For example, VIDEO_1 and AUDIO_2 give "
                // TimeLineTrack.TrackNumber = 0 OR TimeLineTrack.TrackNumber = 2 OR" before
                // trimming.
                if ((_trackFlags & DATimelineConstants.MASK_VIDEO_1) == DATimelineConstants.MASK_VIDEO_1)
                {
                    strSelect += " TimeLineTrack.TrackNumber = 0 OR";
                }
                if ((_trackFlags & DATimelineConstants.MASK_AUDIO_1) == DATimelineConstants.MASK_AUDIO_1)
                {
                    strSelect += " TimeLineTrack.TrackNumber = 1 OR";
                }
                if ((_trackFlags & DATimelineConstants.MASK_AUDIO_2) == DATimelineConstants.MASK_AUDIO_2)
                {
                    strSelect += " TimeLineTrack.TrackNumber = 2 OR";
                }
                if ((_trackFlags & DATimelineConstants.MASK_AUDIO_3) == DATimelineConstants.MASK_AUDIO_3)
                {
                    strSelect += " TimeLineTrack.TrackNumber = 3 OR";
                }
                if ((_trackFlags & DATimelineConstants.MASK_AUDIO_4) == DATimelineConstants.MASK_AUDIO_4)
                {
                    // The last term carries no "OR", so when AUDIO_4 is set the string ends in "4
                    // " and the trim below leaves it as it is.
                    strSelect += " TimeLineTrack.TrackNumber = 4 ";
                }

                // This guard keeps Substring from running on an empty string, where a start index
                // of -2 would throw.
                if (strSelect.Length > 0)
                {
                    // Dropping the trailing "OR" turns the example into "... = 0 OR
                    // TimeLineTrack.TrackNumber = 2 ", which is a complete condition.
                    if (strSelect.Substring(strSelect.Length - 2, 2) == "OR")
                    {
                        // cut the string  not to end with "OR"
                        strSelect = strSelect.Substring(0, strSelect.Length - 2);
                    }
                }

                 return strSelect;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// GetID
        /// </summary>
        /// <param name="_serialNum">LSM SerialNum</param>
        /// <param name="_timeLineNum">Timeline Number</param>
        /// <param name="_trackNum">Track Number</param>
        /// <returns>Gets the Timeline Track ID. Return Null if doesn't exists</returns>
        public ReturnCodeGeneric<int?> GetID(UInt32 _serialNum, int _timeLineNum, int _trackNum)
        {
            IInfraRemoteDb dbTransaction = null;

            try
            {
                dbTransaction = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetID", m_LogType);
                // When the connection is not CONNECTED, no query runs and control reaches the
                // NOT_OK return after the finally block.
                if (dbTransaction.Status == InfraEnumStatus.CONNECTED)
                {
                    // Select TimeLine
                    string query = "Select TOP 1 TimeLineTrack.ID from TimeLineTrack, TimeLine where TimeLine.ID = TimeLineTrack.TimeLineID and TimeLine.LsmSerialNum = @1 and TimeLine.LsmTimeLineNum = @2 and TimeLineTrack.TrackNumber = @3 and TimeLineTrack.SQLStatus = @4";
                    // The serial number is cast to int for @1. Only rows whose SQLStatus equals
                    // EXISTS are matched.
                    return dbTransaction.Scalar<int?>(query, (int)_serialNum, _timeLineNum, _trackNum, CIPRemoteConstants.SQLStatus.EXISTS);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The finally block runs even after the return inside try, so the DB object is
                // destroyed on every path. A failure to destroy it is logged and not passed on.
                try
                {
                    if (dbTransaction != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                        dbTransaction = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // This is reached only when the connection was not CONNECTED or an exception was
            // logged.
            return new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
        }

        /// <summary>
        /// GetIDByTrackFlags
        /// </summary>
        /// <param name="_serialNum">LSM SerialNum</param>
        /// <param name="_timeLineNum">Timeline Number</param>
        /// <param name="_trackFlags">channel track flags</param>
        /// <returns>Gets the Timeline Track ID. Return Null if doesn't exists</returns>
        public ReturnCodeGeneric<int?> GetIDByTrackFlags(UInt32 _serialNum, short _timeLineNum, short _trackFlags)
        {
            IInfraRemoteDb dbTransaction = null;

            try
            {
                dbTransaction = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetID", m_LogType);
                if (dbTransaction.Status == InfraEnumStatus.CONNECTED)
                {
                    // Select TimeLine
                    string query = @"
            SELECT TOP 1 TimeLineTrack.ID
            FROM TimeLineTrack
            INNER JOIN TimeLine ON TimeLineTrack.TimeLineID = TimeLine.ID
            WHERE TimeLine.LsmSerialNum = @1
              AND TimeLine.LsmTimeLineNum = @2
              AND TimeLineTrack.SQLStatus = @3
          ";

                    // The flag condition is added as SQL text, not as a parameter. When no flag is
                    // set, nothing is added and any track of the matching timeline can be
                    // returned.
                    string  strSelection = GetSQLSelection(_trackFlags);
                    if (strSelection.Length > 0)
                    {
                        // The parentheses keep the OR terms from binding to the preceding AND
                        // conditions, which would otherwise match tracks of other timelines.
                        query += @" AND (" + strSelection + ") ";
                    }

                    // Only three parameters are passed here, because the track filter is already
                    // inside the query text.
                    return dbTransaction.Scalar<int?>(query, (int)_serialNum, _timeLineNum, CIPRemoteConstants.SQLStatus.EXISTS);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dbTransaction != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                        dbTransaction = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
        }

    }
}
