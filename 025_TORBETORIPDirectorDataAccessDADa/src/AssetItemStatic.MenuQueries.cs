/*
 * Reads rows of the AssetItem table for several menu and chaining lookups, plus one update that
 * clears a row's GroupGuid. Most methods open their own remote database handle from
 * InfraFactoryDataAccess, run one parameterized statement, copy the rows into factory-made
 * objects, and then close the reader and destroy the handle in a finally block. GetAssetItemsLoRes
 * only builds SQL and hands it to a private asset item's SelectFromDB. Results pair a ReturnCode
 * with a value; NOT_OK is the starting code until a query succeeds. Placeholders @1, @2… bind to
 * the extra arguments in the order they are passed, and exceptions are logged under m_LogType.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.DataAccess.DAUserManager;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

    internal partial class AssetItemStatic : IDAAssetItemStatic
    {
        #region Methods

        /// <summary>
        /// Returns the IDs of every item that belongs to the same asset as _AssetItemId, filtered
        /// by online status, item type and, optionally, the islight flag. The IDs are ordered by
        /// Mode. The list stays null on any failure, and NONE_DATABASE_CONNECTED is returned when
        /// the handle does not connect.
        /// </summary>
        public ReturnCodeGeneric<List<int>> GetAssetItemIds(int _AssetItemId, CIPRemoteConstants.OnlineStatus _OnlineStatus, CIPRemoteConstants.AssetItemType _AssetItemType, bool? _isLight = null)
        {
            // The list is created only after Select returns OK, so callers get null, not an empty
            // list, when the query never ran.
            var result = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb asset = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            try
            {
                asset = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDsOfFileOnlineFromAssetID", this.m_LogType);
                if (asset.Status == InfraEnumStatus.CONNECTED)
                {
                    // "(1=1)" keeps the trailing AND valid when _isLight is null, so no islight
                    // filter applies; with false, both NULL and 0 count as not light.
                    var strIslightClause = "(1=1)";
                    if (_isLight.HasValue)
                    {
                        if (_isLight.Value)
                        {
                            strIslightClause = "(islight = 1)";
                        }
                        else
                        {
                            strIslightClause = "(islight is null or islight = 0)";
                        }
                    }

                    // The TOP 1 subquery resolves the item's AssetID; for an unknown ID it yields
                    // no row, the comparison with NULL matches nothing, and the result is OK with
                    // an empty list.
                    var request = "SELECT ID FROM AssetItem WHERE AssetID = (select top 1 AssetID from AssetItem where id=@1) AND Online=@2 AND Type=@3 AND " + strIslightClause + " ORDER BY Mode";

                    // @1 is the item ID, @2 the online status and @3 the type; both enums are cast
                    // to byte.
                    result.ReturnCode = asset.Select(ref reader, request, _AssetItemId, (byte)_OnlineStatus, (byte)_AssetItemType);

                    if (result.ReturnCode == ReturnCode.OK)
                    {
                        result.ReturnValue = new List<int>();
                        // The reader is read only after an OK Select, which is the only path that
                        // fills it.
                        while (reader.Read())
                        {
                            result.ReturnValue.Add(reader.GetInt32(0));
                        }
                    }
                }
                else
                {
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                // If the exception is thrown while rows are being read, ReturnValue keeps the rows
                // added so far, but the code is NOT_OK.
                result.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // The reader is closed before the handle is destroyed; cleanup errors are logged
                // and swallowed so the computed result is still returned.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (asset != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(asset);
                        asset = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the asset's online items of type LowResolution or Timeline, plus Video items
        /// whose LsmSerialNum matches a Storage row with a non-empty IpAddress or IpAddress2. They
        /// are ordered by Type then Mode, both descending. On an exception it returns NOT_OK with
        /// an empty list.
        /// </summary>
        public ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemsLoRes(int _AssetID, IDAUserManager _userManager = null)
        {
                ReturnCodeGeneric<List<IDAAssetItem>> _result;

            try
            {
                IDAPrivateAssetItem PrivateAssetItem = FactoryPrivate.Instance.CreateAssetItem();

                // AND binds tighter than OR, so the outer parentheses hold the two alternatives
                // together and the user clause then applies to both; a null _userManager gives
                // "1=1", meaning no user filter. Inside EXISTS the same precedence means a storage
                // row qualifies if its serial matches and either address column is neither NULL
                // nor empty.
                var request = "SELECT * FROM AssetItem WHERE ((AssetID = @1) AND (Online = @2) AND (Type = @3 OR Type = @4)"
                    + " OR (AssetID = @1) AND (Online = @2) AND (Type = @5)"
                    + " AND EXISTS (SELECT 0 AS Expr1 FROM Storage WHERE (SerialNumber = AssetItem.LsmSerialNum) AND (IpAddress IS NOT NULL) AND (IpAddress <> '') OR (SerialNumber = AssetItem.LsmSerialNum) AND (IpAddress2 IS NOT NULL) AND (IpAddress2 <> ''))) AND " + (_userManager != null ? DAStatic.Instance.UserManager.AssetItemClause : "1=1") + " ORDER BY Type DESC, Mode DESC";

                // Binding order is @1 asset ID, @2 Online, @3 LowResolution, @4 Timeline, @5
                // Video; here the enums are passed as is, not cast to byte.
                _result = PrivateAssetItem.SelectFromDB(request, new object[] { _AssetID, CIPRemoteConstants.OnlineStatus.Online, CIPRemoteConstants.AssetItemType.LowResolution, CIPRemoteConstants.AssetItemType.Timeline, CIPRemoteConstants.AssetItemType.Video }, false);

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                _result = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, new List<IDAAssetItem>(0));
            }


            return _result;
        }

        /// <summary>
        /// Lists the asset's items that match an exact online status, type and mode, returning each
        /// item's ID, serial number, type and mode. A handle that does not connect leaves NOT_OK
        /// with an empty list; OK is set only after every row has been read.
        /// </summary>
        public ReturnCodeGeneric<List<IDALsmSerialNumAssetItemIDTypeMode>> GetForAutoChain(int _AssetID, CIPRemoteConstants.OnlineStatus _OnlineStatus, CIPRemoteConstants.AssetItemType _AssetItemType, CIPRemoteConstants.Mode _Mode)
        {
            var result = new ReturnCodeGeneric<List<IDALsmSerialNumAssetItemIDTypeMode>>(ReturnCode.NOT_OK, new List<IDALsmSerialNumAssetItemIDTypeMode>());

            IInfraRemoteDb GetLastestCreatedClipInfo = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            try
            {
                GetLastestCreatedClipInfo = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLastestCreatedClipInfo", this.m_LogType);
                if (GetLastestCreatedClipInfo.Status == InfraEnumStatus.CONNECTED)
                {
                    string query = "SELECT AssetItem.ID, LsmSerialNum, AssetItem.Type, AssetItem.Mode FROM AssetItem WHERE AssetID=@1 AND Online=@2 AND AssetItem.Type=@3 AND AssetItem.Mode=@4";

                    // Parameters bind as @1 asset ID, then status, type and mode, each cast to
                    // byte.
                    ReturnCode localResult = GetLastestCreatedClipInfo.Select(ref reader, query, _AssetID, (byte)_OnlineStatus, (byte)_AssetItemType, (byte)_Mode);

                    if (localResult == ReturnCode.OK)
                    {
                        while (reader.Read())
                        {
                            IDALsmSerialNumAssetItemIDTypeMode current = FactoryPrivate.Instance.CreateIDALsmSerialNumAssetItemIDTypeMode();
                            current.AssetItemID = reader.GetInt32(0);
                            // LsmSerialNum may be NULL and then maps to null; otherwise it is read
                            // as Int32 and converted to uint?.
                            current.LsmSerialNum = reader.IsDBNull(1) ? null : (uint?)reader.GetInt32(1);
                            // Type and Mode come back as bytes and are cast back to the same enums
                            // that were sent as byte parameters.
                            current.AssetItemType = (CIPRemoteConstants.AssetItemType)reader.GetByte(2);
                            current.AssetItemMode = (CIPRemoteConstants.Mode)reader.GetByte(3);
                            result.ReturnValue.Add(current);
                        }

                        result.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                // Any exception replaces the whole result, so rows read before the failure are
                // dropped.
                result = new ReturnCodeGeneric<List<IDALsmSerialNumAssetItemIDTypeMode>>(ReturnCode.NOT_OK, new List<IDALsmSerialNumAssetItemIDTypeMode>(0));
            }
            finally
            {
                // Reader and handle are cleaned up in separate try blocks, so a failure while
                // closing the reader does not stop the handle from being destroyed.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }

                try
                {
                    if (GetLastestCreatedClipInfo != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(GetLastestCreatedClipInfo);
                        GetLastestCreatedClipInfo = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }

            return result;
        }

        /// <summary>
        /// Finds the MSListID of the asset that owns _AssetItemId and returns the online items of
        /// every asset in that list. Each row carries storage user info and the rows are ordered by
        /// Asset.MSListPos. _userManager must not be null: reading its AssetItemClause inside the
        /// try throws, which ends as NOT_OK with an empty list.
        /// </summary>
        public ReturnCodeGeneric<List<IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsr>> GetForBuildLinkedClipMenu(IDAUserManager _userManager, int _AssetItemId, CIPRemoteConstants.OnlineStatus _OnlineStatus)
        {
            var result = new ReturnCodeGeneric<List<IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsr>>(ReturnCode.NOT_OK, new List<IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsr>());

            IInfraRemoteDb getLastestCreatedClipInfo = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            try
            {
                getLastestCreatedClipInfo = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLastestCreatedClipInfo", this.m_LogType);
                if (getLastestCreatedClipInfo.Status == InfraEnumStatus.CONNECTED)
                {
                    // The IN subquery supplies the list ID. Assets without a list are excluded by
                    // MSListID IS NOT NULL, and items with no matching Storage row drop out of the
                    // implicit inner join.
                    string query = "select AssetItem.LsmSerialNum, AssetItem.LsmID, AssetItem.Camera, AssetItem.Name, Storage.NumUser"
                                + " FROM AssetItem, Asset, Storage"
                                + " WHERE Asset.ID = AssetItem.AssetID AND Asset.MSListID in (SELECT MSListID FROM Asset, AssetItem WHERE AssetItem.ID = @1 AND Asset.ID = AssetItem.AssetID) "
                                + " AND Storage.SerialNumber = AssetItem.LsmSerialNum"
                                + " AND AssetItem.Online = @2"
                                + " AND Asset.MSListID IS NOT NULL AND " + _userManager.AssetItemClause
                                + " ORDER BY Asset.MSListPos";

                    // @1 is the item ID and @2 the online status as a byte.
                    ReturnCode localResult = getLastestCreatedClipInfo.Select(ref reader, query, _AssetItemId, (byte)_OnlineStatus);

                    if (localResult == ReturnCode.OK)
                    {
                        while (reader.Read())
                        {
                            IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsr current = FactoryPrivate.Instance.CreateIDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsr();
                            // The serial is read as Int32 and cast to uint; these columns are read
                            // without NULL checks.
                            current.LsmSerialNum = (uint)reader.GetInt32(0);
                            current.LsmID = reader.GetInt16(1);
                            // Only the first character of the trimmed Camera value is kept. An
                            // empty or all-space value makes [0] throw, which the catch turns into
                            // NOT_OK and drops every row already read.
                            current.Camera = reader.GetString(2).Trim()[0];
                            current.AssetItemName = reader.GetString(3);
                            current.StorageNumUser = reader.GetByte(4);
                            result.ReturnValue.Add(current);
                        }

                        result.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                result = new ReturnCodeGeneric<List<IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsr>>(ReturnCode.NOT_OK, new List<IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsr>(0));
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
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }

                try
                {
                    if (getLastestCreatedClipInfo != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(getLastestCreatedClipInfo);
                        getLastestCreatedClipInfo = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the items on one serial number with LsmId 0 and the given status and type, each
        /// with its MediaItem name, camera and item name. The rows are ordered by serial and
        /// camera. _userManager must be non-null because its clause is concatenated into the query.
        /// </summary>
        public ReturnCodeGeneric<List<IDAAssetItemLsmSerialNumCamNameMediaItemName>> GetForBuildChannelsMenuCurrentChannel(IDAUserManager _userManager, CIPRemoteConstants.OnlineStatus _OnlineStatus, uint _LsmSerialNumber, CIPRemoteConstants.AssetItemType _AssetItemType)
        {
            var result = new ReturnCodeGeneric<List<IDAAssetItemLsmSerialNumCamNameMediaItemName>>(ReturnCode.NOT_OK, new List<IDAAssetItemLsmSerialNumCamNameMediaItemName>());

            IInfraRemoteDb getLastestCreatedClipInfo = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            try
            {
                getLastestCreatedClipInfo = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLastestCreatedClipInfo", this.m_LogType);
                if (getLastestCreatedClipInfo.Status == InfraEnumStatus.CONNECTED)
                {
                    // MediaItem is joined on both LsmSerialNum and MediaItemID, so an item whose
                    // media row sits under another serial is not returned.
                    string query = "select AssetItem.LsmSerialNum, MediaItem.Name, AssetItem.Camera, AssetItem.Name"
                                + " FROM AssetItem, MediaItem"
                                + " WHERE AssetItem.LsmSerialNum = MediaItem.LsmSerialNum and AssetItem.MediaItemID = MediaItem.ID and AssetItem.Online=@1 AND AssetItem.LsmSerialNum=@2 AND AssetItem.Type=@3 AND AssetItem.LsmId = 0"
                                + " AND " + _userManager.AssetItemClause + " order by AssetItem.LsmSerialNum, AssetItem.Camera";

                    // Binding order is @1 status, @2 serial cast from uint to int, @3 type.
                    ReturnCode localResult = getLastestCreatedClipInfo.Select(ref reader, query, (byte)_OnlineStatus, (int)_LsmSerialNumber, (byte)_AssetItemType);

                    if (localResult == ReturnCode.OK)
                    {
                        while (reader.Read())
                        {
                            IDAAssetItemLsmSerialNumCamNameMediaItemName current = FactoryPrivate.Instance.CreateIDAAssetItemLsmSerialNumCamNameMediaItemName();
                            current.AssetItemLsmSerialNum = (uint)reader.GetInt32(0);
                            current.MediaItemName = reader.GetString(1);
                            // Camera is kept as the full string here, unlike the single char taken
                            // in the other menu queries.
                            current.AssetItemCamera = reader.GetString(2);
                            current.AssetItemName = reader.GetString(3);
                            result.ReturnValue.Add(current);
                        }

                        result.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                result = new ReturnCodeGeneric<List<IDAAssetItemLsmSerialNumCamNameMediaItemName>>(ReturnCode.NOT_OK, new List<IDAAssetItemLsmSerialNumCamNameMediaItemName>(0));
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
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }

                try
                {
                    if (getLastestCreatedClipInfo != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(getLastestCreatedClipInfo);
                        getLastestCreatedClipInfo = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns LsmID 0 items of the given type and status on every serial number except
        /// _LsmSerialNumber, limited to storage whose State differs from _StorageState. The rows
        /// are ordered by Storage.NumUser then camera. _userManager must be non-null.
        /// </summary>
        public ReturnCodeGeneric<List<IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsrName>> GetForBuildChannelsMenuOthersMachines(IDAUserManager _userManager, CIPRemoteConstants.OnlineStatus _OnlineStatus, CIPRemoteConstants.StorageState _StorageState, uint _LsmSerialNumber, CIPRemoteConstants.AssetItemType _AssetItemType)
        {

            var result = new ReturnCodeGeneric<List<IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsrName>>(ReturnCode.NOT_OK, new List<IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsrName>());


            IInfraRemoteDb getLastestCreatedClipInfo = null;
            System.Data.SqlClient.SqlDataReader reader = null;

            try
            {
                getLastestCreatedClipInfo = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLastestCreatedClipInfo", this.m_LogType);
                if (getLastestCreatedClipInfo.Status == InfraEnumStatus.CONNECTED)
                {
                    string query = "select AssetItem.LsmSerialNum, AssetItem.LsmID, AssetItem.Camera, AssetItem.Name, Storage.NumUser, Storage.Name"
                    + " FROM AssetItem join Storage ON AssetItem.LsmSerialNum = Storage.SerialNumber"
                    + " where AssetItem.LsmID = 0 AND AssetItem.Online = @1 "
                    + " AND Storage.State <> @2 AND AssetItem.LsmSerialNum <> @3 AND AssetItem.Type = @4"
                    + " AND " + _userManager.AssetItemClause + " order by Storage.NumUser, AssetItem.Camera";

                    // Parameters bind as @1 status, @2 storage state, @3 excluded serial, @4 type.
                    ReturnCode localResult = getLastestCreatedClipInfo.Select(
                         ref reader
                       , query
                       , (byte)_OnlineStatus
                       , (byte)_StorageState
                       , _LsmSerialNumber
                       , (byte)_AssetItemType);

                    if (localResult == ReturnCode.OK)
                    {
                        while (reader.Read())
                        {
                            IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsrName current = FactoryPrivate.Instance.CreateIDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsrName();
                            current.LsmSerialNum = (uint)reader.GetInt32(0);
                            current.LsmID = reader.GetInt16(1);
                            // The first character of Camera is taken without trimming; an empty
                            // value throws and the method returns NOT_OK with an empty list.
                            current.Camera = reader.GetString(2)[0];
                            // A NULL item name becomes an empty string; this is the only column
                            // here with a NULL check.
                            if (reader.IsDBNull(3))
                            {
                                current.AssetItemName = string.Empty;
                            }
                            else
                            {
                                current.AssetItemName = reader.GetString(3);
                            }

                            current.StorageNumUser = reader.GetByte(4);
                            current.StorageName = reader.GetString(5);
                            result.ReturnValue.Add(current);
                        }
                        result.ReturnCode = ReturnCode.OK;
                    }
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                result = new ReturnCodeGeneric<List<IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsrName>>(ReturnCode.NOT_OK, new List<IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsrName>(0));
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
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }

                try
                {
                    if (getLastestCreatedClipInfo != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(getLastestCreatedClipInfo);
                        getLastestCreatedClipInfo = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }

            return result;
        }


        /// <summary>
        /// Sets GroupGuid to NULL on the row with ID _id and returns the code from Update. An
        /// unconnected handle or an exception falls through to NOT_OK.
        /// </summary>
        public ReturnCode SetGroupGuidToNull(int _id)
        {
            IInfraRemoteDb setLowHigh = null;
            try
            {
                setLowHigh = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetGroupGuidToNull", this.m_LogType);
                if (setLowHigh.Status == InfraEnumStatus.CONNECTED)
                {

                    string request = "UPDATE AssetItem SET GroupGuid = null WHERE ID = @1";
                    // Returning from inside the try still runs the finally block first, so the
                    // handle is destroyed on this path as well.
                    return setLowHigh.Update(request, _id);
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
            finally
            {
                try
                {
                    if (setLowHigh != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(setLowHigh);
                        setLowHigh = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }
            return ReturnCode.NOT_OK;
        }

        /// <summary>
        /// Reads the DiffStatus of Video items with the given ClipLouthID as one scalar value,
        /// mapped to LsmClipStatus. There is no catch block here, so exceptions reach the caller
        /// after the finally block has destroyed the handle.
        /// </summary>
        public ReturnCodeGeneric<CIPRemoteConstants.LsmClipStatus?> GetDiffStatusFromClipLouthID(string _clipLouthId, int? _maxResultsCount = null)
        {
            var result = new ReturnCodeGeneric<CIPRemoteConstants.LsmClipStatus?>(ReturnCode.NOT_OK, null);

            IInfraRemoteDb asset = null;
            try
            {
                asset = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDiffStatus", this.m_LogType);

                if (asset.Status == InfraEnumStatus.CONNECTED)
                {
                    // For _maxResultsCount = 1 the text becomes "Select TOP 1 DiffStatus from …";
                    // when it is null, no TOP limit is added.
                    string request = string.Format("Select {0} DiffStatus from AssetItem where ClipLouthID = @1 and Type=@2",( _maxResultsCount.HasValue ? "TOP " + _maxResultsCount.Value : string.Empty));

                    // @1 is the clip ID and @2 the Video type, passed as the enum value.
                    var returnCode = asset.Scalar<byte?>(request, _clipLouthId, CIPRemoteConstants.AssetItemType.Video);

                    // A non-OK scalar result leaves the NOT_OK starting code in place.
                    if (returnCode == ReturnCode.OK)
                    {
                        result.ReturnCode = returnCode;
                        // When the scalar value is null, the code is OK but ReturnValue stays
                        // null. Otherwise the byte is cast to LsmClipStatus.
                        if (returnCode.ReturnValue != null)
                        {
                            result.ReturnValue = (CIPRemoteConstants.LsmClipStatus?)returnCode.ReturnValue.Value;
                        }
                    }

                }
                else
                {
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            finally
            {
                try
                {
                    if (asset != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(asset);
                        asset = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                }
            }
            return result;
        }

        #endregion
    }
}
