/*
 * These AssetStatic members read and update Asset and AssetItem rows through an IInfraRemoteDb
 * connection, usually created from InfraFactoryDataAccess for a single call and destroyed in a
 * finally block. Readers either fetch one scalar or row directly, sort clip IDs into two caller
 * lists, or pass a query to a temporary IDAPrivateAsset whose SelectFromDB builds IDAAsset
 * objects. Writers rewrite MSListID/MSListPos or the FillAndKey columns, often on train assets
 * reached through AssetItem, MediaItem and SourceItem. When a transaction is passed, its
 * connection is borrowed and left open for the caller. Readers catch and log exceptions; writers
 * have no catch, so exceptions escape after cleanup.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class AssetStatic : IDAAssetStatic, IDAPrivateAssetStatic
    {
        #region IDAAssetStatic Members

        /// <summary>
        /// Returns the ID of one online asset item of the asset, optionally filtered by item type
        /// and by the IsLight flag; -1 means no match or a failure.
        /// </summary>
        public int GetOneAssetItemID(int _assetID, CIPRemoteConstants.AssetItemType? _type, bool? _light)
        {
            int assetItemid = -1;
            object returnVal = null;
            IInfraRemoteDb ipremoteDb = null;
            try
            {
                ipremoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetOneAssetItemIDFromAssetID", m_LogType);
                // There is no ORDER BY, so when several items match, any one of them may be
                // returned.
                StringBuilder sb = new StringBuilder("Select TOP 1 ID FROM AssetItem WHERE AssetID=@1 AND Online=@2");
                // All four parameters are always sent; when a filter is null its clause is left
                // out and a default of 0 or false is sent for the unused placeholder.
                if (_type != null)
                {
                    sb.AppendFormat(" AND Type = @3");
                }
                if (_light != null)
                {
                    // A row whose IsLight is NULL never matches here, unlike the isnull() form in
                    // GetOneAssetItemLsmSerialNumCameraName.
                    sb.AppendFormat(" AND IsLight = @4");
                }
                // The ID is taken only when the call succeeds and the result is a real int; a
                // missing row or NULL leaves assetItemid at -1.
                if (ipremoteDb.Scalar(out returnVal, sb.ToString(),
                                          _assetID, (byte)CIPRemoteConstants.OnlineStatus.IP_ONLINE, (byte)((_type == null) ? 0 : (byte)_type), (_light == null) ? false : _light) == ReturnCode.OK
                    && returnVal != null
                    && returnVal != DBNull.Value
                    && returnVal is int)
                {
                    assetItemid = (int)returnVal;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so callers see only the -1 result.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Release sits in its own try so a failure while destroying the connection is
                // logged and does not hide the result.
                try
                {
                    if (ipremoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipremoteDb);
                        ipremoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return assetItemid;
        }

        /// <summary>
        /// Reads ID, LsmSerialNum, Camera and Name of one online item of the asset into a new
        /// IDALsmSerialNumCameraName; ReturnValue stays null when nothing matches.
        /// </summary>
        public ReturnCodeGeneric<IDALsmSerialNumCameraName> GetOneAssetItemLsmSerialNumCameraName(int _assetID, CIPRemoteConstants.AssetItemType? _type, bool? _light)
        {
            ReturnCodeGeneric<IDALsmSerialNumCameraName> returnValue = new ReturnCodeGeneric<IDALsmSerialNumCameraName>(null);
            IInfraRemoteDb ipremoteDb = null;
            SqlDataReader reader = null;
            try
            {
                ipremoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetOneAssetItemLsmSerialNumCameraName", m_LogType);
                // If the connection is not CONNECTED, the ReturnCode set by the constructor is
                // returned with a null value.
                if (ipremoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    StringBuilder sb = new StringBuilder("Select TOP 1 ID, LsmSerialNum, Camera, Name FROM AssetItem WHERE AssetID=@1 AND Online=@2");
                    if (_type != null)
                    {
                        sb.AppendFormat(" AND Type = @3");
                    }
                    if (_light != null)
                    {
                        // isnull treats a NULL IsLight as 0, so with _light false such rows match
                        // here but not in GetOneAssetItemID.
                        sb.AppendFormat(" AND isnull(IsLight, 0) = @4");
                    }
                    ReturnCode ret = ipremoteDb.Select(out reader, sb.ToString(),
                                          _assetID, (byte)CIPRemoteConstants.OnlineStatus.IP_ONLINE, (byte)((_type == null) ? 0 : (byte)_type), (_light == null) ? false : _light);

                    // Only the first row is read, and it is chosen by TOP 1 without ordering.
                    if (ret == ReturnCode.OK && reader.Read())
                    {
                        returnValue.ReturnValue = FactoryPrivate.Instance.CreateIDALsmSerialNumCameraName();
                        returnValue.ReturnValue.ID = reader.GetInt32(0);
                        // The column is read as a signed int and cast to uint; in an unchecked
                        // context a stored -1 becomes 4294967295.
                        returnValue.ReturnValue.LsmSerialNum = (uint)reader.GetInt32(1);
                        // GetString throws on a NULL column; because ReturnValue is already
                        // assigned above, such an exception leaves a partly filled object and a
                        // ReturnCode that was never set to ret.
                        string camera = reader.GetString(2);
                        if (!String.IsNullOrWhiteSpace(camera))
                        {
                            // Only the first non-blank character is kept, so " B2" gives 'B'; a
                            // blank or empty value leaves Camera unset.
                            returnValue.ReturnValue.Camera = camera.Trim()[0];
                        }
                        returnValue.ReturnValue.Name = reader.GetString(3);
                    }
                    // ret is copied even when no row was read, so OK with a null ReturnValue means
                    // the query ran and found nothing.
                    returnValue.ReturnCode = ret;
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
                    // The reader is closed before the connection it came from is destroyed.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (ipremoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipremoteDb);
                        ipremoteDb = null;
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
        /// To get Fill asset when you have Key Asset
        /// </summary>
        public ReturnCodeGeneric<List<IDAAsset>> GetAssetFromFillAnKeyGuid(Guid _FillKeyGuid)
        {
            // Starts as NOT_OK with a null list; both are replaced by SelectFromDB's result, or
            // kept if an exception occurs first.
            ReturnCodeGeneric<List<IDAAsset>> returnValue = new ReturnCodeGeneric<List<IDAAsset>>(ReturnCode.NOT_OK, null);
            IDAPrivateAsset assetPriv = null;
            try
            {
                // The EXISTS clause keeps only assets that own at least one AssetItem row.
                string querry = @"SELECT * from Asset where FillAndKeyGuid = @1 AND EXISTS (SELECT 0 FROM AssetItem WHERE AssetItem.AssetID = Asset.ID)";
                assetPriv = FactoryPrivate.Instance.CreateAsset();
                returnValue = assetPriv.SelectFromDB(querry, new object[] { _FillKeyGuid }, false);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // destroy             
                try
                {
                    if (assetPriv != null)
                    {
                        // The temporary asset is released here whether or not SelectFromDB
                        // succeeded.
                        DAFactory.Instance.Destroy(assetPriv);
                        assetPriv = null;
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
        /// Splits the online XT clip items of an asset by ProtectedStatus into the two ref lists;
        /// returns OK as soon as the select succeeds, even with no rows.
        /// </summary>
        public ReturnCode GetAllProtectAndUnprotectXTClipIDFromAsset(ref List<int> _ProtectedClipXTList, ref List<int> _UnprotectClipXTList, int _AssetID)
        {
            ReturnCode ret = ReturnCode.NOT_OK;
            string sql = string.Empty;
            IInfraRemoteDb remotedb = null;
            SqlDataReader reader = null;

            try
            {
                remotedb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllProtectAndUnprotectXTClipIDFromAsset", m_LogType);
                sql = "SELECT ID,ProtectedStatus FROM AssetItem WHERE AssetID = @1 AND AssetItem.[Type] = @2 and AssetItem.Online = @3";

                // @2 is the XT_CLIP item type and @3 the online status.
                if (remotedb.Select(out reader, sql, _AssetID, CIPRemoteConstants.AssetItemType.XT_CLIP, CIPRemoteConstants.OnlineStatus.IP_ONLINE) == ReturnCode.OK)
                {
                    ret = ReturnCode.OK;

                    // Lists are created only when null; existing lists are appended to and never
                    // cleared, so calling twice with the same lists adds each ID twice.
                    if (_ProtectedClipXTList == null)
                        _ProtectedClipXTList = new List<int>();
                    if (_UnprotectClipXTList == null)
                        _UnprotectClipXTList = new List<int>();

                    if (reader != null && reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            // ProtectedStatus is read as a 16-bit value and ID as a 32-bit value;
                            // a NULL in either throws and is logged by the catch.
                            short status = reader.GetInt16(1);
                            int assetItemId = reader.GetInt32(0);

                            // protected
                            if (status == 1 && assetItemId > 0)
                                _ProtectedClipXTList.Add(assetItemId);

                            // unprotected
                            if (status == 0 && assetItemId > 0)
                                _UnprotectClipXTList.Add(assetItemId);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception mid-loop leaves the lists holding the rows read so far while ret
                // may already be OK.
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

                    if (remotedb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remotedb);
                        remotedb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// Retrieve the Id of the Train to which a specific source item belongs
        /// </summary>
        /// <param name="_lsmSerialNum">LsmSerialNum of the source item</param>
        /// <param name="_sourceItemNum">Num of the source item</param>
        /// <returns>MSListID of the asset or -1 (in the case of no-train asset or any error)</returns>
        public ReturnCodeGeneric<int> GetMSListIdOfSourceItem(uint _lsmSerialNum, byte _sourceItemNum)
        {
            // Finds the MSListID of the train asset recorded on the online IP_6000_T_SERVER source
            // item given by serial number and item number.
            string querry = string.Empty;
            IInfraRemoteDb ipremoteDb = null;
            ReturnCode ret = ReturnCode.NOT_OK;
            Object returnVal = null;
            // The value defaults to -1 and only changes when a positive list ID is found.
            ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ret, -1);

            try
            {
                ipremoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMSListIdOfSourceItem", m_LogType);
                if (ipremoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The chain runs SourceItem to AssetItem (through MediaItem with IsTrain=1) to
                    // Asset; Scalar yields the first column of the first row, so with several
                    // matching assets any one of their MSListID values may come back.
                    querry = @"
                    SELECT MSListID 
                    FROM Asset 
                    WHERE ID IN 
                      (SELECT AssetID 
                      FROM AssetItem, MediaItem 
                      WHERE MediaItemID=MediaItem.ID 

                        AND IsTrain=1  AND SourceItemID IN
                          (SELECT ID 
                          FROM SourceItem 
                          WHERE LsmSerialNum = @1 AND Num = @2 
                            AND Online = @3 
                            AND Type = @4
                          )
                        )";

                    ret = ipremoteDb.Scalar(out returnVal,
                                                   querry,
                                                   _lsmSerialNum, _sourceItemNum,
                                                   Convert.ToByte(CIPRemoteConstants.OnlineStatus.IP_ONLINE),
                                                   Convert.ToByte(CIPRemoteConstants.SourceItemType.IP_6000_T_SERVER));
                    // ReturnCode becomes OK whenever the query runs, so OK with -1 means no train
                    // asset or no list assigned.
                    if (ret == ReturnCode.OK)
                    {
                        returnValue.ReturnCode = ret;
                        // A NULL MSListID arrives as DBNull and fails the int test, and 0 fails
                        // the > 0 test, so both keep -1.
                        if (returnVal != null && returnVal is int && (int)returnVal > 0)
                        {
                            returnValue.ReturnValue = Convert.ToInt32(returnVal);
                        }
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
                    if (ipremoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipremoteDb);
                        ipremoteDb = null;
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
        /// To update list information about the MS List that is loaded into a specific source
        /// </summary>
        /// <param name="_msListIDForAsset">ID of the MS List</param>
        /// <param name="_msListPos">Position of the asset in the MSList</param>
        /// <param name="_lsmSerialNum">LsmSerialNum of the source in which the list is loaded</param>
        /// <param name="_sourceItemNum">Num of the source item in which the list is loaded</param>
        /// <returns>0 if nothing has been upadted ( no assets ?)</returns>
        public ReturnCodeGeneric<int> UpdateMSListInfoOnline(int _msListIDForAsset, int _msListPos, uint _lsmSerialNum, byte _sourceItemNum)
        {
            // Passes no transaction, so the overload opens and destroys its own connection.
            return UpdateMSListInfoOnline(_msListIDForAsset, _msListPos, _lsmSerialNum, _sourceItemNum, null);
        }

        /// <summary>
        /// To update list information about the MS List that is loaded into a specific source
        /// </summary>
        /// <param name="_msListIDForAsset">ID of the MS List</param>
        /// <param name="_msListPos">Position of the asset in the MSList</param>
        /// <param name="_lsmSerialNum">LsmSerialNum of the source in which the list is loaded</param>
        /// <param name="_sourceItemNum">Num of the source item in which the list is loaded</param>
        /// <returns>0 if nothing has been upadted ( no assets ?)</returns>
        public ReturnCodeGeneric<int> UpdateMSListInfoOnline(int _msListIDForAsset, int _msListPos, uint _lsmSerialNum, byte _sourceItemNum, IDADBTransaction _transaction)
        {
            // Result stays NOT_OK with 0 until Update replaces it.
            ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb ipremoteDb = null;
            try
            {
                // A passed transaction must be a PrivateDBTransaction or the cast throws; with no
                // catch here, that exception reaches the caller.
                if (_transaction != null)
                    ipremoteDb = ((PrivateDBTransaction)_transaction).IPRemoteDB;
                else
                    ipremoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMSListInfo", m_LogType);

                if (ipremoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Uses the same SourceItem/MediaItem/AssetItem chain and filters as
                    // GetMSListIdOfSourceItem, so a value written here is the one that method
                    // later reads back.
                    string query = @"
            UPDATE Asset 
            SET MSListID = @1, MSListPos = @2 
            WHERE ID IN 
              (SELECT AssetID 
              FROM AssetItem, MediaItem 
              WHERE MediaItemID=MediaItem.ID 
                AND IsTrain=1
                AND SourceItemID  IN 
                  (SELECT ID 
                  FROM SourceItem 
                  WHERE LsmSerialNum = @3 
                    AND Num = @4 
                    AND Online = @5 
                    AND Type = @6
                  )  
                )";

                    // Update's result replaces returnValue as a whole, code and count together.
                    returnValue = ipremoteDb.Update(query, _msListIDForAsset, _msListPos, _lsmSerialNum, _sourceItemNum,
                                   Convert.ToByte(CIPRemoteConstants.OnlineStatus.IP_ONLINE),
                                   Convert.ToByte(CIPRemoteConstants.SourceItemType.IP_6000_T_SERVER)
                                  );
                }
                else
                {
                    // No query runs when the connection is not CONNECTED; this code tells callers
                    // that apart from an empty update.
                    returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            finally
            {
                try
                {
                    // A borrowed connection is left open so the caller can keep using it inside
                    // the same transaction; only one created here is destroyed.
                    if (_transaction == null && ipremoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipremoteDb);
                        ipremoteDb = null;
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
        /// To update list information about the MS List that is loaded into a specific source
        /// </summary>
        /// <param name="_msListIDForAsset">ID of the MS List</param>
        /// <param name="_msListPos">Position of the asset in the MSList, can be null</param>
        /// <param name="_lsmSerialNum">LsmSerialNum of the source in which the list is loaded</param>
        /// <param name="_sourceItemNum">Num of the source item in which the list is loaded</param>
        /// <returns>0 if nothing has been upadted ( no assets ?)</returns>
        public ReturnCodeGeneric<int> UpdateMSListInfo(int? _msListIDForAsset, int? _msListPos, uint _lsmSerialNum, byte _sourceItemNum)
        {
            // Unlike UpdateMSListInfoOnline this matches source items without the Online and Type
            // filters, so offline items and other source types are included; there is no
            // transaction parameter, so it always uses its own connection.
            ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb ipremoteDb = null;
            try
            {
                ipremoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMSListInfo", m_LogType);

                if (ipremoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string query = @"
          UPDATE Asset 
          SET MSListID = @1, MSListPos = @2 
          WHERE ID IN 
            (SELECT AssetID 
            FROM AssetItem, MediaItem 
            WHERE MediaItemID=MediaItem.ID 
              AND IsTrain=1 
              AND SourceItemID IN 
              (SELECT ID 
              FROM SourceItem 
                WHERE LsmSerialNum = @3 
                AND Num = @4 
              )  
            )";

                    // The four values map to @1 to @4 in order; the list ID and position are
                    // nullable as the summary allows.
                    returnValue = ipremoteDb.Update(query, _msListIDForAsset, _msListPos, _lsmSerialNum, _sourceItemNum);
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
                    if (ipremoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipremoteDb);
                        ipremoteDb = null;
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
        /// Update the MS list information of all assets that currently use a given MS list
        /// </summary>
        /// <param name="_newMsListId">The new MS list ID, can be null</param>
        /// <param name="_newMsListPos">The new index in the list, can be null</param>
        /// <param name="_currentMsListId">The current MS list ID</param>
        /// <param name="_transaction">The current transaction</param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> UpdateMSListInfo(int? _newMsListId, int? _newMsListPos, int _currentMsListId, IDADBTransaction _transaction = null)
        {
            // Moves every asset in one MS list to new list values; for example (12, 3, 7) gives
            // every asset with MSListID 7 the MSListID 12 and the same MSListPos 3.
            ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb ipremoteDb = null;
            try
            {
                // Same borrow-or-create rule as UpdateMSListInfoOnline, with the matching destroy
                // condition in finally.
                if (_transaction != null)
                    ipremoteDb = ((PrivateDBTransaction)_transaction).IPRemoteDB;
                else
                    ipremoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMSListInfo", m_LogType);

                if (ipremoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Matches on list ID alone, so positions inside the old list are not kept.
                    string query = "UPDATE Asset SET MSListID = @1, MSListPos = @2 WHERE Asset.MSListID = @3";

                    returnValue = ipremoteDb.Update(query, _newMsListId, _newMsListPos, _currentMsListId);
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
                    if (_transaction == null && ipremoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipremoteDb);
                        ipremoteDb = null;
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
        /// Update the MS list information of assets that use the same list but at a specified position(index)
        /// </summary>
        /// <param name="_newMsListPos">The new index in the list</param>
        /// <param name="_currentMsListId">The MS list ID</param>
        /// <param name="_currentMsListPos">The current index in the list</param>
        /// <param name="_transaction">The current transaction</param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> UpdateMSListPos(byte _newMsListPos, int _currentMsListId, byte _currentMsListPos, IDADBTransaction _transaction = null)
        {
            // The byte parameters limit positions to 0 through 255.
            ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb ipremoteDb = null;
            try
            {
                if (_transaction != null)
                    ipremoteDb = ((PrivateDBTransaction)_transaction).IPRemoteDB;
                else
                    ipremoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMSListPos", m_LogType);

                if (ipremoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Moves only the assets at one position of one list; for example (5, 7, 2)
                    // sets MSListPos 5 on assets in list 7 at position 2. When shifting several
                    // positions, order matters: moving 2 to 3 before 3 to 4 would then carry both
                    // groups to 4.
                    string query = "UPDATE Asset SET  MSListPos = @1 WHERE Asset.MSListID = @2 AND MSListPos = @3";

                    returnValue = ipremoteDb.Update(query, _newMsListPos, _currentMsListId, _currentMsListPos);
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
                    if (_transaction == null && ipremoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipremoteDb);
                        ipremoteDb = null;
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
        /// Passes a null type filter, so assets are matched on FillAndKeyID alone.
        /// </summary>
        public ReturnCodeGeneric<int> UpdateFillkeyInfo(int? _newFillKeyid, int? _newFillKeyPos, byte _newFillKeyType, int _fillKeyID, IDADBTransaction _transaction = null)
        {
            return UpdateFillkeyInfo(_newFillKeyid, _newFillKeyPos, _newFillKeyType, _fillKeyID, null, _transaction);
        }

        /// <summary>
        /// Rewrites FillAndKeyID, FillAndKeyPos and FillAndKeyType on every asset whose
        /// FillAndKeyID equals _fillKeyID; for example (20, 1, 2, 15, 0) changes only rows with ID
        /// 15 and type 0 to ID 20, position 1, type 2.
        /// </summary>
        public ReturnCodeGeneric<int> UpdateFillkeyInfo(int? _newFillKeyid, int? _newFillKeyPos, byte _newFillKeyType, int _fillKeyID, byte? _fillKeyType, IDADBTransaction _transaction = null)
        {
            ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb ipremoteDb = null;
            string query = string.Empty;
            try
            {
                if (_transaction != null)
                    ipremoteDb = ((PrivateDBTransaction)_transaction).IPRemoteDB;
                else
                    ipremoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateFillkeyInfo", m_LogType);

                if (ipremoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    query = "UPDATE Asset SET FillAndKeyID = @1, FillAndKeyPos = @2, FillAndKeyType = @3 WHERE FillAndKeyID = @4";
                    // The extra clause and the fifth parameter are added together, so the
                    // placeholder count always matches the values sent.
                    if (_fillKeyType != null)
                    {
                        query += " and FillAndKeyType = @5";
                        returnValue = ipremoteDb.Update(query, _newFillKeyid, _newFillKeyPos, _newFillKeyType, _fillKeyID, _fillKeyType);
                    }
                    else
                        returnValue = ipremoteDb.Update(query, _newFillKeyid, _newFillKeyPos, _newFillKeyType, _fillKeyID);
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
                    if (_transaction == null && ipremoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipremoteDb);
                        ipremoteDb = null;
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
        /// Update the MS list information of the train assets recorded on the items of a specific source
        /// </summary>
        /// <param name="_msListID">The new MS list ID, can be null</param>
        /// <param name="_msListPos">The new index in the list, can be null</param>
        /// <param name="_sourceId">The ID of the source</param>
        /// <param name="_transaction">The current transaction</param>
        /// <returns></returns>
        public ReturnCodeGeneric<int> UpdateMSListInfoBySourceId(int? _msListID, int? _msListPos, int _sourceId, IDADBTransaction _transaction = null)
        {
            // Matches every item of the source through SourceID, with no online, type or
            // item-number filter, and sets the same list ID and position on all train assets
            // found.
            ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb ipremoteDb = null;
            try
            {
                if (_transaction != null)
                    ipremoteDb = ((PrivateDBTransaction)_transaction).IPRemoteDB;
                else
                    ipremoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateMSListInfoBySourceId", m_LogType);

                // Not CONNECTED returns NONE_DATABASE_CONNECTED with a count of 0 and runs no
                // update.
                if (ipremoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string query = @" UPDATE Asset 
                              SET MSListID = @1, MSListPos = @2 
                              WHERE ID IN 
                                (SELECT AssetID 
                                FROM AssetItem, MediaItem 
                                WHERE MediaItemID=MediaItem.ID 
                                  AND IsTrain=1 
                                  AND SourceItemID IN 
                                  (SELECT ID 
                                  FROM SourceItem 
                                  WHERE SourceID = @3))";
                    returnValue = ipremoteDb.Update(query, _msListID, _msListPos, _sourceId);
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
                    if (_transaction == null && ipremoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipremoteDb);
                        ipremoteDb = null;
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
        /// Lists online train assets whose items have LsmID 0, limited further by the user
        /// manager's SQL fragment, sorted by Mode descending and then LsmNum.
        /// </summary>
        public ReturnCodeGeneric<List<IDAAsset>> GetTrainList(IDAUserManager _CurrentUserManager)
        {
            ReturnCodeGeneric<List<IDAAsset>> Train_List = new ReturnCodeGeneric<List<IDAAsset>>(ReturnCode.NOT_OK, null);
            try
            {
                // AssetItemClause is joined into the SQL text as written, so it must be a valid
                // boolean condition; a null _CurrentUserManager throws here, is logged, and NOT_OK
                // with a null list is returned.
                string query = "SELECT distinct Asset.*, Mode, LsmNum FROM Asset, AssetItem WHERE Asset.ID=AssetID AND LsmID=0 AND Type=@1 AND Online=@2 " +
                               " AND " + _CurrentUserManager.AssetItemClause + " ORDER BY Mode DESC, LsmNum";

                // The temporary asset is created outside the inner try, so the inner finally runs
                // only once it exists.
                IDAPrivateAsset Temp_Asset = FactoryPrivate.Instance.CreateAsset();

                try
                {
                    // @1 is the IP_TRAIN asset type and @2 the online status, both sent as bytes.
                    Train_List = Temp_Asset.SelectFromDB(query, new object[] { (byte)CIPRemoteConstants.AssetType.IP_TRAIN, (byte)CIPRemoteConstants.OnlineStatus.IP_ONLINE }, false);
                }
                finally
                {
                    // destroy the temp asset   
                    FactoryPrivate.Instance.Destroy(Temp_Asset);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return Train_List;
        }

        /// <summary>
        /// To obtain the asset to which the asset item belong
        /// </summary>
        /// <param name="_assetItemID">The ID of the asset item</param>
        /// <returns>The asset</returns>
        public ReturnCodeGeneric<IDAAsset> GetByAssetItemID(int _assetItemID)
        {
            // Returns the asset owning the given asset item; ReturnValue stays null unless the
            // query returns exactly one asset.
            ReturnCodeGeneric<IDAAsset> returnValue = new ReturnCodeGeneric<IDAAsset>(null);
            IDAPrivateAsset Asset = null;

            try
            {
                Asset = FactoryPrivate.Instance.CreateAsset();
                ReturnCodeGeneric<List<IDAAsset>> assetList = Asset.SelectFromDB("SELECT Asset.* FROM Asset INNER JOIN AssetItem ON Asset.ID=AssetItem.AssetID WHERE AssetItem.ID=@1", new object[] { _assetItemID }, false);
                // The list result's code is copied before the count check, so a failed query still
                // reports its code.
                returnValue.ReturnCode = assetList;

                // A null list throws on Count; the catch logs it and the code copied above is kept
                // with a null value.
                if (assetList.ReturnValue.Count == 1)
                {
                    returnValue.ReturnValue = assetList.ReturnValue[0];
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // destroy the asset   
                try
                {
                    // Destroy is guarded by a null check because CreateAsset may have thrown
                    // before Asset was assigned.
                    if (Asset != null)
                    {
                        FactoryPrivate.Instance.Destroy(Asset);
                        Asset = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returnValue;
        }

        #endregion
    }
}
