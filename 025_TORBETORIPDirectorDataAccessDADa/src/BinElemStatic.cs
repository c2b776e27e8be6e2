/*
 * Reads and changes the BinElem table, whose rows tie a bin to an element id of a given element
 * type. Every method takes an IInfraRemoteDb, either from InfraFactoryDataAccess or from a
 * caller's transaction, checks that it is CONNECTED, and runs one query or one batch. The outcome
 * goes into a ReturnCodeGeneric whose ReturnCode is OK, NOT_OK or NONE_DATABASE_CONNECTED.
 * Exceptions are logged under m_LogType and reported as NOT_OK instead of being thrown. Methods
 * that take lists of ids join the integers into an IN clause, and they answer a null or empty list
 * with NOT_OK before any connection is opened.
 */
using System;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  
  /// <summary>
  /// Each method opens and releases its own connection within the call, so the instance keeps no
  /// state between calls except the log category.
  /// </summary>
  internal class BinElemStatic : IDABinElemStatic
  {

    #region Membres
    // Logtype for log file
    protected string m_LogType = "DADataObject";
    #endregion

    #region IDABinElemStatic
    /****************************************
     * GetBins 
     **************************************/
    /// <summary>
    /// Get Bins of a Asset
    /// </summary>
    /// <param name="_elemId">Elem Id</param>
    /// <param name="_type">Elem Type</param>
    /// <returns>Returns and the Id of all Bins in a List ReturnValue.</returns>
    public ReturnCodeGeneric<System.Collections.Generic.List<int>> GetBinIDs(int _elemId, CIPRemoteConstants.BinElemType _type)
    {


      string query = string.Empty;
      System.Collections.Generic.List<int> array;

      // Starts as NOT_OK with a null list. The list is assigned only after every row has been
      // read, so an exception during reading leaves ReturnValue null. An OK result with no
      // matching rows gives an empty list, not null.
      ReturnCodeGeneric<System.Collections.Generic.List<int>> returnObject = new ReturnCodeGeneric<System.Collections.Generic.List<int>>(ReturnCode.NOT_OK, null);
      Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDB = null;
      SqlDataReader reader = null;
      try
      {
        // we use remotedb to read into database 
        remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetBinIDs", m_LogType);

        // check if database is connected
        if (remoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {
          // Note : use BinElem and not BinJoin for performance purpose
          query = "SELECT BinID FROM binelem WHERE ElemID=@1 AND ElemType=@2 ORDER BY CreationOrder, UserOrder";

          // The trailing arguments go with @1 and @2 in the order they are written. The type is
          // cast to byte before it is passed. Rows come back ordered by CreationOrder and then
          // UserOrder, and the list keeps that order.
          returnObject.ReturnCode = remoteDB.Select(out reader, query, _elemId, (byte)_type);

          if (returnObject.ReturnCode == ReturnCode.OK)
          {

            array = new System.Collections.Generic.List<int>();
            // we read into Bins Returned for remote database
            while (reader.Read())
            {

              // NULL BinIDs are skipped, so the list can be shorter than the row count. For
              // example, rows 7, NULL and 9 give [7, 9].
              if (!reader.IsDBNull(0))
              {
                array.Add(reader.GetInt32(0));
                continue;
              }
            }

            returnObject.ReturnValue = array;
          }

          // Closes the reader as soon as reading ends. Setting it to null keeps the finally block
          // from closing it a second time.
          if (reader != null)
          {
            reader.Close();
            reader = null;
          }
        }
        else
        {
          // Even when the database is not connected, the connection object exists and is still
          // destroyed in finally.
          returnObject.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        // Any exception from Select or Read resets the code to NOT_OK, even if Select had reported
        // OK.
        returnObject.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally 
      { 
        // Cleanup has its own try, so a failure while closing or destroying is only logged and
        // never replaces the result already set.
        try
        {
          // clean
          if (reader != null)
          {
            reader.Close();
            reader = null;
          }
          if (remoteDB != null)
          {
            // The connection goes back to the same factory that created it at the start of the
            // method.
            InfraFactoryDataAccess.Instance.Destroy(remoteDB);
            remoteDB = null;
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return returnObject;
    }

    /// <summary>
    /// Multi-element form of GetBinIDs. It has no ORDER BY and no DISTINCT, so a bin holding
    /// several of the listed elements appears once per element. For example, elements 3 and 4 both
    /// in bin 10 give [10, 10].
    /// </summary>
    public ReturnCodeGeneric<System.Collections.Generic.List<int>> GetBinIDs(System.Collections.Generic.List<int> _elemId, CIPRemoteConstants.BinElemType _type)
    {
      string query = string.Empty;

      ReturnCodeGeneric<System.Collections.Generic.List<int>> returnObject = new ReturnCodeGeneric<System.Collections.Generic.List<int>>(ReturnCode.NOT_OK, null);
      Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDB = null;
      SqlDataReader reader = null;
      try
      {
        // A null or empty list is rejected before a connection is made. An empty list would
        // otherwise produce the text "IN ()".
        if (_elemId != null && _elemId.Count > 0)
        {

          // we use remotedb to read into database 
          remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetBinIDs", m_LogType);

          // check if database is connected
          if (remoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
          {

            // Note : use BinElem and not BinJoin for performance purpose
            query = "SELECT BinID FROM BinElem WHERE ElemType = @1 AND ElemID IN (" + string.Join(",", _elemId) + ")";

            // Only the type is bound as a parameter (@1). The ids are written into the query text,
            // so [3, 4, 5] becomes "ElemID IN (3,4,5)".
            returnObject.ReturnCode = remoteDB.Select(out reader, query, (byte)_type);

            if (returnObject.ReturnCode == ReturnCode.OK)
            {

              // The list is attached to the result before reading starts. An exception in the
              // middle of the loop therefore leaves the rows read so far in ReturnValue, under a
              // NOT_OK code.
              returnObject.ReturnValue = new System.Collections.Generic.List<int>();
              // we read into Bins Returned for remote database
              while (reader.Read())
              {

                if (!reader.IsDBNull(0))
                {
                  returnObject.ReturnValue.Add(reader.GetInt32(0));
                  continue;
                }
              }
            }

            if (reader != null)
            {
              reader.Close();
              reader = null;
            }
          }
          else
          {
            returnObject.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
        else
        {
          // An empty input gets the same NOT_OK code as a database failure, so the caller cannot
          // tell the two apart from the code.
          returnObject.ReturnCode = ReturnCode.NOT_OK;
        }
      }
      catch (Exception ex)
      {
        returnObject.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          // clean
          if (reader != null)
          {
            reader.Close();
            reader = null;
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

      return returnObject;        
    }

		/// <summary>
		/// Get a list of BinID and AssetID for all Asset Items that need post processing 
		/// </summary>
		/// <returns></returns>
		public ReturnCodeGeneric<System.Collections.Generic.List<IDABinIDAssetID>> GetBinElemDelayedPostProcess()
		{
			string query = string.Empty;

			// Returns pairs of (BinID, AssetID) for asset elements whose post-processing is
			// DELAYED.
			ReturnCodeGeneric<System.Collections.Generic.List<IDABinIDAssetID>> returnObject = new ReturnCodeGeneric<System.Collections.Generic.List<IDABinIDAssetID>>(ReturnCode.NOT_OK, null);
			Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDB = null;
			SqlDataReader reader = null;
			try
			{
				// we use remotedb to read into database 
				remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetBinIDs", m_LogType);

				// check if database is connected
				if (remoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{

					// Joins AssetItem to BinElem where AssetID equals ElemId and the element type
					// is ASSET. Assets whose status is OFFLINE or IMPOSSIBLE are left out.
					// DISTINCT collapses rows that repeat the same bin and asset pair.
					query = "SELECT DISTINCT BinElem.BinID, AssetItem.AssetID FROM AssetItem, BinElem " +
									" WHERE AssetItem.AssetID = BinElem.ElemId " +
									" AND BinElem.ElemType = @1 " +
									" AND Status != @2 " +
									" AND Status != @3 " +
									" AND PostProcessStatus = @4";

					// The four byte-cast constants bind to @1 through @4 in order: element type,
					// the two excluded statuses, and the DELAYED post-process status.
					returnObject.ReturnCode = remoteDB.Select(out reader, query, (byte)CIPRemoteConstants.BinElemType.ASSET, (byte)CIPRemoteConstants.BinAssetStatus.OFFLINE, (byte)CIPRemoteConstants.BinAssetStatus.IMPOSSIBLE, (byte)CIPRemoteConstants.PostProcessStatus.DELAYED);

					

					if (returnObject.ReturnCode == ReturnCode.OK)
					{
						// The list exists before the loop, so a failure during reading leaves the
						// pairs read so far in ReturnValue, with the code set to NOT_OK.
						returnObject.ReturnValue = new System.Collections.Generic.List<IDABinIDAssetID>();

            IDABinIDAssetID assetID;

						// we read into Bins Returned for remote database
						while (reader.Read())
						{

							// Column 0 is the BinID and column 1 the AssetID. Neither column is
							// checked with IsDBNull, so a NULL in either makes GetInt32 throw, and
							// the catch turns that into NOT_OK.
							assetID = FactoryPrivate.Instance.CreateIDABinIDAssetID(reader.GetInt32(0), reader.GetInt32(1));
							returnObject.ReturnValue.Add(assetID);
							
						}
					}

					if (reader != null)
					{
						reader.Close();
						reader = null;
					}
				}
				else
				{
					returnObject.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception ex)
			{
        // Resets the code even if Select had already set it to OK.
        returnObject.ReturnCode = ReturnCode.NOT_OK;
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					// clean
					if (reader != null)
					{
						reader.Close();
						reader = null;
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

			return returnObject;
		}

		/// <summary>
		/// Get a list of BinID and TimelineID for all Transpose that need post processing 
		/// </summary>
		/// <returns></returns>
		public ReturnCodeGeneric<System.Collections.Generic.List<IDABinIDAssetID>> GetBinElemTimelineDelayedPostProcess()
		{
			string query = string.Empty;

			// Same shape as GetBinElemDelayedPostProcess, but for timeline elements. The pair type
			// is reused, and its second value holds a Timeline.ID.
			ReturnCodeGeneric<System.Collections.Generic.List<IDABinIDAssetID>> returnObject = new ReturnCodeGeneric<System.Collections.Generic.List<IDABinIDAssetID>>(ReturnCode.NOT_OK, null);
			Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDB = null;
			SqlDataReader reader = null;
			try
			{
				// we use remotedb to read into database 
				remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetBinIDs", m_LogType);

				// check if database is connected
				if (remoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{

					// Joins Timeline to BinElem on the timeline ID, for elements of type
					// DYN_VIDEOLIST. Unlike the asset query, there is no status filter, only the
					// DELAYED post-process check.
					query = "SELECT DISTINCT BinElem.BinID, Timeline.ID FROM Timeline, BinElem " +
									" WHERE Timeline.ID = BinElem.ElemId " +
									" AND BinElem.ElemType = @1 " +
									" AND PostProcessStatus = @2";

					// Binds @1 to the DYN_VIDEOLIST type and @2 to DELAYED, both cast to byte.
					returnObject.ReturnCode = remoteDB.Select(out reader, query, (byte)CIPRemoteConstants.BinElemType.DYN_VIDEOLIST, (byte)CIPRemoteConstants.PostProcessStatus.DELAYED);

					if (returnObject.ReturnCode == ReturnCode.OK)
					{
						returnObject.ReturnValue = new System.Collections.Generic.List<IDABinIDAssetID>();

						IDABinIDAssetID assetID;

						// we read into Bins Returned for remote database
						while (reader.Read())
						{

							// Column 0 is the BinID and column 1 the timeline id. A NULL in either
							// column throws here and ends as NOT_OK.
							assetID = FactoryPrivate.Instance.CreateIDABinIDAssetID(reader.GetInt32(0), reader.GetInt32(1));
							returnObject.ReturnValue.Add(assetID);

						}
					}

					if (reader != null)
					{
						reader.Close();
						reader = null;
					}
				}
				else
				{
					returnObject.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception ex)
			{
				returnObject.ReturnCode = ReturnCode.NOT_OK;
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					// clean
					if (reader != null)
					{
						reader.Close();
						reader = null;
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

			return returnObject;
		}

		/// <summary>
		/// Get a list of BinID and IPD Plabased Item for all IPD Based Item that need post processing 
		/// </summary>
		/// <returns></returns>
		public ReturnCodeGeneric<System.Collections.Generic.List<IDABinIDAssetID>> GetBinElemPlaylistDelayedPostProcess()
		{
			string query = string.Empty;

			// Same shape as the other delayed queries, with the second value of each pair holding
			// an IpdBasedPlaylistItem ID.
			ReturnCodeGeneric<System.Collections.Generic.List<IDABinIDAssetID>> returnObject = new ReturnCodeGeneric<System.Collections.Generic.List<IDABinIDAssetID>>(ReturnCode.NOT_OK, null);
			Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDB = null;
			SqlDataReader reader = null;
			try
			{
				// we use remotedb to read into database 
				remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetBinIDs", m_LogType);

				// check if database is connected
				if (remoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
				{

					// Joins IpdBasedPlaylistItem to BinElem on the item ID, limited to
					// IPD_BASED_PLAYLIST elements with a DELAYED post-process status. DISTINCT
					// removes duplicate pairs.
					query = "SELECT DISTINCT BinElem.BinID, IpdBasedPlaylistItem.ID FROM IpdBasedPlaylistItem, BinElem " +
									" WHERE IpdBasedPlaylistItem.ID = BinElem.ElemId " +
									" AND BinElem.ElemType = @1 " +
									" AND BinElem.PostProcessStatus = @2";

					// Binds @1 to the playlist element type and @2 to DELAYED, both cast to byte.
					returnObject.ReturnCode = remoteDB.Select(out reader, query, (byte)CIPRemoteConstants.BinElemType.IPD_BASED_PLAYLIST, (byte)CIPRemoteConstants.PostProcessStatus.DELAYED);

					if (returnObject.ReturnCode == ReturnCode.OK)
					{
						returnObject.ReturnValue = new System.Collections.Generic.List<IDABinIDAssetID>();

						IDABinIDAssetID assetID;

						// we read into Bins Returned for remote database
						while (reader.Read())
						{

							// Pairs the BinID (column 0) with the playlist item id (column 1).
							assetID = FactoryPrivate.Instance.CreateIDABinIDAssetID(reader.GetInt32(0), reader.GetInt32(1));
							returnObject.ReturnValue.Add(assetID);

						}
					}

					if (reader != null)
					{
						reader.Close();
						reader = null;
					}
				}
				else
				{
					returnObject.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
				}
			}
			catch (Exception ex)
			{
				returnObject.ReturnCode = ReturnCode.NOT_OK;
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try
				{
					// clean
					if (reader != null)
					{
						reader.Close();
						reader = null;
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

			return returnObject;
		}
    #endregion

    #region UpdatePostProcessStatus
    /// <summary>
    /// Update postprocess status for a list of Asset/timeline/playlists
    /// </summary>
    /// <param name="_binID"></param>
    /// <param name="_binElemID"></param>
    /// <param name="_status"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<int> UpdatePostProcessStatus(int _binID, System.Collections.Generic.List<int> _binElemID, CIPRemoteConstants.PostProcessStatus _status)
    {
      string query = string.Empty;

      Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDB = null;

      // ReturnValue starts at 0. On a connected database it is replaced by whatever Delete
      // returns.
      ReturnCodeGeneric<int> returnObject = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      try
      {
        // we use remotedb to read into database 
        if (_binElemID != null && _binElemID.Count > 0)
        {

          // The connection is created only after the list check passes, so an empty list never
          // opens one.
          remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdatePostProcessStatus", m_LogType);

          // check if database is connected
          if (remoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
          {


            // Sets the status on every listed element of one bin, whatever its type. For example,
            // bin 5 with ids [1, 2] becomes a single UPDATE ending in "ElemID IN (1,2)".
            query = "UPDATE BinElem SET PostProcessStatus = @1 WHERE BinID = @2 " +
              " AND ElemID IN (" + string.Join(",", _binElemID) + ")";

            // The UPDATE runs through remoteDB.Delete with @1 as the status and @2 as the bin. Its
            // result replaces the whole returnObject, so both the code and the value come from
            // that call.
            returnObject = remoteDB.Delete(query, _status, _binID);

            

          }
          else
          {
            returnObject.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
        else  // List is empty - don't do anything
        {
          // An empty list gives NOT_OK without touching the database.
          returnObject.ReturnCode = ReturnCode.NOT_OK;
        }
      }
      catch (Exception ex)
      {
        returnObject.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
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
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return returnObject;
    }

    /// <summary>
    /// Update postprocess status for a list of Asset/timeline/playlist of a given type
    /// </summary>
    /// <param name="_binID"></param>
    /// <param name="_binElemID"></param>
    /// <param name="_status"></param>
    /// <param name="_binElemType"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<int> UpdateElemTypePostProcessStatus(int _binID, System.Collections.Generic.List<int> _binElemID, CIPRemoteConstants.PostProcessStatus _status, CIPRemoteConstants.BinElemType _binElemType)
    {
      string query = string.Empty;

      Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDB = null;

      // ReturnValue starts at 0 and is replaced by the result of Delete when the statement runs.
      ReturnCodeGeneric<int> returnObject = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      try
      {
        // we use remotedb to read into database 
        if (_binElemID != null && _binElemID.Count > 0)
        {

          remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdatePostProcessStatus", m_LogType);

          // check if database is connected
          if (remoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
          {


            // Adds an ElemType condition, so only rows of the given type change. If asset 12 and
            // timeline 12 are both in bin 5, passing the ASSET type updates only the asset row.
            query = "UPDATE BinElem SET PostProcessStatus = @1 WHERE BinID = @2 AND BinElem.ElemType = @3 " +
              " AND ElemID IN (" + string.Join(",", _binElemID) + ")";

            // The status, bin and element type bind to @1, @2 and @3 in that order. The statement
            // runs through Delete, whose result becomes the return value.
            returnObject = remoteDB.Delete(query, _status, _binID, _binElemType);



          }
          else
          {
            returnObject.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
        else  // List is empty - don't do anything
        {
          // An empty list gives NOT_OK without touching the database.
          returnObject.ReturnCode = ReturnCode.NOT_OK;
        }
      }
      catch (Exception ex)
      {
        returnObject.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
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
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return returnObject;
    }
    #endregion

    /***********************************
     * DeleteBinElems
     ***********************************/
    /// <summary>
    /// Delete Elems in BinElem
    /// </summary>
    /// <param name="_transaction">DB Transaction</param>
    /// <param name="_binID">Bin ID</param>
    /// <returns>ReturnValue unused</returns>
    public ReturnCodeGeneric<int> DeleteBinElems(IDADBTransaction _transaction, System.Collections.Generic.List<int> _binID)
    {
      Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDB = null;
      SqlDataReader reader = null;
      // ReturnValue stays 0 unless Delete supplies a result.
      ReturnCodeGeneric<int> returnObject = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      try
      {
        // A null or empty bin list is rejected before the transaction is used.
        if (_binID != null && _binID.Count > 0)
        {

          // Uses the connection held by the caller's transaction instead of opening a new one. If
          // _transaction is not a PrivateDBTransaction, the cast throws and the catch reports
          // NOT_OK.
          remoteDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;

          // check if database is connected
          if (remoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
          {

            // Removes every BinElem row of the listed bins, whatever the element type. For
            // example, [4, 9] gives "BinID IN (4,9)".
            string query = "DELETE FROM BinElem WHERE BinID IN (" + string.Join(",", _binID) + ")";
            // The statement has no parameters, and Delete's result becomes the return value.
            returnObject = remoteDB.Delete(query);

          }
          else
          {
            returnObject.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
        else  // List is empty - don't do anything
        {
          // An empty list leaves the transaction unused and returns NOT_OK.
          returnObject.ReturnCode = ReturnCode.NOT_OK;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        returnObject.ReturnCode = ReturnCode.NOT_OK;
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
          // The connection taken from the transaction stays with it.
          if (remoteDB != null && remoteDB != ((PrivateDBTransaction)_transaction).IPRemoteDB)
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


      return returnObject;
    }

    /***********************************
     * DeleteBinElems
     ***********************************/
    /// <summary>
    /// Delete Bin To BinElem
    /// </summary>
    /// <param name="_elemId">Elem Id</param>
    /// <param name="_type">Element Type</param>
    /// <returns>ReturnValue unused</returns>
    public ReturnCodeGeneric<int> DeleteBinElems(System.Collections.Generic.List<int> _elemId, CIPRemoteConstants.BinElemType _type)
    {
      string query;
      SqlDataReader reader = null;
      Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDB = null;

      // ReturnValue stays 0 unless Delete supplies a result.
      ReturnCodeGeneric<int> returnObject = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      try
      {
        if (_elemId != null && _elemId.Count > 0)
        {
          // we use remotedb to read into database 
          remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteBinElems", m_LogType);

          // check if database is connected
          if (remoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
          {
            // Deletes the rows linking the listed elements of one type to any bin. For example,
            // type ASSET with [3, 8] removes those two assets from every bin that holds them.
            query = "DELETE FROM BinElem WHERE ElemType = @1 AND ElemID IN (" + string.Join(",", _elemId) + ")";

            // The type, cast to byte, binds to @1. The ids are already part of the query text.
            returnObject = remoteDB.Delete(query, (byte)_type);
          }
          else
          {
            returnObject.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
        else  // List is empty - don't do anything
        {
          // An empty list opens no connection and returns NOT_OK.
          returnObject.ReturnCode = ReturnCode.NOT_OK;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        returnObject.ReturnCode = ReturnCode.NOT_OK;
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


      return returnObject;
    }

    /***********************************
     * GetBinElemsBinElemType
     ***********************************/
    /// <summary>
    /// Get Bin for an Asset
    /// </summary>
    /// <param name="_elemID"></param>
    /// <param name="_type"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<System.Collections.Generic.List<int>> GetBinIDsFromBinElemsAndType(int _elemID, CIPRemoteConstants.BinElemType _type)
    {
      string query;

      // Starts as NOT_OK with a null list. The list is created only after Select reports OK.
      ReturnCodeGeneric<System.Collections.Generic.List<int>> returnObject = new ReturnCodeGeneric<System.Collections.Generic.List<int>>(ReturnCode.NOT_OK, null);
      Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDB = null;
      SqlDataReader reader = null;
      try
      {
        // we use remotedb to read into database 
        remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetBinIDsFromBinElemsAndType", m_LogType);

        // check if database is connected
        if (remoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {

          // Note : use BinElem and not BinJoin for performance purpose
          // Note : DISTINCT useful for bin of group type 
          query = "SELECT Distinct BinID FROM BinElem WHERE ElemType = @1 AND ElemID = @2";

          // The arguments go in the order the query uses them: the type for @1 (ElemType) and
          // _elemID for @2 (ElemID).
          returnObject.ReturnCode = remoteDB.Select(out reader, query, (byte)_type, _elemID);

          if (returnObject.ReturnCode == ReturnCode.OK)
          {

            returnObject.ReturnValue = new System.Collections.Generic.List<int>();
            // we read into Bins Returned for remote database
            while (reader.Read())
            {

              // NULL BinIDs are skipped, and DISTINCT keeps each bin once.
              if (!reader.IsDBNull(0))
              {
                returnObject.ReturnValue.Add(reader.GetInt32(0));
                continue;
              }
            }
          }

          if (reader != null)
          {
            reader.Close();
            reader = null;
          }
        }
        else
        {
          returnObject.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        returnObject.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          // clean
          if (reader != null)
          {
            reader.Close();
            reader = null;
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

      return returnObject;
    }


    /***********************************
     * GetBinElemsBinElemType
     ***********************************/
    /// <summary>
    /// Get the Elem IDs of a given type in a Bin
    /// </summary>
    /// <param name="_elemID"></param>
    /// <param name="_type"></param>
    /// <param name="_userManager"></param>
    /// <param name="_ordered"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<System.Collections.Generic.List<int>> GetBinElemIDsFromBinElemsAndType(int _elemID, CIPRemoteConstants.BinElemType _type, IDAUserManager _userManager, bool _ordered)
    {
      string query;

      // Starts as NOT_OK with a null list. It is filled with the ElemIDs found in one bin for one
      // type.
      ReturnCodeGeneric<System.Collections.Generic.List<int>> returnObject = new ReturnCodeGeneric<System.Collections.Generic.List<int>>(ReturnCode.NOT_OK, null);
      Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDB = null;
      SqlDataReader reader = null;
      try
      {
        // we use remotedb to read into database 
        remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetBinElemIDsFromBinElemsAndType", m_LogType);

        // check if database is connected
        if (remoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {

          // Note : use BinElem and not BinJoin for performance purpose
          query = "SELECT BinElem.ElemID FROM BinElem WHERE BinID = @1 AND ElemType = @2 ";

          // The user manager's BinClipPlaylistClause is added to the query unchanged after AND, so
          // it must be a valid condition on the tables in this query.
          if (_userManager != null)
          {
            query = query + " AND " + _userManager.BinClipPlaylistClause;
          }
          // ORDER BY is added after the optional clause so that it stays at the end of the
          // statement. Without _ordered, no order is requested.
          if (_ordered)
          {
            query += " ORDER BY UserOrder ";
          }

          // _elemID binds to @1, which the query compares with BinID, and the byte-cast type binds
          // to @2.
          returnObject.ReturnCode = remoteDB.Select(out reader, query, _elemID, (byte)_type);

          if (returnObject.ReturnCode == ReturnCode.OK)
          {

            returnObject.ReturnValue = new System.Collections.Generic.List<int>();
            // we read into Bins Returned for remote database
            while (reader.Read())
            {

              // NULL ElemIDs are skipped, so they are not counted in the result.
              if (!reader.IsDBNull(0))
              {
                returnObject.ReturnValue.Add(reader.GetInt32(0));
                continue;
              }
            }
          }

          if (reader != null)
          {
            reader.Close();
            reader = null;
          }
        }
        else
        {
          returnObject.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        returnObject.ReturnCode = ReturnCode.NOT_OK;
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      finally
      {
        try
        {
          // clean
          if (reader != null)
          {
            reader.Close();
            reader = null;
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

      return returnObject;
    }

    /// <summary>
    /// Sets UserOrder for the given elements of one bin to consecutive values starting at
    /// _newPosition, all in a single batch. Elements of the bin that are not listed keep their
    /// UserOrder.
    /// </summary>
    public ReturnCodeGeneric<int> MoveBinElems(int _binID, int[] _binElemIDs, int _newPosition, CIPRemoteConstants.BinElemType _type)
    {
      // Starts as NOT_OK with 0. Both are replaced by the result of the batch when it runs.
      ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

      // we use remotedb to read into database 
      Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDB = null;

      System.Text.StringBuilder temp;

      try
      {
        // A null or empty array opens no connection and returns NOT_OK.
        if (_binElemIDs != null && _binElemIDs.Length > 0)
        {


          // we use remotedb to read into database 
          remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Insert", m_LogType);

          // check if database is connected
          if (remoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
          {

            temp = new System.Text.StringBuilder();

            // we prepare query to update BinElemOrder
            for (int i = 0; i < _binElemIDs.Length; i++)
            {

              // Each element gets its own UPDATE, with the position and id written into the text
              // and the bin and type left as @1 and @2. For example, _newPosition 4 and ids [20,
              // 21, 22] set UserOrder 4, 5 and 6 respectively.
              temp.AppendFormat("UPDATE BinElem SET UserOrder={0} WHERE BinID=@1 AND ElemType=@2 AND ElemID={1};", _newPosition + i, _binElemIDs[i]);
            }

            // The whole batch runs through one Delete call, with _binID bound to @1 and _type to
            // @2.
            returnValue = remoteDB.Delete(temp.ToString(), _binID, _type);
          }
          else
          {
            returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
          }
        }
        else  // List is empty - don't do anything
        {
          returnValue.ReturnCode = ReturnCode.NOT_OK;
        }

      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        returnValue.ReturnCode = ReturnCode.NOT_OK;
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
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }

      return returnValue;
    }

    /// <summary>
    /// Get the max AudioType for a bin
    /// </summary>
    /// <param name="_binID"></param>
    /// <returns></returns>
    public ReturnCodeGeneric<DACodecManager.DAIpDirectorAudioType> GetBinElemMaxAudioType(int _binID)
    {
      // Defaults to NOT_DEFINED, which is also what comes back when no matching value is found.
      ReturnCodeGeneric<DACodecManager.DAIpDirectorAudioType> returnValue = new ReturnCodeGeneric<DACodecManager.DAIpDirectorAudioType>(ReturnCode.NOT_OK, DACodecManager.DAIpDirectorAudioType.NOT_DEFINED);

      string query;

      // we use remotedb to read into database 
      Infrastructure.InfraRemoteDB.IInfraRemoteDb remoteDB = null;

      // Holds the raw scalar, which can be null, DBNull or a boxed value.
      Object maxAudioType = null;

      try
      {


        // we use remotedb to read into database 
        remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Insert", m_LogType);

        // check if database is connected
        if (remoteDB.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
        {

          // Note : use BinElem and not BinJoin for performance purpose
          query = "SELECT Max(AudioType) FROM assetitem WHERE assetid IN(SELECT Elemid FROM binelem WHERE binid=@1 AND ElemType=@2) AND AudioType<255";

          // Takes the largest AudioType among the bin's asset elements, leaving out the value 255.
          // If Scalar returns false, the code stays NOT_OK.
          if (remoteDB.Scalar(out maxAudioType, query.ToString(), _binID, CIPRemoteConstants.BinElemType.ASSET))
          {
            // MAX over no rows yields DBNull. In that case, or when the value is not a boxed byte,
            // the result stays NOT_DEFINED while the code still becomes OK.
            if (maxAudioType != null && maxAudioType != System.DBNull.Value && maxAudioType is Byte)
            {
              // The value is unboxed as a byte before it is converted to the audio type enum.
              returnValue.ReturnValue = (DACodecManager.DAIpDirectorAudioType)(Byte)maxAudioType;
            }
            // OK here means the query ran, not that a value was found.
            returnValue.ReturnCode = ReturnCode.OK;
          }
        }
        else
        {
          returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        // Any exception gives NOT_OK and leaves ReturnValue as it was, normally NOT_DEFINED.
        returnValue.ReturnCode = ReturnCode.NOT_OK;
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
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
      }


      return returnValue;
    }
  }
}
