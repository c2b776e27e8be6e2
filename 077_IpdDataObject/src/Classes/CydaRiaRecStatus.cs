/*
 * Holds the status of a recorder job for one source item on one storage: a job status, a
 * management status and a progress value. Column bindings and the table name live in static
 * fields, so every instance shares them and a setter on any instance changes them for all. ToByte
 * writes the five fields in a fixed order, and FromByte reads them back in that same order by
 * passing one byte offset through each field's own FromByte. Any field that is added or moved must
 * therefore change both methods together.
 */
using System;
using System.Collections.Generic;

using RenlaNix;
using Classe = IpdDataObject.Classes;

namespace IpdDataObject.Classes
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class CydaRiaRecStatus : DataObjectBase, IEquatable<CydaRiaRecStatus>
    {
        #region DataObjectBase properties

        /// <summary>
        /// Returns the static map, not a per-instance copy; assigning through any instance replaces
        /// the map seen by all CydaRiaRecStatus objects.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return CydaRiaRecStatus.s_PropertiesBinding; }
            set { CydaRiaRecStatus.s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return CydaRiaRecStatus.s_DBPropertiesBinding; }
            set { CydaRiaRecStatus.s_DBPropertiesBinding = value; }
        }

        // Default table name
        public override string TableName
        {
            get { return CydaRiaRecStatus.s_TableName; }
            set { CydaRiaRecStatus.s_TableName = value; }
        }
        #endregion		

        #region private members
        protected DataPrimitif<int> m_SourceItemID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_StorageID = new DataPrimitif<int>();
        protected DataEnum<CIPRemoteConstants.CydaRiaRecorderJobStatus, byte> m_JobStatus = new DataEnum<CIPRemoteConstants.CydaRiaRecorderJobStatus, byte>();
        protected DataEnum<CIPRemoteConstants.CydaRiaManagementStatus, byte> m_ConnexionStatus = new DataEnum<CIPRemoteConstants.CydaRiaManagementStatus, byte>();
        protected DataPrimitif<long> m_RecProgress = new DataPrimitif<long>();

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;//For this class
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null; //For this class
        /// <summary>
        /// Starts empty; the TableName setter on any instance replaces it for the whole class.
        /// </summary>
        private static string s_TableName = "";

        #endregion

        #region public members
        [FieldDBName(false, "SourceItemID", false, false, false, false, false)]
        public DataPrimitif<int> SourceItemID
        {
            get { return m_SourceItemID; }
        }

        [FieldDBName(false, "StorageID", false, false, false, false, false)]
        public DataPrimitif<int> StorageID
        {
            get { return m_StorageID; }
        }

        /// <summary>
        /// JobStatus and ConnexionStatus differ from the other columns only in the last attribute
        /// argument, which is true here.
        /// </summary>
        [FieldDBName(false, "JobStatus", false, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.CydaRiaRecorderJobStatus, byte> JobStatus
        {
            get { return m_JobStatus; }
        }

        [FieldDBName(false, "ConnexionStatus", false, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.CydaRiaManagementStatus, byte> ConnexionStatus
        {
            get { return m_ConnexionStatus; }
        }

        [FieldDBName(false, "RecProgress", false, false, false, false, false)]
        public DataPrimitif<long> RecProgress
        {
            get { return m_RecProgress; }
        }
        #endregion 

        public CydaRiaRecStatus()            
        {
            // Defaults: JobStatus is NoError and ConnexionStatus is Ok. RecProgress starts at
            // long.MinValue rather than 0 and keeps it until a value is read or set.
            m_JobStatus.Value = CIPRemoteConstants.CydaRiaRecorderJobStatus.NoError;
            m_ConnexionStatus.Value = CIPRemoteConstants.CydaRiaManagementStatus.Ok;
            m_RecProgress.Value = long.MinValue;
        }

         /// <summary>
         /// Appends each field's own byte form in the order SourceItemID, StorageID, JobStatus,
         /// ConnexionStatus, RecProgress. If a field throws, the exception is logged and the bytes
         /// gathered so far are returned, so the result can be shorter than a full record.
         /// </summary>
         public override byte[] ToByte()
        {
            List<byte> datas = new List<byte>();
            try
            {
                datas.AddRange(m_SourceItemID.ToByte());
                datas.AddRange(m_StorageID.ToByte());
                datas.AddRange(m_JobStatus.ToByte());
                datas.AddRange(m_ConnexionStatus.ToByte());
                datas.AddRange(m_RecProgress.ToByte());                                                              
            }
            catch (Exception e)
            {
                //others in Log file
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return datas.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Each field reads from the given offset and returns the offset just past its bytes, so
        /// m_Counter ends one past RecProgress. For example, starting at 10, the result is 10 plus
        /// the five fields' sizes. On any exception the error is logged and the array length is
        /// returned, so a caller walking the buffer sees it fully consumed. Fields read before the
        /// failure keep their new values.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int m_Counter = _StartCounterSource;
            try
            {              
                m_Counter = m_SourceItemID.FromByte(m_Counter, _ByteData);
                m_Counter = m_StorageID.FromByte(m_Counter, _ByteData);
                m_Counter = m_JobStatus.FromByte(m_Counter, _ByteData);
                m_Counter = m_ConnexionStatus.FromByte(m_Counter, _ByteData);
                m_Counter = m_RecProgress.FromByte(m_Counter, _ByteData);
            }
            catch (Exception e)
            {
                //others in Log file
                global::Log.CLog.Log.AddException(m_LogType, e);
                m_Counter = _ByteData.Length;
            }
            return m_Counter;
        }

        #region IEquatable<CydaRiaRecStatus> Members

        /// <summary>
        /// Equality is whatever the base class Equals gives for this object; no field is compared
        /// here.
        /// </summary>
        public bool Equals(CydaRiaRecStatus other)
        {
            return base.Equals((object)other);
        }
        #endregion
        
        }
}
