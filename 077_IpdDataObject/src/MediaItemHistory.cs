/*
 * Builds XML update operation records for media items, stores them in the MediaItemHistory table,
 * and marks the related media items as needing an XML update. The GetOperationForAsset and
 * GetOperationForAssetItem overloads all end in list-based versions. Each of those opens its own
 * connection and joins AssetItem to MediaItem for Essence-type items. Each returns new Pending
 * records that carry the media item's XML revision and the caller's username. AddOperation takes
 * such a list and keeps only media items whose storage GetManagingMode reports as LocalFile. In
 * one transaction it can move older unfinished history rows to another status, then inserts the
 * records and resets the media items' XML update retry columns. Column bindings live in static
 * dictionaries shared by every instance of the class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLog = global::Log.CLog;
using System.Data.SqlClient;
using System.Data;
using CIpRemoteDb;
using TorvoLinReturnCode;
using RenlaNix;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Maps the class to the MediaItemHistory table, the same name that is passed to the base
    /// constructor and kept in s_TableName.
    /// </summary>
    [TableDBName("MediaItemHistory")]
    [Serializable()]
    public class MediaItemHistory : DataObjectBase
    {
        #region Members
        /// <summary>
        /// Each column is a DataPrimitif or DataEnum wrapper created with the instance. The
        /// properties below expose these wrappers read-only, so callers change values through
        /// .Value and cannot replace the wrapper.
        /// </summary>
        private DataPrimitif<int> m_ID = new DataPrimitif<int>();
        private DataPrimitif<int> m_MediaItemID = new DataPrimitif<int>();
        /// <summary>
        /// Operation and Status are enums held as byte values.
        /// </summary>
        private DataEnum<CIPRemoteConstants.XmlUpdateOperationType, byte> m_Operation = new DataEnum<CIPRemoteConstants.XmlUpdateOperationType, byte>();
        private DataPrimitif<Guid> m_AssetItemGuid = new DataPrimitif<Guid>();
        private DataPrimitif<String> m_AssetItemVarID = new DataPrimitif<String>();
        private DataPrimitif<String> m_AssetItemUmID = new DataPrimitif<String>();
        private DataPrimitif<Boolean> m_AssetItemGuidIsNew = new DataPrimitif<Boolean>();
        private DataEnum<CIPRemoteConstants.XmlUpdateOperationStatus, byte> m_Status = new DataEnum<CIPRemoteConstants.XmlUpdateOperationStatus, byte>();
        private DataPrimitif<Boolean> m_Conflict = new DataPrimitif<Boolean>();
        private DataPrimitif<DateTime> m_OperationDate = new DataPrimitif<DateTime>();
        private DataPrimitif<int> m_ModifiedInRevision = new DataPrimitif<int>();
        private DataPrimitif<String> m_Username = new DataPrimitif<String>();
        private DataPrimitif<Boolean> m_WasGrowing = new DataPrimitif<bool>();
        private DataPrimitif<Boolean> m_IsMaster = new DataPrimitif<bool>();
        private DataPrimitif<Boolean> m_NewIDAreTheSameAsHiResClip = new DataPrimitif<bool>();
        private DataPrimitif<Boolean> m_NewTCAreTheSameAsHiResClip = new DataPrimitif<bool>();
        #endregion Members

        #region PropertiesBinding management
        /// <summary>
        /// The binding dictionaries are static: one pair per class, shared by all MediaItemHistory
        /// instances. Both start null and are filled only through the property setters below.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = "MediaItemHistory";
        /// <summary>
        /// An instance property over a static field, so assigning it through any instance replaces
        /// the binding for all of them.
        /// </summary>
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return s_PropertiesBinding;
            }
            set
            {
                s_PropertiesBinding = value;
            }
        }
        internal override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return s_DBPropertiesBinding;
            }
            set
            {
                s_DBPropertiesBinding = value;
            }
        }
        /// <summary>
        /// Setting TableName changes the static name for every instance, not just this one.
        /// </summary>
        public override string TableName
        {
            get
            {
                return s_TableName;
            }
            set
            {
                s_TableName = value;
            }
        }
        #endregion PropertiesBinding management

        // History rows are only read from and written to the database, as sessions and quick filters are.
        public override byte[] ToByte() { throw new Exception("The method or operation is not implemented."); }
        public override int FromByte(params byte[] _ByteData) { throw new Exception("The method or operation is not implemented."); }
        public override int FromByte(int _StartCounterSource, byte[] _ByteData) { throw new Exception("The method or operation is not implemented."); }

        /// <summary>
        /// Creates an empty record whose wrappers hold their defaults; the query methods below fill
        /// them field by field.
        /// </summary>
        public MediaItemHistory()
            : base("MediaItemHistory", 0, 0)
        {
        }

        #region Properties

        /// <summary>
        /// ID has a flag set that no other mapped column uses, and no method in this class assigns
        /// it, so built records reach InsertInDB with ID at its default.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        [FieldDBName(true, "MediaItemID", false, false, false, false, false)]
        public DataPrimitif<int> MediaItemID
        {
            get { return m_MediaItemID; }
        }

        [FieldDBName(true, "Operation", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.XmlUpdateOperationType, byte> Operation
        {
            get { return m_Operation; }
        }

        /// <summary>
        /// AssetItemGuid, Conflict and OperationDate share one flag pattern; the query methods set
        /// AssetItemGuid but never Conflict or OperationDate.
        /// </summary>
        [FieldDBName(true, "AssetItemGuid", false, true, false, false, false)]
        public DataPrimitif<Guid> AssetItemGuid
        {
            get { return m_AssetItemGuid; }
        }

        /// <summary>
        /// AssetItemVarID, AssetItemUmID and AssetItemGuidIsNew carry no FieldDBName attribute, and
        /// no method in this class sets them.
        /// </summary>
        public DataPrimitif<String> AssetItemVarID
        {
            get { return m_AssetItemVarID; }
        }

        public DataPrimitif<String> AssetItemUmID
        {
            get { return m_AssetItemUmID; }
        }

        public DataPrimitif<Boolean> AssetItemGuidIsNew
        {
            get { return m_AssetItemGuidIsNew; }
        }

        /// <summary>
        /// Records built by the query methods start as Pending; AddOperation matches stored rows
        /// against Pending, Running and Suspended.
        /// </summary>
        [FieldDBName(true, "Status", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.XmlUpdateOperationStatus, byte> Status
        {
            get { return m_Status; }
        }

        [FieldDBName(true, "Conflict", false, true, false, false, false)]
        public DataPrimitif<Boolean> Conflict
        {
            get { return m_Conflict; }
        }

        [FieldDBName(true, "OperationDate", false, true, false, false, false)]
        public DataPrimitif<DateTime> OperationDate
        {
            get { return m_OperationDate; }
        }

        /// <summary>
        /// Filled from MediaItem.XMLRevision by the query methods, or 0 when that column is null.
        /// </summary>
        [FieldDBName(true, "ModifiedInRevision", false, false, false, false, false)]
        public DataPrimitif<int> ModifiedInRevision
        {
            get { return m_ModifiedInRevision; }
        }

        /// <summary>
        /// Holds the caller's username exactly as passed; the overloads that take no username pass
        /// String.Empty.
        /// </summary>
        [FieldDBName(true, "Username", false, false, false, false, false)]
        public DataPrimitif<String> Username
        {
            get { return m_Username; }
        }

        /// <summary>
        /// WasGrowing, IsMaster and the two NewID/NewTC flags have no FieldDBName attribute; of
        /// these, only IsMaster is set in this class, by the query methods.
        /// </summary>
        public DataPrimitif<Boolean> WasGrowing
        {
            get { return m_WasGrowing; }
        }

        public DataPrimitif<Boolean> IsMaster
        {
            get { return m_IsMaster; }
        }

        public DataPrimitif<Boolean> NewIDAreTheSameAsHiResClip
        {
            get { return m_NewIDAreTheSameAsHiResClip; }
        }

        public DataPrimitif<Boolean> NewTCAreTheSameAsHiResClip
        {
            get { return m_NewTCAreTheSameAsHiResClip; }
        }
        #endregion Properties

        #region Public static methods

        /// <summary>Get list of MediaItemHistory corresponding to all AssetItem.Guid related to the specified AssetID</summary>
        /// <param name="_assetID">AssetID of the Asset</param>
        /// <param name="_operationType">Type of the operation</param>
        public static List<MediaItemHistory> GetOperationForAsset(int _assetID, CIPRemoteConstants.XmlUpdateOperationType _operationType)
        {
            // Passes String.Empty, so the Username of every returned record is empty.
            return GetOperationForAsset(_assetID, _operationType, String.Empty);
        }


        /// <summary>Get list of MediaItemHistory corresponding to all AssetItem.Guid related to the specified AssetID</summary>
        /// <param name="_assetID">AssetID of the Asset</param>
        /// <param name="_operationType">Type of the operation</param>
        public static List<MediaItemHistory> GetOperationForAsset(int _assetID, CIPRemoteConstants.XmlUpdateOperationType _operationType, String _username)
        {
            List<MediaItemHistory> retVal = null;
            try
            {
                // Wraps the single ID in a one-element list. The list overload returns null only
                // on an exception, so null here always means a failure was logged.
                retVal=GetOperationForAsset(new List<int>() { _assetID }, _operationType, _username);
            }
            catch (Exception _ex)
            {
                retVal = null;
                CLog.Log.AddException(m_LogType, _ex);
            }
            return retVal;
        }

        /// <summary>Get list of MediaItemHistory corresponding to all AssetItem.Guid related to the specified AssetID</summary>
        /// <param name="_assetIDs">list of affected assetID</param>
        /// <param name="_operationType">Type of the operation</param>
        /// <param name="_username">associated username</param>
        public static List<MediaItemHistory> GetOperationForAsset(List<int> _assetIDs, CIPRemoteConstants.XmlUpdateOperationType _operationType, String _username)
        {
            // -1 means no AssetItem is excluded, so the extra AND AssetItem.ID != @2 condition is
            // not added to the query.
            return GetOperationForAsset(_assetIDs, _operationType, _username, -1);
        }

        /// <summary>Get list of MediaItemHistory corresponding to all AssetItem.Guid related to the specified AssetID</summary>
        /// <param name="_assetIDs">list of affected assetID</param>
        /// <param name="_operationType">Type of the operation</param>
        /// <param name="_username">associated username</param>
        /// <param name="_excludeAssetItemID">asset item to exclude form this dump -1 mean nothing to exclude</param>
        public static List<MediaItemHistory> GetOperationForAsset(List<int> _assetIDs, CIPRemoteConstants.XmlUpdateOperationType _operationType, String _username, int _excludeAssetItemID)
        {
            List<MediaItemHistory> retVal = null;
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            SqlDataReader reader = null;
            try
            {
                // A null or empty list skips the query and returns null, not an empty list. Past
                // this check the result is a non-null list unless an exception occurs.
                if ((_assetIDs != null) && (_assetIDs.Count > 0))
                {
                    // This method owns the connection; finally closes the reader first and then
                    // destroys the connection.
                    ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetOperationForAsset", m_LogType);

                    retVal = new List<MediaItemHistory>();

                    String sqlQuery;
                    String assetIdsString = String.Empty;
                    int idxAssetId = 0;
                    // Builds the IN list from the integers, for example {12, 7, 30} gives
                    // "12,7,30". Duplicates are kept as they are.
                    foreach (int assetID in _assetIDs)
                    {
                        assetIdsString += (idxAssetId == 0 ? "" : ",") + assetID.ToString();
                        ++idxAssetId;
                    }

                    // Returns one row per matching asset item joined to its MediaItem; @1 limits
                    // the rows to Essence-type items.
                    sqlQuery = "SELECT MediaItem.ID, AssetItem.Guid, MediaItem.XMLRevision, AssetItem.IsMaster " +
                                  "FROM AssetItem INNER JOIN MediaItem ON AssetItem.MediaItemID=MediaItem.ID " +
                                  "WHERE AssetItem.AssetID IN (" + assetIdsString + ") AND AssetItem.Type=@1";

                    if (_excludeAssetItemID != -1)
                    {
                        sqlQuery += " AND AssetItem.ID != @2";
                    }

                    int mediaItemID;
                    Guid assetItemGuid;
                    int xmlRevision;
                    MediaItemHistory operation;
                    // Declared outside the loop and set for every row, so a null IsMaster row is
                    // not marked master.
                    Boolean isMaster = false;
                    // The values follow the placeholder order, Essence for @1 and the exclusion ID
                    // for @2; the second value is passed even when it is -1. A result other than
                    // OK leaves the list empty but non-null.
                    if (ipRemoteDB.Select(ref reader, sqlQuery, (byte)CIPRemoteConstants.AssetType.Essence,_excludeAssetItemID) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (reader.Read())
                        {
                            // Reset for each row so nothing carries over from the previous row. A
                            // null ID or Guid leaves 0 or Guid.Empty, which the check below
                            // rejects.
                            mediaItemID = 0;
                            assetItemGuid = Guid.Empty;
                            xmlRevision = 0;

                            if (!reader.IsDBNull(0))
                            {
                                mediaItemID = reader.GetInt32(0);
                            }
                            if (!reader.IsDBNull(1))
                            {
                                assetItemGuid = reader.GetGuid(1);
                            }
                            if (!reader.IsDBNull(2))
                            {
                                xmlRevision = reader.GetInt32(2);
                            }
                            else
                            {
                                xmlRevision = 0;
                            }

                            if (!reader.IsDBNull(3))
                            {
                                // The byte is compared with AssetItemType.Master; any other value
                                // gives false.
                                isMaster = (reader.GetByte(3) == (byte)CIPRemoteConstants.AssetItemType.Master);
                            }
                            else
                            {
                                isMaster = false;
                            }


                            // For example, a row with MediaItem.ID 0 or a null Guid is dropped,
                            // while ID 15 with a Guid yields one record. Several asset items on
                            // one media item yield several records with the same MediaItemID.
                            if ((mediaItemID > 0) && (assetItemGuid != Guid.Empty))
                            {
                                operation = new MediaItemHistory();
                                operation.MediaItemID.Value = mediaItemID;
                                operation.Operation.Value = _operationType;
                                operation.AssetItemGuid.Value = assetItemGuid;
                                // Every built record starts Pending with the caller's operation
                                // type, ready for AddOperation.
                                operation.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.Pending;
                                operation.ModifiedInRevision.Value = xmlRevision;
                                operation.Username.Value = _username;
                                operation.IsMaster.Value = isMaster;
                                retVal.Add(operation);
                            }
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                // Any exception discards the partly filled list and returns null.
                retVal = null;
                CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception _ex)
                {
                    // A failure while closing also turns the result into null, even when reading
                    // succeeded.
                    retVal = null;
                    CLog.Log.AddException(m_LogType, _ex);
                }
            }
            return retVal;
        }

        /// <summary>Get list of MediaItemHistory corresponding to the AssetItem.Guid of the specified AssetItemID</summary>
        /// <param name="_assetItemID">ID of the AssetItem</param>
        /// <param name="_operationType">Type of the operation</param>
        public static List<MediaItemHistory> GetOperationForAssetItem(int _assetItemID, CIPRemoteConstants.XmlUpdateOperationType _operationType)
        {
            // Passes String.Empty, so the returned records carry an empty Username.
            return GetOperationForAssetItem(_assetItemID, _operationType, String.Empty);
        }

        /// <summary>Get list of MediaItemHistory corresponding to the AssetItem.Guid of the specified AssetItemID</summary>
        /// <param name="_assetItemID">ID of the AssetItem</param>
        /// <param name="_operationType">Type of the operation</param>
        public static List<MediaItemHistory> GetOperationForAssetItem(int _assetItemID, CIPRemoteConstants.XmlUpdateOperationType _operationType, String _username)
        {
            List<MediaItemHistory> retVal = null;
            try
            {
                // Exceptions become null here, as the list overload also returns null when it
                // catches an exception while reading.
                retVal=GetOperationForAssetItem(new List<int>() { _assetItemID }, _operationType, _username);
            }
            catch (Exception _ex)
            {
                retVal = null;
                CLog.Log.AddException(m_LogType, _ex);
            }
            return retVal;
        }

        /// <summary>Get list of MediaItemHistory corresponding to the AssetItem.Guid of the specified AssetItemIDs</summary>
        /// <param name="_assetItemIDs">IDs of the AssetItems</param>
        /// <param name="_operationType">Type of the operation</param>
        /// <param name="_username">Username carried by the operation</param>
        public static List<MediaItemHistory> GetOperationForAssetItem(List<int> _assetItemIDs, CIPRemoteConstants.XmlUpdateOperationType _operationType, String _username)
        {
            // Returns null for a null or empty ID list. As in GetOperationForAsset, an exception
            // here returns null rather than a partly filled list.
            List<MediaItemHistory> retVal = null;
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            SqlDataReader reader = null;
            try
            {
                if ((_assetItemIDs != null) && (_assetItemIDs.Count > 0))
                {
                    // Opens a connection owned by this method; finally closes the reader and then
                    // destroys it.
                    ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetOperationForAssetItem", m_LogType);

                    retVal = new List<MediaItemHistory>();

                    String sqlQuery;
                    String assetItemIDsString = String.Empty;
                    int idxAssetItemId = 0;
                    Boolean isMaster = false;
                    foreach (int assetItemID in _assetItemIDs)
                    {
                        // Joins the IDs with commas, for example {4, 8} gives "4,8".
                        assetItemIDsString += (idxAssetItemId == 0 ? "" : ",") + assetItemID.ToString();
                        ++idxAssetItemId;
                    }

                    // Same query shape as GetOperationForAsset, but filtered on AssetItem.ID with
                    // no exclusion condition. IDs of non-Essence asset items produce no record.
                    sqlQuery = "SELECT MediaItem.ID, AssetItem.Guid, MediaItem.XMLRevision, AssetItem.IsMaster " +
                                  "FROM AssetItem INNER JOIN MediaItem ON AssetItem.MediaItemID=MediaItem.ID " +
                                  "WHERE AssetItem.ID IN (" + assetItemIDsString + ") AND AssetItem.Type=@1";

                    int mediaItemID;
                    Guid assetItemGuid;
                    int xmlRevision;
                    MediaItemHistory operation;
                    // Only the Essence value is passed, matching the single @1 placeholder.
                    if (ipRemoteDB.Select(ref reader, sqlQuery, (byte)CIPRemoteConstants.AssetType.Essence) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (reader.Read())
                        {
                            mediaItemID = 0;
                            assetItemGuid = Guid.Empty;
                            xmlRevision = 0;

                            if (!reader.IsDBNull(0))
                            {
                                mediaItemID = reader.GetInt32(0);
                            }
                            if (!reader.IsDBNull(1))
                            {
                                assetItemGuid = reader.GetGuid(1);
                            }
                            if (!reader.IsDBNull(2))
                            {
                                xmlRevision = reader.GetInt32(2);
                            }
                            else
                            {
                                xmlRevision = 0;
                            }
                            if (!reader.IsDBNull(3))
                            {
                                isMaster = (reader.GetByte(3) == (byte)CIPRemoteConstants.AssetItemType.Master);
                            }

                            // Only rows with a positive media item ID and a non-empty Guid become
                            // records.
                            if ((mediaItemID > 0) && (assetItemGuid != Guid.Empty))
                            {
                                operation = new MediaItemHistory();
                                operation.MediaItemID.Value = mediaItemID;
                                operation.Operation.Value = _operationType;
                                operation.AssetItemGuid.Value = assetItemGuid;
                                operation.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.Pending;
                                operation.ModifiedInRevision.Value = xmlRevision;
                                operation.Username.Value = _username;
                                operation.IsMaster.Value = isMaster;
                                retVal.Add(operation);
                            }
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                retVal = null;
                CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception _ex)
                {
                    // Unlike GetOperationForAsset, a cleanup failure here is only logged, and the
                    // list already built is still returned.
                    CLog.Log.AddException(m_LogType, _ex);
                }
            }
            return retVal;
        }



        /// <summary>Add this operation in database, and store in the MediaItem related that an XML Update is needed</summary>
        public static Boolean AddOperation(List<MediaItemHistory> _operations, Boolean _cancelPendingOperations)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            Boolean retVal = true;
            try
            {
                // This overload owns the connection. The inner overload rolls back any transaction
                // it leaves open before returning, and finally here destroys the connection.
                ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("AddOperation", m_LogType);
                retVal = AddOperation(ipRemoteDB, _operations, _cancelPendingOperations);
            }
            catch (Exception _ex)
            {
                // Any exception, including one from creating the connection, makes the result
                // false.
                retVal = false;
                CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }
                }
                catch (Exception _ex)
                {
                    CLog.Log.AddException(m_LogType, _ex);
                    retVal = false;
                }
            }
            return retVal;
        }

        /// <summary>Add this operation in database, and store in the MediaItem related that an XML Update is needed</summary>
        public static Boolean AddOperation(CIpRemoteDb.CIpRemoteDb _ipRemoteDB, List<MediaItemHistory> _operations, Boolean _cancelPendingOperations)
        {
            // Starts true, so a list with no LocalFile media item returns true without writing
            // anything.
            Boolean retVal = true;
            String mediaItemIDsString = String.Empty;
            try
            {
                // Collects distinct MediaItemIDs: operations on media items 5, 5 and 9 give [5,
                // 9]. GetManagingMode and both UPDATE lists therefore name each media item once.
                List<int> mediaItemIDs = new List<int>();
                foreach (MediaItemHistory operation in _operations)
                {
                    if (!mediaItemIDs.Contains(operation.MediaItemID.Value))
                    {
                        mediaItemIDs.Add(operation.MediaItemID.Value);
                    }
                }

                // One query returns the storage mode of every distinct media item; items missing
                // from the result count as not LocalFile below.
                Dictionary<int, CIPRemoteConstants.NearlineManagingMode> managingModes = GetManagingMode(_ipRemoteDB, mediaItemIDs);

                if ((_operations != null) && (_operations.Count > 0))
                {
                    int currentIdx=0;
                    foreach (int mediaItemID in mediaItemIDs)
                    {
                        // Only LocalFile media items enter the ID list used by both UPDATE
                        // statements. For example, with 5 LocalFile and 9 not, the list is "5".
                        if (managingModes.ContainsKey(mediaItemID) && (managingModes[mediaItemID] == CIPRemoteConstants.NearlineManagingMode.LocalFile))
                        {
                            mediaItemIDsString += (currentIdx == 0 ? "" : ",") + mediaItemID.ToString();
                            ++currentIdx;
                        }
                    }

                    // The transaction starts even when the ID list ends up empty; no commit
                    // follows, so finally rolls it back.
                    _ipRemoteDB.BeginTransaction(IsolationLevel.ReadCommitted);

                    if (!String.IsNullOrEmpty(mediaItemIDsString))
                    {
                        if (_cancelPendingOperations)
                        {
                            // marked all pending or running as deleted
                            String sqlQuery = "UPDATE MediaItemHistory " +
                                              "SET Status=@4 " +
                                              "WHERE MediaItemID IN (" + mediaItemIDsString + ") AND Status IN (@1,@2,@3)";
                            // The values bind in order to @1 through @4, so rows for these media
                            // items still Pending, Running or Suspended get Status Interrupted.
                            // This runs before the inserts, so the new Pending records are not
                            // affected. currentIdx only receives the Update's out value here,
                            // which is not read.
                            if (_ipRemoteDB.Update(out currentIdx, sqlQuery, (byte)CIPRemoteConstants.XmlUpdateOperationStatus.Pending, (byte)CIPRemoteConstants.XmlUpdateOperationStatus.Running, (byte)CIPRemoteConstants.XmlUpdateOperationStatus.Suspended, (byte)CIPRemoteConstants.XmlUpdateOperationStatus.Interrupted) != TorvoLinReturnCode.General.Default.OK)
                            {
                                retVal = false;
                            }
                        }

                        if (retVal)
                        {
                            foreach (MediaItemHistory operation in _operations)
                            {
                                if (managingModes.ContainsKey(operation.MediaItemID.Value) && (managingModes[operation.MediaItemID.Value] == CIPRemoteConstants.NearlineManagingMode.LocalFile))
                                {
                                    // Inserts each LocalFile operation in list order; the first
                                    // failed insert stops the loop and leaves retVal false, so no
                                    // commit is made.
                                    retVal = operation.InsertInDB(false);
                                    if (!retVal)
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                        if (retVal)
                        {
                            // Clears the XML update error code, its argument, the last try and the
                            // retry count on the same LocalFile media items.
                            if (_ipRemoteDB.Update(out currentIdx, "UPDATE MediaItem SET XMLUpdateErrorCode=null, XMLUpdateErrorCodeArg=null, XMLUpdateLastTry=null, XMLUpdateRetryLeft=null WHERE ID IN (" + mediaItemIDsString + ")") != TorvoLinReturnCode.General.Default.OK)
                            {
                                retVal = false;
                            }
                        }
                        if (retVal)
                        {
                            // Commits only when every step above succeeded.
                            _ipRemoteDB.CommitTransaction();
                        }
                    }
                }                
            }
            catch (Exception _ex)
            {
                retVal = false;
                CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    // A transaction still open here, after a failed step, an exception or an empty
                    // ID list, is rolled back.
                    if (_ipRemoteDB.IsTransactionOpened)
                    {
                        _ipRemoteDB.RollBackTransaction();
                    }
                }
                catch (Exception _ex)
                {
                    retVal = false;
                    CLog.Log.AddException(m_LogType, _ex);
                }
            }
            return retVal;
        }

        /// <summary>Get the managing mode of the storage of each specified MediaItem</summary>
        public static Dictionary<int, CIPRemoteConstants.NearlineManagingMode> GetManagingMode(CIpRemoteDb.CIpRemoteDb _ipRemoteDB, List<int> _mediaItemIDs)
        {
            // Null comes back for a null or empty list, or when Select does not return OK.
            Dictionary<int, CIPRemoteConstants.NearlineManagingMode> retVal = null;
            SqlDataReader reader = null;
            String sqlQuery;
            String mediaItemIDsString= String.Empty;
            try
            {
                if ((_mediaItemIDs != null) && (_mediaItemIDs.Count > 0))
                {
                    int idxMediaItemID = 0;
                    foreach (int mediaItemID in _mediaItemIDs)
                    {
                        mediaItemIDsString += (idxMediaItemID == 0 ? "" : ",") + mediaItemID.ToString();
                        ++idxMediaItemID;
                    }

                    // The inner join through MediaItem.StorageID means a media item without a
                    // matching Storage row gets no entry.
                    sqlQuery = "SELECT MediaItem.ID, Storage.ManagingMode " +
                                  "FROM Storage INNER JOIN MediaItem ON Storage.ID=MediaItem.StorageID " +
                                  "WHERE MediaItem.ID IN (" + mediaItemIDsString + ")";

                    if (_ipRemoteDB.Select(ref reader, sqlQuery) == TorvoLinReturnCode.General.Default.OK)
                    {
                        retVal=new Dictionary<int, CIPRemoteConstants.NearlineManagingMode>();
                        while (reader.Read())
                        {
                            // Rows with a null ID or mode are skipped; the mode byte is cast
                            // directly to NearlineManagingMode.
                            if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
                            {
                                retVal.Add(reader.GetInt32(0), (CIPRemoteConstants.NearlineManagingMode)reader.GetByte(1));
                            }
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                // The exception is logged, and whatever dictionary was built so far is returned,
                // which may be null.
                CLog.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    // Only the reader is closed here; the connection belongs to the caller and
                    // stays open.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                }
                catch (Exception _ex)
                {
                    CLog.Log.AddException(m_LogType, _ex);
                }
            }
            return retVal;
        }
        #endregion Public static methods
    }
}
