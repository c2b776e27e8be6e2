/*
 * Converts a media item to and from XML. TryParse checks the element name, creates an AssetItem
 * and fills its role and mode from the version and proxy attributes through StringToRole and
 * StringToMode. It then walks the child elements to set the guid, name, location, the values read
 * from the TORBETOR metadata block, the nested metadata and the audio layout. ToXML goes the other
 * way, building attributes and child tags from AssetItem, Location, Storage and MasterAssetItem,
 * and it hands the TORBETOR metadata export to the ThirdPartyMetadataManager singleton. Both
 * methods log any exception they catch, and ToXML then returns whatever it had built up to that
 * point.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using RenlaNix;
using IpdDataObject;
using ThirdPartyMetadataManager;
using UserManager;

namespace EdlManager
{
    public partial class EdlManager
    {
        /// <summary>
        /// One media item of a playlist: its location, its asset identity, its audio layout and its
        /// metadata. The storage, asset and export fields are used only when writing XML.
        /// </summary>
        public class CEdlMediaItem
        {
            /// <summary>
            /// Starts as an empty string, not null, so ToXML's null check passes for an item whose
            /// location was never set and it writes an empty clip or file tag.
            /// </summary>
            private string m_location = "";
            private CEdlMediaItemMetadata m_metadata;
            /// <summary>
            /// Null until TryParse meets an audioLayout element. ToXML writes nothing when the list
            /// is null or empty.
            /// </summary>
            private List<int> m_audioLayout;
            private MediaItem m_mediaItem;
            private AssetItem m_assetItem;
            /// <summary>
            /// TryParse never sets this. ToXML reads its DiffStatus for non-clip locations and
            /// passes it to the metadata export.
            /// </summary>
            private AssetItem m_masterAssetItem;            
            private Storage m_storage;
            private Asset m_asset;
            private CIPRemoteConstants.EdlExportMode m_exportMode;
            /// <summary>
            /// Filled from the tcSystem value in the TORBETOR metadata block. ToXML does not write
            /// it back.
            /// </summary>
            private byte m_videoFormat;
            /// <summary>
            /// Created up front, so the metadata export receives an instance unless a caller sets
            /// the property to null.
            /// </summary>
            private MetadataContext m_MetadataContext = new MetadataContext();

            /// <summary>
            /// These tag names are matched case-sensitively by the switch in TryParse, while the
            /// outer media item element name is compared ignoring case.
            /// </summary>
            public const string XML_TORBETOR_CLIP = "clip";
            public const string XML_TORBETOR_FILE = "file";
            public const string XML_TORBETOR_EVSMETADATA = "TORBETOR_Metadatas";

            public string Location
            {
                get { return m_location; }
                set { m_location = value; }
            }

            public CEdlMediaItemMetadata Metadata
            {
                get { return m_metadata; }
                set { m_metadata = value; }
            }

            public List<int> AudioLayout
            {
                get { return m_audioLayout; }
                set { m_audioLayout = value; }
            }

            public MediaItem MediaItem
            {
                get { return m_mediaItem; }
                set { m_mediaItem = value; }
            }

            public AssetItem AssetItem
            {
                get { return m_assetItem; }
                set { m_assetItem = value; }
            }            

            public Storage Storage
            {
                get { return m_storage; }
                set { m_storage = value; }
            }

            public Asset Asset
            {
                get { return m_asset; }
                set { m_asset = value; }
            }

            public CIPRemoteConstants.EdlExportMode ExportMode
            {
                get { return m_exportMode; }
                set { m_exportMode = value; }
            }

            public byte VideoFormat
            {
                get { return m_videoFormat; }
                set { m_videoFormat = value; }
            }

            public AssetItem MasterAssetItem
            {
                get { return m_masterAssetItem; }
                set { m_masterAssetItem = value; }
            }

            public MetadataContext MetadataContext
            {
                get { return m_MetadataContext; }
                set { m_MetadataContext = value; }
            }                                                

            /// <summary>
            /// Parses a media item. It returns false when an exception stops parsing, and callers
            /// must also check _errors and whether the item is null. Exceptions are logged and added
            /// to _errors, and the item can be left partly filled.
            /// </summary>
            public static bool TryParse(XmlElement _xmlElem, out CEdlMediaItem _mediaItem, out List<XMLReturnCode> _errors)
            {
                // Starts true, so an element with the wrong name still returns true, with a null
                // item and one error in _errors. Only a caught exception makes the method return
                // false.
                bool returnValue = true;
                // Replaced by the out list from the nested metadata parse.
                List<XMLReturnCode> tempErrors = new List<XMLReturnCode>();
                _mediaItem = null;
                _errors = new List<XMLReturnCode>();

                try
                {
                    // LocalName leaves out any namespace prefix. For example, a prefixed element
                    // whose local part matches XML_TORBETOR_MEDIAITEM in any letter case is
                    // accepted.
                    if (_xmlElem.LocalName.ToLower() == XML_TORBETOR_MEDIAITEM.ToLower())
                    {
                        _mediaItem = new CEdlMediaItem();
                        // AssetItem is created before the attributes are read because both Role
                        // and Mode are stored on it.
                        _mediaItem.AssetItem = new AssetItem();

                        // When the attribute is absent, Role keeps whatever value the new
                        // AssetItem holds. For example, version="Backup" becomes Clip_2, and
                        // version="spare" becomes Clip_1.
                        if (_xmlElem.HasAttribute("version"))
                            _mediaItem.AssetItem.Role.Value = (_mediaItem.StringToRole(_xmlElem.GetAttribute("version")));
                        if (_xmlElem.HasAttribute(XML_TORBETOR_PROXY))
                            _mediaItem.AssetItem.Mode.Value = (_mediaItem.StringToMode(_xmlElem.GetAttribute(XML_TORBETOR_PROXY)));

                        XmlElement elem;
                        // Text, comment and whitespace nodes are skipped, and element tags the
                        // switch does not list are ignored without any error.
                        foreach (XmlNode node in _xmlElem.ChildNodes)
                        {
                            if (node is XmlElement)
                            {
                                elem = (XmlElement)node;
                                string Name = elem.LocalName;
                                switch (Name)
                                {
                                    case XML_TORBETOR_EDL_GUID:                                        
                                        // An empty guid is skipped. A guid that is not well formed
                                        // makes the Guid constructor throw, and the catch then
                                        // stops all further child parsing.
                                        if (elem.InnerText != "")
                                        {
                                            _mediaItem.AssetItem.Guid.Value = new Guid(elem.InnerText);                                            
                                        }
                                        break;
                                    // Stored as read, with surrounding spaces kept. ToXML writes
                                    // it back trimmed.
                                    case "name":
                                        _mediaItem.AssetItem.Name.Value = elem.InnerText;
                                        break;
                                    case XML_TORBETOR_CLIP:
                                        _mediaItem.Location = elem.InnerText;
                                        break;
                                    // Clip and file both set Location. If both are present, the
                                    // later one wins.
                                    case XML_TORBETOR_FILE:
                                        _mediaItem.Location = elem.InnerText;                                        
                                        break;
                                    case XML_TORBETOR_EVSMETADATA:                                       

                                        // Extract Clip LOUTH ID
                                        string strClipLoutID;
                                        // Given starting values here; the two manager calls below
                                        // overwrite them through their out parameters.
                                        string strVarID;
                                        byte tcSystem;
                                        //read Clip Louth ID from meta data
                                        strClipLoutID = "";
                                        strVarID = "";
                                        tcSystem = 0;
                                        // The clip id and VarID are read from the TORBETOR metadata
                                        // block. When it lacks them, empty strings are stored.
                                        ThirdPartyMetadataManager.ThirdPartyMetadataManager.Instance.GetUmIdVarIDFromTORBETORMetadata(elem, out strVarID, out strClipLoutID);
                                        _mediaItem.AssetItem.ClipLouthID.Value = strClipLoutID;
                                        _mediaItem.AssetItem.VarID.Value = strVarID;
                                        // Extract Clip TcSystem
                                        ThirdPartyMetadataManager.ThirdPartyMetadataManager.Instance.GetTcSystemFromTORBETORMetadata(elem, out tcSystem);
                                        // The tcSystem byte goes into VideoFormat, not onto the
                                        // AssetItem.
                                        _mediaItem.VideoFormat = tcSystem;

                                        break;
                                    // Errors from the nested parse are appended, but they do not
                                    // stop this loop. The returned metadata is stored even when
                                    // errors were reported for it.
                                    case XML_TORBETOR_EDL_METADATA:
                                        CEdlMediaItemMetadata temp = null;
                                        CEdlMediaItemMetadata.TryParse(elem, out temp, out tempErrors);
                                        _errors.AddRange(tempErrors);
                                        _mediaItem.Metadata = temp;
                                        break;
                                    case XML_TORBETOR_EDL_AUDIOLAYOUT:
                                        // Each audioLayout element replaces the previous list.
                                        // Convert.ToInt32 throws on text that is not a number,
                                        // which aborts parsing.
                                        _mediaItem.AudioLayout = new List<int>();
                                        foreach (XmlNode node2 in elem.ChildNodes)
                                        {
                                            if (node2 is XmlElement)
                                            {
                                                _mediaItem.AudioLayout.Add(Convert.ToInt32(node2.InnerText));
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The error records the element name that was found and the tag that was
                        // expected. returnValue stays true on this path.
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.error, XMLReturnCode.Code.badparameter,
                            _xmlElem.Name, XML_TORBETOR_MEDIAITEM, string.Empty));
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                    // If _xmlElem was null, reading LocalName above threw, so this guard records
                    // an empty name instead of throwing again inside the catch.
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.error, XMLReturnCode.Code.badparameter,
                        _xmlElem != null ? _xmlElem.Name : string.Empty, XML_TORBETOR_MEDIAITEM, Ex.Message));
                    returnValue = false;
                }
                return returnValue;
            }

            /// <summary>
            /// Writes a media item. AssetItem must not be null. For a non-clip location,
            /// MasterAssetItem must not be null either, or the exception is logged and the element
            /// is returned truncated.
            /// </summary>
            public static XmlElement ToXML(
                XmlDocument _doc,
                CEdlMediaItem _mediaitem
                )
            {   
                // Created outside the try, so even when a later step throws, the caller gets an
                // element holding the attributes and children added before the failure.
                XmlElement retElem = _doc.CreateElement(XML_TORBETOR_MEDIAITEM);                

                try
                {
                    XmlNode node = null;

                    // Version
                    if (_mediaitem.AssetItem.Role.Value == CIPRemoteConstants.Role.Clip_2)
                    {
                        // Only Clip_1 and Clip_2 produce a version attribute. Any other role
                        // writes none, so on reading the item back the role stays at the
                        // AssetItem's own value.
                        retElem.SetAttribute("version", versionEnum.backup.ToString());
                    }
                    else if (_mediaitem.AssetItem.Role.Value == CIPRemoteConstants.Role.Clip_1)
                    {
                        retElem.SetAttribute("version", versionEnum.main.ToString());
                    }
                                       

                    // Every mode other than Low is written as high, which matches StringToMode's
                    // default.
                    if (_mediaitem.AssetItem.Mode.Value == CIPRemoteConstants.Mode.Low)
                        retElem.SetAttribute(XML_TORBETOR_PROXY, proxyEnum.low.ToString());
                    else
                        retElem.SetAttribute(XML_TORBETOR_PROXY, proxyEnum.high.ToString());

                    // The ID is written only when positive. The same test below decides whether
                    // the TORBETOR metadata block is exported.
                    if (_mediaitem.AssetItem.ID.Value > 0)
                    {
                        node = _doc.CreateElement(XML_TORBETOR_EDL_ID);
                        node.InnerText = _mediaitem.AssetItem.ID.Value.ToString();
                        retElem.AppendChild(node);
                    }

                    if (_mediaitem.AssetItem.Guid.Value != Guid.Empty)
                    {
                        node = _doc.CreateElement(XML_TORBETOR_EDL_GUID);
                        node.InnerText = _mediaitem.AssetItem.Guid.Value.ToString();
                        retElem.AppendChild(node);
                    }

                    // A name that is only spaces is left out. Any other name is written trimmed.
                    if (_mediaitem.AssetItem.Name.Value != null && _mediaitem.AssetItem.Name.Value.Trim() != "")
                    {
                        node = _doc.CreateElement("name");
                        node.InnerText = _mediaitem.AssetItem.Name.Value.Trim();
                        retElem.AppendChild(node);
                    }

                    // Location is written whenever it is not null, and that includes the empty
                    // string.
                    if (_mediaitem.Location != null)
                    {
                        // Only Clip assets use the clip tag. All other types are written as a file
                        // path, which may be rewritten for SAN nearline storage.
                        if(_mediaitem.AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.Clip)
                        {
                            node = _doc.CreateElement(XML_TORBETOR_CLIP);
                            node.InnerText =_mediaitem.Location;
                            retElem.AppendChild(node);
                        }
                        else
                        {                      
                            // Export USM SAN: Configurable File Path
                            string file = _mediaitem.Location.Trim();
                            // This dereferences MasterAssetItem whenever the asset type is not
                            // Clip. For example, with DiffStatus N, a non-null Storage and a
                            // postfix, the path goes through GetSanNearlinePath. With a null
                            // Storage the postfix stays empty and the trimmed path is written
                            // unchanged.
                            byte DiffStatus = _mediaitem.MasterAssetItem.DiffStatus.Value;
                            string postfix = string.Empty;
                            // The path is rewritten only for N or NYD diff status and only when
                            // the storage defines a postfix. Otherwise the trimmed location is
                            // used unchanged.
                            if (DiffStatus == (byte)CIPRemoteConstants.DiffStatus.N || DiffStatus == (byte)CIPRemoteConstants.DiffStatus.NYD)
                            {
                                if (_mediaitem.Storage != null)
                                    postfix = _mediaitem.Storage.SanNearlinePostfix.Value;
                                if (!string.IsNullOrEmpty(postfix))
                                    file = MediaItem.GetSanNearlinePath(file, postfix);
                            }
                            node = _doc.CreateElement(XML_TORBETOR_FILE);
                            node.InnerText = file;
                            retElem.AppendChild(node);
                        }
                    }
                    
                    // The TORBETOR metadata block is exported only for items with a positive database
                    // ID, the same condition that writes the ID tag.
                    if (_mediaitem.AssetItem.ID.Value > 0)
                    {
                        // The export call takes lists, so the single Asset and AssetItem are each
                        // wrapped in a one-element list. The Asset is added even when it is null.
                        List<Asset> Assets = new List<Asset>();
                        Assets.Add(_mediaitem.Asset);
                        List<AssetItem> Items = new List<AssetItem>();
                        Items.Add(_mediaitem.AssetItem);

                        // This starting value is always replaced by the switch below.
                        ThirdPartyMetadataManager.ThirdPartyMetadataManager.ExportMode lExportMode = ThirdPartyMetadataManager.ThirdPartyMetadataManager.ExportMode.OnlyBothAsset;

                        switch (_mediaitem.ExportMode)
                        {
                            case CIPRemoteConstants.EdlExportMode.StandardExport:
                                lExportMode = ThirdPartyMetadataManager.ThirdPartyMetadataManager.ExportMode.StandardExport;
                                break;

                            // Every export mode other than StandardExport maps to OnlyBothAsset.
                            default:
                                lExportMode = ThirdPartyMetadataManager.ThirdPartyMetadataManager.ExportMode.OnlyBothAsset;
                                break;
                        }

                        // The storage, media item, master asset item and metadata context are
                        // passed through as they are. The element that comes back is appended
                        // after the location tag.
                        XmlElement tempElem = ThirdPartyMetadataManager.ThirdPartyMetadataManager.Instance.ExportTORBETORMetadata(_mediaitem.Storage,
                                                                                                    _mediaitem.MediaItem,
                                                                                                    Assets,
                                                                                                    _mediaitem.MasterAssetItem,
                                                                                                    Items, 
                                                                                                     _doc, 
                                                                                                     namespaceMetadata, 
                                                                                                     evsmd, 
                                                                                                     lExportMode,
                                                                                                     _mediaitem.MetadataContext);
                        retElem.AppendChild(tempElem);
                    }

                    // Metadata
                    if (_mediaitem.Metadata != null)
                    {
                        // Written after the TORBETOR block, so its position in the output depends
                        // on whether that block was written.
                        node = CEdlMediaItemMetadata.ToXML(_doc, _mediaitem.Metadata);
                        retElem.AppendChild(node);
                    }

                    // audioLayout
                    if (_mediaitem.AudioLayout != null && _mediaitem.AudioLayout.Count > 0)
                    {
                        // For example, a layout of [1, 2] becomes an audioLayout element with two
                        // XML_TORBETOR_EDL_AUDIOTYPE children holding "1" and "2". TryParse reads
                        // every child element whatever its tag, so the list comes back in the same
                        // order.
                        node = _doc.CreateElement(XML_TORBETOR_EDL_AUDIOLAYOUT);
                        foreach (int trackType in _mediaitem.AudioLayout)
                        {
                            XmlElement tempElem = _doc.CreateElement(XML_TORBETOR_EDL_AUDIOTYPE);
                            tempElem.InnerText = trackType.ToString();
                            node.AppendChild(tempElem);
                        }
                        retElem.AppendChild(node);
                    }                    
                }
                catch (Exception Ex)
                {
                    // The exception is only logged. The caller gets a possibly truncated element
                    // with no sign that anything failed.
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
                return retElem;
            }
            /// <summary>
            /// An unknown or empty value falls back to Clip_1 (main). The comparison ignores case.
            /// </summary>
            public CIPRemoteConstants.Role StringToRole(string _role)
            {
                // This method uses no instance state. A null _role makes ToLower throw, and the
                // catch logs it and returns Clip_1.
                CIPRemoteConstants.Role retValue = CIPRemoteConstants.Role.Clip_1;
                try
                {
                    // The match ignores case on both sides, so "Main" gives Clip_1 and "BACKUP"
                    // gives Clip_2.
                    if (_role.ToLower() == (versionEnum.main.ToString().ToLower()))
                        retValue = CIPRemoteConstants.Role.Clip_1;
                    else if (_role.ToLower() == (versionEnum.backup.ToString().ToLower()))
                        retValue = CIPRemoteConstants.Role.Clip_2;
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
                return retValue;
            }

            /// <summary>
            /// An unknown or empty value falls back to High. The comparison ignores case.
            /// </summary>
            public CIPRemoteConstants.Mode StringToMode(string _mode)
            {
                // As in StringToRole, a null _mode throws inside the try and the method returns
                // the High default after logging.
                CIPRemoteConstants.Mode retValue = CIPRemoteConstants.Mode.High;
                try
                {
                    // For example, "LOW" gives Low and "High" gives High. These are the same
                    // strings ToXML writes from proxyEnum.
                    if (_mode.ToLower() == (proxyEnum.high.ToString().ToLower()))
                        retValue = CIPRemoteConstants.Mode.High;
                    else if (_mode.ToLower() == (proxyEnum.low.ToString().ToLower()))
                        retValue = CIPRemoteConstants.Mode.Low;
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
                return retValue;
            }
        }
    }
}
