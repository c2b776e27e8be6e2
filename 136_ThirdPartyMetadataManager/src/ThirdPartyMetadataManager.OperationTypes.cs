/*
 * Queues XML metadata generation and rescan requests as pending MediaItemHistory operations, and
 * defines small holder types for import and update results. The three public
 * GenerateXMLMetadataFor* methods turn directory, asset or asset-item IDs into a map from
 * MediaItem ID to AssetItem GUIDs with one SQL query. They pass that map to the private
 * GenerateXMLMetadata, which checks each media item's nearline managing mode, builds entries for
 * master items, reports an error for the others and hands the entries to
 * MediaItemHistory.AddOperation. Each method that touches the database creates its own CIpRemoteDb
 * and destroys it in a finally block, so no connection is shared between calls. Exceptions are
 * caught and logged under m_LogType; methods with a result report them as false instead of letting
 * them propagate.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Xml.XPath;
using System.Linq;
using CLog = Log.CLog;
using UserManager;
using ErrorManager;
using CIpDbParamManager;
using CIpRemoteDb;
using CAVSP;
using VirtuelPlaylistElemManager;
using BinManager;
using CodecManager;
using IpdDataObject;
using MetadataII;
using RenlaNix;
using JalreDor;
using StatusPollingII;

namespace ThirdPartyMetadataManager
{
    public partial class ThirdPartyMetadataManager : IDisposable
    {
        #region Operations resume
        /// <summary>
        /// Records what an import or update did to one AssetItem: its identifiers, whether it was
        /// newly created, and which operation was applied to the ID, the timecode and the metadata.
        /// </summary>
        public class OperationResume
        {
            /// <summary>
            /// A single shared instance with every field at its default: empty GUID, empty strings,
            /// false flags and None operations. Because all properties have setters, a change made
            /// through this reference is seen by every other holder of it.
            /// </summary>
            public static readonly OperationResume EmptyResume = new OperationResume();

            public enum OperationType
            {
                /// <summary>
                /// None is the starting value of OperationForID, OperationForTC and
                /// OperationForMetadata, so it stands for "not touched" until a caller sets Import
                /// or Update.
                /// </summary>
                None,
                Import,
                Update
            }

            /// <summary>
            /// The assetitemguid of create AssetItem
            /// </summary>
            private Guid m_AssetItemGuid = Guid.Empty;
            public Guid AssetItemGuid
            {
                get { return m_AssetItemGuid; }
                set { m_AssetItemGuid = value; }
            }
            /// <summary>
            /// true if the AssetItem is new, else false.
            /// </summary>
            private bool m_AssetItemGuidIsNew = false;
            public bool AssetItemGuidIsNew
            {
                get { return m_AssetItemGuidIsNew; }
                set { m_AssetItemGuidIsNew = value; }
            }
            /// <summary>
            /// The AssetItem variable id asigned by the ThirdParty system
            /// </summary>
            private string m_AssetItemVarID = string.Empty;
            public string AssetItemVarID
            {
                get { return m_AssetItemVarID; }
                set { m_AssetItemVarID = value; }
            }
            /// <summary>
            /// The AssetItem unique material identifier
            /// </summary>
            private string m_AssetItemUmID = string.Empty;
            public string AssetItemUmID
            {
                get { return m_AssetItemUmID; }
                set { m_AssetItemUmID = value; }
            }
            /// <summary>
            /// The operation performed the ID from the special-channel
            /// </summary>
            private OperationType m_OperationForID = OperationType.None;
            public OperationType OperationForID
            {
                get { return m_OperationForID; }
                set { m_OperationForID = value; }
            }
            /// <summary>
            /// The operation performed the TC from the special-channel
            /// </summary>
            private OperationType m_OperationForTC = OperationType.None;
            public OperationType OperationForTC
            {
                get { return m_OperationForTC; }
                set { m_OperationForTC = value; }
            }
            /// <summary>
            /// The operation performed the Metadata
            /// </summary>
            private OperationType m_OperationForMetadata = OperationType.None;
            public OperationType OperationForMetadata
            {
                get { return m_OperationForMetadata; }
                set { m_OperationForMetadata = value; }
            }
            /// <summary>
            /// true if need to information back to user, else false.
            /// </summary>
            private bool m_NeedBreakAsset = false;
            public bool NeedBreakAsset
            {
                get { return m_NeedBreakAsset; }
                set { m_NeedBreakAsset = value; }
            }
            
        }


        /// <summary>
        /// Holds the identifiers of one clip, with two flags; Guid and AssetGuid start as
        /// Guid.Empty, VarID and UmID as empty strings, and both flags as false.
        /// </summary>
        private class ClipID
        {
            public Guid Guid = Guid.Empty;
            public Guid AssetGuid = Guid.Empty;
            public string VarID = string.Empty;
            public string UmID = string.Empty;
            public bool foundInXML;
            public bool IsMaster;
        }

        #endregion

        #region Private Fields
        /// <summary>
        /// Passed as the log category to every CLog.AddException call and to every CIpRemoteDb
        /// constructor in this file.
        /// </summary>
        private static int m_LogType = 0x65;

        private static ThirdPartyMetadataManager m_ThirdPartyMetadataManager = null;
        #endregion

        /// <summary>
        /// The first four members take the values 0 to 3; the later members are aliases that reuse
        /// those values and add no new modes.
        /// </summary>
        public enum ExportMode
        {
            Normal,
            Playlist,
            OCX,
            XmlUnitJob,
            // EDL exports (034): all clip details in the EDL namespace, or the XFile section only
            StandardExport = Playlist,
            // the full sidecar export of the importer side
            Default = Normal,
            /// <summary>
            /// Default and Xml_Full both equal Normal (0), so they compare equal to it. ToString on
            /// the value 0 is not guaranteed to return any particular one of the three names.
            /// </summary>
            Xml_Full = Normal,
            /// <summary>
            /// OnlyBothAsset equals OCX (2), so a switch cannot have separate cases for both names.
            /// </summary>
            OnlyBothAsset = OCX
        }

        /// <summary>
        /// Returns true as soon as any list in the dictionary holds one of the given operations; a
        /// null dictionary or an exception gives false.
        /// </summary>
        private bool OperationListContains(Dictionary<Guid, List<MediaItemHistory>> _operationList, params CIPRemoteConstants.XmlUpdateOperationType[] _ops)
        {
            bool _return = false;
            try
            {
                if (_operationList != null)
                {
                    // Each list is checked by the overload below, which catches its own
                    // exceptions. A null list therefore logs an exception there and returns false,
                    // and the search moves on to the next key instead of stopping.
                    foreach (KeyValuePair<Guid, List<MediaItemHistory>> _pair in _operationList)
                    {
                        _return = OperationListContains(_pair.Value, _ops);
                        if (_return == true)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
                _return = false;
            }
            return _return;
        }
        /// <summary>
        /// Linear scan that stops at the first history entry whose Operation value appears in _ops.
        /// </summary>
        private bool OperationListContains(List<MediaItemHistory> _operationList, params CIPRemoteConstants.XmlUpdateOperationType[] _ops)
        {
            bool _return = false;
            try
            {
                // With no operations to look for, the result is false whatever the list contains,
                // and the list is not touched.
                if (_ops != null && _ops.Length > 0)
                {
                    foreach (MediaItemHistory _operation in _operationList)
                    {
                        // Contains here is the LINQ extension on the params array; the cost is one
                        // array scan per history entry.
                        if (_ops.Contains(_operation.Operation.Value))
                        {
                            _return = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            return _return;
        }

        /// <summary>
        /// Queues XML generation for every MediaItem stored in the given directories. These items
        /// carry no AssetItem GUIDs, so each one later gets a single entry with Guid.Empty.
        /// </summary>
        public bool GenerateXMLMetadataForDirectory(int[] _directoryIDs)
        {
            CIpRemoteDb.CIpRemoteDb _db = null;
            SqlDataReader _reader = null;
            bool _return = true;
            Dictionary<int, List<Guid>> _mediaItemIDs = null;

            try
            {
                // A null array throws here and is caught, logged and returned as false; an empty
                // array does nothing and returns true.
                if (_directoryIDs.Length > 0)
                {
                    _db = new CIpRemoteDb.CIpRemoteDb("GenerateXMLMetadataForDirectory", m_LogType);
                    string _directoryIDsString = string.Empty;
                    int _cpt = 0;
                    // Builds the IN list for the query: for IDs {3, 7, 12} the string becomes
                    // "3,7,12". _cpt is used only to leave out the leading comma.
                    foreach (int i in _directoryIDs)
                    {
                        _directoryIDsString += (_cpt == 0 ? "" : ",") + i.ToString();
                        _cpt++;
                    }

                    string _SQlString = "SELECT ID FROM MediaItem WHERE DirectoryID IN (" + _directoryIDsString + ")";
                    _mediaItemIDs = new Dictionary<int, List<Guid>>();
                    // A failed select returns false at once. A select that succeeds with no rows
                    // still returns true, because nothing is queued.
                    if (_db.Select(ref _reader, _SQlString) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (_reader.Read())
                        {
                            // A null value in the map marks "no specific AssetItem", which
                            // GenerateXMLMetadata turns into one entry with an empty
                            // AssetItemGuid.
                            _mediaItemIDs.Add(_reader.GetInt32(0), null);
                        }
                        _reader.Close();
                        _reader = null;
                    }
                    else
                    {
                        _return = false;
                    }

                    // GenerateXMLMetadata opens its own connection; this method's connection stays
                    // open until the finally block below.
                    if (_return == true && _mediaItemIDs.Count > 0)
                        _return = GenerateXMLMetadata(_mediaItemIDs);
                }

            }
            catch (Exception _ex)
            {
                // An exception in the try block is logged and the caller gets false.
                CLog.Log.AddException(m_LogType, _ex);
                _return = false;
            }

            finally
            {
                // The reader is released before the connection it came from is destroyed. An
                // exception during cleanup also makes the method return false.
                try
                {
                    if (_reader != null)
                    {
                        _reader.Dispose();
                        _reader = null;
                    }
                    if (_db != null)
                    {
                        _db.Destroy();
                        _db = null;
                    }
                }
                catch (Exception _ex)
                {
                    _return = false;
                    CLog.Log.AddException(m_LogType, _ex);
                }
            }
            return _return;
        }


        /// <summary>
        /// Returns false if the select does not succeed, if queueing fails, or if an exception
        /// is thrown, cleanup included.
        /// </summary>
        public bool GenerateXMLMetadataForAsset(int[] _assetIds)
        {
            CIpRemoteDb.CIpRemoteDb _db = null;
            SqlDataReader _reader = null;
            bool _return = true;
            Dictionary<int, List<Guid>> _mediaItemIDs = null;

            try
            {
                // Same flow as the directory variant, but the query joins Asset to AssetItem and
                // keeps only AssetItems of the DataCount type, so specific AssetItem GUIDs reach
                // the queue.
                if (_assetIds.Length > 0)
                {
                    _db = new CIpRemoteDb.CIpRemoteDb("GenerateXMLMetadataForAsset", m_LogType);
                    string _assetIDsString = string.Empty;
                    int _cpt = 0;
                    foreach (int i in _assetIds)
                    {
                        _assetIDsString += (_cpt == 0 ? "" : ",") + i.ToString();
                        _cpt++;
                    }

                    string _SQlString = "SELECT AssetItem.MediaItemID, AssetItem.Guid FROM Asset INNER JOIN AssetItem ON Asset.ID = AssetItem.AssetID WHERE Asset.ID IN (" + _assetIDsString + ") AND AssetItem.Type=@1";
                    _mediaItemIDs = new Dictionary<int, List<Guid>>();
                    // The type filter is sent as parameter @1 with the enum value cast to Byte,
                    // while the asset IDs are joined directly into the SQL text.
                    if (_db.Select(ref _reader, _SQlString, (Byte)CIPRemoteConstants.AssetItemType.DataCount) == TorvoLinReturnCode.General.Default.OK)
                    {                        
                        while (_reader.Read())
                        {
                            int _mediaID = _reader.GetInt32(0);
                            Guid _assetItemGuid = _reader.GetGuid(1);

                            List<Guid> _assetItemGuids = null;
                            // Groups GUIDs by media item: rows (10, g1), (10, g2), (11, g3) give
                            // {10: [g1, g2], 11: [g3]}. Media item 10 then gets two queue entries
                            // and 11 gets one.
                            if (_mediaItemIDs.ContainsKey(_mediaID))
                            {
                                _assetItemGuids = _mediaItemIDs[_mediaID];
                            }
                            else
                            {
                                _assetItemGuids = new List<Guid>();
                                _mediaItemIDs.Add(_mediaID, _assetItemGuids);
                            }
                            _assetItemGuids.Add(_assetItemGuid);
                        }
                        _reader.Close();
                        _reader = null;
                    }
                    else
                    {
                        _return = false;
                    }

                    if (_return == true && _mediaItemIDs.Count > 0)
                        _return = GenerateXMLMetadata(_mediaItemIDs);
                }

            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
                _return = false;
            }

            finally
            {
                try
                {
                    if (_reader != null)
                    {
                        _reader.Dispose();
                        _reader = null;
                    }
                    if (_db != null)
                    {
                        _db.Destroy();
                        _db = null;
                    }
                }
                catch (Exception _ex)
                {
                    _return = false;
                    CLog.Log.AddException(m_LogType, _ex);
                }
            }
            return _return;
        }

        /// <summary>
        /// Like GenerateXMLMetadataForAsset, but it starts from AssetItem IDs. Only the
        /// DataCount-type rows among them are kept and grouped by MediaItemID.
        /// </summary>
        public bool GenerateXMLMetadataForAssetItem(int[] _assetItemIDs)
        {
            CIpRemoteDb.CIpRemoteDb _db = null;
            SqlDataReader _reader = null;
            bool _return = true;
            Dictionary<int, List<Guid>> _mediaItemIDs = null;

            try
            {
                if (_assetItemIDs.Length > 0)
                {
                    _db = new CIpRemoteDb.CIpRemoteDb("GenerateXMLMetadataForAssetItem", m_LogType);
                    string _assetItemIDsString = string.Empty;
                    int _cpt = 0;
                    foreach (int i in _assetItemIDs)
                    {
                        _assetItemIDsString += (_cpt == 0 ? "" : ",") + i.ToString();
                        _cpt++;
                    }

                    // An ID that matches no AssetItem, or matches one of another type, is dropped
                    // without notice. If no ID survives, the map is empty and the method returns
                    // true.
                    string _SQlString = "SELECT MediaItemID, Guid FROM AssetItem WHERE ID IN (" + _assetItemIDsString + ") AND Type=@1";
                    _mediaItemIDs = new Dictionary<int, List<Guid>>();
                    if (_db.Select(ref _reader, _SQlString, (Byte)CIPRemoteConstants.AssetItemType.DataCount) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (_reader.Read())
                        {
                            int _mediaID = _reader.GetInt32(0);
                            Guid _assetItemGuid = _reader.GetGuid(1);

                            List<Guid> _assetItemGuids = null;
                            if (_mediaItemIDs.ContainsKey(_mediaID))
                            {
                                _assetItemGuids = _mediaItemIDs[_mediaID];
                            }
                            else
                            {
                                _assetItemGuids = new List<Guid>();
                                _mediaItemIDs.Add(_mediaID, _assetItemGuids);
                            }
                            _assetItemGuids.Add(_assetItemGuid);
                        }
                        _reader.Close();
                        _reader = null;
                    }
                    else
                    {
                        _return = false;
                    }

                    if (_return == true && _mediaItemIDs.Count > 0)
                        _return = GenerateXMLMetadata(_mediaItemIDs);
                }

            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
                _return = false;
            }

            finally
            {
                try
                {
                    if (_reader != null)
                    {
                        _reader.Dispose();
                        _reader = null;
                    }
                    if (_db != null)
                    {
                        _db.Destroy();
                        _db = null;
                    }
                }
                catch (Exception _ex)
                {
                    _return = false;
                    CLog.Log.AddException(m_LogType, _ex);
                }
            }
            return _return;
        }

        /// <summary>
        /// Generate XML Metadata
        /// </summary>
        /// <param name="_mediaItemIDs">The MediaItem ids.</param>
        /// <returns>True: success, False: failed.</returns>
        public bool GenerateXMLMetadata(int[] _mediaItemIDs)
        {
            bool _return = true;
            try
            {
                // Removes repeated IDs so that each media item is queued once: [5, 5, 8] becomes
                // {5: null, 8: null}. A null array throws in the loop and the method returns
                // false; an empty array returns true with nothing queued.
                Dictionary<int, List<Guid>> _allMediaItemIDs = new Dictionary<int, List<Guid>>();

                // fix duplicate mediaitem ids
                foreach (int _mediaItemID in _mediaItemIDs)
                {
                    if (!_allMediaItemIDs.ContainsKey(_mediaItemID))
                        _allMediaItemIDs.Add(_mediaItemID, null);
                }

                _return = GenerateXMLMetadata(_allMediaItemIDs);
            }
            catch (Exception _ex)
            {
                _return = false;
                CLog.Log.AddException(m_LogType, _ex);
            }
            return _return;
        }

        /// <summary>
        /// Generate XML Metadata
        /// </summary>
        /// <param name="_mediaItemIDs">The MediaItem ids.</param>
        /// <returns>True: success, False: failed.</returns>
        private bool GenerateXMLMetadata(Dictionary<int, List<Guid>> _mediaItemIDs)
        {

            // Rules kept here: entries are queued only for media items whose managing mode is
            // Master. Every other item raises a user error instead, and the whole batch goes to
            // AddOperation in one call.
            CIpRemoteDb.CIpRemoteDb _db = null;
            bool _returnValue = true;
            SqlDataReader _reader = null;

            try
            {
                // An empty map skips all database work and returns true.
                if (_mediaItemIDs.Count > 0)
                {
                    // Retrieve database information
                    _db = new CIpRemoteDb.CIpRemoteDb("GenerateXMLMetadata", m_LogType);


                    // Dictionary keys are already distinct, so this list holds each media item ID
                    // once; it is the input GetManagingMode needs.
                    List<int> _allMediaItemIDs = new List<int>();

                    // fix duplicate mediaitem ids
                    foreach (KeyValuePair<int, List<Guid>> _pair in _mediaItemIDs)
                    {
                        if (!_allMediaItemIDs.Contains(_pair.Key))
                            _allMediaItemIDs.Add(_pair.Key);
                    }

                    // Get the managing mode
                    Dictionary<int, CIPRemoteConstants.NearlineManagingMode> _managingModes = MediaItemHistory.GetManagingMode(_db, _allMediaItemIDs);

                    // create items for the list
                    List<MediaItemHistory> _listItems = new List<MediaItemHistory>();
                    // The managing mode is read with the indexer. If GetManagingMode returned no
                    // entry for an ID, a KeyNotFoundException goes to the catch below, the method
                    // returns false, and nothing from the batch is queued.
                    foreach (KeyValuePair<int, List<Guid>> _pair in _mediaItemIDs)
                    {
                        // check managing mode
                        if (_managingModes[_pair.Key] == CIPRemoteConstants.NearlineManagingMode.Master)
                        {
                            // With no AssetItem GUIDs, one pending GenerateXML entry carries
                            // Guid.Empty. Otherwise there is one entry per GUID, all for the same
                            // MediaItemID.
                            if (_pair.Value == null || _pair.Value.Count == 0)
                            {
                                // write xml without AssetItemGuid
                                MediaItemHistory _item = new MediaItemHistory();
                                _item.MediaItemID.Value = _pair.Key;
                                _item.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.GenerateXML;
                                _item.AssetItemGuid.Value = Guid.Empty;
                                _item.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.Pending;
                                _item.ModifiedInRevision.Value = 0;
                                // Every queued entry starts Pending with revision 0 and is stamped
                                // with the login of the current user.
                                _item.Username.Value = UserManager.CUserManager.UserManager.UserLogin;
                                _listItems.Add(_item);
                            }
                            else
                            {
                                // write xml with AssetItemGuid
                                foreach (Guid _assetItemGuid in _pair.Value)
                                {
                                    MediaItemHistory _item = new MediaItemHistory();
                                    _item.MediaItemID.Value = _pair.Key;
                                    _item.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.GenerateXML;
                                    _item.AssetItemGuid.Value = _assetItemGuid;
                                    _item.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.Pending;
                                    _item.ModifiedInRevision.Value = 0;
                                    _item.Username.Value = UserManager.CUserManager.UserManager.UserLogin;
                                    _listItems.Add(_item);
                                }
                            }

                            // For a master item, continue skips the slave-mode error report below.
                            if (_returnValue)
                                continue;
                            else
                                break;
                        }

                        // in this case managingMode is Slave or SlaveNT, fail.
                        string _SQlString = "SELECT MediaItem.FileName, Storage.Name FROM MediaItem Inner Join Storage on MediaItem.StorageID = Storage.ID AND MediaItem.ID = @1";
                        // Only the file and storage names are looked up here, to fill in the error
                        // message. If the select fails or finds no row, both stay empty and the
                        // error is still raised.
                        string _fileName = string.Empty;
                        string _storageName = string.Empty;
                        if (_db.Select(ref _reader, _SQlString, _pair.Key) == TorvoLinReturnCode.General.Default.OK && _reader.Read())
                        {
                            if (_reader.IsDBNull(0) == false)
                                _fileName = _reader.GetString(0);
                            if (_reader.IsDBNull(1) == false)
                                _storageName = _reader.GetString(1);
                        }
                        // The reader is closed on every pass because the next iteration's Select
                        // reuses the same variable by ref.
                        if (_reader != null)
                        {
                            _reader.Close();
                            _reader = null;
                        }
                        // The error is reported to the user, but _returnValue is left alone and no
                        // entry is queued. A batch with only non-master items therefore still
                        // reaches AddOperation, with an empty list.
                        ErrorManager.CErrorManager.ErrorManager.AddError("METADATA_ERROR_CANNOTGENERATEXMLINSLAVEMODE", _fileName, _storageName);
                    }

                    // The method's result is whatever AddOperation reports for the collected
                    // entries.
                    _returnValue = MediaItemHistory.AddOperation(_db, _listItems, true);

                }
            }
            catch (Exception _ex)
            {
                // Put the exception into the Log
                CLog.Log.AddException(m_LogType, _ex);
                _returnValue = false;
            }
            finally
            {
                // close the datareader
                try
                {
                    // A transaction still open at this point was not committed, so it is rolled
                    // back before the connection is destroyed and nothing half-written is left.
                    if (_reader != null)
                    {
                        _reader.Close();
                        _reader = null;
                    }
                    if (_db != null)
                    {
                        if (_db.IsTransactionOpened)
                        {
                            _db.RollBackTransaction();
                        }
                        _db.Destroy();
                        _db = null;
                    }
                }
                catch (Exception _ex)
                {
                    CLog.Log.AddException(m_LogType, _ex);
                    _returnValue = false;
                }
            }

            return _returnValue;
        }

        /// <summary>
        /// Queues a pending Rescan entry for each positive ID, with no managing-mode check and no
        /// AssetItem GUID. A null list throws on Count and returns false.
        /// </summary>
        public bool RescanXMLMetadata(List<int> _mediaItemIDs)
        {

            CIpRemoteDb.CIpRemoteDb _db = null;
            bool _returnValue = true;

            try
            {
                if (_mediaItemIDs.Count > 0)
                {
                    // Retrieve database information
                    _db = new CIpRemoteDb.CIpRemoteDb("RescanXMLMetadata", m_LogType);

                    // create items for the list
                    List<MediaItemHistory> _listItems = new List<MediaItemHistory>();
                    // Repeated IDs are not merged: [4, 0, -1, 4] gives two entries for 4, and 0
                    // and -1 are skipped. If every ID is skipped, AddOperation still gets an empty
                    // list.
                    foreach (int _mediaItemID in _mediaItemIDs)
                    {
                        if (_mediaItemID > 0)
                        {
                            // write xml without AssetItemGuid
                            MediaItemHistory _item = new MediaItemHistory();
                            _item.MediaItemID.Value = _mediaItemID;
                            _item.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.Rescan;
                            _item.AssetItemGuid.Value = Guid.Empty;
                            _item.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.Pending;
                            _item.ModifiedInRevision.Value = 0;
                            _item.Username.Value = UserManager.CUserManager.UserManager.UserLogin;
                            _listItems.Add(_item);
                        }
                    }

                    // Unlike GenerateXMLMetadata, this call passes false as the third argument to
                    // AddOperation.
                    _returnValue = MediaItemHistory.AddOperation(_db, _listItems, false);
                }
            }
            catch (Exception _ex)
            {
                // Put the exception into the Log
                CLog.Log.AddException(m_LogType, _ex);
                _returnValue = false;
            }
            finally
            {
                try
                {
                    // The same rollback-then-destroy order as in GenerateXMLMetadata applies, so
                    // an uncommitted batch is undone.
                    if (_db != null)
                    {
                        if (_db.IsTransactionOpened)
                        {
                            _db.RollBackTransaction();
                        }
                        _db.Destroy();
                        _db = null;
                    }
                }
                catch (Exception _ex)
                {
                    CLog.Log.AddException(m_LogType, _ex);
                    _returnValue = false;
                }
            }

            return _returnValue;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// m_AVSP is disposed only on the first call; m_Disposed then stays true, so later calls do
        /// nothing. An exception thrown by m_AVSP.Dispose is logged and not rethrown.
        /// </summary>
        private void Dispose(Boolean disposing)
        {
            try
            {
                if (!m_Disposed)
                {
                    if (m_AVSP != null)
                    {
                        m_AVSP.Dispose();
                        m_AVSP = null;
                    }
                }
                // The flag is set after the disposal attempt and outside the if. A call that
                // throws before reaching this line leaves it unset, so a later Dispose tries
                // again.
                m_Disposed = true;
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        #endregion
    }
}
