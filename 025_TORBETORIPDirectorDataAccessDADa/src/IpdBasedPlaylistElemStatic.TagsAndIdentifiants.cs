/*
 * Reads and updates asset and playlist-element data in the remote database: it gets an asset
 * item's video format, counts the items of each asset by type, mode and online state, loads the
 * tags and identifiants of one playlist element or of a batch, tests tag timecodes for conflicts,
 * checks a playlist for loop elements, rewrites boundaries modes and lists a named playlist's
 * elements. Methods without a transaction argument create their own remote-DB connection from
 * InfraFactoryDataAccess, check that it is CONNECTED, query, and destroy it in a finally block.
 * Transaction overloads use _dbTransaction.IPRemoteDB and leave it open for the caller. Exceptions
 * are logged and swallowed, so a failure shows up as the method's initial result. Batch overloads
 * run one IN query and group the flat rows into a dictionary keyed by element ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class IpdBasedPlaylistElemStatic : IDAPrivateIpdBasedPlaylistElemStatic, IDAIpdBasedPlaylistElemStatic
    {
        #region Public Method

        #region Static

        /// <summary>
        /// Get the first VideoFormat in DataBase
        /// </summary>
        public ReturnCodeGeneric<byte> GetFirstVideoFormatInDB(UInt32 _lsmSerialNum)
        {
            string sSQL = string.Empty;
            IInfraRemoteDb ipRemoteDb = null;
            ReturnCode error = ReturnCode.NOT_OK;
            Object VideoFormat = null;
            // Starts as NOT_OK with value 0, so a failed connection, a missing row, a non-byte
            // value or an exception all return NOT_OK/0.
            ReturnCodeGeneric<byte> resultGeneric = new ReturnCodeGeneric<byte>(ReturnCode.NOT_OK, 0);

            try
            {
                // The connection is created per call and released in the finally block, so no
                // connection outlives this method.
                ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetVideoFormat", m_LogType);

                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // A positive serial number selects the item with that LsmSerialNum and LsmID
                    // 0. Zero selects rows flagged IsTrain = 1 whose Online column equals
                    // IS_ONLINE.
                    if (_lsmSerialNum > 0)
                    {
                        sSQL = "Select VideoFormat from " + (("AssetItem")) + " where LsmSerialNum = @1 and LsmID = 0";
                        // The "as byte?" test passes only for a boxed byte. A DBNull, a null or a
                        // value of another numeric type leaves the result NOT_OK.
                        if (ipRemoteDb.Scalar(ref VideoFormat, sSQL, _lsmSerialNum) == ReturnCode.OK && VideoFormat as byte? != null)
                        {
                            
                            // Only the low three bits are kept. For example, 13 (binary 1101) & 7
                            // gives 5, 7 stays 7, and 8 gives 0.
                            resultGeneric.ReturnValue = (byte)((byte)VideoFormat & 7);
                            resultGeneric.ReturnCode = ReturnCode.OK;
                        }
                    }
                    else
                    {
                        sSQL = "Select VideoFormat from " + (("AssetItem")) + " where (IsTrain = 1) AND Online =@1";
                        if (ipRemoteDb.Scalar(ref VideoFormat, sSQL, (byte)CIPRemoteConstants.OnlineStatus.IS_ONLINE) == ReturnCode.OK && VideoFormat as byte? != null)
                        {
                            // Same three-bit mask as the serial-number branch, so both branches
                            // return values in the range 0 to 7.
                            resultGeneric.ReturnValue = (byte)((byte)VideoFormat & 7);
                            resultGeneric.ReturnCode = ReturnCode.OK;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller only sees the NOT_OK
                // code set at the start.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The inner try keeps a failing Destroy from escaping the method. It is logged
                // instead, and the computed result is still returned.
                try
                {
                    if (ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return (resultGeneric);
        }

        /// <summary>
        /// Returns, for every asset that owns at least one of the given asset item IDs, counts of
        /// that asset's items that pass the status filter. HI and LO media are counted separately,
        /// each split into offline and not offline, and XT items are counted by HI and LO. There is
        /// no return code, so an empty dictionary can mean either no matching rows or a logged
        /// failure.
        /// </summary>
        public Dictionary<int, IDANbAssetItemInAsset> GetNbAssetItemInAsset(List<int> _AssetItemIDs)
        {

            SqlDataReader sqlReadCursor = null;
            IInfraRemoteDb ipRemoteDb = null;                
            Dictionary<int, IDANbAssetItemInAsset> resultGeneric = new Dictionary<int, IDANbAssetItemInAsset>();

            try
            {
                ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNbAssetItemInAsset", m_LogType);

                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // This instance is replaced on every row that is read, so it only matters as
                    // the variable the loop reuses.
                    IDANbAssetItemInAsset nbAssetItemInAsset = FactoryPrivate.Instance.CreateIDANbAssetItemInAsset();

                    // The inner select finds the AssetIDs of the given items, and the outer select
                    // returns every item of those assets. For example, IDs [10, 11] give "...where
                    // ID in (10,11," before trimming.
                    string sqlquery = "Select Type, Mode, Online,AssetID from " + (("AssetItem")) + " where AssetID in(select AssetID from AssetItem where ID in (";
                    for (int i = 0; i < _AssetItemIDs.Count; i++)
                    {
                        sqlquery += _AssetItemIDs[i] + ",";
                    }
                    // TrimEnd drops the trailing comma and "))" closes both IN lists, so [10, 11]
                    // becomes "in (10,11))".
                    sqlquery = sqlquery.ToString().TrimEnd(',') + "))";
                    // SQL AND binds tighter than OR. A row is kept if its Status differs from @1,
                    // @2 and @3, or if it is an offline media item whose Status differs from @2
                    // only.
                    sqlquery = sqlquery + " and (Status != @1 AND Status != @2 AND Status != @3 or (AssetItem.Online = @4 and Type = @5 and Status != @2))";

                    // The five values bind to @1 through @5 in order.
                    if (ipRemoteDb.Select(ref sqlReadCursor, sqlquery, (byte)6,
                                                                (byte)128,
                                                                (byte)3,
                                                                (byte)CIPRemoteConstants.OnlineStatus.OFFLINE, (byte)CIPRemoteConstants.AssetType.MEDIA) == ReturnCode.OK)
                    {
                        // The column indexes follow the select order: 0 Type, 1 Mode, 2 Online, 3
                        // AssetID.
                        while (sqlReadCursor.Read())
                        {
                            // Rows of the same asset share one counter object, so the counts
                            // accumulate per AssetID across the whole result set.
                            if (!resultGeneric.ContainsKey(sqlReadCursor.GetInt32(3)))
                            {
                                nbAssetItemInAsset = FactoryPrivate.Instance.CreateIDANbAssetItemInAsset();
                            }
                            else
                            {
                                nbAssetItemInAsset = resultGeneric[sqlReadCursor.GetInt32(3)];
                            }
                            // A row whose Type or Mode is null counts nowhere. Because the
                            // dictionary insert sits inside this block, an asset whose rows are
                            // all like this gets no entry.
                            if (!sqlReadCursor.IsDBNull(0) && !sqlReadCursor.IsDBNull(1))
                            {
                                #region Count nb media
                                // For media, Mode 0 counts as HI and any other Mode as LO. For
                                // example, rows (Mode 0, online), (Mode 0, OFFLINE) and (Mode 1,
                                // online) of one asset give NbFileHI 1, NbFileHIOffline 1 and
                                // NbFileLO 1.
                                if (sqlReadCursor.GetByte(0) == (byte)CIPRemoteConstants.AssetType.MEDIA)
                                {
                                    // HI file
                                    if (sqlReadCursor.GetByte(1) == 0)
                                    {
                                        // Only the exact OFFLINE value counts as offline. Every
                                        // other Online value goes to the plain HI counter.
                                        if (sqlReadCursor.GetByte(2) == (byte)(int)CIPRemoteConstants.OnlineStatus.OFFLINE)
                                        {
                                            nbAssetItemInAsset.NbFileHIOffline++;
                                        }
                                        else
                                        {
                                            nbAssetItemInAsset.NbFileHI++;
                                        }
                                    }
                                    // LO file
                                    else
                                    {
                                        if (sqlReadCursor.GetByte(2) == (byte)(int)CIPRemoteConstants.OnlineStatus.OFFLINE)
                                        {
                                            nbAssetItemInAsset.NbFileLOOffline++;
                                        }
                                        else
                                        {
                                            nbAssetItemInAsset.NbFileLO++;
                                        }
                                    }
                                }
                                #endregion
                                #region Count nb xt
                                else if (sqlReadCursor.GetByte(0) == (byte)CIPRemoteConstants.AssetType.XT)
                                {
                                    // XT HI
                                    if (sqlReadCursor.GetByte(1) == 0)
                                    {
                                        nbAssetItemInAsset.NbXTHI++;
                                    }
                                    // XT LO
                                    else
                                    {
                                        nbAssetItemInAsset.NbXTLO++;
                                    }
                                }
                                #endregion
                                // A new AssetID is inserted. For an existing key, the instance
                                // fetched at the start of this iteration is stored back unchanged.
                                if (!resultGeneric.ContainsKey(sqlReadCursor.GetInt32(3)))
                                {
                                    resultGeneric.Add(sqlReadCursor.GetInt32(3), nbAssetItemInAsset);
                                }
                                else
                                {
                                    resultGeneric[sqlReadCursor.GetInt32(3)] = nbAssetItemInAsset;
                                }
                            }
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
                    if (ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                        ipRemoteDb = null;
                    }
                    // The reader is closed here even when reading stopped early on an exception.
                    if (sqlReadCursor != null)
                    {
                        sqlReadCursor.Close();
                        sqlReadCursor = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // Entries appear only for assets that had at least one row with non-null Type and
            // Mode.
            return resultGeneric;
        }

        public ReturnCodeGeneric<List<IDAIpdBasedPlaylistTag>> GetPlaylistTag(IDAIpdBasedPlaylistElem _elem)
        {
            string sSQL = string.Empty;
            IInfraRemoteDb ipRemoteDb = null;
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistTag>> resultGeneric = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistTag>>(ReturnCode.NOT_OK, null);

            try
            {
                ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistTag", m_LogType);
                IDAPrivateIpdBasedPlaylistTag ipdBasedPlaylistTag = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistTag();

                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    sSQL = "SELECT * FROM IpdBasedPlaylistTag WHERE IpdBasedPlaylistElemID=@1";
                    resultGeneric = ipdBasedPlaylistTag.SelectFromDB(sSQL, new object[] { _elem.ID.Value }, true);                       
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
                    if (ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }                
            }

            return (resultGeneric);
        }

        /// <summary>
        /// Loads the tags of several elements in one query inside the caller's transaction and
        /// groups them by IpdBasedPlaylistElemID. For example, tags of elements 5, 5 and 9 give {5:
        /// [t1, t2], 9: [t3]}. Elements without tags get no key. If the select fails or returns no
        /// rows, the result constructed at the start, whose value is null, is returned.
        /// </summary>
        public ReturnCodeGeneric<Dictionary<int,List<IDAIpdBasedPlaylistTag>>> GetPlaylistTag(PrivateDBTransaction _dbTransaction, List<IDAIpdBasedPlaylistElem> _elems)
        {
            string sSQL = string.Empty;
            ReturnCodeGeneric<Dictionary<int, List<IDAIpdBasedPlaylistTag>>> resultGeneric = new ReturnCodeGeneric<Dictionary<int, List<IDAIpdBasedPlaylistTag>>>(null);

            try
            {
                IDAPrivateIpdBasedPlaylistTag ipdBasedPlaylistTag = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistTag();

                if (_dbTransaction.IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    ReturnCodeGeneric<List<IDAIpdBasedPlaylistTag>> resultGenericList = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistTag>>(ReturnCode.NOT_OK, null);
                    sSQL = "SELECT * FROM IpdBasedPlaylistTag WHERE IpdBasedPlaylistElemID in( ";
                    foreach (IDAIpdBasedPlaylistElem elem in _elems)
                    {
                        // Element IDs are appended as literals followed by ", ". IDs 5 and 9 give
                        // "in( 5, 9, ".
                        sSQL += elem.ID.Value + ", ";
                    }
                    // The last two characters, the trailing ", ", are cut before closing the list,
                    // so the example becomes "in( 5, 9)".
                    sSQL = sSQL.Substring(0, sSQL.Length - 2) + ")";

                    resultGenericList = ipdBasedPlaylistTag.SelectFromDB(_dbTransaction, sSQL, new object[0], true);
                    // Success is read through the ReturnCode and bool conversions of the generic
                    // result. The dictionary is only built when at least one tag came back.
                    if ((bool)(ReturnCode)resultGenericList && resultGenericList.ReturnValue.Count > 0)
                    {
                        resultGeneric = new ReturnCodeGeneric<Dictionary<int, List<IDAIpdBasedPlaylistTag>>>(new Dictionary<int, List<IDAIpdBasedPlaylistTag>>());
                        for (int i = 0; i < resultGenericList.ReturnValue.Count; i++)
                        {
                            // The first tag seen for an element creates its list, and later tags
                            // of the same element append to it in the order the select returned
                            // them.
                            if (!resultGeneric.ReturnValue.ContainsKey(resultGenericList.ReturnValue[i].IpdBasedPlaylistElemID.Value))
                            {
                                resultGeneric.ReturnValue.Add(resultGenericList.ReturnValue[i].IpdBasedPlaylistElemID.Value, new List<IDAIpdBasedPlaylistTag>());
                            }
                            resultGeneric.ReturnValue[resultGenericList.ReturnValue[i].IpdBasedPlaylistElemID.Value].Add(resultGenericList.ReturnValue[i]);
                        }
                        // OK is set only on this path, after every returned tag has been placed.
                        resultGeneric.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return (resultGeneric);
        }


        /// <summary>
        /// Opens a connection, delegates to the overload that takes a connection, and destroys the
        /// connection afterwards, so the caller handles no connection.
        /// </summary>
        public ReturnCodeGeneric<List<IDAIdentifiantPlaylistElem>> GetIdentifiantPlaylistElem(IDAIpdBasedPlaylistElem _elem)
        {
            IInfraRemoteDb ipRemoteDb = null;
            ReturnCodeGeneric<List<IDAIdentifiantPlaylistElem>> resultGeneric = new ReturnCodeGeneric<List<IDAIdentifiantPlaylistElem>>(ReturnCode.NOT_OK, null);

            try
            {
                ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIdentifiantPlaylistElem", m_LogType);

                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    resultGeneric = GetIdentifiantPlaylistElem(ipRemoteDb, _elem);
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
                    if (ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return (resultGeneric);
        }

        public ReturnCodeGeneric<List<IDAIdentifiantPlaylistElem>> GetIdentifiantPlaylistElem(IInfraRemoteDb ipRemoteDb, IDAIpdBasedPlaylistElem _elem)
        {
            string sSQL = string.Empty;
            ReturnCodeGeneric<List<IDAIdentifiantPlaylistElem>> resultGeneric = new ReturnCodeGeneric<List<IDAIdentifiantPlaylistElem>>(ReturnCode.NOT_OK, null);

            try
            {
                IDAPrivateIdentifiantPlaylistElem identifiantPlaylistElem = FactoryPrivate.Instance.CreateIdentifiantPlaylistElem();

                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    sSQL = "SELECT * FROM IdentifiantPlaylistElem WHERE PlaylistElemID=@1";
                    resultGeneric = identifiantPlaylistElem.SelectFromDB(sSQL, new object[] { _elem.ID.Value }, false);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return (resultGeneric);
        }

        /// <summary>
        /// Batch version for identifiants. It is grouped by PlaylistElemID in the same way the
        /// batch tag overload groups by element ID, and it returns the initial null-valued result
        /// when nothing comes back.
        /// </summary>
        public ReturnCodeGeneric<Dictionary<int, List<IDAIdentifiantPlaylistElem>>> GetIdentifiantPlaylistElem(PrivateDBTransaction _dbTransaction, List<IDAIpdBasedPlaylistElem> _elems)
        {
            string sSQL = string.Empty;
            ReturnCodeGeneric<Dictionary<int, List<IDAIdentifiantPlaylistElem>>> resultGeneric = new ReturnCodeGeneric<Dictionary<int, List<IDAIdentifiantPlaylistElem>>>(null);

            try
            {
                IDAPrivateIdentifiantPlaylistElem identifiantPlaylistElem = FactoryPrivate.Instance.CreateIdentifiantPlaylistElem();

                if (_dbTransaction.IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    ReturnCodeGeneric<List<IDAIdentifiantPlaylistElem>> resultGenericList = new ReturnCodeGeneric<List<IDAIdentifiantPlaylistElem>>(ReturnCode.NOT_OK, null);
                    // The list is seeded with -1, so even with no elements the trimmed SQL stays
                    // "in (-1)". IDs 5 and 9 give "in (-1, 5, 9, ", which is trimmed to "in (-1,
                    // 5, 9)".
                    sSQL = "SELECT * FROM IdentifiantPlaylistElem WHERE PlaylistElemID in (-1, ";
                    foreach (IDAIpdBasedPlaylistElem elem in _elems)
                    {
                        sSQL += elem.ID.Value + ", ";
                    }
                    // Removes the trailing ", " left by the loop, or the one after the -1 seed
                    // when _elems is empty.
                    sSQL = sSQL.Substring(0, sSQL.Length - 2) + ")";
                    resultGenericList = identifiantPlaylistElem.SelectFromDB(_dbTransaction, sSQL, new object[0], true);
                    if ((bool)(ReturnCode)resultGenericList && resultGenericList.ReturnValue.Count > 0)
                    {
                        resultGeneric = new ReturnCodeGeneric<Dictionary<int, List<IDAIdentifiantPlaylistElem>>>(new Dictionary<int, List<IDAIdentifiantPlaylistElem>>());
                        for (int i = 0; i < resultGenericList.ReturnValue.Count; i++)
                        {
                            if (!resultGeneric.ReturnValue.ContainsKey(resultGenericList.ReturnValue[i].PlaylistElemID.Value))
                            {
                                resultGeneric.ReturnValue.Add(resultGenericList.ReturnValue[i].PlaylistElemID.Value, new List<IDAIdentifiantPlaylistElem>());
                            }
                            resultGeneric.ReturnValue[resultGenericList.ReturnValue[i].PlaylistElemID.Value].Add(resultGenericList.ReturnValue[i]);
                        }
                        resultGeneric.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return (resultGeneric);
        }

        
        /// <summary>
        /// Single-element tag load inside the caller's transaction. The transaction's connection is
        /// checked but not destroyed, so closing it stays with the caller.
        /// </summary>
        public ReturnCodeGeneric<List<IDAIpdBasedPlaylistTag>> GetPlaylistTag(PrivateDBTransaction _dbTransaction, IDAIpdBasedPlaylistElem _elem)
        {
            string sSQL = string.Empty;
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistTag>> resultGeneric = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistTag>>(ReturnCode.NOT_OK, null);

            try
            {
                IDAPrivateIpdBasedPlaylistTag ipdBasedPlaylistTag = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistTag();

                if (_dbTransaction.IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    sSQL = "SELECT * FROM IpdBasedPlaylistTag WHERE IpdBasedPlaylistElemID=@1";
                    resultGeneric = ipdBasedPlaylistTag.SelectFromDB(_dbTransaction, sSQL, new object[] { _elem.ID.Value }, true);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return (resultGeneric);
        }

        /// <summary>
        /// Check that the new tagList is valid :
        /// A ConformTime TC will conflict with another ConformTime at the same TC.
        /// A ConformLoop TC will conflict with another ConformLoop at the same TC.
        /// </summary>
        /// <param name="tagList">the new tagLsit</param>
        /// <param name="newTcField">the new TC for the tag at indexCourant</param>
        /// <param name="indexCourant">this index should have the new value for TC</param>
        /// <returns>true if there is no problem with the tagList, false if there is a TC conflict.</returns>
        public bool CheckTagConflict(List<IDAIpdBasedPlaylistTag> tagList, uint newTcField, int indexCourant)
        {
            // Starts as true, so an empty list or a list with only the edited tag reports no
            // conflict.
            bool res = true;
            try
            {
                // The new timecode is compared against every other tag instead of the edited tag's
                // stored TcField, so the check can run before the list is updated.
                for (int i = 0; i < tagList.Count; i++)
                {
                    if (i != indexCourant)
                    {
                        // Both the timecode and the command must match. A CONFORM_TIME tag never
                        // conflicts with a CONFORM_LOOP tag at the same timecode.
                        if (tagList[i].TcField.Value == newTcField && tagList[i].Command == tagList[indexCourant].Command)
                        {
                            // For example, tags [A: CONFORM_TIME at 100, B: CONFORM_TIME at 200]
                            // with indexCourant 1 and newTcField 100 match A and return false.
                            // With any other command type they would return true.
                            if ((tagList[indexCourant].Command == (byte)CIPRemoteConstants.CommandType.CONFORM_TIME) ||
                                (tagList[indexCourant].Command == (byte)CIPRemoteConstants.CommandType.CONFORM_LOOP))
                            {
                                res = false;
                                // The first conflict is enough, so the scan stops there.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return (res);
        }


        #endregion

        #region Instance

        /// <summary>
        /// Returns true only when the playlist item has at least one element of type LOOP. No
        /// connection, a failed query or an exception all give false.
        /// </summary>
        public bool IsPlaylistContainingLoop(int _plId)
        {
            string sSQL = string.Empty;
            IInfraRemoteDb ipRemoteDb = null;
            ReturnCode error = ReturnCode.NOT_OK;
            Object oCount = null;
            bool loopInPl = false;

            try
            {
                ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("functionName", m_LogType);

                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    sSQL = "SELECT count(*) from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and ElemType=@2";

                    error = ipRemoteDb.Scalar(ref oCount, sSQL, _plId, (byte)CIPRemoteConstants.PlaylistElemType.LOOP);
                    // The count must come back as a boxed int. A null or a value of another type
                    // is treated as "no loop".
                    if (error == ReturnCode.OK && oCount != null && oCount is int && (int)oCount > 0)
                    {
                        loopInPl = true;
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
                    if (ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return loopInPl;
        }

        /// <summary>
        /// Sets BoundariesMode to _newBoundariesMode on elements that currently have
        /// _boundariesMode and are linked through IdentifiantPlaylistElem.AssetGuid to the Guid of
        /// the asset with ID _assetID. Note that the SQL parameter order (new, asset, old) differs
        /// from the argument order.
        /// </summary>
        public ReturnCodeGeneric<int> UpdateBoundariesMode(CIPRemoteConstants.BoundariesMode _boundariesMode, int _assetID, CIPRemoteConstants.BoundariesMode _newBoundariesMode)
        {
            ReturnCodeGeneric<int> res = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb ipRemoteDb = null;

            try
            {
                ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateVarID", m_LogType);
                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string sSQL = "Update IpdBasedPlaylistElem set BoundariesMode = @1 where ID in(select PlaylistElemID from IdentifiantPlaylistElem where AssetGuid in(select Asset.Guid from Asset where ID = @2 )) AND BoundariesMode = @3";
                    // The arguments bind to @1, @2 and @3 in this order, so swapping them would
                    // change which rows are matched and what value is written.
                    res = ipRemoteDb.Update(sSQL, _newBoundariesMode, _assetID, _boundariesMode);
                }
                else
                {
                    // A missing connection is reported with its own code, while an exception
                    // leaves NOT_OK and 0.
                    res.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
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
                    if (ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return (res);
        }

        /// <summary>
        /// Returns the active elements of the playlist item with the given name, ordered by their
        /// Left column. If several items share the name, TOP 1 picks one, and which one is not
        /// fixed by an ORDER BY.
        /// </summary>
        public ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetElemsFromPlaylistName(string _name)
        {
            string sSQL = string.Empty;
            IInfraRemoteDb ipRemoteDb = null;
            IDAPrivateIpdBasedPlaylistElem elem = null;
            SqlDataReader sqlReadCursor = null;
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> w_Result = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>>(ReturnCode.NOT_OK, new List<IDAIpdBasedPlaylistElem>());

            try
            {
                ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("PlaylistElemStatic", m_LogType);

                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The ACTIVE status is inlined as its numeric value, and only the name is
                    // passed as a parameter.
                    sSQL = "SELECT * FROM IpdBasedPlaylistElem WHERE SQLStatus = " + (byte)CIPRemoteConstants.SQLStatus.ACTIVE +
                           " AND IpdBasedPlaylistItemID = (SELECT TOP 1 id FROM IpdBasedPlaylistItem WHERE [Name] = @1) ORDER BY [Left]";

                    w_Result.ReturnCode = ipRemoteDb.Select(ref sqlReadCursor, sSQL, _name);
                    // The comparison goes through ReturnCodeGeneric's operators with ReturnCode.
                    // On failure, the empty list set at the start is returned.
                    if (w_Result == ReturnCode.OK)
                    {
                        w_Result.ReturnValue = new List<IDAIpdBasedPlaylistElem>();
                        while (sqlReadCursor.Read())
                        {
                            elem = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
                            // Each row is mapped onto a new element object by SetFieldValue, so
                            // the column set of "SELECT *" must be what that method reads.
                            elem.SetFieldValue(sqlReadCursor, false);
                            w_Result.ReturnValue.Add(elem);
                        }
                    }
                }
                else
                {
                    w_Result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Unlike the other methods, this finally block has no inner try. An exception from
                // Close, Dispose or Destroy therefore leaves the method instead of being logged.
                if (sqlReadCursor != null)
                {
                    sqlReadCursor.Close();
                    sqlReadCursor.Dispose();
                    sqlReadCursor = null;
                }
                if (ipRemoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                    ipRemoteDb = null;
                }
            }
            return (w_Result);
        }

        #endregion

        #endregion

    }
}
