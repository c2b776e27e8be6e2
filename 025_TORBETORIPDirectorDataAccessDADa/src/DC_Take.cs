/*
 * Holds one row of the DC_Take table as a data object. Its typed wrappers cover identifiers,
 * timecodes, the bad flag, the name, the gang guid, list counters and six status enums, each
 * exposed by a read-only property tagged with its column name. ToByte and FromByte turn the
 * wrappers into one byte sequence and back, each field adding or consuming its own bytes in a
 * fixed order, so the two lists must match entry for entry. Binding maps and the table name are
 * static and shared by every instance. The public constructor sets a new take's visual status to
 * New.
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
    /// The properties hand out the wrapper objects, so a field is changed through the returned
    /// wrapper; none has a setter. AssetGangGuid and MSListCpt carry an eight-argument
    /// FieldDBNameAttribute, while the others use seven.
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("DC_Take")]
    internal class DC_Take : DataObjectBase<IDADC_Take, DC_Take>, IDAPrivateDC_Take
    {
        #region Properties
        /// <summary>
        /// Both binding maps are backed by static fields, so setting one through any instance
        /// changes it for all instances; each starts as null.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        /// <summary>
        /// Backed by a static field that starts as an empty string, shared by all DC_Take objects.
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
        [FieldDBNameAttribute(true, "Index", false, false, false, false, true)]
        public DataPrimitif<ushort> Index
        {
            get { return m_Index; }
        }
        [FieldDBNameAttribute(true, "ProductionID", false, false, false, false, true)]
        public DataPrimitif<int> ProductionID
        {
            get { return m_ProductionID; }
        }
        [FieldDBNameAttribute(true, "SceneNumber", false, false, false, false, true)]
        public DataPrimitif<ushort> SceneNumber
        {
            get { return m_SceneNumber; }
        }
        /// <summary>
        /// TCIn and TCOut wrap TimeCode in DataObject, while the other fields use DataPrimitif or
        /// DataEnum; each wrapper writes and reads its own bytes through its own ToByte and
        /// FromByte.
        /// </summary>
        [FieldDBNameAttribute(true, "TCIn", false, true, false, false, true)]
        public DataObject<TimeCode> TCIn
        {
            get { return m_TCIn; }
        }
        [FieldDBNameAttribute(true, "TCOut", false, true, false, false, true)]
        public DataObject<TimeCode> TCOut
        {
            get { return m_TCOut; }
        }
        [FieldDBNameAttribute(true, "IsBad", false, true, false, false, true)]
        public DataPrimitif<bool> IsBad
        {
            get { return m_IsBad; }
        }
        [FieldDBNameAttribute(true, "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }
        [FieldDBNameAttribute(true, "AssetGangGuid", false, true, false, false, false, false)]
        public DataPrimitif<Guid> AssetGangGuid
        {
            get { return m_AssetGangGuid; }
        }
        [FieldDBNameAttribute(true, "MSListCpt", false, true, false, false, false, false)]
        public DataPrimitif<int> MSListCpt
        {
            get { return m_MSListCpt; }
        }
        [FieldDBNameAttribute(true, "UserID", false, true, false, false, true)]
        public DataPrimitif<int> UserID
        {
            get { return m_UserID; }
        }
        [FieldDBNameAttribute(true, "MSListID", false, true, false, false, true)]
        public DataPrimitif<int> MSListID
        {
            get { return m_MSListID; }
        }
        [FieldDBNameAttribute(true, "XTStatus", false, false, false, false, true)]
        public DataEnum<DADCTakeStatus, byte> XTStatus
        {
            get { return m_XTStatus; }
        }
        [FieldDBNameAttribute(true, "StreamStatus", false, false, false, false, true)]
        public DataEnum<DADCTakeStatus, byte> StreamStatus
        {
            get { return m_StreamStatus; }
        }
        [FieldDBNameAttribute(true, "LogicStatus", false, false, false, false, true)]
        public DataEnum<DADCTakeLogicStatus, byte> LogicStatus
        {
            get { return m_LogicStatus; }
        }
        [FieldDBNameAttribute(true, "CutAssociationStatus", false, false, false, false, true)]
        public DataEnum<DADCCutAssociationStatus, byte> CutAssociationStatus
        {
            get { return m_CutAssociationStatus; }
        }
        [FieldDBNameAttribute(true, "SourceByTakeCreationStatus", false, false, false, false, true)]
        public DataEnum<DADCSourceByTakeCreationStatus, byte> SourceByTakeCreationStatus
        {
            get { return m_SourceByTakeCreationStatus; }
        }
        [FieldDBNameAttribute(true, "VisualStatus", false, false, false, false, true)]
        public DataEnum<DADCTakeVisualStatus, byte> VisualStatus
        {
            get { return m_VisualStatus; }
        }
        #endregion Properties
        #region Members
        /// <summary>
        /// Every wrapper is created with the object, so no property ever returns null.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<ushort> m_Index = new DataPrimitif<ushort>();
        protected DataPrimitif<int> m_ProductionID = new DataPrimitif<int>();
        protected DataPrimitif<ushort> m_SceneNumber = new DataPrimitif<ushort>();
        protected DataObject<TimeCode> m_TCIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TCOut = new DataObject<TimeCode>();
        protected DataPrimitif<bool> m_IsBad = new DataPrimitif<bool>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<Guid> m_AssetGangGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<int> m_MSListCpt = new DataPrimitif<int>();
        protected DataPrimitif<int> m_UserID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_MSListID = new DataPrimitif<int>();
        protected DataEnum<DADCTakeStatus, byte> m_XTStatus = new DataEnum<DADCTakeStatus, byte>();
        protected DataEnum<DADCTakeStatus, byte> m_StreamStatus = new DataEnum<DADCTakeStatus, byte>();
        protected DataEnum<DADCTakeLogicStatus, byte> m_LogicStatus = new DataEnum<DADCTakeLogicStatus, byte>();
        protected DataEnum<DADCCutAssociationStatus, byte> m_CutAssociationStatus = new DataEnum<DADCCutAssociationStatus, byte>();
        protected DataEnum<DADCSourceByTakeCreationStatus, byte> m_SourceByTakeCreationStatus = new DataEnum<DADCSourceByTakeCreationStatus, byte>();
        protected DataEnum<DADCTakeVisualStatus, byte> m_VisualStatus = new DataEnum<DADCTakeVisualStatus, byte>();

        #endregion Members
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

        #region Constructors
        /// <summary>
        /// Runs after the chained constructors, so the base setup is done before VisualStatus is
        /// set to New. Only this constructor sets it, so an object built through the protected
        /// constructor keeps the enum's default value.
        /// </summary>
        public DC_Take()
            : this("DC_Take", 0, 0)
        {
            m_VisualStatus.Value = DADCTakeVisualStatus.New;
        }

        /// <summary>
        /// Lets a derived type pass its own class name and length arguments straight to the base
        /// type.
        /// </summary>
        protected DC_Take(string _className, int _fieldSelectorLenght, int _unicodeFlagLength)
            : base(_className, _fieldSelectorLenght, _unicodeFlagLength)
        {
        }

        #endregion Constructors
        #region DataObjectBase Members
        /// <summary>
        /// The byte order differs from the declaration order. Name is written right after
        /// SceneNumber and again after IsBad, and LogicStatus comes before XTStatus and
        /// StreamStatus. FromByte follows the same list, so any change here must be made there in
        /// the same position.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> returnArray = new List<byte>();

            try
            {
                returnArray.AddRange(m_ID.ToByte());
                returnArray.AddRange(m_Index.ToByte());
                returnArray.AddRange(m_ProductionID.ToByte());
                returnArray.AddRange(m_SceneNumber.ToByte());
                returnArray.AddRange(m_Name.ToByte());
                returnArray.AddRange(m_TCIn.ToByte());
                returnArray.AddRange(m_TCOut.ToByte());
                returnArray.AddRange(m_IsBad.ToByte());
                returnArray.AddRange(m_Name.ToByte());
                returnArray.AddRange(m_AssetGangGuid.ToByte());
                returnArray.AddRange(m_MSListCpt.ToByte());
                returnArray.AddRange(m_UserID.ToByte());
                returnArray.AddRange(m_MSListID.ToByte());
                returnArray.AddRange(m_LogicStatus.ToByte());
                returnArray.AddRange(m_XTStatus.ToByte());
                returnArray.AddRange(m_StreamStatus.ToByte());
                returnArray.AddRange(m_CutAssociationStatus.ToByte());
                returnArray.AddRange(m_SourceByTakeCreationStatus.ToByte());
                returnArray.AddRange(m_VisualStatus.ToByte());
            }
            catch (Exception ex)
            {
                // After logging, the bytes collected before the failing field are still returned,
                // so the array can be shorter than a full record.
                Instance.Log.AddException(m_LogType, ex);
            }

            return returnArray.ToArray();
        }

        /// <summary>
        /// Starts reading at offset 0 and returns the offset after the last field read.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Each wrapper starts at the offset the previous one returned and hands back the offset
        /// after its own bytes. Name is read at two positions, so the second read overwrites the
        /// first, and Name ends up holding the value found after IsBad.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int nCounter = _StartCounterSource;
            try
            {
                nCounter = m_ID.FromByte(nCounter, _ByteData);
                nCounter = m_Index.FromByte(nCounter, _ByteData);
                nCounter = m_ProductionID.FromByte(nCounter, _ByteData);
                nCounter = m_SceneNumber.FromByte(nCounter, _ByteData);
                nCounter = m_Name.FromByte(nCounter, _ByteData);
                nCounter = m_TCIn.FromByte(nCounter, _ByteData);
                nCounter = m_TCOut.FromByte(nCounter, _ByteData);
                nCounter = m_IsBad.FromByte(nCounter, _ByteData);
                nCounter = m_Name.FromByte(nCounter, _ByteData);
                nCounter = m_AssetGangGuid.FromByte(nCounter, _ByteData);
                nCounter = m_MSListCpt.FromByte(nCounter, _ByteData);
                nCounter = m_UserID.FromByte(nCounter, _ByteData);
                nCounter = m_MSListID.FromByte(nCounter, _ByteData);
                nCounter = m_LogicStatus.FromByte(nCounter, _ByteData);
                nCounter = m_XTStatus.FromByte(nCounter, _ByteData);
                nCounter = m_StreamStatus.FromByte(nCounter, _ByteData);
                nCounter = m_CutAssociationStatus.FromByte(nCounter, _ByteData);
                nCounter = m_SourceByTakeCreationStatus.FromByte(nCounter, _ByteData);
                nCounter = m_VisualStatus.FromByte(nCounter, _ByteData);
            }
            catch (Exception ex)
            {
                Instance.Log.AddException(m_LogType, ex);
                // After logging, the returned offset is set to the buffer length, so a caller
                // reading on from it sees no bytes left. Fields read before the failure keep their
                // new values.
                nCounter = _ByteData.Length;
            }
            return nCounter;
        }

        #endregion DataObjectBase Members
    }
}
