/*
 * Caches, per asset, the online asset items together with their media item, storage, asset and
 * master asset item, loading them from the database on first request. Lookups scan the list under
 * a lock on the cache instance. On a miss by asset or asset item ID they call
 * LoadMediaItemCacheItem outside the lock and add the result, so concurrent misses on one key can
 * add two entries; the first match is then returned. Removal drops entries by key and by any
 * record they contain. The cache registers with MonitorManager on construction and unregisters in
 * Dispose, and the monitor can list and clear its contents.
 */
using System;
using CLog = Log.CLog;
using MonitoringManager;
using System.Collections.Generic;
using System.Text;
using IpdDataObject;
using CIpRemoteDb;
using System.Data.SqlClient;
using EdlManager;

namespace EdlManager
{
    public partial class EdlManager
    {
        /// <summary>
        /// Retrieve MediaItem, Storage, AssetItem, Asset and Master AssetItem infos from AssetID or AssetItemID
        /// </summary>
        private class MediaItemCache : List<MediaItemCacheItem>, MonitoringManager.IMonitorable
        {
            /// <summary>
            /// Register to the monitoring manager
            /// </summary>
            public MediaItemCache()
                : base()
            {
                try
                {
                    // A failed registration is only logged, and the instance is still built and
                    // usable.
                    MonitorManager.Instance.RegisterMe(this);
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            #region Public methods
            /// <summary>
            /// Add item in the cache
            /// </summary>
            public new void Add(MediaItemCacheItem _Item)
            {
                try
                {
                    // new hides List.Add, so the lock applies only to calls made through a
                    // MediaItemCache reference. Calls through a List<MediaItemCacheItem> reference
                    // go straight to the base method.
                    lock (this)
                        base.Add(_Item);
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            /// <summary>
            /// Retrieve MediaItem, Storage, AssetItem, Asset and Master AssetItem infos from Asset ID
            /// </summary>
            public bool GetElemFromAssetID(int _AssetID, out MediaItemCacheItem _MediaItemCacheItem)
            {
                bool Status = false;
                _MediaItemCacheItem = null;
                try
                {
                    int i;
                    lock (this)
                    {
                        // Linear scan for the first entry with this AssetID; the cost grows with
                        // the cache size.
                        for (i = 0; i < Count; i++)
                        {
                            if (this[i].AssetID == _AssetID)
                            {
                                _MediaItemCacheItem = this[i];
                                Status = true;
                                break;
                            }
                        }
                    }
                    // A miss loads all online items of the asset. False means the load found no
                    // rows or failed; nothing is cached then, so the next call queries again.
                    if (!Status)
                    {
                        _MediaItemCacheItem = LoadMediaItemCacheItem(_AssetID, -1);
                        if (_MediaItemCacheItem != null)
                        {
                            Add(_MediaItemCacheItem);
                            Status = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                return (Status);
            }

            /// <summary>
            /// Retrieve MediaItem, Storage, AssetItem, Asset and Master AssetItem infos from AssetItemID id
            /// </summary>
            public bool GetElemFromAssetItemID(int _AssetItemID, out MediaItemCacheItem _MediaItemCacheItem)
            {
                bool Status = false;
                _MediaItemCacheItem = null;
                try
                {
                    int i;
                    lock (this)
                    {
                        for (i = 0; i < Count; i++)
                        {
                            if (this[i].AssetItemID == _AssetItemID)
                            {
                                _MediaItemCacheItem = this[i];
                                Status = true;
                                break;
                            }
                        }
                    }
                    if (!Status)
                    {
                        // The load finds the item's asset and fetches every online item of that
                        // asset, so the entry also covers the sibling items. The entry keeps the
                        // requested AssetItemID.
                        _MediaItemCacheItem = LoadMediaItemCacheItem(-1, _AssetItemID);
                        if (_MediaItemCacheItem != null)
                        {
                            Add(_MediaItemCacheItem);
                            Status = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                return (Status);
            }

            /// <summary>
            /// Retrieve MediaItem, Storage, AssetItem, Asset and Master AssetItem infos from ClipLouth ID
            /// </summary>
            public bool GetElemFromClipLouthID(string _clipLouthID, out MediaItemCacheItem _MediaItemCacheItem)
            {
                bool Status = false;
                _MediaItemCacheItem = null;
                try
                {
                    int i;
                    lock (this)
                    {
                        // Only the cache is searched. Unlike the ID lookups, a miss here never
                        // loads from the database and just returns false.
                        for (i = 0; i < Count; i++)
                        {
                            if (this[i].ClipLouthId == _clipLouthID)
                            {
                                _MediaItemCacheItem = this[i];
                                Status = true;
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                return (Status);
            }


            #endregion

            #region Private methods

            /// <summary>
            /// Load infos from File Browser Clips
            /// </summary>
            private MediaItemCacheItem LoadMediaItemCacheItem(int _AssetID, int _AssetItemID)
            {
                // Only one of the two IDs is used: _AssetID unless it is -1, otherwise
                // _AssetItemID. Returns null when no row comes back or anything throws.
                MediaItemCacheItem MediaItemCacheItem = null;

                CIpRemoteDb.CIpRemoteDb remoteDB = null;
                SqlDataReader sqlDataReader = null;
                string SQLStatement = "";
                object SQLParameter;

                try
                {
                    remoteDB = new CIpRemoteDb.CIpRemoteDb("LoadMediaItemCacheItem", m_LogType);
                    MediaItemCacheItem = new MediaItemCacheItem();

                    // Each online item of the asset gives one row. The self-join on MediaItemID
                    // finds the online master item of the same media item, if there is one. @1 is
                    // the online flag and @2 the master marker, and both copies of AssetItem use
                    // them.
                    SQLStatement = @"SELECT AI1.AssetID, AI1.MediaItemID, AI1.StorageID, AI1.ID, AI1.ClipLouthID, AI2.ID As MasterAssetItem " +
                                    @" FROM AssetItem AI1 LEFT OUTER JOIN AssetItem AI2 ON AI1.MediaItemID=AI2.MediaItemID AND AI2.Online=@1 AND AI2.IsMaster=@2 " +
                                    @" WHERE AI1.Online=@1 AND ";
                    if (_AssetID != -1)
                    {
                        SQLStatement = SQLStatement + @"AI1.AssetID=@3";
                        SQLParameter = _AssetID;
                    }
                    else
                    {
                        // The asset is found with a subquery on the item ID, so this returns the
                        // same rows as loading by that item's asset.
                        SQLStatement = SQLStatement + @"AI1.AssetID = (SELECT AssetID FROM AssetItem WHERE ID=@3)";
                        SQLParameter = _AssetItemID;
                    }

                    if (remoteDB.Select(ref sqlDataReader, SQLStatement, new object[3] { (byte)1, (byte)RenlaNix.CIPRemoteConstants.AssetItemMaster.MASTER, SQLParameter }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        AssetItemMediaItemStorage AssetItemMediaItemStorage = null;

                        // Set from the argument, so an entry loaded by asset keeps AssetItemID -1
                        // and is found later only by its AssetID.
                        MediaItemCacheItem.AssetItemID = _AssetItemID;
                        while (sqlDataReader.Read())
                        {
                            AssetItemMediaItemStorage = new AssetItemMediaItemStorage();
                            // AssetID and ClipLouthId are overwritten on each row. AssetID is the
                            // same on every row because of the filter, and ClipLouthId ends as the
                            // last non-null value read.
                            if (!sqlDataReader.IsDBNull(0))
                                MediaItemCacheItem.AssetID = sqlDataReader.GetInt32(0);
                            AssetItemMediaItemStorage.AssetItem.AssetID.Value = MediaItemCacheItem.AssetID;
                            AssetItemMediaItemStorage.Asset.ID.Value = MediaItemCacheItem.AssetID;
                            if (!sqlDataReader.IsDBNull(1))
                            {
                                AssetItemMediaItemStorage.AssetItem.MediaItemID.Value = sqlDataReader.GetInt32(1);
                                AssetItemMediaItemStorage.MediaItem.ID.Value = sqlDataReader.GetInt32(1);
                            }
                            if (!sqlDataReader.IsDBNull(2))
                            {
                                AssetItemMediaItemStorage.AssetItem.StorageID.Value = sqlDataReader.GetInt32(2);
                                AssetItemMediaItemStorage.Storage.ID.Value = sqlDataReader.GetInt32(2);
                            }
                            if (!sqlDataReader.IsDBNull(3))
                            {
                                AssetItemMediaItemStorage.AssetItem.ID.Value = sqlDataReader.GetInt32(3);
                            }
                            if (!sqlDataReader.IsDBNull(4))
                            {
                                MediaItemCacheItem.ClipLouthId = sqlDataReader.GetString(4);
                            }
                            // Without a master row the item counts as its own master: item 8 with
                            // no online master gets master ID 8.
                            if (!sqlDataReader.IsDBNull(5))
                            {
                                AssetItemMediaItemStorage.MasterAssetItem.ID.Value = sqlDataReader.GetInt32(5);
                            }
                            else
                            {
                                AssetItemMediaItemStorage.MasterAssetItem.ID.Value = AssetItemMediaItemStorage.AssetItem.ID.Value;
                            }

                            MediaItemCacheItem.AssetItemMediaItemStorages.Add(AssetItemMediaItemStorage);
                        }
                        // The reader is closed before the LoadFromDB calls below, which query the
                        // database themselves.
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }

                    // Each record loads its details from the database after the reader is closed.
                    // A failure here is logged and returns null, so nothing is cached.
                    for (int i = 0; i < MediaItemCacheItem.AssetItemMediaItemStorages.Count; i++)
                    {
                        MediaItemCacheItem.AssetItemMediaItemStorages[i].MediaItem.LoadFromDB(false);
                        MediaItemCacheItem.AssetItemMediaItemStorages[i].Storage.LoadFromDB(false);
                        MediaItemCacheItem.AssetItemMediaItemStorages[i].AssetItem.LoadFromDB(false);
                        MediaItemCacheItem.AssetItemMediaItemStorages[i].Asset.LoadFromDB(false);
                        // When the master is the item itself, both properties point at one
                        // AssetItem object instead of loading it twice; otherwise the master is
                        // loaded separately. For example, items 7 (master) and 8 on one media item
                        // both get master ID 7: record 7 shares its object, and record 8 loads
                        // item 7.
                        if (MediaItemCacheItem.AssetItemMediaItemStorages[i].MasterAssetItem.ID.IsNull ||
                            MediaItemCacheItem.AssetItemMediaItemStorages[i].MasterAssetItem.ID.Value == MediaItemCacheItem.AssetItemMediaItemStorages[i].AssetItem.ID.Value)
                        {
                            MediaItemCacheItem.AssetItemMediaItemStorages[i].MasterAssetItem = MediaItemCacheItem.AssetItemMediaItemStorages[i].AssetItem;
                        }
                        else
                            MediaItemCacheItem.AssetItemMediaItemStorages[i].MasterAssetItem.LoadFromDB(false);
                    }
                }
                catch (Exception ex)
                {
                    // An exception in the query itself also discards the entry.
                    CLog.Log.AddException(m_LogType, ex);
                    MediaItemCacheItem = null;
                }
                finally
                {
                    try
                    {
                        if (sqlDataReader != null)
                        {
                            sqlDataReader.Close();
                            sqlDataReader = null;
                        }

                        if (remoteDB != null)
                        {
                            remoteDB.Destroy();
                            remoteDB = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                }
                // An entry with no records, as when Select does not return OK, is turned into null
                // as well.
                return ((MediaItemCacheItem != null && MediaItemCacheItem.AssetItemMediaItemStorages.Count > 0) ? MediaItemCacheItem : null);
            }

            /// <summary>
            /// Removes the first entry keyed by this item ID, then every entry holding a record for
            /// that item. Returns true only if the first pass matched. Entries found only by a
            /// record, such as those loaded by asset with AssetItemID -1, are still removed while
            /// false is returned.
            /// </summary>
            public bool RemoveAssetItem(int _AssetItemID)
            {
                bool Status = false;
                try
                {
                    int i, j;
                    lock (this)
                    {
                        for (i = 0; i < Count; i++)
                        {
                            if (this[i].AssetItemID == _AssetItemID)
                            {
                                RemoveAt(i);
                                Status = true;
                                break;
                            }
                        }
                        for (i = 0; i < Count; i++)
                        {
                            for (j = 0; j < this[i].AssetItemMediaItemStorages.Count; j++)
                            {
                                if (this[i].AssetItemMediaItemStorages[j].AssetItem.ID == _AssetItemID)
                                {
                                    RemoveAt(i);
                                    // i-- steps back so the entry that shifted into slot i is
                                    // checked next. break leaves the inner loop because the
                                    // current entry is gone.
                                    i--;
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                return (Status);
            }

            /// <summary>
            /// Uses the same two passes as RemoveAssetItem, keyed on AssetID and on each record's
            /// Asset.ID, and returns true only when the first pass matched.
            /// </summary>
            public bool RemoveAsset(int _AssetID)
            {
                bool Status = false;
                try
                {
                    int i, j;
                    lock (this)
                    {
                        for (i = 0; i < Count; i++)
                        {
                            if (this[i].AssetID == _AssetID)
                            {
                                RemoveAt(i);
                                Status = true;
                                break;
                            }
                        }
                        for (i = 0; i < Count; i++)
                        {
                            for (j = 0; j < this[i].AssetItemMediaItemStorages.Count; j++)
                            {
                                if (this[i].AssetItemMediaItemStorages[j].Asset.ID == _AssetID)
                                {
                                    RemoveAt(i);
                                    i--;
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                return (Status);
            }

            #endregion

            #region IMonitorable interface
            /// <summary>
            /// Hides List.Clear so the clear runs under the lock. It is also the action behind
            /// monitoring command 0.
            /// </summary>
            public new void Clear()
            {
                try
                {
                    lock (this)
                        base.Clear();
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            /// <summary>
            /// Unregister to the monitoring manager
            /// </summary>
            public void Dispose()
            {
                try
                {
                    // Dispose only unregisters from monitoring; the cached entries are left in
                    // place.
                    MonitorManager.Instance.UnRegisterMe(this);
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            /// <summary>
            /// Execute command
            /// </summary>
            public void ExecuteCommand(int _IDSession, ICommand _Command)
            {
                try
                {
                    // Only command ID 0 with NumCommand 0 has an effect, matching the Clear
                    // command that GetData registers with number 0. Other commands are ignored.
                    if (_Command.ID == 0)//List command
                    {
                        int NumCommand = _Command.NumCommand;
                        switch (NumCommand)
                        {
                            case 0://Clear
                                Clear();
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            /// <summary>
            /// get data for monitoring
            /// </summary>
            public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
            {
                try
                {
                    // Builds one list with a row per entry: its keys, the first record's item name
                    // and its record count, plus a Clear command. If _List is null, the exception
                    // is logged and nothing is added.
                    List List = new List(0, "Cache ");

                    List.AddColumn("AssetID");
                    List.AddColumn("AssetItemID");
                    List.AddColumn("Name");
                    List.AddColumn("Nb Elems");
                    // Reads the list under the cache lock, so additions and removals wait.
                    lock (this)
                    for (int i = 0; i < Count; i++)
                    {
                        string Name = "";
                        // Entries cached by the lookups always have at least one record; this
                        // check covers entries added directly through Add.
                        if (this[i].AssetItemMediaItemStorages.Count > 0)
                        {
                            Name = this[i].AssetItemMediaItemStorages[0].AssetItem.Name.Value;
                        }
                        List.AddRow(new string[] { this[i].AssetID.ToString(), this[i].AssetItemID.ToString(), Name.ToString(), this[i].AssetItemMediaItemStorages.Count.ToString() });
                    }

                    List.AddCommand(0, "Clear");
                    _List.AddList(List);
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            /// <summary>
            /// get name
            /// </summary>
            public string GetName()
            {
                // Label under which the monitor shows this cache.
                return ("Edl Manager - MediaItem Cache");
            }
            #endregion
        }

        /// <summary>
        /// One cache entry: the asset, the item it was requested by (-1 when it was requested by
        /// asset), the ClipLouthID, and one record per online item of the asset.
        /// </summary>
        private class MediaItemCacheItem
        {
            #region Private members
            private int m_AssetID = -1;
            private int m_AssetItemID = -1;
            private string m_ClipLouthId = "";
            private List<AssetItemMediaItemStorage> m_AssetItemMediaItemStorages = new List<AssetItemMediaItemStorage>();
            #endregion

            #region Public properties
            public int AssetID
            {
                get { return (m_AssetID); }
                set { m_AssetID = value; }
            }
            public int AssetItemID
            {
                get { return (m_AssetItemID); }
                set { m_AssetItemID = value; }
            }
            public string ClipLouthId
            {
                get { return (m_ClipLouthId); }
                set { m_ClipLouthId = value; }
            }

            public List<AssetItemMediaItemStorage> AssetItemMediaItemStorages
            {
                // The reference is read-only but the list is mutable; LoadMediaItemCacheItem fills
                // it in place.
                get { return (m_AssetItemMediaItemStorages); }
            }
            #endregion
        }

        /// <summary>
        /// Groups the data objects for one online asset item. Each field starts as a new empty
        /// object so the loader can set ID values on it directly, and MasterAssetItem may end up as
        /// the same object as AssetItem.
        /// </summary>
        private class AssetItemMediaItemStorage
        {
            #region Private members
            private AssetItem m_AssetItem = new AssetItem();
            private MediaItem m_MediaItem = new MediaItem();
            private Storage m_Storage = new Storage();
            private Asset m_Asset = new Asset();
            private AssetItem m_MasterAssetItem = new AssetItem();
            #endregion

            #region Public properties
            public AssetItem AssetItem
            {
                get { return (m_AssetItem); }
                set { m_AssetItem = value; }
            }
            public MediaItem MediaItem
            {
                get { return (m_MediaItem); }
                set { m_MediaItem = value; }
            }
            public Storage Storage
            {
                get { return (m_Storage); }
                set { m_Storage = value; }
            }
            public Asset Asset
            {
                get { return (m_Asset); }
                set { m_Asset = value; }
            }
            public AssetItem MasterAssetItem
            {
                get { return (m_MasterAssetItem); }
                set { m_MasterAssetItem = value; }
            }
            #endregion
        }
    }
}
