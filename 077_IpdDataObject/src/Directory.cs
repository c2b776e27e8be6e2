/*
 * Represents a directory as a nested-set tree node, extended with its path, name, storage
 * reference, scan flags, dates and an error code. The Storage property lazily loads and caches the
 * referenced storage record, and IsOnline builds on it to report whether that storage is
 * accessible. ToByte and FromByte write and read the inherited node fields, then a fixed subset of
 * the directory's own fields, in one shared order. UpgradeByOtherNestedSetNode copies that same
 * subset from another node. LoadFromDB clears StorageID before the base load runs.
 */
using System;
using TorvoLinReturnCode;
using CIpRemoteDb;
using RenlaNix;
using CLog = global::Log.CLog;
using System.Collections.Generic;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("Directory")]
    public class Directory : NestedSetNode<Directory>
    {
        #region DataBase
        /// <summary>
        /// These accessors map onto static fields, so the binding dictionaries and the table name
        /// are shared by all Directory instances.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return Directory.s_PropertiesBinding; } set { Directory.s_PropertiesBinding = value; } }
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return Directory.s_DBPropertiesBinding; } set { Directory.s_DBPropertiesBinding = value; } }
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion
        [FieldDBName(true, "FullPath", false, false, false, false, true)]
        public DataPrimitif<String> FullPath { get { return this.m_FullPath; } }
        [FieldDBName(true, "StorageID", false, true, false, false, false)]
        public DataPrimitif<Int32> StorageID { get { return this.m_StorageID; } }
        [FieldDBName(true, "Name", false, false, false, false, true)]
        public DataPrimitif<String> Name { get { return this.m_Name; } }
        [FieldDBName(true, "ScanInProgress", false, true, false, false, true)]
        public DataPrimitif<Boolean> ScanInProgress { get { return this.m_ScanInProgress; } }
        [FieldDBName(true, "ScanCancelled", false, true, false, false, true)]
        public DataPrimitif<Boolean> ScanCancelled { get { return this.m_ScanCancelled; } }
        [FieldDBName(true, "DateLastUpdate", false, true, false, false, false)]
        public DataObject<SQLDateTime> DateLastUpdate { get { return this.m_DateLastUpdate; } }
        [FieldDBName(true, "CreationDate", false, true, false, false, false)]
        public DataObject<SQLDateTime> CreationDate { get { return this.m_CreationDate; } }
        [FieldDBName(true, "Error", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.DirectoryError, Byte> Error { get { return this.m_Error; } }
        /// <summary>
        /// Writeable is flagged false with an empty column name, unlike the other fields. It is
        /// neither serialized to bytes nor copied by UpgradeByOtherNestedSetNode.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Boolean> Writeable { get { return this.m_Writeable; } }
        public Storage Storage
        {
            get
            {
                try
                {
                    // A null StorageID yields null without touching the cache.
                    if (StorageID.IsNull)
                        return null;

                    // The cache is reused only while its ID equals StorageID. For example, with a
                    // cached storage of ID 4 and StorageID 7, the cached object's ID is set to 7
                    // and reloaded. Later reads with StorageID still 7 return it without a
                    // database call.
                    if (m_Storage == null || m_Storage.ID.Value != m_StorageID.Value)
                    {
                        m_Storage.ID.Value = m_StorageID.Value;
                        // On a failed load the cache is replaced by a new empty Storage, so the
                        // partly loaded object is never handed out later, and null is returned.
                        if (!m_Storage.LoadFromDB(false))
                        {
                            m_Storage = new Storage();
                            return null;
                        }
                        return m_Storage;
                    }
                    else
                        return m_Storage;
                }
                catch (Exception exception)
                {
                    // Any exception is logged and reported to the caller as a null storage.
                    CLog.Log.AddException(m_LogType, exception);
                    return null;
                }
            }
        }
        public Boolean IsOnline
        {
            get
            {
                try
                {
                    Storage storage = Storage;
                    // Online requires all three conditions: a resolved storage, a non-null
                    // Accessible value, and that value being true. A missing storage and an
                    // unknown accessibility both read as offline.
                    return storage != null && !storage.Accessible.IsNull && storage.Accessible.Value;
                }
                catch (Exception exception)
                {
                    CLog.Log.AddException(m_LogType, exception);
                    return false;
                }
            }
        }

        #region Serialization
        public override byte[] ToByte()
        {
            // The write order must match the read order in FromByte exactly, because the format
            // carries no field tags. The four inherited node values come first, then Name,
            // FullPath, StorageID, the two scan flags and Error. DateLastUpdate, CreationDate and
            // Writeable are not included.
            List<byte> listByte = new List<byte>();
            try
            {
                listByte.AddRange(m_ID.ToByte());
                listByte.AddRange(m_Left.ToByte());
                listByte.AddRange(m_Right.ToByte());
                listByte.AddRange(m_Level.ToByte());
                listByte.AddRange(m_Name.ToByte());
                listByte.AddRange(m_FullPath.ToByte());
                listByte.AddRange(m_StorageID.ToByte());
                listByte.AddRange(m_ScanInProgress.ToByte());
                listByte.AddRange(m_ScanCancelled.ToByte());
                listByte.AddRange(m_Error.ToByte());
            }
            catch (Exception exception)
            {
                // After a failure the bytes gathered so far are still returned, so the output can
                // be shorter than a full record.
                CLog.Log.AddException(m_LogType, exception);
            }
            return listByte.ToArray();
        }
        public override int FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Each wrapper's FromByte returns the offset just past what it read, which becomes the
            // start position for the next field.
            int counterByte = _StartCounterSource;
            try
            {
                counterByte = m_ID.FromByte(counterByte, _ByteData);
                counterByte = m_Left.FromByte(counterByte, _ByteData);
                counterByte = m_Right.FromByte(counterByte, _ByteData);
                counterByte = m_Level.FromByte(counterByte, _ByteData);
                counterByte = m_Name.FromByte(counterByte, _ByteData);
                counterByte = m_FullPath.FromByte(counterByte, _ByteData);
                counterByte = m_StorageID.FromByte(counterByte, _ByteData);
                counterByte = m_ScanInProgress.FromByte(counterByte, _ByteData);
                counterByte = m_ScanCancelled.FromByte(counterByte, _ByteData);
                counterByte = m_Error.FromByte(counterByte, _ByteData);
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
                // On failure the offset is moved to the end of the buffer, so the returned
                // position reports the whole buffer as consumed.
                counterByte = _ByteData.Length;
            }
            return counterByte;
        }
        #endregion

        protected DataPrimitif<String> m_FullPath = new DataPrimitif<String>();
        protected DataPrimitif<Int32> m_StorageID = new DataPrimitif<Int32>();
        protected DataPrimitif<String> m_Name = new DataPrimitif<String>();
        protected DataPrimitif<Boolean> m_ScanInProgress = new DataPrimitif<Boolean>();
        protected DataPrimitif<Boolean> m_ScanCancelled = new DataPrimitif<Boolean>();
        protected DataObject<SQLDateTime> m_DateLastUpdate = new DataObject<SQLDateTime>();
        protected DataObject<SQLDateTime> m_CreationDate = new DataObject<SQLDateTime>();
        protected DataEnum<CIPRemoteConstants.DirectoryError, Byte> m_Error = new DataEnum<CIPRemoteConstants.DirectoryError, Byte>();
        protected DataPrimitif<Boolean> m_Writeable = new DataPrimitif<Boolean>();
        /// <summary>
        /// Cache for the Storage getter. It starts as an empty Storage and is reloaded whenever its
        /// ID differs from StorageID.
        /// </summary>
        private Storage m_Storage = new Storage();
        public Directory() : base("Directory") { }

        public override void UpgradeByOtherNestedSetNode(Directory _Node)
        {
            try
            {
                // The base call runs first, so the inherited node values are taken before this
                // class copies its own fields.
                base.UpgradeByOtherNestedSetNode(_Node);

                // Fields are replaced by clones, so later changes to the source node do not reach
                // this one. The copied set is the same as the serialized own fields.
                m_FullPath = _Node.m_FullPath.Clone();
                m_StorageID = _Node.m_StorageID.Clone();
                m_Name = _Node.m_Name.Clone();
                m_ScanInProgress = _Node.m_ScanInProgress.Clone();
                m_ScanCancelled = _Node.m_ScanCancelled.Clone();
                m_Error = _Node.m_Error.Clone();
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        public override Int32 CompareTo(Directory other)
        {
            Int32 compResult = 0;
            try
            {
                // When either name is null the result is -1 whatever the order, so two unnamed
                // directories each compare as smaller than the other. With both names set, the
                // string comparison decides; for example "alpha" against "beta" gives a negative
                // value.
                if (!m_Name.IsNull && !other.m_Name.IsNull)
                {
                    compResult = m_Name.Value.CompareTo(other.m_Name.Value);
                }
                else
                {
                    compResult = -1;
                }

            }
            catch (Exception exception)
            {
                // If the comparison throws, the exception is logged and 0 is returned, so the
                // directories count as equal.
                CLog.Log.AddException(m_LogType, exception);
            }
            return compResult;
        }
        public override Boolean LoadFromDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, Boolean _SetWasChanged)
        {
            // StorageID is reset before the base load, so the Storage getter cannot act on a value
            // left over from before this load.
            m_StorageID.Reset();
            return base.LoadFromDB(_IpRemoteDb, _SetWasChanged);
        }
    }
}
