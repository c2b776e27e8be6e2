/*
 * Deletes asset items outright or marks them for deletion, reads an item's Guid or a transfer
 * summary, and rewrites online status or media item links in the remote database. Every method
 * follows one pattern. It gets an IInfraRemoteDb from InfraFactoryDataAccess, and most methods
 * proceed only when its Status is CONNECTED. It then runs either SQL text with positional @1, @2…
 * arguments or a stored procedure with parameter objects. Finally it destroys the connection in a
 * finally block. Exceptions are logged under m_LogType and turned into a NOT_OK or default result
 * rather than rethrown. The methods touch no instance state except m_LogType, so no call order is
 * required between them.
 */
using System;
using System.Collections.Generic;
using System.Text;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data;
using System.Linq;
using System.Data.SqlClient;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class AssetItemStatic : IDAAssetItemStatic
    {
        /// <summary>
        /// Hard-deletes the AssetItem rows with the given IDs in one DELETE statement. A null or
        /// empty array gives OK with 0 and runs no SQL. A connection that is not CONNECTED, or an
        /// exception, gives NOT_OK with -1. Otherwise the result is whatever db.Delete returns.
        /// </summary>
        public ReturnCodeGeneric<int> Delete(params int[] _ids)
        {
            // Default kept when the connection is not CONNECTED or an exception is raised before
            // db.Delete returns.
            ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            IInfraRemoteDb db = null;
            try
            {
                // The connection is created before the argument check, so even the empty-input
                // path opens a connection and then destroys it in finally.
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Delete", m_LogType);
                if (_ids == null || _ids.Length < 1)
                {
                    result = new ReturnCodeGeneric<int>(ReturnCode.OK, 0);
                    return result;
                }
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // The IDs are ints and are written as literals: {3, 7} gives "DELETE FROM
                    // AssetItem WHERE ID IN (3, 7)". Duplicate IDs do no harm, because IN matches
                    // each row once.
                    String query = $"DELETE FROM AssetItem WHERE ID IN ({String.Join(", ", _ids)})";
                    result = db.Delete(query);
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                // Releasing the connection has its own try, so a failure here is only logged and
                // does not replace the result already chosen.
                try
                {
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Marks one asset item for deletion through TorbetorSp_LogicalDeleteAssetItemFromID,
        /// passing the valid and to-delete status values as constants. The result code mirrors the
        /// procedure call. ReturnValue carries the procedure's return value only when the call is
        /// OK and that value came back as an Int32; otherwise it stays null.
        /// </summary>
        public ReturnCodeGeneric<Int32?> LogicalDelete(int _assetItemID)
        {
            ReturnCodeGeneric<Int32?> result = new ReturnCodeGeneric<Int32?>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb db = null;
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LogicalDelete", m_LogType);
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    IInfraParameterData[] arrayparam = new IInfraParameterData[4];
                    // LogicalDelete (@assetItemID int, @SQLStatusValid tinyint, @SQLStatusToDelete tinyint, @RetVal int OUTPUT)
                    IInfraParameterData RetVal = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicalDelete", "@RetVal", ParameterDirection.ReturnValue, SqlDbType.Int, 0);
                    arrayparam[0] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicalDelete", "@assetItemID", _assetItemID, ParameterDirection.Input, SqlDbType.Int, 0);
                    arrayparam[1] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicalDelete", "@SQLStatusValid", (Byte)1, ParameterDirection.Input, SqlDbType.TinyInt, 0);
                    arrayparam[2] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicalDelete", "@SQLStatusToDelete", (Byte)128, ParameterDirection.Input, SqlDbType.TinyInt, 0);
                    arrayparam[3] = RetVal;
                    ReturnCodeGeneric<int> deleteReturnCode = db.ExecuteProcedure("TorbetorSp_LogicalDeleteAssetItemFromID", arrayparam);


                    // Takes just the code from the procedure call's result; ReturnValue is still
                    // null at this point.
                    result.ReturnCode = (ReturnCode)deleteReturnCode;

                    // retour
                    if (result == ReturnCode.OK && RetVal.Value != null && RetVal.Value != DBNull.Value && RetVal.Value is Int32)
                    {
                        result.ReturnValue = (Int32)RetVal.Value;
                    }

                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the Guid column of the AssetItem row with the given ID. On a connected database
        /// the Scalar result is returned as it is. Not being connected, or an exception, gives
        /// NOT_OK with null.
        /// </summary>
        public ReturnCodeGeneric<Guid?> GetGuid(Int32 _id)
        {
            IInfraRemoteDb db = null;
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuid", m_LogType);
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // The finally block runs after this Scalar call has produced its value, so the
                    // connection is destroyed only once the Guid has been read.
                    return db.Scalar<Guid?>(@"SELECT TOP 1 Guid FROM AssetItem WHERE [ID] = @1", _id);
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return new ReturnCodeGeneric<Guid?>(ReturnCode.NOT_OK, null);
        }

        /// <summary>
        /// Marks the asset item identified by LSM serial, LSM id and camera through
        /// TorbetorSp_LogicalDeleteAssetItem, then maps the procedure's return value. A value of 1
        /// becomes MANAGEMENT_ERROR_CLIP_ID_NOT_FOUND. A value of 0 or 2 becomes OK with an
        /// item/asset pair built from the output IDs. Anything else, including a missing value,
        /// becomes NOT_OK with null, as do a database that is not connected and an exception.
        /// </summary>
        public ReturnCodeGeneric<IDAAssetItemAsset> LogicalDelete(UInt32 _lsmSerialNum, Int16 _lsmID, Char _camera)
        {
            IInfraRemoteDb db = null;
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LogicalDelete", m_LogType);
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // -1 stands for an ID the procedure did not return.
                    Int32 assetItemId = -1;
                    Int32 assetId = -1;

                    Int32 valueRetVal = -1;
                    // The output parameters are held in variables so their values can be read back
                    // after ExecuteProcedure fills them.
                    IInfraParameterData pOutAssetItemId = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@assetItemID"
                        , ParameterDirection.Output, SqlDbType.Int, 0);
                    IInfraParameterData pOutAssetId = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@assetID"
                        , ParameterDirection.Output, SqlDbType.Int, 0);
                    IInfraParameterData pRetVal = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@RetVal"
                        , ParameterDirection.ReturnValue, SqlDbType.Int, 0);

                    IInfraParameterData[] arrayparam = new IInfraParameterData[11];
                    // The cast from UInt32 is unchecked by default, so serials above
                    // Int32.MaxValue wrap: 4294967295 is sent as -1.
                    arrayparam[0] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@LsmSerialNum"
                        , (int)_lsmSerialNum, ParameterDirection.Input, SqlDbType.Int, 0);

                    arrayparam[1] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@LsmID"
                        , _lsmID, ParameterDirection.Input, SqlDbType.SmallInt, 0);

                    // The camera char goes out as a one-character NChar string, for example 'B'
                    // becomes "B".
                    arrayparam[2] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@Camera"
                        , _camera.ToString(), ParameterDirection.Input, SqlDbType.NChar, 1);




                    // @SQLStatusValid and @SQLStatusGrowing are given the same value, 1.
                    arrayparam[3] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@SQLStatusValid"
                        , (Byte)1, ParameterDirection.Input, SqlDbType.TinyInt, 0);
                    arrayparam[4] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@SQLStatusGrowing"
                        , (Byte)1, ParameterDirection.Input, SqlDbType.TinyInt, 0);
                    arrayparam[5] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@SQLStatusToDelete"
                        , (Byte)128, ParameterDirection.Input, SqlDbType.TinyInt, 0);
                    arrayparam[6] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@SQLStatusUpdating"
                        , (Byte)8, ParameterDirection.Input, SqlDbType.TinyInt, 0);
                    arrayparam[7] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@SQLStatusToUpdate"
                        , (Byte)5, ParameterDirection.Input, SqlDbType.TinyInt, 0);
                    arrayparam[8] = pOutAssetItemId;
                    arrayparam[9] = pOutAssetId;
                    arrayparam[10] = pRetVal;

                    // The call's own return code is ignored; the outcome is judged only from
                    // pRetVal. If pRetVal holds no Int32 afterward, valueRetVal becomes -1 and the
                    // switch falls to NOT_OK.
                    db.ExecuteProcedure("TorbetorSp_LogicalDeleteAssetItem", arrayparam);


                    // retour
                    valueRetVal = (pRetVal.Value != DBNull.Value && pRetVal.Value is Int32) ? ((Int32)pRetVal.Value) : -1;
                    if (valueRetVal == 1)
                    {
                        // if the video cannot be deleted, we return the code CLIP_ID_NOT_FOUND to the client
                        // thus they will know that the video is protected.
                        return new ReturnCodeGeneric<IDAAssetItemAsset>(ReturnCode.MANAGEMENT_ERROR_CLIP_ID_NOT_FOUND, null);
                    }

                    ReturnCodeGeneric<IDAAssetItemAsset> result;
                    // Return values 0 and 2 both count as success; 3, 4 and every other value give
                    // NOT_OK with a null item.
                    switch (valueRetVal)
                    {
                        case 0: // SUCCESS
                        case 2:
                            // A null or non-int output becomes -1, so an OK result can still carry
                            // -1 IDs. For example, if the procedure returns 2 without setting
                            // @assetID, the pair is (itemId, -1).
                            assetItemId = ((pOutAssetItemId.Value != DBNull.Value && pOutAssetItemId.Value is Int32) ? ((Int32)pOutAssetItemId.Value) : -1);
                            assetId = ((pOutAssetId.Value != DBNull.Value && pOutAssetId.Value is Int32) ? ((Int32)pOutAssetId.Value) : -1);
                            IDAAssetItemAsset assetItemAsset = FactoryPrivate.Instance.CreateAssetItemAsset(assetItemId, assetId);
                            result = new ReturnCodeGeneric<IDAAssetItemAsset>(ReturnCode.OK, assetItemAsset);
                            break;
                        case 3:
                        case 4:
                            result = new ReturnCodeGeneric<IDAAssetItemAsset>(ReturnCode.NOT_OK, null);
                            break;
                        default:
                            result = new ReturnCodeGeneric<IDAAssetItemAsset>(ReturnCode.NOT_OK, null);
                            break;
                    }

                    // Returning inside the try still runs the finally block, which destroys the
                    // connection.
                    return result;
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            // Reached only when the connection is not CONNECTED or an exception was caught.
            return new ReturnCodeGeneric<IDAAssetItemAsset>(ReturnCode.NOT_OK, null);
        }

        /// <summary>
        /// Sets Status 128 and Online 2 on every AssetItem whose ID is in _clipToDelete, in batches
        /// of 500. It then gives the same values to light items whose source item is missing, or
        /// whose source already has Status at or above 128 and belongs to this LSM serial. The
        /// result is OK unless an update fails or an exception is raised. The caller's list is
        /// emptied as a side effect.
        /// </summary>
        public ReturnCode LogicalDeleteAllUnavailable(UInt32 _serialNumLsm, List<IDAClip> _clipToDelete)
        {
            IInfraRemoteDb db = null;
            ReturnCode result = ReturnCode.OK;
            try
            {
                ReturnCodeGeneric<int> updateResult;

                // One connection serves every batch and the final light-item update.
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LogicalDelete", m_LogType);
                string updateQuery = "";

                int count = 0;
                // The loop consumes the caller's list from the front, so after a normal return the
                // list is empty. A null list throws, and the catch below turns that into NOT_OK.
                while (_clipToDelete.Count > 0)
                {
                    if (count == 0)
                    {
                        // The -1 seed means each ID can be appended with a leading comma, and the
                        // IN list is never empty.
                        updateQuery = "UPDATE dbo.AssetItem SET Status = @1, Online=@2 WHERE ID IN(-1";
                    }

                    count++;
                    // The clip's IPClipID.Value is appended to the SQL text as a literal.
                    updateQuery += "," + _clipToDelete[0].IPClipID.Value;

                    _clipToDelete.RemoveAt(0);

                    // With 1201 clips, statements run after the 500th and the 1000th IDs; the
                    // remaining 201 are sent by the block after the loop.
                    if (count == 500)
                    {
                        count = 0;
                        updateQuery += ")";
                        // The two arguments bind to @1 (Status = 128) and @2 (Online = 2).
                        updateResult = db.Update(updateQuery, (Byte)128, (Byte)2);

                        // A failed batch is logged and recorded, but the loop keeps going, so
                        // later batches still run and result holds the latest failure code.
                        if (!(bool)(ReturnCode)updateResult)
                        {
                            result = updateResult;
                            InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Failed to delete clips");
                        }
                    }
                }

                // A partial batch remains only when count is above zero; an empty list, or an
                // exact multiple of 500, skips this block.
                if (count > 0)
                {
                    updateQuery += ")";
                    updateResult = db.Update(updateQuery, (Byte)128, (Byte)2);

                    if (!(bool)(ReturnCode)updateResult)
                    {
                        result = ReturnCode.NOT_OK;
                        InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Failed to delete clips");
                    }
                }

           

                // Runs even when a batch above failed. Since the batches just set Status to 128,
                // light items whose source was among those clips also match, provided the source's
                // LsmSerialNum equals @3.
                string sql = @"UPDATE AssetItem 
            SET Status = @1, Online = @2 
           from AssetItem a1
           where a1.Islight=1 AND 
          ( NOT Exists(SELECT a2.ID from AssetItem a2 where a2.ID = a1.SourceAssetItemId )
            OR
            Exists(SELECT a3.ID from AssetItem a3 where a3.ID = a1.SourceAssetItemId AND a3.Status >= @1 AND a3.LsmSerialNum=@3)
           )";

                // Binds @1 = 128, @2 = 2 and @3 = the serial, cast to int with the same unchecked
                // wrap as elsewhere.
                var ret = db.Update(sql, (Byte)128, (Byte)2, (int)_serialNumLsm);

                // On success, ret.ReturnValue is logged as the number of light items marked.
                if (!(bool)(ReturnCode)ret)
                {
                    result = ret;
                   InfraStaticPublic.Instance.Log.AddCritical (m_LogType, "Failed to delete light clipseco  ");
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddLog("LogicXT", "A total of "+ret.ReturnValue+" light clip linked to "+_serialNumLsm+" have been marked for delete");
                }
            }
            catch (Exception _ex)
            {
                result = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            // success       
            return result;
        }

        public ReturnCode SetAllToUnavailable(UInt32 _serialNumLsm)
        {
            IInfraRemoteDb db = null;

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetAllToUnavailable", m_LogType);

                //(@LsmSerialNum Int, @SQLStatusValid tinyint, @SQLStatusGrowing tinyint, @SQLStatusUnavailable tinyint, @SQLStatusToDelete tinyint, @OffLineValue tinyint, @RetVal int OUTPUT)
                IInfraParameterData RetVal = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@RetVal", ParameterDirection.ReturnValue, SqlDbType.Int, 0);

                // The array order matches the procedure signature in the comment above, with the
                // return-value parameter last.
                IInfraParameterData[] arrayparam = new IInfraParameterData[7];
                arrayparam[0] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@LsmSerialNum", (int)_serialNumLsm, ParameterDirection.Input, SqlDbType.Int, 0);
                arrayparam[1] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@SQLStatusValid", (Byte)1, ParameterDirection.Input, SqlDbType.TinyInt, 0);
                arrayparam[2] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@SQLStatusGrowing", (Byte)1, ParameterDirection.Input, SqlDbType.TinyInt, 0);
                arrayparam[3] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@SQLStatusUnavailable", (Byte)2, ParameterDirection.Input, SqlDbType.TinyInt, 0);
                arrayparam[4] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@SQLStatusToDelete", (Byte)128, ParameterDirection.Input, SqlDbType.TinyInt, 0);
                arrayparam[5] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("LogicXT", "@OffLineValue", (Byte)2, ParameterDirection.Input, SqlDbType.TinyInt, 0);
                arrayparam[6] = RetVal;

                ReturnCodeGeneric<int> result = db.ExecuteProcedure("TorbetorSp_SetAllLsmAssetItemToUnavailable", arrayparam);

                // For example, an OK call whose @RetVal is 1 falls through to the NOT_OK at the
                // end.
                if (result == ReturnCode.OK && RetVal.Value is Int32 && (Int32)RetVal.Value == 0)
                {
                    return ReturnCode.OK;
                }

            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return ReturnCode.NOT_OK;
        }

        /// <summary>
        /// Repoints every AssetItem row that references the old MediaItemID to the new one. The
        /// result is db.Update's return; a database that is not connected, or an exception, gives
        /// NOT_OK.
        /// </summary>
        public ReturnCode UpdateMediaItemId(Int32 _oldMediaItemId, Int32 _newMediaItemId)
        {
            IInfraRemoteDb db = null;

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMediaItemId", m_LogType);
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    string query = "UPDATE AssetItem SET MediaItemID=@1 WHERE MediaItemID=@2";
                    // Arguments bind in query order, @1 = new ID and @2 = old ID, which is the
                    // reverse of the method's parameter order.
                    return db.Update(query, _newMediaItemId, _oldMediaItemId);
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return ReturnCode.NOT_OK;

        }

        /// <summary>
        /// Joins AssetItem, Asset and MediaItem for one AssetItem ID and copies the columns into a
        /// new IDAClipSummaryTrsfrt. It returns OK with the record when a row is found, and NOT_OK
        /// with null when no row is found or an exception is raised. A database that is not
        /// connected gives NONE_DATABASE_CONNECTED.
        /// </summary>
        public ReturnCodeGeneric<IDAClipSummaryTrsfrt> GetClipSummaryTrsfrt(int _AssetItemID)
        {
            IInfraRemoteDb db = null;
            ReturnCodeGeneric<IDAClipSummaryTrsfrt> result = new ReturnCodeGeneric<IDAClipSummaryTrsfrt>(ReturnCode.NOT_OK, null);
            SqlDataReader reader = null;

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssignAssetItemToAssetInfo", m_LogType);
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // The reader ordinals 0–15 below follow this column order, so inserting a
                    // column shifts every later read. The inner-join conditions mean an item
                    // lacking its Asset or MediaItem row yields no row and a NOT_OK result.
                    string query = "SELECT AssetItem.OperationAskedFrom,AssetItem.Name,AssetItem.SourceLouthID,AssetItem.SourceName, AssetItem.DisplayLsmKey, AssetItem.LsmID,"
                        + "AssetItem.Camera, AssetItem.LsmSerialNum, AssetItem.VideoFormat,AssetItem.VarID, AssetItem.ClipLouthID, Asset.VirtualDisplayLsmKey,Asset.VirtualLsmID, "
                        + " Asset.VirtualCamera,  Asset.VirtualLsmSerialNum, MediaItem.SourceItemID  "
                        + " FROM AssetItem, Asset, MediaItem WHERE AssetItem.MediaItemID=MediaItem.ID AND AssetItem.AssetID=Asset.ID AND AssetItem.ID=@1";

                    // @db is plain db written with C#'s verbatim identifier prefix.
                    if (@db.Select(out reader, query, _AssetItemID) == ReturnCode.OK)
                    {
                        // Only the first row is read.
                        if (reader.Read())
                        {
                            IDAClipSummaryTrsfrt resultRecord = DAFactory.Instance.CreateIDAClipSummaryTrsfrt("GetClipSummaryTrsfrt");
                            resultRecord.IPClipID.Value = _AssetItemID;
                            // Column 0 is read without an IsDBNull check, so a NULL there throws,
                            // and the catch turns it into NOT_OK.
                            resultRecord.OperationAskedFrom = (CIPRemoteConstants.OperationAskedFrom)reader.GetByte(0);

                            // Each nullable column is copied only when present; a NULL leaves that
                            // field of the record at its default.
                            if (!reader.IsDBNull(1))
                            {
                                resultRecord.ClipName.Value = reader.GetString(1);
                            }
                            if (!reader.IsDBNull(2))
                            {
                                resultRecord.SourceLouthID.Value = reader.GetString(2);
                            }
                            if (!reader.IsDBNull(3))
                            {
                                resultRecord.SourceName.Value = reader.GetString(3);
                            }
                            if (!reader.IsDBNull(4))
                            {
                                resultRecord.DisplayLsmKey.Value = reader.GetString(4);
                            }
                            if (!reader.IsDBNull(5))
                            {
                                resultRecord.LsmID.Value = reader.GetInt16(5);
                            }
                            if (!reader.IsDBNull(6))
                            {
                                resultRecord.Camera.Value = reader.GetString(6);
                            }
                            if (!reader.IsDBNull(7))
                            {
                                // Stored as a signed int and cast back to uint, so -1 in the
                                // database reads as 4294967295, mirroring the unchecked cast used
                                // when serials are written.
                                resultRecord.LsmSerialNum.Value = (uint)reader.GetInt32(7);
                            }
                            if (!reader.IsDBNull(8))
                            {
                                resultRecord.VideoFormat.Value = reader.GetByte(8);
                            }
                            if (!reader.IsDBNull(9))
                            {
                                resultRecord.VarID.Value = reader.GetString(9);
                            }
                            if (!reader.IsDBNull(10))
                            {
                                resultRecord.LouthID.Value = reader.GetString(10);
                            }
                            if (!reader.IsDBNull(11))
                            {
                                resultRecord.VirtualDisplayLsmKey.Value = reader.GetString(11);
                            }
                            if (!reader.IsDBNull(12))
                            {
                                resultRecord.VirtualLsmID.Value = reader.GetInt16(12);
                            }
                            if (!reader.IsDBNull(13))
                            {
                                resultRecord.VirtualCamera.Value = reader.GetString(13);
                            }
                            if (!reader.IsDBNull(14))
                            {
                                resultRecord.VirtualLsmSerialNum.Value = (UInt32)reader.GetInt32(14);
                            }
                            
                            if (!reader.IsDBNull(15))
                            {
                                resultRecord.ClipSourceItemID = reader.GetInt32(15);
                            }
                           
                            // Set only after every column has been copied, so an exception partway
                            // through leaves ReturnValue null and the code NOT_OK.
                            result.ReturnValue = resultRecord;
                            result.ReturnCode = ReturnCode.OK;
                        }
                    }
                }
                else
                {
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _ex)
            {
                result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    // The reader is closed before the connection is destroyed, and each step has
                    // its own try, so a failure closing the reader does not skip releasing the
                    // connection.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                try
                {
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Moves AssetItems on one storage from the old Online status to the new one, optionally at
        /// most N per call, and then refreshes the summary and storage-name columns of their parent
        /// Asset rows. All of this runs as a single SQL batch through db.Update, whose result is
        /// returned. A database that is not connected gives NONE_DATABASE_CONNECTED, and an
        /// exception gives NOT_OK.
        /// </summary>
        public ReturnCodeGeneric<int> SetAssetItemOnlineStatusByStorage(int _storageID, CIPRemoteConstants.OnlineStatus _oldStatus, CIPRemoteConstants.OnlineStatus _newStatus, int _nbElemToUpdateAtSameTime)
        {
            string query = String.Empty;
            IInfraRemoteDb db = null;
            ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetAssetItemOnlineStatusByStorage", m_LogType);
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // A value of 0 for _nbElemToUpdateAtSameTime adds no TOP, so every matching
                    // row is chosen; 200 gives "SELECT top 200 ID, AssetID …". The table variable
                    // fixes the chosen set, so both UPDATEs work on the same items. Because moved
                    // rows no longer match Online=@3 when the new status differs from the old,
                    // repeated calls move on to the next batch.
                    query = @"DECLARE @AssetItem TABLE (  ID int,    AssetID int );    insert into @AssetItem SELECT " + ((_nbElemToUpdateAtSameTime == 0) ? "" : "top " + _nbElemToUpdateAtSameTime) +
                        @" ID, AssetID FROM AssetItem WHERE Online=@3 AND StorageID = @1;   UPDATE AssetItem  SET Online=@2 WHERE ID IN ( SELECT ID FROM @AssetItem);" + 
                        @"  UPDATE Asset SET AssetItemResume = dbo.TorbetorFct_GetResumeAssetItem(ID), storagenameonline=dbo.Evsfct_assetstorage(ID, 0), storagenameoffline=dbo.Evsfct_assetstorage(ID, 1) where ID in (SELECT AssetID FROM @AssetItem);";


                    // Binds @1 = storage ID, @2 = new status and @3 = old status, both statuses
                    // sent as Byte. Only Asset rows listed in the table variable are recomputed
                    // through the database functions.
                    result = db.Update(query, _storageID, (Byte)_newStatus, (Byte)_oldStatus);
                }
                else
                {
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _ex)
            {
                result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return result;
        }
    }
}
