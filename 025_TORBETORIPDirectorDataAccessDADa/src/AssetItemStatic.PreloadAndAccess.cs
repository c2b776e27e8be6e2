/*
 * Reads and updates AssetItem data and related tables. Each method opens its own remote database
 * handle from InfraFactoryDataAccess and destroys it in a finally block; the preload list instead
 * borrows a temporary private asset item from FactoryPrivate. GetItemsToPreload runs a fixed
 * sequence of SELECTs for one log and joins their rows in priority order, each query restricted by
 * the current user manager's AssetItemClause. UpdatePlayerTrainLive counts a serial's live video
 * items and derives a camera letter from that count. It then runs three updates inside one
 * transaction that commits only if every step succeeds. The other methods are single-statement
 * lookups, counts and a delete that catch and log exceptions and report failure through a
 * ReturnCode such as NOT_OK or NONE_DATABASE_CONNECTED.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;



namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region AssetItemStatic

    internal partial class AssetItemStatic : IDAAssetItemStatic
    {
        /// <summary>
        /// Builds the preload list for log _logID from seven queries run one after another,
        /// appending each batch's rows to l_List in query order: the four IsPreview = 1 queries
        /// first, then the three IsPreview = 0 queries. Nothing removes duplicates, so an item
        /// matched by more than one query appears once per match. A batch whose call is not OK adds
        /// nothing and the remaining batches still run. An exception leaves the method after l_Temp
        /// has been destroyed.
        /// </summary>
        public List<IDAAssetItem> GetItemsToPreload(int _logID, IDAUserManager _CurrentUserManager)
        {
            List<IDAAssetItem> l_List = new List<IDAAssetItem>();

            // Reused for every batch; each SelectFromDB call overwrites it before it is tested.
            ReturnCodeGeneric<List<IDAAssetItem>> l_ListReturn;
            // Private asset item used only as the object that runs SelectFromDB; it is not added
            // to the result and has to go back to FactoryPrivate.Destroy, which the finally block
            // does.
            IDAPrivateAssetItem l_Temp = FactoryPrivate.Instance.CreateAssetItem();

            try
            {
                // Preview assets attached to the log's logsheet through LogsheetAsset and
                // LogAsset, whose relevant media already has an online video item with LsmID 0
                // matched by LouthID. The user clause is spliced in twice, once inside the EXISTS
                // and once on the outer AssetItem rows, so both levels are filtered. @1 is the log
                // ID, @2 the online status and @3 the item type.
                String l_SQLString = "SELECT AssetItem.* FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID AND AssetItem.Online=@2 AND AssetID IN " +
                                     " ( " +
                                     "	SELECT LogsheetAsset.AssetID FROM LogsheetAsset,LogsheetRelevantMedia, LogAsset, Asset " +
                                     "	WHERE LogsheetRelevantMedia.ID= LogsheetAsset.LogsheetRelevantMediaID " +
                                     "	AND LogAsset.AssetID=LogsheetAsset.AssetID " +
                                     "	AND Asset.ID=LogsheetAsset.AssetID " +
                                     "	AND LogsheetRelevantMedia.LogsheetID=(SELECT LogSheetID FROM Log WHERE Log.ID=@1) " +
                                     "	AND LogAsset.LogID = @1 " +
                                     "	AND IsPreview = 1 " +
                                     "	AND Exists(SELECT 0 FROM AssetItem WHERE SourceLouthID IN (SELECT LouthID FROM MediaItem WHERE MediaID=LogsheetRelevantMedia.MediaID " +
                                     "	AND MediaItem.LouthID is not null) AND Type=@3 AND LsmID=0 AND Online=@2 AND " + _CurrentUserManager.AssetItemClause + ") " +
                                     " ) "+
                                     " AND " + _CurrentUserManager.AssetItemClause + " "+
                                     "ORDER BY LimitDuration DESC";
                // The argument array binds in order to @1, @2, @3, so its order must follow the
                // placeholder numbering in the SQL text.
                l_ListReturn = l_Temp.SelectFromDB(l_SQLString,
                                     new Object[] { _logID, (byte)CIPRemoteConstants.OnlineStatus.Present, (byte)CIPRemoteConstants.AssetItemType.VIDEO },false);
                // The ReturnCode is checked first so ReturnValue is read only for a successful
                // batch; an empty batch is skipped.
                if (l_ListReturn == ReturnCode.OK && l_ListReturn.ReturnValue.Count > 0)
                {
                    l_List.AddRange(l_ListReturn.ReturnValue);
                }

                // Same as the first query but with NOT EXISTS, so the two batches do not overlap:
                // preview assets whose media has no matching online video item come after those
                // whose media has one.
                l_SQLString = "SELECT AssetItem.* FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID AND AssetItem.Online=@2 AND AssetID IN " +
                                     " ( " +
                                     "	SELECT LogsheetAsset.AssetID FROM LogsheetAsset,LogsheetRelevantMedia, LogAsset, Asset " +
                                     "	WHERE LogsheetRelevantMedia.ID= LogsheetAsset.LogsheetRelevantMediaID " +
                                     "	AND LogAsset.AssetID=LogsheetAsset.AssetID " +
                                     "	AND Asset.ID=LogsheetAsset.AssetID " +
                                     "	AND LogsheetRelevantMedia.LogsheetID=(SELECT LogSheetID FROM Log WHERE Log.ID=@1) " +
                                     "	AND LogAsset.LogID = @1 " +
                                     "	AND IsPreview = 1 " +
                                     "	AND not Exists(SELECT 0 FROM AssetItem WHERE SourceLouthID IN (SELECT LouthID FROM MediaItem WHERE MediaID=LogsheetRelevantMedia.MediaID " +
                                     "	AND MediaItem.LouthID is not null) AND Type=@3 AND LsmID=0 AND Online=@2 AND " + _CurrentUserManager.AssetItemClause + ") " +
                                     " ) " +
                                     " AND " + _CurrentUserManager.AssetItemClause + " " +
                                     "ORDER BY LimitDuration DESC";
                l_ListReturn = l_Temp.SelectFromDB(l_SQLString,
                                     new Object[] { _logID, (byte)CIPRemoteConstants.OnlineStatus.Present, (byte)CIPRemoteConstants.AssetItemType.VIDEO },false);
                if (l_ListReturn == ReturnCode.OK && l_ListReturn.ReturnValue.Count > 0)
                {
                    l_List.AddRange(l_ListReturn.ReturnValue);
                }
                // Preview items taken directly from the media of the log's logsheet. It selects
                // online video items with LsmID 0 whose SourceLouthID matches a MediaItem LouthID
                // and whose AssetItemTodLimitIn is not later than the log's TimeCodeTod. Here @2
                // is the type and @3 the online status, the reverse of the first two queries.
                l_SQLString = "SELECT AssetItem.* FROM LogsheetRelevantMedia, MediaItem, AssetItem, Log, Asset " +
                              " WHERE AssetItem.AssetID = Asset.ID AND LogsheetRelevantMedia.MediaID= MediaItem.MediaID AND MediaItem.LouthID = AssetItem.SourceLouthID " +
                              "	AND AssetItem.Type=@2 AND AssetItem.Online=@3 AND AssetItem.LsmID=0 " +
                              "	AND LogsheetRelevantMedia.LogsheetID=Log.LogSheetID " +
                              "	AND Log.ID=@1 " +
                              "	AND AssetItem.AssetItemTodLimitIn<=Log.TimeCodeTod " +
                              "	AND IsPreview = 1	 "+
                              "	 AND " + _CurrentUserManager.AssetItemClause + " "+
                              "ORDER BY LimitDuration DESC";
                // Arguments are ordered log ID, type, online to match this query's @2 = Type and
                // @3 = Online.
                l_ListReturn = l_Temp.SelectFromDB(l_SQLString,
                                     new Object[] { _logID, (byte)CIPRemoteConstants.AssetItemType.VIDEO, (byte)CIPRemoteConstants.OnlineStatus.Present },false);
                if (l_ListReturn == ReturnCode.OK && l_ListReturn.ReturnValue.Count > 0)
                {
                    l_List.AddRange(l_ListReturn.ReturnValue); 
                }

                // Preview items from the logsheet's media whose asset is linked to this log in
                // LogAsset with a null ProtectedMediaID. There is no type or LsmID filter here, so
                // only two parameters are bound.
                l_SQLString = "SELECT AssetItem.* FROM LogsheetRelevantMedia, MediaItem, AssetItem , Asset " +
                              " WHERE AssetItem.AssetID = Asset.ID AND LogsheetRelevantMedia.MediaID= MediaItem.MediaID AND AssetItem.SourceLouthID=MediaItem.LouthID " +
                              "	AND AssetItem.Online=@2" +
                              "	AND LogsheetRelevantMedia.LogsheetID=(SELECT LogSheetID FROM Log WHERE Log.ID=@1) " +
                              "	AND EXISTS (SELECT 0 FROM LogAsset WHERE LogID=@1 AND LogAsset.AssetID=AssetItem.AssetID AND ProtectedMediaID is NULL) " +
                              "	AND IsPreview = 1 " +
                              " AND " + _CurrentUserManager.AssetItemClause + " "+
                              "ORDER BY LimitDuration DESC";
                l_ListReturn = l_Temp.SelectFromDB(l_SQLString, new Object[] { _logID,(byte)CIPRemoteConstants.OnlineStatus.Present },false);
                if (l_ListReturn == ReturnCode.OK && l_ListReturn.ReturnValue.Count > 0)
                {
                    l_List.AddRange(l_ListReturn.ReturnValue);
                }

                // Non-preview counterpart of the first query without the EXISTS test on the media,
                // so every online item of the log's non-preview logsheet assets visible under the
                // user clause is taken.
                l_SQLString = "SELECT AssetItem.* FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID "+
                                     " AND AssetItem.Online=@2 AND AssetID IN " +
                                     " ( " +
                                     "	SELECT LogsheetAsset.AssetID FROM LogsheetAsset,LogsheetRelevantMedia, LogAsset, Asset " +
                                     "	WHERE LogsheetRelevantMedia.ID= LogsheetAsset.LogsheetRelevantMediaID " +
                                     "	AND LogAsset.AssetID=LogsheetAsset.AssetID " +
                                     "	AND Asset.ID=LogsheetAsset.AssetID " +
                                     "	AND LogsheetRelevantMedia.LogsheetID=(SELECT LogSheetID FROM Log WHERE Log.ID=@1) " +
                                     "	AND LogAsset.LogID = @1 " +
                                     "	AND IsPreview = 0 " +
                                    " ) " + 
                                    " AND " + _CurrentUserManager.AssetItemClause + " " +
                                    "ORDER BY LimitDuration DESC";
                
                l_ListReturn = l_Temp.SelectFromDB(l_SQLString,
                                     new Object[] { _logID, (byte)CIPRemoteConstants.OnlineStatus.Present },false);
                if (l_ListReturn == ReturnCode.OK && l_ListReturn.ReturnValue.Count > 0)
                {
                    l_List.AddRange(l_ListReturn.ReturnValue);
                }
                // Non-preview counterpart of the TimeCodeTod query. It has no ORDER BY, so this
                // batch keeps whatever row order the database returns.
                l_SQLString = "SELECT AssetItem.* FROM LogsheetRelevantMedia, MediaItem, AssetItem, Log, Asset " +
                              " WHERE AssetItem.AssetID = Asset.ID " +
                              " AND LogsheetRelevantMedia.MediaID= MediaItem.MediaID AND MediaItem.LouthID = AssetItem.SourceLouthID " +
                              "	AND AssetItem.Type=@2 AND AssetItem.Online=@3 AND AssetItem.LsmID=0 " +
                              "	AND LogsheetRelevantMedia.LogsheetID=Log.LogSheetID " +
                              "	AND Log.ID=@1 " +
                              "	AND AssetItem.AssetItemTodLimitIn<=Log.TimeCodeTod " +
                              "	AND IsPreview = 0" +
                              " AND " + _CurrentUserManager.AssetItemClause + " ";
                // Bound as log ID, type, online to match @2 = Type and @3 = Online, as in the
                // preview version.
                l_ListReturn = l_Temp.SelectFromDB(l_SQLString,
                                     new Object[] { _logID, (byte)CIPRemoteConstants.AssetItemType.VIDEO, (byte)CIPRemoteConstants.OnlineStatus.Present },false);
                if (l_ListReturn == ReturnCode.OK && l_ListReturn.ReturnValue.Count > 0)
                {
                    l_List.AddRange(l_ListReturn.ReturnValue);
                }

                // Non-preview counterpart of the unprotected LogAsset query; as there, items are
                // not filtered by type or LsmID.
                l_SQLString = "SELECT AssetItem.* FROM LogsheetRelevantMedia, MediaItem, AssetItem , Asset " +
                              " WHERE AssetItem.AssetID = Asset.ID "+
                              " AND LogsheetRelevantMedia.MediaID= MediaItem.MediaID AND AssetItem.SourceLouthID=MediaItem.LouthID " +
                              "	AND AssetItem.Online=@2" +
                              "	AND LogsheetRelevantMedia.LogsheetID=(SELECT LogSheetID FROM Log WHERE Log.ID=@1) " +
                              "	AND EXISTS (SELECT 0 FROM LogAsset WHERE LogID=@1 AND LogAsset.AssetID=AssetItem.AssetID AND ProtectedMediaID is NULL) " +
                              "	AND IsPreview = 0 " +
                              " AND " + _CurrentUserManager.AssetItemClause + " " +
                              "ORDER BY LimitDuration DESC";
                l_ListReturn = l_Temp.SelectFromDB(l_SQLString, new Object[] { _logID, (byte)CIPRemoteConstants.OnlineStatus.Present },false);
                if (l_ListReturn == ReturnCode.OK && l_ListReturn.ReturnValue.Count > 0)
                {
                    l_List.AddRange(l_ListReturn.ReturnValue);
                }
            }
            finally
            {
                // Runs whether the batches succeed or throw, so the temporary item goes back to
                // the factory in both cases.
                FactoryPrivate.Instance.Destroy(l_Temp);
            }

            return l_List;
        }

        #region UpdatePlayerTrainLive

        #region UpdatePlayerTrainLive

        /// <summary>
        /// Recomputes the live-train markers of SourceItem and PlayerItem rows for LSM serial
        /// _lsmSerialNum inside one transaction. l_sqlRes is set to a stage-specific error code
        /// before each stage and becomes OK only after all stages succeed. The returned code
        /// therefore names the stage that failed, and the bool reports whether the commit branch
        /// was taken.
        /// </summary>
        public ReturnCodeGeneric<bool> UpdatePlayerTrainLive(uint _lsmSerialNum)
        {
	        string l_strSQL;
	        byte byKey;	
	        Boolean bRes = true;
	
	        // Count of online live video items for the serial; it becomes the offset of the camera
	        // letter held in byKey.
	        int l_CamIndex = 0;
	        ReturnCode l_sqlRes = ReturnCode.OK;

	        IInfraRemoteDb infraRemoteDb = null;
	        SqlDataReader reader = null;
	        try
	        {
	        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdatePlayerTrainLive", m_LogType);
            // Read-uncommitted isolation lets the count and the EXISTS checks see rows that other
            // transactions have not yet committed.
            infraRemoteDb.BeginTransaction(IsolationLevel.ReadUncommitted);

            // Error code reported if the count cannot be read.
            l_sqlRes = ReturnCode.MANAGEMENT_ERROR_READ_NB_TRAIN;
	        l_strSQL = "SELECT COUNT(0) FROM AssetItem WHERE AssetItem.LsmSerialNum = @1 AND [Type] = @3 AND AssetItem.LsmID = 0 AND AssetItem.Online = @2";

	        // Counts online VIDEO items with LsmID 0 for the serial; the arguments bind to @1
	        // serial, @2 online and @3 type. A null scalar counts as a failure, just like a non-OK
	        // return.
	        ReturnCodeGeneric<int?> l_scalarResult = infraRemoteDb.Scalar<int?>(l_strSQL, _lsmSerialNum, (byte)CIPRemoteConstants.OnlineStatus.Present, (byte)CIPRemoteConstants.AssetItemType.VIDEO);
            if (l_scalarResult == ReturnCode.OK)
            {
                if (l_scalarResult.ReturnValue.HasValue)
                {
                    l_CamIndex = l_scalarResult.ReturnValue.Value;
                }
                else
                {
                    bRes = false;
                }
            }
            else
            {
                bRes = false;
            }

	        if (bRes)
	        {
		        l_sqlRes = ReturnCode.MANAGEMENT_ERROR_UPDATE_PLAYER_TRAIN_LIVE;

		        // Turns the count into a camera letter. With 2 items, 65 + 2 = 67 gives 'C'; with
		        // 0 items the key is 'A'. Convert.ToByte throws OverflowException once the sum
		        // passes 255, that is above 190 items, and the catch then rolls back.
		        byKey = Convert.ToByte(Convert.ToByte('A') + Convert.ToByte(l_CamIndex));

		        // Source SOURCEITEM
		        l_strSQL = "UPDATE " +	
                           " SourceItem " +	
                           "SET " +
                               " PlayerLiveTrainLsmSN = LsmSerialNum, " +
                               "PlayerLiveTrainCamera = CAST(CHAR(ASCII('A') + Num - 1) AS nchar(1)) " +			// Forcer le Num avec le Camera de LSM
                           "WHERE "  +
                               " Type = @1" +
                               " AND Online = @2" +
                               " AND (PlayerLiveTrainLsmSN   = @3 OR PlayerLiveTrainLsmSN  IS NULL)" +
                               " AND (PlayerLiveTrainCamera >= @4 OR PlayerLiveTrainCamera IS NULL)" +
                               " AND  EXISTS (" +
                                        " SELECT " +
                                            " ID " + 
                                        "FROM " +
                                            "AssetItem " +
                                        "WHERE " +
                                            " AssetItem.LsmSerialNum = SourceItem.LsmSerialNum " +
                                            "AND  AssetItem.LsmID        = 0 " +
                                            "AND (ASCII(AssetItem.Camera) - ASCII('A') + 1) >= SourceItem.Num " +
                                            "AND  AssetItem.Online    = @5 " +
                                        ") ";
                // Binds @1 type VST, @2 online, @3 serial as int, @4 byKey as a one-character
                // string and @5 online status as byte.
                if (infraRemoteDb.Update(l_strSQL, CIPRemoteConstants.SourceItemType.VST, CIPRemoteConstants.OnlineStatus.Present, (int)_lsmSerialNum, Convert.ToString(Convert.ToChar(byKey)), (byte)CIPRemoteConstants.OnlineStatus.Present) != ReturnCode.OK)
		        {
			        bRes = false;
		        }

                if (bRes)
                {
                    // Player PLAYERITEM
                    l_strSQL = "UPDATE " +
                                         " PlayerItem " +
                            "SET " +
                                     " PlayerLiveTrainLsmSN = LsmSerialNum, " +
                                     "PlayerLiveTrainCamera = 'A' " +
                            "WHERE " +
                                         "Online = @1" +
                                         " AND (PlayerLiveTrainLsmSN   = @2 OR PlayerLiveTrainLsmSN  IS NULL)" +
                                         " AND (PlayerLiveTrainCamera >= @3 OR PlayerLiveTrainCamera IS NULL)" +
                                         " AND  EXISTS (" +
                                                  " SELECT " +
                                                          "ID " +
                                                  "FROM " +
                                                          "AssetItem " +
                                                  "WHERE " +
                                                          "AssetItem.LsmSerialNum = PlayerItem.LsmSerialNum " +
                                                          "AND AssetItem.LsmID        = 0 " +
                                                          "AND AssetItem.Online    = @4 " +
                                                  ") ";
                    if (infraRemoteDb.Update(l_strSQL, CIPRemoteConstants.OnlineStatus.Present, (int)_lsmSerialNum, Convert.ToString(Convert.ToChar(byKey)), (byte)CIPRemoteConstants.OnlineStatus.Present) != ReturnCode.OK)
                    {
                        bRes = false;
                    }
                    if (bRes)
                    {
                        // Clears the train on player rows of this serial whose camera is at or
                        // above byKey. Because it runs after the update above in the same
                        // transaction, it sees that update's rows: with byKey 'C', rows just set
                        // to 'A' stay, while with byKey 'A' every row of this serial is cleared.
                        l_strSQL = "UPDATE" +
                                " PlayerItem " +
                           "SET " +
                               "   PlayerLiveTrainLsmSN = NULL, " +
                               "PlayerLiveTrainCamera = NULL " +
                           "WHERE " +
                               " PlayerLiveTrainLsmSN   = @1" +
                               " AND    PlayerLiveTrainCamera >= @2 ";
                        if (infraRemoteDb.Update(l_strSQL, (int)_lsmSerialNum, Convert.ToString(Convert.ToChar(byKey))) != ReturnCode.OK)
                        {
                            bRes = false;
                        }
                    }
                }
            }

	        // Commits only when the count and all three updates were OK; any failed step rolls
	        // back every update made in the transaction.
	        if (bRes)
	        {
		        l_sqlRes = ReturnCode.OK;
                infraRemoteDb.CommitTransaction();
	        }
	        else
	        {
                infraRemoteDb.RollBackTransaction();
	        }
        	
	        }
	        catch (Exception ex)
	        {
		        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
		        infraRemoteDb.RollBackTransaction();
		        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
		        // An exception also reports false, and l_sqlRes keeps the code of the stage that
		        // was running.
		        bRes = false;
	        }
	        finally
	        {
		        // Cleanup errors are logged and swallowed so they cannot replace the result built
		        // above.
		        try
		        {			
                    if (reader != null)
			        {
				        reader.Close();
				        reader = null;
			        }

                    if (infraRemoteDb != null)
			        {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
				        infraRemoteDb = null;
			        }
		        }
		        catch(Exception ex)
		        {
			        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
		        }
	        }

	        return new ReturnCodeGeneric<bool>(l_sqlRes, bRes);
        }

        #endregion UpdatePlayerTrainLive

        #endregion UpdatePlayerTrainLive

        #region GetBorneIn

        /// <summary>
        /// Reads BorneIn for the AssetItem with ID _id. When connected, the Scalar result is
        /// returned as is, with its own return code, and the finally block destroys the handle
        /// after that value is produced. A handle that is not connected, or an exception, yields
        /// NOT_OK with null.
        /// </summary>
        public ReturnCodeGeneric<uint?> GetBorneIn(int _id)
        {
            IInfraRemoteDb infraRemoteDb = null;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetBorneIn", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string sql = "SELECT TOP 1 BorneIn FROM AssetItem WHERE ID = @1";
                    return infraRemoteDb.Scalar<uint?>(sql, _id);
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
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return new ReturnCodeGeneric<uint?>(ReturnCode.NOT_OK, null);
        }

        #endregion GetBorneIn

        #region GetName

        /// <summary>
        /// Returns the Name of the first AssetItem matching serial, LSM ID, camera letter and
        /// status, with the serial passed as int. TOP 1 has no ORDER BY, so when several rows
        /// match, the query does not fix which name comes back. A handle that is not connected, or
        /// an exception, gives NOT_OK with null.
        /// </summary>
        public ReturnCodeGeneric<string> GetName(uint _lsmSerialNum, short _lsmID, char _camera, CIPRemoteConstants.SQLStatus _status)
        {
            IInfraRemoteDb infraRemoteDb = null;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetBorneIn", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string sql = "SELECT TOP 1 Name FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3 AND Status = @4";
                    return infraRemoteDb.Scalar<string>(sql, (int)_lsmSerialNum, _lsmID, _camera, _status);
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
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
        }

        #endregion GetName

        #region GetName

        public ReturnCodeGeneric<string> GetName(uint _lsmSerialNum, short _lsmID, char _camera, CIPRemoteConstants.SQLStatus _status, CIPRemoteConstants.AssetItemType _type)
        {
            IInfraRemoteDb infraRemoteDb = null;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetBorneIn", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string sql = "SELECT TOP 1 Name FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2 AND Camera = @3 AND Status = @4 AND Type=@5";
                    return infraRemoteDb.Scalar<string>(sql, (int)_lsmSerialNum, _lsmID, _camera, _status, _type);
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
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
        }

        #endregion GetName

        #region CountAssetItems

        public ReturnCodeGeneric<int?> CountAssetItems(int _assetID, CIPRemoteConstants.OnlineStatus? _online = null, CIPRemoteConstants.AssetItemType? _type = null)
        {
            IInfraRemoteDb infraRemoteDb = null;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CountAssetItems", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string sql = "SELECT Count(0) FROM AssetItem WHERE AssetID=@1";
                    if (_online != null)
                    {
                        sql += " AND Online=@2";
                    }
                    if (_type != null)
                    {
                        sql += " AND Type=@3";
                    }
                    // All three values are bound every time; a missing filter sends 0, which no
                    // placeholder in the text then uses.
                    return infraRemoteDb.Scalar<int?>(sql, _assetID, (byte)(_online == null ? 0 : _online), (byte)(_type == null ? 0 : _type));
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
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
        }

        #endregion CountAssetItems

        #region IsAssetItemIdInDb

        /// <summary>
        /// Reports whether an AssetItem with this ID exists. The query yields 1 for a found row and
        /// nothing otherwise, so HasValue of the scalar is the answer. The code comes from the
        /// scalar; no connection gives NONE_DATABASE_CONNECTED and an exception gives NOT_OK, both
        /// with false.
        /// </summary>
        public ReturnCodeGeneric<bool> IsAssetItemIdInDb(int _assetItemId)
        {
            IInfraRemoteDb infraRemoteDb = null;
            ReturnCodeGeneric<bool> l_ret = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            try
            {
                string sql = "SELECT TOP 1 1 FROM AssetItem WHERE ID=@1";
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsLogsheetIdInDb", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    ReturnCodeGeneric<int?> l_ReturnScalar = infraRemoteDb.Scalar<int?>(sql, _assetItemId);
                    l_ret.ReturnCode = l_ReturnScalar;
                    l_ret.ReturnValue = l_ReturnScalar.ReturnValue.HasValue;
                }
                else
                {
                    l_ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_ret.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (infraRemoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                    infraRemoteDb = null;
                }
            }
            return l_ret;
        }
        #endregion IsAssetItemIdInDb

        #region GetAssetItemIDFromAssetItemID

        /// <summary>
        /// Returns the IDs of every AssetItem that shares an asset with _assetItemID, the given ID
        /// included, through a self-join on AssetID. An unknown ID gives an empty list when the
        /// select is OK; the list stays null when the select is not OK.
        /// </summary>
        public ReturnCodeGeneric<List<int>> GetAssetItemIDFromAssetItemID(int _assetItemID)
        {
            ReturnCodeGeneric<List<int>> l_ret = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
            string l_strSQL = string.Empty;

            IInfraRemoteDb infraRemoteDb = null;
            SqlDataReader l_reader = null;
            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDFromAssetItemID", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    l_strSQL = "SELECT ai1.[ID] AS AssetItemID "+
                                "FROM AssetItem ai1 INNER JOIN AssetItem ai2 ON ai1.AssetID = ai2.AssetID " +
                                "WHERE ai2.[ID] = @1";

                    // The select status becomes the method's status, and rows are read only when
                    // it is OK.
                    l_ret.ReturnCode = infraRemoteDb.Select(ref l_reader, l_strSQL, _assetItemID);

                    if (l_ret == ReturnCode.OK)
                    {
                        List<int> l_ListAssetItemID = new List<int>();
                        while (l_reader.Read())
                        {
                            l_ListAssetItemID.Add(l_reader.GetInt32(0));
                        }
                        l_ret.ReturnValue = l_ListAssetItemID;
                    }
                    // Closed and nulled here so the finally block does not close it again; the
                    // close in finally covers a throw while reading.
                    if (l_reader != null)
                    {
                        l_reader.Close();
                        l_reader = null;
                    }
                }
                else
                {
                    l_ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                l_ret.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_reader != null)
                    {
                        l_reader.Close();
                        l_reader = null;
                    }
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return l_ret;
        }

        #endregion GetAssetItemIDFromAssetItemID

        #region DeleteAssetitemAccess

        /// <summary>
        /// Deletes the access rows of one asset item whose IsProprio equals _isProprio; rows with
        /// the other flag value are kept. When connected, the Delete result is returned as is.
        /// </summary>
        public ReturnCode DeleteAssetitemAccess(int _assetItemID, bool _isProprio)
        {
            IInfraRemoteDb infraRemoteDb = null;
            ReturnCode l_ret = ReturnCode.NOT_OK;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteAssetitemAccess", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string l_strSQL = "DELETE AssetItemAccess WHERE AssetItemID = @1 AND IsProprio = @2";

                    l_ret = infraRemoteDb.Delete(l_strSQL, _assetItemID, _isProprio);
                }
                else
                {
                    l_ret = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                l_ret = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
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
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return l_ret;
        }

        #endregion DeleteAssetitemAccess
    }

    #endregion AssetItemStatic
}
