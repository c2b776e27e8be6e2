/*
 * Provides the data-access operations for productions: scene and take counters, takes, cuts,
 * sources per take, child productions, per-station last production, name lookups from asset items,
 * and cascade deletes. Each method runs on one of three kinds of connection: the connection of a
 * caller-supplied IDADBTransaction (left open for the caller), a connection it creates through
 * InfraFactoryDataAccess and destroys in finally, or a DAFactory entity object that runs its own
 * SelectFromDB, InsertInDB or UpdateInDB. Results are returned as ReturnCode or ReturnCodeGeneric
 * values. Exceptions are logged under m_LogType and turned into a failed result rather than
 * rethrown. The four Delete methods take the same transaction and must run in the order they
 * appear, because each later table is the parent that the earlier subqueries go through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using System.Data;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Stateless apart from the log category, so one instance can serve any number of calls; each
    /// method opens, uses and releases its own connection or entity objects.
    /// </summary>
    class DC_ProductionStatic : IDADC_ProductionStatic 
    {

        /// <summary>
        /// Category tag passed to every exception log entry and to the DAFactory creation calls so
        /// that their logging is grouped under the same name.
        /// </summary>
        private String m_LogType = "DADataObject";

        /// <summary>
        /// Increments the production's CurrentScene and then reads it back on the caller's
        /// transaction connection, so the read sees the increment before it is committed. For
        /// example, CurrentScene 4 becomes 5 and 5 is returned. The caller owns the transaction;
        /// this method neither commits nor destroys it. The result stays NOT_OK with value 0 when
        /// the update fails, and becomes NONE_DATABASE_CONNECTED when the connection is not
        /// connected.
        /// </summary>
        public ReturnCodeGeneric<UInt16> UpdateCurrentSceneNumber(IDADBTransaction _transaction, int _productionID)
        {
            SqlDataReader reader = null;
            IInfraRemoteDb m_infraDB = null;
            ReturnCodeGeneric<UInt16> resultSelect = new ReturnCodeGeneric<UInt16>(ReturnCode.NOT_OK, 0);

            try
            {
                // The cast requires the transaction to be a PrivateDBTransaction; any other
                // implementation throws here and the catch turns it into NOT_OK.
                m_infraDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;

                if (m_infraDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sql;
                    sql = "UPDATE DC_Production SET CurrentScene = (CurrentScene+1) WHERE ID=@1";
                    ReturnCodeGeneric<int> res = m_infraDB.Update(sql, _productionID);
                    // The read-back runs only after the increment reports OK, so a failed update
                    // leaves the initial NOT_OK result with value 0.
                    if (res == ReturnCode.OK)
                    {
                        sql = "SELECT MAX (CurrentScene) FROM DC_Production WHERE ID=@1";
                        // ID selects a single row, so MAX simply yields that row's incremented
                        // CurrentScene as a scalar.
                        resultSelect = m_infraDB.Scalar<UInt16>(sql, _productionID);
                    }
                }
                else
                {
                    resultSelect.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                resultSelect.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Dispose();
                        reader = null;
                    }
                }
                catch (System.Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return resultSelect;
        }

        /// <summary>
        /// Records which production a station last worked on by writing _poductionID into the
        /// DC_Station row for _stationID. It inserts the row when the station is not yet stored and
        /// updates it otherwise. GetLastProduction reads the same value back.
        /// </summary>
        public ReturnCode UpdateLastStationProduction(int _poductionID, Guid _stationID)
        {
            ReturnCode retCode = ReturnCode.NOT_OK;

            try
            {
                IDADC_Station station = DAFactory.Instance.CreateIDADCStation(m_LogType);
                station.StationID.Value = _stationID;
                ReturnCodeGeneric<bool> res = station.ExistInDB();
                // DCProductionID is filled before the branch so that both the insert and the
                // update write it.
                station.DCProductionID.Value = _poductionID;

                // When the existence check itself fails, its return code is passed to the caller
                // unchanged instead of guessing between insert and update.
                if (res)
                {
                    if (res.ReturnValue == false)
                    {
                        retCode = station.InsertInDB();
                    }
                    else
                    {
                        retCode = station.UpdateInDB();
                    }
                }
                else
                {
                    retCode = res;
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retCode;
        }

        /// <summary>
        /// Loads every cut of one take of one production by joining cut, source-by-take, take and
        /// production. It uses its own connection, which is destroyed in finally. On any failure
        /// the result is NOT_OK, holding whatever cuts were already read, or an empty list.
        /// </summary>
        public ReturnCodeGeneric<List<IDADC_Cut>> GetCuts(int _productionID, int _takeID)
        {
            ReturnCodeGeneric<List<IDADC_Cut>> result = new ReturnCodeGeneric<List<IDADC_Cut>>(ReturnCode.NOT_OK, new List<IDADC_Cut>());
            string strGetTakeOfCut = string.Empty;
            IInfraRemoteDb m_infraDB = null;
            SqlDataReader reader = null;

            try
            {
                m_infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTakes", m_LogType);
                if (m_infraDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Cut rows are reached through DC_SourceByTake.TakeID, so a take with no
                    // source rows yields no cuts even when the production and take IDs are valid.
                    strGetTakeOfCut = "SELECT DC_Cut.*\r\n                      FROM DC_Cut, DC_SourceByTake, DC_Production, DC_Take\r\n                      WHERE DC_Cut.SourceByTakeID = DC_SourceByTake.ID \r\n                        AND DC_SourceByTake.TakeID = DC_take.ID\r\n                        AND DC_Take.ProductionID = DC_Production.ID\r\n                        AND DC_Production.ID = @1\r\n                        AND DC_take.ID = @2";
                    result.ReturnCode = m_infraDB.Select(ref reader, strGetTakeOfCut, _productionID, _takeID);
                    if (result == ReturnCode.OK)
                    {
                        while (reader.Read())
                        {
                            IDADC_Cut cut = DAFactory.Instance.CreateIDADC_Cut(m_LogType);
                            // Columns are read by ordinal (0 ID, 1 TCIn, 2 TCOut, 3
                            // SourceByTakeID), which relies on the column order of DC_Cut as
                            // returned by SELECT DC_Cut.*.
                            cut.ID.Value = reader.GetInt32(0);
                            cut.TCIn.Value = new TimeCode();
                            // A NULL TCIn leaves the freshly constructed TimeCode in place rather
                            // than a null value, so callers always get a TimeCode object; the same
                            // holds for TCOut below.
                            if (!reader.IsDBNull(1))
                                cut.TCIn.Value.FromDB((ulong)reader.GetInt64(1));
                            cut.TCOut.Value = new TimeCode();
                            if (!reader.IsDBNull(2))
                                cut.TCOut.Value.FromDB((ulong)reader.GetInt64(2));
                            cut.SourceByTakeID.Value = reader.GetInt32(3);

                            result.ReturnValue.Add(cut);
                        }
                    }

                    // The reader is closed as soon as reading ends, and the field is nulled so
                    // that the finally block does not close it a second time.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
            }
            catch (System.Exception ex)
            {
                result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    // The connection was created by this method, so this method releases it
                    // through the factory on every path, including after an exception.
                    if (m_infraDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_infraDB);
                        m_infraDB = null;
                    }
                }
                catch (System.Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return result;
        }

        public ReturnCodeGeneric<UInt16> GetCurrentTakeNumber(IDADBTransaction _transaction, int _productionID)
        {
            SqlDataReader reader = null;
            IInfraRemoteDb m_infraDB = null;
            ReturnCodeGeneric<UInt16> resultSelect = new ReturnCodeGeneric<UInt16>(ReturnCode.NOT_OK, 0);

            try
            {
                m_infraDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;

                if (m_infraDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sql;
                    sql = "SELECT MAX ([Index]) \r\n                      FROM DC_Take  \r\n                      WHERE ProductionID=@1\r\n                      AND SceneNumber IN (\r\n                        SELECT CurrentScene\r\n                        FROM DC_Production\r\n                        WHERE ID = @1)";
                    // The subquery reads CurrentScene from the same production row, so a prior
                    // UpdateCurrentSceneNumber on the same transaction is already visible here.
                    resultSelect = m_infraDB.Scalar<UInt16>(sql, _productionID);
                }
                else
                {
                    resultSelect.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                resultSelect.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Dispose();
                        reader = null;
                    }
                }
                catch (System.Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return resultSelect;
        }

        /// <summary>
        /// Loads all takes of a production, ordered by SceneNumber and then Index, through the take
        /// entity's SelectFromDB. A production ID of zero or less skips the query and returns
        /// NOT_OK with an empty list.
        /// </summary>
        public ReturnCodeGeneric<List<IDADC_Take>> GetTakes(int _productionID)
        {
            ReturnCodeGeneric<List<IDADC_Take>> result = new ReturnCodeGeneric<List<IDADC_Take>>(ReturnCode.NOT_OK, new List<IDADC_Take>());
            string sqlGetFolder = string.Empty;
            IDAPrivateDC_Take daTake = null;

            try
            {
                if (_productionID > 0)
                {
                    sqlGetFolder = "SELECT *\r\n                      FROM DC_Take\r\n                      WHERE ProductionID = @1\r\n                      ORDER BY SceneNumber, [Index]";
                    daTake = DAFactory.Instance.CreateIDADC_Take("GetTakes") as IDAPrivateDC_Take;
                    ReturnCodeGeneric<List<IDADC_Take>> res = daTake.SelectFromDB(sqlGetFolder, new object[] { _productionID });
                    // A failed select is not copied into the result, so the caller gets the
                    // initial NOT_OK result with an empty list rather than the select's own return
                    // value.
                    if (res)
                    {
                        result = res;
                    }
                }
            }
            catch (System.Exception e)
            {
                result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return result;
        }

        /// <summary>
        /// Closes the most recent real take of a production: it sets TCOut, Status 3 and IsBad on
        /// the row with the highest SceneNumber and, within that scene, the highest Index. Rows
        /// with Index 0 are excluded; the scene-name queries further down read those rows as the
        /// scene's name row.
        /// </summary>
        public ReturnCode MarkTakeAsStopping(int _productionID, TimeCode _tcOut, bool _isBad)
        {
            IInfraRemoteDb m_infraDB = null;
            ReturnCode retCode = ReturnCode.NOT_OK;

            try
            {
                // Worked example: rows (scene 2, index 3), (scene 2, index 4) and (scene 3, index
                // 0) select scene 2 index 4, because the index-0 row of scene 3 is filtered out
                // before ordering. Placeholders are @1 production, @2 TCOut in DB form, @3 IsBad.
                string sqlAddTake = @"UPDATE DC_Take 
                              SET TCOut=@2, Status=3, IsBad=@3 
                              WHERE ID = (
                                SELECT TOP 1 ID
                                FROM  DC_Take
                                WHERE ProductionID = @1
                                AND [Index] <> 0
                                ORDER BY SceneNumber DESC, [Index] DESC
                                )";
                m_infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("MarkTakeAsStopping", m_LogType);
                if (m_infraDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The early return still runs the finally block, so the connection is
                    // destroyed on this path too.
                    if (m_infraDB.Update(sqlAddTake, _productionID, _tcOut.ToDB(), _isBad) != ReturnCode.OK)
                    {
                        retCode = ReturnCode.NOT_OK;
                        return retCode;
                    }
                    retCode = ReturnCode.OK;
                }
                else
                {
                    retCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                retCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (m_infraDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(m_infraDB);
                    m_infraDB = null;
                }
            }

            return retCode;
        }

        /// <summary>
        /// Loads one production by ID through the entity's LoadFromDB. The result keeps its null
        /// value and is set to OK only when loading succeeds; IDs of zero or less are not queried.
        /// </summary>
        public ReturnCodeGeneric<IDADC_Production> GetProductionFromID(int _ProductionID)
        {
            ReturnCodeGeneric<IDADC_Production> resultFolder = new ReturnCodeGeneric<IDADC_Production>(null);
            IDADC_Production folder = null;

            try
            {
                if (_ProductionID > 0)
                {
                    folder = DAFactory.Instance.CreateIDADC_Production("GetProductionFromID");
                    folder.ID.Value = _ProductionID;

                    if (folder.LoadFromDB())
                    {
                        resultFolder.ReturnValue = folder;
                        resultFolder.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return resultFolder;
        }

        /// <summary>
        /// Finds the source-by-take row for input _inputIndex in the take that was running just
        /// before _tc. It selects the latest take of the production whose TCIn is strictly less
        /// than _tc, then matches the source whose item is assigned to video index _inputIndex in
        /// the production's DC settings.
        /// </summary>
        public ReturnCodeGeneric<IDADC_SourceByTake> GetSourceByTake(int _productionID, UInt16 _inputIndex, TimeCode _tc)
        {
            ReturnCodeGeneric<IDADC_SourceByTake> resultFolder = new ReturnCodeGeneric<IDADC_SourceByTake>(null);
            string m_strSQL = string.Empty;

            try
            {
                IDADC_SourceByTake sourceByTake = DAFactory.Instance.CreateIDADC_SourceByTake(m_LogType);

                // The strict TCIn < @3 means a _tc equal to a take's start resolves to the
                // previous take. For example, takes starting at 10:00:00 and 10:05:00 with _tc
                // 10:03:00 pick the first take, and so does _tc exactly 10:05:00.
                m_strSQL = "SELECT DC_SourceByTake.*\r\n                      FROM DC_SourceByTake,SourceItem, Asset, MediaItem, AssetItem, DC_VideoAssigment, DC_Production\r\n                      WHERE DC_SourceByTake.AssetID = AssetItem.AssetID\r\n                        AND Asset.ID = AssetItem.AssetID \r\n                        AND AssetItem.MediaItemID = MediaItem.ID\r\n                        AND MediaItem.SourceItemID = SourceItem.ID\r\n                        AND DC_SourceByTake.TakeID IN (\r\n                            SELECT TOP 1 ID\r\n                            FROM DC_Take\r\n                            WHERE (ProductionID = @1) \r\n                            AND ([Index] <> 0) \r\n                            AND (TCIn < @3)\r\n                            ORDER BY TCIn DESC)\r\n                        AND DC_VideoAssigment.SourceID = SourceItem.SourceID\r\n                        AND DC_Production.DCSettingsID = DC_VideoAssigment.DCSettingsID\r\n                        AND (DC_VideoAssigment.[Index] = @2)\r\n                        AND DC_Production.ID = @1";
                ReturnCodeGeneric<List<IDADC_SourceByTake>> resSel = ((IDAPrivateDC_SourceByTake)sourceByTake).SelectFromDB(m_strSQL, new object[] { _productionID, _inputIndex, _tc.ToDB() });
                // Only a single match is accepted; zero rows or several matching rows both leave
                // the result with a null value.
                if (resSel  && resSel.ReturnValue.Count == 1)
                {
                    resultFolder.ReturnValue = resSel.ReturnValue[0];
                    resultFolder.ReturnCode = ReturnCode.OK;
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return resultFolder;
        }

        /// <summary>
        /// Counts the productions under _ProductionID, itself included, that the user manager
        /// allows to be deleted. It runs on the caller's transaction connection and returns NOT_OK
        /// with 0 on failure.
        /// </summary>
        public ReturnCodeGeneric<int?> GetChildProductionsCountWithDeleteRights(IDADBTransaction _transaction, int _ProductionID, IDAUserManager _userManager)
        {
            SqlDataReader reader = null;
            IInfraRemoteDb m_infraDB = null;
            ReturnCodeGeneric<int?> resultGetChield = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, 0);

            try
            {
                m_infraDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;

                if (m_infraDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Nested-set containment: a production counts when its [Left]..[Right] range
                    // lies inside the father's range and the user may delete it. The bounds are
                    // inclusive, so the father counts itself. For example, a father with 1..10 and
                    // children with 2..5 and 6..9, all deletable, gives 3.
                    string sqlGetProduc = "SELECT COUNT(DC_Production.ID) AS Nb FROM  DC_Production, DC_Production FatherProduction WHERE FatherProduction.ID = @1 AND DC_Production.[Left] >= FatherProduction.[Left] AND DC_Production.[Right] <= FatherProduction.[Right] AND " + _userManager.ProductionWithDeleteRight;
                    // The user manager's ProductionWithDeleteRight text is appended as the final
                    // AND term, so it has to be a complete SQL condition that can refer to the
                    // DC_Production table.
                    resultGetChield = m_infraDB.Scalar<int?>(sqlGetProduc, _ProductionID);
                }
                else
                {
                    resultGetChield.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                resultGetChield.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Dispose();
                        reader = null;
                    }
                }
                catch (System.Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return resultGetChield;
        }

        /// <summary>
        /// Lists the IDs of a production and all its nested-set descendants, the father included
        /// because the bounds are inclusive. For example, a father with range 1..10 returns itself
        /// plus children at 2..5 and 6..9. ReturnValue stays null unless the select succeeds;
        /// otherwise it is a new list filled row by row.
        /// </summary>
        public ReturnCodeGeneric<List<int>> GetChildProductions(IDADBTransaction _transaction, int _productionID)
        {
            SqlDataReader reader = null;
            IInfraRemoteDb m_infraDB = null;
            ReturnCodeGeneric<List<int>> resultGetChield = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);

            try
            {
                m_infraDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;

                if (m_infraDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlGetProduc = "SELECT DC_Production.ID FROM  DC_Production, DC_Production FatherProduction WHERE FatherProduction.ID = @1 AND DC_Production.[Left] >= FatherProduction.[Left] AND DC_Production.[Right] <= FatherProduction.[Right] ";
                    // The bounds compare against the FatherProduction alias of the same table, so
                    // an ID with no row matches nothing and produces an OK result with an empty
                    // list.
                    resultGetChield.ReturnCode = m_infraDB.Select(ref reader, sqlGetProduc, _productionID);
                    if (resultGetChield == ReturnCode.OK)
                    {
                        resultGetChield.ReturnValue = new List<int>();
                        while (reader.Read())
                        {  
                            resultGetChield.ReturnValue.Add(reader.GetInt32(0));
                        }
                    }
                }
                else
                {
                    resultGetChield.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                resultGetChield.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Dispose();
                        reader = null;
                    }
                }
                catch (System.Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return resultGetChield;
        }

        /// <summary>
        /// Returns the production last recorded for a station by UpdateLastStationProduction. It
        /// reads the station row, then loads the production whose ID is stored in that row's
        /// DCProductionID.
        /// </summary>
        public ReturnCodeGeneric<IDADC_Production> GetLastProduction(Guid _stationID)
        {
            ReturnCodeGeneric<IDADC_Production> production = new ReturnCodeGeneric<IDADC_Production>(null);

            try
            {
                IDADC_Station station = DAFactory.Instance.CreateIDADCStation(m_LogType);
                if (station != null)
                {
                    station.StationID.Value = _stationID;
                    ReturnCodeGeneric<List<IDADC_Station>> res = station.SelectFromDB();
                    // Only the first station row is used; when no row exists the result keeps its
                    // null value.
                    if (res && res.ReturnValue.Count > 0)
                    {
                        IDADC_Production prod = DAFactory.Instance.CreateIDADC_Production(m_LogType);
                        if (prod != null)
                        {
                            prod.ID.Value = res.ReturnValue[0].DCProductionID.Value;
                            ReturnCodeGeneric<List<IDADC_Production>> resProd = prod.SelectFromDB();
                            if (resProd && resProd.ReturnValue.Count > 0)
                            {
                                production.ReturnCode = ReturnCode.OK;
                                production.ReturnValue = resProd.ReturnValue[0];
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return production;
        }

        /// <summary>
        /// Follows an asset item up to its take: AssetItem gives AssetID, which gives
        /// DC_SourceByTakeAsset, which gives DC_SourceByTake, which gives DC_Take. It then returns
        /// that take's name.
        /// </summary>
        public ReturnCodeGeneric<string> GetTakeNameFromSourceItem(int _assetItemID)
        {
            ReturnCodeGeneric<string> result = new ReturnCodeGeneric<string>(null);

            try
            {
                IDADC_Take take = DAFactory.Instance.CreateIDADC_Take(m_LogType);

                string sql = "SELECT * FROM DC_Take Where DC_Take.ID IN \r\n                          (SELECT TakeID FROM DC_SourceByTake WHERE DC_SourceByTake.ID IN\r\n                            (SELECT SourceBytakeID FROM DC_SourceByTakeAsset WHERE DC_SourceByTakeAsset.AssetID IN\r\n                              (SELECT AssetID From AssetItem WHERE ID = @1)))";
                ReturnCodeGeneric<List<IDADC_Take>> resTake = ((IDAPrivateDC_Take)take).SelectFromDB(sql, new object[] { _assetItemID });
                // Exactly one take must match; when the asset belongs to no take or to several,
                // the value stays null.
                if (resTake && resTake.ReturnValue != null && resTake.ReturnValue.Count == 1)
                {
                    result.ReturnCode = ReturnCode.OK;
                    // A matched take with a null name returns an empty string with OK, which lets
                    // callers tell a nameless take apart from a failed lookup (null).
                    if (resTake.ReturnValue[0].Name.Value != null)
                    {
                        result.ReturnValue = resTake.ReturnValue[0].Name.Value;
                    }
                    else
                    {
                        result.ReturnValue = "";
                    }
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return result;
        }

        /// <summary>
        /// Walks the same chain as GetTakeNameFromSourceItem one level further, from the take's
        /// ProductionID to DC_Production, and returns that production's name. Exactly one
        /// production must match; a null name gives an empty string.
        /// </summary>
        public ReturnCodeGeneric<string> GetProductionNameFromSourceItem(int _assetItemID)
        {
            ReturnCodeGeneric<string> result = new ReturnCodeGeneric<string>(null);

            try
            {
                IDADC_Production production = DAFactory.Instance.CreateIDADC_Production(m_LogType);

                string sql = "SELECT * FROM DC_Production Where ID IN \r\n                          (SELECT ProductionID FROM DC_Take Where DC_Take.ID IN \r\n                            (SELECT TakeID FROM DC_SourceByTake WHERE DC_SourceByTake.ID IN\r\n                              (SELECT SourceBytakeID FROM DC_SourceByTakeAsset WHERE DC_SourceByTakeAsset.AssetID IN\r\n                                (SELECT AssetID From AssetItem WHERE ID = @1))))";
                ReturnCodeGeneric<List<IDADC_Production>> resTake = ((IDAPrivateDCProduction)production).SelectFromDB(sql, new object[] { _assetItemID });
                if (resTake && resTake.ReturnValue != null && resTake.ReturnValue.Count == 1)
                {
                    result.ReturnCode = ReturnCode.OK;
                    if (resTake.ReturnValue[0].Name.Value != null)
                    {
                        result.ReturnValue = resTake.ReturnValue[0].Name.Value;
                    }
                    else
                    {
                        result.ReturnValue = "";
                    }
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return result;
        }

        /// <summary>
        /// Returns the scene name for an asset item. After finding the item's take (T1) through the
        /// asset chain, it self-joins DC_Take to find the row in the same production and scene with
        /// Index 0 (T2), and returns that row's Name.
        /// </summary>
        public ReturnCodeGeneric<string> GetSceneNameFromSourceItem(int _assetItemID)
        {
            ReturnCodeGeneric<string> result = new ReturnCodeGeneric<string>(null);

            try
            {
                IDADC_Production production = DAFactory.Instance.CreateIDADC_Production(m_LogType);

                string sql = @"SELECT T2.[Name] FROM DC_Take T1 
	                          INNER JOIN DC_TAKE T2 ON  T1.ProductionID = T2.ProductionID AND T1.SceneNumber = T2.SceneNumber
                          WHERE T1.ID IN 
                          (SELECT TakeID FROM DC_SourceByTake WHERE DC_SourceByTake.ID IN
                            (SELECT SourceBytakeID FROM DC_SourceByTakeAsset WHERE DC_SourceByTakeAsset.AssetID IN
                              (SELECT AssetID From AssetItem WHERE ID = @1))) AND T2.[Index] = 0";
                // The single Name column is read through the production entity's SelectFromDB, and
                // only its Name property is used from each row.
                ReturnCodeGeneric<List<IDADC_Production>> resTake = ((IDAPrivateDCProduction)production).SelectFromDB(sql, new object[] { _assetItemID });
                // Several matching takes in one scene each join to the same index-0 row, so the
                // count can exceed one and leave the value null.
                if (resTake && resTake.ReturnValue != null && resTake.ReturnValue.Count == 1)
                {
                    result.ReturnCode = ReturnCode.OK;
                    if (resTake.ReturnValue[0].Name.Value != null)
                    {
                        result.ReturnValue = resTake.ReturnValue[0].Name.Value;
                    }
                    else
                    {
                        result.ReturnValue = "";
                    }
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return result;
        }

        /// <summary>
        /// Same scene-name lookup as GetSceneNameFromSourceItem, but it starts directly from a take
        /// ID. For example, take 42 in production 7, scene 3 returns the Name of the production 7,
        /// scene 3 row with Index 0.
        /// </summary>
        public ReturnCodeGeneric<string> GetSceneNameFromTakeID(int _takeID)
        {
            ReturnCodeGeneric<string> result = new ReturnCodeGeneric<string>(null);

            try
            {
                IDADC_Production production = DAFactory.Instance.CreateIDADC_Production(m_LogType);

                string sql = @"SELECT T2.[Name] FROM DC_Take T1 
	                          INNER JOIN DC_TAKE T2 ON  T1.ProductionID = T2.ProductionID AND T1.SceneNumber = T2.SceneNumber
                          WHERE T1.ID = @1
                          AND T2.[Index] = 0";
                ReturnCodeGeneric<List<IDADC_Production>> resTake = ((IDAPrivateDCProduction)production).SelectFromDB(sql, new object[] { _takeID });
                if (resTake && resTake.ReturnValue != null && resTake.ReturnValue.Count == 1)
                {
                    result.ReturnCode = ReturnCode.OK;
                    if (resTake.ReturnValue[0].Name.Value != null)
                    {
                        result.ReturnValue = resTake.ReturnValue[0].Name.Value;
                    }
                    else
                    {
                        result.ReturnValue = "";
                    }
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return result;
        }

        /// <summary>
        /// Inserts one cut that starts at _tcCut for the given source-by-take, outside any
        /// transaction; TCOut is left unset by this method.
        /// </summary>
        public ReturnCode InsertCut(int _sourceByTakeID, TimeCode _tcCut)
        {
            ReturnCode retCode = ReturnCode.NOT_OK;

            try
            {
                IDADC_Cut cut = DAFactory.Instance.CreateIDADC_Cut(m_LogType);

                cut.TCIn.Value = _tcCut;
                cut.SourceByTakeID.Value = _sourceByTakeID;
                retCode = cut.InsertInDB();
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retCode;
        }

        public ReturnCode InsertStartCut(int _sourceByTakeID, int _productionID, TimeCode _tcCut)
        {
            ReturnCode retCode = ReturnCode.NOT_OK;
            IDADBTransaction transaction = DAFactory.Instance.CreateIDADBTransaction(m_LogType);

            try
            {
                // When the transaction cannot begin, nothing runs and the method returns NOT_OK.
                if (transaction.BeginTransaction(System.Data.IsolationLevel.Serializable) == ReturnCode.OK)
                {
                    string sql;
                    IInfraRemoteDb m_infraDB = ((PrivateDBTransaction)transaction).IPRemoteDB;

                    if (m_infraDB.Status == InfraEnumStatus.CONNECTED)
                    {

                        sql = @"UPDATE DC_Cut SET TCOut = @3, SourceByTakeID = @1
                      WHERE ID IN
                        (SELECT ID 
                          FROM DC_Cut 
                          WHERE SourceByTakeID IS NULL
                          AND ProductionID = @2)";
                        // Update returns the affected-row count in ReturnValue, which drives the
                        // branch below.
                        ReturnCodeGeneric<int> res = m_infraDB.Update(sql, _sourceByTakeID, _productionID, _tcCut.ToDB());
                        if (res == ReturnCode.OK)
                        {
                            // Example: one open cut is closed at 10:03:00 and a new cut with TCIn
                            // 10:03:00 is inserted in the same transaction, so either both changes
                            // commit or neither does.
                            if (res.ReturnValue == 1) // Update
                            {
                                IDADC_Cut cut = DAFactory.Instance.CreateIDADC_Cut(m_LogType);

                                cut.TCIn.Value = _tcCut;
                                cut.SourceByTakeID.Value = _sourceByTakeID;
                                // The insert runs on the same transaction so that a failed insert
                                // also rolls back the preceding update.
                                if (cut.InsertInDB(transaction) == false)
                                {
                                    transaction.RollBackTransaction();
                                }
                                else
                                {
                                    transaction.CommitTransaction();
                                    retCode = ReturnCode.OK;
                                }
                            }
                            else 
                            {
                                transaction.CommitTransaction();
                                retCode = ReturnCode.OK;
                            }
                        }
                        else
                        {
                            transaction.RollBackTransaction();
                        }
                    }
                    else
                    {
                        // Returning here leaves the transaction open; the finally block rolls it
                        // back before destroying it.
                        retCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                retCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (transaction != null)
                    {
                        // Any path that neither committed nor rolled back, including an exception,
                        // is rolled back here so the transaction is never destroyed while still
                        // open.
                        if (transaction.IsTransactionOpened)
                        {
                            transaction.RollBackTransaction();
                        }
                        InfraFactoryDataAccess.Instance.Destroy(transaction);
                        transaction = null;
                    }
                }
                catch (System.Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }
            return retCode;
        }

        /// <summary>
        /// Deletes all cuts of a production's takes on the caller's transaction. It has to run
        /// before DeleteSourceByTake, because the subquery finds cuts through DC_SourceByTake rows.
        /// A disconnected database returns NOT_OK here, not NONE_DATABASE_CONNECTED.
        /// </summary>
        public ReturnCode DeleteCuts(IDADBTransaction _transaction, int _productionID)
        {
            ReturnCode retCode = ReturnCode.NOT_OK;
            IInfraRemoteDb m_infraDB = null;
            string strDeleteCuts = string.Empty;

            try
            {
                m_infraDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;

                if (m_infraDB.Status == InfraEnumStatus.CONNECTED)
                {
                    strDeleteCuts = string.Format(@"DELETE FROM DC_Cut WHERE SourceByTakeID IN (
                                    SELECT ID
                                    FROM DC_SourceByTake
                                    WHERE TakeID IN(
                                        SELECT ID 
                                        FROM DC_Take 
                                        WHERE ProductionID = @1))");
                    // Delete's result is used directly as a condition; only a passing result sets
                    // OK.
                    if (m_infraDB.Delete(strDeleteCuts, _productionID))
                    {
                        retCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retCode;
        }

        /// <summary>
        /// Deletes the source-by-take/asset links of a production's takes. Like DeleteCuts, it must
        /// run while DC_SourceByTake and DC_Take rows still exist, since the subquery locates rows
        /// through both tables.
        /// </summary>
        public ReturnCode DeleteSourceByTakeAsset(IDADBTransaction _transaction, int _productionID)
        {
            ReturnCode retCode = ReturnCode.NOT_OK;
            IInfraRemoteDb m_infraDB = null;
            string strDeleteCuts = string.Empty;

            try
            {
                m_infraDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;

                if (m_infraDB.Status == InfraEnumStatus.CONNECTED)
                {
                    strDeleteCuts = string.Format(@"DELETE FROM DC_SourceByTakeAsset WHERE SourceByTakeID IN (
                                    SELECT ID
                                    FROM DC_SourceByTake
                                    WHERE TakeID IN(
                                        SELECT ID 
                                        FROM DC_Take 
                                        WHERE ProductionID = @1))");
                    if (m_infraDB.Delete(strDeleteCuts, _productionID))
                    {
                        retCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retCode;
        }

        /// <summary>
        /// Deletes the DC_SourceByTake rows of a production's takes. It must come after DeleteCuts
        /// and DeleteSourceByTakeAsset, whose subqueries go through these rows, and before
        /// DeleteTake, whose rows this subquery reads.
        /// </summary>
        public ReturnCode DeleteSourceByTake(IDADBTransaction _transaction, int _productionID)
        {
            ReturnCode retCode = ReturnCode.NOT_OK;
            IInfraRemoteDb m_infraDB = null;
            string strDeleteCuts = string.Empty;

            try
            {
                m_infraDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;

                if (m_infraDB.Status == InfraEnumStatus.CONNECTED)
                {
                    strDeleteCuts = string.Format(@"DELETE FROM DC_SourceByTake WHERE TakeID IN (
                                  SELECT ID 
                                  FROM DC_Take 
                                  WHERE ProductionID = @1)");
                    if (m_infraDB.Delete(strDeleteCuts, _productionID))
                    {
                        retCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retCode;
        }

        /// <summary>
        /// Deletes the production's takes last in the cascade; once these rows are gone, the
        /// earlier delete subqueries would match nothing for this production.
        /// </summary>
        public ReturnCode DeleteTake(IDADBTransaction _transaction, int _productionID)
        {
            ReturnCode retCode = ReturnCode.NOT_OK;
            IInfraRemoteDb m_infraDB = null;
            string strDeleteCuts = string.Empty;

            try
            {
                m_infraDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;

                if (m_infraDB.Status == InfraEnumStatus.CONNECTED)
                {
                    strDeleteCuts = string.Format(@"DELETE FROM DC_Take WHERE ProductionID = @1");
                    if (m_infraDB.Delete(strDeleteCuts, _productionID))
                    {
                        retCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retCode;
        }
    }
}
