/*
 * Reads and rebuilds the links between logs and assets in the LogAsset table, and keeps each log's
 * NbProtected count and each logsheet's PMCoverageStatus in step with those links. Every public
 * method follows one pattern: get an IInfraRemoteDb from InfraFactoryDataAccess, run its SQL only
 * when Status is CONNECTED, map the rows into a ReturnCodeGeneric or out parameters, and destroy
 * the handle and close any reader in a finally block. The three CheckAssociatedAsset methods each
 * send one multi-statement batch that deletes current links, inserts recomputed ones, recounts
 * NbProtected and recomputes logsheet coverage. Each of these batches returns the affected log and
 * logsheet IDs as one result set. No state is shared between calls apart from the category string,
 * and exceptions raised in a method body are logged instead of rethrown.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using System.Data.SqlClient;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  /// <summary>
  /// Implementation of IDALogAssetStatic that keeps no per-call fields; each method opens, uses and
  /// destroys its own remote database handle, so the methods do not depend on one another or on
  /// call order.
  /// </summary>
  internal class LogAssetStatic : IDALogAssetStatic
	{
		/// <summary>
		/// Category string passed both to the exception log and to CreateIInfraRemoteDb alongside
		/// the per-method label, so every log entry and connection request from this class carries
		/// the same category.
		/// </summary>
		protected string m_LogType = "DADataObject";

    /// <summary>
    /// Returns the AssetID of one LogAsset row of the log whose ProtectedMediaID is null; TOP 1 has
    /// no ORDER BY, so when several rows qualify the value is whichever row the server returns
    /// first.
    /// </summary>
    public ReturnCodeGeneric<int?> GetAssociatedAsset(int _logId)
    {
      IInfraRemoteDb l_RemoteDB = null;
      // Starts as NOT_OK with a null value so that an exception before the query still leaves a
      // failure result; the catch also resets the code in case Scalar had already replaced this
      // object.
      ReturnCodeGeneric<int?> l_ReturnCode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
      try
      {
        // The handle created here is handed back to the same factory through Destroy in the
        // finally block, whatever path the method takes.
        l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("KeywordBelongsToSomething", m_LogType);
        if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          String l_Query = "Select TOP 1 AssetID from LogAsset where LogID = @1 and ProtectedMediaID is null";
          // The code and the value both come straight from Scalar, with _logId filling the @1
          // placeholder; this method adds no mapping of its own.
          l_ReturnCode = l_RemoteDB.Scalar<int?>(l_Query, _logId);
        }
        else
          l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception Exp)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
        l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        // Cleanup errors are swallowed, so a failing Destroy cannot replace the result already
        // built.
        try
        {
          if (l_RemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_RemoteDB);
            l_RemoteDB = null;
          }
        }
        catch (Exception)
        { }
      }
      return l_ReturnCode;
    }

    /// <summary>
    /// Collects the ClipLouthID of every AssetItem whose asset is linked to the log through
    /// LogAsset; NULL IDs are skipped, so the list can be shorter than the number of joined rows,
    /// and repeated IDs are kept.
    /// </summary>
    public ReturnCodeGeneric<List<string>> GetClipLouthIdFromLog(int _logId)
    {
      IInfraRemoteDb l_RemoteDB = null;
      ReturnCodeGeneric<List<string>> l_ReturnCode = new ReturnCodeGeneric<List<string>>(ReturnCode.NOT_OK, null);
      SqlDataReader l_DataReaderRecord = null;
      try
      {
        l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipLouthIdFromLog", m_LogType);
        if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          String l_Query = "SELECT ClipLouthID FROM AssetItem JOIN LogAsset ON LogAsset.AssetID = AssetItem.assetID WHERE LogID=@1";
          // When Select is not OK the result keeps its NOT_OK code and null list, while a
          // connected query with no rows gives OK and an empty list.
          if (l_RemoteDB.Select(ref l_DataReaderRecord, l_Query, _logId) == ReturnCode.OK)
          {
            List<String> l_ListClipLouthId = new List<string>();
            while (l_DataReaderRecord.Read())
            {
              if (!l_DataReaderRecord.IsDBNull(0))
                l_ListClipLouthId.Add(l_DataReaderRecord.GetString(0));
            }
            l_ReturnCode = new ReturnCodeGeneric<List<String>>(ReturnCode.OK, l_ListClipLouthId);
            // Closed and nulled here so the finally block does not close it again; if an exception
            // interrupts the loop the reader is still open and the finally block closes it.
            l_DataReaderRecord.Close();
            l_DataReaderRecord = null;
          }
        }
        else
          l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception Exp)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
        l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (l_RemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_RemoteDB);
            l_RemoteDB = null;
          }
          if (l_DataReaderRecord != null)
          {
            l_DataReaderRecord.Close();
            l_DataReaderRecord = null;
          }
        }
        catch (Exception)
        { }
      }
      return l_ReturnCode;
    }

    /// <summary>
    /// Removes every LogAsset row of the log, whatever its Deactivated flag, and returns the
    /// integer carried by the result of Delete together with its code.
    /// </summary>
    public ReturnCodeGeneric<int> DeleteByLogId(int _logId)
    {
      IInfraRemoteDb l_RemoteDB = null;
      ReturnCodeGeneric<int> l_ReturnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
      try
      {
        l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteByLogId", m_LogType);
        if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          String l_Query = "DELETE FROM LogAsset WHERE LogID=@1";
          ReturnCodeGeneric<int> l_DeleteReturnCode = l_RemoteDB.Delete(l_Query, _logId);
          // A null result from Delete leaves the initial NOT_OK and 0 in place.
          if (l_DeleteReturnCode != null)
            l_ReturnCode = l_DeleteReturnCode;
          // Any outcome other than OK forces the value to 0, so a failure code is not paired with
          // a count. Example: Delete reports NOT_OK with 3, and the method returns NOT_OK with 0.
          if (l_ReturnCode != ReturnCode.OK)
            l_ReturnCode.ReturnValue = 0;
        }
        else
          l_ReturnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception Exp)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
        l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        // This cleanup has no inner try, so an exception thrown by Destroy propagates to the
        // caller instead of being swallowed.
        if (l_RemoteDB != null)
        {
          InfraFactoryDataAccess.Instance.Destroy(l_RemoteDB);
          l_RemoteDB = null;
        }
      }
      return l_ReturnCode;
    }

    /// <summary>
    /// Lists the AssetIDs that the log's logsheet marks as protected media in LogsheetAsset,
    /// reaching the logsheet through Log.LogsheetId; the parameter is a Log ID. Only a successful
    /// Select returns OK; a disconnected database, a failed Select or an exception all end in the
    /// same NOT_OK result with a null list.
    /// </summary>
    public ReturnCodeGeneric<List<int>> GetAssetId(int _logID)
    {
      IInfraRemoteDb l_RemoteDB = null;
      SqlDataReader l_DataReaderRecord = null;
      try
      {
        l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetId", m_LogType);
        if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          String l_Query = "SELECT AssetID From LogsheetAsset, Log WHERE LogsheetAsset.LogsheetId = Log.LogsheetId AND Log.Id = @1 AND ProtectedMedia = 1";
          ReturnCode l_RetCode = l_RemoteDB.Select(ref l_DataReaderRecord, l_Query, _logID);

          if (l_RetCode == ReturnCode.OK)
          {
            List<int> l_ListAssetID = new List<int>();

            while (l_DataReaderRecord.Read())
            {
              if (!l_DataReaderRecord.IsDBNull(0))
                 l_ListAssetID.Add(l_DataReaderRecord.GetInt32(0));
            }
            // Returning from inside try still runs the finally block, so the reader and the handle
            // are released before the caller receives the list.
            return new ReturnCodeGeneric<List<int>>(ReturnCode.OK, l_ListAssetID);
          }
        }
      }
      catch (Exception Exp)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
      }
      finally
      {
        try
        {
          if (l_DataReaderRecord != null)
          {
            l_DataReaderRecord.Close();
            l_DataReaderRecord = null;
          }
          if (l_RemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_RemoteDB);
            l_RemoteDB = null;
          }
        }
        catch (Exception Exp)
        { InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp); }
      }
      // Reached on every path that did not return the list above.
      return new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
    }

    /// <summary>
    /// Recomputes which of the given assets are linked to one log, as one batch: it snapshots and
    /// deletes the log's active links to those assets, inserts the ones that now pass the media,
    /// status and timecode filters, recounts NbProtected for touched logs and recomputes the
    /// coverage of the log's logsheet. _log must have ID, LogsheetID and the three timecodes set,
    /// because .Value on an empty one throws InvalidOperationException, which the catch turns into
    /// NOT_OK.
    /// </summary>
    public ReturnCodeGeneric<List<IDALogIDLogsheetIDPMCoverageStatus>> CheckAssociatedAssetByAssetIdForALog(IEnumerable<int> _assetIDs,
                                                                                                            IDALog _log,
                                                                                                            CIPRemoteConstants.AssetItemType _assetItemType)
    {
      IInfraRemoteDb l_RemoteDB = null;
      SqlDataReader l_DataReaderRecord = null;
      ReturnCodeGeneric<List<IDALogIDLogsheetIDPMCoverageStatus>> l_RetCode = new ReturnCodeGeneric<List<IDALogIDLogsheetIDPMCoverageStatus>>(ReturnCode.NOT_OK, null);

      try
      {
        l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckAssociatedAssetByAssetIdForALog", m_LogType);
        if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          // Builds the IN list by joining the IDs with commas, e.g. {4, 9, 12} gives " IN (4, 9,
          // 12) "; the same fragment feeds the snapshot, the DELETE and the candidate INSERT, so
          // all three act on the same set of assets.
          string l_AssetIDsFilter = " IN (" + String.Join(", ", _assetIDs) + ") ";

          //Query string
          string l_QueryString = " DECLARE @LogAssetInsertedElem TABLE ";
          // Four table variables carry state between the statements of the batch: links to insert,
          // a snapshot of links before deletion, logs whose NbProtected must be recounted, and the
          // old and new coverage of modified logsheets.
          l_QueryString += "	(LogID int,";
          l_QueryString += "	AssetID int, Type bit,";
          l_QueryString += "	ProtectedMediaID int, LogSheetID int) ";

          l_QueryString += " DECLARE @LogAssetBeforeDelete TABLE";
          l_QueryString += "	(LogID int,";
          l_QueryString += "	AssetID int, Type bit,";
          l_QueryString += "	ProtectedMediaID int, LogSheetID int) ";

          l_QueryString += " DECLARE @LogAssetNotify TABLE";
          l_QueryString += "	(LogID int,";
          l_QueryString += "	AssetID int, Type bit,";
          l_QueryString += "	ProtectedMediaID int, LogSheetID int, OldPMCoverageStatus tinyint, NewPMCoverageStatus int)";

          l_QueryString += " DECLARE @LogsheetModified TABLE(LogsheetID int , OldPMCoverageStatus tinyint, NewPMCoverageStatus tinyint)";

          // The snapshot must be taken before the DELETE that follows, since it is the only record
          // of which logs and protected media the removed links pointed to; each row's LogSheetID
          // is looked up from Log.
          l_QueryString += " Insert Into @LogAssetBeforeDelete (LogID, AssetID, LogSheetID, Type, ProtectedMediaID ) ";
          l_QueryString += " SELECT LogID, AssetID, (SELECT LogSheetID FROM Log WITH (NOLOCK) WHERE Log.ID=LogAsset.LogID),Type, ProtectedMediaID FROM LogAsset WITH (NOLOCK) WHERE LogID = @1 AND Deactivated = 0 AND AssetID " + l_AssetIDsFilter;
          l_QueryString += " DELETE FROM LogAsset WHERE LogID = @1 AND Deactivated = 0 AND AssetID " + l_AssetIDsFilter;

          l_QueryString += " INSERT INTO @LogAssetInsertedElem (LogID, AssetID, Type, ProtectedMediaID, LogSheetID)";
          // Each candidate link gets the log @1, Type 1 and the logsheet @2; ProtectedMediaID is
          // the relevant media ID only when the asset appears in LogsheetAsset for this logsheet
          // with ProtectedMedia = 1, otherwise NULL. DISTINCT collapses duplicates produced when
          // several asset items or media rows join to the same asset.
          l_QueryString += " SELECT DISTINCT @1,Asset.ID,1 , CASE WHEN LogsheetAsset.LogsheetID IS NULL THEN NULL ELSE LogsheetRelevantMedia.MediaID END, @2";
          l_QueryString += " FROM   Asset JOIN AssetItem ON AssetItem.AssetID = Asset.ID";
          l_QueryString += "		JOIN MediaItem ON MediaItem.LouthID = AssetItem.SourceLouthID";
          l_QueryString += "		JOIN LogsheetRelevantMedia ON LogsheetRelevantMedia.MediaId = MediaItem.MediaID";
          l_QueryString += "    LEFT OUTER JOIN LogsheetAsset ON LogsheetAsset.AssetID = Asset.ID AND LogsheetAsset.LogsheetID = @2 and LogsheetAsset.ProtectedMedia = 1";

          // Candidate items need a media item matched by LouthID, must not be created for a
          // timeline, must not be a train, must not be excluded from log association, and must
          // have Status below 128.
          l_QueryString += " WHERE Asset.ID " + l_AssetIDsFilter + " AND ISNULL(Asset.ExcludeAssociationLog,0)=0 AND MediaItem.LouthID is not null AND AssetItem.CreatedForTimeLine = 0 AND ";
          // The LsmID test admits an item with a nonzero LsmID of any type, or an item whose Type
          // equals @6; an item with LsmID 0 or NULL and a different type is rejected.
          l_QueryString += " LogsheetRelevantMedia.LogsheetID = @2  AND AssetItem.IsTrain = 0 AND AssetItem.Status < 128  AND ((AssetItem.LsmID <> 0 OR AssetItem.Type=@6) OR (AssetItem.LsmID is Null AND AssetItem.Type=@6 ) ) ";

          // AssociationType picks both the timecode and the limits: types 0 and 1 test @3 (primary
          // timecode), 2 and 3 test @4 (Tod), 4 and 5 test @5 (User), with even types using the
          // Tod limits and odd types the User limits. Each window is In <= timecode < Out,
          // open-ended when Out is NULL; e.g. In 100 and Out 200 accept 100 and 199 but not 200.
          l_QueryString += " AND ( (LogsheetRelevantMedia.AssociationType = 0 AND  (AssetItem.DoNotUseAssetItemTodLimitInWithoutTypeForOptimization <= @3 AND (AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization > @3 OR AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization IS NULL))) ";
          l_QueryString += "      OR (LogsheetRelevantMedia.AssociationType = 1 AND  (AssetItem.DoNotUseAssetItemUserLimitInWithoutTypeForOptimization <= @3 AND (AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization > @3 OR AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization IS NULL)))";
          l_QueryString += "      OR (LogsheetRelevantMedia.AssociationType = 2 AND  (AssetItem.DoNotUseAssetItemTodLimitInWithoutTypeForOptimization <= @4 AND (AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization > @4 OR AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization IS NULL)))";
          l_QueryString += "      OR (LogsheetRelevantMedia.AssociationType = 3 AND  (AssetItem.DoNotUseAssetItemUserLimitInWithoutTypeForOptimization <= @4 AND (AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization > @4 OR AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization IS NULL)))";
          l_QueryString += "      OR (LogsheetRelevantMedia.AssociationType = 4 AND  (AssetItem.DoNotUseAssetItemTodLimitInWithoutTypeForOptimization <= @5 AND (AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization > @5 OR AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization IS NULL)))";
          l_QueryString += "      OR (LogsheetRelevantMedia.AssociationType = 5 AND  (AssetItem.DoNotUseAssetItemUserLimitInWithoutTypeForOptimization <= @5 AND (AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization > @5 OR AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization IS NULL))))";

          // The recomputed links are written only after the old ones were deleted, so a link that
          // still qualifies ends up removed and reinserted rather than kept.
          l_QueryString += " Insert Into LogAsset (LogID, AssetID, Type, ProtectedMediaID) ";
          l_QueryString += " SELECT LogID, AssetID, Type, ProtectedMediaID  FROM @LogAssetInsertedElem";

          // Logs that receive new links are queued for a recount of NbProtected.
          l_QueryString += " INSERT INTO @LogAssetNotify (LogID, AssetID, LogSheetID, Type)";
          l_QueryString += " (SELECT LogID, AssetID, LogSheetID, Type FROM @LogAssetInsertedElem)";

          // Drops queued rows whose LogID the snapshot lists with the same ProtectedMediaID, as
          // the condition is written.
          l_QueryString += " DELETE @LogAssetNotify ";
          l_QueryString += " FROM @LogAssetNotify LAN WHERE LogID IN (SELECT LogID FROM @LogAssetBeforeDelete LABD WHERE LAN.ProtectedMediaID = LABD.ProtectedMediaID)";

          // Logs that lost links and received none back are queued as well, so their NbProtected
          // is recounted after the DELETE instead of still counting removed media.
          l_QueryString += " INSERT INTO @LogAssetNotify (LogID, AssetID, LogSheetID, Type)";
          l_QueryString += " (SELECT LogID, AssetID, LogSheetID, Type FROM @LogAssetBeforeDelete WHERE LogID NOT IN (SELECT LogID FROM @LogAssetInsertedElem))";

          // NbProtected becomes the number of distinct non-null ProtectedMediaID values among the
          // log's links whose item has Online = 1, or Online = 2 with Status below 128 and Type 2;
          // e.g. qualifying links with media 5, 5 and 7 give 2. A log queued twice receives the
          // same value.
          l_QueryString += " UPDATE Log Set NbProtected = ";
          l_QueryString += " (Select Count(Distinct ProtectedMediaID ) ";
          l_QueryString += " From  LogAsset  JOIN AssetItem ON AssetItem.AssetID = LogAsset.AssetID ";
          l_QueryString += " WHERE LogAsset.LogID = Log.ID AND LogAsset.ProtectedMediaID is not null AND (AssetItem.Online = 1 OR (AssetItem.Online = 2 AND AssetItem.Status<128 And AssetItem.Type=2))  )";
          l_QueryString += " FROM Log JOIN @LogAssetNotify LAN ON Log.ID = LAN.LogID;";

          // The new status compares the midpoint of the lowest and highest NbProtected among the
          // logsheet's logs with NbRelevantMedia: equal gives 2, or 0 when NbRelevantMedia is 0; a
          // midpoint of 0 gives 0; anything else gives 1. Example: counts 1 and 3 give 2.0, so
          // NbRelevantMedia 2 yields 2 and NbRelevantMedia 3 yields 1. The current status is
          // stored beside it as the old value.
          l_QueryString += " Insert INTO  @LogsheetModified  (LogsheetID , OldPMCoverageStatus , NewPMCoverageStatus )";
          l_QueryString += " SELECT Logsheet.ID , PMCoverageStatus , ";
          l_QueryString += " 	CASE (((SELECT TOP 1 NbProtected from Log WITH (NOLOCK) WHERE LogsheetID = Logsheet.ID ORDER BY NbProtected ASC) + ";
          l_QueryString += " (SELECT TOP 1 NbProtected from Log WITH (NOLOCK) WHERE LogsheetID = Logsheet.ID ORDER BY NbProtected DESC)) /2.0)";
          l_QueryString += " 		WHEN NbRelevantMedia THEN (CASE NbRelevantMedia WHEN 0 THEN 0 ELSE 2 END) ";
          l_QueryString += " 		WHEN 0 THEN 0 ";
          l_QueryString += " 		ELSE 1 ";
          l_QueryString += " END ";
          l_QueryString += " FROM Logsheet ";
          l_QueryString += " WHERE Logsheet.ID = @2;";

          // The stored status changes only after the old value was captured in @LogsheetModified,
          // which is what lets the caller compare old and new coverage.
          l_QueryString += " UPDATE Logsheet ";
          l_QueryString += " SET PMCoverageStatus = LM.NewPMCoverageStatus ";
          l_QueryString += " FROM Logsheet JOIN @LogsheetModified LM ON LM.LogsheetID = Logsheet.ID ;";

          // The batch ends with one result set: a row per modified logsheet with log ID 0 and its
          // old and new coverage, plus a row per queued log with both coverages 0; UNION removes
          // identical rows, so a log queued twice appears once.
          l_QueryString += " (select 0,  LM.LogSheetID,LM.OldPMCoverageStatus , LM.NewPMCoverageStatus FROM @LogsheetModified LM)";
          l_QueryString += " UNION";
          l_QueryString += " (select LogID, LAN.LogSheetID, 0 , 0 FROM @LogAssetNotify LAN)";

          // Arguments fill @1 to @6 in order: log ID, logsheet ID, the primary, Tod and User
          // timecodes converted with ToDB and cast to Int64, and the asset item type as a byte.
          ReturnCode l_ReturnCode = l_RemoteDB.SelectWithLock(ref l_DataReaderRecord, l_QueryString, _log.ID.Value, _log.LogsheetID.Value,
                                                                                                              (Int64)_log.DoNotUseTimeCodePrimaryWithoutTypeForOptimization.Value.ToDB(),
                                                                                                              (Int64)_log.DoNotUseTimeCodeTodWithoutTypeForOptimization.Value.ToDB(),
                                                                                                              (Int64)_log.DoNotUseTimeCodeUserWithoutTypeForOptimization.Value.ToDB(),
                                                                                                              (Byte)_assetItemType);
          if (l_ReturnCode == ReturnCode.OK)
          {
            List<IDALogIDLogsheetIDPMCoverageStatus> l_LstElems = new List<IDALogIDLogsheetIDPMCoverageStatus>();
            // Columns are read by position in the order of the final SELECT; a NULL in any column
            // leaves the default 0 or NONE_PROTECTED.
            while (l_DataReaderRecord.Read())
            {
              Int32 l_Id = 0;
              Int32 l_LogSheetID = 0;
              CIPRemoteConstants.PMCoverage l_OldPmCoverage = CIPRemoteConstants.PMCoverage.NONE_PROTECTED;
              CIPRemoteConstants.PMCoverage l_NewPmCoverage = CIPRemoteConstants.PMCoverage.NONE_PROTECTED;

              if (!l_DataReaderRecord.IsDBNull(0))
                l_Id = l_DataReaderRecord.GetInt32(0);

              if (!l_DataReaderRecord.IsDBNull(1))
                l_LogSheetID = l_DataReaderRecord.GetInt32(1);

              if (!l_DataReaderRecord.IsDBNull(2))
                l_OldPmCoverage = (CIPRemoteConstants.PMCoverage)l_DataReaderRecord.GetInt32(2);

              if (!l_DataReaderRecord.IsDBNull(3))
                l_NewPmCoverage = (CIPRemoteConstants.PMCoverage)l_DataReaderRecord.GetInt32(3);

              // The factory takes the new coverage before the old one, the reverse of the column
              // order.
              l_LstElems.Add(FactoryPrivate.Instance.CreateIDALogIDLogsheetIDPMCoverageStatus(l_Id, l_LogSheetID, l_NewPmCoverage, l_OldPmCoverage));
            }
            // Success stores the list; a non-OK SelectWithLock only copies its code and keeps the
            // null list.
            l_RetCode.ReturnCode = l_ReturnCode;
            l_RetCode.ReturnValue = l_LstElems;
          }
          else
            l_RetCode.ReturnCode = l_ReturnCode;
        }
        else
          l_RetCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception Exp)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
        l_RetCode.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (l_DataReaderRecord != null)
          {
            l_DataReaderRecord.Close();
            l_DataReaderRecord = null;
          }
          if (l_RemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_RemoteDB);
            l_RemoteDB = null;
          }
        }
        catch (Exception Exp)
        { InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp); }
      }
      return l_RetCode;
    }

    /// <summary>
    /// Recomputes the links of one asset against every active log: all active LogAsset rows of the
    /// asset are deleted, rows are reinserted for each log whose logsheet lists a media item
    /// sourced by the asset and whose own timecode falls within the item's window, and every
    /// logsheet that gained or lost a link has its coverage recomputed.
    /// </summary>
    public ReturnCodeGeneric<List<IDALogIDLogsheetIDPMCoverageStatus>> CheckAssociatedAssetByAssetIdForAnAsset(Int32 _assetID, CIPRemoteConstants.AssetItemType _assetItemType)
    {
      IInfraRemoteDb l_RemoteDB = null;
      SqlDataReader l_DataReaderRecord = null;
      ReturnCodeGeneric<List<IDALogIDLogsheetIDPMCoverageStatus>> l_RetCode = new ReturnCodeGeneric<List<IDALogIDLogsheetIDPMCoverageStatus>>(ReturnCode.NOT_OK, null);
      try
      {
        l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckAssociatedAssetByAssetIdForAnAsset", m_LogType);
        if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          //Query string
          string l_QueryString = " DECLARE @LogAssetInsertedElem TABLE ";
          l_QueryString += "	(LogID int,";
          l_QueryString += "	AssetID int, Type bit,";
          l_QueryString += "	ProtectedMediaID int, LogSheetID int)";

          l_QueryString += " DECLARE @LogAssetBeforeDelete TABLE";
          l_QueryString += "	(LogID int,";
          l_QueryString += "	AssetID int, Type bit,";
          l_QueryString += "	ProtectedMediaID int, LogSheetID int)";

          l_QueryString += " DECLARE @LogAssetNotify TABLE";
          l_QueryString += "	(LogID int,";
          l_QueryString += "	AssetID int, Type bit,";
          l_QueryString += "	ProtectedMediaID bit, LogSheetID int)";

          l_QueryString += " DECLARE @LogsheetModified TABLE(LogsheetID int , OldPMCoverageStatus tinyint, NewPMCoverageStatus tinyint)";

          l_QueryString += " Insert Into @LogAssetBeforeDelete (LogID, AssetID, LogSheetID,Type, ProtectedMediaID )";
          // The snapshot covers every log linked to the asset, with each log's LogSheetID looked
          // up, so later steps know which logs and logsheets to revisit.
          l_QueryString += " SELECT LogID, AssetID, (SELECT LogSheetID FROM Log WITH (NOLOCK) WHERE Log.ID=LogAsset.LogID),Type, ProtectedMediaID FROM LogAsset WITH (NOLOCK) WHERE AssetID = @1 AND Deactivated = 0";
          l_QueryString += " DELETE FROM LogAsset WHERE AssetID = @1 AND Deactivated = 0 ";

          l_QueryString += " INSERT INTO @LogAssetInsertedElem (	LogID, AssetID, Type, ProtectedMediaID, LogSheetID) ";
          // The log ID, logsheet ID and timecodes come from the joined Log rows, so one pass can
          // produce links for many logs at once; only the asset ID @1 and the item type @2 are
          // parameters.
          l_QueryString += " SELECT DISTINCT Log.ID,@1,1, CASE WHEN LogsheetAsset.LogsheetID IS NULL THEN NULL ELSE LogsheetRelevantMedia.MediaID END, Log.LogSheetID";
          l_QueryString += " FROM Log WITH (NOLOCK) JOIN LogsheetRelevantMedia WITH (NOLOCK) ON LogsheetRelevantMedia.LogsheetID = Log.LogsheetID ";
          l_QueryString += " JOIN Logsheet WITH (NOLOCK) ON Log.LogsheetID = Logsheet.ID";
          l_QueryString += " JOIN MediaItem WITH (NOLOCK)  ON MediaItem.MediaID = LogsheetRelevantMedia.MediaID";
          l_QueryString += " JOIN AssetItem WITH (NOLOCK)  ON MediaItem.LouthID = AssetItem.SourceLouthID";
          l_QueryString += " JOIN Asset WITH (NOLOCK)  ON Asset.ID=AssetItem.AssetID";
          l_QueryString += " LEFT OUTER JOIN LogsheetAsset WITH (NOLOCK)  ON LogsheetAsset.AssetID = @1 AND LogsheetAsset.LogsheetID = Log.LogsheetID and LogsheetAsset.ProtectedMedia = 1 ";

          l_QueryString += " WHERE AssetItem.AssetID = @1 AND ISNULL(Asset.ExcludeAssociationLog,0)=0 AND AssetItem.CreatedForTimeLine = 0";
          l_QueryString += " AND  Log.Deactivated = 0 AND ((AssetItem.LsmID <> 0 OR AssetItem.Type=@2) OR (AssetItem.LsmID is Null AND  AssetItem.Type=@2)  )";
          // Same AssociationType mapping as in the per-log queries, but against each log's stored
          // columns: types 0 and 1 use the primary timecode, 2 and 3 the Tod timecode, 4 and 5 the
          // User timecode, each checked as In <= timecode < Out with a NULL Out meaning no upper
          // bound.
          l_QueryString += " AND ((LogsheetRelevantMedia.AssociationType = 0 AND   Log.DoNotUseTimeCodePrimaryWithoutTypeForOptimization >= AssetItem.DoNotUseAssetItemTodLimitInWithoutTypeForOptimization AND (AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization is null OR Log.DoNotUseTimeCodePrimaryWithoutTypeForOptimization < AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization))  ";
          l_QueryString += "   OR (LogsheetRelevantMedia.AssociationType = 1 AND   Log.DoNotUseTimeCodePrimaryWithoutTypeForOptimization >= AssetItem.DoNotUseAssetItemUserLimitInWithoutTypeForOptimization AND (AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization is null OR Log.DoNotUseTimeCodePrimaryWithoutTypeForOptimization < AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization))  ";
          l_QueryString += "   OR (LogsheetRelevantMedia.AssociationType = 2 AND   Log.DoNotUseTimeCodeTodWithoutTypeForOptimization >= AssetItem.DoNotUseAssetItemTodLimitInWithoutTypeForOptimization AND (AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization is null OR Log.DoNotUseTimeCodeTodWithoutTypeForOptimization < AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization))  ";
          l_QueryString += "   OR (LogsheetRelevantMedia.AssociationType = 3 AND   Log.DoNotUseTimeCodeTodWithoutTypeForOptimization >= AssetItem.DoNotUseAssetItemUserLimitInWithoutTypeForOptimization AND (AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization is null OR Log.DoNotUseTimeCodeTodWithoutTypeForOptimization < AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization))  ";
          l_QueryString += "   OR (LogsheetRelevantMedia.AssociationType = 4 AND   Log.DoNotUseTimeCodeUserWithoutTypeForOptimization >= AssetItem.DoNotUseAssetItemTodLimitInWithoutTypeForOptimization AND (AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization is null OR Log.DoNotUseTimeCodeUserWithoutTypeForOptimization < AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization))  ";
          l_QueryString += "   OR (LogsheetRelevantMedia.AssociationType = 5 AND   Log.DoNotUseTimeCodeUserWithoutTypeForOptimization >= AssetItem.DoNotUseAssetItemUserLimitInWithoutTypeForOptimization AND (AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization is null OR Log.DoNotUseTimeCodeUserWithoutTypeForOptimization < AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization))  )";

          l_QueryString += " Insert Into LogAsset (LogID, AssetID, Type, ProtectedMediaID)";
          l_QueryString += " SELECT LogID, AssetID, Type, ProtectedMediaID  FROM @LogAssetInsertedElem";

          l_QueryString += " INSERT INTO @LogAssetNotify (LogID, AssetID, LogSheetID, Type)";
          l_QueryString += " (SELECT LogID, AssetID, LogSheetID, Type FROM @LogAssetInsertedElem)";

          l_QueryString += " DELETE @LogAssetNotify ";
          l_QueryString += " FROM @LogAssetNotify LAN WHERE LogID IN (SELECT LogID FROM @LogAssetBeforeDelete LABD WHERE LAN.ProtectedMediaID = LABD.ProtectedMediaID)";

          l_QueryString += " INSERT INTO @LogAssetNotify (LogID, AssetID, LogSheetID, Type)";
          l_QueryString += " (SELECT LogID, AssetID, LogSheetID, Type FROM @LogAssetBeforeDelete WHERE LogID NOT IN (SELECT LogID FROM @LogAssetInsertedElem))";


          l_QueryString += " UPDATE Log Set NbProtected = ";
          l_QueryString += " (Select Count(Distinct ProtectedMediaID ) ";
          l_QueryString += " From  LogAsset  WITH (NOLOCK)  JOIN AssetItem  WITH (NOLOCK) ON AssetItem.AssetID = LogAsset.AssetID ";
          l_QueryString += " WHERE LogAsset.LogID = Log.ID AND LogAsset.ProtectedMediaID is not null AND (AssetItem.Online = 1 OR (AssetItem.Online = 2 AND AssetItem.Status<128 And AssetItem.Type=2))  )";
          l_QueryString += " FROM Log  WITH (NOLOCK) JOIN @LogAssetNotify LAN ON Log.ID = LAN.LogID;";

          // Several logsheets can change here: every logsheet found in the queued logs or in the
          // snapshot is recomputed with the midpoint rule; e.g. an asset linked to logs of
          // logsheets 3 and 8 before and only logsheet 8 after yields rows for both.
          l_QueryString += " Insert INTO  @LogsheetModified  (LogsheetID , OldPMCoverageStatus , NewPMCoverageStatus ) ";
          l_QueryString += " SELECT Logsheet.ID , PMCoverageStatus , ";
          l_QueryString += " 	CASE (((SELECT TOP 1 NbProtected from Log WITH (NOLOCK) WHERE LogsheetID = Logsheet.ID ORDER BY NbProtected ASC) + ";
          l_QueryString += " (SELECT TOP 1 NbProtected from Log WITH (NOLOCK) WHERE LogsheetID = Logsheet.ID ORDER BY NbProtected DESC)) /2.0)";
          l_QueryString += " 		WHEN NbRelevantMedia THEN (CASE NbRelevantMedia WHEN 0 THEN 0 ELSE 2 END) ";
          l_QueryString += " 		WHEN 0 THEN 0 ";
          l_QueryString += " 		ELSE 1 ";
          l_QueryString += " END ";
          l_QueryString += " FROM Logsheet  WITH (NOLOCK) ";
          l_QueryString += " WHERE Logsheet.ID ";
          l_QueryString += " IN (SELECT LogsheetID FROM @LogAssetNotify) OR Logsheet.ID IN (SELECT LogsheetID FROM @LogAssetBeforeDelete);";

          l_QueryString += " UPDATE Logsheet ";
          l_QueryString += " SET PMCoverageStatus = LM.NewPMCoverageStatus ";
          l_QueryString += " FROM Logsheet  WITH (NOLOCK) JOIN @LogsheetModified LM ON LM.LogsheetID = Logsheet.ID ;";

          l_QueryString += " (select 0,  LM.LogSheetID,LM.OldPMCoverageStatus , LM.NewPMCoverageStatus FROM @LogsheetModified LM)";
          l_QueryString += " UNION";
          l_QueryString += " (select LogID, LAN.LogSheetID, 0 , 0 FROM @LogAssetNotify LAN)";

          // Only two parameters: @1 is the asset ID and @2 the asset item type as a byte.
          ReturnCode l_ReturnCode = l_RemoteDB.SelectWithLock(ref l_DataReaderRecord, l_QueryString, _assetID, (byte)_assetItemType);
          if (l_ReturnCode == ReturnCode.OK)
          {
            List<IDALogIDLogsheetIDPMCoverageStatus> l_LstElems = new List<IDALogIDLogsheetIDPMCoverageStatus>();
            while (l_DataReaderRecord.Read())
            {
              Int32 l_Id = 0;
              Int32 l_LogSheetID = 0;
              CIPRemoteConstants.PMCoverage l_OldPmCoverage = CIPRemoteConstants.PMCoverage.NONE_PROTECTED;
              CIPRemoteConstants.PMCoverage l_NewPmCoverage = CIPRemoteConstants.PMCoverage.NONE_PROTECTED;

              if (!l_DataReaderRecord.IsDBNull(0))
                l_Id = l_DataReaderRecord.GetInt32(0);

              if (!l_DataReaderRecord.IsDBNull(1))
                l_LogSheetID = l_DataReaderRecord.GetInt32(1);

              if (!l_DataReaderRecord.IsDBNull(2))
                l_OldPmCoverage = (CIPRemoteConstants.PMCoverage)l_DataReaderRecord.GetInt32(2);

              if (!l_DataReaderRecord.IsDBNull(3))
                l_NewPmCoverage = (CIPRemoteConstants.PMCoverage)l_DataReaderRecord.GetInt32(3);

              l_LstElems.Add(FactoryPrivate.Instance.CreateIDALogIDLogsheetIDPMCoverageStatus(l_Id, l_LogSheetID, l_NewPmCoverage, l_OldPmCoverage));
            }
            l_RetCode.ReturnCode = l_ReturnCode;
            l_RetCode.ReturnValue = l_LstElems;
          }
          else
            l_RetCode.ReturnCode = l_ReturnCode;
        }
        else
          l_RetCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception Exp)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
        l_RetCode.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (l_DataReaderRecord != null)
          {
            l_DataReaderRecord.Close();
            l_DataReaderRecord = null;
          }
          if (l_RemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_RemoteDB);
            l_RemoteDB = null;
          }
        }
        catch (Exception Exp)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
        }
      }
      return l_RetCode;
    }

    /// <summary>
    /// Rebuilds all active links of one log rather than a chosen subset of assets: every active
    /// LogAsset row of the log is deleted, its NbProtected reset to 0, matching assets reinserted
    /// and queued logs recounted. The logsheet coverage is recomputed only when
    /// _computePMCoverageForLogsheet is true. The same .Value requirements on _log apply as in the
    /// other per-log method.
    /// </summary>
    public ReturnCodeGeneric<List<IDALogIDLogsheetIDPMCoverageStatus>> CheckAssociatedAssetByLog(IDALog _log, Boolean _computePMCoverageForLogsheet, CIPRemoteConstants.AssetItemType _assetItemType)
    {
      IInfraRemoteDb l_RemoteDB = null;
      SqlDataReader l_DataReaderRecord = null;
      ReturnCodeGeneric<List<IDALogIDLogsheetIDPMCoverageStatus>> l_RetCode = new ReturnCodeGeneric<List<IDALogIDLogsheetIDPMCoverageStatus>>(ReturnCode.NOT_OK, null);
      try
      {
        l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckAssociatedAssetByLog", m_LogType);
        if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          //Query string
          string l_QueryString = " DECLARE @LogAssetInsertedElem TABLE ";
          l_QueryString += "	(LogID int,";
          l_QueryString += "	AssetID int, Type bit,";
          l_QueryString += "	ProtectedMediaID int, LogSheetID int) ";

          l_QueryString += " DECLARE @LogAssetBeforeDelete TABLE";
          l_QueryString += "	(LogID int,";
          l_QueryString += "	AssetID int, Type bit,";
          l_QueryString += "	ProtectedMediaID int, LogSheetID int) ";

          l_QueryString += " DECLARE @LogAssetNotify TABLE";
          l_QueryString += "	(LogID int,";
          l_QueryString += "	AssetID int, Type bit,";
          l_QueryString += "	ProtectedMediaID int, LogSheetID int, OldPMCoverageStatus tinyint, NewPMCoverageStatus int) ";

          l_QueryString += " DECLARE @LogsheetModified TABLE";
          l_QueryString += "	(LogsheetID int , OldPMCoverageStatus tinyint, NewPMCoverageStatus tinyint) ";

          l_QueryString += " Insert Into @LogAssetBeforeDelete (LogID, AssetID, LogSheetID, Type, ProtectedMediaID ) ";
          l_QueryString += " SELECT LogID, AssetID, (SELECT LogSheetID FROM Log WITH (NOLOCK) WHERE Log.ID=LogAsset.LogID),Type, ProtectedMediaID FROM LogAsset WITH (NOLOCK) WHERE LogID = @1 AND Deactivated = 0 ";
          l_QueryString += " DELETE FROM LogAsset WHERE LogID = @1 AND Deactivated = 0 ";

          // The reset matters when the log had no links before and gains none: nothing is then
          // queued, so the later recount never touches it, and without this line it would keep its
          // previous count.
          l_QueryString += " UPDATE Log Set NbProtected=0 WHERE ID=@1 ";

          l_QueryString += " INSERT INTO @LogAssetInsertedElem (	LogID, AssetID, Type, ProtectedMediaID, LogSheetID) ";
          l_QueryString += " SELECT DISTINCT @1,Asset.ID,1 , CASE WHEN LogsheetAsset.LogsheetID IS NULL THEN NULL ELSE LogsheetRelevantMedia.MediaID END, @2 ";
          l_QueryString += " FROM Asset JOIN AssetItem ON AssetItem.AssetID = Asset.ID ";
          l_QueryString += " JOIN MediaItem ON MediaItem.LouthID = AssetItem.SourceLouthID ";
          l_QueryString += " JOIN LogsheetRelevantMedia ON LogsheetRelevantMedia.MediaId = MediaItem.MediaID ";
          l_QueryString += " LEFT OUTER JOIN LogsheetAsset ON LogsheetAsset.AssetID = Asset.ID AND LogsheetAsset.LogsheetID = @2 and LogsheetAsset.ProtectedMedia = 1 ";

          l_QueryString += " WHERE ";
          // Shared filter holding the media, timeline, status, train and exclusion conditions; the
          // LsmID/Type test and the timecode windows are appended after it.
          String l_FilterWhere = " MediaItem.LouthID is not null AND AssetItem.CreatedForTimeLine = 0 AND LogsheetRelevantMedia.LogsheetID = @2  AND AssetItem.IsTrain = 0 AND ISNULL(Asset.ExcludeAssociationLog,0)=0 AND AssetItem.Status < 128";
          l_QueryString += l_FilterWhere + " AND ((AssetItem.LsmID <> 0 OR AssetItem.Type=@6) OR (AssetItem.LsmID is Null AND AssetItem.Type=@6)  ) ";
          l_QueryString += " AND ( (LogsheetRelevantMedia.AssociationType = 0 AND  AssetItem.DoNotUseAssetItemTodLimitInWithoutTypeForOptimization <= @3 AND (AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization > @3 OR AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization IS NULL) ) ";
          l_QueryString += "      OR (LogsheetRelevantMedia.AssociationType = 1 AND  AssetItem.DoNotUseAssetItemUserLimitInWithoutTypeForOptimization <= @3 AND (AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization > @3 OR AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization IS NULL) )";
          l_QueryString += "      OR (LogsheetRelevantMedia.AssociationType = 2 AND  AssetItem.DoNotUseAssetItemTodLimitInWithoutTypeForOptimization <= @4 AND (AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization > @4 OR AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization IS NULL) )";
          l_QueryString += "      OR (LogsheetRelevantMedia.AssociationType = 3 AND  AssetItem.DoNotUseAssetItemUserLimitInWithoutTypeForOptimization <= @4 AND (AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization > @4 OR AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization IS NULL) )";
          l_QueryString += "      OR (LogsheetRelevantMedia.AssociationType = 4 AND  AssetItem.DoNotUseAssetItemTodLimitInWithoutTypeForOptimization <= @5 AND (AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization > @5 OR AssetItem.DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization IS NULL) )";
          l_QueryString += "      OR (LogsheetRelevantMedia.AssociationType = 5 AND  AssetItem.DoNotUseAssetItemUserLimitInWithoutTypeForOptimization <= @5 AND (AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization > @5 OR AssetItem.DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization IS NULL) ))";

          l_QueryString += " Insert Into LogAsset (LogID, AssetID, Type, ProtectedMediaID) ";
          l_QueryString += " SELECT LogID, AssetID, Type, ProtectedMediaID  FROM @LogAssetInsertedElem";

          l_QueryString += " INSERT INTO @LogAssetNotify (LogID, AssetID, LogSheetID, Type)";
          l_QueryString += " (SELECT LogID, AssetID, LogSheetID, Type FROM @LogAssetInsertedElem)";

          l_QueryString += " DELETE @LogAssetNotify ";
          l_QueryString += " FROM @LogAssetNotify LAN WHERE LogID IN (SELECT LogID FROM @LogAssetBeforeDelete LABD WHERE LAN.ProtectedMediaID = LABD.ProtectedMediaID)";

          l_QueryString += " INSERT INTO @LogAssetNotify (LogID, AssetID, LogSheetID, Type)";
          l_QueryString += " (SELECT LogID, AssetID, LogSheetID, Type FROM @LogAssetBeforeDelete WHERE LogID NOT IN (SELECT LogID FROM @LogAssetInsertedElem))";

          l_QueryString += " UPDATE Log Set NbProtected = ";
          l_QueryString += " (Select Count(Distinct ProtectedMediaID ) ";
          l_QueryString += " From  LogAsset  JOIN AssetItem ON AssetItem.AssetID = LogAsset.AssetID ";
          l_QueryString += " WHERE LogAsset.LogID = Log.ID AND LogAsset.ProtectedMediaID is not null AND (AssetItem.Online = 1 OR (AssetItem.Online = 2 AND AssetItem.Status<128 And AssetItem.Type=2))  )";
          l_QueryString += " FROM Log JOIN @LogAssetNotify LAN ON Log.ID = LAN.LogID;";

          // When the flag is false @LogsheetModified stays empty, so the result holds only per-log
          // rows and the logsheet's PMCoverageStatus is left untouched.
          if (_computePMCoverageForLogsheet)
          {
            l_QueryString += " Insert INTO  @LogsheetModified  (LogsheetID , OldPMCoverageStatus , NewPMCoverageStatus ) ";
            l_QueryString += " SELECT Logsheet.ID , PMCoverageStatus , ";
            l_QueryString += " 	CASE (((SELECT TOP 1 NbProtected from Log WITH (NOLOCK) WHERE LogsheetID = Logsheet.ID ORDER BY NbProtected ASC) + ";
            l_QueryString += " (SELECT TOP 1 NbProtected from Log WITH (NOLOCK) WHERE LogsheetID = Logsheet.ID ORDER BY NbProtected DESC)) /2.0)";
            l_QueryString += " 		WHEN NbRelevantMedia THEN (CASE NbRelevantMedia WHEN 0 THEN 0 ELSE 2 END) ";
            l_QueryString += " 		WHEN 0 THEN 0 ";
            l_QueryString += " 		ELSE 1 ";
            l_QueryString += " END ";
            l_QueryString += " FROM Logsheet ";
            l_QueryString += " WHERE Logsheet.ID = @2; ";

            l_QueryString += " UPDATE Logsheet ";
            l_QueryString += " SET PMCoverageStatus = LM.NewPMCoverageStatus ";
            l_QueryString += " FROM Logsheet JOIN @LogsheetModified LM ON LM.LogsheetID = Logsheet.ID ;";
          }
          l_QueryString += " (select 0,  LM.LogSheetID,LM.OldPMCoverageStatus , LM.NewPMCoverageStatus FROM @LogsheetModified LM) ";
          l_QueryString += " UNION";
          l_QueryString += " (select LogID, LAN.LogSheetID, 0 , 0 FROM @LogAssetNotify LAN)";

          // Same binding as the other per-log method: log ID, logsheet ID, three Int64 timecodes
          // and the item type byte fill @1 to @6.
          ReturnCode l_ReturnCode = l_RemoteDB.SelectWithLock(ref l_DataReaderRecord, l_QueryString, _log.ID.Value, _log.LogsheetID.Value,
                                                                                                               (Int64)_log.DoNotUseTimeCodePrimaryWithoutTypeForOptimization.Value.ToDB(),
                                                                                                               (Int64)_log.DoNotUseTimeCodeTodWithoutTypeForOptimization.Value.ToDB(),
                                                                                                               (Int64)_log.DoNotUseTimeCodeUserWithoutTypeForOptimization.Value.ToDB(),
                                                                                                               (Byte)_assetItemType);
          if (l_ReturnCode == ReturnCode.OK)
          {
            List<IDALogIDLogsheetIDPMCoverageStatus> l_LstElems = new List<IDALogIDLogsheetIDPMCoverageStatus>();
            while (l_DataReaderRecord.Read())
            {
              Int32 l_Id = 0;
              Int32 l_LogSheetID = 0;
              CIPRemoteConstants.PMCoverage l_OldPmCoverage = CIPRemoteConstants.PMCoverage.NONE_PROTECTED;
              CIPRemoteConstants.PMCoverage l_NewPmCoverage = CIPRemoteConstants.PMCoverage.NONE_PROTECTED;

              if (!l_DataReaderRecord.IsDBNull(0))
                l_Id = l_DataReaderRecord.GetInt32(0);

              if (!l_DataReaderRecord.IsDBNull(1))
                l_LogSheetID = l_DataReaderRecord.GetInt32(1);

              if (!l_DataReaderRecord.IsDBNull(2))
                l_OldPmCoverage = (CIPRemoteConstants.PMCoverage)l_DataReaderRecord.GetInt32(2);

              if (!l_DataReaderRecord.IsDBNull(3))
                l_NewPmCoverage = (CIPRemoteConstants.PMCoverage)l_DataReaderRecord.GetInt32(3);

              l_LstElems.Add(FactoryPrivate.Instance.CreateIDALogIDLogsheetIDPMCoverageStatus(l_Id, l_LogSheetID, l_NewPmCoverage, l_OldPmCoverage));
            }
            l_RetCode.ReturnCode = l_ReturnCode;
            l_RetCode.ReturnValue = l_LstElems;
          }
          else
            l_RetCode.ReturnCode = l_ReturnCode;
        }
        else
          l_RetCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception Exp)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
        l_RetCode.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (l_DataReaderRecord != null)
          {
            l_DataReaderRecord.Close();
            l_DataReaderRecord = null;
          }
          if (l_RemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_RemoteDB);
            l_RemoteDB = null;
          }
        }
        catch (Exception Exp)
        { InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp); }
      }
      return l_RetCode;
    }

    /// <summary>
    /// Recomputes protection for every active logsheet holding an active, protected LogsheetAsset
    /// whose asset item carries the given LsmSerialNum, and returns the IDs of those logsheets
    /// whose PMCoverageStatus actually changed. LogAsset links are not modified; only NbProtected
    /// of the logs in those logsheets and the logsheet status are recomputed.
    /// </summary>
    public ReturnCodeGeneric<List<int>> CheckCoverageForLsmSerialNum(uint _lsmSerialNum)
    {
      IInfraRemoteDb l_RemoteDB = null;
      SqlDataReader l_DataReaderRecord = null;
      ReturnCodeGeneric<List<int>> l_RetCode = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
      try
      {
        l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckAssociatedAssetByLog", m_LogType);
        if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          //Query string
          string l_QueryString = " DECLARE @LogsheetModified TABLE(LogsheetID int, OldPMStatus tinyint) ;";
          l_QueryString += " INSERT INTO @LogsheetModified(LogsheetID, OldPMStatus) ";
          l_QueryString += " SELECT Logsheet.ID , PMCoverageStatus ";
          l_QueryString += " FROM Logsheet ";
          l_QueryString += " WHERE Logsheet.Deactivated = 0 AND Logsheet.ID IN ";
          l_QueryString += "      (SELECT LogsheetAsset.LogsheetID FROM LogsheetAsset JOIN AssetItem ON LogsheetAsset.AssetID = AssetItem.AssetID ";
          l_QueryString += "                AND LogsheetAsset.ProtectedMedia = 1 AND AssetItem.LsmSerialNum = @1 AND LogsheetAsset.Deactivated = 0 );";

          // Every log of each affected logsheet is recounted, not only the logs linked to assets
          // with this serial number.
          l_QueryString += " UPDATE Log Set NbProtected = ";
          l_QueryString += " (Select Count(Distinct ProtectedMediaID ) ";
          l_QueryString += " From  LogAsset  JOIN AssetItem ON AssetItem.AssetID = LogAsset.AssetID ";
          l_QueryString += " WHERE LogAsset.LogID = Log.ID AND LogAsset.ProtectedMediaID is not null AND (AssetItem.Online = 1 OR (AssetItem.Online = 2 AND AssetItem.Status<128 And AssetItem.Type=2))  )";
          l_QueryString += " FROM Log JOIN @LogsheetModified LM ON Log.LogsheetID = LM.LogsheetID;";

          l_QueryString += " UPDATE Logsheet";
          l_QueryString += "  SET PMCoverageStatus =";
          // This variant uses the mean of NbProtected over the logsheet's logs, 0 when it has
          // none, instead of the midpoint of min and max; e.g. counts 1, 2 and 6 average 3.0, so
          // NbRelevantMedia 3 gives 2, where the midpoint 3.5 would give 1. The mapping is
          // otherwise the same: equal gives 2 (0 when NbRelevantMedia is 0), 0 gives 0, anything
          // else 1.
          l_QueryString += " 	CASE COALESCE((SELECT AVG(NbProtected *1.0) from Log WHERE LogsheetID = Logsheet.ID),0)";
          l_QueryString += " 		WHEN NbRelevantMedia THEN (CASE NbRelevantMedia WHEN 0 THEN 0 ELSE 2 END) ";
          l_QueryString += " 		WHEN 0 THEN 0 ";
          l_QueryString += " 		ELSE 1 ";
          l_QueryString += " END ";
          l_QueryString += " WHERE Logsheet.ID ";
          l_QueryString += " IN (SELECT LogsheetID FROM @LogsheetModified) ;" ;

          // Logsheets whose new status equals the snapshot are dropped, so the final SELECT lists
          // only logsheets that changed.
          l_QueryString += "DELETE  @LogsheetModified WHERE LogsheetID IN (SELECT LM.LogsheetID FROM  @LogsheetModified LM  JOIN Logsheet ON Logsheet.ID = LM.LogsheetID WHERE LM.OldPMStatus = Logsheet.PMCoverageStatus) ;";

          l_QueryString += "SELECT LogsheetID FROM @LogsheetModified;";


          // The unsigned serial number is the only argument and fills @1.
          ReturnCode l_ReturnCode = l_RemoteDB.SelectWithLock(ref l_DataReaderRecord, l_QueryString, _lsmSerialNum);
          if (l_ReturnCode == ReturnCode.OK)
          {
            // Reading IDs as Int32 fails if the column is not an int; NULL IDs are skipped.
            List<Int32> l_LstElems = new List<Int32>();
            while (l_DataReaderRecord.Read())
            {
              if (!l_DataReaderRecord.IsDBNull(0))
                l_LstElems.Add(l_DataReaderRecord.GetInt32(0));
            }
            l_RetCode.ReturnCode = l_ReturnCode;
            l_RetCode.ReturnValue = l_LstElems;
          }
          else
            l_RetCode.ReturnCode = l_ReturnCode;
        }
        else
          l_RetCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
      }
      catch (Exception Exp)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
        l_RetCode.ReturnCode = ReturnCode.NOT_OK;
      }
      finally
      {
        try
        {
          if (l_DataReaderRecord != null)
          {
            l_DataReaderRecord.Close();
            l_DataReaderRecord = null;
          }
          if (l_RemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_RemoteDB);
            l_RemoteDB = null;
          }
        }
        catch (Exception Exp)
        { InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp); }
      }
      return l_RetCode;
    }

    /// <summary>
    /// Delegates to the table-valued function TorbetorFct_LoggingAssociateKwToAssetByLog, passing
    /// the link clip type as a byte, and maps its six columns by position. Success returns OK with
    /// the list; every other path, including a disconnected database, returns NOT_OK with null.
    /// </summary>
    public ReturnCodeGeneric<List<IDAAssetIDKWIDKWValueKWTypeKWNumKWIL>> AssociateKwToAssetByLog(int _logID,
                                                                                                  int _minKW,
                                                                                                  int _assetID,
                                                                                                  CIPRemoteConstants.LogLinkClipType _logClipTypeRejected)
    {
      IInfraRemoteDb l_RemoteDB = null;
      SqlDataReader l_DataReaderRecord = null;
      try
      {
        l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("AssociateKwToAssetByLog", m_LogType);
        if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          String l_Query = "SELECT * FROM TorbetorFct_LoggingAssociateKwToAssetByLog(@1,@2,@3,@4)";

          ReturnCode l_ReturnCode = l_RemoteDB.Select(ref l_DataReaderRecord, l_Query, _logID, _minKW, _assetID, (Byte)_logClipTypeRejected);
          if (l_ReturnCode == ReturnCode.OK)
          {
            List<IDAAssetIDKWIDKWValueKWTypeKWNumKWIL> l_LstElems = new List<IDAAssetIDKWIDKWValueKWTypeKWNumKWIL>();
            while (l_DataReaderRecord.Read())
            {
              // Defaults used when a column is NULL: 0 for the numbers, null for the value string,
              // KeywordType.CLASSIC for the type and 0 for the byte.
              Int32 l_LogID = 0;
              Int32 l_KwID = 0;
              String l_KwValue = null;
              CIPRemoteConstants.KeywordType l_KwType = CIPRemoteConstants.KeywordType.CLASSIC;
              Int32 l_KwNum = 0;
              Byte l_KwInLinkList = 0;

              if (!l_DataReaderRecord.IsDBNull(0))
                l_LogID = l_DataReaderRecord.GetInt32(0);

              if (!l_DataReaderRecord.IsDBNull(1))
                l_KwID = l_DataReaderRecord.GetInt32(1);

              if (!l_DataReaderRecord.IsDBNull(2))
                l_KwValue = l_DataReaderRecord.GetString(2);

              // Column 3 is read as Int32 and cast to KeywordType and column 5 as a single byte;
              // the function's column types must match these getters, otherwise the read throws
              // and the whole call returns NOT_OK.
              if (!l_DataReaderRecord.IsDBNull(3))
                l_KwType = (CIPRemoteConstants.KeywordType)l_DataReaderRecord.GetInt32(3);

              if (!l_DataReaderRecord.IsDBNull(4))
                l_KwNum = l_DataReaderRecord.GetInt32(4);

              if (!l_DataReaderRecord.IsDBNull(5))
                l_KwInLinkList = l_DataReaderRecord.GetByte(5);

              l_LstElems.Add(FactoryPrivate.Instance.CreateIDAAssetIDKWIDKWValueKWTypeKWNumKWIL(l_LogID, l_KwID, l_KwValue, l_KwType, l_KwNum, l_KwInLinkList));
            }
            return new ReturnCodeGeneric<List<IDAAssetIDKWIDKWValueKWTypeKWNumKWIL>>(ReturnCode.OK, l_LstElems);
          }
        }
      }
      catch (Exception Exp)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
      }
      finally
      {
        try
        {
          if (l_DataReaderRecord != null)
          {
            l_DataReaderRecord.Close();
            l_DataReaderRecord = null;
          }
          if (l_RemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_RemoteDB);
            l_RemoteDB = null;
          }
        }
        catch (Exception Exp)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
        }
      }
      return new ReturnCodeGeneric<List<IDAAssetIDKWIDKWValueKWTypeKWNumKWIL>>(ReturnCode.NOT_OK, null);
    }

    /// <summary> Fill the _containsLog out parameter with true if the LogsheetId exists in Log table, _logGuid with
    ///           the Log.Guid if _containsLog is true, _assetGuid with the Asset.GUid from the record filled in Log table 
    ///           or LogsheetAssetMaterielId if Logsheet doesn't exist </summary>
    public ReturnCode GetLogAndClipFileFromLogsheet(int _logsheetId, out bool _containsLog, out Guid _logGuid, out Guid _assetGuid)
    {
      // The out parameters are set before anything can fail, so they hold false and Guid.Empty on
      // every failure path; OK is returned only when a row is read.
      ReturnCode l_RetCode = ReturnCode.NOT_OK;
      _containsLog = false;
      _logGuid = Guid.Empty;
      _assetGuid = Guid.Empty;
      String l_QueryString = string.Empty;

      // Get from any Logsheet
      IInfraRemoteDb l_RemoteDB = null;
      SqlDataReader l_DataReaderRecord = null;
      try
      {
        l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogAndPreviewAssetGuidFromLogsheet", m_LogType);

        if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          // The first branch takes assets linked to the logsheet's logs through LogAsset,
          // restricted to media relevant to the logsheet; the second takes assets attached
          // directly through LogsheetAssetMaterielID, with a NULL log GUID, IsPreview -1 and the
          // asset's TCIn as timecode. Both need an asset item with Online @2 and Type @3. The
          // ordering puts preview rows first, then the earliest timecode, then master items, so
          // second-branch rows sort after first-branch rows with IsPreview 0 or above.
          l_QueryString = "SELECT [Log].Guid as LogGuid, Asset.Guid as AssetGuid, LogsheetRelevantMedia.IsPreview, AssetItem.IsMaster, [Log].TimeCodePrimary FROM Logsheet\r\n" +
                          "INNER JOIN [Log] ON [Log].LogsheetId = Logsheet.Id\r\n" +
                          "INNER JOIN LogAsset ON LogAsset.LogID = [Log].[ID]\r\n" +
                          "INNER JOIN AssetItem aiJoin ON aiJoin.AssetID = LogAsset.AssetID\r\n" +
                          "INNER JOIN Asset ON Asset.[ID] = aiJoin.AssetID\r\n" +
                          "INNER JOIN MediaItem ON MediaItem.[ID] = aiJoin.MediaItemID\r\n" +
                          "INNER JOIN LogsheetRelevantMedia ON LogsheetRelevantMedia.LogsheetID = Logsheet.Id AND LogsheetRelevantMedia.MediaID = MediaItem.MediaID\r\n" +
                          "INNER JOIN AssetItem ON AssetItem.AssetId = Asset.Id\r\n" +
                          "WHERE Logsheet.Id = @1\r\n" +
                          "AND AssetItem.[Online] = @2\r\n" +
                          "AND AssetItem.[Type] = @3\r\n" +
                          "UNION\r\n" +
                          "SELECT NULL as LogGuid, Asset.Guid as AssetGuid, -1 as IsPreview, AssetItem.IsMaster, Asset.TCIn as TimeCodePrimary FROM Logsheet\r\n" +
                          "INNER JOIN LogsheetAssetMaterielID ON LogsheetAssetMaterielID.LogsheetId = Logsheet.Id\r\n" +
                          "INNER JOIN Asset ON LogsheetAssetMaterielID.AssetId = Asset.Id\r\n" + 
                          "INNER JOIN AssetItem ON AssetItem.AssetId = Asset.Id\r\n" +
                          "WHERE Logsheet.Id = @1\r\n" +
                          "AND AssetItem.[Online] = @2\r\n" +
                          "AND AssetItem.[Type] = @3\r\n" +
                          "ORDER BY LogsheetRelevantMedia.IsPreview DESC, TimeCodePrimary ASC, AssetItem.IsMaster DESC";
          if (l_RemoteDB.Select(ref l_DataReaderRecord, l_QueryString, _logsheetId,
                                                                      CIPRemoteConstants.OnlineStatus.MOUNTED_ONLINE,
                                                                      CIPRemoteConstants.AssetItemType.FILE) == true)
          {
            // Only the first row is used: a non-NULL log GUID sets _containsLog and _logGuid, and
            // the asset GUID from column 1 is taken either way.
            if (l_DataReaderRecord.Read())
            {
              if (!l_DataReaderRecord.IsDBNull(0))
              {
                _containsLog = true;
                _logGuid = l_DataReaderRecord.GetGuid(0);
              }
              else
                _containsLog = false;

              _assetGuid = l_DataReaderRecord.GetGuid(1);

              l_RetCode = ReturnCode.OK;
            }
          }

          // Closed and nulled on the normal path so the finally block skips it.
          if (l_DataReaderRecord != null)
          {
            l_DataReaderRecord.Close();
            l_DataReaderRecord = null;
          }
       }
      }
      catch (Exception Exp)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
      }
      finally
      {
        try
        {
          if (l_DataReaderRecord != null)
          {
            l_DataReaderRecord.Close();
            l_DataReaderRecord = null;
          }
          if (l_RemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_RemoteDB);
            l_RemoteDB = null;
          }
        }
        catch (Exception Exp)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
        }
      }

      return l_RetCode;
    }

    /// <summary> Returns the Asset.Guid of an online clip associated with the log, preview and master clips first </summary>
    public ReturnCodeGeneric<Guid> GetPreviewAssetGuidFromLogGuid(Guid _logGuid)
    {
      IInfraRemoteDb l_RemoteDB = null;
      // Starts as a result holding Guid.Empty; a disconnected database or an exception returns
      // this object unchanged.
      ReturnCodeGeneric<Guid> l_RetAssetGuid = new ReturnCodeGeneric<Guid>(Guid.Empty);
      try
      {
        l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMasterAssetGuidFromLogGuid", m_LogType);
        if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          // The LEFT JOIN keeps items whose media is not relevant to the log's logsheet; their
          // IsPreview is NULL, which SQL Server sorts last in descending order, so relevant
          // preview clips come first, then master items. Only items whose Online equals @2, passed
          // as MOUNTED_ONLINE, qualify.
          string l_QueryString = @"
            SELECT TOP 1 a.[Guid]
            FROM [Log] l
            INNER JOIN LogAsset la ON la.LogID = l.[ID]
            INNER JOIN AssetItem ai ON ai.AssetID = la.AssetID
            INNER JOIN Asset a ON a.[ID] = ai.AssetID
            INNER JOIN MediaItem mi ON mi.[ID] = ai.MediaItemID
            LEFT JOIN LogsheetRelevantMedia lsrm ON lsrm.LogsheetID = l.LogsheetID AND lsrm.MediaID = mi.MediaID
            WHERE l.[Guid] = @1
            AND ai.[Online] = @2
            ORDER BY lsrm.IsPreview DESC, ai.IsMaster DESC
          ";

          l_RetAssetGuid = l_RemoteDB.Scalar<Guid>(l_QueryString, _logGuid, CIPRemoteConstants.OnlineStatus.MOUNTED_ONLINE);
        }
      }
      catch (Exception Exp)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
      }
      finally
      {
        try
        {
          if (l_RemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_RemoteDB);
            l_RemoteDB = null;
          }
        }
        catch (Exception Exp)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
        }
      }
      return l_RetAssetGuid;
    }

    /// <summary> Returns the Asset.Guid of a clip associated with the log, master clips first </summary>
    public ReturnCodeGeneric<Guid> GetMasterAssetGuidFromLogGuid(Guid _logGuid)
    {
      IInfraRemoteDb l_RemoteDB = null;
      ReturnCodeGeneric<Guid> l_RetAssetGuid = new ReturnCodeGeneric<Guid>(Guid.Empty);
      try
      {
        l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMasterAssetGuidFromLogGuid", m_LogType);
        if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          // No online or media filter here: any item of any linked asset qualifies, and IsMaster
          // DESC makes TOP 1 prefer a master item.
          string l_QueryString = @"
            SELECT TOP 1 a.[Guid]
            FROM [Log] l
            INNER JOIN LogAsset la ON la.LogID = l.[ID]
            INNER JOIN AssetItem ai ON ai.AssetID = la.AssetID
            INNER JOIN Asset a ON a.[ID] = ai.AssetID
            WHERE l.[Guid] = @1
            ORDER BY ai.IsMaster DESC
          ";

          l_RetAssetGuid = l_RemoteDB.Scalar<Guid>(l_QueryString, _logGuid);
        }
      }
      catch (Exception Exp)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
      }
      finally
      {
        try
        {
          if (l_RemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_RemoteDB);
            l_RemoteDB = null;
          }
        }
        catch (Exception Exp)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
        }
      }
      return l_RetAssetGuid;
    }

    /// <summary> Returns the Asset.Guid of a clip associated with the earliest log of the logsheet, master clips first </summary>
    public ReturnCodeGeneric<Guid> GetMasterAssetGuidFromLogsheetGuid(Guid _logsheetGuid)
    {
      IInfraRemoteDb l_RemoteDB = null;
      ReturnCodeGeneric<Guid> l_RetAssetGuid = new ReturnCodeGeneric<Guid>(Guid.Empty);
      try
      {
        l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMasterAssetGuidFromLogsheetGuid", m_LogType);
        if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          // TimeCodePrimary belongs to Log, so the earliest log of the logsheet decides which
          // assets are considered; among its assets master items come first.
          string l_QueryString = @"
            SELECT TOP 1 a.[Guid]
            FROM [Log] l
            INNER JOIN Logsheet ls ON ls.[ID] = l.LogsheetID
            INNER JOIN LogAsset la ON la.LogID = l.[ID]
            INNER JOIN AssetItem ai ON ai.AssetID = la.AssetID
            INNER JOIN Asset a ON a.[ID] = ai.AssetID
            WHERE ls.[Guid] = @1
            ORDER BY TimeCodePrimary ASC, ai.IsMaster DESC
          ";

          l_RetAssetGuid = l_RemoteDB.Scalar<Guid>(l_QueryString, _logsheetGuid);
        }
      }
      catch (Exception Exp)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
      }
      finally
      {
        try
        {
          if (l_RemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_RemoteDB);
            l_RemoteDB = null;
          }
        }
        catch (Exception Exp)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
        }
      }
      return l_RetAssetGuid;
    }

    /// <summary> Returns the Asset.Guid / Log.Guid pairs associated with the given logs </summary>
    public ReturnCodeGeneric<List<IDALogGuidAssetGuid>> GetLogAsset(IEnumerable<Guid> _logGuids)
    {
      IInfraRemoteDb l_RemoteDB = null;
      // The list stays null unless the query succeeds or no GUIDs were given.
      ReturnCodeGeneric<List<IDALogGuidAssetGuid>> l_RetCodeIDALogGuidAssetGuid = new ReturnCodeGeneric<List<IDALogGuidAssetGuid>>(null);
      SqlDataReader l_DataReaderRecord = null;
      try
      {
        l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogAsset", m_LogType);
        if (l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
        {

          // Joins the GUIDs so the quotes in the query complete each entry: g1 and g2 give g1'
          // ,'g2, which the format turns into IN ('g1' ,'g2'). An empty sequence gives an empty
          // string and is answered below without a query.
          string l_StrGuidsLogs = string.Join(@"' ,'", _logGuids);
          if (!string.IsNullOrEmpty(l_StrGuidsLogs))
          {
            string l_QueryString = string.Format(@"
            SELECT a.[Guid], l.[Guid]
            FROM [Log] l
            INNER JOIN LogAsset la ON la.LogID = l.[ID]
            INNER JOIN Asset a ON a.[ID] = la.AssetID
            WHERE l.[Guid] IN ('{0}')", l_StrGuidsLogs);

            ReturnCode l_RetCode = l_RemoteDB.Select(ref l_DataReaderRecord, l_QueryString);
            if (l_RetCode == ReturnCode.OK)
            {
              List<IDALogGuidAssetGuid> l_ListLogAssetGuid = new List<IDALogGuidAssetGuid>();
              while (l_DataReaderRecord.Read())
              {
                // Pairs with either GUID NULL are skipped; the factory receives the asset GUID
                // first and the log GUID second, matching the column order.
                if (!l_DataReaderRecord.IsDBNull(0) && !l_DataReaderRecord.IsDBNull(1))
                  l_ListLogAssetGuid.Add(FactoryPrivate.Instance.CreateIDALogGuidAssetGuid(l_DataReaderRecord.GetGuid(0), l_DataReaderRecord.GetGuid(1)));
              }
              l_RetCodeIDALogGuidAssetGuid.ReturnValue = l_ListLogAssetGuid;
              l_RetCodeIDALogGuidAssetGuid.ReturnCode = ReturnCode.OK;
            }
          }
          else
          {
            // An empty request yields OK with an empty list, distinct from the null list left by a
            // failure.
            l_RetCodeIDALogGuidAssetGuid = new ReturnCodeGeneric<List<IDALogGuidAssetGuid>>(ReturnCode.OK, new List<IDALogGuidAssetGuid>(0));
          }
        }
      }
      catch (Exception Exp)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
      }
      finally
      {
        try
        {
          if (l_DataReaderRecord != null)
          {
            l_DataReaderRecord.Close();
            l_DataReaderRecord = null;
          }
          if (l_RemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_RemoteDB);
            l_RemoteDB = null;
          }
        }
        catch (Exception Exp)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
        }
      }
      return l_RetCodeIDALogGuidAssetGuid;
    }

    /// <summary>
    /// Lists the assets linked to the log that have at least one item matching the user manager's
    /// AssetItemClause and either Online = 1 or Type 2 with Status below 128, returning each
    /// asset's ID, name and virtual source name.
    /// </summary>
    public ReturnCodeGeneric<List<IDALogAssetName>> GetAssociatedAssetInfo(IDAUserManager _daUserManager, Int32 _logID)
    {
      IInfraRemoteDb l_RemoteDB = null;
      ReturnCodeGeneric<List<IDALogAssetName>> l_LogAssetRetCode;

      SqlDataReader l_LogDataReaderRecord = null;
      try
      {
        l_RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssociatedAssetInfo", m_LogType);
        if(l_RemoteDB.Status == InfraEnumStatus.CONNECTED)
        {
          // AssetItemClause is inserted into the SQL text between AND keywords, so it must be a
          // complete boolean expression over AssetItem; only _logID is passed as a parameter.
          string l_QueryString = @"SELECT LogAsset.AssetID, Asset.Name, Asset.VirtualSourceName FROM LogAsset, Asset WHERE LogAsset.LogID = @1 and Asset.ID = LogAsset.AssetID
		      AND EXISTS (SELECT AssetItem.ID	FROM AssetItem	WHERE AssetItem.AssetID = LogAsset.AssetID AND " + _daUserManager.AssetItemClause + " AND (AssetItem.Online = 1 OR (AssetItem.Type = 2 AND AssetItem.Status < 128))) ";

          ReturnCode l_ReturnCode = l_RemoteDB.Select(ref l_LogDataReaderRecord, l_QueryString, _logID);
          if (l_ReturnCode == ReturnCode.OK)
          {
            List<IDALogAssetName> l_ListLogAssetName = new List<IDALogAssetName>();
            while (l_LogDataReaderRecord.Read())
            {
              IDALogAssetName l_CurrentAssetName = DAFactory.Instance.CreateIDALogAssetName("GetAssociatedAssetInfo");

              // AssetID comes from the LogAsset join and is read without a NULL check; NULL names
              // and source names become empty strings instead.
              l_CurrentAssetName.AssetID = l_LogDataReaderRecord.GetInt32(0);
              l_CurrentAssetName.LogID = _logID;

              if (l_LogDataReaderRecord.IsDBNull(1))
                l_CurrentAssetName.AssetName = string.Empty;
              else
                l_CurrentAssetName.AssetName = l_LogDataReaderRecord.GetString(1);

              if (l_LogDataReaderRecord.IsDBNull(2))
                l_CurrentAssetName.SourceName = string.Empty;
              else
                l_CurrentAssetName.SourceName = l_LogDataReaderRecord.GetString(2);

              l_ListLogAssetName.Add(l_CurrentAssetName);
            }

            l_LogAssetRetCode = new ReturnCodeGeneric<List<IDALogAssetName>>(ReturnCode.OK, l_ListLogAssetName);
          }
          else
            l_LogAssetRetCode = new ReturnCodeGeneric<List<IDALogAssetName>>(l_ReturnCode, null);
        }
        else
          l_LogAssetRetCode = new ReturnCodeGeneric<List<IDALogAssetName>>(ReturnCode.NONE_DATABASE_CONNECTED, null);
      }
      catch (Exception Exp)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
        // An exception replaces any partial result with one built from null alone, so no list is
        // returned.
        l_LogAssetRetCode = new ReturnCodeGeneric<List<IDALogAssetName>>(null);
      }
      finally
      {
        // The reader and the handle are released in separate try blocks, so a failure while
        // closing the reader still lets Destroy run.
        try
        {
          if (l_LogDataReaderRecord != null)
          {
            l_LogDataReaderRecord.Close();
            l_LogDataReaderRecord = null;
          }
        }
        catch (Exception Exp)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
        }

        try
        {
          if (l_RemoteDB != null)
          {
            InfraFactoryDataAccess.Instance.Destroy(l_RemoteDB);
            l_RemoteDB = null;
          }
        }
        catch (Exception Exp)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
        }
      }
      return l_LogAssetRetCode;
    }
	}
}
