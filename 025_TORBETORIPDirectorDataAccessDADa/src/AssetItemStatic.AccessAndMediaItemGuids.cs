/*
 * Reads and writes rows in the AssetItemAccess, AssetItem and Asset tables for the AssetItem data
 * object. Every method follows the same path: it gets a fresh remote-database component from the
 * shared factory, runs its SQL only when that component reports CONNECTED, and turns the outcome
 * into a ReturnCode or ReturnCodeGeneric result. Exceptions are logged under the class-wide
 * m_LogType and end as a failure code instead of propagating. A finally block closes any open data
 * reader and then hands the component back to the factory's Destroy, so no connection is kept
 * between calls. The methods that take an ID list reject an empty list before connecting, and fill
 * their result list only when the select reports OK.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class AssetItemStatic : IDAAssetItemStatic
    {
        #region Other Members

        /// <summary>
        /// Inserts information about which operator 
        /// modified the rights of access to a an assetItem.
        /// <param name="_assetItemID">ID of the assetItem</param>
        /// <param name="_userID">ID of the user</param>
        /// <param name="_isProprio">Boolean value stating if the user is the assetItem's owner</param>
        /// <returns></returns>
        /// </summary>
        public ReturnCodeGeneric<int> InsertAssetItemAccess(int _assetItemID, int _userID, bool _isProprio)
        {
            String m_SqlCommandText = string.Empty; //Requette sql
            IInfraRemoteDb m_InfraRemoteDB = null; //Connexion a la bdd
            // The result starts as NOT_OK with a row count of 0, so both the disconnected path and
            // the exception path return a count of 0.
            ReturnCodeGeneric<int> m_RCInsert = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0); // Code de retour de l'insert

            try
            {
                // A new component is created on every call and released in the finally block
                // below, so callers never hold or share a connection.
                m_InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertAssetItemAccess", m_LogType);

                // Any status other than CONNECTED returns NONE_DATABASE_CONNECTED with the result
                // still 0, and no insert is attempted.
                if (m_InfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // On construit l'insertion
                    m_SqlCommandText = "INSERT INTO AssetItemAccess(AssetItemID, UserID, IsProprio) VALUES (@1, @2, @3)";

                    //On execute l'insert et on récupère le nombre de ligne inserée
                    m_RCInsert = m_InfraRemoteDB.Insert(m_SqlCommandText, _assetItemID, _userID, _isProprio);
                }
                else
                {
                    m_RCInsert.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception m_Ex)
            {
                // An exception thrown by Insert leaves m_RCInsert unassigned, so the value
                // returned here is still the initial 0 alongside NOT_OK.
                m_RCInsert.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, m_Ex);
            }
            finally
            {
                // Cleanup has its own try block, so a failure in Destroy is only logged and can
                // neither replace the result nor escape the method.
                try
                {
                    // On detruit le composant IInfraRemoteDB
                    if (m_InfraRemoteDB != null)
                    {
                        // The component goes back to the same factory that created it; skipping
                        // this would leave the component allocated after the method returns.
                        InfraFactoryDataAccess.Instance.Destroy(m_InfraRemoteDB);
                        m_InfraRemoteDB = null;
                    }
                }
                catch (Exception m_Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, m_Ex);
                }
            }

            return m_RCInsert;
        }


        /// <summary>
        /// Get the number of access of the assetItem for IPS
        /// for assetItemId
        /// </summary> 
        /// <param name="_assetItemID">ID of the assetItem</param> 
        /// <param name="_publishedGroupID">ID of the authorized groupe for publication</param> 
        /// <returns></returns>
        public ReturnCodeGeneric<int> GetAssetItemAccessPublishedCount(int _assetItemID, int _publishedGroupID)
        {
            // Starts as NOT_OK with a count of 0, which is what the caller receives when the
            // database is not connected or the query throws.
            ReturnCodeGeneric<int> m_RCAssetItemAccessCount = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            string m_SqlCommandText = string.Empty;
            IInfraRemoteDb m_InfraRemoteDB = null;

            try
            {
                m_InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetCountCanCopyAssetsFromAssetItemIDList", m_LogType);

                if (m_InfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // count(0) counts every matching row, so the scalar is 0 when no row matches.
                    // The published-group ID is bound to @2 and compared with the UserID column.
                    m_SqlCommandText = "SELECT count(0) FROM AssetItemAccess WHERE AssetItemID = @1 AND UserID = @2";

                    // Scalar supplies both the code and the count. For example, a single
                    // AssetItemAccess row with AssetItemID 12 and UserID 5 would give a value of 1
                    // for the arguments (12, 5).
                    m_RCAssetItemAccessCount = m_InfraRemoteDB.Scalar<int>(m_SqlCommandText, _assetItemID, _publishedGroupID);
                }
                else
                {
                    m_RCAssetItemAccessCount.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception m_Ex)
            {
                m_RCAssetItemAccessCount.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, m_Ex);
            }
            finally
            {
                try
                {
                    if (m_InfraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_InfraRemoteDB);
                        m_InfraRemoteDB = null;
                    }

                }
                catch (Exception m_Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, m_Ex);
                }
            }

            return m_RCAssetItemAccessCount;
        }

        /// <summary>
        /// Modifies information (irt TOD & Time code) of an assetItem in DB in the case of a camera online recording.
        /// </summary>
        /// <param name="_infoRec">information</param>
        /// <param name="_LsmSerialNum">serial number of the recorder</param>
        /// <param name="_camera">camera</param>
        /// <returns></returns>
        public ReturnCode ModifyTrainBorneInDB(IDAInfoRecorder _infoRec, UInt32 _LsmSerialNum, Char _camera)
        {
            String m_SqlCommandText = string.Empty; //Requette sql
            IInfraRemoteDb m_InfraRemoteDB = null; //Connexion a la bdd
            // NOT_OK is returned unless Update runs. This covers a component that is not connected
            // (there is no else branch, so NONE_DATABASE_CONNECTED is never reported here) and any
            // exception.
            ReturnCode m_RC = ReturnCode.NOT_OK;
            System.Data.SqlClient.SqlDataReader m_SqlDataReader = null;

            try
            {
                m_InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ModifyTrainBorneInDB", m_LogType);

                if (m_InfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The first statement writes the in/out TOD values (@1, @2) and user values
                    // (@3, @4) into both the limit and TC columns of the AssetItem rows. The rows
                    // are matched on recorder serial, LsmID 0, camera, IRT type and ONLINE_ON. The
                    // DoNotUse columns receive @14 to @17, which are the same four values with the
                    // 0x4 and 0x8 bits cleared by & ~0xcUL; for example, 0x1F becomes 0x13.
                    m_SqlCommandText = "UPDATE AssetItem SET "
                                + "AssetItemTodLimitIn=@1, AssetItemTodTCIn=@1, AssetItemTodTCOut=@2, AssetItemTodLimitOut=@2, "
                                + " AssetItemUserLimitIn=@3, AssetItemUserTCIn=@3, AssetItemUserTCOut=@4, AssetItemUserLimitOut=@4, "
                                + "  DoNotUseAssetItemTodTCInWithoutTypeForOptimization = @14, "
                                + " DoNotUseAssetItemTodTCOutWithoutTypeForOptimization = @15, "
                                + " DoNotUseAssetItemTodLimitInWithoutTypeForOptimization = @14, "
                                + " DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization = @15, "
                                + " DoNotUseAssetItemUserTCInWithoutTypeForOptimization = @16, "
                                + " DoNotUseAssetItemUserTCOutWithoutTypeForOptimization = @17, "
                                + " DoNotUseAssetItemUserLimitInWithoutTypeForOptimization = @16, "
                                + " DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization = @17 "
                                + "WHERE LsmSerialNum=@5 AND LsmID=@6 AND Camera=@9 AND Type=@7 AND Online=@8;";
                    // A second statement is appended after the semicolon so that both updates run
                    // in one Update call. It updates each Asset whose ID is the AssetID of an
                    // AssetItem matching the same filters, with the extra condition Mode equal to
                    // INPUT_MODE.
                    m_SqlCommandText += "UPDATE Asset SET "
                                + "LimitIn=@12, TCIn=@1, TCOut=@2, LimitOut=@13, "
                                + " TodTCLimitIn=@1, TodTCIn=@1, TodTCOut=@2, TodTCLimitOut=@2, "
                                + "LimitDuration=@10, TCDuration=@10 "
                                + " WHERE ID IN (SELECT AssetID FROM AssetItem WHERE LsmSerialNum=@5 AND LsmID=@6 AND Type=@7 AND Online=@8 AND Mode=@11 AND Camera=@9)";
                    // The recorder's primary TC source, looked up with serial, 0 and camera,
                    // selects which values become Asset.LimitIn and LimitOut (@12, @13). A source
                    // other than IRT uses the TOD in/out values, and IRT uses the user in/out
                    // values; the two calls differ only in those two arguments. In both calls, @10
                    // is Tc.TOD minus BorneInTOD cast to int, and it is written to both duration
                    // columns.
                    if (GetPrimaryType(_LsmSerialNum, 0, _camera).ReturnValue.PrimaryTypeTCSource != CIPRemoteConstants.TC_PRIMARY.IRT)
                        m_RC = m_InfraRemoteDB.Update(m_SqlCommandText, _infoRec.BorneInTOD.Value.ToDB(), _infoRec.Tc.Value.TOD.ToDB(), _infoRec.BorneInUSR.Value.ToDB(), _infoRec.Tc.Value.USR.ToDB(), (int)_LsmSerialNum, 0, (Byte)CIPRemoteConstants.AssetItemType.IRT, (Byte)CIPRemoteConstants.AssetItemOnline.ONLINE_ON, _camera.ToString(), (int)(_infoRec.Tc.Value.TOD - _infoRec.BorneInTOD.Value), (Byte)CIPRemoteConstants.AssetItemMode.INPUT_MODE, _infoRec.BorneInTOD.Value.ToDB(), _infoRec.Tc.Value.TOD.ToDB(), _infoRec.BorneInTOD.Value.ToDB() & ~0xcUL, _infoRec.Tc.Value.TOD.ToDB() & ~0xcUL, _infoRec.BorneInUSR.Value.ToDB() & ~0xcUL, _infoRec.Tc.Value.USR.ToDB() & ~0xcUL);
                    else
                        m_RC = m_InfraRemoteDB.Update(m_SqlCommandText, _infoRec.BorneInTOD.Value.ToDB(), _infoRec.Tc.Value.TOD.ToDB(), _infoRec.BorneInUSR.Value.ToDB(), _infoRec.Tc.Value.USR.ToDB(), (int)_LsmSerialNum, 0, (Byte)CIPRemoteConstants.AssetItemType.IRT, (Byte)CIPRemoteConstants.AssetItemOnline.ONLINE_ON, _camera.ToString(), (int)(_infoRec.Tc.Value.TOD - _infoRec.BorneInTOD.Value), (Byte)CIPRemoteConstants.AssetItemMode.INPUT_MODE, _infoRec.BorneInUSR.Value.ToDB(), _infoRec.Tc.Value.USR.ToDB(), _infoRec.BorneInTOD.Value.ToDB() & ~0xcUL, _infoRec.Tc.Value.TOD.ToDB() & ~0xcUL, _infoRec.BorneInUSR.Value.ToDB() & ~0xcUL, _infoRec.Tc.Value.USR.ToDB() & ~0xcUL);
                    if (m_SqlDataReader != null)
                    {
                        m_SqlDataReader.Close();
                        m_SqlDataReader = null;
                    }
                }
            }
            catch (Exception m_Ex)
            {
                // m_RC is not changed here. It keeps the NOT_OK it started with when
                // GetPrimaryType throws, when a null timecode's Value throws, or when Update
                // throws.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, m_Ex);
            }
            finally
            {
                try
                {
                    if (m_SqlDataReader != null)
                    {
                        m_SqlDataReader.Close();
                        m_SqlDataReader = null;
                    }

                    // On detruit le composant IInfraRemoteDB
                    if (m_InfraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_InfraRemoteDB);
                        m_InfraRemoteDB = null;
                    }
                }
                catch (Exception m_Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, m_Ex);
                }
            }

            // When the update ran, this is the code that Update reported for the combined
            // two-statement batch.
            return m_RC;
        }


        /// <summary>
        /// Tests if an assetItem with corresponding mediaItemID exists in the database.
        /// </summary>
        /// <param name="_mediaItem">corresponding assetItems mediaItemID.</param>
        /// <returns></returns>
        public ReturnCodeGeneric<Boolean> CheckIfExistAssetItem(int _mediaItem, CIPRemoteConstants.SQLStatus _status)
        {
            IInfraRemoteDb m_IInfraRemoteDB = null;
            // Starts as NOT_OK and false, so a disconnected database or an exception always
            // reports that no item exists.
            ReturnCodeGeneric<Boolean> m_RC = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                m_IInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIdFromRecorder", m_LogType);
                if (m_IInfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // EXISTS yields one row containing 1 when at least one AssetItem has this
                    // MediaItemID and status, and no row otherwise. The status enum is bound as a
                    // Byte.
                    String m_SqlCommand = "SELECT 1 WHERE EXISTS (SELECT 1 FROM AssetItem WHERE MediaItemID=@1 AND Status=@2)";
                    ReturnCodeGeneric<int> m_RCGInt = m_IInfraRemoteDB.Scalar<int>(m_SqlCommand, _mediaItem, (Byte)_status);
                    // The query's own code is taken from the scalar result, so a failed query is
                    // reported as that failure rather than as NOT_OK.
                    m_RC.ReturnCode = (ReturnCode)m_RCGInt;
                    // Only a scalar of exactly 1 gives true. A match returns 1, which becomes
                    // true; any other value Scalar reports when no row comes back becomes false.
                    m_RC.ReturnValue = m_RCGInt.ReturnValue == 1;
                }
                else
                {
                    m_RC.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                m_RC.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (m_IInfraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_IInfraRemoteDB);
                        m_IInfraRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return m_RC;
        }
        
        /// <summary>
        /// Get all IDGuid from asset list.
        /// </summary>
        /// <param name="_assetIDs">all Ids.</param>
        /// <param name="_type">Item type.</param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAIDGuid>> GetMediaItemIDAssetItemGuidFromAsset(List<int> _assetIDs, CIPRemoteConstants.AssetItemType _type)
        {
            IInfraRemoteDb m_InfraRemoteDB = null;
            System.Data.SqlClient.SqlDataReader m_SqlDataReader = null;
            // ReturnValue stays null unless the select succeeds, so callers must check the code
            // before using the list.
            ReturnCodeGeneric<List<IDAIDGuid>> m_RC = new ReturnCodeGeneric<List<IDAIDGuid>>(ReturnCode.NOT_OK, null);

            try
            {
                // An empty list returns NOT_OK without opening a connection, because an empty IN
                // () list is not valid SQL. A null list throws at Count and ends in the catch as
                // NOT_OK.
                if (_assetIDs.Count > 0)
                {
                    m_InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMediaItemIDAssetItemGuidFromAsset", m_LogType);
                    if (m_InfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                    {
                        // The integer IDs are joined into the IN list text. For example, [3, 7, 9]
                        // gives "Asset.ID IN (3,7,9)", while the type is bound as @1. Each asset
                        // yields one row per AssetItem of that type, so an asset may appear
                        // several times or not at all.
                        String m_SqlCommand = "SELECT AssetItem.MediaItemID, assetItem.Guid FROM Asset "
                            + "INNER JOIN AssetItem ON Asset.ID = AssetItem.AssetID "
                            + "WHERE Asset.ID IN (" + string.Join(",", _assetIDs) + ") AND AssetItem.Type=@1";
                                            
                        m_RC.ReturnCode = m_InfraRemoteDB.Select(out m_SqlDataReader, m_SqlCommand, _type);
                        // The comparison checks the result's code against OK. On any other code,
                        // ReturnValue remains null and the reader is only closed in the finally
                        // block.
                        if (m_RC == ReturnCode.OK)
                        {
                            m_RC.ReturnValue = new List<IDAIDGuid>();
                            // Both columns are read without DBNull checks, so a NULL MediaItemID
                            // or Guid throws. The catch then sets NOT_OK while ReturnValue keeps
                            // the rows read so far.
                            while (m_SqlDataReader.Read())
                            {
                                m_RC.ReturnValue.Add(FactoryPrivate.Instance.CreateIDGuid(m_SqlDataReader.GetInt32(0), m_SqlDataReader.GetGuid(1)));
                            }
                        }
                    }
                    else
                    {
                        m_RC.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                else
                {
                    m_RC.ReturnCode = ReturnCode.NOT_OK;
                }
            }
            catch (Exception ex)
            {
                m_RC.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // The reader came from this component's Select, so it is closed before the
                    // component that produced it is handed back to the factory.
                    if (m_SqlDataReader != null)
                    {
                        m_SqlDataReader.Close();
                        m_SqlDataReader = null;
                    }

                    if (m_InfraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_InfraRemoteDB);
                        m_InfraRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return m_RC;
        }

        /// <summary>
        /// Get all IDGuid from assetItem list.
        /// </summary>
        /// <param name="_assetItemIDs">all Ids.</param>
        /// <param name="_type">Item type.</param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAIDGuid>> GetMediaItemIDAssetItemGuidFromAssetItem(List<int> _assetItemIDs, CIPRemoteConstants.AssetItemType _type)
        {
            IInfraRemoteDb m_InfraRemoteDB = null;
            System.Data.SqlClient.SqlDataReader m_SqlDataReader = null;

            ReturnCodeGeneric<List<IDAIDGuid>> m_RC = new ReturnCodeGeneric<List<IDAIDGuid>>(ReturnCode.NOT_OK, null);

            try
            {
                // Same guard as the asset-based variant: an empty list returns NOT_OK with a null
                // list and never connects.
                if (_assetItemIDs.Count > 0)
                {
                    m_InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMediaItemIDAssetItemGuidFromAssetItem", m_LogType);
                    if (m_InfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                    {
                        // Filters AssetItem rows directly by their own IDs instead of joining
                        // through Asset. For example, [4, 5] becomes "ID IN (4,5)", and only rows
                        // of the requested type are returned.
                        String m_SqlCommand = "SELECT MediaItemID, Guid FROM AssetItem "
                            + "WHERE ID IN (" + string.Join(",", _assetItemIDs) + ") AND Type=@1";

                        m_RC.ReturnCode = m_InfraRemoteDB.Select(out m_SqlDataReader, m_SqlCommand, _type);
                        if (m_RC == ReturnCode.OK)
                        {
                            m_RC.ReturnValue = new List<IDAIDGuid>();
                            // Rows are copied in reader order. An ID that is missing or has a
                            // different type simply produces no entry, so the list can be shorter
                            // than the input.
                            while (m_SqlDataReader.Read())
                            {
                                m_RC.ReturnValue.Add(FactoryPrivate.Instance.CreateIDGuid(m_SqlDataReader.GetInt32(0), m_SqlDataReader.GetGuid(1)));
                            }
                        }
                    }
                    else
                    {
                        m_RC.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                else
                {
                    m_RC.ReturnCode = ReturnCode.NOT_OK;
                }
            }
            catch (Exception ex)
            {
                m_RC.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (m_SqlDataReader != null)
                    {
                        m_SqlDataReader.Close();
                        m_SqlDataReader = null;
                    }

                    if (m_InfraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_InfraRemoteDB);
                        m_InfraRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return m_RC;
        }

        /// <summary>
        /// Lists the manual-operation, online AssetItems of one media item. For each one it returns
        /// the item and parent asset Guids, VarID, ClipLouthID and master flag, leaving any NULL
        /// column at the default of the factory-made object.
        /// </summary>
        public ReturnCodeGeneric<List<IDAGetMediaItemOperationInXMLInfo>> GetMediaItemOperationInXMLInfo(int _mediaItemID)
        {
            IInfraRemoteDb m_InfraRemoteDB = null;
            System.Data.SqlClient.SqlDataReader m_SqlDataReader = null;
            ReturnCodeGeneric<List<IDAGetMediaItemOperationInXMLInfo>> m_RC = new ReturnCodeGeneric<List<IDAGetMediaItemOperationInXMLInfo>>(ReturnCode.NOT_OK, null);

            try
            {
                m_InfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMediaItemOperationInXMLInfo", m_LogType);

                if (m_InfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The item type and online state are fixed to OPERATION_MANUAL and ONLINE_ON,
                    // so the only input the caller controls is the media item ID.
                    String m_SqlCommand = "SELECT AssetItem.Guid, Asset.Guid, assetItem.VarID, assetItem.ClipLouthID, assetItem.IsMaster FROM AssetItem "
                        + "INNER JOIN Asset ON AssetItem.AssetID=Asset.ID "
                        + "WHERE AssetItem.MediaItemID=@1 AND AssetItem.Type=@2 AND AssetItem.Online=@3";

                    m_RC.ReturnCode = m_InfraRemoteDB.Select(out m_SqlDataReader, m_SqlCommand, _mediaItemID, (Byte)CIPRemoteConstants.AssetItemType.OPERATION_MANUAL, (Byte)CIPRemoteConstants.AssetItemOnline.ONLINE_ON);
                    // When the select succeeds but matches nothing, the caller receives OK with an
                    // empty list rather than null.
                    if (m_RC == ReturnCode.OK)
                    {
                        m_RC.ReturnValue = new List<IDAGetMediaItemOperationInXMLInfo>();

                        while (m_SqlDataReader.Read())
                        {
                            IDAGetMediaItemOperationInXMLInfo m_tmpInfo = FactoryPrivate.Instance.CreateGetMediaItemOperationInXMLInfo();
                            if (!m_SqlDataReader.IsDBNull(0))
                                m_tmpInfo.AssetItemGuid = m_SqlDataReader.GetGuid(0); // AUUID

                            if (!m_SqlDataReader.IsDBNull(1))
                                m_tmpInfo.AssetGuid = m_SqlDataReader.GetGuid(1); // UUMID

                            if (!m_SqlDataReader.IsDBNull(2))
                                m_tmpInfo.VarID = m_SqlDataReader.GetString(2);

                            // The ClipLouthID column is stored in the UmID property.
                            if (!m_SqlDataReader.IsDBNull(3))
                                m_tmpInfo.UmID = m_SqlDataReader.GetString(3);

                            if (!m_SqlDataReader.IsDBNull(4))
                            {
                                // The stored byte is checked before the cast. NORMAL_ITEM is set
                                // first and is replaced only when the byte is a defined
                                // AssetItemMaster value, so an undefined byte falls back to
                                // NORMAL_ITEM.
                                Byte tmp = m_SqlDataReader.GetByte(4);

                                m_tmpInfo.IsMaster = CIPRemoteConstants.AssetItemMaster.NORMAL_ITEM;
                                if (Enum.IsDefined(typeof(CIPRemoteConstants.AssetItemMaster), tmp))
                                    m_tmpInfo.IsMaster = (CIPRemoteConstants.AssetItemMaster)tmp;
                            }

                            m_RC.ReturnValue.Add(m_tmpInfo);
                        }
                    }
                }
                else
                {
                    m_RC.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception m_Ex)
            {
                m_RC.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, m_Ex);
            }
            finally
            {
                try
                {
                    if (m_SqlDataReader != null)
                    {
                        m_SqlDataReader.Close();
                        m_SqlDataReader = null;
                    }

                    // On detruit le composant IInfraRemoteDB
                    if (m_InfraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_InfraRemoteDB);
                        m_InfraRemoteDB = null;
                    }
                }
                catch (Exception m_Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, m_Ex);
                }
            }

            return m_RC;
        }

        /// <summary>
        /// Maps a list of asset IDs to every AssetItem under those assets, returning each item's ID
        /// and Guid with the owning AssetID. Unlike the Guid lookups above, it applies no type or
        /// online filter.
        /// </summary>
        public ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetID>> GetIDAAssetItemIDGuidAssetIDFromAssetIDs(List<int> _assetIDs)
        {
            string m_SqlCommandText = string.Empty;
            IInfraRemoteDb m_IInfraRemoteDB = null;
            ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetID>> m_RC = new ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetID>>(ReturnCode.NOT_OK, null);
            System.Data.SqlClient.SqlDataReader m_SqlDataReader = null;

            try
            {
                // This method also accepts a null list, returning NOT_OK without an exception or a
                // connection.
                if (_assetIDs != null && _assetIDs.Count > 0)
                {
                    m_IInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDAAssetItemIDGuidAssetIDGuidFromAssetIDs", m_LogType);
                    if (m_IInfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                    {
                        // With no type filter, every AssetItem of each listed asset is returned.
                        // An asset with no items contributes nothing to the result.
                        m_SqlCommandText = "SELECT AssetItem.AssetID, AssetItem.ID, AssetItem.Guid FROM AssetItem "
                                    + "WHERE AssetItem.AssetID IN (" + string.Join(",", _assetIDs) + ")";
                        // The query takes no bound parameters, because the only inputs are the
                        // integer IDs already joined into the IN list.
                        m_RC.ReturnCode = m_IInfraRemoteDB.Select(out m_SqlDataReader, m_SqlCommandText);
                        if (m_RC == ReturnCode.OK)
                        {
                            List<IDAAssetItemIDGuidAssetID> m_List = new List<IDAAssetItemIDGuidAssetID>();
                            while (m_SqlDataReader.Read())
                            {
                                IDAAssetItemIDGuidAssetID m_tmpData = FactoryPrivate.Instance.CreateIDAAssetItemIDGuidAssetID();

                                // The columns are read by position: index 0 is AssetID, 1 is the
                                // AssetItem ID and 2 is its Guid. Changing the order of the SELECT
                                // list would mix them up.
                                m_tmpData.AssetItemID = m_SqlDataReader.GetInt32(1); // AssetItemID
                                m_tmpData.AssetItemGuid = m_SqlDataReader.GetGuid(2); // AUUID
                                m_tmpData.AssetID = m_SqlDataReader.GetInt32(0); // AssetID

                                m_List.Add(m_tmpData);

                            }
                            // The list is published only after every row is read. An exception
                            // during reading therefore leaves ReturnValue null instead of partly
                            // filled.
                            m_RC.ReturnValue = m_List;
                        }


                        // The reader is closed inside the try as soon as reading ends. The finally
                        // block then finds it null and skips a second close.
                        if (m_SqlDataReader != null)
                        {
                            m_SqlDataReader.Close();
                            m_SqlDataReader = null;
                        }
                    }
                    else
                    {
                        m_RC.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                else
                {
                    m_RC.ReturnCode = ReturnCode.NOT_OK;
                }
            }
            catch (Exception m_Ex)
            {
                m_RC.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, m_Ex);
            }
            finally
            {
                try
                {
                    if (m_SqlDataReader != null)
                    {
                        m_SqlDataReader.Close();
                        m_SqlDataReader = null;
                    }
                    // On detruit le composant IInfraRemoteDB

                    if (m_IInfraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_IInfraRemoteDB);
                        m_IInfraRemoteDB = null;
                    }
                }
                catch (Exception m_Ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, m_Ex);
                }
            }
            return m_RC;
        }

        #endregion
    }
}
