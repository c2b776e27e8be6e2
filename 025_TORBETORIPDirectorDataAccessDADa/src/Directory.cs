/*
 * Represents one Directory row as a node of a nested set and links it lazily to the Storage row
 * named by its StorageID. The Storage and IsOnline getters share a cached Storage object and
 * reload it only when StorageID changes. ToByte and FromByte write and read a fixed subset of the
 * fields in one matching order. Loading from the database clears StorageID first, and
 * UpgradeByOtherNestedSetNode copies another node's fields onto this one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlTypes;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBName("Directory")]
    internal class Directory : NestedSet<IDADirectory, Directory>, IDAPrivateDirectory
    {
        #region Attributes and Classes

        protected DataPrimitif<String> m_FullPath = new DataPrimitif<String>();
        protected DataPrimitif<Int32> m_StorageID = new DataPrimitif<Int32>();
        protected DataPrimitif<String> m_Name = new DataPrimitif<String>();
        protected DataPrimitif<bool> m_ScanInProgress = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_ScanCancelled = new DataPrimitif<bool>();
        protected DataObject<SQLDateTime> m_DateLastUpdate = new DataObject<SQLDateTime>();
        protected DataObject<SQLDateTime> m_CreationDate = new DataObject<SQLDateTime>();
        protected DataEnum<CIPRemoteConstants.DirectoryError, byte> m_Error = new DataEnum<CIPRemoteConstants.DirectoryError, byte>();

        protected DataPrimitif<bool> m_IsWritable = new DataPrimitif<bool>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        /// <summary>
        /// Cache for the Storage getter; it holds the last Storage loaded and is reset to null when
        /// a load fails.
        /// </summary>
        private Storage m_Storage;

        /// <summary>
        /// Static, so the bindings and table name are shared by every Directory instance rather
        /// than kept per object.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        #endregion

        #region Accessors

        /// <summary>
        /// Returns the base ID field object itself, not a copy, so writing through SendToID changes
        /// this node's ID.
        /// </summary>
        public DataPrimitif<Int32> SendToID
        {
            get
            {
                return this.ID;
            }
        }
        [FieldDBName(true, "FullPath", false, false, false, false, true)]
        public DataPrimitif<String> FullPath { get { return m_FullPath; } }

        [FieldDBName(true, "StorageID", false, true, false, false, false)]
        public DataPrimitif<Int32> StorageID { get { return m_StorageID; } }
        [FieldDBName(true, "Name", false, false, false, false, true)]
        public DataPrimitif<String> Name { get { return m_Name; } }
        [FieldDBName(true, "ScanInProgress", false, true, false, false, true)]
        public DataPrimitif<bool> ScanInProgress { get { return m_ScanInProgress; } }
        [FieldDBName(true, "ScanCancelled", false, true, false, false, true)]
        public DataPrimitif<bool> ScanCancelled { get { return m_ScanCancelled; } }
        [FieldDBName(true, "DateLastUpdate", false, true, false, false, false)]
        public DataObject<SQLDateTime> DateLastUpdate { get { return m_DateLastUpdate; } }
        [FieldDBName(true, "CreationDate", false, true, false, false, false)]
        public DataObject<SQLDateTime> CreationDate { get { return m_CreationDate; } }
        [FieldDBName(true, "Error", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.DirectoryError, byte> Error { get { return m_Error; } }
        [FieldDBName(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid { get { return m_Guid; } }

        /// <summary>
        /// Has no FieldDBName attribute, unlike the columns above, and is not part of ToByte,
        /// FromByte or UpgradeByOtherNestedSetNode.
        /// </summary>
        public DataPrimitif<bool> IsWritable { get { return m_IsWritable; } }
        /// <summary>
        /// Returns null when StorageID is null, when a load fails, or when an exception occurs;
        /// exceptions are logged, not thrown.
        /// </summary>
        public IDAStorage Storage
        {
            get
            {
                try
                {
                    if (this.StorageID.IsNull)
                    {
                        return null;
                    }
                    else
                    {
                        // The Storage object is created once and then reused, and its ID is
                        // repointed when StorageID changes.
                        if (m_Storage == null)
                        {
                            m_Storage = new Storage();
                        }

                        // A reload happens only when the cached ID differs from StorageID. For
                        // example, if StorageID is 7 and the cache holds storage 3, the cached ID
                        // becomes 7 and the row is reloaded; on a second read with StorageID still
                        // 7, the cached object is returned without a query.
                        if (m_Storage.ID.Value != m_StorageID.Value)
                        {
                            m_Storage.ID.Value = m_StorageID.Value;
                            // On a failed load the cache is dropped, so the next read builds a new
                            // Storage and tries again instead of returning a half-loaded object.
                            if (m_Storage.LoadFromDB(false) != ReturnCode.OK)
                            {
                                m_Storage = null;
                                return null;
                            }
                            return m_Storage;
                        }
                        else
                        {
                            return m_Storage;
                        }
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    return null;
                }
            }
        }
        /// <summary>
        /// True only when a Storage resolves and its Accessible flag is both non-null and true. A
        /// null StorageID, a failed load, a null flag or any exception all give false.
        /// </summary>
        public bool IsOnline
        {
            get
            {
                try
                {
                    IDAStorage l_Storage = Storage;
                    return l_Storage != null && !l_Storage.Accessible.IsNull && l_Storage.Accessible.Value;
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    return false;
                }
            }
        }

        #endregion

        #region Constructors / Destructor

		public Directory()
            : base("Directory")
		{

        }

		#endregion

        #region Methods
        /// <summary>
        /// The field order here is the wire format and must stay identical to FromByte. Guid,
        /// IsWritable, DateLastUpdate and CreationDate are not included.
        /// </summary>
        public override Byte[] ToByte()
        {
            List<byte> l_Result = new List<byte>();
            try
            {
                l_Result.AddRange(m_ID                      .ToByte());
                l_Result.AddRange(m_Left                    .ToByte());
                l_Result.AddRange(m_Right                   .ToByte());
                l_Result.AddRange(m_Level                   .ToByte());
                l_Result.AddRange(m_Name                    .ToByte());
                l_Result.AddRange(m_FullPath                .ToByte());
                l_Result.AddRange(m_StorageID               .ToByte());
                l_Result.AddRange(m_ScanInProgress          .ToByte());
                l_Result.AddRange(m_ScanCancelled           .ToByte());
                l_Result.AddRange(m_Error                   .ToByte());
            }
            catch (Exception ex)
            {
                // After an exception, the bytes already appended are still returned, so the result
                // can be shorter than a full record.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return l_Result.ToArray();
        }

        /// <summary>
        /// Reads a record that starts at offset 0 of the given bytes.
        /// </summary>
        public override int FromByte(params byte[] _byteData)
        {
            return FromByte(0, _byteData);
        }

        /// <summary>
        /// Each field reads from the running counter and returns the offset just past itself. The
        /// value returned is where the next record in the same buffer would begin.
        /// </summary>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            int l_Counter = _startCounterSource;

            try
            {
                l_Counter = m_ID                    .FromByte(l_Counter, _byteData);
                l_Counter = m_Left                  .FromByte(l_Counter, _byteData);
                l_Counter = m_Right                 .FromByte(l_Counter, _byteData);
                l_Counter = m_Level                 .FromByte(l_Counter, _byteData);
                l_Counter = m_Name                  .FromByte(l_Counter, _byteData);
                l_Counter = m_FullPath              .FromByte(l_Counter, _byteData);
                l_Counter = m_StorageID             .FromByte(l_Counter, _byteData);
                l_Counter = m_ScanInProgress        .FromByte(l_Counter, _byteData);
                l_Counter = m_ScanCancelled         .FromByte(l_Counter, _byteData);
                l_Counter = m_Error                 .FromByte(l_Counter, _byteData);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // On failure the counter is moved to the end of the buffer, so a caller looping
                // over records stops rather than reading from a bad offset; fields read before the
                // error keep their new values.
                l_Counter = _byteData.Length;
            }
            return l_Counter;
        }

        /// <summary>
        /// StorageID is cleared before the base load, so afterwards it holds only what that load
        /// assigns, and the Storage getter compares against that value.
        /// </summary>
        protected override ReturnCode PrivateLoadFromDB(PrivateDBTransaction _dbTransaction, bool _withLock, bool _setWasChanged)
        {
            m_StorageID.Reset();
            return base.PrivateLoadFromDB(_dbTransaction, _withLock, _setWasChanged);
        }

        /// <summary>
        /// The base copies the nested-set fields first. Each field object here is then replaced by
        /// the other node's Clone() result, so field references handed out earlier no longer belong
        /// to this node. Guid, IsWritable and the two dates are left unchanged. An exception
        /// part-way leaves the earlier fields replaced and the later ones untouched; the exception
        /// is logged, not thrown.
        /// </summary>
        public override void UpgradeByOtherNestedSetNode(IDADirectory _node)
        {
            try
            {
                base.UpgradeByOtherNestedSetNode(_node);
                m_FullPath          = _node.FullPath            .Clone();
                m_StorageID         = _node.StorageID           .Clone();
                m_Name              = _node.Name                .Clone();
                m_ScanInProgress    = _node.ScanInProgress      .Clone();
                m_ScanCancelled     = _node.ScanCancelled       .Clone();
                m_Error             = _node.Error               .Clone();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Orders by Name using string.CompareTo, so "Alpha" against "Beta" gives a negative
        /// result.
        /// </summary>
        public override int CompareTo(IDADirectory _other)
        {
            int l_Comp = 0;
            try
            {
                if (!m_Name.IsNull && !_other.Name.IsNull)
                {
                    l_Comp = m_Name.Value.CompareTo(_other.Name.Value);
                }
                else
                {
                    // When either name is null the result is -1 whichever side is null, so
                    // a.CompareTo(b) and b.CompareTo(a) can both be -1.
                    l_Comp = -1;  
                }
            }
            catch (Exception ex)
            {
                // An exception, such as one from a null _other, is logged and the result stays 0,
                // so the two nodes compare as equal.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return l_Comp;
        }
        #endregion
    }
}
