/*
 * Reads an XML metadata file for one media item and builds the pending history operations that
 * would bring that item's database asset items in line with the file. It loads the document and
 * checks the file revision against the one stored on the media item. It then queries the online
 * HiRes asset items and walks the Clip nodes, matching each one to a row through a chain of
 * identifiers and fallbacks. A matched clip yields identifier-change, edit-change and thumbnail
 * entries from field-by-field comparisons, an unmatched clip yields an insert, and rows that no
 * clip claimed yield deletes. The candidate row list, the processed-clip counter and the file-wide
 * growing state are shared across all clips, and the found flags on the candidate rows build up
 * over the whole loop before the delete pass reads them.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;

using System.Xml;

using static ThirdPartyMetadataManager.TORVOLINMetadata;
using RenlaNix;
using static RenlaNix.CUtilities;
using IpdDataObject;
using CodecManager;
using static RenlaNix.CConvert;

using System.Collections.Generic;
using CIpDbParamManager;
using UserManager;
using VirtuelPlaylistElemManager;
using System.Data.SqlClient;
using static VirtuelPlaylistElemManager.VirtuelPlaylistElemManager;
using ZaltaRel;
using ErrorManager;
using StatusPollingII;
using System.Text;

namespace ThirdPartyMetadataManager
{
    public partial class ThirdPartyMetadataManager : IDisposable
    {
        #region [XML operations in XML to DB]
        /// <summary>
        /// Builds, per clip, the operations needed to bring the database in line with the sidecar
        /// XML. Keys of _operationsInXML: Guid.Empty holds the media-level entry, every other key
        /// is an asset item Guid. Returns true when the XML was loaded and either skipped by
        /// revision or compared; false on load failure, on an exception, or when the file has no
        /// clips and no matching database rows.
        /// </summary>
        private bool GetMediaItemOperationInXML(CIpRemoteDb.CIpRemoteDb _ipRemoteDB, MediaItem _mediaItem, string LockedXMLFilename, bool _ignoreDBRevision, 
                                                CIPRemoteConstants.NearlineManagingMode _managingMode,
                                                out Dictionary<System.Guid, List<MediaItemHistory>> _operationsInXML, out int _xmlRevision, out bool _corruptXMLFile)
        {
            // -1 means "no revision read"; it stays -1 when the file cannot be opened or has no
            // Revision attribute.
            _xmlRevision = -1;
            // The single return at the end reports this flag. It becomes true only in the
            // revision-skip branch, after the delete pass when candidate rows exist, or when the
            // candidate list is empty and Clip nodes were found. The outer catch forces it back to
            // false.
            bool _result = false;
            // The out parameter must be set on every path, so it is assigned here first. The try
            // block replaces it at once with an empty dictionary, so a load failure hands back an
            // empty dictionary rather than null.
            _operationsInXML = null;
            // Set by the second catch around Load. Together with _corruptXMLFile it gates all
            // parsing, but unlike the corrupt flag it is not reported to the caller.
            bool _xmlMetadatasNotFound = false;
            _corruptXMLFile = false;
            // These hold the identifiers read from the current Clip node. They are cleared at the
            // start of every processed node, so Guid.Empty or null later means that node did not
            // supply a usable value.
            System.Guid _assetItemGuidFromXML, _assetGuidFromXML;
            string _assetItemVarIDFromXML;
            string _assetItemUmIDFromXML;
            // The candidate row chosen for the current Clip node. If it is still null after every
            // matching step, the clip becomes an insert; otherwise it becomes modify and thumbnail
            // operations for that row.
            ClipID _assetItemUsedFromDB = null;
            // A per-clip flag that is copied into the edit operation. It is recomputed for every
            // matched clip from the row's DiffStatus and the file-wide growing state.
            bool _wasGrowing = false;
            // Declared outside the try so the finally block can close a reader that is still open
            // when an exception escapes the read loop.
            SqlDataReader _sqlReader = null;
            // Counts processed Clip nodes only. Zero identifies the first one, which decides the
            // master flag on inserts and eligibility for the second master fallback. Outside
            // CompleteHiRes mode it also decides whether any later node is looked at.
            int _clipsNodeCounter = 0;
            // File-wide state from General_Infos/File_Growing, shared by every clip; it stays
            // NotGrowing when the node is absent.
            CGeneralInfos.FileGrowingInfo _xmlFileGrowingInfos = CGeneralInfos.FileGrowingInfo.NotGrowing;
            try
            {
                // Created before the document is loaded, so every path after this point, including
                // the revision skip, returns a non-null dictionary.
                _operationsInXML = new Dictionary<Guid, List<MediaItemHistory>>();
                XmlDocument _docEfficient = new XmlDocument();

                // Local wall-clock time taken just before Load. The difference logged after a
                // successful load therefore covers only opening and parsing the file.
                System.DateTime _start = System.DateTime.Now;
                // XmlException and other load errors are kept apart so the caller can tell a
                // corrupt file (_corruptXMLFile) from a missing or unreadable one; neither path
                // throws out of this method.
                try
                {
                    // XmlDocument.Load opens the path and parses the whole file into memory.
                    // Malformed XML raises XmlException. File-system errors such as a missing file
                    // or denied access raise other exception types and reach the second catch.
                    _docEfficient.Load(LockedXMLFilename);
                }
                catch (XmlException _exXml)
                {
                    _corruptXMLFile = true;
                    // Both the file name and the exception are logged, so a corrupt file can be
                    // traced without the exception being rethrown.
                    Log.CLog.Log.AddLog(m_LogType, String.Format("GetMediaItemOperationInXML unable to open xmlFile (XML Problem):{0}", LockedXMLFilename));
                    Log.CLog.Log.AddException(m_LogType, _exXml);
                }
                catch (System.Exception _ex)
                {
                    // Any failure other than XmlException is recorded as metadata not found. The
                    // caller then sees false with _corruptXMLFile still false, which is how it
                    // tells the two failure kinds apart.
                    _xmlMetadatasNotFound = true;
                    Log.CLog.Log.AddLog(m_LogType, String.Format("GetMediaItemOperationInXML unable to open xmlFile (IO Problem):{0}", LockedXMLFilename));
                    Log.CLog.Log.AddException(m_LogType, _ex);
                }
                // When loading failed, nothing below runs and _result stays false.
                if (!(_xmlMetadatasNotFound || _corruptXMLFile))
                {
                    System.TimeSpan _textime = System.DateTime.Now - _start;
                    Log.CLog.Log.AddLog(m_LogType, String.Format("GetMediaItemOperationInXML Time to load XML (ms):{0}", _textime.TotalMilliseconds));

                    // The Revision attribute is taken from the root metadata element. If that
                    // element is missing, _xmlRevision simply stays at -1.
                    XmlElement _ndRevision = XmlTools.SelectNode(_docEfficient, "TORBETOR_Metadatas");
                    // When the root carries no Revision attribute, _xmlRevision stays -1. The
                    // revision test below then passes only through _ignoreDBRevision, a null
                    // stored revision, or a stored revision below -1. Every history entry built
                    // afterwards records -1 as ModifiedInRevision.
                    if (_ndRevision!=null && _ndRevision.HasAttribute("Revision"))
                    {
                        // GetAttribute returns the raw text. Int32.TryParse with its default style
                        // accepts surrounding white space, so " 7 " gives 7.
                        string _strRevision = _ndRevision.GetAttribute("Revision");
                        // A Revision that does not parse, or is negative, becomes 0. Example:
                        // "abc" or "-3" both give 0.
                        if (!Int32.TryParse(_strRevision, out _xmlRevision))
                        {
                            _xmlRevision = 0;
                        }
                        if (_xmlRevision < 0)
                        {
                            _xmlRevision = 0;
                        }
                    }
                    // Work is done only if the file is newer than the revision already stored.
                    // Revision 0 (missing value, bad value or negative value) always forces
                    // processing, as do _ignoreDBRevision and a media item with no stored
                    // revision. Example: stored 5 with XML 5 is skipped; XML 6 is processed.
                    if (_ignoreDBRevision || _mediaItem.XMLRevision.IsNull || _xmlRevision==0 || _mediaItem.XMLRevision.Value < _xmlRevision)
                    {
                        // The media-level entry is always added first, under Guid.Empty, before
                        // any clip entry. A clip Guid that is itself Guid.Empty would collide with
                        // this key when added to the dictionary.
                        List<MediaItemHistory> _operationsForMediaInXML = new List<MediaItemHistory>();
                        // The media-level entry carries the media ID, an InProgress status, the
                        // fixed user label and the file revision. It has no VarID, UmID or master
                        // flag because it stands for the media as a whole rather than one clip.
                        MediaItemHistory _historyItem = new MediaItemHistory();
                        _historyItem.MediaItemID.Value = _mediaItem.ID.Value;
                        _historyItem.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.MediaOperationOnXml;
                        _historyItem.AssetItemGuid.Value = Guid.Empty;
                        _historyItem.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.InProgress;
                        _historyItem.Username.Value = @"from XML";
                        _historyItem.ModifiedInRevision.Value = _xmlRevision;
                        _operationsForMediaInXML.Add(_historyItem);
                        // From here on, every dictionary key must be a distinct Guid. Any later
                        // Add with a key that already exists throws ArgumentException and ends the
                        // method through the outer catch.
                        _operationsInXML.Add(Guid.Empty, _operationsForMediaInXML);
                        // Only online HiRes asset items of this media item are candidates for
                        // matching.
                        string strSqlQuery1 = "SELECT AssetItem.Guid, Asset.Guid, AssetItem.VarID, AssetItem.ClipLouthID, AssetItem.IsMaster FROM AssetItem INNER JOIN Asset ON AssetItem.AssetID=Asset.ID WHERE AssetItem.MediaItemID=@1 AND AssetItem.Type=@2 AND AssetItem.Online=@3";
                        // The object array gives the media ID, the HiRes type and the online
                        // value, the last two cast to byte, in the order of the @1, @2 and @3
                        // placeholders. The reader comes back through the ref parameter.
                        TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _selectResult = _ipRemoteDB.Select(ref _sqlReader, strSqlQuery1, new object[3] { _mediaItem.ID.Value, (byte)CIPRemoteConstants.Type.HiRes, (byte)CIPRemoteConstants.AssetItemOnline.Online });
                        // An empty list, unlike null, means the query ran but found no candidate
                        // rows. In that case the result later depends on whether the file has any
                        // Clip nodes.
                        List<ClipID> _assetItemRemaining = null;
                        // If the select fails, _assetItemRemaining stays null. All matching is
                        // then skipped, every clip becomes an insert, and no delete is generated.
                        if (_selectResult == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            _assetItemRemaining = new List<ClipID>();
                            // Columns are read by position in SELECT order: 0 is the asset item
                            // Guid, 1 the asset Guid, 2 VarID, 3 ClipLouthID used as UmID, and 4
                            // IsMaster. Reordering the SELECT list means changing these ordinals
                            // too.
                            while (_sqlReader.Read())
                            {
                                // A NULL column leaves the matching ClipID member at whatever
                                // value the constructor gives it.
                                ClipID _clipId = new ClipID();
                                if (!_sqlReader.IsDBNull(0))
                                {
                                    _clipId.Guid = _sqlReader.GetGuid(0);
                                }
                                if (!_sqlReader.IsDBNull(1))
                                {
                                    _clipId.AssetGuid = _sqlReader.GetGuid(1);
                                }
                                if (!_sqlReader.IsDBNull(2))
                                {
                                    // The stored VarID is kept exactly as read, without trimming,
                                    // and the matching loop compares it with the trimmed XML
                                    // value.
                                    _clipId.VarID = _sqlReader.GetString(2);
                                }
                                if (!_sqlReader.IsDBNull(3))
                                {
                                    _clipId.UmID = _sqlReader.GetString(3);
                                }
                                if (!_sqlReader.IsDBNull(4))
                                {
                                    // GetByte requires the IsMaster column to come back as a
                                    // single byte. Any other type throws InvalidCastException,
                                    // which ends the method through the outer catch with false.
                                    byte _isMaster=_sqlReader.GetByte(4);
                                    // Any byte other than the Master value gives false.
                                    _clipId.IsMaster = (_isMaster == (byte)CIPRemoteConstants.AssetItemMaster.Master);
                                }
                                // Outside CompleteHiRes mode only the master asset item takes part
                                // in matching and deletion.
                                if (_managingMode == RenlaNix.CIPRemoteConstants.NearlineManagingMode.CompleteHiRes)
                                {
                                    _assetItemRemaining.Add(_clipId);
                                }
                                else if (_clipId.IsMaster)
                                {
                                    // In the other modes a non-master row is never added to the
                                    // list, so it can never be matched, marked as found or turned
                                    // into a delete.
                                    _assetItemRemaining.Add(_clipId);
                                }
                            }
                            // The reader is closed here so the later per-clip database loads do
                            // not run while it is still open. The finally block closes it too if
                            // an exception happens first.
                            _sqlReader.Close();
                            // Clearing the variable stops the finally block from closing the
                            // reader a second time.
                            _sqlReader = null;
                        }

                        // File_Growing is read once for the whole file, before the Clip loop,
                        // because its value gates comparisons for every clip.
                        XmlElement _fileGrowingInfosNd = XmlTools.SelectNode(_docEfficient, "TORBETOR_Metadatas/General_Infos/File_Growing");
                        if (_fileGrowingInfosNd != null)
                        {
                            // Unknown File_Growing values keep NotGrowing. GrowingWithoutOut later
                            // stops every comparison of out point and duration, because those
                            // values are not final yet.
                            switch (_fileGrowingInfosNd.InnerText)
                            {
                                case "0":
                                    _xmlFileGrowingInfos = CGeneralInfos.FileGrowingInfo.NotGrowing;
                                    break;
                                case "1":
                                    // Growing on its own disables nothing. Only GrowingWithoutOut
                                    // skips comparisons, and only NotGrowing lets a DiffStatus
                                    // mark an edit as WasGrowing. InnerText is not trimmed, so "
                                    // 1" falls to the default case.
                                    _xmlFileGrowingInfos = CGeneralInfos.FileGrowingInfo.Growing;
                                    break;
                                case "2":
                                    _xmlFileGrowingInfos = CGeneralInfos.FileGrowingInfo.GrowingWithoutOut;
                                    break;
                                default:
                                    break;
                            }
                        }

                        // When this returns null, neither the Clip loop nor the delete pass runs.
                        // The dictionary then holds only the media-level entry, and the result
                        // stays false even if rows exist.
                        List<XmlElement> _clipList = XmlTools.SelectNodes(_docEfficient, "TORBETOR_Metadatas/Clips_Infos/Clip");
                        // The file-level info node is used only for the master's XT_IN, XT_OUT and
                        // XT_Duration checks. When it is absent, those three checks are skipped
                        // for every clip.
                        XmlElement _fileInfosNd = XmlTools.SelectNode(_docEfficient, "TORBETOR_Metadatas/General_Infos/XFile_File_Infos");
                        if (_clipList != null)
                        {
                            // Nodes are handled in document order. This matters because the first
                            // processed node is the one flagged as master on insert and the only
                            // one eligible for the second master fallback.
                            foreach (XmlElement _clipNd in _clipList)
                            {
                                // Outside CompleteHiRes mode only the first Clip node is
                                // processed. The other nodes are neither matched nor counted.
                                if (_managingMode == RenlaNix.CIPRemoteConstants.NearlineManagingMode.CompleteHiRes ||
                                    _clipsNodeCounter == 0)
                                {
                                    _assetItemGuidFromXML = Guid.Empty;
                                    _assetGuidFromXML = Guid.Empty;
                                    _assetItemVarIDFromXML = null;
                                    _assetItemUmIDFromXML = null;
                                    _assetItemUsedFromDB = null;
                                    _wasGrowing = false;
                                    // A fresh list is made for each clip. It is added to the
                                    // dictionary in both the insert branch and the matched branch,
                                    // even when it ends up empty.
                                    List<MediaItemHistory> _operationsForAssetItemInXML = new List<MediaItemHistory>();
                                    // Matching order: AssetItemGUID, then AssetGUID, then VarID,
                                    // then UmID, then the master fallbacks. Each later match
                                    // overwrites _assetItemUsedFromDB, except that an AssetGUID hit
                                    // keeps an earlier match; otherwise the last one that hits
                                    // wins. Every hit also marks its row foundInXML, which
                                    // protects that row from deletion even when it is not the row
                                    // that gets used.
                                    if (_clipNd != null && _clipNd != null)
                                    {
                                        XmlElement _cNd = _clipNd;
                                        // Each lookup tries the Other_Clip_Infos node first and
                                        // the IPDirector_Clip_Infos node second.
                                        XmlElement _otherClipInfosAssetItemGuidNd = XmlTools.SelectNode(_cNd, "Other_Clip_Infos/AssetItemGUID");
                                        if (_otherClipInfosAssetItemGuidNd == null)
                                        {
                                            _otherClipInfosAssetItemGuidNd = XmlTools.SelectNode(_cNd, "IPDirector_Clip_Infos/AssetItemGUID");
                                        }
                                        if (_otherClipInfosAssetItemGuidNd != null)
                                        {
                                            try
                                            {
                                                // new Guid throws FormatException for text it cannot
                                                // read. The catch resets the value to Guid.Empty, so
                                                // a malformed AssetItemGUID is treated as absent and
                                                // VarID and UmID matching will run.
                                                _assetItemGuidFromXML = new System.Guid(_otherClipInfosAssetItemGuidNd.InnerText);
                                                if (_assetItemRemaining != null)
                                                {
                                                    for (int _aii = 0; _aii < _assetItemRemaining.Count; _aii++)
                                                    {
                                                        ClipID _assettItem = (ClipID)_assetItemRemaining[_aii];
                                                        // Matching here uses the asset item's own Guid and
                                                        // stops at the first equal row. Rows are never
                                                        // removed from the list, so a row claimed by an
                                                        // earlier clip can still be claimed by a later one.
                                                        if (_assettItem.Guid.Equals(_assetItemGuidFromXML))
                                                        {
                                                            _assettItem.foundInXML = true;
                                                            _assetItemUsedFromDB = _assettItem;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            catch (System.FormatException)
                                            {
                                                _assetItemGuidFromXML = System.Guid.Empty;
                                            }
                                        }
                                        XmlElement _otherClipInfosAssetGuidNd = XmlTools.SelectNode(_cNd, "Other_Clip_Infos/AssetGUID");
                                        if (_otherClipInfosAssetGuidNd == null)
                                        {
                                            _otherClipInfosAssetGuidNd = XmlTools.SelectNode(_cNd, "IPDirector_Clip_Infos/AssetGUID");
                                        }
                                        if (_otherClipInfosAssetGuidNd != null)
                                        {
                                            try
                                            {
                                                _assetGuidFromXML = new System.Guid(_otherClipInfosAssetGuidNd.InnerText);
                                                if (_assetItemRemaining != null)
                                                {
                                                    for (int _aii = 0; _aii < _assetItemRemaining.Count; _aii++)
                                                    {
                                                        ClipID _assettItem = (ClipID)_assetItemRemaining[_aii];
                                                        // Several rows can share one asset Guid. Only the
                                                        // first in query order is marked as found; the
                                                        // others can still be reached by the delete pass.
                                                        if (_assettItem.AssetGuid.Equals(_assetGuidFromXML))
                                                        {
                                                            _assettItem.foundInXML = true;
                                                            if (_assetItemUsedFromDB == null)
                                                            {
                                                                _assetItemUsedFromDB = _assettItem;
                                                            }
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            catch (System.FormatException)
                                            {
                                                // A malformed AssetGUID has no effect on whether
                                                // VarID and UmID matching runs; only the asset item
                                                // Guid controls that.
                                                _assetGuidFromXML = System.Guid.Empty;
                                            }
                                        }
                                        // VarID and UmID matching runs only when the file gives no
                                        // usable AssetItemGUID. This also applies when that Guid
                                        // is valid but matches no row.
                                        if (_assetItemGuidFromXML == Guid.Empty)
                                        {
                                            XmlNode _clipVarIDNd = XmlTools.SelectNode(_cNd, "XFile_Clip_Infos/XT_VarID");
                                            if (_clipVarIDNd != null)
                                            {
                                                // The trimmed text is kept even when it is empty. A
                                                // blank XT_VarID node yields "", not null, which is
                                                // enough to stop the single-clip master fallback
                                                // below from applying.
                                                _assetItemVarIDFromXML = _clipVarIDNd.InnerText.Trim();
                                                if (_assetItemRemaining != null)
                                                {
                                                    for (int _aii = 0; _aii < _assetItemRemaining.Count; _aii++)
                                                    {
                                                        // The XML side is trimmed but the stored VarID is
                                                        // not, and the comparison is ordinal and
                                                        // case-sensitive. So "AB" does not match a stored
                                                        // "AB " or "ab".
                                                        ClipID _assettItem = (ClipID)_assetItemRemaining[_aii];
                                                        // An empty VarID from the XML never matches, nor
                                                        // does a row whose VarID is null.
                                                        if (_assetItemVarIDFromXML.Length > 0 && _assetItemVarIDFromXML.Equals(_assettItem.VarID))
                                                        {
                                                            _assettItem.foundInXML = true;
                                                            _assetItemUsedFromDB = _assettItem;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // This runs after the VarID step. When the VarID matches
                                        // one row and the UmID matches another, the UmID row is
                                        // used and both rows are marked as found.
                                        if (_assetItemGuidFromXML == Guid.Empty)
                                        {
                                            XmlNode _clipUmIDNd = XmlTools.SelectNode(_cNd, "XFile_Clip_Infos/XT_UmID");
                                            if (_clipUmIDNd != null)
                                            {
                                                // As with VarID, a blank node gives an empty string
                                                // that never matches but still counts as present for
                                                // the fallback test.
                                                _assetItemUmIDFromXML = _clipUmIDNd.InnerText.Trim();
                                                if (_assetItemRemaining != null)
                                                {
                                                    for (int _aii = 0; _aii < _assetItemRemaining.Count; _aii++)
                                                    {
                                                        ClipID _assettItem = (ClipID)_assetItemRemaining[_aii];
                                                        if (_assetItemUmIDFromXML.Length > 0 && _assetItemUmIDFromXML.Equals(_assettItem.UmID))
                                                        {
                                                            _assettItem.foundInXML = true;
                                                            _assetItemUsedFromDB = _assettItem;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // A file with a single Clip node and no identifiers at all
                                        // is mapped to the database master.
                                        if (_assetItemGuidFromXML == Guid.Empty && _assetItemVarIDFromXML == null && _assetItemUmIDFromXML == null &&
                                            _clipList.Count == 1 && _assetItemRemaining != null && _assetItemRemaining.Count > 0)
                                        {
                                            // The first master row in query order is taken. When
                                            // no row is master, the clip stays unmatched and
                                            // becomes an insert.
                                            foreach (ClipID _assettItem in _assetItemRemaining)
                                            {
                                                if (_assettItem.IsMaster)
                                                {
                                                    _assettItem.foundInXML = true;
                                                    _assetItemUsedFromDB = _assettItem;
                                                    break;
                                                }
                                            }
                                        }
                                        // A media item whose import is done, and whose metadata
                                        // did not come from file information, maps the first clip
                                        // to the master when nothing else matched.
                                        if (_assetItemUsedFromDB == null && _mediaItem.MetadataSource.Value != RenlaNix.CIPRemoteConstants.MediaMetadataSource.FileInformations && _mediaItem.ImportStatus.Value == RenlaNix.CIPRemoteConstants.MediaImportStatus.ImportDone && _clipsNodeCounter == 0 && _assetItemRemaining != null && _assetItemRemaining.Count > 0)
                                        {
                                            // Unlike the first fallback, this one also applies
                                            // when identifiers were present but matched nothing,
                                            // as long as this is the first processed Clip node.
                                            foreach (ClipID _assettItem in _assetItemRemaining)
                                            {
                                                if (_assettItem.IsMaster)
                                                {
                                                    _assettItem.foundInXML = true;
                                                    _assetItemUsedFromDB = _assettItem;
                                                    break;
                                                }
                                            }
                                        }
                                        // With no match the clip becomes an insert. It reuses the
                                        // XML Guid when one is given, and otherwise gets a fresh
                                        // Guid marked AssetItemGuidIsNew. Only the first processed
                                        // Clip node is flagged as master.
                                        if (_assetItemUsedFromDB == null)
                                        {
                                            // This is the insert entry for a clip with no database
                                            // row. Its dictionary key is the XML asset item Guid
                                            // or the freshly made one, matching the Guid the entry
                                            // records.
                                            _historyItem = new MediaItemHistory();
                                            _historyItem.MediaItemID.Value = _mediaItem.ID.Value;
                                            _historyItem.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.MediaAssetItemOperationInsertIn;
                                            if (_assetItemGuidFromXML != Guid.Empty)
                                            {
                                                _historyItem.AssetItemGuidIsNew.Value = false;
                                                _historyItem.AssetItemGuid.Value = _assetItemGuidFromXML;
                                            }
                                            else
                                            {
                                                // Guid.NewGuid gives a unique key, so clips without
                                                // an asset item Guid do not collide with each other
                                                // in the dictionary.
                                                _assetItemGuidFromXML = Guid.NewGuid();
                                                _historyItem.AssetItemGuid.Value = _assetItemGuidFromXML;
                                                _historyItem.AssetItemGuidIsNew.Value = true;
                                            }
                                            // These carry the matching values as read: null when
                                            // the node was missing, and possibly empty when the
                                            // node was blank.
                                            _historyItem.AssetItemVarID.Value = _assetItemVarIDFromXML;
                                            _historyItem.AssetItemUmID.Value = _assetItemUmIDFromXML;
                                            _historyItem.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.InProgress;
                                            _historyItem.Username.Value = @"from XML";
                                            _historyItem.ModifiedInRevision.Value = _xmlRevision;
                                            // Outside CompleteHiRes mode only the first node is
                                            // processed, so there any insert is flagged as master.
                                            _historyItem.IsMaster.Value = (_clipsNodeCounter == 0);
                                            _operationsForAssetItemInXML.Add(_historyItem);
                                            // Dictionary.Add throws on a duplicate key. Two clips
                                            // carrying the same AssetItemGUID end the method
                                            // through the outer catch with a false result.
                                            _operationsInXML.Add(_assetItemGuidFromXML, _operationsForAssetItemInXML);
                                        }
                                        else
                                        {
                                            // There are two independent change families:
                                            // _varIDChanged for identifiers and _editChanged for
                                            // edit points and timecodes. Each produces at most one
                                            // operation per clip. The two HiRes flags start true
                                            // and can only be cleared.
                                            bool _varIDChanged = false;
                                            bool _editChanged = false;
                                            bool _varIDAndTCAreTheSameInHiresClip = true;
                                            bool _TCIsTheSameInHiresClip = true;

                                            IpdDataObject.Clip _clipToModify = null;
                                            // A bare object carrying only the matched Guid serves
                                            // as the filter for the full lookup below.
                                            AssetItem _assetItemToModify = new AssetItem();
                                            AssetItem _assetItemToModifyHiRes = null;

                                            _assetItemToModify.Guid.Value = _assetItemUsedFromDB.Guid;
                                            // The matched row is loaded again in full. If it does
                                            // not come back as exactly one row, or if the clip
                                            // does not load, the block below is skipped and the
                                            // entry for this clip is added with an empty operation
                                            // list.
                                            List<AssetItem> _assetItemFromDBUsed = _assetItemToModify.SelectFromDB<AssetItem>(false);
                                            // Zero rows and several rows both count as not found,
                                            // which leaves _clipToModify null.
                                            if (_assetItemFromDBUsed != null && _assetItemFromDBUsed.Count == 1)
                                            {
                                                _assetItemToModify = _assetItemFromDBUsed[0];
                                                _clipToModify = new Clip();
                                                // The clip record is keyed by the asset item's
                                                // numeric ID, which is why the full asset item must
                                                // be loaded first.
                                                _clipToModify.IPClipID.Value = _assetItemToModify.ID.Value;
                                                if (!(_clipToModify.LoadFromDBEx(false)))
                                                {
                                                    _clipToModify = null;
                                                }
                                            }
                                            if (_clipToModify != null)
                                            {
                                                // The HiRes counterpart, when one exists, is used
                                                // only to compute the "same as HiRes" flags on the
                                                // operations.
                                                _assetItemToModifyHiRes = GetCorrespondingAssetitemXTHi(_clipToModify.AssetID.Value);
                                                // Matching used VarID only when no asset item Guid
                                                // was given, but this step reads XT_VarID again for
                                                // every matched clip. A missing node means no VarID
                                                // comparison is made.
                                                XmlNode _clipVarIDNd = XmlTools.SelectNode(_cNd, "XFile_Clip_Infos/XT_VarID");
                                                if (_clipVarIDNd != null)
                                                {
                                                    string _varIDFromXML = _clipVarIDNd.InnerText.Trim();
                                                    // Any difference in VarID, UmID, material ID or
                                                    // AssetGUID counts as an identifier change. Once
                                                    // VarID has changed, the UmID and material ID checks
                                                    // are skipped.
                                                    if (_clipToModify.VarID.IsNull || _varIDFromXML != _clipToModify.VarID.Value.Trim())
                                                    {
                                                        // A null stored VarID counts as a change even when
                                                        // the XML node is blank.
                                                        _varIDChanged = true;
                                                        // For LanLocal clips the flag records whether the
                                                        // new identifier also differs from the HiRes
                                                        // counterpart.
                                                        if (_clipToModify.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.LanLocal && _assetItemToModifyHiRes != null)
                                                        {
                                                            // Example: XML "A2", stored "A1" and HiRes "A2" mark
                                                            // a change while keeping the HiRes flag true; a
                                                            // HiRes value of "A3" would clear it.
                                                            if (!_varIDFromXML.Equals(_assetItemToModifyHiRes.VarID.Value.Trim()))
                                                            {
                                                                _varIDAndTCAreTheSameInHiresClip = false;
                                                            }
                                                        }
                                                    }
                                                }
                                                if (!_varIDChanged)
                                                {
                                                    // UmID is compared with the stored ClipLouthID,
                                                    // trimmed on both sides.
                                                    XmlNode _clipUmIDNd = XmlTools.SelectNode(_cNd, "XFile_Clip_Infos/XT_UmID");
                                                    if (_clipUmIDNd != null)
                                                    {
                                                        string _umIDFromXML = _clipUmIDNd.InnerText.Trim();
                                                        if (_clipToModify.ClipLouthID.IsNull || _umIDFromXML != _clipToModify.ClipLouthID.Value.Trim())
                                                        {
                                                            _varIDChanged = true;
                                                            if (_clipToModify.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.LanLocal && _assetItemToModifyHiRes != null)
                                                            {
                                                                if (!_umIDFromXML.Equals(_assetItemToModifyHiRes.ClipLouthID.Value.Trim()))
                                                                {
                                                                    _varIDAndTCAreTheSameInHiresClip = false;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                if (!_varIDChanged)
                                                {
                                                    // Material ID is the last identifier field checked,
                                                    // and it plays no part in matching.
                                                    XmlNode _clipMaterialIDNd = XmlTools.SelectNode(_cNd, "XFile_Clip_Infos/XT_Clip_Material_ID");
                                                    if (_clipMaterialIDNd != null)
                                                    {
                                                        string _clipMaterialIDFromXML = _clipMaterialIDNd.InnerText.Trim();
                                                        if (_clipToModify.ClipMaterialID.IsNull || _clipMaterialIDFromXML != _clipToModify.ClipMaterialID.Value.Trim())
                                                        {
                                                            _varIDChanged = true;
                                                            if (_clipToModify.Mode.Value == RenlaNix.CIPRemoteConstants.Mode.LanLocal && _assetItemToModifyHiRes != null)
                                                            {
                                                                if (!_clipMaterialIDFromXML.Equals(_assetItemToModifyHiRes.ClipMaterialID.Value.Trim()))
                                                                {
                                                                    _varIDAndTCAreTheSameInHiresClip = false;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // The AssetGUID node is looked up again rather than
                                                // reusing the value parsed during matching. It is
                                                // checked even when VarID has already changed, and a
                                                // difference here never touches the HiRes flag.
                                                _otherClipInfosAssetGuidNd = XmlTools.SelectNode(_cNd, "Other_Clip_Infos/AssetGUID");
                                                if (_otherClipInfosAssetGuidNd == null)
                                                {
                                                    _otherClipInfosAssetGuidNd = XmlTools.SelectNode(_cNd, "IPDirector_Clip_Infos/AssetGUID");
                                                }
                                                if (_otherClipInfosAssetGuidNd != null)
                                                {
                                                    string _otherClipInfosAssetGuidFromXML = _otherClipInfosAssetGuidNd.InnerText.Trim();
                                                    System.Guid _convertedFromXML = Guid.Empty;
                                                    try
                                                    {
                                                        // This catch takes every exception type. The parsed
                                                        // value is then compared with the clip's asset Guid,
                                                        // not the asset item's.
                                                        _convertedFromXML = new Guid(_otherClipInfosAssetGuidFromXML);
                                                    }
                                                    catch { _convertedFromXML = Guid.Empty; }
                                                    // An AssetGUID that cannot be parsed compares as
                                                    // Guid.Empty, so it counts as a change unless the
                                                    // stored value is also empty.
                                                    if (!_convertedFromXML.Equals(_clipToModify.AssetGuid.Value))
                                                    {
                                                        _varIDChanged = true;
                                                    }
                                                }
                                                if (_varIDChanged)
                                                {
                                                    // One identifier-change entry is made per clip,
                                                    // keyed to the matched row's Guid.
                                                    // AssetItemGuidIsNew is false because the row
                                                    // already exists.
                                                    _historyItem = new MediaItemHistory();
                                                    _historyItem.MediaItemID.Value = _mediaItem.ID.Value;
                                                    _historyItem.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.MediaAssetItemOperationModifyVarId;
                                                    _historyItem.AssetItemGuid.Value = _assetItemUsedFromDB.Guid;
                                                    _historyItem.AssetItemGuidIsNew.Value = false;
                                                    // These are the values found during matching. They
                                                    // stay null when the AssetItemGUID matched, because
                                                    // VarID and UmID are then never read.
                                                    _historyItem.AssetItemVarID.Value = _assetItemVarIDFromXML;
                                                    _historyItem.AssetItemUmID.Value = _assetItemUmIDFromXML;
                                                    _historyItem.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.InProgress;
                                                    _historyItem.Username.Value = @"from XML";
                                                    _historyItem.ModifiedInRevision.Value = _xmlRevision;
                                                    _historyItem.IsMaster.Value = _assetItemUsedFromDB.IsMaster;
                                                    // True unless a LanLocal clip's new identifier
                                                    // differs from its HiRes counterpart; it also stays
                                                    // true when no HiRes counterpart was found.
                                                    _historyItem.NewIDAreTheSameAsHiResClip.Value = _varIDAndTCAreTheSameInHiresClip;
                                                    _operationsForAssetItemInXML.Add(_historyItem);
                                                }
                                                // UInt32.TryParse leaves these at 0 on failure, and
                                                // a failed parse skips its comparison, so that zero
                                                // is never compared.
                                                uint _protectInValueFromXml = 0;
                                                uint _protectOutValueFromXml = 0;
                                                uint _limitDurationValueFromXml = 0;
                                                long _xmlOffsetAsLong = 0;
                                                // The offset is read from the clip's own nodes and
                                                // is used only to add to XT_OUT when it is compared
                                                // with the HiRes TOD out. A value that cannot be
                                                // parsed becomes 0.
                                                XmlNode _offsetNd = _cNd.SelectSingleNode(@"./XFile_Clip_Infos/XT_Offset_TC");
                                                if (_offsetNd == null)
                                                {
                                                    _offsetNd = _cNd.SelectSingleNode(@"./XFile_File_Infos/XT_Offset_TC");
                                                }
                                                if (_offsetNd != null)
                                                {
                                                    string _offsetValueFromXml = _offsetNd.InnerText.Trim();
                                                    // Example: "250" gives 250, while "00:10" fails and
                                                    // gives 0, so XT_OUT is then compared with the HiRes
                                                    // out unchanged.
                                                    if (!long.TryParse(_offsetValueFromXml, out _xmlOffsetAsLong))
                                                    {
                                                        _xmlOffsetAsLong = 0;
                                                    }
                                                }
                                                // _protectInValueFromXml is compared with the
                                                // stored ProtectIn of the master.
                                                if (_fileInfosNd != null && _assetItemToModify.IsMaster.Value == RenlaNix.CIPRemoteConstants.AssetItemMaster.Master)
                                                {
                                                    XmlElement _inNd = null;
                                                    if (_inNd == null)
                                                    {
                                                        // XT_IN comes from the file-level info node, so
                                                        // every matched master clip of a file is compared
                                                        // against the same value.
                                                        _inNd = XmlTools.SelectNode(_fileInfosNd, "XT_IN");
                                                    }
                                                    if (_inNd != null)
                                                    {
                                                        string _borneInFromXML = _inNd.InnerText.Trim();
                                                        // A negative or non-numeric XT_IN skips the check. A
                                                        // ProtectIn difference has no HiRes comparison, so
                                                        // it sets _editChanged while leaving the HiRes flag
                                                        // true.
                                                        if (UInt32.TryParse(_borneInFromXML, out _protectInValueFromXml))
                                                        {
                                                            if (_protectInValueFromXml != _assetItemToModify.ProtectIn.Value)
                                                            {
                                                                _editChanged = true;
                                                            }
                                                        }
                                                    }
                                                }
                                                // The edit checks run in a fixed order, and each one
                                                // is skipped once _editChanged is set.
                                                // _TCIsTheSameInHiresClip therefore reflects only
                                                // the first difference found.
                                                if (!_editChanged && _assetItemToModify.IsMaster.Value == RenlaNix.CIPRemoteConstants.AssetItemMaster.Master && _xmlFileGrowingInfos != CGeneralInfos.FileGrowingInfo.GrowingWithoutOut && _fileInfosNd != null)
                                                {
                                                    XmlElement _outNd = null;
                                                    if (_outNd == null)
                                                    {
                                                        // XT_OUT also comes from the file-level node and is
                                                        // compared with the asset item's ProtectOut.
                                                        _outNd = XmlTools.SelectNode(_fileInfosNd, "XT_OUT");
                                                    }
                                                    if (_outNd != null)
                                                    {
                                                        string _borneOutFromXML = _outNd.InnerText.Trim();
                                                        if (UInt32.TryParse(_borneOutFromXML, out _protectOutValueFromXml))
                                                        {
                                                            if (_protectOutValueFromXml != _assetItemToModify.ProtectOut.Value)
                                                            {
                                                                _editChanged = true;
                                                                if (_TCIsTheSameInHiresClip)
                                                                {
                                                                    // Example: XT_OUT 1000 with offset 250 is compared
                                                                    // with a HiRes TOD out of 1250 IRQ.
                                                                    if (_editChanged && _assetItemToModifyHiRes != null && (long)_protectOutValueFromXml + (long)_xmlOffsetAsLong != (long)_assetItemToModifyHiRes.AssetItemTodTCOut.Value.ToIRQ())
                                                                    {
                                                                        _TCIsTheSameInHiresClip = false;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                if (!_editChanged && _assetItemToModify.IsMaster.Value == RenlaNix.CIPRemoteConstants.AssetItemMaster.Master && _xmlFileGrowingInfos != CGeneralInfos.FileGrowingInfo.GrowingWithoutOut && _fileInfosNd != null)
                                                {
                                                    // XT_Duration is compared with the clip's
                                                    // LimitDuration, not with a difference of stored
                                                    // points, and has no HiRes check.
                                                    XmlElement _limitDurationNd = XmlTools.SelectNode(_fileInfosNd, "XT_Duration");
                                                    if (_limitDurationNd != null)
                                                    {
                                                        string _limitDurationFromXml = _limitDurationNd.InnerText.Trim();
                                                        if (UInt32.TryParse(_limitDurationFromXml, out _limitDurationValueFromXml))
                                                        {
                                                            if (_limitDurationValueFromXml != _clipToModify.LimitDuration.Value)
                                                            {
                                                                _editChanged = true;
                                                            }
                                                        }
                                                    }
                                                }
                                                // TC system 3/4/5 gives PAL 25 / NTSC 29.97 / NTSC
                                                // 30. Other values keep PAL 25. With no node at all,
                                                // the stored TOD format is used.
                                                CIPRemoteConstants.LSM_Video _videoFormatToUse = CIPRemoteConstants.LSM_Video.PAL_25;
                                                XmlElement _tcSystemNd = XmlTools.SelectNode(_cNd, "XFile_Clip_Infos/XT_TC_System");
                                                if (_tcSystemNd != null)
                                                {
                                                    // InnerText is not trimmed, so a value such as " 4"
                                                    // falls to the default case and keeps PAL 25.
                                                    switch (_tcSystemNd.InnerText)
                                                    {
                                                        case "3":
                                                            _videoFormatToUse = CIPRemoteConstants.LSM_Video.PAL_25;
                                                            break;
                                                        case "4":
                                                            _videoFormatToUse = CIPRemoteConstants.LSM_Video.NTSC_29_97;
                                                            break;
                                                        case "5":
                                                            _videoFormatToUse = CIPRemoteConstants.LSM_Video.NTSC_30;
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                }
                                                else
                                                {
                                                    // With no XT_TC_System node, the format follows the
                                                    // clip's stored TOD in value.
                                                    _videoFormatToUse = _clipToModify.TCInTOD.Value.VideoFormat;
                                                }
                                                if (!_editChanged)
                                                {
                                                    // XT_Short_IN is compared with the clip's BorneIn
                                                    // and, for the HiRes flag, with the HiRes BorneIn.
                                                    XmlElement _borneInNd = XmlTools.SelectNode(_cNd, "XFile_Clip_Infos/XT_Short_IN");
                                                    if (_borneInNd != null)
                                                    {
                                                        string _borneInFromXML = _borneInNd.InnerText.Trim();
                                                        UInt32 _borneInFromXMLnum;
                                                        if (UInt32.TryParse(_borneInFromXML, out _borneInFromXMLnum))
                                                        {
                                                            if (_borneInFromXMLnum != _clipToModify.BorneIn.Value)
                                                            {
                                                                _editChanged = true;
                                                                if (_TCIsTheSameInHiresClip)
                                                                {
                                                                    if (_editChanged && _assetItemToModifyHiRes != null && _borneInFromXMLnum != _assetItemToModifyHiRes.BorneIn.Value)
                                                                    {
                                                                        _TCIsTheSameInHiresClip = false;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                if (!_editChanged && _xmlFileGrowingInfos != CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                {
                                                    // XT_Short_OUT is compared with BorneOut. Like the
                                                    // file-level out checks, it is left out for
                                                    // GrowingWithoutOut files.
                                                    XmlElement _borneOutNd = XmlTools.SelectNode(_cNd, "XFile_Clip_Infos/XT_Short_OUT");
                                                    if (_borneOutNd != null)
                                                    {
                                                        string _borneOutFromXML = _borneOutNd.InnerText.Trim();
                                                        UInt32 _borneOutFromXMLnum;
                                                        if (UInt32.TryParse(_borneOutFromXML, out _borneOutFromXMLnum))
                                                        {
                                                            if (_borneOutFromXMLnum != _clipToModify.BorneOut.Value)
                                                            {
                                                                _editChanged = true;
                                                                if (_TCIsTheSameInHiresClip)
                                                                {
                                                                    if (_editChanged && _assetItemToModifyHiRes != null && _borneOutFromXMLnum != _assetItemToModifyHiRes.BorneOut.Value)
                                                                    {
                                                                        _TCIsTheSameInHiresClip = false;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                if (!_editChanged && _xmlFileGrowingInfos != CGeneralInfos.FileGrowingInfo.GrowingWithoutOut)
                                                {
                                                    // Example: a stored BorneIn of 100 and BorneOut of
                                                    // 350 give 250, so an XT_Clip_Duration of 250 is
                                                    // equal and 260 marks an edit.
                                                    XmlElement _clipDurationNd = XmlTools.SelectNode(_cNd, "XFile_Clip_Infos/XT_Clip_Duration");
                                                    if (_clipDurationNd != null)
                                                    {
                                                        string _clipDurationFromXML = _clipDurationNd.InnerText.Trim();
                                                        uint _clipDurationFromXMLnum;
                                                        if (UInt32.TryParse(_clipDurationFromXML, out _clipDurationFromXMLnum))
                                                        {
                                                            // The XML duration is compared with the stored out
                                                            // minus in. This is unsigned arithmetic, so an out
                                                            // point below the in point wraps around to a very
                                                            // large value.
                                                            if (_clipDurationFromXMLnum != (_clipToModify.BorneOut.Value - _clipToModify.BorneIn.Value))
                                                            {
                                                                _editChanged = true;
                                                                if (_TCIsTheSameInHiresClip)
                                                                {
                                                                    if (_editChanged && _assetItemToModifyHiRes != null && _clipDurationFromXMLnum != (_assetItemToModifyHiRes.BorneOut.Value - _assetItemToModifyHiRes.BorneIn.Value))
                                                                    {
                                                                        _TCIsTheSameInHiresClip = false;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                if (!_editChanged)
                                                {
                                                    // Byte.TryParse accepts 0 to 255, so "300" fails and
                                                    // is not compared. The primary TC type has no HiRes
                                                    // check, so a change here leaves the HiRes flag as
                                                    // it was.
                                                    XmlElement _primaryTimeCodeTypeNd = XmlTools.SelectNode(_cNd, "XFile_Clip_Infos/XT_Short_IN_Primary_TC");
                                                    if (_primaryTimeCodeTypeNd != null)
                                                    {
                                                        string _primaryTimeCodeTypeFromXML = _primaryTimeCodeTypeNd.InnerText.Trim();
                                                        byte _primaryTimeCodeTypeFromXMLnum;
                                                        if (Byte.TryParse(_primaryTimeCodeTypeFromXML, out _primaryTimeCodeTypeFromXMLnum))
                                                        {
                                                            if (_primaryTimeCodeTypeFromXMLnum != (int)_clipToModify.PrimaryType.Value)
                                                            {
                                                                _editChanged = true;
                                                            }
                                                        }
                                                    }
                                                }
                                                if (!_editChanged && !_clipToModify.TCInTOD.IsNull)
                                                {
                                                    // Skipped when the stored TOD in is null. This node
                                                    // holds the LTC of the short in point.
                                                    XmlElement _ltcNd = XmlTools.SelectNode(_cNd, "XFile_Clip_Infos/XT_Short_IN_LTC");
                                                    if (_ltcNd != null)
                                                    {
                                                        // NumberStyles.HexNumber allows surrounding white
                                                        // space but not a 0x prefix, so "0x1A" fails to
                                                        // parse and no comparison is made.
                                                        string _ltcFromXML = _ltcNd.InnerText;
                                                        ulong _ltcFromXMLnum;
                                                        // The LTC is hexadecimal and its bytes are reversed
                                                        // before conversion. When the parse fails, no
                                                        // comparison is made.
                                                        bool _ltcParsed = ulong.TryParse(_ltcFromXML, System.Globalization.NumberStyles.HexNumber, null, out _ltcFromXMLnum);
                                                        if (_ltcParsed)
                                                        {
                                                            _ltcFromXMLnum = RenlaNix.CConvert.Converter.ReverseUInt64(_ltcFromXMLnum);
                                                        }
                                                        // The XML value becomes a timecode in the video
                                                        // format chosen above. It is then compared with the
                                                        // stored TOD in and, for the flag, with the HiRes
                                                        // TOD in.
                                                        TimeCode _ltcFromXMLnumAsTimeCode = new TimeCode(_videoFormatToUse);
                                                        // This conversion also runs when parsing failed, but
                                                        // the check below requires _ltcParsed before the
                                                        // result is used.
                                                        _ltcFromXMLnumAsTimeCode.FromUInt64ForOCX(_ltcFromXMLnum);
                                                        if (_ltcParsed && !_clipToModify.TCInTOD.Value.Equals(_ltcFromXMLnumAsTimeCode))
                                                        {
                                                            _editChanged = true;
                                                            if (_TCIsTheSameInHiresClip)
                                                            {
                                                                if (_editChanged && _assetItemToModifyHiRes != null && !_ltcFromXMLnumAsTimeCode.Equals(_assetItemToModifyHiRes.AssetItemTodTCIn.Value))
                                                                {
                                                                    _TCIsTheSameInHiresClip = false;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                if (!_editChanged && !_clipToModify.TCInUSR.IsNull)
                                                {
                                                    // The user timecode of the short in point is
                                                    // compared with the stored user TC in; the check is
                                                    // skipped when that stored value is null.
                                                    XmlElement _utcNd = XmlTools.SelectNode(_cNd, "XFile_Clip_Infos/XT_Short_IN_UserTC");
                                                    if (_utcNd != null)
                                                    {
                                                        string _utcFromXML = _utcNd.InnerText;
                                                        ulong _utcFromXMLnum;
                                                        // As for the LTC, a value that does not parse is
                                                        // not compared.
                                                        bool _utcParsed = ulong.TryParse(_utcFromXML, System.Globalization.NumberStyles.HexNumber, null, out _utcFromXMLnum);
                                                        if (_utcParsed)
                                                        {
                                                            _utcFromXMLnum = RenlaNix.CConvert.Converter.ReverseUInt64(_utcFromXMLnum);
                                                        }
                                                        TimeCode _utcFromXMLnumAsTimeCode = new TimeCode(_videoFormatToUse);
                                                        _utcFromXMLnumAsTimeCode.FromUInt64ForOCX(_utcFromXMLnum);
                                                        if (_utcParsed && !_clipToModify.TCInUSR.Value.Equals(_utcFromXMLnumAsTimeCode))
                                                        {
                                                            _editChanged = true;
                                                            if (_TCIsTheSameInHiresClip)
                                                            {
                                                                // The user TC is compared with the HiRes user TC in.
                                                                if (_editChanged && _assetItemToModifyHiRes != null && !_utcFromXMLnumAsTimeCode.Equals(_assetItemToModifyHiRes.AssetItemUserTCIn.Value))
                                                                {
                                                                    _TCIsTheSameInHiresClip = false;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                if (!_editChanged && !_clipToModify.TCIn.IsNull)
                                                {
                                                    // The in date is looked up in the same two clip-info
                                                    // nodes as the asset Guids, in the same order.
                                                    XmlElement _tcDateInNd = XmlTools.SelectNode(_cNd, "Other_Clip_Infos/TCInDate");
                                                    if (_tcDateInNd == null)
                                                    {
                                                        _tcDateInNd = XmlTools.SelectNode(_cNd, "IPDirector_Clip_Infos/TCInDate");
                                                    }
                                                    if (_tcDateInNd != null)
                                                    {
                                                        DateTime _tcDateInFromXMLnum;
                                                        // A date string that does not convert skips the
                                                        // check.
                                                        if (CUtil.DateStringToDateTime(_tcDateInNd.InnerText, out _tcDateInFromXMLnum))
                                                        {
                                                            // Only the date parts are compared. The condition
                                                            // checks TCIn but reads TCInTOD; the out-date check
                                                            // that follows does the same with TCOut and
                                                            // TCOutTOD.
                                                            if (!CUtil.DateTimeFromDBEqualsDateTime(_clipToModify.TCInTOD.Value.ToDateTime().Date, _tcDateInFromXMLnum))
                                                            {
                                                                _editChanged = true;
                                                                if (_TCIsTheSameInHiresClip)
                                                                {
                                                                    if (_editChanged && _assetItemToModifyHiRes != null)
                                                                    {
                                                                        if (!CUtil.DateTimeFromDBEqualsDateTime(_tcDateInFromXMLnum, _assetItemToModifyHiRes.AssetItemTodTCIn.Value.ToDateTime().Date))
                                                                        {
                                                                            _TCIsTheSameInHiresClip = false;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // The out date is compared only when the file is not
                                                // GrowingWithoutOut and the stored TCOut is set.
                                                if (!_editChanged && _xmlFileGrowingInfos != CGeneralInfos.FileGrowingInfo.GrowingWithoutOut && !_clipToModify.TCOut.IsNull)
                                                {
                                                    XmlElement _tcDateOutNd = XmlTools.SelectNode(_cNd, "Other_Clip_Infos/TCOutDate");
                                                    if (_tcDateOutNd == null)
                                                    {
                                                        _tcDateOutNd = XmlTools.SelectNode(_cNd, "IPDirector_Clip_Infos/TCOutDate");
                                                    }
                                                    if (_tcDateOutNd != null)
                                                    {
                                                        DateTime _tcDateOutFromXMLnum;
                                                        if (CUtil.DateStringToDateTime(_tcDateOutNd.InnerText, out _tcDateOutFromXMLnum))
                                                        {
                                                            if (!CUtil.DateTimeFromDBEqualsDateTime(_clipToModify.TCOutTOD.Value.ToDateTime().Date, _tcDateOutFromXMLnum))
                                                            {
                                                                _editChanged = true;
                                                                if (_TCIsTheSameInHiresClip)
                                                                {
                                                                    if (_editChanged && _assetItemToModifyHiRes != null)
                                                                    {
                                                                        if (!CUtil.DateTimeFromDBEqualsDateTime(_tcDateOutFromXMLnum, _assetItemToModifyHiRes.AssetItemTodTCOut.Value.ToDateTime().Date))
                                                                        {
                                                                            _TCIsTheSameInHiresClip = false;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // A diff status of short field or time on an asset
                                                // item, combined with a file that reports
                                                // NotGrowing, sets WasGrowing on the edit operation.
                                                if (!_assetItemToModify.DiffStatus.IsNull)
                                                {
                                                    if (_assetItemToModify.DiffStatus.Value == (byte)CIPRemoteConstants.DiffStatus.DiffOnShortField ||
                                                        _assetItemToModify.DiffStatus.Value == (byte)CIPRemoteConstants.DiffStatus.Time)
                                                    {
                                                        if (_xmlFileGrowingInfos == CGeneralInfos.FileGrowingInfo.NotGrowing)
                                                        {
                                                            _wasGrowing = true;
                                                        }
                                                    }
                                                }
                                                // The edit entry carries the WasGrowing flag and the
                                                // timecode HiRes flag. The identifier entry above
                                                // carries the identifier HiRes flag instead.
                                                if (_editChanged)
                                                {
                                                    _historyItem = new MediaItemHistory();
                                                    _historyItem.MediaItemID.Value = _mediaItem.ID.Value;
                                                    _historyItem.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.MediaAssetItemOperationModifyEditOnXml;
                                                    _historyItem.AssetItemGuid.Value = _assetItemUsedFromDB.Guid;
                                                    _historyItem.AssetItemGuidIsNew.Value = false;
                                                    _historyItem.AssetItemVarID.Value = _assetItemVarIDFromXML;
                                                    _historyItem.AssetItemUmID.Value = _assetItemUmIDFromXML;
                                                    _historyItem.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.InProgress;
                                                    _historyItem.Username.Value = @"from XML";
                                                    _historyItem.ModifiedInRevision.Value = _xmlRevision;
                                                    // _wasGrowing is computed for every matched clip,
                                                    // but it reaches the history only through this edit
                                                    // entry.
                                                    _historyItem.WasGrowing.Value = _wasGrowing;
                                                    _historyItem.IsMaster.Value = _assetItemUsedFromDB.IsMaster;
                                                    _historyItem.NewTCAreTheSameAsHiResClip.Value = _TCIsTheSameInHiresClip;
                                                    _operationsForAssetItemInXML.Add(_historyItem);
                                                }
                                                #region [Always Update the thumbs infos]
                                                // A thumbnail refresh is added for every matched
                                                // clip whose data loaded, even when nothing else
                                                // changed.
                                                _historyItem = new MediaItemHistory();
                                                // This entry is added last, so a matched clip's list
                                                // runs in the order identifier change, edit change,
                                                // thumbnail refresh, depending on which of them
                                                // apply.
                                                _historyItem.MediaItemID.Value = _mediaItem.ID.Value;
                                                _historyItem.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.MediaAssetItemOperationModifyThumbForIn;
                                                _historyItem.AssetItemGuid.Value = _assetItemUsedFromDB.Guid;
                                                _historyItem.AssetItemGuidIsNew.Value = false;
                                                _historyItem.AssetItemVarID.Value = _assetItemVarIDFromXML;
                                                _historyItem.AssetItemUmID.Value = _assetItemUmIDFromXML;
                                                _historyItem.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.InProgress;
                                                _historyItem.Username.Value = @"from XML";
                                                _historyItem.ModifiedInRevision.Value = _xmlRevision;
                                                _historyItem.IsMaster.Value = _assetItemUsedFromDB.IsMaster;
                                                _operationsForAssetItemInXML.Add(_historyItem);
                                                #endregion
                                            }
                                            // If two Clip nodes resolve to the same row, the
                                            // second Add under that row's Guid throws and the
                                            // method ends with false. When the clip failed to
                                            // load, the list added here is empty.
                                            _operationsInXML.Add(_assetItemUsedFromDB.Guid, _operationsForAssetItemInXML);
                                        }
                                    }
                                    // Incremented only for processed nodes. Outside CompleteHiRes
                                    // mode it becomes 1 after the first node, which excludes every
                                    // later node.
                                    _clipsNodeCounter++;
                                }
                            } // ENDOF - foreach (XmlElement _clipNd in _clipList)
                            // Rows that no clip matched become delete operations. This is
                            // restricted to master rows unless the mode is CompleteHiRes.
                            if (_assetItemRemaining != null && _assetItemRemaining.Count > 0)
                            {
                                // This runs after all Clip nodes because a row's foundInXML flag
                                // can be set by any of them.
                                foreach (ClipID _assetItemIdDeleted in _assetItemRemaining)
                                {
                                    if (!(_assetItemIdDeleted.foundInXML))
                                    {
                                        if (_managingMode == RenlaNix.CIPRemoteConstants.NearlineManagingMode.CompleteHiRes ||
                                        _assetItemIdDeleted.IsMaster)
                                        {

                                            // Delete entries carry no VarID or UmID, only the row
                                            // Guid and its master flag.
                                            List<MediaItemHistory> _operationsForAssetItemInXML = new List<MediaItemHistory>();
                                            _historyItem = new MediaItemHistory();
                                            _historyItem.MediaItemID.Value = _mediaItem.ID.Value;
                                            _historyItem.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.MediaAssetItemOperationDelete;
                                            _historyItem.AssetItemGuidIsNew.Value = false;
                                            _historyItem.AssetItemGuid.Value = _assetItemIdDeleted.Guid;

                                            _historyItem.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.InProgress;
                                            _historyItem.Username.Value = @"from XML";
                                            _historyItem.ModifiedInRevision.Value = _xmlRevision;
                                            _historyItem.IsMaster.Value = _assetItemIdDeleted.IsMaster;
                                            _operationsForAssetItemInXML.Add(_historyItem);
                                            // A delete key does not clash with a matched row's
                                            // key, because any matched row has foundInXML set. An
                                            // insert that reused an XML Guid equal to a listed
                                            // row's Guid would have matched that row instead.
                                            _operationsInXML.Add(_assetItemIdDeleted.Guid, _operationsForAssetItemInXML);
                                        }
                                    }
                                }
                                // Once the database had candidate rows, the result is true even
                                // when the XML held no clips. In that case every candidate row
                                // becomes a delete.
                                _result = true;
                            }
                            else
                            {
                                // With no candidate rows, success requires at least one Clip node.
                                // A missing Clips_Infos section also leaves the result false.
                                _result = (_clipList.Count != 0);	
                            }
                        } // ENDOF - if (_clipList != null)
                    }
                    else
                    {
                        // The revision is not newer, so nothing needs to be done; this still
                        // counts as success with only the empty dictionary.
                        _result = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // On failure the dictionary may be partly filled. Callers should rely on the
                // returned result, not on the contents of the dictionary.
                _result = false;
                // The file name is logged with the exception, so a failure can be tied to the
                // specific metadata file.
                Log.CLog.Log.AddException(m_LogType, ex, LockedXMLFilename);
            }
            finally
            {
                // Closing is wrapped in its own try, so a failure while closing is logged and
                // changes neither the result nor the out values.
                try
                {
                    if (_sqlReader != null)
                    {
                        _sqlReader.Close();
                        _sqlReader = null;
                    }
                }
                catch (Exception _exp)
                {
                    Log.CLog.Log.AddException(m_LogType, _exp);
                }
            }
            // By this point all three out values are set: the dictionary, the revision read (or
            // -1), and the corrupt flag.
            return _result;
        }
        #endregion
	}
}
