/*
 * Reads and edits rows of the Asset table and its linked AssetItem, MediaItem, SourceItem and
 * Source rows, covering media-server list slots (MSListID, MSListPos), fill-and-key assignment
 * (ID, position, type, Guid) and the gang Guid shared between assets. Each method gets its own
 * IInfraRemoteDb from InfraFactoryDataAccess and runs one parameterized statement only when Status
 * is CONNECTED. It wraps the outcome in a ReturnCodeGeneric and hands the connection back to the
 * factory's Destroy in a finally block. The two UpdateAssetFillAndKey overloads can instead reuse
 * the connection of a caller's transaction, which they then leave open. Nothing is cached between
 * calls; every value read or written lives in the database.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// This class is an implementation of all “statics object” using MSSQL database.
    /// </summary>
    internal partial class AssetStatic : IDAAssetStatic, IDAPrivateAssetStatic
    {
        /// <summary>
        /// Reset Asset info table
        /// </summary>
        /// <param name="_assetID"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> ResetAssetMsListID(int _assetID)
        {
            // remoteDB starts as null so the finally block can tell whether the factory ever
            // handed out a connection.
            IInfraRemoteDb remoteDB = null;
            // Pessimistic default: if nothing overwrites it, the caller receives NOT_OK with 0 as
            // value.
            ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                // The string given to the factory is a caller label, while the log category comes
                // from m_LogType, which every method of the class shares.
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ResetAssetMsListID", this.m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Clears the asset's list slot and its gang Guid together but leaves the
                    // fill-and-key columns untouched; ResetFillAndKey below is the wider reset. @1
                    // binds to _assetID.
                    string sqlQuery = String.Format("UPDATE Asset SET MSListID=NULL, MSListPos=NULL, GangGuid=NULL WHERE Asset.ID=@1");
                    // The wrapper returned by Update replaces the default entirely, carrying
                    // whatever code and value the database layer produced.
                    returnValue = remoteDB.Update(sqlQuery, _assetID);
                }
                else
                {
                    // Only the code changes here; the value stays at its default of 0.
                    returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                // Any exception, including one thrown by the factory, is logged and turned into
                // NOT_OK rather than rethrown.
                returnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (remoteDB != null)
                {
                    // Destroy runs on every path once a connection exists, success or failure;
                    // nulling the local keeps it from being released twice.
                    InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                    remoteDB = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// update asset position
        /// </summary>
        /// <param name="_assetID"></param>
        /// <param name="_position"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> UpdateAssetMsListPosition(int _assetID, int _position)
        {
            IInfraRemoteDb remoteDB = null;
            ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ResetAssetMsListID", this.m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Moves the asset up by one slot only when its current MSListPos is above
                    // _position. With MSListPos 5 and _position 3 it becomes 4, while MSListPos 3
                    // or a NULL position leaves the row unchanged. @1 is _assetID and @2 is
                    // _position.
                    string sqlQuery = String.Format("UPDATE Asset SET MSListPos=MSListPos-1 WHERE ID=@1 and MSListPos>@2");
                    returnValue = remoteDB.Update(sqlQuery, _assetID, _position);
                }
                else
                {
                    returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                returnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (remoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                    remoteDB = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Get Fill&amp;Key position and type
        /// </summary>
        /// <param name="_mediaItemID"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAFillAndKeyPosType>> GetFillAndKeyPosType(int _mediaItemID)
        {
            // The value starts as null, so a caller sees null rather than an empty list whenever
            // the select fails or no connection is made.
            ReturnCodeGeneric<List<IDAFillAndKeyPosType>> returnValue = new ReturnCodeGeneric<List<IDAFillAndKeyPosType>>(ReturnCode.NOT_OK, null);

            IInfraRemoteDb remoteDB = null;
            // Select fills the reader through ref. The reader must be closed before the connection
            // is destroyed, and the finally block keeps that order.
            SqlDataReader sqlDataReader = null;
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFillAndKeyPosType", this.m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Walks MediaItem to SourceItem to Source. The media item's SourceItemID
                    // selects a source item, whose SourceID selects the Source row holding
                    // FillKeyPos and FillKeyType. Each '=' subquery expects at most one row; if
                    // one yields several, SQL Server raises an error, which ends in the catch as
                    // NOT_OK.
                    string sqlQuery = String.Format("SELECT FillKeyPos, FillKeyType FROM Source WHERE ID=(SELECT SourceID FROM SourceItem WHERE ID =(SELECT SourceItemID FROM MediaItem where ID=@1))");
                    returnValue.ReturnCode = remoteDB.Select(ref sqlDataReader, sqlQuery, _mediaItemID);
                    // Rows are read only on OK; otherwise the code from Select stands and the
                    // value stays null.
                    if (returnValue == ReturnCode.OK)
                    {
                        // An OK select that matches no media item still yields an empty, non-null
                        // list.
                        returnValue.ReturnValue = new List<IDAFillAndKeyPosType>();
                        while (sqlDataReader.Read())
                        {
                            IDAFillAndKeyPosType tmpValue;
                            byte tmpFillKeyPosition;
                            CIPRemoteConstants.FillAndKeyType tmpFillKeyType;
                            // A NULL position becomes 0. GetByte expects a tinyint column, and any
                            // other stored type throws and ends in the catch as NOT_OK.
                            if (sqlDataReader.IsDBNull(0)) { tmpFillKeyPosition = 0; }
                            else { tmpFillKeyPosition = sqlDataReader.GetByte(0); }
                            // A NULL type falls back to Fill0; a non-null byte is cast straight to
                            // the enum without checking that it names a defined member.
                            if (sqlDataReader.IsDBNull(1)) { tmpFillKeyType = CIPRemoteConstants.FillAndKeyType.Fill0; }
                            else { tmpFillKeyType = (CIPRemoteConstants.FillAndKeyType)sqlDataReader.GetByte(1); }
                            // Each row becomes one object from the DataAccess factory and is
                            // appended in reader order.
                            tmpValue = DataAccess.DAFactory.Instance.CreateIDAFillAndKeyPosType("GetFillAndKeyPosType", tmpFillKeyPosition, tmpFillKeyType);

                            returnValue.ReturnValue.Add(tmpValue);
                        }
                    }
                }
                else
                {
                    returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                returnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // The reader is closed before Destroy because it reads over the connection that
                // Destroy releases.
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                    sqlDataReader = null;
                }
                if (remoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                    remoteDB = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Get Max FillAndKeyPos
        /// </summary>
        /// <param name="_fillAndKeyID">fill and key ID</param>
        /// <param name="_assetToUpdateID">old asset ID needs to update</param>
        /// <returns></returns>
        public ReturnCodeGeneric<byte?> GetMaxFillAndKeyPos(int _fillAndKeyID, int _assetToUpdateID)
        {
            // Null serves both as the initial value and as the outcome when no other asset carries
            // a position for this fill-and-key ID.
            ReturnCodeGeneric<byte?> returnValue = new ReturnCodeGeneric<byte?>(ReturnCode.NOT_OK, null);

            IInfraRemoteDb remoteDB = null;
            // There is no catch here: an exception from the factory or from Scalar reaches the
            // caller after the finally block has released the connection.
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMaxFillAndKeyPos", this.m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Takes the highest position among the other assets sharing _fillAndKeyID and
                    // excludes _assetToUpdateID, so the asset being moved doesn't count its own
                    // slot. Positions 1, 2 and 4 on other assets give 4. Max ignores NULL
                    // positions and yields NULL when none remain.
                    string sqlQuery = String.Format("SELECT Max(FillAndKeyPos) FROM Asset WHERE FillAndKeyID = @1 AND ID != @2");
                    returnValue = remoteDB.Scalar<byte?>(sqlQuery, _fillAndKeyID, _assetToUpdateID);
                }
                else
                {
                    returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            finally
            {
                // The inner try keeps a failure in Destroy from replacing the method's result;
                // that failure is only logged.
                try
                {
                    if (remoteDB != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDB); remoteDB = null; }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Assigns fill-and-key data to every asset owning an AssetItem whose ClipLouthID equals
        /// _FillAndKeyLouthIDToUpdate. With a transaction, the statement runs on that transaction's
        /// connection and the caller keeps ownership of it; without one, a private connection is
        /// made and destroyed here. There is no catch, so exceptions propagate, including the cast
        /// failure for a transaction that is not a PrivateDBTransaction.
        /// </summary>
        public ReturnCodeGeneric<int> UpdateAssetFillAndKey(int _fillkeyId, byte _fillAndKeyPos, CIPRemoteConstants.FillAndKeyType _fillAndKeyType, Guid _guid, string _FillAndKeyLouthIDToUpdate, IDADBTransaction _transaction = null)
        {
            ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            IInfraRemoteDb remoteDB = null;
            try
            {
                if (_transaction != null)
                { remoteDB = ((PrivateDBTransaction)_transaction).IPRemoteDB; }
                else
                { remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMSListInfoBySourceId", this.m_LogType); }
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The text shows @4 before @5, yet each @n pairs with the n-th value passed,
                    // so _FillAndKeyLouthIDToUpdate fills @4 and _guid fills @5. Nulling MSListID
                    // and MSListPos leaves each matched asset with the new fill-and-key data and
                    // no list slot.
                    string sqlQuery = String.Format("UPDATE Asset SET FillAndKeyID=@1, FillAndKeyPos=@2, FillAndKeyType=@3, FillAndKeyGuid=@5, MSListID=NULL, MSListPos=NULL WHERE ID IN(SELECT AssetID FROM AssetItem WHERE ClipLouthID = @4)");
                    returnValue = remoteDB.Update(sqlQuery, _fillkeyId, _fillAndKeyPos, _fillAndKeyType, _FillAndKeyLouthIDToUpdate, _guid);
                }
                else
                {
                    returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            finally
            {
                try
                {
                    // Only a connection created here is destroyed; a transaction's connection has
                    // to stay open for its later statements and its commit.
                    if (_transaction == null)
                    {
                        if (remoteDB != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDB); remoteDB = null; }
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Sets the fill-and-key ID, position and type on assets reached from the source side
        /// rather than through a Louth ID. The path runs AssetItem to MediaItem to a SourceItem
        /// with the given LSM serial number and channel number that is online and of Input type,
        /// and it keeps only items with IsTrain=1. Unlike the other overload, it leaves the Guid
        /// and list-slot columns unchanged, and it follows the same transaction ownership rule.
        /// </summary>
        public ReturnCodeGeneric<int> UpdateAssetFillAndKey(int _fillkeyId, byte _fillAndKeyPos, CIPRemoteConstants.FillAndKeyType _fillAndKeyType, uint _lsmSerialNum, byte _channelNum, IDADBTransaction _transaction = null)
        {
            ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb remoteDB = null;
            try
            {
                if (_transaction != null)
                { remoteDB = ((PrivateDBTransaction)_transaction).IPRemoteDB; }
                else
                { remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMSListInfoBySourceId", this.m_LogType); }
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlQuery = String.Format("UPDATE Asset SET FillAndKeyID = @1, FillAndKeyPos = @2, FillAndKeyType = @3 WHERE ID IN (SELECT AssetID FROM AssetItem, MediaItem WHERE MediaItemID=MediaItem.ID AND SourceItemID IN (SELECT ID FROM SourceItem WHERE LsmSerialNum = @4 AND Num = @5 AND Online = @6 AND Type = @7)  AND IsTrain=1)");
                    // The online-status and source-item-type enum values are converted to bytes to
                    // fill @6 and @7; the five method arguments bind in order to @1 through @5.
                    returnValue = remoteDB.Update(sqlQuery, _fillkeyId, _fillAndKeyPos, _fillAndKeyType, _lsmSerialNum, _channelNum, Convert.ToByte(CIPRemoteConstants.OnlineStatus.Online), Convert.ToByte(CIPRemoteConstants.SourceItemType.Input));
                }
                else
                {
                    returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            finally
            {
                try
                {
                    if (_transaction == null)
                    {
                        if (remoteDB != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDB); remoteDB = null; }
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Asks the stored procedure TorbetorSp_GetNextClipFillAndKeyID for the next clip
        /// fill-and-key ID and reads it from the procedure's return value, not from a result set.
        /// </summary>
        public ReturnCodeGeneric<int?> GetNextClipFillAndKeyID()
        {
            ReturnCodeGeneric<int?> returnValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            IInfraRemoteDb remoteDB = null;
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNextClipFillAndKeyID", this.m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Declaring the parameter with ReturnValue direction and Int type makes the
                    // procedure's RETURN value land in it after execution; the trailing 0 is its
                    // initial value.
                    IInfraParameterData parameter = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("GetNextClipFillAndKeyID", "@NextValue", System.Data.ParameterDirection.ReturnValue, System.Data.SqlDbType.Int, 0);
                    returnValue.ReturnCode = remoteDB.ExecuteProcedure("TorbetorSp_GetNextClipFillAndKeyID", parameter);
                    // The value is copied only when it is a non-null int. Otherwise ReturnValue
                    // stays null while ReturnCode keeps what ExecuteProcedure reported, so an OK
                    // code alone does not guarantee an ID.
                    if ((parameter.Value != null) && (parameter.Value != System.DBNull.Value) && (parameter.Value is int))
                    {
                        returnValue.ReturnValue = (int)parameter.Value;
                    }
                }
                else
                {
                    returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                returnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // The inner try keeps a failing Destroy from overriding the code already set; that
                // failure is only logged.
                try
                {
                    if (remoteDB != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDB); remoteDB = null; }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Lists the IDs of the assets currently bound to _fillAndKeyID, in reader order. An OK
        /// select with no match gives an empty list, and a failed one leaves null. With no catch,
        /// exceptions propagate once cleanup has run.
        /// </summary>
        public ReturnCodeGeneric<List<int>> GetIDFromFillAndKeyID(int _fillAndKeyID)
        {
            ReturnCodeGeneric<List<int>> returnValue = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);

            IInfraRemoteDb remoteDB = null;
            SqlDataReader sqlDataReader = null;
            
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDFromFillAndKeyID", this.m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlQuery = "SELECT ID FROM Asset WHERE FillAndKeyID = @1";
                    returnValue.ReturnCode = remoteDB.Select(ref sqlDataReader, sqlQuery, _fillAndKeyID);
                    if (returnValue == ReturnCode.OK)
                    {
                        returnValue.ReturnValue = new List<int>();
                        while (sqlDataReader.Read())
                        {
                            returnValue.ReturnValue.Add(sqlDataReader.GetInt32(0));
                        }
                    }
                }
                else
                {
                    returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            finally
            {
                try
                {
                    // The reader is released first and then the connection, because the reader
                    // depends on the open connection.
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }
                    if (remoteDB != null)
                    { InfraFactoryDataAccess.Instance.Destroy(remoteDB); remoteDB = null; }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the enum directly instead of a ReturnCodeGeneric. The value is the
        /// FillAndKeyType of the asset owning the given AssetItem, or the member with value 0 when
        /// there is no row, a NULL column, no connection or an exception. A caller therefore cannot
        /// tell those cases from a stored 0.
        /// </summary>
        public CIPRemoteConstants.FillAndKeyType GetFillAndKeyTypeFromAssetItemID(int _assetItemID)
        {
            string sqlQuery = string.Empty;
            IInfraRemoteDb remoteDB = null;
            // result is used only for the OK check below and is never returned.
            ReturnCode result = ReturnCode.NOT_OK;
            SqlDataReader reader = null;
            CIPRemoteConstants.FillAndKeyType fillAndKeyType = (CIPRemoteConstants.FillAndKeyType)0;
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFillAndKeyTypeFromAssetItemID", this.m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    sqlQuery = "SELECT FillAndKeyType from Asset where Id in (Select AssetID from AssetItem where ID=@1)";
                    result = remoteDB.Select(ref reader, sqlQuery, _assetItemID);
                    if (result == ReturnCode.OK)
                    {
                        // Each row overwrites the previous value, so with several rows the last
                        // non-NULL type wins.
                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                fillAndKeyType = (CIPRemoteConstants.FillAndKeyType)reader.GetByte(0);
                            }
                        }
                    }
                    // Closing inside the try and nulling the variable lets the finally block skip
                    // a second Close.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged; fillAndKeyType keeps whatever was read before it,
                // which is the 0 default if nothing was read.
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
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
                    if (remoteDB != null)
                    { InfraFactoryDataAccess.Instance.Destroy(remoteDB); remoteDB = null; }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                }
            }
            return fillAndKeyType;
        }

        /// <summary>
        /// Detaches an asset from fill-and-key and from any list slot by nulling the ID, position,
        /// Guid, MSListID and MSListPos; FillAndKeyType and GangGuid are left as they are.
        /// Exceptions propagate after the connection is released.
        /// </summary>
        public ReturnCodeGeneric<int> ResetFillAndKey(int _assetID)
        {
            ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            IInfraRemoteDb remoteDB = null;
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ResetFillAndKey", this.m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlQuery = String.Format("UPDATE Asset SET FillAndKeyID = NULL, FillAndKeyPos = NULL, FillAndKeyGuid = NULL, MSListID = NULL, MSListPos = NULL WHERE ID = @1");
                    returnValue = remoteDB.Update(sqlQuery, _assetID);
                }
                else
                {
                    returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            finally
            {
                try
                {
                    if (remoteDB != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDB); remoteDB = null; }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Collects fill-and-key ID and Guid pairs for the assets that own an AssetItem of the
        /// given type and online status whose ClipLouthID or FillAndKeyLouthID equals
        /// _fillAndKeyLouthID.
        /// </summary>
        public ReturnCodeGeneric<List<IDAIDGuid>> GetFillAndKeyIDGuidFromFillAndKeyLouthID(string _fillAndKeyLouthID, CIPRemoteConstants.AssetItemType _type, CIPRemoteConstants.OnlineStatus _online)
        {
            ReturnCodeGeneric<List<IDAIDGuid>> returnValue = new ReturnCodeGeneric<List<IDAIDGuid>>(ReturnCode.NOT_OK, null);

            IInfraRemoteDb remoteDB = null;
            SqlDataReader sqlDataReader = null;
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFillAndKeyPosType", this.m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // @1 appears twice in the text but binds once, to _fillAndKeyLouthID, while @2
                    // and @3 take the type and online enum values. The IS NOT NULL filters keep
                    // only assets that carry both a fill-and-key ID and a Guid.
                    string sqlQuery = String.Format("SELECT FillAndKeyID, FillAndKeyGuid FROM Asset WHERE FillAndKeyID IS NOT NULL AND FillAndKeyGuid IS NOT NULL AND ID IN (SELECT AssetID FROM AssetItem WHERE (ClipLouthID=@1 OR FillAndKeyLouthID=@1) AND Type=@2 AND Online=@3)");
                    returnValue.ReturnCode = remoteDB.Select(ref sqlDataReader, sqlQuery, _fillAndKeyLouthID, _type, _online);
                    if (returnValue == ReturnCode.OK)
                    {
                        returnValue.ReturnValue = new List<IDAIDGuid>();
                        while (sqlDataReader.Read())
                        {
                            IDAIDGuid tmpValue;
                            int tmpFillAndKeyID;
                            Guid tmpFillAndKeyLouthID;
                            // The fallback values -1 and Guid.Empty stand in for a NULL column,
                            // which the WHERE clause already excludes.
                            if (!sqlDataReader.IsDBNull(0)) { tmpFillAndKeyID = sqlDataReader.GetInt32(0); }
                            else { tmpFillAndKeyID = -1; }
                            if (!sqlDataReader.IsDBNull(1)) { tmpFillAndKeyLouthID = sqlDataReader.GetGuid(1); }
                            else { tmpFillAndKeyLouthID = Guid.Empty; }
                            // The IN filter returns each asset row once, so an asset with several
                            // matching items still adds a single object.
                            tmpValue = FactoryPrivate.Instance.CreateIDGuid(tmpFillAndKeyID, tmpFillAndKeyLouthID);

                            returnValue.ReturnValue.Add(tmpValue);
                        }
                    }
                }
                else
                {
                    returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                returnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // The reader and the connection are released in separate try blocks, so a failure
                // while closing the reader is logged and the connection is still destroyed.
                try
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                }
                try
                {
                    if (remoteDB != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDB); remoteDB = null; }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Gives each other asset that owns any of the listed AssetItems a fresh GangGuid, which
        /// separates it from the gang of _assetID. Exceptions propagate after cleanup.
        /// </summary>
        public ReturnCodeGeneric<int> ResetOldAssetGangGuid(int _assetID, List<int> _assetItemIDs)
        {
            ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            IInfraRemoteDb remoteDB = null;
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ResetAssetGangGuid", this.m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The item IDs are joined into the SQL text instead of being bound, so [4, 9]
                    // becomes "IN (4,9)". The list must hold at least one ID, because an empty
                    // list yields "IN ()", which SQL Server rejects. newid() is evaluated per row,
                    // so two matched assets receive two different Guids, and ID <> @1 excludes
                    // _assetID itself.
                    string sqlQuery = String.Format("UPDATE Asset SET GangGuid=newid() WHERE ID <> @1 AND ID IN (SELECT AssetID FROM AssetItem WHERE ID IN (" + String.Join(",", _assetItemIDs) + "))");
                    returnValue = remoteDB.Update(sqlQuery, _assetID);
                }
                else
                {
                    returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            finally
            {
                try
                {
                    if (remoteDB != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDB); remoteDB = null; }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Tells whether an asset is attached to a list slot or to fill-and-key: the query selects
        /// 1 when the row exists with MSListID or FillAndKeyID set, and yields no row otherwise.
        /// </summary>
        public ReturnCodeGeneric<int?> GetAssetSynchronized(int _assetID)
        {
            ReturnCodeGeneric<int?> returnValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            IInfraRemoteDb remoteDB = null;
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetSynchronized", this.m_LogType);
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlQuery = String.Format("SELECT 1 FROM Asset WHERE ID=@1 AND (MSListID IS NOT NULL OR FillAndKeyID IS NOT NULL)");
                    returnValue = remoteDB.Scalar<int?>(sqlQuery, _assetID);
                }
                else
                {
                    returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            finally
            {
                try
                {
                    if (remoteDB != null) { InfraFactoryDataAccess.Instance.Destroy(remoteDB); remoteDB = null; }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Get assetItemID
        /// </summary>
        /// <param name="_assetID"></param>
        /// <returns></returns>
        public int GetOneAssetItemID(int _assetID)
        {
            // Delegates to the three-argument overload, passing null for both extra arguments.
            return this.GetOneAssetItemID(_assetID, null, null);
        }
    }
}
