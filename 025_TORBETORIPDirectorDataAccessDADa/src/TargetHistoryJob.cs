/*
 * Holds one row of the TargetHistoryJob table as a set of field wrapper objects, each column in
 * its own wrapper, and exposes them through getter-only properties whose attributes carry
 * per-column database metadata. ToByte writes every wrapper's bytes into one array in declaration
 * order, and FromByte reads them back in that same order, moving a running offset from one wrapper
 * to the next. The two methods form a matched pair, so any field added, removed or reordered in
 * one has to change the same way in the other. The binding dictionaries and table name are static,
 * so one copy is shared by every instance of this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.ComponentModel;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// DataAccess object of table: TargetHistoryJob
    /// </summary>
    [Serializable]
    [TableDBName("TargetHistoryJob")]
    internal class TargetHistoryJob : DataObjectBase<IDATargetHistoryJob, TargetHistoryJob>,
                                        IDAPrivateTargetHistoryJob
    {
        #region Constants
        #endregion
        #region Events
        #endregion
        #region Members

        /// <summary>
        /// Primary key column. Its attribute marks it auto-incremented and not nullable, so its
        /// value is meant to come from the database on insert, not from the caller. It is also the
        /// first value written by ToByte and the first read by FromByte.
        /// </summary>
        protected DataPrimitif<int>										m_ID = new DataPrimitif<int>();
        protected DataPrimitif<int>										m_ElementID = new DataPrimitif<int>();
        /// <summary>
        /// Enum-typed columns in this class are declared with byte as the second type argument. A
        /// maintainer changing the storage type here should change the same declaration in the
        /// matching property.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.DragDropItemType, byte>	m_ElementType = new DataEnum<CIPRemoteConstants.DragDropItemType, byte>();
        protected DataPrimitif<string>									m_ElementName = new DataPrimitif<string>();
        /// <summary>
        /// Transfer kind of the job. Its column is marked not nullable, like ElementType and
        /// ElementName just above it.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.TargetJobHistoryType, byte> m_TransfertType = new DataEnum<CIPRemoteConstants.TargetJobHistoryType, byte>();
        protected DataEnum<CIPRemoteConstants.XFileJobType, byte>		m_XFileJobType = new DataEnum<CIPRemoteConstants.XFileJobType, byte>();
        protected DataPrimitif<int>										m_XMLUnitID = new DataPrimitif<int>();
        protected DataPrimitif<string>									m_ErrorMsg = new DataPrimitif<string>();
        /// <summary>
        /// The fields from SourceType through SourceMaterialID describe where the job reads from.
        /// Serial number, user number, camera, LSM id and storage id form a group that mirrors the
        /// Destination fields further down, with the same types in the same order.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.TargetSourceType, byte>	m_SourceType = new DataEnum<CIPRemoteConstants.TargetSourceType, byte>();
        protected DataPrimitif<string>									m_SourceDescription = new DataPrimitif<string>();
        protected DataPrimitif<uint>									m_SourceSerialNum = new DataPrimitif<uint>();
        protected DataPrimitif<byte>									m_SourceNumUser = new DataPrimitif<byte>();
        protected DataPrimitif<char>									m_SourceCamera = new DataPrimitif<char>();
        protected DataPrimitif<short>									m_SourceLsmID = new DataPrimitif<short>();
        protected DataPrimitif<int>										m_SourceStorageID = new DataPrimitif<int>();
        protected DataPrimitif<string>									m_SourceLouthID = new DataPrimitif<string>();
        protected DataPrimitif<string>									m_SourceMaterialID = new DataPrimitif<string>();
        /// <summary>
        /// Target fields: TargetType and TargetName are both marked not nullable, while TargetID
        /// may be null.
        /// </summary>
        protected DataPrimitif<int>										m_TargetID = new DataPrimitif<int>();
        protected DataEnum<CIPRemoteConstants.XFileBackupType, byte>    m_TargetType = new DataEnum<CIPRemoteConstants.XFileBackupType, byte>();
        protected DataPrimitif<string>									m_TargetName = new DataPrimitif<string>();
        /// <summary>
        /// Destination fields mirror the source group's serial number, user number, camera, LSM id
        /// and storage id, with matching types. The destination side has no counterparts to
        /// SourceLouthID or SourceMaterialID.
        /// </summary>
        protected DataPrimitif<string>									m_Destination = new DataPrimitif<string>();
        protected DataPrimitif<uint>									m_DestinationSerialNum = new DataPrimitif<uint>();
        protected DataPrimitif<byte>									m_DestinationNumUser = new DataPrimitif<byte>();
        protected DataPrimitif<char>									m_DestinationCamera = new DataPrimitif<char>();
        protected DataPrimitif<short>									m_DestinationLsmID = new DataPrimitif<short>();
        protected DataPrimitif<int>										m_DestinationStorageID = new DataPrimitif<int>();
        /// <summary>
        /// CreationDate and LastUpdate are marked not nullable. StartTime and EndTime may be null,
        /// for example for a row whose job has not run yet.
        /// </summary>
        protected DataPrimitif<DateTime>								m_CreationDate = new DataPrimitif<DateTime>();
        protected DataPrimitif<DateTime>								m_LastUpdate = new DataPrimitif<DateTime>();
        protected DataPrimitif<DateTime>								m_StartTime = new DataPrimitif<DateTime>();
        protected DataPrimitif<DateTime>								m_EndTime = new DataPrimitif<DateTime>();
        protected DataPrimitif<int>										m_Duration = new DataPrimitif<int>();
        protected DataPrimitif<int>										m_UserID = new DataPrimitif<int>();
        /// <summary>
        /// Progress is kept in several forms: a percentage, an integer timecode with a format byte,
        /// and a TimeCode object in m_ProgressDTC. All of them are serialized, and nothing in this
        /// class keeps them in step with one another.
        /// </summary>
        protected DataPrimitif<int>										m_ProgressPCT = new DataPrimitif<int>();
        protected DataPrimitif<int>										m_ProgressTC = new DataPrimitif<int>();
        protected DataPrimitif<byte>									m_ProgressTCFormat = new DataPrimitif<byte>();
        /// <summary>
        /// The only field that wraps an object type and not a primitive or an enum. Its ToByte and
        /// FromByte share the offset chain with every other field.
        /// </summary>
        protected DataObject<TimeCode>									m_ProgressDTC = new DataObject<TimeCode>();
        protected DataEnum<CIPRemoteConstants.TargetJobHistoryStatus, byte> m_Status = new DataEnum<CIPRemoteConstants.TargetJobHistoryStatus, byte>();
        protected DataEnum<CIPRemoteConstants.JobMetadataImportStatus, byte> m_MetadataImport = new DataEnum<CIPRemoteConstants.JobMetadataImportStatus, byte>();
        protected DataPrimitif<string>									m_XMLFileSent = new DataPrimitif<string>();
        protected DataPrimitif<string>									m_XMLFileReceived = new DataPrimitif<string>();
        protected DataPrimitif<string>									m_ProcessingDevice = new DataPrimitif<string>();
        protected DataPrimitif<bool>									m_Deleted = new DataPrimitif<bool>();
        /// <summary>
        /// Error code and description are each stored as an int plus a string argument. All four
        /// have PropertyChangedCall set to false in their attributes.
        /// </summary>
        protected DataPrimitif<int>										m_ErrorCode = new DataPrimitif<int>();
        protected DataPrimitif<string>									m_ErrorCodeArg = new DataPrimitif<string>();
        protected DataPrimitif<int>										m_ErrorCodeDesc = new DataPrimitif<int>();
        protected DataPrimitif<string>									m_ErrorCodeDescArg = new DataPrimitif<string>();
        protected DataPrimitif<int>										m_NewElemID = new DataPrimitif<int>();
        protected DataPrimitif<string>									m_OperationID = new DataPrimitif<string>();
        protected DataPrimitif<int>										m_AssetID = new DataPrimitif<int>();
        /// <summary>
        /// This column's attribute has SaveField = false, unlike every other column here. It still
        /// takes part in ToByte and FromByte, so it travels in the byte form even though it is not
        /// flagged for saving.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.JobDestBackupModeType, byte>	m_JobDestBackupMode = new DataEnum<CIPRemoteConstants.JobDestBackupModeType, byte>();
        /// <summary>
        /// Element Guid, placed after JobDestBackupMode in the byte layout. Its property keeps
        /// PropertyChangedCall = true, while the fields around it have it set to false.
        /// </summary>
        protected DataPrimitif<Guid>									m_ElemGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<int>										m_BinID = new DataPrimitif<int>();
        #endregion
        #region Private Methods
        #endregion
        #region Constructors
        /// <summary>
        /// Passes the table name and two zero arguments to the base constructor. Every wrapper
        /// field already has its own instance from its initializer, so a new object never holds a
        /// null field.
        /// </summary>
        public TargetHistoryJob()
            : base("TargetHistoryJob", 0, 0)
        {

        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Builds the byte form by appending each field's own ToByte output in turn. The result has
        /// no separators or field tags, so the reader must know the exact order and how each
        /// wrapper encodes itself.
        /// </summary>
        public override byte[] ToByte()
        {
            // A List<byte> is used so each field's byte array can be appended without sizing the
            // buffer first. It is turned into an array once at the end.
            List<byte> ll_array = new List<byte>();

            // One try block covers every field. An exception from any one field stops all the
            // appends after it, not only that field's.
            try
            {
                // The order from here down is the wire layout. It must stay identical to the
                // FromByte sequence, or each value would be read from another field's position.
                ll_array.AddRange(m_ID.ToByte());
                ll_array.AddRange(m_ElementID.ToByte());
                ll_array.AddRange(m_ElementType.ToByte());
                ll_array.AddRange(m_ElementName.ToByte());
                ll_array.AddRange(m_TransfertType.ToByte());
                ll_array.AddRange(m_XFileJobType.ToByte());
                ll_array.AddRange(m_XMLUnitID.ToByte());
                ll_array.AddRange(m_ErrorMsg.ToByte());
                ll_array.AddRange(m_SourceType.ToByte());
                ll_array.AddRange(m_SourceDescription.ToByte());
                ll_array.AddRange(m_SourceSerialNum.ToByte());
                ll_array.AddRange(m_SourceNumUser.ToByte());
                ll_array.AddRange(m_SourceCamera.ToByte());
                ll_array.AddRange(m_SourceLsmID.ToByte());
                ll_array.AddRange(m_SourceStorageID.ToByte());
                ll_array.AddRange(m_SourceLouthID.ToByte());
                ll_array.AddRange(m_SourceMaterialID.ToByte());
                ll_array.AddRange(m_TargetID.ToByte());
                ll_array.AddRange(m_TargetType.ToByte());
                ll_array.AddRange(m_TargetName.ToByte());
                ll_array.AddRange(m_Destination.ToByte());
                ll_array.AddRange(m_DestinationSerialNum.ToByte());
                ll_array.AddRange(m_DestinationNumUser.ToByte());
                ll_array.AddRange(m_DestinationCamera.ToByte());
                ll_array.AddRange(m_DestinationLsmID.ToByte());
                ll_array.AddRange(m_DestinationStorageID.ToByte());
                ll_array.AddRange(m_CreationDate.ToByte());
                ll_array.AddRange(m_LastUpdate.ToByte());
                ll_array.AddRange(m_StartTime.ToByte());
                ll_array.AddRange(m_EndTime.ToByte());
                ll_array.AddRange(m_Duration.ToByte());
                ll_array.AddRange(m_UserID.ToByte());
                ll_array.AddRange(m_ProgressPCT.ToByte());
                ll_array.AddRange(m_ProgressTC.ToByte());
                ll_array.AddRange(m_ProgressTCFormat.ToByte());
                ll_array.AddRange(m_ProgressDTC.ToByte());
                ll_array.AddRange(m_Status.ToByte());
                ll_array.AddRange(m_MetadataImport.ToByte());
                ll_array.AddRange(m_XMLFileSent.ToByte());
                ll_array.AddRange(m_XMLFileReceived.ToByte());
                ll_array.AddRange(m_ProcessingDevice.ToByte());
                ll_array.AddRange(m_Deleted.ToByte());
                ll_array.AddRange(m_ErrorCode.ToByte());
                ll_array.AddRange(m_ErrorCodeArg.ToByte());
                ll_array.AddRange(m_ErrorCodeDesc.ToByte());
                ll_array.AddRange(m_ErrorCodeDescArg.ToByte());
                ll_array.AddRange(m_NewElemID.ToByte());
                ll_array.AddRange(m_OperationID.ToByte());
                ll_array.AddRange(m_AssetID.ToByte());

                // The last three fields follow AssetID in both methods. Placing a new field
                // between them in only one of the two would shift every offset after it.
                ll_array.AddRange(m_JobDestBackupMode.ToByte());
                ll_array.AddRange(m_ElemGuid.ToByte());
                ll_array.AddRange(m_BinID.ToByte());
            }
            catch (Exception _e)
            {
                // The error is logged and not rethrown, so a failure inside ToByte is visible only
                // in the log. For example, if the tenth field throws, the caller still gets an
                // array holding the first nine fields' bytes and no sign that it is short.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            // Returns whatever was appended before any exception: the full layout on success, or a
            // truncated prefix on failure.
            return ll_array.ToArray();
        }
        /// <summary>
        /// Convenience overload that reads from offset 0. Because of params, callers can pass an
        /// array or loose bytes, and a call with no arguments passes an empty array.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            // Delegates to the offset-based overload, so the parsing and error handling exist in
            // one place only.
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Reads every field starting at _StartCounterSource and returns the offset just past the
        /// last byte it consumed. A caller can then read a further object from the same buffer
        /// starting at that offset.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Running offset: each wrapper's FromByte receives it and returns the position where
            // the next field begins.
            int ll_StartCounter = _StartCounterSource;

            try
            {
                // Each line feeds the previous result into the next call. The order has to match
                // ToByte exactly, because a field read out of turn would take the bytes meant for
                // another field.
                ll_StartCounter = m_ID.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_ElementID.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_ElementType.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_ElementName.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_TransfertType.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_XFileJobType.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_XMLUnitID.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_ErrorMsg.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_SourceType.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_SourceDescription.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_SourceSerialNum.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_SourceNumUser.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_SourceCamera.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_SourceLsmID.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_SourceStorageID.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_SourceLouthID.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_SourceMaterialID.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_TargetID.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_TargetType.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_TargetName.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_Destination.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_DestinationSerialNum.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_DestinationNumUser.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_DestinationCamera.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_DestinationLsmID.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_DestinationStorageID.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_CreationDate.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_LastUpdate.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_StartTime.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_EndTime.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_Duration.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_UserID.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_ProgressPCT.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_ProgressTC.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_ProgressTCFormat.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_ProgressDTC.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_Status.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_MetadataImport.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_XMLFileSent.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_XMLFileReceived.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_ProcessingDevice.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_Deleted.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_ErrorCode.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_ErrorCodeArg.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_ErrorCodeDesc.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_ErrorCodeDescArg.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_NewElemID.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_OperationID.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_AssetID.FromByte(ll_StartCounter, _ByteData);

                // These three reads pair with the three appends after AssetID in ToByte and must
                // stay in the same order there.
                ll_StartCounter = m_JobDestBackupMode.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_ElemGuid.FromByte(ll_StartCounter, _ByteData);
                ll_StartCounter = m_BinID.FromByte(ll_StartCounter, _ByteData);
            }
            catch (Exception _e)
            {
                // Any exception during parsing is logged and swallowed. Fields read before the
                // failure keep their new values, and the later ones keep whatever they held before
                // the call.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                // Moves the offset to the end of the buffer, so a caller that goes on from the
                // returned offset finds nothing left instead of resuming at a misaligned position.
                // For example, a failure while reading from offset 10 in a 300-byte buffer returns
                // 300, not the partial offset reached.
                ll_StartCounter = _ByteData.Length;
            }

            // On success this is the start offset plus the bytes of all fields. When several
            // objects are packed back to back, it is where the next one starts.
            return ll_StartCounter;
        }

        #endregion
        #region Public Properties
        /// <summary>
        /// Each property exposes its wrapper through a getter only, so callers change a column by
        /// setting a value on the returned wrapper, not by replacing the wrapper. The attribute
        /// ties the property to its column name and flags; this one is the primary key,
        /// auto-incremented and not nullable.
        /// </summary>
        [FieldDBName(SaveField = true, FieldName = "ID", IsPrimaryKey = true, NullAuthorized = false, AutoInc = true, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }
        /// <summary>
        /// NullAuthorized = true here, unlike the ID, ElementType and ElementName columns, which
        /// the attributes mark as required.
        /// </summary>
        [FieldDBName(SaveField = true, FieldName = "ElementID", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<int> ElementID
        {
            get { return m_ElementID; }
        }
        /// <summary>
        /// Enum column marked not nullable. The property type repeats the field's enum and byte
        /// storage types, so both declarations must change together.
        /// </summary>
        [FieldDBName(SaveField = true, FieldName = "ElementType", IsPrimaryKey = false, NullAuthorized = false, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataEnum<CIPRemoteConstants.DragDropItemType, byte> ElementType
        {
            get { return m_ElementType; }
        }
        /// <summary>
        /// Required string column. Its attribute also asks for property-changed calls, as do the
        /// columns through Status.
        /// </summary>
        [FieldDBName(SaveField = true, FieldName = "ElementName", IsPrimaryKey = false, NullAuthorized = false, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<string> ElementName
        {
            get { return m_ElementName; }
        }
        [FieldDBName(SaveField = true, FieldName = "TransfertType", IsPrimaryKey = false, NullAuthorized = false, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataEnum<CIPRemoteConstants.TargetJobHistoryType, byte> TransfertType
        {
            get { return m_TransfertType; }
        }
        [FieldDBName(SaveField = true, FieldName = "XFileJobType", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataEnum<CIPRemoteConstants.XFileJobType, byte> XFileJobType
        {
            get { return m_XFileJobType; }
        }
        [FieldDBName(SaveField = true, FieldName = "XMLUnitID", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<int> XMLUnitID
        {
            get { return m_XMLUnitID; }
        }
        [FieldDBName(SaveField = true, FieldName = "ErrorMsg", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<string> ErrorMsg
        {
            get { return m_ErrorMsg; }
        }
        [FieldDBName(SaveField = true, FieldName = "SourceType", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataEnum<CIPRemoteConstants.TargetSourceType, byte> SourceType
        {
            get { return m_SourceType; }
        }
        [FieldDBName(SaveField = true, FieldName = "SourceDescription", IsPrimaryKey = false, NullAuthorized = false, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<string> SourceDescription
        {
            get { return m_SourceDescription; }
        }
        [FieldDBName(SaveField = true, FieldName = "SourceSerialNum", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<uint> SourceSerialNum
        {
            get { return m_SourceSerialNum; }
        }
        [FieldDBName(SaveField = true, FieldName = "SourceNumUser", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<byte> SourceNumUser
        {
            get { return m_SourceNumUser; }
        }
        [FieldDBName(SaveField = true, FieldName = "SourceCamera", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<char> SourceCamera
        {
            get { return m_SourceCamera; }
        }
        [FieldDBName(SaveField = true, FieldName = "SourceLsmID", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<short> SourceLsmID
        {
            get { return m_SourceLsmID; }
        }
        [FieldDBName(SaveField = true, FieldName = "SourceStorageID", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<int> SourceStorageID
        {
            get { return m_SourceStorageID; }
        }
        [FieldDBName(SaveField = true, FieldName = "SourceLouthID", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<string> SourceLouthID
        {
            get { return m_SourceLouthID; }
        }
        [FieldDBName(SaveField = true, FieldName = "SourceMaterialID", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<string> SourceMaterialID
        {
            get { return m_SourceMaterialID; }
        }
        [FieldDBName(SaveField = true, FieldName = "TargetID", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<int> TargetID
        {
            get { return m_TargetID; }
        }
        /// <summary>
        /// TargetType is required, while TargetID just above may be null.
        /// </summary>
        [FieldDBName(SaveField = true, FieldName = "TargetType", IsPrimaryKey = false, NullAuthorized = false, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataEnum<CIPRemoteConstants.XFileBackupType, byte> TargetType
        {
            get { return m_TargetType; }
        }
        /// <summary>
        /// TargetName is the other required target column alongside TargetType.
        /// </summary>
        [FieldDBName(SaveField = true, FieldName = "TargetName", IsPrimaryKey = false, NullAuthorized = false, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<string> TargetName
        {
            get { return m_TargetName; }
        }
        [FieldDBName(SaveField = true, FieldName = "Destination", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<string> Destination
        {
            get { return m_Destination; }
        }
        [FieldDBName(SaveField = true, FieldName = "DestinationSerialNum", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<uint> DestinationSerialNum
        {
            get { return m_DestinationSerialNum; }
        }
        [FieldDBName(SaveField = true, FieldName = "DestinationNumUser", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<byte> DestinationNumUser
        {
            get { return m_DestinationNumUser; }
        }
        [FieldDBName(SaveField = true, FieldName = "DestinationCamera", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<char> DestinationCamera
        {
            get { return m_DestinationCamera; }
        }
        [FieldDBName(SaveField = true, FieldName = "DestinationLsmID", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<short> DestinationLsmID
        {
            get { return m_DestinationLsmID; }
        }
        [FieldDBName(SaveField = true, FieldName = "DestinationStorageID", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<int> DestinationStorageID
        {
            get { return m_DestinationStorageID; }
        }
        /// <summary>
        /// CreationDate and LastUpdate are the two required date columns. StartTime, EndTime and
        /// Duration below are nullable.
        /// </summary>
        [FieldDBName(SaveField = true, FieldName = "CreationDate", IsPrimaryKey = false, NullAuthorized = false, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<DateTime> CreationDate
        {
            get { return m_CreationDate; }
        }
        [FieldDBName(SaveField = true, FieldName = "LastUpdate", IsPrimaryKey = false, NullAuthorized = false, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<DateTime> LastUpdate
        {
            get { return m_LastUpdate; }
        }
        [FieldDBName(SaveField = true, FieldName = "StartTime", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<DateTime> StartTime
        {
            get { return m_StartTime; }
        }
        [FieldDBName(SaveField = true, FieldName = "EndTime", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<DateTime> EndTime
        {
            get { return m_EndTime; }
        }
        [FieldDBName(SaveField = true, FieldName = "Duration", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<int> Duration
        {
            get { return m_Duration; }
        }
        [FieldDBName(SaveField = true, FieldName = "UserID", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<int> UserID
        {
            get { return m_UserID; }
        }
        [FieldDBName(SaveField = true, FieldName = "ProgressPCT", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<int> ProgressPCT
        {
            get { return m_ProgressPCT; }
        }
        [FieldDBName(SaveField = true, FieldName = "ProgressTC", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<int> ProgressTC
        {
            get { return m_ProgressTC; }
        }
        [FieldDBName(SaveField = true, FieldName = "ProgressTCFormat", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<byte> ProgressTCFormat
        {
            get { return m_ProgressTCFormat; }
        }
        /// <summary>
        /// The TimeCode form of progress. It is exposed and flagged like the integer progress
        /// columns, though its wrapper type differs.
        /// </summary>
        [FieldDBName(SaveField = true, FieldName = "ProgressDTC", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataObject<TimeCode> ProgressDTC
        {
            get { return m_ProgressDTC; }
        }
        /// <summary>
        /// Job status enum column. It is the last column in declaration order that asks for
        /// property-changed calls before the run of columns with that flag off.
        /// </summary>
        [FieldDBName(SaveField = true, FieldName = "Status", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataEnum<CIPRemoteConstants.TargetJobHistoryStatus, byte> Status
        {
            get { return m_Status; }
        }
        /// <summary>
        /// From this column onward most attributes set PropertyChangedCall = false. ElemGuid is the
        /// one exception, set back to true.
        /// </summary>
        [FieldDBName(SaveField = true, FieldName = "MetadataImport", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = false)]
        public DataEnum<CIPRemoteConstants.JobMetadataImportStatus, byte> MetadataImport
        {
            get { return m_MetadataImport; }
        }
        [FieldDBName(SaveField = true, FieldName = "XMLFileSent", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<string> XMLFileSent
        {
            get { return m_XMLFileSent; }
        }
        [FieldDBName(SaveField = true, FieldName = "XMLFileReceived", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<string> XMLFileReceived
        {
            get { return m_XMLFileReceived; }
        }
        /// <summary>
        /// PropertyChangedCall is false here as well, so this column behaves like MetadataImport
        /// and not like the columns above Status.
        /// </summary>
        [FieldDBName(SaveField = true, FieldName = "ProcessingDevice", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = false)]
        public DataPrimitif<string> ProcessingDevice
        {
            get { return m_ProcessingDevice; }
        }
        /// <summary>
        /// Deleted flag column, nullable and without property-changed calls. It is still serialized
        /// like any other field.
        /// </summary>
        [FieldDBName(SaveField = true, FieldName = "Deleted", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = false)]
        public DataPrimitif<bool> Deleted
        {
            get { return m_Deleted; }
        }
        /// <summary>
        /// ErrorCode, ErrorCodeArg, ErrorCodeDesc and ErrorCodeDescArg share identical attribute
        /// settings apart from the column name.
        /// </summary>
        [FieldDBName(SaveField = true, FieldName = "ErrorCode", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = false)]
        public DataPrimitif<int> ErrorCode
        {
            get { return m_ErrorCode; }
        }
        [FieldDBName(SaveField = true, FieldName = "ErrorCodeArg", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = false)]
        public DataPrimitif<string> ErrorCodeArg
        {
            get { return m_ErrorCodeArg; }
        }
        [FieldDBName(SaveField = true, FieldName = "ErrorCodeDesc", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = false)]
        public DataPrimitif<int> ErrorCodeDesc
        {
            get { return m_ErrorCodeDesc; }
        }
        [FieldDBName(SaveField = true, FieldName = "ErrorCodeDescArg", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = false)]
        public DataPrimitif<string> ErrorCodeDescArg
        {
            get { return m_ErrorCodeDescArg; }
        }
        [FieldDBName(SaveField = true, FieldName = "NewElemID", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = false)]
        public DataPrimitif<int> NewElemID
        {
            get { return m_NewElemID; }
        }
        [FieldDBName(SaveField = true, FieldName = "OperationID", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = false)]
        public DataPrimitif<string> OperationID
        {
            get { return m_OperationID; }
        }
        [FieldDBName(SaveField = true, FieldName = "AssetID", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = false)]
        public DataPrimitif<int> AssetID
        {
            get { return m_AssetID; }
        }
        /// <summary>
        /// The only column with SaveField = false. Anything that filters on that flag leaves it
        /// out, while the byte form shown above still includes it.
        /// </summary>
        [FieldDBName(SaveField = false, FieldName = "JobDestBackupMode", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = false)]
        public DataEnum<CIPRemoteConstants.JobDestBackupModeType, byte> JobDestBackupMode
        {
            get { return m_JobDestBackupMode; }
        }
        /// <summary>
        /// Guid column with PropertyChangedCall = true, set apart from its neighbours on both
        /// sides.
        /// </summary>
        [FieldDBName(SaveField = true, FieldName = "ElemGuid", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = true)]
        public DataPrimitif<Guid> ElemGuid
        {
            get { return m_ElemGuid; }
        }
        /// <summary>
        /// Last column in both the properties and the byte layout. A new field added after it must
        /// also go last in ToByte and FromByte.
        /// </summary>
        [FieldDBName(SaveField = true, FieldName = "BinID", IsPrimaryKey = false, NullAuthorized = true, AutoInc = false, DefaultValueAvailable = false, PropertyChangedCall = false)]
        public DataPrimitif<int> BinID
        {
            get { return m_BinID; }
        }
        #endregion
        #region PrivatePublic Methods
        #endregion
        #region IEquatable<T> Membres

        /// <summary>
        /// Typed equality for the data-access interface. It passes the other object straight to the
        /// base Equals, so the comparison rule is the base class's.
        /// </summary>
        public bool Equals(IDATargetHistoryJob other)
        {
            return base.Equals(other);
        }

        #endregion
        #region ICloneable Membres
        #endregion
        #region Private Properties
        #endregion
        #region Static
        #region Static members
        /// <summary>
        /// The instance property reads and writes a static field, so assigning it through any one
        /// object changes it for every TargetHistoryJob.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }
        /// <summary>
        /// Public counterpart of PropertiesBinding with the same static sharing. It is backed by a
        /// separate dictionary, s_DBPropertiesBinding.
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }
        /// <summary>
        /// Both binding dictionaries start as null. In this class they get a value only through the
        /// two property setters above.
        /// </summary>
        static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Table name storage starts empty, even though the attribute and the constructor both name
        /// the table. TableName reflects a value only after its setter has run.
        /// </summary>
        static private string s_TableName = string.Empty;
        /// <summary>
        /// Like the binding properties, this reads and writes static storage, so a name set on one
        /// instance applies to every TargetHistoryJob.
        /// </summary>
        public override String TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion
        #endregion
    }
}
