/*
 * Queries and maintains the gateway notification and input tables. One group of methods reads the
 * latest notification or LastCut timecode for a gateway or production. GetNotif builds the cut
 * list for a take's time range, and other methods add or remove inputs on gateways with Status 2
 * or purge old notifications. Each method either calls a data object's SelectFromDB/LoadFromDB or
 * opens its own remote DB connection. It runs a statement only when that connection is CONNECTED
 * and destroys the connection in finally. Exceptions are logged under m_LogType and swallowed, so
 * callers get back the value the result was built with.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class DC_GatewayStatic : IDADC_GatewayStatic
    {
        #region Members

        /// <summary>
        /// Log category passed to every AddException call in this class.
        /// </summary>
        protected string m_LogType = "DC_GatewayStatic";

        #endregion // Members

        #region Calls to DB

        /// <summary>
        /// Orders the gateway's notifications by TimeCode descending and keeps the top one, so the
        /// returned list has at most one element. The notif object is only used as the entry point
        /// for SelectFromDB.
        /// </summary>
        public ReturnCodeGeneric<List<IDADC_GatewayNotif>> GetLastNotif(int _gatewayID)
        {
            ReturnCodeGeneric<List<IDADC_GatewayNotif>> res = new ReturnCodeGeneric<List<IDADC_GatewayNotif>>(null);

            try
            {
                IDADC_GatewayNotif notif = DAFactory.Instance.CreateIDADC_GatewayNotif(m_LogType);

                string query = @"SELECT TOP 1 * 
                          FROM DC_GatewayNotif
                          WHERE GatewayID = @1
                          ORDER BY TimeCode DESC";

                res = ((IDAPrivateDC_GatewayNotif)notif).SelectFromDB(query, new object[] { _gatewayID });
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return res;
        }

        /// <summary>
        /// Reads the LastCut column stored on the gateway row itself rather than scanning
        /// DC_GatewayNotif.
        /// </summary>
        public ReturnCodeGeneric<TimeCode> GetLastNotifReceived(int _gatewayID)
        {
            ReturnCodeGeneric<TimeCode> res = new ReturnCodeGeneric<TimeCode>(null);

            try
            {
                IDADC_Gateway gateway = DAFactory.Instance.CreateIDADC_Gateway(m_LogType);
                // Setting the ID before LoadFromDB is what selects which gateway row gets loaded.
                gateway.ID.Value = _gatewayID;
                res.ReturnCode = gateway.LoadFromDB();
                res.ReturnValue = gateway.LastCut.Value;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return res;
        }

        /// <summary>
        /// Walks production to settings (DCSettingsID) to gateway (GatewayID) and returns the
        /// LastCut of that gateway.
        /// </summary>
        public ReturnCodeGeneric<TimeCode> GetLastNotifReceivedByProdID(int _prodID)
        {
            ReturnCodeGeneric<TimeCode> res = new ReturnCodeGeneric<TimeCode>(null);

            try
            {
                IDADC_Gateway gateway = DAFactory.Instance.CreateIDADC_Gateway(m_LogType);

                string query = @"SELECT TOP 1 * 
                          FROM DC_Gateway, DC_Settings, DC_Production
                          WHERE DC_Production.DCSettingsID = DC_Settings.ID
                          AND DC_Gateway.ID = DC_Settings.GatewayID
                          AND DC_Production.ID = @1";

                ReturnCodeGeneric<List<IDADC_Gateway>> gatewaysFound = ((IDAPrivateDC_Gateway)gateway).SelectFromDB(query, new object[] { _prodID });
                // ReturnCodeGeneric converts implicitly to bool. Only then is the first gateway's
                // LastCut copied out; otherwise res keeps the value it was constructed with.
                if (gatewaysFound)
                {
                    res.ReturnCode = ReturnCode.OK;
                    res.ReturnValue = gatewaysFound.ReturnValue[0].LastCut.Value;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return res;
        }

        public ReturnCodeGeneric<List<IDADCCutData>> GetNotif(IDADC_Take _take)
        {
            ReturnCodeGeneric<List<IDADCCutData>> res = new ReturnCodeGeneric<List<IDADCCutData>>(null);

            #region Query string definition

            string query = string.Empty;

            #endregion Query string definition

            #region Database
            IInfraRemoteDb remoteDB = null;
            SqlDataReader reader = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNotif", m_LogType);

                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // SourceByTakeID maps the notification's SourceIndex through DC_VideoAssigment
                    // with the same settings to a SourceID. It then finds that source's
                    // DC_SourceByTake row for this take (@4), and yields NULL when nothing
                    // matches.
                    query = @"SELECT DC_GatewayNotif.ID, DC_GatewayNotif.SourceIndex, DC_GatewayNotif.TimeCode, 
                            (SELECT DC_SourceByTake.ID FROM DC_SourceByTake, DC_VideoAssigment, DC_Production WHERE DC_Production.ID = @1
                            AND DC_Production.DCSettingsID = DC_VideoAssigment.DCSettingsID
                            AND DC_VideoAssigment.SourceID = DC_SourceByTake.SourceID
                            AND DC_VideoAssigment.[Index] = DC_GatewayNotif.SourceIndex
                            AND DC_SourceByTake.TakeID = @4) AS SourceByTakeID
                            FROM DC_GatewayNotif
                            WHERE (DC_GatewayNotif.ID >= ISNULL(
                              (SELECT TOP (1) ID
                                FROM DC_GatewayNotif 
                                WHERE (GatewayID IN (SELECT DC_Settings.GatewayID
                                                     FROM DC_Settings INNER JOIN DC_Production 
                                                     ON DC_Settings.ID = DC_Production.DCSettingsID
                                                      WHERE (DC_Production.ID = @1))) 
                                AND (TimeCode <= @2)
                                ORDER BY TimeCode DESC), DC_GatewayNotif.ID))
                            AND (TimeCode <= @3) 
                            AND (GatewayID IN (SELECT DC_Settings.GatewayID
                                              FROM DC_Settings INNER JOIN DC_Production 
                                              ON DC_Settings.ID = DC_Production.DCSettingsID
                                              WHERE (DC_Production.ID = @1) ))
                            ORDER BY TimeCode";

                    // Arguments map in order to @1..@4: production ID, TCIn, TCOut and take ID.
                    // The timecodes go through ToDB before being sent.
                    res.ReturnCode = remoteDB.Select(ref reader, query, _take.ProductionID.Value,
                                                     _take.TCIn.Value.ToDB(),
                                                     _take.TCOut.Value.ToDB(),
                                                     _take.ID.Value
                                                   );

                    if (res == ReturnCode.OK)
                    {
                        // The list is created only when the select succeeded, so on failure
                        // ReturnValue stays null rather than empty.
                        res.ReturnValue = new List<IDADCCutData>();
                        while (reader.Read())
                        {
                            // A null from the factory skips that row silently.
                            IDADCCutData cutData = DAFactory.Instance.CreateIDADCCutData("GetNotif");
                            if (cutData != null)
                            {
                                if (!reader.IsDBNull(0)) { cutData.ID.Value = reader.GetInt32(0); }
                                // SqlDataReader's typed getters do no conversion, so the column
                                // types must match GetInt32, GetByte and GetInt64 exactly.
                                if (!reader.IsDBNull(1)) { cutData.SourceIndex.Value = reader.GetByte(1); }
                                if (!reader.IsDBNull(2))
                                {
                                    cutData.TimeCode.Value = new TimeCode();
                                    // The value is read as a signed 64-bit integer and converted
                                    // to unsigned for FromDB. A negative value makes
                                    // Convert.ToUInt64 throw, which ends the read in the catch
                                    // below.
                                    cutData.TimeCode.Value.FromDB(Convert.ToUInt64(reader.GetInt64(2)));
                                }
                                // A NULL SourceByTakeID, meaning the source is not linked to this
                                // take, leaves the cut's SourceByTakeID untouched.
                                if (!reader.IsDBNull(3)) { cutData.SourceByTakeID = reader.GetInt32(3); }
                                res.ReturnValue.Add(cutData);
                            }
                        }
                    }

                    #region Finally stuff

                    if (reader != null)
                    {
                        // Nulling the reader here makes the same check in finally a no-op on the
                        // normal path.
                        reader.Close();
                        reader = null;
                    }

                    #endregion
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                #region Finally stuff

                // Cleanup has its own try so that a failing Close or Destroy is logged instead of
                // escaping from finally.
                try
                {
                    //close the DataReader
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    // clean up
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }

                #endregion
            }
            #endregion Database

            return res;
        }

        /// <summary>
        /// Copies the highest-indexed input of a gateway with Status 2 as a new row with Index + 1,
        /// keeping its Name and GatewayID. Example: inputs at indexes 0 to 3 produce a new input at
        /// index 4. TOP (1) runs across all such gateways together, so only one of them gains an
        /// input per call.
        /// </summary>
        public ReturnCode AddInputOnDummyGateway()
        {
            #region Query string definition

            string query = string.Empty;

            #endregion Query string definition

            #region Database

            IInfraRemoteDb remoteDB = null;

            #region Return value definition

            // NOT_OK is what a caller gets when the connection is not CONNECTED or an exception is
            // caught.
            ReturnCode returnCode = ReturnCode.NOT_OK;

            #endregion Return value definition

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("AddInputOnGateway", m_LogType);

                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    query = @"INSERT INTO DC_GatewayInput (Name, [Index], GatewayID)
                      SELECT TOP (1) Name, [Index] + 1 AS Expr1, GatewayID
                      FROM DC_GatewayInput AS DC_GatewayInput_1
                      WHERE (GatewayID IN
                       (SELECT ID
                         FROM DC_Gateway
                         WHERE (Status = 2)))
                      ORDER BY [Index] DESC";

                    // Execute the query
                    ReturnCodeGeneric<int> result = remoteDB.Insert(query);

                    // The generic result converts implicitly to a plain ReturnCode. This keeps the
                    // outcome of the first insert when the second branch is not taken.
                    returnCode = result;

                    // Manage case when we insert the first input to the dummy gateway
                    if (result && result.ReturnValue == -1)
                    {
                        query = @"INSERT INTO DC_GatewayInput (Name, [Index], GatewayID)
                        SELECT '' AS Expr1, 0 AS Expr2, ID
                        FROM DC_Gateway
                        WHERE (Status = 2)";

                        returnCode = remoteDB.Insert(query);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                #region Finally stuff

                try
                {
                    // clean up
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }

                #endregion
            }

            #endregion Database

            return returnCode;
        }

        /// <summary>
        /// Uses a strict less-than, so a notification whose TimeCode equals _timeCode is kept.
        /// </summary>
        public ReturnCode DeleteNotificationsBeforeTC(TimeCode _timeCode)
        {
            #region Query string definition

            string query = string.Empty;

            #endregion Query string definition

            #region Database

            IInfraRemoteDb remoteDB = null;

            #region Return value definition

            ReturnCode returnCode = ReturnCode.NOT_OK;

            #endregion Return value definition

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteNotifications", m_LogType);

                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The timecode is compared in its ToDB form, the same encoding GetNotif sends
                    // for TCIn and TCOut.
                    query = @"DELETE FROM DC_GatewayNotif WHERE TimeCode < @1";

                    // Execute the query
                    returnCode = remoteDB.Delete(query, _timeCode.ToDB());
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                #region Finally stuff

                try
                {
                    // clean up
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }

                #endregion
            }

            #endregion Database

            return returnCode;
        }

        /// <summary>
        /// Reverses AddInputOnDummyGateway by deleting the single highest-indexed input among
        /// gateways with Status 2. With no inputs left, nothing matches and no row is deleted.
        /// </summary>
        public ReturnCode DeleteInputOnDummyGateway()
        {
            #region Query string definition

            string query = string.Empty;

            #endregion Query string definition

            #region Database

            IInfraRemoteDb remoteDB = null;

            #region Return value definition

            ReturnCode returnCode = ReturnCode.NOT_OK;

            #endregion Return value definition

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteInputOnDummyGateway", m_LogType);

                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The TOP (1) subquery is wrapped in ID IN (...) so ORDER BY [Index] DESC can
                    // pick which one row the DELETE removes.
                    query = @"DELETE FROM DC_GatewayInput WHERE ID IN 
            (SELECT TOP (1) ID
            FROM DC_GatewayInput
            WHERE (GatewayID IN
              (SELECT ID
              FROM DC_Gateway
              WHERE (Status = 2)))
            ORDER BY [Index] DESC)";

                    // Execute the query
                    returnCode = remoteDB.Delete(query);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                #region Finally stuff

                try
                {
                    // clean up
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }

                #endregion
            }

            #endregion Database

            return returnCode;
        }

        #endregion // Calls to DB
    }
}
