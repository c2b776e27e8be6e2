/*
 * Holds one row of the DC_SourceByTake table as a data object. It has ten typed field wrappers,
 * each exposed by a read-only property tagged with its column name, and each able to write and
 * read its own bytes. ToByte joins the wrappers' bytes in a fixed order. FromByte walks the same
 * order through a buffer: each wrapper consumes its part and returns the next offset, so the two
 * methods must list the fields identically for a round trip to work. Property bindings, column
 * bindings and the table name live in static fields shared by every instance, reached through
 * overridden properties of the base type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using static TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// The properties return the wrapper objects themselves rather than plain values, and none has
    /// a setter, so a caller changes a field through the wrapper it gets back.
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("DC_SourceByTake")]
    internal class DC_SourceByTake : DataObjectBase<IDADC_SourceByTake, DC_SourceByTake>, IDAPrivateDC_SourceByTake
    {
        #region Properties
        /// <summary>
        /// Both binding maps are backed by static fields, so assigning one through any instance
        /// replaces it for all instances; each stays null until something sets it.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        /// <summary>
        /// TableName also reads and writes a static field, which starts as an empty string rather
        /// than the name given in TableDBNameAttribute.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        [FieldDBNameAttribute(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }
        [FieldDBNameAttribute(true, "TakeID", false, false, false, true, true)]
        public DataPrimitif<int> TakeID
        {
            get { return m_TakeID; }
        }
        [FieldDBNameAttribute(true, "SourceLouthID", false, true, false, false, true)]
        public DataPrimitif<string> SourceLouthID
        {
            get { return m_SourceLouthID; }
        }
        [FieldDBNameAttribute(true, "RetryCounter", false, true, false, false, true)]
        public DataPrimitif<byte> RetryCounter
        {
            get { return m_RetryCounter; }
        }
        [FieldDBNameAttribute(true, "LastRetry", false, true, false, false, true)]
        public DataPrimitif<DateTime> LastRetry
        {
            get { return m_LastRetry; }
        }
        [FieldDBNameAttribute(true, "SourceID", false, true, false, true, true)]
        public DataPrimitif<int> SourceID
        {
            get { return m_SourceID; }
        }
        [FieldDBNameAttribute(true, "LogicXTStatus", false, false, false, false, true)]
        public DataEnum<DADCSourceByTakeStatus, byte> LogicXTStatus
        {
            get { return m_LogicXTStatus; }
        }
        [FieldDBNameAttribute(true, "LogicStreamStatus", false, false, false, false, true)]
        public DataEnum<DADCSourceByTakeStatus, byte> LogicStreamStatus
        {
            get { return m_LogicStreamStatus; }
        }
        [FieldDBNameAttribute(true, "IngestXTStatus", false, false, false, false, true)]
        public DataEnum<DADCSourceByTakeIngestStatus, byte> IngestXTStatus
        {
            get { return m_IngestXTStatus; }
        }
        [FieldDBNameAttribute(true, "IngestStreamStatus", false, false, false, false, true)]
        public DataEnum<DADCSourceByTakeIngestStatus, byte> IngestStreamStatus
        {
            get { return m_IngestStreamStatus; }
        }
        #endregion Properties
        #region Members
        /// <summary>
        /// Every wrapper is created along with the object, so the properties never return null; a
        /// new object keeps each wrapper's initial state until FromByte or a caller fills it.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_TakeID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_SourceLouthID = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_RetryCounter = new DataPrimitif<byte>();
        protected DataPrimitif<DateTime> m_LastRetry = new DataPrimitif<DateTime>();
        protected DataPrimitif<int> m_SourceID = new DataPrimitif<int>();
        protected DataEnum<DADCSourceByTakeStatus, byte> m_LogicXTStatus = new DataEnum<DADCSourceByTakeStatus, byte>();
        protected DataEnum<DADCSourceByTakeStatus, byte> m_LogicStreamStatus = new DataEnum<DADCSourceByTakeStatus, byte>();
        protected DataEnum<DADCSourceByTakeIngestStatus, byte> m_IngestXTStatus = new DataEnum<DADCSourceByTakeIngestStatus, byte>();
        protected DataEnum<DADCSourceByTakeIngestStatus, byte> m_IngestStreamStatus = new DataEnum<DADCSourceByTakeIngestStatus, byte>();

        #endregion Members
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

        #region Constructors
        /// <summary>
        /// Passes the class name and zero for both length arguments to the base type through the
        /// protected constructor.
        /// </summary>
        public DC_SourceByTake()
            : this("DC_SourceByTake", 0, 0)
        {
        }

        protected DC_SourceByTake(string _className, int _fieldSelectorLenght, int _unicodeFlagLength)
            : base(_className, _fieldSelectorLenght, _unicodeFlagLength)
        {
        }

        #endregion Constructors
        #region DataObjectBase Members
        /// <summary>
        /// Writes the fields in declaration order: ID, TakeID, SourceLouthID, RetryCounter,
        /// LastRetry, SourceID, then the four status enums. Each wrapper decides its own byte size,
        /// so the length of the result depends on the wrappers rather than on this method.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> returnArray = new List<byte>();

            try
            {
                returnArray.AddRange(m_ID.ToByte());
                returnArray.AddRange(m_TakeID.ToByte());
                returnArray.AddRange(m_SourceLouthID.ToByte());
                returnArray.AddRange(m_RetryCounter.ToByte());
                returnArray.AddRange(m_LastRetry.ToByte());
                returnArray.AddRange(m_SourceID.ToByte());
                returnArray.AddRange(m_LogicXTStatus.ToByte());
                returnArray.AddRange(m_LogicStreamStatus.ToByte());
                returnArray.AddRange(m_IngestXTStatus.ToByte());
                returnArray.AddRange(m_IngestStreamStatus.ToByte());
            }
            catch (Exception ex)
            {
                // After logging, the bytes gathered before the failing field are still returned,
                // so the result can be shorter than a full record and the caller is not told.
                Instance.Log.AddException(m_LogType, ex);
            }

            return returnArray.ToArray();
        }

        /// <summary>
        /// Reads from the start of the buffer; the return value is the offset just past the last
        /// byte consumed.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Each wrapper's FromByte takes the current offset and returns the offset after its own
        /// bytes, which becomes the start of the next field. The order must stay exactly that of
        /// ToByte, or every later field reads the wrong bytes. For example, starting at 10, if ID
        /// consumes four bytes, the TakeID read begins at 14.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int nCounter = _StartCounterSource;
            try
            {
                nCounter = m_ID.FromByte(nCounter, _ByteData);
                nCounter = m_TakeID.FromByte(nCounter, _ByteData);
                nCounter = m_SourceLouthID.FromByte(nCounter, _ByteData);
                nCounter = m_RetryCounter.FromByte(nCounter, _ByteData);
                nCounter = m_LastRetry.FromByte(nCounter, _ByteData);
                nCounter = m_SourceID.FromByte(nCounter, _ByteData);
                nCounter = m_LogicXTStatus.FromByte(nCounter, _ByteData);
                nCounter = m_LogicStreamStatus.FromByte(nCounter, _ByteData);
                nCounter = m_IngestXTStatus.FromByte(nCounter, _ByteData);
                nCounter = m_IngestStreamStatus.FromByte(nCounter, _ByteData);
            }
            catch (Exception ex)
            {
                Instance.Log.AddException(m_LogType, ex);
                // The offset is moved to the end of the buffer, so a caller continuing from the
                // returned position finds no bytes left. Fields read before the failure keep their
                // new values and the rest keep their old ones.
                nCounter = _ByteData.Length;
            }
            return nCounter;
        }

        #endregion DataObjectBase Members
    }
}
