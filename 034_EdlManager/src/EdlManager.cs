/*
 * Turns a playlist into an EDL XmlDocument, and keeps a static media item cache in step with
 * server notifications. The static constructor subscribes the two notify handlers and reads the
 * ExportLogsWithEDL setting from the remote database. The handlers evict single assets from the
 * cache or clear it. ExportPlaylist wraps CreatePlNode. In the low-resolution mode, CreatePlNode
 * first walks the standard segments, sums their durations and, through CheckHiResContent and the
 * cache, stops at the first clip without hi-res media; it may also ask the user to confirm a long
 * playlist that ends in black. It then builds the root element with namespace and schema
 * attributes, and appends the edit made by PlaylistToCEdlEdit and CEdlEdit.ToXML. Failures are
 * logged through CLog and come back as a null or partial result rather than as an exception.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Drawing;
using CLog = Log.CLog;
using RenlaNix;
using IpdDataObject;
using ErrorManager;
using MetadataII;
using StatusPollingII;
using CAVSP;


namespace EdlManager
{
    public partial class EdlManager
    {
        #region Xml constante

        /// <summary>
        /// Namespace URI and schema file, written as the value of the schemaLocation attribute in
        /// CreatePlNode; the two halves are separated by a single space, as that attribute expects
        /// pairs.
        /// </summary>
        public const string schemaLocation = @"http://www.torbetor.example/TORBETOR_EDL http://schemas.torbetor.example/XMLSchema/v1/TORBETOR_EDL.xsd";
        /// <summary>
        /// CreatePlNode binds this URI to the prefix "xs", so the attribute it writes comes out as
        /// xs:schemaLocation.
        /// </summary>
        public const string xsi = @"http://www.w3.org/2001/XMLSchema-instance";
        /// <summary>
        /// Default namespace of the EDL root, used both as the namespace of the created element and
        /// as the literal value of the xmlns attribute.
        /// </summary>
        public const string xmlns = "http://www.torbetor.example/TORBETOR_EDL";
        public const string evsmd = @"http://www.torbetor.example/XMLSchema/Metadatas/";
        public const string evstyp = @"http://www.torbetor.example/XMLSchema/Types/";

        /// <summary>
        /// The low-resolution export mode prefixes the root element with this; the classical mode
        /// writes the root unprefixed.
        /// </summary>
        public const string namespaceEdl = "evsedl";
        public const string namespaceTyp = "evstyp";
        public const string namespaceMetadata = "evsmd";

        /// <summary>
        /// Start mode texts as they appear in the XML; XML values are case-sensitive, so the
        /// lowercase spelling must be kept.
        /// </summary>
        public const string StartModeAuto = "auto";
        public const string StartModeGpi = "gpi";
        public const string StartModeManual = "manually";
        public const string StartModeOnTime = "ontime";
        public const string StartModeJumpOnTime = "jumpontime";

        /// <summary>
        /// Stop mode texts, lowercase for the same reason as the start modes.
        /// </summary>
        public const string StopModeNoStill = "nostill";
        public const string StopModeLastFrame = "lastframe";
        public const string StopModeFirstFrame = "firstframe";
        public const string StopModetransitionTimer = "transitiontimer";

        /// <summary>
        /// Ratio texts; CreatePlNode also passes the "1.0" entry as the version of the XML
        /// declaration.
        /// </summary>
        public const string TORBETOR_EDL_VIDEORATIO_16_9 = "16/9";
        public const string TORBETOR_EDL_VIDEORATIO_1_0 = "1.0";
        public const string TORBETOR_EDL_VIDEORATIO_4_3 = "4/3";
        public const string TORBETOR_EDL_VIDEORATIO_2_21_1 = "2.21/1";

        // Lagacy
        public const string XML_TORBETOR_EDL = "edl";
        /// <summary>
        /// Several names here share the same text, such as "version", "name" and "type"; each is
        /// meant for a different parent element.
        /// </summary>
        public const string XML_TORBETOR_EDL_version = "version";
        public const string XML_TORBETOR_EDL_Edit = "edit";

        public const string XML_TORBETOR_EDL_NAME = "name";
        public const string XML_TORBETOR_EDL_ID = "id";// ID integer n
        public const string XML_TORBETOR_EDL_GUID = "guid"; //GUID
        public const string XML_TORBETOR_EDL_ELEMINFO_METADATA = "metadata_cf";
        public const string XML_TORBETOR_EDL_BIN_GUID = "GUID"; //GUID

        public const string XML_TORBETOR_EDL_DESCRIPTION = "description";
        public const string XML_TORBETOR_EDL_DURATION = "duration";
        public const string XML_TORBETOR_EDL_INSERTION = "insertion"; //tcode
        public const string XML_TORBETOR_EDL_INTEREST = "interest"; //int
        public const string XML_TORBETOR_EDL_CREATIONDATE = "creationdate";
        public const string XML_TORBETOR_EDL_METADATA = "metadata";
        public const string XML_TORBETOR_EDL_GROUP = "group";
        public const string XML_TORBETOR_EDL_LOOP = "loop";

        public const string XML_TORBETOR_EDL_TRACKINFO = "trackinfo";
        public const string XML_TORBETOR_EDL_VARID = "varid";

        public const string XML_TORBETOR_EDL_AUDIOLAYOUT = "audiolayout";
        public const string XML_TORBETOR_EDL_AUDIOTYPE = "audiotype";
        public const string XML_TORBETOR_EDL_AUDIOOUTPUT = "audiooutput";

        public const string XML_TORBETOR_EDITINFO = "editinfo";
        public const string XML_TORBETOR_EDITINFO_APPLICATION = "application";
        public const string XML_TORBETOR_EDITINFO_APPLICATION_NAME = "name";
        public const string XML_TORBETOR_EDITINFO_APPLICATION_VERSION = "version";
        public const string XML_TORBETOR_EDITINFO_UMID = "umid";
        public const string XML_TORBETOR_EDITINFO_VIDEOTYPE = "videotype"; // enum 0 SD,1 HD
        public const string XML_TORBETOR_EDITINFO_VIDEORATIO = "videoratio"; // enum 16/9(0) 4/3(1) 2,21/1(2)
        public const string XML_TORBETOR_EDITINFO_VIDEOSYSTEM = "videosystem"; // enum 525(0) 625(1)
        public const string XML_TORBETOR_EDITINFO_CAMERAS = "cameras";//cameramap
        public const string XML_TORBETOR_EDITINFO_CAMERAID = "cameraid";//cameramap
        public const string XML_TORBETOR_EDITREF = "editreference";
        public const string XML_TORBETOR_EDITREF_ID = "ref";

        public const string XML_TORBETOR_IN = "in";

        public const string XML_TORBETOR_STARTMODE = "startmode";
        public const string XML_TORBETOR_STARTMODE_GPI = "gpi";
        public const string XML_TORBETOR_STARTMODE_TIME = "startmodetime";
        public const string XML_TORBETOR_STARTMODE_TYPE = "type";

        public const string XML_TORBETOR_STOPMODE = "stopmode";
        public const string XML_TORBETOR_TRANSITIONTIMER = "transitiontimer";
        public const string XML_TORBETOR_STOPMODE_TYPE = "type";

        public const string XML_TORBETOR_SPEED = "speed";
        public const string XML_TORBETOR_SPEED_NUM = "numerator";
        public const string XML_TORBETOR_SPEED_DEN = "denominator";

        public const string XML_TORBETOR_COMMENTARY = "commentary";
        public const string XML_TORBETOR_TRACK = "track";
        public const string XML_TORBETOR_COMMENTARY_CONTENT = "content";
        public const string XML_TORBETOR_MARKER = "marker";

        public const string XML_TORBETOR_ELEMENT = "element";
        public const string XML_TORBETOR_ELEMINFO = "elementinfo";
        public const string XML_TORBETOR_MEDIA = "media";
        public const string XML_TORBETOR_EFFECT = "effect";
        public const string XML_TORBETOR_EVENT = "event";
        public const string XML_TORBETOR_MEDIAITEM = "mediaitem";
        public const string XML_TORBETOR_PROXY = "proxy";
        public const string XML_TORBETOR_VIRTUALMEDIAITEM = "virtualmediaitem";
        public const string XML_TORBETOR_VIRTUALMEDIAITEM_TYPE = "type";
        public const string XML_TORBETOR_LOG = "log";
        public const string XML_TORBETOR_TRANSITION = "transitioneffect";
        public const string XML_TORBETOR_TRACKEFFECT = "trackeffect";

        public const string XML_TORBETOR_EDL_TYPE = "type";
        public const string XML_TORBETOR_EDL_PARAMETER = "parameters";
        public const string XML_TORBETOR_EDL_KEY = "key";
        public const string XML_TORBETOR_EDL_value = "value";

        public const string XML_TORBETOR_EDL_XTLIST = "xt_list";
        public const string XML_TORBETOR_EDL_PUBLISHEDGROUP = "publishedgroups";

        public const string XML_TORBETOR_EDL_TYPE_ARRAY = "array";
        public const string XML_TORBETOR_EDL_TYPE_INTEGER = "integer";
        public const string XML_TORBETOR_EDL_TYPE_STRING = "string";
        public const string XML_TORBETOR_EDL_TYPE_COLOR = "color"; // type for playlist test color backgroung , color, logo  and ruban

        public const string XML_TORBETOR_EDL_KEYWORDS = "keywords";
        /// <summary>
        /// Unlike most names here, these begin with a capital letter, as do "GUID", "Owner", "Bin"
        /// and "UserFields". XML names are case-sensitive, so changing the case produces a
        /// different element or attribute.
        /// </summary>
        public const string XML_TORBETOR_EDL_KEYWORD = "Keyword";
        public const string XML_TORBETOR_EDL_KEYWORD_TYPE = "Type";

        public const string XML_TORBETOR_EDL_TAPEID = "tapeid";

        public const string XML_TORBETOR_EDL_PROFILE = "profile";
        public const string XML_TORBETOR_EDL_USERFIELD = "userfields";
        public const string XML_TORBETOR_EDL_OWNER = "owner";
        public const string XML_TORBETOR_EDL_BIN_OWNER = "Owner";

        public const string XML_TORBETOR_EDL_GANGED = "ganged";
        public const string XML_TORBETOR_EDL_GANGEDLISTGUID = "GangListGUID"; //GUID
        public const string XML_TORBETOR_EDL_GANGEDLISTPOSITION = "GangListPosition";

        public const string XML_TORBETOR_EDL_FILLANDKEY = "fillandkey";
        public const string XML_TORBETOR_EDL_FILLANDKEYGUID = "fillandkeyguid"; //GUID
        public const string XML_TORBETOR_EDL_FILLANDKEYTYPE = "fillandkeytype";

        public const string XML_TORBETOR_EDL_BINS = "bins";
        public const string XML_TORBETOR_EDL_BIN = "Bin";
        public const string XML_TORBETOR_EDL_BINPUBLISHEDGRP = "PublishedGroups";

        public const string XML_TORBETOR_EDL_FORECOLOR = "foreground_color"; //key
        public const string XML_TORBETOR_EDL_BACKCOLOR = "background_color"; //key

        public const string XML_TORBETOR_EDL_TAGOFFSET = "start"; //key
        public const string XML_TORBETOR_EDL_TAGPOSITION = "position"; //key
        public const string XML_TORBETOR_EDL_ESTIMATEDDURATION = "estimated_duration";

        public const string XML_TORBETOR_EDL_LASTMODIFICATION = "modification_date";
        public const string XML_TORBETOR_EDL_TYPE_DATETIME = "datetime"; // type modification_date

        public const string XML_TORBETOR_EDL_MATRIX = "matrix";
        public const string XML_TORBETOR_EDL_BOUNDARYMODE = "boundary"; // inout ou globalinout

        public const string XML_TORBETOR_EDL_USERFIELD_NODE = "UserFields";

        public const string XML_TORBETOR_EDL_RGB_COLOR = "RGBColour";
        public const string XML_TORBETOR_EDL_BRAVEREN_COLOR = "BraverenColour";

        public const string XML_TORBETOR_EDL_PARTIN = "part_in"; //key
        public const string XML_TORBETOR_EDL_PARTOUT = "part_out"; //key

        public const string XML_TORBETOR_TRACKINFO_DEFAULTEFFECT = "defaulteffect";
        public const string XML_TORBETOR_TRACKINFO_SELECTED = "selected";
        public const string XML_TORBETOR_TRACKINFO_GRAPHICINFO = "graphicinfo";
        public const string XML_TORBETOR_FREEZE_TYPE = "on_frame";
        #endregion

        /// <summary>
        /// Passed to each CLog.AddException call in this class and to the CIpRemoteDb constructor.
        /// </summary>
        private static int m_LogType = 182;
        /// <summary>
        /// One cache shared by all static methods. The notify handlers evict from it or clear it,
        /// and CheckHiResContent reads from it.
        /// </summary>
        private static MediaItemCache s_MediaItemCache = new MediaItemCache();
        /// <summary>
        /// Starts at true and is overwritten by the static constructor from the database parameter.
        /// </summary>
        private static bool s_ExportLogsWithEDL = true;

        /// <summary>
        /// Per-instance state behind the Version and Edl properties; the static export path does
        /// not touch it.
        /// </summary>
        private int m_version;
        private CEdlEdit m_edl;


        /// <summary>
        /// Runs once before the first use of the class: it hooks the cache-invalidation handlers,
        /// then loads ExportLogsWithEDL. Each stage has its own try, so a failure in one does not
        /// skip the other, and the constructor itself never throws.
        /// </summary>
        static EdlManager()
        {
            try
            {
                IpClientAssetItemNotify.Event_DataReceived += new EventHandler(Event_IpClientAssetItemNotify);
                IpClientDirectoryNotify.Event_DataReceived += new EventHandler(Event_IpClientDirectoryNotify);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            CIpRemoteDb.CIpRemoteDb db = null;
            System.Data.SqlClient.SqlDataReader reader = null;
            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("EdlManager", m_LogType);
                string exportLogsWithEDLStr = "";
                db.GetParameter("ExportLogsWithEDL", out exportLogsWithEDLStr);
                // bool.TryParse sets its out value to false when parsing fails, so the flag is
                // reset here. For example, "False" gives false, while "" or "no" both end as true.
                if (exportLogsWithEDLStr == "" || !bool.TryParse(exportLogsWithEDLStr, out s_ExportLogsWithEDL))
                {
                    s_ExportLogsWithEDL = true;
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup runs whether or not the parameter read succeeded, and a failure while
                // cleaning up is logged instead of escaping the static constructor.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Removing with a freshly built delegate works because delegates over the same static
        /// method compare equal. The shared cache is then emptied and disposed.
        /// </summary>
        private static void Dispose()
        {
            try
            {

                IpClientAssetItemNotify.Event_DataReceived -= new EventHandler(Event_IpClientAssetItemNotify);
                s_MediaItemCache.Clear();
                s_MediaItemCache.Dispose();

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Clears the whole media item cache when the directory sends a resync notify; other orders
        /// are ignored.
        /// </summary>
        public static void Event_IpClientDirectoryNotify(object sender, EventArgs e)
        {
            RenlaNix.CEventData _tmpClass = null;

            _tmpClass = ((RenlaNix.CEventData)e);
            try
            {
                // A command value outside 0 to 255 makes Convert.ToByte throw; the catch below
                // logs it and the cache is left as is.
                byte GenericNodeOrder = Convert.ToByte(_tmpClass.intCommande);

                switch (GenericNodeOrder)
                {
                    case (byte)CIPRemoteConstants.GenericNodeOrder.ENode_TSM_GenericCommandNotify_ResyncNotify:                    
                        s_MediaItemCache.Clear();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }

        }
        /// <summary>
        /// Keeps s_MediaItemCache consistent with asset item changes announced by the server.
        /// Per-item orders evict one entry, and bulk orders clear everything.
        /// </summary>
        public static void Event_IpClientAssetItemNotify(object sender, EventArgs e)
        {
            RenlaNix.CEventData _tmpClass = null;

            _tmpClass = ((RenlaNix.CEventData)e);
            int assetId = -1;
            try
            {
                // Every order that reads an id expects objParameters to be an object array whose
                // element 1 is itself an object array holding the asset id at index 0. Another
                // shape throws, and the catch logs it.
                switch (Convert.ToByte(_tmpClass.intCommande))
                {
                    // A declared media item only has its ids read; the cache is not changed.
                    case (byte)CIPRemoteConstants.AssetItemOrder.EAssetItemOrder_DeclareMediaItem:
                        assetId = (int)((object[])((object[])_tmpClass.objParameters)[1])[0];
                        int remoteId = (int)((object[])((object[])_tmpClass.objParameters)[1])[3];
                        break;
                    // A destroyed item, or one whose path was replaced, is dropped, so the cache
                    // no longer holds its old data.
                    case (byte)CIPRemoteConstants.AssetItemOrder.EAssetItemOrder_Destroy:
                    case (byte)CIPRemoteConstants.AssetItemOrder.EAssetItemOrder_DeclareMI_ReplacePath:
                        assetId = (int)((object[])((object[])_tmpClass.objParameters)[1])[0];
                        s_MediaItemCache.RemoveAssetItem(assetId);
                        break;
                    case (byte)CIPRemoteConstants.AssetItemOrder.EAssetItemOrder_AssetItemError:
                        assetId = (int)((object[])((object[])_tmpClass.objParameters)[1])[0];
                        s_MediaItemCache.RemoveAssetItem(assetId);
                        break;
                    // These orders can affect many items at once, so the whole cache is emptied
                    // instead of tracking individual ids.
                    case (byte)CIPRemoteConstants.AssetItemOrder.EAssetItemOrder_DestroyAllMediaItemFromBin:
                    case (byte)CIPRemoteConstants.AssetItemOrder.EAssetItemOrder_ReimportBraverenBinError:
                    case (byte)CIPRemoteConstants.AssetItemOrder.EAssetItemOrder_DestroyAllWrongMediaItem:
                    case (byte)CIPRemoteConstants.AssetItemOrder.EAssetItemOrder_DestroyAllRedundantXavidFiles:
                        s_MediaItemCache.Clear();
                        break;
                    // This order goes through RemoveAsset instead of RemoveAssetItem, which the
                    // other per-id orders use.
                    case (byte)CIPRemoteConstants.AssetItemOrder.EAssetItemOrder_DonotConformMediaBecauseTwoVersions:
                        int assetId2 = (int)((object[])((object[])_tmpClass.objParameters)[1])[0];
                        s_MediaItemCache.RemoveAsset(assetId2);

                        break;
                    default:
                        break;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }

        }

        public int Version
        {
            get { return m_version; }
            set { m_version = value; }
        }

        public CEdlEdit Edl
        {
            get { return m_edl; }
            set { m_edl = value; }
        }

        /// <summary>
        /// Convenience overload that exports in the classical mode.
        /// </summary>
        public static XmlDocument ExportPlaylist(PlaylistItem _pl, TimeCode _tcRef)
        {
            return ExportPlaylist(_pl, _tcRef, CIPRemoteConstants.EdlExportMode.EdlExportMode_Classical);
        }

        /// <summary>
        /// Builds a new document around the root from CreatePlNode. It returns null when
        /// CreatePlNode produces nothing, for example after a refused or cancelled low-resolution
        /// export.
        /// </summary>
        public static XmlDocument ExportPlaylist(IpdDataObject.PlaylistItem _pl, TimeCode _tcRef, CIPRemoteConstants.EdlExportMode _exportMode)
        {
            XmlDocument outDoc = null; // Le doc Xml qui sera retourné
            try
            {
                outDoc = new XmlDocument();
                XmlElement pNode = CreatePlNode(_pl, _tcRef, outDoc, _exportMode);
                if (pNode != null)
                {
                    // The XML declaration that CreatePlNode inserted while the document was still
                    // empty stays the first child, so the root lands after it.
                    outDoc.AppendChild(pNode);
                    // remove empty name space only in Edl export
                    XmlTools.RemoveXmlEmptyNamespace(outDoc.DocumentElement);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                // Si il y a une erreur que peut on retourner ?
                CLog.Log.AddException(m_LogType, e);
            }
            // After an exception, the document built so far is returned instead of null, so
            // callers may get an empty or partial document.
            return outDoc;
        }

        /// <summary>
        /// Builds and returns the edl element; the caller attaches it to the document. In the
        /// low-resolution mode it first checks the playlist and may refuse, with an error message,
        /// or be cancelled by the user; in both cases it returns null. Any exception also yields
        /// null.
        /// </summary>
        public static XmlElement CreatePlNode(IpdDataObject.PlaylistItem _pl, TimeCode _tcRef, XmlDocument _xmlDoc, CIPRemoteConstants.EdlExportMode _exportMode)
        {
            XmlElement pEdlNode = null; // La balise playlist
            try
            {
                UInt32 totalDuration = 0;
                // Default video format taken from the SDTI time code status; it is replaced only
                // when a suitable segment below carries its own format.
                byte videoFormat = (byte)StatusPollingClient.GetSDTITcIn().VideoFormat;
                bool videoFormatFound = false;

                bool contensHiRes = true;
                bool continueMsgFlow = true;
                bool endWithBlack = false;

                // Only the low-resolution mode checks hi-res availability and the end-of-day
                // length; the other modes go straight to building the XML.
                if (_exportMode == CIPRemoteConstants.EdlExportMode.ExportLOResPl)
                {
                    // A playlist counts as ending in black when its last element's clip id equals
                    // the id mapped to Color.Black; an empty playlist never does.
                    if (_pl.PlaylistElems.Count > 0 && _pl.PlaylistElems[_pl.PlaylistElems.Count - 1].Value.ClipLouthID.Value == CUtilities.s_BlackClipColorDico[Color.Black])
                        endWithBlack = true;

                    // Only standard segments are considered. The loop stops at the first segment
                    // found without hi-res content, so totalDuration and videoFormat then cover
                    // only the segments up to that point.
                    for (int i = 0; i < _pl.PlaylistElems.Count; i++)
                    {
                        if (_pl.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ElemPlsType_SegmentStd)
                        {
                            // The first standard segment that is neither black nor virtual and has
                            // a format above zero sets the format; later segments do not change
                            // it.
                            if (!videoFormatFound &&
                                !_pl.PlaylistElems[i].Value.IsBlackClip.Value &&
                                !_pl.PlaylistElems[i].Value.IsVirtualClip.Value &&
                                _pl.PlaylistElems[i].Value.VideoFormat.Value > 0)
                            {
                                videoFormat = _pl.PlaylistElems[i].Value.VideoFormat.Value;
                                videoFormatFound = true;
                            }
                            // This sums the frames between VideoBorneIn and VideoBorneOut of each
                            // standard segment, black clips included. An out point at or below its
                            // in point adds nothing.
                            if (_pl.PlaylistElems[i].Value.VideoBorneOut.Value > _pl.PlaylistElems[i].Value.VideoBorneIn.Value)
                                totalDuration += _pl.PlaylistElems[i].Value.VideoBorneOut.Value - _pl.PlaylistElems[i].Value.VideoBorneIn.Value;

                            // A virtual clip always counts as having no hi-res content. A black
                            // clip leaves the flag as the previous segment set it, and any other
                            // clip sets it from the cache lookup.
                            if (_pl.PlaylistElems[i].Value.IsVirtualClip.Value)
                                contensHiRes = false;
                            else
                                if (!_pl.PlaylistElems[i].Value.IsBlackClip.Value)
                                    contensHiRes = CheckHiResContent(_pl.PlaylistElems[i].Value.AssetID.Value);
                                
                            if (!contensHiRes)
                                break;
                        }
                    }
                    if (endWithBlack)
                    {
                        // CHECK IF THE PL >= 23:55:00

                        UInt32 hiResTotalDurationMinimum = (new TimeCode(new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 55, 0), (UInt32)0, false, videoFormat, StatusPollingClient.GetSDTITcIn().Type)).ToIRQ();
                        // The threshold is today's date at 23:55:00 with zero frames, in the
                        // chosen videoFormat and the SDTI time code type, converted by ToIRQ for
                        // comparison with totalDuration. Reaching it shows FrmExportEditRecMsg,
                        // and any answer other than OK cancels the export.
                        if (totalDuration >= hiResTotalDurationMinimum)
                        {
                            using (FrmExportEditRecMsg frm = new FrmExportEditRecMsg())
                            {
                                if (frm.ShowDialog() != DialogResult.OK)
                                    continueMsgFlow = false;
                            }
                        }
                    }
                }
                // && binds tighter than ||, so the XML is always built in the other modes. In the
                // low-resolution mode it is built only when the user did not cancel and every
                // checked segment has hi-res content.
                if (continueMsgFlow && contensHiRes != false || _exportMode != CIPRemoteConstants.EdlExportMode.ExportLOResPl)
                {
                    int versionInt = 0;

                    #region Creation balise Edl 

                    // The low-resolution root is created with the "evsedl" prefix in the EDL
                    // namespace; the classical root is unprefixed in the same namespace.
                    if (_exportMode == CIPRemoteConstants.EdlExportMode.ExportLOResPl)
                    {
                        pEdlNode = _xmlDoc.CreateElement(namespaceEdl, XML_TORBETOR_EDL, xmlns);
                        //version is always 0 (number)
                    }
                    else
                    {
                        pEdlNode = _xmlDoc.CreateElement(XML_TORBETOR_EDL, xmlns);
                    }

                    // If the caller's document already has a root, the namespace and schema
                    // attributes go on that root; with the new document from ExportPlaylist they
                    // go on the new edl element.
                    XmlElement pDocumentElementNode = _xmlDoc.DocumentElement;
                    if (pDocumentElementNode == null)
                        pDocumentElementNode = pEdlNode;

                    // Add name space att
                    if (_exportMode != CIPRemoteConstants.EdlExportMode.ExportLOResPl)
                    {
                        // The classical mode writes the default namespace explicitly and adds an
                        // XML declaration with the UTF-8 encoding name.
                        pDocumentElementNode.SetAttribute(@"xmlns", xmlns);
                        // The version text comes from the constant whose value is "1.0". With an
                        // empty document, DocumentElement is null, so InsertBefore appends the
                        // declaration and it becomes the first child.
                        XmlDeclaration xmldecl = _xmlDoc.CreateXmlDeclaration(TORBETOR_EDL_VIDEORATIO_1_0, System.Text.Encoding.UTF8.BodyName, null);
                        _xmlDoc.InsertBefore(xmldecl, _xmlDoc.DocumentElement);
                    }
                    else
                    {
                        // The low-resolution mode declares the "evsedl" prefix used by the root
                        // element instead of a default namespace.
                        pDocumentElementNode.SetAttribute("xmlns:evsedl", xmlns);

                    }
                    // Declares the "xs" prefix so the schemaLocation attribute created next
                    // resolves to the schema-instance namespace.
                    pDocumentElementNode.SetAttribute("xmlns:xs", xsi);

                    XmlAttribute attribute = _xmlDoc.CreateAttribute("xs", "schemaLocation", xsi);
                    attribute.Value = schemaLocation;
                    pDocumentElementNode.SetAttributeNode(attribute);

                    pDocumentElementNode.SetAttribute("xmlns:evsmd", evsmd);
                    // The low-resolution mode also sets the default namespace on the edl node
                    // itself, in addition to the prefix declaration.
                    if (_exportMode == CIPRemoteConstants.EdlExportMode.ExportLOResPl)
                    {
                        pEdlNode.SetAttribute("xmlns", xmlns);
                    }

                    // versionInt is never changed above, so every export writes version "0".
                    pEdlNode.SetAttribute(XML_TORBETOR_EDL_version, versionInt.ToString());

                    #endregion

                    // The edit content is built from the playlist for the same mode and reference
                    // time code, then serialized under the root.
                    CEdlEdit edlEdit = PlaylistToCEdlEdit(_pl, _exportMode, _tcRef);
                    pEdlNode.AppendChild(CEdlEdit.ToXML(_xmlDoc, edlEdit)); // Creation de l'Edl
                }
                else if (continueMsgFlow == true)
                {
                    // Reached only in the low-resolution mode when the user did not cancel but
                    // some segment lacks hi-res content. A cancelled dialog skips both branches
                    // and returns the still-null root without an error.
                    CErrorManager.ErrorManager.AddError((Form)null, "PLAYLIST_ERROR_CANNOTEXPORTLORESPL", new object[0]);
                    return null;
                }
            }
            catch (Exception e)
            {
                // Any failure drops the partially built element, so callers see null rather than
                // incomplete XML.
                CLog.Log.AddException(m_LogType, e);
                pEdlNode = null;
            }
            return pEdlNode; // On retourne le XML créé 
        }

        /// <summary>
        /// Returns true only when the cached entry for the asset holds at least one storage whose
        /// asset item is in hi-res mode. A cache miss, a null storage list or an exception all give
        /// false.
        /// </summary>
        private static bool CheckHiResContent(int _assetId)
        {
            bool hiResContent = false;
            try
            {
                MediaItemCacheItem wMetadataStructCache;
                // The lookup goes only through the shared cache, which the notify handlers keep
                // current by evicting changed assets.
                s_MediaItemCache.GetElemFromAssetID(_assetId, out wMetadataStructCache);
                if (wMetadataStructCache != null && wMetadataStructCache.AssetItemMediaItemStorages != null)
                {
                    foreach (AssetItemMediaItemStorage assetItemMediaItemStorage in wMetadataStructCache.AssetItemMediaItemStorages)
                    {
                        // One hi-res storage is enough, so the loop stops at the first match.
                        if (assetItemMediaItemStorage.AssetItem.Mode.Value == CIPRemoteConstants.Mode.EMode_HiResMedia)
                        {
                            hiResContent = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception is logged and the method returns false, so the low-resolution
                // export is refused rather than allowed.
                CLog.Log.AddException(m_LogType, e);
            }
            return hiResContent;
        }
    }
}
