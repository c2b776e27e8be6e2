/*
 * Loads asset items from the SQL database into the shared grouped list s_AssetItemsQueryByGroup,
 * with one inner list per asset, and offers small lookups and updates on Asset and AssetItem rows.
 * LoadAssetItemsFromOneAsset calls IsAssetSynchronized to choose between a single-asset query and
 * a query that also returns the assets linked through MSListID or FillAndKeyID. It then appends
 * groups under a lock and reports where its groups start. LoadAssetItemFromCurrentAssetItem
 * appends a one-item group built mostly from a clip. Every method opens its own CIpRemoteDb and
 * frees it with Destroy in finally, logs exceptions, and returns defaults such as -1, false or an
 * empty string.
 */
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using General = TorvoLinReturnCode.General;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text;
using IpdConnection;
using TorvoLinReturnCode;
using IpdDataObject;
using CLog = Log.CLog.Log;
using CIpRemoteDb;
using RenlaNix;
using IpdUtilities;
using MonitoringManager;


namespace IPClipManager
{
    /// <summary>
    /// API for access to the IPClip list.
    /// </summary>
    public partial class CIPClipManager : IMonitorable
    {

        //
        // The method is used to load clips from an asset
        public void LoadAssetItemsFromOneAsset(int _AssetID, bool _GetSynchronizedAssetItems, CIPRemoteConstants.AssetItemTypeModeFilter _Filter,
                                                out int firstAssetPosition, out bool _IsSynchro)
        {
            IPCMAssetItem assetItem = new IPCMAssetItem();
            string queryString = "";
            // -1 means no asset has been seen yet, so the first row opens a group unless its
            // AssetID is itself -1.
            int oldAssetId = -1;
            // These defaults are what the caller gets when the query fails, returns no rows, or
            // throws before the end of the method.
            _IsSynchro = false;
            firstAssetPosition = -1;
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader reader = null;
            try
            {
                // Select the asset of the current asset item
                db = new CIpRemoteDb.CIpRemoteDb("LoadAssetItemsFromOneAsset", m_LogType);

                // Holds the category of the current row, which is matched against _Filter to
                // decide whether the row is kept.
                CIPRemoteConstants.AssetItemTypeModeFilter _FilterTemp;

                // Both loaders in this class lock this list before appending. Under the lock,
                // Count - 1 and firstAssetPosition refer to groups added by this call and not to
                // groups interleaved by another thread that takes the same lock.
                lock (s_AssetItemsQueryByGroup)
                {
                    // Queries the asset items of the asset and of the assets synchronized with it.
                    if (_GetSynchronizedAssetItems && IsAssetSynchronized(_AssetID))
                    {
                        // Returns the items of the asset itself (AssetID=@2) plus those of every
                        // other asset (a2.ID<>@3) that shares a non-null MSListID or FillAndKeyID
                        // with it. The Online and Type constants are written literally here. ORDER
                        // BY AssetID keeps each asset's rows together, which the grouping below
                        // relies on.
                        queryString = "SELECT AssetID, AssetItem.ID, Type, LsmID, Camera, LsmSerialNum, AssetItem.Name, " +
                                      "AssetItemTodTCIn,AssetItemTodTCOut,AssetItemTodLimitIn,AssetItemTodLimitOut, IsTrain, MediaItemID, " +
                                      "ProtectIn, ProtectOut, BorneIn, BorneOut, Mode, Online, IsMaster, " +
                                      "AssetItemUserTCIn,AssetItemUserTCOut,AssetItemUserLimitIn,AssetItemUserLimitOut, " +
                                      "SourceLouthID, AssetItem.NbChannelAV, AssetItem.AspectRatio, " +
                                      "AssetItem.VideoFormat, AssetItem.VideoFrequency, AssetItem.VideoCompressionType, AssetItem.VideoCompressionRate," +
                                      "AssetItem.StorageID, AssetItem.IpdVideoFormat, AssetItem.DisplayLsmKey, AssetItem.SourceName, AssetItem.SourceLouthID," +
                                      "AssetItem.Is3D," +
                                      "AssetItem.AudioMode, AssetItem.AudioType, AssetItem.DirectoryID  " +
                                " FROM Asset a2,AssetItem WHERE a2.ID=AssetID AND (Online=1 OR Type=2) AND (AssetID=@2 OR " +
                                        "(a2.MSListID is not null AND EXISTS " +
                                        "(SELECT 0 FROM Asset a1 WHERE a1.MSListID is not null AND a1.MSListID=a2.MSListID AND a1.ID=@2 AND a2.ID<>@3)) OR " +
                                        "(a2.FillAndKeyID is not null AND EXISTS" +
                                        "(SELECT 0" +
                                         "  FROM Asset a1 WHERE a1.FillAndKeyID is not null AND a1.FillAndKeyID=a2.FillAndKeyID AND a1.ID=@2 AND a2.ID<>@3)" +
                                       ")" +
                                " ) ORDER BY AssetID ";
                    }
                    // Queries the asset items of one asset.
                    else
                    {
                        // Returns only the items of the one asset, keeping rows that are online or
                        // of Type 2 through parameters @1 and @4. Both queries list the same 40
                        // columns in the same order, so the index-based reads below serve either
                        // text.
                        queryString =
                            "SELECT AssetID, AssetItem.ID, Type, LsmID, Camera, LsmSerialNum, AssetItem.Name, " +
                            "AssetItemTodTCIn,AssetItemTodTCOut,AssetItemTodLimitIn,AssetItemTodLimitOut, IsTrain, MediaItemID, " +
                            "ProtectIn, ProtectOut, BorneIn, BorneOut, Mode, Online, IsMaster, " +
                            "AssetItemUserTCIn,AssetItemUserTCOut,AssetItemUserLimitIn,AssetItemUserLimitOut, " +
                            "SourceLouthID, AssetItem.NbChannelAV, AssetItem.AspectRatio, AssetItem.VideoFormat, AssetItem.VideoFrequency, " +
                            "AssetItem.VideoCompressionType, AssetItem.VideoCompressionRate, AssetItem.StorageID, AssetItem.IpdVideoFormat, " +
                            "AssetItem.DisplayLsmKey, AssetItem.SourceName, AssetItem.SourceLouthID," +
                            "AssetItem.Is3D," +
                            "AssetItem.AudioMode, AssetItem.AudioType, AssetItem.DirectoryID " +
                            "FROM Asset,AssetItem WHERE Asset.ID=AssetID AND (Online=@1 OR Type=@4) AND AssetID=@2 ORDER BY AssetID";
                    }

                    // Four values follow the query text: 1, the asset ID twice, and 2. The
                    // single-asset text uses @1, @2 and @4, and the synchronized text uses @2 and
                    // @3. If Select does not return OK, no group is added and the out values keep
                    // their defaults.
                    if (db.Select(ref reader, queryString, 1, _AssetID, _AssetID, 2) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
                    {
                        while (reader.Read())
                        {
                            // A fresh item is built for every row because each one is stored by
                            // reference in a group list.
                            assetItem = new IPCMAssetItem();
                            assetItem.AssetID.Value = reader.GetInt32(0);
                            assetItem.ID.Value = reader.GetInt32(1);
                            // The type column is a byte and is cast straight to the enum, so an
                            // unknown value still yields an enum value instead of failing.
                            assetItem.Type.Value = (CIPRemoteConstants.AssetItemType)reader.GetByte(2);
                            // Only for AssetItem Type
                            if (assetItem.Type.Value == CIPRemoteConstants.AssetItemType.ASSET_ITEM_TYPE_AV)
                            {
                                // LSM id, camera and serial number are read only for AV items.
                                // Other types keep whatever defaults IPCMAssetItem gives them.
                                if (!reader.IsDBNull(3))
                                {
                                    assetItem.LsmID.Value = reader.GetInt16(3);
                                }
                                if (!reader.IsDBNull(4))
                                {
                                    // Only the first character of the camera string is kept. An
                                    // empty string throws here, which jumps to the catch below and
                                    // ends the load, leaving any groups already added in the
                                    // shared list.
                                    assetItem.Camera.Value = reader.GetString(4)[0];
                                }

                                if (!reader.IsDBNull(5))
                                {
                                    assetItem.LsmSerialNum.Value = reader.GetInt32(5);
                                }
                            }
                            if (!reader.IsDBNull(7))
                            {
                                // The signed 64-bit column is cast to UInt64 before FromDB, so a
                                // negative stored value wraps; for example -1 becomes
                                // 18446744073709551615.
                                assetItem.AssetItemTodTCIn.Value.FromDB((UInt64)reader.GetInt64(7));
                            }
                            if (!reader.IsDBNull(8))
                            {
                                assetItem.AssetItemTodTCOut.Value.FromDB((UInt64)reader.GetInt64(8));
                            }
                            if (!reader.IsDBNull(9))
                            {
                                assetItem.AssetItemTodLimitIn.Value.FromDB((UInt64)reader.GetInt64(9));
                            }
                            if (!reader.IsDBNull(10))
                            {
                                assetItem.AssetItemTodLimitOut.Value.FromDB((UInt64)reader.GetInt64(10));
                            }
                            // IsTrain and MediaItemID are read without an IsDBNull check, so a
                            // NULL in either column raises an exception and stops the load at this
                            // row.
                            assetItem.IsTrain.Value = reader.GetBoolean(11);
                            assetItem.MediaItemID.Value = reader.GetInt32(12);
                            if (!reader.IsDBNull(13))
                            {
                                // Protect and borne values are stored as int and cast to uint, so
                                // -1 would become 4294967295.
                                assetItem.ProtectIn.Value = (uint)reader.GetInt32(13);
                            }
                            if (!reader.IsDBNull(14))
                            {
                                assetItem.ProtectOut.Value = (uint)reader.GetInt32(14);
                            }
                            if (!reader.IsDBNull(15))
                            {
                                assetItem.BorneIn.Value = (uint)reader.GetInt32(15);
                            }
                            if (!reader.IsDBNull(16))
                            {
                                assetItem.BorneOut.Value = (uint)reader.GetInt32(16);
                            }
                            if (!reader.IsDBNull(17))
                            {
                                assetItem.Mode.Value = (CIPRemoteConstants.Mode)reader.GetByte(17);
                            }
                            if (!reader.IsDBNull(18))
                            {
                                assetItem.Online.Value = (CIPRemoteConstants.OnlineStatus)reader.GetByte(18);
                            }
                            if (!reader.IsDBNull(19))
                            {
                                assetItem.IsMaster.Value = (CIPRemoteConstants.AssetItemMaster)reader.GetByte(19);
                            }
                            if (!reader.IsDBNull(20))
                            {
                                assetItem.AssetItemUserTCIn.Value.FromDB((UInt64)reader.GetInt64(20));
                            }
                            if (!reader.IsDBNull(21))
                            {
                                assetItem.AssetItemUserTCOut.Value.FromDB((UInt64)reader.GetInt64(21));
                            }
                            if (!reader.IsDBNull(22))
                            {
                                assetItem.AssetItemUserLimitIn.Value.FromDB((UInt64)reader.GetInt64(22));
                            }
                            if (!reader.IsDBNull(23))
                            {
                                assetItem.AssetItemUserLimitOut.Value.FromDB((UInt64)reader.GetInt64(23));
                            }
                            if (!reader.IsDBNull(24))
                            {
                                assetItem.SourceLouthID.Value = reader.GetString(24);
                            }
                            if (!reader.IsDBNull(25))
                            {
                                // NbChannelAV is set through ValueByte rather than Value, taking
                                // the raw byte from the column.
                                assetItem.NbChannelAV.ValueByte = reader.GetByte(25);
                            }
                            if (!reader.IsDBNull(26))
                            {
                                assetItem.AspectRatio.Value = reader.GetInt32(26);
                            }
                            if (!reader.IsDBNull(27))
                            {
                                assetItem.VideoFormat.Value = reader.GetByte(27);
                            }
                            if (!reader.IsDBNull(28))
                            {
                                assetItem.VideoFrequency.Value = reader.GetByte(28);
                            }
                            if (!reader.IsDBNull(29))
                            {
                                assetItem.VideoCompressionType.Value = reader.GetByte(29);
                            }
                            if (!reader.IsDBNull(30))
                            {
                                assetItem.VideoCompressionRate.Value = (ushort)reader.GetInt16(30);
                            }
                            if (!reader.IsDBNull(31))
                            {
                                assetItem.StorageID.Value = reader.GetInt32(31);
                            }
                            if (!reader.IsDBNull(32))
                            {
                                assetItem.IpdVideoFormat.Value = reader.GetInt32(32);
                            }
                            if (!reader.IsDBNull(33))
                            {
                                assetItem.DisplayLsmKey.Value = reader.GetString(33);
                            }
                            if (!reader.IsDBNull(34))
                            {
                                assetItem.SourceName.Value = reader.GetString(34);
                            }
                            if (!reader.IsDBNull(35))
                            {
                                // SourceLouthID appears twice in the select list. This later read
                                // replaces the value taken from column 24 whenever column 35 is
                                // not NULL.
                                assetItem.SourceLouthID.Value = reader.GetString(35);
                            }
                            if (!reader.IsDBNull(36))
                            {
                                assetItem.Is3D.Value = reader.GetBoolean(36);
                            }
                            if (!reader.IsDBNull(37))
                            {
                                assetItem.AudioMode.Value = reader.GetByte(37);
                            }
                            if (!reader.IsDBNull(38))
                            {
                                assetItem.AudioType.Value = reader.GetByte(38);
                            }
                            if (!reader.IsDBNull(39))
                            {
                                assetItem.DirectoryID.Value = reader.GetInt32(39);
                            }
                            // Column 6 is read last, but reads are by index, so the order of these
                            // reads does not change the values obtained.
                            if (!reader.IsDBNull(6))
                            {
                                assetItem.Name.Value = reader.GetString(6);
                            }
                            
                            // Because rows arrive sorted by AssetID, a change of ID marks the
                            // start of a new asset. For example, rows for assets 10, 10 and 12
                            // open two groups.
                            if (oldAssetId != assetItem.AssetID.Value)
                            {
                                oldAssetId = assetItem.AssetID.Value;
                                // The group is opened before the filter is applied, so an asset
                                // whose items are all filtered out still leaves an empty group in
                                // the list.
                                s_AssetItemsQueryByGroup.Add(new List<IPCMAssetItem>());
                                // Records the index of the first group this call added. Later
                                // groups of the same call follow it contiguously while the lock is
                                // held.
                                if (firstAssetPosition == -1)
                                    firstAssetPosition = s_AssetItemsQueryByGroup.Count - 1;
                            }

                            // Maps type and mode to one category: AV manual to EDIT_CLIP, AV live
                            // to LIVE_CLIP, audio manual to EDIT_AUDIO, and audio live to
                            // LIVE_AUDIO. Any other type or mode stays NOTHING.
                            _FilterTemp = CIPRemoteConstants.AssetItemTypeModeFilter.NOTHING;
                            if (assetItem.Type.Value == CIPRemoteConstants.AssetItemType.ASSET_ITEM_TYPE_AV)
                            {
                                if (assetItem.Mode.Value == CIPRemoteConstants.Mode.MODE_MANUAL)
                                {
                                    _FilterTemp = CIPRemoteConstants.AssetItemTypeModeFilter.EDIT_CLIP;
                                }
                                else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.MODE_LIVE)
                                {
                                    _FilterTemp = CIPRemoteConstants.AssetItemTypeModeFilter.LIVE_CLIP;
                                }
                            }
                            else if (assetItem.Type.Value == CIPRemoteConstants.AssetItemType.ASSET_ITEM_TYPE_AUDIO)
                            {
                                if (assetItem.Mode.Value == CIPRemoteConstants.Mode.MODE_MANUAL)
                                {
                                    _FilterTemp = CIPRemoteConstants.AssetItemTypeModeFilter.EDIT_AUDIO;
                                }
                                else if (assetItem.Mode.Value == CIPRemoteConstants.Mode.MODE_LIVE)
                                {
                                    _FilterTemp = CIPRemoteConstants.AssetItemTypeModeFilter.LIVE_AUDIO;
                                }
                            }


                            // The item is kept only when the bitwise AND of its category and
                            // _Filter differs from NOTHING. A caller asking for EDIT_CLIP |
                            // LIVE_CLIP therefore receives AV items only.
                            if ((_FilterTemp & _Filter) != CIPRemoteConstants.AssetItemTypeModeFilter.NOTHING)
                            {                                
                                // Appends to the last group, which is the group of this row's
                                // asset, because rows are sorted and the lock stops other loaders
                                // from appending in between.
                                s_AssetItemsQueryByGroup[s_AssetItemsQueryByGroup.Count -1].Add(assetItem);
                            }
                        }
                        // Clearing reader after Close lets the finally block skip a second close
                        // on the normal path.
                        reader.Close();
                        reader = null;
                    }

                    // True only when this call added more than one group. For example, with 3
                    // groups already present and assets 10 and 12 returned, firstAssetPosition is
                    // 3, Count is 5, and 5 - 3 = 2 > 1, so the result is true.
                    _IsSynchro = firstAssetPosition != -1 && (s_AssetItemsQueryByGroup.Count - firstAssetPosition) > 1;
                }
            }
            catch (System.Exception e)
            {
                // Exceptions are logged and not rethrown. firstAssetPosition may already point at
                // groups added before the failure while _IsSynchro stays false.
                CLog.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try so that a failure while closing the reader or destroying
                // the connection is logged instead of leaving the method.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.AddException(m_LogType, e);
                }
            }
            
        }

        /// <summary>
        /// Reports whether the asset has a non-null MSListID or FillAndKeyID, which is the test for
        /// including linked assets in LoadAssetItemsFromOneAsset.
        /// </summary>
        private bool IsAssetSynchronized(int _AssetID)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            bool isSynchro = false;
            object n = null;
            try
            {
                // Check if the asset is synchronized
                db = new CIpRemoteDb.CIpRemoteDb("IsAssetSynchronized", m_LogType);
                // The scalar is the asset's own ID when the asset exists and is linked. No row,
                // NULL or a non-OK result leaves isSynchro false.
                if (db.Scalar(ref n, "SELECT ID FROM Asset WHERE ID=@1 AND (MSListID is not null or FillAndKeyID is not null)", _AssetID) ==
                            (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK && n != null && n != DBNull.Value)
                {
                    isSynchro = true;
                }

            }
            catch (System.Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.AddException(m_LogType, e);
                }
            }
            // Also false when the query threw, so a database error reads the same as an unlinked
            // asset.
            return isSynchro;
        }

        //
        // The method is used to load clips from an asset item
        public void LoadAssetItemFromCurrentAssetItem(Clip _currentClip)
        {
            // Builds an IPCMAssetItem for one clip, taking only AssetID, Type, IsTrain,
            // MediaItemID and SourceLouthID from the database and copying the rest from the clip.
            IPCMAssetItem assetItem = new IPCMAssetItem();
            string queryString = "";
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader reader = null;
            try
            {
                // Select the asset of the current asset item
                db = new CIpRemoteDb.CIpRemoteDb("LoadAssetItemsFromOneAsset", m_LogType);

                // Takes the same lock as LoadAssetItemsFromOneAsset because it appends to the same
                // shared list.
                lock (s_AssetItemsQueryByGroup)
                {
                    // Queries an asset item.
                    queryString = "SELECT AssetID, Type, IsTrain, MediaItemID, SourceLouthID FROM Asset,AssetItem WHERE Asset.ID=AssetID AND AssetItem.ID =@1";

                    // get assetId from currentAssetItem
                    if (db.Select(ref reader, queryString, (Int32)_currentClip.IPClipID) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
                    {
                        // The query selects by AssetItem.ID equal to the clip's IPClipID, so at
                        // most the rows for that one item come back. Each row adds its own
                        // one-item group, and no type or mode filter is applied here.
                        while (reader.Read())
                        {                            
                            assetItem = new IPCMAssetItem();
                            assetItem.AssetID.Value = reader.GetInt32(0);
                            // The ID is taken from the clip rather than from the row, since the
                            // query does not return it.
                            assetItem.ID.Value = _currentClip.IPClipID.Value;
                            assetItem.Type.Value = (CIPRemoteConstants.AssetItemType)reader.GetByte(1);
                            if (assetItem.Type.Value == CIPRemoteConstants.AssetItemType.ASSET_ITEM_TYPE_AV)
                            {
                                // As in the multi-asset loader, LSM id, camera and serial number
                                // are filled only for AV items, here from the clip.
                                assetItem.LsmID.Value = _currentClip.LsmID.Value;
                                assetItem.Camera.Value = _currentClip.Camera.Value;
                                assetItem.LsmSerialNum.Value = _currentClip.LsmSerialNum.Value;
                            }
                            // Timecodes are copied only when the clip's value is not null, so a
                            // null timecode leaves the item's default in place.
                            if (!_currentClip.TCIn.Value.IsNull)
                            {
                                assetItem.TCIn.Value = _currentClip.TCIn.Value;
                            }
                            if (!_currentClip.TCOut.Value.IsNull)
                            {
                                assetItem.TCOut.Value = _currentClip.TCOut.Value;
                            }
                            if (!_currentClip.LimitIn.Value.IsNull)
                            {
                                assetItem.LimitIn.Value = _currentClip.LimitIn.Value;
                            }
                            if (!_currentClip.LimitOut.Value.IsNull)
                            {
                                assetItem.LimitOut.Value = _currentClip.LimitOut.Value;
                            }
                            // Like the other loader, IsTrain and MediaItemID are read without a
                            // NULL check and throw if NULL.
                            assetItem.IsTrain.Value = reader.GetBoolean(2);
                            assetItem.MediaItemID.Value = reader.GetInt32(3);

                            if (!reader.IsDBNull(4))
                            {
                                assetItem.SourceLouthID.Value = reader.GetString(4);
                            }
                            // Only positive protect and borne values are copied. A zero on the
                            // clip leaves the item's default.
                            if (_currentClip.ProtectIn.Value > 0)
                            {
                                assetItem.ProtectIn.Value = _currentClip.ProtectIn.Value;
                            }
                            if (_currentClip.ProtectOut.Value > 0)
                            {
                                assetItem.ProtectOut.Value = _currentClip.ProtectOut.Value;
                            }
                            if (_currentClip.BorneIn.Value > 0)
                            {
                                assetItem.BorneIn.Value = _currentClip.BorneIn.Value;
                            }
                            if (_currentClip.BorneOut.Value > 0)
                            {
                                assetItem.BorneOut.Value = _currentClip.BorneOut.Value;
                            }
                            // The item name comes from the clip, not from the database row.
                            assetItem.Name.Value = (string)_currentClip.IPClipName;
                            // Callers can find this item as the last group only while no other
                            // loader has appended after it.
                            s_AssetItemsQueryByGroup.Add(new List<IPCMAssetItem>());
                            s_AssetItemsQueryByGroup[s_AssetItemsQueryByGroup.Count - 1].Add(assetItem);
                        }
                        reader.Close();
                        reader = null;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.AddException(m_LogType, e);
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
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.AddException(m_LogType, e);
                }
            }

        }

        /// <summary>
        /// Update a clip Category.
        /// </summary>
        /// <param name="_IPClipID">The Id of the clip for which the category is changed.</param>
        /// <param name="_CategoryId">The id of the category.</param>
        private void SaveClipCategory(int _IPClipID, int _CategoryId, out bool _Updated)
        {
            // _Updated is false unless the database update below reports success. An unchanged
            // category, a negative id or an exception all leave it false.
            _Updated = false;
            try
            {
                // A negative category id is ignored entirely, with no database access.
                if (_CategoryId >= 0)
                {
                    // search assetid
                    AssetItem assetItem = new AssetItem();
                    assetItem.ID.Value = _IPClipID;
                    // The asset item is loaded first only to learn its AssetID, which is then used
                    // to load the asset that holds the category.
                    assetItem.LoadFromDB(false);
                    Asset asset = new Asset();
                    asset.ID.Value = assetItem.AssetID.Value;
                    asset.LoadFromDB(false);
                    // The asset is written back only when the category really changes, so setting
                    // the same value causes no update.
                    if (asset.Category.Value != _CategoryId)
                    {
                        asset.Category.Value = _CategoryId;
                        if (asset.UpdateInDB(false))
                        {
                            _Updated = true;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Returns the asset's TapeID, or an empty string when the asset cannot be loaded or an
        /// exception occurs.
        /// </summary>
        public string GetTapeID(int _AssetID)
        {
            string tapeId = "";
            try
            {
                Asset asset = new Asset();
                asset.ID.Value = _AssetID;
                if (asset.LoadFromDB(false))
                {
                    tapeId = asset.TapeID.Value;
                }
            }
            catch (System.Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
            return tapeId;
        }

        /// <summary>
        /// Returns true only when the asset loads and its update with the new TapeID succeeds. A
        /// load failure skips the update.
        /// </summary>
        public bool SaveTapeID(int _AssetID, string _tapeID)
        {
            bool saved = false;
            try
            {
                Asset asset = new Asset();
                asset.ID.Value = _AssetID;
                // The asset is loaded before TapeID is set, so the update writes back the stored
                // values of its other fields along with the new TapeID.
                if (asset.LoadFromDB(false))
                {
                    asset.TapeID.Value = _tapeID;
                    if (asset.UpdateInDB(false))
                    {
                        saved = true;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
            return saved;
        }

        /// <summary>
        /// Returns the AssetID of the given asset item, or -1 when there is no such row, the value
        /// is NULL or not an Int32, or the query fails.
        /// </summary>
        private int GetAssetIDFromAssetItemID(int _AssetItemID)
        {
            int assetID = -1;
            object n = null;
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetAssetIDFromAssetItemID", m_LogType);

                // Query AssetID
                if (db.Scalar(ref n, "Select AssetID FROM AssetItem WHERE ID=@1",_AssetItemID) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
                {
                    // The is Int32 test guards the cast, so a result of another numeric type also
                    // yields -1 instead of throwing.
                    if (n != null && n != DBNull.Value && n is Int32)
                    {
                        assetID = (int)n;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
            finally
            {
                try
                {                    
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.AddException(m_LogType, e);
                }
            }
            return assetID;
        }

        /// <summary>
        /// Returns the ID of one online item of the asset, or -1 if it has none or the query fails.
        /// </summary>
        private int GetOneAssetItemIDFromAssetID(int _AssetID)
        {
            int assetItemID = -1;
            object n = null;
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                // TOP 1 has no ORDER BY, so when several items are online, which ID comes back is
                // up to the server.
                db = new CIpRemoteDb.CIpRemoteDb("GetOneAssetItemIDFromAssetID", m_LogType);
                                
                // Query Asset
                if (db.Scalar(ref n, "Select TOP 1 ID FROM AssetItem WHERE AssetID=@1 AND Online=@2", _AssetID, (int)CIPRemoteConstants.OnlineStatus.ONLINE ) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
                {
                    if (n != null && n != DBNull.Value && n is Int32)
                    {
                        assetItemID = (int)n;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.AddException(m_LogType, e);
                }
            }
            return assetItemID;
        }

        /// <summary>
        /// Only writes an error entry with the item id and error code to the log. No database
        /// status is changed here.
        /// </summary>
        private void SetAssetItemToErrorStatus(int _AssetItemID, int _AssetError)
        {
            try
            {
                CLog.AddError(m_LogType, String.Format("Error occured on assetItem: {0} (error:{1})", _AssetItemID, _AssetError));
            }
            catch (System.Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        //
        // The method is used to know if an assetItem belong to an asset
        //
        // Return the IPClip ID or -1 if clip is nowhere
        private int GetAssetItemIDFromIDLsmEx(int _LsmSerialNum, short _LsmID, char _Camera)
        {
            // Looks up an online asset item by its LSM serial number, LSM id and camera letter,
            // returning its ID or -1 when none is found or the query fails.
            CIpRemoteDb.CIpRemoteDb db = null;
            object n = null;
            int iPClipID = -1;

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetAssetItemIDFromIDLsmEx", m_LogType);

                // The camera char is passed as a one-character string and the online status as a
                // byte, matching how these columns are compared in the query.
                if (db.Scalar(ref n, "SELECT ID FROM AssetItem WHERE LsmSerialNum=@1 AND LsmID=@2 AND Camera=@3 and Online=@4",
                                 _LsmSerialNum, _LsmID, _Camera.ToString(),(byte)CIPRemoteConstants.OnlineStatus.ONLINE) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
                {
                    // A NULL or non-Int32 result leaves -1, the value that means the item is not
                    // found.
                    if (n != null && n != DBNull.Value && n is Int32)
                        iPClipID = (int)n;
                }
            }
            catch (System.Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.AddException(m_LogType, e);
                }
            }

            return iPClipID;
        }
    }
}
