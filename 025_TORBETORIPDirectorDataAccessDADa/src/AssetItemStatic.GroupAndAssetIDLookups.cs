/*
 * Looks up asset items and their assets in a remote SQL database, and clears the in-memory history
 * collections that the class shares. Each lookup follows one pattern. It creates a connection
 * through InfraFactoryDataAccess and continues only if its Status is CONNECTED. It then runs a
 * query with positional parameters @1, @2 and so on, maps the reader rows or the single scalar
 * into a ReturnCodeGeneric, and destroys the connection in a finally block. Results start as
 * NOT_OK with no value and become NONE_DATABASE_CONNECTED when the connection is not up, except in
 * GetIDName, which reports NOT_OK for every failure. Errors are logged under m_LogType, and
 * ClearHistory takes m_Lock before touching the shared history collections.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    partial class AssetItemStatic : IDAAssetItemStatic
    {
        #region [public constructors]
        #endregion
        #region [public destructors]
        #endregion 

        #region [public methods]

        /// <summary>
        /// Retrieve AssetItem ID and Guid and Asset Guid from Group Guid
        /// </summary>
        public ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetIDGuid>> GetIDAAssetItemIDGuidAssetIDFromGroupGuid(string _groupGuid)
        {
            string queryString = string.Empty;
            IInfraRemoteDb tmpDB = null;
            // Starts as NOT_OK with a null list, which is what callers get for a blank group guid
            // or an exception. After Select, the code is whatever Select returned, and the list is
            // filled only when that code is OK.
            ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetIDGuid>> returnValue = new ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetIDGuid>>(ReturnCode.NOT_OK, null);
            SqlDataReader sqlReadertmp = null;

            try
            {
                // A null, empty or whitespace-only guid skips the database entirely, so no
                // connection is created and the result stays NOT_OK with a null list.
                if (!string.IsNullOrWhiteSpace(_groupGuid))
                {
                    tmpDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDAAssetItemIDGuidAssetIDGuidFromAssetIDs", m_LogType);
                    // Any status other than CONNECTED is reported as NONE_DATABASE_CONNECTED. The
                    // connection object still exists in that case and is destroyed in the finally
                    // block.
                    if (tmpDB.Status == InfraEnumStatus.CONNECTED)
                    {
                        // The reader is read by ordinal, so the order of these eleven columns must
                        // stay in step with indices 0 to 10 below: item ID, asset ID, item guid,
                        // asset guid, then Name, LsmSerialNum, LsmID, ClipLouthID, VarID,
                        // ClipMaterialID and Type.
                        queryString = "SELECT AssetItem.ID, AssetItem.AssetID, AssetItem.Guid, Asset.Guid " +
                                            ", AssetItem.Name, AssetItem.LsmSerialNum, AssetItem.LsmID, AssetItem.ClipLouthID " +
                                            " , AssetItem.VarID, AssetItem.ClipMaterialID, AssetItem.[Type]" +
                                        "FROM AssetItem " +
                                        "JOIN Asset ON Asset.ID = AssetItem.AssetID " +
                                        "WHERE GroupGuid = @1";
                        // _groupGuid is bound to @1 as a string. The code from Select becomes the
                        // method's code, so a non-OK result here is returned as it is, with a null
                        // list.
                        returnValue.ReturnCode = tmpDB.Select(out sqlReadertmp, queryString, _groupGuid);
                        if (returnValue.ReturnCode == ReturnCode.OK)
                        {
                            List<IDAAssetItemIDGuidAssetIDGuid> assetRows = new List<IDAAssetItemIDGuidAssetIDGuid>();
                            // A group with no items makes Read return false at once, which gives
                            // ReturnCode OK with an empty list rather than null.
                            while (sqlReadertmp.Read())
                            {
                                IDAAssetItemIDGuidAssetIDGuid tmp = FactoryPrivate.Instance.CreateIDAAssetItemIDGuidAssetIDGuid();
                                // The two IDs and the two guids are read without IsDBNull checks.
                                // A null in columns 0 to 3 makes the Get call throw, and the call
                                // then ends as NOT_OK through the catch.
                                tmp.AssetItemID = sqlReadertmp.GetInt32(0);
                                tmp.AssetID = sqlReadertmp.GetInt32(1);
                                tmp.AssetItemGuid = sqlReadertmp.GetGuid(2);
                                tmp.AssetGuid = sqlReadertmp.GetGuid(3);
                                // Nullable text columns fall back to string.Empty, so callers
                                // never see null for AssetName, ClipLouthID, VarID or
                                // ClipMaterialID from this mapping.
                                if (!sqlReadertmp.IsDBNull(4))
                                {
                                    tmp.AssetName = sqlReadertmp.GetString(4);
                                }
                                else
                                {
                                    tmp.AssetName = string.Empty;
                                }
                                if (!sqlReadertmp.IsDBNull(5))
                                {
                                    // The int column is reinterpreted as uint, so without overflow
                                    // checking a stored -1 becomes 4294967295. GetIDName casts the
                                    // serial back with (int) when binding it, so the bit pattern
                                    // round-trips.
                                    tmp.LsmSerialNum = (uint)sqlReadertmp.GetInt32(5);
                                }
                                else
                                {
                                    tmp.LsmSerialNum = 0;
                                }
                                if (!sqlReadertmp.IsDBNull(6))
                                {
                                    // GetInt16 performs no conversion, so it expects a smallint
                                    // column. A null LsmID becomes 0.
                                    tmp.LsmID = sqlReadertmp.GetInt16(6);
                                }
                                else
                                {
                                    tmp.LsmID = 0;
                                }
                                if (!sqlReadertmp.IsDBNull(7))
                                {
                                    tmp.ClipLouthID = sqlReadertmp.GetString(7);
                                }
                                else
                                {
                                    tmp.ClipLouthID = string.Empty;
                                }
                                if (!sqlReadertmp.IsDBNull(8))
                                {
                                    tmp.VarID = sqlReadertmp.GetString(8);
                                }
                                else
                                {
                                    tmp.VarID = string.Empty;
                                }
                                if (!sqlReadertmp.IsDBNull(9))
                                {
                                    tmp.ClipMaterialID = sqlReadertmp.GetString(9);
                                }
                                else
                                {
                                    tmp.ClipMaterialID = string.Empty;
                                }
                                // Type is read as a byte and cast to AssetItemType, and a null
                                // Type is treated as HighRes. A byte with no matching enum member
                                // is still stored, because enum casts do not validate.
                                if (!sqlReadertmp.IsDBNull(10))
                                {
                                    tmp.Type = (CIPRemoteConstants.AssetItemType)sqlReadertmp.GetByte(10);
                                }
                                else
                                {
                                    tmp.Type = CIPRemoteConstants.AssetItemType.HighRes;
                                }
                                assetRows.Add(tmp);
                            }
                            // The list is attached only after every row is read, so an exception
                            // in the middle of the loop leaves ReturnValue null.
                            returnValue.ReturnValue = assetRows;
                        }
                        // The reader is closed as soon as reading ends and then set to null, so
                        // the finally block does not close it a second time. On the exception
                        // path, the finally block does the closing instead.
                        if (sqlReadertmp != null)
                        {
                            sqlReadertmp.Close();
                            sqlReadertmp = null;
                        }
                    }
                    else
                    {
                        returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                else
                {
                    returnValue.ReturnCode = ReturnCode.NOT_OK;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from creating the connection or reading rows,
                // forces NOT_OK even if Select had returned OK.
                returnValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup has its own try, so a failure while closing the reader or destroying the
                // connection is only logged. It cannot replace the return value or escape the
                // method.
                try
                {
                    if (sqlReadertmp != null)
                    {
                        sqlReadertmp.Close();
                        sqlReadertmp = null;
                    }
                    if (tmpDB != null)
                    {
                        // Destroying here pairs with the CreateIInfraRemoteDb call on every path
                        // the method can take, including the not-connected and exception paths.
                        InfraFactoryDataAccess.Instance.Destroy(tmpDB);
                        tmpDB = null;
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
        /// Retrieve AssetItem ID and Guid and Asset Guid from Asset ID
        /// </summary>
        public ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetIDGuid>> GetIDAAssetItemIDGuidAssetIDFromAssetID(int _assetID)
        {
            string queryString = string.Empty;
            IInfraRemoteDb tmpDB = null;
            // Same contract as the group-guid lookup, but keyed on an int asset ID with no input
            // check. Any value, including 0 or a negative one, is queried and simply yields OK
            // with an empty list if no item has it.
            ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetIDGuid>> returnValue = new ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetIDGuid>>(ReturnCode.NOT_OK, null);
            SqlDataReader sqlReadertmp = null;

            try
            {
                tmpDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDAAssetItemIDGuidAssetIDFromAssetID", m_LogType);
                if (tmpDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Same eleven columns in the same order as the group lookup, so the ordinal
                    // mapping below must change together with this text. Only the WHERE clause
                    // differs.
                    queryString = "SELECT AssetItem.ID, AssetItem.AssetID, AssetItem.Guid, Asset.Guid " +
                                        ", AssetItem.Name, AssetItem.LsmSerialNum, AssetItem.LsmID, AssetItem.ClipLouthID " +
                                        " , AssetItem.VarID, AssetItem.ClipMaterialID, AssetItem.[Type]" +
                                    "FROM AssetItem " +
                                    "JOIN Asset ON Asset.ID = AssetItem.AssetID " +
                                    "WHERE AssetItem.AssetID = @1";
                    // One row per item of the asset.
                    returnValue.ReturnCode = tmpDB.Select(out sqlReadertmp, queryString, _assetID);
                    if (returnValue.ReturnCode == ReturnCode.OK)
                    {
                        List<IDAAssetItemIDGuidAssetIDGuid> assetRows = new List<IDAAssetItemIDGuidAssetIDGuid>();
                        // An asset with no items gives OK with an empty list, not null.
                        while (sqlReadertmp.Read())
                        {
                            IDAAssetItemIDGuidAssetIDGuid tmp = FactoryPrivate.Instance.CreateIDAAssetItemIDGuidAssetIDGuid();
                            tmp.AssetItemID = sqlReadertmp.GetInt32(0);
                            tmp.AssetID = sqlReadertmp.GetInt32(1);
                            tmp.AssetItemGuid = sqlReadertmp.GetGuid(2);
                            tmp.AssetGuid = sqlReadertmp.GetGuid(3);
                            if (!sqlReadertmp.IsDBNull(4))
                            {
                                tmp.AssetName = sqlReadertmp.GetString(4);
                            }
                            else
                            {
                                tmp.AssetName = string.Empty;
                            }
                            if (!sqlReadertmp.IsDBNull(5))
                            {
                                tmp.LsmSerialNum = (uint)sqlReadertmp.GetInt32(5);
                            }
                            else
                            {
                                tmp.LsmSerialNum = 0;
                            }
                            if (!sqlReadertmp.IsDBNull(6))
                            {
                                tmp.LsmID = sqlReadertmp.GetInt16(6);
                            }
                            else
                            {
                                tmp.LsmID = 0;
                            }
                            if (!sqlReadertmp.IsDBNull(7))
                            {
                                tmp.ClipLouthID = sqlReadertmp.GetString(7);
                            }
                            else
                            {
                                tmp.ClipLouthID = string.Empty;
                            }
                            if (!sqlReadertmp.IsDBNull(8))
                            {
                                tmp.VarID = sqlReadertmp.GetString(8);
                            }
                            else
                            {
                                tmp.VarID = string.Empty;
                            }
                            if (!sqlReadertmp.IsDBNull(9))
                            {
                                tmp.ClipMaterialID = sqlReadertmp.GetString(9);
                            }
                            else
                            {
                                tmp.ClipMaterialID = string.Empty;
                            }
                            if (!sqlReadertmp.IsDBNull(10))
                            {
                                tmp.Type = (CIPRemoteConstants.AssetItemType)sqlReadertmp.GetByte(10);
                            }
                            else
                            {
                                tmp.Type = CIPRemoteConstants.AssetItemType.HighRes;
                            }
                            assetRows.Add(tmp);
                        }
                        returnValue.ReturnValue = assetRows;
                    }
                    if (sqlReadertmp != null)
                    {
                        sqlReadertmp.Close();
                        sqlReadertmp = null;
                    }
                }
                else
                {
                    returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                // Setting NOT_OK here overrides an OK from Select when the exception came from
                // reading or mapping rows. In that case ReturnValue stays null.
                returnValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReadertmp != null)
                    {
                        sqlReadertmp.Close();
                        sqlReadertmp = null;
                    }
                    if (tmpDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tmpDB);
                        tmpDB = null;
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
        /// Counts, rather than lists, the asset items of the given assets whose Status is NotExist
        /// or DoesNotExistInCML; ReturnValue holds that count.
        /// </summary>
        public ReturnCodeGeneric<int?> GetNotYetCreatedAssetItemIDFromAssetIDList(List<int> _assetIDList)
        {
            // A null or empty list skips the query entirely and returns this NOT_OK value with no
            // count.
            ReturnCodeGeneric<int?> returnCode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, new int?());

            string queryString = string.Empty;
            IInfraRemoteDb tmpDB = null;
            try
            {
                if (_assetIDList != null && _assetIDList.Count > 0)
                {
                    tmpDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDFromAssetIDList", m_LogType);

                    if (tmpDB.Status == InfraEnumStatus.CONNECTED)
                    {
                        // The IDs are formatted into the SQL text, because a whole list cannot be
                        // bound to one @ parameter. For [3, 7] the tail reads AssetId IN (3,7).
                        // The two status values are the only bound parameters.
                        queryString = "SELECT COUNT(0) FROM AssetItem WHERE (Status = @1 OR Status = @2) " +
                                        "AND AssetId IN (" + String.Join(",", _assetIDList) + ")";
                        // COUNT without GROUP BY yields exactly one row, with 0 when no item
                        // matches, so the result does not depend on whether any row exists.
                        returnCode = tmpDB.Scalar<int?>(queryString, (byte)CIPRemoteConstants.SQLStatus.NotExist, (byte)CIPRemoteConstants.SQLStatus.DoesNotExistInCML);
                      
                    }
                    else
                    {
                        returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch only logs. returnCode keeps its NOT_OK starting value unless Scalar
                // had already replaced it.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (tmpDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tmpDB);
                        tmpDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Returns the ID of one item of the asset. With TOP 1 and no ORDER BY, the query does not
        /// fix which item is chosen when the asset has several.
        /// </summary>
        public ReturnCodeGeneric<int?> GetFirstAssetItemIDFromAssetID(int _assetID)
        {
            ReturnCodeGeneric<int?> returnCode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, new int?());

            string queryString = string.Empty;
            IInfraRemoteDb tmpDB = null;
            try
            {
                tmpDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDFromAssetIDList", m_LogType);

                if (tmpDB.Status == InfraEnumStatus.CONNECTED)
                {
                    queryString = "SELECT TOP 1 ID FROM AssetItem WHERE AssetID = @1";
                    // An asset with no items is not an SQL error. GetFirstAssetItemFromAsset below
                    // treats an OK result with no value as exactly that case.
                    returnCode = tmpDB.Scalar<int?>(queryString, _assetID);
                  
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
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
                    if (tmpDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tmpDB);
                        tmpDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Returns the smallest AssetID among the given items. For items 10 and 11 that belong to
        /// assets 4 and 2, ORDER BY AssetID with TOP 1 yields 2.
        /// </summary>
        public ReturnCodeGeneric<int?> GetFirstAssetIDFromAssetItemIDs(List<int> _assetItemIDs)
        {
            ReturnCodeGeneric<int?> returnCode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, new int?());

            IInfraRemoteDb tmpDB = null;
            // There is no catch block here. Exceptions from connection creation, from String.Join
            // (which throws for a null list) or from Scalar reach the caller after the finally
            // block has destroyed the connection.
            try
            {
                tmpDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstAssetIDFromAssetItemIDs", m_LogType);
                if (tmpDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // As in the count query, the item IDs are joined into the IN list as literals,
                    // so Scalar is called with no parameters.
                    string queryString = "SELECT top 1 AssetID FROM AssetItem WHERE ID IN (" + String.Join(",", _assetItemIDs) + ") ORDER BY AssetID";
                    returnCode = tmpDB.Scalar<int?>(queryString);

                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            finally
            {
                try
                {
                    if (tmpDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tmpDB);
                        tmpDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Picks one usable item of an asset: status Exist, type HighRes or LowRes, and mode Record
        /// or Play. If that pass finds nothing, it tries Stop or Play.
        /// </summary>
        public ReturnCodeGeneric<int?> GetFirstAssetItemFromAsset(IDAUserManager _userManager, int _assetID)
        {
            ReturnCodeGeneric<int?> returnCode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, new int?());

            string queryString = string.Empty;
            IInfraRemoteDb tmpDB = null;
            try
            {
                tmpDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDFromAssetIDList", m_LogType);

                if (tmpDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Parameters are @1 asset ID, @2 status, @3 and @4 the two allowed modes, and
                    // @5 and @6 the two allowed types. The same text is reused for both passes,
                    // and only the value bound to @3 changes.
                    queryString = "SELECT TOP 1 AssetItem.ID FROM dbo.AssetItem " +
                                        "WHERE AssetItem.AssetID = @1 " +
                                        "AND AssetItem.Status = @2 " +
                                        "AND Mode IN (@3, @4) " +
                                        "AND (AssetItem.Type = @5 OR AssetItem.Type = @6 ) ";
                    // For an authenticated user, the manager's AssetItemClause is appended with
                    // AND, which narrows the candidates. It is placed before ORDER BY, which SQL
                    // requires to come last. A null or unauthenticated manager adds no filter.
                    if (_userManager != null && _userManager.IsUserAuthentified)
                    {
                        queryString += " AND " + _userManager.AssetItemClause + " ";
                    }
                    // Sorting by Type ascending means that when an asset has items of both allowed
                    // types, the type with the lower enum value wins.
                    queryString += "ORDER BY AssetItem.Type ASC";

                    returnCode = tmpDB.Scalar<int?>(queryString, _assetID, (int)CIPRemoteConstants.SQLStatus.Exist, (int)CIPRemoteConstants.Mode.Record, (int)CIPRemoteConstants.Mode.Play, (int)CIPRemoteConstants.AssetItemType.HighRes, (int)CIPRemoteConstants.AssetItemType.LowRes);
                    // The fallback runs only when the first query succeeded and found no row; a
                    // failed first query is returned as it is. Play is allowed in both passes, so
                    // the second pass adds only items in Stop mode.
                    if (returnCode.ReturnCode == ReturnCode.OK && !returnCode.ReturnValue.HasValue)
                    {
                        returnCode = tmpDB.Scalar<int?>(queryString, _assetID, (int)CIPRemoteConstants.SQLStatus.Exist, (int)CIPRemoteConstants.Mode.Stop, (int)CIPRemoteConstants.Mode.Play, (int)CIPRemoteConstants.AssetItemType.HighRes, (int)CIPRemoteConstants.AssetItemType.LowRes);
                    }
                 
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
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
                    if (tmpDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tmpDB);
                        tmpDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Returns the asset of one item whose ClipLouthID matches, whose LsmID is positive, and
        /// whose Status equals the given status.
        /// </summary>
        public ReturnCodeGeneric<int?> GetAssetIDFromLouth(string _idLouth, CIPRemoteConstants.SQLStatus _status)
        { 
            ReturnCodeGeneric<int?> returnCode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, new int?());
            
            string queryString = string.Empty;
            IInfraRemoteDb tmpDB = null;
            try
            {
                tmpDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDFromAssetIDList", m_LogType);

                if (tmpDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // LIKE makes % and _ in _idLouth act as wildcards, so AB% matches any ID
                    // starting with AB, while an ID without them matches as plain equality. TOP 1
                    // without ORDER BY leaves the choice open when several items match.
                    queryString = "SELECT TOP 1 AssetItem.AssetID FROM AssetItem WHERE ClipLouthID LIKE @1 AND LsmID > 0 AND Status = @2";
                    returnCode = tmpDB.Scalar<int?>(queryString, _idLouth, (byte)_status);
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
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
                    if (tmpDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tmpDB);
                        tmpDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Finds the asset of one item that has the given VarID, LSM serial number, online state
        /// and status.
        /// </summary>
        public ReturnCodeGeneric<int?> GetAssetIDFromVarID(string _varID, int _lsmSN, CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.SQLStatus _status)
        {
            ReturnCodeGeneric<int?> returnCode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, new int?());
            
            string queryString = string.Empty;
            IInfraRemoteDb tmpDB = null;
            try
            {
                tmpDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDFromAssetIDList", m_LogType);

                if (tmpDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // RTRIM removes trailing spaces from stored VarID values before comparing, so
                    // a stored value of V01 followed by spaces matches V01.
                    queryString = "SELECT TOP 1 AssetItem.AssetID FROM AssetItem WHERE RTRIM(VarID) = @1 AND LsmSerialNum = @2 AND Online = @3 AND Status = @4";

                    // The online state and status enums are bound as bytes. The serial number is
                    // bound as an int, the same way GetIDName binds LsmSerialNum.
                    returnCode = tmpDB.Scalar<int?>(queryString, _varID, _lsmSN, (byte)_online, (byte)_status);
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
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
                    if (tmpDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tmpDB);
                        tmpDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Same lookup without the LSM serial filter, so an item on any LSM can match, and TOP 1
        /// then picks among possibly several assets.
        /// </summary>
        public ReturnCodeGeneric<int?> GetAssetIDFromVarID(string _varID, CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.SQLStatus _status)
        {
            ReturnCodeGeneric<int?> returnCode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, new int?());
            
            string queryString = string.Empty;
            IInfraRemoteDb tmpDB = null;
            try
            {
                tmpDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDFromAssetIDList", m_LogType);

                if (tmpDB.Status == InfraEnumStatus.CONNECTED)
                {
                    queryString = "SELECT TOP 1 AssetItem.AssetID FROM AssetItem WHERE RTRIM(VarID) = @1 AND Online = @2 AND Status = @3";
                    returnCode = tmpDB.Scalar<int?>(queryString, _varID, (byte)_online, (byte)_status);
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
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
                    if (tmpDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tmpDB);
                        tmpDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Clear Media Item History
        /// </summary>
        public void ClearHistory()
        {
            try
            {
                // Holding m_Lock means any code that also locks m_Lock around these collections
                // sees them either before or after all three are cleared, never partly cleared.
                lock (m_Lock)
                {
                    // Each collection is checked for null, so a collection that has not been
                    // created is skipped while the others are still cleared.
                    if (m_MediaItemListHistory != null)
                    {
                        m_MediaItemListHistory.Clear();
                    }

                    if (m_StorageModeHistory != null)
                    {
                        m_StorageModeHistory.Clear();
                    }

                    if (m_MediaItemLouthIDHistory != null)
                    {
                        m_MediaItemLouthIDHistory.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region [public virtual methods]

        /// <summary>
        /// Get ID and Name of the matching asset items
        /// </summary>
        public ReturnCodeGeneric<List<IDAIDName>> GetIDName(uint _lsmSerialNum, short _lsmID, char _camera, CIPRemoteConstants.AssetItemType _type, string _louthID, int? _maxResultsCount = null)
        {
            IInfraRemoteDb tmpDB = null;
            SqlDataReader sqlReaderTmp = null;
            try
            {
                tmpDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDName", m_LogType);
                if (tmpDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // With _maxResultsCount 5 the text starts SELECT TOP 5 ID, Name. With null,
                    // the placeholder is empty and every match is returned. Status<128 keeps only
                    // rows whose Status is below 128.
                    string queryString = string.Format("SELECT {0} ID, Name FROM AssetItem WHERE LsmSerialNum=@1 AND LsmID=@2 AND Camera=@3 AND Type=@4 AND Status<128", _maxResultsCount != null ? "TOP " + _maxResultsCount.Value : string.Empty);
                    // A null _louthID adds no ClipLouthID filter, whereas an empty string filters
                    // on an empty ClipLouthID.
                    if (_louthID != null)
                    {
                        queryString = queryString + " AND ClipLouthID=@5";
                    }

                    // Five arguments are always supplied. When _louthID is null the query has no
                    // @5, and the fifth argument is just an empty string. The uint serial is cast
                    // to int, and the camera char is sent as a one-character string.
                    ReturnCode resTmp = tmpDB.Select(out sqlReaderTmp, queryString, (int)_lsmSerialNum, _lsmID, _camera.ToString(), (byte)_type, _louthID ?? string.Empty);
                    if (resTmp == ReturnCode.OK)
                    {
                        List<IDAIDName> result = new List<IDAIDName>();
                        while (sqlReaderTmp.Read())
                        {
                            // ID
                            int id = sqlReaderTmp.GetInt32(0);

                            // Name
                            string name = null;
                            // Unlike the mappings above, a null Name stays null here instead of
                            // becoming an empty string.
                            if (!sqlReaderTmp.IsDBNull(1))
                            {
                                name = sqlReaderTmp.GetString(1);
                            }

                            result.Add(FactoryPrivate.Instance.CreateIDName(id, name));
                        }
                        // Returning from inside try still runs the finally block, so the reader
                        // and connection are released before the caller receives the list.
                        return new ReturnCodeGeneric<List<IDAIDName>>(ReturnCode.OK, result);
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
                    if (sqlReaderTmp != null)
                    {
                        sqlReaderTmp.Close();
                        sqlReaderTmp = null;
                    }
                    if (tmpDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(tmpDB);
                        tmpDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            // Every failure path ends here. No connection, a non-OK Select, or an exception all
            // give NOT_OK with null, without the NONE_DATABASE_CONNECTED code that the other
            // lookups use.
            return new ReturnCodeGeneric<List<IDAIDName>>(ReturnCode.NOT_OK, null);
        }
        #endregion
    }
}
