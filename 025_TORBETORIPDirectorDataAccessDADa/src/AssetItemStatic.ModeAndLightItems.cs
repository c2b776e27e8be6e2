/*
 * Reads and updates rows of the AssetItem table: lookups of items filtered by asset, mode, type
 * and online state, and the links between an item and the items whose SourceAssetItemID points at
 * it. Most methods create their own connection through InfraFactoryDataAccess, run one query only
 * when its Status is CONNECTED, and destroy the connection in a finally block so it is released on
 * every path. Where a SqlDataReader is used, it is closed in the normal path and again in finally,
 * which covers a throw while reading. Exceptions inside each method's try are logged under
 * m_LogType and not rethrown, so callers learn of failure only through the ReturnCode or
 * ReturnCodeGeneric they receive. The only class state these methods read is m_LogType.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
    using System.Data.SqlTypes;
    using System.Collections.Generic;
    
    internal partial class AssetItemStatic : IDAAssetItemStatic
    {
        /// <summary>
        /// Select AssetItems for a Mode and Type.
        /// </summary>
        /// <param name="_mode">The asset item mode.</param>
        /// <param name="_assetID">The asset item asset\SGM identifier.</param>
        /// <param name="_type">The asset item type.</param>
        /// <param name="_setMode">Mode asset item filter is enabled.</param>
        /// <param name="_setType">Type asset item filter is enabled.</param>
        /// <returns>List of AssetItems the caller form the where selector.</returns>
        public ReturnCodeGeneric<Dictionary<int, List<IDAAssetItem>>> GetAssetItemsByModeTypeAssetID(CIPRemoteConstants.Mode _mode, List<int> _assetID, CIPRemoteConstants.AssetItemType _type, bool _setMode, bool _setType)
        {
          // The dictionary maps each asset ID to its items. It is created before any database work
          // so callers get a non-null map even when the connection fails or an exception is
          // caught. Its ReturnCode is set to OK only after all rows have been read.
          ReturnCodeGeneric<Dictionary<int, List<IDAAssetItem>>> returnValue = new ReturnCodeGeneric<Dictionary<int, List<IDAAssetItem>>>(new Dictionary<int, List<IDAAssetItem>>());

          string logMsg = string.Empty;

          IInfraRemoteDb myConn = null;

          // Set defaults.
          ReturnCode retVal = ReturnCode.NOT_OK;
          // Declared outside the try so the finally block can close it if reading throws.
          SqlDataReader rdr = null;
          
          try
          {
            // The method name is passed as the connection's label; the connection is destroyed in
            // finally whatever happens below.
            myConn = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemsByModeTypeAssetID", m_LogType);
            
            // When not connected, nothing else runs and the empty dictionary built above is
            // returned.
            if (myConn.Status == InfraEnumStatus.CONNECTED)
            {
              // Set the query.
              string sqlQuery = "Select ID,LsmSerialNum,Type,Online,Status,Mode,LsmID,AssetID,DisplayLsmKey,Name,Camera, ClipLouthID from AssetItem where AssetID IN (" + string.Join(",", _assetID) + ")";

              // Add an entry for each requested asset
              foreach (int assetID in _assetID)
              {
                // Pre-registering every requested ID means an asset with no matching items still
                // appears, with an empty list. The ContainsKey check adds duplicate IDs once:
                // _assetID = [4, 7, 4] gives keys 4 and 7.
                if(!returnValue.ReturnValue.ContainsKey(assetID))
                {
                  returnValue.ReturnValue.Add(assetID, new List<IDAAssetItem>());
                }
              }

              // Check if we are using Mode asset item filter.
              if (_setMode)
              {
                // The filter is appended as the enum's numeric byte value. With _assetID [4, 7]
                // and only _setMode true, the where clause reads AssetID IN (4,7) and Mode = n,
                // where n is (byte)_mode.
                sqlQuery += " and Mode = " + (byte)_mode;
              }

              // Check if we are using Type asset item filter.
              if (_setType)
              {
                // When _setType is false, no Type condition is added and items of every type pass.
                sqlQuery += " and Type = " + (byte)_type;
              }

              // Online is the only condition sent as a parameter. @1 is bound to the byte value of
              // OnlineStatus.Online in the Select call below, so offline items are never returned.
              sqlQuery += " and Online = @1";


              // The grouping loop further down appends rows in read order, so this sort leaves
              // each asset's list ordered by mode and then by type.
              sqlQuery += " ORDER BY Mode ASC, Type ASC";
              
              // Execute the query
              retVal = myConn.Select(ref rdr, sqlQuery, (byte)CIPRemoteConstants.OnlineStatus.Online);

              // Read the results
              {/*rdrPositionning*/
              // Rows are first gathered into one flat list and grouped by asset afterwards. If the
              // query did not return OK, the list stays empty and only the pre-registered keys
              // come back.
              List<IDAAssetItem> list = new List<IDAAssetItem>();
              {/*using*/
                IDAAssetItem assetItem;
                // When Select does not return OK, the reader is never read and ReturnCode is not
                // set to OK here.
                if (retVal == ReturnCode.OK)
                {
                  // Read the database values into the list
                  while (rdr.Read())
                  {
                    // A new data object is made for each row. Each field is assigned only when its
                    // column is not NULL, so a NULL column keeps the factory's default. The
                    // indexes follow the SELECT list, 0 for ID through 11 for ClipLouthID, so
                    // reordering the query means renumbering these reads.
                    assetItem = DAFactory.Instance.CreateIDAAssetItem("GetAssetItemsByModeTypeAssetID");

                    // set Values from database fields
                    if (!rdr.IsDBNull(0)) { assetItem.ID.Value = rdr.GetInt32(0); }
                    
                    if (!rdr.IsDBNull(1)) { assetItem.LsmSerialNum.Value = (uint)rdr.GetInt32(1); }
                    
                    // Type, Online, Status and Mode are read with GetByte, so these columns must
                    // be tinyint; the byte is cast straight to the enum.
                    if (!rdr.IsDBNull(2)) { assetItem.Type.Value = (CIPRemoteConstants.AssetItemType)(rdr.GetByte(2)); }
                    
                    if (!rdr.IsDBNull(3)) { assetItem.Online.Value = (CIPRemoteConstants.OnlineStatus)(rdr.GetByte(3)); }
                    
                    if (!rdr.IsDBNull(4)) { assetItem.Status.Value = (CIPRemoteConstants.SQLStatus)(rdr.GetByte(4)); }
                    
                    if (!rdr.IsDBNull(5)) { assetItem.Mode.Value = (CIPRemoteConstants.Mode)(rdr.GetByte(5)); }
                    
                    // GetInt16 requires LsmID to be a smallint column; another type makes the
                    // reader throw, and the catch below logs it.
                    if (!rdr.IsDBNull(6)) { assetItem.LsmID.Value = rdr.GetInt16(6); }
                    
                    if (!rdr.IsDBNull(7)) { assetItem.AssetID.Value = rdr.GetInt32(7); }
                    
                    if (!rdr.IsDBNull(8)) { assetItem.DisplayLsmKey.Value = rdr.GetString(8); }
                    
                    if (!rdr.IsDBNull(9)) { assetItem.Name.Value = rdr.GetString(9); }

                    // Camera keeps only the first character of the stored string, so "B" becomes
                    // 'B'.
                    if (!rdr.IsDBNull(10)) { assetItem.Camera.Value = rdr.GetString(10).ToCharArray()[0]; }

                    if (!rdr.IsDBNull(11)) { assetItem.ClipLouthID.Value = rdr.GetString(11); }
                    
                    list.Add(assetItem);
                  }
                  // This is reached only after the last row. A throw while reading skips it and
                  // also skips the grouping below, leaving only the pre-registered empty lists.
                  returnValue.ReturnCode = ReturnCode.OK;
                }
              
                //listing items in order assetID, mode and type
                foreach (var item in list)
                {
                  // A row whose AssetID was not pre-registered gets its own list. Each item is
                  // appended to the list of its AssetID in the order it was read.
                  if(!returnValue.ReturnValue.ContainsKey((int)item.AssetID))
                  {
                    returnValue.ReturnValue.Add(item.AssetID.Value, new List<IDAAssetItem>());
                  }          
                  returnValue.ReturnValue[(int)item.AssetID].Add(item);
                }

                //free the reader!!!
                if(rdr != null)
                {
                  // Nulled after closing so the finally block does not close it a second time.
                  rdr.Close();
                  rdr = null;
                }
              }/*using*/
              }/*rdrPositionning*/
            }
          }
          catch (Exception exc)
          {
            // The exception is logged and swallowed; the caller receives the dictionary as far as
            // it was filled.
            InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
          }
          finally
          {
            // The nested try means a failure while closing or destroying is only logged and does
            // not replace the value being returned.
            try
            {
              //free the reader
              if(rdr != null)
              {
                rdr.Close();
                rdr = null;
              }

              // Destroy the connection object.
              if (myConn != null)
              {
                InfraFactoryDataAccess.Instance.Destroy(myConn);
                myConn = null;
              }
            }
            catch (Exception exc)
            {
              InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
          }          
          return returnValue;
        }

        /// <summary>
        /// Gets the asset item ID by play mode.
        /// </summary>
        /// <param name="_lsmID">The lsm ID.</param>
        /// <param name="_assetID">The asset ID.</param>
        /// <param name="_plMode">The play mode.</param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> GetIDByPlMode(short _lsmID, int _assetID, CIPRemoteConstants.Mode _plMode)
        {
            string logMsg = string.Empty;
            string sqlQuery;
            IInfraRemoteDb myConn = null;
            ReturnCode retVal = ReturnCode.NOT_OK;
            object retValObj = null;
            // The result stays -1 with NOT_OK unless a positive ID is found.
            ReturnCodeGeneric<int> assetItemID = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);

            try
            {
                myConn = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByPlMode", m_LogType);

                if (myConn.Status == InfraEnumStatus.CONNECTED)
                {
                    // Set the query.
                    if (_lsmID == 0)
                    {
                        // In this branch only items with an LsmID of zero are matched.
                        sqlQuery = "Select ID from AssetItem where LsmID = 0 and AssetID = @1 and Mode = @2 and Type = @3 and Online = @4";
                    }
                    else
                    {
                        // For any non-zero _lsmID, the LsmID column is not filtered. The value of
                        // _lsmID never reaches the query; only whether it is zero matters.
                        sqlQuery = "Select ID from AssetItem where AssetID = @1 and Mode = @2 and Type = @3 and Online = @4";
                    }

                    // Get the asset item ID.
                    retVal = myConn.Scalar(ref retValObj, sqlQuery, _assetID, _plMode, (byte)CIPRemoteConstants.AssetItemType.Case, (byte)CIPRemoteConstants.OnlineStatus.Online);
                    
                    // The object from Scalar is accepted only when the call returned OK and it is
                    // a boxed int greater than zero. No row, NULL, a non-int type or an ID of 0
                    // all leave -1 and NOT_OK. The query has no ORDER BY, so if several items
                    // match, the database's row order picks the one returned.
                    if (retVal == ReturnCode.OK && retValObj != (object)DBNull.Value && retValObj != null && retValObj is int && (int)retValObj > 0)
                    {
                        assetItemID.ReturnValue = (int)retValObj;
                        assetItemID.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception exc)
            {
                // After an exception, the caller still receives -1 with NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    // Destroy the connection object.
                    if (myConn != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(myConn);
                        myConn = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }

            return assetItemID;
        }
        
        /// <summary>
        /// Gets the online XT mode asset items of an asset.
        /// </summary>
        /// <param name="_assetID">The asset ID.</param>
        /// <param name="_allowFile">Whether items of any type are allowed.</param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemsLoByAssetID(int _assetID, bool _allowFile)
        { 
            // NOT_OK with a null list is what comes back if building the filter or running the
            // select throws.
            ReturnCodeGeneric<List<IDAAssetItem>> assetItem = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, null);

            try
            {
                // The item created here holds the selection values and is also the object whose
                // SelectFromDB runs at the end. Type is assigned only when _allowFile is false.
                IDAAssetItem assetItemFilter = DAFactory.Instance.CreateIDAAssetItem("GetXTModeAssetItems");
                assetItemFilter.AssetID.Value = _assetID;
                assetItemFilter.Mode.Value = CIPRemoteConstants.Mode.XT;
                if (!_allowFile)
                {
                    assetItemFilter.Type.Value = CIPRemoteConstants.AssetItemType.Case;
                }
                assetItemFilter.Online.Value = CIPRemoteConstants.OnlineStatus.Online;

                IDAOrderBy<IDAAssetItem> order = DAFactory.Instance.CreateIDAOrderBy<IDAAssetItem>("GetAssetItemsByModeTypeAssetID");
                // The order-by entry is keyed on this same filter instance's Type field,
                // ascending.
                order.Add(assetItemFilter, assetItemFilter.Type, DAOrderType.ASC);
                // The select's code and list replace the NOT_OK default as they are.
                assetItem = assetItemFilter.SelectFromDB(false, order);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }

            return assetItem;
        }

        /// <summary>
        /// Sets Online and Status on every AssetItem row whose SourceAssetItemID equals
        /// _assetItemID, not on the row with that ID itself. The result is the Update call's code,
        /// NONE_DATABASE_CONNECTED when the connection is not established, or NOT_OK after an
        /// exception.
        /// </summary>
        public ReturnCode UpdateAssetItemLightStatus(int _assetItemID, CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.SQLStatus _status)
        {
            IInfraRemoteDb myConn = null;
            ReturnCode retVal = ReturnCode.NOT_OK;
            
            try
            {
                const string UPDATE_QUERY = @"UPDATE AssetItem SET Online=@1, Status=@2 WHERE SourceAssetItemID=@3";

                myConn = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateAssetItemLightStatus", m_LogType);

                if (myConn.Status == InfraEnumStatus.CONNECTED)
                {
                    // The arguments bind in order to @1, @2 and @3, with the two enums sent as
                    // byte values.
                    retVal = myConn.Update(UPDATE_QUERY, (byte)_online, (byte)_status, _assetItemID);
                }
                else
                {
                    retVal = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                retVal = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    // Destroy the connection object.
                    if (myConn != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(myConn);
                        myConn = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }
            
            return retVal;
        }

        /// <summary>
        /// Lists each AssetItem whose SourceAssetItemID is _assetItemID and whose Status is
        /// _status, with the item's ID and Guid and the ID and Guid of the Asset it belongs to
        /// through the join.
        /// </summary>
        public ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetIDGuid>> GetAssetItemIDLightFromAssetItemID(int _assetItemID, CIPRemoteConstants.SQLStatus _status)
        {
            string sqlQuery;
            IInfraRemoteDb myConn = null;
            // ReturnValue stays null unless the select succeeds. A successful select with no rows
            // gives an empty list, so callers can tell a failure from no matches.
            ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetIDGuid>> assetItem = new ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetIDGuid>>(null);
            SqlDataReader reader = null;
            
            try
            {
                myConn = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDLightFromAssetItemID", m_LogType);

                if (myConn.Status == InfraEnumStatus.CONNECTED)
                {
                    // Set the query.
                    sqlQuery = 
                        "SELECT AssetItem.ID, Asset.ID, AssetItem.Guid, Asset.Guid FROM AssetItem INNER JOIN Asset ON AssetItem.AssetID=Asset.ID WHERE AssetItem.SourceAssetItemID=@1 AND AssetItem.Status=@2";

                    // Execute the query.
                    assetItem.ReturnCode = myConn.Select(ref reader, sqlQuery, _assetItemID, (byte)_status);

                    // If the query succeeded.
                    if (assetItem)
                    {
                        // The implicit boolean conversion of the result object, tested just above,
                        // decides success; the list is created only in that case.
                        assetItem.ReturnValue = new List<IDAAssetItemIDGuidAssetIDGuid>();

                        while(reader.Read())
                        {
                            IDAAssetItemIDGuidAssetIDGuid item = FactoryPrivate.Instance.CreateIDAAssetItemIDGuidAssetIDGuid();

                            // Columns are read in SELECT order without NULL checks: item ID, asset
                            // ID, item Guid, asset Guid. A NULL makes the reader throw, the catch
                            // sets NOT_OK, and the partly filled list is still returned.
                            item.AssetItemID = reader.GetInt32(0);
                            item.AssetID = reader.GetInt32(1);
                            item.AssetItemGuid = reader.GetGuid(2);
                            item.AssetGuid = reader.GetGuid(3);

                            assetItem.ReturnValue.Add(item);
                        }
                    }
                    
                    // Closed early and nulled so the finally block skips it.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                // The code is forced to NOT_OK even though ReturnValue may already hold some rows.
                assetItem.ReturnCode = ReturnCode.NOT_OK;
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

                    // Destroy the connection object.
                    if (myConn != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(myConn);
                        myConn = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }
            
            return assetItem;
        }

        /// <summary>
        /// Reads the IsLight column of one item as three states, each with OK: true, false, or null
        /// when the column is NULL.
        /// </summary>
        public ReturnCodeGeneric<bool?> GetIsLightAssetItem(int _assetItemID)
        {
            // This object comes back unchanged when not connected, when the query fails, when no
            // row has this ID, or after an exception. An OK code is what tells a NULL flag apart
            // from a missing row.
            ReturnCodeGeneric<bool?> retVal = new ReturnCodeGeneric<bool?>(null);

            string sqlQuery = string.Empty;
            IInfraRemoteDb dabtabase = null;
            SqlDataReader reader = null;
            
            try
            {
                // Create connection object.
                dabtabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIsLightAssetItem", m_LogType);
                
                if (dabtabase.Status == InfraEnumStatus.CONNECTED)
                {
                    // Assemble query for IsLight retrieval
                    sqlQuery = "SELECT IsLight FROM AssetItem WHERE ID = @1";
                    
                    // Send query to get the IsLight flag
                    ReturnCode result = dabtabase.Select(ref reader, sqlQuery, _assetItemID);

                    // Read the IsLight flag of the asset item
                    if (result == ReturnCode.OK)
                    {
                        if (reader.Read() == true)
                        {
                            // GetSqlBoolean keeps a database NULL, where GetBoolean would throw,
                            // so the checks below can map true, false and NULL to separate
                            // results.
                            SqlBoolean ret = reader.GetSqlBoolean(0);

                            if(ret.IsTrue)
                            {
                                retVal = new ReturnCodeGeneric<bool?>(ReturnCode.OK, true);
                            }
                            else if(ret.IsFalse)
                            {
                                retVal = new ReturnCodeGeneric<bool?>(ReturnCode.OK, false);
                            }
                            else
                            {
                                retVal = new ReturnCodeGeneric<bool?>(ReturnCode.OK, null);
                            }
                        }
                    }

                    // Closed early and nulled so the finally block does not close it again.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
            }
            catch (Exception exc)
            {
                // Log exception.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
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

                    if (dabtabase != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dabtabase);
                        dabtabase = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Answers whether the asset that owns item _assetItemID has any Case item with IsLight =
        /// 1. a2 may be the same row as a1, so a light Case item counts for itself.
        /// </summary>
        public ReturnCodeGeneric<bool> GetIsThereALightItemInTheAsset(int _assetItemID)
        {
          // The value is false with NOT_OK unless the query runs; the NOT_OK code is replaced
          // below when the connection is missing.
          ReturnCodeGeneric<bool> retVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
         
          IInfraRemoteDb dataBase = null;

          try
          {
            // Create connection object.
            dataBase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCountAssetItem", m_LogType);
            
            if (dataBase.Status == InfraEnumStatus.CONNECTED)
            {
              // Assemble query looking for a light item in the same asset
              string sqlQuery = "select top 1 1 from assetitem a1, assetitem a2 where a1.id = @1 and a1.assetid=a2.assetid and a2.islight = 1 and a2.Type=@2";
              
              // Send query
              ReturnCodeGeneric<int?> results = dataBase.Scalar<int?>(sqlQuery, _assetItemID, CIPRemoteConstants.AssetItemType.Case);
              
              // top 1 1 yields the constant 1 when a match exists and no row otherwise, so
              // HasValue is the answer. For example, item 10 in asset 3, where asset 3 also holds
              // light Case item 12, gives 1 and so true.
              if (results)
              {
                retVal = new ReturnCodeGeneric<bool>(ReturnCode.OK, results.ReturnValue.HasValue);
              }
              else
              {
                // A failed scalar call is passed on to the caller together with the value false.
                retVal = new ReturnCodeGeneric<bool>(results, false);
              }
            }
            else
            {
              // Only the code changes here; the value stays false.
              retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
          }
          catch (Exception exc)
          {
            // The code is set before logging, so it is NOT_OK even if logging throws.
            retVal.ReturnCode = ReturnCode.NOT_OK;

            // Log exception.
            InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
          }
          finally
          {
            try
            {
              // Destroy the connection object.
              if (dataBase != null)
              {
                InfraFactoryDataAccess.Instance.Destroy(dataBase);
                dataBase = null;
              }
            }
            catch (Exception exc)
            {
              // Log exception.
              InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
          }

          return retVal;
        }

        /// <summary>
        /// Counts AssetItem rows whose SourceAssetItemID is _sourceAssetItemID. Count(0) counts
        /// every matching row, so no match gives 0, not NULL.
        /// </summary>
        public ReturnCodeGeneric<int?> GetCountAssetItem(int _sourceAssetItemID)
        {
            // Scalar's result replaces this default entirely. The default, with a null count, is
            // returned only when not connected or after an exception, with NONE_DATABASE_CONNECTED
            // or NOT_OK set.
            ReturnCodeGeneric<int?> retVal = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            IInfraRemoteDb dabtabase = null;

            try
            {
                // Create connection object.
                dabtabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCountAssetItem", m_LogType);

                if (dabtabase.Status == InfraEnumStatus.CONNECTED)
                {
                    // Assemble query for count retrieval
                    string sqlQuery = "SELECT Count(0) FROM AssetItem WHERE SourceAssetItemID=@1";

                    // Send query to get the count
                    retVal = dabtabase.Scalar<int?>(sqlQuery, _sourceAssetItemID);
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exc)
            {
                retVal.ReturnCode = ReturnCode.NOT_OK;

                // Log exception.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    // Destroy the connection object.
                    if (dabtabase != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dabtabase);
                        dabtabase = null;
                    }
                }
                catch (Exception exc)
                {
                    // Log exception.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }
            
            return retVal;
        }
       
        /// <summary>
        /// Reads the Mode column of the item whose ID is _AssetItemID, typed by Scalar as a
        /// nullable Mode. The failure codes follow GetCountAssetItem: NONE_DATABASE_CONNECTED when
        /// not connected, NOT_OK after an exception.
        /// </summary>
        public ReturnCodeGeneric<CIPRemoteConstants.Mode?> GetAssetItemMode(int _AssetItemID)
        {
            // Replaced wholesale by Scalar's result when connected.
            ReturnCodeGeneric<CIPRemoteConstants.Mode?> retVal = new ReturnCodeGeneric<CIPRemoteConstants.Mode?>(ReturnCode.NOT_OK, null);

            IInfraRemoteDb dabtabase = null;

            try
            {
                // Create connection object.
                dabtabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCountAssetItem", m_LogType);

                if (dabtabase.Status == InfraEnumStatus.CONNECTED)
                {
                    // Assemble query for Mode retrieval
                    string sqlQuery = "SELECT Mode FROM AssetItem WHERE ID=@1";

                    // Send query to get the mode
                    retVal = dabtabase.Scalar<CIPRemoteConstants.Mode?>(sqlQuery, _AssetItemID);
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exc)
            {
                retVal.ReturnCode = ReturnCode.NOT_OK;

                // Log exception.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    // Destroy the connection object.
                    if (dabtabase != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dabtabase);
                        dabtabase = null;
                    }
                }
                catch (Exception exc)
                {
                    // Log exception.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Loads the full row of the item that item _AssetItemID names in its SourceAssetItemID.
        /// For example, if item 42 has SourceAssetItemID 7, the row with ID 7 is returned.
        /// </summary>
        public ReturnCodeGeneric<IDAAssetItem> GetMasterAssetItemFromLightAssetItemID(int _AssetItemID)
        {
            string sqlQuery;
          ReturnCodeGeneric<IDAAssetItem> reurnValue = new ReturnCodeGeneric<IDAAssetItem>(null);

            IDAPrivateAssetItem daAssetItem = null;

            try
            {
                // A private data object runs the query instead of a raw connection, and it is that
                // object which finally passes to Destroy.
                daAssetItem = FactoryPrivate.Instance.CreateAssetItem();

                sqlQuery = "SELECT Master.* FROM AssetItem Master INNER JOIN AssetItem Light ON Master.ID=Light.SourceAssetItemID WHERE Light.ID=@1";

                // _AssetItemID is bound to @1 through the object array, and Master.* rows come
                // back as item objects.
                ReturnCodeGeneric<List<IDAAssetItem>> tmpReturnValue = daAssetItem.SelectFromDB(sqlQuery, new object[] { _AssetItemID }, false);

                // The select's code is copied even when no row matched. An OK code with a null
                // ReturnValue therefore means the item has no source row or does not exist.
                reurnValue.ReturnCode = tmpReturnValue.ReturnCode;
                
                if(tmpReturnValue.ReturnValue != null && tmpReturnValue.ReturnValue.Count > 0)
                {
                    // Only the first row is kept.
                    reurnValue.ReturnValue = tmpReturnValue.ReturnValue[0];
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                
                reurnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    // Destroy the data object.
                    if (daAssetItem != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(daAssetItem);
                        daAssetItem = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }
            
            return reurnValue;
        }

        /// <summary>
        /// Uses the same self-join as GetMasterAssetItemFromLightAssetItemID but fetches only
        /// Master.ID through Scalar, without building an item object.
        /// </summary>
        public ReturnCodeGeneric<int?> GetMasterAssetItemIDFromLightAssetItemID(int _AssetItemID)
        {
          IInfraRemoteDb dataBase = null;
          // Unlike the count and mode lookups, a missing connection gets no separate code; this
          // initial object comes back with a null ID.
          ReturnCodeGeneric<int?> reurnValue = new ReturnCodeGeneric<int?>(null);
            try
            {
                // Create connection object.
                dataBase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidsByGangGuid", m_LogType);

                if (dataBase.Status == InfraEnumStatus.CONNECTED)
                {
                    // Assemble query for master ID retrieval
                    string sqlQuery = "SELECT Master.ID FROM AssetItem Master INNER JOIN AssetItem Light ON Master.ID=Light.SourceAssetItemID WHERE Light.ID=@1";

                    // Send query to get the master ID
                    reurnValue = dataBase.Scalar<int?>(sqlQuery, _AssetItemID);
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);

                // Set after logging, so the caller sees NOT_OK with whatever value the object
                // held.
                reurnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    // Destroy the connection object.
                    if (dataBase != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dataBase);
                        dataBase = null;
                    }
                }
                catch (Exception exc)
                {
                    // Log exception.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }

            return reurnValue;
        }
    }
}
