/*
 * Reads the thumbnail tables: counting thumbnails by grab type, listing backup paths, picking
 * clips and playlist elements that still need a thumbnail, and resolving the path and XML unit for
 * one grab type. Each method opens its own remote database link through InfraFactoryDataAccess,
 * checks that it is CONNECTED, runs parameterised SQL and fills a ReturnCodeGeneric whose
 * ReturnCode starts as NOT_OK. A finally block always closes any open reader and destroys the
 * link, logging rather than rethrowing cleanup errors. No state is shared between calls apart from
 * the log category, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Stateless apart from the log category, so each call is independent and leaves no open link
    /// behind.
    /// </summary>
    class ThumbnailStatic : IDAThumbnailStatic
    {
        /// <summary>
        /// Category tag passed both to the link factory and to every log call, so errors from this
        /// class are grouped under one name.
        /// </summary>
        protected string m_LogType = "DADataObject";

        /// <summary>
        /// Returns the number of Thumbnail rows whose GrabType equals _type, or
        /// NONE_DATABASE_CONNECTED when no link could be made.
        /// </summary>
        public ReturnCodeGeneric<int> GetCountThumbnailsByType(CIPRemoteConstants.XFileThumbnailUnitType _type)
        {
            // Defaults to NOT_OK with a count of 0, which is what the caller sees if an exception
            // is thrown before any result is set.
            ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb infraRemoteDb = null;
            string sqlstr = string.Empty;
            ReturnCode returnCode = ReturnCode.NOT_OK;
            object countObj = null;

            try
            {
                // Open Link.
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCountThumbnailsByType", this.m_LogType);

                // Set SQL Statement.
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    sqlstr = "SELECT count(0) FROM Thumbnail WHERE GrabType=@1";
                    // The enum is bound to @1, so the type never appears in the SQL text itself.
                    returnCode = infraRemoteDb.Scalar(ref countObj, sqlstr, _type);
                    result.ReturnCode = returnCode;

                    // The count is copied only when the scalar comes back as a boxed Int32; any
                    // other outcome leaves ReturnValue at 0 even though ReturnCode may already be
                    // OK.
                    if (returnCode == ReturnCode.OK && countObj != null && countObj != DBNull.Value && countObj is Int32)
                    {
                        result.ReturnValue = (int)countObj;
                    }
                }
                else
                {
                    // The link object still exists here, so the finally block destroys it as well.
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            finally
            {
                // The cleanup has its own try so that a failure while destroying the link is only
                // logged and the result already built is still returned.
                try
                {
                    // Destroy Infra Remote DB.
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception exceptionTmp)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, exceptionTmp);
                }
            }

            return result;
        }

        /// <summary>
        /// Lists the backup path and grab type of every thumbnail whose XML unit has a non-empty
        /// BackupPath; ReturnValue stays null unless the select succeeds.
        /// </summary>
        public ReturnCodeGeneric<List<IDAThumbnailPathInfo>> GetThumbnailPathInfo()
        {
            ReturnCodeGeneric<List<IDAThumbnailPathInfo>> result = new ReturnCodeGeneric<List<IDAThumbnailPathInfo>>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb infraRemoteDb = null;
            string sqlstr = string.Empty;
            SqlDataReader sqlRdr = null;

            try
            {
                // Open Link.
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetThumbnailPathInfo", this.m_LogType);

                // Set SQL Statement.
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The inner join keeps only XMLUnits that have a thumbnail, and both NULL and
                    // empty-string paths are filtered out in SQL, so every row should carry a
                    // usable path.
                    sqlstr = "SELECT BackupPath, GrabType FROM XMLUnit x INNER JOIN Thumbnail t ON t.XMLUnitID = x.ID "
                           + "WHERE BackupPath IS NOT NULL "
                           + "AND BackupPath !=''";

                    result.ReturnCode = infraRemoteDb.Select(ref sqlRdr, sqlstr);

                    if (result.ReturnCode == ReturnCode.OK)
                    {
                        List<IDAThumbnailPathInfo> thumbnailPathInfoList = new List<IDAThumbnailPathInfo>();

                        // One info object is built per row, so an XML unit linked to several
                        // thumbnails appears once for each of them.
                        while(sqlRdr.Read())
                        {
                            IDAThumbnailPathInfo thumbnailPathInfo = FactoryPrivate.Instance.CreateThumbnailPathInfo();

                            if (!sqlRdr.IsDBNull(0))
                                thumbnailPathInfo.BackupPath = sqlRdr.GetString(0);

                            // GrabType is read as a byte and cast to the enum; a NULL column
                            // leaves the property as the factory created it.
                            if (!sqlRdr.IsDBNull(1))
                                thumbnailPathInfo.GrabType = (CIPRemoteConstants.XFileThumbnailUnitType) sqlRdr.GetByte(1);

                            thumbnailPathInfoList.Add(thumbnailPathInfo);
                        }
                        result.ReturnValue = thumbnailPathInfoList;
                    }

                    // The reader is closed as soon as it has been drained; setting it to null
                    // stops the finally block from closing it a second time.
                    if (sqlRdr != null)
                    {
                        sqlRdr.Close();
                        sqlRdr = null;
                    }
                }
                else
                {
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            finally
            {
                try
                {
                    // Destroy Datareader.
                    if (sqlRdr != null)
                    {
                        sqlRdr.Close();
                        sqlRdr = null;
                    }

                    // Destroy Infra Remote DB.
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception exceptionTmp)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, exceptionTmp);
                }
            }

            return result;
        }

        /// <summary>
        /// Picks at most _count asset items that still need a thumbnail, skipping items on storages
        /// in error and on file-transfer machines, and keeps only the first item for each asset.
        /// </summary>
        public ReturnCodeGeneric<List<IDAThumbnailClip>> GetThumbnailClipToDo(int _count)
        {
            ReturnCodeGeneric<List<IDAThumbnailClip>> result = new ReturnCodeGeneric<List<IDAThumbnailClip>>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb infraRemoteDb = null;
            string sqlstr = string.Empty;
            SqlDataReader sqlRdr = null;
            string storagesIdsString;
            List<int> storagesIds = null;

            try
            {
                // A count of zero or less returns NOT_OK with a null list before any link is
                // opened; the finally block still runs but has nothing to destroy.
                if (_count <= 0)
                    return result;

                // Open Link.
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetThumbnailToDo", this.m_LogType);
                // Set SQL Statement.
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Every storage that is in error, plus any file transfer machine whatever
                    // its state, is collected here and then excluded from the clip query below.
                    sqlstr = "SELECT ID FROM Storage WHERE State=@1 OR TypeMachine=@2";
                    // The storage state and machine type are bound as @1 and @2.
                    result.ReturnCode = infraRemoteDb.Select(ref sqlRdr, sqlstr, CIPRemoteConstants.StorageState.ERROR,
                                                                                                                                CIPRemoteConstants.TypeMachine.FILE_TRANSFER);
                    if (result.ReturnCode == ReturnCode.OK)
                    {
                        storagesIds = new List<int>();
                        while (sqlRdr.Read())
                        {
                            storagesIds.Add(sqlRdr.GetInt32(0));
                        }
                    }

                    if (sqlRdr != null)
                    {
                        sqlRdr.Close();
                        sqlRdr = null;
                    }

                    // Stops here if the storage lookup failed, so the clip query never runs
                    // without its exclusion list.
                    if (result.ReturnCode != ReturnCode.OK)
                        return result;

                    string local = string.Empty;
                    // With no excluded storages the filter is left empty and the query is not
                    // restricted by StorageID. Example: IDs 3 and 8 give "AND StorageID NOT IN
                    // (3,8) ", whose trailing space keeps it apart from the AND that follows.
                    if (storagesIds.Count > 0)
                    {
                        storagesIdsString = string.Join(",", storagesIds);
                        local = "AND StorageID NOT IN (" + storagesIdsString + ") ";
                    }

                    // An item qualifies when it is online, has a video format, has not been told
                    // AskForThumbnail = 0, and then either has never been queried, or is an
                    // LSM-less CLIP last queried more than 30 minutes ago, or is the PROXY item of
                    // an asset set to replace it with a HIGHRES thumbnail. Ordering by AssetID
                    // then Mode puts all items of one asset together, with the lowest Mode first.
                    sqlstr = string.Format("SELECT TOP {0} AssetItem.ID, AssetItem.LsmID, AssetItem.VideoFormat, AssetItemTodTCIn, AssetID, AssetItem.Type FROM AssetItem,Asset WHERE (AssetItem.AskForThumbnail IS NULL OR AssetItem.AskForThumbnail <> 0) AND AssetItem.VideoFormat IS NOT NULL AND AssetItem.Online = 1 {1}" +
                                            "AND Asset.ID=AssetID AND (ThumbnailLastQuery IS NULL " +
                                                                   " OR (AssetItem.LsmID=0 AND AssetItem.Type=@1 AND ThumbnailLastQuery IS NOT NULL AND datediff(minute, ThumbnailLastQuery, GetDate()) > 30)" +
                                                                   " OR (Asset.ReplaceByHiresThumbnail = 1 AND AssetItem.Mode = @2 AND Asset.ThumbnailAssetItemMode IS NOT NULL AND Asset.ThumbnailAssetItemMode = @3)) " +
                                                            "ORDER BY AssetID ASC,AssetItem.Mode ASC", _count, local);
                    // Binds @1 to CLIP and @2 and @3 to the PROXY and HIGHRES modes, cast to byte
                    // to match the column type.
                    result.ReturnCode = infraRemoteDb.Select(ref sqlRdr, sqlstr,
                                                                CIPRemoteConstants.AssetItemType.CLIP,
                                                                (byte)CIPRemoteConstants.AssetItemMode.PROXY,
                                                                (byte)CIPRemoteConstants.AssetItemMode.HIGHRES);

                    if (result.ReturnCode == ReturnCode.OK)
                    {
                        List<IDAThumbnailClip> listIDAThumbnailClip = new List<IDAThumbnailClip>();
                        IDAThumbnailClip idaThumbnailClip;
                        int ipClipId;
                        // Tracks the AssetID of the last row handled; it starts at 0, so a first
                        // row whose AssetID is 0 would also be skipped.
                        int ipClipIdPrevious = 0;            
                        CIPRemoteConstants.AssetItemType assetItemType;

                        while (sqlRdr.Read())
                        {
                            idaThumbnailClip = FactoryPrivate.Instance.CreateThumbnailClip();
                            idaThumbnailClip.IPClipID = sqlRdr.GetInt32(0);

                            if (!sqlRdr.IsDBNull(1))
                                idaThumbnailClip.LSMID = sqlRdr.GetInt16(1);

                            // VideoFormat is read without a null check, which holds because the
                            // query excludes NULL formats. Masking with 7 keeps only the low three
                            // bits, so 11 becomes 3, and the TimeCode is built from that masked
                            // value.
                            idaThumbnailClip.VideoFormat = sqlRdr.GetByte(2);
                            // Remove HD VideoStandard
                            idaThumbnailClip.VideoFormat &= 7;

                            // Set timecode reference
                            idaThumbnailClip.TC = new TimeCode(idaThumbnailClip.VideoFormat);

                            // The stored TC is loaded only for items with an LSM ID or of type
                            // CLIP_PLAYLIST, and only if column 3 is not NULL; other items keep
                            // the TimeCode as it was constructed.
                            assetItemType = (CIPRemoteConstants.AssetItemType)sqlRdr.GetByte(5);
                            if (idaThumbnailClip.LSMID != 0 || assetItemType == CIPRemoteConstants.AssetItemType.CLIP_PLAYLIST)
                            {
                                if (!sqlRdr.IsDBNull(3))
                                    idaThumbnailClip.TC.FromDB((ulong)sqlRdr.GetInt64(3));
                            }

                            ipClipId = sqlRdr.GetInt32(4);

                            // Rows are sorted by AssetID, so only the first row of each asset is
                            // kept. Example: AssetIDs 5, 5, 7 yield two clips. Skipped rows still
                            // count toward TOP, so the list can hold fewer than _count items.
                            if (ipClipId == ipClipIdPrevious)
                                continue;

                            ipClipIdPrevious = ipClipId;

                            // Add in wished list
                            listIDAThumbnailClip.Add(idaThumbnailClip);
                        }

                        result.ReturnValue = listIDAThumbnailClip;
                    }
                    
                    if (sqlRdr != null)
                    {
                        sqlRdr.Close();
                        sqlRdr = null;
                    }
                }
                else
                {
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            finally
            {
                try
                {
                    // Destroy Datareader.
                    if (sqlRdr != null)
                    {
                        sqlRdr.Close();
                        sqlRdr = null;
                    }

                    // Destroy Infra Remote DB.
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception exceptionTmp)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, exceptionTmp);
                }
            }

            return result;
        }


        /// <summary>
        /// Picks at most _count playlist elements that still need a thumbnail and then loads each
        /// element to set the clip's start timecode from it.
        /// </summary>
        public ReturnCodeGeneric<List<IDAThumbnailClip>> GetThumbnailPlaylistToDo(int _count)
        {
            ReturnCodeGeneric<List<IDAThumbnailClip>> result = new ReturnCodeGeneric<List<IDAThumbnailClip>>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb infraRemoteDb = null;
            string sqlstr = string.Empty;
            SqlDataReader sqlRdr = null;
            List<IDAThumbnailClip> listIDAThumbnailClipPL = null;

            try
            {
                if (_count <= 0)
                    return result;

                // Open Link.
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetThumbnailPlaylistToDo", this.m_LogType);

                // Set SQL Statement.
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // DISTINCT and TOP apply to the item and element IDs together. An element
                    // qualifies when it asks for a thumbnail, is CURRENT, and then either has an
                    // LSM ID but no ThumbnailTCRefPath and no query in the last 30 minutes, or is
                    // an LSM-less CLIP_PLAYLIST item with no query in the last 30 minutes, or was
                    // queried more than 5 minutes ago and still has no path, or is flagged
                    // RecreateThumbnail.
                    sqlstr = "SELECT DISTINCT TOP " + _count.ToString() + " AssetItem.ID, AssetItem.LsmID, AssetItem.VideoFormat, IpdBasedPlaylistElem.ID FROM AssetItem INNER JOIN IpdBasedPlaylistElem ON IpdBasedPlaylistElem.AssetItemID = AssetItem.ID " +
                            "WHERE IpdBasedPlaylistElem.AssetItemID > 0 " +
                            "AND IpdBasedPlaylistElem.AskForThumbnail=1 " +
                            "AND IpdBasedPlaylistElem.SQLStatus = @2 " +
                            "AND ( " +
                            "( IpdBasedPlaylistElem.ThumbnailTCRefPath IS NULL AND LsmID!=0 AND ( IpdBasedPlaylistElem.ThumbnailLastQuery IS NULL OR datediff(minute, IpdBasedPlaylistElem.ThumbnailLastQuery, GetDate()) > 30 ) ) OR " +
                            "( LsmID=0 AND AssetItem.Type=@1 AND ( IpdBasedPlaylistElem.ThumbnailLastQuery IS NULL OR datediff(minute, IpdBasedPlaylistElem.ThumbnailLastQuery, GetDate()) > 30 ) ) OR " +
                            "( IpdBasedPlaylistElem.ThumbnailLastQuery IS NOT NULL AND IpdBasedPlaylistElem.ThumbnailTCRefPath IS NULL AND datediff(minute, IpdBasedPlaylistElem.ThumbnailLastQuery, GetDate()) > 5 ) OR " +
                            "( IpdBasedPlaylistElem.RecreateThumbnail IS NOT NULL AND IpdBasedPlaylistElem.RecreateThumbnail = 1 ) )";

                    // Binds @1 to CLIP_PLAYLIST and @2 to the CURRENT SQL status.
                    result.ReturnCode = infraRemoteDb.Select(ref sqlRdr, sqlstr, CIPRemoteConstants.AssetItemType.CLIP_PLAYLIST,
                                                                                    CIPRemoteConstants.SQLStatus.CURRENT);

                    if (result.ReturnCode == ReturnCode.OK)
                    {
                        listIDAThumbnailClipPL = new List<IDAThumbnailClip>();
                        IDAThumbnailClip idaThumbnailClip = null;
                        while (sqlRdr.Read())
                        {
                            idaThumbnailClip = FactoryPrivate.Instance.CreateThumbnailClip();
                            idaThumbnailClip.IPClipID = sqlRdr.GetInt32(0);

                            if (!sqlRdr.IsDBNull(1))
                                idaThumbnailClip.LSMID = sqlRdr.GetInt16(1);

                            // Unlike the clip query, VideoFormat may be NULL here, in which case
                            // the mask and the TimeCode use whatever value the factory left in the
                            // object.
                            if (!sqlRdr.IsDBNull(2))
                                idaThumbnailClip.VideoFormat = sqlRdr.GetByte(2);

                            // Remove HD VideoStandard
                            idaThumbnailClip.VideoFormat &= 7;

                            // Set timecode reference
                            idaThumbnailClip.TC = new TimeCode(idaThumbnailClip.VideoFormat);

                            idaThumbnailClip.PlaylistElemID = sqlRdr.GetInt32(3);

                            listIDAThumbnailClipPL.Add(idaThumbnailClip);
                        }
                    }


                    // The first reader is fully drained and closed before the per-element loads
                    // start, so no reader is left open while that second round of database work
                    // runs.
                    if (sqlRdr != null)
                    {
                        sqlRdr.Close();
                        sqlRdr = null;
                    }

                    // The list is only complete once every element has had its start timecode set,
                    // so ReturnValue is assigned after this loop rather than after the read.
                    if (result.ReturnCode == ReturnCode.OK)
                    {
                        IDAIpdBasedPlaylistElem idaIpdBasedPlaylistElem;

                        // Find the right start time and add in wished list   
                        foreach (IDAThumbnailClip idaThumbnailClip in listIDAThumbnailClipPL)
                        {
                            // A separate IpdBasedPlaylistElem object is created and loaded for
                            // each clip, which adds one database load per returned element.
                            idaIpdBasedPlaylistElem = DAFactory.Instance.CreateInstance<IDAIpdBasedPlaylistElem>("GetThumbnailPlaylistToDo");
                            idaIpdBasedPlaylistElem.ID.Value = idaThumbnailClip.PlaylistElemID;
                            result.ReturnCode = idaIpdBasedPlaylistElem.LoadFromDB(false);

                            if (result.ReturnCode == ReturnCode.OK)
                            {
                                // Train elements start at TrainVideoTCIN and all others at
                                // VideoTCInLTC, and either value replaces the one the TimeCode was
                                // built with.
                                if (idaIpdBasedPlaylistElem.IsTrain.Value)
                                    idaThumbnailClip.TC.SetValue(idaIpdBasedPlaylistElem.TrainVideoTCIN.Value);
                                else
                                    idaThumbnailClip.TC.SetValue(idaIpdBasedPlaylistElem.VideoTCInLTC.Value);
                            }
                            DAFactory.Instance.Destroy(idaIpdBasedPlaylistElem);

                            // The element is destroyed before the check, and the first failed load
                            // ends the loop, returning that load's code with a null list.
                            if (result.ReturnCode != ReturnCode.OK)
                                break;
                        }

                        if (result.ReturnCode == ReturnCode.OK)
                            result.ReturnValue = listIDAThumbnailClipPL;
                    }
                }
                else
                {
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            finally
            {
                try
                {
                    // Destroy Datareader.
                    if (sqlRdr != null)
                    {
                        sqlRdr.Close();
                        sqlRdr = null;
                    }

                    // Destroy Infra Remote DB.
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception exceptionTmp)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, exceptionTmp);
                }
            }

            return result;
        }


        /// <summary>
        /// Resolves the thumbnail path and its XML unit for one grab type, using the first
        /// Thumbnail row found for that type.
        /// </summary>
        public ReturnCodeGeneric<IDAThumbnailPath> GetThumbnailPath(CIPRemoteConstants.XFileThumbnailUnitType _grabType)
        {
            IInfraRemoteDb infraRemoteDb = null;
            // ReturnValue is created up front, so callers always get a path object, even on
            // failure or when not connected. In that last case the code stays NOT_OK.
            ReturnCodeGeneric<IDAThumbnailPath> result = new ReturnCodeGeneric<IDAThumbnailPath>(ReturnCode.NOT_OK, DAFactory.Instance.CreateInstance<IDAThumbnailPath>("DADataObject"));

            try
            {

                // Open Link.
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetThumbanilPath", this.m_LogType);

                // Set SQL Statement.
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    IDAThumbnail thumbnail = DAFactory.Instance.CreateIDAThumbnail("GetThumbnailPath");
                    thumbnail.GrabType.Value = _grabType;

                    // The Thumbnail object is used as a filter on GrabType and returns every
                    // matching row.
                    ReturnCodeGeneric<List<IDAThumbnail>> resultThumbnail = thumbnail.SelectFromDB(false);

                    // A failed select, a null list and an empty list are all treated the same way:
                    // the error is logged with the numeric type and NOT_OK is returned.
                    if (resultThumbnail == ReturnCode.NOT_OK || resultThumbnail.ReturnValue == null || resultThumbnail.ReturnValue.Count == 0)
                    {
                        resultThumbnail = null;
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "CXFileManager --- GetThumbnailPath() --- No XMLUnit for thumbnail found (type:" + (byte)_grabType + ")");
                        result.ReturnCode = ReturnCode.NOT_OK;
                        return result;
                    }

                    // A NULL Path becomes an empty string, so ThumbnailPath is never null after
                    // this point.
                    if(resultThumbnail.ReturnValue[0].Path.IsNull)
                        result.ReturnValue.ThumbnailPath = string.Empty;
                    else
                        result.ReturnValue.ThumbnailPath = resultThumbnail.ReturnValue[0].Path.Value;

                    // The XML unit is found by the XMLUnitID of that same first thumbnail row.
                    IDAXMLUnit xmlunit = DAFactory.Instance.CreateIDAXMLUnit("GetThumbnailPath");
                    xmlunit.ID.Value = resultThumbnail.ReturnValue[0].XMLUnitID.Value;

                    // If the XML unit cannot be loaded, the path already set is kept but XmlUnit
                    // is cleared and the result is NOT_OK.
                    if (xmlunit.LoadFromDB(false) != ReturnCode.OK)
                    {
                        resultThumbnail = null;
                        result.ReturnCode = ReturnCode.NOT_OK;
                        result.ReturnValue.XmlUnit = null;
                        return result;
                    }
                                        
                    // Only this path sets OK, and then both ThumbnailPath and XmlUnit are filled.
                    result.ReturnValue.XmlUnit = xmlunit;
                    resultThumbnail = null;
                    result.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                result.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception exceptionTmp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exceptionTmp);
                }
            }
            
            return result;
        }

    }
}
