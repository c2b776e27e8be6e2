/*
 * Holds the recorder job status of one source item on one storage as five typed fields, and turns
 * those fields into bytes and back. ToByte appends each field's own bytes in a fixed order, and
 * FromByte reads them back in that same order. Each field reader returns the offset where the next
 * field starts, so the two methods must always list the fields identically. The binding
 * dictionaries and the table name are static, so every instance of the class shares them.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Recorder job status of one source item on one storage (IDACydaRiaRecStatus): no table of its
    /// own, carried by SourceCtrlSourceItem.OCRecStatus and in IPDP frames through ToByte/FromByte.
    /// Written after the legacy IpdDataObject CydaRiaRecStatus.
    /// </summary>
    [Serializable]
    [TableDBName("NO_TABLE")]
    internal class CydaRiaRecStatus : DataObjectBase<IDACydaRiaRecStatus, CydaRiaRecStatus>, IDACydaRiaRecStatus, IEquatable<CydaRiaRecStatus>
    {
        /// <summary>
        /// Static, so a value set through the property below is seen by every instance, not kept
        /// per object.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        private static string s_TableName = String.Empty;
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        protected DataPrimitif<int> m_SourceItemID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_StorageID = new DataPrimitif<int>();
        protected DataEnum<CIPRemoteConstants.CydaRiaRecorderJobStatus, byte> m_JobStatus = new DataEnum<CIPRemoteConstants.CydaRiaRecorderJobStatus, byte>();
        protected DataEnum<CIPRemoteConstants.CydaRiaManagementStatus, byte> m_ConnexionStatus = new DataEnum<CIPRemoteConstants.CydaRiaManagementStatus, byte>();
        protected DataPrimitif<long> m_RecProgress = new DataPrimitif<long>();

        [FieldDBName(false, "SourceItemID", false, false, false, false, false)]
        public DataPrimitif<int> SourceItemID { get { return m_SourceItemID; } }

        [FieldDBName(false, "StorageID", false, false, false, false, false)]
        public DataPrimitif<int> StorageID { get { return m_StorageID; } }

        [FieldDBName(false, "JobStatus", false, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.CydaRiaRecorderJobStatus, byte> JobStatus { get { return m_JobStatus; } }

        [FieldDBName(false, "ConnexionStatus", false, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.CydaRiaManagementStatus, byte> ConnexionStatus { get { return m_ConnexionStatus; } }

        /// <summary>long.MinValue stands for "no progress yet", so a progress of 0 stays a real value.</summary>
        [FieldDBName(false, "RecProgress", false, false, false, false, false)]
        public DataPrimitif<long> RecProgress { get { return m_RecProgress; } }

        /// <summary>
        /// A new status reads as no error, connection ok and no progress, so an object that is
        /// never filled from bytes still carries these values.
        /// </summary>
        public CydaRiaRecStatus() : base("CydaRiaRecStatus", 0, 0)
        {
            m_JobStatus.Value = CIPRemoteConstants.CydaRiaRecorderJobStatus.NoError;
            m_ConnexionStatus.Value = CIPRemoteConstants.CydaRiaManagementStatus.Ok;
            m_RecProgress.Value = long.MinValue;
        }

        /// <summary>
        /// This order is the byte layout: source item, storage, job status, connection status, then
        /// progress. Changing it here without changing FromByte makes the fields read back from the
        /// wrong offsets.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> datas = new List<byte>();
            datas.AddRange(m_SourceItemID.ToByte());
            datas.AddRange(m_StorageID.ToByte());
            datas.AddRange(m_JobStatus.ToByte());
            datas.AddRange(m_ConnexionStatus.ToByte());
            datas.AddRange(m_RecProgress.ToByte());
            return datas.ToArray();
        }

        /// <summary>
        /// Reads from the first byte of the array.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Each field reads at counter and returns the offset just past its own bytes, so the
        /// result points after this object and a caller can go on reading other data there. When
        /// the fields consume exactly what their ToByte wrote, a start of 10 returns 10 plus the
        /// length of ToByte's array.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int counter = _StartCounterSource;
            counter = m_SourceItemID.FromByte(counter, _ByteData);
            counter = m_StorageID.FromByte(counter, _ByteData);
            counter = m_JobStatus.FromByte(counter, _ByteData);
            counter = m_ConnexionStatus.FromByte(counter, _ByteData);
            counter = m_RecProgress.FromByte(counter, _ByteData);
            return counter;
        }

        /// <summary>DataPrimitif&lt;CydaRiaRecStatus&gt; needs it; compares as the data object does.</summary>
        public bool Equals(CydaRiaRecStatus other)
        {
            // The cast selects the base class's Equals(object) overload, so this method uses the
            // base comparison.
            return base.Equals((object)other);
        }
    }
}
