/*
 * Timeline and storage data-access methods that each open their own remote database connection
 * from InfraFactoryDataAccess, check that it reports CONNECTED, and then run one parameterized SQL
 * statement or a loop of single-row updates. Parameters are positional: the arguments after the
 * SQL text bind to @1, @2, @3 in order. Each outcome is folded into a ReturnCode or
 * ReturnCodeGeneric: NONE_DATABASE_CONNECTED when the connection is not up, NOT_OK on failure or
 * on any caught exception, and OK otherwise. The only state the methods share is the class's
 * m_LogType, used for logging, and every method releases its connection, and any reader, in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using InfraEnumSourceItemStatus = RenlaNix.CIPRemoteConstants.SQLStatus;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class TimelineStatic : IDATimelineStatic
    {
        #region Implementation of IDATimelineStatic

        /// <summary>
        /// Writes _guid into SynchronizeGUID for each element, one UPDATE per element keyed by
        /// elem.ID.Value. The result is OK only when the list is non-empty and every update
        /// succeeded. A null or empty list leaves the initial NOT_OK. Failures are logged per
        /// element and do not stop the loop, so the remaining elements are still updated.
        /// </summary>
        public ReturnCode SynchronizeElems(List<IDATimelineElem> _elems, string _guid)
        {
            IInfraRemoteDb sqlConnection = null;
            ReturnCode retCode = ReturnCode.NOT_OK;
            try
            {
                // The connection is created per call and tagged with the method name. The finally
                // block destroys it on every path, including the exception path.
                sqlConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SynchronizeElems", m_LogType);
                if (sqlConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    string requete = @"Update TimeLineElem set SynchronizeGUID = @1 where ID = @2";

                    if (_elems != null && _elems.Count > 0)
                    {
                        bool anyFailed = false;
                        foreach (IDATimelineElem elem in _elems)
                        {
                            if (sqlConnection.Update(requete, _guid, elem.ID.Value) != ReturnCode.OK)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline - SynchronizeElems - Error while Updating timelineElem id=" + elem.ID.Value);
                                anyFailed = true;
                                retCode = ReturnCode.NOT_OK;
                            }
                            else
                            {
                                // anyFailed keeps a later success from hiding an earlier failure.
                                // For three elements where only the second update fails, retCode
                                // goes OK, NOT_OK, NOT_OK, so NOT_OK is returned.
                                retCode = anyFailed ? ReturnCode.NOT_OK : ReturnCode.OK;
                            }
                        }
                    }
                }
                else
                {
                    retCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exp)
            {
                // Exceptions are not rethrown: they are logged and reported as NOT_OK. Any updates
                // already done before the exception stay applied.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                retCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // The cleanup has its own try so that an error while destroying the connection is
                // only logged and cannot replace the result computed above.
                try
                {
                    if (sqlConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(sqlConnection);
                        sqlConnection = null;
                    }
                }
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }
            return retCode;
        }

        /// <summary>
        /// Looks up the SourceID of the SourceItem matching the serial number and Num, counting
        /// only rows whose Status is NORMAL. On success it returns OK with the id. Otherwise it
        /// returns NOT_OK with a null value, or NONE_DATABASE_CONNECTED.
        /// </summary>
        public ReturnCodeGeneric<int?> getSourceId(uint _serialNum, byte _num)
        {
            IInfraRemoteDb sqlConnection = null;
            // This default is what the caller gets when Scalar does not report OK. No error is
            // logged on that path.
            ReturnCodeGeneric<int?> retCode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            try
            {
                sqlConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getSourceId", m_LogType);
                if (sqlConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    string requete = @" SELECT SourceID " +
                                     " FROM SourceItem " +
                                     " WHERE LsmSerialNum = @1 AND Num = @2 AND Status = @3";

                    Object returnValue = null;
                    // The uint serial is cast to int for the parameter, so under unchecked
                    // arithmetic a serial above int.MaxValue reaches the query as a negative
                    // number (4294967295 becomes -1).
                    if (sqlConnection.Scalar(ref returnValue, requete, (int) _serialNum, _num, (int) InfraEnumSourceItemStatus.NORMAL) ==
                        ReturnCode.OK)
                    {
                        retCode.ReturnCode = ReturnCode.OK;
                        // If the scalar comes back as a null reference, Convert.ToInt32 yields 0
                        // rather than null. A DBNull value throws instead, which the catch turns
                        // into NOT_OK.
                        retCode.ReturnValue = Convert.ToInt32(returnValue);
                    }
                }
                else
                {
                    retCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                retCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (sqlConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(sqlConnection);
                        sqlConnection = null;
                    }
                }
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }
            return retCode;
        }
        #endregion

        /// <summary>
        /// Sets the same Label on every TimeLineElem whose ID is in _elemID, one UPDATE per id. The
        /// OK/NOT_OK rule matches SynchronizeElems. An empty list returns NOT_OK. A null list
        /// throws when the loop starts, and the catch reports it as NOT_OK.
        /// </summary>
        public ReturnCode updateElemLabel(List<int> _elemID, string _label)
        {
            IInfraRemoteDb sqlConnection = null;
            ReturnCode retCode = ReturnCode.NOT_OK;
            try
            {
                sqlConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("updateElemLabel", m_LogType);
                if (sqlConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    string requete = @" Update TimeLineElem set Label = @1 where ID = @2";


                    bool anyFailed = false;
                    foreach (int elemID in _elemID)
                    {
                        if (sqlConnection.Update(requete, _label, elemID) != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "TimelineDBManager - updateElemLabel - Error while updating elem id = " + elemID);
                            anyFailed = true;
                            retCode = ReturnCode.NOT_OK;
                        }
                        else
                        {
                            // As in SynchronizeElems, a success after any failure still reports
                            // NOT_OK, so the final code reflects every id, not just the last one.
                            retCode = anyFailed ? ReturnCode.NOT_OK : ReturnCode.OK;
                        }
                    }
                }
                else
                {
                    retCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                retCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (sqlConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(sqlConnection);
                        sqlConnection = null;
                    }
                }
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }
            return retCode;
        }

        /// <summary>
        /// Deletes every TimeLineTag row for the timeline identified by serial number and timeline
        /// number. It matches the tag table's own columns directly, with no join. It returns OK
        /// when the Delete call reports OK.
        /// </summary>
        public ReturnCode deleteTags(uint _serialNum, int _timelineNum)
        {
            IInfraRemoteDb sqlConnection = null;
            ReturnCode retCode = ReturnCode.NOT_OK;
            try
            {
                sqlConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("deleteTags", m_LogType);
                if (sqlConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    // SerialNum is bound from the uint cast to int, like the other serial
                    // parameters in this class.
                    string requete = @"DELETE FROM TimeLineTag WHERE (SerialNum = @1) AND (TimeLineNum = @2)";

                    if (sqlConnection.Delete(requete, (int)_serialNum, _timelineNum) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteLocators - Error while deleting tags tl = " + _serialNum + "/" + _timelineNum);
                        retCode = ReturnCode.NOT_OK;
                    }
                    else
                    {
                        retCode = ReturnCode.OK;
                    }
                }
                else
                {
                    retCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                retCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (sqlConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(sqlConnection);
                        sqlConnection = null;
                    }
                }
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }
            return retCode;
        }

        /// <summary>
        /// Deletes Locator rows whose ParentID is the ID of a TimeLine row matching LsmSerialNum
        /// and LsmTimeLineNum. Because the rows are found through that subquery, the matching
        /// TimeLine row must still exist when this runs. Otherwise nothing matches.
        /// </summary>
        public ReturnCode deleteLocators(uint _serialNum, int _timelineNum)
        {
            IInfraRemoteDb sqlConnection = null;
            ReturnCode retCode = ReturnCode.NOT_OK;
            try
            {
                sqlConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("deleteLocators", m_LogType);
                if (sqlConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    // The IN subquery covers every TimeLine row with that serial and number, so
                    // locators under each of them are removed.
                    string requete = @"DELETE FROM Locator WHERE (ParentID IN " +
                                     "(SELECT ID From TimeLine WHERE (TimeLine.LsmSerialNum = @1) AND (TimeLine.LsmTimeLineNum = @2)))";

                    if (sqlConnection.Delete(requete, (int)_serialNum, _timelineNum) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteLocators - Error while deleting locators tl = " + _serialNum + "/" + _timelineNum);
                        retCode = ReturnCode.NOT_OK;
                    }
                    else
                    {
                        retCode = ReturnCode.OK;
                    }
                }
                else
                {
                    retCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                retCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (sqlConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(sqlConnection);
                        sqlConnection = null;
                    }
                }
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }
            return retCode;
        }

        /// <summary>
        /// Deletes TimeLineElem rows two levels down: their TrackID must belong to a TimeLineTrack
        /// whose TimeLine matches the serial and timeline number. Both the TimeLineTrack and
        /// TimeLine rows must still be present when this is called, or no elements are matched.
        /// </summary>
        public ReturnCode deleteElems(uint _serialNum, int _timelineNum)
        {
            IInfraRemoteDb sqlConnection = null;
            ReturnCode retCode = ReturnCode.NOT_OK;
            try
            {
                sqlConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("deleteElems", m_LogType);
                if (sqlConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    // The inner join resolves tracks to their timeline, and the outer IN collects
                    // the elements on any of those tracks.
                    string requete = @"DELETE FROM TimeLineElem WHERE (TrackID IN (SELECT TimeLineTrack.ID " +
                                     "FROM TimeLineTrack INNER JOIN " +
                                     "TimeLine ON TimeLineTrack.TimeLineID = TimeLine.ID  WHERE (TimeLine.LsmSerialNum = @1) AND (TimeLine.LsmTimeLineNum = @2)))";

                    if (sqlConnection.Delete(requete, (int)_serialNum, _timelineNum) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "deleteElems - Error while deleting elems tl = " + _serialNum + "/" + _timelineNum);
                        retCode = ReturnCode.NOT_OK;
                    }
                    else
                    {
                        retCode = ReturnCode.OK;
                    }
                }
                else
                {
                    retCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                retCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (sqlConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(sqlConnection);
                        sqlConnection = null;
                    }
                }
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }
            return retCode;
        }

        #region Implementation of IDATimelineStatic

        public ReturnCodeGeneric<List<IDAAssetItem>> GetLinkedClips(int _clipID, bool _isMsListID, IDAUserManager _userManager)
        {
            List<IDAAssetItem> assetItemList = new List<IDAAssetItem>();
            IInfraRemoteDb sqlConnection = null;
            SqlDataReader sqlReader = null;

            ReturnCodeGeneric<List<IDAAssetItem>> retCode = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, null);
            
            try
            {
                sqlConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLinkedClips", m_LogType);
                if (sqlConnection.Status == InfraEnumStatus.CONNECTED)
{
                //Get the mslit ID from the clip ID
                    var linkedClip = getClipInfo(_clipID);
                    
                // The query runs only when the clip lookup reports OK and carries a value.
                // Otherwise the method falls through with the initial NOT_OK and null value, and
                // the finally still releases the connection.
                if (linkedClip == ReturnCode.OK && linkedClip.ReturnValue != null)
                {
                    var clipInfo = linkedClip.ReturnValue;
                    if (clipInfo == null)
                    {
                        // This path returns null itself rather than a result object. The finally
                        // block still runs and destroys the connection.
                        return null;
                    }
                    
                    string sqlRequest;
                    if (!_isMsListID)
                    {
                        // AssetItemClause is concatenated into the SQL text rather than bound as a
                        // parameter, so its content becomes part of the statement. Rows with
                        // MSListID 0 are never returned, so a clip whose MSListID is 0 yields OK
                        // with an empty list.
                        sqlRequest = "SELECT AssetItem.ID, AssetItem.Name, Asset.TCDuration,AssetItem.VideoFormat, AssetItem.DisplayLsmKey, " +
                                 "AssetItem.LsmSerialNum, AssetItem.Camera,AssetItem.LsmID,AssetItem.ClipLouthID, AssetItem.Mode, AssetItem.Type " +
                                 " FROM AssetItem, Asset, MediaItem WHERE AssetItem.AssetId = Asset.ID AND AssetItem.MediaItemID = MediaItem.ID AND "
                                 + "AssetItem.ID!=@1 AND Asset.MSListID = @2 AND AssetItem.Online=@3 AND Asset.MSListID != 0 and "
                                 + _userManager.AssetItemClause + " ORDER BY MSListPos";
                    }
                    else
                    {
                        // Both branches build the same statement text. The flag changes only what
                        // is bound to @1.
                        sqlRequest = "SELECT AssetItem.ID, AssetItem.Name, Asset.TCDuration,AssetItem.VideoFormat, AssetItem.DisplayLsmKey, " +
                                 "AssetItem.LsmSerialNum, AssetItem.Camera,AssetItem.LsmID,AssetItem.ClipLouthID, AssetItem.Mode, AssetItem.Type " +
                                 " FROM AssetItem, Asset, MediaItem WHERE AssetItem.AssetId = Asset.ID AND AssetItem.MediaItemID = MediaItem.ID AND "
                                 + "AssetItem.ID!=@1 AND Asset.MSListID = @2 AND AssetItem.Online=@3 AND Asset.MSListID != 0 and "
                                 + _userManager.AssetItemClause + " ORDER BY MSListPos";
                        // With _isMsListID set, @1 is bound to 0, so the exclusion AssetItem.ID !=
                        // 0 removes no real item. For example, clip 42 in list 7 then returns
                        // every online item in list 7, including 42 itself.
                        _clipID = 0;
                    }


                    // Bindings are @1 = _clipID (possibly zeroed above), @2 = clipInfo.MSListID,
                    // and @3 = (byte)1. The last one means only rows with Online equal to 1 are
                    // returned.
                    if (sqlConnection.Select(ref sqlReader, sqlRequest,_clipID, clipInfo.MSListID, (byte)1)==ReturnCode.OK)
                    {

                        // Columns are read by position in SELECT order. Reordering or adding
                        // columns in the query means updating these indices to match.
                        while (sqlReader.Read())
                        {
                            IDAAssetItem assetItem = DAFactory.Instance.CreateIDAAssetItem("GetLinkedClips");
                            assetItem.ID.Value = sqlReader.GetInt32(0);
                            if (!sqlReader.IsDBNull(1))
                            {
                                assetItem.Name.Value = sqlReader.GetString(1).TrimEnd();
                            }
                            // VideoFormat is read without a DBNull check. A null value there
                            // throws, and the catch reports NOT_OK and drops the list built so
                            // far.
                            assetItem.VideoFormat.Value = sqlReader.GetByte(3);
                            if (!sqlReader.IsDBNull(4))
                            {
                                assetItem.DisplayLsmKey.Value = sqlReader.GetString(4).Trim();
                            }
                            if (!sqlReader.IsDBNull(5))
                            {
                                // The int column is cast to uint, so a negative stored value wraps
                                // to a large serial number (-1 becomes 4294967295).
                                assetItem.LsmSerialNum.Value = (uint)sqlReader.GetInt32(5);
                            }
                            if (!sqlReader.IsDBNull(6))
                            {
                                // Convert.ToChar(string) accepts only a one-character string. Any
                                // other length throws FormatException, which ends in NOT_OK.
                                assetItem.Camera.Value = Convert.ToChar(sqlReader.GetString(6));
                            }
                            if (!sqlReader.IsDBNull(7))
                            {
                                assetItem.LsmID.Value = sqlReader.GetInt16(7);
                            }
                            if (!sqlReader.IsDBNull(8))
                            {
                                assetItem.ClipLouthID.Value = sqlReader.GetString(8);
                            }
                            if (!sqlReader.IsDBNull(9))
                            {
                                assetItem.Mode.Value = (CIPRemoteConstants.Mode)sqlReader.GetByte(9);
                            }
                            if (!sqlReader.IsDBNull(10))
                            {
                                assetItem.Type.Value = (CIPRemoteConstants.AssetItemType)sqlReader.GetByte(10);
                            }
                            assetItemList.Add(assetItem);
                        }
                        // The reader is closed and nulled here so the finally block does not close
                        // it a second time.
                        sqlReader.Close();
                        sqlReader = null;
                        // OK is set only after every row has been mapped. A query that returns no
                        // rows still gives OK with an empty list.
                        retCode.ReturnCode = ReturnCode.OK;
                        retCode.ReturnValue = assetItemList;
                    }
                }
                }
                else
                {
                    retCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                retCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }

                    if (sqlConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(sqlConnection);
                        sqlConnection = null;
                    }
                }
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }
            return retCode;
        }

        /// <summary>
        /// Reads NumMachineSDTI from the Storage row with the given serial number. On failure, or
        /// when the database is unreachable, the value stays at the 255 default.
        /// </summary>
        public ReturnCodeGeneric<byte?> getNumMachineSDTI(uint _serialNumber)
        {
            IInfraRemoteDb sqlConnection = null;
            // 255 is the value the caller sees together with NOT_OK or NONE_DATABASE_CONNECTED.
            ReturnCodeGeneric<byte?> retCode = new ReturnCodeGeneric<byte?>(ReturnCode.NOT_OK, 255);

            try
            {
                sqlConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getNumMachineSDTI", m_LogType);
                if (sqlConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    string requete = @" SELECT NumMachineSDTI " +
                                     " FROM Storage " +
                                     " WHERE SerialNumber = @1";

                    Object returnValue = null;
                    if (sqlConnection.Scalar(ref returnValue, requete, (int)_serialNumber) ==
                        ReturnCode.OK)
                    {
                        retCode.ReturnCode = ReturnCode.OK;
                        // Convert.ToByte turns a null reference into 0. It throws on DBNull or on
                        // a value above 255. In that case ReturnCode was already set to OK, but
                        // the catch resets it to NOT_OK while ReturnValue keeps 255.
                        retCode.ReturnValue = Convert.ToByte(returnValue);
                    }
                }
                else
                {
                    retCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                retCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (sqlConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(sqlConnection);
                        sqlConnection = null;
                    }
                }
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }
            return retCode;
        }

        /// <summary>
        /// Finds the SerialNumber of the Storage row whose NumUser is _numMachine and whose
        /// NetworkID matches that of the row for _serialNumInSameNetwork. In other words, it
        /// resolves a user number to a serial within the reference machine's network.
        /// </summary>
        public ReturnCodeGeneric<uint?> getSerialNumFromNumUser(byte _numMachine, uint _serialNumInSameNetwork)
        {
            IInfraRemoteDb sqlConnection = null;
            // The default value int.MaxValue (2147483647) as uint, with NOT_OK, survives only when
            // the connection is not up or an exception occurs.
            ReturnCodeGeneric<uint?> retCode = new ReturnCodeGeneric<uint?>(ReturnCode.NOT_OK, (uint)int.MaxValue);
            try
            {
                string requete = @" SELECT SerialNumber  " +
                                 " FROM Storage " +
                                 " WHERE NumUser = @1 and NetworkID IN (Select NetworkID from Storage where SerialNumber = @2)";

                sqlConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getSerialNumFromNumUser", m_LogType);
                if (sqlConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    // The whole result object is replaced by what Scalar<uint?> returns, so once
                    // connected both the code and the value come from that call and the default
                    // above is discarded.
                    retCode = sqlConnection.Scalar<uint?>(requete, _numMachine, (int)_serialNumInSameNetwork);
                }
                else
                {
                    // Here the default value is kept and only the code changes.
                    retCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                retCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (sqlConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(sqlConnection);
                        sqlConnection = null;
                    }
                }
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }
            return retCode;
        }

        /// <summary>
        /// Reads NumUser from the Storage row with the given serial number. It follows the same
        /// default-255 and Convert.ToByte rules as getNumMachineSDTI.
        /// </summary>
        public ReturnCodeGeneric<byte?> getNumUser(uint _serialNumber)
        {
            IInfraRemoteDb sqlConnection = null;
            ReturnCodeGeneric<byte?> retCode = new ReturnCodeGeneric<byte?>(ReturnCode.NOT_OK, 255);

            try
            {
                sqlConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getNumUser", m_LogType);
                if (sqlConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    string requete = @" SELECT NumUser " +
                                     " FROM Storage " +
                                     " WHERE SerialNumber = @1";

                    Object returnValue = null;
                    if (sqlConnection.Scalar(ref returnValue, requete, (int)_serialNumber) ==
                        ReturnCode.OK)
                    {
                        retCode.ReturnCode = ReturnCode.OK;
                        // A null scalar becomes 0, and a DBNull or out-of-range value throws into
                        // the catch, leaving 255 as the value with NOT_OK.
                        retCode.ReturnValue = Convert.ToByte(returnValue);
                    }
                }
                else
                {
                    retCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                retCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (sqlConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(sqlConnection);
                        sqlConnection = null;
                    }
                }
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }
            return retCode;
        }

        #region Implementation of IDATimelineStatic

        /// <summary>
        /// Looks up NumUser for a serial number, skipping Storage rows whose TypeMachine is SDTI.
        /// The result separates three cases. "Not found" is OK with a null ReturnValue. "Found" is
        /// OK with an object whose Found is true and whose NumUser is set. Failure is NOT_OK or
        /// NONE_DATABASE_CONNECTED.
        /// </summary>
        public ReturnCodeGeneric<IDARcTLGetNumUserFromLsmSerialNum> GetNumUserFromLsmSerialNum(uint _LsmSerialNum)
        {
            IInfraRemoteDb sqlConnection = null;
            SqlDataReader sqlReader = null;

            ReturnCodeGeneric<IDARcTLGetNumUserFromLsmSerialNum> retCode = new ReturnCodeGeneric<IDARcTLGetNumUserFromLsmSerialNum>(ReturnCode.NOT_OK, null);
            
            try
            {
                sqlConnection = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNumUserFromLsmSerialNum", m_LogType);
                if (sqlConnection.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlRequest = "SELECT Storage.NumUser FROM dbo.Storage WHERE Storage.SerialNumber = @1 AND TypeMachine != @2";

                    // When Select fails, the method returns immediately. The finally block still
                    // runs and releases the connection and any reader.
                    if (sqlConnection.Select(ref sqlReader,sqlRequest,(int)_LsmSerialNum, (int)CIPRemoteConstants.TypeMachine.SDTI) !=ReturnCode.OK)
                    {
                        retCode.ReturnCode = ReturnCode.NOT_OK;
                        return retCode;
                    }

                    // The result object is created only when rows exist, so callers must test for
                    // a null ReturnValue before reading Found.
                    if (sqlReader.HasRows)
                    {
                        IDARcTLGetNumUserFromLsmSerialNum getNumUserFromLsmSerialNum = DAFactory.Instance.CreateIDARcTLGetNumUserFromLsmSerialNum("GetNumUserFromLsmSerialNum");
                        getNumUserFromLsmSerialNum.Found = true;
                        // Only the first row is read. If several non-SDTI rows share the serial
                        // number, the rest are ignored.
                        if (sqlReader.Read())
                        {
                            getNumUserFromLsmSerialNum.NumUser = sqlReader.GetByte(0);
                        }
                        retCode.ReturnValue = getNumUserFromLsmSerialNum;
                    }
                    sqlReader.Close();
                    sqlReader = null;
                    // OK is set whether or not a row was found, so an OK result alone does not
                    // mean the serial was matched.
                    retCode.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    retCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                retCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // The reader is closed before the connection is destroyed. It is still non-null
                // here only when an exception interrupted the normal path.
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }

                    if (sqlConnection != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(sqlConnection);
                        sqlConnection = null;
                    }
                }
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }
            return retCode;
        }
        #endregion
        #endregion
    }
}
