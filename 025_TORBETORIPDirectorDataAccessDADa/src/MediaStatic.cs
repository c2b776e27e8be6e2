/*
 * Reads media records from a SQL Server database and runs one stored procedure, returning results
 * as return codes rather than throwing exceptions. Most methods follow one pattern: create a
 * remote database handle from the data-access factory, check that it is connected, run a query,
 * map the result into a return code, log any exception under the m_LogType tag, and destroy the
 * handle in a finally block. Most list queries pass their SQL and positional values for @1, @2 and
 * so on to the SelectFromDB of a media or asset object from the private factory, which does the
 * row mapping. Two methods build their IN lists by writing the values straight into the SQL text,
 * and one of them reads rows with a SqlDataReader itself. No state is shared between calls apart
 * from the log tag, so the methods can be called in any order.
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
    /// Static access to the medias in the SQL Server database
    /// </summary>
    class MediaStatic : IDAMediaStatic
    {
        #region Attributes

        /// <summary>
        /// Tag Name
        /// </summary>
        protected string m_LogType = "DADataObject";

        #endregion

        #region Constructor

        /// <summary>
        /// The constructor
        /// </summary>
        public MediaStatic()
        {
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Get Media ID by LsmSerialNum and Camera
        /// </summary>
        /// <param name="_lsmSerialNum">ID</param>
        /// <param name="_camera">ID</param>
        /// <returns>ID</returns>
        public ReturnCodeGeneric<int?> GetByLsmSerialNumAndCameraWhereMediaItemIsTrainAndIsOnline(uint _lsmSerialNum, char _camera)
        {
            // Looks up the MediaID of an online media item with LsmID 0 whose asset item is a
            // train, matching the serial number and camera. The result starts as NOT_OK with a
            // null value, and each later branch only overwrites what it has to.
            IInfraRemoteDb db = null;
            ReturnCodeGeneric<int?> toReturn = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK);

            try
            {
                string query = @"SELECT MediaItem.MediaID FROM 
            MediaItem Join AssetItem ON MediaItem.ID = AssetItem.MediaItemID
          WHERE MediaItem.Online = 1
            AND AssetItem.IsTrain = 1 
            AND MediaITem.LsmID = 0
            AND MediaItem.LsmSerialNum = @1 
            AND MediaItem.Camera = @2";

                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIdByGuid", m_LogType);

                // Any status other than CONNECTED skips the query, and the caller gets
                // NONE_DATABASE_CONNECTED instead of NOT_OK.
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    object mediaID = null;
                    // Select
                    ReturnCode retCode = db.Scalar(ref mediaID, query.ToString(), _lsmSerialNum, _camera);

                    // A null code from Scalar leaves the default NOT_OK in place, so the branches
                    // below cannot report success.
                    if (retCode != null) toReturn.ReturnCode = retCode;

                    // No matching row, or a NULL MediaID, gives a null value while the code from
                    // Scalar is kept, so OK with null means "not found" and not "failed".
                    if (mediaID == null || mediaID == DBNull.Value)
                    {
                        toReturn.ReturnValue = null;
                    }
                    else if (toReturn == ReturnCode.OK && mediaID is int)
                    {
                        toReturn.ReturnValue = (int)mediaID;
                    }
                    else
                    {
                        // Reached when Scalar did not report OK or the value is not a boxed int.
                        // For example, a boxed long 42 still ends as NOT_OK with a null value.
                        toReturn.ReturnCode = ReturnCode.NOT_OK;
                        toReturn.ReturnValue = null;
                    }
                }
                else
                {
                    toReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // The code is forced to NOT_OK, but ReturnValue keeps whatever was assigned before
                // the exception.
                toReturn.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // db stays null if the factory call itself threw, so it is checked before Destroy.
                if (db != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(db);
                    db = null;
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Execute PhysicalRemove of LMS data base
        /// </summary>
        public ReturnCode PhysicalRemove()
        {
            // Runs TorbetorSp_PhysicalDeleteMedia with only a return-value parameter. OK is
            // returned only when the call succeeds and the procedure returns 0. A handle that is
            // not connected, a nonzero return or an exception all fall through to the final
            // NOT_OK.
            IInfraRemoteDb db = null;

            try
            {
                // -----
                // Parameters declaration 
                // -----
                IInfraParameterData[] parameters = new IInfraParameterData[]
                {
                    InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject","@RetVal",System.Data.ParameterDirection.ReturnValue,System.Data.SqlDbType.Int,0),
                };

                // -----
                // Connection to data base and execution of sql query
                // -----
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("PhysicalRemove", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // -----
                    //Execute procedure
                    // -----
                    ReturnCodeGeneric<int> retCode = db.ExecuteProcedure("TorbetorSp_PhysicalDeleteMedia", parameters);

                    // For example, a successful call whose procedure returns 1 does not enter this
                    // branch and ends as NOT_OK.
                    if (retCode == ReturnCode.OK && retCode.ReturnValue == 0)
                    {
                        // Returning from inside try still runs the finally block, so the handle is
                        // destroyed on the success path too.
                        return ReturnCode.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The nested try stops an exception thrown by Destroy from escaping the finally
                // block; it is logged instead.
                try
                {
                    // -----
                    // Connection & parameters destroy
                    // -----
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return ReturnCode.NOT_OK;
        }

        /// <summary>
        /// Get all medias for a source item
        /// </summary>
        /// <param name="_lsmSerialNum">Lsm Serial Number</param>
        /// <param name="_cameraID">CameraId</param>
        /// <param name="_sourceItemType">Source item type</param>
        /// <param name="_sourceItemNameDifferentFrom">Source item name different of</param>
        /// <param name="_mediaItemType">Media item type</param>
        /// <returns>list off IDAMedia</returns>
        public ReturnCodeGeneric<List<IDAMedia>> GetAll(uint _lsmSerialNum, byte _cameraID, CIPRemoteConstants.SourceItemType _sourceItemType, string _sourceItemNameDifferentFrom, CIPRemoteConstants.MediaItemType? _mediaItemType = null)
        {
            // The inner SELECT finds the SourceID of the source item matching serial number,
            // camera number and type. The outer query then collects the distinct media of every
            // source item sharing that SourceID, keeping only media items with LsmID 0 and leaving
            // out source items whose name equals @4.
            IInfraRemoteDb db = null;
            try
            {
                // The handle is used here only for the connection check; the select itself goes
                // through SelectFromDB, which is not given this handle.
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAll", m_LogType);
                // When the handle is not connected, control falls through to the NOT_OK result
                // with a null list.
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // Create query
                    string query = @"
            SELECT DISTINCT Media.*
            FROM SourceItem
            INNER JOIN MediaItem ON SourceItem.ID=MediaItem.SourceItemID
            INNER JOIN Media ON MediaItem.MediaID=Media.ID
            WHERE SourceID =
            (
              SELECT SourceID
              FROM SourceItem
              WHERE LsmSerialNum = @1
              AND Num = @2
              AND Type = @3
            )
            AND MediaItem.LsmID=0
            AND SourceItem.Name != @4
          ";

                    // The type condition is added only when a type is given. The value array below
                    // always has five entries, and the fifth is null when no filter is added.
                    if (_mediaItemType != null)
                    {
                        query += " AND MediaItem.Type=@5";
                    }

                    // ORDER BY has to follow every WHERE condition, so it is appended after the
                    // optional filter; the newest Media.ID comes first.
                    query += " ORDER BY Media.ID DESC";

                    // The SelectFromDB result is returned as is, and the finally block still
                    // destroys the handle. If the subquery matches more than one source item, SQL
                    // Server raises an error; it is logged and the method returns NOT_OK.
                    return FactoryPrivate.Instance.CreateMedia().SelectFromDB(query, new object[] { _lsmSerialNum, _cameraID, _sourceItemType, _sourceItemNameDifferentFrom, _mediaItemType }, false);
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
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // By default the return value is NOT_OK
            return new ReturnCodeGeneric<List<IDAMedia>>(ReturnCode.NOT_OK, null);
        }

        /// <summary>
        /// Get the first media for an asset id which is not GC.
        /// </summary>
        /// <param name="_assetId">Asset item id</param>
        /// <returns>list off IDAMedia</returns>
        public ReturnCodeGeneric<List<IDAMedia>> GetByAssetIdNotGC(int _assetId)
        {
            // Returns a list of at most one media (TOP 1), reached by joining
            // AssetItem.SourceLouthID to MediaItem.LouthID and leaving out GC items. Ascending
            // order on Mode, then Online, decides which row is kept.
            IInfraRemoteDb db = null;
            // This NOT_OK result with a null list is what the caller gets when the handle is not
            // connected or an exception is thrown.
            ReturnCodeGeneric<List<IDAMedia>> returned = new ReturnCodeGeneric<List<IDAMedia>>(ReturnCode.NOT_OK, null);
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAll", m_LogType);
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // Create query
                    string strQuery = "SELECT TOP 1 Media.*"
                        + " FROM AssetItem JOIN MediaItem ON AssetItem.SourceLouthID = MediaItem.LouthID"
                        + " JOIN Media ON Media.ID = MediaItem.MediaID"
                        + " WHERE AssetItem.AssetID = @1"
                        + " AND MediaItem.Type <> @2"
						+ " ORDER by AssetItem.Mode , MediaItem.Online";

                    // The GC enum value fills @2, so any media item of that type is left out.
                    returned = FactoryPrivate.Instance.CreateMedia().SelectFromDB(strQuery, new object[] { _assetId, CIPRemoteConstants.MediaItemType.GC }, false);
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
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    // Errors from destroying the handle are logged and not thrown, so the query
                    // result is still returned.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returned;
        }

        /// <summary>
        /// Get the first media for an asset id which is neither GC nor file.
        /// </summary>
        /// <param name="_assetId">Asset item id</param>
        /// <returns>list off IDAMedia</returns>
        public ReturnCodeGeneric<List<IDAMedia>> GetByAssetIdNotGCAndNotFile(int _assetId)
        {
            // Same shape as GetByAssetIdNotGC, but the result has to avoid both the GC and the
            // File types.
            IInfraRemoteDb db = null;
            ReturnCodeGeneric<List<IDAMedia>> returned = new ReturnCodeGeneric<List<IDAMedia>>(ReturnCode.NOT_OK, null);
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAll", m_LogType);
                // Unlike the GC-only variant, this one joins through AssetItem.MediaItemID, so
                // only the media item the asset item points at directly can match, not items
                // sharing its LouthID.
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // Create query
                    string strQuery = " SELECT TOP 1 Media.*"
                        + " FROM AssetItem JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID"
                        + " JOIN Media ON Media.ID = MediaItem.MediaID"
                        + " WHERE AssetItem.AssetID = @1"
                        + " AND MediaItem.Type <> @2"
                        + " AND MediaItem.Type <> @3"
						+ " ORDER by AssetItem.Mode , MediaItem.Online";

                    // GC and File fill @2 and @3 in that order, matching the two inequality
                    // conditions.
                    returned = FactoryPrivate.Instance.CreateMedia().SelectFromDB(strQuery, new object[] { _assetId, CIPRemoteConstants.MediaItemType.GC, CIPRemoteConstants.MediaItemType.File }, false);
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
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returned;
        }

        /// <summary>
        /// Get the first train media for an asset id
        /// Takes only train.
        /// </summary>
        /// <param name="_assetId">Asset item id</param>
        /// <returns>list off IDAMedia</returns>
        public ReturnCodeGeneric<List<IDAMedia>> GetByAssetIdTrain(int _assetId)
        {
            // Returns at most one media for the asset, using the same LouthID join and Mode/Online
            // ordering as GetByAssetIdNotGC, but keeping only one item type instead of leaving
            // types out.
            IInfraRemoteDb db = null;
            ReturnCodeGeneric<List<IDAMedia>> returned = new ReturnCodeGeneric<List<IDAMedia>>(ReturnCode.NOT_OK, null);
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAll", m_LogType);
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // Create query
                    string strQuery = "SELECT TOP 1 Media.*"
                      + " FROM AssetItem JOIN MediaItem ON MediaItem.LouthID = AssetItem.SourceLouthID"
                      + " JOIN Media ON Media.ID = MediaItem.MediaID"
                      + " WHERE AssetItem.AssetID = @1"
                      + " AND MediaItem.Type = @2"
                      + " ORDER by AssetItem.Mode , MediaItem.Online";

                    // Only media items of type MOV match @2.
                    returned = FactoryPrivate.Instance.CreateMedia().SelectFromDB(strQuery, new object[] { _assetId, CIPRemoteConstants.MediaItemType.MOV }, false);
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
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returned;
        }

        /// <summary>
        /// Get  medias for a log, list the media of the logsheet revelant media
        /// </summary>
        /// <param name="_LogId">logid id</param>
        /// <returns>list off IDAMedia</returns>
        public ReturnCodeGeneric<List<IDAMedia>> GetLogRelevantMedia(int _LogId)
        {

            // Lists every media that LogsheetRelevantMedia links to the logsheet of the given log,
            // sorted by media name. A log with no linked media gives whatever SelectFromDB returns
            // for an empty result, not an error path here.
            IInfraRemoteDb db = null;
            ReturnCodeGeneric<List<IDAMedia>> returned = new ReturnCodeGeneric<List<IDAMedia>>(ReturnCode.NOT_OK, null);
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAll", m_LogType);
                // When the handle is not connected, the initial NOT_OK with a null list is
                // returned unchanged.
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // Create query
                    string strQuery = "SELECT Media.*" + " FROM Media "
                                     + " JOIN LogsheetRelevantMedia ON LogsheetRelevantMedia.MediaID = Media.ID "
                                     + " JOIN Log ON LogsheetRelevantMedia.LogsheetID = Log.LogsheetID "
                                     + " WHERE Log.ID = @1"
                        + " Order By Media.Name";

                    returned = FactoryPrivate.Instance.CreateMedia().SelectFromDB(strQuery, new object[] { _LogId }, false);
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
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returned;
        }

        /// <summary>
        /// Get the train asset of a media
        /// </summary>
        /// <param name="_mediaID">Media id</param>
        /// <returns>The asset, or null</returns>
        public IDAAsset GetAsset(int _mediaID)
        {

            // No remote handle is opened here; the asset object's SelectFromDB runs the query. The
            // method returns the first train asset with LsmID 0 linked to the media, or null when
            // there is none, the query fails or an exception is logged.
            IDAAsset asset = null;
           IDAPrivateAsset daAsset = FactoryPrivate.Instance.CreateAsset();
            string query = string.Empty;
            List<IDAAsset> assetxRef = new List<IDAAsset>();
            ReturnCodeGeneric<List<IDAAsset>> retCode = null;

            try
            {

                query = " SELECT Asset.* FROM Asset "
                + " JOIN AssetItem on AssetItem.AssetID = Asset.ID "
                + " JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID"
                + " WHERE MediaItem.MediaID = @1"
                + "        AND IsTrain = 1"
                + "        AND MediaItem.LsmID = 0 ";
                // The media ID fills @1; the train and LsmID conditions are written into the SQL
                // text.
                retCode = daAsset.SelectFromDB(query, new object[] { _mediaID }, false);
                // The count check prevents indexing an empty list. With several matching assets
                // only the first is kept, and since the query has no ORDER BY, the database
                // decides which one comes first.
                if (retCode == ReturnCode.OK && retCode.ReturnValue.Count > 0)
                {
                    asset = retCode.ReturnValue[0];
                }

            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return asset;
        }

        /// <summary>
        /// Get the medias regarding the Source Item Guids
        /// </summary>
        /// <param name="_MediaList">List of Media</param>
        /// <param name="_SourceItemGuidList">List of SourceItemGuid</param>
        /// <returns>Return Code</returns>
        public ReturnCode GetMediaFromSourceItemGuids(ref List<IDAMedia> _MediaList, List<Guid> _SourceItemGuidList)
        {
            // A null GUID list leaves the result NOT_OK and does not touch _MediaList. An empty
            // list makes sure _MediaList is not null and reports OK. A non-empty list runs the
            // query.
            ReturnCode returnCode = ReturnCode.NOT_OK;
            string query = string.Empty;

            try
            {
                if (_SourceItemGuidList != null)
                {
                    if (_MediaList == null)
                    {
                        _MediaList = new List<IDAMedia>();
                    }

                    if (_SourceItemGuidList.Count > 0)
                    {
                        // The GUIDs are written as quoted literals into the IN list, while the
                        // type, status and online values are passed as @1 to @3.
                        query = @"SELECT DISTINCT Media.* from Media,MediaItem " +
                                     " WHERE Media.ID = MediaItem.MediaID " +
                                     " AND MediaItem.Type = @1" +
                                     " AND MediaItem.Status = @2" +
                                     " AND MediaItem.Online = @3" +
                                     "  AND MediaItem.SourceItemID IN " +
                                     " ( SELECT SourceItem.ID FROM SourceItem WHERE SourceItem.Guid IN ('" + _SourceItemGuidList[0].ToString() + "'";

                        // The first GUID has already been written, so the loop starts at index 1.
                        // For example, three GUIDs give IN ('g0', 'g1', 'g2').
                        for (int i = 1; i < _SourceItemGuidList.Count; i++)
                        {
                            query += ", '" + _SourceItemGuidList[i].ToString() + "'";
                        }

                        // Closes both the IN list and the subquery's parenthesis.
                        query += "))";

                        IDAPrivateMedia daMedia = FactoryPrivate.Instance.CreateMedia();

                        // Only media items of type MOV whose status is SQLStatus.OK and that are
                        // ONLINE count.
                        ReturnCodeGeneric<List<IDAMedia>> retCode = daMedia.SelectFromDB(query, new object[] { CIPRemoteConstants.MediaItemType.MOV, CIPRemoteConstants.SQLStatus.OK, CIPRemoteConstants.OnlineStatus.ONLINE }, false);
                        // Only a successful, non-empty result replaces _MediaList. When nothing
                        // matches, the method returns NOT_OK and the caller's list, or the new
                        // empty one, stays as it is.
                        if (retCode && retCode.ReturnValue != null && retCode.ReturnValue.Count > 0)
                        {
                            _MediaList = retCode.ReturnValue;
                            returnCode = ReturnCode.OK;
                        }
                    }
                    else
                    {
                        returnCode = ReturnCode.OK;
                    }

                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and the method returns NOT_OK, with _MediaList in whatever
                // state it had reached.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnCode;
        }

        /// <summary>
        /// Get the medias regarding the asset IDs
        /// </summary>
        /// <param name="_MediaListDico">Medias by asset ID</param>
        /// <param name="_AssetItemIDList">List of asset item ID</param>
        /// <returns>Return Code</returns>
        public ReturnCode GetMediaFromAssetIDs(ref Dictionary<int, IDAMedia> _MediaListDico, List<int> _AssetItemIDList)
        {
            // Fills a dictionary that maps asset ID to media by reading rows with a SqlDataReader
            // instead of SelectFromDB. The first row for each asset wins, and keys the caller's
            // dictionary already holds are never overwritten.
            ReturnCode returnCode = ReturnCode.NOT_OK;
            string query = string.Empty;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader dataReader = null;

            try
            {
                // -----
                // Connect to database
                // -----
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTimeCodeLimits", m_LogType);

                // A handle that is not connected or a null ID list gives NOT_OK without creating
                // or changing the dictionary.
                if (remoteDB.Status == InfraEnumStatus.CONNECTED && _AssetItemIDList != null)
                {

                    if (_MediaListDico == null)
                    {
                        _MediaListDico = new Dictionary<int, IDAMedia>();
                    }

                    // An empty ID list runs no query but still reports OK, with the dictionary
                    // made non-null.
                    if (_AssetItemIDList.Count > 0)
                    {
                        // The asset IDs are written as quoted literals, for example [5, 9] gives
                        // IN ( '5', '9'), and SQL Server converts them when comparing with
                        // AssetID.
                        query = @"SELECT DISTINCT Media.ID, Media.Name, Media.Description, AssetItem.AssetID, MediaItem.Status " +
                                " FROM Media,MediaItem,AssetItem WHERE Media.ID = MediaItem.MediaID " +
                                " AND MediaItem.ID = AssetItem.MediaItemID " +
                                " AND AssetItem.AssetID IN ( " +
                                "'" + _AssetItemIDList[0].ToString() + "'";

                        for (int i = 1; i < _AssetItemIDList.Count; i++)
                        {
                            query += ", '" + _AssetItemIDList[i].ToString() + "'";
                        }

                        query += ") ";

                        // Status is selected only for this ordering and never read. Together with
                        // the first-wins rule below, an asset with several media keeps the one
                        // whose status sorts lowest.
                        query += "ORDER BY MediaItem.Status";

                        FactoryPrivate.Instance.CreateMedia();

                        // Select fills dataReader through ref; a failed call or a null reader
                        // leaves the result NOT_OK.
                        ReturnCode retCode = remoteDB.Select(ref dataReader, query);
                        if (retCode && dataReader != null)
                        {
                            while (dataReader.Read())
                            {

                                // Each row gets a fresh media object, and only ID, Name and
                                // Description are copied into it.
                                IDAMedia media = DAFactory.Instance.CreateIDAMedia(string.Empty);

                                // The asset ID stays 0 when the column is NULL, and such rows are
                                // then skipped by the check below.
                                int currentAssetID = 0;

                                if (!dataReader.IsDBNull(0))
                                    media.ID.Value = dataReader.GetInt32(0);

                                if (!dataReader.IsDBNull(1))
                                    media.Name.Value = dataReader.GetString(1);

                                if (!dataReader.IsDBNull(2))
                                    media.Description.Value = dataReader.GetString(2);

                                // Columns are read by position, so the SELECT column order must
                                // stay ID, Name, Description, AssetID.
                                if (!dataReader.IsDBNull(3))
                                    currentAssetID = dataReader.GetInt32(3);


                                // For example, rows (asset 5, media 10) then (asset 5, media 11)
                                // keep media 10, because the second row finds key 5 already
                                // present.
                                if ((currentAssetID > 0) && !_MediaListDico.ContainsKey(currentAssetID))
                                {
                                    _MediaListDico.Add(currentAssetID, media);
                                }
                            }
                            // OK is set once the reader has been read to the end, even when there
                            // were no rows.
                            returnCode = ReturnCode.OK;
                        }
                    }
                    else
                    {
                        returnCode = ReturnCode.OK;
                    }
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
                    // The reader is disposed before the handle is destroyed, and each is checked
                    // for null because the try block may have failed before either was created.
                    if (dataReader != null)
                    {
                        dataReader.Dispose();
                        dataReader = null;
                    }

                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returnCode;
        }

        #endregion
    }
}
