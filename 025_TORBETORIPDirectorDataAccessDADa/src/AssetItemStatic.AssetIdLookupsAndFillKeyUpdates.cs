/*
 * Looks up, checks and updates rows of the AssetItem and Asset tables through a remote database
 * connection, returning results wrapped in ReturnCode or ReturnCodeGeneric. Every method follows
 * the same sequence: it builds a parameterized SQL string whose @1, @2… placeholders are filled
 * positionally from the values passed to Scalar, Select or Update. It then asks
 * InfraFactoryDataAccess for a connection and runs the statement only when the connection reports
 * CONNECTED, otherwise returning NONE_DATABASE_CONNECTED. Exceptions are logged under m_LogType
 * and turned into NOT_OK, and the connection is destroyed in a finally block. The three AssetID
 * lookups append the caller's IDAUserManager.AssetItemClause, so the user's filter is part of each
 * of those queries.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;

using InfInfraRemoteDb = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Not totally static class, need instance of DAAssetItem.
    /// </summary>
    partial class AssetItemStatic : IDAAssetItemStatic
    {
        /// <summary>
        /// Get AssetID of an asset from its Name in the AssetItem view.
        /// The Name is unique for Louth IDs: Name is VarID + ClipLouthID.
        /// </summary>
        /// <param name="_clipName">Asset name</param>
        /// <param name="_OnlineStatus">Get OnlineStatus.Online or OnlineStatus.Offline asset. </param>
        /// <param name="_onlyXTClip"> if true, only XTClip is return </param>
        public ReturnCodeGeneric<int?> GetAssetId(string _clipName, CIPRemoteConstants.OnlineStatus _OnlineStatus, IDAUserManager _CurrentUserManager, bool _onlyXTClip = false)
        {
            IInfraRemoteDb idatabase = null;
            // The result starts as NOT_OK with a null AssetID, so any path that does not overwrite
            // it reports failure with no value.
            ReturnCodeGeneric<int?> ret = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            
            try
            {
                // AssetItemClause is concatenated after a trailing AND, so it must be a complete
                // SQL boolean predicate. TOP 1 keeps the scalar to a single AssetID even when
                // several rows match.
                string request = "select TOP 1 AssetID from AssetItem "
                    + "where Online=@1 and UPPER(Name) = @2 AND "
                    + _CurrentUserManager.AssetItemClause;
                
                // When the flag is set, the filter added is Type equal to the byte value of
                // AssetType.NORMAL, written into the SQL as a literal number rather than as a
                // parameter.
                if (_onlyXTClip)
                {
                    request += " and Type="
                        + (byte)CIPRemoteConstants.AssetType.NORMAL;
                }

                // The string passed here is the label under which the connection is created; the
                // connection is released in the finally block below.
                idatabase = InfraFactoryDataAccess.Instance.
                    CreateIInfraRemoteDb("GetAssetId", m_LogType);

                // Only a CONNECTED status runs the query; any other status leaves ret at its
                // initial null value with the code replaced below.
                if (idatabase.Status == InfInfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    // @1 receives the online status as an int and @2 the clip name as given; the
                    // Scalar result, code and value together, becomes the method's result.
                    ret = idatabase.Scalar<int?>(request.ToString(),
                        (int)_OnlineStatus, _clipName);
                }
                else
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                // A fresh NOT_OK result with a null value is built, so nothing assigned before the
                // exception is returned.
                ret = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                if (idatabase != null)
                {
                    // Running in finally, the connection is destroyed on every path: success, not
                    // connected, or exception.
                    InfraFactoryDataAccess.Instance.Destroy(idatabase);
                    idatabase = null;
                }
            }

            return ret;
        }



        /// <summary>
        /// Get AssetID of an asset from its Name in the AssetItem view.
        /// The VarID is unique.
        /// </summary>
        /// <param name="_clipVarId">Asset VarId</param>
        /// <param name="_OnlineStatus">Get OnlineStatus.Online or OnlineStatus.Offline asset. </param>
        public ReturnCodeGeneric<int?> GetAssetIdByVarId(string _clipVarId, CIPRemoteConstants.OnlineStatus _OnlineStatus, IDAUserManager _CurrentUserManager)
        {
            IInfraRemoteDb idatabase = null;
            // Same default as GetAssetId: NOT_OK with a null AssetID until the query succeeds.
            ReturnCodeGeneric<int?> ret = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            try
            {
                // Unlike GetAssetId, the value is compared to VarID directly, with no UPPER
                // applied to the column.
                string request = "select TOP 1 AssetID from AssetItem "
                    + "where Online=@1 and VarID = @2 AND "
                    + _CurrentUserManager.AssetItemClause;

                idatabase = InfraFactoryDataAccess.Instance.
                    CreateIInfraRemoteDb("GetAssetIdByVarId", m_LogType);

                if (idatabase.Status == InfInfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    // @1 is the online status cast to int and @2 the VarID string.
                    ret = idatabase.Scalar<int?>(request.ToString(),
                        (int)_OnlineStatus, _clipVarId);
                }
                else
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                // Any exception discards the current result and returns NOT_OK with a null value.
                ret = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                if (idatabase != null)
                {
                    // The connection is destroyed whether or not the query ran.
                    InfraFactoryDataAccess.Instance.Destroy(idatabase);
                    idatabase = null;
                }
            }

            return ret;
        }


        /// <param name="_clipLouthId"> louth id of asset registered into the louth database </param>
        public ReturnCodeGeneric<int?> GetAssetIdByClipLouthID(string _clipLouthId, CIPRemoteConstants.OnlineStatus _OnlineStatus, IDAUserManager _CurrentUserManager)
        {
            IInfraRemoteDb idatabase = null;
            ReturnCodeGeneric<int?> ret = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            try
            {
                // Same shape as the VarID lookup, but matching on the ClipLouthID column, still
                // restricted by online status and the user manager's clause.
                string request = "select TOP 1 AssetID from AssetItem "
                    + "where Online=@1 and ClipLouthID = @2 AND "
                    + _CurrentUserManager.AssetItemClause;

                // The connection is created under the label "GetAssetIdByVarId", so log entries
                // for this method carry that name.
                idatabase = InfraFactoryDataAccess.Instance.
                    CreateIInfraRemoteDb("GetAssetIdByVarId", m_LogType);

                if (idatabase.Status == InfInfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    // @1 is the online status as int and @2 the Louth ID string.
                    ret = idatabase.Scalar<int?>(request.ToString(),
                        (int)_OnlineStatus, _clipLouthId);
                }
                else
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                // On exception the result becomes NOT_OK with a null AssetID.
                ret = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                if (idatabase != null)
                {
                    // The connection is released in finally on every path.
                    InfraFactoryDataAccess.Instance.Destroy(idatabase);
                    idatabase = null;
                }
            }

            return ret;
        }




        /// <summary>
        /// Get guid of an assetItem.
        /// </summary>
        public ReturnCodeGeneric<IDAAssetGuidAssetItemVarIdClipLouthID> GetAssetGuidAssetItemVarIdClipLouthID(int _assetItemID)
        {
            string request = string.Empty;
            IInfraRemoteDb idatabase = null;
            // The returned object stays null unless a row is actually read, so a caller can get
            // code OK with a null value when no AssetItem has that ID.
            ReturnCodeGeneric<IDAAssetGuidAssetItemVarIdClipLouthID> ret = new ReturnCodeGeneric<IDAAssetGuidAssetItemVarIdClipLouthID>(ReturnCode.NOT_OK, null);
            // The reader is declared outside the try so the finally block can close it if an
            // exception interrupts reading.
            SqlDataReader Reader = null;
            try
            {
                idatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetGuidAssetItemVarIdClipLouthID", m_LogType);

                if (idatabase.Status == InfInfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    // The join pulls the Guid from Asset and VarID and ClipLouthID from AssetItem
                    // for the single AssetItem whose ID is @1.
                    request = "SELECT Asset.Guid, AssetItem.VarID, AssetItem.ClipLouthID FROM AssetItem INNER JOIN Asset ON AssetItem.AssetID = Asset.ID WHERE AssetItem.ID = @1";

                    // The Select result code is stored on ret first; the check below decides
                    // whether the reader is consumed.
                    ret.ReturnCode = idatabase.Select(out Reader, request, _assetItemID);
                    if (ret == ReturnCode.OK)
                    {
                        // Only the first row is read; the AssetItem ID filter is expected to match
                        // at most one row.
                        if (Reader.Read())
                        {
                            IDAAssetGuidAssetItemVarIdClipLouthID assetGuidAssetItemVarId = FactoryPrivate.Instance.CreateAssetGuidAssetItemVarIdClipLouthID();
                            // Each column is checked for NULL before reading, so a NULL in the
                            // database leaves that property at whatever value the factory-created
                            // object starts with.
                            if (!Reader.IsDBNull(0))
                            {
                                assetGuidAssetItemVarId.AssetGuid = Reader.GetGuid(0);
                            }
                            if (!Reader.IsDBNull(1))
                            {
                                assetGuidAssetItemVarId.AssetItemVarID = Reader.GetString(1);
                            }
                            if (!Reader.IsDBNull(2))
                            {
                                assetGuidAssetItemVarId.AssetItemClipLouthID = Reader.GetString(2);
                            }

                            // The value is attached only after all three columns are handled, so a
                            // read exception leaves ReturnValue null.
                            ret.ReturnValue = assetGuidAssetItemVarId;
                        }
                    }

                    // The reader is closed and nulled here so the finally block does not close it
                    // a second time.
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }
                }
                else
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                // The code becomes NOT_OK, but ReturnValue is left as it was; it can only be
                // non-null if the exception occurred after the assignment above.
                ret.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup is wrapped in its own try so an error while closing the reader or
                // destroying the connection is logged rather than thrown out of the finally block.
                try
                {
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }

                    if (idatabase != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(idatabase);
                        idatabase = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return ret;
        }




        /// <summary>
        /// Verify if an asset item guid is present in our database.
        /// </summary>
        /// <param name="_guid">Guid to check</param>
        public ReturnCodeGeneric<bool?> IsAssetItemPresentForGUID(Guid _guid)
        {
            IInfraRemoteDb idatabase = null;
            // The result starts as NOT_OK with false, and becomes OK only when a row is found.
            ReturnCodeGeneric<bool?> ret = new ReturnCodeGeneric<bool?>(ReturnCode.NOT_OK, false);

            try
            {
                // SELECT 0 only tests existence: any matching row yields a non-null scalar.
                string request = "SELECT 0 FROM AssetItem WHERE Guid=@1";

                idatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsAssetItemPresentForGUID", m_LogType);

                if (idatabase.Status == InfInfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    object result = null;
                    ReturnCode res = idatabase.Scalar(out result, request.ToString(), _guid);

                    // A failed Scalar call returns its own code; the return inside try still runs
                    // the finally cleanup.
                    if (res != ReturnCode.OK)
                    {
                        ret.ReturnCode = res;
                        return ret;
                    }

                    // When no row matches, the code stays NOT_OK and the value false, the same
                    // pair returned for a failure, so only a found GUID produces OK with true.
                    if (result != null && result != DBNull.Value)
                    {
                        ret.ReturnValue = true;
                        ret.ReturnCode = ReturnCode.OK;
                    }
                }
                else
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                // The value keeps its initial false when an exception is caught.
                ret.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (idatabase != null)
                {
                    // The connection is destroyed on each exit, including the early return above.
                    InfraFactoryDataAccess.Instance.Destroy(idatabase);
                    idatabase = null;
                }
            }

            return ret;
        }

        /// <summary>
        /// Verify if an online asset item is growing.
        /// </summary>
        /// <param name="_assetItemID">Identifiant of the assetItem record to check</param>
        public ReturnCodeGeneric<bool> IsAssetItemGrowing(int _assetItemID)
        {
            IInfraRemoteDb idatabase = null;
            // The default is NOT_OK with false; false with OK below means the item exists in none
            // of the growing forms tested.
            ReturnCodeGeneric<bool> ret = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                // Excluding XT Growing, this shall be inspect with its type and filekind
                string request = "SELECT 0 FROM AssetItem ai1 WHERE ID=@1 AND Online=@2 AND DiffStatus=@3 AND ";
                // The row qualifies in one of two ways. The first is that it is itself a NORMAL
                // item with OperationAskedFrom equal to @7.
                request += " ((Type = @4  and OperationAskedFrom = @7) OR ";
                // The second is that it is an XT item whose asset (same AssetID) has a second
                // AssetItem meeting the conditions continued on the next line.
                request += " (Type = @5 AND EXISTS( SELECT 0 FROM AssetItem ai2 where ai1.AssetID=ai2.AssetID AND ";
                // The sibling must be growing (@3, reused), not in status @8, of type @6, and
                // requested through @7, so @3 and @7 each appear twice in the statement.
                request += "ai2.DiffStatus =@3 AND  ai2.Status != @8 AND ai2.Type = @6 and ai2.OperationAskedFrom = @7 )))";

                // The connection is created under the label "IsAssetItemPresentForGUID", so log
                // entries appear under that name.
                idatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsAssetItemPresentForGUID", m_LogType);

                if (idatabase.Status == InfInfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    object result = null;
                    // Arguments fill @1 to @8 in order: item ID, online status, growing status,
                    // the three asset types NORMAL, XT and ISO for @4 to @6, the API operation
                    // origin, and the NotAvailable status.
                    ReturnCode res = idatabase.Scalar(
                        out result,
                        request.ToString(),
                        _assetItemID,
                        (byte)CIPRemoteConstants.OnlineStatus.Online, //1
                        (byte)CIPRemoteConstants.DiffStatus.Growing,// 16
                        (byte)CIPRemoteConstants.AssetType.NORMAL, //1
                        (byte)CIPRemoteConstants.AssetType.XT, //2
                        (byte)CIPRemoteConstants.AssetType.ISO, //3
                        (byte)CIPRemoteConstants.OperationBy.Api,// 1 
                        (byte)CIPRemoteConstants.Status.NotAvailable); // 6

                    if (res != ReturnCode.OK)
                    {
                        ret.ReturnCode = res;
                        return ret;
                    }

                    // Any returned row, whichever branch matched, sets true.
                    if (result != null && result != DBNull.Value)
                        ret.ReturnValue = true;

                    // Unlike IsAssetItemPresentForGUID, OK is returned whether or not a row was
                    // found, so OK with false means not growing.
                    ret.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                // An exception yields NOT_OK, with the value left at false.
                ret.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (idatabase != null)
                {
                    // The connection is released in finally, covering the early return on a failed
                    // Scalar call.
                    InfraFactoryDataAccess.Instance.Destroy(idatabase);
                    idatabase = null;
                }
            }

            return ret;
        }

        /// <summary>
        /// IsAssetItemXTGrowing. Criteria: Same LSM-ID
        /// </summary>
        /// <param name="_idLsm"></param>
        public ReturnCodeGeneric<bool> IsAssetItemXTGrowing(IDAIDLSMEx _idLsm)
        {
            IInfraRemoteDb idatabase = null;
            ReturnCodeGeneric<bool> ret = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                // Matching is by the LSM triple (LsmID, Camera, LsmSerialNum) together with
                // online, type, growing status and API origin, with no AssetItem ID involved.
                string request = "SELECT 0 FROM AssetItem WHERE LsmID=@1 AND Camera=@2 AND LsmSerialNum=@3 AND Online=@4 AND Type=@5 AND DiffStatus=@6 and OperationAskedFrom = @7";

                // The connection is created under the label "IsAssetItemPresentForGUID", shared
                // with the two methods above for logging.
                idatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsAssetItemPresentForGUID", m_LogType);

                if (idatabase.Status == InfInfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    object result = null;
                    // The three LSM fields are read through .Value; an exception raised there is
                    // caught below and returned as NOT_OK. The constants then fill @4 online, @5
                    // NORMAL type, @6 growing and @7 API origin.
                    ReturnCode res = idatabase.Scalar(
                        out result,
                        request.ToString(),
                        _idLsm.LsmID.Value,
                        _idLsm.Camera.Value,
                        _idLsm.LsmSerialNum.Value,
                        (byte)CIPRemoteConstants.OnlineStatus.Online,
                        (byte)CIPRemoteConstants.AssetType.NORMAL,
                        (byte)CIPRemoteConstants.DiffStatus.Growing,
                        (byte)CIPRemoteConstants.OperationBy.Api); // 1 

                    if (res != ReturnCode.OK)
                    {
                        ret.ReturnCode = res;
                        return ret;
                    }
                    // Any matching row means an XT growing item exists for this LSM; OK is set
                    // either way, so OK with false means none.
                    if (result != null && result != DBNull.Value)
                        ret.ReturnValue = true;
                    ret.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                // On exception the code is NOT_OK and the value stays false.
                ret.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (idatabase != null)
                {
                    // The connection is destroyed on every path.
                    InfraFactoryDataAccess.Instance.Destroy(idatabase);
                    idatabase = null;
                }
            }

            return ret;
        }



        /// <summary>
        /// Update Guid of an assetItem record.
        /// </summary>
        /// <param name="_ID">Identifiant of the assetItem record that need update</param>
        /// <param name="_guid">Guid</param>
        public ReturnCode UpdateAssetItemGUID(int _ID, Guid _guid)
        {
            IInfraRemoteDb idatabase = null;
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                // @1 is the new Guid and @2 the AssetItem ID, matching the order of the Update
                // arguments below.
                string request = "UPDATE AssetItem SET Guid=@1 WHERE ID=@2";

                idatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateAssetItemGUID", m_LogType);

                if (idatabase.Status == InfInfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    // Any non-OK code from Update is collapsed to NOT_OK, so the caller does not
                    // see the specific failure code.
                    if (idatabase.Update(request.ToString(), _guid, _ID) != ReturnCode.OK)
                    {
                        ret = ReturnCode.NOT_OK;
                        return ret;
                    }

                    ret = ReturnCode.OK;
                }
                else
                {
                    // Without a connection, no update is attempted.
                    ret = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                // Exceptions are logged and reported as NOT_OK.
                ret = ReturnCode.NOT_OK;
            }
            finally
            {
                if (idatabase != null)
                {
                    // The finally block releases the connection even after the early return on a
                    // failed update.
                    InfraFactoryDataAccess.Instance.Destroy(idatabase);
                    idatabase = null;
                }
            }

            return ret;
        }




        /// <summary>
        /// Update Mode of an assetItem record.
        /// </summary>
        /// <param name="_ID">Identifiant of the assetItem record that need update</param>
        /// <param name="_mode">Mode</param>
        public ReturnCode UpdateAssetItemMode(int _ID, byte _mode)
        {
            IInfraRemoteDb idatabase = null;
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                // Only the Mode column of one AssetItem row, selected by ID, is written.
                string request = "UPDATE AssetItem SET Mode=@1 WHERE ID=@2";

                idatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateAssetItemMode", m_LogType);

                if (idatabase.Status == InfInfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    // The byte mode fills @1 and the ID @2; a non-OK result is reduced to NOT_OK.
                    if (idatabase.Update(request.ToString(), _mode, _ID) != ReturnCode.OK)
                    {
                        ret = ReturnCode.NOT_OK;
                        return ret;
                    }

                    ret = ReturnCode.OK;
                }
                else
                {
                    ret = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                // Exceptions are logged and reported as NOT_OK.
                ret = ReturnCode.NOT_OK;
            }
            finally
            {
                if (idatabase != null)
                {
                    // The connection is destroyed in finally on every path.
                    InfraFactoryDataAccess.Instance.Destroy(idatabase);
                    idatabase = null;
                }
            }

            return ret;
        }



        /// <summary>
        /// Fill of clip list with assetItem linked to specific FillAndKeyGUID.
        /// </summary>
        /// <param name="_FillAndKeyGuid">FillAndKeyGUID</param>
        /// <param name="_louthID">Louth ID of the clip to exclude</param>
        public ReturnCodeGeneric<List<IDAClip>> GetFillAndKeyLinkedAssetItem(Guid _FillAndKeyGuid, string _louthID)
        {
            SqlDataReader Reader = null;
            IInfraRemoteDb idatabase = null;
            // The list is created empty up front, so every outcome returns a non-null list, even
            // on failure or when no connection is available.
            ReturnCodeGeneric<List<IDAClip>> ret = new ReturnCodeGeneric<List<IDAClip>>(ReturnCode.NOT_OK, new List<IDAClip>());

            try
            {
                // SELECT * over the join returns Asset and AssetItem columns in one row. It keeps
                // items sharing the FillAndKeyGUID, drops the clip with the given Louth ID, and
                // keeps only items whose Mode is the IPDirector mode.
                string cmd = "SELECT * FROM Asset " +
                    "INNER JOIN AssetItem ON Asset.ID = AssetItem.AssetID " +
                    "WHERE Asset.FillAndKeyGUID=@1 AND AssetItem.ClipLouthID != @2 and AssetItem.Mode=@3";

                // The connection is created under the label "GetAssetItemLouthID".
                idatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemLouthID", m_LogType);

                if (idatabase.Status == InfInfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    // @1 is the FillAndKey GUID, @2 the Louth ID to exclude, and @3 the IPDirector
                    // mode byte.
                    ReturnCode res = idatabase.Select(out Reader, cmd.ToString(), _FillAndKeyGuid, _louthID, (byte)CIPRemoteConstants.ModeType.IPDirector);
                    // The reader is consumed only when Select reports success.
                    if (res)
                    {
                        // Read result and fill list
                        while (Reader.Read())
                        {
                            // A new asset item and asset are created for each row, and both are
                            // filled from the same reader row because the join supplies both
                            // tables' columns.
                            IDAPrivateAssetItem assetItem = DAFactory.Instance.CreateIDAAssetItem(m_LogType) as IDAPrivateAssetItem;
                            IDAPrivateAsset asset = DAFactory.Instance.CreateIDAAsset(m_LogType) as IDAPrivateAsset;

                            assetItem.SetFieldValue(Reader, false);
                            asset.SetFieldValue(Reader, false);

                            // Create IDAPrivateClip and fill values.
                            IDAPrivateClip _clip = DAFactory.Instance.CreateIDAClip(m_LogType) as IDAPrivateClip;
                            // The clip is built from the asset and asset item pair; an empty
                            // string list and false are passed for this call.
                            _clip.FillClipFromAssetAndAssetItem(asset, assetItem, new List<string>(), false);

                            // Add Clip to List
                            ret.ReturnValue.Add(_clip);
                        }

                        // Closing and nulling here keeps the finally block from closing the reader
                        // again.
                        Reader.Close();
                        Reader = null;
                    }

                    // The code is set only after the loop. If an exception occurs mid-loop, the
                    // clips already added stay in the list while the code becomes NOT_OK.
                    ret.ReturnCode = res;
                }
                else
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                // The list is kept as it stands; only the code changes to NOT_OK.
                ret.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup errors are caught and logged so they do not escape the finally block.
                try
                {
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }

                    if (idatabase != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(idatabase);
                        idatabase = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return ret;
        }


        /// <summary>
        /// Update FillAndKeyGUID of an assetItem record.
        /// </summary>
        /// <param name="_ID">Identifiant of the assetItem record that need update</param>
        /// <param name="_guid">FillAndKeyGUID</param>
        public ReturnCode UpdateAssetItemFillAndKeyGUIDAndType(Guid _guid, int _ID, CIPRemoteConstants.FillAndKeyType _type, bool _resetFillAndKeyID = false)
        {
            IInfraRemoteDb idatabase = null;
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                // The statement targets the Asset table, so _ID is matched against Asset.ID. @1 is
                // the GUID, @2 the ID and @3 the type.
                string request = "UPDATE Asset SET FillAndKeyGUID=@1, FillAndKeyType=@3  WHERE ID=@2";
                // With the reset flag, the same update also sets FillandKeyID to NULL.
                if (_resetFillAndKeyID)
                {
                    request = "UPDATE Asset SET FillAndKeyGUID=@1, FillAndKeyType=@3, FillandKeyID=null  WHERE ID=@2";
                }

                idatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateAssetItemFillAndKeyGUID", m_LogType);

                if (idatabase.Status == InfInfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    // The arguments go in the order GUID, ID, type-as-byte, to match @1, @2 and
                    // @3, even though @3 appears before @2 in the SQL text.
                    if (idatabase.Update(request.ToString(), _guid, _ID, (byte)_type) != ReturnCode.OK)
                    {
                        ret = ReturnCode.NOT_OK;
                        return ret;
                    }

                    // OK only when Update itself reported OK; any other code becomes NOT_OK above.
                    ret = ReturnCode.OK;
                }
                else
                {
                    ret = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                // Exceptions are logged and returned as NOT_OK.
                ret = ReturnCode.NOT_OK;
            }
            finally
            {
                if (idatabase != null)
                {
                    // The connection is released in finally, including after the early return.
                    InfraFactoryDataAccess.Instance.Destroy(idatabase);
                    idatabase = null;
                }
            }

            return ret;
        }


        /// <summary>
        /// Update FillAndKeyType of an assetItem record.
        /// </summary>
        /// <param name="_ID">Identifiant of the assetItem record that need update</param>
        /// <param name="_type">FillAndKeyType</param>
        public ReturnCode UpdateAssetItemFillAndKeyType(CIPRemoteConstants.FillAndKeyType _type, int _ID)
        {
            IInfraRemoteDb idatabase = null;
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                // Like the method above, this writes to the Asset table, so the row chosen is the
                // Asset whose ID equals _ID.
                string request = "UPDATE Asset SET FillAndKeyType=@1 WHERE ID=@2";

                idatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateAssetItemFillAndKeyType", m_LogType);

                if (idatabase.Status == InfInfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    // @1 receives the enum value as passed, not cast to byte as in the method
                    // above, and @2 the ID; a non-OK result is reduced to NOT_OK.
                    if (idatabase.Update(request.ToString(), _type, _ID) != ReturnCode.OK)
                    {
                        ret = ReturnCode.NOT_OK;
                        return ret;
                    }

                    ret = ReturnCode.OK;
                }
                else
                {
                    // Without a connection, nothing is written and NONE_DATABASE_CONNECTED is
                    // returned.
                    ret = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                // Any exception during connection or update is reported as NOT_OK after logging.
                ret = ReturnCode.NOT_OK;
            }
            finally
            {
                if (idatabase != null)
                {
                    // The connection is destroyed in finally on each exit from the method.
                    InfraFactoryDataAccess.Instance.Destroy(idatabase);
                    idatabase = null;
                }
            }

            return ret;
        }
    }
}
