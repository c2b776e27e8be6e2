/*
 * Reads AssetItem rows, and in one case updates them, for the AssetItemStatic data-access class.
 * Each database method gets a remote database handle from InfraFactoryDataAccess, checks that it
 * is CONNECTED, and runs one parameterized SQL statement. The placeholders @1, @2 and so on are
 * bound in the order the trailing arguments are passed, and the outcome is wrapped in a
 * ReturnCodeGeneric. Exceptions are logged with m_LogType and never rethrown, and a finally block
 * closes any SqlDataReader before handing the handle back through Destroy, so no connection
 * outlives a call. The operation-pending list, increment and Count methods share one filter:
 * serial number, LsmID, camera, type and five active SQL statuses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class AssetItemStatic : IDAAssetItemStatic
    {
        #region Read Recorder Methods

        /// <summary>
        /// Looks up the id of an online Recorder_Clip row for a given serial number and camera,
        /// with LsmID fixed to 0. Like most methods here, it starts from a NOT_OK, null result, so
        /// any path that never assigns rc reports failure.
        /// </summary>
        public ReturnCodeGeneric<int?> GetIdFromRecorder(uint _LsmSerialNum, char _Camera)
        {
            IInfraRemoteDb db = null;
            ReturnCodeGeneric<int?> rc = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            try
            {
                // The string is only the label passed with the m_LogType; the handle comes from
                // the factory and must be returned through Destroy in the finally block.
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIdFromRecorder", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    string _sql = "SELECT TOP 1 ID " +
                                  "FROM AssetItem " +
                                  "WHERE Type=@1 AND Online=@2 AND LsmID=@3 AND LsmSerialNum=@4 AND Camera=@5";

                    // Arguments bind in order: @1 type, @2 online, @3 the literal LsmID 0, @4
                    // serial, @5 camera. The uint serial is cast to int, so in an unchecked
                    // context a serial above int.MaxValue becomes negative (4294967295 becomes
                    // -1). The camera is sent as its one-character string.
                    rc = db.Scalar<int?>(_sql, (Byte)CIPRemoteConstants.AssetItemType.Recorder_Clip, (Byte)CIPRemoteConstants.OnlineStatus.Online, 0, (int)_LsmSerialNum, _Camera.ToString());
                }
                else
                {
                    // A missing connection is reported with its own code, so callers can tell it
                    // apart from a failed query, which stays NOT_OK.
                    rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                // Any exception from creating the handle or running the query ends here: it is
                // logged and the caller gets NOT_OK instead of an exception.
                rc.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The cleanup has its own try so that a failure in Destroy is only logged and
                // cannot escape the finally block and replace the result being returned.
                try
                {
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rc;
        }
        #endregion

        #region Read AssetItem Methods

        /// <summary>
        /// Returns 'AssetItem.id' by MediaItemID, Type, Online, Louth, MaterialID and SourceLouthID
        /// </summary>
        public ReturnCodeGeneric<int?> GetIDFromMediaItemTypeOnline(int _mediaItemID, CIPRemoteConstants.AssetItemType _type, CIPRemoteConstants.OnlineStatus _online, string _clipLouthID, string _clipMaterialID, string _SourceLouthID)
        {
            // Returns the id of the first AssetItem row matching the media item, type, online
            // state and the three Louth/material/source strings, or a null value when none
            // matches.
            string _sql = string.Empty;          
            IInfraRemoteDb _db = null;
            ReturnCodeGeneric<int?> rc = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            object _objRes = null;

            try
            {
                _db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDFromMediaItemTypeOnline", m_LogType);
                if (_db.Status == InfraEnumStatus.CONNECTED)
                {
                    // If a null string reaches the query as SQL NULL, the = comparisons on
                    // ClipLouthID, ClipMaterialID or SourceLouthID match nothing under default
                    // ANSI_NULLS. Rows whose three columns are NULL are what
                    // GetIDFromMediaItemTypeOnlineStatus looks for.
                    _sql = "SELECT TOP 1 id, AssetID " +
                        "FROM AssetItem " +
                        "WHERE MediaItemID=@1 AND Type=@2 AND Online=@3 AND ClipLouthID=@4 AND ClipMaterialID=@5 AND SourceLouthID = @6";

                    // Scalar hands its value back through _objRes and its status as the return
                    // code. The six arguments fill @1 to @6 in the order written.
                    rc.ReturnCode = _db.Scalar(ref _objRes, _sql, _mediaItemID, (byte)_type, (byte)_online, _clipLouthID, _clipMaterialID, _SourceLouthID);
                    // The value is kept only when it is a boxed int. A DBNull, a null or any other
                    // type leaves ReturnValue null while ReturnCode stays OK, so callers must
                    // treat OK with null as no match.
                    if (rc == ReturnCode.OK && _objRes != null && _objRes != DBNull.Value && _objRes is int)
                    {
                        rc.ReturnValue = (int)_objRes;
                    }
                }
                else
                {
                    rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                rc.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_db);
                        _db = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rc;
        }

        /// <summary>
        /// Returns the first row's id and AssetID as an IDAAssetItemAsset, limited to rows whose
        /// ClipLouthID, ClipMaterialID and SourceLouthID are all NULL. When no row matches, the
        /// value is null and the code is OK.
        /// </summary>
        public ReturnCodeGeneric<IDAAssetItemAsset> GetIDFromMediaItemTypeOnlineStatus(int _mediaItemID, CIPRemoteConstants.AssetItemType _type, CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.SQLStatus _status)
        {
            string _sql = string.Empty;          
            IInfraRemoteDb _db = null;
            ReturnCodeGeneric<IDAAssetItemAsset> rc = new ReturnCodeGeneric<IDAAssetItemAsset>(ReturnCode.NOT_OK, null);
            SqlDataReader _drSQL = null;

            try
            {
                _db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDFromMediaItemTypeOnlineStatus", m_LogType);
                if (_db.Status == InfraEnumStatus.CONNECTED)
                {
                    _sql = "SELECT TOP 1 id, AssetID " +
                        "FROM AssetItem " +
                        "WHERE MediaItemID=@1 AND Type=@2 AND Online=@3 AND Status=@4 AND ClipLouthID IS NULL AND ClipMaterialID IS NULL AND SourceLouthID IS NULL";

                    // Select hands back an open reader through _drSQL. The enum arguments are cast
                    // to byte to match @2 to @4.
                    rc.ReturnCode = _db.Select(ref _drSQL, _sql, _mediaItemID, (byte)_type, (byte)_online, (byte)_status);
                    // Read is only reached after an OK select, so a failed select never touches a
                    // reader that may not exist. A false Read leaves ReturnValue null.
                    if (rc == ReturnCode.OK && _drSQL.Read())
                    {
                        // Column 0 is id and column 1 is AssetID, passed to the factory in that
                        // order. GetInt32 throws on a NULL AssetID, which lands in the catch and
                        // turns the result into NOT_OK.
                        rc.ReturnValue = FactoryPrivate.Instance.CreateAssetItemAsset(_drSQL.GetInt32(0), _drSQL.GetInt32(1));
                    }
                }
                else
                {
                    rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                rc.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // The reader is closed before the handle is destroyed, the same order kept by
                    // every method here that opens a reader.
                    if (_drSQL != null)
                    {
                        _drSQL.Close();
                        _drSQL = null;
                    }

                    if (_db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_db);
                        _db = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rc;
        }

        /// <summary>
        /// Returns 'AssetItem.id' by MediaItemID, Type and IsMaster
        /// </summary>
        public ReturnCodeGeneric<int?> GetIDFromMediaItemTypeMaster(int _mediaItemID, CIPRemoteConstants.AssetItemType _type, CIPRemoteConstants.AssetItemMaster _isMaster)
        {
            // Returns the id of the first row for a media item with a given type and master flag.
            // The value is null when nothing matches or the result is not an int.
            string _sql = string.Empty;
            IInfraRemoteDb _db = null;
            ReturnCodeGeneric<int?> rc = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            object _objRes = null;

            try
            {
                _db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDFromMediaItemTypeMaster", m_LogType);
                if (_db.Status == InfraEnumStatus.CONNECTED)
                {
                    _sql = "SELECT TOP 1 id " +
                           "FROM AssetItem " +
                           "WHERE MediaItemID=@1 AND Type=@2 AND IsMaster=@3 ";

                    // Both enums go in as bytes for @2 and @3. The same int-only check as above
                    // decides whether ReturnValue is set.
                    rc.ReturnCode = _db.Scalar(ref _objRes, _sql, _mediaItemID, (byte)_type, (byte)_isMaster);
                    if (rc == ReturnCode.OK && _objRes != null && _objRes != DBNull.Value && _objRes is int)
                    {
                        rc.ReturnValue = (int)_objRes;
                    }
                }
                else
                {
                    rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                rc.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_db);
                        _db = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rc;
        }

        /// <summary>
        /// Fetches AssetID, Mode and LsmID for an online state and the three Louth/material/source
        /// strings. There is no TOP, so several rows may come back, but only the first is read and
        /// the rest are discarded when the reader closes.
        /// </summary>
        public ReturnCodeGeneric<IDAAssetIDModeLsmID> GetAssetIDModeLsmIDFromOnlineLouthMaterialSourceID(CIPRemoteConstants.OnlineStatus _online, string _clipLouthID, string _clipMaterialID, string _SourceLouthID)
        {
            string _sql = string.Empty;
            IInfraRemoteDb _db = null;
            ReturnCodeGeneric<IDAAssetIDModeLsmID> rc = new ReturnCodeGeneric<IDAAssetIDModeLsmID>(ReturnCode.NOT_OK, null);
            SqlDataReader _drSQL = null;

            try
            {
                _db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDFromMediaItemTypeOnlineStatus", m_LogType);
                if (_db.Status == InfraEnumStatus.CONNECTED)
                {
                    _sql = "SELECT AssetID, Mode, LsmID " +
                    "FROM AssetItem " +
                    "WHERE Online=@1 AND ClipLouthID=@2 AND ClipMaterialID=@3 AND SourceLouthID = @4";

                    // The online state is bound as a byte to @1 and the three strings to @2 to @4.
                    rc.ReturnCode = _db.Select(ref _drSQL, _sql, (Byte)_online, _clipLouthID, _clipMaterialID, _SourceLouthID);
                    if (rc == ReturnCode.OK && _drSQL.Read())
                    {
                        // A fresh object is filled column by column, so a NULL column leaves that
                        // property at whatever the factory set instead of throwing.
                        IDAAssetIDModeLsmID _assetIDModeLsmID = FactoryPrivate.Instance.CreateAssetIDModeLsmID();
                        if (!_drSQL.IsDBNull(0))
                        {
                            _assetIDModeLsmID.AssetID = _drSQL.GetInt32(0);
                        }
                        if (!_drSQL.IsDBNull(1))
                        {
                            // Mode is read as a single byte and cast to the Mode enum, so the
                            // column must be a tinyint or GetByte throws and the call returns
                            // NOT_OK.
                            _assetIDModeLsmID.Mode = (CIPRemoteConstants.Mode)_drSQL.GetByte(1);
                        }
                        if (!_drSQL.IsDBNull(2))
                        {
                            // LsmID is read with GetInt16, matching the Int16 LsmID parameter the
                            // operation-pending methods take.
                            _assetIDModeLsmID.LsmID = _drSQL.GetInt16(2);
                        }

                        rc.ReturnValue = _assetIDModeLsmID;
                    }
                }
                else
                {
                    rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                rc.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_drSQL != null)
                    {
                        _drSQL.Close();
                        _drSQL = null;
                    }

                    if (_db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_db);
                        _db = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rc;
        }

        #endregion

        #region Read AssetItem Operation Pending methods
        /// <summary>
        /// Lists the id, AssetID and OperationPending count of the rows for a serial number, LsmID,
        /// camera and type whose status is one of five active values. Unlike the lookups above,
        /// every non-OK path, including a missing connection, returns NOT_OK with a null list.
        /// </summary>
        public ReturnCodeGeneric<List<IDAAssetItemAssetOperationPending>> GetIDAssetIDOperationPending(uint _lsmSerialNum, Int16 _lsmID, Char _camera, CIPRemoteConstants.AssetItemType _type, int? _maxResultsCount = null)
        {
            IInfraRemoteDb _db = null;
            SqlDataReader _drSQL = null;
            // The list is assigned only on the OK path, because the only successful exit is the
            // return inside that branch.
            List<IDAAssetItemAssetOperationPending> _assetIdAndAssetIdOPendingList;

            try
            {
                _db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDAssetIDOperationPending", m_LogType);
                if (_db.Status == InfraEnumStatus.CONNECTED)
                {
                    // A limit is spliced in as text only when given, and it is an int, so only
                    // digits go into the statement. For example, 5 yields SELECT TOP 5 ID,
                    // AssetID, OperationPending, and null returns every matching row. A negative
                    // count makes SQL Server reject the statement, which ends as NOT_OK.
                    String _sql = @"
            SELECT " + (_maxResultsCount.HasValue ? String.Format("TOP {0}", _maxResultsCount.Value) : string.Empty) + @" ID, AssetID, OperationPending
            FROM AssetItem
            WHERE LsmSerialNum = @1
              AND LsmID = @2
              AND Camera = @3
              AND Type = @4
              AND Status IN (@5, @6, @7, @8, @9)
          ";

                    // @1 to @4 take the serial (as int), LsmID, camera string and type. @5 to @9
                    // take the five statuses NewAsset, Ready, ReadPartially, Ingesting and
                    // ReadyInCache. Count and IncreaseOperationPendingCount bind the same five, so
                    // all three methods see the same rows.
                    ReturnCode _rc = _db.Select(ref _drSQL, _sql, (int)_lsmSerialNum, _lsmID, _camera.ToString(), (byte)_type, (byte)CIPRemoteConstants.SQLStatus.NewAsset, (byte)CIPRemoteConstants.SQLStatus.Ready, (byte)CIPRemoteConstants.SQLStatus.ReadPartially, (byte)CIPRemoteConstants.SQLStatus.Ingesting, (byte)CIPRemoteConstants.SQLStatus.ReadyInCache);

                    if (_rc == ReturnCode.OK)
                    {
                        _assetIdAndAssetIdOPendingList = new List<IDAAssetItemAssetOperationPending>();
                        while (_drSQL.Read())
                        {
                            // OperationPending is read with GetByte, so it must be a non-NULL
                            // tinyint. A NULL in any of the three columns throws and the method
                            // falls through to NOT_OK.
                            _assetIdAndAssetIdOPendingList.Add(FactoryPrivate.Instance.CreateAssetItemAssetOperationPending(
                                _drSQL.GetInt32(0),
                                _drSQL.GetInt32(1),
                                _drSQL.GetByte(2)
                            ));
                        }

                        // Returning from inside the try still runs the finally block, so the
                        // reader and handle are released before the caller sees the list. An empty
                        // list with OK means no rows matched.
                        return new ReturnCodeGeneric<List<IDAAssetItemAssetOperationPending>>(ReturnCode.OK, _assetIdAndAssetIdOPendingList);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_drSQL != null)
                    {
                        _drSQL.Close();
                        _drSQL = null;
                    }

                    if (_db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_db);
                        _db = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            // Reached after an exception, a failed select or a handle that never connected, with
            // no way to tell these apart from the return value.
            return new ReturnCodeGeneric<List<IDAAssetItemAssetOperationPending>>(ReturnCode.NOT_OK, null);
        }
        #endregion
        #region Write AssetItem Operation Pending methods
        /// <summary>
        /// Adds _increment to OperationPending on every row matching the shared serial, LsmID,
        /// camera, type and five-status filter. The result is never allowed below zero, and a
        /// negative increment decreases the count.
        /// </summary>
        public ReturnCodeGeneric<int> IncreaseOperationPendingCount(uint _lsmSerialNum, Int16 _lsmID, Char _camera, CIPRemoteConstants.AssetItemType _type, int _increment = 1)
        {
            IInfraRemoteDb _db = null;

            try
            {
                _db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IncreaseOperationPendingCount", m_LogType);
                if (_db.Status == InfraEnumStatus.CONNECTED)
                {
                    // @10 is the increment and is bound last. If the sum is not positive, the
                    // column is set to 0. For example, 2 with an increment of -5 gives -3, which
                    // is not above 0, so it stores 0; 2 with +1 stores 3.
                    String _sql = @"
            UPDATE AssetItem
            SET OperationPending =
              (
                case when OperationPending + @10 > 0 then
                  OperationPending + @10
                else
                  0
                end
              )
            WHERE LsmSerialNum = @1
              AND LsmID = @2
              AND Camera = @3
              AND Type=@4
              AND Status IN (@5, @6, @7, @8, @9)
          ";

                    // The ReturnCodeGeneric<int> that Update produces is returned directly. Any
                    // other outcome, including no connection, reaches the NOT_OK, 0 result at the
                    // end.
                    return _db.Update(
                        _sql,
                        (int)_lsmSerialNum,
                        _lsmID,
                        _camera.ToString(),
                        (byte)_type,
                        (byte)CIPRemoteConstants.SQLStatus.NewAsset,
                        (byte)CIPRemoteConstants.SQLStatus.Ready,
                        (byte)CIPRemoteConstants.SQLStatus.ReadPartially,
                        (byte)CIPRemoteConstants.SQLStatus.Ingesting,
                        (byte)CIPRemoteConstants.SQLStatus.ReadyInCache,
                        _increment);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_db);
                        _db = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
        }
        #endregion

        #region SpecificMethods

        /// <summary>
        /// Counts the rows matched by the same filter used by GetIDAssetIDOperationPending and
        /// IncreaseOperationPendingCount. With no limit, this equals the length of the list that
        /// method returns.
        /// </summary>
        public ReturnCodeGeneric<int?> Count(uint _lsmSerialNum, Int16 _lsmID, Char _camera, CIPRemoteConstants.AssetItemType _type)
        {
            IInfraRemoteDb _db = null;

            try
            {
                _db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Count", m_LogType);
                if (_db.Status == InfraEnumStatus.CONNECTED)
                {
                    // count(0) counts rows regardless of column values, so the value is 0 rather
                    // than NULL when nothing matches.
                    String _sql = @"
            SELECT count(0)
            FROM AssetItem
            WHERE LsmSerialNum = @1
              AND LsmID = @2
              AND Camera = @3
              AND Type = @4
              AND Status IN (@5, @6, @7, @8, @9)
          ";

                    // The Scalar result is returned as is. An exception or a missing connection
                    // gives NOT_OK with a null count.
                    return _db.Scalar<int?>(
                        _sql,
                        (int)_lsmSerialNum,
                        _lsmID,
                        _camera.ToString(),
                        (byte)_type,
                        (byte)CIPRemoteConstants.SQLStatus.NewAsset,
                        (byte)CIPRemoteConstants.SQLStatus.Ready,
                        (byte)CIPRemoteConstants.SQLStatus.ReadPartially,
                        (byte)CIPRemoteConstants.SQLStatus.Ingesting,
                        (byte)CIPRemoteConstants.SQLStatus.ReadyInCache);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_db);
                        _db = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
        }

        /// <summary>
        /// Lists id/AssetID pairs of Essence rows for an LsmID, camera and serial number. An
        /// optional limit, online filter and active-status filter are each added to the statement
        /// only when requested.
        /// </summary>
        public ReturnCodeGeneric<List<IDAAssetItemAsset>> GetIDAssetID(Int16 _lsmID, Char _camera, uint _lsmSerialNum, int? _maxResultsCount = null, bool _filterOnStatus = false, CIPRemoteConstants.OnlineStatus? _online = null)
        {
            ReturnCodeGeneric<List<IDAAssetItemAsset>> _resRC = new ReturnCodeGeneric<List<IDAAssetItemAsset>>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb _db = null;
            ReturnCode _rc = ReturnCode.NOT_OK;
            SqlDataReader _drSQL = null;

            try
            {
                _db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetIDFromAssetItemID", m_LogType);
                if (_db.Status == InfraEnumStatus.CONNECTED)
                {
                    // Placeholder {0} becomes TOP n or nothing, {1} the Online clause and {2} the
                    // status clause. For example, limit 10, online set and _filterOnStatus false
                    // gives SELECT TOP 10 AssetID, ID ... AND Type=@4 AND Online=@5.
                    string _sql = string.Format("SELECT {0} AssetID, ID FROM AssetItem WHERE LsmID=@1 AND Camera=@2 AND LsmSerialNum=@3 AND Type=@4 {1} {2}",
                                                _maxResultsCount.HasValue ? "TOP " + _maxResultsCount.Value : string.Empty,
                                                _online.HasValue ? "AND Online=@5" : string.Empty,
                                                _filterOnStatus ? "AND Status IN (@6, @7, @8, @9, @10)" : string.Empty);

                    // All ten values are always bound whether or not their clauses were added.
                    // When _online is null, Unknown fills @5 and nothing in the statement reads
                    // it. The type is always Essence, regardless of the caller.
                    _rc = _db.Select(ref _drSQL, _sql, _lsmID, _camera, (int)_lsmSerialNum, (byte)CIPRemoteConstants.AssetItemType.Essence, _online.HasValue ? (Byte)_online.Value : (Byte)CIPRemoteConstants.OnlineStatus.Unknown, (byte)CIPRemoteConstants.SQLStatus.NewAsset, (byte)CIPRemoteConstants.SQLStatus.Ready, (byte)CIPRemoteConstants.SQLStatus.ReadPartially, (byte)CIPRemoteConstants.SQLStatus.Ingesting, (byte)CIPRemoteConstants.SQLStatus.ReadyInCache);

                    if (_rc == ReturnCode.OK)
                    {
                        List<IDAAssetItemAsset> _lstIDA = new List<IDAAssetItemAsset>();
                        while (_drSQL.Read())
                        {
                            // The query selects AssetID first and ID second, so the indexes are
                            // swapped to pass id, then AssetID, in the same order as the other
                            // factory calls here.
                            _lstIDA.Add(FactoryPrivate.Instance.CreateAssetItemAsset(_drSQL.GetInt32(1), _drSQL.GetInt32(0)));
                        }
                        _resRC.ReturnValue = _lstIDA;
                        // OK is set only after the whole list is built, so an exception while
                        // reading leaves the code NOT_OK.
                        _resRC.ReturnCode = ReturnCode.OK;
                    }
                }
                else
                {
                    // Only this method among the list methods reports a missing connection with
                    // its own code.
                    _resRC.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Clearing the value keeps a caller from receiving a list that may have been only
                // partly filled.
                _resRC.ReturnValue = null;
            }
            finally
            {
                try
                {
                    if (_drSQL != null)
                    {
                        _drSQL.Close();
                        _drSQL = null;
                    }

                    if (_db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_db);
                        _db = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return _resRC;
        }

        /// <summary>
        /// Lists id/AssetID pairs for an online state, type and serial number, further limited by a
        /// clause built from _pageMask. Failure or no connection gives NOT_OK with null.
        /// </summary>
        public ReturnCodeGeneric<List<IDAAssetItemAsset>> GetIDAssetID(CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.AssetItemType _type, uint _lsmSerialNum, UInt16 _pageMask)
        {
            IInfraRemoteDb _db = null;
            SqlDataReader _drSQL = null;

            try
            {
                _db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDAssetID", m_LogType);
                if (_db.Status == InfraEnumStatus.CONNECTED)
                {
                    // The generated page clause is wrapped in parentheses so that any OR inside it
                    // stays grouped, and cannot combine with the AND conditions before it.
                    String _sql = @"
            SELECT ID, AssetID
            FROM AssetItem
            WHERE Online = @1
              AND Type = @2
              AND LsmSerialNum = @3
              AND (" +  GenerateSqlPageClause(_pageMask) + ")" ;

                    // Only @1 to @3 are bound, so the page clause is expected to carry its
                    // conditions as literal text.
                    ReturnCode _rc = _db.Select(ref _drSQL, _sql, (Byte)_online, (Byte)_type, (int)_lsmSerialNum);

                    if (_rc == ReturnCode.OK)
                    {
                        List<IDAAssetItemAsset> _lstIDA = new List<IDAAssetItemAsset>();
                        while (_drSQL.Read())
                        {
                            // Here the columns come back as ID then AssetID, so the indexes go to
                            // the factory unswapped.
                            _lstIDA.Add(FactoryPrivate.Instance.CreateAssetItemAsset(
                                _drSQL.GetInt32(0),
                                _drSQL.GetInt32(1)));
                        }
                        return new ReturnCodeGeneric<List<IDAAssetItemAsset>>(ReturnCode.OK, _lstIDA);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_drSQL != null)
                    {
                        _drSQL.Close();
                        _drSQL = null;
                    }

                    if (_db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_db);
                        _db = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return new ReturnCodeGeneric<List<IDAAssetItemAsset>>(ReturnCode.NOT_OK, null);
        }

        /// <summary>
        /// Get the list of asset items which correspond to a growing asset with the specified conditions.
        /// </summary>
        /// <param name="_type">Asset item type.</param>
        /// <param name="_sourceItemLsmSerialNum">Source LSM serial number (i.e: "{281}:223343").</param>
        /// <param name="_sourceItemNum">Source item number (i.e: 0, 1...).</param>
        /// <param name="_checkAssetExistence">Indicates if the method must check the associated asset existence.</param>
        /// <param name="_askedFrom">Operation asked from which place (i.e: Player).</param>
        /// <param name="_withoutOut">Indicates if the method must not take asset that already have out points.</param>
        /// <param name="_inSmallerThan">Indicates if the method must take asset wich have an IN point smaller that that specified one.</param>
        /// <param name="_diffStatus">Indicates if the status of an asset must be different with this one.</param>
        /// <param name="_onlyWithoutErrors">Indicates if the method must take only asset for which there's no operation in error.</param>
        /// <param name="_userManager">User's management.</param>
        public ReturnCodeGeneric<List<IDAAssetItemAsset>> GetGrowing(
            CIPRemoteConstants.AssetItemType _type,
            uint _sourceItemLsmSerialNum,
            byte _sourceItemNum,
            bool _checkAssetExistence = false,
            CIPRemoteConstants.OperationAskedFrom? _askedFrom = null,
            bool _withoutOut = false,
            TimeCode _inSmallerThan = null,
            CIPRemoteConstants.LsmClipStatus? _diffStatus = null,
            bool _onlyWithoutErrors = false,
            IEnumerable<CIPRemoteConstants.SQLStatus> _statuses = null,
            IDAUserManager _userManager = null)
        {
            // Wraps the single type in a one-element array and forwards every other argument
            // unchanged to the overload taking a type array. All filtering and defaults are
            // handled there.
            return this.GetGrowing(new CIPRemoteConstants.AssetItemType[] { _type }, _sourceItemLsmSerialNum, _sourceItemNum, _checkAssetExistence, _askedFrom, _withoutOut, _inSmallerThan, _diffStatus, _onlyWithoutErrors, _statuses, _userManager);
        }
        #endregion
    }
}
