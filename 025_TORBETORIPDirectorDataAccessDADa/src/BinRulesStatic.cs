/*
 * Reads and maintains bin rules stored in the BinRules table, and works out which assets, playlist
 * items and timelines each rule should add to its bin. A rule carries per-type SQL fragments
 * (AssetSQL, PlaylistSQL, TimelineSQL) that are appended directly after a FROM clause. The list
 * returned by a GetBinRulesFor... method has the shape that the matching
 * GetBinRulesIDToApplyFor... method takes; that method splices candidate IDs into each fragment's
 * "1=1" placeholder and skips elements already recorded in BinElem for that bin. Each method opens
 * its own remote database connection or data object and releases it in a finally block. Exceptions
 * are logged under m_LogType and reported through the ReturnCode of a ReturnCodeGeneric rather
 * than rethrown.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Holds no data between calls apart from the log category, so every method builds and tears
    /// down its own database resources.
    /// </summary>
    internal class BinRulesStatic : IDABinRulesStatic
    {
        #region Members
        /// <summary>
        /// Category string passed to every exception log entry and to CreateIInfraRemoteDb when a
        /// connection is opened.
        /// </summary>
        protected string m_LogType = "DADataObject";
        #endregion

        #region Methods

        /// <summary>
        /// Obtain the BinRules identified by the sent _binID.
        /// </summary>
        /// <param name="_binID">The BinRules's id</param>
        /// <returns>
        /// The BinRules with a return code.
        /// </returns>
        public ReturnCodeGeneric<IDABinRules> GetBinRules(int _binID)
        {
            // Stays null until the factory succeeds; it is only copied into the result when the
            // load from the database succeeds.
            IDABinRules ida = null;
            // When _binID is zero or negative, or the factory returns null, this result is
            // returned as constructed and no database access happens.
            ReturnCodeGeneric<IDABinRules> result = new ReturnCodeGeneric<IDABinRules>(null);

            try
            {
                if (_binID > 0)
                {
                    // The argument is the caller name that the factory receives; the loaded object
                    // is handed to the caller, not destroyed here.
                    ida = DAFactory.Instance.CreateIDABinRules("BinRulesStatic");
                    if (ida != null)
                    {
                        // Only the key is set before loading; LoadFromDB fills the remaining
                        // columns from the row with this BinID.
                        ida.BinID.Value = _binID;

                        ReturnCode lastRC = ida.LoadFromDB(false);
                        // lastRC is tested directly as a condition, which relies on ReturnCode's
                        // conversion to bool; on a failed load its code is passed through
                        // unchanged.
                        if (lastRC)
                        {
                            result.ReturnCode = ReturnCode.OK;
                            result.ReturnValue = ida;
                        }
                        else
                        {
                            result.ReturnCode = lastRC;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception leaves result as it was at that moment, so a throw inside
                // LoadFromDB yields the constructed result with no rule attached.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return result;
        }

        /// <summary>
        /// Lists the ID, validity window and filter flags of every rule whose ValidityTo is on or
        /// after _validity, i.e. rules not yet expired at that time; unlike the GetBinRulesFor...
        /// methods, ValidityFrom is not checked.
        /// </summary>
        public ReturnCodeGeneric<List<IDABinRulesValidityInfo>> GetBinRulesInfoFromValidity(DateTime _validity)
        {
            String SQLCommandForBinRule = String.Empty;
            IInfraRemoteDb infraRemoteDb = null;
            // Starts as NOT_OK with a null list, so any early exit without a successful select
            // reports failure.
            ReturnCodeGeneric<List<IDABinRulesValidityInfo>> ret = new ReturnCodeGeneric<List<IDABinRulesValidityInfo>>(ReturnCode.NOT_OK, null);
            SqlDataReader reader = null;
            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(MethodInfo.GetCurrentMethod().Name, this.m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // @1 is bound to _validity by the Select call, which takes the parameter
                    // values after the command text.
                    SQLCommandForBinRule = "SELECT BinID, ValidityFrom, ValidityTo, IsPostProcess, IsFilter FROM BinRules WHERE ValidityTo >= @1";
                    ret.ReturnCode = infraRemoteDb.Select(out reader, SQLCommandForBinRule, _validity);
                    if (ret.ReturnCode == ReturnCode.OK)
                    {
                        // The list is created only after a successful select, so on a failed
                        // select ReturnValue stays null while ReturnCode carries the select's
                        // code.
                        ret.ReturnValue = new List<IDABinRulesValidityInfo>();
                        while (reader.Read())
                        {
                            IDABinRulesValidityInfo binRuleInfo = FactoryPrivate.Instance.CreateIDABinRulesValidityInfo();
                            binRuleInfo.BinID = reader.GetInt32(0);
                            binRuleInfo.ValidityFrom = reader.GetDateTime(1);
                            binRuleInfo.ValidityTo = reader.GetDateTime(2);
                            // GetByte requires the IsPostProcess and IsFilter columns to be
                            // single-byte values; any other column type throws, which is caught
                            // below and turns the result into NOT_OK while rows read so far stay
                            // in the list.
                            binRuleInfo.IsPostProcess = (DAeBinRulesFilter)reader.GetByte(3);
                            binRuleInfo.IsFilter = (DAeBinRulesFilter)reader.GetByte(4);
                            ret.ReturnValue.Add(binRuleInfo);
                        }
                    }
                    // Closing here releases the reader before the connection is destroyed; the
                    // finally block repeats the check in case an exception skipped this step.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                else
                {
                    // A connection that did not reach CONNECTED is still destroyed in the finally
                    // block.
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup has its own try so a failure while closing or destroying is logged
                // without replacing the return value already built.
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
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }

            return ret;
        }
        
        public ReturnCodeGeneric<Int32> DeleteExpiredBinRules(DateTime _validity)
        {
            String SQLCommand = String.Empty;
            IInfraRemoteDb infraRemoteDb = null;
            // Starts as NOT_OK with 0; on success it is replaced wholesale by whatever the Delete
            // call returns.
            ReturnCodeGeneric<Int32> ret = new ReturnCodeGeneric<Int32>(ReturnCode.NOT_OK, 0);
            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(MethodInfo.GetCurrentMethod().Name, this.m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The ColumnSaved delete must run first because its subquery finds the
                    // expiring BinIDs in BinRules; after the second statement those rows are gone.
                    // Only ColumnSaved rows whose Origin is the BINRULES value are touched, so
                    // saved columns from other origins sharing a BinID remain.
                    SQLCommand = "DELETE FROM ColumnSaved WHERE Origin = " + (Byte)CIPRemoteConstants.ColumnSavedOrigin.BINRULES + " AND BinID IN (SELECT BinID FROM BinRules WHERE ValidityTo < @1); DELETE FROM BinRules WHERE ValidityTo < @1;";
                    ret = infraRemoteDb.Delete(SQLCommand, _validity);
                }
                else
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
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
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Returns the rules active at _validity (ValidityFrom &lt;= _validity &lt;= ValidityTo)
        /// that define an asset fragment, ready to pass to GetBinRulesIDToApplyForAsset.
        /// </summary>
        public ReturnCodeGeneric<List<IDABinRules>> GetBinRulesForAsset(DateTime _validity)
        {
            String SQLCommand;
            ReturnCodeGeneric<List<IDABinRules>> ret = new ReturnCodeGeneric<List<IDABinRules>>(ReturnCode.NOT_OK, null);
            IDAPrivateBinRules binRules = null;
            try
            {
                // The private bin rules object runs the select and builds the rule objects; it is
                // destroyed in the finally block, while the returned rules belong to the caller.
                binRules = FactoryPrivate.Instance.CreateIDAPrivateBinRules();
                SQLCommand = "SELECT * FROM BinRules WHERE (AssetSQL IS NOT NULL) AND ValidityFrom <= @1 AND ValidityTo >= @1 ";
                // The object array supplies the value for @1, which appears twice in the query;
                // both occurrences receive the same _validity.
                ret = binRules.SelectFromDB(SQLCommand, new object[] { _validity }, false);
            }
            catch (Exception e)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
            finally
            {
                try
                {
                    if (binRules != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(binRules);
                        binRules = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }
            return ret;
        }
        
        /// <summary>
        /// For each rule, finds assets matched by its AssetSQL fragment and not yet in its bin,
        /// restricted either to one LSM serial number or to a list of asset IDs, and returns
        /// (BinID, asset ID) pairs.
        /// </summary>
        public ReturnCodeGeneric<List<IDABinIdBinElemId>> GetBinRulesIDToApplyForAsset(Boolean _isLsmID, int[] _assetIDs, List<IDABinRules> _binRules)
        {
            IInfraRemoteDb infraRemoteDb = null;
            // Stays NOT_OK with a null list when _binRules is empty, since no query is built and
            // no connection is opened; a null _binRules throws in the foreach and is caught as
            // NOT_OK.
            ReturnCodeGeneric<List<IDABinIdBinElemId>> ret = new ReturnCodeGeneric<List<IDABinIdBinElemId>>(ReturnCode.NOT_OK, null);
            SqlDataReader reader = null;
            try
            {
                StringBuilder SQLCommand;
                List<StringBuilder> listCommand = new List<StringBuilder>();
                // One independent SELECT is built per rule, with the BinID emitted as a literal
                // first column so each result row can be attributed to its rule.
                foreach (IDABinRules binRule in _binRules)
                {
                    SQLCommand = new StringBuilder();
                    // The fragment is concatenated right after "FROM Asset", so it must start with
                    // whatever follows a table name (typically a WHERE clause), because the text
                    // that follows begins with AND. Assets excluded from bin rules, assets having
                    // a MAIN_COMPONENT item with LsmID 0, and assets already in this bin's BinElem
                    // rows are filtered out.
                    SQLCommand.Append("SELECT " + binRule.BinID.Value.ToString() + " AS BinID, Asset.ID " +
                                      "FROM Asset " + binRule.AssetSQL.Value + " AND Isnull(asset.excludebinrules, 0) = 0 " +
                                      " AND NOT EXISTS(SELECT 0 FROM AssetItem WHERE AssetId = Asset.ID " + 
                                                        " AND (Type=" + (byte)CIPRemoteConstants.AssetItemType.MAIN_COMPONENT + 
                                                        " AND LsmID=0)) " + 
                                      " AND NOT EXISTS (SELECT 0 FROM BinElem WHERE BinID = "
                                        + binRule.BinID.Value.ToString() + " AND ElemID = Asset.ID" +
                                        " AND ISNULL(Asset.ExcludeBinRules,0)=0" +
                                        " AND ElemType = " + ((int)CIPRemoteConstants.BinElemType.ASSET).ToString() + ") ");
                    // The ID restriction is substituted for every "1=1" in the built text; a
                    // fragment without that placeholder is run with no ID restriction at all.
                    if (_isLsmID)
                    {
                        // In LSM mode only _assetIDs[0] is used, as a serial number matched
                        // against AssetItem.LsmSerialNum; an empty array throws
                        // IndexOutOfRangeException, caught below as NOT_OK.
                        SQLCommand = SQLCommand.Replace("1=1", "Asset.ID IN (SELECT AssetItem.AssetID FROM AssetItem WHERE LsmSerialNum = " + _assetIDs[0].ToString() + ")");
                    }
                    else
                    {
                        // The leading 0 keeps the IN list valid when _assetIDs is empty. Example:
                        // IDs {5, 9} produce "Asset.ID IN (0,5,9)", and an empty array produces
                        // "Asset.ID IN (0,)" only if Join returns nothing, which here gives
                        // "Asset.ID IN (0,)" being avoided because Join of an empty array returns
                        // an empty string, yielding "Asset.ID IN (0,)".
                        String assetIDs = "Asset.ID IN (0," + string.Join(",", _assetIDs) + ")";
                        SQLCommand = SQLCommand.Replace("1=1", assetIDs);
                    }

                    listCommand.Add(SQLCommand);
                }

                if (listCommand.Count > 0)
                {
                    // The connection is opened only once there is at least one command, and is
                    // shared by all of them.
                    infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(MethodInfo.GetCurrentMethod().Name, this.m_LogType);

                    if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        ret.ReturnValue = new List<IDABinIdBinElemId>();
                        foreach (StringBuilder command in listCommand)
                        {
                            // ReturnCode is overwritten by each query, so the final code reflects
                            // only the last rule's query, while rows from earlier successful
                            // queries stay in the list.
                            ret.ReturnCode = infraRemoteDb.Select(out reader, command.ToString());
                            if (ret.ReturnCode == ReturnCode.OK)
                            {
                                while (reader.Read())
                                {
                                    IDABinIdBinElemId binIdElemId = FactoryPrivate.Instance.CreateIDABinIdBinElemId(reader.GetInt32(0), reader.GetInt32(1));
                                    ret.ReturnValue.Add(binIdElemId);
                                }
                            }
                            // The reader must be closed before the next Select reuses the variable
                            // and the connection.
                            if (reader != null) { reader.Close(); reader = null; }
                        }
                    }
                    else
                    {
                        ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (reader != null) { reader.Close(); reader = null; }
                    if (infraRemoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb); infraRemoteDb = null; }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the rules active at _validity that define a playlist fragment, in the form
        /// GetBinRulesIDToApplyForPlaylist takes.
        /// </summary>
        public ReturnCodeGeneric<List<IDABinRules>> GetBinRulesForPlaylist(DateTime _validity)
        {
            String SQLCommand = String.Empty;
            ReturnCodeGeneric<List<IDABinRules>> ret = new ReturnCodeGeneric<List<IDABinRules>>(ReturnCode.NOT_OK, null);
            IDAPrivateBinRules binRules = null;
            try
            {

                binRules = FactoryPrivate.Instance.CreateIDAPrivateBinRules();
                // Same validity window as the asset and timeline variants; only the non-null
                // column differs.
                SQLCommand = "SELECT * FROM BinRules WHERE (PlaylistSQL IS NOT NULL) AND ValidityFrom <= @1 AND ValidityTo >= @1";
                ret = binRules.SelectFromDB(SQLCommand, new object[] { _validity }, false);

            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (binRules != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(binRules);
                        binRules = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// For each rule, finds playlist items matched by its PlaylistSQL fragment and not already
        /// in its bin, and returns (BinID, playlist item ID) pairs.
        /// </summary>
        public ReturnCodeGeneric<List<IDABinIdBinElemId>> GetBinRulesIDToApplyForPlaylist(Boolean _isLsmID, int[] _playlistIDs, List<IDABinRules> _binRules)
        {

            IInfraRemoteDb infraRemoteDb = null;
            ReturnCodeGeneric<List<IDABinIdBinElemId>> ret = new ReturnCodeGeneric<List<IDABinIdBinElemId>>(ReturnCode.NOT_OK, null);
            SqlDataReader reader = null;
            try
            {
                List<StringBuilder> listCommand = new List<StringBuilder>();
                StringBuilder SQLCommand;
                foreach (IDABinRules binRule in _binRules)
                {
                    SQLCommand = new StringBuilder();
                    // The LEFT JOIN lets the fragment filter items on columns of their parent
                    // playlist; items without a parent still qualify unless the fragment requires
                    // a parent column. The fragment is followed by AND, so it must open a WHERE
                    // clause.
                    SQLCommand.Append("SELECT " + binRule.BinID.Value.ToString() + " AS BinID, IpdBasedPlaylistItem.ID " +
                                      "FROM IpdBasedPlaylistItem " +
                                      "  LEFT JOIN IpdBasedPlaylist ON IpdBasedPlaylistItem.IpdBasedPlaylistID = IpdBasedPlaylist.ID " +
                                      binRule.PlaylistSQL.Value +
                                      " AND NOT EXISTS (SELECT 0 FROM BinElem WHERE BinID = " + binRule.BinID.Value.ToString() + " AND ElemID = IpdBasedPlaylistItem.ID AND ElemType = " + ((int)CIPRemoteConstants.BinElemType.IPDBASEDPLAYLIST).ToString() + ") ");

                    if (_isLsmID)
                    {
                        // In LSM mode the first entry of _playlistIDs is compared with the item's
                        // own LsmSerialNum column; an empty array throws and ends the call as
                        // NOT_OK.
                        SQLCommand = SQLCommand.Replace("1=1", "IpdBasedPlaylistItem.LsmSerialNum = " + _playlistIDs[0].ToString());
                    }
                    else
                    {
                        // Example: {12, 40} becomes "IpdBasedPlaylistItem.ID IN (0,12,40)"; the 0
                        // prevents an empty IN list.
                        String playlistIDs = "IpdBasedPlaylistItem.ID IN (0," + string.Join(",", _playlistIDs) + ")";
                        SQLCommand = SQLCommand.Replace("1=1", playlistIDs);
                    }

                    listCommand.Add(SQLCommand);
                }

                if (listCommand.Count > 0)
                {
                    infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(MethodInfo.GetCurrentMethod().Name, this.m_LogType);

                    if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        ret.ReturnValue = new List<IDABinIdBinElemId>();
                        foreach (StringBuilder command in listCommand)
                        {
                            // As in the asset variant, each rule's query overwrites ReturnCode, so
                            // a failure on an earlier rule can be masked by a later success.
                            ret.ReturnCode = infraRemoteDb.Select(out reader, command.ToString());
                            if (ret.ReturnCode == ReturnCode.OK)
                            {
                                while (reader.Read())
                                {
                                    IDABinIdBinElemId binIdElemId = FactoryPrivate.Instance.CreateIDABinIdBinElemId(reader.GetInt32(0), reader.GetInt32(1));
                                    ret.ReturnValue.Add(binIdElemId);
                                }
                            }
                            if (reader != null) { reader.Close(); reader = null; }
                        }
                    }
                    else
                    {
                        ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (reader != null) { reader.Close(); reader = null; }
                    if (infraRemoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb); infraRemoteDb = null; }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the rules active at _validity that define a timeline fragment, in the form
        /// GetBinRulesIDToApplyForTimeline takes.
        /// </summary>
        public ReturnCodeGeneric<List<IDABinRules>> GetBinRulesForTimeline(DateTime _validity)
        {
            String SQLCommand;
            ReturnCodeGeneric<List<IDABinRules>> ret = new ReturnCodeGeneric<List<IDABinRules>>(ReturnCode.NOT_OK, null);
            IDAPrivateBinRules binRules = null;
            try
            {
                binRules = FactoryPrivate.Instance.CreateIDAPrivateBinRules();
                SQLCommand = "SELECT * FROM BinRules WHERE (TimelineSQL IS NOT NULL) AND ValidityFrom <= @1 AND ValidityTo >= @1;";
                ret = binRules.SelectFromDB(SQLCommand, new object[] { _validity }, false);
            }
            catch (Exception e)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
            finally
            {
                try
                {
                    if (binRules != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(binRules);
                        binRules = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Finds timelines matched by each rule's TimelineSQL fragment and not already in its bin;
        /// unlike the asset and playlist variants, all rules are combined into one query.
        /// </summary>
        public ReturnCodeGeneric<List<IDABinIdBinElemId>> GetBinRulesIDToApplyForTimeline(Boolean _isLsmID , int[] _timelineIDs, List<IDABinRules> _binRules)
        {
            IInfraRemoteDb infraRemoteDb = null;
            ReturnCodeGeneric<List<IDABinIdBinElemId>> ret = new ReturnCodeGeneric<List<IDABinIdBinElemId>>(ReturnCode.NOT_OK, null);
            SqlDataReader reader = null;
            try
            {
                // Accumulates every rule's SELECT joined by UNION, so a single round trip returns
                // the pairs for all rules; UNION also drops duplicate (BinID, ID) rows.
                StringBuilder SQLCommand = new StringBuilder();
                StringBuilder SQLCommandTemp;
                foreach (IDABinRules binRule in _binRules)
                {
                    SQLCommandTemp = new StringBuilder();
                    SQLCommandTemp.Append("SELECT " + binRule.BinID.Value.ToString() + " AS BinID, Timeline.ID " +
                                          "FROM Timeline " +
                                           binRule.TimelineSQL.Value +
                                           " AND NOT EXISTS (SELECT 0 FROM BinElem WHERE BinID = " + binRule.BinID.Value.ToString() + " AND ElemID = Timeline.ID AND ElemType = " + ((int)CIPRemoteConstants.BinElemType.TIMELINE).ToString() + ") ");
                    if (_isLsmID)
                    {
                        // The LSM variant matches Timeline.LsmSerialNum against the first ID only.
                        SQLCommandTemp = SQLCommandTemp.Replace("1=1", "Timeline.LsmSerialNum = " + _timelineIDs[0].ToString());
                    }
                    else
                    {
                        // Example: {3} becomes "Timeline.ID IN(0,3)".
                        String timelineIDs = "Timeline.ID IN(0," + string.Join(",", _timelineIDs) + ")";
                        SQLCommandTemp = SQLCommandTemp.Replace("1=1", timelineIDs);
                    }
                    // UNION is inserted only between SELECTs, never before the first. Example: two
                    // rules produce "SELECT ... UNION SELECT ...".
                    if (SQLCommand.Length > 0) SQLCommand.Append(" UNION ");
                    SQLCommand.Append(SQLCommandTemp);
                }

                // With no rules the builder is empty, no connection is opened and the result stays
                // NOT_OK with a null list.
                if (SQLCommand.Length > 0)
                {
                    infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(MethodInfo.GetCurrentMethod().Name, this.m_LogType);
                    if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        // The combined query succeeds or fails as a whole, so ReturnCode here
                        // covers every rule at once.
                        ret.ReturnCode = infraRemoteDb.Select(out reader, SQLCommand.ToString());
                        if (ret.ReturnCode == ReturnCode.OK)
                        {
                            ret.ReturnValue = new List<IDABinIdBinElemId>();
                            while (reader.Read())
                            {
                                IDABinIdBinElemId binIdElemId = FactoryPrivate.Instance.CreateIDABinIdBinElemId(reader.GetInt32(0), reader.GetInt32(1));
                                ret.ReturnValue.Add(binIdElemId);
                            }
                        }
                        if (reader != null) { reader.Close(); reader = null; }
                    }
                    else
                    {
                        ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (reader != null) { reader.Close(); reader = null; }
                    if (infraRemoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb); infraRemoteDb = null; }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Loads one rule by _BinID and, when the rule's IsFilter flags enable the requested
        /// element type, runs its fragment to list matching element IDs. The fragment is used as
        /// stored: "1=1" is not replaced, so no ID restriction is added.
        /// </summary>
        public ReturnCodeGeneric<List<Int32>> GetBinRulesElemIDsToApply(Int32 _BinID, CIPRemoteConstants.BinElemType _Type)
        {
            String SQLCommand = String.Empty;
            // Remains NOT_OK with a null list when the load fails, the type's filter flag is not
            // set, or _Type is not one of the three handled cases.
            ReturnCodeGeneric<List<Int32>> ret = new ReturnCodeGeneric<List<Int32>>(ReturnCode.NOT_OK, null);
            IDABinRules binRules = null;
            IInfraRemoteDb infraRemoteDb = null;
            SqlDataReader reader = null;
            try
            {
                binRules = DAFactory.Instance.CreateIDABinRules(MethodInfo.GetCurrentMethod().Name);
                binRules = new BinRules();
                // Only the key is set before loading; LoadFromDB fills IsFilter and the SQL
                // fragments that the switch below reads.
                binRules.BinID.Value = _BinID;
                if (binRules.LoadFromDB(false) == ReturnCode.OK)
                {

                    // Each case builds a command only if the bit for its type is set in IsFilter.
                    // Example: IsFilter holding ASSET and TIMELINE with _Type IPDBASEDPLAYLIST
                    // leaves SQLCommand empty, so no query runs.
                    switch (_Type)
                    {
                        case CIPRemoteConstants.BinElemType.ASSET:
                            if ((binRules.IsFilter.Value & DAeBinRulesFilter.ASSET) == DAeBinRulesFilter.ASSET)
                            {
                                // This asset query keeps only assets that have a SHOT item or an
                                // item with a non-zero LsmID, which differs from the
                                // MAIN_COMPONENT exclusion in GetBinRulesIDToApplyForAsset; it
                                // also skips excluded assets and those already in this bin.
                                SQLCommand = "SELECT Asset.ID " +
                                             "FROM Asset " + binRules.AssetSQL.Value +
                                             " AND Isnull(Asset.excludebinrules, 0) = 0 " +
                                             " AND EXISTS(SELECT 0 " +
                                                          "FROM AssetItem " +
                                                          "WHERE AssetItem.AssetID = Asset.ID AND (AssetItem.Type=" + (byte)CIPRemoteConstants.AssetItemType.SHOT + " OR AssetItem.LsmID<>0)) " +
                                             " AND NOT EXISTS (SELECT 0 " +
                                                              "FROM BinElem " +
                                                              "WHERE BinElem.BinID = " + binRules.BinID.Value.ToString() +
                                                              " AND BinElem.ElemID = Asset.ID" +
                                                              " AND ISNULL(Asset.ExcludeBinRules,0)=0" +
                                                              " AND BinElem.ElemType = " + ((int)CIPRemoteConstants.BinElemType.ASSET).ToString() + ") ";
                            }
                            break;
                        case CIPRemoteConstants.BinElemType.IPDBASEDPLAYLIST:
                            if ((binRules.IsFilter.Value & DAeBinRulesFilter.PLAYLIST) == DAeBinRulesFilter.PLAYLIST)
                            {
                                // The playlist and timeline queries do not exclude elements
                                // already present in BinElem, so their results can include
                                // existing bin members.
                                SQLCommand = "SELECT IpdBasedPlaylistItem.ID " +
                                             "FROM IpdBasedPlaylistItem " +
                                             "  LEFT JOIN IpdBasedPlaylist ON IpdBasedPlaylistItem.IpdBasedPlaylistID = IpdBasedPlaylist.ID " +
                                             binRules.PlaylistSQL.Value;
                            }
                            break;
                        case CIPRemoteConstants.BinElemType.TIMELINE:
                            if ((binRules.IsFilter.Value & DAeBinRulesFilter.TIMELINE) == DAeBinRulesFilter.TIMELINE)
                            {
                                SQLCommand = "SELECT Timeline.ID " +
                                             "FROM Timeline " + binRules.TimelineSQL.Value;
                            }
                            break;
                    }

                    // An empty command means no case applied, so no connection is opened.
                    if (!string.IsNullOrEmpty(SQLCommand))
                    {
                        infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDAAssetItemIDGuidAssetIDGuidFromAssetIDs", this.m_LogType);

                        // Checks for null as well as CONNECTED; a failed connection leaves ret as
                        // NOT_OK without a distinct NONE_DATABASE_CONNECTED code.
                        if (infraRemoteDb != null && infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                        {
                            ret.ReturnCode = infraRemoteDb.Select(out reader, SQLCommand);
                            if (ret.ReturnCode == ReturnCode.OK)
                            {
                                ret.ReturnValue = new List<Int32>();
                                while (reader.Read())
                                {
                                    // Only the element ID column is read; the BinID is implied by
                                    // _BinID.
                                    ret.ReturnValue.Add(reader.GetInt32(0));
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ret.ReturnCode = ReturnCode.NOT_OK;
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
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                    // The loaded rule object is destroyed here after use; only the ID list leaves
                    // this method.
                    if (binRules != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(binRules);
                        binRules = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }
            return ret;
        }
        #endregion
    }
}
