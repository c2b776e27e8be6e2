using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Data;


using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

using CIPRC = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class AssetStatic : IDAAssetStatic, IDAPrivateAssetStatic
    {
        /// <summary>
        /// Returns a List of IDLSMs from the clips of the given asset.
        /// </summary>
        /// <param name="_assetId">PK of an asset.</param>
        /// <returns>List of IDLSMs from the clips of the given asset, otherwise null.</returns>
        public ReturnCodeGeneric<List<IDAIDLSMEx>> GetMediaItemIdLsmExFromAsset(int _assetId)
        {
            // Starts as a null list, which is what the caller gets if the query fails or throws. A
            // successful query with no matching clips gives OK with an empty list instead.
            ReturnCodeGeneric<List<IDAIDLSMEx>> ret = new ReturnCodeGeneric<List<IDAIDLSMEx>>(null);

            try
            {
                IDAPrivateMediaItem mediaItem = (IDAPrivateMediaItem)DataAccess.DAFactory.Instance.CreateIDAMediaItem(m_LogType);

                // Only clips whose camera, LSM ID and serial number are all set are returned, so
                // every IDAIDLSMEx built below has all three parts filled.
                string query = "SELECT MediaItem.* FROM MediaItem\r\n"
                                + "INNER JOIN AssetItem ON AssetItem.MediaItemId = MediaItem.Id\r\n"
                                + "INNER JOIN Asset ON Assetitem.AssetId = Asset.Id\r\n"
                                + "WHERE Asset.Id = @1\r\n"
                                + "AND MediaItem.LsmSerialNum IS NOT NULL\r\n"
                                + "AND MediaItem.LsmId IS NOT NULL\r\n"
                                + "AND MediaItem.Camera IS NOT NULL";

                // The single value in the array is bound to @1, the asset PK.
                ReturnCodeGeneric<List<IDAMediaItem>> retMediaItem = mediaItem.SelectFromDB(query, new object[] { _assetId }, false);

                // The return code converts to bool and is true only on success, so ReturnValue is
                // read only after a successful select.
                if (retMediaItem)
                {
                    List<IDAIDLSMEx> ret_value = new List<IDAIDLSMEx>();
                    foreach (IDAMediaItem item in retMediaItem.ReturnValue)
                    {
                        IDAIDLSMEx r = DataAccess.DAFactory.Instance.CreateIDAIDLSMEx(m_LogType);
                        // Values are copied field by field into a new object from the factory, so
                        // the result does not share the media item's field objects.
                        r.Camera.CopyFrom(item.Camera);
                        r.LsmID.CopyFrom(item.LsmID);
                        r.LsmSerialNum.CopyFrom(item.LsmSerialNum);
                        ret_value.Add(r);
                    }

                    ret = new ReturnCodeGeneric<List<IDAIDLSMEx>>(ReturnCode.OK, ret_value);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// Return true if the given asset is the parent of a light asset.
        /// </summary>
        /// <param name="_assetId">PK of an asset</param>
        /// <returns>True if it's the parent of a light asset, otherwise false.</returns>
        public bool IsParentOfLightAsset(int _assetId)
        {
            bool ret = false;
            string sqlReq = string.Empty;
            IInfraRemoteDb remoteDb = null;

            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsParentOfLightAsset", m_LogType);

                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // This is an existence check. ai1 is any item of this asset, and ai2 is a
                    // light item whose SourceAssetItemId points back to ai1. TOP 1 1 returns the
                    // constant 1, or no row at all.
                    sqlReq = "SELECT TOP 1 1 FROM AssetItem ai1\r\n"
                            + "INNER JOIN AssetItem ai2 ON ai1.Id = ai2.SourceAssetItemId\r\n"
                            + "WHERE ai1.AssetId = @1\r\n"
                            + "AND ai2.IsLight = 1";
                    ReturnCodeGeneric<int?> retExist = remoteDb.Scalar<int?>(sqlReq, new object[] { _assetId });
                    // With no matching row the scalar has no value. So false means either no light
                    // child exists or the query failed; the caller cannot tell which.
                    ret = retExist && retExist.ReturnValue.HasValue;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Destroy runs on every path, including after an exception. Errors while
                // destroying are logged and not rethrown, so they never hide the result.
                try
                {
                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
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
        /// Retrieves from the database, if a given asset is a light asset or not.
        /// </summary>
        /// <param name="_assetID">The PK of an asset.</param>
        /// <returns>True if the asset is a light asset, otherwise false.</returns>         
        public ReturnCodeGeneric<bool?> GetIsLightAsset(int _assetID)
        {
            // The value stays null when the database is not connected or the query fails. Callers
            // can then tell "unknown" apart from a confirmed false.
            ReturnCodeGeneric<bool?> ret = new ReturnCodeGeneric<bool?>(null);

            try
            {
                string sqlReq = string.Empty;
                IInfraRemoteDb remoteDB = null;
                ReturnCode result = ReturnCode.NOT_OK;
                try
                {
                    remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("functionName", m_LogType);

                    if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                    {
                        // Only XT items in hi-res mode count. A light item of any other type or
                        // mode does not make the asset light.
                        sqlReq = "select count(*) from assetitem where IsLight = 'true' and assetid = @1 and Type = @2 and Mode = @3";
                        object count = new object();
                        result = remoteDB.Scalar(ref count, sqlReq, new object[] { _assetID, (byte)CIPRC.AssetItemType.AssetItemTypeXT, (byte)CIPRC.Mode.HiRes });
                        if (result)
                        {
                            // count(*) comes back as a SQL int, so the unboxing cast to int
                            // matches the boxed type.
                            int value = (int)count;
                            if (value > 0)
                            {
                                ret = new ReturnCodeGeneric<bool?>(ReturnCode.OK, true);
                            }
                            else
                            {
                                ret = new ReturnCodeGeneric<bool?>(ReturnCode.OK, false);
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
                        if (remoteDB != null)
                        {
                            InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                            remoteDB = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// Generates a virtual LSM in the database for the given asset ID
        /// </summary>
        /// <param name="_AssetID">Asset ID for which to generate a virtual LSM ID</param>
        /// <param name="_AssetUpdated">Returns true if the asset was actually updated with a new virtual LSM ID, false if the asset already had a virtual LSM ID</param>
        /// <returns>true = success, false = error</returns>
        public bool UpdateVirtualLsmIDFromAsset(int _AssetID, out bool _AssetUpdated)
        {
            bool ret = false;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader reader = null;
            _AssetUpdated = false;
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateVirtualLsmIDFromAsset", m_LogType);

                // The order of this array matters. The result checks below read the output bit at
                // index 4 and the return value at index 5, so adding or moving a parameter changes
                // those indices.
                IInfraParameterData[] param =
                {
                    InfraFactoryDataAccess.Instance.CreateIInfraParameterData("UpdateVirtualLsmIDFromAsset", "@AssetID", _AssetID, ParameterDirection.Input, SqlDbType.Int, 0),
                    InfraFactoryDataAccess.Instance.CreateIInfraParameterData("UpdateVirtualLsmIDFromAsset", "@ModeHiRes", (byte)CIPRC.Mode.HiRes, ParameterDirection.Input, SqlDbType.TinyInt, 0),
                    InfraFactoryDataAccess.Instance.CreateIInfraParameterData("UpdateVirtualLsmIDFromAsset", "@AssetItemTypeXT", (byte)CIPRC.AssetItemType.AssetItemTypeXT, ParameterDirection.Input, SqlDbType.TinyInt, 0),
                    InfraFactoryDataAccess.Instance.CreateIInfraParameterData("UpdateVirtualLsmIDFromAsset", "@Online", (byte)CIPRC.OnlineStatus.OnLine, ParameterDirection.Input, SqlDbType.TinyInt, 0),

                    InfraFactoryDataAccess.Instance.CreateIInfraParameterData("UpdateVirtualLsmIDFromAsset", "@AssetUpdated", ParameterDirection.Output, SqlDbType.Bit, 0),
                    InfraFactoryDataAccess.Instance.CreateIInfraParameterData("UpdateVirtualLsmIDFromAsset", "@return_value", ParameterDirection.ReturnValue, SqlDbType.Int, 0),
                };

                // Success needs three things: the call succeeds, the return value is exactly 0,
                // and the output bit comes back as a bool. Anything else returns false and leaves
                // _AssetUpdated false.
                if (remoteDB.ExecuteProcedure("[TorbetorSP_UpdateVirtualLsmID]", param) != ReturnCode.OK)
                {
                    ret = false;
                }
                else if (   param[5].Value != DBNull.Value
                         && param[5].Value != null
                         && param[5].Value is int
                         && (int)param[5].Value == 0)
                {
                    // A SQL bit output arrives as a boxed bool. DBNull or any other type counts as
                    // failure rather than "not updated".
                    if (param[4].Value != DBNull.Value && param[4].Value != null && param[4].Value is bool)
                    {
                        _AssetUpdated = (bool)param[4].Value;
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = false;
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
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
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
        /// Generates a virtual LSM ID for all assets affected by a directory deletion
        /// </summary>
        /// <param name="_DirectoryID">Directory ID</param>
        /// <param name="_AssetUpdated">Always returns false for compatibility with IDAIDLSM::UpdateVirtualLsmIDFromAsset</param>
        /// <returns>true = success, false = error</returns>
        public bool UpdateVirtualLsmIDAfterDirectoryIsDeleted(int _DirectoryID, out bool _AssetUpdated)
        {
            bool ret = false;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader reader = null;
            // This is never set to anything else. The parameter exists only so the signature
            // matches the per-asset version.
            _AssetUpdated = false;
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateVirtualLsmIDFromAsset", m_LogType);

                // Index 5 must stay the return value parameter, because the check below reads
                // param[5].
                IInfraParameterData[] param =
                {
                    InfraFactoryDataAccess.Instance.CreateIInfraParameterData("UpdateVirtualLsmIDAfterDirectory", "@DirectoryID", _DirectoryID, ParameterDirection.Input, SqlDbType.Int, 0),
                    InfraFactoryDataAccess.Instance.CreateIInfraParameterData("UpdateVirtualLsmIDAfterDirectory", "@ModeHiRes", (byte)CIPRC.Mode.HiRes, ParameterDirection.Input, SqlDbType.TinyInt, 0),
                    InfraFactoryDataAccess.Instance.CreateIInfraParameterData("UpdateVirtualLsmIDAfterDirectory", "@AssetItemTypeXT", (byte)CIPRC.AssetItemType.AssetItemTypeXT, ParameterDirection.Input, SqlDbType.TinyInt, 0),
                    InfraFactoryDataAccess.Instance.CreateIInfraParameterData("UpdateVirtualLsmIDAfterDirectory", "@Online", (byte)CIPRC.OnlineStatus.OnLine, ParameterDirection.Input, SqlDbType.TinyInt, 0),
                    InfraFactoryDataAccess.Instance.CreateIInfraParameterData("UpdateVirtualLsmIDAfterDirectory", "@SQLStatusValid", (byte)CIPRC.SQLStatus.CIPSQLST_VALID, ParameterDirection.Input, SqlDbType.TinyInt, 0),
                    InfraFactoryDataAccess.Instance.CreateIInfraParameterData("UpdateVirtualLsmIDAfterDirectory", "@return_value", ParameterDirection.ReturnValue, SqlDbType.Int, 0),
                };

                if (remoteDB.ExecuteProcedure("[TorbetorSp_UpdateVirtualLsmIDAfterDirectoryIsDeleted]", param) != ReturnCode.OK)
                {
                    ret = false;
                }
                else if (   param[5].Value != DBNull.Value
                         && param[5].Value != null
                         && param[5].Value is int
                         && (int)param[5].Value == 0)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = false;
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
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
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
        /// Gets the asset item IDs for a given asset ID
        /// </summary>
        /// <param name="_AssetID">The Asset ID for which to get the asset item IDs</param>
        /// <param name="_AssetItemIDs">Receives a list of asset item IDs, only valid if the function returns true</param>
        /// <returns>true = success, false = failed</returns>
        public bool sGetAssetItemIDs(int _AssetID, out List<int> _AssetItemIDs)
        {
            bool ret = false;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader reader = null;
            // An item qualifies if it is online, or if it is of type 2 with a Status below 128,
            // whether or not it is online.
            string sqlQuery = "SELECT ID FROM AssetItem WHERE AssetID=@1 AND (AssetItem.Online = " + ((byte)CIPRC.OnlineStatus.OnLine) + " OR (AssetItem.Type = 2 AND AssetItem.Status < 128))";
            // Stays null unless the select succeeds and returns a reader, so null tells a failure
            // apart from an asset with no items, which gives an empty list.
            _AssetItemIDs = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("sGetAssetItemIDs", m_LogType);
                if (remoteDB.Select(ref reader, sqlQuery, new object[] { _AssetID }) == ReturnCode.OK)
                {
                    if (reader != null)
                    {
                        _AssetItemIDs = new List<int>();

                        while (reader.Read())
                        {
                            _AssetItemIDs.Add(reader.GetInt32(0));
                        }

                        // The reader is closed and cleared here so the finally block does not
                        // close it a second time.
                        reader.Close();
                        reader = null;

                        ret = true;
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
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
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
        /// Gets the virtual LSM ID for a given asset ID
        /// </summary>
        /// <param name="_AssetID">The Asset ID for which to get the virtual LSM ID</param>
        /// <param name="_VirtualDisplayLsmKey">DisplayLsmKey of the asset</param>
        /// <param name="_VirtualLsmID">VirtualLsmID part of the DisplayLsmKey</param>
        /// <param name="_VirtualCamera">VirtualCamera part of the DisplayLsmKey</param>
        /// <param name="_VirtualLsmSerialNum">VirtualLsmSerialNum part of the DisplayLsmKey</param>
        /// <returns>true on success, false on failure</returns>
        public bool sGetVirtualLsmID(int _AssetID, out string _VirtualDisplayLsmKey, out short _VirtualLsmID, out char _VirtualCamera, out uint _VirtualLsmSerialNum)
        {
            bool ret;

            // The out values get their defaults before the try so that they are set even when an
            // exception is caught and false is returned.
            _VirtualLsmID = 0;
            _VirtualCamera = ' ';
            _VirtualLsmSerialNum = 0;
            _VirtualDisplayLsmKey = string.Empty;

            try
            {
                string sqlQuery = "SELECT VirtualLsmSerialNum, VirtualLsmID, VirtualCamera, VirtualDisplayLsmKey FROM Asset WHERE ID=@1";
                // The asset PK is the only query parameter and is bound to @1.
                ret = sInternalGetVirtualLsmID(sqlQuery, out _VirtualDisplayLsmKey, out _VirtualLsmID, out _VirtualCamera, out _VirtualLsmSerialNum, _AssetID);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Gets the virtual LSM ID for a given asset item ID
        /// </summary>
        /// <param name="_AssetItemID">The asset item ID for which to get the virtual LSM ID</param>
        /// <param name="_VirtualDisplayLsmKey">DisplayLsmKey of the asset</param>
        /// <param name="_VirtualLsmID">VirtualLsmID part of the DisplayLsmKey</param>
        /// <param name="_VirtualCamera">VirtualCamera part of the DisplayLsmKey</param>
        /// <param name="_VirtualLsmSerialNum">VirtualLsmSerialNum part of the DisplayLsmKey</param>
        /// <returns>true on success, false on failure</returns>
        public bool sGetVirtualLsmIDFromAssetItemID(int _AssetItemID, out string _VirtualDisplayLsmKey, out short _VirtualLsmID, out char _VirtualCamera, out uint _VirtualLsmSerialNum)
        {
            bool ret;

            _VirtualLsmID = 0;
            _VirtualCamera = ' ';
            _VirtualLsmSerialNum = 0;
            _VirtualDisplayLsmKey = string.Empty;

            try
            {
                string sqlQuery = "SELECT VirtualLsmSerialNum, VirtualLsmID, VirtualCamera, VirtualDisplayLsmKey FROM Asset INNER JOIN AssetItem ON Asset.ID=AssetItem.AssetID WHERE AssetItem.ID=@1";
                // The asset item ID is bound to @1. The join returns the virtual key of the asset
                // that owns the item.
                ret = sInternalGetVirtualLsmID(sqlQuery, out _VirtualDisplayLsmKey, out _VirtualLsmID, out _VirtualCamera, out _VirtualLsmSerialNum, _AssetItemID);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Gets the virtual LSM ID for a given real LSM ID
        /// </summary>
        /// <param name="_IDLsmEx">A real LSM ID for which to get the virtual LSM ID</param>
        /// <param name="_VirtualDisplayLsmKey">DisplayLsmKey of the asset</param>
        /// <param name="_VirtualLsmID">VirtualLsmID part of the DisplayLsmKey</param>
        /// <param name="_VirtualCamera">VirtualCamera part of the DisplayLsmKey</param>
        /// <param name="_VirtualLsmSerialNum">VirtualLsmSerialNum part of the DisplayLsmKey</param>
        /// <returns>true on success, false on failure</returns>
        public bool sGetVirtualLsmIDFromLsmID(IDAIDLSMEx _IDLsmEx, out string _VirtualDisplayLsmKey, out short _VirtualLsmID, out char _VirtualCamera, out uint _VirtualLsmSerialNum)
        {
            bool ret;

            _VirtualLsmID = 0;
            _VirtualCamera = ' ';
            _VirtualLsmSerialNum = 0;
            _VirtualDisplayLsmKey = string.Empty;

            try
            {
                string sqlQuery = "SELECT VirtualLsmSerialNum, VirtualLsmID, VirtualCamera, VirtualDisplayLsmKey FROM Asset INNER JOIN AssetItem ON Asset.ID=AssetItem.AssetID WHERE AssetItem.LsmID=@1 AND AssetItem.Camera=@2 AND AssetItem.LsmSerialNum=@3 ";
                // The values bind in order to @1 (LSM ID), @2 (camera, as a one-character string)
                // and @3 (serial number, widened to Int64).
                ret = sInternalGetVirtualLsmID(sqlQuery, out _VirtualDisplayLsmKey, out _VirtualLsmID, out _VirtualCamera, out _VirtualLsmSerialNum,
                                               _IDLsmEx.LsmID.Value, _IDLsmEx.Camera.Value.ToString(), Convert.ToInt64(_IDLsmEx.LsmSerialNum.Value));
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Gets the asset id that corresponds to a train from a list of asset id that are non train
        /// </summary>
        /// <param name="_assetIDs">List of the asset id for which to get train asset id</param>
        /// <param name="_AIsTrain">true for tr false for non tr</param>
        public ReturnCodeGeneric<List<int>> GetAssetIDTrainFromIDs(List<int> _assetIDs, bool _AIsTrain)
        {
            IInfraRemoteDb remoteDB = null;
            SqlDataReader reader = null;
            ReturnCodeGeneric<List<int>> ret = new ReturnCodeGeneric<List<int>>(null);

            try
            {
                // An empty list returns NOT_OK with a null value and sends no query, because an
                // empty IN () list is not valid SQL. A null list throws and is caught below as
                // NOT_OK.
                if (_assetIDs.Count > 0)
                {
                    // The result starts as a copy of the input, so the caller's list is never
                    // modified. Matches are removed from the copy.
                    ret.ReturnValue = new List<int>();
                    ret.ReturnValue.AddRange(_assetIDs);

                    remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetIDTrainFromIDs", m_LogType);
                    if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                    {
                        // DISTINCT gives one row per asset, even when several of its items match
                        // the flag.
                        string sqlquery = "SELECT DISTINCT Asset.ID FROM Asset,AssetItem WHERE Asset.ID = AssetItem.AssetID AND AssetItem.IsTrain = @1 and Asset.ID IN (" + String.Join(",", _assetIDs) + ")";

                        // The filter is the opposite of _AIsTrain. Assets that have any item with
                        // the opposite flag are removed, so the result keeps assets whose items
                        // all match the flag, plus assets with no items. For example, with input
                        // {4, 7, 9}, _AIsTrain true, and only asset 7 having an item with IsTrain
                        // false, the result is {4, 9}.
                        ret.ReturnCode = remoteDB.Select(ref reader, sqlquery, new object[] { !_AIsTrain });

                        if (ret.ReturnCode == ReturnCode.OK)
                        {
                            while (reader.Read())
                            {
                                if (!reader.IsDBNull(0))
                                {
                                    // List.Remove takes out only the first occurrence. If an ID
                                    // appears twice in the input, one copy stays in the result.
                                    ret.ReturnValue.Remove(reader.GetInt32(0));
                                }
                            }
                        }
                    }
                    else
                    {
                        // The value holds the full input copy here, but the return code marks it
                        // as unusable.
                        ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                else
                {
                    ret.ReturnCode = ReturnCode.NOT_OK;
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
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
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
        /// Gets the virtual LSM ID for a given select request on asset or assetitem joined table
        /// </summary>
        /// <param name="SqlQuery">The sql query select</param>
        /// <param name="_VirtualDisplayLsmKey">DisplayLsmKey of the asset</param>
        /// <param name="_VirtualLsmID">VirtualLsmID part of the DisplayLsmKey</param>
        /// <param name="_VirtualCamera">VirtualCamera part of the DisplayLsmKey</param>
        /// <param name="_VirtualLsmSerialNum">VirtualLsmSerialNum part of the DisplayLsmKey</param>
        /// <param name="_Parameters">Values of the query parameters @1, @2, ...</param>
        /// <returns>true if the query succeeded, otherwise false</returns>

        private bool sInternalGetVirtualLsmID(string SqlQuery, out string _VirtualDisplayLsmKey, out short _VirtualLsmID, out char _VirtualCamera, out uint _VirtualLsmSerialNum, params object[] _Parameters)
        {
            // The out values are reset again here because this method is also the one that assigns
            // them for its three callers.
            bool ret = false;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader reader = null;
            _VirtualLsmID = 0;
            _VirtualCamera = ' ';
            _VirtualLsmSerialNum = 0;
            _VirtualDisplayLsmKey = string.Empty;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("sGetVirtualLsmID", m_LogType);
                // A null parameter array is replaced with an empty one, so a query with no
                // parameters can be passed.
                if (remoteDB.Select(ref reader, SqlQuery, _Parameters ?? new object[] { }) == ReturnCode.OK)
                {
                    if (reader != null)
                    {
                        // Only the first row is read. When there is no row, the result is still
                        // true with the default values (0, a space, 0 and an empty string), so
                        // success does not mean the asset was found.
                        if (reader.Read())
                        {
                            // The column is read as a SQL int and cast to uint. Each NULL column
                            // keeps its default.
                            if (!reader.IsDBNull(0))
                                _VirtualLsmSerialNum = (uint)reader.GetInt32(0);
                            if (!reader.IsDBNull(1))
                                _VirtualLsmID = reader.GetInt16(1);
                            // Convert.ToChar(string) accepts only a one-character string. Any
                            // other length throws, which is caught below and returns false.
                            if (!reader.IsDBNull(2))
                                _VirtualCamera = Convert.ToChar(reader.GetString(2));
                            if (!reader.IsDBNull(3))
                                _VirtualDisplayLsmKey = reader.GetString(3);
                        }

                        ret = true;

                        reader.Close();
                        reader = null;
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
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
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
        /// Examine all Asset Item that belong to the asset if there is a valid HiRes Clip Asset
        /// </summary>
        /// <param name="_AssetID"> PK of the Asset</param>
        /// <returns>True if at least one Hi-Res is found, false if none found</returns>
        public bool DoesMyAssetContainsValidHiResClip(int _AssetID)
        {
            bool ret = false;
            try
            {
                // The fields set on this object form the filter: this asset, XT type, hi-res mode
                // and online. Only items matching all four count.
                IDAAssetItem select = FactoryPrivate.Instance.CreateAssetItem();
                select.AssetID.Value = _AssetID;
                select.Type.Value = (CIPRC.AssetItemType)(byte)CIPRC.AssetItemType.AssetItemTypeXT;
                select.Mode.Value = (CIPRC.Mode)(byte)CIPRC.Mode.HiRes;
                select.Online.Value = (CIPRC.OnlineStatus)(byte)CIPRC.OnlineStatus.OnLine;

                // A null list, which is the value left when the select fails, is treated the same
                // as no matching item.
                List<IDAAssetItem> assetItems = select.SelectFromDB(false).ReturnValue;
                if (assetItems != null)
                {
                    ret = assetItems.Count > 0;
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Examine all Asset Item that belong to the asset if there is a valid LoRes Clip Asset
        /// </summary>
        /// <param name="_AssetID"> PK of the Asset</param>
        /// <returns>True if at least one Lo-Res is found, false if none found</returns>
        public bool DoesMyAssetContainsValidLoResClip(int _AssetID)
        {
            bool ret = false;
            try
            {
                IDAAssetItem select = FactoryPrivate.Instance.CreateAssetItem();
                select.AssetID.Value = _AssetID;
                select.Type.Value = (CIPRC.AssetItemType)(byte)CIPRC.AssetItemType.AssetItemTypeXT;
                // This is the same filter as the hi-res check except for the mode, which here is
                // lo-res.
                select.Mode.Value = (CIPRC.Mode)(byte)CIPRC.Mode.LoRes;
                select.Online.Value = (CIPRC.OnlineStatus)(byte)CIPRC.OnlineStatus.OnLine;

                List<IDAAssetItem> assetItems = select.SelectFromDB(false).ReturnValue;
                if (assetItems != null)
                {
                    ret = assetItems.Count > 0;
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Gets a list of asset IDs from a list of asset item IDs
        /// </summary>
        /// <param name="_assetItemIDs">List of asset item IDs</param>
        /// <param name="_assetIDs">Returns a list of asset IDs if success, otherwise undefined</param>
        /// <returns>true on success, false on failure</returns>
        public bool GetAssetIDs(List<int> _assetItemIDs, out List<int> _assetIDs)
        {
            bool ret = false;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader reader = null;
            _assetIDs = null;

            try
            {
                // A null or empty list returns false with _assetIDs null and sends no query,
                // because an empty IN () list is not valid SQL.
                if (_assetItemIDs != null && _assetItemIDs.Count > 0)
                {
                    // DISTINCT means several items of the same asset give one asset ID. The output
                    // can therefore be shorter than the input, and its order is not tied to the
                    // input order.
                    string sqlQuery = "SELECT DISTINCT AssetID FROM AssetItem WHERE ID IN (" + String.Join(",", _assetItemIDs) + ")";

                    remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetIDs", m_LogType);
                    // The IDs are written into the SQL text, so the parameter array is empty.
                    if (remoteDB.Select(ref reader, sqlQuery, new object[] { }) == ReturnCode.OK)
                    {
                        if (reader != null)
                        {
                            _assetIDs = new List<int>();

                            while (reader.Read())
                            {
                                _assetIDs.Add(reader.GetInt32(0));
                            }

                            reader.Close();
                            reader = null;

                            // Reaching this point means success even when no row matched, in which
                            // case the list is empty.
                            ret = true;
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
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return ret;
        }
    }
}
