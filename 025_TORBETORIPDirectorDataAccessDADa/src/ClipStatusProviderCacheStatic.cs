/*
 * Reads clip status data and answers yes/no status questions about assets and asset items by
 * building SQL against the Asset and AssetItem tables. Every public method gets its own
 * IInfraRemoteDb from InfraFactoryDataAccess, runs its query only when the status is CONNECTED,
 * and destroys the connection in a finally block. GetClipStatusProviderCacheFromIDs builds its
 * select with GetRequestForAsset or GetRequestForAssetItem and maps each row through
 * LoadFromReader. For assets, it then calls LoadAssetItemIDFromAssetDico, which runs the
 * GetRequestForAssetItemID query to attach item IDs and types. The Is* methods each run one scalar
 * COUNT or value query and compare the number to the input. Exceptions are logged under m_LogType
 * and never rethrown, so callers learn about failures only through the ReturnCode.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    /// <summary>
    /// Holds no state besides the log category, so calls share nothing and need no particular
    /// order.
    /// </summary>
    class ClipStatusProviderCacheStatic : IDAClipStatusProviderCacheStatic {
        /// <summary>
        /// Category string passed to every Log.AddException call in the class, including the nested
        /// catches in the finally blocks.
        /// </summary>
        protected string m_LogType = "DADataObject";


        /// <summary>
        /// Gets the clip status entries for the given IDs, depending on the element type in parameter.
        /// </summary>
        public ReturnCodeGeneric<List<IDAClipStatusProviderCache>> GetClipStatusProviderCacheFromIDs(List<int> _IDs, DAFilter.DAElementType _ElementType) {
            string queryRequest = string.Empty;
            IInfraRemoteDb infraRemoteBase = null;
            SqlDataReader reader = null;
            Dictionary<int, IDAClipStatusProviderCache> resultDico = null;
            // ReturnValue starts null and is replaced only when the select produced a reader;
            // every early exit returns this object as it stands.
            ReturnCodeGeneric<List<IDAClipStatusProviderCache>> result = new ReturnCodeGeneric<List<IDAClipStatusProviderCache>>(null);

            try {
                // One connection per call; when the status is not CONNECTED nothing below runs and
                // the result comes back with a null ReturnValue.
                infraRemoteBase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipStatusProviderCacheFromIDs", m_LogType);

                if (infraRemoteBase.Status == InfraEnumStatus.CONNECTED) {
                    // The query text depends on the element type, and so do the columns the rows
                    // carry: only the ASSETITEM query selects AssetItemID and Online.
                    switch (_ElementType) {
                        case DAFilter.DAElementType.ASSET:
                            queryRequest = GetRequestForAsset(_IDs);
                            break;
                        case DAFilter.DAElementType.ASSETITEM:
                            queryRequest = GetRequestForAssetItem(_IDs);
                            break;
                    }

                    // Select returns a ReturnCode that is cast to bool; only a true result leads
                    // to reading rows.
                    if ((bool)infraRemoteBase.Select(ref reader, queryRequest)) {
                        if (reader != null) {
                            // Keying the dictionary by AssetID or AssetItemID removes duplicate
                            // rows, and the first row for a key wins. An asset with three offline
                            // items gives three joined rows in Mode order, and only the first is
                            // kept.
                            resultDico = new Dictionary<int, IDAClipStatusProviderCache>();
                            IDAClipStatusProviderCache clip = null;

                            while (reader.Read()) {
                                // A clip is created for every row, even one that the key check
                                // below later drops as a duplicate.
                                clip = DAFactory.Instance.CreateIDAClipStatusProviderCache("GetClipStatusProviderCacheFromIDs");
                                // Only columns present in the row are copied, and NULL columns
                                // leave the clip's property as the factory set it.
                                LoadFromReader(reader, clip);
                                clip.ElementType = _ElementType;
                                // Both lists must exist before LoadAssetItemIDFromAssetDico
                                // appends to them, or its Add calls would fail on the kept asset
                                // clips.
                                clip.AssetItemIDs = new List<int>();
                                clip.AssetItemTypes = new List<CIPRemoteConstants.AssetItemType>();

                                // An item clip lists only its own type. An asset clip's lists stay
                                // empty here and are filled by the second query.
                                if (_ElementType == DAFilter.DAElementType.ASSETITEM)
                                    clip.AssetItemTypes.Add(clip.AssetItemType);

                                switch (_ElementType) {
                                    case DAFilter.DAElementType.ASSET:
                                        // For ASSET the same AssetID repeats once per joined
                                        // offline item, so this check is what collapses them.
                                        if (!resultDico.ContainsKey(clip.AssetID))
                                            resultDico.Add(clip.AssetID, clip);
                                        break;
                                    case DAFilter.DAElementType.ASSETITEM:
                                        // For ASSETITEM each row carries a distinct AssetItem.ID
                                        // from the IN list, and the check keeps the first row if
                                        // one repeats.
                                        if (!resultDico.ContainsKey(clip.AssetItemID)) {
                                            resultDico.Add(clip.AssetItemID, clip);
                                        }
                                        break;
                                }
                            }
                        }

                        // This second query fills AssetItemIDs and AssetItemTypes for every asset
                        // kept. Its ReturnCode is the one reported to the caller.
                        if (_ElementType == DAFilter.DAElementType.ASSET)
                            result.ReturnCode = LoadAssetItemIDFromAssetDico(resultDico);
                    }

                    // A null dictionary means the select failed or returned no reader. The
                    // ReturnValue then stays null, and the ReturnCode is not set to OK.
                    if (resultDico != null) {
                        // Copies the kept clips into a list, one entry per distinct key.
                        result.ReturnValue = new List<IDAClipStatusProviderCache>();
                        foreach (KeyValuePair<int, IDAClipStatusProviderCache> pair in resultDico) {
                            result.ReturnValue.Add(pair.Value);
                        }
                    }

                    // For ASSETITEM, OK is set only when the select returned a reader. For ASSET,
                    // the code of the second query is kept. Exceptions skip this line, and the
                    // method then returns with the default ReturnCode.
                    if (resultDico != null && _ElementType != DAFilter.DAElementType.ASSET)
                        result.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception e) {
                // The exception is logged and swallowed, so the caller gets whatever ReturnValue
                // and ReturnCode were set before the failure.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally {
                // Nested try so that a failure while closing or destroying is logged without
                // escaping the method. The reader is closed before the connection that produced it
                // is destroyed.
                try {
                    if (reader != null) {
                        reader.Close();
                        reader = null;
                    }
                    if (infraRemoteBase != null) {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteBase);
                        infraRemoteBase = null;
                    }
                }
                catch (Exception e) {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            // Callers must check both parts: a non-null list can come with a non-OK code for ASSET
            // when the second query fails.
            return result;
        }


        public ReturnCodeGeneric<bool> IsFillAssetWithKey(int _AssetID) {
            // ReturnValue defaults to false, so every failure path reads as "no".
            ReturnCodeGeneric<bool> result = new ReturnCodeGeneric<bool>(false);
            string qry = string.Empty;
            IInfraRemoteDb infraRemoteBase = null;
            object res = null;

            try {
                infraRemoteBase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipStatusProviderCacheFromIDs", m_LogType);

                if (infraRemoteBase.Status == InfraEnumStatus.CONNECTED) {
                    // The inner select takes the FillAndKeyID of asset @1 when that asset's
                    // FillAndKeyType is @2 and it has a positive ID and a non-null Guid. The outer
                    // count then finds Asset rows in that group whose type is @3. For example,
                    // asset 10 with FillAndKeyID 4 of the ASSET type and asset 11 with
                    // FillAndKeyID 4 of the ASSETITEM type give a count of 1.
                    qry = "Select count(0) from Asset where FillAndKeyID in (Select Asset.FillAndKeyID from Asset where Asset.ID = @1 and Asset.FillAndKeyType = @2 AND Asset.FillAndKeyID IS NOT NULL AND Asset.FillAndKeyID > 0 AND Asset.FillAndKeyGuid IS NOT NULL) and Asset.FillAndKeyType = @3";
                    // The three values after the query fill @1, @2 and @3, with both enum values
                    // cast to byte to match the column.
                    ReturnCode scalarRet = infraRemoteBase.Scalar(ref res, qry, _AssetID, (byte)CIPRemoteConstants.FillAndKeyType.ASSET, (byte)CIPRemoteConstants.FillAndKeyType.ASSETITEM);

                    // The scalar must arrive as a boxed Int32 greater than zero. A null, DBNull or
                    // other type leaves the answer false without raising an error.
                    if (scalarRet == ReturnCode.OK && res != null && res != DBNull.Value && res is Int32 && (int)res > 0) {
                        result.ReturnValue = true;
                    }
                    // OK is reported whenever the query ran, even when the answer is false, which
                    // lets callers tell "no" apart from "could not ask".
                    if (scalarRet == ReturnCode.OK)
                        result.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception e) {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally {
                try {
                    if (res != null)
                        res = null;
                    if (infraRemoteBase != null) {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteBase);
                        infraRemoteBase = null;
                    }
                }
                catch (Exception e) {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return result;
        }

        /// <summary>
        /// Gets if the element is copy
        /// </summary>
        public ReturnCodeGeneric<bool> IsCopyAble(List<int> _Ids, DAFilter.DAElementType _ElementType) {
            // ReturnValue defaults to false. The OK code is set at the end of the try, so a false
            // with OK can mean no connection as well as "not copyable".
            ReturnCodeGeneric<bool> result = new ReturnCodeGeneric<bool>(false);
            StringBuilder query = null;
            object res = null;

            IInfraRemoteDb infraRemoteBase = null;
            SqlDataReader reader = null;

            try {
                // A null or empty list is answered false with ReturnCode OK rather than as an
                // error.
                if (_Ids != null && _Ids.Count > 0) {
                    query = new StringBuilder();

                    switch (_ElementType) {
                        case DAFilter.DAElementType.ASSET:
                            // Counts the listed assets that have no offline, CLEAN video item with
                            // LsmID 0. Enum values are written into the SQL as their byte numbers.
                            query.Append("SELECT COUNT(Asset.ID) FROM Asset WHERE ( SELECT Count(AssetItem.ID) FROM AssetItem WHERE AssetItem.AssetID = Asset.ID AND Online = " +
                                            (byte)CIPRemoteConstants.OnlineStatus.OFFLINE + " AND Status = "
                                            + (byte)CIPRemoteConstants.Status.CLEAN + " AND LsmID  = 0 AND Type = " + (byte)CIPRemoteConstants.AssetItemType.ASSET_ITEM_VIDEO + ") = 0 AND ID IN (");
                            break;
                        case DAFilter.DAElementType.ASSETITEM:
                            // Counts the listed items that are offline and CLEAN and have a
                            // non-zero LsmID, joined to their parent asset.
                            query.Append("SELECT COUNT(AssetItem.ID) FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID  AND AssetItem.Online = " + (byte)CIPRemoteConstants.OnlineStatus.OFFLINE + " AND AssetItem.Status = " + (byte)CIPRemoteConstants.Status.CLEAN + " AND AssetItem.LsmID <> 0 AND AssetItem.ID IN (");
                            break;
                    }

                    // Each ID is followed by a comma. The list is non-empty here, so there is
                    // always a trailing comma to overwrite: [3, 5] gives "IN (3,5," and then "IN
                    // (3,5)".
                    foreach (int id in _Ids) {
                        query.Append(id.ToString() + ",");
                    }
                    query[query.Length - 1] = ')';

                    // The connection is opened only after the query text is built, so the
                    // empty-list branch never touches the database.
                    infraRemoteBase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsCopyAble", m_LogType);

                    if (infraRemoteBase.Status == InfraEnumStatus.CONNECTED) {
                        ReturnCode scalarRet = infraRemoteBase.ExecScalar(ref res, query.ToString(), true);
                        if (scalarRet == ReturnCode.OK) {
                            // True only when the row count equals IPD_CountDistinct of the input.
                            // A listed ID that repeats in the list still matches its row only once
                            // under IN. A null res throws here, which is caught and logged, and
                            // the ReturnCode is then not set to OK.
                            if (_Ids.IPD_CountDistinct() == Convert.ToInt32(res.ToString())) {
                                result.ReturnValue = true;
                            }
                        }
                    }
                }
                else {
                    result.ReturnValue = false;
                }
                // Reached after the empty-list branch, after a failed connection and after a
                // failed scalar alike. Only an exception skips it.
                result.ReturnCode = ReturnCode.OK;
            }
            catch (Exception e) {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally {
                try {
                    if (reader != null) {
                        reader.Close();
                        reader = null;
                    }
                    if (infraRemoteBase != null) {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteBase);
                        infraRemoteBase = null;
                    }
                }
                catch (Exception e) {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return result;
        }


        /// <summary>
        /// Gets if the element is IPProtected
        /// </summary>
        public ReturnCodeGeneric<bool> IsIPProtected(int _ID, DAFilter.DAElementType _ElementType) {
            // Checks a single ID, so unlike the list methods there is no IN clause to build.
            ReturnCodeGeneric<bool> result = new ReturnCodeGeneric<bool>(false);
            StringBuilder query = null;
            object res = null;

            IInfraRemoteDb infraRemoteBase = null;
            SqlDataReader reader = null;

            try {
                // Zero or negative IDs are answered false with ReturnCode OK and open no
                // connection.
                if (_ID > 0) {
                    infraRemoteBase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsIPProtected", m_LogType);

                    if (infraRemoteBase.Status == InfraEnumStatus.CONNECTED) {
                        query = new StringBuilder();
                        switch (_ElementType) {
                            case DAFilter.DAElementType.ASSET:
                                // Counts the asset's offline, CLEAN, non-train items of the video
                                // or pictures type whose ProtectedStatus has every bit of
                                // IPPROTECT_ITEM set, using a SQL bitwise AND. One such item is
                                // enough to mark the asset protected.
                                query.Append("SELECT COUNT(ID) FROM AssetItem WHERE Online = " +
                                                   (byte)CIPRemoteConstants.OnlineStatus.OFFLINE + " AND Status = "
                                                   + (byte)CIPRemoteConstants.Status.CLEAN + " AND ProtectedStatus & " +
                                                   (byte)CIPRemoteConstants.ProtectLevel.IPPROTECT_ITEM + " = " +
                                                   (byte)CIPRemoteConstants.ProtectLevel.IPPROTECT_ITEM + " AND Type in ( " +
                                                   (byte)CIPRemoteConstants.AssetItemType.ASSET_ITEM_VIDEO + "," +
                                                   (byte)CIPRemoteConstants.AssetItemType.ASSET_ITEM_PICTURES + " )  AND IsTrain = 0 AND AssetID = @1");

                                ReturnCode scalarRetAsset = infraRemoteBase.Scalar(ref res, query.ToString(), _ID);
                                // The ReturnCode is cast to bool; only a true result reads the
                                // count.
                                if ((bool)scalarRetAsset) {
                                    // Int32.Parse on the text form accepts any numeric scalar
                                    // type. A count of 0 leaves the answer false.
                                    if (res != null && Int32.Parse(res.ToString()) > 0) {
                                        result.ReturnValue = true;
                                    }
                                }
                                break;
                            case DAFilter.DAElementType.ASSETITEM:
                                // Reads the item's own ProtectedStatus, and only while the item is
                                // offline and CLEAN. Any other item yields no value, so the answer
                                // stays false.
                                query.Append("SELECT ProtectedStatus FROM AssetItem WHERE Online = " + (byte)CIPRemoteConstants.OnlineStatus.OFFLINE + " AND Status = "
                                                  + (byte)CIPRemoteConstants.Status.CLEAN + " AND ID=@1");

                                ReturnCode scalarRetAssetItem = infraRemoteBase.Scalar(ref res, query.ToString(), _ID);
                                if ((bool)scalarRetAssetItem) {
                                    if (res != null && res != DBNull.Value) {
                                        // Unboxing needs the scalar to be exactly a boxed Int16.
                                        // Any other type throws InvalidCastException, which is
                                        // logged, and the ReturnCode is then not set to OK.
                                        Int16 protectedStatus = (Int16)res;
                                        // All bits of IPPROTECT_ITEM must be set, not just one.
                                        // For example, a mask of 3 needs status bits 1 and 2 both
                                        // present.
                                        if ((protectedStatus & (Int16)CIPRemoteConstants.ProtectLevel.IPPROTECT_ITEM) == (Int16)CIPRemoteConstants.ProtectLevel.IPPROTECT_ITEM) {
                                            result.ReturnValue = true;
                                        }
                                    }
                                }
                                break;
                        }

                        if (reader != null) {
                            reader.Close();
                            reader = null;
                        }
                    }
                }
                else {
                    result.ReturnValue = false;
                }
                // As in the list methods, OK here covers a missing connection or a failed scalar,
                // and only an exception leaves the default code.
                result.ReturnCode = ReturnCode.OK;
            }
            catch (Exception e) {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally {
                try {
                    if (reader != null) {
                        reader.Close();
                        reader = null;
                    }
                    if (infraRemoteBase != null) {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteBase);
                        infraRemoteBase = null;
                    }
                }
                catch (Exception e) {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return result;
        }

        /// <summary>
        /// Gets if the element is linkable
        /// </summary>
        public ReturnCodeGeneric<bool> IsLinkAble(List<int> _Ids, DAFilter.DAElementType _ElementType) {
            // ReturnValue defaults to false, and an empty or null list keeps it false with
            // ReturnCode OK.
            ReturnCodeGeneric<bool> result = new ReturnCodeGeneric<bool>(false);
            StringBuilder query = null;
            object res = null;

            IInfraRemoteDb infraRemoteBase = null;
            SqlDataReader reader = null;

            try {
                if (_Ids != null && _Ids.Count > 0) {
                    query = new StringBuilder();

                    switch (_ElementType) {
                        case DAFilter.DAElementType.ASSET:
                            // Counts the listed assets with a null MSListID and no offline, CLEAN
                            // train item (IsTrain = 1).
                            query.Append("SELECT COUNT(Asset.ID) FROM Asset WHERE Asset.MSListID IS NULL AND ( SELECT Count(AssetItem.ID) FROM AssetItem WHERE AssetItem.AssetID = Asset.ID AND Online = " +
                                           (byte)CIPRemoteConstants.OnlineStatus.OFFLINE + " AND Status = "
                                           + (byte)CIPRemoteConstants.Status.CLEAN + " AND IsTrain = 1) = 0 AND ID IN (");
                            break;
                        case DAFilter.DAElementType.ASSETITEM:
                            // Counts the listed items that are offline, CLEAN and not train, whose
                            // parent asset has a null MSListID.
                            query.Append("SELECT COUNT(AssetItem.ID) FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID  AND Asset.MSListID IS NULL AND AssetItem.Online = " + (byte)CIPRemoteConstants.OnlineStatus.OFFLINE + " AND AssetItem.Status = " + (byte)CIPRemoteConstants.Status.CLEAN + " AND AssetItem.IsTrain <> 1 AND AssetItem.ID IN (");
                            break;
                    }

                    foreach (int id in _Ids) {
                        query.Append(id.ToString() + ",");
                    }
                    // Overwrites the trailing comma left by the loop, closing the IN list.
                    query[query.Length - 1] = ')';

                    infraRemoteBase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsLinkAble", m_LogType);

                    if (infraRemoteBase.Status == InfraEnumStatus.CONNECTED) {
                        ReturnCode scalarRet = infraRemoteBase.ExecScalar(ref res, query.ToString(), true);
                        if (scalarRet == ReturnCode.OK) {
                            // Unlike IsCopyAble, one matching row is enough: for IDs [1, 2, 3]
                            // where only 2 passes the filter, the count is 1 and the answer is
                            // true.
                            if (Convert.ToInt32(res.ToString()) > 0) {
                                result.ReturnValue = true;
                            }
                        }
                    }
                }
                else {
                    result.ReturnValue = false;
                }
                // Set on every path without an exception, including when the connection was not
                // CONNECTED.
                result.ReturnCode = ReturnCode.OK;
            }
            catch (Exception e) {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally {
                try {
                    if (reader != null) {
                        reader.Close();
                        reader = null;
                    }
                    if (infraRemoteBase != null) {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteBase);
                        infraRemoteBase = null;
                    }
                }
                catch (Exception e) {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return result;
        }

        /// <summary>
        /// Gets if the element is unlinkable
        /// </summary>
        public ReturnCodeGeneric<bool> IsUnLinkAble(List<int> _Ids, DAFilter.DAElementType _ElementType) {
            // ReturnValue defaults to false, and an empty or null list keeps it false with
            // ReturnCode OK.
            ReturnCodeGeneric<bool> result = new ReturnCodeGeneric<bool>(false);
            StringBuilder query = null;
            object res = null;

            IInfraRemoteDb infraRemoteBase = null;
            SqlDataReader reader = null;

            try {
                if (_Ids != null && _Ids.Count > 0) {
                    query = new StringBuilder();

                    switch (_ElementType) {
                        case DAFilter.DAElementType.ASSET:
                            // Counts the listed assets that have an MSListID or a FillAndKeyID and
                            // have no offline, CLEAN video item with LsmID 0.
                            query.Append("SELECT COUNT(Asset.ID) FROM Asset WHERE (Asset.MSListID IS NOT NULL OR Asset.FillAndKeyID IS NOT NULL) AND ( SELECT Count(AssetItem.ID) FROM AssetItem WHERE AssetItem.AssetID = Asset.ID AND Online = " +
                                         (byte)CIPRemoteConstants.OnlineStatus.OFFLINE + " AND Status = "
                                         + (byte)CIPRemoteConstants.Status.CLEAN + " AND (LsmID = 0 AND Type = " + (byte)CIPRemoteConstants.AssetItemType.ASSET_ITEM_VIDEO + ")) = 0 AND ID IN (");
                            break;
                        case DAFilter.DAElementType.ASSETITEM:
                            // Counts the listed items that are offline and CLEAN and belong to an
                            // asset with an MSListID or FillAndKeyID, where the item has a
                            // non-zero LsmID or is not a video. This is the opposite of the
                            // asset-level LsmID 0 video condition.
                            query.Append("SELECT COUNT(AssetItem.ID) FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID  AND (Asset.MSListID IS NOT NULL OR Asset.FillAndKeyID IS NOT NULL )AND AssetItem.Online = " + (byte)CIPRemoteConstants.OnlineStatus.OFFLINE + " AND AssetItem.Status = " + (byte)CIPRemoteConstants.Status.CLEAN + " AND (AssetItem.LsmID <> 0 OR AssetItem.Type <> " + (byte)CIPRemoteConstants.AssetItemType.ASSET_ITEM_VIDEO + ") AND AssetItem.ID IN (");
                            break;
                    }

                    foreach (int id in _Ids) {
                        query.Append(id.ToString() + ",");
                    }
                    // Overwrites the trailing comma left by the loop, closing the IN list.
                    query[query.Length - 1] = ')';

                    infraRemoteBase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsUnLinkAble", m_LogType);

                    if (infraRemoteBase.Status == InfraEnumStatus.CONNECTED) {
                        ReturnCode scalarRet = infraRemoteBase.ExecScalar(ref res, query.ToString(), true);
                        if (scalarRet == ReturnCode.OK) {
                            // As in IsLinkAble, any single matching row makes the answer true.
                            if (Convert.ToInt32(res.ToString()) > 0) {
                                result.ReturnValue = true;
                            }
                        }
                    }
                }
                else {
                    result.ReturnValue = false;
                }
                result.ReturnCode = ReturnCode.OK;
            }
            catch (Exception e) {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally {
                try {
                    if (reader != null) {
                        reader.Close();
                        reader = null;
                    }
                    if (infraRemoteBase != null) {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteBase);
                        infraRemoteBase = null;
                    }
                }
                catch (Exception e) {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return result;
        }

        /// <summary>
        /// Gets if the element is send to archive
        /// </summary>
        public ReturnCodeGeneric<bool> IsSendToArchive(List<int> _Ids, DAFilter.DAElementType _ElementType) {
            // ReturnValue defaults to false, and an empty or null list keeps it false with
            // ReturnCode OK.
            ReturnCodeGeneric<bool> result = new ReturnCodeGeneric<bool>(false);
            StringBuilder query = null;
            object res = null;

            IInfraRemoteDb infraRemoteBase = null;
            SqlDataReader reader = null;

            try {
                if (_Ids != null && _Ids.Count > 0) {
                    query = new StringBuilder();

                    // Any element type other than ASSETITEM counts distinct AssetIDs. The two OR
                    // branches are complements, so for rows with non-null LsmID and Type the
                    // clause holds and the filter keeps every offline, CLEAN item.
                    query.Append("SELECT count(distinct(" + (_ElementType == DAFilter.DAElementType.ASSETITEM ? "AssetItem.ID" : "AssetItem.AssetID") + ")) FROM AssetItem WHERE AssetItem.Online = " +
                                    (byte)CIPRemoteConstants.OnlineStatus.OFFLINE + " AND AssetItem.Status = "
                                    + (byte)CIPRemoteConstants.Status.CLEAN + " AND ((AssetItem.LsmID != 0 OR AssetItem.Type != "+((byte)CIPRemoteConstants.AssetItemType.ASSET_ITEM_VIDEO)+") OR (AssetItem.LsmID = 0 AND AssetItem.Type = "+((byte)CIPRemoteConstants.AssetItemType.ASSET_ITEM_VIDEO)+")) AND ");

                    switch (_ElementType) {
                        case DAFilter.DAElementType.ASSET:
                            // For assets, the IN applies to the parent ID, so an asset is counted
                            // once whether it has one matching item or ten.
                            query.Append("AssetItem.AssetID IN (");
                            break;
                        case DAFilter.DAElementType.ASSETITEM:
                            query.Append("AssetItem.ID IN (");
                            break;
                    }

                    foreach (int id in _Ids) {
                        query.Append(id.ToString() + ",");
                    }
                    // Overwrites the trailing comma left by the loop, closing the IN list.
                    query[query.Length - 1] = ')';

                    infraRemoteBase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsSendToArchive", m_LogType);

                    if (infraRemoteBase.Status == InfraEnumStatus.CONNECTED) {
                        ReturnCode scalarRet = infraRemoteBase.ExecScalar(ref res, query.ToString(), true);
                        if (scalarRet == ReturnCode.OK) {
                            // The count is of distinct AssetIDs for ASSET and of distinct
                            // AssetItem IDs for ASSETITEM, matching the kind of IDs passed in.
                            if (_Ids.IPD_CountDistinct() == Convert.ToInt32(res.ToString())) {
                                result.ReturnValue = true;
                            }
                        }
                    }
                }
                else {
                    result.ReturnValue = false;
                }
                // Set on every path without an exception, so false with OK may also mean no
                // connection or a failed scalar.
                result.ReturnCode = ReturnCode.OK;
            }
            catch (Exception e) {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally {
                try {
                    if (reader != null) {
                        reader.Close();
                        reader = null;
                    }
                    if (infraRemoteBase != null) {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteBase);
                        infraRemoteBase = null;
                    }
                }
                catch (Exception e) {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return result;
        }

        /// <summary>
        /// Gets if the element is only train selected
        /// </summary>
        public ReturnCodeGeneric<bool> IsOnlyTrainSelected(List<int> _Ids, DAFilter.DAElementType _ElementType) {
            // ReturnValue defaults to false, and an empty or null list keeps it false with
            // ReturnCode OK.
            ReturnCodeGeneric<bool> result = new ReturnCodeGeneric<bool>(false);
            StringBuilder query = null;
            object res = null;

            IInfraRemoteDb infraRemoteBase = null;
            SqlDataReader reader = null;

            try {
                if (_Ids != null && _Ids.Count > 0) {
                    query = new StringBuilder();

                    switch (_ElementType) {
                        case DAFilter.DAElementType.ASSET:
                            // Counts the listed assets that have no offline, CLEAN train item.
                            query.Append("SELECT COUNT(Asset.ID) FROM Asset WHERE ( SELECT Count(AssetItem.ID) FROM AssetItem WHERE  AssetItem.AssetID = Asset.ID AND Online = " +
                                           (byte)CIPRemoteConstants.OnlineStatus.OFFLINE + " AND Status = "
                                           + (byte)CIPRemoteConstants.Status.CLEAN + " AND IsTrain = 1) = 0 AND ID IN (");
                            break;
                        case DAFilter.DAElementType.ASSETITEM:
                            // Counts the listed items that are offline, CLEAN and not train.
                            query.Append("SELECT COUNT(AssetItem.ID) FROM AssetItem WHERE Online = " + (byte)CIPRemoteConstants.OnlineStatus.OFFLINE + " AND Status = " + (byte)CIPRemoteConstants.Status.CLEAN + " AND IsTrain = 0 AND ID IN (");
                            break;
                    }

                    foreach (int id in _Ids) {
                        query.Append(id.ToString() + ",");
                    }
                    // Overwrites the trailing comma left by the loop, closing the IN list.
                    query[query.Length - 1] = ')';

                    infraRemoteBase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsOnlyTrainSelected", m_LogType);

                    if (infraRemoteBase.Status == InfraEnumStatus.CONNECTED) {
                        ReturnCode scalarRet = infraRemoteBase.ExecScalar(ref res, query.ToString(), true);
                        if (scalarRet == ReturnCode.OK) {
                            // The reverse of the IsCopyAble test: true when the count differs from
                            // IPD_CountDistinct. For IDs [5, 6] where only 5 passes the non-train
                            // filter, the count is 1.
                            if (_Ids.IPD_CountDistinct() != Convert.ToInt32(res.ToString())) {
                                result.ReturnValue = true;
                            }
                        }
                    }
                }
                else {
                    result.ReturnValue = false;
                }
                // Set on every path without an exception, including a failed connection.
                result.ReturnCode = ReturnCode.OK;
            }
            catch (Exception e) {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally {
                try {
                    if (reader != null) {
                        reader.Close();
                        reader = null;
                    }
                    if (infraRemoteBase != null) {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteBase);
                        infraRemoteBase = null;
                    }
                }
                catch (Exception e) {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the select query for an Asset
        /// </summary>
        private String GetRequestForAsset(List<int> _IDs) {
            string requ = string.Empty;
            try {
                // Inner join on offline items only, so an asset with no offline item gives no row
                // and is missing from the result dictionary. The Asset.ID alias AssetID and the
                // bracketed Name produce the column names that LoadFromReader switches on.
                requ = "SELECT Asset.ID as AssetID,Asset.MSListID,Asset.FillAndKeyID,Asset.[Name], AssetItem.Mode, AssetItem.[Type] FROM Asset , AssetItem WHERE AssetItem.Online="
                        + (byte)CIPRemoteConstants.OnlineStatus.OFFLINE + " AND Asset.ID IN (";

                if (_IDs != null && _IDs.Count > 0) {
                    // Every ID but the last gets a trailing comma, and the last closes the list:
                    // [3, 8, 12] gives "IN (3,8,12)".
                    for (int i = 0; i < _IDs.Count - 1; i++) {
                        requ += _IDs[i].ToString() + ",";
                    }
                    requ += _IDs[_IDs.Count - 1] + ")";
                }
                else {
                    requ += "0)"; // return empty dataset
                }

                // The ORDER BY on Mode decides which joined row is first for each asset, and so
                // which row GetClipStatusProviderCacheFromIDs keeps.
                requ += " AND Asset.ID = AssetItem.AssetID ORDER BY AssetItem.Mode ";
            }
            catch (Exception e) {
                // On an exception the partly built string is returned as it stands, after the
                // error is logged.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return requ;
        }


        /// <summary>
        /// Gets the select query for an AssetItem
        /// </summary>
        private String GetRequestForAssetItem(List<int> _AssetItemIDs) {
            string requ = string.Empty;
            try {
                // Aliases AssetItemID and AssetID match LoadFromReader's case labels. This is the
                // only query that also selects Online, so only item clips get
                // AssetItemOnlineStatus.
                requ = "SELECT AssetItem.ID as AssetItemID,Asset.ID as AssetID,Asset.MSListID,Asset.FillAndKeyID, AssetItem.[Type],AssetItem.Mode,AssetItem.Online,Asset.[Name] FROM Asset, AssetItem WHERE AssetItem.Online="
                    + (byte)CIPRemoteConstants.OnlineStatus.OFFLINE + " AND AssetItem.AssetID = Asset.ID AND AssetItem.ID IN (";

                if (_AssetItemIDs != null && _AssetItemIDs.Count > 0) {
                    // Same joining scheme as GetRequestForAsset: every ID but the last is followed
                    // by a comma, and the last closes the list.
                    for (int i = 0; i < _AssetItemIDs.Count - 1; i++) {
                        requ += _AssetItemIDs[i].ToString() + ",";
                    }
                    requ += _AssetItemIDs[_AssetItemIDs.Count - 1] + ")";
                }
                else {
                    requ += "0)"; // return empty dataset
                }
            }
            catch (Exception e) {
                // On an exception the partly built string is returned as it stands, after the
                // error is logged.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return requ;
        }

        /// <summary>
        /// Gets the select query for an AssetItemID
        /// </summary>
        private String GetRequestForAssetItemID(List<int> _AssetIDs) {
            string requ = string.Empty;
            try {
                // Columns stay in the order AssetID, ID, Type because LoadAssetItemIDFromAssetDico
                // reads them by ordinal 0, 1 and 2, not by name.
                requ = "SELECT AssetItem.AssetID,AssetItem.ID, AssetItem.Type FROM AssetItem WHERE AssetItem.Online="
                    + (byte)CIPRemoteConstants.OnlineStatus.OFFLINE + " AND  AssetItem.AssetID IN (";

                if (_AssetIDs != null && _AssetIDs.Count > 0) {
                    // Every ID but the last is followed by a comma, and the last closes the list.
                    for (int i = 0; i < _AssetIDs.Count - 1; i++) {
                        requ += _AssetIDs[i].ToString() + ",";
                    }
                    requ += _AssetIDs[_AssetIDs.Count - 1] + ")";
                }
                else {
                    requ += "0)"; // return empty dataset
                }
            }
            catch (Exception e) {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return requ;
        }




        /// <summary>
        /// Gathers the assetItemIds inside the Asset dictionnary
        /// </summary>
        private ReturnCode LoadAssetItemIDFromAssetDico(Dictionary<int, IDAClipStatusProviderCache> _result) {
            // NOT_OK stays when the dictionary is null, when there is no connection, or when an
            // exception is thrown before Select returns.
            ReturnCode result = ReturnCode.NOT_OK;
            IInfraRemoteDb infraRemoteBase = null;
            SqlDataReader reader = null;
            List<int> assetIds = null;

            try {
                if (_result != null) {
                    assetIds = new List<int>();
                    // The dictionary keys are AssetIDs, so these are the assets kept by the first
                    // query.
                    foreach (KeyValuePair<int, IDAClipStatusProviderCache> pair in _result) {
                        assetIds.Add(pair.Key);
                    }

                    infraRemoteBase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadAssetItemIDFromAssetDico", m_LogType);

                    if (infraRemoteBase.Status == InfraEnumStatus.CONNECTED) {
                        // The ReturnCode of Select becomes this method's result and, through the
                        // caller, the code reported for ASSET requests. An empty dictionary yields
                        // the "IN (0)" query.
                        result = infraRemoteBase.Select(ref reader, GetRequestForAssetItemID(assetIds));
                        if (result == ReturnCode.OK) {
                            // Each row adds one item ID and one type to its asset's lists. Every
                            // asset in the dictionary had at least one offline item in the first
                            // query, and this query returns all of that asset's offline items.
                            while (reader.Read()) {
                                // The indexer works because the query only returns AssetIDs taken
                                // from the dictionary's own keys.
                                _result[reader.GetInt32(0)].AssetItemIDs.Add(reader.GetInt32(1));
                                // GetByte needs the Type column to be a tinyint. Any other type
                                // throws, is logged, and leaves the lists partly filled.
                                _result[reader.GetInt32(0)].AssetItemTypes.Add((CIPRemoteConstants.AssetItemType)reader.GetByte(2));
                            }
                        }
                    }
                }
            }
            catch (Exception e) {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally {
                try {
                    if (reader != null) {
                        reader.Close();
                        reader = null;
                    }
                    if (infraRemoteBase != null) {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteBase);
                        infraRemoteBase = null;
                    }
                }
                catch (Exception e) {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return result;
        }




        /// <summary>
        /// Used to load the ClipStatus attributes from a sqlreader
        /// </summary>
        /// <param name="_Reader">Current reader</param>
        /// <param name="_Clip">Current processed clip</param>
        private ReturnCode LoadFromReader(SqlDataReader _Reader, IDAClipStatusProviderCache _Clip) {
            // Stays NOT_OK only when an exception interrupts the loop. The caller in
            // GetClipStatusProviderCacheFromIDs does not read this value.
            ReturnCode result = ReturnCode.NOT_OK;

            try {
                // Columns are matched by name, so their order does not matter. A column missing
                // from the query, or NULL in the row, leaves the clip property unchanged.
                for (int i = 0; i < _Reader.FieldCount; i++) {
                    if (!_Reader.IsDBNull(i)) {
                        switch (_Reader.GetName(i)) {
                            // Both queries alias Asset.ID as AssetID, so every clip gets its asset
                            // key here.
                            case "AssetID":
                                _Clip.AssetID = _Reader.GetInt32(i);
                                break;
                            // Only the ASSETITEM query has this column, so asset clips keep the
                            // AssetItemID that the factory gave them.
                            case "AssetItemID":
                                _Clip.AssetItemID = _Reader.GetInt32(i);
                                break;
                            case "MSListID":
                                // A NULL MSListID is skipped by the IsDBNull check above, so the
                                // clip keeps its initial value.
                                _Clip.MSListID = _Reader.GetInt32(i);
                                break;
                            case "Name":
                                _Clip.Name = _Reader.GetString(i);
                                break;
                            case "FillAndKeyID":
                                // Like MSListID, a NULL FillAndKeyID leaves the property
                                // untouched.
                                _Clip.FillAndKeyID = _Reader.GetInt32(i);
                                break;
                            case "Online":
                                // Only the ASSETITEM query selects Online, so this branch runs
                                // only for item clips.
                                _Clip.AssetItemOnlineStatus = (CIPRemoteConstants.OnlineStatus)_Reader.GetByte(i);
                                break;
                            case "Mode":
                                // GetByte needs tinyint columns. A different SQL type throws,
                                // which ends the loop for this row, and the fields read so far
                                // stay set.
                                _Clip.AssetItemMode = (CIPRemoteConstants.Mode)_Reader.GetByte(i);
                                break;
                            case "Type":
                                // This type is what GetClipStatusProviderCacheFromIDs copies into
                                // AssetItemTypes for item clips. For asset clips it holds the type
                                // of the first joined row.
                                _Clip.AssetItemType = (CIPRemoteConstants.AssetItemType)_Reader.GetByte(i);
                                break;
                        }
                    }
                }
                // Reached only when every non-NULL recognised column converted without an
                // exception.
                result = ReturnCode.OK;
            }
            catch (Exception e) {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return result;
        }

    }
}
