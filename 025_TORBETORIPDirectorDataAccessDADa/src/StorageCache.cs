/*
 * Keeps an in-memory list of storage records and fills it lazily from the Storage table. Lookups
 * by serial number or by storage ID first scan the list while locking the list object. On a miss
 * they load one row through LoadStorageCacheItem, outside the lock, and append it through Add, so
 * later lookups for that key are answered from memory. An entry stays until RemoveStorage drops it
 * by serial number or Clear empties the list, and nothing here refreshes an entry that is already
 * cached. Errors are logged and reported as NOT_OK, false or null rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region StorageCacheItem
    /// <summary>
    /// Holds one loaded row. ID starts at -1, Name at an empty string and the other members at
    /// their type defaults until LoadStorageCacheItem fills them.
    /// </summary>
    internal class StorageCacheItem
    {
        protected string m_LogType = "DADataObject";

        #region Members
        private int m_ID = -1;
        private string m_Name = String.Empty;
        private byte m_NumUser;
        private uint m_SerialNumber;
        private CIPRemoteConstants.StorageState m_StorageState;
       #endregion
        
        #region Properties
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        
        public uint SerialNumber
        {
            get { return m_SerialNumber; }
            set { m_SerialNumber = value; }
        }
        
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        
        public byte NumUser
        {
            get { return m_NumUser; }
            set { m_NumUser = value; }
        }
        
        public CIPRemoteConstants.StorageState StorageState
        {
            get { return m_StorageState; }
            set { m_StorageState = value; }
        }
        #endregion
    }

    #endregion

    #region StorageCache
    internal class StorageCache : List<StorageCacheItem>
    {
        protected string m_LogType = "DADataObject";
        
        /// <summary>
        /// Hides List.Add so that additions made through a StorageCache reference take the lock. A
        /// failure during the add is only logged.
        /// </summary>
        public void Add(StorageCacheItem _Item)
        {
            try
            {
                lock (this)
                {
                    base.Add(_Item);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns the first cached item whose serial number matches. On a miss the database read
        /// happens after the lock is released, and the loaded item is appended through Add, which
        /// takes the lock again. If no row is found, the result stays NOT_OK with a null value.
        /// </summary>
        public ReturnCodeGeneric<StorageCacheItem> GetElemFromSerialNumber(uint _serialNumber)
        {
            ReturnCodeGeneric<StorageCacheItem> lRet = new ReturnCodeGeneric<StorageCacheItem>(ReturnCode.NOT_OK, null);
            try
            {
                lock (this)
                {
                    for (int i = 0; i < this.Count; i++)
                    {
                        if (this[i].SerialNumber == _serialNumber)
                        {
                            lRet.ReturnValue = this[i];
                            lRet.ReturnCode = ReturnCode.OK;
                            break;
                        }
                    }
                }
                if (lRet != ReturnCode.OK)
                {
                    // The -1 ID only matters when the serial number is 0: LoadStorageCacheItem
                    // then takes its ID branch and queries ID = -1 instead of filtering by serial.
                    lRet.ReturnValue = LoadStorageCacheItem(_serialNumber, -1);
                    if (lRet.ReturnValue != null)
                    {
                        this.Add(lRet.ReturnValue);
                        lRet.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return lRet;
        }

        /// <summary>
        /// Follows the same flow as the serial lookup, but a miss passes serial 0 so that
        /// LoadStorageCacheItem takes its ID branch. That branch applies no storage type filter, so
        /// an item of any type found this way is cached and can later match a serial-number lookup
        /// as well.
        /// </summary>
        public ReturnCodeGeneric<StorageCacheItem> GetElemFromStorageID(int _storageID)
        {
            ReturnCodeGeneric<StorageCacheItem> lRet = new ReturnCodeGeneric<StorageCacheItem>(ReturnCode.NOT_OK, null);
            try
            {
                lock (this)
                {
                    for (int i = 0; i < this.Count; i++)
                    {
                        if (this[i].ID == _storageID)
                        {
                            lRet.ReturnValue = this[i];
                            lRet.ReturnCode = ReturnCode.OK;
                            break;
                        }
                    }
                }
                if (lRet != ReturnCode.OK)
                {
                    lRet.ReturnValue = LoadStorageCacheItem(0, _storageID);
                    if (lRet.ReturnValue != null)
                    {
                        this.Add(lRet.ReturnValue);
                        lRet.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return lRet;
        }


        /// <summary>
        /// Builds the WHERE clause from whichever key is given. A non-zero serial number selects
        /// the NEARLINE storage with that serial; otherwise the row with the given ID is selected.
        /// Only the first row is read. The method returns null when no row matches, when the query
        /// fails, or when an exception is logged.
        /// </summary>
        private StorageCacheItem LoadStorageCacheItem(uint _serialNumber,int _storageID)
        {
            string l_SqlQuery = string.Empty;
            IInfraRemoteDb l_RemoteDb = null;
            StorageCacheItem l_Item = null;
            SqlDataReader l_Reader = null;
            object[] l_Parameters;
            try
            {
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadMediaItemCacheItem", m_LogType);
                l_SqlQuery = "SELECT ID, Name, SerialNumber, NumUser, State FROM Storage WHERE ";
                if (_serialNumber != 0)
                {
                    l_SqlQuery += " SerialNumber=@1 AND Type=@2";
                    // The serial is sent as an int and read back with a uint cast, so values above
                    // int.MaxValue round-trip. For example, 4000000000 is sent as -294967296 and
                    // read back as 4000000000.
                    l_Parameters = new object[] { (int)_serialNumber, (byte)CIPRemoteConstants.StorageType.NEARLINE };
                }
                else
                {
                    l_SqlQuery += " ID = @1";
                    l_Parameters = new object[] { _storageID };
                }
                if (l_RemoteDb.Select(ref l_Reader, l_SqlQuery, l_Parameters) == ReturnCode.OK)
                {
                    if (l_Reader.Read())
                    {
                        l_Item = new StorageCacheItem();
                        // Columns are read by position in the SELECT order ID, Name, SerialNumber,
                        // NumUser, State. Only Name is checked for NULL.
                        l_Item.ID = l_Reader.GetInt32(0);
                        l_Item.SerialNumber = (uint)l_Reader.GetInt32(2);
                        l_Item.NumUser = l_Reader.GetByte(3);
                        l_Item.StorageState = (CIPRemoteConstants.StorageState)l_Reader.GetByte(4);
                        if (!l_Reader.IsDBNull(1))
                            l_Item.Name = l_Reader.GetString(1);
                    }
                    // Closing and nulling the reader here keeps the finally block from closing it
                    // a second time.
                    l_Reader.Close();
                    l_Reader = null;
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
                    // Reached with a live reader only when an exception interrupted the read
                    // above.
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    if (l_RemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                        l_RemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return l_Item;
        }

        /// <summary>
        /// Removes only the first entry with that serial number and reports whether one was found.
        /// Storage IDs play no part in the match.
        /// </summary>
        public bool RemoveStorage(uint _serialNumber)
        {
            bool lRet = false;
            try
            {
                lock (this)
                {
                    for (int i = 0; i < this.Count; i++)
                    {
                        if (this[i].SerialNumber == _serialNumber)
                        {
                            this.RemoveAt(i);
                            lRet = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return lRet;
        }

        /// <summary>
        /// Hides List.Clear so that emptying the list takes the same lock as the lookups and
        /// removals.
        /// </summary>
        public void Clear()
        {
            try
            {
                lock (this)
                {
                    base.Clear();
                }
            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }
    #endregion
}
