/*
 * Reads and updates AssetItem rows in a SQL database and maps selected columns onto small result
 * objects made by FactoryPrivate. Most methods open their own remote DB client from
 * InfraFactoryDataAccess, run a parameterised statement only when the client reports CONNECTED,
 * copy each non-null column, then close the reader and destroy the client in finally, so no
 * connection outlives a call. GetMasterAssetItem and GetStreamAssetItem instead go through the
 * asset item objects' own SelectFromDB. Exceptions are logged under m_LogType and never rethrown,
 * so callers see failure only as a null result or a NOT_OK code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class AssetItemStatic : IDAAssetItemStatic
    {
        /// <summary>
        /// Category string passed with every exception logged here and to each remote DB client and
        /// asset item created here.
        /// </summary>
        protected string m_LogType = "DADataObject";
        protected object m_Lock = new object();
        protected List<IDAMediaItem> m_MediaItemListHistory = new List<IDAMediaItem>();
        protected Dictionary<uint, CIPRemoteConstants.Mode> m_StorageModeHistory = new Dictionary<uint, CIPRemoteConstants.Mode>();
        protected Dictionary<string, IDAMediaItem> m_MediaItemLouthIDHistory = new Dictionary<string, IDAMediaItem>();

        #region IDAAssetItemStatic
        /// <summary>
        /// Looks up the single AssetItem row that matches both the media item ID and the asset item
        /// Guid, joined to its Asset to fetch the asset Guid. Only the first row is read. On a
        /// match, ReturnValue holds the filled object and ReturnCode becomes OK. With no match, a
        /// failed select, no connection or an exception, ReturnValue stays null.
        /// </summary>
        public ReturnCodeGeneric<IDAAssetItemIDAssetGuidAssetItemVarIdClipLouthID> GetAssetItemIDVarIDUmIDAssetGuidFromAssetItemGuid(int _mediaItemID, Guid _assetItemGuid)
        {
            ReturnCodeGeneric<IDAAssetItemIDAssetGuidAssetItemVarIdClipLouthID> retVal = new ReturnCodeGeneric<IDAAssetItemIDAssetGuidAssetItemVarIdClipLouthID>(null);

            String sqlStatement = String.Empty;
            IInfraRemoteDb remoteDbClient = null;
            SqlDataReader dataReader = null;

            try
            {
                remoteDbClient = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDVarIDUmIDAssetGuidFromAssetItemGuid", m_LogType);
                if (remoteDbClient.Status == InfraEnumStatus.CONNECTED)
                {
                    // The inner join drops asset items whose AssetID has no Asset row, so such an
                    // item yields no match even though its AssetItem row exists.
                    sqlStatement = "SELECT AssetItem.ID, AssetItem.ClipLouthID, AssetItem.VarID, Asset.Guid, AssetItem.IsMaster, AssetItem.Name " +
                        "FROM AssetItem INNER JOIN Asset on AssetItem.AssetID=Asset.ID " +
                        "WHERE MediaItemID=@1 AND AssetItem.Guid=@2";

                    // The arguments fill @1 and @2 in the order given. Because rq is tested first,
                    // Read is never called on a reader from a failed select.
                    ReturnCode rq = remoteDbClient.Select(out dataReader, sqlStatement, _mediaItemID, _assetItemGuid);

                    if (rq == ReturnCode.OK && dataReader.Read())
                    {
                        IDAAssetItemIDAssetGuidAssetItemVarIdClipLouthID assetItem = FactoryPrivate.Instance.CreateIDAAssetItemIDAssetGuidAssetItemVarIdClipLouthID();

                        // A NULL column leaves the matching property at whatever value the factory
                        // gave it.
                        if (dataReader.IsDBNull(0) == false)
                        {
                            assetItem.AssetItemID = dataReader.GetInt32(0);
                        }
                        if (dataReader.IsDBNull(1) == false)
                        {
                            assetItem.AssetItemClipLouthID = dataReader.GetString(1);
                        }
                        if (dataReader.IsDBNull(2) == false)
                        {
                            assetItem.AssetItemVarID = dataReader.GetString(2);
                        }
                        if (dataReader.IsDBNull(3) == false)
                        {
                            assetItem.AssetGuid = dataReader.GetGuid(3);
                        }
                        if (dataReader.IsDBNull(4) == false)
                        {
                            // GetByte requires a single-byte column. The byte is cast straight to
                            // the enum without a range check, so a value with no named member is
                            // kept as it is.
                            assetItem.IsMaster = (CIPRemoteConstants.AssetItemMaster)dataReader.GetByte(4);
                        }
                        if (dataReader.IsDBNull(5) == false)
                        {
                            assetItem.Name = dataReader.GetString(5);
                        }

                        // The object is published only after all six columns are read, so an
                        // exception partway through still leaves ReturnValue null.
                        retVal.ReturnValue = assetItem;
                        retVal.ReturnCode = ReturnCode.OK;
                    }
                    {
                        // This braced block is not an else branch: it runs after every select on a
                        // connected client and closes the reader at once. The finally block then
                        // finds dataReader null and skips it.
                        if (dataReader != null)
                        {
                            dataReader.Close();
                            dataReader = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try so that a failure while closing or destroying is logged
                // instead of escaping and replacing the return value.
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (remoteDbClient != null)
                    {
                        // The client is destroyed whenever it was created, including when its
                        // status was not CONNECTED.
                        InfraFactoryDataAccess.Instance.Destroy(remoteDbClient);
                        remoteDbClient = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns null when the client is not connected, the select fails, or an exception occurs
        /// before the result object exists. When the select succeeds but finds no row, the
        /// factory-made object is returned with its default values. The loop reads every row, so
        /// later rows overwrite earlier non-null values. An exception during reading returns the
        /// partly filled object, because retVal is assigned before the loop.
        /// </summary>
        public IDAAssetItemModeType GetAssetItemModeType(int _id)
        {
            String sqlStatement = String.Empty;
            IInfraRemoteDb remoteDbClient = null;
            ReturnCode tRetCode = ReturnCode.NOT_OK;
            SqlDataReader dataReader = null;
            IDAAssetItemModeType retVal = null;
            try
            {
                remoteDbClient = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemModeType", m_LogType);
                if (remoteDbClient.Status == InfraEnumStatus.CONNECTED)
                {
                    // Mode, Type and IsMaster must be single-byte columns, since they are read
                    // with GetByte and cast to enums. MediaItemID is read as a 32-bit integer.
                    sqlStatement = "SELECT Mode, Type, IsMaster, MediaItemID from AssetItem where ID = @1;";

                    tRetCode = remoteDbClient.Select(out dataReader, sqlStatement, _id);

                    if (tRetCode == ReturnCode.OK)
                    {
                        retVal = FactoryPrivate.Instance.CreateAssetItemModeType();
                        while (dataReader.Read())
                        {
                            if (dataReader.IsDBNull(0) == false)
                            {
                                retVal.Mode = (CIPRemoteConstants.Mode)dataReader.GetByte(0);
                            }
                            if (dataReader.IsDBNull(1) == false)
                            {
                                retVal.Type = (CIPRemoteConstants.AssetItemType)dataReader.GetByte(1);
                            }
                            if (dataReader.IsDBNull(2) == false)
                            {
                                retVal.IsMaster = (CIPRemoteConstants.AssetItemMaster)dataReader.GetByte(2);
                            }
                            if (dataReader.IsDBNull(3) == false)
                            {
                                retVal.MediaItemID = dataReader.GetInt32(3);
                            }
                        }
                    }
                    {
                        if (dataReader != null)
                        {
                            dataReader.Close();
                            dataReader = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (remoteDbClient != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDbClient);
                        remoteDbClient = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Follows the same connect, select, fill and cleanup pattern as GetAssetItemModeType, with
        /// the same null, default-object and partial-fill outcomes. The column order here is
        /// different: Type and Mode sit at indexes 2 and 3.
        /// </summary>
        public IDAAssetItemTypeMediaItemAssetID GetAssetItemTypeMediaItemAssetID(int _id)
        {
            String sqlStatement = String.Empty;
            IInfraRemoteDb remoteDbClient = null;
            ReturnCode tRetCode = ReturnCode.NOT_OK;
            SqlDataReader dataReader = null;
            IDAAssetItemTypeMediaItemAssetID retVal = null;
            try
            {
                remoteDbClient = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemModeType", m_LogType);
                if (remoteDbClient.Status == InfraEnumStatus.CONNECTED)
                {
                    sqlStatement = "SELECT AssetID, MediaItemID,Type,Mode from AssetItem where ID = @1;";
                    tRetCode = remoteDbClient.Select(out dataReader, sqlStatement, _id);

                    if (tRetCode == ReturnCode.OK)
                    {
                        retVal = FactoryPrivate.Instance.CreateAssetItemTypeMediaItemAssetID();
                        while (dataReader.Read())
                        {
                            if (dataReader.IsDBNull(0) == false)
                            {
                                retVal.AssetID = dataReader.GetInt32(0);
                            }
                            if (dataReader.IsDBNull(1) == false)
                            {
                                retVal.MediaItemID = dataReader.GetInt32(1);
                            }
                            if (dataReader.IsDBNull(2) == false)
                            {
                                retVal.Type = (CIPRemoteConstants.AssetItemType)dataReader.GetByte(2);
                            }
                            if (dataReader.IsDBNull(3) == false)
                            {
                                retVal.Mode = (CIPRemoteConstants.Mode)dataReader.GetByte(3);
                            }
                        }
                    }
                    {
                        if (dataReader != null)
                        {
                            dataReader.Close();
                            dataReader = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (remoteDbClient != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDbClient);
                        remoteDbClient = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return retVal;
        }

        /// <summary>
        /// GroupGuid is read with GetString rather than GetGuid, so the column must be textual and
        /// callers receive the Guid as a string. GroupType is a single byte cast to the GroupType
        /// enum.
        /// </summary>
        public IDAAssetItemGroupGuidAndType GetAssetItemGroupGuidAndType(int _id)
        {
            String sqlStatement = String.Empty;
            IInfraRemoteDb remoteDbClient = null;
            ReturnCode tRetCode = ReturnCode.NOT_OK;
            SqlDataReader dataReader = null;
            IDAAssetItemGroupGuidAndType retVal = null;
            try
            {
                remoteDbClient = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemGroupGuidAndType", m_LogType);
                if (remoteDbClient.Status == InfraEnumStatus.CONNECTED)
                {
                    sqlStatement = "SELECT GroupGuid, GroupType from AssetItem where ID = @1;";

                    tRetCode = remoteDbClient.Select(out dataReader, sqlStatement, _id);

                    if (tRetCode == ReturnCode.OK)
                    {
                        retVal = FactoryPrivate.Instance.CreateAssetItemGroupGuidAndType();
                        while (dataReader.Read())
                        {
                            if (dataReader.IsDBNull(0) == false)
                            {
                                retVal.GroupGuid = dataReader.GetString(0);
                            }
                            if (dataReader.IsDBNull(1) == false)
                            {
                                retVal.GroupType = (CIPRemoteConstants.GroupType)dataReader.GetByte(1);
                            }
                        }
                    }
                    {
                        if (dataReader != null)
                        {
                            dataReader.Close();
                            dataReader = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (remoteDbClient != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDbClient);
                        remoteDbClient = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Reads the in and out time-of-day limits as 64-bit integers and decodes them through
        /// TimeCode.FromDB. Not connected, a failed select or an early exception gives null. No row
        /// gives the factory object with both limits unset.
        /// </summary>
        public IDAAssetItemTodLimits GetAssetItemTodLimits(int _id)
        {
            String sqlStatement = String.Empty;
            IInfraRemoteDb remoteDbClient = null;
            ReturnCode tRetCode = ReturnCode.NOT_OK;
            SqlDataReader dataReader = null;
            IDAAssetItemTodLimits retVal = null;
            try
            {
                remoteDbClient = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemTodLimits", m_LogType);
                if (remoteDbClient.Status == InfraEnumStatus.CONNECTED)
                {
                    sqlStatement = "SELECT AssetItemTodLimitIn, AssetItemTodLimitOut from AssetItem where ID = @1;";

                    tRetCode = remoteDbClient.Select(out dataReader, sqlStatement, _id);

                    if (tRetCode == ReturnCode.OK)
                    {
                        retVal = FactoryPrivate.Instance.CreateAssetItemTodLimits();
                        // Each TimeCode is created once, before the loop, and every row decodes
                        // into the same instance and reassigns it, so the result ends up holding
                        // the last row's values. A NULL column skips the assignment, and that
                        // property keeps the factory value.
                        TimeCode assetItemTodLimitIn = new TimeCode();
                        TimeCode assetItemTodLimitOut = new TimeCode();
                        while (dataReader.Read())
                        {
                            if (dataReader.IsDBNull(0) == false)
                            {
                                // The signed value is reinterpreted as unsigned. In the default
                                // unchecked context, a stored -1 reaches FromDB as
                                // 18446744073709551615.
                                assetItemTodLimitIn.FromDB((UInt64)dataReader.GetInt64(0));
                                retVal.AssetItemTodLimitIn = assetItemTodLimitIn;
                            }
                            if (dataReader.IsDBNull(1) == false)
                            {
                                assetItemTodLimitOut.FromDB((UInt64)dataReader.GetInt64(1));
                                retVal.AssetItemTodLimitOut = assetItemTodLimitOut;
                            }
                        }
                    }
                    {
                        if (dataReader != null)
                        {
                            dataReader.Close();
                            dataReader = null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (remoteDbClient != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDbClient);
                        remoteDbClient = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Builds a template asset item whose MediaItemID and IsMaster (MASTER) serve as filter
        /// values for SelectFromDB. The match is returned only when exactly one row comes back.
        /// Zero rows, several rows, a failed select or an exception all give null.
        /// </summary>
        public IDAAssetItem GetMasterAssetItem(int _MediaItemID)
        {
            IDAAssetItem retVal = null;
            try
            {
                IDAAssetItem assetItem = DAFactory.Instance.CreateIDAAssetItem(m_LogType);
                assetItem.MediaItemID.Value = _MediaItemID;
                assetItem.IsMaster.Value = CIPRemoteConstants.AssetItemMaster.MASTER;
                ReturnCodeGeneric<List<IDAAssetItem>> rq = assetItem.SelectFromDB(false);

                if ((ReturnCode)rq)
                {
                    if (rq.ReturnValue.Count == 1)
                    {
                        retVal = rq.ReturnValue[0];
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retVal;
        }

        /// <summary>
        /// The subquery finds the AssetID of the given asset item, and the outer query returns
        /// every VIDEO row of that same asset. This can include the given item itself when its type
        /// is VIDEO. A non-positive ID skips the database and returns NOT_OK with a null list.
        /// Otherwise the SelectFromDB result is passed back unchanged.
        /// </summary>
        public ReturnCodeGeneric<List<IDAAssetItem>> GetStreamAssetItem(int _AssetItemID)
        {
            ReturnCodeGeneric<List<IDAAssetItem>> retVal = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, null);
            IDAPrivateAssetItem assetItem = null;

            try
            {
                if (_AssetItemID > 0)
                {
                    String sqlStatement = "SELECT * from AssetItem where AssetID in (select AssetID from AssetItem where ID=@1) and Type=@2;";

                    // The helper object exists only to run the select. It comes from
                    // FactoryPrivate and is released through DAFactory in finally, whether the
                    // select succeeded or not.
                    assetItem = FactoryPrivate.Instance.CreateAssetItem();
                    retVal = assetItem.SelectFromDB(sqlStatement, new object[] { _AssetItemID, CIPRemoteConstants.AssetItemType.VIDEO }, false);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (assetItem != null)
                    {
                        DAFactory.Instance.Destroy(assetItem);
                        assetItem = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Copies the stream's ProtectedStatus and Name onto every AssetItem row that shares the
        /// stream's AssetID and has Type 2. Returns the code from Update, or NOT_OK when the client
        /// is not connected or an exception is thrown.
        /// </summary>
        public ReturnCode UpdateAssociatedFilesOfAStream(IDAAssetItem _stream)
        {
            String sqlStatement = String.Empty;
            IInfraRemoteDb remoteDbClient = null;
            ReturnCode tRetCode = ReturnCode.NOT_OK;

            try
            {
                remoteDbClient = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateAssociatedFilesOfAStream", m_LogType);
                if (remoteDbClient.Status == InfraEnumStatus.CONNECTED)
                {
                    sqlStatement = "Update AssetItem SET ProtectedStatus = @1, Name = @2 where ID in (select AssetItem.ID from AssetItem where AssetItem.AssetID=@3 and Type=@4) ;";

                    // A null ProtectedStatus is written as 0, not as a database NULL.
                    Int16 ps = 0;
                    if (_stream.ProtectedStatus.IsNull == false)
                    {
                        ps = _stream.ProtectedStatus.Value;
                    }
                    
                    tRetCode = remoteDbClient.Update(sqlStatement, ps, _stream.Name.Value, _stream.AssetID.Value, (byte)2);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (remoteDbClient != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDbClient);
                        remoteDbClient = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return tRetCode;
        }
        #endregion
    }
}
