/*
 * Reads storage, asset and playlist-element records from a remote SQL database and, in
 * CheckTagInfo, moves or deletes the timecode tags of a playlist element after its bounds change.
 * Each public method opens its own database handle through InfraFactoryDataAccess, runs one or
 * more parameterized queries, and returns its results either in caller-supplied collections or in
 * a ReturnCodeGeneric. Exceptions are logged under m_LogType and not rethrown. A finally block
 * then disposes the reader and destroys the handle. The methods share no state beyond m_LogType,
 * so none depends on another having been called first. CheckTagConflict is a private helper used
 * only by CheckTagInfo.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Holds no per-call data. Every method acquires and releases its own IInfraRemoteDb handle, so
    /// results never carry over from one call to the next.
    /// </summary>
    internal class VirtualElemStatic : IDAVirtualElemStatic
    {
        /// <summary>
        /// Category string passed to CreateIInfraRemoteDb and to every Log.AddException call in
        /// this class.
        /// </summary>
        protected string m_LogType = "DADataObject";
        /// <summary>
        /// Appends to four caller-owned collections without clearing them first, so repeated calls
        /// accumulate entries. _xts and _groups grow in step, one serial/group-name pair per online
        /// network storage that has a matching GroupVarID row. Offline storages go only into
        /// _groupStorageOfflineDico. The dictionaries map a group ID to a list in which each serial
        /// appears only once, while the two lists are not deduplicated.
        /// </summary>
        public ReturnCode GetGroupVarIDOfStorageXT(ref List<int> _xts, ref List<string> _groups, ref Dictionary<int, List<int>> _groupStorageOnlineDico, ref Dictionary<int, List<int>> _groupStorageOfflineDico)
        {
            SqlDataReader dataReader = null;
            IInfraRemoteDb db = null;
            // retCode starts as NOT_OK and is reassigned only when the handle is not connected.
            // The outcome of the queries shows up in the filled collections, not in this code.
            ReturnCode retCode = ReturnCode.NOT_OK;

            string query = "";

            try
            {
                // The handle is destroyed in finally whichever path is taken, including when
                // Status is not CONNECTED.
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetStorageXTOfGroupVarID", m_LogType);
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // storages
                    query = "Select SerialNumber,GroupVarID.Name,GroupVarID.ID,Storage.State from Storage, GroupVarID where Type = @1 and Storage.GroupVarID = GroupVarID.ID";
                    // @1 is the network storage type. Columns are 0 SerialNumber, 1 group name, 2
                    // group ID and 3 State. Because the join sits in the where clause, a storage
                    // whose GroupVarID has no matching GroupVarID row yields no row.
                    if (db.Select(ref dataReader, query, CIPRemoteConstants.StorageType.NETWORK) == ReturnCode.OK)
                    {
                        while (dataReader.Read())
                        {
                            // State is read as a byte, and any value other than ONLINE is treated
                            // as offline.
                            if (dataReader.GetByte(3) == (byte)CIPRemoteConstants.StorageState.ONLINE)
                            {
                                // Only online storages feed the two parallel lists: index i of
                                // _xts and index i of _groups describe the same row.
                                _xts.Add(dataReader.GetInt32(0));
                                _groups.Add(dataReader.GetString(1));
                                // Creates the per-group list on first sight of a group ID. The
                                // Contains check keeps each serial once, so two rows with serial
                                // 12 in group 3 leave the list for key 3 as [12].
                                if (!_groupStorageOnlineDico.ContainsKey(dataReader.GetInt32(2)))
                                {
                                    _groupStorageOnlineDico.Add(dataReader.GetInt32(2), new List<int>());
                                }
                                if (!_groupStorageOnlineDico[dataReader.GetInt32(2)].Contains(dataReader.GetInt32(0)))
                                {
                                    _groupStorageOnlineDico[dataReader.GetInt32(2)].Add(dataReader.GetInt32(0));
                                }
                            }
                            else
                            {
                                // Offline rows are grouped the same way, but into the offline
                                // dictionary only.
                                if (!_groupStorageOfflineDico.ContainsKey(dataReader.GetInt32(2)))
                                {
                                    _groupStorageOfflineDico.Add(dataReader.GetInt32(2), new List<int>());
                                }
                                if (!_groupStorageOfflineDico[dataReader.GetInt32(2)].Contains(dataReader.GetInt32(0)))
                                {
                                    _groupStorageOfflineDico[dataReader.GetInt32(2)].Add(dataReader.GetInt32(0));
                                }
                            }
                        }
                        // Closing and nulling the reader lets the same variable take the second
                        // query's reader. It also keeps finally from disposing a reader that is
                        // already closed.
                        dataReader.Close();
                        dataReader = null;
                    }

                    // speciaux machine CH
                    query = "Select SerialNumber,Storage.State from Storage where Type = @1 AND ((TypeMachine = @2 AND Storage.GroupVarID = 0) OR TypeMachine = @3)";
                    // Selects network storages that are ELEM machines with GroupVarID 0, or
                    // RESENTER machines whatever their group. All of them are pooled under key -1
                    // rather than a group ID. A RESENTER storage whose group has a matching row is
                    // therefore listed both under its group ID and under -1.
                    if (db.Select(ref dataReader, query, (byte)CIPRemoteConstants.StorageType.NETWORK, (byte)CIPRemoteConstants.TypeMachine.ELEM, (byte)CIPRemoteConstants.TypeMachine.RESENTER) == ReturnCode.OK)
                    {
                        while (dataReader.Read())
                        {
                            if (dataReader.GetByte(1) == (byte)CIPRemoteConstants.StorageState.ONLINE)
                            {
                                // -1 is the key for this pooled set in both dictionaries. Its
                                // serials are not added to _xts or _groups.
                                if (!_groupStorageOnlineDico.ContainsKey(-1))
                                {
                                    _groupStorageOnlineDico.Add(-1, new List<int>());
                                }
                                if (!_groupStorageOnlineDico[-1].Contains(dataReader.GetInt32(0)))
                                {
                                    _groupStorageOnlineDico[-1].Add(dataReader.GetInt32(0));
                                }
                            }
                            else
                            {
                                if (!_groupStorageOfflineDico.ContainsKey(-1))
                                {
                                    _groupStorageOfflineDico.Add(-1, new List<int>());
                                }
                                if (!_groupStorageOfflineDico[-1].Contains(dataReader.GetInt32(0)))
                                {
                                    _groupStorageOfflineDico[-1].Add(dataReader.GetInt32(0));
                                }
                            }
                        }
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                else
                {
                    // Returned only when the handle reports a status other than CONNECTED; no
                    // query is attempted in that case.
                    retCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _ex)
            {
                // Exceptions are logged and swallowed, so the caller may receive collections
                // filled only up to the failing row.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                // The nested try keeps a failure while releasing resources from escaping the
                // method. Such a failure is only logged.
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Dispose();
                        dataReader = null;
                    }

                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }
            return retCode;
        }

        /// <summary>
        /// Resolves an asset item to its asset's VirtualVarID in two scalar steps:
        /// AssetItem.AssetID, then Asset.VirtualVarID. For example, item 42 with AssetID 7, whose
        /// asset has VirtualVarID "V1", returns "V1" with OK. If either step yields null, DBNull or
        /// an unexpected type, the value stays "" and the code is never set to OK.
        /// </summary>
        public ReturnCodeGeneric<string> GetVirtualVarIDOfAssetItem(int _assetItemID)
        {
            IInfraRemoteDb db = null;
            // The result starts with an empty string value. Only the fully successful path below
            // sets both code and value.
            ReturnCodeGeneric<string> retCodeGeneric = new ReturnCodeGeneric<string>("");
            object resDB = null;
            string assetID = "";
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetVirtualVarIDOfAssetItem", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    string query = "Select AssetID from AssetItem where ID = @1";
                    if (db.Scalar(ref resDB, query, _assetItemID) == ReturnCode.OK)
                    {
                        // The second query runs only when AssetID came back as a boxed int. A
                        // missing row or a NULL AssetID stops the chain here.
                        if (resDB != null && resDB != DBNull.Value && resDB is int)
                        {
                            query = "SELECT VirtualVarID FROM Asset WHERE ID=@1";
                            // The (int)resDB argument is evaluated before Scalar writes to resDB
                            // through ref, so the first query's result is what gets passed as @1.
                            if (db.Scalar(ref resDB, query, (int)resDB) == ReturnCode.OK)
                            {
                                // The value is accepted only as a string; a NULL VirtualVarID
                                // leaves the empty default in place.
                                if (resDB != null && resDB != DBNull.Value && resDB is string)
                                {
                                    assetID = (string)resDB;
                                    retCodeGeneric.ReturnCode = ReturnCode.OK;
                                    retCodeGeneric.ReturnValue = assetID;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                // A logged exception leaves the default result, with its empty value and no OK
                // code.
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
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }
            return retCodeGeneric;
        }

        /// <summary>
        /// Builds one identifier object per IdentifiantPlaylistElem row of the given element. The
        /// list is empty when there are no rows, when the handle is not connected, or when an
        /// exception occurred before the first row.
        /// </summary>
        public ReturnCodeGeneric<List<IDAIdentifiantPlaylistElem>> GetIdentifiantsPlaylistElem(int _elemID)
        {
            SqlDataReader dataReader = null;
            IInfraRemoteDb db = null;
            IDAIdentifiantPlaylistElem Identifiant;
            // The list is created up front so callers always get a non-null ReturnValue. On an
            // exception it may hold the rows read so far.
            ReturnCodeGeneric<List<IDAIdentifiantPlaylistElem>> retCodeGeneric = new ReturnCodeGeneric<List<IDAIdentifiantPlaylistElem>>(new List<IDAIdentifiantPlaylistElem>());

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIdentifiantsPlaylistElem", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    string query =  "Select AssetGuid, VarID, ClipLouthID, [Index] from IdentifiantPlaylistElem where PlaylistElemID = @1";
                    if (db.Select(ref dataReader, query, _elemID) == ReturnCode.OK)
                    {
                        while (dataReader.Read())
                        {
                            // A fresh object is created per row; reusing one would make every list
                            // entry the same instance.
                            Identifiant = DAFactory.Instance.CreateIDAIdentifiantPlaylistElem("GetIdentifiantsPlaylistElem");

                            Identifiant.PlaylistElemID.Value = _elemID;
                            // A NULL column leaves that field at whatever the factory gave the new
                            // object.
                            if (!dataReader.IsDBNull(0)) { Identifiant.AssetGuid.Value = dataReader.GetGuid(0); }
                            if (!dataReader.IsDBNull(1)) { Identifiant.VarID.Value = dataReader.GetString(1); }
                            if (!dataReader.IsDBNull(2)) { Identifiant.ClipLouthID.Value = dataReader.GetString(2); }
                            if (!dataReader.IsDBNull(3)) { Identifiant.Index.Value = dataReader.GetInt32(3); }
                            // Clears the change flags the assignments above just set. The object
                            // then reads as unmodified, matching the database, and a later save
                            // would not rewrite these fields.
                            Identifiant.ResetAllWasChanged();

                            retCodeGeneric.ReturnValue.Add(Identifiant);
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                // Rows read before the failure stay in the returned list.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Dispose();
                        dataReader = null;
                    }

                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }
            return retCodeGeneric;
        }

        /// <summary>
        /// Lists playlists affected by restoring an asset item. It looks for asset items whose
        /// elements reference, through IdentifiantPlaylistElem, the same VarID as the given item.
        /// Each such element is then checked against its bounds, and a display entry is added when
        /// the element no longer fits. One playlist can appear several times when several of its
        /// elements qualify.
        /// </summary>
        public ReturnCodeGeneric<List<IDADisplayPaylistConcernedByRestore>> GetPlaylistConcernedByRestoreAsset(int _assetItemID, DAModeID modeId)
        {
            SqlDataReader dataReader = null;
            IInfraRemoteDb db = null;
            ReturnCodeGeneric<List<IDADisplayPaylistConcernedByRestore>> retCodeGeneric = new ReturnCodeGeneric<List<IDADisplayPaylistConcernedByRestore>>(new List<IDADisplayPaylistConcernedByRestore>());
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistConcernedByRestoreAsset", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    // The leading column depends on modeId and supplies the label read back as
                    // column 0. The fixed columns follow it: 1 playlist number, 2 PrimaryType, 3
                    // LimitDuration, 4/5 TOD limits, 6/7 user limits, 8/9 element bounds, 10
                    // BoundariesMode, 11 name, 12 DisplayLsmKey, 13 VideoFormat.
                    string specificText = "";
                    if (modeId == DAModeID.UmId)
                    {
                        specificText = specificText + "IpdBasedPlaylistItem.UmID, ";
                    }
                    else if (modeId == DAModeID.VarId)
                    {
                        specificText = specificText + "IpdBasedPlaylistItem.VarID, ";
                    }
                    else if (modeId == DAModeID.Name)
                    {
                        specificText = specificText + "IpdBasedPlaylistItem.Name, ";
                    }

                    // The inner select finds asset items used by modified elements with clip
                    // status FOUND whose identifiers share the given item's VarID. The outer
                    // select then joins every element of those asset items to its playlist item
                    // and asset. It keeps only elements that are virtual or that sit on a playlist
                    // whose LSM serial differs from the asset item's. distinct removes identical
                    // rows only.
                    string query =  "Select distinct " + specificText + " IpdBasedPlaylistItem.DisplayLsmPlaylistNum,Asset.PrimaryType,Asset.LimitDuration, AssetItem.AssetItemTodLimitIn, AssetItem.AssetItemTodLimitOut, AssetItem.AssetItemUserLimitIn, AssetItem.AssetItemUserLimitOut,IpdBasedPlaylistElem.INVirtual,IpdBasedPlaylistElem.OUTVirtual,IpdBasedPlaylistElem.BoundariesMode, AssetItem.Name, AssetItem.DisplayLsmKey, AssetItem.VideoFormat from AssetItem,IpdBasedPlaylistItem,IpdBasedPlaylistElem, Asset where " +
                                    "AssetItem.ID in (select distinct IpdBasedPlaylistElem.AssetItemID from IpdBasedPlaylistElem, IdentifiantPlaylistElem,IpdBasedPlaylistItem where IpdBasedPlaylistElem.ID = IdentifiantPlaylistElem.PlaylistElemID and IpdBasedPlaylistElem.SQLStatus = @3 and IpdBasedPlaylistElem.ClipStatus = @2 " +
                                    " and IdentifiantPlaylistElem.VarID IN (Select VarID from AssetItem where AssetItem.ID = @1)) " +
                                    "and IpdBasedPlaylistElem.AssetItemID = AssetItem.ID and IpdBasedPlaylistItem.ID = IpdBasedPlaylistElem.IpdBasedPlaylistItemID" +
                                                        " and (IpdBasedPlaylistElem.ClipLouthID = @4 OR IpdBasedPlaylistItem.LsmSerialNum != AssetItem.LsmSerialNum) and AssetItem.AssetID = Asset.ID";

                    // Parameters are @1 the asset item ID, @2 FOUND, @3 MODIFIED and @4 the
                    // virtual clip Louth ID as text.
                    ReturnCode rc = db.Select(ref dataReader, query, _assetItemID, (byte)CIPRemoteConstants.ElemPlsClipStatus.FOUND, (byte)CIPRemoteConstants.ElemPlsSQLStatus.MODIFIED, MulticamUtilities.VirtualClipLouthID.ToString());
                    if (rc == ReturnCode.OK)
                    {
                        while (dataReader.Read())
                        {
                            // Elements with BoundariesMode NO_MODE are skipped without any bounds
                            // check.
                            if (dataReader.GetByte(10) != (byte)CIPRemoteConstants.BountariesMode.NO_MODE)
                            {
                                TimeCode elemTodIn = new TimeCode();
                                // elemTodIn is read from column 9 and elemTodOut from column 8. A
                                // NULL column 8 leaves elemTodOut at a default-constructed
                                // TimeCode.
                                elemTodIn.FromDB((ulong)(dataReader.GetInt64(9)));

                                TimeCode elemTodOut = new TimeCode();
                                if (!dataReader.IsDBNull(8))
                                    elemTodOut.FromDB((ulong)(dataReader.GetInt64(8)));

                                if (dataReader.GetByte(10) == (byte)CIPRemoteConstants.BountariesMode.ABSOLUTE)
                                {
                                    // The video standard comes from the low three bits of
                                    // VideoFormat, so 0x0D & 0x07 gives 0x05. LimitDuration
                                    // (column 3) is then loaded with SetIRQ in that standard.
                                    TimeCode LimitDuration = new TimeCode((CIPRemoteConstants.LSM_Video)(dataReader.GetByte(13) & (byte)0x07));
                                    LimitDuration.SetIRQ((uint)dataReader.GetInt32(3));

                                    // ABSOLUTE mode is tested before PrimaryType, so in that mode
                                    // only the duration counts. The playlist is reported when the
                                    // element runs longer than the asset's limit duration.
                                    TimeCode elemDuration = TimeCode.GetDuration(elemTodIn, elemTodOut);
                                    if (LimitDuration < elemDuration)
                                    {
                                        if (!dataReader.IsDBNull(0) && !dataReader.IsDBNull(1))
                                        {
                                            IDADisplayPaylistConcernedByRestore displayInfo = DAFactory.Instance.CreateIDADisplayPaylistConcernedByRestore("GetPlaylistConcernedByResoreAsset", dataReader.GetString(0).Trim(), dataReader.GetString(1), dataReader.GetString(11), dataReader.GetString(12));
                                            retCodeGeneric.ReturnValue.Add(displayInfo);
                                        }
                                    }
                                }
                                else if (dataReader.GetByte(2) == (byte)CIPRemoteConstants.AssetItemPrimaryType.ASSET_CLIPITEM)
                                {
                                    // Clip items are compared with the item's TOD limits (columns
                                    // 4 and 5). An element is reported only when it lies wholly
                                    // outside them: element 100–200 against limits 250–400 is
                                    // reported because 200 < 250, while 200–300 overlaps and is
                                    // not.
                                    TimeCode todIn = new TimeCode();
                                    todIn.FromDB((ulong)(dataReader.GetInt64(4)));
                                    TimeCode todOut = new TimeCode();
                                    todOut.FromDB((ulong)(dataReader.GetInt64(5)));
                                    // Columns 0 and 1 must be non-NULL because they become the
                                    // label and playlist number of the display entry.
                                    if ((elemTodOut < todIn || elemTodIn > todOut) && (!dataReader.IsDBNull(0) && !dataReader.IsDBNull(1)))
                                    {
                                        IDADisplayPaylistConcernedByRestore displayInfo = DAFactory.Instance.CreateIDADisplayPaylistConcernedByRestore("GetPlaylistConcernedByResoreAsset", dataReader.GetString(0).Trim(), dataReader.GetString(1), dataReader.GetString(11), dataReader.GetString(12));
                                        retCodeGeneric.ReturnValue.Add(displayInfo);
                                    }
                                }
                                else if (dataReader.GetByte(2) == (byte)CIPRemoteConstants.AssetItemPrimaryType.ASSET_SUBCLIP)
                                {
                                    // Subclips use the user limits (columns 6 and 7) with the same
                                    // wholly-outside test as clip items.
                                    TimeCode todIn = new TimeCode();
                                    todIn.FromDB((ulong)(dataReader.GetInt64(6)));
                                    TimeCode todOut = new TimeCode();
                                    todOut.FromDB((ulong)(dataReader.GetInt64(7)));
                                    if (elemTodOut < todIn || elemTodIn > todOut)
                                    {
                                        if (!dataReader.IsDBNull(0) && !dataReader.IsDBNull(1))
                                        {
                                            IDADisplayPaylistConcernedByRestore displayInfo = DAFactory.Instance.CreateIDADisplayPaylistConcernedByRestore("GetPlaylistConcernedByResoreAsset", dataReader.GetString(0).Trim(), dataReader.GetString(1), dataReader.GetString(11), dataReader.GetString(12));
                                            retCodeGeneric.ReturnValue.Add(displayInfo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                // Entries found before a failure stay in the returned list.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Dispose();
                        dataReader = null;
                    }

                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }
            return retCodeGeneric;
        }
                    
        /// <summary>
        /// Maps each element ID that matches the given storage and asset item type to a two-item
        /// list: [LSM serial, playlist item ID]. The serial is 0 when it is NULL or not positive,
        /// so -5 becomes [0, item] and 17 becomes [17, item]. Each query has a UNION second branch
        /// that matches elements through their identifiers by VarID or asset Guid, and that branch
        /// does not filter on clip status.
        /// </summary>
        public ReturnCodeGeneric<Dictionary<int, List<uint>>> GetMatchingElems(int _StorageID, CIPRemoteConstants.AssetItemType _AssetItemType)
        {
            SqlDataReader dataReader = null;
            IInfraRemoteDb db = null;
            ReturnCodeGeneric<Dictionary<int, List<uint>>> retCodeGeneric = new ReturnCodeGeneric<Dictionary<int, List<uint>>>(new Dictionary<int, List<uint>>());

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistConcernedByRestoreAsset", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    string query = string.Empty;

                    // VIRTUAL items are matched through the element's AssetItemID; every other
                    // type goes through its AssetID, via the asset items of that type on the
                    // storage.
                    if (_AssetItemType == CIPRemoteConstants.AssetItemType.VIRTUAL)
                    {
                        query = "Select IpdBasedPlaylistElem.ID , IpdBasedPlaylistItem.LsmSerialNum,IpdBasedPlaylistElem.IpdBasedPlaylistItemID from IpdBasedPlaylistElem, IpdBasedPlaylistItem where IpdBasedPlaylistItem.ID = IpdBasedPlaylistElem.IpdBasedPlaylistItemID and IpdBasedPlaylistElem.AssetItemID IN(Select ID from AssetItem where StorageID = @1 and Type = @4) " +
                                          " and IpdBasedPlaylistElem.ClipStatus = @2 and IpdBasedPlaylistElem.SQLStatus = @3 UNION Select IpdBasedPlaylistElem.ID , IpdBasedPlaylistItem.LsmSerialNum,IpdBasedPlaylistElem.IpdBasedPlaylistItemID from IpdBasedPlaylistElem, IpdBasedPlaylistItem,IdentifiantPlaylistElem where IpdBasedPlaylistItem.ID = IpdBasedPlaylistElem.IpdBasedPlaylistItemID and IpdBasedPlaylistElem.SQLStatus = @3 and IpdBasedPlaylistElem.ID = IdentifiantPlaylistElem.PlaylistElemID and (IdentifiantPlaylistElem.VarID IN (Select VarID from AssetItem where StorageID = @1 and Type = @4) OR IdentifiantPlaylistElem.AssetGuid IN (Select Asset.Guid from Asset, AssetItem where AssetItem.AssetID = Asset.ID and  AssetItem.StorageID = @1 and AssetItem.Type = @4)) order by IpdBasedPlaylistElem.IpdBasedPlaylistItemID";
                    }
                    else
                    {
                        query = "Select IpdBasedPlaylistElem.ID , IpdBasedPlaylistItem.LsmSerialNum,IpdBasedPlaylistElem.IpdBasedPlaylistItemID from IpdBasedPlaylistElem, IpdBasedPlaylistItem where IpdBasedPlaylistItem.ID = IpdBasedPlaylistElem.IpdBasedPlaylistItemID and IpdBasedPlaylistElem.AssetID IN(Select AssetID from AssetItem where StorageID = @1 and Type = @4) " +
                                          " and IpdBasedPlaylistElem.ClipStatus = @2 and IpdBasedPlaylistElem.SQLStatus = @3 UNION Select IpdBasedPlaylistElem.ID , IpdBasedPlaylistItem.LsmSerialNum,IpdBasedPlaylistElem.IpdBasedPlaylistItemID from IpdBasedPlaylistElem, IpdBasedPlaylistItem,IdentifiantPlaylistElem where IpdBasedPlaylistItem.ID = IpdBasedPlaylistElem.IpdBasedPlaylistItemID and IpdBasedPlaylistElem.SQLStatus = @3 and IpdBasedPlaylistElem.ID = IdentifiantPlaylistElem.PlaylistElemID and (IdentifiantPlaylistElem.VarID IN (Select VarID from AssetItem where StorageID = @1 and Type = @4) OR IdentifiantPlaylistElem.AssetGuid IN (Select Asset.Guid from Asset, AssetItem where AssetItem.AssetID = Asset.ID and  AssetItem.StorageID = @1 and AssetItem.Type = @4)) order by IpdBasedPlaylistElem.IpdBasedPlaylistItemID";
                    }
                    // Parameters are @1 the storage ID, @2 FOUND, @3 MODIFIED and @4 the asset
                    // item type as a byte, shared by both UNION branches.
                    ReturnCode rc = db.Select(ref dataReader, query, _StorageID, (byte)CIPRemoteConstants.ElemPlsClipStatus.FOUND, (byte)CIPRemoteConstants.ElemPlsSQLStatus.MODIFIED, (byte)_AssetItemType);
                    if (rc == ReturnCode.OK)
                    {
                        // OK is set as soon as the select succeeds, before any row is read. An
                        // empty dictionary with OK therefore means no matching element.
                        retCodeGeneric.ReturnCode = ReturnCode.OK;
                        while (dataReader.Read())
                        {
                            List<uint> values = new List<uint>();
                            // UNION removes identical rows from the two branches, so an element
                            // found by both appears once.
                            if (dataReader.IsDBNull(1) || dataReader.GetInt32(1) <= 0)
                            {
                                values.Add(0);
                                values.Add((uint)dataReader.GetInt32(2));
                                retCodeGeneric.ReturnValue.Add(dataReader.GetInt32(0), values);
                            }
                            else
                            {
                                values.Add((uint)dataReader.GetInt32(1));
                                values.Add((uint)dataReader.GetInt32(2));
                                retCodeGeneric.ReturnValue.Add(dataReader.GetInt32(0), values);
                            }
                        }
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
                    if (dataReader != null)
                    {
                        dataReader.Dispose();
                        dataReader = null;
                    }

                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }
            return retCodeGeneric;
        }

        /// <summary>
        /// Maps matching element IDs to the LSM serial of their playlist, with 0 when the serial is
        /// NULL or not positive. The first branch matches by asset item, or by asset in the
        /// delete-clip case. The second branch matches through identifiers sharing the VarID of a
        /// non-OFFLINE asset item. Both branches require SQLStatus MODIFIED.
        /// </summary>
        public ReturnCodeGeneric<Dictionary<int, uint>> GetMatchingElem(int _assetItemID, bool _checkNetworkXTOnly, bool DueToARetrimOfTheClip, bool _fromDeleteClipInAsset = false, int _assetID = -1)
        {
            SqlDataReader dataReader = null;
            IInfraRemoteDb db = null;
            ReturnCodeGeneric<Dictionary<int, uint>> retCodeGeneric = new ReturnCodeGeneric<Dictionary<int, uint>>(new Dictionary<int, uint>());
            int _param = 0;

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMatchingElem", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    string query = "Select IpdBasedPlaylistElem.ID , IpdBasedPlaylistItem.LsmSerialNum from IpdBasedPlaylistElem, IpdBasedPlaylistItem where IpdBasedPlaylistItem.ID = IpdBasedPlaylistElem.IpdBasedPlaylistItemID and IpdBasedPlaylistElem.AssetItemID = @1 and IpdBasedPlaylistElem.SQLStatus = @2 ";
                    _param = _assetItemID;
                    // The asset-level query is used only when _fromDeleteClipInAsset is true and
                    // _assetID is positive; with the default -1 the asset item query stays. _param
                    // carries whichever ID was chosen into @1 for both branches.
                    if(_fromDeleteClipInAsset && _assetID >0)
                    {
                        query = "Select IpdBasedPlaylistElem.ID , IpdBasedPlaylistItem.LsmSerialNum from IpdBasedPlaylistElem, IpdBasedPlaylistItem where IpdBasedPlaylistItem.ID = IpdBasedPlaylistElem.IpdBasedPlaylistItemID and IpdBasedPlaylistElem.AssetID = @1 and IpdBasedPlaylistElem.SQLStatus = @2 ";
                        _param = _assetID;
                    }

                    // The clip-status filter is appended before the UNION text, so it narrows only
                    // the first branch.
                    if (_checkNetworkXTOnly)
                    {
                        // The enum is cast to byte so its numeric value, not its name, is written
                        // into the SQL text.
                        query = query + " and IpdBasedPlaylistElem.ClipStatus = " + (byte)CIPRemoteConstants.ElemPlsClipStatus.FOUND; 
                    }

                    // @1 here is the same _param as in the first branch, and @3 is the OFFLINE
                    // status that excludes offline asset items.
                    query = query + " UNION Select IpdBasedPlaylistElem.ID , IpdBasedPlaylistItem.LsmSerialNum from IpdBasedPlaylistElem, IpdBasedPlaylistItem,IdentifiantPlaylistElem where " +
                                          "IpdBasedPlaylistItem.ID = IpdBasedPlaylistElem.IpdBasedPlaylistItemID and IpdBasedPlaylistElem.SQLStatus = @2 and IpdBasedPlaylistElem.ID = IdentifiantPlaylistElem.PlaylistElemID " +
                                          "and IdentifiantPlaylistElem.VarID IN (Select VarID from AssetItem where AssetItem.ID = @1 and AssetItem.Status != @3 )";

                    // Parameters are @1 the chosen ID, @2 MODIFIED and @3 OFFLINE.
                    ReturnCode rc = db.Select(ref dataReader, query, _param, (byte)CIPRemoteConstants.ElemPlsSQLStatus.MODIFIED, (byte)CIPRemoteConstants.AssetItemStatus.OFFLINE);
                    if (rc == ReturnCode.OK)
                    {
                        while (dataReader.Read())
                        {
                            // Unlike GetMatchingElems, the return code is not set to OK here; only
                            // the dictionary is filled.
                            if (dataReader.IsDBNull(1) || dataReader.GetInt32(1) <= 0)
                            {
                                retCodeGeneric.ReturnValue.Add(dataReader.GetInt32(0), 0);
                            }
                            else
                            {
                                retCodeGeneric.ReturnValue.Add(dataReader.GetInt32(0), (uint)dataReader.GetInt32(1));
                            }
                        }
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
                    if (dataReader != null)
                    {
                        dataReader.Dispose();
                        dataReader = null;
                    }

                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }
            return retCodeGeneric;
        }

        /// <summary>
        /// Repositions the modified tags of curElem after its bounds change, using LinkTo: first
        /// image, a fixed image, or last image. Each tag is either moved and saved with UpdateInDB,
        /// or marked DELETE when it would collide with another tag or fall outside the element.
        /// _oldFieldIn is the element's previous in point, used to keep fixed-image tags at the
        /// same offset. Tags are processed in list order, and a tag moved earlier counts at its new
        /// position in later conflict checks.
        /// </summary>
        public void CheckTagInfo(IDAIpdBasedPlaylistElem curElem, uint _oldFieldIn, bool _isTrain)
        {
            SqlDataReader dataReader = null;
            IInfraRemoteDb db = null;

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckTagInfo", m_LogType);

                // Only db.Status is consulted here. Tag reads and writes go through
                // privateDataPlaylistTag and through each tag's UpdateInDB.
                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    IDAPrivateIpdBasedPlaylistTag privateDataPlaylistTag = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistTag();
                    ReturnCodeGeneric<List<IDAIpdBasedPlaylistTag>> retCodeGenericTag = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistTag>>(ReturnCode.NOT_OK, null);
                    // Loads only the tags of this element whose SQLStatus is MODIFIED; @1 is the
                    // element ID.
                    retCodeGenericTag = privateDataPlaylistTag.SelectFromDB("Select * from IpdBasedPlaylistTag where IpdBasedPlaylistElemID = @1 and SQLStatus = @2", new object[] { curElem.ID.Value, (byte)CIPRemoteConstants.TagSQLStatus.MODIFIED }, false);
                    if (retCodeGenericTag == ReturnCode.OK && retCodeGenericTag.ReturnValue.Count > 0)
                    {

                        bool toUpdate = true;

                        int index = 0;

                        uint todOut = curElem.VideoBorneOut.Value;
                        if (_isTrain)
                        {
                            if (curElem.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.TYPE_DUREE)
                            {
                                todOut = curElem.VideoBorneIn.Value + curElem.VideoBorneOut.Value;
                            }
                            else if (curElem.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.TYPE_ILLIMITE)
                            {
                                // An unlimited out bound uses uint.MaxValue, so no fixed-image tag
                                // can fall after the out point.
                                todOut = uint.MaxValue;
                            }
                        }
                        
                        foreach (IDAIpdBasedPlaylistTag curTagData in retCodeGenericTag.ReturnValue)
                        {

                            // Virtual elements keep their name and UMID tags but rewrite their
                            // parameter. Every other tag type falls through to the position logic
                            // below.
                            if (curElem.ClipLouthID.Value == MulticamUtilities.VirtualClipLouthID)
                            {
                                // cas virtuel
                                if (curTagData.Command == (byte)CIPRemoteConstants.AssetItemScriptCommand.PLAYELEMNAME)
                                {
                                    // Null padding becomes spaces and is then trimmed away, so
                                    // "AB\0\0" compares as "AB".
                                    string _AssetItemNameTag = Convert.ToString(curTagData.Param.Value);
                                    _AssetItemNameTag = _AssetItemNameTag.Replace('\0', ' ');

                                    // The tag is rewritten to VarID when VarID is empty but the
                                    // tag is not, or when VarID is set and differs from the
                                    // trimmed tag text.
                                    if ((curElem.VarID.Value.Trim() == "" && _AssetItemNameTag.Trim() != "") || (curElem.VarID.Value.Trim() != "" && curElem.VarID.Value != _AssetItemNameTag.Trim()))
                                    {
                                        curTagData.Param.Value = curElem.VarID.Value;
                                        curTagData.UpdateInDB();
                                    }
                                    // Name and UMID tags skip the position logic below.
                                    index++;
                                    continue;
                                }
                                else if (curTagData.Command == (byte)CIPRemoteConstants.AssetItemScriptCommand.PLAYELEMUMID)
                                {
                                    string _AssetItemUmidTag = Convert.ToString(curTagData.Param.Value);
                                    _AssetItemUmidTag = _AssetItemUmidTag.Replace('\0', ' ');

                                    // Same test against VarID as for the name tag, but the value
                                    // written is NameVirtual.
                                    if ((curElem.VarID.Value.Trim() == "" && _AssetItemUmidTag.Trim() != "") || (curElem.VarID.Value.Trim() != "" && curElem.VarID.Value != _AssetItemUmidTag.Trim()))
                                    {
                                        curTagData.Param.Value = curElem.NameVirtual.Value;
                                        curTagData.UpdateInDB();
                                    }
                                    index++;
                                    continue;
                                }
                            }
                            else if (curTagData.Command == (byte)CIPRemoteConstants.AssetItemScriptCommand.PLAYELEMNAME || curTagData.Command == (byte)CIPRemoteConstants.AssetItemScriptCommand.PLAYELEMUMID)
                            {
                                // on laisse tomber le tag
                                curTagData.ResetAllWasChanged();
                                // Clearing every change flag and then flagging only ID makes
                                // UpdateInDB work on the tag's identity together with the DELETE
                                // operation, rather than on its other fields.
                                curTagData.ID.WasChanged = true;
                                curTagData.OperationType.Value = CIPRemoteConstants.PlsOperationType.DELETE;
                                curTagData.UpdateInDB();
                                index++;
                                continue;
                            }

                            toUpdate = true;

                            // First-image tags follow the in point. With ADVANCE, in 1000 and
                            // AdvanceDelayDuration 25, the target is 1025. A tag already at its
                            // target is left untouched.
                            if (curTagData.LinkTo.Value == (byte)CIPRemoteConstants.TagLinkULE.LINKTO_FIRST_IMAGE)
                            {
                                if (curTagData.AdvanceDelay == (byte)CIPRemoteConstants.TagAdvanceDelay.ADVANCE)
                                {
                                    // If another tag with the same PLAY or PRELOAD command already
                                    // sits at the target, this tag is deleted instead of moved.
                                    if (((curElem.VideoBorneIn.Value + (uint)(curTagData.AdvanceDelayDuration)) != curTagData.TcField.Value))
                                    {
                                        toUpdate = CheckTagConflict(retCodeGenericTag.ReturnValue, curElem.VideoBorneIn.Value + curTagData.AdvanceDelayDuration.Value, index);
                                        if (toUpdate)
                                        {
                                            curTagData.TcField.Value = curElem.VideoBorneIn.Value + (uint)curTagData.AdvanceDelayDuration.Value;
                                            curTagData.UpdateInDB();
                                        }
                                        else
                                        {
                                            curTagData.ResetAllWasChanged();
                                            curTagData.ID.WasChanged = true;
                                            curTagData.OperationType.Value = CIPRemoteConstants.PlsOperationType.DELETE;
                                            curTagData.UpdateInDB();
                                        }
                                    }
                                }
                                else
                                {
                                    // Without ADVANCE the tag goes exactly to the in point, with
                                    // the same conflict rule.
                                    if (curElem.VideoBorneIn.Value != curTagData.TcField.Value)
                                    {
                                        toUpdate = CheckTagConflict(retCodeGenericTag.ReturnValue, curElem.VideoBorneIn.Value, index);
                                        if (toUpdate)
                                        {
                                            curTagData.TcField.Value = curElem.VideoBorneIn.Value;
                                            curTagData.UpdateInDB();
                                        }
                                        else
                                        {
                                            curTagData.ResetAllWasChanged();
                                            curTagData.ID.WasChanged = true;
                                            curTagData.OperationType.Value = CIPRemoteConstants.PlsOperationType.DELETE;
                                            curTagData.UpdateInDB();
                                        }
                                    }
                                }
                            }
                            else if (curTagData.LinkTo.Value == (byte)CIPRemoteConstants.TagLinkULE.LINKTO_FIXED_IMAGE)
                            {
                                if (curTagData.TcField.Value > 0)
                                {
                                    if (curElem.VideoBorneIn.Value > curTagData.TcField.Value || todOut < curTagData.TcField.Value)
                                    {
                                        curTagData.TcField.Value = curElem.VideoBorneIn.Value + (curTagData.TcField.Value - _oldFieldIn);
                                    }
                                }

                                if (curElem.VideoBorneIn.Value > curTagData.TcField.Value)
                                {
                                    curTagData.ResetAllWasChanged();
                                    curTagData.ID.WasChanged = true;
                                    curTagData.OperationType.Value = CIPRemoteConstants.PlsOperationType.DELETE;
                                    curTagData.UpdateInDB();
                                }
                                else if (todOut < curTagData.TcField.Value)
                                {
                                    curTagData.ResetAllWasChanged();
                                    curTagData.ID.WasChanged = true;
                                    curTagData.OperationType.Value = CIPRemoteConstants.PlsOperationType.DELETE;
                                    curTagData.UpdateInDB();
                                }
                                else
                                {
                                    curTagData.UpdateInDB();
                                }
                            }
                            else if (curTagData.LinkTo.Value == (byte)CIPRemoteConstants.TagLinkULE.LINKTO_LAST_IMAGE)
                            {
                                if (curTagData.AdvanceDelay == (byte)CIPRemoteConstants.TagAdvanceDelay.DELAY)
                                {
                                    if ((todOut - (uint)(curTagData.AdvanceDelayDuration)) != curTagData.TcField.Value)
                                    {
                                        toUpdate = CheckTagConflict(retCodeGenericTag.ReturnValue, todOut - curTagData.AdvanceDelayDuration.Value, index);
                                        if (toUpdate)
                                        {
                                            curTagData.TcField.Value = todOut - (uint)curTagData.AdvanceDelayDuration.Value;
                                            curTagData.UpdateInDB();
                                        }
                                        else
                                        {
                                            curTagData.ResetAllWasChanged();
                                            curTagData.ID.WasChanged = true;
                                            curTagData.OperationType.Value = CIPRemoteConstants.PlsOperationType.DELETE;
                                            curTagData.UpdateInDB();
                                        }
                                    }
                                }
                                else
                                {
                                    if ((todOut - 1) != curTagData.TcField.Value)
                                    {
                                        toUpdate = CheckTagConflict(retCodeGenericTag.ReturnValue, todOut - 1, index);
                                        if (toUpdate)
                                        {
                                            curTagData.TcField.Value = todOut - 1;
                                            curTagData.UpdateInDB();
                                        }
                                        else
                                        {
                                            curTagData.ResetAllWasChanged();
                                            curTagData.ID.WasChanged = true;
                                            curTagData.OperationType.Value = CIPRemoteConstants.PlsOperationType.DELETE;
                                            curTagData.UpdateInDB();
                                        }
                                    }
                                }
                            }
                            // index follows the position of curTagData in the tag list; the
                            // continue paths above advance it as well.
                            // CheckTagConflict uses it to skip the tag being checked.
                            index++;
                        }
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
                    if (dataReader != null)
                    {
                        dataReader.Dispose();
                        dataReader = null;
                    }

                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }
        }

        /// <summary>
        /// Returns false only when another tag in _tagList, at a position other than indexCourant,
        /// already has TcField equal to newTcField and the same command, and that command is PLAY
        /// or PRELOAD. Tags with any other command never conflict. On an exception the result stays
        /// true.
        /// </summary>
        private bool CheckTagConflict(List<IDAIpdBasedPlaylistTag> _tagList, uint newTcField, int indexCourant)
        {
            bool returnValue = true;
            try
            {
                // The scan reads the tags' current TcField values, including those already moved
                // by CheckTagInfo in this pass.
                for (int cpt = 0; cpt < _tagList.Count; cpt++)
                {
                    if (cpt != indexCourant)
                    {
                        if (_tagList[cpt].TcField.Value == newTcField && _tagList[cpt].Command == _tagList[indexCourant].Command)
                        {
                            // For example, two PLAY tags both aiming at 1025 conflict, while two
                            // tags with another shared command at 1025 do not.
                            if (_tagList[indexCourant].Command == (byte)CIPRemoteConstants.AssetItemScriptCommand.PLAY || _tagList[indexCourant].Command == (byte)CIPRemoteConstants.AssetItemScriptCommand.PRELOAD)
                            {
                                returnValue = false;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }

            return returnValue;
        }
        
        /// <summary>
        /// Looks up the storage by serial number and reports whether its GroupVarID is a positive
        /// int. A missing row, NULL, 0 or a negative value all give false.
        /// </summary>
        public ReturnCodeGeneric<bool> BelongsToGroupVarID(uint _LsmSerialNum)
        {
            IInfraRemoteDb db = null;
            ReturnCodeGeneric<bool> retCodeGeneric = new ReturnCodeGeneric<bool>(false);
            object resDB = null;
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("BelongsToGroupVarID", m_LogType);

                if (db.Status == InfraEnumStatus.CONNECTED)
                {
                    string query = "Select GroupVarID from Storage where SerialNumber = @1";
                    if (db.Scalar(ref resDB, query, _LsmSerialNum) == ReturnCode.OK)
                    {
                        // The type check comes before the cast, so a non-int scalar gives false
                        // rather than throwing.
                        if (resDB != null && resDB != DBNull.Value && resDB is int && (int)resDB > 0)
                            retCodeGeneric.ReturnValue = true;
                        
                        // OK means the query ran, not that the storage exists: an unknown serial
                        // returns OK with false.
                        retCodeGeneric.ReturnCode = ReturnCode.OK;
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
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }
            return retCodeGeneric;
        }
    }
}
