/*
 * Reads a metadata XML document whose root is TORBETOR_Metadatas into a tree of objects, and
 * writes a few values back into the same DOM. TryParse descends root → General_Infos or
 * Clips_Infos → Clip → XFile_Clip_Infos plus one IPDirector or Other clip-infos element → Bins →
 * Bin. Each level is a static TryParse that passes its XMLReturnCode messages up through an out
 * list, and most levels return false for a wrong element name, a failing child or a caught
 * exception. Objects keep the XmlElement they came from, so UpdateRevision,
 * AddIPDirectorClipInfoNode, UpdateAssetGuid and UpdateAssetItemGuid can edit that DOM and
 * optionally save it through UpdateFile. Parsing clip infos and bins queries the database, and
 * GetUmIdVarId and GetTcSystem use a light mode that skips that level.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Globalization;
using System.Data.SqlClient;


using RenlaNix;


using CIpRemoteDb;

using MetadataII;

using CLog = Log.CLog;
using IpdDataObject;

namespace ThirdPartyMetadataManager
{
    /// <summary>
    /// Namespace générique
    /// </summary>
    public class TORVOLINMetadata
    {
        /// <summary>
        /// Log category passed with every AddLog and AddException call in this file, the nested
        /// classes included, and also given to each CIpRemoteDb connection the parsers open, so all
        /// their output shares one channel.
        /// </summary>
        private static int                  m_LogType                                  = 101;

        /// <summary>
        /// Attributs XML 
        /// </summary>
        public const string XML_ATTR_TORBETOR_METADATA_NAMESPACE = "http://www.metadata.example/XMLSchema/Metadatas/";
        /// <summary>
        /// Holds the namespace URI followed by a space and the XSD location, which is the two-token
        /// pair form an xsi:schemaLocation attribute uses.
        /// </summary>
        public const string XML_ATTR_TORBETOR_METADATA_SCHEMALOCATION = "http://www.metadata.example/XMLSchema/Metadatas/ http://schemas.metadata.example/XMLSchema/v1/Metadatas.xsd";
        /// <summary>
        /// Prefix meant for the namespace above. Most parsers below compare LocalName, so they
        /// accept elements whatever prefix the file uses.
        /// </summary>
        public const string XML_ATTR_TORBETOR_METADATA_PREFIX = "evsmd";
        /// <summary>
        /// Integer attribute on the root element. TryParse reads it into m_Revision, and
        /// UpdateRevision writes it back.
        /// </summary>
        public const string XML_ATTR_REVISION = "Revision";

        /// <summary>
        /// TryParse, GetUmIdVarId and GetTcSystem reject any root whose local name differs from
        /// this one.
        /// </summary>
        public const string XML_TORBETOR_METADATA = "TORBETOR_Metadatas";

        /// <summary>
        /// General_Infos and Clips_Infos are the only root children TryParse dispatches on. Any
        /// other root child is skipped without a message.
        /// </summary>
        public const string XML_GENERAL_INFOS = "General_Infos";
        public const string XML_CLIP_INFOS = "Clips_Infos";
        /// <summary>
        /// Clip elements live under Clips_Infos. Each Clip holds the XFile, IPDirector and Other
        /// clip-infos elements named below.
        /// </summary>
        public const string XML_CLIP = "Clip";
        public const string XML_XFILE_CLIP_INFOS = "XFile_Clip_Infos";
        /// <summary>
        /// Both elements feed the same CIPDirectorClipInfos type. When a Clip contains both,
        /// CClip.TryParse parses only Other_Clip_Infos.
        /// </summary>
        public const string XML_IPDIRECTOR_CLIP_INFOS = "IPDirector_Clip_Infos";
        public const string XML_OTHER_CLIP_INFOS = "Other_Clip_Infos";

        /// <summary>
        /// Children of General_Infos read by CGeneralInfos.TryParse. File_Format_HiRes is the one
        /// that XT parse mode requires at that level.
        /// </summary>
        public const string XML_FILE_FORMAT_HIRES = "File_Format_HiRes";
        public const string XML_FILE_FORMAT_HIRES_STR = "File_Format_HiRes_str";
        public const string XML_FILE_PATH_HIRES = "File_Path_HiRes";
        /// <summary>
        /// Parsed as a byte and cast to CGeneralInfos.FileGrowingInfo.
        /// </summary>
        public const string XML_FILE_GROWING = "File_Growing";

        /// <summary>
        /// CFile_Infos.TryParse reads these children. XT mode adds a MissingXMLAttribute warning
        /// for each of XT_IN, XT_OUT, XT_Offset_TC, XT_TC_System, XT_Video_Codec and XT_Video_Std
        /// that ends up without a value.
        /// </summary>
        public const string XML_XFILE_FILE_INFOS = "XFile_File_Infos";
        public const string XML_XT_PROCESSING_DEVICE = "XT_Processing_Device";
        public const string XML_XT_MATERIAL_ID = "XT_Material_ID";
        public const string XML_XT_OFFSET_TC = "XT_Offset_TC";
        public const string XML_XT_IN = "XT_IN";
        public const string XML_XT_IN_TC_STR = "XT_IN_TC_str";
        public const string XML_XT_OUT = "XT_OUT";
        public const string XML_XT_OUT_TC_STR = "XT_OUT_TC_str";
        public const string XML_XT_DURATION = "XT_Duration";
        public const string XML_XT_DURATION_STR = "XT_Duration_str";
        /// <summary>
        /// XT_TC_System is read under two rules. CFile_Infos stores it as a parsed integer.
        /// CXFileClipInfos maps only the exact texts "3", "4" and "5" to LSM_Video members and
        /// reports any other text.
        /// </summary>
        public const string XML_XT_TC_SYSTEM = "XT_TC_System";
        public const string XML_XT_TC_SYSTEM_STR = "XT_TC_System_str";
        public const string XML_XT_VIDEO_CODEC = "XT_Video_Codec";
        public const string XML_XT_VIDEO_CODEC_STR = "XT_Video_Codec_str";
        public const string XML_XT_VIDEO_STD = "XT_Video_Std";
        public const string XML_XT_VIDEO_STD_STR = "XT_Video_Std_str";
        public const string XML_XT_VIDEO_SYSTEM = "XT_Video_System";
        public const string XML_XT_VIDEO_SYSTEM_STR = "XT_Video_System_str";
        public const string XML_XT_VIDEO_INTERLACED = "XT_Video_Interlaced";
        public const string XML_XT_VIDEO_ASPECT_RATIO = "XT_Video_Aspect_Ratio";
        public const string XML_XT_VIDEO_ASPECT_RATIO_STR = "XT_Video_Aspect_Ratio_str";
        public const string XML_XT_VIDEO_BITRATE = "XT_Video_Bitrate";
        public const string XML_XT_AUDIO_CODEC = "XT_Audio_Codec";
        public const string XML_XT_AUDIO_CODEC_STR = "XT_Audio_Codec_str";
        public const string XML_XT_NB_AUDIO_MONOS = "XT_Nb_Audio_Monos";
        public const string XML_XT_NB_VIDEOS = "XT_Nb_Videos";
        public const string XML_XT_VIDEO_TYPE = "XT_Video_Type";

        /// <summary>
        /// Children of XFile_Clip_Infos read by CXFileClipInfos.TryParse. In the light mode used by
        /// GetUmIdVarId and GetTcSystem, only XT_UmID, XT_VarID and XT_TC_System are read.
        /// </summary>
        public const string XML_XT_UMID = "XT_UmID";
        public const string XML_XT_VARID = "XT_VarID";
        public const string XML_XT_NAME = "XT_Name";
        public const string XML_XT_USERNB = "XT_UserNb";
        public const string XML_XT_SERIALNUMBER = "XT_SerialNumber";
        public const string XML_XT_IPADDRESS1 = "XT_IP_Address1";
        public const string XML_XT_IPADDRESS2 = "XT_IP_Address2";
        public const string XML_XT_NUMCLIP = "XT_NumClip";
        public const string XML_XT_CAMERA = "XT_Camera";
        public const string XML_XT_CAMERA_PREF = "XT_Camera_Pref";
        public const string XML_XT_CAMERA_LABEL = "XT_Camera_Label";
        public const string XML_XT_RATING = "XT_Rating";
        public const string XML_XT_LIMIT_IN = "XT_Limit_IN";
        public const string XML_XT_LIMIT_IN_STR = "XT_Limit_IN_str";
        public const string XML_XT_LIMIT_OUT = "XT_Limit_OUT";
        public const string XML_XT_LIMIT_OUT_STR = "XT_Limit_OUT_str";
        /// <summary>
        /// XT_Clip_Material_ID and XT_Material_ID write the same field in CXFileClipInfos. When
        /// both are present, the one later in document order wins.
        /// </summary>
        public const string XML_XT_CLIP_MATERIAL_ID = "XT_Clip_Material_ID";
        public const string XML_XT_SHORT_IN = "XT_Short_IN";
        public const string XML_XT_SHORT_IN_TC_STR = "XT_Short_IN_TC_str";
        public const string XML_XT_SHORT_OUT = "XT_Short_OUT";
        public const string XML_XT_SHORT_OUT_TC_STR = "XT_Short_OUT_TC_str";
        public const string XML_XT_CLIP_DURATION = "XT_Clip_Duration";
        public const string XML_XT_CLIP_DURATION_STR = "XT_Clip_Duration_str";
        public const string XML_XT_CLIP_NAME = "XT_ClipName";
        /// <summary>
        /// Each of the five keyword slots accepts at most 12 characters of untrimmed text. A longer
        /// value is not stored and produces a TooLongValue message.
        /// </summary>
        public const string XML_XT_KEYWORD_1 = "XT_Keyword_1";
        public const string XML_XT_KEYWORD_2 = "XT_Keyword_2";
        public const string XML_XT_KEYWORD_3 = "XT_Keyword_3";
        public const string XML_XT_KEYWORD_4 = "XT_Keyword_4";
        public const string XML_XT_KEYWORD_5 = "XT_Keyword_5";
        /// <summary>
        /// XT_ClipIdSrc and XT_FillAndKey are limited to 8 characters each. XT_FillAndKey_Type maps
        /// "0", "1" and "2" to FillAndKeyType members.
        /// </summary>
        public const string XML_XT_CLIP_ID_SRC = "XT_ClipIdSrc";
        public const string XML_XT_FILLANDKEY_TYPE = "XT_FillAndKey_Type";
        public const string XML_XT_FILLANDKEY = "XT_FillAndKey";

        /// <summary>
        /// Short IN timecode group. XT_Short_IN_LTC and XT_Short_IN_UserTC are hexadecimal text,
        /// XT_Short_IN_Primary_TC is a decimal byte, and the UserTC type maps "0", "1" and "2" to
        /// TC_TYPE members.
        /// </summary>
        public const string XML_XT_SHORT_IN_PRIMARY_TC = "XT_Short_IN_Primary_TC";
        public const string XML_XT_SHORT_IN_LTC = "XT_Short_IN_LTC";
        public const string XML_XT_SHORT_IN_LTC_STR_TORBETOR = "XT_Short_IN_LTC_str_TORBETOR";
        public const string XML_XT_SHORT_IN_USERTC = "XT_Short_IN_UserTC";
        public const string XML_XT_SHORT_IN_USERTC_STR_TORBETOR = "XT_Short_IN_UserTC_str_TORBETOR";
        public const string XML_XT_SHORT_IN_USERTC_TYPE = "XT_Short_IN_UserTC_Type";
        public const string XML_XT_SHORT_IN_USERTC_TYPE_STR = "XT_Short_IN_UserTC_Type_str";

        /// <summary>
        /// Children of the IPDirector or Other clip-infos element, dispatched in
        /// CIPDirectorClipInfos.TryParse. Several of them trigger database lookups or a file
        /// existence check.
        /// </summary>
        public const string XML_THUMBNAIL_PATH = "ThumbnailPath";
        public const string XML_GANGLIST_GUID = "GangListGUID";
        public const string XML_GANGLIST_POSITION = "GangListPosition";
        public const string XML_ASSET_GUID = "AssetGUID";
        public const string XML_ASSETITEM_MODE = "AssetItemMode";
        public const string XML_ASSET_ITEM_GUID = "AssetItemGUID";
        public const string XML_FILLANDKEY_GUID = "FillAndKeyGUID";
        public const string XML_FILLANDKEY_TYPE = "FillAndKeyType";
        public const string XML_MAINBACKUP_GUID = "MainBackupGUID";
        public const string XML_MAINBACKUP_TYPE = "MainBackupType";
        public const string XML_OWNER = "Owner";
        public const string XML_CATEGORY = "Category";
        /// <summary>
        /// PublishedGroups has two forms. Under clip infos it is an element holding Group children.
        /// On a Bin it is an attribute whose group names are separated by semicolons.
        /// </summary>
        public const string XML_PUBLISHED_GROUP = "PublishedGroups";
        public const string XML_GROUP = "Group";
        public const string XML_BINS = "Bins";
        public const string XML_BIN = "Bin";
        /// <summary>
        /// Bin and Profile both use an attribute literally named GUID. The Owner name above also
        /// serves as the Owner attribute on Bin elements.
        /// </summary>
        public const string XML_BIN_GUID = "GUID";
        public const string XML_LOGS = "Logs";
        public const string XML_TAPEID = "TapeID";
        public const string XML_KEYWORDS = "Keywords";
        public const string XML_KEYWORD = "Keyword";
        public const string XML_KEYWORD_TYPE = "Type";
        public const string XML_PROFILE = "Profile";
        public const string XML_PROFILE_GUID = "GUID";
        /// <summary>
        /// When this element has a metadata_definition/profiles/profile descendant, the clip keeps
        /// no profile ID, and the profile lookup, import and user-field decoding are all skipped.
        /// </summary>
        public const string XML_PROFILE_INFORMATIONS = "ProfilInformations";
        public const string XML_USERFIELDS = "UserFields";
        /// <summary>
        /// Read through CUtil.StringToDateTime. A clip without these elements keeps
        /// DateTime.MinValue.
        /// </summary>
        public const string XML_TC_IN_DATE = "TCInDate";
        public const string XML_TC_OUT_DATE = "TCOutDate";
        /// <summary>
        /// Cut to CIPRemoteConstants.ClipNameLongSize characters, then trimmed, so the stored name
        /// can be shorter than that limit.
        /// </summary>
        public const string XML_LONG_CLIP_NAME = "LongClipName";

        #region XML infos device creator
        /// <summary>
        /// Initiator device infos
        /// </summary>
        /// <description>
        /// ex :
        /// <Initiator_Device>
        ///     <XT_Processing_Device Name="IPD-1" MachineName="server.example/vm.example" XML_Unit_Name="XT-1">server.example</XT_Processing_Device>
        /// </Initiator_Device>
        /// </description>
        public const string XML_INIT_DEVICE             = "Initiator_Device";
        /// <summary>
        /// Attribute names of the XT_Processing_Device element in the example above.
        /// </summary>
        public const string XML_INIT_PROCESSING_DEVICE_NAME = "Name";
        public const string XML_INIT_MACHINE_NAME           = "MachineName";
        public const string XML_INIT_XMLUNIT_NAME           = "XML_Unit_Name";
        #endregion

        /// <summary>
        /// Null until TryParse finds a Revision attribute that Int32.TryParse accepts, or until
        /// UpdateRevision assigns a value. Text such as "v2" leaves it null and adds no message.
        /// </summary>
        private Nullable<int>                   m_Revision                  = null;

        /// <summary>
        /// Set by TryParse from each General_Infos child that parses, so the last successful one
        /// wins. Stays null when the root has none.
        /// </summary>
        private TORVOLINMetadata.CGeneralInfos      m_GeneralInfos;
        public TORVOLINMetadata.CGeneralInfos GeneralInfos
        {
            get { return m_GeneralInfos; }
            set { m_GeneralInfos = value; }
        }
        /// <summary>
        /// Set the same way from Clips_Infos children. In XT mode, a null value after the loop adds
        /// a MissingXMLAttribute warning.
        /// </summary>
        private TORVOLINMetadata.CClipsInfos        m_ClipsInfos;
        public TORVOLINMetadata.CClipsInfos ClipsInfos
        {
            get { return m_ClipsInfos; }
            set { m_ClipsInfos = value; }
        }

        /// <summary>
        /// Root element this object was parsed from. UpdateRevision edits it and returns false
        /// while it is null, which is the case for an instance made with new outside TryParse.
        /// </summary>
        private System.Xml.XmlElement           m_xmlElement;
        /// <summary>
        /// Revision de la métadata ( -> Null if is undefined)
        /// </summary>
        public Nullable<int> Revision
        {
            get { return m_Revision; }
            set { m_Revision = value; }
        }

        /// <summary>
        /// Permet de trouver le VarID et l'UmID qui sont présent dans le fichier xml
        /// </summary>
        /// <param name="_xmlElem"></param>
        /// <param name="_varId"></param>
        /// <param name="_umId"></param>
        /// <returns></returns>
        public static bool GetUmIdVarId(System.Xml.XmlElement _xmlElem, out string _varId, out string _umId)
        {
            // Parses only the Clips_Infos children, in XT mode with _onlyVarIdUmId set, and reads
            // the first clip's XFile infos. Both outputs start as "", yet each can come back null
            // when its element is missing, because the parsed fields default to null. True
            // requires at least one clip with XFile_Clip_Infos, and a later Clips_Infos that fails
            // to parse resets the result to false.
            bool retCode = false;
            _umId = "";
            _varId = "";
            try
            {
                if (_xmlElem.LocalName == XML_TORBETOR_METADATA)
                {
                    // Serves only as a holder for the parsed clips, mirroring TryParse. It is
                    // discarded when the method returns.
                    TORVOLINMetadata torbetorMetadata = new TORVOLINMetadata();
                    torbetorMetadata.m_xmlElement = _xmlElem;

                    // The light parse fills this list, but its messages are not passed to the
                    // caller.
                    List<XMLReturnCode> warningMessages = new List<XMLReturnCode>();

                    foreach (System.Xml.XmlNode xmlNode in _xmlElem.ChildNodes)
                    {
                        if (xmlNode is System.Xml.XmlElement)
                        {
                            System.Xml.XmlElement xmlClipInfosElem = (System.Xml.XmlElement)xmlNode;
                            switch (xmlClipInfosElem.LocalName)
                            {
                                case XML_CLIP_INFOS:
                                    TORVOLINMetadata.CClipsInfos clipsInfos;
                                    // The last argument selects the light mode. CClip then skips
                                    // IPDirector and Other clip infos, so no database connection
                                    // is opened, and CXFileClipInfos reads only UmID, VarID and TC
                                    // system, without the XT missing-field warnings.
                                    if (TORVOLINMetadata.CClipsInfos.TryParse(xmlClipInfosElem, CIPRemoteConstants.TorbetorMetadataParseMode.XT, out clipsInfos, out warningMessages, false, true))
                                    {
                                        torbetorMetadata.ClipsInfos = clipsInfos;
                                        if (torbetorMetadata.ClipsInfos != null && torbetorMetadata.ClipsInfos.Clips != null && torbetorMetadata.ClipsInfos.Clips.Count > 0
                                            && torbetorMetadata.ClipsInfos.Clips[0].XFileClipInfos != null)
                                        {
                                            // Only Clips[0] is consulted. The remaining clips are
                                            // parsed but ignored.
                                            _umId = torbetorMetadata.ClipsInfos.Clips[0].XFileClipInfos.xfileUmID;
                                            _varId = torbetorMetadata.ClipsInfos.Clips[0].XFileClipInfos.xfileVarID;
                                            retCode = true;
                                        }
                                    }
                                    else
                                    {
                                        // Reached when CClipsInfos.TryParse fails, for example
                                        // when one of its Clip elements cannot be parsed.
                                        retCode = false;
                                    }
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    retCode = false;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown. The method returns whatever retCode held
                // when the exception occurred.
                CLog.Log.AddException(m_LogType, e);
            }
            return retCode;
        }

        /// <summary>
        /// Permet de trouver le TcSystem
        /// </summary>
        /// <param name="_xmlElem"></param>
        /// <param name="_TcSystem"></param>
        /// <returns></returns>
        public static bool GetTcSystem(System.Xml.XmlElement _xmlElem, out byte _TcSystem)
        {
            // Same walk as GetUmIdVarId, but returns the first clip's xfileVideoFormat cast to
            // byte, which is the numeric value of the LSM_Video member, not the XML text. When
            // XT_TC_System is missing or is not "3", "4" or "5", the nullable has no value, so
            // .Value throws InvalidOperationException. The catch logs it, and the method returns
            // false with _TcSystem left at 0.
            bool retCode = false;
            _TcSystem = 0;            
            try
            {
                if (_xmlElem.LocalName == XML_TORBETOR_METADATA)
                {
                    TORVOLINMetadata torbetorMetadata = new TORVOLINMetadata();
                    torbetorMetadata.m_xmlElement = _xmlElem;

                    List<XMLReturnCode> warningMessages = new List<XMLReturnCode>();

                    foreach (System.Xml.XmlNode xmlNode in _xmlElem.ChildNodes)
                    {
                        if (xmlNode is System.Xml.XmlElement)
                        {
                            System.Xml.XmlElement xmlClipInfosElem = (System.Xml.XmlElement)xmlNode;
                            switch (xmlClipInfosElem.LocalName)
                            {
                                case XML_CLIP_INFOS:
                                    TORVOLINMetadata.CClipsInfos clipsInfos;
                                    if (TORVOLINMetadata.CClipsInfos.TryParse(xmlClipInfosElem, CIPRemoteConstants.TorbetorMetadataParseMode.XT, out clipsInfos, out warningMessages, false, true))
                                    {
                                        torbetorMetadata.ClipsInfos = clipsInfos;
                                        if (torbetorMetadata.ClipsInfos != null && torbetorMetadata.ClipsInfos.Clips != null && torbetorMetadata.ClipsInfos.Clips.Count > 0
                                            && torbetorMetadata.ClipsInfos.Clips[0].XFileClipInfos != null)
                                        {
                                            // Trace: XT_TC_System text "4" becomes
                                            // LSM_Video.HD2398 during parsing, and the byte
                                            // returned here is that member's underlying value.
                                            _TcSystem = (Byte)torbetorMetadata.ClipsInfos.Clips[0].XFileClipInfos.xfileVideoFormat.Value;
                                            retCode = true;
                                        }
                                    }
                                    else
                                    {
                                        retCode = false;
                                    }
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    retCode = false;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return retCode;
        }

        /// <summary>
        /// Entry point for a whole document. It checks the root name, reads Revision, and
        /// dispatches General_Infos and Clips_Infos children while gathering every child's messages
        /// into _errors. A false return can still come with a non-null object, because a failing
        /// child only clears retCode, so callers should check both. _torbetorMetadata is null only
        /// for a wrong root name or an exception before the object is created.
        /// </summary>
        public static bool TryParse(System.Xml.XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, out TORVOLINMetadata _torbetorMetadata, out List<XMLReturnCode> _errors, bool _ImportProfile)
        {
            bool retCode = true;
            // Each child call replaces this list through its out parameter, so messages from one
            // child are never added twice.
            List<XMLReturnCode> warningMessages = new List<XMLReturnCode>();
            _torbetorMetadata = null;
            // Gathers messages of every severity from all levels, Info included, despite its name.
            _errors = new List<XMLReturnCode>();
            try
            {
                if (_xmlElem.LocalName == XML_TORBETOR_METADATA)
                {
                    _torbetorMetadata = new TORVOLINMetadata();
                    _torbetorMetadata.m_xmlElement = _xmlElem;

                    int revision;
                    // Trace: Revision="12" sets m_Revision to 12. A missing attribute, or text
                    // Int32.TryParse rejects, leaves it null with no message.
                    if (_xmlElem.HasAttribute(XML_ATTR_REVISION) && Int32.TryParse(_xmlElem.GetAttribute(XML_ATTR_REVISION), out revision))
                    {
                        _torbetorMetadata.m_Revision = new Nullable<int>(revision);
                    }

                    // Only element children are considered. When a child name repeats, the last
                    // successful parse is the one kept, and any failing occurrence makes the
                    // result false.
                    foreach (System.Xml.XmlNode xmlNode in _xmlElem.ChildNodes)
                    {
                        if (xmlNode is System.Xml.XmlElement)
                        {
                            System.Xml.XmlElement xmlClipInfosElem = (System.Xml.XmlElement)xmlNode;
                            switch (xmlClipInfosElem.LocalName)
                            {
                                case XML_GENERAL_INFOS:
                                    TORVOLINMetadata.CGeneralInfos generalInfos;
                                    // On failure, retCode becomes false, but any GeneralInfos
                                    // stored from an earlier sibling stays in place.
                                    if (TORVOLINMetadata.CGeneralInfos.TryParse(xmlClipInfosElem, _parseMode, out generalInfos, out warningMessages))
                                    {
                                        _torbetorMetadata.GeneralInfos = generalInfos;
                                    }
                                    else
                                    {
                                        retCode = false;
                                    }
                                    // Messages are appended whether or not the child parsed, so a
                                    // failing child still reports why.
                                    _errors.AddRange(warningMessages);
                                    break;
                                case XML_CLIP_INFOS:
                                    TORVOLINMetadata.CClipsInfos clipsInfos;
                                    // _ImportProfile is forwarded down to CIPDirectorClipInfos.
                                    // This overload runs the full parse, not the light mode used
                                    // by GetUmIdVarId.
                                    if (TORVOLINMetadata.CClipsInfos.TryParse(xmlClipInfosElem, _parseMode, out clipsInfos, out warningMessages, _ImportProfile))
                                    {
                                        _torbetorMetadata.ClipsInfos = clipsInfos;
                                    }
                                    else
                                    {
                                        retCode = false;
                                    }
                                    _errors.AddRange(warningMessages);
                                    break;
                            }
                        }
                    }

                    // Runs after the loop, so where Clips_Infos sits among the children does not
                    // matter. It adds a Warning but leaves retCode unchanged, so an XT document
                    // without clips still returns true.
                    if ((_parseMode == CIPRemoteConstants.TorbetorMetadataParseMode.XT) && (_torbetorMetadata.ClipsInfos == null))
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.MissingXMLAttribute, string.Empty, XML_CLIP_INFOS, string.Empty));
                    }
                }
                else
                {
                    // Wrong root name: returns false, and _torbetorMetadata stays null.
                    retCode = false;
                }
            }
            catch (Exception e)
            {
                // retCode becomes false, but _torbetorMetadata keeps whatever was parsed before
                // the exception.
                retCode = false;
                CLog.Log.AddException(m_LogType, e);
            }
            return retCode;
        }

        /// <summary>
        /// Saves the whole document to the path XmlTools.GetFilename obtains from it, through
        /// XmlDocumentExtender.SaveTorbetor. Returns false for a null document, an empty file name
        /// or any exception, which is logged. UpdateRevision passes this result back to its caller,
        /// while UpdateAssetGuid and UpdateAssetItemGuid ignore it.
        /// </summary>
        public static bool UpdateFile(System.Xml.XmlDocument _xmlDoc)
        {
            bool retCode = true;
            try
            {
                if (null != _xmlDoc)
                {
                    // The target path comes from the document itself, so a document loaded without
                    // a file name cannot be saved here, and false is returned without writing
                    // anything.
                    string filename = XmlTools.GetFilename(_xmlDoc);

                    if (!string.IsNullOrEmpty(filename))
                    {
                        XmlDocumentExtender.SaveTorbetor(_xmlDoc, filename);
                    }
                    else
                    {
                        retCode = false;
                    }
                }
                else
                {
                    retCode = false;
                }
            }
            catch (Exception e)
            {
                retCode = false;
                CLog.Log.AddException(m_LogType, e);
            }
            return retCode;
        }

        /// <summary>
        /// Met a jour la revision.
        /// </summary>
        /// <param name="_revision">Nouvelle valeur</param>
        /// <param name="_updateFile">Si true, le fichier XML de metadata sera aussi mis a jour</param>
        public bool UpdateRevision(Int32 _revision, bool _updateFile)
        {
            // m_Revision is assigned before the element check, so the Revision property shows the
            // new value even when the method returns false because m_xmlElement is null.
            bool retCode = true;
            try
            {
                m_Revision = new Nullable<Int32>(_revision);

                if (null != m_xmlElement)
                {
                    System.Xml.XmlDocument xmlDoc = m_xmlElement.OwnerDocument;

                    // Adds or replaces the Revision attribute on the root element. For example, 5
                    // gives Revision="5". Only the in-memory DOM changes until a save occurs.
                    m_xmlElement.SetAttribute(XML_ATTR_REVISION, _revision.ToString());

                    // Logged before saving, so this line appears even when the save that follows
                    // fails.
                    CLog.Log.AddLog(m_LogType, string.Format("UpdateRevision {0}: set/update revision to {1})", xmlDoc.BaseURI, _revision));

                    // With _updateFile, the save result becomes the return value. Without it, true
                    // means only that the DOM was edited, and the file on disk is unchanged.
                    if (_updateFile)
                        retCode = UpdateFile(m_xmlElement.OwnerDocument);
                }
                else
                {
                    retCode = false;
                }
            }
            catch (Exception e)
            {
                retCode = false;
                CLog.Log.AddException(m_LogType, e);
            }
            return retCode;
        }

        /// <summary>
        /// Class TORVOLINMetadata containing XML elements related to Clips Informations
        /// </summary>
        public class CClipsInfos
        {
            /// <summary>
            /// Starts empty and is never null unless a caller assigns null. Clips are added in the
            /// document order of the Clip elements that parsed.
            /// </summary>
            private List<TORVOLINMetadata.CClip>        m_Clips = new List<CClip>();
            public List<TORVOLINMetadata.CClip> Clips
            { 
                get {   return m_Clips;}
                set {   m_Clips = value;}
            }

            /// <summary>
            /// Full-mode overload. It forwards to the main TryParse with _onlyVarIdUmId set to
            /// false.
            /// </summary>
            public static bool TryParse(System.Xml.XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, out TORVOLINMetadata.CClipsInfos _clipsInfos, out List<XMLReturnCode> _errors, bool _ImportProfile)
            {
                return TryParse(_xmlElem, _parseMode, out _clipsInfos, out _errors, _ImportProfile, false);
            }

            /// <summary>
            /// Walks only Clip children, passing the mode flags on to each. A clip that fails is
            /// left out of the list and makes the result false, but the remaining clips are still
            /// parsed. Messages from every clip, failed ones included, are appended to _errors.
            /// </summary>
            public static bool TryParse(System.Xml.XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, out TORVOLINMetadata.CClipsInfos _clipsInfos, out List<XMLReturnCode> _errors, bool _ImportProfile, bool _onlyVarIdUmId)
            {
                bool retCode = true;
                List<XMLReturnCode> warningMessages = new List<XMLReturnCode>();
                _clipsInfos = null;
                _errors = new List<XMLReturnCode>();
                try
                {
                    // Wrong element name: returns false, and _clipsInfos stays null.
                    if (_xmlElem.LocalName == XML_CLIP_INFOS)
                    {
                        _clipsInfos = new TORVOLINMetadata.CClipsInfos();

                        foreach (System.Xml.XmlNode xmlNode in _xmlElem.ChildNodes)
                        {
                            if (xmlNode is System.Xml.XmlElement)
                            {
                                System.Xml.XmlElement xmlClipElem = (System.Xml.XmlElement)xmlNode;
                                switch (xmlClipElem.LocalName)
                                {
                                    case XML_CLIP:
                                        TORVOLINMetadata.CClip clip;
                                        if (TORVOLINMetadata.CClip.TryParse(xmlClipElem, _parseMode, out clip, out warningMessages, _ImportProfile, _onlyVarIdUmId))
                                        {
                                            _clipsInfos.Clips.Add(clip);
                                        }
                                        else
                                        {
                                            retCode = false;
                                        }
                                        _errors.AddRange(warningMessages);
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        retCode = false;
                    }
                }
                catch (Exception e)
                {
                    retCode = false;
                    CLog.Log.AddException(m_LogType, e);
                }
                return retCode;
            }
        }

        /// <summary>
        /// One Clip element. It holds the XFile clip infos plus at most one CIPDirectorClipInfos,
        /// built from either the Other or the IPDirector element, and keeps its own element so
        /// AddIPDirectorClipInfoNode can append a child to it.
        /// </summary>
        public class CClip
        {
            /// <summary>
            /// Set only by TryParse. AddIPDirectorClipInfoNode reads its OwnerDocument and appends
            /// to it.
            /// </summary>
            private System.Xml.XmlElement           m_xmlElement;

            /// <summary>
            /// Null when the clip has no XFile_Clip_Infos child or when that child failed to parse.
            /// </summary>
            private TORVOLINMetadata.CXFileClipInfos    m_XFileClipInfos;
            public TORVOLINMetadata.CXFileClipInfos XFileClipInfos
            {
                get {   return m_XFileClipInfos; }
                set {   m_XFileClipInfos = value; }
            }

            /// <summary>
            /// Null when the clip has neither clip-infos element, when the light mode is used, or
            /// when parsing that element failed.
            /// </summary>
            private TORVOLINMetadata.CIPDirectorClipInfos   m_IPDClipInfos;
            public TORVOLINMetadata.CIPDirectorClipInfos IPDirectorClipInfos
            {
                get { return m_IPDClipInfos; }
                set { m_IPDClipInfos = value; }
            }
            
            /// <summary>
            /// Full-mode overload that forwards with _onlyVarIdUmId set to false.
            /// </summary>
            public static bool TryParse(System.Xml.XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, out TORVOLINMetadata.CClip _clip, out List<XMLReturnCode> _errors, bool _ImportProfile)
            {
                return TryParse(_xmlElem, _parseMode, out _clip, out _errors, _ImportProfile, false);
            }

            /// <summary>
            /// Parses the XFile infos immediately. It only records the IPDirector and Other
            /// elements during the loop, then parses one of them after the loop. Any failing part
            /// makes the result false, yet the clip object is still returned with whatever parsed.
            /// </summary>
            public static bool TryParse(System.Xml.XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, out TORVOLINMetadata.CClip _clip, out List<XMLReturnCode> _errors, bool _ImportProfile, bool _onlyVarIdUmId)
            {
                bool retCode = true;
                List<XMLReturnCode> warningMessages = new List<XMLReturnCode>();
                _clip = null;
                _errors = new List<XMLReturnCode>();
                try
                {
                    if (_xmlElem.LocalName == XML_CLIP)
                    {
                        _clip = new TORVOLINMetadata.CClip();
                        _clip.m_xmlElement = _xmlElem;

                        // Each variable keeps the last element of its kind. Parsing waits until
                        // all children are seen, so the preference below holds whatever order the
                        // elements appear in.
                        XmlElement xmlIPDirectorElem = null;
                        XmlElement xmlOtherElem = null;

                        foreach (System.Xml.XmlNode xmlNode in _xmlElem.ChildNodes)
                        {
                            if (xmlNode is System.Xml.XmlElement)
                            {
                                System.Xml.XmlElement xmlElem = (System.Xml.XmlElement)xmlNode;

                                switch (xmlElem.LocalName)
                                {
                                    case XML_XFILE_CLIP_INFOS:
                                        TORVOLINMetadata.CXFileClipInfos xfileClipInfos;
                                        // On failure, XFileClipInfos stays null and retCode
                                        // becomes false, and the loop continues with the other
                                        // children.
                                        if (TORVOLINMetadata.CXFileClipInfos.TryParse(xmlElem, _parseMode, out xfileClipInfos, out warningMessages, _onlyVarIdUmId))
                                        {
                                            _clip.XFileClipInfos = xfileClipInfos;
                                        }
                                        else
                                        {
                                            retCode = false;
                                        }
                                        _errors.AddRange(warningMessages);
                                        break;
                                    case XML_IPDIRECTOR_CLIP_INFOS:
                                        xmlIPDirectorElem = xmlElem;
                                        break;
                                    case XML_OTHER_CLIP_INFOS:
                                        {
                                            xmlOtherElem = xmlElem;
                                            break;
                                        }
                                }
                            }
                        }

                        // Deep XT parsing: order of preference
                        XmlElement xmlIPDClipInfos = null;

                        // In the light mode, neither element is parsed, so no database connection
                        // is opened and no profile is imported.
                        if (!_onlyVarIdUmId)
                        {
                            // Trace: with both elements present, Other_Clip_Infos is parsed, and
                            // IPDirector_Clip_Infos is ignored without any message.
                            if (xmlOtherElem != null)
                            {
                                xmlIPDClipInfos = xmlOtherElem;
                            }
                            else if (xmlIPDirectorElem != null)
                            {
                                xmlIPDClipInfos = xmlIPDirectorElem;
                            }
                        }

                        if (xmlIPDClipInfos != null)
                        {
                            TORVOLINMetadata.CIPDirectorClipInfos ipdClipInfos;
                            // A failure here clears retCode but keeps the clip, whose
                            // IPDirectorClipInfos then stays null.
                            if (TORVOLINMetadata.CIPDirectorClipInfos.TryParse(xmlIPDClipInfos, _parseMode, out ipdClipInfos, out warningMessages, _ImportProfile))
                            {
                                _clip.IPDirectorClipInfos = ipdClipInfos;
                            }
                            else
                            {
                                retCode = false;
                            }
                            _errors.AddRange(warningMessages);
                        }
                    }
                    else
                    {
                        retCode = false;
                    }
                }
                catch (Exception e)
                {
                    retCode = false;
                    CLog.Log.AddException(m_LogType, e);
                }
                return retCode;
            }

            /// <summary>
            /// Gives a clip that has no IPDirector infos an empty Other_Clip_Infos element and a
            /// matching CIPDirectorClipInfos bound to it. Returns false when infos already exist,
            /// when parsing the new element fails, or on an exception. The document is not saved
            /// here.
            /// </summary>
            public bool AddIPDirectorClipInfoNode()
            {
                bool retCode = true;
                try
                {
                    if (null == m_IPDClipInfos)
                    {
                        // A clip built outside TryParse has no element, so this throws
                        // NullReferenceException, which the catch turns into false.
                        System.Xml.XmlDocument xmlDoc = m_xmlElement.OwnerDocument;

                        // The one-argument CreateElement gives an element with no namespace and no
                        // prefix. Its Name equals its local name, which is what
                        // CIPDirectorClipInfos.TryParse compares for the Other name.
                        System.Xml.XmlElement xmlIPDElem = xmlDoc.CreateElement(TORVOLINMetadata.XML_OTHER_CLIP_INFOS);
                        if (xmlIPDElem != null)
                        {
                            List<XMLReturnCode> wm;
                            // Parsing the empty element yields an object with default values, in
                            // XT mode and without profile import, and still opens and releases a
                            // database connection. The result goes straight into m_IPDClipInfos.
                            if (TORVOLINMetadata.CIPDirectorClipInfos.TryParse(xmlIPDElem, CIPRemoteConstants.TorbetorMetadataParseMode.XT, out m_IPDClipInfos, out wm, false))
                            {
                                // The element is appended only after a successful parse, so a
                                // failed attempt leaves the DOM unchanged.
                                m_xmlElement.AppendChild(xmlIPDElem);
                            }
                            else
                            {
                                // Cleared because the out parameter may have received a partly
                                // built object before the failure.
                                m_IPDClipInfos = null;
                                retCode = false;
                            }
                        }
                        else
                        {
                            retCode = false;
                        }
                    }
                    else
                    {
                        retCode = false;
                    }
                }
                catch (Exception e)
                {
                    retCode = false;
                    CLog.Log.AddException(m_LogType, e);
                }
                return retCode;
            }
        }

        /// <summary>
        /// Class TORVOLINMetadata containing XML elements related to Clip File Infos
        /// </summary>
        public class CFile_Infos
        {
            /// <summary>
            /// Each value here is nullable, and null means no value was read for that element. The
            /// XT mode checks in TryParse test several of these for null.
            /// </summary>
            Nullable<uint>  m_IN            = null;
            Nullable<uint>  m_OUT           = null;
            Nullable<int>   m_Duration      = null;
            Nullable<int>   m_VideoSystem   = null;
            Nullable<int>   m_VideoStd      = null;
            Nullable<int>   m_TcSystem      = null;
            Nullable<int>   m_VideoCodec    = null;
            Nullable<int>   m_VideoAspectRatio = null;
            Nullable<byte>  m_VideoType     = null;
            Nullable<byte>  m_NbAudioMonos  = null;
            Nullable<byte>  m_VideoBitrate  = null;
            /// <summary>
            /// Stored trimmed, with no other validation.
            /// </summary>
            string          m_MaterialID    = null;
            /// <summary>
            /// Set only from the integer texts 0 and 1, and left null for anything else.
            /// </summary>
            Nullable<Boolean> m_Interlaced  = null;
            Nullable<int>   m_AudioCodec    = null;
            Nullable<byte>  m_NbVideo       = null;
            Nullable<int>   m_OffsetTC      = null;

            public string MaterialID
            {
                get { return m_MaterialID; }
                set { m_MaterialID = value; }
            }
            public Nullable<uint> IN
            {
                get { return m_IN; }
                set { m_IN = value; }
            }
            public Nullable<uint> OUT
            {
                get { return m_OUT; }
                set { m_OUT = value; }
            }
            public Nullable<int> Duration
            {
                get { return m_Duration; }
                set { m_Duration = value; }
            }
            public Nullable<int> VideoSystem
            {
                get { return m_VideoSystem; }
                set { m_VideoSystem = value; }
            }
            public Nullable<int> VideoStd
            {
                get { return m_VideoStd; }
                set { m_VideoStd = value; }
            }
            public Nullable<int> TcSystem
            {
                get { return m_TcSystem; }
                set { m_TcSystem = value; }
            }
            public Nullable<int> VideoCodec
            {
                get { return m_VideoCodec; }
                set { m_VideoCodec = value; }
            }
            public Nullable<byte> NbAudioMonos
            {
                get { return m_NbAudioMonos; }
                set { m_NbAudioMonos = value; }
            }
            public Nullable<byte> VideoBitrate
            {
                get { return m_VideoBitrate; }
                set { m_VideoBitrate = value; }
            }
            public Nullable<byte> NbVideo
            {
                get { return m_NbVideo; }
                set { m_NbVideo = value; }
            }
            public Nullable<byte> VideoType
            {
                get { return m_VideoType; }
                set { m_VideoType = value; }
            }
            public Nullable<int> VideoAspectRatio
            {
                get { return m_VideoAspectRatio; }
                set { m_VideoAspectRatio = value; }
            }
            public Nullable<bool> Interlaced
            {
                get { return m_Interlaced; }
                set { m_Interlaced = value; }
            }
            public Nullable<int> AudioCodec
            {
                get { return m_AudioCodec; }
                set { m_AudioCodec = value; }
            }
            public Nullable<int> OffsetTC
            {
                get { return m_OffsetTC; }
                set { m_OffsetTC = value; }
            }

            /// <summary>
            /// Fills one object from an XFile_File_Infos element. Returns false only for a wrong
            /// element name or an exception. Unparsable values add messages but never change the
            /// result, so callers must inspect _warningMessages to find bad input.
            /// </summary>
            public static bool TryParse(System.Xml.XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, out TORVOLINMetadata.CFile_Infos _fileInfos, out List<XMLReturnCode> _warningMessages)
            {
                bool retCode = true;
                _fileInfos = null;
                _warningMessages = new List<XMLReturnCode>();
                try
                {
                    if (_xmlElem.LocalName == XML_XFILE_FILE_INFOS)
                    {
                        _fileInfos = new TORVOLINMetadata.CFile_Infos();

                        foreach (System.Xml.XmlNode xmlNode in _xmlElem.ChildNodes)
                        {
                            if (xmlNode is System.Xml.XmlElement)
                            {
                                System.Xml.XmlElement xmlElem = (System.Xml.XmlElement)xmlNode;
                                switch (xmlElem.LocalName)
                                {
                                    case XML_XT_IN:
                                        // CConvert.TryParseNullable is given uint.TryParse as the
                                        // parser. Text such as "-1" fails that parser and adds a
                                        // Warning with the code InvalidValueXMLParsing, the text
                                        // and the element name.
                                        if (!CConvert.TryParseNullable<uint>(xmlElem.InnerText, out _fileInfos.m_IN, uint.TryParse))
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.InvalidValueXMLParsing, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_XT_OUT:
                                        if (!CConvert.TryParseNullable<uint>(xmlElem.InnerText, out _fileInfos.m_OUT, uint.TryParse))
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.InvalidValueXMLParsing, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    // Offset is a signed int, so negative offsets such as "-25"
                                    // are accepted.
                                    case XML_XT_OFFSET_TC:
                                        if (!CConvert.TryParseNullable<int>(xmlElem.InnerText, out _fileInfos.m_OffsetTC, int.TryParse))
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.InvalidValueXMLParsing, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    // Duration, like IN, OUT and the offset, reports bad text with
                                    // InvalidValueXMLParsing. The video and audio fields below use
                                    // NotWellFormatted instead.
                                    case XML_XT_DURATION:
                                        if (!CConvert.TryParseNullable<int>(xmlElem.InnerText, out _fileInfos.m_Duration, int.TryParse))
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.InvalidValueXMLParsing, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_XT_MATERIAL_ID:
                                        _fileInfos.m_MaterialID = xmlElem.InnerText.Trim();
                                        break;
                                    case XML_XT_VIDEO_SYSTEM:
                                        if (!CConvert.TryParseNullable<int>(xmlElem.InnerText, out _fileInfos.m_VideoSystem, int.TryParse))
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_XT_VIDEO_INTERLACED:

                                        int interlaced;
                                        // Trace: "1" sets true and "0" sets false. "2" or "yes"
                                        // adds an Info message and leaves m_Interlaced null, a
                                        // lower severity than the other fields here.
                                        if (Int32.TryParse(xmlElem.InnerText, out interlaced))
                                        {
                                            if (interlaced == 1)
                                            {
                                                _fileInfos.m_Interlaced = new Nullable<bool>(true);
                                            }
                                            else if (interlaced == 0)
                                            {
                                                _fileInfos.m_Interlaced = new Nullable<bool>(false);
                                            }
                                            else
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                        }
                                        else
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_XT_VIDEO_STD:
                                        if (!CConvert.TryParseNullable<int>(xmlElem.InnerText, out _fileInfos.m_VideoStd, int.TryParse))
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_XT_TC_SYSTEM:
                                        if (!CConvert.TryParseNullable<int>(xmlElem.InnerText, out _fileInfos.m_TcSystem, int.TryParse))
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_XT_VIDEO_CODEC:
                                        if (!CConvert.TryParseNullable<int>(xmlElem.InnerText, out _fileInfos.m_VideoCodec, int.TryParse))
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_XT_VIDEO_ASPECT_RATIO:
                                        if (!CConvert.TryParseNullable<int>(xmlElem.InnerText, out _fileInfos.m_VideoAspectRatio, int.TryParse))
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    // Byte fields accept 0 to 255. Text such as "256" fails
                                    // byte.TryParse and adds a Warning.
                                    case XML_XT_NB_AUDIO_MONOS:
                                        if (!CConvert.TryParseNullable<byte>(xmlElem.InnerText, out _fileInfos.m_NbAudioMonos, byte.TryParse))
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_XT_VIDEO_BITRATE:
                                        if (!CConvert.TryParseNullable<byte>(xmlElem.InnerText, out _fileInfos.m_VideoBitrate, byte.TryParse))
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_XT_AUDIO_CODEC:
                                        if (!CConvert.TryParseNullable<int>(xmlElem.InnerText, out _fileInfos.m_AudioCodec, int.TryParse))
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_XT_NB_VIDEOS:
                                        if (!CConvert.TryParseNullable<byte>(xmlElem.InnerText, out _fileInfos.m_NbVideo, byte.TryParse))
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_XT_VIDEO_TYPE:
                                        if (!CConvert.TryParseNullable<byte>(xmlElem.InnerText, out _fileInfos.m_VideoType, byte.TryParse))
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                }
                            }
                        }

                        // Runs after the loop, so the order of the children does not matter.
                        // Duration, video system, aspect ratio, audio fields and the material ID
                        // are not required.
                        if (_parseMode == CIPRemoteConstants.TorbetorMetadataParseMode.XT)
                        {
                            if (_fileInfos.m_IN == null)
                            {
                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.MissingXMLAttribute, string.Empty, XML_XT_IN, string.Empty));
                            }
                            if (_fileInfos.m_OUT == null)
                            {
                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.MissingXMLAttribute, string.Empty, XML_XT_OUT, string.Empty));
                            }

                            if (_fileInfos.m_OffsetTC == null)
                            {
                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.MissingXMLAttribute, string.Empty, XML_XT_OFFSET_TC, string.Empty));
                            }
                            if (_fileInfos.m_TcSystem == null)
                            {
                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.MissingXMLAttribute, string.Empty, XML_XT_TC_SYSTEM, string.Empty));
                            }
                            if (_fileInfos.m_VideoCodec == null)
                            {
                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.MissingXMLAttribute, string.Empty, XML_XT_VIDEO_CODEC, string.Empty));
                            }
                            if (_fileInfos.m_VideoStd == null)
                            {
                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.MissingXMLAttribute, string.Empty, XML_XT_VIDEO_STD, string.Empty));
                            }
                        }

                    }
                    else
                    {
                        retCode = false;
                    }
                }
                catch (Exception e)
                {
                    retCode = false;
                    // The same log category as the outer class, spelled out in full here.
                    CLog.Log.AddException(TORVOLINMetadata.m_LogType, e);
                }
                return retCode;
            }
        }

        /// <summary>
        /// Class TORVOLINMetadata containing XML elements related to General Informations
        /// </summary>
        public class CGeneralInfos
        {
            /// <summary>
            /// Exposed read-only through XmlElement, and set only by TryParse.
            /// </summary>
            private System.Xml.XmlElement m_xmlElement;

            /// <summary>
            /// Starts as an empty CFile_Infos, so FileInfo is not null by default. If the
            /// XFile_File_Infos child fails to parse, this empty object stays in place.
            /// </summary>
            private CFile_Infos m_FileInfo = new CFile_Infos();

            private String m_FilePathHiRes;
            private String m_FilePathLoRes;

            /// <summary>
            /// Null until a File_Format_HiRes element parses as an int. XT mode warns while it is
            /// null.
            /// </summary>
            private Nullable<int> m_FileFormatHiRes = null;

            /// <summary>
            /// The numeric values match the File_Growing text TryParse reads: 0, 1 and 2.
            /// </summary>
            public enum FileGrowingInfo
            {
                NotGrowing = 0,
                Growing = 1,
                GrowingWithoutOut = 2,
            }

            /// <summary>
            /// An enum field defaults to 0, so a document without File_Growing reads as NotGrowing.
            /// </summary>
            private FileGrowingInfo m_FileGrowing;

            public System.Xml.XmlElement XmlElement
            {
                get { return m_xmlElement; }
            }
            
            public String FilePathHiRes
            {
                get { return m_FilePathHiRes; }
                set { m_FilePathHiRes = value; }
            }
            public String FilePathLoRes
            {
                get { return m_FilePathLoRes; }
                set { m_FilePathLoRes = value; }
            }
            public CFile_Infos FileInfo
            {
                get { return m_FileInfo; }
                set { m_FileInfo = value; }
            }
            public Nullable<int> FileFormatHiRes
            {
                get { return m_FileFormatHiRes; }
                set { m_FileFormatHiRes = value; }
            }
            public FileGrowingInfo FileGrowing
            {
                get { return m_FileGrowing; }
                set { m_FileGrowing = value; }
            }

            /// <summary>
            /// Fills one object from a General_Infos element. Returns false only for a wrong
            /// element name or an exception. A failing XFile_File_Infos child contributes messages
            /// but does not change the result.
            /// </summary>
            public static bool TryParse(System.Xml.XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, out CGeneralInfos _generalInfos, out List<XMLReturnCode> _warningMessages)
            {
                bool retCode = true;
                _generalInfos = null;
                _warningMessages = new List<XMLReturnCode>();
                // Overwritten by each CFile_Infos.TryParse call through its out parameter before
                // its contents are copied into _warningMessages.
                List<XMLReturnCode> wm = new List<XMLReturnCode>();
                try
                {
                    if (_xmlElem.LocalName == XML_GENERAL_INFOS)
                    {
                        _generalInfos = new TORVOLINMetadata.CGeneralInfos();
                        _generalInfos.m_xmlElement = _xmlElem;

                        foreach (System.Xml.XmlNode xmlNode in _xmlElem.ChildNodes)
                        {
                            if (xmlNode is System.Xml.XmlElement)
                            {
                                System.Xml.XmlElement xmlElem = (System.Xml.XmlElement)xmlNode;
                                switch (xmlElem.LocalName)
                                {
                                    case XML_FILE_FORMAT_HIRES:
                                        // A bad format value adds an Info with the code None,
                                        // which is milder than the Warning the XT check below adds
                                        // when the value is missing.
                                        if (!CConvert.TryParseNullable<int>(xmlElem.InnerText, out _generalInfos.m_FileFormatHiRes, int.TryParse))
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.None, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_FILE_PATH_HIRES:
                                        // The path is stored exactly as written, neither trimmed
                                        // nor checked for existence.
                                        _generalInfos.FilePathHiRes = xmlElem.InnerText;
                                        break;
                                    case XML_XFILE_FILE_INFOS:

                                        // This instance is replaced by the out parameter and is
                                        // stored only when the parse succeeds.
                                        TORVOLINMetadata.CFile_Infos fileInfos = new CFile_Infos();
                                        if (TORVOLINMetadata.CFile_Infos.TryParse(xmlElem, _parseMode, out fileInfos, out wm))
                                        {
                                            _generalInfos.m_FileInfo = fileInfos;
                                        }
                                        _warningMessages.AddRange(wm);
                                        break;
                                    case XML_FILE_GROWING:
                                        byte growing = 0;
                                        // Trace: "1" becomes Growing. "7" passes byte.TryParse and
                                        // the cast does not check the range, so it is stored as an
                                        // unnamed FileGrowingInfo value 7. "x" leaves the previous
                                        // value and adds no message.
                                        if (byte.TryParse(xmlElem.InnerText, out growing))
                                        {
                                            try
                                            {
                                                _generalInfos.m_FileGrowing = (FileGrowingInfo)growing;
                                            }
                                            catch { } // noting to do
                                        }
                                        break;
                                }
                            }
                        }

                        // At this level, XT mode requires only the high-resolution file format.
                        // The file-level requirements are checked inside CFile_Infos.
                        if (_parseMode == CIPRemoteConstants.TorbetorMetadataParseMode.XT)
                        {
                            if (_generalInfos.m_FileFormatHiRes == null)
                            {
                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.MissingXMLAttribute, string.Empty, XML_FILE_FORMAT_HIRES, string.Empty));
                            }
                        }
                    }
                    else
                    {
                        retCode = false;
                    }
                }
                catch (Exception e)
                {
                    retCode = false;
                    CLog.Log.AddException(m_LogType, e);
                }
                return retCode;
            }
        }

        /// <summary>
        /// Class TORVOLINMetadata containing XML elements related to XFile Clip Informations
        /// </summary>
        public class CXFileClipInfos
        {
            /// <summary>
            /// UmID, VarID and most nullable fields start null. The IP addresses and the camera
            /// label start empty. The timecode fields are plain numbers starting at 0, so an absent
            /// value cannot be told apart from zero.
            /// </summary>
            private String      m_xfileUmID                                     = null;
            private String      m_xfileIPAddress1                               = "";
            private String      m_xfileIPAddress2                               = "";
            private String      m_xfileVarID                                    = null;
            private Nullable<Int32>     m_xfileSerialNumber                     = null;
            private Nullable<byte>      m_xfileUserNb                           = null;
            private Nullable<Int16>     m_xfileNumClip                          = null;
            private Nullable<char>      m_xfileCamera                           = null;
            private Nullable<byte>      m_xfileCameraPref                       = null;
            private String      m_xfileCameraLabel                              = string.Empty;
            private Nullable<int>       m_xfileRating                           = null;
            /// <summary>
            /// Set only through the XT_TC_System mapping, so it stays null for any text other than
            /// "3", "4" or "5".
            /// </summary>
            private Nullable<CIPRemoteConstants.LSM_Video>    m_xfileVideoFormat = null;
            private Nullable<UInt32>    m_xfileShortIn                          = null;
            private Nullable<UInt32>    m_xfileShortOut                         = null;
            private Nullable<UInt32>    m_xfileLimitIn                          = null;
            private Nullable<UInt32>    m_xfileLimitOut                         = null;
            private String      m_xfileXTMaterialID                             = null;
            /// <summary>
            /// The LTC and UserTC fields hold the hexadecimal text after it is parsed and passed
            /// through ReverseUInt64.
            /// </summary>
            private ulong       m_xfileShort_IN_UserTC                          = 0;
            private ulong       m_xfileShort_IN_LTCTC                           = 0;
            private byte        m_xfileXT_Primary_TC                            = 0;
            private String      m_xfileClipName;
            private String      m_xfileKeyword1;
            private String      m_xfileKeyword2;
            private String      m_xfileKeyword3;
            private String      m_xfileKeyword4;
            private String      m_xfileKeyword5;
            private String      m_xfileClipIDSrc;
            private Nullable<CIPRemoteConstants.FillAndKeyType> m_xfileFillAndKeyType = null;
            private String      m_xfileFillAndKey;
            private Nullable<int>  m_OffsetTC = null;
            private Nullable<CIPRemoteConstants.TC_TYPE>    m_xfileShort_IN_UserTC_Type = null;
            public String xfileUmID
            {
                get { return m_xfileUmID; }
                set { m_xfileUmID = value; }
            }
            public String xfileIPAddress1
            {
                get { return m_xfileIPAddress1; }
                set { m_xfileIPAddress1 = value; }
            }
            public String xfileIPAddress2
            {
                get { return m_xfileIPAddress2; }
                set { m_xfileIPAddress2 = value; }
            }
            public String xfileVarID
            {
                get { return m_xfileVarID; }
                set { m_xfileVarID = value; }
            }
            public Nullable<Int32> xfileSerialNumber
            {
                get { return m_xfileSerialNumber; }
                set { m_xfileSerialNumber = value; }
            }
            public Nullable<byte> xfileUserNb
            {
                get { return m_xfileUserNb; }
                set { m_xfileUserNb = value; }
            }
            public Nullable<Int16> xfileNumClip
            {
                get { return m_xfileNumClip; }
                set { m_xfileNumClip = value; }
            }
            public Nullable<char> xfileCamera
            {
                get { return m_xfileCamera; }
                set { m_xfileCamera = value; }
            }
            public Nullable<byte> xfileCameraPref
            {
                get { return m_xfileCameraPref; }
                set { m_xfileCameraPref = value; }
            }
            public Nullable<int> xfileRating
            {
                get { return m_xfileRating; }
                set { m_xfileRating = value; }
            }
            public String xfileCameraLabel
            {
                get { return m_xfileCameraLabel; }
                set { m_xfileCameraLabel = value; }
            }
            public Nullable<CIPRemoteConstants.LSM_Video> xfileVideoFormat
            {
                get { return m_xfileVideoFormat; }
                set { m_xfileVideoFormat = value; }
            }
            public Nullable<uint> xfileShortIn
            {
                get { return m_xfileShortIn; }
                set { m_xfileShortIn = value; }
            }
            public Nullable<uint> xfileShortOut
            {
                get { return m_xfileShortOut; }
                set { m_xfileShortOut = value; }
            }
            public Nullable<uint> xfileLimitIn
            {
                get { return m_xfileLimitIn; }
                set { m_xfileLimitIn = value; }
            }
            public Nullable<uint> xfileLimitOut
            {
                get { return m_xfileLimitOut; }
                set { m_xfileLimitOut = value; }
            }
            public ulong xfileShort_IN_UserTC
            {
                get { return m_xfileShort_IN_UserTC; }
                set { m_xfileShort_IN_UserTC = value; }
            }
            public ulong xfileShort_IN_LTCTC
            {
                get { return m_xfileShort_IN_LTCTC; }
                set { m_xfileShort_IN_LTCTC = value; }
            }
            public byte xfileXT_Primary_TC
            {
                get { return m_xfileXT_Primary_TC; }
                set { m_xfileXT_Primary_TC = value; }
            }
            public String xfileClipName
            {
                get { return m_xfileClipName; }
                set { m_xfileClipName = value; }
            }
            public String xfileKeyword1
            {
                get { return m_xfileKeyword1; }
                set { m_xfileKeyword1 = value; }
            }
            public String xfileKeyword2
            {
                get { return m_xfileKeyword2; }
                set { m_xfileKeyword2 = value; }
            }
            public String xfileKeyword3
            {
                get { return m_xfileKeyword3; }
                set { m_xfileKeyword3 = value; }
            }
            public String xfileKeyword4
            {
                get { return m_xfileKeyword4; }
                set { m_xfileKeyword4 = value; }
            }
            public String xfileKeyword5
            {
                get { return m_xfileKeyword5; }
                set { m_xfileKeyword5 = value; }
            }
            public String xfileClipIDSrc
            {
                get { return m_xfileClipIDSrc; }
                set { m_xfileClipIDSrc = value; }
            }
            public Nullable<CIPRemoteConstants.FillAndKeyType> xfileFillAndKeyType
            {
                get { return m_xfileFillAndKeyType; }
                set { m_xfileFillAndKeyType = value; }
            }
            public String xfileFillAndKey
            {
                get { return m_xfileFillAndKey; }
                set { m_xfileFillAndKey = value; }
            }
            public Nullable<int> OffsetTC
            {
                get { return m_OffsetTC; }
                set { m_OffsetTC = value; }
            }
            public String XfileXTMaterialID
            {
                get { return m_xfileXTMaterialID; }
                set { m_xfileXTMaterialID = value; }
            }
            public Nullable<CIPRemoteConstants.TC_TYPE> XfileShort_IN_UserTC_Type
            {
                get { return m_xfileShort_IN_UserTC_Type; }
                set { m_xfileShort_IN_UserTC_Type = value; }
            }

            /// <summary>
            /// Full-mode overload that forwards with _onlyVarIdUmId set to false.
            /// </summary>
            public static bool TryParse(System.Xml.XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, out TORVOLINMetadata.CXFileClipInfos _xfileClipInfos, out List<XMLReturnCode> _warningMessages)
            {
                return TryParse(_xmlElem, _parseMode, out _xfileClipInfos, out _warningMessages, false);
            }

            /// <summary>
            /// Runs one of two loops. The light loop reads UmID, VarID and TC system. The full loop
            /// reads every known child and then applies the XT checks. Returns false only for a
            /// wrong element name or an exception, and value problems become messages, most of them
            /// Info.
            /// </summary>
            public static bool TryParse(System.Xml.XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, out TORVOLINMetadata.CXFileClipInfos _xfileClipInfos, out List<XMLReturnCode> _warningMessages, bool _onlyVarIdUmId)
            {
                bool retCode = true;
                _warningMessages = new List<XMLReturnCode>();
                _xfileClipInfos = null;
                try
                {
                    if (_xmlElem.LocalName == XML_XFILE_CLIP_INFOS)
                    {
                        _xfileClipInfos = new TORVOLINMetadata.CXFileClipInfos();
                        // Light mode, used by GetUmIdVarId and GetTcSystem. The XT missing-field
                        // checks sit inside the full branch, so they never run here.
                        if (_onlyVarIdUmId)
                        {
                            foreach (System.Xml.XmlNode xmlNode in _xmlElem.ChildNodes)
                            {
                                if (xmlNode is System.Xml.XmlElement)
                                {
                                    System.Xml.XmlElement xmlElem = (System.Xml.XmlElement)xmlNode;
                                    switch (xmlElem.LocalName)
                                    {
                                        case XML_XT_UMID:
                                            // Stored as raw InnerText without trimming, so
                                            // surrounding whitespace inside the element is kept.
                                            _xfileClipInfos.xfileUmID = xmlElem.InnerText;
                                            break;
                                        case XML_XT_VARID:
                                            _xfileClipInfos.xfileVarID = xmlElem.InnerText;
                                            break;
                                        case XML_XT_TC_SYSTEM:
                                            // The comparison is on the exact string. Texts such as
                                            // " 3" or "03" take the default branch, add an Info
                                            // message and leave xfileVideoFormat null.
                                            switch (xmlElem.InnerText)
                                            {
                                                case "3":
                                                    _xfileClipInfos.xfileVideoFormat = CIPRemoteConstants.LSM_Video.HD595;
                                                    break;
                                                case "4":
                                                    _xfileClipInfos.xfileVideoFormat = CIPRemoteConstants.LSM_Video.HD2398;
                                                    break;
                                                case "5":
                                                    _xfileClipInfos.xfileVideoFormat = CIPRemoteConstants.LSM_Video.HD2997;
                                                    break;
                                                default:
                                                    _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                                    break;
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (System.Xml.XmlNode xmlNode in _xmlElem.ChildNodes)
                            {
                                if (xmlNode is System.Xml.XmlElement)
                                {
                                    System.Xml.XmlElement xmlElem = (System.Xml.XmlElement)xmlNode;
                                    switch (xmlElem.LocalName)
                                    {
                                        case XML_XT_UMID:
                                            _xfileClipInfos.xfileUmID = xmlElem.InnerText;
                                            break;
                                        case XML_XT_VARID:
                                            _xfileClipInfos.xfileVarID = xmlElem.InnerText;
                                            break;
                                        case XML_XT_MATERIAL_ID:
                                            // Trimmed before it is stored. XT_Clip_Material_ID
                                            // writes the same field below.
                                            _xfileClipInfos.m_xfileXTMaterialID = xmlElem.InnerText.Trim();
                                            break;
                                        case XML_XT_CLIP_MATERIAL_ID:
                                            _xfileClipInfos.m_xfileXTMaterialID = xmlElem.InnerText.Trim();
                                            break;
                                        case XML_XT_USERNB:
                                            // A failing value adds an Info with the code None.
                                            // Most numeric fields in this class report at that
                                            // level.
                                            if (!CConvert.TryParseNullable<Byte>(xmlElem.InnerText, out _xfileClipInfos.m_xfileUserNb, Byte.TryParse))
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.None, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        case XML_XT_SERIALNUMBER:
                                            if (!CConvert.TryParseNullable<Int32>(xmlElem.InnerText, out _xfileClipInfos.m_xfileSerialNumber, Int32.TryParse))
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.None, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        case XML_XT_IPADDRESS1:
                                            _xfileClipInfos.xfileIPAddress1 = xmlElem.InnerText;
                                            break;
                                        case XML_XT_IPADDRESS2:
                                            _xfileClipInfos.xfileIPAddress2 = xmlElem.InnerText;
                                            break;
                                        case XML_XT_NUMCLIP:
                                            if (!CConvert.TryParseNullable<Int16>(xmlElem.InnerText, out _xfileClipInfos.m_xfileNumClip, Int16.TryParse))
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.None, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        case XML_XT_CAMERA:
                                            // char.TryParse accepts exactly one character, so "AB"
                                            // fails here and adds no message. A single character
                                            // must be above 0x40 and at most
                                            // CUtilities.GetCameraMaximum(). For example, 'A'
                                            // (0x41) passes the lower bound, while '@' or '1' adds
                                            // an Info message. An out-of-range value is still
                                            // stored.
                                            if (CConvert.TryParseNullable<char>(xmlElem.InnerText, out _xfileClipInfos.m_xfileCamera, char.TryParse))
                                            {
                                                if (_xfileClipInfos.xfileCamera <= 0x40 || _xfileClipInfos.xfileCamera > CUtilities.GetCameraMaximum())
                                                {
                                                    _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                                }
                                            }
                                            break;
                                        case XML_XT_CAMERA_PREF:
                                            if (CConvert.TryParseNullable<byte>(xmlElem.InnerText, out _xfileClipInfos.m_xfileCameraPref, Byte.TryParse))
                                            {
                                                // Trace: "7" is stored as 7 and adds an Info
                                                // message, because the accepted range ends at 6.
                                                // Text that is not a byte adds an Info with the code
                                                // None.
                                                if (_xfileClipInfos.xfileCameraPref < 0 || _xfileClipInfos.xfileCameraPref > 6)
                                                {
                                                    _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                                }
                                            } 
                                            else
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.None, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        case XML_XT_CAMERA_LABEL:
                                            _xfileClipInfos.xfileCameraLabel = xmlElem.InnerText;
                                            break;
                                        case XML_XT_RATING:
                                            // Ratings from 0 to 3 pass silently. "5" or "-1" is
                                            // stored and adds an Info. Non-numeric text adds an
                                            // Info with the code None.
                                            if (CConvert.TryParseNullable<int>(xmlElem.InnerText, out _xfileClipInfos.m_xfileRating, Int32.TryParse))
                                            {
                                                if (_xfileClipInfos.xfileRating < 0 || _xfileClipInfos.xfileRating > 3)
                                                {
                                                    _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                                }
                                            }
                                            else
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.None, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        // Same mapping as in the light loop, so both modes produce
                                        // the same xfileVideoFormat for the same text.
                                        case XML_XT_TC_SYSTEM:
                                            switch (xmlElem.InnerText)
                                            {
                                                case "3":
                                                    _xfileClipInfos.xfileVideoFormat = CIPRemoteConstants.LSM_Video.HD595;
                                                    break;
                                                case "4":
                                                    _xfileClipInfos.xfileVideoFormat = CIPRemoteConstants.LSM_Video.HD2398;
                                                    break;
                                                case "5":
                                                    _xfileClipInfos.xfileVideoFormat = CIPRemoteConstants.LSM_Video.HD2997;
                                                    break;
                                                default:
                                                    _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                                    break;
                                            }
                                            break;
                                        // The short and limit points are unsigned. Text such as
                                        // "-5" fails the parse and adds an Info with the code
                                        // None.
                                        case XML_XT_SHORT_IN:
                                            if (!CConvert.TryParseNullable<UInt32>(xmlElem.InnerText, out _xfileClipInfos.m_xfileShortIn, UInt32.TryParse))
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.None, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        case XML_XT_SHORT_OUT:
                                            if (!CConvert.TryParseNullable<UInt32>(xmlElem.InnerText, out _xfileClipInfos.m_xfileShortOut, UInt32.TryParse))
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.None, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        case XML_XT_LIMIT_IN:
                                            if (!CConvert.TryParseNullable<UInt32>(xmlElem.InnerText, out _xfileClipInfos.m_xfileLimitIn, UInt32.TryParse))
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.None, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        case XML_XT_LIMIT_OUT:
                                            if (!CConvert.TryParseNullable<UInt32>(xmlElem.InnerText, out _xfileClipInfos.m_xfileLimitOut, UInt32.TryParse))
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.None, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        // The offset is the one field in this loop whose bad text
                                        // is reported at Warning severity, with the code
                                        // InvalidValueXMLParsing.
                                        case XML_XT_OFFSET_TC:
                                            if (!CConvert.TryParseNullable<int>(xmlElem.InnerText, out _xfileClipInfos.m_OffsetTC, int.TryParse))
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.InvalidValueXMLParsing, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        case XML_XT_CLIP_NAME:
                                            {
                                                // KO : csc_SioTorbetor termine la chaine par le char zéro
                                                // on émule ce comportement en effectuant une conversion string to byte -> byte to string
                                                bool valueClampedToFitInSize;
                                                // Converts the trimmed name to a byte array of
                                                // CIPRemoteConstants.ClipNameSize and back again.
                                                // The stored name is therefore whatever fits in that
                                                // fixed buffer, and valueClampedToFitInSize records
                                                // whether it had to be cut.
                                                byte[] AsciiClipName = CConvert.Converter.StringToByteArray(xmlElem.InnerText.Trim(), CIPRemoteConstants.ClipNameSize, out valueClampedToFitInSize);
                                                string convetedClipName = CConvert.Converter.ByteArrayToString(valueClampedToFitInSize, AsciiClipName);
                                                _xfileClipInfos.xfileClipName = convetedClipName;
                                                // A name that did not fit comes back shorter, so the
                                                // trimmed lengths differ. An Info message with the
                                                // code KeywordSizeTooLong is added, but the
                                                // shortened name is still stored.
                                                if (xmlElem.InnerText.Trim().Length != convetedClipName.Trim().Length)
                                                {
                                                    _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.KeywordSizeTooLong, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                                }
                                            }
                                            break;
                                        case XML_XT_KEYWORD_1:
                                            // The length is measured on the untrimmed text, so
                                            // whitespace counts. A 12-character keyword is stored,
                                            // while a 13-character one is dropped and adds a
                                            // TooLongValue message.
                                            if (xmlElem.InnerText.Length <= 12)
                                            {
                                                _xfileClipInfos.xfileKeyword1 = xmlElem.InnerText;
                                            }
                                            else
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.TooLongValue, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        case XML_XT_KEYWORD_2:
                                            if (xmlElem.InnerText.Length <= 12)
                                            {
                                                _xfileClipInfos.xfileKeyword2 = xmlElem.InnerText;
                                            }
                                            else
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.TooLongValue, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        case XML_XT_KEYWORD_3:
                                            if (xmlElem.InnerText.Length <= 12)
                                            {
                                                _xfileClipInfos.xfileKeyword3 = xmlElem.InnerText;
                                            }
                                            else
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.TooLongValue, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        case XML_XT_KEYWORD_4:
                                            if (xmlElem.InnerText.Length <= 12)
                                            {
                                                _xfileClipInfos.xfileKeyword4 = xmlElem.InnerText;
                                            }
                                            else
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.TooLongValue, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        case XML_XT_KEYWORD_5:
                                            if (xmlElem.InnerText.Length <= 12)
                                            {
                                                _xfileClipInfos.xfileKeyword5 = xmlElem.InnerText;
                                            }
                                            else
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.TooLongValue, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        case XML_XT_CLIP_ID_SRC:
                                            // Eight characters at most. An over-long value is
                                            // reported with the code KeywordSizeTooLong, while
                                            // XT_FillAndKey below uses TooLongValue.
                                            if (xmlElem.InnerText.Length <= 8)
                                            {
                                                _xfileClipInfos.xfileClipIDSrc = xmlElem.InnerText;
                                            }
                                            else
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.KeywordSizeTooLong, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        case XML_XT_FILLANDKEY_TYPE:
                                            // Exact texts "0", "1" and "2" map to None, Fill and
                                            // Key. Anything else adds an Info message and leaves
                                            // the type null.
                                            switch (xmlElem.InnerText)
                                            {
                                                case "0":
                                                    _xfileClipInfos.xfileFillAndKeyType = CIPRemoteConstants.FillAndKeyType.None;
                                                    break;
                                                case "1":
                                                    _xfileClipInfos.xfileFillAndKeyType = CIPRemoteConstants.FillAndKeyType.Fill;
                                                    break;
                                                case "2":
                                                    _xfileClipInfos.xfileFillAndKeyType = CIPRemoteConstants.FillAndKeyType.Key;
                                                    break;
                                                default:
                                                    _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                                    break;
                                            }
                                            break;
                                        case XML_XT_FILLANDKEY:
                                            if (xmlElem.InnerText.Length <= 8)
                                            {
                                                _xfileClipInfos.xfileFillAndKey = xmlElem.InnerText;
                                            }
                                            else
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.TooLongValue, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        case XML_XT_SHORT_IN_LTC:
                                            // NumberStyles.HexNumber accepts hexadecimal digits
                                            // with surrounding whitespace but no "0x" prefix. For
                                            // example, "00000000000000FF" parses to 255 before
                                            // ReverseUInt64. When parsing fails, UInt64.TryParse
                                            // writes 0 into the field, and an Info message is
                                            // added.
                                            if (UInt64.TryParse(xmlElem.InnerText, System.Globalization.NumberStyles.HexNumber, null, out _xfileClipInfos.m_xfileShort_IN_LTCTC))
                                            {
                                                _xfileClipInfos.m_xfileShort_IN_LTCTC = RenlaNix.CConvert.Converter.ReverseUInt64(_xfileClipInfos.m_xfileShort_IN_LTCTC);
                                            }
                                            else
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.InvalidValueXMLParsing, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        case XML_XT_SHORT_IN_USERTC:
                                            // Same hexadecimal parse and ReverseUInt64 step as the
                                            // LTC value. A failure likewise leaves 0 in the field.
                                            if (UInt64.TryParse(xmlElem.InnerText, System.Globalization.NumberStyles.HexNumber, null, out _xfileClipInfos.m_xfileShort_IN_UserTC))
                                            {
                                                _xfileClipInfos.m_xfileShort_IN_UserTC = RenlaNix.CConvert.Converter.ReverseUInt64(_xfileClipInfos.m_xfileShort_IN_UserTC);
                                            }
                                            else
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.InvalidValueXMLParsing, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        case XML_XT_SHORT_IN_PRIMARY_TC:
                                            // Parses straight into the field. On failure,
                                            // byte.TryParse writes 0 there and an Info message is
                                            // added.
                                            if (!byte.TryParse(xmlElem.InnerText, out _xfileClipInfos.m_xfileXT_Primary_TC))
                                            {
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            break;
                                        case XML_XT_SHORT_IN_USERTC_TYPE:
                                            // "0" maps to DF_NDF, "1" to NDF and "2" to DF. Other
                                            // text adds an Info message and leaves the type null.
                                            switch (xmlElem.InnerText)
                                            {
                                                case "0":
                                                    _xfileClipInfos.XfileShort_IN_UserTC_Type = CIPRemoteConstants.TC_TYPE.DF_NDF;
                                                    break;
                                                case "1":
                                                    _xfileClipInfos.XfileShort_IN_UserTC_Type = CIPRemoteConstants.TC_TYPE.NDF;
                                                    break;
                                                case "2":
                                                    _xfileClipInfos.XfileShort_IN_UserTC_Type = CIPRemoteConstants.TC_TYPE.DF;
                                                    break;
                                                default:
                                                    _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                                    break;
                                            }
                                            break;
                                    }
                                }
                            }

                            // Checked after the full loop. A missing or unrecognised TC system, a
                            // missing short IN and a missing short OUT each add a Warning without
                            // changing the result.
                            if (_parseMode == CIPRemoteConstants.TorbetorMetadataParseMode.XT)
                            {
                                if (_xfileClipInfos.xfileVideoFormat == null)
                                {
                                    _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.MissingXMLAttribute, string.Empty, XML_XT_TC_SYSTEM, string.Empty));
                                }
                                if (_xfileClipInfos.m_xfileShortIn == null)
                                {
                                    _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.MissingXMLAttribute, string.Empty, XML_XT_SHORT_IN, string.Empty));
                                }
                                if (_xfileClipInfos.m_xfileShortOut == null)
                                {
                                    _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.MissingXMLAttribute, string.Empty, XML_XT_SHORT_OUT, string.Empty));
                                }
                            }
                        }
                    }
                    else
                    {
                        retCode = false;
                    }
                }
                catch (Exception e)
                {
                    retCode = false;
                    CLog.Log.AddException(m_LogType, e);
                }
                return retCode;
            }
        }

        /// <summary>
        /// Class TORVOLINMetadata containing XML elements related to IPDirector Clip Informations
        /// </summary>
        public class CIPDirectorClipInfos
        {
            /// <summary>
            /// The clip-infos element this object came from, under either accepted name.
            /// UpdateAssetGuid and UpdateAssetItemGuid add or change its children.
            /// </summary>
            private System.Xml.XmlElement       m_xmlElement;
            
            private String      m_ipdThumbnailPath;

            /// <summary>
            /// Each Guid stays Guid.Empty when its element is absent or its text is rejected by the
            /// Guid constructor.
            /// </summary>
            private System.Guid m_ipdGangGuid                                   = Guid.Empty;
            private Nullable<byte>              m_ipdGangPosition               = null;

            private System.Guid m_ipdAssetGuid                                  = Guid.Empty;
            private System.Guid m_ipdAssetItemGuid                              = Guid.Empty;
            private Nullable<CIPRemoteConstants.Mode>   m_ipdAssetItemMode      = null;

            private System.Guid m_ipdFillAndKeyGuid                             = Guid.Empty;
            private Nullable<CIPRemoteConstants.FillAndKeyType> m_ipdFillAndKeyType = null;

            private System.Guid m_ipdMainBackupGuid                             = Guid.Empty;
            private Nullable<CIPRemoteConstants.Role>   m_ipdMainBackupType     = null;

            private String      m_ipdOwner;
            /// <summary>
            /// Set together with ipdOwner, and only when the user lookup returns a row.
            /// </summary>
            private Nullable<int> m_ipdOwnerID                                  = null;
            /// <summary>
            /// Maps lowercase group names to their database IDs. It stays null until a
            /// PublishedGroups element is parsed.
            /// </summary>
            private Dictionary<String, int> m_ipdPublishedTo;
            /// <summary>
            /// Holds the same IDs as ipdPublishedTo, rebuilt from it in the dictionary's
            /// enumeration order.
            /// </summary>
            private int[]       m_ipdPublishedToID;
            private String      m_ipdTapeID;
            /// <summary>
            /// Remains 0 unless the profile lookup or import after the loop yields an ID greater
            /// than 0.
            /// </summary>
            private int         m_ipdProfileID;
            /// <summary>
            /// Assigned only when the user fields decode against the loaded profile.
            /// </summary>
            private MetadataController m_ipdMetadataController;
            private System.Collections.Generic.List<IpdDataObject.Keyword>    m_ipdKeywords;
            private System.DateTime m_ipdTCInDate                                   = System.DateTime.MinValue;
            private System.DateTime m_ipdTCOutDate                                  = System.DateTime.MinValue;
            /// <summary>
            /// Starts as an empty list, so it is not null unless a caller assigns null.
            /// </summary>
            private List<Int32> m_binIds                                            = new List<Int32>();
            /// <summary>
            /// Set from the Bins child when CBins.TryParse succeeds.
            /// </summary>
            private CBins       m_bins;
            private string      m_Category;
            private string      m_LongClipName;

            public String ipdThumbnailPath
            {
                get { return m_ipdThumbnailPath; }
                set { m_ipdThumbnailPath = value; }
            }
            public System.Guid ipdGangGuid
            {
                get { return m_ipdGangGuid; }
                set { m_ipdGangGuid = value; }
            }
            public Nullable<byte> ipdGangPosition
            {
                get { return m_ipdGangPosition; }
                set { m_ipdGangPosition = value; }
            }
            public System.Guid ipdAssetGuid
            {
                get { return m_ipdAssetGuid; }
                set { m_ipdAssetGuid = value; }
            }
            public System.Guid ipdAssetItemGuid
            {
                get { return m_ipdAssetItemGuid; }
                set { m_ipdAssetItemGuid = value; }
            }
            public Nullable<CIPRemoteConstants.Mode> ipdAssetItemMode
            {
                get { return m_ipdAssetItemMode; }
                set { m_ipdAssetItemMode = value; }
            }
            public System.Guid ipdFillAndKeyGuid
            {
                get { return m_ipdFillAndKeyGuid; }
                set { m_ipdFillAndKeyGuid = value; }
            }
            public Nullable<CIPRemoteConstants.FillAndKeyType> ipdFillAndKeyType
            {
                get { return m_ipdFillAndKeyType; }
                set { m_ipdFillAndKeyType = value; }
            }
            public System.Guid ipdMainBackupGuid
            {
                get { return m_ipdMainBackupGuid; }
                set { m_ipdMainBackupGuid = value; }
            }
            public Nullable<CIPRemoteConstants.Role> ipdMainBackupType
            {
                get { return m_ipdMainBackupType; }
                set { m_ipdMainBackupType = value; }
            }
            public String ipdOwner
            {
                get { return m_ipdOwner; }
                set { m_ipdOwner = value; }
            }
            public Nullable<int> ipdOwnerID
            {
                get { return m_ipdOwnerID; }
                set { m_ipdOwnerID = value; }
            }
            public Dictionary<String, int> ipdPublishedTo
            {
                get { return m_ipdPublishedTo; }
                set { m_ipdPublishedTo = value; }
            }
            public int[] ipdPublishedToID
            {
                get { return m_ipdPublishedToID; }
                set { m_ipdPublishedToID = value; }
            }
            public String ipdTapeID
            {
                get { return m_ipdTapeID; }
                set { m_ipdTapeID = value; }
            }
            public int ipdProfileID
            {
                get { return m_ipdProfileID; }
                set { m_ipdProfileID = value; }
            }
            public MetadataController ipdMetadataController
            {
                get { return m_ipdMetadataController; }
                set { m_ipdMetadataController = value; }
            }
            public System.Collections.Generic.List<IpdDataObject.Keyword> ipdKeywords
            {
                get { return m_ipdKeywords; }
                set { m_ipdKeywords = value; }
            }
            public System.DateTime ipdTCInDate
            {
                get { return m_ipdTCInDate; }
                set { m_ipdTCInDate = value; }
            }
            public System.DateTime ipdTCOutDate
            {
                get { return m_ipdTCOutDate; }
                set { m_ipdTCOutDate = value; }
            }
            public List<Int32> binIds
            {
                get { return m_binIds; }
                set { m_binIds = value; }
            }
            public CBins ipdBins
            {
                get { return m_bins; }
                set { m_bins = value; }
            }
            public string ipdCategory
            {
                get { return m_Category; }
                set { m_Category = value; }
            }
            public string LongClipName
            {
                get { return m_LongClipName; }
                set { m_LongClipName = value; }
            }

            /// <summary>
            /// Updates the asset GUID both in memory and in the DOM. It finds the AssetGUID child
            /// through XmlTools.SelectNode, creates and appends one when it is missing, logs
            /// whether it added or replaced a value, writes the new text, and optionally saves. The
            /// save result does not affect the return value, so true can come back even when
            /// writing the file failed. False means this object has no element, or an exception
            /// occurred.
            /// </summary>
            public bool UpdateAssetGuid(Guid _assetGuid, bool _updateFile)
            {
                bool retCode = true;
                try
                {
                    // The field changes before the element check, so the property shows the new
                    // value even when false is returned.
                    m_ipdAssetGuid = _assetGuid;
                    if (m_xmlElement != null)
                    {
                        System.Xml.XmlDocument xmlDoc = m_xmlElement.OwnerDocument;
                        System.Xml.XmlElement xmlNode = XmlTools.SelectNode(m_xmlElement, XML_ASSET_GUID);
                        if (xmlNode == null)
                        {
                            // The one-argument CreateElement puts the new element in no namespace.
                            // It is appended after the existing children.
                            xmlNode = xmlDoc.CreateElement(XML_ASSET_GUID);
                            m_xmlElement.AppendChild(xmlNode);

                            CLog.Log.AddLog(TORVOLINMetadata.m_LogType, string.Format("UpdateAssetGuid {0}: add Guid (new:{1})", xmlDoc.BaseURI, _assetGuid));
                        }
                        else
                        {
                            // The previous InnerXml is logged so the replaced value remains
                            // traceable.
                            CLog.Log.AddLog(TORVOLINMetadata.m_LogType, string.Format("UpdateAssetGuid {0}: change Guid (old:{1} new:{2})", xmlDoc.BaseURI, xmlNode.InnerXml, _assetGuid));
                        }
                        // Guid.ToString() gives the default 36-character form: lowercase
                        // hexadecimal digits in groups separated by hyphens.
                        XmlTools.SetElementValue(xmlNode, _assetGuid.ToString());

                        // The whole owner document is saved, so any other unsaved DOM edits are
                        // written as well.
                        if (_updateFile)
                            TORVOLINMetadata.UpdateFile(xmlDoc);
                    }
                    else
                    {
                        retCode = false;
                    }
                }
                catch (Exception e)
                {
                    retCode = false;
                    CLog.Log.AddException(TORVOLINMetadata.m_LogType, e);
                }
                return retCode;
            }

            /// <summary>
            /// Same steps as UpdateAssetGuid, applied to the AssetItemGUID child and the asset item
            /// field. The save result is likewise ignored.
            /// </summary>
            public bool UpdateAssetItemGuid(Guid _assetItemGuid, bool _updateFile)
            {
                bool retCode = true;
                try
                {
                    m_ipdAssetItemGuid = _assetItemGuid;
                    if (m_xmlElement != null)
                    {
                        System.Xml.XmlDocument xmlDoc = m_xmlElement.OwnerDocument;
                        System.Xml.XmlElement xmlNode = XmlTools.SelectNode(m_xmlElement, XML_ASSET_ITEM_GUID);
                        if (xmlNode == null)
                        {
                            xmlNode = xmlDoc.CreateElement(XML_ASSET_ITEM_GUID);
                            m_xmlElement.AppendChild(xmlNode);

                            CLog.Log.AddLog(TORVOLINMetadata.m_LogType, string.Format("UpdateAssetItemGuid {0}: add Guid (new:{1})", xmlDoc.BaseURI, _assetItemGuid));
                        }
                        else
                        {
                            CLog.Log.AddLog(TORVOLINMetadata.m_LogType, string.Format("UpdateAssetItemGuid {0}: change Guid (old:{1} new:{2})", xmlDoc.BaseURI, xmlNode.InnerXml, _assetItemGuid));
                        }

                        XmlTools.SetElementValue(xmlNode, _assetItemGuid.ToString());

                        if (_updateFile)
                            TORVOLINMetadata.UpdateFile(xmlDoc);
                    }
                    else
                    {
                        retCode = false;
                    }
                }
                catch (Exception e)
                {
                    retCode = false;
                    CLog.Log.AddException(TORVOLINMetadata.m_LogType, e);
                }
                return retCode;
            }

            /// <summary>
            /// Builds one object from an IPDirector_Clip_Infos or Other_Clip_Infos element. A
            /// single database connection serves the owner and group lookups and the profile
            /// lookup, and the finally block releases it. Profile and user fields are handled after
            /// the loop, and only with _ImportProfile. Returns false for a wrong name, a failing
            /// Bins child, or an exception such as an invalid profile GUID.
            /// </summary>
            public static bool TryParse(System.Xml.XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, out TORVOLINMetadata.CIPDirectorClipInfos _ipdClipInfos, out List<XMLReturnCode> _warningMessages, bool _ImportProfile)
            {
                bool retCode = true;
                List<XMLReturnCode> wm = new List<XMLReturnCode>();
                _ipdClipInfos = null;
                _warningMessages = new List<XMLReturnCode>();
                XmlElement xmlProfilInfosElem = null;
                XmlElement xmlUserFieldsElem = null;
                // Set when ProfilInformations holds a nested profile. It makes the import step
                // skip the lookup and import entirely.
                bool profileOnly = false;
                // Declared outside the try block so the finally block can release both, whatever
                // path the method takes.
                CIpRemoteDb.CIpRemoteDb ipDb = null;
                SqlDataReader dbRead = null;
                try
                {
                    // Both comparisons ignore case. The IPDirector name is compared with
                    // LocalName, and the Other name with Name, which includes any prefix. An
                    // unprefixed element, such as the one AddIPDirectorClipInfoNode creates,
                    // matches the second test.
                    if ((_xmlElem.LocalName.Equals(XML_IPDIRECTOR_CLIP_INFOS, StringComparison.OrdinalIgnoreCase)) || (_xmlElem.Name.Equals(XML_OTHER_CLIP_INFOS, StringComparison.OrdinalIgnoreCase)))
                    {
                        _ipdClipInfos = new TORVOLINMetadata.CIPDirectorClipInfos();
                        _ipdClipInfos.m_xmlElement = _xmlElem;
                        // Opened before the loop, so a connection is made even when no child needs
                        // the database.
                        ipDb = new CIpRemoteDb.CIpRemoteDb("TORVOLINMetadata.TryParse", m_LogType);
                        foreach (System.Xml.XmlNode xmlNode in _xmlElem.ChildNodes)
                        {
                            if (xmlNode is System.Xml.XmlElement)
                            {
                                System.Xml.XmlElement xmlElem = (System.Xml.XmlElement)xmlNode;
                                string localName = xmlElem.LocalName;
                                switch (localName)
                                {
                                    case XML_THUMBNAIL_PATH:
                                        // The path is kept only when CPing.Ping.FileExist reports
                                        // that the file exists. Otherwise an Info with
                                        // FileInputNotExisting is added and ipdThumbnailPath stays
                                        // null.
                                        if (!RenlaNix.CPing.Ping.FileExist(xmlElem.InnerText))
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.FileInputNotExisting, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        else
                                        {
                                            _ipdClipInfos.ipdThumbnailPath = xmlElem.InnerText;
                                        }
                                        break;
                                    case XML_GANGLIST_GUID:
                                        try
                                        {
                                            // The Guid constructor throws FormatException for
                                            // malformed text. It is caught here, so the loop goes
                                            // on and the Guid stays Empty. For example, "1234"
                                            // adds an Info with the code None.
                                            _ipdClipInfos.ipdGangGuid = new Guid(xmlElem.InnerText);
                                        }
                                        catch (System.FormatException)
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.None, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_GANGLIST_POSITION:
                                        // The gang position is a byte. Text outside 0 to 255 adds
                                        // an Info with the code None.
                                        if (!CConvert.TryParseNullable<byte>(xmlElem.InnerText, out _ipdClipInfos.m_ipdGangPosition, byte.TryParse))
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.None, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_ASSET_GUID:
                                        try
                                        {
                                            _ipdClipInfos.ipdAssetGuid = new Guid(xmlElem.InnerText);
                                        }
                                        catch (System.FormatException)
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.None, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_ASSET_ITEM_GUID:
                                        try
                                        {
                                            _ipdClipInfos.ipdAssetItemGuid = new Guid(xmlElem.InnerText);
                                        }
                                        catch (System.FormatException)
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.None, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_ASSETITEM_MODE:
                                        // The comparison is on the exact text. "0" maps to CLIP
                                        // and "1" to GANG, while " 0" or "2" adds an Info message
                                        // and leaves the mode null.
                                        if (xmlElem.InnerText == "0")
                                        {
                                            _ipdClipInfos.ipdAssetItemMode = CIPRemoteConstants.Mode.CLIP;
                                        }
                                        else if (xmlElem.InnerText == "1")
                                        {
                                            _ipdClipInfos.ipdAssetItemMode = CIPRemoteConstants.Mode.GANG;
                                        }
                                        else
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_FILLANDKEY_GUID:
                                        try
                                        {
                                            _ipdClipInfos.ipdFillAndKeyGuid = new Guid(xmlElem.InnerText);
                                        }
                                        catch (System.FormatException)
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.None, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_FILLANDKEY_TYPE:
                                        // "0", "1" and "2" map to None, Fill and Key, the same
                                        // mapping as XT_FillAndKey_Type in the XFile infos.
                                        if (xmlElem.InnerText == "0")
                                        {
                                            _ipdClipInfos.ipdFillAndKeyType = CIPRemoteConstants.FillAndKeyType.None;
                                        }
                                        else if (xmlElem.InnerText == "1")
                                        {
                                            _ipdClipInfos.ipdFillAndKeyType = CIPRemoteConstants.FillAndKeyType.Fill;
                                        }
                                        else if (xmlElem.InnerText == "2")
                                        {
                                            _ipdClipInfos.ipdFillAndKeyType = CIPRemoteConstants.FillAndKeyType.Key;
                                        }
                                        else
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_MAINBACKUP_GUID:
                                        try
                                        {
                                            _ipdClipInfos.ipdMainBackupGuid = new Guid(xmlElem.InnerText);
                                        }
                                        catch (System.FormatException)
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.None, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_MAINBACKUP_TYPE:
                                        // "0" maps to MASTER and "1" to BACKUP. Other text adds an
                                        // Info message and leaves the role null.
                                        if (xmlElem.InnerText == "0")
                                        {
                                            _ipdClipInfos.ipdMainBackupType = CIPRemoteConstants.Role.MASTER;
                                        }
                                        else if (xmlElem.InnerText == "1")
                                        {
                                            _ipdClipInfos.ipdMainBackupType = CIPRemoteConstants.Role.BACKUP;
                                        }
                                        else
                                        {
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.NotWellFormatted, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_OWNER:
                                        // Only enabled accounts of the User type are eligible
                                        // owners. These two values fill parameters @1 and @2.
                                        byte userType = (byte)UserManager.TorvoLinUserType.User;
                                        byte userStatus = (byte)UserManager.TorvoLinUserStatus.Enabled;

                                        // SQL lowercases the stored login, which is then compared
                                        // with the element text as written. The first row read
                                        // supplies the ID, and ipdOwner keeps the XML text, not
                                        // the login from the database.
                                        if (ipDb.Select(ref dbRead, "SELECT ID, Login FROM Users WHERE Type = @1 AND Status=@2 AND LOWER(Login)=@3", userType, userStatus, xmlElem.InnerText) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                        {
                                            if (dbRead.Read())
                                            {
                                                int value1 = dbRead.GetInt32(0);
                                                _ipdClipInfos.ipdOwnerID = value1;
                                                _ipdClipInfos.ipdOwner = xmlElem.InnerText;
                                            }
                                            else
                                            {
                                                // A query that runs but finds no row adds an Info
                                                // with DBFault, and both owner fields stay unset.
                                                _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.DBFault, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                            }
                                            // The reader is closed and cleared so later queries in
                                            // this loop can reuse dbRead.
                                            dbRead.Close();
                                            dbRead = null;
                                        }
                                        else
                                        {
                                            // A Select that does not return OK is reported as a
                                            // Warning with UnknownValue.
                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UnknownValue, xmlElem.InnerText, xmlElem.Name, string.Empty));
                                        }
                                        break;
                                    case XML_PUBLISHED_GROUP:
                                        // A new dictionary is created for each PublishedGroups
                                        // element, so a second such element discards the groups
                                        // taken from the first.
                                        _ipdClipInfos.ipdPublishedTo = new Dictionary<string, int>();
                                        Dictionary<String, int> groups = new Dictionary<String, int>();
                                        byte groupType = (byte)UserManager.TorvoLinUserType.Group;
                                        byte status = (byte)UserManager.TorvoLinUserStatus.Enabled;

                                        // Loads every enabled group, keyed by lowercase name. If
                                        // two group names differ only in case, Dictionary.Add
                                        // throws ArgumentException, and the outer catch ends the
                                        // whole parse with false. If the Select fails, the map
                                        // stays empty and every listed group is reported as
                                        // unknown.
                                        if (ipDb.Select(ref dbRead, "SELECT ID,Name FROM Users WHERE Type = @1 AND Status=@2", groupType, status) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                        {
                                            while (dbRead.Read())
                                            {
                                                groups.Add(dbRead.GetString(1).ToLower(), dbRead.GetInt32(0));
                                            }
                                            dbRead.Close();
                                            dbRead = null;
                                        }

                                        // Only children named Group, compared without regard to
                                        // case, are looked up. Other children are skipped
                                        // silently. For example, <Group>News</Group> is looked up
                                        // under "news".
                                        foreach (System.Xml.XmlNode xmlPublishedToLocalNode in xmlElem.ChildNodes)
                                        {
                                            if (xmlPublishedToLocalNode is System.Xml.XmlElement)
                                            {
                                                System.Xml.XmlElement xmlPublishedToNodeElem = (System.Xml.XmlElement)xmlPublishedToLocalNode;
                                                String groupName = xmlPublishedToNodeElem.InnerText.ToLower();
                                                if (xmlPublishedToNodeElem.LocalName.Equals(XML_GROUP, StringComparison.OrdinalIgnoreCase))
                                                {
                                                    if (groups.ContainsKey(groupName))
                                                    {
                                                        // Listing the same group twice in the XML makes this
                                                        // Add throw, which the outer catch turns into a
                                                        // false result.
                                                        _ipdClipInfos.ipdPublishedTo.Add(groupName, groups[groupName]);
                                                    }
                                                    else
                                                    {
                                                        // Unknown groups are reported with their original
                                                        // text and the PublishedGroups element name.
                                                        _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.UnknownGroup, xmlPublishedToNodeElem.InnerText, xmlElem.Name, string.Empty));
                                                    }
                                                }
                                            }
                                        }

                                        // Trace: with News→3 and Sports→7 both matched, the
                                        // dictionary holds two entries and this array has length
                                        // 2, holding 3 and 7 in the dictionary's enumeration
                                        // order.
                                        _ipdClipInfos.ipdPublishedToID = new int[_ipdClipInfos.ipdPublishedTo.Count];
                                        int position = 0;
                                        foreach (KeyValuePair<String, int> keyval in _ipdClipInfos.ipdPublishedTo)
                                        {
                                            _ipdClipInfos.ipdPublishedToID[position++] = keyval.Value;
                                        }
                                        groups = null;
                                        break;
                                    case XML_BINS:
                                        TORVOLINMetadata.CBins bins;
                                        // Each Bin parsed here opens its own database connection.
                                        // A Bins failure makes the whole result false, but the
                                        // loop continues.
                                        if (TORVOLINMetadata.CBins.TryParse(xmlElem, _parseMode, out bins, out wm))
                                        {
                                            _ipdClipInfos.ipdBins = bins;
                                        }
                                        else
                                        {
                                            retCode = false;
                                        }
                                        _warningMessages.AddRange(wm);
                                        break;
                                    case XML_TAPEID:
                                        _ipdClipInfos.ipdTapeID = xmlElem.InnerText;
                                        // Tape IDs longer than 128 characters are cut without any
                                        // message. A 150-character value keeps its first 128
                                        // characters.
                                        if (_ipdClipInfos.ipdTapeID.Length > 128)
                                        {
                                            _ipdClipInfos.ipdTapeID = _ipdClipInfos.ipdTapeID.Substring(0, 128);
                                        }
                                        break;
                                    case XML_KEYWORDS:
                                        // A new list is created for each Keywords element, so a
                                        // second element replaces the keywords of the first.
                                        _ipdClipInfos.ipdKeywords = new System.Collections.Generic.List<IpdDataObject.Keyword>();
                                        foreach (System.Xml.XmlNode xmlKeyword in xmlElem.ChildNodes)
                                        {
                                            if (xmlKeyword is System.Xml.XmlElement)
                                            {
                                                XmlElement xmlElemKeyword = (XmlElement)xmlKeyword;
                                                // Created before the name check, but only Keyword
                                                // children are added. Other children are skipped
                                                // silently.
                                                IpdDataObject.Keyword newKeyword = new IpdDataObject.Keyword();
                                                if (xmlElemKeyword.LocalName == XML_KEYWORD)
                                                {
                                                    if (xmlElemKeyword.HasAttribute(XML_KEYWORD_TYPE))
                                                    {
                                                        string kt = xmlElemKeyword.GetAttribute(XML_KEYWORD_TYPE);
                                                        // The type is matched after lowercasing, so
                                                        // "Keyword" and "PARTICIPANT" are both accepted. An
                                                        // unknown type adds an Info message, but the keyword
                                                        // is still added with the Keyword object's default
                                                        // type, as is a keyword with no Type attribute.
                                                        if (kt.ToLower() == "keyword")
                                                        {
                                                            newKeyword.Type.Value = CIPRemoteConstants.KeywordType.KEYWORD;
                                                        }
                                                        else if (kt.ToLower() == "participant")
                                                        {
                                                            newKeyword.Type.Value = CIPRemoteConstants.KeywordType.PARTICIPANT;
                                                        }
                                                        else
                                                        {
                                                            _warningMessages.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.NotWellFormatted, kt, XML_KEYWORD_TYPE, "Unknown Keyword type"));
                                                        }
                                                    }
                                                    // The value is taken untrimmed from InnerText.
                                                    newKeyword.Value.Value = xmlElemKeyword.InnerText;
                                                    _ipdClipInfos.ipdKeywords.Add(newKeyword);
                                                }
                                            }
                                        }
                                        break;
                                    // All three names share one case, and the checks below decide
                                    // what each name does. The switch matches names exactly, so
                                    // the case-insensitive tests inside see exactly these names.
                                    case XML_USERFIELDS:
                                    case XML_PROFILE:
                                    case XML_PROFILE_INFORMATIONS:
                                        // profilInformations n'est present que dans la version 2 des profiles.
                                        if (xmlElem.LocalName.Equals("userfields", StringComparison.OrdinalIgnoreCase))
                                        {
                                            xmlUserFieldsElem = xmlElem;
                                            break;
                                        }
                                        else if (xmlElem.LocalName.Equals("profilinformations", StringComparison.OrdinalIgnoreCase))
                                        {
                                            // Quand l'element profilInformations est presents il ne faut pas importer le profil
                                            xmlProfilInfosElem = XmlTools.SelectNode(xmlElem, "metadata_definition/profiles/profile");
                                            if (xmlProfilInfosElem == null)
                                            {
                                                break;
                                            }

                                            // With profileOnly set, the step after the loop
                                            // neither looks up nor imports a profile, and user
                                            // fields are not decoded.
                                            profileOnly = true;
                                            break;
                                        }

                                        // A plain Profile element is itself the profile to look up
                                        // by GUID or to import.
                                        xmlProfilInfosElem = xmlElem;
                                        break;
                                    case XML_TC_IN_DATE:
                                        // The conversion is left to CUtil.StringToDateTime, and
                                        // this code adds no message for the value.
                                        _ipdClipInfos.ipdTCInDate = CUtilities.CUtil.StringToDateTime(xmlElem.InnerText);
                                        break;
                                    case XML_TC_OUT_DATE:
                                        _ipdClipInfos.ipdTCOutDate = CUtilities.CUtil.StringToDateTime(xmlElem.InnerText);
                                        break;
                                    case XML_CATEGORY:
                                        _ipdClipInfos.ipdCategory = xmlElem.InnerText;
                                        // Categories longer than 100 characters are cut to their
                                        // first 100, without any message.
                                        if (_ipdClipInfos.ipdCategory.Length > 100)
                                        {
                                            _ipdClipInfos.ipdCategory = _ipdClipInfos.ipdCategory.Substring(0, 100);
                                        }
                                        break;
                                    case XML_LONG_CLIP_NAME:
                                        {
                                            _ipdClipInfos.LongClipName = xmlElem.InnerText;
                                            // The length limit is applied before trimming, so a
                                            // value at the limit that ends in spaces is stored
                                            // shorter than ClipNameLongSize.
                                            if (_ipdClipInfos.LongClipName.Length > CIPRemoteConstants.ClipNameLongSize)
                                            {
                                                _ipdClipInfos.LongClipName = _ipdClipInfos.LongClipName.Substring(0, CIPRemoteConstants.ClipNameLongSize);
                                            }
                                            _ipdClipInfos.LongClipName = _ipdClipInfos.LongClipName.Trim();
                                        }
                                        break;
                                }
                            }
                        }

                        // Runs after the loop, so the relative order of the Profile and UserFields
                        // elements does not matter. Without _ImportProfile, both are ignored.
                        if (_ImportProfile)
                        {
                            if (xmlProfilInfosElem != null)
                            {
                                System.Collections.Generic.List<RenlaNix.XMLReturnCode> warningList0 = new System.Collections.Generic.List<RenlaNix.XMLReturnCode>();
                                System.Collections.Generic.List<String> warningList = new List<string>();
                                if (!profileOnly)
                                {
                                    // Looks up an existing profile only when the GUID attribute is
                                    // non-empty and differs from Guid.Empty. GUID text that the
                                    // Guid constructor rejects throws, and the outer catch turns
                                    // that into a false result.
                                    string profileGUID = CUtilities.CUtil.GetAttributeValue(xmlProfilInfosElem, TORVOLINMetadata.XML_PROFILE_GUID);
                                    int profileID2 = -1;
                                    List<IpdDataObject.Profile> profil_list = new List<Profile>();
                                    if (profileGUID != "" && profileGUID != System.Guid.Empty.ToString())
                                    {
                                        IpdDataObject.Profile x = new IpdDataObject.Profile();
                                        x.Guid.Value = new System.Guid(profileGUID);
                                        // Queries profiles through SelectFromDB on the connection
                                        // opened above, with the parsed GUID set on the query
                                        // object.
                                        profil_list = x.SelectFromDB<IpdDataObject.Profile>(ipDb, false);
                                    }
                                    if (profil_list.Count > 0)
                                    {
                                        // When profiles match, the first one's ID is used and
                                        // nothing is imported.
                                        profileID2 = profil_list[0].ID.Value;
                                    }
                                    else
                                    {
                                        // When no profile matches, ImportProfile creates one from
                                        // this element and returns its ID in profileID2 and its
                                        // messages in warningList0.
                                        MetadataII.MetadataManager.ImportProfile(xmlProfilInfosElem, out warningList0, warningList, out profileID2);
                                    }

                                    // profileID2 stays -1 when no ID was obtained. Any value of 0
                                    // or below leaves the profile ID at 0 and skips the user
                                    // fields.
                                    if (profileID2 > 0)
                                    {
                                        _ipdClipInfos.m_ipdProfileID = profileID2;
                                        if (xmlUserFieldsElem != null)
                                        {
                                            MetadataController metadataController = new MetadataController();

                                            // Loads the profile as a Custom profile and decodes
                                            // the user fields against it. The controller is kept
                                            // only when decoding succeeds, but decode messages are
                                            // appended either way.
                                            metadataController.LoadProfile(_ipdClipInfos.m_ipdProfileID, CIPRemoteConstants.ProfileType.Custom);
                                            List<RenlaNix.XMLReturnCode> wmList = new List<XMLReturnCode>();
                                            if (metadataController.CurrentProfile.DecodeDataXMLV2(xmlUserFieldsElem, out wmList))
                                            {
                                                _ipdClipInfos.ipdMetadataController = metadataController;
                                            }
                                            if (wmList.Count > 0)
                                            {
                                                _warningMessages.AddRange(wmList);
                                            }
                                        }
                                    }
                                }
                                // Messages from ImportProfile are appended. When an existing
                                // profile was found, this is the empty list created above.
                                if (warningList0 != null)
                                {
                                    _warningMessages.AddRange(warningList0);
                                }
                            }
                        }
                    }
                    else
                    {
                        retCode = false;
                    }
                }
                catch (Exception e)
                {
                    retCode = false;
                    CLog.Log.AddException(m_LogType, e);
                }
                finally
                {
                    // Releases the connection and then the reader in a try block of their own, so
                    // a cleanup error is only logged and does not change the return value.
                    try
                    {
                        if (ipDb != null)
                        {
                            ipDb.Destroy();
                            ipDb = null;
                        }
                        if (dbRead != null)
                        {
                            dbRead.Close();
                            dbRead = null;
                        }
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
                }
                return retCode;
            }
        }

        /// <summary>
        /// Class TORVOLINMetadata containing XML elements related to CBins
        /// </summary>
        public class CBins
        {
            /// <summary>
            /// Starts empty. Only Bin elements that parsed are added, in document order.
            /// </summary>
            private List<TORVOLINMetadata.CBin>      m_Bins = new List<CBin>();
            public List<TORVOLINMetadata.CBin> Bins
            {
                get { return m_Bins; }
                set { m_Bins = value; }
            }

            /// <summary>
            /// Walks the Bin children of a Bins element and ignores other children. A failing bin
            /// is left out and makes the result false, while its messages are still appended to
            /// _errors.
            /// </summary>
            public static bool TryParse(System.Xml.XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, out TORVOLINMetadata.CBins _bins, out List<XMLReturnCode> _errors)
            {
                bool retCode = true;
                List<XMLReturnCode> warningMessages = new List<XMLReturnCode>();
                _bins = null;
                _errors = new List<XMLReturnCode>();
                try
                {
                    // Wrong element name: returns false, and _bins stays null.
                    if (_xmlElem.LocalName == XML_BINS)
                    {
                        _bins = new TORVOLINMetadata.CBins();
                        
                        foreach (System.Xml.XmlNode xmlNode in _xmlElem.ChildNodes)
                        {
                            if (xmlNode is System.Xml.XmlElement)
                            {
                                System.Xml.XmlElement xmlElem = (System.Xml.XmlElement)xmlNode;
                                string localName = xmlElem.LocalName;
                                switch (localName)
                                {
                                    case XML_BIN:
                                        TORVOLINMetadata.CBin bin;
                                        if (TORVOLINMetadata.CBin.TryParse(xmlElem, _parseMode, out bin, out warningMessages))
                                        {
                                            _bins.Bins.Add(bin);
                                        }
                                        else
                                        {
                                            retCode = false;
                                        }
                                        _errors.AddRange(warningMessages);
                                        break;
                                }
                            }
                        }

                    }
                    else
                    {
                        retCode = false;
                    }
                }
                catch (Exception e)
                {
                    retCode = false;
                    CLog.Log.AddException(m_LogType, e);
                }
                return retCode;
            }
        }

        /// <summary>
        /// Class TORVOLINMetadata containing XML elements related to Bins
        /// </summary>
        public class CBin
        {
            /// <summary>
            /// Stays Guid.Empty when the Bin has no GUID attribute or its text is rejected by the
            /// Guid constructor.
            /// </summary>
            private System.Guid m_BinGuid = Guid.Empty;
            public System.Guid BinGuid
            { 
                get { return m_BinGuid;} 
                set{m_BinGuid = value;} 
            }

            /// <summary>
            /// Database ID of an existing bin, found first by GUID and then by name. Null means
            /// neither lookup matched.
            /// </summary>
            private Nullable<int> m_ID = null;

            public Nullable<int> ID
            {
                get { return m_ID; }
                set { m_ID = value; }
            }

            /// <summary>
            /// ID of the owner resolved from the Owner attribute. It stays null when that user is
            /// not found or the ID column is NULL.
            /// </summary>
            private Nullable<int> m_UserID = null;

            public Nullable<int> UserID
            {
                get { return m_UserID; }
                set { m_UserID = value; }
            }

            private string m_Name;

            public string Name
            {
                get { return m_Name; }
                set { m_Name = value; }
            }

            /// <summary>
            /// Created empty by the constructor, so it is not null even for a bin without a
            /// PublishedGroups attribute.
            /// </summary>
            private Dictionary<String, int> m_PublishedTo;

            public Dictionary<String, int> PublishedTo
            {
                get { return m_PublishedTo; }
                set { m_PublishedTo = value; }
            }

            /// <summary>
            /// Stays null until a PublishedGroups attribute is processed, and then holds the
            /// matched group IDs.
            /// </summary>
            private int[] m_PublishedToID;

            public int[] PublishedToID
            {
                get { return m_PublishedToID; }
                set { m_PublishedToID = value; }
            }

            /// <summary>
            /// The Bin element this object came from, recorded by TryParse.
            /// </summary>
            private System.Xml.XmlElement m_XMLElement;

            public System.Xml.XmlElement XMLElement
            {
                get { return m_XMLElement; }
                set { m_XMLElement = value; }
            }


            public CBin()
            {
                m_PublishedTo = new Dictionary<string, int>();
            }

            /// <summary>
            /// Reads one Bin element. The GUID attribute gives an existing bin ID, Owner gives a
            /// user ID, PublishedGroups gives group IDs, and the trimmed text gives the name, with
            /// a lookup by name when no ID was found by GUID. Unknown values add messages, and an
            /// exception returns false.
            /// </summary>
            public static bool TryParse(System.Xml.XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, out TORVOLINMetadata.CBin _bin, out List<XMLReturnCode> _errors)
            {
                bool retCode = true;
                List<XMLReturnCode> warningMessages = new List<XMLReturnCode>();
                _bin = null;
                _errors = new List<XMLReturnCode>();
                CIpRemoteDb.CIpRemoteDb ipDb = null;
                SqlDataReader dbRead = null;
                try
                {
                    if (_xmlElem.LocalName == XML_BIN)
                    {
                        _bin = new TORVOLINMetadata.CBin();
                        // This connection serves the owner and group queries. GetBinID and
                        // GetBinIDFromName each open and release a connection of their own.
                        ipDb = new CIpRemoteDb.CIpRemoteDb("TORVOLINMetadata.TryParse", m_LogType);
                        _bin.XMLElement = _xmlElem;

                        if (_xmlElem.HasAttribute(XML_BIN_GUID))
                        {
                            string guid = string.Empty;
                            try
                            {
                                guid = _xmlElem.GetAttribute(XML_BIN_GUID);
                                _bin.BinGuid = new System.Guid(guid);
                                // GetBinID returns -1 when no bin row has this GUID, and m_ID then
                                // stays null.
                                int existingBinID = GetBinID(_bin.BinGuid.ToString());
                                if (-1 != existingBinID)
                                {
                                    _bin.m_ID = new Nullable<Int32>(existingBinID); //Already in DB
                                }
                            }
                            catch (System.FormatException)
                            {
                                // Rejected GUID text adds an Info with the code None, naming the
                                // attribute and its text.
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.None, guid, XML_BIN_GUID, string.Empty));
                            }
                        }

                        if (_xmlElem.HasAttribute(XML_OWNER))
                        {
                            string ownerLogin = _xmlElem.GetAttribute(XML_OWNER);

                            byte userType = (byte)UserManager.TorvoLinUserType.User;
                            byte userStatus = (byte)UserManager.TorvoLinUserStatus.Enabled;

                            // The owner rule here is the same as for clip infos: an enabled
                            // account of the User type whose lowercased login equals the attribute
                            // text. A found row with a NULL ID leaves UserID null.
                            if (ipDb.Select(ref dbRead, "SELECT ID, Login FROM Users WHERE Type = @1 AND Status=@2 AND LOWER(Login)=@3", userType, userStatus, ownerLogin) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                if (dbRead.Read())
                                {
                                    if (!dbRead.IsDBNull(0))
                                    {
                                        int value1 = dbRead.GetInt32(0);
                                        _bin.UserID = new Nullable<int>(value1);
                                    }
                                }
                                else
                                {
                                    // A query that runs but finds no row adds an Info with
                                    // DBFault. A failing Select adds a Warning with UnknownValue
                                    // instead.
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.DBFault, ownerLogin, XML_OWNER, string.Empty));
                                }
                                dbRead.Close();
                                dbRead = null;
                            }
                            else
                            {
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Warning, XMLReturnCode.Code.UnknownValue, ownerLogin, XML_OWNER, string.Empty));
                            }
                        }
                        if (_xmlElem.HasAttribute(XML_PUBLISHED_GROUP))
                        {
                            Dictionary<String, int> groups = new Dictionary<String, int>();
                            // Lecture des groupes de diffusion connus
                            byte groupType = (byte)UserManager.TorvoLinUserType.Group;
                            byte status = (byte)UserManager.TorvoLinUserStatus.Enabled;

                            // Loads every enabled group keyed by lowercase name. As in clip infos,
                            // two names that differ only in case make Add throw, and the parse
                            // returns false.
                            if (ipDb.Select(ref dbRead, "SELECT ID,Name FROM Users WHERE Type = @1 AND Status=@2", groupType, status) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                while (dbRead.Read())
                                {
                                    groups.Add(dbRead.GetString(1).ToLower(), dbRead.GetInt32(0));
                                }
                            }
                            // Closes the reader whether or not the Select returned OK.
                            if (dbRead != null)
                            {
                                dbRead.Close();
                                dbRead = null;
                            }

                            string publishedToString = _xmlElem.GetAttribute(XML_PUBLISHED_GROUP);
                            if (publishedToString != null)
                            {
                                // Trace: "News;Sports" becomes "news" and "sports". A trailing
                                // semicolon, as in "News;", adds an empty entry that is reported
                                // as an unknown group, while "news;News" makes the second Add
                                // throw, so the parse returns false.
                                string[] groupsStr = publishedToString.ToLower().Split(';');
                                foreach (string groupName in groupsStr)
                                {
                                    if (groups.ContainsKey(groupName))
                                    {
                                        _bin.PublishedTo.Add(groupName, groups[groupName]);
                                    }
                                    else
                                    {
                                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Info, XMLReturnCode.Code.UnknownGroup, groupName, XML_PUBLISHED_GROUP, string.Empty));
                                    }
                                }

                                // Rebuilt from PublishedTo, so the array holds the same IDs in the
                                // dictionary's enumeration order.
                                _bin.PublishedToID = new int[_bin.PublishedTo.Count];
                                int position = 0;
                                foreach (KeyValuePair<String, int> keyval in _bin.PublishedTo)
                                {
                                    _bin.PublishedToID[position++] = keyval.Value;
                                }
                                groups = null;
                            }
                        }

                        // The name is the element's trimmed text, so a Bin that carries only
                        // attributes gets an empty name.
                        _bin.Name = _xmlElem.InnerText.Trim();

                        // The name lookup runs only when the GUID gave no ID and the name is not
                        // empty, so a GUID match takes priority over a name match.
                        if (!_bin.ID.HasValue && (_bin.Name.Length > 0))
                        {
                            int existingBinIDFromName = GetBinIDFromName(_bin.Name);

                            if (-1 != existingBinIDFromName)
                            {
                                _bin.m_ID = new Nullable<Int32>(existingBinIDFromName); //Already in DB
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Returns false, and _bin keeps the partly filled object.
                    retCode = false;
                    CLog.Log.AddException(m_LogType, e);
                }
                finally
                {
                    try
                    {
                        if (dbRead != null)
                        {
                            dbRead.Close();
                            dbRead = null;
                        }
                        if (ipDb != null)
                        {
                            ipDb.Destroy();
                            ipDb = null;
                        }

                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
                }
                return retCode;
            }

            /// <summary>
            /// Return the bin id from the bin guid
            /// </summary>
            /// <param name="_guid"></param>
            /// <returns></returns>
            static int GetBinID(string _guid)
            {
                // Looks up a bin by GUID on a connection opened just for this query. Every row is
                // read, so when several match, the last non-NULL ID wins. Returns -1 when no row
                // matches, when the Select does not return OK, or when an exception is logged.
                CIpRemoteDb.CIpRemoteDb ipDb = null;
                SqlDataReader dbRead = null;
                int retCode = -1;
                try
                {
                    ipDb = new CIpRemoteDb.CIpRemoteDb("GetBinID", m_LogType);
                    String sql = "Select ID from Bin where Guid = @1";
                    // The reader is used only when the Select returned OK and actually provided a
                    // reader.
                    if ((ipDb.Select(ref dbRead, sql, _guid) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK) && (dbRead != null))
                    {
                        while (dbRead.Read())
                        {
                            if (!dbRead.IsDBNull(0))
                            {
                                retCode = dbRead.GetInt32(0);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
                finally
                {
                    try
                    {
                        if (dbRead != null)
                        {
                            dbRead.Close();
                            dbRead = null;
                        }
                        if (ipDb != null)
                        {
                            ipDb.Destroy();
                            ipDb = null;
                        }
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
                }
                return retCode;
            }

            /// <summary>
            /// Return the bin id from the bin name
            /// </summary>
            /// <param name="_name"></param>
            /// <returns></returns>
            static int GetBinIDFromName(string _name)
            {
                // Same steps as GetBinID, matching on Name instead of GUID. With duplicate names,
                // the last non-NULL ID read is returned, and -1 means no match or a logged
                // failure.
                CIpRemoteDb.CIpRemoteDb ipDb = null;
                SqlDataReader dbRead = null;
                int retCode = -1;
                try
                {
                    ipDb = new CIpRemoteDb.CIpRemoteDb("GetBinIDFromName", m_LogType);
                    String sql = "Select ID from Bin where Name = @1";
                    if ((ipDb.Select(ref dbRead, sql, _name) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK) && (dbRead != null))
                    {
                        while (dbRead.Read())
                        {
                            if (!dbRead.IsDBNull(0))
                            {
                                retCode = dbRead.GetInt32(0);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
                finally
                {
                    try
                    {
                        if (dbRead != null)
                        {
                            dbRead.Close();
                            dbRead = null;
                        }
                        if (ipDb != null)
                        {
                            ipDb.Destroy();
                            ipDb = null;
                        }
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
                }
                return retCode;
            }
        }
    }
}
