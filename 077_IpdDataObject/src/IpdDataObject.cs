/*
 * Defines two binary-serializable data objects that map onto database tables through attributes.
 * TargetHistoryJob holds one history record of a target job: every column is a wrapper field
 * (DataPrimitif, DataEnum or DataObject) behind a getter-only property, and each property's
 * FieldDBName attribute gives the column name and its key, nullability, identity and selectable
 * flags. GetLastJobForAssetItem fills a fresh instance with an element id and type, then asks
 * SelectFromDB for rows sorted by ID descending and keeps the first one. ToByte and FromByte write
 * and read the fields in one fixed sequence, and each FromByte call returns the offset where the
 * next field begins. TargetHistoryJobs wraps a list of these records and serializes it as a count
 * prefix followed by each record's bytes, chaining the offset from one record to the next.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.Xml.Schema;

using RenlaNix;
using static RenlaNix.CConvert;

using CLog = global::Log.CLog;
using ErrorManager;


namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	/// <summary>
	/// One row of job history. Every public property returns the same wrapper instance for the life
	/// of the object, so callers change a column by writing to its Value rather than by replacing
	/// the property.
	/// </summary>
	[Serializable]
	[TableDBName("TargetHistoryJob")]
	public class TargetHistoryJob:DataObjectBase,IEquatable<TargetHistoryJob>
	{
		/// <summary>
		/// Both binding overrides read and write static fields, so one pair of dictionaries is
		/// shared by every TargetHistoryJob instance. TargetHistoryJobs declares its own static
		/// pair, so the bindings of the two types stay separate.
		/// </summary>
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
		internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
		/// <summary>
		/// Starts null. Nothing in this class fills it, so any population happens through the
		/// override setters.
		/// </summary>
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

		/// <summary>
		/// Static like the bindings. Setting TableName through any instance changes it for all
		/// instances, and it starts as an empty string.
		/// </summary>
		private static string s_TableName = "";
		public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
		/// <summary>
		/// The only column flagged both PrimaryKey and IsIdentity, and the only one flagged
		/// PrimaryKey. GetLastJobForAssetItem sorts on it to find the most recent row, so a larger
		/// ID is taken to mean a later record.
		/// </summary>
		[FieldDBName(
			HaveDataBase: true,
			DBName: "ID",
			PrimaryKey: true,
			NotNull: false,
			IsIdentity: true,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<Int32> ID { get { return m_ID; } }
		/// <summary>
		/// ElementID and ElementType are the two columns GetLastJobForAssetItem sets before it
		/// selects.
		/// </summary>
		[FieldDBName(
			HaveDataBase: true,
			DBName: "ElementID",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<Int32> ElementID { get { return m_ElementID; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "ElementType",
			PrimaryKey: false,
			NotNull: false,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataEnum<CIPRemoteConstants.DragDropItemType, byte> ElementType { get { return m_ElementType; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "ElementName",
			PrimaryKey: false,
			NotNull: false,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<String> ElementName { get { return m_ElementName; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "TransfertType",
			PrimaryKey: false,
			NotNull: false,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataEnum<CIPRemoteConstants.TargetJobHistoryType, byte> TransfertType { get { return m_TransfertType; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "XFileJobType",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataEnum<CIPRemoteConstants.XFileJobType, byte> XFileJobType { get { return m_XFileJobType; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "XMLUnitID",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<Int32> XMLUnitID { get { return m_XMLUnitID; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "ErrorMsg",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<String> ErrorMsg { get { return m_ErrorMsg; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "SourceType",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataEnum<CIPRemoteConstants.TargetSourceType, byte> SourceType { get { return m_SourceType; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "SourceDescription",
			PrimaryKey: false,
			NotNull: false,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<String> SourceDescription { get { return m_SourceDescription; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "SourceSerialNum",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<Int32> SourceSerialNum { get { return m_SourceSerialNum; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "SourceNumUser",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<Byte> SourceNumUser { get { return m_SourceNumUser; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "SourceCamera",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<Char> SourceCamera { get { return m_SourceCamera; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "SourceLsmID",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<Int16> SourceLsmID { get { return m_SourceLsmID; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "SourceStorageID",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<Int32> SourceStorageID { get { return m_SourceStorageID; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "SourceLouthID",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<String> SourceLouthID { get { return m_SourceLouthID; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "SourceMaterialID",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<String> SourceMaterialID { get { return m_SourceMaterialID; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "TargetID",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<Int32> TargetID { get { return m_TargetID; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "TargetType",
			PrimaryKey: false,
			NotNull: false,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataEnum<CIPRemoteConstants.XFileBackupType, byte> TargetType { get { return m_TargetType; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "TargetName",
			PrimaryKey: false,
			NotNull: false,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<String> TargetName { get { return m_TargetName; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "Destination",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<String> Destination { get { return m_Destination; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "DestinationSerialNum",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<Int32> DestinationSerialNum { get { return m_DestinationSerialNum; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "DestinationNumUser",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<Byte> DestinationNumUser { get { return m_DestinationNumUser; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "DestinationCamera",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<Char> DestinationCamera { get { return m_DestinationCamera; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "DestinationLsmID",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<Int16> DestinationLsmID { get { return m_DestinationLsmID; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "DestinationStorageID",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<Int32> DestinationStorageID { get { return m_DestinationStorageID; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "CreationDate",
			PrimaryKey: false,
			NotNull: false,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<DateTime> CreationDate { get { return m_CreationDate; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "LastUpdate",
			PrimaryKey: false,
			NotNull: false,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<DateTime> LastUpdate { get { return m_LastUpdate; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "StartTime",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<DateTime> StartTime { get { return m_StartTime; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "EndTime",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<DateTime> EndTime { get { return m_EndTime; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "Duration",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<Int32> Duration { get { return m_Duration; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "UserID",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<Int32> UserID { get { return m_UserID; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "ProgressPCT",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<Int32> ProgressPCT { get { return m_ProgressPCT; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "ProgressTC",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<Int32> ProgressTC { get { return m_ProgressTC; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "ProgressTCFormat",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<Byte> ProgressTCFormat { get { return m_ProgressTCFormat; } }
		/// <summary>
		/// The only column wrapped in DataObject&lt;TimeCode&gt; rather than a primitive or enum
		/// wrapper, so its byte form comes from that wrapper's own ToByte and FromByte.
		/// </summary>
		[FieldDBName(
			HaveDataBase: true,
			DBName: "ProgressDTC",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataObject<TimeCode> ProgressDTC { get { return m_ProgressDTC; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "Status",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataEnum<CIPRemoteConstants.TargetJobHistoryStatus, byte> Status { get { return m_Status; } }
		/// <summary>
		/// The first column marked selectable:false. ProcessingDevice, Deleted and every column
		/// from ErrorCode through AssetID carry the same flag, while XMLFileSent and
		/// XMLFileReceived stay selectable.
		/// </summary>
		[FieldDBName(
			HaveDataBase: true,
			DBName: "MetadataImport",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:false
		)]
		public DataEnum<CIPRemoteConstants.JobMetadataImportStatus, byte> MetadataImport { get { return m_MetadataImport; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "XMLFileSent",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<String> XMLFileSent { get { return m_XMLFileSent; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "XMLFileReceived",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:true
		)]
		public DataPrimitif<String> XMLFileReceived { get { return m_XMLFileReceived; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "ProcessingDevice",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:false
		)]
		public DataPrimitif<String> ProcessingDevice { get { return m_ProcessingDevice; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "Deleted",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:false
		)]
		public DataPrimitif<Boolean> Deleted { get { return m_Deleted; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "ErrorCode",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:false
		)]
		public DataPrimitif<Int32> ErrorCode { get { return m_ErrorCode; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "ErrorCodeArg",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:false
		)]
		public DataPrimitif<String> ErrorCodeArg { get { return m_ErrorCodeArg; } }
		/// <summary>
		/// Declared with the C# alias int, which is the same type as the Int32 used by the other
		/// numeric columns.
		/// </summary>
		[FieldDBName(
			HaveDataBase: true,
			DBName: "ErrorCodeDesc",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:false
		)]
		public DataPrimitif<int> ErrorCodeDesc { get { return m_ErrorCodeDesc; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "ErrorCodeDescArg",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:false
		)]
		public DataPrimitif<String> ErrorCodeDescArg { get { return m_ErrorCodeDescArg; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "NewElemID",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:false
		)]
		public DataPrimitif<Int32> NewElemID { get { return m_NewElemID; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "OperationID",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:false
		)]
		public DataPrimitif<String> OperationID { get { return m_OperationID; } }
		[FieldDBName(
			HaveDataBase: true,
			DBName: "AssetID",
			PrimaryKey: false,
			NotNull: true,
			IsIdentity: false,
			IsReadOnly: false,
			selectable:false
		)]
		public DataPrimitif<Int32> AssetID { get { return m_AssetID; } }
		/// <summary>
		/// Each backing field is created at construction, so a property getter never hands back a
		/// null wrapper and can be written to at once. The order of these declarations matches the
		/// order used in ToByte and FromByte. Keeping that order in both methods is what keeps the
		/// byte layout stable; declaration order alone does not set it.
		/// </summary>
		protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
		protected DataPrimitif<Int32> m_ElementID = new DataPrimitif<Int32>();
		protected DataEnum<CIPRemoteConstants.DragDropItemType, byte> m_ElementType = new DataEnum<CIPRemoteConstants.DragDropItemType, byte>();
		protected DataPrimitif<String> m_ElementName = new DataPrimitif<String>();
		protected DataEnum<CIPRemoteConstants.TargetJobHistoryType, byte> m_TransfertType = new DataEnum<CIPRemoteConstants.TargetJobHistoryType, byte>();
		protected DataEnum<CIPRemoteConstants.XFileJobType, byte> m_XFileJobType = new DataEnum<CIPRemoteConstants.XFileJobType, byte>();
		protected DataPrimitif<Int32> m_XMLUnitID = new DataPrimitif<Int32>();
		protected DataPrimitif<String> m_ErrorMsg = new DataPrimitif<String>();
		protected DataEnum<CIPRemoteConstants.TargetSourceType, byte> m_SourceType = new DataEnum<CIPRemoteConstants.TargetSourceType, byte>();
		protected DataPrimitif<String> m_SourceDescription = new DataPrimitif<String>();
		protected DataPrimitif<Int32> m_SourceSerialNum = new DataPrimitif<Int32>();
		protected DataPrimitif<Byte> m_SourceNumUser = new DataPrimitif<Byte>();
		protected DataPrimitif<Char> m_SourceCamera = new DataPrimitif<Char>();
		protected DataPrimitif<Int16> m_SourceLsmID = new DataPrimitif<Int16>();
		protected DataPrimitif<Int32> m_SourceStorageID = new DataPrimitif<Int32>();
		protected DataPrimitif<String> m_SourceLouthID = new DataPrimitif<String>();
		protected DataPrimitif<String> m_SourceMaterialID = new DataPrimitif<String>();
		protected DataPrimitif<Int32> m_TargetID = new DataPrimitif<Int32>();
		protected DataEnum<CIPRemoteConstants.XFileBackupType, byte> m_TargetType = new DataEnum<CIPRemoteConstants.XFileBackupType, byte>();
		protected DataPrimitif<String> m_TargetName = new DataPrimitif<String>();
		protected DataPrimitif<String> m_Destination = new DataPrimitif<String>();
		protected DataPrimitif<Int32> m_DestinationSerialNum = new DataPrimitif<Int32>();
		protected DataPrimitif<Byte> m_DestinationNumUser = new DataPrimitif<Byte>();
		protected DataPrimitif<Char> m_DestinationCamera = new DataPrimitif<Char>();
		protected DataPrimitif<Int16> m_DestinationLsmID = new DataPrimitif<Int16>();
		protected DataPrimitif<Int32> m_DestinationStorageID = new DataPrimitif<Int32>();
		protected DataPrimitif<DateTime> m_CreationDate = new DataPrimitif<DateTime>();
		protected DataPrimitif<DateTime> m_LastUpdate = new DataPrimitif<DateTime>();
		protected DataPrimitif<DateTime> m_StartTime = new DataPrimitif<DateTime>();
		protected DataPrimitif<DateTime> m_EndTime = new DataPrimitif<DateTime>();
		protected DataPrimitif<Int32> m_Duration = new DataPrimitif<Int32>();
		protected DataPrimitif<Int32> m_UserID = new DataPrimitif<Int32>();
		protected DataPrimitif<Int32> m_ProgressPCT = new DataPrimitif<Int32>();
		protected DataPrimitif<Int32> m_ProgressTC = new DataPrimitif<Int32>();
		protected DataPrimitif<Byte> m_ProgressTCFormat = new DataPrimitif<Byte>();
		protected DataObject<TimeCode> m_ProgressDTC = new DataObject<TimeCode>();
		protected DataEnum<CIPRemoteConstants.TargetJobHistoryStatus, byte> m_Status = new DataEnum<CIPRemoteConstants.TargetJobHistoryStatus, byte>();
		protected DataEnum<CIPRemoteConstants.JobMetadataImportStatus, byte> m_MetadataImport = new DataEnum<CIPRemoteConstants.JobMetadataImportStatus, byte>();
		protected DataPrimitif<String> m_XMLFileSent = new DataPrimitif<String>();
		protected DataPrimitif<String> m_XMLFileReceived = new DataPrimitif<String>();
		protected DataPrimitif<String> m_ProcessingDevice = new DataPrimitif<String>();
		protected DataPrimitif<Boolean> m_Deleted = new DataPrimitif<Boolean>();
		protected DataPrimitif<Int32> m_ErrorCode = new DataPrimitif<Int32>();
		protected DataPrimitif<String> m_ErrorCodeArg = new DataPrimitif<String>();
		protected DataPrimitif<int> m_ErrorCodeDesc = new DataPrimitif<int>();
		protected DataPrimitif<String> m_ErrorCodeDescArg = new DataPrimitif<String>();
		protected DataPrimitif<Int32> m_NewElemID = new DataPrimitif<Int32>();
		protected DataPrimitif<String> m_OperationID = new DataPrimitif<String>();
		protected DataPrimitif<Int32> m_AssetID = new DataPrimitif<Int32>();
		/// <summary>
		/// Passes the type name and two zeros to DataObjectBase. The object starts with every
		/// wrapper in its freshly built state.
		/// </summary>
		public TargetHistoryJob() : base("TargetHistoryJob", 0, 0)
		{
		}
		/// <summary>
		/// Returns the stored row with the highest ID for the given element id and element type, or
		/// null. For element 42 of some type with stored rows ID 5 and ID 9, the descending sort
		/// puts ID 9 first and that row is returned. Null comes back both when no row is found and
		/// when anything throws, so a caller cannot tell an empty result from a failure.
		/// </summary>
		public static TargetHistoryJob GetLastJobForAssetItem(int _elementID, CIPRemoteConstants.DragDropItemType _elemType)
		{
			// Starts as null so the catch path and the no-result path both end with null.
			TargetHistoryJob outObj = null;
			try
			{
				// ElementID and ElementType are set on this instance before SelectFromDB is called
				// on it, so these are the values the select is given for this lookup. The same
				// instance's ID wrapper is then passed to the orderBy to name the sort column.
				outObj = new TargetHistoryJob();
				outObj.ElementID.Value = _elementID;
				outObj.ElementType.Value = _elemType;
				List<TargetHistoryJob> lstRet;
				// The order holds a single key: ID, descending. This puts the newest record at
				// index 0 of the result.
				orderBy<TargetHistoryJob> order = new orderBy<TargetHistoryJob>();
				order.Add(outObj,outObj.ID,OrderType.desc);
				// The result list replaces the template. The template object itself is never
				// returned unless the select hands back that same instance.
				lstRet = outObj.SelectFromDB<TargetHistoryJob>(false, order);
				// Guards against both a null and an empty list before indexing. Only the first
				// element is kept and the rest of the matches are dropped.
				if (lstRet != null && lstRet.Count > 0)
					outObj = lstRet[0];
				else
					outObj = null;
			}
			catch (Exception ex)
			{
				// Any exception from building the query or from the select is logged under
				// m_LogType and turned into a null result rather than rethrown.
				outObj = null;
				CLog.Log.AddException(m_LogType, ex);
			}
			return (outObj);
		}

#region Classe DataObjectBase
		/// <summary>
		/// Builds the byte form by appending each field's own ToByte output in one fixed order,
		/// with no separators or field tags. The layout is therefore just this sequence, and
		/// FromByte must read the fields in exactly the same order. Adding, removing or reordering
		/// a field here without the same change in FromByte shifts every later field.
		/// </summary>
		public override Byte[] ToByte()
		{
			List<Byte> lstBytes = new List<Byte>();
			// If one field's ToByte throws, the exception is logged and the bytes gathered up to
			// that point are still returned. The caller receives a shorter array with no error
			// signal.
			try
			{
				lstBytes.AddRange(m_ID.ToByte());
				lstBytes.AddRange(m_ElementID.ToByte());
				lstBytes.AddRange(m_ElementType.ToByte());
				lstBytes.AddRange(m_ElementName.ToByte());
				lstBytes.AddRange(m_TransfertType.ToByte());
				lstBytes.AddRange(m_XFileJobType.ToByte());
				lstBytes.AddRange(m_XMLUnitID.ToByte());
				lstBytes.AddRange(m_ErrorMsg.ToByte());
				lstBytes.AddRange(m_SourceType.ToByte());
				lstBytes.AddRange(m_SourceDescription.ToByte());
				lstBytes.AddRange(m_SourceSerialNum.ToByte());
				lstBytes.AddRange(m_SourceNumUser.ToByte());
				lstBytes.AddRange(m_SourceCamera.ToByte());
				lstBytes.AddRange(m_SourceLsmID.ToByte());
				lstBytes.AddRange(m_SourceStorageID.ToByte());
				lstBytes.AddRange(m_SourceLouthID.ToByte());
				lstBytes.AddRange(m_SourceMaterialID.ToByte());
				lstBytes.AddRange(m_TargetID.ToByte());
				lstBytes.AddRange(m_TargetType.ToByte());
				lstBytes.AddRange(m_TargetName.ToByte());
				lstBytes.AddRange(m_Destination.ToByte());
				lstBytes.AddRange(m_DestinationSerialNum.ToByte());
				lstBytes.AddRange(m_DestinationNumUser.ToByte());
				lstBytes.AddRange(m_DestinationCamera.ToByte());
				lstBytes.AddRange(m_DestinationLsmID.ToByte());
				lstBytes.AddRange(m_DestinationStorageID.ToByte());
				lstBytes.AddRange(m_CreationDate.ToByte());
				lstBytes.AddRange(m_LastUpdate.ToByte());
				lstBytes.AddRange(m_StartTime.ToByte());
				lstBytes.AddRange(m_EndTime.ToByte());
				lstBytes.AddRange(m_Duration.ToByte());
				lstBytes.AddRange(m_UserID.ToByte());
				lstBytes.AddRange(m_ProgressPCT.ToByte());
				lstBytes.AddRange(m_ProgressTC.ToByte());
				lstBytes.AddRange(m_ProgressTCFormat.ToByte());
				lstBytes.AddRange(m_ProgressDTC.ToByte());
				lstBytes.AddRange(m_Status.ToByte());
				lstBytes.AddRange(m_MetadataImport.ToByte());
				lstBytes.AddRange(m_XMLFileSent.ToByte());
				lstBytes.AddRange(m_XMLFileReceived.ToByte());
				lstBytes.AddRange(m_ProcessingDevice.ToByte());
				lstBytes.AddRange(m_Deleted.ToByte());
				lstBytes.AddRange(m_ErrorCode.ToByte());
				lstBytes.AddRange(m_ErrorCodeArg.ToByte());
				lstBytes.AddRange(m_ErrorCodeDesc.ToByte());
				lstBytes.AddRange(m_ErrorCodeDescArg.ToByte());
				lstBytes.AddRange(m_NewElemID.ToByte());
				lstBytes.AddRange(m_OperationID.ToByte());
				lstBytes.AddRange(m_AssetID.ToByte());
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			// Converts the accumulated list to an array. An object that failed on its first field
			// yields an empty array.
			return (lstBytes.ToArray());
		}
			/// <summary>
			/// Convenience overload that starts reading at offset 0 of the given array.
			/// </summary>
			public override int FromByte(params Byte[] _ByteData)
		{
			return FromByte(0, _ByteData);
		}
			/// <summary>
			/// Reads each field from _ByteData, starting at _StartCounterSource. Each wrapper's
			/// FromByte takes the current offset and returns the offset just past what it consumed,
			/// and that becomes the start for the next field. The value returned is the offset
			/// after the last field, which lets a caller that holds several objects in one buffer
			/// read the next object from there. For example, starting at 10 with a first field that
			/// consumes n bytes, the second field starts at 10 + n.
			/// </summary>
			public override int FromByte(int _StartCounterSource, Byte[] _ByteData)
		{
			int StartCounter = _StartCounterSource;
			try
			{
				// Must stay in the same field order as ToByte. Only the offset carries position
				// between fields, so one field out of place misreads all the fields after it.
				StartCounter = m_ID.FromByte(StartCounter, _ByteData);
				StartCounter = m_ElementID.FromByte(StartCounter, _ByteData);
				StartCounter = m_ElementType.FromByte(StartCounter, _ByteData);
				StartCounter = m_ElementName.FromByte(StartCounter, _ByteData);
				StartCounter = m_TransfertType.FromByte(StartCounter, _ByteData);
				StartCounter = m_XFileJobType.FromByte(StartCounter, _ByteData);
				StartCounter = m_XMLUnitID.FromByte(StartCounter, _ByteData);
				StartCounter = m_ErrorMsg.FromByte(StartCounter, _ByteData);
				StartCounter = m_SourceType.FromByte(StartCounter, _ByteData);
				StartCounter = m_SourceDescription.FromByte(StartCounter, _ByteData);
				StartCounter = m_SourceSerialNum.FromByte(StartCounter, _ByteData);
				StartCounter = m_SourceNumUser.FromByte(StartCounter, _ByteData);
				StartCounter = m_SourceCamera.FromByte(StartCounter, _ByteData);
				StartCounter = m_SourceLsmID.FromByte(StartCounter, _ByteData);
				StartCounter = m_SourceStorageID.FromByte(StartCounter, _ByteData);
				StartCounter = m_SourceLouthID.FromByte(StartCounter, _ByteData);
				StartCounter = m_SourceMaterialID.FromByte(StartCounter, _ByteData);
				StartCounter = m_TargetID.FromByte(StartCounter, _ByteData);
				StartCounter = m_TargetType.FromByte(StartCounter, _ByteData);
				StartCounter = m_TargetName.FromByte(StartCounter, _ByteData);
				StartCounter = m_Destination.FromByte(StartCounter, _ByteData);
				StartCounter = m_DestinationSerialNum.FromByte(StartCounter, _ByteData);
				StartCounter = m_DestinationNumUser.FromByte(StartCounter, _ByteData);
				StartCounter = m_DestinationCamera.FromByte(StartCounter, _ByteData);
				StartCounter = m_DestinationLsmID.FromByte(StartCounter, _ByteData);
				StartCounter = m_DestinationStorageID.FromByte(StartCounter, _ByteData);
				StartCounter = m_CreationDate.FromByte(StartCounter, _ByteData);
				StartCounter = m_LastUpdate.FromByte(StartCounter, _ByteData);
				StartCounter = m_StartTime.FromByte(StartCounter, _ByteData);
				StartCounter = m_EndTime.FromByte(StartCounter, _ByteData);
				StartCounter = m_Duration.FromByte(StartCounter, _ByteData);
				StartCounter = m_UserID.FromByte(StartCounter, _ByteData);
				StartCounter = m_ProgressPCT.FromByte(StartCounter, _ByteData);
				StartCounter = m_ProgressTC.FromByte(StartCounter, _ByteData);
				StartCounter = m_ProgressTCFormat.FromByte(StartCounter, _ByteData);
				StartCounter = m_ProgressDTC.FromByte(StartCounter, _ByteData);
				StartCounter = m_Status.FromByte(StartCounter, _ByteData);
				StartCounter = m_MetadataImport.FromByte(StartCounter, _ByteData);
				StartCounter = m_XMLFileSent.FromByte(StartCounter, _ByteData);
				StartCounter = m_XMLFileReceived.FromByte(StartCounter, _ByteData);
				StartCounter = m_ProcessingDevice.FromByte(StartCounter, _ByteData);
				StartCounter = m_Deleted.FromByte(StartCounter, _ByteData);
				StartCounter = m_ErrorCode.FromByte(StartCounter, _ByteData);
				StartCounter = m_ErrorCodeArg.FromByte(StartCounter, _ByteData);
				StartCounter = m_ErrorCodeDesc.FromByte(StartCounter, _ByteData);
				StartCounter = m_ErrorCodeDescArg.FromByte(StartCounter, _ByteData);
				StartCounter = m_NewElemID.FromByte(StartCounter, _ByteData);
				StartCounter = m_OperationID.FromByte(StartCounter, _ByteData);
				StartCounter = m_AssetID.FromByte(StartCounter, _ByteData);
			}
			catch (Exception ex)
			{
				// On any exception the method logs it and reports the whole buffer as consumed. A
				// caller that chains offsets will find nothing left to read. Fields read before
				// the failure keep their new values, and later fields keep whatever they held
				// before the call.
				CLog.Log.AddException(m_LogType, ex);
				StartCounter = _ByteData.Length;
			}
			return (StartCounter);
		}
#endregion
		#region IEquatable<TargetHistoryJob> Membres
		/// <summary>
		/// Adds no comparison of its own. It passes other, cast to object, to DataObjectBase's
		/// Equals(object), so equality is whatever that base method defines.
		/// </summary>
		public bool Equals(TargetHistoryJob other)
		{
			return base.Equals((object)other);
		}
		#endregion
	}

	/// <summary>
	/// Liste des TargetJob de l'historique
	/// </summary>
	[Serializable]
	[TableDBName("TargetHistoryJobs")]
	public class TargetHistoryJobs:DataObjectBase
	{
		/// <summary>
		/// Same static-binding pattern as TargetHistoryJob, but with this class's own static
		/// fields, so the two types never share binding dictionaries.
		/// </summary>
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
		internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

		/// <summary>
		/// Static, so a change made through one instance affects every TargetHistoryJobs instance.
		/// </summary>
		private static string s_TableName = "";
		public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
		/// <summary>
		/// The whole list is exposed as a single attributed property, and its getter always returns
		/// the same list instance, created with the object.
		/// </summary>
		[FieldDBName(
			HaveDataBase: true,
			DBName: "TargetHistoryJobList",
			PrimaryKey: true,
			NotNull: false,
			IsIdentity: true,
			IsReadOnly: false,
			selectable:true
		)]
		public ClonableList<TargetHistoryJob> TargetHistoryJobList { get { return m_TargetHistoryJobList; } }

		/// <summary>
		/// Liste des TargetJob
		/// </summary>
		private ClonableList<TargetHistoryJob> m_TargetHistoryJobList = new ClonableList<TargetHistoryJob>();

		/// <summary>
		/// Construteur de la classe
		/// </summary>
		public TargetHistoryJobs() : base("TargetHistoryJobs", 0, 0)
		{
		}

#region Classe DataObjectBase
		/// <summary>
		/// Retourne sous forme d'octets la liste des TargetJob
		/// </summary>
		/// <returns>Un tableau d'octets</returns>
		public override Byte[] ToByte()
		{
			// The layout is a four-byte count followed by each job's bytes, back to back, with no
			// per-item length. For two jobs that means the count, then job 0's full field
			// sequence, then job 1's. The reader can split them only because
			// TargetHistoryJob.FromByte consumes exactly what its ToByte wrote.
			List<Byte> lstBytes = new List<Byte>();
			try
			{
				// The count is written with Converter.Int32ToByteArray, and FromByte decodes it
				// from four bytes with Converter.ByteArrayToInt32. The two calls have to keep the
				// same encoding and byte order.
				lstBytes.AddRange(Converter.Int32ToByteArray(m_TargetHistoryJobList.Count));
				// Reads Count on every pass. The list is not copied, so changing it from another
				// thread during serialization affects what gets written.
				for (int i = 0; i < m_TargetHistoryJobList.Count;i++)
					lstBytes.AddRange(m_TargetHistoryJobList[i].ToByte());
			}
			catch (Exception ex)
			{
				// As in TargetHistoryJob.ToByte, a failure is logged and the bytes gathered so far
				// are returned, which can leave a count prefix followed by fewer jobs than it
				// states.
				CLog.Log.AddException(m_LogType, ex);
			}
			return (lstBytes.ToArray());
		}
		/// <summary>
		/// Remplis la liste des TargetJob
		/// </summary>
		/// <param name="_ByteData">Le tableau d'octets contenant les TargetJob</param>
		/// <returns>la postion dans le tableau </returns>
		public override int FromByte(params Byte[] _ByteData)
		{
			// Convenience overload that starts reading at offset 0.
			return (FromByte(0, _ByteData));
		}

		/// <summary>
		/// Remplis la liste des TargetJob
		/// </summary>
		/// <param name="_StartCounterSource"> la postion à partir de laquel on doit commencer</param>
        /// <param name="_ByteData">Le tableau d'octets contenant les TargetJob</param>
        /// <returns>int position courrante</returns>
		public override int FromByte(Int32 _StartCounterSource, Byte[] _ByteData)
		{
			// The running read position. It advances past the count and then past each decoded job
			// in turn.
			int StartCounter = _StartCounterSource;
			// Holds the decoded item count. If decoding the count fails, the loop never runs.
			int listCOunt = 0;
			try
			{
				// Copies the four bytes at StartCounter into a new array and advances StartCounter
				// by 4. C# evaluates array initializer elements left to right, so the four postfix
				// increments read the bytes in order. If fewer than four bytes remain, the index
				// throws and the catch below handles it.
				listCOunt = Converter.ByteArrayToInt32(new Byte[] { _ByteData[StartCounter++], _ByteData[StartCounter++], _ByteData[StartCounter++], _ByteData[StartCounter++] });
				// A count of zero or a negative count skips the loop, leaving the list unchanged
				// and returning the offset just after the count.
				for (int i = 0; i < listCOunt; i++)
				{
					// Each item is a fresh instance. Its FromByte returns the offset where the
					// next item starts, and that offset feeds the next pass.
					TargetHistoryJob upJobTemp = new TargetHistoryJob();
					// If reading a job fails, the inner FromByte logs the failure and returns the
					// buffer length rather than throwing. This loop therefore does not see the
					// error and goes on with an offset at the end of the buffer.
					StartCounter = upJobTemp.FromByte( StartCounter, _ByteData);
					// Items are appended to whatever the list already holds, with no clearing
					// beforehand. Calling FromByte twice on the same instance therefore yields the
					// items of both buffers.
					m_TargetHistoryJobList.Add(upJobTemp);
				}
			}
			catch (Exception ex)
			{
				// On an exception the position is set to the buffer length, so a caller chaining
				// offsets stops reading. Jobs added before the failure stay in the list.
				CLog.Log.AddException(m_LogType, ex);
				StartCounter = _ByteData.Length;
			}
			return (StartCounter);
		}
#endregion
	}
}
