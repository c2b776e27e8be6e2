/*
 * Reads and writes TimeLine rows by ID, Guid, VarID or LSM serial and timeline number, and inserts
 * timeline elems. Most methods pass a lambda to WithRemoteDb, which opens a fresh connection, runs
 * it, destroys the connection, and returns the caller's default when the database is not connected
 * or anything throws. Multi-row look-ups go through ReadIDs, which turns the first result column
 * into a list. Some queries filter on SQLStatus OK, while GetGuidByID, GetVarIDByID and the owner
 * update match any status.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// The IDATimelineStatic members that no other piece held: ID, Guid and VarID look-ups and the
    /// timeline updates, written after the legacy TimeLineDBManager and the playlist statics.
    /// </summary>
    internal partial class TimelineStatic
    {
        /// <summary>
        /// Runs _action on a connection of its own, destroyed afterwards; _default when the database
        /// is not connected or the action throws (the exception is logged).
        /// </summary>
        private TResult WithRemoteDb<TResult>(string _creator, TResult _default, Func<IInfraRemoteDb, TResult> _action)
        {
            // Starts null so the finally block destroys only a connection that was actually
            // created.
            IInfraRemoteDb remote = null;
            try
            {
                // Creation sits inside the try, so a throwing factory is logged and the default is
                // returned.
                remote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(_creator, m_LogType);
                if (remote.Status == InfraEnumStatus.CONNECTED)
                    return _action(remote);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // This runs after the action has returned, so an action must hand back fully read
                // data, never a reader tied to this connection.
                if (remote != null)
                    InfraFactoryDataAccess.Instance.Destroy(remote);
            }
            return _default;
        }

        /// <summary>
        /// Reads column 0 of each row as Int32. A failed select gives an empty list, so callers
        /// cannot tell failure from no match.
        /// </summary>
        private static List<int> ReadIDs(IInfraRemoteDb _remote, string _sql, params object[] _parameters)
        {
            SqlDataReader reader = null;
            List<int> ids = new List<int>();
            try
            {
                // A NULL in column 0 makes GetInt32 throw. WithRemoteDb catches that and returns
                // its own default.
                if (_remote.Select(ref reader, _sql, _parameters) == ReturnCode.OK)
                    while (reader.Read())
                        ids.Add(reader.GetInt32(0));
            }
            finally
            {
                // Closing here makes sure the reader is shut before WithRemoteDb destroys the
                // connection.
                if (reader != null)
                    reader.Close();
            }
            return ids;
        }

        public Guid GetGuidByID(int _ID)
        {
            // There is no SQLStatus filter, so a row of any status matches. No row, NULL or a
            // failed query all give Guid.Empty.
            return WithRemoteDb("GetGuidByID", Guid.Empty, remote =>
            {
                object value = null;
                return remote.Scalar(ref value, "SELECT Guid FROM TimeLine WHERE ID = @1", _ID) == ReturnCode.OK && value != null && value != DBNull.Value
                    ? (Guid)value : Guid.Empty;
            });
        }

        /// <summary>Int32.MinValue when no live timeline has that Guid.</summary>
        public int GetIDByGuid(Guid _Guid)
        {
            return WithRemoteDb("GetIDByGuid", Int32.MinValue, remote =>
            {
                object value = null;
                // TOP 1 has no ORDER BY, so when several live rows share the Guid, which ID comes
                // back is not fixed.
                return remote.Scalar(ref value, "SELECT TOP 1 ID FROM TimeLine WHERE Guid = @1 AND SQLStatus = @2", _Guid, (byte)CIPRemoteConstants.SQLStatus.OK) == ReturnCode.OK && value != null && value != DBNull.Value
                    ? Convert.ToInt32(value) : Int32.MinValue;
            });
        }

        public List<int> GetIDsByGuids(List<Guid> _Guid)
        {
            List<int> ids = new List<int>();
            // Returning early opens no connection and avoids building an empty "IN ()" list, which
            // is invalid SQL.
            if (_Guid == null || _Guid.Count == 0)
                return ids;
            // The status takes @1, so the Guids are numbered from @2 upward.
            List<object> parameters = new List<object> { (byte)CIPRemoteConstants.SQLStatus.OK };
            List<string> names = new List<string>();
            foreach (Guid guid in _Guid)
            {
                parameters.Add(guid);
                // The name is built after the Add, so it matches the parameter's position. For two
                // Guids the parameters are [status, g1, g2] and the clause is "IN (@2,@3)".
                names.Add("@" + parameters.Count);
            }
            return WithRemoteDb("GetIDsByGuids", ids, remote => ReadIDs(remote, "SELECT ID FROM TimeLine WHERE SQLStatus = @1 AND Guid IN (" + string.Join(",", names) + ")", parameters.ToArray()));
        }

        public List<int> GetIDByVarID(string _VarID)
        {
            // Returns every live ID with that VarID. A missing VarID or a failure gives an empty
            // list.
            return WithRemoteDb("GetIDByVarID", new List<int>(), remote => ReadIDs(remote, "SELECT ID FROM TimeLine WHERE VarID = @1 AND SQLStatus = @2", _VarID, (byte)CIPRemoteConstants.SQLStatus.OK));
        }

        public string GetVarIDByID(int _ID)
        {
            // Like GetGuidByID, this has no status filter. A missing row, NULL or a failure gives
            // string.Empty.
            return WithRemoteDb("GetVarIDByID", string.Empty, remote =>
            {
                object value = null;
                return remote.Scalar(ref value, "SELECT VarID FROM TimeLine WHERE ID = @1", _ID) == ReturnCode.OK && value != null && value != DBNull.Value
                    ? value.ToString() : string.Empty;
            });
        }

        public ReturnCodeGeneric<int?> GetIDBySerialNumAndTimelineNum(uint _lsmSerialNum, int _lsmTimelineNum)
        {
            // The timeline number is narrowed to short, so only values within short's range reach
            // the look-up unchanged.
            return getTimeLineIDFromLsmNum(_lsmSerialNum, (short)_lsmTimelineNum);
        }

        /// <summary>
        /// ID of another live timeline of the machine carrying the same Guid as timeline _id.
        /// </summary>
        public ReturnCodeGeneric<int?> GetIDWithSameGuid(int _id, uint _lsmSerialNum)
        {
            return WithRemoteDb("GetIDWithSameGuid", new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null), remote =>
            {
                object value = null;
                // @1 is used twice. The subquery finds the Guid of _id, and ID <> @1 leaves that
                // row out. If _id has no row, the subquery yields NULL and nothing matches.
                ReturnCode rc = remote.Scalar(ref value, "SELECT TOP 1 ID FROM TimeLine WHERE Guid = (SELECT Guid FROM TimeLine WHERE ID = @1) AND ID <> @1 AND LsmSerialNum = @2 AND SQLStatus = @3",
                    _id, (int)_lsmSerialNum, (byte)CIPRemoteConstants.SQLStatus.OK);
                // The query's code is passed through even when the value is null, so OK with null
                // means no other live timeline shares the Guid.
                return new ReturnCodeGeneric<int?>(rc, (value != null && value != DBNull.Value) ? Convert.ToInt32(value) : (int?)null);
            });
        }

        /// <summary>
        /// Inserts the elem on the track with the given status; the elem's own ID is ignored and
        /// the new ID is returned (and set on the elem).
        /// </summary>
        public ReturnCodeGeneric<int> InsertTimelineElem(int _trackID, IDATimelineElem _elem, CIPRemoteConstants.SQLStatus _status)
        {
            // Stays NOT_OK with -1 unless the insert succeeds and the elem receives an ID.
            ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            try
            {
                _elem.ID.SetToNull();
                // The caller's elem is changed in place: its track and status are overwritten
                // before the insert.
                _elem.TimelineTrackID.Value = _trackID;
                _elem.SQLStatus.Value = _status;
                result.ReturnCode = _elem.InsertInDB(true);
                // If the insert is OK but leaves the ID null, ReturnValue stays -1.
                if (result.ReturnCode == ReturnCode.OK && !_elem.ID.IsNull)
                    result.ReturnValue = _elem.ID.Value;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return result;
        }

        public ReturnCode UpdateTimeline(string _name, string _description, int _KWID1, int _KWID2, int _KWID3, int _KWID4, int _KWID5, int _profileID, ulong _estimatedDuration, string _user, CIPRemoteConstants.SQLStatus _sqlStatus, int _ID)
        {
            // Overwrites every listed column, SQLStatus included, on the row with that ID. The
            // ulong duration is sent as long.
            return WithRemoteDb("UpdateTimeline", ReturnCode.NOT_OK, remote => (ReturnCode)remote.Update(
                "UPDATE TimeLine SET Name = @1, Description = @2, KWID1 = @3, KWID2 = @4, KWID3 = @5, KWID4 = @6, KWID5 = @7, ProfileID = @8, EstimatedDuration = @9, Owner = @10, SQLStatus = @11 WHERE ID = @12",
                _name, _description, _KWID1, _KWID2, _KWID3, _KWID4, _KWID5, _profileID, (long)_estimatedDuration, _user, (byte)_sqlStatus, _ID));
        }

        public ReturnCode updateTimelineInitialTC(uint _serialNum, int _timelineNum, ulong _initialTC)
        {
            // Only rows for this machine and number with SQLStatus OK are changed, and more than
            // one row can match.
            return WithRemoteDb("updateTimelineInitialTC", ReturnCode.NOT_OK, remote => (ReturnCode)remote.Update(
                "UPDATE TimeLine SET InitialTC = @1 WHERE LsmSerialNum = @2 AND LsmTimeLineNum = @3 AND SQLStatus = @4",
                (long)_initialTC, (int)_serialNum, _timelineNum, (byte)CIPRemoteConstants.SQLStatus.OK));
        }

        public ReturnCode updateTimelineName(uint _serialNum, int _timelineNum, string _name)
        {
            // Matches rows whose SQLStatus is 1 or 2, passed as int literals, rather than the
            // single OK filter used just above.
            return WithRemoteDb("updateTimelineName", ReturnCode.NOT_OK, remote => (ReturnCode)remote.Update(
                "UPDATE TimeLine SET Name = @1 WHERE LsmSerialNum = @2 AND LsmTimeLineNum = @3 AND (SQLStatus = @4 OR SQLStatus = @5)",
                _name, (int)_serialNum, _timelineNum, 1, 2));
        }

        /// <summary>
        /// Sets the owner's name on the timeline (the user's name when _userName is null), then adds
        /// the owner's access row.
        /// </summary>
        public ReturnCode UpdateTimelineOwner(uint _serialNum, int _timelineNum, int _owner, string _userName = null)
        {
            // With ??, GetUserName is called only when no name was given. The name is resolved
            // before any connection opens.
            string owner = _userName ?? DAStatic.Instance.UserManager.GetUserName(_owner);
            return WithRemoteDb("UpdateTimelineOwner", ReturnCode.NOT_OK, remote =>
            {
                // There is no status filter here, so every row for that machine and number gets
                // the new owner.
                if ((ReturnCode)remote.Update("UPDATE TimeLine SET Owner = @1 WHERE LsmSerialNum = @2 AND LsmTimeLineNum = @3",
                        owner, (int)_serialNum, _timelineNum) != ReturnCode.OK)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline - UpdateTimelineOwner - Error while Updating timeline");
                    return ReturnCode.NOT_OK;
                }
                // The ID is looked up after the name update. A null or zero ID skips the access
                // insert and still returns OK.
                int? timelineID = getTimeLineIDFromLsmNum(_serialNum, (short)_timelineNum).ReturnValue;
                if (timelineID.HasValue && timelineID.Value != 0)
                    return (ReturnCode)remote.Insert("INSERT INTO TimeLineAccess (UserID, TimeLineID, IsProprio) VALUES (@1, @2, @3)", _owner, timelineID.Value, true);
                return ReturnCode.OK;
            });
        }

        /// <summary>
        /// Sets the status of the timeline, of its tracks and of their elems.
        /// </summary>
        public ReturnCode updateTimelineStatus(int _id, CIPRemoteConstants.SQLStatus _status)
        {
            return WithRemoteDb("updateTimelineStatus", ReturnCode.NOT_OK, remote =>
            {
                ReturnCode rc = ReturnCode.OK;
                // Each of the three updates runs even if an earlier one fails. Any single failure
                // makes the result NOT_OK, and the updates that did succeed stay applied.
                if ((ReturnCode)remote.Update("UPDATE TimeLineElem SET SQLStatus = @1 WHERE TrackID IN (SELECT ID FROM TimeLineTrack WHERE TimeLineID = @2)", (byte)_status, _id) != ReturnCode.OK)
                    rc = ReturnCode.NOT_OK;
                if ((ReturnCode)remote.Update("UPDATE TimeLineTrack SET SQLStatus = @1 WHERE TimeLineID = @2", (byte)_status, _id) != ReturnCode.OK)
                    rc = ReturnCode.NOT_OK;
                if ((ReturnCode)remote.Update("UPDATE TimeLine SET SQLStatus = @1 WHERE ID = @2", (byte)_status, _id) != ReturnCode.OK)
                    rc = ReturnCode.NOT_OK;
                if (rc != ReturnCode.OK)
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline - updateTimelineStatus - Error while Updating timeline status - id=" + _id);
                return rc;
            });
        }
    }
}
