/*
 * Assigns shared ids to fill/key asset pairs in the Asset table, looks up asset ids by pair guid
 * or by LouthID, runs two stored procedures (virtual LSM id update and physical asset delete), and
 * answers small questions about an asset's items, name and guid. Each method opens a remote
 * database handle from InfraFactoryDataAccess, runs SQL only when Status is CONNECTED, and
 * destroys the handle in finally. UpdateAssetFillAndKey alone can instead borrow the handle of a
 * caller's transaction, which it leaves open. Failures are logged under m_LogType and reported as
 * return codes, except in GetAssetItemsNumber and GetName, which have no catch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class AssetStatic : IDAAssetStatic, IDAPrivateAssetStatic
    {
        ///****************************************
        /// <summary>
        ///  UpdateAssetFillAndKey
        /// </summary>
        /// <param name="_ipdFillAndKeyGuid">Guid</param>
        /// <param name="_transaction">IDADBTransaction</param>
        /// <returns>ReturnCode</returns>
        ///****************************************
        public ReturnCode UpdateAssetFillAndKey(Guid _ipdFillAndKeyGuid, IDADBTransaction _transaction = null)
        {
            String request = String.Empty;

            IInfraRemoteDb ipRemoteDB = null;
            // rCode starts as NOT_OK and the catch below only logs, so an exception thrown before
            // Update returns leaves the method reporting NOT_OK.
            ReturnCode rCode = ReturnCode.NOT_OK;

            try
            {
                if (_transaction != null)
                {
                    // With a caller transaction the batch runs on that transaction's handle, so it
                    // shares the caller's transaction; the handle belongs to the caller and is not
                    // destroyed in finally.
                    ipRemoteDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;
                }
                else
                {
                    // Without a transaction a new handle is created here, and this call owns it;
                    // the string is the name handed to the factory along with the log type.
                    ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMSListInfoBySourceId", m_LogType);
                }

                // A handle that is not CONNECTED runs no SQL and the method reports
                // NONE_DATABASE_CONNECTED.
                if (ipRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // MAX(FillAndKeyID) + 1 gives the pair a new id one above the highest in use,
                    // so with a current maximum of 7 both clips of the pair get 8. When no asset
                    // has a FillAndKeyID yet, the NULL from MAX is taken as 0, so the pair gets 1.
                    // The fill clip gets FillAndKeyPos 1 and the key clip gets 0.
                    request = @"DECLARE @FillAndKeyID integer;" +
                              @"SELECT @FillAndKeyID =ISNULL(MAX(FillAndKeyID), 0) + 1  FROM ASSET WHERE FillAndKeyID is not null;" +
                              @"UPDATE Asset SET FillAndKeyID=@FillAndKeyID WHERE FillAndKeyGuid=@1;" +
                              @"UPDATE Asset SET FillAndKeyPos=1 WHERE FillAndKeyGuid=@1 AND FillAndKeyType=@2;" +        
                              @"UPDATE Asset SET FillAndKeyPos=0 WHERE FillAndKeyGuid=@1 AND FillAndKeyType=@3;";

                    // Parameters bind by position: @1 is the pair guid, @2 the Fill type and @3
                    // the Key type, both cast to Byte. All five statements go in one batch, so the
                    // new id is computed and written in a single round trip.
                    rCode = ipRemoteDB.Update(request, _ipdFillAndKeyGuid, (Byte)CIPRemoteConstants.FillAndKeyType.Fill, (Byte)CIPRemoteConstants.FillAndKeyType.Key);                   
                }
                else
                {
                    rCode = ReturnCode.NONE_DATABASE_CONNECTED;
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
                    // The _transaction == null test keeps a borrowed handle alive for its owner;
                    // only a handle created in this call is destroyed, and an error while
                    // destroying is logged without changing rCode.
                    if (_transaction == null && ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rCode;
        }

        ///****************************************
        /// <summary>
        ///  UpdateAssetFillAndKeyForFile
        /// </summary>
        /// <param name="_ipdFillAndKeyGuid">Guid</param>
        /// <param name="_fillKeyType">CIPRemoteConstants.FillAndKeyType</param>
        /// <returns>ReturnCode</returns>
        ///****************************************
         public ReturnCode UpdateAssetFillAndKeyForFile(Guid _ipdFillAndKeyGuid, CIPRemoteConstants.FillAndKeyType _fillKeyType)
        {
            String request = String.Empty;
            IInfraRemoteDb ipRemoteDB = null;
            ReturnCode rCode = ReturnCode.NOT_OK;

            try
            {
                // Always opens its own handle, so unlike UpdateAssetFillAndKey this work cannot
                // join a caller's transaction, and the id update and the position update below are
                // separate calls.
                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateAssetVirtualKeywords", m_LogType);

                if (ipRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    request = @"DECLARE @FillAndKeyID integer;" +
                              @"SELECT @FillAndKeyID =ISNULL(MAX(FillAndKeyID), 0) + 1  FROM ASSET WHERE FillAndKeyID is not null;" +
                              @"UPDATE Asset SET FillAndKeyID=@FillAndKeyID WHERE FillAndKeyGuid=@1;";
                    // This batch sets a fresh FillAndKeyID on every asset carrying the guid; the
                    // position is written by a second statement below. Each call takes a new id,
                    // so with a current maximum of 12 a first call gives the guid's rows 13, and a
                    // second call for the other file gives them all 14.
                    rCode = ipRemoteDB.Update(request, _ipdFillAndKeyGuid, (Byte)CIPRemoteConstants.FillAndKeyType.Fill, (Byte)CIPRemoteConstants.FillAndKeyType.Key);

                    // The position is written only after the id update reports OK; a failed id
                    // update returns its own code with no position change.
                    if (rCode == ReturnCode.OK )
                    {
                        // Only rows of the given type get a position: Key rows get FillAndKeyPos 0
                        // and Fill rows get 1. Any other type value skips both branches and
                        // returns the OK from the id update.
                        if (_fillKeyType == CIPRemoteConstants.FillAndKeyType.Key)
                        {
                            request = @"UPDATE Asset SET FillAndKeyPos=0 WHERE FillAndKeyGuid=@1 AND FillAndKeyType=@2";
                            rCode = ipRemoteDB.Update(request, _ipdFillAndKeyGuid, (Byte)CIPRemoteConstants.FillAndKeyType.Key);
                        }
                        else if (_fillKeyType == CIPRemoteConstants.FillAndKeyType.Fill)
                        {
                            request = @"UPDATE Asset SET FillAndKeyPos=1 WHERE FillAndKeyGuid=@1 AND FillAndKeyType=@2";
                            rCode = ipRemoteDB.Update(request, _ipdFillAndKeyGuid, (Byte)CIPRemoteConstants.FillAndKeyType.Fill);
                        }
                    }
                }
                else
                {
                    rCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                // The catch only logs, so an exception in the position update leaves rCode at the
                // OK already returned by the id update.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rCode;
        }

        /// <summary>
        /// GetIDFromFillAndKeyGuid
        /// </summary>
        /// <param name="_guid">Guid</param>
        /// <returns>: list of asset ID's</returns>
       public ReturnCodeGeneric<List<int>> GetIDFromFillAndKeyGuid(Guid _guid)
        {
            string request = string.Empty;
            IInfraRemoteDb ipRemoteDB = null;
            // ReturnValue stays null unless the select succeeds, while a successful select with no
            // matching rows yields an empty list, so an empty list means no asset has the guid and
            // null means the query did not run.
            ReturnCodeGeneric<List<int>> retVal = new ReturnCodeGeneric<List<int>>(
                ReturnCode.NOT_OK,null);
            
            SqlDataReader reader = null;
            
            
            try
            {
                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);

                if (ipRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    request = @"SELECT ID FROM Asset WHERE FillAndKeyGuid=@1";
                    retVal.ReturnCode = ipRemoteDB.Select(ref reader, request, _guid);

                    // The list is created only for an OK select; each row's first column is read
                    // as Int32, giving one id per asset that shares the pair guid, in reader
                    // order.
                    if (retVal == ReturnCode.OK)
                    {
                        retVal.ReturnValue = new List<int>();
                        while (reader.Read())
                        {
                            retVal.ReturnValue.Add(reader.GetInt32(0));
                        }
                    }

                    // Closing and nulling the reader here makes the repeated check in finally a
                    // no-op on the normal path; the finally copy still closes it when an exception
                    // is thrown while reading.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                // An exception forces NOT_OK, but because the list was assigned before the read
                // loop, ReturnValue may then hold the ids read before the failure.
                retVal.ReturnCode = ReturnCode.NOT_OK;
                
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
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

                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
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
        /// GetKeyAssetIDFromLouthID
        /// </summary>
        /// <param name="_louthID">string _louthID</param>
        /// <param name="_assetItemType">CIPRemoteConstants.AssetItemType assetTypeFillAndKey</param>
        /// <param name="_fillAndKeyType">CIPRemoteConstants.FillAndKeyType _fillAndKeyType</param>
        /// <param name="_online">CIPRemoteConstants.OnlineStatus _online</param>
        /// <returns>: key asset ID</returns>
       public ReturnCodeGeneric<Int32?> GetKeyAssetIDFromLouthID(string _louthID,
            CIPRemoteConstants.AssetItemType _assetItemType,
            CIPRemoteConstants.FillAndKeyType _fillAndKeyType,
            CIPRemoteConstants.OnlineStatus _online)
        {
            string request = string.Empty;
            IInfraRemoteDb ipRemoteDB = null;
            ReturnCodeGeneric<Int32?> retVal = new ReturnCodeGeneric<Int32?>(
                ReturnCode.NOT_OK, null);

            try
            {
                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);

                if (ipRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // TOP 1 without ORDER BY returns one matching asset id, and which one is not
                    // fixed when several rows match. This query matches ClipLouthID, while
                    // GetFillAssetIDFromLouthID matches FillAndKeyLouthID and returns every hit.
                    request = @"SELECT TOP 1 Asset.ID FROM Asset INNER JOIN AssetItem ON Asset.ID = AssetItem.AssetID WHERE AssetItem.ClipLouthID=@1 AND AssetItem.Type=@2 AND Asset.FillAndKeyType=@3 AND AssetItem.Online=@4";
                    // Scalar's result replaces retVal entirely, so both the code and the value
                    // come from the query; the three enum filters are passed as byte values in the
                    // order @2, @3, @4.
                    retVal = ipRemoteDB.Scalar<Int32?>
                        (request,
                        _louthID, 
                        (byte)_assetItemType, 
                        (byte)_fillAndKeyType,
                        (byte)_online);
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                // If the factory or Scalar throws, retVal still holds its initial null value and
                // the code is forced to NOT_OK.
                retVal.ReturnCode = ReturnCode.NOT_OK;
                
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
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
        /// GetFillAssetIDFromLouthID
        /// </summary>
        /// <param name="_louthID">string _louthID</param>
        /// <param name="_assetItemType"> _assetItemType</param>
        /// <param name="_fillAndKeyType">CIPRemoteConstants.FillAndKeyType _fillAndKeyType</param>
        /// <param name="_online">CIPRemoteConstants.OnlineStatus _online</param>
        /// <returns>: list of the different assets from whom the fill has the LouthID</returns>
        public ReturnCodeGeneric<List<int>> GetFillAssetIDFromLouthID(string _louthID, 
                                                                        CIPRemoteConstants.AssetItemType _assetItemType, 
                                                                        CIPRemoteConstants.FillAndKeyType _fillAndKeyType, 
                                                                        CIPRemoteConstants.OnlineStatus _online)
        {
            string request = string.Empty;
            IInfraRemoteDb ipRemoteDB = null;
            ReturnCodeGeneric<List<int>> retVal = new ReturnCodeGeneric<List<int>>(
                ReturnCode.NOT_OK, null);
            
            SqlDataReader reader = null;
            try
            {
                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFillKeyAssetIDFromLouthID", m_LogType);

                if (ipRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // All four filters must hold on the same joined AssetItem row: LouthID in
                    // FillAndKeyLouthID, item type, the asset's fill/key type and the online
                    // state.
                    request = @"SELECT Asset.ID FROM Asset INNER JOIN AssetItem ON Asset.ID = AssetItem.AssetID WHERE AssetItem.FillAndKeyLouthID=@1 AND AssetItem.Type=@2 AND Asset.FillAndKeyType=@3 AND AssetItem.Online=@4";
                    retVal.ReturnCode = ipRemoteDB.Select
                        (ref reader, 
                        request, 
                        _louthID, 
                        (byte)_assetItemType, 
                        (byte)_fillAndKeyType,
                        (byte)_online);

                    // The list is filled locally and assigned only after the reader is fully read,
                    // so an exception while reading leaves ReturnValue null with NOT_OK, unlike
                    // GetIDFromFillAndKeyGuid.
                    if (retVal == ReturnCode.OK)
                    {
                        List<int> idList = new List<int>();
                        while (reader.Read())
                        {
                            idList.Add(reader.GetInt32(0));
                        }
                        retVal.ReturnValue = idList;
                    }
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                retVal.ReturnCode = ReturnCode.NOT_OK;

                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // The reader is closed only in finally here, on success and failure alike,
                    // before the handle it came from is destroyed.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return retVal;
        }


        ///************************************
        /// <summary>
        /// UpdateVirtualLsmIDForLsm
        /// </summary>
        /// <param name="_lsmSerialNum">UInt32</param>
        /// <returns>ReturnCode</returns>
        /// *********************************** 
        public ReturnCode UpdateVirtualLsmIDForLsm(UInt32 _lsmSerialNum)
        {
            ReturnCode retVal = ReturnCode.NOT_OK;
            IInfraRemoteDb ipRemoteDB = null;

            try
            {
                // Order matters: the return value is read back as infraParams[5], so adding a
                // parameter ahead of it shifts the index read below. The serial number is cast
                // from UInt32 to int, which in an unchecked context wraps values above
                // Int32.MaxValue, so 4294967295 is sent as -1. The other four inputs are fixed
                // values sent on every call.
                IInfraParameterData[] infraParams = new IInfraParameterData[]
                {
                     InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject","@LsmSerialNum", (int)_lsmSerialNum, ParameterDirection.Input, SqlDbType.Int),
                     InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject","@ModeHiRes", (byte)0, ParameterDirection.Input, SqlDbType.TinyInt),
                     InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject","@AssetItemTypeXT", (byte)1, ParameterDirection.Input, SqlDbType.TinyInt),
                     InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject","@Online", (byte)1, ParameterDirection.Input, SqlDbType.TinyInt),
                     InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject","@SQLStatusValid", (byte)1, ParameterDirection.Input, SqlDbType.TinyInt),
                     InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject","@return_value", ParameterDirection.ReturnValue, SqlDbType.Int)
                };

                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateVirtualLsmIDForLsm", m_LogType);

                // When the handle is CONNECTED the procedure runs, and a non-OK result gives
                // NOT_OK. Because && short-circuits, a handle that is not connected skips the
                // procedure and falls into the else branch, where the outcome then rests on the
                // return parameter's value.
                if (ipRemoteDB.Status == InfraEnumStatus.CONNECTED &&
                    ipRemoteDB.ExecuteProcedure("[TorbetorSp_UpdateVirtualLsmIDAfterLsmIsSetToOffline]", infraParams) != ReturnCode.OK)
                {
                    retVal = ReturnCode.NOT_OK;
                }
                else
                {
                    // OK requires the return value to be a boxed int equal to 0; DBNull, null, any
                    // other boxed type or any non-zero int gives NOT_OK. The is-int test guards
                    // the unboxing cast, which would throw on a different boxed type.
                    if ((infraParams[5].Value != System.DBNull.Value) &&
                         (infraParams[5].Value != null) &&
                         ((infraParams[5].Value is int)) &&
                         ((int)infraParams[5].Value == 0))
                    {
                        retVal = ReturnCode.OK;
                    }
                    else
                    {
                        retVal = ReturnCode.NOT_OK;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                retVal = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return retVal;
        }

        ///*****************************************************
        /// <summary>
        /// PhysicalRemove
        /// IMPORTANT
        /// first parameter is ID not the Guid
        /// </summary>
        /// <param name="_assetID">ID of the asset</param>
        /// <returns>ReturnCodeGeneric<bool></returns>
        ///*****************************************************
        public ReturnCodeGeneric<bool> PhysicalRemove(int _assetID)
        {           
            IInfraRemoteDb ipRemoteDB = null;
            // The result starts as OK/true and every failure path below replaces it with
            // NOT_OK/false, so only a connected call whose procedure succeeds and returns 0 keeps
            // it. A disconnected handle gives NOT_OK here rather than NONE_DATABASE_CONNECTED.
            ReturnCodeGeneric<bool> retVal = new ReturnCodeGeneric<bool>(ReturnCode.OK, true);

            try
            {
                // _assetID is the integer ID value, not the asset Guid; infraParams[1] receives
                // the procedure's return value and is read by that index below.
                IInfraParameterData[] infraParams = new IInfraParameterData[]
                {
                    InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject","@AssetID", _assetID, ParameterDirection.Input,SqlDbType.Int),
                    InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DADataObject","@RetVal", ParameterDirection.ReturnValue, SqlDbType.Int)
                };

                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("PhysicalRemove", m_LogType);

                if(ipRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    ReturnCodeGeneric<int> rc = ipRemoteDB.ExecuteProcedure("TorbetorSp_PhysicalDeleteAsset", infraParams);

                    // Returnvalue is 0 for success, other is NOK              
                    if (rc == ReturnCode.OK)
                    {
                        // A DBNull return value is treated as failure, the same as a non-zero one.
                        if (infraParams[1].Value != System.DBNull.Value)
                        {
                            // Convert.ToInt32 accepts any convertible boxed number, so a return of
                            // 0 keeps OK/true while 1 or -1 gives NOT_OK/false.
                            int returnVal = Convert.ToInt32(infraParams[1].Value);

                            if (returnVal != 0)
                            {
                                retVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
                            }
                        }
                        else
                        {
                            // No return value. Something is wrong
                            retVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
                        }
                    }
                    else
                    {
                        retVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
                    }
                }
                else
                {
                    retVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                retVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return retVal;
        }

        ///*****************************************************
        /// <summary>
        /// HasClip
        /// </summary>
        /// <param name="_id">_id</param>
        /// <returns>HasClip</returns>
        ///*****************************************************
        public ReturnCodeGeneric<bool> HasClip(int _id)
        {
            IInfraRemoteDb ipRemoteDB = null;
            SqlDataReader reader = null;
            try
            {
                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("HasClip", m_LogType);

                if (ipRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Only items of type CLIP with isTrain 0 count; the type is bound as @2 while
                    // isTrain is compared with a literal.
                    string sqlCommand = "SELECT 1 FROM AssetItem WHERE AssetID = @1 AND AssetItem.Type = @2 AND AssetItem.isTrain = 0";

                    // The item type enum is passed as int here, where the LouthID lookups pass
                    // byte.
                    ReturnCode status = ipRemoteDB.Select(ref reader, sqlCommand, _id, (int)CIPRemoteConstants.AssetItemType.CLIP);
                    if (status == ReturnCode.OK)
                    {
                        // HasRows is read before the return completes and finally runs only
                        // afterwards, so the reader is still open when it is read; OK comes back
                        // with true or false according to whether any row matched.
                        return new ReturnCodeGeneric<bool>(ReturnCode.OK, reader.HasRows);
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
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            // Reached when the handle is not connected, when the select is not OK, or after a
            // logged exception; all three give NOT_OK/false, so false means "no clip" only
            // together with OK.
            return new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
        }

        ///*****************************************************
        /// <summary>
        /// HasOnlineAssetItems
        /// </summary>
        /// <param name="_id">_id</param>
        /// <returns>HasOnlineAssetItems</returns>
        ///*****************************************************
        public ReturnCodeGeneric<bool> HasOnlineAssetItems(int _id)
        {
            IInfraRemoteDb ipRemoteDB = null;
            SqlDataReader reader = null;
            try
            {
                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("HasOnlineAssetItems", m_LogType);

                if (ipRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // "SELECT 1 FROM AssetItem WHERE AssetID = @1 AND (AssetItem.Online = @2 OR (AssetItem.Type = @3 AND AssetItem.Status < @4))"
                    string sqlCommand = @"SELECT 1 FROM AssetItem WHERE AssetID = @1 " +
                                              "AND (AssetItem.Online = @2 " +
                                              "OR (AssetItem.Type = @3" + 
                                              " AND AssetItem.Status < @4))";

                    // An asset counts if any item is IS_ONLINE, or any INGEST item has a Status
                    // numerically below REC_FAILED; the Status test therefore depends on the
                    // numeric order of RecordingStateEnumType values.
                    ReturnCode status = ipRemoteDB.Select(ref reader, sqlCommand, _id,
                        (int)CIPRemoteConstants.OnlineStatus.IS_ONLINE,
                        (int)CIPRemoteConstants.AssetItemType.INGEST,
                        (int)CIPRemoteConstants.RecordingStateEnumType.REC_FAILED);

                    if (status == ReturnCode.OK)
                    {
                        // As in HasClip, HasRows is read before finally closes the reader, and OK
                        // comes back with whether any item matched.
                        return new ReturnCodeGeneric<bool>(ReturnCode.OK, reader.HasRows);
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
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            // Not connected, a failed select and a logged exception all end here with the same
            // NOT_OK/false.
            return new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
        }

        
        ///*****************************************************
        /// <summary>
        /// GetAssetItemsNumber
        /// </summary>
        /// <param name="_id">_id</param>
        /// <returns>AssetItemsNumber</returns>
        ///*****************************************************
        public ReturnCodeGeneric<int> GetAssetItemsNumber(int _id)
        {
            // NOT_OK with -1 stands for "no count" until Scalar's result replaces it; count(0)
            // counts every AssetItem row of the asset, so an asset with no items gives 0, not -1.
            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);

            IInfraRemoteDb ipRemoteDB = null;

            // There is no catch: an exception from the factory or Scalar leaves the method after
            // finally destroys the handle and reaches the caller instead of becoming a return
            // code.
            try
            {
                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemsNumber", m_LogType);

                if (ipRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    String request = "SELECT count(0) FROM AssetItem WHERE AssetId = @1";
                    retVal = ipRemoteDB.Scalar<int>(request, _id);
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return retVal;
        }
        
        ///*****************************************************
        /// <summary>
        /// GetName
        /// </summary>
        /// <param name="_id">_id</param>
        /// <returns>Name</returns>
        ///*****************************************************
        public ReturnCodeGeneric<string> GetName(int _id)
        {
            // Only the value is set to null here; when the handle is not connected the code is
            // overwritten with NONE_DATABASE_CONNECTED.
            ReturnCodeGeneric<string> retVal = new ReturnCodeGeneric<string>(null);

            IInfraRemoteDb ipRemoteDB = null;

            try
            {
                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetName", m_LogType);

                if (ipRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    String request = "SELECT Name FROM Asset WHERE [ID] = @1";
                    // Scalar's result replaces retVal, giving the Name of the asset with this ID;
                    // as in GetAssetItemsNumber, exceptions are not caught here.
                    retVal = ipRemoteDB.Scalar<string>(request, _id);
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return retVal;
        }
              
        ///**********************************************************************************
        /// <summary>
        /// UpdateGuid
        /// This method is used to set new Guids.
        /// </summary>
        /// <param name="_id">int</param>
        /// <param name="_newGuid">Guid</param>
        /// <returns>ReturnCodeGeneric<int></returns>
        ///**********************************************************************************
        public ReturnCodeGeneric<int> UpdateGuid(int _id, Guid _newGuid)
        {
            string request = string.Empty;
            IInfraRemoteDb ipRemoteDB = null;
            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(
                ReturnCode.NOT_OK, 0);
            
            try
            {
                ipRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateGuid", m_LogType);

                if (ipRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Parameters bind by position, so @1 is the new guid and @2 the asset ID, the
                    // reverse of the method's argument order; the statement changes the Guid
                    // column of the Asset row with that ID and nothing else.
                    request = @"UPDATE Asset SET Guid=@1 WHERE ID=@2";
                    // Update's result replaces the initial NOT_OK/0, so both the code and the
                    // value come from the update call.
                    retVal = ipRemoteDB.Update(request, _newGuid, _id);
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                // An exception forces NOT_OK while keeping whatever value retVal held, 0 if Update
                // never returned.
                retVal.ReturnCode = ReturnCode.NOT_OK;

                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDB);
                        ipRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return retVal;
        }
    }
}
